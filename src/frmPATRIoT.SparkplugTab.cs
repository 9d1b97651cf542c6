/*
 * Runs the Sparkplug settings tab of the PATRIoT form and a routine that refreshes the register
 * view. Each edit handler compares its control with the device values held by patriot.SparkPlug.
 * It colours the control yellow for a change, red for an invalid entry, or the normal colour
 * otherwise. btnApplySparkPlug_refresh then enables Apply only while some control is yellow.
 * Button handlers create NewBusyWait, start work that drives it through Control.Invoke, and show
 * it modally; that work loops until NewBusyWait.Done accepts its status. In offline mode, settings
 * move between the controls and a TreeNode tree instead of the device.
 */
using Microsoft.Win32;
using SFCore;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyreMex.Gateway;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        public enum RemoteState
        {
            REMOTE_NONE,
            REMOTE_DISCONNECTED,
            REMOTE_QUERY_MODBUS_DEVICE_INFO,
            REMOTE_WAKEUP,
            REMOTE_WAKEUP_WAIT,
            REMOTE_WAKEUP_CANCEL,
            REMOTE_CONNECTED,
            REMOTE_GOTO_SLEEP
        }

        /// <summary>
        /// Delegate types for Control.Invoke, which runs a call on the UI thread. Their signatures
        /// let background work pass an argument and get a typed result back, as SparkplugReport
        /// does with StringDelegate and TaskDoneDelegate.
        /// </summary>
        private delegate void BoolArgDelegate(bool b);
        private delegate bool BoolDelegate();
        private delegate bool CheckBoxDelegate(CheckBox cb);
        private delegate void ClearTableDelegate(bool clear_style);
        private delegate string ComboBoxDelegate(ComboBox cb);
        private delegate CommandStatus CommandSendDelegate();
        private delegate CommandStatus CommandSendIntDelegate(int value);
        private delegate CommandStatus CommandSendUintDelegate(uint value);
        private delegate DialogResult DialogResultOwnerDelegate(IWin32Window owner);
        private delegate void NullDelegate();
        private delegate bool RadioButtonDelegate(RadioButton rb);
        private delegate RemoteState RemoteStateDelegate(RemoteState state);
        private delegate void RouteEntriesDelegate(List<Routes.RouteEntry> entries);
        private delegate void StringDelegate(string s);
        private delegate bool TaskDoneDelegate(CommandStatus status);
        private delegate string TextBoxDelegate(TextBox tb);
        private delegate void VoidDelegate();

        /// <summary>
        /// Returns true only when the MQTT state is Connected or Disconnected and the user answers
        /// Yes. In any other state it shows the notice as a warning with OK only and returns false.
        /// </summary>
        private bool SparkplugReconnectDialog()
        {
            string msg = "Changes to Sparkplug settings will not take effect until the next MQTT connection.";

            if (patriot.MQTT.State == MQTTPATRIoT.STATE.Connected)
            {
                msg += "\n\nWould you like to reconnect now?";
                frmDialog dlgReconnect = new frmDialog(msg, "Reconnect MQTT?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes == dlgReconnect.ShowDialog(this))
                {
                    return true;
                }
            }
            else if (patriot.MQTT.State == MQTTPATRIoT.STATE.Disconnected)
            {
                msg += "\n\nWould you like to connect now?";
                frmDialog dlgConnect = new frmDialog(msg, "Connect MQTT?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes == dlgConnect.ShowDialog(this))
                {
                    return true;
                }
            }
            else
            {
                frmDialog dlgFail = new frmDialog(msg, "Sparkplug Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dlgFail.ShowDialog(this);
            }

            return false;
        }

        /// <summary>
        /// reconnectTcpOnPause runs before the IsConnected test. Refresh passes false for both
        /// flags, while Apply passes (true, false) and Set Defaults passes (true, true).
        /// </summary>
        private void btnRefreshSparkplug_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();

            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshSparkPlug(false, false);
                NewBusyWait.ShowDialog(this);
            }
        }

        private void btnApplySparkplug_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();

            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshSparkPlug(true, false);
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// SparkplugReport starts its work on a task and returns at once. That work reads
        /// NewBusyWait, so the field must be assigned first. ShowDialog then keeps this form modal
        /// while the worker updates the dialog through Invoke.
        /// </summary>
        private void btnUpdateReportedMetrics_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();

            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                SparkplugReport();
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Only acts when connected or in offline mode. On the first show the map is centred over
        /// this form: with this form at X 100 and width 800 and the map 400 wide, X is 100 + (800 -
        /// 400) / 2 = 300. Offline, the three device buttons are disabled. A minimized map is
        /// restored before it is raised and refreshed.
        /// </summary>
        private void btnOpenSparkplugMap_Click(object sender, EventArgs e)
        {
            if (patriot.IsConnected || offlineMode)
            {
                if (!sparkplugMap.HasBeenShown)
                {
                    sparkplugMap.HasBeenShown = true;
                    sparkplugMap.ShowInTaskbar = true;
                    sparkplugMap.StartPosition = FormStartPosition.Manual;
                    sparkplugMap.Location = new Point(this.Location.X + (this.Width - sparkplugMap.Width) / 2, this.Location.Y + (this.Height - sparkplugMap.Height) / 2);
                }

                sparkplugMap.btnRefreshMetrics.Enabled = !offlineMode;
                sparkplugMap.btnUpdateMetrics.Enabled = !offlineMode;
                sparkplugMap.btnWriteSparkplugMap.Enabled = !offlineMode;

                sparkplugMap.Show();

                if (sparkplugMap.WindowState == FormWindowState.Minimized)
                {
                    sparkplugMap.WindowState = FormWindowState.Normal;
                }

                sparkplugMap.BringToFront();
                sparkplugMap.RefreshSparkplugMap();
            }
        }

        /// <summary>
        /// The task checks the console prompt, asks the device to report, waits one second, reads
        /// the metrics back and fills the reported-metrics view. A failing step skips the rest of
        /// that pass. The sequence repeats while NewBusyWait.Done returns false for the status, and
        /// the task result is the last status.
        /// </summary>
        private Task<CommandStatus> SparkplugReport()
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.SUCCESS;

                do
                {
                    // Each UI access goes through this.Invoke, which blocks this worker until the
                    // UI thread has run the call. The UI thread keeps processing messages while
                    // the busy dialog is shown.
                    this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = patriot.GetConsolePrompt();

                    if (status == CommandStatus.SUCCESS)
                    {
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reporting Metrics");
                        status = patriot.SparkPlug.Report();

                        if (status == CommandStatus.SUCCESS)
                        {
                            Thread.Sleep(1000);

                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Metrics");
                            status = patriot.SparkPlug.RefreshMetrics();

                            if (status == CommandStatus.SUCCESS)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Metrics");
                                this.Invoke(new VoidDelegate(FillSparkplugReportedMetrics));
                            }
                        }
                    }
                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));

                return status;
            });
        }

        /// <summary>
        /// Shows the copy menu only for a right click inside the second column of the focused item.
        /// The ListView is stored in the menu's Tag so that copyToolStripMenuItem_Click knows which
        /// list to copy from.
        /// </summary>
        private void ListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender is ListView && e.Button == MouseButtons.Right)
            {
                ListView lv = sender as ListView;
                if (lv.FocusedItem.SubItems[1].Bounds.Contains(e.Location))
                {
                    copyMenuStrip.Tag = lv;
                    copyMenuStrip.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// One handler serves two sources. From the menu it copies the focused item's second-column
        /// text of the ListView recorded by ListView_MouseClick; from a Label it copies that
        /// label's text.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;

                if (item.GetCurrentParent() is ContextMenuStrip)
                {
                    ContextMenuStrip cms = item.GetCurrentParent() as ContextMenuStrip;
                    if (cms.Tag is ListView)
                    {
                        Clipboard.SetText((cms.Tag as ListView).FocusedItem.SubItems[1].Text);
                    }
                }
            }
            else if (sender is Label)
            {
                Label label = sender as Label;

                Clipboard.SetText(label.Text);
            }
        }

        /// <summary>
        /// Apply needs a connected or paused TCP link and at least one yellow control. Red marks
        /// invalid input and does not count toward enabling Apply.
        /// </summary>
        private void btnApplySparkPlug_refresh()
        {
            btnApplySparkplug.Enabled = (patriot.IsConnected || bTcpConnectionPaused) && 
                (tbGroupID.BackColor == Color.Yellow ||
                tbEdgeNodeID.BackColor == Color.Yellow ||
                cbRequireServerState.BackColor == Color.Yellow ||
                tbPrimaryHostIDList.BackColor == Color.Yellow ||
                tbNodeName.BackColor == Color.Yellow ||
                tbReportInterval.BackColor == Color.Yellow ||
                rbPublishChangedMetrics.BackColor == Color.Yellow ||
                rbPublishAllMetrics.BackColor == Color.Yellow);
        }

        private void tbGroupID_TextChanged(object sender, EventArgs e)
        {
            // '#', '/' and '+' are the MQTT topic level separator and wildcard characters. Text
            // containing any of them is marked red whatever the mode.
            if (tbGroupID.Text.Contains('#') || tbGroupID.Text.Contains('/') || tbGroupID.Text.Contains('+'))
            {
                tbGroupID.BackColor = Color.Red;
            }
            else
            {
                // Yellow marks text that is empty after trimming or differs from
                // Settings.Custom_GroupID. Offline or while disabled, valid text always shows the
                // normal colour.
                if (!offlineMode
                    && tbGroupID.Enabled
                    && (string.IsNullOrEmpty(tbGroupID.Text.Trim()) || patriot.SparkPlug.Settings.Custom_GroupID != tbGroupID.Text.Trim()))
                {
                    tbGroupID.BackColor = Color.Yellow;
                }
                else
                {
                    tbGroupID.BackColor = SystemColors.Window;
                }
            }

            btnApplySparkPlug_refresh();
        }

        private void tbEdgeNodeID_TextChanged(object sender, EventArgs e)
        {
            // Same rules as the Group ID box, but the text is compared with Settings.EdgeNodeID.
            if (tbEdgeNodeID.Text.Contains('#') || tbEdgeNodeID.Text.Contains('/') || tbEdgeNodeID.Text.Contains('+'))
            {
                tbEdgeNodeID.BackColor = Color.Red;
            }
            else
            {
                if (!offlineMode
                    && tbEdgeNodeID.Enabled
                    && (string.IsNullOrEmpty(tbEdgeNodeID.Text.Trim()) || patriot.SparkPlug.Settings.EdgeNodeID != tbEdgeNodeID.Text.Trim()))
                {
                    tbEdgeNodeID.BackColor = Color.Yellow;
                }
                else
                {
                    tbEdgeNodeID.BackColor = SystemColors.Window;
                }
            }

            btnApplySparkPlug_refresh();
        }

        private void cbRequireServerState_CheckedChanged(object sender, EventArgs e)
        {
            // Yellow when the check state differs from the device's RequireServerState. Offline or
            // while disabled, it keeps the normal colour.
            if (!offlineMode
                && cbRequireServerState.Enabled
                && patriot.SparkPlug.Settings.RequireServerState != cbRequireServerState.Checked)
            {
                cbRequireServerState.BackColor = Color.Yellow;
            }
            else
            {
                cbRequireServerState.BackColor = SystemColors.Window;
            }

            btnApplySparkPlug_refresh();
        }

        private void tbPrimaryHostIDList_TextChanged(object sender, EventArgs e)
        {
            string list = string.Empty;
            // Tidies spacing before comparing with Settings.HostIDList. For example, " a , b ,"
            // trims to "a , b ,", splits into "a ", " b " and "", is rebuilt as "a,b,," and
            // TrimEnd gives "a,b". Trailing commas are dropped, but empty entries in the middle
            // stay.
            foreach (string id in tbPrimaryHostIDList.Text.Trim().Split(','))
            {
                list += id.Trim() + ",";
            }

            if (!offlineMode 
                && tbPrimaryHostIDList.Enabled
                && list.TrimEnd(new char[] { ','}) != patriot.SparkPlug.Settings.HostIDList)
            {
                tbPrimaryHostIDList.BackColor = Color.Yellow;
            }
            else
            {
                tbPrimaryHostIDList.BackColor = SystemColors.Window;
            }

            btnApplySparkPlug_refresh();
        }

        private void tbReportInterval_TextChanged(object sender, EventArgs e)
        {
            if (!offlineMode && tbReportInterval.Enabled)
            {
                uint value;
                // A value equal to the device's ReportInterval shows normal even if it is out of
                // range. Otherwise 5 to 43200 inclusive is yellow and anything else is red. So "4"
                // is red, "-1" is red because uint parsing fails, and "60" is yellow unless the
                // device already uses 60.
                if (uint.TryParse(tbReportInterval.Text, out value))
                {
                    if (value == patriot.SparkPlug.ReportInterval)
                    {
                        tbReportInterval.BackColor = SystemColors.Window;
                    }
                    else if (value > 43200 || value < 5)
                    {
                        tbReportInterval.BackColor = Color.Red;
                    }
                    else
                    {
                        tbReportInterval.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    tbReportInterval.BackColor = Color.Red;
                }
            }
            else
            {
                tbReportInterval.BackColor = SystemColors.Window;
            }

            btnApplySparkPlug_refresh();
        }

        private void tbNodeName_TextChanged(object sender, EventArgs e)
        {
            // The text is trimmed before comparing with patriot.SparkPlug.NodeName, so spaces
            // added around the name alone do not mark a change.
            if (!offlineMode && tbNodeName.Enabled && tbNodeName.Text.Trim() != patriot.SparkPlug.NodeName)
            {
                tbNodeName.BackColor = Color.Yellow;
            }
            else
            {
                tbNodeName.BackColor = SystemColors.Window;
            }

            btnApplySparkPlug_refresh();
        }

        private void rbPublishMode_Changed(object sender, EventArgs e)
        {
            // Both radio buttons share this handler and one colour, and the check is gated by
            // publishModePanel.Enabled rather than by either button. Only rbPublishAllMetrics is
            // compared with Settings.PublishAllMetrics. The normal colour here is
            // SystemColors.Control, not Window.
            if (!offlineMode && publishModePanel.Enabled && patriot.SparkPlug.Settings.PublishAllMetrics != rbPublishAllMetrics.Checked)
            {
                rbPublishAllMetrics.BackColor = Color.Yellow;
                rbPublishChangedMetrics.BackColor = Color.Yellow;
            }
            else
            {
                rbPublishAllMetrics.BackColor = SystemColors.Control;
                rbPublishChangedMetrics.BackColor = SystemColors.Control;
            }

            btnApplySparkPlug_refresh();
        }

        // get the path to Acrobat executable from the registry
        private string GetAcrobatExePath()
        {
            try
            {
                // A missing key makes OpenSubKey return null, so the next call in the chain throws
                // NullReferenceException. The empty catch turns that into a fall-through to the
                // next lookup.
                return Registry.LocalMachine.OpenSubKey("Software")
                                            .OpenSubKey("Microsoft")
                                            .OpenSubKey("Windows")
                                            .OpenSubKey("CurrentVersion")
                                            .OpenSubKey("App Paths")
                                            .OpenSubKey("Acrobat.exe")
                                            .GetValue("")
                                            .ToString();
            }
            catch { }

            // if the previous attempt to fetch Acrobat's file path fails, check for free Acrobat reader
            try
            {
                return Registry.LocalMachine.OpenSubKey("Software")
                                            .OpenSubKey("Microsoft")
                                            .OpenSubKey("Windows")
                                            .OpenSubKey("CurrentVersion")
                                            .OpenSubKey("App Paths")
                                            .OpenSubKey("AcroRd32.exe")
                                            .GetValue("")
                                            .ToString();
            }
            catch { }

            // Reached when neither App Paths entry exists. File.Exists then returns false for this
            // empty path, and the caller uses its fallback.
            return string.Empty;
        }

        // use Acrobat exe to open sparkplug specification pdf to the right page
        private void OpenSparkPlugSpecificationToPage(int page)
        {
            try
            {
                Process process = new Process();
                string path = GetAcrobatExePath();

                // The registry path may be empty or stale. Only an existing file is launched with
                // the page in its arguments.
                if (System.IO.File.Exists(path))
                {
                    process.StartInfo.FileName = path; // the path to Acrobat executable
                    process.StartInfo.Arguments = string.Format("/N /S /A \"page={0}\" \"sparkplug-specification-3.0.0.pdf\"", page);
                }
                else // if not installed, just open the pdf in default application
                {
                    // No page argument is passed on this path, so the requested page is not
                    // selected.
                    process.StartInfo.FileName = "\"sparkplug-specification-3.0.0.pdf\"";
                }

                // Any exception from Process.Start is swallowed by the catch below, so a help
                // click may do nothing at all.
                process.Start();
            }
            catch { /* the sparkplug-specification-3.0.0.pdf might be missing from the file system */ }

            return;
        }

        private void groupIDHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each help link opens the specification at a fixed page number that is passed
            // straight through.
            OpenSparkPlugSpecificationToPage(25);
        }

        private void edgeNodeIDHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenSparkPlugSpecificationToPage(26);
        }

        private void requireServerStateHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenSparkPlugSpecificationToPage(53);
        }

        private void sparkplugSpecificationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenSparkPlugSpecificationToPage(1);
        }

        private void tbGroupID_EnabledChanged(object sender, EventArgs e)
        {
            // Each help link is visible only while the control it explains is enabled.
            groupIDHelpLink.Visible = tbGroupID.Enabled;
        }

        private void tbEdgeNodeID_EnabledChanged(object sender, EventArgs e)
        {
            edgeNodeIDHelpLink.Visible = tbEdgeNodeID.Enabled;
        }

        private void cbRequireServerState_EnabledChanged(object sender, EventArgs e)
        {
            requireServerStateHelpLink.Visible = cbRequireServerState.Enabled;
        }

        private void btnSetToDefaultsSparkplug_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();

            if (patriot.IsConnected)
            {
                // The Publish All line is listed only when the gateway supports that setting.
                // Button2 makes No the default button, so pressing Enter does not confirm.
                string msg = "Are you sure you want to set factory defaults?\n\nThe following settings will be restored to their factory default values:\n\n";
                msg += "  -Group ID\n";
                msg += "  -Edge Node ID\n";
                msg += "  -Require Primary Host ONLINE to Publish\n";
                msg += "  -Primary Host ID List\n";
                msg += "  -Node Name\n";
                msg += "  -Report Interval\n";
                
                if (patriot.SupportsSparkplugPublishAll)
                {
                    msg += "  -Publish All Metrics\n";
                }

                frmDialog dlgSetDefaults = new frmDialog(msg, "Set Factory Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (DialogResult.Yes == dlgSetDefaults.ShowDialog(this))
                {
                    NewBusyWait = new frmNewBusyWait(patriot);
                    // Passes true for both flags, where the plain Apply button passes (true,
                    // false).
                    ApplyRefreshSparkPlug(true, true);
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Each setting found under its name in nodes overwrites the matching control; a missing
        /// setting leaves its control unchanged. The names match those written by
        /// saveSparkplugSettingsOffline. Setting Text raises the TextChanged handlers, which
        /// recolour the controls.
        /// </summary>
        public void ApplySparkplugSettingsOffline(TreeNodeCollection nodes)
        {
            string value;

            if (GetSelectedTreeNodeSetting(nodes, "GroupID", out value))
            {
                tbGroupID.Text = value;
            }

            if (GetSelectedTreeNodeSetting(nodes, "EdgeNodeID", out value))
            {
                tbEdgeNodeID.Text = value;
            }

            if (GetSelectedTreeNodeSetting(nodes, "RequireServerState", out value))
            {
                // Only the exact string "Enabled" checks the box; any other stored value,
                // including "Disabled", unchecks it.
                cbRequireServerState.CheckState = value == "Enabled" ? CheckState.Checked : CheckState.Unchecked;
            }

            if (GetSelectedTreeNodeSetting(nodes, "PrimaryHostIDList", out value))
            {
                tbPrimaryHostIDList.Text = value;
            }

            if (GetSelectedTreeNodeSetting(nodes, "NodeName", out value))
            {
                tbNodeName.Text = value;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ReportInterval", out value))
            {
                tbReportInterval.Text = value;
            }

            List<List<string>> table;
            // The map table is passed to sparkplugMap only when a SparkplugMap table was found.
            if (GetSelectedTreeNodeTable(nodes, "SparkplugMap", out table))
            {
                sparkplugMap.FillMapWithList(table);
            }
        }

        /// <summary>
        /// Each non-empty field adds a checked child node. Its key is the setting name, and its
        /// text is the template node's Text from XMLSettingsTree.Sparkplug followed by the trimmed
        /// value. A branch left with no children is removed from its tree; otherwise it is
        /// expanded.
        /// </summary>
        public void saveSparkplugSettingsOffline(TreeNode sparkplugNode)
        {
            if (!string.IsNullOrEmpty(tbGroupID.Text.Trim()))
            {
                sparkplugNode.Nodes.Add("GroupID", XMLSettingsTree.Sparkplug["GroupID"].Text + tbGroupID.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbEdgeNodeID.Text.Trim()))
            {
                sparkplugNode.Nodes.Add("EdgeNodeID", XMLSettingsTree.Sparkplug["EdgeNodeID"].Text + tbEdgeNodeID.Text.Trim()).Checked = true;
            }

            // Indeterminate means there is no value to save. Checked and unchecked are written as
            // "Enabled" and "Disabled", the strings that ApplySparkplugSettingsOffline reads back.
            if (cbRequireServerState.CheckState != CheckState.Indeterminate)
            {
                sparkplugNode.Nodes.Add("RequireServerState", XMLSettingsTree.Sparkplug["RequireServerState"].Text + (cbRequireServerState.Checked ? "Enabled" : "Disabled")).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbPrimaryHostIDList.Text.Trim()))
            {
                sparkplugNode.Nodes.Add("PrimaryHostIDList", XMLSettingsTree.Sparkplug["PrimaryHostIDList"].Text + tbPrimaryHostIDList.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbNodeName.Text.Trim()))
            {
                sparkplugNode.Nodes.Add("NodeName", XMLSettingsTree.Sparkplug["NodeName"].Text + tbNodeName.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbReportInterval.Text.Trim()))
            {
                sparkplugNode.Nodes.Add("ReportInterval", XMLSettingsTree.Sparkplug["ReportInterval"].Text + tbReportInterval.Text.Trim()).Checked = true;
            }

            // FillListWithMap fills the template's Table from the map window. The SparkplugMap
            // node, whose text carries no value, is added only when that call returns true.
            if (sparkplugMap.FillListWithMap(XMLSettingsTree.Sparkplug["SparkplugMap"].Table))
            {
                sparkplugNode.Nodes.Add("SparkplugMap", XMLSettingsTree.Sparkplug["SparkplugMap"].Text).Checked = true;
            }

            if (sparkplugNode.Nodes.Count > 0)
            {
                sparkplugNode.Expand();
            }
            else
            {
                sparkplugNode.Remove();
            }
        }

        /// <summary>
        /// Refreshes the register view for curRegisterView.ModbusID and retries until
        /// NewBusyWait.Done accepts the status. The gateway's own ID gets gateway status and Modbus
        /// registers, plus AGA and Well registers when allowed. Any other ID from 1 to 240 gets
        /// radio node info, Modbus registers and route info. An ID outside 1 to 240 that is not the
        /// gateway's refreshes nothing and keeps the SUCCESS from the console check.
        /// </summary>
        private CommandStatus fu()
        {
            CommandStatus status = CommandStatus.SUCCESS;

            do
            {
                this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                status = patriot.GetConsolePrompt();

                if (status == CommandStatus.SUCCESS)
                {
                    // A good prompt without a connection hands CONNECT_NEEDED to Done instead of
                    // SUCCESS.
                    if (patriot.IsConnected)
                    {
                        if ( (curRegisterView.ModbusID >= 1 && curRegisterView.ModbusID <= 240) || curRegisterView.ModbusID == patriot.ModbusID )
                        {
                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Radio Node");
                            if (patriot.ModbusID != curRegisterView.ModbusID)
                            {
                                status = patriot.RadioNodes.RadioNodeShow(curRegisterView.ModbusID);

                                // continue inside a do-while jumps to the loop condition, so Done
                                // still receives the failing status and decides whether to retry.
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            else
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Gateway Status");
                                status = patriot.RefreshGatewayStatus();
                                
                                if (status != CommandStatus.SUCCESS) continue;
                                this.Invoke(new VoidDelegate(FillInfoStatus));
                            }

                            // The view is filled here with node or gateway data and again after
                            // the register reads. It therefore shows that data even if a register
                            // read below fails.
                            this.Invoke(new VoidDelegate(FillRegisterView));

                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus Registers");
                            status = patriot.ModbusServer.Refresh(curRegisterView.ModbusID);

                            // AGA and Well registers are read only for the gateway's own ID. The
                            // matching checkbox must be ticked, the feature supported and
                            // unlocked, and every earlier read must have succeeded.
                            if (status == CommandStatus.SUCCESS && curRegisterView.cbAGARegisters.Checked && patriot.SupportsAGA && patriot.Crypto.AGA_Unlocked && curRegisterView.ModbusID == patriot.ModbusID)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing AGA Registers");
                                status = patriot.AGA.RefreshRegisters();
                            }

                            if (status == CommandStatus.SUCCESS && curRegisterView.cbWellRegisters.Checked && patriot.SupportsWell && patriot.Crypto.Well_Unlocked && curRegisterView.ModbusID == patriot.ModbusID)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Well Registers");
                                status = patriot.Well.RefreshRegisters();
                            }

                            if (status == CommandStatus.SUCCESS)
                            {
                                this.Invoke(new VoidDelegate(FillRegisterView));
                                this.Invoke(new VoidDelegate(FillRegisterViewRegisters));
                                
                                if (patriot.ModbusID != curRegisterView.ModbusID)
                                {
                                    // A deviceType of 255 is reported to the user as the device
                                    // having timed out of the Gateway. The error box is shown here
                                    // and FAIL goes to Done.
                                    if ((int)curRegisterView.deviceType != 255)
                                    {
                                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Route Info");
                                        // Routes.Refresh is called without an ID, and its result
                                        // is shown through FillRegisterViewRoute only on success.
                                        status = patriot.Routes.Refresh();
                                        if (status == CommandStatus.SUCCESS)
                                        {
                                            this.Invoke(new VoidDelegate(FillRegisterViewRoute));
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Modbus ID " + curRegisterView.ModbusID + " has timed out of the Gateway. Please refresh the Gateway's list of Modbus devices.", "Modbus Device Timed Out", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        status = CommandStatus.FAIL;
                                    }
                                }
                                else
                                {
                                    status = CommandStatus.SUCCESS;
                                }
                            }
                        }
                    }
                    else
                    {
                        status = CommandStatus.CONNECT_NEEDED;
                    }
                }
            }
            while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));

            return status;
        }

    }
}
