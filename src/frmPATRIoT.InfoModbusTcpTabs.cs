/*
 * Drives two settings tabs of the gateway form: the info tab (name, Modbus ID, clock) and the
 * Modbus TCP tab (server and client settings plus server counters). Edit handlers compare each
 * field with the values last read from the device object and colour it red when invalid, yellow
 * when it differs and window colour when it matches; each Apply button is enabled only while some
 * field on its tab is yellow. Button clicks create a busy dialog and start a background task that
 * checks the console, writes only the yellow fields, refreshes from the device and refills the tab
 * through Invoke on the UI thread. Each task repeats its whole sequence until the busy dialog's
 * Done reports completion. Offline helpers copy the name and Modbus ID between the tab and a
 * settings tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Threading.Tasks;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using SFCore;
using static SFCore.Transport;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        /// <summary>
        /// Runs the info-tab command sequence on a thread-pool task and returns it. Callers do not
        /// await it; they show the busy dialog modally, and that dialog's message loop services
        /// every Invoke made here. With apply false it only refreshes. With apply true it first
        /// writes either a factory reset (setDefaults) or each yellow field, then refreshes. The
        /// returned status is the result of the last command sent.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshInfo(bool apply, bool setDefaults)
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.OK;

                // A `continue` in this do/while jumps to the loop condition, so a failed command
                // hands its status to NewBusyWait.Done. While Done returns false the whole
                // sequence restarts from the console check, so writes that already succeeded in
                // the same run may be sent again.
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // Each pass first gets a console prompt; unless this returns OK, no write or
                    // refresh is attempted on that pass.
                    status = patriot.GetConsolePrompt();
                    if (status != CommandStatus.OK)
                        continue;

                    if (apply)
                    {
                        // The factory-reset branch skips the individual field writes entirely; the
                        // refresh that follows brings the tab back in line with the device.
                        if (setDefaults)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Gateway to Factory Defaults");
                            status = patriot.SetGatewayFactoryReset();
                            if (status != CommandStatus.OK)
                                continue;
                        }
                        else
                        {
                            // Yellow marks a field edited to differ from the device value (see the
                            // TextChanged and ValueChanged handlers), so only changed fields are
                            // written; red and window-coloured fields are never sent.
                            if (tbSetName.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Gateway Name");
                                status = patriot.SetGatewayName(tbSetName.Text);
                                if (status != CommandStatus.OK)
                                    continue;
                            }

                            if (cbSetModbusID.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Gateway Mobus ID");
                                uint modbusID;
                                // The combo text is read through Invoke so it comes from the UI
                                // thread. If it does not parse as uint, the write is skipped and
                                // status stays OK, so the run goes on to the next field.
                                if (uint.TryParse(((string) Invoke(new ComboBoxDelegate(getComboBoxText), cbSetModbusID)), out modbusID))
                                {

                                    status = patriot.SetGatewayID(modbusID);
                                    if (status != CommandStatus.OK)
                                        continue;
                                }
                            }

                            if (dtpClockSelect.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Clock");
                                DateTime clock;
                                // Round-trips the picker value through its string form; a parse
                                // failure skips the clock write without changing status.
                                if (DateTime.TryParse(dtpClockSelect.Value.ToString(), out clock))
                                {
                                    DateTime localTime;
                                    // The picker holds local time and the device is sent UTC, with
                                    // the date and the time joined by one space. For example,
                                    // 14:05:09 local in a zone at UTC-5 becomes 19:05:09 UTC
                                    // before formatting.
                                    localTime = TimeZoneInfo.ConvertTimeToUtc(clock, TimeZoneInfo.Local);
                                    string date = localTime.ToString("yyyy-MM-dd");
                                    string time = localTime.ToString("HH:m:ss");
                                    status = patriot.SetClock(date + " " + time);
                                    if (status != CommandStatus.OK)
                                        continue;
                                }
                            }
                        }
                        // Reached only after every write succeeded. The refresh reads back what
                        // the device now holds, so once the fields are refilled they match the
                        // device values used by the colour checks.
                        Invoke(new StringDelegate(ClearInfoStatus), "Updating");
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Info");
                        status = patriot.Refresh();
                        if (status == CommandStatus.OK)
                        {
                            // Status and settings are refilled only after an OK refresh; otherwise
                            // the failing status goes straight to the loop condition.
                            Invoke(new VoidDelegate(FillInfoStatus));
                            Invoke(new VoidDelegate(FillInfoSettings)); 
                        }
                    }
                    else
                    {
                        // Refresh-only path, the same as the tail of the apply path.
                        Invoke(new StringDelegate(ClearInfoStatus), "Updating");
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Info");
                        status = patriot.Refresh();
                        if (status == CommandStatus.OK)
                        {
                            Invoke(new VoidDelegate(FillInfoStatus));
                            Invoke(new VoidDelegate(FillInfoSettings));
                        }
                    }
                }
                while (false == (bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));

                return status;
            });
        }

        /// <summary>
        /// Refresh button. It reconnects first if the TCP link was paused and does nothing unless
        /// connected. A new busy dialog is made for each run because the task reaches it through
        /// the NewBusyWait field. The task is started before ShowDialog, which blocks here until
        /// the dialog closes.
        /// </summary>
        private void btnRefreshInfo_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshInfo(false, false);
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same flow as the refresh button but with apply true, so the yellow fields are written
        /// before the refresh.
        /// </summary>
        private void btnApplyInfo_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshInfo(true, false);
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button. Only Yes starts the factory-reset
        /// run, and nothing happens while disconnected.
        /// </summary>
        private void btnSetToDefaultsInfo_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                frmDialog dialog = new frmDialog("Are you sure you want to set factory defaults?\n\n" +
                    "The following settings will be restored to their factory default values:\n\n" +
                    "  -Gateway Name\n" +
                    "  -Gateway Modbus ID\n",
                    "Set Factory Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (DialogResult.Yes == dialog.ShowDialog(this))
                {
                    NewBusyWait = new frmNewBusyWait(patriot);
                    ApplyRefreshInfo(true, true);
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Enables the main Apply button when the device is connected, or the TCP link is only
        /// paused, and at least one of the name, Modbus ID or clock fields is yellow. Each info
        /// field handler below calls this after recolouring.
        /// </summary>
        private void btnApplyInfo_Refresh()
        {
            btnApplyMain.Enabled = (patriot.IsConnected || bTcpConnectionPaused) && ((dtpClockSelect.BackColor == Color.Yellow) || (tbSetName.BackColor == Color.Yellow) || (cbSetModbusID.BackColor == Color.Yellow));
        }

        /// <summary>
        /// Colours the Modbus ID entry. Text that cannot be parsed, or a value outside 241–255,
        /// gives red; a valid value unlike patriot.ModbusID gives yellow; the device's own value
        /// gives window colour. With device ID 247: "240" is red, "250" yellow, "247" plain, and
        /// "abc" or "-1" red.
        /// </summary>
        private void cbSetModbusID_TextChanged(object sender, EventArgs e)
        {
            uint id;
            if(uint.TryParse(cbSetModbusID.Text, out id))
            {
                if ((id > 255) || (id < 241))
                {
                    cbSetModbusID.BackColor = Color.Red;
                }
                else if (id != patriot.ModbusID)
                {
                    cbSetModbusID.BackColor = Color.Yellow;
                }
                else
                {
                    cbSetModbusID.BackColor = SystemColors.Window;
                }  
            }
            else
            {
                cbSetModbusID.BackColor = Color.Red;
            }
            btnApplyInfo_Refresh();
        }

        /// <summary>
        /// Names longer than 64 characters are red. Otherwise the field is yellow when its text
        /// differs from patriot.Name and window-coloured when equal. The comparison is exact, so
        /// added spaces or a change of case count as an edit.
        /// </summary>
        private void tbSetName_TextChanged(object sender, EventArgs e)
        {
            if(tbSetName.Text.Length > 64)
            {
                tbSetName.BackColor = Color.Red;
            }
            else if(tbSetName.Text != patriot.Name)
            {
                tbSetName.BackColor = Color.Yellow;
            }
            else
            {
                tbSetName.BackColor = SystemColors.Window;
            }
            btnApplyInfo_Refresh();
        }

        /// <summary>
        /// Sets the picker to the PC's current time in local form, then runs the same Apply as the
        /// button, so every yellow field is written, not just the clock. Assigning a different
        /// Value raises ValueChanged, which marks the clock yellow unless it equals the device
        /// time.
        /// </summary>
        public void syncClockwithPC_Click(object sender, EventArgs e)
        {
            // The custom format shows seconds in the picker.
            dtpClockSelect.Format = DateTimePickerFormat.Custom;
            dtpClockSelect.CustomFormat = " MM/dd/yyyy  HH:mm:ss";
            dtpClockSelect.Value = ConvertToLocalTime(System.DateTime.UtcNow); 
            btnApplyInfo_Click(this, new EventArgs());
        }

        /// <summary>
        /// Converts the picker's local time to UTC and compares it with patriot.Time. An exact
        /// match gives window colour, any other value gives yellow, and a failed parse gives red.
        /// </summary>
        private void dtpClockSelect_ValueChanged(object sender, EventArgs e)
        {
            DateTime dtpClock;
            if (DateTime.TryParse(dtpClockSelect.Value.ToString(), out dtpClock))
            {
                if(TimeZoneInfo.ConvertTimeToUtc(dtpClock, TimeZoneInfo.Local) == patriot.Time)
                {
                    dtpClockSelect.BackColor = SystemColors.Window;
                }
                else
                {
                    dtpClockSelect.BackColor = Color.Yellow; 
                }
            }
            else
            {
                dtpClockSelect.BackColor = Color.Red;
            }
            btnApplyInfo_Refresh();
        }

        /// <summary>
        /// Offline load: copies the "GWName" and "ModbusID" entries found by
        /// GetSelectedTreeNodeSetting into the fields. Setting Text fires the same TextChanged
        /// handlers, so loaded values are coloured and can enable Apply. An entry that is not found
        /// leaves its field unchanged.
        /// </summary>
        public void ApplyMainSettingsOffline(TreeNodeCollection nodes)
        {
            string setting;
            if (GetSelectedTreeNodeSetting(nodes, "GWName", out setting))
            {
                tbSetName.Text = setting;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ModbusID", out setting))
            {
                cbSetModbusID.Text = setting;
            }
        }

        /// <summary>
        /// Offline save: adds one checked child per non-blank field, whose text is the template
        /// text from XMLSettingsTree.Main followed by the trimmed value. Blank or whitespace-only
        /// fields are not saved. A main node left with no children is removed from its tree rather
        /// than expanded. The clock is not saved here.
        /// </summary>
        public void saveMainSettingsOffline(TreeNode mainNode)
        {
            if (!string.IsNullOrEmpty(tbSetName.Text.Trim()))
                mainNode.Nodes.Add("GWName", XMLSettingsTree.Main["GWName"].Text + tbSetName.Text.Trim()).Checked = true;

            if (!string.IsNullOrEmpty(cbSetModbusID.Text.Trim()))
                mainNode.Nodes.Add("ModbusID", XMLSettingsTree.Main["ModbusID"].Text + cbSetModbusID.Text.Trim()).Checked = true;

            if (mainNode.Nodes.Count > 0)
                mainNode.Expand();
            else
                mainNode.Remove();
        }

        /// <summary>
        /// Enables the Modbus TCP controls according to the flag. Client-side editing needs either
        /// device support for the client or offline mode. Actions that talk to the device (run
        /// polling, defaults, refresh, debug viewers) also need offlineMode to be false. For
        /// example, offline with no client support: the polling list and client fields are enabled,
        /// but run polling is disabled.
        /// </summary>
        private void EnableModbusTCPSettings(bool bEnable)
        {
            btnOpenModbusPollingListTCP.Enabled = bEnable && (patriot.SupportsModbusTCPClient || offlineMode);

            btnRunModbusPollingTCP.Enabled = bEnable && patriot.SupportsModbusTCPClient && !offlineMode;

            btnSetToDefaultsModbusTCP.Enabled = bEnable && !offlineMode;
            btnRefreshModbusTCP.Enabled = bEnable && !offlineMode;
            // Recomputes the Apply button as well, because it also depends on the connection
            // state.
            btnApplyModbusTCP_Refresh();

            cbModbusTCPEnable.Enabled = bEnable;

            tbDefaultPort.Enabled = bEnable;
            tbAdditionalPort.Enabled = bEnable;
            tbResponseTimeout.Enabled = bEnable;

            cbModbusTCPClientEnable.Enabled = bEnable && (patriot.SupportsModbusTCPClient || offlineMode);
            tbServer.Enabled = bEnable && (patriot.SupportsModbusTCPClient || offlineMode);
            tbPort.Enabled = bEnable && (patriot.SupportsModbusTCPClient || offlineMode);

            btnShowModbusTCPServerDebug.Enabled = bEnable && !offlineMode && cbModbusTCPEnable.Checked;
            btnShowModbusTCPClientDebug.Enabled = bEnable && !offlineMode && cbModbusTCPClientEnable.Checked && patriot.SupportsModbusTCPClient;

            tbPollingIntervalTCP.Enabled = bEnable && (patriot.SupportsModbusTCPClient || offlineMode);
            tbReqDelayTCP.Enabled = bEnable && (patriot.SupportsModbusTCPClient || offlineMode);
            tbRespTimeoutTCP.Enabled = bEnable && (patriot.SupportsModbusTCPClient || offlineMode);
        }

        /// <summary>
        /// Writes the same text into every server status box, such as "--" when blank or "Updating"
        /// while a refresh runs.
        /// </summary>
        private void ClearModbusTCPStatus(string status)
        {
            tbServerState.Text          = status;
            tbActiveConnections.Text    = status;
            tbTotalConnections.Text     = status;
            tbTotalClosed.Text          = status;
            tbTotalDropped.Text         = status;
            tbTotalPduIn.Text           = status;
            tbTotalPduOut.Text          = status;
            tbTotalPduExc.Text          = status;
            tbTotalPduErr.Text          = status;
            tbTotalPduDropped.Text      = status;
        }

        /// <summary>
        /// Blanks the settings fields and uses Indeterminate so each checkbox shows neither value.
        /// Client fields and registers are cleared only when the device supports the client;
        /// otherwise they keep what they held.
        /// </summary>
        private void ClearModbusTCPSettings()
        {
            cbModbusTCPEnable.CheckState = CheckState.Indeterminate;

            cbModbusTCPEnable.BackColor = SystemColors.Window;

            tbDefaultPort.Text = string.Empty;

            tbAdditionalPort.Text = string.Empty;
            tbAdditionalPort.BackColor = SystemColors.Window;

            tbResponseTimeout.Text = string.Empty;
            tbResponseTimeout.BackColor = SystemColors.Window;

            if (patriot.SupportsModbusTCPClient)
            {
                cbModbusTCPClientEnable.CheckState = CheckState.Indeterminate;
                cbModbusTCPClientEnable.BackColor = SystemColors.Window;

                tbServer.Text = string.Empty;
                tbServer.BackColor = SystemColors.Window;

                tbPort.Text = string.Empty;
                tbPort.BackColor = SystemColors.Window;

                tbPollingIntervalTCP.Text = string.Empty;
                tbPollingIntervalTCP.BackColor = SystemColors.Window;

                tbReqDelayTCP.Text = string.Empty;
                tbReqDelayTCP.BackColor = SystemColors.Window;

                tbRespTimeoutTCP.Text = string.Empty;
                tbRespTimeoutTCP.BackColor = SystemColors.Window;

                ClearModbusTCPClientRegisters();
            }
        }

        /// <summary>
        /// Resets the whole Modbus TCP tab to its empty look: "--" in the status boxes and blank
        /// settings.
        /// </summary>
        private void ClearModbusTCPTab()
        {
            ClearModbusTCPStatus("--");
            ClearModbusTCPSettings();
        }

        /// <summary>
        /// When the server state reads "Stopped", every counter shows "--" and only the state text
        /// is filled. Any other state shows all the counters from patriot.ModbusTCP.
        /// </summary>
        private void FillModbusTCPStatus()
        {
            // This is an exact, case-sensitive match with the literal "Stopped".
            if ("Stopped" == patriot.ModbusTCP.ServerState)
            {
                ClearModbusTCPStatus("--");
                tbServerState.Text = patriot.ModbusTCP.ServerState;
            }
            else
            {
                tbServerState.Text          = patriot.ModbusTCP.ServerState;
                tbActiveConnections.Text    = patriot.ModbusTCP.ActiveConnections.ToString();
                tbTotalConnections.Text     = patriot.ModbusTCP.TotalConnections.ToString();
                tbTotalClosed.Text          = patriot.ModbusTCP.TotalClosed.ToString();
                tbTotalDropped.Text         = patriot.ModbusTCP.TotalDropped.ToString();
                tbTotalPduIn.Text           = patriot.ModbusTCP.TotalPduIn.ToString();
                tbTotalPduOut.Text          = patriot.ModbusTCP.TotalPduOut.ToString();
                tbTotalPduExc.Text          = patriot.ModbusTCP.TotalPduExc.ToString();
                tbTotalPduErr.Text          = patriot.ModbusTCP.TotalPduErr.ToString();
                tbTotalPduDropped.Text      = patriot.ModbusTCP.TotalPduDropped.ToString();
            }
        }

        /// <summary>
        /// If the server is disabled or its debug flag is off, unchecks the server debug menu item
        /// and hides the window held in slot 2 of mbDebugWindow. Nothing happens when that slot is
        /// null.
        /// </summary>
        private void updateModbusTCPServerDebugViewer()
        {
            if ((!patriot.ModbusTCP.Settings.ServerEnabled || !patriot.ModbusTCP.Settings.Debug) && (mbDebugWindow[2] != null))
            {
                showModbusTCPServerDebugToolStripMenuItem.Checked = false;
                mbDebugWindow[2]?.Hide();
            }
        }

        /// <summary>
        /// Client counterpart of the server check. It uses slot 3 of mbDebugWindow and the client's
        /// Enabled and Debug flags.
        /// </summary>
        private void updateModbusTCPClientDebugViewer()
        {
            if ((!patriot.ModbusTCPClient.Enabled || !patriot.ModbusTCPClient.Debug) && (mbDebugWindow[3] != null))
            {
                showModbusTCPClientDebugToolStripMenuItem.Checked = false;
                mbDebugWindow[3]?.Hide();
            }
        }

        /// <summary>
        /// Copies the last values read from patriot into the tab, then calls each field's change
        /// handler directly. WinForms raises no change event when an assigned value equals the
        /// current one, so the direct calls make sure every field's colour and the Apply button
        /// reflect the new device values.
        /// </summary>
        private void FillModbusTCPSettings()
        {
            cbModbusTCPEnable.Checked = patriot.ModbusTCP.Settings.ServerEnabled;
            // After ClearModbusTCPSettings the box is Indeterminate, which reads as Checked true.
            // Assigning true then changes nothing, so without forcing CheckState here the box
            // would stay grey.
            cbModbusTCPEnable.CheckState = (cbModbusTCPEnable.Checked ? CheckState.Checked : CheckState.Unchecked);
            cbModbusTCPEnable_CheckedChanged(this, new EventArgs());

            btnShowModbusTCPServerDebug.Enabled = cbModbusTCPEnable.Checked;
            updateModbusTCPServerDebugViewer();

            tbDefaultPort.Text = patriot.ModbusTCP.Settings.DefaultPort.ToString();

            tbAdditionalPort.Text = patriot.ModbusTCP.Settings.AdditionalPort.ToString();
            tbAdditionalPort_TextChanged(this, new EventArgs());

            tbResponseTimeout.Text = patriot.ModbusTCP.Settings.ResponseTimeout_ms.ToString();
            tbResponseTimeout_TextChanged(this, new EventArgs());

            // These enables depend only on client support, without the offline case used in
            // EnableModbusTCPSettings.
            cbModbusTCPClientEnable.Enabled = patriot.SupportsModbusTCPClient;
            tbServer.Enabled = patriot.SupportsModbusTCPClient;
            tbPort.Enabled = patriot.SupportsModbusTCPClient;
            tbPollingIntervalTCP.Enabled = patriot.SupportsModbusTCPClient;
            tbReqDelayTCP.Enabled = patriot.SupportsModbusTCPClient;
            tbRespTimeoutTCP.Enabled = patriot.SupportsModbusTCPClient;

            if (patriot.SupportsModbusTCPClient)
            {
                cbModbusTCPClientEnable.Checked = patriot.ModbusTCPClient.Enabled; 
                // A null Server leaves the text box empty.
                tbServer.Text = patriot.ModbusTCPClient.Server?.ToString();
                tbPort.Text = patriot.ModbusTCPClient.Port.ToString();
                tbPollingIntervalTCP.Text = patriot.ModbusTCPClient.PollingInterval.ToString();
                tbReqDelayTCP.Text = patriot.ModbusTCPClient.RequestDelay.ToString();
                tbRespTimeoutTCP.Text = patriot.ModbusTCPClient.ResponseTimeout.ToString();

                btnShowModbusTCPClientDebug.Enabled = cbModbusTCPClientEnable.Checked;
                updateModbusTCPClientDebugViewer();
            }
            else
            {
                // Without client support the client fields are blanked and the checkbox is set to
                // Indeterminate.
                cbModbusTCPClientEnable.CheckState = CheckState.Indeterminate;
                tbServer.Text = string.Empty;
                tbPort.Text = string.Empty;
                tbPollingIntervalTCP.Text = string.Empty;
                tbReqDelayTCP.Text = string.Empty;
                tbRespTimeoutTCP.Text = string.Empty;
            }

            cbModbusTCPClientEnable_CheckedChanged(this, new EventArgs());

            tbServer_TextChanged(this, new EventArgs());
            tbPort_TextChanged(this, new EventArgs());
            tbPollingIntervalTCP_TextChanged(this, new EventArgs());
            tbReqDelayTCP_TextChanged(this, new EventArgs());
            tbRespTimeoutTCP_TextChanged(this, new EventArgs());

            // Unlike EnableModbusTCPSettings, the run-polling button here depends only on client
            // support, not on offlineMode.
            btnOpenModbusPollingListTCP.Enabled = patriot.SupportsModbusTCPClient || offlineMode;
            btnRunModbusPollingTCP.Enabled = patriot.SupportsModbusTCPClient;
        }

        /// <summary>
        /// Modbus TCP counterpart of ApplyRefreshInfo, run on a thread-pool task. With apply true
        /// it writes either a factory reset of server and client or each yellow field. It then
        /// refreshes the server and, when supported, the client settings and registers, and refills
        /// the tab. If the server enable state changed, it offers a reboot. A failing step
        /// `continue`s to the Done check, which decides whether the sequence runs again.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshModbusTCP(bool apply, bool setDefaults)
        {
            return Task.Factory.StartNew(() =>
            {
                // Set after writes that are followed by a one-second pause before the refresh: the
                // factory reset, a client enable change or a request-delay change.
                bool bClientSaveRequired = false;

                // Cleared at the start; if it is non-empty after the loop, it is shown in an error
                // dialog.
                duplicateModbusIdErrorMessageTCP = "";

                CommandStatus status = CommandStatus.OK;

                // True only when the server enable state differs before and after the writes; it
                // triggers the reboot prompt after the refresh.
                bool saveRequired = false;

                // if we have to save the settings a reboot will be required
                // do it after applying other values

                // check to see if the reboot is required and ask the user
                // if they would like to reboot now.

                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = patriot.GetConsolePrompt();

                    if (status != CommandStatus.OK)
                        continue;

                    if (apply)
                    {
                        // Captured before any write so the value after the writes can be compared
                        // at the end of the apply block.
                        bool origServerEnable = patriot.ModbusTCP.Settings.ServerEnabled;
                        bool origClientEnable = patriot.ModbusTCPClient.Enabled;

                        if (setDefaults)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP to Factory Defaults");
                            // Server defaults are written first, then client defaults; a failure
                            // in the first skips the second.
                            status = patriot.ModbusTCP.SetModbusTCPFactoryReset();
                            if (status != CommandStatus.OK)
                                continue;

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Client to Factory Defaults");
                            status = patriot.ModbusTCPClient.SetFactoryDefault();
                            if (status != CommandStatus.OK)
                                continue;

                            bClientSaveRequired = true;
                        }
                        else
                        {
                            if (cbModbusTCPEnable.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Server Enable");
                                status = patriot.ModbusTCP.EnableServer(cbModbusTCPEnable.Checked);
                                if (status != CommandStatus.OK)
                                    continue;
                            }

                            if (tbAdditionalPort.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Additional Port");
                                ushort additionalPort;
                                // The text is read on the UI thread through Invoke and trimmed
                                // before it is parsed into a 16-bit value.
                                ushort.TryParse((((string) Invoke(new TextBoxDelegate(getTextBoxText), tbAdditionalPort)).Trim()), out additionalPort);
                                status = patriot.ModbusTCP.SetAdditionalPort(additionalPort);
                                if (status != CommandStatus.OK)
                                    continue;
                            }

                            if (tbResponseTimeout.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Response Timeout");
                                ushort respTimeout;
                                ushort.TryParse((((string) Invoke(new TextBoxDelegate(getTextBoxText), tbResponseTimeout)).Trim()), out respTimeout);
                                status = patriot.ModbusTCP.SetResponseTimeout_ms(respTimeout);
                                if (status != CommandStatus.OK)
                                    continue;
                            }

                            if (cbModbusTCPClientEnable.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Client Enable");
                                status = patriot.ModbusTCPClient.EnableClient(cbModbusTCPClientEnable.Checked);
                                if (status != CommandStatus.OK)
                                    continue;

                                bClientSaveRequired = true;
                            }

                            if (tbServer.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Client Server");
                                // The trimmed server text is sent as it stands.
                                status = patriot.ModbusTCPClient.SetServer(tbServer.Text.Trim());
                                if (status != CommandStatus.OK)
                                    continue;
                            }

                            if (tbPort.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Client Port");
                                ushort port;
                                ushort.TryParse(((string) Invoke(new TextBoxDelegate(getTextBoxText), tbPort)), out port);
                                status = patriot.ModbusTCPClient.SetPort(port);
                                if (status != CommandStatus.OK)
                                    continue;
                            }

                            if (tbPollingIntervalTCP.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Client Polling Interval");
                                uint interval;
                                uint.TryParse(((string) Invoke(new TextBoxDelegate(getTextBoxText), tbPollingIntervalTCP)), out interval);
                                status = patriot.ModbusTCPClient.SetPollingInterval(interval);
                                if (status != CommandStatus.OK)
                                    continue;
                            }

                            if (tbReqDelayTCP.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Client Request Delay");
                                uint delay;
                                uint.TryParse(((string) Invoke(new TextBoxDelegate(getTextBoxText), tbReqDelayTCP)), out delay);
                                status = patriot.ModbusTCPClient.SetRequestDelay(delay);
                                if (status != CommandStatus.OK)
                                    continue;

                                bClientSaveRequired = true;
                            }

                            if (tbRespTimeoutTCP.BackColor == Color.Yellow)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus TCP Client Response Timeout");
                                uint timeout;
                                uint.TryParse(((string) Invoke(new TextBoxDelegate(getTextBoxText), tbRespTimeoutTCP)), out timeout);
                                status = patriot.ModbusTCPClient.SetResponseTimeout(timeout);
                                if (status != CommandStatus.OK)
                                    continue;
                            }
                        }

                        // Compares against the value the object reports after the writes. Only a
                        // change of the server enable state leads to the reboot prompt; port and
                        // timeout changes do not.
                        if (origServerEnable != patriot.ModbusTCP.Settings.ServerEnabled)
                        {
                            saveRequired = true;
                        }

                        // After client changes, the busy dialog shows "Applying Settings" for one
                        // second before the read-back.
                        if (bClientSaveRequired)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Applying Settings");
                            Thread.Sleep(1000);
                        }
                    }

                    // Runs for both apply and refresh. The counters show "Updating" until
                    // FillModbusTCPStatus replaces them, and they keep that text if the refresh
                    // fails.
                    Invoke(new StringDelegate(ClearModbusTCPStatus), "Updating");
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus TCP");
                    status = patriot.ModbusTCP.Refresh();

                    if (status == CommandStatus.OK)
                    {
                        // Client settings and registers are read only when the device supports the
                        // client; a failure here skips filling the tab entirely.
                        if (patriot.SupportsModbusTCPClient)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus TCP Client Settings");
                            status = patriot.ModbusTCPClient.Refresh();
                            if (status != CommandStatus.OK)
                                continue;

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus TCP Client Registers");
                            status = patriot.ModbusTCPClient.RefreshRegisters();
                            if (status != CommandStatus.OK)
                                continue;

                            // Registers are filled before the status and settings.
                            Invoke(new VoidDelegate(FillModbusTCPClientRegisters));
                        }

                        Invoke(new VoidDelegate(FillModbusTCPStatus));
                        Invoke(new VoidDelegate(FillModbusTCPSettings));

                        // The dialog is shown through Invoke with this form as owner because the
                        // task runs off the UI thread, and No is the default button. The message
                        // adds a warning about the EtherNet/IP adapter when that adapter is
                        // enabled.
                        if (saveRequired)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reboot Required");
                            string msg;
                            if (patriot.EIP.Settings.AdapterEnabled)
                            {
                                msg = "Changes to the ModbusTCP Server will not take effect until after a reboot\n" +
                                       "and the EtherNet/IP Adapter will be disabled.\n\n" +
                                       "Would you like to reboot now?";
                            } else
                            {
                                msg = "Changes to the ModbusTCP Server will not take effect until after a reboot.\n\n" +
                                       "Would you like to reboot now?";
                            }

                            frmDialog dlg = new frmDialog(msg, "Reboot Gateway?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                            if ((DialogResult)Invoke(new DialogResultOwnerDelegate(dlg.ShowDialog), this) == DialogResult.Yes)
                            {
                                // Reset before the reboot command so the later wait needs a fresh
                                // signal, not one left over from an earlier open.
                                waitConsoleOpened.Reset();
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Rebooting Gateway");
                                status = patriot.Reboot();
                                if (status == CommandStatus.OK)
                                {
                                    // Over TCP the code waits for the console to reopen. Over any
                                    // other transport it closes the console and tells the user to
                                    // reconnect by hand.
                                    if (patriot.Console.Transport.Type == TransportType.TCPIP)
                                    {
                                        // For TCP connection:
                                        //      Wait til we reconnect or timeout.
                                        //      Then issue a blank command to get the console prompt and reset some tabs.

                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Waiting for PATRIoT to reconnect");

                                        // Waits at most 5000 ms. The wait result is not checked;
                                        // IsConnected decides what follows.
                                        waitConsoleOpened.WaitOne(5000);

                                        if (patriot.IsConnected)
                                        {
                                            // The TCP daemon from the clien side is slow to reconnect, so a small delay will help.
                                            Thread.Sleep(2000);
                                            // After reconnecting, the Modbus TCP tab and, when
                                            // supported, the EtherNet/IP tab are reread and
                                            // refilled; their Refresh results are not checked.
                                            status = patriot.GetConsolePrompt();

                                            if (status == CommandStatus.OK)
                                            {
                                                // For Modbus TCP tab reset
                                                patriot.ModbusTCP.Refresh();
                                                Invoke(new VoidDelegate(FillModbusTCPStatus));
                                                Invoke(new VoidDelegate(FillModbusTCPSettings));

                                                // For EtherNet/IP tab reset
                                                if (patriot.SupportsEIP)
                                                {
                                                    patriot.EIP.Refresh();
                                                    Invoke(new VoidDelegate(FillEIPStatus));
                                                    Invoke(new VoidDelegate(FillEIPSettings));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Not reconnected within the wait, so DISCONNECTED is
                                            // passed to the Done check.
                                            status = CommandStatus.DISCONNECTED;
                                        }
                                    }
                                    else
                                    {
                                        // For Serial connection:
                                        //      Close the console, we cannot reconnect automatically.

                                        Invoke(new VoidDelegate(CloseConsole));

                                         // The serial path shows this manual-reconnect note
                                         // because the console was just closed.
                                         dlg = new frmDialog("Gateway is rebooting, please allow 15 seconds " +
                                                                "before reconnecting.", "Reconnect to Gateway", MessageBoxButtons.OK, 
                                                                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                         Invoke(new DialogResultOwnerDelegate(dlg.ShowDialog), this);
                                    }
                                }
                            }
                        }
                    }
                }
                while (false == (bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));

                // Shown once after the loop ends, owned by this form through Invoke.
                if (!string.IsNullOrEmpty(duplicateModbusIdErrorMessageTCP))
                {
                    frmDialog dup = new frmDialog(duplicateModbusIdErrorMessageTCP, "Duplicate Modbus IDs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Invoke(new DialogResultOwnerDelegate(dup.ShowDialog), this);
                }

                return status;
            });
        }

        /// <summary>
        /// Same click pattern as the info tab: reconnect if paused, require a connection, create
        /// the busy dialog, start the task, then block in ShowDialog.
        /// </summary>
        private void btnRefreshModbusTCP_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshModbusTCP(false, false);
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Apply variant. This handler has no defaults path, so setDefaults is false.
        /// </summary>
        private void btnApplyModbusTCP_Click(object sender, EventArgs e)
        {
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                NewBusyWait = new frmNewBusyWait(patriot);
                ApplyRefreshModbusTCP(true, false);
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Enables the Modbus TCP Apply button when connected or paused and any of the nine server
        /// or client fields is yellow.
        /// </summary>
        private void btnApplyModbusTCP_Refresh()
        {
            btnApplyModbusTCP.Enabled = (patriot.IsConnected || bTcpConnectionPaused) && ((cbModbusTCPEnable.BackColor == Color.Yellow)
                                                        || (tbAdditionalPort.BackColor == Color.Yellow)
                                                        || (tbResponseTimeout.BackColor == Color.Yellow)
                                                        || (cbModbusTCPClientEnable.BackColor == Color.Yellow)
                                                        || (tbServer.BackColor == Color.Yellow)
                                                        || (tbPort.BackColor == Color.Yellow)
                                                        || (tbPollingIntervalTCP.BackColor == Color.Yellow)
                                                        || (tbReqDelayTCP.BackColor == Color.Yellow)
                                                        || (tbRespTimeoutTCP.BackColor == Color.Yellow));
        }
    }
}
