/*
 * Drives the real main window through MainWindowFixture. Tests click named controls on the
 * window's UI thread, answer the dialogs the handlers open, and check both the window's controls
 * and private fields of the Gateway, read and written by reflection under Gateway.Sync. Run does
 * the central step: it posts a click, answers the listed dialogs in order, fails when another
 * dialog is left open, and waits for the busy dialog to close. All tests share one window and
 * gateway. Tests that close the connection reopen it with Open, and tests that change gateway
 * settings set them back, some in finally blocks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    public class MainWindowTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture app;

        public MainWindowTests(MainWindowFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void StartConnectsAndFillsTheInfoTabFromTheGateway()
        {
            // The serial label was filled from the gateway during the fixture's first connection.
            Assert.Equal("PT24070158", app.Ui(() => app.Field<Label>("tbSerial").Text));
            // The status names the address the fixture opened, with its port.
            Assert.Equal("Connected to 127.0.0.1:" + app.Port, app.Ui(() => app.Field<Label>("gwcomStatus").Text));
        }

        [Fact]
        public void ClosedWindowOpensATypedTcpAddress()
        {
            // CloseConnection returns only once the link is down and Open is enabled again.
            CloseConnection();
            Assert.Equal("TCP Connection Closed", Status());
            Assert.True(app.Ui(() => app.Field<Button>("btnOpen").Enabled));

            Open();
            Assert.Equal("Connected to 127.0.0.1:" + app.Port, Status());
            Assert.Equal("PT24070158", app.Ui(() => app.Field<Label>("tbSerial").Text));
        }

        [Fact]
        public void OpenRefusesABadPortAndStaysClosedWhenNothingAnswers()
        {
            CloseConnection();
            // Port 0 lies outside 1 to 65535, so the window refuses it with this text.
            app.Ui(() => app.Field<ComboBox>("comList").Text = "127.0.0.1:0");
            Run("btnOpen");
            Assert.Equal("Invalid Port Entered: Must be 1 - 65535", Status());

            // Nothing listens on a freshly found free port, so the open fails and the controls
            // stay usable.
            int nothing = GatewayFixture.FreePortPair();
            app.Ui(() => app.Field<ComboBox>("comList").Text = "127.0.0.1:" + nothing);
            Run("btnOpen");
            Assert.StartsWith("Failed to open", Status());
            Assert.False(app.Window.patriot.IsConnected);
            Assert.True(app.Ui(() => app.Field<Button>("btnOpen").Enabled && app.Field<ComboBox>("comList").Enabled));
            // Reconnects so later tests find the window online.
            Open();
        }

        [Fact]
        public void OpenAsksForThePasswordOfALockedConsoleAndRetryAsksAgain()
        {
            // Both settings change under one lock, so the gateway sees either both of them or
            // neither.
            lock (app.Gateway.Sync)
            {
                SetGateway("consolePassword", "gate key");
                SetGateway("tcpPasswordEnabled", true);
            }
            try
            {
                CloseConnection();
                // Clicks without waiting, because the modal password dialog would block a Ui call
                // until it closed.
                app.ClickLater("btnOpen");
                EnterPassword("wrong key");
                // A wrong password leads to a failed-command dialog. Answering Retry brings the
                // password dialog back.
                Assert.Contains("\"Unlocking Console\" (Failed)", app.Answer(DialogResult.Retry));
                EnterPassword("gate key");
                MainWindowFixture.WaitFor(() => app.Window.patriot.IsConnected && !app.BusyWaitShown(), 60000, "the connection");
                Assert.Equal("PT24070158", app.Ui(() => app.Field<Label>("tbSerial").Text));
                Assert.False(app.Window.patriot.ConsoleIsLocked);

                // A reboot's new session is unlocked with the same password, without asking
                Run("rebootToolStripMenuItem", DialogResult.Yes);
                Assert.False(app.Window.patriot.ConsoleIsLocked);
            }
            finally
            {
                // Runs even when the test fails, so later tests connect without a password.
                lock (app.Gateway.Sync)
                {
                    SetGateway("tcpPasswordEnabled", false);
                    SetGateway("consolePassword", "");
                }
            }
        }

        [Fact]
        public void OfflineModeEnablesTheTabsWithoutAGatewayAndGoesBackOnline()
        {
            CloseConnection();
            Run("btnOffline");
            Assert.True(app.Window.offlineMode);
            Assert.Equal("Offline Mode", Status());
            // With no gateway, the serial label shows "--".
            Assert.Equal("--", app.Ui(() => app.Field<Label>("tbSerial").Text));
            Assert.True(app.Ui(() => app.Field<TextBox>("tbSetName").Enabled));
            Assert.False(app.Ui(() => app.Field<Button>("btnOpen").Enabled));
            // The Sparkplug tab shows its (empty) list of reported metrics
            TabControl tabs = app.Field<TabControl>("tabControl");
            TabPage shown = app.Ui(() => tabs.SelectedTab);
            app.Ui(() => tabs.SelectedTab = app.Field<TabPage>("SparkplugTab"));
            Assert.True(app.Ui(() => app.Field<ListView>("reportedMetrics").IsHandleCreated));
            app.Ui(() => tabs.SelectedTab = shown);

            // A second click leaves offline mode into the closed state, not back to a connection.
            Run("btnOffline");
            Assert.False(app.Window.offlineMode);
            Assert.Equal("TCP Connection Closed", Status());
            Assert.True(app.Ui(() => app.Field<Button>("btnOpen").Enabled));
            Open();
        }

        [Fact]
        public void RefreshEverythingReadsWhatTheGatewayNowHasAndOffersToSetItsClock()
        {
            lock (app.Gateway.Sync)
            {
                SetGateway("name", "Renamed On Gateway");
                // A 65-minute offset makes the refresh ask about the clock; answering Yes sets the
                // gateway clock to the PC's.
                SetGateway("clockOffset", TimeSpan.FromMinutes(65));
            }
            string[] asked = Run("btnRefreshStatus", DialogResult.Yes);
            Assert.Contains("out of sync", asked[0].ToLowerInvariant());
            Assert.Equal("Renamed On Gateway", app.Ui(() => app.Field<TextBox>("tbSetName").Text));
            // The Window background colour means the box holds the gateway's value and is not
            // being edited.
            Assert.Equal(SystemColors.Window, app.Ui(() => app.Field<TextBox>("tbSetName").BackColor));
            Assert.Equal("1.6.0", app.Ui(() => app.Field<Label>("SystemStatusFirmware").Text));
            MainWindowFixture.WaitFor(() => Math.Abs((GatewayClock() - DateTime.UtcNow).TotalSeconds) < 3, 10000, "the clock set to the PC's");
            // After a clock set from the window, the gateway reports its clock source as Console.
            Assert.Equal("Console", GatewayValue<string>("clockSource"));

            // The uptime shown goes on counting between refreshes
            string uptime = app.Ui(() => app.Field<Label>("SystemStatusUptime").Text);
            MainWindowFixture.WaitFor(() => app.Ui(() => app.Field<Label>("SystemStatusUptime").Text) != uptime, 3000, "the uptime to count");
        }

        [Fact]
        public void InfoTabAppliesNameIdAndClockAndSetsDefaults()
        {
            app.Ui(() =>
            {
                app.Field<TextBox>("tbSetName").Text = "Test Gateway 10";
                app.Field<ComboBox>("cbSetModbusID").Text = "250";
            });
            // A typed but unapplied name turns the box yellow; after Apply it returns to the
            // Window colour.
            Assert.Equal(Color.Yellow, app.Ui(() => app.Field<TextBox>("tbSetName").BackColor));
            Run("btnApplyMain");
            Assert.Equal("Test Gateway 10", GatewayValue<string>("name"));
            Assert.Equal((byte)250, GatewayValue<byte>("modbusID"));
            Assert.Equal("250", app.Ui(() => app.Field<ComboBox>("cbSetModbusID").Text));
            Assert.Equal(SystemColors.Window, app.Ui(() => app.Field<ComboBox>("cbSetModbusID").BackColor));

            try
            {
                // A clock two days ahead, 12:05:07 local: the minute below ten is sent as it is
                DateTime ahead = DateTime.Now.Date.AddDays(2).AddHours(12).AddMinutes(5).AddSeconds(7);
                app.Ui(() => app.Field<DateTimePicker>("dtpClockSelect").Value = ahead);
                Run("btnApplyMain");
                // Compared in UTC with a 3 s tolerance, because the gateway clock is derived from
                // the PC clock.
                Assert.Equal(ahead.ToUniversalTime(), GatewayClock(), TimeSpan.FromSeconds(3));
                Assert.Equal("Console", GatewayValue<string>("clockSource"));
            }
            finally
            {
                // Syncs to the PC clock so later tests do not start two days ahead.
                Run("btnSyncClockwithPC");
            }
            Assert.Equal(DateTime.UtcNow, GatewayClock(), TimeSpan.FromSeconds(3));

            // Defaults bring back the gateway name and Modbus ID 247.
            Run("btnSetToDefaultsMain", DialogResult.Yes);
            Assert.Equal("PATRIoT", GatewayValue<string>("name"));
            Assert.Equal((byte)247, GatewayValue<byte>("modbusID"));
            Assert.Equal("247", app.Ui(() => app.Field<ComboBox>("cbSetModbusID").Text));
        }

        [Fact]
        public void InvalidInfoFieldsTurnRedAndAreNotSent()
        {
            string name = GatewayValue<string>("name");
            byte id = GatewayValue<byte>("modbusID");
            app.Ui(() =>
            {
                // A 65-character name and ID 240 both fail validation and turn red.
                app.Field<TextBox>("tbSetName").Text = new string('N', 65);
                app.Field<ComboBox>("cbSetModbusID").Text = "240";
            });
            Assert.Equal(Color.Red, app.Ui(() => app.Field<TextBox>("tbSetName").BackColor));
            Assert.Equal(Color.Red, app.Ui(() => app.Field<ComboBox>("cbSetModbusID").BackColor));
            // Apply stays disabled while the ID is red.
            Assert.False(app.Ui(() => app.Field<Button>("btnApplyMain").Enabled));

            // A valid ID enables Apply; the red name is still left out
            byte other = (byte)(id == 248 ? 249 : 248);
            app.Ui(() => app.Field<ComboBox>("cbSetModbusID").Text = other.ToString());
            Run("btnApplyMain");
            Assert.Equal(other, GatewayValue<byte>("modbusID"));
            // The red name is not sent, and the box falls back to the gateway's name.
            Assert.Equal(name, GatewayValue<string>("name"));
            Assert.Equal(name, app.Ui(() => app.Field<TextBox>("tbSetName").Text));

            // Sets the original ID back for the tests that follow.
            app.Ui(() => app.Field<ComboBox>("cbSetModbusID").Text = id.ToString());
            Run("btnApplyMain");
        }

        [Fact]
        public void RebootRestartsTheGatewayAndTheWindowReconnects()
        {
            // A reboot must move the gateway's last reset time forward.
            DateTime lastReset = GatewayValue<DateTime>("lastReset");
            Run("rebootToolStripMenuItem", DialogResult.Yes);
            Assert.True(GatewayValue<DateTime>("lastReset") > lastReset);
            MainWindowFixture.WaitFor(() => app.Window.patriot.IsConnected, 10000, "the reconnect");
            Assert.Equal("Connected to 127.0.0.1:" + app.Port, Status());
            // The reconnect must not leave the link paused.
            Assert.False(app.Field<bool>("bTcpConnectionPaused"));
        }

        [Fact]
        public void ForceTimeoutPausesTheTcpConnectionUntilTheNextCommand()
        {
            Run("forceTimeoutToolStripMenuItem");
            MainWindowFixture.WaitFor(() => app.Field<bool>("bTcpConnectionPaused"), 10000, "the pause");
            Assert.Equal("TCP Connection Paused", Status());
            Assert.False(app.Window.patriot.IsConnected);

            // The next command reopens the paused link
            Run("btnRefreshMain");
            Assert.True(app.Window.patriot.IsConnected);
            Assert.False(app.Field<bool>("bTcpConnectionPaused"));
            Assert.Equal("Connected to 127.0.0.1:" + app.Port, Status());
        }

        [Fact]
        public void FactoryResetAfterTwoConfirmationsResetsTheGateway()
        {
            lock (app.Gateway.Sync)
            {
                SetGateway("name", "Before Reset");
                SetGateway("modbusID", (byte)245);
            }
            // Each Yes answers one of the two confirmations.
            Run("factoryResetToolStripMenuItem", DialogResult.Yes, DialogResult.Yes);
            Assert.Equal("PATRIoT", GatewayValue<string>("name"));
            Assert.Equal((byte)247, GatewayValue<byte>("modbusID"));
            Assert.True(app.Window.patriot.IsConnected);
            Assert.Equal("Connected to 127.0.0.1:" + app.Port, Status());

            // One No leaves the gateway alone
            lock (app.Gateway.Sync) SetGateway("name", "Kept");
            Run("factoryResetToolStripMenuItem", DialogResult.Yes, DialogResult.No);
            Assert.Equal("Kept", GatewayValue<string>("name"));
        }

        [Fact]
        public void TerminalShowsTheConsoleAndSendsATypedCommand()
        {
            Run("terminalToolStripMenuItem");
            // The terminal window is a field of the main window, so the same instance is checked
            // again after it is closed.
            frmTerminal terminal = app.Field<frmTerminal>("terminal");
            Assert.True(app.Ui(() => terminal.Visible));
            Assert.Contains("PATRIoT> ", app.Ui(() => MainWindowFixture.Field<RichTextBox>(terminal, "rtbDisplay").Text));

            // The command reaches the gateway and the input box is cleared once it is sent.
            Type(terminal, "system set name Typed In Terminal");
            MainWindowFixture.WaitFor(() => GatewayValue<string>("name") == "Typed In Terminal", 5000, "the typed command");
            Assert.Equal("", app.Ui(() => MainWindowFixture.Field<TextBox>(terminal, "tbInput").Text));
            Type(terminal, "system get");
            MainWindowFixture.WaitFor(() => app.Ui(() => MainWindowFixture.Field<RichTextBox>(terminal, "rtbDisplay").Text).Contains("name=Typed In Terminal"),
                5000, "the answer in the terminal");
            // After Close the terminal reads as not visible.
            app.Ui(() => terminal.Close());
            Assert.False(app.Ui(() => terminal.Visible));
        }

        // Types a line into the terminal's input box and presses Enter
        private void Type(frmTerminal terminal, string line)
        {
            // Calls the private tbInput_KeyDown handler directly with an Enter key, on the UI
            // thread through Call.
            TextBox input = MainWindowFixture.Field<TextBox>(terminal, "tbInput");
            app.Ui(() => input.Text = line);
            app.Call(terminal, "tbInput_KeyDown", input, new KeyEventArgs(Keys.Enter));
        }

        // Types the password into SFCore's password dialog and presses OK
        private void EnterPassword(string password)
        {
            Form dialog = null;
            // The dialog is found by its type name and, once found, filled on its own thread
            // through Invoke. Setting DialogResult closes a modal form.
            MainWindowFixture.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.Cast<Form>()
                .FirstOrDefault(f => f.Visible && f.GetType().Name == "ConsolePasswordDialog"))) != null, 30000, "the password dialog");
            dialog.Invoke((Action)(() =>
            {
                MainWindowFixture.Field<TextBox>(dialog, "password").Text = password;
                dialog.DialogResult = DialogResult.OK;
            }));
        }

        private string Status()
        {
            return app.Ui(() => app.Field<Label>("gwcomStatus").Text);
        }

        private void CloseConnection()
        {
            // Waits for both a closed link and an enabled Open button, because the handler may
            // still be running after the click.
            Run("btnClose");
            MainWindowFixture.WaitFor(() => !app.Window.patriot.IsConnected && app.Ui(() => app.Field<Button>("btnOpen").Enabled),
                10000, "the connection to close");
        }

        // Types the stand-in's address into the connection box with TCP chosen and clicks Open
        private void Open()
        {
            app.Ui(() =>
            {
                // TCP must be chosen so that the text is taken as address:port.
                app.Field<RadioButton>("rbTCPConnection").Checked = true;
                app.Field<ComboBox>("comList").Text = "127.0.0.1:" + app.Port;
            });
            Run("btnOpen");
            MainWindowFixture.WaitFor(() => app.Window.patriot.IsConnected && !app.BusyWaitShown(), 60000, "the connection");
        }

        /// <summary>
        /// Clicks a button or menu item and answers its questions in turn; returns when the handler
        /// ended; returns the questions' texts. A dialog left over (a failed command) fails the test
        /// with its text.
        /// </summary>
        private string[] Run(string name, params DialogResult[] answers)
        {
            // Set in finally on the UI thread, so a handler that throws still counts as ended.
            bool done = false;
            app.Post(() =>
            {
                try
                {
                    object control = app.Field<object>(name);
                    if (control is ToolStripItem item) item.PerformClick();
                    else ((Button)control).PerformClick();
                }
                finally
                {
                    done = true;
                }
            });
            // Each answer waits up to 30 s for its dialog, in the order given.
            string[] asked = answers.Select(answer => app.Answer(answer)).ToArray();
            // Waits up to 90 s for the handler to end or for a dialog that nobody answered.
            MainWindowFixture.WaitFor(() => done || OpenDialog() != null, 90000, name);
            Form dialog = OpenDialog();
            // A dialog open while the handler is still running was not expected. It is cancelled
            // so the UI thread is freed, and its text goes into the failure.
            if (!done && dialog != null)
            {
                string text = app.Ui(() => string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                app.Answer(DialogResult.Cancel);
                throw new Xunit.Sdk.XunitException(name + " ended in a dialog: " + text);
            }
            // Waits for the busy dialog, so the next step sees the finished state.
            app.WaitIdle();
            return asked;
        }

        private Form OpenDialog()
        {
            return app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal &&
                (f is frmDialog || f.GetType().Name == "MessageBoxForm")));
        }

        private T GatewayValue<T>(string field)
        {
            // Reads under Gateway.Sync so the value is not caught while the gateway is changing
            // it.
            lock (app.Gateway.Sync) return (T)GatewayField(field).GetValue(app.Gateway);
        }

        private void SetGateway(string field, object value)
        {
            // Takes no lock; callers hold Gateway.Sync around it.
            GatewayField(field).SetValue(app.Gateway, value);
        }

        private DateTime GatewayClock()
        {
            // The gateway clock is the PC's UTC time plus its clockOffset field.
            return DateTime.UtcNow + GatewayValue<TimeSpan>("clockOffset");
        }

        private static FieldInfo GatewayField(string field)
        {
            // Gateway's settings are private instance fields, reached by name.
            return typeof(PatriotGateway.Gateway).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
        }
    }
}
