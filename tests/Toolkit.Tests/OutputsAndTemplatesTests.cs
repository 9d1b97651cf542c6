using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The I/O tab, the output module windows (AOUT, DOUT, RSD), the Modbus remap window, the
    /// console password, the firmware loader, About and the settings templates, driven from the
    /// main window against the gateway stand-in. Where the program opens a file dialog, the
    /// method behind it is given a temporary file, or the path is typed into Mono's dialog.
    /// </summary>
    public class OutputsAndTemplatesTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture app;

        public OutputsAndTemplatesTests(MainWindowFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void IoTabAppliesBothDigitalOutputsAndReadsThemBack()
        {
            app.Ui(() => app.Field<TabControl>("tabControl").SelectedTab = app.Field<TabPage>("IOTab"));
            app.Click("btnRefreshIO");
            bool[] before = ((bool[])Member(app.Gateway, "ioDout")).ToArray();
            app.Ui(() =>
            {
                app.Field<RadioButton>(before[0] ? "rbDOUT1Open" : "rbDOUT1Closed").Checked = true;
                app.Field<RadioButton>(before[1] ? "rbDOUT2Open" : "rbDOUT2Closed").Checked = true;
            });
            // The check is on rbDOUT2Closed whichever button of the second output was just
            // checked, so the yellow mark is expected there in both cases.
            Assert.Equal(Color.Yellow, app.Ui(() => app.Field<RadioButton>("rbDOUT2Closed").BackColor));
            app.Click("btnApplyIO");

            bool[] after = (bool[])Member(app.Gateway, "ioDout");
            Assert.Equal(new[] { !before[0], !before[1] }, after);
            Assert.Equal(after[1] ? "Closed" : "Open", app.Ui(() => app.Field<Label>("DOUT2").Text));
            // With nothing left pending after the write, Apply is expected to be disabled.
            Assert.False(app.Ui(() => app.Field<Button>("btnApplyIO").Enabled));
        }

        [Fact]
        public void AoutWindowSavesAndLoadsItsRuleFileAndWritesItToTheGateway()
        {
            app.Click("analogOutputModuleToolStripMenuItem");
            // The menu click leaves the module window in the main window's aout field; its grid is
            // reached by name.
            var aout = app.Field<frmPATRIoT_AOUT>("aout");
            var grid = MainWindowFixture.Field<DataGridView>(aout, "analogbox");
            string file = TempFile(".csv");
            app.Ui(() =>
            {
                // Values go to columns 0 upward and null leaves columns 2 and 6 as they are. The
                // stored line checked later is built from this row: ID 7, HOLDING, address 100,
                // UINT16, then "mA" as 1 and the five numbers 0,4,1000,20,0 in order.
                SetRow(grid, 0, "7", "100", null, "Holding Register (03)", "16bit UINT", null, "mA", "0", "4", "1000", "20", "0");
                MainWindowFixture.Field<CheckBox>(aout, "cbEnableAOUT").Checked = true;
                // The table is written to the temporary file and then cleared, so the read that
                // follows shows a real round trip: the cell is "" after the clear and "7" after
                // the read.
                using (var writer = new StreamWriter(file)) aout.writeAOUTFile(writer);
                app.Call(aout, "ClearAOUTTable", false);
            });
            Assert.Equal("", app.Ui(() => grid[0, 0].Value.ToString()));
            app.Ui(() => { using (var reader = new StreamReader(file)) aout.ReadAOUTFile(reader); });
            Assert.Equal("7", app.Ui(() => grid[0, 0].Value.ToString()));

            // The write asks a Yes/No question in a modal dialog, so it is posted rather than run
            // through Ui. The test answers Yes and then waits for the posted call to complete.
            IAsyncResult write = app.Post(() => aout.WriteAOUTSettings_BusyWait());
            app.Answer(DialogResult.Yes);
            MainWindowFixture.WaitFor(() => write.IsCompleted, 60000, "the write");

            // The rule file holds one line per row in the form ID.TYPE.address.DATATYPE followed
            // by the row's remaining values.
            Assert.Equal("7.HOLDING.100.UINT16,1,0,4,1000,20,0\n", Stored("/lfs/config/AOUTRules.csv"));
            object table = Member(app.Gateway, "aoutTable");
            Assert.True(((System.Collections.Generic.Dictionary<string, bool>)Member(table, "Flags"))["enable"]);
            Assert.Equal("7", app.Ui(() => grid[0, 0].Value.ToString()));
            Assert.Equal("20", app.Ui(() => grid[10, 0].Value.ToString()));

            // An SMP link that cannot be opened is a failed write, not a success
            var smp = (SFCore.TCPTransport)app.Window.patriot.ConsoleSMP.Transport;
            // The listener on port 0 gets a port from the system and closes it again at once, so
            // the SMP transport is pointed at a port where nothing listens.
            int port = smp.Port;
            var unused = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            unused.Start();
            smp.Port = ((System.Net.IPEndPoint)unused.LocalEndpoint).Port;
            unused.Stop();
            // The first Answer confirms the write; the second catches the error dialog that must
            // name the failed write and cancels it. The finally block restores the SMP port
            // because the class's other tests share this window.
            try
            {
                write = app.Post(() => aout.WriteAOUTSettings_BusyWait());
                app.Answer(DialogResult.Yes);
                Assert.Contains("Writing Analog Output Settings", app.Answer(DialogResult.Cancel));
                MainWindowFixture.WaitFor(() => write.IsCompleted, 60000, "the failed write");
            }
            finally { smp.Port = port; }
        }

        [Fact]
        public void DoutWindowWritesItsRulesToTheGatewayAndReadsThemBack()
        {
            app.Click("digitalOutputModuleToolStripMenuItem");
            var dout = app.Field<frmPATRIoT_DOUT>("dout");
            var grid = MainWindowFixture.Field<DataGridView>(dout, "doutbox");
            app.Ui(() =>
            {
                // Row 1 is filled and row 0 is left empty. Column 6 holds the threshold 12.5, and
                // "Closed" is stored as 1.
                SetRow(grid, 1, "9", "40", "Holding Register (03)", "16bit UINT", null, ">=", "12.5", "Closed");
                MainWindowFixture.Field<CheckBox>(dout, "cbEnableDOUT").Checked = true;
            });
            // An edited cell is marked yellow until it has been written.
            Assert.Equal(Color.Yellow, app.Ui(() => grid[6, 1].Style.BackColor));
            // The write handler asks a question, so the click is posted. WaitIdle returns once the
            // busy dialog has closed.
            PostClick(dout, "btnWriteOutputs");
            app.Answer(DialogResult.Yes);
            app.WaitIdle();

            // The leading "\n" is the empty row 0, written as an empty line before row 1's rule.
            Assert.Equal("\n9.HOLDING.40.UINT16,>=,12.5,1\n", Stored("/lfs/config/DOUTRules.csv"));
            Assert.Equal("12.5", app.Ui(() => grid[6, 1].Value.ToString()));
            // After a successful write the yellow edit mark is gone and the enable box stays
            // checked.
            Assert.NotEqual(Color.Yellow, app.Ui(() => grid[6, 1].Style.BackColor));
            Assert.Equal(CheckState.Checked, app.Ui(() => MainWindowFixture.Field<CheckBox>(dout, "cbEnableDOUT").CheckState));
        }

        [Fact]
        public void RsdWindowWritesItsFlagsAndRulesToTheGateway()
        {
            app.Click("remoteShutdownSettingsToolStripMenuItem");
            var rsd = app.Field<frmPATRIOT_RSD>("rsd");
            var grid = MainWindowFixture.Field<DataGridView>(rsd, "rsdbox");
            app.Ui(() =>
            {
                // Row 0 becomes "12.HOLDING.7.UINT16,>,300,3,20,2" once written; column 8 holds
                // the 20 checked afterwards.
                SetRow(grid, 0, "12", "7", "Holding Register (03)", "16bit UINT", null, ">", "300", "3", "20", "2");
                MainWindowFixture.Field<CheckBox>(rsd, "cbEnableRSD").Checked = true;
                MainWindowFixture.Field<CheckBox>(rsd, "cbLatch").Checked = true;
            });
            PostClick(rsd, "btnWriteRSD");
            app.Answer(DialogResult.Yes);
            app.WaitIdle();

            Assert.Equal("12.HOLDING.7.UINT16,>,300,3,20,2\n", Stored("/lfs/config/RSDRules.csv"));
            var flags = (System.Collections.Generic.Dictionary<string, bool>)Member(Member(app.Gateway, "rsdTable"), "Flags");
            Assert.True(flags["enable"]);
            Assert.True(flags["latch"]);
            Assert.Equal("20", app.Ui(() => grid[8, 0].Value.ToString()));
        }

        [Fact]
        public void RemapWindowImportsAFileWritesItAndExportsWhatItReadBack()
        {
            app.Click("modbusRegisterRemappingToolStripMenuItem");
            var remap = app.Field<frmPATRIoT_remap>("remap");
            string import = TempFile(".csv"), export = TempFile(".csv");
            // All floats first: Write to GW fills the odd row after each float with its second word
            File.WriteAllText(import, "General Settings\nUseFloats:, true\nRegister, Modbus ID, Reg Addr, Reg Type, Data Type, Description\n" +
                "5002,7,100,HOLDING,FLOAT,Tank level\n");
            // Rows are indexed from register 5000, so register 5002 lands in row 2.
            app.Ui(() => { using (var reader = new StreamReader(import)) remap.readCSVFile(reader); });
            IAsyncResult write = app.Post(() => remap.WriteRemapSettings_BusyWait());
            MainWindowFixture.WaitFor(() => write.IsCompleted, 60000, "the write");
            // The stored line starts with the gateway's own Modbus ID, so only the part after it
            // is matched.
            Assert.Contains(".HOLDING.5002.FLOAT,7.HOLDING.100.FLOAT,Tank level", Stored("/lfs/config/ModbusRemap.csv"));

            File.WriteAllText(import, "General Settings\nUseFloats:, false\nRegister, Modbus ID, Reg Addr, Reg Type, Data Type, Description\n" +
                "5002,7,100,HOLDING,UINT16,Tank level\n");
            app.Ui(() => { using (var reader = new StreamReader(import)) remap.readCSVFile(reader); });
            // The node address retyped as hex without "0x"
            app.Ui(() => MainWindowFixture.Field<DataGridView>(remap, "remaplist")[frmPATRIoT_remap.ADDRESS_COLUMN, 2].Value = "abc");
            write = app.Post(() => remap.WriteRemapSettings_BusyWait());
            MainWindowFixture.WaitFor(() => write.IsCompleted, 60000, "the write");

            Assert.Contains(".HOLDING.5002.UINT16,7.HOLDING.2748.UINT16,Tank level", Stored("/lfs/config/ModbusRemap.csv"));
            // Reading the remap back from the gateway and exporting it shows that the address
            // survives the round trip as decimal 2748.
            app.Ui(() => remap.ReadRemapSettings_BusyWait());
            app.Ui(() => { using (var writer = new StreamWriter(export)) remap.writeCSVFile(writer); });
            string line = File.ReadAllLines(export).First(l => l.StartsWith("5002,"));
            Assert.StartsWith("5002,7,2748,", line);
            Assert.EndsWith(",Tank level", line);

            // A legacy file in float mode: the odd row after a float takes that float's ID and address
            File.WriteAllText(import, "bUseFloats, true\n5004,9,300\n");
            app.Ui(() => { using (var reader = new StreamReader(import)) remap.readCSVFile(reader); });
            var grid = MainWindowFixture.Field<DataGridView>(remap, "remaplist");
            Assert.Equal("9", app.Ui(() => grid[frmPATRIoT_remap.MODBUS_COLUMN, 5].Value.ToString()));
            Assert.Equal("300", app.Ui(() => grid[frmPATRIoT_remap.ADDRESS_COLUMN, 5].Value.ToString()));
        }

        [Fact]
        public void ConsolePasswordIsSetFromTheMenu()
        {
            // The menu item opens a modal window, so it is clicked without waiting. Apply is
            // posted too, because it shows a message box that Answer then closes with OK.
            app.ClickLater("setConsolePasswordToolStripMenuItem");
            frmPasswordConfig dialog = null;
            MainWindowFixture.WaitFor(() => (dialog = app.OpenForm<frmPasswordConfig>()) != null, 30000, "the password window");
            app.Ui(() =>
            {
                MainWindowFixture.Field<TextBox>(dialog, "tbPassword").Text = "s3cret word";
                MainWindowFixture.Field<TextBox>(dialog, "tbConfirm").Text = "s3cret word";
            });
            app.Post(() => MainWindowFixture.Field<Button>(dialog, "btnApply").PerformClick());
            Assert.Contains("Password has been changed", app.Answer(DialogResult.OK));
            Assert.Equal("s3cret word", Member(app.Gateway, "consolePassword"));
        }

        [Fact]
        public void RemapAddressPickerListsTheGatewayAndAPickFillsARow()
        {
            app.Click("modbusRegisterRemappingToolStripMenuItem");
            var remap = app.Field<frmPATRIoT_remap>("remap");
            // The picker opens modally, so the button is posted and the picker is found among the
            // open forms.
            PostClick(remap, "btnAddressPicker");
            frmPATRIoT_AddressDialog picker = null;
            MainWindowFixture.WaitFor(() => (picker = app.OpenForm<frmPATRIoT_AddressDialog>()) != null, 30000, "the address picker");
            List<string> names = null;
            string description = app.Ui(() =>
            {
                // A click on the gateway's box lists its registers; the first one goes to 5020
                var nodes = MainWindowFixture.Field<DataGridView>(picker, "dgvModbusPicker");
                // Column 2 of the node grid holds the names. The gateway's row is found by its
                // name and its column 0 cell is the box to click.
                names = nodes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToList();
                Rectangle box = nodes.GetCellDisplayRectangle(0, names.IndexOf(app.Window.patriot.Name), false);
                // DataGridView's protected mouse handlers are called by reflection with a left
                // click at the centre of that cell, in the order a real click would raise them.
                var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    typeof(DataGridView).GetMethod(mouse, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(nodes, new object[] { click });
                var registers = MainWindowFixture.Field<DataGridView>(picker, "dgvAddressHelper");
                // The first register is ticked and given start address 5020. Its description in
                // column 1 is returned so it can be compared with the remap row.
                registers[0, 0].Value = true;
                MainWindowFixture.Field<TextBox>(picker, "tbStartRemapAddress").Text = "5020";
                MainWindowFixture.Field<Button>(picker, "btnApplyRegisters").PerformClick();
                return registers[1, 0].Value.ToString();
            });
            Assert.Contains("FAR1", names);
            MainWindowFixture.WaitFor(() => app.OpenForm<frmPATRIoT_AddressDialog>() == null, 30000, "the picker to close");
            var grid = MainWindowFixture.Field<DataGridView>(remap, "remaplist");
            // Start address 5020 is row 20, which must now hold the gateway's Modbus ID and the
            // picked register's description.
            Assert.Equal(app.Window.patriot.ModbusID.ToString(), app.Ui(() => grid[frmPATRIoT_remap.MODBUS_COLUMN, 20].Value.ToString()));
            Assert.Equal(description, app.Ui(() => grid[frmPATRIoT_remap.DESCRIPTION_COLUMN, 20].Value.ToString()));
        }

        [Fact]
        public void FirmwareLoaderUploadsTheImageAndResetsTheGateway()
        {
            // After the reset the loader waits a fixed 60 s before it reconnects over TCP and reports.
            var image = new byte[4096];
            new byte[] { 0x3d, 0xb8, 0xf3, 0x96 }.CopyTo(image, 0);
            image[20] = 1;
            image[21] = 6;
            image[22] = 9;
            string file = TempFile(".bin");
            File.WriteAllBytes(file, image);

            frmPATRIoTLoad loader = app.Ui(() =>
            {
                // The loader is built and shown on the UI thread. The image path is put straight
                // into its text box and the start button is enabled directly, without the file
                // picker.
                var form = new frmPATRIoTLoad(app.Window, "PATRIoT", frmMain.FirmwareDir, false);
                form.Show(app.Window);
                MainWindowFixture.Field<TextBox>(form, "gwloadfile").Text = file;
                MainWindowFixture.Field<Button>(form, "btnstartGWLoad").Enabled = true;
                MainWindowFixture.Field<Button>(form, "btnstartGWLoad").PerformClick();
                return form;
            });
            MainWindowFixture.WaitFor(() => FirmwareVersion() == "1.6.9", 60000, "the gateway to boot the new image");
            // The success message is shown modeless; its OK closes it, and with it the loader
            frmDialog success = null;
            // The 120 s allowed for the message covers the loader's fixed pause after the reset.
            MainWindowFixture.WaitFor(() => (success = app.OpenForm<frmDialog>()) != null, 120000, "the success message");
            // The loader's private updateTask must have finished before its result is checked.
            MainWindowFixture.WaitFor(() => MainWindowFixture.Field<System.Threading.Tasks.Task>(loader, "updateTask").IsCompleted, 30000, "the update to end");
            Assert.Contains("Updated Successfully to 1.6.9", app.Ui(() => MainWindowFixture.Field<Label>(success, "lblText").Text));
            // Pressing the message's accept button closes the message and the loader with it, as
            // the next assertion requires.
            app.Ui(() => ((Button)success.AcceptButton).PerformClick());
            Assert.False(app.Ui(() => success.Visible || loader.Visible));
            // After the reset the link is reconnected on each poll until the window is connected
            // and has read the gateway.
            WaitConnectedAndRead(true);
        }

        [Fact]
        public void AboutWindowOpens()
        {
            // The About window is created, read and closed entirely on the UI thread. Only its
            // version label's text leaves that thread.
            string version = app.Ui(() =>
            {
                using (var about = new frmAbout())
                {
                    about.Show();
                    string text = MainWindowFixture.Field<Label>(about, "version").Text;
                    about.Close();
                    return text;
                }
            });
            Assert.Contains(" v", version);
        }

        [Fact]
        public void SettingsTemplateIsSavedFromTheConnectedGatewayAndLoadsBack()
        {
            // A remap row the gateway holds (loaded elsewhere) is saved without the remap window opened
            uint id = app.Ui(() => app.Window.patriot.ModbusID);
            // The row starts with the gateway's own Modbus ID, as the stored remap lines above do.
            // Load reads it into the library's remap table, where the save window picks it up.
            app.Gateway.PutFile("/lfs/config/ModbusRemap.csv", Encoding.UTF8.GetBytes(id + ".HOLDING.5004.UINT16,7.HOLDING.100.UINT16,Saved row\n"));
            Assert.Equal(SFCore.CommandStatus.OK, app.Window.patriot.ModbusRemap.Load());
            string file = SaveTemplate();
            string xml = File.ReadAllText(file);
            Assert.Contains("<GWName>" + app.Ui(() => app.Window.patriot.Name) + "</GWName>", xml);
            Assert.Contains("<ModbusID>" + id + "</ModbusID>", xml);
            // The saved table row is a list of quoted cells; ".*" skips the cells between the
            // address and the description.
            Assert.Matches("\"5004\",\"7\",\"100\",.*,\"Saved row\"", xml);

            // Loaded back onto the gateway, its values (the empty Modbus TCP server too) are taken
            frmLoadSettingsTemplate dialog = OpenTemplate(file);
            // Loading asks for confirmation and ends with a reboot, so the click is posted,
            // answered, and followed by SettleAfterReboot.
            PostClick(dialog, "btnLoadSettingsTemplateAs");
            app.Answer(DialogResult.Yes);
            MainWindowFixture.WaitFor(() => app.OpenForm<frmLoadSettingsTemplate>() == null, 60000, "the load window to close");
            SettleAfterReboot();
            Assert.Contains(",Saved row", Stored("/lfs/config/ModbusRemap.csv"));
        }

        [Fact]
        public void SettingsTemplateLoadedOntoTheGatewayMarksDifferencesAndSendsOnlyTickedSettings()
        {
            int interval;
            uint sensors;
            double recovery, chokeLow;
            Func<double> recoveryTime = () => ((Dictionary<string, double>)Member(app.Gateway, "wellSettings"))["control recovery time"];
            lock (app.Gateway.Sync)
            {
                interval = (int)Member(app.Gateway, "ntpIntervalHours");
                sensors = (uint)Member(app.Gateway, "agaSensorCount");
                recovery = recoveryTime();
                chokeLow = ((Dictionary<string, double>)Member(app.Gateway, "wellSettings"))["control choke target_low"];
            }
            // AGA and Well sections (an offline save writes them) of applications the gateway reports locked
            string file = Template("Template GW", interval == 12 ? 13 : 12, "  <ModbusRemap>\n    <FailMode>HIGH</FailMode>\n    <RemapTable>\n" +
                "      <RemapTableRow0>\"5010\",\"9\",\"200\",\"HOLDING\",\"UINT16\",\"Unticked\"</RemapTableRow0>\n    </RemapTable>\n  </ModbusRemap>\n" +
                "  <Well>\n    <RecoveryTime>" + (recovery + 60) + "</RecoveryTime>\n    <ValveTargetLow>" + (chokeLow + 5) + "</ValveTargetLow>\n  </Well>\n" +
                "  <AGA>\n    <SensorCount>" + (sensors == 1 ? 2 : 1) + "</SensorCount>\n  </AGA>\n");
            frmLoadSettingsTemplate dialog = OpenTemplate(file);
            TreeView tree = MainWindowFixture.Field<TreeView>(dialog, "settingsTree");
            app.Ui(() =>
            {
                foreach (string locked in new[] { "Well", "AGA" })
                {
                    // The Well and AGA groups start unticked and grey, since their applications
                    // are reported locked.
                    Assert.False(tree.Nodes[locked].Checked);
                    Assert.Equal(SystemColors.GrayText, tree.Nodes[locked].ForeColor);
                }
                // Unticking RemapTable keeps the "Unticked" row from being sent.
                tree.Nodes["ModbusRemap"].Nodes["RemapTable"].Checked = false;
                Assert.Equal(Color.Yellow, tree.Nodes["Well"].Nodes["ValveTargetLow"].BackColor);
                Assert.Equal(Color.Yellow, tree.Nodes["Main"].Nodes["GWName"].BackColor);
                Assert.Equal(Color.Yellow, tree.Nodes["Network"].Nodes["NTPSyncInterval"].BackColor);
                // ModbusID is not marked because Template writes the gateway's own ID into the
                // file.
                Assert.NotEqual(Color.Yellow, tree.Nodes["Main"].Nodes["ModbusID"].BackColor);
                tree.Nodes["Network"].Nodes["NTPSyncInterval"].Checked = false;
            });
            PostClick(dialog, "btnLoadSettingsTemplateAs");
            app.Answer(DialogResult.Yes);
            MainWindowFixture.WaitFor(() => app.OpenForm<frmLoadSettingsTemplate>() == null, 60000, "the load window to close");
            SettleAfterReboot();
            Assert.Equal("Template GW", app.Ui(() => app.Field<TextBox>("tbSetName").Text));

            lock (app.Gateway.Sync)
            {
                Assert.Equal("Template GW", Member(app.Gateway, "name"));
                Assert.Equal(interval, (int)Member(app.Gateway, "ntpIntervalHours"));
                Assert.Equal(sensors, (uint)Member(app.Gateway, "agaSensorCount"));
                // Only the ticked name arrives. The unticked interval and the locked AGA and Well
                // values keep the values read before the load.
                Assert.Equal(recovery, recoveryTime());
            }
            // Stored returns null when there is no remap file, which counts as no "Unticked" row.
            Assert.DoesNotContain("Unticked", Stored("/lfs/config/ModbusRemap.csv") ?? "");
        }

        [Fact]
        public void SettingsTemplateLoadedOfflineFillsTheOfflineEditors()
        {
            string file = Template("Offline GW", 7, "  <MQTT>\n    <CloudService>Custom</CloudService>\n    <BrokerHostname1>broker.example.org</BrokerHostname1>\n  </MQTT>\n");
            // The connection is closed and offline mode switched on; the finally block reverses
            // both and reconnects, so later tests find the window connected.
            app.Click("btnClose");
            app.Click("btnOffline");
            try
            {
                string before = app.Ui(() => app.Field<TextBox>("tbNTPSyncInterval").Text);
                Assert.True(app.Window.offlineMode);
                frmLoadSettingsTemplate dialog = OpenTemplate(file);
                TreeView tree = MainWindowFixture.Field<TreeView>(dialog, "settingsTree");
                app.Ui(() => tree.Nodes["Network"].Nodes["NTPSyncInterval"].Checked = false);
                // In offline mode the load button runs synchronously and asks nothing, so it is
                // pressed through Ui and the load window is already gone afterwards.
                app.Ui(() => MainWindowFixture.Field<Button>(dialog, "btnLoadSettingsTemplateAs").PerformClick());

                Assert.Null(app.OpenForm<frmLoadSettingsTemplate>());
                Assert.Equal("Offline GW", app.Ui(() => app.Field<TextBox>("tbSetName").Text));
                // The unticked NTP interval keeps the offline editor's earlier text.
                Assert.Equal(before, app.Ui(() => app.Field<TextBox>("tbNTPSyncInterval").Text));
                // The Custom cloud is selected, so an offline save keeps its broker
                Assert.True(app.Ui(() => app.Field<RadioButton>("rbCustomCloud").Checked));
                Assert.Contains("<BrokerHostname1>broker.example.org</BrokerHostname1>", File.ReadAllText(SaveTemplate()));
            }
            finally
            {
                app.Click("btnOffline");
                app.Ui(() => app.Field<ComboBox>("comList").Text = "127.0.0.1:" + app.Port);
                app.Click("btnOpen");
                WaitConnectedAndRead();
            }
        }

        [Fact]
        public void TemplateTableRowsKeepTheirEmptyCellsAndAFailedSaveIsReported()
        {
            string file = TempFile(".xml");
            // The row's last cell is an empty quoted string, which must come back as "" rather
            // than being dropped.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Settings><ModbusRemap><RemapTable>" +
                "<RemapTableRow0>\"5002\",\"7\",\"100\",\"HOLDING\",\"UINT16\",\"\"</RemapTableRow0></RemapTable></ModbusRemap></Settings>");
            var nodes = new TreeNode().Nodes;
            XMLSettingsTree.ReadXMLToSettingsTree(file, nodes);
            var rows = (System.Collections.Generic.List<System.Collections.Generic.List<string>>)nodes["ModbusRemap"].Nodes["RemapTable"].Tag;
            Assert.Equal(new[] { "5002", "7", "100", "HOLDING", "UINT16", "" }, rows[0]);

            // TempFile("") names a directory that is never created, so writing a file inside it
            // must throw.
            Assert.ThrowsAny<Exception>(() => XMLSettingsTree.WriteSettingTreeToXML(nodes, Path.Combine(TempFile(""), "none.xml"), "test"));
        }

        // ---- helpers ----

        /// <summary>
        /// The load ends with the gateway rebooted and read again: waits until the window is
        /// connected, idle and asks nothing for 2 s; a question (an error) fails the test.
        /// </summary>
        private void SettleAfterReboot()
        {
            DateTime deadline = DateTime.UtcNow.AddSeconds(60);
            // The loop ends after 20 polls in a row, 100 ms apart (about 2 s), in which the window
            // is connected and no busy dialog is shown. Any poll that fails resets the count.
            for (int quiet = 0; quiet < 20; )
            {
                if (DateTime.UtcNow > deadline) throw new TimeoutException("Timed out waiting for the window to settle after the reboot");
                System.Threading.Thread.Sleep(100);
                if (app.Ui(() => Application.OpenForms.OfType<frmDialog>().Any(f => f.Visible && f.Modal)))
                {
                    // Answer returns the dialog's text, which is never null once a dialog was
                    // found, so a modal question fails the assertion and shows its text. If the
                    // dialog is gone before Answer looks, Answer's timeout fails the test instead.
                    Assert.Null(app.Answer(DialogResult.Cancel, 1000));
                }
                bool settled = app.Ui(() => app.Window.patriot.IsConnected) && !app.BusyWaitShown();
                quiet = settled ? quiet + 1 : 0;
            }
            WaitConnectedAndRead();
        }

        /// <summary>
        /// Waits until the window is connected (reconnecting a paused link when asked) and has
        /// read the gateway.
        /// </summary>
        private void WaitConnectedAndRead(bool reconnect = false)
        {
            MainWindowFixture.WaitFor(() => app.Ui(() =>
            {
                // When reconnect is set, the paused link is reconnected on every poll until the
                // window reports connected.
                if (reconnect) app.Window.reconnectTcpOnPause();
                return app.Window.patriot.IsConnected;
            }), 30000, "the connection");
            app.WaitIdle();
            // A serial number label starting with "PT" is taken as the sign that the gateway has
            // been read; WaitIdle before and after covers the reads around it.
            MainWindowFixture.WaitFor(() => app.Ui(() => app.Field<Label>("tbSerial").Text.StartsWith("PT")), 30000, "the gateway to be read");
            app.WaitIdle();
        }

        /// <summary>Saves a template of what the save window offers and returns its file.</summary>
        private string SaveTemplate()
        {
            string file = TempFile(".xml");
            app.ClickLater("saveSettingsToFileToolStripMenuItem");
            frmSaveSettingsTemplate dialog = null;
            MainWindowFixture.WaitFor(() => (dialog = app.OpenForm<frmSaveSettingsTemplate>()) != null, 30000, "the save window");
            app.WaitIdle();
            // The tree the save window built is written directly with XMLSettingsTree, without the
            // window's own file dialog. The window is closed in finally even if the tree never
            // fills.
            TreeView tree = MainWindowFixture.Field<TreeView>(dialog, "settingsTree");
            try
            {
                MainWindowFixture.WaitFor(() => app.Ui(() => tree.Nodes.Count) > 0, 30000, "the settings tree");
                app.Ui(() => XMLSettingsTree.WriteSettingTreeToXML(tree.Nodes, file, "test"));
            }
            finally
            {
                app.Ui(() => dialog.Close());
            }
            return file;
        }

        /// <summary>A template of the gateway name and ID and the NTP sync interval, and more groups.</summary>
        private string Template(string name, int ntpInterval, string more = "")
        {
            // The template carries the gateway's current Modbus ID, so that setting matches the
            // gateway and only the chosen values differ.
            string file = TempFile(".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Settings>\n" +
                "  <Main>\n    <GWName>" + name + "</GWName>\n    <ModbusID>" + app.Ui(() => app.Window.patriot.ModbusID) + "</ModbusID>\n  </Main>\n" +
                "  <Network>\n    <NTPSyncInterval>" + ntpInterval + "</NTPSyncInterval>\n  </Network>\n" + more + "</Settings>\n");
            return file;
        }

        /// <summary>Opens the load window from the menu and picks the file in its file dialog.</summary>
        private frmLoadSettingsTemplate OpenTemplate(string file)
        {
            app.ClickLater("loadSettingsFromFileToolStripMenuItem");
            frmLoadSettingsTemplate dialog = null;
            // The load window is searched for without requiring it to be visible, unlike OpenForm.
            MainWindowFixture.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.OfType<frmLoadSettingsTemplate>().FirstOrDefault())) != null, 30000, "the load window");
            // The load window shows its file dialog as soon as it opens, so the path is typed into
            // that dialog before the tree can fill.
            AcceptFileDialog(MainWindowFixture.Field<OpenFileDialog>(dialog, "loadDialog"), file);
            TreeView tree = MainWindowFixture.Field<TreeView>(dialog, "settingsTree");
            MainWindowFixture.WaitFor(() => app.Ui(() => tree.Nodes.Count) > 0, 60000, "the settings tree");
            app.WaitIdle();
            return dialog;
        }

        /// <summary>Types the path into Mono's file dialog (a form of its own) and presses Open/Save.</summary>
        private void AcceptFileDialog(FileDialog fileDialog, string path)
        {
            // The private form, fileNameComboBox and openSaveButton members belong to Mono's
            // FileDialog; Member throws MissingMemberException where they are absent.
            MainWindowFixture.WaitFor(() => app.Ui(() => ((Form)Member(fileDialog, "form")).Visible), 30000, "the file dialog");
            app.Ui(() =>
            {
                ((ComboBox)Member(fileDialog, "fileNameComboBox")).Text = path;
                ((Button)Member(fileDialog, "openSaveButton")).PerformClick();
            });
        }

        private static object Member(object o, string name)
        {
            // Each type from the most derived upward is searched for a field of that name first
            // and then a property, and the first match wins.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return field.GetValue(o);
                PropertyInfo property = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (property != null) return property.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>Sets the cells of a row; null leaves a cell as it is.</summary>
        private static void SetRow(DataGridView grid, int row, params string[] values)
        {
            for (int col = 0; col < values.Length; col++)
            {
                // Only non-null values are written, so a null keeps the cell's current value.
                if (values[col] != null) grid[col, row].Value = values[col];
            }
        }

        private string Stored(string path)
        {
            lock (app.Gateway.Sync)
            {
                byte[] bytes = app.Gateway.GetFile(path);
                return bytes == null ? null : Encoding.UTF8.GetString(bytes);
            }
        }

        private string FirmwareVersion()
        {
            lock (app.Gateway.Sync) return (string)Member(app.Gateway, "firmwareVersion");
        }

        private void PostClick(Form form, string button)
        {
            // The click is queued without waiting, so the test can answer the dialog the handler
            // opens.
            app.Post(() => MainWindowFixture.Field<Button>(form, button).PerformClick());
        }

        private void AnswerIfAsked(DialogResult answer)
        {
            try
            {
                app.Answer(answer, 3000);
            }
            catch (TimeoutException)
            {
            }
        }

        private static string TempFile(string extension)
        {
            // The GUID makes each name new; nothing is created here, so a caller that never writes
            // the path has a name that exists nowhere.
            return Path.Combine(Path.GetTempPath(), "t11d_" + Guid.NewGuid().ToString("N") + extension);
        }
    }
}
