/*
 * Builds a checkbox tree of the device's current settings, lets the user tick the ones to keep,
 * and writes the tree to an XML file the user picks. When the form is first shown,
 * FillSettingsTree takes one of two paths. With a live connection it refreshes the device through
 * the parent form and adds one node per setting, labelled with its current value. In the parent's
 * offline mode it creates the section nodes and has the parent form's helpers fill them. The
 * AfterCheck handler keeps parent and child ticks, fonts and the save button in step, and
 * BeforeCheck locks grayed nodes. The save button hands the node collection to
 * WriteSettingTreeToXML.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;
using static SyreMex.XMLSettingsTree;

namespace SyreMex
{
    public partial class frmSaveSettingsTemplate : Form
    {
        /// <summary>
        /// Owning form, set once in the constructor. It supplies RefreshAll, the busy-dialog slot,
        /// the network lookups, the map, remap, RSD and EIP helper objects, the offline fill
        /// methods and the offlineMode flag that picks the fill path.
        /// </summary>
        private frmPATRIoT parentForm;
        /// <summary>
        /// Device object, set once in the constructor. It is read for connection state and for
        /// every setting value shown online, and those reads happen only after RefreshAll has
        /// completed, so the labels reflect the refreshed state.
        /// </summary>
        private PATRIoT patriot;

        /// <summary>
        /// InitializeComponent must come first: it creates settingsTree and wires the BeforeCheck,
        /// AfterCheck, Shown, link and button handlers, so the DoubleBuffered call on the tree
        /// would hit a null field if moved above it. The tree is not filled here but in the Shown
        /// handler, once the form is on screen.
        /// </summary>
        public frmSaveSettingsTemplate(PATRIoT patriot, frmPATRIoT parentForm)
        {
            InitializeComponent();
            this.patriot = patriot;
            this.parentForm = parentForm;
            settingsTree.DoubleBuffered(true);
        }

        /// <summary>
        /// Runs once when the form first appears. Invoke executes the delegate synchronously on the
        /// UI thread, so the whole fill, including the modal busy dialog it opens, finishes before
        /// the next statement runs. Because the form is already visible, the busy dialog can be
        /// shown with this form as its owner.
        /// </summary>
        private void frmSaveSettingsTemplate_Shown(object sender, EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillSettingsTree));

            // Pins the minimum size to the size at first show. The tree is anchored to all four
            // edges and the links and button to the bottom, so resizing only grows or shrinks the
            // tree; with this floor the window cannot be made smaller than its opening layout.
            MinimumSize = Size;
        }

        /// <summary>
        /// Parameterless void delegate matching FillSettingsTree, needed because Control.Invoke
        /// takes a Delegate instance rather than a method group.
        /// </summary>
        delegate void VoidDelegate();
        /// <summary>
        /// Has three outcomes. When connected, it refreshes, waits, checks the result and builds
        /// every section with live values, or closes the form if the refresh fails. In offline
        /// mode, it delegates each section to the parent form's helpers. Otherwise it leaves the
        /// tree empty, and the save button stays disabled as the designer set it.
        /// </summary>
        private void FillSettingsTree()
        {
            // The connection test comes before the offline test, so a connected device is used
            // even when the parent's offlineMode flag is also set.
            if(patriot.IsConnected)
            {
                // A new busy dialog is created and stored on the parent form before the refresh
                // starts, then shown modally below.
                parentForm.NewBusyWait = new frmNewBusyWait(parentForm.patriot);
                // RefreshAll returns a Task that is not awaited here; its result is only read
                // after the busy dialog has been closed.
                Task<SFCore.CommandStatus> commandStatus = parentForm.RefreshAll(true);
                // ShowDialog blocks this method until the busy dialog closes, while the UI thread
                // keeps pumping messages. Nothing in this file closes the dialog.
                parentForm.NewBusyWait.ShowDialog(this);
                // Reading Result blocks if the task is still running and rethrows any failure as
                // an AggregateException. The connection is tested again because it can drop during
                // the wait. Any status other than OK, or a lost connection, goes to the else
                // branch, which closes the form.
                if (patriot.IsConnected && commandStatus.Result == CommandStatus.OK)
                {
                    // Starts from an empty tree so the sections below are not appended after nodes
                    // from an earlier fill.
                    settingsTree.Nodes.Clear();

                    // Main
                    TreeNode mainNode = settingsTree.Nodes.Add("Main", "Main");
                    // The section is ticked before its children are added. Each child's Checked =
                    // true then raises AfterCheck, which bolds it, finds the parent already ticked
                    // and leaves it alone, and re-evaluates the save button, so the button is
                    // enabled as soon as the first top-level node is ticked.
                    mainNode.Checked = true;
                    // Each node's key is the same string used to look up its entry, and the node
                    // text is that entry's Text followed directly by the value with no separator
                    // added here. Main is reachable unqualified through the using static import;
                    // later sections spell out XMLSettingsTree.
                    mainNode.Nodes.Add("GWName", Main["GWName"].Text + patriot.Name).Checked = true;
                    mainNode.Nodes.Add("ModbusID", Main["ModbusID"].Text + patriot.ModbusID.ToString()).Checked = true;
                    // Expanded so the section's children are visible when the form opens; the same
                    // pattern follows every section.
                    mainNode.Expand();

                    // Radio
                    TreeNode radioNode = settingsTree.Nodes.Add("Radio", "Radio");
                    radioNode.Checked = true;
                    // Both radio rows are derived from the single Radio.Network value, through two
                    // different lookups on the parent form.
                    radioNode.Nodes.Add("Network", XMLSettingsTree.Radio["Network"].Text + parentForm.GetNetwork(patriot.Radio.Network)).Checked = true;
                    radioNode.Nodes.Add("Group", XMLSettingsTree.Radio["Group"].Text + parentForm.GetNetworkGroup(patriot.Radio.Network)).Checked = true;
                    radioNode.Expand();

                    // Network
                    TreeNode networkNode = settingsTree.Nodes.Add("Network", "Network");
                    networkNode.Checked = true;
                    // Booleans are rendered as the words Enabled or Disabled, so the tree shows a
                    // readable state rather than True or False; this pattern repeats for most
                    // switches below.
                    networkNode.Nodes.Add("NetworkingEnable", XMLSettingsTree.Network["NetworkingEnable"].Text + (patriot.Network.Enabled ? "Enabled" : "Disabled")).Checked = true;
                    networkNode.Nodes.Add("DHCPEnable", XMLSettingsTree.Network["DHCPEnable"].Text + (patriot.Network.DHCPEnabled ? "Enabled" : "Disabled")).Checked = true;
                    // The address, mask and gateway values are shown through their own ToString.
                    networkNode.Nodes.Add("IPAddress", XMLSettingsTree.Network["IPAddress"].Text + patriot.Network.IPAddress.ToString()).Checked = true;
                    networkNode.Nodes.Add("Subnet", XMLSettingsTree.Network["Subnet"].Text + patriot.Network.SubnetMask.ToString()).Checked = true;
                    networkNode.Nodes.Add("DefaultGW", XMLSettingsTree.Network["DefaultGW"].Text + patriot.Network.GWAddress.ToString()).Checked = true;
                    // DNS1 and DNS2 read indexes 0 and 1 of DNSServers, so the array must hold at
                    // least two entries; a shorter array throws IndexOutOfRangeException and the
                    // rest of the fill does not run.
                    networkNode.Nodes.Add("DNS1", XMLSettingsTree.Network["DNS1"].Text + patriot.Network.DNSServers[0].ToString()).Checked = true;
                    networkNode.Nodes.Add("DNS2", XMLSettingsTree.Network["DNS2"].Text + patriot.Network.DNSServers[1].ToString()).Checked = true;
                    networkNode.Nodes.Add("NTPEnable", XMLSettingsTree.Network["NTPEnable"].Text + (patriot.Network.NTPEnabled ? "Enabled" : "Disabled")).Checked = true;
                    // The NTP server rows rely on the same two-entry rule, reading indexes 0 and 1
                    // of NTPServers.
                    networkNode.Nodes.Add("NTPServer1", XMLSettingsTree.Network["NTPServer1"].Text + patriot.Network.NTPServers[0].ToString()).Checked = true;
                    networkNode.Nodes.Add("NTPServer2", XMLSettingsTree.Network["NTPServer2"].Text + patriot.Network.NTPServers[1].ToString()).Checked = true;
                    // The interval is shown as a bare number; no unit is appended here.
                    networkNode.Nodes.Add("NTPSyncInterval", XMLSettingsTree.Network["NTPSyncInterval"].Text + patriot.Network.NTPSyncInterval_hours.ToString()).Checked = true;
                    networkNode.Nodes.Add("WebInterfaceEnable", XMLSettingsTree.Network["WebInterfaceEnable"].Text + (patriot.Network.WebEnabled ? "Enabled" : "Disabled")).Checked = true;
                    networkNode.Expand();

                    // Serial
                    TreeNode serialNode = settingsTree.Nodes.Add("Serial", "Serial");
                    serialNode.Checked = true;
                    // Port numbers in the keys are one above the array index: Port1 rows read
                    // Port[0] and Port2 rows read Port[1].
                    serialNode.Nodes.Add("Port1Enabled", XMLSettingsTree.Serial["Port1Enabled"].Text + (patriot.Ports.Port[0].enabled ? "Enabled" : "Disabled")).Checked = true;
                    serialNode.Nodes.Add("Port1Mode", XMLSettingsTree.Serial["Port1Mode"].Text + patriot.Ports.Port[0].mode).Checked = true;
                    serialNode.Nodes.Add("Port1Protocol", XMLSettingsTree.Serial["Port1Protocol"].Text + patriot.Ports.Port[0].protocol).Checked = true;
                    serialNode.Nodes.Add("Port1Baud", XMLSettingsTree.Serial["Port1Baud"].Text + patriot.Ports.Port[0].baud.ToString()).Checked = true;
                    serialNode.Nodes.Add("Port1UART", XMLSettingsTree.Serial["Port1UART"].Text + patriot.Ports.Port[0].uart).Checked = true;
                    serialNode.Nodes.Add("Port2Enabled", XMLSettingsTree.Serial["Port2Enabled"].Text + (patriot.Ports.Port[1].enabled ? "Enabled" : "Disabled")).Checked = true;
                    serialNode.Nodes.Add("Port2Mode", XMLSettingsTree.Serial["Port2Mode"].Text + patriot.Ports.Port[1].mode).Checked = true;
                    serialNode.Nodes.Add("Port2Protocol", XMLSettingsTree.Serial["Port2Protocol"].Text + patriot.Ports.Port[1].protocol).Checked = true;
                    serialNode.Nodes.Add("Port2Baud", XMLSettingsTree.Serial["Port2Baud"].Text + patriot.Ports.Port[1].baud.ToString()).Checked = true;
                    serialNode.Nodes.Add("Port2UART", XMLSettingsTree.Serial["Port2UART"].Text + patriot.Ports.Port[1].uart).Checked = true;
                    // The RTU timing rows come from ModbusClient, not from the port entries above
                    // them.
                    serialNode.Nodes.Add("RTUPollingInterval", XMLSettingsTree.Serial["RTUPollingInterval"].Text + patriot.ModbusClient.PollingInterval.ToString()).Checked = true;
                    serialNode.Nodes.Add("RTURequestDelay", XMLSettingsTree.Serial["RTURequestDelay"].Text + patriot.ModbusClient.RequestDelay.ToString()).Checked = true;
                    serialNode.Nodes.Add("RTUResponseTimeout", XMLSettingsTree.Serial["RTUResponseTimeout"].Text + patriot.ModbusClient.ResponseTimeout.ToString()).Checked = true;
                    // The map table attached to this entry is handed to the parent's map object
                    // before the node is added. The node itself carries only the entry's Text,
                    // with no value appended, so the table contents travel through the entry's
                    // Table rather than through the node.
                    parentForm.modbusClientMap.FillListWithMap(XMLSettingsTree.Serial["ModbusClientMap"].Table);
                    serialNode.Nodes.Add("ModbusClientMap", XMLSettingsTree.Serial["ModbusClientMap"].Text).Checked = true;
                    serialNode.Expand();

                    // MQTT
                    TreeNode mqttNode = settingsTree.Nodes.Add("MQTT", "MQTT");
                    mqttNode.Checked = true;
                    // The broker is described by slot 0 of the credential arrays; slots 1 and 2
                    // appear only on the custom-broker path below.
                    mqttNode.Nodes.Add("MQTTEnable", XMLSettingsTree.MQTT["MQTTEnable"].Text + (patriot.MQTT.MQTTClientEnabled ? "Enabled" : "Disabled")).Checked = true;
                    // Slot 0's hostname test picks one of two fixed label strings for the service
                    // row.
                    mqttNode.Nodes.Add("CloudService", XMLSettingsTree.MQTT["CloudService"].Text + (patriot.MQTT.Credentials.HostnameIsSFCloud(0) ? "FenleTec Cloud" : "Custom")).Checked = true;
                    mqttNode.Expand();
                    // Everything from here down to the end of the Sparkplug block runs only when
                    // slot 0's hostname is custom. Otherwise the MQTT section keeps just its two
                    // rows and no Sparkplug section is created.
                    if (patriot.MQTT.Credentials.HostnameIsCustom(0))
                    {
                        mqttNode.Nodes.Add("BrokerHostname1", XMLSettingsTree.MQTT["BrokerHostname1"].Text + patriot.MQTT.Credentials.Hostname[0]).Checked = true;
                        mqttNode.Nodes.Add("BrokerPort1", XMLSettingsTree.MQTT["BrokerPort1"].Text + patriot.MQTT.Credentials.Port[0].ToString()).Checked = true;
                        mqttNode.Nodes.Add("Username1", XMLSettingsTree.MQTT["Username1"].Text + patriot.MQTT.Credentials.Username[0]).Checked = true;
                        // The password is shown as asterisks of the same length, so the stored
                        // text never appears in the node label; an 8-character password shows as 8
                        // asterisks. Password[0] must not be null, or reading Length throws.
                        mqttNode.Nodes.Add("Password1", XMLSettingsTree.MQTT["Password1"].Text + new string('*', patriot.MQTT.Credentials.Password[0].Length)).Checked = true;
                        mqttNode.Nodes.Add("ClientID1", XMLSettingsTree.MQTT["ClientID1"].Text + patriot.MQTT.Credentials.ClientID[0]).Checked = true;
                        mqttNode.Nodes.Add("Keepalive1", XMLSettingsTree.MQTT["Keepalive1"].Text + patriot.MQTT.Credentials.Keepalive[0].ToString()).Checked = true;
                        // QoS and TLS rows are formatted by helper methods that take the slot
                        // index, here 0.
                        mqttNode.Nodes.Add("QoS1", XMLSettingsTree.MQTT["QoS1"].Text + patriot.MQTT.Credentials.QoSString(0)).Checked = true;
                        mqttNode.Nodes.Add("TLSLevel1", XMLSettingsTree.MQTT["TLSLevel1"].Text + patriot.MQTT.Credentials.TLSLevelString(0)).Checked = true;
                        mqttNode.Nodes.Add("TLSCertificate1", XMLSettingsTree.MQTT["TLSCertificate1"].Text + patriot.MQTT.Credentials.TLSSecurityTagString(0)).Checked = true;

                        // The second hostname row is added even when that hostname is empty, so it
                        // can show a label with nothing after it; the rest of slot 1 is
                        // conditional.
                        mqttNode.Nodes.Add("BrokerHostname2", XMLSettingsTree.MQTT["BrokerHostname2"].Text + patriot.MQTT.Credentials.Hostname[1]).Checked = true;
                        // The remaining slot-1 rows exist only for a non-empty second hostname,
                        // which is why the later unchecks of those keys can target nodes that are
                        // absent.
                        if (!string.IsNullOrEmpty(patriot.MQTT.Credentials.Hostname[1]))
                        {
                            mqttNode.Nodes.Add("BrokerPort2", XMLSettingsTree.MQTT["BrokerPort2"].Text + patriot.MQTT.Credentials.Port[1].ToString()).Checked = true;
                            mqttNode.Nodes.Add("Username2", XMLSettingsTree.MQTT["Username2"].Text + patriot.MQTT.Credentials.Username[1]).Checked = true;
                            mqttNode.Nodes.Add("Password2", XMLSettingsTree.MQTT["Password2"].Text + new string('*', patriot.MQTT.Credentials.Password[1].Length)).Checked = true;
                            mqttNode.Nodes.Add("ClientID2", XMLSettingsTree.MQTT["ClientID2"].Text + patriot.MQTT.Credentials.ClientID[1]).Checked = true;
                            mqttNode.Nodes.Add("Keepalive2", XMLSettingsTree.MQTT["Keepalive2"].Text + patriot.MQTT.Credentials.Keepalive[1].ToString()).Checked = true;
                            mqttNode.Nodes.Add("QoS2", XMLSettingsTree.MQTT["QoS2"].Text + patriot.MQTT.Credentials.QoSString(1)).Checked = true;
                            mqttNode.Nodes.Add("TLSLevel2", XMLSettingsTree.MQTT["TLSLevel2"].Text + patriot.MQTT.Credentials.TLSLevelString(1)).Checked = true;
                            mqttNode.Nodes.Add("TLSCertificate2", XMLSettingsTree.MQTT["TLSCertificate2"].Text + patriot.MQTT.Credentials.TLSSecurityTagString(1)).Checked = true;
                        }

                        // Slot 2 follows the same rule as slot 1: its hostname row is always
                        // added, and its detail rows only when that hostname is non-empty.
                        mqttNode.Nodes.Add("BrokerHostname3", XMLSettingsTree.MQTT["BrokerHostname3"].Text + patriot.MQTT.Credentials.Hostname[2]).Checked = true;
                        if (!string.IsNullOrEmpty(patriot.MQTT.Credentials.Hostname[2]))
                        {
                            mqttNode.Nodes.Add("BrokerPort3", XMLSettingsTree.MQTT["BrokerPort3"].Text + patriot.MQTT.Credentials.Port[2].ToString()).Checked = true;
                            mqttNode.Nodes.Add("Username3", XMLSettingsTree.MQTT["Username3"].Text + patriot.MQTT.Credentials.Username[2]).Checked = true;
                            mqttNode.Nodes.Add("Password3", XMLSettingsTree.MQTT["Password3"].Text + new string('*', patriot.MQTT.Credentials.Password[2].Length)).Checked = true;
                            mqttNode.Nodes.Add("ClientID3", XMLSettingsTree.MQTT["ClientID3"].Text + patriot.MQTT.Credentials.ClientID[2]).Checked = true;
                            mqttNode.Nodes.Add("Keepalive3", XMLSettingsTree.MQTT["Keepalive3"].Text + patriot.MQTT.Credentials.Keepalive[2].ToString()).Checked = true;
                            mqttNode.Nodes.Add("QoS3", XMLSettingsTree.MQTT["QoS3"].Text + patriot.MQTT.Credentials.QoSString(2)).Checked = true;
                            mqttNode.Nodes.Add("TLSLevel3", XMLSettingsTree.MQTT["TLSLevel3"].Text + patriot.MQTT.Credentials.TLSLevelString(2)).Checked = true;
                            mqttNode.Nodes.Add("TLSCertificate3", XMLSettingsTree.MQTT["TLSCertificate3"].Text + patriot.MQTT.Credentials.TLSSecurityTagString(2)).Checked = true;
                        }
                        // Expanded again now that the broker rows have been added beneath it.
                        mqttNode.Expand();
                        // Username, password and client ID for slot 0 start unticked, so they are
                        // left out unless the user ticks them. Each uncheck raises AfterCheck, but
                        // the MQTT node stays ticked because its other children remain ticked.
                        UncheckTreeNode(mqttNode.Nodes, "Username1");
                        UncheckTreeNode(mqttNode.Nodes, "Password1");
                        UncheckTreeNode(mqttNode.Nodes, "ClientID1");
                        // With an empty second hostname, only BrokerHostname2 exists among these
                        // keys. The other eight calls find no node and, because of the ContainsKey
                        // guard in CheckUncheckTreeNode, do nothing.
                        if (string.IsNullOrEmpty(patriot.MQTT.Credentials.Hostname[1]))
                        {
                            UncheckTreeNode(mqttNode.Nodes, "BrokerHostname2");
                            UncheckTreeNode(mqttNode.Nodes, "BrokerPort2");
                            UncheckTreeNode(mqttNode.Nodes, "Username2");
                            UncheckTreeNode(mqttNode.Nodes, "Password2");
                            UncheckTreeNode(mqttNode.Nodes, "ClientID2");
                            UncheckTreeNode(mqttNode.Nodes, "Keepalive2");
                            UncheckTreeNode(mqttNode.Nodes, "QoS2");
                            UncheckTreeNode(mqttNode.Nodes, "TLSLevel2");
                            UncheckTreeNode(mqttNode.Nodes, "TLSCertificate2");
                        }
                        // Same handling for the third slot, keyed on Hostname[2].
                        if (string.IsNullOrEmpty(patriot.MQTT.Credentials.Hostname[2]))
                        {
                            UncheckTreeNode(mqttNode.Nodes, "BrokerHostname3");
                            UncheckTreeNode(mqttNode.Nodes, "BrokerPort3");
                            UncheckTreeNode(mqttNode.Nodes, "Username3");
                            UncheckTreeNode(mqttNode.Nodes, "Password3");
                            UncheckTreeNode(mqttNode.Nodes, "ClientID3");
                            UncheckTreeNode(mqttNode.Nodes, "Keepalive3");
                            UncheckTreeNode(mqttNode.Nodes, "QoS3");
                            UncheckTreeNode(mqttNode.Nodes, "TLSLevel3");
                            UncheckTreeNode(mqttNode.Nodes, "TLSCertificate3");
                        }
                        // A non-empty stored password locks its node: settingsTree_DisableNode
                        // unticks it and grays it, and BeforeCheck then cancels every later tick,
                        // including Select All. An empty password node is not locked.
                        if (!string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[0]))
                        {
                            settingsTree_DisableNode(mqttNode.Nodes, "Password1");
                        }
                        // Password2 exists only when the second hostname is non-empty; otherwise
                        // the key is absent and the disable call does nothing.
                        if (!string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[1]))
                        {
                            settingsTree_DisableNode(mqttNode.Nodes, "Password2");
                        }
                        // Same rule for Password3 and the third hostname.
                        if (!string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[2]))
                        {
                            settingsTree_DisableNode(mqttNode.Nodes, "Password3");
                        }

                        // Sparkplug
                        TreeNode sparkplugNode = settingsTree.Nodes.Add("Sparkplug", "Sparkplug");
                        // The Sparkplug section is built inside the custom-broker branch, so it
                        // exists only when slot 0's hostname is custom.
                        sparkplugNode.Checked = true;
                        // The group row shows Custom_GroupID as it is stored, with no formatting.
                        sparkplugNode.Nodes.Add("GroupID", XMLSettingsTree.Sparkplug["GroupID"].Text + patriot.SparkPlug.Settings.Custom_GroupID).Checked = true;
                        sparkplugNode.Nodes.Add("EdgeNodeID", XMLSettingsTree.Sparkplug["EdgeNodeID"].Text + patriot.SparkPlug.Settings.EdgeNodeID).Checked = true;
                        sparkplugNode.Nodes.Add("RequireServerState", XMLSettingsTree.Sparkplug["RequireServerState"].Text + (patriot.SparkPlug.Settings.RequireServerState ? "Enabled" : "Disabled")).Checked = true;
                        sparkplugNode.Nodes.Add("PrimaryHostIDList", XMLSettingsTree.Sparkplug["PrimaryHostIDList"].Text + patriot.SparkPlug.Settings.HostIDList).Checked = true;
                        // NodeName and ReportInterval go through ToString; the other Sparkplug
                        // rows are concatenated directly.
                        sparkplugNode.Nodes.Add("NodeName", XMLSettingsTree.Sparkplug["NodeName"].Text + patriot.SparkPlug.NodeName.ToString()).Checked = true;
                        sparkplugNode.Nodes.Add("ReportInterval", XMLSettingsTree.Sparkplug["ReportInterval"].Text + patriot.SparkPlug.ReportInterval.ToString()).Checked = true;
                        // The publish flag is rendered as one of two phrases instead of Enabled or
                        // Disabled.
                        sparkplugNode.Nodes.Add("PublishMode", XMLSettingsTree.Sparkplug["PublishMode"].Text + (patriot.SparkPlug.PublishAllMetrics ? "All Metrics" : "Changed Metrics")).Checked = true;
                        // As with the serial map, the Sparkplug map table goes to the parent's map
                        // object and the node shows only the label.
                        parentForm.sparkplugMap.FillListWithMap(XMLSettingsTree.Sparkplug["SparkplugMap"].Table);
                        sparkplugNode.Nodes.Add("SparkplugMap", XMLSettingsTree.Sparkplug["SparkplugMap"].Text).Checked = true;
                        sparkplugNode.Expand();
                        // EdgeNodeID starts unticked, so it is excluded unless the user ticks it.
                        UncheckTreeNode(sparkplugNode.Nodes, "EdgeNodeID");
                    }

                    // ModbusRemap
                    TreeNode modbusRemapNode = settingsTree.Nodes.Add("ModbusRemap", "Modbus Remap");
                    // The Modbus remap section is built on every online fill, whatever the broker
                    // settings.
                    modbusRemapNode.Checked = true;
                    // The AllRegistersFloat row shows the remap object's Current_Mode through
                    // ToString.
                    modbusRemapNode.Nodes.Add("AllRegistersFloat", XMLSettingsTree.ModbusRemap["AllRegistersFloat"].Text + patriot.ModbusRemap.Current_Mode.ToString()).Checked = true;
                    modbusRemapNode.Nodes.Add("FailMode", XMLSettingsTree.ModbusRemap["FailMode"].Text + patriot.ModbusRemap.FailMode).Checked = true;
                    // The remap table is handed to the parent's remap object before its label-only
                    // node is added.
                    parentForm.remap.FillListWithRemap(XMLSettingsTree.ModbusRemap["RemapTable"].Table);
                    modbusRemapNode.Nodes.Add("RemapTable", XMLSettingsTree.ModbusRemap["RemapTable"].Text).Checked = true;
                    modbusRemapNode.Expand();

                    // RemoteShutdown
                    TreeNode remoteShutdownNode = settingsTree.Nodes.Add("RemoteShutdown", "Remote Shutdown");
                    // The remote-shutdown values are read from the static SFCore.RSD.settings, not
                    // from the device object, so they show whatever that shared object holds after
                    // the refresh.
                    remoteShutdownNode.Checked = true;
                    remoteShutdownNode.Nodes.Add("RSDEnable", XMLSettingsTree.RemoteShutdown["RSDEnable"].Text + (SFCore.RSD.settings.Enabled ? "Enabled" : "Disabled")).Checked = true;
                    remoteShutdownNode.Nodes.Add("Failsafe", XMLSettingsTree.RemoteShutdown["Failsafe"].Text + (SFCore.RSD.settings.FailsafeShutdown ? "Enabled" : "Disabled")).Checked = true;
                    remoteShutdownNode.Nodes.Add("LatchShutdown", XMLSettingsTree.RemoteShutdown["LatchShutdown"].Text + (SFCore.RSD.settings.LatchShutdown ? "Enabled" : "Disabled")).Checked = true;
                    // The RSD table goes to the parent's rsd object before its label-only node is
                    // added.
                    parentForm.rsd.FillListWithRSD(XMLSettingsTree.RemoteShutdown["RSDTable"].Table);
                    remoteShutdownNode.Nodes.Add("RSDTable", XMLSettingsTree.RemoteShutdown["RSDTable"].Text).Checked = true;
                    remoteShutdownNode.Expand();

                    // ModbusTCP
                    TreeNode modbusTCPNode = settingsTree.Nodes.Add("ModbusTCP", "ModbusTCP");
                    // Server rows read ModbusTCP.Settings and client rows read ModbusTCPClient;
                    // both sit under one section node.
                    modbusTCPNode.Checked = true;
                    modbusTCPNode.Nodes.Add("TCPEnable", XMLSettingsTree.ModbusTCP["TCPEnable"].Text + (patriot.ModbusTCP.Settings.ServerEnabled ? "Enabled" : "Disabled")).Checked = true;
                    modbusTCPNode.Nodes.Add("TCPAddlPort", XMLSettingsTree.ModbusTCP["TCPAddlPort"].Text + patriot.ModbusTCP.Settings.AdditionalPort.ToString()).Checked = true;
                    modbusTCPNode.Nodes.Add("TCPTimeout", XMLSettingsTree.ModbusTCP["TCPTimeout"].Text + patriot.ModbusTCP.Settings.ResponseTimeout_ms.ToString()).Checked = true;
                    modbusTCPNode.Nodes.Add("TCPClientEnabled", XMLSettingsTree.ModbusTCP["TCPClientEnabled"].Text + (patriot.ModbusTCPClient.Enabled ? "Enabled" : "Disabled")).Checked = true;
                    modbusTCPNode.Nodes.Add("TCPServerHostname", XMLSettingsTree.ModbusTCP["TCPServerHostname"].Text + patriot.ModbusTCPClient.Server).Checked = true;
                    modbusTCPNode.Nodes.Add("TCPServerPort", XMLSettingsTree.ModbusTCP["TCPServerPort"].Text + patriot.ModbusTCPClient.Port.ToString()).Checked = true;
                    modbusTCPNode.Nodes.Add("TCPPollingInterval", XMLSettingsTree.ModbusTCP["TCPPollingInterval"].Text + patriot.ModbusTCPClient.PollingInterval.ToString()).Checked = true;
                    modbusTCPNode.Nodes.Add("TCPRequestDelay", XMLSettingsTree.ModbusTCP["TCPRequestDelay"].Text + patriot.ModbusTCPClient.RequestDelay.ToString()).Checked = true;
                    modbusTCPNode.Nodes.Add("TCPResponseTimeout", XMLSettingsTree.ModbusTCP["TCPResponseTimeout"].Text + patriot.ModbusTCPClient.ResponseTimeout.ToString()).Checked = true;
                    // The TCP client map table goes to the parent's TCP map object before its
                    // label-only node is added.
                    parentForm.modbusTCPClientMap.FillListWithMap(XMLSettingsTree.ModbusTCP["ModbusTCPClientMap"].Table);
                    modbusTCPNode.Nodes.Add("ModbusTCPClientMap", XMLSettingsTree.ModbusTCP["ModbusTCPClientMap"].Text).Checked = true;
                    modbusTCPNode.Expand();

                    // EthernetIP
                    TreeNode ethernetIPNode = settingsTree.Nodes.Add("EtherNetIP", "EtherNet/IP");
                    // The EtherNet/IP section has one enable row and four data-block rows, each
                    // block filled separately.
                    ethernetIPNode.Checked = true;
                    ethernetIPNode.Nodes.Add("EtherNetIPEnable", XMLSettingsTree.EtherNetIP["EtherNetIPEnable"].Text + (patriot.EIP.Settings.AdapterEnabled ? "Enabled" : "Disabled")).Checked = true;
                    // Each block fill follows a change of the instance selection index, in the
                    // order 0 to 3: read block 1, read block 2, write block 1, write block 2.
                    // Reordering these pairs would fill a block's table while the wrong index is
                    // selected.
                    parentForm.eipMap.changeCBInstanceIDSelectedIndex(0);
                    parentForm.eipMap.FillListWithEIP(XMLSettingsTree.EtherNetIP["ReadDataBlock1"].Table);
                    ethernetIPNode.Nodes.Add("ReadDataBlock1", XMLSettingsTree.EtherNetIP["ReadDataBlock1"].Text).Checked = true;
                    parentForm.eipMap.changeCBInstanceIDSelectedIndex(1);
                    parentForm.eipMap.FillListWithEIP(XMLSettingsTree.EtherNetIP["ReadDataBlock2"].Table);
                    ethernetIPNode.Nodes.Add("ReadDataBlock2", XMLSettingsTree.EtherNetIP["ReadDataBlock2"].Text).Checked = true;
                    parentForm.eipMap.changeCBInstanceIDSelectedIndex(2);
                    parentForm.eipMap.FillListWithEIP(XMLSettingsTree.EtherNetIP["WriteDataBlock1"].Table);
                    ethernetIPNode.Nodes.Add("WriteDataBlock1", XMLSettingsTree.EtherNetIP["WriteDataBlock1"].Text).Checked = true;
                    parentForm.eipMap.changeCBInstanceIDSelectedIndex(3);
                    parentForm.eipMap.FillListWithEIP(XMLSettingsTree.EtherNetIP["WriteDataBlock2"].Table);
                    ethernetIPNode.Nodes.Add("WriteDataBlock2", XMLSettingsTree.EtherNetIP["WriteDataBlock2"].Text).Checked = true;
                    // Puts the instance selection back to index 0 after the four fills.
                    parentForm.eipMap.changeCBInstanceIDSelectedIndex(0);
                    ethernetIPNode.Expand();

                    // Well
                    if (patriot.SupportsWell && patriot.Crypto.Well_Unlocked)
                    {
                        // The well section is created only when the device supports it and the
                        // feature is unlocked; otherwise no Well node exists.
                        TreeNode wellNode = settingsTree.Nodes.Add("Well", "Well");
                        wellNode.Checked = true;
                        // Every well row reads Wells[0]. Values concatenated without ToString use
                        // C#'s default string conversion for their type.
                        wellNode.Nodes.Add("TubingClosedTime", XMLSettingsTree.Well["TubingClosedTime"].Text + patriot.Well.Wells[0].tubing_close.time).Checked = true;
                        wellNode.Nodes.Add("TubingClosedMinTime", XMLSettingsTree.Well["TubingClosedMinTime"].Text + patriot.Well.Wells[0].tubing_close.min_time).Checked = true;
                        wellNode.Nodes.Add("TubingClosedMaxTime", XMLSettingsTree.Well["TubingClosedMaxTime"].Text + patriot.Well.Wells[0].tubing_close.max_time).Checked = true;
                        wellNode.Nodes.Add("TubingClosedTimeDecreaseFast", XMLSettingsTree.Well["TubingClosedTimeDecreaseFast"].Text + patriot.Well.Wells[0].tubing_close.decrease_fast).Checked = true;
                        wellNode.Nodes.Add("TubingClosedTimeIncreaseSlow", XMLSettingsTree.Well["TubingClosedTimeIncreaseSlow"].Text + patriot.Well.Wells[0].tubing_close.increase_slow).Checked = true;
                        wellNode.Nodes.Add("TubingClosedTimeIncreaseNone", XMLSettingsTree.Well["TubingClosedTimeIncreaseNone"].Text + patriot.Well.Wells[0].tubing_close.increase_none).Checked = true;
                        wellNode.Nodes.Add("TubingOpenTime", XMLSettingsTree.Well["TubingOpenTime"].Text + patriot.Well.Wells[0].tubing_open.time).Checked = true;
                        wellNode.Nodes.Add("TubingOpenFastTime", XMLSettingsTree.Well["TubingOpenFastTime"].Text + patriot.Well.Wells[0].tubing_open.fast_time).Checked = true;
                        wellNode.Nodes.Add("TubingOpenSlowTime", XMLSettingsTree.Well["TubingOpenSlowTime"].Text + patriot.Well.Wells[0].tubing_open.slow_time).Checked = true;
                        wellNode.Nodes.Add("AfterflowTime", XMLSettingsTree.Well["AfterflowTime"].Text + patriot.Well.Wells[0].afterflow.time).Checked = true;
                        wellNode.Nodes.Add("AFterflowMinTime", XMLSettingsTree.Well["AFterflowMinTime"].Text + patriot.Well.Wells[0].afterflow.min_time).Checked = true;
                        wellNode.Nodes.Add("AfterflowMaxTime", XMLSettingsTree.Well["AfterflowMaxTime"].Text + patriot.Well.Wells[0].afterflow.max_time).Checked = true;
                        wellNode.Nodes.Add("AfteflowTimeIncreaseFast", XMLSettingsTree.Well["AfteflowTimeIncreaseFast"].Text + patriot.Well.Wells[0].afterflow.increase_fast).Checked = true;
                        wellNode.Nodes.Add("AfterflowTimeDecreaseSlow", XMLSettingsTree.Well["AfterflowTimeDecreaseSlow"].Text + patriot.Well.Wells[0].afterflow.decrease_slow).Checked = true;
                        wellNode.Nodes.Add("RecoveryTime", XMLSettingsTree.Well["RecoveryTime"].Text + patriot.Well.Wells[0].recovery.time).Checked = true;
                        wellNode.Nodes.Add("RecoveryInitialCount", XMLSettingsTree.Well["RecoveryInitialCount"].Text + patriot.Well.Wells[0].recovery.initial_count).Checked = true;
                        wellNode.Nodes.Add("FastRunESDSafeTime", XMLSettingsTree.Well["FastRunESDSafeTime"].Text + patriot.Well.Wells[0].fast_run_esd.safe_time).Checked = true;
                        wellNode.Nodes.Add("FastRunESDShutdownMode", XMLSettingsTree.Well["FastRunESDShutdownMode"].Text + patriot.Well.Wells[0].fast_run_esd.shutdown_mode).Checked = true;
                        wellNode.Nodes.Add("FastRunESDMaxSafeCount", XMLSettingsTree.Well["FastRunESDMaxSafeCount"].Text + patriot.Well.Wells[0].fast_run_esd.max_unsafe_runs).Checked = true;
                        // Tubing pressure rows list thresholds with their limits and adjustment
                        // values, each from the tubing_pressure object.
                        wellNode.Nodes.Add("TubingOpenPres", XMLSettingsTree.Well["TubingOpenPres"].Text + patriot.Well.Wells[0].tubing_pressure.OpenThreshold).Checked = true;
                        wellNode.Nodes.Add("TubingOpenPresMin", XMLSettingsTree.Well["TubingOpenPresMin"].Text + patriot.Well.Wells[0].tubing_pressure.OpenMin).Checked = true;
                        wellNode.Nodes.Add("TubingOpenPresMax", XMLSettingsTree.Well["TubingOpenPresMax"].Text + patriot.Well.Wells[0].tubing_pressure.OpenMax).Checked = true;
                        wellNode.Nodes.Add("TubingOpenPresDecreaseFast", XMLSettingsTree.Well["TubingOpenPresDecreaseFast"].Text + patriot.Well.Wells[0].tubing_pressure.OpenDecreaseFast).Checked = true;
                        wellNode.Nodes.Add("TubingOpenPresIncreaseSlow", XMLSettingsTree.Well["TubingOpenPresIncreaseSlow"].Text + patriot.Well.Wells[0].tubing_pressure.OpenIncreaseSlow).Checked = true;
                        wellNode.Nodes.Add("TubingOpenPresIncreaseNone", XMLSettingsTree.Well["TubingOpenPresIncreaseNone"].Text + patriot.Well.Wells[0].tubing_pressure.OpenIncreaseNone).Checked = true;
                        wellNode.Nodes.Add("TubingClosePres", XMLSettingsTree.Well["TubingClosePres"].Text + patriot.Well.Wells[0].tubing_pressure.CloseThreshold).Checked = true;
                        wellNode.Nodes.Add("TubingClosePresAfterflowOnly", XMLSettingsTree.Well["TubingClosePresAfterflowOnly"].Text + patriot.Well.Wells[0].tubing_pressure.CloseAfterflowOnly).Checked = true;
                        wellNode.Nodes.Add("TubingClosePresMin", XMLSettingsTree.Well["TubingClosePresMin"].Text + patriot.Well.Wells[0].tubing_pressure.CloseMin).Checked = true;
                        wellNode.Nodes.Add("TubingClosePresMax", XMLSettingsTree.Well["TubingClosePresMax"].Text + patriot.Well.Wells[0].tubing_pressure.CloseMax).Checked = true;
                        wellNode.Nodes.Add("TubingClosePresDecreaseFast", XMLSettingsTree.Well["TubingClosePresDecreaseFast"].Text + patriot.Well.Wells[0].tubing_pressure.CloseDecreaseFast).Checked = true;
                        wellNode.Nodes.Add("TubingClosePresIncreaseSlow", XMLSettingsTree.Well["TubingClosePresIncreaseSlow"].Text + patriot.Well.Wells[0].tubing_pressure.CloseIncreaseSlow).Checked = true;
                        wellNode.Nodes.Add("TubingClosePresIncreaseNone", XMLSettingsTree.Well["TubingClosePresIncreaseNone"].Text + patriot.Well.Wells[0].tubing_pressure.CloseIncreaseNone).Checked = true;
                        wellNode.Nodes.Add("TubingShutInLow", XMLSettingsTree.Well["TubingShutInLow"].Text + patriot.Well.Wells[0].tubing_pressure.ShutInLow).Checked = true;
                        wellNode.Nodes.Add("TubingShutInHigh", XMLSettingsTree.Well["TubingShutInHigh"].Text + patriot.Well.Wells[0].tubing_pressure.ShutInHigh).Checked = true;
                        // Casing rows mirror the tubing rows, but CasingShutInLow is read from
                        // CloseShutIn.
                        wellNode.Nodes.Add("CasingOpenPres", XMLSettingsTree.Well["CasingOpenPres"].Text + patriot.Well.Wells[0].casing_pressure.OpenThreshold).Checked = true;
                        wellNode.Nodes.Add("CasingOpenPresDecreaseFast", XMLSettingsTree.Well["CasingOpenPresDecreaseFast"].Text + patriot.Well.Wells[0].casing_pressure.OpenDecreaseFast).Checked = true;
                        wellNode.Nodes.Add("CasingOpenPresIncreaseSlow", XMLSettingsTree.Well["CasingOpenPresIncreaseSlow"].Text + patriot.Well.Wells[0].casing_pressure.OpenIncreaseSlow).Checked = true;
                        wellNode.Nodes.Add("CasingOpenPresIncreaseNone", XMLSettingsTree.Well["CasingOpenPresIncreaseNone"].Text + patriot.Well.Wells[0].casing_pressure.OpenIncreaseNone).Checked = true;
                        wellNode.Nodes.Add("CasingClosePres", XMLSettingsTree.Well["CasingClosePres"].Text + patriot.Well.Wells[0].casing_pressure.CloseThreshold).Checked = true;
                        wellNode.Nodes.Add("CasingClosePresAfterflowOnly", XMLSettingsTree.Well["CasingClosePresAfterflowOnly"].Text + patriot.Well.Wells[0].casing_pressure.CloseAfterflowOnly).Checked = true;
                        wellNode.Nodes.Add("CasingClosePresDecreaseFast", XMLSettingsTree.Well["CasingClosePresDecreaseFast"].Text + patriot.Well.Wells[0].casing_pressure.CloseDecreaseFast).Checked = true;
                        wellNode.Nodes.Add("CasingClosePresIncreaseSlow", XMLSettingsTree.Well["CasingClosePresIncreaseSlow"].Text + patriot.Well.Wells[0].casing_pressure.CloseIncreaseSlow).Checked = true;
                        wellNode.Nodes.Add("CasingClosePresIncreaseNone", XMLSettingsTree.Well["CasingClosePresIncreaseNone"].Text + patriot.Well.Wells[0].casing_pressure.CloseIncreaseNone).Checked = true;
                        wellNode.Nodes.Add("CasingShutInLow", XMLSettingsTree.Well["CasingShutInLow"].Text + patriot.Well.Wells[0].casing_pressure.CloseShutIn).Checked = true;
                        // Line pressure values come from line_pressure, using its lowercase field
                        // names.
                        wellNode.Nodes.Add("LinePresAfterflowOnly", XMLSettingsTree.Well["LinePresAfterflowOnly"].Text + patriot.Well.Wells[0].line_pressure.afterflow_only).Checked = true;
                        wellNode.Nodes.Add("LinePresHigh", XMLSettingsTree.Well["LinePresHigh"].Text + patriot.Well.Wells[0].line_pressure.high).Checked = true;
                        wellNode.Nodes.Add("LinePresLow", XMLSettingsTree.Well["LinePresLow"].Text + patriot.Well.Wells[0].line_pressure.low).Checked = true;
                        wellNode.Nodes.Add("LinePresDelay", XMLSettingsTree.Well["LinePresDelay"].Text + patriot.Well.Wells[0].line_pressure.delay).Checked = true;
                        // L-factor rows are read from the lfactor_pressure object.
                        wellNode.Nodes.Add("LFactorOpen", XMLSettingsTree.Well["LFactorOpen"].Text + patriot.Well.Wells[0].lfactor_pressure.OpenThreshold).Checked = true;
                        wellNode.Nodes.Add("LFactorClose", XMLSettingsTree.Well["LFactorClose"].Text + patriot.Well.Wells[0].lfactor_pressure.CloseThreshold).Checked = true;
                        wellNode.Nodes.Add("LFactorIncreaseFast", XMLSettingsTree.Well["LFactorIncreaseFast"].Text + patriot.Well.Wells[0].lfactor_pressure.IncreaseFast).Checked = true;
                        wellNode.Nodes.Add("LFactorDecreaseSlow", XMLSettingsTree.Well["LFactorDecreaseSlow"].Text + patriot.Well.Wells[0].lfactor_pressure.DecreaseSlow).Checked = true;
                        wellNode.Nodes.Add("LFactorDecreaseNone", XMLSettingsTree.Well["LFactorDecreaseNone"].Text + patriot.Well.Wells[0].lfactor_pressure.DecreaseNone).Checked = true;
                        // TPLP rows use a single Threshold field for the open value.
                        wellNode.Nodes.Add("TPLPOpen", XMLSettingsTree.Well["TPLPOpen"].Text + patriot.Well.Wells[0].tplp_pressure.Threshold).Checked = true;
                        wellNode.Nodes.Add("TPLPDecreaseFast", XMLSettingsTree.Well["TPLPDecreaseFast"].Text + patriot.Well.Wells[0].tplp_pressure.DecreaseFast).Checked = true;
                        wellNode.Nodes.Add("TPLPIncreaseSlow", XMLSettingsTree.Well["TPLPIncreaseSlow"].Text + patriot.Well.Wells[0].tplp_pressure.IncreaseSlow).Checked = true;
                        wellNode.Nodes.Add("TPLPIncreaseNone", XMLSettingsTree.Well["TPLPIncreaseNone"].Text + patriot.Well.Wells[0].tplp_pressure.IncreaseNone).Checked = true;
                        // ValveType appends TypeIsChoke directly, so its text is whatever that
                        // value converts to, unlike the mapped words used for the rows that
                        // follow.
                        wellNode.Nodes.Add("ValveType", XMLSettingsTree.Well["ValveType"].Text + patriot.Well.Wells[0].choke.TypeIsChoke).Checked = true;
                        // The valve's normal state is rendered as Open or Closed.
                        wellNode.Nodes.Add("ValveNormalState", XMLSettingsTree.Well["ValveNormalState"].Text + (patriot.Well.Wells[0].valve_normally_open ? "Open" : "Closed")).Checked = true;
                        wellNode.Nodes.Add("ValveShutTime", XMLSettingsTree.Well["ValveShutTime"].Text + patriot.Well.Wells[0].choke.ShutTime).Checked = true;
                        wellNode.Nodes.Add("ValveOpenTime", XMLSettingsTree.Well["ValveOpenTime"].Text + patriot.Well.Wells[0].choke.OpenTime).Checked = true;
                        wellNode.Nodes.Add("ValveAfterflowAdjustments", XMLSettingsTree.Well["ValveAfterflowAdjustments"].Text + patriot.Well.Wells[0].choke.Adjustment).Checked = true;
                        // The adjust-on flag is rendered as Flow or DP.
                        wellNode.Nodes.Add("ValveAdjustOn", XMLSettingsTree.Well["ValveAdjustOn"].Text + (patriot.Well.Wells[0].choke.AdjustOnFlow ? "Flow" : "DP")).Checked = true;
                        wellNode.Nodes.Add("ValveStepTime", XMLSettingsTree.Well["ValveStepTime"].Text + patriot.Well.Wells[0].choke.StepTime).Checked = true;
                        wellNode.Nodes.Add("ValveStartTime", XMLSettingsTree.Well["ValveStartTime"].Text + patriot.Well.Wells[0].choke.StartTime).Checked = true;
                        wellNode.Nodes.Add("ValveWellDelay", XMLSettingsTree.Well["ValveWellDelay"].Text + patriot.Well.Wells[0].choke.WellDelay).Checked = true;
                        wellNode.Nodes.Add("ValveFlowDelay", XMLSettingsTree.Well["ValveFlowDelay"].Text + patriot.Well.Wells[0].choke.FlowDelay).Checked = true;
                        wellNode.Nodes.Add("ValveTargetLow", XMLSettingsTree.Well["ValveTargetLow"].Text + patriot.Well.Wells[0].choke.TargetLow).Checked = true;
                        wellNode.Nodes.Add("ValveTargetHigh", XMLSettingsTree.Well["ValveTargetHigh"].Text + patriot.Well.Wells[0].choke.TargetHigh).Checked = true;
                        // The control rows append the boolean fields directly, without mapping
                        // them to Enabled or Disabled.
                        wellNode.Nodes.Add("ControlOverrides", XMLSettingsTree.Well["ControlOverrides"].Text + patriot.Well.Wells[0].overrides_enabled).Checked = true;
                        wellNode.Nodes.Add("ControlArrivalAdjustments", XMLSettingsTree.Well["ControlArrivalAdjustments"].Text + patriot.Well.Wells[0].arrival_adjustments_enabled).Checked = true;
                        wellNode.Nodes.Add("ControlAfterflowOnSlow", XMLSettingsTree.Well["ControlAfterflowOnSlow"].Text + patriot.Well.Wells[0].afterflow_on_slow).Checked = true;
                        wellNode.Nodes.Add("ControlArrivalSensor", XMLSettingsTree.Well["ControlArrivalSensor"].Text + patriot.Well.Wells[0].arrival_sensor_enabled).Checked = true;
                        // ControlWell reads the Well object's Enabled_Show, not a field of
                        // Wells[0].
                        wellNode.Nodes.Add("ControlWell", XMLSettingsTree.Well["ControlWell"].Text + patriot.Well.Enabled_Show).Checked = true;
                        // This polling row uses ApplicationPolling.Interval, the same value and
                        // key as the AGA section's first row; keys only need to be unique within
                        // one parent's children.
                        wellNode.Nodes.Add("PollingInterval", XMLSettingsTree.Well["PollingInterval"].Text + patriot.ApplicationPolling.Interval).Checked = true;
                        // Analog input configuration for the tubing, casing and line sensors:
                        // type, sensor range, then scale range.
                        wellNode.Nodes.Add("TubingAINType", XMLSettingsTree.Well["TubingAINType"].Text + patriot.Well.Wells[0].tubing_config.type).Checked = true;
                        wellNode.Nodes.Add("TubingAINSensorMin", XMLSettingsTree.Well["TubingAINSensorMin"].Text + patriot.Well.Wells[0].tubing_config.SensorLow).Checked = true;
                        wellNode.Nodes.Add("TubingAINSensorMax", XMLSettingsTree.Well["TubingAINSensorMax"].Text + patriot.Well.Wells[0].tubing_config.SensorHigh).Checked = true;
                        wellNode.Nodes.Add("TubingAINScaleMin", XMLSettingsTree.Well["TubingAINScaleMin"].Text + patriot.Well.Wells[0].tubing_config.ScaleLow).Checked = true;
                        wellNode.Nodes.Add("TubingAINScaleMax", XMLSettingsTree.Well["TubingAINScaleMax"].Text + patriot.Well.Wells[0].tubing_config.ScaleHigh).Checked = true;
                        wellNode.Nodes.Add("CasingAINType", XMLSettingsTree.Well["CasingAINType"].Text + patriot.Well.Wells[0].casing_config.type).Checked = true;
                        wellNode.Nodes.Add("CasingAINSensorMin", XMLSettingsTree.Well["CasingAINSensorMin"].Text + patriot.Well.Wells[0].casing_config.SensorLow).Checked = true;
                        wellNode.Nodes.Add("CasingAINSensorMax", XMLSettingsTree.Well["CasingAINSensorMax"].Text + patriot.Well.Wells[0].casing_config.SensorHigh).Checked = true;
                        wellNode.Nodes.Add("CasingAINScaleMin", XMLSettingsTree.Well["CasingAINScaleMin"].Text + patriot.Well.Wells[0].casing_config.ScaleLow).Checked = true;
                        wellNode.Nodes.Add("CasingAInScaleMax", XMLSettingsTree.Well["CasingAInScaleMax"].Text + patriot.Well.Wells[0].casing_config.ScaleHigh).Checked = true;
                        wellNode.Nodes.Add("LineAINType", XMLSettingsTree.Well["LineAINType"].Text + patriot.Well.Wells[0].line_config.type).Checked = true;
                        wellNode.Nodes.Add("LineAINSensorMin", XMLSettingsTree.Well["LineAINSensorMin"].Text + patriot.Well.Wells[0].line_config.SensorLow).Checked = true;
                        wellNode.Nodes.Add("LineAINSensorMax", XMLSettingsTree.Well["LineAINSensorMax"].Text + patriot.Well.Wells[0].line_config.SensorHigh).Checked = true;
                        wellNode.Nodes.Add("LineAINScaleMin", XMLSettingsTree.Well["LineAINScaleMin"].Text + patriot.Well.Wells[0].line_config.ScaleLow).Checked = true;
                        wellNode.Nodes.Add("LineAINScaleMax", XMLSettingsTree.Well["LineAINScaleMax"].Text + patriot.Well.Wells[0].line_config.ScaleHigh).Checked = true;
                        // These flow and DP rows need the same two AGA conditions as the AGA
                        // section below, so a well without AGA unlocked omits them.
                        if (patriot.SupportsAGA && patriot.Crypto.AGA_Unlocked)
                        {
                            // SensorInd is appended as stored, with no formatting.
                            wellNode.Nodes.Add("AGASensor", XMLSettingsTree.Well["AGASensor"].Text + patriot.Well.Wells[0].SensorInd).Checked = true;
                            wellNode.Nodes.Add("FlowRateClose", XMLSettingsTree.Well["FlowRateClose"].Text + patriot.Well.Wells[0].flow.Threshold).Checked = true;
                            wellNode.Nodes.Add("FlowRateDelay", XMLSettingsTree.Well["FlowRateDelay"].Text + patriot.Well.Wells[0].flow.Delay).Checked = true;
                            wellNode.Nodes.Add("DPAfterflowOnly", XMLSettingsTree.Well["DPAfterflowOnly"].Text + patriot.Well.Wells[0].dp.AfterflowOnly).Checked = true;
                            wellNode.Nodes.Add("DPClose", XMLSettingsTree.Well["DPClose"].Text + patriot.Well.Wells[0].dp.Threshold).Checked = true;
                            wellNode.Nodes.Add("DPDecreaseFast", XMLSettingsTree.Well["DPDecreaseFast"].Text + patriot.Well.Wells[0].dp.DecreaseFast).Checked = true;
                            wellNode.Nodes.Add("DPIncreaseSlow", XMLSettingsTree.Well["DPIncreaseSlow"].Text + patriot.Well.Wells[0].dp.IncreaseSlow).Checked = true;
                            wellNode.Nodes.Add("DPIncreaseNone", XMLSettingsTree.Well["DPIncreaseNone"].Text + patriot.Well.Wells[0].dp.IncreaseNone).Checked = true;
                        }
                        // Expanded after all well rows, including any AGA-dependent ones, have
                        // been added.
                        wellNode.Expand();
                    }

                    // AGA
                    if (patriot.SupportsAGA && patriot.Crypto.AGA_Unlocked)
                    {
                        // The AGA section is created only when AGA is supported and unlocked.
                        TreeNode agaNode = settingsTree.Nodes.Add("AGA", "AGA");
                        agaNode.Checked = true;
                        agaNode.Nodes.Add("PollingInterval", XMLSettingsTree.AGA["PollingInterval"].Text + patriot.ApplicationPolling.Interval).Checked = true;
                        // sensor_count is shown as a row and also decides how many sensor blocks
                        // follow.
                        agaNode.Nodes.Add("SensorCount", XMLSettingsTree.AGA["SensorCount"].Text + patriot.AGA.sensor_count).Checked = true;
                        agaNode.Nodes.Add("Units", XMLSettingsTree.AGA["Units"].Text + (patriot.AGA.metric_units ? "Metric" : "Imperial")).Checked = true;
                        // The tests are cumulative. A count of 3 lists sensors 1 to 3 (indexes 0
                        // to 2); a count of 0 or less lists none; a count above 4 still lists
                        // four. Sensors must hold at least that many entries.
                        if (patriot.AGA.sensor_count >= 1)
                        {
                            agaNode.Nodes.Add("Sensor1Model", XMLSettingsTree.AGA["Sensor1Model"].Text + patriot.AGA.Sensors[0].model).Checked = true;
                            agaNode.Nodes.Add("Sensor1ModbusID", XMLSettingsTree.AGA["Sensor1ModbusID"].Text + patriot.AGA.Sensors[0].modbus_id.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1PipeTemp", XMLSettingsTree.AGA["Sensor1PipeTemp"].Text + patriot.AGA.Sensors[0].pipe_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1OrificeTemp", XMLSettingsTree.AGA["Sensor1OrificeTemp"].Text + patriot.AGA.Sensors[0].orifice_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1BaseTemp", XMLSettingsTree.AGA["Sensor1BaseTemp"].Text + patriot.AGA.Sensors[0].base_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1BasePressure", XMLSettingsTree.AGA["Sensor1BasePressure"].Text + patriot.AGA.Sensors[0].base_pressure.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1OrificeSize", XMLSettingsTree.AGA["Sensor1OrificeSize"].Text + patriot.AGA.Sensors[0].orifice_size.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1PipeSize", XMLSettingsTree.AGA["Sensor1PipeSize"].Text + patriot.AGA.Sensors[0].pipe_size.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1OrificeMaterial", XMLSettingsTree.AGA["Sensor1OrificeMaterial"].Text + patriot.AGA.Sensors[0].orifice_material).Checked = true;
                            agaNode.Nodes.Add("Sensor1PipeMaterial", XMLSettingsTree.AGA["Sensor1PipeMaterial"].Text + patriot.AGA.Sensors[0].pipe_material).Checked = true;
                            // The tap flag is rendered as Upstream or Downstream.
                            agaNode.Nodes.Add("Sensor1TapPosition", XMLSettingsTree.AGA["Sensor1TapPosition"].Text + (patriot.AGA.Sensors[0].tap_is_upstream ? "Upstream" : "Downstream")).Checked = true;
                            agaNode.Nodes.Add("Sensor1FlowCompressibility", XMLSettingsTree.AGA["Sensor1FlowCompressibility"].Text + patriot.AGA.Sensors[0].flow_compressibility.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1BaseCompressibility", XMLSettingsTree.AGA["Sensor1BaseCompressibility"].Text + patriot.AGA.Sensors[0].base_compressibility.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1SpecificGravity", XMLSettingsTree.AGA["Sensor1SpecificGravity"].Text + patriot.AGA.Sensors[0].specific_gravity.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1AtmosphericPressure", XMLSettingsTree.AGA["Sensor1AtmosphericPressure"].Text + patriot.AGA.Sensors[0].atmospheric_pressure.ToString()).Checked = true;
                            // Gas components for sensor 1 follow, each shown through ToString,
                            // which formats numbers with the current culture.
                            agaNode.Nodes.Add("Sensor1Methane", XMLSettingsTree.AGA["Sensor1Methane"].Text + patriot.AGA.Sensors[0].gasComp.methane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1Nitrogen", XMLSettingsTree.AGA["Sensor1Nitrogen"].Text + patriot.AGA.Sensors[0].gasComp.nitrogen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1CarbonDioxide", XMLSettingsTree.AGA["Sensor1CarbonDioxide"].Text + patriot.AGA.Sensors[0].gasComp.carbon_dioxide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1Ethane", XMLSettingsTree.AGA["Sensor1Ethane"].Text + patriot.AGA.Sensors[0].gasComp.ethane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1Propane", XMLSettingsTree.AGA["Sensor1Propane"].Text + patriot.AGA.Sensors[0].gasComp.propane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1Water", XMLSettingsTree.AGA["Sensor1Water"].Text + patriot.AGA.Sensors[0].gasComp.water.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1HydrogenSulfide", XMLSettingsTree.AGA["Sensor1HydrogenSulfide"].Text + patriot.AGA.Sensors[0].gasComp.hydrogen_sulfide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1Hydrogen", XMLSettingsTree.AGA["Sensor1Hydrogen"].Text + patriot.AGA.Sensors[0].gasComp.hydrogen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1CarbonMonoxide", XMLSettingsTree.AGA["Sensor1CarbonMonoxide"].Text + patriot.AGA.Sensors[0].gasComp.carbon_monoxide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1Oxygen", XMLSettingsTree.AGA["Sensor1Oxygen"].Text + patriot.AGA.Sensors[0].gasComp.oxygen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1IButane", XMLSettingsTree.AGA["Sensor1IButane"].Text + patriot.AGA.Sensors[0].gasComp.i_butane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1NButane", XMLSettingsTree.AGA["Sensor1NButane"].Text + patriot.AGA.Sensors[0].gasComp.n_butane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1IPentane", XMLSettingsTree.AGA["Sensor1IPentane"].Text + patriot.AGA.Sensors[0].gasComp.i_pentane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1NPentane", XMLSettingsTree.AGA["Sensor1NPentane"].Text + patriot.AGA.Sensors[0].gasComp.n_pentane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1NHexane", XMLSettingsTree.AGA["Sensor1NHexane"].Text + patriot.AGA.Sensors[0].gasComp.n_hexane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1NHeptane", XMLSettingsTree.AGA["Sensor1NHeptane"].Text + patriot.AGA.Sensors[0].gasComp.n_heptane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1NOctane", XMLSettingsTree.AGA["Sensor1NOctane"].Text + patriot.AGA.Sensors[0].gasComp.n_octane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1NNonane", XMLSettingsTree.AGA["Sensor1NNonane"].Text + patriot.AGA.Sensors[0].gasComp.n_nonane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1NDecane", XMLSettingsTree.AGA["Sensor1NDecane"].Text + patriot.AGA.Sensors[0].gasComp.n_decane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1Helium", XMLSettingsTree.AGA["Sensor1Helium"].Text + patriot.AGA.Sensors[0].gasComp.helium.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor1Argon", XMLSettingsTree.AGA["Sensor1Argon"].Text + patriot.AGA.Sensors[0].gasComp.argon.ToString()).Checked = true;
                        }
                        // Sensor 2 reads index 1 and repeats sensor 1's rows with the key prefix
                        // Sensor2.
                        if (patriot.AGA.sensor_count >= 2)
                        {
                            agaNode.Nodes.Add("Sensor2Model", XMLSettingsTree.AGA["Sensor2Model"].Text + patriot.AGA.Sensors[1].model).Checked = true;
                            agaNode.Nodes.Add("Sensor2ModbusID", XMLSettingsTree.AGA["Sensor2ModbusID"].Text + patriot.AGA.Sensors[1].modbus_id.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2PipeTemp", XMLSettingsTree.AGA["Sensor2PipeTemp"].Text + patriot.AGA.Sensors[1].pipe_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2OrificeTemp", XMLSettingsTree.AGA["Sensor2OrificeTemp"].Text + patriot.AGA.Sensors[1].orifice_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2BaseTemp", XMLSettingsTree.AGA["Sensor2BaseTemp"].Text + patriot.AGA.Sensors[1].base_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2BasePressure", XMLSettingsTree.AGA["Sensor2BasePressure"].Text + patriot.AGA.Sensors[1].base_pressure.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2OrificeSize", XMLSettingsTree.AGA["Sensor2OrificeSize"].Text + patriot.AGA.Sensors[1].orifice_size.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2PipeSize", XMLSettingsTree.AGA["Sensor2PipeSize"].Text + patriot.AGA.Sensors[1].pipe_size.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2OrificeMaterial", XMLSettingsTree.AGA["Sensor2OrificeMaterial"].Text + patriot.AGA.Sensors[1].orifice_material).Checked = true;
                            agaNode.Nodes.Add("Sensor2PipeMaterial", XMLSettingsTree.AGA["Sensor2PipeMaterial"].Text + patriot.AGA.Sensors[1].pipe_material).Checked = true;
                            agaNode.Nodes.Add("Sensor2TapPosition", XMLSettingsTree.AGA["Sensor2TapPosition"].Text + (patriot.AGA.Sensors[1].tap_is_upstream ? "Upstream" : "Downstream")).Checked = true;
                            agaNode.Nodes.Add("Sensor2FlowCompressibility", XMLSettingsTree.AGA["Sensor2FlowCompressibility"].Text + patriot.AGA.Sensors[1].flow_compressibility.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2BaseCompressibility", XMLSettingsTree.AGA["Sensor2BaseCompressibility"].Text + patriot.AGA.Sensors[1].base_compressibility.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2SpecificGravity", XMLSettingsTree.AGA["Sensor2SpecificGravity"].Text + patriot.AGA.Sensors[1].specific_gravity.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2AtmosphericPressure", XMLSettingsTree.AGA["Sensor2AtmosphericPressure"].Text + patriot.AGA.Sensors[1].atmospheric_pressure.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Methane", XMLSettingsTree.AGA["Sensor2Methane"].Text + patriot.AGA.Sensors[1].gasComp.methane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Nitrogen", XMLSettingsTree.AGA["Sensor2Nitrogen"].Text + patriot.AGA.Sensors[1].gasComp.nitrogen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2CarbonDioxide", XMLSettingsTree.AGA["Sensor2CarbonDioxide"].Text + patriot.AGA.Sensors[1].gasComp.carbon_dioxide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Ethane", XMLSettingsTree.AGA["Sensor2Ethane"].Text + patriot.AGA.Sensors[1].gasComp.ethane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Propane", XMLSettingsTree.AGA["Sensor2Propane"].Text + patriot.AGA.Sensors[1].gasComp.propane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Water", XMLSettingsTree.AGA["Sensor2Water"].Text + patriot.AGA.Sensors[1].gasComp.water.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2HydrogenSulfide", XMLSettingsTree.AGA["Sensor2HydrogenSulfide"].Text + patriot.AGA.Sensors[1].gasComp.hydrogen_sulfide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Hydrogen", XMLSettingsTree.AGA["Sensor2Hydrogen"].Text + patriot.AGA.Sensors[1].gasComp.hydrogen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2CarbonMonoxide", XMLSettingsTree.AGA["Sensor2CarbonMonoxide"].Text + patriot.AGA.Sensors[1].gasComp.carbon_monoxide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Oxygen", XMLSettingsTree.AGA["Sensor2Oxygen"].Text + patriot.AGA.Sensors[1].gasComp.oxygen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2IButane", XMLSettingsTree.AGA["Sensor2IButane"].Text + patriot.AGA.Sensors[1].gasComp.i_butane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2NButane", XMLSettingsTree.AGA["Sensor2NButane"].Text + patriot.AGA.Sensors[1].gasComp.n_butane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2IPentane", XMLSettingsTree.AGA["Sensor2IPentane"].Text + patriot.AGA.Sensors[1].gasComp.i_pentane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2NPentane", XMLSettingsTree.AGA["Sensor2NPentane"].Text + patriot.AGA.Sensors[1].gasComp.n_pentane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2NHexane", XMLSettingsTree.AGA["Sensor2NHexane"].Text + patriot.AGA.Sensors[1].gasComp.n_hexane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2NHeptane", XMLSettingsTree.AGA["Sensor2NHeptane"].Text + patriot.AGA.Sensors[1].gasComp.n_heptane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2NOctane", XMLSettingsTree.AGA["Sensor2NOctane"].Text + patriot.AGA.Sensors[1].gasComp.n_octane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2NNonane", XMLSettingsTree.AGA["Sensor2NNonane"].Text + patriot.AGA.Sensors[1].gasComp.n_nonane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2NDecane", XMLSettingsTree.AGA["Sensor2NDecane"].Text + patriot.AGA.Sensors[1].gasComp.n_decane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Helium", XMLSettingsTree.AGA["Sensor2Helium"].Text + patriot.AGA.Sensors[1].gasComp.helium.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor2Argon", XMLSettingsTree.AGA["Sensor2Argon"].Text + patriot.AGA.Sensors[1].gasComp.argon.ToString()).Checked = true;
                        }
                        // Sensor 3 reads index 2.
                        if (patriot.AGA.sensor_count >= 3)
                        {
                            agaNode.Nodes.Add("Sensor3Model", XMLSettingsTree.AGA["Sensor3Model"].Text + patriot.AGA.Sensors[2].model).Checked = true;
                            agaNode.Nodes.Add("Sensor3ModbusID", XMLSettingsTree.AGA["Sensor3ModbusID"].Text + patriot.AGA.Sensors[2].modbus_id.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3PipeTemp", XMLSettingsTree.AGA["Sensor3PipeTemp"].Text + patriot.AGA.Sensors[2].pipe_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3OrificeTemp", XMLSettingsTree.AGA["Sensor3OrificeTemp"].Text + patriot.AGA.Sensors[2].orifice_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3BaseTemp", XMLSettingsTree.AGA["Sensor3BaseTemp"].Text + patriot.AGA.Sensors[2].base_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3BasePressure", XMLSettingsTree.AGA["Sensor3BasePressure"].Text + patriot.AGA.Sensors[2].base_pressure.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3OrificeSize", XMLSettingsTree.AGA["Sensor3OrificeSize"].Text + patriot.AGA.Sensors[2].orifice_size.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3PipeSize", XMLSettingsTree.AGA["Sensor3PipeSize"].Text + patriot.AGA.Sensors[2].pipe_size.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3OrificeMaterial", XMLSettingsTree.AGA["Sensor3OrificeMaterial"].Text + patriot.AGA.Sensors[2].orifice_material).Checked = true;
                            agaNode.Nodes.Add("Sensor3PipeMaterial", XMLSettingsTree.AGA["Sensor3PipeMaterial"].Text + patriot.AGA.Sensors[2].pipe_material).Checked = true;
                            agaNode.Nodes.Add("Sensor3TapPosition", XMLSettingsTree.AGA["Sensor3TapPosition"].Text + (patriot.AGA.Sensors[2].tap_is_upstream ? "Upstream" : "Downstream")).Checked = true;
                            agaNode.Nodes.Add("Sensor3FlowCompressibility", XMLSettingsTree.AGA["Sensor3FlowCompressibility"].Text + patriot.AGA.Sensors[2].flow_compressibility.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3BaseCompressibility", XMLSettingsTree.AGA["Sensor3BaseCompressibility"].Text + patriot.AGA.Sensors[2].base_compressibility.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3SpecificGravity", XMLSettingsTree.AGA["Sensor3SpecificGravity"].Text + patriot.AGA.Sensors[2].specific_gravity.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3AtmosphericPressure", XMLSettingsTree.AGA["Sensor3AtmosphericPressure"].Text + patriot.AGA.Sensors[2].atmospheric_pressure.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Methane", XMLSettingsTree.AGA["Sensor3Methane"].Text + patriot.AGA.Sensors[2].gasComp.methane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Nitrogen", XMLSettingsTree.AGA["Sensor3Nitrogen"].Text + patriot.AGA.Sensors[2].gasComp.nitrogen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3CarbonDioxide", XMLSettingsTree.AGA["Sensor3CarbonDioxide"].Text + patriot.AGA.Sensors[2].gasComp.carbon_dioxide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Ethane", XMLSettingsTree.AGA["Sensor3Ethane"].Text + patriot.AGA.Sensors[2].gasComp.ethane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Propane", XMLSettingsTree.AGA["Sensor3Propane"].Text + patriot.AGA.Sensors[2].gasComp.propane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Water", XMLSettingsTree.AGA["Sensor3Water"].Text + patriot.AGA.Sensors[2].gasComp.water.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3HydrogenSulfide", XMLSettingsTree.AGA["Sensor3HydrogenSulfide"].Text + patriot.AGA.Sensors[2].gasComp.hydrogen_sulfide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Hydrogen", XMLSettingsTree.AGA["Sensor3Hydrogen"].Text + patriot.AGA.Sensors[2].gasComp.hydrogen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3CarbonMonoxide", XMLSettingsTree.AGA["Sensor3CarbonMonoxide"].Text + patriot.AGA.Sensors[2].gasComp.carbon_monoxide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Oxygen", XMLSettingsTree.AGA["Sensor3Oxygen"].Text + patriot.AGA.Sensors[2].gasComp.oxygen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3IButane", XMLSettingsTree.AGA["Sensor3IButane"].Text + patriot.AGA.Sensors[2].gasComp.i_butane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3NButane", XMLSettingsTree.AGA["Sensor3NButane"].Text + patriot.AGA.Sensors[2].gasComp.n_butane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3IPentane", XMLSettingsTree.AGA["Sensor3IPentane"].Text + patriot.AGA.Sensors[2].gasComp.i_pentane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3NPentane", XMLSettingsTree.AGA["Sensor3NPentane"].Text + patriot.AGA.Sensors[2].gasComp.n_pentane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3NHexane", XMLSettingsTree.AGA["Sensor3NHexane"].Text + patriot.AGA.Sensors[2].gasComp.n_hexane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3NHeptane", XMLSettingsTree.AGA["Sensor3NHeptane"].Text + patriot.AGA.Sensors[2].gasComp.n_heptane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3NOctane", XMLSettingsTree.AGA["Sensor3NOctane"].Text + patriot.AGA.Sensors[2].gasComp.n_octane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3NNonane", XMLSettingsTree.AGA["Sensor3NNonane"].Text + patriot.AGA.Sensors[2].gasComp.n_nonane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3NDecane", XMLSettingsTree.AGA["Sensor3NDecane"].Text + patriot.AGA.Sensors[2].gasComp.n_decane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Helium", XMLSettingsTree.AGA["Sensor3Helium"].Text + patriot.AGA.Sensors[2].gasComp.helium.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor3Argon", XMLSettingsTree.AGA["Sensor3Argon"].Text + patriot.AGA.Sensors[2].gasComp.argon.ToString()).Checked = true;
                        }
                        // Sensor 4 reads index 3; no fifth block exists.
                        if (patriot.AGA.sensor_count >= 4)
                        {
                            agaNode.Nodes.Add("Sensor4Model", XMLSettingsTree.AGA["Sensor4Model"].Text + patriot.AGA.Sensors[3].model).Checked = true;
                            agaNode.Nodes.Add("Sensor4ModbusID", XMLSettingsTree.AGA["Sensor4ModbusID"].Text + patriot.AGA.Sensors[3].modbus_id.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4PipeTemp", XMLSettingsTree.AGA["Sensor4PipeTemp"].Text + patriot.AGA.Sensors[3].pipe_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4OrificeTemp", XMLSettingsTree.AGA["Sensor4OrificeTemp"].Text + patriot.AGA.Sensors[3].orifice_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4BaseTemp", XMLSettingsTree.AGA["Sensor4BaseTemp"].Text + patriot.AGA.Sensors[3].base_temp.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4BasePressure", XMLSettingsTree.AGA["Sensor4BasePressure"].Text + patriot.AGA.Sensors[3].base_pressure.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4OrificeSize", XMLSettingsTree.AGA["Sensor4OrificeSize"].Text + patriot.AGA.Sensors[3].orifice_size.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4PipeSize", XMLSettingsTree.AGA["Sensor4PipeSize"].Text + patriot.AGA.Sensors[3].pipe_size.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4OrificeMaterial", XMLSettingsTree.AGA["Sensor4OrificeMaterial"].Text + patriot.AGA.Sensors[3].orifice_material).Checked = true;
                            agaNode.Nodes.Add("Sensor4PipeMaterial", XMLSettingsTree.AGA["Sensor4PipeMaterial"].Text + patriot.AGA.Sensors[3].pipe_material).Checked = true;
                            agaNode.Nodes.Add("Sensor4TapPosition", XMLSettingsTree.AGA["Sensor4TapPosition"].Text + (patriot.AGA.Sensors[3].tap_is_upstream ? "Upstream" : "Downstream")).Checked = true;
                            agaNode.Nodes.Add("Sensor4FlowCompressibility", XMLSettingsTree.AGA["Sensor4FlowCompressibility"].Text + patriot.AGA.Sensors[3].flow_compressibility.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4BaseCompressibility", XMLSettingsTree.AGA["Sensor4BaseCompressibility"].Text + patriot.AGA.Sensors[3].base_compressibility.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4SpecificGravity", XMLSettingsTree.AGA["Sensor4SpecificGravity"].Text + patriot.AGA.Sensors[3].specific_gravity.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4AtmosphericPressure", XMLSettingsTree.AGA["Sensor4AtmosphericPressure"].Text + patriot.AGA.Sensors[3].atmospheric_pressure.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Methane", XMLSettingsTree.AGA["Sensor4Methane"].Text + patriot.AGA.Sensors[3].gasComp.methane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Nitrogen", XMLSettingsTree.AGA["Sensor4Nitrogen"].Text + patriot.AGA.Sensors[3].gasComp.nitrogen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4CarbonDioxide", XMLSettingsTree.AGA["Sensor4CarbonDioxide"].Text + patriot.AGA.Sensors[3].gasComp.carbon_dioxide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Ethane", XMLSettingsTree.AGA["Sensor4Ethane"].Text + patriot.AGA.Sensors[3].gasComp.ethane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Propane", XMLSettingsTree.AGA["Sensor4Propane"].Text + patriot.AGA.Sensors[3].gasComp.propane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Water", XMLSettingsTree.AGA["Sensor4Water"].Text + patriot.AGA.Sensors[3].gasComp.water.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4HydrogenSulfide", XMLSettingsTree.AGA["Sensor4HydrogenSulfide"].Text + patriot.AGA.Sensors[3].gasComp.hydrogen_sulfide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Hydrogen", XMLSettingsTree.AGA["Sensor4Hydrogen"].Text + patriot.AGA.Sensors[3].gasComp.hydrogen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4CarbonMonoxide", XMLSettingsTree.AGA["Sensor4CarbonMonoxide"].Text + patriot.AGA.Sensors[3].gasComp.carbon_monoxide.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Oxygen", XMLSettingsTree.AGA["Sensor4Oxygen"].Text + patriot.AGA.Sensors[3].gasComp.oxygen.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4IButane", XMLSettingsTree.AGA["Sensor4IButane"].Text + patriot.AGA.Sensors[3].gasComp.i_butane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4NButane", XMLSettingsTree.AGA["Sensor4NButane"].Text + patriot.AGA.Sensors[3].gasComp.n_butane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4IPentane", XMLSettingsTree.AGA["Sensor4IPentane"].Text + patriot.AGA.Sensors[3].gasComp.i_pentane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4NPentane", XMLSettingsTree.AGA["Sensor4NPentane"].Text + patriot.AGA.Sensors[3].gasComp.n_pentane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4NHexane", XMLSettingsTree.AGA["Sensor4NHexane"].Text + patriot.AGA.Sensors[3].gasComp.n_hexane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4NHeptane", XMLSettingsTree.AGA["Sensor4NHeptane"].Text + patriot.AGA.Sensors[3].gasComp.n_heptane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4NOctane", XMLSettingsTree.AGA["Sensor4NOctane"].Text + patriot.AGA.Sensors[3].gasComp.n_octane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4NNonane", XMLSettingsTree.AGA["Sensor4NNonane"].Text + patriot.AGA.Sensors[3].gasComp.n_nonane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4NDecane", XMLSettingsTree.AGA["Sensor4NDecane"].Text + patriot.AGA.Sensors[3].gasComp.n_decane.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Helium", XMLSettingsTree.AGA["Sensor4Helium"].Text + patriot.AGA.Sensors[3].gasComp.helium.ToString()).Checked = true;
                            agaNode.Nodes.Add("Sensor4Argon", XMLSettingsTree.AGA["Sensor4Argon"].Text + patriot.AGA.Sensors[3].gasComp.argon.ToString()).Checked = true;
                        }
                        // Expanded after however many sensor blocks were added.
                        agaNode.Expand();
                    }

                    // Contract
                    if (patriot.SupportsContract)
                    {
                        // The contract section depends only on SupportsContract; no unlock flag is
                        // checked.
                        TreeNode contractNode = settingsTree.Nodes.Add("Contract", "Contract");
                        contractNode.Checked = true;
                        // Hour and minute are separate rows, so either can be saved without the
                        // other.
                        contractNode.Nodes.Add("Hour", XMLSettingsTree.Contract["Hour"].Text + patriot.Contract.hour.ToString()).Checked = true;
                        contractNode.Nodes.Add("Minute", XMLSettingsTree.Contract["Minute"].Text + patriot.Contract.minute.ToString()).Checked = true;
                        contractNode.Expand();
                    }

                    // Selects the first top-level node and scrolls to it. Main is added on this
                    // path, so the guard holds, but it keeps Nodes[0] from throwing on an empty
                    // tree.
                    if (settingsTree.Nodes.Count > 0)
                    {
                        settingsTree.SelectedNode = settingsTree.Nodes[0];
                        settingsTree.SelectedNode.EnsureVisible();
                    }
                }
                else
                {
                    // A failed refresh or lost connection closes the form. This runs inside Shown,
                    // and control still returns to set MinimumSize afterwards.
                    this.Close();
                }
            }
            else if (parentForm.offlineMode)
            {
                // Offline path: each section node is created here and filled by a helper on the
                // parent form. No tick states are set in this method, so any ticks, and with them
                // the save button's state, come from those helpers through AfterCheck.
                settingsTree.Nodes.Clear();

                // Main
                TreeNode mainNode = settingsTree.Nodes.Add("Main", "Main");
                // The parent receives the node and fills it; this method adds no children itself.
                parentForm.saveMainSettingsOffline(mainNode);

                // Radio
                TreeNode radioNode = settingsTree.Nodes.Add("Radio", "Radio");
                parentForm.saveRadioSettingsOffline(radioNode);

                // Network
                TreeNode networkNode = settingsTree.Nodes.Add("Network", "Network");
                parentForm.saveNetworkSettingsOffline(networkNode);

                // Serial
                TreeNode serialNode = settingsTree.Nodes.Add("Serial", "Serial");
                parentForm.saveSerialSettingsOffline(serialNode);

                // MQTT
                TreeNode mqttNode = settingsTree.Nodes.Add("MQTT", "MQTT");
                // The offline MQTT section is created whatever the broker settings, unlike the
                // online path.
                parentForm.saveMQTTSettingsOffline(mqttNode);
                
                // Sparkplug
                TreeNode sparkplugNode = settingsTree.Nodes.Add("Sparkplug", "Sparkplug");
                // Sparkplug is created unconditionally offline; online it needs a custom slot-0
                // hostname.
                parentForm.saveSparkplugSettingsOffline(sparkplugNode);

                // ModbusTCP
                TreeNode modbusTCPNode = settingsTree.Nodes.Add("ModbusTCP", "ModbusTCP");
                // Offline, ModbusTCP comes before Modbus Remap and Remote Shutdown, an order that
                // differs from the online path.
                parentForm.saveModbusTCPSettingsOffline(modbusTCPNode);

                // ModbusRemap
                TreeNode modbusRemapNode = settingsTree.Nodes.Add("ModbusRemap", "Modbus Remap");
                // The remap and RSD sections are filled by the parent's remap and rsd objects
                // rather than by the form itself.
                parentForm.remap.saveModbusRemapSettingsOffline(modbusRemapNode);

                // RemoteShutdown
                TreeNode remoteShutdownNode = settingsTree.Nodes.Add("RemoteShutdown", "Remote Shutdown");
                parentForm.rsd.saveRSDSettingsOffline(remoteShutdownNode);

                // EthernetIP
                TreeNode ethernetIPNode = settingsTree.Nodes.Add("EtherNetIP", "EtherNet/IP");
                // EtherNet/IP is filled by a single parent method; there is no per-block index
                // switching here.
                parentForm.saveEIPSettingsOffline(ethernetIPNode);

                // Well
                TreeNode wellNode = settingsTree.Nodes.Add("Well", "Well");
                // Well, AGA and Contract are added offline without the support or unlock tests
                // used online.
                parentForm.Well.saveWellSettingsOffline(wellNode);

                // AGA
                TreeNode agaNode = settingsTree.Nodes.Add("AGA", "AGA");
                parentForm.AGA.saveAGASettingsOffline(agaNode);

                // Contract
                TreeNode contractNode = settingsTree.Nodes.Add("Contract", "Contract");
                parentForm.Contract.saveContractSettingsOffline(contractNode);

                // Same first-node selection as the online path; all thirteen offline sections are
                // added above, so it holds here.
                if (settingsTree.Nodes.Count > 0)
                {
                    settingsTree.SelectedNode = settingsTree.Nodes[0];
                    settingsTree.SelectedNode.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Ticks the direct child with the given key, if present; a wrapper over
        /// CheckUncheckTreeNode.
        /// </summary>
        private void CheckTreeNode(TreeNodeCollection nodes, string key)
        {
            CheckUncheckTreeNode(nodes, key, true);
        }

        /// <summary>
        /// Unticks the direct child with the given key, if present; used for the rows that should
        /// start excluded.
        /// </summary>
        private void UncheckTreeNode(TreeNodeCollection nodes, string key)
        {
            CheckUncheckTreeNode(nodes, key, false);
        }

        /// <summary>
        /// Searches only the given collection, not deeper levels. A missing key is a no-op, which
        /// the MQTT code relies on for slot rows that were never added. Setting Checked raises
        /// BeforeCheck and AfterCheck, so grayed nodes refuse the change and the usual parent and
        /// child updates apply.
        /// </summary>
        private void CheckUncheckTreeNode(TreeNodeCollection nodes, string key, bool Checked)
        {
            if (nodes.ContainsKey(key))
            {
                nodes[key].Checked = Checked;
            }
        }

        /// <summary>
        /// Ticks every node in the collection; deeper nodes are reached as described at
        /// CheckUncheckAllTreeNodes.
        /// </summary>
        private void CheckAllTreeNodes(TreeNodeCollection nodes)
        {
            CheckUncheckAllTreeNodes(nodes, true);
        }

        /// <summary>
        /// Unticks every node in the collection, used by Deselect All.
        /// </summary>
        private void UncheckAllTreeNodes(TreeNodeCollection nodes)
        {
            CheckUncheckAllTreeNodes(nodes, false);
        }

        /// <summary>
        /// Sets each node in the collection, then recurses into each child's children. The direct
        /// children are reached because setting node.Checked raises AfterCheck, and that handler
        /// calls this method on node.Nodes. In the two-level online tree, the direct recursion
        /// finds no grandchildren, so the children are set through AfterCheck.
        /// </summary>
        private void CheckUncheckAllTreeNodes(TreeNodeCollection nodes, bool Checked)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = Checked;
                foreach (TreeNode childNode in node.Nodes)
                {
                    CheckUncheckAllTreeNodes(childNode.Nodes, Checked);
                }
            }
        }

        /// <summary>
        /// Counts ticked nodes at this level only. Passing settingsTree.Nodes counts ticked
        /// sections; passing a parent's Nodes counts ticked siblings. An empty collection gives 0.
        /// </summary>
        private int countCheckedTreeNodes(TreeNodeCollection nodes)
        {
            int count = 0;
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Unticks first and grays second. Once the node is gray, BeforeCheck cancels every change,
        /// so graying first would make the uncheck itself be cancelled and leave the node ticked.
        /// The uncheck also raises AfterCheck, which unticks the parent if no sibling remains
        /// ticked. Descendants are disabled recursively, then the node is collapsed.
        /// </summary>
        private void settingsTree_DisableNode(TreeNodeCollection nodes, string key)
        {
            if (nodes.ContainsKey(key))
            {
                nodes[key].Checked = false;
                nodes[key].ForeColor = SystemColors.GrayText;
                foreach (TreeNode node in nodes[key].Nodes)
                {
                    settingsTree_DisableNode(nodes[key].Nodes, node.Name);
                }
                nodes[key].Collapse();
            }
        }

        /// <summary>
        /// The gray text colour is the only marker of a locked node. Cancelling blocks both ticking
        /// and unticking, whether the change comes from a click or from code such as Select All.
        /// </summary>
        private void settingsTree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if(e.Node.ForeColor == SystemColors.GrayText)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after every tick change, from a click or from code. It sets the node's font, moves
        /// a tick up one level when needed, pushes the node's state down to its children, and
        /// recomputes whether the save button is enabled.
        /// </summary>
        private void settingsTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Bold font on checked nodes
            if (e.Node.Checked)
            {
                // A new bold font is created on every tick; ticked rows show bold and unticked
                // rows regular.
                e.Node.NodeFont = new Font("Segoe UI Semibold", 9, FontStyle.Bold);
                // A tick on a child of an unticked parent ticks that parent, one level up only.
                // The handler is detached first because the parent's own AfterCheck would push the
                // tick down to every sibling. With MQTT fully unticked, ticking Username1 ticks
                // MQTT but leaves the other rows unticked.
                if (e.Node.Parent != null && e.Node.Parent.Checked == false)
                {
                    // Detach and reattach bracket the parent update; reattaching before the
                    // parent's font is set would not matter, but reattaching before setting
                    // Checked would trigger the cascade.
                    settingsTree.AfterCheck -= settingsTree_AfterCheck;
                    e.Node.Parent.Checked = true;
                    e.Node.Parent.NodeFont = new Font("Segoe UI Semibold", 9, FontStyle.Bold);
                    settingsTree.AfterCheck += settingsTree_AfterCheck;
                }
            }
            else
            {
                // Unticked rows return to the regular face of the same size.
                e.Node.NodeFont = new Font("Segoe UI", 9, FontStyle.Regular);
                // The node is already unticked when this runs, so a sibling count of 0 means the
                // last ticked child was just cleared. The parent is then unticked with the handler
                // detached, so its children are not swept again and its own parent is not updated.
                if (e.Node.Parent != null && countCheckedTreeNodes(e.Node.Parent.Nodes) == 0 && e.Node.Parent.Checked == true)
                {
                    settingsTree.AfterCheck -= settingsTree_AfterCheck;
                    e.Node.Parent.Checked = false;
                    e.Node.Parent.NodeFont = new Font("Segoe UI", 9, FontStyle.Regular);
                    settingsTree.AfterCheck += settingsTree_AfterCheck;
                }
            }

            // Check or uncheck descendant nodes to match this node
            CheckUncheckAllTreeNodes(e.Node.Nodes, e.Node.Checked);

            // Main button should only be enabled if at least one node is checked
            btnSaveSettingsTemplateAs.Enabled = (countCheckedTreeNodes(settingsTree.Nodes) > 0);
        }

        /// <summary>
        /// Expanding can scroll the tree, so the selected node is scrolled back into view.
        /// </summary>
        private void expandAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            settingsTree.ExpandAll();
            // SelectedNode is null when nothing is selected, such as on an empty tree; the
            // null-conditional call then does nothing.
            settingsTree.SelectedNode?.EnsureVisible();
        }

        /// <summary>
        /// Collapses every level; no selection handling is needed.
        /// </summary>
        private void collapseAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            settingsTree.CollapseAll();
        }

        /// <summary>
        /// Ticks every section and, through AfterCheck, their rows. Grayed password nodes stay
        /// unticked because BeforeCheck cancels the change.
        /// </summary>
        private void selectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CheckAllTreeNodes(settingsTree.Nodes);
        }

        /// <summary>
        /// Unticks everything; the last AfterCheck sees no ticked section and disables the save
        /// button.
        /// </summary>
        private void deselectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UncheckAllTreeNodes(settingsTree.Nodes);

        }

        /// <summary>
        /// Runs only with at least one ticked top-level node, matching the button's enabled rule.
        /// </summary>
        private void btnSaveSettingsTemplateAs_Click(object sender, EventArgs e)
        {
            if (countCheckedTreeNodes(settingsTree.Nodes) > 0)
            {
                // Failures while creating the settings folder are ignored, and the dialog still
                // opens. Path.Combine with a single argument returns that string unchanged.
                try
                {
                    if (!Directory.Exists(Path.Combine(frmMain.SavedSettings)))
                    {
                        Directory.CreateDirectory(Path.Combine(frmMain.SavedSettings));
                    }
                }
                catch { }
                // The dialog starts in the settings folder whether or not creating it succeeded.
                saveAsDialog.InitialDirectory = frmMain.SavedSettings;
                // Cancelling the dialog does nothing, and the form stays open with its selections
                // intact.
                if (DialogResult.OK == saveAsDialog.ShowDialog())
                {
                    try
                    {
                        // Passes the whole node collection, ticked and unticked, together with the
                        // chosen file name and a header line. The header holds the product name,
                        // product version, and the local date and time formatted by the current
                        // culture. DateTime.Now is read twice, so the date and time come from two
                        // separate reads.
                        WriteSettingTreeToXML(settingsTree.Nodes, saveAsDialog.FileName, "This file was generated by " + this.ProductName + " v" + this.ProductVersion + " on " + System.DateTime.Now.ToLongDateString() + " at " + System.DateTime.Now.ToLongTimeString());
                        // On success, a confirmation naming the file is shown modally over this
                        // form, and then the form closes.
                        new frmDialog("The selected settings have been saved to:\n\n" + saveAsDialog.FileName, "Settings Saved", MessageBoxButtons.OK, MessageBoxIcon.Information).ShowDialog(this);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        // Any exception from writing shows its message, and the form stays open so
                        // the user can choose another file or change the selection.
                        new frmDialog("An error occurred while saving settings:\n\nError Message: " + ex.Message, "Error Saving Settings", MessageBoxButtons.OK, MessageBoxIcon.Stop).ShowDialog(this);
                    }
                }
            }
        }
    }
}
