using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using SFCore;

namespace SyreMex
{
    public partial class frmPATRIoT_Contract : System.Windows.Forms.Form
    {
        public bool HasBeenShown = false;
        frmPATRIoT parent;
        frmNewBusyWait NewBusyWait;

        #region Delegates
        private delegate void StringDelegate(string s);
        private delegate void VoidDelegate();
        private delegate bool TaskDoneDelegate(CommandStatus status);
        #endregion
        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="parent">Owning device form.</param>
        public frmPATRIoT_Contract(frmPATRIoT parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        public void setOfflineMode()
        {
            // Clears the boxes and their highlight so that offline values loaded from the settings
            // tree start from blank.
            if (parent.offlineMode)
            {
                tbContractHour.Text = String.Empty;
                tbContractHour.BackColor = System.Drawing.SystemColors.Window;
                tbContractMinute.Text = String.Empty;
                tbContractMinute.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        /// <summary>
        /// Override to prevent form from appearing upon opening.
        /// </summary>
        /// <param name="value"></param>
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
        /// Convert uint time (0-99) to left 0 padded string (00-99) for textbox
        /// </summary>
        /// <param name="time">Time in uint to left 0 pad</param>
        /// <returns>Left 0 padded string</returns>
        private static string TimeToMasked(uint time)
        {
            //the toString of format 00 pads time uints with 0 if < 10 meaning we get 00-99 
            return time.ToString("00");
        }

        /// <summary>
        /// Convert left 0 padded string (00-99) from masked textbox to uint time (0-99).
        /// </summary>
        /// <param name="masked">Left 0 padded string (00-99) from masked textbox</param>
        /// <returns>Converted string to uint time (0-99).</returns>
        private static uint MaskedToTime(string masked)
        {
            uint time;
            // Empty or partial input falls back to 0, which is a valid hour and minute.
            if (UInt32.TryParse(masked, out time))
                return time;
            return 0;
        }

        /// <summary>
        /// Refreshes the Contract settings using a BusyWait form. 
        /// </summary>
        public void ReadContractSettingsBusyWait()
        {
            // The busy form is created before the task starts, because the worker dereferences
            // NewBusyWait right away.
            parent.reconnectTcpOnPause();

            this.NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            ApplyRefreshWellTime(false);
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Applies or refreshes Contract settings to or from the PXR's flash settings.
        /// </summary>
        /// <param name="apply">True will apply settings int the textboxes.  False will read the flash Contract settings and fill the textboxes.</param>
        /// <returns>Task returning the last command status.</returns>
        private Task<CommandStatus> ApplyRefreshWellTime(bool apply)
        {
            bool hourChanged = this.tbContractHour.BackColor == Color.Yellow;
            string hourText = this.tbContractHour.Text;
            bool minuteChanged = this.tbContractMinute.BackColor == Color.Yellow;
            string minuteText = this.tbContractMinute.Text;


            // Runs on a worker thread, so every UI touch goes through Invoke. NewBusyWait.Done
            // decides whether the loop repeats: a false result retries the whole sequence from the
            // console check, while true ends it and the status is returned.
            Func<CommandStatus> StdStatusDelegate = delegate
            {

                CommandStatus status = CommandStatus.Done;

                do
                {
                    Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new object[] { "Checking Console" });

                    status = parent.patriot.GetConsolePrompt();
                    if (status == CommandStatus.Done)
                    {
                        if (apply)
                        {
                            ushort time;
                            // Only a yellow box is sent, meaning a valid hour that differs from
                            // the device value. Red (out of range) and unchanged boxes are
                            // skipped. The textbox state is captured on the UI thread before the task starts.
                            if (hourChanged && UInt16.TryParse(hourText, out time))
                            {
                                Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new object[] { "Setting Contract Hour" });
                                status = parent.patriot.Contract.SetHour(time);
                                // continue jumps to the while condition, so Done sees the failed
                                // status. The minute write and the refresh are skipped for this
                                // pass.
                                if (status != CommandStatus.Done)
                                    continue;
                            }

                            // The hour write happens before the minute, so a failed hour write
                            // never sends the minute in the same pass.
                            if (minuteChanged && UInt16.TryParse(minuteText, out time))
                            {
                                Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new object[] { "Setting Contract Minute" });
                                status = parent.patriot.Contract.SetMinute(time);
                                if (status != CommandStatus.Done)
                                    continue;
                            }
                        }


                        Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new object[] { "Refreshing Contract Settings" });
                        // Runs after an apply as well, so the boxes end up showing what the device
                        // stored rather than what was typed.
                        status = parent.patriot.Contract.Show();

                        if (status == CommandStatus.Done)
                        {
                            Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new object[] { "Filling Contract" });
                            Invoke(new System.Windows.Forms.MethodInvoker(this.FillContract));
                        }
                    }
                } while (!((bool)Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), new object[] { status }))); //If Invoked method exits with failure status, Done() is invoked again to close busyWait 

