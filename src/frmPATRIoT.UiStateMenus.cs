/*
 * Drives the form's connection-mode switch, its enabled and visible state for connected, offline
 * and disconnected sessions, and the menu commands for the terminal, firmware update, reboot,
 * forced TCP timeout and full refresh. Reboot and forced timeout run on a background task that
 * reports progress into the modal frmNewBusyWait through Invoke. The task loops until that
 * dialog's Done method accepts the result. The handlers assign NewBusyWait before starting the
 * task and call ShowDialog after it, because the task's delegates read NewBusyWait and ShowDialog
 * blocks until the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using SFCore;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Drawing;
using static SFCore.PATRIoT;
using System.Net;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        /// <summary>
        /// The branch depends only on rbTCPConnection.Checked, so the result is the same whichever
        /// radio button raised the event. TCP mode makes comList editable and fills it with saved
        /// address strings; otherwise comList becomes a fixed list of ports.
        /// </summary>
        private void rbConnection_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTCPConnection.Checked)
            {
                gwcomBox.Text = "TCP Connection";
                comList.DropDownStyle = ComboBoxStyle.DropDown;
                cbShowAllCOMPorts.Visible = false;
                gwrefreshButton.Visible = false;
                btnClearIP.Visible = true;
                cleariplist.Visible = true;
                // The list is cleared first so the saved entries are not added on top of whatever
                // the USB mode left in it.
                clearcombox();
                if (Properties.Settings.Default.PATRIoTIPandPorts != null)
                {
                    foreach (string IPandPorts in Properties.Settings.Default.PATRIoTIPandPorts)
                    {
                        comList.Items.Add(IPandPorts);
                    }
                }
                else
                {
                    // When nothing has been stored yet the setting is null; it becomes an empty
                    // collection here, so it is non-null after this handler and is persisted by
                    // the Save below.
                    Properties.Settings.Default.PATRIoTIPandPorts = new System.Collections.Specialized.StringCollection();
                }
                setComStatusText("TCP Connection Closed");
                Properties.Settings.Default.lastPATRIoTConnectionTCP = true;
                Properties.Settings.Default.Save();
            }
            else
            {
                gwcomBox.Text = "USB Connection";
                comList.DropDownStyle = ComboBoxStyle.DropDownList; //User cannot enter USB ports
                cbShowAllCOMPorts.Visible = true;
                gwrefreshButton.Visible = true;
                btnClearIP.Visible = false;
                cleariplist.Visible = false;
                fillcombox();
                setComStatusText("USB Connection Closed");
                Properties.Settings.Default.lastPATRIoTConnectionTCP = false;
                Properties.Settings.Default.Save();
            }
            // Both branches also write the choice into lastGWConnectionTCP, alongside the
            // lastPATRIoTConnectionTCP value set inside each branch.
            Properties.Settings.Default.lastGWConnectionTCP = rbTCPConnection.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Locks the form for a closed connection: connection controls are disabled, device menus
        /// are hidden and every settings group is switched off. Any load, save or password child
        /// window that exists is also closed, and the null checks skip those never created.
        /// </summary>
        private void DisableUI()
        {
            gwrefreshButton.Enabled = false;
            cbShowAllCOMPorts.Enabled = false;
            btnOpen.Enabled = false;
            btnClose.Enabled = false;
            btnOffline.Enabled = false;
            comList.Enabled = false;
            gwconnectionTypePanel.Enabled = false;
            btnClearIP.Enabled = false;
            cleariplist.Enabled = false;

            settingsToolStripMenuItem.Visible = false;
            setConsolePasswordToolStripMenuItem.Visible = false;
            updatesToolStripMenuItem.Visible = false;
            exportDevicestoFiletoolStripMenuItem.Visible = false;
            rebootToolStripMenuItem.Visible = false;
            factoryResetToolStripMenuItem.Visible = false;
            viewGatewayLogToolStripMenuItem.Visible = false;
            viewGatewayRegistersToolStripMenuItem.Visible = false;
            showPort1DebugToolStripMenuItem.Visible = false;
            showPort2DebugToolStripMenuItem.Visible = false;
            showModbusTCPServerDebugToolStripMenuItem.Visible = false;
            showModbusTCPClientDebugToolStripMenuItem.Visible = false;
            btnRefreshStatus.Enabled = false;



            EnableInfoSettings(false);
            EnableRadioSettings(false);
            EnableRadioNodesTab(false);
            EnableNetworkSettings(false);
            EnablePortsSettings(false);
            EnableMQTTSettings(false);
            EnableSparkplugSettings(false);
            EnableIOSettings(false);
            EnableBluetoothSettings(false);
            EnableModbusTCPSettings(false);
            EnableEIPSettings(false);
            if (loadSettings != null)
            {
                loadSettings.Close();
            }
            if (saveSettings != null)
            {
                saveSettings.Close();
            }
            if (passwordConfig != null)
            {
                passwordConfig.Close();
            }
        }

        /// <summary>
        /// Connection-selection controls stay disabled in both modes while a session is open.
        /// Offline mode enables only the offline button, while a live connection enables Close and
        /// Refresh Status instead. Settings and the gateway log menu are visible in both modes, and
        /// every other menu needs a live device.
        /// </summary>
        private void EnableUI()
        {
            if (offlineMode)
            {
                btnOpen.Enabled = false;
                gwrefreshButton.Enabled = false;
                cbShowAllCOMPorts.Enabled = false;
                comList.Enabled = false;
                gwconnectionTypePanel.Enabled = false;
                btnClearIP.Enabled = false;
                cleariplist.Enabled = false;

                btnClose.Enabled = false;
                btnOffline.Enabled = true;
                btnRefreshStatus.Enabled = false;
            }
            else
            {
                btnOpen.Enabled = false;
                gwrefreshButton.Enabled = false;
                cbShowAllCOMPorts.Enabled = false;
                comList.Enabled = false;
                gwconnectionTypePanel.Enabled = false;
                btnClearIP.Enabled = false;
                cleariplist.Enabled = false;

                btnClose.Enabled = true;
                btnOffline.Enabled = false;
                btnRefreshStatus.Enabled = true;
            }
            settingsToolStripMenuItem.Visible = true;
            setConsolePasswordToolStripMenuItem.Visible = !offlineMode;
            updatesToolStripMenuItem.Visible = !offlineMode;
            exportDevicestoFiletoolStripMenuItem.Visible = !offlineMode;
            rebootToolStripMenuItem.Visible = !offlineMode;
            factoryResetToolStripMenuItem.Visible = !offlineMode;
            viewGatewayLogToolStripMenuItem.Visible = true;
            viewGatewayRegistersToolStripMenuItem.Visible = !offlineMode;
            showPort1DebugToolStripMenuItem.Visible = !offlineMode;
            showPort2DebugToolStripMenuItem.Visible = !offlineMode;
            showModbusTCPServerDebugToolStripMenuItem.Visible = !offlineMode;
            showModbusTCPClientDebugToolStripMenuItem.Visible = !offlineMode;

            EnableInfoSettings(true);
            EnableRadioSettings(true);
            EnableRadioNodesTab(true);
            EnableNetworkSettings(true);
            EnablePortsSettings(true);
            EnableMQTTSettings(true);
            EnableSparkplugSettings(true);
            EnableIOSettings(true);
            EnableBluetoothSettings(true);
            EnableModbusTCPSettings(true);
            EnableEIPSettings(true);
        }

        /// <summary>
        /// Resets the displayed values of every tab, with "--" written into the system status, so
        /// that no values from an earlier device remain in the fields.
        /// </summary>
        private void applyOfflineUI()
        {
            ClearSystemStatus("--");
            ClearMainTab();
            ClearRadioTab();
            ClearRadioNodesTab();
            ClearNetworkTab();
            ClearPortsTab();
            ClearMQTTTab();
            ClearSparkplugTab();
            ClearIOTab();
            ClearBluetoothTab();
            ClearModbusTCPTab();
            ClearEIPTab();
        }

        //Other event handlers

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void terminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowTerminal();
        }

        /// show terminal form
        public void ShowTerminal()
        {
            //this is to show the terminal
            if (!terminal.HasBeenShown)
            {
                terminal.HasBeenShown = true;
                terminal.ShowInTaskbar = true;
                //Set size and position of new window
                terminal.StartPosition = FormStartPosition.Manual;
                //Set positon of the new window
                int OffsetWidth = (Width - ClientSize.Width) / 2;
                // The terminal is placed against the right edge of this window, top-aligned. For
                // example, Location.X 100 and Width 816 give X = 100 + 816 - 16 = 900.
                Point NewWindowLocation = new Point(Location.X + Width - 2 * OffsetWidth, Location.Y);
                // This tests whether the terminal's right edge, less one border, would pass the
                // primary screen's working area.
                if (Screen.PrimaryScreen.WorkingArea.Right < (NewWindowLocation.X + terminal.Width - OffsetWidth))
                {
                    //then our window will be off the desktop, so we need to move it to a more appropriate position
                    NewWindowLocation.X -= (NewWindowLocation.X + terminal.Width - OffsetWidth) - Screen.PrimaryScreen.WorkingArea.Right;
                }
                terminal.Location = NewWindowLocation;
                terminal.Height = Height;
            }
            terminal.Show();
            // Restoring from minimized and bringing the window to the front makes repeated clicks
            // surface the existing window.
            if (terminal.WindowState == FormWindowState.Minimized)
            {
                terminal.WindowState = FormWindowState.Normal;
            }
            terminal.BringToFront();
        }

        private void updateGatewayFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPATRIoTLoad configWindow = new frmPATRIoTLoad(this, "PATRIoT", frmMain.FirmwareDir, false);
            // All device data is reloaded only when the load dialog returns OK.
            if (configWindow.ShowDialog(this) == DialogResult.OK)
            {
                RefreshEverything_Click(this, new EventArgs());
            }
        }

        public string getComboBoxText(ComboBox cb)
        {
            return cb.Text;
        }

        private void rebootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDialog d = new frmDialog("Are you sure you want to reboot your PATRIoT Gateway?\n\nThis will force all radio nodes to reconnect,\nand all network connections to be re-established", "Reboot Gateway?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (d.ShowDialog() == DialogResult.Yes)
            {
                // This is called before the connection check, so the reboot starts only if patriot
                // reports connected afterwards.
                reconnectTcpOnPause();
                if (patriot.IsConnected)
                {
                    NewBusyWait = new frmNewBusyWait(patriot);
                    // The returned task is not awaited; the modal dialog below blocks this handler
                    // until the task's loop ends.
                    RebootTask();
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Each attempt first checks the console prompt and reboots only if that succeeds. On TCP
        /// it then waits for the console to reopen and checks the prompt again; on other transports
        /// it closes the console instead. Every dialog call goes through Invoke because
        /// frmNewBusyWait's methods run on the UI thread.
        /// </summary>
        public Task<CommandStatus> RebootTask()
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status;
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = patriot.GetConsolePrompt();

                    if (status == CommandStatus.Success)
                    {
                        // The reset comes before the reboot command, so the WaitOne below returns
                        // early only for a signal raised after this point.
                        waitConsoleOpened.Reset();
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Rebooting PATRIoT");
                        status = patriot.Reboot();
                        if (status == CommandStatus.Success)
                        {
                            if (patriot.Console.Transport.Type == Transport.TransportType.TCP)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Waiting for PATRIoT to reconnect");
                                // The wait's return value is ignored, because IsConnected decides
                                // the outcome. If the connection has not come back within 5000 ms,
                                // the attempt ends as Timeout.
                                waitConsoleOpened.WaitOne(5000);
                                if (patriot.IsConnected)
                                {
                                    // A fixed 2000 ms pause comes before the prompt is checked on
                                    // the re-established connection.
                                    Thread.Sleep(2000);
                                    status = patriot.GetConsolePrompt();
                                }
                                else
                                {
                                    status = CommandStatus.Timeout;
                                }
                            }
                            else
                            {
                                // On non-TCP transports the status stays the Success returned by
                                // Reboot, and the console is closed on the UI thread.
                                Invoke(new VoidDelegate(CloseConsole));
                            }
                        }
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }

        private void forceTimeoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The order is the same as in the reboot handler: the dialog is created before the
            // task reads it, and it is shown modally after the task has started.
            NewBusyWait = new frmNewBusyWait(patriot);
            ForceTimeoutTask();
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// This follows the same retry loop as RebootTask. A successful prompt check is followed by
        /// ForceTimeout, with no reconnect wait, and the loop ends when NewBusyWait.Done accepts
        /// the status.
        /// </summary>
        public Task<CommandStatus> ForceTimeoutTask()
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status;
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = patriot.GetConsolePrompt();

                    if (status == CommandStatus.Success)
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Forcing TCP Timeout");
                        status = patriot.ForceTimeout();
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }

        private void RefreshEverything_Click(object sender, EventArgs e)
        {
            // The firmware update handler calls this method too after an OK result. The refresh
            // proceeds only if patriot is connected once reconnectTcpOnPause returns.
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                // NewBusyWait is created before RefreshAll(true) runs and is shown modally after
                // it, in the same order as the reboot handler.
                NewBusyWait = new frmNewBusyWait(patriot);
                RefreshAll(true);
                NewBusyWait.ShowDialog(this);
            }
        }
    }
}
