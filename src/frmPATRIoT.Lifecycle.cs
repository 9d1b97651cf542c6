/*
 * Sets up and tears down the gateway form and its state. The constructor builds the SFCore serial
 * consoles, loggers and PATRIoT device object, and attaches device events to this form's handlers.
 * It then creates the helper windows, wait handles and timers, and leaves only the connection
 * controls enabled. frmPATRIoT_Shown opens a connection passed in from outside once the form is
 * visible. A one-second timer marshals IncrementUptimes onto the UI thread to advance the
 * displayed times between device syncs, or to retry a lost USB link. FormClosing confirms pending
 * remote-config work, sends the remote device to sleep, then stops timers, closes windows,
 * disables debug, relocks the console and closes the consoles and logs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyreMex.Properties;
using Microsoft.Win32;
using SFCore;
using SyreMex.Gateway;
using static System.TimeZoneInfo;
using static SyreMex.frmMain;
using VSPortLib;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        private List<COMPort>
            COMPortList = new List<COMPort>();

        private string shellComName = String.Empty;
        private string smpComName = String.Empty;
        private string bootComName = String.Empty;
        /// <summary>
        /// Four debug window and logger slots, indexed 0 to 3; FormClosing closes each window slot
        /// with a null check, so unused slots may stay null.
        /// </summary>
        public frmPATRIoT485[] mbDebugWindow = new frmPATRIoT485[4];
        public Logger[] mbDebugLog = new Logger[4];
        public List<RegData> regDataList = new List<RegData>();
        /// <summary>
        /// Fixed array of 240 register view slots; FormClosing walks the whole array and closes
        /// only the non-null entries.
        /// </summary>
        public frmPATRIoT_mbshow[] RegisterViewList { get; set; } = new frmPATRIoT_mbshow[240];
        public List<RadioNodeInfo> RadioNodeList { get; set; } = new List<RadioNodeInfo>();
        public string vsportCOM = "";


        private List<ListViewItem> RegisterItemsTCP = new List<ListViewItem>();
        private string duplicateModbusIdErrorMessageTCP = "";
        private List<ListViewItem> RegisterItems = new List<ListViewItem>();
        private string duplicateModbusIdErrorMessage = "";


        /// <summary>
        /// Exposes the mbshowAutoRefreshTimer field directly; the constructor replaces it with a
        /// repeating 5 s timer, and FormClosing stops and disposes whatever instance the field
        /// holds at that moment.
        /// </summary>
        public System.Timers.Timer MBShowAutoRefreshTimer
        {
            get => mbshowAutoRefreshTimer;
            set => mbshowAutoRefreshTimer = value;
        }

        public int AutoRefreshModbusId { get; set; }
        public bool AutoRefreshIsActive { get; set; }

        public ArrayList mbinfo_rows = new ArrayList();

        /// <summary>
        /// Both timers are created at field initialisation; the constructor only attaches their
        /// Elapsed handlers and sets no interval or start here.
        /// </summary>
        private System.Timers.Timer wakeupTimer = new System.Timers.Timer();
        private System.Timers.Timer TCPkeepalive = new System.Timers.Timer();
        /// <summary>
        /// FormClosing reads this state: during a wakeup it cancels the wakeup, and when connected
        /// it sends the remote device to sleep.
        /// </summary>
        public RemoteState curState = RemoteState.REMOTE_DISCONNECTED; //default


        private string getTextBoxText(TextBox tb)
        {
            return tb.Text;
        }

        private bool getRadioButton(RadioButton rb)
        {
            return rb.Checked;
        }

        private bool getCheckBox(CheckBox cb)
        {
            return cb.Checked;
        }

        private List<ListViewItem> MetricItems = new List<ListViewItem>();
        /// <summary>
        /// Can be changed only from inside the class and starts false.
        /// </summary>
        public bool offlineMode { get; private set; } = false;

        /// <summary>
        /// autoOpenConnection is either a COM name such as "COM3" or a "host:port" string; when it
        /// is empty, the last saved connection type is restored instead.
        /// </summary>
        public frmPATRIoT(string autoOpenConnection)
        {
            InitializeComponent();
            // The console objects are created and subscribed before PATRIoT is built on them, so
            // every console event already has a handler when a connection opens.
            console = SFCore.ConsoleVT102.SerialConsoleVT102();
            console.ConsoleOpened += ConsoleOpened;
            console.ConsoleClosed += ConsoleClosed;
            console.ConsoleOpenFailed += ConsoleOpenFailed;
            console.ConsoleTextReceived += ConsoleTextReceived;
            console.ConsoleLineReceived += ConsoleLineReceived;
            console.ConsoleCursorControlReceived += ConsoleCursorControlReceived;
            console.ConsoleDisplayAttributesReceived += ConsoleDisplayAttributesReceived;
            console.ConsoleEraseTextReceived += ConsoleEraseTextReceived;
            consolesmp = SFCore.ConsoleSMP.SerialConsoleSMP();
            // Log names carry a yyyyMMdd_HHmmss stamp, so each form instance opened in a different
            // second writes a new file in its own directory.
            logger = new SFCore.Logger("PATRIoT_GATEWAY_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log",
                LogsDir);

            GWConfigLog = new SFCore.Logger("PATRIoT_GW_REMOTE_CONFIG_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") +
                                            ".log", ConfigLogsDir);
            // PATRIoT wraps both consoles; the status and debug events below belong to its
            // sub-objects, so they can only be subscribed after this line.
            patriot = new SFCore.PATRIoT(console, consolesmp);
            patriot.Rebooted += Rebooted;
            patriot.StatusChanged += SystemStatusChanged;
            patriot.Radio.StatusChanged += RadioStatusChanged;
            patriot.Network.StatusChanged += NetworkStatusChanged;
            patriot.Ports.Port1StatusChanged += Port1StatusChanged;
            // ModbusDebugMessageReceived is shared by both serial ports, the Modbus server and
            // both clients, Well and AGA, so one handler receives debug text from all of these
            // sources.
            patriot.Ports.Port1DebugMessageReceived += ModbusDebugMessageReceived;
            patriot.Ports.Port2StatusChanged += Port2StatusChanged;
            patriot.Ports.Port2DebugMessageReceived += ModbusDebugMessageReceived;
            patriot.MQTT.StatusChanged += MQTTStatusChanged;
            patriot.SparkPlug.StatusChanged += SparkplugStatusChanged;
            patriot.Bluetooth.StatusChanged += BluetoothStatusChanged;
            patriot.ModbusTCP.StatusChanged += ModbusTCPStatusChanged;
            patriot.ModbusServer.DebugMessageReceived += ModbusDebugMessageReceived;
            patriot.ModbusClient.DebugMessageReceived += ModbusDebugMessageReceived;
            patriot.ModbusClient.PollCompleted += ModbusClientPollCompleted;
            patriot.ModbusTCPClient.DebugMessageReceived += ModbusDebugMessageReceived;
            patriot.ModbusTCPClient.PollCompleted += ModbusTCPClientPollCompleted;

            patriot.RemoteConfig.AwakeNotification += RemoteConfigAwakeNotification;
            patriot.RemoteConfig.SleepNotification += RemoteConfigSleepNotification;
            patriot.RemoteConfig.TimeoutNotification += RemoteConfigTimeoutNotification;
            patriot.RemoteConfig.HARTResponseNotification += RemoteConfigHARTResponseNotification;
            patriot.Well.DebugMessageReceived += ModbusDebugMessageReceived;

            patriot.AGA.DebugMessageReceived += ModbusDebugMessageReceived;

            // The saved multiview setting is read first; setAllowMultipleRegisterViews then
            // applies the field it has just been given.
            allowMultipleRegisterViews = Settings.Default.frmGW_multipleRegviews; //gets the user's multiview setting
            setAllowMultipleRegisterViews(); //applies the setting

            wakeupTimer.Elapsed += wakeup_wait_timer_elapsed;
            TCPkeepalive.Elapsed += TCPkeepalive_timer_elapsed;

            terminal = new frmTerminal(console, "Closed");
            // Reading Handle forces the window handle to be created, so the window exists as a
            // native control even when, as with logWindow, it is never shown here.
            var h = terminal.Handle;
            // The terminal is sized to this form's height before it is shown.
            terminal.Height = Height;
            terminal.Show();

            logWindow = new frmPATRIoT_GW_log(this);
            h = logWindow.Handle;

            remap = new frmPATRIoT_remap(this);
            h = remap.Handle;
            remap.Show();
            rsd = new frmPATRIOT_RSD(this);
            h = rsd.Handle;
            rsd.Show();
            sparkplugMap = new frmPATRIoT_SparkplugMap(this);
            h = sparkplugMap.Handle;
            sparkplugMap.Show();
            modbusClientMap = new frmPATRIoT_ModbusClientMap(this);
            h = modbusClientMap.Handle;
            modbusClientMap.Show();
            modbusTCPClientMap = new frmPATRIoT_ModbusTCPClientMap(this);
            h = modbusTCPClientMap.Handle;
            modbusTCPClientMap.Show();
            eipMap = new frmPATRIoT_EIPMap(this);
            h = eipMap.Handle;
            eipMap.Show();
            AGA = new frmPATRIoT_AGA(this);
            h = AGA.Handle;
            AGA.Show();
            Well = new frmPATRIoT_WellControl(this);
            h = Well.Handle;
            Well.Show();
            Contract = new frmPATRIoT_Contract(this);
            h = Contract.Handle;
            Contract.Show();
            Crypto = new frmPATRIoT_Crypto(this);
            h = Crypto.Handle;
            Crypto.Show();
            // The port list is refreshed before the combo box is filled from it.
            refreshCOMPortList();
            fillcombox();
            // A non-empty argument is only stored here; frmPATRIoT_Shown performs the open once
            // the form is on screen.
            if (!string.IsNullOrEmpty(autoOpenConnection))
            {
                this.autoOpenConnection = autoOpenConnection;
            }
            else
            {
                rbTCPConnection.Checked = Settings.Default.lastPATRIoTConnectionTCP;
            }

            // All four handles are manual-reset and start unsignaled; once Set they stay signaled
            // until reset, so every waiter passes.
            waitReboot = new EventWaitHandle((false), EventResetMode.ManualReset);
            waitConsoleOpened = new EventWaitHandle((false), EventResetMode.ManualReset);
            waitModbusClientPollCompleted = new EventWaitHandle((false), EventResetMode.ManualReset);
            waitModbusTCPClientPollCompleted = new EventWaitHandle((false), EventResetMode.ManualReset);

            //Timer for keeping device times updated
            uptimeTimer = new System.Timers.Timer(1000);
            // Auto-reset makes this tick every 1000 ms from construction onward, even before any
            // connection; IncrementUptimes handles the disconnected case.
            uptimeTimer.AutoReset = true;
            uptimeTimer.Elapsed += uptimeTimer_Elapsed;
            uptimeTimer.Start();

            //Timer for auto refresh register views
            autoRefreshTimer = new System.Timers.Timer();
            autoRefreshTimer.Stop();
            // Non-repeating: after each Start it fires once, 10 s later, and stays stopped until
            // started again.
            autoRefreshTimer.AutoReset = false;
            autoRefreshTimer.Interval = 10000; //10 seconds
            autoRefreshTimer.Elapsed += autoRefresh_Elapsed;

            mbshowAutoRefreshTimer = new System.Timers.Timer();
            mbshowAutoRefreshTimer.Stop();
            // Unlike autoRefreshTimer this one repeats every 5 s once started, until it is
            // stopped.
            mbshowAutoRefreshTimer.AutoReset = true;
            mbshowAutoRefreshTimer.Interval = 5000; //5 seconds
            mbshowAutoRefreshTimer.Elapsed += mbShowAutoRefresh_Elapsed;

            // Columns 2 and 3 get left-aligned cells and columns 0 and 4 to 10 get centered ones;
            // both styles use 9 pt Segoe UI.
            deviceList.DoubleBuffered(true);
            var column = new DataGridViewCellStyle();
            column.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.Font = new Font("Segoe UI", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            var columnCenter = new DataGridViewCellStyle();
            columnCenter.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnCenter.Font = new Font("Segoe UI", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            deviceList.Columns[2].DefaultCellStyle = column;
            deviceList.Columns[3].DefaultCellStyle = column;
            deviceList.Columns[0].DefaultCellStyle = columnCenter;
            deviceList.Columns[4].DefaultCellStyle = columnCenter;
            deviceList.Columns[5].DefaultCellStyle = columnCenter;
            deviceList.Columns[6].DefaultCellStyle = columnCenter;
            deviceList.Columns[7].DefaultCellStyle = columnCenter;
            deviceList.Columns[8].DefaultCellStyle = columnCenter;
            deviceList.Columns[9].DefaultCellStyle = columnCenter;
            deviceList.Columns[10].DefaultCellStyle = columnCenter;

            // Each button or link is moved inside its text box and pinned to the right edge: x =
            // box width − control width − right margin, for example 200 − 20 − 3 = 177.
            showPassword1.Parent = tbPassword1;
            showPassword1.Location = new Point(tbPassword1.Width - showPassword1.Width - showPassword1.Margin.Right, showPassword1.Margin.Top);
            showPassword2.Parent = tbPassword2;
            showPassword2.Location = new Point(tbPassword2.Width - showPassword2.Width - showPassword2.Margin.Right, showPassword2.Margin.Top);
            showPassword3.Parent = tbPassword3;
            showPassword3.Location = new Point(tbPassword3.Width - showPassword3.Width - showPassword3.Margin.Right, showPassword3.Margin.Top);

            groupIDHelpLink.Parent = tbGroupID;
            groupIDHelpLink.Location = new Point(tbGroupID.Width - groupIDHelpLink.Width - groupIDHelpLink.Margin.Right, groupIDHelpLink.Margin.Top);
            edgeNodeIDHelpLink.Parent = tbEdgeNodeID;
            edgeNodeIDHelpLink.Location = new Point(tbEdgeNodeID.Width - edgeNodeIDHelpLink.Width - edgeNodeIDHelpLink.Margin.Right, edgeNodeIDHelpLink.Margin.Top);


            reportedMetrics.DoubleBuffered(true);
            modbusClientRegisters.DoubleBuffered(true);
            modbusTCPClientRegisters.DoubleBuffered(true);
            t2o_instance_list.DoubleBuffered(true);
            o2t_instance_list.DoubleBuffered(true);
            tabControl.DoubleBuffered(true);

            // The Bluetooth tab is removed from the tab control at startup.
            tabControl.TabPages.Remove(BluetoothTab);
            // DisableUI turns everything off, then only the controls for choosing, opening or
            // going offline are turned back on, so nothing else can be used before a connection
            // exists.
            DisableUI();
            comList.Enabled = true;
            btnOpen.Enabled = true;
            btnClose.Enabled = false;
            gwrefreshButton.Enabled = true;
            btnOffline.Enabled = true;
            cbShowAllCOMPorts.Enabled = true;
            gwconnectionTypePanel.Enabled = true;
            btnClearIP.Enabled = true;
            cleariplist.Enabled = true;
        }

        public COMPort GetSelectedComPort()
        {
            // Returns the combo box's SelectedValue cast to COMPort.
            return (COMPort) comList.SelectedValue;
        }

        public string GetSelectedCOMOrHostname()
        {
            // Takes the text before the first colon, so "host:502" gives "host" and "COM3" stays
            // "COM3".
            return comList.Text.ToString().Split(':')[0];
        }

        public int GetSelectedPort()
        {
            // The part after the first colon must parse as a ushort (0–65535): "host:502" gives
            // 502, while "host", "host:abc" or "host:70000" give -1.
            var comPort = comList.Text.ToString().Split(':');
            if (comPort.Length > 1 && ushort.TryParse(comPort[1], out var port))
            {
                return port;
            }
            else
            {
                return -1;
            }
        }

        private void frmPATRIoT_Shown(object sender, EventArgs e)
        {
            // The form can't shrink below its size when first shown and can't grow beyond the
            // primary screen's bounds.
            this.MinimumSize = this.Size;
            this.MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

            if (!string.IsNullOrEmpty(autoOpenConnection))
            {
                // A "COM" prefix selects the USB path; any other value is treated as a TCP host
                // entry typed into the combo box.
                if (autoOpenConnection.StartsWith("COM"))
                {
                    rbUSBConnection.Checked = true;

                    // The combo items are copied as key/value pairs so that each pair's COMPort
                    // can be matched by COMName.
                    List<KeyValuePair<string, COMPort>> items = comList.Items.Cast<KeyValuePair<string, COMPort>>()
                        .Select(item => (item)).ToList();

                    foreach (var item in items)
                    {
                        if (item.Value.COMName == autoOpenConnection)
                        {
                            // Only the first match is selected and opened; if no listed port
                            // matches, nothing opens.
                            comList.SelectedItem = item;
                            gwopenButton_Click(this, new EventArgs());
                            return;
                        }
                    }
                }
                else
                {
                    rbTCPConnection.Checked = true;
                    // For TCP the text is put straight into the combo box, so
                    // GetSelectedCOMOrHostname and GetSelectedPort read the host and port from it.
                    comList.Text = autoOpenConnection;
                    gwopenButton_Click(this, new EventArgs());
                }
            }
        }

        private void frmPATRIoT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // During a pending wakeup the wakeup is cancelled; only a connected session gets the
            // child checks and the sleep command below.
            if ((curState == RemoteState.REMOTE_WAKEUP_WAIT) || (curState == RemoteState.REMOTE_WAKEUP))
            {
                RemoteStateMachine(RemoteState.REMOTE_WAKEUP_CANCEL);
            }
            else if (curState == RemoteState.REMOTE_CONNECTED)
            {
                if (theChild != null)
                {
                    // When the child's LastDevType is 45, its program step counts are checked
                    // before the general change confirmation.
                    if (theChild.LastDevType == 45)
                    {
                        if (theChild.count_saved_programsteps() == 0)
                        {
                            const string confirmMessage = "The Modbus device that you configured has no Modbus program steps defined. The Modbus device does not have a Modbus ID, and therefore cannot be remotely configured beyond this point.\n\nAre you sure you want to proceed?";
                            // Button2 (No) is the default, so pressing Enter keeps the form open;
                            // any answer other than Yes cancels the close and brings the child
                            // window forward.
                            if (MessageBox.Show(confirmMessage, "Confirm Empty Program Steps", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                            {
                                e.Cancel = true;
                                theChild.Show();
                                theChild.Focus();
                                return;
                            }
                        }
                        else if (theChild.count_unsaved_programsteps() > 0)
                        {
                            const string confirmMessage = "The Modbus device that you configured has unsaved Modbus program steps. The unsaved Modbus program steps will not take effect until saved.\n\nAre you sure you want to proceed?";
                            if (MessageBox.Show(confirmMessage, "Confirm Unsaved Program Steps", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                            {
                                e.Cancel = true;
                                theChild.Show();
                                theChild.Focus();
                                return;
                            }
                        }
                    }
                    // If confirmChanges returns false the close is cancelled and the child is
                    // shown again; the device is sent to sleep only after the child has closed.
                    if (theChild.confirmChanges())
                    {
                        theChild.Close();
                    }
                    else
                    {
                        e.Cancel = true;
                        theChild.Show();
                        theChild.Focus();
                        return;
                    }
                }

                RemoteStateMachine(RemoteState.REMOTE_GOTO_SLEEP);
            }

            // The timers are stopped before the register views close, so no new ticks are raised
            // while the windows are being torn down.
            uptimeTimer?.Stop();
            uptimeTimer?.Dispose();
            autoRefreshTimer?.Stop();
            autoRefreshTimer?.Dispose();
            mbshowAutoRefreshTimer.Stop();
            for (int i = 0; i < RegisterViewList.Length; i++)
            {
                if (RegisterViewList[i] != null)
                {
                    RegisterViewList[i].Close();
                }
            }

            if (GWRegisterView != null)
            {
                GWRegisterView.Close();
            }

            mbshowAutoRefreshTimer.Dispose();
            NewBusyWait?.Close();
            NewBusyWait?.Dispose();
            passwordConfig?.Close();
            passwordConfig?.Dispose();
            logWindow?.Close();
            logWindow?.Dispose();
            if (networkMap != null)
            {
                networkMap?.Close();
                networkMap?.Dispose();
            }
            if (certificates != null)
            {
                certificates?.Close();
                certificates?.Dispose();
            }
            if (remap != null)
            {
                remap?.Close();
                remap?.Dispose();
            }
            if (rsd != null)
            {
                rsd?.Close();
                rsd?.Dispose();
            }
            if (sparkplugMap != null)
            {
                sparkplugMap?.Close();
                sparkplugMap?.Dispose();
            }
            if (modbusClientMap != null)
            {
                modbusClientMap?.Close();
                modbusClientMap?.Dispose();
            }
            if (modbusTCPClientMap != null)
            {
                modbusTCPClientMap?.Close();
                modbusTCPClientMap?.Dispose();
            }
            if (eipMap != null)
            {
                eipMap?.Close();
                eipMap?.Dispose();
            }

            // The virtual port is deleted and its bus reset, then the field is cleared so it is
            // not torn down a second time.
            if (vsport != null)
            {
                vsport.Delete();
                vsport.ResetBus();
                vsport = null;
            }

            if (AGA != null)
            {
                AGA.Close();
                AGA.Dispose();
                // AGA's flow history and gas composition members are disposed on their own, after
                // the AGA form itself.
                AGA.Sensor1FlowHistory.Dispose();
                AGA.Sensor2FlowHistory.Dispose();
                AGA.Sensor3FlowHistory.Dispose();
                AGA.Sensor4FlowHistory.Dispose();
                AGA.Sensor1GasComps.Dispose();
                AGA.Sensor2GasComps.Dispose();
                AGA.Sensor3GasComps.Dispose();
                AGA.Sensor4GasComps.Dispose();
            }
            if (Well != null)
            {
                Well.Close();
                Well.Dispose();
            }
            if (Contract != null)
            {
                Contract.Close();
                Contract.Dispose();
            }
            if (Crypto != null)
            {
                Crypto.Close();
                Crypto.Dispose();
            }

            // Debug modes are switched off and the console relocked only while still connected,
            // since both send commands to the device.
            if (patriot.IsConnected)
            {
                if (patriot.Ports.Port[0].debug == true) patriot.Ports.EnableModbusDebug(0, false);
                if (patriot.Ports.Port[1].debug == true) patriot.Ports.EnableModbusDebug(1, false);
                if (patriot.ModbusTCP.Settings.Debug == true) patriot.ModbusTCP.EnableModbusDebug(false);
                if (patriot.ModbusTCPClient.Debug == true) patriot.ModbusTCPClient.EnableModbusDebug(false);

                // USB and TCP have separate password flags; the console is locked only when the
                // flag for the transport in use is set and the console is not already locked.
                if (patriot.Console.Transport.Type == SFCore.Transport.TransportType.USB)
                {
                    if ((patriot.USBConsolePasswordEnabled == true) && (patriot.ConsoleIsLocked == false))
                    {
                        patriot.LockConsole();
                    }
                }
                else if (patriot.Console.Transport.Type == SFCore.Transport.TransportType.TCP)
                {
                    if ((patriot.TCPConsolePasswordEnabled == true) && (patriot.ConsoleIsLocked == false))
                    {
                        patriot.LockConsole();
                    }
                }
            }

            // The flag is raised before the consoles close, so any handling of the close already
            // sees it set.
            bUserClosedConsole = true;
            console.Close();
            consolesmp.Close();

            mbDebugWindow[0]?.Close();
            mbDebugWindow[1]?.Close();
            mbDebugWindow[2]?.Close();
            mbDebugWindow[3]?.Close();

            terminal?.Close();
            terminal?.Dispose();

            logger?.Close();
            GWConfigLog?.Close();
            // Before the config child closes, its change log is reset, and for HART device types
            // or config type 62 its VSPort reader is turned off.
            if (theChild != null)
            {
                theChild.init_changelog();
                if (theChild != null)
                {
                    if (frmMain.isHART((SFCore.DeviceType.DevType)patriot.RemoteConfig.configDeviceType) || patriot.RemoteConfig.configDeviceType == 62)
                    {
                        theChild.VSPortReaderEnabled = false;
                    }
                }
                theChild.Close();
                theChild.Dispose();
            }
        }

        private void uptimeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Invoke moves IncrementUptimes onto the UI thread; any exception, such as Invoke
                // failing once the form's handle is gone during close, is swallowed and that tick
                // is skipped.
                Invoke(new VoidDelegate(IncrementUptimes));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Utc values are converted, Local values are returned unchanged, and Unspecified values
        /// are treated as UTC; for example, an Unspecified 12:00 on a UTC−5 machine gives 07:00.
        /// </summary>
        public DateTime ConvertToLocalTime(DateTime inputDateTime)
        {
            DateTime dt;
            if (inputDateTime.Kind == DateTimeKind.Utc)
            {
                dt = TimeZoneInfo.ConvertTimeFromUtc(inputDateTime, Local);
            }
            else if (inputDateTime.Kind == DateTimeKind.Local)
            {
                dt = inputDateTime;
            }
            else
            {
                DateTime utcTime = DateTime.SpecifyKind(inputDateTime, DateTimeKind.Utc);
                dt = TimeZoneInfo.ConvertTimeFromUtc(utcTime, Local);
            }

            return dt;
        }

        private void IncrementUptimes()
        {
            // Each field shows the last synced device value plus the time passed since that sync;
            // for example, an uptime of 1:00:00 synced 30 s ago shows 1:00:30. Fields showing
            // "Unknown", "Updating" or "--" are placeholders and are left untouched.
            if (patriot.IsConnected)
            {
                if ((SystemStatusUptime.Text != "Unknown") && (SystemStatusUptime.Text != "Updating") && (SystemStatusUptime.Text != "--"))
                {
                    SystemStatusUptime.Text = patriot.Uptime.Add(new SFCore.TimeSpan(System.DateTime.Now - patriot.UptimeLastSynced)).ToString();
                }

                if ((tbUptime.Text != "Unknown") && (tbUptime.Text != "Updating") && (tbUptime.Text != "--"))
                {
                    tbUptime.Text = patriot.Uptime.Add(new SFCore.TimeSpan(System.DateTime.Now - patriot.UptimeLastSynced)).ToString();
                }

                if ((tbPoweredOnTime.Text != "Unknown") && (tbPoweredOnTime.Text != "Updating") && (tbPoweredOnTime.Text != "--"))
                {
                    tbPoweredOnTime.Text = patriot.PowerOnTimeElapsed.Add(new SFCore.TimeSpan(System.DateTime.Now - patriot.PowerOnTimeLastSynced)).ToString();
                }

                if (patriot.ClockHasBeenSet)
                {
                    if ((tbClockLastSet.Text != "Unknown") && (tbClockLastSet.Text != "Updating") && (tbClockLastSet.Text != "--") && (tbClockLastSet.Text != "N/A"))
                    {
                        // "N/A" is also excluded here, and nothing updates unless the device
                        // reports that its clock has been set.
                        tbClockLastSet.Text = patriot.ClockLastSetElapsedTime.Add(new SFCore.TimeSpan(System.DateTime.Now - patriot.TimeLastSynced)).ToString();
                    }
                }

                if ((tbLastNTPSync.Text != "Unknown") && (tbLastNTPSync.Text != "Updating") && (tbLastNTPSync.Text != "--"))
                {
                    tbLastNTPSync.Text = patriot.Network.LastNTPSyncElapsed.Add(new SFCore.TimeSpan(System.DateTime.Now - patriot.Network.LastNTPSynced)).ToString();
                }

                if ((tbNextNTPSync.Text != "Unknown") && (tbNextNTPSync.Text != "Updating") && (tbNextNTPSync.Text != "--"))
                {
                    // The next NTP sync is a countdown, so the time passed since sync is
                    // subtracted rather than added.
                    tbNextNTPSync.Text = patriot.Network.NextNTPSyncTime.Subtract(new SFCore.TimeSpan(System.DateTime.Now - patriot.Network.NextNTPSynced)).ToString();
                }

                // The MQTT and Sparkplug state durations advance only while the MQTT client is
                // enabled.
                if ((tbMQTTState.Text != "Unknown") && (tbMQTTState.Text != "Updating") && (tbMQTTState.Text != "--") && (patriot.MQTT.MQTTClientEnabled == true))
                {
                    tbMQTTState.Text = patriot.MQTT.StateString + " (" + patriot.MQTT.StateElapsed.Add(new SFCore.TimeSpan(System.DateTime.Now - patriot.MQTT.StateElapsedLastSynced)).ToString() + ")";
                }

                if ((tbSparkplugServerState.Text != "Unknown") && (tbSparkplugServerState.Text != "Updating") && (tbSparkplugServerState.Text != "--") && (patriot.MQTT.MQTTClientEnabled == true))
                {
                    tbSparkplugServerState.Text = patriot.SparkPlug.ServerStateString + " (" + patriot.SparkPlug.ServerStateElapsed.Add(new SFCore.TimeSpan(System.DateTime.Now - patriot.SparkPlug.ServerStateElapsedLastSynced)).ToString() + ")";
                }

                if (patriot.HasTime == true)
                {
                    if ((tbSystemStatusTime.Text != "Unknown") && (tbSystemStatusTime.Text != "Updating") && (tbSystemStatusTime.Text != "--"))
                    {
                        // Device time plus the seconds since the last sync is turned into local
                        // time and formatted with the invariant "G" pattern (MM/dd/yyyy HH:mm:ss),
                        // whatever the user's culture.
                        var dt = ConvertToLocalTime(patriot.Time.AddSeconds((DateTime.Now - patriot.TimeLastSynced).TotalSeconds));
                        tbSystemStatusTime.Text = dt.ToString("G", DateTimeFormatInfo.InvariantInfo);
                    }

                    if ((tbTime.Text != "Unknown") && (tbTime.Text != "Updating") && (tbTime.Text != "--"))
                    {
                        var dt = ConvertToLocalTime(patriot.Time.AddSeconds((DateTime.Now - patriot.TimeLastSynced).TotalSeconds));
                        tbTime.Text = dt.ToString("G", DateTimeFormatInfo.InvariantInfo);
                    }

                    if ((tbTimeNetworkTab.Text != "Unknown") && (tbTimeNetworkTab.Text != "Updating") && (tbTimeNetworkTab.Text != "--"))
                    {
                        var dt = ConvertToLocalTime(patriot.Time.AddSeconds((DateTime.Now - patriot.TimeLastSynced).TotalSeconds));
                        tbTimeNetworkTab.Text = dt.ToString("G", DateTimeFormatInfo.InvariantInfo);
                    }
                }

                // Well status is advanced on the same one-second tick, but only while connected.
                Well.IncrementWellStatus();
            }
            else // Not connected
            {
                // While USB is selected and the link is marked lost, every tick, once a second,
                // tries to reopen the console.
                if (rbUSBConnection.Checked && bUsbConnectionLost)
                {
                    reconnectUsbOnLost();
                }
            }
        }

        public void reconnectUsbOnLost()
        {
            // The guard repeats the caller's check, so a direct call does nothing unless USB is
            // selected and the link is marked lost.
            if (rbUSBConnection.Checked && bUsbConnectionLost)
            {
                patriot.Console.Open();
            }
        }

        private void Logger_Open(SFCore.Logger theLog)
        {
            // A null logger is ignored, and one that is already open is not opened again.
            if (theLog != null)
            {
                if (theLog.IsOpen == false)
                {
                    theLog.Open();
                }
            }
        }

        private void Logger_Append(string log_message)
        {
            // Messages are dropped when the logger is null or closed, or the message is null. Any
            // message containing "mqtt password", in any letter case, is never written.
            if (logger != null)
            {
                if (logger.IsOpen == true)
                {
                    if (log_message != null)
                    {
                        if (log_message.ToLower().Contains("mqtt password") == false)
                        {
                            logger.AppendWithTimestamp(log_message, "[MM/dd/yyyy HH:mm:ss.fff] ");
                        }
                    }
                }
            }
        }

        private void Logger_Close(SFCore.Logger theLog)
        {
            // A null logger is ignored, and one that is not open is not closed again.
            if (theLog != null)
            {
                if (theLog.IsOpen == true)
                {
                    theLog.Close();
                }
            }
        }

        private void windowsDeviceManagerToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Launches the Windows Device Manager snap-in through the shell.
            System.Diagnostics.Process.Start("devmgmt.msc");
        }

        private void fenleTecWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The URL is opened with the shell's default handler for it.
            System.Diagnostics.Process.Start(ToolkitLocale.Website);
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ToolkitLocale.WebsiteHelp);
        }

        private void networkMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new map window and overwrites the networkMap field, passing
            // three callbacks: the row lookup, the refresh and the register view opener. The map
            // is then refreshed at once.
            networkMap = new frmGW_network_map(this, networkMapGetDictionary, RefreshNetworkMap, ShowRegisterView);
            networkMap.Show();
            networkMap.BringToFront();
            RefreshNetworkMap();
        }

        private Dictionary<string, string> networkMapGetDictionary(uint address)
        {
            // Returns id, type and rssi from the first row whose address cell equals the address
            // and whose two firmware cells are both non-empty; for address 5 the cell must read
            // "5". Returns null when no row qualifies.
            foreach (DataGridViewRow theRow in deviceList.Rows)
            {
                if (theRow.Cells["address"].Value.ToString() == address.ToString() &&
                    !string.IsNullOrEmpty(theRow.Cells["mainFW"].Value.ToString()) &&
                    !string.IsNullOrEmpty(theRow.Cells["radFW"].Value.ToString()))
                {
                    return new Dictionary<string, string>
                    {
                        { "id", theRow.Cells["device"].Value.ToString() },
                        { "type", theRow.Cells["type"].Value.ToString() },
                        { "rssi", theRow.Cells["rssi"].Value.ToString() }
                    };
                }
            }

            return null;
        }

        public bool RefreshNetworkMap()
        {
            // The TCP reconnect step runs first, so a paused TCP link can count as connected by
            // the check below.
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                RefreshNetworkMapTask();
                // ShowDialog blocks this call until the busy dialog, owned by the map window,
                // closes; the node count is read only after that, and true means at least one
                // radio node is known.
                NewBusyWait.ShowDialog(networkMap);
                return patriot.RadioNodes.List.Count != 0;
            }

            return false;
        }
    }
}
