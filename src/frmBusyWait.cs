using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Modal busy dialog of the sensor windows. Once shown it runs its work on a worker thread
    /// and closes when the work returns; WasSuccessful then holds the work's result. The work
    /// reports progress through HandleMessage and HandleTimeout, and polls WasCancelled, which
    /// Cancel (or closing the dialog) sets.
    /// </summary>
    public partial class frmBusyWait : Form
    {
        public delegate bool WorkDelegate();

        private WorkDelegate work;
        private bool working = false;
        private int timeouts = 0;

        public bool WasSuccessful { get; private set; }
        public bool WasCancelled { get; private set; }

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="owner">The window whose work runs; the dialog is centred on it.</param>
        /// <param name="work">Runs on a worker thread while the dialog is shown.</param>
        public frmBusyWait(Form owner, WorkDelegate work)
        {
            InitializeComponent();
            this.Owner = owner;
            this.work = work;
        }

        private void frmBusyWait_Shown(object sender, EventArgs e)
        {
            working = true;
            Task.Factory.StartNew(() =>
            {
                bool result = false;
                try
                {
                    result = work();
                }
                finally
                {
                    BeginInvoke(new Action<bool>(WorkDone), result);
                }
            });
        }

        private void WorkDone(bool result)
        {
            working = false;
            WasSuccessful = result;
            DialogResult = (result ? DialogResult.OK : DialogResult.Cancel);
            Close();
        }

        /// <summary>
        /// Shows a status message. May be called from the worker thread.
        /// </summary>
        public void HandleMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(HandleMessage), message);
                return;
            }
            lblMessage.Text = message;
        }

        /// <summary>
        /// Called by the work each time a command timed out and is about to be sent again. May be
        /// called from the worker thread.
        /// </summary>
        public void HandleTimeout()
        {
            timeouts++;
            HandleMessage("No response, retrying (" + timeouts.ToString() + ")");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            WasCancelled = true;
            btnCancel.Enabled = false;
            lblMessage.Text = "Cancelling";
        }

        /// <summary>
        /// While the work runs, closing the dialog cancels the work instead; the dialog closes
        /// when the work returns.
        /// </summary>
        private void frmBusyWait_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (working)
            {
                e.Cancel = true;
                btnCancel_Click(sender, e);
            }
        }
    }
}
