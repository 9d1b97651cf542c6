namespace SyreMex
{
    /// <summary>
    /// One register of a node as read from the gateway: its address and its value, both as text.
    /// </summary>
    public class RegData
    {
        public string Address { get; set; }
        public string Value { get; set; }

        public RegData(string address, string value)
        {
            Address = address;
            Value = value;
        }
    }
}
