/*
 * Runs a remote configuration session for one radio-linked Modbus device picked in the device
 * grid. The grid handlers let at most one row's Configure box stay checked and copy that row's
 * Modbus ID into patriot.RemoteConfig.configModbusDevice, which enables the start button.
 * RemoteStateMachine is the central transition routine: it queries the device, finds a waking
 * parent for sleepers, arms a wakeup or connects, waits, and sends most failures through a reset
 * block that closes the child form and clears the cached device fields. Notification methods,
 * buttons and two countdown timers feed new states back into it, and the timers route UI and
 * command calls through Invoke. Once connected, RemoteConfig_launch opens a configuration form
 * chosen by device type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SFCore;
using static SFCore.DeviceType;
using static SFCore.Routes;

namespace SyreMex {
    public partial class frmPATRIoT : Form, IConfigParent {
        /// <summary>
        /// Makes the Configure column behave like radio buttons, then rescans every row to decide
        /// which Modbus ID is selected. Cell values are compared as the strings produced by
        /// bool.ToString(), "True" and "False", so any code writing this column must store those
        /// same strings.
        /// </summary>
        private void deviceList_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex == deviceList.Columns["Configure"].Index) {
                string value = deviceList[e.ColumnIndex, e.RowIndex].Value.ToString();
                bool selected = true;

                // Other rows are cleared only when the edited cell became "True"; unchecking a row
                // leaves the others alone, so after the rescan no row may be selected and the
                // start button stays disabled.
                if (value == selected.ToString()) {
                    foreach (DataGridViewRow row in deviceList.Rows) {
                        if (row.Index != e.RowIndex) {
                            var column = row.Cells["Configure"];
                            selected = false;
                            column.Value = selected.ToString();
                        }
                    }
                }

                // Zero means no device selected, which btnStartConfig_Click and btnConfigure_Click
                // both test before acting.
                patriot.RemoteConfig.configModbusDevice = 0;
                btnStartConfig.Enabled = false;
                foreach (DataGridViewRow row in deviceList.Rows) {
                    string conf = row.Cells["Configure"].Value.ToString();
                    selected = true;
                    if (conf == selected.ToString()) {
                        // TryParse writes straight into the shared field, using column 0 as the
                        // Modbus ID; if parsing fails the field is set to 0 and the start button
                        // is not enabled for that row.
                        if (int.TryParse(row.Cells[0].Value.ToString(), out patriot.RemoteConfig.configModbusDevice) == true) {
                            btnStartConfig.Enabled = true;
                            // bDeviceIsDC3 is true only when column 2 holds one of the two model
                            // names below, and is left unchanged when no row is selected.
                            this.bDeviceIsDC3 = ("Mirador" == row.Cells[2].Value.ToString() || 
                                                 "Vista" == row.Cells[2].Value.ToString() ) ? true : false;
                        }
                    }
                }
            }
        }        
        /// <summary>
        /// A checkbox edit stays uncommitted until the cell loses focus, so committing on the dirty
        /// notification makes CellValueChanged run on each click.
        /// </summary>
        private void deviceList_CurrentCellDirtyStateChanged(object sender, EventArgs e) { 
            if (deviceList.IsCurrentCellDirty) {  // This fires the cell value changed handler
                if (deviceList.CurrentCell.Value != null) {
                    deviceList.CommitEdit(DataGridViewDataErrorContexts.Commit);             
                }
            }
        }
        /// <summary>
        /// Opens the register view for the double-clicked row's Modbus ID; header clicks give row
        /// index -1 and are ignored, as are columns 10 and above.
        /// </summary>
        private void deviceList_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (deviceList.Enabled) {
                try { 
                    DataGridView.HitTestInfo hti = deviceList.HitTest(e.X, e.Y);
                    if (hti.RowIndex <= -1 || hti.RowIndex >= deviceList.Rows.Count) {
                        return;
                    }

                    int modbus_id = 0;
                    if (e.Button == MouseButtons.Left) {
                        if (hti.ColumnIndex > -1 && hti.ColumnIndex < 10) {
                            if (int.TryParse(deviceList.Rows[hti.RowIndex].Cells[0].Value.ToString(), out modbus_id)) {
                                ShowRegisterView(modbus_id);
                                // With auto-refresh on, the refresh timer is aimed at this ID and
                                // restarted so its 5000 ms countdown begins from this click.
                                if (curRegisterView.chkbxAutoRefresh.Checked) {
                                    AutoRefreshModbusId = modbus_id;
                                    mbshowAutoRefreshTimer.Stop();
                                    mbshowAutoRefreshTimer.Interval = 5000;
                                    mbshowAutoRefreshTimer.Start();
                                }
                            }
                        }
                    }
                } 
                catch (Exception) {
                    // Any exception here, such as a null cell value, is only reported in the
                    // status bar and the view is not opened.
                    gwcomStatus.Text = "Failed to show Modbus device list.";
                }
            }
        }
        /// <summary>
        /// Switching to None and back to Fill makes the grid lay its columns out again for the new
        /// width.
        /// </summary>
        private void deviceList_Resize(object sender, EventArgs e) { 
            deviceList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            deviceList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
        private void deviceList_SortCompare(object sender, DataGridViewSortCompareEventArgs e) {
            // Try to sort based on the cells in the current column.
            e.SortResult = StringLogicalComparer.Compare(
                e.CellValue1.ToString(), e.CellValue2.ToString());
            // Handled tells the grid to use SortResult instead of its own comparison; values are
            // compared as strings via ToString.
            e.Handled = true;
        }        
        /// <summary>
        /// The same button starts and cancels: it reads "Cancel" while waking up. With no device
        /// selected (ID 0) the click does nothing.
        /// </summary>
        private void btnStartConfig_Click(object sender, EventArgs e) {
            if (patriot.RemoteConfig.configModbusDevice != 0) {
                reconnectTcpOnPause();
                // From idle the session starts at the device query; during wakeup or waiting it
                // cancels; in any other state, such as connected, the click is ignored.
                if (curState == RemoteState.REMOTE_DISCONNECTED) {	// Begin Configuration
                    RemoteStateMachine(RemoteState.REMOTE_QUERY_MODBUS_DEVICE_INFO);  
                }
                else if(curState == RemoteState.REMOTE_WAKEUP || curState == RemoteState.REMOTE_WAKEUP_WAIT) {						// Cancel
                    RemoteStateMachine(RemoteState.REMOTE_WAKEUP_CANCEL);
                }
            }
        }
        /// <summary>
        /// Ending a session first asks an open child form to confirm its changes; if it declines,
        /// the form is shown again and the session stays open.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e) {
            if(theChild != null) {
                if(theChild.confirmChanges()) {
                    theChild.Close();
                }
                else {
                    theChild.Show();
                    theChild.Focus();
                    return;
                }
            }
            // After the sleep command every Configure box is set back to the "False" string the
            // change handler compares against, and the start button waits for a new selection.
            RemoteStateMachine(RemoteState.REMOTE_GOTO_SLEEP);
            foreach(DataGridViewRow row in deviceList.Rows) { row.Cells["Configure"].Value = (false).ToString(); }
            deviceList.RefreshEdit();
            btnStartConfig.Enabled = false;
        }
        /// <summary>
        /// Only a selected device in the connected state opens a form; BeginInvoke queues the
        /// launch so it runs after this click handler returns.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e) {
            if (patriot.RemoteConfig.configModbusDevice != 0 && curState == RemoteState.REMOTE_CONNECTED) {
                this.BeginInvoke(new NullDelegate(RemoteConfig_launch));
            }
        }
        /// <summary>
        /// Called when the device answers the wakeup; moving to CONNECTED swaps the buttons and
        /// starts the keepalive, and the wakeup timer stops itself on its next tick because the
        /// state is no longer a wakeup state.
        /// </summary>
        private void AwakeNotification() {	// Awake
            GWConfigLog.Append("NOTIFICATION: Modbus Device is Awake, Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + 
                                 ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true); 
            RemoteStateMachine(RemoteState.REMOTE_CONNECTED);               
        }
        /// <summary>
        /// The DISCONNECTED transition runs the reset block, which closes any open child form.
        /// </summary>
        private void SleepNotification() { // Sleep
            GWConfigLog.Append("NOTIFICATION: Remote Configuration Session Ended with Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() +
                                 ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);   
            RemoteStateMachine(RemoteState.REMOTE_DISCONNECTED);
        }
        private void TimeoutNotification() { // No Response
            // The reset block leaves configStatus unchanged, so this text is still shown after the
            // transition.
            configStatus.Text = "Configuration Timeout";
            GWConfigLog.Append("NOTIFICATION: Armed Wakeup Timed Out, Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() +
                                 ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);   
            RemoteStateMachine(RemoteState.REMOTE_DISCONNECTED);
        }
        /// <summary>
        /// The stored response goes to the open child only when the cached device type counts as
        /// HART for frmMain.isHART.
        /// </summary>
        private void HARTResponseNotification() { 
            if(theChild != null && frmMain.isHART((DevType)patriot.RemoteConfig.configDeviceType)) {
                theChild.ParseHARTResponse(patriot.RemoteConfig.HARTresponse);
            }
        }

        /// <summary>
        /// Stores the new state first, then acts on it; several states chain into the next with
        /// goto case. Failures that jump to Done keep the cached device fields and child form,
        /// while those reaching ResetUI clear them. The return value is the state after processing,
        /// which can differ from newState.
        /// </summary>
        public RemoteState RemoteStateMachine(RemoteState newState) {
            CommandStatus status = CommandStatus.NONE;

            curState = newState;
            // The log is opened lazily on the first transition or whenever it is closed, named
            // with the time to the second, and starts with a header of gateway network and radio
            // details.
            if(!GWConfigLog.IsOpen) {
                GWConfigLog = new Logger("PATRIoT_GW_REMOTE_CONFIG_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log", frmMain.ConfigLogsDir);
                GWConfigLog.Open();
                GWConfigLog.Append("Remote Configuration Log: IP Address=" + 
                                       patriot.Network.CurrentIPAddress?.ToString() + 
                                       ", Port=" + patriot.MQTT.Port.ToString() + 
                                       ", Gateway Modbus ID=" + patriot.ModbusID.ToString() + 
                                       ", Gateway Radio Address=" + patriot.Radio.NodeAddress.ToString(), true); 
            }

            switch (curState) {
                case RemoteState.REMOTE_DISCONNECTED: {  // Starting State - Idle
                        goto ResetUI;
                }
                case RemoteState.REMOTE_QUERY_MODBUS_DEVICE_INFO: {	// Ask for device info
                        // Without an open console the session cannot start, so it falls back to
                        // idle and resets.
                        if(!console.IsOpen) { curState = RemoteState.REMOTE_DISCONNECTED; goto ResetUI; }
                        GWConfigLog.Append("Session Started with Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString(), true);
                        configStatus.Text = "Connecting...";
                        // Update repaints now so "Connecting..." is visible during the blocking
                        // command calls below.
                        this.Update();
                        DisableUI();
                        GWConfigLog.Append("Querying Modbus device information: Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString(), true);
                        // Invoke runs the command on the UI thread and returns its status as an
                        // object, hence the cast. A timeout on the prompt gets a single unlock
                        // attempt, whose result replaces the status.
                        status = (CommandStatus)this.Invoke(new CommandSendDelegate(patriot.GetConsolePrompt));
                        if(CommandStatus.TIMEOUT == status) {
                            status = (CommandStatus)this.Invoke(new CommandSendDelegate(patriot.UnlockConsole));
                        }
                        if(CommandStatus.OK != status) {
                            configStatus.Text = "Failed to Connect";
                            GWConfigLog.Append("Failed querying Modbus device information: Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString(), true);
                            EnableUI();
                            curState = RemoteState.REMOTE_DISCONNECTED;
                            goto Done;
                        }
 
                        // The checks and log lines below read patriot.RemoteConfig device fields
                        // that the reset block clears, so they rely on this query having filled
                        // them.
                        status = (CommandStatus)this.Invoke(new CommandSendIntDelegate(patriot.RadioNodes.RadioNodeShow), patriot.RemoteConfig.configModbusDevice);
                        if(CommandStatus.OK != status) {
                            configStatus.Text = "Failed to Connect";
                            GWConfigLog.Append("Failed querying Modbus device information: Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString(), true);
                            EnableUI();
                            curState = RemoteState.REMOTE_DISCONNECTED;
                            goto Done;
                        }
                        // 255 is the type value the reset block stores, so a type still at 255
                        // with a nonzero address and ID is treated as the device information not
                        // having been obtained, and the session resets.
                        if (patriot.RemoteConfig.configDeviceType == 255 && patriot.RemoteConfig.configNodeAddress != 0 && patriot.RemoteConfig.configModbusDevice != 0) {
                            configStatus.Text = "Failed to Connect";
                            GWConfigLog.Append("Failed querying Modbus device information: Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString(), true);
                            EnableUI();
                            curState = RemoteState.REMOTE_DISCONNECTED;
                            goto ResetUI;
                        }

                        GWConfigLog.Append("Modbus Information: Modbus ID=" + patriot.RemoteConfig.configModbusDevice.ToString() + 
                                           ",Node Address=" + patriot.RemoteConfig.configNodeAddress.ToString() + 
                                           ",Device Type=" + this.ConfigProduct +
                                           ",MainFirmware=" + patriot.RemoteConfig.configMainVersion.ToString() + 
                                           ",RadioFirmware=" + patriot.RemoteConfig.configRadioVersionString, true);

                        //if Modbus device is a sleeper device, a route needs to be found
                        if(patriot.RemoteConfig.config_isSleeper) {
                            // find the parent node for known sleeper device
                            patriot.RemoteConfig.configParentSupportsRemoteConfig = false;
                            // For a sleeper, parent support starts as false, so if no route entry
                            // matches the node address the check after the scan rejects the
                            // session.
                            GWConfigLog.Append("Querying route information: Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);
                            // The boolean result is mapped to a status so the shared failure check
                            // after the scan can handle it; on success every route entry is
                            // compared against the device's node address.
                            status = GET_routeInfo() ? CommandStatus.OK : CommandStatus.Failed;
                            if(CommandStatus.OK == status) {
                                foreach(RouteEntry entry in patriot.Routes.Entries) {
                                    if((long)entry.Address ==  patriot.RemoteConfig.configNodeAddress) {
                                        // wakeup source is the Gateway
                                        if(entry.Routes.Count < 2) {
                                            // With fewer than two hops the gateway itself is the
                                            // waker, and support comes from the gateway radio's
                                            // flag; break stops the scan of route entries.
                                            patriot.RemoteConfig.configParentSupportsRemoteConfig = patriot.Radio.GWRadioRemoteConfigSupported ;
                                            patriot.RemoteConfig.configParent = "the Gateway";
                                            break;
                                        }
                                        // wakeup source is another device in the Modbus list...
                                        else {
                                            // Otherwise Routes[1] is the next hop and names the
                                            // parent, for example "Node Address 12". Support
                                            // defaults to true and can change only if a grid row
                                            // with that address and both firmware cells filled is
                                            // found.
                                            patriot.RemoteConfig.configParent = "Node Address " + entry.Routes[1].Address.ToString();
                                            patriot.RemoteConfig.configParentSupportsRemoteConfig = true;
                                            foreach(DataGridViewRow row in deviceList.Rows) {
                                                if(row.Cells["address"].Value.ToString() == entry.Routes[1].Address.ToString() &&
                                                        !String.IsNullOrEmpty(row.Cells["mainFW"].Value.ToString()) &&
                                                        !String.IsNullOrEmpty(row.Cells["radFW"].Value.ToString())) {
                                                    // A matching grid row renames the parent by its
                                                    // Modbus ID. The radio firmware is parsed with the
                                                    // invariant culture so a value like "1.5" reads the
                                                    // same on any locale; an unparseable value counts as
                                                    // unsupported.
                                                    patriot.RemoteConfig.configParent = "Modbus ID " + row.Cells["device"].Value.ToString();
                                                    decimal radFW;
                                                    if(decimal.TryParse(row.Cells["radFW"].Value.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out radFW)) {
                                                        // Each break here leaves only the grid row loop; the
                                                        // outer loop over route entries keeps going.
                                                        if(frmMain.RadioSupportsRemoteWakeup(radFW)) {
                                                            patriot.RemoteConfig.configParentSupportsRemoteConfig = true;
                                                            break;
                                                        }
                                                        else {
                                                            patriot.RemoteConfig.configParentSupportsRemoteConfig = false;
                                                            break;
                                                        }
                                                    }
                                                    else {
                                                        patriot.RemoteConfig.configParentSupportsRemoteConfig = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // A route query failure jumps to Done, so the device fields from the
                            // query stay cached.
                            if(status != CommandStatus.OK) {
                                configStatus.Text = "Failed to Connect";
                                GWConfigLog.Append("Failed querying route information: Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);
                                EnableUI();
                                curState = RemoteState.REMOTE_DISCONNECTED;
                                goto Done;
                            }

                            // A parent that cannot relay the wakeup ends the session with a
                            // message and a full reset.
                            if(!patriot.RemoteConfig.configParentSupportsRemoteConfig) {
                                configStatus.Text = "Failed to Connect";
                                GWConfigLog.Append("Remote configuration not supported: " + patriot.RemoteConfig.configParent + "'s radio firmware must be upgraded to support remote configuration", true);
                                MessageBox.Show(patriot.RemoteConfig.configParent + "'s radio firmware must be upgraded to support remote configuration.", "Remote Configuration Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                EnableUI();
                                curState = RemoteState.REMOTE_DISCONNECTED;
                                goto ResetUI;
                            }

                            // Both sleeper and non-sleeper paths continue into the wakeup state;
                            // configParent is set only on the sleeper path.
                            GWConfigLog.Append("Route Information: Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + " must be woken up by " + patriot.RemoteConfig.configParent, true);
                            EnableUI();
                            curState = RemoteState.REMOTE_WAKEUP;
                        }
                        else { 
                            EnableUI();
                            curState = RemoteState.REMOTE_WAKEUP;
                        }
                        goto case RemoteState.REMOTE_WAKEUP;
                }
                case RemoteState.REMOTE_WAKEUP: { 	// Wake it up
                    if(!console.IsOpen) { curState = RemoteState.REMOTE_DISCONNECTED; goto ResetUI; }
                    // The device type and its main and radio versions decide support; the
                    // Configure column is made read-only so the selection cannot change
                    // mid-session.
                    if(frmMain.SupportsRemoteConfig((DevType)patriot.RemoteConfig.configDeviceType, patriot.RemoteConfig.configMainVersion, patriot.RemoteConfig.configRadioVersion)) {
                            deviceList.Columns["Configure"].ReadOnly = true;
                            
                            // Sleepers need a wakeup armed on their parent; the start button stays
                            // disabled until the wait state enables it as Cancel.
                            if(patriot.RemoteConfig.config_isSleeper && patriot.RemoteConfig.configNodeAddress != 0 && patriot.RemoteConfig.configModbusDevice != 0) {
                                btnStartConfig.Text = "Cancel";
                                btnStartConfig.Enabled = false;
                                configStatus.Text = "Connecting...";
                                // The log says 3 or 6 minutes, while the countdown below is 195 or
                                // 375 seconds, that is 15 seconds more than each. The status
                                // returned by Connect on this path is not checked.
                                GWConfigLog.Append("Arming wakeup on " + patriot.RemoteConfig.configParent + " for " + ((frmMain.isSentinel((DevType)patriot.RemoteConfig.configDeviceType)) ? 3 : 6) + " minutes", true);
                                status = (CommandStatus)this.Invoke(new CommandSendDelegate(patriot.RemoteConfig.WakeArm));
                                if(CommandStatus.OK == status) {
                                    GWConfigLog.Append("Wakeup armed on " + patriot.RemoteConfig.configParent, true);
                                    GWConfigLog.Append("Connecting to Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);
                                    this.Invoke(new CommandSendDelegate(patriot.RemoteConfig.Connect));
                                    wakeupTimer.Stop();
                                    // A totalizer always gets 195 seconds. The timer ticks every
                                    // 1000 ms and wakeup_wait_timer_elapsed counts this value down
                                    // once per tick.
                                    wakeup_seconds = (uint)(frmMain.isSentinel((DevType)patriot.RemoteConfig.configDeviceType) ? 195 : 375);
                                    if((int)DevType.TOTALIZER == patriot.RemoteConfig.configDeviceType) { wakeup_seconds = 195; }
                                    wakeupTimer.Interval = 1000;
                                    wakeupTimer.Start();
                                    configStatus.Text = "Waiting for Device";
                                    curState = RemoteState.REMOTE_WAKEUP_WAIT;
                                    goto case RemoteState.REMOTE_WAKEUP_WAIT;
                                }
                                else {
                                    configStatus.Text = "Timed Out";
                                    GWConfigLog.Append("Timed out arming wakeup: Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);
                                    EnableUI();
                                    curState = RemoteState.REMOTE_DISCONNECTED;
                                    goto ResetUI;
                                }
                            }
                            else if(patriot.RemoteConfig.configNodeAddress != 0 && patriot.RemoteConfig.configModbusDevice != 0) {
                                // A non-sleeper with a known address and ID is connected directly
                                // and given a 10-second wait.
                                GWConfigLog.Append("Connecting Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);
                                status = (CommandStatus)this.Invoke(new CommandSendDelegate(patriot.RemoteConfig.Connect));
                                if(CommandStatus.OK == status) {
                                    wakeupTimer.Stop();
                                    wakeup_seconds = 10;
                                    wakeupTimer.Interval = 1000;
                                    wakeupTimer.Start();
                                    configStatus.Text = "Waiting for Device";
                                    curState = RemoteState.REMOTE_WAKEUP_WAIT;
                                    goto case RemoteState.REMOTE_WAKEUP_WAIT;
                                }
                                else {
                                    configStatus.Text = "Timed Out";
                                    GWConfigLog.Append("Timed out connecting: Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);
                                    EnableUI();
                                    curState = RemoteState.REMOTE_DISCONNECTED;
                                    goto ResetUI;
                                }
                            }
                            else {
                                // Reached when the node address or the Modbus ID is zero.
                                configStatus.Text = "Failed to Connect";
                                GWConfigLog.Append("Unknown error: Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);
                                EnableUI();
                                curState = RemoteState.REMOTE_DISCONNECTED;
                                goto ResetUI;
                            }
                    }
                    else {
                        // Unsupported devices get a message naming the chemical injection v3 type
                        // specially, then a full reset.
                        configStatus.Text = "Device Not Supported";
                        if(patriot.RemoteConfig.configDeviceType == (int)DevType.CHEM_INJ_v3) {
                            GWConfigLog.Append("Remote configuration is not supported for Chemical Injection V3 devices. Connect via Modbus or the FenleTec Toolkit to configure.", true);
                            MessageBox.Show("Remote configuration is not supported for Chemical Injection V3 devices. Connect via Modbus or the FenleTec Toolkit to configure.", "Remote Configuration Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else {
                            GWConfigLog.Append("Remote configuration is not supported for this device. Connect via Modbus or the FenleTec Toolkit to configure.", true); 
                            MessageBox.Show("Remote configuration is not supported for this device. Connect via Modbus or the FenleTec Toolkit to configure.", "Remote Configuration Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        EnableUI();
                        curState = RemoteState.REMOTE_DISCONNECTED;
                        goto ResetUI;
                    }
                }
                case RemoteState.REMOTE_WAKEUP_WAIT: {	// Wait for wakeup message
                    // Shared end of both wakeup paths: the start button becomes an enabled Cancel
                    // and the progress bar turns to marquee. Done keeps the device fields for the
                    // notifications that follow.
                    btnStartConfig.Text = "Cancel";
                    btnStartConfig.Enabled = true;
                    this.Update();
                    configProg.Style = ProgressBarStyle.Marquee;
                    configProg.Value = 0;
                    EnableUI();
                    goto Done;
                }
                case RemoteState.REMOTE_WAKEUP_CANCEL: {	// Cancel
                        // With the console closed no disarm can be sent, so the state simply
                        // becomes idle.
                        if(!console.IsOpen) { 
                            curState = RemoteState.REMOTE_DISCONNECTED;
                        }
                        else {
                            // A disarm is sent only when a node address is known; break leaves the
                            // switch and falls into ResetUI.
                            if(patriot.RemoteConfig.configNodeAddress != 0) {
                                GWConfigLog.Append("Disarming wakeup on " + patriot.RemoteConfig.configParent, true);
                                this.Invoke(new CommandSendDelegate(patriot.RemoteConfig.WakeDisarm));
                            }
                            configStatus.Text = "Cancelled";
                            GWConfigLog.Append("Configuration cancelled by user", true);
                            curState = RemoteState.REMOTE_DISCONNECTED;
                        }
                        break;
                }
                case RemoteState.REMOTE_CONNECTED: {	// Everything Connected
                    // The start button is hidden and Configure and Cancel are shown in its place.
                    configProg.Style = ProgressBarStyle.Continuous;
	                configProg.Value = 100;
                    btnStartConfig.Text = "Start Configuration";
                    GWConfigLog.Append("Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + " is Ready for Configuration", true);
		            btnStartConfig.Enabled = false;
                    btnStartConfig.Visible = false;
                    btnConfigure.Visible = true;
                    btnCancel.Visible = true;
                    configStatus.Text = "Device is Ready";
                    this.Update();
                    //Start Watching TCP keepalive 45-second timer.
                    TCPkeepalive.Stop();
                    // The keepalive counter starts at 45 and TCPkeepalive_timer_elapsed lowers it
                    // once per 1000 ms tick, sending a keepalive when it reaches zero.
                    keepalive_seconds = 45;
                    TCPkeepalive.Interval = 1000;
                    TCPkeepalive.Start();
                    goto Done;
                }
                case RemoteState.REMOTE_GOTO_SLEEP: {	// Send Goto Sleep
                        // The Sleep command's result is not checked; the session always ends
                        // afterwards.
                        DisableUI();
                        GWConfigLog.Append("Disconnecting Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() + ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString(), true);
                        this.Invoke(new CommandSendDelegate(patriot.RemoteConfig.Sleep));

                        // If provisioning changed during the session, the radio node list is
                        // cleared and the device info queried again so the grid can be rebuilt;
                        // the grid is updated only when both steps succeed.
                        if(nwk_provisioning_changed) {
                            nwk_provisioning_changed = false;
                            CommandStatus radioNodeStatus = (CommandStatus)this.Invoke(new CommandSendDelegate(patriot.RadioNodes.Clear));
                            if(CommandStatus.OK == radioNodeStatus && this.GET_modbusDeviceInfo()) {
                                this.UpdateRadioNodesDeviceList();
                            }
                        }
                        
                        // These button settings are then set again by the reset block this case
                        // jumps to.
                        btnStartConfig.Visible = true;
                        btnStartConfig.Text = "Start Configuration";
                        btnConfigure.Visible = false;
                        btnCancel.Visible = false;
                        EnableUI();
                        configStatus.Text = "Session Ended";
                        curState = RemoteState.REMOTE_DISCONNECTED;
                        goto ResetUI;
                }
                // An unknown state returns to idle through Done, so no reset of the UI or cached
                // fields takes place.
                case RemoteState.REMOTE_NONE: 	// Unknown Error State Set
                default:
                    curState = RemoteState.REMOTE_DISCONNECTED;
                    goto Done;
            }
          // The child's change log is reset and, for HART and LINK_SCOUT children,
          // VSPortReaderEnabled is turned off before the form is closed, disposed and released.
          ResetUI:
                if(theChild != null) { 
                    theChild.init_changelog();
                    if(theChild != null) { 
                        if(frmMain.isHART((DevType)patriot.RemoteConfig.configDeviceType) || ((int)DevType.LINK_SCOUT == patriot.RemoteConfig.configDeviceType)) {
                            theChild.VSPortReaderEnabled = false;
                        }
                    }
                    theChild.Close();
                    theChild.Dispose();
                    theChild = null;
                }
                nwk_provisioning_changed = false;
                patriot.RemoteConfig.configDeviceType = 255;
                patriot.RemoteConfig.configNodeAddress = 0;
                patriot.RemoteConfig.configNodeAddressString = patriot.RemoteConfig.configNodeAddress.ToString();
                patriot.RemoteConfig.configMainVersion = new Version(0,0,0,0);
                patriot.RemoteConfig.configRadioVersion = new Version(0,0,0,0);
                patriot.RemoteConfig.configRadioVersionString = "";
                patriot.RemoteConfig.config_isSleeper = true;
                configProg.Style = ProgressBarStyle.Continuous;
                configProg.Value = 0;
                btnConfigure.Visible = false;
                btnCancel.Visible = false;
                btnStartConfig.Visible = true;
                // The start button is enabled even when no row is selected; btnStartConfig_Click
                // still refuses a Modbus ID of 0.
                btnStartConfig.Enabled = true;
                btnStartConfig.Text = "Start Configuration";
                deviceList.Columns["Configure"].ReadOnly = false;
                // Both countdown timers are stopped so no tick runs against a session that has
                // been reset.
                wakeupTimer.Stop();
                TCPkeepalive.Stop();
          Done:
                return curState;
        }        
        /// <summary>
        /// Reuses an open child form; otherwise the form class is chosen by the cached device type,
        /// testing the cases in this order. Every call then shows, focuses, unlocks and initializes
        /// the child, even a reused one.
        /// </summary>
        public void RemoteConfig_launch() {
            if (theChild == null) {
                  if(patriot.RemoteConfig.configDeviceType == (int)DevType.PRESSURE_SCOUT) {
                    theChild = new frmPressureScout(this);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.TOTALIZER)
                {
                    theChild = new frmGW_ota_config_TotalizerV2(this);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.MIOM) {
                    theChild = new frmGW_ota_config_MIOM(this);
                }
                else if (patriot.RemoteConfig.configDeviceType == (int)DevType.WIOM) {
                    theChild = new frmGW_ota_config_WIOM(this);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.FLOW_EVALUATOR)
                {
                    theChild = new frmWIOModule_MiniA(this);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.CHEM_INJ)
                {
                    theChild = new frmGW_ota_config_Chem_Inj(this);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.A2HART || patriot.RemoteConfig.configDeviceType == (int)DevType.A2HART_HC)
                {
                    theChild = new frmA2hart(this);
                }
                else if(frmMain.isHART((DevType)patriot.RemoteConfig.configDeviceType)) {
                    theChild = new frmGW_ota_config_HART(this, frmMain.SupportsRemotePACTware((DevType)patriot.RemoteConfig.configDeviceType, patriot.RemoteConfig.configMainVersion, patriot.RemoteConfig.configRadioVersion)); 
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.LINK_SCOUT) {
                    theChild = new frmLevelScout(this);
                }
                else if (patriot.RemoteConfig.configDeviceType == (int)DevType.TILT_SCOUT ||
                    patriot.RemoteConfig.configDeviceType == (int)DevType.MIRADOR || 
                    patriot.RemoteConfig.configDeviceType == (int)DevType.VISTA ) {
                    theChild = new frmGW_ota_config_TiltScout(this);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.A2_AnalogInput_SDI12_V2) { //A2 SDI12 v2
                    theChild = new frmA2_SDI12v2(this);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.A2) { 
                    // The three frmA2 device types share one form class and differ only by the
                    // A2Type passed in.
                    theChild = new frmA2(this, frmA2.A2Type.ANALOG);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.A2POT) {
                    theChild = new frmA2(this, frmA2.A2Type.POTENTIOMETER);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.A2_Analog_Corrosion) {
                    theChild = new frmA2(this, frmA2.A2Type.CATHODIC);
                }
                else if(patriot.RemoteConfig.configDeviceType == (int)DevType.MODBUS && patriot.RemoteConfig.config_isSleeper) {
                    theChild = new frmA2modbus(this);
                }
                else {
                    theChild = new frmGW_ota_config(this);
                }
            }

            theChild.Show();
            theChild.Focus();
            theChild.BringToFront();
            theChild.unlockButtons();
            theChild.InitChildForm();
        }
        /// <summary>
        /// Counts down one per tick while connected: starting from 45, the 45th tick brings it to
        /// 0, sends a keepalive if the console is open, and resets it to 45. In any other state the
        /// counter is reset and the timer stops itself.
        /// </summary>
        private void TCPkeepalive_timer_elapsed(Object source, System.Timers.ElapsedEventArgs e) {
            keepalive_seconds -= 1;
            if(curState == RemoteState.REMOTE_CONNECTED) {
                if(console.IsOpen) {
                    if(keepalive_seconds == 0) {
                        this.Invoke(new CommandSendDelegate(patriot.ConsoleKeepAlive));
                    }
                }   
                if(keepalive_seconds == 0) {
                    keepalive_seconds = 45;
                }
            }
            else {
                keepalive_seconds = 45;
                TCPkeepalive.Stop();
            }
        }
        /// <summary>
        /// A keepalive is sent on each tick where the remaining seconds are a multiple of 30;
        /// starting from 375 that is at 360, 330 and so on down to 0. This check runs before the
        /// state check, so it can also fire on the tick that stops the timer.
        /// </summary>
        private void wakeup_wait_timer_elapsed(Object source, System.Timers.ElapsedEventArgs e) {
            if(console.IsOpen) {
                if(wakeup_seconds % 30 == 0) { 
                    this.Invoke(new CommandSendDelegate(patriot.ConsoleKeepAlive));
                }
            }
            if(curState == RemoteState.REMOTE_WAKEUP_WAIT || curState == RemoteState.REMOTE_WAKEUP) {
                if(wakeup_seconds > 0) {
                    // Splitting on " (" drops the countdown suffix from the previous tick before a
                    // new one is added; for example 375 seconds gives "Waiting for Device
                    // (06:15)".
                    string[] split = configStatus.Text.Split(new string[] { " (" }, StringSplitOptions.RemoveEmptyEntries);
                    if(split.Length > 0) {
                        this.Invoke(new StringDelegate(update_configstatus), split[0] + " (" +  String.Format("{0}:{1}", (wakeup_seconds / 60).ToString().PadLeft(2, '0'), (wakeup_seconds % 60).ToString().PadLeft(2, '0'))  + ")");
                    }
                    // The value is decremented only while above zero, so the unsigned counter
                    // never wraps.
                    wakeup_seconds -= 1;
                }
                else {
                    // At zero the timeout is shown and logged. curState is set before the machine
                    // runs, so later ticks already see a non-wakeup state, and the reset block
                    // stops this timer.
                    this.Invoke(new StringDelegate(update_configstatus), "Configuration Timeout");
                    this.Invoke(new StringDelegate(log_configStatus), "NOTIFICATION: Armed Wakeup Timed Out, Modbus ID " + patriot.RemoteConfig.configModbusDevice.ToString() +
                                        ", Node Address " + patriot.RemoteConfig.configNodeAddress.ToString());                                   
                    curState = RemoteState.REMOTE_DISCONNECTED;
                    this.Invoke(new RemoteStateDelegate(RemoteStateMachine), RemoteState.REMOTE_DISCONNECTED);
                }
            }
            else {
                wakeupTimer.Stop();
            }
        }
        /// <summary>
        /// Helper that lets timer callbacks change the status text through Invoke.
        /// </summary>
        private void update_configstatus(string status) {
            configStatus.Text = status;
        }
        /// <summary>
        /// Helper that lets timer callbacks write to the session log through Invoke.
        /// </summary>
        private void log_configStatus(string status) {
            GWConfigLog.Append(status, true);
        }
    }
}
