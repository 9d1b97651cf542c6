/*
 * Keeps the template dialog's tree of checkable settings consistent and sends the chosen settings
 * either to the parent form offline or to the connected PATRIoT device. Tree event handlers move
 * check state between parents and children, refuse changes on greyed nodes, and enable the load
 * button only while some top-level node is checked. When connected, the load button runs three
 * background tasks in turn (apply, refresh all, reboot), each shown behind a new modal busy-wait
 * form, and goes on only while the previous one returns Completed. Each task repeats its work
 * until the busy-wait form's Done accepts the status, and reaches that form through Invoke. The
 * per-section apply methods read "label<tab>value" node text and return the first device status
 * that is not Completed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;
using System.Drawing;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate : Form
    {
        // returns true if wake on schedule parameters do not match PATRIoT's values
        bool HighlightContractSettings(TreeNodeCollection nodes)
        {
            bool wake_mismatch = false; // used to indicate whether the wake on schedule parameters need to highlighted/require action
            string w_value;
            ushort w_ushort;

            // Check Pre Wake hour
            if (GetTreeNodeSetting(nodes, "Hour", out w_value) &&
                ushort.TryParse(w_value, out w_ushort))
            {
                // Only a present Hour node whose value parses as ushort is compared; a missing
                // node or non-numeric text is skipped and never counts as a mismatch. Example: a
                // template hour of 6 against parentForm.patriot.Contract.hour of 7 turns the node
                // yellow and makes the method return true.
                if (parentForm.patriot.Contract.hour != w_ushort)
                {
                    // Highlighting is never cleared in this method, so a node turned yellow by an
                    // earlier call stays yellow even once the values agree.
                    nodes["Hour"].BackColor = Color.Yellow;
                    wake_mismatch = true;
                }
            }

            // Check Pre Wake Min
            if (GetTreeNodeSetting(nodes, "Minute", out w_value) &&
                ushort.TryParse(w_value, out w_ushort))
            {
                if (parentForm.patriot.Contract.minute != w_ushort)
                {
                    nodes["Minute"].BackColor = Color.Yellow;
                    wake_mismatch = true;
                }
            }

            // True when the hour or the minute differs; both checks always run, so both nodes can
            // be highlighted in one call.
            return wake_mismatch;
        }

        void CheckTreeNode(TreeNodeCollection nodes, string key)
        {
            CheckUncheckTreeNode(nodes, key, true);
        }

        void UncheckTreeNode(TreeNodeCollection nodes, string key)
        {
            CheckUncheckTreeNode(nodes, key, false);
        }

        /// <summary>
        /// Looks the key up by Name in this one collection only, not in its descendants, and an
        /// unknown key does nothing. Assigning Checked raises the tree's check events, so the
        /// BeforeCheck and AfterCheck handlers below can cancel or cascade the change.
        /// </summary>
        void CheckUncheckTreeNode(TreeNodeCollection nodes, string key, bool Checked)
        {
            // Find
            if (nodes.ContainsKey(key))
            {
                // Check/Uncheck
                nodes[key].Checked = Checked;
            }
        }

        void CheckAllTreeNodes(TreeNodeCollection nodes)
        {
            // Check all nodes
            CheckUncheckAllTreeNodes(nodes, true);
        }

        void UncheckAllTreeNodes(TreeNodeCollection nodes)
        {
            // Uncheck all nodes
            CheckUncheckAllTreeNodes(nodes, false);
        }

        /// <summary>
        /// Sets Checked on each node of the collection, then recurses into the Nodes collection of
        /// each child. Each assignment can raise the tree's check events, so a greyed node is
        /// refused when settingsTree_BeforeCheck handles BeforeCheck, and settingsTree_AfterCheck
        /// pushes the value into that node's own children and updates fonts and the load button.
        /// </summary>
        void CheckUncheckAllTreeNodes(TreeNodeCollection nodes, bool Checked)
        {
            // For each node
            foreach (TreeNode node in nodes)
            {
                // Check TreeNode
                node.Checked = Checked;

                // For each child
                foreach (TreeNode child in node.Nodes)
                {
                    // Recursively apply to child nodes
                    CheckUncheckAllTreeNodes(child.Nodes, Checked);
                }
            }
        }

        /// <summary>
        /// Counts only direct members of the collection that are checked; checked grandchildren are
        /// not counted, and an empty collection gives 0. settingsTree_AfterCheck uses it on a
        /// parent's children to decide whether to uncheck the parent, and on the top-level nodes to
        /// enable the load button.
        /// </summary>
        int countCheckedTreeNodes(TreeNodeCollection nodes)
        {
            int i = 0;
            foreach (TreeNode node in nodes)
            {
                if (node.Checked) i++;
            }
            return i;
        }

        /// <summary>
        /// Marks a node as disabled by unchecking it, turning its text GrayText, doing the same to
        /// each child by name, and collapsing it. The uncheck has to come before the colour change,
        /// because settingsTree_BeforeCheck cancels any check change on a node whose ForeColor is
        /// GrayText; in the reverse order the node would stay checked. An unknown key does nothing.
        /// </summary>
        void settingsTree_DisableNode(TreeNodeCollection nodes, string key)
        {
            // Find node
            if (nodes.ContainsKey(key))
            {
                // Uncheck
                nodes[key].Checked = false;

                // Set Grey
                nodes[key].ForeColor = SystemColors.GrayText;

                // For each child
                foreach (TreeNode child in nodes[key].Nodes)
                {
                    // Recursively apply to child nodes
                    settingsTree_DisableNode(nodes[key].Nodes, child.Name);
                }

                // Collapse
                nodes[key].Collapse();
            }
        }

        /// <summary>
        /// Cancels both checking and unchecking of any node whose ForeColor equals
        /// SystemColors.GrayText, as set by settingsTree_DisableNode; this covers code-driven
        /// changes such as Select all as well as clicks, since the colour is the only disabled
        /// marker read here.
        /// </summary>
        private void settingsTree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Disabled items have a grey font
            if (e.Node.ForeColor == SystemColors.GrayText)
            {
                // Prevent node from being checked
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checking makes the node bold and checks its parent if needed; unchecking restores
        /// regular text and unchecks the parent once none of its children is checked. The handler
        /// is detached around the parent change so the parent's own AfterCheck does not run and
        /// cascade its state onto all its children; example: checking Hour under Contract checks
        /// Contract but leaves Minute unchecked. Only the immediate parent is adjusted, not higher
        /// ancestors. Afterwards the node's state is pushed to its children, and the load button is
        /// enabled only while some top-level node is checked.
        /// </summary>
        private void settingsTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Cascade check changes to child nodes
            if (e.Node.Checked)
            {
                // Highlight checked nodes
                e.Node.NodeFont = new Font("Segoe UI Semibold", 9.0f, FontStyle.Bold);

                // Check parent nodes
                if (e.Node.Parent != null && !e.Node.Parent.Checked)
                {
                    // Turn off event handler to prevent recursive behaviors
                    settingsTree.AfterCheck -= new TreeViewEventHandler(settingsTree_AfterCheck);

                    // Check parent node
                    e.Node.Parent.Checked = true;

                    // Highlight checked parent nodes
                    e.Node.Parent.NodeFont = new Font("Segoe UI Semibold", 9.0f, FontStyle.Bold);

                    // Restore event handler
                    settingsTree.AfterCheck += new TreeViewEventHandler(settingsTree_AfterCheck);
                }
            }
            else
            {
                // Return text of unchecked items to regular size
                e.Node.NodeFont = new Font("Segoe UI", 9.0f, FontStyle.Regular);

                // Uncheck parent if no child selected
                if (e.Node.Parent != null && countCheckedTreeNodes(e.Node.Parent.Nodes) == 0 && e.Node.Parent.Checked)
                {
                    // Turn off event handler to prevent recursive behaviors
                    settingsTree.AfterCheck -= new TreeViewEventHandler(settingsTree_AfterCheck);

                    // Uncheck parent node
                    e.Node.Parent.Checked = false;

                    // Return text of unchecked parent nodes to regular size
                    e.Node.Parent.NodeFont = new Font("Segoe UI", 9.0f, FontStyle.Regular);

                    // Restore event handler
                    settingsTree.AfterCheck += new TreeViewEventHandler(settingsTree_AfterCheck);
                }
            }

            // Set children nodes to this node's checked state
            CheckUncheckAllTreeNodes(e.Node.Nodes, e.Node.Checked);

            // disable Save AS button when no node is checked
            btnLoadSettingsTemplateAs.Enabled = (countCheckedTreeNodes(settingsTree.Nodes) > 0) ? true : false;
        }

        private void expandAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            settingsTree.ExpandAll();
            // Expanding every node can push the selected node out of view, so it is scrolled back
            // into view; with no selection nothing is scrolled.
            var SelectedNode = settingsTree.SelectedNode;
            if (SelectedNode != null)
            {
                SelectedNode.EnsureVisible();
            }
        }

        private void collapseAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            settingsTree.CollapseAll();
        }

        private void selectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Goes through CheckUncheckAllTreeNodes, so the check events still run for each node
            // and greyed nodes keep their state when settingsTree_BeforeCheck handles BeforeCheck.
            CheckUncheckAllTreeNodes(settingsTree.Nodes, true);
        }

        private void deselectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CheckUncheckAllTreeNodes(settingsTree.Nodes, false);
        }

        private void btnLoadSettingsTemplateAs_Click(object sender, EventArgs e)
        {
            // A click with no top-level node checked does nothing.
            if (countCheckedTreeNodes(settingsTree.Nodes) > 0)
            {
               
                // Offline, the checked sections are handed to the parent form's offline apply
                // methods and this form closes, with no confirmation, busy-wait form, refresh or
                // reboot.
                if (parentForm.offlineMode)
                {
                    ApplySettingsOfflineTask(settingsTree.Nodes);
                    Close();
                    return;
                }

                // Called before the IsConnected test, which then decides whether anything more
                // happens; when still not connected the click ends without a message.
                parentForm.reconnectTcpOnPause();
                if (patriot.IsConnected)
                {
                    // confirm
                    frmDialog dlg = new frmDialog(
                        "The PATRIoT will need to reboot to apply the selected settings.\n\n" +
                        "Are you sure you want continue?",
                        "Load Selected Settings?",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                    // Any answer other than Yes ends the click with nothing sent.
                    if (DialogResult.Yes == dlg.ShowDialog(this))
                    {
                        // A new busy-wait form is created before the task starts, because the
                        // task's first step invokes DisplayMarquee on parentForm.NewBusyWait;
                        // created afterwards, the task could reach the instance left from an
                        // earlier phase.
                        parentForm.NewBusyWait = new frmNewBusyWait(parentForm.patriot);

                        Task<CommandStatus> apply_settings = ApplySettingsTask(settingsTree.Nodes);

                        // ShowDialog runs a message loop on this thread, which lets the task's
                        // Invoke calls for marquee, messages and Done be processed; reading
                        // apply_settings.Result before it would block this thread while the task
                        // waits on Invoke, and neither could progress.
                        parentForm.NewBusyWait.ShowDialog(this);

                        // Result blocks until the task ends and gives its final status. The phases
                        // run as apply, refresh, reboot, and each later phase starts only when the
                        // device is still connected and the previous phase returned Completed.
                        if (patriot.IsConnected && apply_settings.Result == CommandStatus.Completed)
                        {

                            parentForm.NewBusyWait = new frmNewBusyWait(parentForm.patriot);

                            // RefreshAll(true) returns its own task, which reuses the same
                            // variable and the same busy-wait pattern as the apply phase.
                            apply_settings = parentForm.RefreshAll(true);

                            parentForm.NewBusyWait.ShowDialog(this);

                            if (patriot.IsConnected && apply_settings.Result == CommandStatus.Completed)
                            {
                                Close(); // close the load settings form

                                parentForm.NewBusyWait = new frmNewBusyWait(parentForm.patriot);

                                // RebootTask follows the same loop and Invoke pattern as
                                // ApplySettingsTask.
                                apply_settings = RebootTask();

                                parentForm.NewBusyWait.ShowDialog(this);

                                if (patriot.IsConnected && apply_settings.Result == CommandStatus.Completed)
                                {
                                    // OK is reported only after apply, refresh and reboot all
                                    // complete; any earlier failure skips this assignment.
                                    DialogResult = DialogResult.OK;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Applies the selected settings using a background thread
        public Task<CommandStatus> ApplySettingsTask(TreeNodeCollection nodes)
        {
            // Runs on a background task started with Task.Factory.StartNew; every call on the
            // busy-wait form goes through this.Invoke so it executes on the form's thread.
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.Completed;

                // Each pass shows the marquee, checks the console and applies the checked
                // sections; the whole pass repeats from the console check, resending sections
                // already applied, whenever parentForm.NewBusyWait.Done returns false for the
                // status.
                do
                {
                    // Display marqee
                    this.Invoke(new VoidDelegate(parentForm.NewBusyWait.DisplayMarquee));
                    // Update "wait" form status display
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Checking Console");

                    // If the console check does not complete, no section is applied and its status
                    // goes straight to Done.
                    status = parentForm.patriot.GetConsolePrompt();

                    if (status == CommandStatus.Completed)
                    {
                        // Sections are applied in this fixed order, each looked up by Name key and
                        // skipped when absent or unchecked; only the section's child nodes are
                        // passed on.
                        if (nodes.ContainsKey("Main") && nodes["Main"].Checked)
                        {
                            status = ApplyMainSettings(nodes["Main"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                // In a do-while, continue jumps to the loop condition, so the
                                // first failing section skips all later ones and its status is
                                // handed to Done.
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("Radio") && nodes["Radio"].Checked)
                        {
                            status = ApplyRadioSettings(nodes["Radio"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("Network") && nodes["Network"].Checked)
                        {
                            status = ApplyNetworkSettings(nodes["Network"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("Serial") && nodes["Serial"].Checked)
                        {
                            status = ApplySerialSettings(nodes["Serial"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("MQTT") && nodes["MQTT"].Checked)
                        {
                            status = ApplyMQTTSettings(nodes["MQTT"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("Sparkplug") && nodes["Sparkplug"].Checked)
                        {
                            status = ApplySparkplugSettings(nodes["Sparkplug"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("ModbusTCP") && nodes["ModbusTCP"].Checked)
                        {
                            status = ApplyModbusTCPSettings(nodes["ModbusTCP"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("ModbusRemap") && nodes["ModbusRemap"].Checked)
                        {
                            status = ApplyModbusRemapSettings(nodes["ModbusRemap"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("RemoteShutdown") && nodes["RemoteShutdown"].Checked)
                        {
                            status = ApplyRSDSettings(nodes["RemoteShutdown"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("EtherNetIP") && nodes["EtherNetIP"].Checked)
                        {
                            status = ApplyEIPSettings(nodes["EtherNetIP"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("Well") && nodes["Well"].Checked)
                        {
                            status = ApplyWellsettings(nodes["Well"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("AGA") && nodes["AGA"].Checked)
                        {
                            status = ApplyAGAsettings(nodes["AGA"].Nodes);

                            if (status != CommandStatus.Completed)
                            {
                                continue;
                            }
                        }

                        if (nodes.ContainsKey("Contract") && nodes["Contract"].Checked)
                        {
                            // Contract comes last, so its status reaches the loop condition
                            // without a continue.
                            status = ApplyContractsettings(nodes["Contract"].Nodes);
                        }
                    }
                }
                while (!(bool)this.Invoke(new TaskDoneDelegate(parentForm.NewBusyWait.Done), status));

                // The status of the final pass, which the click handler reads through Result.
                return status;
            });
        }

        /// <summary>
        /// Despite the name, this runs on the calling thread; called from the click handler on the
        /// form's thread, each this.Invoke executes its delegate directly. The same sections, in
        /// the same order as ApplySettingsTask, are handed to apply methods on the parent form or
        /// on its remap, rsd, Well, AGA and Contract members. No status is read between sections.
        /// </summary>
        public void ApplySettingsOfflineTask(TreeNodeCollection nodes)
        {
            if (nodes.ContainsKey("Main") && nodes["Main"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.ApplyMainSettingsOffline), nodes["Main"].Nodes);
            }

            if (nodes.ContainsKey("Radio") && nodes["Radio"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.ApplyRadioSettingsOffline), nodes["Radio"].Nodes);
            }

            if (nodes.ContainsKey("Network") && nodes["Network"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.ApplyNetworkSettingsOffline), nodes["Network"].Nodes);
            }

            if (nodes.ContainsKey("Serial") && nodes["Serial"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.ApplySerialSettingsOffline), nodes["Serial"].Nodes);
            }

            if (nodes.ContainsKey("MQTT") && nodes["MQTT"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.ApplyMQTTSettingsOffline), nodes["MQTT"].Nodes);
            }

            if (nodes.ContainsKey("Sparkplug") && nodes["Sparkplug"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.ApplySparkplugSettingsOffline), nodes["Sparkplug"].Nodes);
            }

            if (nodes.ContainsKey("ModbusTCP") && nodes["ModbusTCP"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.ApplyModbusTCPSettingsOffline), nodes["ModbusTCP"].Nodes);
            }

            if (nodes.ContainsKey("ModbusRemap") && nodes["ModbusRemap"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.remap.ApplyModbusRemapSettingsOffline), nodes["ModbusRemap"].Nodes);
            }

            if (nodes.ContainsKey("RemoteShutdown") && nodes["RemoteShutdown"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.rsd.ApplyRSDSettingsOffline), nodes["RemoteShutdown"].Nodes);
            }

            if (nodes.ContainsKey("EtherNetIP") && nodes["EtherNetIP"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.ApplyEIPSettingsOffline), nodes["EtherNetIP"].Nodes);
            }

            if (nodes.ContainsKey("Well") && nodes["Well"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.Well.ApplyWellSettingsOffline), nodes["Well"].Nodes);
            }

            if (nodes.ContainsKey("AGA") && nodes["AGA"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.AGA.ApplyAGASettingsOffline), nodes["AGA"].Nodes);
            }

            if (nodes.ContainsKey("Contract") && nodes["Contract"].Checked)
            {
                this.Invoke(new TreeNodeCollectionDelegate(parentForm.Contract.ApplyContractSettingsOffline), nodes["Contract"].Nodes);
            }
        }

        // Reboots the device using a background thread
        public Task<CommandStatus> RebootTask()
        {
            // Uses the same do-while as ApplySettingsTask: Reboot is sent again for as long as
            // Done returns false for its status, and the last status becomes the task result.
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.Completed;

                do
                {
                    // Display marqee
                    this.Invoke(new VoidDelegate(parentForm.NewBusyWait.DisplayMarquee));
                    // Update "wait" form status display
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Rebooting PATRIoT");

                    status =patriot.Reboot();

                } while (!(bool)this.Invoke(new TaskDoneDelegate(parentForm.NewBusyWait.Done), status));

                return status;
            });
        }

        // return -- true if node matches key and has a value - value has the content after \t
        bool GetSelectedTreeNodeSetting(TreeNodeCollection nodes, string key, out string value)
        {
            // A setting counts only when its node exists in this collection, is checked and its
            // text holds a tab; the value is the text after the first tab, trimmed, so a node
            // reading "Baud Rate\t 9600 " gives "9600". Any further tabs remain inside the value.
            if (nodes.ContainsKey(key) && nodes[key].Checked && nodes[key].Text.Contains("\t"))
            {
                value = nodes[key].Text.Substring(nodes[key].Text.IndexOf('\t') + 1).Trim();
                return true;
            }
            else
            {
                // Absent or unchecked nodes give an empty string and false, which every caller in
                // this class treats as leaving that setting unchanged.
                value = String.Empty;
                return false;
            }
        }

        /// <summary>
        /// Sends the gateway name and then the Modbus ID, stopping at the first status that is not
        /// Completed; with neither node selected the result is Completed and no command is sent.
        /// </summary>
        CommandStatus ApplyMainSettings(TreeNodeCollection nodes)
        {
            string value;
            CommandStatus status = CommandStatus.Completed;

            // allows the name to not be entered
            if (GetSelectedTreeNodeSetting(nodes, "GWName", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Gateway Name");
                // The name is sent exactly as trimmed from the node text, with no further check
                // here.
                status = patriot.SetGatewayName(value);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            uint uint_value;
            // A ModbusID that does not parse as uint, such as "-1" or "12a", is skipped silently
            // and the status of the name step stands.
            if (GetSelectedTreeNodeSetting(nodes, "ModbusID", out value) &&
                uint.TryParse(value, out uint_value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Gateway Mobus ID");
                status = patriot.SetGatewayID(uint_value);
            }

            return status;
        }

        CommandStatus ApplyRadioSettings(TreeNodeCollection nodes)
        {
            string n_value, g_value;
            uint n_uint, g_uint;
            CommandStatus status = CommandStatus.Completed;

            // Network and Group must both be selected and both parse as uint; if either is missing
            // or non-numeric neither is sent. parentForm.GetOverallNetwork turns the two numbers
            // into the single value passed to SetNetwork.
            if (GetSelectedTreeNodeSetting(nodes, "Network", out n_value) &&
                GetSelectedTreeNodeSetting(nodes, "Group", out g_value) &&
                uint.TryParse(n_value, out n_uint) &&
                uint.TryParse(g_value, out g_uint))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Radio Network");
                status = patriot.Radio.SetNetwork(parentForm.GetOverallNetwork(n_uint, g_uint));
            }

            return status;
        }

        /// <summary>
        /// Sends the network settings in the order below and returns the first status that is not
        /// Completed, so later settings are not sent after a failure; when every step completes,
        /// the last step's status is returned.
        /// </summary>
        CommandStatus ApplyNetworkSettings(TreeNodeCollection nodes)
        {
            CommandStatus status = CommandStatus.Completed;
            string value;

            if (GetSelectedTreeNodeSetting(nodes, "NetworkingEnable", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Networking");
                // Only the exact text "Enabled" means true; "enabled", "Disabled" or any other
                // text sends false. The same rule applies to the DHCP, NTP, web interface and
                // serial port enable nodes.
                status = patriot.Network.SetNetworking((value == "Enabled") ? true : false);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "DHCPEnable", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting DHCP Status");
                status = patriot.Network.SetDHCP((value == "Enabled") ? true : false);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            // The IP address, subnet and default gateway are sent as raw text; no format check
            // happens in this method.
            if (GetSelectedTreeNodeSetting(nodes, "IPAddress", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting IP Address");
                status = patriot.Network.SetIPAddress(value);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "Subnet", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Subnet");
                status = patriot.Network.SetSubnet(value);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "DefaultGW", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Default Gateway");
                status = patriot.Network.SetDefaultGateway(value);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            string value2;
            // The DNS pair is sent only when both servers are selected; selecting DNS1 alone sends
            // nothing.
            if (GetSelectedTreeNodeSetting(nodes, "DNS1", out value) &&
                GetSelectedTreeNodeSetting(nodes, "DNS2", out value2))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting DNS Servers");
                status = patriot.Network.SetDNSServers(value, value2);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "NTPEnable", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting NTP Status");
                status = patriot.Network.SetNTP((value == "Enabled") ? true : false);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            // Unlike DNS, a lone NTPServer1 is still sent, with null as the second server;
            // NTPServer2 selected without NTPServer1 is not sent.
            if (GetSelectedTreeNodeSetting(nodes, "NTPServer1", out value) &&
                GetSelectedTreeNodeSetting(nodes, "NTPServer2", out value2))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting NTP Servers");
                status = patriot.Network.SetNTPServers(value, value2);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }
            else
            {
                if (GetSelectedTreeNodeSetting(nodes, "NTPServer1", out value))
                {
                    // Update "wait" form status display
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting NTP Servers");
                    status = patriot.Network.SetNTPServers(value, null);

                    if (status != CommandStatus.Completed)
                    {
                        return status;
                    }
                }
            }

            int int_value;
            // The sync interval must parse as int, otherwise it is skipped.
            if (GetSelectedTreeNodeSetting(nodes, "NTPSyncInterval", out value) &&
                int.TryParse(value, out int_value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "NTP Sync Interval");
                status = patriot.Network.SetNTPSyncInterval(int_value);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "WebInterfaceEnable", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting HTTP");
                // When every earlier step completed, this result is the method's result.
                status = patriot.Network.SetWeb((value == "Enabled") ? true : false);
            }

            return status;
        }

        /// <summary>
        /// Port1 settings go to port index 0 and Port2 settings to index 1, followed by the RTU
        /// client timings and the client map; the first status that is not Completed is returned.
        /// Mode, protocol and UART text must parse as Port.Mode, Port.Protocol or Port.UART, and
        /// baud rates and timings as uint, otherwise that setting is skipped.
        /// </summary>
        CommandStatus ApplySerialSettings(TreeNodeCollection nodes)
        {
            CommandStatus status = CommandStatus.Completed;
            string value;

            #region PORT1

            if (GetSelectedTreeNodeSetting(nodes, "Port1Enabled", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Port1 State");
                status = patriot.Ports.EnablePort(0, (value == "Enabled") ? true : false);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            // Also reused below as the text buffer for Port2Mode.
            string p1Mode;

            if (GetSelectedTreeNodeSetting(nodes, "Port1Mode", out p1Mode) &&
                Port.Mode.TryParse(p1Mode, out Port.Mode mode))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Port1 Mode");
                status = patriot.Ports.SetMode(0, mode);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "Port1Protocol", out value) &&
                Port.Protocol.TryParse(value, out Port.Protocol p1Protocol))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Port1 Protocol");
                status = patriot.Ports.SetProtocol(0, p1Protocol);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }
            uint uinttmp;
            if (GetSelectedTreeNodeSetting(nodes, "Port1Baud", out value) &&
                uint.TryParse(value, out uinttmp))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Port1 Baud Rate");
                status = patriot.Ports.SetBaudRate(0, uinttmp);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "Port1UART", out value) &&
                Port.UART.TryParse(value, out Port.UART p1UART))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Port1 UART");
                status = patriot.Ports.SetUART(0, p1UART);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }
            #endregion

            #region PORT2

            if (GetSelectedTreeNodeSetting(nodes, "Port2Enabled", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Port2 State");
                status = patriot.Ports.EnablePort(1, (value == "Enabled") ? true : false);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "Port2Mode", out p1Mode) &&
           Port.Mode.TryParse(p1Mode, out Port.Mode p1mode))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Port2 Mode");
                status = patriot.Ports.SetMode(1, p1mode);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "Port2Protocol", out value) &&
                Port.Protocol.TryParse(value, out Port.Protocol p2Protocol))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Port2 Protocol");
                status = patriot.Ports.SetProtocol(1, p2Protocol);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "Port2Baud", out value) &&
                uint.TryParse(value, out uint uintval))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Port2 Baud Rate");
                status = patriot.Ports.SetBaudRate(1, uintval);

                if (status != CommandStatus.Completed)
                {
                    return status;
                }
            }

            // The status message is shown before the parse, so UART text that does not parse shows
            // "Setting Port2 UART" but sends nothing; the three RTU timing settings below follow
            // the same order.
            if (GetSelectedTreeNodeSetting(nodes, "Port2UART", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Port2 UART");
                
                if(Port.UART.TryParse(value,out Port.UART p2UART))
                {
                    status = patriot.Ports.SetUART(1, p2UART);
                    if (status != CommandStatus.Completed)
                    {
                        return status;
                    }
                }
            }

            #endregion

            #region RTU Client

            if (GetSelectedTreeNodeSetting(nodes, "RTUPollingInterval", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting RTU Polling Interval");

                if (uint.TryParse(value, out uint uint_value))
                {
                    status = patriot.ModbusClient.SetPollingInterval(uint_value);

                    if (status != CommandStatus.Completed)
                    {
                        return status;
                    }
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "RTURequestDelay", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting RTU Request Delay");

                if (uint.TryParse(value, out uint uint_value))
                {
                    status = patriot.ModbusClient.SetRequestDelay(uint_value);

                    if (status != CommandStatus.Completed)
                    {
                        return status;
                    }
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "RTUResponseTimeout", out value))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting RTU Response Timeout");

                if (uint.TryParse(value, out uint uint_value))
                {
                    status = patriot.ModbusClient.SetResponseTimeout(uint_value);

                    if (status != CommandStatus.Completed)
                    {
                        return status;
                    }
                }
            }

            List<List<string>> lists_of_strings;

            // parentForm.GetSelectedTreeNodeTable supplies the map rows as lists of strings when
            // the ModbusClientMap node is selected.
            if (parentForm.GetSelectedTreeNodeTable(nodes, "ModbusClientMap", out lists_of_strings))
            {
                // Update "wait" form status display
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus Client Map");

                // FillMapWithList runs on the form's thread through Invoke and reports whether the
                // map was filled; only then is the map written and WriteMap's status returned.
                // When filling fails nothing is written and the status from the earlier steps is
                // returned.
                bool filled = (bool)this.Invoke(new SetListDelegate(parentForm.modbusClientMap.FillMapWithList), lists_of_strings);

                if (filled)
                {
                    status = parentForm.modbusClientMap.WriteMap();
                    return status;
                }
            }

            #endregion

            return status;
        }
    }
}
