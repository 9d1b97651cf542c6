using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    public partial class PATRIoT
    {
        private RadioNodesPATRIoT radioNodes;

        /// <summary>The radio nodes the gateway has heard (the device grid).</summary>
        public RadioNodesPATRIoT RadioNodes => radioNodes ??= new RadioNodesPATRIoT(this);
    }

    /// <summary>One radio node as the gateway lists it.</summary>
    public class RadioNode
    {
        public byte ModbusID { get; internal set; }
        public uint RadioAddress { get; internal set; }
        /// <summary>The device type; 255 when the node has timed out of the gateway.</summary>
        public int DeviceType { get; internal set; }
        public string NodeName { get; internal set; } = "";
        /// <summary>Signal strength of the node's link, in dBm.</summary>
        public int RSSI { get; internal set; }
        public int BatteryMilliVolts { get; internal set; }
        public int CheckinIntervalSec { get; internal set; }
        /// <summary>
        /// Minutes the gateway keeps the node listed without a check-in. Each check-in reloads it
        /// to CheckinIntervalSec * 5 / 60 + 2; it goes down by one a minute.
        /// </summary>
        public int TTLms { get; internal set; }
        public Version NodeVersion { get; internal set; } = new Version(0, 0);
        internal Version RadioVersion { get; set; } = new Version(0, 0);
        /// <summary>The radio version, with " (sleeping)" for a node that sleeps between check-ins.</summary>
        public string RadioVersionString { get; internal set; } = "";
        internal bool IsSleeper { get; set; }
        /// <summary>Time of the last check-in (UTC); null when the gateway has none.</summary>
        public DateTime? LastCheckinTime { get; internal set; }

        /// <summary>
        /// One "node=" row: Modbus ID;address;type;RSSI;mV;check-in s;TTL;node version;radio
        /// version;sleeper (0/1);last check-in (UTC, yyyy-MM-ddTHH:mm:ssZ, or empty);name.
        /// Null when the row is not one.
        /// </summary>
        internal static RadioNode Parse(string row)
        {
            string[] fields = row.Split(new[] { ';' }, 12);
            if (fields.Length < 12) return null;
            var node = new RadioNode();
            if (!byte.TryParse(fields[0], out byte modbusID) ||
                !uint.TryParse(fields[1], out uint address) ||
                !int.TryParse(fields[2], out int type) ||
                !int.TryParse(fields[3], out int rssi) ||
                !int.TryParse(fields[4], out int milliVolts) ||
                !int.TryParse(fields[5], out int checkin) ||
                !int.TryParse(fields[6], out int ttl) ||
                !Version.TryParse(fields[7], out Version nodeVersion) ||
                !Version.TryParse(fields[8], out Version radioVersion))
            {
                return null;
            }
            node.ModbusID = modbusID;
            node.RadioAddress = address;
            node.DeviceType = type;
            node.RSSI = rssi;
            node.BatteryMilliVolts = milliVolts;
            node.CheckinIntervalSec = checkin;
            node.TTLms = ttl;
            node.NodeVersion = nodeVersion;
            node.RadioVersion = radioVersion;
            node.IsSleeper = fields[9] == "1";
            node.RadioVersionString = fields[8] + (node.IsSleeper ? " (sleeping)" : "");
            if (DateTime.TryParseExact(fields[10], "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture,
                    DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime lastCheckin))
            {
                node.LastCheckinTime = lastCheckin;
            }
            node.NodeName = fields[11];
            return node;
        }
    }

    /// <summary>
    /// The gateway's radio node list. Refresh reads it ("radio nodes"); RadioNodeShow reads one
    /// node ("radio node show") and, when it is the node chosen for remote configuration, fills
    /// RemoteConfig with its type, address and versions.
    /// </summary>
    public class RadioNodesPATRIoT
    {
        private readonly PATRIoT patriot;
        private List<RadioNode> list = new List<RadioNode>();

        internal RadioNodesPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
        }

        /// <summary>The nodes of the last Refresh. A refresh replaces the list; it is not changed in place.</summary>
        public List<RadioNode> List => list;

        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("radio nodes", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                var nodes = new List<RadioNode>();
                foreach (string row in Rows(reply))
                {
                    RadioNode node = RadioNode.Parse(row);
                    if (node != null) nodes.Add(node);
                }
                list = nodes;
            }
            return status;
        }

        /// <summary>Makes the gateway forget its node list; nodes are listed again at their next check-in.</summary>
        public CommandStatus Clear()
        {
            CommandStatus status = patriot.Command("radio nodes clear");
            if (status == CommandStatus.OK)
            {
                list = new List<RadioNode>();
            }
            return status;
        }

        public CommandStatus RadioNodeShow(int modbusID)
        {
            CommandStatus status = patriot.Command("radio node show " + modbusID, out List<string> reply);
            if (status != CommandStatus.OK) return status;
            RadioNode node = null;
            foreach (string row in Rows(reply))
            {
                node = RadioNode.Parse(row);
                if (node != null) break;
            }
            if (node == null)
            {
                return CommandStatus.Failed;
            }
            var nodes = new List<RadioNode>(list);
            int index = nodes.FindIndex(n => n.ModbusID == node.ModbusID);
            if (index >= 0) nodes[index] = node;
            else nodes.Add(node);
            list = nodes;

            RemoteConfigPATRIoT remoteConfig = patriot.RemoteConfig;
            if (remoteConfig.configModbusDevice == modbusID)
            {
                remoteConfig.configDeviceType = node.DeviceType;
                remoteConfig.configNodeAddress = node.RadioAddress;
                remoteConfig.configNodeAddressString = node.RadioAddress.ToString();
                remoteConfig.configMainVersion = node.NodeVersion;
                remoteConfig.configRadioVersion = node.RadioVersion;
                remoteConfig.configRadioVersionString = node.RadioVersionString;
                remoteConfig.config_isSleeper = node.IsSleeper;
            }
            return status;
        }

        public bool GetRadioNode(byte modbusID, out RadioNode node)
        {
            node = list.Find(n => n.ModbusID == modbusID);
            return node != null;
        }

        private static IEnumerable<string> Rows(List<string> reply)
        {
            foreach (string line in reply)
            {
                if (line.StartsWith("node=")) yield return line.Substring("node=".Length);
            }
        }
    }
}
