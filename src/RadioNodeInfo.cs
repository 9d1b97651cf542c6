namespace SyreMex
{
    /// <summary>
    /// A radio node of the gateway's network as the register maps look it up: by its Modbus ID,
    /// for the number of registers it reports.
    /// </summary>
    public class RadioNodeInfo
    {
        public byte ModbusID { get; set; }
        public int RegisterCount { get; set; }
    }
}
