namespace SyreMex
{
    /// <summary>
    /// The radio of a battery-powered sensor node.
    /// </summary>
    public static class SensorRadio
    {
        /// <summary>
        /// The radio modes as the node's "radio mode" command numbers them. A sleeping radio wakes
        /// only to check in, which keeps the battery going; any other mode keeps it listening.
        /// </summary>
        public enum RadioMode
        {
            SLEEPING = 3,
        }
    }
}
