/*
 * Drives the dialog through DialogHarness to check what happens around the workflow editor:
 * closing or switching away with unsaved edits, the per-model workflow limit, the Browse button's
 * folder-to-share mapping, the scan combos that depend on each other, help, and the calls a host
 * makes after InitializeForm. Each test builds a device file from DialogHarness.Device and
 * Workflow, opens the dialog and acts on named controls fetched with Get. Prompts are answered
 * before the action that raises them, through MessageAnswer for message boxes and When for the
 * dialog classes, and the shown texts are read back from Messages. The device file is reloaded
 * with XDocument to prove what was or was not written.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SELLELOR.Applications.FrontPanelTemplate.GUI;
using SELLELOR.Applications.MainDialog;
using SELLELOR.Applications.MainDialog.Application;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using Xunit;

namespace FrontPanelTemplate.Tests
{
    /// <summary>
    /// The dialog's remaining jobs: closing with unsaved changes, the model's workflow limit, the
    /// shared-folder Browse button, the scan settings that depend on each other, help, and the
    /// calls the host makes on the instance InitializeForm built.
    /// </summary>
    public class DialogJobsTests
    {
        /// <summary>
        /// Covers private and public instance members alike, so the reflection below can read the
        /// folder browser's private fields and call protected On... handlers.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Looks the key up in the dialog's own resource manager, so assertions compare with the
        /// exact text the dialog shows in the current UI culture.
        /// </summary>
        private static string S(string key)
        {
            return FrontPanelTemplateDlg.resmgr.GetString(key);
        }

        /// <summary>
        /// Concatenates count workflow elements numbered 1 to count. The first is always named
        /// Invoices and the rest FlowN, so Workflows(3) gives Invoices, Flow2 and Flow3. A count of
        /// 0 gives an empty string.
        /// </summary>
        private static string Workflows(int count)
        {
            string inner = "";
            for (int i = 1; i <= count; i++)
            {
                inner += DialogHarness.Workflow(i, i == 1 ? "Invoices" : "Flow" + i);
            }
            return inner;
        }

        /// <summary>Edits the file name of the first workflow, which marks the dialog as changed.</summary>
        private static DialogHarness EditedDialog()
        {
            DialogHarness h = new DialogHarness(DialogHarness.Device(Workflows(2)));
            h.Open();
            // Row 0 (Invoices) is loaded first so the file name box holds that workflow's value.
            // The tests then expect Invoices to keep its stored FileName "scan" unless the edit is
            // saved.
            h.Select(0);
            h.Get<TextBox>("textBox_FileName").Text = "edited";
            return h;
        }

        /// <summary>
        /// Each row gives the answer to the save prompt, the file name then in the box, whether the
        /// dialog must end up disposed and the FileName the device must hold. Yes with a name saves
        /// and closes, Yes with an empty name stays open and stores nothing, No closes unsaved, and
        /// Cancel stays open.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.Yes, "edited", true, "edited")]
        [InlineData(DialogResult.Yes, "", false, "scan")]
        [InlineData(DialogResult.No, "edited", true, "scan")]
        [InlineData(DialogResult.Cancel, "edited", false, "scan")]
        public void ClosingWithUnsavedChangesAsksToSave(DialogResult answer, string fileName, bool closes, string stored)
        {
            // Close() is the window's close box; the Close button does the same when the host
            // shows the dialog modally (an empty file name makes the save fail its validation).
            using (DialogHarness h = EditedDialog())
            {
                h.Get<TextBox>("textBox_FileName").Text = fileName;
                string asked = null;
                // ConfirmationDlg is answered as soon as it appears, and its first control's text
                // is captured to prove which question was asked.
                h.When<ConfirmationDlg>(d => { asked = d.Controls[0].Text; d.DialogResult = answer; });
                h.Dialog.Close();
                // Gives the close time to finish, so IsDisposed reflects its outcome.
                h.Pump(800);
                Assert.Equal(S("IDS_SAVE_SETTINGS"), asked);
                Assert.Equal(closes, h.Dialog.IsDisposed);
                // The workflow is still found under its original name, because only FileName was
                // edited.
                Assert.Equal(stored, (string)h.DeviceWorkflow("Invoices").Attribute("FileName"));
            }
        }

        [Fact]
        public void SelectingAnotherWorkflowOrAddingWithUnsavedChangesAsksFirst()
        {
            // OK discards the edits and goes on; Cancel keeps them (shown for Add: under Mono one
            // click in the grid raises several SelectionChanged events, so Cancel there asks again).
            using (DialogHarness h = EditedDialog())
            {
                TextBox fileName = h.Get<TextBox>("textBox_FileName");
                // OK to the list-change prompt drops the edit and loads row 1, Flow2.
                h.MessageAnswer = DialogResult.OK;
                h.Select(1);
                Assert.Equal(new[] { S("IDS_SAVE_LIST_CHANGE_OK") }, h.Messages);
                Assert.Equal("Flow2", h.Get<TextBox>("textBox_WorkflowName").Text);

                h.Messages.Clear();
                fileName.Text = "edited";
                // Cancel on Add leaves the edited text in the box and starts no new workflow.
                h.MessageAnswer = DialogResult.Cancel;
                h.Click("button_AddWorkflow");
                Assert.Equal(new[] { S("IDS_SAVE_LIST_CHANGE_OK") }, h.Messages);
                Assert.Equal("edited", fileName.Text);

                h.Messages.Clear();
                h.MessageAnswer = DialogResult.OK;
                // OK on Add clears the editor for a new workflow. Invoices still holds "scan" on
                // the device, proving the discarded edit was never sent.
                h.Click("button_AddWorkflow");
                h.Pump(300);
                Assert.Equal(new[] { S("IDS_SAVE_LIST_CHANGE_OK") }, h.Messages);
                Assert.Equal("", h.Get<TextBox>("textBox_WorkflowName").Text);
                Assert.Equal("", fileName.Text);
                Assert.Equal("scan", (string)h.DeviceWorkflow("Invoices").Attribute("FileName"));
            }
        }

        [Fact]
        public void AddIsRefusedAtTheModelsWorkflowMax()
        {
            // StandIn-Small allows 3 workflows.
            using (DialogHarness full = new DialogHarness(DialogHarness.Device(Workflows(3))))
            {
                // Three workflows already reach this model's limit, so Add is disabled as soon as
                // the dialog opens.
                full.Open("StandIn-Small");
                Assert.False(full.Get<Button>("button_AddWorkflow").Enabled);
            }
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(Workflows(2))))
            {
                h.Open("StandIn-Small");
                Assert.True(h.Get<Button>("button_AddWorkflow").Enabled);
                // Someone else fills the device up while the dialog is open.
                XDocument device = XDocument.Load(h.DeviceFile);
                // Writing a third workflow straight into the device file reaches the limit after
                // the dialog has opened. The button is therefore still enabled, and the click
                // itself must be refused.
                device.Root.Add(XElement.Parse(DialogHarness.Workflow(3, "Elsewhere")));
                device.Save(h.DeviceFile);
                h.Click("button_AddWorkflow");
                h.Pump(300);
                // The refusal shows exc_list_max and leaves the editing tabs disabled.
                Assert.Equal(new[] { S("exc_list_max") }, h.Messages);
                Assert.False(h.Get<TabControl>("tabControl_workflow").Enabled);
            }
        }

        /// <summary>Answers the next folder browser: Mono shows it as a form of its own (CommonDialog.DialogForm).</summary>
        private static void ChooseFolder(string path)
        {
            // The browser is opened modally by a click that blocks the test, so it is answered
            // from a timer polling every 50 ms. The timer must be started before that click.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                // Ticks that come before the browser is visible return and wait for the next tick.
                if (form == null)
                {
                    return;
                }
                // Stopped and disposed on the first hit, so a later browser in the same test is
                // answered only by its own ChooseFolder call.
                timer.Stop();
                timer.Dispose();
                // The form keeps its FolderBrowserDialog in a private owner field. Setting
                // SelectedPath and clicking its private OK button ends the browser as if the
                // folder had been chosen by hand.
                FolderBrowserDialog browser = (FolderBrowserDialog)form.GetType().GetField("owner", Any).GetValue(form);
                browser.SelectedPath = path;
                ((Button)typeof(FolderBrowserDialog).GetField("okButton", Any).GetValue(browser)).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void BrowseFillsTheShareNameOfTheChosenFolder()
        {
            // A GUID in each name keeps repeated runs apart. inner lies under the shared folder,
            // and elsewhere lies outside it.
            string shared = Path.Combine(Path.GetTempPath(), "iss6-share-" + Guid.NewGuid().ToString("N"));
            string inner = Path.Combine(shared, "invoices");
            string elsewhere = Path.Combine(Path.GetTempPath(), "iss6-other-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(inner);
            Directory.CreateDirectory(elsewhere);
            // The earlier value is kept so the finally block can restore the environment for other
            // tests.
            string before = Environment.GetEnvironmentVariable("STANDIN_SHARES");
            // The value has the form NAME=path and links the share name scans to the shared
            // folder.
            Environment.SetEnvironmentVariable("STANDIN_SHARES", "scans=" + shared);
            try
            {
                using (DialogHarness h = new DialogHarness(DialogHarness.Device(Workflows(1))))
                {
                    h.Open();
                    h.Select(0);
                    TextBox folder = h.Get<TextBox>("textBox_ShareFolder");

                    // Armed before the click, because the click does not return until the browser
                    // closes.
                    ChooseFolder(inner);
                    h.Click("buttonBrowse");
                    Assert.Empty(h.Messages);
                    // The chosen folder becomes a UNC path made of this machine's name, the share
                    // name and the part below the shared folder. For example, shared\invoices
                    // gives \\HOST\scans\invoices.
                    Assert.Equal(@"\\" + Environment.MachineName + @"\scans\invoices", folder.Text);

                    ChooseFolder(elsewhere);
                    h.Click("buttonBrowse");
                    // A folder under no share is refused with exc_sharename and the box is
                    // cleared.
                    Assert.Equal(new[] { S("exc_sharename") }, h.Messages);
                    Assert.Equal("", folder.Text);
                }
            }
            finally
            {
                // Runs even when an assertion fails. Delete with true also removes the folders'
                // contents.
                Environment.SetEnvironmentVariable("STANDIN_SHARES", before);
                Directory.Delete(shared, true);
                Directory.Delete(elsewhere, true);
            }
        }

        [Fact]
        public void ScanSettingsFollowEachOther()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(Workflows(1))))
            {
                h.Open();
                h.Select(0);
                // Tab 2 is made the shown page, because a control on a hidden tab page reports
                // Visible false whatever the mode.
                h.Get<TabControl>("tabControl_workflow").SelectedIndex = 2;
                ComboBox mode = h.Get<ComboBox>("comboBox_Color_mode");
                ComboBox fileType = h.Get<ComboBox>("comboBox_filetype_Color");
                ComboBox quality = h.Get<ComboBox>("comboBox_quality_Color");
                ComboBox resolution = h.Get<ComboBox>("comboBox_Resolution");
                Panel bw = h.Get<Panel>("panelBlackWhite");
                Panel color = h.Get<Panel>("panelColorGrayscale");
                // The entry at index 2 is kept by its text, because that entry is later removed
                // and the indexes shift.
                string jpeg = (string)fileType.Items[2];

                // Mode 0 shows only the black-and-white panel, and mode 1 shows only the
                // colour/grayscale panel.
                mode.SelectedIndex = 0;
                Assert.True(bw.Visible);
                Assert.False(color.Visible);
                mode.SelectedIndex = 1;
                Assert.False(bw.Visible);
                Assert.True(color.Visible);

                // With output per page off, the colour file type list drops from four entries to
                // three, losing the one that was at index 2.
                h.Get<RadioButton>("radioButtonOutputByPageOff").Checked = true;
                Assert.Equal(3, fileType.Items.Count);
                Assert.DoesNotContain(jpeg, fileType.Items.Cast<string>());

                // With resolution at index 1, choosing file type 2 of the shorter list offers
                // three qualities, forces resolution to index 3 and disables it.
                resolution.SelectedIndex = 1;
                fileType.SelectedIndex = 2;
                Assert.Equal(new[] { S("IDS_QUALITY5"), S("IDS_QUALITY3"), S("IDS_QUALITY1") }, quality.Items.Cast<string>());
                Assert.Equal(3, resolution.SelectedIndex);
                Assert.False(resolution.Enabled);

                // Turning output per page back on restores four types. The selection moves to
                // index 3, which is the same entry that sat at index 2 of the three-item list.
                h.Get<RadioButton>("radioButtonOutputByPageOn").Checked = true;
                Assert.Equal(4, fileType.Items.Count);
                Assert.Equal(3, fileType.SelectedIndex);
                Assert.Equal(3, quality.Items.Count);
                // File type 1 offers five qualities and enables resolution again.
                fileType.SelectedIndex = 1;
                Assert.Equal(5, quality.Items.Count);
                Assert.True(resolution.Enabled);
            }
        }

        [Fact]
        public void ModelsWithoutHighCompressionPdfOrAutoColourDoNotOfferThem()
        {
            // A host that knows only the plain model name gets that model's features too.
            foreach (var (model, withBaseModel) in new[] { ("StandIn-Basic", true), ("Default", true), ("StandIn-Basic", false) })
            {
                using (DialogHarness h = new DialogHarness(DialogHarness.Device(Workflows(1))))
                {
                    h.Open(model, withBaseModel: withBaseModel);
                    // The Default model offers one more file type and one more colour mode, so the
                    // expected count is 4 against 3.
                    int extra = model == "Default" ? 1 : 0;
                    Assert.Equal(3 + extra, h.Get<ComboBox>("comboBox_filetype_Color").Items.Count);
                    Assert.Equal(3 + extra, h.Get<ComboBox>("comboBox_Color_mode").Items.Count);
                }
            }
        }

        [Fact]
        public void HelpKeyAndHelpButtonLeaveTheDialogWorking()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(Workflows(2))))
            {
                h.Open();
                // Both handlers are protected, so they are invoked by reflection with F1 and the
                // help button's event, as a user press would raise them.
                typeof(Control).GetMethod("OnKeyDown", Any).Invoke(h.Dialog, new object[] { new KeyEventArgs(Keys.F1) });
                typeof(Form).GetMethod("OnHelpButtonClicked", Any).Invoke(h.Dialog, new object[] { new CancelEventArgs() });
                h.Pump(300);
                // After help, no message has appeared, the dialog is still visible and another row
                // can still be selected.
                Assert.Empty(h.Messages);
                Assert.True(h.Dialog.Visible);
                h.Select(1);
                Assert.Equal("Flow2", h.Get<TextBox>("textBox_WorkflowName").Text);
            }
        }

        /// <summary>Builds the dialog as the host does, without showing it, for a device its discovery found.</summary>
        private static FrontPanelTemplateDlg Host(DialogHarness h, DeviceSettingsValue.SUPPORT_TYPE service, string model,
            string user, string password)
        {
            // The static instance is cleared first, so Instance afterwards returns the dialog
            // InitializeForm built for this device and not one left by an earlier test.
            typeof(FrontPanelTemplateDlg).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            DeviceSettingsValue device = new DeviceSettingsValue();
            device.IPAddress = "127.0.0.1";
            // Model and base model are given the same name.
            device.ModelName = device.BaseModelName = model;
            device.SupportType = service;
            device.CommunicationData.strUserName = user;
            device.CommunicationData.strPassword = password;
            FrontPanelTemplateDlg.InitializeForm(device, new DataSet1());
            // Stored in the harness too, so its later calls act on this dialog.
            return h.Dialog = FrontPanelTemplateDlg.Instance;
        }

        [Theory]
        [InlineData("SheetExtension", "AS_LOCAL")]
        [InlineData("HyPAS", "AS_NETWORK")]
        [InlineData("SheetExtension", "AS_DISABLED")]
        public void HostCallsGiveTheDevicesAnswers(string service, string auth)
        {
            // One admin account plus two workflows, the second carrying the extra value 1234 given
            // to Workflow.
            string inner = "<User Name=\"admin\" Password=\"pw\" Level=\"Admin\" State=\"OK\"/>" +
                DialogHarness.Workflow(1, "Invoices") + DialogHarness.Workflow(2, "Contracts", "1234");
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(inner, service, auth)))
            {
                // Enum.Parse turns the row's service text into SUPPORT_TYPE, so the same string
                // shapes both the device file and the host's device settings.
                FrontPanelTemplateDlg dlg = Host(h, (DeviceSettingsValue.SUPPORT_TYPE)Enum.Parse(typeof(DeviceSettingsValue.SUPPORT_TYPE), service),
                    "TestModel", "admin", "pw");

                // Authentication mode is on for every setting except AS_DISABLED, and the
                // logged-in admin gets Admin access.
                Assert.True(dlg.checkAuthentication(true));
                Assert.Equal(auth, dlg.DeviceAuthentication.ToString());
                Assert.Equal(auth != "AS_DISABLED", dlg.AuthenticationMode);
                Assert.True(dlg.getLoginUser(true));
                Assert.Equal(AccessLevel.Admin, dlg.AccessLevelSetting);

                // The count and the names come back in the device file's order.
                Assert.Equal(2, dlg.getDataCountOnDevice(true));
                Assert.Equal(new[] { "Invoices", "Contracts" }, dlg.getWorkflowNamesFromDevice());
                // The number returned for the new workflow must equal the Number attribute written
                // for it, 10 in this case.
                int number = dlg.sendAddDataToDevice(new WorkflowSettingsValue { WorkflowName = "Receipts" }, true);
                Assert.Equal(10, number);
                Assert.Equal("10", (string)h.DeviceWorkflow("Receipts").Attribute("Number"));

                // Deleting everything leaves no Workflow element, raises no message and sets none
                // of the four error flags.
                dlg.deleteAllWorkflow(true);
                Assert.Empty(XDocument.Load(h.DeviceFile).Root.Elements("Workflow"));
                Assert.Empty(h.Messages);
                Assert.False(dlg.AuthError || dlg.LockedOutError || dlg.PasswordPolicyError || dlg.PasswordExpiredError);
            }
        }

        [Theory]
        [InlineData("Locked", "pw", "LockedOutError")]
        [InlineData("PasswordPolicy", "pw", "PasswordPolicyError")]
        [InlineData("PasswordExpired", "pw", "PasswordExpiredError")]
        [InlineData("OK", "wrong", "AuthError")]
        public void HostSeesTheDevicesLoginErrors(string state, string password, string flag)
        {
            // The single user's State attribute decides the login outcome, while the OK row gives
            // a wrong password instead.
            string inner = "<User Name=\"clerk\" Password=\"pw\" Level=\"User\" State=\"" + state + "\"/>" + Workflows(1);
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(inner, auth: "AS_LOCAL")))
            {
                // StandIn-Policy has a password policy, so every call first checks the account.
                FrontPanelTemplateDlg dlg = Host(h, DeviceSettingsValue.SUPPORT_TYPE.SheetExtension, "StandIn-Policy", "clerk", password);
                // A failed login makes the count call return -1.
                Assert.Equal(-1, dlg.getDataCountOnDevice(false));
                // Each error property is read by name with GetProperty, and only the one named in
                // the row may be true.
                foreach (string name in new[] { "AuthError", "LockedOutError", "PasswordPolicyError", "PasswordExpiredError" })
                {
                    Assert.Equal(name == flag, (bool)typeof(FrontPanelTemplateDlg).GetProperty(name).GetValue(dlg));
                }
                // The workflow is still in the device file, so the failed call changed nothing.
                Assert.Equal(1, XDocument.Load(h.DeviceFile).Root.Elements("Workflow").Count());
            }
        }
    }
}
