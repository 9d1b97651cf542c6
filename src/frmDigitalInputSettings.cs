/*
 * Reads and writes the digital-input settings of one parent device form: mode, run state,
 * state-change latch, debounce and flow parameters. The constructor that was used decides which
 * parent that is. Exactly one parent reference is non-null, and the lock, unlock, send and every
 * GET_/SET_ method dispatch on it. A remote-config frmA2 or frmA2hart parent gets an RC_ call, and
 * every other case gets a serial "program ..." command through SendCommandWrapper. Refresh locks
 * the controls, runs the mode, latch and debounce reads, then unlocks; the public FILL_ methods
 * put read-back values into the controls. Apply runs the SET_ methods with bApplying set, so FILL_
 * calls leave the fields alone, and then refreshes to read back what the device holds.
 */
using System;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmDigitalInputSettings : Form, IToolkitForm
    {
        /// <summary>
        /// The constructor sets exactly one of these five parent references. Every dispatch chain
        /// tests them in the order a2, hart, thermo, sentinel, mb2di and uses the first non-null
        /// one.
        /// </summary>
        private frmA2_thermo parent_thermo;
        private frmA2hart parent_hart;
        private frmA2 parent_a2;
        private frmSentinel parent_sentinel;
        private frmSentinelMB2DI parent_mb2di;
        /// <summary>
        /// Debounce text boxes in channel order: one entry for frmA2 and frmA2hart parents, two for
        /// the others. SET_DebounceSettings reads index 1 only when bUseTwoChannels is true, which
        /// keeps the read inside the array.
        /// </summary>
        public TextBox[] debounce_Values;

        /// <summary>
        /// True only while btnApply_Click is writing settings. Every FILL_ method returns without
        /// touching the controls while it is set, so values read back in that window cannot
        /// overwrite the values being applied.
        /// </summary>
        private bool bApplying = false;
        /// <summary>
        /// The frmA2 and frmA2hart constructors leave this at its default false; the other three
        /// set it true. It gates every channel-2 control enable, channel-2 command and channel-2
        /// FILL_ update.
        /// </summary>
        private bool bUseTwoChannels;
        /// <summary>
        /// Public so the owner can set them before the form is shown. frmDigitalInputSettings_Shown
        /// passes them to configureDINSettingsForm, and GET_ModeSettings, SET_ModeSettings and
        /// FILL_Mode consult them.
        /// </summary>
        public bool bIsRuntimeModeSupported = false;
        public bool bIsFlowModeSupported = false;

        /// <summary>
        /// Bounds applied in SET_ModeSettings. A K-factor is sent only if it parses and is strictly
        /// greater than 0; a gate time only if it parses as a whole number from 1 to 300 inclusive.
        /// Values outside these bounds are skipped without error, and the remaining steps still
        /// run.
        /// </summary>
        public const int FLOW_KFACTOR_MIN_VALUE = 0;
        public const int FLOW_GATE_TIME_MIN_VALUE = 1;
        public const int FLOW_GATE_TIME_MAX_VALUE = 300;

        // DIN Modes
        public const int DIN_MODE_COUNT_FREQ = 0;
        /// <summary>
        /// Device-side mode codes, which are ordered differently from the ComboBox positions below:
        /// Flow is code 1 but index 2, and Runtime is code 2 but index 1. SET_ModeSettings converts
        /// index to code, and FILL_Mode converts code to index.
        /// </summary>
        public const int DIN_MODE_FLOW = 1;
        public const int DIN_MODE_RUNTIME = 2;

        // DIN Run States
        private const int DIN_RUN_STATE_OPEN = 0;
        /// <summary>
        /// These values match the cbRunState positions, "Open (0)" at 0 and "Closed (1)" at 1,
        /// which is why the selected index is sent directly as the run state.
        /// </summary>
        private const int DIN_RUN_STATE_CLOSED = 1;

        // DIN Mode ComboBox selections
        private const int DIN_MODE_COUNT_FREQ_INDEX = 0;
        /// <summary>
        /// Positions in cbMode1 and cbMode2, following the designer item order Count/Freq, Runtime,
        /// Flow. The two mode SelectedIndexChanged handlers test the literals 1 and 2 for these
        /// same positions.
        /// </summary>
        private const int DIN_MODE_RUNTIME_INDEX = 1;
        private const int DIN_MODE_FLOW_INDEX = 2;

        /// <summary>
        /// Both always return null: this form has neither an encryption check box nor a website
        /// menu item to expose.
        /// </summary>
        public CheckBox encryptionCheckBox { get { return null; } }
        public ToolStripMenuItem websiteMenuStrip { get { return null; } }

        // DIN Settings
        public frmDigitalInputSettings(frmA2 theParent)
        {
            // InitializeComponent must run first because it creates the controls and wires
            // latch1_SelectedIndexChanged. As a result, setting latch1 to index 0 below also
            // disables and empties duration1.
            InitializeComponent();
            ToolkitLocale.setup(this);

            // Single-channel parent: only parent_a2 is set, and bUseTwoChannels keeps its default
            // false.
            this.parent_a2 = theParent;
            this.parent_hart = null;
            this.parent_thermo = null;
            this.parent_sentinel = null;
            this.parent_mb2di = null;

            // Digital Input Parameter defaults
            this.latch1.SelectedIndex = 0;

            // A single debounce box, matching bUseTwoChannels being false.
            this.debounce_Values = new TextBox[] { this.debounce0 };

            // Channel-2 inputs start disabled. unlockButtons ties cbMode2, cbRunState2, latch2 and
            // debounce1 to bUseTwoChannels, so they stay disabled for this parent.
            this.lblMode2.Enabled = false;
            this.cbMode2.Enabled = false;
            this.cbRunState2.Enabled = false;
            this.lblLatch2.Enabled = false;
            this.latch2.Enabled = false;
            this.duration2.Enabled = false;
            this.lblDebounce1.Enabled = false;
            this.debounce1.Enabled = false;

            // Flow Param Defaults
            this.tbDIN1KFactor.Text = (1.0f).ToString();
            // Starting flow values shown until a refresh fills them: K-factor 1 and a 1-second
            // gate time. Both pass the checks in SET_ModeSettings (K-factor above 0, gate 1 to
            // 300).
            this.tbDIN1FlowGate.Text = (1).ToString();

            this.cbDIN1KFactorUnits.SelectedIndex = 0;      // Gallons
            this.cbDIN1RateTimeUnits.SelectedIndex = 0;     // Seconds
            this.cbDIN1RateVolUnits.SelectedIndex = 0;      // Gallons
            this.cbDIN1TotalUnits.SelectedIndex = 0;        // Gallons

            // DIN2 defaults
            this.lblFlowInput2.Enabled = false;
            this.tbDIN2KFactor.Enabled = false;
            this.tbDIN2FlowGate.Enabled = false;
            this.cbDIN2KFactorUnits.Enabled = false;
            this.cbDIN2RateTimeUnits.Enabled = false;
            this.cbDIN2RateVolUnits.Enabled = false;
            this.cbDIN2TotalUnits.Enabled = false;
        }

        // S&F Jr
        public frmDigitalInputSettings(frmA2hart theParent)
        {
            // Same setup as the frmA2 constructor, but with the parent_hart reference; also single
            // channel.
            InitializeComponent();
            ToolkitLocale.setup(this);

            this.parent_a2 = null;
            this.parent_hart = theParent;
            this.parent_thermo = null;
            this.parent_sentinel = null;
            this.parent_mb2di = null;

            // Digital Input Parameter defaults
            this.latch1.SelectedIndex = 0;

            this.debounce_Values = new TextBox[] { this.debounce0 };

            this.lblMode2.Enabled = false;
            this.cbMode2.Enabled = false;
            this.cbRunState2.Enabled = false;
            this.lblLatch2.Enabled = false;
            this.latch2.Enabled = false;
            this.duration2.Enabled = false;
            this.lblDebounce1.Enabled = false;
            this.debounce1.Enabled = false;

            // Flow Param Defaults
            this.tbDIN1KFactor.Text = (1.0f).ToString();
            this.tbDIN1FlowGate.Text = (1).ToString();

            this.cbDIN1KFactorUnits.SelectedIndex = 0;      // Gallons
            this.cbDIN1RateTimeUnits.SelectedIndex = 0;     // Seconds
            this.cbDIN1RateVolUnits.SelectedIndex = 0;      // Gallons
            this.cbDIN1TotalUnits.SelectedIndex = 0;        // Gallons

            // DIN2 defaults
            this.lblFlowInput2.Enabled = false;
            this.tbDIN2KFactor.Enabled = false;
            this.tbDIN2FlowGate.Enabled = false;
            this.cbDIN2KFactorUnits.Enabled = false;
            this.cbDIN2RateTimeUnits.Enabled = false;
            this.cbDIN2RateVolUnits.Enabled = false;
            this.cbDIN2TotalUnits.Enabled = false;
        }

        // Thermo S&F
        public frmDigitalInputSettings(frmA2_thermo theParent)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);

            this.parent_a2 = null;
            this.parent_hart = null;
            this.parent_thermo = theParent;
            this.parent_sentinel = null;
            this.parent_mb2di = null;

            // Digital Input Parameter defaults
            this.bUseTwoChannels = true;
            // Two-channel parent. Both latch selectors start at Disabled, and their
            // SelectedIndexChanged handlers then disable and empty both duration boxes.
            this.latch1.SelectedIndex = 0;
            this.latch2.SelectedIndex = 0;

            // Two debounce boxes, so SET_DebounceSettings can read index 1.
            this.debounce_Values = new TextBox[] { this.debounce0, this.debounce1 };

            // Flow Param Defaults
            this.tbDIN1KFactor.Text = (1.0f).ToString();
            this.tbDIN1FlowGate.Text = (1).ToString();

            this.cbDIN1KFactorUnits.SelectedIndex = 0;      // Gallons
            this.cbDIN1RateTimeUnits.SelectedIndex = 0;     // Seconds
            this.cbDIN1RateVolUnits.SelectedIndex = 0;      // Gallons
            this.cbDIN1TotalUnits.SelectedIndex = 0;        // Gallons

            // DIN2 defaults
            this.lblFlowInput2.Enabled = false;
            // Channel-2 flow controls start disabled even for this two-channel parent. The mode
            // handlers and unlockButtons later set them from the selected modes.
            this.tbDIN2KFactor.Enabled = false;
            this.tbDIN2FlowGate.Enabled = false;
            this.cbDIN2KFactorUnits.Enabled = false;
            this.cbDIN2RateTimeUnits.Enabled = false;
            this.cbDIN2RateVolUnits.Enabled = false;
            this.cbDIN2TotalUnits.Enabled = false;
        }

        // Sentinels
        public frmDigitalInputSettings(frmSentinel theParent)
        {
            // Two-channel parent with no flow defaults, so flow fields start empty and units
            // unselected. SET_ModeSettings skips a K-factor that does not parse and any unit list
            // with no selection.
            InitializeComponent();
            ToolkitLocale.setup(this);

            this.parent_a2 = null;
            this.parent_hart = null;
            this.parent_thermo = null;
            this.parent_sentinel = theParent;
            this.parent_mb2di = null;

            // Digital Input Parameter defaults
            this.bUseTwoChannels = true;
            this.latch1.SelectedIndex = 0;
            this.latch2.SelectedIndex = 0;

            this.debounce_Values = new TextBox[] { this.debounce0, this.debounce1 };
        }

        public frmDigitalInputSettings(frmSentinelMB2DI theParent)
        {
            // Same two-channel setup as the frmSentinel constructor, with parent_mb2di set
            // instead.
            InitializeComponent();
            ToolkitLocale.setup(this);

            this.parent_a2 = null;
            this.parent_hart = null;
            this.parent_thermo = null;
            this.parent_sentinel = null;
            this.parent_mb2di = theParent;

            // Digital Input Parameter defaults
            this.bUseTwoChannels = true;
            this.latch1.SelectedIndex = 0;
            this.latch2.SelectedIndex = 0;

            this.debounce_Values = new TextBox[] { this.debounce0, this.debounce1 };
        }

        private void frmDigitalInputSettings_Shown(object sender, EventArgs e)
        {
            // Fixing the minimum size to the laid-out size stops the window from being shrunk.
            // Shown is raised only on the first display, and closing only hides this form, so this
            // configuration runs once per instance; later changes need a direct
            // configureDINSettingsForm call.
            this.MinimumSize = this.Size;
            configureDINSettingsForm(this.bIsRuntimeModeSupported, this.bIsFlowModeSupported);
        }

        public void configureDINSettingsForm(bool bDINRuntimeModeSupported, bool bDINFlowModeSupported = false)
        {
            // Stores the support flags, then fits the controls to them. Example: runtime true and
            // flow false enables the mode group, hides the flow group and leaves the mode lists
            // with only Count/Freq and Runtime.
            bIsRuntimeModeSupported = bDINRuntimeModeSupported;
            bIsFlowModeSupported = bDINFlowModeSupported;
            
            gbFlowSettings.Visible = bIsFlowModeSupported;
            // The mode group is usable if either mode beyond count/frequency is supported.
            gbMode.Enabled = bDINRuntimeModeSupported || bDINFlowModeSupported;

            if (parent_sentinel != null)
            {
                // Only a frmSentinel parent reports whether latch and debounce are supported. For
                // other parents these groups keep whatever enable state they already had.
                gbStateChangeLatch.Enabled = parent_sentinel.state_change_latch_supported;
                gbDebounceSettings.Enabled = parent_sentinel.debounce_supported;
            }

            if (!gbMode.Enabled)
            {
                // With the mode group disabled, every mode and run-state selection is cleared to
                // -1 so no stale choice remains shown.
                cbMode1.SelectedIndex = -1;
                cbMode2.SelectedIndex = -1;
                cbRunState1.SelectedIndex = -1;
                cbRunState2.SelectedIndex = -1;
            }

            if (!bDINFlowModeSupported)
            {
                // Removing and re-adding by text gives the same result however often this runs.
                // Flow is the last item, so removing it keeps Count/Freq at 0 and Runtime at 1,
                // and re-adding it appends it back at index 2, matching DIN_MODE_FLOW_INDEX.
                if (cbMode1.Items.Contains("Flow"))
                {
                    cbMode1.Items.Remove("Flow");
                }
                if (cbMode2.Items.Contains("Flow"))
                {
                    cbMode2.Items.Remove("Flow");
                }
            }
            else
            {
                if (!cbMode1.Items.Contains("Flow"))
                {
                    cbMode1.Items.Add("Flow");
                }
                if (!cbMode2.Items.Contains("Flow"))
                {
                    cbMode2.Items.Add("Flow");
                }
            }
        }

        private void frmDigitalInputSettings_Closing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding instead keeps this instance, with its entered
            // values, alive for the next time the owner shows it.
            this.Hide();
            e.Cancel = true;
        }

        private void lockButtons()
        {
            // Locks the parent form's buttons as well as every group and control here while a
            // refresh or apply runs. unlockButtons walks the same parent order to undo it.
            if (this.parent_a2 != null)
            {
                this.parent_a2.lockButtons();
            }
            else if (this.parent_hart != null)
            {
                this.parent_hart.lockButtons();
            }
            else if (this.parent_thermo != null)
            {
                this.parent_thermo.lockButtons();
            }
            else if (this.parent_sentinel != null)
            {
                this.parent_sentinel.lockButtons();
            }
            else if (this.parent_mb2di != null)
            {
                this.parent_mb2di.lockButtons();
            }

            this.btnRefresh.Enabled = false;
            this.btnApply.Enabled = false;

            this.gbMode.Enabled = false;
            this.cbMode1.Enabled = false;
            this.cbMode2.Enabled = false;
            this.cbRunState1.Enabled = false;
            this.cbRunState2.Enabled = false;

            // Each group and its children are disabled separately, so unlockButtons can turn the
            // groups back on while keeping individual controls off according to the current
            // selections.
            this.gbStateChangeLatch.Enabled = false;
            this.latch1.Enabled = false;
            this.latch2.Enabled = false;
            this.duration1.Enabled = false;
            this.duration2.Enabled = false;

            this.gbDebounceSettings.Enabled = false;
            this.debounce0.Enabled = false;
            this.debounce1.Enabled = false;

            this.gbFlowSettings.Enabled = false;
            this.tbDIN1KFactor.Enabled = false;
            this.tbDIN1FlowGate.Enabled = false;
            this.cbDIN1KFactorUnits.Enabled = false;
            this.cbDIN1TotalUnits.Enabled = false;
            this.cbDIN1RateVolUnits.Enabled = false;
            this.cbDIN1RateTimeUnits.Enabled = false;
            this.tbDIN2KFactor.Enabled = false;
            this.tbDIN2FlowGate.Enabled = false;
            this.cbDIN2KFactorUnits.Enabled = false;
            this.cbDIN2TotalUnits.Enabled = false;
            this.cbDIN2RateVolUnits.Enabled = false;
            this.cbDIN2RateTimeUnits.Enabled = false;

        }

        private void unlockButtons()
        {
            // Rather than restoring earlier states, each control is re-enabled from the current
            // selections and bUseTwoChannels.
            if (this.parent_a2 != null)
            {
                this.parent_a2.unlockButtons();
            }
            else if (this.parent_hart != null)
            {
                this.parent_hart.unlockButtons();
            }
            else if (this.parent_thermo != null)
            {
                this.parent_thermo.unlockButtons();
            }
            else if (this.parent_sentinel != null)
            {
                this.parent_sentinel.unlockButtons();
            }
            else if (this.parent_mb2di != null)
            {
                this.parent_mb2di.unlockButtons();
            }

            this.btnRefresh.Enabled = true;
            this.btnApply.Enabled = true;

            this.gbMode.Enabled = true;
            this.cbMode1.Enabled = true;
            // Channel-2 controls follow bUseTwoChannels, and run state is editable only in Runtime
            // mode (index 1). Example: cbMode1 at 1 enables cbRunState1, which in turn disables
            // debounce0 below.
            this.cbMode2.Enabled = bUseTwoChannels;
            this.cbRunState1.Enabled = (this.cbMode1.SelectedIndex == DIN_MODE_RUNTIME_INDEX);
            this.cbRunState2.Enabled = bUseTwoChannels && (this.cbMode2.SelectedIndex == DIN_MODE_RUNTIME_INDEX);

            this.gbStateChangeLatch.Enabled = true;
            this.latch1.Enabled = true;
            // A duration box is re-enabled only when its latch is not Disabled (index 0). A
            // Disabled latch leaves the box as lockButtons left it, disabled.
            if (this.latch1.SelectedIndex != 0)
            {
                this.duration1.Enabled = true;
            }
            this.latch2.Enabled = bUseTwoChannels;
            if (this.latch2.SelectedIndex != 0)
            {
                this.duration2.Enabled = bUseTwoChannels;
            }

            this.gbDebounceSettings.Enabled = true;
            // Debounce is editable exactly when run state is not, so each input offers one or the
            // other.
            this.debounce0.Enabled = !this.cbRunState1.Enabled;
            this.debounce1.Enabled = bUseTwoChannels && !this.cbRunState2.Enabled;

            this.gbFlowSettings.Enabled = true;
            // Each channel's flow fields enable only in Flow mode (index 2); channel 2 also needs
            // bUseTwoChannels.
            bool chan1flowEnabled = (cbMode1.SelectedIndex == DIN_MODE_FLOW_INDEX);
            this.tbDIN1KFactor.Enabled = chan1flowEnabled;
            this.tbDIN1FlowGate.Enabled = chan1flowEnabled;
            this.cbDIN1KFactorUnits.Enabled = chan1flowEnabled;
            this.cbDIN1TotalUnits.Enabled = chan1flowEnabled;
            this.cbDIN1RateVolUnits.Enabled = chan1flowEnabled;
            this.cbDIN1RateTimeUnits.Enabled = chan1flowEnabled;

            bool chan2flowEnabled = (cbMode2.SelectedIndex == DIN_MODE_FLOW_INDEX) && bUseTwoChannels;
            this.tbDIN2KFactor.Enabled = chan2flowEnabled;
            this.tbDIN2FlowGate.Enabled = chan2flowEnabled;
            this.cbDIN2KFactorUnits.Enabled = chan2flowEnabled;
            this.cbDIN2TotalUnits.Enabled = chan2flowEnabled;
            this.cbDIN2RateVolUnits.Enabled = chan2flowEnabled;
            this.cbDIN2RateTimeUnits.Enabled = chan2flowEnabled;

        }

        /// <summary>
        /// Sends through the first parent whose serial port is open and returns that parent's
        /// result. When no parent has an open port, nothing is sent and false is returned.
        /// </summary>
        public bool SendCommandWrapper(SerialCommand command, string cmd_string)
        {
            bool success = false;

            // The port test sits in each branch condition, so a parent with a closed port falls
            // through to the next test. On failure, the parent's curCommand is set back to
            // SerialCommand.NONE.
            if (parent_a2 != null && parent_a2.serialPort.IsOpen)     // S&F Pro
            {
                success = parent_a2.SendCommand(command, cmd_string, 5);
                if (!success)
                {
                    parent_a2.curCommand = SerialCommand.NONE;
                }
            }
            else if (parent_hart != null && parent_hart.serialPort.IsOpen)    // S&FMB
            {
                success = parent_hart.SendCommand(command, cmd_string, 5);
                if (!success)
                {
                    parent_hart.curCommand = SerialCommand.NONE;
                }
            }
            else if (parent_thermo != null && parent_thermo.serialPort.IsOpen)    // Thermo
            {
                success = parent_thermo.SendCommand(command, cmd_string, 5);
                if (!success)
                {
                    parent_thermo.curCommand = SerialCommand.NONE;
                }
            }
            else if (parent_sentinel != null && parent_sentinel.serialPort.IsOpen)    // Sentinel
            {
                success = parent_sentinel.SendCommand(command, cmd_string, 5);
                if (!success)
                {
                    parent_sentinel.curCommand = SerialCommand.NONE;
                }
            }
            else if (parent_mb2di != null && parent_mb2di.serialPort.IsOpen)    // MB2DI
            {
                success = parent_mb2di.SendCommand(command, cmd_string, 5);
                if (!success)
                {
                    parent_mb2di.curCommand = SerialCommand.NONE;
                }
            }
            
            return success;
        }

        public void FILL_ChannelLatch(int channel, int state)
        {
            // Sets channel 1's latch selector from a reported state. Whether duration1 already
            // holds text decides if the latch counts as enabled, so the duration has to be filled
            // before this call. Other channels are ignored. Example: duration1 "30" with state 1
            // selects Latch Closed (index 2), while an empty duration1 selects Disabled whatever
            // the state.
            if (!bApplying && channel == 1)
            {
                if (this.duration1.Text != "")
                {
                    // State 1 maps to Latch Closed (index 2), and any other state to Latch Open
                    // (index 1).
                    this.latch1.SelectedIndex = state == 1 ? 2 : 1;
                }
                else
                {
                    this.latch1.SelectedIndex = 0;
                }
            }
        }

        public void FILL_ChannelLatchAndDuration(int channel, bool enable, int state, int duration)
        {
            // Fills a latch and its duration from one report, for channel 1 or 2. The selector is
            // set first, so latchN_SelectedIndexChanged enables the duration box before its text
            // is written. On disable, the same handler empties the duration box.
            if (!bApplying)
            {
                if (channel == 1)
                {
                    if (enable)
                    {
                        this.latch1.SelectedIndex = state == 1 ? 2 : 1;
                        this.duration1.Text = duration.ToString();
                    }
                    else
                    {
                        this.latch1.SelectedIndex = 0;
                    }
                }
                else if (channel == 2)
                {
                    if (enable)
                    {
                        this.latch2.SelectedIndex = state == 1 ? 2 : 1;
                        this.duration2.Text = duration.ToString();
                    }
                    else
                    {
                        this.latch2.SelectedIndex = 0;
                    }
                }
            }
        }

        public void FILL_ChannelLatchDuration(int channel, int duration)
        {
            // Channel 1 only. A positive duration is shown as text; zero or a negative value is
            // treated as latch off, so the selector goes to Disabled and the box is emptied.
            // Example: 0 sets latch1 to index 0, whose handler also disables duration1.
            if (!bApplying && channel == 1)
            {
                if (duration > 0)
                {
                    this.duration1.Text = duration.ToString();
                }
                else
                {
                    this.latch1.SelectedIndex = 0;
                    this.duration1.Text = "";
                }
            }
        }

        private void latch1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabled (index 0) greys out and empties the duration box. SET_LatchSettings sends
            // duration 0 for Disabled regardless of the text.
            if (this.latch1.SelectedIndex == 0)
            {
                this.duration1.Enabled = false;
                this.duration1.Text = "";
            }
            else
            {
                this.duration1.Enabled = true;
            }
        }

        private void latch2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as latch1_SelectedIndexChanged, applied to channel 2's selector and
            // duration box.
            if (this.latch2.SelectedIndex == 0)
            {
                this.duration2.Enabled = false;
                this.duration2.Text = "";
            }
            else
            {
                this.duration2.Enabled = true;
            }
        }

        private void GET_LatchSettings()
        {
            bool success = false;

            status.Text = "Reading state change latch settings";

            // A remote-config frmA2 or frmA2hart parent uses its RC_ read; every other case sends
            // "program statelatch" with no arguments over the serial port. Only the outcome is
            // handled here, shown in the status line.
            if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
            {
                success = parent_a2.RC_readStateLatch();
            }
            else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
            {
                success = parent_hart.RC_readStateLatch();
            }
            else
            {

                //Get latch 1 states.
                success = SendCommandWrapper(SerialCommand.STATELATCH, "program statelatch");
            }

            if (success)
            {
                status.Text = "Success";
            }
            else
            {
                status.Text = "Timed out reading state change latch";
            }
        }

        public bool SET_LatchSettings()
        {
            bool success = false;

            // Each latch selector and duration box is converted to a state byte and a duration
            // byte. Example: Latch Closed with "30" gives state 1, duration 30 and the serial
            // command "program statelatch 1,1,30", while Disabled gives "program statelatch
            // 1,0,0".
            byte chan1_state;
            byte duration1_value;
            // Channel-2 values start at 0 because they are only assigned when two channels are
            // written.
            byte chan2_state = 0;
            byte duration2_value = 0;

            status.Text = "Writing state change latch 1 settings";


            if (latch1.SelectedIndex == 0)
            {
                duration1_value = chan1_state = 0;
            }
            else
            {
                // Index 2 (Latch Closed) is state 1 and index 1 (Latch Open) is state 0, so an
                // enabled open latch and a disabled latch share state 0 and differ only in
                // duration.
                chan1_state = (byte)(latch1.SelectedIndex == 2 ? 1 : 0);
                // A duration that is not a whole number from 0 to 255, such as "300" or "abc",
                // goes out as 0, because byte.TryParse sets the out value to 0 on failure.
                byte.TryParse(duration1.Text, out duration1_value);
            }


            // The remote-config path writes channel 1 only, and it leaves the status text at its
            // writing message.
            if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
            {
                success = parent_a2.RC_writeStateLatch(chan1_state, duration1_value);
            }
            else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
            {
                success = parent_hart.RC_writeStateLatch(chan1_state, duration1_value);
            }
            else
            {
                //Set latch 1 states.
                success = SendCommandWrapper(SerialCommand.STATELATCH, "program statelatch 1," + chan1_state.ToString() + "," + duration1_value.ToString());

                // Channel 2 is written only after channel 1 succeeded, and only for two-channel
                // parents. Its result becomes the method's result.
                if (success && bUseTwoChannels)
                {
                    status.Text = "Writing state change latch 2 settings";


                    //Set latch 2 states.
                    if (bUseTwoChannels)
                    {
                        if (latch2.SelectedIndex == 0)
                        {
                            duration2_value = chan2_state = 0;
                        }
                        else
                        {
                            chan2_state = (byte)(latch2.SelectedIndex == 2 ? 1 : 0);
                            byte.TryParse(duration2.Text, out duration2_value);
                        }
                    }

                    success = SendCommandWrapper(SerialCommand.STATELATCH, "program statelatch 2," + chan2_state.ToString() + "," + duration2_value.ToString());
                }

                if (success)
                {
                    status.Text = "Success";
                }
                else
                {
                    status.Text = "Timed out setting latch settings";
                }
            }

            return success;
        }

        private void GET_DebounceSettings()
        {
            bool success = false;

            status.Text = "Getting debounce values...";

            // Uses the same dispatch as GET_LatchSettings, calling RC_readDebounce or sending
            // "program debounce" with no arguments.
            if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
            {
                success = parent_a2.RC_readDebounce();
            }
            else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
            {
                success = parent_hart.RC_readDebounce();
            }
            else
            {
                success = SendCommandWrapper(SerialCommand.DEBOUNCE, "program debounce");
            }

            if (success)
            {
                status.Text = "Success";
            }
            else
            {
                status.Text = "Timed out reading debounce values";
            }
        }

        public bool SET_DebounceSettings()
        {
            bool success = false;

            // Debounce input Settings

            status.Text = "Setting debounce values...";

            // Each debounce box is read as milliseconds and clamped, and the box is rewritten if
            // the value changed; the value is then sent.
            ushort[] debounce_Value = new ushort[2];

            // Text that is not a whole number from 0 to 65535, such as "abc", "-5" or "70000",
            // becomes 0.
            if (!ushort.TryParse(debounce_Values[0].Text, out debounce_Value[0]))
            {
                debounce_Value[0] = 0;
            }

            // Check for maximum limit of 1s.
            if (debounce_Value[0] > 1000)
            {
                // Values above 1000 are capped, and the box is rewritten so it shows what is sent.
                // Example: "1500" becomes 1000.
                debounce_Value[0] = 1000;
                debounce_Values[0].Text = "1000";
            }

            // The second value is read only for two-channel parents, the only case where
            // debounce_Values has a second element. Otherwise it stays 0 and is never sent.
            if (bUseTwoChannels)
            {
                if (!ushort.TryParse(debounce_Values[1].Text, out debounce_Value[1]))
                {
                    debounce_Value[1] = 0;
                }

                // Check for maximum limit of 1s.
                if (debounce_Value[1] > 1000)
                {
                    debounce_Value[1] = 1000;
                    debounce_Values[1].Text = "1000";
                }
            }

            // Send command.
            if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
            {
                //Set debounce with remote config method.
                success = parent_a2.RC_writeDebounce(debounce_Value[0]);

            }
            else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
            {
                //Set debounce with remote config method.
                success = parent_hart.RC_writeDebounce(debounce_Value[0]);

            }
            else
            {
                //Set debounce with program command method.

                if (bUseTwoChannels)
                {
                    // Both values go out space-separated, for example "program debounce 20 1000".
                    success = SendCommandWrapper(SerialCommand.DEBOUNCE, "program debounce " + debounce_Value[0].ToString() + " " + debounce_Value[1].ToString());
                }
                else
                {
                    success = SendCommandWrapper(SerialCommand.DEBOUNCE, "program debounce " + debounce_Value[0].ToString());
                }

                // Only the serial path sets a final status; the remote-config path leaves "Setting
                // debounce values..." in place.
                if (success)
                {
                    status.Text = "Success";
                }
                else
                {
                    status.Text = "Timed out setting debounce values";
                }
            }

            return success;
        }

        public void FILL_Mode(int channel, int mode)
        {
            // Selects a channel's mode from a device mode code. The SelectedIndexChanged handler
            // is detached while the index changes, so its Flow mirroring cannot push this
            // channel's mode onto the other channel during a read. The run-state and debounce
            // enables that the handler would have set are applied by hand instead.
            if (!bApplying)
            {
                if (channel == 1)
                {
                    // Removing a newly created EventHandler works because delegates compare equal
                    // by target and method.
                    cbMode1.SelectedIndexChanged -= new System.EventHandler(this.cbMode1_SelectedIndexChanged);
                    if (mode == DIN_MODE_COUNT_FREQ)
                    {
                        cbMode1.SelectedIndex = DIN_MODE_COUNT_FREQ_INDEX;
                    }
                    else if (DIN_MODE_FLOW == mode)
                    {
                        // Code 1 (Flow) becomes index 2 when flow is supported, and no selection
                        // (-1) otherwise. A code other than 0, 1 or 2 leaves the current selection
                        // unchanged.
                        cbMode1.SelectedIndex = bIsFlowModeSupported ? DIN_MODE_FLOW_INDEX : -1;
                    }
                    else if (DIN_MODE_RUNTIME == mode)
                    {
                        // Code 2 (Runtime) becomes index 1 when runtime is supported, and no
                        // selection otherwise.
                        cbMode1.SelectedIndex = bIsRuntimeModeSupported ? DIN_MODE_RUNTIME_INDEX : -1;
                    }
                    // Run state is editable only in Runtime mode, and debounce only when run state
                    // is not.
                    cbRunState1.Enabled = (DIN_MODE_RUNTIME_INDEX == this.cbMode1.SelectedIndex);
                    this.debounce0.Enabled = !cbRunState1.Enabled;
                    cbMode1.SelectedIndexChanged += new System.EventHandler(this.cbMode1_SelectedIndexChanged);
                }
                else if (channel == 2 && bUseTwoChannels)
                {
                    cbMode2.SelectedIndexChanged -= new System.EventHandler(this.cbMode2_SelectedIndexChanged);
                    if (mode == DIN_MODE_COUNT_FREQ)
                    {
                        cbMode2.SelectedIndex = DIN_MODE_COUNT_FREQ_INDEX;
                    }
                    else if (DIN_MODE_FLOW == mode)
                    {
                        cbMode2.SelectedIndex = bIsFlowModeSupported ? DIN_MODE_FLOW_INDEX : -1;
                    }
                    else if (DIN_MODE_RUNTIME == mode)
                    {
                        cbMode2.SelectedIndex = bIsRuntimeModeSupported ? DIN_MODE_RUNTIME_INDEX : -1;
                    }
                    // Same enables as channel 1, with bUseTwoChannels required for both.
                    cbRunState2.Enabled = bUseTwoChannels && (DIN_MODE_RUNTIME_INDEX == this.cbMode2.SelectedIndex);
                    this.debounce1.Enabled = bUseTwoChannels && !cbRunState2.Enabled;
                    cbMode2.SelectedIndexChanged += new System.EventHandler(this.cbMode2_SelectedIndexChanged);
                }
            }

        }

        public void FILL_RunState(int channel, int runstate)
        {
            if (!bApplying)
            {
                if (channel == 1)
                {
                    // The device value is used directly as the index, since 0 and 1 match the Open
                    // and Closed positions. The handler is then called to refresh the enables.
                    // Unlike FILL_Mode, that call can mirror a Flow mode onto the other channel.
                    this.cbRunState1.SelectedIndex = runstate;
                    this.cbMode1_SelectedIndexChanged(this, new EventArgs());
                }
                else if (channel == 2 && bUseTwoChannels)
                {
                    this.cbRunState2.SelectedIndex = runstate;
                    this.cbMode2_SelectedIndexChanged(this, new EventArgs());
                }
            }
        }

        public void FILL_Flow_KFactor(int channel, float kfactor)
        {
            if (!bApplying)
            {
                if (channel == 1)
                {
                    // float.ToString writes the current culture's number format, which is the same
                    // format float.TryParse reads back in SET_ModeSettings.
                    this.tbDIN1KFactor.Text = kfactor.ToString();
                }
                else if (channel == 2 && bUseTwoChannels)
                {
                    this.tbDIN2KFactor.Text = kfactor.ToString();
                }
            }
        }

        public void FILL_Flow_Gate_Time(int channel, uint gate)
        {
            if (!bApplying)
            {
                if (channel == 1)
                {
                    // Shown as given. SET_ModeSettings writes it back only if it lies within 1 to
                    // 300.
                    this.tbDIN1FlowGate.Text = gate.ToString();
                }
                else if (channel == 2 && bUseTwoChannels)
                {
                    this.tbDIN2FlowGate.Text = gate.ToString();
                }
            }
        }

        // Sets the K Factor units selection index for the given channel.
        public void FILL_Flow_KFactor_Units(int channel, int ind)
        {
            // The index goes straight to the ComboBox, whose list holds 8 units, so it must lie
            // between -1 and 7 for the ComboBox to accept it.
            if (!bApplying)
            {
                if (channel == 1)
                {
                    this.cbDIN1KFactorUnits.SelectedIndex = ind;
                }
                else if (channel == 2 && bUseTwoChannels)
                {
                    this.cbDIN2KFactorUnits.SelectedIndex = ind;
                }
            }
        }

        // Sets the total volume units selection index for the given charnnel.
        public void FILL_Flow_Total_Units(int channel, int ind)
        {
            if (!bApplying)
            {
                if (channel == 1)
                {
                    // The total-units list has 9 entries (indices 0 to 8, with Acre-Feet last),
                    // one more than the other unit lists. An index of 9 or more selects nothing
                    // instead of reaching the ComboBox. Example: 8 selects Acre-Feet, and 9 gives
                    // -1.
                    if (ind < cbDIN1TotalUnits.Items.Count)
                    {
                        this.cbDIN1TotalUnits.SelectedIndex = ind;
                    }
                    else
                    {
                        this.cbDIN1TotalUnits.SelectedIndex = -1;
                    }
                }
                else if (channel == 2 && bUseTwoChannels)
                {
                    if (ind < cbDIN2TotalUnits.Items.Count)
                    {
                        this.cbDIN2TotalUnits.SelectedIndex = ind;
                    }
                    else
                    {
                        this.cbDIN2TotalUnits.SelectedIndex = -1;
                    }
                }
            }
        }

        // Sets the flow rate units selection for the given channel.
        public void FILL_Flow_Rate_Units(int channel, int ind)
        {
            // Same range rule as K-factor units: 8 entries, indices 0 to 7.
            if (!bApplying)
            {
                if (channel == 1)
                {
                    this.cbDIN1RateVolUnits.SelectedIndex = ind;
                }
                else if (channel == 2 && bUseTwoChannels)
                {
                    this.cbDIN2RateVolUnits.SelectedIndex = ind;
                }
            }
        }

        // Sets the flow rate timebase units selection for the given channel.
        public void FILL_Flow_Timebase_Units(int channel, int ind)
        {
            // The timebase list has four entries, Seconds through Days, so the index must lie
            // within 0 to 3.
            if (!bApplying)
            {
                if (channel == 1)
                {
                    this.cbDIN1RateTimeUnits.SelectedIndex = ind;
                }
                else if (channel == 2 && bUseTwoChannels)
                {
                    this.cbDIN2RateTimeUnits.SelectedIndex = ind;
                }
            }
        }

        // GET Digital Input Mode and Flow Settings
        private void GET_ModeSettings()
        {
            // There is nothing to read when count/frequency is the only mode available.
            if (!bIsRuntimeModeSupported && !bIsFlowModeSupported)
            {
                return;
            }

            bool success = false;

            // Flow amd Run Mode Settings
            status.Text = "Reading digital input mode and flow settings...";

            // Remote config reads all mode and flow settings in one RC_ call; the serial path
            // sends one query per setting.
            if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
            {
                success = parent_a2.RC_readModeSettings();
            }
            else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
            {
                success = parent_hart.RC_readModeSettings();
            }
            else
            {
                // Each later query runs only if every earlier one succeeded, so the first timeout
                // ends the chain and the status reports it. Run state is queried only if runtime
                // is supported, and the six flow queries only if flow is supported.
                success = SendCommandWrapper(SerialCommand.DIN_MODE, "program din_mode");

                if (bIsRuntimeModeSupported)
                {
                    if (success)
                    {
                        success = SendCommandWrapper(SerialCommand.DIN_RUN_STATE, "program run_state");
                    }
                }

                if (bIsFlowModeSupported)
                {
                    // Get the K-Factors
                    if (success)
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_KFACTOR, "program flow_kfactor");
                    }

                    // Get the K-Factor Units
                    if (success)
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_KFACTOR_UNITS, "program flow_kfactor_units");
                    }

                    // Get the Total Units
                    if (success)
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_TOTAL_UNITS, "program flow_total_units");
                    }

                    // Get the Rate Units
                    if (success)
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_RATE_UNITS, "program flow_rate_units");
                    }

                    // Get the Timebase Units
                    if (success)
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_TIMEBASE_UNITS, "program flow_timebase_units");
                    }

                    // Get the Instantaneous Flow Rate Gate Time
                    if (success)
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_GATE_TIME, "program flow_gate_time");
                    }
                }
            }

            if (success)
            {
                status.Text = "Success";
            }
            else
            {
                status.Text = "Timed out reading digital input mode settings";
            }
        }

        public bool SET_ModeSettings()
        {
            // Returns false without writing anything when neither extra mode is supported.
            // Otherwise channel 1's settings are written, then channel 2's for two-channel
            // parents.
            if (!bIsRuntimeModeSupported && !bIsFlowModeSupported)
            {
                return false;
            }

            // success starts true, and each step runs only while it stays true, so the first
            // failure skips everything after it.
            bool success = true;

            // Configure the mode settings

            status.Text = "Writing mode and flow settings";

            // Index to code: Count/Freq (0) and no selection (-1) both send 0, Runtime (1) sends
            // 2, and Flow (2) sends 1.
            int intDIN1Mode = DIN_MODE_COUNT_FREQ_INDEX;
            if (DIN_MODE_RUNTIME_INDEX == this.cbMode1.SelectedIndex)
            {
                intDIN1Mode = DIN_MODE_RUNTIME;
            }
            else if (DIN_MODE_FLOW_INDEX == this.cbMode1.SelectedIndex)
            {
                intDIN1Mode = DIN_MODE_FLOW;
            }

            // Run state is forced to 0 for Count/Freq. It is sent only for Runtime below, where
            // the selected Open/Closed index is the value.
            int intDIN1RunState = (cbMode1.SelectedIndex == 0) ? 0 : cbRunState1.SelectedIndex;

            // DIN Run State (needs to be set prior to DIN Mode)
            if (this.bIsRuntimeModeSupported && intDIN1Mode == DIN_MODE_RUNTIME)
            {
                if (success)
                {

                    // Every write here uses the frmA2 or frmA2hart RC_ call when that parent is in
                    // remote config, and the serial program command otherwise.
                    if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                    {
                        success = parent_a2.RC_SetRunState(1, (byte)intDIN1RunState);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                    {
                        success = parent_hart.RC_SetRunState(1, (byte)intDIN1RunState);
                    }
                    else
                    {
                        success = SendCommandWrapper(SerialCommand.DIN_RUN_STATE, "program run_state 1," + intDIN1RunState.ToString());
                    }
                }
            }

            // DIN Modes
            if (success)
            {
                if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                {
                    success = parent_a2.RC_SetDinMode(1, (byte)intDIN1Mode);
                }
                else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                {
                    success = parent_hart.RC_SetDinMode(1, (byte)intDIN1Mode);
                }
                else
                {
                    // Example of the serial path: Flow on input 1 sends "program din_mode 1,1".
                    success = SendCommandWrapper(SerialCommand.DIN_MODE, "program din_mode 1," + intDIN1Mode.ToString());
                }
            }

            // Flow parameters are written only when channel 1 is in Flow mode and flow is
            // supported.
            if (this.bIsFlowModeSupported && intDIN1Mode == DIN_MODE_FLOW)
            {

                float fKval;
                uint uiGateTime;

                // Flow K-Factor (must be greater than 0)
                if (success && (float.TryParse(this.tbDIN1KFactor.Text, out fKval)) && fKval > FLOW_KFACTOR_MIN_VALUE)
                {
                    // A K-factor that does not parse, or is 0 or less, is skipped rather than
                    // treated as an error. success keeps its value and the unit writes still run.
                    // Example: "4" sends "program flow_kfactor 1,4", while "0" sends nothing.
                    if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                    {
                        success = parent_a2.RC_SetKfactor(1, fKval);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                    {
                        success = parent_hart.RC_SetKfactor(1, fKval);
                    }
                    else
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_KFACTOR, "program flow_kfactor 1," + fKval.ToString());
                    }
                }

                // Flow K-Factor Units
                if (success && this.cbDIN1KFactorUnits.SelectedIndex >= 0)
                {
                    // Unit writes send the selected index itself as the unit code, and are skipped
                    // when nothing is selected (-1).
                    if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                    {
                        success = parent_a2.RC_SetKfactorUnits(1, (byte)this.cbDIN1KFactorUnits.SelectedIndex);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                    {
                        success = parent_hart.RC_SetKfactorUnits(1, (byte)this.cbDIN1KFactorUnits.SelectedIndex);
                    }
                    else
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_KFACTOR_UNITS, "program flow_kfactor_units 1," + this.cbDIN1KFactorUnits.SelectedIndex.ToString());
                    }
                }

                // Flow Total Volume Units
                if (success && this.cbDIN1TotalUnits.SelectedIndex >= 0)
                {
                    if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                    {
                        success = parent_a2.RC_SetFlowTotalUnits(1, (byte)this.cbDIN1TotalUnits.SelectedIndex);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                    {
                        success = parent_hart.RC_SetFlowTotalUnits(1, (byte)this.cbDIN1TotalUnits.SelectedIndex);
                    }
                    else
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_TOTAL_UNITS, "program flow_total_units 1," + this.cbDIN1TotalUnits.SelectedIndex.ToString());
                    }
                }

                // Flow Rate Units
                if (success && this.cbDIN1RateVolUnits.SelectedIndex >= 0)
                {
                    if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                    {
                        success = parent_a2.RC_SetFlowRateUnits(1, (byte)this.cbDIN1RateVolUnits.SelectedIndex);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                    {
                        success = parent_hart.RC_SetFlowRateUnits(1, (byte)this.cbDIN1RateVolUnits.SelectedIndex);
                    }
                    else
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_RATE_UNITS, "program flow_rate_units 1," + this.cbDIN1RateVolUnits.SelectedIndex.ToString());
                    }
                }

                // Flow Timebase Units
                if (success && this.cbDIN1RateTimeUnits.SelectedIndex >= 0)
                {
                    if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                    {
                        success = parent_a2.RC_SetTimebaseUnits(1, (byte)this.cbDIN1RateTimeUnits.SelectedIndex);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                    {
                        success = parent_hart.RC_SetTimebaseUnits(1, (byte)this.cbDIN1RateTimeUnits.SelectedIndex);
                    }
                    else
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_TIMEBASE_UNITS, "program flow_timebase_units 1," + this.cbDIN1RateTimeUnits.SelectedIndex.ToString());
                    }
                }

                // Flow Instantaneous Gate Time
                if (success && (uint.TryParse(this.tbDIN1FlowGate.Text, out uiGateTime)) && (uiGateTime >= FLOW_GATE_TIME_MIN_VALUE) && (uiGateTime <= FLOW_GATE_TIME_MAX_VALUE))
                {
                    // Gate time is written only if it parses as a whole number from 1 to 300, a
                    // range the ushort cast holds without loss. Example: "60" sends "program
                    // flow_gate_time 1,60"; "0" or "301" sends nothing.
                    if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                    {
                        success = parent_a2.RC_SetGateTime(1, (ushort)uiGateTime);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                    {
                        success = parent_hart.RC_SetGateTime(1, (ushort)uiGateTime);
                    }
                    else
                    {
                        success = SendCommandWrapper(SerialCommand.FLOW_GATE_TIME, "program flow_gate_time 1," + uiGateTime.ToString());
                    }
                }
            }

            if (this.bUseTwoChannels)
            {
                // Channel 2 repeats channel 1's steps and index-to-code mapping with channel
                // number 2, still gated on success from channel 1.
                int intDIN2Mode = DIN_MODE_COUNT_FREQ_INDEX;
                if (DIN_MODE_RUNTIME_INDEX == this.cbMode2.SelectedIndex)
                {
                    intDIN2Mode = DIN_MODE_RUNTIME;
                }
                else if (DIN_MODE_FLOW_INDEX == this.cbMode2.SelectedIndex)
                {
                    intDIN2Mode = DIN_MODE_FLOW;
                }

                int intDIN2RunState = (cbMode2.SelectedIndex == 0) ? 0 : cbRunState2.SelectedIndex;

                // DIN2 Run State (needs to be set prior to DIN Mode)
                if (this.bIsRuntimeModeSupported && intDIN2Mode == DIN_MODE_RUNTIME)
                {
                    if (success)
                    {
                        if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                        {
                            success = parent_a2.RC_SetRunState(2, (byte)intDIN2RunState);
                        }
                        else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                        {
                            success = parent_hart.RC_SetRunState(2, (byte)intDIN2RunState);
                        }
                        else
                        {
                            success = SendCommandWrapper(SerialCommand.DIN_RUN_STATE, "program run_state 2," + intDIN2RunState.ToString());
                        }
                    }
                }

                // DIN2 Modes
                if (success)
                {
                    if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                    {
                        success = parent_a2.RC_SetDinMode(2, (byte)intDIN2Mode);
                    }
                    else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                    {
                        success = parent_hart.RC_SetDinMode(2, (byte)intDIN2Mode);
                    }
                    else
                    {
                        success = SendCommandWrapper(SerialCommand.DIN_MODE, "program din_mode 2," + intDIN2Mode.ToString());
                    }
                }

                // Channel-2 flow parameters follow the same skip rules as channel 1: K-factor
                // above 0, gate 1 to 300, and units only when selected.
                if (this.bIsFlowModeSupported && intDIN2Mode == DIN_MODE_FLOW)
                {

                    float fKval;
                    uint uiGateTime;

                    // Flow K-Factor (must be greater than 0)
                    if (success && (float.TryParse(this.tbDIN2KFactor.Text, out fKval)) && (fKval > FLOW_KFACTOR_MIN_VALUE))
                    {
                        if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                        {
                            success = parent_a2.RC_SetKfactor(2, fKval);
                        }
                        else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                        {
                            success = parent_hart.RC_SetKfactor(2, fKval);
                        }
                        else
                        {
                            success = SendCommandWrapper(SerialCommand.FLOW_KFACTOR, "program flow_kfactor 2," + fKval.ToString());
                        }
                    }

                    // Flow K-Factor Units
                    if (success && this.cbDIN2KFactorUnits.SelectedIndex >= 0)
                    {
                        if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                        {
                            success = parent_a2.RC_SetKfactorUnits(2, (byte)this.cbDIN2KFactorUnits.SelectedIndex);
                        }
                        else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                        {
                            success = parent_hart.RC_SetKfactorUnits(2, (byte)this.cbDIN2KFactorUnits.SelectedIndex);
                        }
                        else
                        {
                            success = SendCommandWrapper(SerialCommand.FLOW_KFACTOR_UNITS, "program flow_kfactor_units 2," + this.cbDIN2KFactorUnits.SelectedIndex.ToString());
                        }
                    }

                    // Flow Total Volume Units
                    if (success && this.cbDIN2TotalUnits.SelectedIndex >= 0)
                    {
                        if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                        {
                            success = parent_a2.RC_SetFlowTotalUnits(2, (byte)this.cbDIN2TotalUnits.SelectedIndex);
                        }
                        else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                        {
                            success = parent_hart.RC_SetFlowTotalUnits(2, (byte)this.cbDIN2TotalUnits.SelectedIndex);
                        }
                        else
                        {
                            success = SendCommandWrapper(SerialCommand.FLOW_TOTAL_UNITS, "program flow_total_units 2," + this.cbDIN2TotalUnits.SelectedIndex.ToString());
                        }
                    }

                    // Flow Rate Units
                    if (success && this.cbDIN2RateVolUnits.SelectedIndex >= 0)
                    {
                        if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                        {
                            success = parent_a2.RC_SetFlowRateUnits(2, (byte)this.cbDIN2RateVolUnits.SelectedIndex);
                        }
                        else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                        {
                            success = parent_hart.RC_SetFlowRateUnits(2, (byte)this.cbDIN2RateVolUnits.SelectedIndex);
                        }
                        else
                        {
                            success = SendCommandWrapper(SerialCommand.FLOW_RATE_UNITS, "program flow_rate_units 2," + this.cbDIN2RateVolUnits.SelectedIndex.ToString());
                        }
                    }

                    // Flow Timebase Units
                    if (success && this.cbDIN2RateTimeUnits.SelectedIndex >= 0)
                    {
                        if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                        {
                            success = parent_a2.RC_SetTimebaseUnits(2, (byte)this.cbDIN2RateTimeUnits.SelectedIndex);
                        }
                        else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                        {
                            success = parent_hart.RC_SetTimebaseUnits(2, (byte)this.cbDIN2RateTimeUnits.SelectedIndex);
                        }
                        else
                        {
                            success = SendCommandWrapper(SerialCommand.FLOW_TIMEBASE_UNITS, "program flow_timebase_units 2," + this.cbDIN2RateTimeUnits.SelectedIndex.ToString());
                        }
                    }

                    // Flow Instantaneous Gate Time
                    if (success && (uint.TryParse(this.tbDIN2FlowGate.Text, out uiGateTime)) && (uiGateTime >= FLOW_GATE_TIME_MIN_VALUE) && (uiGateTime <= FLOW_GATE_TIME_MAX_VALUE))
                    {
                        if (parent_a2 != null && parent_a2.bRemoteConfig)     // S&F Pro
                        {
                            success = parent_a2.RC_SetGateTime(2, (ushort)uiGateTime);
                        }
                        else if (parent_hart != null && parent_hart.bRemoteConfig)     // S&FMB
                        {
                            success = parent_hart.RC_SetGateTime(2, (ushort)uiGateTime);
                        }
                        else
                        {
                            success = SendCommandWrapper(SerialCommand.FLOW_GATE_TIME, "program flow_gate_time 2," + uiGateTime.ToString());
                        }
                    }
                }
            }


            // One status message covers every step, so the text does not say which write failed.
            if (success)
            {
                status.Text = "Success";
            }
            else
            {
                status.Text = "Timed out writing mode and run state";
            }

            return success;
        }

        private void cbMode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps channel 1's controls in step with its mode. Run state is enabled only for
            // Runtime (index 1), debounce only when run state is off, and the flow fields only for
            // Flow (index 2).
            cbRunState1.Enabled = (1 == cbMode1.SelectedIndex);
            this.debounce0.Enabled = !cbRunState1.Enabled;

            bool chan1FlowSettingsEnabled = (2 == cbMode1.SelectedIndex);
            bool flowSettingsEnabled = chan1FlowSettingsEnabled || (2 == cbMode2.SelectedIndex);

            this.lblFlowInput1.Enabled = chan1FlowSettingsEnabled;
            this.tbDIN1KFactor.Enabled = chan1FlowSettingsEnabled;
            this.tbDIN1FlowGate.Enabled = chan1FlowSettingsEnabled;
            this.cbDIN1KFactorUnits.Enabled = chan1FlowSettingsEnabled;
            this.cbDIN1TotalUnits.Enabled = chan1FlowSettingsEnabled;
            this.cbDIN1RateVolUnits.Enabled = chan1FlowSettingsEnabled;
            this.cbDIN1RateTimeUnits.Enabled = chan1FlowSettingsEnabled;

            // With two channels, Flow on either input forces both inputs to the same mode.
            // Example: setting input 1 to Flow while input 2 is Count/Freq sets cbMode2 to 2. The
            // nested handlers then see equal modes and stop, so the mirroring does not loop.
            if (flowSettingsEnabled && bUseTwoChannels && cbMode1.SelectedIndex != cbMode2.SelectedIndex)
            {
                cbMode2.SelectedIndex = cbMode1.SelectedIndex;
                // Setting SelectedIndex has already raised cbMode2_SelectedIndexChanged. This
                // direct call runs it again with the modes already equal, so it only recomputes
                // the enables.
                cbMode2_SelectedIndexChanged(sender, e);
            }
        }

        private void cbMode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of cbMode1_SelectedIndexChanged for channel 2. Differences: debounce1 also
            // needs bUseTwoChannels, and the channel-2 flow fields enable when either channel is
            // in Flow mode.
            cbRunState2.Enabled = (1 == cbMode2.SelectedIndex);
            this.debounce1.Enabled = bUseTwoChannels && !cbRunState2.Enabled;

            bool flowSettingsEnabled = (2 == cbMode2.SelectedIndex) || (2 == cbMode1.SelectedIndex);

            this.lblFlowInput2.Enabled = flowSettingsEnabled;
            this.tbDIN2KFactor.Enabled = flowSettingsEnabled;
            this.tbDIN2FlowGate.Enabled = flowSettingsEnabled;
            this.cbDIN2KFactorUnits.Enabled = flowSettingsEnabled;
            this.cbDIN2TotalUnits.Enabled = flowSettingsEnabled;
            this.cbDIN2RateVolUnits.Enabled = flowSettingsEnabled;
            this.cbDIN2RateTimeUnits.Enabled = flowSettingsEnabled;

            // Moving one input off Flow while the other is in Flow also moves the other input.
            // Example: input 1 in Flow and input 2 changed to Runtime sets input 1 to Runtime.
            if (flowSettingsEnabled && bUseTwoChannels && cbMode1.SelectedIndex != cbMode2.SelectedIndex)
            {
                cbMode1.SelectedIndex = cbMode2.SelectedIndex;
                cbMode1_SelectedIndexChanged(sender, e);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reads every setting group in turn with the controls locked. bApplying is cleared
            // first so the FILL_ methods accept the values read back. Each GET_ sets its own
            // status text, so the debounce read, which comes last, decides the final status line.
            lockButtons();

            bApplying = false;

            if (bIsRuntimeModeSupported || bIsFlowModeSupported)
            {
                GET_ModeSettings();
            }

            // Latch and debounce settings are read whatever modes are supported.
            GET_LatchSettings();

            GET_DebounceSettings();

            unlockButtons();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Writes mode, latch and debounce settings in that order with bApplying set. The SET_
            // results are not checked, so a failure in one group does not stop the next.
            lockButtons();

            bApplying = true;

            if (bIsRuntimeModeSupported || bIsFlowModeSupported)
            {
                SET_ModeSettings();
            }

            SET_LatchSettings();

            SET_DebounceSettings();

            bApplying = false;

            // Reading back after writing refills the fields from the device and replaces the SET_
            // status messages with the read results. The refresh ends with its own unlockButtons,
            // so the call below runs a second time over the same selections.
            btnRefresh_Click(sender, e);

            unlockButtons();
        }

    }
}
