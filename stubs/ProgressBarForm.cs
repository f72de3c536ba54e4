// Stand-in for the host program's wait box (SELLELOR.Applications.ProgressBarForm): a small modal
// form with a moving bar, shown while a worker thread talks to the device. The worker ends it
// with Invoke(Hide); the user may cancel it with its button or the window's close box.
using System.Drawing;
using System.Windows.Forms;

namespace SELLELOR.Applications
{
    public class ProgressBarForm : Form
    {
        private Button buttonClose;
        private bool closeDisabled;
        private bool inDialog;
        private bool hideBeforeShow;
        private bool hiddenByCode;
        private volatile bool showed = true;
        private volatile bool cancelled;

        public ProgressBarForm()
        {
            ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 12), Size = new Size(276, 20) };
            buttonClose = new Button { Text = "Cancel", Location = new Point(213, 44), Size = new Size(75, 23) };
            buttonClose.Click += (sender, e) => Close();

            Text = "Please wait";
            ClientSize = new Size(300, 79);
            Controls.AddRange(new Control[] { bar, buttonClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            // The handle is made here, on the UI thread, so a worker can Invoke on the form
            // before ShowDialog has started.
            CreateHandle();
        }

        /// <summary>The owner is given again to ShowDialog.</summary>
        public ProgressBarForm(Form owner) : this()
        {
        }

        /// <summary>
        /// True from construction (the form is about to be shown, so a fast worker still hides it)
        /// and while it is shown; false once it is hidden or closed.
        /// </summary>
        public bool Showed
        {
            get { return showed; }
        }

        /// <summary>True when the user closed the form.</summary>
        public bool Cancelled
        {
            get { return cancelled; }
        }

        /// <summary>From now on the user can no longer close the form.</summary>
        public void DisableCloseButton()
        {
            closeDisabled = true;
            buttonClose.Enabled = false;
        }

        // Hide and ShowDialog are hidden (new), for Mono: a plain Hide ends ShowDialog there but
        // leaves the owner disabled, so that it can no longer be closed; and a Hide that comes
        // before ShowDialog has started leaves no trace the form itself could see.
        public new void Hide()
        {
            showed = false;
            hiddenByCode = true;
            if (inDialog)
            {
                // Ends ShowDialog the way a dialog button does, which gives the owner back.
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                hideBeforeShow = true;
                base.Hide();
            }
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (hideBeforeShow)
            {
                hideBeforeShow = false;
                return DialogResult.Cancel;
            }
            showed = true;
            cancelled = false;
            hiddenByCode = false;
            inDialog = true;
            try
            {
                return base.ShowDialog(owner);
            }
            finally
            {
                inDialog = false;
                showed = false;
                // Mono drops the handle when ShowDialog ends; a new one keeps Invoke working.
                if (!IsDisposed && !IsHandleCreated)
                {
                    CreateHandle();
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Mono reports the close that Hide causes as a user close too; only a close by the
            // user (button or close box) counts as a cancel.
            if (e.CloseReason == CloseReason.UserClosing && !hiddenByCode)
            {
                if (closeDisabled)
                {
                    e.Cancel = true;
                }
                else
                {
                    cancelled = true;
                }
            }
            base.OnFormClosing(e);
        }
    }
}
