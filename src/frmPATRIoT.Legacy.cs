// The older version of the main window: the frmPATRIoT() constructor and the members only it reaches,
// moved here unchanged. This file stays out of the build (see README).
using System;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using SFCore;
using System.Timers;
using System.IO.Ports;
using System.Threading;
using System.Data.Odbc;
using MindFusion.Diagramming.WinForms;
using System.Reflection.Emit;
using System.Management;
using SyreMex.Comm;
using System.Runtime.Remoting.Channels;
using SyreMex.Gateway;
using System.Timers;
using VSPortLib;
using SFCore.ETCPostBuild;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        public frmPATRIoT()
        {
            bool waitResult = true;
            string s;

            InitializeComponent();

            if (System.IO.File.Exists(Globals.FILE_SETTINGS))
            {
                // read options
                s = INI.get(Globals.FILE_SETTINGS, "options", Globals.INI_KEY_ALLOW_MULTIPLE_REGISTER_VIEWS);
                if (s != null)
                {
                    if (string.Equals(s, Globals.INI_VAL_TRUE, StringComparison.OrdinalIgnoreCase))
                    {
                        allowMultipleRegisterViews = true;
                    }
                    else
                    {
                        allowMultipleRegisterViews = false;
                    }
                }
                else
                {
                    allowMultipleRegisterViews = false;
                }
            }

            console = new ConsoleVT102();
            consolesmp = new ConsoleSMP();
            logger = new Logger();
            GWConfigLog = new Logger();

            console.deviceLog = logger.CreateLog();
            console.UserClosed = new EventHandler(consoleUserClosedEvent);
            console.TcpConnectionPaused = new EventHandler(tcpConnectionPausedEvent);
            console.UsbConnectionLost = new EventHandler(usbConnectionLostEvent);
            console.SetComState = new EventHandler(setComState);

            NewBusyWait = new frmNewBusyWait(); // New Busy
            logWindow = new frmPATRIoT_GW_log(true);
            networkMap = new frmGW_network_map(true);
            passwordConfig = new frmPasswordConfig(Globals.CONFIG_WIN_DEVICE);
            remap = new frmPATRIoT_remap(true); // remap
            certificates = new frmPATRIoT_Certificates(true);
            rsd = new frmPATRIOT_RSD(true); // RSD
            aout = new frmPATRIoT_AOUT(true); // AOUT
            dout = new frmPATRIoT_DOUT(true); // DOUT
            sparkplugMap = new frmPATRIoT_SparkplugMap(true); // sparkplug map  
            modbusClientMap = new frmPATRIoT_ModbusClientMap(true); // Modbus Client map
            modbusTCPClientMap = new frmPATRIoT_ModbusTCPClientMap(true); // Modbus TCP Client map
            eipMap = new frmPATRIoT_EIPMap(true); // eip map
            saveSettings = new frmSaveSettingsTemplate();
            loadSettings = new frmLoadSettingsTemplate();
            AGA = new frmPATRIoT_AGA(true);
            Well = new frmPATRIoT_WellControl(true);
            Crypto = new frmPATRIoT_Crypto(true);
            Contract = new frmPATRIoT_Contract(true);

            DisableForms();

            uptimeTimer = new System.Timers.Timer(15000);
            autoRefreshTimer = new System.Timers.Timer(1000);

#if !USE_PATRIOT_FACTORY
            this.factoryResetToolStripMenuItem.Enabled = false;
#endif

            uptimeTimer.Enabled = false;
            autoRefreshTimer.Enabled = true;
            uptimeTimer.Elapsed += new ElapsedEventHandler(OnUptimeTimerEvent);
            autoRefreshTimer.Elapsed += new ElapsedEventHandler(OnAutoRefreshTimerEvent);

            waitReboot = new EventWaitHandle(false, EventResetMode.AutoReset, Globals.WAIT_REBOOT);
            waitConsoleOpened = new EventWaitHandle(false, EventResetMode.AutoReset, Globals.WAIT_CONSOLE_OPENED);
            waitModbusClientPollCompleted = new EventWaitHandle(false, EventResetMode.AutoReset, "EVENT_MODBUS_CLIENT_POLL_COMPLETED");
            waitModbusTCPClientPollCompleted = new EventWaitHandle(false, EventResetMode.AutoReset, "EVENT_MODBUS_TCP_CLIENT_POLL_COMPLETED");
            if (waitReboot == null || waitConsoleOpened == null)
            {
                Logger.Exception("Failed to create the EventWaitHandle for rebooting or the console.");
            }


            // Check for custom COM port strings
            string[] comportsmatch = new string[Globals.MAX_COMPORT_MATCH];

            if (System.IO.File.Exists(Globals.FILE_SETTINGS))
            {
                for (int matchIndex = 0; matchIndex < Globals.MAX_COMPORT_MATCH; matchIndex++)
                {
                    comportsmatch[matchIndex] = INI.get(Globals.FILE_SETTINGS, "options",
                       Globals.INI_KEY_COM_PORT_MATCH + matchIndex.ToString());
                }

                for (int matchIndex = 0; matchIndex < Globals.MAX_COMPORT_MATCH; matchIndex++)
                {
                    if (!string.IsNullOrWhiteSpace(comportsmatch[matchIndex]))
                    {
                        Globals.COM_PORT_MATCH = comportsmatch[matchIndex];
                        break;
                    }
                }
            }

            try
            {
                PelroZo.GetInstance().GetDeviceManager().GetAvailableDevices(null, null, true);   
                GuiFirstDetectDevices();
            }
            catch (Exception exGetDevices)
            {
                Logger.Exception("Program Start: " + exGetDevices.Message);
                LogDeviceManager("OnStart", "Program Start exiting early: " + exGetDevices.ToString());
            }

            // show progress bar
            configBox.Visible = true;
            configProg.Value = 0;

            configStatus.ForeColor = System.Drawing.Color.Olive;
        }

        private void GuiFirstDetectDevices()
        {
            EventWaitHandle waitForFirstDetect =
                new EventWaitHandle(false, EventResetMode.AutoReset, Globals.WAIT_FIRST_DETECT);
            int timeoutMs = 30000;
            int nRetries = 3;

            if (waitForFirstDetect == null)
            {
                Logger.Exception("Program Start: Failed to get EventWaitHandle.");
                LogDeviceManager("OnStart", "Program Start exiting, failed to get the device manager detect event handle.");
                return;
            }

            PelroZo.GetInstance().GetDeviceManager().DetectionResult += new PelroZo.detectionResult(FirstDetectResult);

            PelroZo.GetInstance().GetDeviceManager().DetectDevices();

            while (waitForFirstDetect.WaitOne(timeoutMs, false) == false)
            {
                if (--nRetries == 0)
                {
                    Logger.Exception("Program Start: Device Manager timeout.");
                    break;
                }
                else
                {
                    Logger.Warn("Device Manager failed, retrying " + nRetries);
                    PelroZo.GetInstance().GetDeviceManager().DetectDevices();
                }
            }
            PelroZo.GetInstance().GetDeviceManager().DetectionResult -= new PelroZo.detectionResult(FirstDetectResult);
        }

        void FirstDetectResult(object sender)
        {
            EventWaitHandle waitForFirstDetect =
                new EventWaitHandle(false, EventResetMode.AutoReset, Globals.WAIT_FIRST_DETECT);

            if (waitForFirstDetect == null)
            {
                Logger.Exception("Failed to get the EventWaitHandle for first detect. Your device may not appear immediately.");
            }

            if (waitForFirstDetect != null)
            {
                waitForFirstDetect.Set();
            }
        }


        //policies[0] is routed to the GUI thread and invoked from this worker thread.
        //This can cause problems with synchronization because this event will wait until
        //we return from the invoke.
        void ReadPolicy(IPolicies policies)
        {
            GetDNS(policies);
        }

        void GetDNS(IPolicies policies)
        {
            foreach (var p in policies.GetPolicies())
            {
                switch (p.Name())
                {
                    case "DNS1":
                        tbDNS1NetShow.Text = TryGetPolicyValue(p, 2);
                        TryGetPolicyValue(policies.GetPolicies()[0], 0);
                        break;
                    case "DNS2":
                        tbDNS2NetShow.Text = TryGetPolicyValue(p, 2);
                        break;
                    default:
                        break;
                }
            }
        }

        // Retrieve policy values at i that exist
        private string TryGetPolicyValue(IPolicy policy, int i)
        {
            if (policy.Values().Length > i) return policy.Values()[i];
            else return "";
        }

        void OnDeviceDetectionUpdate(object sender, DeviceEventArgs args)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<DeviceEventArgs>(OnDeviceDetectionUpdate), sender, args);
            }
            else
            {
                AddDetectedDevice(args.device);
                logWindow.AppendLog("Detecting updates");
            }
        }

        private void updatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //
            // gateway update button
            //
            MessageBox.Show(Globals.MESSAGE_OLD_FEATURE, Globals.APP_TITLE_OLD_FEATURE,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void updateGatewayFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Globals.MESSAGE_OLD_FEATURE, Globals.APP_TITLE_OLD_FEATURE,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void togglebuttons(bool b)
        {
            if (b)
            {
                deviceList.Enabled = true;
                btnRefreshList.Enabled = true;
            }
            else
            {
                deviceList.Enabled = false;
                btnRefreshList.Enabled = false;
                logWindow.AppendLog("Disconnect all devices first.");
            }

        }

        public delegate void InvokeUpdateOpenClose(bool bOpen, bool bTemplate);
        public void UpdateOpenClose(bool bOpen, bool bTemplate)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeUpdateOpenClose(UpdateOpenClose), bOpen, bTemplate);
                return;
            }
            UpdateOpenCloseActual(bOpen, bTemplate);
        }

        public void UpdateOpenCloseActual(bool bOpen, bool bTemplate)
        {
            if (btnOpen.IsHandleCreated)
                btnOpen.Enabled = bTemplate || !bOpen;

            if (btnOffline.IsHandleCreated)
                btnOffline.Enabled = !bOpen;

            if (btnClose.IsHandleCreated)
                btnClose.Enabled = bOpen;

            patriot.SetOpen(bOpen);

            if (!bOpen)
            {
                commandModbusGetRegister.Enabled = false;
                commandModbusSetRegister.Enabled = false;
                commandModbusReadWriteRegisters.Enabled = false;
            }
            else
            {
                commandModbusGetRegister.Enabled = true;
                commandModbusSetRegister.Enabled = true;
                commandModbusReadWriteRegisters.Enabled = true;
            }
        }


        public delegate void InvokeUpdateConnected(bool bConnected);
        public void UpdateConnected(bool bConnected)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeUpdateConnected(UpdateConnected), bConnected);
                return;
            }
            UpdateConnectedActual(bConnected);
        }

        public void UpdateConnectedActual(bool bConnected)
        {
            disconnectToolStripMenuItem.Enabled = bConnected;
        }

        public void DisableForms()
        {
            remap.Hide();
            remap.Enabled = false;
            certificates.Hide();
            certificates.Enabled = false;
            rsd.Hide();
            rsd.Enabled = false;
            aout.Hide();
            aout.Enabled = false;
            dout.Hide();
            dout.Enabled = false;
            sparkplugMap.Hide();
            sparkplugMap.Enabled = false;
            eipMap.Hide();
            eipMap.Enabled = false;
            saveSettings.Hide();
            saveSettings.Enabled = false;
            loadSettings.Hide();
            loadSettings.Enabled = false;
            AGA.Hide();
            AGA.Enabled = false;
            Well.Hide();
            Well.Enabled = false;
            Crypto.Hide();
            Crypto.Enabled = false;
            Contract.Hide();
            Contract.Enabled = false;

            networkMap.Hide();
            networkMap.Enabled = false;

            logWindow.Hide();
            logWindow.Enabled = false;
        }
        private void OnAutoRefreshTimerEvent(Object o, ElapsedEventArgs e)
        {
            autoRefreshTimer.Enabled = false;

            int pollIntervalModbusClient, pollIntervalModbusTCPClient;

            if(!Enabled)
            {
                return;
            }

            //check if auto polling is running
            //poll modbus client
            if (Int32.TryParse(tbPollingInterval.Text, out pollIntervalModbusClient))
            {

                if (pollIntervalModbusClient >= Globals.POLLING_INTERVAL_MIN)
                {
                    getmodbusclientstatus();
                    getmodbusclientregisters();
                }
                else
                {
                    commandModbusClientStatus.Enabled = true;
                    commandModbusClientRegisters.Enabled = true;
                }
            }
            else
            {
                commandModbusClientStatus.Enabled = true;
                commandModbusClientRegisters.Enabled = true;
            }

            //poll modbus tcp client
            if (Int32.TryParse(tbPollingIntervalTCP.Text, out pollIntervalModbusTCPClient))
            {

                if (pollIntervalModbusTCPClient >= Globals.POLLING_INTERVAL_MIN)
                {
                    getmodbustcpclientstatus();
                    getmodbustcpclientregisters();
                }
                else
                {
                    commandModbusTCPClientStatus.Enabled = true;
                    commandModbusTCPClientRegisters.Enabled = true;
                }
            }
            else
            {
                commandModbusTCPClientStatus.Enabled = true;
                commandModbusTCPClientRegisters.Enabled = true;
            }

            if (btnRefreshMain.Enabled == true)
            {
                getgeneral();
            }

            if (btnApplyPorts.Enabled == true)
            {
                getports();
            }

            if (btnRefreshRadio.Enabled == true)
            {
                getradio();
            }

            if (btnRefreshNetwork.Enabled == true)
            {
                getnetworksts();
            }

            if (btnRefreshIO.Enabled == true)
            {
                getio();
            }

            if (btnRefreshMQTT.Enabled == true)
            {
                getmqtt();
            }

            if (btnRefreshSparkplug.Enabled == true)
            {
                getsparkplug();
            }

            if (btnRefreshBluetooth.Enabled == true)
            {
                getbluetooth();
            }

            if (btnRefreshEIP.Enabled == true)
            {
                geteip();
            }

            autoRefreshTimer.Enabled = true;
        }

        private void OnUptimeTimerEvent(Object o, ElapsedEventArgs e)
        {
            uptimeTimer.Enabled = false;
            if (patriot.CheckForReboot())
            {
                setUptimeText();
            }

            uptimeTimer.Enabled = true;
        }
    }
}
