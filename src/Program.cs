using System;
using System.Windows.Forms;

namespace SyreMex
{
    static class Program
    {
        /// <summary>
        /// Opens the gateway window. The optional argument opens a connection at start:
        /// host[:port] for TCP, COMn for USB.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPATRIoT(args.Length > 0 ? args[0] : null));
        }
    }
}
