using System;
using System.Collections.Generic;
using DevType = SFCore.DeviceType.DevType;

// Register descriptions: the factory description and default tag of each register a device type
// serves, the gateway's own register map, the names of the device types, the register-address
// helpers of the output tables, and the older ("legacy") register description and Modbus type the
// address picker and older remap files use.
//
// The gateway's own register map, on its Modbus ID (IDs 241 to 255 name the gateway), in blocks the
// address picker shows under its filters:
//     1 - 16        Status, I/O: status registers 1-16                         holding, 16 bit
//     1000 - 1999   Modbus ID present: 1000 + ID, one coil per node ID 1-240
//     2000 - 2999   output modules: analog outputs A1-A16 at 2000, 2002, ...   holding, float
//     3000 - 3999   RSD control: 3001 - 3016                                   coil
//     5000 - 6999   remapped registers (the remap table; no factory description)
//     7000 - 7099   plunger well control, as the gateway publishes it          input
//     7100 - 7199   AGA gas flow: sensor n (1-4) at 7100 + 20 (n - 1), six floats  holding
// A coil (a boolean) has the data type NULL.
namespace SFCore
{
    /// <summary>The factory description of one register of a device type.</summary>
    public class DefaultDescription
    {
        public DefaultDescription(int address, string description, RegisterType registerType, DataType type)
        {
            Address = (ushort)address;
            Description = description;
            RegisterType = registerType;
            Type = type;
        }

        public ushort Address { get; }
        public string Description { get; }
        public RegisterType RegisterType { get; }
        /// <summary>The data type; NULL for a boolean (a coil).</summary>
        public DataType Type { get; }
    }

    /// <summary>The factory register maps of the device types and the blocks of the gateway's map.</summary>
    public static class DefaultDescriptions
    {
        private static readonly string[] AGA_VALUES = { "Flow Rate", "Total Flow", "Today's Flow", "This Hour's Flow", "Specific Gravity", "Supercompressibility" };

        /// <summary>The gateway's own register map, in address order.</summary>
        public static readonly DefaultDescription[] PATRIOT_MAP = PatriotMap();

        private static DefaultDescription[] PatriotMap()
        {
            var map = new List<DefaultDescription>();
            for (int register = 1; register <= 16; register++)
                map.Add(new DefaultDescription(register, "Status Register " + register, RegisterType.HOLDING, DataType.UINT16));
            for (int id = 1; id <= 240; id++)
                map.Add(new DefaultDescription(1000 + id, "Modbus ID " + id + " Present", RegisterType.COIL, DataType.NULL));
            for (int output = 1; output <= 16; output++)
                map.Add(new DefaultDescription(2000 + 2 * (output - 1), "Analog Output A" + output, RegisterType.HOLDING, DataType.FLOAT));
            for (int control = 1; control <= 16; control++)
                map.Add(new DefaultDescription(3000 + control, "RSD Control " + control, RegisterType.COIL, DataType.NULL));
            map.Add(new DefaultDescription(7000, "Well State", RegisterType.INPUT, DataType.UINT16));
            map.Add(new DefaultDescription(7001, "Well State Time Left", RegisterType.INPUT, DataType.UINT32));
            map.Add(new DefaultDescription(7003, "Well Tubing Pressure", RegisterType.INPUT, DataType.FLOAT));
            map.Add(new DefaultDescription(7005, "Well Casing Pressure", RegisterType.INPUT, DataType.FLOAT));
            map.Add(new DefaultDescription(7007, "Well Line Pressure", RegisterType.INPUT, DataType.FLOAT));
            map.Add(new DefaultDescription(7009, "Well Total Cycles", RegisterType.INPUT, DataType.UINT32));
            map.Add(new DefaultDescription(7011, "Well Plunger Arrivals", RegisterType.INPUT, DataType.UINT32));
            for (int sensor = 1; sensor <= 4; sensor++)
                for (int value = 0; value < AGA_VALUES.Length; value++)
                    map.Add(new DefaultDescription(7100 + 20 * (sensor - 1) + 2 * value, "AGA Sensor " + sensor + " " + AGA_VALUES[value], RegisterType.HOLDING, DataType.FLOAT));
            return map.ToArray();
        }

        /// <summary>
        /// The factory map of a device type: the gateway's (this gateway, 248, or its Modbus list
        /// entry, 247); empty for the types whose map is not known here.
        /// </summary>
        public static DefaultDescription[] GetDefaultDescriptions(int devType)
        {
            return devType == (int)DevType.DEVICE_TYPE_PATRIOT || devType == (int)DevType.DEVICE_TYPE_GATEWAY_MODBUS ? PATRIOT_MAP : new DefaultDescription[0];
        }

