using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    /// <summary>
    /// The gateway's event log, read from the gateway on Refresh, and the list of radio nodes the
    /// gateway last reported, updated by the parent after each node refresh.
    /// </summary>
    public partial class frmPATRIoT_GW_log : Form
    {
        public bool HasBeenShown = false;
        private frmPATRIoT parent;
        private frmNewBusyWait NewBusyWait;

        #region Delegates
        private delegate void StringDelegate(string s);
        private delegate void VoidDelegate();
        private delegate bool TaskDoneDelegate(CommandStatus status);
        #endregion

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="parent">Owning device form.</param>
        public frmPATRIoT_GW_log(frmPATRIoT parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        /// <summary>
        /// Override to prevent form from appearing upon opening.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // The form stays hidden and out of the taskbar until HasBeenShown is set, so creating
            // it does not pop it up.
            if (!this.HasBeenShown)
            {
                value = false;
                ShowInTaskbar = false;
                base.SetVisibleCore(value);
            }
            else
            {
                base.SetVisibleCore(value);
            }
        }

        /// <summary>
        /// Empties the log and the node list, for a new connection.
        /// </summary>
        public void Initialize()
        {
            logGridView.Rows.Clear();
            nodesGridView.Rows.Clear();
        }

        /// <summary>
        /// Fills the node list from the radio nodes last read from the gateway.
        /// </summary>
        public void UpdateGWLogNodesList()
        {
            nodesGridView.Rows.Clear();
            foreach (RadioNode node in parent.patriot.RadioNodes.List)
            {
                nodesGridView.Rows.Add(node.ModbusID.ToString(),
                                       node.NodeName,
                                       sfReg.get_device_abbrev_name(node.DeviceType),
                                       node.RadioAddress.ToString(),
                                       node.RSSI.ToString(),
                                       (node.BatteryMilliVolts / 1000f).ToString("F3"));
            }
        }

        private void btnRefreshLog_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            if (parent.patriot.IsConnected)
            {
                // The busy form is created before the task starts, because the worker dereferences
                // NewBusyWait right away.
                NewBusyWait = new frmNewBusyWait(parent.patriot);
                RefreshLogTask();
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs on a worker thread, so every UI touch goes through Invoke. NewBusyWait.Done decides
        /// whether the sequence runs again from the console check.
        /// </summary>
        private Task<CommandStatus> RefreshLogTask()
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.OK;
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = parent.patriot.GetConsolePrompt();
                    if (status == CommandStatus.OK)
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading Gateway Log");
                        status = parent.patriot.Log.Refresh();
                        if (status == CommandStatus.OK)
                        {
                            Invoke(new VoidDelegate(FillLog));
                        }
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }

        /// <summary>
        /// Shows each entry with its time since the gateway powered on, as days:hh:mm:ss.mmm.
        /// </summary>
        private void FillLog()
        {
            logGridView.Rows.Clear();
            foreach (GatewayLog.Entry entry in parent.patriot.Log.Entries)
            {
                uint seconds = entry.Seconds;
                string time = String.Format("{0}:{1:00}:{2:00}:{3:00}.{4:000}", seconds / 86400, (seconds % 86400) / 3600, (seconds % 3600) / 60, seconds % 60, entry.Milliseconds);
                logGridView.Rows.Add(time, entry.Event, entry.Text);
            }
        }

        /// <summary>
        /// Overrides form close to hide form instead.
        /// </summary>
        private void frmPATRIoT_GW_log_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
}
