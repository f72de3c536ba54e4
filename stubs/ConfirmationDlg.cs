// Stand-in for the host program's confirmation box (SELLELOR.Applications.MainDialog.Application.ConfirmationDlg):
// a message with Yes, No and Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace SELLELOR.Applications.MainDialog.Application
{
    public class ConfirmationDlg : Form
    {
        public ConfirmationDlg(string message, string title)
        {
            Label labelMessage = new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 48) };
            Button buttonYes = new Button { Text = "Yes", Location = new Point(111, 68), Size = new Size(75, 23), TabIndex = 0, DialogResult = DialogResult.Yes };
            Button buttonNo = new Button { Text = "No", Location = new Point(192, 68), Size = new Size(75, 23), TabIndex = 1, DialogResult = DialogResult.No };
            Button buttonCancel = new Button { Text = "Cancel", Location = new Point(273, 68), Size = new Size(75, 23), TabIndex = 2, DialogResult = DialogResult.Cancel };

            Text = title;
            ClientSize = new Size(360, 103);
            Controls.AddRange(new Control[] { labelMessage, buttonYes, buttonNo, buttonCancel });
            AcceptButton = buttonYes;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
