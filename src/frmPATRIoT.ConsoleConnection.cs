/*
 * Manages the gateway console connection for the main form: it finds serial ports through WMI,
 * chooses a USB or TCP transport, and opens the paired VT102 console and SMP channel. Open
 * requests go through gwopenButton_Click, which builds or reuses console objects and then calls
 * Open. The transport reports back through the ConsoleOpened, ConsoleClosed and ConsoleOpenFailed
 * events, and each handler marshals its UI changes onto the form thread. The flags
 * bUserClosedConsole, bTcpConnectionPaused and bUsbConnectionLost are shared by these handlers and
 * CloseConsole. Together they decide whether a dropped link is treated as a pause, a lost USB link
 * to recover, or a full close.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Timers;

using System.IO.Ports;

using SFCore;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        /// <summary>
        /// Reloads radio nodes, routes and gateway settings on a thread-pool task, then redraws the
        /// network map. Every form or dialog call goes through Invoke so it runs on the UI thread.
        /// The result is the status of the first step that failed, or SUCCESS if every step passed.
        /// </summary>
        private Task<CommandStatus> RefreshNetworkMapTask()
        {
            // The task's result is the last status; callers can await it or ignore it.
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.SUCCESS;
                // Each pass tries the steps in order and stops at the first one that fails.
                // NewBusyWait.Done receives that status, and the pass repeats until Done returns
                // true, so the busy dialog decides whether to retry.
                do
                {
                    // Refresh Radio Nodes
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    // Gets a console prompt before any refresh command is sent. If no prompt comes
                    // back, the rest of the chain is skipped for this pass.
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = patriot.GetConsolePrompt();
                    if (status == CommandStatus.SUCCESS)
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Radio Nodes List");
                        status = patriot.RadioNodes.Refresh();
                        if (status == CommandStatus.SUCCESS)
                        {
                            // The device lists are updated as soon as the node refresh succeeds,
                            // so they show the new nodes even if the route refresh fails later.
                            Invoke(new VoidDelegate(UpdateRadioNodesDeviceList));
                            Invoke(new VoidDelegate(logWindow.UpdateGWLogNodesList));
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Routes");
                            status = patriot.Routes.Refresh();
                            if (status == CommandStatus.SUCCESS)
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Settings");
                                status = patriot.RefreshGatewaySettings();
                                if (status == CommandStatus.SUCCESS)
                                {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Updating Network Map");
                                    // Routes.Entries is passed to init_map only after routes and
                                    // settings have both refreshed in this pass.
                                    Invoke(new RouteEntriesDelegate(networkMap.init_map), patriot.Routes.Entries);
                                }
                            }
                        }
                    }
                } while ((bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status) != true);

                return status;
            }); // Task.Factory.StartNew
        }

        // Ranger serial numbers: 'R', one character, then six digits
        private bool SerialIsRanger(string serial)
        {
            // A serial passes only if it has exactly eight characters, 'R' at index 0 and digits
            // at indexes 2 to 7. For example, "R1234567" passes because index 1 ('1') is not
            // checked and "234567" is all digits. "R12345" fails on length.
            if (serial.Length == 8 && serial[0] == 'R' &&
                Char.IsDigit(serial[2]) && Char.IsDigit(serial[3]) && Char.IsDigit(serial[4]) &&
                Char.IsDigit(serial[5]) && Char.IsDigit(serial[6]) && Char.IsDigit(serial[7])) {
                return true;
            } else {
                return false;
            }
        }

        #region COM Port Stuff
        /// <summary>
        /// Finds the console interface that belongs to the same device as an SMP port. Ports are
        /// paired by equal Serial, and the first match in COMPortList order wins. On no match it
        /// returns false and sets consolePort to null.
        /// </summary>
        private bool findConsoleCOMPort(COMPort smpPort, out COMPort consolePort)
        {
            foreach (COMPort i in COMPortList) {
                if (i.Serial == smpPort.Serial && i.IsPATRIoTConsole) {
                    consolePort = i;
                    return true;
                }
            }

            consolePort = null;
            return false;
        }

        /// <summary>
        /// Does the reverse pairing of findConsoleCOMPort: from a console port it finds the SMP
        /// interface with the same Serial. gwopenButton_Click refuses a USB console that has no SMP
        /// partner.
        /// </summary>
        private bool findSMPCOMPort(COMPort consolePort, out COMPort smpPort)
        {
            foreach (COMPort i in COMPortList) {
                if (i.Serial == consolePort.Serial && i.IsPATRIoTSMP) {
                    smpPort = i;
                    return true;
                }
            }

            smpPort = null;
            return false;
        }

        /// <summary>
        /// Rebuilds COMPortList from scratch. It reads each matching WMI PnP entity, keeps only
        /// names that end in a COM port, and sorts each into Ranger FTDI, PATRIoT composite USB,
        /// older FTDI converter or plain port. Only if that yields nothing does it fall back to the
        /// bare names from SerialPort.GetPortNames.
        /// </summary>
        private void refreshCOMPortList()
        {
            // Gather up any existing serial interfaces for use
            COMPortList.Clear();

            // If WMI itself fails, the catch keeps whatever ports were added before the failure.
            // An empty list then triggers the fallback below.
            try {
                // Acquire WMI connection and read over PnP entity for the serial ports
                ConnectionOptions options = new ConnectionOptions();
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.Authentication = AuthenticationLevel.Default;
                options.EnablePrivileges = true;
                // The query runs against the local machine's CIMV2 namespace and selects PnP
                // entities of one device class.
                ManagementScope scope = new ManagementScope(@"\\localhost\root\CIMV2", options);
                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\"");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                foreach (ManagementObject item in searcher.Get()) {
                    // Each entity has its own try, so a device with a missing property or an
                    // unexpected DeviceID shape is skipped and does not stop the scan.
                    try {
                        string fullCOMName = item["Name"].ToString();
                        // Name will look something like:
                        // "FTDI SN# FT2ADIM0 (COM3)"      <=== Older USB Serial Converter Topology
                        // "USB Serial Converter (COM11)"  <=== Older USB Serial Converter Topology when in boot mode

                        // Extract the COM port number from the Name
                        string[] nameWords = fullCOMName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // The last space-separated word of the name holds the port. For example,
                        // "FTDI SN# FT2ADIM0 (COM3)" has "(COM3)" as its last word, and trimming
                        // the parentheses gives "COM3".
                        string COMName = nameWords[nameWords.Length - 1].Trim(new char[] { '(', ')' }).Trim();

                        // Check for a "COM" port
                        if (COMName.StartsWith("COM", StringComparison.InvariantCulture)) {
                            // Check "DeviceID" for serial number
                            // "USB\VID_36F4&PID_2401&MI_00\8&30B8205C&0&0000"
                            // "FTDIBUS\VID_0403+PID_6001\D30PGEK2A"
                            // "FTDIBUS\VID_0403+PID_6015\R00XXXXTA"
                            // "FTDIBUS\VID_0403+PID_6015\R00XXXXTA00"
                            string[] deviceID = item["DeviceID"].ToString().Split(new char[] { '\\', '+' }, StringSplitOptions.RemoveEmptyEntries);
                            // The DeviceID is split on both '\' and '+'. For example,
                            // "FTDIBUS\VID_0403+PID_6015\R1234567A" becomes FTDIBUS, VID_0403,
                            // PID_6015 and R1234567A. Its first eight characters, "R1234567", pass
                            // SerialIsRanger, so the port is listed as a Ranger with that serial.
                            if (deviceID.Length >= 4 && deviceID[0] == "FTDIBUS" && deviceID[1] == "VID_0403" && deviceID[2] == "PID_6015" && deviceID[3].Length >= 8 && SerialIsRanger(deviceID[3].Substring(0, 8))) {
                                string serial = deviceID[3].Substring(0, 8);
                                COMPortList.Add(new COMPort { COMName = COMName, COMDescription = "Ranger SN# " + serial + " (" + COMName + ")", Serial = serial, IsFTDI = true, IsRanger = true });
                            }

                            else if ((deviceID.Length >= 3 && deviceID[0] == "USB" && deviceID[1] == "VID_36F4&PID_2401&MI_00") || deviceID[1] == "VID_36F4&PID_2401&MI_02" || deviceID[1] == "VID_36F4&PID_2400&MI_00") {
                                // New USB Serial Converter Topology Identified - No serial number available in device ID

                                // Get the USB parent's device ID, which holds the serial number
                                string PATRIoTSN = String.Empty;
                                // The WMI GetDeviceProperties call fills the second slot of the
                                // arguments array with its output, so the result is read back from
                                // arguments[1] after the call.
                                object[] arguments = { new String[]{ "DEVPKEY_Device_Parent" }, null };
                                item.InvokeMethod("GetDeviceProperties", arguments);
                                ManagementBaseObject[] devProps = (ManagementBaseObject[]) arguments[1];
                                if (devProps.Length > 0) {
                                    // The parent's instance path is split on '\', and its third
                                    // segment is taken as the PATRIoT serial. If there are fewer
                                    // than three segments, the serial stays empty.
                                    string[] parentHWIDWords = devProps[0].Properties["Data"]?.Value?.ToString().Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (parentHWIDWords.Length >= 3) {
                                        PATRIoTSN = parentHWIDWords[2].Trim();
                                    }
                                }
                                // One physical PATRIoT appears as several interfaces that share
                                // this serial. Interface MI_00 of PID_2401 is marked as the
                                // console, MI_02 as the SMP channel, and PID_2400 as boot mode.
                                // The pairing in findSMPCOMPort relies on these flags.
                                COMPortList.Add(new COMPort { COMName = COMName, COMDescription = "PATRIoT SN# " + PATRIoTSN + " (" + COMName + ")", Serial = PATRIoTSN, IsPATRIoTConsole = (deviceID[1] == "VID_36F4&PID_2401&MI_00"), IsPATRIoTSMP = (deviceID[1] == "VID_36F4&PID_2401&MI_02"), IsPATRIoTBoot = (deviceID[1] == "VID_36F4&PID_2400&MI_00") });
                            }

                            else if (deviceID.Length >= 4 && deviceID[0] == "FTDIBUS" && deviceID[1] == "VID_0403" && deviceID[2] == "PID_6001") {
                                // Old USB Serial Converter Topology Identified - Serial number available in device ID
                                string PATRIoTSN = deviceID[3];
                                // For the older converter, the fourth DeviceID segment is the
                                // serial itself. No PATRIoT role flag is set, so fillcombox shows
                                // this port only when all ports are shown.
                                COMPortList.Add(new COMPort { COMName = COMName, COMDescription = fullCOMName, Serial = PATRIoTSN, IsFTDI = true });
                            }

                            else {
                                // An unrecognized COM device gets no serial and no flags, and its
                                // WMI name is used as its description.
                                COMPortList.Add(new COMPort { COMName = COMName, COMDescription = fullCOMName });
                            }
                        }
                    } catch {
                    }
                }
            } catch {
            }

            // Runs only when the WMI scan added nothing. These fallback ports have no serial or
            // role flags.
            if (COMPortList.Count == 0) {
                foreach (string COMName in SerialPort.GetPortNames()) {
                    if (COMName.StartsWith("COM")) {
                        COMPortList.Add(new COMPort { COMName = COMName, COMDescription = COMName });
                    }
                }
            }
        }
        #endregion

        #region COM Port Combo Box Stuff
        /// <summary>
        /// Rebinds the COM combo box to a sorted copy of COMPortList. Each entry is keyed by its
        /// description and carries the COMPort as its value. The previous selection is kept if an
        /// equal entry is still present; otherwise the first entry is selected, or none if the list
        /// is empty.
        /// </summary>
        private void fillcombox()
        {
            // Save the current selection
            var savedItem = new KeyValuePair<string, COMPort>();
            // On the TCP tab the combo can hold plain strings, so only a KeyValuePair selection is
            // saved.
            if (comList.SelectedItem is KeyValuePair<string, COMPort>) {
                savedItem = (KeyValuePair<string, COMPort>)comList.SelectedItem;
            }

            // Fill with items from COMPortList
            var items = new List<KeyValuePair<string, COMPort>>();
            foreach (COMPort i in COMPortList) {
                // Console and boot-mode ports are always listed. With "show all" checked, every
                // other port is listed too, except SMP interfaces. SMP ports are never listed
                // directly because they are reached through findSMPCOMPort from the chosen
                // console.
                if ((cbShowAllCOMPorts.Checked && !i.IsPATRIoTSMP) || i.IsPATRIoTConsole || i.IsPATRIoTBoot) {
                    items.Add(new KeyValuePair<string, COMPort>(i.COMDescription, i));
                }
            }

            // SORT AND ADD SEQUENTIALLY INSTEAD OF DEFAULT STRING SORTING
            COMListComparer comparer = new COMListComparer(true);
            // COMListComparer orders the entries instead of the combo box's default string sort.
            items.Sort(comparer);

            // Binding between BeginUpdate and EndUpdate avoids redrawing the combo box for each
            // change.
            comList.BeginUpdate();
            comList.DataSource = items;
            comList.DisplayMember = "Key";
            comList.ValueMember = "Value";
            if (comList.Items.Contains(savedItem)) {
                comList.SelectedItem = savedItem;
            } else if (comList.Items.Count > 0) {
                comList.SelectedIndex = 0;
            } else {
                comList.SelectedIndex = -1;
            }
            comList.EndUpdate();
            comList.Refresh();
        }

        /// <summary>
        /// Unbinds and empties the combo box. DataSource has to be cleared first, because WinForms
        /// does not allow Items to be changed while a DataSource is bound.
        /// </summary>
        private void clearcombox()
        {
            comList.BeginUpdate();
            comList.DataSource = null;
            comList.DisplayMember = string.Empty;
            comList.ValueMember = string.Empty;
            comList.Text = string.Empty;
            comList.Items.Clear();
            comList.EndUpdate();
            comList.Refresh();
        }
        #endregion

        #region Gateway Network Tab Events

        // Show all COM ports
        private void cbShowAllCOMPorts_CheckedChanged(object sender, EventArgs e)
        {
            // The list is only rebuilt while disconnected, because the combo box is disabled and
            // in use during a connection.
            if (!patriot.IsConnected) {
                fillcombox();
            }
        }

        // Refresh list of comm. port
        private void gwrefreshButton_Click(object sender, EventArgs e)
        {
            // The port list is scanned again before the combo box is rebuilt, so the box shows
            // devices plugged in since the last scan.
            refreshCOMPortList();
            fillcombox();
        }

        // Handler for the "Open" button
        public void gwopenButton_Click(object sender, EventArgs e)
        {
            // The TCP path reads "host" or "host:port" from the combo text and defaults the port
            // to 10002. For example, "gateway" opens the console on gateway:10002 and the SMP
            // channel on gateway:10003. "gateway:2000" uses ports 2000 and 2001.
            if (rbTCPConnection.Checked) {
                // Check for proper hostname (and maybe port)
                string hostname = comList.Text.Trim();
                ushort portnum = 10002; // PATRIoT default console port number
                if (!String.IsNullOrEmpty(hostname)) {
                    string[] parts = hostname.Split(':');
                    // Text with more than one ':' gives more than two parts and is rejected as an
                    // invalid hostname. An empty hostname does nothing at all.
                    if (parts.Length >= 1 && parts.Length <= 2) {
                        hostname = parts[0].Trim(); // Port is optional; default is set above
                        // A port that does not parse as a ushort, or that parses as 0, shows the
                        // port-range message instead of connecting.
                        if (((parts.Length == 1) || (ushort.TryParse(parts[1], out portnum) && (portnum > 0)))) {
                            // The normalized "host:port" is written back to the combo text.
                            // ConsoleOpened_UpdateUI later saves this exact string to the recent
                            // list.
                            comList.Text = hostname + ":" + portnum.ToString();
                            ConsoleOpening_UpdateUI();
                            // Reuse new console if present (for reopening the window after closing), otherwise create new
                            if (console.Transport.Type != Transport.TransportType.TCP_CONNECTION) {
                                console = ConsoleVT102.TCPConsoleVT102();
                                console.ConsoleOpened += ConsoleOpened;
                                console.ConsoleClosed += ConsoleClosed;
                                console.ConsoleOpenFailed += ConsoleOpenFailed;
                                console.ConsoleTextReceived += ConsoleTextReceived;
                                console.ConsoleLineReceived += ConsoleLineReceived;
                                console.ConsoleCursorControlReceived += ConsoleCursorControlReceived;
                                console.ConsoleDisplayAttributesReceived += ConsoleDisplayAttributesReceived;
                                console.ConsoleEraseTextReceived += ConsoleEraseTextReceived;
                                patriot.Console = console;
                                terminal.console = console;
                                consolesmp = ConsoleSMP.TCPConsoleSMP();
                                patriot.ConsoleSMP = consolesmp;
                            }
                            // The SMP channel is checked separately because the boot-mode path can
                            // leave a serial SMP console in place while the VT102 console is still
                            // a TCP one.
                            if (consolesmp.Transport.Type != Transport.TransportType.TCP_CONNECTION) {
                                consolesmp = ConsoleSMP.TCPConsoleSMP();
                                patriot.ConsoleSMP = consolesmp;
                            }
                            // Set connection values so they can be reported on the next connection attempt
                            var param = (TCPTransport)console.Transport;
                            param.Hostname = hostname;
                            param.Port = portnum;
                            param.TLS = true;  
                            var param2 = (TCPTransport)consolesmp.Transport;
                            param2.Hostname = hostname;
                            param2.Port = portnum + 1;  
                            param2.TLS = true;  
                            // Open reports its outcome through the ConsoleOpened or
                            // ConsoleOpenFailed events rather than through a return value.
                            console.Open();
                        } else {
                            setComStatusText("Invalid Port Entered: Must be 1 - 65535");
                        }
                    } else {
                        setComStatusText("Invalid Hostname:Port Entered");
                    }
                }
            } else {
                COMPort selectedPort = null;
                COMPort smpPort = null;
                COMPort bootPort = null;
                if (comList.SelectedValue != null) {
                    selectedPort = (COMPort)(comList.SelectedValue);
                    // A port in boot mode never opens the VT102 console. It gets only a serial SMP
                    // channel at 1000000 baud, which is used either to load firmware or to reset
                    // the device.
                    if (selectedPort.IsPATRIoTBoot) {
                        bootPort = selectedPort;
                        consolesmp = ConsoleSMP.SerialConsoleSMP();
                        patriot.ConsoleSMP = consolesmp;
                        var param = (SerialTransport)consolesmp.Transport;
                        param.PortName = bootPort.COMName;
                        param.BaudRate = 1000000;
                        // Prompt to load new firmware, treat as pseudo serial console connection (setup; load; or clear)
                        if (PromptBootloadNewFirmware()) {
                            frmPATRIoTLoad frmPATRIoTLoad = new frmPATRIoTLoad(this, "PATRIoT", frmMain.FirmwareDir, true);
                            if (frmPATRIoTLoad.ShowDialog(this) == DialogResult.OK) {
                                RefreshEverything_Click(this, new EventArgs());
                            }
                        } else {
                            // The user chose not to load firmware, so the SMP channel clears any
                            // pending command and sends a reset, then closes. If the port does not
                            // open, nothing is sent.
                            patriot.ConsoleSMP.Open();
                            if (patriot.ConsoleSMP.IsOpen) {
                                patriot.SMPServer.Clear_Command();
                                patriot.SMPServer.Reset();
                                patriot.ConsoleSMP.Close();
                            }
                        }
                        // Short-cut the process and refresh it all to start after reboot
                        Thread.Sleep(1000);
                        PromptReconnect();
                        refreshCOMPortList();
                        fillcombox();
                    }
                    else if (selectedPort.IsPATRIoTConsole) {
                        // A USB console needs its SMP partner with the same serial. Without one,
                        // nothing is opened.
                        if (findSMPCOMPort(selectedPort, out smpPort)) {
                            try {
                                ConsoleOpening_UpdateUI();
                                // Reuse new console if present (for reopening the window after closing), otherwise create new
                                if (console.Transport.Type != Transport.TransportType.SERIAL_PORT) {
                                    console = ConsoleVT102.SerialConsoleVT102();
                                    console.ConsoleOpened += ConsoleOpened;
                                    console.ConsoleClosed += ConsoleClosed;
                                    console.ConsoleOpenFailed += ConsoleOpenFailed;
                                    console.ConsoleTextReceived += ConsoleTextReceived;
                                    console.ConsoleLineReceived += ConsoleLineReceived;
                                    console.ConsoleCursorControlReceived += ConsoleCursorControlReceived;
                                    console.ConsoleDisplayAttributesReceived += ConsoleDisplayAttributesReceived;
                                    console.ConsoleEraseTextReceived += ConsoleEraseTextReceived;
                                    patriot.Console = console;
                                    terminal.console = console;
                                    consolesmp = ConsoleSMP.SerialConsoleSMP();
                                    patriot.ConsoleSMP = consolesmp;
                                }
                                // Set connection values so they can be reported on the next connection attempt
                                var param = (SerialTransport)console.Transport;
                                param.PortName = ((COMPort)comList.SelectedValue).COMName;
                                param.BaudRate = 1000000;
                                var param2 = (SerialTransport)consolesmp.Transport;
                                param2.PortName = smpPort.COMName;
                                param2.BaudRate = 1000000;
                                console.Open();
                            } catch {
                                setComStatusText("Failed to open " + ((COMPort)comList.SelectedValue).COMName);
                                comList.Enabled = true;
                                btnOpen.Enabled = true;
                                btnClose.Enabled = false;
                                gwrefreshButton.Enabled = true;
                                btnOffline.Enabled = true;
                                cbShowAllCOMPorts.Enabled = true;
                                gwconnectionTypePanel.Enabled = true;
                            }
                        } else {
                            setComStatusText("SMP COM port not found");
                        }
                    } else {
                        setComStatusText("Invalid COM port selected");
                    }
                } else {
                    setComStatusText("No COM port selected");
                }
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes. Closing the dialog any other way counts as
        /// "reboot".
        /// </summary>
        private bool PromptBootloadNewFirmware()
        {
            // Prompt user to boot load new firmware
            frmDialog frm = new frmDialog("Your PATRIoT is currently in the bootloader. Would you like to load new firmware?\n\nClick 'Yes' to load new firmware (recommended)\nClick 'No' to reboot", "Load New Firmware?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.Yes == frm.ShowDialog(this)) {
                return true;
            }

            return false;
        }

        private void PromptReconnect()
        {
            frmDialog frm = new frmDialog("Your PATRIoT has rebooted. Please reconnect over USB by selecting the PATRIoT and clicking 'Open'", "Reconnect USB", MessageBoxButtons.OK, MessageBoxIcon.Information);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Shuts down a session in order. It first sends the remote state machine toward sleep and
        /// turns off any Modbus debug output, then re-locks a password-protected console. Only
        /// after that does it close both channels.
        /// </summary>
        private void CloseConsole() {
            bClockCheckDone = false;
            DisableUI();

            // Make sure we leave the PATRIoT in adapative napping state
            if (curState == RemoteState.REMOTE_WAKEUP_WAIT || curState == RemoteState.REMOTE_WAKEUP) {
                RemoteStateMachine(RemoteState.REMOTE_WAKEUP_CANCEL);
            }
            else if (curState == RemoteState.REMOTE_CONNECTED) {
                RemoteStateMachine(RemoteState.REMOTE_GOTO_SLEEP);
            }
            // Turn off debug states: the services remain open until reboot, so this must be done to prevent unpleasantness
            if (patriot.IsConnected) {
                if (patriot.Ports.Port[0].debug) {
                    patriot.Ports.EnableModbusDebug(0, false);
                }
                if (patriot.Ports.Port[1].debug) {
                    patriot.Ports.EnableModbusDebug(1, false);
                }
                if (patriot.ModbusTCP.Settings.Debug) {
                    patriot.ModbusTCP.EnableModbusDebug(false);
                }
                if (patriot.ModbusTCPClient.Debug) {
                    patriot.ModbusTCPClient.EnableModbusDebug(false);
                }

                // Lock the console again if password protection is enabled for this connection type
                if (patriot.Console.Transport.Type == Transport.TransportType.SERIAL_PORT) {
                    if (patriot.USBConsolePasswordEnabled && !patriot.ConsoleIsLocked) {
                        patriot.LockConsole();
                    }
                } else if (patriot.Console.Transport.Type == Transport.TransportType.TCP_CONNECTION) {
                    if (patriot.TCPConsolePasswordEnabled && !patriot.ConsoleIsLocked) {
                        patriot.LockConsole();
                    }
                }
            }

            // The flag is set before Close so that ConsoleClosed_UpdateUI treats the closing event
            // as deliberate. Without it, a TCP close would look like a pause and a USB close like
            // a lost link.
            bUserClosedConsole = true;
            console.Close();
            consolesmp.Close();
            // If window close button clicked when console is already closed (like by turning off wifi)
            if (bTcpConnectionPaused || bUsbConnectionLost) {
                ConsoleClosed(this, new EventArgs());
            }
        }

        private void gwcloseButton_Click(object sender, System.EventArgs e)
        {
            CloseConsole();
        }

        #endregion

        #region Gateway UI Control Setters

        public void setComStatusText(string text)
        {
            gwcomStatus.Text = text;
        }

        /// <summary>
        /// Tries to reopen a paused TCP console before a command is sent. If the link still cannot
        /// be made, it marks the close as deliberate and runs ConsoleClosed, so the UI drops back
        /// to the closed state.
        /// </summary>
        public void reconnectTcpOnPause()
        {
            if (bTcpConnectionPaused) {
                // Reopen TCP console
                setComStatusText("Reconnecting to " + comList.Text);
                terminal.Text = "Terminal - " + comList.Text;
                patriot.Console.Open();
                // If the console could not be reopened, treat it as closed by the user
                if (!patriot.IsConnected) {
                    bUserClosedConsole = true;
                    ConsoleClosed(this, new EventArgs());
                }
            }
        }
        #endregion

        #region Console Event Handlers
        /// <summary>
        /// Shows "Connecting to" with the host text for TCP or the COM name for USB. It disables
        /// every connection control, Close included, until the open succeeds or fails. In USB mode
        /// it expects a COMPort to be selected.
        /// </summary>
        public void ConsoleOpening_UpdateUI()
        {
            if (rbTCPConnection.Checked) {
                setComStatusText("Connecting to " + comList.Text);
                terminal.Text = "Terminal - " + comList.Text;
            } else {
                setComStatusText("Connecting to " + ((COMPort)comList.SelectedValue).COMName);
                terminal.Text = "Terminal - " + ((COMPort)comList.SelectedValue).COMName;
            }
            comList.Enabled = false;
            btnOpen.Enabled = false;
            btnClose.Enabled = false;
            gwrefreshButton.Enabled = false;
            btnOffline.Enabled = false;
            cbShowAllCOMPorts.Enabled = false;
            gwconnectionTypePanel.Enabled = false;
        }

        /// <summary>
        /// Runs when the transport reports an open link. Combo text is read and UI changes are made
        /// through Invoke, so the event can arrive off the UI thread.
        /// </summary>
        public void ConsoleOpened(object sender, EventArgs args)
        {
            Logger_Open(logger);
            String comName = (string)Invoke( new ComboBoxDelegate(getComboBoxText), comList);
            if (rbTCPConnection.Checked) {
                Logger_Append("=~=~=~=~=~=~=~=~=~=~=~= TCP Connection Open to " + comName + " =~=~=~=~=~=~=~=~=~=~=~=");
            } else {
                Logger_Append("=~=~=~=~=~=~=~=~=~=~=~= USB Connection Open on " + comName + " =~=~=~=~=~=~=~=~=~=~=~=");
            }
            Invoke(new VoidDelegate(ConsoleOpened_UpdateUI));
            
            // Releases anything waiting on waitConsoleOpened, whatever happens with the
            // auto-refresh below.
            waitConsoleOpened.Set();
            // Auto-refresh is a one-shot 10 second timer, started only if it is not already
            // running.
            if (chkBxAutoRefresh.Checked && autoRefreshTimer.Enabled == false) {
                autoRefreshTimer.Interval = 10000;  // 10 seconds
                autoRefreshTimer.AutoReset = false;
                autoRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Prompts at most once per connection to set the gateway clock from the PC.
        /// bClockCheckDone is set before the prompt and cleared again in CloseConsole. Nothing
        /// happens on a closed or locked console.
        /// </summary>
        private void checkClock()
        {
            if (!bClockCheckDone && console.IsOpen && !(patriot.ConsoleIsLocked)) {
                if (!patriot.ClockHasBeenSet) {
                    bClockCheckDone = true;
                    DialogResult result = MessageBox.Show(this, "Clock has not been set.\r\n\r\nDo you want to set it to the PC time now?", "Clock Not Set", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (DialogResult.Yes == result) {
                        setClockToPC();
                    }
                } else {
                    // The PC's UTC time is compared with patriot.Time.
                    if (DateTime.UtcNow != patriot.Time) {
                        bool promptForTimeSet = false;
                        System.TimeSpan deltaTime = DateTime.UtcNow - patriot.Time;
                        // A difference of any whole days or hours, or five minutes or more,
                        // triggers the prompt. For example, 4 minutes 59 seconds gives no prompt,
                        // while -1 hour gives Hours = -1 and a prompt.
                        if (deltaTime.Days != 0) {
                            promptForTimeSet = true;
                        } else if (deltaTime.Hours != 0) {
                            promptForTimeSet = true;
                        } else if (Math.Abs(deltaTime.Minutes) >= 5) {
                            promptForTimeSet = true;
                        }
                        if (promptForTimeSet) {
                            bClockCheckDone = true;
                            DialogResult result = MessageBox.Show(this, "The clock is more than 5 minutes out of sync.\r\n\r\nDo you want to set it to the PC time now?", "Clock Out of Sync", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (DialogResult.Yes == result) {
                                setClockToPC();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the PC's current time, converted by ConvertToLocalTime, into the date picker and
        /// then sends the picker value to the gateway. A paused TCP link is reopened first, and
        /// nothing is sent if it stays down.
        /// </summary>
        public void setClockToPC()
        {
            dtpClockSelect.Format = DateTimePickerFormat.Custom;
            dtpClockSelect.CustomFormat = " MM/dd/yyyy  HH:mm:ss";
            dtpClockSelect.Value = ConvertToLocalTime(DateTime.UtcNow);
            reconnectTcpOnPause();
            if (patriot.IsConnected) {
                SetClockTask();
            }
        }

        /// <summary>
        /// Runs on a thread-pool task. It gets a prompt, reads the picker value back as local time,
        /// converts it to UTC and sends the date and time strings joined by a space to SetClock. If
        /// the prompt fails or the value does not parse, the clock is not set.
        /// </summary>
        private Task<CommandStatus> SetClockTask()
        {
            return Task.Factory.StartNew(() => {
                CommandStatus status = CommandStatus.SUCCESS;

                status = patriot.GetConsolePrompt();
                if (status == CommandStatus.SUCCESS) {
                    DateTime inputTime;
                    if (DateTime.TryParse(dtpClockSelect.Value.ToString(), out inputTime)) {
                        DateTime utc = TimeZoneInfo.ConvertTimeToUtc(inputTime, TimeZoneInfo.Local);
                        string dateString = utc.ToString("yyyy-MM-dd");
                        string timeString = utc.ToString("HH:m:ss");
                        status = patriot.SetClock(dateString + " " + timeString);
                    }
                }
                return status;
            }); // Task.Factory.StartNew
        }

        /// <summary>
        /// Updates the UI once a link is open. A brand-new session re-initializes the model and
        /// runs the full refresh behind a modal busy dialog. A recovered USB link refills every tab
        /// from the data already held, and a resumed TCP pause only clears its flag.
        /// </summary>
        public void ConsoleOpened_UpdateUI()
        {
            if (rbTCPConnection.Checked) {
                setComStatusText("Connected to " + comList.Text);
                terminal.Text = "Terminal - " + comList.Text;
                // Remember the host:port for later connections
                if (Properties.Settings.Default.PATRIoTIPandPorts == null) {
                    Properties.Settings.Default.PATRIoTIPandPorts = new StringCollection();
                    Properties.Settings.Default.PATRIoTIPandPorts.Add(comList.Text.Trim());
                    Properties.Settings.Default.Save();
                    comList.Items.Add(comList.Text.Trim());
                } else if (!Properties.Settings.Default.PATRIoTIPandPorts.Contains(comList.Text.Trim())) {
                    Properties.Settings.Default.PATRIoTIPandPorts.Add(comList.Text.Trim());
                    Properties.Settings.Default.Save();
                    comList.Items.Add(comList.Text.Trim());
                }
            } else {
                setComStatusText("USB Connected on " + ((COMPort)comList.SelectedValue).COMName);
                terminal.Text = "Terminal - " + ((COMPort)comList.SelectedValue).COMName;
            }
            comList.Enabled = false;
            btnOpen.Enabled = false;
            // Close is the only connection control left enabled while connected.
            btnClose.Enabled = true;
            gwrefreshButton.Enabled = false;
            btnOffline.Enabled = false;
            cbShowAllCOMPorts.Enabled = false;
            gwconnectionTypePanel.Enabled = false;
            
            // A fresh open is one that follows neither a TCP pause nor a lost USB link.
            if (!bTcpConnectionPaused && !bUsbConnectionLost) {
                patriot.Initialize();
                // Pause the logging
                if (logWindow != null) {
                    // The log window is hidden and reset so it does not show data from an earlier
                    // session.
                    logWindow.Hide();
                    logWindow.Initialize();
                }


                NewBusyWait = new frmNewBusyWait(patriot);
                RefreshAll(false);
                // ShowDialog blocks this handler until the busy dialog closes. RefreshAll is
                // started before it so that its work can report into the dialog.
                NewBusyWait.ShowDialog(this);
            } else {
                if (bUsbConnectionLost) {
                    // After a lost USB link reconnects, the tabs are redrawn from the model's
                    // existing data rather than read again from the device.
                    EnableUI();
                    FillSystemStatus();
                    FillInfoStatus();
                    FillInfoSettings();
                    FillRadioStatus();
                    FillRadioSettings();
                    UpdateRadioNodesDeviceList();
                    if (logWindow != null) {
                        logWindow.UpdateGWLogNodesList();
                    }
                    FillNetworkStatus();
                    FillNetworkSettings();
                    FillWebStatus();
                    FillWebSettings();
                    FillPortsTab();
                    FillModbusClientRegisters();
                    FillModbusTCPClientRegisters();
                    FillMQTTStatus();
                    FillMQTTSettings();
                    FillSparkplugStatus();
                    FillSparkplugSettings();
                    FillSparkplugReportedMetrics();
                    FillIOStatus();
                    FillIOSettings();
                    FillBluetoothStatus();
                    FillBluetoothSettings();
                    FillModbusTCPStatus();
                    FillModbusTCPSettings();
                    FillEIPStatus();
                    FillEIPSettings();
                    bUsbConnectionLost = false;
                } else if (bTcpConnectionPaused) {
                    bTcpConnectionPaused = false;
                }
            }
        }

        /// <summary>
        /// Logs the close marker, closes the log and marshals the UI update onto the form thread.
        /// </summary>
        public void ConsoleClosed(object sender, EventArgs args)
        {
            if (rbTCPConnection.Checked) {
                Logger_Append("=~=~=~=~=~=~=~=~=~=~=~=~=~= TCP Connection Closed =~=~=~=~=~=~=~=~=~=~=~=~=~=");
            } else {
                Logger_Append("=~=~=~=~=~=~=~=~=~=~=~=~=~= USB Connection Closed =~=~=~=~=~=~=~=~=~=~=~=~=~=");
            }
            Logger_Close(logger);
            Invoke(new VoidDelegate(ConsoleClosed_UpdateUI));
        }

        /// <summary>
        /// Decides what a closed link means. A close that the user did not ask for, on an unlocked
        /// console, becomes a TCP pause or a lost USB link, unless that state is already set.
        /// Anything else is a full close that resets the controls. The user-close flag is cleared
        /// on every path.
        /// </summary>
        public void ConsoleClosed_UpdateUI()
        {
            if (rbTCPConnection.Checked && !bTcpConnectionPaused && !bUserClosedConsole && !patriot.ConsoleIsLocked) {
                // While paused, the session stays usable, and reconnectTcpOnPause reopens the link
                // on the next command that needs it. The password dialog is closed if it is open.
                bTcpConnectionPaused = true;
                setComStatusText("TCP Connection Paused");
                terminal.Text = "Terminal - Paused";
                passwordConfig?.Close();
            } else if (rbUSBConnection.Checked && !bUsbConnectionLost && !bUserClosedConsole && !patriot.ConsoleIsLocked) {
                // Only Close stays enabled. The ConsoleOpened_UpdateUI recovery branch restores
                // the rest once the port is back.
                bUsbConnectionLost = true;
                setComStatusText("USB Connection Lost. Reconnecting...");
                terminal.Text = "Terminal - Lost connection";
                DisableUI();
                btnClose.Enabled = true;
            } else {
                if (rbTCPConnection.Checked) {
                    bTcpConnectionPaused = false;
                    setComStatusText("TCP Connection Closed");
                } else {
                    bUsbConnectionLost = false;
                    setComStatusText("USB Connection Closed");
                }
                terminal.Text = "Terminal - Closed";
                DisableUI();
                comList.Enabled = true;
                btnOpen.Enabled = true;
                btnClose.Enabled = false;
                gwrefreshButton.Enabled = true;
                btnOffline.Enabled = true;
                cbShowAllCOMPorts.Enabled = true;
                gwconnectionTypePanel.Enabled = true;
                btnClearIP.Enabled = true;
                cleariplist.Enabled = true;
                updateAvailable.Visible = false;
                // Both loss flags are cleared, so the next open is treated as a fresh session.
                bTcpConnectionPaused = false;
                bUsbConnectionLost = false;
            }
            bUserClosedConsole = false;
        }

        /// <summary>
        /// The message from the transport is passed to the UI thread to be shown in the status
        /// text.
        /// </summary>
        public void ConsoleOpenFailed(object sender, ConsoleEventArgs args)
        {
            Invoke(new StringDelegate(ConsoleOpenFailed_UpdateUI), args.Message);
        }

        public void ConsoleOpenFailed_UpdateUI(string message)
        {
            // Might have gotten closed before we can process a failed opening, so make sure it is really closed before updating the UI
            if (console.IsClosed && !bUsbConnectionLost) {
                setComStatusText(message);
                terminal.Text = "Terminal - Closed";
                DisableUI();
                comList.Enabled = true;
                btnOpen.Enabled = true;
                btnClose.Enabled = false;
                gwrefreshButton.Enabled = true;
                btnOffline.Enabled = true;
                cbShowAllCOMPorts.Enabled = true;
                gwconnectionTypePanel.Enabled = true;
            }
        }

        // Received text from console
        public void ConsoleTextReceived(object sender, ConsoleTextEventArgs args)
        {
            // Incoming text and VT102 control sequences are queued as terminal commands in the
            // order they arrive.
            terminal.EnqueueCommand(TerminalCommand.PrintTextCommand(args.Text));
        }

        public void ConsoleLineReceived(object sender, ConsoleLineEventArgs args)
        {
            // Whole lines go to the session log, which ConsoleOpened opened and ConsoleClosed
            // closes.
            Logger_Append(args.Line);
        }

        private void ConsoleCursorControlReceived(object sender, ConsoleVT102.ConsoleCursorControlEventArgs e)
        {
            terminal.EnqueueCommand(TerminalCommand.CursorCommand(e.Direction, e.Count));
        }

        private void ConsoleDisplayAttributesReceived(object sender, ConsoleVT102.ConsoleDisplayAttributeEventArgs e)
        {
            terminal.EnqueueCommand(TerminalCommand.SetAttributeCommand(e.Attribute));
        }

        private void ConsoleEraseTextReceived(object sender, ConsoleVT102.ConsoleEraseTextEventArgs e)
        {
            terminal.EnqueueCommand(TerminalCommand.EraseCommand(e.Type));
        }

        #endregion
        #region Gateway Offline button

        /// <summary>
        /// Switches between offline and online mode based on the button text. The model is
        /// re-initialized either way. Offline enables the full UI with its offline adjustments, and
        /// going back online restores the closed-connection controls.
        /// </summary>
        private void btnOffline_Click(object sender, EventArgs e)
        {
            patriot.Initialize();
            if (btnOffline.Text == "Offline") {
                offlineMode = true;
                btnOffline.Text = "Online";
                setComStatusText("Offline Mode");

                // The port list is rescanned on both paths, but the combo box is not rebound here.
                refreshCOMPortList();
                
                EnableUI();
                applyOfflineUI();
            } else {
                offlineMode = false;
                btnOffline.Text = "Offline";
                if (rbTCPConnection.Checked) {
                    setComStatusText("TCP Connection Closed");
                } else {
                    setComStatusText("USB Connection Closed");
                }
                DisableUI();
                comList.Enabled = true;
                btnOpen.Enabled = true;
                btnClose.Enabled = false;
                gwrefreshButton.Enabled = true;
                btnOffline.Enabled = true;
                cbShowAllCOMPorts.Enabled = true;
                gwconnectionTypePanel.Enabled = true;

                refreshCOMPortList();
            }
        }


        #endregion
    }
}
