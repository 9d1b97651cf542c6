/*
 * Lets the user edit two serial ports and the Modbus client on a connected device, then send only
 * the edited values and read everything back. The change handlers compare each control with the
 * device values held in patriot and paint it yellow when it differs, red when it is invalid, and
 * plain otherwise. btnApplyPorts_Refresh enables the Apply button only while some control is
 * yellow. The Apply and Refresh buttons create a busy-wait dialog, start ApplyRefreshPorts on a
 * background task, then show the dialog modally. The task reaches the UI only through Invoke,
 * sends each yellow setting, and refreshes the device data and the tab.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex {
	public partial class frmPATRIoT : Form, IConfigParent {
		/// <summary>
		/// Runs on a thread-pool task, so every control read and busy-wait update goes through
		/// Invoke to the UI thread. With apply false it only refreshes. With apply and setDefaults
		/// it resets ports and Modbus client instead of sending edits. The task's result is the
		/// last command status, which is not used by the shown callers.
		/// </summary>
		private Task<CommandStatus> ApplyRefreshPorts(bool apply, bool setDefaults) {
			return Task.Factory.StartNew(() => {
				var bCommandSent = false;
				// Cleared first so a message left from an earlier run is not shown again by the
				// check after the loop.
				duplicateModbusIdErrorMessage = "";

				var commandStatus = CommandStatus.SUCCEED;
				// In a do-while, continue jumps to the while condition, so any failed command
				// hands its status to NewBusyWait.Done. The loop repeats from the console check
				// whenever Done returns false. On a repeat, every field that is still yellow is
				// sent again, and bCommandSent keeps its value from the earlier pass.
				do {
					Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
					Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");

					// Each pass starts by getting a console prompt. If that fails, no setting is
					// sent in this pass.
					commandStatus = patriot.GetConsolePrompt();
					if (commandStatus != CommandStatus.SUCCEED) {
						continue;
					}

					// Apply
					if (apply) {
						// Factory Defaults
						if (setDefaults) {
							Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Ports to Factory Defaults");
							// Ports are reset before the Modbus client. A failure in the first
							// step skips the second step for this pass.
							commandStatus = patriot.Ports.SetFactoryDefault();
							if (commandStatus != CommandStatus.SUCCEED) {
								continue;
							}
							Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus Client to Factory Defaults");
							commandStatus = patriot.ModbusClient.SetFactoryDefault();
							if (commandStatus != CommandStatus.SUCCEED) {
								continue;
							}
							// Only this defaults path and the enable, mode, protocol, baud and
							// UART steps set bCommandSent. Response delay and the Modbus client
							// timings do not, so they alone don't cause the pause below.
							bCommandSent = true;
						}
						else {
							// Port 1
							// Port 1 Enable
							if (cbPort1Enable.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port1 State");
								commandStatus = patriot.Ports.EnablePort(0, cbPort1Enable.Checked);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 1 Mode
							if (comboPort1Mode.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port1 Mode");
								// The return value of TryParse is ignored, so the combo text must
								// be one of the enum's names for the intended value to be sent.
								Port.Mode.TryParse((string)Invoke(new ComboBoxDelegate(getComboBoxText), comboPort1Mode), out Port.Mode mode);
								commandStatus = patriot.Ports.SetMode(0, mode);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 1 Protocol
							if (comboPort1Protocol.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port1 Protocol");
								Port.Protocol.TryParse((string)Invoke(new ComboBoxDelegate(getComboBoxText), comboPort1Protocol), out Port.Protocol protocol);
								commandStatus = patriot.Ports.SetProtocol(0, protocol);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 1 Baud
							if (comboPort1BaudRate.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port1 Baud Rate");
								// The baud combo holds plain numbers such as "9600", which parse
								// directly to the uint sent to the device.
								uint.TryParse((string)Invoke(new ComboBoxDelegate(getComboBoxText), comboPort1BaudRate), out uint baud);
								commandStatus = patriot.Ports.SetBaudRate(0, baud);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 1 UART
							if (comboPort1UART.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port1 UART");
								Port.UART.TryParse((string)Invoke(new ComboBoxDelegate(getComboBoxText), comboPort1UART), out Port.UART uart);
								commandStatus = patriot.Ports.SetUART(0, uart);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 1 Rsp Delay
							if (tbPort1RespDelay.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port1 RTU Response Delay");
								uint.TryParse((string)Invoke(new TextBoxDelegate(getTextBoxText), tbPort1RespDelay), out uint rsp_delay);
								// Sent only when the box is yellow, and the text handler makes it
								// yellow only for values 0 to 5000 that differ from the device.
								commandStatus = patriot.Ports.SetRspDelay(0, rsp_delay);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
							}

							// Port 2
							// Port 2 Enable
							if (cbPort2Enable.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port2 State");
								commandStatus = patriot.Ports.EnablePort(1, cbPort2Enable.Checked);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 2 Mode
							if (comboPort2Mode.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port2 Mode");
								Port.Mode.TryParse((string)Invoke(new ComboBoxDelegate(getComboBoxText), comboPort2Mode), out Port.Mode mode);
								commandStatus = patriot.Ports.SetMode(1, mode);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 2 Protocol
							if (comboPort2Protocol.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port2 Protocol");
								Port.Protocol.TryParse((string)Invoke(new ComboBoxDelegate(getComboBoxText), comboPort2Protocol), out Port.Protocol protocol);
								commandStatus = patriot.Ports.SetProtocol(1, protocol);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 2 Baud
							if (comboPort2BaudRate.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port2 Baud Rate");
								uint.TryParse((string)Invoke(new ComboBoxDelegate(getComboBoxText), comboPort2BaudRate), out uint baud);
								commandStatus = patriot.Ports.SetBaudRate(1, baud);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 2 UART
							if (comboPort2UART.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port2 UART");
								Port.UART.TryParse((string)Invoke(new ComboBoxDelegate(getComboBoxText), comboPort2UART), out Port.UART uart);
								commandStatus = patriot.Ports.SetUART(1, uart);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
								bCommandSent = true;
							}
							// Port 2 Rsp Delay
							if (tbPort2RespDelay.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Port2 RTU Response Delay");
								uint.TryParse((string)Invoke(new TextBoxDelegate(getTextBoxText), tbPort2RespDelay), out uint rsp_delay);
								commandStatus = patriot.Ports.SetRspDelay(1, rsp_delay);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
							}

							// Modbus Client
							// Modbus Client Polling Interval
							if (tbPollingInterval.BackColor == Color.Yellow) {
								// The three Modbus client fields are sent after both ports, in the
								// order polling interval, request delay, response timeout.
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus Client Polling Interval");
								uint.TryParse((string)Invoke(new TextBoxDelegate(getTextBoxText), tbPollingInterval), out uint polling_interval);
								commandStatus = patriot.ModbusClient.SetPollingInterval(polling_interval);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
							}
							// Modbus Client Request Delay
							if (tbReqDelay.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus Client Request Delay");
								uint.TryParse((string)Invoke(new TextBoxDelegate(getTextBoxText), tbReqDelay), out uint request_delay);
								commandStatus = patriot.ModbusClient.SetRequestDelay(request_delay);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
							}
							// Modbus Client Response Timeout
							if (tbRespTimeout.BackColor == Color.Yellow) {
								Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Modbus Client Response Timeout");
								uint.TryParse((string)Invoke(new TextBoxDelegate(getTextBoxText), tbRespTimeout), out uint response_timeout);
								commandStatus = patriot.ModbusClient.SetResponseTimeout(response_timeout);
								if (commandStatus != CommandStatus.SUCCEED) {
									continue;
								}
							}
						}
						// The one-second pause before reading back happens only when this call
						// sent at least one flagged command.
						if (bCommandSent) {
							Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Applying Settings");
							Thread.Sleep(1000);
						}
					}
					Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Port Settings");
					// Also runs for a plain refresh. If it fails, the Modbus steps and
					// FillPortsTab are skipped and the failed status goes to Done.
					commandStatus = patriot.Ports.Refresh();
					if (commandStatus == CommandStatus.SUCCEED) {
						// The client settings and registers are read only when the device supports
						// a Modbus client. Registers are read after settings, and both must
						// succeed before the register view is filled.
						if (patriot.SupportsModbusClient) {
							Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus Client Settings");
							commandStatus = patriot.ModbusClient.Refresh();
							if (commandStatus != CommandStatus.SUCCEED) {
								continue;
							}
							Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus Client Registers");
							commandStatus = patriot.ModbusClient.RefreshRegisters();
							if (commandStatus != CommandStatus.SUCCEED) {
								continue;
							}
							Invoke(new VoidDelegate(FillModbusClientRegisters));
						}
						// Refilling the tab from the new device data is what clears the yellow
						// marks once the device matches.
						Invoke(new VoidDelegate(FillPortsTab));
					}
				} while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), commandStatus));

				// Shown after the busy-wait loop ends. Invoke with this as owner makes the dialog
				// modal over the main form on the UI thread.
				if (!string.IsNullOrEmpty(duplicateModbusIdErrorMessage)) {
					frmDialog frm = new frmDialog(duplicateModbusIdErrorMessage, "Duplicate Modbus IDs", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Invoke(new DialogResultOwnerDelegate(frm.ShowDialog), this);
				}

				return (commandStatus);
			});
		}

		// Btns
		private void btnRefreshPorts_Click(object sender, EventArgs e) {
			// Runs first so that a paused TCP link can be reconnected before IsConnected is
			// checked. If not connected, nothing happens.
			reconnectTcpOnPause();
			if (patriot.IsConnected) {
				// NewBusyWait must be assigned before the task starts, because the task calls its
				// methods at once. The task is not awaited. ShowDialog blocks here while still
				// pumping messages, so the task's Invoke calls can run.
				NewBusyWait = new frmNewBusyWait(patriot);
				ApplyRefreshPorts(false, false);

				NewBusyWait.ShowDialog(this);
			}
		}

		private void btnApplyPorts_Click(object sender, EventArgs e) {
			reconnectTcpOnPause();
			if (patriot.IsConnected) {
				NewBusyWait = new frmNewBusyWait(patriot);
				ApplyRefreshPorts(true, false);

				NewBusyWait.ShowDialog(this);
			}
		}

		private void btnApplyPorts_Refresh() {
			// A paused TCP connection also counts as connected here, since Apply reconnects first.
			// Red controls alone leave the button disabled.
			btnApplyPorts.Enabled = (patriot.IsConnected || bTcpConnectionPaused) && (
				cbPort1Enable.BackColor == Color.Yellow ||
				comboPort1Mode.BackColor == Color.Yellow ||
				comboPort1Protocol.BackColor == Color.Yellow ||
				comboPort1BaudRate.BackColor == Color.Yellow ||
				comboPort1UART.BackColor == Color.Yellow ||
				tbPort1RespDelay.BackColor == Color.Yellow ||

				cbPort2Enable.BackColor == Color.Yellow ||
				comboPort2Mode.BackColor == Color.Yellow ||
				comboPort2Protocol.BackColor == Color.Yellow ||
				comboPort2BaudRate.BackColor == Color.Yellow ||
				comboPort2UART.BackColor == Color.Yellow ||
				tbPort2RespDelay.BackColor == Color.Yellow ||

				tbPollingInterval.BackColor == Color.Yellow ||
				tbReqDelay.BackColor == Color.Yellow ||
				tbRespTimeout.BackColor == Color.Yellow
			);
		}

		// Port Config
		// Port 1
		private void cbPort1Enable_CheckedChanged(object sender, EventArgs e) {
			// Offline mode never marks a change. Otherwise the check box is yellow exactly when it
			// differs from the enabled flag last read from the device.
			if (!offlineMode && cbPort1Enable.Checked != patriot.Ports.Port[0].enabled) {
				cbPort1Enable.BackColor = Color.Yellow;
			}
			else {
				cbPort1Enable.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		private void comboPort1Mode_SelectedIndexChanged(object sender, EventArgs e) {
			// A disabled combo (for example, under Output Module) is never marked. If the device
			// value is not in the list, IndexOf gives -1, so any selection counts as changed.
			if (!offlineMode && comboPort1Mode.Enabled && comboPort1Mode.SelectedIndex != comboPort1Mode.Items.IndexOf(patriot.Ports.Port[0].mode.ToString())) {
				comboPort1Mode.BackColor = Color.Yellow;
			}
			else {
				comboPort1Mode.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		/// <summary>
		/// Compares SelectedIndex with enum values cast to int, so the combo items must be in the
		/// enum's order. Output Module, Modbus RTU Client and Application may each be chosen on one
		/// port only. The other port counts if its device value is that protocol and it has no
		/// pending edit, or if it has a pending edit to that protocol.
		/// </summary>
		private void comboPort1Protocol_SelectedIndexChanged(object sender, EventArgs e) {
			//Dual Protocol Check
			if (!offlineMode && comboPort1Protocol.SelectedIndex == (int)Port.Protocol.OUTPUT_MODULE && (
				patriot.Ports.Port[1].protocol == Port.Protocol.OUTPUT_MODULE && comboPort2Protocol.BackColor == SystemColors.Window ||
				comboPort2Protocol.SelectedIndex == (int)Port.Protocol.OUTPUT_MODULE && comboPort2Protocol.BackColor == Color.Yellow)
			) {
				MessageBox.Show(this, "Output Module protocol is only allowed on one port at a time.", "Option Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Setting the index back to the device value raises this handler again, and that
				// call sets the color. This call then goes on to the enabling step with the
				// reverted selection.
				comboPort1Protocol.SelectedIndex = comboPort1Protocol.Items.IndexOf(patriot.Ports.Port[0].protocol.ToString());
			}
			else if (!offlineMode && comboPort1Protocol.SelectedIndex == (int)Port.Protocol.MODBUS_RTU_CLIENT && (
				patriot.Ports.Port[1].protocol == Port.Protocol.MODBUS_RTU_CLIENT && comboPort2Protocol.BackColor == SystemColors.Window ||
				comboPort2Protocol.SelectedIndex == (int)Port.Protocol.MODBUS_RTU_CLIENT && comboPort2Protocol.BackColor == Color.Yellow)
			) {
				MessageBox.Show(this, "Modbus RTU Client protocol is only allowed on one port at a time.", "Option Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboPort1Protocol.SelectedIndex = comboPort1Protocol.Items.IndexOf(patriot.Ports.Port[0].protocol.ToString());
			}
			else if (!offlineMode && comboPort1Protocol.SelectedIndex == (int)Port.Protocol.APPLICATION && (
				patriot.Ports.Port[1].protocol == Port.Protocol.APPLICATION && comboPort2Protocol.BackColor == SystemColors.Window ||
				comboPort2Protocol.SelectedIndex == (int)Port.Protocol.APPLICATION && comboPort2Protocol.BackColor == Color.Yellow)
			) {
				MessageBox.Show(this, "Application protocol is only allowed on one port at a time.", "Option Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboPort1Protocol.SelectedIndex = comboPort1Protocol.Items.IndexOf(patriot.Ports.Port[0].protocol.ToString());
			}
			// Changed?
			else if (!offlineMode && comboPort1Protocol.SelectedIndex != comboPort1Protocol.Items.IndexOf(patriot.Ports.Port[0].protocol.ToString())) {
				// Reached only when the choice passes every exclusivity check and differs from the
				// device.
				comboPort1Protocol.BackColor = Color.Yellow;
			}
			else {
				comboPort1Protocol.BackColor = SystemColors.Window;
			}
			// Others
			comboPort1Mode.Enabled = (comboPort1Protocol.SelectedIndex != (int)Port.Protocol.OUTPUT_MODULE);
			// The Enabled flags are set before the other controls' values are changed below. Their
			// handlers then see the new state, so values forced under Output Module are shown
			// plain and are never sent.
			comboPort1BaudRate.Enabled = (comboPort1Protocol.SelectedIndex != (int)Port.Protocol.OUTPUT_MODULE);
			comboPort1UART.Enabled = (comboPort1Protocol.SelectedIndex != (int)Port.Protocol.OUTPUT_MODULE);
			// The response delay box is usable only when the device supports timing parameters and
			// the port is a Modbus RTU server.
			tbPort1RespDelay.Enabled = patriot.SupportsPortTimingParameters && (comboPort1Protocol.SelectedIndex == (int)Port.Protocol.MODBUS_RTU_SERVER);

			if (comboPort1Protocol.SelectedIndex == (int)Port.Protocol.OUTPUT_MODULE) {
				// Output Module shows fixed values (RS232, 9600, N81) and clears the delay box.
				// Clearing it raises its TextChanged, which paints it plain because the box is now
				// disabled.
				comboPort1Mode.SelectedIndex = comboPort1Mode.Items.IndexOf(Port.Mode.RS232.ToString());
				comboPort1BaudRate.SelectedIndex = comboPort1BaudRate.Items.IndexOf("9600");
				comboPort1UART.SelectedIndex = comboPort1UART.Items.IndexOf(Port.UART.N81.ToString());
				tbPort1RespDelay.Text = string.Empty;
			}
			else if (!offlineMode) {
				// Any other protocol choice resets mode, baud, UART and delay to the device
				// values, so pending edits to those controls are dropped whenever the protocol
				// changes.
				comboPort1Mode.SelectedIndex = comboPort1Mode.Items.IndexOf(patriot.Ports.Port[0].mode.ToString());
				comboPort1BaudRate.SelectedIndex = comboPort1BaudRate.Items.IndexOf(patriot.Ports.Port[0].baud.ToString());
				comboPort1UART.SelectedIndex = comboPort1UART.Items.IndexOf(patriot.Ports.Port[0].uart.ToString());
				tbPort1RespDelay.Text = patriot.SupportsPortTimingParameters ? patriot.Ports.Port[0].rsp_delay.ToString() : string.Empty;
			}
			btnApplyPorts_Refresh();
		}

		private void comboPort1BaudRate_SelectedIndexChanged(object sender, EventArgs e) {
			// Same rule as for mode: only an enabled combo that differs from the device baud is
			// marked.
			if (!offlineMode && comboPort1BaudRate.Enabled && comboPort1BaudRate.SelectedIndex != comboPort1BaudRate.Items.IndexOf(patriot.Ports.Port[0].baud.ToString())) {
				comboPort1BaudRate.BackColor = Color.Yellow;
			}
			else {
				comboPort1BaudRate.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		private void comboPort1UART_SelectedIndexChanged(object sender, EventArgs e) {
			if (!offlineMode && comboPort1UART.Enabled && comboPort1UART.SelectedIndex != comboPort1UART.Items.IndexOf(patriot.Ports.Port[0].uart.ToString())) {
				comboPort1UART.BackColor = Color.Yellow;
			}
			else {
				comboPort1UART.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		private void tbPort1RespDelay_TextChanged(object sender, EventArgs e) {
			if (!offlineMode && tbPort1RespDelay.Enabled) {
				// Text that is empty, negative, too large for a uint or not a number fails to
				// parse and turns the box red.
				if (uint.TryParse(tbPort1RespDelay.Text, out uint value)) {
					// Unchange Color
					if (value == patriot.Ports.Port[0].rsp_delay) {
						// Equality with the device is checked before the range. So a device value
						// outside 0 to 5000 still shows plain.
						tbPort1RespDelay.BackColor = SystemColors.Window;
					}
					// Error Color
					else if (value < 0 || value > 5000) {
						// Example: with a device delay of 100, typing 250 turns the box yellow and
						// typing 6000 turns it red.
						tbPort1RespDelay.BackColor = Color.Red;
					}
					// Change Color
					else {
						tbPort1RespDelay.BackColor = Color.Yellow;
					}
				}
				else {
					tbPort1RespDelay.BackColor = Color.Red;
				}
			}
			else {
				// Offline or disabled boxes are always plain, so they can't enable Apply or be
				// sent.
				tbPort1RespDelay.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		// Port 2
		private void cbPort2Enable_CheckedChanged(object sender, EventArgs e) {
			// Mirrors port 1, using device entry index 1.
			if (!offlineMode && cbPort2Enable.Checked != patriot.Ports.Port[1].enabled) {
				cbPort2Enable.BackColor = Color.Yellow;
			}
			else {
				cbPort2Enable.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		private void comboPort2Mode_SelectedIndexChanged(object sender, EventArgs e) {
			// Mirrors the port 1 mode rule against the port 2 device values.
			if (!offlineMode && comboPort2Mode.Enabled && comboPort2Mode.SelectedIndex != comboPort2Mode.Items.IndexOf(patriot.Ports.Port[1].mode.ToString())) {
				comboPort2Mode.BackColor = Color.Yellow;
			}
			else {
				comboPort2Mode.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		/// <summary>
		/// Mirrors the port 1 protocol handler with the ports swapped. It checks port 1's device
		/// value and pending edit for the three single-port protocols.
		/// </summary>
		private void comboPort2Protocol_SelectedIndexChanged(object sender, EventArgs e) {
			//Dual Protocol Check
			if (!offlineMode && comboPort2Protocol.SelectedIndex == (int)Port.Protocol.OUTPUT_MODULE && (
				patriot.Ports.Port[0].protocol == Port.Protocol.OUTPUT_MODULE && comboPort1Protocol.BackColor == SystemColors.Window ||
				comboPort1Protocol.SelectedIndex == (int)Port.Protocol.OUTPUT_MODULE && comboPort1Protocol.BackColor == Color.Yellow)
			) {
				MessageBox.Show(this, "Output Module protocol is only allowed on one port at a time.", "Option Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Reverting re-enters this handler, which then repaints the combo against the
				// device value.
				comboPort2Protocol.SelectedIndex = comboPort2Protocol.Items.IndexOf(patriot.Ports.Port[1].protocol.ToString());
			}
			else if (!offlineMode && comboPort2Protocol.SelectedIndex == (int)Port.Protocol.MODBUS_RTU_CLIENT && (
				patriot.Ports.Port[0].protocol == Port.Protocol.MODBUS_RTU_CLIENT && comboPort1Protocol.BackColor == SystemColors.Window ||
				comboPort1Protocol.SelectedIndex == (int)Port.Protocol.MODBUS_RTU_CLIENT && comboPort1Protocol.BackColor == Color.Yellow)
			) {
				MessageBox.Show(this, "Modbus RTU Client protocol is only allowed on one port at a time.", "Option Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboPort2Protocol.SelectedIndex = comboPort2Protocol.Items.IndexOf(patriot.Ports.Port[1].protocol.ToString());
			}
			else if (!offlineMode && comboPort2Protocol.SelectedIndex == (int)Port.Protocol.APPLICATION && (
				patriot.Ports.Port[0].protocol == Port.Protocol.APPLICATION && comboPort1Protocol.BackColor == SystemColors.Window ||
				comboPort1Protocol.SelectedIndex == (int)Port.Protocol.APPLICATION && comboPort1Protocol.BackColor == Color.Yellow)
			) {
				MessageBox.Show(this, "Application protocol is only allowed on one port at a time.", "Option Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				comboPort2Protocol.SelectedIndex = comboPort2Protocol.Items.IndexOf(patriot.Ports.Port[1].protocol.ToString());
			}
			// Changed?
			else if (!offlineMode && comboPort2Protocol.SelectedIndex != comboPort2Protocol.Items.IndexOf(patriot.Ports.Port[1].protocol.ToString())) {
				comboPort2Protocol.BackColor = Color.Yellow;
			}
			else {
				comboPort2Protocol.BackColor = SystemColors.Window;
			}
			// Others
			comboPort2Mode.Enabled = (comboPort2Protocol.SelectedIndex != (int)Port.Protocol.OUTPUT_MODULE);
			comboPort2BaudRate.Enabled = (comboPort2Protocol.SelectedIndex != (int)Port.Protocol.OUTPUT_MODULE);
			comboPort2UART.Enabled = (comboPort2Protocol.SelectedIndex != (int)Port.Protocol.OUTPUT_MODULE);
			// Port 2's delay box follows the same rule: timing support plus Modbus RTU server.
			tbPort2RespDelay.Enabled = patriot.SupportsPortTimingParameters && (comboPort2Protocol.SelectedIndex == (int)Port.Protocol.MODBUS_RTU_SERVER);

			if (comboPort2Protocol.SelectedIndex == (int)Port.Protocol.OUTPUT_MODULE) {
				// The Enabled flags above are already false here, so these forced values stay
				// plain and unsent.
				comboPort2Mode.SelectedIndex = comboPort2Mode.Items.IndexOf(Port.Mode.RS232.ToString());
				comboPort2BaudRate.SelectedIndex = comboPort2BaudRate.Items.IndexOf("9600");
				comboPort2UART.SelectedIndex = comboPort2UART.Items.IndexOf(Port.UART.N81.ToString());
				tbPort2RespDelay.Text = string.Empty;
			}
			else if (!offlineMode) {
				// Restores port 2's other controls from the device, which drops pending edits to
				// them.
				comboPort2Mode.SelectedIndex = comboPort2Mode.Items.IndexOf(patriot.Ports.Port[1].mode.ToString());
				comboPort2BaudRate.SelectedIndex = comboPort2BaudRate.Items.IndexOf(patriot.Ports.Port[1].baud.ToString());
				comboPort2UART.SelectedIndex = comboPort2UART.Items.IndexOf(patriot.Ports.Port[1].uart.ToString());
				tbPort2RespDelay.Text = patriot.SupportsPortTimingParameters ? patriot.Ports.Port[1].rsp_delay.ToString() : string.Empty;
			}
			btnApplyPorts_Refresh();
		}

		private void comboPort2BaudRate_SelectedIndexChanged(object sender, EventArgs e) {
			// Same rule as port 1 baud, against port 2's device baud.
			if (!offlineMode && comboPort2BaudRate.Enabled && comboPort2BaudRate.SelectedIndex != comboPort2BaudRate.Items.IndexOf(patriot.Ports.Port[1].baud.ToString())) {
				comboPort2BaudRate.BackColor = Color.Yellow;
			}
			else {
				comboPort2BaudRate.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		private void comboPort2UART_SelectedIndexChanged(object sender, EventArgs e) {
			// Same rule as port 1 UART, against port 2's device UART.
			if (!offlineMode && comboPort2UART.Enabled && comboPort2UART.SelectedIndex != comboPort2UART.Items.IndexOf(patriot.Ports.Port[1].uart.ToString())) {
				comboPort2UART.BackColor = Color.Yellow;
			}
			else {
				comboPort2UART.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		private void tbPort2RespDelay_TextChanged(object sender, EventArgs e) {
			if (!offlineMode && tbPort2RespDelay.Enabled) {
				// Same three outcomes as port 1: plain if equal to the device, red outside 0 to
				// 5000 or unparsable, yellow otherwise.
				if (uint.TryParse(tbPort2RespDelay.Text, out uint value)) {
					// Unchange Color
					if (value == patriot.Ports.Port[1].rsp_delay) {
						tbPort2RespDelay.BackColor = SystemColors.Window;
					}
					// Error Color
					else if (value < 0 || value > 5000) {
						tbPort2RespDelay.BackColor = Color.Red;
					}
					// Change Color
					else {
						tbPort2RespDelay.BackColor = Color.Yellow;
					}
				}
				else {
					// An empty box is red, so clearing the text does not enable Apply.
					tbPort2RespDelay.BackColor = Color.Red;
				}
			}
			else {
				tbPort2RespDelay.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		// Modbus Client
		private void tbPollingInterval_TextChanged(object sender, EventArgs e) {
			// Compares with the Modbus client's polling interval last read from the device.
			if (!offlineMode && tbPollingInterval.Enabled) {
				if (uint.TryParse(tbPollingInterval.Text, out uint value)) {
					// Unchange Color
					if (value == patriot.ModbusClient.PollingInterval) {
						tbPollingInterval.BackColor = SystemColors.Window;
					}
					// Error Color
					else if (value < 100 || value > 60000) {
						// Valid range is 100 to 60000. For example, 50 or 70000 turns red, while
						// 1000 against a device value of 500 turns yellow.
						tbPollingInterval.BackColor = Color.Red;
					}
					// Change Color
					else {
						tbPollingInterval.BackColor = Color.Yellow;
					}
				}
				else {
					// Non-numeric or empty text is red and blocks nothing else, since Apply
					// depends only on yellow controls.
					tbPollingInterval.BackColor = Color.Red;
				}
			}
			else {
				tbPollingInterval.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}

		private void tbReqDelay_TextChanged(object sender, EventArgs e) {
			if (!offlineMode && tbReqDelay.Enabled) {
				// Same pattern as the other timing boxes, against the client's request delay.
				if (uint.TryParse(tbReqDelay.Text, out uint value)) {
					// Unchange Color
					if (value == patriot.ModbusClient.RequestDelay) {
						tbReqDelay.BackColor = SystemColors.Window;
					}
					// Error Color
					else if (value < 0 || value > 5000) {
						// Valid range is 0 to 5000, the same as the port response delays.
						tbReqDelay.BackColor = Color.Red;
					}
					// Change Color
					else {
						tbReqDelay.BackColor = Color.Yellow;
					}
				}
				else {
					tbReqDelay.BackColor = Color.Red;
				}
			}
			else {
				tbReqDelay.BackColor = SystemColors.Window;
			}
			btnApplyPorts_Refresh();
		}
	}
}
