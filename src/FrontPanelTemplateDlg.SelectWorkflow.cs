/*
 * Loads the details of the workflow row selected in dataGridView_WorkflowSettings and fills the
 * dialog's editing controls with them. It runs on a worker thread and passes every control change
 * to the UI thread through Invoke. It first sets the access-settings checkbox and the owner-name
 * box from the authentication mode and the device support type, then resets the form with
 * toDefault and disables the workflow tabs and the apply button. If the progress bar was not
 * cancelled, getWorkFlowDitailData fills a WorkflowSettingsValue from cells of the selected row,
 * and one UI-thread block copies every setting into combo boxes, radio buttons, checkboxes, the
 * item table DataTable2 and the m_Items map. Afterwards the progress bar is hidden, the dialog is
 * activated again and bChangedItem is cleared; an aborted thread is only logged.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Data.SupportModels;
using SELLELOR.Applications.MainDialog.GUI;

using log4net;
using System.Threading;

using System.Resources;
using SELLELOR.Controller.SoapController.ValueObject;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>
    /// FrontPanelTemplate Dialog class 
    /// </summary>
    public partial class FrontPanelTemplateDlg : Form
    {
        /// <summary>
        /// Run for SelectWorkflow.
        /// </summary>
        private void Run_SelectWorkflow()
        {
            // Only ThreadAbortException is caught. Any other exception escapes this method, such
            // as one from having no selected row or from a workflow number that is not numeric.
            try
            {
                {
                    // The worker thread pauses for one second before it touches any control. Each
                    // later UI change blocks on Invoke, so the steps below run strictly in order.
                    Thread.Sleep(1000);

                    #region Set access settings
                    // Without authentication mode, the access checkbox gets a fixed value and both
                    // it and the owner-name box are disabled. With authentication mode, the
                    // checkbox starts unchecked and stays editable. On the success path, the
                    // checkbox's Checked value is overwritten later from column 3 of the selected
                    // row.
                    if (!m_bAuthenticationMode)
                    {
                        // The Linux support type starts with the checkbox unchecked; every other
                        // support type starts with it checked.
                        if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.Linux)
                        {
                            //FSSRC
                            this.Invoke(new MethodInvoker(() => checkBoxAccessSettings.Checked = false));
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(() => checkBoxAccessSettings.Checked = true));
                        }
                        // The controls are disabled after Checked is set, so the preset value
                        // stays and the user cannot change it.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            checkBoxAccessSettings.Enabled = false;
                            textBox_OwnerName.Enabled = false;
                        }));
                    }
                    else
                    {
                        // In authentication mode the checkbox is always cleared and enabled,
                        // whatever the support type.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            checkBoxAccessSettings.Checked = false;
                            checkBoxAccessSettings.Enabled = true;
                        }));
                        
                        // In authentication mode the owner name is editable for every support type
                        // except Linux.
                        if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.Linux)
                        {
                            //FSSRC
                            this.Invoke(new MethodInvoker(() => textBox_OwnerName.Enabled = false));
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(() => textBox_OwnerName.Enabled = true));
                        }
                    }
                    #endregion

                    // This object is filled by reference in getWorkFlowDitailData; until then it
                    // holds only constructor defaults.
                    WorkflowSettingsValue workflowSettingsValue = new WorkflowSettingsValue();

                    // toDefault resets the controls before any loaded value is written, so
                    // settings from a previously selected workflow do not remain where the new one
                    // leaves a control untouched. Nothing later in this method enables the tabs or
                    // the apply button again.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        tabControl_workflow.Enabled = button_ApplyToList.Enabled = false;
                        toDefault();
                    }));

                    // If the progress bar was cancelled, loading is skipped entirely. The controls
                    // then stay at their defaults and the tab control stays disabled.
                    if (!progressBar.Cancelled)
                    {
                        ///Disable Close button of Progress bar.
                        progressBar.Invoke(new MethodInvoker(() => progressBar.DisableCloseButton()));

                        // This needs at least one selected row. It reads cells 0, 4, 18 and 19 of
                        // SelectedRows[0]; cell 0 must parse as an integer and cell 19 must
                        // convert to bool. If the call returns false, the method returns at once,
                        // so the progress bar is not hidden here and bChangedItem keeps its value.
                        if (!this.getWorkFlowDitailData(Convert.ToInt32(dataGridView_WorkflowSettings.SelectedRows[0].Cells[0].Value.ToString()),
                                                       dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value.ToString(),
                                                       dataGridView_WorkflowSettings.SelectedRows[0].Cells[18].Value.ToString(),
                                                       Convert.ToBoolean(dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value),
                                                       ref  workflowSettingsValue))
                        {
                            //REMOTECOVERPAGE FSSRC
                            return;
                        }

                        #region Set workflow settings.
                        {
                            // Everything from here to disableAddControls runs as one delegate on
                            // the UI thread, and Invoke blocks the worker thread until that
                            // delegate finishes.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                // Activate runs first in this block, bringing the dialog to the
                                // front before its fields are filled.
                                Activate();

                                textBox_WorkflowNumber.Text = dataGridView_WorkflowSettings.SelectedRows[0].Cells[0].Value.ToString();
                                textBox_WorkflowName.Text = dataGridView_WorkflowSettings.SelectedRows[0].Cells[1].Value.ToString();
                                textBox_OwnerName.Text = dataGridView_WorkflowSettings.SelectedRows[0].Cells[2].Value.ToString();
                                // Column 4 fills the password box first, but the shared password
                                // from the loaded settings replaces it a few lines below.
                                textBox_Password.Text = dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value.ToString();

                                // Column 3 holds display text. Access settings are unchecked only
                                // when that text exactly matches the localized resource string
                                // IDS_ACCESS_SETTINGS_NONE; any other text checks them.
                                if (resmgr.GetString("IDS_ACCESS_SETTINGS_NONE") == dataGridView_WorkflowSettings.SelectedRows[0].Cells[3].Value.ToString())
                                {
                                    checkBoxAccessSettings.Checked = false;
                                }
                                else
                                {
                                    checkBoxAccessSettings.Checked = true;
                                }
                                // Cell 19 is marked true once the details are loaded, and cell 20
                                // receives the owner type as text. Both values are written back
                                // into the grid row itself.
                                dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value = true;
                                dataGridView_WorkflowSettings.SelectedRows[0].Cells[20].Value = (workflowSettingsValue.OwnerTypeData).ToString();
                                textBox_Password.Text = workflowSettingsValue.SharePassword;
                                // An empty shared password is shown as DUMMY_PASSWORD only for the
                                // LinuxEncrypt support type; other support types keep it empty.
                                if (textBox_Password.Text == "")
                                {
                                    if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.LinuxEncrypt)
                                    {
                                        //FSSRC
                                        textBox_Password.Text = DUMMY_PASSWORD;
                                    }
                                }
                                textBox_IPaddress.Text = workflowSettingsValue.IPAddress;
                                // For LinuxEncrypt, every '[' and ']' is removed wherever it
                                // appears in the address, not only at the ends, so "[abc]" becomes
                                // "abc".
                                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.LinuxEncrypt)
                                {
                                    //FSSRC
                                    textBox_IPaddress.Text = textBox_IPaddress.Text.Replace("[", "");
                                    textBox_IPaddress.Text = textBox_IPaddress.Text.Replace("]", "");
                                }
                                textBox_ShareFolder.Text = workflowSettingsValue.ShareFolder;

                                textBox_LoginUserName.Text = workflowSettingsValue.LoginUserName;

                                textBox_LoginPassword.Text = workflowSettingsValue.LoginPassword;
                                // The login password follows the same rule as the shared password:
                                // an empty value becomes DUMMY_PASSWORD only under LinuxEncrypt.
                                if (textBox_LoginPassword.Text == "")
                                {
                                    if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.LinuxEncrypt)
                                    {
                                        //FSSRC
                                        textBox_LoginPassword.Text = DUMMY_PASSWORD;
                                    }
                                }

                                #region Color mode per model setting
                                //REMOTE FCSRC            
                                label_Color_mode.Enabled = comboBox_Color_mode.Enabled = true;
                                // The three automatic modes all map to the single AUTO entry. An
                                // unknown mode disables both the label and the combo and leaves
                                // whatever index toDefault set.
                                switch (workflowSettingsValue.ImageModeData)
                                {
                                    case WorkflowSettingsValue.ImageMode.BW:
                                        // Each known mode maps to the matching IMAGE_MODE value
                                        // cast to int, so the combo's item order has to follow
                                        // that enum's order.
                                        comboBox_Color_mode.SelectedIndex = (int)CommandParam.IMAGE_MODE.BW;
                                        break;
                                    case WorkflowSettingsValue.ImageMode.Color:
                                        comboBox_Color_mode.SelectedIndex = (int)CommandParam.IMAGE_MODE.FULL_COLOR;
                                        break;
                                    case WorkflowSettingsValue.ImageMode.Gray:
                                        comboBox_Color_mode.SelectedIndex = (int)CommandParam.IMAGE_MODE.GRAY;
                                        break;
                                    case WorkflowSettingsValue.ImageMode.Auto_ColorBW:
                                    case WorkflowSettingsValue.ImageMode.Auto_ColorGray:
                                    case WorkflowSettingsValue.ImageMode.Auto_GrayBW:
                                        comboBox_Color_mode.SelectedIndex = (int)CommandParam.IMAGE_MODE.AUTO;
                                        break;
                                    default:
                                        label_Color_mode.Enabled = comboBox_Color_mode.Enabled = false;
                                        break;
                                }
                                // Setting SelectedIndex raises SelectedIndexChanged only when the
                                // index actually changes. Calling the handler directly with the
                                // stored param values covers a workflow whose mode matches the
                                // previous index.
                                comboBox_Color_mode_SelectedIndexChanged(param.Sender, param.UIEvent);
                                #endregion

                                #region set resolution per model
                                comboBox_Resolution.Enabled = true;
                                // An unknown resolution shows R300 and disables the combo so it
                                // cannot be edited. Known values map to the RESOLUTION entries
                                // cast to int.
                                switch (workflowSettingsValue.CommonSettingsData.resolution)
                                {
                                    case WorkflowSettingsValue.Resolution.Resolution100:
                                        comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R100;
                                        break;
                                    case WorkflowSettingsValue.Resolution.Resolution150:
                                        comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R150;
                                        break;
                                    case WorkflowSettingsValue.Resolution.Resolution200:
                                        comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R200;
                                        break;
                                    case WorkflowSettingsValue.Resolution.Resolution300:
                                        comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R300;
                                        break;
                                    case WorkflowSettingsValue.Resolution.Resolution400:
                                        comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R400;
                                        break;
                                    case WorkflowSettingsValue.Resolution.Resolution600:
                                        comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R600;
                                        break;
                                    default:
                                        comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R300;
                                        comboBox_Resolution.Enabled = false;
                                        break;
                                }
                                #endregion

                                // The file name is copied as is, with no fallback for an empty
                                // value.
                                textBox_FileName.Text = workflowSettingsValue.CommonSettingsData.sFileName;

                                //REMOTE FCSRC                
                                #region file setting per page
                                radioButtonOutputByPageOn.Enabled = true;
                                // A value of ON or OFF checks exactly one button of the pair. Any
                                // other value disables the whole panelOutputByPage panel rather
                                // than a single button.
                                switch (workflowSettingsValue.CommonSettingsData.bOutputPerPage)
                                {
                                    case WorkflowSettingsValue.OnOff.ON:
                                        radioButtonOutputByPageOn.Checked = true;
                                        break;
                                    case WorkflowSettingsValue.OnOff.OFF:
                                        radioButtonOutputByPageOff.Checked = true;
                                        break;
                                    default:
                                        panelOutputByPage.Enabled = false;
                                        break;
                                }
                                #endregion
                                #region scan setting per page
                                radioButtonContinuousScanOn.Enabled = true;
                                // Continuous scanning uses the same three-way rule: ON, OFF, or
                                // disable panelContinuousScan.
                                switch (workflowSettingsValue.CommonSettingsData.bContinueScan)
                                {
                                    case WorkflowSettingsValue.OnOff.ON:
                                        radioButtonContinuousScanOn.Checked = true;
                                        break;
                                    case WorkflowSettingsValue.OnOff.OFF:
                                        radioButtonContinuousScanOff.Checked = true;
                                        break;
                                    default:
                                        panelContinuousScan.Enabled = false;
                                        break;
                                }
                                #endregion
                                #region file type for bw
                                comboBox_FileType_BW.Enabled = true;
                                // Any file type other than TIFF or PDF, including JPEG or Encrypt,
                                // shows TIFF for black and white, and the combo stays enabled.
                                switch (workflowSettingsValue.BlackAndWhiteData.fileType)
                                {
                                    case WorkflowSettingsValue.FileType.TIFF:
                                        comboBox_FileType_BW.SelectedIndex = (int)CommandParam.FILE_TYPE_BW.TIFF;
                                        break;
                                    case WorkflowSettingsValue.FileType.PDF:
                                        comboBox_FileType_BW.SelectedIndex = (int)CommandParam.FILE_TYPE_BW.PDF;
                                        break;
                                    default:
                                        comboBox_FileType_BW.SelectedIndex = (int)CommandParam.FILE_TYPE_BW.TIFF;
                                        break;
                                }
                                #endregion
                                #region original quality for BW
                                comboBox_OriQuality_BW.Enabled = true;
                                // The combo index is not taken from the level with the same name:
                                // NONE shows LOW, LOW shows MID, HIGH shows HIGH, SAME shows
                                // EQUAL, and anything else shows LOW.
                                switch (workflowSettingsValue.BlackAndWhiteData.originalImage)
                                {
                                    case WorkflowSettingsValue.OriginalImage.NONE:
                                        comboBox_OriQuality_BW.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.LOW;
                                        break;
                                    case WorkflowSettingsValue.OriginalImage.HIGH:
                                        comboBox_OriQuality_BW.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.HIGH;
                                        break;
                                    case WorkflowSettingsValue.OriginalImage.LOW:
                                        comboBox_OriQuality_BW.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.MID;
                                        break;
                                    case WorkflowSettingsValue.OriginalImage.SAME:
                                        comboBox_OriQuality_BW.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.EQUAL;
                                        break;
                                    default:
                                        comboBox_OriQuality_BW.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.LOW;
                                        break;
                                }
                                #endregion

                                // The color file-type index comes from a different enum depending
                                // on per-page output. With per-page output ON, JPEG has its own
                                // FILE_TYPE_COLOR entry; with any other value, FILE_TYPE_ONE_PAGE
                                // is used and has no JPEG case.
                                if (workflowSettingsValue.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.ON)
                                {
                                    #region file type for color
                                    {
                                        switch (workflowSettingsValue.ColorGrayscaleData.fileType)
                                        {
                                            case WorkflowSettingsValue.FileType.TIFF:
                                                comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_COLOR.TIFF;
                                                break;
                                            case WorkflowSettingsValue.FileType.PDF:
                                                comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_COLOR.PDF;
                                                break;
                                            case WorkflowSettingsValue.FileType.JPEG:
                                                comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_COLOR.JPEG;
                                                break;
                                            case WorkflowSettingsValue.FileType.Encrypt:
                                                //FSSRC
                                                comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_COLOR.ENCRYPT;
                                                break;
                                            default:
                                                comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_COLOR.TIFF;
                                                break;
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    #region file type for color(one page)
                                    // For example, bOutputPerPage OFF with fileType JPEG reaches
                                    // the default branch and selects FILE_TYPE_ONE_PAGE.TIFF.
                                    switch (workflowSettingsValue.ColorGrayscaleData.fileType)
                                    {
                                        case WorkflowSettingsValue.FileType.TIFF:
                                            comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_ONE_PAGE.TIFF;
                                            break;
                                        case WorkflowSettingsValue.FileType.PDF:
                                            comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_ONE_PAGE.PDF;
                                            break;
                                        case WorkflowSettingsValue.FileType.Encrypt:
                                            //FSSRC
                                            comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_ONE_PAGE.ENCRYPT;
                                            break;
                                        default:
                                            comboBox_filetype_Color.SelectedIndex = (int)CommandParam.FILE_TYPE_ONE_PAGE.TIFF;
                                            break;
                                    }
                                    #endregion
                                }
                                #region original quality for Color
                                {
                                    // Unlike the black-and-white mapping, there is no SAME case
                                    // here, so SAME and any unknown value select LOW and also
                                    // disable the color quality combo.
                                    switch (workflowSettingsValue.ColorGrayscaleData.originalImage)
                                    {
                                        case WorkflowSettingsValue.OriginalImage.NONE:
                                            comboBox_OriQuality_color.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.LOW;
                                            break;
                                        case WorkflowSettingsValue.OriginalImage.HIGH:
                                            comboBox_OriQuality_color.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.HIGH;
                                            break;
                                        case WorkflowSettingsValue.OriginalImage.LOW:
                                            comboBox_OriQuality_color.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.MID;
                                            break;
                                        default:
                                            comboBox_OriQuality_color.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.LOW;
                                            comboBox_OriQuality_color.Enabled = false;
                                            break;
                                    }
                                }
                                #endregion
                                #region quality for color                            
                                // The quality list is indexed differently for Encrypt. A normal
                                // file type uses the five QUALITY entries with Q60 as the
                                // fallback, while Encrypt uses raw indexes 0 to 2.
                                if (workflowSettingsValue.ColorGrayscaleData.fileType != WorkflowSettingsValue.FileType.Encrypt)
                                {
                                    switch (workflowSettingsValue.ColorGrayscaleData.jpegImage)
                                    {
                                        case WorkflowSettingsValue.JpegImage.Quality100:
                                            comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q100;
                                            break;
                                        case WorkflowSettingsValue.JpegImage.Quality80:
                                            comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q80;
                                            break;
                                        case WorkflowSettingsValue.JpegImage.Quality60:
                                            comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q60;
                                            break;
                                        case WorkflowSettingsValue.JpegImage.Quality40:
                                            comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q40;
                                            break;
                                        case WorkflowSettingsValue.JpegImage.Quality20:
                                            comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q20;
                                            break;
                                        default:
                                            comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q60;
                                            break;
                                    }
                                }
                                else
                                {
                                    //for encrypt mode only three quality levels
                                    switch (workflowSettingsValue.ColorGrayscaleData.jpegImage)
                                    {
                                        // Quality100 maps to 0, Quality60 to 1 and Quality20 to 2.
                                        // Quality80, Quality40 and unknown values all fall to
                                        // index 2.
                                        case WorkflowSettingsValue.JpegImage.Quality100:
                                            comboBox_quality_Color.SelectedIndex = 0;
                                            break;
                                        case WorkflowSettingsValue.JpegImage.Quality60:
                                            comboBox_quality_Color.SelectedIndex = 1;
                                            break;
                                        case WorkflowSettingsValue.JpegImage.Quality20:
                                            comboBox_quality_Color.SelectedIndex = 2;
                                            break;
                                        default:
                                            comboBox_quality_Color.SelectedIndex = 2;
                                            break;
                                    }
                                }
                                #endregion
                                #region File setting
                                // The display-sheet checkboxes are rebuilt only for the Linux
                                // support type: all eight are cleared, then each listed sheet
                                // checks its boxes. Other support types leave them as toDefault
                                // set them.
                                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.Linux)
                                {
                                    //FSSRC                                                   
                                    //none check for other devices.
                                    checkBox_ColorMode.Checked = checkBox_Resolution.Checked = checkBox_BWFiletype.Checked =
                                    checkBox_BWOriginalImage.Checked = checkBox_CFileType.Checked = checkBox_COriginalImage.Checked =
                                    checkBox_FileSeparation.Checked = checkBox_Scanning.Checked = false;
                                    // A null or empty list leaves all eight boxes cleared.
                                    // Duplicates in the list only check the same boxes again.
                                    if (workflowSettingsValue.DisplaySheetList != null && workflowSettingsValue.DisplaySheetList.Count > 0)
                                    {
                                        foreach (WorkflowSettingsValue.DisplaySheet displaySheet in workflowSettingsValue.DisplaySheetList)
                                        {
                                            switch (displaySheet)
                                            {
                                                case WorkflowSettingsValue.DisplaySheet.ColorMode:
                                                    checkBox_ColorMode.Checked = true;
                                                    break;
                                                case WorkflowSettingsValue.DisplaySheet.Resolution:
                                                    checkBox_Resolution.Checked = true;
                                                    break;
                                                // One BwFiletype entry checks both the
                                                // black-and-white and the color file-type boxes;
                                                // OriginalImage likewise checks both original-image
                                                // boxes.
                                                case WorkflowSettingsValue.DisplaySheet.BwFiletype:
                                                    checkBox_BWFiletype.Checked = true;
                                                    checkBox_CFileType.Checked = true;
                                                    break;
                                                case WorkflowSettingsValue.DisplaySheet.OriginalImage:
                                                    checkBox_BWOriginalImage.Checked = true;
                                                    checkBox_COriginalImage.Checked = true;
                                                    break;
                                                case WorkflowSettingsValue.DisplaySheet.ScanningOperation:
                                                    checkBox_Scanning.Checked = true;
                                                    break;
                                                case WorkflowSettingsValue.DisplaySheet.FileSeparation:
                                                    checkBox_FileSeparation.Checked = true;
                                                    break;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region Item list
                                //Item list
                                m_Items = new Hashtable();

                                // DataTable2 is refilled from WorkFlowList below, so it is cleared
                                // first. For the same reason, m_Items was just replaced with an
                                // empty Hashtable.
                                workflowSettingsDataSet.DataTable2.Clear();

                                // The selection options go back to one item, no new item and
                                // selection required before any item row is added; DataTable3 is
                                // emptied too.
                                radioButton_oneitem.Checked = true;
                                checkBox_NewItem.Checked = checkBox_noselect.Checked = false;
                                workflowSettingsDataSet.DataTable3.Clear();

                                // Both grids lose their selection before DataTable2 is refilled.
                                dataGridView_WorkflowDataList.ClearSelection();
                                dataGridView_ItemList.ClearSelection();

                                // Each workflow item adds one DataTable2 row of name, icon index,
                                // instruction message and control flags, plus one m_Items entry
                                // from its name to its item list.
                                foreach (WorkflowSettingsValue.WorkflowData workflowData in workflowSettingsValue.WorkFlowList)
                                {
                                    int iconind = 0;
                                    // The icon index is Text 0, Number 1, MultiLine 2 and List 3;
                                    // unknown categories use 0, the same as Text.
                                    switch (workflowData.indexCategory)
                                    {
                                        case WorkflowSettingsValue.IndexCategory.Text:
                                            iconind = 0;
                                            break;
                                        case WorkflowSettingsValue.IndexCategory.Number:
                                            iconind = 1;
                                            break;
                                        case WorkflowSettingsValue.IndexCategory.MultiLine:
                                            iconind = 2;
                                            break;
                                        case WorkflowSettingsValue.IndexCategory.List:
                                            iconind = 3;
                                            break;
                                        default:
                                            iconind = 0;
                                            break;
                                    }

                                    // controlProperty is a bit set: nMULTIPLE for multiple selection, nALLOWNOSELECT when
                                    // selection is not required, and nNEWITEM when new items are
                                    // allowed. For example, multiple selection with optional
                                    // selection gives 0x11.
                                    int controlProperty = 0;
                                    if (workflowData.bMultipleSelected == WorkflowSettingsValue.OnOff.ON)
                                        controlProperty |= nMULTIPLE;

                                    // The sense is inverted here: the flag is set when the
                                    // required-selection setting is OFF.
                                    if (workflowData.bMustSelect == WorkflowSettingsValue.OnOff.OFF)
                                        controlProperty |= nALLOWNOSELECT;

                                    if (workflowData.bNewItem == WorkflowSettingsValue.OnOff.ON)
                                        controlProperty |= nNEWITEM;

                                    // For example, a Number item with multiple selection ON,
                                    // must-select ON and new item OFF adds a row with icon 1 and a
                                    // controlProperty equal to nMULTIPLE alone.
                                    workflowSettingsDataSet.DataTable2.AddDataTable2Row(workflowData.sItemName, iconind, 
                                        workflowData.sInstructionMessage, controlProperty);

                                    // Hashtable.Add throws ArgumentException for a key that is
                                    // already present, so an existing name is removed first. For
                                    // duplicate item names the last item list wins, while
                                    // DataTable2 still gets one row per occurrence.
                                    if (m_Items.Contains(workflowData.sItemName))
                                    {
                                        m_Items.Remove(workflowData.sItemName);
                                    }
                                    m_Items.Add(workflowData.sItemName, workflowData.itemDataList);


                                }
                                #endregion

                                // This runs after the item table is filled, so it works on the
                                // rows just added; it receives the same stored param sender and
                                // event.
                                workFlowListSelect(param.Sender, param.UIEvent);

                                // Both password-changed flags are cleared only after every text
                                // box, including the password boxes, has been filled, so they
                                // start false for the loaded workflow.
                                m_bLoginUserPWChanged = m_bPublicityPWChanged = false;

                                // This is the last step in the UI block and runs after the
                                // item-list selection handler.
                                disableAddControls();
                            }));
                        }
                        #endregion

                        // The progress bar is hidden only if it is showing, and only through its
                        // own Invoke.
                        if(progressBar.Showed)
                            progressBar.Invoke(new MethodInvoker(() => { progressBar.Hide(); }));

                        // The dialog is activated again on the UI thread after the progress bar is
                        // hidden.
                        this.Invoke(new MethodInvoker(() => Activate()));

                        // bChangedItem is cleared on the worker thread after the UI block has
                        // returned, so the freshly loaded items start out marked as unchanged.
                        bChangedItem = false;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // An abort of the worker while it sleeps or waits on Invoke ends here with a debug
                // log. The runtime raises ThreadAbortException again when this block ends unless
                // the abort is reset, so the thread still stops.
                logger.Debug("FrontPanelTemplate : dataGridView_WorkflowSettings_SelectionChanged() : Progress bar canceled.");
            }
        }
    }
}
