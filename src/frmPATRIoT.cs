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
        public const string STARTING_DHCP_TEXT = "Starting DHCP";
        public const ushort DEFAULT_LOW_BATTERY_MV = 3000;

        public IConfigChild theChild = null;

        private string autoOpenConnection;

        private ConsoleVT102 console;
        private ConsoleSMP consolesmp;
        private Logger logger;
        private Logger GWConfigLog;

        public PATRIoT patriot;
        public bool bDeviceIsDC3;
        public bool nwk_provisioning_changed;
        private uint wakeup_seconds;
        private uint keepalive_seconds;
        private Func<string, bool> RemoteCommandParser;
        public bool bUserClosedConsole = false;
        public bool bUsbConnectionLost = false;
        public bool bTcpConnectionPaused = false;

        // Check clock at intervals until it's set to avoid query collisions with user-initiated clock checks
        public bool bClockCheckDone = false;

        private frmTerminal terminal;
        public frmNewBusyWait NewBusyWait;
        private frmPATRIoT_GW_log logWindow;
        private frmGW_network_map networkMap;
        private frmPasswordConfig passwordConfig;
        protected internal frmPATRIoT_remap remap;
        private frmPATRIoT_Certificates certificates;
        protected internal frmPATRIOT_RSD rsd;
        private frmPATRIoT_AOUT aout;
        private frmPATRIoT_DOUT dout;
        protected internal frmPATRIoT_SparkplugMap sparkplugMap;
        protected internal frmPATRIoT_ModbusClientMap modbusClientMap;
        protected internal frmPATRIoT_ModbusTCPClientMap modbusTCPClientMap;
        protected internal frmPATRIoT_EIPMap eipMap;
        private frmSaveSettingsTemplate saveSettings;
        private frmLoadSettingsTemplate loadSettings;
        protected internal frmPATRIoT_AGA AGA;
        protected internal frmPATRIoT_WellControl Well;
        protected internal frmPATRIoT_Crypto Crypto;
        protected internal frmPATRIoT_Contract Contract;

        // timers and events
        private System.Timers.Timer uptimeTimer;
        private System.Timers.Timer autoRefreshTimer;  
        private EventWaitHandle waitReboot;
        private EventWaitHandle waitConsoleOpened;
        private EventWaitHandle waitModbusClientPollCompleted;
        private EventWaitHandle waitModbusTCPClientPollCompleted;

        public System.Timers.Timer mbshowAutoRefreshTimer;
        private frmPATRIoT_mbshow curRegisterView;
        public frmPATRIoT_mbshow GWRegisterView;
        private bool allowMultipleRegisterViews;
        public VSPortLib.VSPortAx vsport;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip gwmenustrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsDeviceManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fenleTecWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.GroupBox gwcomBox;
        private System.Windows.Forms.GroupBox systemStatusBox;
        private System.Windows.Forms.Panel gwconnectionTypePanel;
        private System.Windows.Forms.RadioButton rbTCPConnection;
        private System.Windows.Forms.RadioButton rbUSBConnection;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.Button gwrefreshButton;
        private System.Windows.Forms.CheckBox cbShowAllCOMPorts;
        private System.Windows.Forms.Button btnOffline;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label lblSystemStatusTime;
        private System.Windows.Forms.Label lblSystemStatusSystemUptime;
        private System.Windows.Forms.Label lblSystemStatusFirmware;
        private System.Windows.Forms.Label lblSystemStatusVoltage;
        private System.Windows.Forms.Label gwcomStatus;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem terminalToolStripMenuItem;
        private System.Windows.Forms.GroupBox networkStatusBox;
        private System.Windows.Forms.Label lblNetworkStsIPAddress;
        private System.Windows.Forms.Label lblNetworkStsHostname;
        private System.Windows.Forms.Label lblNetworkStsMACAddress;
        private System.Windows.Forms.Label lblNetworkStsNetworkInterface;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage RadioNodesTab;
        private System.Windows.Forms.TabPage SerialPortsTab;
        private System.Windows.Forms.Label lblNetworkStsSubnetMask;
        private System.Windows.Forms.Label lblNetworkStsDefaultGateway;
        private System.Windows.Forms.GroupBox radioStatusBox;
        private System.Windows.Forms.Label lblRadioStatusPPM;
        private System.Windows.Forms.Label lblRadioStatusConnectedNodes;
        private System.Windows.Forms.Label lblRadioStatusDetected;
        private System.Windows.Forms.Label lblRadioStatusFirmware;
        private System.Windows.Forms.TabPage ModbusTCPTab;
        private System.Windows.Forms.TabPage MQTTTab;
        private System.Windows.Forms.TabPage SparkplugTab;
        private System.Windows.Forms.TabPage IOTab;
        private System.Windows.Forms.DataGridView deviceList;
        private System.Windows.Forms.Button btnRefreshList;
        private System.Windows.Forms.Label tbSystemStatusVoltage;
        private System.Windows.Forms.Label tbSystemStatusTime;
        private System.Windows.Forms.Label SystemStatusUptime;
        private System.Windows.Forms.Label SystemStatusFirmware;
        private System.Windows.Forms.Label NetworkInterfaceStatus;
        private System.Windows.Forms.Label IPAddrStatus;
        private System.Windows.Forms.Label HostnameStatus;
        private System.Windows.Forms.Label MacAddrStatus;
        private System.Windows.Forms.Label DefaultGatewayStatus;
        private System.Windows.Forms.Label SubnetStatus;
        private System.Windows.Forms.Label RadioStatusFirmware;
        private System.Windows.Forms.ToolStripMenuItem updatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateGatewayFirmwareToolStripMenuItem;
        private System.Windows.Forms.TabPage NetworkTab;
        private System.Windows.Forms.GroupBox StatusBoxNetPage;
        private System.Windows.Forms.Label DNS2StatusNetTab;
        private System.Windows.Forms.Label DNS1StatusNetTab;
        private System.Windows.Forms.Label AddrTypeStatusNetTab;
        private System.Windows.Forms.Label lblDNS2StatusStatusNetPage;
        private System.Windows.Forms.Label lblDNS1StatusStatusNetPage;
        private System.Windows.Forms.Label lblAddressTypeStatusNetPage;
        private System.Windows.Forms.Label DefaultGatewayStatusNetTab;
        private System.Windows.Forms.Label SubnetStatusNetTab;
        private System.Windows.Forms.Label IPAddrStatusNetTab;
        private System.Windows.Forms.Label HostnameStatusNetTab;
        private System.Windows.Forms.Label MacAddrStatusNetTab;
        private System.Windows.Forms.Label NetworkInterfaceStatusNetTab;
        private System.Windows.Forms.Label lblDefaultGatewayStatusNetPage;
        private System.Windows.Forms.Label lblSubnetStatusNetPage;
        private System.Windows.Forms.Label lblIPAddrStatusNetPage;
        private System.Windows.Forms.Label lblHostnameStatusNetPage;
        private System.Windows.Forms.Label lblMacAddrStatusNetPage;
        private System.Windows.Forms.Label lblNetInterfaceStatusNetPage;
        private System.Windows.Forms.GroupBox ApplyAfterRebootBoxNetPage;
        private System.Windows.Forms.Label lblDNS1NetShow;
        private System.Windows.Forms.Label lblDNS1Show;
        private System.Windows.Forms.Label lblDHCPNetShow;
        private System.Windows.Forms.Label lblSubnetNetShow;
        private System.Windows.Forms.Label lblGWAddrNetShow;
        private System.Windows.Forms.TextBox tbNewDNS2;
        private System.Windows.Forms.TextBox tbNewDNS1;
        private System.Windows.Forms.TextBox tbNewSubnet;
        private System.Windows.Forms.TextBox tbNewIPAddress;
        private System.Windows.Forms.Button btnApplyNetwork;
        private System.Windows.Forms.Button btnRefreshNetwork;
        private System.Windows.Forms.CheckBox cbNewDHCP;
        private System.Windows.Forms.TextBox tbNewDefaultGateway;
        private System.Windows.Forms.Label lblNewDefaultGateway;
        private System.Windows.Forms.CheckBox cbNewNetworking;
        private System.Windows.Forms.Label lblNewNetworking;
        private System.Windows.Forms.GroupBox NTPSettingsNetPage;
        private System.Windows.Forms.CheckBox cbNTPEnable;
        private System.Windows.Forms.Label lblNTPEnable;
        private System.Windows.Forms.TextBox tbNTPSyncInterval;
        private System.Windows.Forms.Label lblNTPSyncInterval;
        private System.Windows.Forms.TextBox tbNTPServer2;
        private System.Windows.Forms.TextBox tbNTPServer1;
        private System.Windows.Forms.Label lblNTPServer2;
        private System.Windows.Forms.Label lblNTPServer1;
        private System.Windows.Forms.GroupBox NTPStatusNetPage;
        private System.Windows.Forms.Label tbNextNTPSyncAt;
        private System.Windows.Forms.Label tbNextNTPSync;
        private System.Windows.Forms.Label tbLastNTPSyncAt;
        private System.Windows.Forms.Label tbLastNTPSync;
        private System.Windows.Forms.Label tbTimeNetworkTab;
        private System.Windows.Forms.Label lblNextNTPSyncAt;
        private System.Windows.Forms.Label lblNextNTPSync;
        private System.Windows.Forms.Label lblLastNTPSyncAt;
        private System.Windows.Forms.Label lblLastNTPSync;
        private System.Windows.Forms.Label lblNetPageTime;
        private System.Windows.Forms.Button btnRefreshStatus;
        private System.Windows.Forms.GroupBox StatusBoxIOPage;
        private System.Windows.Forms.Label DOUT2;
        private System.Windows.Forms.Label DOUT1;
        private System.Windows.Forms.Label DIN2;
        private System.Windows.Forms.Label DIN1;
        private System.Windows.Forms.Label lblDOUT2;
        private System.Windows.Forms.Label lblDOUT1;
        private System.Windows.Forms.Label lblDIN2;
        private System.Windows.Forms.Label lblDIN1;
        private System.Windows.Forms.GroupBox EditDOUTBoxIOPage;
        protected internal System.Windows.Forms.RadioButton rbDOUT2Open;
        protected internal System.Windows.Forms.RadioButton rbDOUT2Closed;
        private System.Windows.Forms.Label lblDOUT2Edit;
        protected internal System.Windows.Forms.RadioButton rbDOUT1Open;
        protected internal System.Windows.Forms.RadioButton rbDOUT1Closed;
        private System.Windows.Forms.Label lblDOUT1Edit;
        private System.Windows.Forms.Button btnApplyIO;
        private System.Windows.Forms.Button btnRefreshIO;
        private System.Windows.Forms.GroupBox Port1GroupBox;
        private System.Windows.Forms.Label lblPort1UART;
        private System.Windows.Forms.Label lblPort1BaudRate;
        private System.Windows.Forms.Label lblPort1Protocol;
        private System.Windows.Forms.Label lblPort1Mode;
        private System.Windows.Forms.Label lblPort1Enabled;
        private System.Windows.Forms.ComboBox comboPort1UART;
        private System.Windows.Forms.ComboBox comboPort1BaudRate;
        private System.Windows.Forms.ComboBox comboPort1Protocol;
        private System.Windows.Forms.ComboBox comboPort1Mode;
        private System.Windows.Forms.CheckBox cbPort1Enable;
        private System.Windows.Forms.GroupBox Port2GroupBox;
        private System.Windows.Forms.CheckBox cbPort2Enable;
        private System.Windows.Forms.ComboBox comboPort2UART;
        private System.Windows.Forms.ComboBox comboPort2BaudRate;
        private System.Windows.Forms.ComboBox comboPort2Protocol;
        private System.Windows.Forms.ComboBox comboPort2Mode;
        private System.Windows.Forms.Label lblPort2UART;
        private System.Windows.Forms.Label lblPort2BaudRate;
        private System.Windows.Forms.Label lblPort2Protocol;
        private System.Windows.Forms.Label lblPort2Mode;
        private System.Windows.Forms.Label lblPort2Enable;
        private System.Windows.Forms.Button btnApplyPorts;
        private System.Windows.Forms.Button btnRefreshPorts;
        private System.Windows.Forms.Label NetworkState;
        private System.Windows.Forms.Label lblNetworkState;
        private System.Windows.Forms.Button btnNTPSyncNow;
        private System.Windows.Forms.Label RadioStatusPPM;
        private System.Windows.Forms.Label RadioStatusConnectedNodes;
        private System.Windows.Forms.Label RadioStatusDetected;
        private System.Windows.Forms.ToolStripMenuItem rebootToolStripMenuItem;
        private System.Windows.Forms.TabPage BluetoothTab;
        private System.Windows.Forms.GroupBox BluetoothGroupBox;
        private System.Windows.Forms.Label lblBluetoothEnabled;
        private System.Windows.Forms.Label BluetoothStatus;
        private System.Windows.Forms.Label BluetoothName;
        private System.Windows.Forms.Label BluetoothVersion;
        private System.Windows.Forms.Label BluetoothModule;
        private System.Windows.Forms.Label lblBluetoothStatus;
        private System.Windows.Forms.Label lblBluetoothName;
        private System.Windows.Forms.Label lblBluetoothVersion;
        private System.Windows.Forms.Label lblBluetoothModule;
        private System.Windows.Forms.CheckBox cbBluetoothEnabled;
        private System.Windows.Forms.Button btnApplyBluetooth;
        private System.Windows.Forms.Button btnRefreshBluetooth;
        private System.Windows.Forms.TabPage RadioSettingsTab;
        private System.Windows.Forms.GroupBox RadioGeneralGroupBox;
        private System.Windows.Forms.CheckBox cbRadioEncryption;
        private System.Windows.Forms.Label lblRadioEnableEncryption;
        private System.Windows.Forms.Label RadioNodeAddress;
        private System.Windows.Forms.Label RadioFirmware;
        private System.Windows.Forms.Label lblRadioNetwork;
        private System.Windows.Forms.Label lblRadioNodeAddress;
        private System.Windows.Forms.Label lblRadioFirmware;
        private System.Windows.Forms.Label lblRadioNetworkGroup;
        private System.Windows.Forms.Label lblRadioCorpateID;
        private System.Windows.Forms.TextBox tbRadioCorporateID;
        private System.Windows.Forms.Label lblRadioEncryptionKey;
        private System.Windows.Forms.TextBox tbRadioEncryptionKey;
        private System.Windows.Forms.CheckBox cbRadioWriteOnlyEncryption;
        private System.Windows.Forms.Label lblRadioWriteOnlyEncryption;
        private System.Windows.Forms.Label RadioModuleDetected;
        private System.Windows.Forms.Label lblRadioDetected;
        private System.Windows.Forms.Button btnApplyRadio;
        private System.Windows.Forms.Button btnRefreshRadio;
        private System.Windows.Forms.TabPage InfoTab;
        private System.Windows.Forms.GroupBox DeviceHealthGroupBox;
        private System.Windows.Forms.Label tbSupplyVoltage;
        private System.Windows.Forms.Label lblSupplyVoltage;
        private System.Windows.Forms.Label tbLastPoweredOn;
        private System.Windows.Forms.Label tbUptime;
        private System.Windows.Forms.Label lblLastPoweredOn;
        private System.Windows.Forms.Label lblUptime;
        private System.Windows.Forms.Label tbPoweredOnTime;
        private System.Windows.Forms.Label lblPoweredOnTime;
        private System.Windows.Forms.Label tbLastReboot;
        private System.Windows.Forms.Label lblLastReboot;
        private System.Windows.Forms.Label updateAvailable;
        private System.Windows.Forms.Panel setDOUT2Panel;
        private System.Windows.Forms.Panel setDOUT1Panel;
        private System.Windows.Forms.RadioButton rbCustomCloud;
        private System.Windows.Forms.RadioButton rbFenleTecCloud;
        private System.Windows.Forms.Label lblCloudService;
        private System.Windows.Forms.Button btnApplyMQTT;
        private System.Windows.Forms.Button btnRefreshMQTT;
        private System.Windows.Forms.GroupBox StatusBoxMQTTPage;
        private System.Windows.Forms.Label tbMQTTState;
        private System.Windows.Forms.Label lblMQTTState;
        private System.Windows.Forms.Label tbKeepalive;
        private System.Windows.Forms.Label tbQoS;
        private System.Windows.Forms.Label tbTLSCertificate;
        private System.Windows.Forms.Label tbTLSEncryption;
        private System.Windows.Forms.Label tbBrokerAddress;
        private System.Windows.Forms.Label tbBrokerHostname;
        private System.Windows.Forms.Label lblKeepalive;
        private System.Windows.Forms.Label lblQoS;
        private System.Windows.Forms.Label lblTLSCertificate;
        private System.Windows.Forms.Label lblTLSEncryption;
        private System.Windows.Forms.Label lblBrokerAddress;
        private System.Windows.Forms.Label lblBrokerHostname;
        private System.Windows.Forms.GroupBox StatusBoxSparkplugPage;
        private System.Windows.Forms.Label tbSparkplugGroupID;
        private System.Windows.Forms.Label tbSparkplugNamespace;
        private System.Windows.Forms.Label tbSparkplugServerHostID;
        private System.Windows.Forms.Label tbSparkplugServerState;
        private System.Windows.Forms.Label lblSparkplugGroupID;
        private System.Windows.Forms.Label lblSparkplugNamespace;
        private System.Windows.Forms.Label lblSparkplugServerHostID;
        private System.Windows.Forms.Label lblSparkplugServerState;
        private System.Windows.Forms.Label tbSparkplugPublishSequence;
        private System.Windows.Forms.Label tbSparkplugBDSequence;
        private System.Windows.Forms.Label tbSparkplugEdgeNodeID;
        private System.Windows.Forms.Label lblSparkplugPublishSequence;
        private System.Windows.Forms.Label lblSparkplugBDSequence;
        private System.Windows.Forms.Label lblSparkplugEdgeNodeID;
        private System.Windows.Forms.GroupBox SettingsBoxSparkplugPage;
        private System.Windows.Forms.CheckBox cbRequireServerState;
        private System.Windows.Forms.Label lblPrimaryHostIDList;
        private System.Windows.Forms.Label lblEdgeNodeID;
        private System.Windows.Forms.Label lblGroupID;
        private System.Windows.Forms.Label lblRequireServerState;
        private System.Windows.Forms.TextBox tbGroupID;
        private System.Windows.Forms.TextBox tbEdgeNodeID;
        private System.Windows.Forms.TextBox tbPrimaryHostIDList;
        private System.Windows.Forms.LinkLabel groupIDHelpLink;
        private System.Windows.Forms.LinkLabel edgeNodeIDHelpLink;
        private System.Windows.Forms.LinkLabel requireServerStateHelpLink;
        private System.Windows.Forms.LinkLabel sparkplugSpecificationLink;
        private System.Windows.Forms.Button btnApplySparkplug;
        private System.Windows.Forms.Button btnRefreshSparkplug;
        private System.Windows.Forms.Button btnReconnectMQTT;
        private System.Windows.Forms.GroupBox SettingsBox2MQTTPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbBrokerPort2;
        private System.Windows.Forms.TextBox tbBrokerHostname2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbUsername2;
        private System.Windows.Forms.TextBox tbPassword2;
        private System.Windows.Forms.TextBox tbClientID2;
        private System.Windows.Forms.TextBox tbKeepalive2;
        private System.Windows.Forms.ComboBox comboTLSCertificate2;
        private System.Windows.Forms.ComboBox comboTLSLevel2;
        private System.Windows.Forms.GroupBox SettingsBoxMQTTPage;
        private System.Windows.Forms.TextBox tbUsername1;
        private System.Windows.Forms.TextBox tbPassword1;
        private System.Windows.Forms.TextBox tbClientID1;
        private System.Windows.Forms.TextBox tbKeepalive1;
        private System.Windows.Forms.ComboBox comboTLSCertificate1;
        private System.Windows.Forms.LinkLabel showPassword1;
        private System.Windows.Forms.ComboBox comboTLSLevel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbBrokerPort1;
        private System.Windows.Forms.TextBox tbBrokerHostname1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbUsername3;
        private System.Windows.Forms.TextBox tbPassword3;
        private System.Windows.Forms.TextBox tbClientID3;
        private System.Windows.Forms.TextBox tbKeepalive3;
        private System.Windows.Forms.ComboBox comboTLSCertificate3;
        private System.Windows.Forms.ComboBox comboTLSLevel3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbBrokerPort3;
        private System.Windows.Forms.TextBox tbBrokerHostname3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnManageTLSCertificates;
        private System.Windows.Forms.LinkLabel showPassword3;
        private System.Windows.Forms.LinkLabel showPassword2;
        private System.Windows.Forms.Button btnSetToDefaultsRadio;
        private System.Windows.Forms.Button btnSetToDefaultsNetwork;
        private System.Windows.Forms.Button btnSetToDefaultsPorts;
        private System.Windows.Forms.Button btnSetToDefaultsMQTT;
        private System.Windows.Forms.Button btnSetToDefaultsSparkplug;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox comboQoS1;
        private System.Windows.Forms.ComboBox comboQoS3;
        private System.Windows.Forms.ComboBox comboQoS2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportDevicestoFiletoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSyncClockwithPC;
        private System.Windows.Forms.DateTimePicker dtpClockSelect;
        private System.Windows.Forms.Label lblClockSelect;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label tbClockSource;
        private System.Windows.Forms.Label tbClockLastSet;
        private System.Windows.Forms.Label tbTime;
        private System.Windows.Forms.Label lblClockSource;
        private System.Windows.Forms.Label lblClockLastSet;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnSetToDefaultsMain;
        private System.Windows.Forms.Button btnApplyMain;
        private System.Windows.Forms.Button btnRefreshMain;
        private System.Windows.Forms.Label lblBuildDate;
        private System.Windows.Forms.Label tbBuildDate;
        private System.Windows.Forms.Label lblFWVersion;
        private System.Windows.Forms.Label tbFWVersion;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label tbSerial;
        private System.Windows.Forms.ToolStripMenuItem modbusRegisterRemappingToolStripMenuItem;
        private System.Windows.Forms.Label tbClockLastSetAt;
        private System.Windows.Forms.Label lblClockLastSetAt;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox chkBxAutoRefresh;
        private System.Windows.Forms.GroupBox configBox;
        private System.Windows.Forms.Label configStatus;
        private System.Windows.Forms.ProgressBar configProg;
        private System.Windows.Forms.Button btnConfigure;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStartConfig;
        private System.Windows.Forms.Label lblPacketsPerMinute;
        private System.Windows.Forms.Label tbPacketsPerMinute;
        private System.Windows.Forms.ToolStripMenuItem viewGatewayLogToolStripMenuItem;
        public System.Windows.Forms.SaveFileDialog saveLogCSV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripMenuItem viewGatewayRegistersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openRegisterViewsInSeparateWindowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setConsolePasswordToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblSetModbusID;
        private System.Windows.Forms.Label lblSetName;
        private System.Windows.Forms.TextBox tbSetName;
        protected internal System.Windows.Forms.ComboBox radionetworkbox;
        protected internal System.Windows.Forms.ComboBox radiogroupbox;
        public System.Windows.Forms.ToolStripMenuItem showPort1DebugToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem showPort2DebugToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem showModbusTCPServerDebugToolStripMenuItem;
        private System.Windows.Forms.Button btnShowPort1Debug;
        private System.Windows.Forms.Button btnShowPort2Debug;
        private System.Windows.Forms.Button btnShowModbusTCPServerDebug;
        private System.Windows.Forms.GroupBox SettingsBoxModbusTCPPage;
        private System.Windows.Forms.CheckBox cbModbusTCPEnable;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox StatusBoxModbusTCPPage;
        private System.Windows.Forms.Label tbTotalPduOut;
        private System.Windows.Forms.Label tbTotalPduIn;
        private System.Windows.Forms.Label tbTotalDropped;
        private System.Windows.Forms.Label lblTotalPduOut;
        private System.Windows.Forms.Label lblTotalPduIn;
        private System.Windows.Forms.Label lblTotalDropped;
        private System.Windows.Forms.Label tbTotalClosed;
        private System.Windows.Forms.Label tbTotalConnections;
        private System.Windows.Forms.Label tbActiveConnections;
        private System.Windows.Forms.Label tbServerState;
        private System.Windows.Forms.Label lblTotalClosed;
        private System.Windows.Forms.Label lblTotalConnections;
        private System.Windows.Forms.Label lblActiveConnections;
        private System.Windows.Forms.Label lblMbTCPServerState;
        private System.Windows.Forms.Label tbTotalPduDropped;
        private System.Windows.Forms.Label lblTotalPduDropped;
        private System.Windows.Forms.Label tbTotalPduErr;
        private System.Windows.Forms.Label lblTotalPduErr;
        private System.Windows.Forms.Label tbTotalPduExc;
        private System.Windows.Forms.Label lblTotalPduExc;
        private System.Windows.Forms.TextBox tbDefaultPort;
        private System.Windows.Forms.TextBox tbResponseTimeout;
        private System.Windows.Forms.TextBox tbAdditionalPort;
        private System.Windows.Forms.Button btnSetToDefaultsModbusTCP;
        private System.Windows.Forms.Button btnApplyModbusTCP;
        private System.Windows.Forms.Button btnRefreshModbusTCP;
        private System.Windows.Forms.ToolStripMenuItem factoryResetToolStripMenuItem;
        private System.Windows.Forms.GroupBox WebInterfaceStatus;
        private System.Windows.Forms.ToolStripMenuItem networkMapToolStripMenuItem;
        private System.Windows.Forms.Label tbSparkplugReportCount;
        private System.Windows.Forms.Label lblSparkplugReportCount;
        private System.Windows.Forms.TextBox tbReportInterval;
        private System.Windows.Forms.Label lblReportInterval;
        protected internal System.Windows.Forms.ComboBox cbSetModbusID;
        private System.Windows.Forms.ListView reportedMetrics;
        private System.Windows.Forms.ColumnHeader metric;
        private System.Windows.Forms.ColumnHeader metricValue;
        private System.Windows.Forms.GroupBox reportedMetricsGroupBox;
        private System.Windows.Forms.Button btnUpdateReportedMetrics;
        private System.Windows.Forms.ContextMenuStrip copyMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.Label tbWebInterfaceState;
        private System.Windows.Forms.Label lblWebInterfaceState;
        private System.Windows.Forms.ToolStripMenuItem remoteShutdownSettingsToolStripMenuItem;
        private System.Windows.Forms.Button btnOpenSparkplugMap;
        private System.Windows.Forms.CheckBox cbMQTTEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn device;
        private System.Windows.Forms.DataGridViewTextBoxColumn address;
        private System.Windows.Forms.DataGridViewTextBoxColumn type;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn rssi;
        private System.Windows.Forms.DataGridViewTextBoxColumn battVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn checkin;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxAge;
        private System.Windows.Forms.DataGridViewTextBoxColumn mainFW;
        private System.Windows.Forms.DataGridViewTextBoxColumn radFW;
        private System.Windows.Forms.DataGridViewCheckBoxColumn configure;
        private System.Windows.Forms.GroupBox WebInterfaceSettings;
        private System.Windows.Forms.Label lblWebInterfaceEnabled;
        private System.Windows.Forms.CheckBox cbWebInterfaceEnabled;
        private System.Windows.Forms.Button cleariplist;
        private System.Windows.Forms.Button btnClearIP;
        private System.Windows.Forms.TextBox tbNodeName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem analogOutputModuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digitalOutputModuleToolStripMenuItem;
        private System.Windows.Forms.Label lblPort2RespDelay;
        private System.Windows.Forms.TextBox tbPort2RespDelay;
        private System.Windows.Forms.Label lblPort1RespDelay;
        private System.Windows.Forms.TextBox tbPort1RespDelay;
        private System.Windows.Forms.GroupBox ModbusClientGroupBox;
        private System.Windows.Forms.TextBox tbRespTimeout;
        private System.Windows.Forms.Label lblRespTimeout;
        private System.Windows.Forms.Label lblReqDelay;
        private System.Windows.Forms.Label lblPollingInterval;
        private System.Windows.Forms.TextBox tbPollingInterval;
        private System.Windows.Forms.TextBox tbReqDelay;
        private System.Windows.Forms.Button btnOpenModbusPollingList;
        private System.Windows.Forms.Button btnRunModbusPolling;
        private System.Windows.Forms.ListView modbusClientRegisters;
        private System.Windows.Forms.ColumnHeader reg_name;
        private System.Windows.Forms.ColumnHeader modbus_id;
        private System.Windows.Forms.ColumnHeader reg_type;
        private System.Windows.Forms.ColumnHeader reg_addr;
        private System.Windows.Forms.ColumnHeader reg_value;
        private System.Windows.Forms.TabPage EtherNetIPTab;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label Class1ConnectionsEIP;
        private System.Windows.Forms.Label tbAdapterState;
        private System.Windows.Forms.Label lblClass1ConnectionsEIP;
        private System.Windows.Forms.Label lblAdapterState;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox cbAdpaterEnabled;
        private System.Windows.Forms.Label lblAdapterEnabled;
        private System.Windows.Forms.Button btnApplyEIP;
        private System.Windows.Forms.Button btnRefreshEIP;
        private System.Windows.Forms.Button btnSetToDefaultsEIP;
        private System.Windows.Forms.Button btnOpenEtherNetIPMapping;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ListView t2o_instance_list;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView o2t_instance_list;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label lblInputAssembly;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label Class3ConnectionsEIP;
        private System.Windows.Forms.Label lblClass3ConnectionsEIP;
        private System.Windows.Forms.TextBox tbServer;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox cbModbusTCPClientEnable;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox ModbusTCPClientGroupBox;
        private System.Windows.Forms.ListView modbusTCPClientRegisters;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Button btnRunModbusPollingTCP;
        private System.Windows.Forms.Button btnOpenModbusPollingListTCP;
        private System.Windows.Forms.TextBox tbPollingIntervalTCP;
        private System.Windows.Forms.TextBox tbReqDelayTCP;
        private System.Windows.Forms.Label lblRespTimeoutTCP;
        private System.Windows.Forms.Label lblReqDelayTCP;
        private System.Windows.Forms.Label lblPollingIntervalTCP;
        private System.Windows.Forms.TextBox tbRespTimeoutTCP;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Button btnShowModbusTCPClientDebug;
        public System.Windows.Forms.ToolStripMenuItem showModbusTCPClientDebugToolStripMenuItem;
        private System.Windows.Forms.Label lblPublishAllMetrics;
        private System.Windows.Forms.Panel publishModePanel;
        private System.Windows.Forms.RadioButton rbPublishAllMetrics;
        private System.Windows.Forms.RadioButton rbPublishChangedMetrics;
        private System.Windows.Forms.ToolStripMenuItem applicationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unlockApplicationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wellControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aGAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contractToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forceTimeoutToolStripMenuItem;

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

        #region GUI events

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
        #endregion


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
