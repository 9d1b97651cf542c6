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
		/// Parses one line of serial reply text and routes it by curCommand, the command currently
		/// awaiting an answer. Setting curCommand to NONE ends the wait in SendCommand1, and ABORT
		/// makes it fail, so every case that recognises its final line has to clear or abort it, or
		/// the sender will spin until its timeout.
		/// </summary>
		private void StringParser(string s)
		{
			char[] array = new char[] { '\r', '\n' };
			char[] separator = ":".ToCharArray();
			string text = s.TrimEnd(array);
			text = text.Replace('>', ' ');
			text = text.Trim();

			// This check runs on the raw line before any command routing, so the battery reboot
			// warning can appear whatever command is pending. The IsDisposed test stops a second
			// warning window from stacking on top of an open one.
			if (s.ToLower().Contains("fenletec") || s.ToLower().Contains("lanteria"))
			{
				if (text.ToLower().Contains("module"))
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
			// because text has already had those characters trimmed off.
			if (curCommand == SerialCommand.RETURN && s.Contains("\r\n"))
			{
				curCommand = SerialCommand.NONE;
				return;
			}
			// A "break" inside a case leaves curCommand unchanged, so the line is ignored and the
			// wait goes on. A "return" only ends the wait where curCommand was set just before it.
			switch (curCommand)
			{
				case SerialCommand.PROGRAM_MODE:
					{
						if (!text.Contains("PROGRAM MODE"))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.PROGRAM_ALARM_INTERVAL:
                    {
						if (!text.StartsWith("Alarm Interval"))
						{
							break;
						}
						string[] array8 = text.Split('=');
						uint num3 = 0u;
						// This assumes the reply holds an '='. If the line is "Alarm Interval"
						// with no '=', array8[1] throws IndexOutOfRangeException.
						if (uint.TryParse(array8[1], out num3))
						{
							currentAlarmInterval = num3;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LEVEL_SENSOR_UNITS:
					{
						if (!text.Contains("Units: "))
						{
							break;
						}
						string[] array4 = text.Split(separator);
						if (array4.Length == 2)
						{
							ushort num;
							if (ushort.TryParse(array4[1].Trim(), out num))
							{
								SFCore.Level.UNITS value = (SFCore.Level.UNITS)num;
								// Casting accepts any ushort. Values at or above INVALID are
								// dropped, so UnitsValue keeps its previous value and never takes
								// an out-of-range enum.
								if (value < SFCore.Level.UNITS.INVALID)
								{
									UnitsValue = value;
								}
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LEVEL_SENSOR_EMPTY_DISTANCE:
					{
						if (!text.Contains("Empty Distance: "))
						{
							break;
						}
						string[] array6 = text.Split(separator);
						if (array6.Length == 2)
						{
							float num2;
							if (float.TryParse(array6[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out num2))
							{
								EmptyDistanceValue = num2;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LEVEL_SENSOR_SPAN:
					{
						if (!text.Contains("Span: "))
						{
							break;
						}
						string[] array5 = text.Split(separator);
						if (array5.Length == 2)
						{
							float num;
							if (float.TryParse(array5[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
							{
								SpanValue = num;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LEVEL_SENSOR_BLOCKING_DISTANCE:
					{
						if (!text.Contains("Blocking Distance: "))
						{
							break;
						}
						string[] array7 = text.Split(separator);
						if (array7.Length == 2)
						{
							float num;
							if (float.TryParse(array7[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
							{
								BlockingDistanceValue = num;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.SENSOR_ALARM1:
					{
						if (!text.Contains("Alarm1: "))
						{
							break;
						}
						if (text.Contains("Disabled"))
						{
							currentAlarmHiVal = 0f;
							currentAlarmHighOn = 0u;
						}
						else
                        {
							float num = unknown_float;
							// Substring(8) skips the fixed 8-character prefix "Alarm1: ", for
							// example "Alarm1: 12.5" gives "12.5". The invariant culture makes '.'
							// the decimal separator on every locale. A threshold of 0 is reported
							// as alarm off.
							if (float.TryParse(text.Substring(8), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
							{
								currentAlarmHiVal = num;
								currentAlarmHighOn = (uint)((currentAlarmHiVal != 0f) ? 1 : 0);
							}
							else
							{
								// When the value cannot be parsed, both fields are marked unknown
								// instead of keeping stale data.
								currentAlarmHiVal = unknown_float;
								currentAlarmHighOn = unknown_uint;
							}
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.SENSOR_ALARM2:
					{
						if (!text.Contains("Alarm2: "))
						{
							break;
						}
						if (text.Contains("Disabled"))
						{
							currentAlarmLowVal = 0f;
							currentAlarmLowOn = 0u;
						}
						else
						{
							float num = unknown_float;
							// The same 8-character prefix rule applies here with "Alarm2: ".
							if (float.TryParse(text.Substring(8), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
							{
								currentAlarmLowVal = num;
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
				case SerialCommand.SENSOR:
					{
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.LIST:
					{
						if (text.Contains("current node ID"))
						{
							// The reply must split into exactly four words, with the ID as the
							// fourth, for example "current node ID 17". Any other shape is ignored
							// and the wait continues.
							string[] array16 = text.Split(' ');
							if (array16.Length != 4)
							{
								break;
							}
							uint num4 = unknown_uint;
							if (uint.TryParse(array16[3], out num4))
							{
								currentModbusId = num4;
							}
							else
							{
								currentModbusId = unknown_uint;
							}
							curCommand = SerialCommand.NONE;
							return;
						}
						// The device is rejecting an out-of-range Modbus ID, so the ID is marked
						// unknown and the command still completes.
						if (!text.Contains("Invalid Modbus ID needs to be in the range of 1-240"))
						{
							break;
						}
						currentModbusId = unknown_uint;
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.INFO:
					{
						if (text.Contains("Vendor"))
						{
							string[] array9 = text.Split(':');
							if (array9.Length != 2)
							{
								break;
							}
							ToolkitLocale.HandleVendorName(this, array9[1].Trim());
						}
						else if (text.Contains("Strap Code") && foundBadFirmware)
						{
							string[] array18 = text.Split(separator);
							int num5;
							// This assumes the line contains ':'. Without one, array18[1] throws.
							if (!int.TryParse(array18[1].Trim(), out num5))
							{
								break;
							}
							if (num5 != 8)
							{
								curCommand = SerialCommand.ABORT;
								string text21 = "A different device type has been detected: please confirm that the connected device is a Level Scout.";
								string text22 = "Device Type Conflict";
								MessageBoxButtons buttons10 = MessageBoxButtons.OK;
								MessageBoxIcon icon10 = MessageBoxIcon.Exclamation;
								MessageBox.Show(text21, text22, buttons10, icon10);
							}
						}
						else if (text.Contains("Device Name"))
						{
							string[] array10 = text.Split(separator);
							if (array10.Length != 2)
							{
								break;
							}
							string[] array19 = array10[1].Trim().Split(' ');
							// The first word of the name must be "SENTINEL". If the name has a
							// single word, array19[1] on the next test throws.
							if (array19[0] != "SENTINEL")
							{
								curCommand = SerialCommand.ABORT;
								string text23 = "A different device type has been detected: please confirm that the connected device is a Level Scout.";
								string text24 = "Device Type Conflict";
								MessageBoxButtons buttons11 = MessageBoxButtons.OK;
								MessageBoxIcon icon11 = MessageBoxIcon.Exclamation;
								MessageBox.Show(text23, text24, buttons11, icon11);
							}
							else if (array19[1] != "LEVEL")
							{
								foundBadFirmware = true;
							}
							else if (array19[1] == "LEVEL")
							{
								configlist.Items[0].SubItems[1].Text = ToolkitLocale.ProductNames[62];
							}
						}
						else if (text.Contains("AP Firmware"))
						{
							string[] array20 = text.Split(separator);
							if (array20.Length != 2)
							{
								break;
							}
							array20[1] = array20[1].Trim();
							// The leading 'r' is stripped from version strings, so "r3.12" is
							// shown and parsed as "3.12". The engineering revision is reset
							// because it arrives on a later line and is appended after this one.
							array20[1] = array20[1].TrimStart('r');
							configlist.Items[1].SubItems[1].Text = array20[1];
							decimal d;
							if (decimal.TryParse(array20[1], NumberStyles.Number, CultureInfo.InvariantCulture, out d))
							{
								curAPversion = d;
								curEngrRevison = default(decimal);
							}
						}
						else if (text.Contains("Engr. Revision"))
						{
							string[] array11 = text.Split(separator);
							if (array11.Length != 2)
							{
								break;
							}
							array11[1] = array11[1].Trim();
							// This appends to the text set by the AP Firmware line, so that line
							// must come first. "3.12" followed by revision "4" shows "3.12.4".
							configlist.Items[1].SubItems[1].Text += "." + array11[1];
							decimal d2;
							if (decimal.TryParse(array11[1], out d2))
							{
								curEngrRevison = d2;
							}
						}
						else if (text.Contains("Level Sensor Detected:"))
						{
							string[] array12 = text.Split(separator);
							if (array12.Length != 2)
							{
								break;
							}
							array12[1] = array12[1].Trim();
							if (array12[1].Contains("true"))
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
						else if (text.Contains("Level Sensor Not Detected!"))
						{
							configlist.Items[4].SubItems[1].Text = "Not Detected";
							configlist.Items[4].SubItems[1].ForeColor = Color.Red;
						}
						else if (text.Contains("Level Sensor Power On:"))
						{
							string[] array13 = text.Split(separator);
							if (array13.Length != 2)
							{
								break;
							}
							if (array13[1].Contains("true"))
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
						else if (text.Contains("Radio Firmware"))
						{
							string[] array14 = text.Split(separator);
							if (array14.Length != 2)
							{
								break;
							}
							array14[1] = array14[1].Trim();
							array14[1] = array14[1].TrimStart('r');
							decimal value4;
							// If parsing fails, value4 stays 0, which falls below 2.5 and turns
							// encryption off.
							decimal.TryParse(array14[1], NumberStyles.Number, CultureInfo.InvariantCulture, out value4);
							string text11 = value4.ToString(CultureInfo.InvariantCulture);
							// Values of 128 or more carry a sleeping flag, and 128 is subtracted
							// to get the version. For example, 130.5 is shown as "2.5 (sleeping)".
							if (value4 >= 128m)
							{
								value4 -= 128m;
								text11 = value4.ToString(CultureInfo.InvariantCulture) + " (sleeping)";
							}
							configlist.Items[2].SubItems[1].Text = text11;
							// Radio firmware below 2.5 has no encryption support, so the option is
							// cleared and locked.
							if (value4 < 2.5m)
							{
								encryption_supported = false;
								cryptoOn.Checked = false;
								cryptoOn.Enabled = false;
							}
							setVersionDependentFlags();
							// Radio Firmware is taken as the last INFO line. Only this line ends
							// the INFO wait.
							curCommand = SerialCommand.NONE;
						}
						return;
					}
				case SerialCommand.STATUS:
					break;
				case SerialCommand.RADIO:
					{
						if (text.Contains("NOT CONNECTED"))
						{
							radioStateMenuItem.Text = "Disconnected";
							radioStateMenuItem.ForeColor = Color.Red;
							radioStateMenuItem.BackColor = SystemColors.Control;
							curCommand = SerialCommand.NONE;
							autoRefreshTimer.Stop();
							// After a disconnect, the auto refresh is re-armed as a single 15 s
							// shot so the radio is polled again later.
							autoRefreshTimer.Interval = 15000.0;
							autoRefreshTimer.AutoReset = false;
							autoRefreshTimer.Start();
							bRadioDisconnected = true;
						}
						else if (text.Contains("RSSI="))
						{
							string[] array3 = text.Split('=');
							if (array3.Length != 2)
							{
								break;
							}
							if (!sbyte.TryParse(array3[1], out sbyte b))
							{
								break;
							}
							radioStateMenuItem.ForeColor = SystemColors.ControlText;
							// The RSSI bands are green at -75 dBm and above, yellow from -90 up to
							// -76, and red below -90.
							if (b >= -75)
							{
								radioStateMenuItem.Text = "Connected " + b.ToString() + "dBm";
								radioStateMenuItem.BackColor = Color.LawnGreen;
							}
							else if (b >= -90)
							{
								radioStateMenuItem.Text = "Connected " + b.ToString() + "dBm";
								radioStateMenuItem.BackColor = Color.Yellow;
							}
							else
							{
								radioStateMenuItem.Text = "Connected " + b.ToString() + "dBm";
								radioStateMenuItem.BackColor = Color.Red;
							}
						}
						else
						{
							// "NOT CONNECTED" was tested first because it also contains
							// "CONNECTED".
							if (!text.Contains("CONNECTED"))
							{
								break;
							}
							// This only upgrades a state that is still "Unknown", so an RSSI
							// reading already shown is not overwritten by a plain "Connected".
							// Recovering from a disconnect also resets bRepeaterRadioAccepted.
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
						if (!text.Contains("----mode ="))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.RADIO_SHOW:
					{
						string[] array2;
						if (text.Contains("Radio group select"))
						{
							uint num7 = unknown_uint;
							string[] array3 = text.Split(' ');
							// The fourth space-separated word is taken as the group. A shorter
							// line throws here.
							if (uint.TryParse(array3[3], out num7))
							{
								currentRadioGroup = num7;
							}
							else
							{
								currentRadioGroup = unknown_uint;
							}
						}
						else if (text.Contains("radio_mode ="))
						{
							array2 = text.Split('=');
							if (array2.Length != 2)
							{
								break;
							}
							array2[1] = array2[1].Trim();
							uint.TryParse(array2[1], out radioMode);
						}
						else if (text.Contains("node_address ="))
						{
							array2 = text.Split('=');
							if (array2.Length != 2)
							{
								break;
							}
							array2[1] = array2[1].Trim();
							configlist.Items[3].SubItems[1].Text = array2[1];
						}
						else if (text.Contains("corporate ID ="))
						{
							array2 = text.Split('=');
							if (array2.Length != 2)
							{
								break;
							}
							array2[1] = array2[1].Trim();
							ushort num4;
							if (!ushort.TryParse(array2[1], out num4))
							{
								break;
							}
							currentCorpID = num4;
						}
						else if (text.Contains("network ="))
						{
							array2 = text.Split('=');
							if (array2.Length != 2)
							{
								break;
							}
							array2[1] = array2[1].Trim();
							array2[1] = array2[1].TrimEnd('-');
							uint num5 = 0u;
							if (!uint.TryParse(array2[1], out num5))
							{
								break;
							}
							uint num6 = unknown_uint;
							// This is unsigned arithmetic, so a network value below 16 wraps
							// around before the modulo. For example, 18 gives (18-16)%8 = 2 and 26
							// gives 2. The num6 >= 0 test is always true, so only the upper bound
							// against the combo list filters the result.
							num6 = (num5 - 16u) % 8u;
							if (num6 >= 0 && num6 < cbRadioNetwork.Items.Count)
							{
								currentNetworkIndex = num6;
							}
							else
							{
								currentNetworkIndex = unknown_uint;
							}
						}
						else
						{
							// uart1_baud is taken as the last line of the radio show listing and
							// ends the wait.
							if (!text.Contains("uart1_baud ="))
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
						if (!text.Contains("----network group ="))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.RADIO_CORPID:
					{
						if (!text.Contains("----corporate ID ="))
						{
							break;
						}
						// Substring(19) skips the "----corporate ID = " prefix, and the final 4
						// characters are dropped as a trailing suffix. Lines shorter than that
						// throw.
						string value7 = text.Substring(19);
						value7 = value7.Substring(0, value7.Length - 4);
						ushort num4;
						if (ushort.TryParse(value7, out num4))
						{
							currentCorpID = num4;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.RADIO_KEY:
					{
						if (!text.Contains("Key: "))
						{
							break;
						}
						// Substring(5) removes "Key: ". "Not Readable" means a key is set but
						// hidden, so placeholders are stored instead of a value.
						string value8 = text.Substring(5);
						if (value8 == "Not Set")
						{
							currentCryptoOn = 0u;
							currentCryptoHide = 0u;
							currentCryptoKey = "";
							currentPassphrase = "";
						}
						else if (value8 == "Not Readable")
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
							currentCryptoKey = value8;
							currentPassphrase = value8;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.RADIO_CAL:
					{
						if (!text.Contains("key         ="))
						{
							break;
						}
						string[] array17 = text.Split('=');
						int num9;
						// The calibration key must parse as hex, with an optional "0x" prefix.
						// 8193 is 0x2001 in hex. Any other value triggers the calibration warning,
						// and the command still completes.
						if (array17[1].Length < 2 || !int.TryParse(array17[1].Trim().Replace("0x", ""), NumberStyles.HexNumber, null, out num9))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						if (num9 != 8193)
						{
							MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						break;
					}
				case SerialCommand.RADIO_STATS:
					{
						if (text.Contains("Radio Stats Enabled"))
						{
							string[] array31 = text.Split(' ');
							uint num18 = 0u;
							if (!uint.TryParse(array31[array31.Length - 1], out num18))
							{
								break;
							}
							radioStatsConfig.chkRadioStatsEnable.Checked = (1u == num18);
							curCommand = SerialCommand.NONE;
							return;
						}
						if (text.Contains("Radio Stats Interval"))
						{
							string[] array31 = text.Split(' ');
							uint num19 = 0u;
							// The interval is only accepted within 1 to 24. A value outside that
							// range leaves the wait running until the timeout.
							if (!uint.TryParse(array31[array31.Length - 1], out num19) || 0u >= num19 || 24u < num19)
							{
								break;
							}
							radioStatsConfig.tbRadioStatsInterval.Text = num19.ToString();
							curCommand = SerialCommand.NONE;
							return;
						}
						if (!text.Contains("Radio Stats Settings"))
						{
							break;
						}
						string[] array7 = text.Split(' ');
						uint num6 = 0u;
						// The combined settings line is read by word position: the enable flag is
						// word 3 and the interval is word 4. A line with fewer words throws.
						if (uint.TryParse(array7[3], out num6))
						{
							radioStatsConfig.chkRadioStatsEnable.Checked = (1u == num6);
						}
						uint num7 = 0u;
						if (uint.TryParse(array7[4], out num7) && 0u < num7 && 24u >= num7)
						{
							radioStatsConfig.tbRadioStatsInterval.Text = num7.ToString();
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.CHECKIN_INTERVAL:
					{
						if (!text.Contains("Checkin Interval set to"))
						{
							break;
						}
						string[] array22 = text.Split(' ');
						// The count must be exactly six words, with the number as word 4, for
						// example "Checkin Interval set to 300 seconds".
						if (array22.Length != 6)
						{
							break;
						}
						uint num20;
						if (uint.TryParse(array22[4], out num20))
						{
							currentCheckinIntSeconds = num20;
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
						// This assumes "Version" lines contain '='. Without one, array23[1]
						// throws.
						if (curCommand == SerialCommand.SFFS_RADIOUPGRADE && text.Contains("Version"))
						{
							string[] array23 = text.Split('=');
							nfm.fwUpPrompt = array23[1].Trim();
						}
						if (curCommand == SerialCommand.SFFS_APPUPGRADE)
                        {
							if (!text.Contains("Fenletec") || !text.Contains("module"))
							{
								break;
							}
							string[] array24 = text.Split(' ');
							string[] array25 = array24;
							// Each word starting with 'r' is stored as the firmware prompt with
							// its 'r' removed. The last such word wins.
							foreach (string text14 in array25)
							{
								if (text14.StartsWith("r"))
								{
									nfm.fwUpPrompt = text14.TrimStart(new char[] { 'r' });
									curCommand = SerialCommand.NONE;
								}
							}
							return;
						}
						// Other SFFS commands finish on "OK" and abort on "FAILED". Any other line
						// keeps them waiting.
						if (text.Contains("OK"))
						{
							curCommand = SerialCommand.NONE;
							break;
						}
						if (!text.Contains("FAILED"))
						{
							break;
						}
						curCommand = SerialCommand.ABORT;
						break;
					}
				case SerialCommand.SFFS_BLINFO:
					{
						string[] array26 = text.Split('=', ' ');
						if (array26[0] == "BLVER")
						{
							// int.Parse throws if the value after "BLVER=" is not an integer. Any
							// other first reply line also ends the wait, but leaves
							// bootloader_version unchanged.
							bootloader_version = int.Parse(array26[1]);
							curCommand = SerialCommand.NONE;
							// The update check only runs locally, not over a remote configuration
							// link.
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
						if (!text.Contains("Modbus ID set to"))
						{
							break;
						}
						curCommand = SerialCommand.NONE;
						return;
					}
				case SerialCommand.DEVNAME:
					{
						if (!text.Contains("DEVICE NAME set to"))
						{
							break;
						}
						string[] array21 = text.Split(' ');
						// Four words means an empty name, and five means the fifth word is the
						// name. A name containing spaces gives more words, so it is not matched
						// and the wait continues.
						if (array21.Length == 4)
						{
							currentNodeName = "";
							curCommand = SerialCommand.NONE;
						}
						else if (array21.Length == 5)
						{
							currentNodeName = array21[4].Trim();
							curCommand = SerialCommand.NONE;
						}
						break;
					}
				// Unsolicited check-in lines arrive as "key = value" pairs. The order of the
				// StartsWith tests matters where names overlap, for example "low batt" is tested
				// before "battery".
				case SerialCommand.NONE:
				case SerialCommand.CHECKIN:
					{
						string[] array27 = text.Split('=');
						if (array27.Length > 1)
						{
							array27[1] = array27[1].Trim();
							if (array27[0].Contains("Using"))
							{
								uint num21 = unknown_uint;
								if (uint.TryParse(array27[1], out num21))
								{
									currentModbusId = num21;
								}
								else
								{
									currentModbusId = unknown_uint;
								}
							}
							else if (array27[0].Contains("low batt"))
							{
								registerlist.Items[13].SubItems[2].Text = array27[1];
							}
							else if (array27[0].Contains("battery"))
							{
								// The last two characters, a unit suffix, are dropped. A value
								// shorter than two characters throws.
								registerlist.Items[14].SubItems[2].Text = array27[1].Substring(0, array27[1].Length - 2);
							}
							else if (array27[0].StartsWith("distance"))
							{
								float num;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num))
								{
									break;
								}
								DistanceValue = num;
							}
							else if (array27[0].StartsWith("signal_strength"))
							{
								float num2;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num2))
								{
									break;
								}
								SignalStrengthValue = num2;
							}
							else if (array27[0].StartsWith("level"))
							{
								float num3;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num3))
								{
									break;
								}
								LevelValue = num3;
							}
							else if (array27[0].StartsWith("fill_percentage"))
							{
								float num4;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num4))
								{
									break;
								}
								FillPercentageValue = num4;
							}
							else if (array27[0].StartsWith("sensor_status"))
							{
								ushort num4;
								if (!ushort.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num4))
								{
									break;
								}
								SensorStatusValue = num4;
							}
							else if (array27[0].StartsWith("empty_distance"))
							{
								float num5;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num5))
								{
									break;
								}
								EmptyDistanceValue = num5;
							}
							else if (array27[0].StartsWith("span"))
							{
								float num6;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num6))
								{
									break;
								}
								SpanValue = num6;
							}
							else if (array27[0].StartsWith("blocking_distance"))
							{
								float num7;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num7))
								{
									break;
								}
								BlockingDistanceValue = num7;
							}
							else if (array27[0].StartsWith("min_distance"))
							{
								float num8;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num8))
								{
									break;
								}
								Min_Distance = num8;
							}
							else if (array27[0].StartsWith("max_distance"))
							{
								float num9;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num9))
								{
									break;
								}
								Max_Distance = num9;
							}
							else if (array27[0].StartsWith("units"))
							{
								ushort num11;
								if (ushort.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num11))
								{
									SFCore.Level.UNITS value6 = (SFCore.Level.UNITS)num11;
									if (value6 < SFCore.Level.UNITS.INVALID)
									{
										UnitsValue = value6;
									}
								}
								// Without alarm support, "units" is the final field of a check-in.
								// With alarms, "alarm threshold low" plays that role and triggers
								// the register list refresh.
								if (!bAlarmsSupported)
								{
									base.Invoke(new VoidDelegate(FILL_registerList));
									curCommand = SerialCommand.NONE;
									btnUpdateRegisters.Text = "Update Reported Sensor Values";
								}
							}
							else if (array27[0].StartsWith("alarm1"))
							{
								uint num22;
								if (!uint.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num22))
								{
									break;
								}
								currentAlarmHighOn = num22;
							}
							else if (array27[0].StartsWith("alarm2"))
							{
								uint num23;
								if (!uint.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num23))
								{
									break;
								}
								currentAlarmLowOn = num23;
							}
							else if (array27[0].StartsWith("alarm threshold high"))
							{
								float num24;
								if (!float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num24))
								{
									break;
								}
								currentAlarmHiVal = num24;
							}
							else
							{
								if (!array27[0].StartsWith("alarm threshold low"))
								{
									break;
								}
								float num25;
								if (float.TryParse(array27[1], NumberStyles.Number, CultureInfo.InvariantCulture, out num25))
								{
									currentAlarmLowVal = num25;
								}
								// Invoke runs FILL_registerList on the UI thread even when this
								// parser runs on the serial thread.
								base.Invoke(new VoidDelegate(FILL_registerList));
								curCommand = SerialCommand.NONE;
								btnUpdateRegisters.Text = "Update Reported Sensor Values";
							}
							break;
						}
						if (text.Contains("Level Sensor Power"))
						{
							string[] array28 = text.Split(' ');
							// This expects exactly four words, with the state as the fourth, for
							// example "Level Sensor Power On".
							if (array28.Length != 4)
							{
								break;
							}
							if (array28[3].Contains("On"))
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
							if (!text.StartsWith("Checkin Interval set to "))
							{
								break;
							}
							string[] array21 = text.Split(' ');
							if (array21.Length != 6)
							{
								break;
							}
							uint num20;
							if (uint.TryParse(array21[4], out num20))
							{
								currentCheckinIntSeconds = num20;
							}
							curCommand = SerialCommand.NONE;
						}
						break;
					}
			}
		}


		/// <summary>
		/// This retries while the busy dialog is visible, until a send succeeds or the user cancels
		/// or closes it. With no dialog, it tries once. On failure, the pending command is always
		/// cleared so later replies are not misrouted.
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
		/// This blocks for up to timeout seconds, pumping UI messages so the serial handler can run
		/// StringParser and clear curCommand. It returns false when the port is closed, on timeout,
		/// or on ABORT.
		/// </summary>
		public bool SendCommand1(SerialCommand cmd, string cmdstring, int timeout)
		{
			if (serialPort.IsOpen)
			{
				// curCommand is set before sending so the first reply line is routed to the right
				// case.
				DateTime dateTime = DateTime.Now.AddSeconds(timeout);
				curCommand = cmd;
				SendString(cmdstring);
				while (curCommand != SerialCommand.NONE && curCommand != SerialCommand.ABORT)
				{
					// DoEvents lets this busy loop process UI and serial events, which also means
					// re-entrant UI actions can run during the wait.
					Application.DoEvents();
					if (DateTime.Now >= dateTime)
					{
						break;
					}
				}
				if (DateTime.Now >= dateTime || curCommand == SerialCommand.ABORT)
				{
					return false;
				}
				return true;
			}
			return false;
		}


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
