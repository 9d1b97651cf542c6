using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// What the gateway's two Modbus clients share (the RTU client on a serial port and the TCP
    /// client): polling settings, the polling map uploaded as a CSV file and loaded by a command,
    /// the registers read by the last poll, a poll started on request, debug lines and factory
    /// defaults.
    /// </summary>
    public abstract class ModbusClientBase
    {
        /// <summary>
        /// One entry of the polling map: the register, its name, and after a poll its value or
        /// Error. Two entries are equal when they name the same register.
        /// </summary>
        public class MapEntry
        {
            public ItemPath Path = new ItemPath();
            public string Name = "";
            /// <summary>The value read by the last poll, as text ("" before the first).</summary>
            public string Value = "";
            /// <summary>The last poll got no valid answer for this register.</summary>
            public bool Error;

            public override bool Equals(object obj)
            {
                return obj is MapEntry other && Path.Equals(other.Path);
            }

            public override int GetHashCode()
            {
                return Path.GetHashCode();
            }
        }

        protected readonly PATRIoT patriot;
        // "modbus client" / "modbus tcpclient"
        private readonly string command;
        // Notification topic: "modbusclient" / "modbustcpclient"
        private readonly string topic;

        internal ModbusClientBase(PATRIoT patriot, string command, string topic)
        {
            this.patriot = patriot;
            this.command = command;
            this.topic = topic;
            patriot.Notification += OnNotification;
        }

        /// <summary>The client is polling (RTU: a serial port runs the RTU client protocol).</summary>
        public bool Enabled { get; protected set; }

        /// <summary>Time between two polls of the whole map, ms.</summary>
        public uint PollingInterval { get; private set; }

        /// <summary>Pause between two requests, ms.</summary>
        public uint RequestDelay { get; private set; }

        /// <summary>How long to wait for a server's answer, ms.</summary>
        public uint ResponseTimeout { get; private set; }

        /// <summary>The polling map with the values of the last poll (RefreshRegisters).</summary>
        public List<MapEntry> MapEntries { get; private set; } = new List<MapEntry>();

        /// <summary>A poll started with StartPoll has finished; RefreshRegisters reads its values.</summary>
        public event EventHandler PollCompleted;

        public event EventHandler<ModbusDebugEventArgs> DebugMessageReceived;

        /// <summary>Reads the client's settings.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command(command + " get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Fill(PATRIoT.Values(reply));
            }
            return status;
        }

        protected virtual void Fill(Dictionary<string, string> values)
        {
            if (values.TryGetValue("enabled", out string text)) Enabled = text == "1";
            if (TryGetNumber(values, "interval", out uint number)) PollingInterval = number;
            if (TryGetNumber(values, "delay", out number)) RequestDelay = number;
            if (TryGetNumber(values, "timeout", out number)) ResponseTimeout = number;
        }

        /// <summary>
        /// Reads the polling map with the values of the last poll. Reply rows
        /// "entry=itemPath,error(0|1),value,name"; a row that does not parse fails the read.
        /// </summary>
        public CommandStatus RefreshRegisters()
        {
            CommandStatus status = patriot.Command(command + " registers", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            var entries = new List<MapEntry>();
            foreach (string line in reply)
            {
                if (!line.StartsWith("entry="))
                {
                    continue;
                }
                string[] fields = line.Substring("entry=".Length).Split(new[] { ',' }, 4);
                if (fields.Length < 4 || !ItemPath.TryParse(fields[0], out ItemPath path))
                {
                    return CommandStatus.Failed;
                }
                entries.Add(new MapEntry() { Path = path, Error = fields[1] == "1", Value = fields[2], Name = fields[3] });
            }
            MapEntries = entries;
            return status;
        }

        public CommandStatus SetPollingInterval(uint interval)
        {
            return Set("interval", interval, () => PollingInterval = interval);
        }

        public CommandStatus SetRequestDelay(uint delay)
        {
            return Set("delay", delay, () => RequestDelay = delay);
        }

        public CommandStatus SetResponseTimeout(uint timeout)
        {
            return Set("timeout", timeout, () => ResponseTimeout = timeout);
        }

        /// <summary>The client's settings and map back to the factory state (read back with Refresh).</summary>
        public CommandStatus SetFactoryDefault()
        {
            return patriot.Command(command + " default");
        }

        /// <summary>Loads the map file uploaded over SMP (/lfs/config/ModbusClient.csv or ModbusTCPClient.csv).</summary>
        public CommandStatus LoadMap()
        {
            return patriot.Command(command + " map load");
        }

        public CommandStatus EraseMap()
        {
            return patriot.Command(command + " map erase");
        }

        /// <summary>Starts one poll of the whole map now; PollCompleted tells when it has finished.</summary>
        public CommandStatus StartPoll()
        {
            return patriot.Command(command + " poll");
        }

        protected CommandStatus Set(string setting, uint value, Action keep)
        {
            return Set(setting, value.ToString(CultureInfo.InvariantCulture), keep);
        }

        protected CommandStatus Set(string setting, string value, Action keep)
        {
            CommandStatus status = patriot.Command(command + " set " + setting + " " + value);
            if (status == CommandStatus.OK)
            {
                keep();
            }
            return status;
        }

        protected static bool TryGetNumber(Dictionary<string, string> values, string key, out uint number)
        {
            number = 0;
            return values.TryGetValue(key, out string text) && uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number);
        }

        // "<evt> modbusclient poll" and "<evt> modbusclient debug <line>"
        private void OnNotification(string eventTopic, string payload)
        {
            if (eventTopic != topic)
            {
                return;
            }
            if (payload == "poll")
            {
                PollCompleted?.Invoke(this, EventArgs.Empty);
            }
            else if (payload.StartsWith("debug "))
            {
                DebugMessageReceived?.Invoke(this, new ModbusDebugEventArgs(payload.Substring("debug ".Length)));
            }
        }
    }

    /// <summary>
    /// The Modbus RTU client: polls the servers on the serial port that runs the RTU client
    /// protocol.
    /// </summary>
    public class ModbusClient : ModbusClientBase
    {
        internal ModbusClient(PATRIoT patriot) : base(patriot, "modbus client", "modbusclient")
        {
        }

        /// <summary>The serial port the client polls on, e.g. "Port 2" ("" when none runs it).</summary>
        public string PortName { get; private set; } = "";

        protected override void Fill(Dictionary<string, string> values)
        {
            base.Fill(values);
            if (values.TryGetValue("port", out string text)) PortName = text;
        }
    }

    /// <summary>The Modbus TCP client: polls the servers behind one Modbus TCP server.</summary>
    public class ModbusTCPClient : ModbusClientBase
    {
        internal ModbusTCPClient(PATRIoT patriot) : base(patriot, "modbus tcpclient", "modbustcpclient")
        {
        }

        /// <summary>The gateway sends the client's Modbus debug lines.</summary>
        public bool Debug { get; private set; }

        /// <summary>Host name or IP address of the Modbus TCP server.</summary>
        public string Server { get; private set; } = "";

        public ushort Port { get; private set; }

        protected override void Fill(Dictionary<string, string> values)
        {
            base.Fill(values);
            if (values.TryGetValue("debug", out string text)) Debug = text == "1";
            if (values.TryGetValue("server", out text)) Server = text;
            if (TryGetNumber(values, "port", out uint number) && number <= ushort.MaxValue) Port = (ushort)number;
        }

        public CommandStatus EnableClient(bool enable)
        {
            return Set("enable", enable ? "1" : "0", () => Enabled = enable);
        }

        public CommandStatus SetServer(string server)
        {
            return Set("server", server, () => Server = server);
        }

        public CommandStatus SetPort(ushort port)
        {
            return Set("port", port, () => Port = port);
        }

        public CommandStatus EnableModbusDebug(bool enable)
        {
            CommandStatus status = patriot.Command("modbus tcpclient debug " + (enable ? "1" : "0"));
            if (status == CommandStatus.OK)
            {
                Debug = enable;
            }
            return status;
        }
    }

    public partial class PATRIoT
    {
        private ModbusClient modbusClient;
        private ModbusTCPClient modbusTCPClient;

        public ModbusClient ModbusClient => modbusClient ??= new ModbusClient(this);

        public ModbusTCPClient ModbusTCPClient => modbusTCPClient ??= new ModbusTCPClient(this);
    }
}