        /// <summary>The map of a device with a variable number of registers: addresses 1 to registerCount.</summary>
        public static DefaultDescription[] GetDefaultDescriptions(int devType, int registerCount)
        {
            return Array.FindAll(GetDefaultDescriptions(devType), description => description.Address <= registerCount);
        }

        public static bool IsModbusIDPresent(ushort address) => address >= 1000 && address <= 1999;
        public static bool IsOutputModule(ushort address) => address >= 2000 && address <= 2999;
        public static bool IsRSDControl(ushort address) => address >= 3000 && address <= 3999;
        public static bool IsRemappedRegister(ushort address) => address >= 5000 && address <= 6999;
        public static bool IsWellRegister(ushort address) => address >= 7000 && address <= 7099;
        public static bool IsAGARegister(ushort address) => address >= 7100 && address <= 7199;
    }

    /// <summary>The default tag of a register: its name, unit and types, from its factory description.</summary>
    public class DefaultTag
    {
        public string Name { get; set; }
        public string Unit { get; set; } = "";
        public RegisterType RegisterType { get; set; }
        public DataType DataType { get; set; }
    }

    public static class DefaultTags
    {
        /// <summary>The default tag of a device type's register; null when it has no factory description.</summary>
        public static DefaultTag GetDefaultTag(int devType, ushort address)
        {
            return Tag(DefaultDescriptions.GetDefaultDescriptions(devType), address);
        }

        public static DefaultTag GetDefaultTag(int devType, int registerCount, ushort address)
        {
            return Tag(DefaultDescriptions.GetDefaultDescriptions(devType, registerCount), address);
        }

        private static DefaultTag Tag(DefaultDescription[] descriptions, ushort address)
        {
            DefaultDescription description = Array.Find(descriptions, d => d.Address == address);
            return description == null ? null : new DefaultTag() { Name = description.Description, RegisterType = description.RegisterType, DataType = description.Type };
        }
    }

