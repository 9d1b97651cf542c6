/*
 * Drives the main window's Network, Radio settings and Radio nodes tabs and the windows opened
 * from it. Each result is checked in two places: the window's controls, reached by field name
 * through MainWindowFixture, and the gateway fixture's private fields, read by reflection through
 * Stand. Tabs are picked with SelectTab and buttons clicked by name. Where a click raises a
 * question, ClickLater starts it and each Answer replies in turn. The window and gateway are
 * shared by every test of the class, so finally blocks switch auto-refresh back off and close the
 * forms opened.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The Network, Radio and Radio nodes tabs and the windows they open (register view, network
    /// map, gateway log, device export), driven through the main window against the stand-in.
    /// </summary>
    public class NetworkRadioTabTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture app;

        public NetworkRadioTabTests(MainWindowFixture app)
        {
            this.app = app;
        }

        /// <summary>A private field of the stand-in, read under its lock.</summary>
        private object Stand(string name)
        {
            // GetField gives null for an unknown name, and the GetValue below then throws. The
            // read holds Sync, and since C# locks are reentrant, callers already holding Sync may
            // call it.
            FieldInfo field = app.Gateway.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            lock (app.Gateway.Sync) return field.GetValue(app.Gateway);
        }

        private object NetworkSetting(string name)
        {
            // The networkSettings object is private to the gateway, but its members such as Ip,
            // Dns2, Dhcp and Web are read as public fields by name.
            object settings = Stand("networkSettings");
            return settings.GetType().GetField(name).GetValue(settings);
        }

        private void SelectTab(string tab)
        {
            app.Ui(() => app.Field<TabControl>("tabControl").SelectedTab = app.Field<TabPage>(tab));
        }

        private void SetText(string control, string text)
        {
            app.Ui(() => app.Field<Control>(control).Text = text);
        }

        private void SetChecked(string control, bool value)
        {
            app.Ui(() => app.Field<CheckBox>(control).Checked = value);
        }

        private string Text(Form form, string control)
        {
            return app.Ui(() => MainWindowFixture.Field<Control>(form, control).Text);
        }

        [Fact]
        public void NetworkTabAppliesSettingsSetsDefaultsAndSyncsNtp()
        {
            SelectTab("NetworkTab");
            app.Click("btnRefreshNetwork");
            // After a refresh the IP box must show the address the gateway holds, so the edits
            // below start from gateway values.
            Assert.Equal((string)NetworkSetting("Ip"), app.Ui(() => app.Field<TextBox>("tbNewIPAddress").Text));

            SetText("tbNewIPAddress", "192.168.1.77");
            SetText("tbNewDNS1", "192.168.1.2");
            SetText("tbNewDNS2", "192.168.1.3");
            SetText("tbNTPServer2", "time.example.org");
            SetText("tbNTPSyncInterval", "12");
            SetChecked("cbNewDHCP", false);
            SetChecked("cbWebInterfaceEnabled", false);
            // ClickLater because Apply raises a question. Answer replies No, and its returned text
            // must mention a reboot; the settings must be stored all the same.
            app.ClickLater("btnApplyNetwork");
            Assert.Contains("reboot", app.Answer(DialogResult.No));
            app.WaitIdle();
            Assert.Equal("192.168.1.77", NetworkSetting("Ip"));
            Assert.Equal("192.168.1.3", NetworkSetting("Dns2"));
            Assert.False((bool)NetworkSetting("Dhcp"));
            Assert.False((bool)NetworkSetting("Web"));
            Assert.Equal("time.example.org", ((string[])Stand("ntpServers"))[1]);
            Assert.Equal(12, (int)Stand("ntpIntervalHours"));

            // Defaults, then the reboot it offers: the window reconnects and reads the settings now running
            DateTime boot = (DateTime)Stand("lastReset");
            // Two Yes answers, one for the defaults and one for the reboot offered. lastReset must
            // then differ from the value read before, and patriot must be connected again.
            app.ClickLater("btnSetToDefaultsNetwork");
            app.Answer(DialogResult.Yes);
            app.Answer(DialogResult.Yes);
            app.WaitIdle();
            Assert.NotEqual(boot, (DateTime)Stand("lastReset"));
            Assert.True(app.Window.patriot.IsConnected);
            // DHCP must be back in both the stored and the running settings, and the NTP interval
            // back to 24 hours, in the gateway and in the reread text box.
            Assert.True((bool)NetworkSetting("Dhcp"));
            object running = Stand("networkRunning");
            Assert.True((bool)running.GetType().GetField("Dhcp").GetValue(running));
            Assert.Equal(24, (int)Stand("ntpIntervalHours"));
            Assert.Equal("24", app.Ui(() => app.Field<TextBox>("tbNTPSyncInterval").Text));

            object before = Stand("ntpLastSync");
            // More than a second passes between the two reads, so a new sync time can differ from
            // the one read before.
            System.Threading.Thread.Sleep(1100);
            app.Click("btnNTPSyncNow");
            Assert.NotEqual(before, Stand("ntpLastSync"));
        }

        [Fact]
        public void RadioTabAppliesNetworkGroupCorporateIdAndKeyThenDefaults()
        {
            SelectTab("RadioSettingsTab");
            app.Click("btnRefreshRadio");
            Assert.Equal("0", app.Ui(() => app.Field<ComboBox>("radionetworkbox").Text));

            SetText("radionetworkbox", "3");
            SetText("radiogroupbox", "2");
            SetText("tbRadioCorporateID", "123");
            app.Click("btnApplyRadio");
            // radioNetwork packs both boxes as group times 8, plus 16, plus network: group 2 and
            // network 3 give 2*8+16+3 = 35.
            Assert.Equal(2u * 8 + 16 + 3, (uint)Stand("radioNetwork"));
            Assert.Equal(123, (int)Stand("radioCorporateID"));

            SetChecked("cbRadioEncryption", true);
            SetText("tbRadioEncryptionKey", "secret12");
            app.Click("btnApplyRadio");
            Assert.Equal("secret12", Stand("radioKey"));
            Assert.Equal("secret12", app.Ui(() => app.Field<TextBox>("tbRadioEncryptionKey").Text));

            app.Click("btnSetToDefaultsRadio");
            // Defaults give 16, the same sum with group and network 0, and remove the key, which
            // reads as null.
            Assert.Equal(16u, (uint)Stand("radioNetwork"));
            Assert.Null(Stand("radioKey"));
            Assert.Equal("0", app.Ui(() => app.Field<ComboBox>("radionetworkbox").Text));
        }

        [Fact]
        public void EditRulesMarkALongNtpServer2AndAKeyWithALeadingSpaceInvalid()
        {
            SelectTab("NetworkTab");
            app.Click("btnRefreshNetwork");
            bool ntp = app.Ui(() => app.Field<CheckBox>("cbNTPEnable").Checked);
            // 65 characters in NTP server 2 must turn its box red, and moving the NTP checkbox
            // away from its loaded value must turn that box yellow.
            SetText("tbNTPServer2", new string('n', 65));
            SetChecked("cbNTPEnable", !ntp);
            Assert.Equal(System.Drawing.Color.Red, app.Ui(() => app.Field<TextBox>("tbNTPServer2").BackColor));
            Assert.Equal(System.Drawing.Color.Yellow, app.Ui(() => app.Field<CheckBox>("cbNTPEnable").BackColor));
            // Reloads the gateway values so the invalid edits are not left in the shared window.
            app.Click("btnRefreshNetwork");

            SelectTab("RadioSettingsTab");
            app.Click("btnRefreshRadio");
            SetChecked("cbRadioEncryption", true);
            // Eight characters like the valid key above, but with a leading space, so the box must
            // turn red.
            SetText("tbRadioEncryptionKey", " secret1");
            Assert.Equal(System.Drawing.Color.Red, app.Ui(() => app.Field<TextBox>("tbRadioEncryptionKey").BackColor));
            app.Click("btnRefreshRadio");
        }

        /// <summary>Modbus IDs of the nodes the stand-in lists.</summary>
        private string[] ListedNodeIds()
        {
            // Only nodes whose Listed field is true count. IDs are sorted as strings with the
            // default comparer, as GridIds does, so the two arrays compare element by element.
            return ((IEnumerable)Stand("radioNodes")).Cast<object>()
                .Where(n => (bool)n.GetType().GetField("Listed").GetValue(n))
                .Select(n => n.GetType().GetField("ModbusID").GetValue(n).ToString()).OrderBy(id => id).ToArray();
        }

        private string[] GridIds()
        {
            return app.Ui(() => app.Field<DataGridView>("deviceList").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value.ToString()).OrderBy(id => id).ToArray());
        }

        [Fact]
        public void RadioNodesTabRefreshesAndAutoRefreshesTheNodeList()
        {
            SelectTab("RadioNodesTab");
            app.Click("btnRefreshList");
            Assert.NotEmpty(GridIds());
            Assert.Equal(ListedNodeIds(), GridIds());

            // The auto-refresh runs only while the window has the focus, as when the user looks at it
            app.Ui(() =>
            {
                // The rows are cleared first so that only an auto-refresh can fill them again;
                // Activate and Focus give the window the focus it runs under.
                app.Window.Activate();
                app.Field<DataGridView>("deviceList").Rows.Clear();
                app.Field<DataGridView>("deviceList").Focus();
            });
            SetChecked("chkBxAutoRefresh", true);
            try
            {
                // Polls up to 15000 ms for any row; the finally block switches auto-refresh off
                // again whatever the outcome.
                MainWindowFixture.WaitFor(() => GridIds().Length > 0, 15000, "the auto-refresh of the node list");
            }
            finally
            {
                SetChecked("chkBxAutoRefresh", false);
            }
            Assert.Equal(ListedNodeIds(), GridIds());
        }

        [Fact]
        public void RegisterViewsOfANodeAndOfTheGatewayShowTheirRegisters()
        {
            SelectTab("RadioNodesTab");
            app.Click("btnRefreshList");
            DataGridView grid = app.Field<DataGridView>("deviceList");
            string id = app.Ui(() => grid.Rows[0].Cells[0].Value.ToString());
            // A double click on the node's row, as the user opens its register view
            app.Ui(() =>
            {
                // Display rectangle of column 2 in the first row; the double click is placed 2
                // pixels inside it and passed straight to the private handler.
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(2, 0, false);
                app.Call(app.Window, "deviceList_MouseDoubleClick", grid, new MouseEventArgs(MouseButtons.Left, 2, cell.X + 2, cell.Y + 2, 0));
            });
            app.WaitIdle();
            frmPATRIoT_mbshow view = app.OpenForm<frmPATRIoT_mbshow>();
            Assert.Equal(id, Text(view, "tbModbusid"));
            Assert.NotEqual(0, app.Ui(() => view.registerTable.Rows.Count));

            app.Click("viewGatewayRegistersToolStripMenuItem");
            app.WaitIdle();
            // Picks the visible view whose ModbusID is the gateway's, since the node's view opened
            // by the double click can still be open.
            view = app.Ui(() => Application.OpenForms.OfType<frmPATRIoT_mbshow>().First(f => f.Visible && f.ModbusID == (int)app.Window.patriot.ModbusID));
            Assert.Equal(app.Window.patriot.ModbusID.ToString(), Text(view, "tbModbusid"));
            Assert.Equal("Gateway", Text(view, "noderoute"));
            Assert.NotEqual(0, app.Ui(() => view.registerTable.Rows.Count));

            // Auto-refresh: rows cleared here come back from the next refresh (5 s), and a later
            // refresh shows the new value read (the stand-in's values change every second)
            app.Ui(() => view.chkbxAutoRefresh.Checked = true);
            app.Click("viewGatewayRegistersToolStripMenuItem");
            app.WaitIdle();
            // Value of the row bound to address 1; First throws when no such row exists.
            Func<string> register1 = () => app.Ui(() => view.registerTable.Rows.Cast<DataGridViewRow>()
                .Select(r => (frmPATRIoT_mbshow.mbreg)r.DataBoundItem).First(r => r.AddressValue == 1).Value);
            try
            {
                app.Ui(() => view.registerTable.Rows.Clear());
                // With the rows just cleared, only the auto-refresh can bring them back within
                // 20000 ms.
                MainWindowFixture.WaitFor(() => app.Ui(() => view.registerTable.Rows.Count) > 0, 20000, "the register auto-refresh");
                string first = register1();
                // Waits up to 20000 ms for register 1 to show a value other than the one just
                // read.
                MainWindowFixture.WaitFor(() => register1() != first, 20000, "a new value of register 1");
                // A register missing from the view ("1", ordered before "10") comes back once and stays
                app.Ui(() => view.removeRegister(view.registerTable.Rows.Cast<DataGridViewRow>()
                    .Select(r => (frmPATRIoT_mbshow.mbreg)r.DataBoundItem).First(r => r.AddressValue == 1)));
                // Exactly one row for address 1, so a later refresh neither leaves it out nor adds
                // it twice.
                MainWindowFixture.WaitFor(() => app.Ui(() => view.registerTable.Rows.Cast<DataGridViewRow>()
                    .Count(r => ((frmPATRIoT_mbshow.mbreg)r.DataBoundItem).AddressValue == 1)) == 1, 20000, "register 1 back in the view");
            }
            finally
            {
                app.Ui(() => view.chkbxAutoRefresh.Checked = false);
                app.Ui(() => view.Close());
            }
        }

        [Fact]
        public void NetworkMapShowsTheNodesRoutes()
        {
            app.Click("networkMapToolStripMenuItem");
            app.WaitIdle();
            frmGW_network_map map = app.OpenForm<frmGW_network_map>();
            try
            {
                TreeView tree = MainWindowFixture.Field<TreeView>(map, "treeNetwork");
                Assert.Equal("Gateway", app.Ui(() => tree.Nodes[0].Text));
                // The status label counts the listed nodes: 5 listed nodes read as 5 nodes.
                Assert.Equal(ListedNodeIds().Length + " nodes", Text(map, "lblStatus"));
                Assert.Contains(app.Ui(() => tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()), t => t.StartsWith("Modbus ID "));
            }
            finally
            {
                app.Ui(() => map.Close());
            }
        }

        [Fact]
        public void ExportWritesTheDeviceListToCsv()
        {
            SelectTab("RadioNodesTab");
            app.Click("btnRefreshList");
            // The Guid in N format gives 32 hex digits without hyphens, so each run writes its own
            // file.
            string path = Path.Combine(Path.GetTempPath(), "t11a_devices_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                // exportDevicesCSV is private and is called by reflection with the path; it must
                // return true.
                Assert.True((bool)app.Call(app.Window, "exportDevicesCSV", path));
                string[] lines = File.ReadAllLines(path);
                // Data rows are the non-empty lines after the first line starting with Modbus ID,.
                // If none matches, FindIndex gives -1 and every line is taken.
                int header = Array.FindIndex(lines, l => l.StartsWith("Modbus ID,"));
                string[] rows = lines.Skip(header + 1).Where(l => l.Length > 0).ToArray();
                Assert.Equal(ListedNodeIds(), rows.Select(r => r.Split(',')[0]).OrderBy(id => id).ToArray());
                // Trailing commas are trimmed before counting, so a row ending in empty fields
                // counts only up to its last filled one; each row must come to 9.
                Assert.All(rows, r => Assert.Equal(9, r.TrimEnd(',').Split(',').Length));
            }
            finally
            {
                // File.Delete raises no error if the file was never written.
                File.Delete(path);
            }
        }

        [Fact]
        public void GatewayLogWindowReadsTheLogAndListsTheNodes()
        {
            app.Click("viewGatewayLogToolStripMenuItem");
            frmPATRIoT_GW_log log = app.OpenForm<frmPATRIoT_GW_log>();
            try
            {
                // The private refresh handler of the log window is called directly, with the
                // window as sender.
                app.Ui(() => app.Call(log, "btnRefreshLog_Click", log, EventArgs.Empty));
                int entries;
                // Counted under Sync; Stand takes Sync again inside, which the reentrant lock
                // allows.
                lock (app.Gateway.Sync) entries = ((ICollection)Stand("logRows")).Count;
                Assert.NotEqual(0, entries);
                Assert.True(app.Ui(() => MainWindowFixture.Field<DataGridView>(log, "logGridView").Rows.Count) >= entries);
                // Refreshing the main window's node list must fill the log window's node grid with
                // one row per listed node.
                app.Click("btnRefreshList");
                Assert.Equal(ListedNodeIds().Length, app.Ui(() => MainWindowFixture.Field<DataGridView>(log, "nodesGridView").Rows.Count));
            }
            finally
            {
                app.Ui(() => log.Close());
            }
        }
    }
}
