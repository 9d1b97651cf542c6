/*
 * Drives the serial-port, Modbus RTU client and radio-node tabs of the main form, in online mode
 * against a connected device and in offline mode against a settings tree. Long device operations
 * run as background tasks started with Task.Factory.StartNew. Each task calls Invoke to reach the
 * UI thread for progress text and grid updates. Each task loops until NewBusyWait.Done returns
 * true for the last status, so the caller must assign NewBusyWait before starting the task and
 * then show it modally. Polling completion reaches the poll task through the
 * waitModbusClientPollCompleted event. Radio-node and register-view auto-refresh use one-shot
 * System.Timers timers that marshal to the UI thread and re-arm themselves after each pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        /// <summary>
        /// Colors the response-timeout box: window color when offline, disabled or equal to the
        /// client's current ResponseTimeout; red when the text is not an unsigned integer or lies
        /// outside 100..10000; yellow for a valid new value. For example, with a current value of
        /// 1000, typing 2000 gives yellow, 50 gives red and 1000 gives the window color.
        /// </summary>
        private void tbRespTimeout_TextChanged(object sender, EventArgs e) {
            if (!offlineMode && tbRespTimeout.Enabled) {
                if (uint.TryParse(tbRespTimeout.Text, out uint val)) {
                    if (val == patriot.ModbusClient.ResponseTimeout) {
                        tbRespTimeout.BackColor = SystemColors.Window;
                    }
                    else {
                        // Both ends are accepted: 100 and 10000 are yellow, while 99 and 10001 are
                        // red.
                        if ((val > 10000) || (val < 100)) {
                            tbRespTimeout.BackColor = Color.Red;
                        }
                        else {
                            tbRespTimeout.BackColor = Color.Yellow;
                        }
                    }
                }
                else {
                    tbRespTimeout.BackColor = Color.Red;
                }
            }
            else {
                tbRespTimeout.BackColor = SystemColors.Window;
            }
            // Runs on every edit in every branch, including offline, so the apply button state
            // follows each keystroke.
            btnApplyPorts_Refresh();
        }

        /// <summary>
        /// Opens the polling-list window only when connected or offline. On its first show it is
        /// centered over this form, and the later shows keep wherever the user moved it.
        /// </summary>
        private void btnOpenModbusPollingList_Click(object sender, EventArgs e) {
            if (patriot.IsConnected || offlineMode) {
                if (!modbusClientMap.HasBeenShown) {
                    modbusClientMap.HasBeenShown = true;
                    modbusClientMap.ShowInTaskbar = true;
                    modbusClientMap.StartPosition = FormStartPosition.Manual;
                    // Centers by half the width difference. For example, with this form at X=100
                    // and 800 wide and the map 400 wide, X = 100 + (800 - 400) / 2 = 300. Y is
                    // found the same way.
                    modbusClientMap.Location = new Point(this.Location.X + (this.Width - modbusClientMap.Width) / 2, this.Location.Y + (this.Height - modbusClientMap.Height) / 2);
                }
                // Refresh and write both talk to the device, so they are disabled while offline.
                modbusClientMap.btnRefreshModbusClient.Enabled = !offlineMode;
                modbusClientMap.btnWriteModbusClientMap.Enabled = !offlineMode;
                modbusClientMap.Show();
                if (modbusClientMap.WindowState == FormWindowState.Minimized) {
                    modbusClientMap.WindowState = FormWindowState.Normal;
                }
                // Show does not restore a minimized window, so the window is restored and raised
                // before its contents are refreshed.
                modbusClientMap.BringToFront();
                modbusClientMap.RefreshModbusClientMap();
            }
        }

        /// <summary>
        /// The busy form gets the poll-completed event. It is assigned before the task starts
        /// because the task calls NewBusyWait's methods through Invoke. ShowDialog then blocks this
        /// handler, but its modal message loop still runs the task's Invoke calls.
        /// </summary>
        private void btnRunModbusPolling_Click(object sender, EventArgs e) {
            reconnectTcpOnPause();
            if (patriot.IsConnected) {
                NewBusyWait = new frmNewBusyWait(patriot, waitModbusClientPollCompleted);
                // The returned task is not awaited; its outcome is reported through the busy form.
                PollModbusClientTask();
                NewBusyWait.ShowDialog(this);
            }
        }
        /// <summary>
        /// Runs one poll cycle on a worker thread: check the console, start a poll, wait for the
        /// completion signal, then read the registers back and fill the list. The cycle repeats
        /// whenever NewBusyWait.Done returns false for the resulting status.
        /// </summary>
        public Task<CommandStatus> PollModbusClientTask() {
            return Task.Factory.StartNew(exePollModbusClientTask);
            CommandStatus exePollModbusClientTask() {
                CommandStatus stat = CommandStatus.SUCCESS;
                do {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    stat = patriot.GetConsolePrompt();

                    if (stat == CommandStatus.SUCCESS) {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Polling Modbus RTU Servers on " + patriot.ModbusClient.PortName);
                        // The event is reset before StartPoll. A signal left from an earlier poll
                        // then cannot satisfy this wait, and a completion that arrives right after
                        // StartPoll is still caught.
                        waitModbusClientPollCompleted.Reset();
                        stat = patriot.ModbusClient.StartPoll();
                        // In a do-while, continue jumps to the loop condition, so Done still
                        // receives the failing status.
                        if (stat != CommandStatus.SUCCESS) continue;
                        Invoke(new BoolArgDelegate(NewBusyWait.AllowCancellation), true);
                        // The wait allows 5 s plus three times (timeout + delay) for each map
                        // entry. For example, 10 entries with a 1000 ms timeout and a 50 ms delay
                        // give 5000 + 10 * 1050 * 3 = 36500 ms. If the wait expires, stat keeps
                        // StartPoll's SUCCESS and no registers are read.
                        if (waitModbusClientPollCompleted.WaitOne(5000 + (patriot.ModbusClient.MapEntries.Count * (int)(patriot.ModbusClient.ResponseTimeout + patriot.ModbusClient.RequestDelay) * 3))) {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus Client Registers");
                            stat = patriot.ModbusClient.RefreshRegisters();
                            if (stat == CommandStatus.SUCCESS) {
                                // Invoked because the fill touches the ListView, which lives on
                                // the UI thread.
                                Invoke(new VoidDelegate(FillModbusClientRegisters));
                            }
                        }
                    }
                } while (!((bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), new object[1] { stat })));
                return stat;
            }
        }

        /// <summary>
        /// Releases the WaitOne in the poll task.
        /// </summary>
        private void ModbusClientPollCompleted(object sender, EventArgs e) {
            waitModbusClientPollCompleted.Set();
        }

        /// <summary>
        /// Rebuilds RegisterItems from the client map with one five-column row per entry: name,
        /// slave ID, address, register type and value. Read errors are marked red, and a slave ID
        /// equal to the gateway's own ID or to any radio node's ID gets red text. When any conflict
        /// exists, the method switches to tab 4 and builds duplicateModbusIdErrorMessage. It then
        /// resizes the virtual list to match.
        /// </summary>
        public void FillModbusClientRegisters() {
            // Cleared even when disconnected, so the list ends up empty in that case.
            RegisterItems.Clear();
            if (patriot.IsConnected) {
                ListViewItem lvi;
                List<int> deviceIDs = new List<int>();
                foreach (ModbusClient.MapEntry item in patriot.ModbusClient.MapEntries) {
                    lvi = new ListViewItem(new string[5] {
                            item.Name,
                            item.Path.SlaveID.ToString(),
                            item.Path.BaseAddressToString,
                            item.Path.RegisterType.ToString(),
                            item.Value
                        });
                    // Without this, the item's own style overrides the sub-item colors set below.
                    lvi.UseItemStyleForSubItems = false;
                    if (patriot.ModbusClient.Enabled) {
                        //Indicate problem reading value with red button and error message for item value
                        if (item.Error) {
                            lvi.SubItems[4].BackColor = Color.Red;
                            lvi.SubItems[4].Text = "Error";
                        }
                        //Indicate modbus ID conflicts in the register polling list
                        if (patriot.ModbusID == item.Path.SlaveID) {
                            deviceIDs.Add((int)patriot.ModbusID);
                            lvi.SubItems[1].ForeColor = Color.Red;
                        }
                        else {
                            // Every node that does not match sets the text back to black, and the
                            // first match sets red and stops the loop, so red survives only when
                            // some node matches.
                            foreach (RadioNode node in patriot.RadioNodes.List) {
                                if (node.ModbusID == item.Path.SlaveID) {
                                    deviceIDs.Add((int)node.ModbusID);
                                    lvi.SubItems[1].ForeColor = Color.Red;
                                    break;
                                }
                                else
                                    lvi.SubItems[1].ForeColor = Color.Black;
                            }
                        }
                    }
                    else {
                        // With the client disabled, the value column reads Offline and no
                        // ID-conflict check is made.
                        lvi.SubItems[4].Text = "Offline";
                    }
                    RegisterItems.Add(lvi);
                }
                // Sorting and then Distinct gives the ascending list of conflicting IDs with no
                // repeats. For example, conflicts found as 5, 3, 5 produce "3, 5".
                if (deviceIDs.Count > 0) {
                    this.tabControl.SelectedIndex = 4;
                    deviceIDs.Sort();
                    List<int> dupIDs = deviceIDs.Distinct().ToList();
                    string output = string.Join(", ", dupIDs);
                    duplicateModbusIdErrorMessage = "Modbus ID(s) that appear in Radio Nodes may not be duplicated in Modbus RTU devices.\r\n\r\n";
                    duplicateModbusIdErrorMessage += "Change the following Modbus ID(s) in the Modbus RTU Client Polling List:\r\n" + output;
                }
            }
            modbusClientRegisters.BeginUpdate();
            // When the list shrinks but is not empty, the view is scrolled to the top first if the
            // top visible row would lie inside the removed span. For example, going from 20 rows
            // to 5 removes 15, and a top index of 10 gives 10 - 15 <= 0, so row 0 is made visible.
            // Any exception reading TopItem also falls back to the top.
            if ((RegisterItems.Count < modbusClientRegisters.VirtualListSize) && (RegisterItems.Count > 0)) {
                try {
                    if (modbusClientRegisters.TopItem != null) {
                        int itemsToAdd = (modbusClientRegisters.VirtualListSize - RegisterItems.Count);
                        if ((int)(modbusClientRegisters.TopItem.Index - itemsToAdd) <= 0) {
                            modbusClientRegisters.EnsureVisible(0);
                        }
                    }
                }
                catch {
                    modbusClientRegisters.EnsureVisible(0);
                }
            }
            // The virtual list asks RetrieveVirtualItem for rows by index, so its size is kept
            // equal to RegisterItems.Count.
            modbusClientRegisters.VirtualListSize = RegisterItems.Count;
            // Auto-sizing is skipped while minimized. Sizing to content and then to header leaves
            // each column at least as wide as its header.
            // for Mono: it sizes these columns by enumerating the items, which a virtual list throws on
            if (this.WindowState != FormWindowState.Minimized && Type.GetType("Mono.Runtime") == null) {
                modbusClientRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                modbusClientRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            // Forces a repaint even when the row count is unchanged but the row contents changed.
            modbusClientRegisters.Invalidate();
            modbusClientRegisters.EndUpdate();
        }
        /// <summary>
        /// Empties the register list, using the same size and column handling as the fill.
        /// </summary>
        public void ClearModbusClientRegisters() {
            RegisterItems.Clear();
            modbusClientRegisters.BeginUpdate();
            modbusClientRegisters.VirtualListSize = RegisterItems.Count;
            // for Mono: it sizes these columns by enumerating the items, which a virtual list throws on
            if (this.WindowState != FormWindowState.Minimized && Type.GetType("Mono.Runtime") == null) {
                modbusClientRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                modbusClientRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            modbusClientRegisters.Invalidate();
            modbusClientRegisters.EndUpdate();
        }

        /// <summary>
        /// Supplies rows for the virtual ListView. An index outside RegisterItems leaves e.Item
        /// unset.
        /// </summary>
        private void modbusClientRegisters_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            if (e.ItemIndex < RegisterItems.Count) {
                e.Item = RegisterItems[e.ItemIndex];
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, then applies defaults through
        /// ApplyRefreshPorts under the busy form, using the same start-then-ShowDialog order as
        /// polling.
        /// </summary>
        private void btnSetToDefaultsPorts_Click(object sender, EventArgs e) {
            reconnectTcpOnPause();
            if (patriot.IsConnected) {
                frmDialog dialog = new frmDialog("Are you sure you want to set factory defaults?" + "\n\n"
                    + "The following settings will be restored to their factory default values:" + "\n\n"
                    + "  -Port 1 Enable\n"
                    + "  -Port 1 Mode\n"
                    + "  -Port 1 Protocol\n"
                    + "  -Port 1 Baud Rate\n"
                    + "  -Port 1 UART Mode\n"
                    + "  -Port 1 Response Delay\n\n"
                    + "  -Port 2 Enable\n"
                    + "  -Port 2 Mode\n"
                    + "  -Port 2 Protocol\n"
                    + "  -Port 2 Baud Rate\n"
                    + "  -Port 2 UART Mode\n"
                    + "  -Port 2 Response Delay\n\n"
                    + "  -Modbus RTU Client Polling Interval\n"
                    + "  -Modbus RTU Client Request Delay\n"
                    + "  -Modbus RTU Client Response Timeout\n"
                    + "  -Modbus RTU Client Polling List\n"
                    , "Set Factory Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dialog.ShowDialog(this) == DialogResult.Yes) {
                    NewBusyWait = new frmNewBusyWait(patriot);
                    ApplyRefreshPorts(true, true);
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Loads offline serial settings from the selected tree nodes into the controls. A key that
        /// is absent leaves its control unchanged. For the enable flags, any value other than
        /// Enabled unchecks the box. The out variables are reused for port 2.
        /// </summary>
        public void ApplySerialSettingsOffline(TreeNodeCollection nodes) {
            if (GetSelectedTreeNodeSetting(nodes, "Port1Enabled", out string value)) {
                cbPort1Enable.CheckState = (value == "Enabled") ? CheckState.Checked : CheckState.Unchecked;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port1Mode", out string mode)) {
                comboPort1Mode.Text = mode;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port1Protocol", out string proto)) {
                comboPort1Protocol.Text = proto;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port1Baud", out string baud)) {
                comboPort1BaudRate.Text = baud;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port1UART", out string uart)) {
                comboPort1UART.Text = uart;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port2Enabled", out value)) {
                cbPort2Enable.CheckState = (value == "Enabled") ? CheckState.Checked : CheckState.Unchecked;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port2Mode", out mode)) {
                comboPort2Mode.Text = mode;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port2Protocol", out proto)) {
                comboPort2Protocol.Text = proto;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port2Baud", out baud)) {
                comboPort2BaudRate.Text = baud;
            }
            if (GetSelectedTreeNodeSetting(nodes, "Port2UART", out uart)) {
                comboPort2UART.Text = uart;
            }

            if (GetSelectedTreeNodeSetting(nodes, "RTUPollingInterval", out string pollingInterval)) {
                tbPollingInterval.Text = pollingInterval;
            }
            if (GetSelectedTreeNodeSetting(nodes, "RTURequestDelay", out string requestDelay)) {
                tbReqDelay.Text = requestDelay;
            }
            if (GetSelectedTreeNodeSetting(nodes, "RTUResponseTimeout", out string responseTimeout)) {
                tbRespTimeout.Text = responseTimeout;
            }
            // The polling list comes from a table node and is passed to the map window as rows of
            // strings.
            if (GetSelectedTreeNodeTable(nodes, "ModbusClientMap", out List<List<string>> map)) {
                modbusClientMap.FillMapWithList(map);
            }
        }

        /// <summary>
        /// Writes the current serial controls as checked child nodes of serialNode. Each node is
        /// keyed like the names that ApplySerialSettingsOffline reads, and its text is the template
        /// prefix from XMLSettingsTree.Serial followed by the value. Indeterminate check boxes and
        /// blank fields are skipped.
        /// </summary>
        public void saveSerialSettingsOffline(TreeNode serialNode) {
            if (cbPort1Enable.CheckState != CheckState.Indeterminate) {
                // For example, a checked Port 1 box adds a node whose text is the Port1Enabled
                // prefix followed by Enabled.
                serialNode.Nodes.Add("Port1Enabled", XMLSettingsTree.Serial["Port1Enabled"].Text + (cbPort1Enable.Checked ? "Enabled" : "Disabled")).Checked = true;
            }
            if (!string.IsNullOrEmpty(comboPort1Mode.Text.Trim())) {
                serialNode.Nodes.Add("Port1Mode", XMLSettingsTree.Serial["Port1Mode"].Text + comboPort1Mode.Text.Trim()).Checked = true;
            }
            if (!string.IsNullOrEmpty(comboPort1Protocol.Text.Trim())) {
                serialNode.Nodes.Add("Port1Protocol", XMLSettingsTree.Serial["Port1Protocol"].Text + comboPort1Protocol.Text.Trim()).Checked = true;
            }
            if (!string.IsNullOrEmpty(comboPort1BaudRate.Text.Trim())) {
                serialNode.Nodes.Add("Port1Baud", XMLSettingsTree.Serial["Port1Baud"].Text + comboPort1BaudRate.Text.Trim()).Checked = true;
            }
            if (!string.IsNullOrEmpty(comboPort1UART.Text.Trim())) {
                serialNode.Nodes.Add("Port1UART", XMLSettingsTree.Serial["Port1UART"].Text + comboPort1UART.Text.Trim()).Checked = true;
            }
            if (cbPort2Enable.CheckState != CheckState.Indeterminate) {
                serialNode.Nodes.Add("Port2Enabled", XMLSettingsTree.Serial["Port2Enabled"].Text + (cbPort2Enable.Checked ? "Enabled" : "Disabled")).Checked = true;
            }
            if (!string.IsNullOrEmpty(comboPort2Mode.Text.Trim())) {
                serialNode.Nodes.Add("Port2Mode", XMLSettingsTree.Serial["Port2Mode"].Text + comboPort2Mode.Text.Trim()).Checked = true;
            }
            if (!string.IsNullOrEmpty(comboPort2Protocol.Text.Trim())) {
                serialNode.Nodes.Add("Port2Protocol", XMLSettingsTree.Serial["Port2Protocol"].Text + comboPort2Protocol.Text.Trim()).Checked = true;
            }
            if (!string.IsNullOrEmpty(comboPort2BaudRate.Text.Trim())) {
                serialNode.Nodes.Add("Port2Baud", XMLSettingsTree.Serial["Port2Baud"].Text + comboPort2BaudRate.Text.Trim()).Checked = true;
            }
            if (!string.IsNullOrEmpty(comboPort2UART.Text.Trim())) {
                serialNode.Nodes.Add("Port2UART", XMLSettingsTree.Serial["Port2UART"].Text + comboPort2UART.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbPollingInterval.Text.Trim())) {
                serialNode.Nodes.Add("RTUPollingInterval", XMLSettingsTree.Serial["RTUPollingInterval"].Text + tbPollingInterval.Text.Trim()).Checked = true;
            }
            if (!string.IsNullOrEmpty(tbReqDelay.Text.Trim())) {
                serialNode.Nodes.Add("RTURequestDelay", XMLSettingsTree.Serial["RTURequestDelay"].Text + tbReqDelay.Text.Trim()).Checked = true;
            }
            if (!string.IsNullOrEmpty(tbRespTimeout.Text.Trim())) {
                serialNode.Nodes.Add("RTUResponseTimeout", XMLSettingsTree.Serial["RTUResponseTimeout"].Text + tbRespTimeout.Text.Trim()).Checked = true;
            }
            // FillListWithMap fills the template's table. The map node is added only when it
            // returns true.
            if (modbusClientMap.FillListWithMap(XMLSettingsTree.Serial["ModbusClientMap"].Table)) {
                serialNode.Nodes.Add("ModbusClientMap", XMLSettingsTree.Serial["ModbusClientMap"].Text).Checked = true;
            }
            // When nothing was written, serialNode is removed so no empty serial branch stays in
            // the tree.
            if (serialNode.Nodes.Count > 0) {
                serialNode.Expand();
            }
            else {
                serialNode.Remove();
            }
        }

        /// <summary>
        /// Always toggles the list controls. The configure controls change only when a remote
        /// configuration device is set, meaning configModbusDevice is nonzero. Start stays disabled
        /// unless the tab is being enabled and some row's Configure cell reads True.
        /// </summary>
        private void EnableRadioNodesTab(bool bEnable) {
            chkBxAutoRefresh.Enabled = bEnable;
            btnRefreshList.Enabled = bEnable;
            deviceList.Enabled = bEnable;
            if (patriot.RemoteConfig.configModbusDevice != 0) {
                btnConfigure.Enabled = bEnable;
                btnCancel.Enabled = bEnable;
                configProg.Enabled = bEnable;
                configStatus.Enabled = bEnable;
                btnStartConfig.Enabled = false;
                if (bEnable) {
                    foreach (DataGridViewRow r in deviceList.Rows) {
                        // true.ToString() is "True", the same text that bool.ToString() writes
                        // into the last column in UpdateRadioNodesDeviceList.
                        if (r.Cells["Configure"].Value.ToString() == true.ToString()) {
                            btnStartConfig.Enabled = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the tab currently means clearing the node grid.
        /// </summary>
        public void ClearRadioNodesTab() {
            ClearRadioNodesStatus();
        }

        public void ClearRadioNodesStatus() {
            deviceList.Rows.Clear();
        }

        /// <summary>
        /// Builds one grid row per radio node into mbinfo_rows, with colors for RSSI, battery and
        /// check-in health. It then merges the rows into deviceList and shows the node count.
        /// </summary>
        public void UpdateRadioNodesDeviceList() {
            mbinfo_rows.Clear();
            foreach (RadioNode node in patriot.RadioNodes.List) {
                string queriesPerHourString = "";
                int idealMinCheckinTimeSec = 0;
                // Intervals under a minute, or not whole minutes, are shown in seconds (for
                // example 90 gives "90 sec"). 300 is shown as 300 * 0.9 / 60 = "4.5 min". Other
                // whole minutes are shown directly, so 600 gives "10 min".
                if (node.CheckinIntervalSec < 60 || node.CheckinIntervalSec % 60 != 0) {
                    queriesPerHourString = node.CheckinIntervalSec.ToString() + " sec";
                }
                else if (node.CheckinIntervalSec == 300) {
                    queriesPerHourString = ((float)(node.CheckinIntervalSec * 0.9 / 60)).ToString("F1") + " min";
                }
                else {
                    queriesPerHourString = (node.CheckinIntervalSec / 60).ToString() + " min";
                }
                // Integer arithmetic gives interval * 5 / 60 + 2. For example, 600 gives 52, 30
                // gives 4 and 10 gives 2.
                idealMinCheckinTimeSec = (node.CheckinIntervalSec * 5 / 60) + 2;
                Color queriesPerHourColor = Color.LimeGreen;
                Color rssiColor = Color.White;
                // RSSI of -75 or higher is green, -76 to -90 is yellow, and below -90 is red. For
                // example, -80 is yellow.
                if (node.RSSI >= -75) {
                    rssiColor = Color.LimeGreen;
                }
                else if (node.RSSI >= -90) {
                    rssiColor = Color.Yellow;
                }
                else {
                    rssiColor = Color.Red;
                }

                ushort qrhFactor = 0;
                string qphString = "";
                // The health color is computed only when both TTLms and the ideal value are
                // nonzero; otherwise it stays green. qrhFactor is the interval in whole minutes,
                // with a minimum of 1.
                if (node.TTLms != 0 && idealMinCheckinTimeSec != 0) {
                    qphString = node.TTLms.ToString() + "/" + idealMinCheckinTimeSec.ToString();
                    if (node.CheckinIntervalSec < 60) {
                        qrhFactor = 1;
                    }
                    else {
                        qrhFactor = (ushort)(node.CheckinIntervalSec / 60);
                    }
                    // An ideal value of 2 never lowers the color, 3 and 4-5 use fixed cut-offs,
                    // and larger values step down by qrhFactor. For example, at 600 s the ideal is
                    // 52 and the factor 10, giving cut-offs of 21 for red, 31 for orange and 41
                    // for yellow, so a TTLms of 35 is yellow.
                    switch (idealMinCheckinTimeSec) {
                    case 2:
                        break;
                    case 3:
                        if (node.TTLms < 2) {
                            queriesPerHourColor = Color.Orange;
                        }
                        break;
                    case 4:
                    case 5:
                        if (node.TTLms < 2) {
                            queriesPerHourColor = Color.Orange;
                        }
                        else if (node.TTLms < 3) {
                            queriesPerHourColor = Color.Yellow;
                        }
                        break;
                    default:
                        if (node.TTLms < (idealMinCheckinTimeSec - 1) - (3 * qrhFactor)) {
                            queriesPerHourColor = Color.Red;
                        }
                        else if (node.TTLms < (idealMinCheckinTimeSec - 1) - (2 * qrhFactor)) {
                            queriesPerHourColor = Color.Orange;
                        }
                        else if (node.TTLms < (idealMinCheckinTimeSec - 1) - (1 * qrhFactor)) {
                            queriesPerHourColor = Color.Yellow;
                        }
                        break;
                    }
                }
                // The sfReg abbreviation is used, except that device type 16 with "sleeping" in
                // its radio version is shown as A2 MB.
                string nodeName = sfReg.get_device_abbrev_name(node.DeviceType);
                if (16 == node.DeviceType && node.RadioVersionString.Contains("sleeping")) {
                    nodeName = "A2 MB";
                }
                // Cell 0 (Modbus ID) is the key that fillDeviceList matches on. The last cell
                // holds "True" or "False" for whether this node is the remote configuration
                // target.
                string[] rowa = new string[] { node.ModbusID.ToString(),
                                               node.RadioAddress.ToString(),
                                               nodeName,
                                               node.NodeName,
                                               node.RSSI.ToString(),
                                               (node.BatteryMilliVolts / 1000f).ToString("F3"),
                                               queriesPerHourString,
                                               qphString,
                                               node.NodeVersion.ToString(),
                                               node.RadioVersionString,
                                               (node.ModbusID == patriot.RemoteConfig.configModbusDevice).ToString()};
                DataGridViewRow tempRow = new DataGridViewRow();
                {
                    // Creating the cells from deviceList makes them match its columns. Cells 4, 5
                    // and 7 are RSSI, battery and the TTL/ideal pair.
                    tempRow.CreateCells(deviceList, rowa);
                    tempRow.Cells[4].Style.BackColor = rssiColor;
                    tempRow.Cells[5].Style.BackColor = getBatteryCellColor(node.BatteryMilliVolts);
                    tempRow.Cells[7].Style.BackColor = queriesPerHourColor;
                    mbinfo_rows.Add(tempRow);
                }
            }
            fillDeviceList();
            // Shows the number of nodes from this refresh, not the number of grid rows.
            RadioStatusConnectedNodes.Text = mbinfo_rows.Count.ToString();
        }

        /// <summary>
        /// Merges mbinfo_rows into deviceList by the text of cell 0, which keeps the existing grid
        /// rows in place.
        /// </summary>
        private void fillDeviceList() {
            for (int i = 0; i < deviceList.Rows.Count; i++) {
                DataGridViewRow row = deviceList.Rows[i];
                // found stays true only when no new row has the same ID; such rows are removed,
                // and i is decremented so the row shifted into slot i is not skipped.
                bool found = true;
                for (int j = 0; j < mbinfo_rows.Count; j++) {
                    if (row.Cells[0].Value.ToString() == ((DataGridViewRow)mbinfo_rows[j]).Cells[0].Value.ToString()) {
                        found = false;
                        // Every cell but the last is copied, so a row that stays keeps its current
                        // Configure value.
                        for (int k = 0; k < deviceList.Rows[i].Cells.Count - 1; k++) {
                            deviceList.Rows[i].Cells[k].Value = ((DataGridViewRow)mbinfo_rows[j]).Cells[k].Value;
                            deviceList.Rows[i].Cells[k].Style = ((DataGridViewRow)mbinfo_rows[j]).Cells[k].Style;
                        }
                    }
                }
                if (found == true) {
                    deviceList.Rows.RemoveAt(i);
                    i--;
                }
            }
            // New IDs not already in the grid are appended using the prepared row objects.
            for (int i = 0; i < mbinfo_rows.Count; i++) {
                DataGridViewRow row = ((DataGridViewRow)mbinfo_rows[i]);
                bool found = true;
                for (int j = 0; j < deviceList.Rows.Count; j++) {
                    if (row.Cells[0].Value.ToString() == deviceList.Rows[j].Cells[0].Value.ToString()) {
                        found = false;
                        break;
                    }
                }
                if (found == true)
                    deviceList.Rows.Add(row);
            }

            // Re-applies the user's current sort column and direction; with no sort set, the grid
            // is sorted ascending by the device column.
            if (deviceList.SortedColumn == null || deviceList.SortOrder == SortOrder.None)
                deviceList.Sort(deviceList.Columns["device"], ListSortDirection.Ascending);
            else {
                if (deviceList.SortOrder == SortOrder.Descending)
                    deviceList.Sort(deviceList.SortedColumn, ListSortDirection.Descending);
                else
                    deviceList.Sort(deviceList.SortedColumn, ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// At or below 3000 mV is red. For example, 3000 is red and 3001 is white, shown as
        /// "3.001".
        /// </summary>
        private Color getBatteryCellColor(int batteryMilliVolts) {
            if (batteryMilliVolts <= 3000) {
                return Color.Red;
            }
            else
                return Color.White;
        }

        /// <summary>
        /// Refreshes the node list under the busy form using the same loop as polling: console
        /// check, refresh, then grid and log-window updates on the UI thread, repeated until Done
        /// accepts the status.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshRadioNodes() {
            return Task.Factory.StartNew(exeApplyRefreshRadioNodes);
            CommandStatus exeApplyRefreshRadioNodes() {
                CommandStatus stat = CommandStatus.SUCCESS;
                do {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    stat = patriot.GetConsolePrompt();

                    if (stat == CommandStatus.SUCCESS) {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Radio Nodes List");
                        stat = patriot.RadioNodes.Refresh();
                        if (stat == CommandStatus.SUCCESS) {
                            Invoke(new VoidDelegate(UpdateRadioNodesDeviceList));
                            Invoke(new VoidDelegate(logWindow.UpdateGWLogNodesList));
                        }
                    }
                } while (!((bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), new object[1] { stat })));
                return stat;
            }
        }

        /// <summary>
        /// Stops the timer so no second refresh starts mid-pass. Green checkbox text marks an
        /// auto-refresh in progress, and the list is locked meanwhile.
        /// </summary>
        private void SetDeviceListRefreshing() {
            autoRefreshTimer.Stop();
            if (chkBxAutoRefresh.Checked == true)
                chkBxAutoRefresh.ForeColor = Color.Green;
            btnRefreshList.Text = "Refreshing...";
            btnRefreshList.Enabled = false;
            deviceList.Enabled = false;
        }

        /// <summary>
        /// With auto-refresh on, arms a one-shot 10 s timer, so the next pass begins 10 s after
        /// this one ends rather than on a fixed beat.
        /// </summary>
        private void SetDeviceListDoneRefreshing() {
            deviceList.Enabled = true;
            btnRefreshList.Enabled = true;
            btnRefreshList.Text = "Refresh List";
            chkBxAutoRefresh.ForeColor = SystemColors.ControlText;
            if (chkBxAutoRefresh.Checked == true) {
                autoRefreshTimer.Interval = 10000;
                autoRefreshTimer.AutoReset = false;
                autoRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Reconnects if needed, runs the refresh modally, and returns whether any nodes are listed
        /// once the dialog closes. It returns false when not connected.
        /// </summary>
        public bool RefreshModbusDeviceInfo() {
            bool nodesFound = false;
            reconnectTcpOnPause();
            if (patriot.IsConnected) {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshRadioNodes();
                NewBusyWait.ShowDialog(this);
                nodesFound = patriot.RadioNodes.List.Count != 0;
            }
            return nodesFound;
        }

        /// <summary>
        /// Checking the box arms a one-shot 1 s timer for a quick first refresh; unchecking it
        /// stops the timer.
        /// </summary>
        private void autoRefresh_CheckedChanged(object sender, EventArgs e) {
            if (chkBxAutoRefresh.Checked == true) {
                autoRefreshTimer.Stop();
                autoRefreshTimer.Interval = 1000;
                autoRefreshTimer.AutoReset = false;
                autoRefreshTimer.Start();
            }
            else
                autoRefreshTimer.Stop();
        }

        /// <summary>
        /// The timer's Elapsed event is raised on a worker thread, so the work is invoked onto the
        /// UI thread.
        /// </summary>
        private void autoRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            autoRefreshTimer.Stop();
            Invoke(new NullDelegate(autoRefreshRadioNodes));
        }

        /// <summary>
        /// Starts a background refresh only when the console is not locked, the radio-nodes tab is
        /// selected, the form has focus and NewBusyWait's Status is TaskStatus.Created. Otherwise
        /// it retries in 1 s. When disconnected or unchecked, the timer is not re-armed and
        /// auto-refresh stops.
        /// </summary>
        private void autoRefreshRadioNodes() {
            if (patriot.IsConnected && chkBxAutoRefresh.Checked == true) {
                if (!patriot.ConsoleIsLocked && this.tabControl.SelectedTab == this.RadioNodesTab && this.ContainsFocus && NewBusyWait.Status == TaskStatus.Created) {
                    try {
                        AutoRefreshRadioNodesTask();
                    }
                    catch {
                        Debug.WriteLine("ar RadioNodes: exception");
                    }
                }
                else {
                    autoRefreshTimer.Interval = 1000;
                    autoRefreshTimer.AutoReset = false;
                    autoRefreshTimer.Start();
                }
            }
        }


        /// <summary>
        /// Makes a single attempt with no busy form and no console check. The list is re-enabled
        /// and the timer re-armed after the pass, whether or not the refresh succeeded.
        /// </summary>
        private Task<CommandStatus> AutoRefreshRadioNodesTask() {
            return Task.Factory.StartNew(exeRefreshRadioNodesTask);
            CommandStatus exeRefreshRadioNodesTask() {
                Invoke(new VoidDelegate(SetDeviceListRefreshing));
                CommandStatus stat = patriot.RadioNodes.Refresh();
                if (stat == CommandStatus.SUCCESS) {
                    Invoke(new VoidDelegate(UpdateRadioNodesDeviceList));
                    Invoke(new VoidDelegate(logWindow.UpdateGWLogNodesList));
                }
                Invoke(new VoidDelegate(SetDeviceListDoneRefreshing));
                return stat;
            }
        }

        /// <summary>
        /// Same hand-off as the node timer: stop, then run on the UI thread.
        /// </summary>
        private void mbShowAutoRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            mbshowAutoRefreshTimer.Stop();
            Invoke(new NullDelegate(autoRefreshRegisters));
        }

        /// <summary>
        /// AutoRefreshModbusId of 0 means off. The view form is RegisterViewList[id - 1]; for an id
        /// past the array, the gateway's own ID and GWRegisterView are used instead. For example,
        /// with 10 entries, id 12 falls back to the gateway.
        /// </summary>
        private void autoRefreshRegisters() {
            if (patriot.IsConnected && AutoRefreshModbusId != 0) {
                if (!patriot.ConsoleIsLocked && NewBusyWait.Status == TaskStatus.Created) {
                    frmPATRIoT_mbshow showMbRegistersForm;
                    if (AutoRefreshModbusId - 1 < RegisterViewList.Length) {
                        showMbRegistersForm = RegisterViewList[AutoRefreshModbusId - 1];
                    }
                    else {
                        // Reassigned before refreshRegisters so that its ID match re-arms the
                        // timer for the gateway.
                        AutoRefreshModbusId = (int)patriot.ModbusID;
                        showMbRegistersForm = GWRegisterView;
                    }
                    // AutoRefreshIsActive and the green checkbox text mark the pass while it runs,
                    // and both are reset afterwards.
                    AutoRefreshIsActive = true;
                    showMbRegistersForm.chkbxAutoRefresh.ForeColor = Color.Green;
                    regDataList.Clear();
                    if (refreshRegisters(AutoRefreshModbusId)) {
                        try {
                            // The first displayed row is saved before the view is rebuilt and
                            // scrolled back to afterwards. Errors while restoring the scroll are
                            // ignored.
                            int prevIndex = 0;
                            if (showMbRegistersForm.registerTable.Rows.Count > 0 && showMbRegistersForm.registerTable.FirstDisplayedCell != null) {
                                prevIndex = showMbRegistersForm.registerTable.FirstDisplayedCell.RowIndex;
                            }
                            updateAutoRefreshRegisterView();
                            if (showMbRegistersForm.registerTable.FirstDisplayedCell != null && prevIndex != showMbRegistersForm.registerTable.FirstDisplayedCell.RowIndex) {
                                showMbRegistersForm.registerTable.FirstDisplayedScrollingRowIndex = prevIndex;
                            }
                        }
                        catch {
                        }
                    }
                    showMbRegistersForm.chkbxAutoRefresh.ForeColor = Color.Black;
                    AutoRefreshIsActive = false;
                }
                else {
                    // When blocked, the register refresh retries in 1 s; refreshRegisters sets the
                    // interval back to 5 s.
                    mbshowAutoRefreshTimer.Stop();
                    mbshowAutoRefreshTimer.Interval = 1000;
                    mbshowAutoRefreshTimer.Start();
                }
            }
        }

        /// <summary>
        /// Shows the register view for the ID and returns its result. When the ID is the one being
        /// auto-refreshed, the 5 s timer is restarted, which keeps the auto-refresh loop going.
        /// </summary>
        public bool refreshRegisters(int modbusid) {
            bool response = ShowRegisterView(modbusid);
            if (modbusid == AutoRefreshModbusId) {
                mbshowAutoRefreshTimer.Stop();
                mbshowAutoRefreshTimer.Interval = 5000;
                mbshowAutoRefreshTimer.Start();
            }
            return response;
        }

        /// <summary>
        /// The found-nodes result is not used here.
        /// </summary>
        private void btnRefreshList_Click(object sender, EventArgs e) {
            RefreshModbusDeviceInfo();
        }

        /// <summary>
        /// Repaints the resized column so its cell text and colors redraw at the new width.
        /// </summary>
        private void deviceList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            if (e.Column.Index < deviceList.Columns.Count) {
                deviceList.InvalidateColumn(e.Column.Index);
            }
        }
    }
}
