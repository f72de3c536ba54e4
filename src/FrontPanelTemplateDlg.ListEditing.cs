/*
 * Handles reordering, removal and selection refresh for the dialog's two grids: the control list
 * in dataGridView_WorkflowDataList, backed by DataTable2, and the item list in
 * dataGridView_ItemList, backed by DataTable3. Moves swap cell values between neighbouring grid
 * rows, then select the moved row and re-run the selection logic so the buttons and item list
 * match the new position. The control selection handler decodes the bit flags in column 4 into the
 * radio buttons and check boxes, and reloads DataTable3 from m_Items, keyed by the control name in
 * column 2. m_Items and bChangedItem are shared state: item moves write the reordered list back
 * into m_Items, while control moves and removals set bChangedItem. A folder browser that accepts
 * only shared folders and a lookup of the workflow number in DataTable1 complete the set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.IO;

using SELLELOR.Data.FolderOperator;
using SELLELOR.Controller.SendFileController;
using SELLELOR.Applications.MainDialog.GUI;

using log4net;

using System.Xml.Serialization;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI {
  public partial class FrontPanelTemplateDlg : Form {

    /**
    * @brief Down button Click Event handler
    * @return void
    */
    private void button_itemDown_Click(object sender, EventArgs e) {
      logger.Debug("FrontPanelTemplateDlg : button_itemDown_Click() was called...");

      string item;

      int before_index = -1;

      try {
        // Moving needs at least two items; with zero or one row the method returns before touching
        // the selection.
        if (this.workflowSettingsDataSet.DataTable3.Rows.Count > 1) {
          before_index = this.dataGridView_ItemList.SelectedRows[0].Index;
          // The selected value is saved first because the swap below overwrites its cell before it
          // is written to the row underneath.
          item = (string)dataGridView_ItemList.SelectedRows[0].Cells[ItemDlg.INDEX_ITEM].Value;
        } else {
          return;
        }

        //1番下の行だった場合はなにもしない
        if (before_index >= this.workflowSettingsDataSet.DataTable3.Rows.Count - 1) {
          // Indexes are 0-based, so with 3 rows the bottom row has index 2, which equals Count -
          // 1, and it stays where it is.
          return;
        }

        // 選択行の値を入れ替え
        dataGridView_ItemList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
        // Only the item cell values trade places; the DataTable3 rows stay put. Example: items A,
        // B, C with B selected at index 1 become A, C, B.
        dataGridView_ItemList.Rows[before_index].Cells[ItemDlg.INDEX_ITEM].Value = dataGridView_ItemList.Rows[before_index + 1].Cells[ItemDlg.INDEX_ITEM].Value.ToString();
        dataGridView_ItemList.Rows[before_index + 1].Cells[ItemDlg.INDEX_ITEM].Value = item;

        // The old selection is cleared so that only the row now holding the moved value, at index
        // + 1, ends up selected and scrolled into view.
        foreach (DataGridViewRow r in dataGridView_ItemList.SelectedRows) {
          r.Selected = false;
        }

        dataGridView_ItemList.Rows[before_index + 1].Selected = true;
        dataGridView_ItemList.FirstDisplayedScrollingRowIndex = before_index + 1;

        // The click handler recomputes the button state for the item's new position.
        dataGridView_ItemList_Click(sender, e);

        // The reordered list is rebuilt from DataTable3 and stored under the control name in
        // column 2 of the selected control row, so the selection handler reloads it in this order
        // later.
        m_Items[dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString()] = getNewItemsFromDataSet();
      } catch (Exception ex) {
        // Any failure, such as having no selected row, is logged and reported with a generic error
        // box; cells already swapped are left as they are.
        logger.Error("FrontPanelTemplateDlg : button_itemDown_Click(): ex = " + ex.Message);

        MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
      }
    }

    private void dataGridView_ItemList_SelectionChanged(object sender, EventArgs e) {
      // Every selection change, not only a click, goes through the click handler's button updates.
      dataGridView_ItemList_Click(sender, e);
    }

    private void dataGridView_WorkflowDataList_SelectionChanged(object sender, EventArgs e) {

      logger.Debug("FrontPanelTemplateDlg : dataGridView_WorkflowDataList_SelectionChanged() was called...");

      try {
        this.errorProvider1.SetError(this.labelSelectionList, "");

        // With no control row selected, the item list, the move, edit and remove buttons are
        // turned off and DataTable3 is emptied, so no stale items remain visible.
        if (dataGridView_WorkflowDataList.SelectedRows.Count <= 0) {
          this.itemlist(false);
          this.button_DataListUP.Enabled = false;
          this.button_DataListDown.Enabled = false;
          this.buttonEditControl.Enabled = false;
          this.btnRemove.Enabled = false;
          this.workflowSettingsDataSet.DataTable3.Clear();
          return;
        }

        // Column 2 is the control name and key into m_Items. Column 4 is the bit-flag setting
        // value.
        string controlName = dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString();
        // Convert.ToInt32 reads the cell value whether it is stored as a number or as numeric
        // text, which matters because the move handlers write these cells back as strings.
        int settingvalue = Convert.ToInt32(dataGridView_WorkflowDataList.SelectedRows[0].Cells[4].Value);

        ///////////////////////////////////////////////////////
        // チェックボックスの初期化
        ///////////////////////////////////////////////////////
        this.checkBox_NewItem.Checked = this.checkBox_noselect.Checked = false;
        // Defaults are set first (both check boxes off, one-item mode, edit and remove on); the
        // flag bits below then override only what they carry.
        this.buttonEditControl.Enabled = this.btnRemove.Enabled = this.radioButton_oneitem.Checked = true;

        // Bit nMULTIPLE of the setting value selects multiple-item mode. bPropertyChanged is raised
        // before the radio button changes so its change handler does not treat this load as a user
        // edit.
        if ((settingvalue & nMULTIPLE) != 0) {
          this.bPropertyChanged = true; //bPropertyChanged = trueの間はチェックボックスの変更を通知しない
          radioButton_multipleitem.Checked = true;
        } else {
          this.bPropertyChanged = true; //bPropertyChanged = trueの間はチェックボックスの変更を通知しない
          radioButton_oneitem.Checked = true;
        }

        // The flag is already false again when the check boxes below are set.
        this.bPropertyChanged = false; //bPropertyChanged = falseに戻します

        // Bit nALLOWNOSELECT is the no-select flag and bit nNEWITEM is the new-item flag. They are
        // independent of bit nMULTIPLE, so any mix of the three can be set.
        if ((settingvalue & nALLOWNOSELECT) != 0) {
          // Example: a value with the nMULTIPLE and nNEWITEM bits set but not nALLOWNOSELECT gives
          // multiple-item mode, no-select off and new-item on.
          checkBox_noselect.Checked = true;
        }

        if ((settingvalue & nNEWITEM) != 0) {
          checkBox_NewItem.Checked = true;
        }

        ///////////////////////////////////////////////////////
        // リストボックスアイテムの更新
        ///////////////////////////////////////////////////////
        List<string> items = (List<string>)this.m_Items[controlName];

        // DataTable3 is emptied for every selected control, but it is refilled only when column 1
        // holds the ItemMode.MULTIITEM value; any other type leaves the item list empty and
        // disabled.
        workflowSettingsDataSet.DataTable3.Clear();

        if (dataGridView_WorkflowDataList.SelectedRows[0].Cells[1].Value.ToString() == ((int)ItemMode.MULTIITEM).ToString()) {

          // A null or empty stored list adds no rows, yet the item list is still enabled so items
          // can be added.
          if (items != null && items.Count != 0) {
            foreach (string keyString in items) {
              workflowSettingsDataSet.DataTable3.AddDataTable3Row(keyString);
            }
          }

          // AcceptChanges marks the loaded rows as unchanged, so loading them does not count as an
          // edit of the table.
          workflowSettingsDataSet.DataTable3.AcceptChanges();

          itemlist(true);
        } else {
          itemlist(false);
        }

        // Edit button, Up,Down button update
        itemListSelect(sender, e);

        disableAddItem();

        //二つ以上選択されているときはUP,Down,Editボタンを無効化
        if (this.dataGridView_WorkflowDataList.SelectedRows.Count > 1) {
          // With two or more control rows selected, the item list and the edit and move buttons
          // are turned off because they act on SelectedRows[0] alone; Remove stays on, as
          // btnRemove_Click handles every selected row.
          this.itemlist(false);
          this.buttonEditControl.Enabled = false;
          this.button_DataListUP.Enabled = false;
          this.button_DataListDown.Enabled = false;
        } else if (this.dataGridView_WorkflowDataList.SelectedRows.Count == 1) {
          this.buttonEditControl.Enabled = true;

          // The first row cannot move up and the last cannot move down. Example: with 4 rows in
          // DataTable2, index 3 disables Down and index 0 disables Up.
          if (this.dataGridView_WorkflowDataList.SelectedRows[0].Index == 0) {
            this.button_DataListUP.Enabled = false;
          } else {
            this.button_DataListUP.Enabled = true;
          }

          if (this.dataGridView_WorkflowDataList.SelectedRows[0].Index == this.workflowSettingsDataSet.DataTable2.Rows.Count - 1) {
            this.button_DataListDown.Enabled = false;
          } else {
            this.button_DataListDown.Enabled = true;
          }
        }
      } catch (Exception ex) {
        logger.Error("FrontPanelTemplateDlg : dataGridView_WorkflowDataList_SelectionChanged(): ex = " + ex.Message);

        MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
      }
    }

    private void tabControl_workflow_Selected(object sender, TabControlEventArgs e) {
      // Switching tabs empties and disables the item list before workFlowListSelect refreshes the
      // state that depends on the selection.
      this.workflowSettingsDataSet.DataTable3.Clear();

      this.itemlist(false);

      this.workFlowListSelect(sender, e);
    }

    private void btnRemove_Click(object sender, EventArgs e) {
      logger.Debug("FrontPanelTemplateDlg : btnRemove_Click() was called...");

      try {
        if (dataGridView_WorkflowDataList.SelectedRows.Count <= 0) {
          return;
        }

        // Names are collected before any deletion, so the loop below works from a fixed list
        // instead of the grid's live selection.
        List<String> controlNames = new List<String>();

        for (int i = 0; i < dataGridView_WorkflowDataList.SelectedRows.Count; i++) {
          controlNames.Add(dataGridView_WorkflowDataList.SelectedRows[i].Cells[2].Value.ToString());
        }

        // The grid sees the removal only once it is done: under Mono it selects a row that is
        // already gone from the table while a row is deleted.
        dataTable2BindingSource1.RaiseListChangedEvents = false;
        // Events stay off for the whole loop and are raised once at the end with ResetBindings.
        foreach (String controlName in controlNames) {
          DataRowCollection rows = this.workflowSettingsDataSet.DataTable2.Rows;
          foreach (WorkflowSettingsDataSet.DataTable2Row row in rows) {
            // Rows are matched by ItemName against the name from column 2; only the first matching
            // row is deleted for each name.
            if (row.ItemName == controlName) {
              // The name's item list is dropped along with its row so m_Items holds no entry for a
              // control that is gone.
              m_Items.Remove(controlName); 

              row.Delete();
              this.workflowSettingsDataSet.DataTable2.AcceptChanges();
              // Leaving the loop right after the deletion is required, since AcceptChanges removes
              // the deleted row from the collection being enumerated.
              break;
            }
          }
        }

        this.workflowSettingsDataSet.DataTable2.AcceptChanges();
        dataTable2BindingSource1.RaiseListChangedEvents = true;
        // ResetBindings(false) makes the grid reread the whole list once; false means the schema
        // itself has not changed.
        dataTable2BindingSource1.ResetBindings(false);

        this.workFlowListSelect(sender, e);

        disableAddControls();

        // bChangedItem records that the control list differs from what was loaded.
        bChangedItem = true;
      } catch (Exception ex) {
        logger.Error("FrontPanelTemplateDlg : btnRemove_Click(): ex = " + ex.Message);

        MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
      }
    }

    /**
    * @brief Up button Click Event handler
    * @return void
    */
    private void button_DataListUP_Click(object sender, EventArgs e) {
      logger.Debug("FrontPanelTemplateDlg : button_DataListUP_Click() was called...");

      string fname = null;
      int ftype = -1;
      string instruction = null;
      int property = -1;

      int before_index = -1;

      try {
        if (this.workflowSettingsDataSet.DataTable2.Rows.Count > 1) {
          before_index = this.dataGridView_WorkflowDataList.SelectedRows[0].Index;
          // All four data cells of the selected row are saved because the row above overwrites
          // them next.
          fname = dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString();
          ftype = Convert.ToInt32(dataGridView_WorkflowDataList.SelectedRows[0].Cells[1].Value);
          instruction = dataGridView_WorkflowDataList.SelectedRows[0].Cells[3].Value.ToString();
          property = Convert.ToInt32(dataGridView_WorkflowDataList.SelectedRows[0].Cells[4].Value);
        } else {
          return;
        }

        //1番上の行だった場合はなにもしない
        if (before_index == 0) {
          // Row 0 has nothing above it, so moving up does nothing.
          return;
        }

        // 選択行の値を入れ替え
        dataGridView_WorkflowDataList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
        // Sort arrows are cleared on all five columns because the manual order no longer follows a
        // column sort.
        dataGridView_WorkflowDataList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.None;
        dataGridView_WorkflowDataList.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.None;
        dataGridView_WorkflowDataList.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.None;
        dataGridView_WorkflowDataList.Columns[4].HeaderCell.SortGlyphDirection = SortOrder.None;
        // Columns 1 to 4 are swapped with the row above while column 0 stays in place. Example: P
        // at index 1 and Q at index 2 with Q selected leave Q's values at index 1 and P's at index
        // 2.
        dataGridView_WorkflowDataList.Rows[before_index].Cells[1].Value = dataGridView_WorkflowDataList.Rows[before_index - 1].Cells[1].Value.ToString();
        dataGridView_WorkflowDataList.Rows[before_index].Cells[2].Value = dataGridView_WorkflowDataList.Rows[before_index - 1].Cells[2].Value.ToString();
        dataGridView_WorkflowDataList.Rows[before_index].Cells[3].Value = dataGridView_WorkflowDataList.Rows[before_index - 1].Cells[3].Value.ToString();
        dataGridView_WorkflowDataList.Rows[before_index].Cells[4].Value = dataGridView_WorkflowDataList.Rows[before_index - 1].Cells[4].Value.ToString();
        dataGridView_WorkflowDataList.Rows[before_index - 1].Cells[1].Value = ftype;
        dataGridView_WorkflowDataList.Rows[before_index - 1].Cells[2].Value = fname;
        dataGridView_WorkflowDataList.Rows[before_index - 1].Cells[3].Value = instruction;
        dataGridView_WorkflowDataList.Rows[before_index - 1].Cells[4].Value = property;

        foreach (DataGridViewRow r in dataGridView_WorkflowDataList.SelectedRows) {
          r.Selected = false;
        }

        // The selection follows the moved values to index - 1 and that row is scrolled into view.
        dataGridView_WorkflowDataList.Rows[before_index - 1].Selected = true;
        dataGridView_WorkflowDataList.FirstDisplayedScrollingRowIndex = before_index - 1;

        // Re-running the selection handler reloads the flags and item list and recomputes Up and
        // Down for the new index.
        this.dataGridView_WorkflowDataList_SelectionChanged(sender, e);

        bChangedItem = true;
      } catch (Exception ex) {
        logger.Error("FrontPanelTemplateDlg : button_DataListUP_Click(): ex = " + ex.Message);

        MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
      }
    }

    /**
    * @brief Down button Click Event handler
    * @return void
    */
    private void button_DataListDown_Click(object sender, EventArgs e) {
      logger.Debug("FrontPanelTemplateDlg : button_DataListDown_Click() was called...");

      string fname = null;
      int ftype = -1;
      string instruction = null;
      int property = -1;

      int before_index = -1;

      try {
        // Same swap as the Up handler, with the row below in place of the row above.
        if (this.workflowSettingsDataSet.DataTable2.Rows.Count > 1) {
          before_index = this.dataGridView_WorkflowDataList.SelectedRows[0].Index;
          fname = dataGridView_WorkflowDataList.SelectedRows[0].Cells[2].Value.ToString();
          ftype = Convert.ToInt32(dataGridView_WorkflowDataList.SelectedRows[0].Cells[1].Value);
          instruction = dataGridView_WorkflowDataList.SelectedRows[0].Cells[3].Value.ToString();
          property = Convert.ToInt32(dataGridView_WorkflowDataList.SelectedRows[0].Cells[4].Value);
        } else {
          return;
        }

        //1番下の行だった場合はなにもしない
        if (before_index >= this.workflowSettingsDataSet.DataTable2.Rows.Count - 1) {
          // With 5 rows the bottom row has index 4, which equals Count - 1, so it stays where it
          // is.
          return;
        }

        // 選択行の値を入れ替え
        dataGridView_WorkflowDataList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
        dataGridView_WorkflowDataList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.None;
        dataGridView_WorkflowDataList.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.None;
        dataGridView_WorkflowDataList.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.None;
        dataGridView_WorkflowDataList.Columns[4].HeaderCell.SortGlyphDirection = SortOrder.None;
        // Columns 1 to 4 trade places with the row below; column 0 stays in place.
        dataGridView_WorkflowDataList.Rows[before_index].Cells[1].Value = dataGridView_WorkflowDataList.Rows[before_index + 1].Cells[1].Value.ToString();
        dataGridView_WorkflowDataList.Rows[before_index].Cells[2].Value = dataGridView_WorkflowDataList.Rows[before_index + 1].Cells[2].Value.ToString();
        dataGridView_WorkflowDataList.Rows[before_index].Cells[3].Value = dataGridView_WorkflowDataList.Rows[before_index + 1].Cells[3].Value.ToString();
        dataGridView_WorkflowDataList.Rows[before_index].Cells[4].Value = dataGridView_WorkflowDataList.Rows[before_index + 1].Cells[4].Value.ToString();
        dataGridView_WorkflowDataList.Rows[before_index + 1].Cells[1].Value = ftype;
        dataGridView_WorkflowDataList.Rows[before_index + 1].Cells[2].Value = fname;
        dataGridView_WorkflowDataList.Rows[before_index + 1].Cells[3].Value = instruction;
        dataGridView_WorkflowDataList.Rows[before_index + 1].Cells[4].Value = property;

        foreach (DataGridViewRow r in dataGridView_WorkflowDataList.SelectedRows) {
          r.Selected = false;
        }

        // The selection follows the moved values to index + 1, which is scrolled into view before
        // the state is refreshed.
        dataGridView_WorkflowDataList.Rows[before_index + 1].Selected = true;
        dataGridView_WorkflowDataList.FirstDisplayedScrollingRowIndex = before_index + 1;

        this.dataGridView_WorkflowDataList_SelectionChanged(sender, e);

        bChangedItem = true;
      } catch (Exception ex) {
        logger.Error("FrontPanelTemplateDlg : button_DataListDown_Click(): ex = " + ex.Message);

        MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
      }
    }

    private void buttonBrowse_Click(object sender, EventArgs e) {
      try {
        // Browsing starts from My Computer and, when the text box is not empty, opens at its
        // current value.
        FolderBrowserDialog dlg = new FolderBrowserDialog();
        dlg.Description = resmgr.GetString("IDS_SELECT_FOLDER");
        dlg.RootFolder = Environment.SpecialFolder.MyComputer;
        if (textBox_ShareFolder.Text != "") {
          dlg.SelectedPath = textBox_ShareFolder.Text;
        }

        DialogResult res = dlg.ShowDialog();

        if (res == DialogResult.OK) {
          SendFileController SendFile = new SendFileController();
          // A path that SendFileController.IsMapFolder accepts is refused with a warning asking
          // for a network address, and the text box is cleared.
          if (SendFile.IsMapFolder(dlg.SelectedPath)) {
            MessageBox.Show(this, resmgr.GetString("exc_enter_network_address"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            textBox_ShareFolder.Text = "";
            return;
          }

          //共有フォルダ名を取得する
          FolderOperatorController FolderOperator = new FolderOperatorController();
          string sharename = null;

          // A null or empty share name means the chosen folder is not shared; such folders are
          // refused and the text box is cleared.
          sharename = FolderOperator.GetShareName(dlg.SelectedPath);

          // 共有されているフォルダか判定する
          if (sharename == null || sharename == string.Empty) {
            MessageBox.Show(this, resmgr.GetString("exc_sharename"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            textBox_ShareFolder.Text = "";
            return;
          }

          // The text box receives the share name, not the local path that was picked.
          this.textBox_ShareFolder.Text = sharename;
          this.textBox_ShareFolder.Select();
        }
      }
      catch (PathTooLongException ex) {
        // Only PathTooLongException is caught here; the message text comes from the MainList
        // resource manager.
        logger.Error("FrontPanelTemplate : buttonBrowse_Click ex = " + ex.Message);

        MessageBox.Show(
          this
        , SELLELOR.Applications.MainDialog.GUI.MainList.resmgr.GetString("exc_path_too_long")
        , this.Text
        , MessageBoxButtons.OK
        , MessageBoxIcon.Error);
      }
    }

    /*
     * @brief 作業（フロントパネルメンテ）が登録されているか確認
     * @return true(更新)，false(新規)
     */
    private bool checkUpdateMainList() {

      // Column 0 of each DataTable1 row is compared as text with the workflow number; the match is
      // exact, so "012" and "12" differ. True is returned on the first match, false when none
      // matches or the table is empty.
      foreach (DataRow r in this.workflowSettingsDataSet.DataTable1.Rows) {

        String registeredNumber = r[0].ToString();
        String workflowNumber = this.textBox_WorkflowNumber.Text;

        if (registeredNumber.Equals(workflowNumber)) {
          return true;
        }
      }
      return false;
    }
  }
}
