/*
 * Lets the user pick a saved settings XML file, shows it as a checkable tree of setting groups,
 * and, when connected to a gateway, colours yellow each setting whose file value differs from the
 * device's current value. When the form is first shown it opens a file dialog in the
 * saved-settings folder, and cancelling closes the form. Otherwise, when online, the parent form
 * refreshes device values behind a modal busy dialog before XMLSettingsTree fills the tree, and
 * each group present in the file is ticked, expanded and passed to its Highlight method. Each
 * Highlight method reads child values through GetTreeNodeSetting or GetTreeNodeTable and compares
 * them with the PATRIoT object or the parent form's maps. It colours each mismatching child and
 * returns whether any differed, so the caller can colour the group header too. Offline, no
 * comparison or disabling happens and the load button shows a different caption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate : Form
    {
        /// <summary>
        /// The owning form. This form reads its offlineMode flag, drives its RefreshAll and busy
        /// dialog, and compares against its modbusClientMap, sparkplugMap and modbusTCPClientMap
        /// tables and its GetNetwork helpers.
        /// </summary>
        private frmPATRIoT parentForm;
        /// <summary>
        /// Device model the Highlight methods compare the file against. Online, the values it holds
        /// at that point are the ones the parent form's refresh left in it.
        /// </summary>
        private PATRIoT patriot;

        private System.ComponentModel.IContainer components;
        private Label lblSelectSettings;
        private Button btnLoadSettingsTemplateAs;
        /// <summary>
        /// Holds the loaded file as top-level group nodes such as Main, Radio and Network, each
        /// with setting nodes. Both levels are looked up by key, and every ContainsKey and indexer
        /// below depends on those names.
        /// </summary>
        private TreeViewEx settingsTree;
        private LinkLabel expandAll;
        private LinkLabel collapseAll;
        /// <summary>
        /// File picker opened from the Shown handler. Its FileName is the path later passed to
        /// XMLSettingsTree.ReadXMLToSettingsTree.
        /// </summary>
        private OpenFileDialog loadDialog;
        private LinkLabel selectAll;
        private LinkLabel deselectAll;

        /// <summary>
        /// Both references are stored before anything uses them. The offline flag is read once here
        /// to pick the button caption, so the caption does not follow later changes to
        /// parentForm.offlineMode.
        /// </summary>
        public frmLoadSettingsTemplate(PATRIoT patriot, frmPATRIoT parentForm)
        {
            InitializeComponent();
            this.patriot = patriot;
            this.parentForm = parentForm;

            settingsTree.DoubleBuffered(true);

            if (parentForm.offlineMode)
            {
                btnLoadSettingsTemplateAs.Text = "Load Selected Settings";
            }
        }

        /// <summary>
        /// Runs the whole load once the form is visible: pick a file, optionally refresh the
        /// device, then fill and mark the tree. Everything happens inside this one handler, so the
        /// user sees the tree only after all groups are processed.
        /// </summary>
        private void frmLoadSettingsTemplate_Shown(object sender, EventArgs e)
        {
            // The saved-settings folder is created on demand, so the dialog's starting folder
            // exists even on a first run.
            if (!Directory.Exists(frmMain.SavedSettings))
            {
                Directory.CreateDirectory(frmMain.SavedSettings);
            }

            loadDialog.InitialDirectory = frmMain.SavedSettings;

            // ShowDialog blocks until the user chooses a file or cancels. Only OK continues to the
            // load.
            if (loadDialog.ShowDialog() == DialogResult.OK)
            {
                // Cleared before loading, so the tree shows only this file's groups.
                settingsTree.Nodes.Clear();

                // The parent form refreshes the device values and shows a modal busy dialog, so
                // the tree is not read or compared until that dialog closes.
                // Offline there is no gateway to read: the file is shown at once.
                if (!parentForm.offlineMode)
                {
                    // A fresh busy dialog is stored on the parent before RefreshAll(true) starts,
                    // then shown with this form as owner.
                    parentForm.NewBusyWait = new frmNewBusyWait(parentForm.patriot);
                    parentForm.RefreshAll(true);
                    parentForm.NewBusyWait.ShowDialog(this);
                }

                // Fills the tree from the chosen file. Every step below sits behind a ContainsKey
                // check, so a file that lacks a group simply skips it.
                XMLSettingsTree.ReadXMLToSettingsTree(loadDialog.FileName, settingsTree.Nodes);

                if (settingsTree.Nodes.ContainsKey("Main"))
                {
                    // Each group follows the same three steps. It is ticked only when it has at
                    // least one child, so an empty group stays unticked, and then it is expanded.
                    // When online its Highlight method runs. The && short-circuits, so offline the
                    // Highlight method is never called and nothing is coloured. A true result
                    // colours the group header yellow, in addition to the child nodes the method
                    // coloured itself.
                    settingsTree.Nodes["Main"].Checked = (settingsTree.Nodes["Main"].Nodes.Count > 0);
                    settingsTree.Nodes["Main"].Expand();

                    if (!parentForm.offlineMode && HighlightMainSettings(settingsTree.Nodes["Main"].Nodes))
                    {
                        settingsTree.Nodes["Main"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("Radio"))
                {
                    settingsTree.Nodes["Radio"].Checked = (settingsTree.Nodes["Radio"].Nodes.Count > 0);
                    settingsTree.Nodes["Radio"].Expand();

                    if (!parentForm.offlineMode && HighlightRadioSettings(settingsTree.Nodes["Radio"].Nodes))
                    {
                        settingsTree.Nodes["Radio"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("Network"))
                {
                    settingsTree.Nodes["Network"].Checked = (settingsTree.Nodes["Network"].Nodes.Count > 0);
                    settingsTree.Nodes["Network"].Expand();

                    if (!parentForm.offlineMode && HighlightNetworkSettings(settingsTree.Nodes["Network"].Nodes))
                    {
                        settingsTree.Nodes["Network"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("Serial"))
                {
                    settingsTree.Nodes["Serial"].Checked = (settingsTree.Nodes["Serial"].Nodes.Count > 0);
                    settingsTree.Nodes["Serial"].Expand();

                    if (!parentForm.offlineMode && HighlightSerialSettings(settingsTree.Nodes["Serial"].Nodes))
                    {
                        settingsTree.Nodes["Serial"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("MQTT"))
                {
                    settingsTree.Nodes["MQTT"].Checked = (settingsTree.Nodes["MQTT"].Nodes.Count > 0);
                    settingsTree.Nodes["MQTT"].Expand();

                    if (!parentForm.offlineMode && HighlightMQTTSettings(settingsTree.Nodes["MQTT"].Nodes))
                    {
                        settingsTree.Nodes["MQTT"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("Sparkplug"))
                {
                    settingsTree.Nodes["Sparkplug"].Checked = (settingsTree.Nodes["Sparkplug"].Nodes.Count > 0);
                    settingsTree.Nodes["Sparkplug"].Expand();

                    if (!parentForm.offlineMode && HighlightSparkplugSettings(settingsTree.Nodes["Sparkplug"].Nodes))
                    {
                        settingsTree.Nodes["Sparkplug"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("ModbusTCP"))
                {
                    settingsTree.Nodes["ModbusTCP"].Checked = (settingsTree.Nodes["ModbusTCP"].Nodes.Count > 0);
                    settingsTree.Nodes["ModbusTCP"].Expand();

                    if (!parentForm.offlineMode && HighlightModbusTCPSettings(settingsTree.Nodes["ModbusTCP"].Nodes))
                    {
                        settingsTree.Nodes["ModbusTCP"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("ModbusRemap"))
                {
                    settingsTree.Nodes["ModbusRemap"].Checked = (settingsTree.Nodes["ModbusRemap"].Nodes.Count > 0);
                    settingsTree.Nodes["ModbusRemap"].Expand();

                    if (!parentForm.offlineMode && HighlightModbusRemapSettings(settingsTree.Nodes["ModbusRemap"].Nodes))
                    {
                        settingsTree.Nodes["ModbusRemap"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("RemoteShutdown"))
                {
                    settingsTree.Nodes["RemoteShutdown"].Checked = (settingsTree.Nodes["RemoteShutdown"].Nodes.Count > 0);
                    settingsTree.Nodes["RemoteShutdown"].Expand();

                    if (!parentForm.offlineMode && HighlightRSDSettings(settingsTree.Nodes["RemoteShutdown"].Nodes))
                    {
                        settingsTree.Nodes["RemoteShutdown"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("EtherNetIP"))
                {
                    settingsTree.Nodes["EtherNetIP"].Checked = (settingsTree.Nodes["EtherNetIP"].Nodes.Count > 0);
                    settingsTree.Nodes["EtherNetIP"].Expand();

                    if (!parentForm.offlineMode && HighlightEIPSettings(settingsTree.Nodes["EtherNetIP"].Nodes))
                    {
                        settingsTree.Nodes["EtherNetIP"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("Well"))
                {
                    settingsTree.Nodes["Well"].Checked = (settingsTree.Nodes["Well"].Nodes.Count > 0);
                    settingsTree.Nodes["Well"].Expand();

                    if (!parentForm.offlineMode && HighlightWellSettings(settingsTree.Nodes["Well"].Nodes))
                    {
                        settingsTree.Nodes["Well"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (settingsTree.Nodes.ContainsKey("AGA"))
                {
                    settingsTree.Nodes["AGA"].Checked = (settingsTree.Nodes["AGA"].Nodes.Count > 0);
                    settingsTree.Nodes["AGA"].Expand();

                    if (!parentForm.offlineMode && HighlightAGASettings(settingsTree.Nodes["AGA"].Nodes))
                    {
                        settingsTree.Nodes["AGA"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                // Applications the gateway does not support or has not unlocked are greyed out
                // and unticked, as the save offers only unlocked ones, so nothing of them is sent.
                if (!parentForm.offlineMode && !(patriot.SupportsWell && patriot.Crypto.Well_Unlocked))
                {
                    // Both conditions are needed: a gateway reporting SupportsWell but with
                    // Well_Unlocked false still has the Well group disabled, and the same holds
                    // for AGA. This runs after those groups were ticked and highlighted above.
                    settingsTree_DisableNode(settingsTree.Nodes, "Well");
                }
                if (!parentForm.offlineMode && !(patriot.SupportsAGA && patriot.Crypto.AGA_Unlocked))
                {
                    settingsTree_DisableNode(settingsTree.Nodes, "AGA");
                }

                // Contract is handled after the Well and AGA disabling and has no support or
                // unlock check of its own here.
                if (settingsTree.Nodes.ContainsKey("Contract"))
                {
                    settingsTree.Nodes["Contract"].Checked = (settingsTree.Nodes["Contract"].Nodes.Count > 0);
                    settingsTree.Nodes["Contract"].Expand();

                    if (!parentForm.offlineMode && HighlightContractSettings(settingsTree.Nodes["Contract"].Nodes))
                    {
                        settingsTree.Nodes["Contract"].BackColor = System.Drawing.Color.Yellow;
                    }
                }

                // Selects the first top-level node and scrolls to it when the file produced any.
                // An empty tree leaves nothing selected.
                if (settingsTree.Nodes.Count > 0)
                {
                    settingsTree.SelectedNode = settingsTree.Nodes[0];
                    settingsTree.SelectedNode.EnsureVisible();
                }

                // The size after filling becomes the minimum, so the user can enlarge the form but
                // not shrink it below this size.
                this.MinimumSize = this.Size;
            }
            else
            {
                // Cancelling the file dialog closes the form without touching the tree or the
                // device.
                this.Close();
            }
        }

        /// <summary>
        /// Reads the value part of a setting node, whose text holds a label and a value separated
        /// by a tab. It takes everything after the first tab, removes every " (Default)" and trims
        /// whitespace: a text of "Baud", a tab, then "9600 (Default)" gives "9600". When the key is
        /// missing or the text has no tab, it returns false with an empty value, and callers then
        /// skip that setting entirely.
        /// </summary>
        private bool GetTreeNodeSetting(TreeNodeCollection nodes, string key, out string value)
        {
            // The tab test guards the Substring: without a tab, IndexOf gives -1, the start index
            // becomes 0, and the label would be returned as the value.
            if (nodes.ContainsKey(key) && nodes[key].Text.Contains("\t"))
            {
                value = nodes[key].Text.Substring(nodes[key].Text.IndexOf('\t') + 1);
                value = value.Replace(" (Default)", "").Trim();
                return true;
            }
            value = string.Empty;
            return false;
        }

        /// <summary>
        /// Returns the List&lt;List&lt;string&gt;&gt; stored in a node's Tag, which is how table
        /// settings such as the client and Sparkplug maps are carried. The cast hands back the Tag
        /// object itself, so changing the list changes the node's data. When the key is missing or
        /// the Tag holds anything else, it returns false with a new empty list.
        /// </summary>
        private bool GetTreeNodeTable(TreeNodeCollection nodes, string key, out List<List<string>> list)
        {
            list = new List<List<string>>();

            if (nodes.ContainsKey(key) && nodes[key].Tag is List<List<string>>)
            {
                list = (List<List<string>>)nodes[key].Tag;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares the gateway name and Modbus ID from the file with the device. GWName uses
        /// ordinal, case-sensitive comparison, so "Gateway" against "gateway" is marked. Leading
        /// and trailing spaces were already trimmed by GetTreeNodeSetting.
        /// </summary>
        private bool HighlightMainSettings(TreeNodeCollection nodes)
        {
            // Every Highlight method has this shape: each mismatching child is coloured and ret
            // becomes true, with no early return, so all differences are marked in one pass.
            bool ret = false;

            // check against current settings, set highlighting

            if (GetTreeNodeSetting(nodes, "GWName", out string gwName))
            {
                if (patriot.Name != gwName)
                {
                    nodes["GWName"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "ModbusID", out string modbusID))
            {
                // The ID is parsed with uint.TryParse. Text it rejects leaves the node unmarked.
                if (uint.TryParse(modbusID, out uint modbusIDVal))
                {
                    // A file value of "05" parses to 5 and matches a device ID of 5, unlike the
                    // settings elsewhere that are compared as text.
                    if (patriot.ModbusID != modbusIDVal)
                    {
                        nodes["ModbusID"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The device side comes from parentForm.GetNetwork and GetNetworkGroup, both given
        /// patriot.Radio.Network. The file's Network and Group numbers are therefore checked
        /// against values derived from one radio setting. Text that does not parse as uint is left
        /// unmarked.
        /// </summary>
        private bool HighlightRadioSettings(TreeNodeCollection nodes)
        {
            bool ret = false;

            // check against current settings, set highlighting

            if (GetTreeNodeSetting(nodes, "Network", out string network))
            {
                if (uint.TryParse(network, out uint networkVal))
                {
                    if (parentForm.GetNetwork(patriot.Radio.Network) != networkVal)
                    {
                        nodes["Network"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "Group", out string group))
            {
                if (uint.TryParse(group, out uint groupVal))
                {
                    if (parentForm.GetNetworkGroup(patriot.Radio.Network) != groupVal)
                    {
                        nodes["Group"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Switch settings count as on only for the exact text "Enabled". Any other text, such as
        /// "enabled" or "On", counts as off, so "On" in the file against an enabled device is
        /// marked.
        /// </summary>
        private bool HighlightNetworkSettings(TreeNodeCollection nodes)
        {
            bool ret = false;

            // check against current settings, set highlighting

            if (GetTreeNodeSetting(nodes, "NetworkingEnable", out string networkingEnable))
            {
                if ((networkingEnable == "Enabled") != patriot.Network.Enabled)
                {
                    nodes["NetworkingEnable"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "DHCPEnable", out string dhcpEnable))
            {
                if ((dhcpEnable == "Enabled") != patriot.Network.DHCPEnabled)
                {
                    nodes["DHCPEnable"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "IPAddress", out string ipAddress))
            {
                if (patriot.Network.IPAddress.ToString() != ipAddress)
                {
                    nodes["IPAddress"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Subnet", out string subnet))
            {
                if (patriot.Network.SubnetMask.ToString() != subnet)
                {
                    nodes["Subnet"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "DefaultGW", out string gw))
            {
                if (patriot.Network.GWAddress.ToString() != gw)
                {
                    nodes["DefaultGW"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "DNS1", out string dns1))
            {
                // DNS1 and DNS2 read DNSServers[0] and [1]. NTPServer1 and NTPServer2 below
                // likewise read NTPServers[0] and [1].
                if (patriot.Network.DNSServers[0].ToString() != dns1)
                {
                    nodes["DNS1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "DNS2", out string dns2))
            {
                if (patriot.Network.DNSServers[1].ToString() != dns2)
                {
                    nodes["DNS2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "NTPEnable", out string ntpEnable))
            {
                if ((ntpEnable == "Enabled") != patriot.Network.NTPEnabled)
                {
                    nodes["NTPEnable"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "NTPServer1", out string ntp1))
            {
                if (patriot.Network.NTPServers[0].ToString() != ntp1)
                {
                    nodes["NTPServer1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "NTPServer2", out string ntp2))
            {
                if (patriot.Network.NTPServers[1].ToString() != ntp2)
                {
                    nodes["NTPServer2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "NTPSyncInterval", out string ntpSyncInterval))
            {
                // The sync interval is parsed as int rather than uint, so a negative number in the
                // file still parses and is compared with NTPSyncInterval_hours.
                if (int.TryParse(ntpSyncInterval, out int ntpSyncIntervalVal))
                {
                    if (patriot.Network.NTPSyncInterval_hours != ntpSyncIntervalVal)
                    {
                        nodes["NTPSyncInterval"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "WebInterfaceEnable", out string webEnable))
            {
                if ((webEnable == "Enabled") != patriot.Network.WebEnabled)
                {
                    nodes["WebInterfaceEnable"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Checks both serial ports, where names starting with Port1 read Port[0] and names
        /// starting with Port2 read Port[1]. It then checks the RTU client timings and the client
        /// register map. Mode, protocol and UART are compared with the ToString text of the device
        /// values, so spelling and case must match exactly. Baud is parsed as uint first.
        /// </summary>
        private bool HighlightSerialSettings(TreeNodeCollection nodes)
        {
            bool ret = false;

            // check against current settings, set highlighting

            if (GetTreeNodeSetting(nodes, "Port1Enabled", out string port1Enabled))
            {
                if ((port1Enabled == "Enabled") != patriot.Ports.Port[0].enabled)
                {
                    nodes["Port1Enabled"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Port1Mode", out string port1Mode))
            {
                if (patriot.Ports.Port[0].mode.ToString() != port1Mode)
                {
                    nodes["Port1Mode"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Port1Protocol", out string port1Protocol))
            {
                if (patriot.Ports.Port[0].protocol.ToString() != port1Protocol)
                {
                    nodes["Port1Protocol"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Port1Baud", out string port1Baud))
            {
                if (uint.TryParse(port1Baud, out uint port1BaudVal))
                {
                    if (patriot.Ports.Port[0].baud != port1BaudVal)
                    {
                        nodes["Port1Baud"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "Port1UART", out string port1UART))
            {
                if (patriot.Ports.Port[0].uart.ToString() != port1UART)
                {
                    nodes["Port1UART"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Port2Enabled", out string port2Enabled))
            {
                if ((port2Enabled == "Enabled") != patriot.Ports.Port[1].enabled)
                {
                    nodes["Port2Enabled"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Port2Mode", out string port2Mode))
            {
                if (patriot.Ports.Port[1].mode.ToString() != port2Mode)
                {
                    nodes["Port2Mode"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Port2Protocol", out string port2Protocol))
            {
                if (patriot.Ports.Port[1].protocol.ToString() != port2Protocol)
                {
                    nodes["Port2Protocol"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Port2Baud", out string port2Baud))
            {
                if (uint.TryParse(port2Baud, out uint port2BaudVal))
                {
                    if (patriot.Ports.Port[1].baud != port2BaudVal)
                    {
                        nodes["Port2Baud"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "Port2UART", out string port2UART))
            {
                if (patriot.Ports.Port[1].uart.ToString() != port2UART)
                {
                    nodes["Port2UART"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "RTUPollingInterval", out string rtuPolling))
            {
                // Polling interval, request delay and response timeout are compared as text
                // without parsing. A file value of "01000" is therefore marked against a device
                // value rendering as "1000".
                if (patriot.ModbusClient.PollingInterval.ToString() != rtuPolling)
                {
                    nodes["RTUPollingInterval"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "RTURequestDelay", out string rtuDelay))
            {
                if (patriot.ModbusClient.RequestDelay.ToString() != rtuDelay)
                {
                    nodes["RTURequestDelay"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "RTUResponseTimeout", out string rtuTimeout))
            {
                if (patriot.ModbusClient.ResponseTimeout.ToString() != rtuTimeout)
                {
                    nodes["RTUResponseTimeout"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeTable(nodes, "ModbusClientMap", out List<List<string>> clientMapList))
            {
                // The whole table is judged by parentForm.modbusClientMap.ListMatchesMap. A
                // mismatch colours only the ModbusClientMap node here, not individual rows.
                if (!parentForm.modbusClientMap.ListMatchesMap(clientMapList))
                {
                    nodes["ModbusClientMap"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Checks the MQTT enable flag, the cloud-service choice and three broker slots. Names
        /// ending in 1, 2 and 3 read index 0, 1 and 2 of the credential arrays. Ports and keepalive
        /// values must parse as ushort, so a value above 65535 or a non-number leaves that node
        /// unmarked.
        /// </summary>
        private bool HighlightMQTTSettings(TreeNodeCollection nodes)
        {
            bool ret = false;

            // check against current settings, set highlighting

            if (GetTreeNodeSetting(nodes, "MQTTEnable", out string mqttEnable))
            {
                if ((mqttEnable == "Enabled") != patriot.MQTT.MQTTClientEnabled)
                {
                    nodes["MQTTEnable"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "CloudService", out string cloudService))
            {
                // The cloud service is marked only in two crossed cases. Either the device
                // hostname is custom but the file text names the cloud service, or the device uses
                // the cloud host but the file text contains "Custom". If the device hostname is
                // neither custom nor the cloud host, the node stays unmarked whatever the file
                // says.
                if (patriot.MQTT.Credentials.HostnameIsCustom(0) && cloudService.Contains("FenleTec Cloud"))
                {
                    nodes["CloudService"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
                else if (patriot.MQTT.Credentials.HostnameIsSFCloud(0) && cloudService.Contains("Custom"))
                {
                    nodes["CloudService"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            // Hostnames, usernames and client IDs use ordinal, case-sensitive comparison after
            // trimming.
            if (GetTreeNodeSetting(nodes, "BrokerHostname1", out string hostname1))
            {
                if (patriot.MQTT.Credentials.Hostname[0] != hostname1)
                {
                    nodes["BrokerHostname1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "BrokerPort1", out string port1))
            {
                if (ushort.TryParse(port1, out ushort port1Val))
                {
                    if (patriot.MQTT.Credentials.Port[0] != port1Val)
                    {
                        nodes["BrokerPort1"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "Username1", out string username1))
            {
                if (patriot.MQTT.Credentials.Username[0] != username1)
                {
                    nodes["Username1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Password1", out string password1))
            {
                // Marks the password when the file value is empty while the device has one, or
                // when the file value is anything other than a run of asterisks; && binds tighter
                // than ||. For example, "****" equals four '*' and is not marked, "" against an
                // empty device password is not marked, and "secret" is marked whatever the device
                // holds. The file's characters are never compared with the stored password itself.
                if (string.IsNullOrEmpty(password1) && !string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[0]) ||
                    password1 != new string('*', password1.Length))
                {
                    nodes["Password1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "ClientID1", out string clientID1))
            {
                if (patriot.MQTT.Credentials.ClientID[0] != clientID1)
                {
                    nodes["ClientID1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Keepalive1", out string keepalive1))
            {
                if (ushort.TryParse(keepalive1, out ushort keepalive1Val))
                {
                    if (patriot.MQTT.Credentials.Keepalive[0] != keepalive1Val)
                    {
                        nodes["Keepalive1"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            // QoS, TLS level and certificate are compared with the text that QoSString,
            // TLSLevelString and TLSSecurityTagString return for the same slot index. The file
            // must hold exactly that text.
            if (GetTreeNodeSetting(nodes, "QoS1", out string qos1))
            {
                if (patriot.MQTT.Credentials.QoSString(0) != qos1)
                {
                    nodes["QoS1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TLSLevel1", out string tlsLevel1))
            {
                if (patriot.MQTT.Credentials.TLSLevelString(0) != tlsLevel1)
                {
                    nodes["TLSLevel1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TLSCertificate1", out string tlsCert1))
            {
                if (patriot.MQTT.Credentials.TLSSecurityTagString(0) != tlsCert1)
                {
                    nodes["TLSCertificate1"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "BrokerHostname2", out string hostname2))
            {
                if (patriot.MQTT.Credentials.Hostname[1] != hostname2)
                {
                    nodes["BrokerHostname2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "BrokerPort2", out string port2))
            {
                if (ushort.TryParse(port2, out ushort port2Val))
                {
                    if (patriot.MQTT.Credentials.Port[1] != port2Val)
                    {
                        nodes["BrokerPort2"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "Username2", out string username2))
            {
                if (patriot.MQTT.Credentials.Username[1] != username2)
                {
                    nodes["Username2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Password2", out string password2))
            {
                // Same rule as Password1, checked against the password stored in slot 1.
                if (string.IsNullOrEmpty(password2) && !string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[1]) ||
                    password2 != new string('*', password2.Length))
                {
                    nodes["Password2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "ClientID2", out string clientID2))
            {
                if (patriot.MQTT.Credentials.ClientID[1] != clientID2)
                {
                    nodes["ClientID2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Keepalive2", out string keepalive2))
            {
                if (ushort.TryParse(keepalive2, out ushort keepalive2Val))
                {
                    if (patriot.MQTT.Credentials.Keepalive[1] != keepalive2Val)
                    {
                        nodes["Keepalive2"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "QoS2", out string qos2))
            {
                if (patriot.MQTT.Credentials.QoSString(1) != qos2)
                {
                    nodes["QoS2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TLSLevel2", out string tlsLevel2))
            {
                if (patriot.MQTT.Credentials.TLSLevelString(1) != tlsLevel2)
                {
                    nodes["TLSLevel2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TLSCertificate2", out string tlsCert2))
            {
                if (patriot.MQTT.Credentials.TLSSecurityTagString(1) != tlsCert2)
                {
                    nodes["TLSCertificate2"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "BrokerHostname3", out string hostname3))
            {
                if (patriot.MQTT.Credentials.Hostname[2] != hostname3)
                {
                    nodes["BrokerHostname3"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "BrokerPort3", out string port3))
            {
                if (ushort.TryParse(port3, out ushort port3Val))
                {
                    if (patriot.MQTT.Credentials.Port[2] != port3Val)
                    {
                        nodes["BrokerPort3"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "Username3", out string username3))
            {
                if (patriot.MQTT.Credentials.Username[2] != username3)
                {
                    nodes["Username3"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Password3", out string password3))
            {
                // Same rule as Password1, checked against the password stored in slot 2.
                if (string.IsNullOrEmpty(password3) && !string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[2]) ||
                    password3 != new string('*', password3.Length))
                {
                    nodes["Password3"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "ClientID3", out string clientID3))
            {
                if (patriot.MQTT.Credentials.ClientID[2] != clientID3)
                {
                    nodes["ClientID3"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "Keepalive3", out string keepalive3))
            {
                if (ushort.TryParse(keepalive3, out ushort keepalive3Val))
                {
                    if (patriot.MQTT.Credentials.Keepalive[2] != keepalive3Val)
                    {
                        nodes["Keepalive3"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "QoS3", out string qos3))
            {
                if (patriot.MQTT.Credentials.QoSString(2) != qos3)
                {
                    nodes["QoS3"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TLSLevel3", out string tlsLevel3))
            {
                if (patriot.MQTT.Credentials.TLSLevelString(2) != tlsLevel3)
                {
                    nodes["TLSLevel3"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TLSCertificate3", out string tlsCert3))
            {
                if (patriot.MQTT.Credentials.TLSSecurityTagString(2) != tlsCert3)
                {
                    nodes["TLSCertificate3"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Compares the Sparkplug identity, host requirements, reporting interval and publish mode,
        /// then the metric map. GroupID is checked against Custom_GroupID.
        /// </summary>
        private bool HighlightSparkplugSettings(TreeNodeCollection nodes)
        {
            bool ret = false;

            // check against current settings, set highlighting

            if (GetTreeNodeSetting(nodes, "GroupID", out string groupID))
            {
                if (patriot.SparkPlug.Settings.Custom_GroupID != groupID)
                {
                    nodes["GroupID"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "EdgeNodeID", out string edgeNodeID))
            {
                if (patriot.SparkPlug.Settings.EdgeNodeID != edgeNodeID)
                {
                    nodes["EdgeNodeID"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "RequireServerState", out string requireServerState))
            {
                if ((requireServerState == "Enabled") != patriot.SparkPlug.Settings.RequireServerState)
                {
                    nodes["RequireServerState"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "PrimaryHostIDList", out string primaryHostIDList))
            {
                // The host ID list is compared as one string, so the same IDs in another order or
                // with different spacing inside the list are marked.
                if (patriot.SparkPlug.Settings.HostIDList != primaryHostIDList)
                {
                    nodes["PrimaryHostIDList"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "ReportInterval", out string reportInterval))
            {
                if (uint.TryParse(reportInterval, out uint reportIntervalVal))
                {
                    if (patriot.SparkPlug.ReportInterval != reportIntervalVal)
                    {
                        nodes["ReportInterval"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "PublishMode", out string publishMode))
            {
                // The publish mode is treated as a choice of two: exactly "All Metrics" means
                // PublishAllMetrics is true, and any other text means false.
                if ((publishMode == "All Metrics") != patriot.SparkPlug.PublishAllMetrics)
                {
                    nodes["PublishMode"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            // The Sparkplug table node is judged whole by parentForm.sparkplugMap.ListMatchesMap,
            // and only that node is coloured on a mismatch.
            if (GetTreeNodeTable(nodes, "SparkplugMap", out List<List<string>> spMapList))
            {
                if (!parentForm.sparkplugMap.ListMatchesMap(spMapList))
                {
                    nodes["SparkplugMap"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Covers the Modbus TCP server (enable, additional port, timeout) and the TCP client
        /// (enable, server, port, timings, register map). Server port and timeout are parsed as
        /// uint, while client port and timings are compared as text.
        /// </summary>
        private bool HighlightModbusTCPSettings(TreeNodeCollection nodes)
        {
            bool ret = false;

            // check against current settings, set highlighting

            if (GetTreeNodeSetting(nodes, "TCPEnable", out string enable))
            {
                if ((enable == "Enabled") != patriot.ModbusTCP.Settings.ServerEnabled)
                {
                    nodes["TCPEnable"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TCPAddlPort", out string port))
            {
                if (uint.TryParse(port, out uint portVal))
                {
                    if (patriot.ModbusTCP.Settings.AdditionalPort != portVal)
                    {
                        nodes["TCPAddlPort"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "TCPTimeout", out string timeout))
            {
                if (uint.TryParse(timeout, out uint timeoutVal))
                {
                    if (patriot.ModbusTCP.Settings.ResponseTimeout_ms != timeoutVal)
                    {
                        nodes["TCPTimeout"].BackColor = System.Drawing.Color.Yellow;
                        ret = true;
                    }
                }
            }

            if (GetTreeNodeSetting(nodes, "TCPClientEnabled", out string clientEnable))
            {
                // Unlike the other enable checks, this builds "Enabled" or "Disabled" from the
                // device and compares the text. A file value of "Off" is therefore marked even
                // against a disabled client, where the other checks would treat it as off and
                // match.
                if (clientEnable != (patriot.ModbusTCPClient.Enabled ? "Enabled" : "Disabled"))
                {
                    nodes["TCPClientEnabled"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TCPServerHostname", out string tcpServer))
            {
                if (patriot.ModbusTCPClient.Server != tcpServer)
                {
                    nodes["TCPServerHostname"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TCPServerPort", out string tcpPort))
            {
                // The client port is compared as text, while the additional server port above is
                // parsed first. "0502" matches an additional port of 502 but is marked against a
                // client port rendering as "502".
                if (patriot.ModbusTCPClient.Port.ToString() != tcpPort)
                {
                    nodes["TCPServerPort"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TCPPollingInterval", out string tcpPolling))
            {
                if (patriot.ModbusTCPClient.PollingInterval.ToString() != tcpPolling)
                {
                    nodes["TCPPollingInterval"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TCPRequestDelay", out string tcpDelay))
            {
                if (patriot.ModbusTCPClient.RequestDelay.ToString() != tcpDelay)
                {
                    nodes["TCPRequestDelay"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeSetting(nodes, "TCPResponseTimeout", out string tcpTimeout))
            {
                if (patriot.ModbusTCPClient.ResponseTimeout.ToString() != tcpTimeout)
                {
                    nodes["TCPResponseTimeout"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            // Same whole-table rule as the serial client map, using the parent's
            // modbusTCPClientMap.
            if (GetTreeNodeTable(nodes, "ModbusTCPClientMap", out List<List<string>> clientMapList))
            {
                if (!parentForm.modbusTCPClientMap.ListMatchesMap(clientMapList))
                {
                    nodes["ModbusTCPClientMap"].BackColor = System.Drawing.Color.Yellow;
                    ret = true;
                }
            }

            // True when any TCP server or client setting above was marked, which makes the Shown
            // handler colour the ModbusTCP header.
            return ret;
        }
    }
}
