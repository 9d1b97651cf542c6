/*
 * Lets the user edit a level sensor's settings, colours the edit boxes by whether they are valid
 * and whether they differ from the values the device reported, and sends each setting to the
 * device as an over-the-air SET_PARAM frame. Each RC_Set* method follows the same steps: pack a
 * tag byte and a value into a payload, increment seqnum, clear the packet masks, record
 * curOtaCommand, then call theParent.SendConfigRequest with ParseConfigResponse as the response
 * handler. ParseConfigResponse accepts only frames that echo the current seqnum and picks a branch
 * by curOtaCommand. For reads it uses parseTag to walk the tag/value payload into the current*
 * fields, which the change checks then compare against. Every successful write is added to
 * changeLog, which confirmChanges shows to the user before the log is cleared.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;

using SFCore;

namespace SyreMex
{
    public partial class frmLevelScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
    {
        #region Page Change Logger

        /// <summary>
        /// Replaces changeLog with a new empty list, dropping any entries not yet confirmed.
        /// changeLog must exist before confirmChanges or any RC_Set* method runs, because they read
        /// it or add to it without a null check.
        /// </summary>
        public void init_changelog()
        {
            changeLog = new ArrayList();
        }
        /// <summary>
        /// Returns true with no prompt when nothing was logged. Otherwise it lists every logged
        /// change under the current parent Modbus ID and asks Yes/No. Yes clears the log and
        /// returns true; No keeps the entries and returns false, so the same list appears again
        /// next time. For example, two entries give a body with "- Set Span to 2.5" and a second
        /// dash line, followed by the question.
        /// </summary>
        public bool confirmChanges()
        {
            if (changeLog.Count != 0)
            {
                string logmesg = "The following configuration changes have been made to Modbus ID "
                    + theParent.ConfigModbusID.ToString() + ":\n\n";
                foreach (string mesg in changeLog)
                {
                    logmesg = logmesg + "- " + mesg + "\n";
                }
                logmesg += "\nWould you like to continue?";

                // Button2 makes No the default button, so pressing Enter declines instead of
                // confirming the changes.
                if (DialogResult.Yes == MessageBox.Show(logmesg, "Confirm Configuration Changes",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                { init_changelog(); return true; }
                else return false;
            }
            return true;
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Keeps the high-alarm box in step with its checkbox. When checked, the box is enabled and
        /// either emptied (if hasAlarmHighOnChanged reports a change) so the user must type a
        /// threshold, or refilled with the device's currentAlarmHiVal. When unchecked it is
        /// disabled and shows the "Disabled" sentinel.
        /// </summary>
        private void alarmHi_CheckedChanged(object sender, EventArgs e)
        {
            alarmHiVal.Enabled = chkbxAlarmHi.Checked;
            if (chkbxAlarmHi.Checked)
            {
                if (this.hasAlarmHighOnChanged())
                {
                    // An empty box fails isAlarmHiValValid, so the box is marked red until a
                    // number is entered.
                    alarmHiVal.Text = "";
                }
                else
                {
                    alarmHiVal.Text = currentAlarmHiVal.ToString();
                }
            }
            else
            {
                // "Disabled" is a sentinel string: both validators accept it, and
                // RC_SetAlarmHighThreshold sends 0 for it, which parseTag reads back as alarm off.
                alarmHiVal.Text = "Disabled";
            }

            if (this.hasAlarmHighOnChanged())
            {
                this.setBackColor(this.chkbxAlarmHi, Color.Yellow);
            }
            else
            {
                this.setBackColor(this.chkbxAlarmHi, SystemColors.Control);
            }

            // The alarm interval only matters while at least one alarm is on, so its combo is
            // enabled only if either checkbox is checked. The battery estimate is then
            // recalculated because it depends on the alarm settings.
            this.cbAlarmInterval.Enabled = chkbxAlarmHi.Checked || chkbxAlarmLo.Checked;

            //battery calc updated by alarmVal updates
            updateBatteryLife();

        }

        /// <summary>
        /// Checks the low threshold in a fixed order and also stores the result in alarmLowIsValid.
        /// It is valid when unchecked, when it reads "Disabled", or when it parses and the high
        /// alarm is off or unparsable. With both parsed, it is invalid when low exceeds high or
        /// equals a nonzero high. Examples: low 10 and high 8 is invalid; 5 and 5 is invalid; 0 and
        /// 0 is valid because 0 means off on the device. Empty or non-numeric text is always
        /// invalid.
        /// </summary>
        private bool isAlarmValLowValid()
        {
            // Placeholder only; float.TryParse overwrites it before it is compared.
            float alarmHiValue = -1;

            if (!chkbxAlarmLo.Checked)
            {//alarmLow checkbox is not checked
                alarmLowIsValid = true;
            }
            else if ("Disabled" == alarmLoVal.Text)
            {//Alarm low is checked and val is Disabled
                alarmLowIsValid = true;
            }
            else if ("" == alarmLoVal.Text) //alarmLo is empty box
            {
                alarmLowIsValid = false;
            }
            else
            {
                float alarmLowValue;
                if (!float.TryParse(alarmLoVal.Text, out alarmLowValue))
                {//alarmLow is NaN
                    alarmLowIsValid = false;
                }
                else if (!chkbxAlarmHi.Checked)
                {//alarmHi not enabled
                    alarmLowIsValid = true;
                }
                else if (!float.TryParse(alarmHiVal.Text, out alarmHiValue))
                {//alarmHi is NaN
                    alarmLowIsValid = true;
                }
                else if ((alarmLowValue == alarmHiValue && 0.0f != alarmHiValue) || alarmLowValue > alarmHiValue)
                {//alarmHi enabled and is less than alarmLow, or alarmlow is exactly alarmHi w/o disabling alarmHi
                    alarmLowIsValid = false;
                }
                else
                {
                    alarmLowIsValid = true;
                }
            }

            return alarmLowIsValid;
        }

        /// <summary>
        /// Returns false while currentAlarmLowVal equals unknown_float, so nothing shows as changed
        /// until the device value has been read. After that, the comparison is by text against
        /// currentAlarmLowVal.ToString(). For example, typing "5.0" while the device holds 5 counts
        /// as changed, because "5.0" differs from "5".
        /// </summary>
        private bool hasAlarmLowValChanged()
        {
            bool retVal = false;
            if (unknown_float != currentAlarmLowVal)
            {
                if (("Disabled" == alarmLoVal.Text && 0.0f != currentAlarmLowVal)
                    || alarmLoVal.Text != currentAlarmLowVal.ToString())
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Recolours both threshold boxes, because the validity of each depends on the other's
        /// value. Red (invalid) takes priority over yellow (valid, enabled and different from the
        /// device); otherwise the box returns to the normal window colour.
        /// </summary>
        private void alarmLoVal_TextChanged(object sender, EventArgs e)
        {
            if (!isAlarmValLowValid())
            {
                setBackColor(alarmLoVal, Color.Red);
            }
            else if (chkbxAlarmLo.Checked && hasAlarmLowValChanged())
            {
                setBackColor(alarmLoVal, Color.Yellow);
            }
            else
            {
                setBackColor(alarmLoVal, SystemColors.Window);
            }

            if (!isAlarmHiValValid())
            {
                setBackColor(alarmHiVal, Color.Red);
            }
            else if (chkbxAlarmHi.Checked && hasAlarmHiValChanged())
            {
                setBackColor(alarmHiVal, Color.Yellow);
            }
            else
            {
                setBackColor(alarmHiVal, SystemColors.Window);
            }
        }

        /// <summary>
        /// Mirrors isAlarmValLowValid for the high box and stores the result in alarmHighIsValid.
        /// Note the local names are swapped: alarmLowValue holds the parsed high text and
        /// alarmHighValue holds the parsed low text. So the test at the end rejects a low value
        /// above the high one, or equal to a nonzero high one. Example: high 8 and low 10 is
        /// invalid; high 0 and low 0 is valid.
        /// </summary>
        private bool isAlarmHiValValid()
        {
            float alarmLowValue = -1;

            if (!chkbxAlarmHi.Checked)
            {//alarmHi checkbox is not checked
                alarmHighIsValid = true;
            }
            else if ("Disabled" == alarmHiVal.Text)
            {//Alarm hi is checked and val is Disabled
                alarmHighIsValid = true;
            }
            else if ("" == alarmHiVal.Text)
            {//alarmHi is empty box
                alarmHighIsValid = false;
            }
            else if (!float.TryParse(alarmHiVal.Text, out alarmLowValue))
            {//alarmHi is NaN
                alarmHighIsValid = false;
            }
            else if (!chkbxAlarmLo.Checked)
            {//alarmLow not enabled.
                alarmHighIsValid = true;
            }
            else
            {
                float alarmHighValue;
                // An unparsable low value leaves the high box valid; the low box's own check
                // reports that error.
                if (!float.TryParse(alarmLoVal.Text, out alarmHighValue))
                {//alarmLow is NaN
                    alarmHighIsValid = true;
                }
                else if ((alarmHighValue == alarmLowValue && 0.0f != alarmLowValue) || alarmHighValue > alarmLowValue)
                {//alarmHi enabled and is less than alarmLow, or alarmhi is exactly alarmlow and alarmhi is not disabled
                    alarmHighIsValid = false;
                }
                else
                {
                    alarmHighIsValid = true;
                }
            }

            return alarmHighIsValid;
        }

        /// <summary>
        /// Same rule as hasAlarmLowValChanged for the high box: false until currentAlarmHiVal
        /// differs from unknown_float, then a text comparison against the device value.
        /// </summary>
        private bool hasAlarmHiValChanged()
        {
            bool retVal = false;
            if (unknown_float != currentAlarmHiVal)
            {
                if (("Disabled" == alarmHiVal.Text && 0.0f != currentAlarmHiVal)
                    || alarmHiVal.Text != currentAlarmHiVal.ToString())
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same recolouring as alarmLoVal_TextChanged, but checks the high box first; both boxes
        /// are updated either way, because each one's validity depends on the other.
        /// </summary>
        private void alarmHiVal_TextChanged(object sender, EventArgs e)
        {
            if (!isAlarmHiValValid())
            {
                setBackColor(alarmHiVal, Color.Red);
            }
            else if (chkbxAlarmHi.Checked && hasAlarmHiValChanged())
            {
                setBackColor(alarmHiVal, Color.Yellow);
            }
            else
            {
                setBackColor(alarmHiVal, SystemColors.Window);
            }

            if (!isAlarmValLowValid())
            {
                setBackColor(alarmLoVal, Color.Red);
            }
            else if (chkbxAlarmLo.Checked && hasAlarmLowValChanged())
            {
                setBackColor(alarmLoVal, Color.Yellow);
            }
            else
            {
                setBackColor(alarmLoVal, SystemColors.Window);
            }
        }
        
        /// <summary>
        /// Maps combo index 0, 1, 2 to 0, 5, 15, the same table RC_SetAlarmInterval sends. Any
        /// other index, including -1 for no selection, maps to 0. It then compares the result with
        /// currentAlarmInterval as parsed from the device. Example: index 2 with
        /// currentAlarmInterval 15 returns false.
        /// </summary>
        private bool hasAlarmIntervalChanged()
        {
            bool retVal = false;
            uint selectedInterval = 0;
            switch (cbAlarmInterval.SelectedIndex)
            {
                case 0:
                    selectedInterval = 0;
                    break;
                case 1:
                    selectedInterval = 5;
                    break;
                case 2:
                    selectedInterval = 15;
                    break;
                default:
                    selectedInterval = 0;
                    break;
            }
            if (selectedInterval != currentAlarmInterval)
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Marks the interval combo yellow while its selection differs from the value reported by
        /// the device.
        /// </summary>
        private void cbAlarmInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (hasAlarmIntervalChanged())
            {
                setBackColor(cbAlarmInterval, Color.Yellow);
            }
            else
            {
                setBackColor(cbAlarmInterval, SystemColors.Window);
            }
        }
        #endregion

        /// <summary>
        /// Runs from parseTag whenever a RADIO_MODE_SENT tag arrives, so this modal warning can
        /// appear in the middle of parsing a response. Any mode other than 3 prompts once: Yes sets
        /// bSetRadioModeSleeping for other code to act on; No sets bRepeaterRadioAccepted so later
        /// reads do not ask again.
        /// </summary>
        private void checkRadioMode()
        {
            if (3 != radioMode && !bRepeaterRadioAccepted)
            {
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show("Battery life will be less than 1 month.\r\n\r\nRECOMMENDATION:\r\nWould you like to change the radio mode to sleeping?",
                    "Radio Mode Repeater",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                if (DialogResult.Yes == result)
                {
                    bSetRadioModeSleeping = true;
                }
                else
                {
                    bRepeaterRadioAccepted = true;
                }
            }
        }

        #region Radio State

        /// <summary>
        /// Passes the radio query straight to SendCommand with the RADIO command, the "radio" text
        /// and 5; nothing in this method reads the reply.
        /// </summary>
        private void btnRadioState_Click(object sender, EventArgs e)
        {
            SendCommand(SerialCommand.RADIO, "radio", 5);
        }
        #endregion

        #region Configuration

        /// <summary>
        /// Sends the units combo's index as a 2-byte value. No selection (-1) sends 0. Payload
        /// layout is [tag, low byte, high byte] in BitConverter's byte order, which is
        /// little-endian on usual x86/x64 hosts. Example: index 2 gives [SENSOR_UNITS, 0x02, 0x00].
        /// parseTag reads units back from the DEBOUNCE1 tag, not SENSOR_UNITS.
        /// </summary>
        private bool RC_SetUnits()
        {
            ushort value = 0;
            int index = this.cbUnits.SelectedIndex;

            if (-1 != index)
            {
                value = (ushort)index;
            }

            byte[] payload = new byte[3];
            payload[0] = (byte)sfConfig.NCConfigTag.SENSOR_UNITS;
            byte[] valbytes = BitConverter.GetBytes(value);
            payload[1] = valbytes[0];
            payload[2] = valbytes[1];

            // The masks are only used when reading back several packets; clearing them stops stale
            // GET_ALL_PARAMS progress from affecting the next reply.
            packet_mask = packet_mask_target = 0;
            // ParseConfigResponse ignores frames whose seqnum differs, so replies to earlier
            // requests cannot complete this one.
            seqnum++;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            // Must be set before sending, because ParseConfigResponse picks its branch from it and
            // resets it to NONE on an ACK; the final state tells callers whether the write was
            // accepted.
            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

            statuslabel.Text = "Setting sensor units...";
            // A false result is reported as a timeout; only on true is the change logged, both to
            // the parent's gateway log and to changeLog for confirmChanges.
            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            if (!retVal)
            {
                statuslabel.Text = "Timed out setting sensor units.";
                return retVal;
            }
            else
            {
                statuslabel.Text = "Success";
                string logmsg = "Set Sensor Units to " + SFCore.Level.getUnitsString((SFCore.Level.UNITS)value);
                theParent.AppendToGWConfigLog(logmsg, true);
                changeLog.Add(logmsg);
            }

            return retVal;
        }
        /// <summary>
        /// Sends the empty distance as a 4-byte float under SENSOR_SCALE2_HIGH; parseTag maps that
        /// tag back into EmptyDistanceValue. The TryParse result is ignored, so text that does not
        /// parse sends 0.
        /// </summary>
        private bool RC_SetEmptyDistance()
        {
            // Convert value to datum.
            float value;
            float.TryParse(this.tbEmptyDistance.Text, out value);

            // Layout is [tag, 4 float bytes]: five bytes in total, using the same byte order as
            // BitConverter.
            byte[] payload = new byte[5];
            payload[0] = (byte)sfConfig.NCConfigTag.SENSOR_SCALE2_HIGH;
            byte[] valbytes = BitConverter.GetBytes(value);
            payload[1] = valbytes[0];
            payload[2] = valbytes[1];
            payload[3] = valbytes[2];
            payload[4] = valbytes[3];

            packet_mask = packet_mask_target = 0;
            seqnum++;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting empty distance. Please Wait...";
            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            if (!retVal)
            {
                statuslabel.Text = "Timed out setting empty distance.";
                return retVal;
            }
            else
            {
                statuslabel.Text = "Success";
                // The "R" round-trip format logs the exact float that was sent, not a rounded
                // display value.
                string logmsg = "Set Sensor Empty Distance to " + value.ToString("R");
                theParent.AppendToGWConfigLog(logmsg, true);
                changeLog.Add(logmsg);
            }

            return retVal;
        }

        /// <summary>
        /// Same shape as RC_SetEmptyDistance, but sends the span under SENSOR_SCALE2_OFFSET, which
        /// parseTag stores back into SpanValue. Unparsable text sends 0.
        /// </summary>
        private bool RC_SetSpan()
        {
            // Convert value to datum.
            float value;
            float.TryParse(this.tbSpan.Text, out value);

            byte[] payload = new byte[5];
            payload[0] = (byte)sfConfig.NCConfigTag.SENSOR_SCALE2_OFFSET;
            byte[] valbytes = BitConverter.GetBytes(value);
            payload[1] = valbytes[0];
            payload[2] = valbytes[1];
            payload[3] = valbytes[2];
            payload[4] = valbytes[3];

            packet_mask = packet_mask_target = 0;
            seqnum++;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting span. Please Wait...";
            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            if (!retVal)
            {
                statuslabel.Text = "Timed out setting span.";
                return retVal;
            }
            else
            {
                statuslabel.Text = "Success";
                string logmsg = "Set Span to " + value.ToString("R");
                theParent.AppendToGWConfigLog(logmsg, true);
                changeLog.Add(logmsg);
            }

            return retVal;
        }

        /// <summary>
        /// Sends the blocking distance under SENSOR_SCALE2_LOW, which parseTag stores back into
        /// BlockingDistanceValue. Unparsable text sends 0.
        /// </summary>
        private bool RC_SetBlockingDistance()
        {
            // Convert value to datum.
            float value;
            float.TryParse(this.tbBlockingDistance.Text, out value);

            byte[] payload = new byte[5];
            payload[0] = (byte)sfConfig.NCConfigTag.SENSOR_SCALE2_LOW;
            byte[] valbytes = BitConverter.GetBytes(value);
            payload[1] = valbytes[0];
            payload[2] = valbytes[1];
            payload[3] = valbytes[2];
            payload[4] = valbytes[3];

            packet_mask = packet_mask_target = 0;
            seqnum++;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting blocking distance. Please Wait...";
            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            if (!retVal)
            {
                statuslabel.Text = "Timed out setting blocking distance.";
                return retVal;
            }
            else
            {
                statuslabel.Text = "Success";
                string logmsg = "Set Blocking Distance to " + value.ToString("R");
                theParent.AppendToGWConfigLog(logmsg, true);
                changeLog.Add(logmsg);
            }

            return retVal;
        }

        /// <summary>
        /// A disabled high alarm is sent as threshold 0, matching parseTag, which treats a received
        /// 0 as alarm off. So 0 cannot be used as a real threshold, and the log records "0" when
        /// the alarm is disabled.
        /// </summary>
        private bool RC_SetAlarmHighThreshold()
        {
            // Convert value to datum.
            float value = 0;
            // Only non-sentinel text is parsed; text that does not parse also leaves value at 0,
            // which the device reads as off.
            if ("Disabled" != this.alarmHiVal.Text)
            {
                float.TryParse(this.alarmHiVal.Text, out value);
            }

            byte[] payload = new byte[5];
            payload[0] = (byte)sfConfig.NCConfigTag.SENSOR_ALARM_HIGH;
            byte[] valbytes = BitConverter.GetBytes(value);
            payload[1] = valbytes[0];
            payload[2] = valbytes[1];
            payload[3] = valbytes[2];
            payload[4] = valbytes[3];

            packet_mask = packet_mask_target = 0;
            seqnum++;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting alarm high threshold. Please Wait...";
            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            if (!retVal)
            {
                statuslabel.Text = "Timed out setting alarm high threshold.";
                return retVal;
            }
            else
            {
                statuslabel.Text = "Success";
                string logmsg = "Set alarm high threshold to " + value.ToString("R");
                theParent.AppendToGWConfigLog(logmsg, true);
                changeLog.Add(logmsg);
            }

            return retVal;
        }

        /// <summary>
        /// Mirror of RC_SetAlarmHighThreshold for the low alarm: "Disabled" or unparsable text
        /// sends 0, meaning off.
        /// </summary>
        private bool RC_SetAlarmLowThreshold()
        {
            // Convert value to datum.
            float value = 0;
            if ("Disabled" != this.alarmLoVal.Text)
            {
                float.TryParse(this.alarmLoVal.Text, out value);
            }

            byte[] payload = new byte[5];
            payload[0] = (byte)sfConfig.NCConfigTag.SENSOR_ALARM_LOW;
            byte[] valbytes = BitConverter.GetBytes(value);
            payload[1] = valbytes[0];
            payload[2] = valbytes[1];
            payload[3] = valbytes[2];
            payload[4] = valbytes[3];

            packet_mask = packet_mask_target = 0;
            seqnum++;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting alarm low threshold. Please Wait...";
            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            if (!retVal)
            {
                statuslabel.Text = "Timed out setting alarm low threshold.";
                return retVal;
            }
            else
            {
                statuslabel.Text = "Success";
                string logmsg = "Set alarm low threshold to " + value.ToString("R");
                theParent.AppendToGWConfigLog(logmsg, true);
                changeLog.Add(logmsg);
            }

            return retVal;
        }

        /// <summary>
        /// Uses the same index table as hasAlarmIntervalChanged (1 gives 5, 2 gives 15, anything
        /// else gives 0). Only the low two bytes of the uint are sent, which is enough for these
        /// values. Example: index 2 gives [ALARM_INTERVAL, 0x0F, 0x00].
        /// </summary>
        private bool RC_SetAlarmInterval()
        {
            // Convert value to datum.
            uint value = 0;
            switch (this.cbAlarmInterval.SelectedIndex)
            {
                case 2:
                    value = 15;
                    break;
                case 1:
                    value = 5;
                    break;
                default:
                    value = 0;
                    break;
            }

            byte[] payload = new byte[3];
            payload[0] = (byte)sfConfig.NCConfigTag.ALARM_INTERVAL;
            byte[] valbytes = BitConverter.GetBytes(value);
            payload[1] = valbytes[0];
            payload[2] = valbytes[1];

            packet_mask = packet_mask_target = 0;
            seqnum++;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting alarm interval...";
            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            if (!retVal)
            {
                statuslabel.Text = "Timed out setting alarm interval.";
                return retVal;
            }
            else
            {
                statuslabel.Text = "Success";
                // Logs the combo's display text, not the number that was sent.
                string logmsg = "Set Alarm Interval to " + this.cbAlarmInterval.Text;
                theParent.AppendToGWConfigLog(logmsg, true);
                changeLog.Add(logmsg);
            }

            return retVal;
        }

        /// <summary>
        /// Converts the check-in combo index into the value sent as CHECKIN_SENT. Entries are not
        /// in size order: indexes 0 to 7 run from 60 up to 120 * 60 = 7200, while 8 to 10 give the
        /// short values 5, 15 and 30. Any other index, including -1, falls back to 60. Example:
        /// index 4 returns 15 * 60 = 900.
        /// </summary>
        ushort readCheckinbox()
        {
            switch (checkinbox.SelectedIndex)
            {
                case 0:
                    return 60;
                case 1:
                    return 120;
                case 2:
                    return 300;
                case 3:
                    return 600;
                case 4:
                    return (15 * 60);
                case 5:
                    return (30 * 60);
                case 6:
                    return (60 * 60);
                case 7:
                    return (120 * 60);
                case 8:
                    return 5;
                case 9:
                    return 0x0F; //15 seconds
                case 10:
                    return 30;
                default:
                    return 60;
            }
        }

        /// <summary>
        /// Sends the check-in interval as a 2-byte value. For example, 900 (index 4) packs as
        /// [CHECKIN_SENT, 0x84, 0x03] on a little-endian host. The seqnum and mask reset happen in
        /// the opposite order from the other setters, which has no effect because neither reads the
        /// other.
        /// </summary>
        private bool RC_SetCheckinInterval()
        {
            byte[] payload = new byte[3];
            payload[0] = (byte)sfConfig.NCConfigTag.CHECKIN_SENT;
            byte[] valbytes = BitConverter.GetBytes(readCheckinbox());
            payload[1] = valbytes[0];
            payload[2] = valbytes[1];

            statuslabel.Text = "Setting checkin inteval...";

            seqnum++;
            packet_mask = packet_mask_target = 0;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            if (retVal)
            {
                statuslabel.Text = "Success";
                string logmsg = "Set Checkin Interval to " + checkinbox.Text;
                theParent.AppendToGWConfigLog(logmsg, true);
                changeLog.Add(logmsg);
                return retVal;
            }
            else
            {
                statuslabel.Text = "Timed out setting checkin inteval";
                return retVal;
            }
        }

        /// <summary>
        /// byte.TryParse leaves id at 0 for empty text, non-numbers or values above 255, and that 0
        /// is sent as is. Payload is [MODBUS_ID, id].
        /// </summary>
        private bool RC_SetModbusId()
        {
            byte id;
            byte.TryParse(modbusidbox.Text, out id);

            byte[] payload = new byte[2];
            payload[0] = (byte)sfConfig.NCConfigTag.MODBUS_ID;
            payload[1] = id;

            packet_mask = packet_mask_target = 0;

            seqnum++;

            ota_frame p = new ota_frame(seqnum, 17, (byte)sfConfig.NCConfigCommand.SET_PARAM, payload);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting Modbus ID...";

            bool retVal = theParent.SendConfigRequest(p.ToString(), 5, ParseConfigResponse);

            // ParseConfigResponse sets curOtaCommand to NAK when the device refuses. Only a
            // non-NAK outcome logs the change and updates theParent.ConfigModbusID, so later
            // confirmation text and requests use the new ID.
            if (retVal)
            {
                if (curOtaCommand != sfConfig.NCConfigCommand.NAK)
                {
                    statuslabel.Text = "Success";
                    string logmsg = "Set Modbus ID to " + id.ToString();
                    theParent.AppendToGWConfigLog(logmsg, true);
                    changeLog.Add(logmsg);

                    theParent.ConfigModbusID = id;
                    return retVal;
                }
                else if (curOtaCommand == sfConfig.NCConfigCommand.NAK)
                {
                    // On a NAK the ID is neither logged nor stored locally; the user is told the
                    // device takes its ID from its DIP switch, and SendConfigRequest's result is
                    // returned unchanged.
                    MessageBox.Show("Modbus ID is set by the DIP switch on the device.",
                                                      "Modbus ID Warning", MessageBoxButtons.OK,
                                                      MessageBoxIcon.Asterisk);
                }
                return retVal;
            }
            else
            {
                statuslabel.Text = "Timed out setting Modbus ID";
                return retVal;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the second column of the first four rows of configlist with the parent's product,
        /// main version, radio version and node address, then calls setVersionDependentFlags. It
        /// assumes configlist already has those four rows, each with a second sub-item.
        /// </summary>
        public void InitChildForm()
        {
            this.configlist.Items[0].SubItems[1].Text = theParent.ConfigProduct;
            this.configlist.Items[1].SubItems[1].Text = theParent.ConfigMainVersion.ToString();
            this.configlist.Items[2].SubItems[1].Text = theParent.ConfigRadioVersionString;
            this.configlist.Items[3].SubItems[1].Text = theParent.ConfigNodeAddressString;

            setVersionDependentFlags();
        }

        /// <summary>
        /// Handles one text line from the gateway. Returns true only when curOtaCommand ends as
        /// NONE, meaning the pending request was acknowledged; the RC_Set* methods depend on this
        /// through SendConfigRequest. Lines with another prefix, or frames carrying a different
        /// seqnum, change nothing.
        /// </summary>
        public bool ParseConfigResponse(string response)
        {
            ota_frame otaFrame = null;
            int index = 0;

            // SmartRadio Gateway Echo
            if (response.StartsWith("OTA RSP ") || response.StartsWith("OTA Config Response"))
            {
                // Splitting on spaces puts the frame at a different token position per format:
                // "OTA RSP" lines have it as the third token (parts[2]), "OTA Config Response"
                // lines as the fourth (parts[3]).
                String[] parts = response.Split(new[] { ' ' });

                if (parts.Length >= 3)
                {
                    if (response.StartsWith("OTA RSP "))
                        otaFrame = new ota_frame(parts[2]);
                    //Direct Connect
                    else if (response.StartsWith("OTA Config Response"))
                        otaFrame = new ota_frame(parts[3]);
                }

                // The seqnum must match the one incremented by the last request, so late replies
                // to earlier requests are dropped.
                if (otaFrame != null && otaFrame.seqnum == seqnum)
                {
                    switch (curOtaCommand)
                    {
                        case sfConfig.NCConfigCommand.GET_PARAM:
                            // A single-parameter read expects exactly one tag, starting at payload
                            // offset 0.
                            if (otaFrame.command == (byte)sfConfig.NCProfileCommand.ACK)
                            {
                                parseTag(otaFrame, index);
                                this.statuslabel.Text = "Success";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }
                            break;

                        // Multi-packet read: each frame's packet_index byte carries the packet
                        // total (selected by total_mask) and this packet's 1-based number
                        // (selected by index_mask, shifted right by 4). Each arrival sets bit
                        // number-1 in packet_mask; the target is 2^total - 1. Example: with a
                        // total of 3, packets 1, 2 and 3 set bits 0, 1 and 2, giving 7, which
                        // equals 2^3 - 1, so the read completes. A repeated packet sets an
                        // already-set bit and does not count twice.
                        case sfConfig.NCConfigCommand.GET_ALL_PARAMS:
                            packet_total = (otaFrame.packet_index & total_mask);
                            packet_index = (otaFrame.packet_index & index_mask) >> 4;
                            packet_mask |= (1 << (packet_index - 1));
                            packet_mask_target = (int)Math.Pow(2, packet_total) - 1;

                            if (otaFrame.command == (byte)sfConfig.NCProfileCommand.ACK)
                            {
                                int length = 0;
                                // Walks tag after tag, adding each tag's consumed length to the
                                // offset. It stops when fewer than two bytes remain or parseTag
                                // returns 0 (unknown tag or truncated value). Any tags after that
                                // point in the packet are not read.
                                while (index + 1 < otaFrame.payload.Length && ((length = parseTag(otaFrame, index)) != 0))
                                {
                                    index += length;
                                }

                                // "Success" is shown only once every expected packet has been
                                // seen; until then curOtaCommand stays GET_ALL_PARAMS and the
                                // method returns false.
                                if (packet_mask == packet_mask_target)
                                {
                                    this.statuslabel.Text = "Success";
                                    curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                }
                            }
                            break;

                        case sfConfig.NCConfigCommand.SET_PARAM:
                            if (otaFrame.command == (byte)sfConfig.NCProfileCommand.ACK)
                            {
                                this.statuslabel.Text = "Success";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }
                            break;

                        case sfConfig.NCConfigCommand.CHECKIN:
                            if (otaFrame.command == (byte)sfConfig.NCProfileCommand.ACK)
                            {
                                this.statuslabel.Text = "Success";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }
                            break;

                        case sfConfig.NCConfigCommand.NWK_PROVISION:
                            if (otaFrame.command == (byte)sfConfig.NCProfileCommand.ACK)
                            {
                                this.statuslabel.Text = "Success";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }
                            break;

                        default:
                            if (otaFrame.command == (byte)sfConfig.NCProfileCommand.ACK)
                            {
                                this.statuslabel.Text = "Unknown request accepted";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }
                            break;
                    }
                    // Checked after the switch so that a NAK overrides every branch;
                    // RC_SetModbusId reads this NAK state to tell a refusal from success.
                    if (otaFrame.command == (byte)sfConfig.NCProfileCommand.NAK)
                    {
                        this.statuslabel.Text = "Request was not accepted";
                        curOtaCommand = sfConfig.NCConfigCommand.NAK;
                    }
                }
            }

            return curOtaCommand == sfConfig.NCConfigCommand.NONE;
        }

        /// <summary>
        /// Decodes one tag at index and returns how many bytes it used: the tag byte plus its
        /// value. It returns 0 when index is past the end, when the value would run past the
        /// payload, or when the tag is not handled. Example: SENSOR_ALARM_LOW at offset 0 reads a
        /// float from bytes 1 to 4 and returns 5. sfConfig.getLengthfromTag is used only for the
        /// bounds check; each case advances by its own size.
        /// </summary>
        public int parseTag(ota_frame frame, int index)
        {
            int retVal = index;

            if (index < frame.payload.Length)
            {
                sfConfig.NCConfigTag nc_config_tag = (sfConfig.NCConfigTag)frame.payload[index++];

                int length = sfConfig.getLengthfromTag(nc_config_tag);


                // Rejects a truncated value before any BitConverter read, so a short payload
                // returns 0 instead of reading past the array.
                if (index + length <= frame.payload.Length)
                {
                    switch (nc_config_tag)
                    {
                        case sfConfig.NCConfigTag.CHECKIN_SENT:
                            {
                                // Stored as the device's check-in interval; the 2-byte value is
                                // widened to uint.
                                uint value = BitConverter.ToUInt16(frame.payload, index);
                                index += sizeof(UInt16);
                                this.currentCheckinIntSeconds = value;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SENSOR_ALARM_LOW:
                            {
                                float value = BitConverter.ToSingle(frame.payload, index);
                                index += sizeof(float);
                                // A threshold of 0 means the alarm is off, so the on flag is
                                // cleared; any other value turns it on. RC_SetAlarmLowThreshold
                                // relies on the same rule when it sends 0 for "Disabled".
                                if (0.0f == value)
                                {
                                    this.currentAlarmLowVal = 0.0f;
                                    this.currentAlarmLowOn = 0;
                                }
                                else
                                {
                                    this.currentAlarmLowVal = value;
                                    this.currentAlarmLowOn = 1;
                                }
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SENSOR_ALARM_HIGH:
                            {
                                float value = BitConverter.ToSingle(frame.payload, index);
                                index += sizeof(float);
                                if (0.0f == value)
                                {
                                    this.currentAlarmHiVal = 0.0f;
                                    this.currentAlarmHighOn = 0;
                                }
                                else
                                {
                                    this.currentAlarmHiVal = value;
                                    this.currentAlarmHighOn = 1;
                                }

                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.ALARM_INTERVAL:
                            {
                                UInt16 value = BitConverter.ToUInt16(frame.payload, index);
                                index += sizeof(UInt16);
                                this.currentAlarmInterval = value;
                                return (index - retVal);
                            }
                        // Stores the one-byte mode, then may show checkRadioMode's warning before
                        // parsing continues.
                        case sfConfig.NCConfigTag.RADIO_MODE_SENT:
                            {
                                radioMode = frame.payload[index];
                                index++;

                                this.checkRadioMode();
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.MODBUS_ID:
                            {
                                byte modbusId = frame.payload[index++];
                                // Only IDs from 1 to 240 are kept; other values are still
                                // consumed, so parsing can continue with the next tag.
                                if (modbusId > 0 && modbusId < 241)
                                {
                                    this.currentModbusId = modbusId;
                                }
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.NAME:
                            {
                                // The name is a fixed 10-byte field decoded with Encoding.Default;
                                // trailing NUL padding is removed, so a short name like "Tank"
                                // comes back without padding.
                                string name = Encoding.Default.GetString(frame.payload, index, 10).TrimEnd((char)0x00);
                                index += 10;
                                this.currentNodeName = name;
                                return (index - retVal);
                            }
                        // One-byte settings this form does not use are skipped so the following
                        // tags stay aligned.
                        case sfConfig.NCConfigTag.STATE_CHANGE_CHECKIN:
                        case sfConfig.NCConfigTag.CHANNEL1_MODE:
                        case sfConfig.NCConfigTag.CHANNEL2_MODE:
                        case sfConfig.NCConfigTag.RELAY1_STATUS:
                        case sfConfig.NCConfigTag.RELAY2_STATUS:
                        case sfConfig.NCConfigTag.RSD_COMM_FAILSAFE:
                        case sfConfig.NCConfigTag.RSD_MESG_FAILSAFE:
                        case sfConfig.NCConfigTag.CHANNEL1_LATCH_DURATION:
                        case sfConfig.NCConfigTag.CHANNEL1_LATCH_STATE:
                        case sfConfig.NCConfigTag.CHANNEL2_LATCH_DURATION:
                        case sfConfig.NCConfigTag.CHANNEL2_LATCH_STATE:
                        case sfConfig.NCConfigTag.MONITOR_DURATION:
                        case sfConfig.NCConfigTag.AIRQ_SENSOR_TYPE:
                            {
                                index++;
                                return (index - retVal);
                            }
                        // SENSOR_ON_A, B and C take 1, 2 and 4 bytes; each is skipped by exactly
                        // its size so the next tag starts at the right offset.
                        case sfConfig.NCConfigTag.SENSOR_ON_A:
                            {
                                index++;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SENSOR_ON_B:
                            {
                                index += sizeof(UInt16);
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SENSOR_ON_C:
                            {
                                index += sizeof(Single);
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SENSOR_POWER_STATUS:
                            {
                                index++;
                                return (index - retVal);
                            }
                        // For this form DEBOUNCE1 carries the display units as a 2-byte value.
                        // Values 0 to 4 are stored in UnitsValue, higher ones are ignored, and the
                        // 2 bytes are consumed either way.
                        case sfConfig.NCConfigTag.DEBOUNCE1:
                            {
                                SFCore.Level.UNITS units = (SFCore.Level.UNITS)BitConverter.ToUInt16(frame.payload, index);
                                if ((int)units < 5)
                                    this.UnitsValue = units;

                                index += sizeof(UInt16);
                                return (index - retVal);
                            }
                        // The other debounce tags are 2 bytes each and not used here.
                        case sfConfig.NCConfigTag.DEBOUNCE2:
                        case sfConfig.NCConfigTag.DEBOUNCE3:
                        case sfConfig.NCConfigTag.DEBOUNCE4:
                            {
                                index += sizeof(UInt16);
                                return (index - retVal);
                            }
                        // Scale settings are skipped by size: TYPE tags are 1 byte, HIGH/LOW for A
                        // and B are 2 bytes, and LOW/HIGH for C are 4-byte floats.
                        case sfConfig.NCConfigTag.SCALE_TYPE_A:
                            {
                                index++;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SCALE_HIGH_A:
                            {
                                index += sizeof(UInt16);
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SCALE_LOW_A:
                            {
                                index += sizeof(UInt16);
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SCALE_TYPE_B:
                            {
                                index++;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SCALE_HIGH_B:
                            {
                                index += sizeof(UInt16);
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SCALE_LOW_B:
                            {
                                index += sizeof(UInt16);
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SCALE_TYPE_C:
                            {
                                index++;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SCALE_LOW_C:
                            {
                                index += sizeof(Single);
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SCALE_HIGH_C:
                            {
                                index += sizeof(Single);
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.CHECKIN_STICK:
                            {
                                index++;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SENSOR_PWR_MODE:
                            {
                                index++;
                                return (index - retVal);
                            }
                        // Each SENSOR_SCALE2 tag fills the field that its matching RC_Set* method
                        // writes: HIGH is empty distance, LOW is blocking distance, OFFSET is
                        // span.
                        case sfConfig.NCConfigTag.SENSOR_SCALE2_HIGH:
                            {
                                float value = BitConverter.ToSingle(frame.payload, index);
                                index += sizeof(float);
                                this.EmptyDistanceValue = value;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SENSOR_SCALE2_LOW:
                            {
                                float value = BitConverter.ToSingle(frame.payload, index);
                                index += sizeof(float);
                                this.BlockingDistanceValue = value;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.SENSOR_SCALE2_OFFSET:
                            {
                                float value = BitConverter.ToSingle(frame.payload, index);
                                index += sizeof(float);
                                this.SpanValue = value;
                                return (index - retVal);
                            }
                        // The Modbus serial settings (baud, UART, pause, timeout) are 1 byte each
                        // and skipped.
                        case sfConfig.NCConfigTag.MODBUS_BAUD:
                            {
                                index++;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.MODBUS_UART:
                            {
                                index++;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.MODBUS_PAUSE:
                            {
                                index++;
                                return (index - retVal);
                            }
                        case sfConfig.NCConfigTag.MODBUS_TIMEOUT:
                            {
                                index++;
                                return (index - retVal);
                            }
                        // Every Modbus step tag is a single byte and is skipped.
                        case sfConfig.NCConfigTag.MODBUS_STEP1:
                        case sfConfig.NCConfigTag.MODBUS_STEP2:
                        case sfConfig.NCConfigTag.MODBUS_STEP3:
                        case sfConfig.NCConfigTag.MODBUS_STEP4:
                        case sfConfig.NCConfigTag.MODBUS_STEP5:
                        case sfConfig.NCConfigTag.MODBUS_STEP6:
                        case sfConfig.NCConfigTag.MODBUS_STEP7:
                        case sfConfig.NCConfigTag.MODBUS_STEP8:
                        case sfConfig.NCConfigTag.MODBUS_STEP9:
                        case sfConfig.NCConfigTag.MODBUS_STEP10:
                        case sfConfig.NCConfigTag.MODBUS_STEP11:
                        case sfConfig.NCConfigTag.MODBUS_STEP12:
                        case sfConfig.NCConfigTag.MODBUS_STEP13:
                        case sfConfig.NCConfigTag.MODBUS_STEP14:
                        case sfConfig.NCConfigTag.MODBUS_STEP15:
                        case sfConfig.NCConfigTag.MODBUS_STEP16:
                        case sfConfig.NCConfigTag.MODBUS_STEP17:
                        case sfConfig.NCConfigTag.MODBUS_STEP18:
                        case sfConfig.NCConfigTag.MODBUS_STEP19:
                        case sfConfig.NCConfigTag.MODBUS_STEP20:
                        case sfConfig.NCConfigTag.MODBUS_STEP21:
                        case sfConfig.NCConfigTag.MODBUS_STEP22:
                        case sfConfig.NCConfigTag.MODBUS_STEP23:
                        case sfConfig.NCConfigTag.MODBUS_STEP24:
                        case sfConfig.NCConfigTag.MODBUS_STEP25:
                        case sfConfig.NCConfigTag.MODBUS_STEP26:
                        case sfConfig.NCConfigTag.MODBUS_STEP27:
                        case sfConfig.NCConfigTag.MODBUS_STEP28:
                        case sfConfig.NCConfigTag.MODBUS_STEP29:
                        case sfConfig.NCConfigTag.MODBUS_STEP30:
                        case sfConfig.NCConfigTag.MODBUS_STEP31:
                        case sfConfig.NCConfigTag.MODBUS_STEP32:
                        case sfConfig.NCConfigTag.MODBUS_STEP33:
                        case sfConfig.NCConfigTag.MODBUS_STEP34:
                            {
                                index++;
                                return (index - retVal);
                            }
                        // Float-sized settings not shown on this form are skipped by 4 bytes.
                        case sfConfig.NCConfigTag.K_FACTOR:
                        case sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_HIGH:
                        case sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_LOW:
                        case sfConfig.NCConfigTag.MONITOR_THRESHOLD:
                            {
                                index += sizeof(float);
                                return (index - retVal);
                            }
                        // The monitor address is a 2-byte value that is skipped.
                        case sfConfig.NCConfigTag.MONITOR_ADDRESS:
                            {
                                index += sizeof(UInt16);
                                return (index - retVal);
                            }
                        // Two bytes written straight into the radio stats controls: an enable flag
                        // (only 1 checks the box) and an interval shown as decimal text, for
                        // example 30 shows "30".
                        case sfConfig.NCConfigTag.RADIO_STATS:
                            {
                                radioStatsConfig.chkRadioStatsEnable.Checked = (1 == frame.payload[index++]);
                                radioStatsConfig.tbRadioStatsInterval.Text = frame.payload[index++].ToString();
                                return (index - retVal);
                            }
                        // An unrecognised tag returns 0, which ends ParseConfigResponse's loop for
                        // the current packet.
                        default:
                            return 0;
                    }
                }
            }
            // Reached when index is past the payload or the tag's value is truncated; 0 also stops
            // the caller's loop.
            return 0;
        }
        #endregion
    }
}
