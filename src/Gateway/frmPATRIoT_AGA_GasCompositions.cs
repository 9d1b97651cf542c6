/*
 * Lets the user view and edit the twenty-one gas-composition percentages of one sensor, and writes
 * the changed ones to the device. Each TextChanged handler checks its field against the value
 * cached in parent.parent.patriot.AGA.Sensors and colours it: Window when it matches, yellow when
 * it is a valid new value, red when it is not a number or is outside 0–100. RefreshAfterTextChange
 * then sums every field, shows the total, and turns on Apply only if the total lies in the allowed
 * band, no field is red and at least one is yellow. Apply and Refresh run ApplyRefreshGasComps on
 * a worker task while a modal busy dialog is shown. The task writes the yellow fields, reads the
 * sensor back and refills the form, retrying until the dialog's Done says to stop.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using SFCore;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA_GasCompositions : Form
    {
        /// <summary>
        /// Inclusive bounds for a single field: 0 and 100 are both accepted, and anything outside
        /// turns the field red.
        /// </summary>
        public const float MAX_VALUE = 100.00f;
        public const float MIN_VALUE = 0.00f;
        /// <summary>
        /// Exclusive bounds for the sum of all fields: a total of exactly 99 or 101 counts as out
        /// of range.
        /// </summary>
        public const float MAX_TOTAL = 101.00f;
        public const float MIN_TOTAL = 99.00f;
        /// <summary>
        /// Written into every field by ClearGasComps, so an offline form shows zeros instead of
        /// stale values.
        /// </summary>
        private const int CLEAR_GAS_COMPS_VAL = 0;
        /// <summary>
        /// SetVisibleCore keeps the form hidden until this is true, and nothing in this class sets
        /// it.
        /// </summary>
        public bool HasBeenShown;
        /// <summary>
        /// Created fresh by each Apply or Refresh click, before the worker task starts, because the
        /// task calls its DisplayMarquee, DisplayMessage and Done methods through Invoke.
        /// </summary>
        private frmNewBusyWait NewBusyWait;
        /// <summary>
        /// Owning AGA form. This form goes through parent.parent to reach the device link
        /// (patriot), the offline flag, TCP reconnection and the terminal.
        /// </summary>
        private frmPATRIoT_AGA parent;
        /// <summary>
        /// One-based sensor number. Every lookup in AGA.Sensors subtracts one, and the device calls
        /// and window titles use it as is.
        /// </summary>
        private int sensor_dev;

        #region Constructor Methods
        /// <summary>
        /// Stores the owner and sensor number after the designer builds the controls. Handlers that
        /// use them run only on user input or when called later, so setting them after
        /// InitializeComponent is enough.
        /// </summary>
        public frmPATRIoT_AGA_GasCompositions(frmPATRIoT_AGA parent, int sensor_dev)
        {
            InitializeComponent();
            this.Text = "Sensor " + sensor_dev.ToString() + " Gas Compositions";
            this.parent = parent;
            this.sensor_dev = sensor_dev;
        }
        #endregion

        /// <summary>
        /// Overrides visibility so that a request to show the form is turned into a hide while
        /// HasBeenShown is false. The form also stays out of the taskbar until then. After that,
        /// visibility requests pass through unchanged.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!HasBeenShown)
            {
                value = false;
                this.ShowInTaskbar = false;
                base.SetVisibleCore(value);
                return;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Call this when the connection mode changes. Offline, both buttons are disabled and the
        /// fields are zeroed. Online, only Refresh is enabled again, and Apply is left to the
        /// colour and total rules in RefreshAfterTextChange.
        /// </summary>
        public void SetOfflineMode()
        {
            if (parent.parent.offlineMode)
            {
                btnRefresh.Enabled = false;
                btnApply.Enabled = false;
                ClearGasComps();
            }
            else
                btnRefresh.Enabled = true;
        }

        /// <summary>
        /// Each assignment to Text can raise that field's TextChanged handler, which may colour the
        /// field yellow against the cache and recompute the total. The background is therefore
        /// reset to Window afterwards, so the zeros do not show as pending edits.
        /// </summary>
        private void ClearGasComps()
        {
            tbMethane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbMethane.BackColor = SystemColors.Window;
            tbNitrogen.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbNitrogen.BackColor = SystemColors.Window;
            tbCarbonDioxide.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbCarbonDioxide.BackColor = SystemColors.Window;
            tbEthane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbEthane.BackColor = SystemColors.Window;
            tbPropane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbPropane.BackColor = SystemColors.Window;
            tbWater.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbWater.BackColor = SystemColors.Window;
            tbHydrogenSulfide.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbHydrogenSulfide.BackColor = SystemColors.Window;
            tbHydrogen.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbHydrogen.BackColor = SystemColors.Window;
            tbCarbonMonoxide.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbCarbonMonoxide.BackColor = SystemColors.Window;
            tbOxygen.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbOxygen.BackColor = SystemColors.Window;
            tbArgon.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbArgon.BackColor = SystemColors.Window;
            tbIButane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbIButane.BackColor = SystemColors.Window;
            tbNButane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbNButane.BackColor = SystemColors.Window;
            tbIPentane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbIPentane.BackColor = SystemColors.Window;
            tbNPentane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbNPentane.BackColor = SystemColors.Window;
            tbNHexane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbNHexane.BackColor = SystemColors.Window;
            tbNHeptane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbNHeptane.BackColor = SystemColors.Window;
            tbNOctane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbNOctane.BackColor = SystemColors.Window;
            tbNNonane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbNNonane.BackColor = SystemColors.Window;
            tbNDecane.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbNDecane.BackColor = SystemColors.Window;
            tbHelium.Text = CLEAR_GAS_COMPS_VAL.ToString();
            tbHelium.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Refresh path: ApplyRefreshGasComps(false) only reads the sensor back. The busy dialog is
        /// then shown modally while the task runs; the returned task is not awaited.
        /// </summary>
        public void RefreshBusyWait()
        {
            parent.parent.reconnectTcpOnPause();
            // Must be assigned before the task starts, because the task's first step invokes
            // DisplayMarquee on this instance.
            NewBusyWait = new frmNewBusyWait(parent.parent.patriot);
            ApplyRefreshGasComps(false);
            // ShowDialog blocks this handler but keeps pumping messages, so the worker's Invoke
            // calls onto the UI thread still run while the dialog is open.
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Delegate shapes used with Control.Invoke to run the busy dialog's methods and
        /// FillGasComps on the UI thread from the worker task.
        /// </summary>
        private delegate void VoidDelegate();
        private delegate void StringDelegate(string s);
        private delegate bool TaskDoneDelegate(CommandStatus status);

        /// <summary>
        /// Reads a field on the UI thread; true when it is yellow and its text parses.
        /// </summary>
        private bool IsPendingValue(TextBox tb, out float value)
        {
            float parsed = 0;
            // The worker task calls this, and controls may only be read on the UI thread, so both
            // the colour check and the parse run inside Invoke. The local parsed is captured by
            // the lambda and copied to the out parameter afterwards. It stays 0 when the field is
            // not yellow, because && skips the parse.
            bool pending = (bool)this.Invoke(new Func<bool>(() => tb.BackColor == Color.Yellow && float.TryParse(tb.Text, out parsed)));
            value = parsed;
            return pending;
        }

        /// <summary>
        /// Runs the whole device exchange on a thread-pool task and returns its final
        /// CommandStatus. With apply true, every yellow field is written before the read-back; with
        /// false, only the read-back and refill happen. Each pass ends by asking
        /// NewBusyWait.Done(status), and the loop repeats while it returns false.
        /// </summary>
        public Task<CommandStatus> ApplyRefreshGasComps(bool apply)
        {
            //start the task
            return Task.Factory.StartNew(() =>
            {
                // Starts as SUCCESS, but each device call overwrites it, so the value handed to
                // Done is always the result of the last call made in that pass.
                CommandStatus status = CommandStatus.SUCCESS;

                do
                {
                    this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));  //Initialize the progress animation
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Checking Console" });

                    // If the console prompt cannot be reached, the writes and the read-back are
                    // skipped, and this failure goes straight to Done.
                    status = parent.parent.patriot.GetConsolePrompt();
                    if (status == CommandStatus.SUCCESS)
                    {
                        //if applying, send write commands
                        if (apply)
                        {
                            // Reused for every field. IsPendingValue fills it only when the field
                            // is yellow and its text parses.
                            float tbValue;
                            //methane
                            if (IsPendingValue(tbMethane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.Methane(sensor_dev, tbValue);
                                // In a do-while loop, continue jumps to the while condition. A
                                // failed write therefore skips the remaining writes and the
                                // read-back, and hands the failure to Done. Colours change only in
                                // FillGasComps, so a retry writes every yellow field again,
                                // starting from methane.
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //nitrogen
                            if (IsPendingValue(tbNitrogen, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.Nitrogen(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Carbon Dioxide
                            if (IsPendingValue(tbCarbonDioxide, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.CarbonDioxide(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Ethane
                            if (IsPendingValue(tbEthane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.Ethane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Propane
                            if (IsPendingValue(tbPropane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.Propane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Water
                            if (IsPendingValue(tbWater, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.Water(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Hydrogen Sulfide
                            if (IsPendingValue(tbHydrogenSulfide, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.HydrogenSulfide(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Hydrogen
                            if (IsPendingValue(tbHydrogen, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.Hydrogen(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Carbon Monoxide
                            if (IsPendingValue(tbCarbonMonoxide, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.CarbonMonoxide(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Oxygen
                            if (IsPendingValue(tbOxygen, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.Oxygen(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //i-Butane
                            if (IsPendingValue(tbIButane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.IButane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //n-Butane
                            if (IsPendingValue(tbNButane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.NButane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //i-Pentane
                            if (IsPendingValue(tbIPentane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.IPentane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //n-Pentane
                            if (IsPendingValue(tbNPentane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.NPentane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //n-Hexane
                            if (IsPendingValue(tbNHexane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.NHexane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //n-Heptane
                            if (IsPendingValue(tbNHeptane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.NHeptane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //n-Octane
                            if (IsPendingValue(tbNOctane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.NOctane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //n-Nonane
                            if (IsPendingValue(tbNNonane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.NNonane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //n-Decane
                            if (IsPendingValue(tbNDecane, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.NDecane(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Helium
                            if (IsPendingValue(tbHelium, out tbValue))
                            {
                                status = parent.parent.patriot.AGA.Helium(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            //Argon
                            if (IsPendingValue(tbArgon, out tbValue))
                            {
                                // Argon is written last here, after helium, although it sits
                                // between oxygen and i-butane on the form and in FillGasComps. The
                                // order does not matter because each write is independent.
                                status = parent.parent.patriot.AGA.Argon(sensor_dev, tbValue);
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                        }

                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor " + sensor_dev.ToString() + " Settings" });
                        // Reads the sensor's settings back; FillGasComps below shows
                        // AGA.Sensors[sensor_dev - 1] after this read.
                        status = parent.parent.patriot.AGA.Show(sensor_dev);

                        if (status == CommandStatus.SUCCESS)
                        {
                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Filling Gas Compositions" });
                            // Runs on the UI thread, because it sets control text and the
                            // TextChanged handlers it triggers read control colours.
                            this.Invoke(new VoidDelegate(FillGasComps));
                        }
                    }
                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), status)); //check for task done
                // Only the status of the last pass is returned, once Done has accepted it.
                return status;
            });
        }

        /// <summary>
        /// Copies the cached values of one sensor into the text boxes. Each field's handler is then
        /// called directly, so its colour is recomputed against the cache that was just read, even
        /// when the displayed text did not change. A refreshed field ends up Window-coloured,
        /// clearing the yellow marks left by an apply.
        /// </summary>
        public void FillGasComps()
        {
            // Converts the one-based sensor number to an index, e.g. sensor 2 reads Sensors[1].
            int dev = sensor_dev - 1;
            tbMethane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.methane.ToString();
            // Each handler ends by calling RefreshAfterTextChange, so the total is recomputed
            // after every field. Until the last field is filled, the total mixes new and old
            // values; it is correct only after helium.
            tbMethane_TextChanged(this, new EventArgs());
            tbNitrogen.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.nitrogen.ToString();
            tbNitrogen_TextChanged(this, new EventArgs());
            tbCarbonDioxide.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.carbon_dioxide.ToString();
            tbCarbonDioxide_TextChanged(this, new EventArgs());
            tbEthane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.ethane.ToString();
            tbEthane_TextChanged(this, new EventArgs());
            tbPropane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.propane.ToString();
            tbPropane_TextChanged(this, new EventArgs());
            tbWater.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.water.ToString();
            tbWater_TextChanged(this, new EventArgs());
            tbHydrogenSulfide.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.hydrogen_sulfide.ToString();
            tbHydrogenSulfide_TextChanged(this, new EventArgs());
            tbHydrogen.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.hydrogen.ToString();
            tbHydrogen_TextChanged(this, new EventArgs());
            tbCarbonMonoxide.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.carbon_monoxide.ToString();
            tbCarbonMonoxide_TextChanged(this, new EventArgs());
            tbOxygen.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.oxygen.ToString();
            tbOxygen_TextChanged(this, new EventArgs());
            tbArgon.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.argon.ToString();
            tbArgon_TextChanged(this, new EventArgs());
            tbIButane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.i_butane.ToString();
            tbIButane_TextChanged(this, new EventArgs());
            tbNButane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.n_butane.ToString();
            tbNButane_TextChanged(this, new EventArgs());
            tbIPentane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.i_pentane.ToString();
            tbIPentane_TextChanged(this, new EventArgs());
            tbNPentane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.n_pentane.ToString();
            tbNPentane_TextChanged(this, new EventArgs());
            tbNHexane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.n_hexane.ToString();
            tbNHexane_TextChanged(this, new EventArgs());
            tbNHeptane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.n_heptane.ToString();
            tbNHeptane_TextChanged(this, new EventArgs());
            tbNOctane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.n_octane.ToString();
            tbNOctane_TextChanged(this, new EventArgs());
            tbNNonane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.n_nonane.ToString();
            tbNNonane_TextChanged(this, new EventArgs());
            tbNDecane.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.n_decane.ToString();
            tbNDecane_TextChanged(this, new EventArgs());
            tbHelium.Text = parent.parent.patriot.AGA.Sensors[dev].gasComp.helium.ToString();
            tbHelium_TextChanged(this, new EventArgs());
        }
        #region TEXT FIELD CHANGED
        /// <summary>
        /// True when any field is marked red by its TextChanged handler.
        /// </summary>
        private bool AnyFieldRed()
        {
            // Read by RefreshAfterTextChange, so that even a total inside the band cannot enable
            // Apply while any field is out of range or unparsable.
            return tbMethane.BackColor == Color.Red || tbNitrogen.BackColor == Color.Red
                || tbCarbonDioxide.BackColor == Color.Red || tbEthane.BackColor == Color.Red
                || tbPropane.BackColor == Color.Red || tbWater.BackColor == Color.Red
                || tbHydrogenSulfide.BackColor == Color.Red || tbHydrogen.BackColor == Color.Red
                || tbCarbonMonoxide.BackColor == Color.Red || tbOxygen.BackColor == Color.Red
                || tbArgon.BackColor == Color.Red || tbIButane.BackColor == Color.Red
                || tbNButane.BackColor == Color.Red || tbIPentane.BackColor == Color.Red
                || tbNPentane.BackColor == Color.Red || tbNHexane.BackColor == Color.Red
                || tbNHeptane.BackColor == Color.Red || tbNOctane.BackColor == Color.Red
                || tbNNonane.BackColor == Color.Red || tbNDecane.BackColor == Color.Red
                || tbHelium.BackColor == Color.Red;
        }
        /// <summary>
        /// Shared tail of every TextChanged handler. It recomputes the total label and the Apply
        /// button from the current text and colours of all fields. It does not check each field's
        /// range; out-of-range fields are kept from enabling Apply only by their red colour,
        /// through AnyFieldRed.
        /// </summary>
        private void RefreshAfterTextChange()
        {
            float methane, nitrogen, carbonDioxide, ethane, propane, water, hydrogenSulfide, hydrogen, carbonMonoxide, oxygen, argon, iButane, nButane, iPentane, nPentane, nHexane, nHeptane, nOctane, nNonane, nDecane, helium;
            // && stops at the first text that fails to parse, which sends the method to the
            // Invalid Entry branch. An empty field counts as a parse failure.
            if (float.TryParse(tbMethane.Text, out methane)
                && float.TryParse(tbNitrogen.Text, out nitrogen)
                && float.TryParse(tbCarbonDioxide.Text, out carbonDioxide)
                && float.TryParse(tbEthane.Text, out ethane)
                && float.TryParse(tbPropane.Text, out propane)
                && float.TryParse(tbWater.Text, out water)
                && float.TryParse(tbHydrogenSulfide.Text, out hydrogenSulfide)
                && float.TryParse(tbHydrogen.Text, out hydrogen)
                && float.TryParse(tbCarbonMonoxide.Text, out carbonMonoxide)
                && float.TryParse(tbOxygen.Text, out oxygen)
                && float.TryParse(tbArgon.Text, out argon)
                && float.TryParse(tbIButane.Text, out iButane)
                && float.TryParse(tbNButane.Text, out nButane)
                && float.TryParse(tbIPentane.Text, out iPentane)
                && float.TryParse(tbNPentane.Text, out nPentane)
                && float.TryParse(tbNHexane.Text, out nHexane)
                && float.TryParse(tbNHeptane.Text, out nHeptane)
                && float.TryParse(tbNOctane.Text, out nOctane)
                && float.TryParse(tbNNonane.Text, out nNonane)
                && float.TryParse(tbNDecane.Text, out nDecane)
                && float.TryParse(tbHelium.Text, out helium))
            {
                // Plain float sum. For example, methane 90, nitrogen 5, carbon dioxide 5 and the
                // rest 0 gives 100. Float rounding can show trailing digits such as 100.00001 in
                // the label.
                float gasCompTotal = methane + nitrogen + carbonDioxide + ethane + propane + water + hydrogenSulfide + hydrogen + carbonMonoxide + oxygen + argon + iButane + nButane + iPentane + nPentane + nHexane + nHeptane + nOctane + nNonane + nDecane + helium;
                // Strict band check: a sum of 99.5 passes, but 99 (for example 90 + 9) fails
                // because it is not greater than MIN_TOTAL, and so does 101.
                if (gasCompTotal > MIN_TOTAL && gasCompTotal < MAX_TOTAL)
                {
                    total.Text = gasCompTotal.ToString();
                    total.ForeColor = Color.LimeGreen;
                    // Apply needs three things: a total in the band (already checked), no red
                    // field, and at least one yellow field, meaning something differs from the
                    // device cache. A form that matches the cache exactly leaves Apply disabled.
                    btnApply.Enabled = !AnyFieldRed() && (tbMethane.BackColor == Color.Yellow || tbNitrogen.BackColor == Color.Yellow
                        || tbCarbonDioxide.BackColor == Color.Yellow || tbEthane.BackColor == Color.Yellow
                        || tbPropane.BackColor == Color.Yellow || tbWater.BackColor == Color.Yellow
                        || tbHydrogenSulfide.BackColor == Color.Yellow || tbHydrogen.BackColor == Color.Yellow
                        || tbCarbonMonoxide.BackColor == Color.Yellow || tbOxygen.BackColor == Color.Yellow
                        || tbArgon.BackColor == Color.Yellow || tbIButane.BackColor == Color.Yellow
                        || tbNButane.BackColor == Color.Yellow || tbIPentane.BackColor == Color.Yellow
                        || tbNPentane.BackColor == Color.Yellow || tbNHexane.BackColor == Color.Yellow
                        || tbNHeptane.BackColor == Color.Yellow || tbNOctane.BackColor == Color.Yellow
                        || tbNNonane.BackColor == Color.Yellow || tbNDecane.BackColor == Color.Yellow
                        || tbHelium.BackColor == Color.Yellow);
                }
                else
                {
                    // The out-of-range total is still shown, in red, so the user can see how far
                    // off it is.
                    total.Text = gasCompTotal.ToString();
                    total.ForeColor = Color.Red;
                    btnApply.Enabled = false;
                }
            }
            else
            {
                // Shown when any one field fails to parse, even if all the others are valid.
                total.Text = "Invalid Entry";
                total.ForeColor = Color.Red;
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Pattern shared by every field handler: a parsed value in range is compared with the
        /// cached value of the same component for this sensor. A match gives Window, any difference
        /// gives yellow, and a failed parse or out-of-range value gives red. RefreshAfterTextChange
        /// then updates the total and Apply.
        /// </summary>
        private void tbMethane_TextChanged(object sender, EventArgs e)
        {
            float fltMethane;
            if (float.TryParse(tbMethane.Text, out fltMethane)
                && (fltMethane >= MIN_VALUE) && (fltMethane <= MAX_VALUE))
            {
                // Exact float equality: typing 85.50 when the cache holds 85.5 parses to the same
                // float and shows Window. Typing 85.51 shows yellow.
                if (fltMethane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.methane)
                    tbMethane.BackColor = SystemColors.Window;
                else
                    tbMethane.BackColor = Color.Yellow;
            }
            else
                tbMethane.BackColor = Color.Red;
            // Called after the colour is set, because the Apply decision reads the colours.
            RefreshAfterTextChange();
        }
        /// <summary>
        /// Same rule as the methane handler, checked against the cached nitrogen value.
        /// </summary>
        private void tbNitrogen_TextChanged(object sender, EventArgs e)
        {
            float fltNitrogen;
            if (float.TryParse(tbNitrogen.Text, out fltNitrogen)
                && (fltNitrogen >= MIN_VALUE) && (fltNitrogen <= MAX_VALUE))
            {
                if (fltNitrogen == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.nitrogen)
                    tbNitrogen.BackColor = SystemColors.Window;
                else
                    tbNitrogen.BackColor = Color.Yellow;
            }
            else
                tbNitrogen.BackColor = Color.Red;
            RefreshAfterTextChange();
        }

        /// <summary>
        /// Same rule, against the cached carbon_dioxide value.
        /// </summary>
        private void tbCarbonDioxide_TextChanged(object sender, EventArgs e)
        {
            float fltCarbonDioxide;
            if (float.TryParse(tbCarbonDioxide.Text, out fltCarbonDioxide)
                && (fltCarbonDioxide >= MIN_VALUE) && (fltCarbonDioxide <= MAX_VALUE))
            {
                if (fltCarbonDioxide == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.carbon_dioxide)
                    tbCarbonDioxide.BackColor = SystemColors.Window;
                else
                    tbCarbonDioxide.BackColor = Color.Yellow;
            }
            else
                tbCarbonDioxide.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbEthane_TextChanged(object sender, EventArgs e)
        {
            float fltEthane;
            if (float.TryParse(tbEthane.Text, out fltEthane)
                && (fltEthane >= MIN_VALUE) && (fltEthane <= MAX_VALUE))
            {
                if (fltEthane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.ethane)
                    tbEthane.BackColor = SystemColors.Window;
                else
                    tbEthane.BackColor = Color.Yellow;
            }
            else
                tbEthane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbPropane_TextChanged(object sender, EventArgs e)
        {
            float fltPropane;
            if (float.TryParse(tbPropane.Text, out fltPropane)
                && (fltPropane >= MIN_VALUE) && (fltPropane <= MAX_VALUE))
            {
                if (fltPropane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.propane)
                    tbPropane.BackColor = SystemColors.Window;
                else
                    tbPropane.BackColor = Color.Yellow;
            }
            else
                tbPropane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbWater_TextChanged(object sender, EventArgs e)
        {
            float fltWater;
            if (float.TryParse(tbWater.Text, out fltWater)
                && (fltWater >= MIN_VALUE) && (fltWater <= MAX_VALUE))
            {
                if (fltWater == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.water)
                    tbWater.BackColor = SystemColors.Window;
                else
                    tbWater.BackColor = Color.Yellow;
            }
            else
                tbWater.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        /// <summary>
        /// Same rule, against the cached hydrogen_sulfide value.
        /// </summary>
        private void tbHydrogenSulfide_TextChanged(object sender, EventArgs e)
        {
            float fltHydrogenSulfide;
            if (float.TryParse(tbHydrogenSulfide.Text, out fltHydrogenSulfide)
                && (fltHydrogenSulfide >= MIN_VALUE) && (fltHydrogenSulfide <= MAX_VALUE))
            {
                if (fltHydrogenSulfide == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.hydrogen_sulfide)
                    tbHydrogenSulfide.BackColor = SystemColors.Window;
                else
                    tbHydrogenSulfide.BackColor = Color.Yellow;
            }
            else
                tbHydrogenSulfide.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbHydrogen_TextChanged(object sender, EventArgs e)
        {
            float fltHydrogen;
            if (float.TryParse(tbHydrogen.Text, out fltHydrogen)
                && (fltHydrogen >= MIN_VALUE) && (fltHydrogen <= MAX_VALUE))
            {
                if (fltHydrogen == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.hydrogen)
                    tbHydrogen.BackColor = SystemColors.Window;
                else
                    tbHydrogen.BackColor = Color.Yellow;
            }
            else
                tbHydrogen.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbCarbonMonoxide_TextChanged(object sender, EventArgs e)
        {
            float fltCarbonMonoxide;
            if (float.TryParse(tbCarbonMonoxide.Text, out fltCarbonMonoxide)
                && (fltCarbonMonoxide >= MIN_VALUE) && (fltCarbonMonoxide <= MAX_VALUE))
            {
                if (fltCarbonMonoxide == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.carbon_monoxide)
                    tbCarbonMonoxide.BackColor = SystemColors.Window;
                else
                    tbCarbonMonoxide.BackColor = Color.Yellow;
            }
            else
                tbCarbonMonoxide.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbOxygen_TextChanged(object sender, EventArgs e)
        {
            float fltOxygen;
            if (float.TryParse(tbOxygen.Text, out fltOxygen)
                && (fltOxygen >= MIN_VALUE) && (fltOxygen <= MAX_VALUE))
            {
                if (fltOxygen == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.oxygen)
                    tbOxygen.BackColor = SystemColors.Window;
                else
                    tbOxygen.BackColor = Color.Yellow;
            }
            else
                tbOxygen.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        /// <summary>
        /// Same rule, against the cached argon value. Argon is filled between oxygen and i-butane
        /// in FillGasComps, so its colour is set before the butanes'.
        /// </summary>
        private void tbArgon_TextChanged(object sender, EventArgs e)
        {
            float fltArgon;
            if (float.TryParse(tbArgon.Text, out fltArgon)
                && (fltArgon >= MIN_VALUE) && (fltArgon <= MAX_VALUE))
            {
                if (fltArgon == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.argon)
                    tbArgon.BackColor = SystemColors.Window;
                else
                    tbArgon.BackColor = Color.Yellow;
            }
            else
                tbArgon.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbIButane_TextChanged(object sender, EventArgs e)
        {
            float fltIButane;
            if (float.TryParse(tbIButane.Text, out fltIButane)
                && (fltIButane >= MIN_VALUE) && (fltIButane <= MAX_VALUE))
            {
                if (fltIButane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.i_butane)
                    tbIButane.BackColor = SystemColors.Window;
                else
                    tbIButane.BackColor = Color.Yellow;
            }
            else
                tbIButane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbNButane_TextChanged(object sender, EventArgs e)
        {
            float fltNButane;
            if (float.TryParse(tbNButane.Text, out fltNButane)
                && (fltNButane >= MIN_VALUE) && (fltNButane <= MAX_VALUE))
            {
                if (fltNButane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.n_butane)
                    tbNButane.BackColor = SystemColors.Window;
                else
                    tbNButane.BackColor = Color.Yellow;
            }
            else
                tbNButane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbIPentane_TextChanged(object sender, EventArgs e)
        {
            float fltIPentane;
            if (float.TryParse(tbIPentane.Text, out fltIPentane)
                && (fltIPentane >= MIN_VALUE) && (fltIPentane <= MAX_VALUE))
            {
                if (fltIPentane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.i_pentane)
                    tbIPentane.BackColor = SystemColors.Window;
                else
                    tbIPentane.BackColor = Color.Yellow;
            }
            else
                tbIPentane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbNPentane_TextChanged(object sender, EventArgs e)
        {
            float fltNPentane;
            if (float.TryParse(tbNPentane.Text, out fltNPentane)
                && (fltNPentane >= MIN_VALUE) && (fltNPentane <= MAX_VALUE))
            {
                if (fltNPentane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.n_pentane)
                    tbNPentane.BackColor = SystemColors.Window;
                else
                    tbNPentane.BackColor = Color.Yellow;
            }
            else
                tbNPentane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbNHexane_TextChanged(object sender, EventArgs e)
        {
            float fltNHexane;
            if (float.TryParse(tbNHexane.Text, out fltNHexane)
                && (fltNHexane >= MIN_VALUE) && (fltNHexane <= MAX_VALUE))
            {
                if (fltNHexane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.n_hexane)
                    tbNHexane.BackColor = SystemColors.Window;
                else
                    tbNHexane.BackColor = Color.Yellow;
            }
            else
                tbNHexane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbNHeptane_TextChanged(object sender, EventArgs e)
        {
            float fltNHeptane;
            if (float.TryParse(tbNHeptane.Text, out fltNHeptane)
                && (fltNHeptane >= MIN_VALUE) && (fltNHeptane <= MAX_VALUE))
            {
                if (fltNHeptane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.n_heptane)
                    tbNHeptane.BackColor = SystemColors.Window;
                else
                    tbNHeptane.BackColor = Color.Yellow;
            }
            else
                tbNHeptane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbNOctane_TextChanged(object sender, EventArgs e)
        {
            float fltNOctane;
            if (float.TryParse(tbNOctane.Text, out fltNOctane)
                && (fltNOctane >= MIN_VALUE) && (fltNOctane <= MAX_VALUE))
            {
                if (fltNOctane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.n_octane)
                    tbNOctane.BackColor = SystemColors.Window;
                else
                    tbNOctane.BackColor = Color.Yellow;
            }
            else
                tbNOctane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbNNonane_TextChanged(object sender, EventArgs e)
        {
            float fltNNonane;
            if (float.TryParse(tbNNonane.Text, out fltNNonane)
                && (fltNNonane >= MIN_VALUE) && (fltNNonane <= MAX_VALUE))
            {
                if (fltNNonane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.n_nonane)
                    tbNNonane.BackColor = SystemColors.Window;
                else
                    tbNNonane.BackColor = Color.Yellow;
            }
            else
                tbNNonane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        private void tbNDecane_TextChanged(object sender, EventArgs e)
        {
            float fltNDecane;
            if (float.TryParse(tbNDecane.Text, out fltNDecane)
                && (fltNDecane >= MIN_VALUE) && (fltNDecane <= MAX_VALUE))
            {
                if (fltNDecane == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.n_decane)
                    tbNDecane.BackColor = SystemColors.Window;
                else
                    tbNDecane.BackColor = Color.Yellow;
            }
            else
                tbNDecane.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        /// <summary>
        /// Helium is the last field FillGasComps fills, so this handler's RefreshAfterTextChange
        /// call produces the final total after a refresh.
        /// </summary>
        private void tbHelium_TextChanged(object sender, EventArgs e)
        {
            float fltHelium;
            if (float.TryParse(tbHelium.Text, out fltHelium)
                && (fltHelium >= MIN_VALUE) && (fltHelium <= MAX_VALUE))
            {
                if (fltHelium == parent.parent.patriot.AGA.Sensors[sensor_dev - 1].gasComp.helium)
                    tbHelium.BackColor = SystemColors.Window;
                else
                    tbHelium.BackColor = Color.Yellow;
            }
            else
                tbHelium.BackColor = Color.Red;
            RefreshAfterTextChange();
        }
        #endregion
        #region BTN CLICK
        /// <summary>
        /// Reads the sensor back without writing anything, through RefreshBusyWait.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshBusyWait();
        }
        #endregion
        #region FORM CLOSE
        /// <summary>
        /// KeyPreview is set on the form, so Ctrl+D reaches this handler even while a text box has
        /// focus, and opens the owner's terminal.
        /// </summary>
        private void frmPATRIoT_AGA_GasCompositions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.D)
                parent.parent.ShowTerminal();
        }

        /// <summary>
        /// Writes the yellow fields and then reads the sensor back. The steps match
        /// RefreshBusyWait, except that apply is true.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Called before the dialog and task are created, in the same order as on the Refresh
            // path.
            parent.parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.parent.patriot);
            ApplyRefreshGasComps(true);
            NewBusyWait.ShowDialog(this);
        }
        /// <summary>
        /// Closing is cancelled and the form is hidden instead. The same instance keeps its fields
        /// and HasBeenShown and can be shown again.
        /// </summary>
        private void frmPATRIoT_AGA_GasCompositions_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        #endregion
    }
}
