/*
 * Reads workflow data from the device over SOAP and works out which kind of controller the device
 * supports. The dialog's long-running actions run on a background thread while a modal progress
 * form stays on screen. Each device exchange builds an HPSoapController or an SESoapController
 * according to m_deviceSettingsValue.SupportType, which checkHyPasSupport fills in. It then runs
 * controllerInit, one SOAP call and controllerLogout, in that order. Failures along the way are
 * recorded in shared error flags, such as controlInitError, controllerLogoutError and
 * authenticationError. Once the progress form closes, the UI thread reads those flags in a fixed
 * priority order and shows at most one message.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using log4net;
using SELLELOR.Controller.SoapController;
using SELLELOR.Applications.FrontPanelTemplate.GUI.Common;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Data.SupportModels;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    public partial class FrontPanelTemplateDlg : Form
    {
        // ---------------------------------------------------
        // Method
        // ---------------------------------------------------
        /// <summary>
        /// Get data count from device
        /// </summary>
        /// <returns>workflow count</returns>
        public int getDataCountOnDevice(bool isEnableMessageBox)
        {
            // workflow count
            int nWorkflowCnt = -1;
            
            // Returns -1 when no count was obtained, whether login or logout failed or an
            // exception other than a thread abort was caught.
            try
            {
                logger.Debug("FrontPanelTemplate : getDataCountOnDevice was called...");
                
                ISoapContoller soapController = null;
                // Only HyPAS and SheetExtension get a controller, on nPortNum and
                // nSheetExtensionPort respectively; for any other support type soapController
                // stays null.
                if(m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HyPAS)
                {
                    soapController = new HPSoapController(m_deviceSettingsValue, nPortNum);
                }
                else if(m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtension)
                {
                    soapController = new SESoapController(m_deviceSettingsValue, nSheetExtensionPort);
                }
                // On a failed login the method returns at once, with no logout.
                if(!controllerInit(soapController, isEnableMessageBox))
                {
                    return -1;
                }

                // A logout failure below throws this count away and returns -1 instead.
                nWorkflowCnt = soapController.GetWorkflowCount();

                if (!controllerLogout(soapController, isEnableMessageBox))
                {
                    return -1;
                }
            }
            catch (ThreadAbortException tae)
            {
                // Cancelling the progress form can abort this worker; the abort is logged and
                // rethrown so the generic catch below doesn't report it as a device error.
                logger.Debug("FrontPanelTemplateDlg : getDataCountOnDevice() : Progress bar canceled.");
                logger.Debug("FrontPanelTemplate : getDataCountOnDevice Finish");
                throw tae;
            }
            catch (Exception ex)
            {
                // nWorkflowCnt is returned as it stands: -1, unless the exception came after
                // GetWorkflowCount had already returned, for example from Logout.
                logger.Error("FrontPanelTemplateDlg : getDataCountOnDevice(): ex = "+ex.Message);
                logger.Debug("FrontPanelTemplate : getDataCountOnDevice Finish");
                if (isEnableMessageBox)
                {
                    // Activate brings this form to the front before the error box is shown over
                    // it.
                    Activate();
                    MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            logger.Debug("FrontPanelTemplate : getDataCountOnDevice Finish");
            return nWorkflowCnt;
        }

        /// <summary>
        /// Opens a device session and returns whether the caller may go on. The password-policy
        /// check runs first, then the authentication mode is refreshed. In authentication mode a
        /// failed InitProc returns false. Otherwise InitProc runs only when a user name is set, and
        /// its result is ignored, so this branch always returns true.
        /// </summary>
        public bool controllerInit(ISoapContoller soapController,bool enableMessageBox)
        {
            logger.Debug("FrontPanelTemplate : controllerInit was called...");
            // When the password policy applies and checkUserStatus fails, false is returned
            // without contacting InitProc and without setting any flag here.
            if (models.Password_Policy && !checkUserStatus(m_deviceSettingsValue))
            {
                return false;
            }
            // Must run before m_bAuthenticationMode is read on the next line, so that the branch
            // uses the current mode.
            checkAuthentication(false);
            if(m_bAuthenticationMode)
            {
                if(!soapController.InitProc())
                {
                    logger.Error("FrontPanelTemplateDlg : controllerInit() : InitProc() ERROR");
                    if (enableMessageBox)
                    {
                        // These flags are set only when messages are enabled;
                        // FrontPanelTemplateDlg_Load reads controlInitError after the progress
                        // form closes.
                        bChangedItem = false;
                        controlInitError = true;
                        if (progressBar.Showed)
                        {
                            // The progress form may belong to another thread, so Hide is
                            // marshalled through its Invoke.
                            progressBar.Invoke(new MethodInvoker(delegate { progressBar.Hide(); }));
                        }
                    }
                    return false;
                }
            }
            else
            {
                // Check Userinformasion
                if(m_deviceSettingsValue.CommunicationData.strUserName != "")
                {
                    // The result is ignored: outside authentication mode a failed login does not
                    // stop the caller.
                    soapController.InitProc();
                }
            }
            logger.Debug("FrontPanelTemplate : controllerInit was Finish");
            return true;
        }

        /// <summary>
        /// Mirrors controllerInit. Outside authentication mode it always returns true; in
        /// authentication mode it returns false when Logout fails.
        /// </summary>
        public bool controllerLogout(ISoapContoller soapController,bool enableMessageBox)
        {
            if(m_bAuthenticationMode)
            {
                if(!soapController.Logout())
                {
                    logger.Error("FrontPanelTemplateDlg : controllerLogout() : Logout() ERROR");
                    if (enableMessageBox)
                    {
                        // Set only when messages are enabled; FrontPanelTemplateDlg_Load turns it
                        // into an authentication-error message.
                        controllerLogoutError = true;
                    }
                    return false;
                }
            }
            else
            {
                // Check Userinformasion
                if (m_deviceSettingsValue.CommunicationData.strUserName != "")
                {
                    // The result is ignored, matching the unchecked InitProc in controllerInit.
                    soapController.Logout();
                }
            }

            return true;
        }

        /// <summary>
        /// Error display revocation
        /// </summary>
        private void errorCancel()
        {
            // An empty string removes the error icon from each of the five input boxes.
            errorProvider1.SetError(textBox_WorkflowName, "");
            errorProvider1.SetError(textBox_IPaddress, "");
            errorProvider1.SetError(textBox_ShareFolder, "");
            errorProvider1.SetError(textBox_OwnerName, "");
            errorProvider1.SetError(textBox_FileName, "");
        }

        /// <summary>
        /// Add button actuation processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AddWorkflow_Click(object sender, EventArgs e)
        {
            // Runs Run_New on a worker thread behind a modal progress form, then reacts to the
            // outcome. The outcome is tested in order: cancel, lock, policy, expired, then
            // authentication and new-workflow errors, then success. Only the first matching case
            // is handled.
            logger.Debug("FrontPanelTemplateDlg : button_AddWorkflow_Click() was called...");
            try
            {
                // Unsaved edits need confirmation. Cancel leaves everything as it is, while OK
                // discards the edits by clearing bChangedItem.
                if (bChangedItem)
                {
                    if (MessageBox.Show(this, resmgr.GetString("IDS_SAVE_LIST_CHANGE_OK"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        bChangedItem = false;
                    }
                }
                // The flags are cleared before the worker starts, so the checks below see only the
                // results of this run.
                bPasswordLockError = false;
                bPasswordPolicyError = false;
                bPasswordExpiredError = false;
                authenticationError = false;
                // A fresh progress form is made for each run. The apartment state is set before
                // Start, because it can't be changed once the thread is running. As a background
                // thread, it won't keep the process alive.
                progressBar = new ProgressBarForm(this);
                thread = new Thread(Run_New);
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();

                // ShowDialog blocks here until the progress form closes; everything after it runs
                // once the worker has finished or been cancelled.
                progressBar.ShowDialog(this);

                if (progressBar.Cancelled)
                {
                    // After a cancel the worker gets 5000 ms to end on its own, then it is
                    // aborted; the abort shows up in the worker's ThreadAbortException handlers.
                    if (!thread.Join(5000))
                    {
                        thread.Abort();
                    }
                    Activate();
                    // The grid selection and the editor are both cleared, so no stale workflow
                    // stays on screen.
                    if(dataGridView_WorkflowSettings.SelectedRows.Count > 0) 
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if(bPasswordLockError)
                {
                    // Each password error shows its own message, clears its own flag and then gets
                    // the same reset as a cancel.
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_LOCK_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bPasswordLockError = false;
                    Activate();
                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (bPasswordPolicyError)
                {
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_POLICY_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bPasswordPolicyError = false;
                    Activate();
                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (bPasswordExpiredError)
                {
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_EXPIRED_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bPasswordExpiredError = false;
                    Activate();
                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }               
                else
                {
                    // An authentication error returns right after its message, without resetting
                    // the editor.
                    if (authenticationError)
                    {
                        MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        authenticationError = false;
                        return;
                    }
                    // bNewWorkflowError is cleared only once its message has been shown.
                    if (bNewWorkflowError)
                    {
                        MessageBox.Show(this, resmgr.GetString("exc_UserError"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bNewWorkflowError = false;
                    }
                    else
                    {
                        // Success path: the pending workflow name is cleared and buttonAddControl
                        // is enabled again.
                        dgvWorkflowName = "";
                        bChangedItem = false;
                        buttonAddControl.Enabled = true;
                        Activate();
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : button_AddWorkflow_Click(): ex = "+ex.Message);
                // The progress form is hidden if it is still showing, and the list is reloaded:
                // DataTable1 is emptied before getWorkFlowData refills it.
                if (progressBar.Showed)
                {
                    progressBar.Invoke(new MethodInvoker(delegate { progressBar.Hide(); }));
                }
                workflowSettingsDataSet.DataTable1.Clear();
                getWorkFlowData();
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Initialization
        /// </summary>
        private void toDefault()
        {
            // Puts the editor back to its blank default: error icons cleared, fields emptied,
            // options set to their defaults, and access controls set by mode and support type.
            errorProvider1.SetError(labelSelectionList, "");
            errorProvider1.SetError(dataGridView_ItemList, "");

            errorProvider1.SetError(label_WorkflowName, "");
            errorProvider1.SetError(label_Ipaddress, "");
            errorProvider1.SetError(label_ShareFolder, "");
            errorProvider1.SetError(label_OwnerName, "");
            errorProvider1.SetError(label_FileName, "");
            errorProvider1.SetError(labelControlList, "");

            errorCancel();

            // Outside authentication mode the access checkbox is fixed, checked except for
            // SheetExtension, and can't be edited. In authentication mode it starts unchecked but
            // can be edited, and the owner name is editable except for SheetExtension.
            if (!m_bAuthenticationMode)
            {
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtension)
                {
                    checkBoxAccessSettings.Checked = false;
                }
                else
                {
                    checkBoxAccessSettings.Checked = true;
                }
                checkBoxAccessSettings.Enabled = false;
                textBox_OwnerName.Enabled = false;
            }
            else
            {
                checkBoxAccessSettings.Checked = false;
                checkBoxAccessSettings.Enabled = true;
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtension)
                {
                    textBox_OwnerName.Enabled = false;
                }
                else
                {
                    textBox_OwnerName.Enabled = true;
                }
            }
            // A chained assignment: false is given to all three properties.
            tabControl_workflow.Enabled = button_ApplyToList.Enabled = checkBox_noselect.Checked = false;

            textBox_WorkflowNumber.Text = textBox_WorkflowName.Text = textBox_OwnerName.Text = textBox_Password.Text
                = textBox_IPaddress.Text = textBox_ShareFolder.Text = textBox_LoginUserName.Text = textBox_LoginPassword.Text = textBox_FileName.Text = "";
            checkBox_ColorMode.Checked = checkBox_Resolution.Checked = checkBox_BWFiletype.Checked = checkBox_BWOriginalImage.Checked
                = checkBox_CFileType.Checked = checkBox_COriginalImage.Checked = checkBox_FileSeparation.Checked = checkBox_Scanning.Checked = true;
            // The index is set to 1 and then to 0, so the final assignment to 0 is always a real
            // change and raises SelectedIndexChanged even when the box was already at 0.
            comboBox_Color_mode.SelectedIndex = 1;
            radioButton_oneitem.Checked = true;
            comboBox_Color_mode.SelectedIndex = 0;
            radioButtonOutputByPageOn.Checked = true;
            radioButtonContinuousScanOff.Checked = true;
            comboBox_FileType_BW.SelectedIndex = comboBox_OriQuality_color.SelectedIndex = comboBox_OriQuality_BW.SelectedIndex =
                comboBox_filetype_Color.SelectedIndex = 0;
            // The enum's integer value is used directly as the item index, so the combo items must
            // be in the same order as CommandParam.RESOLUTION; the same holds for QUALITY on the
            // next line.
            comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R300;
            comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q60;
            // Empties the second table of the data set; the workflow list in DataTable1 is left
            // alone.
            workflowSettingsDataSet.DataTable2.Clear();
            if(m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtension)
            {
                // The 16-character limit is set only for SheetExtension; for other types the
                // existing limit stays.
                textBox_Password.MaxLength = 16;
            }
            // Delete is only ever disabled here, when no row is selected; it is never enabled.
            if (dataGridView_WorkflowSettings.SelectedRows.Count == 0)
            {
                button_DeleteWorkflow.Enabled = false;
            }
            bChangedItem = false;
        }

        /// <summary>
        /// EventHandler that initiates the process when the form is loaded
        /// </summary>
        /// <param name="sender">Sender Information</param>
        /// <param name="e">Event Information that occurs when loading a form</param>
        private void FrontPanelTemplateDlg_Load(object sender, EventArgs e)
        {
            // bFirstLoad stays true while the initial load runs and becomes false only when every
            // check below passes.
            bFirstLoad = true;

            // Same worker pattern as the Add button, but running Run.
            progressBar = new ProgressBarForm(this);
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            dataGridView_WorkflowDataList.ClearSelection();
            progressBar.ShowDialog(this);

            // Any cancel or error closes the whole dialog. Only the first flag found set, in this
            // order, gets a message.
            if (progressBar.Cancelled)
            {
                this.Close();
                return;
            }
            
            if (bPasswordLockError)
            {
                MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_LOCK_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }
            if (bPasswordPolicyError)
            {
                MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_POLICY_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }
            if (bPasswordExpiredError)
            {
                MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_EXPIRED_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }
            if (authenticationError)
            {
                MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }

            if (notInstalledError) {
                MessageBox.Show(this, resmgr.GetString("exc_NotInstalled"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }

            // Both a failed data read and a failed connection give the same device-access message.
            if (getWorkflowDataError || bFailedToConnect)
            {
                MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            // Failed logins and logouts, flagged by controllerInit and controllerLogout, are both
            // reported as an authentication error.
            if (controlInitError)
            {
                MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }

            if (controllerLogoutError)
            {
                MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            bFirstLoad = false;
        }

        /// <summary>
        /// device supports the acquisition function
        /// </summary>
        public DeviceSettingsValue.SUPPORT_TYPE checkHyPasSupport(DeviceSettingsValue settingsValue)
        {
            // Probes the device for a controller type and records it in
            // m_deviceSettingsValue.SupportType, which starts as None. It first tries the
            // SheetExtension controller on nSheetExtensionPort. On a SoapControllerException that
            // isn't a credential error, it falls back to asking the HyPAS controller for service
            // information. If that also fails, the type becomes NotInstall. The controllers are
            // built from settingsValue, but the result is stored on m_deviceSettingsValue.
            logger.Debug("FrontPanelTemplate : checkHyPasSupport was called...");
            m_deviceSettingsValue.SupportType = DeviceSettingsValue.SUPPORT_TYPE.None;
            ISoapContoller soapController = null;
            try
            {
                soapController = new SESoapController(settingsValue, nSheetExtensionPort);
                // A failed login returns None, but the finally block still calls controllerLogout
                // on this controller.
                if (!controllerInit(soapController, false))
                {
                    return DeviceSettingsValue.SUPPORT_TYPE.None;
                }

                // A count of -1 counts as failure. The plain Exception thrown here matches neither
                // catch below, so it leaves the method after the finally has run.
                if (soapController.GetWorkflowCount() == -1)
                {
                    throw new Exception();
                }
                // SheetExtension hides checkBox_NewItem; the HyPAS and NotInstall outcomes show
                // it.
                m_deviceSettingsValue.SupportType = DeviceSettingsValue.SUPPORT_TYPE.SheetExtension;
                this.checkBox_NewItem.Visible = false;
                logger.Debug("FrontPanelTemplateDlg: checkHyPasSupport SUPPORT_TYPE = SeetExtention");
            }
            catch (SoapControllerException scEx)
            {
                try
                {
                    // A credential error stops the probe with None. authenticationError stays set
                    // only in authentication mode; outside it, the flag is set and then cleared
                    // again.
                    if (scEx.ResultCode == "INVALID_USERID_ERROR" || scEx.ResultCode == "INVALID_PASSWORD_ERROR" || scEx.ResultCode == "INVALID_PASSWORD_OR_USERID_ERROR")
                    {
                        logger.Error("FrontPanelTemplateDlg: checkHyPasSupport SeetExtention LoginError = " + scEx.ResultCode);
                        this.authenticationError = true;
                        if(!m_bAuthenticationMode)
                        {
                            this.authenticationError = false;
                        }
                        return DeviceSettingsValue.SUPPORT_TYPE.None;
                    }

                    // Check 'HyPAS SSFC Spprt HyPAS Version'
                    logger.Debug("FrontPanelTemplate : get service information...");
                    // soapController is replaced, so the finally block logs out this HyPAS
                    // controller rather than the SheetExtension one.
                    soapController = new HPSoapController(settingsValue, nPortNum);
                    soapController.GetServiceInformation();
                    m_deviceSettingsValue.SupportType = DeviceSettingsValue.SUPPORT_TYPE.HyPAS;
                    this.checkBox_NewItem.Visible = true;
                    logger.Debug("FrontPanelTemplateDlg: checkHyPasSupport SUPPORT_TYPE = HyPAS");
                }
                catch (Exception)
                {
                    // Clearing soapController makes the finally block skip logout once the HyPAS
                    // probe has failed.
                    soapController = null;
                    m_deviceSettingsValue.SupportType = DeviceSettingsValue.SUPPORT_TYPE.NotInstall;
                    this.checkBox_NewItem.Visible = true;
                    logger.Debug("FrontPanelTemplateDlg: checkHyPasSupport SUPPORT_TYPE = HyPASNotInstall");
                    return m_deviceSettingsValue.SupportType;
                }
            }
            catch (ThreadAbortException tae)
            {
                logger.Debug("FrontPanelTemplateDlg : checkHyPasSupport(): Progress bar canceled.");
                throw tae;                
            }
            finally 
            {
                // Logout runs with messages off and its result is ignored, so it can't change the
                // support type found.
                if (soapController != null)
                {
                    controllerLogout(soapController, false);
                }
                logger.Debug("FrontPanelTemplateDlg : checkHyPasSupport(): Finish");
            }
            return m_deviceSettingsValue.SupportType;
        }

        /// <summary>
        /// Called when the progress bar dialog is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg: DiscoveryProgressDlg_FormClosed Called...");

            // Brings the main dialog to the front and enables it again.
            Activate();

            //Enable components on MainDialog.
            Enabled = true;
            logger.Debug("FrontPanelTemplateDlg: DiscoveryProgressDlg_FormClosed Finish");
        }
        #region Property
        /// <summary>
        /// true : Dialog is in frontend,  false : Dialog is in backend 
        /// </summary>
        public bool Opened
        {
            // Backed by bOpened; getWorkFlowDitailData returns false while it is false.
            get { return bOpened; }
            set { bOpened = value; }
        }
        #endregion

        /// <summary>
        /// Returns false only when the user cancels the password dialog. The outer test reduces to
        /// !bAuthFlag, so with bAuthFlag true this returns true without prompting, whatever the
        /// access permission. A selected row in dataGridView_WorkflowSettings is required; cell 0
        /// supplies the value passed to the dialog, and the entered password is written into cell
        /// 4.
        /// </summary>
        private bool checkPublicityPassword(string accessPermission,bool bAuthFlag)
        {
            if (accessPermission != FREE || !bAuthFlag)
            {
                if (!bAuthFlag)
                {
                    PublicityPassword dlg = new PublicityPassword(this.label_WorkflowID.Text, dataGridView_WorkflowSettings.SelectedRows[0].Cells[0].Value.ToString());

                    // On cancel the editor is disabled and reset to its defaults.
                    if (dlg.ShowDialog(this) == DialogResult.Cancel)//Passwod Input dialog open
                    {
                        tabControl_workflow.Enabled = button_ApplyToList.Enabled = false;
                        toDefault();
                        bChangedItem = false;
                        return false;
                    }
                    dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value = dlg.EnterPassword;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets detailed data of the specified workflow.
        /// </summary>
        /// <returns>status</returns>
        public bool getWorkFlowDitailData(int workflowNumber,string password,string accessPermittion,bool bAuthFlag,ref WorkflowSettingsValue workflowSettingsValue)
        {
            // Fetches one workflow's details into the ref argument and returns whether the whole
            // session worked. The tab control and Apply button stay disabled until the data has
            // arrived. UI changes go through Invoke whenever the caller is off the UI thread.
            try
            {
                logger.Debug("FrontPanelTemplateDlg : getWorkFlowDitailData() was called...");
                
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate() { tabControl_workflow.Enabled = button_ApplyToList.Enabled = false; }));
                }
                else
                {
                    tabControl_workflow.Enabled = button_ApplyToList.Enabled = false;
                }

                // Returns false while bOpened is false, leaving the controls disabled as set just
                // above.
                if (!bOpened ) return false;

                ISoapContoller soapController = null;
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HyPAS)
                {
                    soapController = new HPSoapController(m_deviceSettingsValue, nPortNum);
                }
                else if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtension)
                {
                    soapController = new SESoapController(m_deviceSettingsValue, nSheetExtensionPort);
                }
                // Messages are on here, so a failed login also sets controlInitError and clears
                // bChangedItem.
                if (!controllerInit(soapController, true))
                {
                    if (progressBar.Showed)
                    {
                        progressBar.Invoke(new MethodInvoker(delegate { progressBar.Hide(); }));
                    }
                    return false;
                }

                // The caller's variable is replaced here, before logout, so it holds the details
                // even when a logout failure later makes this return false.
                workflowSettingsValue = soapController.GetWorkflowDetailData(workflowNumber, password);

                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate() { tabControl_workflow.Enabled = button_ApplyToList.Enabled = true; }));
                }
                else
                {
                    tabControl_workflow.Enabled = button_ApplyToList.Enabled = true;
                }
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HyPAS)
                {
                    // For HyPAS only, the password supplied by the caller is stored on the result
                    // as SharePassword.
                    workflowSettingsValue.SharePassword = password;
                }
                if (!controllerLogout(soapController, true))
                {
                    return false;
                }
                logger.Debug("FrontPanelTemplateDlg : getWorkFlowDitailData() Finish");
            }
            catch (SoapControllerException sce)
            {
                logger.Error("FrontPanelTemplateDlg : getWorkFlowDitailData(): ex = "+sce.Message);
                bChangedItem = false;
                // When PostEndProcess returns true, false is returned at once, with no reset and
                // no message.
                if (PostEndProcess()) return false;
                if (progressBar.Showed)
                {
                    progressBar.Invoke(new MethodInvoker(delegate { progressBar.Hide(); }));
                }
                // Show a message when communication error has occurred.
                if (this.InvokeRequired) 
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        tabControl_workflow.Enabled = button_ApplyToList.Enabled = false;
                        toDefault();
                        Activate();
                        MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                }
                else 
                {
                    tabControl_workflow.Enabled = button_ApplyToList.Enabled = false;
                    toDefault();
                    Activate();
                    MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            catch (ThreadAbortException tae)
            {
                logger.Debug("FrontPanelTemplateDlg : getWorkFlowDitailData() : Progress bar canceled.");
                throw tae;                
            }
            catch (Exception ex)
            {
                if (PostEndProcess()) return false;
                logger.Error("FrontPanelTemplateDlg : getWorkFlowDitailData(): ex = "+ex.Message);
                // bOpened is false while the list reloads. It is restored only if getWorkFlowData
                // succeeds; if the reload fails, false is returned with bOpened still false.
                bOpened = false;
                if (!getWorkFlowData()) return false;
                bOpened = true;

                bChangedItem = false;
                if (progressBar.Showed)
                {
                    progressBar.Invoke(new MethodInvoker(delegate { progressBar.Hide(); }));
                }
                if (this.InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        tabControl_workflow.Enabled = button_ApplyToList.Enabled = false;
                        toDefault();
                        Activate();
                        MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                }
                else
                {
                    tabControl_workflow.Enabled = button_ApplyToList.Enabled = false;
                    toDefault();
                    Activate();
                    MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            return true;
        }

        public List<string> getWorkflowNamesFromDevice()
        {
            // Returns the workflow names in the order getWorkFlowData_from_controller lists them.
            // An empty list means the device reported no workflows, and null means failure. Only
            // the exception path shows a message; a null list from the controller returns null
            // without one.
            List<string> workflowNames = new List<string>();
            try
            {
                logger.Debug("FrontPanelTemplateDlg : getWorkflowNamesFromDevice() was called...");
                List<WorkflowSettingsValue> workflowSettingsList = new List<WorkflowSettingsValue>();
                // The empty list passed in is replaced by whatever getWorkFlowData_from_controller
                // returns.
                workflowSettingsList = getWorkFlowData_from_controller(workflowSettingsList,true);
                if (workflowSettingsList == null)
                {
                    return null;
                }
                foreach (WorkflowSettingsValue data in workflowSettingsList)
                {
                    workflowNames.Add(data.WorkflowName);
                }
                logger.Debug("FrontPanelTemplateDlg : getWorkflowNamesFromDevice() Finish");
                return workflowNames;
            }
            catch (ThreadAbortException tae)
            {
                // As elsewhere, a cancel is rethrown rather than reported as a device error.
                logger.Debug("FrontPanelTemplateDlg : getWorkflowNamesFromDevice(): Progress bar canceled.");
                throw tae;
            }
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : getWorkflowNamesFromDevice(): ex = " + ex.Message);
                Activate();
                MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }  
        }
    }

}
