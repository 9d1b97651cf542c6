using System;
using System.Collections.Generic;
using System.Globalization;

// Shared Modbus types: register and data types, the item path that names one register on one
// Modbus slave, a register with its value, the debug line event and the Modbus interfaces.
//
// Item path text (ItemPath.opcItemPath, the first field of every uploaded map line and of every
// gateway reply row that names a register):
//     <SlaveID>.<register type>.<BaseAddress>.<data type>     e.g. "7.HOLDING.100.FLOAT"
// register type: HOLDING, INPUT, COIL, DISCRETE; data type: the DataType.DATATYPE names
// (UINT16, SINT16, UINT32, SINT32, FLOAT, UINT32_ENRON, SINT32_ENRON, FLOAT_ENRON, NULL,
// BITPOS0 .. BITPOS15).
namespace SFCore
{
    /// <summary>
    /// A Modbus register type. One static instance per type, so instances compare by reference.
    /// </summary>
    public class RegisterType
    {
        public enum REGISTERTYPE
        {
            NULL,
            COIL,
            DISCRETE,
            HOLDING,
            INPUT
        }

        public static readonly RegisterType NULL = new RegisterType(REGISTERTYPE.NULL, "None");
        public static readonly RegisterType COIL = new RegisterType(REGISTERTYPE.COIL, "Coil (01)");
        public static readonly RegisterType DISCRETE = new RegisterType(REGISTERTYPE.DISCRETE, "Discrete Input (02)");
        public static readonly RegisterType HOLDING = new RegisterType(REGISTERTYPE.HOLDING, "Holding Register (03)");
        public static readonly RegisterType INPUT = new RegisterType(REGISTERTYPE.INPUT, "Input Register (04)");

        /// <summary>
        /// The register types a map row can hold, in the order the lists show them.
        /// </summary>
        public static readonly List<RegisterType> REGISTER_TYPES = new List<RegisterType>() { HOLDING, INPUT, COIL, DISCRETE };

        private RegisterType(REGISTERTYPE type, string name)
        {
            Type = type;
            Name = name;
        }

        public REGISTERTYPE Type { get; }

        /// <summary>
        /// Display text, e.g. "Holding Register (03)".
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The instance itself, for lists bound with ValueMember "This".
        /// </summary>
        public RegisterType This => this;

        public bool IsCoil => Type == REGISTERTYPE.COIL;
        public bool IsHolding => Type == REGISTERTYPE.HOLDING;

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Reads a display name ("Holding Register (03)") or a type name ("HOLDING"), any case.
        /// Returns NULL for anything else.
        /// </summary>
        public static REGISTERTYPE StringToRegistertype(string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                text = text.Trim();
                foreach (RegisterType registerType in new RegisterType[] { NULL, COIL, DISCRETE, HOLDING, INPUT })
                {
                    if (string.Equals(text, registerType.Name, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(text, registerType.Type.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        return registerType.Type;
                    }
                }
            }
            return REGISTERTYPE.NULL;
        }

        public static RegisterType GetStaticObject(REGISTERTYPE type)
        {
            switch (type)
            {
                case REGISTERTYPE.COIL:
                    return COIL;
                case REGISTERTYPE.DISCRETE:
                    return DISCRETE;
                case REGISTERTYPE.HOLDING:
                    return HOLDING;
                case REGISTERTYPE.INPUT:
                    return INPUT;
                default:
                    return NULL;
            }
        }

        /// <summary>
        /// True for one of the four register types, by display or type name; registerType is then
        /// the static instance, else NULL.
        /// </summary>
        public static bool TryParse(string text, out RegisterType registerType)
        {
            registerType = GetStaticObject(StringToRegistertype(text));
            return registerType != NULL;
        }
    }

