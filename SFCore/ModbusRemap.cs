using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// The gateway's Modbus register remapping: gateway registers 5000 to 6999 that stand for
    /// registers of radio nodes or Modbus servers. The table is uploaded as a CSV file over SMP and
    /// loaded by a command; the mode (standard or all registers float) and the fail mode (what the
    /// registers hold when the node does not answer) are set by commands.
    /// </summary>
    public class ModbusRemap
    {
        public enum FAIL_MODE
        {
            HIGH,
            LOW,
            HIGH_LAST,
            LOW_LAST,
            /// <summary>Not a gateway mode: "none chosen" in the remap window.</summary>
            LAST,
            /// <summary>Not known (not read yet, or text that names no mode).</summary>
            NONE
        }

        public enum MODE
        {
            STANDARD,
            FLOAT,
            NONE
        }

        /// <summary>
        /// One remapping: the gateway register and the node register it stands for, bound to the
        /// rows of the remap window (Modbus ID, address, register and data type, node name, value,
        /// description are the grid's columns).
        /// </summary>
        public class Remap : INotifyPropertyChanged
        {
            private string modbusID = "";
            private string address = "";
            private DISPLAY_FORMAT addressFormat = DISPLAY_FORMAT.INT;
            private DISPLAY_FORMAT valueFormat = DISPLAY_FORMAT.INT;
            private Value value;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>The gateway register (BaseAddress 5000 to 6999).</summary>
            public ItemPath GatewayPath { get; set; } = new ItemPath();

            /// <summary>The node register it stands for, with its data type and description.</summary>
            public ModbusRegister NodeRegister { get; set; } = new ModbusRegister();

            /// <summary>The gateway address in the address format, e.g. "5010" or "0x1392".</summary>
            public string RemapAddress => Format(GatewayPath.BaseAddress, addressFormat);

            /// <summary>The node's Modbus ID as typed ("" when none).</summary>
            public string ModbusID
            {
                get { return modbusID; }
                set
                {
                    modbusID = value?.Trim() ?? "";
                    NodeRegister.ItemPath.SlaveID = ushort.TryParse(modbusID, NumberStyles.None, CultureInfo.InvariantCulture, out ushort id) ? id : (ushort)0;
                }
            }

            /// <summary>
            /// The node register address ("" when none), shown in the address format; taken as the
            /// remap window reads it: decimal, else hex with or without "0x" ("abc" is 2748).
            /// </summary>
            public string Address
            {
                get { return TryParseNumber(address, out int number) ? Format(number, addressFormat) : address; }
                set
                {
                    address = value?.Trim() ?? "";
                    NodeRegister.ItemPath.BaseAddress = TryParseNumber(address, out int number) ? number : 0;
                }
            }

            public RegisterType RegisterType
            {
                get { return NodeRegister.ItemPath.RegisterType; }
                set { NodeRegister.ItemPath.RegisterType = value ?? RegisterType.HOLDING; }
            }

            public DataType DataType
            {
                get { return NodeRegister.DataType; }
                set { NodeRegister.DataType = value ?? DataType.NULL; }
            }

            /// <summary>Name of the node the register belongs to.</summary>
            public string Name { get; set; } = "";

            /// <summary>The register's current value (null when none).</summary>
            public Value Value
            {
                get { return value; }
                set
                {
                    this.value = value;
                    if (this.value != null)
                    {
                        this.value.Format = valueFormat;
                    }
                }
            }

            public string Description
            {
                get { return NodeRegister.Description; }
                set { NodeRegister.Description = value ?? ""; }
            }

            public DISPLAY_FORMAT Address_Format
            {
                set
                {
                    addressFormat = value;
                    Changed(nameof(RemapAddress));
                    Changed(nameof(Address));
                }
            }

            public DISPLAY_FORMAT Value_Format
            {
                set
                {
                    valueFormat = value;
                    if (this.value != null)
                    {
                        this.value.Format = value;
                    }
                    Changed(nameof(Value));
                }
            }

            private void Changed(string property)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            }

            private static string Format(int number, DISPLAY_FORMAT format)
            {
                return format == DISPLAY_FORMAT.HEX ? "0x" + number.ToString("X4", CultureInfo.InvariantCulture) : number.ToString(CultureInfo.InvariantCulture);
            }

            private static bool TryParseNumber(string text, out int number)
            {
                if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    return int.TryParse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number);
                }
                return int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number) ||
                    int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number);
            }
        }

        private readonly PATRIoT patriot;

        internal ModbusRemap(PATRIoT patriot)
        {
            this.patriot = patriot;
        }

        public FAIL_MODE FailMode { get; private set; } = FAIL_MODE.NONE;

        public MODE Current_Mode { get; private set; } = MODE.NONE;

        /// <summary>The remappings read by the last Show.</summary>
        public List<Remap> Remaps { get; private set; } = new List<Remap>();

        /// <summary>Loads the table file uploaded over SMP (/lfs/config/ModbusRemap.csv).</summary>
        public CommandStatus Load()
        {
            return patriot.Command("modbus remap load");
        }

        /// <summary>Empties the table.</summary>
        public CommandStatus Erase()
        {
            return patriot.Command("modbus remap erase");
        }

        /// <summary>Sets the mode ("STANDARD" or "FLOAT"), or with null reads it into Current_Mode.</summary>
        public CommandStatus Mode(string mode)
        {
            CommandStatus status = patriot.Command("modbus remap mode" + (mode == null ? "" : " " + mode), out List<string> reply);
            if (status == CommandStatus.OK && PATRIoT.Values(reply).TryGetValue("mode", out string text))
            {
                Current_Mode = ParseStringToMode(text);
            }
            return status;
        }

        /// <summary>Sets the fail mode ("HIGH", "LOW", "HIGH_LAST", "LOW_LAST"), or with null reads it into FailMode.</summary>
        public CommandStatus Fail(string failMode)
        {
            CommandStatus status = patriot.Command("modbus remap fail" + (failMode == null ? "" : " " + failMode), out List<string> reply);
            if (status == CommandStatus.OK && PATRIoT.Values(reply).TryGetValue("fail", out string text))
            {
                FailMode = ParseStringToFailMode(text);
            }
            return status;
        }

        /// <summary>
        /// Reads the table into Remaps. Reply rows "remap=gatewayItemPath,nodeItemPath,value,description"
        /// (value: the node register's raw contents, "" when unknown); a row that does not parse
        /// fails the read.
        /// </summary>
        public CommandStatus Show()
        {
            CommandStatus status = patriot.Command("modbus remap show", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            var remaps = new List<Remap>();
            foreach (string line in reply)
            {
                if (!line.StartsWith("remap="))
                {
                    continue;
                }
                string[] fields = line.Substring("remap=".Length).Split(new[] { ',' }, 4);
                if (fields.Length < 4 || !ItemPath.TryParse(fields[0], out ItemPath gatewayPath) || !ItemPath.TryParse(fields[1], out ItemPath nodePath))
                {
                    return CommandStatus.Failed;
                }
                var remap = new Remap() { GatewayPath = gatewayPath };
                remap.NodeRegister.ItemPath = nodePath;
                remap.NodeRegister.DataType = nodePath.DataType;
                remap.ModbusID = nodePath.SlaveID.ToString(CultureInfo.InvariantCulture);
                remap.Address = nodePath.BaseAddress.ToString(CultureInfo.InvariantCulture);
                remap.Description = fields[3];
                if (long.TryParse(fields[2], NumberStyles.None, CultureInfo.InvariantCulture, out long raw))
                {
                    remap.Value = new Value(raw, nodePath.DataType, DISPLAY_FORMAT.INT);
                }
                remaps.Add(remap);
            }
            Remaps = remaps;
            return status;
        }

        /// <summary>
        /// The mode a text names: "FLOAT" or "Enabled" (all registers float), "STANDARD" or
        /// "Disabled"; NONE for anything else.
        /// </summary>
        public MODE ParseStringToMode(string text)
        {
            switch (text?.Trim().ToUpperInvariant())
            {
                case "FLOAT":
                case "ENABLED":
                    return MODE.FLOAT;
                case "STANDARD":
                case "DISABLED":
                    return MODE.STANDARD;
                default:
                    return MODE.NONE;
            }
        }

        /// <summary>The gateway fail mode a text names; NONE for anything else.</summary>
        public FAIL_MODE ParseStringToFailMode(string text)
        {
            switch (text?.Trim().ToUpperInvariant())
            {
                case "HIGH":
                    return FAIL_MODE.HIGH;
                case "LOW":
                    return FAIL_MODE.LOW;
                case "HIGH_LAST":
                    return FAIL_MODE.HIGH_LAST;
                case "LOW_LAST":
                    return FAIL_MODE.LOW_LAST;
                default:
                    return FAIL_MODE.NONE;
            }
        }
    }

    /// <summary>How a number is shown: decimal or hex ("0x...").</summary>
    public enum DISPLAY_FORMAT
    {
        INT,
        HEX
    }

    /// <summary>
    /// A register value: the raw register contents read as its data type, shown in a display
    /// format.
    /// </summary>
    public class Value
    {
        private readonly long raw;

        public Value(int value, DataType dataType, DISPLAY_FORMAT format) : this((long)value, dataType, format)
        {
        }

        internal Value(long raw, DataType dataType, DISPLAY_FORMAT format)
        {
            this.raw = raw;
            DataType = dataType ?? DataType.UINT16;
            Format = format;
        }

        public DataType DataType { get; }

        public DISPLAY_FORMAT Format { get; set; }

        public override string ToString()
        {
            bool wide = DataType.Is32Bits;
            if (Format == DISPLAY_FORMAT.HEX)
            {
                return "0x" + (wide ? ((uint)raw).ToString("X8", CultureInfo.InvariantCulture) : ((ushort)raw).ToString("X4", CultureInfo.InvariantCulture));
            }
            switch (DataType.Type)
            {
                case DataType.DATATYPE.SINT16:
                    return ((short)raw).ToString(CultureInfo.InvariantCulture);
                case DataType.DATATYPE.UINT32:
                case DataType.DATATYPE.UINT32_ENRON:
                    return ((uint)raw).ToString(CultureInfo.InvariantCulture);
                case DataType.DATATYPE.SINT32:
                case DataType.DATATYPE.SINT32_ENRON:
                    return ((int)raw).ToString(CultureInfo.InvariantCulture);
                case DataType.DATATYPE.FLOAT:
                case DataType.DATATYPE.FLOAT_ENRON:
                    return BitConverter.ToSingle(BitConverter.GetBytes((uint)raw), 0).ToString(CultureInfo.InvariantCulture);
                case DataType.DATATYPE.NULL:
                    return (raw != 0 ? 1 : 0).ToString(CultureInfo.InvariantCulture);
                default:
                    if (DataType.IsBitPosition)
                    {
                        int bit = DataType.Type - DataType.DATATYPE.BITPOS0;
                        return ((raw >> bit) & 1).ToString(CultureInfo.InvariantCulture);
                    }
                    return ((ushort)raw).ToString(CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>A BindingList that can be sorted by one of its items' properties.</summary>
    public class BindingListEx<T> : BindingList<T>
    {
        public void Sort(PropertyDescriptor property, ListSortDirection direction)
        {
            var sorted = new List<T>(Items);
            int sign = direction == ListSortDirection.Ascending ? 1 : -1;
            sorted.Sort((a, b) => sign * Comparer.Default.Compare(property.GetValue(a), property.GetValue(b)));
            for (int i = 0; i < sorted.Count; i++)
            {
                Items[i] = sorted[i];
            }
            ResetBindings();
        }
    }

    public partial class PATRIoT
    {
        private ModbusRemap modbusRemap;

        public ModbusRemap ModbusRemap => modbusRemap ??= new ModbusRemap(this);
    }
}
