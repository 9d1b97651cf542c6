/*
 * Drives the level sensor's General tab. It enables controls to match the connection mode (remote
 * configuration, open serial port or offline). It reads device settings over the serial port into
 * the controls and writes them back. It also forces check-ins, upgrades firmware, shuts the link
 * down on close, and imports or exports the primary settings as XML. Refresh and apply work is
 * handed to a frmBusyWait dialog as its work delegate, and each statuslabel change is forwarded to
 * that dialog. Each GET_ command is followed by a FILL_ delegate run through Invoke. Export
 * refreshes from the device before it reads the controls, and import fills the controls before it
 * applies them.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;

namespace SyreMex
{
    public partial class frmLevelScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
    {
        // tab/General
        public void unlockButtons()
        {
            // Remote configuration takes priority and returns early. The radio group and register
            // values stay disabled there, because in that mode the settings go through the remote
            // path rather than the serial commands below.
            if (bRemoteConfig)
            {
                refreshApplyAllSettingsEnabled();
                btnRefreshInfo.Enabled = true;
                btnUpdateRegisters.Enabled = false;
                gbSettingsRadio.Enabled = false;
                gbSettingsDevice.Enabled = true;
                gbSettingsSensor.Enabled = true;
                gbSettingsAlarms.Enabled = bAlarmsSupported;
                gbRegisterValues.Enabled = false;
                return;
            }
            // A disabled btnOffline is treated as the live serial case, so every group plus the
            // register update button is enabled. If neither this nor offline mode holds, no
            // control is changed.
            if (btnOffline.Enabled == false)
            {
                refreshApplyAllSettingsEnabled();
                btnRefreshInfo.Enabled = true;
                btnUpdateRegisters.Enabled = true;
                gbSettingsRadio.Enabled = true;
                gbSettingsDevice.Enabled = true;
                gbSettingsSensor.Enabled = true;
                gbSettingsAlarms.Enabled = bAlarmsSupported;
                gbRegisterValues.Enabled = true;
            }
            else if (b_offline_mode == true)
            {
                btnApplyAllSettings.Enabled = false;
                btnRefreshInfo.Enabled = false;
                btnUpdateRegisters.Enabled = false;
                gbSettingsRadio.Enabled = true;
                gbSettingsDevice.Enabled = true;
                gbSettingsSensor.Enabled = true;
                gbSettingsAlarms.Enabled = bAlarmsSupported;
                gbRegisterValues.Enabled = false;
            }
        }

        private void btnRefreshInfo_Click(object sender, EventArgs e)
        {
            RefreshInfo_BusyWait();
        }

        /// <summary>
        /// Returns the dialog's WasSuccessful result, or false without showing anything when there
        /// is neither remote configuration nor an open port. bRefreshing is true only while the
        /// modal dialog is up.
        /// </summary>
        private bool RefreshInfo_BusyWait()
        {
            if (bRemoteConfig)
            {
                bRefreshing = true;
                // The remote branch runs RC_RefreshInfo instead of the serial RefreshInfo below.
                // Both report through the same dialog.
                this.busyWait = new frmBusyWait(this, new frmBusyWait.WorkDelegate(this.RC_RefreshInfo));
                this.busyWait.ShowDialog();
                bRefreshing = false;
                return this.busyWait.WasSuccessful;
            }
            else if (serialPort.IsOpen)
            {
                bRefreshing = true;
                this.busyWait = new frmBusyWait(this, new frmBusyWait.WorkDelegate(this.RefreshInfo));
                this.busyWait.ShowDialog();
                bRefreshing = false;
                return this.busyWait.WasSuccessful;
            }

            return false;
        }

        /// <summary>
        /// Reads all settings from the device in a fixed order and stops at the first command that
        /// fails, returning false. Fields after that point keep the "Unknown" text set at the
        /// start. Returns false at once when the port is closed.
        /// </summary>
        public bool RefreshInfo()
        {
            if (serialPort.IsOpen)
            {
                // Every config row is reset before querying, so values left over from a previous
                // device or a failed read are not shown as current.
                for (int i = 0; i < configlist.Items.Count; i++)
                {
                    configlist.Items[i].SubItems[1].Text = "Unknown";
                }
                // Indexes configlist directly, so the list must hold at least five rows.
                configlist.Items[4].SubItems[1].ForeColor = Color.Black;

                // Encryption support is assumed until the info command fails. Firmware flags are
                // cleared so that only this refresh can set them again.
                encryption_supported = true;
                cryptoOn.Enabled = true;

                foundBadFirmware = false;
                sffs_supported = false;

                // Initial junk and version data
                SendString("");

                statuslabel.Text = "Getting version numbers...";
                // If info fails, the link is treated as unusable. The status shows an abort only
                // when curCommand was switched to ABORT, and the encryption controls are unchecked
                // and disabled.
                if (!SendCommand(SerialCommand.INFO, "info", 5))
                {
                    if (curCommand == SerialCommand.ABORT)
                    {
                        statuslabel.Text = "Failed: Process was aborted";
                    }
                    encryption_supported = false;
                    cryptoOn.Checked = false;
                    cryptoOn.Enabled = false;
                    return false;
                }

                // SERIAL PROGRAM OPTIONS
                if (!GET_settingsModbusId()) return false;
                this.Invoke(new VoidDelegate(FILL_modbusid));

                if (!GET_settingsNodeName()) return false;
                this.Invoke(new VoidDelegate(FILL_nodename));

                if (!GET_checkinInterval()) return false;
                this.Invoke(new VoidDelegate(FILL_checkinInterval));

                if (!GET_units()) return false;
                this.Invoke(new VoidDelegate(FILL_units));

                if (!GET_emptyDistance()) return false;
                this.Invoke(new VoidDelegate(FILL_emptyDistance));

                if (!GET_span()) return false;
                this.Invoke(new VoidDelegate(FILL_span));

                if (!GET_blockingDistance()) return false;
                this.Invoke(new VoidDelegate(FILL_blockingDistance));

                if (!GET_alarmLowVal()) return false;
                this.Invoke(new VoidDelegate(FILL_alarmLoVal));

                if (!GET_alarmHiVal()) return false;
                this.Invoke(new VoidDelegate(FILL_alarmHiVal));

                if (!GET_alarmInterval()) return false;
                this.Invoke(new VoidDelegate(FILL_alarmInterval));

                // Currently this only resets the battery life label to "Unknown".
                updateBatteryLife();

                // SERIAL RADIO OPTIONS
                statuslabel.Text = "Checking Radio Connection...";
                // The radio check comes after all program and sensor settings, so a radio failure
                // still leaves those settings filled in.
                if (!SendCommand(SerialCommand.RADIO, "radio", 5))
                {
                    return false;
                }

                // Radio calibration is queried only when the unlockedFenleTec application setting
                // is true. Its failure also aborts the refresh.
                if (SyreMex.Properties.Settings.Default.unlockedFenleTec == true)
                {
                    statuslabel.Text = "Checking Radio Calibration...";
                    if (!SendCommand(SerialCommand.RADIO_CAL, "radio cal", 5))
                    {
                        return false;
                    }
                }

                if (!GET_settingsRadio())
                {
                    return false;
                }

                // FILL_settingsEncryption runs here with the radio settings and again below after
                // the key itself is read.
                this.Invoke(new VoidDelegate(FILL_radioNetwork));
                this.Invoke(new VoidDelegate(FILL_radioGroup));
                this.Invoke(new VoidDelegate(FILL_settingsEncryption));
                checkRadioMode();
                // The result of SET_radioSleeping is not checked here. Its flag is cleared only
                // when the command succeeds, so a failed attempt is retried on the next refresh.
                if (bSetRadioModeSleeping)
                {
                    SET_radioSleeping();
                }

                // The key is read only while encryption_supported is still true, and a failed key
                // read fails the whole refresh.
                if (encryption_supported)
                {
                    if (!GET_settingsEncryption())
                    {
                        return false;
                    }

                    this.Invoke(new VoidDelegate(FILL_settingsEncryption));
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Serial mode works as a toggle. When no command is active it starts a check-in report,
        /// otherwise it sets curCommand to ABORT to cancel the running one. Remote mode checks in
        /// only when no OTA command is active, and does nothing otherwise.
        /// </summary>
        private void btnForceCheckin_Click(object sender, EventArgs e)
        {
            if (bRemoteConfig) //If remote configuration run, else run the original way
            {
                if (curOtaCommand == sfConfig.NCConfigCommand.INACTIVE)
                {
                    RC_Checkin();
                }

            }
            else if (serialPort.IsOpen)
            {
                if (curCommand == SerialCommand.INACTIVE) // Begin report
                {

                    // btnUpdateRegisters doubles as the cancel control while a report runs, so it
                    // is enabled and relabelled before the command is sent.
                    btnUpdateRegisters.Text = "Cancel Report";
                    btnUpdateRegisters.Enabled = true;

                    // Set all sensor value fields back to Unknown
                    for (int i = 0; i < registerlist.Items.Count - 1; i++)
                    {
                        registerlist.Items[i].SubItems[2].Text = "Unknown";
                    }

                    // Unlike the setting commands, check-in passes total_mask as the last
                    // argument. On failure the button label is restored at once.
                    if (!SendCommand(SerialCommand.CHECKIN, "checkin", total_mask))
                    {
                        btnUpdateRegisters.Text = "Update Reported Sensor Values";
                    }
                }
                else // Abort report
                {
                    curCommand = SerialCommand.ABORT;

                    btnUpdateRegisters.Text = "Update Reported Sensor Values";
                }
            }
        }

        // tab/Commands
        private void debugTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Remote configuration uses the parent's debug terminal instead of this form's own.
            if(bRemoteConfig)
            {
                theParent.ShowDebugTerminal();
                return;
            }
            debug.Show();
            debug.Focus();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void openDeviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("devmgmt.msc");
        }

        private void firmwareDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ToolkitLocale.WebsiteCustomerLogin);
        }

        private void fenleTecWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ToolkitLocale.Website);
        }

        // frmMain callback: Shut down serial communication then close
        private void frmLevelScout_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Remote mode never lets the form close: Cancel is always set. The form is hidden only
            // when confirmChanges returns true, while the radio stats window is hidden in either
            // case.
            if (bRemoteConfig) //if remote configuration open, ask to save settings, else close
            {
                if (confirmChanges())
                {
                    this.Hide();
                    
                }
                if (radioStatsConfig != null) { radioStatsConfig.Hide(); }
                e.Cancel = true;        
            }
            else
            {
                // Serial mode closes and disposes every child window and the timer before the form
                // goes away.
                if (SENTINELlog != null) SENTINELlog.Close();
                if (busyWait != null) busyWait.Close();
                busyWait?.Dispose();

                if (serialPort != null)
                {
                    // The reader flag is cleared before the port is closed. DoEvents lets pending
                    // messages run first, so the reader loop is not left reading a closed port.
                    serialReaderEnabled = false;
                    if (serialPort.IsOpen == true)
                    {
                        Application.DoEvents();
                        serialPort?.Close();
                    }
                }
                debug?.Close();
                debug?.Dispose();

                autoRefreshTimer?.Stop();
                autoRefreshTimer?.Dispose();
                rebootWarning?.Close();
                rebootWarning?.Dispose();
                radioStatsConfig?.Close();
                radioStatsConfig?.Dispose();
            }
        }

        // tab/Commands
        private void upgradeMainboardFimrwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Firmware upgrade is available only over a local serial connection, and remote mode
            // ignores the click.
            if (bRemoteConfig == false)
            {
                // Actual OTAD
                if (sffs_supported && bootloader_version >= 2)
                {
                    nfm.SetUploadFile(ToolkitLocale.FirmwareLocation_LevelScout, frmNodeFileManager.TYPE_MAINBOARD, false);
                    nfm.ShowDialog();

                    RefreshInfo_BusyWait();
                    return;
                }

                if (serialPort.IsOpen)
                {
                    // The serial reader is stopped while frmNodeLoad owns the port. A new
                    // background reader thread is then started, so it does not keep the process
                    // alive, and the device info is refreshed.
                    serialReaderEnabled = false;
                    frmNodeLoad sloadWindow = new frmNodeLoad(serialPort, ToolkitLocale.FirmwareLocation_LevelScout, frmMain.FirmwareDir);
                    sloadWindow.ShowDialog();
                    serialReaderEnabled = true;
                    reader = new Thread(new ThreadStart(SerialReader));
                    reader.IsBackground = true;
                    reader.Start();

                    RefreshInfo_BusyWait();
                }
                else
                {
                    MessageBox.Show("Failed: open a COM port before upgrading firmware.", "Update Mainboard Firmware",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // Load BusyWait messages
        private void statuslabel_TextChanged(object sender, EventArgs e)
        {
            // While the busy dialog is visible, status text goes to the dialog and the label is
            // hidden. Otherwise the label shows the text itself.
            if (busyWait != null && busyWait.Visible)
            {
                statuslabel.Visible = false;
                busyWait.HandleMessage(statuslabel.Text);
            }
            else statuslabel.Visible = true;
        }

        private void frmLevelScout_Shown(object sender, EventArgs e)
        {
            // When the form first appears with a live link, it reads the settings and then starts
            // a check-in report.
            if (serialPort.IsOpen || bRemoteConfig)
            {
                btnRefreshInfo_Click(this, new EventArgs());
                btnForceCheckin_Click(this, new EventArgs());
            }
        }

        private void updateAvailable_Click(object sender, EventArgs e)
        {
            upgradeMainboardFimrwareToolStripMenuItem_Click(this, e);
        }



        /// <summary>
        /// The GET_ helpers below each set a status line, which reaches the busy dialog, and return
        /// SendCommand's result. The response is parsed elsewhere, keyed by the SerialCommand
        /// value.
        /// </summary>
        private bool GET_settingsRadio()
        {
            statuslabel.Text = "Getting radio settings...";
            return SendCommand(SerialCommand.RADIO_SHOW, "radio show", 5);
        }

        private bool GET_settingsEncryption()
        {
            statuslabel.Text = "Getting encryption key...";
            return SendCommand(SerialCommand.RADIO_KEY, "radio key", 8);
        }

        private bool GET_settingsModbusId()
        {
            statuslabel.Text = "Getting Modbus ID...";
            return SendCommand(SerialCommand.LIST, "program list", 5);
        }

        private bool GET_settingsNodeName()
        {
            statuslabel.Text = "Getting node name...";
            return SendCommand(SerialCommand.DEVNAME, "program devname", 5);
        }

        private bool GET_checkinInterval()
        {
            statuslabel.Text = "Getting checkin interval...";
            return SendCommand(SerialCommand.CHECKIN_INTERVAL, "program checkin", 5);
        }

        private bool GET_units()
        {
            statuslabel.Text = "Getting sensor units...";
            return SendCommand(SerialCommand.LEVEL_SENSOR_UNITS, "sensor units", 5);
        }

        private bool GET_emptyDistance()
        {
            statuslabel.Text = "Getting sensor empty distance...";
            return SendCommand(SerialCommand.LEVEL_SENSOR_EMPTY_DISTANCE, "sensor empty_distance", 5);
        }

        private bool GET_span()
        {
            statuslabel.Text = "Getting sensor span...";
            return SendCommand(SerialCommand.LEVEL_SENSOR_SPAN, "sensor span", 5);
        }

        private bool GET_blockingDistance()
        {
            statuslabel.Text = "Getting sensor blocking distance...";
            return SendCommand(SerialCommand.LEVEL_SENSOR_BLOCKING_DISTANCE, "sensor blocking_distance", 5);
        }

        /// <summary>
        /// The low alarm is read with the alarm2 command and the high alarm with alarm1.
        /// </summary>
        private bool GET_alarmLowVal()
        {
            statuslabel.Text = "Getting sensor low high value...";
            return SendCommand(SerialCommand.SENSOR_ALARM2, "sensor alarm2", 5);
        }

        private bool GET_alarmHiVal()
        {
            statuslabel.Text = "Getting sensor alarm high value...";
            return SendCommand(SerialCommand.SENSOR_ALARM1, "sensor alarm1", 5);
        }

        private bool GET_alarmInterval()
        {
            statuslabel.Text = "Getting sensor alarm interval...";
            return SendCommand(SerialCommand.PROGRAM_ALARM_INTERVAL, "program alarmInterval", 5);
        }


        // Serial Configuration: SET
        private bool SET_radioKeyErased()
        {
            statuslabel.Text = "Erasing encryption key...";
            // Erasing sends the letter e as the key argument on the same RADIO_KEY command used
            // for reading and setting.
            return SendCommand(SerialCommand.RADIO_KEY, "radio key e", 8);
        }

        private bool SET_radioCorpId()
        {
            statuslabel.Text = "Setting corporate ID...";
            return SendCommand(SerialCommand.RADIO_CORPID, "radio corpid " + cryptoKey.Text, 16);
        }

        private bool SET_radioKey()
        {
            statuslabel.Text = "Setting encryption key...";
            // The key text is prefixed directly, with no space, by w when cryptoHide is checked
            // and by r otherwise.
            return SendCommand(SerialCommand.RADIO_KEY, "radio key " + (cryptoHide.Checked ? "w" : "r") + cryptoKey.Text, 8);
        }

        private bool SET_radioNetwork()
        {
            statuslabel.Text = "Setting radio network...";
            // The device value is the list index plus 16. For example, index 0 sends "radio
            // network 16" and index 3 sends "radio network 19".
            return SendCommand(SerialCommand.RADIO_NETWORK, "radio network " + (cbRadioNetwork.SelectedIndex + 16), 10);
        }

        private bool SET_radioGroup()
        {
            statuslabel.Text = "Setting radio group...";
            return SendCommand(SerialCommand.RADIO_GROUP, "radio group " + cbRadioGroup.Text, 10);
        }

        private void SET_radioSleeping()
        {
            statuslabel.Text = "Setting radio mode sleeping...";
            // The radio mode enum is sent as its unsigned numeric value. The pending-sleep flag is
            // cleared only on success.
            if (SendCommand(SerialCommand.RADIO_MODE, "radio mode " + (uint)SensorRadio.RadioMode.SLEEPING, 10))
            {
                bSetRadioModeSleeping = false;
            }
        }

        private bool SET_modbusId()
        {
            statuslabel.Text = "Setting Modbus ID...";
            return SendCommand(SerialCommand.ID, "program id " + modbusidbox.Text, 5);
        }

        private bool SET_nodeName()
        {
            bool setNodeName = false;
            statuslabel.Text = "Setting node name...";

            // An empty or whitespace-only name sends "program devname" followed by two spaces. A
            // non-empty name is sent untrimmed.
            if ("" == nodenamebox.Text.Trim())
            {
                setNodeName = SendCommand(SerialCommand.DEVNAME, "program devname  ", 5);
            }
            else
            {
                setNodeName = SendCommand(SerialCommand.DEVNAME, "program devname " + nodenamebox.Text, 5);
            }
            return setNodeName;
        }

        private bool SET_checkinInterval(uint tmpRadioCheckinInterval)
        {
            statuslabel.Text = "Setting checkin interval...";
            // The interval is sent as a plain number of seconds, as computed by getCheckinBox.
            return SendCommand(SerialCommand.CHECKIN_INTERVAL, "program checkin " + tmpRadioCheckinInterval, 4);
        }

        private bool SET_Units()
        {
            statuslabel.Text = "Setting sensor units";
            // The units index is sent as-is, so list order must match the device's unit codes.
            return SendCommand(SerialCommand.LEVEL_SENSOR_UNITS, "sensor units " + cbUnits.SelectedIndex, 5);
        }

        private bool SET_EmptyDistance()
        {
            statuslabel.Text = "Setting sensor empty distance";
            float tmp;
            // The text is parsed in the current culture but sent in invariant form. Under a comma
            // culture "1,5" is sent as "1.5", and unparseable text returns false without sending
            // anything.
            if (!float.TryParse(tbEmptyDistance.Text, out tmp))
                return false;

            return SendCommand(SerialCommand.LEVEL_SENSOR_EMPTY_DISTANCE, "sensor empty_distance " + tmp.ToString(CultureInfo.InvariantCulture), 5);
        }

        private bool SET_Span()
        {
            statuslabel.Text = "Setting sensor span";
            float tmp;
            if (!float.TryParse(tbSpan.Text, out tmp))
                return false;

            return SendCommand(SerialCommand.LEVEL_SENSOR_SPAN, "sensor span " + tmp.ToString(CultureInfo.InvariantCulture), 5);
        }

        private bool SET_BlockingDistance()
        {
            statuslabel.Text = "Setting blocking distance";
            float tmp;
            if (!float.TryParse(tbBlockingDistance.Text, out tmp))
                return false;

            return SendCommand(SerialCommand.LEVEL_SENSOR_BLOCKING_DISTANCE, "sensor blocking_distance " + tmp.ToString(CultureInfo.InvariantCulture), 5);
        }

        private bool SET_AlarmHighThreshold()
        {
            bool result = false;
            statuslabel.Text = "Setting alarm high";
            // An unchecked alarm is sent as 0. A checked alarm with unparseable text returns false
            // and sends nothing.
            if(!chkbxAlarmHi.Checked)
            {
                result = SendCommand(SerialCommand.SENSOR_ALARM1, "sensor alarm1 0", 4);
                return result;
             
            }
             float tmp;
             if (float.TryParse(alarmHiVal.Text, out tmp))
             {
                result = SendCommand(SerialCommand.SENSOR_ALARM1, "sensor alarm1 " + tmp.ToString(CultureInfo.InvariantCulture), 4);
            }
            
            return result;
        }
        private bool SET_AlarmLowThreshold()
        {
            bool result = false;
            statuslabel.Text = "Setting alarm low";
            // Same pattern as the high alarm, but on the alarm2 command.
            if (!chkbxAlarmLo.Checked)
            {
                result = SendCommand(SerialCommand.SENSOR_ALARM2, "sensor alarm2 0", 4);
                return result;
            }
            float tmp;
            if (float.TryParse(alarmLoVal.Text, out tmp))
            {
                result = SendCommand(SerialCommand.SENSOR_ALARM2, "sensor alarm2 " + tmp.ToString(CultureInfo.InvariantCulture), 4);
            }
            return result;
        }
        private bool SET_AlarmInterval()
        {
            uint tmp_interval = 0;
            // Maps the list index to minutes sent to the device: index 2 gives 15, index 1 gives
            // 5, and any other index, including -1 with nothing selected, gives 0.
            if(cbAlarmInterval.SelectedIndex == 2)
            {
                tmp_interval = 15;
            }
            else if(cbAlarmInterval.SelectedIndex == 1)
            {
                tmp_interval = 5;
            }
            else
                tmp_interval = 0;

            statuslabel.Text = "Setting alarm interval";
            return SendCommand(SerialCommand.PROGRAM_ALARM_INTERVAL, "program alarmInterval " + tmp_interval, 5);
        }

        /// <summary>
        /// Returns false when the port is closed or the interval box does not yield a positive
        /// number. In that case nothing is sent.
        /// </summary>
        public bool setCheckinInt()
        {
            bool result = false;
            if (serialPort.IsOpen)
            {
                uint tmpRadioCheckinInterval = getCheckinBox();
                // Zero is what getCheckinBox returns for empty or unparseable text, so it is
                // rejected here.
                if (tmpRadioCheckinInterval == 0)
                {
                    statuslabel.Text = "Failed. Invalid checkin interval.";
                    return false;
                }
                else
                {
                    // result starts false, so this is just the command's result.
                    result |= SET_checkinInterval(tmpRadioCheckinInterval);
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the controls from an XML file, then applies them to the device unless offline. The
        /// progress bar moves by half of step after filling and again after a successful apply.
        /// With step 5 each half is 2, so the bar stays within its Maximum only if the caller sized
        /// step for that.
        /// </summary>
        public bool importSettings(string path, int step, ProgressBar bar , bool offline)
        {
            bool retval = false;
            int interval = step / 2;
            XMLSettings temp = new XMLSettings();
            temp.loadFromFile(path);
            // Files with no type attribute are accepted as well as LEVEL_SCOUT ones. Any other
            // type leaves the controls untouched and returns false.
            if (temp.findElementGetAttribute("settings", "type") == "LEVEL_SCOUT" || temp.findElementGetAttribute("settings", "type") == "") // 2nd string condition for backwards compatibility
            {
                //General Tab
                cbRadioNetwork.Text = temp.findElementGetChildText("network");
                cbRadioGroup.Text = temp.findElementGetChildText("group");

                // The older slaveid element is used only when modbusid is missing or empty.
                string modbus = temp.findElementGetChildText("modbusid");
                if (String.IsNullOrEmpty(modbus))
                {
                    modbus = temp.findElementGetChildText("slaveid");
                }

                modbusidbox.Text = modbus;
                nodenamebox.Text = temp.findElementGetChildText("name");
                checkinbox.Text = temp.findElementGetChildText("checkin");

                ushort tmpInt;
                if (ushort.TryParse(temp.findElementGetChildText("SensorUnitsSelectedIndex"), out tmpInt))
                {
                    // Out-of-range indexes are ignored, leaving the current selection. The limits
                    // are 5 for units and 3 for alarm interval below.
                    if (tmpInt < 5)  // Index can't exceed the number of items in the list
                        cbUnits.SelectedIndex = tmpInt;
                }
                float tmpFloat;
                // File numbers are in invariant form and are shown with the round-trip "R" format
                // in the current culture. This matches how the SET_ methods parse the boxes.
                if (float.TryParse(temp.findElementGetChildText("sensorEmptyDistance"),NumberStyles.Float , CultureInfo.InvariantCulture, out tmpFloat))
                {
                    tbEmptyDistance.Text = tmpFloat.ToString("R");
                }

                if (float.TryParse(temp.findElementGetChildText("sensorSpan"), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpFloat))
                {
                    tbSpan.Text = tmpFloat.ToString("R");
                }

                if (float.TryParse(temp.findElementGetChildText("sensorBlockingDistance"), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpFloat))
                {
                    tbBlockingDistance.Text = tmpFloat.ToString("R");
                }

                bool tmpBool;
                // A missing or invalid boolean leaves tmpBool false, which unchecks the alarm.
                bool.TryParse(temp.findElementGetChildText("alarmLoChecked"), out tmpBool);
                chkbxAlarmLo.Checked = tmpBool;

                // Text that is not a number, such as the "Disabled" written by export, is copied
                // into the box unchanged.
                if (float.TryParse(temp.findElementGetChildText("alarmLo"), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpFloat))
                {
                    alarmLoVal.Text = tmpFloat.ToString();
                }
                else
                    alarmLoVal.Text = temp.findElementGetChildText("alarmLo");

                bool.TryParse(temp.findElementGetChildText("alarmHiChecked"), out tmpBool);
                chkbxAlarmHi.Checked = tmpBool;

                if (float.TryParse(temp.findElementGetChildText("alarmHi"), NumberStyles.Float, CultureInfo.InvariantCulture, out tmpFloat))
                {
                    alarmHiVal.Text = tmpFloat.ToString();
                }
                else
                    alarmHiVal.Text = temp.findElementGetChildText("alarmHi");

                if (ushort.TryParse(temp.findElementGetChildText("AlarmIntervalSelectedIndex"), out tmpInt))
                {
                    if (tmpInt < 3)  // Index can't exceed the number of items in the list
                        cbAlarmInterval.SelectedIndex = tmpInt;
                }

                bar.Value += interval;

                // In offline mode the apply step is skipped and the import still counts as
                // successful.
                if (offline == true || ApplyAllSettings())
                {
                    bar.Value += interval;
                    retval = true;
                }
            }

            return retval;
        }

        /// <summary>
        /// Refreshes from the device unless offline, then writes the control values to XML. The bar
        /// moves by a third of step at the start, after the refresh, and after the save.
        /// </summary>
        public bool exportSettings(string path, int step, ProgressBar bar , bool offline)
        {
            bool retval;

            int interval = step / 3;
            bar.Value += interval;

            if (offline == false)
            {
                // The refresh is called directly rather than through the busy dialog. bRefreshing
                // is still set around it, as in RefreshInfo_BusyWait.
                bRefreshing = true;
                if(bRemoteConfig)
                {
                    retval = this.RC_RefreshInfo();
                }
                else
                {
                    retval = this.RefreshInfo();
                }
                bRefreshing = false;
            }
            else
            {
                // Offline export writes whatever the controls currently hold.
                retval = true;
            }

            if (retval)
            {
                bar.Value += interval;

                XMLSettings settings = new XMLSettings();
                settings.addElement("settings", "type", "LEVEL_SCOUT");
                //General Tab
                settings.addElementwithChildText("network", cbRadioNetwork.Text);
                settings.addElementwithChildText("group", cbRadioGroup.Text);
                settings.addElementwithChildText("modbusid",modbusidbox.Text);
                settings.addElementwithChildText("name", nodenamebox.Text);
                settings.addElementwithChildText("checkin", checkinbox.Text);
                settings.addElementwithChildText("SensorUnitsSelectedIndex", cbUnits.SelectedIndex.ToString(CultureInfo.InvariantCulture));
               
                float tmpFloat;
                // Distances are parsed in the current culture and written in invariant form, which
                // is the form import expects. A distance whose text does not parse is left out of
                // the file.
                if(float.TryParse(tbEmptyDistance.Text, out tmpFloat))
                {
                    settings.addElementwithChildText("sensorEmptyDistance", tmpFloat.ToString(CultureInfo.InvariantCulture));                  
                }
                if (float.TryParse(tbSpan.Text, out tmpFloat))
                {
                    settings.addElementwithChildText("sensorSpan", tmpFloat.ToString(CultureInfo.InvariantCulture));
                }

                if (float.TryParse(tbBlockingDistance.Text, out tmpFloat))
                {
                    settings.addElementwithChildText("sensorBlockingDistance", tmpFloat.ToString(CultureInfo.InvariantCulture));
                }

                settings.addElementwithChildText("alarmLoChecked", chkbxAlarmLo.Checked.ToString());
                // An alarm value that does not parse is written as "Disabled", which import then
                // copies back as text.
                if (float.TryParse(alarmLoVal.Text, out tmpFloat))
                {
                    settings.addElementwithChildText("alarmLo", tmpFloat.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    settings.addElementwithChildText("alarmLo", "Disabled");
                }

                settings.addElementwithChildText("alarmHiChecked", chkbxAlarmHi.Checked.ToString());
                if (float.TryParse(alarmHiVal.Text, out tmpFloat))
                {
                    settings.addElementwithChildText("alarmHi", tmpFloat.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    settings.addElementwithChildText("alarmHi", "Disabled");
                }

                settings.addElementwithChildText("AlarmIntervalSelectedIndex", cbAlarmInterval.SelectedIndex.ToString(CultureInfo.InvariantCulture));

                // The last third of the bar advances only when saveToFile reports success.
                if (settings.saveToFile(path))
                {
                    bar.Value += interval;
                    retval = true;
                }
            }

            return retval;
        }

        //Import/Export Settings
        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e) //Save Function
        {
            // With no port, no remote configuration and not yet offline, the form switches to
            // offline mode before the dialog opens.
            if (!serialPort.IsOpen && !bRemoteConfig && !b_offline_mode) offlineButton_Click(this, null);

            // The second argument is true when there is no port and no remote configuration. The
            // dialog calls back into this form's export for "Primary Settings".
            saveSettings = new frmSettingsSave("LEVEL_SCOUT", !serialPort.IsOpen && !bRemoteConfig);
            saveSettings.EnablePrimarySettings(this);
            saveSettings.SetAvailableSettings(new string[] { "Primary Settings" });
            saveSettings.EnableAllAvailableSettings();
            saveSettings.SetAllItemsChecked(true);
            saveSettings.StartPosition = FormStartPosition.CenterParent;
            saveSettings.ShowDialog();
            this.Focus();
        }

        private void loadSettingsFromFileToolStripMenuItem_Click(object sender, EventArgs e) //Import Function
        {
            if (!serialPort.IsOpen && !bRemoteConfig && !b_offline_mode) offlineButton_Click(this, null);    

            // Accepts the same two identifiers as importSettings: LEVEL_SCOUT and an empty one.
            loadSettings = new frmSettingsLoad(new string[] { "LEVEL_SCOUT", "" }, !serialPort.IsOpen && !bRemoteConfig); //Added blank identifier for Modbus files without the identifier entry
            loadSettings.EnablePrimarySettings(this);
            loadSettings.SetAvailableSettings(new string[] { "Primary Settings" });
            loadSettings.StartPosition = FormStartPosition.CenterParent;
            loadSettings.ShowDialog();
            this.Focus();
        }

        // Utility functions for articular Dialog windows
        private void updateBatteryLife()
        {
            lblBattLifeBox.Text = "Unknown";
        }
        private void cryptoHelp_Click(object sender, EventArgs e)
        {
            frmCryptoHelp cryptoHelp = new frmCryptoHelp();
            cryptoHelp.ShowDialog();
        }

        private void blUpdateAvailable_Click(object sender, EventArgs e)
        {
            // Uploads the bootloader through the node file manager and then rereads the device
            // info.
            nfm.SetUploadFile("sentinel_bootloader", 3, true);
            nfm.ShowDialog();

            RefreshInfo_BusyWait();
        }

        // Radio tab
        private uint getCheckinBox()
        {
            uint tmpRadioCheckinInterval = 0;
            bool bIntIsValid = false;

            // Parses the number before the first space. The whole text is used when there is no
            // space, and the result is in seconds when the text contains "minute". For example, "5
            // minutes" gives 5 × 60 = 300, "30 seconds" gives 30, and empty or non-numeric text
            // gives 0.
            if (string.Empty != checkinbox.Text)
            {
                int spaceIndex = checkinbox.Text.IndexOf(' ');
                string numberText = spaceIndex >= 0 ? checkinbox.Text.Substring(0, spaceIndex) : checkinbox.Text;
                bIntIsValid = uint.TryParse(numberText, out tmpRadioCheckinInterval);
            }
            if (bIntIsValid)
            {
                if (checkinbox.Text.Contains("minute"))
                {
                    tmpRadioCheckinInterval *= 60;
                }
            }
            return tmpRadioCheckinInterval;
        }

        // tab/General
        // Settings
        private void btnApplyAllSettings_Click(object sender, EventArgs e)
        {
            ApplyAllSettings_BusyWait();
        }

        private bool ApplyAllSettings_BusyWait()
        {
            if (serialPort.IsOpen || bRemoteConfig)
            {
                // A new apply dialog is started only when the Apply All button's back color is
                // yellow. Otherwise no dialog is shown and the result comes from whichever
                // busyWait dialog ran last.
                if (Color.Yellow == btnApplyAllSettings.BackColor)
                {

                    this.busyWait = new frmBusyWait(this, new frmBusyWait.WorkDelegate(ApplyAllSettings));
                    this.busyWait.ShowDialog();

                }
                return this.busyWait.WasSuccessful;
            }
            return false;
        }
    }
}
