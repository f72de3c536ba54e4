/*
 * Opens the dialog against device files whose service, authentication mode, users, owners and
 * workflow limit lead it down its error paths. Each test checks which resource texts it shows and
 * what the device file still holds. A failed load must show exactly one message and hide the
 * dialog without asking to save. Owner rules, a full device and a wrong share password must each
 * leave the device file unchanged.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SELLELOR.Applications.FrontPanelTemplate.GUI;
using SELLELOR.Applications.FrontPanelTemplate.GUI.Common;
using SELLELOR.Applications.MainDialog.Application;
using Xunit;

namespace FrontPanelTemplate.Tests
{
    /// <summary>The device's answers the dialog branches on: failures at load, login and access rules, a full device, a wrong share password.</summary>
    public class DeviceErrorTests
    {
        /// <summary>
        /// Each user has one State, so a test chooses an outcome by the name it logs in with; admin
        /// and bob are the logins that succeed.
        /// </summary>
        private const string Users =
            "<User Name=\"admin\" Password=\"adminpw\" Level=\"Admin\" State=\"OK\" />" +
            "<User Name=\"bob\" Password=\"bobpw\" Level=\"User\" State=\"OK\" />" +
            "<User Name=\"locked\" Password=\"pw\" Level=\"User\" State=\"Locked\" />" +
            "<User Name=\"policy\" Password=\"pw\" Level=\"User\" State=\"PasswordPolicy\" />" +
            "<User Name=\"expired\" Password=\"pw\" Level=\"User\" State=\"PasswordExpired\" />";

        private static string Text(string key)
        {
            return FrontPanelTemplateDlg.resmgr.GetString(key);
        }

        private static int DeviceCount(DialogHarness h)
        {
            // Counts what the device file actually holds, independent of the grid.
            return XDocument.Load(h.DeviceFile).Root.Elements("Workflow").Count();
        }

        [Theory]
        [InlineData("None", "AS_DISABLED", "Default", "", "", "127.0.0.1", "exc_NotInstalled")]
        [InlineData("SheetExtension", "AS_DISABLED", "StandIn-Policy", "", "", "127.0.0.2", "exc_cannot_access_device")]
        [InlineData("SheetExtension", "AS_LOCAL", "Default", "bob", "wrong", "127.0.0.1", "exc_authenticate_error")]
        [InlineData("HyPAS", "AS_LOCAL", "Default", "bob", "wrong", "127.0.0.1", "exc_authenticate_error")]
        [InlineData("SheetExtension", "AS_LOCAL", "StandIn-Policy", "locked", "pw", "127.0.0.1", "IDS_PASSWORD_LOCK_ERROR")]
        [InlineData("SheetExtension", "AS_LOCAL", "StandIn-Policy", "policy", "pw", "127.0.0.1", "IDS_PASSWORD_POLICY_ERROR")]
        [InlineData("SheetExtension", "AS_LOCAL", "StandIn-Policy", "expired", "pw", "127.0.0.1", "IDS_PASSWORD_EXPIRED_ERROR")]
        public void ALoadThatFailsIsReportedAndTheDialogCloses(string service, string auth, string model,
            string user, string password, string address, string key)
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(Users + DialogHarness.Workflow(1, "Invoices"), service, auth)))
            {
                bool askedToSave = false;
                // Registered before Open, so a save prompt raised while the failed dialog closes
                // would be caught, answered No and recorded.
                h.When<ConfirmationDlg>(d => { askedToSave = true; d.DialogResult = DialogResult.No; });
                h.Open(model, user, password, address);
                Assert.Equal(new[] { Text(key) }, h.Messages);
                Assert.False(h.Dialog.Visible);
                Assert.False(askedToSave, "closing after the error asked to save changes");
            }
        }

        [Fact]
        public void AHyPasDeviceIsReachedWhenSheetExtensionDoesNotAnswer()
        {
            // The device's service is HyPAS. Login succeeds with no message, and both workflows
            // are listed, including the one with a share password.
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(
                Users + DialogHarness.Workflow(1, "Invoices") + DialogHarness.Workflow(2, "Contracts", "1234"), "HyPAS", "AS_LOCAL")))
            {
                h.Open("Default", "bob", "bobpw");
                Assert.True(h.Dialog.Visible);
                Assert.Empty(h.Messages);
                Assert.Equal(new[] { "Invoices", "Contracts" }, h.Workflows.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            }
        }

        /// <summary>Renames the file of the admin's workflow "Mine" (row 0), then deletes it; both reach the device.</summary>
        private static void EditsAndDeletesTheAdminsWorkflow(DialogHarness h)
        {
            // The rename must reach the device file. The delete asks for confirmation, which the
            // harness answers Yes, so the messages are success, confirmation, success.
            h.Select(0);
            h.Get<TextBox>("textBox_FileName").Text = "renamed";
            h.Click("button_ApplyToList");
            Assert.Equal("renamed", (string)h.DeviceWorkflow("Mine").Attribute("FileName"));
            h.Click("button_DeleteWorkflow");
            Assert.Null(h.DeviceWorkflow("Mine"));
            Assert.Equal(new[] { Text("IDS_SET_SUCSESS"), Text("IDS_REMOVE_SURE_ITEM"), Text("IDS_SET_SUCSESS") }, h.Messages);
        }

        [Fact]
        public void AnAdminCannotCreateAndChangesOnlyOwnWorkflows()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(Users +
                DialogHarness.Workflow(1, "Mine", owner: "admin") + DialogHarness.Workflow(2, "Theirs", owner: "bob"), auth: "AS_LOCAL")))
            {
                h.Open("Default", "admin", "adminpw");
                // Logged in as admin: Add is refused, and applying or deleting bob's workflow (row
                // 1) is refused after the confirmation, leaving both workflows on the device.
                h.Click("button_AddWorkflow");
                h.Select(1);
                h.Click("button_ApplyToList");
                h.Click("button_DeleteWorkflow");
                Assert.Equal(new[] { Text("exc_UserError"), Text("exc_edit_error"), Text("IDS_REMOVE_SURE_ITEM"), Text("exc_delete_error") }, h.Messages);
                Assert.Equal(2, DeviceCount(h));

                // Cleared so the helper's exact message list starts empty.
                h.Messages.Clear();
                EditsAndDeletesTheAdminsWorkflow(h);
            }
        }

        [Fact]
        public void AnotherUserMayCreateAndChangeAnAdminsWorkflow()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(Users +
                DialogHarness.Workflow(1, "Mine", owner: "admin"), auth: "AS_LOCAL")))
            {
                h.Open("Default", "bob", "bobpw");
                // bob may add a workflow, with no message and the settings tab enabled, and may
                // also edit and delete admin's workflow.
                h.Click("button_AddWorkflow");
                Assert.Empty(h.Messages);
                Assert.True(h.Get<TabControl>("tabControl_workflow").Enabled);

                EditsAndDeletesTheAdminsWorkflow(h);
            }
        }

        [Fact]
        public void AFullDeviceRefusesANewWorkflowBelowTheModelsMaximum()
        {
            // MaxWorkflows 1 with one stored workflow; all required fields of a new one are
            // filled, so only the full device refuses it, and neither the file nor the grid gains
            // a row.
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(DialogHarness.Workflow(1, "Invoices"), "HyPAS", max: 1)))
            {
                h.Open("Default");
                h.Click("button_AddWorkflow");
                h.Get<TextBox>("textBox_WorkflowName").Text = "Receipts";
                h.Get<TextBox>("textBox_IPaddress").Text = "fileserver";
                h.Get<TextBox>("textBox_ShareFolder").Text = "receipts";
                h.Get<TextBox>("textBox_FileName").Text = "receipt";
                h.Click("button_ApplyToList");
                Assert.Equal(new[] { Text("exc_list_max") }, h.Messages);
                Assert.Equal(1, DeviceCount(h));
                Assert.Equal(1, h.Workflows.Rows.Count);
            }
        }

        [Fact]
        public void AWrongSharePasswordOpensAndDeletesNothing()
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(DialogHarness.Workflow(2, "Contracts", "1234"))))
            {
                h.Open();
                // The wrong password leaves the workflow's fields empty and the settings tab
                // disabled.
                h.When<PublicityPassword>(d => { DialogHarness.Get<TextBox>(d, "textBoxPassword").Text = "0000"; d.DialogResult = DialogResult.OK; });
                h.Select(0);
                Assert.Equal("", h.Get<TextBox>("textBox_WorkflowName").Text);
                Assert.False(h.Get<TabControl>("tabControl_workflow").Enabled);

                // A When answer is used once, so the delete needs a second one; the workflow stays
                // on the device between two access errors.
                h.When<PublicityPassword>(d => { DialogHarness.Get<TextBox>(d, "textBoxPassword").Text = "0000"; d.DialogResult = DialogResult.OK; });
                h.Click("button_DeleteWorkflow");
                Assert.NotNull(h.DeviceWorkflow("Contracts"));
                Assert.Equal(new[] { Text("exc_cannot_access_device"), Text("IDS_REMOVE_SURE_ITEM"), Text("exc_cannot_access_device") }, h.Messages);
            }
        }
    }
}
