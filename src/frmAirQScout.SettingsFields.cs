/*
 * Validates, highlights and round-trips the device settings edited on the AirQ form, and talks to
 * the device through over-the-air config frames. Each control's change handler runs a validity
 * check and a has-changed check. It paints the control red when the entry is invalid, yellow when
 * it differs from the device's current value, and the normal color otherwise. The current values
 * come from ParseConfigResponse and parseTag, which decode tag/value payloads into the current*
 * fields and a few controls. The RC_ methods build SET_PARAM frames, send them through the parent
 * with ParseConfigResponse as the response handler, and record each change in changeLog, which
 * confirmChanges presents for approval. UInt16.MaxValue, unknown_string and unknown_float act as
 * "device value not yet known" markers, and a change is reported only once the current value is
 * known.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmAirQScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
    {
        #region Radio Group Box

        /// <summary>
        /// True only when the box parses as a number, differs from the device's radio group, and
        /// that group is known. For example, text "7" with currentRadioGroup 5 gives true, but with
        /// currentRadioGroup still at UInt16.MaxValue it gives false.
        /// </summary>
        private bool hasRadioGroupChanged()
        {
            // Preset to the unknown marker; TryParse overwrites it whether or not parsing
            // succeeds.
            UInt32 newRadioGroup = UInt16.MaxValue;
            if (UInt32.TryParse(cbRadioGroup.Text, out newRadioGroup) && newRadioGroup != currentRadioGroup && UInt16.MaxValue != currentRadioGroup)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared by both combo box events, so typed text and list picks are colored by the same
        /// rules. Nothing is colored while bRefreshing is set, so loading device values does not
        /// mark fields as edited.
        /// </summary>
        private void radioGroupBoxChanged()
        {
            if (!bRefreshing)
            {
                if (!isRadioGroupValid())
                {
                    setBackColor(cbRadioGroup, Color.Red);
                }
                else
                {
                    if (hasRadioGroupChanged())
                    {
                        setBackColor(cbRadioGroup, Color.Yellow);
                    }
                    else
                    {
                        setBackColor(cbRadioGroup, SystemColors.Window);
                    }
                }
            }
        }

        private void radiogroupbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioGroupBoxChanged();
        }

        private void radiogroupbox_TextChanged(object sender, EventArgs e)
        {
            radioGroupBoxChanged();
        }

        #endregion

        #region Crypto Hide
        /// <summary>
        /// currentCryptoHide holds 1 for hidden, 0 for shown, and UInt16.MaxValue when unknown. The
        /// checkbox counts as changed only when it disagrees with a known value.
        /// </summary>
        private bool hasCryptoHideChanged()
        {
            if (
                (cryptoHide.Checked && 1 != currentCryptoHide) ||
                (!cryptoHide.Checked && 0 != currentCryptoHide)
                    )
            {
                if (UInt16.MaxValue != currentCryptoHide)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps the key box in step with the hide checkbox. When the checkbox matches the device,
        /// the device passphrase is restored and the box is uncolored. Any other state is marked
        /// yellow.
        /// </summary>
        private void cryptoHide_Click(object sender, EventArgs e)
        {
            // The "<not shown>" placeholder is left readable; only a real key is masked.
            cryptoKey.UseSystemPasswordChar = (cryptoHide.Checked && cryptoKey.Text != "<not shown>");

            if ((cryptoHide.Checked && 1 == currentCryptoHide) ||
                (!cryptoHide.Checked && 0 == currentCryptoHide))
            {
                cryptoKey.Text = currentPassphrase;
                setBackColor(cryptoKey, SystemColors.Window);
            }
            else if (cryptoHide.Checked && 1 != currentCryptoHide)
            {
                setBackColor(cryptoKey, Color.Yellow);
            }
            else
            {
                // Un-hiding when the device only reported the placeholder leaves the box empty so
                // a real key has to be typed.
                if (currentPassphrase == "<not shown>")
                {
                    cryptoKey.Text = "";
                }
                else
                {
                    cryptoKey.Text = currentPassphrase;
                }

                setBackColor(cryptoKey, Color.Yellow);
            }
        }
        #endregion

        #region Encryption Key
        /// <summary>
        /// Accepts the "&lt;not shown&gt;" placeholder only while hiding is checked. Otherwise the
        /// key must be 6 to 16 characters with no '&lt;', '&gt;' or space. For example, "abc12"
        /// fails on length, and "&lt;not shown&gt;" with hiding unchecked fails on '&lt;'. The
        /// result is also stored in cryptoKeyIsValid.
        /// </summary>
        private bool isCryptoKeyValid()
        {
            String newCryptoKey = cryptoKey.Text;

            if ((cryptoHide.Checked && (newCryptoKey == "<not shown>")))
            {
                cryptoKeyIsValid = true;
            }
            else
            {
                if (newCryptoKey.Contains("<") || newCryptoKey.Contains(">") || newCryptoKey.Contains(" "))
                {
                    cryptoKeyIsValid = false;

                }
                else if ((newCryptoKey.Length < 6) || (newCryptoKey.Length > 16))
                {
                    cryptoKeyIsValid = false;
                }
                else
                {
                    cryptoKeyIsValid = true;
                }
            }

            return cryptoKeyIsValid;
        }

        /// <summary>
        /// Compares against currentCryptoKey and reports no change while that value is still
        /// unknown_string.
        /// </summary>
        private bool hasCryptoKeyChanged()
        {
            if ((cryptoKey.Text != currentCryptoKey) && unknown_string != currentCryptoKey)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The same text box holds the corporate ID when encryption is off, so this parses
        /// cryptoKey.Text. Only 0 to 4095 pass; "4096" and "-1" (which fails the unsigned parse)
        /// are both invalid. The result is also stored in corpIdIsValid.
        /// </summary>
        private bool isCorpIDValid()
        {
            UInt32 newCorpID = 0;
            if (!UInt32.TryParse(cryptoKey.Text, out newCorpID))
            {
                corpIdIsValid = false;
            }
            else if (newCorpID > 4095)
            {
                corpIdIsValid = false;
            }
            else
            {
                corpIdIsValid = true;
            }

            return corpIdIsValid;
        }

        /// <summary>
        /// Compares as text, so "05" counts as changed from a stored 5. No change is reported while
        /// currentCorpID is UInt16.MaxValue.
        /// </summary>
        private bool hasCorpIDChanged()
        {
            if (cryptoKey.Text != currentCorpID.ToString() && UInt16.MaxValue != currentCorpID)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The box means a key when encryption is on and supported, and a corporate ID otherwise,
        /// so validation and change detection switch with that mode.
        /// </summary>
        private void cryptoKey_TextChanged(object sender, EventArgs e)
        {
            // Masking is updated before the bRefreshing check, so it follows the text even during
            // a refresh.
            cryptoKey.UseSystemPasswordChar = (cryptoHide.Checked && cryptoKey.Text != "<not shown>");

            if (!bRefreshing)
            {
                if (cryptoOn.Checked && encryption_supported)
                {
                    if (!isCryptoKeyValid())
                    {
                        setBackColor(cryptoKey, Color.Red);
                    }
                    else
                    {
                        if (hasCryptoKeyChanged())
                        {
                            setBackColor(cryptoKey, Color.Yellow);
                        }
                        else
                        {
                            setBackColor(cryptoKey, SystemColors.Window);
                        }
                    }
                }
                else
                {
                    if (!isCorpIDValid())
                    {
                        setBackColor(cryptoKey, Color.Red);
                    }
                    else
                    {
                        if (hasCorpIDChanged())
                        {
                            setBackColor(cryptoKey, Color.Yellow);
                        }
                        else
                        {
                            setBackColor(cryptoKey, SystemColors.Window);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the key/ID field whenever the encryption checkbox flips. The field is refilled
        /// from the device's passphrase or corporate ID, and the label is swapped to match.
        /// </summary>
        private void updateCryptoSettings()
        {
            cryptoHide.Visible = cryptoOn.Checked;
            // Hiding is reset on every switch. It is turned back on only when the device reported
            // the passphrase as hidden.
            cryptoHide.Checked = false;
            if (cryptoOn.Checked)
            {
                if (currentPassphrase == "<not shown>")
                {
                    cryptoHide.Checked = true;
                }

                cryptoDesc.Text = "              Key:";
                cryptoKey.Text = currentPassphrase;
            }
            else
            {
                cryptoDesc.Text = "Corporate ID:";
                // An unknown corporate ID shows as an empty box rather than 65535.
                if (UInt16.MaxValue == currentCorpID)
                {
                    cryptoKey.Text = String.Empty;
                }
                else
                {
                    cryptoKey.Text = currentCorpID.ToString();
                }
            }

            // Coloring is decided after the text is assigned, so it overrides whatever
            // cryptoKey_TextChanged applied during the assignment. An empty field is flagged red
            // and focused.
            if (String.Empty == cryptoKey.Text)
            {
                setBackColor(cryptoKey, Color.Red);
                cryptoKey.Focus();
            }
            else
            {
                setBackColor(cryptoKey, SystemColors.Window);
            }
        }

        /// <summary>
        /// During remote configuration encryption cannot be turned off. Either direction of the
        /// toggle ends with the box forced back to checked, and the local settings are not rebuilt.
        /// </summary>
        private void cryptoOn_CheckedChanged(object sender, EventArgs e)
        {
            if (bRemoteConfig)	// disallow turnoff if remote config
            {
                // This condition holds for both states, so the forcing happens on every event in
                // remote mode. Re-checking raises this event again, and that second pass finds the
                // box already checked.
                if (cryptoOn.Checked || !cryptoOn.Checked)
                {
                    cryptoOn.CheckState = CheckState.Checked;
                }
            }
            else
            {
                updateCryptoSettings();
                if (!bRefreshing)
                {
                    if (hasCryptoOnChanged())
                    {
                        setBackColor(cryptoOn, Color.Yellow);
                    }
                    else
                    {
                        setBackColor(cryptoOn, SystemColors.Control);
                    }
                }
            }
        }
        #endregion

        #region Modbus ID
        /// <summary>
        /// Accepts integers from 1 up to index_mask inclusive; blanks, non-numbers, 0 and values
        /// above the bound are invalid. The result is also stored in modbusIdIsValid.
        /// </summary>
        private bool isModbusIdValid()
        {
            int newModbusID = 0;
            if (!Int32.TryParse(modbusidbox.Text, out newModbusID))
            {
                modbusIdIsValid = false;
            }
            else if ((newModbusID < 1) || (newModbusID > index_mask))
            {
                modbusIdIsValid = false;
            }
            else
            {
                modbusIdIsValid = true;
            }

            return modbusIdIsValid;
        }

        /// <summary>
        /// Text comparison against the device's ID, suppressed while that ID is UInt16.MaxValue.
        /// </summary>
        private bool hasModbusIdChanged()
        {
            if (modbusidbox.Text != currentModbusId.ToString() && UInt16.MaxValue != currentModbusId)
            {
                return true;
            }
            return false;
        }

        private void modbusidbox_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
            {
                if (!isModbusIdValid())
                {
                    setBackColor(modbusidbox, Color.Red);
                }
                else
                {
                    if (hasModbusIdChanged())
                    {
                        setBackColor(modbusidbox, Color.Yellow);
                    }
                    else
                    {
                        setBackColor(modbusidbox, SystemColors.Window);
                    }
                }
            }
        }
        #endregion

        #region Node Name
        /// <summary>
        /// An empty or all-blank name is valid. Otherwise the trimmed name must be at most 10
        /// characters with no inner space, which matches the 10-byte NAME field that parseTag
        /// reads. The result is also stored in nodeNameIsValid.
        /// </summary>
        private bool isNodeNameIsValid()
        {
            String strModbusName = "";
            if (nodenamebox.Text.Trim() == "")
            {
                nodeNameIsValid = true;
            }
            else
            {
                strModbusName = nodenamebox.Text.Trim();
                if (strModbusName.Contains(" ") || (strModbusName.Length > 10))
                {
                    nodeNameIsValid = false;
                }
                else
                {
                    nodeNameIsValid = true;
                }
            }

            return nodeNameIsValid;
        }

        /// <summary>
        /// Compares the untrimmed text, so trailing blanks count as a change. No change is reported
        /// while the device name is unknown_string.
        /// </summary>
        private bool hasNodeNameChanged()
        {
            if (nodenamebox.Text != currentNodeName && unknown_string != currentNodeName)
            {
                return true;
            }
            return false;
        }

        private void nodenamebox_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
            {
                if (!isNodeNameIsValid())
                {
                    setBackColor(nodenamebox, Color.Red);
                }
                else
                {
                    if (hasNodeNameChanged())
                    {
                        setBackColor(nodenamebox, Color.Yellow);
                    }
                    else
                    {
                        setBackColor(nodenamebox, SystemColors.Window);
                    }
                }
            }
        }
        #endregion

        #region Node Name KeyDown
        /// <summary>
        /// Turns a typed space into an underscore so names stay space-free. The key is swallowed in
        /// every case, and the underscore is added only while the name is under 10 characters.
        /// </summary>
        private void nodenamebox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                if (nodenamebox.Text.Length < 10)
                {
                    // Assigning Text resets the caret, so its position is saved first. For
                    // example, "ab|cd" with the caret at 2 becomes "ab_cd" with the caret at 3.
                    int nSelectionStart = nodenamebox.SelectionStart;

                    nodenamebox.Text = nodenamebox.Text.Insert(nodenamebox.SelectionStart, "_");
                    nodenamebox.SelectionStart = nSelectionStart + 1;
                }
            }
        }
        #endregion

        #region Checkin Interval
        /// <summary>
        /// Compares the selected interval, via getCheckinBox, with the device's interval in
        /// seconds; no change is reported while the device interval is unknown.
        /// </summary>
        private bool hasCheckinIntChanged()
        {
            if (getCheckinBox() != currentCheckinIntSeconds && UInt16.MaxValue != currentCheckinIntSeconds)
            {
                return true;
            }

            return false;
        }

        private void checkinbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
            {
                // In offline mode no highlighting is done, but the battery estimate below is still
                // refreshed.
                if (!b_offline_mode)
                {
                    if (hasCheckinIntChanged())
                    {
                        setBackColor(checkinbox, Color.Yellow);
                    }
                    else
                    {
                        setBackColor(checkinbox, SystemColors.Window);
                    }
                }
                updateBatteryLife();
            }
        }

        /// <summary>
        /// Swaps the interval list between the continuous and emissions sets. The previous choice
        /// is kept when its text also exists in the new list; otherwise the first entry is
        /// selected.
        /// </summary>
        private void refreshCheckinStrings()
        {
            String strPrevSelected = checkinbox.Text;

            // BeginUpdate/EndUpdate suppress redrawing while the list is cleared and refilled.
            checkinbox.BeginUpdate();
            checkinbox.Items.Clear();
            if (btnGasConfigureContinuous.Checked)
            {
                checkinbox.Items.AddRange(this.checkinsContinuousMode);
            }
            else
            {
                checkinbox.Items.AddRange(this.checkinsEmissionsMode);
            }
            if (checkinbox.Items.Contains(strPrevSelected))
            {
                checkinbox.Text = strPrevSelected;
            }
            else
            {
                checkinbox.SelectedIndex = 0;
            }
            checkinbox.EndUpdate();
        }
        #endregion

        #region Sensor Mode
        /// <summary>
        /// Mode is the device's sampling mode as decoded by parseTag. An UNKNOWN mode never counts
        /// as changed.
        /// </summary>
        private bool hasSensorModeChanged()
        {
            if (
                    (btnGasConfigureContinuous.Checked && Sampling_Mode.CONTINUOUS != Mode) ||
                    (!btnGasConfigureContinuous.Checked && Sampling_Mode.EMMISIONS != Mode)
                )
            {
                if (Sampling_Mode.UNKNOWN != Mode) // don't know what current value is
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Highlights the button whenever its checked state disagrees with Mode. For example, with
        /// Mode CONTINUOUS, unchecking it turns it yellow, and with Mode UNKNOWN, checking it does
        /// too.
        /// </summary>
        private void btnGasConfigureContinuous_CheckedChanged(object sender, EventArgs e)
        {
            if (!b_offline_mode)
            {
                if (btnGasConfigureContinuous.Checked == (Sampling_Mode.CONTINUOUS != Mode))
                {
                    setBackColor(btnGasConfigureContinuous, Color.Yellow);
                }
                else
                {
                    setBackColor(btnGasConfigureContinuous, SystemColors.Control);
                }
            }

            // The interval list always depends on the mode, so it is rebuilt first. The device's
            // own interval is refilled only when the chosen mode matches the device and that
            // interval is known.
            refreshCheckinStrings();
            if ((btnGasConfigureContinuous.Checked == (Sampling_Mode.CONTINUOUS == Mode)) && (currentCheckinIntSeconds != UInt16.MaxValue))
            {
                FILL_checkinInterval();
            }

            updateBatteryLife();
        }

        /// <summary>
        /// Mirror of the continuous handler for the emissions button. Switching modes raises both
        /// handlers, so the list refresh and battery update run twice.
        /// </summary>
        private void btnGasConfigureEmissions_CheckedChanged(object sender, EventArgs e)
        {
            if (!b_offline_mode)
            {
                if (btnGasConfigureEmissions.Checked == (Sampling_Mode.EMMISIONS != Mode))
                {
                    setBackColor(btnGasConfigureEmissions, Color.Yellow);
                }
                else
                {
                    setBackColor(btnGasConfigureEmissions, SystemColors.Control);
                }
            }

            refreshCheckinStrings();
            if ((btnGasConfigureEmissions.Checked == (Sampling_Mode.EMMISIONS == Mode)) && (currentCheckinIntSeconds != UInt16.MaxValue))
            {
                FILL_checkinInterval();
            }

            updateBatteryLife();
        }
        #endregion

        #region Alarm High
        /// <summary>
        /// currentAlarmHighOn is 1 when on, 0 when off, and UInt16.MaxValue when unknown. parseTag
        /// derives it from whether the device threshold is zero.
        /// </summary>
        private bool hasAlarmHighOnChanged()
        {
            if (
                    (chkbxAlarmHi.Checked && 1 != currentAlarmHighOn) ||
                    (!chkbxAlarmHi.Checked && 0 != currentAlarmHighOn)
                    )
            {
                if (UInt16.MaxValue != currentAlarmHighOn)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Enables the threshold box only while the alarm is checked.
        /// </summary>
        private void alarmHi_CheckedChanged(object sender, EventArgs e)
        {
            alarmHiVal.Enabled = chkbxAlarmHi.Checked;

            if (chkbxAlarmHi.Checked)
            {
                // Turning the alarm on when the device has it off leaves the box empty, which
                // isAlarmHiValValid rejects, so a threshold has to be typed. Matching the device
                // state shows the device threshold instead.
                if (hasAlarmHighOnChanged())
                {
                    alarmHiVal.Text = "";
                }
                else
                {
                    alarmHiVal.Text = currentAlarmHiVal.ToString();
                }
            }
            else
            {
                // The literal "Disabled" is recognized by the validity and change checks below.
                alarmHiVal.Text = "Disabled";
            }

            if (!b_offline_mode)
            {
                if (hasAlarmHighOnChanged())
                {
                    setBackColor(chkbxAlarmHi, Color.Yellow);
                }
                else
                {
                    setBackColor(chkbxAlarmHi, SystemColors.Control);
                }
            }

            // The battery estimate reads b_alarms_enabled, so the flag is set before
            // updateBatteryLife runs.
            b_alarms_enabled = chkbxAlarmHi.Checked;
            updateBatteryLife();
        }

        /// <summary>
        /// Checked in order: alarm off or text "Disabled" is valid, empty text is invalid, and
        /// anything else must parse as a float. The result is also stored in alarmHighIsValid.
        /// </summary>
        private bool isAlarmHiValValid()
        {
            float newAlarmHiVal = -1;
            if (!chkbxAlarmHi.Checked)
            {
                alarmHighIsValid = true;
            }
            else if ("Disabled" == alarmHiVal.Text)
            {
                alarmHighIsValid = true;
            }
            else if ("" == alarmHiVal.Text)
            {
                alarmHighIsValid = false;
            }
            else if (!float.TryParse(alarmHiVal.Text, out newAlarmHiVal))
            {
                alarmHighIsValid = false;
            }
            else
            {
                alarmHighIsValid = true;
            }
            return alarmHighIsValid;
        }

        /// <summary>
        /// "Disabled" counts as a threshold of 0. Other text is compared with the device value's
        /// string form, so "25.0" against a stored 25 counts as changed. Nothing is reported while
        /// the device value is unknown_float.
        /// </summary>
        private bool hasAlarmHiValChanged()
        {
            bool changed = false;
            if (unknown_float != currentAlarmHiVal)
            {
                if (("Disabled" == alarmHiVal.Text && 0 != currentAlarmHiVal) ||
                    ("Disabled" != alarmHiVal.Text && alarmHiVal.Text != currentAlarmHiVal.ToString()))
                {
                    changed = true;
                }
            }
            return changed;
        }

        /// <summary>
        /// Unlike the other text handlers, this one does not check bRefreshing. Yellow is used only
        /// while the alarm checkbox is on.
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
        }
        #endregion

        #region Radio Mode
        /// <summary>
        /// Warns once about battery life when radioMode is not 3. Answering Yes sets
        /// bSetRadioModeSleeping. Answering No sets bRepeaterRadioAccepted, which stops later
        /// prompts.
        /// </summary>
        private void checkRadioMode()
        {
            if ((radioMode != 3) && (!bRepeaterRadioAccepted))
            {
                DialogResult result = MessageBox.Show("Battery life will be less than 1 month.\r\n\r\nRECOMMENDATION:\r\nWould you like to change the radio mode to sleeping?", "Radio Mode Repeater", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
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
        #endregion

        #region Radio Stats

        private void btnRadioState_Click(object sender, EventArgs e)
        {
            SendCommand(SerialCommand.RADIO, "radio", 5);
        }
        #endregion

        /********************************************************************************
         * IConfigChild Implementation
         * ******************************************************************************/
        public void init_changelog()
        {
            // Creates a new, empty list. Any entries recorded by the RC_ methods but not yet
            // confirmed are discarded.
            changeLog = new ArrayList();
        }

        /// <summary>
        /// With no logged changes this returns true without asking. Otherwise it lists every change
        /// and defaults to No. Yes clears the log and returns true; No keeps the log and returns
        /// false.
        /// </summary>
        public bool confirmChanges()
        {
            if (changeLog.Count > 0)
            {
                String changes = "The following configuration changes have been made to Modbus ID " + theParent.ConfigModbusID.ToString() + ":\n\n";
                foreach (String change in changeLog)
                {
                    changes += "- " + change + "\n";
                }
                changes += "\nWould you like to continue?";

                String caption = "Confirm Configuration Changes";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon _icon = MessageBoxIcon.Question;
                MessageBoxDefaultButton _default = MessageBoxDefaultButton.Button2;

                DialogResult result = MessageBox.Show(changes, caption, buttons, _icon, _default);
                if (DialogResult.Yes == result)
                {
                    init_changelog();
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the first four rows of the info list with product, main version, radio version and
        /// node address from the parent, then sets the version-dependent flags.
        /// </summary>
        public void InitChildForm()
        {
            configlist.Items[0].SubItems[1].Text = theParent.ConfigProduct;
            configlist.Items[1].SubItems[1].Text = theParent.ConfigMainVersion.ToString();
            configlist.Items[2].SubItems[1].Text = theParent.ConfigRadioVersionString;
            configlist.Items[3].SubItems[1].Text = theParent.ConfigNodeAddressString;

            setVersionDependentFlags();
        }

        /// <summary>
        /// Response callback for SendConfigRequest. Only lines whose frame sequence number equals
        /// the last one sent are acted on, so stale or unrelated responses leave the state alone. A
        /// matching success frame finishes the pending command by setting curOtaCommand to NONE. A
        /// NAK sets it to NAK, and the return value is true only when no command is pending.
        /// </summary>
        public bool ParseConfigResponse(String response)
        {
            const int OTA_COMMAND_SUCCESS = 255;
            const int OTA_COMMAND_NAK = 254;
            ota_frame curFrame = null;
            int curPosition = 0;

            if (response.StartsWith("OTA RSP ") || response.StartsWith("OTA Config Response"))
            {
                // "OTA RSP <frame>" carries the frame in field 2, and "OTA Config Response
                // <frame>" carries it in field 3, when the line is split on single spaces.
                string[] split = response.Split(' ');
                if (split.Length >= 3)
                {
                    if (response.StartsWith("OTA RSP "))
                    {
                        curFrame = new ota_frame(split[2]);
                    }
                    else if (response.StartsWith("OTA Config Response") && split.Length >= 4)
                    {
                        curFrame = new ota_frame(split[3]);
                    }
                }
                //If there is a valid OTA frame, let's verify it
                if ((curFrame != null) &&
                    (curFrame.seqnum == seqnum))
                {
                    switch (curOtaCommand)
                    {
                        case sfConfig.NCConfigCommand.GET_PARAM:
                            if (curFrame.command == OTA_COMMAND_SUCCESS)
                            {
                                parseTag(curFrame, curPosition);

                                statuslabel.Text = "Success";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }

                            break;
                        case sfConfig.NCConfigCommand.GET_ALL_PARAMS:
                            // The frame's packet_index byte holds both the total packet count and
                            // the 1-based number of this packet, separated by the two masks. Each
                            // arriving packet sets its bit in packet_mask. For example, with a
                            // total of 3 the target is 2^3 - 1 = 7, which is reached after packets
                            // 1, 2 and 3 set bits 0, 1 and 2 in any order.
                            packet_total = curFrame.packet_index & total_mask;
                            packet_index = (curFrame.packet_index & index_mask) >> 4;
                            // packet_mask accumulates across responses, so it must be zeroed
                            // before a multi-packet request starts.
                            packet_mask |= 1 << (packet_index - 1);
                            packet_mask_target = (int)(Math.Pow(2, packet_total) - 1);

                            if (curFrame.command == OTA_COMMAND_SUCCESS)
                            {
                                int count;

                                // Walks the payload tag by tag while at least a tag byte and one
                                // more byte remain. A 0 from parseTag (an unknown tag, a
                                // deliberately skipped one, or a truncated value) ends the walk
                                // for this packet.
                                while (curPosition + 1 < curFrame.payload.Length)
                                {
                                    count = parseTag(curFrame, curPosition);
                                    if (count == 0)
                                    {
                                        break;
                                    }
                                    curPosition += count;
                                }
                                // all response packets received
                                if (packet_mask == packet_mask_target)
                                {
                                    statuslabel.Text = "Success";
                                    curOtaCommand = sfConfig.NCConfigCommand.NONE;
                                }
                            }

                            break;
                        case sfConfig.NCConfigCommand.SET_PARAM:
                            if (curFrame.command == OTA_COMMAND_SUCCESS)
                            {
                                statuslabel.Text = "Success";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }

                            break;
                        case sfConfig.NCConfigCommand.CHECKIN:
                            if (curFrame.command == OTA_COMMAND_SUCCESS)
                            {
                                statuslabel.Text = "Success";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }

                            break;
                        case sfConfig.NCConfigCommand.NWK_PROVISION:
                            if (curFrame.command == OTA_COMMAND_SUCCESS)
                            {
                                statuslabel.Text = "Success";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }

                            break;
                        default:
                            if (curFrame.command == OTA_COMMAND_SUCCESS)
                            {
                                statuslabel.Text = "Unknown request accepted";
                                curOtaCommand = sfConfig.NCConfigCommand.NONE;
                            }

                            break;
                    }

                    //Generic handler for NCK failure handled here
                    if (curFrame.command == OTA_COMMAND_NAK)
                    {
                        statuslabel.Text = "Request was not accepted";
                        curOtaCommand = sfConfig.NCConfigCommand.NAK;
                    }
                }
            }

            return (curOtaCommand == sfConfig.NCConfigCommand.NONE);
        }

        /// <summary>
        /// Decodes one tag/value entry starting at index. It returns the bytes consumed, counting
        /// the tag byte, and returns 0 when the tag is unknown, skipped, or past the end, or when
        /// its value would run past the payload. The bounds check uses the length from
        /// getLengthfromTag, while each case advances by its own width. For example, CHECKIN_SENT
        /// at index 0 reads a UInt16 from bytes 1 and 2 and returns 3.
        /// </summary>
        public int parseTag(ota_frame frame, int index)
        {
            int ret = index;
            if (index < frame.payload.Length)
            {
                sfConfig.NCConfigTag tag = (sfConfig.NCConfigTag)frame.payload[index++];
                int length = sfConfig.getLengthfromTag(tag);

                if ((index + length) <= frame.payload.Length)
                {
                    switch (tag)
                    {
                        case sfConfig.NCConfigTag.CHECKIN_SENT:
                            // BitConverter reads multi-byte values in the machine's byte order.
                            currentCheckinIntSeconds = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;
                            return index - ret;
                        case sfConfig.NCConfigTag.MODBUS_ID:
                            // Only IDs 1 to 240 are taken. Any other byte is not stored, but it is
                            // consumed like a stored one.
                            if ((frame.payload[index] > 0) &&
                                (frame.payload[index] < 241))
                            {
                                currentModbusId = frame.payload[index];
                            }
                            index++;
                            return index - ret;
                        case sfConfig.NCConfigTag.RADIO_MODE_SENT:
                            // The mode byte is consumed whatever its value. The value itself is
                            // not stored here.
                            index++;
                            return index - ret;
                        case sfConfig.NCConfigTag.NAME:
                            string name;

                            // The name always occupies 10 bytes, padded with NULs that are trimmed
                            // off. It is decoded with the system default encoding.
                            name = Encoding.Default.GetString(frame.payload, index, 10);
                            index += 10;

                            currentNodeName = name.TrimEnd('\0');
                            return index - ret;
                        case sfConfig.NCConfigTag.SENSOR_ALARM_HIGH:
                            float str_f;

                            str_f = BitConverter.ToSingle(frame.payload, index);
                            index += 4;

                            // A zero threshold is how the device reports the alarm as off, so the
                            // on-flag is derived here from the value.
                            if (0 == str_f)
                            {
                                currentAlarmHiVal = 0;
                                currentAlarmHighOn = 0;
                            }
                            else
                            {
                                currentAlarmHiVal = str_f;
                                currentAlarmHighOn = 1;
                            }

                            return index - ret;
                        case sfConfig.NCConfigTag.SENSOR_ON_A:
                            ushort mode_val;

                            mode_val = BitConverter.ToUInt16(frame.payload, index);
                            index += 2;

                            // UInt16.MaxValue means continuous sampling, and any other on-time
                            // means emissions mode. This matches the values RC_SetSensorMode
                            // sends.
                            if (UInt16.MaxValue == mode_val)
                            {
                                Mode = Sampling_Mode.CONTINUOUS;
                            }
                            else
                            {
                                Mode = Sampling_Mode.EMMISIONS;
                            }
                            return index - ret;
                        case sfConfig.NCConfigTag.AIRQ_SENSOR_TYPE:
                            Sensor_Type new_sensor;

                            new_sensor = (Sensor_Type)BitConverter.ToUInt16(frame.payload, index);
                            index += 2;

                            // Settings are reset only when the sensor type actually changes. The
                            // alarm is cleared because its units differ between sensor types.
                            if (new_sensor != Type)
                            {
                                Type = new_sensor;

                                currentAlarmHiVal = 0;
                                currentAlarmHighOn = 0;

                                FILL_alarmHiVal();

                                // An LEL sensor is forced to continuous mode with the emissions
                                // option disabled, and the alarm is labeled in %LEL. Other types
                                // re-enable emissions mode and use ppm.
                                if (Sensor_Type.LEL == Type)
                                {
                                    btnGasConfigureContinuous.Checked = true;
                                    btnGasConfigureEmissions.Enabled = false;
                                    setBackColor(btnGasConfigureContinuous, SystemColors.Control);
                                    chkbxAlarmHi.Text = "High Concentration Alarm (%LEL)";
                                }
                                else
                                {
                                    btnGasConfigureEmissions.Enabled = true;
                                    chkbxAlarmHi.Text = "High Concentration Alarm (ppm)";
                                }
                            }
                            return index - ret;
                        case sfConfig.NCConfigTag.CHECKIN_STICK:
                            // The value byte is consumed only when it is 0 to 7. Otherwise only
                            // the tag byte is counted.
                            if ((frame.payload[index] >= 0) &&
                                (frame.payload[index] < 8))
                            {
                                index++;
                            }
                            return index - ret;
                        case sfConfig.NCConfigTag.SENSOR_PWR_MODE:
                            // The value byte is consumed only when it is 0 or 1; any other byte is
                            // left uncounted.
                            if ((frame.payload[index] == 0) ||
                                (frame.payload[index] == 1))
                            {
                                index++;
                            }
                            return index - ret;
                        //Add unused tags here
                        case sfConfig.NCConfigTag.SENSOR_ON_C:
                        case sfConfig.NCConfigTag.SCALE_TYPE_C:
                            // Returning 0 for these tags ends the caller's walk of the current
                            // payload.
                            return 0;
                        // 1-byte reads here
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
                            // The remaining cases skip their value by its width without storing
                            // anything.
                            index++;
                            return index - ret;
                        // 2-byte reads here
                        case sfConfig.NCConfigTag.SENSOR_ON_B:
                            index += 2;
                            return index - ret;
                        // 1-byte enum here
                        case sfConfig.NCConfigTag.SENSOR_POWER_STATUS:
                            index++;
                            return index - ret;
                        //MIOM Read settings here
                        case sfConfig.NCConfigTag.SCALE_TYPE_A:
                            index++;
                            return index - ret;
                        case sfConfig.NCConfigTag.SCALE_HIGH_A:
                            index += 2;
                            return index - ret;
                        case sfConfig.NCConfigTag.SCALE_LOW_A:
                            index += 2;
                            return index - ret;
                        case sfConfig.NCConfigTag.SCALE_TYPE_B:
                            index++;
                            return index - ret;
                        case sfConfig.NCConfigTag.SCALE_HIGH_B:
                            index += 2;
                            return index - ret;
                        case sfConfig.NCConfigTag.SCALE_LOW_B:
                            index += 2;
                            return index - ret;
                        case sfConfig.NCConfigTag.SCALE_LOW_C:
                            index += 4;
                            return index - ret;
                        case sfConfig.NCConfigTag.SCALE_HIGH_C:
                            index += 4;
                            return index - ret;

                        case sfConfig.NCConfigTag.MODBUS_BAUD:
                            index++;
                            return index - ret;
                        case sfConfig.NCConfigTag.MODBUS_UART:
                            index++;
                            return index - ret;
                        case sfConfig.NCConfigTag.MODBUS_PAUSE:
                            index++;
                            return index - ret;
                        case sfConfig.NCConfigTag.MODBUS_TIMEOUT:
                            index++;
                            return index - ret;
                        // 1-byte reads here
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
                            index++;
                            return index - ret;
                        // 4-byte reads here
                        case sfConfig.NCConfigTag.K_FACTOR:
                        case sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_HIGH:
                        case sfConfig.NCConfigTag.MIOM_SCALE1_FLOAT_LOW:
                        case sfConfig.NCConfigTag.MONITOR_THRESHOLD:
                            index += 4;
                            return index - ret;
                        // 2-byte reads here
                        case sfConfig.NCConfigTag.DEBOUNCE1:
                        case sfConfig.NCConfigTag.DEBOUNCE2:
                        case sfConfig.NCConfigTag.DEBOUNCE3:
                        case sfConfig.NCConfigTag.DEBOUNCE4:
                        case sfConfig.NCConfigTag.MONITOR_ADDRESS:
                            index += 2;
                            return index - ret;
                        case sfConfig.NCConfigTag.RADIO_STATS:
                            // Two bytes: an enable flag, where only 1 means enabled, and an
                            // interval shown as its decimal byte value.
                            radioStatsConfig.chkRadioStatsEnable.Checked = ((1 == frame.payload[index++]) ? true : false);
                            radioStatsConfig.tbRadioStatsInterval.Text = frame.payload[index++].ToString();
                            return index - ret;

                        default:
                            return 0;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends the threshold in the box as a SENSOR_ALARM_HIGH set request. Unparsable text,
        /// including "Disabled", leaves flValue at 0, which parseTag reads back as the alarm being
        /// off.
        /// </summary>
        private bool RC_SetAlarmHigh()
        {
            float flValue = 0;

            float.TryParse(alarmHiVal.Text, out flValue);

            // Payload layout: one tag byte followed by the four bytes of the float.
            byte[] byteArray = new byte[5];
            byteArray[0] = (byte)sfConfig.NCConfigTag.SENSOR_ALARM_HIGH;
            Byte[] byteAlarmHigh = BitConverter.GetBytes(flValue);
            byteArray[1] = byteAlarmHigh[0];
            byteArray[2] = byteAlarmHigh[1];
            byteArray[3] = byteAlarmHigh[2];
            byteArray[4] = byteAlarmHigh[3];

            statuslabel.Text = "Setting alarm high. Please Wait...";
            // The sequence number is advanced before building the frame, so ParseConfigResponse
            // accepts only the reply to this request.
            seqnum += 1;
            ota_frame frame = new ota_frame(seqnum,
                                            (byte)17,
                                            (byte)sfConfig.NCConfigCommand.SET_PARAM,
                                            byteArray);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            bool retval = theParent.SendConfigRequest(frame.ToString(),
                                                        5,
                                                        ParseConfigResponse);

            // A false return is reported as a timeout, and no log entry is made. On success the
            // change goes to the parent's gateway log and to changeLog for confirmChanges.
            if (!retval)
            {
                statuslabel.Text = "Timed out setting alarm high.";
                return retval;
            }
            else
            {
                statuslabel.Text = "Success";
                //Add log entry
                theParent.AppendToGWConfigLog("Set Sensor Alarm High Threshold to " + alarmHiVal.Text, true);
                changeLog.Add("Set Sensor Alarm High Threshold to " + alarmHiVal.Text);
            }

            return retval;
        }

        /// <summary>
        /// Sends the sampling mode as a SENSOR_ON_A on-time: 300 for emissions and UInt16.MaxValue
        /// for continuous. Logging works as in RC_SetAlarmHigh.
        /// </summary>
        private bool RC_SetSensorMode()
        {
            byte[] byteArray = new byte[3];
            byteArray[0] = (byte)sfConfig.NCConfigTag.SENSOR_ON_A;

            ushort modeVal = UInt16.MaxValue;
            if (btnGasConfigureEmissions.Checked)
                modeVal = 300;

            Byte[] byteInterval = BitConverter.GetBytes(modeVal);
            byteArray[1] = byteInterval[0];
            byteArray[2] = byteInterval[1];

            // The packet tracking used by multi-packet responses is cleared here before the
            // request goes out.
            packet_mask = 0;
            packet_mask_target = 0;

            seqnum += 1;
            ota_frame frame = new ota_frame(seqnum,
                                            (byte)17,
                                            (byte)sfConfig.NCConfigCommand.SET_PARAM,
                                            byteArray);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

            statuslabel.Text = "Setting sensor on time...";
            bool retval = theParent.SendConfigRequest(frame.ToString(),
                                                        5,
                                                        ParseConfigResponse);

            if (!retval)
            {
                statuslabel.Text = "Timed out setting sensor on time.";
                return retval;
            }
            else
            {
                statuslabel.Text = "Success";
                //Add log entry
                theParent.AppendToGWConfigLog("Set Sensor On Time to " + modeVal.ToString(), true);
                changeLog.Add("Set Sensor On Time to " + modeVal.ToString());
            }

            return retval;
        }

        /// <summary>
        /// Converts the selected interval to seconds by its position in the active list, so the two
        /// tables must follow the order of the continuous and emissions string arrays. For example,
        /// index 3 gives 600 in continuous mode and 3600 in emissions mode. No selection (-1) or
        /// any other out-of-range index falls back to that list's first entry.
        /// </summary>
        private UInt16 readCheckinbox()
        {
            if (btnGasConfigureContinuous.Checked)
            {
                switch (checkinbox.SelectedIndex)
                {
                    case 0: return 60;
                    case 1: return 120;
                    case 2: return 300;
                    case 3: return 600;
                    case 4: return 900;
                    case 5: return 1800;
                    case 6: return 3600;
                    case 7: return 7200;
                    // These shorter intervals sit at the end of the continuous list, after 7200.
                    case 8: return 5;
                    case 9: return 15;
                    case 10: return 30;
                    default: return 60;
                }
            }
            else
            {
                switch (checkinbox.SelectedIndex)
                {
                    case 0: return 600;
                    case 1: return 900;
                    case 2: return 1800;
                    case 3: return 3600;
                    case 4: return 7200;
                    default: return 600;
                }
            }
        }
    }
}
