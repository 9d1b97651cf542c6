using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace SFCore
{
    /// <summary>
    /// Gateway-level members of PATRIoT: gateway info, settings and status, the clock, reboot and
    /// factory reset, and the console password. Commands: "system ..." and "console ..." (see the
    /// command set at the top of stubs/PatriotGateway/Program.cs).
    /// </summary>
    public partial class PATRIoT
    {
        // "<evt> system rebooting" comes just before the gateway drops the connections to reboot;
        // "<evt> system status" when its status changed.
        private const string RebootTopic = "system";
        private const string RebootPayload = "rebooting";
        private const string StatusPayload = "status";
        // After a reboot the console is opened again every ReconnectIntervalMs, for up to RebootReconnectMs.
        private const int ReconnectIntervalMs = 1000;
        private const int RebootReconnectMs = 90000;
        // Times in replies: UTC, e.g. 2025-01-31T13:45:00Z
        private const string TimeFormat = "yyyy-MM-ddTHH:mm:ssZ";
        // PacketsPerMinute before the gateway has reported it
        private const int UnknownPacketsPerMinute = 0xFFFF;

        private volatile bool rebootExpected;
        private volatile bool rebootSeen;
        // Set when the console is open again after a reboot (Reboot() waits for it)
        private readonly ManualResetEvent rebootBack = new ManualResetEvent(false);
        private readonly HashSet<string> features = new HashSet<string>();

        /// <summary>Raised after the gateway rebooted and the console is connected again.</summary>
        public event EventHandler Rebooted;

        /// <summary>Raised when the gateway reports that its status changed (status refreshed first).</summary>
        public event EventHandler StatusChanged;

        // Settings
        public string Name { get; private set; } = "";
        public byte ModbusID { get; set; }

        // Info
        public bool FirmwareVersionSynced { get; private set; }
        public Version FirmwareVersion { get; private set; } = Version.Unknown;
        public string BuildDate { get; private set; } = "";
        public string Serial { get; private set; } = "";

        // Status; the *LastSynced times are local PC times of the refresh the value came from.
        public decimal SupplyVoltage { get; private set; }
        public int PacketsPerMinute { get; private set; } = UnknownPacketsPerMinute;
        public DateTime LastResetTime { get; private set; }
        public DateTime LastPowerOnTime { get; private set; }
        public DateTime UptimeLastSynced { get; private set; }
        public DateTime PowerOnTimeLastSynced { get; private set; }
        /// <summary>Time since the last reset, at UptimeLastSynced.</summary>
        public TimeSpan Uptime { get; private set; } = new TimeSpan(0);
        /// <summary>Time since power-on, at PowerOnTimeLastSynced.</summary>
        public TimeSpan PowerOnTimeElapsed { get; private set; } = new TimeSpan(0);

        // Clock (UTC)
        public bool HasTime { get; private set; }
        public DateTime Time { get; private set; }
        public DateTime TimeLastSynced { get; private set; }
        public bool ClockHasBeenSet { get; private set; }
        public string ClockLastSetSource { get; private set; } = "";
        public DateTime ClockLastSetTimestamp { get; private set; }
        /// <summary>Time since the clock was set, at TimeLastSynced; null when not reported.</summary>
        public TimeSpan ClockLastSetElapsedTime { get; private set; }

        // Console password
        public bool ConsoleIsLocked { get; private set; }
        public bool USBConsolePasswordEnabled { get; private set; }
        public bool TCPConsolePasswordEnabled { get; private set; }
        /// <summary>The password UnlockConsole() tries first: the last one that unlocked or was set.</summary>
        public string ConsolePassword { get; set; }
        // A control of the UI thread that made this object, if any: UnlockConsole() asks there (Mono's
        // WindowsFormsSynchronizationContext sends to the first UI thread of the process, not to this one)
        private readonly Control uiThread = UIThreadControl();

        private static Control UIThreadControl()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext)) return null;
            var control = new Control();
            control.CreateControl();
            return control;
        }

        // What the gateway's firmware supports (the "features" it reports)
        public bool SupportsModbusClient => Supports("modbusclient");
        public bool SupportsModbusTCPClient => Supports("modbustcpclient");
        public bool SupportsEIP => Supports("eip");
        public bool SupportsEIPConnectionCount => Supports("eipconnectioncount");
        public bool SupportsApplications => Supports("applications");
        public bool SupportsAGA => Supports("aga");
        public bool SupportsWell => Supports("well");
        public bool SupportsContract => Supports("contract");
        public bool SupportsCrypto => Supports("crypto");
        public bool SupportsSparkplugPublishAll => Supports("sparkplugpublishall");
        public bool SupportsPortTimingParameters => Supports("porttiming");
        public bool SupportsLastCheckinTime => Supports("lastcheckin");

        private bool Supports(string feature)
        {
            lock (features) { return features.Contains(feature); }
        }

        /// <summary>Forgets what was read from the gateway (a new connection).</summary>
        public void Initialize()
        {
            Name = "";
            ModbusID = 0;
            FirmwareVersionSynced = false;
            FirmwareVersion = Version.Unknown;
            BuildDate = "";
            Serial = "";
            SupplyVoltage = 0;
            PacketsPerMinute = UnknownPacketsPerMinute;
            HasTime = false;
            ClockHasBeenSet = false;
            ClockLastSetSource = "";
            Uptime = new TimeSpan(0);
            PowerOnTimeElapsed = new TimeSpan(0);
            ClockLastSetElapsedTime = null;
            ConsoleIsLocked = false;
            rebootExpected = false;
            rebootSeen = false;
            lock (features) { features.Clear(); }
        }

        /// <summary>Gateway settings, info and status.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = RefreshGatewaySettings();
            if (status == CommandStatus.OK) status = RefreshInfo();
            if (status == CommandStatus.OK) status = RefreshGatewayStatus();
            return status;
        }

        /// <summary>Console password settings (read even when locked), name and Modbus ID.</summary>
        public CommandStatus RefreshGatewaySettings()
        {
            CommandStatus status = Command("console get", out List<string> reply);
            if (status != CommandStatus.OK) return status;
            Dictionary<string, string> values = Values(reply);
            ConsoleIsLocked = Flag(values, "locked");
            USBConsolePasswordEnabled = Flag(values, "usbpassword");
            TCPConsolePasswordEnabled = Flag(values, "tcppassword");

            status = Command("system get", out reply);
            if (status != CommandStatus.OK) return status;
            values = Values(reply);
            if (values.TryGetValue("name", out string name)) Name = name;
            if (values.TryGetValue("id", out string id) && byte.TryParse(id, out byte modbusID)) ModbusID = modbusID;
            return status;
        }

        /// <summary>Serial, firmware version, build date and supported features.</summary>
        public CommandStatus RefreshInfo()
        {
            CommandStatus status = Command("system info", out List<string> reply);
            if (status != CommandStatus.OK) return status;
            Dictionary<string, string> values = Values(reply);
            if (values.TryGetValue("serial", out string serial)) Serial = serial;
            if (values.TryGetValue("build", out string build)) BuildDate = build;
            if (values.TryGetValue("firmware", out string firmware))
            {
                try
                {
                    FirmwareVersion = new Version(firmware);
                    FirmwareVersionSynced = true;
                }
                catch (FormatException)
                {
                    FirmwareVersionSynced = false;
                }
            }
            if (values.TryGetValue("features", out string list))
            {
                lock (features)
                {
                    features.Clear();
                    foreach (string feature in list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        features.Add(feature.Trim().ToLowerInvariant());
                    }
                }
            }
            return status;
        }

        /// <summary>Uptime, power-on time, last reset, supply voltage, radio packets per minute and the clock.</summary>
        public CommandStatus RefreshGatewayStatus()
        {
            CommandStatus status = Command("system status", out List<string> reply);
            if (status != CommandStatus.OK) return status;
            Dictionary<string, string> values = Values(reply);
            DateTime now = DateTime.Now;
            if (Seconds(values, "uptime", out System.TimeSpan up))
            {
                Uptime = new TimeSpan(up);
                UptimeLastSynced = now;
            }
            if (Seconds(values, "poweron", out System.TimeSpan on))
            {
                PowerOnTimeElapsed = new TimeSpan(on);
                PowerOnTimeLastSynced = now;
            }
            if (UtcTime(values, "lastreset", out DateTime reset)) LastResetTime = reset;
            if (UtcTime(values, "lastpoweron", out DateTime powerOn)) LastPowerOnTime = powerOn;
            if (values.TryGetValue("voltage", out string voltage) &&
                decimal.TryParse(voltage, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal volts))
            {
                SupplyVoltage = volts;
            }
            PacketsPerMinute = values.TryGetValue("ppm", out string ppm) && int.TryParse(ppm, out int packets)
                ? packets : UnknownPacketsPerMinute;
            ParseTime(values, now);
            return status;
        }

        /// <summary>The gateway clock and when and how it was last set.</summary>
        public CommandStatus RefreshTime()
        {
            CommandStatus status = Command("system time", out List<string> reply);
            if (status == CommandStatus.OK) ParseTime(Values(reply), DateTime.Now);
            return status;
        }

        private void ParseTime(Dictionary<string, string> values, DateTime now)
        {
            if (!values.ContainsKey("time")) return;
            HasTime = UtcTime(values, "time", out DateTime time);
            if (HasTime) Time = time;
            TimeLastSynced = now;
            ClockHasBeenSet = Flag(values, "clockset");
            if (values.TryGetValue("clocksource", out string source)) ClockLastSetSource = source;
            if (UtcTime(values, "clocklastset", out DateTime lastSet)) ClockLastSetTimestamp = lastSet;
            ClockLastSetElapsedTime = Seconds(values, "clocklastsetago", out System.TimeSpan ago) ? new TimeSpan(ago) : null;
        }

        public CommandStatus SetGatewayName(string name)
        {
            return Command("system set name " + name);
        }

        public CommandStatus SetGatewayID(uint modbusID)
        {
            return Command("system set id " + modbusID);
        }

        /// <summary>Sets the clock (UTC), text "yyyy-MM-dd H:m:s".</summary>
        public CommandStatus SetClock(string dateTime)
        {
            return Command("system set clock " + dateTime);
        }

        /// <summary>Name and Modbus ID back to their defaults (no reboot).</summary>
        public CommandStatus SetGatewayFactoryReset()
        {
            return Command("system set defaults");
        }

        /// <summary>Every setting back to its default; the gateway then reboots (see Rebooted).</summary>
        public CommandStatus FactoryReset()
        {
            return RebootCommand("system factoryreset");
        }

        /// <summary>
        /// Reboots the gateway. Over TCP the console is opened again when it is back, then Rebooted is raised;
        /// it returns then, or Timeout when the gateway is not back within RebootReconnectMs.
        /// </summary>
        public CommandStatus Reboot()
        {
            rebootBack.Reset();
            CommandStatus status = RebootCommand("system reboot");
            if (status == CommandStatus.OK && console.Transport.Type == Transport.TransportType.TCP &&
                !rebootBack.WaitOne(RebootReconnectMs)) status = CommandStatus.Timeout;
            return status;
        }

        private CommandStatus RebootCommand(string command)
        {
            rebootExpected = true;
            CommandStatus status = Command(command);
            if (status != CommandStatus.OK) rebootExpected = false;
            return status;
        }

        /// <summary>The gateway will reboot (an SMP reset): open the console again when it drops.</summary>
        internal void ExpectReboot()
        {
            rebootExpected = true;
        }

        /// <summary>True once after each reboot seen.</summary>
        public bool CheckForReboot()
        {
            bool seen = rebootSeen;
            rebootSeen = false;
            return seen;
        }

        /// <summary>Makes the gateway close this TCP console session now.</summary>
        public CommandStatus ForceTimeout()
        {
            return Command("console timeout");
        }

        /// <summary>Keeps the console session from timing out (an empty command).</summary>
        public CommandStatus ConsoleKeepAlive()
        {
            return Command("");
        }

        public CommandStatus LockConsole()
        {
            CommandStatus status = Command("console lock");
            if (status == CommandStatus.OK) ConsoleIsLocked = true;
            return status;
        }

        /// <summary>
        /// Unlocks the console with ConsolePassword, or else with the password the user types.
        /// OK when unlocked; REQUESTDENIED when no password was given; Failed when it was refused.
        /// </summary>
        public CommandStatus UnlockConsole()
        {
            string known = ConsolePassword;
            if (!string.IsNullOrEmpty(known) && UnlockConsole(known) == CommandStatus.OK) return CommandStatus.OK;
            string password = ConsolePasswordDialog.Ask(Name, uiThread);
            if (password == null)
            {
                LastError = "No console password given";
                return CommandStatus.REQUESTDENIED;
            }
            return UnlockConsole(password);
        }

        public CommandStatus UnlockConsole(string password)
        {
            CommandStatus status = Command("console unlock " + password);
            if (status == CommandStatus.OK)
            {
                ConsoleIsLocked = false;
                ConsolePassword = password;
            }
            return status;
        }

        /// <summary>Sets the console password (empty: none, and no session needs one).</summary>
        public CommandStatus SetConsolePassword(string password)
        {
            CommandStatus status = Command("console password set " + password);
            if (status == CommandStatus.OK) ConsolePassword = password;
            return status;
        }

        /// <summary>Whether USB console sessions need the password.</summary>
        public CommandStatus SetUSBConsolePasswordEnabled(bool enabled)
        {
            CommandStatus status = Command("console password usb " + (enabled ? "1" : "0"));
            if (status == CommandStatus.OK) USBConsolePasswordEnabled = enabled;
            return status;
        }

        /// <summary>Whether TCP console sessions need the password.</summary>
        public CommandStatus SetTCPConsolePasswordEnabled(bool enabled)
        {
            CommandStatus status = Command("console password tcp " + (enabled ? "1" : "0"));
            if (status == CommandStatus.OK) TCPConsolePasswordEnabled = enabled;
            return status;
        }

        private void OnSystemNotification(string topic, string payload)
        {
            if (topic != RebootTopic || payload != StatusPayload) return;
            if (RefreshGatewayStatus() == CommandStatus.OK) StatusChanged?.Invoke(this, EventArgs.Empty);
        }

        // The console link dropped. After a reboot the console is opened again.
        private void OnConsoleLost(object sender, EventArgs args)
        {
            if (!rebootExpected) return;
            rebootExpected = false;
            var link = (ConsoleVT102)sender;
            new Thread(() => ReconnectAfterReboot(link)) { IsBackground = true, Name = "PATRIoT reconnect" }.Start();
        }

        private void ReconnectAfterReboot(ConsoleVT102 link)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(RebootReconnectMs);
            while (DateTime.UtcNow < deadline)
            {
                Thread.Sleep(ReconnectIntervalMs);
                // Opened again or replaced by the user meanwhile
                if (link != console || link.IsOpen) break;
                link.Open();
                if (link.IsOpen) break;
            }
            if (link != console || !link.IsOpen) return;
            rebootSeen = true;
            // The new session of a console that needs its password is unlocked with the one used before
            CommandStatus prompt = GetConsolePrompt();
            if (prompt == CommandStatus.REQUESTDENIED && !string.IsNullOrEmpty(ConsolePassword)) prompt = UnlockConsole(ConsolePassword);
            if (prompt == CommandStatus.OK)
            {
                RefreshInfo();
                RefreshGatewayStatus();
            }
            rebootBack.Set();
            Rebooted?.Invoke(this, EventArgs.Empty);
        }

        private static bool Flag(Dictionary<string, string> values, string key)
        {
            return values.TryGetValue(key, out string value) && value == "1";
        }

        private static bool Seconds(Dictionary<string, string> values, string key, out System.TimeSpan span)
        {
            span = System.TimeSpan.Zero;
            if (!values.TryGetValue(key, out string value) || !long.TryParse(value, out long seconds)) return false;
            span = System.TimeSpan.FromSeconds(seconds);
            return true;
        }

        private static bool UtcTime(Dictionary<string, string> values, string key, out DateTime time)
        {
            time = default(DateTime);
            return values.TryGetValue(key, out string value) &&
                DateTime.TryParseExact(value, TimeFormat, CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time);
        }
    }
}
