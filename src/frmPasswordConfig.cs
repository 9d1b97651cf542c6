using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    /// <summary>
    /// Sets the gateway console password and whether the USB and TCP consoles ask for it.
    /// ShowDialog returns OK when the gateway took the changes and Cancel when it did not (or
    /// nothing was applied).
    /// </summary>
    public partial class frmPasswordConfig : Form
    {
        private PATRIoT patriot;
        private frmPATRIoT parent;
        private frmNewBusyWait NewBusyWait;
        private CommandStatus applyStatus = CommandStatus.Failed;

        #region Delegates
        private delegate void StringDelegate(string s);
        private delegate void VoidDelegate();
        private delegate bool TaskDoneDelegate(CommandStatus status);
        #endregion

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="patriot">The connected gateway.</param>
        /// <param name="parent">Owning device form.</param>
        public frmPasswordConfig(PATRIoT patriot, frmPATRIoT parent)
        {
            InitializeComponent();
            this.patriot = patriot;
            this.parent = parent;
            cbUSBPassword.Checked = patriot.USBConsolePasswordEnabled;
            cbTCPPassword.Checked = patriot.TCPConsolePasswordEnabled;
            MarkFields(this, new EventArgs());
        }

        /// <summary>
        /// Yellow marks a change to apply, red a confirmation that does not match. Apply is
        /// enabled while something is yellow and nothing is red.
        /// </summary>
        private void MarkFields(object sender, EventArgs e)
        {
            cbUSBPassword.BackColor = (cbUSBPassword.Checked != patriot.USBConsolePasswordEnabled) ? Color.Yellow : SystemColors.Control;
            cbTCPPassword.BackColor = (cbTCPPassword.Checked != patriot.TCPConsolePasswordEnabled) ? Color.Yellow : SystemColors.Control;
            tbPassword.BackColor = (tbPassword.Text.Length > 0) ? Color.Yellow : SystemColors.Window;
            if (tbConfirm.Text != tbPassword.Text)
                tbConfirm.BackColor = Color.Red;
            else
                tbConfirm.BackColor = tbPassword.BackColor;

            btnApply.Enabled = tbConfirm.BackColor != Color.Red &&
                               (cbUSBPassword.BackColor == Color.Yellow || cbTCPPassword.BackColor == Color.Yellow || tbPassword.BackColor == Color.Yellow);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            applyStatus = CommandStatus.Failed;
            if (patriot.IsConnected)
            {
                // The busy form is created before the task starts, because the worker dereferences
                // NewBusyWait right away.
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyPasswordTask(tbPassword.BackColor == Color.Yellow ? tbPassword.Text : null,
                                  cbUSBPassword.BackColor == Color.Yellow, cbUSBPassword.Checked,
                                  cbTCPPassword.BackColor == Color.Yellow, cbTCPPassword.Checked);
                NewBusyWait.ShowDialog(this);
            }
            DialogResult = (applyStatus == CommandStatus.OK) ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// Keeps the status of the last pass on the window's thread, so it is set before
        /// ShowDialog returns, then lets the busy dialog decide.
        /// </summary>
        private bool Done(CommandStatus status)
        {
            applyStatus = status;
            return NewBusyWait.Done(status);
        }

        /// <summary>
        /// Runs on a worker thread. Only the changed settings are sent; NewBusyWait.Done decides
        /// whether a failed pass runs again from the console check.
        /// </summary>
        /// <param name="password">New password, or null to keep the current one.</param>
        private Task<CommandStatus> ApplyPasswordTask(string password, bool setUSB, bool usbEnabled, bool setTCP, bool tcpEnabled)
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.OK;
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = patriot.GetConsolePrompt();
                    if (status != CommandStatus.OK)
                        continue;

                    if (password != null)
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Console Password");
                        status = patriot.SetConsolePassword(password);
                        if (status != CommandStatus.OK)
                            continue;
                    }
                    if (setUSB)
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting USB Console Password");
                        status = patriot.SetUSBConsolePasswordEnabled(usbEnabled);
                        if (status != CommandStatus.OK)
                            continue;
                    }
                    if (setTCP)
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting TCP Console Password");
                        status = patriot.SetTCPConsolePasswordEnabled(tcpEnabled);
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(Done), status));
                return status;
            });
        }
    }
}
