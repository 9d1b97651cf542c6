// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): Modbus. It simulates the
// Modbus servers the gateway's clients poll, keeps the RTU and TCP client settings and polling maps
// (loaded from the CSV files uploaded over SMP), polls them once per polling interval and on
// request, keeps the Modbus TCP server settings and makes up its traffic and statistics, keeps the
// remap table, mode and fail mode, and serves the register table of the gateway's Modbus server.
//
// Simulated Modbus servers: IDs 1 to 200 answer, other IDs time out; an address above 9999 is
// answered with exception 2 (Illegal Data Address). The values change once a second and with
// every poll. No real serial port or network connection is used.
//
// Item path text (the registers in the map files and replies): "<ID>.<register type>.<address>.<data type>",
// e.g. "7.HOLDING.100.FLOAT"; register types HOLDING, INPUT, COIL, DISCRETE; data types UINT16,
// SINT16, UINT32, SINT32, FLOAT, UINT32_ENRON, SINT32_ENRON, FLOAT_ENRON, NULL, BITPOS0..BITPOS15.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace PatriotGateway
{
    public partial class Gateway
    {
        /// <summary>The gateway's own Modbus ID (IDs 241 to 255 name the gateway).</summary>
        private const int ModbusGatewayID = 250;

        private const string ModbusClientFile = "/lfs/config/ModbusClient.csv";
        private const string ModbusTCPClientFile = "/lfs/config/ModbusTCPClient.csv";
        private const string ModbusRemapFile = "/lfs/config/ModbusRemap.csv";
        private const int ModbusMapSize = 2000;

        /// <summary>One register on one Modbus server, from its item path text.</summary>
        private class ModbusPath
        {
            public int Slave;
            public string RegisterType;
            public int Address;
            public string DataType;

            public static readonly string[] RegisterTypes = { "HOLDING", "INPUT", "COIL", "DISCRETE" };
            public static readonly string[] DataTypes = new[] { "UINT16", "SINT16", "UINT32", "SINT32", "FLOAT", "UINT32_ENRON", "SINT32_ENRON", "FLOAT_ENRON", "NULL" }
                .Concat(Enumerable.Range(0, 16).Select(bit => "BITPOS" + bit)).ToArray();

            public static ModbusPath Parse(string text)
            {
                string[] parts = text.Trim().Split('.');
                if (parts.Length != 4 ||
                    !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out int slave) || slave > 255 ||
                    !RegisterTypes.Contains(parts[1]) ||
                    !int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out int address) || address > 0xFFFF ||
                    !DataTypes.Contains(parts[3]))
                {
                    throw new CommandError("invalid item path: " + text.Trim());
                }
                return new ModbusPath() { Slave = slave, RegisterType = parts[1], Address = address, DataType = parts[3] };
            }

            public bool IsBit => RegisterType == "COIL" || RegisterType == "DISCRETE" || DataType == "NULL";
            public bool IsEnron => DataType.EndsWith("_ENRON");
            public bool Is32Bits => DataType == "UINT32" || DataType == "SINT32" || DataType == "FLOAT" || IsEnron;
            /// <summary>Registers (or coils) one read takes.</summary>
            public int Count => Is32Bits && !IsEnron && !IsBit ? 2 : 1;
            public byte FunctionCode => (byte)(Array.IndexOf(new[] { "COIL", "DISCRETE", "HOLDING", "INPUT" }, RegisterType) + 1);
            public string FunctionName => new[] { "Read Coils", "Read Discrete Inputs", "Read Holding Registers", "Read Input Registers" }[FunctionCode - 1] + " (" + FunctionCode + ")";

            public override string ToString()
            {
                return Slave + "." + RegisterType + "." + Address + "." + DataType;
            }
        }

        private class ModbusMapEntry
        {
            public ModbusPath Path;
            public string Name;
            public string Value = "";
            public bool Error;
        }

        /// <summary>Settings, map and last values of one of the two clients.</summary>
        private class ModbusClientState
        {
            public bool Enabled;
            public bool Debug;
            public string Server = "";
            public int Port = 502;
            public int Interval = 1000;
            public int Delay = 50;
            public int Timeout = 1000;
            public List<ModbusMapEntry> Map = new List<ModbusMapEntry>();
            public int SincePoll;
        }

        private class ModbusRemapRow
        {
            public ModbusPath Gateway;
            public ModbusPath Node;
            public string Description;
        }

        private ModbusClientState rtuClient;
        private ModbusClientState tcpClient;
        private bool tcpServerEnabled;
        private bool tcpServerDebug;
        private int tcpServerAdditionalPort;
        private int tcpServerTimeout;
        private readonly Dictionary<string, long> tcpServerStatistics = new Dictionary<string, long>();
        private int tcpServerSeconds;
        private List<ModbusRemapRow> remapRows;
        private string remapMode;
        private string remapFail;
        // Moves the simulated values on: once a second and with every poll
        private long modbusStep;
        private ushort modbusTransaction;

        partial void RegisterModbus()
        {
            DefaultModbus();
            FactoryDefaults += DefaultModbus;
            Tick += ModbusTick;

            RegisterModbusClient("modbus client", "modbusclient", () => rtuClient, ModbusClientFile, false);
            RegisterModbusClient("modbus tcpclient", "modbustcpclient", () => tcpClient, ModbusTCPClientFile, true);

            On("modbus client get", (session, args, reply) =>
            {
                int port = ModbusClientPort();
                reply.Add("enabled=" + (port >= 0 ? "1" : "0"));
                reply.Add("port=" + (port >= 0 ? "Port " + (port + 1) : ""));
                AddClientTiming(rtuClient, reply);
            });
            On("modbus tcpclient get", (session, args, reply) =>
            {
                reply.Add("enabled=" + (tcpClient.Enabled ? "1" : "0"));
                reply.Add("debug=" + (tcpClient.Debug ? "1" : "0"));
                reply.Add("server=" + tcpClient.Server);
                reply.Add("port=" + tcpClient.Port);
                AddClientTiming(tcpClient, reply);
            });
            On("modbus tcpclient debug", (session, args, reply) =>
            {
                if (args.Length < 1) throw new CommandError("usage: modbus tcpclient debug <0|1>");
                tcpClient.Debug = ModbusSim.Flag(args[0]);
            });

            On("modbus tcp get", (session, args, reply) =>
            {
                reply.Add("enabled=" + (tcpServerEnabled ? "1" : "0"));
                reply.Add("debug=" + (tcpServerDebug ? "1" : "0"));
                reply.Add("port=502");
                reply.Add("addport=" + tcpServerAdditionalPort);
                reply.Add("timeout=" + tcpServerTimeout);
                reply.AddRange(TCPServerStatus());
            });
            On("modbus tcp set", (session, args, reply) =>
            {
                if (args.Length < 2) throw new CommandError("usage: modbus tcp set <enable|addport|timeout> <value>");
                switch (args[0].ToLowerInvariant())
                {
                    case "enable":
                        tcpServerEnabled = ModbusSim.Flag(args[1]);
                        break;
                    case "addport":
                        tcpServerAdditionalPort = ModbusSim.Number(args[1], 0, 65535, "additional port");
                        break;
                    case "timeout":
                        tcpServerTimeout = ModbusSim.Number(args[1], 100, 10000, "response timeout");
                        break;
                    default:
                        throw new CommandError("unknown Modbus TCP setting: " + args[0]);
                }
                NotifyTCPServerStatus();
            });
            On("modbus tcp debug", (session, args, reply) =>
            {
                if (args.Length < 1) throw new CommandError("usage: modbus tcp debug <0|1>");
                tcpServerDebug = ModbusSim.Flag(args[0]);
            });
            On("modbus tcp default", (session, args, reply) =>
            {
                DefaultTCPServer();
                NotifyTCPServerStatus();
            });

            On("modbus server show", (session, args, reply) =>
            {
                if (args.Length < 1 || !int.TryParse(args[0], out int id) || id < 1 || id > 255) throw new CommandError("Modbus ID must be 1 to 255");
                // The server's own holding registers 1 to 16, then the remapped registers it serves for this ID
                for (int address = 1; address <= 16; address++)
                {
                    var path = new ModbusPath() { Slave = id, RegisterType = "HOLDING", Address = address, DataType = "UINT16" };
                    reply.Add("reg=" + path + "," + ModbusRaw(path));
                }
                foreach (ModbusRemapRow row in remapRows.Where(r => r.Gateway.Slave == id))
                {
                    long raw = ModbusRaw(row.Node);
                    if (row.Node.Count == 2)
                    {
                        reply.Add("reg=" + id + ".HOLDING." + row.Gateway.Address + ".UINT16," + ((raw >> 16) & 0xFFFF));
                        reply.Add("reg=" + id + ".HOLDING." + (row.Gateway.Address + 1) + ".UINT16," + (raw & 0xFFFF));
                    }
                    else
                    {
                        reply.Add("reg=" + row.Gateway + "," + raw);
                    }
                }
            });

            On("modbus remap show", (session, args, reply) =>
            {
                foreach (ModbusRemapRow row in remapRows.OrderBy(r => r.Gateway.Address))
                {
                    string value = ModbusAnswers(row.Node) == 0 ? ModbusRaw(row.Node).ToString(CultureInfo.InvariantCulture) : "";
                    reply.Add("remap=" + row.Gateway + "," + row.Node + "," + value + "," + row.Description);
                }
            });
            On("modbus remap mode", (session, args, reply) =>
            {
                if (args.Length > 0) remapMode = ModbusSim.OneOf(args[0], new[] { "STANDARD", "FLOAT" }, "remap mode");
                reply.Add("mode=" + remapMode);
            });
            On("modbus remap fail", (session, args, reply) =>
            {
                if (args.Length > 0) remapFail = ModbusSim.OneOf(args[0], new[] { "HIGH", "LOW", "HIGH_LAST", "LOW_LAST" }, "fail mode");
                reply.Add("fail=" + remapFail);
            });
            On("modbus remap erase", (session, args, reply) => { remapRows.Clear(); });
            On("modbus remap load", (session, args, reply) =>
            {
                var rows = new List<ModbusRemapRow>();
                int lineNumber = 0;
                foreach (string line in ReadModbusFile(ModbusRemapFile))
                {
                    lineNumber++;
                    if (line.Trim().Length == 0) continue;
                    string[] fields = line.Split(new[] { ',' }, 3);
                    if (fields.Length < 2) throw new CommandError("line " + lineNumber + ": gateway and node item paths expected");
                    var row = new ModbusRemapRow()
                    {
                        Gateway = ModbusLinePath(fields[0], lineNumber),
                        Node = ModbusLinePath(fields[1], lineNumber),
                        Description = fields.Length > 2 ? fields[2].Trim() : "",
                    };
                    if (row.Gateway.Address < 5000 || row.Gateway.Address > 6999) throw new CommandError("line " + lineNumber + ": gateway address must be 5000 to 6999");
                    if (remapMode == "FLOAT" && row.Gateway.Address % 2 != 0) throw new CommandError("line " + lineNumber + ": float mode takes even gateway addresses only");
                    rows.RemoveAll(r => r.Gateway.Address == row.Gateway.Address);
                    rows.Add(row);
                }
                remapRows = rows;
            });
        }

        private void RegisterModbusClient(string command, string topic, Func<ModbusClientState> state, string file, bool tcp)
        {
            On(command + " set", (session, args, reply) =>
            {
                ModbusClientState client = state();
                // An empty server, as the client reports it at its defaults, is taken back
                if (args.Length < 2 && !(tcp && args.Length == 1 && args[0].ToLowerInvariant() == "server")) throw new CommandError("usage: " + command + " set <setting> <value>");
                string setting = args[0].ToLowerInvariant();
                switch (setting)
                {
                    case "interval":
                        client.Interval = ModbusSim.Number(args[1], 100, 60000, "polling interval");
                        break;
                    case "delay":
                        client.Delay = ModbusSim.Number(args[1], 0, 5000, "request delay");
                        break;
                    case "timeout":
                        client.Timeout = ModbusSim.Number(args[1], 100, 10000, "response timeout");
                        break;
                    case "enable" when tcp:
                        client.Enabled = ModbusSim.Flag(args[1]);
                        break;
                    case "server" when tcp:
                        client.Server = Rest(args, 1);
                        break;
                    case "port" when tcp:
                        client.Port = ModbusSim.Number(args[1], 1, 65535, "port");
                        break;
                    default:
                        throw new CommandError("unknown setting: " + args[0]);
                }
            });
            On(command + " default", (session, args, reply) =>
            {
                if (tcp) tcpClient = new ModbusClientState();
                else rtuClient = new ModbusClientState();
            });
            On(command + " map erase", (session, args, reply) => { state().Map.Clear(); });
            On(command + " map load", (session, args, reply) =>
            {
                var map = new List<ModbusMapEntry>();
                int lineNumber = 0;
                foreach (string line in ReadModbusFile(file))
                {
                    lineNumber++;
                    if (line.Trim().Length == 0) continue;
                    string[] fields = line.Split(new[] { ',' }, 2);
                    if (map.Count == ModbusMapSize) throw new CommandError("line " + lineNumber + ": the map holds " + ModbusMapSize + " entries");
                    map.Add(new ModbusMapEntry() { Path = ModbusLinePath(fields[0], lineNumber), Name = fields.Length > 1 ? fields[1].Trim() : "" });
                }
                state().Map = map;
            });
            On(command + " registers", (session, args, reply) =>
            {
                foreach (ModbusMapEntry entry in state().Map)
                {
                    reply.Add("entry=" + entry.Path + "," + (entry.Error ? "1" : "0") + "," + entry.Value + "," + entry.Name);
                }
            });
            On(command + " poll", (session, args, reply) =>
            {
                if (!(tcp ? state().Enabled : ModbusClientPort() >= 0)) throw new CommandError("client is disabled");
                // The poll runs after the answer, as on the gateway, and ends with "<evt> <topic> poll".
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    Thread.Sleep(200);
                    lock (Sync)
                    {
                        PollModbusClient(tcp);
                    }
                    Notify(topic, "poll");
                });
            });
        }

        private void DefaultModbus()
        {
            rtuClient = new ModbusClientState();
            tcpClient = new ModbusClientState();
            DefaultTCPServer();
            remapRows = new List<ModbusRemapRow>();
            remapMode = "STANDARD";
            remapFail = "HIGH";
        }

        private void DefaultTCPServer()
        {
            tcpServerEnabled = true;
            tcpServerDebug = false;
            tcpServerAdditionalPort = 0;
            tcpServerTimeout = 1000;
        }

        private static void AddClientTiming(ModbusClientState client, List<string> reply)
        {
            reply.Add("interval=" + client.Interval);
            reply.Add("delay=" + client.Delay);
            reply.Add("timeout=" + client.Timeout);
        }

        private IEnumerable<string> ReadModbusFile(string path)
        {
            byte[] bytes = GetFile(path);
            if (bytes == null) throw new CommandError("file not found: " + path);
            return Encoding.UTF8.GetString(bytes).Replace("\r", "").Split('\n');
        }

        private static ModbusPath ModbusLinePath(string text, int lineNumber)
        {
            try
            {
                return ModbusPath.Parse(text);
            }
            catch (CommandError e)
            {
                throw new CommandError("line " + lineNumber + ": " + e.Message);
            }
        }

        private void ModbusTick()
        {
            modbusStep++;
            foreach (bool tcp in new[] { false, true })
            {
                ModbusClientState client = tcp ? tcpClient : rtuClient;
                client.SincePoll += 1000;
                if (client.SincePoll >= client.Interval)
                {
                    PollModbusClient(tcp);
                }
            }
            if (tcpServerEnabled)
            {
                SimulateTCPMaster();
            }
            else
            {
                tcpServerStatistics["active"] = 0;
            }
        }

        /// <summary>
        /// Polls every map entry of a client once: the value read, or Error when the server does
        /// not answer or answers with an exception. With debug on, the traffic is sent as debug
        /// lines.
        /// </summary>
        private void PollModbusClient(bool tcp)
        {
            ModbusClientState client = tcp ? tcpClient : rtuClient;
            client.SincePoll = 0;
            modbusStep++;
            int port = ModbusClientPort();
            bool enabled = tcp ? client.Enabled && client.Server.Length > 0 : port >= 0;
            bool debug = tcp ? client.Debug : port >= 0 && serialPorts[port].Debug;
            string topic = tcp ? "modbustcpclient" : "modbusclient";
            string name = tcp ? "ModbusTCP Client" : "Port" + (port + 1);
            foreach (ModbusMapEntry entry in client.Map)
            {
                if (!enabled)
                {
                    entry.Error = true;
                    entry.Value = "";
                    continue;
                }
                ModbusPath path = entry.Path;
                int exception = ModbusAnswers(path);
                byte[] request = ModbusSim.ReadRequest(path.Slave, path.FunctionCode, path.Address, path.Count);
                if (debug)
                {
                    Notify(topic, "debug " + name + " " + path.FunctionName.Replace("Read ", "Reading ") + ", a=" + path.Slave + ", b=" + path.Address + ", c=" + path.Count);
                    Notify(topic, "debug " + name + " Sent=" + ModbusSim.Hex(ModbusFrame(request, tcp, true)));
                }
                entry.Error = exception != 0;
                entry.Value = exception == 0 ? ModbusText(path) : "";
                if (!debug) continue;
                if (exception < 0)
                {
                    Notify(topic, "debug " + name + " Read Timed Out");
                }
                else
                {
                    byte[] answer = exception > 0
                        ? new byte[] { (byte)path.Slave, (byte)(path.FunctionCode | 0x80), (byte)exception }
                        : ModbusSim.ReadAnswer(path.Slave, path.FunctionCode, ModbusData(path));
                    Notify(topic, "debug " + name + " Rcvd=" + ModbusSim.Hex(ModbusFrame(answer, tcp, false)));
                }
            }
        }

        /// <summary>
        /// An RTU frame gets its CRC, a TCP frame its MBAP header with the current transaction
        /// number (a request moves it on, its answer repeats it).
        /// </summary>
        private byte[] ModbusFrame(byte[] pdu, bool tcp, bool request)
        {
            if (!tcp) return ModbusSim.WithCrc(pdu);
            if (request) modbusTransaction++;
            var frame = new List<byte>() { (byte)(modbusTransaction >> 8), (byte)modbusTransaction, 0, 0, (byte)(pdu.Length >> 8), (byte)pdu.Length };
            frame.AddRange(pdu);
            return frame.ToArray();
        }

        /// <summary>0 when the simulated server answers, the exception code it answers with, or -1 (no answer).</summary>
        private static int ModbusAnswers(ModbusPath path)
        {
            if (path.Slave < 1 || path.Slave > 200) return -1;
            return path.Address > 9999 ? 2 : 0;
        }

        /// <summary>The simulated server's value of a register, read as its data type.</summary>
        private double ModbusValue(ModbusPath path)
        {
            long step = modbusStep;
            long slave = path.Slave, address = path.Address;
            if (path.IsBit) return (slave + address + step) % 2;
            switch (path.DataType)
            {
                case "SINT16":
                    return (slave * 100 + address + step) % 2000 - 1000;
                case "UINT32":
                case "UINT32_ENRON":
                    return slave * 100000 + address * 10 + step;
                case "SINT32":
                case "SINT32_ENRON":
                    return -(slave * 100000 + address * 10 + step);
                case "FLOAT":
                case "FLOAT_ENRON":
                    return 20.0 + slave + address / 100.0 + step % 100 * 0.25;
                default:
                    long word = (slave * 100 + address + step) % 65536;
                    if (path.DataType.StartsWith("BITPOS")) return (word >> int.Parse(path.DataType.Substring(6), CultureInfo.InvariantCulture)) & 1;
                    return word;
            }
        }

        /// <summary>The value as the client reports it.</summary>
        private string ModbusText(ModbusPath path)
        {
            double value = ModbusValue(path);
            return path.DataType.StartsWith("FLOAT") && !path.IsBit ? value.ToString("0.##", CultureInfo.InvariantCulture) : ((long)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The register contents (16 or 32 bits, unsigned).</summary>
        private long ModbusRaw(ModbusPath path)
        {
            double value = ModbusValue(path);
            if (path.IsBit) return (long)value;
            if (path.DataType.StartsWith("FLOAT")) return BitConverter.ToUInt32(BitConverter.GetBytes((float)value), 0);
            if (path.Is32Bits) return (uint)(long)value;
            return (ushort)(long)value;
        }

        /// <summary>The data bytes of the answer to a read of the register.</summary>
        private byte[] ModbusData(ModbusPath path)
        {
            long raw = ModbusRaw(path);
            if (path.IsBit) return new[] { (byte)raw };
            if (path.Is32Bits) return new[] { (byte)(raw >> 24), (byte)(raw >> 16), (byte)(raw >> 8), (byte)raw };
            return new[] { (byte)(raw >> 8), (byte)raw };
        }

        /// <summary>The data bytes of the gateway's holding registers (remapped, or its own).</summary>
        private byte[] GatewayRegisters(int address, int count)
        {
            var data = new List<byte>();
            for (int register = address; register < address + count; register++)
            {
                ModbusRemapRow row = remapRows.FirstOrDefault(r => r.Gateway.Address == register);
                var own = new ModbusPath() { Slave = ModbusGatewayID, RegisterType = "HOLDING", Address = register, DataType = "UINT16" };
                long raw = row != null ? ModbusRaw(row.Node) & 0xFFFF : ModbusRaw(own);
                data.Add((byte)(raw >> 8));
                data.Add((byte)raw);
            }
            return data.ToArray();
        }

        private IEnumerable<string> TCPServerStatus()
        {
            yield return "state=" + (tcpServerEnabled ? "Running" : "Stopped");
            foreach (string key in new[] { "active", "connections", "closed", "dropped", "pduin", "pduout", "pduexc", "pduerr", "pdudropped" })
            {
                yield return key + "=" + (tcpServerStatistics.TryGetValue(key, out long count) ? count : 0);
            }
        }

        private void NotifyTCPServerStatus()
        {
            Notify("modbustcp", "status " + string.Join(" ", TCPServerStatus()));
        }

        // A simulated Modbus TCP master: connects, reads two of the gateway's holding registers once
        // a second, reconnects every 30 s. The statistics count it; with the server's debug on it
        // shows up as debug lines. A status notification goes out every 5 s.
        private void SimulateTCPMaster()
        {
            tcpServerSeconds++;
            Dictionary<string, long> statistics = tcpServerStatistics;
            if (tcpServerSeconds % 30 == 1)
            {
                if (tcpServerSeconds > 1) statistics["closed"] = (statistics.TryGetValue("closed", out long closed) ? closed : 0) + 1;
                statistics["connections"] = (statistics.TryGetValue("connections", out long connections) ? connections : 0) + 1;
            }
            statistics["active"] = 1;
            statistics["pduin"] = (statistics.TryGetValue("pduin", out long pduIn) ? pduIn : 0) + 1;
            statistics["pduout"] = (statistics.TryGetValue("pduout", out long pduOut) ? pduOut : 0) + 1;
            if (tcpServerDebug)
            {
                const int address = 5000, count = 2;
                Notify("modbusserver", "debug ModbusTCP Read Holding Registers (3), a=" + ModbusGatewayID + ", b=" + address + ", c=" + count);
                Notify("modbusserver", "debug ModbusTCP Rcvd=" + ModbusSim.Hex(ModbusFrame(ModbusSim.ReadRequest(ModbusGatewayID, 3, address, count), true, true)));
                Notify("modbusserver", "debug ModbusTCP Sent=" + ModbusSim.Hex(ModbusFrame(ModbusSim.ReadAnswer(ModbusGatewayID, 3, GatewayRegisters(address, count)), true, false)));
            }
            if (tcpServerSeconds % 5 == 0)
            {
                NotifyTCPServerStatus();
            }
        }

        /// <summary>Modbus frames and the text checks the Modbus and port commands share.</summary>
        private static class ModbusSim
        {
            public static byte[] ReadRequest(int slave, byte functionCode, int address, int count)
            {
                return new[] { (byte)slave, functionCode, (byte)(address >> 8), (byte)address, (byte)(count >> 8), (byte)count };
            }

            public static byte[] ReadAnswer(int slave, byte functionCode, byte[] data)
            {
                var answer = new List<byte>() { (byte)slave, functionCode, (byte)data.Length };
                answer.AddRange(data);
                return answer.ToArray();
            }

            /// <summary>The frame with its Modbus RTU CRC (low byte first).</summary>
            public static byte[] WithCrc(byte[] frame)
            {
                ushort crc = 0xFFFF;
                foreach (byte b in frame)
                {
                    crc ^= b;
                    for (int bit = 0; bit < 8; bit++)
                    {
                        crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                    }
                }
                return frame.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
            }

            public static string Hex(byte[] bytes)
            {
                return string.Concat(bytes.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
            }

            public static bool Flag(string value)
            {
                if (value != "0" && value != "1") throw new CommandError("expected 0 or 1: " + value);
                return value == "1";
            }

            public static string OneOf(string value, string[] allowed, string what)
            {
                string found = allowed.FirstOrDefault(a => string.Equals(a, value, StringComparison.OrdinalIgnoreCase));
                if (found == null) throw new CommandError("invalid " + what + ": " + value);
                return found;
            }

            public static int Number(string value, int min, int max, string what)
            {
                if (!int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out int number) || number < min || number > max)
                {
                    throw new CommandError(what + " must be " + min + " to " + max + ": " + value);
                }
                return number;
            }
        }
    }
}
