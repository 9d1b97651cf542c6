using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    /// <summary>
    /// Modal busy dialog shown while a worker task talks to the gateway. The caller creates it,
    /// starts the task and then calls ShowDialog. The task reaches it only through Invoke:
    /// DisplayMarquee and DisplayMessage show what it is doing, and Done, given the status of the
    /// last pass, either closes the dialog or asks whether to run the task's sequence again.
    /// </summary>
    public partial class frmNewBusyWait : Form
    {
        private PATRIoT patriot;
        /// <summary>
        /// Set by Cancel, so a task waiting on this handle (a Modbus poll) stops waiting.
        /// </summary>
        private EventWaitHandle cancelWaitHandle;
        private bool cancelled = false;
        private bool finished = false;
        private DialogResult finishedResult = DialogResult.None;

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="patriot">The gateway the task talks to.</param>
        public frmNewBusyWait(PATRIoT patriot)
        {
            InitializeComponent();
            this.patriot = patriot;
        }

        /// <summary>
        /// Construct for a task that waits on a handle. Once cancelling is allowed, Cancel sets
        /// the handle, so the task stops waiting and reaches Done.
        /// </summary>
        public frmNewBusyWait(PATRIoT patriot, EventWaitHandle waitHandle) : this(patriot)
        {
            cancelWaitHandle = waitHandle;
        }

        /// <summary>
        /// Running while the dialog is shown, Created otherwise, so callers can tell that no busy
        /// task holds the console.
        /// </summary>
        public TaskStatus Status
        {
            get
            {
                return Visible ? TaskStatus.Running : TaskStatus.Created;
            }
        }

        public void DisplayMarquee()
        {
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = 30;
        }

        public void DisplayMessage(string message)
        {
            lblMessage.Text = message;
        }

        /// <summary>
        /// Shows or hides the Cancel button.
        /// </summary>
        public void AllowCancellation(bool allow)
        {
            btnCancel.Visible = allow;
            btnCancel.Enabled = allow;
        }

        /// <summary>
        /// Called by the task at the end of each pass. Success (or a cancel) closes the dialog and
        /// returns true. A failure asks the user: Retry returns false, so the task runs its whole
        /// sequence again; Cancel closes the dialog and returns true. With the gateway no longer
        /// connected there is nothing to retry, so the failure is only reported.
        /// </summary>
        /// <param name="status">Status of the last command of the pass.</param>
        /// <returns>True when the task must stop.</returns>
        public bool Done(CommandStatus status)
        {
            if (cancelled)
            {
                Finish(DialogResult.Cancel);
                return true;
            }

            if (status == CommandStatus.OK)
            {
                Finish(DialogResult.OK);
                return true;
            }

            string text = "The gateway did not complete \"" + lblMessage.Text + "\" (" + status.ToString() + ").";
            if (patriot != null && !patriot.IsConnected)
            {
                frmDialog failed = new frmDialog(text + "\n\nThe gateway is not connected.", "Gateway Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                failed.ShowDialog(this);
                Finish(DialogResult.Abort);
                return true;
            }

            frmDialog retry = new frmDialog(text + "\n\nDo you want to retry?", "Gateway Command Failed", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
            if (retry.ShowDialog(this) == DialogResult.Retry)
            {
                AllowCancellation(false);
                return false;
            }

            Finish(DialogResult.Cancel);
            return true;
        }

        /// <summary>
        /// Closes the dialog. The task may finish before ShowDialog has shown it; the close then
        /// happens as soon as it is shown.
        /// </summary>
        private void Finish(DialogResult result)
        {
            finished = true;
            finishedResult = result;
            if (Visible)
            {
                DialogResult = result;
                Close();
            }
        }

        private void frmNewBusyWait_Shown(object sender, EventArgs e)
        {
            if (finished)
            {
                DialogResult = finishedResult;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancelled = true;
            btnCancel.Enabled = false;
            lblMessage.Text = "Cancelling";
            cancelWaitHandle?.Set();
        }
    }
}
