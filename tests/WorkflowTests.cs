/*
 * Exercises the workflow editor through DialogHarness: viewing, adding, editing and deleting
 * workflows, rejecting invalid input, and reading every setting back after a save. Helpers
 * register answers for the share password, control and item dialogs before the click that opens
 * them. Settings flattens every text box, combo index, check state and control row into strings,
 * so two snapshots can be compared whole. Each test checks both the dialog's controls and the XML
 * the save wrote to the device file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SELLELOR.Applications.FrontPanelTemplate.GUI;
using SELLELOR.Applications.FrontPanelTemplate.GUI.Common;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using Xunit;

namespace FrontPanelTemplate.Tests
{
    /// <summary>
    /// The dialog's core jobs: view, create, edit and delete a workflow, every setting read back as
    /// saved, the checks made before anything is sent, and the save prompt's Cancel.
    /// </summary>
    public class WorkflowTests
    {
        private static string S(string key)
        {
            return FrontPanelTemplateDlg.resmgr.GetString(key);
        }

        /// <summary>
        /// Registers a reply to the next PublicityPassword dialog, which puts the text in its
        /// password box and closes it with answer. It must be called before the action that opens
        /// that dialog.
        /// </summary>
        private static void AnswerPassword(DialogHarness h, DialogResult answer, string password)
        {
            h.When<PublicityPassword>(d =>
            {
                DialogHarness.Get<TextBox>(d, "textBoxPassword").Text = password;
                d.DialogResult = answer;
            });
        }

        /// <summary>
        /// The type is a CONTROL_TYPE value used as the combo index. The dialog's own OK button is
        /// pressed so its handling runs, and the handler is registered before Add control is
        /// clicked.
        /// </summary>
        private static void AddControl(DialogHarness h, int type, string title)
        {
            h.When<ControlDlg>(d =>
            {
                DialogHarness.Get<ComboBox>(d, "comboBoxControlType").SelectedIndex = type;
                DialogHarness.Get<TextBox>(d, "textBoxControlTitle").Text = title;
                DialogHarness.Get<Button>(d, "buttonOK").PerformClick();
            });
            h.Click("buttonAddControl");
        }

        /// <summary>
        /// Sets InputValue directly and closes with OK instead of typing, then clicks Add item for
        /// the control currently selected.
        /// </summary>
        private static void AddItem(DialogHarness h, string item)
        {
            h.When<ItemDlg>(d =>
            {
                d.InputValue = item;
                d.DialogResult = DialogResult.OK;
            });
            h.Click("buttonAddItem");
        }

        /// <summary>The controls tab: each control's type, name, instruction, options and items.</summary>
        private static List<string> Controls(DialogHarness h)
        {
            DataGridView controls = h.Get<DataGridView>("dataGridView_WorkflowDataList");
            List<string> shown = new List<string>();
            for (int i = 0; i < controls.Rows.Count; i++)
            {
                // Selecting each row alone loads that control's options and items into the side
                // panel, and Pump lets the selection handler finish before they are read.
                controls.ClearSelection();
                controls.Rows[i].Selected = true;
                h.Pump(50);
                // One string per control, made of grid columns 1 to 3, the multiple-item choice,
                // the no-select option and the items joined by commas, for example
                // 0|Customer|Select an item|False|False|Alpha,Beta.
                shown.Add(string.Join("|", controls.Rows[i].Cells[1].Value, controls.Rows[i].Cells[2].Value,
                    controls.Rows[i].Cells[3].Value, h.Get<RadioButton>("radioButton_multipleitem").Checked,
                    h.Get<CheckBox>("checkBox_noselect").Checked,
                    string.Join(",", h.Get<DataGridView>("dataGridView_ItemList").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[ItemDlg.INDEX_ITEM].Value))));
            }
            return shown;
        }

        /// <summary>
        /// Read by Text in Settings.
        /// </summary>
        private static readonly string[] TextBoxes =
        {
            "textBox_WorkflowName", "textBox_OwnerName", "textBox_Password", "textBox_IPaddress", "textBox_ShareFolder",
            "textBox_LoginUserName", "textBox_LoginPassword", "textBox_FileName"
        };

        /// <summary>
        /// Compared by SelectedIndex, so the values are positions in each list.
        /// </summary>
        private static readonly string[] Combos =
        {
            "comboBox_Color_mode", "comboBox_Resolution", "comboBox_FileType_BW", "comboBox_OriQuality_BW",
            "comboBox_filetype_Color", "comboBox_quality_Color", "comboBox_OriQuality_color"
        };

        /// <summary>
        /// Mixes CheckBox and RadioButton names, which Settings tells apart by type.
        /// </summary>
        private static readonly string[] CheckBoxes =
        {
            "checkBoxAccessSettings", "radioButtonOutputByPageOn", "radioButtonOutputByPageOff",
            "radioButtonContinuousScanOn", "radioButtonContinuousScanOff", "checkBox_ColorMode", "checkBox_Resolution",
            "checkBox_BWFiletype", "checkBox_BWOriginalImage", "checkBox_CFileType", "checkBox_COriginalImage",
            "checkBox_FileSeparation", "checkBox_Scanning"
        };

        /// <summary>Every field, combo, radio button, checkbox, control and item the dialog shows.</summary>
        private static List<string> Settings(DialogHarness h)
        {
            List<string> shown = new List<string>();
            shown.AddRange(TextBoxes.Select(n => n + "=" + h.Get<TextBox>(n).Text));
            shown.AddRange(Combos.Select(n => n + "=" + h.Get<ComboBox>(n).SelectedIndex));
            // Both classes have Checked but share no base class that declares it, so the control's
            // type decides which cast is used.
            shown.AddRange(CheckBoxes.Select(n => n + "=" + (h.Get<Control>(n) is CheckBox
                ? h.Get<CheckBox>(n).Checked : h.Get<RadioButton>(n).Checked)));
            // Controls changes the grid selection, so it runs after the other reads.
            shown.AddRange(Controls(h));
            return shown;
        }

        [Fact]
        public void ViewShowsTheSelectedWorkflowAndAsksForItsSharePassword()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(
                DialogHarness.Workflow(1, "Invoices") + DialogHarness.Workflow(2, "Contracts", "1234"))))
            {
                h.Open();
                h.Select(0);
                Assert.Equal("Invoices", h.Get<TextBox>("textBox_WorkflowName").Text);
                Assert.Equal("fileserver", h.Get<TextBox>("textBox_IPaddress").Text);
                Assert.Equal("scans", h.Get<TextBox>("textBox_ShareFolder").Text);
                Assert.Equal("scanner", h.Get<TextBox>("textBox_LoginUserName").Text);
                Assert.Equal("secret", h.Get<TextBox>("textBox_LoginPassword").Text);
                Assert.Equal("scan", h.Get<TextBox>("textBox_FileName").Text);
                // Combo indexes follow the CommandParam enum order, so casting the enum gives the
                // expected index.
                Assert.Equal((int)CommandParam.IMAGE_MODE.FULL_COLOR, h.Get<ComboBox>("comboBox_Color_mode").SelectedIndex);
                Assert.Equal((int)CommandParam.RESOLUTION.R300, h.Get<ComboBox>("comboBox_Resolution").SelectedIndex);
                Assert.True(h.Get<RadioButton>("radioButtonOutputByPageOn").Checked);
                Assert.Equal((int)CommandParam.FILE_TYPE_COLOR.PDF, h.Get<ComboBox>("comboBox_filetype_Color").SelectedIndex);
                Assert.Equal((int)CommandParam.QUALITY.Q60, h.Get<ComboBox>("comboBox_quality_Color").SelectedIndex);
                Assert.Equal(new[] { "0|Customer|Select an item|False|False|Alpha,Beta" }, Controls(h));
                Assert.True(h.Get<TabControl>("tabControl_workflow").Enabled);

                // Contracts has a share password: Cancel, then the right password (a wrong one:
                // DeviceErrorTests.AWrongSharePasswordOpensAndDeletesNothing).
                AnswerPassword(h, DialogResult.Cancel, "");
                // Cancel on the password prompt leaves the editor empty, disables the tabs and
                // shows no message.
                h.Select(1);
                Assert.Equal("", h.Get<TextBox>("textBox_WorkflowName").Text);
                Assert.Equal("", h.Get<TextBox>("textBox_IPaddress").Text);
                Assert.False(h.Get<TabControl>("tabControl_workflow").Enabled);
                Assert.Empty(h.Messages);

                // The correct password loads Contracts and shows its password in the box.
                AnswerPassword(h, DialogResult.OK, "1234");
                h.Select(1);
                Assert.Equal("Contracts", h.Get<TextBox>("textBox_WorkflowName").Text);
                Assert.Equal("1234", h.Get<TextBox>("textBox_Password").Text);
                Assert.Empty(h.Messages);
            }
        }

        [Fact]
        public void CreateSendsANewWorkflowWithItsSettingsAndControls()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(DialogHarness.Workflow(1, "Invoices"))))
            {
                h.Open();
                // Add clears the editor for a new workflow.
                h.Click("button_AddWorkflow");
                h.Get<TextBox>("textBox_WorkflowName").Text = "Receipts";
                h.Get<TextBox>("textBox_IPaddress").Text = "archive.example.com";
                h.Get<TextBox>("textBox_ShareFolder").Text = @"scans\receipts";
                h.Get<TextBox>("textBox_LoginUserName").Text = "clerk";
                h.Get<TextBox>("textBox_LoginPassword").Text = "pw1";
                h.Get<TextBox>("textBox_FileName").Text = "receipt";
                h.Get<ComboBox>("comboBox_Color_mode").SelectedIndex = (int)CommandParam.IMAGE_MODE.GRAY;
                h.Get<RadioButton>("radioButtonOutputByPageOff").Checked = true;
                h.Get<RadioButton>("radioButtonContinuousScanOn").Checked = true;
                // With output per page off, the colour file type combo is indexed with
                // FILE_TYPE_ONE_PAGE instead of FILE_TYPE_COLOR.
                h.Get<ComboBox>("comboBox_filetype_Color").SelectedIndex = (int)CommandParam.FILE_TYPE_ONE_PAGE.PDF;
                h.Get<ComboBox>("comboBox_quality_Color").SelectedIndex = (int)CommandParam.QUALITY.Q80;
                h.Get<ComboBox>("comboBox_OriQuality_color").SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.HIGH;
                h.Get<ComboBox>("comboBox_Resolution").SelectedIndex = (int)CommandParam.RESOLUTION.R600;
                h.Get<CheckBox>("checkBox_Resolution").Checked = false;
                h.Get<CheckBox>("checkBox_FileSeparation").Checked = false;
                h.Get<TabControl>("tabControl_workflow").SelectedIndex = 1;
                // An ITEM control titled Customer, which is expected to be saved with a single
                // item, item1.
                AddControl(h, (int)ControlValue.CONTROL_TYPE.ITEM, "Customer");
                h.Click("button_ApplyToList");

                // Only the last message, the success report, is checked.
                Assert.Equal(S("IDS_SET_SUCSESS"), h.Messages.Last());
                XElement saved = h.DeviceWorkflow("Receipts");
                Assert.Equal(2, h.Workflows.Rows.Count);
                // The new row shows whatever number the device assigned, read back from the saved
                // Number attribute.
                Assert.Equal((string)saved.Attribute("Number"), h.Workflows.Rows[1].Cells[0].Value.ToString());
                Assert.Equal("Receipts", h.Workflows.Rows[1].Cells[1].Value);
                Assert.Equal(new[] { "archive.example.com", @"scans\receipts", "clerk", "pw1", "receipt" },
                    new[] { "IPAddress", "ShareFolder", "LoginUser", "LoginPassword", "FileName" }.Select(a => (string)saved.Attribute(a)));
                XElement scan = saved.Element("Scan");
                Assert.Equal(new[] { "Gray", "Resolution600", "OFF", "ON", "PDF", "Quality80", "HIGH" },
                    new[] { "ImageMode", "Resolution", "OutputPerPage", "ContinuousScan", "ColorFileType", "Quality", "ColorOriginalImage" }
                        .Select(a => (string)scan.Attribute(a)));
                // Resolution and FileSeparation were unchecked above, and the expected Show
                // elements leave them out.
                Assert.Equal(new[] { "ColorMode", "BwFiletype", "OriginalImage", "ScanningOperation" }, saved.Elements("Show").Select(e => e.Value));
                XElement control = saved.Element("Control");
                Assert.Equal("Customer", (string)control.Attribute("Name"));
                Assert.Equal(new[] { "item1" }, control.Elements("Item").Select(e => e.Value));
            }
        }

        [Fact]
        public void EditChangesTheWorkflowOnTheDeviceAndSelectingItAgainShowsTheChanges()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(
                DialogHarness.Workflow(1, "Invoices") + DialogHarness.Workflow(2, "Contracts"))))
            {
                h.Open();
                h.Select(0);
                h.Get<TextBox>("textBox_WorkflowName").Text = "Bills";
                h.Get<TextBox>("textBox_FileName").Text = "bill";
                h.Get<ComboBox>("comboBox_Color_mode").SelectedIndex = (int)CommandParam.IMAGE_MODE.BW;
                h.Get<ComboBox>("comboBox_Resolution").SelectedIndex = (int)CommandParam.RESOLUTION.R200;
                // Apply saves over the selected workflow.
                h.Click("button_ApplyToList");
                h.Pump(300);

                Assert.Equal(new[] { S("IDS_SET_SUCSESS") }, h.Messages);
                Assert.Equal("Bills", h.Workflows.Rows[0].Cells[1].Value);
                XElement saved = h.DeviceWorkflow("Bills");
                // The renamed workflow keeps number 1 and replaces Invoices instead of being added
                // beside it.
                Assert.Equal("1", (string)saved.Attribute("Number"));
                Assert.Equal("bill", (string)saved.Attribute("FileName"));
                Assert.Equal("BW", (string)saved.Element("Scan").Attribute("ImageMode"));
                Assert.Equal("Resolution200", (string)saved.Element("Scan").Attribute("Resolution"));
                Assert.Null(h.DeviceWorkflow("Invoices"));

                // Selecting another row and coming back reloads Bills, proving the change was
                // stored and not only shown.
                h.Select(1);
                h.Select(0);
                Assert.Equal("Bills", h.Get<TextBox>("textBox_WorkflowName").Text);
                Assert.Equal("bill", h.Get<TextBox>("textBox_FileName").Text);
                Assert.Equal((int)CommandParam.IMAGE_MODE.BW, h.Get<ComboBox>("comboBox_Color_mode").SelectedIndex);
                Assert.Equal((int)CommandParam.RESOLUTION.R200, h.Get<ComboBox>("comboBox_Resolution").SelectedIndex);
            }
        }

        [Fact]
        public void DeleteButtonAndGridMenuDeleteTheSelectedWorkflowAfterConfirmation()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(DialogHarness.Workflow(1, "Invoices") +
                DialogHarness.Workflow(2, "Contracts") + DialogHarness.Workflow(3, "Orders"))))
            {
                h.Open();
                h.Select(1);
                // No keeps all three rows and the device entry.
                h.MessageAnswer = DialogResult.No;
                h.Click("button_DeleteWorkflow");
                Assert.Equal(new[] { S("IDS_REMOVE_SURE_ITEM") }, h.Messages);
                Assert.Equal(3, h.Workflows.Rows.Count);
                Assert.NotNull(h.DeviceWorkflow("Contracts"));

                h.Messages.Clear();
                h.MessageAnswer = DialogResult.Yes;
                // Yes deletes the workflow and reports success, leaving Invoices and Orders.
                h.Click("button_DeleteWorkflow");
                Assert.Equal(new[] { S("IDS_REMOVE_SURE_ITEM"), S("IDS_SET_SUCSESS") }, h.Messages);
                Assert.Equal(new[] { "Invoices", "Orders" }, h.Workflows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Null(h.DeviceWorkflow("Contracts"));

                // Deleting selects the first workflow; the grid's menu deletes that one.
                h.Messages.Clear();
                Assert.Equal("Invoices", h.Get<TextBox>("textBox_WorkflowName").Text);
                // The grid's menu item acts on the selected Invoices row and asks the same
                // confirmation.
                h.Get<ToolStripMenuItem>("deleteWorkflowToolStripMenuItem").PerformClick();
                h.Pump(300);
                Assert.Equal(new[] { S("IDS_REMOVE_SURE_ITEM"), S("IDS_SET_SUCSESS") }, h.Messages);
                Assert.Equal(new[] { "Orders" }, h.Workflows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal(new[] { "Orders" }, XDocument.Load(h.DeviceFile).Root.Elements("Workflow").Select(w => (string)w.Attribute("Name")));
            }
        }

        [Fact]
        public void ApplyMarksEachInvalidFieldAndSendsNothing()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(
                DialogHarness.Workflow(1, "Invoices") + DialogHarness.Workflow(2, "Contracts"))))
            {
                h.Open();
                h.Select(0);
                ErrorProvider errors = h.Get<ErrorProvider>("errorProvider1");
                // The file text is kept to prove that a rejected Apply writes nothing.
                string device = File.ReadAllText(h.DeviceFile);
                // Each rejection must put the expected message on the marked label through the
                // ErrorProvider, leave the file text unchanged and show no message box.
                Action<string, string, Control> rejected = (what, message, marked) =>
                {
                    h.Click("button_ApplyToList");
                    // Assert.True with a text argument makes a failure show the error that was
                    // actually set.
                    Assert.True(message == errors.GetError(marked), what + ": " + errors.GetError(marked));
                    Assert.Equal(device, File.ReadAllText(h.DeviceFile));
                    Assert.Empty(h.Messages);
                };

                // Each field in turn: empty, or a value it refuses; then back to its own value.
                foreach (string[] c in new[]
                {
                    new[] { "textBox_WorkflowName", " ", "exc_required_item", "label_WorkflowName" },
                    new[] { "textBox_WorkflowName", "Contracts", "exc_list_ovewrite", "label_WorkflowName" },
                    new[] { "textBox_IPaddress", "", "exc_required_item", "label_Ipaddress" },
                    new[] { "textBox_IPaddress", "file_server!", "IDS_Input_value", "label_Ipaddress" },
                    new[] { "textBox_ShareFolder", "", "exc_required_item", "label_ShareFolder" },
                    new[] { "textBox_FileName", " ", "exc_required_item", "label_FileName" },
                })
                {
                    // Each row holds the field, the bad value, the message key and the label
                    // carrying the error. A lone space counts as empty, Contracts repeats the
                    // other workflow's name, and an address containing ! is refused.
                    TextBox field = h.Get<TextBox>(c[0]);
                    string kept = field.Text;
                    field.Text = c[1];
                    rejected(c[0] + "=" + c[1], S(c[2]), h.Get<Control>(c[3]));
                    // Restoring the value leaves only one field invalid per Apply.
                    field.Text = kept;
                }

                // A list control whose items are all deleted, then no control at all.
                h.Get<TabControl>("tabControl_workflow").SelectedIndex = 1;
                // Selecting the first control and every one of its items, then Delete, empties its
                // item list, which Apply must refuse.
                DataGridView controls = h.Get<DataGridView>("dataGridView_WorkflowDataList");
                controls.ClearSelection();
                controls.Rows[0].Selected = true;
                DataGridView items = h.Get<DataGridView>("dataGridView_ItemList");
                foreach (DataGridViewRow item in items.Rows)
                {
                    item.Selected = true;
                }
                h.Click("button_Delete");
                Assert.Equal(0, items.Rows.Count);
                rejected("items", S("exc_required_item"), h.Get<Control>("labelSelectionList"));

                // Removing the only control leaves the control list empty, which is refused too.
                h.Get<TabControl>("tabControl_workflow").SelectedIndex = 1;
                controls.Rows[0].Selected = true;
                h.Click("btnRemove");
                Assert.Equal(0, controls.Rows.Count);
                rejected("controls", S("exc_required_item"), h.Get<Control>("labelControlList"));
            }
        }

        [Fact]
        public void CancellingTheSavePromptReselectsTheEditedWorkflow()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(DialogHarness.Workflow(1, "Invoices") +
                DialogHarness.Workflow(2, "Contracts") + DialogHarness.Workflow(3, "Orders"))))
            {
                h.Open();
                h.Select(1);
                h.Get<TextBox>("textBox_WorkflowName").Text = "Agreements";

                // A click on another row asks once (under Mono the click raises SelectionChanged once
                // per cell); Cancel must select the edited row alone again.
                h.MessageAnswer = DialogResult.Cancel;
                // ClickRow sends a mouse click, so the grid's own selection logic runs.
                ClickRow(h, 2);
                Assert.Equal(new[] { S("IDS_SAVE_LIST_CHANGE_OK") }, h.Messages);
                // After Cancel, row 1 alone is selected again and the edited name stays. Number 2
                // shows the editor still holds Contracts.
                Assert.Equal(new[] { 1 }, h.Workflows.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                Assert.Equal("Agreements", h.Get<TextBox>("textBox_WorkflowName").Text);
                Assert.Equal("2", h.Get<TextBox>("textBox_WorkflowNumber").Text);

                // OK then discards the edits and the clicked row is loaded.
                h.MessageAnswer = DialogResult.OK;
                ClickRow(h, 2);
                // Two messages in all: one from the cancelled click and one from this click.
                Assert.Equal(2, h.Messages.Count);
                Assert.Equal("Orders", h.Get<TextBox>("textBox_WorkflowName").Text);
            }
        }

        private static void ClickRow(DialogHarness h, int row)
        {
            // The click goes to column 1 of the row, 5 pixels inside the cell's display rectangle,
            // so it hits that cell.
            Rectangle cell = h.Workflows.GetCellDisplayRectangle(1, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
            foreach (string on in new[] { "OnMouseDown", "OnMouseUp" })
            {
                // Both handlers are protected and are invoked by reflection. The down/up pair
                // drives the grid as a user click would, which setting Selected does not.
                typeof(DataGridView).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(h.Workflows, new object[] { e });
            }
            h.Pump(500);
        }

        [Fact]
        public void EverySettingReadsBackAsSaved()
        {
            // SheetExtension with authentication on: publicity and share password can be set too.
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(
                "<User Name=\"clerk\" Password=\"pw\" Level=\"User\" State=\"OK\" />", auth: "AS_LOCAL")))
            {
                // Logging in as clerk turns authentication on, so publicity and the share password
                // can be set.
                h.Open(user: "clerk", password: "pw");
                h.Click("button_AddWorkflow");
                h.Get<TextBox>("textBox_WorkflowName").Text = "Receipts";
                h.Get<CheckBox>("checkBoxAccessSettings").Checked = true;
                h.Get<TextBox>("textBox_Password").Text = "7777";
                h.Get<TextBox>("textBox_IPaddress").Text = "archive.example.com";
                h.Get<TextBox>("textBox_ShareFolder").Text = @"scans\receipts";
                h.Get<TextBox>("textBox_LoginUserName").Text = "scanner";
                h.Get<TextBox>("textBox_LoginPassword").Text = "pw1";
                h.Get<TextBox>("textBox_FileName").Text = "receipt";
                h.Get<ComboBox>("comboBox_Color_mode").SelectedIndex = (int)CommandParam.IMAGE_MODE.AUTO;
                h.Get<RadioButton>("radioButtonContinuousScanOn").Checked = true;
                h.Get<ComboBox>("comboBox_filetype_Color").SelectedIndex = (int)CommandParam.FILE_TYPE_COLOR.JPEG;
                h.Get<ComboBox>("comboBox_quality_Color").SelectedIndex = (int)CommandParam.QUALITY.Q40;
                h.Get<ComboBox>("comboBox_OriQuality_color").SelectedIndex = (int)CommandParam.ORIGINAL_QUALITY.HIGH;
                h.Get<ComboBox>("comboBox_Resolution").SelectedIndex = (int)CommandParam.RESOLUTION.R200;
                // One device flag stands for both file type boxes (B/W and colour).
                foreach (string box in new[] { "checkBox_Resolution", "checkBox_BWFiletype", "checkBox_CFileType", "checkBox_FileSeparation" })
                {
                    h.Get<CheckBox>(box).Checked = false;
                }
                h.Get<TabControl>("tabControl_workflow").SelectedIndex = 1;
                AddControl(h, (int)ControlValue.CONTROL_TYPE.ITEM, "Customer");
                AddItem(h, "Beta");
                h.Get<RadioButton>("radioButton_multipleitem").Checked = true;
                h.Get<CheckBox>("checkBox_noselect").Checked = true;
                AddControl(h, (int)ControlValue.CONTROL_TYPE.COMMENT, "Note");
                AddControl(h, (int)ControlValue.CONTROL_TYPE.NUMBER, "Amount");
                AddControl(h, (int)ControlValue.CONTROL_TYPE.DATE, "Due");
                // The snapshot is taken before Apply, so the later comparison measures exactly
                // what the save kept.
                List<string> saved = Settings(h);
                h.Click("button_ApplyToList");
                Assert.Equal(S("IDS_SET_SUCSESS"), h.Messages.Last());

                // Closing, disposing and opening again make the dialog load the workflow afresh
                // instead of keeping the edited controls.
                h.Dialog.Close();
                h.Dialog.Dispose();
                h.Open(user: "clerk", password: "pw");
                // Receipts has share password 7777, so the prompt is answered before selecting it.
                AnswerPassword(h, DialogResult.OK, "7777");
                h.Select(0);
                // Every field, combo index, check state, control and item must match the snapshot.
                Assert.Equal(saved, Settings(h));
            }
        }
    }
}
