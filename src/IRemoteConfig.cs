namespace SyreMex
{
    /// <summary>
    /// A device window that configures its node remotely, over the gateway's radio; its helper
    /// windows read and set the node's parameters through it.
    /// </summary>
    public interface IRemoteConfig
    {
        /// <summary>
        /// Reads every parameter of the node into the window and its helper windows.
        /// </summary>
        bool RC_getAllParameters();

        /// <summary>
        /// Sets the radio statistics: bytes holds the RADIO_STATS tag, the enable flag (0 or 1) and
        /// the interval in hours.
        /// </summary>
        bool RC_setRadioStats(byte[] bytes);
    }
}
