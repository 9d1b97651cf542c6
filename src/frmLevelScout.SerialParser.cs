/*
 * Turns each text line received from the serial device into form state and UI updates, according
 * to curCommand, the command whose reply is awaited. SendCommand1 stores the command in
 * curCommand, sends the text, then spins on Application.DoEvents until curCommand becomes NONE or
 * ABORT or the timeout passes. StringParser is what moves curCommand to those values when it
 * recognises a closing or failing reply. SendCommand wraps SendCommand1 with repeated attempts
 * while the busyWait dialog is showing. lockButtons disables the form's action buttons and
 * settings groups.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SFCore;
using SyreMex.Properties;

namespace SyreMex
{
	public partial class frmLevelScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
	{


		/// <summary>
		/// Works on a cleaned copy, line: trailing CR/LF removed, every '&gt;' turned into a space,
		/// then trimmed, so "&gt; Span: 3.5\r\n" becomes "Span: 3.5". The vendor check and the
		/// RETURN check read the raw s instead. A case that does not recognise the line leaves
		/// curCommand as it is, so the pending command keeps waiting for the next line. Nothing
		/// follows the switch, so break and return both simply end the method.
		/// </summary>
		private void StringParser(string s)
		{
			char[] lineEndChars = new char[] { '\r', '\n' };
			// Most "Name: value" replies are split on this, and they are accepted only when
			// exactly one ':' gives two parts.
			char[] separator = ":".ToCharArray();
			string line = s.TrimEnd(lineEndChars);
			line = line.Replace('>', ' ');
			line = line.Trim();

			// Runs before the switch whatever command is pending, and does not return. Either name
			// in the raw text plus "module" in the cleaned line opens the reboot warning. A new
			// window is created only when none exists or the last one was disposed, so repeated
			// lines do not stack windows.
			if (s.ToLower().Contains("fenletec") || s.ToLower().Contains("lanteria"))
			{
				if (line.ToLower().Contains("module"))
				{
					if (rebootWarning == null || rebootWarning.IsDisposed)
					{
						rebootWarning = new frmRebootWarning(ToolkitLocale.ProductNames[62], frmRebootWarning.RB_MSG.BATT);
						rebootWarning.Show();
						rebootWarning.BringToFront();
					}
				}
			}

			// RETURN finishes on any line that carries a CR/LF. The raw string s is tested here
			// because line has already had those characters trimmed off.
			if (curCommand == SerialCommand.RETURN && s.Contains("\r\n"))
			{
				curCommand = SerialCommand.NONE;
				return;
			}
			// Each case looks for the reply that belongs to the pending command. Unrelated lines
			// fall through untouched, and only a matching line ends the wait.
			switch (curCommand)
			{
				case SerialCommand.PROGRAM_MODE:
					{
						// Any line without "PROGRAM MODE" is ignored and the command stays
						// pending.
						if (!line.Contains("PROGRAM MODE"))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.PROGRAM_ALARM_INTERVAL:
                    {
						if (!line.StartsWith("Alarm Interval"))
						{
							break;
						}
						// "Alarm Interval = 30" splits into "Alarm Interval " and " 30".
						// uint.TryParse accepts the surrounding spaces by default, so 30 is
						// stored. On a failed parse the old interval is kept, but the command
						// still completes.
						string[] alarmIntervalParts = line.Split('=');
						uint alarmInterval = 0u;
						// This assumes the reply holds an '='. If the line is "Alarm Interval"
						// with no '=', alarmIntervalParts[1] throws IndexOutOfRangeException.
						if (uint.TryParse(alarmIntervalParts[1], out alarmInterval))
						{
							currentAlarmInterval = alarmInterval;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LEVEL_SENSOR_UNITS:
					{
						if (!line.Contains("Units: "))
						{
							break;
						}
						// "Units: 2" gives the code 2. The cast value is kept only when it is
						// below INVALID. Otherwise UnitsValue keeps its old value, and the command
						// completes in both cases.
						string[] unitsParts = line.Split(separator);
						if (unitsParts.Length == 2)
						{
							ushort unitsCode;
							if (ushort.TryParse(unitsParts[1].Trim(), out unitsCode))
							{
								SFCore.Level.UNITS units = (SFCore.Level.UNITS)unitsCode;
								if (units < SFCore.Level.UNITS.INVALID)
								{
									UnitsValue = units;
								}
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LEVEL_SENSOR_EMPTY_DISTANCE:
					{
						if (!line.Contains("Empty Distance: "))
						{
							break;
						}
						string[] emptyDistanceParts = line.Split(separator);
						if (emptyDistanceParts.Length == 2)
						{
							float emptyDistance;
							// InvariantCulture makes "1.5" read as 1.5 even on a PC whose locale
							// uses a decimal comma. An unparsable value leaves EmptyDistanceValue
							// unchanged.
							if (float.TryParse(emptyDistanceParts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out emptyDistance))
							{
								EmptyDistanceValue = emptyDistance;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LEVEL_SENSOR_SPAN:
					{
						if (!line.Contains("Span: "))
						{
							break;
						}
						string[] spanParts = line.Split(separator);
						if (spanParts.Length == 2)
						{
							float span;
							if (float.TryParse(spanParts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out span))
							{
								SpanValue = span;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LEVEL_SENSOR_BLOCKING_DISTANCE:
					{
						if (!line.Contains("Blocking Distance: "))
						{
							break;
						}
						string[] blockingDistanceParts = line.Split(separator);
						if (blockingDistanceParts.Length == 2)
						{
							float blockingDistance;
							if (float.TryParse(blockingDistanceParts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out blockingDistance))
							{
								BlockingDistanceValue = blockingDistance;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.SENSOR_ALARM1:
					{
						if (!line.Contains("Alarm1: "))
						{
							break;
						}
						// "Disabled" clears both the threshold and the on flag. Otherwise
						// Substring(8) skips the eight characters of "Alarm1: ". "Alarm1: 4.5"
						// gives 4.5 with the flag 1, and "Alarm1: 0" gives the flag 0. On a parse
						// failure both fields take the unknown values.
						if (line.Contains("Disabled"))
						{
							currentAlarmHiVal = 0f;
							currentAlarmHighOn = 0u;
						}
						else
                        {
							float alarmHighThreshold = unknown_float;
							if (float.TryParse(line.Substring(8), NumberStyles.Float, CultureInfo.InvariantCulture, out alarmHighThreshold))
							{
								currentAlarmHiVal = alarmHighThreshold;
								currentAlarmHighOn = (uint)((currentAlarmHiVal != 0f) ? 1 : 0);
							}
							else
							{
								currentAlarmHiVal = unknown_float;
								currentAlarmHighOn = unknown_uint;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.SENSOR_ALARM2:
					{
						if (!line.Contains("Alarm2: "))
						{
							break;
						}
						// Mirrors Alarm1 for the low alarm. The eight skipped characters are
						// "Alarm2: ".
						if (line.Contains("Disabled"))
						{
							currentAlarmLowVal = 0f;
							currentAlarmLowOn = 0u;
						}
						else
						{
							float alarmLowThreshold = unknown_float;
							if (float.TryParse(line.Substring(8), NumberStyles.Float, CultureInfo.InvariantCulture, out alarmLowThreshold))
							{
								currentAlarmLowVal = alarmLowThreshold;
								currentAlarmLowOn = (uint)((currentAlarmLowVal != 0f) ? 1 : 0);
							}
							else
							{
								currentAlarmLowVal = unknown_float;
								currentAlarmLowOn = unknown_uint;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				// The first line of any kind that arrives completes SENSOR.
				case SerialCommand.SENSOR:
					{
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LIST:
					{
						// "current node ID 12" has exactly four space-separated words, and the
						// fourth is stored as the ID. A non-numeric fourth word stores
						// unknown_uint instead. Any other word count keeps waiting.
						if (line.Contains("current node ID"))
						{
							string[] nodeIdWords = line.Split(' ');
							if (nodeIdWords.Length != 4)
							{
								break;
							}
							uint nodeId = unknown_uint;
							if (uint.TryParse(nodeIdWords[3], out nodeId))
							{
								currentModbusId = nodeId;
							}
							else
							{
								currentModbusId = unknown_uint;
							}
							curCommand = SerialCommand.NONE;
							return;
						}
						// The range-error reply also ends LIST, leaving the ID unknown.
						if (!line.Contains("Invalid Modbus ID needs to be in the range of 1-240"))
						{
							break;
						}
						currentModbusId = unknown_uint;
						curCommand = SerialCommand.NONE;
						return;
					}
				// INFO arrives as several lines, each handled in its own call. Only the "Radio
				// Firmware" branch sets NONE, so the block is treated as finished at that line.
				// The device-type checks can end it early with ABORT, which makes SendCommand1
				// return false.
				case SerialCommand.INFO:
					{
						if (line.Contains("Vendor"))
						{
							string[] vendorParts = line.Split(':');
							if (vendorParts.Length != 2)
							{
								break;
							}
							ToolkitLocale.HandleVendorName(this, vendorParts[1].Trim());
						}
						else if (line.Contains("Strap Code") && foundBadFirmware)
						{
							string[] strapCodeParts = line.Split(separator);
							int strapCode;
							// This assumes the line contains ':'. Without one, strapCodeParts[1] throws.
							if (!int.TryParse(strapCodeParts[1].Trim(), out strapCode))
							{
								break;
							}
							// Any strap code other than 8 aborts the pending command and tells the
							// user.
							if (strapCode != 8)
							{
								curCommand = SerialCommand.ABORT;
								string conflictMessage = "A different device type has been detected: please confirm that the connected device is a Level Scout.";
								string conflictCaption = "Device Type Conflict";
								MessageBoxButtons conflictButtons = MessageBoxButtons.OK;
								MessageBoxIcon conflictIcon = MessageBoxIcon.Exclamation;
								MessageBox.Show(conflictMessage, conflictCaption, conflictButtons, conflictIcon);
							}
						}
						else if (line.Contains("Device Name"))
						{
							// The text after ':' is split into words. A wrong first word aborts.
							// With the right first word, a second word other than "LEVEL" sets
							// foundBadFirmware, which arms the strap-code test above, while
							// "LEVEL" writes the product name into row 0.
							string[] deviceNameParts = line.Split(separator);
							if (deviceNameParts.Length != 2)
							{
								break;
							}
							string[] deviceNameWords = deviceNameParts[1].Trim().Split(' ');
							// The first word of the name must be "SENTINEL". If the name has a
							// single word, deviceNameWords[1] on the next test throws.
							if (deviceNameWords[0] != "SENTINEL")
							{
								curCommand = SerialCommand.ABORT;
								string conflictMessage = "A different device type has been detected: please confirm that the connected device is a Level Scout.";
								string conflictCaption = "Device Type Conflict";
								MessageBoxButtons conflictButtons = MessageBoxButtons.OK;
								MessageBoxIcon conflictIcon = MessageBoxIcon.Exclamation;
								MessageBox.Show(conflictMessage, conflictCaption, conflictButtons, conflictIcon);
							}
							else if (deviceNameWords[1] != "LEVEL")
							{
								foundBadFirmware = true;
							}
							else if (deviceNameWords[1] == "LEVEL")
							{
								configlist.Items[0].SubItems[1].Text = ToolkitLocale.ProductNames[62];
							}
						}
						else if (line.Contains("AP Firmware"))
						{
							string[] apFirmwareParts = line.Split(separator);
							if (apFirmwareParts.Length != 2)
							{
								break;
							}
							// The leading 'r' is stripped, so "r1.23" shows as "1.23" in row 1. A
							// successful parse also resets curEngrRevison to 0, so a later "Engr.
							// Revision" line is needed to set it.
							apFirmwareParts[1] = apFirmwareParts[1].Trim();
							apFirmwareParts[1] = apFirmwareParts[1].TrimStart('r');
							configlist.Items[1].SubItems[1].Text = apFirmwareParts[1];
							decimal apVersion;
							if (decimal.TryParse(apFirmwareParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out apVersion))
							{
								curAPversion = apVersion;
								curEngrRevison = default(decimal);
							}
						}
						else if (line.Contains("Engr. Revision"))
						{
							string[] engrRevisionParts = line.Split(separator);
							if (engrRevisionParts.Length != 2)
							{
								break;
							}
							engrRevisionParts[1] = engrRevisionParts[1].Trim();
							// Appends to the row 1 text that the AP Firmware line wrote, so "1.23"
							// plus "4" shows "1.23.4". This depends on that line arriving first.
							configlist.Items[1].SubItems[1].Text += "." + engrRevisionParts[1];
							decimal engrRevision;
							if (decimal.TryParse(engrRevisionParts[1], out engrRevision))
							{
								curEngrRevison = engrRevision;
							}
						}
						else if (line.Contains("Level Sensor Detected:"))
						{
							string[] sensorDetectedParts = line.Split(separator);
							if (sensorDetectedParts.Length != 2)
							{
								break;
							}
							sensorDetectedParts[1] = sensorDetectedParts[1].Trim();
							// Any value containing "true" counts as detected. Everything else
							// shows a red "Not Detected".
							if (sensorDetectedParts[1].Contains("true"))
							{
								configlist.Items[4].SubItems[1].Text = "Detected";
								configlist.Items[4].SubItems[1].ForeColor = SystemColors.WindowText;
							}
							else
							{
								configlist.Items[4].SubItems[1].Text = "Not Detected";
								configlist.Items[4].SubItems[1].ForeColor = Color.Red;
							}
						}
						else if (line.Contains("Level Sensor Not Detected!"))
						{
							configlist.Items[4].SubItems[1].Text = "Not Detected";
							configlist.Items[4].SubItems[1].ForeColor = Color.Red;
						}
						else if (line.Contains("Level Sensor Power On:"))
						{
							string[] sensorPowerParts = line.Split(separator);
							if (sensorPowerParts.Length != 2)
							{
								break;
							}
							// The value is not trimmed, but Contains still finds "true" inside "
							// true".
							if (sensorPowerParts[1].Contains("true"))
							{
								SensorPowerOn = true;
								configlist.Items[5].SubItems[1].Text = "On";
							}
							else
							{
								SensorPowerOn = false;
								configlist.Items[5].SubItems[1].Text = "Off";
							}
						}
						else if (line.Contains("Radio Firmware"))
						{
							string[] radioFirmwareParts = line.Split(separator);
							if (radioFirmwareParts.Length != 2)
							{
								break;
							}
							radioFirmwareParts[1] = radioFirmwareParts[1].Trim();
							radioFirmwareParts[1] = radioFirmwareParts[1].TrimStart('r');
							decimal radioVersion;
							// If parsing fails, radioVersion stays 0, which falls below 2.5 and turns
							// encryption off.
							decimal.TryParse(radioFirmwareParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out radioVersion);
							string radioVersionText = radioVersion.ToString(CultureInfo.InvariantCulture);
							// Values of 128 or more have 128 removed and are labelled as sleeping.
							// So 130.5 shows "2.5 (sleeping)", and 2.5 is also the value used in
							// the encryption test below.
							if (radioVersion >= 128m)
							{
								radioVersion -= 128m;
								radioVersionText = radioVersion.ToString(CultureInfo.InvariantCulture) + " (sleeping)";
							}
							configlist.Items[2].SubItems[1].Text = radioVersionText;
							// A reduced version below 2.5 turns encryption off and locks the
							// checkbox. setVersionDependentFlags then runs with the stored
							// versions, and the INFO block ends.
							if (radioVersion < 2.5m)
							{
								encryption_supported = false;
								cryptoOn.Checked = false;
								cryptoOn.Enabled = false;
							}
							setVersionDependentFlags();
							curCommand = SerialCommand.NONE;
						}
						return;
					}
				case SerialCommand.STATUS:
					// STATUS examines no reply text and leaves curCommand unchanged.
					break;
				case SerialCommand.RADIO:
					{
						// "NOT CONNECTED" must be tested before the plain "CONNECTED" branch,
						// because it also contains "CONNECTED". This branch restarts
						// autoRefreshTimer as a single 15000 ms shot and sets bRadioDisconnected
						// for the recovery step below.
						if (line.Contains("NOT CONNECTED"))
						{
							radioStateMenuItem.Text = "Disconnected";
							radioStateMenuItem.ForeColor = Color.Red;
							radioStateMenuItem.BackColor = SystemColors.Control;
							curCommand = SerialCommand.NONE;
							autoRefreshTimer.Stop();
							autoRefreshTimer.Interval = 15000.0;
							autoRefreshTimer.AutoReset = false;
							autoRefreshTimer.Start();
							bRadioDisconnected = true;
						}
						else if (line.Contains("RSSI="))
						{
							// "RSSI=-80" gives -80, which falls in the yellow band. -75 and above
							// is green, -76 to -90 yellow, and lower red. sbyte.TryParse rejects
							// values outside -128..127, and those lines are ignored. An RSSI line
							// does not complete the command.
							string[] rssiParts = line.Split('=');
							if (rssiParts.Length != 2)
							{
								break;
							}
							if (!sbyte.TryParse(rssiParts[1], out sbyte rssi))
							{
								break;
							}
							radioStateMenuItem.ForeColor = SystemColors.ControlText;
							if (rssi >= -75)
							{
								radioStateMenuItem.Text = "Connected " + rssi.ToString() + "dBm";
								radioStateMenuItem.BackColor = Color.LawnGreen;
							}
							else if (rssi >= -90)
							{
								radioStateMenuItem.Text = "Connected " + rssi.ToString() + "dBm";
								radioStateMenuItem.BackColor = Color.Yellow;
							}
							else
							{
								radioStateMenuItem.Text = "Connected " + rssi.ToString() + "dBm";
								radioStateMenuItem.BackColor = Color.Red;
							}
						}
						else
						{
							if (!line.Contains("CONNECTED"))
							{
								break;
							}
							// The menu is changed only while it still reads "Unknown", so an
							// RSSI-coloured state is not overwritten. Coming back from a
							// disconnect also clears bRepeaterRadioAccepted. The command completes
							// whether or not the menu changed.
							if (radioStateMenuItem.Text == "Unknown")
							{
								radioStateMenuItem.Text = "Connected";
								radioStateMenuItem.ForeColor = SystemColors.ControlText;
								radioStateMenuItem.BackColor = Color.LawnGreen;
								if (bRadioDisconnected)
								{
									bRadioDisconnected = false;
									bRepeaterRadioAccepted = false;
								}
							}
							curCommand = SerialCommand.NONE;
						}
						return;
					}
				case SerialCommand.RADIO_MODE:
					{
						// The mode echo only confirms the command, and its value is not read.
						if (!line.Contains("----mode ="))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.RADIO_SHOW:
					{
						string[] settingParts;
						// RADIO_SHOW reads a multi-line settings dump and ends only at the
						// "uart1_baud =" line. For the group line, the fourth space-separated word
						// is parsed, and a failure stores unknown_uint.
						if (line.Contains("Radio group select"))
						{
							uint radioGroup = unknown_uint;
							string[] groupWords = line.Split(' ');
							if (uint.TryParse(groupWords[3], out radioGroup))
							{
								currentRadioGroup = radioGroup;
							}
							else
							{
								currentRadioGroup = unknown_uint;
							}
						}
						else if (line.Contains("radio_mode ="))
						{
							settingParts = line.Split('=');
							if (settingParts.Length != 2)
							{
								break;
							}
							settingParts[1] = settingParts[1].Trim();
							// TryParse writes radioMode in both outcomes, so an unparsable value
							// sets radioMode to 0 rather than keeping the old one.
							uint.TryParse(settingParts[1], out radioMode);
						}
						else if (line.Contains("node_address ="))
						{
							settingParts = line.Split('=');
							if (settingParts.Length != 2)
							{
								break;
							}
							settingParts[1] = settingParts[1].Trim();
							configlist.Items[3].SubItems[1].Text = settingParts[1];
						}
						else if (line.Contains("corporate ID ="))
						{
							settingParts = line.Split('=');
							if (settingParts.Length != 2)
							{
								break;
							}
							settingParts[1] = settingParts[1].Trim();
							ushort corpId;
							if (!ushort.TryParse(settingParts[1], out corpId))
							{
								break;
							}
							currentCorpID = corpId;
						}
						else if (line.Contains("network ="))
						{
							settingParts = line.Split('=');
							if (settingParts.Length != 2)
							{
								break;
							}
							settingParts[1] = settingParts[1].Trim();
							// Trailing '-' characters are removed, so "18--" parses as 18.
							settingParts[1] = settingParts[1].TrimEnd('-');
							uint network = 0u;
							if (!uint.TryParse(settingParts[1], out network))
							{
								break;
							}
							uint networkIndex = unknown_uint;
							// This is unsigned arithmetic, so a network value below 16 wraps
							// around before the modulo. For example, 18 gives (18-16)%8 = 2 and 26
							// gives 2. The networkIndex >= 0 test is always true, so only the upper bound
							// against the combo list filters the result.
							networkIndex = (network - 16u) % 8u;
							if (networkIndex >= 0 && networkIndex < cbRadioNetwork.Items.Count)
							{
								currentNetworkIndex = networkIndex;
							}
							else
							{
								currentNetworkIndex = unknown_uint;
							}
						}
						else
						{
							if (!line.Contains("uart1_baud ="))
							{
								break;
							}
							curCommand = SerialCommand.NONE;
						}
						return;
					}
				case SerialCommand.RADIO_GROUP:
				case SerialCommand.RADIO_NETWORK:
					{
						// RADIO_GROUP and RADIO_NETWORK are both confirmed by the same
						// network-group echo.
						if (!line.Contains("----network group ="))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.RADIO_CORPID:
					{
						if (!line.Contains("----corporate ID ="))
						{
							break;
						}
						// 19 is the length of "----corporate ID = ", and the last four characters
						// are then dropped. The ID must therefore sit between that prefix and a
						// four-character tail. An unparsable ID leaves currentCorpID unchanged,
						// but the command still completes.
						string corpIdText = line.Substring(19);
						corpIdText = corpIdText.Substring(0, corpIdText.Length - 4);
						ushort corpId;
						if (ushort.TryParse(corpIdText, out corpId))
						{
							currentCorpID = corpId;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.RADIO_KEY:
					{
						if (!line.Contains("Key: "))
						{
							break;
						}
						// 5 skips "Key: ". "Not Set" clears the key and marks crypto off. "Not
						// Readable" marks it on and hidden with placeholder text. Any other text
						// is stored as both key and passphrase, with crypto on and not hidden.
						string keyText = line.Substring(5);
						if (keyText == "Not Set")
						{
							currentCryptoOn = 0u;
							currentCryptoHide = 0u;
							currentCryptoKey = "";
							currentPassphrase = "";
						}
						else if (keyText == "Not Readable")
						{
							currentCryptoOn = 1u;
							currentCryptoHide = 1u;
							currentCryptoKey = "<not shown>";
							currentPassphrase = "<not shown>";
						}
						else
						{
							currentCryptoOn = 1u;
							currentCryptoHide = 0u;
							currentCryptoKey = keyText;
							currentPassphrase = keyText;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.RADIO_CAL:
					{
						if (!line.Contains("key         ="))
						{
							break;
						}
						string[] calKeyParts = line.Split('=');
						int calKey;
						// The part after '=' must have at least two characters. "0x" is removed
						// before the hex parse, so " 0x1A" gives 26. Unparsable lines keep
						// waiting.
						if (calKeyParts[1].Length < 2 || !int.TryParse(calKeyParts[1].Trim().Replace("0x", ""), NumberStyles.HexNumber, null, out calKey))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						// The command is marked complete before the check. Any value other than
						// 8193 shows the calibration warning.
						if (calKey != 8193)
						{
							MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						break;
					}
				case SerialCommand.RADIO_STATS:
					{
						// Three reply forms are accepted. "Enabled" takes its last word as 1 or
						// other. "Interval" takes its last word only when it is 1 to 24, otherwise
						// it keeps waiting. "Settings" carries both values, as in "Radio Stats
						// Settings 1 6".
						if (line.Contains("Radio Stats Enabled"))
						{
							string[] enableWords = line.Split(' ');
							uint statsEnabled = 0u;
							if (!uint.TryParse(enableWords[enableWords.Length - 1], out statsEnabled))
							{
								break;
							}
							radioStatsConfig.chkRadioStatsEnable.Checked = (1u == statsEnabled);
							curCommand = SerialCommand.NONE;
							return;
						}
						if (line.Contains("Radio Stats Interval"))
						{
							string[] intervalWords = line.Split(' ');
							uint statsInterval = 0u;
							if (!uint.TryParse(intervalWords[intervalWords.Length - 1], out statsInterval) || 0u >= statsInterval || 24u < statsInterval)
							{
								break;
							}
							radioStatsConfig.tbRadioStatsInterval.Text = statsInterval.ToString();
							curCommand = SerialCommand.NONE;
							return;
						}
						if (!line.Contains("Radio Stats Settings"))
						{
							break;
						}
						string[] settingsWords = line.Split(' ');
						uint settingsEnabled = 0u;
						// For the Settings form, words 3 and 4 hold the enable flag and the
						// interval. Each is applied only if valid, and the command completes
						// either way.
						if (uint.TryParse(settingsWords[3], out settingsEnabled))
						{
							radioStatsConfig.chkRadioStatsEnable.Checked = (1u == settingsEnabled);
						}
						uint settingsInterval = 0u;
						if (uint.TryParse(settingsWords[4], out settingsInterval) && 0u < settingsInterval && 24u >= settingsInterval)
						{
							radioStatsConfig.tbRadioStatsInterval.Text = settingsInterval.ToString();
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.CHECKIN_INTERVAL:
					{
						if (!line.Contains("Checkin Interval set to"))
						{
							break;
						}
						// "Checkin Interval set to 300 seconds" has six words, and the fifth, 300,
						// is stored in seconds. Other word counts keep waiting.
						string[] checkinWords = line.Split(' ');
						if (checkinWords.Length != 6)
						{
							break;
						}
						uint checkinInterval;
						if (uint.TryParse(checkinWords[4], out checkinInterval))
						{
							currentCheckinIntSeconds = checkinInterval;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.SFFS_CREATE:
				case SerialCommand.SFFS_WRITE:
				case SerialCommand.SFFS_BOOTUPGRADE:
				case SerialCommand.SFFS_APPUPGRADE:
				case SerialCommand.SFFS_RADIOUPGRADE:
				case SerialCommand.SFFS_ERASE:
				case SerialCommand.SFFS_WRITE_DATA:
				case SerialCommand.SFFS_CHECKFILE:
					{
						// This assumes "Version" lines contain '='. Without one, versionParts[1]
						// throws.
						if (curCommand == SerialCommand.SFFS_RADIOUPGRADE && line.Contains("Version"))
						{
							string[] versionParts = line.Split('=');
							nfm.fwUpPrompt = versionParts[1].Trim();
						}
						// The app-upgrade case only completes on a line holding both words. Every
						// word starting with 'r' overwrites fwUpPrompt with its 'r' stripped, so
						// the last such word wins. The OK/FAILED tests are never reached for it.
						if (curCommand == SerialCommand.SFFS_APPUPGRADE)
                        {
							if (!line.Contains("Fenletec") || !line.Contains("module"))
							{
								break;
							}
							string[] replyWords = line.Split(' ');
							string[] candidateWords = replyWords;
							foreach (string word in candidateWords)
							{
								if (word.StartsWith("r"))
								{
									nfm.fwUpPrompt = word.TrimStart(new char[] { 'r' });
									curCommand = SerialCommand.NONE;
								}
							}
							return;
						}
						// OK is tested before FAILED, so a line containing both counts as success.
						// Lines with neither keep the command pending.
						if (line.Contains("OK"))
						{
							curCommand = SerialCommand.NONE;
							break;
						}
						if (!line.Contains("FAILED"))
						{
							break;
						}
						curCommand = SerialCommand.ABORT;
						break;
					}
				case SerialCommand.SFFS_BLINFO:
					{
						// Splits on '=' and space, so "BLVER=5" gives the version 5. Any other
						// first token ends the command without a version, so the first line always
						// completes it.
						string[] blinfoParts = line.Split('=', ' ');
						if (blinfoParts[0] == "BLVER")
						{
							bootloader_version = int.Parse(blinfoParts[1]);
							curCommand = SerialCommand.NONE;
							// The mainboard update lookup is skipped in remote configuration.
							if (!bRemoteConfig)
							{
								blUpdateAvailable.Visible = frmMain.checkforMainboardUpdate("sentinel_bootloader", bootloader_version, bootloaderForced: false);
							}
						}
						else
						{
							curCommand = SerialCommand.NONE;
						}
						return;
					}
				case SerialCommand.ID:
					{
						if (!line.Contains("Modbus ID set to"))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.DEVNAME:
					{
						// "DEVICE NAME set to" alone is four words and means an empty name. A
						// fifth word becomes the name, as in "DEVICE NAME set to Tank1". Names
						// with spaces give more words and leave the command pending.
						if (!line.Contains("DEVICE NAME set to"))
						{
							break;
						}
						string[] devNameWords = line.Split(' ');
						if (devNameWords.Length == 4)
						{
							currentNodeName = "";
							curCommand = SerialCommand.NONE;
						}
						else if (devNameWords.Length == 5)
						{
							currentNodeName = devNameWords[4].Trim();
							curCommand = SerialCommand.NONE;
						}
						break;
					}
				case SerialCommand.NONE:
				case SerialCommand.CHECKIN:
					{
						// Handles "key = value" lines that arrive with no command pending or
						// during a check-in. Branch order matters: "low batt" is tested before
						// "battery", so a low-battery key that also contains "battery" lands on
						// row 13.
						string[] fieldParts = line.Split('=');
						if (fieldParts.Length > 1)
						{
							fieldParts[1] = fieldParts[1].Trim();
							if (fieldParts[0].Contains("Using"))
							{
								uint modbusId = unknown_uint;
								if (uint.TryParse(fieldParts[1], out modbusId))
								{
									currentModbusId = modbusId;
								}
								else
								{
									currentModbusId = unknown_uint;
								}
							}
							else if (fieldParts[0].Contains("low batt"))
							{
								registerlist.Items[13].SubItems[2].Text = fieldParts[1];
							}
							else if (fieldParts[0].Contains("battery"))
							{
								// The last two characters of the value are dropped before display,
								// so "3.61xy" shows "3.61".
								registerlist.Items[14].SubItems[2].Text = fieldParts[1].Substring(0, fieldParts[1].Length - 2);
							}
							else if (fieldParts[0].StartsWith("distance"))
							{
								float distance;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out distance))
								{
									break;
								}
								DistanceValue = distance;
							}
							else if (fieldParts[0].StartsWith("signal_strength"))
							{
								float signalStrength;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out signalStrength))
								{
									break;
								}
								SignalStrengthValue = signalStrength;
							}
							else if (fieldParts[0].StartsWith("level"))
							{
								float level;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out level))
								{
									break;
								}
								LevelValue = level;
							}
							else if (fieldParts[0].StartsWith("fill_percentage"))
							{
								float fillPercentage;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out fillPercentage))
								{
									break;
								}
								FillPercentageValue = fillPercentage;
							}
							else if (fieldParts[0].StartsWith("sensor_status"))
							{
								ushort sensorStatus;
								if (!ushort.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out sensorStatus))
								{
									break;
								}
								SensorStatusValue = sensorStatus;
							}
							else if (fieldParts[0].StartsWith("empty_distance"))
							{
								float emptyDistance;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out emptyDistance))
								{
									break;
								}
								EmptyDistanceValue = emptyDistance;
							}
							else if (fieldParts[0].StartsWith("span"))
							{
								float span;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out span))
								{
									break;
								}
								SpanValue = span;
							}
							else if (fieldParts[0].StartsWith("blocking_distance"))
							{
								float blockingDistance;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out blockingDistance))
								{
									break;
								}
								BlockingDistanceValue = blockingDistance;
							}
							else if (fieldParts[0].StartsWith("min_distance"))
							{
								float minDistance;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out minDistance))
								{
									break;
								}
								Min_Distance = minDistance;
							}
							else if (fieldParts[0].StartsWith("max_distance"))
							{
								float maxDistance;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out maxDistance))
								{
									break;
								}
								Max_Distance = maxDistance;
							}
							else if (fieldParts[0].StartsWith("units"))
							{
								ushort unitsCode;
								if (ushort.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out unitsCode))
								{
									SFCore.Level.UNITS units = (SFCore.Level.UNITS)unitsCode;
									if (units < SFCore.Level.UNITS.INVALID)
									{
										UnitsValue = units;
									}
								}
								// When alarms are not supported, the units key closes the check-in
								// block. Control.Invoke runs FILL_registerList on the UI thread
								// and waits for it, then the command ends.
								if (!bAlarmsSupported)
								{
									base.Invoke(new VoidDelegate(FILL_registerList));
									curCommand = SerialCommand.NONE;
									btnUpdateRegisters.Text = "Update Reported Sensor Values";
								}
							}
							else if (fieldParts[0].StartsWith("alarm1"))
							{
								uint alarmHighOn;
								if (!uint.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out alarmHighOn))
								{
									break;
								}
								currentAlarmHighOn = alarmHighOn;
							}
							else if (fieldParts[0].StartsWith("alarm2"))
							{
								uint alarmLowOn;
								if (!uint.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out alarmLowOn))
								{
									break;
								}
								currentAlarmLowOn = alarmLowOn;
							}
							else if (fieldParts[0].StartsWith("alarm threshold high"))
							{
								float alarmHighThreshold;
								if (!float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out alarmHighThreshold))
								{
									break;
								}
								currentAlarmHiVal = alarmHighThreshold;
							}
							else
							{
								// With alarms supported, the low-threshold key closes the block
								// instead. The register list is refreshed even when its value
								// fails to parse.
								if (!fieldParts[0].StartsWith("alarm threshold low"))
								{
									break;
								}
								float alarmLowThreshold;
								if (float.TryParse(fieldParts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out alarmLowThreshold))
								{
									currentAlarmLowVal = alarmLowThreshold;
								}
								base.Invoke(new VoidDelegate(FILL_registerList));
								curCommand = SerialCommand.NONE;
								btnUpdateRegisters.Text = "Update Reported Sensor Values";
							}
							break;
						}
						if (line.Contains("Level Sensor Power"))
						{
							// "Level Sensor Power On" must split into exactly four words, and a
							// fourth word containing "On" means powered.
							string[] sensorPowerWords = line.Split(' ');
							if (sensorPowerWords.Length != 4)
							{
								break;
							}
							if (sensorPowerWords[3].Contains("On"))
							{
								SensorPowerOn = true;
								configlist.Items[5].SubItems[1].Text = "On";
							}
							else
							{
								SensorPowerOn = false;
								configlist.Items[5].SubItems[1].Text = "Off";
							}
						}
						else
						{
							// Same check-in interval reply as the CHECKIN_INTERVAL case, matched
							// here when it arrives with no command pending.
							if (!line.StartsWith("Checkin Interval set to "))
							{
								break;
							}
							string[] checkinIntervalWords = line.Split(' ');
							if (checkinIntervalWords.Length != 6)
							{
								break;
							}
							uint checkinInterval;
							if (uint.TryParse(checkinIntervalWords[4], out checkinInterval))
							{
								currentCheckinIntSeconds = checkinInterval;
							}
							curCommand = SerialCommand.NONE;
						}
						break;
					}
			}
		}


		/// <summary>
		/// While the busyWait dialog is visible, a failed attempt calls HandleTimeout and retries
		/// with no limit until one succeeds or the dialog is cancelled or disposed. Without the
		/// dialog, one attempt is made. Any failure resets curCommand to NONE, so later lines are
		/// parsed as unsolicited data. The status label is cleared on every path except
		/// cancellation.
		/// </summary>
		public bool SendCommand(SerialCommand cmd, string cmdstring, int timeout)
		{
			bool result = true;
			if (busyWait != null && busyWait.Visible)
			{
				while (true)
				{
					result = SendCommand1(cmd, cmdstring, timeout);
					if (result)
					{
						break;
					}
					busyWait.HandleTimeout();
					if (busyWait.WasCancelled || busyWait.Disposing || busyWait.IsDisposed)
					{
						curCommand = SerialCommand.NONE;
						return false;
					}
				}
			}
			else
			{
				result = SendCommand1(cmd, cmdstring, timeout);
				if (!result)
				{
					curCommand = SerialCommand.NONE;
				}
			}
			statuslabel.Text = "";
			return result;
		}


		/// <summary>
		/// timeout is in seconds. curCommand is set before the text is sent, so an early reply is
		/// matched to this command. DoEvents keeps the form responsive while waiting. The method
		/// returns false when the port is closed, the deadline has passed, or the reply set ABORT.
		/// It does not reset curCommand itself.
		/// </summary>
		public bool SendCommand1(SerialCommand cmd, string cmdstring, int timeout)
		{
			if (serialPort.IsOpen)
			{
				DateTime deadline = DateTime.Now.AddSeconds(timeout);
				curCommand = cmd;
				SendString(cmdstring);
				while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
				{
					Application.DoEvents();
					if (DateTime.Now >= deadline)
					{
						break;
					}
				}
				if (DateTime.Now >= deadline || curCommand == SerialCommand.ABORT)
				{
					return false;
				}
				return true;
			}
			return false;
		}


		/// <summary>
		/// Disables the three action buttons and all four settings groups.
		/// </summary>
		public void lockButtons()
        {
			btnRefreshInfo.Enabled = false;
			btnApplyAllSettings.Enabled = false;
			btnUpdateRegisters.Enabled = false;
			gbSettingsRadio.Enabled = false;
			gbSettingsDevice.Enabled = false;
			gbSettingsSensor.Enabled = false;
			gbSettingsAlarms.Enabled = false;
		}
	}
}
