/*
 * Builds a WorkflowSettingsValue from the dialog's controls, and checks whether the current
 * sign-in may register, update or delete a workflow. generateSettingValue first copies the control
 * values it needs through Invoke, so the controls are read on the thread that owns them. It then
 * fills the object from those copies, branching on the device SupportType (NETWORK_V1 or NETWORK),
 * on update versus registration, and on the change flags m_bPublicityPWChanged and
 * m_bLoginUserPWChanged. Last, it turns each row of workflowSettingsDataSet.DataTable2 into a
 * WorkflowData entry, drawing item lists from m_Items and overwriting the shared m_strItems.
 * checkAccessCondition reads the owner name the same way and reports a refusal through
 * bNewWorkflowError, bUpdateWorkflowError or bDeleteWorkflowError, hiding the progress bar if it
 * is showing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>
    /// Front panel template dialog.
    /// </summary>
    public partial class FrontPanelTemplateDlg : Form
    {
        #region Event

        /// <summary>
        /// Generates the setting value.
        /// </summary>
        /// <returns>The workflow settings value.</returns>
        /// <param name="workflowSettingsValue">Workflow settings value.</param>
        /// <param name="imageMode">The colour mode index plus one, as the list keeps it in its ImageMode column.</param>
        /// <param name="update">If set to <c>true</c> update.</param>
        private WorkflowSettingsValue generateSettingValue(WorkflowSettingsValue workflowSettingsValue, ref int imageMode, bool update)
        {

            //---Extended workflow


            try
            {
                // Snapshot locals for every control value the method uses. The delegate below
                // fills them, and all later steps work only on these copies, never on the controls
                // themselves. The initial values are always overwritten before any of them is
                // read.
                String textBox_WorkflowNumberValue = "";
                String textBox_WorkflowNameValue = "";
                String textBox_OwnerNameValue = "";
                Boolean checkBoxAccessSettingsValue = false;
                String textBox_PasswordValue = "";
                String textBox_FileNameValue = "";
                String ownerTypeValue = "";
                String textBox_IPaddressValue = "";
                String textBox_ShareFolderValue = "";
                String textBox_LoginUserNameValue = "";
                String textBox_LoginPasswordValue = "";
                int comboBox_ResolutionValue = 0;
                Boolean radioButtonOutputByPageOnValue = false;
                Boolean radioButtonContinuousScanOnValue = false;
                int comboBox_Color_modeValue = 0;
                int comboBox_FileType_BWValue = 0;
                int comboBox_OriQuality_BWValue = 0;
                int comboBox_filetype_ColorValue = 0;
                int comboBox_quality_ColorValue = 0;
                int comboBox_OriQuality_colorValue = 0;
                Boolean checkBox_ColorModeValue = false;
                Boolean checkBox_ResolutionValue = false;
                Boolean panelBlackWhiteValue = false;
                Boolean checkBox_BWFiletypeValue = false;
                Boolean checkBox_BWOriginalImageValue = false;
                Boolean checkBox_CFileTypeValue = false;
                Boolean checkBox_COriginalImageValue = false;
                Boolean checkBox_FileSeparationValue = false;
                Boolean checkBox_ScanningValue = false;


                // Invoke blocks until the delegate has run on the form's thread, so every local is
                // set when the next statement runs. Control properties must be read on the thread
                // that created the control, which is why they are gathered here in one call rather
                // than read where they are used.
                Invoke(new MethodInvoker(() =>
                {
                    textBox_WorkflowNumberValue = this.textBox_WorkflowNumber.Text;
                    // Only the workflow name and the file name are trimmed. The owner name,
                    // passwords, address, share folder and login name are taken exactly as typed.
                    textBox_WorkflowNameValue = this.textBox_WorkflowName.Text.Trim();
                    textBox_OwnerNameValue = this.textBox_OwnerName.Text;
                    checkBoxAccessSettingsValue = this.checkBoxAccessSettings.Checked;
                    textBox_PasswordValue = this.textBox_Password.Text;
                    textBox_FileNameValue = this.textBox_FileName.Text.Trim();

                    textBox_IPaddressValue = this.textBox_IPaddress.Text;
                    textBox_ShareFolderValue = this.textBox_ShareFolder.Text;
                    textBox_LoginUserNameValue = this.textBox_LoginUserName.Text;
                    textBox_LoginPasswordValue = this.textBox_LoginPassword.Text;
                    // SelectedIndex is -1 when a combo box has no selection. Every switch below
                    // sends -1 to its default branch, which either leaves the field at its default
                    // or picks a fallback value.
                    comboBox_ResolutionValue = this.comboBox_Resolution.SelectedIndex;
                    radioButtonOutputByPageOnValue = this.radioButtonOutputByPageOn.Checked;
                    radioButtonContinuousScanOnValue = this.radioButtonContinuousScanOn.Checked;
                    comboBox_Color_modeValue = this.comboBox_Color_mode.SelectedIndex;
                    comboBox_FileType_BWValue = this.comboBox_FileType_BW.SelectedIndex;
                    comboBox_OriQuality_BWValue = this.comboBox_OriQuality_BW.SelectedIndex;
                    comboBox_filetype_ColorValue = this.comboBox_filetype_Color.SelectedIndex;
                    comboBox_quality_ColorValue = this.comboBox_quality_Color.SelectedIndex;
                    comboBox_OriQuality_colorValue = this.comboBox_OriQuality_color.SelectedIndex;
                    checkBox_ColorModeValue = this.checkBox_ColorMode.Checked;
                    checkBox_ResolutionValue = this.checkBox_Resolution.Checked;
                    // The black-and-white panel's visibility, not a checkbox, later decides which
                    // pair of file-type and original-image checkboxes feeds the display sheet
                    // list.
                    panelBlackWhiteValue = this.panelBlackWhite.Visible;
                    checkBox_BWFiletypeValue = this.checkBox_BWFiletype.Checked;
                    checkBox_BWOriginalImageValue = this.checkBox_BWOriginalImage.Checked;
                    checkBox_CFileTypeValue = this.checkBox_CFileType.Checked;
                    checkBox_COriginalImageValue = this.checkBox_COriginalImage.Checked;
                    checkBox_FileSeparationValue = this.checkBox_FileSeparation.Checked;
                    checkBox_ScanningValue = this.checkBox_Scanning.Checked;

                    // Only on update is there a selected grid row to read. The text in the cell at
                    // index 20 is later parsed as an OwnerType name. With no selected row,
                    // SelectedRows[0] throws, and control lands in the general catch at the end of
                    // the method.
                    if (update)
                    {
                        ownerTypeValue = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[20].Value.ToString();
                    }
                }));

                logger.Debug("FrontPanelTemplateDlg : generateSettingValue() was called...");

                // A fresh ItemName is made on each call. The loop over DataTable2 overwrites its
                // fields row by row, so after the loop it holds the values of the last row.
                m_strItems = new ItemName();

                if (update)
                {
                    // On update, the number in the textbox names the existing workflow. Text that
                    // is not a valid integer makes Convert.ToInt32 throw and ends in the general
                    // catch. On registration the number is set to -1 instead.
                    workflowSettingsValue.WorkflowNumber = Convert.ToInt32(textBox_WorkflowNumberValue);
                }
                else
                {
                    // registration
                    workflowSettingsValue.WorkflowNumber = -1;
                }

                workflowSettingsValue.WorkflowName = textBox_WorkflowNameValue;
                workflowSettingsValue.OwnerName = textBox_OwnerNameValue;

                // The access settings checkbox maps straight to Publicity Yes or No. On NETWORK_V1
                // the block below may then overwrite both the owner name and the publicity.
                if (checkBoxAccessSettingsValue)
                {
                    workflowSettingsValue.PublicityData = WorkflowSettingsValue.Publicity.Yes;
                }
                else
                {
                    workflowSettingsValue.PublicityData = WorkflowSettingsValue.Publicity.No;
                }

                // for tNetwork
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.NETWORK_V1)
                {

                    // workflowowner is not set when do authentication but publicity is not authentication access.
                    if (!m_bAuthenticationMode)
                    {
                        workflowSettingsValue.OwnerName = null;
                    }

                    // publicity is cleared when do authentication(edit) but publicity is not authentication access.
                    if (update && !m_bAuthenticationMode)
                    {
                        // None is not No. On update with authentication mode off, the password
                        // step below therefore treats the workflow like a public one and still
                        // takes the share password from the textbox.
                        workflowSettingsValue.PublicityData = WorkflowSettingsValue.Publicity.None;
                    }

                }

                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.NETWORK_V1)
                {

                    // On NETWORK_V1 the share password follows the publicity. With No it is empty.
                    // With Yes or None the typed text is sent, unless it equals DUMMY_PASSWORD, in
                    // which case it is empty too.
                    if (workflowSettingsValue.PublicityData == WorkflowSettingsValue.Publicity.No)
                    {
                        workflowSettingsValue.SharePassword = string.Empty;
                    }
                    else
                    {
                        if (!textBox_PasswordValue.Equals(DUMMY_PASSWORD))
                        {
                            workflowSettingsValue.SharePassword = textBox_PasswordValue;
                        }
                        else
                        {
                            workflowSettingsValue.SharePassword = string.Empty;
                        }
                    }

                    // On registration under MICROSOFT authentication, the owner type comes from
                    // the sign-in status: Admin gives Individual, User gives User, None gives
                    // General, and any other status leaves it unchanged. On update it is parsed
                    // from the grid text whatever the authentication type, and an unknown name
                    // makes Enum.Parse throw into the general catch.
                    if (m_deviceSettingsValue.CommunicationData.authtype == DeviceSettingsValue.AUTHENTICATION_TYPE.MICROSOFT && !update)
                    {
                        if (m_DeviceAuthentication == AuthenticationStatus.Admin)
                        {
                            workflowSettingsValue.OwnerTypeData = WorkflowSettingsValue.OwnerType.Individual;
                        }
                        else if (m_DeviceAuthentication == AuthenticationStatus.User)
                        {
                            workflowSettingsValue.OwnerTypeData = WorkflowSettingsValue.OwnerType.User;
                        }
                        else if (m_DeviceAuthentication == AuthenticationStatus.None)
                        {
                            workflowSettingsValue.OwnerTypeData = WorkflowSettingsValue.OwnerType.General;
                        }
                    }
                    else if (update)
                    {
                        workflowSettingsValue.OwnerTypeData = (WorkflowSettingsValue.OwnerType)Enum.Parse(
                            typeof(WorkflowSettingsValue.OwnerType), ownerTypeValue);
                    }

                }
                else
                {
                    // On support types other than NETWORK_V1 the share password is sent only when
                    // m_bPublicityPWChanged is set. Otherwise it stays an empty string, with no
                    // check against DUMMY_PASSWORD.
                    workflowSettingsValue.SharePassword = string.Empty;
                    if (m_bPublicityPWChanged)
                    {
                        workflowSettingsValue.SharePassword = textBox_PasswordValue;
                    }
                }

                workflowSettingsValue.IPAddress = textBox_IPaddressValue;

                // IPv6 addresses are enclosed in brackets
                if (CountChar(textBox_IPaddressValue, ':') >= 2 && m_deviceSettingsValue.SupportType == 
                    DeviceSettingsValue.SUPPORT_TYPE.NETWORK) 
                {
                    workflowSettingsValue.IPAddress =  "["+ workflowSettingsValue.IPAddress +"]";
                }

                workflowSettingsValue.ShareFolder = textBox_ShareFolderValue;

                workflowSettingsValue.LoginUserName = textBox_LoginUserNameValue;

                // The login password follows the same split as the share password. NETWORK_V1
                // sends the typed text unless it equals DUMMY_PASSWORD; other types send it only
                // when m_bLoginUserPWChanged is set.
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.NETWORK_V1)
                {
                    if (!textBox_LoginPasswordValue.Equals(DUMMY_PASSWORD))
                    {
                        workflowSettingsValue.LoginPassword = textBox_LoginPasswordValue;
                    }
                    else
                    {
                        workflowSettingsValue.LoginPassword = string.Empty;
                    }

                }
                else
                {
                    workflowSettingsValue.LoginPassword = string.Empty;

                    if (m_bLoginUserPWChanged)
                    {
                        workflowSettingsValue.LoginPassword = textBox_LoginPasswordValue;
                    }
                }

                // On update, WorkflowPasswordSpecified mirrors m_bPublicityPWChanged.
                // LoginUserPasswordSpecified mirrors m_bLoginUserPWChanged only on NETWORK, and
                // keeps its incoming value on other types. On registration both flags are set
                // true.
                if (update)
                {
                    workflowSettingsValue.WorkflowPasswordSpecified = m_bPublicityPWChanged;
                    if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.NETWORK)
                    {
                        workflowSettingsValue.LoginUserPasswordSpecified = m_bLoginUserPWChanged;
                    }
                }
                else
                {
                    workflowSettingsValue.WorkflowPasswordSpecified =
                        workflowSettingsValue.LoginUserPasswordSpecified = true;
                }

                // This must stay after the update branch: on NETWORK_V1 it forces
                // LoginUserPasswordSpecified to true on update as well, overriding whatever the
                // branch above left.
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.NETWORK_V1)
                {
                    workflowSettingsValue.LoginUserPasswordSpecified = true;
                }

                WorkflowSettingsValue.CommonSettings commonSettings = new WorkflowSettingsValue.CommonSettings();

                // Resolution indexes 0 to 5 map to 100, 200, 300, 400, 600 and 1200 dpi in list
                // order. An index of -1 or above 5 leaves resolution at the CommonSettings
                // default.
                switch (comboBox_ResolutionValue)
                {
                    case 0:
                        commonSettings.resolution = WorkflowSettingsValue.Resolution.R100dpi;
                        break;
                    case 1:
                        commonSettings.resolution = WorkflowSettingsValue.Resolution.R200dpi;
                        break;
                    case 2:
                        commonSettings.resolution = WorkflowSettingsValue.Resolution.R300dpi;
                        break;
                    case 3:
                        commonSettings.resolution = WorkflowSettingsValue.Resolution.R400dpi;
                        break;
                    case 4:
                        commonSettings.resolution = WorkflowSettingsValue.Resolution.R600dpi;
                        break;
                    case 5:
                        commonSettings.resolution = WorkflowSettingsValue.Resolution.R1200dpi;
                        break;
                    default:
                        break;
                }

                commonSettings.sFileName = textBox_FileNameValue;

                // Output per page is stored as On or Off. It is read again below, where it decides
                // whether colour file type index 2 means pdf or highComp_PDF.
                if (radioButtonOutputByPageOnValue)
                {
                    commonSettings.bOutputPerPage = WorkflowSettingsValue.OnOff.On;
                }
                else
                {
                    commonSettings.bOutputPerPage = WorkflowSettingsValue.OnOff.Off;
                }

                if (radioButtonContinuousScanOnValue)
                {
                    commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.On;
                }
                else
                {
                    commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.Off;
                }

                // The common settings are attached here, before the colour file type switch reads
                // commonSettings.bOutputPerPage.
                workflowSettingsValue.CommonSettingsData = commonSettings;

                // imageMode is passed back to the caller as a 1-based copy of the colour mode index,
                // e.g. index 2 (BlackAndWhite) gives 3. With no selection, both imageMode and
                // ImageModeData keep their previous values.
                if (comboBox_Color_modeValue == 0)
                {
                    imageMode = 1;
                    workflowSettingsValue.ImageModeData = WorkflowSettingsValue.ImageMode.AutoTwoSideColorText;
                }
                else if (comboBox_Color_modeValue == 1)
                {
                    imageMode = 2;
                    workflowSettingsValue.ImageModeData = WorkflowSettingsValue.ImageMode.Color;
                }
                else if (comboBox_Color_modeValue == 2)
                {
                    imageMode = 3;
                    workflowSettingsValue.ImageModeData = WorkflowSettingsValue.ImageMode.BlackAndWhite;
                }
                else if (comboBox_Color_modeValue == 3)
                {
                    imageMode = 4;
                    workflowSettingsValue.ImageModeData = WorkflowSettingsValue.ImageMode.Certificate;
                }

                WorkflowSettingsValue.BlackAndWhite blackAndWhite = new WorkflowSettingsValue.BlackAndWhite();

                // Black-and-white file type indexes 0 and 1 map to single and multi TIFF. Original
                // image indexes 0 to 3 map to condensation, pale, standard and deep. Unmatched
                // indexes leave the BlackAndWhite defaults.
                switch (comboBox_FileType_BWValue)
                {
                    case 0:
                        blackAndWhite.fileType = WorkflowSettingsValue.FileType.single_Tiff;
                        break;
                    case 1:
                        blackAndWhite.fileType = WorkflowSettingsValue.FileType.multi_Tiff;
                        break;
                    default:
                        break;
                }
                switch (comboBox_OriQuality_BWValue)
                {
                    case 0:
                        blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.condensation;
                        break;
                    case 1:
                        blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.pale;
                        break;
                    case 2:
                        blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.standard;
                        break;
                    case 3:
                        blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.deep;
                        break;
                    default:
                        break;
                }
                workflowSettingsValue.BlackAndWhiteData = blackAndWhite;

                WorkflowSettingsValue.ColorGrayscale colorGrayscale = new WorkflowSettingsValue.ColorGrayscale();


                // Colour file type index 2 depends on output per page: On gives pdf and Off gives
                // highComp_PDF. Index 3 always gives highComp_PDF. For example, index 2 with
                // per-page output Off gives highComp_PDF, and quality index 1 then means
                // HighCompressionPDFQuality.Standard rather than JPEG h60.
                switch (comboBox_filetype_ColorValue)
                {
                    case 0:
                        colorGrayscale.fileType = WorkflowSettingsValue.FileType.single_Tiff;
                        break;
                    case 1:
                        colorGrayscale.fileType = WorkflowSettingsValue.FileType.multi_Tiff;
                        break;
                    case 2:

                        if (commonSettings.bOutputPerPage == WorkflowSettingsValue.OnOff.On)
                        {
                            colorGrayscale.fileType = WorkflowSettingsValue.FileType.pdf;
                        }
                        else if (commonSettings.bOutputPerPage == WorkflowSettingsValue.OnOff.Off)
                        {
                            colorGrayscale.fileType = WorkflowSettingsValue.FileType.highComp_PDF;
                        }
                        break;
                    case 3: colorGrayscale.fileType = WorkflowSettingsValue.FileType.highComp_PDF;
                        break;
                    default:
                        break;
                }
                // The same quality index is read against one of two scales, and only one of
                // jpegImage and highCompressPDF is set. For other file types it is JPEG quality,
                // where -1 or any index above 4 gives h95. For highComp_PDF it is PDF quality,
                // where -1 or any index above 2 gives None.
                if (colorGrayscale.fileType != WorkflowSettingsValue.FileType.highComp_PDF)
                {
                    switch (comboBox_quality_ColorValue)
                    {
                        case 0:
                            colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.h50;
                            break;
                        case 1:
                            colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.h60;
                            break;
                        case 2:
                            colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.h75;
                            break;
                        case 3:
                            colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.h85;
                            break;
                        case 4:
                            colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.h90;
                            break;
                        default:
                            colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.h95;
                            break;
                    }
                }
                else
                {
                    switch (comboBox_quality_ColorValue)
                    {
                        case 0:
                            colorGrayscale.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.High;
                            break;
                        case 1:
                            colorGrayscale.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.Standard;
                            break;
                        case 2:
                            colorGrayscale.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.Normal;
                            break;
                        default:
                            colorGrayscale.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.None;
                            break;
                    }
                }



                // Unlike the black-and-white mapping, the colour original image has no deep entry.
                // Only indexes 0 to 2 are mapped, and index 3 or -1 leaves the ColorGrayscale
                // default.
                switch (comboBox_OriQuality_colorValue)
                {
                    case 0:
                        colorGrayscale.originalImage = WorkflowSettingsValue.OriginalImage.condensation;
                        break;
                    case 1:
                        colorGrayscale.originalImage = WorkflowSettingsValue.OriginalImage.pale;
                        break;
                    case 2:
                        colorGrayscale.originalImage = WorkflowSettingsValue.OriginalImage.standard;
                        break;
                    default:
                        break;
                }

                workflowSettingsValue.ColorGrayscaleData = colorGrayscale;

                //for t4
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.NETWORK_V1)
                {

                    // The display sheet list is built only on NETWORK_V1; other types leave
                    // DisplaySheetList as it came in. Entries are added in a fixed order: colour,
                    // resolution, file type, original image, file division, scan size. Because the
                    // panel's visibility chooses one checkbox pair, FILE_TYPE and ORIGINAL_IMAGE
                    // each appear at most once.
                    List<WorkflowSettingsValue.DisplaySheet> displaySheetList = new List<WorkflowSettingsValue.DisplaySheet>();
                    if (checkBox_ColorModeValue == true)
                    {
                        displaySheetList.Add(
                            WorkflowSettingsValue.DisplaySheet.OUTPUT_COLOR);
                    }

                    if (checkBox_ResolutionValue == true)
                    {
                        displaySheetList.Add(
                             WorkflowSettingsValue.DisplaySheet.RESOLUTION);
                    }

                    if (panelBlackWhiteValue == true)
                    {
                        // output black white mode
                        if (checkBox_BWFiletypeValue == true)
                        {
                            displaySheetList.Add(
                                WorkflowSettingsValue.DisplaySheet.FILE_TYPE);
                        }

                        if (checkBox_BWOriginalImageValue == true)
                        {
                            displaySheetList.Add(
                                WorkflowSettingsValue.DisplaySheet.ORIGINAL_IMAGE);
                        }
                    }
                    else
                    {
                        // output color mode
                        if (checkBox_CFileTypeValue == true)
                        {
                            displaySheetList.Add(
                                WorkflowSettingsValue.DisplaySheet.FILE_TYPE);
                        }

                        if (checkBox_COriginalImageValue == true)
                        {
                            displaySheetList.Add(
                                WorkflowSettingsValue.DisplaySheet.ORIGINAL_IMAGE);
                        }
                    }

                    if (checkBox_FileSeparationValue == true)
                    {
                        displaySheetList.Add(
                            WorkflowSettingsValue.DisplaySheet.FILE_DIVISION);
                    }          

                    if (checkBox_ScanningValue == true)
                    {
                        displaySheetList.Add(
                            WorkflowSettingsValue.DisplaySheet.SCAN_SIZE);
                    }

                    workflowSettingsValue.DisplaySheetList = displaySheetList;

                }

                //workflow
                List<WorkflowSettingsValue.WorkflowData> workflowDataList = new List<WorkflowSettingsValue.WorkflowData>();

                // Each row of DataTable2 becomes one WorkflowData, kept in row order. Column 0
                // holds the item name, column 1 the category index, column 2 the instruction
                // message, and column 3 the property bit flags. An empty table gives an empty
                // WorkFlowList.
                foreach (DataRow dr in workflowSettingsDataSet.DataTable2.Rows)
                {
                    WorkflowSettingsValue.WorkflowData workflowData = new WorkflowSettingsValue.WorkflowData();

                    //items
                    m_strItems.Name = workflowData.sItemName = dr[0].ToString();

                    m_strItems.IndexItemCategory = Convert.ToInt32(dr[1]);
                    // Category indexes 0 to 3 map to automaticInput, autocomplete, calendar and
                    // other; any other number, such as 4, gives manualInput. A DBNull or
                    // non-numeric cell makes Convert.ToInt32 throw and ends in the general catch.
                    switch (Convert.ToInt32(dr[1]))
                    {
                        case 0: workflowData.indexCategory = WorkflowSettingsValue.IndexCategory.automaticInput; break;
                        case 1: workflowData.indexCategory = WorkflowSettingsValue.IndexCategory.autocomplete; break;
                        case 2: workflowData.indexCategory = WorkflowSettingsValue.IndexCategory.calendar; break;
                        case 3: workflowData.indexCategory = WorkflowSettingsValue.IndexCategory.other; break;
                        default: workflowData.indexCategory = WorkflowSettingsValue.IndexCategory.manualInput; break;
                    }


                    m_strItems.InstructionMessage = dr[2].ToString();
                    workflowData.sInstructionMessage = dr[2].ToString();

                    m_strItems.Property = Convert.ToInt32(dr[3]);
                    // Each property bit is tested on its own. nMULTIPLE set turns multiple
                    // selection On, nNEWITEM set turns new item On, and nALLOWNOSELECT works
                    // inverted, turning must-select Off. For example, a property with only
                    // nALLOWNOSELECT set gives multiple Off, must-select Off and new item Off.
                    if ((m_strItems.Property & nMULTIPLE) != 0)
                    {
                        workflowData.bMultipleSelected = WorkflowSettingsValue.OnOff.On;
                    }
                    else
                    {
                        workflowData.bMultipleSelected = WorkflowSettingsValue.OnOff.Off;
                    }

                    if ((m_strItems.Property & nALLOWNOSELECT) != 0)
                    {
                        workflowData.bMustSelect = WorkflowSettingsValue.OnOff.Off;
                    }
                    else
                    {
                        workflowData.bMustSelect = WorkflowSettingsValue.OnOff.On;
                    }

                    if ((m_strItems.Property & nNEWITEM) != 0)
                    {
                        workflowData.bNewItem = WorkflowSettingsValue.OnOff.On;
                    }
                    else
                    {
                        workflowData.bNewItem = WorkflowSettingsValue.OnOff.Off;
                    }

                    // The choice list for the item is looked up in m_Items by the name read from
                    // column 0, so the names in DataTable2 and the keys of m_Items must match.
                    workflowData.itemDataList = (List<String>)m_Items[m_strItems.Name];

                    workflowDataList.Add(workflowData);
                }

                workflowSettingsValue.WorkFlowList = workflowDataList;


                logger.Debug("FrontPanelTemplateDlg : generateSettingValue() Finish");
            }
            catch (ThreadAbortException e)
            {
                // The abort that cancels the progress bar is logged and rethrown, so it is not
                // shown to the user as the unknown-error message in the catch below.
                logger.Debug("FrontPanelTemplate : generateSettingValue() : Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                //system/unknown error
                logger.Error("FrontPanelTemplateDlg : generateSettingValue(): ex = " + ex.Message);
                // Any other failure is logged and reported in a message box on the form's thread.
                // No exception reaches the caller: the method still returns the object, holding
                // whatever fields were set before the failure.
                Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }

            // The object passed in is filled in place and returned, so the caller's reference and
            // the return value are the same object.
            return workflowSettingsValue;

        }

        /// <summary>
        /// Checks the access condition.
        /// </summary>
        /// <returns><c>true</c>, if access condition was checked, <c>false</c> otherwise.</returns>
        /// <param name="update">If set to <c>true</c> update.</param>
        /// <param name="delete">If set to <c>true</c> delete.</param>
        private bool checkAccessCondition(Boolean update, Boolean delete)
        {

            try
            {
                // Checks are made only in authentication mode at AccessLevel.Admin. Every other
                // combination of mode and level returns true without reading any control.
                if (m_bAuthenticationMode == true)
                {
                    if (m_AccessLevel == AccessLevel.Admin)
                    {
                        // At this level, registration (neither update nor delete) is always
                        // refused, and the refusal is flagged through bNewWorkflowError.
                        if (!update && !delete)
                        {
                            logger.Error("FrontPanelTemplateDlg : checkAccessCondition(): Don't Admin User");
                            bNewWorkflowError = true;
                            // The progress bar is hidden through its own Invoke, and only when it
                            // is showing, so it is not left open when the check fails.
                            if (progressBar.Showed == true)
                            {
                                progressBar.Invoke(new MethodInvoker(() =>
                                {
                                    progressBar.Hide();
                                }));
                            }

                            return false;
                        }

                        string ownerNameValue = "";

                        // The owner name is read on the form's thread, in the same way
                        // generateSettingValue reads its values.
                        Invoke(new MethodInvoker(() =>
                        {
                            ownerNameValue = this.textBox_OwnerName.Text;
                        }));

                        // Delete and update share one ownership test: the owner name text must
                        // equal CommunicationData.strUserName exactly, with case-sensitive ordinal
                        // comparison, so "alice" against "Alice" is refused. If both flags are
                        // true, the delete branch is taken and bDeleteWorkflowError is set on
                        // failure.
                        if (delete)
                        {
                            logger.Error("FrontPanelTemplateDlg : checkAccessCondition(): Don't Admin User");
                            if (ownerNameValue != m_deviceSettingsValue.CommunicationData.strUserName)
                            {
                                bDeleteWorkflowError = true;
                                if (progressBar.Showed == true)
                                {
                                    progressBar.Invoke(new MethodInvoker(() =>
                                    {
                                        progressBar.Hide();
                                    }));
                                }
                                return false;
                            }
                        }
                        else
                        {
                            logger.Error("FrontPanelTemplateDlg : checkAccessCondition(): Don't Admin User");
                            // A failed update sets bUpdateWorkflowError instead of the delete
                            // flag, then hides the progress bar the same way.
                            if (ownerNameValue != m_deviceSettingsValue.CommunicationData.strUserName)
                            {
                                bUpdateWorkflowError = true;
                                if (progressBar.Showed == true)
                                {
                                    progressBar.Invoke(new MethodInvoker(() =>
                                    {
                                        progressBar.Hide();
                                    }));
                                }
                                return false;
                            }
                        }
                    }

                }

                // Reached when no refusal applies, including every case outside authentication
                // mode or below Admin level.
                return true;

            }
            catch (ThreadAbortException e)
            {
                // Only the abort is caught here, and it is rethrown after logging. Any other
                // exception goes straight to the caller, without the message box that
                // generateSettingValue shows.
                logger.Debug("FrontPanelTemplate : checkAccessCondition() : Progress bar canceled.");
                throw e;
            }

        }

        #endregion

    }
}
