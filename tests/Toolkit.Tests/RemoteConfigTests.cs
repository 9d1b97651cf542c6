/*
 * These tests drive the main window's radio-nodes tab through the shared MainWindowFixture. Each
 * test ticks a node, starts a remote session, works the configuration window that opens, and then
 * ends the session. The constructor takes a snapshot of node 17's settings, the gateway's wake
 * window and the selected tab. Dispose ends any session that is still connected or waiting, then
 * writes the snapshot back, so the tests do not depend on the order they run in. Control access
 * goes through app.Ui. Node state is read and written by reflection on the gateway's radioNodes
 * objects, and session state is the string form of the window's curState field.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PatriotGateway;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// Remote configuration from the radio nodes tab: a node is ticked, Start wakes it through the
    /// gateway, Configure opens its window (the Level Scout window for node 17, the shared plain
    /// window for the others), End puts it back to sleep; node 14 never wakes.
    /// </summary>
    public class RemoteConfigTests : IClassFixture<MainWindowFixture>, IDisposable
    {
        /// <summary>
        /// Modbus IDs, matched both against each simulated node's ModbusID field and against the
        /// first cell of a deviceList row.
        /// </summary>
        private const int LevelScout = 17;
        private const int Router = 11;
        private const int FarNode = 14;
        // The Level Scout node's settings, put back after each test
        private static readonly string[] NodeSettings =
        {
            "name", "Name", "CheckinIntervalSec", "units", "emptyDistance", "span", "blockingDistance",
            "alarmHigh", "alarmLow", "alarmInterval",
        };

        private readonly MainWindowFixture app;
        /// <summary>
        /// Values of NodeSettings read in the constructor, kept in the same order so that Dispose
        /// can write saved[i] back into the field NodeSettings[i].
        /// </summary>
        private readonly object[] saved;
        /// <summary>
        /// Restored in Dispose, because NodeThatDoesNotWakeEndsInTheTimeout lowers the gateway's
        /// wake window to 2 seconds.
        /// </summary>
        private readonly int wakeWindow;
        /// <summary>
        /// The tab shown before the test; Tick switches to the radio-nodes tab, and Dispose
        /// switches back.
        /// </summary>
        private readonly TabPage shownTab;

        public RemoteConfigTests(MainWindowFixture app)
        {
            this.app = app;
            // Get returns boxed field values, so Set later writes back values of the same runtime
            // types.
            saved = NodeSettings.Select(name => Get(Node(LevelScout), name)).ToArray();
            wakeWindow = app.Gateway.RemoteWakeWindowSeconds;
            // The radio-nodes TabPage found by RadioNodesTab has the TabControl as its parent.
            shownTab = app.Ui(() => ((TabControl)RadioNodesTab().Parent).SelectedTab);
        }

        [Fact]
        public void StartWakesTheLevelScoutAndConfigureOpensItsWindow()
        {
            // With the terminal opened first, which shows the traffic
            app.Click("terminalToolStripMenuItem");
            // Returns only once curState reads REMOTE_CONNECTED, within 20 seconds.
            StartSession(LevelScout);
            Assert.Equal("Device is Ready", app.Ui(() => app.Field<Label>("configStatus").Text));
            Assert.True((bool)Get(Node(LevelScout), "Awake"));

            frmLevelScout window = OpenLevelScout();
            Assert.Equal("0.95", app.Ui(() => Ctl<ListView>(window, "configlist").Items[1].SubItems[1].Text));
            Assert.Equal("TANK1", app.Ui(() => Ctl<TextBox>(window, "nodenamebox").Text));
            Assert.Equal("5", app.Ui(() => Ctl<TextBox>(window, "tbEmptyDistance").Text));
            Assert.Equal("4.2", app.Ui(() => Ctl<TextBox>(window, "alarmHiVal").Text));
            // The terminal was opened before Start, so it has taken in the session's traffic,
            // including the node's response.
            Assert.Contains("remoteconfig response", app.Ui(() => Ctl<RichTextBox>(app.Field<frmTerminal>("terminal"), "rtbDisplay").Text));
            app.Ui(() => app.Field<frmTerminal>("terminal").Close());
            // No settings were applied, so End is expected to close without a confirmation dialog.
            EndSession(false);
        }

        [Fact]
        public void RefreshReadsTheNodesSettings()
        {
            StartSession(LevelScout);
            frmLevelScout window = OpenLevelScout();
            // Changed on the node itself since the window read it
            object node = Node(LevelScout);
            // These writes go straight into the node's fields, without the window's knowledge, so
            // the values checked below can only come from the refresh reading the node again.
            Set(node, "span", 4.4f);
            Set(node, "alarmInterval", (ushort)15);
            Set(node, "CheckinIntervalSec", 600);

            app.Ui(() => Ctl<Button>(window, "btnRefreshInfo").PerformClick());
            Assert.Equal("4.4", app.Ui(() => Ctl<TextBox>(window, "tbSpan").Text));
            // An alarmInterval of 15 is expected at index 2 of cbAlarmInterval, and 600 seconds is
            // expected to show as "10 minutes".
            Assert.Equal(2, app.Ui(() => Ctl<ComboBox>(window, "cbAlarmInterval").SelectedIndex));
            Assert.Equal("10 minutes", app.Ui(() => Ctl<ComboBox>(window, "checkinbox").Text));
            EndSession(false);
        }

        [Fact]
        public void ApplyWritesTheEditedSettingsAndReadsThemBack()
        {
            StartSession(LevelScout);
            frmLevelScout window = OpenLevelScout();
            app.Ui(() =>
            {
                Ctl<TextBox>(window, "nodenamebox").Text = "LEVEL7";
                Ctl<ComboBox>(window, "checkinbox").SelectedIndex = 1;       // 2 minutes
                Ctl<TextBox>(window, "tbEmptyDistance").Text = "4.9";
                Ctl<TextBox>(window, "tbSpan").Text = "4.3";
                CheckBox alarmLow = Ctl<CheckBox>(window, "chkbxAlarmLo");
                alarmLow.Checked = true;
                // Invoked by reflection with the checkbox as sender, after Checked is set and
                // before alarmLoVal is filled in.
                Handler(window, "alarmLo_CheckedChanged", alarmLow);
                Ctl<TextBox>(window, "alarmLoVal").Text = "0.5";
                Ctl<ComboBox>(window, "cbAlarmInterval").SelectedIndex = 0;  // off
                // The units change comes last, so the window converts the values already entered.
                // For example, 4.9 m becomes 490 cm.
                Ctl<ComboBox>(window, "cbUnits").SelectedIndex = 1;          // centimeters: the distances follow
            });
            Assert.Equal("490", app.Ui(() => Ctl<TextBox>(window, "tbEmptyDistance").Text));
            // Not typed: the node's 0.3 m follows too (and its 4.2 m alarm, written below)
            Assert.Equal(30f, app.Ui(() => float.Parse(Ctl<TextBox>(window, "tbBlockingDistance").Text)), 2);

            // Apply writes to the node through the gateway; the fields read below are the node's
            // own values.
            app.Ui(() => Ctl<Button>(window, "btnApplyAllSettings").PerformClick());

            object node = Node(LevelScout);
            Assert.Equal("LEVEL7", (string)Get(node, "Name"));
            // Index 1 of checkinbox ("2 minutes") arrives as 120 seconds.
            Assert.Equal(120, (int)Get(node, "CheckinIntervalSec"));
            Assert.Equal((ushort)1, (ushort)Get(node, "units"));
            Assert.Equal(490f, (float)Get(node, "emptyDistance"), 2);
            // The node stores centimetres after the units change: span 4.3 m gives 430, the
            // untouched 4.2 m high alarm gives 420, and the 0.5 m low alarm gives 50.
            Assert.Equal(430f, (float)Get(node, "span"), 2);
            Assert.Equal(30f, (float)Get(node, "blockingDistance"), 2);
            Assert.Equal(420f, (float)Get(node, "alarmHigh"), 2);
            Assert.Equal(50f, (float)Get(node, "alarmLow"), 2);
            Assert.Equal((ushort)0, (ushort)Get(node, "alarmInterval"));
            // Read back into the window after the writes
            Assert.Equal("LEVEL7", app.Ui(() => Ctl<TextBox>(window, "nodenamebox").Text));
            Assert.Equal(1, app.Ui(() => Ctl<ComboBox>(window, "cbUnits").SelectedIndex));
            Assert.Equal("2 minutes", app.Ui(() => Ctl<ComboBox>(window, "checkinbox").Text));
            Assert.Contains("Set Node Name to LEVEL7", app.Ui(() => window.changeLog.Cast<string>().ToList()));
            // changeLog keeps one entry per applied change. This set of edits is expected to give
            // 9 entries.
            Assert.Equal(9, app.Ui(() => window.changeLog.Count));
            // Pass true because the non-empty changeLog makes End ask for confirmation.
            EndSession(true);
        }

        [Fact]
        public void EndAsksToConfirmTheChangesAndPutsTheNodeToSleep()
        {
            StartSession(LevelScout);
            frmLevelScout window = OpenLevelScout();
            app.Ui(() => Ctl<TextBox>(window, "nodenamebox").Text = "LEVEL8");
            app.Ui(() => Ctl<Button>(window, "btnApplyAllSettings").PerformClick());

            // No: the session stays open and the window comes back.
            Assert.Equal(new[] { "Set Node Name to LEVEL8" }, app.Ui(() => window.changeLog.Cast<string>().ToArray()));
            // ClickLater returns without waiting for the click, which is needed because End opens
            // a modal dialog that Answer then replies to.
            app.ClickLater("btnCancel");
            Assert.Contains("Confirm Configuration Changes", app.Answer(DialogResult.No));
            // Lets the main window finish handling the No before its state is read.
            app.WaitIdle();
            Assert.Equal("REMOTE_CONNECTED", State());
            Assert.True(app.Ui(() => window.Visible));
            Assert.True((bool)Get(Node(LevelScout), "Awake"));

            // Yes: the window closes and the node goes back to sleep.
            string log = app.Ui(() => app.Field<SFCore.Logger>("GWConfigLog").logPath);
            // Length of the log before End. Only the text appended after this point is searched
            // for the node's notification.
            int logged = File.ReadAllText(log).Length;
            EndSession(true);
            Assert.False((bool)Get(Node(LevelScout), "Awake"));
            Assert.Equal("Session Ended", app.Ui(() => app.Field<Label>("configStatus").Text));
            // The node's confirmation is logged
            MainWindowFixture.WaitFor(() => File.ReadAllText(log).Substring(logged).Contains("NOTIFICATION: Remote Configuration Session Ended"), 5000, "the sleep confirmation");
            // After a confirmed End, the child window reference is cleared, no frmLevelScout is
            // open, and every Configure tick is reset.
            Assert.Null(app.Ui(() => app.Field<IConfigChild>("theChild")));
            Assert.Null(app.OpenForm<frmLevelScout>());
            Assert.All(app.Ui(() => app.Field<DataGridView>("deviceList").Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells["Configure"].Value.ToString()).ToList()), tick => Assert.Equal("False", tick));
        }

        [Fact]
        public void OtherNodesOpenThePlainRemoteConfigWindow()
        {
            StartSession(Router);
            app.Click("btnConfigure");
            // The window opens asynchronously after the node is read, so the test polls for up to
            // 10 seconds.
            MainWindowFixture.WaitFor(() => app.OpenForm<frmGW_ota_config>() != null, 10000, "the remote config window");
            frmGW_ota_config window = app.OpenForm<frmGW_ota_config>();
            // Items[3] holds a node-specific value: "21011" here for node 11, where OpenLevelScout
            // waits for "21017" for node 17.
            Assert.Equal("21011", app.Ui(() => Ctl<ListView>(window, "configlist").Items[3].SubItems[1].Text));
            Assert.Equal("11", app.Ui(() => Ctl<ListView>(window, "configlist").Items[4].SubItems[1].Text));
            EndSession(false);
        }

        [Fact]
        public void NodeThatDoesNotWakeEndsInTheTimeout()
        {
            // With a 2-second wake window, the timeout falls well inside the 15-second wait below;
            // Dispose restores the value.
            app.Gateway.RemoteWakeWindowSeconds = 2;
            Tick(FarNode);
            app.Click("btnStartConfig");
            // Read right after the click, while the gateway is still waiting for the node to wake.
            Assert.Equal("REMOTE_WAKEUP_WAIT", State());
            MainWindowFixture.WaitFor(() => State() == "REMOTE_DISCONNECTED", 15000, "the wake-up to time out");
            Assert.Equal("Configuration Timeout", app.Ui(() => app.Field<Label>("configStatus").Text));
            Assert.Equal("Start Configuration", app.Ui(() => app.Field<Button>("btnStartConfig").Text));
            Assert.False(app.Ui(() => app.Field<DataGridView>("deviceList").Columns["Configure"].ReadOnly));
            // The node's ArmedAt field is null again after the timeout.
            Assert.Null(Get(Node(FarNode), "ArmedAt"));
            // Un-ticks the node so that the next test starts with no node selected.
            app.Ui(() => Row(FarNode).Cells["Configure"].Value = "False");
        }

        [Fact]
        public void FailedRouteQueryEndsInFailedToConnect()
        {
            // The gateway cannot give the sleeping node's route, so the node's wake-up parent is unknown.
            var commands = MainWindowFixture.Field<IDictionary>(app.Gateway, "commands");
            // The original handler is kept so the finally block can restore it for later tests.
            object routeShow = commands["route show"];
            app.Gateway.On("route show", (session, args, reply) => throw new CommandError("routes busy"));
            try
            {
                Tick(LevelScout);
                // Sent without waiting, since a failing start may leave a message box open on the
                // UI thread.
                app.ClickLater("btnStartConfig");
                MainWindowFixture.WaitFor(() => app.Ui(() => app.Field<Label>("configStatus").Text) != "Connecting...", 10000, "the start to end");
                Assert.Equal("Failed to Connect", app.Ui(() => app.Field<Label>("configStatus").Text));
                Assert.Equal("REMOTE_DISCONNECTED", State());
                Assert.Null(Get(Node(LevelScout), "ArmedAt"));
            }
            finally
            {
                // Restored even when an assertion above fails.
                commands["route show"] = routeShow;
                // A message box left open (the "radio firmware must be upgraded" path) would hold the window.
                try { app.Answer(DialogResult.OK, 1000); } catch (TimeoutException) { }
                app.Ui(() => Row(LevelScout).Cells["Configure"].Value = "False");
            }
        }

        /// <summary>
        /// xUnit calls this after each test, whether the test passed or failed, so any open session
        /// is closed here.
        /// </summary>
        public void Dispose()
        {
            app.Gateway.RemoteWakeWindowSeconds = wakeWindow;
            string state = State();
            if (state == "REMOTE_CONNECTED")
            {
                // Clearing the change log lets EndSession(false) close the session without a
                // confirmation dialog.
                app.Ui(() => app.Field<IConfigChild>("theChild")?.init_changelog());
                EndSession(false);
            }
            else if (state == "REMOTE_WAKEUP_WAIT")
            {
                // Pressing btnStartConfig again during the wake-up wait leaves that state.
                app.Click("btnStartConfig");
            }
            object node = Node(LevelScout);
            // Writes every snapshot value back into the same field of node 17, undoing edits made
            // by Apply or by RefreshReadsTheNodesSettings.
            for (int i = 0; i < NodeSettings.Length; i++) Set(node, NodeSettings[i], saved[i]);
            app.Ui(() => ((TabControl)RadioNodesTab().Parent).SelectedTab = shownTab);
        }

        // Ticks the node's Configure box, presses Start and waits until the node is awake.
        private void StartSession(int modbusID)
        {
            Tick(modbusID);
            app.Click("btnStartConfig");
            // Up to 20 seconds for the node to wake and the session to connect.
            MainWindowFixture.WaitFor(() => State() == "REMOTE_CONNECTED", 20000, "the node to wake");
        }

        private void Tick(int modbusID)
        {
            // The buttons click only on the tab that is shown.
            app.Ui(() => ((TabControl)RadioNodesTab().Parent).SelectedTab = RadioNodesTab());
            // A factory reset (another test) makes the gateway forget its nodes until they check in.
            MethodInfo checkIn = app.Gateway.GetType().GetMethod("CheckIn", BindingFlags.Instance | BindingFlags.NonPublic);
            // The lock is held while radioNodes is walked and CheckIn is called, so the gateway's
            // other code that takes Sync cannot change the nodes in the middle of the loop.
            lock (app.Gateway.Sync)
            {
                foreach (object node in MainWindowFixture.Field<IEnumerable>(app.Gateway, "radioNodes"))
                {
                    // CheckIn is non-public, so it is invoked by reflection with the node and the
                    // current UTC time, and only for nodes that are not yet Listed.
                    if (!(bool)Get(node, "Listed")) checkIn.Invoke(app.Gateway, new[] { node, DateTime.UtcNow });
                }
            }
            // Refreshes the grid so that newly listed nodes get rows. WaitIdle makes sure those
            // rows exist before Row looks one up.
            app.Click("btnRefreshList");
            app.WaitIdle();
            // The Configure cell holds the strings "True" and "False", as the check in
            // EndAsksToConfirmTheChangesAndPutsTheNodeToSleep also shows.
            app.Ui(() => Row(modbusID).Cells["Configure"].Value = "True");
            Assert.True(app.Ui(() => app.Field<Button>("btnStartConfig").Enabled));
        }

        // Presses Configure and waits until the Level Scout window has been set up (InitChildForm), has
        // read the node and made it check in.
        private frmLevelScout OpenLevelScout()
        {
            // Check-ins before Configure. The wait below ends only after the count rises, that is,
            // once the node has checked in after being read.
            int checkins = (int)Get(Node(LevelScout), "Checkins");
            app.Click("btnConfigure");
            // Ready means: visible, no OTA command pending, configlist filled for node 17, and no
            // frmBusyWait form left open.
            MainWindowFixture.WaitFor(() => app.Ui(() =>
                Application.OpenForms.OfType<frmLevelScout>().Any(f => f.Visible && f.curOtaCommand == sfConfig.NCConfigCommand.NONE &&
                    Ctl<ListView>(f, "configlist").Items[3].SubItems[1].Text == "21017") &&
                !Application.OpenForms.OfType<frmBusyWait>().Any()) && (int)Get(Node(LevelScout), "Checkins") > checkins,
                20000, "the Level Scout window");
            return app.OpenForm<frmLevelScout>();
        }

        // Presses End (answering Yes when changes are to be confirmed) and waits for the node to sleep.
        private void EndSession(bool confirm)
        {
            // Sent without waiting, so that Answer can reply to the confirmation dialog while the
            // click is still being handled.
            app.ClickLater("btnCancel");
            if (confirm) app.Answer(DialogResult.Yes);
            // Also waits for btnStartConfig to be visible again, not only for the state to change.
            MainWindowFixture.WaitFor(() => State() == "REMOTE_DISCONNECTED" && app.Ui(() => app.Field<Button>("btnStartConfig").Visible),
                20000, "the session to end");
        }

        private TabPage RadioNodesTab()
        {
            // Walks up the parents from deviceList until it reaches the TabPage that holds it.
            Control page = app.Field<DataGridView>("deviceList");
            while (!(page is TabPage)) page = page.Parent;
            return (TabPage)page;
        }

        private string State()
        {
            // Compared by name, for example "REMOTE_CONNECTED" or "REMOTE_WAKEUP_WAIT".
            return app.Ui(() => app.Field<object>("curState").ToString());
        }

        private DataGridViewRow Row(int modbusID)
        {
            // The first cell holds the Modbus ID. First throws InvalidOperationException if no row
            // has that ID.
            return app.Field<DataGridView>("deviceList").Rows.Cast<DataGridViewRow>()
                .First(row => row.Cells[0].Value.ToString() == modbusID.ToString());
        }

        private static T Ctl<T>(Form form, string name)
        {
            return MainWindowFixture.Field<T>(form, name);
        }

        // A checkbox's click handler, after its Checked has changed
        private static void Handler(Form form, string name, object sender)
        {
            // Looked up as a non-public instance method and called with EventArgs.Empty, the way a
            // Windows Forms event would call it.
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, EventArgs.Empty });
        }

        // The stand-in's simulated node with this Modbus ID
        private object Node(int modbusID)
        {
            var nodes = MainWindowFixture.Field<IEnumerable>(app.Gateway, "radioNodes");
            // ModbusID is stored as a byte and widened to int for the comparison.
            return nodes.Cast<object>().First(node => (byte)Get(node, "ModbusID") == modbusID);
        }

        private static object Get(object target, string name)
        {
            return MainWindowFixture.Field<object>(target, name);
        }

        private static void Set(object target, string name, object value)
        {
            // Walks up the base types because Type.GetField with NonPublic does not return private
            // fields declared on a base class.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }
            // Reached only when no type in the hierarchy declares a field with this name.
            throw new MissingMemberException(target.GetType().Name, name);
        }
    }
}