    /// <summary>
    /// How a value is laid out in Modbus registers. One static instance per type, so instances
    /// compare by reference.
    /// </summary>
    public class DataType
    {
        public enum DATATYPE
        {
            NULL,
            UINT16,
            SINT16,
            UINT32,
            SINT32,
            FLOAT,
            UINT32_ENRON,
            SINT32_ENRON,
            FLOAT_ENRON,
            BITPOS0,
            BITPOS1,
            BITPOS2,
            BITPOS3,
            BITPOS4,
            BITPOS5,
            BITPOS6,
            BITPOS7,
            BITPOS8,
            BITPOS9,
            BITPOS10,
            BITPOS11,
            BITPOS12,
            BITPOS13,
            BITPOS14,
            BITPOS15
        }

        /// <summary>
        /// No data type: the one bit of a coil or discrete input, or none chosen yet.
        /// </summary>
        public static readonly DataType NULL = new DataType(DATATYPE.NULL, "None", 1);
        public static readonly DataType UINT16 = new DataType(DATATYPE.UINT16, "16bit UINT", 1);
        public static readonly DataType SINT16 = new DataType(DATATYPE.SINT16, "16bit INT", 1);
        public static readonly DataType UINT32 = new DataType(DATATYPE.UINT32, "32bit UINT", 2);
        public static readonly DataType SINT32 = new DataType(DATATYPE.SINT32, "32bit INT", 2);
        public static readonly DataType FLOAT = new DataType(DATATYPE.FLOAT, "32bit FLOAT", 2);
        /// <summary>
        /// Enron types hold the whole 32-bit value at one register address.
        /// </summary>
        public static readonly DataType UINT32_ENRON = new DataType(DATATYPE.UINT32_ENRON, "32bit UINT (Enron)", 1);
        public static readonly DataType SINT32_ENRON = new DataType(DATATYPE.SINT32_ENRON, "32bit INT (Enron)", 1);
        public static readonly DataType FLOAT_ENRON = new DataType(DATATYPE.FLOAT_ENRON, "32bit FLOAT (Enron)", 1);
        public static readonly DataType BITPOS0 = new DataType(DATATYPE.BITPOS0, "Bit 0", 1);
        public static readonly DataType BITPOS1 = new DataType(DATATYPE.BITPOS1, "Bit 1", 1);
        public static readonly DataType BITPOS2 = new DataType(DATATYPE.BITPOS2, "Bit 2", 1);
        public static readonly DataType BITPOS3 = new DataType(DATATYPE.BITPOS3, "Bit 3", 1);
        public static readonly DataType BITPOS4 = new DataType(DATATYPE.BITPOS4, "Bit 4", 1);
        public static readonly DataType BITPOS5 = new DataType(DATATYPE.BITPOS5, "Bit 5", 1);
        public static readonly DataType BITPOS6 = new DataType(DATATYPE.BITPOS6, "Bit 6", 1);
        public static readonly DataType BITPOS7 = new DataType(DATATYPE.BITPOS7, "Bit 7", 1);
        public static readonly DataType BITPOS8 = new DataType(DATATYPE.BITPOS8, "Bit 8", 1);
        public static readonly DataType BITPOS9 = new DataType(DATATYPE.BITPOS9, "Bit 9", 1);
        public static readonly DataType BITPOS10 = new DataType(DATATYPE.BITPOS10, "Bit 10", 1);
        public static readonly DataType BITPOS11 = new DataType(DATATYPE.BITPOS11, "Bit 11", 1);
        public static readonly DataType BITPOS12 = new DataType(DATATYPE.BITPOS12, "Bit 12", 1);
        public static readonly DataType BITPOS13 = new DataType(DATATYPE.BITPOS13, "Bit 13", 1);
        public static readonly DataType BITPOS14 = new DataType(DATATYPE.BITPOS14, "Bit 14", 1);
        public static readonly DataType BITPOS15 = new DataType(DATATYPE.BITPOS15, "Bit 15", 1);

