/*
 * Drives the gauge-calibration line inputs, the multivariable sensor tab and the well command
 * buttons of the well-control form. Each input handler compares the edited value with the value
 * last read into parent.patriot.Well.Wells[0]. A match gives the normal window colour, a valid
 * change gives yellow and an invalid entry gives red, and then the matching apply button is
 * re-evaluated. The yellow colour is the shared state: it enables the apply buttons and decides
 * which settings ApplyRefreshMultivar sends. Click handlers reconnect a paused TCP link, assign
 * NewBusyWait, start a background task that reports through Invoke and repeats until
 * NewBusyWait.Done accepts its status, and then show the busy dialog modally.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        /// <summary>
        /// The millivolts and microamps radio buttons together represent one line input type, so
        /// only the millivolts button's state is compared with the stored type.
        /// </summary>
        private void rbLineMillivolts_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is compared with whether the stored type is MILLIVOLTS. For example, checked
            // with a stored MILLIVOLTS type gives true == true and the normal colour, while
            // checked with a stored microamps type gives true == false and yellow.
            if (rbLineMillivolts.Checked == (parent.patriot.Well.Wells[0].line_config.type.Index == Well.AIN_Type.MILLIVOLTS.Index))
            {
                rbLineMillivolts.BackColor = SystemColors.Window;
            }
            else
            {
                rbLineMillivolts.BackColor = Color.Yellow;
            }
            // The microamps button copies the colour so the pair always shows the same pending
            // state; btnApplyGaugeCalibration_Refresh inspects only the millivolts button.
            rbLineMicroamps.BackColor = rbLineMillivolts.BackColor;

            // The calibration units are refilled here only in offline mode.
            if (parent.offlineMode)
            {
                FillGaugeCalibrationUnits();
            }
            btnApplyGaugeCalibration_Refresh();
        }
        private void tbLineSensorLow_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // Accepts 0 to 100000 inclusive. Text that does not parse, such as an empty box, or a
            // value such as -1 turns the box red, and red never enables the apply button.
            if (float.TryParse(tbLineSensorLow.Text, out temp) &&
                0 <= temp && temp <= 100000)
            {
                // Exact float equality with the stored value, so typing "200" when 200 is stored
                // restores the normal colour, while "200.5" turns the box yellow.
                if (temp == parent.patriot.Well.Wells[0].line_config.SensorLow)
                {
                    tbLineSensorLow.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLineSensorLow.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbLineSensorLow.BackColor = Color.Red;
            }
            btnApplyGaugeCalibration_Refresh();
        }
        private void tbLineSensorHigh_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // Same 0 to 100000 rule and colouring as the sensor-low box, compared against the
            // stored SensorHigh.
            if (float.TryParse(tbLineSensorHigh.Text, out temp) &&
                0 <= temp && temp <= 100000)
            {
                if (temp == parent.patriot.Well.Wells[0].line_config.SensorHigh)
                {
                    tbLineSensorHigh.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLineSensorHigh.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbLineSensorHigh.BackColor = Color.Red;
            }
            btnApplyGaugeCalibration_Refresh();
        }
        private void tbLineScaleLow_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // Same rule as the sensor boxes, compared against the stored ScaleLow.
            if (float.TryParse(tbLineScaleLow.Text, out temp) &&
                0 <= temp && temp <= 100000)
            {
                if (temp == parent.patriot.Well.Wells[0].line_config.ScaleLow)
                {
                    tbLineScaleLow.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLineScaleLow.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbLineScaleLow.BackColor = Color.Red;
            }
            btnApplyGaugeCalibration_Refresh();
        }
        private void tbLineScaleHigh_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // Same rule as the sensor boxes, compared against the stored ScaleHigh.
            if (float.TryParse(tbLineScaleHigh.Text, out temp) &&
                0 <= temp && temp <= 100000)
            {
                if (temp == parent.patriot.Well.Wells[0].line_config.ScaleHigh)
                {
                    tbLineScaleHigh.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLineScaleHigh.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbLineScaleHigh.BackColor = Color.Red;
            }
            btnApplyGaugeCalibration_Refresh();
        }
        private void btnApplyGaugeCalibration_Refresh()
        {
            // Enabled only while the device is connected or the TCP link is merely paused, and
            // only when at least one tubing, casing or line field is yellow. A red field does not
            // disable the button if another field is yellow.
            btnApplyGaugeCalibration.Enabled =
                (parent.patriot.IsConnected || parent.bTcpConnectionPaused) &&
                (rbTubingMillivolts.BackColor == Color.Yellow ||
                 tbTubingSensorLow.BackColor == Color.Yellow ||
                 tbTubingSensorHigh.BackColor == Color.Yellow ||
                 tbTubingScaleLow.BackColor == Color.Yellow ||
                 tbTubingScaleHigh.BackColor == Color.Yellow ||
                 rbCasingMillivolts.BackColor == Color.Yellow ||
                 tbCasingSensorLow.BackColor == Color.Yellow ||
                 tbCasingSensorHigh.BackColor == Color.Yellow ||
                 tbCasingScaleLow.BackColor == Color.Yellow ||
                 tbCasingScaleHigh.BackColor == Color.Yellow ||
                 rbLineMillivolts.BackColor == Color.Yellow ||
                 tbLineSensorLow.BackColor == Color.Yellow ||
                 tbLineSensorHigh.BackColor == Color.Yellow ||
                 tbLineScaleLow.BackColor == Color.Yellow ||
                 tbLineScaleHigh.BackColor == Color.Yellow);
        }
        /// <summary>
        /// Refresh and apply differ only in the flag passed to ApplyRefreshGaugeCalibration, which
        /// is false here.
        /// </summary>
        private void btnRefreshGauageCalibration_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            // NewBusyWait must be assigned before the task starts, because the task's Invoke calls
            // read this field.
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshGaugeCalibration(false);
            // The task is started first. Its Invoke calls wait for the UI thread, and the modal
            // dialog's message loop processes them until the dialog closes.
            NewBusyWait.ShowDialog(this);
        }

        private void btnApplyGaugeCalibration_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshGaugeCalibration(true);
            NewBusyWait.ShowDialog(this);
        }
        private void wellTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the notice whenever the multivariable page is selected while AGA is locked and
            // the form is online. The tab switch itself is not cancelled.
            if (wellTabControl.SelectedTab == multivariableSensorPage &&
                !parent.patriot.Crypto.AGA_Unlocked && !parent.offlineMode)
            {
                frmDialog managedialog = new frmDialog(
                    "The AGA application must be purchased to use a multivariable sensor.\n\n" +
                    "To purchase, contact FenleTec Wireless Telemetry.",
                    "AGA Application Locked", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                managedialog.ShowDialog(this);
            }
        }
        private Task<CommandStatus> ApplyRefreshMultivar(bool apply)
        {

            // Runs on a thread-pool thread, so every access to the busy dialog goes through
            // this.Invoke.
            return Task.Factory.StartNew(() =>
            {
                CommandStatus cs = CommandStatus.Completed;
                // Each pass repeats the whole sequence from the console check. In a do-while,
                // continue jumps to the loop condition, so a failed step hands its status straight
                // to NewBusyWait.Done, which decides whether to run another pass.
                do
                {
                    this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // Nothing is sent or read unless the console prompt is obtained first.
                    // Otherwise the failure status goes directly to Done.
                    cs = parent.patriot.GetConsolePrompt();
                    if (cs == CommandStatus.Completed)
                    {
                        // When applying, only the settings whose controls are yellow are sent, in
                        // this fixed order, and the first failure stops the pass.
                        if (apply)
                        {
                            if (cbSensorSelect.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting AGA Sensor Selection");
                                // The selected index is read on the UI thread through Invoke. The
                                // list is zero-based while the command takes sensor + 1, so index
                                // 2 is sent as 3, which matches the SensorInd comparison in
                                // cbSensorSelect_SelectedIndexChanged.
                                int sensor = (int)this.Invoke(new ComboBoxDelegate(getComboBoxIndex), cbSensorSelect);
                                cs = parent.patriot.Well.PressureSensor((uint)(sensor + 1),1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                            float value;
                            // The text is parsed again here. A yellow box whose text no longer
                            // parses is skipped without sending and without changing cs.
                            if (tbFlowCloseThreshold.BackColor == Color.Yellow &&
                                float.TryParse(tbFlowCloseThreshold.Text, out value))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Flow Rate Close");
                                cs = parent.patriot.Well.PressureFlowThreshold(value, 1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                            if (tbFlowDelay.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Flow Rate Delay");
                                // The masked delay text is converted back into the uint value that
                                // the TextChanged handler compared and range-checked.
                                cs = parent.patriot.Well.PressureFlowDelay(MaskedToDuration(tbFlowDelay.Text),1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                            if (cbDPAfterflowOnly.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Differential Pressure Afterflow Only");
                                cs = parent.patriot.Well.PressureDPAfterflowOnly(cbDPAfterflowOnly.Checked, 1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                            if (tbDPCloseThreshold.BackColor == Color.Yellow &&
                                float.TryParse(tbDPCloseThreshold.Text, out value))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Differential Pressure Close");
                                cs = parent.patriot.Well.PressureDPThreshold(value, 1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                            if (tbDPDelay.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Differential Pressure Delay");
                                cs = parent.patriot.Well.PressureDPDelay(MaskedToDuration(tbDPDelay.Text), 1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                            if (tbDPDecreaseFast.BackColor == Color.Yellow &&
                                float.TryParse(tbDPDecreaseFast.Text, out value))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Differential Pressure Decrease on Fast Arrival");
                                cs = parent.patriot.Well.PressureDPDecreaseFast(value, 1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                            if (tbDPIncreaseSlow.BackColor == Color.Yellow &&
                                float.TryParse(tbDPIncreaseSlow.Text, out value))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Differential Pressure Increase on Slow Arrival");
                                cs = parent.patriot.Well.PressureDPIncreaseSlow(value, 1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                            if (tbDPIncreaseNone.BackColor == Color.Yellow &&
                                float.TryParse(tbDPIncreaseNone.Text, out value))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Differential Pressure Increase on No Arrival");
                                cs = parent.patriot.Well.PressureDPIncreaseNone(value, 1);
                                if (cs != CommandStatus.Completed) continue;
                            }
                        }
                        // Whether applying or only refreshing, the sensor, flow and DP settings
                        // are read back in sequence, and each read runs only if the previous one
                        // completed.
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Multivariable Sensor");
                        cs = parent.patriot.Well.PressureSensor(0,1);
                        if (cs == CommandStatus.Completed)
                        {
                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Flow Override");
                            cs = parent.patriot.Well.PressureFlow(1);
                            if (cs == CommandStatus.Completed)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing DP Override");
                                cs = parent.patriot.Well.PressureDP(1);
                                if (cs == CommandStatus.Completed)
                                {
                                    // The form is filled only after all three reads succeed, so
                                    // the displayed values and colours reflect what the device
                                    // reported.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Multivariable Sensor");
                                    this.Invoke(new VoidDelegate(FillMultivar));
                                }
                            }
                        }
                    }
                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), cs));

                return cs;
            });

        }
        /// <summary>
        /// Loads every multivariable control from Wells[0]. It enables each control only when AGA
        /// is unlocked, then calls each change handler directly, because assigning text identical
        /// to the current text raises no TextChanged and the colour would otherwise stay stale.
        /// </summary>
        public void FillMultivar()
        {
            cbSensorSelect.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            // SensorInd is one-based, so a stored 3 selects index 2 and a stored 0 gives -1, which
            // means no selection.
            cbSensorSelect.SelectedIndex = (int)parent.patriot.Well.Wells[0].SensorInd - 1;
            cbSensorSelect_SelectedIndexChanged(this, new EventArgs());
            tbFlowCloseThreshold.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            tbFlowCloseThreshold.Text = parent.patriot.Well.Wells[0].flow.Threshold.ToString();
            tbFlowCloseThreshold_TextChanged(this, new EventArgs());
            tbFlowDelay.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            tbFlowDelay.Text = DurationToMasked(parent.patriot.Well.Wells[0].flow.Delay);
            tbFlowDelay_TextChanged(this, new EventArgs());
            cbDPAfterflowOnly.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            cbDPAfterflowOnly.Checked = parent.patriot.Well.Wells[0].dp.AfterflowOnly;
            cbDPAfterflowOnly_CheckedChanged(this, new EventArgs());
            tbDPCloseThreshold.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            tbDPCloseThreshold.Text = parent.patriot.Well.Wells[0].dp.Threshold.ToString();
            tbDPCloseThreshold_TextChanged(this, new EventArgs());
            tbDPDelay.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            tbDPDelay.Text = DurationToMasked(parent.patriot.Well.Wells[0].dp.Delay);
            tbDPDelay_TextChanged(this, new EventArgs());
            tbDPDecreaseFast.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            tbDPDecreaseFast.Text = parent.patriot.Well.Wells[0].dp.DecreaseFast.ToString();
            tbDPDecreaseFast_TextChanged(this, new EventArgs());
            tbDPIncreaseSlow.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            tbDPIncreaseSlow.Text = parent.patriot.Well.Wells[0].dp.IncreaseSlow.ToString();
            tbDPIncreaseSlow_TextChanged(this, new EventArgs());
            tbDPIncreaseNone.Enabled = parent.patriot.Crypto.AGA_Unlocked;
            tbDPIncreaseNone.Text = parent.patriot.Well.Wells[0].dp.IncreaseNone.ToString();
            tbDPIncreaseNone_TextChanged(this, new EventArgs());
        }
        /// <summary>
        /// Resets every multivariable control to zero, unchecked or no selection, with the controls
        /// enabled whatever the AGA state.
        /// </summary>
        private void ClearMultivar()
        {
            cbSensorSelect.Enabled = true;
            // Each BackColor assignment comes after its value assignment, so it overrides whatever
            // colour the raised change handler set from the new value.
            cbSensorSelect.SelectedIndex = -1;
            cbSensorSelect.BackColor = SystemColors.Window;
            tbFlowCloseThreshold.Enabled = true;
            tbFlowCloseThreshold.Text = 0.ToString();
            tbFlowCloseThreshold.BackColor = SystemColors.Window;
            tbFlowDelay.Enabled = true;
            tbFlowDelay.Text = DurationToMasked(0);
            tbFlowDelay.BackColor = SystemColors.Window;
            cbDPAfterflowOnly.Enabled = true;
            cbDPAfterflowOnly.Checked = false;
            cbDPAfterflowOnly.BackColor = SystemColors.Window;
            tbDPCloseThreshold.Enabled = true;
            tbDPCloseThreshold.Text = 0.ToString();
            tbDPCloseThreshold.BackColor = SystemColors.Window;
            tbDPDelay.Enabled = true;
            tbDPDelay.Text = DurationToMasked(0);
            tbDPDelay.BackColor = SystemColors.Window;
            tbDPDecreaseFast.Enabled = true;
            tbDPDecreaseFast.Text = 0.ToString();
            tbDPDecreaseFast.BackColor = SystemColors.Window;
            tbDPIncreaseSlow.Enabled = true;
            tbDPIncreaseSlow.Text = 0.ToString();
            tbDPIncreaseSlow.BackColor = SystemColors.Window;
            tbDPIncreaseNone.Enabled = true;
            tbDPIncreaseNone.Text = 0.ToString();
            tbDPIncreaseNone.BackColor = SystemColors.Window;
        }
        private void cbSensorSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which is treated as unchanged rather
            // than pending.
            if (cbSensorSelect.SelectedIndex >= 0)
            {
                // The zero-based index is compared with the one-based SensorInd, so index 0
                // matches a stored 1.
                if (cbSensorSelect.SelectedIndex + 1 == parent.patriot.Well.Wells[0].SensorInd)
                {
                    cbSensorSelect.BackColor = SystemColors.Window;
                }
                else
                {
                    cbSensorSelect.BackColor = Color.Yellow;
                }
            }
            else
            {
                cbSensorSelect.BackColor = SystemColors.Window;
            }
            btnApplyMultivar_Refresh();
        }
        private void tbFlowCloseThreshold_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // The flow threshold allows a wider range, 0 to 10000000 inclusive. For example,
            // 20000000 turns the box red.
            if (float.TryParse(tbFlowCloseThreshold.Text, out temp) &&
                0 <= temp && temp <= 10000000)
            {
                if (temp == parent.patriot.Well.Wells[0].flow.Threshold)
                {
                    tbFlowCloseThreshold.BackColor = SystemColors.Window;
                }
                else
                {
                    tbFlowCloseThreshold.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbFlowCloseThreshold.BackColor = Color.Red;
            }
            btnApplyMultivar_Refresh();
        }
        private void tbFlowDelay_TextChanged(object sender, EventArgs e)
        {
            // The stored value is compared first, so text matching the device shows the normal
            // colour even outside the range.
            uint temp = MaskedToDuration(tbFlowDelay.Text);
            if (temp == parent.patriot.Well.Wells[0].flow.Delay)
            {
                tbFlowDelay.BackColor = SystemColors.Window;
            }
            else
            {
                // temp is a uint, so only the upper bound of 86400 can fail. For example, 90000
                // turns the box red, while 3600 differing from the stored value turns it yellow.
                if (0 <= temp && temp <= 86400)
                {
                    tbFlowDelay.BackColor = Color.Yellow;
                }
                else
                {
                    tbFlowDelay.BackColor = Color.Red;
                }
            }
            btnApplyMultivar_Refresh();
        }
        private void cbDPAfterflowOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDPAfterflowOnly.Checked == parent.patriot.Well.Wells[0].dp.AfterflowOnly)
            {
                cbDPAfterflowOnly.BackColor = SystemColors.Window;
            }
            else
            {
                cbDPAfterflowOnly.BackColor = Color.Yellow;
            }
            btnApplyMultivar_Refresh();
        }
        private void tbDPCloseThreshold_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // Accepts exactly 0 or any value from 1 to 100000. For example, 0.5 is red while 0 and
            // 1 are valid.
            if (float.TryParse(tbDPCloseThreshold.Text, out temp) &&
                (temp == 0 || (1 <= temp && temp <= 100000)))
            {
                if (temp == parent.patriot.Well.Wells[0].dp.Threshold)
                {
                    tbDPCloseThreshold.BackColor = SystemColors.Window;
                }
                else
                {
                    tbDPCloseThreshold.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbDPCloseThreshold.BackColor = Color.Red;
            }
            btnApplyMultivar_Refresh();
        }
        private void tbDPDelay_TextChanged(object sender, EventArgs e)
        {
            // Same compare-then-range rule as tbFlowDelay_TextChanged, against the stored
            // dp.Delay.
            uint temp = MaskedToDuration(tbDPDelay.Text);
            if (temp == parent.patriot.Well.Wells[0].dp.Delay)
            {
                tbDPDelay.BackColor = SystemColors.Window;
            }
            else
            {
                if (0 <= temp && temp <= 86400)
                {
                    tbDPDelay.BackColor = Color.Yellow;
                }
                else
                {
                    tbDPDelay.BackColor = Color.Red;
                }
            }
            btnApplyMultivar_Refresh();
        }
        private void tbDPDecreaseFast_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // Same 0 to 100000 rule, compared against the stored dp.DecreaseFast.
            if (float.TryParse(tbDPDecreaseFast.Text, out temp) &&
                0 <= temp && temp <= 100000)
            {
                if (temp == parent.patriot.Well.Wells[0].dp.DecreaseFast)
                {
                    tbDPDecreaseFast.BackColor = SystemColors.Window;
                }
                else
                {
                    tbDPDecreaseFast.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbDPDecreaseFast.BackColor = Color.Red;
            }
            btnApplyMultivar_Refresh();
        }
        private void tbDPIncreaseSlow_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // Same 0 to 100000 rule, compared against the stored dp.IncreaseSlow.
            if (float.TryParse(tbDPIncreaseSlow.Text, out temp) &&
                0 <= temp && temp <= 100000)
            {
                if (temp == parent.patriot.Well.Wells[0].dp.IncreaseSlow)
                {
                    tbDPIncreaseSlow.BackColor = SystemColors.Window;
                }
                else
                {
                    tbDPIncreaseSlow.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbDPIncreaseSlow.BackColor = Color.Red;
            }
            btnApplyMultivar_Refresh();
        }
        private void tbDPIncreaseNone_TextChanged(object sender, EventArgs e)
        {
            float temp;
            // Same 0 to 100000 rule, compared against the stored dp.IncreaseNone.
            if (float.TryParse(tbDPIncreaseNone.Text, out temp) &&
                0 <= temp && temp <= 100000)
            {
                if (temp == parent.patriot.Well.Wells[0].dp.IncreaseNone)
                {
                    tbDPIncreaseNone.BackColor = SystemColors.Window;
                }
                else
                {
                    tbDPIncreaseNone.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbDPIncreaseNone.BackColor = Color.Red;
            }
            btnApplyMultivar_Refresh();
        }
        private void btnApplyMultivar_Refresh()
        {
            // Uses the same connected-or-paused condition as the gauge button, over the nine
            // multivariable controls. Red controls alone never enable it.
            btnApplyMultivar.Enabled =
                (parent.patriot.IsConnected || parent.bTcpConnectionPaused) &&
                (cbSensorSelect.BackColor == Color.Yellow ||
                 tbFlowCloseThreshold.BackColor == Color.Yellow ||
                 tbFlowDelay.BackColor == Color.Yellow ||
                 cbDPAfterflowOnly.BackColor == Color.Yellow ||
                 tbDPCloseThreshold.BackColor == Color.Yellow ||
                 tbDPDelay.BackColor == Color.Yellow ||
                 tbDPDecreaseFast.BackColor == Color.Yellow ||
                 tbDPIncreaseSlow.BackColor == Color.Yellow ||
                 tbDPIncreaseNone.BackColor == Color.Yellow);
        }
        private void btnRefreshMultivar_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshMultivar(false);
            NewBusyWait.ShowDialog(this);
        }

        private void btnApplyMultivar_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshMultivar(true);
            NewBusyWait.ShowDialog(this);
        }
        /// <summary>
        /// Called through Invoke from the worker task so the ComboBox is read on the UI thread.
        /// </summary>
        public int getComboBoxIndex(ComboBox cb)
        {
            return cb.SelectedIndex;
        }
        private void frmPATRIoT_WellControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+D opens the parent's terminal.
            if (e.Control && e.KeyCode == Keys.D)
            {
                parent.ShowTerminal();
            }
        }
        private Task<CommandStatus> StopWell(bool start)
        {
            // Sends the stop command and repeats it until Done accepts the status.
            return Task.Factory.StartNew(() =>
            {
                CommandStatus cs = CommandStatus.Completed;
                do
                {
                    // The message is set on each pass, so a retry shows the same text again.
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Stopping well...");
                    cs = parent.patriot.Well.Stop(1);
                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), cs));
                return cs;
            });

        }
        private void btnStopWell_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            StopWell(false);
            NewBusyWait.ShowDialog(this);
        }
        private Task<CommandStatus> OpenWell()
        {
            // Sends the open command and repeats it until Done accepts the status.
            return Task.Factory.StartNew(() =>
            {
                CommandStatus cs = CommandStatus.Completed;
                do
                {
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Starting open cycle");
                    cs = parent.patriot.Well.WellStateOpen(1);
                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), cs));
                return cs;
            });
        }
        private Task<CommandStatus> CloseWell()
        {
            // Sends the close command and repeats it until Done accepts the status.
            return Task.Factory.StartNew(() =>
            {
                CommandStatus cs = CommandStatus.Completed;
                do
                {
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Starting close cycle");
                    cs = parent.patriot.Well.WellStateClose(1);
                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), cs));
                return cs;
            });
        }
        /// <summary>
        /// Follows the same reconnect, busy-dialog and task sequence as the other command buttons.
        /// </summary>
        private void btnForceClose_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            CloseWell();
            NewBusyWait.ShowDialog(this);
        }
        private void btnForceOpen_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            OpenWell();
            NewBusyWait.ShowDialog(this);
        }
        private void btnRefreshAll_Click(object sender, EventArgs e)
        {
            // Delegates the full reread to ReadWell_BusyWait, which is also used after setting
            // defaults.
            ReadWell_BusyWait();
        }

        private void btnRefreshPressureValues_Click(object sender, EventArgs e)
        {
            // Follows the same reconnect, busy-dialog and task sequence, with
            // RefreshPressureValues supplying the task.
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            RefreshPressureValues();
            NewBusyWait.ShowDialog(this);
        }
        private void btnSetToDefaults_Click(object sender, EventArgs e)
        {
            // Defaults may be set only while the stored well state is IDLE. Any other state only
            // shows a warning.
            if (parent.patriot.Well.Wells[0].state.Index == Well.State.IDLE.Index)
            {
                frmDialog managedialog = new frmDialog(
                    "This will set all well settings to defaults.\n\n" +
                    "Are you sure you want continue?",
                    "Set defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == managedialog.ShowDialog(this))
                {
                    parent.reconnectTcpOnPause();
                    NewBusyWait = new frmNewBusyWait(parent.patriot);
                    Task<CommandStatus> commandStatus = SetDefaullts();
                    // ShowDialog returns when the busy dialog closes, which can happen before the
                    // task finishes.
                    NewBusyWait.ShowDialog(this);

                    while (!commandStatus.IsCompleted) Application.DoEvents();
                    if (commandStatus.IsCompleted) ReadWell_BusyWait();
                }
            }
            else
            {
                frmDialog dialog = new frmDialog("Well must be in \"IDLE\" state to set to defaults",
                               "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dialog.ShowDialog();
            }
        }
    }
}