                return status;
            };

            // The returned task is not awaited by callers. The modal ShowDialog that follows
            // blocks the UI until the busy form closes.
            return Task<CommandStatus>.Factory.StartNew(StdStatusDelegate);


        }

        /// <summary>
        /// Fill Contract tab with settings stored from the PXR.
        /// </summary>
        public void FillContract()
        {
            tbContractHour.Text = TimeToMasked(parent.patriot.Contract.hour);
            // Setting Text does not raise TextChanged when the value is unchanged, so the handler
            // is called directly to recompute colours and the Apply button.
            tbContractHour_TextChanged(this, new EventArgs());

            tbContractMinute.Text = TimeToMasked(parent.patriot.Contract.minute);
            tbContractMinute_TextChanged(this, new EventArgs());
        }

        /// <summary>
        /// Checks textbox text for valid hour 0-23 and changes color if different than pxr data.
        /// </summary>
        private void tbContractHour_TextChanged(object sender, EventArgs e)
        {
            uint hour = MaskedToTime(tbContractHour.Text);
            // hour is unsigned, so the lower bound always holds. An empty or unparsable mask gives
            // 0 through MaskedToTime, and 24 to 99 turns red.
            if (hour >= 0 && hour <= 23)
            {
                // Yellow marks a pending change against the last values read from the device. It
                // is also the flag that Apply and btnApplyContract_Refresh read.
                if (hour != this.parent.patriot.Contract.hour)
                    tbContractHour.BackColor = Color.Yellow;
                else
                    tbContractHour.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                tbContractHour.BackColor = Color.Red;
            }
            btnApplyContract_Refresh();
        }

        /// <summary>
        /// Checks textbox text for valid minute 0-59 and changes color if different than pxr data.
        /// </summary>
        private void tbContractMinute_TextChanged(object sender, EventArgs e)
        {
            uint minute = MaskedToTime(tbContractMinute.Text);
            // The same rule as the hour: 60 to 99 turns red, and empty or unparsable input counts
            // as 0.
            if (minute >= 0 && minute <= 59)
            {
                if (minute != this.parent.patriot.Contract.minute)
                    tbContractMinute.BackColor = Color.Yellow;
                else
                    tbContractMinute.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                tbContractMinute.BackColor = Color.Red;
            }
            btnApplyContract_Refresh();
        }

        /// <summary>
        /// Enables or disables the Apply settings button depending on changes made by the end user.
        /// </summary>
        private void btnApplyContract_Refresh()
        {
            // Apply is enabled while at least one box holds a valid, changed value. A red box
            // alone leaves it disabled.
            btnApplyContract.Enabled = tbContractHour.BackColor == Color.Yellow ||
                                       tbContractMinute.BackColor == Color.Yellow;
        }

        /// <summary>
        /// Clicking the Refresh settings button will display a BusyWait modal.  
        /// Refreshes Contract settings by reading them from the PXR and filling the textboxes.
        /// </summary>
        private void btnRefreshContract_Click(object sender, EventArgs e)
        {
            ReadContractSettingsBusyWait();
        }

        /// <summary>
        /// Clicking the Apply button will display a BusyWait modal.
        /// Applies changed Contract hour and minute to the PXR.  Then Refreshes by reading stored PXR data into the textbox fields.
        /// </summary>
        private void btnApplyContract_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            this.NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            ApplyRefreshWellTime(true);
            NewBusyWait.ShowDialog(this);
        }
        /// <summary>
        /// Overrides form close to hide form instead.
        /// </summary>
        private void frmPATRIoT_Contract_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form, so the parent can show the same instance again with its
            // state kept.
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Shortcut key to open terminal window while Contract form is focused.
        /// </summary>
        private void frmPATRIoT_Contract_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+D works here because KeyPreview is set in the designer.
            if (e.Control && e.KeyCode == Keys.D)
                parent.ShowTerminal();
        }

        /// <summary>
        /// A setting missing from the tree leaves that box unchanged. The assignment raises
        /// TextChanged, which colours the box against the last device values.
        /// </summary>
        public void ApplyContractSettingsOffline(TreeNodeCollection nodes)
        {
            string Value;
            if (this.parent.GetSelectedTreeNodeSetting(nodes, "Hour", out Value))
                this.tbContractHour.Text = Value;
            if (this.parent.GetSelectedTreeNodeSetting(nodes, "Minute", out Value))
                this.tbContractMinute.Text = Value;

        }

        /// <summary>
        /// Save method for saving Contract settings with Save tool menu.
        /// </summary>
        /// <param name="contractNode">Parent tree node for Contract setting children.</param>
        public void saveContractSettingsOffline(TreeNode contractNode)
        {
            // Empty boxes are skipped, so unset values are not written into the tree.
            if (!String.IsNullOrEmpty(tbContractHour.Text))
                contractNode.Nodes.Add("Hour", XMLSettingsTree.Contract["Hour"].Text + @tbContractHour.Text.Trim()).Checked = true;
            if (!String.IsNullOrEmpty(tbContractMinute.Text))
                contractNode.Nodes.Add("Minute", XMLSettingsTree.Contract["Minute"].Text + @tbContractMinute.Text.Trim()).Checked = true;

            // A Contract node with no children is removed instead of being saved empty.
            if (contractNode.Nodes.Count > 0)
                contractNode.Expand();
            else
                contractNode.Remove();
        }

    }
}
