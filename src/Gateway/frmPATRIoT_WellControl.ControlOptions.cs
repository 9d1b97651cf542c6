/*
 * Keeps the form's well control options in step with the connected controller. Each change handler
 * compares a control's value with the cached controller value in parent.patriot.Well.Wells[0],
 * Well.Enabled_Show or ApplicationPolling.Interval. It then colours the control: window colour
 * when it matches, yellow when it differs and can be sent, red when it is unparseable or out of
 * range. ApplyRefreshControlOptions runs as a task that checks the console prompt, optionally
 * sends every yellow setting and re-reads the controller. It then invokes FillValveSettings and
 * FillControlSettings on the UI thread, which write the refreshed values back and rerun the
 * handlers so the colours reset. The Clear methods blank the page with neutral colours.
 */
using SFCore;
using System;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs one apply-or-refresh cycle against the controller and returns the last command
        /// status. When apply is false the setting phase is skipped and only the refresh runs.
        /// Because the body runs inside a task, every control read goes through ReadOnUi and every
        /// busy-indicator update goes through Invoke. Invoke blocks until the UI thread runs the
        /// delegate, so the UI thread must not block waiting on the returned task.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshControlOptions(bool apply)
        {
            return Task.Factory.StartNew(() =>
            {
                // Holds the status of the most recent command; NewBusyWait.Done judges it at the
                // end of each pass and the task returns it.
                CommandStatus returnValue;

                // Each pass starts over from the console check. A continue inside a do-while jumps
                // to the while condition, so any failed command skips the rest of the pass and
                // hands its failure to NewBusyWait.Done. The loop repeats as long as Done returns
                // false. Field colours are reset only after a full refresh, so a repeated pass
                // sends every still-yellow field again, including ones already accepted.
                do
                {
                    // The marquee is shown once per pass, before the console check; the later
                    // progress messages reuse it.
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // A pass needs a successful console prompt before any setting or refresh is
                    // tried; on failure the whole body is skipped and that status goes straight to
                    // Done.
                    returnValue = parent.patriot.GetConsolePrompt();

                    if (returnValue == CommandStatus.Success)
                    {
                        if (apply)
                        {
                            // Only fields coloured yellow by their change handlers are sent.
                            // Window-coloured fields already match the cached controller value and
                            // red ones are invalid, so neither is written.
                            if (ReadOnUi(() => rbValve.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Valve Type");
                                // The flag passed is true when the choke button is chosen,
                                // mirroring rbValve_CheckedChanged, which treats rbValve as the
                                // inverse of TypeIsChoke.
                                returnValue = parent.patriot.Well.ControlChokeType(!ReadOnUi(() => rbValve.Checked), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => rbValveNormallyOpened.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Valve Normal State");
                                returnValue = parent.patriot.Well.ControlValveNormalState(ReadOnUi(() => rbValveNormallyOpened.Checked), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => cbChokeAfterflowAdjustment.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Afterflow Adjustments");
                                returnValue = parent.patriot.Well.ControlAfterflowAdjustment(ReadOnUi(() => cbChokeAfterflowAdjustment.Checked), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => rbAdjustChokeOnFlow.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Adjust On");
                                returnValue = parent.patriot.Well.ControlChokeAdjustOn(ReadOnUi(() => rbAdjustChokeOnFlow.Checked), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => tbChokeShutTime.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Shut Time");
                                // The text is converted back with MaskedToDuration. The handler
                                // turns any value above 86400 red, so a yellow box means its
                                // converted value was within that bound when it was coloured.
                                returnValue = parent.patriot.Well.ControlChokeShutTime((uint)MaskedToDuration(ReadOnUi(() => tbChokeShutTime.Text)), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => tbChokeOpenTime.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Open Time");
                                returnValue = parent.patriot.Well.ControlChokeOpenTime((uint)MaskedToDuration(ReadOnUi(() => tbChokeOpenTime.Text)), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => tbChokeStepTime.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Step Time");
                                returnValue = parent.patriot.Well.ControlChokeStepTime((uint)MaskedToDuration(ReadOnUi(() => tbChokeStepTime.Text)), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => tbChokeStartTime.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Start Time");
                                returnValue = parent.patriot.Well.ControlChokeStartTime((uint)MaskedToDuration(ReadOnUi(() => tbChokeStartTime.Text)), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => tbChokeWellDelay.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Well Delay");
                                returnValue = parent.patriot.Well.ControlChokeWellDelay((uint)MaskedToDuration(ReadOnUi(() => tbChokeWellDelay.Text)), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => tbChokeFlowDelay.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Flow Delay");
                                returnValue = parent.patriot.Well.ControlChokeFlowDelay((uint)MaskedToDuration(ReadOnUi(() => tbChokeFlowDelay.Text)), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            // The parse is repeated here to obtain the number.
                            // tbChokeTargetLowHigh_TextChanged colours both target boxes red
                            // unless both parse and high is not below low, so a yellow box already
                            // implies a valid pair.
                            if (ReadOnUi(() => tbChokeTargetLow.BackColor) == System.Drawing.Color.Yellow &&
                                Single.TryParse(ReadOnUi(() => tbChokeTargetLow.Text), out float f))
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Target Low");
                                returnValue = parent.patriot.Well.ControlChokeTargetLow(f, 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => tbChokeTargetHigh.BackColor) == System.Drawing.Color.Yellow &&
                                Single.TryParse(ReadOnUi(() => tbChokeTargetHigh.Text), out float g))
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Target High");
                                returnValue = parent.patriot.Well.ControlChokeTargetHigh(g, 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => tbChokeTargetLow.BackColor) == System.Drawing.Color.Yellow &&
                                Single.TryParse(ReadOnUi(() => tbChokeTargetLow.Text), out float h))
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Choke Target Low");
                                returnValue = parent.patriot.Well.ControlChokeTargetLow(h, 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            // The control-settings group comes after the valve group in the same
                            // pass, so a failure among the valve settings leaves these unsent
                            // until the next pass.
                            if (ReadOnUi(() => rbOverridesEnabled.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Overrides");
                                returnValue = parent.patriot.Well.PressureOverrides(ReadOnUi(() => rbOverridesEnabled.Checked), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => rbArrivalAdjustmentsEnabled.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Arrival Adjustments");
                                returnValue = parent.patriot.Well.ArrivalAdjustments(ReadOnUi(() => rbArrivalAdjustmentsEnabled.Checked), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => rbArrivalSensorEnable.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Arrival Sensor");
                                returnValue = parent.patriot.Well.ArrivalSensor(ReadOnUi(() => rbArrivalSensorEnable.Checked), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => rbAfterflowOnSlowArrivalEnabled.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Afterflow on Slow Arrival");
                                returnValue = parent.patriot.Well.ControlAfterflowOnSlowArrival(ReadOnUi(() => rbAfterflowOnSlowArrivalEnabled.Checked), 1);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            if (ReadOnUi(() => rbWellEnabled.BackColor) == System.Drawing.Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Well Enabled");
                                returnValue = parent.patriot.Well.WellEnable(ReadOnUi(() => rbWellEnabled.Checked));
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                            // Sent only when the text parses as an unsigned integer; the handler
                            // allows yellow only for values from 500 through 10000.
                            if (ReadOnUi(() => tbPollingInterval.BackColor) == System.Drawing.Color.Yellow &&
                                UInt32.TryParse(ReadOnUi(() => tbPollingInterval.Text), out uint i))
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Application Polling Interval");
                                returnValue = parent.patriot.ApplicationPolling.SetInterval(i);
                                if (returnValue != CommandStatus.Success)
                                    continue;
                            }
                        }
                        // The refresh runs whether or not anything was applied. Each read happens
                        // only if the previous one succeeded, so the first failure stays in
                        // returnValue and the remaining reads are skipped.
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Control Settings");
                        returnValue = parent.patriot.Well.ControlShow(1);
                        if (returnValue == CommandStatus.Success)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Choke");
                            returnValue = parent.patriot.Well.ControlChoke(1);
                            if (returnValue == CommandStatus.Success)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Status");
                                returnValue = parent.patriot.Well.Status(1);
                                if (returnValue == CommandStatus.Success)
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Control State");
                                    returnValue = parent.patriot.Well.WellEnabledShow();
                                    if (returnValue == CommandStatus.Success)
                                    {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Application Polling Interval");
                                        returnValue = parent.patriot.ApplicationPolling.Refresh();
                                        if (returnValue == CommandStatus.Success)
                                        {
                                            // The form fields are rewritten only after all five
                                            // reads succeed. Filling reruns each change handler,
                                            // which turns matching fields back to window colour
                                            // and clears the yellow marks that drove the apply
                                            // phase.
                                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Valve Settings");
                                            Invoke(new VoidDelegate(FillValveSettings));
                                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Control Settings");
                                            Invoke(new VoidDelegate(FillControlSettings));
                                        }
                                    }
                                }
                            }
                        }
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), new object[] { returnValue }));

                return returnValue;
            });
        }

        /// <summary>
        /// Runs a read on the form's UI thread through Control.Invoke and casts the boxed result
        /// back to T, so the worker task never touches control properties from its own thread. The
        /// caller blocks until the UI thread has run the read.
        /// </summary>
        private T ReadOnUi<T>(Func<T> read)
        {
            return (T)Invoke(read);
        }

        /// <summary>
        /// Copies the cached valve and choke settings of the first well into the controls, then
        /// calls each change handler directly. The direct calls are needed because CheckedChanged
        /// and TextChanged are not raised when an assignment leaves the value unchanged. The cached
        /// value behind each comparison may still have changed, so the colours would otherwise go
        /// stale. Must run on the UI thread; ApplyRefreshControlOptions invokes it there.
        /// </summary>
        public void FillValveSettings()
        {
            // Both buttons of the pair are set explicitly, so the pair reflects the cache whether
            // or not the buttons uncheck each other.
            rbValve.Checked = !parent.patriot.Well.Wells[0].choke.TypeIsChoke;
            rbChoke.Checked = parent.patriot.Well.Wells[0].choke.TypeIsChoke;
            rbValve_CheckedChanged(this, new EventArgs());

            rbValveNormallyOpened.Checked = parent.patriot.Well.Wells[0].valve_normally_open;
            rbValveNormallyClosed.Checked = !parent.patriot.Well.Wells[0].valve_normally_open;
            rbValveNormallyOpened_CheckedChanged(this, new EventArgs());

            // Durations are shown through DurationToMasked and read back through MaskedToDuration.
            // Each box's handler is called straight after its text is set, so its colour is
            // computed against the new cache.
            tbChokeShutTime.Text = DurationToMasked((uint)parent.patriot.Well.Wells[0].choke.ShutTime);
            tbChokeShutTime_TextChanged(this, new EventArgs());
            tbChokeOpenTime.Text = DurationToMasked((uint)parent.patriot.Well.Wells[0].choke.OpenTime);
            tbChokeOpenTime_TextChanged(this, new EventArgs());
            cbChokeAfterflowAdjustment.Checked = parent.patriot.Well.Wells[0].choke.Adjustment;
            cbChokeAfterflowAdjustment_CheckedChanged(this, new EventArgs());

            rbAdjustChokeOnFlow.Checked = parent.patriot.Well.Wells[0].choke.AdjustOnFlow;
            rbAdjustChokeOnDP.Checked = !parent.patriot.Well.Wells[0].choke.AdjustOnFlow;
            rbAdjustChokeOnFlow_CheckedChanged(this, new EventArgs());

            tbChokeStepTime.Text = DurationToMasked((uint)parent.patriot.Well.Wells[0].choke.StepTime);
            tbChokeStepTime_TextChanged(this, new EventArgs());
            tbChokeStartTime.Text = DurationToMasked((uint)parent.patriot.Well.Wells[0].choke.StartTime);
            tbChokeStartTime_TextChanged(this, new EventArgs());
            tbChokeWellDelay.Text = DurationToMasked((uint)parent.patriot.Well.Wells[0].choke.WellDelay);
            tbChokeWellDelay_TextChanged(this, new EventArgs());
            tbChokeFlowDelay.Text = DurationToMasked((uint)parent.patriot.Well.Wells[0].choke.FlowDelay);
            tbChokeFlowDelay_TextChanged(this, new EventArgs());
            // Each target assignment reruns the shared low/high check, and the low box is set
            // while the high box still holds its earlier text. For example, moving from low 2,
            // high 4 to low 6, high 8 first gives 6 over 4, which colours both red, until the high
            // assignment reruns the check and settles them.
            tbChokeTargetLow.Text = parent.patriot.Well.Wells[0].choke.TargetLow.ToString();
            tbChokeTargetLow_TextChanged(this, new EventArgs());
            tbChokeTargetHigh.Text = parent.patriot.Well.Wells[0].choke.TargetHigh.ToString();
            tbChokeTargetHigh_TextChanged(this, new EventArgs());
        }

        /// <summary>
        /// Resets the valve and choke controls to a neutral, unselected state. Each value is
        /// assigned before its colour because the assignment can raise the change handler, which
        /// may colour the control; the later BackColor line overrides that.
        /// </summary>
        private void ClearValveSettings()
        {
            rbValve.Checked = false;
            rbChoke.Checked = false;
            rbValve.BackColor = System.Drawing.SystemColors.Window;
            rbChoke.BackColor = System.Drawing.SystemColors.Window;

            rbValveNormallyOpened.Checked = false;
            rbValveNormallyClosed.Checked = false;
            rbValveNormallyOpened.BackColor = System.Drawing.SystemColors.Window;
            rbValveNormallyClosed.BackColor = System.Drawing.SystemColors.Window;

            tbChokeShutTime.Text = DurationToMasked(0);
            tbChokeShutTime.BackColor = System.Drawing.SystemColors.Window;
            tbChokeOpenTime.Text = DurationToMasked(0);
            tbChokeOpenTime.BackColor = System.Drawing.SystemColors.Window;
            // Indeterminate leaves the box neither ticked nor cleared. CheckBox.Checked reads true
            // in this state, and that is the value its handler and the apply phase would see.
            cbChokeAfterflowAdjustment.CheckState = CheckState.Indeterminate;
            cbChokeAfterflowAdjustment.BackColor = System.Drawing.SystemColors.Window;

            rbAdjustChokeOnFlow.Checked = false;
            rbAdjustChokeOnDP.Checked = false;
            rbAdjustChokeOnFlow.BackColor = System.Drawing.SystemColors.Window;
            rbAdjustChokeOnDP.BackColor = System.Drawing.SystemColors.Window;

            tbChokeStepTime.Text = DurationToMasked(0);
            tbChokeStepTime.BackColor = System.Drawing.SystemColors.Window;
            tbChokeStartTime.Text = DurationToMasked(0);
            tbChokeStartTime.BackColor = System.Drawing.SystemColors.Window;
            tbChokeWellDelay.Text = DurationToMasked(0);
            tbChokeWellDelay.BackColor = System.Drawing.SystemColors.Window;
            tbChokeFlowDelay.Text = DurationToMasked(0);
            tbChokeFlowDelay.BackColor = System.Drawing.SystemColors.Window;
            // Both target texts are set before either colour is reset, so whatever the shared
            // handler painted in between is overwritten.
            tbChokeTargetLow.Text = (0).ToString();
            tbChokeTargetHigh.Text = (0).ToString();
            tbChokeTargetLow.BackColor = System.Drawing.SystemColors.Window;
            tbChokeTargetHigh.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Copies the overrides, arrival, afterflow, well-enabled and polling-interval values into
        /// the controls and reruns their handlers, for the same reason as FillValveSettings. The
        /// well-enabled pair reads Well.Enabled_Show and the interval reads
        /// ApplicationPolling.Interval rather than Wells[0].
        /// </summary>
        public void FillControlSettings()
        {
            rbOverridesEnabled.Checked = parent.patriot.Well.Wells[0].overrides_enabled;
            rbOverridesDisabled.Checked = !parent.patriot.Well.Wells[0].overrides_enabled;
            rbOverridesEnabled_CheckedChanged(this, new EventArgs());
            rbArrivalAdjustmentsEnabled.Checked = parent.patriot.Well.Wells[0].arrival_adjustments_enabled;
            rbArrivalAdjustmentsDisabled.Checked = !parent.patriot.Well.Wells[0].arrival_adjustments_enabled;
            rbArrivalAdjustmentsEnabled_CheckedChanged(this, new EventArgs());
            rbArrivalSensorEnable.Checked = parent.patriot.Well.Wells[0].arrival_sensor_enabled;
            rbArrivalSensorDisable.Checked = !parent.patriot.Well.Wells[0].arrival_sensor_enabled;
            rbArrivalSensorEnable_CheckedChanged(this, new EventArgs());
            rbAfterflowOnSlowArrivalEnabled.Checked = parent.patriot.Well.Wells[0].afterflow_on_slow;
            rbAfterflowOnSlowArrivalDisabled.Checked = !parent.patriot.Well.Wells[0].afterflow_on_slow;
            rbAfterflowOnSlowArrivalEnabled_CheckedChanged(this, new EventArgs());

            rbWellEnabled.Checked = parent.patriot.Well.Enabled_Show;
            rbWellDisabled.Checked = !parent.patriot.Well.Enabled_Show;
            rbWellEnabled_CheckedChanged(this, new EventArgs());

            tbPollingInterval.Text = parent.patriot.ApplicationPolling.Interval.ToString();
            tbPollingInterval_TextChanged(this, new EventArgs());
        }

        /// <summary>
        /// Resets the control-settings controls the same way as ClearValveSettings, values first
        /// and colours last. The interval text 1000 lies inside the 500 to 10000 range its handler
        /// accepts.
        /// </summary>
        private void ClearControlSettings()
        {
            rbOverridesEnabled.Checked = false;
            rbOverridesDisabled.Checked = false;
            rbOverridesEnabled.BackColor = System.Drawing.SystemColors.Window;
            rbOverridesDisabled.BackColor = System.Drawing.SystemColors.Window;
            rbArrivalAdjustmentsEnabled.Checked = false;
            rbArrivalAdjustmentsDisabled.Checked = false;
            rbArrivalAdjustmentsEnabled.BackColor = System.Drawing.SystemColors.Window;
            rbArrivalAdjustmentsDisabled.BackColor = System.Drawing.SystemColors.Window;
            rbArrivalSensorEnable.Checked = false;
            rbArrivalSensorDisable.Checked = false;
            rbArrivalSensorEnable.BackColor = System.Drawing.SystemColors.Window;
            rbArrivalSensorDisable.BackColor = System.Drawing.SystemColors.Window;
            rbAfterflowOnSlowArrivalEnabled.Checked = false;
            rbAfterflowOnSlowArrivalDisabled.Checked = false;
            rbAfterflowOnSlowArrivalEnabled.BackColor = System.Drawing.SystemColors.Window;
            rbAfterflowOnSlowArrivalDisabled.BackColor = System.Drawing.SystemColors.Window;

            rbWellEnabled.Checked = false;
            rbWellDisabled.Checked = false;
            rbWellEnabled.BackColor = System.Drawing.SystemColors.Window;
            rbWellDisabled.BackColor = System.Drawing.SystemColors.Window;

            tbPollingInterval.Text = "1000";
            tbPollingInterval.BackColor = System.Drawing.SystemColors.Window;
        }

        // Control

        private void rbValve_CheckedChanged(object sender, EventArgs e)
        {
            // rbValve represents the inverse of TypeIsChoke, so with TypeIsChoke true a checked
            // rbValve differs from the cache and turns yellow. Only rbValve's colour is computed
            // here and rbChoke copies it, which is why the apply phase checks rbValve alone.
            if (rbValve.Checked == !(parent.patriot.Well.Wells[0].choke.TypeIsChoke))
                rbValve.BackColor = System.Drawing.SystemColors.Window;
            else
                rbValve.BackColor = System.Drawing.Color.Yellow;

            rbChoke.BackColor = rbValve.BackColor;

            // Each handler ends with this call once its colours are settled.
            btnApplyControlOptions_Refresh();
        }

        private void rbValveNormallyOpened_CheckedChanged(object sender, EventArgs e)
        {
            // Open carries the comparison with the cached valve_normally_open flag, and Closed
            // mirrors its colour.
            if (rbValveNormallyOpened.Checked == parent.patriot.Well.Wells[0].valve_normally_open)
                rbValveNormallyOpened.BackColor = System.Drawing.SystemColors.Window;
            else
                rbValveNormallyOpened.BackColor = System.Drawing.Color.Yellow;

            rbValveNormallyClosed.BackColor = rbValveNormallyOpened.BackColor;

            btnApplyControlOptions_Refresh();
        }

        private void tbChokeShutTime_TextChanged(object sender, EventArgs e)
        {
            // Compares with the cached ShutTime; any other value up to 86400 is yellow and larger
            // values are red. The i >= 0 test holds for every uint, so only the upper bound
            // decides. For example, with 30 cached, 45 is yellow and 90000 is red. Equality is
            // tested first, so a cached value above 86400 still shows window colour when the box
            // matches it.
            uint i = MaskedToDuration(tbChokeShutTime.Text);

            if (i == parent.patriot.Well.Wells[0].choke.ShutTime)
                tbChokeShutTime.BackColor = System.Drawing.SystemColors.Window;
            else if (i >= 0 && i <= 86400)
                tbChokeShutTime.BackColor = System.Drawing.Color.Yellow;
            else
                tbChokeShutTime.BackColor = System.Drawing.Color.Red;

            btnApplyControlOptions_Refresh();
        }

        private void tbChokeOpenTime_TextChanged(object sender, EventArgs e)
        {
            // Same three-way colouring as the shut time, against the cached OpenTime.
            uint i = MaskedToDuration(tbChokeOpenTime.Text);

            if (i == parent.patriot.Well.Wells[0].choke.OpenTime)
                tbChokeOpenTime.BackColor = System.Drawing.SystemColors.Window;
            else if (i >= 0 && i <= 86400)
                tbChokeOpenTime.BackColor = System.Drawing.Color.Yellow;
            else
                tbChokeOpenTime.BackColor = System.Drawing.Color.Red;

            btnApplyControlOptions_Refresh();
        }

        private void cbChokeAfterflowAdjustment_CheckedChanged(object sender, EventArgs e)
        {
            // A checkbox has no invalid state here, so the colour is only window or yellow.
            if (cbChokeAfterflowAdjustment.Checked == parent.patriot.Well.Wells[0].choke.Adjustment)
                cbChokeAfterflowAdjustment.BackColor = System.Drawing.SystemColors.Window;
            else
                cbChokeAfterflowAdjustment.BackColor = System.Drawing.Color.Yellow;

            btnApplyControlOptions_Refresh();
        }

        private void rbAdjustChokeOnFlow_CheckedChanged(object sender, EventArgs e)
        {
            // rbAdjustChokeOnFlow carries the comparison; rbAdjustChokeOnDP is treated as its
            // opposite and shares its colour.
            if (rbAdjustChokeOnFlow.Checked == parent.patriot.Well.Wells[0].choke.AdjustOnFlow)
                rbAdjustChokeOnFlow.BackColor = System.Drawing.SystemColors.Window;
            else
                rbAdjustChokeOnFlow.BackColor = System.Drawing.Color.Yellow;

            rbAdjustChokeOnDP.BackColor = rbAdjustChokeOnFlow.BackColor;

            btnApplyControlOptions_Refresh();
        }

        private void tbChokeStepTime_TextChanged(object sender, EventArgs e)
        {
            // Same three-way colouring, against the cached StepTime.
            uint i = MaskedToDuration(tbChokeStepTime.Text);

            if (i == parent.patriot.Well.Wells[0].choke.StepTime)
                tbChokeStepTime.BackColor = System.Drawing.SystemColors.Window;
            else if (i >= 0 && i <= 86400)
                tbChokeStepTime.BackColor = System.Drawing.Color.Yellow;
            else
                tbChokeStepTime.BackColor = System.Drawing.Color.Red;

            btnApplyControlOptions_Refresh();
        }

        private void tbChokeStartTime_TextChanged(object sender, EventArgs e)
        {
            // Same three-way colouring, against the cached StartTime.
            uint i = MaskedToDuration(tbChokeStartTime.Text);

            if (i == parent.patriot.Well.Wells[0].choke.StartTime)
                tbChokeStartTime.BackColor = System.Drawing.SystemColors.Window;
            else if (i >= 0 && i <= 86400)
                tbChokeStartTime.BackColor = System.Drawing.Color.Yellow;
            else
                tbChokeStartTime.BackColor = System.Drawing.Color.Red;

            btnApplyControlOptions_Refresh();
        }

        private void tbChokeWellDelay_TextChanged(object sender, EventArgs e)
        {
            // Same three-way colouring, against the cached WellDelay.
            uint i = MaskedToDuration(tbChokeWellDelay.Text);

            if (i == parent.patriot.Well.Wells[0].choke.WellDelay)
                tbChokeWellDelay.BackColor = System.Drawing.SystemColors.Window;
            else if (i >= 0 && i <= 86400)
                tbChokeWellDelay.BackColor = System.Drawing.Color.Yellow;
            else
                tbChokeWellDelay.BackColor = System.Drawing.Color.Red;

            btnApplyControlOptions_Refresh();
        }

        private void tbChokeFlowDelay_TextChanged(object sender, EventArgs e)
        {
            // Same three-way colouring, against the cached FlowDelay.
            uint i = MaskedToDuration(tbChokeFlowDelay.Text);

            if (i == parent.patriot.Well.Wells[0].choke.FlowDelay)
                tbChokeFlowDelay.BackColor = System.Drawing.SystemColors.Window;
            else if (i >= 0 && i <= 86400)
                tbChokeFlowDelay.BackColor = System.Drawing.Color.Yellow;
            else
                tbChokeFlowDelay.BackColor = System.Drawing.Color.Red;

            btnApplyControlOptions_Refresh();
        }

        /// <summary>
        /// Validates the low and high targets together, since a change to either box can make the
        /// pair invalid. Both must parse as float and high must be at least low; otherwise both
        /// turn red and the apply phase sends neither. For example, low 3 and high 5 against cached
        /// 3 and 4 gives low window and high yellow, while low 5 and high 3 gives both red.
        /// Matching uses exact float equality with the cached targets.
        /// </summary>
        private void tbChokeTargetLowHigh_TextChanged()
        {
            if (Single.TryParse(tbChokeTargetLow.Text, out float f) &&
                Single.TryParse(tbChokeTargetHigh.Text, out float g) &&
                g >= f)
            {
                if (f == parent.patriot.Well.Wells[0].choke.TargetLow)
                    tbChokeTargetLow.BackColor = System.Drawing.SystemColors.Window;
                else
                    tbChokeTargetLow.BackColor = System.Drawing.Color.Yellow;

                if (g == parent.patriot.Well.Wells[0].choke.TargetHigh)
                    tbChokeTargetHigh.BackColor = System.Drawing.SystemColors.Window;
                else
                    tbChokeTargetHigh.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                tbChokeTargetLow.BackColor = System.Drawing.Color.Red;
                tbChokeTargetHigh.BackColor = System.Drawing.Color.Red;
            }

            btnApplyControlOptions_Refresh();
        }

        /// <summary>
        /// Both target boxes route through the shared pair check.
        /// </summary>
        private void tbChokeTargetLow_TextChanged(object sender, EventArgs e)
        {
            tbChokeTargetLowHigh_TextChanged();
        }

        private void tbChokeTargetHigh_TextChanged(object sender, EventArgs e)
        {
            tbChokeTargetLowHigh_TextChanged();
        }

        private void rbOverridesEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The Enabled button carries the comparison with the cached overrides flag, the
            // Disabled button mirrors its colour, and the apply phase sends
            // rbOverridesEnabled.Checked.
            if (rbOverridesEnabled.Checked == parent.patriot.Well.Wells[0].overrides_enabled)
                rbOverridesEnabled.BackColor = System.Drawing.SystemColors.Window;
            else
                rbOverridesEnabled.BackColor = System.Drawing.Color.Yellow;

            rbOverridesDisabled.BackColor = rbOverridesEnabled.BackColor;

            btnApplyControlOptions_Refresh();
        }

        private void rbArrivalAdjustmentsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Same pairing as the overrides: Enabled compares with arrival_adjustments_enabled and
            // Disabled copies the colour.
            if (rbArrivalAdjustmentsEnabled.Checked == parent.patriot.Well.Wells[0].arrival_adjustments_enabled)
                rbArrivalAdjustmentsEnabled.BackColor = System.Drawing.SystemColors.Window;
            else
                rbArrivalAdjustmentsEnabled.BackColor = System.Drawing.Color.Yellow;

            rbArrivalAdjustmentsDisabled.BackColor = rbArrivalAdjustmentsEnabled.BackColor;

            btnApplyControlOptions_Refresh();
        }

        private void rbArrivalSensorEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Enable compares with arrival_sensor_enabled and Disable copies the colour.
            if (rbArrivalSensorEnable.Checked == parent.patriot.Well.Wells[0].arrival_sensor_enabled)
                rbArrivalSensorEnable.BackColor = System.Drawing.SystemColors.Window;
            else
                rbArrivalSensorEnable.BackColor = System.Drawing.Color.Yellow;

            rbArrivalSensorDisable.BackColor = rbArrivalSensorEnable.BackColor;

            btnApplyControlOptions_Refresh();
        }

        private void rbAfterflowOnSlowArrivalEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled compares with afterflow_on_slow and Disabled copies the colour.
            if (rbAfterflowOnSlowArrivalEnabled.Checked == parent.patriot.Well.Wells[0].afterflow_on_slow)
                rbAfterflowOnSlowArrivalEnabled.BackColor = System.Drawing.SystemColors.Window;
            else
                rbAfterflowOnSlowArrivalEnabled.BackColor = System.Drawing.Color.Yellow;

            rbAfterflowOnSlowArrivalDisabled.BackColor = rbAfterflowOnSlowArrivalEnabled.BackColor;

            btnApplyControlOptions_Refresh();
        }

        private void rbWellEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Compares with Well.Enabled_Show, which FillControlSettings also reads, rather than
            // with a field of Wells[0].
            if (rbWellEnabled.Checked == parent.patriot.Well.Enabled_Show)
                rbWellEnabled.BackColor = System.Drawing.SystemColors.Window;
            else
                rbWellEnabled.BackColor = System.Drawing.Color.Yellow;

            rbWellDisabled.BackColor = rbWellEnabled.BackColor;

            btnApplyControlOptions_Refresh();
        }

        private void tbPollingInterval_TextChanged(object sender, EventArgs e)
        {
            // Accepts only whole numbers from 500 through 10000 inclusive; empty, non-numeric or
            // out-of-range text turns red and is never sent. For example, 499 is red, and 1000 is
            // window colour when the cached interval is 1000 and yellow otherwise.
            if (UInt32.TryParse(tbPollingInterval.Text, out uint i) && i >= 500 && i <= 10000)
            {
                if (i == parent.patriot.ApplicationPolling.Interval)
                    tbPollingInterval.BackColor = System.Drawing.SystemColors.Window;
                else
                    tbPollingInterval.BackColor = System.Drawing.Color.Yellow;
            }
            else
                tbPollingInterval.BackColor = System.Drawing.Color.Red;

            btnApplyControlOptions_Refresh();
        }
    }
}
