/*
 * Opens the dialog on a device file holding two workflows, once for each service value. It checks
 * that the dialog appears with no message, that the grid lists both workflows by number and name,
 * and that with authentication off the publicity box is disabled and set as the service dictates.
 */
using System.Windows.Forms;
using Xunit;

namespace FrontPanelTemplate.Tests
{
    public class OpenDialogTests
    {
        [Theory]
        [InlineData("SheetExtension", false)]
        [InlineData("HyPAS", true)]
        public void OpensOnTheDeviceAndListsItsWorkflows(string service, bool published)
        {
            using (DialogHarness h = new DialogHarness(DialogHarness.Device(
                DialogHarness.Workflow(1, "Invoices") + DialogHarness.Workflow(2, "Contracts", "1234"), service)))
            {
                h.Open();
                Assert.True(h.Dialog.Visible);
                Assert.Empty(h.Messages);
                DataGridView grid = h.Workflows;
                Assert.Equal(2, grid.Rows.Count);
                // Cell 0 holds the number and is compared through ToString.
                Assert.Equal("1", grid.Rows[0].Cells[0].Value.ToString());
                Assert.Equal("Invoices", grid.Rows[0].Cells[1].Value);
                Assert.Equal("Contracts", grid.Rows[1].Cells[1].Value);
                // Without authentication the publicity is fixed by the service: published on HyPAS.
                CheckBox publicity = h.Get<CheckBox>("checkBoxAccessSettings");
                Assert.Equal(published, publicity.Checked);
                Assert.False(publicity.Enabled);
            }
        }
    }
}
