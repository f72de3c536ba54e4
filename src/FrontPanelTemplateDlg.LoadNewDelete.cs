/*
 * Loads, prepares and deletes workflow settings for the dialog from code that marshals its control
 * updates onto the form's thread through Invoke and reports progress through a shared progressBar.
 * Run sets up layout and combo-box defaults, checks device support, fetches the workflow list and
 * creates the control and item sub-dialogs. Run_New checks login, access and the device's workflow
 * count before resetting the editing fields for a new entry. Run_Delete authenticates, re-reads
 * the selected workflow from the device and deletes each selected row over SOAP. Several failures
 * are not shown here: the methods set flags such as authenticationError, notInstalledError,
 * bAccessError or bMaxInfoError, hide the progress bar and return, leaving the caller to act on
 * them.
 */
#region using ディレクティブ
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Data.SupportModels;

using MsgBox = System.Windows.Forms.MessageBox;
#endregion
namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>ダイアログのクラスです。</summary>
    public partial class FrontPanelTemplateDlg : System.Windows.Forms.Form
    {
        /// <summary>起動時ロード処理</summary>
        private void Run()
        {
            // The delegate only touches controls, so it is built here and run on the form's thread
            // by the Invoke call at the start of the try block.
            System.Windows.Forms.MethodInvoker run = new System.Windows.Forms.MethodInvoker(
                delegate
                {
                    // Fixed pixel sizes and button positions are set before
                    // ItemList_location_adjust and footerButtons_size_adjust are called.
                    dataGridView_WorkflowDataList.Size = new System.Drawing.Size(443, 145);
                    dataGridView_WorkflowSettings.Size = new System.Drawing.Size(609, 145);
                    dataGridView_ItemList.Size = new System.Drawing.Size(251, 145);

                    button_ApplyToList.Location = new System.Drawing.Point(454, 642);
                    button_Close.Location = new System.Drawing.Point(536, 642);

                    ItemList_location_adjust();
                    footerButtons_size_adjust();

                    // In right-to-left layout the two footer buttons are placed at x 82 and 0, and
                    // because this runs after the adjust helpers, these positions are the ones
                    // that remain.
                    if (RightToLeftLayout)
                    {
                        button_ApplyToList.Location = new System.Drawing.Point(82, 642);
                        button_Close.Location = new System.Drawing.Point(0, 642);
                    }

                    // Quality items are copied before any combo list is trimmed, so
                    // slstDefaultQuality holds the full list; the file-type copy below runs after
                    // the possible removal, so slstDefaultFileType holds the trimmed list.
                    foreach (object obj in comboBox_quality_Color.Items)
                    {
                        slstDefaultQuality.Add((string)obj);
                    }
                    // Without HiPDF the ENCRYPT entry is removed by its enum index; the Count
                    // check keeps RemoveAt from running on a list of fewer than four entries, so a
                    // list already down to three is left alone.
                    if (models.HiPDF == false && comboBox_filetype_Color.Items.Count >= 4)
                    {
                        comboBox_filetype_Color.Items.RemoveAt((int)CommandParam.FILE_TYPE_COLOR.ENCRYPT);
                    }
                    // Without AutoColor the AUTO entry is removed by its enum index, guarded by
                    // the same four-entry check.
                    if (models.AutoColor == false && comboBox_Color_mode.Items.Count >= 4)
                    {
                        comboBox_Color_mode.Items.RemoveAt((int)CommandParam.IMAGE_MODE.AUTO);
                    }
                    foreach (object obj in comboBox_filetype_Color.Items)
                    {
                        slstDefaultFileType.Add((string)obj);
                    }
                }
            );
            try
            {
                // Invoke blocks until the layout delegate has finished, so the combo lists and
                // default lists are complete before the device queries below.
                this.Invoke(run);

                // NOT_SUPPORTED and NOT_INSTALLED both end loading, but each sets a different flag
                // for the caller to report.
                SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue.SUPPORT_TYPE type = checkHyPasSupport(m_deviceSettingsValue);
                if (type == DeviceSettingsValue.SUPPORT_TYPE.NOT_SUPPORTED || type == DeviceSettingsValue.SUPPORT_TYPE.NOT_INSTALLED)
                {
                    logger.Error("FrontPanelTemplateDlg : FrontPanelTemplateDlg_Load() : NotInstalled");
                    if (type == DeviceSettingsValue.SUPPORT_TYPE.NOT_SUPPORTED)
                    {
                        // authenticationError is set only when the connection itself did not fail,
                        // so a failed connection is not also reported as an authentication
                        // problem.
                        if (bFailedToConnect == false)
                            authenticationError = true;
                    }
                    else
                    {
                        notInstalledError = true;
                    }

                    if (progressBar.Showed)
                    {
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                    }

                    // This early return leaves bOpened unset, and neither sub-dialog is created.
                    return;

                }
                else
                {
                    // If the workflow list cannot be fetched, loading stops here with bOpened
                    // unset and no sub-dialogs created.
                    if (getWorkFlowData() == false)
                    {
                        bChangedItem = false;   // 一覧変更なし
                        return;
                    }

                    // For SHEET_EXT devices the eight option checkboxes are enabled; other support
                    // types keep their current Enabled state.
                    if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SHEET_EXT)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            checkBox_ColorMode.Enabled = checkBox_Resolution.Enabled = checkBox_BWFiletype.Enabled
                            = checkBox_BWOriginalImage.Enabled = checkBox_CFileType.Enabled = checkBox_COriginalImage.Enabled
                            = checkBox_FileSeparation.Enabled = checkBox_Scanning.Enabled = true;
                        });
                    }

                    // bOpened becomes true only after the support check and the list fetch have
                    // both succeeded.
                    bOpened = true;

                    // TopMostがTrueだとPopupWindowが表示されないためFalseにする。
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        this.TopMost = false;
                        this.Activate();
                        // Editing controls stay disabled until a workflow is chosen or a new one
                        // is started; Run_New turns the tab control and apply button back on.
                        this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = this.button_DeleteWorkflow.Enabled = false;
                        disableNewWorkflow();
                    });

                    // Password-changed flags and bChangedItem are reset so the freshly loaded list
                    // counts as unmodified.
                    m_bPublicityPWChanged = m_bLoginUserPWChanged =  false;
                    bChangedItem = false;   // 一覧変更なし

                    // インスタンス化
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        // Both sub-dialogs are created on the form's thread and share
                        // m_deviceSettingsValue with this dialog.
                        m_workflowControlDlg = new ControlDlg(m_deviceSettingsValue);
                        m_workflowItemDlg = new ItemDlg(m_deviceSettingsValue);
                        m_workflowItemDlg.DialogLabel = resmgr.GetString("IDS_ITEM_LABEL");
                    });

                    // The progress bar is hidden through its own Invoke, the same way every path
                    // in these methods hides it.
                    if (progressBar.Showed)
                    {
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                    }

                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        this.dataGridView_WorkflowSettings.ClearSelection();
                    });
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                logger.Debug("FrontPanelTemplateDlg : FrontPanelTemplateDlg_Load() : Progress bar canceled.");
            }
            catch (System.InvalidOperationException)
            {
                logger.Debug("FrontPanelTemplateDlg : FrontPanelTemplateDlg_Load() : Progress bar canceled.");
            }
        }
        private void Run_New()
        {
            try
            {

                // The selection is cleared and error state reset before any device calls, so the
                // detail fields no longer reflect a previously selected row.
                this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                {
                    this.dataGridView_WorkflowSettings.ClearSelection();
                    errorCancel();
                });
                
                // ログインユーザを取得
                if (getLoginUser(true) == false)
                {
                    // On login failure, authenticationError is set for the caller; a connection
                    // failure is additionally shown here.
                    authenticationError = true;

                    if (progressBar.Showed)
                    {
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                    }
                    
                    // bFailedToConnect is cleared after its message is shown, so the same
                    // connection failure is not reported again by a later operation.
                    if (bFailedToConnect == true)
                    {
                        this.Invoke((System.Windows.Forms.MethodInvoker)delegate { this.Activate(); MsgBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); });
                        bFailedToConnect = false;
                    }

                    return;
                }

                // 認証モードの場合
                checkAuthentication(true);

                // アクセス制限の確認
                if (!checkAccessCondition(false, false))
                {
                    return;
                }

                // 表示されているワークフロー設定数
                int iDataCount =  getDataCountOnDevice(true);
                // A new workflow is refused once the device holds Workflow_Max entries; for
                // example, with a maximum of 20 and 20 entries on the device, the warning is shown
                // and the form is not reset.
                if (iDataCount >= models.Workflow_Max)
                {
                    logger.Error("FrontPanelTemplateDlg : getDataCountOnDevice(): Device have MAX ITEM");

                    if (progressBar.Showed)
                    {
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                    }

                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate { MsgBox.Show(this, resmgr.GetString("exc_list_max"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); });
                    return;

                }
                else if (iDataCount < 0)
                {
                    // A negative count is treated as a failed count query and ends the method
                    // without a message.
                    return;
                }

                if (progressBar.Showed)
                {
                    progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                }

                // Activate and BringToFront run as two separate Invoke calls after the progress
                // bar is hidden, so the dialog comes back in front of it.
                this.Invoke((System.Windows.Forms.MethodInvoker)delegate { this.Activate(); });
                this.Invoke((System.Windows.Forms.MethodInvoker)delegate { this.BringToFront(); });

                // A fresh item table replaces the one for the previously shown workflow, so the
                // new entry starts with no items.
                m_Items = new Hashtable();

                this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                {
                    // The workflow number is left blank, fields are reset with toDefault, and the
                    // local PC address and login user name are filled in.
                    this.textBox_WorkflowNumber.Text = "";
                    toDefault();
                    this.textBox_IPaddress.Text = getLocalPCAddress();
                    this.textBox_LoginUserName.Text = getFullUsername();
                    // 公開モードの場合
                    if (!m_bAuthenticationMode)
                    {
                        // バーコード連携の場合
                        if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SHEET_EXT)
                        {
                            // In public mode the access setting is fixed, unchecked for SHEET_EXT
                            // and checked otherwise, and both it and the owner name are locked.
                            this.checkBoxAccessSettings.Checked = false;
                        }
                        else
                        {
                            this.checkBoxAccessSettings.Checked = true;
                        }
                        this.checkBoxAccessSettings.Enabled = false;
                        this.textBox_OwnerName.Enabled = false;
                    }
                    // 認証モードの場合
                    else
                    {
                        // バーコード連携の場合
                        if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SHEET_EXT)
                        {
                            // In authentication mode a SHEET_EXT device fixes the owner to the
                            // communication user name; other types let the owner be edited, and
                            // the access checkbox starts unchecked but editable.
                            this.textBox_OwnerName.Text = m_deviceSettingsValue.CommunicationData.strUserName;
                            this.textBox_OwnerName.Enabled = false;
                        }
                        else
                        {
                            this.textBox_OwnerName.Enabled = true;
                        }
                        this.checkBoxAccessSettings.Checked = false;
                        this.checkBoxAccessSettings.Enabled = true;
                    }
                    // These controls were disabled during Run and are enabled again now that a new
                    // workflow is being edited; the list reorder buttons stay off.
                    this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = true;
                    this.button_DataListUP.Enabled = this.button_DataListDown.Enabled = this.m_bPublicityPWChanged = false;

                    // Focus goes to the workflow name on the first tab, ready for typing.
                    this.textBox_WorkflowName.Select();
                    tabControl_workflow.SelectedIndex = 0;
                });

                bChangedItem = false;   // 一覧変更なし

            }
            catch (System.Threading.ThreadAbortException)
            {
                logger.Debug("FrontPanelTemplateDlg : button_AddWorkflow_Click() : Progress bar canceled.");
            }
            catch (System.Exception ex)
            {
                // Any other exception is only logged, so the form may be left partly reset.
                logger.Error("FrontPanelTemplateDlg : button_AddWorkflow_Click(): ex = " + ex.Message);
            }
        }

        private void Run_Delete()
        {
            try
            {

                // Error state is reset before authentication so earlier errors do not carry into
                // this deletion.
                this.Invoke((System.Windows.Forms.MethodInvoker)delegate { errorCancel(); });

                // 認証モードの場合、ログインユーザの認証トークン情報を取得
                if (checkAuthentication(true) == false)
                {
                    // If authentication fails, nothing is deleted; the list is marked unchanged
                    // and a connection failure is shown once before the flag is cleared.
                    bChangedItem = false;   // 一覧変更なし

                    if (progressBar.Showed)
                    {
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                    }

                    if (bFailedToConnect == true)
                    {
                        this.Invoke((System.Windows.Forms.MethodInvoker)delegate { this.Activate(); MsgBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); });
                        bFailedToConnect = false;
                    }

                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate { this.Activate(); });
                    return;
                }

                // ログインユーザを取得
                if (getLoginUser(true) == false)
                {
                    // A login failure after authentication sets authenticationError and leaves the
                    // reporting to the caller.
                    authenticationError = true;

                    if (progressBar.Showed)
                    {
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                    }

                    return;
                }

                // アクセス制限の確認
                if (!checkAccessCondition(false, true))
                {
                    return;
                }

                // ワークフローID及び設定数が最大値に達した状態で削除、（認証後）新規作成しようとした際、
                // 削除済みであることを認証後に判定することで、それ以降の処理を中断したい。
                WorkflowSettingsValue wsValue_Refresh = new WorkflowSettingsValue();
                // The detail lookup uses only the first selected row, passing its cells 0, 4, 18
                // and 19; if the device no longer returns that workflow, deletion stops before any
                // SOAP delete call.
                if (getWorkFlowDitailData(Convert.ToInt32(dataGridView_WorkflowSettings.SelectedRows[0].Cells[0].Value.ToString()), dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value.ToString(), dataGridView_WorkflowSettings.SelectedRows[0].Cells[18].Value.ToString(), Convert.ToBoolean(dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value), ref wsValue_Refresh) == false)
                {
                    return;
                }

                // For each selected row a new controller is created, initialized, asked to delete
                // the workflow and logged out, and the row is then removed from the local table.
                foreach (DataGridViewRow row in dataGridView_WorkflowSettings.SelectedRows)
                {
                    // データセットのテーブルクリア
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate { this.workflowSettingsDataSet.DataTable2.Clear(); });
                    // DataTable2 and DataTable3 are cleared for each row before its deletion.
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate { this.workflowSettingsDataSet.DataTable3.Clear(); });

                    // Cancelボタンがクリックされていないか
                    if (!progressBar.Cancelled)
                    {
                        // Once a row is being deleted, the progress bar's close button is
                        // disabled, so cancelling takes effect only between rows.
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.DisableCloseButton(); });

                        // SoapContollerの初期化
                        ISoapContoller controller = null;

                        // SupportTypeによって通信ポートを選別する
                        if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HP_SUPPORT)
                        {
                            // The port depends on the support type: nPortNum for HP_SUPPORT,
                            // nSheetExtensionPort for SHEET_EXT.
                            controller = new HPSoapController(m_deviceSettingsValue, nPortNum);
                        }
                        else if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SHEET_EXT)
                        {
                            controller = new SESoapController(m_deviceSettingsValue, nSheetExtensionPort);
                        }

                        //SOAPコントローラ初期化
                        if (!controllerInit(controller, true))
                        {
                            return;
                        }

                        // ワークフロー設定の削除
                        controller.DeleteWorkflowData(Convert.ToInt32(row.Cells[0].Value), row.Cells[4].Value.ToString());
                        // 本体から削除したことを判別するためにフラグを立てる。
                        bDeleteProcess = true;

                        // controller のログアウト処理
                        if (!controllerLogout(controller, true))
                        {
                            return;
                        }

                        // dataGridViewの選択中ワークフロー設定を削除
                        this.Invoke((MethodInvoker)delegate
                        {
                            // The row is found by key from cell 0 of the grid row; AcceptChanges
                            // after Delete removes it from DataTable1 rather than keeping it
                            // marked as deleted.
                            WorkflowSettingsDataSet.DataTable1Row drow = (WorkflowSettingsDataSet.DataTable1Row)this.workflowSettingsDataSet.DataTable1.Rows.Find(Convert.ToInt32(row.Cells[0].Value));
                            drow.Delete();
                            workflowSettingsDataSet.DataTable1.AcceptChanges();

                            dataGridView_WorkflowSettings.ClearSelection();
                            // After each removal the selection is cleared and the detail fields
                            // are reset, since the deleted row may have been the one shown.
                            toDefault();
                        });
                    }
                    else
                    {
                        // Cancelling ends the loop; rows already deleted stay deleted on the
                        // device and in the local table.
                        return; // 削除処理中断
                    }
                }//for
                // 先頭行をスクロールした状態にする。
                if (dataGridView_WorkflowSettings.RowCount > 0)
                {
                    // The list is scrolled back to its first row once all selected rows are gone.
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate { dataGridView_WorkflowSettings.FirstDisplayedScrollingRowIndex = 0; });
                }

                if (progressBar.Showed)
                {
                    progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                }

                this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                {
                    Activate();
                    // The success message appears only after every selected row has been deleted
                    // without cancellation or error.
                    MsgBox.Show(this, resmgr.GetString("IDS_SET_SUCSESS"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                });

                // 本体から削除したことを判別するためにフラグを下げる。
                bDeleteProcess = false;

                // An empty list leaves the fields at their defaults; otherwise the first row is
                // selected so the detail fields have a workflow to show.
                if (dataGridView_WorkflowSettings.RowCount <= 0)
                {
                    this.Invoke((MethodInvoker)delegate { toDefault(); });
                }
                else
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        dataGridView_WorkflowSettings.Rows[0].Selected = true;
                        dataGridView_WorkflowSettings.FirstDisplayedScrollingRowIndex = 0;
                    });
                }
                // New-workflow editing is turned off again so the form is back in its browse
                // state.
                this.Invoke((MethodInvoker)delegate { disableNewWorkflow(); });

                bChangedItem = false;   // 一覧変更なし
            }
            catch (SoapControllerException ex)
            {
                logger.Error("FrontPanelTemplateDlg : button_DeleteWorkflow_Click(): ex = " + ex.Message);

                // MAXIMUM_INFORMATION_ERROR sets its own flag; every other result code is reported
                // as an access error. Either way the progress bar is hidden.
                if (ex.ResultCode != "MAXIMUM_INFORMATION_ERROR")
                {
                    // bAccessError is left for the caller to report; no message is shown here.
                    bAccessError = true;

                    if (progressBar.Showed)
                    {
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                    }

                    return;
                }
                if (ex.ResultCode == "MAXIMUM_INFORMATION_ERROR")
                {
                    bMaxInfoError = true;

                    if (progressBar.Showed)
                    {
                        progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                    }

                    return;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A thread abort during deletion is logged as a cancel, and the progress bar is
                // hidden if it is still showing.
                logger.Debug("FrontPanelTemplateDlg : button_DeleteWorkflow_Click() : Progress bar canceled.");
                if (progressBar.Showed)
                {
                    progressBar.Invoke((System.Windows.Forms.MethodInvoker)delegate { progressBar.Hide(); });
                }
            }
        }
    }
}
