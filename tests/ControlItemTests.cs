/*
 * Drives the dialog's controls tab through DialogHarness and checks two things: how input controls
 * and the items of the selected list control are added, edited, reordered and removed, and what
 * the device file holds after apply. Each test builds workflow "Invoices" (a Customer list control
 * with Alpha and Beta, then any extra controls) and opens it with Open. Before the click that
 * opens a child dialog, the test registers that dialog's answer with When. Instructions typed in
 * ControlDlg are kept encrypted in the Data folder, which the constructor and Dispose empty so no
 * test sees another's messages. Message boxes land in h.Messages, which most tests require to be
 * empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using SELLELOR.Applications.FrontPanelTemplate.GUI;
using SELLELOR.Controller.EncryptFile;
using Xunit;

namespace FrontPanelTemplate.Tests
{
    /// <summary>
    /// The second tab: input controls (ControlDlg), the items of a list control (ItemDlg), the
    /// remembered instruction messages and what is sent to the device and read back.
    /// </summary>
    public class ControlItemTests : IDisposable
    {
        /// <summary>Where ControlDlg keeps the remembered messages, as the code builds the path.</summary>
        private static readonly string DataDir = AppDomain.CurrentDomain.BaseDirectory + "Data";
        /// <summary>
        /// True only when this instance created the Data folder, so Dispose removes it only then
        /// and leaves a folder that was already there.
        /// </summary>
        private readonly bool madeDataDir;

        public ControlItemTests()
        {
            // Checked before CreateDirectory, because afterwards the folder always exists;
            // CreateDirectory does nothing when it is already there.
            madeDataDir = !Directory.Exists(DataDir);
            Directory.CreateDirectory(DataDir);
            // xUnit builds a new instance for each test, so this runs before every test and
            // ControlDlg starts with no remembered instructions.
            CleanData();
        }

        public void Dispose()
        {
            // Files go first because Directory.Delete without recursion throws on a folder that
            // still holds files.
            CleanData();
            if (madeDataDir)
            {
                Directory.Delete(DataDir);
            }
        }

        private static void CleanData()
        {
            foreach (string f in Directory.GetFiles(DataDir))
            {
                File.Delete(f);
            }
        }

        private static string Text(string key)
        {
            // Assertions compare against the same resource text the dialog shows, through its
            // shared resource manager, so they hold in any culture.
            return FrontPanelTemplateDlg.resmgr.GetString(key);
        }

        /// <summary>Workflow 1 "Invoices": list control Customer (Alpha, Beta), then the given controls.</summary>
        private static string Device(string moreControls = "", string service = "SheetExtension")
        {
            // The extra controls are spliced in before the closing Workflow tag, so they follow
            // Customer: Device(Control("Note", "Number")) gives the grid order Customer, Note.
            return DialogHarness.Device(DialogHarness.Workflow(1, "Invoices").Replace("</Workflow>", moreControls + "</Workflow>"), service);
        }

        private static string Control(string name, string category, params string[] items)
        {
            // Each item string becomes one Item child in the given order, and with no items the
            // control has an empty list; every control gets the instruction "Say it" and
            // MustSelect ON.
            return "<Control Name=\"" + name + "\" Category=\"" + category + "\" Instruction=\"Say it\" MustSelect=\"ON\">" +
                string.Concat(items.Select(i => "<Item>" + i + "</Item>")) + "</Control>";
        }

        /// <summary>Opens the dialog, selects the workflow and shows the controls tab.</summary>
        private static DialogHarness Open(string device, string model = "TestModel")
        {
            DialogHarness h = new DialogHarness(device);
            h.Open(model);
            h.Select(0);
            // Index 1 of the workflow tab control is the controls tab whose grids the helpers
            // below read; Select(0) before it loads Invoices into them.
            h.Get<TabControl>("tabControl_workflow").SelectedIndex = 1;
            h.Pump(200);
            return h;
        }

        private static DataGridView ControlGrid(DialogHarness h)
        {
            return h.Get<DataGridView>("dataGridView_WorkflowDataList");
        }

        private static DataGridView ItemGrid(DialogHarness h)
        {
            return h.Get<DataGridView>("dataGridView_ItemList");
        }

        private static string[] Titles(DialogHarness h)
        {
            // Column 2 holds the control title; the result is compared as an ordered array, so a
            // move shows up as a changed position.
            return ControlGrid(h).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();
        }

        private static string[] Items(DialogHarness h)
        {
            // Column 1 holds the item names of whichever control is selected in the control grid,
            // so the result changes when another control row is selected.
            return ItemGrid(h).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        private static void SelectRows(DialogHarness h, DataGridView grid, params int[] rows)
        {
            // Clearing first leaves exactly the given rows selected, which is what the buttons and
            // menu entries act on; the pump lets SelectionChanged refresh the item grid and option
            // boxes.
            grid.ClearSelection();
            foreach (int r in rows)
            {
                grid.Rows[r].Selected = true;
            }
            h.Pump(100);
        }

        /// <summary>Clicks an entry of the menu the grid opens on a right click.</summary>
        private static void Menu(DialogHarness h, DataGridView grid, int entry)
        {
            // In these tests entry 0 moves the selected row up, 1 moves it down and 2 removes it,
            // on both the control grid and the item grid.
            grid.ContextMenuStrip.Items[entry].PerformClick();
            h.Pump(200);
        }

        /// <summary>A mouse click on a check box or radio button (toggles it and raises Click).</summary>
        private static void UserClick(DialogHarness h, string name)
        {
            // OnClick is protected, so reflection reaches it through the base Control type; unlike
            // Button, a CheckBox offers no public PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(h.Get<ButtonBase>(name), new object[] { EventArgs.Empty });
            h.Pump(100);
        }

        /// <summary>Fills ControlDlg as a user does and presses OK.</summary>
        private static void Fill(ControlDlg d, int type, string title, string instruction)
        {
            // Type indices as the tests use them: 1 shows as IDS_COMMENT and 2 as IDS_NUMBER. The
            // instruction is set through Text, so it is a typed value rather than a pick from the
            // list.
            DialogHarness.Get<ComboBox>(d, "comboBoxControlType").SelectedIndex = type;
            DialogHarness.Get<TextBox>(d, "textBoxControlTitle").Text = title;
            DialogHarness.Get<ComboBox>(d, "comboBoxInstruction").Text = instruction;
            DialogHarness.Get<Button>(d, "buttonOK").PerformClick();
        }

        private static string[] Offered(ControlDlg d)
        {
            // The combo's entries as text, which is where remembered instructions appear.
            return DialogHarness.Get<ComboBox>(d, "comboBoxInstruction").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        private static void Cancel(Form d)
        {
            // Closes through the form's own CancelButton, so the dialog applies nothing.
            d.CancelButton.PerformClick();
        }

        private static string[] StoredMessages()
        {
            // The stored file is decrypted into a temporary plain copy, which finally deletes even
            // when an assertion fails; the message values come back in document order.
            string plain = Path.GetTempFileName();
            try
            {
                Assert.True(new EncryptFile().DecryptDataFile(Path.Combine(DataDir, "FrontPanelTemplate"), plain));
                return XDocument.Load(plain).Root.Elements("message").Select(m => m.Value).ToArray();
            }
            finally
            {
                File.Delete(plain);
            }
        }

        [Fact]
        public void ControlsAreAddedEditedMovedAndRemovedByButtonsAndMenu()
        {
            using (DialogHarness h = Open(Device(Control("Note", "Number"))))
            {
                DataGridView grid = ControlGrid(h);
                // The new control is appended after Customer and Note, so it lands at row 2; cell
                // 1's FormattedValue is the type's display text and cell 3 the instruction.
                h.When<ControlDlg>(d => Fill(d, 2, "Amount", "Enter the amount"));
                h.Click("buttonAddControl");
                DataGridViewRow added = grid.Rows[2];
                Assert.Equal(new object[] { Text("IDS_NUMBER"), "Amount", "Enter the amount" },
                    new[] { added.Cells[1].FormattedValue, added.Cells[2].Value, added.Cells[3].Value });

                string[] filled = null;
                // Edit opens on the row just added, which stays selected. The answer captures the
                // dialog's title and its prefilled fields before overwriting them, so the
                // assertion shows the dialog opened with Amount's values.
                h.When<ControlDlg>(d =>
                {
                    filled = new[] { d.Text, DialogHarness.Get<ComboBox>(d, "comboBoxControlType").SelectedIndex.ToString(),
                        DialogHarness.Get<TextBox>(d, "textBoxControlTitle").Text, DialogHarness.Get<ComboBox>(d, "comboBoxInstruction").Text };
                    Fill(d, 1, "Total", "Enter a comment");
                });
                h.Click("buttonEditControl");
                Assert.Equal(new[] { Text("IDS_EDIT_CONTROL_TITLE"), "2", "Amount", "Enter the amount" }, filled);
                Assert.Equal(new object[] { Text("IDS_COMMENT"), "Total", "Enter a comment" },
                    new[] { grid.Rows[2].Cells[1].FormattedValue, grid.Rows[2].Cells[2].Value, grid.Rows[2].Cells[3].Value });

                // Total, still selected at row 2, moves up to row 1; the menu then moves it to row
                // 0, Down brings it back to row 1, and the menu's entry 1 moves it to row 2.
                h.Click("button_DataListUP");
                Assert.Equal(new[] { "Customer", "Total", "Note" }, Titles(h));
                Menu(h, grid, 0);
                Assert.Equal(new[] { "Total", "Customer", "Note" }, Titles(h));
                h.Click("button_DataListDown");
                Assert.Equal(new[] { "Customer", "Total", "Note" }, Titles(h));
                Menu(h, grid, 1);
                Assert.Equal(new[] { "Customer", "Note", "Total" }, Titles(h));

                // btnRemove takes the still-selected Total at row 2; then Note is selected and
                // removed through menu entry 2. No message box appears for either removal.
                h.Click("btnRemove");
                Assert.Equal(new[] { "Customer", "Note" }, Titles(h));
                SelectRows(h, grid, 1);
                Menu(h, grid, 2);
                Assert.Equal(new[] { "Customer" }, Titles(h));
                Assert.Empty(h.Messages);
            }
        }

        [Fact]
        public void RemovingTheFirstControlShowsNoMessageAndSendsTheOther()
        {
            using (DialogHarness h = Open(Device(Control("Note", "Number"))))
            {
                // Row 0 is selected explicitly, so removing it leaves only Note, with no message.
                SelectRows(h, ControlGrid(h), 0);
                h.Click("btnRemove");
                Assert.Equal(new[] { "Note" }, Titles(h));
                Assert.Empty(h.Messages);
                h.Click("button_ApplyToList");
                // The longer pump gives the apply time to write the device file, which must list
                // only Note afterwards.
                h.Pump(500);
                Assert.Equal(new[] { "Note" }, h.DeviceWorkflow("Invoices").Elements("Control").Select(c => (string)c.Attribute("Name")));
            }
        }

        [Fact]
        public void ItemsOfAListControlAreAddedEditedMovedAndDeleted()
        {
            using (DialogHarness h = Open(Device(Control("Note", "Number"))))
            {
                DataGridView items = ItemGrid(h);
                string title = null;
                // An added item is appended after the existing ones, and the dialog opens with the
                // add title.
                h.When<ItemDlg>(d => { title = d.Text; d.InputValue = "Gamma"; d.AcceptButton.PerformClick(); });
                h.Click("buttonAddItem");
                Assert.Equal(Text("IDS_ADD_ITEM_TITLE"), title);
                Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, Items(h));

                string opened = null;
                SelectRows(h, items, 1);
                // Edit opens with the selected item's current name, here Beta, and replaces it in
                // place.
                h.When<ItemDlg>(d => { opened = d.InputValue; d.InputValue = "Bravo"; d.AcceptButton.PerformClick(); });
                h.Click("buttonEditItem");
                Assert.Equal("Beta", opened);
                Assert.Equal(new[] { "Alpha", "Bravo", "Gamma" }, Items(h));

                // Bravo, selected at row 1, goes up to row 0; menu entry 1 moves it down, Down
                // moves it to row 2, and menu entry 0 brings it back to row 1.
                h.Click("button_itemUP");
                Assert.Equal(new[] { "Bravo", "Alpha", "Gamma" }, Items(h));
                Menu(h, items, 1);
                Assert.Equal(new[] { "Alpha", "Bravo", "Gamma" }, Items(h));
                h.Click("button_itemDown");
                Assert.Equal(new[] { "Alpha", "Gamma", "Bravo" }, Items(h));
                Menu(h, items, 0);
                Assert.Equal(new[] { "Alpha", "Bravo", "Gamma" }, Items(h));

                // The list follows its control when another control is shown in between.
                SelectRows(h, ControlGrid(h), 1);
                // Note is a Number control with no items, so the item grid empties while it is
                // shown.
                Assert.Empty(Items(h));
                SelectRows(h, ControlGrid(h), 0);
                Assert.Equal(new[] { "Alpha", "Bravo", "Gamma" }, Items(h));

                // Rows 0 and 2 (Alpha and Gamma) go in one delete, leaving Bravo; menu entry 2
                // then deletes it, and the list is empty.
                SelectRows(h, items, 0, 2);
                h.Click("button_Delete");
                Assert.Equal(new[] { "Bravo" }, Items(h));
                Menu(h, items, 2);
                Assert.Empty(Items(h));
                Assert.Empty(h.Messages);
            }
        }

        [Fact]
        public void ATypedInstructionIsRememberedEncryptedAndOfferedAfterARestart()
        {
            using (DialogHarness h = Open(Device()))
            {
                // The instruction is typed, not picked, so only remembering it can make it an
                // offered entry later.
                h.When<ControlDlg>(d => Fill(d, 0, "Project", "Pick a project"));
                h.Click("buttonAddControl");
                string[] offered = null;
                h.When<ControlDlg>(d => { offered = Offered(d); Cancel(d); });
                h.Click("buttonAddControl");
                Assert.Contains("Pick a project", offered);
                Assert.Empty(h.Messages);
            }
            // Checked after the first dialog is disposed: the Data folder holds exactly one file,
            // and the typed text is not readable in its raw bytes.
            Assert.Equal(new[] { "FrontPanelTemplate" }, Directory.GetFiles(DataDir).Select(Path.GetFileName));
            Assert.DoesNotContain("Pick a project", Encoding.UTF8.GetString(File.ReadAllBytes(Path.Combine(DataDir, "FrontPanelTemplate"))));

            // A second Open starts a new dialog instance, so the instruction can only be offered
            // again if it was read back from the file.
            using (DialogHarness h = Open(Device()))
            {
                string[] offered = null;
                h.When<ControlDlg>(d => { offered = Offered(d); Cancel(d); });
                h.Click("buttonAddControl");
                Assert.Contains("Pick a project", offered);
                Assert.Equal(new[] { "FrontPanelTemplate" }, Directory.GetFiles(DataDir).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void ControlsItemsAndOptionsAreSavedAndShownAgainInTheSameOrder()
        {
            // Grid order at open is Customer, Project, Site, and the service is HyPAS.
            string device = Device(Control("Project", "Text", "P1", "P2") + Control("Site", "Text", "S1"), "HyPAS");
            using (DialogHarness h = Open(device))
            {
                DataGridView grid = ControlGrid(h);
                // Customer's first item moves down, giving Beta, Alpha; Customer then becomes
                // multiple-select, Project allows no selection (MustSelect OFF), and Site gets
                // NewItem. Site is then moved above Project.
                h.Click("button_itemDown");
                UserClick(h, "radioButton_multipleitem");
                SelectRows(h, grid, 1);
                UserClick(h, "checkBox_noselect");
                SelectRows(h, grid, 2);
                UserClick(h, "checkBox_NewItem");
                h.Click("button_DataListUP");
                h.Click("button_ApplyToList");
                h.Pump(500);
                // A successful apply shows only the success message.
                Assert.Equal(new[] { Text("IDS_SET_SUCSESS") }, h.Messages);

                // nMULTIPLE = 1, nALLOWNOSELECT = 16, nNEWITEM = 256, one per control.
                string[] expected = { "Customer:Beta,Alpha:ON,ON,OFF", "Site:S1:OFF,ON,ON", "Project:P1,P2:OFF,OFF,OFF" };
                Assert.Equal(expected, h.DeviceWorkflow("Invoices").Elements("Control").Select(c =>
                    (string)c.Attribute("Name") + ":" + string.Join(",", c.Elements("Item").Select(i => i.Value)) + ":" +
                    c.Attribute("MultipleSelected").Value + "," + c.Attribute("MustSelect").Value + "," + c.Attribute("NewItem").Value));

                // Reselecting the workflow reloads it. Walking the rows must show the same titles,
                // items and options in the same order, with the no-select box being the inverse of
                // MustSelect.
                h.Select(0);
                Assert.Equal(new[] { "Customer", "Site", "Project" }, Titles(h));
                Assert.Equal(expected, Enumerable.Range(0, 3).Select(row =>
                {
                    SelectRows(h, grid, row);
                    Func<bool, string> on = b => b ? "ON" : "OFF";
                    return Titles(h)[row] + ":" + string.Join(",", Items(h)) + ":" +
                        on(h.Get<RadioButton>("radioButton_multipleitem").Checked) + "," +
                        on(!h.Get<CheckBox>("checkBox_noselect").Checked) + "," + on(h.Get<CheckBox>("checkBox_NewItem").Checked);
                }));
            }
        }

        [Fact]
        public void ATitleOrItemNameInUseIsRefused()
        {
            using (DialogHarness h = Open(Device(Control("Note", "Number"))))
            {
                // In ControlDlg: a new control may not take a used title, an edited one may keep its own.
                string[] errors = new string[3];
                bool[] stayedOpen = new bool[3];
                // For attempt i, records the error text on the title label and whether the dialog
                // stayed open; a refused title leaves DialogResult at None.
                Action<ControlDlg, int, int, string> tryTitle = (d, i, type, title) =>
                {
                    // Under Mono a button's DialogResult closes a modal form before its Click handler runs.
                    bool closing = false;
                    d.FormClosing += delegate { closing = true; };
                    try
                    {
                        Fill(d, type, title, "Enter a comment");
                    }
                    catch (Exception e)
                    {
                        // Reported instead of leaving the dialog open and the test waiting.
                        errors[i] = e.Message;
                        Cancel(d);
                        return;
                    }
                    errors[i] = DialogHarness.Get<ErrorProvider>(d, "errorProvider1").GetError(DialogHarness.Get<Label>(d, "labelControlTitle"));
                    stayedOpen[i] = !closing && d.DialogResult == DialogResult.None;
                    if (stayedOpen[i]) Cancel(d);
                };
                // Attempt 0 adds a control titled Note, which is already in use. Attempts 1 and 2
                // edit the selected Customer: first to Note, which is refused, then keeping its
                // own title, which is accepted and takes the new instruction.
                h.When<ControlDlg>(d => tryTitle(d, 0, 1, "Note"));
                h.Click("buttonAddControl");
                h.When<ControlDlg>(d => tryTitle(d, 1, 0, "Note"));
                h.Click("buttonEditControl");
                h.When<ControlDlg>(d => tryTitle(d, 2, 0, "Customer"));
                h.Click("buttonEditControl");
                Assert.Equal(new[] { Text("exc_list_ovewrite"), Text("exc_list_ovewrite"), "" }, errors);
                Assert.Equal(new[] { true, true, false }, stayedOpen);
                Assert.Equal(new[] { "Customer", "Note" }, Titles(h));
                Assert.Equal("Enter a comment", ControlGrid(h).Rows[0].Cells[3].Value);

                // Items: adding or renaming to a used name is refused; an item may keep its own name.
                SelectRows(h, ControlGrid(h), 0);
                h.When<ItemDlg>(d => { d.InputValue = "Beta"; d.AcceptButton.PerformClick(); });
                h.Click("buttonAddItem");
                SelectRows(h, ItemGrid(h), 0);
                h.When<ItemDlg>(d => { d.InputValue = "Beta"; d.AcceptButton.PerformClick(); });
                h.Click("buttonEditItem");
                Assert.Equal(new[] { Text("exc_list_ovewrite"), Text("exc_list_ovewrite") }, h.Messages);
                h.When<ItemDlg>(d => { d.InputValue = "Alpha"; d.AcceptButton.PerformClick(); });
                h.Click("buttonEditItem");
                Assert.Equal(2, h.Messages.Count);
                Assert.Equal(new[] { "Alpha", "Beta" }, Items(h));
            }
        }

        [Fact]
        public void TheModelLimitsDisableAddControlAndAddItem()
        {
            // StandIn-Small: Workflow_item_max 2, Workflow_itemlist_max 3.
            using (DialogHarness h = Open(Device(Control("Note", "Number")), "StandIn-Small"))
            {
                Button addControl = h.Get<Button>("buttonAddControl");
                Button addItem = h.Get<Button>("buttonAddItem");
                // Customer and Note already reach the model's control maximum of 2, so Add is
                // disabled at open; removing Note enables it, and adding Remark disables it again.
                Assert.False(addControl.Enabled);
                SelectRows(h, ControlGrid(h), 1);
                h.Click("btnRemove");
                Assert.True(addControl.Enabled);
                h.When<ControlDlg>(d => Fill(d, 1, "Remark", "Enter a comment"));
                h.Click("buttonAddControl");
                Assert.Equal(new[] { "Customer", "Remark" }, Titles(h));
                Assert.False(addControl.Enabled);

                SelectRows(h, ControlGrid(h), 0);
                // Gamma brings Customer to the item maximum of 3 and disables Add; deleting the
                // selected item brings it back to 2 and enables Add.
                Assert.True(addItem.Enabled);
                h.When<ItemDlg>(d => { d.InputValue = "Gamma"; d.AcceptButton.PerformClick(); });
                h.Click("buttonAddItem");
                Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, Items(h));
                Assert.False(addItem.Enabled);
                h.Click("button_Delete");
                Assert.True(addItem.Enabled);
                Assert.Empty(h.Messages);
            }
        }

        [Fact]
        public void AtMostSixteenInstructionsAreRemembered()
        {
            // Fifteen remembered from earlier runs; the sixteenth fills the list, which is then pick-only.
            string[] earlier = Enumerable.Range(1, 15).Select(n => "Message " + n).ToArray();
            // The fifteen earlier instructions are written as messageInfo XML and encrypted into
            // the Data file before the dialog opens, in the same layout StoredMessages reads.
            string plain = Path.GetTempFileName();
            File.WriteAllText(plain, new XElement("messageInfo", earlier.Select(m => new XElement("message", m))).ToString());
            new EncryptFile().EncryptDataFile(Path.Combine(DataDir, "FrontPanelTemplate"), plain);
            File.Delete(plain);
            using (DialogHarness h = Open(Device()))
            {
                // Simple is never among the expected styles, so an answer that did not run would
                // fail the style assertion.
                ComboBoxStyle style = ComboBoxStyle.Simple;
                h.When<ControlDlg>(d =>
                {
                    style = DialogHarness.Get<ComboBox>(d, "comboBoxInstruction").DropDownStyle;
                    Fill(d, 1, "Remark", "Message 16");
                });
                h.Click("buttonAddControl");
                // With fifteen remembered, the combo still takes typed text; after the sixteenth
                // it only offers picks.
                Assert.Equal(ComboBoxStyle.DropDown, style);
                string[] offered = null;
                h.When<ControlDlg>(d =>
                {
                    style = DialogHarness.Get<ComboBox>(d, "comboBoxInstruction").DropDownStyle;
                    offered = Offered(d);
                    Cancel(d);
                });
                h.Click("buttonAddControl");
                Assert.Equal(ComboBoxStyle.DropDownList, style);
                // The first four offered entries are skipped, so only the remembered ones are
                // compared, in stored order with the newest last.
                Assert.Equal(earlier.Concat(new[] { "Message 16" }), offered.Skip(4));
                Assert.Equal(earlier.Concat(new[] { "Message 16" }), StoredMessages());
                Assert.Empty(h.Messages);
            }
        }
    }
}
