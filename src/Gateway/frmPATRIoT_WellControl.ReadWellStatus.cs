/*
 * Refreshes and displays the state, overrides, pressures and settings of the first well held by
 * parent.patriot.Well. The ReadWell, RefreshPressureValues, RefreshWellStatus and SetDefaullts
 * tasks each run a chain of console commands on a thread-pool thread. They pass progress text to a
 * busy-wait dialog through Invoke, then call Fill methods through Invoke so the label updates run
 * on the UI thread. Each chain stops at its first non-PASS result and hands that result to the
 * dialog's Done, which decides whether the chain is run again from the start. The Fill and Clear
 * methods copy cached device data into the labels or blank them, and the static helpers convert
 * between second counts and hh:mm:ss text.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using SFCore;
using TimeSpan = System.TimeSpan;

namespace SyreMex.Gateway {
    public partial class frmPATRIoT_WellControl : Form {
        /// <summary>
        /// Reads every well section from the device in a fixed order on a background task and fills
        /// the whole form once all of them pass; the returned task completes with the status that
        /// busyWait.Done finally accepted.
        /// </summary>
        public Task<CommandStatus> ReadWell(frmNewBusyWait busyWait) {
            // Task.Factory.StartNew runs the body on a thread-pool thread, so every touch of
            // busyWait or of the form's controls inside it goes through Invoke to run on the UI
            // thread.
            return Task.Factory.StartNew(() => {
                CommandStatus status = CommandStatus.PASS;
                // One pass of this loop is the full read chain; when Done returns false the
                // marquee is shown again and the chain restarts from the console check, re-reading
                // the sections that had already passed.
                do {
                    Invoke(new VoidDelegate(busyWait.DisplayMarquee));
                    Invoke(new StringDelegate(busyWait.DisplayMessage), "Checking Console");

                    // The console prompt is checked before any well command, so a failed prompt
                    // skips every read below and sends its own status to Done.
                    status = parent.patriot.GetConsolePrompt();

                    if (status == CommandStatus.PASS) {
                        Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Tubing Closed Control");
                        // From here each read runs only when the one before it returned PASS; the
                        // first failure leaves its status in status and skips every remaining
                        // step, including FillAll.
                        status = parent.patriot.Well.ControlTubingClose(1);
                        if (status == CommandStatus.PASS) {
                            Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Tubing Open Control");
                            status = parent.patriot.Well.ControlTubingOpen(1);
                            if (status == CommandStatus.PASS) {
                                Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Afterflow Control");
                                status = parent.patriot.Well.ControlAfterflow(1);
                                if (status == CommandStatus.PASS) {
                                    Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Recovery Control");
                                    status = parent.patriot.Well.ControlRecovery(1);
                                    if (status == CommandStatus.PASS) {
                                        Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Fast Run ESD Control");
                                        status = parent.patriot.Well.ControlFastRunESD(1);
                                        if (status == CommandStatus.PASS) {
                                            Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Tubing Open Overrides");
                                            status = parent.patriot.Well.PressureTubingOpen(1);
                                            if (status == CommandStatus.PASS) {
                                                Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Tubing Close Overrides");
                                                status = parent.patriot.Well.PressureTubingClose(1);
                                                if (status == CommandStatus.PASS) {
                                                    Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Tubing Shut In Overrides");
                                                    status = parent.patriot.Well.PressureShutIn(1);
                                                    if (status == CommandStatus.PASS) {
                                                        Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Casing Open Overrides");
                                                        status = parent.patriot.Well.PressureCasingOpen(1);
                                                        if (status == CommandStatus.PASS) {
                                                            Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Casing Close Overrides");
                                                            status = parent.patriot.Well.PressureCasingClose(1);
                                                            if (status == CommandStatus.PASS) {
                                                                Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Casing Shut In Overrides");
                                                                status = parent.patriot.Well.PressureCasingShutIn(1);
                                                                if (status == CommandStatus.PASS) {
                                                                    Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Load Factor Overrides");
                                                                    status = parent.patriot.Well.PressureLfactor(1);
                                                                    if (status == CommandStatus.PASS) {
                                                                        Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Line Overrides");
                                                                        status = parent.patriot.Well.PressureLine(1);
                                                                        if (status == CommandStatus.PASS) {
                                                                            Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing TP-LP Overrides");
                                                                            status = parent.patriot.Well.PressureTPLP(1);
                                                                            if (status == CommandStatus.PASS) {
                                                                                Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Status");
                                                                                // Status(1) is issued here and again further down
                                                                                // the chain; each call is still gated by the result
                                                                                // of the step before it.
                                                                                status = parent.patriot.Well.Status(1);
                                                                                if (status == CommandStatus.PASS) {
                                                                                    Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Runs");
                                                                                    status = parent.patriot.Well.Runs(1);
                                                                                    if (status == CommandStatus.PASS) {
                                                                                        Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Overrides");
                                                                                        status = parent.patriot.Well.Overrides(1);
                                                                                        if (status == CommandStatus.PASS) {
                                                                                            Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Well Status");
                                                                                            status = parent.patriot.Well.Status(1);
                                                                                            if (status == CommandStatus.PASS) {
                                                                                                Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Well Pressure Status");
                                                                                                status = parent.patriot.Well.PressureStatus(1);
                                                                                                if (status == CommandStatus.PASS) {
                                                                                                    Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Control Settings");
                                                                                                    status = parent.patriot.Well.ControlShow(1);
                                                                                                    if (status == CommandStatus.PASS) {
                                                                                                        Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Choke");
                                                                                                        status = parent.patriot.Well.ControlChoke(1);
                                                                                                        if (status == CommandStatus.PASS) {
                                                                                                            Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Status");
                                                                                                            status = parent.patriot.Well.Status(1);
                                                                                                            if (status == CommandStatus.PASS) {
                                                                                                                Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Control State");
                                                                                                                status = parent.patriot.Well.WellEnabledShow();
                                                                                                                if (status == CommandStatus.PASS) {
                                                                                                                    Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Calibration Settings");
                                                                                                                    status = parent.patriot.Well.Ain(1);
                                                                                                                    if (status == CommandStatus.PASS) {
                                                                                                                        Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Multivariable Sensor");
                                                                                                                        status = parent.patriot.Well.PressureSensor(0, 1);
                                                                                                                        if (status == CommandStatus.PASS) {
                                                                                                                            Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Flow Override");
                                                                                                                            status = parent.patriot.Well.PressureFlow(1);
                                                                                                                            if (status == CommandStatus.PASS) {
                                                                                                                                Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing DP Override");
                                                                                                                                status = parent.patriot.Well.PressureDP(1);
                                                                                                                                if (status == CommandStatus.PASS) {
                                                                                                                                    Invoke(new StringDelegate(busyWait.DisplayMessage), "Refreshing Polling Interval");
                                                                                                                                    // The polling interval is read through
                                                                                                                                    // ApplicationPolling instead of Well, but its result
                                                                                                                                    // gates FillAll in the same way as the well reads.
                                                                                                                                    status = parent.patriot.ApplicationPolling.Refresh();
                                                                                                                                    if (status == CommandStatus.PASS) {
                                                                                                                                        Invoke(new StringDelegate(busyWait.DisplayMessage), "Filling Well");
                                                                                                                                        // Reached only when every read above returned PASS,
                                                                                                                                        // so from this method the form is filled only after
                                                                                                                                        // a complete read and never from a partial one.
                                                                                                                                        Invoke(new VoidDelegate(FillAll));
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(busyWait.Done), status));

                // After a failure this is the failing step's status; it is returned only once Done
                // has returned true for it.
                return status;
            });
        }

        /// <summary>
        /// Reads the whole well while a modal busy-wait dialog shows progress; this method does not
        /// return until that dialog is closed.
        /// </summary>
        public void ReadWell_BusyWait() {
            // The reconnect step runs on the UI thread before the read task is started.
            parent.reconnectTcpOnPause();

            // A new dialog is created on every call and stored in NewBusyWait, the field that
            // RefreshPressureValues, SetDefaullts and RefreshWellStatus report progress to.
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            // The task is started without being awaited and its result is dropped here; its
            // outcome reaches the user only through the dialog's Done.
            ReadWell(NewBusyWait);
            // ShowDialog blocks this method while the task keeps running on its thread and updates
            // the dialog through Invoke.
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Copies the cached well data into every section of the form; it sends no commands and
        /// writes controls, so it has to run on the UI thread, which is why ReadWell calls it
        /// through Invoke.
        /// </summary>
        public void FillAll() {
            FillArrivalCounts();
            FillCasingPressure();
            FillControlSettings();
            FillGaugeCalibration();
            FillLFactorPresure();
            FillLinePressure();
            FillMultivar();
            FillOverrideHistory();
            FillPressureValues();
            FillRuns();
            FillTPLPPressure();
            FillTubingPressure();
            FillTubingStats();
            FillValveSettings();
            FillWellAfterflowControl();
            FillWellFastRunESD();
            FillWellRecovery();
            FillWellStatus();
            FillWellTubingClosedControl();
            FillWellTubingOpenControl();
        }

        /// <summary>
        /// Resets every section of the form: the sections that take a text argument get the "N/A"
        /// placeholder, the gauge calibration units get an empty string, and the rest use whatever
        /// their own Clear method sets.
        /// </summary>
        private void ClearAll() {
            ClearArrivalCounts("N/A");
            ClearCasingPressure();
            ClearControlSettings();
            ClearGaugeCalibration();
            ClearGaugeCalibrationUnits(string.Empty);
            ClearLFactorPressure();
            ClearLinePressure();
            ClearMultivar();
            ClearOverrideHistory();
            ClearPressureValues("N/A");
            ClearRuns("N/A");
            ClearTPLPPressure();
            ClearTubingPressure();
            ClearTubingStats("N/A");
            ClearValveSettings();
            ClearWellAfterflowControl();
            ClearWellFastRunESD();
            ClearWellRecovery();
            ClearWellStatus("N/A");
            ClearWellTubingClosedControl();
            ClearWellTubingOpenControl();
        }

        /// <summary>
        /// Formats a second count as hours, minutes and seconds; hours come from TotalHours, so
        /// they are not wrapped at a day, e.g. 3725 gives "01:02:05" and 90000 gives "25:00:00".
        /// </summary>
        private static string DurationToMasked(uint duration) {
            TimeSpan timeSpan = TimeSpan.FromSeconds(duration);
            return string.Format("{0:00}:{1:00}:{2:00}", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
        }

        /// <summary>
        /// Splits a second count into whole days plus two-digit hours, minutes and seconds, e.g.
        /// 90061 gives "1d 01h 01m 01s".
        /// </summary>
        private static string DurationToDaysHoursMinutesSeconds(uint duration) {
            TimeSpan timeSpan = TimeSpan.FromSeconds(duration);
            return string.Format("{0}d {1:00}h {2:00}m {3:00}s", (int)timeSpan.TotalDays, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        }

        /// <summary>
        /// Pads to at least two digits: 7 gives "07", and 123 stays "123".
        /// </summary>
        private static string CountToMasked(uint count) {
            return count.ToString("00");
        }

        /// <summary>
        /// Reverses DurationToMasked: spaces are removed first, so " 01 : 02 : 05" is read as
        /// 1*3600 + 2*60 + 5 = 3725; text without exactly three colon-separated unsigned numbers
        /// gives 0, the same result as "00:00:00".
        /// </summary>
        private static uint MaskedToDuration(string masked) {
            string[] split = masked.Replace(" ", "").Split(':');
            uint duration = 0;
            uint h, m, s;
            if (split.Length == 3 && uint.TryParse(split[0], out h) && uint.TryParse(split[1], out m) && uint.TryParse(split[2], out s)) {
                duration = (h * 60 * 60) + (m * 60) + s;
            }

            return duration;
        }

        /// <summary>
        /// Reverses CountToMasked: "07" gives 7, and empty, negative or non-numeric text gives 0.
        /// </summary>
        private static uint MaskedToCount(string masked) {
            uint count;
            if (uint.TryParse(masked, out count)) {
                return count;
            }

            return 0;
        }

        /// <summary>
        /// Advances the displayed well state between device reads by counting local time down from
        /// the last synced state time; when the device is not connected it returns at once and
        /// leaves the labels unchanged.
        /// </summary>
        public void IncrementWellStatus() {
            if (!parent.patriot.IsConnected) {
                return;
            }

            Well.Well_Container well = parent.patriot.Well.Wells[0];

            // *****
            // State
            // *****

            wellState.Text = well.state.ToString();
            // The time left is the reported state time minus the local time elapsed since
            // state_time_synced, e.g. a state time of 10 minutes synced 3 minutes ago shows 7
            // minutes.
            SFCore.TimeSpan timeLeft = well.state_time.Subtract(new SFCore.TimeSpan(DateTime.Now - well.state_time_synced));
            // Once the elapsed time passes the reported state time the difference goes negative,
            // so it is held at zero.
            if (timeLeft.TotalSeconds < 0) {
                timeLeft = new SFCore.TimeSpan(0);
            }
            // When the state time is flagged as indeterminate that flag wins over the computed
            // value and the text "Indeterminate" is shown.
            if (parent.patriot.Well.Wells[0].state.Indeterminate_Time) {
                timeLeftInState.Text = "Indeterminate";
            } else {
                timeLeftInState.Text = timeLeft.ToString();
            }

            // *********
            // Overrides
            // *********

            shutInOverride.Text = parent.patriot.Well.Wells[0].Overrides[0].ToString();
            // Index 0 of Overrides fills the shut-in label, index 1 the open label and index 2 the
            // close label, the same mapping FillWellStatus uses.
            openOverride.Text = parent.patriot.Well.Wells[0].Overrides[1].ToString();
            closeOverride.Text = parent.patriot.Well.Wells[0].Overrides[2].ToString();
        }

        /// <summary>
        /// The stop, force-close and force-open buttons are all enabled or disabled together,
        /// following the device's Enabled_Status.
        /// </summary>
        public void UpdateControlButtonsState() {
            bool enabled = parent.patriot.Well.Enabled_Status;
            btnStopWell.Enabled = enabled;
            btnForceClose.Enabled = enabled;
            btnForceOpen.Enabled = enabled;
        }

        /// <summary>
        /// Shows the state time exactly as last read from the device, without the elapsed-time
        /// countdown that IncrementWellStatus applies, and without checking the connection first.
        /// </summary>
        public void FillWellStatus() {
            wellState.Text = parent.patriot.Well.Wells[0].state.ToString();

            if (parent.patriot.Well.Wells[0].state.Indeterminate_Time) {
                timeLeftInState.Text = "Indeterminate";
            } else {
                timeLeftInState.Text = parent.patriot.Well.Wells[0].state_time.ToString();
            }


            shutInOverride.Text = parent.patriot.Well.Wells[0].Overrides[0].ToString();
            openOverride.Text = parent.patriot.Well.Wells[0].Overrides[1].ToString();
            closeOverride.Text = parent.patriot.Well.Wells[0].Overrides[2].ToString();
        }

        /// <summary>
        /// Puts the same text into the state, time-left and three override labels.
        /// </summary>
        private void ClearWellStatus(string text) {
            wellState.Text = text;
            timeLeftInState.Text = text;
            shutInOverride.Text = text;
            openOverride.Text = text;
            closeOverride.Text = text;
        }

        /// <summary>
        /// Shows each pressure only when its got_ flag is set and "Unknown" otherwise; derived
        /// values need every input they use.
        /// </summary>
        public void FillPressureValues() {
            if (parent.patriot.Well.Wells[0].pressures.got_tubing) {
                tubingPressure.Text = parent.patriot.Well.Wells[0].pressures.tubing.ToString();
            } else {
                tubingPressure.Text = "Unknown";
            }

            if (parent.patriot.Well.Wells[0].pressures.got_casing) {
                casingPressure.Text = parent.patriot.Well.Wells[0].pressures.casing.ToString();
            } else {
                casingPressure.Text = "Unknown";
            }

            if (parent.patriot.Well.Wells[0].pressures.got_line) {
                linePressure.Text = parent.patriot.Well.Wells[0].pressures.line.ToString();
            } else {
                linePressure.Text = "Unknown";
            }

            if (parent.patriot.Well.Wells[0].pressures.got_tubing && parent.patriot.Well.Wells[0].pressures.got_line) {
                TPLPPressure.Text = (parent.patriot.Well.Wells[0].pressures.tubing - parent.patriot.Well.Wells[0].pressures.line).ToString();
            } else {
                TPLPPressure.Text = "Unknown";
            }

            if (parent.patriot.Well.Wells[0].pressures.got_tubing && parent.patriot.Well.Wells[0].pressures.got_casing && parent.patriot.Well.Wells[0].pressures.got_line) {
                float load;
                float difference1 = parent.patriot.Well.Wells[0].pressures.casing - parent.patriot.Well.Wells[0].pressures.tubing;
                float difference2 = parent.patriot.Well.Wells[0].pressures.casing - parent.patriot.Well.Wells[0].pressures.line;
                // Equal casing and line pressures would make the divisor zero, so that case is
                // decided by the sign of casing minus tubing instead.
                if (difference2 != 0) {
                    float percent = (difference1 / difference2) * 100;
                    if (percent < 0) {
                        load = 0.0F;
                    } else if (percent > 100) {
                        load = 100.0F;
                    } else {
                        load = percent;
                    }
                } else {
                    if (difference1 > 0) {
                        load = 100.0F;
                    } else {
                        load = 0.0F;
                    }
                }
                // The value is shown with a trailing " %" using float's default ToString, so
                // fractions such as 33.33333 are not rounded.
                loadFactor.Text = load.ToString() + " %";
            } else {
                loadFactor.Text = "Unknown";
            }

            if (parent.patriot.Well.Wells[0].pressures.got_dp) {
                multivariableSensorDP.Text = parent.patriot.Well.Wells[0].pressures.dp.ToString();
            } else {
                multivariableSensorDP.Text = "Unknown";
            }

            if (parent.patriot.Well.Wells[0].pressures.got_flow) {
                multivariableSensorFlow.Text = parent.patriot.Well.Wells[0].pressures.flow.ToString();
            } else {
                multivariableSensorFlow.Text = "Unknown";
            }
        }

        /// <summary>
        /// Puts the same text into every pressure label, including the derived TP-LP and load
        /// factor labels.
        /// </summary>
        private void ClearPressureValues(string text) {
            tubingPressure.Text = text;
            casingPressure.Text = text;
            linePressure.Text = text;
            TPLPPressure.Text = text;
            loadFactor.Text = text;
            multivariableSensorDP.Text = text;
            multivariableSensorFlow.Text = text;
        }

        /// <summary>
        /// Re-reads only the pressure status and refills the pressure labels; it reports to the
        /// NewBusyWait field rather than a parameter, so that field must already hold a dialog, as
        /// ReadWell_BusyWait leaves it, before this task starts.
        /// </summary>
        private Task<CommandStatus> RefreshPressureValues() {
            return Task.Factory.StartNew(() => {
                CommandStatus status = CommandStatus.PASS;

                do {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = parent.patriot.GetConsolePrompt();

                    if (status == CommandStatus.PASS) {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Well Pressure Status");
                        status = parent.patriot.Well.PressureStatus(1);

                        if (status == CommandStatus.PASS) {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Pressure Values");
                            // Reached only when both the console check and the pressure read
                            // returned PASS.
                            Invoke(new VoidDelegate(FillPressureValues));
                        }
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }

        /// <summary>
        /// Issues FactoryReset after a console check, with the same retry loop through
        /// NewBusyWait.Done as the other chains; it calls no Fill method, so the form keeps showing
        /// the values it had until another refresh runs.
        /// </summary>
        private Task<CommandStatus> SetDefaullts() {
            return Task.Factory.StartNew(() => {
                CommandStatus status = CommandStatus.PASS;

                do {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = parent.patriot.GetConsolePrompt();

                    if (status == CommandStatus.PASS) {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting to Defaults");
                        status = parent.patriot.Well.FactoryReset(1);
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }

        /// <summary>
        /// Re-reads the well status and pressure status, then refills the status and pressure
        /// sections and the control buttons; of the refresh chains here, only this one updates the
        /// control buttons.
        /// </summary>
        private Task<CommandStatus> RefreshWellStatus() {
            return Task.Factory.StartNew(() => {
                CommandStatus status = CommandStatus.PASS;

                do {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = parent.patriot.GetConsolePrompt();

                    if (status == CommandStatus.PASS) {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Well Status");
                        status = parent.patriot.Well.Status(1);

                        if (status == CommandStatus.PASS) {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Well Pressure Status");
                            status = parent.patriot.Well.PressureStatus(1);

                            if (status == CommandStatus.PASS) {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Status");
                                // All three UI updates run only after both reads returned PASS,
                                // and each goes through Invoke because this body runs on a
                                // thread-pool thread.
                                Invoke(new VoidDelegate(FillWellStatus));

                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Pressure Values");
                                Invoke(new VoidDelegate(FillPressureValues));

                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Updating Control Buttons");
                                Invoke(new VoidDelegate(UpdateControlButtonsState));
                            }
                        }
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                // Returns the status that NewBusyWait.Done last accepted, which after a failure is
                // the status of the step that failed.
                return status;
            });
        }
    }
}
