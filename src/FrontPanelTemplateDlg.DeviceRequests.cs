/*
 * Validates the workflow settings typed into the dialog and sends them to a device. It also loads
 * the workflow chosen in the settings grid, and it queries the device's authentication mode and
 * the login user's access level. Every device method picks a SOAP controller from
 * m_deviceSettingsValue.SupportType: HP with nPortNum, or Sheet Extension with
 * nSheetExtensionPort. It then calls controllerInit, performs one request and calls
 * controllerLogout. The two grid and button handlers clear shared result flags, start a background
 * STA thread and block on a modal ProgressBarForm. When that form closes, they read the flags in a
 * fixed priority order to choose the message to show.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.IO;
using log4net;

using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Applications.MainDialog.Application;
using SELLELOR.Applications.MainDialog.Application.Discovery;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    public partial class FrontPanelTemplateDlg : Form
    {
        /// <summary>
        /// Every field check runs even after one fails, so all error icons show together. The
        /// result is stored in bErrorSettings. Only when nothing fails does Run_Apply run on a
        /// worker thread behind the progress dialog.
        /// </summary>
        private void button_ApplyToList_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : button_ApplyToList_Click() was called...");
            try
            {
                // bError collects the failures of all the checks below; it is tested only once
                // they have all run.
                bool bError = false;

                // The workflow name and the file name are trimmed before the empty test, so text
                // of only spaces counts as missing.
                if (textBox_WorkflowName.Text.Trim().Equals(""))
                {
                    // BlinkStyle is set to NeverBlink before each SetError, so the error icon
                    // appears steady.
                    errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    errorProvider1.SetError(label_WorkflowName, resmgr.GetString("exc_required_item"));
                    // Each failing check calls Select on its own box. When several checks fail,
                    // focus ends on the last failing box in this order.
                    textBox_WorkflowName.Select();
                    bError = true;
                }
                else
                {
                    // SetError with an empty string removes an icon left by an earlier attempt.
                    errorProvider1.SetError(label_WorkflowName, "");
                }
                if (textBox_IPaddress.Text.Equals(""))
                {
                    errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    errorProvider1.SetError(label_Ipaddress, resmgr.GetString("exc_required_item"));
                    textBox_IPaddress.Select();
                    bError = true;
                }
                else
                {

                    IPAddress check;
                    // Text counts as a literal address when IPAddress.TryParse accepts it. The
                    // exception is an IPv4 result written with fewer than four dotted parts. For
                    // example, "10.1" parses, but Split('.') gives 2 parts, so it goes on to the
                    // host name check.
                    if (IPAddress.TryParse(textBox_IPaddress.Text, out check) == false ||
                        (check.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && textBox_IPaddress.Text.Split('.').Length < 4 ))
                    {
                        // Text that is not an accepted address must pass both Uri.CheckHostName
                        // (anything but Unknown) and DiscoveryHelper.IsHostNameValid. Failing
                        // either one gives the IDS_Input_value error rather than the required-item
                        // error.
                        if(Uri.CheckHostName(textBox_IPaddress.Text.Trim()) == UriHostNameType.Unknown || !DiscoveryHelper.IsHostNameValid(textBox_IPaddress.Text.Trim()))
                        {
                            errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                            errorProvider1.SetError(label_Ipaddress, resmgr.GetString("IDS_Input_value"));
                            // The first tab page is brought to the front so the marked field can
                            // be seen and focused.
                            tabControl_workflow.SelectedIndex = 0;
                            textBox_IPaddress.Select();
                            bError = true;
                        }
                        else
                        {
                            errorProvider1.SetError(label_Ipaddress, "");
                        }
                    }
                    else
                    {
                        errorProvider1.SetError(label_Ipaddress, "");
                    }
                }
                if (textBox_ShareFolder.Text.Equals(""))
                {
                    errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    errorProvider1.SetError(label_ShareFolder, resmgr.GetString("exc_required_item"));
                    tabControl_workflow.SelectedIndex = 0;
                    textBox_ShareFolder.Select();
                    bError = true;
                }
                else
                {
                    errorProvider1.SetError(label_ShareFolder, "");
                }
                // The owner name is required only when m_bAuthenticationMode is true and the box
                // is enabled. That mode is set by checkAuthentication.
                if (textBox_OwnerName.Text.Equals("") && m_bAuthenticationMode && textBox_OwnerName.Enabled)
                {
                    errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    errorProvider1.SetError(label_OwnerName, resmgr.GetString("exc_required_item"));
                    tabControl_workflow.SelectedIndex = 0;
                    bError = true;
                    textBox_OwnerName.Select();
                }
                else 
                {
                    errorProvider1.SetError(label_OwnerName, "");
                }

                if (textBox_FileName.Text.Trim().Equals(""))
                {
                    errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    errorProvider1.SetError(label_FileName, resmgr.GetString("exc_required_item"));
                    tabControl_workflow.SelectedIndex = 0;
                    bError = true;
                    textBox_FileName.Select();
                }
                else
                {
                    errorProvider1.SetError(label_FileName, "");
                }


                // The duplicate-name check is skipped when the trimmed name equals
                // dgvWorkflowName, the name stored when the row was last loaded successfully.
                // Keeping a workflow's own name therefore never clashes.
                if (!dgvWorkflowName.Equals(textBox_WorkflowName.Text.Trim()))
                {
                    foreach (DataRow drDataTable1 in workflowSettingsDataSet.DataTable1.Rows)
                    {
                        // checkUpdateMainList is called once per row. When it is true, a clash
                        // needs the same name (column 1) under a different number (column 0), so
                        // the workflow being edited does not clash with itself. When it is false,
                        // any row with the same name clashes.
                        if (checkUpdateMainList())
                        {
                            if (!drDataTable1[0].ToString().Equals(textBox_WorkflowNumber.Text) && drDataTable1[1].ToString().Equals(textBox_WorkflowName.Text.Trim()))
                            {
                                errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                                errorProvider1.SetError(label_WorkflowName, resmgr.GetString("exc_list_ovewrite"));
                                tabControl_workflow.SelectedIndex = 0;
                                textBox_WorkflowName.Select();
                                bError = true;
                            }
                        }
                        else if(drDataTable1[1].ToString().Equals(textBox_WorkflowName.Text.Trim()))
                        {
                            errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                            errorProvider1.SetError(label_WorkflowName, resmgr.GetString("exc_list_ovewrite"));
                            tabControl_workflow.SelectedIndex = 0;
                            textBox_WorkflowName.Select();
                            bError = true;
                        }
                    }
                }

                // For Sheet Extension devices the control list grid needs at least one row. This
                // error is shown on the second tab page.
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtensionSupport)
                {
                    if (dataGridView_WorkflowDataList.RowCount <= 0)
                    {
                        errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                        errorProvider1.SetError(labelControlList, resmgr.GetString("exc_required_item"));
                        tabControl_workflow.SelectedIndex = 1;
                        bError = true;
                    }
                    else
                    {
                        errorProvider1.SetError(labelControlList, "");
                    }
                }

                // Any validation error ends the handler here, and bErrorSettings records that the
                // settings were rejected.
                if (bError)
                {
                    bErrorSettings = true;
                    return;
                }
                bErrorSettings = false;

                // In the control list grid, column 1 holds the item mode and column 2 the item
                // name. Every multi-item row needs a non-empty selection list before the apply
                // starts.
                if (dataGridView_WorkflowDataList.Rows.Count > 0)
                {
                    string sItemName = string.Empty;
                    List<string> sSelectList = new List<string>();

                    foreach (DataGridViewRow dgvRow in dataGridView_WorkflowDataList.Rows)
                    {
                        sItemName = dgvRow.Cells[2].Value.ToString();

                        // The mode cell is compared as text with the numeric value of
                        // ItemMode.MULTIITEM. If that value were 1, the cell would have to hold
                        // "1".
                        if (dgvRow.Cells[1].Value.ToString() == ((int)ItemMode.MULTIITEM).ToString())
                        {
                            // After a reorder, the selection list is rebuilt from column 0 of
                            // DataTable3. The list then replaces the m_Items entry for this item
                            // name, with Remove before Add so an existing entry is replaced.
                            if (bReorderedItems)
                            {
                                if (workflowSettingsDataSet.DataTable3.Rows.Count > 0)
                                {
                                    foreach (DataRow dRow in workflowSettingsDataSet.DataTable3.Rows)
                                    {
                                        sSelectList.Add(dRow[0].ToString());
                                    }
                                }
                                m_Items.Remove(sItemName);
                                m_Items.Add(sItemName, sSelectList);

                                if (sSelectList != null && sSelectList.Count > 0)
                                {
                                    // DataTable3 is cleared and refilled in the list's order, and
                                    // AcceptChanges then marks the rows as unchanged.
                                    workflowSettingsDataSet.DataTable3.Clear();
                                    foreach (string sSelectName in sSelectList)
                                    {
                                        workflowSettingsDataSet.DataTable3.AddDataTable3Row(sSelectName);
                                    }
                                }
                                workflowSettingsDataSet.DataTable3.AcceptChanges();
                            }
                            else
                            {
                                // Without a reorder, the list stored for this item name is used; a
                                // null or empty result is caught just below.
                                sSelectList = (List<string>)m_Items[sItemName];
                                bReorderedItems = false;
                            }


                            // A multi-item row with no selections stops the apply. The second tab
                            // is shown, only this row's mode cell is left selected and the
                            // selection-list label is marked.
                            if (sSelectList == null || sSelectList.Count == 0)
                            {
                                tabControl_workflow.SelectedIndex = 1;
                                foreach (DataGridViewRow row in dataGridView_WorkflowDataList.Rows)
                                {
                                    if (dgvRow == row)
                                    {
                                        dgvRow.Cells[1].Selected = true;
                                    }
                                    else
                                    {
                                        row.Cells[1].Selected = false;
                                    }
                                }

                                errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                                errorProvider1.SetError(labelSelectionList, resmgr.GetString("exc_required_item"));
                                bErrorSettings = true;
                                return;
                            }
                            else
                            {
                                errorProvider1.SetError(labelSelectionList, "");
                                bErrorSettings = false;
                            }
                        }
                    }
                }

                // The trimmed name and file name are written back into their boxes before the
                // worker starts.
                textBox_WorkflowName.Text = textBox_WorkflowName.Text.Trim();
                textBox_FileName.Text = textBox_FileName.Text.Trim();
                // All result flags are cleared here, so the checks after ShowDialog see only
                // outcomes of this run.
                authenticationError = false;
                bUpdateWorkflowError = false;
                bAccessError = false;
                bPasswordLockError = false;
                bPasswordPolicyError = false;
                bPasswordExpiredError = false;
                bMaxInfoError = false;

                // param, progressBar and thread are fields shared with the device methods below.
                // Those methods test progressBar.Cancelled before contacting the device.
                param = new SelectWorkflowParam(sender, e);
                progressBar = new ProgressBarForm(this);

                // As a background thread the worker does not keep the process alive. ShowDialog
                // blocks this handler until the progress form closes.
                thread = new Thread(Run_Apply);
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();

                progressBar.ShowDialog(this);

                // On cancel the worker gets 5 seconds to finish before Thread.Abort. bChangedItem
                // is cleared before the row is deselected, so the SelectionChanged handler does
                // not show its unsaved-changes prompt. toDefault then resets the form.
                if (progressBar.Cancelled)
                {
                    if (!thread.Join(5000))
                    {
                        thread.Abort();
                    }

                    Activate();

                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (bPasswordLockError)
                {
                    // Lock, policy and expired password results are checked in that order, and
                    // only the first one set is shown. Each then clears its flag, drops the row
                    // selection and resets the form, as a cancel does.
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_LOCK_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bPasswordLockError = false;
                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (bPasswordPolicyError)
                {
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_POLICY_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bPasswordPolicyError = false;
                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (bPasswordExpiredError)
                {
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_EXPIRED_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                    // With no cancel and no password result, the remaining flags are reported in
                    // priority order: authentication, update, access, then list maximum. When none
                    // is set the dialog is only reactivated.
                    if (authenticationError)
                    {
                        MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        authenticationError = false;
                    }
                    else if (bUpdateWorkflowError)
                    {
                        MessageBox.Show(this, resmgr.GetString("exc_edit_error"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        bUpdateWorkflowError = false;
                    }
                    else if (bAccessError)
                    {
                        MessageBox.Show(this, resmgr.GetString("IDS_SET_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        bAccessError = false;
                    }
                    else if (bMaxInfoError)
                    {
                        MessageBox.Show(this, resmgr.GetString("exc_list_max"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        bMaxInfoError = false;
                    }
                    else
                    {
                        Activate();
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the workflow list in DataTable1 is emptied and reloaded through
                // getWorkFlowData. The progress form, if still shown, is hidden through Invoke on
                // its own thread.
                logger.Error("FrontPanelTemplateDlg : button_ApplyToList_Click(): ex = " + ex.Message);
                workflowSettingsDataSet.DataTable1.Clear();
                getWorkFlowData();

                if (progressBar.Showed)
                {
                    progressBar.Invoke((MethodInvoker)delegate
                    {
                        progressBar.Hide();
                    });
                }
            }
        }

        /// <summary>
        /// No exception is caught here, so controller errors reach the caller. If init fails the
        /// method returns before any delete and without logging out.
        /// </summary>
        public void deleteAllWorkflow(bool isEnableMessageBox)
        {
            logger.Debug("FrontPanelTemplateDlg : deleteAllWorkflow(): was called...");

            ISoapContoller soapController = null;

            if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HPacCaptureSupport)
            {
                soapController = new HPSoapController(m_deviceSettingsValue, nPortNum);
            }
            else if(m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtensionSupport)
            {
                soapController = new SESoapController(m_deviceSettingsValue, nSheetExtensionPort);
            }

            if(!controllerInit(soapController, isEnableMessageBox))
            {
                return;
            }

            // HP devices take a single delete-all request. Other devices return their list, and
            // each workflow is deleted by its number and share password.
            if(m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HPacCaptureSupport)
            {
                soapController.DeleteAllWorkflowData();
            }
            else
            {
                List<WorkflowSettingsValue> wFlowList = soapController.GetWorkflowList();
                if(wFlowList != null && wFlowList.Count > 0)
                {
                    foreach(WorkflowSettingsValue workflow in wFlowList)
                    {
                        soapController.DeleteWorkflowData(workflow.WorkflowNumber, workflow.SharePassword);
                    }
                }
            }

            // A failed logout only skips the closing log line, because nothing follows it.
            if(!controllerLogout(soapController, isEnableMessageBox))
            {
                return;
            }
            logger.Debug("FrontPanelTemplateDlg : deleteAllWorkflow() Finish"); 
        }

        /// <summary>
        /// Returns 0 without contacting the device when the progress dialog is already cancelled,
        /// and -1 when init or logout fails or on any error. Returns -2 when the device reports
        /// MAXIMUM_INFORMATION_ERROR, and otherwise the value from SetWorkflowData.
        /// </summary>
        public int sendAddDataToDevice(WorkflowSettingsValue workflowSettingsValue, bool isMessageEnabled)
        {

            int resultStatus = -1;

            try
            {
                logger.Debug("FrontPanelTemplateDlg : sendDataToDevice(): was called...");
                ISoapContoller soapController = null;

                // Cancellation is checked before a controller is built, so a cancelled run sends
                // no request.
                if (progressBar.Cancelled)
                {
                    return 0;
                }

                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HPacCaptureSupport)
                {
                    soapController = new HPSoapController(m_deviceSettingsValue, nPortNum);
                }
                else if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtensionSupport)
                {
                    soapController = new SESoapController(m_deviceSettingsValue, nSheetExtensionPort);
                }

                if (!controllerInit(soapController, isMessageEnabled))
                {
                    return -1;
                }

                // The status is stored before logout. A failed logout still turns the result into
                // -1.
                resultStatus = soapController.SetWorkflowData(workflowSettingsValue);         

                if (!controllerLogout(soapController, isMessageEnabled))
                {
                    return -1;
                }
                logger.Debug("FrontPanelTemplateDlg : sendAddDataToDevice() Finish");

            }
            catch (SoapControllerException ssx)
            {
                logger.Error(string.Format("FrontPanelTemplateDlg : sendAddDataToDevice(): ex = {0}", ssx.Message));

                // Only this result code is mapped to its own value. After -2 is set, control falls
                // through to the final return instead of leaving from the catch.
                if (ssx.ResultCode == "MAXIMUM_INFORMATION_ERROR")
                {
                    resultStatus = -2;
                }
                else
                {
                    return -1; 
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("FrontPanelTemplateDlg : sendAddDataToDevice(): ex = {0}", ex.Message));
                return -1;
            }

            return resultStatus;
        }

        /// <summary>
        /// Returns true only when init, update and logout all succeed. The device's key for the
        /// workflow is taken from column 4 of the selected row in the settings grid, so a row must
        /// be selected.
        /// </summary>
        private bool sendUpdateDatatoDevice(WorkflowSettingsValue workflowSettingsValue)
        {
            try
            {
                logger.Debug("FrontPanelTemplateDlg : sendUpdateDatatoDevice(): was called...");
                ISoapContoller soapController = null;

                if (progressBar.Cancelled)
                {
                    return false;
                }

                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HPacCaptureSupport)
                {
                    soapController = new HPSoapController(m_deviceSettingsValue, nPortNum);
                }
                else if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtensionSupport)
                {
                    soapController = new SESoapController(m_deviceSettingsValue, nSheetExtensionPort);
                }

                // Init and logout are called with messages enabled here, unlike the calls whose
                // flag comes from a parameter.
                if (!controllerInit(soapController, true))
                {
                    return false;
                }

                soapController.UpdateWorkflowData(workflowSettingsValue, dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value.ToString());

                if (!controllerLogout(soapController, true))
                {
                    return false;
                }
                logger.Debug("FrontPanelTemplateDlg : sendUpdateDatatoDevice() Finish"); 
            }
            catch (SoapControllerException sx)
            {
                logger.Error(string.Format("FrontPanelTemplateDlg : sendUpdateDatatoDevice(): ex = {0}", sx.Message));
                return false;
            }
            catch (ThreadAbortException tAbE)
            {
                throw tAbE;
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("FrontPanelTemplateDlg : sendUpdateDatatoDevice(): ex = {0}", ex.Message));
                // The message box is shown through Invoke on the dialog's own thread, because this
                // method is written to run on the worker thread.
                this.Invoke((MethodInvoker)delegate
                { 
                    MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                });

                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the device's authentication status without init or logout. Network and local set
        /// m_bAuthenticationMode to true, disabled sets it to false, and any other value leaves it
        /// unchanged.
        /// </summary>
        public bool checkAuthentication(bool enableMessageBox)
        {
            try
            {
                logger.Debug("FrontPanelTemplateDlg : checkAuthentication() was called...");
                ISoapContoller soapController = null;
                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HPacCaptureSupport)
                {
                    soapController = new HPSoapController(m_deviceSettingsValue, nPortNum);
                }
                else if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtensionSupport)
                {
                    soapController = new SESoapController(m_deviceSettingsValue, nSheetExtensionPort);
                }
                
                // The field starts as AS_LOCAL before the query. When SupportType matches neither
                // type, no controller is built and the mode becomes true.
                m_DeviceAuthentication = AuthenticationStatus.AS_LOCAL;
                if (soapController != null)
                {
                    // m_DeviceAuthentication is passed by ref, so the controller writes the status
                    // straight into the field behind DeviceAuthentication.
                    soapController.GetAuthStatus(ref m_DeviceAuthentication);    
                }
                switch (m_DeviceAuthentication)
                {
                    case AuthenticationStatus.AS_NETWORK:
                        {
                            logger.Debug("FrontPanelTemplateDlg : checkAuthentication() == NETWORK");
                            m_bAuthenticationMode = true;
                            break;
                        }

                    case AuthenticationStatus.AS_LOCAL:
                        {
                            logger.Debug("FrontPanelTemplateDlg : checkAuthentication() == LOCAL");
                            m_bAuthenticationMode = true;
                            break;
                        }

                    case AuthenticationStatus.AS_DISABLED:
                        {
                            logger.Debug("FrontPanelTemplateDlg : checkAuthentication() == OFF");
                            m_bAuthenticationMode = false;
                            break;
                        }

                    default:
                        break;
                }
            }
            catch (ThreadAbortException tAbE)
            {
                logger.Debug("FrontPanelTemplate : checkAuthentication() : Progress bar canceled.");
                logger.Debug("FrontPanelTemplateDlg : checkAuthentication() Finish");
                throw tAbE;
            }
            catch (NullReferenceException nullEx)
            {
                logger.Debug(string.Format("FrontPanelTemplateDlg : checkAuthentication(): ex = {0}", nullEx.Message));
            }
            catch (Exception ex)
            {
                // When PostEndProcess returns true, the method returns false at once, without
                // logging or setting bFailedToConnect.
                if(PostEndProcess())
                {
                    return false;
                }
                logger.Error(string.Format("FrontPanelTemplateDlg : checkAuthentication(): ex = {0}", ex.Message));
                logger.Debug("FrontPanelTemplateDlg : checkAuthentication() Finish");
                // bFailedToConnect is set only when enableMessageBox is true; the method returns
                // false either way.
                if (enableMessageBox)
                {
                    bFailedToConnect = true;
                }
                return false;
            }
            logger.Debug("FrontPanelTemplateDlg : checkAuthentication() Finish");
            return true;
        }

        /// <summary>
        /// Holds the status last read by checkAuthentication.
        /// </summary>
        public AuthenticationStatus DeviceAuthentication
        {
            get { return m_DeviceAuthentication; }
        }

        /// <summary>
        /// True after checkAuthentication reads network or local authentication; used by the
        /// owner-name check in the apply handler.
        /// </summary>
        public bool AuthenticationMode
        {
            get { return m_bAuthenticationMode; }
        }

        /// <summary>
        /// Returns the same field as AccessLevelSetting; both hold the level last read by
        /// getLoginUser.
        /// </summary>
        public AccessLevel DeviceAccessLevel
        {
            get { return m_AccessLevel; }
        }

        /// <summary>
        /// Logs in, reads the user information and logs out. m_AccessLevel changes only when all
        /// three steps succeed, so any failure keeps the previous level.
        /// </summary>
        public bool getLoginUser(bool enableMessageBox)
        {
            try
            {

                logger.Debug("FrontPanelTemplateDlg : getLoginUser(): was called...");
                ISoapContoller soapController = null;

                if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HPacCaptureSupport)
                {
                    soapController = new HPSoapController(m_deviceSettingsValue, nPortNum);
                }
                else if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SheetExtensionSupport)
                {
                    soapController = new SESoapController(m_deviceSettingsValue, nSheetExtensionPort);
                }

                UserInformation userInformation = new UserInformation();

                // Init and logout run without message boxes whatever enableMessageBox says. The
                // flag only controls bFailedToConnect.
                if (!controllerInit(soapController, false))
                {
                    return false;
                }

                // userInformation is passed by ref for the controller to fill; only its
                // accessLevel is used below.
                soapController.GetUserInfomation(ref userInformation);

                if (!controllerLogout(soapController, false))
                {
                    return false;
                }

                m_AccessLevel = userInformation.accessLevel;
                logger.Debug("FrontPanelTemplateDlg : getLoginUser() = " + m_AccessLevel.ToString());
            }
            catch (ThreadAbortException tAbE)
            {
                logger.Debug("FrontPanelTemplate : getLoginUser() : Progress bar canceled.");
                throw tAbE;
            }
            catch (Exception ex)
            {
                // As in checkAuthentication, a true PostEndProcess returns false before the error
                // is logged.
                if(PostEndProcess())
                {
                    return false;
                }
                logger.Error("FrontPanelTemplateDlg : getLoginUser(): ex = " + ex.Message);
                if (enableMessageBox)
                {
                    bFailedToConnect = true;
                }
                return false;
            }
            return true;
        }

        public AccessLevel AccessLevelSetting
        {
            get { return m_AccessLevel; }
        }

        /// <summary>
        /// Check File Exist, if exist return True, else return False
        /// </summary>
        /// <param name="sFilePath"></param>
        private bool CheckFileExist(string sFilePath)
        {
            // File.Exists already returns false for a null, empty or invalid path; the catch turns
            // any other exception into false as well.
            bool bExist = false;
            // Check File Exist, if exist return True, else return False
            try
            {
                bExist = File.Exists(sFilePath);
            }
            catch (Exception ex)
            {
                logger.Error("DeviceInfoData CheckFileExist(): ex.Message:" + ex.Message);
                return false;
            }
            return bExist;
        }

        /// <summary>
        /// Events are ignored while a delete, the first load or a new workflow is in progress.
        /// Otherwise the handler offers to discard unsaved edits and enables the editing controls
        /// only when a row is selected. It then loads the chosen workflow on a worker thread behind
        /// the progress dialog.
        /// </summary>
        private void dataGridView_WorkflowSettings_SelectionChanged(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : dataGridView_WorkflowSettings_SelectionChanged() was called...");
            if (bDeleteProcess || bFirstLoad || bNewWorkflow)
            {
                return;
            }
            // After a cancelled save prompt this flag swallows the events until the previous row
            // is selected again.
            if (bShowChangesWarning)
            {
                return;
            }
            
            // Both password-changed flags are cleared before the unsaved-changes prompt, whichever
            // answer is then given.
            m_bLoginUserPWChanged = false;
            m_bPublicityPWChanged = false;

            try
            {
                // Cancel error - ErrorProvider
                errorCancel();

                if (bChangedItem)
                {
                    Activate();
                    if (MessageBox.Show(this, resmgr.GetString("IDS_SAVE_LIST_CHANGE_OK"), Text,
                                   MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    {
                        // index is the row loaded last. The return to it is attempted only while
                        // that row still exists: with 3 rows, index 2 sets the flag, and index 3
                        // leaves it false so the new selection stays.
                        bShowChangesWarning = index < dataGridView_WorkflowSettings.RowCount;
                        if (bShowChangesWarning)
                        {
                            if (bChangedItem)
                            {
                                // Once the click is done: under Mono it raises this event once per cell.
                                BeginInvoke((MethodInvoker)delegate
                                {
                                    // Clearing and reselecting raise this event again. Those
                                    // events stop at the bShowChangesWarning check until the flag
                                    // is reset on the last line here.
                                    dataGridView_WorkflowSettings.ClearSelection();
                                    dataGridView_WorkflowSettings.Rows[index].Selected = true;
                                    bShowChangesWarning = false;
                                });
                            }
                        }
                        return;
                    }

                    // Confirming with OK drops the pending edits and goes on to load the new row.
                    bChangedItem = false;
                }

                // With no rows or no selection, editing is disabled. All fields and the DataTable2
                // and DataTable3 tables are cleared.
                if (dataGridView_WorkflowSettings.RowCount <= 0 || dataGridView_WorkflowSettings.SelectedRows.Count == 0)
                {
                    tabControl_workflow.Enabled = button_ApplyToList.Enabled = button_DeleteWorkflow.Enabled = false;
                    // Clear Fields

                    textBox_WorkflowNumber.Text = textBox_WorkflowName.Text = textBox_OwnerName.Text =
                    textBox_Password.Text = textBox_ShareFolder.Text = textBox_FileName.Text = textBox_IPaddress.Text =
                    textBox_LoginUserName.Text = textBox_LoginPassword.Text = "";

                    workflowSettingsDataSet.DataTable2.Clear();
                    workflowSettingsDataSet.DataTable3.Clear();
                    bChangedItem = false;
                }
                else
                {
                    tabControl_workflow.Enabled = button_ApplyToList.Enabled = button_DeleteWorkflow.Enabled = true;
                }

                if (dataGridView_WorkflowSettings.SelectedRows.Count <= 0)
                {
                    return;
                }

                // When the workflow number already shown matches the selected row and a name is
                // filled in, nothing is reloaded.
                if (textBox_WorkflowNumber.Text == dataGridView_WorkflowSettings.SelectedRows[0].Cells[0].Value.ToString() && textBox_WorkflowName.Text != "")
                {
                    return;
                }

                // When column 18 equals FREE, column 19 is forced to true. Both values are then
                // passed to checkPublicityPassword, and a false result stops the load.
                if (dataGridView_WorkflowSettings.SelectedRows[0].Cells[18].Value.ToString().Equals(FREE))
                {
                    dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value = true;
                }

                if (!checkPublicityPassword(dataGridView_WorkflowSettings.SelectedRows[0].Cells[18].Value.ToString(), Convert.ToBoolean(dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value)))
                {
                    return;
                }

                // Set Data to property
                index = dataGridView_WorkflowSettings.SelectedRows[0].Index;
                // The selection is handed to Run_SelectWorkflow through param on a worker thread.
                // The pattern matches the apply handler, but a cancel allows a 3-second join.
                param = new SelectWorkflowParam(sender, e);
                bPasswordLockError = false;
                bPasswordPolicyError = false;
                bPasswordExpiredError = false;
                
                progressBar = new ProgressBarForm(this);

                thread = new Thread(Run_SelectWorkflow);
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();

                progressBar.ShowDialog(this);
                Activate();
                this.BringToFront();

                // Results are checked in a fixed order: cancel, password lock, password policy,
                // password expired, then controlInitError. Only the first one found is handled.
                if (progressBar.Cancelled)
                {
                    if (!thread.Join(3000))
                    {
                        thread.Abort();
                    }

                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (bPasswordLockError)
                {
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_LOCK_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bPasswordLockError = false;
                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (bPasswordPolicyError)
                {
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_POLICY_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bPasswordPolicyError = false;
                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (bPasswordExpiredError)
                {
                    MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_EXPIRED_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bPasswordExpiredError = false;
                    Activate();
                    if (dataGridView_WorkflowSettings.SelectedRows.Count > 0)
                    {
                        bChangedItem = false;
                        dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
                    }
                    toDefault();
                }
                else if (controlInitError)
                {
                    MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    controlInitError = false;
                }
                else
                {
                    // On success the selected row's name, from column 1, is kept in
                    // dgvWorkflowName. The apply handler compares it with the name box to skip the
                    // duplicate-name check.
                    if (dataGridView_WorkflowSettings.SelectedRows != null)
                    {
                        dgvWorkflowName = dataGridView_WorkflowSettings.SelectedRows[0].Cells[1].Value.ToString();
                    }
                    bChangedItem = false;
                }
            }
            catch (Exception ex)
            {
                // Any error shows a generic message. The worker then gets 5 seconds to finish
                // before Thread.Abort.
                logger.Error(string.Format("FrontPanelTemplateDlg : dataGridView_WorkflowSettings_SelectionChanged(): ex = {0}", ex.Message));
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (!thread.Join(5000))
                {
                    thread.Abort();
                }
                Activate();
            }
            finally
            {
                // The finally block runs on every path inside the try, including the early returns
                // after the prompt, the selection checks and the password check. The dialog
                // therefore always ends activated and in front.
                Activate();
                this.BringToFront();
            }
            
        }
    }
}
