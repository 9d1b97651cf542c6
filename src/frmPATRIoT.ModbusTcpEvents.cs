/*
 * Handles the Modbus TCP and MQTT parts of the main form's settings pages. Edit handlers for the
 * server and client fields color each control red when its text won't parse or is out of range,
 * yellow when it differs from the value last read from the device in patriot, and the window color
 * otherwise; they then call btnApplyModbusTCP_Refresh. Polling runs on a pool thread behind a
 * modal frmNewBusyWait dialog. That task starts a poll, waits on waitModbusTCPClientPollCompleted
 * until ModbusTCPClientPollCompleted sets it, and refreshes registers into the virtual list view
 * through RegisterItemsTCP. Offline mode moves settings between the controls and a TreeNode tree,
 * and MQTT helpers enable, clear and fill the MQTT tab.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using SFCore;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {

        #region MODBUS ETHERNET

        /// <summary>
        /// Yellow marks a server enable state that differs from the device's stored ServerEnabled,
        /// so an unapplied edit stands out. Checking it back to the stored state restores the
        /// normal color.
        /// </summary>
        void cbModbusTCPEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (cbModbusTCPEnable.Checked != patriot.ModbusTCP.Settings.ServerEnabled)
            {
                cbModbusTCPEnable.BackColor = Color.Yellow;
            }
            else
            {
                cbModbusTCPEnable.BackColor = SystemColors.Window;
            }

            btnApplyModbusTCP_Refresh();
        }


        /// <summary>
        /// Parses the extra server port as a ushort. Empty text, a negative number or anything over
        /// 65535 fails TryParse and turns the box red. A parsed value equal to the stored
        /// AdditionalPort shows normal, and any other value shows yellow.
        /// </summary>
        void tbAdditionalPort_TextChanged(object sender, EventArgs e)
        {
            ushort result;
            if (ushort.TryParse(tbAdditionalPort.Text, out result))
            {
                if ((result > 65535) || (result < 0))
                {
                    tbAdditionalPort.BackColor = Color.Red;
                }
                else if (result != patriot.ModbusTCP.Settings.AdditionalPort)
                {
                    tbAdditionalPort.BackColor = Color.Yellow;
                }
                else
                {
                    tbAdditionalPort.BackColor = SystemColors.Window;
                }
            }
            else
            {
                tbAdditionalPort.BackColor = Color.Red;
            }

            btnApplyModbusTCP_Refresh();
        }


        /// <summary>
        /// Accepts 100 to 10000 inclusive. "99" or "10001" is red, and "100" is yellow unless the
        /// stored ResponseTimeout_ms is also 100. Text that won't parse as a ushort, such as "" or
        /// "70000", is red too.
        /// </summary>
        void tbResponseTimeout_TextChanged(object sender, EventArgs e)
        {
            ushort result;
            if (ushort.TryParse(tbResponseTimeout.Text, out result))
            {
                if ((result > (ushort)10000) || (result < (ushort)(100)))
                {
                    tbResponseTimeout.BackColor = Color.Red;
                }
                else if (result != patriot.ModbusTCP.Settings.ResponseTimeout_ms)
                {
                    tbResponseTimeout.BackColor = Color.Yellow;
                }
                else
                {
                    tbResponseTimeout.BackColor = SystemColors.Window;
                }
            }
            else
            {
                tbResponseTimeout.BackColor = Color.Red;
            }

            btnApplyModbusTCP_Refresh();
        }


        /// <summary>
        /// When the device lacks Modbus TCP client support this does nothing, not even the Apply
        /// refresh. A disabled checkbox keeps the normal color, so it never shows a pending change.
        /// </summary>
        void cbModbusTCPClientEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (patriot.SupportsModbusTCPClient)
            {
                if (!cbModbusTCPClientEnable.Enabled)
                {
                    cbModbusTCPClientEnable.BackColor = SystemColors.Window;
                }
                else if (cbModbusTCPClientEnable.Checked != patriot.ModbusTCPClient.Enabled)
                {
                    cbModbusTCPClientEnable.BackColor = Color.Yellow;
                }
                else
                {
                    cbModbusTCPClientEnable.BackColor = SystemColors.Window;
                }

                btnApplyModbusTCP_Refresh();
            }

        }


        /// <summary>
        /// Compares the trimmed text with the stored Server, so surrounding spaces alone never mark
        /// the field yellow. In offline mode the field stays normal whatever is typed.
        /// </summary>
        void tbServer_TextChanged(object sender, EventArgs e)
        {
            if (patriot.SupportsModbusTCPClient)
            {
                if (!tbServer.Enabled)
                {
                    tbServer.BackColor = SystemColors.Window;
                }
                else if (!offlineMode && patriot.ModbusTCPClient.Server != tbServer.Text.Trim())
                {
                    tbServer.BackColor = Color.Yellow;
                }
                else
                {
                    tbServer.BackColor = SystemColors.Window;
                }

                btnApplyModbusTCP_Refresh();
            }
        }


        /// <summary>
        /// Uses the same parse and color rule as the server's additional port box, measured against
        /// the client's stored Port. It only runs on devices that support the client.
        /// </summary>
        void tbPort_TextChanged(object sender, EventArgs e)
        {
            if (patriot.SupportsModbusTCPClient)
            {
                ushort result;
                if (ushort.TryParse(tbPort.Text, out result))
                {
                    if ((result > 65535) || (result < 0))
                    {
                        tbPort.BackColor = Color.Red;
                    }
                    else if (result != patriot.ModbusTCPClient.Port)
                    {
                        tbPort.BackColor = Color.Yellow;
                    }
                    else
                    {
                        tbPort.BackColor = SystemColors.Window;
                    }
                }
                else
                {
                    tbPort.BackColor = Color.Red;
                }

                btnApplyModbusTCP_Refresh();
            }
        }


        /// <summary>
        /// The equality test comes before the range test. A stored interval outside 100 to 60000,
        /// say 50, still shows normal when the text matches it. With 1000 stored, "50" is red and
        /// "500" is yellow. Offline or disabled, the box is always normal.
        /// </summary>
        void tbPollingIntervalTCP_TextChanged(object sender, EventArgs e)
        {
            if (!offlineMode && tbPollingIntervalTCP.Enabled)
            {
                uint result;
                if (uint.TryParse(tbPollingIntervalTCP.Text, out result))
                {
                    if (result == patriot.ModbusTCPClient.PollingInterval)
                    {
                        tbPollingIntervalTCP.BackColor = SystemColors.Window;
                    }
                    else if ((result < (uint)(100)) || (result > (uint)(60000)))
                    {
                        tbPollingIntervalTCP.BackColor = Color.Red;
                    }
                    else
                    {
                        tbPollingIntervalTCP.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    tbPollingIntervalTCP.BackColor = Color.Red;
                }
            }
            else
            {
                tbPollingIntervalTCP.BackColor = SystemColors.Window;
            }

            btnApplyModbusTCP_Refresh();
        }


        /// <summary>
        /// The range here is 0 to 5000. With a stored delay of 100, "6000" is red, "250" is yellow
        /// and "100" is normal. Negative or non-numeric text fails uint parsing and is red.
        /// </summary>
        void tbReqDelayTCP_TextChanged(object sender, EventArgs e)
        {
            if (!offlineMode && tbReqDelayTCP.Enabled)
            {
                uint result;
                if (uint.TryParse(tbReqDelayTCP.Text, out result))
                {
                    if (result == patriot.ModbusTCPClient.RequestDelay)
                    {
                        tbReqDelayTCP.BackColor = SystemColors.Window;
                    }
                    else if ((result < (uint)(0)) || (result > (uint)(5000)))
                    {
                        tbReqDelayTCP.BackColor = Color.Red;
                    }
                    else
                    {
                        tbReqDelayTCP.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    tbReqDelayTCP.BackColor = Color.Red;
                }
            }
            else
            {
                tbReqDelayTCP.BackColor = SystemColors.Window;
            }

            btnApplyModbusTCP_Refresh();
        }


        /// <summary>
        /// The range is 100 to 10000, checked after the match with the stored client
        /// ResponseTimeout. So "50" is red only when it differs from the stored value.
        /// </summary>
        void tbRespTimeoutTCP_TextChanged(object sender, EventArgs e)
        {
            if (!offlineMode && tbRespTimeoutTCP.Enabled)
            {
                uint result;
                if (uint.TryParse(tbRespTimeoutTCP.Text, out result))
                {
                    if (result == patriot.ModbusTCPClient.ResponseTimeout)
                    {
                        tbRespTimeoutTCP.BackColor = SystemColors.Window;
                    }
                    else if ((result < (uint)(100)) || (result > (uint)(10000)))
                    {
                        tbRespTimeoutTCP.BackColor = Color.Red;
                    }
                    else
                    {
                        tbRespTimeoutTCP.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    tbRespTimeoutTCP.BackColor = Color.Red;
                }
            }
            else
            {
                tbRespTimeoutTCP.BackColor = SystemColors.Window;
            }

            btnApplyModbusTCP_Refresh();
        }


        /// <summary>
        /// Opens the polling list window when a device is connected or the form is in offline mode.
        /// In neither state the click does nothing.
        /// </summary>
        void btnOpenModbusPollingListTCP_Click(object sender, EventArgs e)
        {
            if (patriot.IsConnected || offlineMode)
            {
                // Only the first showing centers the window over this form; later showings keep
                // wherever the user moved it. Example: this form at (100,100) sized 800x600 with a
                // 400x300 map window gives (100+(800-400)/2, 100+(600-300)/2) = (300,250).
                if (!modbusTCPClientMap.HasBeenShown)
                {
                    modbusTCPClientMap.HasBeenShown = true;
                    modbusTCPClientMap.ShowInTaskbar = true;
                    modbusTCPClientMap.StartPosition = FormStartPosition.Manual;
                    modbusTCPClientMap.Location = new Point(this.Location.X + (this.Width - modbusTCPClientMap.Width) / 2,
                    this.Location.Y + (this.Height - modbusTCPClientMap.Height) / 2);
                }

                // Both buttons are turned off offline and back on otherwise, every time the window
                // is shown.
                modbusTCPClientMap.btnRefreshModbusClient.Enabled = !offlineMode;
                modbusTCPClientMap.btnWriteModbusClientMap.Enabled = !offlineMode;

                modbusTCPClientMap.Show();
                // Show alone leaves a minimized window minimized. Restoring it before BringToFront
                // makes it visible.
                if (modbusTCPClientMap.WindowState == FormWindowState.Minimized)
                {
                    modbusTCPClientMap.WindowState = FormWindowState.Normal;
                }
                modbusTCPClientMap.BringToFront();
                modbusTCPClientMap.RefreshModbusClientMap();

            }
        }


        void btnRunModbusPollingTCP_Click(object sender, EventArgs e)
        {
            // Runs first so that IsConnected is tested after any reconnect this call makes.
            reconnectTcpOnPause();

            if (patriot.IsConnected)
            {
                // The dialog must exist before the task starts, because the task immediately
                // Invokes methods on NewBusyWait. ShowDialog then blocks here while its message
                // loop services those Invoke calls. The returned task is not awaited.
                NewBusyWait = new frmNewBusyWait(patriot, this.waitModbusTCPClientPollCompleted);
                this.PollModbusTCPClientTask();
                this.NewBusyWait.ShowDialog(this);
            }
        }


        /// <summary>
        /// Runs on a pool thread and sends every UI update through Invoke. It repeats the console
        /// check, poll and refresh for as long as the busy dialog's Done returns false.
        /// </summary>
        public Task<CommandStatus> PollModbusTCPClientTask()
        {
            // StartNew with default options runs the loop on a thread-pool thread. Every control
            // access below therefore goes through Invoke, which blocks the worker until the UI
            // thread has run the call.
            Task<CommandStatus> t = Task.Factory.StartNew(() =>
            {
                CommandStatus CmdStatus = CommandStatus.Success;
                bool Done = false;
                do
                {
                    // Each round restarts the marquee, including rounds after a failure.
                    Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));

                    Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new Object[] { "Checking Console" });
                    CmdStatus = patriot.GetConsolePrompt();

                    // A failed console check skips the poll and goes straight to Done with that
                    // failing status.
                    if (CmdStatus == CommandStatus.Success)
                    {
                        Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new Object[] { "Polling Modbus TCP Servers on " + patriot.ModbusTCPClient.Server + ":" + patriot.ModbusTCPClient.Port.ToString() });

                        // Reset comes before StartPoll, not after, so that a signal left from an
                        // earlier poll is cleared while a completion signalled during StartPoll is
                        // not wiped out.
                        this.waitModbusTCPClientPollCompleted.Reset();
                        CmdStatus = patriot.ModbusTCPClient.StartPoll();
                        if (CmdStatus != CommandStatus.Success)
                        {
                            // In a do-while, continue jumps to the while test. Done alone decides
                            // whether a failed start ends the loop or begins another round.
                            Done = (bool)Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), new Object[] { CmdStatus });
                            continue;
                        }

                        // Cancelling is allowed only once a poll is running.
                        Invoke(new BoolArgDelegate(this.NewBusyWait.AllowCancellation), new Object[] { true });
                        // The timeout grows with the polling list: 5000 ms plus, for each entry,
                        // three times the response timeout plus the request delay. With 10
                        // entries, a 1000 ms timeout and a 100 ms delay, the wait is 5000 + 10 *
                        // 1100 * 3 = 38000 ms. On timeout the registers are not refreshed, and
                        // CmdStatus still holds StartPoll's Success.
                        if (this.waitModbusTCPClientPollCompleted.WaitOne(5000 + (patriot.ModbusTCPClient.MapEntries.Count * (int)(patriot.ModbusTCPClient.ResponseTimeout + patriot.ModbusTCPClient.RequestDelay) * 3)))
                        {
                            Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new Object[] { "Refreshing Modbus TCP Client Registers" });
                            CmdStatus = patriot.ModbusTCPClient.RefreshRegisters();
                            if (CmdStatus == CommandStatus.Success)
                            {
                                // FillModbusTCPClientRegisters touches the list view, so it too is
                                // marshalled to the UI thread.
                                Invoke(new VoidDelegate(this.FillModbusTCPClientRegisters));
                            }
                        }
                    }

                    Done = (bool)Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), new Object[] { CmdStatus });

                }
                while (!Done);

                // The status returned is the one from the last round, which Done accepted.
                return CmdStatus;
            });

            return t;
        }

        /// <summary>
        /// Setting the wait handle lets the polling task's WaitOne return true, so it goes on to
        /// refresh the registers instead of timing out.
        /// </summary>
        void ModbusTCPClientPollCompleted(object sender, EventArgs e)
        {
            this.waitModbusTCPClientPollCompleted.Set();
        }


        /// <summary>
        /// Rebuilds RegisterItemsTCP, the backing store of the virtual list, from the client's map
        /// entries: one row of name, slave ID, base address, register type and value each. When
        /// disconnected no rows are added and the list shrinks to nothing. Slave IDs that clash
        /// with the device's own Modbus ID or a radio node's ID are colored red and gathered into
        /// duplicateModbusIdErrorMessageTCP.
        /// </summary>
        public void FillModbusTCPClientRegisters()
        {
            RegisterItemsTCP.Clear();
            if (patriot.IsConnected)
            {
                List<int> sIdsTCP = new List<int>();
                foreach (SFCore.ModbusTCPClient.MapEntry mapEntry in patriot.ModbusTCPClient.MapEntries)
                {
                    ListViewItem lvi = new ListViewItem(new string[]{mapEntry.Name,
                                                                     mapEntry.Path.SlaveID.ToString(),
                                                                     mapEntry.Path.BaseAddressToString,
                                                                     mapEntry.Path.RegisterType.ToString(),
                                                                     mapEntry.Value});

                    // Without this, the item's own style overrides the per-cell colors set on the
                    // ID and value cells below.
                    lvi.UseItemStyleForSubItems = false;
                    if (patriot.ModbusTCPClient.Enabled)
                    {
                        // Cell 4 is the value column. A failed read replaces the value with
                        // "Error" on red.
                        if (mapEntry.Error)
                        {
                            lvi.SubItems[4].BackColor = Color.Red;
                            lvi.SubItems[4].Text = "Error";
                        }

                        // The device's own ID is checked first, and a match skips the radio node
                        // scan.
                        if (patriot.ModbusID == mapEntry.Path.SlaveID)
                        {
                            sIdsTCP.Add((int)patriot.ModbusID);
                            lvi.SubItems[1].ForeColor = Color.Red;
                        }
                        else
                        {
                            // Scans radio nodes until the first one sharing the entry's slave ID.
                            // Each non-matching node passed before it sets the ID cell to black; a
                            // match turns it red and stops the scan.
                            foreach (RadioNode radioNode in patriot.RadioNodes.List)
                            {
                                if (radioNode.ModbusID == mapEntry.Path.SlaveID)
                                {
                                    sIdsTCP.Add((int)radioNode.ModbusID);
                                    lvi.SubItems[1].ForeColor = Color.Red;
                                    break;
                                }
                                else
                                {
                                    lvi.SubItems[1].ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With the client disabled, values read "Offline" and no duplicate check
                        // is made.
                        lvi.SubItems[4].Text = "Offline";
                    }
                    RegisterItemsTCP.Add(lvi);
                }

                // Example: IDs collected as 7, 3, 7 are sorted and de-duplicated to 3 and 7, and
                // the message lists "3, 7". The tab at index 4 is selected whenever any duplicate
                // is found.
                if (sIdsTCP.Count > 0)
                {
                    tabControl.SelectedIndex = 4;
                    sIdsTCP.Sort();
                    List<int> sIdsTCPUnique = sIdsTCP.Distinct<int>().ToList<int>();
                    string myStrTCP = string.Join(", ", sIdsTCPUnique);
                    // The message is assigned afresh, not appended to, each time duplicates are
                    // found.
                    this.duplicateModbusIdErrorMessageTCP = "Modbus ID(s) that appear in Radio Nodes may not be duplicated in Modbus TCP devices.\r\n\r\n";
                    this.duplicateModbusIdErrorMessageTCP += "Change the following Modbus ID(s) in the Modbus TCP Client Polling List:\r\n" + myStrTCP;
                }
            }

            modbusTCPClientRegisters.BeginUpdate();

            // The list is about to shrink. When the top row's index minus the removed count is at
            // or below zero, the view is scrolled to row 0 first. Example: a size of 20 shrinking
            // to 12 gives a difference of 8, and a top index of 5 gives 5 - 8 = -3, so row 0 is
            // shown. Any exception here also falls back to row 0.
            if ((RegisterItemsTCP.Count < modbusTCPClientRegisters.VirtualListSize) && (RegisterItemsTCP.Count > 0))
            {
                try
                {
                    if (modbusTCPClientRegisters.TopItem != null)
                    {
                        int difference = modbusTCPClientRegisters.VirtualListSize - RegisterItemsTCP.Count;

                        if ((modbusTCPClientRegisters.TopItem.Index - difference) <= 0)
                        {
                            modbusTCPClientRegisters.EnsureVisible(0);
                        }
                    }
                }
                catch
                {
                    modbusTCPClientRegisters.EnsureVisible(0);
                }
            }

            // The size is set only after the rows exist, because the list view asks
            // RetrieveVirtualItem for indices below this size.
            modbusTCPClientRegisters.VirtualListSize = RegisterItemsTCP.Count;

            // Auto-resizing is skipped while the form is minimized. Resizing content first and
            // then to the header lets the header width win.
            // for Mono: it sizes these columns by enumerating the items, which a virtual list throws on
            if (this.WindowState != FormWindowState.Minimized && Type.GetType("Mono.Runtime") == null)
            {
                modbusTCPClientRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                modbusTCPClientRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            // Forces the visible rows to repaint with the new data even when the count is
            // unchanged.
            modbusTCPClientRegisters.Invalidate();
            modbusTCPClientRegisters.EndUpdate();
        }


        /// <summary>
        /// Empties the virtual list without touching device data, then sizes columns under the same
        /// conditions as FillModbusTCPClientRegisters.
        /// </summary>
        public void ClearModbusTCPClientRegisters()
        {
            RegisterItemsTCP.Clear();

            modbusTCPClientRegisters.BeginUpdate();

            modbusTCPClientRegisters.VirtualListSize = RegisterItemsTCP.Count;

            // for Mono: it sizes these columns by enumerating the items, which a virtual list throws on
            if (this.WindowState != FormWindowState.Minimized && Type.GetType("Mono.Runtime") == null)
            {
                modbusTCPClientRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                modbusTCPClientRegisters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            modbusTCPClientRegisters.Invalidate();
            modbusTCPClientRegisters.EndUpdate();
        }


        /// <summary>
        /// Supplies row e.ItemIndex from RegisterItemsTCP. An index at or beyond its count leaves
        /// e.Item unset.
        /// </summary>
        void modbusTCPClientRegisters_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (e.ItemIndex < RegisterItemsTCP.Count)
            {
                e.Item = RegisterItemsTCP[e.ItemIndex];
            }
        }

        /// <summary>
        /// Asks for confirmation with Button2 as the default button. Only after Yes is a busy
        /// dialog created, ApplyRefreshModbusTCP(true, true) called and the dialog shown modally.
        /// </summary>
        void btnSetToDefaultsModbusTCP_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();

            if (patriot.IsConnected)
            {
                frmDialog warningDialog = new frmDialog("Are you sure you want to set factory defaults?" +
                    "\n\nThe following settings will be restored to their factory default values:" +
                    "\n\n" +
                    "  -Server Enabled\n" +
                    "  -Additional Port\n" +
                    "  -Response Timeout\n" +
                    "  -Client Enabled\n" +
                    "  -Client Server\n" +
                    "  -Modbus TCP Client Polling Interval\n" +
                    "  -Modbus TCP Client Request Delay\n" +
                    "  -Modbus TCP Client Response Timeout\n" +
                    "  -Modbus TCP Client Polling List\n",
                    "Set Factory Defaults?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (DialogResult.Yes == warningDialog.ShowDialog(this))
                {
                    NewBusyWait = new frmNewBusyWait(patriot);
                    ApplyRefreshModbusTCP(true, true);
                    NewBusyWait.ShowDialog(this);
                }
            }
        }


        /// <summary>
        /// Loads offline settings from the selected tree nodes into the controls. Each key is
        /// applied only when GetSelectedTreeNodeSetting returns true, so a missing key leaves its
        /// control unchanged. Setting Text raises TextChanged whenever the text actually changes.
        /// </summary>
        public void ApplyModbusTCPSettingsOffline(TreeNodeCollection nodes)
        {
            if (patriot.SupportsModbusTCPClient)
            {
                string value;
                if (GetSelectedTreeNodeSetting(nodes, "TCPEnable", out value))
                {
                    // Only the exact string "Enabled" checks the box; any other value unchecks it.
                    cbModbusTCPEnable.CheckState = (value == "Enabled") ? CheckState.Checked : CheckState.Unchecked;
                }

                if (GetSelectedTreeNodeSetting(nodes, "TCPAddlPort", out value))
                {
                    tbAdditionalPort.Text = value;
                }

                if (GetSelectedTreeNodeSetting(nodes, "TCPTimeout", out value))
                {
                    tbResponseTimeout.Text = value;
                }

                if (GetSelectedTreeNodeSetting(nodes, "TCPClientEnabled", out value))
                {
                    cbModbusTCPClientEnable.CheckState = (value == "Enabled") ? CheckState.Checked : CheckState.Unchecked;
                }

                if (GetSelectedTreeNodeSetting(nodes, "TCPServerHostname", out value))
                {
                    tbServer.Text = value;
                }

                if (GetSelectedTreeNodeSetting(nodes, "TCPServerPort", out value))
                {
                    tbPort.Text = value;
                }

                if (GetSelectedTreeNodeSetting(nodes, "TCPPollingInterval", out value))
                {
                    tbPollingIntervalTCP.Text = value;
                }

                if (GetSelectedTreeNodeSetting(nodes, "TCPRequestDelay", out value))
                {
                    tbReqDelayTCP.Text = value;
                }

                if (GetSelectedTreeNodeSetting(nodes, "TCPResponseTimeout", out value))
                {
                    tbRespTimeoutTCP.Text = value;
                }

                List<List<string>> table;
                // The polling list arrives as a table of string rows and is handed to the map
                // window as a whole.
                if (GetSelectedTreeNodeTable(nodes, "ModbusTCPClientMap", out table))
                {
                    modbusTCPClientMap.FillMapWithList(table);
                }
            }
        }

        /// <summary>
        /// Writes the current control values as checked child nodes of tcpNode. Each node's text is
        /// the template text from XMLSettingsTree.ModbusTCP followed by the value. An indeterminate
        /// checkbox or a blank field adds no node. If nothing was added, tcpNode removes itself
        /// from its tree; otherwise it is expanded.
        /// </summary>
        public void saveModbusTCPSettingsOffline(TreeNode tcpNode)
        {
            if (patriot.SupportsModbusTCPClient)
            {
                if (cbModbusTCPEnable.CheckState != CheckState.Indeterminate)
                {
                    tcpNode.Nodes.Add("TCPEnable", XMLSettingsTree.ModbusTCP["TCPEnable"].Text + (cbModbusTCPEnable.Checked ? "Enabled" : "Disabled")).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbAdditionalPort.Text.Trim()))
                {
                    tcpNode.Nodes.Add("TCPAddlPort", XMLSettingsTree.ModbusTCP["TCPAddlPort"].Text + tbAdditionalPort.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbResponseTimeout.Text.Trim()))
                {
                    tcpNode.Nodes.Add("TCPTimeout", XMLSettingsTree.ModbusTCP["TCPTimeout"].Text + tbResponseTimeout.Text.Trim()).Checked = true;
                }

                if (cbModbusTCPClientEnable.CheckState != CheckState.Indeterminate)
                {
                    tcpNode.Nodes.Add("TCPClientEnabled", XMLSettingsTree.ModbusTCP["TCPClientEnabled"].Text + (cbModbusTCPClientEnable.Checked ? "Enabled" : "Disabled")).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbServer.Text))
                {
                    tcpNode.Nodes.Add("TCPServerHostname", XMLSettingsTree.ModbusTCP["TCPServerHostname"].Text + tbServer.Text).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbPort.Text))
                {
                    tcpNode.Nodes.Add("TCPServerPort", XMLSettingsTree.ModbusTCP["TCPServerPort"].Text + tbPort.Text).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbPollingIntervalTCP.Text.Trim()))
                {
                    tcpNode.Nodes.Add("TCPPollingInterval", XMLSettingsTree.ModbusTCP["TCPPollingInterval"].Text + tbPollingIntervalTCP.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbReqDelayTCP.Text.Trim()))
                {
                    tcpNode.Nodes.Add("TCPRequestDelay", XMLSettingsTree.ModbusTCP["TCPRequestDelay"].Text + tbReqDelayTCP.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbRespTimeoutTCP.Text.Trim()))
                {
                    tcpNode.Nodes.Add("TCPResponseTimeout", XMLSettingsTree.ModbusTCP["TCPResponseTimeout"].Text + tbRespTimeoutTCP.Text.Trim()).Checked = true;
                }

                // FillListWithMap fills the template's table from the map window. The node is
                // added only when that call returns true, and its text carries no value because
                // the data lives in the table.
                if (modbusTCPClientMap.FillListWithMap(XMLSettingsTree.ModbusTCP["ModbusTCPClientMap"].Table))
                {
                    tcpNode.Nodes.Add("ModbusTCPClientMap", XMLSettingsTree.ModbusTCP["ModbusTCPClientMap"].Text).Checked = true;
                }

                if (tcpNode.Nodes.Count > 0)
                {
                    tcpNode.Expand();
                }
                else
                {
                    tcpNode.Remove();
                }
            }
        }

        #endregion MODBUS ETHERNET


        #region MQTT

        /// <summary>
        /// The reconnect, refresh and defaults buttons also need online mode. The broker fields for
        /// all three sets are enabled only when the FenleTec cloud option is not selected.
        /// </summary>
        void EnableMQTTSettings(bool bEnable)
        {
            btnSetToDefaultsMQTT.Enabled = bEnable && !offlineMode;
            btnRefreshMQTT.Enabled = bEnable && !offlineMode;
            btnApplyMQTT_refresh();

            btnReconnectMQTT.Enabled = bEnable && !offlineMode;

            // The enable checkbox and the cloud choice depend only on bEnable, so they stay
            // editable offline.
            cbMQTTEnable.Enabled = bEnable;

            rbFenleTecCloud.Enabled = bEnable;
            rbCustomCloud.Enabled = bEnable;

            tbBrokerHostname1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbBrokerPort1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbUsername1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbPassword1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbClientID1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbKeepalive1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboQoS1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboTLSLevel1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboTLSCertificate1.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbBrokerHostname2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbBrokerPort2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbUsername2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbPassword2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbClientID2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbKeepalive2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboQoS2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboTLSLevel2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboTLSCertificate2.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbBrokerHostname3.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbBrokerPort3.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbUsername3.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbPassword3.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbClientID3.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbKeepalive3.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboQoS3.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboTLSLevel3.Enabled = bEnable && !rbFenleTecCloud.Checked;
            comboTLSCertificate3.Enabled = bEnable && !rbFenleTecCloud.Checked;

            // Certificate management likewise follows bEnable alone, whatever the cloud option and
            // mode.
            btnManageTLSCertificates.Enabled = bEnable;
        }

        /// <summary>
        /// Puts the same placeholder text into every status field and hides the reconnect button;
        /// ClearMQTTTab passes "--".
        /// </summary>
        void ClearMQTTStatus(string status)
        {
            tbMQTTState.Text = status;
            btnReconnectMQTT.Visible = false;
            tbBrokerHostname.Text = status;
            tbBrokerAddress.Text = status;
            tbTLSEncryption.Text = status;
            tbTLSCertificate.Text = status;
            tbQoS.Text = status;
            tbKeepalive.Text = status;
        }

        /// <summary>
        /// Resets every setting control to an empty or unselected state; the three broker sets are
        /// cleared identically. Each BackColor line follows its value change, so any color a change
        /// handler applies during the value change is overwritten.
        /// </summary>
        void ClearMQTTSettings()
        {
            cbMQTTEnable.Checked = false;
            cbMQTTEnable.BackColor = SystemColors.Control;

            rbFenleTecCloud.Checked = false;
            rbFenleTecCloud.BackColor = SystemColors.Control;

            rbCustomCloud.Checked = false;
            rbCustomCloud.BackColor = SystemColors.Control;

            tbBrokerHostname1.Text = string.Empty;
            tbBrokerHostname1.BackColor = SystemColors.Window;
            tbBrokerPort1.Text = string.Empty;
            tbBrokerPort1.BackColor = SystemColors.Window;
            tbUsername1.Text = string.Empty;
            tbUsername1.BackColor = SystemColors.Window;
            tbPassword1.Text = string.Empty;
            tbPassword1.BackColor = SystemColors.Window;
            tbClientID1.Text = string.Empty;
            tbClientID1.BackColor = SystemColors.Window;
            tbKeepalive1.Text = string.Empty;
            tbKeepalive1.BackColor = SystemColors.Window;
            // SelectedIndex -1 leaves the combo with no selection.
            comboQoS1.SelectedIndex = -1;
            comboQoS1.BackColor = SystemColors.Window;
            comboTLSLevel1.SelectedIndex = -1;
            comboTLSLevel1.BackColor = SystemColors.Window;
            comboTLSCertificate1.SelectedIndex = -1;
            comboTLSCertificate1.BackColor = SystemColors.Window;

            tbBrokerHostname2.Text = string.Empty;
            tbBrokerHostname2.BackColor = SystemColors.Window;
            tbBrokerPort2.Text = string.Empty;
            tbBrokerPort2.BackColor = SystemColors.Window;
            tbUsername2.Text = string.Empty;
            tbUsername2.BackColor = SystemColors.Window;
            tbPassword2.Text = string.Empty;
            tbPassword2.BackColor = SystemColors.Window;
            tbClientID2.Text = string.Empty;
            tbClientID2.BackColor = SystemColors.Window;
            tbKeepalive2.Text = string.Empty;
            tbKeepalive2.BackColor = SystemColors.Window;
            comboQoS2.SelectedIndex = -1;
            comboQoS2.BackColor = SystemColors.Window;
            comboTLSLevel2.SelectedIndex = -1;
            comboTLSLevel2.BackColor = SystemColors.Window;
            comboTLSCertificate2.SelectedIndex = -1;
            comboTLSCertificate2.BackColor = SystemColors.Window;

            tbBrokerHostname3.Text = string.Empty;
            tbBrokerHostname3.BackColor = SystemColors.Window;
            tbBrokerPort3.Text = string.Empty;
            tbBrokerPort3.BackColor = SystemColors.Window;
            tbUsername3.Text = string.Empty;
            tbUsername3.BackColor = SystemColors.Window;
            tbPassword3.Text = string.Empty;
            tbPassword3.BackColor = SystemColors.Window;
            tbClientID3.Text = string.Empty;
            tbClientID3.BackColor = SystemColors.Window;
            tbKeepalive3.Text = string.Empty;
            tbKeepalive3.BackColor = SystemColors.Window;
            comboQoS3.SelectedIndex = -1;
            comboQoS3.BackColor = SystemColors.Window;
            comboTLSLevel3.SelectedIndex = -1;
            comboTLSLevel3.BackColor = SystemColors.Window;
            comboTLSCertificate3.SelectedIndex = -1;
            comboTLSCertificate3.BackColor = SystemColors.Window;
        }

        void ClearMQTTTab()
        {
            ClearMQTTStatus("--");
            ClearMQTTSettings();
        }

        /// <summary>
        /// Does nothing in offline mode, so the fields keep whatever they held.
        /// </summary>
        void FillMQTTStatus()
        {
            if (!offlineMode)
            {
                if (patriot.MQTT.MQTTClientEnabled)
                {
                    // The elapsed time is the device-reported StateElapsed plus the local time
                    // since it was last synced. For example, 600 s reported and 30 s since the
                    // sync shows 630 s, formatted by SFCore.TimeSpan.
                    tbMQTTState.Text = patriot.MQTT.StateString + " (" + (patriot.MQTT.StateElapsed.Add(new SFCore.TimeSpan(DateTime.Now - patriot.MQTT.StateElapsedLastSynced))).ToString() + ")";
                }
                else
                {
                    tbMQTTState.Text = "MQTT Client Disabled";
                }

                // Broker details are shown only while associated or connecting; any other state
                // puts "--" in every field.
                if ((patriot.MQTT.State == SFCore.MQTTPATRIoT.STATE.ASSOCIATED) || (patriot.MQTT.State == SFCore.MQTTPATRIoT.STATE.CONNECTING))
                {
                    // When the hostname is not custom, the cloud label replaces both hostname and
                    // address.
                    if (patriot.MQTT.HostnameIsCustom)
                    {
                        tbBrokerHostname.Text = patriot.MQTT.Hostname;
                        tbBrokerAddress.Text = patriot.MQTT.IPAddress.ToString() + ":" + patriot.MQTT.Port.ToString();
                    }
                    else
                    {
                        tbBrokerHostname.Text = "FenleTec Cloud";
                        tbBrokerAddress.Text = "FenleTec Cloud";
                    }
                    tbTLSEncryption.Text = patriot.MQTT.TLSLevelString;
                    // The security tag enum is cast to an index into TLSSecurityTagStrings.
                    tbTLSCertificate.Text = SFCore.MQTTPATRIoT.TLSSecurityTagStrings[(int)patriot.MQTT.TLSSecurityTag];
                    tbQoS.Text = patriot.MQTT.QoSString;
                    tbKeepalive.Text = new SFCore.TimeSpan((int)patriot.MQTT.Keepalive).ToString();
                }
                else
                {
                    tbBrokerHostname.Text = "--";
                    tbBrokerAddress.Text = "--";
                    tbTLSEncryption.Text = "--";
                    tbTLSCertificate.Text = "--";
                    tbQoS.Text = "--";
                    tbKeepalive.Text = "--";
                }

                // The button is offered only when the client is enabled, the network is enabled
                // and the state is DISCONNECTED.
                this.btnReconnectMQTT.Text = "Connect";
                this.btnReconnectMQTT.Visible = this.patriot.MQTT.MQTTClientEnabled && this.patriot.Network.Enabled && (patriot.MQTT.State == SFCore.MQTTPATRIoT.STATE.DISCONNECTED);


            }
        }


        /// <summary>
        /// Offline mode leaves the controls as they are.
        /// </summary>
        void FillMQTTSettings()
        {
            if (!offlineMode)
            {
                cbMQTTEnable.Checked = patriot.MQTT.MQTTClientEnabled;
                // Assigning the value Checked already holds raises no CheckedChanged. The handler
                // is therefore called directly, so the checkbox's dependent state is refreshed in
                // every case.
                cbMQTTEnable_CheckedChanged(this, new EventArgs());

                rbFenleTecCloud.Checked = patriot.MQTT.Credentials.HostnameIsSFCloud();
                rbCustomCloud.Checked = patriot.MQTT.Credentials.HostnameIsCustom();
                // One explicit call covers both radio buttons, after both have been set.
                rbCloud_CheckedChanged(this, new EventArgs());
            }
        }

        #endregion MQTT
    }

}
