/*
 * Holds the MQTT cloud part of the PATRIoT form. rbCloud_CheckedChanged either locks and empties
 * the broker and Sparkplug fields, or unlocks them and refills them from patriot.MQTT.Credentials
 * and patriot.SparkPlug.Settings; each field's change handler is called right after its value is
 * set. The connect, certificate and factory-default buttons first call reconnectTcpOnPause and
 * then act only while patriot.IsConnected. ApplyMQTTSettingsOffline copies values from a profile
 * tree into the same controls. MQTTReconnectDialog asks the user about connecting after a change
 * and returns true only on Yes; otherwise it shows btnReconnectMQTT as a fallback.
 */
using System;
using System.Windows.Forms;
using SFCore;
using static SFCore.MQTTPATRIoT;
using System.Collections.Generic;
using System.Drawing;


namespace SyreMex
{
	public partial class frmPATRIoT : Form, IConfigParent
	{
		/// <summary>
		/// Shared handler for both cloud radio buttons. Choosing the FenleTec cloud locks and
		/// clears every broker field. Any other choice unlocks the fields and refills them from
		/// what the PATRIoT library already holds.
		/// </summary>
		private void rbCloud_CheckedChanged(object sender, EventArgs e)
		{
			// The rbFenleTecCloud branch disables the controls first, then empties them. The same
			// handler runs for both radio buttons, so every control must be set in both branches.
			if (rbFenleTecCloud.Checked)
			{
				tbBrokerHostname1.Enabled = false;
				tbBrokerHostname2.Enabled = false;
				tbBrokerHostname3.Enabled = false;
				tbBrokerPort1.Enabled = false;
				tbBrokerPort2.Enabled = false;
				tbBrokerPort3.Enabled = false;
				tbUsername1.Enabled = false;
				tbUsername2.Enabled = false;
				tbUsername3.Enabled = false;
				showPassword1.Visible = false;
				showPassword2.Visible = false;
				showPassword3.Visible = false;
				tbPassword1.Enabled = false;
				tbPassword2.Enabled = false;
				tbPassword3.Enabled = false;
				tbClientID1.Enabled = false;
				tbClientID2.Enabled = false;
				tbClientID3.Enabled = false;
				tbKeepalive1.Enabled = false;
				tbKeepalive2.Enabled = false;
				tbKeepalive3.Enabled = false;
				comboQoS1.Enabled = false;
				comboQoS2.Enabled = false;
				comboQoS3.Enabled = false;
				comboTLSLevel1.Enabled = false;
				comboTLSLevel2.Enabled = false;
				comboTLSLevel3.Enabled = false;
				comboTLSCertificate1.Enabled = false;
				comboTLSCertificate2.Enabled = false;
				comboTLSCertificate3.Enabled = false;
                // Broker 1 values are cleared one at a time, and each change handler is called
                // directly. WinForms raises TextChanged or SelectedIndexChanged only when the
                // value really changes, so a box that was already empty would otherwise skip its
                // handler and keep a stale state.
                tbBrokerHostname1.Text = string.Empty;
				tbBrokerHostname1_TextChanged(this, new EventArgs());
                tbBrokerPort1.Text = string.Empty;
				tbBrokerPort1_TextChanged(this, new EventArgs());
                tbUsername1.Text = string.Empty;
				tbUsername1_TextChanged(this, new EventArgs());
                tbPassword1.Text = string.Empty;
				tbPassword1_TextChanged(this, new EventArgs());
                tbClientID1.Text = string.Empty;
				tbClientID1_TextChanged(this, new EventArgs());
                tbKeepalive1.Text = string.Empty;
				tbKeepalive1_TextChanged(this, new EventArgs());
				comboQoS1.SelectedIndex = -1; //-1 is doesn't show as "not-selected" when object not enabled
				comboQoS1_SelectedIndexChanged(this, new EventArgs());
				comboTLSLevel1.SelectedIndex = -1; //given the situation, it's probably better this way
				comboTLSLevel1_SelectedIndexChanged(this, new EventArgs());
				comboTLSCertificate1.SelectedIndex = -1;
				comboTLSCertificate1_SelectedIndexChanged(this, new EventArgs());
				// Brokers 2 and 3 are cleared without direct handler calls. Their handlers run
				// only through their own events, and only when a value actually changes.
				tbBrokerHostname2.Text = string.Empty;
				tbBrokerHostname3.Text = string.Empty;
				tbBrokerPort1.Text = string.Empty;
				tbBrokerPort2.Text = string.Empty;
				tbBrokerPort3.Text = string.Empty;
				tbUsername2.Text =string.Empty;
				tbUsername3.Text = string.Empty;
				tbPassword2.Text = string.Empty;
				tbPassword3.Text = string.Empty;
				tbClientID2.Text = string.Empty;
				tbClientID3.Text =string.Empty;
				tbKeepalive2.Text = string.Empty;
				tbKeepalive3.Text =string.Empty;
				comboQoS2.SelectedIndex = -1;
				comboQoS3.SelectedIndex = -1;
				comboTLSLevel2.SelectedIndex = -1;
				comboTLSLevel3.SelectedIndex = -1;
				comboTLSCertificate2.SelectedIndex = -1;
				comboTLSCertificate3.SelectedIndex = -1;
				// Sparkplug group and edge node IDs are locked and emptied along with the broker
				// fields.
				tbGroupID.Enabled = false;
				tbGroupID.Text = string.Empty;
				tbEdgeNodeID.Enabled = false;
				tbEdgeNodeID.Text = string.Empty;
				cbRequireServerState.Enabled = false;
				// With the FenleTec cloud the Sparkplug options are fixed: require server state is
				// on and only changed metrics are published.
				cbRequireServerState.Checked = true;
				tbPrimaryHostIDList.Enabled = false;
				tbPrimaryHostIDList.Text =string.Empty;
				// The publish-mode panel is locked with changed-metrics selected. Clearing
				// rbPublishAllMetrics before checking the other button leaves exactly one choice
				// set.
				publishModePanel.Enabled = false;
				rbPublishAllMetrics.Checked = false;
				rbPublishChangedMetrics.Checked = true;

            }
            else
			{
				// The fields are unlocked when working offline or when the custom-cloud button is
				// enabled, not when it is checked.
				// For Mono: its ShowDialog disables this window through Enabled, so the button reads disabled under the busy dialog
				bool unlocked = offlineMode || rbCustomCloud.Enabled || !Enabled;
				// Every broker and Sparkplug control gets the same unlocked value, so the whole
				// group is either editable or read-only.
				tbBrokerHostname1.Enabled = unlocked;
				tbBrokerHostname2.Enabled = unlocked;
				tbBrokerHostname3.Enabled = unlocked;
				tbBrokerPort1.Enabled = unlocked;
				tbBrokerPort2.Enabled = unlocked;
				tbBrokerPort3.Enabled = unlocked;
				tbUsername1.Enabled = unlocked;
				tbUsername2.Enabled = unlocked;
				tbUsername3.Enabled = unlocked;
				// The show links stay hidden in both branches. When the box is refilled below it
				// holds only '*' characters, one for each stored password character, never the
				// password itself.
				showPassword1.Visible = false;
				tbPassword1.Enabled = unlocked;
				showPassword2.Visible = false;
				tbPassword2.Enabled = unlocked;
				showPassword3.Visible = false;
				tbPassword3.Enabled = unlocked;
				tbClientID1.Enabled = unlocked;
				tbClientID2.Enabled = unlocked;
				tbClientID3.Enabled = unlocked;
				tbKeepalive1.Enabled = unlocked;
				tbKeepalive2.Enabled = unlocked;
				tbKeepalive3.Enabled = unlocked;
				comboQoS1.Enabled = unlocked;
				comboQoS2.Enabled = unlocked;
				comboQoS3.Enabled = unlocked;
				comboTLSLevel1.Enabled = unlocked;
				comboTLSLevel2.Enabled = unlocked;
				comboTLSLevel3.Enabled = unlocked;
				comboTLSCertificate1.Enabled = unlocked;
				comboTLSCertificate2.Enabled = unlocked;
				comboTLSCertificate3.Enabled = unlocked;
				tbGroupID.Enabled = unlocked;
				tbEdgeNodeID.Enabled = unlocked;
				cbRequireServerState.Enabled = unlocked;
				tbPrimaryHostIDList.Enabled = unlocked;

				// Restore whatever was saved in PATRIoT library memory before (could be what was originally loaded)
				// Some logic because "custom" hostnames set to FenleTec Cloud hostnames by default.
				if (!string.IsNullOrEmpty(patriot.MQTT.Credentials.Hostname[0]) && patriot.MQTT.Credentials.HostnameIsCustom(0))
				{
					// Only broker 1 is given this check. An empty stored host, or one that is not
					// custom, leaves the box empty.
					tbBrokerHostname1.Text = patriot.MQTT.Credentials.Hostname[0];
				}
				else
				{
                    tbBrokerHostname1.Text = string.Empty;
				}
				tbBrokerHostname1_TextChanged(this, new EventArgs());
				// The port is shown through ToString, so a stored port of 0 appears as "0", not as
				// an empty box.
				tbBrokerPort1.Text = patriot.MQTT.Credentials.Port[0].ToString();
				tbBrokerPort1_TextChanged(this, new EventArgs());
				tbUsername1.Text = patriot.MQTT.Credentials.Username[0];
				tbUsername1_TextChanged(this, new EventArgs());
				// For example, a stored password "abc" fills the box with "***". The handler then
				// receives the stars, not the real characters.
				tbPassword1.Text = new string('*', patriot.MQTT.Credentials.Password[0].Length);
				tbPassword1_TextChanged(this, new EventArgs());
				tbClientID1.Text = patriot.MQTT.Credentials.ClientID[0];
				tbClientID1_TextChanged(this, new EventArgs());
				// The stored keepalive is cast to int and wrapped in SFCore.TimeSpan, whose
				// ToString gives the text in the box.
				tbKeepalive1.Text = new SFCore.TimeSpan((int)patriot.MQTT.Credentials.Keepalive[0]).ToString();
				tbKeepalive1_TextChanged(this, new EventArgs());
				// QOS0 maps to index 0 and QOS1 to index 1. Any other value gives -1, so no item
				// is selected. The combo's item order must match this mapping.
				switch (patriot.MQTT.Credentials.QoS[0])
				{
					case SFCore.MQTTPATRIoT.QOS.QOS0:
						comboQoS1.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.QOS.QOS1:
						comboQoS1.SelectedIndex = 1;
						break;
					default:
						comboQoS1.SelectedIndex = -1;
						break;
				}
				comboQoS1_SelectedIndexChanged(this, new EventArgs());
				// TAG0 to TAG4 map to indices 0 to 4, so the certificate combo's items must be
				// listed in tag order. Any other tag leaves nothing selected.
				switch (patriot.MQTT.Credentials.TLSSecurityTag[0])
				{
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG0:
						comboTLSCertificate1.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG1:
						comboTLSCertificate1.SelectedIndex = 1;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG2:
						comboTLSCertificate1.SelectedIndex = 2;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG3:
						comboTLSCertificate1.SelectedIndex = 3;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG4:
						comboTLSCertificate1.SelectedIndex = 4;
						break;
					default:
						comboTLSCertificate1.SelectedIndex = -1;
						break;
				}
				comboTLSCertificate1_SelectedIndexChanged(this, new EventArgs());
				// The level order is disabled, TLS 1.2, 1.2 with client certificate, TLS 1.3, 1.3
				// with client certificate, mapping to indices 0 to 4. Reordering the combo items
				// would select the wrong level.
				switch (patriot.MQTT.Credentials.TLSLevel[0])
				{
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_DISABLED:
						comboTLSLevel1.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_2:
						comboTLSLevel1.SelectedIndex = 1;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_2_CLIENT_CERT:
						comboTLSLevel1.SelectedIndex = 2;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_3:
						comboTLSLevel1.SelectedIndex = 3;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_3_CLIENT_CERT:
						comboTLSLevel1.SelectedIndex = 4;
						break;
					default:
						comboTLSLevel1.SelectedIndex = -1;
						break;
				}
				comboTLSLevel1_SelectedIndexChanged(this, new EventArgs());
				// Broker 2 (and broker 3 below) takes the stored hostname as is, with no
				// custom-host test.
				tbBrokerHostname2.Text = patriot.MQTT.Credentials.Hostname[1];
				tbBrokerHostname2_TextChanged(this, new EventArgs());
				tbBrokerPort2.Text = patriot.MQTT.Credentials.Port[1].ToString();
				tbBrokerPort2_TextChanged(this, new EventArgs());
				tbClientID2.Text =patriot.MQTT.Credentials.ClientID[1];
				tbClientID2_TextChanged(this, new EventArgs());
				tbUsername2.Text = patriot.MQTT.Credentials.Username[1];
				tbUsername2_TextChanged(this, new EventArgs());
				tbPassword2.Text = new string('*', patriot.MQTT.Credentials.Password[1].Length);
				tbPassword2_TextChanged(this, new EventArgs());
				tbKeepalive2.Text = new SFCore.TimeSpan((int)patriot.MQTT.Credentials.Keepalive[1]).ToString();
				tbKeepalive2_TextChanged(this, new EventArgs());
				// Same QoS, certificate and level mappings as broker 1, applied to the broker 2
				// controls.
				switch (patriot.MQTT.Credentials.QoS[1])
				{
					case SFCore.MQTTPATRIoT.QOS.QOS0:
						comboQoS2.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.QOS.QOS1:
						comboQoS2.SelectedIndex = 1;
						break;
					default:
						comboQoS2.SelectedIndex = -1;
						break;
				}
				comboQoS2_SelectedIndexChanged(this, new EventArgs());
				switch (patriot.MQTT.Credentials.TLSSecurityTag[1])
				{
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG0:
						comboTLSCertificate2.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG1:
						comboTLSCertificate2.SelectedIndex = 1;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG2:
						comboTLSCertificate2.SelectedIndex = 2;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG3:
						comboTLSCertificate2.SelectedIndex = 3;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG4:
						comboTLSCertificate2.SelectedIndex = 4;
						break;
					default:
						comboTLSCertificate2.SelectedIndex = -1;
						break;
				}
				comboTLSCertificate2_SelectedIndexChanged(this, new EventArgs());
				switch (patriot.MQTT.Credentials.TLSLevel[1])
				{
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_DISABLED:
						comboTLSLevel2.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_2:
						comboTLSLevel2.SelectedIndex = 1;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_2_CLIENT_CERT:
						comboTLSLevel2.SelectedIndex = 2;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_3:
						comboTLSLevel2.SelectedIndex = 3;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_3_CLIENT_CERT:
						comboTLSLevel2.SelectedIndex = 4;
						break;
					default:
						comboTLSLevel2.SelectedIndex = -1;
						break;
				}
				comboTLSLevel2_SelectedIndexChanged(this, new EventArgs());
				// Broker 3 repeats the broker 2 steps using index 2 of each credential array.
				tbBrokerHostname3.Text = patriot.MQTT.Credentials.Hostname[2];
				tbBrokerHostname3_TextChanged(this, new EventArgs());
				tbBrokerPort3.Text = patriot.MQTT.Credentials.Port[2].ToString();
				tbBrokerPort3_TextChanged(this, new EventArgs());
				tbUsername3.Text = patriot.MQTT.Credentials.Username[2];
				tbUsername3_TextChanged(this, new EventArgs());
				tbPassword3.Text = new string('*', patriot.MQTT.Credentials.Password[2].Length);
				tbPassword3_TextChanged(this, new EventArgs());
				tbClientID3.Text = patriot.MQTT.Credentials.ClientID[2];
				tbClientID3_TextChanged(this, new EventArgs());
				tbKeepalive3.Text = new SFCore.TimeSpan((int)patriot.MQTT.Credentials.Keepalive[2]).ToString();
				tbKeepalive3_TextChanged(this, new EventArgs());
				switch (patriot.MQTT.Credentials.QoS[2])
				{
					case SFCore.MQTTPATRIoT.QOS.QOS0:
						comboQoS3.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.QOS.QOS1:
						comboQoS3.SelectedIndex = 1;
						break;
					default:
						comboQoS3.SelectedIndex = -1;
						break;
				}
				comboQoS3_SelectedIndexChanged(this, new EventArgs());
				switch (patriot.MQTT.Credentials.TLSSecurityTag[2])
				{
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG0:
						comboTLSCertificate3.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG1:
						comboTLSCertificate3.SelectedIndex = 1;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG2:
						comboTLSCertificate3.SelectedIndex = 2;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG3:
						comboTLSCertificate3.SelectedIndex = 3;
						break;
					case SFCore.MQTTPATRIoT.TLS_SEC_TAG.TAG4:
						comboTLSCertificate3.SelectedIndex = 4;
						break;
					default:
						comboTLSCertificate3.SelectedIndex = -1;
						break;
				}
				comboTLSCertificate3_SelectedIndexChanged(this, new EventArgs());
				switch (patriot.MQTT.Credentials.TLSLevel[2])
				{
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_DISABLED:
						comboTLSLevel3.SelectedIndex = 0;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_2:
						comboTLSLevel3.SelectedIndex = 1;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_2_CLIENT_CERT:
						comboTLSLevel3.SelectedIndex = 2;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_3:
						comboTLSLevel3.SelectedIndex = 3;
						break;
					case SFCore.MQTTPATRIoT.TLS_LEVEL.TLS_1_3_CLIENT_CERT:
						comboTLSLevel3.SelectedIndex = 4;
						break;
					default:
						comboTLSLevel3.SelectedIndex = -1;
						break;
				}
				comboTLSLevel3_SelectedIndexChanged(this, new EventArgs());

				// The Sparkplug settings are refilled from library memory, each followed by its
				// handler so the field states stay current.
				tbGroupID.Text = patriot.SparkPlug.Settings.Custom_GroupID;
				tbGroupID_TextChanged(this, new EventArgs());
				tbEdgeNodeID.Text = patriot.SparkPlug.Settings.EdgeNodeID;
				tbEdgeNodeID_TextChanged(this, new EventArgs());
				cbRequireServerState.Checked = patriot.SparkPlug.Settings.RequireServerState;
				cbRequireServerState_CheckedChanged(this, new EventArgs());
				tbPrimaryHostIDList.Text = patriot.SparkPlug.Settings.HostIDList;
				tbPrimaryHostIDList_TextChanged(this, new EventArgs());
				// Ability to set per current library capabilities
				if(offlineMode || patriot.SupportsSparkplugPublishAll)
				{
					publishModePanel.Enabled = true;
					// The two buttons get opposite values from PublishAllMetrics. For example,
					// true checks rbPublishAllMetrics and clears rbPublishChangedMetrics.
					rbPublishChangedMetrics.Checked = !patriot.SparkPlug.Settings.PublishAllMetrics;
					rbPublishAllMetrics.Checked = patriot.SparkPlug.Settings.PublishAllMetrics;
				}
				else
				{
					// Without library support, the panel falls back to the same fixed
					// changed-metrics state as the rbFenleTecCloud branch.
					publishModePanel.Enabled = false;
					rbPublishChangedMetrics.Checked = true;
					rbPublishAllMetrics.Checked = false;
				}
				// Called once, after both publish buttons hold their final values, so the handler
				// sees a consistent pair.
				rbPublishMode_Changed(this, new EventArgs());
				
				
			}

			// highlighting cloud radio buttons, yellow if custom hostnames are still set to FenleTec SaaS URLs
			if (!offlineMode && ((rbFenleTecCloud.Checked && patriot.MQTT.Credentials.HostnameIsCustom(0)) || (rbCustomCloud.Checked && patriot.MQTT.Credentials.HostnameIsEvvoVo(0))))
			{
				// Both buttons turn yellow when the selection disagrees with the stored hostname:
				// the FenleTec cloud is picked while a custom host is stored, or custom is picked
				// while the stored host is still the cloud one. Offline there is no device state
				// to compare, so no highlight is shown.
				rbFenleTecCloud.BackColor = Color.Yellow;
				rbCustomCloud.BackColor = Color.Yellow;
			}
			else
			{
				// A selection that matches the stored hostname, or offline mode, resets both
				// buttons to the normal control colour.
				rbFenleTecCloud.BackColor = SystemColors.Control;
				rbCustomCloud.BackColor = SystemColors.Control;
			}

			// enable/disable MQTT Apply button
			btnApplyMQTT_refresh();
		}

