using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The raw serial traffic of a device window: its reader adds every line it receives to
    /// debugterminal, and a line typed here goes to the device as it is. Closing only hides the
    /// window, so the device window can show it again.
    /// </summary>
    public partial class frmDebug : Form
    {
        private SerialPort serialPort;

        public frmDebug(SerialPort serialPort, string title)
        {
            InitializeComponent();
            this.serialPort = serialPort;
            Text = title + " - Debug Terminal";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(tbCommand.Text + "\r");
                tbCommand.Clear();
            }
        }

        private void tbCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnSend_Click(sender, e);
            }
        }

        private void frmDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
