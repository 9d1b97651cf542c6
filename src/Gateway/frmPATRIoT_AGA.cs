/*
 * A Windows Forms window that configures and monitors up to four flow sensors, each with its own
 * settings and status controls. The constructor builds the controls, stores the owning form, and
 * then creates one flow-history window and one gas-composition window per sensor, numbered 1 to 4.
 * setOfflineMode reads the owner's offlineMode flag, enables or disables the action buttons
 * through toggleUI, clears the displayed values when offline, and passes the mode on to all four
 * gas-composition windows. SetVisibleCore keeps this form hidden and off the taskbar until
 * HasBeenShown is true, so calling Show on it early does not put it on screen. Pressing Ctrl+D
 * asks the owner to show its terminal.
 */
using System;
using System.ComponentModel;
using System.Management;
using System.Windows.Forms;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
        /// <summary>
        /// Flow-history windows for sensors 1 to 4, each built in the constructor with the matching
        /// sensor number and this form as its owner. They are public so code holding this form can
        /// reach a given sensor's history window directly.
        /// </summary>
        public frmPATRIoT_AGA_FlowHistory Sensor1FlowHistory;
        public frmPATRIoT_AGA_FlowHistory Sensor2FlowHistory;
        public frmPATRIoT_AGA_FlowHistory Sensor3FlowHistory;
        public frmPATRIoT_AGA_FlowHistory Sensor4FlowHistory;

        /// <summary>
        /// Gas-composition windows for sensors 1 to 4, built in the constructor like the history
        /// windows. setOfflineMode calls SetOfflineMode on all four without a null check, so it
        /// relies on the constructor having completed.
        /// </summary>
        public frmPATRIoT_AGA_GasCompositions Sensor1GasComps;
        public frmPATRIoT_AGA_GasCompositions Sensor2GasComps;
        public frmPATRIoT_AGA_GasCompositions Sensor3GasComps;
        public frmPATRIoT_AGA_GasCompositions Sensor4GasComps;

        /// <summary>
        /// Owning form. setOfflineMode reads its offlineMode flag and the Ctrl+D handler calls its
        /// ShowTerminal, so both need it to be non-null.
        /// </summary>
        public frmPATRIoT parent;
        frmNewBusyWait NewBusyWait;

        /// <summary>
        /// Gate read by SetVisibleCore: while false, every request to make the form visible is
        /// turned into a hide. It must be set to true before Show or Visible = true will put the
        /// form on screen.
        /// </summary>
        public bool HasBeenShown;

        private IContainer components;
        private Panel agaSettingsPanel;
        private Label lbAGAPollingInterval;
        private Label lblAGASensorCount;
        private Panel agaStatusPanel;
        private TextBox tbPollingInterval;
        private Button btnAGAStop;
        private Button btnAGARun;
        private Button btnRefresh;
        private Panel sensor1SettingsPanel;
        private Panel sensor1StatusPanel;
        private Label lblSensor1Model;
        private ComboBox cbSensor1Model;
        private TextBox tbSensor1ModbusID;
        private Label lblSensor1ModbusID;
        private ComboBox cbSensor1Type;
        private Label lblSensor1Type;
        private TextBox tbSensor1SpecificGravity;
        private Label lblSensor1SpecificGravity;
        private TextBox tbSensor1BaseCompressibility;
        private Label lblSensor1BaseCompressibility;
        private TextBox tbSensor1FlowCompressibility;
        private Label lblSensor1FlowCompressibility;
        private Label lblSensor1TapIsUpstream;
        private Label lblSensor1PipeMaterial;
        private Label lblSensor1OrificeMaterial;
        private TextBox tbSensor1PipeSize;
        private Label lblSensor1PipeSize;
        private TextBox tbSensor1OrificeSize;
        private Label lblSensor1OrificeSize;
        private TextBox tbSensor1BaseTemp;
        private Label lblSensor1BaseTemp;
        private TextBox tbSensor1OrificeTemp;
        private Label lblSensor1OrificeTemp;
        private TextBox tbSensor1PipeTemp;
        private Label lblSensor1PipeTemp;
        private Label AGAState;
        private Label lblAGAState;
        private Label sensor1Status;
        private Label lblSensor1Status;
        private Label sensor1Compressibility;
        private Label lblSensor1Compress;
        private Label sensor1BaseCompressibility;
        private Label lblSensor1BaseCompres;
        private Label sensor1FlowCompressibility;
        private Label lblSensor1FlowCompress;
        private Label sensor1SpecificGravity;
        private Label lblSensor1Gravity;
        private Label sensor1Flow;
        private Label lblSensor1Flow;
        private Panel sensor1TapPositionPanel;
        /// <summary>
        /// These tap-position buttons are protected internal, so unlike most controls here they can
        /// be reached from elsewhere in the assembly or from derived forms.
        /// </summary>
        protected internal RadioButton rbSensor1TapDownstream;
        protected internal RadioButton rbSensor1TapUpstream;
        private TextBox tbSensor1BasePressure;
        private Label lblSensor1BasePressure;
        private TextBox tbSensor1AtmosphericPressure;
        private Label lblSensor1AtmosphericPressure;
        private ComboBox cbSensor1PipeMaterial;
        private ComboBox cbSensor1OrificeMaterial;
        /// <summary>
        /// toggleUI only ever turns this button off. Coming back online does not re-enable it, so
        /// it stays disabled until some other code enables it.
        /// </summary>
        private Button btnApply;
        private Label sensor1FlowToday;
        private Label lblSensor1FlowToday;
        private Label sensor1FlowTotal;
        private Label lblSensor1FlowTotal;
        private Label sensor1SPUnits;
        private Label lblSensor1SPUnits;
        private Label sensor1DPUnits;
        private Label lblSensor1DPUnits;
        private Label sensor1TempUnits;
        private Label lblSensor1TempUnits;
        private ComboBox cbAGASensorCount;
        private Panel sensor2StatusPanel;
        private Label sensor2FlowToday;
        private Label lblSensor2FlowToday;
        private Label sensor2FlowTotal;
        private Label lblSensor2FlowTotal;
        private Label sensor2SPUnits;
        private Label lblSensor2SPUnits;
        private Label sensor2DPUnits;
        private Label lblSensor2DPUnits;
        private Label sensor2TempUnits;
        private Label lblSensor2TempUnits;
        private Label sensor2Compressibility;
        private Label lblSensor2Compress;
        private Label sensor2BaseCompressibility;
        private Label lblSensor2BaseCompress;
        private Label sensor2FlowCompressibility;
        private Label lblSensor2FlowCompress;
        private Label sensor2SpecificGravity;
        private Label lblSensor2Gravity;
        private Label sensor2Flow;
        private Label lblSensor2Flow;
        private Label sensor2Status;
        private Label lblSensor2Status;
        private Panel sensor2SettingsPanel;
        private ComboBox cbSensor2PipeMaterial;
        private ComboBox cbSensor2OrificeMaterial;
        private TextBox tbSensor2BasePressure;
        private Label lblSensor2BasePressure;
        private TextBox tbSensor2AtmosphericPressure;
        private Label lblSensor2AtmosphericPressure;
        private Panel panel2;
        protected internal RadioButton rbSensor2TapDownstream;
        protected internal RadioButton rbSensor2TapUpstream;
        private TextBox tbSensor2SpecificGravity;
        private Label lblSensor2SpecificGravity;
        private TextBox tbSensor2BaseCompressibility;
        private Label lblSensor2BaseCompressibility;
        private TextBox tbSensor2FlowCompressibility;
        private Label lblSensor2FlowCompressibility;
        private Label lblSensor2TapPosition;
        private Label lblSensor2PipeMaterial;
        private Label lblSensor2OrificeMaterial;
        private TextBox tbSensor2PipeSize;
        private Label lblSensor2PipeSize;
        private TextBox tbSensor2OrificeSize;
        private Label lblSensor2OrificeSize;
        private TextBox tbSensor2BaseTemp;
        private Label lblSensor2BaseTemp;
        private TextBox tbSensor2OrificeTemp;
        private Label lblSensor2OrificeTemp;
        private TextBox tbSensor2PipeTemp;
        private Label lblSensor2PipeTemp;
        private TextBox tbSensor2ModbusID;
        private Label lblSensor2ModbusID;
        private ComboBox cbSensor2Model;
        private Label lblSensor2Model;
        private Panel agaTableContainer;
        private TableLayoutPanel agaTableLayoutPanel;
        private Label lblSensor1SettingsTitle;
        private Label lblSensor1StatusTitle;
        private Label lblSensor2SettingsTitle;
        private Label lblSensor2StatusTitle;
        private Panel sensor3StatusPanel;
        private Label lblSensor3StatusTitle;
        private Label sensor3FlowToday;
        private Label lblSensor3FlowToday;
        private Label sensor3FlowTotal;
        private Label lblSensor3FlowTotal;
        private Label sensor3SPUnits;
        private Label lblSensor3SPUnits;
        private Label sensor3DPUnits;
        private Label lblSensor3DPUnits;
        private Label sensor3TempUnits;
        private Label lblSensor3TempUnits;
        private Label sensor3Compressibility;
        private Label lblSensor3Compress;
        private Label sensor3BaseCompressibility;
        private Label lblSensor3BaseCompress;
        private Label sensor3FlowCompressibility;
        private Label lblSensor3FlowCompress;
        private Label sensor3SpecificGravity;
        private Label lblSensor3Gravity;
        private Label sensor3Flow;
        private Label lblSensor3Flow;
        private Label sensor3Status;
        private Label lblSensor3Status;
        private Panel sensor3SettingsPanel;
        private Label lblSensor3SettingsTitle;
        private ComboBox cbSensor3PipeMaterial;
        private ComboBox cbSensor3OrificeMaterial;
        private TextBox tbSensor3BasePressure;
        private Label lblSensor3BasePressure;
        private TextBox tbSensor3AtmosphericPressure;
        private Label lblSensor3AtmosphericPressure;
        private Panel panel3;
        protected internal RadioButton rbSensor3TapDownstream;
        protected internal RadioButton rbSensor3TapUpstream;
        private TextBox tbSensor3SpecificGravity;
        private Label lblSensor3SpecificGravity;
        private TextBox tbSensor3BaseCompressibility;
        private Label lblSensor3BaseCompressibility;
        private TextBox tbSensor3FlowCompressibility;
        private Label lblSensor3FlowCompressibility;
        private Label lblSensor3TapPosition;
        private Label lblSensor3PipeMaterial;
        private Label lblSensor3OrificeMaterial;
        private TextBox tbSensor3PipeSize;
        private Label lblSensor3PipeSize;
        private TextBox tbSensor3OrificeSize;
        private Label lblSensor3OrificeSize;
        private TextBox tbSensor3BaseTemp;
        private Label lblSensor3BaseTemp;
        private TextBox tbSensor3OrificeTemp;
        private Label lblSensor3OrificeTemp;
        private TextBox tbSensor3PipeTemp;
        private Label lblSensor3PipeTemp;
        private TextBox tbSensor3ModbusID;
        private Label lblSensor3ModbusID;
        private ComboBox cbSensor3Model;
        private Label lblSensor3Model;
        private Panel sensor4StatusPanel;
        private Label lblSensor4StatusTitle;
        private Label sensor4FlowToday;
        private Label lblSensor4FlowToday;
        private Label sensor4FlowTotal;
        private Label lblSensor4FlowTotal;
        private Label sensor4SPUnits;
        private Label lblSensor4SPUnits;
        private Label sensor4DPUnits;
        private Label lblSensor4DPUnits;
        private Label sensor4TempUnits;
        private Label lblSensor4TempUnits;
        private Label sensor4Compressibility;
        private Label lblSensor4Compress;
        private Label sensor4BaseCompressibility;
        private Label lblSensor4BaseCompress;
        private Label sensor4FlowCompressibility;
        private Label lblSensor4FlowCompress;
        private Label sensor4SpecificGravity;
        private Label lblSensor4Gravity;
        private Label sensor4Flow;
        private Label lblSensor4Flow;
        private Label sensor4Status;
        private Label lblSensor4Status;
        private Panel sensor4SettingsPanel;
        private Label lblSensor4SettingsTitle;
        private ComboBox cbSensor4PipeMaterial;
        private ComboBox cbSensor4OrificeMaterial;
        private TextBox tbSensor4BasePressure;
        private Label lblSensor4BasePressure;
        private TextBox tbSensor4AtmosphericPressure;
        private Label lblSensor4AtmosphericPressure;
        private Panel panel4;
        protected internal RadioButton rbSensor4TapDownstream;
        protected internal RadioButton rbSensor4TapUpstream;
        private TextBox tbSensor4SpecificGravity;
        private Label lblSensor4SpecificGravity;
        private TextBox tbSensor4BaseCompressibility;
        private Label lblSensor4BaseCompressibility;
        private TextBox tbSensor4FlowCompressibility;
        private Label lblSensor4FlowCompressibility;
        private Label lblSensor4TapPosition;
        private Label lblSensor4PipeMaterial;
        private Label lblSensor4OrificeMaterial;
        private TextBox tbSensor4PipeSize;
        private Label lblSensor4PipeSize;
        private TextBox tbSensor4OrificeSize;
        private Label lblSensor4OrificeSize;
        private TextBox tbSensor4BaseTemp;
        private Label lblSensor4BaseTemp;
        private TextBox tbSensor4OrificeTemp;
        private Label lblSensor4OrificeTemp;
        private TextBox tbSensor4PipeTemp;
        private Label lblSensor4PipeTemp;
        private TextBox tbSensor4ModbusID;
        private Label lblSensor4ModbusID;
        private ComboBox cbSensor4Model;
        private Label lblSensor4Model;
        private Button btnSensor1ClearFlow;
        private Button btnSensor4ClearFlow;
        private Button btnSensor3ClearFlow;
        private Button btnSensor2ClearFlow;
        private Button btnSensor1SetDefaults;
        private Button btnSensor2SetDefaults;
        private Button btnSensor4SetDefaults;
        private Button btnSensor3SetDefaults;
        private Button btnSensor1FlowHistory;
        private Button btnSensor2FlowHistory;
        private Button btnSensor3FlowHistory;
        private Button btnSensor4FlowHistory;
        private Label sensor1PipeTempUnits;
        private Label sensor1PipeSizeUnits;
        private Label sensor1OrificeSizeUnits;
        private Label sensor1BasePressureUnits;
        private Label sensor1BaseTempUnits;
        private Label sensor1OrificeTempUnits;
        private Label sensor1AtmosphericUnits;
        private Panel panel1;
        /// <summary>
        /// Unit-system choice. Like the tap buttons, it is protected internal rather than private.
        /// </summary>
        protected internal RadioButton rbImperialUnits;
        protected internal RadioButton rbMetricUnits;
        private Label lblAGAUnits;
        private Label sensor4OrificeTempUnits;
        private Label sensor4BaseTempUnits;
        private Label sensor4BasePressureUnits;
        private Label sensor4OrificeSizeUnits;
        private Label sensor4PipeSizeUnits;
        private Label sensor4PipeTempUnits;
        private Label sensor3OrificeTempUnits;
        private Label sensor3BaseTempUnits;
        private Label sensor3BasePressureUnits;
        private Label sensor3OrificeSizeUnits;
        private Label sensor3PipeSizeUnits;
        private Label sensor3PipeTempUnits;
        private Label sensor2OrificeTempUnits;
        private Label sensor2BaseTempUnits;
        private Label sensor2BasePressureUnits;
        private Label sensor2OrificeSizeUnits;
        private Label sensor2PipeSizeUnits;
        private Label sensor2PipeTempUnits;
        private TableLayoutPanel sensor1TableLayout;
        private Panel sensor1CompressPanel;
        private Panel sensor1GasCompsPanel;
        private Button btnSensor1GasComp;
        private Label sensor2AtmosphericUnits;
        private Label sensor3AtmosphericUnits;
        private Label sensor4AtmosphericUnits;
        private ComboBox cbSensor2Type;
        private Label lblSensor2Type;
        private TableLayoutPanel sensor2TableLayout;
        private Panel sensor2CompressPanel;
        private Panel sensor2GasCompsPanel;
        private Button btnSensor2GasComp;
        private ComboBox cbSensor3Type;
        private Label lblSensor3Type;
        private TableLayoutPanel sensor3TableLayout;
        private Panel sensor3CompressPanel;
        private Panel sensor3GasCompsPanel;
        private Button btnSensor3GasComp;
        private ComboBox cbSensor4Type;
        private Label lblSensor4Type;
        private TableLayoutPanel sensor4TableLayout;
        private Panel sensor4CompressPanel;
        private Panel sensor4GasCompsPanel;
        private Button btnSensor4GasComp;
        private Label sensor2FlowThisHour;
        private Label lblSensor2FlowThisHour;
        private Label sensor1FlowThisHour;
        private Label lblSensor1FlowThisHour;
        private Label sensor3FlowThisHour;
        private Label lblSensor3FlowThisHour;
        private Label sensor4FlowThisHour;
        private Label lblSensor4FlowThisHour;

        /// <summary>
        /// Builds the form for the given owner. Order matters: controls first, then the owner
        /// reference, then the eight child windows, each told its sensor number and given this form
        /// as its owner.
        /// </summary>
        public frmPATRIoT_AGA(frmPATRIoT parent)
        {
            // Runs before anything else so every control field is populated before the later steps
            // or any method touches it.
            InitializeComponent();

            // Stored before the child windows are built, so it is already set when each child
            // receives this form.
            this.parent = parent;

            // The second argument is the sensor number, 1 to 4, matching the field's suffix.
            Sensor1FlowHistory = new frmPATRIoT_AGA_FlowHistory(this, 1);
            // Reading Handle forces the window's native handle to be created now instead of at
            // first display. The local variable is never read again; the read is done only for
            // this effect.
            IntPtr p1 = Sensor1FlowHistory.Handle;
            // Show is called right after the handle exists. The same three steps repeat for
            // sensors 2 to 4.
            Sensor1FlowHistory.Show();

            Sensor2FlowHistory = new frmPATRIoT_AGA_FlowHistory(this, 2);
            IntPtr p2 = Sensor2FlowHistory.Handle;
            Sensor2FlowHistory.Show();

            Sensor3FlowHistory = new frmPATRIoT_AGA_FlowHistory(this, 3);
            IntPtr p3 = Sensor3FlowHistory.Handle;
            Sensor3FlowHistory.Show();

            Sensor4FlowHistory = new frmPATRIoT_AGA_FlowHistory(this, 4);
            IntPtr p4 = Sensor4FlowHistory.Handle;
            Sensor4FlowHistory.Show();


            // The gas-composition windows follow the same pattern: build with the sensor number,
            // force the handle, then call Show. The numbering again runs 1 to 4.
            Sensor1GasComps = new frmPATRIoT_AGA_GasCompositions(this, 1);
            IntPtr p5 = Sensor1GasComps.Handle;
            Sensor1GasComps.Show();

            Sensor2GasComps = new frmPATRIoT_AGA_GasCompositions(this, 2);
            IntPtr p6 = Sensor2GasComps.Handle;
            Sensor2GasComps.Show();

            Sensor3GasComps = new frmPATRIoT_AGA_GasCompositions(this, 3);
            IntPtr p7 = Sensor3GasComps.Handle;
            Sensor3GasComps.Show();

            Sensor4GasComps = new frmPATRIoT_AGA_GasCompositions(this, 4);
            IntPtr p8 = Sensor4GasComps.Handle;
            Sensor4GasComps.Show();
        }

        /// <summary>
        /// Applies the owner's current offlineMode to this form and its gas-composition windows.
        /// For example, with offlineMode true: toggleUI(false) disables the buttons, status and
        /// units are cleared to "NA", settings are cleared, and each gas window gets
        /// SetOfflineMode. With offlineMode false, buttons other than Apply are re-enabled and
        /// nothing is cleared.
        /// </summary>
        public void setOfflineMode()
        {
            // The flag is negated because toggleUI takes "enable": offline means disabled.
            toggleUI(!parent.offlineMode);
            // Clearing runs only when going offline. Going online leaves whatever values are
            // currently shown.
            if (parent.offlineMode)
            {
                // "NA" is passed as the placeholder text for the cleared status values;
                // ClearAGAUnits below gets the same text.
                ClearAGAStatus("NA");
                ClearAGASettings();
                ClearAGAUnits("NA");
            }
            // These calls run in both modes, after this form's own state has been updated.
            Sensor1GasComps.SetOfflineMode();
            Sensor2GasComps.SetOfflineMode();
            Sensor3GasComps.SetOfflineMode();
            Sensor4GasComps.SetOfflineMode();
        }
        /// <summary>
        /// Sets Enabled on the run and stop buttons, on each sensor's set-defaults, clear-flow and
        /// flow-history buttons, and on the refresh button. The gas-composition buttons and the
        /// settings inputs are not changed here. The Apply button is handled one-sidedly below.
        /// </summary>
        private void toggleUI(bool enable)
        {
            btnAGARun.Enabled = enable;
            btnAGAStop.Enabled = enable;

            btnSensor1SetDefaults.Enabled = enable;
            btnSensor1ClearFlow.Enabled = enable;
            btnSensor1FlowHistory.Enabled = enable;
                        
            btnSensor2SetDefaults.Enabled = enable;
            btnSensor2ClearFlow.Enabled = enable;
            btnSensor2FlowHistory.Enabled = enable;

            btnSensor3SetDefaults.Enabled = enable;
            btnSensor3ClearFlow.Enabled = enable;
            btnSensor3FlowHistory.Enabled = enable;

            btnSensor4SetDefaults.Enabled = enable;
            btnSensor4ClearFlow.Enabled = enable;
            btnSensor4FlowHistory.Enabled = enable;

            btnRefresh.Enabled = enable;
            // Apply is only forced off when disabling; when enabling, its current state is kept,
            // so it is not switched on just because the connection came back.
            if (!enable)
                btnApply.Enabled = enable;
        }

        /// <summary>
        /// Ctrl+D opens the owner's terminal. For this handler to see keys pressed while a child
        /// control has focus, the form's KeyPreview must be true.
        /// </summary>
        private void frmPATRIoT_AGA_KeyDown(object sender, KeyEventArgs e)
        {
            // e.Control only reports that Ctrl is held and does not exclude other modifiers, so
            // Ctrl+Shift+D also matches. KeyCode is the key without modifiers.
            if (e.Control && e.KeyCode == Keys.D)
            {
                parent.ShowTerminal();
            }
        }

        /// <summary>
        /// Hides the form until HasBeenShown is true. Before that, any request to show it (Show,
        /// Visible = true) is changed to false, and the form is also removed from the taskbar.
        /// After that, the requested value passes through unchanged, but ShowInTaskbar keeps
        /// whatever value it has; this method does not set it back.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!HasBeenShown)
            {
                // Overwriting the argument is what turns a show request into a hide while the gate
                // is closed.
                value = false;
                // Set on every hidden call, not just the first, so the form stays off the taskbar
                // while it is kept hidden.
                ShowInTaskbar = false;
                base.SetVisibleCore(value);
            }
            else
                base.SetVisibleCore(value);
        }
    }
}