		/// <summary>
		/// Turns the checkbox yellow when, online, its state differs from
		/// patriot.MQTT.MQTTClientEnabled. Offline it is never highlighted. The Apply button state
		/// is refreshed either way.
		/// </summary>
		private void cbMQTTEnable_CheckedChanged(object sender, EventArgs e)
		{
			if (!offlineMode && cbMQTTEnable.Checked != patriot.MQTT.MQTTClientEnabled)
			{
				cbMQTTEnable.BackColor = Color.Yellow;
			}
			else
			{
				cbMQTTEnable.BackColor = SystemColors.Control;
			}
			btnApplyMQTT_refresh();
		}

		/// <summary>
		/// Returns true only when the user answers Yes, in either the connected or the disconnected
		/// state. On No, btnReconnectMQTT is shown with a label fitting the state so the user can
		/// act later. Any other state gives no prompt and returns false.
		/// </summary>
		private bool MQTTReconnectDialog()
		{
			var text = "Changes to MQTT settings will not take effect until the next MQTT connection.";
			if (patriot.MQTT.State == STATE.CONNECTED)
			{
				text += "\n\nWould you like to reconnect now?";
				frmDialog dialogMQTTReconnect = new frmDialog(text, "Reconnect MQTT?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (DialogResult.Yes == dialogMQTTReconnect.ShowDialog(this))
				{
					return true;
				}
				else
				{
					btnReconnectMQTT.Text = "Reconnect";
					btnReconnectMQTT.Visible = true;
				}
			}
			else if (patriot.MQTT.State == STATE.DISCONNECTED)
			{
				text += "\n\nWould you like to connect now?";
				frmDialog dialogMQTTReconnect = new frmDialog(text, "Connect MQTT?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (DialogResult.Yes == dialogMQTTReconnect.ShowDialog(this))
				{
					return true;
				}
				else
				{
					btnReconnectMQTT.Text = "Connect";
					btnReconnectMQTT.Visible = true;
				}
			}
			// Reached on No, or when the MQTT state is neither CONNECTED nor DISCONNECTED.
			return false;
		}

		/// <summary>
		/// Toggles the MQTT link: CONNECTED leads to Disconnect, DISCONNECTED leads to Connect. Any
		/// other state calls neither.
		/// </summary>
		private void btnMQTTConnect_Click(object sender, EventArgs e)
		{
			// Called before the IsConnected test so that a paused TCP link can be restored before
			// the check.
			reconnectTcpOnPause();
			
			if (patriot.IsConnected)
			{
				if (patriot.MQTT.State == STATE.CONNECTED)
				{
					patriot.MQTT.Disconnect();
				}
				else if (patriot.MQTT.State == STATE.DISCONNECTED)
				{
					patriot.MQTT.Connect();
				}
				// Hidden after any click while connected, because the pending change has now been
				// acted on.
				btnReconnectMQTT.Visible = false;
			}
		}

		/// <summary>
		/// when the btnCert (button in UI for Certs) is clicked, open up the certificate management page
		/// </summary>
		private void btnManageTLSCertificates_Click(object sender, EventArgs e)
		{
			reconnectTcpOnPause();
			
			if (patriot.IsConnected)
			{
				// The certificate form is created on the first use only and kept in the field, so
				// later clicks reuse the same instance.
				if (certificates == null)
				{
					certificates = new frmPATRIoT_Certificates(this);
				}
				certificates.ShowDialog();
			}
		}

		private void showPassword1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each click flips masking between system password characters and plain text, with the
			// link text showing the next action. SelectAll then selects the whole password text.
			if (tbPassword1.UseSystemPasswordChar)
			{
				tbPassword1.UseSystemPasswordChar = false;
				showPassword1.Text = "hide";
			}
			else
			{
				tbPassword1.UseSystemPasswordChar = true;
				showPassword1.Text = "show";
			}
			tbPassword1.SelectAll();
		}

		/// <summary>
		/// Same toggle as for password 1, for the broker 2 password box.
		/// </summary>
		private void showPassword2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (tbPassword2.UseSystemPasswordChar)
			{
				tbPassword2.UseSystemPasswordChar = false;
				showPassword2.Text = "hide";
			}
			else
			{
				tbPassword2.UseSystemPasswordChar = true;
				showPassword2.Text = "show";
			}
			tbPassword2.SelectAll();
		}

