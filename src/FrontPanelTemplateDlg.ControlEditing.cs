/*
 * Handles the editing side of the front panel template form: the close confirmation, change
 * tracking, and adding or editing workflow controls and their list items. Controls are rows of
 * DataTable2 in workflowSettingsDataSet, holding title, type, instruction and property bits. The
 * items of the shown control are rows of DataTable3, and m_Items keeps item names keyed by control
 * title, rebuilt from DataTable3 after each item change. Add and edit actions open the shared
 * m_workflowControlDlg or m_workflowItemDlg, check the limits from models and title uniqueness
 * before writing, and reset the dialog afterwards. Most user edits set bChangedItem, which
 * FormClosing and the right-click row switch read before edits can be lost.
 */
using System;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;

using log4net;

using SELLELOR.Applications.MainDialog.Application;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Data.SupportModels;
using SELLELOR.Data;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI {
	public partial class FrontPanelTemplateDlg : Form {

        /// <summary>
        /// Asks only when there are unsaved edits. Yes applies the settings through the
        /// Apply-to-list handler and keeps the form open if bErrorSettings is then set. No clears
        /// bChangedItem and lets the close proceed. Any other result, such as dismissing the
        /// confirmation, cancels the close.
        /// </summary>
        private void FrontPanelTemplateDlg_FormClosing(object sender, FormClosingEventArgs e) {
            if (bChangedItem) {
                ConfirmationDlg dlg = new ConfirmationDlg(resmgr.GetString("IDS_SAVE_SETTINGS"), resmgr.GetString("IDS_WORKFLOW"));
                DialogResult res = dlg.ShowDialog(this);
                if (res == DialogResult.Yes) {
                    // Whether applying failed is read from bErrorSettings right after this call,
                    // so a failed apply keeps the form open instead of closing with the settings
                    // lost.
                    this.button_ApplyToList_Click(sender, e);
                    if (bErrorSettings) e.Cancel = true;
                }
                else if (res == DialogResult.No) {
                    // Clearing the flag is what makes No discard the edits; the close then goes
                    // ahead because e.Cancel stays false.
                    bChangedItem = false;
                }
                else e.Cancel = true;
            }
        }

        private void textBox_WorkflowName_Validated(object sender, EventArgs e) {
        }

        private void textBox_OwnerName_Validated(object sender, EventArgs e) {
        }

        private void textBox_ShareFolder_Validated(object sender, EventArgs e) {
        }

        private void textBox_FileName_Validated(object sender, EventArgs e) {
        }

        private void textBox_Password_Validated(object sender, EventArgs e) {
        }

        private void textBox_IPaddress_Validated(object sender, EventArgs e) {
        }

        private void textBox_LoginUserName_Validated(object sender, EventArgs e) {
        }

        private void textBox_LoginPassword_Validated(object sender, EventArgs e) {
        }

        private void comboBox_OriQuality_color_SelectedIndexChanged(object sender, EventArgs e) {
            // Mirrors the colour selection into the black-and-white box by position, so both lists
            // must hold their entries in the same order.
            comboBox_OriQuality_BW.SelectedIndex = comboBox_OriQuality_color.SelectedIndex;
            bChangedItem = true;
        }

		/// <summary>
		/// This and the other numbered check box handlers only set bChangedItem, which makes
		/// FormClosing and the right-click row switch ask before edits are lost.
		/// </summary>
		private void checkBox3_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}

		private void checkBox2_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}
		
		private void checkBox4_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}

		private void checkBox5_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}

		private void checkBox9_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}

		private void checkBox6_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}

		private void checkBox7_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}

		private void checkBox8_CheckedChanged(object sender, EventArgs e) {
			bChangedItem = true;
		}

        // Local IPアドレスの取得
        public static string getLocalPCAddress() {
            string strLocalIPAddress = "";
            try {
                IPHostEntry iphe = Dns.GetHostEntry(Dns.GetHostName());

                foreach (IPAddress ip in iphe.AddressList) {
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                        // IPアドレスが "127.0.0.1" でなければ、ループを抜ける
                        if (ip.ToString() != "127.0.0.1") {
                            strLocalIPAddress = ip.ToString();
                            break;
                        }
                    }
                    else if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6) {
                        // No break here, so a later IPv4 address can still replace this value.
                        strLocalIPAddress = ip.ToString();
                    }
                }
            }
            // 指定した address が null
            catch (ArgumentNullException ex) {
                // ArgumentNullException and ArgumentOutOfRangeException derive from
                // ArgumentException, so they must be caught before it. Each failure is only
                // logged, and the method returns whatever was set so far, normally the empty
                // string.
                logger.Error("FrontPanelTemplateDlg : getLocalPCAddress(): ArgumentNullException = " + ex.Message);
            }
            // 指定した address が空
            catch (ArgumentOutOfRangeException ex) {
                logger.Error("FrontPanelTemplateDlg : getLocalPCAddress(): ArgumentOutOfRangeException = " + ex.Message);
            }
            // address の解決中にエラーが発生
            catch (System.Net.Sockets.SocketException ex) {
                logger.Error("FrontPanelTemplateDlg : getLocalPCAddress(): SocketException = " + ex.Message);
            }
            // address が IPv4アドレスまたは IPv6 アドレスではない
            catch (ArgumentException ex) {
                logger.Error("FrontPanelTemplateDlg : getLocalPCAddress(): ArgumentException = " + ex.Message);
            }
            // その他の例外
            catch (Exception ex) {
                logger.Error("FrontPanelTemplateDlg : getLocalPCAddress(): Exception = " + ex.Message);
            }
            return strLocalIPAddress;
        }

        // ユーザー名
        public static string getFullUsername() {
            // The result is the USERNAME environment variable, which is null when that variable is
            // not set; any exception is logged and gives the empty string instead.
            string sUserName = string.Empty;
            try {
                string sUsr = System.Environment.GetEnvironmentVariable("USERNAME"); // ユーザー名
                string sDomainName = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName; // ドメイン名
                if (sDomainName == string.Empty) {
                    sDomainName = System.Environment.MachineName;
                }
                sUserName = sUsr;
            }
            catch (System.Net.NetworkInformation.NetworkInformationException ex) {
                logger.Error("FrontPanelTemplateDlg : getFullUsername() : NetworkInformationException: " + ex.Message);
                return string.Empty;
            }
            catch (Exception ex) {
                logger.Error("FrontPanelTemplateDlg : getFullUsername() : Exception: " + ex.Message);
                return string.Empty;
            }
            return sUserName;
        }

		private void FrontPanelTemplateDlg_HelpButtonClicked(object sender, CancelEventArgs e) {
			showHELP();
		}

		private void checkBoxAccessSettings_CheckedChanged(object sender, System.EventArgs e) {
			// When PostEndProcess reports true the handler stops at once, leaving the password
			// fields and bChangedItem as they were.
			if (this.PostEndProcess()) {
				return;
			}
			// The password field is disabled first and re-enabled only below. It is editable only
			// with BASIC support or authentication mode and the box checked; every other
			// combination leaves it disabled.
			this.label_Password.Enabled = this.textBox_Password.Enabled = false;
			if (m_deviceSettingsValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.BASIC || m_bAuthenticationMode) {
				// 認証モード
				if (this.checkBoxAccessSettings.Checked) {
					this.label_Password.Enabled = this.textBox_Password.Enabled = true;
				}
			}
			bChangedItem = true;
		}

        /* -----------------------------------------------------
         * Name     : buttonAddControl_Click()
         * Input    :
         * Return   :
         * Explain  : コントロールの追加
         * Comment  :
         * ----------------------------------------------------- */
        private void buttonAddControl_Click(object sender, EventArgs e) {

            logger.Debug("FrontPanelTemplateDlg : buttonAddControl_Click() was called...");
            try {
                // selecteditem stays null when no row is selected, and the control dialog is then
                // opened without a row to start from.
                DataGridViewRow selecteditem = null;
                if(dataGridView_WorkflowDataList.SelectedRows.Count > 0) {
                    selecteditem = dataGridView_WorkflowDataList.SelectedRows[0];
                }
                // Mode must be ADD_CONTROL before ShowDialog and must stay so until the finally
                // block, because setDefaultItems reads it to seed the first list item.
                m_workflowControlDlg.Mode       = ControlDlg.mode.ADD_CONTROL;
                m_workflowControlDlg.Control    = selecteditem;
                m_workflowControlDlg.ControlValuesList = ControlValues;

                // The limit and title checks run only after the user confirms. A full list or a
                // duplicate title shows a warning and drops what was entered, and the finally
                // block still resets the dialog.
                DialogResult dialog_result = m_workflowControlDlg.ShowDialog(this);
                if (dialog_result == DialogResult.OK) {
                    if (isMaxNumberOfControlsReached()) {
                        return;
                    }
                    if (!isNewControlTitleUnique(m_workflowControlDlg.Title)) {
                        return;
                    }
                    // List controls start with one item: in ADD mode setDefaultItems puts item1
                    // both in the returned list and in a new DataTable3 row. Other types get an
                    // empty item list under the new title.
                    if (m_workflowControlDlg.Type == (int)SELLELOR.Data.DataValue.CONTROL_TYPE.LIST) {
                        m_Items.Add(m_workflowControlDlg.Title, setDefaultItems());
                    } else {
                        m_Items.Add(m_workflowControlDlg.Title, new List<string>());
                    }
                    // New rows are stored with the SET_ITEM property value, not with the bits from
                    // getControlProperty.
                    workflowSettingsDataSet.DataTable2.AddDataTable2Row(m_workflowControlDlg.Title, m_workflowControlDlg.Type, m_workflowControlDlg.Instruction, (int)SELLELOR.Data.DataValue.CONTROL_PROPERTY.SET_ITEM);
                    m_workflowControlDlg.saveComboListData();
                    dataGridView_WorkflowDataList.ClearSelection();
                    // Selects and scrolls to the last grid row, taking the just added DataTable2
                    // row to be shown last.
                    dataGridView_WorkflowDataList.Rows[dataGridView_WorkflowDataList.Rows.Count - 1].Selected = true;
                    dataGridView_WorkflowDataList.FirstDisplayedScrollingRowIndex = dataGridView_WorkflowDataList.Rows.Count - 1;
                    // Turns the add button off once this addition reached
                    // models.Workflow_item_max.
                    disableAddControls();
                    bChangedItem = true;
                }
            }
            catch (Exception ex) {
                logger.Error("FrontPanelTemplateDlg : buttonAddControl_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            } finally {
                // Runs on every exit, including the early returns, so the shared dialog starts
                // clean for the next add or edit.
                m_workflowControlDlg.resetProperties();
            }
        }

        /* -----------------------------------------------------
         * Name     : buttonEditControl_Click()
         * Input    :
         * Return   :
         * Explain  : コントロールの編集
         * Comment  :
         * ----------------------------------------------------- */
        private void buttonEditControl_Click(object sender, EventArgs e) {

            logger.Debug("FrontPanelTemplateDlg : buttonEditControl_Click() was called...");
            try {
                // Nothing happens without a selected control row, or when the lookup below returns
                // -1.
                if(dataGridView_WorkflowDataList.SelectedRows.Count <= 0) {
                    return;
                }
                // Cell 2 of the grid row holds the control title. It is the key into DataTable2
                // column 0 and into m_Items, and it is read again after the dialog closes, before
                // the row is rewritten.
                DataGridViewRow selectedControl = dataGridView_WorkflowDataList.SelectedRows[0];
                int index = dataGridView_WorkflowDataList.SelectedRows[0].Index;
                int editedControlIndex = this.getIndexOfControlFromDataSet(selectedControl);
                if (editedControlIndex == -1) return;
                m_workflowControlDlg.Mode = ControlDlg.mode.EDIT_CONTROL;
                m_workflowControlDlg.Control = selectedControl;
                // The instruction is not read from the grid but looked up by title in DataTable2
                // column 2.
                m_workflowControlDlg.InstructionMessage = getInstruction(selectedControl.Cells[2].Value.ToString());
                m_workflowControlDlg.ControlValuesList = EditControlValues;

                DialogResult eResult = m_workflowControlDlg.ShowDialog(this);
                if (eResult == DialogResult.OK) {

                    // Keeping the same title is allowed: only a match at a row position other than
                    // editedControlIndex counts as a duplicate. A duplicate returns before the
                    // reselect below, but the finally block still resets the dialog.
                    if (!isEditedControlTitleUnique(m_workflowControlDlg.Title, editedControlIndex))
                    {
                        return;
                    }

                    // The entry under the old title is removed from m_Items and one is added under
                    // the possibly changed title. For a list, setDefaultItems in EDIT mode keeps
                    // the current DataTable3 rows, or seeds item1 when there are none, before
                    // itemlist(true) runs.
                    if (m_workflowControlDlg.Type == (int)SELLELOR.Data.DataValue.CONTROL_TYPE.LIST) {
                        if (m_Items.Contains(selectedControl.Cells[2].Value)) {
                            m_Items.Remove(selectedControl.Cells[2].Value);
                        }
                        m_Items.Add(m_workflowControlDlg.Title, setDefaultItems());

                        itemlist(true);

                    } else {
                        if (m_Items.Contains(selectedControl.Cells[2].Value)) {
                            m_Items.Remove(selectedControl.Cells[2].Value);
                        }
                        m_Items.Add(m_workflowControlDlg.Title, new List<string>());

                        // A non-list control has no items, so DataTable3 is emptied before
                        // itemlist(false).
                        workflowSettingsDataSet.DataTable3.Clear();

                        itemlist(false);
                    }

                    // Passes the old title cell value, so the DataTable2 row is found before its
                    // title is overwritten with the dialog's one.
                    setNewControlValuesFromDialog(selectedControl.Cells[2].Value);
                    m_workflowControlDlg.saveComboListData();
                    // Only a change reported by the dialog marks the settings as changed;
                    // confirming with nothing changed leaves bChangedItem as it was.
                    if (m_workflowControlDlg.ItemChanged)
                    {
                        bChangedItem = true;
                    }
                }
                // Reached after OK and after Cancel; restores the selection and scroll position of
                // the edited row by its grid index.
                dataGridView_WorkflowDataList.ClearSelection();
                dataGridView_WorkflowDataList.Rows[index].Selected = true;
                dataGridView_WorkflowDataList.FirstDisplayedScrollingRowIndex = index;
            } catch (Exception ex) {
                logger.Error("FrontPanelTemplateDlg : buttonEditControl_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            } finally {
                m_workflowControlDlg.resetProperties();
            }
        }

        private List<string> setDefaultItems()
        {
            List<string> defaultItems = new List<string>();
            // In ADD mode, or in EDIT mode with no item rows, a single item1 is seeded and also
            // written to DataTable3, so the table and the returned list agree. Otherwise the list
            // copies column 0 of every DataTable3 row. Example: editing a list whose table holds a
            // and b returns [a, b] and writes nothing.
            if (m_workflowControlDlg.Mode == ControlDlg.mode.ADD_CONTROL || (m_workflowControlDlg.Mode == ControlDlg.mode.EDIT_CONTROL && workflowSettingsDataSet.DataTable3.Count <= 0))
            {
                defaultItems.Add("item1");
                workflowSettingsDataSet.DataTable3.AddDataTable3Row(defaultItems[0]);
            }
            else
            {
                foreach (DataRow dr in workflowSettingsDataSet.DataTable3.Rows)
                {
                    defaultItems.Add(dr[0].ToString());
                }
            }
            return defaultItems;
        }

        private string getAccessSettingsFromControl() {
            // Unchecked gives the none text and checked gives the published text, both from the
            // resource manager.
            return (checkBoxAccessSettings.Checked == false) ?  resmgr.GetString("IDS_ACCESS_SETTINGS_NONE") : resmgr.GetString("IDS_ACCESS_SETTINGS_PUBLISHED");
        }

        private bool isMaxNumberOfControlsReached() {

            bool isMaxReached = false;
            // With models.Workflow_item_max of 5 and five DataTable2 rows the result is true and
            // the warning shows; at four rows another control may still be added.
            if(workflowSettingsDataSet.DataTable2.Rows.Count >= models.Workflow_item_max) {
                isMaxReached = true;
                MessageBox.Show(this, resmgr.GetString("exc_list_max"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return isMaxReached;
        }

        private void disableAddControls() {
            // Uses the same limit as isMaxNumberOfControlsReached, so the add button is off
            // exactly when an add would be refused.
            if(workflowSettingsDataSet.DataTable2.Rows.Count >= models.Workflow_item_max) {
                buttonAddControl.Enabled = false;
            } else {
                buttonAddControl.Enabled = true;
            }
        }

        private bool isNewControlTitleUnique(string newControlTitle) {
            bool isUnique = true;
            // Titles are compared case-sensitively as strings. The loop does not stop at a match,
            // so a warning is shown for every row with that title.
            foreach(DataRow dtRow in workflowSettingsDataSet.DataTable2.Rows) {
                if(dtRow[0].ToString().Equals(newControlTitle)) {
                    isUnique = false;
                    MessageBox.Show(this, resmgr.GetString("exc_list_ovewrite"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return isUnique;
        }

        private bool isEditedControlTitleUnique(string sNewControlTitle, int nEditedControlIndex)
        {
            bool isUnique = true;
            int iIndex = 0;
            // Row positions are counted in table order, the same order
            // getIndexOfControlFromDataSet uses. Example: rows A, B and C while editing B at
            // position 1; renaming to B matches only position 1 and is allowed, renaming to C
            // matches position 2 and is refused after one warning.
            foreach (DataRow dtRow in workflowSettingsDataSet.DataTable2.Rows)
            {
                if (dtRow[0].ToString().Equals(sNewControlTitle) && nEditedControlIndex != iIndex)
                {
                    MessageBox.Show(this, resmgr.GetString("exc_list_ovewrite"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isUnique = false;
                    break;
                }
                iIndex++;
            }
            return isUnique;
        }

        /// <summary>
        /// Bit nMULTIPLE means multiple selection (the multiple-item button is checked and the one-item
        /// button is not), nNEWITEM marks new-item entry, and nALLOWNOSELECT marks no-select. For example,
        /// multiple selection plus no-select gives 0x11.
        /// </summary>
        private int getControlProperty() {
            // Reads the radio buttons and check boxes of this form as they are at call time, not
            // any stored property.
            int controlProperty = 0;
            if(radioButton_oneitem.Checked == false && radioButton_multipleitem.Checked == true) {
                controlProperty |= nMULTIPLE;
            }
            if(checkBox_NewItem.Checked == true) {
                controlProperty |= nNEWITEM;
            }
            if(checkBox_noselect.Checked == true) {
                controlProperty |= nALLOWNOSELECT;
            }
            return controlProperty;
        }

        private int getIndexOfControlFromDataSet(DataGridViewRow selectedControl) {
            int index = -1;  // the index starts at zero
            // The result is -1 only for a null row or an empty DataTable2; when no title matches,
            // the loop runs out and the last row's position is returned. String Equals against the
            // cell value object matches only when that value is a string with the same text.
            if (selectedControl != null)
            {
                foreach (DataRow dtRow in workflowSettingsDataSet.DataTable2.Rows)
                {
                    ++index;
                    if (dtRow[0].ToString().Equals(selectedControl.Cells[2].Value))
                    {
                        break;
                    }
                }
            }
            return index;
        }

        private string getInstruction(string itemName)
        {
            // Stays empty when no row has the given title.
            string instruction = "";
            foreach (DataRow dtRow in workflowSettingsDataSet.DataTable2.Rows)
            {
                if (dtRow[0].ToString().Equals(itemName))
                {
                    instruction = dtRow[2].ToString();
                    break;
                }
            }
            return instruction;
        }
        
        private void setNewControlValuesFromDialog(object sTitle) {
            // The == here compares object references, so a row is updated only when its title cell
            // holds the same object as the value passed in.
            foreach(DataRow dtRow in workflowSettingsDataSet.DataTable2.Rows) {
                if (dtRow[0] == sTitle) {
                    // Type, title and instruction come from the dialog, while the property bits
                    // come from this form's own radio buttons and check boxes.
                    dtRow[1] = m_workflowControlDlg.Type;
                    dtRow[0] = m_workflowControlDlg.Title;
                    dtRow[2] = m_workflowControlDlg.Instruction;
                    dtRow[3] = this.getControlProperty();
                    // AcceptChanges commits every pending edit of DataTable2 and marks its rows
                    // unchanged; the loop then stops at this first match.
                    workflowSettingsDataSet.DataTable2.AcceptChanges();
                    break;
                }
            }
        }
        
        /* -----------------------------------------------------
         * Name     : buttonAddItem_Click()
         * Input    :
         * Return   :
         * Explain  : アイテムの追加
         * Comment  :
         * ----------------------------------------------------- */
        private void buttonAddItem_Click(object sender, EventArgs e) {

            logger.Debug("FrontPanelTemplateDlg : buttonAddItem_Click() was called...");
            try {
                // Items belong to the selected control; its title from cell 2 is the m_Items key
                // rebuilt below.
                if(dataGridView_WorkflowDataList.SelectedRows.Count <= 0) {
                    return;
                }
                string selectedControllTitle = dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString();
                m_workflowItemDlg.Mode = InputDlg.mode.ADD;
                m_workflowItemDlg.DialogTitle = resmgr.GetString("IDS_ADD_ITEM_TITLE");
                m_workflowItemDlg.InputValuesList = ItemValues;

                // This dialog is shown without an owner window, unlike in the edit handler.
                if (m_workflowItemDlg.ShowDialog() == DialogResult.OK) {
                    if (isMaxNumberofItemsReached()) {
                        return;
                    }
                    if (!isNewItemNameUnique(m_workflowItemDlg.InputValue)) {
                        return;
                    }
                    // The item goes into DataTable3 first, then the control's m_Items entry is
                    // replaced with a fresh copy of all DataTable3 rows, so both keep the same
                    // order.
                    workflowSettingsDataSet.DataTable3.AddDataTable3Row(m_workflowItemDlg.InputValue);
                    m_Items.Remove(selectedControllTitle);
                    m_Items.Add(selectedControllTitle, getNewItemsFromDataSet());

                    dataGridView_ItemList.ClearSelection();
                    // Selects and scrolls to the last item row, taking the added row to be shown
                    // last.
                    dataGridView_ItemList.Rows[dataGridView_ItemList.Rows.Count - 1].Selected = true;
                    dataGridView_ItemList.FirstDisplayedScrollingRowIndex = dataGridView_ItemList.Rows.Count - 1;
                    disableAddItem();
                    bChangedItem = true;
                }
            } catch (Exception ex) {
                logger.Error("FrontPanelTemplateDlg : buttonAddItem_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            } finally {
                // Clearing InputValue on every exit keeps the next use of the dialog from starting
                // with this text.
                m_workflowItemDlg.InputValue = String.Empty;
            }
        }

        private bool isMaxNumberofItemsReached() {
            bool isMaxReached = false;
            // Same pattern as the control limit, but for items against
            // models.Workflow_itemlist_max.
            if (workflowSettingsDataSet.DataTable3.Rows.Count >= models.Workflow_itemlist_max) {
                isMaxReached = true;
                MessageBox.Show(this, resmgr.GetString("exc_list_max"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return isMaxReached;
        }

        private void disableAddItem() {
            // Cell 1 holds the raw type number, since CellFormatting changes only what is painted,
            // so it is compared with the LIST value as decimal text. A selected control row is
            // required. Non-list controls never allow adding items.
            if (dataGridView_WorkflowDataList.SelectedRows[0].Cells[1].Value.ToString().Equals(((Int32)(DataValue.CONTROL_TYPE.LIST)).ToString())) {
                if(workflowSettingsDataSet.DataTable3.Rows.Count >= models.Workflow_itemlist_max) {
                    buttonAddItem.Enabled = false;
                } else {
                    buttonAddItem.Enabled = true;
                }
            } else {
                buttonAddItem.Enabled = false;
            }
        }

        private bool isNewItemNameUnique(string sName) {
            bool isUnique = true;
            // Like the title check: case-sensitive, without stopping, one warning per match.
            foreach (DataRow dtRow in workflowSettingsDataSet.DataTable3.Rows) {
                if (dtRow[0].ToString().Equals(sName)) {
                    isUnique = false;
                    MessageBox.Show(this, resmgr.GetString("exc_list_ovewrite"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return isUnique;
        }

        private void disableNewWorkflow() {
            // The count from getDataCountOnDevice(true) is compared with models.Workflow_Max; at
            // or above it no new workflow can be added.
            int count = getDataCountOnDevice(true);
            if(count >= models.Workflow_Max) {
                button_AddWorkflow.Enabled = false;
            } else {
                button_AddWorkflow.Enabled = true;
            }
        }


        /* -----------------------------------------------------
         * Name     : buttonEditItem_Click()
         * Input    :
         * Return   :
         * Explain  : アイテムの編集
         * Comment  :
         * ----------------------------------------------------- */
        private void buttonEditItem_Click(object sender, EventArgs e) {

            logger.Debug("FrontPanelTemplateDlg : buttonEditItem_Click() was called...");
            try {
                // Requires a selected item row; the selected control row in the other grid is read
                // as well and must exist.
                if(dataGridView_ItemList.SelectedRows.Count <= 0) {
                    return;
                }

                string selectedControllTitle = dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString();
                DataGridViewRow selectedItem = dataGridView_ItemList.SelectedRows[0];
                // -1 here means an empty DataTable3; a name that is not found yields the last
                // row's position instead.
                int editedItemIndex = this.getIndexOfItemFromDataSet(selectedItem);
                if (editedItemIndex == -1) return;
                m_workflowItemDlg.Mode = InputDlg.mode.EDIT;
                m_workflowItemDlg.DialogTitle = resmgr.GetString("IDS_EDIT_ITEM_TITLE");
                // EDIT mode starts the dialog with the current item text from column
                // ItemDlg.INDEX_ITEM.
                m_workflowItemDlg.InputValue = selectedItem.Cells[ItemDlg.INDEX_ITEM].Value.ToString();
                m_workflowItemDlg.InputValuesList = ItemValues;
                DialogResult res = m_workflowItemDlg.ShowDialog(this);
                if (res == DialogResult.OK) {
                    // Keeping the same name is allowed: only a match at another position counts as
                    // a duplicate.
                    if (!isEditedItemNameUnique(m_workflowItemDlg.InputValue, editedItemIndex)) { 
                        return; 
                    }
                    // Passes the old cell value so the row is found before its name changes, then
                    // rebuilds the control's m_Items entry from the updated DataTable3.
                    setNewItemValueFromDialog(selectedItem.Cells[ItemDlg.INDEX_ITEM].Value);
                    m_Items.Remove(selectedControllTitle);
                    m_Items.Add(selectedControllTitle, getNewItemsFromDataSet());
                    // Only a change the dialog reports sets bChangedItem.
                    if (m_workflowItemDlg.ValueChanged) {
                        bChangedItem = true;
                    }
                }
                // Runs after OK or Cancel to repaint the list and scroll back to the edited row.
                dataGridView_ItemList.Refresh();
                dataGridView_ItemList.FirstDisplayedScrollingRowIndex = selectedItem.Index;
            } catch (Exception ex) {
                logger.Error("FrontPanelTemplateDlg : buttonEditItem_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            } finally {
                m_workflowItemDlg.InputValue = String.Empty;
            }

        }

        private int getIndexOfItemFromDataSet(DataGridViewRow editedItem) {
            int index = -1;  // the index starts at zero
            if (editedItem != null)
            {
                foreach (DataRow dtRow in workflowSettingsDataSet.DataTable3.Rows)
                {
                    ++index;
                    // Both sides are turned into strings here, so values match by text whatever
                    // the cell type. When nothing matches, the result is again the last row's
                    // position.
                    if (dtRow[0].ToString().Equals(editedItem.Cells[ItemDlg.INDEX_ITEM].Value.ToString()))
                    {
                        break;
                    }
                }
            }
            return index;
        }

        private bool isEditedItemNameUnique(string sNewItemName, int nEditedItemIndex)
        {
            bool isUnique = true;
            int iIndex = 0;
            // Same position rule as isEditedControlTitleUnique, applied to DataTable3.
            foreach (DataRow dtRow in workflowSettingsDataSet.DataTable3.Rows)
            {
                if (dtRow[0].ToString().Equals(sNewItemName) && nEditedItemIndex != iIndex)
                {
                    MessageBox.Show(this, resmgr.GetString("exc_list_ovewrite"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isUnique = false;
                    break;
                }
                iIndex++;
            }
            return isUnique;
        }
                
        
        private void setNewItemValueFromDialog(object sName) {
            // Reference comparison as in setNewControlValuesFromDialog; no AcceptChanges is called
            // here, so the change is not committed in this method.
            foreach (DataRow dtRow in workflowSettingsDataSet.DataTable3.Rows) {
                if(dtRow[0] == sName) {
                    dtRow[0] = m_workflowItemDlg.InputValue;
                    break;
                }
            }
        }

        private List<string> getNewItemsFromDataSet() {
            // Returns a new list on each call, empty when DataTable3 has no rows, so later table
            // changes do not alter an entry already stored in m_Items.
            List<string> newItems = new List<string>();
            if (workflowSettingsDataSet.DataTable3.Rows.Count > 0) {
                foreach(DataRow dtRow in workflowSettingsDataSet.DataTable3.Rows) {
                    newItems.Add(dtRow[0].ToString());
                }
            }
            return newItems;
        }
        
        private void dataGridView_WorkflowDataList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Column 0 shows a one-based position instead of stored data, so row index 0 displays
            // 1. Column 1 turns the stored type number into its name through
            // ControlDlg.getTypeName; only the painted value changes.
            if (e.ColumnIndex == 0) {
                e.Value = e.RowIndex + 1;
            }

            if ((e.ColumnIndex == 1) && (e.Value != null)) {
                e.Value = ControlDlg.getTypeName(Convert.ToInt32(e.Value.ToString()));
            }
        }

        private void dataGridView_ItemList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Same one-based numbering for the item list.
            if (e.ColumnIndex == 0) {
                e.Value = e.RowIndex + 1;
            }
        }

        private void radioButtonOutputByPageOn_CheckedChanged(object sender, EventArgs e) {
            // Delegates to outputByPageCheckedChanged. The Off button's handler does nothing, so a
            // switch in either direction is handled once, through this button's change event.
            outputByPageCheckedChanged(sender, e);
        }

        private void radioButtonOutputByPageOff_CheckedChanged(object sender, EventArgs e) {
        }

        private void radioButton_oneitem_CheckedChanged(object sender, EventArgs e) {
            // Writes the new property bits into cell 4 of the selected control and sets
            // bPropertyChanged. CheckedChanged also fires when code sets Checked, so bChangedItem
            // is set only by the Click handlers below.
            setItemControlSettings();
            bPropertyChanged = true;
        }

        private void radioButton_multipleitem_CheckedChanged(object sender, EventArgs e) {
            setItemControlSettings();
            bPropertyChanged = true;
        }

        private void checkBox_noselect_CheckedChanged(object sender, EventArgs e) {
            // Only updates cell 4; the user-driven change mark comes from checkBox_noselect_Click.
            setItemControlSettings();
        }

        private void checkBox_NewItem_CheckedChanged(object sender, EventArgs e) {
            setItemControlSettings();
        }

        private void setItemControlSettings() {
            // Without a selected control row the new bits are not recorded anywhere.
            if (dataGridView_WorkflowDataList.SelectedRows.Count > 0) {
                dataGridView_WorkflowDataList.SelectedRows[0].Cells[4].Value = getControlProperty();
            }
        }

        private void checkBoxAccessSettings_EnabledChanged(object sender, EventArgs e) {
            // The Published label follows the check box's enabled state.
            if (checkBoxAccessSettings.Enabled == true) {
                labelPublished.Enabled = true;
            } else {
                labelPublished.Enabled = false;
            }
        }

        private void dataGridView_WorkflowSettings_MouseDown(object sender, MouseEventArgs e) {

            // The hit test runs for every button, because prevIndex is updated below for every
            // click that does not return early.
            DataGridView.HitTestInfo hitTest = dataGridView_WorkflowSettings.HitTest(e.X, e.Y);
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                // Right clicks outside the rows, where RowIndex is -1, do nothing.
                if (hitTest.RowIndex < 0 || hitTest.RowIndex >= dataGridView_WorkflowSettings.Rows.Count) {
                    return;
                }

                bool bAlreadySelected = false;
                // A click on the single row already selected is not a switch and needs no
                // confirmation.
                if (dataGridView_WorkflowSettings.SelectedRows.Count == 1 && hitTest.RowIndex == dataGridView_WorkflowSettings.SelectedRows[0].Index) {
                    bAlreadySelected = true;
                }
 
                if(!bAlreadySelected && bChangedItem){
                    // Switching to another workflow with unsaved changes asks for confirmation.
                    // Cancel sets bRightClickCancelled and returns without selecting the row. OK discards the
                    // pending changes.
                    if (MessageBox.Show(this, resmgr.GetString("IDS_SAVE_LIST_CHANGE_OK"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) {
                        bRightClickCancelled = true;
                        return;
                    }
                    bChangedItem = false;
                }

                // Selects the clicked row, brings this form to the front and opens the context
                // menu at the mouse position, relative to the grid.
                dataGridView_WorkflowSettings.Rows[hitTest.RowIndex].Selected = true;
                Activate();
                contextMenuStrip1.Show(dataGridView_WorkflowSettings, e.Location);
            }
            // Any click that reaches here records the row under the pointer, -1 when it is outside
            // the rows; the early returns above skip this.
            prevIndex = hitTest.RowIndex;
        }

        private void dataGridView_WorkflowDataList_MouseDown(object sender, MouseEventArgs e) {

            // A right click moves the selection to the row under the pointer, so the edit actions
            // work on that row; clicks outside the rows change nothing.
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                DataGridView.HitTestInfo hitTest = dataGridView_WorkflowDataList.HitTest(e.X, e.Y);
                if (hitTest.RowIndex < 0 || hitTest.RowIndex >= dataGridView_WorkflowDataList.Rows.Count) {
                    return;
                }
                dataGridView_WorkflowDataList.ClearSelection();
                dataGridView_WorkflowDataList.Rows[hitTest.RowIndex].Selected = true;
            }
        }

        private void dataGridView_ItemList_MouseDown(object sender, MouseEventArgs e) {
            // Same right-click selection for the item list.
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                DataGridView.HitTestInfo hitTest = dataGridView_ItemList.HitTest(e.X, e.Y);
                if (hitTest.RowIndex < 0 || hitTest.RowIndex >= dataGridView_ItemList.Rows.Count) {
                    return;
                }
                dataGridView_ItemList.ClearSelection();
                dataGridView_ItemList.Rows[hitTest.RowIndex].Selected = true;
            }
        }

        private void button_Close_Click(object sender, EventArgs e) {

        }

        private void checkBox_noselect_Click(object sender, EventArgs e) {
            // Click is raised by the user's mouse or keyboard action, not when code sets Checked,
            // so only user edits mark the settings as changed.
            bChangedItem = true;
        }

        private void checkBox_NewItem_Click(object sender, EventArgs e) {
            bChangedItem = true;
        }

        private void radioButton_multipleitem_Click(object sender, EventArgs e) {
            // bPropertyChanged is set by the CheckedChanged handler, which runs before Click when
            // the user picks this button, so a real change marks the settings as changed.
            if (bPropertyChanged) {
                bChangedItem = true;
            }

        }

        private void radioButton_oneitem_Click(object sender, EventArgs e) {
            if (bPropertyChanged) {
                bChangedItem = true;
            }
        }

    }
}
