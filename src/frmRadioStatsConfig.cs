using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The radio statistics of a node: whether it sends them and how often (1 to 24 hours). It
    /// reads and sets them through its device window, over the serial port or, for remote
    /// configuration, over the radio; the device window's reply parser fills the two fields.
    /// Closing only hides the window, so the device window can show it again.
    /// </summary>
    public partial class frmRadioStatsConfig : Form
    {
        private Form owner;
        private bool remote;

        public frmRadioStatsConfig(Form owner) : this(owner, false)
        {
        }

        public frmRadioStatsConfig(Form owner, bool remote)
        {
            InitializeComponent();
            this.owner = owner;
            this.remote = remote;
            Text = owner.Text + " - Radio Stats";
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "Reading...";
            bool ok = remote
                ? ((IRemoteConfig)owner).RC_getAllParameters()
                : ((IHaveSerialPort)owner).SendCommand(SerialCommand.RADIO_STATS, "radio stats", 5);
            lblStatus.Text = ok ? "Read" : "Reading the radio stats failed";
            if (ok)
            {
                tbRadioStatsInterval.BackColor = SystemColors.Window;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            uint interval;
            if (!uint.TryParse(tbRadioStatsInterval.Text, out interval) || interval < 1 || interval > 24)
            {
                tbRadioStatsInterval.BackColor = Color.Red;
                lblStatus.Text = "The interval is 1 to 24 hours";
                return;
            }
            tbRadioStatsInterval.BackColor = SystemColors.Window;

            byte enable = (byte)(chkRadioStatsEnable.Checked ? 1 : 0);
            lblStatus.Text = "Applying...";
            bool ok;
            if (remote)
            {
                ok = ((IRemoteConfig)owner).RC_setRadioStats(new byte[] { (byte)sfConfig.NCConfigTag.RADIO_STATS, enable, (byte)interval });
            }
            else
            {
                IHaveSerialPort device = (IHaveSerialPort)owner;
                ok = device.SendCommand(SerialCommand.RADIO_STATS, "radio stats enable " + enable, 5) &&
                     device.SendCommand(SerialCommand.RADIO_STATS, "radio stats interval " + interval, 5);
            }
            lblStatus.Text = ok ? "Applied" : "Setting the radio stats failed";
        }

        private void frmRadioStatsConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
