namespace SyreMex
{
    /// <summary>
    /// A device window that talks to its device over a serial port; its helper windows send their
    /// commands through it, so the window's reader routes the replies.
    /// </summary>
    public interface IHaveSerialPort
    {
        /// <summary>
        /// Sends cmdstring and waits up to timeout seconds for the reply of cmd; true when the
        /// reply came.
        /// </summary>
        bool SendCommand(SerialCommand cmd, string cmdstring, int timeout);
    }
}