        private static readonly DataType[] ALL = new DataType[]
        {
            NULL, UINT16, SINT16, UINT32, SINT32, FLOAT, UINT32_ENRON, SINT32_ENRON, FLOAT_ENRON,
            BITPOS0, BITPOS1, BITPOS2, BITPOS3, BITPOS4, BITPOS5, BITPOS6, BITPOS7,
            BITPOS8, BITPOS9, BITPOS10, BITPOS11, BITPOS12, BITPOS13, BITPOS14, BITPOS15
        };

        /// <summary>
        /// Every data type, for the map lists: the value types, NULL, then the 16 bit positions.
        /// </summary>
        public static readonly List<DataType> DataTypesAndBitPositions = new List<DataType>(ALL);

        static DataType()
        {
            // NULL goes after the value types, before the bit positions.
            DataTypesAndBitPositions.Remove(NULL);
            DataTypesAndBitPositions.Insert(DataTypesAndBitPositions.IndexOf(BITPOS0), NULL);
        }

        private DataType(DATATYPE type, string name, int registerCount)
        {
            Type = type;
            Name = name;
            RegisterCount = registerCount;
        }

        public DATATYPE Type { get; }

        /// <summary>
        /// Display text, e.g. "32bit FLOAT (Enron)".
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// How many consecutive register addresses one value uses.
        /// </summary>
        public int RegisterCount { get; }

        public DataType This => this;

        /// <summary>
        /// A 32-bit value (standard or Enron).
        /// </summary>
        public bool Is32Bits => Type == DATATYPE.UINT32 || Type == DATATYPE.SINT32 || Type == DATATYPE.FLOAT ||
                                Type == DATATYPE.UINT32_ENRON || Type == DATATYPE.SINT32_ENRON || Type == DATATYPE.FLOAT_ENRON;

        /// <summary>
        /// A 64-bit value: four registers. None of the types here is one.
        /// </summary>
        public bool Is64Bits => RegisterCount == 4;

