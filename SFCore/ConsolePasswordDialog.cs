using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SFCore
{
    /// <summary>
    /// Asks the user for the console password of a locked gateway (PATRIoT.UnlockConsole()).
    /// </summary>
    internal class ConsolePasswordDialog : Form
    {
        private readonly TextBox password = new TextBox();

        private ConsolePasswordDialog(string gatewayName)
        {
            Text = "Console Locked";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(320, 110);

            var label = new Label
            {
                Text = "Enter the console password" + (string.IsNullOrEmpty(gatewayName) ? "" : " of " + gatewayName) + ":",
                Location = new Point(12, 12),
                Size = new Size(296, 20),
            };
            password.Location = new Point(12, 36);
            password.Size = new Size(296, 20);
            password.UseSystemPasswordChar = true;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 72), Size = new Size(75, 25) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 72), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { label, password, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The password typed, or null when cancelled. Shown on the thread of the given UI control, else on
        /// a thread of its own (STA).
        /// </summary>
        public static string Ask(string gatewayName, Control ui)
        {
            string result = null;
            MethodInvoker ask = () =>
            {
                using (var dialog = new ConsolePasswordDialog(gatewayName))
                {
                    if (dialog.ShowDialog() == DialogResult.OK) result = dialog.password.Text;
                }
            };
            // Under Mono a second UI thread takes the X events the program's UI thread waits for: asked on that thread when there is one
            if (ui != null)
            {
                ui.Invoke(ask);
                return result;
            }
            var thread = new Thread(() => ask());
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            thread.Join();
            return result;
        }
    }
}