    /// <summary>The names of the device types.</summary>
    public static class sfReg
    {
        // Device type: name, short name (the device lists)
        private static readonly Dictionary<DevType, string[]> NAMES = new Dictionary<DevType, string[]>()
        {
            { DevType.A2, new[] { "A2 - Two Channel Analog Sensor Interface", "A2" } },
            { DevType.A2POT, new[] { "A2 - Potentiometer", "A2 POT" } },
            { DevType.A2_Analog_Corrosion, new[] { "A2 - Cathodic Protection", "A2 CP" } },
            { DevType.A2_AnalogInput_SDI12_V2, new[] { "A2 - SDI-12-V2", "A2 SDI-12" } },
            { DevType.A2HART, new[] { "A2 - HART™ Sensor Interface", "A2 HART" } },
            { DevType.A2HART_HC, new[] { "A2 - HART™ HC", "A2 HART HC" } },
            { DevType.CHEM_INJ, new[] { "Chemical Injection Controller", "CIC" } },
            { DevType.CHEM_INJ_v3, new[] { "Chemical Injection Controller V3", "CIC V3" } },
            { DevType.FLOW_EVALUATOR, new[] { "Flow Evaluator", "Flow Eval" } },
            { DevType.MIOM, new[] { "WC40i-MultiIO Module", "MIOM" } },
            { DevType.WIOM, new[] { "WC25i-Wireless IO Module", "WIOM" } },
            { DevType.MIRADOR, new[] { "Mirador", "Mirador" } },
            { DevType.VISTA, new[] { "Vista", "Vista" } },
            { DevType.TILT_SCOUT, new[] { "Tilt Scout", "Tilt" } },
            { DevType.PRESSURE_SCOUT, new[] { "WC30i-Wireless Pressure Sensor", "Pressure" } },
            { DevType.MODBUS, new[] { "WC40i-Modbus System", "Modbus" } },
            { DevType.TOTALIZER, new[] { "WC40i Totalizer", "Totalizer" } },
            { DevType.LINK_SCOUT, new[] { "Level Scout", "Level" } },
            { DevType.DEVICE_TYPE_SENTINEL_AI, new[] { "WC20i-Analog", "WC20i AI" } },
            { DevType.DEVICE_TYPE_SENTINEL_DI, new[] { "WC20i-Digital", "WC20i DI" } },
            { DevType.DEVICE_TYPE_SENTINEL_HART, new[] { "WC20i-HART™", "WC20i HART" } },
            { DevType.DEVICE_TYPE_SENTINEL_MODBUS, new[] { "WC20i-Modbus 485", "WC20i MB" } },
            { DevType.DEVICE_TYPE_EMS, new[] { "EMS", "EMS" } },
            { DevType.DEVICE_TYPE_RIO, new[] { "RIO", "RIO" } },
            { DevType.DEVICE_TYPE_TEMP_SCOUT, new[] { "Temperature Scout", "Temp" } },
            { DevType.DEVICE_TYPE_WGM_83, new[] { "WGM-83", "WGM-83" } },
            { DevType.DEVICE_TYPE_ARM_83, new[] { "ARM-83", "ARM-83" } },
            { DevType.DEVICE_TYPE_WGM_83H, new[] { "WGM-83H", "WGM-83H" } },
            { DevType.DEVICE_TYPE_ARM_83H, new[] { "ARM-83H", "ARM-83H" } },
            { DevType.DEVICE_TYPE_IO_83H, new[] { "IO-83H", "IO-83H" } },
            { DevType.DEVICE_TYPE_STICK_AI, new[] { "Analog Input Stick", "Stick AI" } },
            { DevType.DEVICE_TYPE_STICK_DI, new[] { "Digital Input Stick", "Stick DI" } },
            { DevType.DEVICE_TYPE_STICK_RTD, new[] { "RTD Stick", "Stick RTD" } },
            { DevType.DEVICE_TYPE_IO_83, new[] { "IO-83", "IO-83" } },
            { DevType.DEVICE_TYPE_IO_MODULE, new[] { "IO Module", "IO Module" } },
            { DevType.DEVICE_TYPE_IOEM, new[] { "IOEM", "IOEM" } },
            { DevType.DEVICE_TYPE_IO_83H_OUTPUT, new[] { "IO-83H Output", "IO-83H Out" } },
            { DevType.DEVICE_TYPE_WELL_CONDUCTOR, new[] { "Well Conductor", "Well Cond" } },
            { DevType.DEVICE_TYPE_ZM, new[] { "ZM", "ZM" } },
            { DevType.DEVICE_TYPE_WCT, new[] { "WCT", "WCT" } },
            { DevType.DEVICE_TYPE_GAS_FLOW, new[] { "Gas Flow", "Gas Flow" } },
            { DevType.DEVICE_TYPE_DISPLAY, new[] { "Display", "Display" } },
            { DevType.DEVICE_TYPE_MODBUS_CLIENT, new[] { "Modbus Client", "MB Client" } },
            { DevType.DEVICE_TYPE_MODBUS_TCP_SERVER, new[] { "Modbus TCP Server", "MB TCP" } },
            { DevType.DEVICE_TYPE_MODBUS_RTU_SERVER, new[] { "Modbus RTU Server", "MB RTU" } },
            { DevType.DEVICE_TYPE_GATEWAY_MODBUS, new[] { "PATRIoT Gateway", "GW" } },
            { DevType.DEVICE_TYPE_PATRIOT, new[] { "PATRIoT", "PATRIoT" } },
        };

        public static string get_device_name(int devType)
        {
            return NAMES.TryGetValue((DevType)devType, out string[] names) ? names[0] : "Unknown (" + devType + ")";
        }

        public static string get_device_abbrev_name(int devType)
        {
            return NAMES.TryGetValue((DevType)devType, out string[] names) ? names[1] : "Unknown (" + devType + ")";
        }
    }

    /// <summary>
    /// Source types and register addresses of the output tables. A register address is
    /// "address", or "address.bit" (bit 0 to 15) for one bit of the register.
    /// </summary>
    public static class sfRSD
    {
        /// <summary>The one data type of a boolean (coil) source; it is no DataType.</summary>
        public static readonly string[] typeBOOLEAN = { "BOOLEAN" };

        /// <summary>True for the address of one bit of a register ("address.bit").</summary>
        public static bool TypeIsBool(string registerAddress)
        {
            string[] parts = registerAddress.Trim().Split('.');
            return parts.Length == 2 && TryParseRegAddr(parts[0], out _) && byte.TryParse(parts[1], out byte bit) && bit <= 15;
        }

        /// <summary>Reads a register address; for "address.bit", the address of the register the bit is in.</summary>
        public static bool TryParseRegAddr(string text, out ushort address)
        {
            string[] parts = text.Trim().Split('.');
            address = 0;
            return parts.Length <= 2 && ushort.TryParse(parts[0], out address) && (parts.Length == 1 || (byte.TryParse(parts[1], out byte bit) && bit <= 15));
        }
    }

