namespace SyreMex
{
    /// <summary>
    /// The Sentinel device windows are not part of this program; these are the device types of
    /// theirs that ToolkitLocale names firmware by.
    /// </summary>
    public class frmSentinel
    {
        public enum SentinelType
        {
            ANALOG_1_5V,
            ANALOG_4_20mA,
            DIGITAL,
            HART,
            MODBUS_2DI,
            TURBINE_METER,
        }
    }

    public class frmSentinelMODBUS
    {
        /// <summary>
        /// Every Modbus Sentinel runs the same firmware, so no type of it is named here.
        /// </summary>
        public enum SENTMB_Type
        {
        }
    }
}
