/*
 * Drives the gateway's per-interface Modbus debug views, the factory reset, cleanup of the saved
 * connection list and the windows of the optional applications, all from the main form. Long
 * device operations run as background tasks that update the UI only through Invoke into a modal
 * busy dialog, which the UI thread shows right after starting the task. The dialog's Done method
 * decides whether a task loops to retry. The four Modbus debug interfaces share two arrays,
 * mbDebugWindow and mbDebugLog, indexed by the numeric value of the interface enum, and
 * viewModbusDebug, hideModbusDebug and appendToModbusDebug all read and write them. Application
 * windows are only positioned, shown and refreshed here.
 */
namespace SyreMex
{
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'checklistbox' is unsupported on: 'tvos', 'ios', 'maccatalyst'

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using SFCore;
    using static SFCore.Transport;
    using SyreMex.Gateway;
    using Extensions;

    public partial class frmPATRIoT : Form, IConfigParent
    {
        /// <summary>
        /// Runs on a thread-pool thread and changes controls only through Invoke, so the caller
        /// must assign NewBusyWait before calling and then show it modally; the callers here do not
        /// await the returned task. Each pass checks the console prompt, switches debug output for
        /// the chosen interface on or off, and hands the final status to NewBusyWait.Done, which
        /// returns true to stop the loop or false to run the whole pass again.
        /// </summary>
        public Task<CommandStatus> EnableModbusDebugTask(ModbusInterfaces.Interface iface, bool enable)
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.Complete;

