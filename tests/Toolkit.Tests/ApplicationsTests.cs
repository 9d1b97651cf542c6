/*
 * Drives the toolkit's Applications windows through MainWindowFixture: the unlock dialog, AGA,
 * Well control and Contract. Each test edits boxes and presses buttons on the UI thread, then
 * checks the effect in private fields of the gateway object app.Gateway, read by reflection. Open
 * skips the menu's unlock check by marking a window as shown, and each test then runs the window's
 * own read method so its boxes hold the gateway's values. Press blocks until a click's handler
 * ends. PressLater posts the click, so the test thread stays free to answer a modal message box
 * with app.Answer. The windows and the gateway persist between tests, so tests close their window
 * and undo state changes such as disabling the well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyreMex;
using SyreMex.Gateway;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// Applications menu: the unlock window, and the AGA, Well control and Contract windows. The
    /// unlock stays in force: the stand-in refuses every code, the menu refuses AGA and Well, and the
    /// online tests start behind that check on the windows the main window holds.
    /// </summary>
    public class ApplicationsTests : IClassFixture<MainWindowFixture>
    {
        /// <summary>
        /// One fixture for the whole class: the main window, its child windows and the gateway
        /// outlive each test.
        /// </summary>
        private readonly MainWindowFixture app;

        public ApplicationsTests(MainWindowFixture app)
        {
            this.app = app;
        }

        // A field of the stand-in (or of an object of it), by name
        private static object Member(object o, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared in a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f.GetValue(o);
            }
            // A renamed or missing field fails the test with the type and field name instead of
            // returning null.
            throw new MissingMemberException(o.GetType().Name, name);
        }

        private object Stand(string name) => Member(app.Gateway, name);

        private double WellSetting(string key)
        {
            // Read under app.Gateway.Sync, the lock the tests also hold while they change the
            // gateway's collections.
            lock (app.Gateway.Sync) return ((Dictionary<string, double>)Stand("wellSettings"))[key];
        }

        /// <summary>
        /// AGA sensors are numbered from 1, the array from 0: AgaSensor(3) is element 2.
        /// </summary>
        private object AgaSensor(int n) => ((Array)Stand("agaSensors")).GetValue(n - 1);

        private double AgaNumber(int n, string key) => ((Dictionary<string, double>)Member(AgaSensor(n), "Numbers"))[key];

        private T Window<T>(string field) where T : Form => app.Field<T>(field);

        // Shows a window the main window holds, as its menu does once the check has passed
        private T Open<T>(string field) where T : Form
        {
            T form = Window<T>(field);
            app.Ui(() =>
            {
                // Setting the window's public HasBeenShown field before Show stands in for the
                // menu, which would refuse the still-locked AGA and Well windows.
                form.GetType().GetField("HasBeenShown").SetValue(form, true);
                form.Show();
            });
            return form;
        }

        private void Set(Form form, string name, string text)
        {
            app.Ui(() => MainWindowFixture.Field<Control>(form, name).Text = text);
        }

        private Color Colour(Form form, string name)
        {
            return app.Ui(() => MainWindowFixture.Field<Control>(form, name).BackColor);
        }

        // Clicks a button of a window, on its tab as the user would, and returns when its handler
        // (and its busy dialog) ended
        private void Press(Form form, string name)
        {
            // app.Ui runs the click synchronously. A handler that shows a message box would block
            // it, so those buttons go through PressLater.
            app.Ui(() => Click(MainWindowFixture.Field<Button>(form, name)));
        }

        private IAsyncResult PressLater(Form form, string name)
        {
            // The returned IAsyncResult lets the test poll IsCompleted after answering the dialogs
            // the handler raises.
            return app.Post(() => Click(MainWindowFixture.Field<Button>(form, name)));
        }

        private static void Click(Button button)
        {
            for (Control c = button; c != null; c = c.Parent)
            {
                // Every enclosing TabPage is selected, so a button inside nested tabs ends up on
                // screen. PerformClick raises Click only for a button that can be selected, which
                // a button on a hidden page cannot.
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            }
            button.PerformClick();
        }

        [Fact]
        public void UnlockCodeIsRefusedAndTheMenuGateHolds()
        {
            // Both windows are hidden first, so the visibility checks at the end show only whether
            // the menu opened them.
            app.Ui(() => { Window<frmPATRIoT_AGA>("AGA").Hide(); Window<frmPATRIoT_WellControl>("Well").Hide(); });
            app.Click("unlockApplicationsToolStripMenuItem");
            frmPATRIoT_Crypto crypto = Window<frmPATRIoT_Crypto>("Crypto");
            Assert.True(app.Ui(() => crypto.Visible));
            Set(crypto, "tbCode", "AGA-1234-5678");
            IAsyncResult submit = PressLater(crypto, "btnSubmit");
            // The refused code brings up a failure message box. Answering OK lets the submit
            // handler finish.
            Assert.Contains("Failed unlocking application", app.Answer(DialogResult.OK));
            MainWindowFixture.WaitFor(() => submit.IsCompleted, 60000, "the submit");
            // After a failed submit, the code box is emptied.
            Assert.Equal("", app.Ui(() => MainWindowFixture.Field<TextBox>(crypto, "tbCode").Text));
            app.Ui(() => crypto.Close());
            Assert.False(app.Window.patriot.Crypto.AGA_Unlocked);
            Assert.False(app.Window.patriot.Crypto.Well_Unlocked);

            // The menu refuses both applications and opens neither window
            app.ClickLater("aGAToolStripMenuItem");
            Assert.Contains("AGA Application Locked", app.Answer(DialogResult.OK));
            app.ClickLater("wellControlToolStripMenuItem");
            Assert.Contains("Well Application Locked", app.Answer(DialogResult.OK));
            app.WaitIdle();
            Assert.False(app.Ui(() => Window<frmPATRIoT_AGA>("AGA").Visible));
            Assert.False(app.Ui(() => Window<frmPATRIoT_WellControl>("Well").Visible));
        }

        private frmPATRIoT_AGA OpenAga()
        {
            frmPATRIoT_AGA aga = Open<frmPATRIoT_AGA>("AGA");
            // Loads the gateway's AGA settings into the window, so only the boxes edited below
            // differ from the gateway.
            app.Call(aga, "ReadAGASettings_BusyWait");
            return aga;
        }

        [Fact]
        public void AgaAppliesEditedSettingsGasCompositionsAndClearsFlow()
        {
            frmPATRIoT_AGA aga = OpenAga();
            Set(aga, "tbPollingInterval", "2500");
            // Selected index 3 is read back as a count of 4 below: index n stands for n + 1
            // sensors.
            app.Ui(() => MainWindowFixture.Field<ComboBox>(aga, "cbAGASensorCount").SelectedIndex = 3);
            // Yellow marks a box edited but not yet applied. After Apply it returns to
            // SystemColors.Window.
            Assert.Equal(Color.Yellow, Colour(aga, "tbPollingInterval"));
            Press(aga, "btnApply");
            Assert.Equal(2500u, (uint)Stand("applicationPollingInterval"));
            Assert.Equal(4u, (uint)Stand("agaSensorCount"));

            // Each sensor's edits; an AGA8 type shows its gas compositions button
            for (int n = 1; n <= 4; n++)
            {
                // For example, sensor 1 gets "21.5" and sensor 4 gets "24.5", matching 20 + n +
                // 0.5 in the check after Apply.
                Set(aga, "tbSensor" + n + "PipeTemp", (20 + n) + ".5");
                int sensor = n;
                // Type index 1 is read back as "AGA3 Fixed AGA8", a type with gas compositions,
                // which the gas composition loop below relies on.
                app.Ui(() => MainWindowFixture.Field<ComboBox>(aga, "cbSensor" + sensor + "Type").SelectedIndex = 1);
            }
            Set(aga, "tbSensor4ModbusID", "44");
            Assert.Equal(Color.Yellow, Colour(aga, "tbSensor4PipeTemp"));
            Press(aga, "btnApply");
            for (int n = 1; n <= 4; n++) Assert.Equal(20 + n + 0.5, AgaNumber(n, "pipe_temp"));
            Assert.Equal(44, (int)Member(AgaSensor(4), "ModbusID"));
            Assert.Equal("AGA3 Fixed AGA8", (string)Member(AgaSensor(2), "Type"));
            Assert.Equal(SystemColors.Window, Colour(aga, "tbSensor4PipeTemp"));

            // Gas compositions of every sensor: opened from the window, edited and applied
            for (int n = 1; n <= 4; n++)
            {
                Press(aga, "btnSensor" + n + "GasComp");
                var gas = MainWindowFixture.Field<frmPATRIoT_AGA_GasCompositions>(aga, "Sensor" + n + "GasComps");
                Assert.True(app.Ui(() => gas.Visible), "gas compositions " + n);
                // Each sensor's gas composition dialog opens with a methane share of 96.5.
                Assert.Equal("96.5", app.Ui(() => gas.tbMethane.Text));
                // A share out of range (red) keeps Apply off, though the total is right
                app.Ui(() => { gas.tbWater.Text = "-0.5"; gas.tbHydrogen.Text = "0.5"; });
                Assert.False(app.Ui(() => MainWindowFixture.Field<Button>(gas, "btnApply").Enabled));
                app.Ui(() => { gas.tbWater.Text = "0"; gas.tbHydrogen.Text = "0"; });
                app.Ui(() => { gas.tbMethane.Text = "96"; gas.tbNitrogen.Text = "0.8"; });
                Press(gas, "btnApply");
                Assert.Equal(96, AgaNumber(n, "methane"));
                // Compared to 6 decimal places, since 0.8 has no exact binary form.
                Assert.Equal(0.8, AgaNumber(n, "nitrogen"), 6);
            }

            // Flow history and clear flow of sensor 3
            lock (app.Gateway.Sync)
            {
                var hourly = (List<double>)Member(AgaSensor(3), "Hourly");
                hourly.Clear();
                hourly.AddRange(new[] { 1.25, 2.5 });
                AgaSensor(3).GetType().GetField("Total").SetValue(AgaSensor(3), 75.0);
            }
            Press(aga, "btnSensor3FlowHistory");
            var history = MainWindowFixture.Field<frmPATRIoT_AGA_FlowHistory>(aga, "Sensor3FlowHistory");
            ListView hourlyList = MainWindowFixture.Field<ListView>(history, "agaFlowHourlyListView");
            // Each history row's second column shows the value with an " MCF" suffix, in list
            // order.
            Assert.Equal(new[] { "1.25 MCF", "2.5 MCF" }, app.Ui(() => hourlyList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray()));
            // Centred on the AGA window
            Assert.Equal(app.Ui(() => aga.Location.X + (aga.Width - history.Width) / 2), app.Ui(() => history.Location.X));
            Press(aga, "btnSensor3ClearFlow");
            Assert.Equal(0.0, (double)Member(AgaSensor(3), "Total"));
            app.Ui(() => aga.Close());
        }

        private frmPATRIoT_WellControl OpenWell()
        {
            frmPATRIoT_WellControl well = Open<frmPATRIoT_WellControl>("Well");
            app.Call(well, "ReadWell_BusyWait");
            return well;
        }

        private void Check(Form form, string name)
        {
            app.Ui(() => MainWindowFixture.Field<RadioButton>(form, name).Checked = true);
        }

        [Fact]
        public void WellTimesAfterflowAndFastRunEsdAreApplied()
        {
            frmPATRIoT_WellControl well = OpenWell();
            Set(well, "tbTubingClosedTime", "00:45:00");
            Set(well, "tbAfterflowMaxTime", "01:30:00");
            Set(well, "tbAfterflowTime", "00:20:00");
            Set(well, "tbFastRunESDTime", "01:00:00");
            // Checks the radio button opposite to the current mode so Apply must change it. The
            // assert after Apply shows that Closed corresponds to a nonzero shutdown_mode.
            Check(well, WellSetting("control fastrunesd shutdown_mode") != 0 ? "rbFastRunESDOpen" : "rbFastRunESDClosed");
            Assert.Equal(Color.Yellow, Colour(well, "tbAfterflowTime"));
            Press(well, "btnApplyWellTime");
            // The window sends hh:mm:ss as seconds: 00:45:00 → 2700, 01:30:00 → 5400, 00:20:00 →
            // 1200, 01:00:00 → 3600.
            Assert.Equal(2700, WellSetting("control tubingclose time"));
            Assert.Equal(5400, WellSetting("control afterflow max_time"));
            Assert.Equal(1200, WellSetting("control afterflow time"));
            Assert.Equal(3600, WellSetting("control fastrunesd safe_time"));
            Assert.Equal(app.Ui(() => MainWindowFixture.Field<RadioButton>(well, "rbFastRunESDClosed").Checked), WellSetting("control fastrunesd shutdown_mode") != 0);
            Assert.Equal(SystemColors.Window, Colour(well, "tbAfterflowTime"));
            app.Ui(() => well.Close());
        }

        [Fact]
        public void WellPressureOverridesAreApplied()
        {
            frmPATRIoT_WellControl well = OpenWell();
            // The factory override minimums are ones the window takes
            Assert.NotEqual(Color.Red, Colour(well, "tbTPOpenOverrideMin"));
            Assert.NotEqual(Color.Red, Colour(well, "tbTPCloseOverrideMin"));
            Set(well, "tbTPOpenThreshold", "150");
            Set(well, "tbCPCloseThreshold", "300");
            Set(well, "tbLPHigh", "200");
            Set(well, "tbTPLPThreshold", "75");
            Set(well, "tbLFactorOpen", "40");
            Press(well, "btnApplyWellPressure");
            // Each threshold is stored as typed. The yellow on tbLPHigh clears once Apply
            // succeeds.
            Assert.Equal(150, WellSetting("pressure tubingopen threshold"));
            Assert.Equal(300, WellSetting("pressure casingclose threshold"));
            Assert.Equal(200, WellSetting("pressure line high"));
            Assert.Equal(75, WellSetting("pressure tplp threshold"));
            Assert.Equal(40, WellSetting("pressure lfactor open_threshold"));
            Assert.Equal(SystemColors.Window, Colour(well, "tbLPHigh"));
            app.Ui(() => well.Close());
        }

        [Fact]
        public void WellControlOptionsAreAppliedAndTheWellEnableChangeReboots()
        {
            frmPATRIoT_WellControl well = OpenWell();
            Set(well, "tbChokeShutTime", "00:01:15");
            Set(well, "tbChokeTargetHigh", "55");
            Check(well, "rbValveNormallyOpened");
            Check(well, "rbWellDisabled");
            // Changing the well enable makes the handler ask to reboot the gateway, so the click
            // is posted and the question answered Yes.
            IAsyncResult apply = PressLater(well, "btnApplyControlOptions");
            Assert.Contains("reboot", app.Answer(DialogResult.Yes));
            MainWindowFixture.WaitFor(() => apply.IsCompleted, 60000, "the apply, reboot and refresh");
            app.WaitIdle();
            // 00:01:15 becomes 75 seconds. The normally-opened radio button is stored as 1.
            Assert.Equal(75, WellSetting("control choke shut_time"));
            Assert.Equal(55, WellSetting("control choke target_high"));
            Assert.Equal(1, WellSetting("control show valve_normally_open"));
            Assert.False((bool)Stand("wellEnabledSetting"));
            // Rebooted: the well stopped (the main window's refresh skips the locked Well, so the
            // window reads it again)
            Assert.False((bool)Stand("wellRunning"));
            // After the reboot, the test waits for the reconnection before pressing Refresh All,
            // which needs a live gateway.
            MainWindowFixture.WaitFor(() => app.Window.patriot.IsConnected, 30000, "the reconnection");
            Press(well, "btnRefreshAll");
            Assert.False(app.Window.patriot.Well.Enabled_Status);

            // Enabled again, with its reboot, so the well runs for the other tests
            Check(well, "rbWellEnabled");
            // A second reboot to enable the well again, because later tests use the same gateway
            // with the well running.
            apply = PressLater(well, "btnApplyControlOptions");
            app.Answer(DialogResult.Yes);
            MainWindowFixture.WaitFor(() => apply.IsCompleted, 60000, "the well running again");
            Assert.True((bool)Stand("wellRunning"));
            app.WaitIdle();
            app.Ui(() => well.Close());
        }

        [Fact]
        public void WellGaugeCalibrationIsApplied()
        {
            frmPATRIoT_WellControl well = OpenWell();
            Check(well, "rbLineMillivolts");
            Set(well, "tbTubingScaleHigh", "2000");
            Set(well, "tbCasingSensorLow", "5000");
            Press(well, "btnApplyGaugeCalibration");
            // Millivolts is stored as line_type 1 and microamps as 0.
            Assert.Equal(1, WellSetting("ain line_type"));
            Assert.Equal(2000, WellSetting("ain tubing_scale_high"));
            Assert.Equal(5000, WellSetting("ain casing_sensor_low"));
            Check(well, "rbLineMicroamps");
            Press(well, "btnApplyGaugeCalibration");
            Assert.Equal(0, WellSetting("ain line_type"));
            app.Ui(() => well.Close());
        }

        [Fact]
        public void WellMultivariableStaysLockedBehindTheAgaUnlock()
        {
            frmPATRIoT_WellControl well = OpenWell();
            TabControl tabs = MainWindowFixture.Field<TabControl>(well, "wellTabControl");
            // Posted because selecting this page raises the AGA "Locked" message box modally.
            app.Post(() => tabs.SelectedTab = MainWindowFixture.Field<TabPage>(well, "multivariableSensorPage"));
            Assert.Contains("AGA Application Locked", app.Answer(DialogResult.OK));
            Press(well, "btnRefreshMultivar");
            // The refresh still fills the flow threshold from the gateway, but the box, the
            // selector and Apply all stay disabled.
            Assert.Equal(WellSetting("pressure flow threshold").ToString(), app.Ui(() => MainWindowFixture.Field<Control>(well, "tbFlowCloseThreshold").Text));
            Assert.False(app.Ui(() => MainWindowFixture.Field<Control>(well, "tbFlowCloseThreshold").Enabled));
            Assert.False(app.Ui(() => MainWindowFixture.Field<Control>(well, "cbSensorSelect").Enabled));
            Assert.False(app.Ui(() => MainWindowFixture.Field<Control>(well, "btnApplyMultivar").Enabled));
            // Returns to the first tab before closing, since later tests reopen the same window
            // object.
            app.Ui(() => { tabs.SelectedIndex = 0; well.Close(); });
        }

        [Fact]
        public void WellStatusIsReadAndRunsCleared()
        {
            frmPATRIoT_WellControl well = OpenWell();
            lock (app.Gateway.Sync)
            {
                var runs = (IList)Stand("wellRuns");
                Type runType = runs.GetType().GetGenericArguments()[0];
                // The run's type is taken from the list's generic argument. nonPublic true allows
                // a non-public parameterless constructor.
                object run = Activator.CreateInstance(runType, true);
                runType.GetField("Seconds").SetValue(run, 321);
                runType.GetField("Date").SetValue(run, DateTime.UtcNow);
                runs.Add(run);
            }
            Press(well, "btnRefreshStats");
            ListView list = MainWindowFixture.Field<ListView>(well, "runsListView");
            Assert.Equal(((IList)Stand("wellRuns")).Count, app.Ui(() => list.Items.Count));
            // At least one cell of the refreshed list must read "No Arrival".
            Assert.Contains(app.Ui(() => list.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(i => i.Text).ToList()), t => t.Contains("No Arrival"));
            Press(well, "btnClearRuns");
            Assert.Empty((IList)Stand("wellRuns"));
            app.Ui(() => well.Close());
        }

        [Fact]
        public void WellSettingsAreSavedIntoATemplateAndLoadedBack()
        {
            frmPATRIoT_WellControl well = OpenWell();
            TreeNode node = new TreeNode("Well");
            // Each child node is named after its setting and holds "label\tvalue". Split('\t')[1]
            // takes the value.
            app.Call(well, "saveWellSettingsOffline", node);
            Assert.Equal(WellSetting("control choke target_high").ToString(), node.Nodes["ValveTargetHigh"].Text.Split('\t')[1]);
            Assert.Equal(WellSetting("control tubingclose time").ToString(), node.Nodes["TubingClosedTime"].Text.Split('\t')[1]);

            // The template entry's text with "66" appended gives a node whose value is 66.
            node.Nodes["ValveTargetHigh"].Text = XMLSettingsTree.Well["ValveTargetHigh"].Text + "66";
            app.Call(well, "ApplyWellSettingsOffline", node.Nodes);
            // Applying offline settings only fills the box and marks it yellow. Nothing is sent,
            // and ReadWell_BusyWait then reloads the gateway's values.
            Assert.Equal("66", app.Ui(() => MainWindowFixture.Field<Control>(well, "tbChokeTargetHigh").Text));
            Assert.Equal(Color.Yellow, Colour(well, "tbChokeTargetHigh"));
            app.Call(well, "ReadWell_BusyWait");
            app.Ui(() => well.Close());
        }

        [Fact]
        public void AgaSettingsAreEditedAndSavedIntoATemplate()
        {
            frmPATRIoT_AGA aga = OpenAga();
            Set(aga, "tbSensor1OrificeTemp", "70.5");
            TreeNode node = new TreeNode("AGA");
            app.Call(aga, "saveAGASettingsOffline", node);
            Assert.Equal("70.5", node.Nodes["Sensor1OrificeTemp"].Text.Split('\t')[1]);
            // The polling interval is saved exactly as the window's box shows it.
            Assert.Equal(app.Ui(() => MainWindowFixture.Field<Control>(aga, "tbPollingInterval").Text), node.Nodes["PollingInterval"].Text.Split('\t')[1]);

            node.Nodes["Sensor1OrificeTemp"].Text = XMLSettingsTree.AGA["Sensor1OrificeTemp"].Text + "80";
            // As with the Well window, this only changes the box. The read that follows puts the
            // gateway's settings back.
            app.Call(aga, "ApplyAGASettingsOffline", node.Nodes);
            Assert.Equal("80", app.Ui(() => MainWindowFixture.Field<Control>(aga, "tbSensor1OrificeTemp").Text));
            app.Call(aga, "ReadAGASettings_BusyWait");
            app.Ui(() => aga.Close());
        }

        [Fact]
        public void ContractIsReadEditedAndApplied()
        {
            app.Click("contractToolStripMenuItem");
            frmPATRIoT_Contract contract = Window<frmPATRIoT_Contract>("Contract");
            // The hour is shown as two digits, here the gateway's "09".
            Assert.Equal("09", app.Ui(() => MainWindowFixture.Field<Control>(contract, "tbContractHour").Text));
            Set(contract, "tbContractHour", "07");
            Set(contract, "tbContractMinute", "30");
            Assert.Equal(Color.Yellow, Colour(contract, "tbContractMinute"));
            Press(contract, "btnApplyContract");
            // Apply sends the two boxes as whole numbers: "07" → 7 and "30" → 30.
            Assert.Equal(7, (int)Stand("contractHour"));
            Assert.Equal(30, (int)Stand("contractMinute"));
            Assert.Equal(SystemColors.Window, Colour(contract, "tbContractHour"));

            // Offline settings: the window's boxes into a template node and back
            TreeNode node = new TreeNode("Contract");
            app.Call(contract, "saveContractSettingsOffline", node);
            // Exactly two children, Hour then Minute, in that order.
            Assert.Equal(new[] { "Hour", "Minute" }, node.Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.EndsWith("\t07", node.Nodes["Hour"].Text);
            node.Nodes["Minute"].Text = node.Nodes["Minute"].Text.Replace("30", "45");
            app.Call(contract, "ApplyContractSettingsOffline", node.Nodes);
            Assert.Equal("45", app.Ui(() => MainWindowFixture.Field<Control>(contract, "tbContractMinute").Text));
            // Refreshing reloads the gateway's contract time, discarding the offline 45 before the
            // window closes.
            Press(contract, "btnRefreshContract");
            app.Ui(() => contract.Close());
        }
    }
}
