/*
 * Exercises the main window's Serial Ports and Modbus TCP tabs end to end by clicking its buttons
 * on the UI thread through the shared MainWindowFixture, then checking both the controls and the
 * simulated gateway's private state. Gateway state is read by reflection under the gateway's Sync
 * lock, so each check sees a consistent snapshot while the gateway runs its own threads. Buttons
 * only respond while their tab is selected, so every test first brings the right tab forward.
 * Debug windows sit in mbDebugWindow by slot (0 and 1 for serial ports 1 and 2, 2 for the TCP
 * server, 3 for the TCP client) and are closed again through their menu items, so later tests
 * start with debug off. Message boxes are handled with ClickLater followed by Answer, which
 * returns the box's text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PatriotGateway;
using SFCore;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The Serial Ports and Modbus TCP tabs of the main window, their polling-list and debug
    /// windows, driven through the window's own handlers against the gateway stand-in.
    /// </summary>
    public class ModbusTabTests : IClassFixture<MainWindowFixture>
    {
        /// <summary>
        /// One fixture instance serves every test in this class (xUnit IClassFixture), so the
        /// window and the gateway keep whatever state earlier tests left, in any order.
        /// </summary>
        private readonly MainWindowFixture app;

        public ModbusTabTests(MainWindowFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void SerialPortsTabRefreshesAppliesAndSetsDefaults()
        {
            ShowTab("btnRefreshPorts");
            app.Click("btnRefreshPorts");
            TextBox interval = app.Field<TextBox>("tbPollingInterval");
            // The box is filled from the gateway's live rtuClient Interval on refresh, so it is
            // compared with that value rather than a constant an earlier test may have changed.
            Assert.Equal(Gw<int>("rtuClient", "Interval").ToString(), app.Ui(() => interval.Text));
            Assert.Equal("MODBUS_RTU_CLIENT", app.Ui(() => app.Field<ComboBox>("comboPort2Protocol").Text));

            app.Ui(() => interval.Text = "2500");
            // An edited field turns yellow and enables Apply; applying writes the value to the
            // gateway and sets the colour back to SystemColors.Window.
            Assert.True(app.Ui(() => interval.BackColor == Color.Yellow && app.Field<Button>("btnApplyPorts").Enabled));
            app.Click("btnApplyPorts");
            Assert.Equal(2500, Gw<int>("rtuClient", "Interval"));
            Assert.Equal(SystemColors.Window, app.Ui(() => interval.BackColor));

            // ClickLater returns while the confirmation box is still open; Answer clicks Yes and
            // returns its text, and WaitIdle lets the handler finish before the default interval
            // of 1000 is checked.
            app.ClickLater("btnSetToDefaultsPorts");
            Assert.Contains("factory defaults", app.Answer(DialogResult.Yes));
            app.WaitIdle();
            Assert.Equal(1000, Gw<int>("rtuClient", "Interval"));
            Assert.Equal("1000", app.Ui(() => interval.Text));
        }

        [Fact]
        public void PortDebugWindowShowsAndLogsTheGatewaysLines()
        {
            ShowTab("btnShowPort1Debug");
            app.Click("btnShowPort1Debug");
            frmPATRIoT485 window = app.Field<frmPATRIoT485[]>("mbDebugWindow")[0];
            // Opening port 1's window switches on Debug for the gateway's first serial port;
            // HideDebug below switches it off again.
            Assert.True(Gw<bool>("serialPorts", 0, "Debug"));
            // Port 1 is an RTU server: the stand-in's master reads the gateway once a second
            MainWindowFixture.WaitFor(() => Detail(window).Contains("SUCCEEDED"), 10000, "a decoded line");
            Assert.Contains("Read Request from RTU Client:  ModbusID=250 Func=03", Detail(window));
            string log = app.Field<Logger[]>("mbDebugLog")[0].logPath;
            // The logger writes under the window's LogsDir.
            Assert.StartsWith(frmMain.LogsDir, log);
            // The window keeps an earlier session's text: the new log gets its line with the next poll
            MainWindowFixture.WaitFor(() => ReadShared(log).Contains("Read Request from RTU Client:  ModbusID=250 Func=03"), 10000, "the line in the log");

            HideDebug("showPort1DebugToolStripMenuItem");
            Assert.False(Gw<bool>("serialPorts", 0, "Debug"));
            Assert.False(app.Ui(() => window.Visible));
        }

        [Fact]
        public void DebugLinesAreDecodedByFillModbusDebug()
        {
            ShowTab("btnShowPort1Debug");
            app.Click("btnShowPort1Debug");
            frmPATRIoT485 window = app.Field<frmPATRIoT485[]>("mbDebugWindow")[0];
            try
            {
                // With mbcrcbox checked, decoded Sent and Rcvd frames also print their CRC, which
                // the asserts below expect.
                app.Ui(() => Field<CheckBox>(window, "mbcrcbox").Checked = true);
                // Server mode (port 1): a request summary, and the answer with its verdict and CRC
                Decode("Port1 Write Multiple Registers (16), a=9, b=4242, c=2");
                // The frame is split so its exception code and CRC stand apart; the asserts expect
                // a failed function 03 with exception code 02 and the CRC printed as 0xCDC5.
                Decode("Port1 Sent=0983" + "02" + "C5CD");
                // Only this frame's CRC line is asserted, and it must not produce a ModbusID=9
                // Func=06 summary.
                Decode("Port1 Rcvd=0906109200020400010002ABCD");
                // A warning line is expected to appear unchanged.
                Decode("Port1 <wrn> queue full");
                // A line naming Port7 must add nothing to port 1's window.
                Decode("Port7 ignored");
                string text = Detail(window);
                Assert.Contains("Write Request from RTU Client:  ModbusID=9 Func=16 Addr=4242 Count=2\n", text);
                Assert.Contains("Response Sent to RTU Client:  ModbusID=9 Func=03\nSent {CRC}: 0xCDC5\nFAILED - EXCEPTION CODE 02 (Illegal Data Address)\n", text);
                Assert.Contains("Received {CRC}: 0xCDAB\n", text);
                Assert.DoesNotContain("ModbusID=9 Func=06", text);
                Assert.Contains("Port1 <wrn> queue full\n", text);
                Assert.DoesNotContain("Port7", text);
            }
            finally
            {
                // Restored in finally so later tests sharing the window see the CRC box off and
                // debug closed even after a failed assert.
                app.Ui(() => Field<CheckBox>(window, "mbcrcbox").Checked = false);
                HideDebug("showPort1DebugToolStripMenuItem");
            }
        }

        [Fact]
        public void SendingALogWithoutOutlookEndsInTheCodesOwnErrorPath()
        {
            ShowTab("btnShowPort1Debug");
            app.Click("btnShowPort1Debug");
            frmPATRIoT485 window = app.Field<frmPATRIoT485[]>("mbDebugWindow")[0];
            try
            {
                // No Outlook here and no tech-support address: the code's own catch ends it
                app.Ui(() => window.btnSendLog.PerformClick());
                Assert.True(app.Ui(() => window.Visible));
            }
            finally
            {
                HideDebug("showPort1DebugToolStripMenuItem");
            }
        }

        [Fact]
        public void RtuPollingListIsEditedSavedLoadedWrittenAndPolled()
        {
            ShowTab("btnOpenModbusPollingList");
            app.Click("btnOpenModbusPollingList");
            var map = app.Field<frmPATRIoT_ModbusClientMap>("modbusClientMap");
            DataGridView grid = Field<DataGridView>(map, "dgvModbusClientMap");
            // Start from an empty grid so rows 0 and 1 are the only entries.
            app.Call(map, "ClearModbusClientMap", true);
            app.Ui(() =>
            {
                // Columns follow SetRow: name, Modbus ID, address, register type, data type.
                SetRow(grid, 0, "Level", "7", "100", RegisterType.HOLDING, DataType.UINT16);
                SetRow(grid, 1, "Temperature", "8", "102", RegisterType.HOLDING, DataType.FLOAT);
            });

            string csv = Path.Combine(frmMain.ModbusDir, "t11b_rtu.csv");
            // Round trip through a CSV in ModbusDir: write, clear, read back, then check row 1
            // returned with the same DataType.FLOAT instance.
            using (var writer = new StreamWriter(csv)) app.Call(map, "WriteModbusClientFile", writer);
            app.Call(map, "ClearModbusClientMap", true);
            using (var reader = new StreamReader(csv)) app.Call(map, "ReadModbusClientFile", reader);
            Assert.Equal("Temperature", app.Ui(() => grid[0, 1].Value));
            Assert.Same(DataType.FLOAT, app.Ui(() => grid[4, 1].Value));

            // Writing the map sends it to the gateway, whose rtuClient Map then lists both names
            // in grid order.
            app.Ui(() => Field<Button>(map, "btnWriteModbusClientMap").PerformClick());
            Assert.Equal(new[] { "Level", "Temperature" }, GwMapNames("rtuClient"));

            // Run poll with port 2's debug window open: the registers and the traffic are shown
            app.Click("btnShowPort2Debug");
            // The poll fills RegisterItems, which backs the virtual list view with one row per map
            // entry; column 4 holds the value read.
            app.Click("btnRunModbusPolling");
            List<ListViewItem> rows = app.Field<List<ListViewItem>>("RegisterItems");
            Assert.Equal(2, app.Ui(() => app.Field<ListView>("modbusClientRegisters").VirtualListSize));
            Assert.True(ushort.TryParse(app.Ui(() => rows[0].SubItems[4].Text), out _));
            frmPATRIoT485 window = app.Field<frmPATRIoT485[]>("mbDebugWindow")[1];
            // Waiting for the reply to the second entry (ID 8) means ID 7's request line is
            // already in the window for the next assert.
            MainWindowFixture.WaitFor(() => Detail(window).Contains("Response Received from RTU Server:  ModbusID=8"), 10000, "the poll's lines");
            Assert.Contains("Read Request to RTU Server:  ModbusID=7 Func=03 Addr=100 Count=1", Detail(window));
            HideDebug("showPort2DebugToolStripMenuItem");
            app.Ui(() => map.Hide());
        }

        [Fact]
        public void ModbusTcpTabRefreshesAppliesAndSetsDefaults()
        {
            ShowTab("btnRefreshModbusTCP");
            app.Click("btnRefreshModbusTCP");
            TextBox timeout = app.Field<TextBox>("tbResponseTimeout");
            TextBox interval = app.Field<TextBox>("tbPollingIntervalTCP");
            Assert.Equal(Gw<int>("tcpServerTimeout").ToString(), app.Ui(() => timeout.Text));

            // Both fields are set in one UI call before a single Apply.
            app.Ui(() => { timeout.Text = "1500"; interval.Text = "3000"; });
            app.Click("btnApplyModbusTCP");
            Assert.Equal(1500, Gw<int>("tcpServerTimeout"));
            Assert.Equal(3000, Gw<int>("tcpClient", "Interval"));

            // Defaults put both the response timeout and the TCP polling interval back to 1000.
            app.ClickLater("btnSetToDefaultsModbusTCP");
            app.Answer(DialogResult.Yes);
            app.WaitIdle();
            Assert.Equal(1000, Gw<int>("tcpServerTimeout"));
            Assert.Equal("1000", app.Ui(() => interval.Text));
        }

        [Fact]
        public void TcpPollingListIsWrittenPolledAndDebugged()
        {
            // The TCP polling list is only polled once the client is enabled and has a server.
            EnableTcpClient();
            app.Click("btnOpenModbusPollingListTCP");
            var map = app.Field<frmPATRIoT_ModbusTCPClientMap>("modbusTCPClientMap");
            DataGridView grid = Field<DataGridView>(map, "dgvModbusClientMap");
            app.Call(map, "ClearModbusClientMap", true);
            app.Ui(() => SetRow(grid, 0, "Flow", "3", "40", RegisterType.HOLDING, DataType.UINT16));
            app.Ui(() => Field<Button>(map, "btnWriteModbusClientMap").PerformClick());
            Assert.Equal(new[] { "Flow" }, GwMapNames("tcpClient"));

            app.Click("btnShowModbusTCPClientDebug");
            app.Click("btnRunModbusPollingTCP");
            List<ListViewItem> rows = app.Field<List<ListViewItem>>("RegisterItemsTCP");
            Assert.Equal(1, app.Ui(() => app.Field<ListView>("modbusTCPClientRegisters").VirtualListSize));
            Assert.True(ushort.TryParse(app.Ui(() => rows[0].SubItems[4].Text), out _));
            frmPATRIoT485 client = app.Field<frmPATRIoT485[]>("mbDebugWindow")[3];
            MainWindowFixture.WaitFor(() => Detail(client).Contains("Response Received from TCP Server:  UnitID=3 Func=03"), 10000, "the TCP poll's lines");
            Assert.Contains("Read Request to TCP Server:  UnitID=3 Func=03 Addr=40 Count=1", Detail(client));
            HideDebug("showModbusTCPClientDebugToolStripMenuItem");
            app.Ui(() => map.Hide());

            // The simulated TCP client reads the gateway's server as unit 250, so lines appear
            // without any action from the test.
            app.Click("btnShowModbusTCPServerDebug");
            frmPATRIoT485 server = app.Field<frmPATRIoT485[]>("mbDebugWindow")[2];
            MainWindowFixture.WaitFor(() => Detail(server).Contains("Read Request from TCP Client:  UnitID=250 Func=03"), 10000, "the TCP server's lines");
            HideDebug("showModbusTCPServerDebugToolStripMenuItem");
            Assert.False(Gw<bool>("tcpServerDebug"));
        }

        [Fact]
        public void TcpClientIdsThatClashWithRadioNodesAreReported()
        {
            EnableTcpClient();
            // Node PUMP1 has Modbus ID 11; a map loaded elsewhere names it
            app.Gateway.PutFile("/lfs/config/ModbusTCPClient.csv", Encoding.UTF8.GetBytes("11.HOLDING.1.UINT16,Clash\n"));
            // The map is loaded through the API rather than the window, so the window first meets
            // ID 11 on refresh and reports the clash in a message box.
            Assert.Equal(CommandStatus.OK, app.Window.patriot.ModbusTCPClient.LoadMap());
            app.ClickLater("btnRefreshModbusTCP");
            Assert.Contains("Change the following Modbus ID(s) in the Modbus TCP Client Polling List:\r\n11", app.Answer(DialogResult.OK));
            app.WaitIdle();
            // Erased so later tests do not meet the clashing map.
            Assert.Equal(CommandStatus.OK, app.Window.patriot.ModbusTCPClient.EraseMap());
        }

        [Fact]
        public void AFailedPollStartEndsTheBusyDialog()
        {
            ShowTab("btnRefreshModbusTCP");
            app.Click("btnRefreshModbusTCP");
            // Disabling the TCP client makes the poll start fail.
            app.Ui(() => app.Field<CheckBox>("cbModbusTCPClientEnable").Checked = false);
            app.Click("btnApplyModbusTCP");
            Assert.False(Gw<bool>("tcpClient", "Enabled"));
            app.ClickLater("btnRunModbusPollingTCP");
            // The busy dialog still comes up; it is cancelled and WaitIdle(10000) must return, so
            // the failed start leaves nothing waiting.
            Assert.Contains("Polling Modbus TCP Servers", app.Answer(DialogResult.Cancel));
            app.WaitIdle(10000);
        }

        private void EnableTcpClient()
        {
            ShowTab("btnRefreshModbusTCP");
            app.Click("btnRefreshModbusTCP");
            app.Ui(() =>
            {
                app.Field<CheckBox>("cbModbusTCPClientEnable").Checked = true;
                app.Field<TextBox>("tbServer").Text = "127.0.0.1";
            });
            // Apply is only enabled when a value changed, and a disabled button would not click,
            // so it is skipped when the gateway already matches.
            if (app.Ui(() => app.Field<Button>("btnApplyModbusTCP").Enabled)) app.Click("btnApplyModbusTCP");
            Assert.True(Gw<bool>("tcpClient", "Enabled"));
        }

        // The debug window's text, lines ending in "\n"
        private string Detail(frmPATRIoT485 window)
        {
            // Line ends are normalised so asserts can use "\n" whatever the box returns.
            return app.Ui(() => Field<RichTextBox>(window, "mbDetail").Text).Replace("\r\n", "\n");
        }

        // A button clicks only while it can be seen: bring its tab to the front
        private void ShowTab(string control)
        {
            app.Ui(() =>
            {
                // Climbs parents from the control to its TabPage and selects that page in its
                // TabControl; a control outside any tab would walk to null and throw.
                Control page = app.Field<Control>(control);
                while (!(page is TabPage)) page = page.Parent;
                ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            });
        }

        private void Decode(string line)
        {
            // Called by name through the fixture, with the same kind of line the gateway's debug
            // output delivers.
            app.Call(app.Window, "FillModbusDebug", line);
        }

        private void HideDebug(string menuItem)
        {
            // Unchecking the menu item hides the window and turns the gateway's debug off;
            // WaitIdle lets that finish before the asserts.
            app.Ui(() => app.Field<ToolStripMenuItem>(menuItem).Checked = false);
            app.WaitIdle();
        }

        private static void SetRow(DataGridView grid, int row, string name, string id, string address, RegisterType type, DataType dataType)
        {
            grid[0, row].Value = name;
            grid[1, row].Value = id;
            grid[2, row].Value = address;
            grid[3, row].Value = type;
            grid[4, row].Value = dataType;
        }

        private static string ReadShared(string path)
        {
            // FileShare.ReadWrite lets the test read the log while the logger still holds it open
            // for writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream)) return reader.ReadToEnd();
        }

        private static T Field<T>(object form, string name)
        {
            return MainWindowFixture.Field<T>(form, name);
        }

        // The stand-in keeps its state in private fields: read them by name
        private object GwField(string name)
        {
            // An unknown name gives GetField null and so a NullReferenceException rather than a
            // quiet default.
            return typeof(Gateway).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(app.Gateway);
        }

        private static object Member(object o, string name)
        {
            // Reads fields, public or not, never properties.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        private T Gw<T>(string name)
        {
            // The lock keeps the read from racing with the gateway's own threads.
            lock (app.Gateway.Sync) return (T)GwField(name);
        }

        private T Gw<T>(string name, string member)
        {
            lock (app.Gateway.Sync) return (T)Member(GwField(name), member);
        }

        private T Gw<T>(string name, int index, string member)
        {
            // For array fields such as serialPorts: takes the element at index, then its member.
            lock (app.Gateway.Sync) return (T)Member(((Array)GwField(name)).GetValue(index), member);
        }

        private string[] GwMapNames(string client)
        {
            lock (app.Gateway.Sync)
                return ((System.Collections.IEnumerable)Member(GwField(client), "Map")).Cast<object>().Select(e => (string)Member(e, "Name")).ToArray();
        }
    }
}
