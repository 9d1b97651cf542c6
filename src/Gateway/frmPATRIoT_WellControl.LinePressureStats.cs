/*
 * Shows and checks the line pressure and tubing low pressure settings on the well pressure tab,
 * and shows the well's arrival, tubing, run and override statistics. Each setting control is
 * compared with the value last read into parent.patriot.Well.Wells[0]. It turns white when the two
 * match, yellow when it holds a changed valid value and red when its value is not valid.
 * btnApplyPressure_Refresh reads those colours to decide whether the apply button is enabled.
 * Statistics work runs on a background task that sends device commands in sequence and passes
 * every control update back to the UI thread through Invoke. Each button handler creates
 * NewBusyWait before starting that work and then shows it modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using SFCore;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        //Well Pressure Tab

        public void FillLinePressure()
        {
            // Each value is copied from Wells[0] and then its change handler is called directly,
            // so the highlight and the apply button are worked out against that same stored value;
            // a freshly filled control comes out white unless it fails validation.
            cbLPAfterflowOnly.Checked = parent.patriot.Well.Wells[0].line_pressure.afterflow_only;
            cbLPAfterflowOnly_CheckedChanged(this,new EventArgs());
            tbLPHigh.Text = parent.patriot.Well.Wells[0].line_pressure.high.ToString();
            // The stored high and low can still show red here if high is below low, for example
            // high 40 and low 50, because tbLPHighLow_TextChanged checks the pair together.
            tbLPHigh_TextChanged(this,new EventArgs());
            tbLPLow.Text = parent.patriot.Well.Wells[0].line_pressure.low.ToString();
            tbLPLow_TextChanged(this,new EventArgs());
            // The delay is shown through DurationToMasked, and tbLPDelay_TextChanged turns the
            // text back into a number with MaskedToDuration, so the two conversions must match for
            // a just-filled delay to compare equal.
            tbLPDelay.Text = DurationToMasked(parent.patriot.Well.Wells[0].line_pressure.delay);
            tbLPDelay_TextChanged(this,new EventArgs());
        }
        private void ClearLinePressure()
        {
            // Indeterminate shows that no value is loaded; in WinForms Checked also reads true in
            // this state. The backgrounds are set to white directly and no change handler is
            // called here.
            cbLPAfterflowOnly.CheckState = CheckState.Indeterminate;
            cbLPAfterflowOnly.BackColor = SystemColors.Window;
            tbLPHigh.Text = ((uint)0).ToString();
            tbLPLow.Text = ((uint)0).ToString();
            tbLPHigh.BackColor = SystemColors.Window;
            tbLPLow.BackColor = SystemColors.Window;
            tbLPDelay.Text = DurationToMasked((uint)0);
            tbLPDelay.BackColor = SystemColors.Window;
        }


        private void cbLPAfterflowOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Yellow marks a change from the stored afterflow_only flag; btnApplyPressure_Refresh
            // looks for exactly Color.Yellow.
            if (cbLPAfterflowOnly.Checked == parent.patriot.Well.Wells[0].line_pressure.afterflow_only)
                cbLPAfterflowOnly.BackColor = SystemColors.Window;
            else
                cbLPAfterflowOnly.BackColor = Color.Yellow;
            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// High and low are checked together because the rule links them: both must parse as float
        /// and high must be at least low. Equal values pass, while low 50 with high 40 turns both
        /// red.
        /// </summary>
        private void tbLPHighLow_TextChanged()
        {
            float value1, value2;

            if ((float.TryParse(tbLPLow.Text, out value1)) && (float.TryParse(tbLPHigh.Text, out value2)) && (value2>=value1))
            {
                // Once the pair is valid, each box is compared on its own with its stored value,
                // so only the box that actually changed turns yellow; for example, typing "100"
                // where 100 is stored gives white.
                if (value1 == parent.patriot.Well.Wells[0].line_pressure.low)
                    tbLPLow.BackColor = SystemColors.Window;
                else
                    tbLPLow.BackColor = Color.Yellow;
                if (value2 == parent.patriot.Well.Wells[0].line_pressure.high)
                    tbLPHigh.BackColor = SystemColors.Window;
                else
                    tbLPHigh.BackColor = Color.Yellow;
            }
            else
            {
                // A bad parse or a reversed pair marks both boxes red, because the fault can't be
                // pinned on one of them.
                tbLPLow.BackColor = Color.Red;
                tbLPHigh.BackColor = Color.Red;
            }
            btnApplyPressure_Refresh();
        }
        /// <summary>
        /// Both boxes go through the shared check, so editing either one re-evaluates the other's
        /// colour too.
        /// </summary>
        private void tbLPHigh_TextChanged(object sender, EventArgs e)
        {
            tbLPHighLow_TextChanged();
        }

        private void tbLPLow_TextChanged(object sender, EventArgs e)
        {
            tbLPHighLow_TextChanged();
        }

        private void tbLPDelay_TextChanged(object sender, EventArgs e)
        {
            // The text is turned into a number before comparing, so different masked spellings of
            // the same duration still count as unchanged.
            uint newdelay = MaskedToDuration(tbLPDelay.Text);

            // Equality is checked first, so a stored value shows white even if it lies outside the
            // range below; changed values up to 86400 turn yellow and larger ones red.
            if (newdelay == parent.patriot.Well.Wells[0].line_pressure.delay)
                tbLPDelay.BackColor = SystemColors.Window;
            else if (newdelay >=0 && newdelay <=86400)
                tbLPDelay.BackColor = Color.Yellow;
            else
                tbLPDelay.BackColor = Color.Red;
            btnApplyPressure_Refresh();
        }

        //TP Low Pressure

        public void FillTPLPPressure()
        {
            // These fields work like FillLinePressure: set the text from tplp_pressure and call
            // the handler so the colour is recomputed at once.
            tbTPLPThreshold.Text =  parent.patriot.Well.Wells[0].tplp_pressure.Threshold.ToString();
            tbTPLPThreshold_TextChanged(this,new EventArgs());
            tbTPLPDecreaseFast.Text = parent.patriot.Well.Wells[0].tplp_pressure.DecreaseFast.ToString();
            tbTPLPDecreaseFast_TextChanged(this,new EventArgs());
            tbTPLPIncreaseSlow.Text = parent.patriot.Well.Wells[0].tplp_pressure.IncreaseSlow.ToString();
            tbTPLPIncreaseSlow_TextChanged(this,new EventArgs());
            tbTPLPIncreaseNone.Text = parent.patriot.Well.Wells[0].tplp_pressure.IncreaseNone.ToString();
            tbTPLPIncreaseNone_TextChanged(this,new EventArgs());
        }
        private void ClearTPLPPressure()
        {
            // Every field is reset to "0" text with a white background; no handler is called, so
            // the apply button is not recomputed here.
            tbTPLPThreshold.Text = ((uint)0).ToString();
            tbTPLPThreshold.BackColor = SystemColors.Window;
            tbTPLPDecreaseFast.Text = ((uint)0).ToString();
            tbTPLPDecreaseFast.BackColor = SystemColors.Window;
            tbTPLPIncreaseSlow.Text = ((uint)0).ToString();
            tbTPLPIncreaseSlow.BackColor = SystemColors.Window;
            tbTPLPIncreaseNone.Text = ((uint)0).ToString();
            tbTPLPIncreaseNone.BackColor = SystemColors.Window;
        }

        private void tbTPLPThreshold_TextChanged(object sender, EventArgs e)
        {
            float value;
            
            if (float.TryParse(tbTPLPThreshold.Text , out value))
            {
                // The threshold accepts exactly 0, or any value from 1 to 100000; for example 0.5
                // or 100001 turns red, while 0 and 1 pass.
                if (value == 0 || ( value >= 1 && value <=100000))
                {
                    // A valid value that matches the stored Threshold turns white, and any other
                    // valid value turns yellow.
                    if (value == parent.patriot.Well.Wells[0].tplp_pressure.Threshold)
                        tbTPLPThreshold.BackColor = SystemColors.Window;
                    else
                        tbTPLPThreshold.BackColor = Color.Yellow;
                }
                else
                    tbTPLPThreshold.BackColor = Color.Red;
            }
            else
                tbTPLPThreshold.BackColor = Color.Red;
            btnApplyPressure_Refresh();
        }

        private void tbTPLPDecreaseFast_TextChanged(object sender, EventArgs e)
        {
            float value;

            // The range check sits in the same condition as the parse, so non-numeric text and
            // values outside 0 to 100000 both give red.
            if (float.TryParse(tbTPLPDecreaseFast.Text, out value) && (value >= 0 && value <= 100000))
            {
                if (value == parent.patriot.Well.Wells[0].tplp_pressure.DecreaseFast)
                    tbTPLPDecreaseFast.BackColor = SystemColors.Window;
                else
                    tbTPLPDecreaseFast.BackColor = Color.Yellow;
            }
            else
                tbTPLPDecreaseFast.BackColor = Color.Red;
            btnApplyPressure_Refresh();
        }

        private void tbTPLPIncreaseSlow_TextChanged(object sender, EventArgs e)
        {
            float value;

            // Same rule as DecreaseFast: a number from 0 to 100000 inclusive, yellow only when it
            // differs from the stored IncreaseSlow.
            if (float.TryParse(tbTPLPIncreaseSlow.Text, out value) && (value >= 0 && value <= 100000))
            {
                if (value == parent.patriot.Well.Wells[0].tplp_pressure.IncreaseSlow)
                    tbTPLPIncreaseSlow.BackColor = SystemColors.Window;
                else
                    tbTPLPIncreaseSlow.BackColor = Color.Yellow;
            }
            else
                tbTPLPIncreaseSlow.BackColor = Color.Red;
            btnApplyPressure_Refresh();
        }

        private void tbTPLPIncreaseNone_TextChanged(object sender, EventArgs e)
        {
            float value;

            // Same rule again, compared with the stored IncreaseNone.
            if (float.TryParse(tbTPLPIncreaseNone.Text, out value) && (value >= 0 && value <= 100000))
            {
                if (value == parent.patriot.Well.Wells[0].tplp_pressure.IncreaseNone)
                    tbTPLPIncreaseNone.BackColor = SystemColors.Window;
                else
                    tbTPLPIncreaseNone.BackColor = Color.Yellow;
            }
            else
                tbTPLPIncreaseNone.BackColor = Color.Red;
            btnApplyPressure_Refresh();
        }

        private void btnApplyPressure_Refresh()
        {
            // The button is enabled only when the device is connected or the TCP connection is
            // paused, and at least one control on the pressure tabs is yellow. Red controls don't
            // count here. Any new editable pressure control must be added to this list, and its
            // handler must use Color.Yellow, or its changes will never enable apply.
            btnApplyWellPressure.Enabled = 
                (parent.patriot.IsConnected || parent.bTcpConnectionPaused) &&
                (
                   (tbTPOpenThreshold.BackColor == Color.Yellow) ||
                   (tbTPOpenOverrideMin.BackColor == Color.Yellow) ||
                   (tbTPOpenOverrideMax.BackColor == Color.Yellow) ||
                   (tbTPOpenDecreaseFast.BackColor == Color.Yellow) ||
                   (tbTPOpenIncreaseSlow.BackColor == Color.Yellow) ||
                   (tbTPOpenIncreaseNone.BackColor == Color.Yellow) ||
                   (tbTPCloseThreshold.BackColor == Color.Yellow) ||
                   (cbTPCloseAfterflowOnly.BackColor == Color.Yellow) ||
                   (tbTPCloseOverrideMin.BackColor == Color.Yellow) ||
                   (tbTPCloseOverrideMax.BackColor == Color.Yellow) ||
                   (tbTPCloseDecreaseFast.BackColor == Color.Yellow) ||
                   (tbTPCloseIncreaseSlow.BackColor == Color.Yellow) ||
                   (tbTPCloseIncreaseNone.BackColor == Color.Yellow) ||
                   (tbTPShutInLowBound.BackColor == Color.Yellow) ||
                   (tbTPShutInHighBound.BackColor == Color.Yellow) ||
                   (tbCPOpenThreshold.BackColor == Color.Yellow) ||
                   (tbCPOpenDecreaseFast.BackColor == Color.Yellow) ||
                   (tbCPOpenIncreaseSlow.BackColor == Color.Yellow) ||
                   (tbCPOpenIncreaseNone.BackColor == Color.Yellow) ||
                   (tbCPCloseThreshold.BackColor == Color.Yellow) ||
                   (cbCPCloseAfterflowOnly.BackColor == Color.Yellow) ||
                   (tbCPCloseDecreaseFast.BackColor == Color.Yellow) ||
                   (tbCPCloseIncreaseSlow.BackColor == Color.Yellow) ||
                   (tbCPCloseIncreaseNone.BackColor == Color.Yellow) ||
                   (tbCPShutIn.BackColor == Color.Yellow) ||
                   (tbLFactorOpen.BackColor == Color.Yellow) ||
                   (tbLFactorClose.BackColor == Color.Yellow) ||
                   (tbLFactorFast.BackColor == Color.Yellow) ||
                   (tbLFactorSlow.BackColor == Color.Yellow) ||
                   (tbLFactorNone.BackColor == Color.Yellow) ||
                   (cbLPAfterflowOnly.BackColor == Color.Yellow) ||
                   (tbLPHigh.BackColor == Color.Yellow) ||
                   (tbLPLow.BackColor == Color.Yellow) ||
                   (tbLPDelay.BackColor == Color.Yellow) ||
                   (tbTPLPThreshold.BackColor == Color.Yellow) ||
                   (tbTPLPDecreaseFast.BackColor == Color.Yellow) ||
                   (tbTPLPIncreaseSlow.BackColor == Color.Yellow) ||
                   (tbTPLPIncreaseNone.BackColor == Color.Yellow)
                );
        }

        private void btnRefreshWellPressure_Click(object sender, EventArgs e)
        {
            // The paused TCP link is handled before any command is sent. NewBusyWait has to exist
            // before the work starts because the background code calls into it.
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            // Passing false asks for a refresh and true (below) asks for an apply. The call
            // returns at once, and ShowDialog then blocks this handler while the work runs.
            ApplyRefreshWellOverrides(false);
            NewBusyWait.ShowDialog(this);
        }

        private void btnApplyWellPressure_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshWellOverrides(true);
            NewBusyWait.ShowDialog(this);
        }

        private Task<CommandStatus> RefreshWellClearStats(bool clear_arrival = false, bool clear_tubing = false, bool clear_runs = false, bool clear_overrides = false)
        {
            // The work runs off the UI thread, so every use of NewBusyWait and every Fill method
            // goes through Invoke. The optional flags pick which statistics are cleared before the
            // refresh; with all of them false it only reads.
            return Task.Factory.StartNew<CommandStatus>(new Func<CommandStatus>(() =>
            {
                CommandStatus rc = CommandStatus.SUCCESS;

                // The whole sequence, starting with the console check, is repeated until
                // NewBusyWait.Done accepts the last status. Inside a do-while, continue jumps
                // straight to that condition, so a failed clear skips the later steps.
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // Getting a console prompt comes first; every other command runs only if it
                    // returns SUCCESS.
                    rc = parent.patriot.GetConsolePrompt();

                    if (rc == CommandStatus.SUCCESS)
                    {

                        // Clears run in a fixed order: arrivals, tubing, runs, then overrides.
                        // Each one runs only if its flag is set and every step before it
                        // succeeded.
                        if (clear_arrival)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Arrivals Stats");
                            rc =  parent.patriot.Well.ClearArrivals();
                            if (rc != CommandStatus.SUCCESS)
                                continue;
                        }
                        if (clear_tubing)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Tubing Stats");
                            rc =  parent.patriot.Well.ClearTubing();
                            if (rc != CommandStatus.SUCCESS)
                                continue;
                        }
                        if (clear_runs)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Runs");
                            rc = parent.patriot.Well.ClearRuns();
                            if (rc != CommandStatus.SUCCESS)
                                continue;
                        }
                        if (clear_overrides)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Overrides");
                            rc = parent.patriot.Well.ClearOverrides();
                            if (rc != CommandStatus.SUCCESS)
                                continue;
                        }
                        // Status, Runs and Overrides are read one after another, and each step
                        // runs only if the one before it succeeded. The form is filled only when
                        // all three succeed, so it never shows a mix of new and old data.
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Status");
                        rc =  parent.patriot.Well.Status();
                        if (rc == CommandStatus.SUCCESS)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Runs");
                            rc = parent.patriot.Well.Runs();
                            if (rc == CommandStatus.SUCCESS)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Overrides");
                                rc = parent.patriot.Well.Overrides();
                                if (rc == CommandStatus.SUCCESS)
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Arrival Counts");
                                    // The Fill methods touch controls, so they are run on the UI
                                    // thread through Invoke.
                                    Invoke(new VoidDelegate(FillArrivalCounts));
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Tubing Stats");
                                    Invoke(new VoidDelegate(FillTubingStats));
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Runs");
                                    Invoke(new VoidDelegate(FillRuns));
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Overrides");
                                    Invoke(new VoidDelegate(FillOverrideHistory));
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Updating Control Buttons");

                                    Invoke(new VoidDelegate(UpdateControlButtonsState));
                                }
                            }
                        }
                    }

                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), rc));
                // The task's result is the last status seen, but the click handlers drop the
                // returned task and rely on NewBusyWait instead.
                return rc;

            }));
        }

        public void FillArrivalCounts()
        {
            // Every counter is read from stats on Wells[0] as it stood after the last Status call.
            goodArrivalCount.Text = parent.patriot.Well.Wells[0].stats.GoodArrivals.ToString();
            fastArrivalCount.Text = parent.patriot.Well.Wells[0].stats.FastArrivals.ToString();
            slowArrivalCount.Text = parent.patriot.Well.Wells[0].stats.SlowArrivals.ToString();
            noArrivalCount.Text = parent.patriot.Well.Wells[0].stats.NoArrivals.ToString();
            arrivalCount.Text = parent.patriot.Well.Wells[0].stats.ArrivalCount.ToString();
        }

        /// <summary>
        /// Puts the same placeholder text into every arrival counter.
        /// </summary>
        private void ClearArrivalCounts(string text)
        {
            goodArrivalCount.Text = text;
            fastArrivalCount.Text = text;
            slowArrivalCount.Text = text;
            noArrivalCount.Text = text;
            arrivalCount.Text = text;
        }

        public void FillTubingStats()
        {
            tubingTotalCycles.Text = parent.patriot.Well.Wells[0].stats.TotalCycles.ToString();
            tubingCyclesThis.Text = parent.patriot.Well.Wells[0].stats.CyclesThis.ToString();
            tubingCyclesLast.Text = parent.patriot.Well.Wells[0].stats.CyclesLast.ToString();
            // Open and closed times are raw durations, turned into text by
            // DurationToDaysHoursMinutesSeconds.
            tubingOpenTime.Text = DurationToDaysHoursMinutesSeconds(parent.patriot.Well.Wells[0].stats.TotalTubingOpen);
            tubingClosedTime.Text = DurationToDaysHoursMinutesSeconds(parent.patriot.Well.Wells[0].stats.TotalTubingClosed);
        }

        /// <summary>
        /// Puts the same placeholder text into every tubing statistic.
        /// </summary>
        private void ClearTubingStats(string text)
        {
            tubingTotalCycles.Text = text;
            tubingCyclesThis.Text = text;
            tubingCyclesLast.Text = text;
            tubingOpenTime.Text = text;
            tubingClosedTime.Text = text;
        }

        public void FillRuns()
        {
            averageRun.Text = parent.patriot.Well.Wells[0].stats.AverageRun.ToString();
            // BeginUpdate and EndUpdate hold back repainting while the list is rebuilt from empty.
            runsListView.BeginUpdate();
            runsListView.Items.Clear();
            // Exactly 30 slots are read, so runs must hold at least 30 entries. Only slots with
            // Happened set become rows, and the rest are skipped without leaving gaps.
            for (int i = 0; i<30; i++)
            {
                if (parent.patriot.Well.Wells[0].runs[i].Happened)
                {
                    string strtime;
                    string strdate;
                    // A run that happened without an arrival shows "No Arrival" in place of its
                    // time, but its date is still shown.
                    if (parent.patriot.Well.Wells[0].runs[i].Arrived)
                        strtime = parent.patriot.Well.Wells[0].runs[i].Time.ToString();
                    else
                        strtime = "No Arrival";
                    strdate = parent.patriot.Well.Wells[0].runs[i].Date.ToString();
                    ListViewItem item = new ListViewItem(new string[] 
                    {
                        strtime,
                        strdate
                    });
                    runsListView.Items.Add(item);
                }
            }
            runsListView.EndUpdate();
        }
        /// <summary>
        /// Empties the run list and sets the average run to the given text.
        /// </summary>
        private void ClearRuns(string text)
        {
            averageRun.Text = text;
            runsListView.BeginUpdate();
            runsListView.Items.Clear();
            runsListView.EndUpdate();
        }

        public void FillOverrideHistory()
        {
            overrideListView.BeginUpdate();
            overrideListView.Items.Clear();
            // Same 30-slot scan as FillRuns; each row holds the override's Over value and its
            // date.
            for (int i = 0; i<30; i++)
            {
                if (parent.patriot.Well.Wells[0].override_history[i].Happened)
                {
                    ListViewItem item = new ListViewItem(new string[] {
                     parent.patriot.Well.Wells[0].override_history[i].Over.ToString(),
                        parent.patriot.Well.Wells[0].override_history[i].Date.ToString()});
                    overrideListView.Items.Add(item);
                }
            }
            overrideListView.EndUpdate();
        }
        /// <summary>
        /// Empties the override list without changing any other control.
        /// </summary>
        private void ClearOverrideHistory()
        {
            overrideListView.BeginUpdate();
            overrideListView.Items.Clear();
            overrideListView.EndUpdate();
        }
        private void btnRefreshStats_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            // With no arguments all clear flags are false, so this only reads the statistics and
            // fills the form again.
            RefreshWellClearStats();
            NewBusyWait.ShowDialog(this);
        }

        private void btnClearArrivalCounts_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            // Each clear button sets only its own flag; the refresh after the clear then shows the
            // reset values from the device.
            RefreshWellClearStats(true,false,false,false);
            NewBusyWait.ShowDialog(this);
        }

        private void btnClearTubing_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            RefreshWellClearStats(false,true,false,false);
            NewBusyWait.ShowDialog(this);
        }

        private void btnClearRuns_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            RefreshWellClearStats(false,false, true, false);
            NewBusyWait.ShowDialog(this);
        }

        private void btnClearOverrideHistory_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            // Clears the override history on the device, then reads everything back in the usual
            // order.
            RefreshWellClearStats(false, false, false, true);
            NewBusyWait.ShowDialog(this);
        }
    }
}