                do
                {
                    Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Checking Console");

                    // The interface command is only sent when the console answers; a failed prompt
                    // check goes straight to Done with its own status.
                    status = this.patriot.GetConsolePrompt();

                    if (status == CommandStatus.Complete)
                    {
                        Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Enabling Modbus Debug");

                        switch(iface)
                        {
                            case ModbusInterfaces.Interface.Port0:
                                {
                                    // Interface Port0 and Port1 map to the device's serial port
                                    // numbers 0 and 1.
                                    status = this.patriot.Ports.EnableModbusDebug(0, enable);
                                    break;
                                }
                            case ModbusInterfaces.Interface.Port1:
                                {
                                    status = this.patriot.Ports.EnableModbusDebug(1, enable);
                                    break;
                                }
                            case ModbusInterfaces.Interface.TCPServer:
                                {
                                    if (this.patriot.ModbusTCP.Settings.ServerEnabled == false)
                                    {
                                        // continue inside a do-while jumps to the loop condition,
                                        // so a disabled server gets no command and Done receives
                                        // the Complete status left by the prompt check.
                                        continue;
                                    }

                                    status = this.patriot.ModbusTCP.EnableModbusDebug(enable);
                                    break;
                                }
                            case ModbusInterfaces.Interface.TCPClient:
                                {
                                    if (this.patriot.ModbusTCPClient.Enabled == false)
                                    {
                                        // Same as the server case: a disabled client gets no
                                        // command and Done receives the Complete status from the
                                        // prompt check.
                                        continue;
                                    }

                                    status = this.patriot.ModbusTCPClient.EnableModbusDebug(enable);
                                    break;
                                }
                            default:
                                {
                                    // Any interface value outside the four known ones is reported
                                    // as Failed.
                                    status = CommandStatus.Failed;
                                    break;
                                }
                        }
                        
                    }

                } while (!((bool)Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), status)));

                // Returns the status for which Done returned true.
                return status;
            });
        }

        /// <summary>
        /// reconnectTcpOnPause is called before the IsConnected test. When the device is connected
        /// and serial port 0 is enabled, the check mark maps to showing or hiding the Port0 debug
        /// view; otherwise the item is forced back to unchecked and any existing view and log are
        /// put away.
        /// </summary>
        private void showPort1DebugToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            this.reconnectTcpOnPause();

            if (this.patriot.IsConnected && this.patriot.Ports.Port[0].enabled)
            {
                if (this.showPort1DebugToolStripMenuItem.Checked == true)
                {
                    this.viewModbusDebug(ModbusInterfaces.Interface.Port0);
                }
                else
                {
                    this.hideModbusDebug(ModbusInterfaces.Interface.Port0);
                }
            }
            else
            {
                // Clearing Checked changes the state again and re-raises this handler, which lands
                // in this branch once more and stops there because Checked is already false.
                this.showPort1DebugToolStripMenuItem.Checked = false;
                // The literal index 0 has to match the numeric value of Interface.Port0, which
                // viewModbusDebug uses as the array index. The window is only hidden so it can be
                // reused, while the log is closed so the next view opens a new file.
                this.mbDebugWindow[0]?.Hide();
                this.mbDebugLog[0]?.Close();
            }
        }

        /// <summary>
        /// Setting Checked raises CheckStateChanged only when the item was unchecked, so pressing
        /// the button while the item is already checked does nothing here.
        /// </summary>
        private void btnShowPort1Debug_Click(object sender, EventArgs e)
        {
            this.showPort1DebugToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Same flow as the first port item, bound to serial port 1, Interface.Port1 and array
        /// index 1.
        /// </summary>
        private void showPort2DebugToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            this.reconnectTcpOnPause();

            if (this.patriot.IsConnected && this.patriot.Ports.Port[1].enabled)
            {
                if (this.showPort2DebugToolStripMenuItem.Checked == true)
                {
                    this.viewModbusDebug(ModbusInterfaces.Interface.Port1);
                }
                else
                {
                    this.hideModbusDebug(ModbusInterfaces.Interface.Port1);
                }
            }
            else
            {
                this.showPort2DebugToolStripMenuItem.Checked = false;
                this.mbDebugWindow[1]?.Hide();
                this.mbDebugLog[1]?.Close();
            }
        }

        private void btnShowPort2Debug_Click(object sender, EventArgs e)
        {
            this.showPort2DebugToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Same flow for the Modbus TCP server, gated on ServerEnabled instead of a serial port's
        /// enabled flag; its array index is 2.
        /// </summary>
        private void showModbusTCPServerDebugToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            this.reconnectTcpOnPause();

            if (this.patriot.IsConnected && this.patriot.ModbusTCP.Settings.ServerEnabled)
            {
                if (this.showModbusTCPServerDebugToolStripMenuItem.Checked == true)
                {
                    this.viewModbusDebug(ModbusInterfaces.Interface.TCPServer);
                }
                else
                {
                    this.hideModbusDebug(ModbusInterfaces.Interface.TCPServer);
                }
            }
            else
            {
                this.showModbusTCPServerDebugToolStripMenuItem.Checked = false;
                this.mbDebugWindow[2]?.Hide();
                this.mbDebugLog[2]?.Close();
            }
        }

        /// <summary>
        /// Same flow for the Modbus TCP client, gated on its Enabled flag; its array index is 3.
        /// </summary>
        private void showModbusTCPClientDebugToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            this.reconnectTcpOnPause();

            if (this.patriot.IsConnected && this.patriot.ModbusTCPClient.Enabled)
            {
                if (this.showModbusTCPClientDebugToolStripMenuItem.Checked == true)
                {
                    this.viewModbusDebug(ModbusInterfaces.Interface.TCPClient);
                }
                else
                {
                    this.hideModbusDebug(ModbusInterfaces.Interface.TCPClient);
                }
            }
            else
            {
                this.showModbusTCPClientDebugToolStripMenuItem.Checked = false;
                this.mbDebugWindow[3]?.Hide();
                this.mbDebugLog[3]?.Close();
            }
        }

        /// <summary>
        /// Unlike the serial port buttons, this one also calls the handler directly, so the view is
        /// shown and raised even when the item was already checked. When the item was unchecked,
        /// the handler runs twice, once from the event and once here.
        /// </summary>
        private void btnShowModbusTCPServerDebug_Click(object sender, EventArgs e)
        {
            this.showModbusTCPServerDebugToolStripMenuItem.Checked = true;
            this.showModbusTCPServerDebugToolStripMenuItem_CheckStateChanged(this, new EventArgs());
        }

        /// <summary>
        /// Same double path as the server button, for the TCP client item.
        /// </summary>
        private void btnShowModbusTCPClientDebug_Click(object sender, EventArgs e)
        {
            this.showModbusTCPClientDebugToolStripMenuItem.Checked = true;
            this.showModbusTCPClientDebugToolStripMenuItem_CheckStateChanged(this, new EventArgs());
        }

        /// <summary>
        /// Uses the enum's numeric value as the index into mbDebugWindow and mbDebugLog, so Port0
        /// through TCPClient must stay 0 to 3. The window is created once and then reused, and a
        /// log is created for each session that starts without an open one. The device command is
        /// sent only when the device reports debug off, so reopening a view that is already in
        /// debug mode shows no busy dialog.
        /// </summary>
        private void viewModbusDebug(ModbusInterfaces.Interface modbusInterface)
        {
            uint ifaceIndex = (uint)modbusInterface;

            // Created lazily and only hidden afterwards, so the same window object serves every
            // later session of this interface.
            if (this.mbDebugWindow[ifaceIndex] is null)
            {
                this.mbDebugWindow[ifaceIndex] = new frmPATRIoT485(this, modbusInterface);
            }

            // A new log file is created when none is open for this interface. Its name carries
            // the start time, for example PATRIoT_<name>_DEBUG_20240105_142530.log, so every debug
            // session writes its own file.
            if (this.mbDebugLog[ifaceIndex] is null || !this.mbDebugLog[ifaceIndex].isOpen)
            {
                string logName = "PATRIoT_" + ModbusInterfaces.InterfaceNames[ifaceIndex] + "_DEBUG_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log";
                this.mbDebugLog[ifaceIndex] = new Logger(logName, frmMain.LogsDir);

                // Open is called when the Logger constructor leaves the file closed; the label
                // then shows the path the log writes to.
                if (this.mbDebugLog[ifaceIndex].isOpen == false)
                {
                    this.mbDebugLog[ifaceIndex].Open();
                }

                this.mbDebugWindow[ifaceIndex].debug485label.Text = "Logging to " + this.mbDebugLog[ifaceIndex].logPath;
            }

            switch (modbusInterface)
            {
                case ModbusInterfaces.Interface.Port0:
                    {
                        // NewBusyWait is assigned before the task starts because the task reads it
                        // through Invoke. ShowDialog then blocks this UI thread in a modal loop
                        // that still services those Invoke calls until the dialog closes.
                        if (this.patriot.Ports.Port[0].debug == false)
                        {
                            this.NewBusyWait = new frmNewBusyWait(this.patriot);

                            EnableModbusDebugTask(modbusInterface, true);

                            this.NewBusyWait.ShowDialog(this);
                        }

                        break;
                    }
                case ModbusInterfaces.Interface.Port1:
                    {
                        if (this.patriot.Ports.Port[1].debug == false)
                        {
                            this.NewBusyWait = new frmNewBusyWait(this.patriot);

                            EnableModbusDebugTask(modbusInterface, true);

                            this.NewBusyWait.ShowDialog(this);
                        }

                        break;
                    }
                case ModbusInterfaces.Interface.TCPServer:
                    {
                        // For the TCP server the current debug flag comes from its settings; for
                        // the client it comes from the client object itself.
                        if (this.patriot.ModbusTCP.Settings.Debug == false)
                        {
                            this.NewBusyWait = new frmNewBusyWait(this.patriot);

                            EnableModbusDebugTask(modbusInterface, true);

                            this.NewBusyWait.ShowDialog(this);
                        }

                        break;
                    }
                case ModbusInterfaces.Interface.TCPClient:
                    {
                        if (this.patriot.ModbusTCPClient.Debug == false)
                        {
                            this.NewBusyWait = new frmNewBusyWait(this.patriot);

                            EnableModbusDebugTask(modbusInterface, true);

                            this.NewBusyWait.ShowDialog(this);
                        }

                        break;
                    }
            }

            // Show, restore from minimized and BringToFront together make the view visible whether
            // it was never shown, hidden, minimized or behind other windows.
            this.mbDebugWindow[ifaceIndex].Show();

            if (this.mbDebugWindow[ifaceIndex].WindowState == FormWindowState.Minimized)
            {
                this.mbDebugWindow[ifaceIndex].WindowState = FormWindowState.Normal;
            }

            this.mbDebugWindow[ifaceIndex].BringToFront();
        }

        /// <summary>
        /// Mirrors viewModbusDebug. It sends the disable command only when the device reports debug
        /// on, then closes the session log and clears its label. The window is hidden, not closed,
        /// so a later view reuses it and starts a new log file because the old one is no longer
        /// open.
        /// </summary>
        private void hideModbusDebug(ModbusInterfaces.Interface modbusInterface)
        {
            uint ifaceIndex = (uint)modbusInterface;

            switch (modbusInterface)
            {
                case ModbusInterfaces.Interface.Port0:
                    {
                        if (this.patriot.Ports.Port[0].debug == true)
                        {
                            this.NewBusyWait = new frmNewBusyWait(this.patriot);

                            EnableModbusDebugTask(modbusInterface, false);

                            this.NewBusyWait.ShowDialog(this);
                        }

                        break;
                    }
                case ModbusInterfaces.Interface.Port1:
                    {
                        if (this.patriot.Ports.Port[1].debug == true)
                        {
                            this.NewBusyWait = new frmNewBusyWait(this.patriot);

                            EnableModbusDebugTask(modbusInterface, false);

                            this.NewBusyWait.ShowDialog(this);
                        }

                        break;
                    }
                case ModbusInterfaces.Interface.TCPServer:
                    {
                        if (this.patriot.ModbusTCP.Settings.Debug == true)
                        {
                            this.NewBusyWait = new frmNewBusyWait(this.patriot);

                            EnableModbusDebugTask(modbusInterface, false);

                            this.NewBusyWait.ShowDialog(this);
                        }

                        break;
                    }
                case ModbusInterfaces.Interface.TCPClient:
                    {
                        if (this.patriot.ModbusTCPClient.Debug == true)
                        {
                            this.NewBusyWait = new frmNewBusyWait(this.patriot);

                            EnableModbusDebugTask(modbusInterface, false);

                            this.NewBusyWait.ShowDialog(this);
                        }

                        break;
                    }
            }

            // The label is only touched inside this check; viewModbusDebug creates the window
            // before any log, so a non-null log implies a window here.
            if (this.mbDebugLog[ifaceIndex] != null)
            {
                if (this.mbDebugLog[ifaceIndex].isOpen)
                {
                    this.mbDebugLog[ifaceIndex].Close();
                }

                this.mbDebugWindow[ifaceIndex].debug485label.Text = string.Empty;
            }

            // ?. covers an interface whose view was never opened, where both array entries are
            // still null.
            this.mbDebugWindow[ifaceIndex]?.Hide();
        }

        /// <summary>
        /// Writes one line to the interface's debug view and, while its log is open, to the log
        /// file. It touches controls directly, so it has to run on the UI thread. The four-way
        /// condition amounts to an index of 0 to 3 with an existing window; any other index, or a
        /// view never opened, is ignored.
        /// </summary>
        public void appendToModbusDebug(string msg, uint modbusInterface)
        {
            if ((modbusInterface == 0 && this.mbDebugWindow[modbusInterface]  != null) ||
                (modbusInterface == 1 && this.mbDebugWindow[modbusInterface]  != null) ||
                (modbusInterface == 2 && this.mbDebugWindow[modbusInterface]  != null) ||
                (modbusInterface == 3 && this.mbDebugWindow[modbusInterface]  != null))
            {
                Color color = this.mbDebugWindow[modbusInterface].mbDetail.ForeColor;

                // Failure markers win over success: a line containing both FAILED and SUCCEEDED is
                // shown in red. Lines with neither keep the control's own ForeColor.
                if (msg.Contains("FAILED") || msg.Contains("EXCEPTION") || msg.Contains("TIMED OUT") || msg.Contains("<wrn>") || msg.Contains("<err>"))
                {
                    color = Color.Red;
                }
                else if (msg.Contains("SUCCEEDED"))
                {
                    color = Color.ForestGreen;
                }
                
                // Bold is used exactly when the colour was changed. For example, "Read SUCCEEDED"
                // gives ForestGreen bold, while a plain line keeps the default colour at regular
                // weight.
                Font font = new Font(this.mbDebugWindow[modbusInterface].mbDetail.Font, (color == this.mbDebugWindow[modbusInterface].mbDetail.ForeColor) ? FontStyle.Regular : FontStyle.Bold);

                // The log entry is read without a null check. viewModbusDebug assigns the window
                // and a log in the same call, so a log is expected whenever the window exists.
                // After hideModbusDebug the log is closed and output reaches only the window.
                if (this.mbDebugLog[modbusInterface].isOpen)
                {
                    this.mbDebugLog[modbusInterface].AppendToLog(msg, true);
                }

                // With auto scroll on, each line is appended and the view follows to the end. With
                // it off, painting is suspended around the append and ScrollToBottom is skipped,
                // leaving the view where the user placed it.
                if (this.mbDebugWindow[modbusInterface].autoScroll)
                {
#pragma warning disable CA1416 // AppendText is technically unsupported on all platforms *EXCEPT* Windows because the UITextView and UITextField do not automatically scroll to the latest line. This code is strictly Windows.
                    this.mbDebugWindow[modbusInterface].mbDetail.AppendText(msg, color, font);
#pragma warning restore CA1416
                    this.mbDebugWindow[modbusInterface].mbDetail.ScrollToBottom();
                }
                else
                {
#pragma warning disable CA1416 // SuspendPainting and ResumePainting are technically unsupported on all platforms *EXCEPT* Windows because there's nothing to do on anything but Windows. This code is strictly Windows.
                    this.mbDebugWindow[modbusInterface].mbDetail.SuspendPainting();
#pragma warning restore CA1416 // This code is strictly Windows.
                    this.mbDebugWindow[modbusInterface].mbDetail.AppendText(msg, color, font);
#pragma warning disable CA1416
                    this.mbDebugWindow[modbusInterface].mbDetail.ResumePainting();
#pragma warning restore CA1416
                }
            }
        }

        /// <summary>
        /// Enter with no modifier keys in the connection box acts like pressing Open, but only
        /// while the Open button is enabled.
        /// </summary>
        private void comList_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers == Keys.None) && e.KeyCode == Keys.Enter && btnOpen.Enabled)
            {
                gwopenButton_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Needs two confirmations before anything is sent, both defaulting to No through Button2.
        /// The reset itself runs only after reconnectTcpOnPause and while the device is connected;
        /// otherwise the confirmed request is dropped without a message.
        /// </summary>
        private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDialog uFrmDialog = new frmDialog("Are you sure you want to reset your PATRIoT Gateway to Factory Defaults?" +
                                                 "\n\nThe following items will be restored to their factory default values:\n\n" +
                                                 "  -ALL PATRIoT Gateway Configuration Settings\n" +
                                                 "  -Radio Settings\n" +
                                                 "  -Device Settings\n" +
                                                 "  -Clock Settings\n" +
                                                 "  -Network Settings\n" +
                                                 "  -Network Time Protocol (NTP) Settings\n" +
                                                 "  -Web Interface Settings\n" +
                                                 "  -Serial Port Settings\n" +
                                                 "  -MQTT Settings\n" +
                                                 "  -Sparkplug Settings\n" +
                                                 "  -Sparkplug Map\n" +
                                                 "  -I/O Settings\n" +
                                                 "  -Modbus TCP Settings\n" +
                                                 "  -Remote Shutdown Settings\n" +
                                                 "  -Modbus Register Remapping\n" +
                                                 "  -Admin Password\n",
                                                 "Factory Reset Gateway",
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Question,
                                                 MessageBoxDefaultButton.Button2);

            DialogResult mDialogResult = uFrmDialog.ShowDialog(this);

            if (DialogResult.Yes == mDialogResult)
            {
                uFrmDialog = new frmDialog("Are you really sure you want to reset your PATRIoT Gateway to Factory Defaults?\n\n" +
                                           "This operation CANNOT be undone.",
                                           "Confirm Factory Reset",
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Exclamation,
                                           MessageBoxDefaultButton.Button2);

                mDialogResult = uFrmDialog.ShowDialog(this);

                if (DialogResult.Yes == mDialogResult)
                {
                    this.reconnectTcpOnPause();

                    if (this.patriot.IsConnected)
                    {
                        // Cleared before the reset starts; the task calls checkClock once the
                        // device answers again after an IP reconnect.
                        this.bClockCheckDone = false;

                        // Same order as for the debug commands: NewBusyWait is set before the task
                        // that reads it starts, then shown modally while the task runs.
                        this.NewBusyWait = new frmNewBusyWait(this.patriot);

                        FactoryResetTask();

                        this.NewBusyWait.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Each attempt first marks every status panel as Updating, then checks the console and
        /// issues the reset. Over IP, the task waits for the console to reopen and then re-reads
        /// the prompt and the clock; over any other transport it closes the console instead. Done
        /// receives the last status and decides whether to retry.
        /// </summary>
        public Task<CommandStatus> FactoryResetTask()
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus Status;

                do
                {
                    Invoke(new StringDelegate(this.ClearSystemStatus), "Updating");
                    Invoke(new StringDelegate(this.ClearInfoStatus), "Updating");
                    Invoke(new StringDelegate(this.ClearRadioStatus), "Updating");
                    Invoke(new VoidDelegate(this.ClearRadioNodesStatus));
                    Invoke(new StringDelegate(this.ClearNetworkStatus), "Updating");
                    Invoke(new StringDelegate(this.ClearMQTTStatus), "Updating");
                    Invoke(new StringDelegate(this.ClearSparkplugStatus), "Updating");
                    Invoke(new StringDelegate(this.ClearIOStatus), "Updating");
                    Invoke(new StringDelegate(this.ClearBluetoothStatus), "Updating");
                    Invoke(new StringDelegate(this.ClearModbusTCPStatus), "Updating");
                    Invoke(new StringDelegate(this.ClearEIPStatus), "Updating");

                    Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Checking Console");

                    Status = this.patriot.GetConsolePrompt();

                    if (Status == CommandStatus.Complete)
                    {
                        // Reset before the reset command so a signal from an earlier connection
                        // cannot end the wait below early; the event itself is set outside this
                        // method when the console opens.
                        this.waitConsoleOpened.Reset();

                        Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Resetting PATRIoT Gateway to Factory Defaults");
                        Status = this.patriot.FactoryReset();

                        if (CommandStatus.Complete == Status)
                        {
                            if (this.patriot.Console.Transport.Type == TransportType.IP)
                            {
                                Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Waiting for PATRIoT to reconnect");

                                // Waits up to 10000 ms. The WaitOne result is not checked, so
                                // IsConnected alone decides between continuing and Timeout.
                                this.waitConsoleOpened.WaitOne(10000);

                                if (this.patriot.IsConnected)
                                {
                                    Thread.Sleep(2000);

                                    // Status ends as the result of the last step run. For example,
                                    // reset Complete, reconnect within 10 s, prompt Complete and
                                    // RefreshTime Failed hands Failed to Done, and a retry then
                                    // repeats the whole reset.
                                    Status = this.patriot.GetConsolePrompt();

                                    if (Status == CommandStatus.Complete)
                                    {
                                        Status = this.patriot.RefreshTime();

                                        if (Status == CommandStatus.Complete)
                                        {
                                            Invoke(new VoidDelegate(this.checkClock));
                                        }
                                    }
                                }
                                else
                                {
                                    Status = CommandStatus.Timeout;
                                }
                            }
                            else
                            {
                                // On a non-IP transport, the console is closed through the UI
                                // thread and Status stays Complete.
                                Invoke(new VoidDelegate(this.CloseConsole));
                            }
                        }
                    }

                } while (!((bool)Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), Status)));

                return Status;
            });
        }

        /// <summary>
        /// Forwards to the firmware update menu handler with the same event arguments.
        /// </summary>
        private void updateAvailable_Click(object sender, EventArgs e)
        {
            this.updateGatewayFirmwareToolStripMenuItem_Click(this, e);
        }

        /// <summary>
        /// Only acts while disconnected and when a saved list exists. After a Yes, the setting is
        /// replaced by an empty collection, saved at once, and the box is cleared through
        /// clearcombox.
        /// </summary>
        private void cleariplist_Click(object sender, EventArgs e)
        {
            if (!patriot.IsConnected && Properties.Settings.Default.PATRIoTIPandPorts != null)
            {
                if (new frmDialog("Are you sure you want to Clear ALL saved IP Addresses and Hostnames?",
                                  "Clear ALL IPs?",
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question,
                                  MessageBoxDefaultButton.Button2).ShowDialog() == DialogResult.Yes)
                {
                    Properties.Settings.Default.PATRIoTIPandPorts = new System.Collections.Specialized.StringCollection();
                    Properties.Settings.Default.Save();

                    clearcombox();
                }
            }
        }

        /// <summary>
        /// Removes the trimmed text of the box from both the saved list and the box items, so an
        /// entry typed with surrounding spaces still matches. Nothing changes unless that exact
        /// entry is saved, and this also works only while disconnected.
        /// </summary>
        private void btnClearIP_Click(object sender, EventArgs e)
        {
            if (!patriot.IsConnected && Properties.Settings.Default.PATRIoTIPandPorts != null)
            {
                if (Properties.Settings.Default.PATRIoTIPandPorts.Contains(comList.Text.Trim()))
                {
                    Properties.Settings.Default.PATRIoTIPandPorts.Remove(comList.Text.Trim());
                    Properties.Settings.Default.Save();

                    comList.Items.Remove(comList.Text.Trim());
                    comList.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Sets waitReboot first so a thread waiting on the reboot is released. It then refills the
        /// system, info, network, MQTT and Sparkplug panels through Invoke, which runs them on the
        /// UI thread when the event is raised from another thread.
        /// </summary>
        private void Rebooted(object sender, EventArgs e)
        {
            this.waitReboot.Set();
            this.Invoke(new VoidDelegate(this.FillSystemStatus));
            this.Invoke(new VoidDelegate(this.FillInfoStatus));
            this.Invoke(new VoidDelegate(this.FillNetworkStatus));
            this.Invoke(new VoidDelegate(this.FillMQTTStatus));
            this.Invoke(new VoidDelegate(this.FillSparkplugStatus));
        }

        /// <summary>
        /// Online, the connection is refreshed and a device without crypto support gets a firmware
        /// warning. The window is still shown afterwards whenever the device is connected or
        /// offline mode is on. The first show centres it on the main form: a main form at X 100 and
        /// width 800 with a child of width 400 puts the child at 100 + (800 - 400) / 2 = 300.
        /// </summary>
        private void unlockApplicationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(this.offlineMode == false)
            {
                this.reconnectTcpOnPause();

                if (this.patriot.SupportsCrypto == false)
                {
                    frmDialog uFrmDialog = new frmDialog("Firmware update required to allow for applications.", "Application Unlocking Not Supported",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Exclamation,
                                                        MessageBoxDefaultButton.Button1);

                    uFrmDialog.ShowDialog(this);
                }
            }

            if (this.patriot.IsConnected || this.offlineMode == true)
            {
                // HasBeenShown limits the centring to the first show, so a position the user
                // chooses later is kept.
                if (this.Crypto.HasBeenShown == false)
                {
                    this.Crypto.HasBeenShown = true;
                    this.Crypto.ShowInTaskbar = true;
                    this.Crypto.StartPosition = FormStartPosition.Manual;
                    this.Crypto.Location = new System.Drawing.Point(this.Location.X + ((this.Width - this.Crypto.Width) / 2),
                                                                    this.Location.Y + ((this.Height - this.Crypto.Height) / 2));
                }

                this.Crypto.Show();

                if (this.Crypto.WindowState == FormWindowState.Minimized)
                {
                    this.Crypto.WindowState = FormWindowState.Normal;
                }

                this.Crypto.setOfflineMode();
                this.Crypto.BringToFront();
            }
        }

        /// <summary>
        /// The well window opens when the device reports the Well application unlocked, or in
        /// offline mode without any unlock check. Otherwise a locked notice is shown, and its
        /// wording depends on SupportsWell: it adds a firmware update request when the firmware
        /// lacks support.
        /// </summary>
        private void wellControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.offlineMode == false)
            {
                this.reconnectTcpOnPause();
            }

            if (this.patriot.IsConnected || this.offlineMode == true)
            {
                if (this.patriot.Crypto.Well_Unlocked == true || this.offlineMode == true)
                {
                    if (this.Well.HasBeenShown == false)
                    {
                        this.Well.HasBeenShown = true;
                        this.Well.ShowInTaskbar = true;
                        this.Well.StartPosition = FormStartPosition.Manual;
                        this.Well.Location = new System.Drawing.Point(this.Location.X + ((this.Width - this.Well.Width) / 2),
                                                                      this.Location.Y + ((this.Height - this.Well.Height) / 2));
                    }

                    this.Well.Show();

                    if (this.Well.WindowState == FormWindowState.Minimized)
                    {
                        this.Well.WindowState = FormWindowState.Normal;
                    }

                    // The well settings are read through the window's own busy dialog on every
                    // show, before setOfflineMode is applied.
                    this.Well.ReadWell_BusyWait();
                    this.Well.setOfflineMode();
                    this.Well.BringToFront();
                }
                else
                {
                    string text = "";
                    if (this.patriot.SupportsWell)
                    {
                        text = "The well application allows for the PATRIoT to control a plunger lift well.\n\n" +
                                        "To purchase, contact FenleTec Wireless Telemetry.";
                    }
                    else
                    {
                        text = "The well application allows for the PATRIoT to control a plunger lift well.\n\n" +
                                        "To purchase, contact FenleTec Wireless Telemetry, and update your firmware.";
                    }
                    frmDialog uFrmDialog = new frmDialog(text, "Well Application Locked",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1);

                    uFrmDialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Same gate and flow as the well window, using AGA_Unlocked, SupportsAGA and
        /// ReadAGASettings_BusyWait.
        /// </summary>
        private void aGAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.offlineMode == false)
            {
                this.reconnectTcpOnPause();
            }

            if (this.patriot.IsConnected || this.offlineMode == true)
            {
                if (this.patriot.Crypto.AGA_Unlocked == true || this.offlineMode == true)
                {
                    if (this.AGA.HasBeenShown == false)
                    {
                        this.AGA.HasBeenShown = true;
                        this.AGA.ShowInTaskbar = true;
                        this.AGA.StartPosition = FormStartPosition.Manual;
                        this.AGA.Location = new System.Drawing.Point(this.Location.X + ((this.Width - this.AGA.Width) / 2),
                                                                     this.Location.Y + ((this.Height - this.AGA.Height) / 2));
                    }

                    this.AGA.Show();

                    if (this.AGA.WindowState == FormWindowState.Minimized)
                    {
                        this.AGA.WindowState = FormWindowState.Normal;
                    }

                    this.AGA.ReadAGASettings_BusyWait();
                    this.AGA.setOfflineMode();
                    this.AGA.BringToFront();
                }
                else
                {
                    string text = "";
                    if (this.patriot.SupportsAGA)
                    {
                        text = "The AGA gas flow application allows for the PATRIoT to compute AGA gas flow calculations.\n\n" +
                                         "To purchase, contact FenleTec Wireless Telemetry.";
                    }
                    else
                    {
                        text = "The AGA gas flow application allows for the PATRIoT to compute AGA gas flow calculations.\n\n" +
                                         "To purchase, contact FenleTec Wireless Telemetry, and update your firmware.";
                    }
                    frmDialog uFrmDialog = new frmDialog(text, "AGA Application Locked",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1);

                    uFrmDialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Asks the device for its unlocked application list and repeats while NewBusyWait.Done
        /// returns false. The second message is only status text, with no further command after it.
        /// As with the other tasks, the caller must assign and show NewBusyWait.
        /// </summary>
        public Task<CommandStatus> RefreshUnlockedApplicationsTask()
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus Status = CommandStatus.Complete;

                do
                {
                    Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Refreshing Unlocked Applications");
                    Status = this.patriot.Crypto.Applications();

                    if (Status == CommandStatus.Complete)
                    {
                        Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Setting Applications");
                    }

                } while (!((bool)Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), Status)));

                return Status;
            });
        }

        /// <summary>
        /// The contract window has no unlock check: it opens whenever the device is connected or
        /// offline mode is on, and reads its settings through ReadContractSettingsBusyWait on each
        /// show.
        /// </summary>
        private void contractToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.offlineMode == false)
            {
                this.reconnectTcpOnPause();
            }

            if (this.patriot.IsConnected || this.offlineMode == true)
            {
                if (this.Contract.HasBeenShown == false)
                {
                    this.Contract.HasBeenShown = true;
                    this.Contract.ShowInTaskbar = true;
                    this.Contract.StartPosition = FormStartPosition.Manual;
                    this.Contract.Location = new System.Drawing.Point(this.Location.X + ((this.Width - this.Contract.Width) / 2),
                                                                     this.Location.Y + ((this.Height - this.Contract.Height) / 2));
                }

                this.Contract.Show();

                if (this.Contract.WindowState == FormWindowState.Minimized)
                {
                    this.Contract.WindowState = FormWindowState.Normal;
                }

                this.Contract.ReadContractSettingsBusyWait();
                this.Contract.setOfflineMode();
                this.Contract.BringToFront();
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit Dispose, not from
        /// finalization, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
#pragma warning restore CA1416 // 'checklistbox' is unsupported on: 'tvos', 'ios', 'maccatalyst'
}
