/*
 * Applies the workflow settings entered on the form to the device, then mirrors the result into
 * the local workflow table and grid. Run_Apply checks authentication, the login user and the
 * access condition in that order, builds the setting value, and then either adds a new workflow
 * after rejecting a duplicate name or updates the existing row whose number matches the number
 * box. Every control read or write goes through Invoke. Outcomes are left in shared flags such as
 * bChangedItem, bNewWorkflow, bAccessError, bMaxInfoError, authenticationError and
 * bFailedToConnect. EndProcess, the SOAP login check in checkUserStatus, the grid click prompt and
 * the resolution reset sit alongside it.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.ValueObject;
using log4net;
using System.Resources;
using System.Reflection;
using System.Threading;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    public partial class FrontPanelTemplateDlg : Form
    {
        #region 適用ボタンイベント
        /// <summary>
        /// RunApply
        /// </summary>
        private void Run_Apply()
        {

            try
            {
                // This first instance is passed into generateSettingValue, and the value it
                // returns is what gets sent to the device.
                WorkflowSettingsValue settingValue = new WorkflowSettingsValue();
                // The result picks the branch below: false adds a new workflow and true updates an
                // existing row. The same value also goes to checkAccessCondition and
                // generateSettingValue.
                bool bSaveMode = checkUpdateMainList();
                // If this check fails, control goes to the final else branch, which clears the
                // change flag and may report a connection failure.
                if (checkAuthentication(true))
                {
                    // If this fails, the method sets authenticationError and hides the progress
                    // bar instead of sending anything.
                    if (getLoginUser(true))
                    {
                        // If this is false, the method returns without setting any error flag and
                        // without hiding the progress bar.
                        if (checkAccessCondition(bSaveMode,false))
                        {
                            // Starts at -1 and is filled through ref by generateSettingValue; the
                            // final value is stored in column 9 of the new or updated row.
                            int imageMode = -1;
                            settingValue = generateSettingValue(settingValue, ref imageMode, bSaveMode);
                            // Cleared before the add or update. In the add path it is set back to
                            // true only when a duplicate name is found, so the edits still count
                            // as unsaved.
                            bChangedItem = false;
                            if (!bSaveMode)
                            {
                                string workflowName = "";

                                // The name is trimmed, so an entry of " Scan A " is compared as
                                // "Scan A", which is also the form stored on success.
                                this.Invoke((MethodInvoker)(() => { workflowName = textBox_WorkflowName.Text.Trim(); }));
                                // Linear scan of column 1, the name column, using an exact,
                                // case-sensitive Equals; "scan a" does not collide with "Scan A".
                                for (int x = 0; x < workflowSettingsDataSet.DataTable1.Rows.Count; ++x)
                                {
                                    if (workflowSettingsDataSet.DataTable1.Rows[x][1].ToString().Equals
                                            (workflowName))
                                    {
                                        bChangedItem = true;
                                        // On a duplicate, a cancelled progress bar ends the method
                                        // silently; otherwise the bar is hidden and the error is
                                        // shown on the name label.
                                        if (progressBar.Cancelled)
                                        {
                                            return;
                                        }
                                        if (progressBar.Showed)
                                        {
                                            progressBar.Invoke((MethodInvoker)delegate() { progressBar.Hide(); });
                                        }

                                        this.Invoke((MethodInvoker)delegate()
                                        {
                                            errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                                            errorProvider1.SetError(label_WorkflowName, resmgr.GetString("exc_list_ovewrite"));
                                            // Switches to the first tab so the label carrying the
                                            // overwrite error is visible.
                                            tabControl_workflow.SelectedIndex = 0;
                                        });
                                        return;
                                    }
                                }
                                // If the bar was cancelled by now, nothing is sent and the method
                                // simply falls through to its end.
                                if (!progressBar.Cancelled)
                                {
                                    // The close button is disabled before the device call, so the
                                    // user can no longer cancel while the add is in progress.
                                    progressBar.Invoke((MethodInvoker)delegate() { progressBar.DisableCloseButton(); });
                                    // The returned number decides the outcome: above 0 is the new
                                    // workflow's number, -2 is the maximum-count error, and any
                                    // other value of 0 or below is treated as an access error.
                                    int workflowNumber =
                                        sendAddDataToDevice(settingValue,true);
                                    if (workflowNumber > 0)
                                    {
                                        this.Invoke((MethodInvoker)delegate()
                                        {
                                            // Stays true from before the row is added until after
                                            // the success message is dismissed, and is then
                                            // cleared.
                                            bNewWorkflow = true;
                                            // Arguments follow the column order used by the update
                                            // path: number at 0, name at 1, and so on up to access
                                            // permission at 18 and true at 19. Permission is
                                            // PASSWORD only outside authentication mode with a
                                            // non-empty password, otherwise FREE.
                                            workflowSettingsDataSet.DataTable1.AddDataTable1Row(
                                                                                workflowNumber,
                                                                                textBox_WorkflowName.Text.Trim(),
                                                                                textBox_OwnerName.Text,
                                                                                getAccessSettingsFromControl(),
                                                                                textBox_Password.Text,
                                                                                textBox_IPaddress.Text,
                                                                                textBox_ShareFolder.Text,
                                                                                textBox_LoginUserName.Text,
                                                                                textBox_LoginPassword.Text,
                                                                                imageMode,
                                                                                comboBox_Resolution.SelectedIndex,
                                                                                textBox_FileName.Text.Trim(),
                                                                                Convert.ToInt32(
                                                                                   radioButtonOutputByPageOn.Checked),
                                                                                Convert.ToInt32(
                                                                                    radioButtonContinuousScanOn.Checked),
                                                                                comboBox_FileType_BW.SelectedIndex,    
                                                                                comboBox_OriQuality_BW.SelectedIndex,
                                                                                comboBox_filetype_Color.SelectedIndex,
                                                                                comboBox_quality_Color.SelectedIndex,
                                                                                (!m_bAuthenticationMode && textBox_Password.Text != "") ? PASSWORD : FREE,
                                                                                true,
                                                                                "");

                                            dataGridView_WorkflowSettings.ClearSelection();
                                            if (progressBar.Showed)
                                            {
                                                progressBar.Invoke(
                                                    (MethodInvoker)delegate() { progressBar.Hide(); });

                                            }
                                            this.Activate();
                                            this.BringToFront();
                                            MessageBox.Show(this, resmgr.GetString("IDS_SET_SUCSESS"),
                                                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            bNewWorkflow = false;
                                            // Selects and scrolls to the last grid row only after
                                            // the success dialog has closed.
                                            dataGridView_WorkflowSettings.Rows[dataGridView_WorkflowSettings.Rows.Count - 1].Selected = true;
                                            dataGridView_WorkflowSettings.FirstDisplayedScrollingRowIndex = dataGridView_WorkflowSettings.Rows.Count - 1;
                                            bChangedItem = false;
                                            disableNewWorkflow();
                                        });
                                    }
                                    else
                                    {
                                        // A cancel after a failed add returns before any error
                                        // flag is set or the table is reloaded.
                                        if (progressBar.Cancelled)
                                        {
                                            return;
                                        }
                                        // bNewWorkflow is held true while the table is reloaded
                                        // through getWorkFlowData, and is cleared before
                                        // returning.
                                        bNewWorkflow = true;
                                        // A result of -2 sets bMaxInfoError; every other
                                        // non-positive result sets bAccessError.
                                        if (workflowNumber == -2)
                                        {//最大情報件数エラー
                                            bMaxInfoError = true;
                                        }
                                        else
                                        {//その他のエラー
                                            bAccessError = true;
                                        }
                                        getWorkFlowData();//敢えて変更をもとに戻す
                                        if (progressBar.Showed)
                                        {
                                            progressBar.Invoke((MethodInvoker)delegate() { progressBar.Hide(); });
                                        }
                                        this.Invoke((MethodInvoker)delegate()
                                        {
                                            this.Activate();
                                            disableNewWorkflow();
                                            dataGridView_WorkflowSettings.ClearSelection();
                                        });
                                        bNewWorkflow = false;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                {
                                    // Update path. These strings stay empty if the form is already
                                    // disposed when Invoke runs; the controls are read again on
                                    // every loop pass.
                                    string textBox_WorkflowNumberValue = "";
                                    string textBox_PasswordValue = "";
                                    for (int x = 0; x < workflowSettingsDataSet.DataTable1.Rows.Count; ++x)
                                    {
                                        DataRow updateRow = workflowSettingsDataSet.DataTable1.Rows[x];
                                        {
                                            this.Invoke
                                                (new MethodInvoker(delegate()
                                                {
                                                    if (!IsDisposed)
                                                    {
                                                        textBox_WorkflowNumberValue =
                                                            textBox_WorkflowNumber.Text;
                                                        textBox_PasswordValue =
                                                             textBox_Password.Text;
                                                    }
                                                }));

                                            // Compares column 0 as a string with the raw number
                                            // text, so a stored 3 matches "3" but not "03" or "
                                            // 3".
                                            if (updateRow[0].ToString().Equals(
                                                    textBox_WorkflowNumberValue))
                                            {
                                                String sAccessParmittion = null;
                                                // This is the same PASSWORD/FREE rule as the add
                                                // path, but it uses the password captured through
                                                // Invoke.
                                                if( !m_bAuthenticationMode && textBox_PasswordValue != "" )
                                                {
                                                        sAccessParmittion = PASSWORD;
                                                }
                                                else
                                                {
                                                        sAccessParmittion = FREE;
                                                }

                                                // A cancel here ends the method before the device is
                                                // contacted, and the row stays unchanged.
                                                if (progressBar.Cancelled)
                                                {
                                                    return;
                                                }

                                                // As in the add path, the close button is disabled
                                                // just before the device call.
                                                progressBar.Invoke((MethodInvoker)delegate() { progressBar.DisableCloseButton(); });
                                                // On failure, bAccessError is set and the method
                                                // returns after hiding the bar; the local row is
                                                // left with its old values.
                                                if (!(
                                                    sendUpdateDatatoDevice(settingValue)
                                                     ))
                                                {
                                                    bAccessError = true;
                                                    if (progressBar.Showed)
                                                    {
                                                        progressBar.Invoke(
                                                            (MethodInvoker)delegate()
                                                        { progressBar.Hide(); });
                                                    }
                                                    this.Invoke((MethodInvoker)delegate()
                                                    {
                                                        this.Activate();
                                                    });
                                                    return;
                                                }
                                                else
                                                {
                                                    this.Invoke
                                                        (new MethodInvoker(delegate()
                                        {
                                            // The row is written only after the device accepted
                                            // the update, and on the UI thread. The name is
                                            // trimmed the same way as in the add path.
                                            updateRow[1] = textBox_WorkflowName.Text.Trim();
                                            updateRow[2] = textBox_OwnerName.Text;
                                            updateRow[3] =
                                                    getAccessSettingsFromControl();
                                            updateRow[4] = textBox_Password.Text;
                                            updateRow[5] = textBox_IPaddress.Text;
                                            updateRow[6] = textBox_ShareFolder.Text;
                                            updateRow[7] = textBox_LoginUserName.Text;
                                            updateRow[8] = textBox_LoginPassword.Text;
                                            updateRow[9] = imageMode;
                                            updateRow[10] = comboBox_Resolution.SelectedIndex;
                                            updateRow[11] = textBox_FileName.Text.Trim();
                                            updateRow[12] = Convert.ToInt32(radioButtonOutputByPageOn.Checked);
                                            updateRow[13] = Convert.ToInt32(radioButtonContinuousScanOn.Checked);
                                            updateRow[14] = comboBox_FileType_BW.SelectedIndex;    
                                            updateRow[15] = comboBox_OriQuality_BW.SelectedIndex;
                                            updateRow[16] = comboBox_filetype_Color.SelectedIndex;
                                            updateRow[17] = comboBox_quality_Color.SelectedIndex;
                                            updateRow[18] = sAccessParmittion;
                                            updateRow[19] = true;

                                            // Calls the grid's selection-changed handler directly
                                            // with the sender and event arguments stored in param,
                                            // after all twenty columns are written.
                                            dataGridView_WorkflowSettings_SelectionChanged
                                                                            (param.Sender, param.UIEvent);

                                            if (progressBar.Showed)
                                            {
                                                progressBar.Invoke(
                                                    (MethodInvoker)delegate() { progressBar.Hide(); });
                                            }
                                            this.Activate();
                                            this.BringToFront();
                                            MessageBox.Show(this, resmgr.GetString("IDS_SET_SUCSESS"),
                                                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            // The change flag is cleared only after the success
                                            // message has been dismissed.
                                            bChangedItem = false;
                                        }));
                                                }
                                                // Only the first row whose number matches is
                                                // updated. If no row matches, the loop ends with no
                                                // device call and no message.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A failed access condition leaves the progress bar as it is.
                            return;
                        }
                    }
                    else
                    {
                        // Both inner branches return; the only difference is that the bar is
                        // hidden when it was not cancelled.
                        authenticationError = true;
                        if (!progressBar.Cancelled)
                        {
                            if (progressBar.Showed)
                            {
                                progressBar.Invoke((MethodInvoker)delegate() { progressBar.Hide(); });
                            }
                        }
                        else
                        {
                            return;
                        }
                        return;
                    }
                }
                else
                {
                    // Unsaved edits are discarded when authentication fails.
                    bChangedItem = false;
                    if (!progressBar.Cancelled)
                    {
                        if (progressBar.Showed)
                        {
                            progressBar.Invoke((MethodInvoker)delegate() { progressBar.Hide(); });
                        }
                        // The connection error is shown once and the flag is then reset. If the
                        // bar was cancelled, the flag stays set and no message appears.
                        if (bFailedToConnect)
                        {
                            this.Invoke((MethodInvoker)delegate()
                            {
                                this.Activate();
                                MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"),
                                                this.Text, MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                            });
                            bFailedToConnect = false;
                        }
                    }
                    else {
                        return;
                    }
                    return;
                }
            }
            catch (ThreadAbortException)
            {
                // Under the .NET Framework the runtime re-raises ThreadAbortException at the end
                // of this catch unless the abort is reset, so this handler only logs it.
                logger.Debug("FrontPanelTemplateDlg : button_ApplyToList_Click() : Progress bar canceled.");
            }
        }

        #endregion

        #region ClickEventReset
        /// <summary>
        /// ClickEventReset
        /// </summary>
        private void dataGridView_WorkflowSettings_Click(object sender, System.EventArgs e)
        {
            // Acts only while bRightClickCancelled is set. index and prevIndex are fields compared
            // as they stand.
            if (bRightClickCancelled)
            {
                // The prompt appears only when the click moved to a different row while edits are
                // unsaved. Cancel clears bRightClickCancelled and keeps the change flag; OK discards the flag.
                if (index != prevIndex && bChangedItem)
                {
                    if (MessageBox.Show(this, resmgr.GetString("IDS_SAVE_LIST_CHANGE_OK"),
                            this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                                == DialogResult.Cancel)
                    {
                        bRightClickCancelled = false;
                        return;
                    }
                    else
                    {
                        // On OK, bRightClickCancelled stays set; only the change flag is dropped.
                        bChangedItem = false;
                    }
                }
            }
        }

        #endregion

        #region 外部関数

        /// <summary>
        /// Waits up to 1000 ms for thread to finish, then aborts it. If that thread is inside
        /// Run_Apply, the abort reaches its ThreadAbortException handler.
        /// </summary>
        public void EndProcess()
        {
            if (!thread.Join(1000))
            {
                thread.Abort();
            }
        }

        /// <summary>
        /// PostEndProcess
        /// </summary>
        /// <returns></returns>
        private bool PostEndProcess()
        {
            // Returns true only for a cancelled progress bar, and in that case it also discards
            // the unsaved-change flag.
            if (progressBar.Cancelled == true)
            {
                bChangedItem = false;
                return true;
            }
            return false;
        }

        #endregion
        private void comboBox_Resolution_EnabledChanged(object sender, EventArgs e)
        {
            // Runs only when the combo box becomes disabled while the form itself is enabled. It
            // forces R300, so Run_Apply stores that index in column 10.
            if (!comboBox_Resolution.Enabled && Enabled)
            {
                comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R300;
            }
        }
        //SEのログイン可能状態を確認
        //true:認証エラーなし
        //false:認証エラーあり
        private bool checkUserStatus(DeviceSettingsValue settingsValue)
        {
            // Stays null if the constructor throws, which the finally block relies on before
            // calling Logout.
            ISoapContoller soapControl = null;
            try
            {
                //接続/認証
                soapControl = new SESoapController(settingsValue, nSheetExtensionPort);
                // Login failures arrive as SoapControllerException and are mapped to flags by
                // result code.
                soapControl.InitProc();
            }
            catch (Controller.SoapController.Exceptions.SoapControllerException e)
            {
                logger.Error("FrontPanelTemplateDlg: checkUserStatus SheetExtention LoginError = " + e.ResultCode);
                // Each listed code sets one flag and returns false. An unlisted code sets nothing,
                // falls out of the catch and returns true, while other exception types propagate
                // after finally.
                if (e.ResultCode == "ACCOUNT_LOCKOUT_ERROR")
                {
                    bPasswordLockError = true;
                    return false;
                }
                else if (e.ResultCode == "PASSWORD_POLICY_ERROR")
                {
                    bPasswordPolicyError = true;
                    return false;
                }
                else if (e.ResultCode == "PASSWORD_EXPIRED_ERROR")
                {
                    bPasswordExpiredError = true;
                    return false;
                }
                else if (e.ResultCode == "INVALID_USERID_ERROR" ||
                         e.ResultCode == "INVALID_PASSWORD_ERROR")
                {
                    // Both an unknown user id and a wrong password map to the same
                    // authenticationError flag.
                    authenticationError = true;
                    return false;
                }
                else if (e.ResultCode == "INTERNAL_ERROR")
                {
                    // INTERNAL_ERROR is reported as a connection failure, which Run_Apply later
                    // shows as the cannot-access message.
                    bFailedToConnect = true;
                    return false;
                }
            }
            finally
            {
                // Logout runs even after InitProc threw, but only if the controller was
                // constructed and a user name was supplied; an empty user name skips it.
                if (soapControl != null &&
                    settingsValue.CommunicationData.strUserName != "")
                {   //ログアウト
                    soapControl.Logout();
                }
            }
            // Reached after a successful InitProc or an unlisted result code.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and always before the
            // base Form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
