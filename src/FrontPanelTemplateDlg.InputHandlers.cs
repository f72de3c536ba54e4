/*
 * Loads the workflow list from a device through a SOAP controller, deletes a workflow on a worker
 * thread behind a modal progress dialog, and handles the dialog's edit controls. getWorkFlowData
 * can run off the UI thread, so each UI step is routed through Invoke when InvokeRequired is true.
 * It gets its data from getWorkFlowData_from_controller, which picks a controller by support type
 * and runs GetWorkflowList between controllerInit and controllerLogout. Most edit handlers set the
 * shared bChangedItem flag, which the delete button and row validation check before unsaved edits
 * are dropped. The color mode, file type, quality and output-by-page combos rewrite each other's
 * lists and selections, so their handlers read the old indices before clearing any list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using log4net;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
	public partial class FrontPanelTemplateDlg : Form
	{
		/// <summary>
		/// Rebuilds DataTable1 from the device's workflow list and returns true on success. It
		/// returns false when the controller cannot be set up or an exception occurs. It may be
		/// called on a worker thread or on the UI thread, so each grid or table step has an Invoke
		/// branch and a direct branch.
		/// </summary>
		private bool getWorkFlowData()
		{
			try
			{
				FrontPanelTemplateDlg.logger.Debug("FrontPanelTemplateDlg : getWorkFlowData() was called...");
				List<WorkflowSettingsValue> list = new List<WorkflowSettingsValue>();
				// A null result means controllerInit failed and the data table is left untouched.
				list = this.getWorkFlowData_from_controller(list, true);
				if (list == null)
				{
					return false;
				}
				// On the Invoke path the table is cleared as well as reset; on the direct path
				// only toDefault runs here.
				if (this.InvokeRequired)
				{
					this.Invoke((MethodInvoker)(() =>
					{
						this.toDefault();
						this.workflowSettingsDataSet.DataTable1.Clear();
					}));
				}
				else
					this.toDefault();
				foreach (WorkflowSettingsValue settingsValue in list)
				{
					string sPublishString = null;
					string sPermittion = null;
					// PublicityData values other than ROOM_PUBLIC and NOT_PUBLIC leave
					// sPublishString null. Every AccessPermissionData other than ALL and FREE maps
					// to OTHER.
					if (this.InvokeRequired)
					{
						this.Invoke((MethodInvoker)(() =>
						{
							switch (settingsValue.PublicityData)
							{
								case WorkflowSettingsValue.Publicity.ROOM_PUBLIC:
									sPublishString = resmgr.GetString("IDS_ACCESS_SETTINGS_PUBLISHED");
									break;
								case WorkflowSettingsValue.Publicity.NOT_PUBLIC:
									sPublishString = resmgr.GetString("IDS_ACCESS_SETTINGS_NONE");
									break;
							}
							switch (settingsValue.AccessPermissionData)
							{
								case WorkflowSettingsValue.AccessPermission.ALL:
									sPermittion = PASSWORD;
									break;
								case WorkflowSettingsValue.AccessPermission.FREE:
									sPermittion = FREE;
									break;
								default:
									sPermittion = OTHER;
									break;
							}
						}));
					}
					else
					{
						switch (settingsValue.PublicityData)
						{
							case WorkflowSettingsValue.Publicity.ROOM_PUBLIC:
								sPublishString = resmgr.GetString("IDS_ACCESS_SETTINGS_PUBLISHED");
								break;
							case WorkflowSettingsValue.Publicity.NOT_PUBLIC:
								sPublishString = resmgr.GetString("IDS_ACCESS_SETTINGS_NONE");
								break;
						}
						switch (settingsValue.AccessPermissionData)
						{
							case WorkflowSettingsValue.AccessPermission.ALL:
								sPermittion = PASSWORD;
								break;
							case WorkflowSettingsValue.AccessPermission.FREE:
								sPermittion = FREE;
								break;
							default:
								sPermittion = OTHER;
								break;
						}
					}
					// The row puts number, name, owner and publish text first, sPermittion at
					// position 18 and false at 19. These are the same indices the delete handler
					// reads from the selected grid row; the remaining arguments are fixed
					// defaults.
					if (this.InvokeRequired)
					{
						this.Invoke((MethodInvoker)(() =>
						{
							this.workflowSettingsDataSet.DataTable1.AddDataTable1Row(settingsValue.WorkflowNumber, settingsValue.WorkflowName, settingsValue.OwnerName, sPublishString, "", "", "", "", "", 1, 1, "", 0, 1, 0, 0, 0, 2, sPermittion, false, "");
						}));
					}
					else
						this.workflowSettingsDataSet.DataTable1.AddDataTable1Row(settingsValue.WorkflowNumber, settingsValue.WorkflowName, settingsValue.OwnerName, sPublishString, "", "", "", "", "", 1, 1, "", 0, 1, 0, 0, 0, 2, sPermittion, false, "");
				}
				// Clearing the data list selection means a reload never leaves a stale row picked.
				if (this.InvokeRequired)
				{
					this.Invoke((MethodInvoker)(() =>
					{
						foreach (DataGridViewRow row in this.dataGridView_WorkflowDataList.SelectedRows)
							row.Selected = false;
					}));
				}
				else
				{
					foreach (DataGridViewRow row in this.dataGridView_WorkflowDataList.SelectedRows)
						row.Selected = false;
				}
				// A fresh load has no pending edits, so later row changes and deletes will not
				// prompt to discard.
				this.bChangedItem = false;
				FrontPanelTemplateDlg.logger.Debug("FrontPanelTemplateDlg : getWorkFlowData() Finish");
				return true;
			}
			catch (ThreadAbortException)
			{
				FrontPanelTemplateDlg.logger.Debug("FrontPanelTemplateDlg : getWorkFlowData(): Progress bar canceled.");
				throw;
			}
			catch (Exception ex)
			{
				// When PostEndProcess returns true, the method returns false at once, with no
				// logging, no error flag and no message.
				if (this.PostEndProcess())
				{
					return false;
				}
				FrontPanelTemplateDlg.logger.Error("FrontPanelTemplateDlg : getWorkFlowData(): ex = " + ex.Message);
				this.Invoke((MethodInvoker)(() => this.Activate()));
				// Marks the load as failed. The progress bar is hidden before any message box so
				// the message is not covered.
				this.getWorkflowDataError = true;
				if (this.progressBar.Showed)
				{
					this.progressBar.Invoke((MethodInvoker)(() => this.progressBar.Hide()));
				}
				// Both branches return false; the only difference is that no message box is shown
				// during the first load.
				if (!this.bFirstLoad)
				{
					this.Invoke((MethodInvoker)(() => MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
					return false;
				}
				else
					return false;
			}
		}

		/// <summary>
		/// Returns the device's workflow list, or null when controllerInit fails. The incoming list
		/// is replaced by the result of GetWorkflowList.
		/// </summary>
		public List<WorkflowSettingsValue> getWorkFlowData_from_controller(List<WorkflowSettingsValue> lstWorkflowSettingsValue, bool isMessageBoxEnabled)
		{
			FrontPanelTemplateDlg.logger.Debug("FrontPanelTemplate : getWorkFlowData_from_controller() was called...");
			ISoapContoller soapController = null;
			// HP_SUPPORT uses nPortNum and SHEET_EXTENSION_SUPPORT uses nSheetExtensionPort. Any
			// other support type leaves soapController null when it reaches controllerInit.
			if (this.m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HP_SUPPORT)
				soapController = new HPSoapController(this.m_deviceSettingsValue, nPortNum);
			else if (this.m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.SHEET_EXTENSION_SUPPORT)
				soapController = new SESoapController(this.m_deviceSettingsValue, nSheetExtensionPort);
			if (!this.controllerInit(soapController, isMessageBoxEnabled))
			{
				return null;
			}
			lstWorkflowSettingsValue = soapController.GetWorkflowList();
			// A failed logout still returns the fetched list; it only skips the finish log.
			if (!this.controllerLogout(soapController, isMessageBoxEnabled))
				return lstWorkflowSettingsValue;
			FrontPanelTemplateDlg.logger.Debug("FrontPanelTemplate : getWorkFlowData_from_controller() Finish");
			return lstWorkflowSettingsValue;
		}

		/// <summary>
		/// Rebuilds the color quality list for the chosen file type. Encrypted output gets a
		/// three-entry list and locks original quality and, outside BW, resolution; other types get
		/// slstDefaultQuality.
		/// </summary>
		private void comboBox_filetype_Color_SelectedIndexChanged(object sender, EventArgs e)
		{
			int qualityIndex = this.comboBox_quality_Color.SelectedIndex;
			bool bShortQualityList = false;
			// A first item equal to IDS_QUALITY5 means the current list is the three-entry encrypt
			// list. Its old index must not be reused in the full list.
			if (this.comboBox_quality_Color.Items.Count > 0 && this.comboBox_quality_Color.Items[0].ToString().Equals(resmgr.GetString("IDS_QUALITY5")))
				bShortQualityList = true;
			if (this.comboBox_Color_mode.SelectedIndex != (int)CommandParam.IMAGE_MODE.BW)
				this.comboBox_OriQuality_color.Enabled = true;
			// Clearing sets SelectedIndex to -1, so qualityIndex was captured above first.
			this.comboBox_quality_Color.Items.Clear();
			this.comboBox_Resolution.Enabled = true;
			if (this.radioButtonOutputByPageOn.Checked)
			{
				// With output by page on, encrypt is FILE_TYPE_COLOR.ENCRYPT. The three-entry list
				// selects its middle entry, index 1.
				if (this.comboBox_filetype_Color.SelectedIndex == (int)CommandParam.FILE_TYPE_COLOR.ENCRYPT)
				{
					this.comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY5"));
					this.comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY3"));
					this.comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY1"));
					this.comboBox_quality_Color.SelectedIndex = 1;
					this.comboBox_OriQuality_color.Enabled = false;
					if (this.comboBox_Color_mode.SelectedIndex != (int)CommandParam.IMAGE_MODE.BW)
						this.comboBox_Resolution.Enabled = false;
				}
				else
				{
					foreach (string str in this.slstDefaultQuality)
						this.comboBox_quality_Color.Items.Add(str);
					// Leaving the encrypt list always lands on Q60. Otherwise the previous
					// position is kept; for example, index 2 stays 2 when the full list is
					// rebuilt.
					if (bShortQualityList)
						this.comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q60;
					else
						this.comboBox_quality_Color.SelectedIndex = qualityIndex;
				}
			}
			else if (this.comboBox_filetype_Color.SelectedIndex == (int)CommandParam.FILE_TYPE_ONE_PAGE.ENCRYPT)
			{
				// With output by page off, the file type list has no JPEG entry, so encrypt sits
				// at FILE_TYPE_ONE_PAGE.ENCRYPT. This branch also forces original quality LOW and,
				// outside BW, resolution R300 before disabling them.
				this.comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY5"));
				this.comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY3"));
				this.comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY1"));
				this.comboBox_quality_Color.SelectedIndex = 1;
				this.comboBox_OriQuality_color.Enabled = false;
				this.comboBox_OriQuality_color.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.LOW;
				if (this.comboBox_Color_mode.SelectedIndex != (int)CommandParam.IMAGE_MODE.BW)
				{
					this.comboBox_Resolution.SelectedIndex = (int)CommandParam.RESOLUTION.R300;
					this.comboBox_Resolution.Enabled = false;
				}
			}
			else
			{
				foreach (string str in this.slstDefaultQuality)
					this.comboBox_quality_Color.Items.Add(str);
				if (bShortQualityList)
					this.comboBox_quality_Color.SelectedIndex = (int)CommandParam.QUALITY.Q60;
				else
					this.comboBox_quality_Color.SelectedIndex = qualityIndex;
			}
			// Any file type change counts as an unsaved edit.
			this.bChangedItem = true;
		}

		private void dataGridView_WorkflowSettings_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Deletes the selected workflow after two confirmations and the publicity password check.
		/// Run_Delete runs on a background STA thread while the progress form is shown modally. The
		/// error flags set by that thread are read once the dialog closes.
		/// </summary>
		private void button_DeleteWorkflow_Click(object sender, EventArgs e)
		{
			FrontPanelTemplateDlg.logger.Debug("FrontPanelTemplateDlg : button_DeleteWorkflow_Click() was called...");
			try
			{
				bool bChangesDiscarded = false;
				int selectedRowIndex = -1;
				// Pending edits must be discarded first. The selected row index is saved so the
				// selection can be restored if the user then declines the delete.
				if (this.bChangedItem)
				{
					if (MessageBox.Show(this, resmgr.GetString("IDS_SAVE_LIST_CHANGE_OK"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
						return;
					bChangesDiscarded = true;
					selectedRowIndex = this.dataGridView_WorkflowSettings.SelectedRows[0].Index;
					this.bChangedItem = false;
				}
				// Saying No after discarding edits re-selects the original row. That row had been
				// left by the discard prompt.
				if (MessageBox.Show(this, resmgr.GetString("IDS_REMOVE_SURE_ITEM"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					if (bChangesDiscarded)
					{
						this.dataGridView_WorkflowSettings.ClearSelection();
						this.dataGridView_WorkflowSettings.Rows[selectedRowIndex].Selected = true;
					}
					return;
				}
				// Passes cell 18 as text and cell 19 as a boolean; a failed check aborts the
				// delete.
				if (!this.checkPublicityPassword(this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[18].Value.ToString(), Convert.ToBoolean(this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value)))
					return;
				// All result flags are reset before the thread starts, so the checks below reflect
				// only this run.
				this.bAccessError = false;
				this.bDeleteWorkflowError = false;
				this.bPasswordLockError = false;
				this.bPasswordPolicyError = false;
				this.bPasswordExpiredError = false;
				this.authenticationError = false;
				this.bMaxInfoError = false;
				this.progressBar = new ProgressBarForm(this);
				this.thread = new Thread(this.Run_Delete);
				this.thread.IsBackground = true;
				this.thread.SetApartmentState(ApartmentState.STA);
				this.thread.Start();
				// ShowDialog blocks this handler until the progress form closes. Only then are
				// Cancelled and the error flags read.
				this.progressBar.ShowDialog(this);
				if (this.progressBar.Cancelled)
				{
					// The worker gets 500 ms to finish on its own before it is aborted. The
					// selection and form are then reset.
					if (!this.thread.Join(500))
						this.thread.Abort();
					if (this.dataGridView_WorkflowSettings.SelectedRows.Count > 0)
					{
						this.bChangedItem = false;
						this.dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
					}
					this.toDefault();
				}
				else if (this.bPasswordLockError)
				{
					// Errors are checked in a fixed order: lock, policy, expired, authentication,
					// delete, access, list maximum. Only the first set flag is reported and
					// cleared.
					MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_LOCK_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.bPasswordLockError = false;
					if (this.dataGridView_WorkflowSettings.SelectedRows.Count > 0)
					{
						this.bChangedItem = false;
						this.dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
					}
					this.toDefault();
				}
				else if (this.bPasswordPolicyError)
				{
					MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_POLICY_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.bPasswordPolicyError = false;
					if (this.dataGridView_WorkflowSettings.SelectedRows.Count > 0)
					{
						this.bChangedItem = false;
						this.dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
					}
					this.toDefault();
				}
				else if (this.bPasswordExpiredError)
				{
					MessageBox.Show(this, resmgr.GetString("IDS_PASSWORD_EXPIRED_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.bPasswordExpiredError = false;
					this.Activate();
					if (this.dataGridView_WorkflowSettings.SelectedRows.Count > 0)
					{
						this.bChangedItem = false;
						this.dataGridView_WorkflowSettings.SelectedRows[0].Selected = false;
					}
					this.toDefault();
				}
				else
				{
					if (this.authenticationError)
					{
						MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.authenticationError = false;
					}
					else if (this.bDeleteWorkflowError)
					{
						MessageBox.Show(this, resmgr.GetString("exc_delete_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.bDeleteWorkflowError = false;
					}
					else if (this.bAccessError)
					{
						MessageBox.Show(this, resmgr.GetString("IDS_SET_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.bAccessError = false;
					}
					else if (this.bMaxInfoError)
					{
						MessageBox.Show(this, resmgr.GetString("exc_list_max"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.bMaxInfoError = false;
					}
					else
					{
						// No flag was set, so the delete succeeded and nothing is left to save.
						this.bChangedItem = false;
						this.Activate();
					}
				}
			}
			catch (SoapControllerException ex)
			{
				// The progress form is closed only if still shown. Only an ACCESS_ERROR result
				// code produces a message.
				FrontPanelTemplateDlg.logger.Error("FrontPanelTemplateDlg : button_DeleteWorkflow_Click(): ex = " + ex.Message);
				if (this.progressBar.Showed)
					this.progressBar.Close();
				this.Activate();
				if (ex.ResultCode == "ACCESS_ERROR")
					MessageBox.Show(this, resmgr.GetString("IDS_SET_ERROR"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				FrontPanelTemplateDlg.logger.Error("FrontPanelTemplateDlg : button_DeleteWorkflow_Click(): ex = " + ex.Message);
				// Any other failure clears the table and reloads it directly on the UI thread.
				this.workflowSettingsDataSet.DataTable1.Clear();
				this.getWorkFlowData();
			}
		}

		/// <summary>
		/// The delete item is usable only while a workflow row is selected.
		/// </summary>
		private void contextMenuStrip1_Opened(object sender, EventArgs e)
		{
			if (this.dataGridView_WorkflowSettings.SelectedRows.Count > 0)
				this.deleteWorkflowToolStripMenuItem.Enabled = true;
			else
				this.deleteWorkflowToolStripMenuItem.Enabled = false;
		}

		private void deleteWorkflowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.button_DeleteWorkflow_Click(sender, e);
		}

		/// <summary>
		/// This strip, and contextMenuStrip3 below, is enabled or disabled as a whole, based on its
		/// grid's selection.
		/// </summary>
		private void contextMenuStrip2_Opened(object sender, EventArgs e)
		{
			if (this.dataGridView_WorkflowDataList.SelectedRows.Count > 0)
				this.contextMenuStrip2.Enabled = true;
			else
				this.contextMenuStrip2.Enabled = false;
		}

		/// <summary>
		/// The move and delete menu items forward to the matching button handlers with the menu's
		/// sender and arguments.
		/// </summary>
		private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.button_DataListUP_Click(sender, e);
		}

		private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.button_DataListDown_Click(sender, e);
		}

		private void deleteWorkflowItemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.btnRemove_Click(sender, e);
		}

		private void contextMenuStrip3_Opened(object sender, EventArgs e)
		{
			if (this.dataGridView_ItemList.SelectedRows.Count > 0)
				this.contextMenuStrip3.Enabled = true;
			else
				this.contextMenuStrip3.Enabled = false;
		}

		private void moveUpToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.button_itemUP_Click(sender, e);
		}

		private void moveDownToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.button_itemDown_Click(sender, e);
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.button_Delete_Click(sender, e);
		}

		private void dataGridView_WorkflowSettings_CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Removes every character outside U+0001–U+FFFF, tested one at a time, keeps the caret at
		/// the removal point and marks the form changed. The other name, address, login and
		/// password boxes use the same filter.
		/// </summary>
		private void textBox_WorkflowName_TextChanged(object sender, EventArgs e)
		{
			Regex regex = new Regex("^[\\u0001-\\uFFFF]*$");
			for (int index = 0; index < ((Control)sender).Text.Length; ++index)
			{
				// Assigning Text inside the loop raises TextChanged again, so this handler
				// re-enters on each removal.
				if (!regex.IsMatch(((Control)sender).Text[index].ToString()))
				{
					((Control)sender).Text = ((Control)sender).Text.Remove(index, 1);
					((TextBoxBase)sender).SelectionStart = index;
				}
			}
			this.bChangedItem = true;
		}

		private void textBox_OwnerName_TextChanged(object sender, EventArgs e)
		{
			Regex regex = new Regex("^[\\u0001-\\uFFFF]*$");
			for (int index = 0; index < ((Control)sender).Text.Length; ++index)
			{
				if (!regex.IsMatch(((Control)sender).Text[index].ToString()))
				{
					((Control)sender).Text = ((Control)sender).Text.Remove(index, 1);
					((TextBoxBase)sender).SelectionStart = index;
				}
			}
			this.bChangedItem = true;
		}

		private void textBox_Password_TextChanged(object sender, EventArgs e)
		{
			// Records that the publicity password was edited, separately from the general changed
			// flag.
			this.m_bPublicityPWChanged = true;
			Regex regex = new Regex("^[\\u0001-\\uFFFF]*$");
			for (int index = 0; index < ((Control)sender).Text.Length; ++index)
			{
				if (!regex.IsMatch(((Control)sender).Text[index].ToString()))
				{
					((Control)sender).Text = ((Control)sender).Text.Remove(index, 1);
					((TextBoxBase)sender).SelectionStart = index;
				}
			}
			this.bChangedItem = true;
		}

		private void textBox_IPaddress_TextChanged(object sender, EventArgs e)
		{
			Regex regex = new Regex("^[\\u0001-\\uFFFF]*$");
			for (int index = 0; index < ((Control)sender).Text.Length; ++index)
			{
				if (!regex.IsMatch(((Control)sender).Text[index].ToString()))
				{
					((Control)sender).Text = ((Control)sender).Text.Remove(index, 1);
					((TextBoxBase)sender).SelectionStart = index;
				}
			}
			this.bChangedItem = true;
		}

		/// <summary>
		/// Limits the share folder text to 80 bytes in Shift-JIS by deleting the character before
		/// the caret until it fits. The handler unsubscribes while it edits Text, so its own
		/// assignments do not re-enter it.
		/// </summary>
		private void textBox_ShareFolder_TextChanged(object sender, EventArgs e)
		{
			((Control)sender).TextChanged -= new EventHandler(this.textBox_ShareFolder_TextChanged);
			Encoding encoding = Encoding.GetEncoding("shift-jis");
			while (80 < encoding.GetByteCount(((Control)sender).Text))
			{
				// With the caret at 0 the first character is removed. A paste that overshoots, say
				// to 83 bytes of single-byte text, loses three characters.
				int removeIndex = ((TextBoxBase)sender).SelectionStart - 1;
				if (removeIndex < 0)
					removeIndex = 0;
				((Control)sender).Text = ((Control)sender).Text.Remove(removeIndex, 1);
				((TextBoxBase)sender).SelectionStart = removeIndex;
			}
			((Control)sender).TextChanged += new EventHandler(this.textBox_ShareFolder_TextChanged);
			this.bChangedItem = true;
		}

		private void textBox_LoginUserName_TextChanged(object sender, EventArgs e)
		{
			Regex regex = new Regex("^[\\u0001-\\uFFFF]*$");
			for (int index = 0; index < ((Control)sender).Text.Length; ++index)
			{
				if (!regex.IsMatch(((Control)sender).Text[index].ToString()))
				{
					((Control)sender).Text = ((Control)sender).Text.Remove(index, 1);
					((TextBoxBase)sender).SelectionStart = index;
				}
			}
			this.bChangedItem = true;
		}

		private void textBox_LoginPassword_TextChanged(object sender, EventArgs e)
		{
			this.m_bLoginUserPWChanged = true;
			Regex regex = new Regex("^[\\u0001-\\uFFFF]*$");
			for (int index = 0; index < ((Control)sender).Text.Length; ++index)
			{
				if (!regex.IsMatch(((Control)sender).Text[index].ToString()))
				{
					((Control)sender).Text = ((Control)sender).Text.Remove(index, 1);
					((TextBoxBase)sender).SelectionStart = index;
				}
			}
			this.bChangedItem = true;
		}

		/// <summary>
		/// Deletes each character that matches the regex's character set, one at a time, and marks
		/// the form changed.
		/// </summary>
		private void textBox_FileName_TextChanged(object sender, EventArgs e)
		{
			Regex regex = new Regex("[\\x2F\\x2A\\x3F\\x22\\x3C\\x3E\\x7C]+");
			for (int index = 0; index < ((Control)sender).Text.Length; ++index)
			{
				if (regex.IsMatch(((Control)sender).Text[index].ToString()))
				{
					((Control)sender).Text = ((Control)sender).Text.Remove(index, 1);
					((TextBoxBase)sender).SelectionStart = index;
				}
			}
			this.bChangedItem = true;
		}

		/// <summary>
		/// F1 opens help; every other key is ignored.
		/// </summary>
		private void FrontPanelTemplateDlg_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.F1)
				return;
			this.showHELP();
		}

		private void showHELP()
		{
			try
			{
				// The help file path is the application base directory plus the help_path resource
				// string. Errors are only logged.
				string str = AppDomain.CurrentDomain.BaseDirectory + resmgr.GetString("help_path");
				// The help viewer is opened on this dialog.
				Help.ShowHelp(this, str, HelpNavigator.Topic, "108516.html");
			}
			catch (Exception ex)
			{
				FrontPanelTemplateDlg.logger.Error("MainList: button_Help_Click : ex = " + ex.Message);
			}
		}

		/// <summary>
		/// Switches between the BW and color/grayscale panels and keeps the two sets of original
		/// quality and file type controls in step. The file type handler is called to rebuild the
		/// quality list for the new mode.
		/// </summary>
		private void comboBox_Color_mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			int colorModeIndex = this.comboBox_Color_mode.SelectedIndex;
			if (colorModeIndex == (int)CommandParam.IMAGE_MODE.BW)
			{
				this.panelBlackWhite.Visible = true;
				this.panelColorGrayscale.Visible = false;
			}
			else
			{
				this.panelBlackWhite.Visible = false;
				this.panelColorGrayscale.Visible = true;
			}
			// On HP_SUPPORT devices these eight checkboxes are disabled whenever the mode changes.
			if (this.m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.HP_SUPPORT)
				this.checkBox_ColorMode.Enabled = this.checkBox_Resolution.Enabled = this.checkBox_BWFiletype.Enabled = this.checkBox_BWOriginalImage.Enabled = this.checkBox_CFileType.Enabled = this.checkBox_COriginalImage.Enabled = this.checkBox_FileSeparation.Enabled = this.checkBox_Scanning.Enabled = false;
			// Read before the rebuild, because the file type handler replaces the quality list and
			// its selection.
			int qualityIndex = this.comboBox_quality_Color.SelectedIndex;
			this.comboBox_filetype_Color_SelectedIndexChanged(sender, e);
			if (this.comboBox_Color_mode.SelectedIndex == (int)CommandParam.IMAGE_MODE.BW)
			{
				// The BW original quality copies the color selection's index.
				this.comboBox_OriQuality_BW.SelectedIndex = this.comboBox_OriQuality_color.SelectedIndex;
				// Encrypt and JPEG with output by page, or encrypt without it, have no matching BW
				// index. The BW type falls back to TIFF if that combo is visible, and bTODefault
				// records the substitution.
				if (this.comboBox_filetype_Color.SelectedIndex == (int)CommandParam.FILE_TYPE_COLOR.ENCRYPT && this.radioButtonOutputByPageOn.Checked || this.comboBox_filetype_Color.SelectedIndex == (int)CommandParam.FILE_TYPE_COLOR.JPEG && this.radioButtonOutputByPageOn.Checked || this.comboBox_filetype_Color.SelectedIndex == (int)CommandParam.FILE_TYPE_ONE_PAGE.ENCRYPT && !this.radioButtonOutputByPageOn.Checked)
				{
					if (this.comboBox_FileType_BW.Visible)
						this.comboBox_FileType_BW.SelectedIndex = (int)CommandParam.FILE_TYPE_BW.TIFF;
					this.bTODefault = true;
				}
				else
				{
					// Otherwise the same index is used in both file type lists.
					this.comboBox_FileType_BW.SelectedIndex = this.comboBox_filetype_Color.SelectedIndex;
					this.bTODefault = false;
				}
			}
			else
			{
				// An EQUAL BW original quality becomes LOW for color; other indices carry over
				// unchanged.
				if (this.comboBox_OriQuality_BW.SelectedIndex == (int)CommandParam.ORIGINAL_QUALITY.EQUAL)
					this.comboBox_OriQuality_color.SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.LOW;
				else
					this.comboBox_OriQuality_color.SelectedIndex = this.comboBox_OriQuality_BW.SelectedIndex;
				// After a TIFF fallback, the color file type is taken from the BW combo on the way
				// back.
				if (this.bTODefault)
					this.comboBox_filetype_Color.SelectedIndex = this.comboBox_FileType_BW.SelectedIndex;
				// For encrypt types the quality index captured earlier replaces the index-1
				// default set by the file type handler.
				if (this.comboBox_filetype_Color.SelectedIndex == (int)CommandParam.FILE_TYPE_COLOR.ENCRYPT && this.radioButtonOutputByPageOn.Checked || this.comboBox_filetype_Color.SelectedIndex == (int)CommandParam.FILE_TYPE_ONE_PAGE.ENCRYPT && !this.radioButtonOutputByPageOn.Checked)
					this.comboBox_quality_Color.SelectedIndex = qualityIndex;
				this.bTODefault = false;
			}
			this.bChangedItem = true;
		}

		/// <summary>
		/// Rebuilds the color file type list for the output-by-page setting and maps the old index
		/// onto the new list. The quality selection read beforehand is then reapplied.
		/// </summary>
		private void outputByPageCheckedChanged(object sender, EventArgs e)
		{
			int fileTypeIndex = this.comboBox_filetype_Color.SelectedIndex;
			int qualityIndex = this.comboBox_quality_Color.SelectedIndex;
			this.comboBox_filetype_Color.Items.Clear();
			if (this.radioButtonOutputByPageOn.Checked)
			{
				foreach (string str in this.slstDefaultFileType)
					this.comboBox_filetype_Color.Items.Add(str);
				// Only encrypt moves between the two lists. ONE_PAGE.ENCRYPT maps to
				// COLOR.ENCRYPT; other indices are kept as they are.
				if (fileTypeIndex == (int)CommandParam.FILE_TYPE_ONE_PAGE.ENCRYPT)
					fileTypeIndex = (int)CommandParam.FILE_TYPE_COLOR.ENCRYPT;
			}
			else
			{
				foreach (string str in this.slstDefaultFileType)
				{
					// The JPEG entry is dropped by comparing text, which shifts later entries down
					// one place compared with the full list.
					if (str != this.slstDefaultFileType[(int)CommandParam.FILE_TYPE_COLOR.JPEG])
						this.comboBox_filetype_Color.Items.Add(str);
				}
				// JPEG has no place in the shorter list and becomes ONE_PAGE.TIFF. COLOR.ENCRYPT
				// moves to ONE_PAGE.ENCRYPT.
				if (fileTypeIndex == (int)CommandParam.FILE_TYPE_COLOR.JPEG)
					fileTypeIndex = (int)CommandParam.FILE_TYPE_ONE_PAGE.TIFF;
				else if (fileTypeIndex == (int)CommandParam.FILE_TYPE_COLOR.ENCRYPT)
					fileTypeIndex = (int)CommandParam.FILE_TYPE_ONE_PAGE.ENCRYPT;
			}
			this.comboBox_filetype_Color.SelectedIndex = fileTypeIndex;
			this.comboBox_quality_Color.SelectedIndex = qualityIndex;
			this.bChangedItem = true;
		}

		private void comboBox_Resolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bChangedItem = true;
		}

		private void comboBox_FileType_BW_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bChangedItem = true;
			// The BW file type index is copied straight into the color combo, so both lists must
			// share positions for the types that BW offers.
			this.comboBox_filetype_Color.SelectedIndex = this.comboBox_FileType_BW.SelectedIndex;
		}

		private void comboBox_OriQuality_BW_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bChangedItem = true;
		}

		private void comboBox_quality_Color_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bChangedItem = true;
		}

		private void checkBox_Continuous_scanning_CheckedChanged(object sender, EventArgs e)
		{
			this.bChangedItem = true;
		}

		/// <summary>
		/// Asks before leaving a grid row with unsaved edits, but only when the grid itself is the
		/// active control. Cancel keeps the current row; OK drops the edits by clearing the flag.
		/// </summary>
		private void dataGridView_WorkflowSettings_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (ActiveControl != dataGridView_WorkflowSettings)
				return;
			if (bChangedItem)
			{
				if (MessageBox.Show(this, resmgr.GetString("IDS_SAVE_LIST_CHANGE_OK"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				bChangedItem = false;
			}
		}
	}
}
