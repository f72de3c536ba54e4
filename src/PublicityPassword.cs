/*
 * Shows a fixed-size modal box that asks for the password of one workflow. The caption above the
 * masked text box is the workflow field label and the workflow number, joined by a space. OK and
 * Cancel close the box through their DialogResult. After ShowDialog returns, the caller reads
 * EnterPassword.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI.Common
{
    /// <summary>
    /// Asks for the password of a password-protected workflow.
    /// </summary>
    public class PublicityPassword : Form
    {
        /// <summary>
        /// Kept as a field, unlike the other controls, because EnterPassword reads it after the box
        /// has closed.
        /// </summary>
        private readonly TextBox textBoxPassword;

        /// <param name="workflowIdLabel">caption of the workflow number field</param>
        /// <param name="workflowNumber">number of the workflow asked for</param>
        public PublicityPassword(string workflowIdLabel, string workflowNumber)
        {
            Label labelWorkflow = new Label();
            labelWorkflow.AutoSize = true;
            labelWorkflow.Location = new Point(12, 12);
            labelWorkflow.Text = workflowIdLabel + " " + workflowNumber;

            textBoxPassword = new TextBox();
            textBoxPassword.Location = new Point(12, 36);
            textBoxPassword.Size = new Size(276, 20);
            // Masks the typed characters with the system password character.
            textBoxPassword.UseSystemPasswordChar = true;

            Button buttonOK = new Button();
            buttonOK.Location = new Point(132, 72);
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = "OK";
            // A button with a DialogResult closes a modal form with that result, so neither button
            // needs a click handler.
            buttonOK.DialogResult = DialogResult.OK;

            Button buttonCancel = new Button();
            buttonCancel.Location = new Point(213, 72);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;

            Text = "Enter the workflow password";
            ClientSize = new Size(300, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Enter presses OK and Esc presses Cancel, even while the text box has the focus.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { labelWorkflow, textBoxPassword, buttonOK, buttonCancel });
        }

        /// <summary>
        /// The password typed by the user.
        /// </summary>
        public string EnterPassword
        {
            // The text is there whichever button closed the box, so it only means something when
            // ShowDialog returned OK.
            get { return textBoxPassword.Text; }
        }
    }
}
