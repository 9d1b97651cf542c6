/*
 * Runs the configuration form for one level-sensing node, reached either over a local serial port
 * or through a parent remote-configuration object. In local mode, the port is opened and
 * SerialReader polls it on a background thread. Each complete line is marshalled to the UI thread,
 * where it is logged and passed to StringParser. A one-shot timer queues the "radio" query, and
 * setVersionDependentFlags gates menu items and the alarm group by firmware version. The FILL_
 * methods copy the cached device values into the controls, skipping any value that still holds its
 * "unknown" placeholder. The unit helpers convert lengths between the five display units offered
 * in cbUnits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using SFCore;
using SyreMex.Properties;


namespace SyreMex {
    public partial class frmLevelScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild {
        /// <summary>
        /// Session log created by the serial-port constructor and opened at once; terminal_print
        /// checks it for null and isOpen because the remote constructor never creates it.
        /// </summary>
        private Logger SENTINELlog;
        string logName = "LEVEL_SCOUT";
        public SerialPort serialPort;
        private bool serialReaderEnabled;
        private Thread reader;

        private frmDebug debug;
        private frmSettingsLoad loadSettings;
        private frmSettingsSave saveSettings;
        private frmNodeFileManager nfm;
        private frmBusyWait busyWait;
        private frmRadioStatsConfig radioStatsConfig;
        private frmRebootWarning rebootWarning;

        public SerialCommand curCommand;
        /// <summary>
        /// This decimal constructor (lo, mid and hi all zero, scale 1) gives 0.0, the same baseline
        /// setVersionDependentFlags starts from before a real version is known.
        /// </summary>
        public decimal curAPversion = new decimal(0, 0, 0, false, 1);
        private int bootloader_version;
        private decimal curEngrRevison = 0;
        private bool foundBadFirmware = false;
        private bool sffs_supported = false;
        private bool bAlarmsSupported = false;
        private bool encryption_supported = true;

        // register values   
        private const uint MODBUS_TIMEOUT_ERR = 0x80;
        /// <summary>
        /// Placeholder values meaning "not read from the device yet"; the FILL_ methods compare
        /// against them and leave the matching control untouched while a field still holds one.
        /// </summary>
        private const float unknown_float = -99.99f;
        private const uint unknown_uint = 65535;
        private const ushort unknown_ushort = 65535;
        public SFCore.Level.UNITS UnitsValue { get; protected set; } = SFCore.Level.UNITS.unknown;
        private const string unknown_string = "unknown";
        private const string empty_string = "";
        private string displayedUnitsString = "";

        // radio setting variables
        private uint currentNetworkIndex = unknown_uint;
        /// <summary>
        /// Starts at the 65535 placeholder, so FILL_radioGroup does nothing until a real group
        /// number has been stored.
        /// </summary>
        private uint currentRadioGroup = unknown_uint;
        // encryption setting variables
        private uint currentCryptoOn = unknown_uint;
        private uint currentCryptoHide = unknown_uint;
        private string currentCryptoKey = unknown_string;
        // encryption - corp ID setting variables
        private ushort currentCorpID = unknown_ushort;
        private string currentPassphrase = unknown_string;
        // device settings
        private uint currentModbusId = unknown_uint;
        private string currentNodeName = unknown_string;
        private uint currentCheckinIntSeconds = unknown_uint;
        uint radioMode = 3;
        bool bRadioDisconnected = true;

        // entry validation variables
        private bool radioGroupIsValid = false;
        private bool cryptoKeyIsValid = false;
        private bool corpIdIsValid = false;
        private bool modbusIdIsValid = false;
        private bool nodeNameIsValid = false;
        private bool sensorEmptyDistanceIsValid = false;
        private bool sensorSpanIsValid = false;
        private bool sensorBlockingDistanceIsValid = false;
        private bool alarmHighIsValid = false;
        private bool alarmLowIsValid = false;

        // change log variables
        public ArrayList changeLog = new ArrayList();
        /// <summary>
        /// Sampled only by code not in this file; nothing here sets or reads it.
        /// </summary>
        private bool bRefreshing;
        private uint numChangedSettings;

        // sequence numbering variable (do not save/load to file!)
        public byte seqnum = 1;

        //OFFLINE MODE
        System.Timers.Timer autoRefreshTimer;
        /// <summary>
        /// When true, the auto-refresh path sends nothing and FILL_registerList skips its update,
        /// so the form can be edited with no port open.
        /// </summary>
        bool b_offline_mode = false;

        /// <summary>
        /// FILL_registerList writes Distance, SignalStrength, Level, FillPercentage, SensorStatus,
        /// EmptyDistance, Span and BlockingDistance into fixed rows 0 to 7 of registerlist, so the
        /// list's row order must stay in step with these properties.
        /// </summary>
        public bool SensorPowerOn { get; protected set; }
        public ushort PeakStatusValue { get; protected set; }
        public float Min_Distance { get; protected set; }
        public float Max_Distance { get; protected set; }
        public float DistanceValue { get; protected set; }
        public float SignalStrengthValue { get; protected set; }
        public float LevelValue { get; protected set; }
        public float FillPercentageValue { get; protected set; }
        public uint SensorStatusValue { get; protected set; }
        public float EmptyDistanceValue { get; protected set; }
        public float SpanValue { get; protected set; }
        public float BlockingDistanceValue { get; protected set; }

        /// <summary>
        /// FILL_registerList shows these in registerlist rows 9 to 12, but only when
        /// bAlarmsSupported is true; otherwise those rows read "Unknown".
        /// </summary>
        public float currentAlarmHiVal { get; protected set; }
        public float currentAlarmLowVal { get; protected set; }
        public uint currentAlarmHighOn { get; protected set; }
        public uint currentAlarmLowOn { get; protected set; }
        public uint currentAlarmInterval { get; protected set; }

        /// <summary>
        /// Exposes the encryption check box to the interfaces this form implements, without making
        /// the designer field itself public.
        /// </summary>
        public CheckBox encryptionCheckBox {
            get { return cryptoOn; }
        }

        /* the interface requires these functions to be public */
        public bool VSPortReaderEnabled { get; set; }
        public int LastDevType { get; set; }
        public ToolStripMenuItem websiteMenuStrip {
            get { return fenleTecWebsiteToolStripMenuItem;}
        }
        public void ParseHARTResponse(string line) {
            /* not used in Level Scout */
        }
        public int count_saved_programsteps() {
            /* not used in Level Scout */
            return 0;
        }
        public int count_unsaved_programsteps() {
            /* not used in Level Scout */
            return 0;
        }

        /////////////////////////// remote config specific variables /////////////////////////
        bool bRemoteConfig = false;
        /// <summary>
        /// Set only by the remote-config constructor; that constructor reads the radio, encryption
        /// and version values from it instead of from a serial link.
        /// </summary>
        public IConfigParent theParent;
        public sfConfig.NCConfigCommand curOtaCommand;
        
        public int packet_mask = 0;
        public int packet_mask_target = 0;
        /// <summary>
        /// 0xF0 keeps the upper four bits of a byte and 0x0F the lower four.
        /// </summary>
        const int index_mask = 0xF0;
        const int total_mask = 0x0F;
        int packet_total = 0;
        int packet_index = 0;

        bool bSetRadioModeSleeping = false;
        bool bRepeaterRadioAccepted = false;
        /////////////////////////////////////////////////////////////////////////////////////

        const float sensor_comparison_tolerance = 0.00001f;

        // form controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menustrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDeviceManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fenleTecWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.ColumnHeader Field;
        private System.Windows.Forms.ColumnHeader Value;
        private System.Windows.Forms.TextBox comStatus;
        private System.Windows.Forms.Label comSelect;
        private System.Windows.Forms.GroupBox comBox;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnRefreshInfo;
        private System.Windows.Forms.GroupBox gbSettingsRadio;
        private System.Windows.Forms.Label lblradiogroup;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel;
        private System.Windows.Forms.Label lblradionetwork;
        private System.Windows.Forms.ComboBox checkinbox;
        private System.Windows.Forms.Label lblcheckin;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        private System.Windows.Forms.Button btnOffline;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeMainboardFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsFromFileToolStripMenuItem;
        private System.Windows.Forms.Label cryptoDesc;
        private System.Windows.Forms.CheckBox cryptoOn;
        private System.Windows.Forms.TextBox cryptoKey;
        private System.Windows.Forms.ToolStripMenuItem cryptoHide;
        private System.Windows.Forms.Label cryptoHelp;
        private System.Windows.Forms.ListView registerlist;
        private System.Windows.Forms.ColumnHeader reportaddr;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnUpdateRegisters;
        private System.Windows.Forms.GroupBox gbRegisterValues;
        private System.Windows.Forms.GroupBox gbSettingsSensor;
        private System.Windows.Forms.ToolStripTextBox updateAvailable;
        private System.Windows.Forms.ToolStripTextBox blUpdateAvailable;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.GroupBox gbSettingsDevice;
        private System.Windows.Forms.TextBox modbusidbox;
        private System.Windows.Forms.Label lblmodbusid;
        private System.Windows.Forms.TextBox nodenamebox;
        private System.Windows.Forms.Label lblnodename;
        private System.Windows.Forms.Button btnApplyAllSettings;
        private System.Windows.Forms.ComboBox cbRadioGroup;
        private System.Windows.Forms.ComboBox cbRadioNetwork;
        private System.Windows.Forms.GroupBox battlifebox;
        private System.Windows.Forms.ToolStripMenuItem radioStateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioStateToolStripMenuItem;
        private System.Windows.Forms.Label lblBattLifeBox;
        public System.Windows.Forms.ListView configlist;
        private System.Windows.Forms.Button btnForceCheckin;
        private System.Windows.Forms.ToolStripMenuItem radioStatsToolStripMenuItem;
        private System.Windows.Forms.TextBox tbEmptyDistance;
        private System.Windows.Forms.Label lblEmptyDistance;
        private System.Windows.Forms.ComboBox cbUnits;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.TextBox tbBlockingDistance;
        private System.Windows.Forms.Label lblBlockingDistance;
        private System.Windows.Forms.TextBox tbSpan;
        private System.Windows.Forms.Label lblSpan;
        private System.Windows.Forms.GroupBox gbSettingsAlarms;
        private System.Windows.Forms.Label lblAlarmLoUnits;
        private System.Windows.Forms.Label lblAlarmHiUnits;
        private System.Windows.Forms.CheckBox chkbxAlarmHi;
        private System.Windows.Forms.CheckBox chkbxAlarmLo;
        private System.Windows.Forms.TextBox alarmLoVal;
        private System.Windows.Forms.TextBox alarmHiVal;
        private System.Windows.Forms.Label lblAlarmInterval;
        private System.Windows.Forms.ComboBox cbAlarmInterval;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Serial-port constructor: builds the helper forms and the timestamped log, fills the port
        /// list, and opens the named port straight away when one is passed in.
        /// </summary>
        public frmLevelScout(string port) {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.Text = ToolkitLocale.ProductNames[(int)Product.LEVEL_SCOUT];
            configlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);//, adjust the size of the list columns
            configlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            serialPort = new SerialPort();
            debug = new frmDebug(serialPort, this.Text);
            nfm = new frmNodeFileManager(this);
            radioStatsConfig = new frmRadioStatsConfig(this);
            // The log name combines logName with the current date and time in yyyyMMdd_HHmmss
            // form, so each form instance writes to its own file under frmMain.LogsDir.
            SENTINELlog = new Logger(logName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log", frmMain.LogsDir);
            SENTINELlog.Open();
            frmMain.convertListViewtoSetting(ref registerlist);
            fillcombox();

            // Controls start locked; openButton_Click or offline mode unlocks them, so nothing can
            // be sent before a link or offline editing exists.
            lockButtons();

            // Setting the combo text and calling the click handler directly means a given port
            // goes through the same "COM" prefix check and open sequence as a manual click.
            if (port != null) {
                comList.Text = (String)port;
                openButton_Click(this, null);
            }

            // One-shot timer (AutoReset false): it fires about 15 seconds after construction to
            // trigger the first radio-state query, then only restarts when do_radio_state_refresh
            // has to defer.
            autoRefreshTimer = new System.Timers.Timer();
            autoRefreshTimer.Stop();
            autoRefreshTimer.AutoReset = false;
            autoRefreshTimer.Interval = 15000;
            autoRefreshTimer.Elapsed += new ElapsedEventHandler(autoRefresh_Elapsed);
            autoRefreshTimer.Start();

            // The radio statistics menu is shown only when the superuser setting is unlocked;
            // setVersionDependentFlags later decides whether it is enabled.
            if (Properties.Settings.Default.unlockedSuperuser) {
                radioStatsToolStripMenuItem.Visible = true;
            } else {
                radioStatsToolStripMenuItem.Visible = false;
            }
        }

        // constructor for remote config
        public frmLevelScout(IConfigParent parent) {
            InitializeComponent();
            ToolkitLocale.setup(this);
            this.Text = ToolkitLocale.ProductNames[(int)Product.LEVEL_SCOUT];
            configlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);//, adjust the size of the list columns
            configlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            registerlist.Visible = false;
            serialPort = new SerialPort();
            radioStatsConfig = new frmRadioStatsConfig(this, true);
            // From here on the form reflects the parent's cached node configuration; the serial
            // port created above is never opened in this mode.
            theParent = (IConfigParent)parent;

            // resize form for new interface
            this.Width = (int)(this.Width * 0.5714);

            // turn off unnecessary user controls
            bRemoteConfig = true;

            // turn off unnecessary buttons
            btnOpen.Enabled = false;
            btnClose.Enabled = false;
            btnOffline.Enabled = false;
            btnForceCheckin.Visible = true;
            btnRefresh.Enabled = false;

            // turn off serial port stuff
            comSelect.Enabled = false;
            comList.Enabled = false;
            comStatus.Text = "No COM Port Open";

            // turn off radio stuff unless specified by parent config
            gbSettingsRadio.Enabled = false;
            cbRadioNetwork.DropDownStyle = ComboBoxStyle.DropDown;

            // display radio network value from interface
            if (theParent.bGWisPATRIoT) {
                uint RadioGroupDisplayValue = unknown_uint;
                // I really want to just use theParent.RadioNetworkGroup here, but when editing an EOS node its value is 16,
                // but in the Firmware, encryptionUpdateHandler(), the 16 just selects a different 8 corps
                RadioGroupDisplayValue = (uint)(theParent.RadioNetwork - 16) % 8;

                // Example: a RadioNetwork of 19 gives (19 - 16) % 8 = 3, which is shown only if
                // the network list has more than three items; otherwise the 65535 placeholder is
                // displayed.
                if ((RadioGroupDisplayValue >= 0) && (RadioGroupDisplayValue < cbRadioNetwork.Items.Count)) {
                    cbRadioNetwork.Text = RadioGroupDisplayValue.ToString();
                } else {
                    cbRadioNetwork.Text = unknown_uint.ToString();
                }
            } else {
                // Without the first flag on the parent, the parent's network value is shown as
                // stored, with no offset or modulus applied.
                cbRadioNetwork.Text = theParent.RadioNetwork.ToString();
            }
            // display group value from interface, or if its not set, default value of 65535 
            cbRadioGroup.DropDownStyle = ComboBoxStyle.DropDown;
            // DropDown style makes the combo text editable, so a group number outside the item
            // list (including 65535) can still be displayed.
            cbRadioGroup.Text = theParent.RadioNetworkGroup.ToString();

            // show cryptoID if not
            cryptoOn.Checked = theParent.EnryptionEnabled;
            // With encryption on, the key field shows the parent's key; the "<not shown>" text
            // causes the hide option to be ticked. With encryption off, the same box shows the
            // corporate ID.
            if (cryptoOn.Checked) {
                if (theParent.EncryptionKey == "<not shown>")
                    cryptoHide.Checked = true;
                cryptoDesc.Text = "              Key:";
                cryptoKey.Text = theParent.EncryptionKey;
            }
            else {
                cryptoDesc.Text = "Corporate ID:";
                // The corporate ID is cast to int before it is formatted, so the text is its
                // signed decimal form.
                int id32 = (int)theParent.RadioCorporateID;
                cryptoKey.Text = id32.ToString();
            }
            // In remote mode the key or ID can only be viewed; editing is blocked and the control
            // is given the greyed Control background.
            cryptoHide.Enabled = false;
            cryptoKey.BackColor = SystemColors.Control;
            cryptoKey.ReadOnly = true;
            cryptoHelp.Visible = false;

            gbRegisterValues.Visible = false;
            radioStateMenuItem.Visible = false;
            radioStateToolStripMenuItem.Visible = false;
            updatesToolStripMenuItem.Visible = false;
            blUpdateAvailable.Visible = false;
            updateAvailable.Visible = false;
            // Locks controls the same way as the serial constructor does before a link is open;
            // this constructor never unlocks them itself.
            lockButtons();

            if (Properties.Settings.Default.unlockedSuperuser) {
                radioStatsToolStripMenuItem.Visible = true;
            } else {
                radioStatsToolStripMenuItem.Visible = false;
            }
        }

        public SerialCommand GetCurrentSerialCommand() {
            return curCommand;
        }
        public void SetCurrentSerialCommand(SerialCommand cmd) {
            curCommand = cmd;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a worker thread, so the refresh is marshalled onto
        /// the UI thread with Invoke before it touches the form or curCommand.
        /// </summary>
        private void autoRefresh_Elapsed(object sender, ElapsedEventArgs e) {
            autoRefreshTimer.Stop();
            this.Invoke(new NullDelegate(do_radio_state_refresh));
        }

        /// <summary>
        /// Sends the "radio" query only when online, the reader thread is running and no command is
        /// pending. A busy link re-arms the timer for one second, so the query waits until
        /// curCommand returns to NONE.
        /// </summary>
        private void do_radio_state_refresh() {

            if (false == b_offline_mode &&
                true == this.serialReaderEnabled) {

                if (SerialCommand.NONE == curCommand) {
                    SendCommand(SerialCommand.RADIO, "radio", 5);
                } else {
                    // This retry path is the only restart of the timer in this file; after a query
                    // is actually sent, the timer stays stopped here.
                    autoRefreshTimer.Interval = 1000;
                    autoRefreshTimer.AutoReset = false;
                    autoRefreshTimer.Start();
                }
            }
        }

        /// <summary>
        /// Rebuilds the port list from frmMain.GetPortNames, sorted with ComboBoxComparer, and
        /// selects the first entry when any exist.
        /// </summary>
        private void fillcombox() {
            ArrayList tmp = new ArrayList();
            foreach (string s in frmMain.GetPortNames())
                tmp.Add(s);
            ComboBoxComparer comparer =
                   new ComboBoxComparer(true);
            tmp.Sort(comparer);
            comList.Items.Clear();
            comList.Items.AddRange(tmp.ToArray());
            // With no ports found, the list stays empty and nothing is selected; openButton_Click
            // then reports that no COM port is selected.
            if (comList.Items.Count > 0) comList.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the chosen port at 9600 baud, 8 data bits, no parity, one stop bit and no
        /// handshake. On success it starts the background reader; on any exception only the status
        /// text changes and the controls stay locked.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e) {
            if (comList.Text.StartsWith("COM")) {
                serialPort.PortName = comList.Text;
                serialPort.BaudRate = 9600;
                serialPort.Parity = Parity.None;
                serialPort.StopBits = StopBits.One;
                serialPort.DataBits = 8;
                serialPort.Handshake = Handshake.None;
                serialPort.DtrEnable = false;
                serialPort.RtsEnable = false;
                // A 1 ms read timeout keeps ReadByte from blocking the reader thread for long; any
                // resulting timeout exception is swallowed by the reader loop.
                serialPort.ReadTimeout = 1;
                serialPort.ReceivedBytesThreshold = 1;
                try {
                    serialPort.Open();
                    comStatus.Text = serialPort.PortName + " Open";
                    btnClose.Enabled = true;
                    btnOpen.Enabled = btnRefresh.Enabled = btnOffline.Enabled = false;
                    // The flag is set before the thread starts, because SerialReader leaves its
                    // loop as soon as it sees the flag false.
                    serialReaderEnabled = true;
                    unlockButtons();
                    reader = new Thread(SerialReader);
                    reader.IsBackground = true;    /* terminates on app exit */
                    reader.Start();
                } catch (Exception) {
                    comStatus.Text = "Failed to Open " + serialPort.PortName;
                }
            } else {
                comStatus.Text = "No COM port selected";
            }
        }

        private void refreshButton_Click(object sender, EventArgs e) {
            fillcombox();
        }

        /// <summary>
        /// Clearing the flag makes the reader loop exit at its next check; the port is then closed
        /// and the controls are relocked.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e) {
            serialReaderEnabled = false; // sanity, stop reader, then
            Application.DoEvents();      // wait for reader-thread exit?
            if (serialPort.IsOpen) serialPort.Close();
            comStatus.Text = serialPort.PortName + " Closed";
            btnOpen.Enabled = btnOffline.Enabled = true;
            btnRefresh.Enabled = true;
            btnClose.Enabled = false;
            lockButtons();
        }
        /// <summary>
        /// The button caption holds the mode: "Offline" means currently online, so a click enters
        /// offline mode and unlocks editing; any other caption returns to the port-selection state.
        /// </summary>
        private void offlineButton_Click(object sender, EventArgs e) {
            if (btnOffline.Text == "Offline") {
                btnOffline.Text = "Online";
                comStatus.Text = "Offline Mode";
                comList.Enabled = btnOpen.Enabled = btnClose.Enabled = btnRefresh.Enabled = false;
                b_offline_mode = true;
                unlockButtons();
            } else {
                btnOffline.Text = "Offline";
                fillcombox();
                comStatus.Text = "No COM Port Open";
                comList.Enabled = btnOpen.Enabled = btnRefresh.Enabled = true;
                btnClose.Enabled = false;
                lockButtons();
                b_offline_mode = false;
            }
        }

        /// <summary>
        /// Appends a carriage return, encodes as UTF-8 and writes, then pumps UI messages until the
        /// output buffer drains. This keeps the window responsive while the string is still going
        /// out, and nothing is sent when the port is closed.
        /// </summary>
        public void SendString(string s) {
            if (serialPort.IsOpen) {
                byte[] data = new UTF8Encoding().GetBytes(s + '\r');  // display whole string, plus EOL
                SendData(data);
                while (0 < serialPort.BytesToWrite)
                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Writes the raw bytes unchanged; when the port is closed the data is dropped silently.
        /// </summary>
        public void SendData(byte[] data) {
            if (serialPort.IsOpen) {
                serialPort.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Background loop: reads byte by byte into a buffer and, on each line feed, hands the
        /// whole line (line feed included) to the UI thread. Exceptions are swallowed and the loop
        /// sleeps 1 ms per pass, so it runs until serialReaderEnabled is cleared.
        /// </summary>
        private void SerialReader() {
            StringBuilder terminal_buffer = new StringBuilder();

            while (serialReaderEnabled) {
                try {
                    while (0 < serialPort.BytesToRead) {
                        int intval = serialPort.ReadByte();
                        if (-1 != intval) {
                            terminal_buffer.Append((char)intval);
                            // Each byte is appended as a single char, so a line is cut only at
                            // byte 0x0A; a carriage return before it stays in the text passed on.
                            if (0x0A == intval) {
                                string terminalLine = terminal_buffer.ToString();
                                terminal_buffer = new StringBuilder();
                                while (terminalLine.Contains("\x1B[")) terminalLine = RemoveEscapeSequence(terminalLine);
                                // Invoke blocks until the UI thread has run each delegate, so
                                // printing and parsing happen in order before the next byte is
                                // read.
                                Invoke(new StringDelegate(terminal_print), new object[] { terminalLine });
                                Invoke(new StringDelegate(StringParser), new object[] { terminalLine });
                            }
                        }
                    }
                } catch { }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Removes the first ESC [ sequence: it skips parameter and intermediate bytes in the range
        /// space to '?', then one final byte in '@' to '~'. Example: "\x1B[32mOK" becomes "OK". The
        /// caller loops until none are left.
        /// </summary>
        private static string RemoveEscapeSequence(string line) {
            int start = line.IndexOf("\x1B[", StringComparison.Ordinal);
            int end = start + 2;
            while (end < line.Length && line[end] >= ' ' && line[end] <= '?') end++;
            // If the string ends before a final byte appears, only the characters up to the end
            // are removed.
            if (end < line.Length && line[end] >= '@' && line[end] <= '~') end++;
            return line.Remove(start, end - start);
        }

        /// <summary>
        /// Echoes each received line to the debug terminal and, when the session log exists and is
        /// open, appends it there too.
        /// </summary>
        private void terminal_print(string s) {
            debug.debugterminal.AppendText(s);
            if (null != SENTINELlog && SENTINELlog.isOpen)
            {
                SENTINELlog.AppendToLog(s, true);
            }
        }

        /// <summary>
        /// Works out one decimal firmware version and uses it to set the update indicator, the
        /// radio statistics menu and alarm support. Locally this is the main version plus the
        /// engineering revision over 10000; remotely it is the parent's version parsed from text.
        /// </summary>
        public void setVersionDependentFlags() {
            decimal version = new decimal(0, 0, 0, false, 1);

            // use main version if configuring by OTA
            if (false == bRemoteConfig) {
                // Example: main version 0.89 with engineering revision 1 gives 0.89 + 0.0001 =
                // 0.8901, which just reaches the local threshold for radio statistics.
                version = curAPversion;

                // build a decimal revision that includes the engineering revision
                if (Decimal.Zero != curEngrRevison)
                    version += (curEngrRevison / 10000);
            } else {
                decimal decConfigVer;
                // If the parent's version text does not parse, the version stays 0.0, which leaves
                // radio statistics and alarms disabled.
                if (decimal.TryParse(theParent.ConfigMainVersion.ToString(), out decConfigVer))
                    version = decConfigVer;
            }

            if (false == bRemoteConfig) {
                updateAvailable.Visible = frmMain.checkforMainboardUpdate(ToolkitLocale.FirmwareLocation_LevelScout, version, false);
            }

            cbRadioGroup.DropDownStyle = ComboBoxStyle.DropDown;

            if (bRemoteConfig) {
                // The remote path needs 0.9 or later, while the local path compares against 0.8901
                // and so also accepts engineering revisions.
                if (version >= (decimal)0.9) {
                    radioStatsToolStripMenuItem.Enabled = true;
                }
                else {
                    radioStatsToolStripMenuItem.Enabled = false;
                }
            } else {
                if (version >= (decimal)0.8901) {
                    radioStatsToolStripMenuItem.Enabled = true;
                }
                else {
                    radioStatsToolStripMenuItem.Enabled = false;
                }
            }

            // Firmware below 0.0303 disables the whole alarm group, and FILL_registerList shows
            // the alarm rows as "Unknown".
            bAlarmsSupported = version >= 0.0303m;
            gbSettingsAlarms.Enabled = bAlarmsSupported;
            // This follows the developer setting alone, whatever the firmware version.
            sffs_supported = Settings.Default.unlockedFenleTecDev;
        }

        /// <summary>
        /// Treats the input as meters and scales it to the unit text in cbUnits; example: 2 m in
        /// "feet (ft)" gives 6.56168. Meters, an empty selection or unrecognised text return the
        /// value unchanged.
        /// </summary>
        public float getValueInDisplayedUnits(float value) {
            switch (cbUnits.Text) {
                case "centimeters (cm)":
                    return (value * 100);
                case "millimeters (mm)":
                    return (value * 1000);
                case "feet (ft)":
                    return (value * 3.28084f);
                case "inches (in)":
                    return (value * 39.37008f);
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Converts between any two of the five unit strings by matching the old unit, then the new
        /// one; example: 24 in "inches (in)" to "feet (ft)" gives 24 / 12 = 2. The same unit, or
        /// any text not listed, returns the value unchanged.
        /// </summary>
        public float getValueInNewUnits(float value, string oldUnits, string newUnits) {
            switch (oldUnits) {
                case "meters (m)":
                    switch (newUnits) {
                        case "meters (m)":
                            break;
                        case "centimeters (cm)":
                            return (value * 100);
                        case "millimeters (mm)":
                            return (value * 1000);
                        case "feet (ft)":
                            return (value * 3.28084f);
                        case "inches (in)":
                            return (value * 39.37008f);
                        default:
                            break;
                    }
                    break;
                case "centimeters (cm)":
                    switch (newUnits) {
                        case "meters (m)":
                            return (value / 100);
                        case "centimeters (cm)":
                            break;
                        case "millimeters (mm)":
                            return (value * 10);
                        case "feet (ft)":
                            return ((value * 3.28084f) / 100);
                        case "inches (in)":
                            return ((value * 39.37008f) / 100);
                        default:
                            break;
                    }
                    break;
                case "millimeters (mm)":
                    switch (newUnits) {
                        case "meters (m)":
                            return (value / 1000);
                        case "centimeters (cm)":
                            return (value / 10);
                        case "millimeters (mm)":
                            break;
                        case "feet (ft)":
                            return ((value * 3.28084f) / 1000);
                        case "inches (in)":
                            return ((value * 39.37008f) / 1000);
                        default:
                            break;
                    }
                    break;
                case "feet (ft)":
                    switch (newUnits) {
                        case "meters (m)":
                            return (value / 3.28084f);
                        case "centimeters (cm)":
                            return ((value / 3.28084f) * 100);
                        case "millimeters (mm)":
                            return ((value / 3.28084f) * 1000);
                        case "feet (ft)":
                            break;
                        case "inches (in)":
                            return (value * 12);
                        default:
                            break;
                    }
                    break;
                case "inches (in)":
                    switch (newUnits) {
                        case "meters (m)":
                            return (value / 39.37008f);
                        case "centimeters (cm)":
                            return ((value / 39.37008f) * 100);
                        case "millimeters (mm)":
                            return ((value / 39.37008f) * 1000);
                        case "feet (ft)":
                            return (value / 12);
                        case "inches (in)":
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return value;
        }

        #region Fill UI items functions
        /// <summary>
        /// Shows the stored Modbus ID and clears any highlight colour; while the ID is still 65535
        /// the box keeps its text and colour.
        /// </summary>
        private void FILL_modbusid() {
            if (unknown_uint != currentModbusId) {
                modbusidbox.Text = currentModbusId.ToString();
                setBackColor(modbusidbox, SystemColors.Window);
            }
        }

        private void FILL_nodename() {
            if (unknown_string != currentNodeName) {
                nodenamebox.Text = currentNodeName;
                setBackColor(nodenamebox, SystemColors.Window);
            }
        }

        /// <summary>
        /// Formats the stored interval to match the combo entries: 30 gives "30 seconds", 60 gives
        /// "1 minute" and 300 gives "5 minutes". Integer division truncates, so 150 gives "2
        /// minutes". The placeholder clears the selection.
        /// </summary>
        private void FILL_checkinInterval() {
            if (unknown_uint == currentCheckinIntSeconds) {
                checkinbox.SelectedIndex = -1;
            } else if (60 > currentCheckinIntSeconds) {
                checkinbox.Text = currentCheckinIntSeconds.ToString() + " seconds";
            } else if (60 == currentCheckinIntSeconds) {
                checkinbox.Text = "1 minute";
            } else if (60 < currentCheckinIntSeconds) {
                checkinbox.Text = (currentCheckinIntSeconds / 60).ToString() + " minutes";
            } else {
                checkinbox.SelectedIndex = -1;
            }
            setBackColor(checkinbox, SystemColors.Window);
        }

        /// <summary>
        /// The stored index goes straight into SelectedIndex, so it must lie within the list's
        /// items, because the combo rejects out-of-range indexes.
        /// </summary>
        private void FILL_radioNetwork() {
            if (unknown_uint != currentNetworkIndex) {
                cbRadioNetwork.SelectedIndex = (int)currentNetworkIndex;
                setBackColor(cbRadioNetwork, SystemColors.Window);
            }
        }

        private void FILL_radioGroup() {
            if (unknown_uint != currentRadioGroup) {
                // Values within the item count are always shown; larger ones are shown only when
                // the combo is editable (DropDown), otherwise the previous text stays.
                if ((currentRadioGroup >= 0) && (currentRadioGroup < cbRadioGroup.Items.Count)) {
                    cbRadioGroup.Text = currentRadioGroup.ToString();
                } else if (cbRadioGroup.DropDownStyle == ComboBoxStyle.DropDown) {
                    cbRadioGroup.Text = currentRadioGroup.ToString();
                }
                setBackColor(cbRadioGroup, SystemColors.Window);
            }
        }

        /// <summary>
        /// Syncs the encryption check box with the device's value of 0 or 1. Any other value leaves
        /// the box as it is.
        /// </summary>
        private void FILL_settingsEncryption() {
            if (unknown_uint != currentCryptoOn) {
                bool cryptoOnSetToCurrent = false;
                if (0 == currentCryptoOn) {
                    if (cryptoOn.Checked == true) {
                        cryptoOn.Checked = false; // fires handler
                        cryptoOnSetToCurrent = true;
                    }
                } else if (1 == currentCryptoOn) {
                    if (cryptoOn.Checked == false) {
                        cryptoOn.Checked = true; // fires handler
                        cryptoOnSetToCurrent = true;
                    }
                }
                // Changing Checked fires its handler, which does the settings update; when the box
                // already matched, updateCryptoSettings is called here instead so the update still
                // runs exactly once.
                if (!cryptoOnSetToCurrent) updateCryptoSettings();
                // The key is masked only when hiding is requested and the box does not hold the
                // "<not shown>" text, so that text stays readable.
                cryptoKey.UseSystemPasswordChar = cryptoHide.Checked && cryptoKey.Text != "<not shown>";
                setBackColor(cryptoOn, SystemColors.Control);
                setBackColor(cryptoKey, SystemColors.Window);
            }
        }

        /// <summary>
        /// Writes the cached readings into fixed registerlist rows 0 to 12 and updates the
        /// sensor-detection row in configlist; nothing changes in offline mode.
        /// </summary>
        private void FILL_registerList() {
            if (!b_offline_mode) {
                // The unit suffix, such as " (m)", is added to the length row labels; with unknown
                // units the labels get no suffix.
                string units = " (" + Level.getUnitsAbbrevString(UnitsValue) + ")";
                if (Level.UNITS.unknown == UnitsValue)
                    units = string.Empty;

                registerlist.Items[0].SubItems[1].Text = "Distance" + units;
                // Measured values use "0.###" (at most three decimals), while the configured
                // settings below use "R" so they show the exact float that was read.
                registerlist.Items[0].SubItems[2].Text = DistanceValue.ToString("0.###");
                registerlist.Items[1].SubItems[2].Text = SignalStrengthValue.ToString("0.###");
                registerlist.Items[2].SubItems[1].Text = "Level" + units;
                registerlist.Items[2].SubItems[2].Text = LevelValue.ToString("0.###");
                registerlist.Items[3].SubItems[2].Text = FillPercentageValue.ToString("0.#");
                registerlist.Items[4].SubItems[2].Text = SensorStatusValue.ToString();
                registerlist.Items[5].SubItems[1].Text = "Empty Distance" + units;
                registerlist.Items[5].SubItems[2].Text = EmptyDistanceValue.ToString("R");
                registerlist.Items[6].SubItems[1].Text = "Span" + units;
                registerlist.Items[6].SubItems[2].Text = SpanValue.ToString("R");
                registerlist.Items[7].SubItems[1].Text = "Blocking Distance" + units;
                registerlist.Items[7].SubItems[2].Text = BlockingDistanceValue.ToString("R");
                // Rows 9 to 12 hold alarm states and thresholds only when the firmware supports
                // alarms; the threshold labels get the unit suffix in both cases.
                if (bAlarmsSupported)
                {
                    registerlist.Items[9].SubItems[2].Text = currentAlarmHighOn.ToString();
                    registerlist.Items[10].SubItems[2].Text = currentAlarmLowOn.ToString();
                    registerlist.Items[11].SubItems[1].Text = "High Alarm Threshold" + units;
                    registerlist.Items[11].SubItems[2].Text = currentAlarmHiVal.ToString("R");
                    registerlist.Items[12].SubItems[1].Text = "Low Alarm Threshold" + units;
                    registerlist.Items[12].SubItems[2].Text = currentAlarmLowVal.ToString("R");
                } else
                {
                    registerlist.Items[9].SubItems[2].Text = "Unknown";
                    registerlist.Items[10].SubItems[2].Text = "Unknown";
                    registerlist.Items[11].SubItems[1].Text = "High Alarm Threshold" + units;
                    registerlist.Items[11].SubItems[2].Text = "Unknown";
                    registerlist.Items[12].SubItems[1].Text = "Low Alarm Threshold" + units;
                    registerlist.Items[12].SubItems[2].Text = "Unknown";
                }
                if (Level.UNITS.unknown == UnitsValue) {
                    registerlist.Items[8].SubItems[2].Text = "Unknown";
                } else {
                    registerlist.Items[8].SubItems[2].Text = UnitsValue.ToString();
                }
                registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

                // A status equal to 0x80 marks the sensor "Not Detected" in red in configlist row
                // 4; any other status counts as detected.
                if (MODBUS_TIMEOUT_ERR != SensorStatusValue) {
                    configlist.Items[4].SubItems[1].Text = "Detected";
                    configlist.Items[4].SubItems[1].ForeColor = SystemColors.WindowText;
                } else {
                    configlist.Items[4].SubItems[1].Text = "Not Detected";
                    configlist.Items[4].SubItems[1].ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Unit enum values below 5 are used directly as the combo index, so cbUnits' items must
        /// follow the enum order; larger values clear the selection and the alarm unit labels.
        /// </summary>
        private void FILL_units() {
            if ((int)UnitsValue < 5) {
                cbUnits.SelectedIndex = (int)UnitsValue;
                setBackColor(cbUnits, SystemColors.Window);
                string units = " (" + Level.getUnitsAbbrevString((Level.UNITS)cbUnits.SelectedIndex) + ")";
                lblAlarmLoUnits.Text = units;
                lblAlarmHiUnits.Text = units;
            } else {
                cbUnits.SelectedIndex = -1;
                lblAlarmLoUnits.Text = "";
                lblAlarmHiUnits.Text = "";
            }
            // Records the text now shown in cbUnits, which becomes an empty string when nothing is
            // selected.
            displayedUnitsString = cbUnits.Text;
        }
        #endregion //FILL_UI_functions
    }
}
