using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Tells the user that the device restarted by itself while the window was talking to it, and
    /// what that may mean. It stays on top until dismissed.
    /// </summary>
    public partial class frmRebootWarning : Form
    {
        public enum RB_MSG
        {
            /// <summary>
            /// The device restarted on its own: its battery may be low.
            /// </summary>
            BATT,
        }

        public frmRebootWarning(string product, RB_MSG msg)
        {
            InitializeComponent();
            Text = product + " Restarted";
            if (msg == RB_MSG.BATT)
            {
                lblMessage.Text = "The " + product + " restarted by itself. A device that restarts on its own may have a low battery: check the battery and replace it if it is low.";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
