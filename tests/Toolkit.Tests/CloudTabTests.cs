using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SFCore;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The MQTT, Sparkplug and EtherNet/IP tabs of the main window and the windows they open,
    /// driven through the window's own handlers against the gateway stand-in.
    /// </summary>
    public class CloudTabTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture app;

        public CloudTabTests(MainWindowFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void MqttTabWritesCustomBrokersConnectsAndManagesCertificates()
        {
            SelectTab("MQTTTab");
            // The combo texts are the ones SFCore parses, in the order of its enums
            app.Ui(() =>
            {
                // These comparisons are ordered, so each combo's items keep the positions of
                // SFCore's string tables; reordering the designer items would break that match.
                Assert.Equal(MQTTPATRIoT.QoSStrings, app.Field<ComboBox>("comboQoS3").Items.Cast<string>());
                Assert.Equal(MQTTPATRIoT.TLSLevelStrings, app.Field<ComboBox>("comboTLSLevel2").Items.Cast<string>());
                Assert.Equal(MQTTPATRIoT.TLSSecurityTagStrings, app.Field<ComboBox>("comboTLSCertificate1").Items.Cast<string>());
            });

            // Custom brokers: broker 1 plain on 1883, broker 2 TLS 1.3 with a certificate, broker 3 a keepalive
            app.Ui(() =>
            {
                app.Field<RadioButton>("rbCustomCloud").Checked = true;
                app.Field<TextBox>("tbBrokerHostname1").Text = "broker1.test.example";
                app.Field<TextBox>("tbBrokerPort1").Text = "1883";
                app.Field<ComboBox>("comboTLSLevel1").SelectedItem = "Disabled";
                app.Field<ComboBox>("comboQoS1").SelectedItem = "QoS 0 (At Most Once)";
                app.Field<TextBox>("tbBrokerHostname2").Text = "broker2.test.example";
                app.Field<TextBox>("tbBrokerPort2").Text = "8883";
                app.Field<ComboBox>("comboTLSLevel2").SelectedItem = "TLS 1.3 with Client Certificate";
                app.Field<ComboBox>("comboTLSCertificate2").SelectedItem = "Certificate 2";
                app.Field<TextBox>("tbBrokerHostname3").Text = "broker3.test.example";
                app.Field<TextBox>("tbBrokerPort3").Text = "1884";
                // Keepalive is typed as hours:minutes:seconds; 00:02:00 is expected on the gateway
                // as 120, two minutes in seconds.
                app.Field<TextBox>("tbKeepalive3").Text = "00:02:00";
            });
            MainWindowFixture.WaitFor(() => Gateway<string>("mqttState") == "CONNECTED" && app.Window.patriot.MQTT.State == MQTTPATRIoT.STATE.CONNECTED, 20000, "MQTT connected");
            // ClickLater returns before the handler ends, because the handler shows a modal
            // question and a busy dialog that Settle has to answer and wait out from this thread.
            app.ClickLater("btnApplyMQTT");
            // Declining to reconnect leaves the Reconnect button for later
            Assert.Contains("reconnect", Settle(DialogResult.No).Single());
            Assert.Equal("broker1.test.example", Broker(0, "Host"));
            Assert.Equal(1883, Broker(0, "Port"));
            Assert.Equal(0, Broker(0, "Tls"));
            Assert.Equal(0, Broker(0, "Qos"));
            Assert.Equal(4, Broker(1, "Tls"));
            Assert.Equal(2, Broker(1, "Tag"));
            Assert.Equal(120, Broker(2, "Keepalive"));
            // Read back: nothing is left marked as changed (broker 3's keepalive included)
            app.Ui(() =>
            {
                Assert.NotEqual(System.Drawing.Color.Yellow, app.Field<TextBox>("tbKeepalive3").BackColor);
                Assert.False(app.Field<Button>("btnApplyMQTT").Enabled);
                // Custom is still selected: its fields stay editable
                Assert.True(app.Field<TextBox>("tbBrokerHostname1").Enabled);
            });

            // Disconnect and connect through the tab's button; the client then uses broker 1
            ClickWhenShown("Reconnect");
            // The one button is relabelled: ClickWhenShown waits for its text, so the Connect
            // click below can happen only after the Reconnect click has disconnected the client.
            Assert.Equal("DISCONNECTED", Gateway<string>("mqttState"));
            ClickWhenShown("Connect");
            Assert.NotEqual("DISCONNECTED", Gateway<string>("mqttState"));
            Assert.Equal(0, Gateway<int>("mqttBroker"));

            // Certificates window: load a PEM file into tag 3's CA certificate, then erase it
            string pem = Path.Combine(Path.GetTempPath(), "cloudtab-ca.pem");
            File.WriteAllText(pem, "-----BEGIN CERTIFICATE-----\nMIIBtest\n-----END CERTIFICATE-----\n");
            app.ClickLater("btnManageTLSCertificates");
            frmPATRIoT_Certificates certificates = null;
            MainWindowFixture.WaitFor(() => (certificates = app.OpenForm<frmPATRIoT_Certificates>()) != null, 20000, "the certificates window");
            app.WaitIdle();
            app.Ui(() =>
            {
                // Tag index 3 and type index 0 pick the slot read back as mqttCertificates[3, 0];
                // the grid shows that tag's status in row 3, column 1.
                MainWindowFixture.Field<ComboBox>(certificates, "comboTag").SelectedIndex = 3;
                MainWindowFixture.Field<ComboBox>(certificates, "comboType").SelectedIndex = 0;
            });
            // Post queues the click instead of running it to the end, because btnLoad opens a
            // modal file dialog; a blocking call would not return until the dialog closed, so
            // ChooseFile could never fill it in.
            app.Post(() => MainWindowFixture.Field<Button>(certificates, "btnLoad").PerformClick());
            ChooseFile(MainWindowFixture.Field<FileDialog>(certificates, "openCertificateDialog"), pem);
            Assert.Empty(Settle(DialogResult.Cancel));
            Assert.Contains("-----BEGIN CERTIFICATE-----", Certificate(3, 0));
            Assert.Equal("Loaded", app.Ui(() => MainWindowFixture.Field<DataGridView>(certificates, "certGrid")[1, 3].Value));

            app.Post(() => MainWindowFixture.Field<Button>(certificates, "btnErase").PerformClick());
            Assert.Contains("Erase", Settle(DialogResult.Yes).Single());
            Assert.Null(Certificate(3, 0));
            Assert.Equal("Not Loaded", app.Ui(() => MainWindowFixture.Field<DataGridView>(certificates, "certGrid")[1, 3].Value));
            app.Ui(() => certificates.Close());

            // Back to the FenleTec cloud: the brokers are reset to the cloud's
            app.Ui(() => app.Field<RadioButton>("rbFenleTecCloud").Checked = true);
            app.ClickLater("btnApplyMQTT");
            Settle(DialogResult.No);
            Assert.Equal("dev-mqtt1.cloud-broker.example", Broker(0, "Host"));
            Assert.Equal("", Broker(1, "Host"));

            // Factory defaults clear what the gateway holds (here a broker 3 set on it) and the tab shows the cloud
            lock (app.Gateway.Sync)
            {
                object broker3 = MainWindowFixture.Field<Array>(app.Gateway, "mqttBrokers").GetValue(2);
                broker3.GetType().GetField("Host").SetValue(broker3, "leftover.example");
            }
            app.ClickLater("btnSetToDefaultsMQTT");
            // The first question is answered Yes and the second No; a third would get Yes again.
            // Afterwards broker 3 is empty and the tab is back on the preset cloud with a blank
            // hostname.
            Settle(DialogResult.Yes, DialogResult.No);
            Assert.Equal("", Broker(2, "Host"));
            Assert.True(app.Ui(() => app.Field<RadioButton>("rbFenleTecCloud").Checked));
            Assert.Equal("", app.Ui(() => app.Field<TextBox>("tbBrokerHostname1").Text));
        }

        [Fact]
        public void MqttApplyWarnsOfAPortThatDisagreesWithTlsAndWritesNothingWhenDeclined()
        {
            SelectTab("MQTTTab");
            // Broker 1's host is captured first because the class's tests share one gateway; the
            // final check compares with whatever was stored, not with a fixed default.
            string host = (string)Broker(0, "Host");
            app.Ui(() =>
            {
                app.Field<RadioButton>("rbCustomCloud").Checked = true;
                app.Field<TextBox>("tbBrokerHostname1").Text = "plain.test.example";
                app.Field<TextBox>("tbBrokerPort1").Text = "1883";
                app.Field<ComboBox>("comboTLSLevel1").SelectedItem = "TLS 1.2";
            });
            app.ClickLater("btnApplyMQTT");
            // TLS 1.2 on port 1883 draws exactly one warning naming the port, and answering No
            // cancels the write; the reverse case, TLS disabled on 8883, names port 8883.
            Assert.Contains("port 1883", Settle(DialogResult.No).Single());
            app.Ui(() =>
            {
                app.Field<TextBox>("tbBrokerPort1").Text = "8883";
                app.Field<ComboBox>("comboTLSLevel1").SelectedItem = "Disabled";
            });
            app.ClickLater("btnApplyMQTT");
            Assert.Contains("port 8883", Settle(DialogResult.No).Single());
            Assert.Equal(host, Broker(0, "Host"));

            // Refresh puts the tab back to what the gateway holds
            app.Click("btnRefreshMQTT");
            app.WaitIdle();
            Assert.False(app.Ui(() => app.Field<Button>("btnApplyMQTT").Enabled));
        }

        [Fact]
        public void SparkplugTabWritesSettingsAndTheMapAndReportsMetrics()
        {
            SelectTab("SparkplugTab");
            // A custom cloud unlocks the Sparkplug IDs
            app.Ui(() =>
            {
                app.Field<RadioButton>("rbCustomCloud").Checked = true;
                app.Field<TextBox>("tbGroupID").Text = "Plant 7";
                app.Field<TextBox>("tbPrimaryHostIDList").Text = "scada1 , scada2";
                app.Field<TextBox>("tbNodeName").Text = "Tank Farm";
                app.Field<TextBox>("tbReportInterval").Text = "300";
            });
            app.ClickLater("btnApplySparkplug");
            // Every question gets No; the check is only that none reports an incomplete write, not
            // how many were asked.
            Assert.DoesNotContain(Settle(DialogResult.No), text => text.Contains("did not complete"));
            Assert.Equal("Plant 7", Gateway<string>("sparkplugGroup"));
            Assert.Equal("scada1,scada2", Gateway<string>("sparkplugHostIDs"));
            Assert.Equal("Tank Farm", Gateway<string>("sparkplugNodeName"));
            Assert.Equal(300, Gateway<int>("sparkplugInterval"));
            Assert.Equal("Tank Farm", app.Ui(() => app.Field<TextBox>("tbNodeName").Text));

            // The map window: one metric written and reported, then shown in the tab's list
            app.ClickLater("btnOpenSparkplugMap");
            frmPATRIoT_SparkplugMap map = null;
            MainWindowFixture.WaitFor(() => (map = app.OpenForm<frmPATRIoT_SparkplugMap>()) != null, 20000, "the Sparkplug map");
            Settle(DialogResult.Cancel);
            app.Ui(() =>
            {
                DataGridView grid = MainWindowFixture.Field<DataGridView>(map, "dgvSparkplugMap");
                // Only name, Modbus ID, address and unit are entered; the written file reads
                // 150.HOLDING.100.UINT16,Tank Level,in, so HOLDING and UINT16 come from the row as
                // the window set it up, and the unit goes last.
                grid[frmPATRIoT_SparkplugMap.TAG_NAME_COLUMN, 0].Value = "Tank Level";
                grid[frmPATRIoT_SparkplugMap.MODBUS_ID_COLUMN, 0].Value = "150";
                grid[frmPATRIoT_SparkplugMap.ADDRESS_COLUMN, 0].Value = "100";
                grid[frmPATRIoT_SparkplugMap.UNIT_COLUMN, 0].Value = "in";
            });
            app.Post(() => MainWindowFixture.Field<Button>(map, "btnWriteSparkplugMap").PerformClick());
            Assert.Contains("report", Settle(DialogResult.Yes).Single());
            Assert.Equal("150.HOLDING.100.UINT16,Tank Level,in\n", System.Text.Encoding.UTF8.GetString(app.Gateway.GetFile("/lfs/config/SparkplugMap.csv")));
            Assert.Equal("Tank Level", app.Ui(() => MainWindowFixture.Field<DataGridView>(map, "dgvSparkplugMap")[frmPATRIoT_SparkplugMap.TAG_NAME_COLUMN, 0].Value));
            app.Ui(() => map.Close());
            Assert.Contains(ReportedMetrics(), row => row[0] == "Tank Level" && row[1].EndsWith(" in"));

            // Update reported metrics: another report goes out and the list is read again
            long reports = Gateway<long>("sparkplugReports");
            app.Click("btnUpdateReportedMetrics");
            app.WaitIdle();
            Assert.True(Gateway<long>("sparkplugReports") > reports);
            Assert.Contains(ReportedMetrics(), row => row[0] == "Tank Level");
            Assert.Contains(ReportedMetrics(), row => row[0] == "Report Count" && row[1] == Gateway<long>("sparkplugReports").ToString());

            // Right click on a value, then Copy: the value goes to the clipboard
            string copied = app.Ui(() =>
            {
                ListView list = app.Field<ListView>("reportedMetrics");
                // The row index comes from ReportedMetrics, because items of a virtual list are
                // fetched by index, not enumerated.
                ListViewItem item = list.Items[ReportedMetrics().FindIndex(row => row[0] == "Tank Level")];
                list.FocusedItem = item;
                System.Drawing.Rectangle value = item.SubItems[1].Bounds;
                // The private handler is called directly with a right click two pixels inside the
                // value subitem's bounds, so it picks the value column; Copy then puts that text
                // on the clipboard, read within the same UI call.
                app.Call(app.Window, "ListView_MouseClick", list, new MouseEventArgs(MouseButtons.Right, 1, value.X + 2, value.Y + 2, 0));
                app.Field<ToolStripMenuItem>("copyToolStripMenuItem").PerformClick();
                return Clipboard.GetText();
            });
            Assert.EndsWith(" in", copied);

            // The specification links: no PDF viewer here, the code's own catch keeps the window up
            app.Call(app.Window, "sparkplugSpecificationLink_LinkClicked", app.Field<LinkLabel>("sparkplugSpecificationLink"), null);
            Assert.True(app.Ui(() => app.Window.Visible));

            // Defaults: the IDs, node name and interval go back
            app.ClickLater("btnSetToDefaultsSparkplug");
            Settle(DialogResult.Yes, DialogResult.No);
            Assert.Equal("PATRIoT", Gateway<string>("sparkplugGroup"));
            Assert.Equal("PATRIoT", Gateway<string>("sparkplugNodeName"));
            Assert.Equal(60, Gateway<int>("sparkplugInterval"));
        }

        [Fact]
        public void EtherNetIPTabEnablesTheAdapterAndWritesTheMapThroughItsCsv()
        {
            SelectTab("EtherNetIPTab");
            // The adapter: enabled on the gateway, which asks for a reboot (declined)
            app.Ui(() => app.Field<CheckBox>("cbAdpaterEnabled").Checked = !Gateway<bool>("eipEnabled"));
            bool enabled = app.Ui(() => app.Field<CheckBox>("cbAdpaterEnabled").Checked);
            app.ClickLater("btnApplyEIP");
            Assert.Contains("reboot", Settle(DialogResult.No).Single());
            Assert.Equal(enabled, Gateway<bool>("eipEnabled"));

            // The map window: two rows of instance 100, saved to a CSV file, cleared, loaded back and written
            app.ClickLater("btnOpenEtherNetIPMapping");
            frmPATRIoT_EIPMap map = null;
            MainWindowFixture.WaitFor(() => (map = app.OpenForm<frmPATRIoT_EIPMap>()) != null, 20000, "the EtherNet/IP map");
            Settle(DialogResult.Cancel);
            DataGridView grid = MainWindowFixture.Field<DataGridView>(map, "dgvEIPMap");
            app.Ui(() =>
            {
                // Instance index 0 is the map later written to EIPMap100.csv and held as
                // eipMaps[100].
                Assert.Equal(0, MainWindowFixture.Field<ComboBox>(map, "cbInstanceID").SelectedIndex);
                grid[frmPATRIoT_EIPMap.NAME_COLUMN, 0].Value = "Tank Level";
                grid[frmPATRIoT_EIPMap.MODBUS_ID_COLUMN, 0].Value = "150";
                grid[frmPATRIoT_EIPMap.ADDRESS_COLUMN, 0].Value = "100";
                grid[frmPATRIoT_EIPMap.NAME_COLUMN, 1].Value = "Pump Run";
                grid[frmPATRIoT_EIPMap.MODBUS_ID_COLUMN, 1].Value = "151";
                grid[frmPATRIoT_EIPMap.ADDRESS_COLUMN, 1].Value = "10";
            });
            string csv = Path.Combine(Path.GetTempPath(), "cloudtab-eip.csv");
            // Deleting first means the read below can only see this run's export.
            File.Delete(csv);
            app.Post(() => MainWindowFixture.Field<Button>(map, "btnExportCSV").PerformClick());
            ChooseFile(MainWindowFixture.Field<FileDialog>(map, "saveEIPFileDialog"), csv);
            Assert.Empty(Settle(DialogResult.Cancel));
            // The third line of the export, index 2 of the array, holds the second grid row
            // numbered from 1: number, name, Modbus ID, address.
            Assert.Contains("2,Pump Run,151,10,", File.ReadAllLines(csv)[2]);

            app.Ui(() => MainWindowFixture.Field<Button>(map, "btnClearMap").PerformClick());
            Assert.Equal("", app.Ui(() => grid[frmPATRIoT_EIPMap.NAME_COLUMN, 0].Value));
            app.Post(() => MainWindowFixture.Field<Button>(map, "btnImportCSV").PerformClick());
            ChooseFile(MainWindowFixture.Field<FileDialog>(map, "openEIPFileDialog"), csv);
            Assert.Contains("clear", Settle(DialogResult.Yes).Single());
            Assert.Equal("Tank Level", app.Ui(() => grid[frmPATRIoT_EIPMap.NAME_COLUMN, 0].Value));

            app.Post(() => MainWindowFixture.Field<Button>(map, "btnWriteEIPMap").PerformClick());
            Assert.Empty(Settle(DialogResult.Cancel));
            Assert.Equal("0,150.HOLDING.100.UINT16,Tank Level\n1,151.HOLDING.10.UINT16,Pump Run\n",
                System.Text.Encoding.UTF8.GetString(app.Gateway.GetFile("/lfs/config/EIPMap100.csv")));
            Assert.Equal(2, ((System.Collections.ICollection)Gateway<System.Collections.IDictionary>("eipMaps")[100]).Count);
            // Read back from the gateway into the window and the tab's instance list
            Assert.Equal("Pump Run", app.Ui(() => grid[frmPATRIoT_EIPMap.NAME_COLUMN, 1].Value));
            // Subitem 3 of the first instance row shows how many entries the map holds: 2 here, 0
            // after the defaults.
            Assert.Equal("2", app.Ui(() => app.Field<ListView>("t2o_instance_list").Items[0].SubItems[3].Text));
            app.Ui(() => map.Close());

            // Defaults: adapter off and the maps erased
            app.ClickLater("btnSetToDefaultsEIP");
            Settle(DialogResult.Yes, DialogResult.No);
            Assert.False(Gateway<bool>("eipEnabled"));
            Assert.Equal("0", app.Ui(() => app.Field<ListView>("t2o_instance_list").Items[0].SubItems[3].Text));
        }

        // ---- helpers ----

        /// <summary>The rows of the Sparkplug tab's reported-metrics list (a virtual list).</summary>
        private List<string[]> ReportedMetrics()
        {
            // A virtual ListView builds items on request and cannot be enumerated, so items are
            // read by index up to VirtualListSize; each row becomes its subitem texts, name first
            // and value second.
            return app.Ui(() =>
            {
                ListView list = app.Field<ListView>("reportedMetrics");
                return Enumerable.Range(0, list.VirtualListSize)
                    .Select(i => list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
            });
        }

        private void SelectTab(string name)
        {
            app.Ui(() => app.Field<TabControl>("tabControl").SelectedTab = app.Field<TabPage>(name));
        }

        /// <summary>
        /// Waits until the busy dialog has closed, answering each question on the way (the first
        /// with first, later ones with rest, else first); returns the questions' texts.
        /// </summary>
        private List<string> Settle(DialogResult first, params DialogResult[] rest)
        {
            var asked = new List<string>();
            // The opening pause gives the clicked handler time to show its busy dialog or first
            // question; without it the check could find neither and end at once.
            Thread.Sleep(500);
            MainWindowFixture.WaitFor(() =>
            {
                if (DialogShown())
                {
                    // Question 0 gets first, question k gets rest[k - 1] while rest has one, then
                    // first again: Settle(Yes, No) answers Yes, No, Yes, Yes. Returning false
                    // keeps the wait polling for further questions.
                    asked.Add(app.Answer(asked.Count == 0 ? first : asked.Count - 1 < rest.Length ? rest[asked.Count - 1] : first));
                    Thread.Sleep(300);
                    return false;
                }
                if (app.BusyWaitShown()) return false;
                // Both are checked again after a 300 ms pause, so a short gap between one dialog
                // closing and the next opening is not taken as the end; the whole wait may take 90
                // seconds.
                Thread.Sleep(300);
                return !app.BusyWaitShown() && !DialogShown();
            }, 90000, "the busy dialog to close");
            return asked;
        }

        private bool DialogShown()
        {
            // Only a visible modal frmDialog counts as a question; the busy dialog is tracked
            // through BusyWaitShown.
            return app.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Modal && f is frmDialog));
        }

        /// <summary>Clicks btnReconnectMQTT once it shows the text; returns when its handler has ended.</summary>
        private void ClickWhenShown(string text)
        {
            Button button = app.Field<Button>("btnReconnectMQTT");
            // The button toggles between Reconnect and Connect; waiting for the text makes each
            // click hit the state the caller means.
            MainWindowFixture.WaitFor(() => app.Ui(() => button.Visible && button.Text == text), 20000, "the " + text + " button");
            app.Click("btnReconnectMQTT");
        }

        /// <summary>Fills a file dialog the window has opened (Mono's own dialog form) and presses its Open/Save button.</summary>
        private void ChooseFile(FileDialog dialog, string path)
        {
            Form form = null;
            MainWindowFixture.WaitFor(() => app.Ui(() => (form = MainWindowFixture.Field<Form>(dialog, "form")) != null && form.Visible), 20000, "the file dialog");
            app.Ui(() =>
            {
                MainWindowFixture.Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                MainWindowFixture.Field<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        private T Gateway<T>(string name)
        {
            lock (app.Gateway.Sync) return MainWindowFixture.Field<T>(app.Gateway, name);
        }

        private object Broker(int index, string setting)
        {
            // index is zero-based into mqttBrokers; setting names a field of that element.
            lock (app.Gateway.Sync) return MainWindowFixture.Field<object>(MainWindowFixture.Field<Array>(app.Gateway, "mqttBrokers").GetValue(index), setting);
        }

        private string Certificate(int tag, int type)
        {
            lock (app.Gateway.Sync) return (string)MainWindowFixture.Field<string[,]>(app.Gateway, "mqttCertificates")[tag, type];
        }
    }
}
