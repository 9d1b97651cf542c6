/*
 * Backs a well-control form page: the control-options Apply and Refresh buttons, and the
 * gauge-calibration fields for the tubing, casing and line analog inputs. Each edited field is
 * compared with the value cached in the first entry of parent.patriot.Well.Wells. It is coloured
 * Yellow when changed, Red when it does not parse or is out of range, and Window when it is
 * unchanged, and the Apply buttons and apply tasks key off those colours. Device work runs in a
 * background task that sends progress to NewBusyWait through Invoke, while the UI thread shows
 * that busy form modally. The gauge task writes only Yellow fields, reads the calibration and
 * pressure status back, and refills the form, so NewBusyWait must be created before the task
 * starts.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        /// <summary>
        /// Enables the control-options Apply button only when the device link can be used, meaning
        /// it is connected or the TCP connection is only paused, and at least one control-option
        /// field is marked Yellow as different from the device. Red fields alone never enable it,
        /// so a form holding only invalid edits keeps the button disabled.
        /// </summary>
        private void btnApplyControlOptions_Refresh()
        {
            // A new control-option field needs its Yellow check added to this list, or edits to
            // that field alone will never enable Apply.
            btnApplyControlOptions.Enabled = (parent.patriot.IsConnected || parent.bTcpConnectionPaused) && (
                rbValve.BackColor == Color.Yellow ||
                rbValveNormallyClosed.BackColor == Color.Yellow ||
                cbChokeAfterflowAdjustment.BackColor == Color.Yellow ||
                rbAdjustChokeOnFlow.BackColor == Color.Yellow ||
                tbChokeShutTime.BackColor == Color.Yellow ||
                tbChokeOpenTime.BackColor == Color.Yellow ||
                tbChokeStepTime.BackColor == Color.Yellow ||
                tbChokeStartTime.BackColor == Color.Yellow ||
                tbChokeWellDelay.BackColor == Color.Yellow ||
                tbChokeFlowDelay.BackColor == Color.Yellow ||
                tbChokeTargetLow.BackColor == Color.Yellow ||
                tbChokeTargetHigh.BackColor == Color.Yellow ||
                rbOverridesEnabled.BackColor == Color.Yellow ||
                rbArrivalAdjustmentsEnabled.BackColor == Color.Yellow ||
                rbArrivalSensorEnable.BackColor == Color.Yellow ||
                rbAfterflowOnSlowArrivalEnabled.BackColor == Color.Yellow ||
                rbWellEnabled.BackColor == Color.Yellow ||
                tbPollingInterval.BackColor == Color.Yellow);
        }

        /// <summary>
        /// Reads the control options from the device again without writing anything; passing false
        /// to ApplyRefreshControlOptions selects the refresh-only path.
        /// </summary>
        private void btnRefreshControlOptions_Click(object sender, EventArgs e)
        {
            // Restores the TCP link first if it was paused, because the background work that
            // follows talks to the device.
            parent.reconnectTcpOnPause();

            // The busy form must exist before the task starts, since the task sends its messages
            // and its completion through NewBusyWait.
            NewBusyWait = new frmNewBusyWait(parent.patriot);

            ApplyRefreshControlOptions(false);

            // ShowDialog blocks this handler until the busy form closes, while the task that is
            // already running keeps updating it through Invoke.
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Writes changed control options to the device. When the well's enabled state really
        /// changes and the user agrees, it then reboots and refreshes everything. Each of the three
        /// stages waits for the previous task to finish and goes on only if that task returned
        /// SUCCESS.
        /// </summary>
        private void btnApplyControlOptions_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();

            // Set only by a Yes answer below; a No still applies the options but skips the reboot
            // and the follow-up refresh.
            bool bReboot = false;

            // Prompt for a reboot if the enabled state of the well will change...
            if (rbWellEnabled.BackColor == Color.Yellow && rbWellEnabled.Checked != parent.patriot.Well.Enabled_Status)
            {
                // Asked before any device work starts, so the answer is known when the apply task
                // ends. Example: the device reports the well enabled and the user unchecks
                // rbWellEnabled, which is now Yellow with Checked false, unlike true, so the
                // prompt appears; checking it again clears the condition.
                frmDialog formDialog = new frmDialog("The PATRIoT will need to reboot for the enabled state to take effect.\n\nReboot now?",
                    "Reboot?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (DialogResult.Yes == formDialog.ShowDialog(this)) bReboot = true;
            }

            NewBusyWait = new frmNewBusyWait(parent.patriot);

            // true selects the apply path: changed options are written, then the settings are read
            // back.
            Task<CommandStatus> ApplyControlOptionsTask = ApplyRefreshControlOptions(true);

            // The task may still be finishing after the modal busy form closes, so the loop below
            // pumps messages with Application.DoEvents until IsCompleted. Result is read only
            // after that, because Task.Result blocks the UI thread, which the task may still need
            // for Invoke.
            NewBusyWait.ShowDialog(this);

            while (!ApplyControlOptionsTask.IsCompleted) Application.DoEvents();

            // The reboot runs only when the apply task ended with SUCCESS and the user chose Yes;
            // a failed apply leaves the device un-rebooted whatever the answer.
            if ((ApplyControlOptionsTask.Result == CommandStatus.SUCCESS) && bReboot)
            {
                // A fresh busy form is created on parent before each later stage starts, following
                // the same create-then-start order as above.
                parent.NewBusyWait = new frmNewBusyWait(parent.patriot);

                // The same task variable is reused for each stage, so one polling pattern serves
                // all three.
                ApplyControlOptionsTask = parent.RebootTask();

                parent.NewBusyWait.ShowDialog(this);

                while (!ApplyControlOptionsTask.IsCompleted) Application.DoEvents();

                // Settings are reloaded only after a successful reboot; a failed reboot ends the
                // handler with the form still holding the values from before the reboot.
                if (ApplyControlOptionsTask.Result == CommandStatus.SUCCESS)
                {
                    // Refresh Settings...
                    parent.NewBusyWait = new frmNewBusyWait(parent.patriot);

                    ApplyControlOptionsTask = parent.RefreshAll(true);

                    parent.NewBusyWait.ShowDialog(this);

                    while (!ApplyControlOptionsTask.IsCompleted) Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Runs the gauge-calibration exchange on a worker thread and returns its task. With apply
        /// true it writes each Yellow calibration field before reading back; with false it only
        /// reads back. Every UI update goes through Invoke onto the form's thread, and NewBusyWait
        /// must already exist, because it decides both the progress shown and when the loop ends.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshGaugeCalibration(bool apply)
        {
            return Task.Factory.StartNew<CommandStatus>(() =>
            {
                // Holds the most recent device result; it is passed to NewBusyWait.Done at the end
                // of each pass and becomes the task's result.
                CommandStatus status;
                // One pass checks the console, optionally writes, then reads back. A continue
                // jumps straight to the while condition, so a failed write skips all later writes
                // and the read-back, and Done is given that failing status to decide whether to
                // run the whole pass again from the console check.
                do
                {
                    // Switches the busy form to its marquee display at the start of every pass,
                    // including repeated passes.
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));

                    // Progress messages go through Invoke because the busy form belongs to the UI
                    // thread, while this code runs on a worker thread.
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Checking Console" });
                    // If the console check fails, nothing is written or read in this pass, and the
                    // failing status goes straight to Done.
                    status = parent.patriot.GetConsolePrompt();

                    if (status == CommandStatus.SUCCESS)
                    {
                        if (apply)
                        {
                            // Only fields marked Yellow by their change handlers are sent, so
                            // unchanged Window fields and invalid Red fields are skipped. For the
                            // type, a checked microamps radio selects MICROAMPS and anything else
                            // selects MILLIVOLTS.
                            if (rbTubingMicroamps.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Tubing AIN Type" });
                                status = parent.patriot.Well.AinType(Well.Pressure_Source.TUBING, rbTubingMicroamps.Checked ? Well.AIN_Type.MICROAMPS : Well.AIN_Type.MILLIVOLTS, 1);
                                if (status != CommandStatus.SUCCESS) continue;
                            }

                            // Shared output for every TryParse below; each parse overwrites it
                            // before it is used.
                            float FloatValue;
                            // For each source the order is type, sensor low, sensor high, sensor
                            // low again, scale low, scale high, then scale low again. The low
                            // values are resent after their highs to keep the ordering the
                            // comments below require, so reordering these blocks changes the order
                            // in which commands reach the device.
                            if (tbTubingSensorLow.BackColor == Color.Yellow)
                            {
                                // A Yellow field already parsed when it was marked, but its text
                                // is parsed again here. If it no longer parses, the write is
                                // skipped silently and status keeps its previous value.
                                if (float.TryParse(tbTubingSensorLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Tubing AIN Sensor Minimum" });
                                    status = parent.patriot.Well.AinSensorLow(Well.Pressure_Source.TUBING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            if (tbTubingSensorHigh.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbTubingSensorHigh.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Tubing AIN Sensor Maximum" });
                                    status = parent.patriot.Well.AinSensorHigh(Well.Pressure_Source.TUBING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }

                            // - Must set the 0-100% Sensor pair before Full-Scale Pressures
                            if (tbTubingSensorLow.BackColor == Color.Yellow)
                            {
                                // Second write of sensor low, after sensor high, so the sensor
                                // pair is complete just before the scale writes begin.
                                if (float.TryParse(tbTubingSensorLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Tubing AIN Sensor Minimum" });
                                    status = parent.patriot.Well.AinSensorLow(Well.Pressure_Source.TUBING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }

                            // Scale writes begin only after both sensor values above have been
                            // written or skipped.
                            if (tbTubingScaleLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbTubingScaleLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Tubing AIN Scale Minimum" });
                                    status = parent.patriot.Well.AinScaleLow(Well.Pressure_Source.TUBING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            if (tbTubingScaleHigh.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbTubingScaleHigh.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Tubing AIN Scale Maximum" });
                                    status = parent.patriot.Well.AinScaleHigh(Well.Pressure_Source.TUBING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            // - Sensor Pair must be set before we may set the Low-Pressure Scale.
                            if (tbTubingScaleLow.BackColor == Color.Yellow)
                            {
                                // Scale low is written again after scale high for the same
                                // ordering reason, so a Yellow scale low reaches the device twice
                                // in each pass.
                                if (float.TryParse(tbTubingScaleLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Tubing AIN Scale Minimum" });
                                    status = parent.patriot.Well.AinScaleLow(Well.Pressure_Source.TUBING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }

                            // Casing repeats the tubing sequence with CASING as the source; a
                            // failure here still skips the line section and the read-back.
                            if (rbCasingMicroamps.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Casing AIN Type" });
                                status = parent.patriot.Well.AinType(Well.Pressure_Source.CASING, rbCasingMicroamps.Checked ? Well.AIN_Type.MICROAMPS : Well.AIN_Type.MILLIVOLTS, 1);
                                if (status != CommandStatus.SUCCESS) continue;
                            }

                            if (tbCasingSensorLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbCasingSensorLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Casing AIN Sensor Minimum" });
                                    status = parent.patriot.Well.AinSensorLow(Well.Pressure_Source.CASING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            if (tbCasingSensorHigh.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbCasingSensorHigh.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Casing AIN Sensor Maximum" });
                                    status = parent.patriot.Well.AinSensorHigh(Well.Pressure_Source.CASING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }

                            // - Must set the 0-100% Sensor pair before Full-Scale Pressures
                            if (tbCasingSensorLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbCasingSensorLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Casing AIN Sensor Minimum" });
                                    status = parent.patriot.Well.AinSensorLow(Well.Pressure_Source.CASING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }

                            if (tbCasingScaleLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbCasingScaleLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Casing AIN Scale Minimum" });
                                    status = parent.patriot.Well.AinScaleLow(Well.Pressure_Source.CASING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            if (tbCasingScaleHigh.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbCasingScaleHigh.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Casing AIN Scale Maximum" });
                                    status = parent.patriot.Well.AinScaleHigh(Well.Pressure_Source.CASING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            // - Sensor Pair must be set before we may set the Low-Pressure Scale.
                            if (tbCasingScaleLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbCasingScaleLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Casing AIN Scale Minimum" });
                                    status = parent.patriot.Well.AinScaleLow(Well.Pressure_Source.CASING, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }

                            // Line repeats the same sequence with LINE as the source.
                            if (rbLineMicroamps.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Line AIN Type" });
                                status = parent.patriot.Well.AinType(Well.Pressure_Source.LINE, rbLineMicroamps.Checked ? Well.AIN_Type.MICROAMPS : Well.AIN_Type.MILLIVOLTS, 1);
                                if (status != CommandStatus.SUCCESS) continue;
                            }

                            if (tbLineSensorLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbLineSensorLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Line AIN Sensor Minimum" });
                                    status = parent.patriot.Well.AinSensorLow(Well.Pressure_Source.LINE, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            if (tbLineSensorHigh.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbLineSensorHigh.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Line AIN Sensor Maximum" });
                                    status = parent.patriot.Well.AinSensorHigh(Well.Pressure_Source.LINE, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }

                            // - Must set the 0-100% Sensor pair before Full-Scale Pressures
                            if (tbLineSensorLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbLineSensorLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Line AIN Sensor Minimum" });
                                    status = parent.patriot.Well.AinSensorLow(Well.Pressure_Source.LINE, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }

                            if (tbLineScaleLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbLineScaleLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Line AIN Scale Minimum" });
                                    status = parent.patriot.Well.AinScaleLow(Well.Pressure_Source.LINE, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            if (tbLineScaleHigh.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbLineScaleHigh.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Line AIN Scale Maximum" });
                                    status = parent.patriot.Well.AinScaleHigh(Well.Pressure_Source.LINE, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                            // - Sensor Pair must be set before we may set the Low-Pressure Scale.
                            if (tbLineScaleLow.BackColor == Color.Yellow)
                            {
                                if (float.TryParse(tbLineScaleLow.Text, out FloatValue))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Line AIN Scale Minimum" });
                                    status = parent.patriot.Well.AinScaleLow(Well.Pressure_Source.LINE, FloatValue, 1);
                                    if (status != CommandStatus.SUCCESS) continue;
                                }
                            }
                        }

                        // The read-back runs on both paths, after any writes. Each step continues
                        // only on SUCCESS, so a failed Ain read leaves the pressure status unread
                        // and the form unfilled.
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Calibration Settings" });
                        status = parent.patriot.Well.Ain(1);
                        if (status == CommandStatus.SUCCESS)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Well Pressure Status" });
                            status = parent.patriot.Well.PressureStatus(1);
                            if (status == CommandStatus.SUCCESS)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Filling Calibration Settings" });
                                // Filling runs on the UI thread through Invoke because it sets
                                // control text and colours. It reloads from the values just read
                                // and reruns the change handlers, so fields whose written values
                                // now match the device lose their Yellow marking.
                                Invoke(new VoidDelegate(FillGaugeCalibration));
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Filling Pressure Values" });
                                Invoke(new VoidDelegate(FillPressureValues));
                            }
                        }
                    }

                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), new object[] { status }));
                // Reached only when Done returned true; the status of the last pass, whether
                // success or failure, is the task's result.
                return status;
            });
        }

        /// <summary>
        /// Sets the six unit labels from the radio buttons: "mV" when millivolts is checked, "µA"
        /// otherwise. When neither radio of a source is checked, as after ClearGaugeCalibration,
        /// that source's labels keep their current text, such as what ClearGaugeCalibrationUnits
        /// put there.
        /// </summary>
        private void FillGaugeCalibrationUnits()
        {
            if (rbTubingMillivolts.Checked || rbTubingMicroamps.Checked)
            {
                tubingSensorLowUnit.Text = rbTubingMillivolts.Checked ? "mV" : "µA";
                tubingSensorHighUnit.Text = rbTubingMillivolts.Checked ? "mV" : "µA";
            }

            if (rbCasingMillivolts.Checked || rbCasingMicroamps.Checked)
            {
                casingSensorLowUnit.Text = rbCasingMillivolts.Checked ? "mV" : "µA";
                casingSensorHighUnit.Text = rbCasingMillivolts.Checked ? "mV" : "µA";
            }

            if (rbLineMillivolts.Checked || rbLineMicroamps.Checked)
            {
                lineSensorLowUnit.Text = rbLineMillivolts.Checked ? "mV" : "µA";
                lineSensorHighUnit.Text = rbLineMillivolts.Checked ? "mV" : "µA";
            }
        }

        /// <summary>
        /// Loads the tubing, casing and line calibration from the first entry of
        /// parent.patriot.Well.Wells into the form. After each assignment it calls that control's
        /// change handler directly, so the colour is recomputed against the stored value the field
        /// was just set from and the apply button state is updated. Units are set last, once every
        /// radio holds its new state.
        /// </summary>
        public void FillGaugeCalibration()
        {
            /******************************************
             * Tubing...
             ******************************************/
            rbTubingMicroamps.Checked = parent.patriot.Well.Wells[0].tubing_config.type.Index == Well.AIN_Type.MICROAMPS.Index;
            // Both radios are set from the stored type; if the type is neither MICROAMPS nor
            // MILLIVOLTS, both end up unchecked.
            rbTubingMillivolts.Checked = parent.patriot.Well.Wells[0].tubing_config.type.Index == Well.AIN_Type.MILLIVOLTS.Index;
            // Only the millivolts handler is called, because it colours both radios of the pair.
            rbTubingMillivolts_CheckedChanged(this, new EventArgs());
            tbTubingSensorLow.Text = parent.patriot.Well.Wells[0].tubing_config.SensorLow.ToString();
            tbTubingSensorLow_TextChanged(this, new EventArgs());
            tbTubingSensorHigh.Text = parent.patriot.Well.Wells[0].tubing_config.SensorHigh.ToString();
            tbTubingSensorHigh_TextChanged(this, new EventArgs());
            tbTubingScaleLow.Text = parent.patriot.Well.Wells[0].tubing_config.ScaleLow.ToString();
            tbTubingScaleLow_TextChanged(this, new EventArgs());
            tbTubingScaleHigh.Text = parent.patriot.Well.Wells[0].tubing_config.ScaleHigh.ToString();
            tbTubingScaleHigh_TextChanged(this, new EventArgs());

            /******************************************
             * Casing...
             ******************************************/
            rbCasingMicroamps.Checked = parent.patriot.Well.Wells[0].casing_config.type.Index == Well.AIN_Type.MICROAMPS.Index;
            rbCasingMillivolts.Checked = parent.patriot.Well.Wells[0].casing_config.type.Index == Well.AIN_Type.MILLIVOLTS.Index;
            rbCasingMillivolts_CheckedChanged(this, new EventArgs());
            tbCasingSensorLow.Text = parent.patriot.Well.Wells[0].casing_config.SensorLow.ToString();
            tbCasingSensorLow_TextChanged(this, new EventArgs());
            tbCasingSensorHigh.Text = parent.patriot.Well.Wells[0].casing_config.SensorHigh.ToString();
            tbCasingSensorHigh_TextChanged(this, new EventArgs());
            tbCasingScaleLow.Text = parent.patriot.Well.Wells[0].casing_config.ScaleLow.ToString();
            tbCasingScaleLow_TextChanged(this, new EventArgs());
            tbCasingScaleHigh.Text = parent.patriot.Well.Wells[0].casing_config.ScaleHigh.ToString();
            tbCasingScaleHigh_TextChanged(this, new EventArgs());

            /******************************************
             * Line...
             ******************************************/
            rbLineMicroamps.Checked = parent.patriot.Well.Wells[0].line_config.type.Index == Well.AIN_Type.MICROAMPS.Index;
            rbLineMillivolts.Checked = parent.patriot.Well.Wells[0].line_config.type.Index == Well.AIN_Type.MILLIVOLTS.Index;
            rbLineMillivolts_CheckedChanged(this, new EventArgs());
            tbLineSensorLow.Text = parent.patriot.Well.Wells[0].line_config.SensorLow.ToString();
            tbLineSensorLow_TextChanged(this, new EventArgs());
            tbLineSensorHigh.Text = parent.patriot.Well.Wells[0].line_config.SensorHigh.ToString();
            tbLineSensorHigh_TextChanged(this, new EventArgs());
            tbLineScaleLow.Text = parent.patriot.Well.Wells[0].line_config.ScaleLow.ToString();
            tbLineScaleLow_TextChanged(this, new EventArgs());
            tbLineScaleHigh.Text = parent.patriot.Well.Wells[0].line_config.ScaleHigh.ToString();
            tbLineScaleHigh_TextChanged(this, new EventArgs());

            FillGaugeCalibrationUnits();
        }

        /// <summary>
        /// Puts the same text in all six unit labels, whatever the radios show;
        /// FillGaugeCalibrationUnits later replaces a source's labels only once one of its radios
        /// is checked.
        /// </summary>
        private void ClearGaugeCalibrationUnits(string text)
        {
            tubingSensorLowUnit.Text = text;
            tubingSensorHighUnit.Text = text;

            casingSensorLowUnit.Text = text;
            casingSensorHighUnit.Text = text;

            lineSensorLowUnit.Text = text;
            lineSensorHighUnit.Text = text;
        }

        /// <summary>
        /// Resets every calibration control to placeholder values with the neutral Window colour,
        /// without reading device values or calling the change handlers. Sensor and scale lows
        /// become "1" and the highs become OFFLINE_CLEAR_MAX.
        /// </summary>
        private void ClearGaugeCalibration()
        {
            /******************************************
             * Tubing...
             ******************************************/
            rbTubingMicroamps.Checked = false;
            rbTubingMillivolts.Checked = false;
            // Each BackColor is assigned after its matching Checked or Text, so any colour a
            // change handler set in reaction to that assignment is replaced with Window, and
            // nothing stays marked Yellow or Red.
            rbTubingMicroamps.BackColor = SystemColors.Window;
            rbTubingMillivolts.BackColor = SystemColors.Window;
            // The uint cast makes the text a plain "1" with no decimal part.
            tbTubingSensorLow.Text = ((uint)(1)).ToString();
            tbTubingSensorLow.BackColor = SystemColors.Window;
            tbTubingSensorHigh.Text = OFFLINE_CLEAR_MAX.ToString();
            tbTubingSensorHigh.BackColor = SystemColors.Window;
            tbTubingScaleLow.Text = ((uint)(1)).ToString();
            tbTubingScaleLow.BackColor = SystemColors.Window;
            tbTubingScaleHigh.Text = OFFLINE_CLEAR_MAX.ToString();
            tbTubingScaleHigh.BackColor = SystemColors.Window;

            /******************************************
             * Casing...
             ******************************************/
            rbCasingMicroamps.Checked = false;
            rbCasingMillivolts.Checked = false;
            rbCasingMicroamps.BackColor = SystemColors.Window;
            rbCasingMillivolts.BackColor = SystemColors.Window;
            tbCasingSensorLow.Text = ((uint)(1)).ToString();
            tbCasingSensorLow.BackColor = SystemColors.Window;
            tbCasingSensorHigh.Text = OFFLINE_CLEAR_MAX.ToString();
            tbCasingSensorHigh.BackColor = SystemColors.Window;
            tbCasingScaleLow.Text = ((uint)(1)).ToString();
            tbCasingScaleLow.BackColor = SystemColors.Window;
            tbCasingScaleHigh.Text = OFFLINE_CLEAR_MAX.ToString();
            tbCasingScaleHigh.BackColor = SystemColors.Window;

            /******************************************
             * Line...
             ******************************************/
            rbLineMicroamps.Checked = false;
            rbLineMillivolts.Checked = false;
            rbLineMicroamps.BackColor = SystemColors.Window;
            rbLineMillivolts.BackColor = SystemColors.Window;
            tbLineSensorLow.Text = ((uint)(1)).ToString();
            tbLineSensorLow.BackColor = SystemColors.Window;
            tbLineSensorHigh.Text = OFFLINE_CLEAR_MAX.ToString();
            tbLineSensorHigh.BackColor = SystemColors.Window;
            tbLineScaleLow.Text = ((uint)(1)).ToString();
            tbLineScaleLow.BackColor = SystemColors.Window;
            tbLineScaleHigh.Text = OFFLINE_CLEAR_MAX.ToString();
            tbLineScaleHigh.BackColor = SystemColors.Window;
        }

        /******************************************
         * Tubing...
         ******************************************/
        private void rbTubingMillivolts_CheckedChanged(object sender, EventArgs e)
        {
            // Colours the millivolts radio Yellow when its Checked state differs from whether the
            // stored tubing type is MILLIVOLTS, and Window when they agree. Example: the stored
            // type is MICROAMPS and the user picks millivolts, so true differs from false and the
            // radio turns Yellow.
            if (rbTubingMillivolts.Checked != (parent.patriot.Well.Wells[0].tubing_config.type.Index == Well.AIN_Type.MILLIVOLTS.Index))
                rbTubingMillivolts.BackColor = Color.Yellow;
            else rbTubingMillivolts.BackColor = SystemColors.Window;
            // The microamps radio copies this colour, since switching one radio of the pair
            // switches the other, and the apply task checks the microamps radio's colour.
            rbTubingMicroamps.BackColor = rbTubingMillivolts.BackColor;

            // In offline mode the unit labels follow the radio at once; online they are set by
            // FillGaugeCalibration after a read-back.
            if (parent.offlineMode)
            {
                FillGaugeCalibrationUnits();
            }

            // Re-evaluates the gauge Apply button after every colour change.
            btnApplyGaugeCalibration_Refresh();
        }

        /// <summary>
        /// The text must parse as a float from 0 to 100000 inclusive, or the field turns Red. A
        /// valid value equal to the stored tubing sensor low gives Window, and any other valid
        /// value gives Yellow. Example: with 4 stored, "4" gives Window, "20" gives Yellow, and
        /// "-1" or "abc" gives Red; the apply task never writes a Red field.
        /// </summary>
        private void tbTubingSensorLow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTubingSensorLow.Text, out float FloatValue) && FloatValue >= 0f && FloatValue <= 100000.0f)
            {
                if (FloatValue != parent.patriot.Well.Wells[0].tubing_config.SensorLow)
                    tbTubingSensorLow.BackColor = Color.Yellow;
                else tbTubingSensorLow.BackColor = SystemColors.Window;
            }
            else tbTubingSensorLow.BackColor = Color.Red;

            btnApplyGaugeCalibration_Refresh();
        }

        /// <summary>
        /// Same rule and range as sensor low, compared with the stored tubing SensorHigh.
        /// </summary>
        private void tbTubingSensorHigh_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTubingSensorHigh.Text, out float FloatValue) && FloatValue >= 0f && FloatValue <= 100000.0f)
            {
                if (FloatValue != parent.patriot.Well.Wells[0].tubing_config.SensorHigh)
                    tbTubingSensorHigh.BackColor = Color.Yellow;
                else tbTubingSensorHigh.BackColor = SystemColors.Window;
            }
            else tbTubingSensorHigh.BackColor = Color.Red;

            btnApplyGaugeCalibration_Refresh();
        }

        /// <summary>
        /// Same rule and range, compared with the stored tubing ScaleLow.
        /// </summary>
        private void tbTubingScaleLow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTubingScaleLow.Text, out float FloatValue) && FloatValue >= 0f && FloatValue <= 100000.0f)
            {
                if (FloatValue != parent.patriot.Well.Wells[0].tubing_config.ScaleLow)
                    tbTubingScaleLow.BackColor = Color.Yellow;
                else tbTubingScaleLow.BackColor = SystemColors.Window;
            }
            else tbTubingScaleLow.BackColor = Color.Red;

            btnApplyGaugeCalibration_Refresh();
        }

        /// <summary>
        /// Same rule and range, compared with the stored tubing ScaleHigh.
        /// </summary>
        private void tbTubingScaleHigh_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTubingScaleHigh.Text, out float FloatValue) && FloatValue >= 0f && FloatValue <= 100000.0f)
            {
                if (FloatValue != parent.patriot.Well.Wells[0].tubing_config.ScaleHigh)
                    tbTubingScaleHigh.BackColor = Color.Yellow;
                else tbTubingScaleHigh.BackColor = SystemColors.Window;
            }
            else tbTubingScaleHigh.BackColor = Color.Red;

            btnApplyGaugeCalibration_Refresh();
        }

        /******************************************
         * Casing...
         ******************************************/
        private void rbCasingMillivolts_CheckedChanged(object sender, EventArgs e)
        {
            // Casing version of the tubing type check, compared with the stored casing type; the
            // microamps radio copies the resulting colour.
            if (rbCasingMillivolts.Checked != (parent.patriot.Well.Wells[0].casing_config.type.Index == Well.AIN_Type.MILLIVOLTS.Index))
                rbCasingMillivolts.BackColor = Color.Yellow;
            else rbCasingMillivolts.BackColor = SystemColors.Window;
            rbCasingMicroamps.BackColor = rbCasingMillivolts.BackColor;

            if (parent.offlineMode)
            {
                FillGaugeCalibrationUnits();
            }

            btnApplyGaugeCalibration_Refresh();
        }

        /// <summary>
        /// Same 0 to 100000 rule, compared with the stored casing SensorLow.
        /// </summary>
        private void tbCasingSensorLow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCasingSensorLow.Text, out float FloatValue) && FloatValue >= 0f && FloatValue <= 100000.0f)
            {
                if (FloatValue != parent.patriot.Well.Wells[0].casing_config.SensorLow)
                    tbCasingSensorLow.BackColor = Color.Yellow;
                else tbCasingSensorLow.BackColor = SystemColors.Window;
            }
            else tbCasingSensorLow.BackColor = Color.Red;

            btnApplyGaugeCalibration_Refresh();
        }

        /// <summary>
        /// Same rule, compared with the stored casing SensorHigh.
        /// </summary>
        private void tbCasingSensorHigh_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCasingSensorHigh.Text, out float FloatValue) && FloatValue >= 0f && FloatValue <= 100000.0f)
            {
                if (FloatValue != parent.patriot.Well.Wells[0].casing_config.SensorHigh)
                    tbCasingSensorHigh.BackColor = Color.Yellow;
                else tbCasingSensorHigh.BackColor = SystemColors.Window;
            }
            else tbCasingSensorHigh.BackColor = Color.Red;

            btnApplyGaugeCalibration_Refresh();
        }

        /// <summary>
        /// Same rule, compared with the stored casing ScaleLow.
        /// </summary>
        private void tbCasingScaleLow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCasingScaleLow.Text, out float FloatValue) && FloatValue >= 0f && FloatValue <= 100000.0f)
            {
                if (FloatValue != parent.patriot.Well.Wells[0].casing_config.ScaleLow)
                    tbCasingScaleLow.BackColor = Color.Yellow;
                else tbCasingScaleLow.BackColor = SystemColors.Window;
            }
            else tbCasingScaleLow.BackColor = Color.Red;

            btnApplyGaugeCalibration_Refresh();
        }

        /// <summary>
        /// Same rule, compared with the stored casing ScaleHigh.
        /// </summary>
        private void tbCasingScaleHigh_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCasingScaleHigh.Text, out float FloatValue) && FloatValue >= 0f && FloatValue <= 100000.0f)
            {
                if (FloatValue != parent.patriot.Well.Wells[0].casing_config.ScaleHigh)
                    tbCasingScaleHigh.BackColor = Color.Yellow;
                else tbCasingScaleHigh.BackColor = SystemColors.Window;
            }
            else tbCasingScaleHigh.BackColor = Color.Red;

            btnApplyGaugeCalibration_Refresh();
        }
    }
}