        public bool IsBitPosition => Type >= DATATYPE.BITPOS0 && Type <= DATATYPE.BITPOS15;

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Reads a display name ("16bit UINT") or a type name ("UINT16"), any case. Returns NULL for
        /// anything else.
        /// </summary>
        public static DATATYPE GetTypeFromName(string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                text = text.Trim();
                foreach (DataType dataType in ALL)
                {
                    if (string.Equals(text, dataType.Name, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(text, dataType.Type.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        return dataType.Type;
                    }
                }
            }
            return DATATYPE.NULL;
        }

        public static DataType GetStaticObject(DATATYPE type)
        {
            foreach (DataType dataType in ALL)
            {
                if (dataType.Type == type)
                {
                    return dataType;
                }
            }
            return NULL;
        }

        /// <summary>
        /// True when the text names a data type (NULL included, by "None" or "NULL").
        /// </summary>
        public static bool TryParse(string text, out DataType dataType)
        {
            dataType = NULL;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            text = text.Trim();
            foreach (DataType candidate in ALL)
            {
                if (string.Equals(text, candidate.Name, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(text, candidate.Type.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    dataType = candidate;
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// One register on one Modbus slave: slave ID, address, register type and data type. The
    /// fields are public fields because callers parse straight into them (out path.SlaveID).
    /// </summary>
    public class ItemPath
    {
        public ushort SlaveID;
        public int BaseAddress;
        public RegisterType RegisterType = RegisterType.HOLDING;
        public DataType DataType = DataType.UINT16;

        public ItemPath()
        {
        }

        public ItemPath(ItemPath other)
        {
            if (other != null)
            {
                SlaveID = other.SlaveID;
                BaseAddress = other.BaseAddress;
                RegisterType = other.RegisterType;
                DataType = other.DataType;
            }
        }

        /// <summary>
        /// The path as the gateway reads it: "SlaveID.REGISTERTYPE.BaseAddress.DATATYPE".
        /// </summary>
        public string opcItemPath => string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}",
            SlaveID, (RegisterType ?? RegisterType.NULL).Type, BaseAddress, (DataType ?? DataType.NULL).Type);

        public string BaseAddressToString => BaseAddress.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Modbus slave IDs 1 to 255 (0 is the broadcast address).
        /// </summary>
        public bool IsSalveIDValid()
        {
            return SlaveID >= 1 && SlaveID <= 255;
        }

        public bool IsBaseAddressValid()
        {
            return BaseAddress >= 0 && BaseAddress <= 0xFFFF;
        }

        /// <summary>
        /// Reads an opcItemPath text; false when it is not one.
        /// </summary>
        public static bool TryParse(string text, out ItemPath path)
        {
            path = null;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            string[] parts = text.Trim().Split('.');
            if (parts.Length != 4 ||
                !ushort.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out ushort slaveID) ||
                !RegisterType.TryParse(parts[1], out RegisterType registerType) ||
                !int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int baseAddress) ||
                !DataType.TryParse(parts[3], out DataType dataType))
            {
                return false;
            }
            path = new ItemPath() { SlaveID = slaveID, BaseAddress = baseAddress, RegisterType = registerType, DataType = dataType };
            return true;
        }

        /// <summary>
        /// Two paths are equal when they name the same register: slave ID, address and register
        /// type (the data type does not make another register).
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ItemPath other && other.SlaveID == SlaveID && other.BaseAddress == BaseAddress &&
                   other.RegisterType == RegisterType;
        }

        public override int GetHashCode()
        {
            return (SlaveID << 20) ^ BaseAddress ^ ((int)(RegisterType ?? RegisterType.NULL).Type << 17);
        }

        public override string ToString()
        {
            return opcItemPath;
        }
    }

    /// <summary>
    /// A register as the gateway reports it: where it is, how it is read, its value and
    /// description, and the device type of the node it belongs to.
    /// </summary>
    public class ModbusRegister
    {
        public ItemPath ItemPath { get; set; } = new ItemPath();
        public DataType DataType { get; set; } = DataType.UINT16;
        public string Description { get; set; } = "";
        public int DeviceType { get; set; }

        /// <summary>
        /// The value read, as text (empty when not read).
        /// </summary>
        public string Value { get; set; } = "";

        public ModbusRegister()
        {
        }

        public ModbusRegister(ModbusRegister other)
        {
            if (other != null)
            {
                ItemPath = new ItemPath(other.ItemPath);
                DataType = other.DataType;
                Description = other.Description;
                DeviceType = other.DeviceType;
                Value = other.Value;
            }
        }
    }

    /// <summary>
    /// One Modbus debug line from the gateway, e.g. "Port1 Sent=01030000000AC5CD".
    /// </summary>
    public class ModbusDebugEventArgs : EventArgs
    {
        public ModbusDebugEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// The gateway's Modbus interfaces. The enum value indexes the debug windows, logs and
    /// InterfaceNames: serial port 1 and 2, Modbus TCP server, Modbus TCP client.
    /// </summary>
    public static class ModbusInterfaces
    {
        public enum Interface : uint
        {
            Port0 = 0,
            Port1 = 1,
            TCPServer = 2,
            TCPClient = 3,
            ModbusTCP = TCPServer,
            ModbusTCP_Client = TCPClient
        }

        /// <summary>
        /// Names in log file names, one per Interface value.
        /// </summary>
        public static readonly string[] InterfaceNames = new string[] { "Port1", "Port2", "ModbusTCP", "ModbusTCPClient" };
    }
}

namespace SFCore.Modbus
{
    /// <summary>
    /// One row of a register map: the register, its name and whether it may be written. Two
    /// entries are equal when they name the same register.
    /// </summary>
    public class MapEntry
    {
        public ItemPath ItemPath = new ItemPath();
        public string Name = "";
        public bool writeable;

        public override bool Equals(object obj)
        {
            return obj is MapEntry other && ItemPath.Equals(other.ItemPath);
        }

        public override int GetHashCode()
        {
            return ItemPath.GetHashCode();
        }
    }
}
