/*
 * Turns comma-separated gateway log lines and node statistics lines into rows of the log window's
 * grids, opens a register view from the device list, and drives remote configuration from three
 * buttons. parse_log_show and parse_stats_show split each line on commas, read a leading seconds
 * count and a milliseconds field, and show the seconds as days:hh:mm:ss. Neither adds a row while
 * logWindow is null. convert_stats_timestamps later rewrites those elapsed strings in the stats
 * detail grid as absolute times counted from a given power-on time. The start, cancel and
 * configure buttons move the remote session along through RemoteStateMachine, and cancel first
 * asks whichever configuration form is open to confirm or keep its changes.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Globalization;

namespace SyreMex
{
    public partial class frmGW : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_Gateway
    {
        /// <summary>
        /// Expects fields in this order: seconds, milliseconds, event keyword, then fields that
        /// depend on the event. Nothing is added for lines with fewer than three fields, a
        /// non-numeric time, an unknown keyword, or a field count the event's branch rejects.
        /// RemoveEmptyEntries drops empty fields, so "a,,b" splits into two tokens and every later
        /// index shifts left.
        /// </summary>
        private void parse_log_show(string line)
        {
			string[] toks = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (toks.Length >= 3)
			{
				uint timestamp;
				ushort msec;
				if (UInt32.TryParse(toks[0], out timestamp) && UInt16.TryParse(toks[1], out msec))
				{
					// Example: 90061 s gives 90061/86400 = 1 day; 3661 s remain, which is 1 hour,
					// then 61 s, which is 1 min and 1 s, so it shows as "1:01:01:01".
					uint system_days = timestamp / 86400;
					uint system_hours = (timestamp % 86400) / 3600;
					uint system_mins = ((timestamp % 86400) % 3600) / 60;
					uint system_secs = ((timestamp % 86400) % 3600) % 60;
					if (logWindow != null)
					{
						switch (toks[2])
						{
							// Five fields add supply voltage and version, four add only the
							// voltage, and any other count shows the plain power-on text.
							case "POWERON":
								if (toks.Length == 5)
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "POWERON", "Gateway Powered On (Cold Boot), SupplyVoltage=" + toks[3] + "mV, Version=" + toks[4]); 
								else if (toks.Length == 4)
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "POWERON", "Gateway Powered On (Cold Boot), SupplyVoltage=" + toks[3] + "mV"); 
								else
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "POWERON", "Gateway Powered On (Cold Boot)"); 
								break;
							// With four fields, the listed reason names are shown as a BOOTUP row
							// and any other text becomes a REBOOT row that carries the raw reason.
							// Five or six fields always give BOOTUP with voltage, and with six
							// also version. Other counts add nothing.
							case "REBOOT":
								if (toks.Length == 4)
								{
									switch (toks[3])
									{
										case "Power Up":
										case "Watchdog":
										case "Software":
										case "External":
										case "Brownout":
										case "Unknown":
											logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "BOOTUP", "Gateway " + toks[3] + " Reboot");
											break;
										default:
											logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "REBOOT", "Reboot Reason: " + toks[3]);
											break;
									}
								}
								else if (toks.Length == 5)
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "BOOTUP", "Gateway " + toks[3] + " Reboot, SupplyVoltage=" + toks[4] + "mV"); 
								else if (toks.Length == 6)
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "BOOTUP", "Gateway " + toks[3] + " Reboot, SupplyVoltage=" + toks[4] + "mV, Version=" + toks[5]); 
								break;
							case "SLAVEADDED":
							case "MODBUSIDADDED":
								// Needs at least ten fields: device id 3, radio address 4, device
								// type code 5, RSSI 6, battery mV 7, check-in seconds 8. An
								// eleventh field is appended as PPM.
								if (toks.Length >= 10)
								{
									int tmp;
									// If parsing fails, tmp stays 0 and shows as "0 sec". Whole
									// minutes print as minutes, so 300 gives "5 min", while 90 is
									// not a multiple of 60 and gives "90 sec".
									Int32.TryParse(toks[8], out tmp);
									string check_in_str;
									if (tmp >= 60 && tmp % 60 == 0)
										check_in_str = (tmp / 60).ToString() + " min";
									else
										check_in_str = tmp.ToString() + " sec";
									int dev;
									// A type code that fails to parse reaches
									// get_device_abbrev_name as 0.
									Int32.TryParse(toks[5], out dev);
									string nodeinfo_str = "Modbus device " + toks[3] + " Added, Radio Address " + toks[4] + ", " + sfReg.get_device_abbrev_name(dev) + ", Checkin Interval=" + check_in_str + ", RSSI=" + toks[6] + ", BattmV=" + toks[7];
									if (toks.Length > 10)
										nodeinfo_str = nodeinfo_str + ", PPM=" + toks[10];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "NODEINFO", nodeinfo_str);
								}
								break;
							// Uses the same field layout and interval formatting as SLAVEADDED;
							// only the wording says the device timed out.
							case "SLAVETIMEOUT":
								if (toks.Length >= 10)
								{
									int tmp;
									Int32.TryParse(toks[8], out tmp);
									string check_in_str;
									if (tmp >= 60 && tmp % 60 == 0)
										check_in_str = (tmp / 60).ToString() + " min";
									else
										check_in_str = tmp.ToString() + " sec";
									int dev;
									Int32.TryParse(toks[5], out dev);
									string nodeinfo_str = "Modbus device " + toks[3] + " Timed Out, Radio Address " + toks[4] + ", " + sfReg.get_device_abbrev_name(dev) + ", Checkin Interval=" + check_in_str + ", RSSI=" + toks[6] + ", BattmV=" + toks[7];
									if (toks.Length > 10)
										nodeinfo_str = nodeinfo_str + ", PPM=" + toks[10];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "NODEINFO", nodeinfo_str);
								}
								break;
							case "SLAVECHANGED":
								// Needs at least thirteen fields. The shown radio address is field
								// 6, the type name comes from field 7, RSSI is 8, battery is 9,
								// the check-in interval is 10 and PPM is 12, and the row is logged
								// as a WARNING.
								if (toks.Length >= 13)
								{
									int tmp;
									Int32.TryParse(toks[10], out tmp);
									string check_in_str;
									if (tmp >= 60 && tmp % 60 == 0)
										check_in_str = (tmp / 60).ToString() + " min";
									else
										check_in_str = tmp.ToString() + " sec";
									int dev;
									Int32.TryParse(toks[5], out dev);
									int dev2;
									Int32.TryParse(toks[7], out dev2);
									string warn_str = "Modbus device " + toks[3] + " Changed, Radio Address " + toks[6] + ", " + sfReg.get_device_abbrev_name(dev2) + ", Checkin Interval=" + check_in_str + ", RSSI=" + toks[8] + ", BattmV=" + toks[9] + ", PPM=" + toks[12];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "WARNING", warn_str);
								}
								break;
							// Settings events carry no extra fields, so they are logged whatever
							// the field count.
							case "SETTINGS":
								logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "SETTINGS", "Gateway Settings Saved");
								break;
							case "RSDSETTINGS":
								logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "SETTINGS", "Remote Shutdown Settings Saved");
								break;
							case "RSDENERGIZE":
								if (toks.Length >= 12)
								{
									string rsd_energize_str = "Line " + toks[3] + ": Modbus Device " + toks[4] + " Register[" + toks[5] + "]=" +  toks[6] + " " + toks[7] + " " + toks[8] + ": ENERGIZED Modbus Device " + toks[10] + " Relay " + toks[11];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "RSD", rsd_energize_str);
								}
								break;
							case "RSDDEENERGIZE":
								if (toks.Length >= 12)
								{
									string num_readings_str;
									// Field 9 is a reading count. Exactly "1" adds no text, while
									// "3" inserts " (3 readings) ".
									if (toks[9] == "1")
										num_readings_str = "";
									else
										num_readings_str = " (" + toks[9] + " readings) ";
									string rsd_energize_str = "Line " + toks[3] + ": Modbus Device " + toks[4] + " Register[" + toks[5] + "]=" +  toks[6] + " " + toks[7] + " " + toks[8] + num_readings_str + ": DEENERGIZED Modbus Device " + toks[10] + " Relay " + toks[11];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "RSD", rsd_energize_str);
								}
								break;
							case "RSDFAILSAFE":
								// The register value is not among the fields, so it prints as
								// "???". The target device is field 6 and the relay is field 7.
								if (toks.Length >= 8)
								{
									string rsd_failsafe_str = "Line " + toks[3] + ": Modbus Device " + toks[4] + " Register[" + toks[5] + "]=???" + ": FAILSAFE DEENERGIZED Modbus Device " + toks[6] + " Relay " + toks[7];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "RSD", rsd_failsafe_str);
								}
								break;
							case "RSDUNLATCH":
								if (toks.Length >= 8)
								{
									// Only the target device and relay, fields 6 and 7, appear,
									// but at least eight fields are still required.
									string rsd_failsafe_str = "ENERGIZED LATCHED RELAY Modbus Device " + toks[6] + " Relay " + toks[7];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "RSD", rsd_failsafe_str);
								}
								break;
							case "REMOTECONFSTART":
								if (toks.Length >= 5)
								{
									// Field 3 is the Modbus device and field 4 is its radio
									// address. The end event below uses the same layout.
									string remoteconf_str = "Session started with Modbus Device " + toks[3] + ", Radio Address " + toks[4];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "REMOTECONFIG", remoteconf_str);
								}
								break;
							case "REMOTECONFEND":
								if (toks.Length >= 5)
								{
									string remoteconf_str = "Session ended with Modbus Device " + toks[3] + ", Radio Address " + toks[4];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "REMOTECONFIG", remoteconf_str);
								}
								break;
							case "FWUPDATE":
								if (toks.Length >= 4)
								{
									string remoteconf_str = "Gateway Firmware Update: " + toks[3];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "FIRMWARE", remoteconf_str);
								}
								break;
							case "RADIOUPDATE":
								if (toks.Length >= 4)
								{
									string remoteconf_str = "Radio Firmware Update: " + toks[3];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "FIRMWARE", remoteconf_str);
								}
								break;
							case "RADIORESET":
								if (toks.Length >= 4)
								{
									// Fields after index 3 are ignored, so a reason that contained
									// a comma shows only up to that comma.
									string radioreset_str = "Reset Reason: " + toks[3];
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "RADIORESET", radioreset_str);
								}
								break;
							case "OTAFW":
								if (toks.Length >= 4)
								{
									logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "OTA FIRMWARE", toks[3]);
								}
								break;
							// The message is field 3 only, so text after a comma in the message is
							// lost. A missing message gives an empty description.
							case "INFO":
								logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "INFO", toks.Length > 3 ? toks[3] : "");
								break;
							case "WARNING":
								logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "WARNING", toks.Length > 3 ? toks[3] : "");
								break;
							case "ERROR":
								logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "ERROR", toks.Length > 3 ? toks[3] : "");
								break;
							case "SYSTIME":
								logWindow.logGridView.Rows.Add(String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs), msec.ToString(), "TIME", "Gateway Daily Timestamp");
								break;
							default:
								break;
						}
					}
				}
			}
        }

        /// <summary>
        /// Walks the stats detail rows and skips any whose first cell is null. Each first cell is
        /// parsed as a TimeSpan in "g" format under the current culture, so "1:01:01:01" reads as 1
        /// day 1 h 1 min 1 s, and the cell is replaced by powerOnTime plus that span. The first
        /// parse failure ends the whole pass and leaves the later rows unchanged. This method reads
        /// logWindow without checking it for null.
        /// </summary>
        public void convert_stats_timestamps(DateTime powerOnTime)
        {
            // Starts at the largest possible TimeSpan, so the comparison below succeeds for every
            // parsed span smaller than that.
            TimeSpan minimumtime = new TimeSpan(Int64.MaxValue);
            TimeSpan convtime = new TimeSpan(0); ;
            foreach (DataGridViewRow i in logWindow.dgvNodeStatsDetail.Rows)
            {
                if (i.Cells[0].Value != null)
                {
                    try
                    {
                        convtime = TimeSpan.ParseExact(i.Cells[0].Value.ToString(), "g", CultureInfo.CurrentCulture);
                        if (minimumtime.CompareTo(convtime) > 0)
                            i.Cells[0].Value = powerOnTime.Add(convtime);
                        else
                            return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Needs at least ten fields and a Modbus ID in field 3 from 1 to 240; other lines are
        /// ignored. The device name and type are looked up in deviceList and stay "Unknown" when no
        /// row matches.
        /// </summary>
        private void parse_stats_show(string line)
        {
            string[] toks = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            byte tmpmodbusID;
            if (toks.Length >= 10 && logWindow != null && Byte.TryParse(toks[3], out tmpmodbusID) && tmpmodbusID > 0 && tmpmodbusID < 241)
            {
                string remoteTypeString = "Unknown";
                string remoteNameString = "Unknown";

                foreach (DataGridViewRow i in this.deviceList.Rows)
                {
                    // Compares the ID as text after byte parsing, so a field of "07" matches a row
                    // holding "7".
                    if (i.Cells[0].Value.ToString() == tmpmodbusID.ToString())
                    {
                        remoteNameString = i.Cells[2].Value.ToString();
                        remoteTypeString = i.Cells[3].Value.ToString();
                        break;
                    }
                }

                uint timestamp;
                ushort msec;
                uint radio;
                ushort rxfast_passed;
                ushort rxfast_fail;
                ushort rxslow_passed;
                ushort rxslow_fail;
                uint elapsed;
                ushort avgbattmv;

                // All nine numeric fields must parse, or the line adds no row.
                if (UInt32.TryParse(toks[0], out timestamp) && UInt16.TryParse(toks[1], out msec) && UInt32.TryParse(toks[2], out radio) &&
                    UInt16.TryParse(toks[4], out rxfast_passed) && UInt16.TryParse(toks[5], out rxfast_fail) && UInt16.TryParse(toks[6], out rxslow_passed) && UInt16.TryParse(toks[7], out rxslow_fail) &&
                    UInt32.TryParse(toks[8], out elapsed) && UInt16.TryParse(toks[9], out avgbattmv))
                {
                    // Slow failures divided by fast failures, times 100, truncated. For example 3
                    // and 12 give 25, and 5 and 4 give 125. The value is 0 when the fast failure
                    // count is 0, which avoids dividing by zero.
                    uint percent_success = rxfast_fail == 0 ? 0 : (uint)((float)rxslow_fail / (float)rxfast_fail * 100.0f);
                    string time_string_to_display = "";
                    if (UInt32.TryParse(toks[0], out timestamp))
                    {
                        // Uses the same days:hh:mm:ss layout as the log rows, which
                        // convert_stats_timestamps can parse with the "g" format.
                        uint system_days = timestamp / 86400;
                        uint system_hours = (timestamp % 86400) / 3600;
                        uint system_mins = ((timestamp % 86400) % 3600) / 60;
                        uint system_secs = ((timestamp % 86400) % 3600) % 60;
                        time_string_to_display = String.Format("{0}:{1:00}:{2:00}:{3:00}", system_days, system_hours, system_mins, system_secs);
                    }

                    // The order of this array sets which column each value lands in.
                    string[] new_row = { time_string_to_display,
                                         remoteNameString, 
                                         remoteTypeString,
                                         msec.ToString(),
                                         radio.ToString(),
                                         tmpmodbusID.ToString(),
                                         rxfast_passed.ToString(),
                                         rxfast_fail.ToString(),
                                         rxslow_passed.ToString(),
                                         rxslow_fail.ToString(),
                                         elapsed.ToString(),
                                         avgbattmv.ToString(),
                                         percent_success.ToString()};

                    logWindow.nodeStatsTab_addRow(new_row);
                }
            }
        }

		/// <summary>
		/// A left double-click on a row, in a column below 11, opens the register view for the
		/// numeric Modbus ID in that row's first cell. Hits on headers or empty space give a
		/// negative row index, so the row lookup throws, and the catch reports the failure in the
		/// status text.
		/// </summary>
		public void deviceList_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (deviceList.Enabled)
			{
				try
				{
					var hit = deviceList.HitTest(e.X, e.Y);
        			if (hit.RowIndex >= deviceList.Rows.Count)
						return;
					int modbus_id;
					if (e.Button == MouseButtons.Left && hit.ColumnIndex < 11 && Int32.TryParse(deviceList.Rows[hit.RowIndex].Cells[0].Value.ToString(), out modbus_id))
					{
						ShowRegisterView(modbus_id);
						// When the opened view has auto-refresh checked, the timer is aimed at
						// this device.
						if (curRegisterView.chkbxAutoRefresh.Checked)
						{
							autoRefreshModbusId = modbus_id;
							// Stopping before setting the interval and starting again restarts the
							// countdown, so the first refresh comes a full 5000 ms after the view
							// opens.
							mbshowAutoRefreshTimer.Stop();
							mbshowAutoRefreshTimer.Interval = 5000;
							mbshowAutoRefreshTimer.Start();
						}
					}
				}
				catch (Exception) { gwcomStatus.Text = "Failed to show Modbus device list."; }
			}
		}

		private void deviceList_Resize(object sender, EventArgs e)
		{
			// Switching to None and back to Fill makes the grid recompute its fill column widths
			// for the new size.
			deviceList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			deviceList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

        private void btnStartConfig_Click(object sender, EventArgs e)
        {
			// The pending flag is cleared before the queries, so only what they report afterwards
			// can block the session. A failed command aborts the start.
			otafw_has_pending = false;
			if (otafw_supported)
			{
				gwstatus.Text = "Checking whether firmware update is active...";
				if (!mbcommand(GWCommand.OTAFW_STATUS, "otafw status", 3))
					return;
				if (!mbcommand(GWCommand.OTAFW_SHOW, "otafw show", 6))
					return;
				// Blocks remote configuration only while an update is pending and not paused.
				if (!otafw_paused && otafw_has_pending)
				{
					MessageBox.Show("A wireless firmware update is currently active, so remote configuration is unavailable at this time. Please pause the transfer or try again later.", "Remote Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// Nothing happens while configModbusDevice is 0. From disconnected the button starts
			// the device-info query, during wakeup the same button cancels it, and in any other
			// state the click is ignored.
			if (configModbusDevice != 0)
			{
				if (curState == RemoteState.REMOTE_DISCONNECTED)
					RemoteStateMachine(RemoteState.REMOTE_QUERY_MODBUS_DEVICE_INFO);
				else if (curState == RemoteState.REMOTE_WAKEUP || curState == RemoteState.REMOTE_WAKEUP_WAIT)
					RemoteStateMachine(RemoteState.REMOTE_WAKEUP_CANCEL);
			} 
        }

        /// <summary>
        /// Because this is an else-if chain, only the first open configuration form found is asked
        /// to confirm. Declining at any prompt re-shows that form and returns before the session is
        /// put to sleep.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // first, confirm if there are unsaved changes
			if (config != null) {
				// Type 45 devices get extra prompts before the general confirmation. An empty
				// program is checked before unsaved steps, and No is the default button on both.
				if (config.lastDevType == 45) {
					if (config.count_saved_programsteps() == 0) {
		                if (MessageBox.Show("The Modbus device that you configured has no Modbus program steps defined. " +
		                                    "The Modbus device does not have a Modbus ID, and therefore cannot be remotely configured beyond this point.\n\n" +
		                                    "Are you sure you want to proceed?", "Confirm Empty Program Steps",
		                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
		                    config.Show();
		                    config.Focus();
		                    return;
		                }
		            } else if (config.count_unsaved_programsteps() > 0) {
		                if (MessageBox.Show("The Modbus device that you configured has unsaved Modbus program steps. " +
		                                    "The unsaved Modbus program steps will not take effect until saved.\n\n" +
		                                    "Are you sure you want to proceed?", "Confirm Unsaved Program Steps",
		                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
		                    config.Show();
		                    config.Focus();
		                    return;
		                }
		            }
				}
                // When confirmChanges returns true the form is closed and the method goes on to
                // put the device to sleep. Otherwise the form stays up and the method returns.
                if (config.confirmChanges())
                    config.Close();
                else
                {
                    config.Show();
                    config.Focus();
                    return;
                }
            }
            else if (config_MIOM != null)
            {
                if (config_MIOM.confirmChanges())
                    config_MIOM.Close();
                else
                {
                    config_MIOM.Show();
                    config_MIOM.Focus();
                    return;
                }
            }
            else if (config_WIOM != null)
            {
                if (config_WIOM.confirmChanges())
                    config_WIOM.Close();
                else
                {
                    config_WIOM.Show();
                    config_WIOM.Focus();
                    return;
                }
            }
            else if (config_WRSD != null)
            {
                if (config_WRSD.confirmChanges())
                    config_WRSD.Close();
                else
                {
                    config_WRSD.Show();
                    config_WRSD.Focus();
                    return;
                }
            }
            else if (config_HART != null)
            {
                if (config_HART.confirmChanges())
                    config_HART.Close();
                else
                {
                    config_HART.Show();
                    config_HART.Focus();
                    return;
                }
            }
            else if (config_Chem_Inj != null)
            {
                if (config_Chem_Inj.confirmChanges())
                    config_Chem_Inj.Close();
                else
                {
                    config_Chem_Inj.Show();
                    config_Chem_Inj.Focus();
                    return;
                }
            }
            else if (config_PresScout != null)
            {
                if (config_PresScout.confirmChanges())
                    config_PresScout.Close();
                else
                {
                    config_PresScout.Show();
                    config_PresScout.Focus();
                    return;
                }
            }
            else if (config_LinkScout != null)
            {
                if (config_LinkScout.confirmChanges())
                    config_LinkScout.Close();
                else
                {
                    config_LinkScout.Show();
                    config_LinkScout.Focus();
                    return;
                }
            }
            else if (config_TiltScout != null)
            {
                if (config_TiltScout.confirmChanges())
                    config_TiltScout.Close();
                else
                {
                    config_TiltScout.Show();
                    config_TiltScout.Focus();
                    return;
                }
            }
            else if (config_ChemInjV3 != null)
            {
                if (config_ChemInjV3.confirmChanges())
                    config_ChemInjV3.Close();
                else
                {
                    config_ChemInjV3.Show();
                    config_ChemInjV3.Focus();
                    return;
                }
            }

            // Reached only after any open form has been closed, or when no form was open.
            RemoteStateMachine(RemoteState.REMOTE_GOTO_SLEEP);

			foreach (DataGridViewRow roww in deviceList.Rows)
			{
				// Stores the text "False" in the Configure cell of every row, which clears the
				// whole column.
				roww.Cells["Configure"].Value = false.ToString();
			}

			deviceList.RefreshEdit();
        }

		private void btnConfigure_Click(object sender, EventArgs e)
		{
			// Launches only for a selected device whose session is connected. BeginInvoke queues
			// RemoteConfig_launch on the UI thread, so it runs after this click handler has
			// returned.
			if (configModbusDevice != 0 && curState == RemoteState.REMOTE_CONNECTED)
			{
				BeginInvoke((NullDelegate)RemoteConfig_launch);
			}
		}
    }
}
