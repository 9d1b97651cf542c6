/*
 * Validates the sensor settings on the form, compares them with the stored device values, and
 * writes only those that differ: over the open serial port, or through the RC_ calls when
 * bRemoteConfig is set. Most editable fields have three parts. An is*Valid check stores its result
 * in a matching *IsValid field, a has*Changed check compares against a current* or *Value field,
 * and a change handler colours the control red, yellow or the plain window colour through
 * setBackColor. setBackColor counts yellow controls in numChangedSettings, and
 * refreshApplyAllSettingsEnabled enables the Apply button only while it is yellow and a link
 * exists. ApplyAllSettings runs the verify* checks, reloads device values, decides which fields
 * changed, writes them one at a time and then refreshes the form. Code that fills controls must
 * set bRefreshing first, because most handlers skip checking and colouring while it is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SFCore;
using System.IO.Ports;
using System.Management;
using System.Timers;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.Devices;
using System.Security.Cryptography.X509Certificates;
using static SyreMex.frmMain;
using Point = System.Drawing.Point;
using Keys = System.Windows.Forms.Keys;
using System.Security.Policy;

namespace SyreMex
{
    public partial class frmLevelScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
    {
        /// <summary>
        /// Returns true when nothing needed writing, or when every needed write and the follow-up
        /// refresh succeeded. Returns false when there is neither a remote session nor an open
        /// port, when a device read fails, or as soon as any single write returns false. Writes
        /// made before a failing write stay on the device; nothing here reverts them.
        /// </summary>
        bool ApplyAllSettings()
        {
            if (bRemoteConfig ||serialPort.IsOpen)
            {
                // One flag per setting group. Each is set only when the field passes its validity
                // flag and also differs from the device, and it later decides which write runs.
                bool resultRadioGroupChanged = false;
                bool resultRadioNetworkChanged = false;
                bool resultRadioKeyChanged = false;
                bool resultModbusIdChanged = false;
                bool resultNodeNameChanged = false;
                bool resultCheckinIntChanged = false;
                bool resultUnitsIndexChanged = false;
                bool resultEmptyDistChanged = false;
                bool resultSpanChanged = false;
                bool resultBlockingDistChanged = false;
                bool resultAlarmHiOnChanged = false;
                bool resultAlarmLoOnChanged = false;
                bool resultAlarmIntChanged = false;
                bool radioCorpEnabled = false;
                bool radioEncryptMode = false;
                bool cryptoHideChanged = false;

                statuslabel.Text = "Applying settings...";
                // The radio group and key checks run only on a local serial link. In remote config
                // the radio and encryption fields are neither verified nor written anywhere in
                // this method.
                if (!bRemoteConfig)
                {
                    if (!verifyValidRadioSettings())
                    {
                        return false;
                    }
                    if (!verifyValidKeySettings())
                    {
                        return false;
                    }
                }
                // Each verify step refreshes the *IsValid fields used below. A verify step returns
                // false only when busyWait reports cancellation, so an invalid field otherwise
                // falls through with just the status text set, and is then kept out of the writes
                // by its *IsValid flag.
                if (!verifyValidDeviceSettings())
                {
                    return false;
                }

                if (!verifyValidSensorSettings())
                {
                    return false;
                }

                if (!verifyValidAlarmSettings())
                {
                    return false;
                }

                // In remote config RC_getAllParameters reloads the stored device values in one
                // call. The comparisons below depend on that, just as the local path depends on
                // the GET_ reads.
                if (bRemoteConfig && !RC_getAllParameters())
                    return false;

                //verify new settings - at this point, all textbox and groupbox validation is done
                //now we simply read what is in our fields and write what is different from what the device already has
                //each of the child settings routines (all but RefreshInfo) is now responsible for checking that form values are different from device values and handling appropriately
                bool bFailed = true; //assume problems until we're fairly certain of success
                // Each GET_ read comes before the has*Changed checks for the same fields, which
                // compare form text with the stored device values. A failed read aborts the apply
                // before anything is written.
                if (!bRemoteConfig)
                {
                    if (!GET_settingsRadio())
                    {
                        return false;
                    }
                    if (radioGroupIsValid && hasRadioGroupChanged())
                    {
                        resultRadioGroupChanged = true;
                    }
                    if (hasRadioNetworkChanged())
                    {
                        resultRadioNetworkChanged = true;
                    }
                    // Key and corporate ID share the cryptoKey text box. So with encryption
                    // support the key is compared only while cryptoOn is checked, and the
                    // corporate ID only while it is not. Without support only the corporate ID is
                    // considered.
                    if (encryption_supported)
                    {
                        if (!GET_settingsEncryption())
                        {
                            return false;
                        }
                        if (hasCryptoOnChanged())
                        {
                            radioEncryptMode = true;
                        }
                        if (hasCryptoHideChanged())
                        {
                            cryptoHideChanged = true;
                        }
                        if (cryptoOn.Checked)
                        {
                            if (cryptoKeyIsValid && hasCryptoKeyChanged())
                            {
                                resultRadioKeyChanged = true;
                            }
                        }
                        else
                        {
                            if (corpIdIsValid && hasCorpIDChanged())
                            {
                                radioCorpEnabled = true;
                            }
                        }
                    }
                    else
                    {
                        if (corpIdIsValid && hasCorpIDChanged())
                        {
                            radioCorpEnabled = true;
                        }
                    }
                }
                if (!bRemoteConfig)
                {
                    if (!GET_settingsModbusId())
                    {
                        return false;
                    }
                    if (!GET_settingsNodeName())
                    {
                        return false;
                    }
                    if (!GET_checkinInterval())
                    {
                        return false;
                    }
                }
                // These three checks run in both modes; in remote config their stored values come
                // from RC_getAllParameters.
                if (modbusIdIsValid && hasModbusIdChanged())
                {
                    resultModbusIdChanged = true;
                }
                if (nodeNameIsValid && hasNodeNameChanged())
                {
                    resultNodeNameChanged = true;
                }
                if (hasCheckinIntChanged())
                {
                    resultCheckinIntChanged = true;
                }

                if (!bRemoteConfig)
                {
                    if (!GET_units())
                    {
                        return false;
                    }

                    if (!GET_emptyDistance())
                    {
                        return false;
                    }

                    if (!GET_span())
                    {
                        return false;
                    }

                    if (!GET_blockingDistance())
                    {
                        return false;
                    }

                    if (!GET_alarmHiVal())
                    {
                        return false;
                    }
                    if (!GET_alarmLowVal())
                    {
                        return false;
                    }
                    if (!GET_alarmInterval())
                    {
                        return false;
                    }
                }

                // The geometry flags are gated by the results of verifyValidSensorSettings. Units
                // are not gated, because hasUnitsIndexChanged itself handles the no-selection and
                // 255 device cases.
                if (hasUnitsIndexChanged())
                    resultUnitsIndexChanged = true;
                if (sensorEmptyDistanceIsValid && hasEmptyDistanceChanged())
                    resultEmptyDistChanged = true;
                if (sensorSpanIsValid && hasSpanChanged())
                    resultSpanChanged = true;
                if (sensorBlockingDistanceIsValid && hasBlockingDistanceChanged())
                    resultBlockingDistChanged = true;
                // && binds tighter than ||, so this reads: the alarm's on state differs from the
                // device, or the alarm is checked and its threshold differs. A changed threshold
                // on an unchecked alarm is ignored.
                if (alarmHighIsValid && (hasAlarmHighOnChanged() || chkbxAlarmHi.Checked && hasAlarmHiValChanged()))
                    resultAlarmHiOnChanged = true;
                if (alarmLowIsValid && (hasAlarmLowOnChanged() || chkbxAlarmLo.Checked && hasAlarmLowValChanged()))
                    resultAlarmLoOnChanged = true;
                if (hasAlarmIntervalChanged())
                    resultAlarmIntChanged = true;

                //ok, all settings are validated, now carry substantive changes

                bFailed = false;  //no failures yet

                // From here bFailed holds the result of the last write, and SET_ and RC_ calls
                // give true on success. Any false result returns at once, skipping all later
                // writes and the refresh. The radio network is written before the group, and both
                // before the key or corporate ID.
                if (!bRemoteConfig)
                {
                    if (resultRadioNetworkChanged)
                    {
                        bFailed = SET_radioNetwork();
                        if (!bFailed) { return false; }
                    }

                    if (resultRadioGroupChanged)
                    {
                        bFailed = SET_radioGroup();
                        if (!bFailed) { return false; }
                    }
                    // With encryption on and supported, a change to the on state, the key or the
                    // hide flag rewrites the key through SET_radioKey.
                    if (cryptoOn.Checked && encryption_supported)
                    {
                        if (radioEncryptMode || resultRadioKeyChanged || cryptoHideChanged)
                        {
                            bool bOk = true;
                            // Hiding the key must be confirmed first. Answering No resets the
                            // checkbox to the device's hide state (currentCryptoHide == 1) and
                            // clears bOk.
                            if (cryptoHide.Checked)
                            {
                                DialogResult dres = MessageBox.Show("Are you sure you want to set your encryption key write-only? It will be unrecoverable!", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (DialogResult.No == dres)
                                {
                                    cryptoHide.Checked = (currentCryptoHide == 1);
                                    bOk = false;
                                }
                            }
                            // If the device already hid the key, the reset box stays checked and
                            // the write is skipped; if it did not, the box is now cleared and
                            // SET_radioKey still runs. Example: currentCryptoHide is 0, the user
                            // checks hide and answers No, so the box becomes false,
                            // !cryptoHide.Checked is true, and the key is written.
                            if (bOk || !cryptoHide.Checked)
                            {
                                bFailed = SET_radioKey();
                                if (!bFailed) { return false; }
                            }
                        }
                    }
                    else
                    {
                        // Encryption off or unsupported: when the on state, corporate ID or hide
                        // flag changed, a radio with encryption support first has its key erased
                        // and then gets the corporate ID. A radio without support gets only the
                        // corporate ID write.
                        if (radioEncryptMode || radioCorpEnabled || cryptoHideChanged)
                        {
                            if (encryption_supported)
                            {
                                bFailed = SET_radioKeyErased();
                                if (!bFailed) { return false; }
                            }
                            bFailed = SET_radioCorpId();
                            if (!bFailed) { return false; }
                        }
                    }
                }
                // Each remaining field calls RC_Set* in remote config and SET_* locally. The order
                // is fixed and a failed write stops all the following ones.
                if (resultModbusIdChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetModbusId();
                    else
                        bFailed = SET_modbusId();
                    if (!bFailed) return false;
                };
                if (resultNodeNameChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetNodeName();
                    else
                        bFailed = SET_nodeName();
                    if (!bFailed) return false;
                };
                if (resultCheckinIntChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetCheckinInterval();
                    else
                        bFailed = SET_checkinInterval(getCheckinBox());
                    if (!bFailed) return false;
                };

                if (resultUnitsIndexChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetUnits();
                    else
                        bFailed = SET_Units();
                    if (!bFailed) return false;
                };
                if (resultEmptyDistChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetEmptyDistance();
                    else
                        bFailed = SET_EmptyDistance();
                    if (!bFailed) return false;
                };
                if (resultSpanChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetSpan();
                    else
                        bFailed = SET_Span();
                    if (!bFailed) return false;
                };
                if (resultBlockingDistChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetBlockingDistance();
                    else
                        bFailed = SET_BlockingDistance();
                    if (!bFailed) return false;
                };
                if (resultAlarmHiOnChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetAlarmHighThreshold();
                    else
                        bFailed = SET_AlarmHighThreshold();
                    if (!bFailed) return false;
                };
                if (resultAlarmLoOnChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetAlarmLowThreshold();
                    else
                        bFailed = SET_AlarmLowThreshold();
                    if (!bFailed) return false;
                };
                if (resultAlarmIntChanged)
                {
                    if (bRemoteConfig)
                        bFailed = RC_SetAlarmInterval();
                    else
                        bFailed = SET_AlarmInterval();
                    if (!bFailed) return false;
                }
                // bFailed is still false only when no write ran, and then true is returned without
                // touching the form. After any successful write the form is reloaded from the
                // device.
                if (bFailed)
                {
                    bool b = false;

                    // bRefreshing stays true across the reload so the change handlers skip
                    // validation and highlighting while the refresh fills the controls.
                    bRefreshing = true;

                    // When in remote config mode we need to update all server settings,
                    // not just the local settings.
                    if (bRemoteConfig)
                        b = RC_RefreshInfo();
                    else
                        b = RefreshInfo();

                    bRefreshing = false;

                    // The apply result is the refresh result, so a failed reload reports failure
                    // even though the writes already went through.
                    return b;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Without a remote session or an open port nothing is validated or sent.
                return false;
            }
        }

        /// <summary>
        /// Runs isRadioGroupValid, which updates radioGroupIsValid, and reports a bad group in the
        /// status bar. The outcome reaches ApplyAllSettings through that field, because this method
        /// returns false only when busyWait was cancelled.
        /// </summary>
        bool verifyValidRadioSettings()
        {
            if (!isRadioGroupValid())
            {
                statuslabel.Text = "Invalid radio group: Groups are numbered 0 to 8189";
                if (busyWait.WasCancelled)
                {
                    return false;
                }
            };
            //
            return true;
        }

        /// <summary>
        /// Checks whichever value cryptoKey holds at the moment. With encryption on and supported
        /// that is a 6 to 16 character key, otherwise a corporate ID up to 4095. Returns false
        /// under the same cancellation rule as verifyValidRadioSettings.
        /// </summary>
        bool verifyValidKeySettings()
        {
            if (cryptoOn.Checked && encryption_supported)
            { //only check crypto key or corpid setting, since the radio will only accept one or the other
                if (!isCryptoKeyValid())
                {
                    statuslabel.Text = "Invalid Encryption Key: Encryption keys must be between 6 and 16 characters and may not contain angle brackets or spaces";
                    if (busyWait.WasCancelled)
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (!isCorpIDValid())
                {
                    statuslabel.Text = "Invalid Corporate ID: This Corporate ID is invalid." +
                        "Make sure it's a number between 0 and 4095";
                    if (busyWait.WasCancelled)
                    {
                        return false;
                    }
                }
            }
            //
            return true;
        }

        /// <summary>
        /// Checks the Modbus ID and node name and sets modbusIdIsValid and nodeNameIsValid. Both
        /// checks run unless cancelled, so when both fail the node name message replaces the Modbus
        /// one in the status bar.
        /// </summary>
        bool verifyValidDeviceSettings()
        {
            if (!isModbusIdValid())
            {
                statuslabel.Text = "Invalid Modbus ID: Valid IDs are 1 to 240";
                if (busyWait.WasCancelled)
                {
                    return false;
                }
            }
            if (!isNodeNameIsValid())
            {
                statuslabel.Text = "Invalid Node Name. Name must be 1 - 10 characters and cannot include spaces.";
                if (busyWait.WasCancelled)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each is*Valid call here also recolours the other two geometry fields as a side effect.
        /// </summary>
        bool verifyValidSensorSettings()
        {
            if (!isEmptyDistanceValid())
            {
                statuslabel.Text = "Invalid empty distance";
                if (busyWait.WasCancelled)
                {
                    return false;
                }
            }
            if (!isSpanValid())
            {
                statuslabel.Text = "Invalid span";
                if (busyWait.WasCancelled)
                {
                    return false;
                }
            }
            if (!isBlockingDistanceValid())
            {
                statuslabel.Text = "Invalid blocking distance";
                if (busyWait.WasCancelled)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the high and low threshold checks in turn, with the same cancellation-only false
        /// return as the other verify steps.
        /// </summary>
        bool verifyValidAlarmSettings()
        {
            if (!isAlarmHiValValid())
            {
                statuslabel.Text = "Invalid alarm high value";
                if (busyWait.WasCancelled)
                {
                    return false;
                }
            }
            if (!isAlarmValLowValid())
            {
                statuslabel.Text = "Failed: invalid alarm low value";
                if (busyWait.WasCancelled)
                {
                    return false;
                }
            }

            return true;
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmMain.launchHelp();
        }

        //compare crypto "on" state in-form and device
        bool hasCryptoOnChanged()
        {
            // unknown_uint in currentCryptoOn means the device state was never read, and then no
            // change is reported whatever the checkbox shows. Otherwise checked must match 1 and
            // unchecked must match 0, and any other stored value counts as changed either way.
            if (((cryptoOn.Checked && (1 != currentCryptoOn)) || (!cryptoOn.Checked && (0 != currentCryptoOn))) && (unknown_uint != currentCryptoOn))
                return true;
            return false;
        }

        //compare network settings in-form and device
        bool hasRadioNetworkChanged()
        {
            // The combo's selected index is compared directly with the stored network index, so
            // the list position is treated as the device's network index. An unread index
            // (unknown_uint) never counts as changed.
            if ((cbRadioNetwork.SelectedIndex != currentNetworkIndex) && (unknown_uint != currentNetworkIndex))
                return true;
            return false;
        }

        //for convenience, change color of a control (e.g. red for an invalid entry, yellow for a change) and change Apply Settings button back color to yellow too
        void setBackColor(System.Windows.Forms.Control control, Color newColor)
        {
            // numChangedSettings counts the controls that are currently yellow. It rises only on a
            // change to yellow and falls only on a change away from yellow, so repeated yellow
            // calls on one control count once. Example: two fields go yellow (count 2), one
            // returns to Window (1, button stays yellow), then the other returns (0, button goes
            // back to ControlLightLight).
            if ((Color.Yellow != control.BackColor) && (Color.Yellow == newColor))
            {
                control.BackColor = Color.Yellow; //this one going to yellow
                btnApplyAllSettings.BackColor = Color.Yellow; //so will this, and it takes priority
                numChangedSettings = numChangedSettings + 1;
            }
            else if ((Color.Yellow == control.BackColor) && (Color.Yellow != newColor))
            {
                control.BackColor = newColor; //not yellow when it was
                --numChangedSettings;
                if (0 == numChangedSettings)
                {
                    btnApplyAllSettings.BackColor = SystemColors.ControlLightLight;
                }

            }
            else
            {
                // Moves between non-yellow colours, such as red to Window, leave the count
                // unchanged.
                control.BackColor = newColor;
            }
            refreshApplyAllSettingsEnabled();
        }

        //enable or disable certain form controls depending on the state of the serial port
        void refreshApplyAllSettingsEnabled()
        {
            // The button's yellow colour is the record that something differs from the device, so
            // enabling follows the colour rather than a separate flag.
            btnApplyAllSettings.Enabled = (serialPort.IsOpen || bRemoteConfig) && (Color.Yellow == btnApplyAllSettings.BackColor);
        }

        private void radionetworkbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during a refresh so that filling the list programmatically is not
            // highlighted.
            if (!bRefreshing)
            {
                if (hasRadioNetworkChanged())
                    setBackColor(cbRadioNetwork, Color.Yellow);
                else
                {
                    setBackColor(cbRadioNetwork, SystemColors.Window);
                }
            }
        }

        bool isRadioGroupValid()
        {
            // The range is 0 to 8189 inclusive, and text that does not parse, such as an empty
            // box, is invalid. The result is kept in radioGroupIsValid for ApplyAllSettings.
            int groupNum = -1;
            if (!int.TryParse(cbRadioGroup.Text, out groupNum))
            {
                radioGroupIsValid = false;
                return radioGroupIsValid;
            }
            if ((groupNum < 0) || (groupNum > 8189))
            {
                radioGroupIsValid = false;
                return radioGroupIsValid;
            }
            radioGroupIsValid = true;
            return radioGroupIsValid;
        }

        bool hasRadioGroupChanged()
        {
            // Parsed as uint, so negative or non-numeric text never counts as a change. A stored
            // group of unknown_uint means not yet read and also gives no change.
            uint i = unknown_uint;
            if (uint.TryParse(cbRadioGroup.Text, out i))
            {
                if ((i != currentRadioGroup) && (unknown_uint != currentRadioGroup))
                    return true;
                return false;
            }

            return false;
        }

        void radioGroupBoxChanged()
        {
            // Red takes priority over yellow, so an invalid group is never shown as a pending
            // change.
            if (!bRefreshing)
            {
                if (!isRadioGroupValid())
                    setBackColor(cbRadioGroup, Color.Red);
                else if (hasRadioGroupChanged())
                    setBackColor(cbRadioGroup, Color.Yellow);
                else
                {
                    setBackColor(cbRadioGroup, SystemColors.Window);
                }
            }
        }


        /// <summary>
        /// Both selecting and typing go through radioGroupBoxChanged, since the combo box text can
        /// be edited.
        /// </summary>
        private void radiogroupbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioGroupBoxChanged();
        }

        private void radiogroupbox_TextChanged(object sender, EventArgs e)
        {
            radioGroupBoxChanged();
        }

        bool hasCryptoHideChanged()
        {
            // Same rule as hasCryptoOnChanged, applied to currentCryptoHide.
            if (((cryptoHide.Checked && (1 != currentCryptoHide)) 
                    || (!cryptoHide.Checked && (0 != currentCryptoHide))) 
                    && (unknown_uint != currentCryptoHide))
            {
                return true;
            }

            return false;
        }

        private void cryptoHide_Click(object sender, EventArgs e)
        {
            // The password mask is on only while hiding is checked and the box does not hold the
            // "<not shown>" placeholder, so the placeholder itself stays readable.
            cryptoKey.UseSystemPasswordChar = (cryptoHide.Checked && (cryptoKey.Text != "<not shown>"));
            // Checkbox back at the device state: restore the device passphrase and clear the
            // highlight. Otherwise the box has moved away from the device state and the key box is
            // marked yellow.
            if ((cryptoHide.Checked && (1 == currentCryptoHide)) || (!cryptoHide.Checked && (0 == currentCryptoHide)))
            {
                cryptoKey.Text = currentPassphrase;
                setBackColor(cryptoKey, SystemColors.Window);
            }
            else if (cryptoHide.Checked && (1 != currentCryptoHide))
            {
                setBackColor(cryptoKey, Color.Yellow);
            }
            else if (!cryptoHide.Checked && (0 != currentCryptoHide))
            {
                // When a hidden key is unhidden and the device reports only the placeholder, the
                // box is emptied so the user must type a key, since the placeholder is the only
                // text known.
                if (currentPassphrase == "<not shown>")
                {
                    cryptoKey.Text = "";
                }
                else
                    cryptoKey.Text = currentPassphrase;

                setBackColor(cryptoKey, Color.Yellow);
            }
        }

        bool isCryptoKeyValid()
        {
            string s = cryptoKey.Text;
            // With hiding on, the placeholder stands for the device's existing key and skips the
            // character and length checks below.
            if (cryptoHide.Checked && (s == "<not shown>"))
            {
                cryptoKeyIsValid = true; //we still want to enable the Apply Settings button
                return cryptoKeyIsValid;
            };


            // Angle brackets are refused, so typed placeholder text is invalid whenever hiding is
            // off. The length must be 6 to 16: "abc123" (6) passes and "abc12" (5) fails.
            if ((s.Contains("<")) || (s.Contains(">")) || (s.Contains(" ")))
            {
                cryptoKeyIsValid = false;
                return cryptoKeyIsValid;
            };
            if ((s.Length < 6) || (s.Length > 16))
            {
                cryptoKeyIsValid = false;
                return cryptoKeyIsValid;
            };
            cryptoKeyIsValid = true;
            return cryptoKeyIsValid;
        }

        bool hasCryptoKeyChanged()
        {
            // Compares against currentCryptoKey, not currentPassphrase. unknown_string means the
            // key was never read and gives no change.
            if ((cryptoKey.Text != currentCryptoKey) && (unknown_string != currentCryptoKey))
                return true;
            return false;
        }

        bool isCorpIDValid()
        {
            // The corporate ID is read from the same cryptoKey box. The range is 0 to 4095, and
            // text such as "-1" or "abc" fails uint parsing and is invalid.
            uint corpId;
            if (!uint.TryParse(cryptoKey.Text, out corpId))
            {
                corpIdIsValid = false;
                return corpIdIsValid;
            };
            if (corpId > 4095)
            {
                corpIdIsValid = false;
                return corpIdIsValid;
            };
            corpIdIsValid = true;
            return corpIdIsValid;
        }

        bool hasCorpIDChanged()
        {
            // UInt16.MaxValue in currentCorpID marks an unread value. The comparison is on text,
            // so "007" differs from a stored 7 even though both parse to the same number.
            if ((cryptoKey.Text != currentCorpID.ToString()) && (UInt16.MaxValue != currentCorpID))
                return true;
            return false;
        }

        private void cryptoKey_TextChanged(object sender, EventArgs e)
        {
            cryptoKey.UseSystemPasswordChar = (cryptoHide.Checked && (cryptoKey.Text != "<not shown>"));
            if (!bRefreshing)
            {
                // The box is judged as a key or as a corporate ID depending on cryptoOn and
                // encryption support, the same split verifyValidKeySettings uses.
                if (cryptoOn.Checked && encryption_supported)
                {
                    if (!isCryptoKeyValid())
                        setBackColor(cryptoKey, Color.Red);
                    else if (hasCryptoKeyChanged())
                        setBackColor(cryptoKey, Color.Yellow);
                    else
                        setBackColor(cryptoKey, SystemColors.Window);
                }
                else
                {   //if crypto is not on, any corpid should be OK
                    if (!isCorpIDValid())
                        setBackColor(cryptoKey, Color.Red);
                    else if (hasCorpIDChanged())
                        setBackColor(cryptoKey, Color.Yellow);
                    else
                        setBackColor(cryptoKey, SystemColors.Window);
                }
            }
        }
        void updateCryptoSettings()
        {
            // Reloads the key box from stored device values whenever the mode flips. The hide
            // checkbox is shown only with encryption on; it is cleared first and checked again
            // only if the device reports the placeholder passphrase.
            cryptoHide.Visible = (cryptoOn.Checked);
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
                // An unread corporate ID (UInt16.MaxValue) is shown as an empty box.
                if (UInt16.MaxValue == currentCorpID)
                {
                    cryptoKey.Text = string.Empty;
                }
                else
                    cryptoKey.Text = currentCorpID.ToString();
            }


            // An empty box is marked red and focused. Setting Text above may already have fired
            // cryptoKey_TextChanged, and this colour replaces whatever that handler chose.
            if (string.Empty == cryptoKey.Text)
            {
                setBackColor(cryptoKey, Color.Red);
                cryptoKey.Focus();
            }
            else
                setBackColor(cryptoKey, SystemColors.Window);
        }

        private void cryptoOn_CheckedChanged(object sender, EventArgs e)
        {
            // In remote config encryption cannot be turned off from this form. Unchecking is
            // reversed at once; setting CheckState raises this handler again with the box checked,
            // and that call does nothing.
            if (bRemoteConfig)
            {
                if (!cryptoOn.Checked)
                    cryptoOn.CheckState = CheckState.Checked;
            }
            else
            {
                // updateCryptoSettings runs even while bRefreshing is set, so the key box always
                // follows the mode; only the highlight is skipped during a refresh.
                updateCryptoSettings();
                if (!bRefreshing)
                {
                    if (hasCryptoOnChanged())
                        setBackColor(cryptoOn, Color.Yellow);
                    else
                        setBackColor(cryptoOn, SystemColors.Control);
                }
            }
        }

        bool isModbusIdValid()
        {
            // The valid range is 1 to index_mask inclusive, and a parse failure such as an empty
            // box is invalid.
            int intModbusId;
            if (!int.TryParse(modbusidbox.Text, out intModbusId))
            {
                modbusIdIsValid = false;
                return modbusIdIsValid;
            };
            if ((intModbusId < 1) || (intModbusId > index_mask))
            {
                modbusIdIsValid = false;
                return modbusIdIsValid;
            };
            modbusIdIsValid = true;
            return modbusIdIsValid;
        }

        bool hasModbusIdChanged()
        {
            // Compared as text like hasCorpIDChanged, so "+5" or "05" differs from a stored 5. An
            // unread ID (unknown_uint) never counts as changed.
            if ((modbusidbox.Text != currentModbusId.ToString()) && (unknown_uint != currentModbusId))
                return true;
            return false;
        }

        private void modbusidbox_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
            {
                if (!isModbusIdValid())
                    setBackColor(modbusidbox, Color.Red);
                else if (hasModbusIdChanged())
                    setBackColor(modbusidbox, Color.Yellow);
                else
                    setBackColor(modbusidbox, SystemColors.Window);
            }
        }

        /// <summary>
        /// Empty or whitespace-only text is accepted and leaves sName empty. Otherwise the trimmed
        /// name must contain no inner space and have at most 10 characters. Example: "  tank01 "
        /// trims to "tank01" (6 characters) and passes; "tank 01" fails on the space.
        /// </summary>
        bool isNodeNameIsValid()
        {
            string sName = "";
            if (nodenamebox.Text.Trim() == "")
            {
                // Allow NodeName not to be set, treat it as a valid name but just keep it as empty.
                this.nodeNameIsValid = true;
               
            } else
            {
                sName = nodenamebox.Text.Trim();
                if ((sName.Contains(" ")) || sName.Length > 10)
                {
                    nodeNameIsValid = false;
                    return nodeNameIsValid;
                }
                else
                {
                    nodeNameIsValid = true;
                    return nodeNameIsValid;
                }
            }
            return nodeNameIsValid;
        }

        bool hasNodeNameChanged()
        {
            // Compares the untrimmed text, so surrounding spaces make the name differ from
            // currentNodeName even when the trimmed name matches. unknown_string means not yet
            // read.
            if ((nodenamebox.Text != currentNodeName) && (unknown_string != currentNodeName))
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
                    setBackColor(nodenamebox, Color.Red);
                else if (hasNodeNameChanged())
                    setBackColor(nodenamebox, Color.Yellow);
                else
                    setBackColor(nodenamebox, SystemColors.Window);
            }
        }

        private void nodenamebox_KeyDown(object sender, KeyEventArgs e)
        {
            // A space keypress is always swallowed. An underscore is inserted at the caret
            // instead, unless the box already holds 10 characters. Assigning Text moves the caret,
            // so it is put back one past the insert point: "ab|cd" becomes "ab_cd" with the caret
            // after the underscore.
            if (e.KeyCode == Keys.Space)
                {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (nodenamebox.Text.Length < 10)
                {
                    int cursLoc = nodenamebox.SelectionStart;
                    nodenamebox.Text = nodenamebox.Text.Insert(nodenamebox.SelectionStart, "_");
                    nodenamebox.SelectionStart = cursLoc + 1;
                }
            }
        }

        bool hasCheckinIntChanged()
        {
            // Compares getCheckinBox() with currentCheckinIntSeconds. An unread value
            // (unknown_uint) never counts as changed.
            if ((getCheckinBox() != currentCheckinIntSeconds) && (unknown_uint != currentCheckinIntSeconds))
                return true;
            return false;
        }

        private void checkinbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
            {
                // In offline mode the box is not highlighted, but the battery estimate is still
                // recalculated for the new interval.
                if (!b_offline_mode)
                {
                    if (hasCheckinIntChanged())
                        setBackColor(checkinbox, Color.Yellow);
                    else
                        setBackColor(checkinbox, SystemColors.Window);
                }
                updateBatteryLife();
            }
        }

        static float getComparisonTolerance(float magnitude)
        {
            // The tolerance scales with the magnitude given: a larger value allows a
            // proportionally wider margin, and a magnitude of zero gives zero tolerance.
            return Math.Abs(magnitude) * sensor_comparison_tolerance;
        }

        bool isInDisplayedRange( float value, float min_m, float max_m)
        {
            // Both limits are converted with getValueInDisplayedUnits, then widened on both sides
            // by a tolerance based on the upper limit. Example: if the limits convert to 0.1 and
            // 8, the accepted range is 0.1 - 8t to 8 + 8t, where t is sensor_comparison_tolerance.
            float min_displayed = getValueInDisplayedUnits(min_m);
            float max_displayed = getValueInDisplayedUnits(max_m);
            float tolerance = getComparisonTolerance(max_displayed);
            return ((value >= (min_displayed - tolerance)) && (value <= (max_displayed + tolerance)));
        }

        //the span must fit between the empty distance and the blocking distance
        static bool isSensorGeometryValid(float empty_distance, float span, float blocking_distance)
        {
            // Requires empty_distance - span >= blocking_distance - tolerance, with the tolerance
            // taken from the larger of the two magnitudes. Example: empty 5, span 4, blocking 0.5
            // gives 1 >= 0.5 - 5t and passes; empty 5, span 4.8, blocking 0.5 gives 0.2 and fails
            // unless 5t is at least 0.3.
            float tolerance = getComparisonTolerance(Math.Max(Math.Abs(empty_distance), Math.Abs(span)));
            return ((empty_distance - span) >= (blocking_distance - tolerance));
        }

        Color getEmptyDistanceBackColor()
        {
            float f;
            // Red for text that does not parse or lies outside the range; otherwise yellow if it
            // differs from the device and Window if not. The range matches isEmptyDistanceValid,
            // but geometry is not checked here.
            if (!float.TryParse(tbEmptyDistance.Text.Trim(), out f) || !isInDisplayedRange(f, 0.1f, 8f))
            { //problem found, so set button's back color to...red!
                return Color.Red;
            };
            if (!hasEmptyDistanceChanged())
                return SystemColors.Window;
            else
                return Color.Yellow;
        }

        Color getSpanBackColor()
        {
            float f;
            // Same pattern with the span range 0.03 to 7.93.
            if (!float.TryParse(tbSpan.Text.Trim(), out f) || !isInDisplayedRange(f, 0.03f, 7.93f))
            { //problem found, so set button's back color to...red!
                return Color.Red;
            };
            if (!hasSpanChanged())
                return SystemColors.Window;
            else
                return Color.Yellow;
        }

        Color getBlockingDistanceBackColor()
        {
            float f;
            // Same pattern with the blocking distance range 0.07 to 7.97.
            if (!float.TryParse(tbBlockingDistance.Text.Trim(), out f) || !isInDisplayedRange(f, 0.07f, 7.97f)) 
            { //problem found, so set button's back color to...red!
                return Color.Red;
            };
            if (!hasBlockingDistanceChanged())
                return SystemColors.Window;
            else
                return Color.Yellow;
        }


        //return TRUE if the selected index in the cbUnits combo box is different from the index value already in the device
        bool hasUnitsIndexChanged()
        {
            if (-1 == cbUnits.SelectedIndex)
            { //no selected index is no change - no selection should not be possible
                return false;
            };
            if (255 == (int)UnitsValue)
            { //a device value of 255 is a change no matter selecte value
                return true;
            }
            if (cbUnits.SelectedIndex != (int)UnitsValue)
            { //everything else, straight forward comparison
                return true;
            }
            return false;
        }

        string getValueInNewUnits(System.Windows.Forms.TextBox tb, float deviceValue, string deviceUnits, string oldUnits, string newUnits)
        {
            // Keeps an unsaved edit across a units change. If the shown number differs from the
            // device value expressed in the old units, the shown number is converted from old to
            // new units. Otherwise the device value is converted directly from device units, so
            // the result does not depend on the displayed text. The "R" format matches the text
            // the has*Changed checks compare with, so an untouched field shows no change.
            float f;
            if (float.TryParse(tb.Text.Trim(), out f))
            {
                if (f != getValueInNewUnits(deviceValue, deviceUnits, oldUnits))
                { //field value is different from the device value, so we just convert the shown value to the new units
                    return getValueInNewUnits(f, oldUnits, newUnits).ToString("R");
                }
            }
            return getValueInNewUnits(deviceValue, deviceUnits, newUnits).ToString("R");
        }

        void updateDependentValues()
        {
            // deviceUnits are the units the stored device values are in; oldUnits are the units
            // the boxes currently display.
            string deviceUnits = SFCore.Level.getUnitsString(UnitsValue);
            string newUnits = cbUnits.Text;
            string oldUnits = ("" == displayedUnitsString) ? deviceUnits : displayedUnitsString; //careful with uninitialized state
            // bRefreshing is saved and forced on so the TextChanged handlers ignore these
            // programmatic updates. It is restored afterwards, and only if it was off are the
            // three handlers called once by hand to revalidate and recolour.
            bool b = bRefreshing;
            bRefreshing = true;
            tbEmptyDistance.Text = getValueInNewUnits(tbEmptyDistance, EmptyDistanceValue, deviceUnits, oldUnits, newUnits);
            tbSpan.Text = getValueInNewUnits(tbSpan, SpanValue, deviceUnits, oldUnits, newUnits);
            tbBlockingDistance.Text = getValueInNewUnits(tbBlockingDistance, BlockingDistanceValue, deviceUnits, oldUnits, newUnits);
            if (cbUnits.SelectedIndex < 5) //units are raw, % span, distance, averaged, volume (the Level units object is for all six units, including m/s
            { //behaviours only for linear distance and raw ltr resoultion
                // The cast treats the combo index as the Level.UNITS value. Alarm boxes showing
                // "Disabled" are left as they are.
                string unitsAbbrev = " (" + SFCore.Level.getUnitsAbbrevString((SFCore.Level.UNITS)cbUnits.SelectedIndex) + ")";
                lblAlarmLoUnits.Text = unitsAbbrev;
                lblAlarmHiUnits.Text = unitsAbbrev;
                if (alarmLoVal.Text != "Disabled")
                {
                    alarmLoVal.Text = getValueInNewUnits(alarmLoVal, currentAlarmLowVal, deviceUnits, oldUnits, newUnits);
                }
                if (alarmHiVal.Text != "Disabled")
                {
                    alarmHiVal.Text = getValueInNewUnits(alarmHiVal, currentAlarmHiVal, deviceUnits, oldUnits, newUnits);
                }
            }
            else
            {
                // For index 5 and above the alarm unit labels are blanked and the alarm values are
                // not converted.
                lblAlarmLoUnits.Text = "";
                lblAlarmHiUnits.Text = "";
            }
            // Recording the new units here makes the next units change convert from them.
            displayedUnitsString = newUnits;
            bRefreshing = b;
            if (!bRefreshing)
            {//refresh numbers here (pun partly intended)
                tbEmptyDistance_TextChanged(tbEmptyDistance, EventArgs.Empty);
                tbSpan_TextChanged(tbSpan, EventArgs.Empty);
                tbBlockingDistance_TextChanged(tbBlockingDistance, EventArgs.Empty);
            }
        }

        private void cbUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Highlighting comes first, then the dependent boxes are converted; neither happens
            // during a refresh.
            if (!bRefreshing)
            {
                if (hasUnitsIndexChanged())
                {
                    setBackColor(cbUnits, Color.Yellow);
                }
                else
                    setBackColor(cbUnits, SystemColors.Window);
                updateDependentValues(); //unit/resolution description dependencies
            }
        }

        bool isEmptyDistanceValid()
        {
            // Empty text is invalid. A parsed value is range-checked, and if span and blocking
            // also parse, those two boxes are recoloured: both red when this value is in range but
            // the geometry fails, otherwise each gets its own colour. The geometry result does not
            // change sensorEmptyDistanceIsValid.
            if ("" == tbEmptyDistance.Text.Trim())
            {
                this.sensorEmptyDistanceIsValid = false; //just a descriptive variable, care don't have to worry about handling states here
            }
            else
            {
                float f;
                if (float.TryParse(tbEmptyDistance.Text, out f))
                {
                    this.sensorEmptyDistanceIsValid = isInDisplayedRange(f, 0.1f, 8f);

                    //Also revalidate geom
                    float fSpan, fBlocking;
                    if (float.TryParse(tbSpan.Text.Trim(), out fSpan) && float.TryParse(tbBlockingDistance.Text.Trim(), out fBlocking))
                    {
                        if (sensorEmptyDistanceIsValid && !isSensorGeometryValid(f, fSpan, fBlocking))
                        {
                            setBackColor(tbSpan, Color.Red);
                            setBackColor(tbBlockingDistance, Color.Red);
                        }
                        else
                        {
                            setBackColor(tbSpan, getSpanBackColor());
                            setBackColor(tbBlockingDistance, getBlockingDistanceBackColor());
                        }
                    }
                }
                else
                    this.sensorEmptyDistanceIsValid = false;
            }
            return this.sensorEmptyDistanceIsValid;
        }

        //return true if the sensor empty distance value is different than the one in the device
        bool hasEmptyDistanceChanged()
        {
            bool bDiffers = false;
            // unknown_float means the device value was never read, and then nothing counts as
            // changed. The comparison is on text against the "R" round-trip form, so "2.50"
            // differs from a stored 2.5.
            if (unknown_float != EmptyDistanceValue)
            {
                if (tbEmptyDistance.Text != EmptyDistanceValue.ToString("R"))
                {
                    bDiffers = true;
                }
            };
            return bDiffers;
        }

        private void tbEmptyDistance_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
            {
                // Validation recolours the neighbouring fields first; this field then gets a
                // colour based only on its own range and device difference.
                isEmptyDistanceValid();
                setBackColor(tbEmptyDistance, getEmptyDistanceBackColor());
            }
        }

        bool isSpanValid()
        {
            // Same structure as isEmptyDistanceValid, with the range 0.03 to 7.93. A geometry
            // failure marks empty distance and blocking red.
            if ("" == tbSpan.Text.Trim())
            {
                this.sensorSpanIsValid = false; //just a descriptive variable, care don't have to worry about handling states here
            }
            else
            {
                float f;
                if (float.TryParse(tbSpan.Text, out f))
                {
                    this.sensorSpanIsValid = isInDisplayedRange(f, 0.03f, 7.93f);

                    //Also revalidate geom
                    float fEmpty, fBlocking;
                    if (float.TryParse(tbEmptyDistance.Text.Trim(), out fEmpty) && float.TryParse(tbBlockingDistance.Text.Trim(), out fBlocking))
                    {
                        if (sensorSpanIsValid && !isSensorGeometryValid(fEmpty, f, fBlocking))
                        {
                            setBackColor(tbEmptyDistance, Color.Red);
                            setBackColor(tbBlockingDistance, Color.Red);
                        }
                        else
                        {
                            setBackColor(tbEmptyDistance, getEmptyDistanceBackColor());
                            setBackColor(tbBlockingDistance, getBlockingDistanceBackColor());
                        }
                    }
                }
                else
                    this.sensorSpanIsValid = false;
            }
            return this.sensorSpanIsValid;
        }

        //return true if the sensor span value is different than the one in the device
        bool hasSpanChanged()
        {
            bool bDiffers = false;
            // Same text comparison against SpanValue as for the empty distance.
            if (unknown_float != SpanValue)
            {
                if (tbSpan.Text != SpanValue.ToString("R"))
                {
                    bDiffers = true;
                }
            };
            return bDiffers;
        }

        private void tbSpan_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
            {
                isSpanValid();
                setBackColor(tbSpan, getSpanBackColor());
            }
        }

        bool isBlockingDistanceValid()
        {
            // Same structure again, with the range 0.07 to 7.97. A geometry failure marks span and
            // empty distance red.
            if ("" == tbBlockingDistance.Text.Trim())
            {
                sensorBlockingDistanceIsValid = false; //just a descriptive variable, care don't have to worry about handling states here
            }
            else
            {
                float f;
                if (float.TryParse(tbBlockingDistance.Text, out f))
                {
                    this.sensorBlockingDistanceIsValid = isInDisplayedRange(f, 0.07f, 7.97f);

                    //Also revalidate geom
                    float fSpan, fEmpty;
                    if (float.TryParse(tbSpan.Text.Trim(), out fSpan) && float.TryParse(tbEmptyDistance.Text.Trim(), out fEmpty))
                    {
                        if (sensorBlockingDistanceIsValid && !isSensorGeometryValid(fEmpty, fSpan, f))
                        {
                            setBackColor(tbSpan, Color.Red);
                            setBackColor(tbEmptyDistance, Color.Red);
                        }
                        else
                        {
                            setBackColor(tbSpan, getSpanBackColor());
                            setBackColor(tbEmptyDistance, getEmptyDistanceBackColor());
                        }
                    }
                }
                else
                    this.sensorBlockingDistanceIsValid = false;
            }
            return this.sensorBlockingDistanceIsValid;
        }

        //return true if the blocking distance value is different than the one in the device
        bool hasBlockingDistanceChanged()
        {
            bool bDiffers = false;
            // Same text comparison against BlockingDistanceValue.
            if (unknown_float != BlockingDistanceValue)
            {
                if (tbBlockingDistance.Text != BlockingDistanceValue.ToString("R"))
                {
                    bDiffers = true;
                }
            };
            return bDiffers;
        }

        private void tbBlockingDistance_TextChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
            {
                isBlockingDistanceValid();
                setBackColor(tbBlockingDistance, getBlockingDistanceBackColor());
            }
        }

        bool hasAlarmLowOnChanged()
        {
            // Same rule as hasCryptoOnChanged, applied to currentAlarmLowOn.
            if (((chkbxAlarmLo.Checked && (1 != currentAlarmLowOn)) || (!chkbxAlarmLo.Checked && (0 != currentAlarmLowOn))) && (unknown_uint != currentAlarmLowOn))
                return true;
            return false;
        }

        private void alarmLo_CheckedChanged(object sender, EventArgs e)
        {

            // The threshold box is editable only while the alarm is on. Turning the alarm on away
            // from the device state empties the box for a new entry. Returning to the device state
            // restores currentAlarmLowVal, and turning it off shows "Disabled", which
            // updateDependentValues leaves unconverted.
            alarmLoVal.Enabled = chkbxAlarmLo.Checked;
            if (chkbxAlarmLo.Checked)
            {
                if (hasAlarmLowOnChanged())
                    alarmLoVal.Text = "";
                else
                    alarmLoVal.Text = currentAlarmLowVal.ToString();
            }
            else
            {
                alarmLoVal.Text = "Disabled";
            }

            // Unlike most handlers this runs even while bRefreshing is set, so refreshes also
            // recolour the checkbox.
            if (hasAlarmLowOnChanged())
            {
                setBackColor(chkbxAlarmLo, Color.Yellow);
            }
            else
                setBackColor(chkbxAlarmLo, SystemColors.Control);
            // The alarm interval is editable while at least one of the two alarms is on.
            cbAlarmInterval.Enabled = !(!chkbxAlarmLo.Checked && !chkbxAlarmHi.Checked);
            updateBatteryLife();
        }

        bool hasAlarmHighOnChanged()
        {
            // Same rule for the high alarm against currentAlarmHighOn.
            if (((chkbxAlarmHi.Checked && (1 != currentAlarmHighOn)) || (!chkbxAlarmHi.Checked && (0 != currentAlarmHighOn))) && (unknown_uint != currentAlarmHighOn))
                return true;
            return false;
        }


    }
}
