/*
 * Event handlers for the MQTT settings fields of up to three broker connections colour each field
 * against the values in patriot.MQTT.Credentials, whose arrays use index 0, 1 and 2 for
 * connections #1, #2 and #3. A field turns yellow when its trimmed text or selection differs from
 * the stored value, red when its value is out of range, and it keeps the window colour otherwise.
 * When offlineMode is set, the stored-value checks are skipped, so in that mode the colours show
 * only range checks. Every text and selection handler ends by calling btnApplyMQTT_refresh, so
 * that call always sees the colour just set. The OnEnabledChanged override raises the
 * formEnabledChanging flag around the base call, and the combo EnabledChanged handlers check it so
 * that disabling the whole form does not recolour them.
 */
using SFCore;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex {
	public partial class frmPATRIoT : Form, IConfigParent {
		/**< Raised when text changed for MQTT #2 hostname. */
		private void tbBrokerHostname2_TextChanged(object sender, EventArgs e) {
			// A disabled field always shows the neutral colour. When enabled, the field turns
			// yellow if its trimmed text differs from the stored hostname at index 1.
			if (!tbBrokerHostname2.Enabled) { tbBrokerHostname2.BackColor = SystemColors.Window; }
			else if (!offlineMode && patriot.MQTT.Credentials.Hostname[1] != tbBrokerHostname2.Text.Trim()) {
				tbBrokerHostname2.BackColor = Color.Yellow;
			} else { tbBrokerHostname2.BackColor = SystemColors.Window; }
			// Clearing the hostname also blanks the port. This raises tbBrokerPort2_TextChanged,
			// so the port is recoloured before this handler's own refresh runs.
			if (string.IsNullOrEmpty(tbBrokerHostname2.Text.Trim())) { tbBrokerPort2.Text = string.Empty; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #2 port. */
		private void tbBrokerPort2_TextChanged(object sender, EventArgs e) {
			// Disabled port fields stay neutral whatever they contain.
			if (!tbBrokerPort2.Enabled) { tbBrokerPort2.BackColor = SystemColors.Window; }
			else if (string.IsNullOrEmpty(tbBrokerPort2.Text.Trim())) {
				// An empty port counts as a pending change only when a hostname is stored or the
				// hostname box itself is marked yellow. An empty port under an empty, unchanged
				// hostname stays neutral.
				if (!offlineMode && (!string.IsNullOrEmpty(patriot.MQTT.Credentials.Hostname[1]) || tbBrokerHostname2.BackColor == Color.Yellow)) {
					tbBrokerPort2.BackColor = Color.Yellow;
				} else { tbBrokerPort2.BackColor = SystemColors.Window; }
			} else {
				// When online, a parsable port of 1 or more that differs from Port[1] turns yellow
				// before the 1024 floor below is checked. For example, "80" against a stored 1883
				// turns yellow, not red.
				if (!offlineMode && ushort.TryParse(tbBrokerPort2.Text.Trim(), out ushort val) && val >= 1 && val <= 65535 && patriot.MQTT.Credentials.Port[1] != val) {
					tbBrokerPort2.BackColor = Color.Yellow;
				} else if (!ushort.TryParse(tbBrokerPort2.Text.Trim(), out val) || val < (offlineMode ? 1 : 1024) || val > 65535) {
					tbBrokerPort2.BackColor = Color.Red;
				} else { tbBrokerPort2.BackColor = SystemColors.Window; }
			}
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #3 hostname. */
		private void tbBrokerHostname3_TextChanged(object sender, EventArgs e) {
			// Same rule as the connection #2 hostname, checked against Hostname[2].
			if (!tbBrokerHostname3.Enabled) { tbBrokerHostname3.BackColor = SystemColors.Window; }
			else if (!offlineMode && patriot.MQTT.Credentials.Hostname[2] != tbBrokerHostname3.Text.Trim()) {
				tbBrokerHostname3.BackColor = Color.Yellow;
			} else { tbBrokerHostname3.BackColor = SystemColors.Window; }
			// Blanking hostname #3 clears port #3, which recolours it through
			// tbBrokerPort3_TextChanged.
			if (string.IsNullOrEmpty(tbBrokerHostname3.Text.Trim())) { tbBrokerPort3.Text = string.Empty; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #3 port. */
		private void tbBrokerPort3_TextChanged(object sender, EventArgs e) {
			// Same rules as port #2, but checked against index 2 and hostname box #3.
			if (!tbBrokerPort3.Enabled) { tbBrokerPort3.BackColor = SystemColors.Window; }
			else if (string.IsNullOrEmpty(tbBrokerPort3.Text.Trim())) {
				if (!offlineMode && (!string.IsNullOrEmpty(patriot.MQTT.Credentials.Hostname[2]) || tbBrokerHostname3.BackColor == Color.Yellow)) {
					tbBrokerPort3.BackColor = Color.Yellow;
				} else { tbBrokerPort3.BackColor = SystemColors.Window; }
			} else {
				// A valid port that differs from Port[2] turns yellow when online, even when it is
				// below 1024.
				if (!offlineMode && ushort.TryParse(tbBrokerPort3.Text.Trim(), out ushort val) && val >= 1 && val <= 65535 && patriot.MQTT.Credentials.Port[2] != val) {
					tbBrokerPort3.BackColor = Color.Yellow;
				} else if (!ushort.TryParse(tbBrokerPort3.Text.Trim(), out val) || val < (offlineMode ? 1 : 1024) || val > 65535) {
					tbBrokerPort3.BackColor = Color.Red;
				} else { tbBrokerPort3.BackColor = SystemColors.Window; }
			}
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #1 username. */
		private void tbUsername1_TextChanged(object sender, EventArgs e) {
			// offlineMode forces the neutral colour here, so usernames are never compared offline.
			// An empty username differs from a stored non-empty one and so turns yellow.
			if (offlineMode || !tbUsername1.Enabled) { tbUsername1.BackColor = SystemColors.Window; }
			else if (patriot.MQTT.Credentials.Username[0] != tbUsername1.Text.Trim()) {
				tbUsername1.BackColor = Color.Yellow;
			} else { tbUsername1.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #2 username. */
		private void tbUsername2_TextChanged(object sender, EventArgs e) {
			if (offlineMode || !tbUsername2.Enabled) { tbUsername2.BackColor = SystemColors.Window; }
			else if (patriot.MQTT.Credentials.Username[1] != tbUsername2.Text.Trim()) {
				tbUsername2.BackColor = Color.Yellow;
			} else { tbUsername2.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #3 username. */
		private void tbUsername3_TextChanged(object sender, EventArgs e) {
			if (offlineMode || !tbUsername3.Enabled) { tbUsername3.BackColor = SystemColors.Window; }
			else if (patriot.MQTT.Credentials.Username[2] != tbUsername3.Text.Trim()) {
				tbUsername3.BackColor = Color.Yellow;
			} else { tbUsername3.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #1 password. */
		private void tbPassword1_TextChanged(object sender, EventArgs e) {
			// The "show" link is visible only when the trimmed text is not a run of asterisks. For
			// example, "****" and "" hide it, while "ab1" shows it.
			showPassword1.Visible = tbPassword1.Text.Trim() != new string('*', tbPassword1.Text.Trim().Length);
			if (offlineMode || !tbPassword1.Enabled) { tbPassword1.BackColor = SystemColors.Window; }
			else if (string.IsNullOrEmpty(tbPassword1.Text.Trim()) && !string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[0]) || tbPassword1.Text.Trim() != new string('*', tbPassword1.Text.Trim().Length)) {
				tbPassword1.BackColor = Color.Yellow;
			} else { tbPassword1.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when password field is entered so that the mouse doesn't destroy the "masked" nature of the data. */
		private void tbPassword1_Enter(object sender, EventArgs e) {
			// Selecting everything on entry means the first keystroke replaces the asterisk text
			// as a whole.
			tbPassword1.SelectAll();
		}

		/**< Raised when visibility of the "show" link changes. */
		private void showPassword1_VisibleChanged(object sender, EventArgs e) {
			// Each time the link appears or disappears, the field goes back to masked input and
			// the link text resets to "show".
			tbPassword1.UseSystemPasswordChar = true;
			showPassword1.Text = "show";
		}

		/**< Raised when text changed for MQTT #2 password. */
		private void tbPassword2_TextChanged(object sender, EventArgs e) {
			// Same visibility rule as password #1: the link shows only for text that is not all
			// asterisks.
			showPassword2.Visible = tbPassword2.Text.Trim() != new string('*', tbPassword2.Text.Trim().Length);
			if (offlineMode || !tbPassword2.Enabled) { tbPassword2.BackColor = SystemColors.Window; }
			else if (string.IsNullOrEmpty(tbPassword2.Text.Trim()) && !string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[1]) || tbPassword2.Text.Trim() != new string('*', tbPassword2.Text.Trim().Length)) {
				tbPassword2.BackColor = Color.Yellow;
			} else { tbPassword2.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when password field is entered so that the mouse doesn't destroy the "masked" nature of the data. */
		private void tbPassword2_Enter(object sender, EventArgs e) {
			tbPassword2.SelectAll();
		}

		/**< Raised when visibility of the "show" link changes. */
		private void showPassword2_VisibleChanged(object sender, EventArgs e) {
			// Re-masks password #2 whenever its link changes visibility.
			tbPassword2.UseSystemPasswordChar = true;
			showPassword2.Text = "show";
		}

		/**< Raised when text changed for MQTT #3 password. */
		private void tbPassword3_TextChanged(object sender, EventArgs e) {
			// Same visibility rule for password #3.
			showPassword3.Visible = tbPassword3.Text.Trim() != new string('*', tbPassword3.Text.Trim().Length);
			if (offlineMode || !tbPassword3.Enabled) { tbPassword3.BackColor = SystemColors.Window; }
			else if (string.IsNullOrEmpty(tbPassword3.Text.Trim()) && !string.IsNullOrEmpty(patriot.MQTT.Credentials.Password[2]) || tbPassword3.Text.Trim() != new string('*', tbPassword3.Text.Trim().Length)) {
				tbPassword3.BackColor = Color.Yellow;
			} else { tbPassword3.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when password field is entered so that the mouse doesn't destroy the "masked" nature of the data. */
		private void tbPassword3_Enter(object sender, EventArgs e) {
			tbPassword3.SelectAll();
		}

		/**< Raised when visibility of the "show" link changes. */
		private void showPassword3_VisibleChanged(object sender, EventArgs e) {
			// Re-masks password #3 whenever its link changes visibility.
			tbPassword3.UseSystemPasswordChar = true;
			showPassword3.Text = "show";
		}

		/**< Raised when text changed for MQTT #1 client ID. */
		private void tbClientID1_TextChanged(object sender, EventArgs e) {
			// Unlike usernames, an empty client ID is always yellow when online, even if the
			// stored ID is also empty.
			if (offlineMode || !tbClientID1.Enabled) { tbClientID1.BackColor = SystemColors.Window; } 
			else if (string.IsNullOrEmpty(tbClientID1.Text.Trim()) || patriot.MQTT.Credentials.ClientID[0] != tbClientID1.Text.Trim()) {
				tbClientID1.BackColor = Color.Yellow;
			} else { tbClientID1.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #2 client ID. */
		private void tbClientID2_TextChanged(object sender, EventArgs e) {
			// Same client ID rule for connection #2, against ClientID[1].
			if (offlineMode || !tbClientID2.Enabled) { tbClientID2.BackColor = SystemColors.Window; } 
			else if (string.IsNullOrEmpty(tbClientID2.Text.Trim()) || patriot.MQTT.Credentials.ClientID[1] != tbClientID2.Text.Trim()) {
				tbClientID2.BackColor = Color.Yellow;
			} else { tbClientID2.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #3 client ID. */
		private void tbClientID3_TextChanged(object sender, EventArgs e) {
			// Same client ID rule for connection #3, against ClientID[2].
			if (offlineMode || !tbClientID3.Enabled) { tbClientID3.BackColor = SystemColors.Window; } 
			else if (string.IsNullOrEmpty(tbClientID3.Text.Trim()) || patriot.MQTT.Credentials.ClientID[2] != tbClientID3.Text.Trim()) {
				tbClientID3.BackColor = Color.Yellow;
			} else { tbClientID3.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #1 keepalive. */
		private void tbKeepalive1_TextChanged(object sender, EventArgs e) {
			if (!tbKeepalive1.Enabled) { tbKeepalive1.BackColor = SystemColors.Window; } 
			else {
				// SFCore.TimeSpan.TryParse yields a uint that must lie in 30..1500. When online,
				// an empty field, or a valid value that differs from Keepalive[0], turns yellow.
				if (!offlineMode && (string.IsNullOrEmpty(tbKeepalive1.Text.Trim()) || (SFCore.TimeSpan.TryParse(tbKeepalive1.Text.Trim(), out uint val) && val >= 30u && val <= 1500u && patriot.MQTT.Credentials.Keepalive[0] != val))) { tbKeepalive1.BackColor = Color.Yellow; }
				else if (offlineMode && string.IsNullOrEmpty(tbKeepalive1.Text.Trim())) { tbKeepalive1.BackColor = SystemColors.Window; } 
				else {
					// Red applies only while hostname box #1 has text. For example, "10" under a
					// set hostname turns red, while a stored, unchanged "60" stays neutral.
					if (!string.IsNullOrEmpty(tbBrokerHostname1.Text) && (!SFCore.TimeSpan.TryParse(tbKeepalive1.Text.Trim(), out val) || val < 30u || val > 1500u)) {
						tbKeepalive1.BackColor = Color.Red;
					} else { tbKeepalive1.BackColor = SystemColors.Window; }
				}
			}
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #2 keepalive. */
		private void tbKeepalive2_TextChanged(object sender, EventArgs e) {
			if (!tbKeepalive2.Enabled) { tbKeepalive2.BackColor = SystemColors.Window; } 
			else {
				// Same keepalive rule for connection #2, compared with Keepalive[1].
				if (!offlineMode && (string.IsNullOrEmpty(tbKeepalive2.Text.Trim()) || (SFCore.TimeSpan.TryParse(tbKeepalive2.Text.Trim(), out uint val) && val >= 30u && val <= 1500u && patriot.MQTT.Credentials.Keepalive[1] != val))) { tbKeepalive2.BackColor = Color.Yellow; } 
				else if (offlineMode && string.IsNullOrEmpty(tbKeepalive2.Text.Trim())) { tbKeepalive2.BackColor = SystemColors.Window; } 
				else {
					// The red range check applies only while hostname box #2 has text.
					if (!string.IsNullOrEmpty(tbBrokerHostname2.Text) && (!SFCore.TimeSpan.TryParse(tbKeepalive2.Text.Trim(), out val) || val < 30u || val > 1500u)) {
						tbKeepalive2.BackColor = Color.Red;
					} else { tbKeepalive2.BackColor = SystemColors.Window; }
				}
			}
			btnApplyMQTT_refresh();
		}

		/**< Raised when text changed for MQTT #3 keepalive. */
		private void tbKeepalive3_TextChanged(object sender, EventArgs e) {
			if (!tbKeepalive3.Enabled) { tbKeepalive3.BackColor = SystemColors.Window; } 
			else {
				// Same keepalive rule for connection #3, compared with Keepalive[2].
				if (!offlineMode && (string.IsNullOrEmpty(tbKeepalive3.Text.Trim()) || (SFCore.TimeSpan.TryParse(tbKeepalive3.Text.Trim(), out uint val) && val >= 30u && val <= 1500u && patriot.MQTT.Credentials.Keepalive[2] != val))) { tbKeepalive3.BackColor = Color.Yellow; } 
				else if (offlineMode && string.IsNullOrEmpty(tbKeepalive3.Text.Trim())) { tbKeepalive3.BackColor = SystemColors.Window; } 
				else {
					// The red range check applies only while hostname box #3 has text.
					if (!string.IsNullOrEmpty(tbBrokerHostname3.Text) && (!SFCore.TimeSpan.TryParse(tbKeepalive3.Text.Trim(), out val) || val < 30u || val > 1500u)) {
						tbKeepalive3.BackColor = Color.Red;
					} else { tbKeepalive3.BackColor = SystemColors.Window; }
				}
			}
			btnApplyMQTT_refresh();
		}

		/**< Raised when QoS changed for MQTT #1. */
		private void comboQoS1_SelectedIndexChanged(object sender, EventArgs e) {
			// Disabled combos use the Control colour, matching the EnabledChanged handlers.
			// SelectedIndex is compared with the QoS value cast to int, so the list order must
			// follow those numeric values.
			if (!comboQoS1.Enabled) { comboQoS1.BackColor = SystemColors.Control; } 
			else if (!offlineMode && comboQoS1.SelectedIndex != (int)patriot.MQTT.Credentials.QoS[0]) {
				comboQoS1.BackColor = Color.Yellow;
			} else { comboQoS1.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when QoS changed for MQTT #2. */
		private void comboQoS2_SelectedIndexChanged(object sender, EventArgs e) {
			// Same QoS comparison for connection #2, against QoS[1].
			if (!comboQoS2.Enabled) { comboQoS2.BackColor = SystemColors.Control; } 
			else if (!offlineMode && comboQoS2.SelectedIndex != (int)patriot.MQTT.Credentials.QoS[1]) {
				comboQoS2.BackColor = Color.Yellow;
			} else { comboQoS2.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when QoS changed for MQTT #3. */
		private void comboQoS3_SelectedIndexChanged(object sender, EventArgs e) {
			// Same QoS comparison for connection #3, against QoS[2].
			if (!comboQoS3.Enabled) { comboQoS3.BackColor = SystemColors.Control; } 
			else if (!offlineMode && comboQoS3.SelectedIndex != (int)patriot.MQTT.Credentials.QoS[2]) {
				comboQoS3.BackColor = Color.Yellow;
			} else { comboQoS3.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when TLS level changed for MQTT #1. */
		private void comboTLSLevel1_SelectedIndexChanged(object sender, EventArgs e) {
			if (!comboTLSLevel1.Enabled) { comboTLSLevel1.BackColor = SystemColors.Control; } 
			else {
				// The displayed level text is compared with the string TLSLevelString returns for
				// index 0.
				if (!offlineMode && comboTLSLevel1.Text != patriot.MQTT.Credentials.TLSLevelString(0)) { comboTLSLevel1.BackColor = Color.Yellow; } 
				else { comboTLSLevel1.BackColor = SystemColors.Window; }
			}
			// Choosing "Disabled" sets the certificate text and disables its combo. That fires
			// comboTLSCertificate1_EnabledChanged, which recolours it to Control unless the form
			// itself is changing.
			if (comboTLSLevel1.Text == "Disabled") {
				comboTLSCertificate1.Text = "No Certificate";
				comboTLSCertificate1.Enabled = false;
			} else {
				// When the FenleTecCloud option is checked, the certificate stays locked even with
				// TLS on.
				comboTLSCertificate1.Enabled = !rbFenleTecCloud.Checked;
			}
			btnApplyMQTT_refresh();
		}

		/**< Raised when TLS level changed for MQTT #2. */
		private void comboTLSLevel2_SelectedIndexChanged(object sender, EventArgs e) {
			if (!comboTLSLevel2.Enabled) { comboTLSLevel2.BackColor = SystemColors.Control; } 
			else { if (!offlineMode && comboTLSLevel2.Text != patriot.MQTT.Credentials.TLSLevelString(1)) { comboTLSLevel2.BackColor = Color.Yellow; } else { comboTLSLevel2.BackColor = SystemColors.Window; } }
			// "Disabled" TLS clears and locks certificate #2.
			if (comboTLSLevel2.Text == "Disabled") {
				comboTLSCertificate2.Text = "No Certificate";
				comboTLSCertificate2.Enabled = false;
			} else {
				// Same lock rule as connection #1: the certificate stays locked while
				// rbFenleTecCloud is checked.
				comboTLSCertificate2.Enabled = !rbFenleTecCloud.Checked;
			}
			btnApplyMQTT_refresh();
		}

		/**< Raised when TLS level changed for MQTT #3. */
		private void comboTLSLevel3_SelectedIndexChanged(object sender, EventArgs e) {
			if (!comboTLSLevel3.Enabled) { comboTLSLevel3.BackColor = SystemColors.Control; } 
			else { if (!offlineMode && comboTLSLevel3.Text != patriot.MQTT.Credentials.TLSLevelString(2)) { comboTLSLevel3.BackColor = Color.Yellow; } else { comboTLSLevel3.BackColor = SystemColors.Window; } }
			// "Disabled" TLS clears and locks certificate #3.
			if (comboTLSLevel3.Text == "Disabled") {
				comboTLSCertificate3.Text = "No Certificate";
				comboTLSCertificate3.Enabled = false;
			} else {
				// Certificate #3 also stays locked while rbFenleTecCloud is checked.
				comboTLSCertificate3.Enabled = !rbFenleTecCloud.Checked;
			}
			btnApplyMQTT_refresh();
		}

		/**< Raised when certificate changed for MQTT #1. */
		private void comboTLSCertificate1_SelectedIndexChanged(object sender, EventArgs e) {
			// The certificate text is compared with TLSSecurityTagString(0).
			if (!comboTLSCertificate1.Enabled) { comboTLSCertificate1.BackColor = SystemColors.Control; } 
			else if (!offlineMode && comboTLSCertificate1.Text != patriot.MQTT.Credentials.TLSSecurityTagString(0)) {
				comboTLSCertificate1.BackColor = Color.Yellow;
			} else { comboTLSCertificate1.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when certificate changed for MQTT #2. */
		private void comboTLSCertificate2_SelectedIndexChanged(object sender, EventArgs e) {
			// Certificate #2 is compared with TLSSecurityTagString(1).
			if (!comboTLSCertificate2.Enabled) { comboTLSCertificate2.BackColor = SystemColors.Control; } 
			else if (!offlineMode && comboTLSCertificate2.Text != patriot.MQTT.Credentials.TLSSecurityTagString(1)) {
				comboTLSCertificate2.BackColor = Color.Yellow;
			} else { comboTLSCertificate2.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		/**< Raised when certificate changed for MQTT #3. */
		private void comboTLSCertificate3_SelectedIndexChanged(object sender, EventArgs e) {
			// Certificate #3 is compared with TLSSecurityTagString(2).
			if (!comboTLSCertificate3.Enabled) { comboTLSCertificate3.BackColor = SystemColors.Control; } 
			else if (!offlineMode && comboTLSCertificate3.Text != patriot.MQTT.Credentials.TLSSecurityTagString(2)) {
				comboTLSCertificate3.BackColor = Color.Yellow;
			} else { comboTLSCertificate3.BackColor = SystemColors.Window; }
			btnApplyMQTT_refresh();
		}

		// For Mono: its ShowDialog disables the owner through Enabled, raising every control's EnabledChanged (.NET only disables the window)
		private bool formEnabledChanging;

		/// <summary>
		/// The flag is set before the base call and cleared after it. Any control EnabledChanged
		/// handler that runs during the base call sees it as true.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e) {
			formEnabledChanging = true;
			base.OnEnabledChanged(e);
			formEnabledChanging = false;
		}

		private void comboQoS1_EnabledChanged(object sender, EventArgs e) {
			// The early return leaves yellow or red colours in place while the form is only being
			// disabled as a whole. A direct enable or disable of this combo resets it to Window or
			// Control.
			if (formEnabledChanging) return;
			comboQoS1.BackColor = comboQoS1.Enabled ? SystemColors.Window : SystemColors.Control;
		}

		private void comboTLSLevel1_EnabledChanged(object sender, EventArgs e) {
			// Same guard as the QoS #1 handler.
			if (formEnabledChanging) return;
			comboTLSLevel1.BackColor = comboTLSLevel1.Enabled ? SystemColors.Window : SystemColors.Control;
		}

		private void comboTLSCertificate1_EnabledChanged(object sender, EventArgs e) {
			// Same guard. This handler also handles the lock applied when TLS level #1 is
			// "Disabled".
			if (formEnabledChanging) return;
			comboTLSCertificate1.BackColor = comboTLSCertificate1.Enabled ? SystemColors.Window : SystemColors.Control;
		}

		private void comboQoS2_EnabledChanged(object sender, EventArgs e) {
			// Same guard for QoS #2.
			if (formEnabledChanging) return;
			comboQoS2.BackColor = comboQoS2.Enabled ? SystemColors.Window : SystemColors.Control;
		}

		private void comboTLSLevel2_EnabledChanged(object sender, EventArgs e) {
			// Same guard for TLS level #2.
			if (formEnabledChanging) return;
			comboTLSLevel2.BackColor = comboTLSLevel2.Enabled ? SystemColors.Window : SystemColors.Control;
		}

		private void comboTLSCertificate2_EnabledChanged(object sender, EventArgs e) {
			// Same guard for certificate #2.
			if (formEnabledChanging) return;
			comboTLSCertificate2.BackColor = comboTLSCertificate2.Enabled ? SystemColors.Window : SystemColors.Control;
		}

		private void comboQoS3_EnabledChanged(object sender, EventArgs e) {
			// Same guard for QoS #3.
			if (formEnabledChanging) return;
			comboQoS3.BackColor = comboQoS3.Enabled ? SystemColors.Window : SystemColors.Control;
		}

		private void comboTLSLevel3_EnabledChanged(object sender, EventArgs e) {
			// Same guard for TLS level #3.
			if (formEnabledChanging) return;
			comboTLSLevel3.BackColor = comboTLSLevel3.Enabled ? SystemColors.Window : SystemColors.Control;
		}

		private void comboTLSCertificate3_EnabledChanged(object sender, EventArgs e) {
			// Same guard for certificate #3.
			if (formEnabledChanging) return;
			comboTLSCertificate3.BackColor = comboTLSCertificate3.Enabled ? SystemColors.Window : SystemColors.Control;
		}
	}
}
