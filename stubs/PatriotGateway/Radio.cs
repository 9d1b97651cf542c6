// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the gateway's radio and the
// radio nodes it hears. It keeps the radio settings (network, corporate ID, encryption key) and
// simulates a few nodes that check in on their own schedule (RSSI, battery, time-to-live computed at
// each check-in) along fixed routes: a mains-powered Modbus router, two sleeping nodes behind it (one
// of them the Level Scout, LevelScoutNode.cs) and a sleeping node out of range that no longer checks
// in. Commands: the "radio" region in Program.cs.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace PatriotGateway
{
    public partial class Gateway
    {
        /// <summary>A simulated radio node.</summary>
        private class SimulatedNode
        {
            public byte ModbusID;
            public uint Address;
            public int DeviceType;
            public string Name;
            public int CheckinIntervalSec;
            public string NodeVersion;
            public string RadioVersion;
            /// <summary>Sleeps between check-ins; woken for remote configuration on request.</summary>
            public bool Sleeper;
            /// <summary>The next hop toward the gateway; null: the gateway itself.</summary>
            public SimulatedNode Parent;
            /// <summary>Signal strength of the link to the parent (dBm) around which RSSI varies.</summary>
            public int LinkRSSI;
            /// <summary>False: the node is no longer heard (no check-ins, does not wake).</summary>
            public bool InRange = true;

            // What the gateway measured at the last check-in
            public int RSSI;
            public int BatteryMilliVolts;
            public DateTime LastCheckin;
            public int Checkins;
            /// <summary>In the gateway's node list (false after "radio nodes clear" until the next check-in).</summary>
            public bool Listed = true;

            // Remote configuration
            public DateTime? ArmedAt;
            public DateTime? WakeAt;
            public bool Awake;

            /// <summary>Minutes the gateway keeps the node listed after a check-in.</summary>
            public int TimeToLiveMinutes => CheckinIntervalSec * 5 / 60 + 2;

            public int TimeToLive(DateTime now)
            {
                return Math.Max(0, TimeToLiveMinutes - (int)(now - LastCheckin).TotalMinutes);
            }

            /// <summary>
            /// The node's answer frames to a remote-configuration request frame, or null when the
            /// node drops it. A node without remote configuration refuses every request (NAK).
            /// </summary>
            public virtual List<byte[]> AnswerConfig(Gateway gateway, byte[] request)
            {
                if (request[1] != OtaProfile) return null;
                return new List<byte[]> { OtaAnswer(request[0], OtaNak, 1, 1, new byte[0]) };
            }
        }

        // Radio settings
        private const uint RadioDefaultNetwork = 16;
        private const string RadioFirmware = "2.60";
        private const uint RadioAddress = 20000;
        // Radio firmware from which the gateway can wake a sleeping node
        private const decimal RadioRemoteWakeupFirmware = 2.50m;
        private uint radioNetwork = RadioDefaultNetwork;
        private int radioCorporateID;
        private string radioKey;          // null: no encryption
        private bool radioKeyReadable;

        private readonly List<SimulatedNode> radioNodes = new List<SimulatedNode>();
        private readonly Random radioNoise = new Random(17);

        partial void RegisterRadio()
        {
            CreateRadioNodes();

            On("radio get", (session, args, reply) =>
            {
                reply.Add("detected=1");
                reply.Add("firmware=" + RadioFirmware);
                reply.Add("address=" + RadioAddress);
                reply.Add("network=" + radioNetwork);
                reply.Add("corpid=" + radioCorporateID);
                reply.Add("key=" + (radioKey == null ? "Not Set" : radioKeyReadable ? radioKey : "Not Readable"));
                reply.Add("remoteconfig=" + (GatewayRadioWakesNodes ? "1" : "0"));
            });
            On("radio set network", (session, args, reply) =>
            {
                // 16 + group (0..8189) * 8 + network (0..7)
                if (args.Length != 1 || !uint.TryParse(args[0], out uint network) || network < 16 || network > 65535)
                    throw new CommandError("network must be 16..65535");
                radioNetwork = network;
                NotifyRadioStatus();
            });
            On("radio set corpid", (session, args, reply) =>
            {
                if (args.Length != 1 || !int.TryParse(args[0], out int corporateID) || corporateID < 0 || corporateID > 4095)
                    throw new CommandError("corporate ID must be 0..4095");
                radioCorporateID = corporateID;
            });
            On("radio set key", (session, args, reply) =>
            {
                string key = args.Length == 1 ? args[0] : "";
                if (key == "e")
                {
                    radioKey = null;
                    return;
                }
                if ((key.StartsWith("w") || key.StartsWith("r")) && key.Length >= 7 && key.Length <= 17)
                {
                    radioKey = key.Substring(1);
                    radioKeyReadable = key[0] == 'r';
                    return;
                }
                throw new CommandError("key must be e, or w or r followed by 6..16 characters");
            });
            On("radio factory", (session, args, reply) =>
            {
                ResetRadio();
                NotifyRadioStatus();
            });
            On("radio nodes", (session, args, reply) =>
            {
                DateTime now = DateTime.UtcNow;
                foreach (SimulatedNode node in radioNodes)
                {
                    if (node.Listed) reply.Add("node=" + NodeRow(node, now));
                }
            });
            On("radio nodes clear", (session, args, reply) =>
            {
                foreach (SimulatedNode node in radioNodes) node.Listed = false;
            });
            On("radio node show", (session, args, reply) =>
            {
                if (args.Length != 1 || !byte.TryParse(args[0], out byte modbusID))
                    throw new CommandError("Modbus ID missing");
                SimulatedNode node = radioNodes.Find(n => n.Listed && n.ModbusID == modbusID);
                if (node == null) throw new CommandError("no node with Modbus ID " + modbusID);
                reply.Add("node=" + NodeRow(node, DateTime.UtcNow));
            });
            On("route show", (session, args, reply) =>
            {
                foreach (SimulatedNode node in radioNodes)
                {
                    if (!node.Listed) continue;
                    var route = new StringBuilder(node.Address.ToString());
                    for (SimulatedNode hop = node; hop != null; hop = hop.Parent)
                    {
                        route.Append(' ').Append(hop.Address).Append('(').Append(hop.RSSI).Append(')');
                    }
                    reply.Add("route=" + route);
                }
            });

            Tick += RadioTick;
            FactoryDefaults += () =>
            {
                ResetRadio();
                // The gateway forgets its nodes; each is listed again at its next check-in.
                foreach (SimulatedNode node in radioNodes) node.Listed = false;
            };
        }

        private bool GatewayRadioWakesNodes =>
            decimal.Parse(RadioFirmware, CultureInfo.InvariantCulture) >= RadioRemoteWakeupFirmware;

        private void ResetRadio()
        {
            radioNetwork = RadioDefaultNetwork;
            radioCorporateID = 0;
            radioKey = null;
            radioKeyReadable = false;
        }

        // The radio module restarts with its new settings.
        private void NotifyRadioStatus()
        {
            Notify("radio", "status detected=1 firmware=" + RadioFirmware + " address=" + RadioAddress);
        }

        private void CreateRadioNodes()
        {
            DateTime now = DateTime.UtcNow;
            var router = new SimulatedNode
            {
                ModbusID = 11, Address = 21011, DeviceType = 16, Name = "PUMP1", CheckinIntervalSec = 60,
                NodeVersion = "2.10", RadioVersion = "2.60", LinkRSSI = -58, BatteryMilliVolts = 3610,
            };
            var wellNode = new SimulatedNode
            {
                ModbusID = 12, Address = 21012, DeviceType = 16, Name = "WELL2", CheckinIntervalSec = 300,
                NodeVersion = "1.40", RadioVersion = "2.55", Sleeper = true, Parent = router, LinkRSSI = -71,
                BatteryMilliVolts = 3480,
            };
            var levelScout = new LevelScoutNode
            {
                ModbusID = 17, Address = 21017, DeviceType = 62, CheckinIntervalSec = 300,
                NodeVersion = "0.95", RadioVersion = "2.60", Sleeper = true, Parent = router, LinkRSSI = -79,
                BatteryMilliVolts = 3590,
            };
            var farNode = new SimulatedNode
            {
                ModbusID = 14, Address = 21014, DeviceType = 15, Name = "FAR1", CheckinIntervalSec = 300,
                NodeVersion = "1.20", RadioVersion = "2.60", Sleeper = true, LinkRSSI = -97,
                BatteryMilliVolts = 2950, InRange = false,
            };
            radioNodes.AddRange(new[] { router, wellNode, levelScout, farNode });

            // Check-ins before the gateway started, spread over each node's interval; the node out of
            // range was last heard 14 minutes ago.
            int spread = 0;
            foreach (SimulatedNode node in radioNodes)
            {
                spread += 23;
                CheckIn(node, now.AddSeconds(-(spread % node.CheckinIntervalSec)));
            }
            farNode.LastCheckin = now.AddMinutes(-14);
        }

        /// <summary>The gateway hears a node's check-in: what it measures is taken from it.</summary>
        private void CheckIn(SimulatedNode node, DateTime at)
        {
            node.LastCheckin = at;
            node.Listed = true;
            node.Checkins++;
            node.RSSI = node.LinkRSSI + radioNoise.Next(-3, 4);
            // A sleeping node's battery goes down a millivolt every tenth check-in.
            if (node.Sleeper && node.Checkins % 10 == 0) node.BatteryMilliVolts--;
        }

        private void RadioTick()
        {
            DateTime now = DateTime.UtcNow;
            foreach (SimulatedNode node in radioNodes)
            {
                if (node.InRange && !node.Awake && (now - node.LastCheckin).TotalSeconds >= node.CheckinIntervalSec)
                {
                    CheckIn(node, now);
                }
            }
            RemoteConfigTick(now);
        }

        // Modbus ID;address;type;RSSI;mV;check-in s;TTL;node version;radio version;sleeper;last check-in;name
        private static string NodeRow(SimulatedNode node, DateTime now)
        {
            int timeToLive = node.TimeToLive(now);
            return string.Join(";",
                node.ModbusID.ToString(),
                node.Address.ToString(),
                // A node whose time-to-live ran out has timed out of the gateway: type unknown.
                (timeToLive == 0 ? 255 : node.DeviceType).ToString(),
                node.RSSI.ToString(),
                node.BatteryMilliVolts.ToString(),
                node.CheckinIntervalSec.ToString(),
                timeToLive.ToString(),
                node.NodeVersion,
                node.RadioVersion,
                node.Sleeper ? "1" : "0",
                node.LastCheckin.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture),
                node.Name);
        }
    }
}
