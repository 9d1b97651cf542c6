namespace SyreMex
{
    /// <summary>
    /// The node configuration profile that remote configuration speaks over the radio (profile 17
    /// of an ota_frame): the request codes, the reply codes and the tags of the parameters. A
    /// parameter goes over the air as its tag byte followed by its value, little-endian, of the
    /// length getLengthfromTag gives.
    /// </summary>
    public static class sfConfig
    {
        /// <summary>
        /// The request a window is waiting on the reply of. GET_ALL_PARAMS, GET_PARAM, SET_PARAM,
        /// NWK_PROVISION and CHECKIN are also the command codes of the requests. NONE means no
        /// request is waiting (INACTIVE is another name of it); NAK means the node refused the last
        /// request.
        /// </summary>
        public enum NCConfigCommand
        {
            GET_ALL_PARAMS = 0,
            GET_PARAM = 1,
            SET_PARAM = 2,
            NWK_PROVISION = 3,
            CHECKIN = 4,
            NAK = 254,
            NONE = 255,
            INACTIVE = NONE,
        }

        /// <summary>
        /// The command code of the node's reply: it accepted or refused the request.
        /// </summary>
        public enum NCProfileCommand
        {
            NAK = 254,
            ACK = 255,
        }

        /// <summary>
        /// The parameter tags. The Level Scout keeps its sensor units under DEBOUNCE1, so
        /// SENSOR_UNITS is another name of it.
        /// </summary>
        public enum NCConfigTag : byte
        {
            CHECKIN_SENT = 1,
            RADIO_MODE_SENT = 2,
            MODBUS_ID = 3,
            NAME = 4,
            SENSOR_ALARM_LOW,
            SENSOR_ALARM_HIGH,
            ALARM_INTERVAL,
            STATE_CHANGE_CHECKIN,
            CHANNEL1_MODE,
            CHANNEL2_MODE,
            RELAY1_STATUS,
            RELAY2_STATUS,
            RSD_COMM_FAILSAFE,
            RSD_MESG_FAILSAFE,
            CHANNEL1_LATCH_DURATION,
            CHANNEL1_LATCH_STATE,
            CHANNEL2_LATCH_DURATION,
            CHANNEL2_LATCH_STATE,
            MONITOR_DURATION,
            AIRQ_SENSOR_TYPE,
            SENSOR_ON_A,
            SENSOR_ON_B,
            SENSOR_ON_C,
            SENSOR_POWER_STATUS,
            DEBOUNCE1,
            SENSOR_UNITS = DEBOUNCE1,
            DEBOUNCE2,
            DEBOUNCE3,
            DEBOUNCE4,
            SCALE_TYPE_A,
            SCALE_HIGH_A,
            SCALE_LOW_A,
            SCALE_TYPE_B,
            SCALE_HIGH_B,
            SCALE_LOW_B,
            SCALE_TYPE_C,
            SCALE_HIGH_C,
            SCALE_LOW_C,
            CHECKIN_STICK,
            SENSOR_PWR_MODE,
            SENSOR_SCALE2_HIGH,
            SENSOR_SCALE2_LOW,
            SENSOR_SCALE2_OFFSET,
            MODBUS_BAUD,
            MODBUS_UART,
            MODBUS_PAUSE,
            MODBUS_TIMEOUT,
            MODBUS_STEP1,
            MODBUS_STEP2,
            MODBUS_STEP3,
            MODBUS_STEP4,
            MODBUS_STEP5,
            MODBUS_STEP6,
            MODBUS_STEP7,
            MODBUS_STEP8,
            MODBUS_STEP9,
            MODBUS_STEP10,
            MODBUS_STEP11,
            MODBUS_STEP12,
            MODBUS_STEP13,
            MODBUS_STEP14,
            MODBUS_STEP15,
            MODBUS_STEP16,
            MODBUS_STEP17,
            MODBUS_STEP18,
            MODBUS_STEP19,
            MODBUS_STEP20,
            MODBUS_STEP21,
            MODBUS_STEP22,
            MODBUS_STEP23,
            MODBUS_STEP24,
            MODBUS_STEP25,
            MODBUS_STEP26,
            MODBUS_STEP27,
            MODBUS_STEP28,
            MODBUS_STEP29,
            MODBUS_STEP30,
            MODBUS_STEP31,
            MODBUS_STEP32,
            MODBUS_STEP33,
            MODBUS_STEP34,
            K_FACTOR,
            MIOM_SCALE1_FLOAT_HIGH,
            MIOM_SCALE1_FLOAT_LOW,
            MONITOR_THRESHOLD,
            MONITOR_ADDRESS,
            RADIO_STATS,
        }

        /// <summary>
        /// The length in bytes of the value that follows the tag; 0 for a tag it does not know.
        /// </summary>
        public static int getLengthfromTag(NCConfigTag tag)
        {
            switch (tag)
            {
                case NCConfigTag.NAME:
                    return 10;
                case NCConfigTag.SENSOR_ALARM_LOW:
                case NCConfigTag.SENSOR_ALARM_HIGH:
                case NCConfigTag.SENSOR_ON_C:
                case NCConfigTag.SCALE_HIGH_C:
                case NCConfigTag.SCALE_LOW_C:
                case NCConfigTag.SENSOR_SCALE2_HIGH:
                case NCConfigTag.SENSOR_SCALE2_LOW:
                case NCConfigTag.SENSOR_SCALE2_OFFSET:
                case NCConfigTag.K_FACTOR:
                case NCConfigTag.MIOM_SCALE1_FLOAT_HIGH:
                case NCConfigTag.MIOM_SCALE1_FLOAT_LOW:
                case NCConfigTag.MONITOR_THRESHOLD:
                    return sizeof(float);
                case NCConfigTag.CHECKIN_SENT:
                case NCConfigTag.ALARM_INTERVAL:
                case NCConfigTag.SENSOR_ON_B:
                case NCConfigTag.DEBOUNCE1:
                case NCConfigTag.DEBOUNCE2:
                case NCConfigTag.DEBOUNCE3:
                case NCConfigTag.DEBOUNCE4:
                case NCConfigTag.SCALE_HIGH_A:
                case NCConfigTag.SCALE_LOW_A:
                case NCConfigTag.SCALE_HIGH_B:
                case NCConfigTag.SCALE_LOW_B:
                case NCConfigTag.MONITOR_ADDRESS:
                case NCConfigTag.RADIO_STATS:
                    return sizeof(ushort);
                default:
                    if (tag >= NCConfigTag.CHECKIN_SENT && tag <= NCConfigTag.RADIO_STATS)
                    {
                        return 1;
                    }
                    return 0;
            }
        }
    }
}
