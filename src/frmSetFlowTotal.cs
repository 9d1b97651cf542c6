/*
 * Reads and writes a flow total for one channel through whichever parent form opened it. Each
 * constructor keeps one of three parent references, and every dispatch method tests them in the
 * order a2, hart, thermo. Showing the form or pressing Get runs getFlowTotal, which asks for the
 * value and then for its units. Set parses the text box, writes the value, and reads it back on
 * success. lockButtons and unlockButtons wrap each operation and disable the buttons on both the
 * parent and this form, while the public FILL methods put a reported value and unit code into the
 * text box and the units label.
 */
using MindFusion.Diagramming;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmSetFlowTotal : Form, IToolkitForm
    {
        /// <summary>
        /// The ordinal of each member is the numeric unit code that units_get_string compares
        /// against: VB_GALLONS is 0 and VB_LITERS is 4, so a code of 4 shows "L". NUM_VB is the
        /// member count, not a unit.
        /// </summary>
        enum volume_base
        {
            VB_GALLONS,
            VB_BBL,
            VB_CC,
            VB_ML,
            VB_LITERS,
            VB_CUBIC_METERS,
            VB_CUBIC_FEET,
            VB_1000_CUBIC_FT,
            VB_ACRE_FEET,
            NUM_VB,
        };

        /// <summary>
        /// Only the constructor that ran sets one of these; the other two stay null, and that null
        /// decides which branch every dispatch method takes.
        /// </summary>
        frmA2_thermo parent_thermo;
        frmA2hart parent_hart;
        frmA2 parent_a2;

        /// <summary>
        /// Zero-based input index. Only the thermo constructor sets it, so the other two leave it
        /// at 0.
        /// </summary>
        int current_din_id;
        /// <summary>
        /// One-based channel (current_din_id + 1), used in command strings, remote-config calls and
        /// the thermo title.
        /// </summary>
        int current_channel;    //makes it easier to understand...

        const String VOLUME_STRING_ABBREV_GALLON = "gal";
        const String VOLUME_STRING_ABBREV_BARREL = "bbl";
        const String VOLUME_STRING_ABBREV_CUBIC_CM = "cm³";
        const String VOLUME_STRING_ABBREV_LITER = "L";
        const String VOLUME_STRING_ABBREV_MILLILITERS = "mL";
        const String VOLUME_STRING_ABBREV_CUBIC_METER = "m³";
        const String VOLUME_STRING_ABBREV_CUBIC_FOOT = "ft³";

        const String VOLUME_STRING_ABBREV_1000_CUBIC_FEET = "1000 ft³";
        const String VOLUME_STRING_ABBREV_ACRE_FOOT = "ac·ft";

        /// <summary>
        /// Last value accepted by FILL_Flow_Total for din 0 and din 1 respectively.
        /// </summary>
        float flow_total1;
        float flow_total2;

        /// <summary>
        /// These IToolkitForm members always return null for this form.
        /// </summary>
        public CheckBox encryptionCheckBox { get => null; }
        public ToolStripMenuItem websiteMenuStrip { get => null; }
        /// <summary>
        /// Explicit interface implementations that forward to the Form's own Icon and Name.
        /// </summary>
        System.Drawing.Icon IToolkitForm.Icon
        {
            get { return this.Icon; }
            set { this.Icon = value; }
        }

        String IToolkitForm.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        public frmSetFlowTotal(frmA2 theParent)
        {
            this.InitializeComponent();

            ToolkitLocale.setup(this);

            parent_a2 = theParent;
            parent_hart = null;
            parent_thermo = null;

            // current_din_id is still its default 0 here, so current_channel is always 1 for this
            // parent type.
            current_channel = current_din_id + 1;

            // Moving the units label into the text box makes its Location relative to the box, so
            // it sits against the box's right edge. For example, with width 102, label width 45
            // and right margin 3, x = 102 - 45 - 3 = 54.
            lblFlowTotalUnits.Parent = tbFlowTotal;
            lblFlowTotalUnits.Location = new Point
                (this.tbFlowTotal.Width - lblFlowTotalUnits.Width - lblFlowTotalUnits.Margin.Right,
                 lblFlowTotalUnits.Margin.Top);

            this.Text = String.Format("Set Flow Total");
            lblFlowTotal.Text = String.Format("Flow Total:");
        }

        public frmSetFlowTotal(frmA2hart theParent)
        {
            this.InitializeComponent();

            ToolkitLocale.setup(this);

            parent_a2 = null;
            parent_hart = theParent;
            parent_thermo = null;

            current_channel = current_din_id + 1;

            lblFlowTotalUnits.Parent = tbFlowTotal;
            lblFlowTotalUnits.Location = new Point
                (this.tbFlowTotal.Width - lblFlowTotalUnits.Width - lblFlowTotalUnits.Margin.Right,
                 lblFlowTotalUnits.Margin.Top);

            this.Text = String.Format("Set Flow Total");
            lblFlowTotal.Text = String.Format("Flow Total:");
        }

        public frmSetFlowTotal(frmA2_thermo theParent, int din_id)
        {
            this.InitializeComponent();

            ToolkitLocale.setup(this);

            parent_a2 = null;
            parent_hart = null;
            parent_thermo = theParent;
            current_din_id = din_id;

            current_channel = current_din_id + 1;

            lblFlowTotalUnits.Parent = tbFlowTotal;
            lblFlowTotalUnits.Location = new Point
                (this.tbFlowTotal.Width - lblFlowTotalUnits.Width - lblFlowTotalUnits.Margin.Right,
                 lblFlowTotalUnits.Margin.Top);

            // For example, din_id 1 gives channel 2 and the title "Set Flow Total 2".
            this.Text = String.Format("Set Flow Total {0}", current_channel);
            lblFlowTotal.Text = String.Format("Flow Total {0}:", current_channel);
        }

        /// <summary>
        /// Reads the current value as soon as the form appears, so the box is not left empty.
        /// </summary>
        private void frmSetFlowTotal_Shown(object sender, EventArgs e)
        {
            statusLabel.Text = "Getting flow total...";
            lockButtons();

            getFlowTotal();

            unlockButtons();
        }

        /// <summary>
        /// Disables the active parent's buttons too, which blocks other commands from that window
        /// while this form is talking to the device.
        /// </summary>
        private void lockButtons()
        {
            if (parent_a2 != null)
            {
                parent_a2.lockButtons();
            }
            else if (parent_hart != null)
            {
                parent_hart.lockButtons();
            }
            else if (parent_thermo != null)
            {
                parent_thermo.lockButtons();
            }

            btnFlowTotalSet.Enabled = false;
            btnFlowTotalGet.Enabled = false;
        }

        private void unlockButtons()
        {
            if (parent_a2 != null)
            {
                parent_a2.unlockButtons();
            }
            else if (parent_hart != null)
            {
                parent_hart.unlockButtons();
            }
            else if (parent_thermo != null)
            {
                parent_thermo.unlockButtons();
            }

            btnFlowTotalSet.Enabled = true;
            btnFlowTotalGet.Enabled = true;
        }

        /// <summary>
        /// Sends only when the selected parent exists and its serial port is non-null and open;
        /// otherwise it returns false without sending. On a failed send it sets that parent's
        /// curCommand back to SerialCommand.NONE.
        /// </summary>
        public bool SendCommandWrapper(SerialCommand command, String cmd_string)
        {
            bool bRet = false;

            if (parent_a2 != null && parent_a2.serialPort != null && parent_a2.serialPort.IsOpen)
            {
                bRet = parent_a2.SendCommand(command, cmd_string, 5);

                if (!bRet)
                {
                    parent_a2.curCommand = SerialCommand.NONE;
                }
            }
            else if (parent_hart != null && parent_hart.serialPort != null && parent_hart.serialPort.IsOpen)
            {
                bRet = parent_hart.SendCommand(command, cmd_string, 5);

                if (!bRet)
                {
                    parent_hart.curCommand = SerialCommand.NONE;
                }
            }
            else if (parent_thermo != null && parent_thermo.serialPort != null && parent_thermo.serialPort.IsOpen)
            {
                bRet = parent_thermo.SendCommand(command, cmd_string, 5);

                if (!bRet)
                {
                    parent_thermo.curCommand = SerialCommand.NONE;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Any code not matched below, including 0 (gallons) and out-of-range values such as NUM_VB
        /// or negatives, falls through to "gal".
        /// </summary>
        private String units_get_string(int units)
        {
            if ((int)volume_base.VB_BBL == units)
            {
                return VOLUME_STRING_ABBREV_BARREL;
            }
            else if ((int)volume_base.VB_CC == units)
            {
                return VOLUME_STRING_ABBREV_CUBIC_CM;
            }
            else if ((int)volume_base.VB_ML == units)
            {
                return VOLUME_STRING_ABBREV_MILLILITERS;
            }
            else if ((int)volume_base.VB_LITERS == units)
            {
                return VOLUME_STRING_ABBREV_LITER;
            }
            else if ((int)volume_base.VB_CUBIC_METERS == units)
            {
                return VOLUME_STRING_ABBREV_CUBIC_METER;
            }
            else if ((int)volume_base.VB_CUBIC_FEET == units)
            {
                return VOLUME_STRING_ABBREV_CUBIC_FOOT;
            }
            else if ((int)volume_base.VB_1000_CUBIC_FT == units)
            {
                return VOLUME_STRING_ABBREV_1000_CUBIC_FEET;
            }
            else if ((int)volume_base.VB_ACRE_FEET == units)
            {
                return VOLUME_STRING_ABBREV_ACRE_FOOT;
            }

            return VOLUME_STRING_ABBREV_GALLON;
        }

        /// <summary>
        /// Updates only when the reported din_id equals current_din_id and is 0 or 1; every other
        /// id is ignored. The format "0.#####" keeps at most five decimals and drops trailing
        /// zeros, so 12.50 shows "12.5" and 3.0 shows "3".
        /// </summary>
        public void FILL_Flow_Total(int din_id, float value)
        {
            if (din_id == 0 && current_din_id == 0)
            {
                flow_total1 = value;
                tbFlowTotal.Text = (flow_total1).ToString("0.#####");
            }
            else if (1 == din_id && 1 == current_din_id)
            {
                flow_total2 = value;
                tbFlowTotal.Text = (flow_total2).ToString("0.#####");
            }
        }

        /// <summary>
        /// Uses the same din_id filter as FILL_Flow_Total and sets only the units label.
        /// </summary>
        public void FILL_Flow_Total_Units(int din_id, int units)
        {
            if (din_id == 0 && current_din_id == 0)
            {
                lblFlowTotalUnits.Text = units_get_string(units);
            }
            else if (1 == din_id && 1 == current_din_id)
            {
                lblFlowTotalUnits.Text = units_get_string(units);
            }
        }

        /// <summary>
        /// Writes the text box value to the device. Parsing uses the current culture. Unparseable
        /// or negative input skips sending and reports failure.
        /// </summary>
        private void btnFlowTotalSet_Click(object sender, EventArgs e)
        {
            bool bRet = false;

            statusLabel.Text = "Setting flow total...";
            lockButtons();

            float setValue;

            if (float.TryParse(tbFlowTotal.Text, out setValue))
            {
                if (setValue >= (float)0)
                {
                    // Remote-config mode takes precedence. A thermo parent has no remote-config
                    // branch here and always uses the serial command.
                    if (parent_a2 != null && parent_a2.bRemoteConfig)
                    {
                        // Under remote config, the one-based channel and the parsed value are
                        // passed to the parent's RC_SetFlowTotal instead of a command string.
                        bRet = parent_a2.RC_SetFlowTotal(current_channel, setValue);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)
                    {
                        bRet = parent_hart.RC_SetFlowTotal(current_channel, setValue);
                    }
                    else
                    {
                        // The value is written with the invariant culture's number format, and the
                        // channel is 1-based.
                        bRet = SendCommandWrapper(SerialCommand.FLOW_TOTAL, "program flow_total " + current_channel.ToString() + " " + setValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }

            // On success the status text comes from getFlowTotal's read-back. The failure message
            // below is shown only when the write itself did not succeed.
            if (bRet)
            {
                //read the value back so that we will have verified that the value is set
                getFlowTotal();
            }
            else
            {
                statusLabel.Text = "Failed to set flow total";
            }

            unlockButtons();
        }

        /// <summary>
        /// Works in two stages and stops at the first stage that fails, showing its own status
        /// message. With no parent set, bRet stays false and the first message is shown.
        /// </summary>
        private void getFlowTotal()
        {
            bool bRet = false;

            //for setting the correct display units, we need a 
            //record of the current settings (i.e. don't want to assume that
            //the user took the time to do a "get mode" since communications
            //were established)
            if (parent_a2 != null)
            {
                // In remote config the value is requested directly. Otherwise the a2 and hart
                // parents use a busy-waiting forced check-in, while the thermo parent uses
                // ForceCheckin.
                if (parent_a2.bRemoteConfig)
                {
                    bRet = parent_a2.RC_GetFlowTotal(current_channel);
                }
                else
                {
                    bRet = parent_a2.ForceCheckin_BusyWait();
                }
            }
            else if (parent_hart != null)
            {
                if (parent_hart.bRemoteConfig)
                {
                    bRet = parent_hart.RC_GetFlowTotal(current_channel);
                }
                else
                {
                    bRet = parent_hart.ForceCheckin_BusyWait();
                }
            }
            else if (parent_thermo != null)
            {
                bRet = parent_thermo.ForceCheckin();
            }

            if (!bRet)
            {
                statusLabel.Text = "Failed to get flow total";
                return;
            }

            ///[KLUGE] --- try to make a 'get mode' call, but
            ///ultimately we'd prefer to call the FILL functions
            ///which will set the value correctly and update the 
            ///display...
            ///
            if (parent_a2 != null && parent_a2.bRemoteConfig)
            {
                bRet = parent_a2.RC_readModeSettings();
            }
            else if (parent_hart != null && parent_hart.bRemoteConfig)
            {
                bRet = parent_hart.RC_readModeSettings();
            }
            else
            {
                bRet = SendCommandWrapper(SerialCommand.FLOW_TOTAL_UNITS, "program flow_total_units");
            }

            if (!bRet)
            {
                statusLabel.Text = "Failed to get flow total units";
                return;
            }

            // "Done" appears only after both the value stage and the units stage have succeeded.
            statusLabel.Text = "Done";
        }

        /// <summary>
        /// Does the same lock, read and unlock sequence as frmSetFlowTotal_Shown.
        /// </summary>
        private void btnFlowTotalGet_Click(object sender, EventArgs e)
        {
            statusLabel.Text = "Getting flow total...";

            lockButtons();

            getFlowTotal();

            unlockButtons();
        }
    }
}
