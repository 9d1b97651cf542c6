using System;
using System.IO.Ports;
using Microsoft.Win32;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Picks a COM name that is clear in ComDB and not currently listed by SerialPort.
    /// </summary>
    public static class WindowsComDB
    {
        public static string GetNewPortName()
        {
            byte[] bytes = null;
            try
            {
                // A missing ComDB value yields the one-byte default, so COM1 to COM8 become
                // candidates. A missing key yields null, which ends at COM1. Null is returned only
                // when the read is denied.
                bytes = (byte[])Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\COM Name Arbiter",
                                  "ComDB", new byte[1]);
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show("You do not have permission to create new COM devices. Please contact your system administrator.", 
                     "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch { }
            //COM array registry structure used with Win XP, Vista, and 7
            //Each bit of a byte represents a port. If the bit is set, the port is 'in use'
            //If the bit is cleared, the port is 'not in use'
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        //Result: 0 = free
                        if ((bytes[i] & (1 << (j))) == 0)
                        {
                            // Byte i, bit j maps to port 8i + j + 1, e.g. byte 1, bit 2 gives
                            // COM11.
                            string comName = "COM" + (1 + j + (i * 8)).ToString();
                            if (!Array.Exists(SerialPort.GetPortNames(),
                                 p => p == comName))
                                return comName;
                        }
                    }
                }
            }
            return "COM1"; //unreadable registry value, or no free port found
        }
    }
}
