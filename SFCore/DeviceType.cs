namespace SFCore
{
    /// <summary>
    /// Kinds of devices seen through the gateway: the gateway itself, its Modbus servers and the
    /// radio nodes. DevType holds the device-type codes the gateway reports for each node.
    /// </summary>
    public class DeviceType
    {
        /// <summary>
        /// Device-type codes. The codes the program fixes elsewhere: 16 Modbus (a sleeping one is
        /// "A2 MB"), 62 Link Scout (the Level Scout), 247 the gateway's Modbus list entry, 248 this
        /// gateway, 255 none/unknown. The rest are plain distinct codes. DEVICE_TYPE_ names and the
        /// short names of one product are the same value.
        /// </summary>
        public enum DevType
        {
            A2 = 1,
            A2POT = 2,
            A2_Analog_Corrosion = 3,
            A2_AnalogInput_SDI12_V2 = 4,
            A2HART = 5,
            A2HART_HC = 6,
            CHEM_INJ = 7,
            CHEM_INJ_v3 = 8,
            FLOW_EVALUATOR = 9,
            MIOM = 10,
            WIOM = 11,
            MIRADOR = 12,
            VISTA = 13,
            TILT_SCOUT = 14,
            PRESSURE_SCOUT = 15,
            MODBUS = 16,
            TOTALIZER = 17,
            LINK_SCOUT = 62,

            DEVICE_TYPE_SENTINEL_AI = 20,
            DEVICE_TYPE_SENTINEL_DI = 21,
            DEVICE_TYPE_SENTINEL_HART = 22,
            DEVICE_TYPE_SENTINEL_MODBUS = 23,
            DEVICE_TYPE_EMS = 24,
            DEVICE_TYPE_RIO = 25,
            DEVICE_TYPE_PRESSURE_SCOUT = PRESSURE_SCOUT,
            DEVICE_TYPE_TEMP_SCOUT = 26,
            DEVICE_TYPE_WGM_83 = 27,
            DEVICE_TYPE_ARM_83 = 28,
            DEVICE_TYPE_WGM_83H = 29,
            DEVICE_TYPE_ARM_83H = 30,
            DEVICE_TYPE_IO_83H = 31,
            DEVICE_TYPE_STICK_AI = 32,
            DEVICE_TYPE_STICK_DI = 33,
            DEVICE_TYPE_STICK_RTD = 34,
            DEVICE_TYPE_IO_83 = 35,
            DEVICE_TYPE_IO_MODULE = 36,
            DEVICE_TYPE_IOEM = 37,
            DEVICE_TYPE_IO_83H_OUTPUT = 38,
            DEVICE_TYPE_WELL_CONDUCTOR = 39,
            DEVICE_TYPE_ZM = 40,
            DEVICE_TYPE_WCT = 41,
            DEVICE_TYPE_GAS_FLOW = 42,
            DEVICE_TYPE_DISPLAY = 44,
            DEVICE_TYPE_TOTALIZER = TOTALIZER,
            DEVICE_TYPE_MODBUS_CLIENT = 244,
            DEVICE_TYPE_MODBUS_TCP_SERVER = 245,
            DEVICE_TYPE_MODBUS_RTU_SERVER = 246,
            DEVICE_TYPE_GATEWAY_MODBUS = 247,
            DEVICE_TYPE_PATRIOT = 248,
            DEVICE_TYPE_NONE = 255,
        }

        public DevType Type { get; }

        public DeviceType(DevType type) { Type = type; }

        public static readonly DeviceType DEVICE_PATRIOT = new DeviceType(DevType.DEVICE_TYPE_PATRIOT);
        public static readonly DeviceType DEVICE_MODBUS_RTU_SERVER = new DeviceType(DevType.DEVICE_TYPE_MODBUS_RTU_SERVER);
        public static readonly DeviceType DEVICE_MODBUS_TCP_SERVER = new DeviceType(DevType.DEVICE_TYPE_MODBUS_TCP_SERVER);

        /// <summary>The DeviceType of a node's device-type code.</summary>
        public static DeviceType GetDeviceTypeObject(int type)
        {
            switch ((DevType)type)
            {
                case DevType.DEVICE_TYPE_PATRIOT: return DEVICE_PATRIOT;
                case DevType.DEVICE_TYPE_MODBUS_RTU_SERVER: return DEVICE_MODBUS_RTU_SERVER;
                case DevType.DEVICE_TYPE_MODBUS_TCP_SERVER: return DEVICE_MODBUS_TCP_SERVER;
                default: return new DeviceType((DevType)type);
            }
        }

        /// <summary>The default tags are made from the default descriptions, so no type's tags differ from them.</summary>
        public bool HasNonDefaultDefaultTags => false;

        /// <summary>The factory description of one of the device's registers; null when it has none.</summary>
        public DefaultDescription DefaultDescription(ushort address) => System.Array.Find(DefaultDescriptions.GetDefaultDescriptions((int)Type), d => d.Address == address);

        public override string ToString() => Type.ToString();
    }
}
