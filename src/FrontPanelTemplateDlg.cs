namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using SELLELOR.Controller.SoapController;
    using SELLELOR.Data.DeviceInfoData.ValueObject;
    using SELLELOR.Data.SupportModels;
    using SELLELOR.Applications.MainDialog;
    using log4net;

    /// <summary>
    /// Defines the <see cref="FrontPanelTemplateDlg" />
    /// </summary>
    public partial class FrontPanelTemplateDlg : Form
    {
        /// <summary>
        /// Property bit: multiple selection
        /// </summary>
        private const int nMULTIPLE = 1;

        /// <summary>
        /// Property bit: no selection required
        /// </summary>
        private const int nALLOWNOSELECT = 16;

        /// <summary>
        /// Property bit: new items may be entered
        /// </summary>
        private const int nNEWITEM = 256;

        /// <summary>
        /// HyPAS port
        /// </summary>
        private const int nPortNum = 8080;

        /// <summary>
        /// SheetExtension port
        /// </summary>
        private const int nSheetExtensionPort = 9090;

        /// <summary>
        /// The default item number
        /// </summary>
        private const int nDefaultItemsCount = 3;

        /// <summary>
        /// Defines the cFREE
        /// </summary>
        private const string FREE = "FREE";

        /// <summary>
        /// Defines the cPASSWORD
        /// </summary>
        private const string PASSWORD = "PASSWORD";

        /// <summary>
        /// Defines the EnOTHER
        /// </summary>
        private const string OTHER = "OTHER";

        /// <summary>
        /// Defines the cDEFAULT_ITEM_PREFIX
        /// </summary>
        private const string DEFAULT_ITEM_PREFIX = "item";

        // We pass a dummy password
        // for the purpose of checking if the workflow is password protected.
        /// <summary>
        /// Defines the cDUMMY_PASSWORD
        /// </summary>
        private const string DUMMY_PASSWORD = "*****";

        /// <summary>
        /// Defines the m_Items
        /// </summary>
        private Hashtable m_Items;

        /// <summary>
        /// Defines the m_deviceSettingsValue
        /// </summary>
        private DeviceSettingsValue m_deviceSettingsValue;

        /// <summary>
        /// Defines the m_bAuthenticationMode
        /// </summary>
        private bool m_bAuthenticationMode;

        /// <summary>
        /// Defines the m_DeviceAuthentication
        /// </summary>
        private AuthenticationStatus m_DeviceAuthentication;

        /// <summary>
        /// Defines the m_AccessLevel
        /// </summary>
        private AccessLevel m_AccessLevel;

        /// <summary>
        /// Defines the bOpened
        /// </summary>
        private bool bOpened = false;

        /// <summary>
        /// Defines the m_bPublicityPWChanged
        /// </summary>
        private bool m_bPublicityPWChanged = false;

        /// <summary>
        /// Defines the m_bLoginUserPWChanged
        /// </summary>
        private bool m_bLoginUserPWChanged = false;

        /// <summary>
        /// Defines the models
        /// </summary>
        private SupportModels models;

        /// <summary>
        /// Defines the bChangedItem
        /// </summary>
        private bool bChangedItem = false;

        /// <summary>
        /// Defines the bErrorSettings
        /// </summary>
        private bool bErrorSettings = false;

        /// <summary>
        /// Defines the bDeleteProcess
        /// </summary>
        private bool bDeleteProcess = false;

        /// <summary>
        /// Defines the bTODefault
        /// </summary>
        private bool bTODefault = false;

        /// <summary>
        /// Defines the bShowChangesWarning
        /// </summary>
        private bool bShowChangesWarning = false;

        /// <summary>
        /// Defines the m_deviceDataSet
        /// </summary>
        private DataSet1 m_deviceDataSet;

        /// <summary>
        /// Defines the thread
        /// </summary>
        private Thread thread = null;

        /// <summary>
        /// Defines the param
        /// </summary>
        private SelectWorkflowParam param = new SelectWorkflowParam(null, null);

        /// <summary>
        /// Defines the authenticationError
        /// </summary>
        private bool authenticationError = false;

        /// <summary>
        /// Defines the notInstalledError
        /// </summary>
        private bool notInstalledError = false;

        /// <summary>
        /// Defines the getWorkflowDataError
        /// </summary>
        private bool getWorkflowDataError = false;

        /// <summary>
        /// Defines the controlInitError
        /// </summary>
        private bool controlInitError = false;

        /// <summary>
        /// Defines the controllerLogoutError
        /// </summary>
        private bool controllerLogoutError = false;

        /// <summary>
        /// Defines the bNewWorkflow
        /// </summary>
        private bool bNewWorkflow = false;

        /// <summary>
        /// Defines the bNewWorkflowError
        /// </summary>
        private bool bNewWorkflowError = false;

        /// <summary>
        /// Defines the bDeleteWorkflowError
        /// </summary>
        private bool bDeleteWorkflowError = false;

        /// <summary>
        /// Defines the bUpdateWorkflowError
        /// </summary>
        private bool bUpdateWorkflowError = false;

        /// <summary>
        /// Defines the bFailedToConnect
        /// </summary>
        private bool bFailedToConnect = false;

        /// <summary>
        /// Defines the bReorderedItems
        /// </summary>
        private bool bReorderedItems = false;

        /// <summary>
        /// To indicate any ACCESS error
        /// </summary>
        private bool bAccessError = false;

        /// <summary>
        /// To indicate password locked error
        /// </summary>
        private bool bPasswordLockError = false;

        /// <summary>
        /// To indicate password policy error
        /// </summary>
        private bool bPasswordPolicyError = false;

        /// <summary>
        /// To indicate password Expired error
        /// </summary>
        private bool bPasswordExpiredError = false;

        /// <summary>
        /// To indicate maximum login error
        /// </summary>
        private bool bMaxInfoError = false;

        /// <summary>
        /// Set when the save prompt of a right-click on another workflow was cancelled
        /// </summary>
        private bool bRightClickCancelled = false;

        /// <summary>
        /// Defines the index
        /// </summary>
        private int index;

        /// <summary>
        /// Defines the prevIndex
        /// </summary>
        private int prevIndex;

        /// <summary>
        /// Defines the m_workflowControlDlg
        /// </summary>
        private ControlDlg m_workflowControlDlg = null;

        /// <summary>
        /// Defines the m_workflowItemDlg
        /// </summary>
        private ItemDlg m_workflowItemDlg = null;

        /// <summary>
        /// Defines the m_strItems
        /// </summary>
        private ItemName m_strItems = new ItemName();

        /// <summary>
        /// Defines the instance
        /// </summary>
        private static FrontPanelTemplateDlg instance;

        private IContainer components;
        private Button button_Close;
        private Button button_AddWorkflow;
        private TabControl tabControl_workflow;
        private TabPage tabPagede_default;
        private TabPage tabPage_datalist;
        private GroupBox groupBox5;
        private Label label11;
        private ComboBox comboBox11;
        private ComboBox comboBox5;
        private Label label3;
        private TextBox textBox6;
        private ComboBox comboBox8;
        private Label label8;
        private ComboBox comboBox9;
        private ComboBox comboBox10;
        private Label label10;
        private GroupBox groupBox2;
        private ComboBox comboBox6;
        private Label label5;
        private ComboBox comboBox7;
        private Label label6;
        private BindingSource ItemList_bindingSource;
        private RadioButton radioButton1;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private Button button_Browse;
        private TextBox textBox5;
        private Label label_LoginPassword;
        private TextBox textBox4;
        private Label label_Domain;
        private TextBox textBox2;
        private Label label12;
        private TextBox textBox3;
        private Label label_Server;
        private TextBox textBox_Password;
        private Label label_Password;
        private Button buttonBrowse;
        private TextBox textBox_LoginPassword;
        private Label label22;
        private TextBox textBox_LoginUserName;
        private Label label23;
        private TextBox textBox_ShareFolder;
        private Label label_ShareFolder;
        private TextBox textBox_IPaddress;
        private Label label_Ipaddress;
        private Label label_Publicity;
        private TextBox textBox_WorkflowNumber;
        private TextBox textBox_OwnerName;
        private Label label_WorkflowID;
        private Label label_OwnerName;
        private TextBox textBox_WorkflowName;
        private Label label_WorkflowName;
        private CheckBox checkBox_NewItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Button button_Delete;
        private Button button_DeleteWorkflow;
        private Button btnRemove;
        private Button button_DataListDown;
        private Button button_DataListUP;
        private Button button_itemUP;
        private Button button_itemDown;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deleteWorkflowToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripMenuItem deleteWorkflowItemToolStripMenuItem;
        private ToolStripMenuItem moveUpToolStripMenuItem1;
        private ToolStripMenuItem moveDownToolStripMenuItem1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private WorkflowSettingsDataSet workflowSettingsDataSet;
        private BindingSource workflowSettingsDataSetBindingSource;
        private DataGridView dataGridView_WorkflowSettings;
        private ErrorProvider errorProvider1;
        private BindingSource workFlowDataListDataSetBindingSource;
        private DataGridView dataGridView_WorkflowDataList;
        private BindingSource dataTable3BindingSource1;
        private BindingSource dataTable3BindingSource2;
        private BindingSource dataTable2BindingSource;
        private BindingSource dataTable1BindingSource;
        private BindingSource dataTable2BindingSource1;
        private DataGridViewTextBoxColumn workflowNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn workflowNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ownerNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn publicitySettingDataGridViewTextBoxColumn;
        private Button button_ApplyToList;
        private RadioButton radioButton_multipleitem;
        private RadioButton radioButton_oneitem;
        private Label label_Set_allowed_selections;
        private CheckBox checkBox_noselect;
        private TabPage tabPage1;
        private Label label_quality_color;
        private ComboBox comboBox_quality_Color;
        private ComboBox comboBox_filetype_Color;
        private Label label_File_type_color;
        private ComboBox comboBox_Resolution;
        private Label label19;
        private ComboBox comboBox_OriQuality_BW;
        private Label label_image_BW;
        private ComboBox comboBox_FileType_BW;
        private Label label_File_type_BW;
        private ComboBox comboBox_Color_mode;
        private Label label_Color_mode;
        private Label label7;
        private Label label_FileName;
        private TextBox textBox_FileName;
        private CheckBox checkBox_BWFiletype;
        private CheckBox checkBox_Resolution;
        private CheckBox checkBox_ColorMode;
        private CheckBox checkBox_CFileType;
        private CheckBox checkBox_BWOriginalImage;
        private CheckBox checkBox_Scanning;
        private Label label2;
        private CheckBox checkBox_FileSeparation;
        private Label label1;
        private CheckBox checkBox_COriginalImage;
        private ComboBox comboBox_OriQuality_color;
        private Label label_image_Color;
        private Label labelSeparatorWorkflow;
        private Label labelWorkflowDetails;
        private Label labelSeparatorWorflowSettings;
        private Label label4;
        private CheckBox checkBoxAccessSettings;
        private Label labelPublished;
        private Button buttonEditControl;
        private Button buttonAddControl;
        private Button buttonEditItem;
        private Button buttonAddItem;
        private GroupBox groupBoxItemSettings;
        private Label labelOptions;
        private DataGridView dataGridView_ItemList;
        private Panel panelBlackWhite;
        private Label label_Color;
        private Panel panelColorGrayscale;
        private PictureBox pictureBoxColorMode;
        private PictureBox pictureBoxResolution;
        private PictureBox pictureBoxContinuousScan;
        private PictureBox pictureBoxFileSeparation;
        private PictureBox pictureBoxFileTypeBW;
        private PictureBox pictureBoxOriQualityBW;
        private PictureBox pictureBoxQualityColor;
        private PictureBox pictureBoxFileTypeColor;
        private PictureBox pictureBoxOriQualityColor;
        private Label label_Image_settings;
        private Label label_BW;
        private Label label9;
        private Panel panelOutputByPage;
        private Panel panelContinuousScan;
        private RadioButton radioButtonContinuousScanOff;
        private RadioButton radioButtonContinuousScanOn;
        private RadioButton radioButtonOutputByPageOff;
        private RadioButton radioButtonOutputByPageOn;
        private Panel panelContent;
        private Label labelControlList;
        private Label labelSelectionList;
        private DataGridViewTextBoxColumn workflowNumberDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn workflowNameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn ownerNameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn publicitySettingDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn passwordDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iPAddressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn shareFolderDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn loginUserDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn loginPasswordDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn imageModeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn resolutionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn onepageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn multipageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fileTypeBWDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn origImageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fileTypeColorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn jPEGqualityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn accessTypeDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn passWordFlagDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn OwnerType;
        private DataGridViewTextBoxColumn ColumnNumber;
        private DataGridViewTextBoxColumn indexItemCategoryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn instructionMessageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn propertyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn NumberColumn;
        private DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn;

        /// <summary>
        /// Gets the Instance
        /// </summary>
        public static FrontPanelTemplateDlg Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Gets the ItemValues
        /// </summary>
        public List<string> ItemValues
        {
            get
            {
                List<string> itemNames = new List<string>();

                foreach (DataGridViewRow itemDataRow in dataGridView_ItemList.Rows)
                {
                    itemNames.Add(itemDataRow.Cells[ItemDlg.INDEX_ITEM].Value.ToString());
                }

                return itemNames;
            } // get
        } // get

        /// <summary>
        /// Gets the ControlValues
        /// </summary>
        public List<string> ControlValues
        {
            get
            {
                List<string> controlNames = new List<string>();

                // Loop through the currently displayed control settings views
                // (workflow name settings are ignored)
                foreach (DataGridViewRow controlSettingDataRow
                    in dataGridView_WorkflowDataList.Rows)
                {
                    controlNames.Add(controlSettingDataRow.Cells[2].Value.ToString());
                } // foreach

                return controlNames;
            } // get
        } // get

        /// <summary>
        /// Gets the EditControlValues
        /// </summary>
        public List<string> EditControlValues
        {
            get
            {
                List<string> controlNames = new List<string>();

                // Loop through the currently displayed control settings views
                // (workflow name settings are ignored)
                foreach (DataGridViewRow controlSettingDataRow
                    in dataGridView_WorkflowDataList.Rows)
                {
                    // Do not add the control that is currently being edited
                    if (dataGridView_WorkflowDataList.SelectedRows[0] != controlSettingDataRow)
                    {
                        controlNames.Add(controlSettingDataRow.Cells[2].Value.ToString());
                    }
                } // foreach

                return controlNames;
            } // get
        } // get

        /// <summary>
        /// Checks the logonDevice.(password policy)
        /// </summary>
        /// <returns> A value indicating whether the logonDevice success</returns>
        public bool PasswordPolicyError
        {
            get { return bPasswordPolicyError; }
        }

        /// <summary>
        /// Checks the logonDevice.(password lockout policy)
        /// </summary>
        /// <returns> A value indicating whether the logonDevice success</returns>
        public bool LockedOutError
        {
            get { return bPasswordLockError; }
        }

        /// <summary>
        /// Checks the logonDevice.(password expiry policy)
        /// </summary>
        /// <returns> A value indicating whether the logonDevice success</returns>
        public bool PasswordExpiredError
        {
            get { return bPasswordExpiredError; }
        }

        /// <summary>
        /// Checks the logonDevice.
        /// </summary>
        /// <returns> A value indicating whether the logonDevice success</returns>
        public bool AuthError
        {
            get { return authenticationError; }
        }

        /// <summary>
        /// The InitializeForm
        /// </summary>
        /// <param name="deviceSettingsValue">The deviceSettingsValue<see
        /// cref="DeviceSettingsValue"/></param>
        /// <param name="deviceDataSet">The deviceDataSet<see
        /// cref="SELLELOR.Applications.MainDialog.DataSet1"/></param>
        public static void InitializeForm(DeviceSettingsValue deviceSettingsValue,
            SELLELOR.Applications.MainDialog.DataSet1 deviceDataSet)
        {
            // Only the first call builds the dialog; later calls keep the existing instance and
            // ignore the arguments passed in, so a second device's settings never reach an already
            // created dialog.
            if (instance != null)
            {
                return;
            }

            // Instance stays null until InitializeForm runs, so callers of the Instance property
            // must run InitializeForm first.
            instance = new FrontPanelTemplateDlg(deviceSettingsValue, deviceDataSet);
        }

        /// <summary>
        /// Defines the sFileName
        /// </summary>
        private string sFileName = AppDomain.CurrentDomain.BaseDirectory + @"Data\FrontPanelTemplate.xml";

        /// <summary>
        /// Defines the sEncFileName
        /// </summary>
        private string sEncFileName = AppDomain.CurrentDomain.BaseDirectory + @"Data\FrontPanelTemplate";

        /// <summary>
        /// Defines the bPropertyChanged
        /// </summary>
        private bool bPropertyChanged = true;

        /// <summary>
        /// Defines the progressBar
        /// </summary>
        private ProgressBarForm progressBar = new ProgressBarForm();

        /// <summary>
        /// Defines the bFirstLoad
        /// </summary>
        private bool bFirstLoad = true;

        /// <summary>
        /// Defines the dgvWorkflowName
        /// </summary>
        private string dgvWorkflowName = "";

        /// <summary>
        /// Defines the dgvWorkflowID
        /// </summary>
        private string dgvWorkflowID = "";

        /// <summary>
        /// Defines the slstDefaultQuality
        /// </summary>
        private List<string> slstDefaultQuality = new List<string>();

        /// <summary>
        /// Defines the slstDefaultFileType
        /// </summary>
        private List<string> slstDefaultFileType = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="FrontPanelTemplateDlg"/> class.
        /// </summary>
        /// <param name="deviceSettingsValue">The deviceSettingsValue<see
        /// cref="DeviceSettingsValue"/></param>
        /// <param name="deviceDataSet">The deviceDataSet<see
        /// cref="SELLELOR.Applications.MainDialog.DataSet1"/></param>
        public FrontPanelTemplateDlg(
            DeviceSettingsValue deviceSettingsValue, SELLELOR.Applications.MainDialog.DataSet1 deviceDataSet)
        {
            InitializeComponent();
            // The designer's error provider is replaced here, after InitializeComponent, so its
            // container and right-to-left setting must be assigned again on the new object.
            this.errorProvider1 = new CustomErrorProvider(components);
            this.errorProvider1.ContainerControl = this;
            // The error icons follow the form's right-to-left layout so they sit on the correct
            // side of each control in right-to-left languages.
            this.errorProvider1.RightToLeft = this.RightToLeftLayout;
            this.m_deviceSettingsValue = deviceSettingsValue;

            this.m_deviceDataSet = deviceDataSet;

            // A missing base model name falls back to the plain model name; later code reading
            // BaseModelName then sees a value.
            if (this.m_deviceSettingsValue.BaseModelName == null)
            {
                this.m_deviceSettingsValue.BaseModelName = this.m_deviceSettingsValue.ModelName;
            }
            models = new SupportModels(m_deviceSettingsValue.BaseModelName);

            if (CountChar(this.m_deviceSettingsValue.IPAddress, ':') >= 2)
            {
                this.m_deviceSettingsValue.IPAddress = "[" + this.m_deviceSettingsValue.IPAddress + "]";
            }
        } // ctor

        private void footerButtons_size_adjust()
        {
            // The culture is read on a fresh thread, not the UI thread, so it is the culture a new
            // thread starts with rather than any culture set on the UI thread.
            Thread thread = new Thread(delegate (object s) {
               ((State)s).Result = Thread.CurrentThread.CurrentCulture;
            });

            State state = new State();
            thread.Start(state);
            // Join blocks until the worker has stored the culture, so state.Result is set before
            // it is read.
            thread.Join();
            CultureInfo curCulture = state.Result;

            int[] checkCultureId = { 7, 3079, 1031, 5127, 4103, 2055 };//LCIDs for German (neutral, Austria, Germany, Liechtenstein, Luxembourg, Switzerland)
            // German labels are longer, so the footer buttons auto-size and are placed at fixed
            // positions that leave room for the wider text. Any other culture keeps the designer
            // layout.
            if (checkCultureId.Contains(curCulture.LCID))
            {
                button_ApplyToList.AutoSize = true;
                button_Close.AutoSize = true;
                button_ApplyToList.Location = new Point(450, 642);
                button_Close.Location = new Point(532, 642);
            }
        }

        private void ItemList_location_adjust()
        {
            // This reads the culture on a new thread, the same way as footerButtons_size_adjust.
            Thread thread = new Thread(delegate (object s) {
                ((State)s).Result = Thread.CurrentThread.CurrentCulture;
            });

            State state = new State();
            thread.Start(state);
            thread.Join();
            CultureInfo curCulture = state.Result;

            int[] checkCultureId = { 21, 1045, 1045 };//21 - LCID for Polish, 1045 - LCID for Polish (Poland)
            // For Polish the selection list label and grid move to a fixed offset to fit the
            // translated control-list text. 1045 appears twice in the list, which does not change
            // the outcome.
            if (checkCultureId.Contains(curCulture.LCID))
            {
                labelSelectionList.Location = new Point(192, 16);
                dataGridView_ItemList.Location = new Point(195, 34);
            }
        }

        /// <summary>
        /// The CountChar
        /// </summary>
        /// <param name="s">The s<see cref="string"/></param>
        /// <param name="c">The c<see cref="char"/></param>
        /// <returns>The <see cref="int"/></returns>
        private static int CountChar(string s, char c)
        {
            // The count is the length lost when every c is removed, for example "fe80::1" with ':'
            // gives 7 - 5 = 2. A null s throws.
            return s.Length - s.Replace(c.ToString(), "").Length;
        } // CountChar()

        /// <summary>
        /// Handles a mouse click in the control list.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e.</param>
        private void MouseClick_dataGridView_WorkflowDataList(object sender, MouseEventArgs e)
        {
            // A mouse click goes through the same path as a selection change, so clicking the row
            // that is already selected still refreshes the item list.
            dataGridView_WorkflowDataList_SelectionChanged(sender, e);
        }

        /// <summary>
        /// The itemListSelect
        /// </summary>
        /// <param name="sender">The sender<see cref="System.Object"/></param>
        /// <param name="e">The e<see cref="System.EventArgs"/></param>
        private void itemListSelect(object sender, System.EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : itemListSelect() was called...");

            try
            {
                // Clearing the selection first leaves only row 0 selected afterwards, even when
                // the grid allows several rows to be selected.
                foreach (DataGridViewRow data in dataGridView_ItemList.SelectedRows)
                {
                    data.Selected = false;
                }

                if (dataGridView_ItemList.Rows.Count > 0)
                {
                    dataGridView_ItemList.Rows[0].Selected = true;
                    dataGridView_ItemList.FirstDisplayedScrollingRowIndex = 0;
                }

                // The item click handler runs here to set Edit, Up, Down and Delete for the new
                // selection, and it disables them all when the list is empty.
                dataGridView_ItemList_Click(sender, e);
            } // try
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : itemListSelect(): ex = " + ex.Message);

                MessageBox.Show(
                    this,
                    resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            } // catch
        } // itemListSelect()

        /// <summary>
        /// The workFlowListSelect
        /// </summary>
        /// <param name="sender">The sender<see cref="System.Object"/></param>
        /// <param name="e">The e<see cref="System.EventArgs"/></param>
        private void workFlowListSelect(object sender, System.EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : workFlowListSelect was called...");

            try
            {
                foreach (DataGridViewRow data in dataGridView_WorkflowDataList.SelectedRows)
                {
                    data.Selected = false;
                }

                if (dataGridView_WorkflowDataList.Rows.Count > 0)
                {
                    // The item table is cleared before row 0 is selected, so the items of the
                    // previously selected control do not stay shown while the new selection loads
                    // them.
                    workflowSettingsDataSet.DataTable3.Clear();

                    dataGridView_WorkflowDataList.Rows[0].Selected = true;
                    dataGridView_WorkflowDataList.FirstDisplayedScrollingRowIndex = 0;
                } // if
                else
                {
                    // since no rows in the workFlow datagridview.
                    workflowSettingsDataSet.DataTable3.Clear();
                    // With no controls there is nothing to edit, move or remove, so these buttons
                    // are disabled because no selection event sets them.
                    button_DataListUP.Enabled = button_DataListDown.Enabled = buttonEditControl.Enabled = false;
                    btnRemove.Enabled = false;
                }

                // Activate gives focus back to this form, for example after a child dialog closes.
                this.Activate();
            } // try
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : workFlowListSelect(): ex = " + ex.Message);

                MessageBox.Show(
                    this,
                    resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            } // catch
        } // workFlowListSelect()

        /// <summary>
        /// The itemlist
        /// </summary>
        /// <param name="enabled">The enabled<see cref="bool"/></param>
        private void itemlist(bool enabled)
        {
            // One flag turns every item-list control on or off together, so the list and its
            // buttons can never be enabled one at a time.
            label_Set_allowed_selections.Enabled = radioButton_oneitem.Enabled = radioButton_multipleitem.Enabled =
            checkBox_noselect.Enabled = checkBox_NewItem.Enabled = dataGridView_ItemList.Enabled = button_itemUP.Enabled = button_itemDown.Enabled = labelOptions.Enabled = button_Delete.Enabled = buttonEditItem.Enabled = buttonAddItem.Enabled = enabled;

            if (enabled)
            {
                // Controls[1] of the grid is treated as its embedded edit text box and enabled
                // again explicitly. This relies on the grid's own child control order.
                dataGridView_ItemList.Controls[1].Enabled = true; // this is text box..default it will be red.so make it always.
            }
        } // itemlist

        /// <summary>
        /// Handles a click in the item list.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e.</param>
        private void dataGridView_ItemList_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : dataGridView_ItemList_Click() was called...");

            try
            {
                // Dynamic change the cell width according to cell value.
                dataGridView_ItemList.AutoResizeColumns();

                // A single selection enables Edit and sets Up and Down by position. Several
                // selections disable Edit and reordering but still allow Delete.
                if (dataGridView_ItemList.SelectedRows.Count > 0)
                {
                    // if more than one row is selected, disable Edit, Up and Down buttons
                    if (dataGridView_ItemList.SelectedRows.Count > 1)
                    {
                        buttonEditItem.Enabled = false;
                        button_itemUP.Enabled = false;
                        button_itemDown.Enabled = false;
                    } // if
                    else
                    {
                        // Edit button should be enabled if single row is selected.
                        buttonEditItem.Enabled = true;

                        // The seleted row is the first row, then Up Button should be disabled.
                        // Otherwise it is enabled.
                        if (dataGridView_ItemList.SelectedRows[0].Index == 0)
                        {
                            button_itemUP.Enabled = false;
                        } // if
                        else
                        {
                            button_itemUP.Enabled = true;
                        }

                        // The seleted row is the last row, then the Down Button should be disabled.
                        // Otherwise it is enabled.
                        if (dataGridView_ItemList.SelectedRows[0].Index
                            == workflowSettingsDataSet.DataTable3.Rows.Count - 1)
                        {
                            button_itemDown.Enabled = false;
                        } // if
                        else
                        {
                            button_itemDown.Enabled = true;
                        }
                    } // else

                    button_Delete.Enabled = true;
                } // outer if
                else
                {
                    buttonEditItem.Enabled = false;
                    button_Delete.Enabled = false;
                    button_itemUP.Enabled = false;
                    button_itemDown.Enabled = false;
                } // outer else
            } // try
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : dataGridView_ItemList_Click(): ex = " + ex.Message);

                MessageBox.Show(
                    this,
                    resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            } // catch
        } // dataGridView_ItemList_Click()

        /// <summary>
        /// Handles the Delete button click.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e.</param>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : button_Delete_Click() was called...");

            try
            {
                // if there are rows selected...
                if (dataGridView_ItemList.SelectedRows.Count > 0)
                {
                    // if all the items are selected
                    if (dataGridView_ItemList.SelectedRows.Count == dataGridView_ItemList.Rows.Count)
                    {
                        // do not use foreach here due to changing original dataset in a loop.
                        workflowSettingsDataSet.DataTable3.Clear();
                    } // if
                    else
                    {
                        List<string> items = new List<string>();
                        int count;

                        // get the selected items in datagrid
                        for (count = 0; count < dataGridView_ItemList.SelectedRows.Count; count++)
                        {
                            items.Add(
                                dataGridView_ItemList.SelectedRows[count]
                                    .Cells[ItemDlg.INDEX_ITEM]
                                    .Value.ToString());
                        } // for

                        // loop through the item rows...and delete the selected rows
                        foreach (string item in items)
                        {
                            DataRowCollection rows = workflowSettingsDataSet.DataTable3.Rows;

                            foreach (WorkflowSettingsDataSet.DataTable3Row row in rows)
                            {
                                // find the selected item in item list
                                if (row.Item == item)
                                {
                                    // delete the seelcted row
                                    row.Delete();

                                    // Accepting changes right away removes the deleted row from
                                    // Rows before the next name is searched.
                                    workflowSettingsDataSet.DataTable3.AcceptChanges();
                                    break;
                                }
                            }
                        }
                    } // else
                } // outer-if

                workflowSettingsDataSet.DataTable3.AcceptChanges();

                // The focus should be in first cell after a deletion.
                dataGridView_ItemList.ClearSelection();
                if (dataGridView_ItemList.Rows.Count > 0)
                {
                    dataGridView_ItemList.Rows[0].Selected = true;
                    dataGridView_ItemList.FirstDisplayedScrollingRowIndex = 0;
                }

                // The selected control's entry is removed and then added again with the items that
                // remain. Add throws on a key that is still present, so the Remove must come
                // first. If no control row is selected, indexing SelectedRows[0] throws and the
                // message box is shown.
                m_Items.Remove(dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString());

                // After deleting any item in the Item List, store the remaining items
                // as the modified item list so that the changes can be saved.
                List<string> remainingItems = new List<string>();
                if (workflowSettingsDataSet.DataTable3.Rows.Count > 0)
                {
                    foreach (DataRow itemRow in workflowSettingsDataSet.DataTable3.Rows)
                    {
                        // Column 0 of each remaining row is stored, so the saved list keeps the
                        // current display order.
                        remainingItems.Add(itemRow[0].ToString());
                    }
                }

                m_Items.Add(dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString(), remainingItems);
                disableAddItem();
                // This marks the item list for the selected control as changed, so there are
                // changes to save.
                bChangedItem = true;
            } // try
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : button_Delete_Click(): ex = " + ex.Message);

                MessageBox.Show(
                    this,
                    resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            } // catch
        } // button_Delete_Click()

        /// <summary>
        /// Handles the item Up button click.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e.</param>
        private void button_itemUP_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : button_itemUP_Click() was called...");

            try
            {
                string sTemp = null;

                int index = -1;

                // if there are items...
                if (workflowSettingsDataSet.DataTable3.Rows.Count > 1)
                {
                    index = dataGridView_ItemList.SelectedRows[0].Index;
                    sTemp = (string)dataGridView_ItemList.SelectedRows[0].Cells[ItemDlg.INDEX_ITEM].Value;
                } // if
                else
                {
                    return;
                }

                // if it is already top-most item...move-up
                // action is disabled
                if (index == 0)
                {
                    return;
                }

                // Clearing the sort glyph shows that the order is now set by hand and no longer by
                // a column sort.
                dataGridView_ItemList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
                // Only the item text is swapped between the two rows; other cells stay in place.
                // The new order is written to m_Items at once, as add, edit and delete do.
                dataGridView_ItemList.Rows[index].Cells[ItemDlg.INDEX_ITEM].Value =
                dataGridView_ItemList.Rows[(index - 1)].Cells[ItemDlg.INDEX_ITEM].Value
                    .ToString();
                dataGridView_ItemList.Rows[(index - 1)].Cells[ItemDlg.INDEX_ITEM].Value =
                    sTemp;

                dataGridView_ItemList.ClearSelection();
                // The selection follows the moved item to its new position, so pressing Up again
                // keeps moving the same item.
                dataGridView_ItemList.Rows[index - 1].Selected = true;
                dataGridView_ItemList.FirstDisplayedScrollingRowIndex = index - 1;
                // This refreshes the button states; Up is disabled once the item reaches row 0.
                dataGridView_ItemList_Click(sender, e);

                m_Items[dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString()] = getNewItemsFromDataSet();
            } // try
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : button_itemUP_Click(): ex = " + ex.Message);

                MessageBox.Show(
                    this,
                    resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            } // catch
        } // button_itemUP_Click()
    }
}
