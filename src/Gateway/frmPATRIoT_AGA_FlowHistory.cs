/*
 * Shows one sensor's saved daily and hourly flow totals in two list views, and stays hidden until
 * HasBeenShown is true. A refresh reconnects, creates a busy-wait dialog and starts a background
 * task, then shows that dialog modally. The task reaches the UI only through Invoke: it checks the
 * console, requests the saved flows and then fills both lists. It repeats until the dialog's Done
 * accepts the status. Closing hides the form instead of disposing it, so the same instance can be
 * shown again.
 */
using System;
using System.Windows.Forms;
using SFCore;
using System.Threading.Tasks;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA_FlowHistory : Form
    {
        #region Delegates
        private delegate void StringDelegate(string s);
        private delegate bool TaskDoneDelegate(CommandStatus status);
        private delegate void VoidDelegate();
        #endregion

        #region Variables
        /// <summary>
        /// While false, SetVisibleCore forces the form hidden, so Show has no visible effect until
        /// this is set true.
        /// </summary>
        public bool HasBeenShown = false;
        /// <summary>
        /// RefreshBusyWait replaces this before each task starts, and the task reads it through
        /// Invoke.
        /// </summary>
        private frmNewBusyWait NewBusyWait;
        private frmPATRIoT_AGA parent = null;
        /// <summary>
        /// Sensor number counted from 1; sensor 1 reads Sensors[0].
        /// </summary>
        private int sensor_dev = 1;
        #endregion

        #region Form Methods
        public frmPATRIoT_AGA_FlowHistory(frmPATRIoT_AGA parent, int sensor_dev)
        {
            InitializeComponent();

            this.Text = "Sensor " + sensor_dev + " Flow History";
            this.parent = parent;
            this.sensor_dev = sensor_dev;
        }

        protected override void SetVisibleCore(bool value)
        {
            if (!HasBeenShown)
            {
                // Forces form to be hidden when initially loaded.
                value = false;
                ShowInTaskbar = false;
                base.SetVisibleCore(value);
                return;
            }
            //Runs after the first time the form is shown
            base.SetVisibleCore(value);
        }

        #endregion

        #region Class Methods
        private Task<CommandStatus> RefreshFlowHistory(int dev)
        {
            return Task.Factory.StartNew<CommandStatus>(() =>
            {
                CommandStatus retVal = CommandStatus.PASS;

                // The dialog's Done decides whether to retry, so the whole sequence repeats while
                // it returns false for the latest status.
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));

                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // Each later step runs only after the step before it returned PASS, so a
                    // failure skips the rest of that pass.
                    retVal = parent.parent.patriot.GetConsolePrompt();

                    if (retVal == CommandStatus.PASS)
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Sensor " + dev + " Flow History");
                        retVal = parent.parent.patriot.AGA.SavedFlows(dev);

                        if (retVal == CommandStatus.PASS)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Flow History");
                            // Filling touches list views, so it runs on the UI thread.
                            Invoke(new VoidDelegate(this.FillFlowHistory));
                        }
                    }
                }
                while ((bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), retVal) == false);

                return retVal;
            });
        }

        public void FillFlowHistory()
        {
            agaFlowDailyListView.BeginUpdate();
            // Clearing first makes a refresh replace the rows rather than append to them;
            // BeginUpdate holds repainting until EndUpdate.
            agaFlowDailyListView.Items.Clear();

            for (int i = 0; i < parent.parent.patriot.AGA.Sensors[sensor_dev - 1].saved_daily.Count; i++)
            {
                // Rows are numbered from i + 1, and MCM or MCF is chosen by metric_units; a saved
                // value of 12.5 shows as "12.5 MCF".
                ListViewItem item = new ListViewItem(new string[] { (i + 1).ToString(), parent.parent.patriot.AGA.Sensors[sensor_dev - 1].saved_daily[i].ToString() + (parent.parent.patriot.AGA.metric_units ? " MCM" : " MCF") });
                agaFlowDailyListView.Items.Add(item);
            }

            agaFlowDailyListView.EndUpdate();

            agaFlowHourlyListView.BeginUpdate();
            agaFlowHourlyListView.Items.Clear();

            for (int i = 0; i < parent.parent.patriot.AGA.Sensors[sensor_dev - 1].saved_hourly.Count; i++)
            {
                ListViewItem item = new ListViewItem(new string[] { (i + 1).ToString(), parent.parent.patriot.AGA.Sensors[sensor_dev - 1].saved_hourly[i].ToString() + (parent.parent.patriot.AGA.metric_units ? " MCM" : " MCF") });
                agaFlowHourlyListView.Items.Add(item);
            }

            agaFlowHourlyListView.EndUpdate();
        }

        public void RefreshBusyWait()
        {
            parent.parent.reconnectTcpOnPause();
            this.NewBusyWait = new frmNewBusyWait(parent.parent.patriot);

            // The returned task is not kept; ShowDialog blocks here, and its modal loop processes
            // the task's Invoke calls.
            RefreshFlowHistory(sensor_dev);
            NewBusyWait.ShowDialog(this);
        }
        #endregion

        #region Event Handling Methods
        private void btnRefreshHistory_Click(object sender, EventArgs e)
        {
            RefreshBusyWait();
        }

        private void frmPATRIoT_AGA_FlowHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Will hide the form on close instead of unloading it.
            e.Cancel = true;
            this.Hide();
        }
        #endregion
    }
}