		/// <summary>
		/// Same toggle as for password 1, for the broker 3 password box.
		/// </summary>
		private void showPassword3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (tbPassword3.UseSystemPasswordChar)
			{
				tbPassword3.UseSystemPasswordChar = false;
				showPassword3.Text = "hide";
			}
			else
			{
				tbPassword3.UseSystemPasswordChar = true;
				showPassword3.Text = "show";
			}
			tbPassword3.SelectAll();
		}

		private void btnSetToDefaultsMQTT_Click(object sender, EventArgs e)
		{
			reconnectTcpOnPause();

			//Unit must be Connected to get MQTT Info
			if (patriot.IsConnected)
			{
				// MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not
				// restore defaults.
				frmDialog dialogDefaults = new frmDialog(
					"Are you sure you want to set factory defaults?\n\n" +
					"The following settings will be restored to their factory default values:\n\n" +
					"  -Cloud Service Provider\n" +
					"  -Broker Addresses\n" +
					"  -Broker Usernames\n" +
					"  -Broker Passwords\n" +
					"  -Broker Client IDs\n" +
					"  -Broker TLS Levels\n" +
					"  -Broker TLS Certificates\n" +
					"  -Broker Keepalives\n" +
					"  -Sparkplug Group ID\n" +
					"  -Sparkplug Edge Node ID\n" +
					"  -Sparkplug Require Primary Host ONLINE to Publish\n" +
					"  -Sparkplug Primary Host ID List",
					"Set Factory Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (DialogResult.Yes == dialogDefaults.ShowDialog(this))
				{
					// The busy form exists before ApplyRefreshMQTT starts and is shown modally
					// after it returns. While it is open this form reads as not Enabled, which
					// rbCloud_CheckedChanged counts as unlocked.
					NewBusyWait = new frmNewBusyWait(patriot);
					ApplyRefreshMQTT(true, false, true);
					NewBusyWait.ShowDialog(this);
				}
			}
		}

		#region Treenode Profile Methods

		/// <summary>
		/// Apply MQTT settings from treenode profile in offline mode
		/// </summary>
		public void ApplyMQTTSettingsOffline(System.Windows.Forms.TreeNodeCollection nodes)
		{
			// Only the exact value "Enabled" checks the box; any other value unchecks it. When the
			// key is absent, the checkbox keeps its current state.
			if (GetSelectedTreeNodeSetting(nodes, "MQTTEnable", out string CloudSetting))
			{
				if(CloudSetting == "Enabled")
				{
					cbMQTTEnable.CheckState = CheckState.Checked;
				}
				else
				{
					cbMQTTEnable.CheckState = CheckState.Unchecked;
				}
			}

			// Check for which cloud service
			if (GetSelectedTreeNodeSetting(nodes, "CloudService", out string cloudSetting))
			{
				// The value is matched with Contains and the FenleTec cloud is tested first, so a
				// value containing both names selects the FenleTec cloud.
				if (cloudSetting.Contains("FenleTec Cloud"))
				{
					// The handler is called directly because setting Checked to a value it already
					// has raises no event. When the state does change, the handler may run twice.
					rbFenleTecCloud.Checked = true;
					rbCloud_CheckedChanged(this, new EventArgs());
				}
				else if (cloudSetting.Contains("Custom"))
				{
					// Selected first: the handler refills the broker fields from the library.
					rbCustomCloud.Checked = true;
					rbCloud_CheckedChanged(this, new EventArgs());

					// These locals serve as out targets for all three brokers. The out calls
					// overwrite the empty starting values.
					string broker1 = string.Empty;
					string port1 = string.Empty;
					string username1 = string.Empty;
					string password1 = string.Empty;
					string clientID1 = string.Empty;
					string keepalive1 = string.Empty;
					string qos1 = string.Empty;
					string tls_level1 = string.Empty;
					string tls_cert1 = string.Empty;

					// Set Broker 1s 
					if (GetSelectedTreeNodeSetting(nodes, "BrokerHostname1", out broker1))
					{
						// Profile values overwrite what the handler just refilled from the
						// library. Any key the profile lacks keeps the library value. No handler
						// is called directly here.
						tbBrokerHostname1.Text = broker1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "BrokerPort1", out port1))
					{
						tbBrokerPort1.Text = port1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Username1", out username1))
					{
						tbUsername1.Text = username1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Password1", out password1))
					{
						tbPassword1.Text = password1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "ClientID1", out clientID1))
					{
						tbClientID1.Text = clientID1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Keepalive1", out keepalive1))
					{
						tbKeepalive1.Text = keepalive1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "QoS1", out qos1))
					{
						// The profile's text is written to the combo's Text as is, so it should
						// read like one of the listed items.
						comboQoS1.Text = qos1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "TLSLevel1", out tls_level1))
					{
						comboTLSLevel1.Text = tls_level1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "TLSCertificate1", out tls_cert1))
					{
						comboTLSCertificate1.Text = tls_cert1;
					}

					// Broker 2
					if (GetSelectedTreeNodeSetting(nodes, "BrokerHostname2", out broker1))
					{
						// Broker 2 reuses the broker 1 locals, because each lookup overwrites them
						// before use.
						tbBrokerHostname2.Text = broker1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "BrokerPort2", out port1))
					{
						tbBrokerPort2.Text = port1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Username2", out username1))
					{
						tbUsername2.Text = username1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Password2", out password1))
					{
						tbPassword2.Text = password1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "ClientID2", out clientID1))
					{
						tbClientID2.Text = clientID1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Keepalive2", out keepalive1))
					{
						tbKeepalive2.Text = keepalive1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "QoS2", out qos1))
					{
						comboQoS2.Text = qos1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "TLSLevel2", out tls_level1))
					{
						comboTLSLevel2.Text = tls_level1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "TLSCertificate2", out tls_cert1))
					{
						comboTLSCertificate2.Text = tls_cert1;
					}

					// Broker 3s 
					if (GetSelectedTreeNodeSetting(nodes, "BrokerHostname3", out broker1))
					{
						// Broker 3 follows the same pattern and reuses the same locals.
						tbBrokerHostname3.Text = broker1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "BrokerPort3", out port1))
					{
						tbBrokerPort3.Text = port1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Username3", out username1))
					{
						tbUsername3.Text = username1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Password3", out password1))
					{
						tbPassword3.Text = password1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "ClientID3", out clientID1))
					{
						tbClientID3.Text = clientID1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "Keepalive3", out keepalive1))
					{
						tbKeepalive3.Text = keepalive1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "QoS3", out qos1))
					{
						comboQoS3.Text = qos1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "TLSLevel3", out tls_level1))
					{
						comboTLSLevel3.Text = tls_level1;
					}
					if (GetSelectedTreeNodeSetting(nodes, "TLSCertificate3", out tls_cert1))
					{
						comboTLSCertificate3.Text = tls_cert1;
					}
				}
			}
		}

        #endregion


    }
}
