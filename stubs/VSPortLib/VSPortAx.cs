// Stand-in for the virtual-serial-port ActiveX control VSPortLib.VSPortAx, which on Windows creates
// a virtual COM port that a remote node's traffic is passed through (for example to PACTware). No
// such driver exists here, so there is no port to remove and no bus to reset: the stand-in has only
// the members the program calls, and they do nothing.
namespace VSPortLib
{
    public class VSPortAx
    {
        /// <summary>
        /// Removes the virtual port.
        /// </summary>
        public void Delete()
        {
        }

        /// <summary>
        /// Resets the virtual serial bus, dropping what is queued on it.
        /// </summary>
        public void ResetBus()
        {
        }
    }
}
