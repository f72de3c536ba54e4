// Stand-in for the host program's text prompt (SELLELOR.Applications.MainDialog.Application.InputDlg):
// one labelled text box with OK and Cancel. The callers check the value (duplicates, limits) after OK.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SELLELOR.Applications.MainDialog.Application
{
    public class InputDlg : Form
    {
        public enum mode
        {
            ADD,
            EDIT
        }

        protected TextBox textBoxValue;
        private Label labelValue;
        private Button buttonOK;
        private Button buttonCancel;
        private string openedValue = string.Empty;

        public InputDlg()
        {
            labelValue = new Label { Location = new Point(12, 12), AutoSize = true };
            textBoxValue = new TextBox { Location = new Point(12, 32), Width = 336, TabIndex = 0 };
            buttonOK = new Button { Text = "OK", Location = new Point(192, 68), Size = new Size(75, 23), TabIndex = 1, DialogResult = DialogResult.OK, Enabled = false };
            buttonCancel = new Button { Text = "Cancel", Location = new Point(273, 68), Size = new Size(75, 23), TabIndex = 2, DialogResult = DialogResult.Cancel };

            // An empty value cannot be confirmed.
            textBoxValue.TextChanged += (sender, e) => buttonOK.Enabled = textBoxValue.Text.Trim().Length > 0;

            ClientSize = new Size(360, 103);
            Controls.AddRange(new Control[] { labelValue, textBoxValue, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ActiveControl = textBoxValue;

            attachedHandlers();
        }

        /// <summary>Called once when the dialog is built, after its controls exist.</summary>
        public virtual void attachedHandlers()
        {
        }

        public mode Mode { get; set; }

        public string DialogTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        public string DialogLabel
        {
            get { return labelValue.Text; }
            set { labelValue.Text = value; }
        }

        public string InputValue
        {
            get { return textBoxValue.Text; }
            set { textBoxValue.Text = value; }
        }

        /// <summary>The values already present (the callers do the duplicate check).</summary>
        public List<string> InputValuesList { get; set; }

        /// <summary>True when the value differs from the one the dialog opened with.</summary>
        public bool ValueChanged
        {
            get { return textBoxValue.Text != openedValue; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                openedValue = textBoxValue.Text;
                textBoxValue.SelectAll();
            }
            base.OnVisibleChanged(e);
        }
    }
}
