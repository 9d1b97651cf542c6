/*
 * Pushes edited MQTT broker settings from the form to the connected device and reloads the MQTT
 * and Sparkplug views from it. A control counts as edited when its BackColor is Yellow. The
 * TextChanged handlers set that colour by comparing the text with patriot.MQTT.Credentials, and
 * btnApplyMQTT_refresh enables Apply while any tracked control is yellow. The click handlers
 * create a busy-wait dialog, start ApplyRefreshMQTT on a worker task and show the dialog modally.
 * The task reads controls and posts progress through Invoke, and repeats its whole pass for as
 * long as NewBusyWait.Done returns false for the last status.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using SFCore;

namespace SyreMex {
  public partial class frmPATRIoT : Form, IConfigParent {
    /// <summary>
    /// Worker pass that applies settings, refreshes them, or both. With apply false it only checks
    /// the console and refreshes. With apply true and sfCloud or setDefaults, it resets credentials
    /// to factory values first. With apply true and setDefaults false, it then writes each yellow
    /// field. NewBusyWait must already exist before this is called, because every step invokes its
    /// methods. The callers never await the task: the modal dialog and Done control its lifetime.
    /// </summary>
    private System.Threading.Tasks.Task<CommandStatus> ApplyRefreshMQTT(
  bool apply, bool sfCloud, bool setDefaults
) {
      // StartNew runs the body off the UI thread, so control reads and status messages go through
      // Invoke. Each Invoke blocks until the UI thread's message loop, here the modal ShowDialog,
      // has run the call.
      return System.Threading.Tasks.Task.Factory.StartNew(() => {
        CommandStatus successful = CommandStatus.SUCCESS;
        // Declared outside the retry loop, so a change sent in an earlier failed pass still counts
        // toward the reconnect prompt in a later pass.
        bool bResetRequired = false;
        // Inside this do-while, each continue jumps straight to the while condition. A failed step
        // therefore skips every remaining step and hands its status to Done. If Done returns
        // false, the pass restarts from the console check and resends every field that is still
        // yellow.
        do {
          // The marquee and message are set again at the start of each pass, so a retry shows
          // progress from the beginning.
          Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
          Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                 "Checking Console");
          // Nothing is written or read unless the console prompt succeeds. A failure here falls
          // through to the loop condition with that status.
          successful = patriot.GetConsolePrompt();
          if (successful == CommandStatus.SUCCESS) {
            // With setDefaults true, the block below is skipped, so a pass only resets and
            // refreshes. With sfCloud true and setDefaults false, the reset happens first and the
            // yellow fields are then written on top of the defaults.
            if (apply && (sfCloud || setDefaults)) {
              Invoke(new StringDelegate(
                     NewBusyWait.DisplayMessage),
                     "Setting MQTT Credentials to Factory Defaults");
              successful = patriot.MQTT.SetMQTTFactoryReset();
              if (successful != CommandStatus.SUCCESS) continue;
              // The reset counts as a change, so the reconnect prompt can appear even if no field
              // was yellow.
              bResetRequired = true; // assume default reference change
            }
            if (apply && !setDefaults) {
              // Fields are sent in a fixed order: enable, hostnames, ports, usernames, passwords,
              // client IDs, keepalives, QoS, TLS level, TLS certificate, each for broker indices
              // 0, 1 and 2. A failure stops the pass at that field.
              if (cbMQTTEnable.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting MQTT Client Enable");
                // Invoke returns object, so the checkbox state read on the UI thread is unboxed to
                // bool here.
                bool bMQTTClientEnabled = (bool)
                  Invoke(new CheckBoxDelegate(getCheckBox),
                         cbMQTTEnable);
                successful = patriot.MQTT.SetMQTTClientEnable(
                               bMQTTClientEnabled);
                if (successful != CommandStatus.SUCCESS) continue;
              }
              // 0
              if (tbBrokerHostname1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 1 Hostname");
                string hostname = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbBrokerHostname1);
                // Broker index 0 is the form's broker 1. The hostname is trimmed, matching the
                // trimmed comparison in tbBrokerHostname1_TextChanged.
                successful = patriot.MQTT.SetHostname(0,
                               hostname.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 1
              if (tbBrokerHostname2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 2 Hostname");
                string hostname = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbBrokerHostname2);
                successful = patriot.MQTT.SetHostname(1,
                               hostname.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 2
              if (tbBrokerHostname3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 3 Hostname");
                string hostname = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbBrokerHostname3);
                successful = patriot.MQTT.SetHostname(2,
                               hostname.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 0
              if (tbBrokerPort1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting MQTT Broker 1 Port");
                string port = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbBrokerPort1);
                ushort port16;
                // A port that does not parse as UInt16 after trimming, such as an empty box or
                // "70000", sends nothing and leaves successful and bResetRequired unchanged. For
                // example, "8883 " trims to 8883 and becomes SetPort(0, 8883).
                if (UInt16.TryParse(port.Trim(), out port16)) {
                  successful = patriot.MQTT.SetPort(0, port16);
                  if (successful != CommandStatus.SUCCESS) continue;
                  bResetRequired = true;
                }
              }
              // 1
              if (tbBrokerPort2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting MQTT Broker 2 Port");
                string port = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbBrokerPort2);
                ushort port16;
                if (UInt16.TryParse(port.Trim(), out port16)) {
                  successful = patriot.MQTT.SetPort(1, port16);
                  if (successful != CommandStatus.SUCCESS) continue;
                  bResetRequired = true;
                }
              }
              // 2
              if (tbBrokerPort3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting MQTT Broker 3 Port");
                string port = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbBrokerPort3);
                ushort port16;
                if (UInt16.TryParse(port.Trim(), out port16)) {
                  successful = patriot.MQTT.SetPort(2, port16);
                  if (successful != CommandStatus.SUCCESS) continue;
                  bResetRequired = true;
                }
              }
              // 0
              if (tbUsername1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 1 Username");
                // Unlike the hostname and port steps, the username text is read from the control
                // directly and not through Invoke.
                successful = patriot.MQTT.SetUsername(0,
                                   tbUsername1.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 1
              if (tbUsername2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 2 Username");
                successful = patriot.MQTT.SetUsername(1,
                                   tbUsername2.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 2
              if (tbUsername3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 3 Username");
                successful = patriot.MQTT.SetUsername(2,
                                   tbUsername3.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 0
              if (tbPassword1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 1 Password");
                // Trim also applies to passwords, so leading or trailing spaces typed in the box
                // are never sent.
                successful = patriot.MQTT.SetPassword(0,
                                   tbPassword1.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 1
              if (tbPassword2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 2 Password");
                successful = patriot.MQTT.SetPassword(1,
                                   tbPassword2.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 2
              if (tbPassword3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 3 Password");
                successful = patriot.MQTT.SetPassword(2,
                                   tbPassword3.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 0
              if (tbClientID1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 1 Client ID");
                successful = patriot.MQTT.SetClientID(0,
                                   tbClientID1.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 1
              if (tbClientID2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 2 Client ID");
                successful = patriot.MQTT.SetClientID(1,
                                   tbClientID2.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 2
              if (tbClientID3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 3 Client ID");
                successful = patriot.MQTT.SetClientID(2,
                                   tbClientID3.Text.Trim());
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 0
              if (tbKeepalive1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 1 Keepalive");
                string keepalive = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbKeepalive1);
                uint keepalive32;
                // SFCore.TimeSpan.TryParse yields a uint, and the unchecked cast keeps only its
                // low 16 bits. A parsed value of 70000 would therefore be sent as 4464. Text that
                // fails to parse is skipped without affecting the status.
                if (SFCore.TimeSpan.TryParse(keepalive, out keepalive32)) {
                  successful = patriot.MQTT.SetKeepalive(0,
                                  (ushort)keepalive32);
                  if (successful != CommandStatus.SUCCESS) continue;
                  bResetRequired = true;
                }
              }
              // 1
              if (tbKeepalive2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 2 Keepalive");
                string keepalive = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbKeepalive2);
                uint keepalive32;
                if (SFCore.TimeSpan.TryParse(keepalive, out keepalive32)) {
                  successful = patriot.MQTT.SetKeepalive(1,
                                  (ushort)keepalive32);
                  if (successful != CommandStatus.SUCCESS) continue;
                  bResetRequired = true;
                }
              }
              // 2
              if (tbKeepalive3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 3 Keepalive");
                string keepalive = (string)
                  Invoke(new TextBoxDelegate(getTextBoxText),
                         tbKeepalive3);
                uint keepalive32;
                if (SFCore.TimeSpan.TryParse(keepalive, out keepalive32)) {
                  successful = patriot.MQTT.SetKeepalive(2,
                                  (ushort)keepalive32);
                  if (successful != CommandStatus.SUCCESS) continue;
                  bResetRequired = true;
                }
              }
              // 0
              if (comboQoS1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 1 QoS");
                string qos = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboQoS1);
                // QoS is passed as the combo's displayed text, not as a number or an index.
                successful = patriot.MQTT.SetQoS(0, qos);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 1
              if (comboQoS2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 2 QoS");
                string qos = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboQoS2);
                successful = patriot.MQTT.SetQoS(1, qos);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 2
              if (comboQoS3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 3 QoS");
                string qos = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboQoS3);
                successful = patriot.MQTT.SetQoS(2, qos);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true;
              }
              // 0
              if (comboTLSLevel1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 1 TLS Level");
                string tlsLevelIndex = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboTLSLevel1);
                // The combo's displayed text is passed as it stands; SetTLSLevel receives a
                // string, not an enum value.
                successful = patriot.MQTT.SetTLSLevel(0, tlsLevelIndex);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 1
              if (comboTLSLevel2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 2 TLS Level");
                string tlsLevelIndex = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboTLSLevel2);
                successful = patriot.MQTT.SetTLSLevel(1, tlsLevelIndex);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 2
              if (comboTLSLevel3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 3 TLS Level");
                string tlsLevelIndex = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboTLSLevel3);
                successful = patriot.MQTT.SetTLSLevel(2, tlsLevelIndex);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 0
              if (comboTLSCertificate1.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 1 TLS Certificate");
                string tlsCertificateTag = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboTLSCertificate1);
                // The certificate combo's text is sent as the tag string for this broker index.
                successful = patriot.MQTT.SetTLSSecurityTag(0,
                                tlsCertificateTag);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 1
              if (comboTLSCertificate2.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 2 TLS Certificate");
                string tlsCertificateTag = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboTLSCertificate2);
                successful = patriot.MQTT.SetTLSSecurityTag(1,
                                tlsCertificateTag);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
              // 2
              if (comboTLSCertificate3.BackColor == Color.Yellow) {
                Invoke(new StringDelegate(
                       NewBusyWait.DisplayMessage),
                       "Setting Broker 3 TLS Certificate");
                string tlsCertificateTag = (string)
                  Invoke(new ComboBoxDelegate(getComboBoxText),
                         comboTLSCertificate3);
                successful = patriot.MQTT.SetTLSSecurityTag(2,
                                tlsCertificateTag);
                if (successful != CommandStatus.SUCCESS) continue;
                bResetRequired = true; // assume default reference change
              }
            }
            // Reached on every pass whose console check succeeded and whose apply steps, if any,
            // all succeeded. The status display is cleared before the device is queried.
            Invoke(new StringDelegate(ClearMQTTStatus), "Updating");
            Invoke(new StringDelegate(
                   NewBusyWait.DisplayMessage), "Refreshing MQTT");
            // Sparkplug is refreshed only after the MQTT refresh succeeds. Each refresh is
            // followed by the Fill calls that copy device state into the form.
            successful = patriot.MQTT.Refresh();
            if (successful == CommandStatus.SUCCESS) {
              Invoke(new VoidDelegate(FillMQTTStatus));
              Invoke(new VoidDelegate(FillMQTTSettings));
              Invoke(new StringDelegate(
                     NewBusyWait.DisplayMessage), "Refreshing Sparkplug");
              successful = patriot.SparkPlug.Refresh();
              if (successful == CommandStatus.SUCCESS) {
                Invoke(new VoidDelegate(FillSparkplugStatus));
                Invoke(new VoidDelegate(FillSparkplugSettings));
                Invoke(new VoidDelegate(FillSparkplugReportedMetrics));
                // Reconnect only when modified and no other errors
                if ((bResetRequired) &&
                    (patriot.MQTT.MQTTClientEnabled) &&
                    (successful == CommandStatus.SUCCESS)) {
                  // MQTTClientEnabled is read after the refresh above, so with the client disabled
                  // no reconnect is offered even when settings changed.
                  Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                         "MQTT Settings Changed");
                  // The dialog runs on the UI thread through Invoke, and only a true result starts
                  // the reconnect loop. Declining leaves the new settings stored but the
                  // connection as it was.
                  if ((bool)Invoke(new BoolDelegate(MQTTReconnectDialog))) {
                    // Inner reconnect loop, also ended by NewBusyWait.Done. A connected client is
                    // disconnected first. State is then re-read and the client connects once it
                    // reports DISCONNECTED. Any other state does nothing, and the pass goes back
                    // to Done.
                    do {
                      if (patriot.MQTT.State == MQTTPATRIoT.STATE.CONNECTED) {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                               "Reconnecting MQTT");
                        successful = patriot.MQTT.Disconnect();
                        // This continue targets the inner loop, so a failed disconnect goes to the
                        // inner Done check with the failing status. When the inner loop ends,
                        // control reaches the outer condition, which calls Done again with the
                        // same status.
                        if (successful != CommandStatus.SUCCESS) continue;
                      }
                      if (patriot.MQTT.State ==
                                 MQTTPATRIoT.STATE.DISCONNECTED) {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                               "Connecting MQTT");
                        successful = patriot.MQTT.Connect();
                      }
                    } while (!(bool)Invoke(
                    new TaskDoneDelegate(NewBusyWait.Done), successful));
                  }
                }
              }
            }
          }
        } while (!(bool)Invoke(
          new TaskDoneDelegate(NewBusyWait.Done), successful));
        // Returns whatever status Done last accepted. Neither click handler reads it.
        return successful;
      });
    }

    /// <summary>
    /// Refresh only: all three flags are false, so nothing is written to the device.
    /// reconnectTcpOnPause runs first so that a paused link can count as connected. The task is
    /// started before ShowDialog, and its first Invoke waits until the modal loop begins pumping
    /// messages.
    /// </summary>
    private void btnRefreshMQTT_Click(object sender, EventArgs e) {
      reconnectTcpOnPause();
      if (patriot.IsConnected) {
        NewBusyWait = new frmNewBusyWait(patriot);
        ApplyRefreshMQTT(false, false, false);
        NewBusyWait.ShowDialog(this);
      }
    }

    /// <summary>
    /// Before anything is sent, each broker whose port or TLS level is yellow is checked for a
    /// likely port/TLS mismatch, in order broker 1, 2, 3. Any answer other than Yes returns at
    /// once, so nothing is applied for any broker.
    /// </summary>
    private void btnApplyMQTT_Click(object sender, EventArgs e) {
      reconnectTcpOnPause();
      if (patriot.IsConnected) {
        if ((tbBrokerPort1.BackColor == Color.Yellow) ||
            (comboTLSLevel1.BackColor == Color.Yellow)) {
          // Warn user when likely mismatch between port number and TLS mode
          if (UInt16.TryParse(tbBrokerPort1.Text.Trim(), out ushort port)) {
            MQTTPATRIoT.TLS_LEVEL tlsLevel;
            // Maps the combo's displayed text to a TLS level. Any text not listed, including an
            // empty box, falls to default and is treated as VERIFY_ALL, which counts as enabled
            // below.
            switch (comboTLSLevel1.Text) {
              case "Disabled":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.DISABLED;
                break;
              case "Enabled":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.ENCRYPT;
                break;
              case "Enabled, Verify CA":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.VERIFY_CA;
                break;
              case "Enabled, Verify CA and Hostname":
              default:
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.VERIFY_ALL;
                break;
            }
            // Example: port 1883 with "Enabled" gives ENCRYPT, which is not DISABLED, so the
            // warning shows. Port 8883 with "Disabled" takes the else branch instead. Any other
            // port never warns.
            if ((port == 1883) && (tlsLevel != MQTTPATRIoT.TLS_LEVEL.DISABLED)) {
              frmDialog frm = new frmDialog(
                "MQTT broker 1 port 1883 most commonly requires TLS encryption be disabled.\n" +
                "\n" +
                "Are you sure you want to connect MQTT broker 1 on port 1883 with TLS encryption enabled?",
                "MQTT TLS Encryption Enabled",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
              // Closing the dialog or answering No both cancel the whole apply.
              if (DialogResult.Yes != frm.ShowDialog(this)) return;
            } else if ((port == 8883) &&
                       (tlsLevel == MQTTPATRIoT.TLS_LEVEL.DISABLED)) {
              frmDialog frm = new frmDialog(
                "MQTT broker 1 port 8883 most commonly requires TLS encryption be enabled.\n" +
                "\n" +
                "Are you sure you want to connect MQTT broker 1 on port 8883 with TLS encryption disabled?",
                "MQTT TLS Encryption Disabled",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
              if (DialogResult.Yes != frm.ShowDialog(this)) return;
            }
          }
        }
        // Same check for broker 2. It is reached only if broker 1 was not cancelled.
        if ((tbBrokerPort2.BackColor == Color.Yellow) ||
            (comboTLSLevel2.BackColor == Color.Yellow)) {
          // Warn user when likely mismatch between port number and TLS mode
          if (UInt16.TryParse(tbBrokerPort2.Text.Trim(), out ushort port)) {
            MQTTPATRIoT.TLS_LEVEL tlsLevel;
            switch (comboTLSLevel2.Text) {
              case "Disabled":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.DISABLED;
                break;
              case "Enabled":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.ENCRYPT;
                break;
              case "Enabled, Verify CA":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.VERIFY_CA;
                break;
              case "Enabled, Verify CA and Hostname":
              default:
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.VERIFY_ALL;
                break;
            }
            if ((port == 1883) && (tlsLevel != MQTTPATRIoT.TLS_LEVEL.DISABLED)) {
              frmDialog frm = new frmDialog(
                "MQTT broker 2 port 1883 most commonly requires TLS encryption be disabled.\n" +
                "\n" +
                "Are you sure you want to connect MQTT broker 2 on port 1883 with TLS encryption enabled?",
                "MQTT TLS Encryption Enabled",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
              if (DialogResult.Yes != frm.ShowDialog(this)) return;
            } else if ((port == 8883) &&
                       (tlsLevel == MQTTPATRIoT.TLS_LEVEL.DISABLED)) {
              frmDialog frm = new frmDialog(
                "MQTT broker 2 port 8883 most commonly requires TLS encryption be enabled.\n" +
                "\n" +
                "Are you sure you want to connect MQTT broker 2 on port 8883 with TLS encryption disabled?",
                "MQTT TLS Encryption Disabled",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
              if (DialogResult.Yes != frm.ShowDialog(this)) return;
            }
          }
        }
        // Same check for broker 3, reached only if neither earlier broker was cancelled.
        if ((tbBrokerPort3.BackColor == Color.Yellow) ||
            (comboTLSLevel3.BackColor == Color.Yellow)) {
          // Warn user when likely mismatch between port number and TLS mode
          if (UInt16.TryParse(tbBrokerPort3.Text.Trim(), out ushort port)) {
            MQTTPATRIoT.TLS_LEVEL tlsLevel;
            switch (comboTLSLevel3.Text) {
              case "Disabled":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.DISABLED;
                break;
              case "Enabled":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.ENCRYPT;
                break;
              case "Enabled, Verify CA":
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.VERIFY_CA;
                break;
              case "Enabled, Verify CA and Hostname":
              default:
                tlsLevel = MQTTPATRIoT.TLS_LEVEL.VERIFY_ALL;
                break;
            }
            if ((port == 1883) && (tlsLevel != MQTTPATRIoT.TLS_LEVEL.DISABLED)) {
              frmDialog frm = new frmDialog(
                "MQTT broker 3 port 1883 most commonly requires TLS encryption be disabled.\n" +
                "\n" +
                "Are you sure you want to connect MQTT broker 3 on port 1883 with TLS encryption enabled?",
                "MQTT TLS Encryption Enabled",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
              if (DialogResult.Yes != frm.ShowDialog(this)) return;
            } else if ((port == 8883) &&
                       (tlsLevel == MQTTPATRIoT.TLS_LEVEL.DISABLED)) {
              frmDialog frm = new frmDialog(
                "MQTT broker 3 port 8883 most commonly requires TLS encryption be enabled.\n" +
                "\n" +
                "Are you sure you want to connect MQTT broker 3 on port 8883 with TLS encryption disabled?",
                "MQTT TLS Encryption Disabled",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
              if (DialogResult.Yes != frm.ShowDialog(this)) return;
            }
          }
        }
        NewBusyWait = new frmNewBusyWait(patriot);
        // sfCloud is true when the cloud radio button is checked, when broker 1's trimmed hostname
        // equals the fixed hostname literal, or when the hostname box is empty. The emptiness test
        // uses untrimmed text, so a box holding only spaces is not empty here. Because setDefaults
        // is false, this means a factory reset followed by the yellow fields.
        ApplyRefreshMQTT(true, rbFenleTecCloud.Checked ||
                               (tbBrokerHostname1.Text.Trim() ==
                               "dev-mqtt1.cloud-broker.example") ||
                               (string.IsNullOrEmpty(tbBrokerHostname1.Text)),
                               false);
        NewBusyWait.ShowDialog(this);
      }
    }

    /// <summary>
    /// Apply is enabled only while the device is connected or the TCP link is paused, and at least
    /// one tracked control is yellow. Red or Window colours never enable it. This list also tracks
    /// the two cloud radio buttons and must be kept in step with the fields ApplyRefreshMQTT sends.
    /// </summary>
    private void btnApplyMQTT_refresh() {
      btnApplyMQTT.Enabled = (patriot.IsConnected ||
                              bTcpConnectionPaused) &&
                             ((tbBrokerHostname1.BackColor == Color.Yellow) ||
                              (tbBrokerHostname2.BackColor == Color.Yellow) ||
                              (tbBrokerHostname3.BackColor == Color.Yellow) ||
                              (tbBrokerPort1.BackColor == Color.Yellow) ||
                              (tbBrokerPort2.BackColor == Color.Yellow) ||
                              (tbBrokerPort3.BackColor == Color.Yellow) ||
                              (tbUsername1.BackColor == Color.Yellow) ||
                              (tbUsername2.BackColor == Color.Yellow) ||
                              (tbUsername3.BackColor == Color.Yellow) ||
                              (tbPassword1.BackColor == Color.Yellow) ||
                              (tbPassword2.BackColor == Color.Yellow) ||
                              (tbPassword3.BackColor == Color.Yellow) ||
                              (tbClientID1.BackColor == Color.Yellow) ||
                              (tbClientID2.BackColor == Color.Yellow) ||
                              (tbClientID3.BackColor == Color.Yellow) ||
                              (comboTLSLevel1.BackColor == Color.Yellow) ||
                              (comboTLSLevel2.BackColor == Color.Yellow) ||
                              (comboTLSLevel3.BackColor == Color.Yellow) ||
                              (comboTLSCertificate1.BackColor == Color.Yellow) ||
                              (comboTLSCertificate2.BackColor == Color.Yellow) ||
                              (comboTLSCertificate3.BackColor == Color.Yellow) ||
                              (tbKeepalive1.BackColor == Color.Yellow) ||
                              (tbKeepalive2.BackColor == Color.Yellow) ||
                              (tbKeepalive3.BackColor == Color.Yellow) ||
                              (comboQoS1.BackColor == Color.Yellow) ||
                              (comboQoS2.BackColor == Color.Yellow) ||
                              (comboQoS3.BackColor == Color.Yellow) ||
                              (rbFenleTecCloud.BackColor == Color.Yellow) ||
                              (rbCustomCloud.BackColor == Color.Yellow) ||
                              (cbMQTTEnable.BackColor == Color.Yellow));
    }

    /// <summary>
    /// A disabled box is never marked. In offline mode the text is never compared with stored
    /// credentials, so it stays uncoloured. Otherwise it turns yellow when its trimmed text differs
    /// from Credentials.Hostname[0]; for example, " broker " against a stored "broker" is not
    /// yellow.
    /// </summary>
    private void tbBrokerHostname1_TextChanged(object sender, EventArgs e) {
      if (!tbBrokerHostname1.Enabled) {
        tbBrokerHostname1.BackColor = SystemColors.Window;
      } else if (!offlineMode && (patriot.MQTT.Credentials.Hostname[0] !=
          tbBrokerHostname1.Text.Trim())) {
        tbBrokerHostname1.BackColor = Color.Yellow;
      } else {
        tbBrokerHostname1.BackColor = SystemColors.Window;
      }
      // Called on every change so the Apply button follows the new colour.
      btnApplyMQTT_refresh();
    }

    /// <summary>
    /// The branches are tried in order, and the first match sets the colour. An empty box is yellow
    /// online and uncoloured offline. A parsed port that differs from Credentials.Port[0] is yellow
    /// online. Text that does not parse, or that falls below the minimum, is red.
    /// </summary>
    private void tbBrokerPort1_TextChanged(object sender, EventArgs e) {
      if (!tbBrokerPort1.Enabled) {
        tbBrokerPort1.BackColor = SystemColors.Window;
      } else if (string.IsNullOrEmpty(tbBrokerPort1.Text.Trim())) {
        tbBrokerPort1.BackColor = (offlineMode) ?
          SystemColors.Window : Color.Yellow;
      } else if (!offlineMode &&
          UInt16.TryParse(tbBrokerPort1.Text.Trim(), out UInt16 port) &&
          (port >= 1) && (port <= 65535) &&
          (patriot.MQTT.Credentials.Port[0] != port)) {
        // Example online: stored 1883 and text "80" gives yellow here, because this branch accepts
        // any port from 1 upward when it differs from the stored value.
        tbBrokerPort1.BackColor = Color.Yellow;
      } else if (!UInt16.TryParse(tbBrokerPort1.Text.Trim(),
               out port) || port < (offlineMode ? 1 : 1024) || port > 65535) {
        // Reached when the text is unparseable or equal to the stored port, among others. Online
        // the lower bound is 1024, so a stored port of 80 typed back unchanged shows red; offline
        // the bound is 1. Text such as "abc" is always red.
        tbBrokerPort1.BackColor = Color.Red;
      } else {
        // A parsed port at or above the bound that equals the stored value, or any valid port
        // offline, is shown as unchanged.
        tbBrokerPort1.BackColor = SystemColors.Window;
      }
      btnApplyMQTT_refresh();
    }
  }
}