    /// <summary>
    /// The Modbus value types of the older register descriptions and register view (TYPE_CODE), and
    /// their DataType. The 32-bit integers of the older types are unsigned but for INT32_BE; an
    /// Enron type has the older type of its standard type, a bit position none.
    /// </summary>
    public static class Legacy_mbtype
    {
        public enum TYPE_CODE
        {
            TYPE_NONE,
            TYPE_UINT16,
            TYPE_INT16,
            TYPE_UINT32_BE,
            TYPE_INT32_BE,
            TYPE_FLOAT32_BE,
            TYPE_UINT32_BE_A,
            TYPE_UINT32_BE_D,
            TYPE_UINT32_LE_D
        }

        /// <summary>No value type: a boolean, or a register that has none.</summary>
        public const TYPE_CODE mbtype_none = TYPE_CODE.TYPE_NONE;

        public static DataType GetDatatypeFromMBType(TYPE_CODE type)
        {
            switch (type)
            {
                case TYPE_CODE.TYPE_UINT16:
                    return DataType.UINT16;
                case TYPE_CODE.TYPE_INT16:
                    return DataType.SINT16;
                case TYPE_CODE.TYPE_UINT32_BE:
                case TYPE_CODE.TYPE_UINT32_BE_A:
                case TYPE_CODE.TYPE_UINT32_BE_D:
                case TYPE_CODE.TYPE_UINT32_LE_D:
                    return DataType.UINT32;
                case TYPE_CODE.TYPE_INT32_BE:
                    return DataType.SINT32;
                case TYPE_CODE.TYPE_FLOAT32_BE:
                    return DataType.FLOAT;
                default:
                    return DataType.NULL;
            }
        }

        public static TYPE_CODE GetMbTypeFromDataType(DataType.DATATYPE type)
        {
            switch (type)
            {
                case DataType.DATATYPE.UINT16:
                    return TYPE_CODE.TYPE_UINT16;
                case DataType.DATATYPE.SINT16:
                    return TYPE_CODE.TYPE_INT16;
                case DataType.DATATYPE.UINT32:
                case DataType.DATATYPE.UINT32_ENRON:
                    return TYPE_CODE.TYPE_UINT32_BE;
                case DataType.DATATYPE.SINT32:
                case DataType.DATATYPE.SINT32_ENRON:
                    return TYPE_CODE.TYPE_INT32_BE;
                case DataType.DATATYPE.FLOAT:
                case DataType.DATATYPE.FLOAT_ENRON:
                    return TYPE_CODE.TYPE_FLOAT32_BE;
                default:
                    return mbtype_none;
            }
        }

        /// <summary>Reads a type name of an older file ("TYPE_FLOAT32_BE" or "FLOAT32_BE", any case); none for anything else.</summary>
        public static TYPE_CODE getTypeFromName(string name)
        {
            string text = (name ?? "").Trim().ToUpperInvariant();
            return Enum.TryParse(text.StartsWith("TYPE_") ? text : "TYPE_" + text, out TYPE_CODE type) ? type : mbtype_none;
        }
    }

    /// <summary>One register of a device's map as the address picker lists it.</summary>
    public class Legacy_Reg_Description
    {
        public Legacy_Reg_Description(string description, int address, RegisterType regType, Legacy_mbtype.TYPE_CODE type)
        {
            Description = description;
            Address = address;
            RegType = regType;
            Type = type;
        }

        public string Description { get; }
        public int Address { get; }
        public RegisterType RegType { get; }
        public Legacy_mbtype.TYPE_CODE Type { get; }

        /// <summary>
        /// The device type's factory map. The gateway's ends with one entry for the remapped block,
        /// where the address picker lists the remap table in its place: it lists nothing of the map
        /// after that entry, so it comes last.
        /// </summary>
        public static Legacy_Reg_Description[] getDefaultMap(int devType)
        {
            DefaultDescription[] descriptions = DefaultDescriptions.GetDefaultDescriptions(devType);
            var map = new List<Legacy_Reg_Description>();
            foreach (DefaultDescription description in descriptions)
            {
                map.Add(new Legacy_Reg_Description(description.Description, description.Address, description.RegisterType, Legacy_mbtype.GetMbTypeFromDataType(description.Type.Type)));
            }
            if (descriptions == DefaultDescriptions.PATRIOT_MAP)
            {
                map.Add(new Legacy_Reg_Description("Remapped Registers", 5000, RegisterType.HOLDING, Legacy_mbtype.mbtype_none));
            }
            return map.ToArray();
        }
    }
}
