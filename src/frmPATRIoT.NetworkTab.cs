/*
 * Shows the network and web-interface settings of a connected unit in this form, lets the user
 * edit them, and writes the changes back. It also records the MQTT choices as nodes in a settings
 * tree while working offline. The Clear methods reset the labels and edit fields to placeholders.
 * The Fill methods copy values from patriot.Network into both the summary labels and this tab's
 * controls. A button click creates NewBusyWait, starts ApplyRefreshNetwork on a worker task, and
 * then shows the busy dialog modally. The task reads and writes controls only through Invoke,
 * treats an edit field with a yellow back colour as changed, and repeats its whole sequence until
 * NewBusyWait.Done returns true.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;
using SFCore;
using System.Management;
using System.Configuration;
using System.ComponentModel.Design;
using System.Security.Cryptography;

using System.Threading.Tasks;
using static System.Windows.Forms.ListView;
using System.Drawing.Imaging;
using System.ComponentModel.Design.Serialization;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection.Emit;
using System.Threading;
#endregion




namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        /// <summary>
        /// Adds one checked child to mqttNode for each MQTT value the user gave. The child's key is
        /// the setting name, and its text is the label from XMLSettingsTree.MQTT[key] followed by
        /// the value. Fields are added in a fixed order: enable, cloud service, then hostname,
        /// port, username, password, client ID, keepalive, QoS, TLS level and TLS certificate for
        /// brokers 1, 2 and 3. Each XMLSettingsTree.MQTT lookup uses the same key as the node it
        /// labels.
        /// </summary>
        public void saveMQTTSettingsOffline(TreeNode mqttNode)
        {
            // An Indeterminate checkbox means no choice was made, so nothing is written. Checked
            // writes the label plus "Enabled" and Unchecked writes the label plus "Disabled".
            if (cbMQTTEnable.CheckState != CheckState.Indeterminate)
            {
                mqttNode.Nodes.Add("MQTTEnable", XMLSettingsTree.MQTT["MQTTEnable"].Text + (cbMQTTEnable.Checked ? "Enabled" : "Disabled")).Checked = true;
            }
            // With neither cloud radio button checked, no CloudService node is added. Otherwise
            // the text names whichever of the two options is selected.
            if (rbFenleTecCloud.Checked || rbCustomCloud.Checked)
            {
                mqttNode.Nodes.Add("CloudService", XMLSettingsTree.MQTT["CloudService"].Text + (rbFenleTecCloud.Checked ? "FenleTec Cloud" : "Custom")).Checked = true;
            }
            // Broker fields are saved only for the custom cloud choice. With the other option
            // selected they are skipped even if the text boxes hold values.
            if (rbCustomCloud.Checked)
            {
                // Values are trimmed before both the test and the write, so a box holding only
                // spaces adds nothing, and " broker " is stored as "broker".
                if (!string.IsNullOrEmpty(tbBrokerHostname1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("BrokerHostname1", XMLSettingsTree.MQTT["BrokerHostname1"].Text + tbBrokerHostname1.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbBrokerPort1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("BrokerPort1", XMLSettingsTree.MQTT["BrokerPort1"].Text + tbBrokerPort1.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbUsername1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Username1", XMLSettingsTree.MQTT["Username1"].Text + tbUsername1.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbPassword1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Password1", XMLSettingsTree.MQTT["Password1"].Text + tbPassword1.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbClientID1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("ClientID1", XMLSettingsTree.MQTT["ClientID1"].Text + tbClientID1.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbKeepalive1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Keepalive1", XMLSettingsTree.MQTT["Keepalive1"].Text + tbKeepalive1.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboQoS1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("QoS1", XMLSettingsTree.MQTT["QoS1"].Text + comboQoS1.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboTLSLevel1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("TLSLevel1", XMLSettingsTree.MQTT["TLSLevel1"].Text + comboTLSLevel1.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboTLSCertificate1.Text.Trim()))
                {
                    mqttNode.Nodes.Add("TLSCertificate1", XMLSettingsTree.MQTT["TLSCertificate1"].Text + comboTLSCertificate1.Text.Trim()).Checked = true;
                }
                // The second broker set follows the same trim-and-skip rule as the first, with
                // keys ending in 2.
                if (!string.IsNullOrEmpty(tbBrokerHostname2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("BrokerHostname2", XMLSettingsTree.MQTT["BrokerHostname2"].Text + tbBrokerHostname2.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbBrokerPort2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("BrokerPort2", XMLSettingsTree.MQTT["BrokerPort2"].Text + tbBrokerPort2.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbUsername2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Username2", XMLSettingsTree.MQTT["Username2"].Text + tbUsername2.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbPassword2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Password2", XMLSettingsTree.MQTT["Password2"].Text + tbPassword2.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbClientID2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("ClientID2", XMLSettingsTree.MQTT["ClientID2"].Text + tbClientID2.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbKeepalive2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Keepalive2", XMLSettingsTree.MQTT["Keepalive2"].Text + tbKeepalive2.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboQoS2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("QoS2", XMLSettingsTree.MQTT["QoS2"].Text + comboQoS2.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboTLSLevel2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("TLSLevel2", XMLSettingsTree.MQTT["TLSLevel2"].Text + comboTLSLevel2.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboTLSCertificate2.Text.Trim()))
                {
                    mqttNode.Nodes.Add("TLSCertificate2", XMLSettingsTree.MQTT["TLSCertificate2"].Text + comboTLSCertificate2.Text.Trim()).Checked = true;
                }
                // The third broker set follows the same rule, with keys ending in 3.
                if (!string.IsNullOrEmpty(tbBrokerHostname3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("BrokerHostname3", XMLSettingsTree.MQTT["BrokerHostname3"].Text + tbBrokerHostname3.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbBrokerPort3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("BrokerPort3", XMLSettingsTree.MQTT["BrokerPort3"].Text + tbBrokerPort3.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbUsername3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Username3", XMLSettingsTree.MQTT["Username3"].Text + tbUsername3.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbPassword3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Password3", XMLSettingsTree.MQTT["Password3"].Text + tbPassword3.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbClientID3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("ClientID3", XMLSettingsTree.MQTT["ClientID3"].Text + tbClientID3.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(tbKeepalive3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("Keepalive3", XMLSettingsTree.MQTT["Keepalive3"].Text + tbKeepalive3.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboQoS3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("QoS3", XMLSettingsTree.MQTT["QoS3"].Text + comboQoS3.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboTLSLevel3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("TLSLevel3", XMLSettingsTree.MQTT["TLSLevel3"].Text + comboTLSLevel3.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(comboTLSCertificate3.Text.Trim()))
                {
                    mqttNode.Nodes.Add("TLSCertificate3", XMLSettingsTree.MQTT["TLSCertificate3"].Text + comboTLSCertificate3.Text.Trim()).Checked = true;
                }
            }
            // The count includes any children mqttNode already had before this call. A node left
            // with no children is removed from its parent, so an empty MQTT branch never stays in
            // the tree.
            if (mqttNode.Nodes.Count > 0)
            {
                mqttNode.Expand();
            }
            else
            {
                mqttNode.Remove();
            }
        }
        #region Networking

        /// <summary>
        /// The defaults and refresh buttons also need a live connection, so they stay disabled in
        /// offline mode even when bEnable is true. The edit fields follow bEnable alone. The Apply
        /// button's state is left to btnApplyNetwork_Refresh rather than set here.
        /// </summary>
        private void EnableNetworkSettings(bool bEnable)
        {
            btnSetToDefaultsNetwork.Enabled = bEnable && !offlineMode;
            btnRefreshNetwork.Enabled = bEnable && !offlineMode;
            btnApplyNetwork_Refresh();
            cbNewNetworking.Enabled = bEnable;
            tbNewIPAddress.Enabled = bEnable;
            tbNewSubnet.Enabled = bEnable;
            tbNewDefaultGateway.Enabled = bEnable;
            cbNewDHCP.Enabled = bEnable;
            tbNewDNS1.Enabled = bEnable;
            tbNewDNS2.Enabled = bEnable;
            cbNTPEnable.Enabled = bEnable;
            tbNTPServer1.Enabled = bEnable;
            tbNTPServer2.Enabled = bEnable;
            tbNTPSyncInterval.Enabled = bEnable;
            btnNTPSyncNow.Enabled = bEnable;
            cbWebInterfaceEnabled.Enabled = bEnable;
        }
        // implementation of ClearNetworkTab
        private void ClearNetworkStatus(string status)
        {
            // Writes the same placeholder text to the summary labels and to their copies on this
            // tab, so both views show the same status while data is missing or being refreshed.
            NetworkInterfaceStatus.Text = status;
            MacAddrStatus.Text = status;
            HostnameStatus.Text = status;
            IPAddrStatus.Text = status;
            SubnetStatus.Text = status;
            DefaultGatewayStatus.Text = status;
            NetworkState.Text = status;
            // FillNetworkStatus colours this label green or red, so it is set back to the default
            // text colour while a placeholder is shown.
            NetworkState.ForeColor = SystemColors.ControlText;

            // This tab also clears fields that have no summary copy: address type, DNS, current
            // time and the NTP sync times.
            NetworkInterfaceStatusNetTab.Text = status;
            MacAddrStatusNetTab.Text = status;
            HostnameStatusNetTab.Text = status;
            IPAddrStatusNetTab.Text = status;
            SubnetStatusNetTab.Text = status;
            DefaultGatewayStatusNetTab.Text = status;
            AddrTypeStatusNetTab.Text = status;
            DNS1StatusNetTab.Text = status;
            DNS2StatusNetTab.Text = status;
            tbTimeNetworkTab.Text = status;
            tbLastNTPSync.Text = status;
            tbLastNTPSyncAt.Text = status;
            tbNextNTPSync.Text = status;
            tbNextNTPSyncAt.Text = status;
        }
        // implementation of ClearNetworkTab
        private void ClearNetworkSettings()
        {
            // Besides emptying each field, resetting every back colour to Window removes any
            // yellow change marker. ApplyRefreshNetwork would then find nothing to send.
            cbNewNetworking.CheckState = CheckState.Indeterminate;
            cbNewNetworking.BackColor = SystemColors.Window;
            tbNewIPAddress.Text = string.Empty;
            tbNewIPAddress.BackColor = SystemColors.Window;
            tbNewSubnet.Text = string.Empty;
            tbNewSubnet.BackColor = SystemColors.Window;
            tbNewDefaultGateway.Text = string.Empty;
            tbNewDefaultGateway.BackColor = SystemColors.Window;
            cbNewDHCP.CheckState = CheckState.Indeterminate;
            cbNewDHCP.BackColor = SystemColors.Window;
            tbNewDNS1.Text = string.Empty;
            tbNewDNS1.BackColor = SystemColors.Window;
            tbNewDNS2.Text = string.Empty;
            tbNewDNS2.BackColor = SystemColors.Window;
            
            // The NTP fields are reset the same way, so their checkbox is Indeterminate and their
            // text boxes are empty and unmarked.
            cbNTPEnable.CheckState = CheckState.Indeterminate;
            cbNTPEnable.BackColor = SystemColors.Window;
            tbNTPServer1.Text = string.Empty;
            tbNTPServer1.BackColor = SystemColors.Window;
            tbNTPServer2.Text = string.Empty;
            tbNTPServer2.BackColor = SystemColors.Window;
            tbNTPSyncInterval.Text = string.Empty;
            tbNTPSyncInterval.BackColor = SystemColors.Window;
        }
        private void ClearHTTPStatus(string status)
        {
            // Used for the web-interface state label, which ClearNetworkStatus does not touch.
            tbWebInterfaceState.Text = status;
        }
        private void ClearWebSettings()
        {
            // Only the check state is set here, to the same Indeterminate no-value state the other
            // settings checkboxes use.
            cbWebInterfaceEnabled.CheckState = CheckState.Indeterminate;
        }
        private void ClearNetworkTab()
        {
            // ClearHTTPStatus is not called here, so the web-interface state label keeps whatever
            // text it had.
            ClearNetworkStatus("--");
            ClearNetworkSettings();
            ClearWebSettings();
        }

        // implementation of FillNetworkTab
        private void FillNetworkStatus()
        {
            // The Connected branch runs inside a try with an empty catch. If a property read
            // throws, the labels after that point keep their previous text and the method still
            // goes on to the time and NTP fields.
            if (patriot.Network.Connected)
            {
                try
                {
                    NetworkInterfaceStatus.Text = patriot.Network.Interface;
                    MacAddrStatus.Text = patriot.Network.MACAddressString;
                    HostnameStatus.Text = patriot.Network.CurrentHostname;
                    // A null address shows as an empty label rather than throwing.
                    IPAddrStatus.Text = patriot.Network.CurrentIPAddress == null ? "" : patriot.Network.CurrentIPAddress.ToString();
                    SubnetStatus.Text = patriot.Network.CurrentSubnetMask == null ? "" : patriot.Network.CurrentSubnetMask.ToString();
                    DefaultGatewayStatus.Text = patriot.Network.CurrentGWAddress == null ? "" : patriot.Network.CurrentGWAddress.ToString();
                    NetworkState.Text = "Up";
                    NetworkState.ForeColor = Color.LimeGreen;

                    NetworkInterfaceStatusNetTab.Text = patriot.Network.Interface;
                    MacAddrStatusNetTab.Text = patriot.Network.MACAddressString;
                    HostnameStatusNetTab.Text = patriot.Network.CurrentHostname;
                    // While DHCP is starting, this tab shows STARTING_DHCP_TEXT for every address
                    // field. The summary labels above show whatever current values exist instead.
                    IPAddrStatusNetTab.Text = (patriot.Network.StartingDHCP ? STARTING_DHCP_TEXT
                        : (patriot.Network.CurrentIPAddress == null ? "" : patriot.Network.CurrentIPAddress.ToString()));
                    SubnetStatusNetTab.Text = (patriot.Network.StartingDHCP ? STARTING_DHCP_TEXT
                        : (patriot.Network.CurrentSubnetMask == null ? "" : patriot.Network.CurrentSubnetMask.ToString()));
                    DefaultGatewayStatusNetTab.Text = (patriot.Network.StartingDHCP ? STARTING_DHCP_TEXT
                        : (patriot.Network.CurrentGWAddress == null ? "" : patriot.Network.CurrentGWAddress.ToString()));
                    AddrTypeStatusNetTab.Text = patriot.Network.StartingDHCP ? STARTING_DHCP_TEXT : patriot.Network.AddrType;
                    // CurrentDNSServers is read at index 0 and 1. An array shorter than two
                    // entries throws, the exception is caught, and the DNS labels keep their old
                    // text.
                    DNS1StatusNetTab.Text = (patriot.Network.StartingDHCP ? STARTING_DHCP_TEXT
                        : (patriot.Network.CurrentDNSServers[0] == null ? "" : patriot.Network.CurrentDNSServers[0].ToString()));
                    DNS2StatusNetTab.Text = (patriot.Network.StartingDHCP ? STARTING_DHCP_TEXT
                        : (patriot.Network.CurrentDNSServers[1] == null ? "" : patriot.Network.CurrentDNSServers[1].ToString()));
                }
                catch { }
            }
            else
            {
                // When disconnected, every address field on both views shows "Not Connected" and
                // the state label turns red.
                NetworkInterfaceStatus.Text = "Not Connected";
                MacAddrStatus.Text = "Not Connected";
                HostnameStatus.Text = "Not Connected";
                IPAddrStatus.Text = "Not Connected";
                SubnetStatus.Text = "Not Connected";
                DefaultGatewayStatus.Text = "Not Connected";
                NetworkState.Text = "Down";
                NetworkState.ForeColor = Color.Red;

                NetworkInterfaceStatusNetTab.Text = "Not Connected";
                MacAddrStatusNetTab.Text = "Not Connected";
                HostnameStatusNetTab.Text = "Not Connected";
                IPAddrStatusNetTab.Text = "Not Connected";
                SubnetStatusNetTab.Text = "Not Connected";
                DefaultGatewayStatusNetTab.Text = "Not Connected";
                AddrTypeStatusNetTab.Text = "Not Connected";
                DNS1StatusNetTab.Text = "Not Connected";
                DNS2StatusNetTab.Text = "Not Connected";
            }
            // The clock and NTP fields are refreshed whether or not the network is connected.
            DisplayDateTime();
            // Both the valid flag and a non-null elapsed value are needed before the last sync is
            // shown. If either fails, both fields show "Unknown".
            if ((patriot.Network.LastNTPSyncValid) && (patriot.Network.LastNTPSyncElapsed != null))
            {
                tbLastNTPSync.Text = patriot.Network.LastNTPSyncElapsed.ToString();
                // The sync instant is converted to local time and formatted with the invariant "G"
                // pattern, MM/dd/yyyy HH:mm:ss, so the display does not depend on the user's
                // locale.
                System.DateTime dt = ConvertToLocalTime(patriot.Network.LastNTPSyncAt);
                tbLastNTPSyncAt.Text = dt.ToString("G", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            else
            {
                tbLastNTPSync.Text = "Unknown";
                tbLastNTPSyncAt.Text = "Unknown";
            }
            // Only the valid flag guards the next sync. NextNTPSyncTime is shown as its ToString
            // text, and the instant is formatted like the last sync.
            if (patriot.Network.NextNTPSyncValid)
            {
                tbNextNTPSync.Text = patriot.Network.NextNTPSyncTime.ToString();
                System.DateTime dt = ConvertToLocalTime(patriot.Network.NextNTPSyncAt);
                tbNextNTPSyncAt.Text = dt.ToString("G", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            else
            {
                tbNextNTPSync.Text = "Unknown";
                tbNextNTPSyncAt.Text = "Unknown";
            }
        }
        private void FillWebStatus()
        {
            // Shows the web status text from the last patriot.Network read unchanged.
            tbWebInterfaceState.Text = patriot.Network.WebStatus;
        }
        // implementation of FillNetworkTab
        private void FillNetworkSettings()
        {
            // CheckState is set after Checked so the box leaves the Indeterminate state. The
            // handler is called directly because going from Indeterminate to Checked does not
            // change Checked, so CheckedChanged would not fire by itself.
            cbNewNetworking.Checked = patriot.Network.Enabled;
            cbNewNetworking.CheckState = patriot.Network.Enabled ? CheckState.Checked : CheckState.Unchecked;
            cbNewNetworking_CheckedChanged(this, new EventArgs());

            // This method has no null checks and no try, so IPAddress, SubnetMask, GWAddress and
            // the server lists must be filled before it runs. Each TextChanged handler is called
            // explicitly because setting the same text again raises no event.
            tbNewIPAddress.Text = patriot.Network.IPAddress.ToString();
            tbNewIPAddress_TextChanged(this, new EventArgs());

            tbNewSubnet.Text = patriot.Network.SubnetMask.ToString();
            tbNewSubnet_TextChanged(this, new EventArgs());

            tbNewDefaultGateway.Text = patriot.Network.GWAddress.ToString();
            tbNewDefaultGateway_TextChanged(this, new EventArgs());

            cbNewDHCP.Checked = patriot.Network.DHCPEnabled;
            cbNewDHCP.CheckState = patriot.Network.DHCPEnabled ? CheckState.Checked : CheckState.Unchecked;
            cbNewDHCP_CheckedChanged(this, new EventArgs());

            // DNSServers must hold at least two entries, because both index 0 and index 1 are
            // read.
            tbNewDNS1.Text = patriot.Network.DNSServers[0].ToString();
            tbNewDNS1_TextChanged(this, new EventArgs());

            tbNewDNS2.Text = patriot.Network.DNSServers[1].ToString();
            tbNewDNS2_TextChanged(this, new EventArgs());

            cbNTPEnable.Checked = patriot.Network.NTPEnabled;
            cbNTPEnable.CheckState = patriot.Network.NTPEnabled ? CheckState.Checked : CheckState.Unchecked;
            cbNTPEnable_CheckedChanged(this, new EventArgs());

            // NTP servers are kept as strings and are copied without conversion.
            tbNTPServer1.Text = patriot.Network.NTPServers[0];
            tbNTPServer1_TextChanged(this, new EventArgs());

            tbNTPServer2.Text = patriot.Network.NTPServers[1];
            tbNTPServer2_TextChanged(this, new EventArgs());

            // The interval is held in hours and shown as a plain integer, which
            // ApplyRefreshNetwork parses back with int.TryParse.
            tbNTPSyncInterval.Text = patriot.Network.NTPSyncInterval_hours.ToString();
            tbNTPSyncInterval_TextChanged(this, new EventArgs());
        }
        // implementation of FillNetworkTab
        private void FillWebSettings()
        {
            // Follows the same Checked-then-CheckState pattern and explicit handler call as the
            // other checkboxes.
            cbWebInterfaceEnabled.Checked = patriot.Network.WebEnabled;
            cbWebInterfaceEnabled.CheckState = patriot.Network.WebEnabled ? CheckState.Checked : CheckState.Unchecked;
            cbWebInterfaceEnabled_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// With apply false it only refreshes. With apply and setDefaults it factory-resets
        /// networking and the web interface. With apply alone it sends each yellow field in a fixed
        /// order. The returned task's result is the final status, but the click handlers shown here
        /// discard the task.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshNetwork(bool apply, bool setDefaults)
        {
            return Task.Factory.StartNew(() =>
            {
                // bHasChanged is set by the factory resets, networking, address, subnet, gateway,
                // DNS, DHCP and web steps. It is not set by the NTP steps, so NTP-only edits never
                // lead to the reboot prompt. Because HAS_CHANGED is the constant true, "|=" acts
                // as a plain assignment of true.
                bool bHasChanged = false;
                const bool HAS_CHANGED = true;
                CommandStatus status = CommandStatus.WRITE_OK;
                // bHasChanged is declared outside the loop, so a change made on an earlier pass
                // still triggers the reboot prompt on a later pass.
                do
                {
                    try
                    {
                    // Marshals to the UI thread because this body runs on a worker thread and
                    // NewBusyWait belongs to the form's thread.
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // If the console prompt check fails, every write and the refresh are skipped,
                    // and the failing status goes straight to NewBusyWait.Done.
                    status = patriot.GetConsolePrompt();
                    if (status == CommandStatus.WRITE_OK)
                    {
                        if (apply)
                        {
                            // setDefaults will reset Networking & Web Interface to Factory Defaults
                            if (setDefaults)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Network to Factory Defaults");
                                status = patriot.Network.SetNetworkFactoryReset();
                                // Inside a do-while, continue jumps to the loop condition, not to
                                // the top. The remaining steps are skipped and Done receives this
                                // failing status, and the whole sequence runs again only if Done
                                // returns false.
                                if (status != CommandStatus.WRITE_OK) continue;
                                bHasChanged |= HAS_CHANGED;

                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Web Interface to Factory Default");
                                status = patriot.Network.SetWebFactoryReset();
                                if (status != CommandStatus.WRITE_OK) continue;
                                bHasChanged |= HAS_CHANGED;
                            }
                            else
                            {
                                // If Networking has changed
                                if (ReadGui(() => cbNewNetworking.BackColor == Color.Yellow))
                                {
                                    // Each changed field is sent on its own, and each write must
                                    // return WRITE_OK before the next field is tried.
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Networking");
                                    // ReadGui reads Checked on the UI thread, so the worker never
                                    // touches the control directly.
                                    status = patriot.Network.SetNetworking(ReadGui(() => cbNewNetworking.Checked));
                                    if (status != CommandStatus.WRITE_OK) continue;
                                    bHasChanged |= HAS_CHANGED;
                                }

                                // If IP Address has changed
                                if (ReadGui(() => tbNewIPAddress.BackColor == Color.Yellow))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting IP Address");
                                    // The text is trimmed before sending, so surrounding spaces in
                                    // the box do not reach the device.
                                    status = patriot.Network.SetIPAddress(ReadGui(() => tbNewIPAddress.Text).Trim());
                                    if (status != CommandStatus.WRITE_OK) continue;
                                    bHasChanged |= HAS_CHANGED;
                                }

                                // If Subnet has changed
                                if (ReadGui(() => tbNewSubnet.BackColor == Color.Yellow))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Subnet");
                                    status = patriot.Network.SetSubnet(ReadGui(() => tbNewSubnet.Text).Trim());
                                    if (status != CommandStatus.WRITE_OK) continue;
                                    bHasChanged |= HAS_CHANGED;
                                }

                                // If Default Gateway 
                                if (ReadGui(() => tbNewDefaultGateway.BackColor == Color.Yellow))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Default Gateway");
                                    status = patriot.Network.SetDefaultGateway(ReadGui(() => tbNewDefaultGateway.Text).Trim());
                                    if (status != CommandStatus.WRITE_OK) continue;
                                    bHasChanged |= HAS_CHANGED;
                                }

                                // Both DNS servers are always sent together. If only one box is
                                // marked, the other value comes from patriot.Network.DNSServers,
                                // which is the last value read from the unit, not the text in the
                                // box.
                                if (ReadGui(() => tbNewDNS1.BackColor == Color.Yellow || tbNewDNS2.BackColor == Color.Yellow))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting DNS Servers");
                                    // There are three cases. With both boxes yellow, both texts
                                    // are sent. With only DNS1 yellow, the call is
                                    // SetDNSServers(DNS1 text, DNSServers[1]). With only DNS2
                                    // yellow, it is SetDNSServers(DNSServers[0], DNS2 text).
                                    if (ReadGui(() => tbNewDNS1.BackColor == Color.Yellow && tbNewDNS2.BackColor == Color.Yellow))
                                    {
                                        status = patriot.Network.SetDNSServers(ReadGui(() => tbNewDNS1.Text).Trim(), ReadGui(() => tbNewDNS2.Text).Trim());
                                        if (status != CommandStatus.WRITE_OK) continue;
                                        bHasChanged |= HAS_CHANGED;
                                    }
                                    else if (ReadGui(() => tbNewDNS1.BackColor == Color.Yellow))
                                    {
                                        status = patriot.Network.SetDNSServers(ReadGui(() => tbNewDNS1.Text).Trim(), patriot.Network.DNSServers[1].ToString());
                                        if (status != CommandStatus.WRITE_OK) continue;
                                        bHasChanged |= HAS_CHANGED;
                                    }
                                    else if (ReadGui(() => tbNewDNS2.BackColor == Color.Yellow))
                                    {
                                        status = patriot.Network.SetDNSServers(patriot.Network.DNSServers[0].ToString(), ReadGui(() => tbNewDNS2.Text).Trim());
                                        if (status != CommandStatus.WRITE_OK) continue;
                                        bHasChanged |= HAS_CHANGED;
                                    }
                                }

                                // DHCP is sent after the static address, subnet, gateway and DNS
                                // values in the same pass.
                                if (ReadGui(() => cbNewDHCP.BackColor == Color.Yellow))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting DHCP Status");
                                    status = patriot.Network.SetDHCP(ReadGui(() => cbNewDHCP.Checked));
                                    if (status != CommandStatus.WRITE_OK) continue;
                                    bHasChanged |= HAS_CHANGED;
                                }

                                // This step does not set bHasChanged, so it adds no reboot prompt
                                // of its own.
                                if (ReadGui(() => cbNTPEnable.BackColor == Color.Yellow))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting NTP Status");
                                    status = patriot.Network.SetNTP(ReadGui(() => cbNTPEnable.Checked));
                                    if (status != CommandStatus.WRITE_OK) continue;
                                }

                                // If NTP Server 1 (Gateway Only) has changed
                                if (ReadGui(() => tbNTPServer1.BackColor == Color.Yellow || tbNTPServer2.BackColor == Color.Yellow))
                                {
                                    // The two NTP servers are sent as a pair, using the same
                                    // one-or-both logic as DNS. An unchanged slot takes its value
                                    // from patriot.Network.NTPServers.
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting NTP Servers");
                                    if (ReadGui(() => tbNTPServer1.BackColor == Color.Yellow && tbNTPServer2.BackColor == Color.Yellow))
                                    {
                                        status = patriot.Network.SetNTPServers(ReadGui(() => tbNTPServer1.Text).Trim(), ReadGui(() => tbNTPServer2.Text).Trim());
                                        if (status != CommandStatus.WRITE_OK) continue;
                                    }
                                    else if (ReadGui(() => tbNTPServer1.BackColor == Color.Yellow))
                                    {
                                        status = patriot.Network.SetNTPServers(ReadGui(() => tbNTPServer1.Text).Trim(), patriot.Network.NTPServers[1]);
                                        if (status != CommandStatus.WRITE_OK) continue;
                                    }
                                    else if (ReadGui(() => tbNTPServer2.BackColor == Color.Yellow))
                                    {
                                        status = patriot.Network.SetNTPServers(patriot.Network.NTPServers[0], ReadGui(() => tbNTPServer2.Text).Trim());
                                        if (status != CommandStatus.WRITE_OK) continue;
                                    }
                                }

                                // If NTP Sync Interval (Gateway Only) has changed
                                if (ReadGui(() => tbNTPSyncInterval.BackColor == Color.Yellow))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting NTP Sync Interval");
                                    int newSyncInterval;
                                    // If parsing fails, newSyncInterval stays 0 and 0 is sent. For
                                    // example, " 24 " becomes 24 and "abc" becomes 0.
                                    int.TryParse(ReadGui(() => tbNTPSyncInterval.Text).Trim(), out newSyncInterval);
                                    status = patriot.Network.SetNTPSyncInterval(newSyncInterval);
                                    if (status != CommandStatus.WRITE_OK) continue;
                                }

                                // If Web Interface (non-phalanx Only) has changed
                                if (ReadGui(() => cbWebInterfaceEnabled.BackColor == Color.Yellow))
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Web Interface");
                                    // A successful web-interface change counts toward the reboot
                                    // prompt.
                                    status = patriot.Network.SetWeb(ReadGui(() => cbWebInterfaceEnabled.Checked));
                                    if (status != CommandStatus.WRITE_OK) continue;
                                    bHasChanged |= HAS_CHANGED;
                                }
                            }
                        }

                        // This runs on both the apply and the refresh-only paths, and it marks the
                        // status labels while the unit is read again.
                        Invoke(new StringDelegate(ClearNetworkStatus), "Updating");

                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Network");
                        // The network refresh and then the time refresh must both succeed before
                        // any control is refilled. If either fails, the tab keeps the "Updating"
                        // placeholders until the next pass.
                        status = patriot.Network.Refresh();
                        if (status == CommandStatus.WRITE_OK)
                        {

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Time");
                            status = patriot.RefreshTime();

                            if (status == CommandStatus.WRITE_OK)
                            {
                                // The Fill methods run on the UI thread and overwrite the edit
                                // fields with the values just read. Any edit that was not sent is
                                // replaced.
                                Invoke(new VoidDelegate(FillNetworkStatus));
                                Invoke(new VoidDelegate(FillNetworkSettings));
                                Invoke(new VoidDelegate(FillWebStatus));
                                Invoke(new VoidDelegate(FillWebSettings));
                                if (bHasChanged)
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reboot Required");
                                    // The second button, No, is the default, so pressing Enter
                                    // does not reboot.
                                    frmDialog dialog2 = new frmDialog("Changes to Network Settings will not take effect until after a reboot.\n\n" + "Would you like to reboot now?", "Reboot Gateway?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                    // The dialog is shown on the UI thread with the form as owner,
                                    // and the worker blocks until the user answers.
                                    if ((DialogResult)Invoke(new DialogResultOwnerDelegate(dialog2.ShowDialog), this) == DialogResult.Yes)
                                    {
                                        // The event is reset before the reboot so the wait below
                                        // needs a new console-opened signal, not one left from
                                        // earlier.
                                        waitConsoleOpened.Reset();
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Rebooting Gateway");
                                        status = patriot.Reboot();
                                        if (status == CommandStatus.WRITE_OK)
                                        {
                                            // Over a network transport, the code waits up to 5000
                                            // ms for the console to reopen. The WaitOne result is
                                            // not checked, and IsConnected decides the outcome.
                                            // When connected it pauses 2000 ms and then checks the
                                            // prompt again.
                                            if (patriot.Console.Transport.Type == SFCore.Transport.TransportType.Network)
                                            {
                                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Waiting for PATRIoT to reconnect");
                                                waitConsoleOpened.WaitOne(5000);
                                                if (patriot.IsConnected)
                                                {
                                                    Thread.Sleep(2000);
                                                    status = patriot.GetConsolePrompt();
                                                }
                                                else
                                                {
                                                    // Still being disconnected after the wait counts as
                                                    // a failed step for NewBusyWait.Done.
                                                    status = CommandStatus.WRITE_FAIL;
                                                }
                                            }
                                            else
                                            {
                                                // For other transports the console is closed and the
                                                // user must reconnect by hand. status stays the
                                                // reboot's WRITE_OK.
                                                Invoke(new VoidDelegate(CloseConsole));
                                                dialog2 = new frmDialog("Gateway is rebooting, please allow 15 seconds before reconnecting.\n\n" + "Change the TCP Connection IP address to match the Gateway's new Network Settings.", "Reconnect to Gateway", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                                Invoke(new DialogResultOwnerDelegate(dialog2.ShowDialog), this);
                                            }
                                        }
                                    }
                                }
                            }

                        }

                    }
                    }
                    catch (Exception)
                    {
                        // Any exception in the pass becomes WRITE_FAIL, which Done sees like any
                        // other failed step.
                        status = CommandStatus.WRITE_FAIL;
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));

                return status;
            });
        }
        
        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the form, waits for it, and
        /// returns its result as object, which is cast back to T here. The worker reads every
        /// control through this.
        /// </summary>
        private T ReadGui<T>(Func<T> read)
        {
            return (T)Invoke(read);
        }

        private void btnRefreshNetwork_Click(object sender, EventArgs e)
        {
            // reconnectTcpOnPause runs before the connection check. If the unit is still not
            // connected, nothing happens.
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                // NewBusyWait must be assigned before the task starts, because the task calls into
                // it straight away.
                NewBusyWait = new frmNewBusyWait(patriot);

                // Refresh only: both flags are false, so no setting is written. The task is
                // started before ShowDialog, and the modal loop keeps handling messages so the
                // task's Invoke calls can run on the UI thread.
                ApplyRefreshNetwork(false, false);

                // If we take it out of the GUI thread then tests fail.
                //    It deadlocks maybe because the check for GUI state is not guaranteed.
                NewBusyWait.ShowDialog(this);
            }
        }

        private void btnApplyNetwork_Click(object sender, EventArgs e)
        {
            // Follows the same connection check as refresh.
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                // The busy dialog is created first for the same reason as in the refresh handler.
                NewBusyWait = new frmNewBusyWait(patriot);

                // Applies the yellow-marked edits without the factory-reset branch, since
                // setDefaults is false here.
                ApplyRefreshNetwork(true, false);

                // If we take it out of the GUI thread then tests fail.
                //    It deadlocks maybe because the check for GUI state is not guaranteed.
                NewBusyWait.ShowDialog(this);
            }
        }
        #endregion
    }
}
