/*
 * Runs the radio and Sparkplug tabs of the device form. Change handlers compare each edited field
 * with the values last read from the connected device and colour it: yellow for a pending change,
 * red for an invalid entry, and the window colour when nothing changed. These colours decide
 * whether Apply is enabled and which settings the apply tasks send. The apply and refresh methods
 * run on a background task that reaches the UI only through Invoke: they check the console prompt,
 * send the yellow settings or a factory reset, then refresh and refill the tab. NewBusyWait must
 * be created before each task starts, because every step reports to it. Offline methods copy radio
 * values between the boxes and a settings tree.
 */
using System;
using System.Xml.Serialization;

using System.Threading.Tasks;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using System.Xml.Schema;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;

using SFCore;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        #region Radio

        /// <summary>
        /// Returns at once with a running task; callers do not await it. The task runs on a pool
        /// thread, so every control access and NewBusyWait call goes through Invoke. With apply
        /// false, only the refresh half runs. With setDefaults true, the factory reset replaces all
        /// field-by-field writes.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshRadio(bool apply, bool setDefaults)
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.OK;
                // In a do-while loop, each continue jumps to the while test rather than to the
                // loop body. A failed step therefore hands its failing status to NewBusyWait.Done,
                // and the whole sequence starts again from the console check whenever Done returns
                // false.
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // Every pass starts by getting the console prompt. If the device does not
                    // answer, no setting is sent and no refresh is attempted.
                    status = patriot.GetConsolePrompt();
                    if (status != CommandStatus.OK) continue;

                    if (apply)
                    {
                        if (setDefaults)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Radio to Factory Defaults");
                            status = patriot.Radio.SetRadioFactoryReset();
                            if (status != CommandStatus.OK) continue;
                        }
                        else
                        {
                            // Network and group are sent as one combined value through a single
                            // SetNetwork call, so a change to either box needs a write.
                            if (radionetworkbox.BackColor == Color.Yellow || radiogroupbox.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Network");
                                // When both boxes are yellow, both typed values go to
                                // GetOverallNetwork. When only one is yellow, the other half is
                                // taken from the network value the device last reported, so the
                                // untouched part keeps its current setting.
                                if (radionetworkbox.BackColor == Color.Yellow && radiogroupbox.BackColor == Color.Yellow)
                                {
                                    //User is changing Radio and Group Network
                                    uint radionetwork = 0;
                                    uint radiogroup = 0;
                                    // The box's Invoke reads the Text on the UI thread. If
                                    // TryParse fails, the value stays 0, although the change
                                    // handlers colour unparsable text red rather than yellow.
                                    radionetworkbox.Invoke(new MethodInvoker(() =>
                                    {
                                        uint.TryParse(radionetworkbox.Text, out radionetwork);
                                    }));
                                    radiogroupbox.Invoke(new MethodInvoker(() =>
                                    {
                                        uint.TryParse(radiogroupbox.Text, out radiogroup);
                                    }));
                                    status = patriot.Radio.SetNetwork(GetOverallNetwork(radionetwork, radiogroup));
                                }                                                                    
                                else if(radionetworkbox.BackColor == Color.Yellow)
                                {
                                    //User is only changing Radio Network
                                    uint radionetwork = 0;
                                    radionetworkbox.Invoke(new MethodInvoker(() =>
                                    {
                                        uint.TryParse(radionetworkbox.Text, out radionetwork);
                                    }));

                                    // Keeps the device's current group by pulling it out of
                                    // patriot.Radio.Network with GetNetworkGroup. Only the network
                                    // part comes from the box.
                                    status = patriot.Radio.SetNetwork(GetOverallNetwork(radionetwork, GetNetworkGroup(patriot.Radio.Network)));
                                }                                    
                                else if(radiogroupbox.BackColor == Color.Yellow)
                                {
                                    //User is only changing Radio Group
                                    uint radiogroup = 0;
                                    radiogroupbox.Invoke(new MethodInvoker(() =>
                                    {
                                        uint.TryParse(radiogroupbox.Text, out radiogroup);
                                    }));

                                    // Mirror of the network-only case: the network part comes from
                                    // the device's current value and only the group comes from the
                                    // box.
                                    status = patriot.Radio.SetNetwork(GetOverallNetwork(GetNetwork(patriot.Radio.Network), radiogroup));
                                }
                                // A single status check covers whichever of the three branches
                                // ran.
                                if (status != CommandStatus.OK) continue;
                            }                                

                            // Only a yellow corporate ID is sent. Yellow means the text parsed and
                            // fell within 0 to 4095 but differs from patriot.Radio.CorporateID.
                            if (tbRadioCorporateID.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Corporate ID");
                                int corporateId = 0;
                                tbRadioCorporateID.Invoke(new MethodInvoker(() =>
                                {
                                    int.TryParse(tbRadioCorporateID.Text, out corporateId);
                                }));
                                status = patriot.Radio.SetCorporateID(corporateId);
                                if (status != CommandStatus.OK) continue;
                            }

                            // A red key holds back every encryption change, including changes to
                            // the two checkboxes. When encryption is unchecked, the key handler
                            // colours the key with the window colour, so turning encryption off is
                            // not blocked by an old invalid key.
                            if (tbRadioEncryptionKey.BackColor != Color.Red)
                            {
                                // Any of the three encryption controls being yellow resends the
                                // whole encryption state as one key string.
                                if (cbRadioEncryption.BackColor == Color.Yellow || cbRadioWriteOnlyEncryption.BackColor == Color.Yellow || tbRadioEncryptionKey.BackColor == Color.Yellow)
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Encryption Key");
                                    // The checkbox state picks a one-letter prefix for
                                    // SetEncryptionKey: "w" plus the key when write-only is
                                    // checked, "r" plus the key otherwise, and "e" alone when
                                    // encryption is off.
                                    if (cbRadioEncryption.Checked)
                                    {
                                        if (cbRadioWriteOnlyEncryption.Checked)
                                            status = patriot.Radio.SetEncryptionKey("w" + tbRadioEncryptionKey.Text);
                                        else
                                            status = patriot.Radio.SetEncryptionKey("r" + tbRadioEncryptionKey.Text);
                                    }
                                    else
                                        status = patriot.Radio.SetEncryptionKey("e");
                                    if (status != CommandStatus.OK) continue;
                                }
                            }
                        }
                    }

                    // Refresh
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Radio");
                    // Runs on both the apply and the refresh paths, so the tab shows what the
                    // device reports after any writes. The form is refilled only when the refresh
                    // succeeds. A failing status goes to Done like any other failed step.
                    status = patriot.Radio.Refresh();
                    if (status == CommandStatus.OK)
                    {
                        // FillRadioStatus and FillRadioSettings touch controls, so they are
                        // marshalled to the UI thread.
                        Invoke(new VoidDelegate(FillRadioStatus));
                        Invoke(new VoidDelegate(FillRadioSettings));
                    }
                }
                while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));

                return status;
            });
        }

        /// <summary>
        /// reconnectTcpOnPause is called before the IsConnected test so that a paused TCP link can
        /// be resumed first. If the device is still not connected afterwards, the click does
        /// nothing.
        /// </summary>
        private void btnRefreshRadio_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                // A new busy dialog is made for every run, because the task reports to whatever
                // NewBusyWait holds. The task starts before ShowDialog. The modal dialog's message
                // loop then services the task's Invoke calls while the click handler waits inside
                // ShowDialog.
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshRadio(false, false);
                NewBusyWait.ShowDialog(this);
            }
        }

        private void btnApplyRadio_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshRadio(true, false);
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Enables Apply only when the device is connected or its TCP link is merely paused, and at
        /// least one radio field is yellow. Red fields never enable the button by themselves, but
        /// they do not disable it when another field is yellow.
        /// </summary>
        private void btnApplyRadio_Refresh()
        {
            btnApplyRadio.Enabled =
                (patriot.IsConnected || bTcpConnectionPaused) &&
                (
                radionetworkbox.BackColor == Color.Yellow ||
                radiogroupbox.BackColor == Color.Yellow ||
                tbRadioCorporateID.BackColor == Color.Yellow ||

                cbRadioEncryption.BackColor == Color.Yellow ||
                cbRadioWriteOnlyEncryption.BackColor == Color.Yellow ||
                tbRadioEncryptionKey.BackColor == Color.Yellow);
        }

        /// <summary>
        /// Valid networks are 0 to 7. For example, "9" or "x" turns the box red, and "3" turns it
        /// yellow unless the device's current network part is also 3, in which case the normal
        /// colour returns.
        /// </summary>
        private void radionetworkbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id;
            if (int.TryParse(radionetworkbox.Text, out id))
            {
                if (id > 7 || id < 0)
                    radionetworkbox.BackColor = Color.Red;
                else
                {
                    // GetNetwork extracts the network part from the device's combined
                    // patriot.Radio.Network value, the same split the apply task uses.
                    if (id == GetNetwork(patriot.Radio.Network))
                        radionetworkbox.BackColor = SystemColors.Window;
                    else
                        radionetworkbox.BackColor = Color.Yellow;
                }
            }
            else
                radionetworkbox.BackColor = Color.Red;

            btnApplyRadio_Refresh();
        }

        /// <summary>
        /// Same scheme as the network box with a range of 0 to 8189. For example, "8190" or "-1" is
        /// red, and "100" is yellow unless GetNetworkGroup of the device's combined network is also
        /// 100.
        /// </summary>
        private void radiogroupbox_TextChanged(object sender, EventArgs e)
        {
            int id;
            if (int.TryParse(radiogroupbox.Text, out id))
            {
                if (id > 8189 || id < 0)
                    radiogroupbox.BackColor = Color.Red;
                else
                {
                    if (id == GetNetworkGroup(patriot.Radio.Network))
                        radiogroupbox.BackColor = SystemColors.Window;
                    else
                        radiogroupbox.BackColor = Color.Yellow;
                }
            }
            else
                radiogroupbox.BackColor = Color.Red;

            btnApplyRadio_Refresh();
        }

        /// <summary>
        /// Corporate IDs must parse as int and lie in 0 to 4095. For example, "4096" is red, and
        /// "12" is yellow only when it differs from the device's CorporateID.
        /// </summary>
        private void tbRadioCorporateID_TextChanged(object sender, EventArgs e)
        {
            int id;
            if (int.TryParse(tbRadioCorporateID.Text, out id))
            {
                if (id > 4095 || id < 0)
                    tbRadioCorporateID.BackColor = Color.Red;
                else
                {
                    if (id == patriot.Radio.CorporateID)
                        tbRadioCorporateID.BackColor = SystemColors.Window;
                    else
                        tbRadioCorporateID.BackColor = Color.Yellow;
                }
            }
            else
                tbRadioCorporateID.BackColor = Color.Red;

            btnApplyRadio_Refresh();
        }

        /// <summary>
        /// The device reporting "Not Readable" is treated as write-only being on. The box turns
        /// yellow when the checkbox disagrees with that, and the key text is masked while
        /// write-only is checked.
        /// </summary>
        private void cbRadioWriteOnlyEncryption_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRadioWriteOnlyEncryption.Checked != (patriot.Radio.EncryptionKey == "Not Readable"))
                cbRadioWriteOnlyEncryption.BackColor = Color.Yellow;
            else
                cbRadioWriteOnlyEncryption.BackColor = SystemColors.Window;
            tbRadioEncryptionKey.UseSystemPasswordChar = cbRadioWriteOnlyEncryption.Checked;

            // Unchecking write-only on a device whose key reads "Not Readable" empties the key
            // box, so that text is not taken for a real key.
            if (!cbRadioWriteOnlyEncryption.Checked && patriot.Radio.EncryptionKey == "Not Readable")
                tbRadioEncryptionKey.Text = string.Empty;
            else if(cbRadioWriteOnlyEncryption.Checked && string.IsNullOrEmpty(patriot.Radio.EncryptionKey))
                tbRadioEncryptionKey.Text = patriot.Radio.EncryptionKey;

            // The key's colour depends on these checkboxes, so it is recomputed here. The key
            // handler then refreshes the Apply button.
            tbRadioEncryptionKey_TextChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// The device counts as encrypted unless its key reads "Not Set", and the box is yellow
        /// when the checkbox disagrees with that.
        /// </summary>
        private void cbRadioEncryption_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRadioEncryption.Checked != (patriot.Radio.EncryptionKey != "Not Set"))
                cbRadioEncryption.BackColor = Color.Yellow;
            else
                cbRadioEncryption.BackColor = SystemColors.Window;

            // The corporate ID is editable only while encryption is off. The write-only option and
            // the key are editable only while it is on.
            lblRadioCorpateID.Enabled = tbRadioCorporateID.Enabled = !cbRadioEncryption.Checked;
            lblRadioWriteOnlyEncryption.Enabled = cbRadioWriteOnlyEncryption.Enabled = lblRadioEncryptionKey.Enabled = tbRadioEncryptionKey.Enabled = cbRadioEncryption.Checked;

            // Turning encryption on for a device that reports "Not Set" clears the key box, so the
            // user types a fresh key instead of reusing that text.
            if (cbRadioEncryption.Checked && patriot.Radio.EncryptionKey == "Not Set")
                tbRadioEncryptionKey.Text = string.Empty;
            tbRadioEncryptionKey_TextChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// The exact-match test comes first, so a key equal to the device's current value is never
        /// coloured red even if it breaks the length rule. Otherwise a key must be 6 to 16
        /// characters with no spaces. For example, "abc12" (5 characters) is red, and "secret12" is
        /// yellow when it differs from the device key.
        /// </summary>
        private void tbRadioEncryptionKey_TextChanged(object sender, EventArgs e)
        {
            if (cbRadioEncryption.Checked)
            {
                if (patriot.Radio.EncryptionKey == tbRadioEncryptionKey.Text)
                    tbRadioEncryptionKey.BackColor = SystemColors.Window;
                else if ((tbRadioEncryptionKey.Text.Length > 16) ||
                         (tbRadioEncryptionKey.Text.Length < 6) ||
                         (tbRadioEncryptionKey.Text.IndexOf(" ") >= 0))
                    tbRadioEncryptionKey.BackColor = Color.Red;
                else if (tbRadioEncryptionKey.Text != patriot.Radio.EncryptionKey)
                    tbRadioEncryptionKey.BackColor = Color.Yellow;
                else
                    tbRadioEncryptionKey.BackColor = SystemColors.Window;
            }
            else
                tbRadioEncryptionKey.BackColor = SystemColors.Window;
            // Every key change re-evaluates Apply, including the calls made from the two checkbox
            // handlers.
            btnApplyRadio_Refresh();
        }

        /// <summary>
        /// Same flow as the other buttons, but the task performs only the radio factory reset
        /// followed by a refresh. Pending yellow edits are not sent.
        /// </summary>
        private void btnSetToDefaultsRadio_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshRadio(true, true);
                NewBusyWait.ShowDialog(this);
            }
        }

        #region Offline Radio

        /// <summary>
        /// Only the "Network" and "Group" settings are read from the tree. A missing setting leaves
        /// its box unchanged. Setting radiogroupbox.Text raises TextChanged, so the group box is
        /// recoloured against the device's stored values.
        /// </summary>
        public void ApplyRadioSettingsOffline(TreeNodeCollection nodes)
        {
            string strValue;
            if (GetSelectedTreeNodeSetting(nodes, "Network", out strValue))
                radionetworkbox.Text = strValue;
            if (GetSelectedTreeNodeSetting(nodes, "Group", out strValue))
                radiogroupbox.Text = strValue;
        }

        /// <summary>
        /// Each non-blank box becomes a checked child node whose label is the matching
        /// XMLSettingsTree.Radio label text followed by the trimmed value. Blank boxes are skipped.
        /// </summary>
        public void saveRadioSettingsOffline(TreeNode radioNode)
        {
            if (!string.IsNullOrEmpty(radionetworkbox.Text.Trim()))
                radioNode.Nodes.Add("Network", XMLSettingsTree.Radio["Network"].Text + radionetworkbox.Text.Trim()).Checked = true;
            if (!string.IsNullOrEmpty(radiogroupbox.Text.Trim()))
                radioNode.Nodes.Add("Group", XMLSettingsTree.Radio["Group"].Text + radiogroupbox.Text.Trim()).Checked = true;

            // A radio node that received no children is removed, so a tree saved with both boxes
            // blank has no empty radio section.
            if (radioNode.Nodes.Count > 0)
                radioNode.Expand();
            else
                radioNode.Remove();
        }

        #endregion
        #endregion

        #region Sparkplug

        /// <summary>
        /// Device-only actions such as defaults, refresh and metric updates stay off in offline
        /// mode. The group ID, edge node ID, server-state and host ID list controls are also
        /// disabled while rbFenleTecCloud is checked.
        /// </summary>
        private void EnableSparkplugSettings(bool bEnable)
        {
            btnSetToDefaultsSparkplug.Enabled = bEnable && !offlineMode;
            btnRefreshSparkplug.Enabled = bEnable && !offlineMode;
            btnApplySparkPlug_refresh();

            tbGroupID.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbEdgeNodeID.Enabled = bEnable && !rbFenleTecCloud.Checked;
            cbRequireServerState.Enabled = bEnable && !rbFenleTecCloud.Checked;
            tbPrimaryHostIDList.Enabled = bEnable && !rbFenleTecCloud.Checked;

            tbNodeName.Enabled = bEnable;
            tbReportInterval.Enabled = bEnable;

            // The publish-mode choice needs device support for publish-all, except offline, where
            // there is no device to ask.
            publishModePanel.Enabled = bEnable && !rbFenleTecCloud.Checked && (patriot.SupportsSparkplugPublishAll || offlineMode);

            btnUpdateReportedMetrics.Enabled = bEnable && !offlineMode;
        }

        /// <summary>
        /// Writes the same placeholder to all eight status boxes. The apply task passes "Updating"
        /// while a refresh is in progress, and ClearSparkplugTab passes "--".
        /// </summary>
        private void ClearSparkplugStatus(string status)
        {
            tbSparkplugServerState.Text = status;
            tbSparkplugServerHostID.Text = status;
            tbSparkplugNamespace.Text = status;
            tbSparkplugGroupID.Text = status;
            tbSparkplugEdgeNodeID.Text = status;
            tbSparkplugBDSequence.Text = status;
            tbSparkplugPublishSequence.Text = status;
            tbSparkplugReportCount.Text = status;
        }

        private void ClearSparkplugSettings()
        {
            tbGroupID.Text = string.Empty; tbGroupID.BackColor = SystemColors.Window;
            tbEdgeNodeID.Text = string.Empty; tbEdgeNodeID.BackColor = SystemColors.Window;
            // Indeterminate marks the checkbox as having no known value until
            // FillSparkplugSettings sets it from the device.
            cbRequireServerState.CheckState = CheckState.Indeterminate; cbRequireServerState.BackColor = SystemColors.Window;
            tbPrimaryHostIDList.Text = string.Empty; tbPrimaryHostIDList.BackColor = SystemColors.Window;
            tbNodeName.Text = string.Empty; tbNodeName.BackColor = SystemColors.Window;
            tbReportInterval.Text = string.Empty; tbReportInterval.BackColor = SystemColors.Window;

            rbPublishChangedMetrics.Checked = false;
            rbPublishChangedMetrics.BackColor = SystemColors.Control;
            rbPublishAllMetrics.Checked = false;
            rbPublishAllMetrics.BackColor = SystemColors.Control;
        }

        private void ClearSparkplugTab() 
        {
            ClearSparkplugStatus("--");
            ClearSparkplugSettings();
            ClearSparkplugReportedMetrics();
        }

        /// <summary>
        /// Offline, every status box shows "Unknown". Online, the identity fields show "--" when
        /// the MQTT client is disabled. The sequence numbers and report count are always shown when
        /// online, whether or not MQTT is enabled.
        /// </summary>
        private void FillSparkplugStatus()
        {
            if (!offlineMode)
            {
                if (patriot.MQTT.MQTTClientEnabled)
                {
                    // Adds the time since ServerStateElapsedLastSynced to the stored
                    // ServerStateElapsed, so the displayed duration keeps growing between
                    // refreshes. For example, a state held for 10 s at the last sync and shown 5 s
                    // later reads 15 s.
                    tbSparkplugServerState.Text = patriot.SparkPlug.ServerStateString + " (" + patriot.SparkPlug.ServerStateElapsed.Add(new SFCore.TimeSpan(DateTime.Now - patriot.SparkPlug.ServerStateElapsedLastSynced)).ToString() + ")";
                    tbSparkplugServerHostID.Text = string.IsNullOrEmpty(patriot.SparkPlug.ServerHostID) ? "--" : patriot.SparkPlug.ServerHostID;

                    tbSparkplugNamespace.Text = patriot.SparkPlug.Namespace;

                    tbSparkplugGroupID.Text = string.IsNullOrEmpty(patriot.SparkPlug.GroupID) ? "--" : patriot.SparkPlug.GroupID;
                    tbSparkplugEdgeNodeID.Text = string.IsNullOrEmpty(patriot.SparkPlug.EdgeNodeID) ? "--" : patriot.SparkPlug.EdgeNodeID;
                }
                else
                {
                    tbSparkplugServerState.Text = "MQTT Client Disabled";
                    tbSparkplugServerHostID.Text = "--";
                    tbSparkplugNamespace.Text = "--";
                    tbSparkplugGroupID.Text = "--";
                    tbSparkplugEdgeNodeID.Text = "--";
                }

                tbSparkplugBDSequence.Text = patriot.SparkPlug.bdSeq.ToString();
                tbSparkplugPublishSequence.Text = patriot.SparkPlug.Sequence.ToString();
                tbSparkplugReportCount.Text = patriot.SparkPlug.ReportCount.ToString();
            }
            else
            {
                tbSparkplugServerState.Text = "Unknown";
                tbSparkplugServerHostID.Text = "Unknown";
                tbSparkplugNamespace.Text = "Unknown";
                tbSparkplugGroupID.Text = "Unknown";
                tbSparkplugEdgeNodeID.Text = "Unknown";
                tbSparkplugBDSequence.Text = "Unknown";
                tbSparkplugPublishSequence.Text = "Unknown";
                tbSparkplugReportCount.Text = "Unknown";
            }
        }

        /// <summary>
        /// Each value is assigned and then its change handler is called directly, so the control's
        /// colour is recomputed against the settings just read. Offline the method does nothing,
        /// which keeps values loaded from a settings tree in place.
        /// </summary>
        private void FillSparkplugSettings()
        {
            if (!offlineMode)
            {
                //Groups
                tbGroupID.Text = patriot.SparkPlug.Settings.Custom_GroupID; tbGroupID_TextChanged(this, new System.EventArgs());
                tbEdgeNodeID.Text = patriot.SparkPlug.Settings.EdgeNodeID; tbEdgeNodeID_TextChanged(this, new System.EventArgs());

                //Other
                cbRequireServerState.Checked = patriot.SparkPlug.Settings.RequireServerState; cbRequireServerState.CheckState = cbRequireServerState.Checked ? CheckState.Checked : CheckState.Unchecked;
                cbRequireServerState_CheckedChanged(this, new System.EventArgs());
                tbPrimaryHostIDList.Text = patriot.SparkPlug.Settings.HostIDList; tbPrimaryHostIDList_TextChanged(this, new System.EventArgs());
                tbNodeName.Text = patriot.SparkPlug.NodeName; tbNodeName_TextChanged(this, new System.EventArgs());
                tbReportInterval.Text = patriot.SparkPlug.ReportInterval.ToString(); tbReportInterval_TextChanged(this, new System.EventArgs());
                // Without publish-all support the panel is disabled and forced to "changed
                // metrics". rbPublishMode_Changed then recomputes the radio buttons' state.
                if (offlineMode || patriot.SupportsSparkplugPublishAll)
                {
                    publishModePanel.Enabled = true;
                    rbPublishChangedMetrics.Checked = !patriot.SparkPlug.Settings.PublishAllMetrics;
                    rbPublishAllMetrics.Checked = patriot.SparkPlug.Settings.PublishAllMetrics;
                }
                else
                {
                    publishModePanel.Enabled = false;
                    rbPublishChangedMetrics.Checked = true;
                    rbPublishAllMetrics.Checked = false;
                }
                rbPublishMode_Changed(this, new EventArgs());

                //Cloud
                rbFenleTecCloud.Checked = patriot.MQTT.Credentials.HostnameIsSFCloud();
                rbCustomCloud.Checked = patriot.MQTT.Credentials.HostnameIsCustom();
                rbCloud_CheckedChanged(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Rebuilds the backing list for the virtual ListView. Report count and supply voltage
        /// always come first, followed by one row per Sparkplug metric. When the device is
        /// disconnected, the list stays empty.
        /// </summary>
        public void FillSparkplugReportedMetrics()
        {
            MetricItems.Clear();
            if (patriot.IsConnected)
            {
                ListViewItem item = new ListViewItem(new string[] { "Report Count", patriot.SparkPlug.ReportCount.ToString() });
                    MetricItems.Add(item);

                item = new ListViewItem(new string[] { "Supply Voltage", patriot.SupplyVoltage.ToString() });
                    MetricItems.Add(item);

                foreach (SparkPlugPATRIoT.Metric metric in patriot.SparkPlug.Metrics)
                {
                    item = new ListViewItem(new string[] { metric.Name, metric.Value });
                    // Turning off UseItemStyleForSubItems lets the value cell get its own red
                    // background without colouring the name cell.
                    item.UseItemStyleForSubItems = false;

                    if (metric.Units != null) item.SubItems[1].Text += " " + metric.Units;
                    // A metric with its error flag set shows "Error - Missing Data" in place of
                    // its value and any units.
                    if (metric.Error)
                    {
                        item.SubItems[1].BackColor = Color.Red;
                        item.SubItems[1].Text = "Error - Missing Data";
                    }

                    MetricItems.Add(item);
                }
            }

            reportedMetrics.BeginUpdate();
            // When the list shrinks, a view scrolled near the old end could point past the new
            // end. For example, a drop from 20 to 15 rows gives range 5, and a top row at index 3
            // gives 3 - 5 = -2, which is at or below 0, so the view jumps to row 0. If reading
            // TopItem throws, the view also falls back to row 0.
            if (MetricItems.Count < reportedMetrics.VirtualListSize && MetricItems.Count > 0)
            {
                try
                {
                    if (reportedMetrics.TopItem != null)
                    {
                        int range = reportedMetrics.VirtualListSize - MetricItems.Count;
                        if (reportedMetrics.TopItem.Index - range <= 0)
                            reportedMetrics.EnsureVisible(0);
                    }
                }
                catch
                {
                    reportedMetrics.EnsureVisible(0);
                }
            }

            // VirtualListSize must match MetricItems.Count, because RetrieveVirtualItem indexes
            // that list directly.
            reportedMetrics.VirtualListSize = MetricItems.Count;
            // Columns are not resized while the form is minimized.
            // for Mono: it sizes these columns by enumerating the items, which a virtual list throws on
            if (this.WindowState != FormWindowState.Minimized && Type.GetType("Mono.Runtime") == null)
            {
                // Sizing to content and then to header leaves each column wide enough for both its
                // header and its values.
                reportedMetrics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                reportedMetrics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            reportedMetrics.Invalidate();
            reportedMetrics.EndUpdate();
        }

        /// <summary>
        /// Empties the backing list and sets the virtual size to zero in the same order as the fill
        /// method, so the view never asks for rows that no longer exist.
        /// </summary>
        public void ClearSparkplugReportedMetrics()
        {
            MetricItems.Clear();
            reportedMetrics.BeginUpdate();
            reportedMetrics.VirtualListSize = MetricItems.Count;
            // for Mono: it sizes these columns by enumerating the items, which a virtual list throws on
            if (this.WindowState != FormWindowState.Minimized && Type.GetType("Mono.Runtime") == null)
            {
                reportedMetrics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                reportedMetrics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            reportedMetrics.Invalidate();
            reportedMetrics.EndUpdate();
        }

        /// <summary>
        /// The index check skips any request at or beyond the current count, which can arrive while
        /// the size is being changed.
        /// </summary>
        private void reportedMetrics_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (e.ItemIndex < MetricItems.Count)
            {
                e.Item = MetricItems[e.ItemIndex];
            }
        }

        /// <summary>
        /// Re-fits the columns whenever the group box resizes. The Mono runtime is detected by
        /// looking up the Mono.Runtime type, and the method returns early when it is found.
        /// </summary>
        private void reportedMetricsGroupBox_Resize(object sender, EventArgs e)
        {
            // for Mono: it sizes these columns by enumerating the items, which a virtual list throws on
            if (Type.GetType("Mono.Runtime") != null) return;
            reportedMetrics.BeginUpdate();
            reportedMetrics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            reportedMetrics.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            reportedMetrics.EndUpdate();
        }

        /// <summary>
        /// Same retry loop and Invoke pattern as the radio task. bgStart records whether a factory
        /// reset or a change to group ID, edge node ID, server-state requirement or host ID list
        /// was written. Node name, report interval and publish mode do not set it.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshSparkPlug(bool apply, bool setDefaults)
        {
            return Task.Factory.StartNew(() =>
            {
                bool bgStart = false;
                CommandStatus status = CommandStatus.OK;
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = patriot.GetConsolePrompt();
                    if (status != CommandStatus.OK) continue;

                    if (apply)
                    {
                        if (setDefaults)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Sparkplug to Factory Defaults");
                            status = patriot.SparkPlug.FactoryReset();
                            if (status != CommandStatus.OK) continue;
                            // bgStart is set right after the Sparkplug reset succeeds, so a later
                            // failing default step does not clear it. A retried pass, however,
                            // keeps the value from the earlier pass.
                            bgStart = true;

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Node Name to Factory Default");
                            status = patriot.SparkPlug.SetNodeNameFactoryDefault();
                            if (status != CommandStatus.OK) continue;

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Report Interval to Factory Default");
                            status = patriot.SparkPlug.SetReportIntervalFactoryDefault();
                            if (status != CommandStatus.OK) continue;

                            if (patriot.SupportsSparkplugPublishAll)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Publish All Metrics to Factory Default");
                                status = patriot.SparkPlug.SetPublishAllMetricsFactoryDefault();
                                if (status != CommandStatus.OK) continue;
                            }
                        }
                        else
                        {
                            if (tbGroupID.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Sparkplug Group ID");
                                status = patriot.SparkPlug.SetGroupID(tbGroupID.Text.Trim());
                                if (status != CommandStatus.OK) continue;
                                bgStart = true;
                            }

                            if (tbEdgeNodeID.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Sparkplug Edge Node ID");
                                status = patriot.SparkPlug.SetEdgeNodeID(tbEdgeNodeID.Text.Trim());
                                if (status != CommandStatus.OK) continue;
                                bgStart = true;
                            }

                            if (cbRequireServerState.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Sparkplug Require Primary Host ONLINE to Publish");
                                status = patriot.SparkPlug.SetRequireServerState(cbRequireServerState.Checked);
                                if (status != CommandStatus.OK) continue;
                                bgStart = true;
                            }

                            if (tbPrimaryHostIDList.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Sparkplug Primary Host ID List");

                                string hostidlist = string.Empty;
                                // Normalises the comma list by trimming each entry. For example, "
                                // a , b,c " becomes "a,b,c,", and TrimEnd drops the final comma to
                                // give "a,b,c". Empty text gives "," and then "".
                                foreach (string s in tbPrimaryHostIDList.Text.Trim().Split(new char[] { ',' }))
                                    hostidlist += s.Trim() + ",";
                                status = patriot.SparkPlug.SetHostIDList(hostidlist.TrimEnd(new char[] { ',' }));
                                if (status != CommandStatus.OK) continue;
                                bgStart = true;
                            }

                            if (tbNodeName.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Node Name");
                                status = patriot.SparkPlug.SetNodeName(tbNodeName.Text);
                                if (status != CommandStatus.OK) continue;
                            }

                            if (tbReportInterval.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Report Interval");
                                // Report interval text is parsed as uint. Only a yellow box is
                                // sent.
                                status = patriot.SparkPlug.SetReportInterval(uint.Parse(tbReportInterval.Text));
                                if (status != CommandStatus.OK) continue;
                            }

                            // Publish mode is written only when the device supports publish-all.
                            // Either radio button being yellow sends the current state of the
                            // publish-all button.
                            if (patriot.SupportsSparkplugPublishAll)
                            {
                                if (rbPublishAllMetrics.BackColor == Color.Yellow || rbPublishChangedMetrics.BackColor == Color.Yellow)
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Publish Mode");
                                    status = patriot.SparkPlug.SetPublishAllMetrics(rbPublishAllMetrics.Checked);
                                    if (status != CommandStatus.OK) continue;
                                }
                            }
                        }
                    }

                    // Status boxes show "Updating" while the refresh runs. If the refresh fails,
                    // they keep that text until the next successful refill.
                    Invoke(new StringDelegate(ClearSparkplugStatus), "Updating");
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Sparkplug");
                    status = patriot.SparkPlug.Refresh();
                    if (status == CommandStatus.OK)
                    {
                        Invoke(new VoidDelegate(FillSparkplugStatus));
                        Invoke(new VoidDelegate(FillSparkplugSettings));
                        Invoke(new VoidDelegate(FillSparkplugReportedMetrics));
                        // A reconnect is offered only after a successful refresh following
                        // identity changes, and only with the MQTT client enabled on a custom
                        // hostname. Declining the dialog leaves the connection as it is.
                        if (bgStart && patriot.MQTT.MQTTClientEnabled && patriot.MQTT.HostnameIsCustom && status == CommandStatus.OK)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Sparkplug Settings Changed");
                            if ((bool)Invoke(new BoolDelegate(SparkplugReconnectDialog)))
                            {
                                // This inner loop retries only the MQTT disconnect, under its own
                                // Done check. Its final status becomes the outer loop's status,
                                // which the outer Done then judges.
                                do
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reconnecting Sparkplug");
                                    status = patriot.MQTT.Disconnect();
                                }
                                while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                            }
                        }
                    }
                }
                while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));

                // The returned status is the last one recorded, so after a confirmed reconnect it
                // is the disconnect result.
                return status;
            });
        }

        #endregion
    }
}
