/*
 * Takes one line of a device's serial reply and turns it into form state. StringParser first
 * normalises the line, then lets the shared field curCommand, which records what reply is
 * expected, pick how the text is read. Most branches pick values out of fixed-format text by
 * splitting on '=', ':' or spaces. They store the values in fields such as currentModbusId or
 * currentCheckinIntSeconds, or write them straight into cells of the registerlist and configlist
 * ListViews. A branch sets curCommand back to NONE when the line that ends its reply arrives, or
 * to ABORT on a failure or a device conflict, so the caller must set curCommand before sending
 * each command.
 */
using MindFusion.Diagramming;
using MindFusion.Diagramming.Layout;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmAirQScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
    {
        /// <summary>
        /// Called once per received line. It returns nothing: every result is a side effect on
        /// fields, list cells or menu items. It needs the row layout of registerlist and configlist
        /// that the indices below assume. An exception inside the try blocks that set list cells is
        /// swallowed, but other branches index into split results and lists directly.
        /// </summary>
        void StringParser(string s)
        {
            //parse based on command
            char[] trim = { '\r', '\n' };
            // Space separates the tokens of "... set to N" style replies, which are then read by
            // token position.
            char[] delimiterChars = { ' ' };
            // Colon separates a label from its value in "Label: value" replies such as the gas
            // sensor details and firmware versions.
            char[] delimiterChars2 = { ':' };
            string[] words;
            // Only trailing CR/LF is removed here, so the raw s still holds them for the RETURN
            // check below.
            string st = s.TrimEnd(trim);
            // The '>' prompt character becomes a space and is then trimmed off. For example ">
            // Using ID = 5\r\n" becomes "Using ID = 5" before any matching.
            st = st.Replace('>', ' ');
            st = st.Trim();

            // The vendor check uses the raw line, lowercased, so case does not matter. The
            // "module" check uses the cleaned line.
            if (s.ToLower().Contains("fenletec") || s.ToLower().Contains("lanteria"))
            {
                if (st.ToLower().Contains("module"))
                {
                    // Only one reboot warning form exists at a time. A new one is created only
                    // when none was made yet or the last one was closed.
                    if (rebootWarning == null || rebootWarning.IsDisposed)
                    {
                        rebootWarning = new frmRebootWarning(ToolkitLocale.ProductNames[56], frmRebootWarning.RB_MSG.BATT);
                        rebootWarning.Show();
                        rebootWarning.BringToFront();
                    }
                }
            }
            // In RETURN state, any chunk that holds a CRLF ends the wait and is consumed, so it is
            // never parsed below. The raw s is tested because st has already lost its line ending.
            if (curCommand == SerialCommand.RETURN && s.Contains("\r\n"))
            {
                curCommand = SerialCommand.NONE;
                return;
            }

            // Each case handles only the reply to the command named by curCommand. Lines that
            // match no test in the current case are ignored and leave the state as it is.
            switch (curCommand)
            {

                // NONE and CHECKIN share one parser, so unsolicited "key = value" lines are read
                // even when no command is pending.
                case SerialCommand.NONE:
                case SerialCommand.CHECKIN:
                    // A line counts as a "key = value" pair only if it holds '='. For example
                    // "percent LEL = 12.5" gives words[0] "percent LEL " and words[1] " 12.5",
                    // which is trimmed next.
                    words = st.Split('=');
                    if (words.Length > 1)
                    {
                        words[1] = words[1].Trim();
                        // Keys are matched with Contains in a fixed order, so the first test that
                        // hits wins. For example "low batt" is tested before "battery", so a
                        // low-battery key that also holds "battery" lands in the low-battery row.
                        if (words[0].Contains("Using"))
                        {
                            // 65535 marks an unknown ID. A value that does not parse stores that
                            // marker instead of keeping the old ID.
                            uint id = 65535;
                            if (uint.TryParse(words[1], out id))
                                currentModbusId = id;
                            else
                                currentModbusId = 65535;
                        }
                        else if (words[0].Contains("low batt"))
                        {
                            // Row indices depend on two things. LEL sensors have no concentration
                            // row, which the sensor-type handling removes, so every LEL row sits
                            // one index above the methane one. When the sensor-type register is
                            // supported, an extra row sits before the battery rows and pushes them
                            // down one. For example a methane low-battery value goes to row 10
                            // without that register and to row 11 with it.
                            if (Sensor_Type.LEL == Type)
                            {
                                if (bSensorTypeRegisterSupported)
                                    registerlist.Items[10].SubItems[2].Text = words[1];
                                else
                                    registerlist.Items[9].SubItems[2].Text = words[1];
                            }
                            else
                            {
                                if (bSensorTypeRegisterSupported)
                                    registerlist.Items[11].SubItems[2].Text = words[1];
                                else
                                    registerlist.Items[10].SubItems[2].Text = words[1];
                            }
                        }
                        else if (words[0].Contains("battery"))
                        {
                            // The battery value loses its last two characters before display. For
                            // example a six-character value keeps its first four. The row choice
                            // follows the same offsets as the low-battery row, one index further
                            // down.
                            if (Sensor_Type.LEL == Type)
                            {
                                if (bSensorTypeRegisterSupported)
                                    registerlist.Items[11].SubItems[2].Text = words[1].Substring(0, words[1].Length - 2);
                                else
                                    registerlist.Items[10].SubItems[2].Text = words[1].Substring(0, words[1].Length - 2);
                            }
                            else
                            {
                                if (bSensorTypeRegisterSupported)
                                    registerlist.Items[12].SubItems[2].Text = words[1].Substring(0, words[1].Length - 2);
                                else
                                    registerlist.Items[11].SubItems[2].Text = words[1].Substring(0, words[1].Length - 2);
                            }
                        }
                        else if (words[0].Contains("concentration"))
                        {
                            // Numbers are parsed with the invariant culture, so '.' is always the
                            // decimal mark. A value that does not parse breaks out of the switch
                            // and leaves the row as it was.
                            if (!float.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture, out float val))
                                break;
                            // Concentration is shown only for methane sensors, in row 0, which
                            // holds the concentration row inserted for that type. For LEL sensors
                            // the value is dropped.
                            if (Sensor_Type.METHANE == Type)
                                registerlist.Items[0].SubItems[2].Text = val.ToString();
                        }
                        else if (words[0].Contains("percent LEL"))
                        {
                            // For LEL sensors percent LEL is the first row. For methane it is
                            // second, because the concentration row sits at index 0.
                            if (!float.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture, out float val))
                                break;
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[0].SubItems[2].Text = val.ToString();
                            else
                                registerlist.Items[1].SubItems[2].Text = val.ToString();
                        }
                        else if (words[0].Contains("gas_id"))
                        {
                            // The gas ID is copied as text without parsing, into row 1 for LEL
                            // sensors or row 2 otherwise.
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[1].SubItems[2].Text = words[1];
                            else
                                registerlist.Items[2].SubItems[2].Text = words[1];
                        }
                        else if (words[0].Contains("abs_humidity"))
                        {
                            // Absolute humidity follows the same pattern: invariant-culture parse,
                            // then row 2 for LEL sensors or row 3 otherwise.
                            if (!float.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture, out float val))
                                break;
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[2].SubItems[2].Text = val.ToString();
                            else
                                registerlist.Items[3].SubItems[2].Text = val.ToString();
                        }
                        else if (words[0].Contains("rel_humidity"))
                        {
                            // Relative humidity follows the same pattern, one row further down:
                            // row 3 for LEL sensors or row 4 otherwise.
                            if (!float.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture, out float val))
                                break;
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[3].SubItems[2].Text = val.ToString();
                            else
                                registerlist.Items[4].SubItems[2].Text = val.ToString();
                        }
                        else if (words[0].Contains("temperature_degC"))
                        {
                            // Temperature goes to row 4 for LEL sensors or row 5 otherwise, and is
                            // skipped when it does not parse.
                            if (!float.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture, out float val))
                                break;
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[4].SubItems[2].Text = val.ToString();
                            else
                                registerlist.Items[5].SubItems[2].Text = val.ToString();
                        }
                        else if (words[0].Contains("pressure_kPa"))
                        {
                            // Pressure goes to row 5 for LEL sensors or row 6 otherwise.
                            if (!float.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture, out float val))
                                break;
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[5].SubItems[2].Text = val.ToString();
                            else
                                registerlist.Items[6].SubItems[2].Text = val.ToString();
                        }
                        else if (words[0].Contains("sensor_status"))
                        {
                            // Sensor status is stored as raw text, in row 6 or row 7.
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[6].SubItems[2].Text = words[1];
                            else
                                registerlist.Items[7].SubItems[2].Text = words[1];
                        }
                        else if (words[0].Contains("alarm1"))
                        {
                            // The alarm1 state is stored as raw text, in row 7 or row 8.
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[7].SubItems[2].Text = words[1];
                            else
                                registerlist.Items[8].SubItems[2].Text = words[1];
                        }
                        else if (words[0].Contains("alarm threshold high"))
                        {
                            // The high threshold fills row 8 or row 9 only if it parses. The
                            // end-of-reply handling after this block still runs when it does not.
                            if (float.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture, out float val))
                            {
                                if (Sensor_Type.LEL == Type)
                                    registerlist.Items[8].SubItems[2].Text = val.ToString();
                                else
                                    registerlist.Items[9].SubItems[2].Text = val.ToString();
                            }

                            // With the sensor-type register, one more line ("sensor_type")
                            // follows, so the read stays open. Without it, this threshold line is
                            // the last of the register dump.
                            if (bSensorTypeRegisterSupported) break;

                            // Ending the read here returns to NONE and restores the update button
                            // caption, which the code that starts a register read presumably
                            // changes.
                            curCommand = SerialCommand.NONE;
                            btnUpdateRegisters.Text = "Update Reported Sensor Values";
                        }
                        else if (words[0].Contains("sensor_type"))
                        {
                            // The sensor_type line always closes the register dump. Its row is 9
                            // for LEL sensors and 10 otherwise, which is the slot the battery rows
                            // shift away from.
                            if (Sensor_Type.LEL == Type)
                                registerlist.Items[9].SubItems[2].Text = words[1].Trim();
                            else
                                registerlist.Items[10].SubItems[2].Text = words[1].Trim();

                            curCommand = SerialCommand.NONE;
                            btnUpdateRegisters.Text = "Update Reported Sensor Values";
                        }
                    }
                    else if (st.StartsWith("Checkin Interval set to "))
                    {
                        // The reply is expected to be exactly six space-separated tokens, with the
                        // number as the fifth. A line with extra spaces yields more tokens and is
                        // skipped without changing the state.
                        words = st.Split(delimiterChars);
                        if (words.Length != 6)
                            break;
                        // If the number does not parse, the interval keeps its old value, but the
                        // reply still ends.
                        if (uint.TryParse(words[4], out uint chk))
                            currentCheckinIntSeconds = chk;
                        curCommand = SerialCommand.NONE;
                    }
                    else if (st.StartsWith("Gas Sensor Serial Num: "))
                    {
                        // A value that itself holds ':' splits into more than two parts and is
                        // skipped. The same rule holds for every "Gas Sensor ..." line below.
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        // The try/catch keeps a missing configlist row from stopping the parse.
                        // The field Serial is assigned before the cell, so it is set even if the
                        // cell write throws.
                        try
                        {
                            Serial = words[1].Trim();
                            configlist.Items[9].SubItems[1].Text = Serial.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor Cal Date: "))
                    {
                        // The calibration date goes to configlist row 12. Rows 6 to 12 of
                        // configlist hold, in order, the SW, HW and protocol versions, serial,
                        // SKU, manufacture date and calibration date.
                        words = st.Split(delimiterChars2);
                        try
                        {
                            Calibration_Date = words[1].Trim();
                            configlist.Items[12].SubItems[1].Text = Calibration_Date.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor Mfg Date: "))
                    {
                        // The manufacture date is shown in configlist row 11 and kept in
                        // Manufacture_Date.
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            Manufacture_Date = words[1].Trim();
                            configlist.Items[11].SubItems[1].Text = Manufacture_Date.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor SW Version: "))
                    {
                        // The gas sensor firmware version goes to configlist row 6.
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            SW_Version = words[1].Trim();
                            configlist.Items[6].SubItems[1].Text = SW_Version.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor HW Version: "))
                    {
                        // The gas sensor hardware version goes to configlist row 7.
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            HW_Version = words[1].Trim();
                            configlist.Items[7].SubItems[1].Text = HW_Version.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor Proto Version: "))
                    {
                        // The protocol version goes to configlist row 8.
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            Protocol_Version = words[1].Trim();
                            configlist.Items[8].SubItems[1].Text = Protocol_Version.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor Type: "))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            // The type is read as a hex byte, so "0A" becomes 10 before the cast
                            // to Sensor_Type. Text that is not hex throws, and the catch below
                            // then leaves Detected and every row untouched.
                            Sensor_Type type = (Sensor_Type)Convert.ToByte(words[1].Trim(), 16);

                            // Rows 4 and 5 of configlist show the detection state and the raw type
                            // code. They are written on every type line, even when the type did
                            // not change.
                            Detected = true;
                            configlist.Items[5].SubItems[1].Text = words[1].Trim();
                            configlist.Items[4].SubItems[1].Text = "Detected";
                            configlist.Items[4].SubItems[1].ForeColor = Color.Green;

                            // The alarm settings are reset only when the reported type differs
                            // from the stored one, so a repeated type line keeps the user's alarm
                            // values. Switching to LEL forces continuous sampling and disables the
                            // emissions option.
                            if (type != Type)
                            {
                                Type = type;

                                currentAlarmHiVal = 0;
                                currentAlarmHighOn = 0;
                                FILL_alarmHiVal();

                                if (Sensor_Type.LEL == Type)
                                {
                                    btnGasConfigureContinuous.Checked = true;
                                    btnGasConfigureEmissions.Enabled = false;
                                    chkbxAlarmHi.Text = "High Concentration Alarm (%LEL)";
                                }
                                else
                                {
                                    btnGasConfigureEmissions.Enabled = true;
                                    chkbxAlarmHi.Text = "High Concentration Alarm (ppm)";
                                }
                            }

                            // FindItemWithText does a prefix search that includes subitems. The
                            // short text therefore finds the threshold row whatever unit its label
                            // ends in, and the two longer searches tell which unit label it has
                            // now.
                            ListViewItem alarmItem = registerlist.FindItemWithText("Alarm High Threshold");
                            bool bPPM = registerlist.FindItemWithText("Alarm High Threshold (ppm)") != null;
                            bool bLEL = registerlist.FindItemWithText("Alarm High Threshold (% LEL)") != null;

                            if (alarmItem != null)
                            {
                                int alarmIdx = registerlist.Items.IndexOf(alarmItem);
                                // The label is rewritten only when its unit disagrees with the
                                // sensor type, so a matching label is left alone.
                                if (Sensor_Type.LEL == Type && bPPM)
                                    registerlist.Items[alarmIdx].SubItems[1].Text = "Alarm High Threshold (% LEL)";
                                else if (Sensor_Type.METHANE == Type && bLEL)
                                    registerlist.Items[alarmIdx].SubItems[1].Text = "Alarm High Threshold (ppm)";
                            }

                            // This removal or insertion is what keeps the one-row offset between
                            // LEL and methane layouts used above. For example, after a switch from
                            // LEL to methane, percent LEL moves from row 0 to row 1.
                            ListViewItem concItem = registerlist.FindItemWithText("Concentration (ppm)");

                            if (Sensor_Type.LEL == Type && concItem != null)
                            {
                                registerlist.Items.RemoveAt(concItem.Index);
                            }
                            else if (Sensor_Type.METHANE == Type && concItem == null)
                            {
                                // The new row shows the register range in column 0, the label in
                                // column 1 and "Unknown" as its value until a concentration line
                                // arrives.
                                ListViewItem conc = new ListViewItem("3000-3001");
                                conc.SubItems.Add("Concentration (ppm)");
                                conc.SubItems.Add("Unknown");
                                registerlist.Items.Insert(0, conc);
                            }

                            // The columns are sized first to their content and then to their
                            // header text.
                            registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor SKU: "))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            SKU = words[1].Trim();
                            configlist.Items[10].SubItems[1].Text = SKU.ToString();
                        }
                        catch { }
                    }
                    // Whichever branch ran, the NONE/CHECKIN case ends here. Only the interval,
                    // threshold and sensor_type lines change curCommand.
                    break;

                case SerialCommand.PROGRAM_MODE:
                    // Entering program mode is confirmed by a single line, and any other text is
                    // ignored while waiting.
                    if (st.Contains("PROGRAM MODE"))
                    {
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.PROGRAM_WAIT:
                    // The expected reply is five tokens with the wait time last. For example "Wait
                    // time set to 65535" has 65535 as its fifth token, which selects continuous
                    // sampling, and any other number selects emissions mode.
                    if (st.Contains("Wait time set to"))
                    {
                        words = st.Split(delimiterChars);
                        if (words.Length != 5)
                            break;
                        if (uint.TryParse(words[4], out uint waittime))
                        {
                            if (65535 == waittime)
                                Mode = frmAirQScout.Sampling_Mode.CONTINUOUS;
                            else
                                Mode = frmAirQScout.Sampling_Mode.EMMISIONS;
                        }
                        // The reply ends even if the number failed to parse, so Mode keeps its old
                        // value then.
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                // The info reply spans many lines. Each is matched in turn, and only the radio
                // firmware line ends the state.
                case SerialCommand.INFO:

                    // The vendor name after the colon is passed to the locale helper, which is
                    // given the form itself as well.
                    if (st.Contains("Vendor"))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        //get vendor code             
                        ToolkitLocale.HandleVendorName(this, words[1].Trim());
                    }
                    else if (st.Contains("Strap Code") && foundBadFirmware)
                    {
                        words = st.Split(delimiterChars2);

                        // The reply is rejected only when the code parses and is not 8. A code of
                        // 8, or text that does not parse, leaves the session running.
                        if (!(int.TryParse(words[1].Trim(), out int code) && code != 8))
                            break;

                        // ABORT is set before the modal box, so the state already shows the
                        // conflict while the message is open.
                        curCommand = SerialCommand.ABORT;
                        string msg = "A different device type has been detected: please confirm that the connected device is an AirQ Scout.";
                        string cap = "Device Type Conflict";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBoxIcon icon = MessageBoxIcon.Warning;
                        MessageBox.Show(msg, cap, buttons, icon);
                        break;
                    }
                    else if (st.Contains("Device Name"))
                    {
                        // The device name is split again on spaces. The first token must be the
                        // expected product family, and the second token decides the model.
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        string[] tmp = words[1].Trim().Split(delimiterChars);
                        // A wrong family aborts with the same warning as the strap-code check.
                        if (tmp[0] != "SENTINEL")
                        {
                            curCommand = SerialCommand.ABORT;
                            string msg = "A different device type has been detected: please confirm that the connected device is an AirQ Scout.";
                            string cap = "Device Type Conflict";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            MessageBoxIcon icon = MessageBoxIcon.Warning;
                            MessageBox.Show(msg, cap, buttons, icon);
                        }
                        else if (tmp[1] != "AIRQ")
                        {
                            foundBadFirmware = true;
                        }
                        else if (tmp[1] == "AIRQ")
                        {
                            // Only a matching model writes the product name into configlist row 0.
                            configlist.Items[0].SubItems[1].Text = ToolkitLocale.ProductNames[56];
                        }
                    }
                    else if (st.Contains("AP Firmware"))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        words[1] = words[1].Trim();
                        // A leading 'r' is cut from the version string, so a reply like r3.1 is
                        // shown and parsed as 3.1. decimal.TryParse here uses the invariant culture.
                        words[1] = words[1].TrimStart('r');
                        // Row 1 holds the AP firmware version. Engineering revision text may later
                        // be appended to it.
                        configlist.Items[1].SubItems[1].Text = words[1];
                        if (!decimal.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal num))
                            break;
                        curAPversion = num;
                        // The revision is cleared whenever a new AP version arrives, so it is
                        // never left over from an earlier reply.
                        curEngrRevison = 0;
                    }
                    else if (st.Contains("Engr. Revision"))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        words[1] = words[1].Trim();
                        // The revision is appended with a dot. For example "3.1" followed by
                        // revision "4" shows as "3.1.4", while curAPversion stays 3.1 and
                        // curEngrRevison becomes 4.
                        configlist.Items[1].SubItems[1].Text += '.' + words[1];
                        if (!decimal.TryParse(words[1], out decimal ernum))
                            break;
                        curEngrRevison = ernum;
                    }
                    else if (st.StartsWith("Gas Sensor Serial Num: "))
                    {
                        // The gas sensor lines inside the info reply write the same fields and
                        // configlist rows as in the NONE/CHECKIN case.
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            Serial = words[1].Trim();
                            configlist.Items[9].SubItems[1].Text = Serial.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor Cal Date: "))
                    {
                        words = st.Split(delimiterChars2);
                        try
                        {
                            Calibration_Date = words[1].Trim();
                            configlist.Items[12].SubItems[1].Text = Calibration_Date.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor Mfg Date: "))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            Manufacture_Date = words[1].Trim();
                            configlist.Items[11].SubItems[1].Text = Manufacture_Date.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor SW Version: "))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            SW_Version = words[1].Trim();
                            configlist.Items[6].SubItems[1].Text = SW_Version.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor HW Version: "))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            HW_Version = words[1].Trim();
                            configlist.Items[7].SubItems[1].Text = HW_Version.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor Proto Version: "))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            Protocol_Version = words[1].Trim();
                            configlist.Items[8].SubItems[1].Text = Protocol_Version.ToString();
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor Type: "))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            // The type handling repeats the check-in version: a hex parse, the
                            // alarm reset on a change, the unit relabel and the concentration row
                            // added or removed.
                            Sensor_Type type = (Sensor_Type)Convert.ToByte(words[1].Trim(), 16);

                            Detected = true;
                            configlist.Items[5].SubItems[1].Text = words[1].Trim();
                            configlist.Items[4].SubItems[1].Text = "Detected";
                            configlist.Items[4].SubItems[1].ForeColor = Color.Green;

                            if (type != Type)
                            {
                                Type = type;

                                currentAlarmHiVal = 0;
                                currentAlarmHighOn = 0;
                                FILL_alarmHiVal();

                                if (Sensor_Type.LEL == Type)
                                {
                                    btnGasConfigureContinuous.Checked = true;
                                    btnGasConfigureEmissions.Enabled = false;
                                    chkbxAlarmHi.Text = "High Concentration Alarm (%LEL)";
                                }
                                else
                                {
                                    btnGasConfigureEmissions.Enabled = true;
                                    chkbxAlarmHi.Text = "High Concentration Alarm (ppm)";
                                }
                            }

                            ListViewItem alarmItem = registerlist.FindItemWithText("Alarm High Threshold");
                            bool bPPM = registerlist.FindItemWithText("Alarm High Threshold (ppm)") != null;
                            bool bLEL = registerlist.FindItemWithText("Alarm High Threshold (% LEL)") != null;

                            if (alarmItem != null)
                            {
                                int alarmIdx = registerlist.Items.IndexOf(alarmItem);
                                if (Sensor_Type.LEL == Type && bPPM)
                                    registerlist.Items[alarmIdx].SubItems[1].Text = "Alarm High Threshold (% LEL)";
                                else if (Sensor_Type.METHANE == Type && bLEL)
                                    registerlist.Items[alarmIdx].SubItems[1].Text = "Alarm High Threshold (ppm)";
                            }

                            ListViewItem concItem = registerlist.FindItemWithText("Concentration (ppm)");

                            if (Sensor_Type.LEL == Type && concItem != null)
                            {
                                registerlist.Items.RemoveAt(concItem.Index);
                            }
                            else if (Sensor_Type.METHANE == Type && concItem == null)
                            {
                                ListViewItem conc = new ListViewItem("3000-3001");
                                conc.SubItems.Add("Concentration (ppm)");
                                conc.SubItems.Add("Unknown");
                                registerlist.Items.Insert(0, conc);
                            }

                            registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            registerlist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                        }
                        catch { }
                    }
                    else if (st.StartsWith("Gas Sensor SKU: "))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        try
                        {
                            SKU = words[1].Trim();
                            configlist.Items[10].SubItems[1].Text = SKU.ToString();
                        }
                        catch { }
                    }
                    else if (st.Contains("Gas Sensor Not Detected!"))
                    {
                        // Status 128 is stored together with the red "Not Detected" label in
                        // configlist row 4.
                        Detected = false;
                        Status = 128;

                        configlist.Items[4].SubItems[1].Text = "Not Detected";
                        configlist.Items[4].SubItems[1].ForeColor = Color.Red;
                    }
                    else if (st.Contains("Radio Firmware"))
                    {
                        words = st.Split(delimiterChars2);
                        if (words.Length != 2)
                            break;
                        words[1] = words[1].Trim();
                        // A leading 'r' is cut before parsing, as for the AP version. If parsing
                        // fails, num stays 0, which is then shown and treated as firmware below
                        // 2.5.
                        words[1] = words[1].TrimStart('r');
                        decimal.TryParse(words[1], NumberStyles.Number, CultureInfo.InvariantCulture,out decimal num);
                        string vers = num.ToString(CultureInfo.InvariantCulture);
                        // Values of 128 or more carry a sleep flag. Subtracting 128 gives the real
                        // version, so "r130.5" shows as "2.5 (sleeping)". The comparison with 2.5
                        // below uses this reduced value.
                        if (num >= 128)
                        {
                            num -= 128;
                            vers = num.ToString(CultureInfo.InvariantCulture) +" (sleeping)";
                        }
                        configlist.Items[2].SubItems[1].Text = vers;

                        //CHECK IF PRE encryption firmware
                        if (num < 2.5m)
                        {
                            encryption_supported = false;
                            cryptoOn.Checked = false;
                            cryptoOn.Enabled = false;
                        }
                        // Version-dependent flags are set before the state returns to NONE, which
                        // ends the whole info reply.
                        setVersionDependentFlags();
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                case SerialCommand.CHECKIN_INTERVAL:
                    // This is the same six-token format as the check-in branch, with the interval
                    // as the fifth token.
                    if (st.Contains("Checkin Interval set to"))
                    {
                        words = st.Split(delimiterChars);
                        if (words.Length != 6)
                            break;
                        if (uint.TryParse(words[4], out uint tmp))
                            currentCheckinIntSeconds = tmp;
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.SENSOR:
                    // Any line at all ends a sensor command, so its text is never read.
                    curCommand = SerialCommand.NONE;
                    break;
                case SerialCommand.ID:
                    // The ID change is confirmed by text only. The new ID itself is not read here.
                    if (st.Contains("Modbus ID set to"))
                    {
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.DEVNAME:
                    if (st.Contains("DEVICE NAME set to"))
                    {
                        words = st.Split(delimiterChars);
                        // Four tokens ("DEVICE NAME set to") mean the name was cleared. Five mean
                        // the fifth token is the name. Any other count, such as a name with
                        // spaces, leaves curCommand waiting.
                        if (words.Length == 4)
                        {
                            currentNodeName = "";
                            curCommand = SerialCommand.NONE;
                        }
                        else if (words.Length == 5)
                        {
                            currentNodeName = words[4].Trim();
                            curCommand = SerialCommand.NONE;
                        }
                    }
                    break;

                case SerialCommand.LIST:
                    //WAIT TIMES
                    if (st.Contains("current wait time is"))
                    {
                        // The wait-time line is expected to be seven tokens with the value as the
                        // fifth. The same 65535 rule picks continuous or emissions mode, and the
                        // reply stays open for the node-ID line.
                        words = st.Split(delimiterChars);
                        if (words.Length != 7)
                            break;
                        if (uint.TryParse(words[4], out uint waittime))
                        {
                            if (65535 == waittime)
                            {
                                Mode = frmAirQScout.Sampling_Mode.CONTINUOUS;
                            }
                            else
                            {
                                Mode = frmAirQScout.Sampling_Mode.EMMISIONS;
                            }
                        }
                    }
                    //ID
                    else if (st.Contains("current node ID"))
                    {
                        //parse 
                        words = st.Split(delimiterChars);
                        // The node ID is the fourth of exactly four tokens. This line ends the
                        // listing, and a value that does not parse stores the 65535 marker.
                        if (words.Length != 4)
                            break;
                        uint id = 65535;
                        if (uint.TryParse(words[3], out id))
                            currentModbusId = id;
                        else
                            currentModbusId = 65535;
                        curCommand = SerialCommand.NONE;
                    }
                    else if (st.Contains("Invalid Modbus ID needs to be in the range of 1-240"))
                    {
                        // A range-error reply also ends the listing and marks the ID as unknown.
                        currentModbusId = 65535;
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.SENSOR_ALARM1:
                    // "Alarm1: " is eight characters, so Substring(8) is the value that follows.
                    // "Disabled" clears the value and the on-flag.
                    if (st.Contains("Alarm1: "))
                    {
                        if (st.Contains("Disabled"))
                        {
                            currentAlarmHiVal = 0;
                            currentAlarmHighOn = 0;
                        }
                        else if (float.TryParse(st.Substring(8), NumberStyles.Number, CultureInfo.InvariantCulture, out float hi))
                        {
                            currentAlarmHiVal = hi;
                            currentAlarmHighOn = 1;
                        }
                        else
                        {
                            // Text that is neither "Disabled" nor a number stores unknown_float
                            // and the 65535 marker as the on-flag.
                            currentAlarmHiVal = unknown_float;
                            currentAlarmHighOn = 65535;
                        }
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                case SerialCommand.RADIO:
                    // "NOT CONNECTED" is tested before "CONNECTED" because it contains it. Without
                    // this order a lost link would read as connected.
                    if (st.Contains("NOT CONNECTED"))
                    {
                        radioStateMenuItem.Text = "Disconnected";
                        radioStateMenuItem.ForeColor = Color.Red;
                        radioStateMenuItem.BackColor = SystemColors.Control;
                        curCommand = SerialCommand.NONE;
                        // The auto-refresh timer is restarted as a one-shot timer that fires after
                        // 15 seconds, in place of whatever interval it had.
                        autoRefreshTimer.Stop();
                        autoRefreshTimer.Interval = 15000;
                        autoRefreshTimer.AutoReset = false;
                        autoRefreshTimer.Start();
                        bRadioDisconnected = true;
                    }
                    else if (st.Contains("RSSI="))
                    {
                        words = st.Split('=');
                        // RSSI must fit a signed byte, -128 to 127, or the line is skipped. The
                        // RSSI line does not end the radio state.
                        if (words.Length != 2 || !sbyte.TryParse(words[1], out sbyte rssi)) break;
                        radioStateMenuItem.ForeColor = SystemColors.ControlText;
                        // Signal colours: -75 dBm or better is green, -76 to -90 is yellow, and
                        // weaker is red. For example -80 shows yellow.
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
                    else if (st.Contains("CONNECTED"))
                    {
                        // A plain "CONNECTED" line overwrites the label only while it still reads
                        // "Unknown", so an RSSI reading is not replaced. It also ends the radio
                        // state.
                        if (radioStateMenuItem.Text == "Unknown")
                        {
                            radioStateMenuItem.Text = "Connected";
                            radioStateMenuItem.ForeColor = SystemColors.ControlText;
                            radioStateMenuItem.BackColor = Color.LawnGreen;
                            if (bRadioDisconnected)// if the radio was previously disconnected we need to update the stats
                            {
                                bRadioDisconnected = false;
                                bRepeaterRadioAccepted = false;
                            }
                        }
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                case SerialCommand.RADIO_SHOW:
                    // The radio settings dump spans several lines, and each updates one field. The
                    // uart1_baud line ends it.
                    if (st.Contains("Radio group select"))
                    {
                        uint radioGroup = 65535;
                        words = st.Split(delimiterChars);
                        // The group number is read as the fourth space-separated token, and 65535
                        // marks a value that does not parse.
                        if (uint.TryParse(words[3], out radioGroup))
                            currentRadioGroup = radioGroup;
                        else
                            currentRadioGroup = 65535;
                    }
                    else if (st.Contains("radio_mode ="))
                    {
                        words = st.Split('=');
                        if (words.Length != 2)
                            break;
                        words[1] = words[1].Trim();
                        // TryParse writes 0 into radioMode when the value does not parse.
                        uint.TryParse(words[1], out radioMode);
                    }
                    else if (st.Contains("node_address ="))
                    {
                        words = st.Split('=');
                        if (words.Length != 2)
                            break;
                        words[1] = words[1].Trim();
                        // The node address is copied as text into configlist row 3.
                        configlist.Items[3].SubItems[1].Text = words[1];
                    }
                    else if (st.Contains("corporate ID ="))
                    {
                        words = st.Split('=');
                        if (words.Length != 2)
                            break;
                        words[1] = words[1].Trim();
                        if (!ushort.TryParse(words[1], out ushort cID))
                            break;
                        currentCorpID = cID;
                    }
                    else if (st.Contains("network ="))
                    {
                        words = st.Split('=');
                        if (words.Length != 2)
                            break;
                        words[1] = words[1].Trim();
                        // Trailing dashes are cut before parsing the network number.
                        words[1] = words[1].TrimEnd('-');
                        uint radio_network = 0;
                        if (!uint.TryParse(words[1], out radio_network))
                            break;
                        uint networkIndex = 65535;
                        // The network number is mapped onto a combo box index. For example 18
                        // gives (18 - 16) % 8 = 2, and 24 gives 0. An index outside the box's
                        // items stores 65535.
                        networkIndex = (radio_network - 16) % 8;
                        if (networkIndex >= 0 && networkIndex < cbRadioNetwork.Items.Count)
                            currentNetworkIndex = networkIndex;
                        else
                            currentNetworkIndex = 65535;
                    }
                    else if (st.Contains("uart1_baud ="))
                    {
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                case SerialCommand.RADIO_MODE:
                    // The mode change is confirmed by text only.
                    if (st.Contains("----mode ="))
                    { curCommand = SerialCommand.NONE; }
                    break;

                case SerialCommand.RADIO_CAL:
                    if (st.Contains("key         ="))
                    {
                        //[\r][\n]rt60t         =0x2002[\r][\n]gui_rgn_m  =0x004[\r][\n]gui_db_hi  =0x0640[\r][\n]key         =0x%.[\r][\n]
                        words = st.Split('=');
                        // The value after '=' is read as hex once "0x" is removed. Text that is
                        // too short or not hex breaks out and leaves the state waiting.
                        if (words[1].Length < 2 || !(int.TryParse(words[1].Trim().Replace("0x", ""), NumberStyles.HexNumber, null, out int caltest)))
                            break;
                        curCommand = SerialCommand.NONE;

                        // 0x2001 counts as calibrated. Any other parsed key value shows the
                        // calibration warning.
                        if (caltest == 0x2001) //if calibrated, msg is 'key = 0x2001'
                        { }
                        else //if not calibrated, msg is 'key = 0x%.'
                        {
                            MessageBox.Show("Radio is not calibrated!\nPerform calibration.", "Radio Not Calibrated", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;
                case SerialCommand.RADIO_STATS:
                    if (st.Contains("Radio Stats Enabled"))
                    {
                        words = st.Split(delimiterChars);
                        // The last token is the enabled flag, and only 1 ticks the box.
                        if (!uint.TryParse(words[words.Length - 1], out uint enabled)) break;
                        radioStatsConfig.chkRadioStatsEnable.Checked = 1 == enabled;
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (st.Contains("Radio Stats Interval"))
                    {
                        words = st.Split(delimiterChars);
                        // Intervals are accepted only from 1 to 24. Anything else is skipped and
                        // keeps the state waiting.
                        if (!uint.TryParse(words[words.Length - 1], out uint interval) || 0 >= interval || 24 < interval) break;
                        radioStatsConfig.tbRadioStatsInterval.Text = interval.ToString();
                        curCommand = SerialCommand.NONE;
                        break;
                    }
                    else if (st.Contains("Radio Stats Settings"))
                    {
                        // The combined settings line carries the flag as the fourth token and the
                        // interval as the fifth, with the same 1 to 24 range. It ends the state
                        // even if either value fails to parse.
                        words = st.Split(delimiterChars);

                        if (uint.TryParse(words[3], out uint enable))
                            radioStatsConfig.chkRadioStatsEnable.Checked = 1 == enable;
                        if (uint.TryParse(words[4], out uint intv) && 0 < intv && 24 >= intv)
                            radioStatsConfig.tbRadioStatsInterval.Text = intv.ToString();
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.RADIO_CORPID:
                    if (st.Contains("----corporate ID ="))
                    {
                        // Substring(19) skips the 18-character "----corporate ID =" prefix and one
                        // more character, and the last four characters are then cut off. For
                        // example "----corporate ID = 1234----" leaves "1234".
                        string t = st.Substring(19);
                        t = t.Substring(0, t.Length - 4);
                        if (ushort.TryParse(t, out ushort cid))
                            currentCorpID = cid;
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.RADIO_KEY:
                    if (st.Contains("Key: "))
                    {
                        // "Key: " is five characters, and the text after it selects one of three
                        // states: no key, a key set but hidden, or the key itself.
                        string t = st.Substring(5);
                        if (t == "Not Set")
                        {
                            currentCryptoOn = 0;
                            currentCryptoHide = 0;
                            currentCryptoKey = "";
                            currentPassphrase = "";
                        }
                        else if (t == "Not Readable")
                        {
                            currentCryptoOn = 1;
                            currentCryptoHide = 1;
                            // A hidden key keeps encryption on and stores a placeholder in place
                            // of the key and passphrase.
                            currentCryptoKey = "<not shown>";
                            currentPassphrase = "<not shown>";
                        }
                        else
                        {
                            // A readable key is stored as both the key and the passphrase.
                            currentCryptoOn = 1;
                            currentCryptoHide = 0;
                            currentCryptoKey = t;
                            currentPassphrase = t;
                        }
                        curCommand = SerialCommand.NONE;
                    }
                    break;
                case SerialCommand.RADIO_GROUP:
                case SerialCommand.RADIO_NETWORK:
                    // Group and network changes share one confirmation line.
                    if (st.Contains("----network group ="))
                    {
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                case SerialCommand.SFFS_CREATE:
                case SerialCommand.SFFS_WRITE:
                case SerialCommand.SFFS_BOOTUPGRADE:
                case SerialCommand.SFFS_APPUPGRADE:
                case SerialCommand.SFFS_RADIOUPGRADE:
                case SerialCommand.SFFS_ERASE:
                case SerialCommand.SFFS_WRITE_DATA:
                case SerialCommand.SFFS_CHECKFILE:
                    // During a radio upgrade, a "Version" line supplies the prompt text shown by
                    // nfm. The OK/FAILED check below still runs.
                    if (curCommand == SerialCommand.SFFS_RADIOUPGRADE)
                    {
                        if (st.Contains("Version"))
                        {
                            words = st.Split('=');
                            nfm.fwUpPrompt = words[1].Trim();
                        }
                    }

                    if (curCommand == SerialCommand.SFFS_APPUPGRADE)
                    {
                        // During an app upgrade, the vendor line naming a module holds the version
                        // as a token starting with 'r'. That token, without the 'r', becomes the
                        // prompt and ends the state.
                        if (st.Contains("Fenletec") && st.Contains("module"))
                        {
                            words = st.Split(delimiterChars);

                            foreach(string l in words)
                            {
                                if (l.StartsWith("r"))
                                {
                                    nfm.fwUpPrompt = l.TrimStart('r');
                                    curCommand = SerialCommand.NONE;
                                }
                            }
                        }
                        // For app upgrades the OK/FAILED check below is skipped, so only the
                        // version line can end the state.
                        break;
                    }

                    // "OK" is tested first, so a line that holds both words counts as success.
                    // Lines with neither keep the file-system command waiting.
                    if (st.Contains("OK"))
                        curCommand = SerialCommand.NONE;
                    else if (st.Contains("FAILED"))
                        curCommand = SerialCommand.ABORT;
                    break;

                case SerialCommand.SFFS_BLINFO:
                    // Splitting on '=' and space turns "BLVER=12" into "BLVER" and "12".
                    words = st.Split('=', ' ');
                    if (words[0] == "BLVER")
                    {
                        // The bootloader version is parsed without TryParse, so text that is not a
                        // number throws out of this method.
                        bootloader_version = Int32.Parse(words[1]);
                        curCommand = SerialCommand.NONE;

                        //check for BL upgrade
                        if (!bRemoteConfig)
                            blUpdateAvailable.Visible = frmMain.checkforMainboardUpdate("sentinel_bootloader", bootloader_version, false);
                    }
                    else
                    {
                        // Any other first line also ends the bootloader query, with the version
                        // left unchanged.
                        curCommand = SerialCommand.NONE;
                    }
                    break;

                // States with no parser here ignore every line.
                default:
                    break;
            }
        }
    }
}
