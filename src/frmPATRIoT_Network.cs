/*
 * Drives the Network tab of the main form. Each field handler compares the edited value with the
 * one held in patriot.Network and sets the field's colour: Window when unchanged, Yellow for a
 * pending change, Red for input that fails its check. It then recomputes the apply button from
 * those colours. Busy actions (NTP sync, factory defaults) create NewBusyWait, start their work
 * and then block in ShowDialog until the busy window closes. In offline mode the same fields are
 * loaded from and saved to tree nodes keyed by setting name, so both offline methods must agree on
 * keys and on the Enabled/Disabled words.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;

using SFCore;

namespace SyreMex
{
    /// <summary>
    /// This partial class of frmPATRIoT has the parts
    /// related to processing and showing the Network
    /// tab
    /// </summary>
    public partial class frmPATRIoT : IConfigParent
    {
        #region Networking Static Accesories
        /// <summary>
        /// Returns true only when the device is connected and at least one network setting differs
        /// from its live counterpart. While it is disconnected, the result is false even if
        /// settings differ. Addresses are compared by their ToString text. Both DNS lists are read
        /// at indexes 0 and 1, so each must hold at least two entries. A mismatch between Enabled
        /// and Connected also counts: Enabled false while Connected true yields true.
        /// </summary>
        bool isNetworkRebootRequired()
        {
            // Verify if there have been a change in the network parameters
            // that need  system update
            if( ( patriot.Network.Enabled != patriot.Network.Connected                                      ) ||
                ( (patriot.Network.DHCPEnabled ? "DHCP" : "Static") != patriot.Network.AddrType             ) ||
                ( patriot.Network.IPAddress.ToString()              != patriot.Network.CurrentIPAddress.ToString()            ) ||
                ( patriot.Network.SubnetMask.ToString()             != patriot.Network.CurrentSubnetMask.ToString()           ) ||
                ( patriot.Network.GWAddress.ToString()              != patriot.Network.CurrentGWAddress.ToString()            ) ||
                ( patriot.Network.DNSServers[ 0 ].ToString()        != patriot.Network.CurrentDNSServers[ 0 ].ToString()   ) ||
                ( patriot.Network.DNSServers[ 1 ].ToString()        != patriot.Network.CurrentDNSServers[ 1 ].ToString()   )
                )
            {
                // Reached only when some setting differs, so the result here depends solely on
                // whether the device is currently connected.
                return ( patriot.Network.Connected );
            }

            // Either nothing differs, or the difference was already handled by the branch above.
            return ( false );
        }
        #endregion

        #region Networking GUI Events Processing and Support
        /// <summary>
        /// Yellow is the only pending-change marker the handlers below leave. The button is enabled
        /// when the device is connected, or its TCP link is paused, and at least one field is
        /// Yellow. Red fields do not count either way: one Yellow field enables the button even if
        /// another field is Red.
        /// </summary>
        void btnApplyNetwork_Refresh()
        {
            btnApplyNetwork.Enabled = ( ( patriot.IsConnected || bTcpConnectionPaused ) &&
                                          ( tbNewIPAddress.BackColor == Color.Yellow        ||
                                            tbNewSubnet.BackColor    == Color.Yellow        ||
                                            tbNewDNS1.BackColor      == Color.Yellow        ||
                                            tbNewDNS2.BackColor      == Color.Yellow        ||
                                            cbNewDHCP.BackColor      == Color.Yellow        ||
                                            cbNewNetworking.BackColor == Color.Yellow       ||
                                            tbNewDefaultGateway.BackColor == Color.Yellow   ||
                                            cbNTPEnable.BackColor    == Color.Yellow        ||
                                            tbNTPServer1.BackColor    == Color.Yellow       ||
                                            tbNTPServer2.BackColor    == Color.Yellow       ||
                                            tbNTPSyncInterval.BackColor == Color.Yellow     ||
                                            cbWebInterfaceEnabled.BackColor == Color.Yellow  ||
                                            cbWebInterfaceEnabled.BackColor == Color.Yellow
                                          ) );
        }

        /// <summary>
        /// Does nothing unless the device's network is connected.
        /// </summary>
        private void btnNTPSyncNow_Click(object sender, EventArgs e)
        {
            if ( patriot.Network.Connected )
            {
                // Runs before the IsConnected test, so a link restored from pause counts as
                // connected.
                reconnectTcpOnPause();
                // NewBusyWait must be assigned before NTPSyncTask starts, because the task reads
                // it on every iteration.
                if (patriot.IsConnected)
                {
                    // Open the Busy Window
                    NewBusyWait = new frmNewBusyWait(patriot);

                    // Execute the Tasks
                    NTPSyncTask();
                    // The task is already running by now. Its Invoke calls can only complete once
                    // this modal loop pumps messages on the UI thread. ShowDialog returns when the
                    // busy window closes.
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and touches the UI only through Invoke, which blocks the
        /// worker until the UI thread has run the delegate. The task's result is the last status
        /// produced by the loop.
        /// </summary>
        public Task<CommandStatus> NTPSyncTask()
        {
            return(Task.Factory.StartNew(() =>
            {
                // WORKING is only the starting value; the first console check overwrites it.
                CommandStatus commandStatus = CommandStatus.WORKING;

                // Repeats the whole check-then-sync sequence until NewBusyWait.Done, given the
                // latest status, returns true. Done therefore decides both whether to retry and
                // when the loop ends.
                do
                {
                    // The marquee is shown again at the start of every attempt, so a retry looks
                    // like a fresh wait to the user.
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));

                    // Checking console status
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // The NTP sync runs only if this console check leaves the status at WORKING.
                    // Any other result goes straight to Done.
                    commandStatus = patriot.GetConsolePrompt();

                    // Force NTP sync
                    if (commandStatus == CommandStatus.WORKING)
                    {
                        // The message is updated before the sync call, so the busy window shows
                        // the current step while it runs.
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Synchronizing with NTP Server");
                        // The status from the sync replaces the console status and is what Done
                        // judges.
                        commandStatus = patriot.Network.NTPSync();
                    }
                }
                while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), commandStatus));

                // Done is the only thing that ends the loop, so this holds whatever status it
                // accepted.
                return (commandStatus);
            }));
        }

        private void tbNewIPAddress_TextChanged(object sender, EventArgs e)
        {
            System.Net.IPAddress address;

            // IPAddress.TryParse also accepts shortened forms such as "10", so these turn Yellow
            // rather than Red.
            if ( System.Net.IPAddress.TryParse( tbNewIPAddress.Text.Trim(), out address ) )
            {
                if( tbNewIPAddress.Text == patriot.Network.IPAddress.ToString() )
                {
                    // Apply color for same value
                    tbNewIPAddress.BackColor = SystemColors.Window;
                }
                else
                {
                    // Apply color for new changed value
                    tbNewIPAddress.BackColor = Color.Yellow;
                }
            }
            else
            {
                // Unlike the DNS fields, an empty IP address is never accepted.
                tbNewIPAddress.BackColor = Color.Red;              
            }
            // Every field handler ends with this call, so the apply button always follows the
            // colour just set.
            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// Follows the IP address rule: untrimmed text is compared with SubnetMask's string form,
        /// and text that does not parse after trimming turns Red.
        /// </summary>
        private void tbNewSubnet_TextChanged( object sender, EventArgs e )
        {
            System.Net.IPAddress address;
            
            if ( System.Net.IPAddress.TryParse( tbNewSubnet.Text.Trim(), out address ) )
            {
                if ( tbNewSubnet.Text == patriot.Network.SubnetMask.ToString() )
                {
                    // Apply color for same value
                    tbNewSubnet.BackColor = SystemColors.Window;
                }
                else
                {
                    // Apply color for new changed value
                    tbNewSubnet.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbNewSubnet.BackColor = Color.Red;
            }
            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// Unlike the address, subnet and gateway fields, an empty box is a valid pending change
        /// (Yellow), so a DNS server can be cleared. This field compares the trimmed text.
        /// </summary>
        private void tbNewDNS1_TextChanged( object sender, EventArgs e )
        {
            System.Net.IPAddress address;
            if ( System.Net.IPAddress.TryParse( tbNewDNS1.Text.Trim(), out address ) )
            {
                // Yellow if the user change this value except for empty field
                if ( tbNewDNS1.Text.Trim() == patriot.Network.DNSServers[0].ToString() )
                {
                    // Apply color for same value
                    tbNewDNS1.BackColor = SystemColors.Window;
                }
                else
                {
                    // Apply color for new changed value
                    tbNewDNS1.BackColor = Color.Yellow;
                }
                
            }
            else
            {
                // Yellow if the value is empty
                if ( string.IsNullOrEmpty( tbNewDNS1.Text ) )
                {
                    // Only truly empty text reaches this. Whitespace-only text such as "  " is not
                    // empty before trimming and does not parse, so it turns Red.
                    tbNewDNS1.BackColor = Color.Yellow;
                }
                else
                {
                    tbNewDNS1.BackColor = Color.Red;
                }

            }
            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// Same rules as DNS 1, compared against DNSServers[1].
        /// </summary>
        private void tbNewDNS2_TextChanged( object sender, EventArgs e )
        {
            System.Net.IPAddress address;
            if ( System.Net.IPAddress.TryParse( tbNewDNS2.Text.Trim(), out address ) )
            {
                // Yellow if the user change this value
                if ( tbNewDNS2.Text.Trim() == patriot.Network.DNSServers[1].ToString() )
                {
                    // Apply color for same value
                    tbNewDNS2.BackColor = SystemColors.Window;
                }
                else
                {
                    // Apply color for new changed value
                    tbNewDNS2.BackColor = Color.Yellow;
                }

            }
            else
            {
                // Yellow if the value is empty
                if ( string.IsNullOrEmpty( tbNewDNS2.Text ) )
                {
                    // Empty is Yellow here too, so clearing the second DNS server counts as a
                    // change.
                    tbNewDNS2.BackColor = Color.Yellow;
                }
                else
                {
                    tbNewDNS2.BackColor = Color.Red;
                }

            }
            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// Checkboxes have no invalid state; they are only Window (matches DHCPEnabled) or Yellow.
        /// </summary>
        private void cbNewDHCP_CheckedChanged( object sender, EventArgs e )
        {
            if ( cbNewDHCP.Checked == patriot.Network.DHCPEnabled )
            {
                // Apply color for same value
                cbNewDHCP.BackColor = SystemColors.Window;
            }
            else
            {
                // Apply color for new changed value
                cbNewDHCP.BackColor = Color.Yellow;
            }
            btnApplyNetwork_Refresh();
        }

        private void cbNewNetworking_CheckedChanged( object sender, EventArgs e )
        {
            // Compared with Network.Enabled, the value isNetworkRebootRequired also checks against
            // Connected.
            if ( cbNewNetworking.Checked == patriot.Network.Enabled )
            {
                // Apply color for same value
                cbNewNetworking.BackColor = SystemColors.Window;
            }
            else
            {
                // Apply color for new changed value
                cbNewNetworking.BackColor = Color.Yellow;
            }
            btnApplyNetwork_Refresh();
        }

        private void tbNewDefaultGateway_TextChanged( object sender, EventArgs e )
        {
            System.Net.IPAddress address;

            if (System.Net.IPAddress.TryParse(tbNewDefaultGateway.Text.Trim(), out address))
            {
                if (tbNewDefaultGateway.Text.Trim() == patriot.Network.GWAddress.ToString())
                {
                    // Apply color for same value
                    tbNewDefaultGateway.BackColor = SystemColors.Window;
                }
                else
                {
                    // Apply color for new changed value
                    tbNewDefaultGateway.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbNewDefaultGateway.BackColor = Color.Red; 
            }
            
            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// The inner braces only group the comparison; the apply refresh runs in every case.
        /// </summary>
        private void cbNTPEnable_CheckedChanged( object sender, EventArgs e )
        {
            {
                if( cbNTPEnable.Checked == patriot.Network.NTPEnabled )
                {
                    // Apply color for same value
                    cbNTPEnable.BackColor = SystemColors.Window;
                }
                else
                {
                    // Apply color for new changed value
                    cbNTPEnable.BackColor = Color.Yellow;
                }
            }
            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// The name is checked only for length. Any text of up to 64 characters, including empty,
        /// is accepted. It is Yellow unless it equals NTPServers[0] exactly, untrimmed and
        /// case-sensitive. Longer text turns Red.
        /// </summary>
        private void tbNTPServer1_TextChanged( object sender, EventArgs e )
        {
            if ( tbNTPServer1.Text.Length <= 64 )
            {
                if ( tbNTPServer1.Text == patriot.Network.NTPServers[0])
                {
                    // Apply color for same value
                    tbNTPServer1.BackColor = SystemColors.Window;
                }
                else
                {
                    // Apply color for new changed value
                    tbNTPServer1.BackColor = Color.Yellow;
                }
            }
            else
            {
                if ( string.IsNullOrEmpty( tbNTPServer1.Text ) )
                {
                    tbNTPServer1.BackColor = Color.Yellow;
                }
                else
                {
                    tbNTPServer1.BackColor = Color.Red;
                }
            }
            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// Compares with NTPServers[1]. A name of exactly 64 characters is still accepted.
        /// </summary>
        private void tbNTPServer2_TextChanged( object sender, EventArgs e )
        {
            // As for server 1, the 64-character limit is the only check on the name.
            if ( tbNTPServer2.Text.Length > 64 )
            {
                tbNTPServer2.BackColor = Color.Red;
            }
            else if ( tbNTPServer2.Text == patriot.Network.NTPServers[1] )
            {
                // Apply color for same value
                tbNTPServer2.BackColor = SystemColors.Window;
            }
            else
            {
                // Apply color for new changed value
                tbNTPServer2.BackColor = Color.Yellow;
            }

            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// Accepts whole hours from 1 to 168 inclusive (168 hours is seven days). "0" or "169"
        /// turns Red, and an empty box is Yellow.
        /// </summary>
        private void tbNTPSyncInterval_TextChanged( object sender, EventArgs e )
        {
            int ntpSyncInterval;

            if ( int.TryParse(tbNTPSyncInterval.Text, out ntpSyncInterval ) &&
                 ntpSyncInterval >= 1 && ntpSyncInterval <= 168 )
            {
                // The text is compared as typed, so "024" parses to 24 but stays Yellow when 24 is
                // stored.
                if ( tbNTPSyncInterval.Text == patriot.Network.NTPSyncInterval_hours.ToString() )
                {
                    // Apply color for same value
                    tbNTPSyncInterval.BackColor = SystemColors.Window;
                }
                else
                {
                    // Apply color for new changed value
                    tbNTPSyncInterval.BackColor = Color.Yellow;
                }
            }
            else
            {
                if ( string.IsNullOrEmpty( tbNTPSyncInterval.Text ) )
                {
                    tbNTPSyncInterval.BackColor = Color.Yellow;
                }
                else
                {
                    tbNTPSyncInterval.BackColor = Color.Red;
                }
            }
            btnApplyNetwork_Refresh();
        }

        /// <summary>
        /// Compared with WebEnabled; like the other checkboxes, it can only be Window or Yellow.
        /// </summary>
        private void cbWebInterfaceEnabled_CheckedChanged( object sender, EventArgs e )
        {
            if ( cbWebInterfaceEnabled.Checked == patriot.Network.WebEnabled )
            {
                // Apply color for same value
                cbWebInterfaceEnabled.BackColor = SystemColors.Window;
            }
            else
            {
                // Apply color for new changed value
                cbWebInterfaceEnabled.BackColor = Color.Yellow;
            }
            btnApplyNetwork_Refresh();
        }

        private void btnSetToDefaultsNetwork_Click( object sender, EventArgs e )
        {
            // Runs before the IsConnected test, so a paused link can be restored first. If the
            // device is still disconnected, nothing happens.
            reconnectTcpOnPause();

            if ( patriot.IsConnected )
            {
                // Button2 (No) is the default, so pressing Enter declines the reset.
                frmDialog Dialog = new frmDialog( "Are you sure you want to set factory defaults?\n\n" +
                                                   "The following settings will be restored to their factory default values:\n\n" +
                                                   "  -Networking Enable\n" +
                                                   "  -IP Address\n" +
                                                   "  -Subnet Mask\n" +
                                                   "  -Defatul Gateway\n" +
                                                   "  -DHCP Enable\n" +
                                                   "  -DNS Server 1\n" +
                                                   "  -DNS Server 2\n" +
                                                   "  -NTP Enable\n" +
                                                   "  -NTP Server 1\n" +
                                                   "  -NTP Server 2\n" +
                                                   "  -Sync Interval\n" +
                                                   "  -HTTP\n" +
                                                   "  -HTTPS\n",
                                                   "Set Factory Defaults?",
                                                   System.Windows.Forms.MessageBoxButtons.YesNo,
                                                   System.Windows.Forms.MessageBoxIcon.Question,
                                                   System.Windows.Forms.MessageBoxDefaultButton.Button2 );

                // Only an explicit Yes proceeds. Closing the dialog any other way leaves the
                // settings untouched.
                if ( System.Windows.Forms.DialogResult.Yes == Dialog.ShowDialog( this ) )
                {
                    // Open the Busy Window
                    NewBusyWait = new frmNewBusyWait(patriot);

                    // Execute the Tasks
                    ApplyRefreshNetwork(true, true);
                    // As with the NTP sync, NewBusyWait is created and ApplyRefreshNetwork is
                    // called before this blocking call, and the busy window stays up until it
                    // closes.
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        #endregion

        #region Networking Offline Mode Related Methods
        /**
        * Apply the network settings of the tree view nodes to the fields in the form
        * */
        public void ApplyNetworkSettingsOffline( System.Windows.Forms.TreeNodeCollection nodes )
        {
            // Each setting is looked up by its key. A key that GetSelectedTreeNodeSetting does not
            // report leaves its field as it was, so a partial tree updates only the fields it
            // contains.
            string networkingEnable;
            if ( GetSelectedTreeNodeSetting( nodes, "NetworkingEnable", out networkingEnable ) )
            {
                // Only the exact text "Enabled" checks the box; any other value, such as "enabled"
                // or "Disabled", unchecks it. Setting CheckState this way also clears an
                // Indeterminate state.
                cbNewNetworking.CheckState = networkingEnable == "Enabled" ?
                                             System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }

            string dhcpEnable;
            if ( GetSelectedTreeNodeSetting( nodes, "DHCPEnable", out dhcpEnable ) )
            {
                // Same "Enabled" test as the other checkboxes. The assignment raises
                // CheckedChanged only if the value actually changes.
                cbNewDHCP.CheckState = dhcpEnable == "Enabled" ?
                                             System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }

            string ipAddress;
            if ( GetSelectedTreeNodeSetting( nodes, "IPAddress", out ipAddress ) )
            {
                // Assigning Text raises TextChanged when the text differs, which recolours the
                // field and refreshes the apply button.
                tbNewIPAddress.Text = ipAddress;
            }

            string subnetMask;
            if ( GetSelectedTreeNodeSetting( nodes, "Subnet", out subnetMask ) )
            {
                tbNewSubnet.Text = subnetMask;
            }

            string defaultGW;
            if ( GetSelectedTreeNodeSetting( nodes, "DefaultGW", out defaultGW ) )
            {
                tbNewDefaultGateway.Text = defaultGW;
            }

            string dns1;
            if ( GetSelectedTreeNodeSetting( nodes, "DNS1", out dns1 ) )
            {
                // The value is copied as stored. An empty value makes the DNS handler show Yellow
                // rather than Red.
                tbNewDNS1.Text = dns1;
            }

            string dns2;
            if ( GetSelectedTreeNodeSetting( nodes, "DNS2", out dns2 ) )
            {
                tbNewDNS2.Text = dns2;
            }

            string ntpEnable;
            if ( GetSelectedTreeNodeSetting( nodes, "NTPEnable", out ntpEnable ) )
            {
                cbNTPEnable.CheckState = ntpEnable == "Enabled" ?
                                         System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }

            string ntpServer1;
            if ( GetSelectedTreeNodeSetting( nodes, "NTPServer1", out ntpServer1 ) )
            {
                tbNTPServer1.Text = ntpServer1;
            }
            
            string ntpServer2;
            if ( GetSelectedTreeNodeSetting( nodes, "NTPServer2", out ntpServer2 ) )
            {
                tbNTPServer2.Text = ntpServer2;
            }

            string ntpSyncInterval;
            if ( GetSelectedTreeNodeSetting( nodes, "NTPSyncInterval", out ntpSyncInterval ) )
            {
                // Copied verbatim; the interval handler then marks values outside 1..168 in Red.
                tbNTPSyncInterval.Text = ntpSyncInterval;
            }

            string webEnable;
            if ( GetSelectedTreeNodeSetting( nodes, "WebInterfaceEnable", out webEnable ) )
            {
                // The web interface uses the same exact-match rule on "Enabled".
                cbWebInterfaceEnabled.CheckState = webEnable == "Enabled" ?
                                                   System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
        }

        /**
        * Saves the data from the network tab into the tree view
        **/
        public void saveNetworkSettingsOffline( System.Windows.Forms.TreeNode networkNode )
        {

            // NetworkEnable
            if ( this.cbNewNetworking.CheckState != System.Windows.Forms.CheckState.Indeterminate )
            {
                // Each child node is keyed by setting name. Its text is the matching
                // XMLSettingsTree.Network node's text followed by the value. The keys and the
                // "Enabled"/"Disabled" words are the ones ApplyNetworkSettingsOffline reads back.
                // An Indeterminate box holds no value and is skipped.
                networkNode.Nodes.Add( "NetworkingEnable", XMLSettingsTree.Network[ "NetworkingEnable" ].Text +
                                        ( this.cbNewNetworking.Checked ? "Enabled" : "Disabled" ) ).Checked = true;
            }

            // DHCP Enable
            if ( this.cbNewDHCP.CheckState != System.Windows.Forms.CheckState.Indeterminate )
            {
                // Every node added is marked Checked.
                networkNode.Nodes.Add( "DHCPEnable", XMLSettingsTree.Network[ "DHCPEnable" ].Text +
                                        ( this.cbNewDHCP.Checked ? "Enabled" : "Disabled" ) ).Checked = true;
            }


            // IP Address
            if ( !string.IsNullOrEmpty( this.tbNewIPAddress.Text.Trim() ) )
                networkNode.Nodes.Add("IPAddress", XMLSettingsTree.Network["IPAddress"].Text + this.tbNewIPAddress.Text.Trim()).Checked = true;


            // Subnet
            if ( !string.IsNullOrEmpty( this.tbNewSubnet.Text.Trim() ) )
                networkNode.Nodes.Add( "Subnet", XMLSettingsTree.Network[ "Subnet" ].Text + this.tbNewSubnet.Text.Trim() ).Checked = true;


            // Default GW
            if ( !string.IsNullOrEmpty( this.tbNewDefaultGateway.Text.Trim() ) )
                networkNode.Nodes.Add("DefaultGW", XMLSettingsTree.Network["DefaultGW"].Text + this.tbNewDefaultGateway.Text.Trim()).Checked = true;


            // DNS1
            if ( !string.IsNullOrEmpty( this.tbNewDNS1.Text.Trim() ) )
                networkNode.Nodes.Add("DNS1", XMLSettingsTree.Network["DNS1"].Text + this.tbNewDNS1.Text.Trim()).Checked = true;


            // DNS2
            if ( !string.IsNullOrEmpty( this.tbNewDNS2.Text.Trim() ) )
                networkNode.Nodes.Add("DNS2", XMLSettingsTree.Network["DNS2"].Text + this.tbNewDNS2.Text.Trim()).Checked = true;


            // NTP Enable
            if ( this.cbNTPEnable.CheckState != System.Windows.Forms.CheckState.Indeterminate )
            {
                // Like the other checkboxes, NTP enable is saved only when it is not
                // Indeterminate. The text fields are saved trimmed and omitted when blank, so a
                // cleared DNS or NTP server box produces no node at all.
                networkNode.Nodes.Add( "NTPEnable", XMLSettingsTree.Network[ "NTPEnable" ].Text +
                                        ( this.cbNTPEnable.Checked ? "Enabled" : "Disabled" ) ).Checked = true;
            }

            // NTP Server1
            if ( !string.IsNullOrEmpty( this.tbNTPServer1.Text.Trim() ) )
                networkNode.Nodes.Add( "NTPServer1", XMLSettingsTree.Network[ "NTPServer1" ].Text + this.tbNTPServer1.Text.Trim() ).Checked = true;



            // NTP Server 2
            if ( !string.IsNullOrEmpty( this.tbNTPServer2.Text.Trim() ) )
                networkNode.Nodes.Add("NTPServer2", XMLSettingsTree.Network["NTPServer2"].Text + this.tbNTPServer2.Text.Trim()).Checked = true;


            // NTP Sync Interval
            if ( !string.IsNullOrEmpty( this.tbNTPSyncInterval.Text.Trim() ) )
                networkNode.Nodes.Add("NTPSyncInterval", XMLSettingsTree.Network["NTPSyncInterval"].Text + this.tbNTPSyncInterval.Text.Trim()).Checked = true;


            // Web
            if ( this.cbWebInterfaceEnabled.CheckState != System.Windows.Forms.CheckState.Indeterminate )
            {
                // Last setting saved; its key matches the "WebInterfaceEnable" lookup in the apply
                // method.
                networkNode.Nodes.Add( "WebInterfaceEnable", XMLSettingsTree.Network[ "WebInterfaceEnable" ].Text +
                                        ( this.cbWebInterfaceEnabled.Checked ? "Enabled" : "Disabled" ) ).Checked = true;
            }

            // Checking if there is something added
            if ( networkNode.Nodes.Count > 0 )
            {
                // The node is expanded only when it has children, so the saved settings are
                // visible at once.
                networkNode.Expand();                
            }
            else
            {
                // With no children, the network node is removed from the tree, so callers cannot
                // rely on it still being attached afterwards.
                networkNode.Remove();
            }
        }
        #endregion
    }
}
