using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore.EIP
{
    /// <summary>
    /// One entry of an assembly instance's map: where the register goes in the assembly (Offset:
    /// the 16-bit word, or for a coil or discrete input the bit, word * 16), the register, its
    /// tag name and, while the adapter runs, its value or Error.
    /// </summary>
    public class MapEntry
    {
        public uint Offset;
        public ItemPath Path = new ItemPath();
        public string Name = "";
        /// <summary>The register's value, as text ("" while the adapter does not run).</summary>
        public string Value = "";
        /// <summary>The gateway could not read the register.</summary>
        public bool Error;
    }

    /// <summary>
    /// The gateway's EtherNet/IP adapter: its enable setting (takes effect after a reboot; a running
    /// adapter takes the place of the Modbus TCP server), state and connection counts, and the maps
    /// of its four assembly instances (100, 101: read blocks; 116, 117: write blocks), each uploaded
    /// as /lfs/config/EIPMap&lt;instance&gt;.csv (lines "offset,itemPath,name") and loaded by a command.
    /// </summary>
    public class EIPAdapter
    {
        public class AdapterSettings
        {
            /// <summary>Enabled in the settings (a change takes effect after a reboot).</summary>
            public bool AdapterEnabled;
        }

        /// <summary>The assembly instance IDs by application index (the map window's order).</summary>
        private static readonly uint[] InstanceIDs = { 100, 101, 116, 117 };

        private const string MapKey = "map=";
        private const string EntryKey = "entry=";

        private readonly PATRIoT patriot;

        internal EIPAdapter(PATRIoT patriot)
        {
            this.patriot = patriot;
            for (int i = 0; i < InstanceIDs.Length; i++)
            {
                MapEntries[i] = new List<MapEntry>();
            }
        }

        public AdapterSettings Settings { get; } = new AdapterSettings();

        /// <summary>The adapter runs (it was enabled when the gateway started).</summary>
        public bool Enabled { get; private set; }

        /// <summary>"Running" or "Stopped".</summary>
        public string AdapterState { get; private set; } = "";

        public uint Class1_Connections_Active { get; private set; }
        public uint Class1_Connections_Max { get; private set; }
        public uint Class3_Connections_Active { get; private set; }
        public uint Class3_Connections_Max { get; private set; }

        /// <summary>Entries in each instance's map, by application index (RefreshMaps, RefreshAssemblies).</summary>
        public uint[] NumMapEntries { get; } = new uint[4];

        /// <summary>Each instance's map with the values, by application index (RefreshAssemblies).</summary>
        public List<MapEntry>[] MapEntries { get; } = new List<MapEntry>[4];

        /// <summary>The assembly instance ID of an application index 0-3; false for another index.</summary>
        public bool IndextoInstanceID(uint index, out uint instanceID)
        {
            instanceID = index < InstanceIDs.Length ? InstanceIDs[index] : 0;
            return index < InstanceIDs.Length;
        }

        /// <summary>Reads the setting, state and connection counts.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("eip get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Fill(PATRIoT.Values(reply));
            }
            return status;
        }

        /// <summary>Reads how many entries each instance's map holds.</summary>
        public CommandStatus RefreshMaps()
        {
            CommandStatus status = patriot.Command("eip maps", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            var counts = new uint[NumMapEntries.Length];
            foreach (string line in reply)
            {
                if (!line.StartsWith(MapKey))
                {
                    continue;
                }
                string[] fields = line.Substring(MapKey.Length).Split(',');
                if (fields.Length != 2 || !TryGetIndex(fields[0], out int index) ||
                    !uint.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out counts[index]))
                {
                    return CommandStatus.Failed;
                }
            }
            Array.Copy(counts, NumMapEntries, counts.Length);
            return status;
        }

        /// <summary>
        /// Reads every instance's map with the values the adapter exchanges. Reply running=0|1 and
        /// rows "entry=instance,offset,itemPath,error(0|1),value,name"; a row that does not parse
        /// fails the read.
        /// </summary>
        public CommandStatus RefreshAssemblies()
        {
            CommandStatus status = patriot.Command("eip assemblies", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            var maps = new List<MapEntry>[MapEntries.Length];
            for (int i = 0; i < maps.Length; i++)
            {
                maps[i] = new List<MapEntry>();
            }
            foreach (string line in reply)
            {
                if (!line.StartsWith(EntryKey))
                {
                    continue;
                }
                string[] fields = line.Substring(EntryKey.Length).Split(new[] { ',' }, 6);
                var entry = new MapEntry();
                if (fields.Length < 6 || !TryGetIndex(fields[0], out int index) ||
                    !uint.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out entry.Offset) ||
                    !ItemPath.TryParse(fields[2], out entry.Path))
                {
                    return CommandStatus.Failed;
                }
                entry.Error = fields[3] == "1";
                entry.Value = fields[4];
                entry.Name = fields[5];
                maps[index].Add(entry);
            }
            Fill(PATRIoT.Values(reply));
            for (int i = 0; i < maps.Length; i++)
            {
                MapEntries[i] = maps[i];
                NumMapEntries[i] = (uint)maps[i].Count;
            }
            return status;
        }

        /// <summary>Enables or disables the adapter in the settings (takes effect after a reboot).</summary>
        public CommandStatus EnableAdapter(bool enable)
        {
            CommandStatus status = patriot.Command("eip set enable " + (enable ? "1" : "0"));
            if (status == CommandStatus.OK)
            {
                Settings.AdapterEnabled = enable;
            }
            return status;
        }

        /// <summary>The adapter setting and the four maps back to the factory state.</summary>
        public CommandStatus SetEIPFactoryReset()
        {
            CommandStatus status = patriot.Command("eip default", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Fill(PATRIoT.Values(reply));
            }
            return status;
        }

        /// <summary>Loads the map file uploaded over SMP (/lfs/config/EIPMap&lt;instanceID&gt;.csv) into the instance.</summary>
        public CommandStatus LoadMap(uint instanceID)
        {
            return patriot.Command("eip map load " + instanceID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Empties the instance's map.</summary>
        public CommandStatus EraseMap(uint instanceID)
        {
            return patriot.Command("eip map erase " + instanceID.ToString(CultureInfo.InvariantCulture));
        }

        private void Fill(Dictionary<string, string> values)
        {
            if (values.TryGetValue("enabled", out string text)) Settings.AdapterEnabled = text == "1";
            if (values.TryGetValue("running", out text)) Enabled = text == "1";
            if (values.TryGetValue("state", out text)) AdapterState = text;
            if (TryGetNumber(values, "class1_active", out uint number)) Class1_Connections_Active = number;
            if (TryGetNumber(values, "class1_max", out number)) Class1_Connections_Max = number;
            if (TryGetNumber(values, "class3_active", out number)) Class3_Connections_Active = number;
            if (TryGetNumber(values, "class3_max", out number)) Class3_Connections_Max = number;
        }

        // The application index of an instance ID text
        private static bool TryGetIndex(string text, out int index)
        {
            index = uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out uint instanceID) ? Array.IndexOf(InstanceIDs, instanceID) : -1;
            return index >= 0;
        }

        private static bool TryGetNumber(Dictionary<string, string> values, string key, out uint number)
        {
            number = 0;
            return values.TryGetValue(key, out string text) && uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number);
        }
    }
}

namespace SFCore
{
    public partial class PATRIoT
    {
        private EIP.EIPAdapter eip;

        /// <summary>The EtherNet/IP adapter and its assembly maps.</summary>
        public EIP.EIPAdapter EIP => eip ??= new EIP.EIPAdapter(this);
    }
}
