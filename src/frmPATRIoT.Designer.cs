namespace SyreMex
{
    partial class frmPATRIoT
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT));
            this.gwmenustrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDevicestoFiletoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modbusRegisterRemappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteShutdownSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.analogOutputModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitalOutputModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setConsolePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewGatewayLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewGatewayRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPort1DebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPort2DebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showModbusTCPServerDebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showModbusTCPClientDebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forceTimeoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateGatewayFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockApplicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wellControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aGAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openRegisterViewsInSeparateWindowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsDeviceManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fenleTecWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLogCSV = new System.Windows.Forms.SaveFileDialog();
            this.gwcomBox = new System.Windows.Forms.GroupBox();
            this.gwconnectionTypePanel = new System.Windows.Forms.Panel();
            this.rbUSBConnection = new System.Windows.Forms.RadioButton();
            this.rbTCPConnection = new System.Windows.Forms.RadioButton();
            this.comList = new System.Windows.Forms.ComboBox();
            this.gwrefreshButton = new System.Windows.Forms.Button();
            this.btnClearIP = new System.Windows.Forms.Button();
            this.cbShowAllCOMPorts = new System.Windows.Forms.CheckBox();
            this.cleariplist = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOffline = new System.Windows.Forms.Button();
            this.gwcomStatus = new System.Windows.Forms.Label();
            this.systemStatusBox = new System.Windows.Forms.GroupBox();
            this.lblSystemStatusFirmware = new System.Windows.Forms.Label();
            this.SystemStatusFirmware = new System.Windows.Forms.Label();
            this.lblSystemStatusTime = new System.Windows.Forms.Label();
            this.tbSystemStatusTime = new System.Windows.Forms.Label();
            this.lblSystemStatusSystemUptime = new System.Windows.Forms.Label();
            this.SystemStatusUptime = new System.Windows.Forms.Label();
            this.lblSystemStatusVoltage = new System.Windows.Forms.Label();
            this.tbSystemStatusVoltage = new System.Windows.Forms.Label();
            this.updateAvailable = new System.Windows.Forms.Label();
            this.networkStatusBox = new System.Windows.Forms.GroupBox();
            this.lblNetworkState = new System.Windows.Forms.Label();
            this.NetworkState = new System.Windows.Forms.Label();
            this.lblNetworkStsNetworkInterface = new System.Windows.Forms.Label();
            this.NetworkInterfaceStatus = new System.Windows.Forms.Label();
            this.lblNetworkStsMACAddress = new System.Windows.Forms.Label();
            this.MacAddrStatus = new System.Windows.Forms.Label();
            this.lblNetworkStsHostname = new System.Windows.Forms.Label();
            this.HostnameStatus = new System.Windows.Forms.Label();
            this.lblNetworkStsIPAddress = new System.Windows.Forms.Label();
            this.IPAddrStatus = new System.Windows.Forms.Label();
            this.lblNetworkStsSubnetMask = new System.Windows.Forms.Label();
            this.SubnetStatus = new System.Windows.Forms.Label();
            this.lblNetworkStsDefaultGateway = new System.Windows.Forms.Label();
            this.DefaultGatewayStatus = new System.Windows.Forms.Label();
            this.radioStatusBox = new System.Windows.Forms.GroupBox();
            this.lblRadioStatusDetected = new System.Windows.Forms.Label();
            this.RadioStatusDetected = new System.Windows.Forms.Label();
            this.lblRadioStatusFirmware = new System.Windows.Forms.Label();
            this.RadioStatusFirmware = new System.Windows.Forms.Label();
            this.lblRadioStatusPPM = new System.Windows.Forms.Label();
            this.RadioStatusPPM = new System.Windows.Forms.Label();
            this.lblRadioStatusConnectedNodes = new System.Windows.Forms.Label();
            this.RadioStatusConnectedNodes = new System.Windows.Forms.Label();
            this.btnRefreshStatus = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.InfoTab = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblSetName = new System.Windows.Forms.Label();
            this.tbSetName = new System.Windows.Forms.TextBox();
            this.lblSetModbusID = new System.Windows.Forms.Label();
            this.cbSetModbusID = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblClockSelect = new System.Windows.Forms.Label();
            this.dtpClockSelect = new System.Windows.Forms.DateTimePicker();
            this.btnSyncClockwithPC = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.tbSerial = new System.Windows.Forms.Label();
            this.lblFWVersion = new System.Windows.Forms.Label();
            this.tbFWVersion = new System.Windows.Forms.Label();
            this.lblBuildDate = new System.Windows.Forms.Label();
            this.tbBuildDate = new System.Windows.Forms.Label();
            this.DeviceHealthGroupBox = new System.Windows.Forms.GroupBox();
            this.lblSupplyVoltage = new System.Windows.Forms.Label();
            this.tbSupplyVoltage = new System.Windows.Forms.Label();
            this.lblUptime = new System.Windows.Forms.Label();
            this.tbUptime = new System.Windows.Forms.Label();
            this.lblLastReboot = new System.Windows.Forms.Label();
            this.tbLastReboot = new System.Windows.Forms.Label();
            this.lblPoweredOnTime = new System.Windows.Forms.Label();
            this.tbPoweredOnTime = new System.Windows.Forms.Label();
            this.lblLastPoweredOn = new System.Windows.Forms.Label();
            this.tbLastPoweredOn = new System.Windows.Forms.Label();
            this.lblPacketsPerMinute = new System.Windows.Forms.Label();
            this.tbPacketsPerMinute = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.Label();
            this.lblClockSource = new System.Windows.Forms.Label();
            this.tbClockSource = new System.Windows.Forms.Label();
            this.lblClockLastSet = new System.Windows.Forms.Label();
            this.tbClockLastSet = new System.Windows.Forms.Label();
            this.lblClockLastSetAt = new System.Windows.Forms.Label();
            this.tbClockLastSetAt = new System.Windows.Forms.Label();
            this.btnSetToDefaultsMain = new System.Windows.Forms.Button();
            this.btnRefreshMain = new System.Windows.Forms.Button();
            this.btnApplyMain = new System.Windows.Forms.Button();
            this.RadioSettingsTab = new System.Windows.Forms.TabPage();
            this.RadioGeneralGroupBox = new System.Windows.Forms.GroupBox();
            this.lblRadioDetected = new System.Windows.Forms.Label();
            this.RadioModuleDetected = new System.Windows.Forms.Label();
            this.lblRadioFirmware = new System.Windows.Forms.Label();
            this.RadioFirmware = new System.Windows.Forms.Label();
            this.lblRadioNodeAddress = new System.Windows.Forms.Label();
            this.RadioNodeAddress = new System.Windows.Forms.Label();
            this.lblRadioNetwork = new System.Windows.Forms.Label();
            this.radionetworkbox = new System.Windows.Forms.ComboBox();
            this.lblRadioNetworkGroup = new System.Windows.Forms.Label();
            this.radiogroupbox = new System.Windows.Forms.ComboBox();
            this.lblRadioEnableEncryption = new System.Windows.Forms.Label();
            this.cbRadioEncryption = new System.Windows.Forms.CheckBox();
            this.lblRadioCorpateID = new System.Windows.Forms.Label();
            this.tbRadioCorporateID = new System.Windows.Forms.TextBox();
            this.lblRadioWriteOnlyEncryption = new System.Windows.Forms.Label();
            this.cbRadioWriteOnlyEncryption = new System.Windows.Forms.CheckBox();
            this.lblRadioEncryptionKey = new System.Windows.Forms.Label();
            this.tbRadioEncryptionKey = new System.Windows.Forms.TextBox();
            this.btnSetToDefaultsRadio = new System.Windows.Forms.Button();
            this.btnRefreshRadio = new System.Windows.Forms.Button();
            this.btnApplyRadio = new System.Windows.Forms.Button();
            this.RadioNodesTab = new System.Windows.Forms.TabPage();
            this.deviceList = new System.Windows.Forms.DataGridView();
            this.device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rssi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.battVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainFW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radFW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.configure = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnRefreshList = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.chkBxAutoRefresh = new System.Windows.Forms.CheckBox();
            this.configBox = new System.Windows.Forms.GroupBox();
            this.configStatus = new System.Windows.Forms.Label();
            this.configProg = new System.Windows.Forms.ProgressBar();
            this.btnStartConfig = new System.Windows.Forms.Button();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.NetworkTab = new System.Windows.Forms.TabPage();
            this.StatusBoxNetPage = new System.Windows.Forms.GroupBox();
            this.lblNetInterfaceStatusNetPage = new System.Windows.Forms.Label();
            this.NetworkInterfaceStatusNetTab = new System.Windows.Forms.Label();
            this.lblMacAddrStatusNetPage = new System.Windows.Forms.Label();
            this.MacAddrStatusNetTab = new System.Windows.Forms.Label();
            this.lblHostnameStatusNetPage = new System.Windows.Forms.Label();
            this.HostnameStatusNetTab = new System.Windows.Forms.Label();
            this.lblAddressTypeStatusNetPage = new System.Windows.Forms.Label();
            this.AddrTypeStatusNetTab = new System.Windows.Forms.Label();
            this.lblIPAddrStatusNetPage = new System.Windows.Forms.Label();
            this.IPAddrStatusNetTab = new System.Windows.Forms.Label();
            this.lblSubnetStatusNetPage = new System.Windows.Forms.Label();
            this.SubnetStatusNetTab = new System.Windows.Forms.Label();
            this.lblDefaultGatewayStatusNetPage = new System.Windows.Forms.Label();
            this.DefaultGatewayStatusNetTab = new System.Windows.Forms.Label();
            this.lblDNS1StatusStatusNetPage = new System.Windows.Forms.Label();
            this.DNS1StatusNetTab = new System.Windows.Forms.Label();
            this.lblDNS2StatusStatusNetPage = new System.Windows.Forms.Label();
            this.DNS2StatusNetTab = new System.Windows.Forms.Label();
            this.NTPStatusNetPage = new System.Windows.Forms.GroupBox();
            this.lblNetPageTime = new System.Windows.Forms.Label();
            this.tbTimeNetworkTab = new System.Windows.Forms.Label();
            this.lblLastNTPSync = new System.Windows.Forms.Label();
            this.tbLastNTPSync = new System.Windows.Forms.Label();
            this.lblLastNTPSyncAt = new System.Windows.Forms.Label();
            this.tbLastNTPSyncAt = new System.Windows.Forms.Label();
            this.lblNextNTPSync = new System.Windows.Forms.Label();
            this.tbNextNTPSync = new System.Windows.Forms.Label();
            this.lblNextNTPSyncAt = new System.Windows.Forms.Label();
            this.tbNextNTPSyncAt = new System.Windows.Forms.Label();
            this.WebInterfaceStatus = new System.Windows.Forms.GroupBox();
            this.lblWebInterfaceState = new System.Windows.Forms.Label();
            this.tbWebInterfaceState = new System.Windows.Forms.Label();
            this.ApplyAfterRebootBoxNetPage = new System.Windows.Forms.GroupBox();
            this.lblNewNetworking = new System.Windows.Forms.Label();
            this.cbNewNetworking = new System.Windows.Forms.CheckBox();
            this.lblDHCPNetShow = new System.Windows.Forms.Label();
            this.cbNewDHCP = new System.Windows.Forms.CheckBox();
            this.lblGWAddrNetShow = new System.Windows.Forms.Label();
            this.tbNewIPAddress = new System.Windows.Forms.TextBox();
            this.lblSubnetNetShow = new System.Windows.Forms.Label();
            this.tbNewSubnet = new System.Windows.Forms.TextBox();
            this.lblNewDefaultGateway = new System.Windows.Forms.Label();
            this.tbNewDefaultGateway = new System.Windows.Forms.TextBox();
            this.lblDNS1NetShow = new System.Windows.Forms.Label();
            this.tbNewDNS1 = new System.Windows.Forms.TextBox();
            this.lblDNS1Show = new System.Windows.Forms.Label();
            this.tbNewDNS2 = new System.Windows.Forms.TextBox();
            this.NTPSettingsNetPage = new System.Windows.Forms.GroupBox();
            this.lblNTPEnable = new System.Windows.Forms.Label();
            this.cbNTPEnable = new System.Windows.Forms.CheckBox();
            this.lblNTPServer1 = new System.Windows.Forms.Label();
            this.tbNTPServer1 = new System.Windows.Forms.TextBox();
            this.lblNTPServer2 = new System.Windows.Forms.Label();
            this.tbNTPServer2 = new System.Windows.Forms.TextBox();
            this.lblNTPSyncInterval = new System.Windows.Forms.Label();
            this.tbNTPSyncInterval = new System.Windows.Forms.TextBox();
            this.btnNTPSyncNow = new System.Windows.Forms.Button();
            this.WebInterfaceSettings = new System.Windows.Forms.GroupBox();
            this.lblWebInterfaceEnabled = new System.Windows.Forms.Label();
            this.cbWebInterfaceEnabled = new System.Windows.Forms.CheckBox();
            this.btnSetToDefaultsNetwork = new System.Windows.Forms.Button();
            this.btnRefreshNetwork = new System.Windows.Forms.Button();
            this.btnApplyNetwork = new System.Windows.Forms.Button();
            this.SerialPortsTab = new System.Windows.Forms.TabPage();
            this.Port1GroupBox = new System.Windows.Forms.GroupBox();
            this.lblPort1Enabled = new System.Windows.Forms.Label();
            this.cbPort1Enable = new System.Windows.Forms.CheckBox();
            this.lblPort1Protocol = new System.Windows.Forms.Label();
            this.comboPort1Protocol = new System.Windows.Forms.ComboBox();
            this.lblPort1Mode = new System.Windows.Forms.Label();
            this.comboPort1Mode = new System.Windows.Forms.ComboBox();
            this.lblPort1BaudRate = new System.Windows.Forms.Label();
            this.comboPort1BaudRate = new System.Windows.Forms.ComboBox();
            this.lblPort1UART = new System.Windows.Forms.Label();
            this.comboPort1UART = new System.Windows.Forms.ComboBox();
            this.lblPort1RespDelay = new System.Windows.Forms.Label();
            this.tbPort1RespDelay = new System.Windows.Forms.TextBox();
            this.btnShowPort1Debug = new System.Windows.Forms.Button();
            this.Port2GroupBox = new System.Windows.Forms.GroupBox();
            this.lblPort2Enable = new System.Windows.Forms.Label();
            this.cbPort2Enable = new System.Windows.Forms.CheckBox();
            this.lblPort2Protocol = new System.Windows.Forms.Label();
            this.comboPort2Protocol = new System.Windows.Forms.ComboBox();
            this.lblPort2Mode = new System.Windows.Forms.Label();
            this.comboPort2Mode = new System.Windows.Forms.ComboBox();
            this.lblPort2BaudRate = new System.Windows.Forms.Label();
            this.comboPort2BaudRate = new System.Windows.Forms.ComboBox();
            this.lblPort2UART = new System.Windows.Forms.Label();
            this.comboPort2UART = new System.Windows.Forms.ComboBox();
            this.lblPort2RespDelay = new System.Windows.Forms.Label();
            this.tbPort2RespDelay = new System.Windows.Forms.TextBox();
            this.btnShowPort2Debug = new System.Windows.Forms.Button();
            this.ModbusClientGroupBox = new System.Windows.Forms.GroupBox();
            this.lblPollingInterval = new System.Windows.Forms.Label();
            this.tbPollingInterval = new System.Windows.Forms.TextBox();
            this.lblReqDelay = new System.Windows.Forms.Label();
            this.tbReqDelay = new System.Windows.Forms.TextBox();
            this.lblRespTimeout = new System.Windows.Forms.Label();
            this.tbRespTimeout = new System.Windows.Forms.TextBox();
            this.btnOpenModbusPollingList = new System.Windows.Forms.Button();
            this.btnRunModbusPolling = new System.Windows.Forms.Button();
            this.modbusClientRegisters = new System.Windows.Forms.ListView();
            this.reg_name = new System.Windows.Forms.ColumnHeader();
            this.modbus_id = new System.Windows.Forms.ColumnHeader();
            this.reg_addr = new System.Windows.Forms.ColumnHeader();
            this.reg_type = new System.Windows.Forms.ColumnHeader();
            this.reg_value = new System.Windows.Forms.ColumnHeader();
            this.btnSetToDefaultsPorts = new System.Windows.Forms.Button();
            this.btnRefreshPorts = new System.Windows.Forms.Button();
            this.btnApplyPorts = new System.Windows.Forms.Button();
            this.ModbusTCPTab = new System.Windows.Forms.TabPage();
            this.SettingsBoxModbusTCPPage = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cbModbusTCPEnable = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tbDefaultPort = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tbAdditionalPort = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tbResponseTimeout = new System.Windows.Forms.TextBox();
            this.btnShowModbusTCPServerDebug = new System.Windows.Forms.Button();
            this.StatusBoxModbusTCPPage = new System.Windows.Forms.GroupBox();
            this.lblMbTCPServerState = new System.Windows.Forms.Label();
            this.tbServerState = new System.Windows.Forms.Label();
            this.lblActiveConnections = new System.Windows.Forms.Label();
            this.tbActiveConnections = new System.Windows.Forms.Label();
            this.lblTotalConnections = new System.Windows.Forms.Label();
            this.tbTotalConnections = new System.Windows.Forms.Label();
            this.lblTotalClosed = new System.Windows.Forms.Label();
            this.tbTotalClosed = new System.Windows.Forms.Label();
            this.lblTotalDropped = new System.Windows.Forms.Label();
            this.tbTotalDropped = new System.Windows.Forms.Label();
            this.lblTotalPduIn = new System.Windows.Forms.Label();
            this.tbTotalPduIn = new System.Windows.Forms.Label();
            this.lblTotalPduOut = new System.Windows.Forms.Label();
            this.tbTotalPduOut = new System.Windows.Forms.Label();
            this.lblTotalPduExc = new System.Windows.Forms.Label();
            this.tbTotalPduExc = new System.Windows.Forms.Label();
            this.lblTotalPduErr = new System.Windows.Forms.Label();
            this.tbTotalPduErr = new System.Windows.Forms.Label();
            this.lblTotalPduDropped = new System.Windows.Forms.Label();
            this.tbTotalPduDropped = new System.Windows.Forms.Label();
            this.ModbusTCPClientGroupBox = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbModbusTCPClientEnable = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.lblPollingIntervalTCP = new System.Windows.Forms.Label();
            this.tbPollingIntervalTCP = new System.Windows.Forms.TextBox();
            this.lblReqDelayTCP = new System.Windows.Forms.Label();
            this.tbReqDelayTCP = new System.Windows.Forms.TextBox();
            this.lblRespTimeoutTCP = new System.Windows.Forms.Label();
            this.tbRespTimeoutTCP = new System.Windows.Forms.TextBox();
            this.btnOpenModbusPollingListTCP = new System.Windows.Forms.Button();
            this.btnRunModbusPollingTCP = new System.Windows.Forms.Button();
            this.btnShowModbusTCPClientDebug = new System.Windows.Forms.Button();
            this.modbusTCPClientRegisters = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.btnSetToDefaultsModbusTCP = new System.Windows.Forms.Button();
            this.btnRefreshModbusTCP = new System.Windows.Forms.Button();
            this.btnApplyModbusTCP = new System.Windows.Forms.Button();
            this.MQTTTab = new System.Windows.Forms.TabPage();
            this.cbMQTTEnable = new System.Windows.Forms.CheckBox();
            this.lblCloudService = new System.Windows.Forms.Label();
            this.rbFenleTecCloud = new System.Windows.Forms.RadioButton();
            this.rbCustomCloud = new System.Windows.Forms.RadioButton();
            this.btnManageTLSCertificates = new System.Windows.Forms.Button();
            this.SettingsBoxMQTTPage = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbBrokerHostname1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBrokerPort1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbUsername1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbPassword1 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbClientID1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbKeepalive1 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.comboQoS1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboTLSLevel1 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboTLSCertificate1 = new System.Windows.Forms.ComboBox();
            this.showPassword1 = new System.Windows.Forms.LinkLabel();
            this.SettingsBox2MQTTPage = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbBrokerHostname2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbBrokerPort2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbUsername2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbPassword2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbClientID2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbKeepalive2 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.comboQoS2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboTLSLevel2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboTLSCertificate2 = new System.Windows.Forms.ComboBox();
            this.showPassword2 = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.GroupBox SettingsBox3MQTTPage = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbBrokerHostname3 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbBrokerPort3 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbUsername3 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbPassword3 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbClientID3 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbKeepalive3 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.comboQoS3 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.comboTLSLevel3 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboTLSCertificate3 = new System.Windows.Forms.ComboBox();
            this.showPassword3 = new System.Windows.Forms.LinkLabel();
            this.StatusBoxMQTTPage = new System.Windows.Forms.GroupBox();
            this.lblMQTTState = new System.Windows.Forms.Label();
            this.tbMQTTState = new System.Windows.Forms.Label();
            this.lblBrokerHostname = new System.Windows.Forms.Label();
            this.tbBrokerHostname = new System.Windows.Forms.Label();
            this.lblBrokerAddress = new System.Windows.Forms.Label();
            this.tbBrokerAddress = new System.Windows.Forms.Label();
            this.lblTLSEncryption = new System.Windows.Forms.Label();
            this.tbTLSEncryption = new System.Windows.Forms.Label();
            this.lblTLSCertificate = new System.Windows.Forms.Label();
            this.tbTLSCertificate = new System.Windows.Forms.Label();
            this.lblQoS = new System.Windows.Forms.Label();
            this.tbQoS = new System.Windows.Forms.Label();
            this.lblKeepalive = new System.Windows.Forms.Label();
            this.tbKeepalive = new System.Windows.Forms.Label();
            this.btnReconnectMQTT = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnSetToDefaultsMQTT = new System.Windows.Forms.Button();
            this.btnRefreshMQTT = new System.Windows.Forms.Button();
            this.btnApplyMQTT = new System.Windows.Forms.Button();
            this.SparkplugTab = new System.Windows.Forms.TabPage();
            this.SettingsBoxSparkplugPage = new System.Windows.Forms.GroupBox();
            this.lblGroupID = new System.Windows.Forms.Label();
            this.tbGroupID = new System.Windows.Forms.TextBox();
            this.lblEdgeNodeID = new System.Windows.Forms.Label();
            this.tbEdgeNodeID = new System.Windows.Forms.TextBox();
            this.lblRequireServerState = new System.Windows.Forms.Label();
            this.cbRequireServerState = new System.Windows.Forms.CheckBox();
            this.lblPrimaryHostIDList = new System.Windows.Forms.Label();
            this.tbPrimaryHostIDList = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNodeName = new System.Windows.Forms.TextBox();
            this.lblReportInterval = new System.Windows.Forms.Label();
            this.tbReportInterval = new System.Windows.Forms.TextBox();
            this.lblPublishAllMetrics = new System.Windows.Forms.Label();
            this.publishModePanel = new System.Windows.Forms.Panel();
            this.rbPublishAllMetrics = new System.Windows.Forms.RadioButton();
            this.rbPublishChangedMetrics = new System.Windows.Forms.RadioButton();
            this.groupIDHelpLink = new System.Windows.Forms.LinkLabel();
            this.edgeNodeIDHelpLink = new System.Windows.Forms.LinkLabel();
            this.requireServerStateHelpLink = new System.Windows.Forms.LinkLabel();
            this.sparkplugSpecificationLink = new System.Windows.Forms.LinkLabel();
            this.btnOpenSparkplugMap = new System.Windows.Forms.Button();
            this.StatusBoxSparkplugPage = new System.Windows.Forms.GroupBox();
            this.lblSparkplugServerState = new System.Windows.Forms.Label();
            this.tbSparkplugServerState = new System.Windows.Forms.Label();
            this.lblSparkplugServerHostID = new System.Windows.Forms.Label();
            this.tbSparkplugServerHostID = new System.Windows.Forms.Label();
            this.lblSparkplugNamespace = new System.Windows.Forms.Label();
            this.tbSparkplugNamespace = new System.Windows.Forms.Label();
            this.lblSparkplugGroupID = new System.Windows.Forms.Label();
            this.tbSparkplugGroupID = new System.Windows.Forms.Label();
            this.lblSparkplugEdgeNodeID = new System.Windows.Forms.Label();
            this.tbSparkplugEdgeNodeID = new System.Windows.Forms.Label();
            this.lblSparkplugBDSequence = new System.Windows.Forms.Label();
            this.tbSparkplugBDSequence = new System.Windows.Forms.Label();
            this.lblSparkplugPublishSequence = new System.Windows.Forms.Label();
            this.tbSparkplugPublishSequence = new System.Windows.Forms.Label();
            this.lblSparkplugReportCount = new System.Windows.Forms.Label();
            this.tbSparkplugReportCount = new System.Windows.Forms.Label();
            this.reportedMetricsGroupBox = new System.Windows.Forms.GroupBox();
            this.reportedMetrics = new System.Windows.Forms.ListView();
            this.metric = new System.Windows.Forms.ColumnHeader();
            this.metricValue = new System.Windows.Forms.ColumnHeader();
            this.btnUpdateReportedMetrics = new System.Windows.Forms.Button();
            this.btnSetToDefaultsSparkplug = new System.Windows.Forms.Button();
            this.btnRefreshSparkplug = new System.Windows.Forms.Button();
            this.btnApplySparkplug = new System.Windows.Forms.Button();
            this.IOTab = new System.Windows.Forms.TabPage();
            this.StatusBoxIOPage = new System.Windows.Forms.GroupBox();
            this.lblDIN1 = new System.Windows.Forms.Label();
            this.DIN1 = new System.Windows.Forms.Label();
            this.lblDIN2 = new System.Windows.Forms.Label();
            this.DIN2 = new System.Windows.Forms.Label();
            this.lblDOUT1 = new System.Windows.Forms.Label();
            this.DOUT1 = new System.Windows.Forms.Label();
            this.lblDOUT2 = new System.Windows.Forms.Label();
            this.DOUT2 = new System.Windows.Forms.Label();
            this.EditDOUTBoxIOPage = new System.Windows.Forms.GroupBox();
            this.lblDOUT1Edit = new System.Windows.Forms.Label();
            this.lblDOUT2Edit = new System.Windows.Forms.Label();
            this.setDOUT1Panel = new System.Windows.Forms.Panel();
            this.rbDOUT1Open = new System.Windows.Forms.RadioButton();
            this.rbDOUT1Closed = new System.Windows.Forms.RadioButton();
            this.setDOUT2Panel = new System.Windows.Forms.Panel();
            this.rbDOUT2Open = new System.Windows.Forms.RadioButton();
            this.rbDOUT2Closed = new System.Windows.Forms.RadioButton();
            this.btnRefreshIO = new System.Windows.Forms.Button();
            this.btnApplyIO = new System.Windows.Forms.Button();
            this.BluetoothTab = new System.Windows.Forms.TabPage();
            this.BluetoothGroupBox = new System.Windows.Forms.GroupBox();
            this.lblBluetoothEnabled = new System.Windows.Forms.Label();
            this.cbBluetoothEnabled = new System.Windows.Forms.CheckBox();
            this.lblBluetoothModule = new System.Windows.Forms.Label();
            this.BluetoothModule = new System.Windows.Forms.Label();
            this.lblBluetoothVersion = new System.Windows.Forms.Label();
            this.BluetoothVersion = new System.Windows.Forms.Label();
            this.lblBluetoothName = new System.Windows.Forms.Label();
            this.BluetoothName = new System.Windows.Forms.Label();
            this.lblBluetoothStatus = new System.Windows.Forms.Label();
            this.BluetoothStatus = new System.Windows.Forms.Label();
            this.btnRefreshBluetooth = new System.Windows.Forms.Button();
            this.btnApplyBluetooth = new System.Windows.Forms.Button();
            this.EtherNetIPTab = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblAdapterState = new System.Windows.Forms.Label();
            this.tbAdapterState = new System.Windows.Forms.Label();
            this.lblClass1ConnectionsEIP = new System.Windows.Forms.Label();
            this.Class1ConnectionsEIP = new System.Windows.Forms.Label();
            this.lblClass3ConnectionsEIP = new System.Windows.Forms.Label();
            this.Class3ConnectionsEIP = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblAdapterEnabled = new System.Windows.Forms.Label();
            this.cbAdpaterEnabled = new System.Windows.Forms.CheckBox();
            this.btnOpenEtherNetIPMapping = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblInputAssembly = new System.Windows.Forms.Label();
            this.t2o_instance_list = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.o2t_instance_list = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.btnSetToDefaultsEIP = new System.Windows.Forms.Button();
            this.btnRefreshEIP = new System.Windows.Forms.Button();
            this.btnApplyEIP = new System.Windows.Forms.Button();
            this.gwmenustrip.SuspendLayout();
            this.copyMenuStrip.SuspendLayout();
            this.gwcomBox.SuspendLayout();
            this.gwconnectionTypePanel.SuspendLayout();
            this.systemStatusBox.SuspendLayout();
            this.networkStatusBox.SuspendLayout();
            this.radioStatusBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.InfoTab.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.DeviceHealthGroupBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.RadioSettingsTab.SuspendLayout();
            this.RadioGeneralGroupBox.SuspendLayout();
            this.RadioNodesTab.SuspendLayout();
            this.configBox.SuspendLayout();
            this.NetworkTab.SuspendLayout();
            this.StatusBoxNetPage.SuspendLayout();
            this.NTPStatusNetPage.SuspendLayout();
            this.WebInterfaceStatus.SuspendLayout();
            this.ApplyAfterRebootBoxNetPage.SuspendLayout();
            this.NTPSettingsNetPage.SuspendLayout();
            this.WebInterfaceSettings.SuspendLayout();
            this.SerialPortsTab.SuspendLayout();
            this.Port1GroupBox.SuspendLayout();
            this.Port2GroupBox.SuspendLayout();
            this.ModbusClientGroupBox.SuspendLayout();
            this.ModbusTCPTab.SuspendLayout();
            this.SettingsBoxModbusTCPPage.SuspendLayout();
            this.StatusBoxModbusTCPPage.SuspendLayout();
            this.ModbusTCPClientGroupBox.SuspendLayout();
            this.MQTTTab.SuspendLayout();
            this.SettingsBoxMQTTPage.SuspendLayout();
            this.SettingsBox2MQTTPage.SuspendLayout();
            SettingsBox3MQTTPage.SuspendLayout();
            this.StatusBoxMQTTPage.SuspendLayout();
            this.SparkplugTab.SuspendLayout();
            this.SettingsBoxSparkplugPage.SuspendLayout();
            this.publishModePanel.SuspendLayout();
            this.StatusBoxSparkplugPage.SuspendLayout();
            this.reportedMetricsGroupBox.SuspendLayout();
            this.IOTab.SuspendLayout();
            this.StatusBoxIOPage.SuspendLayout();
            this.EditDOUTBoxIOPage.SuspendLayout();
            this.setDOUT1Panel.SuspendLayout();
            this.setDOUT2Panel.SuspendLayout();
            this.BluetoothTab.SuspendLayout();
            this.BluetoothGroupBox.SuspendLayout();
            this.EtherNetIPTab.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceList)).BeginInit();
            this.SuspendLayout();
            // 
            // gwmenustrip
            // 
            this.gwmenustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.updatesToolStripMenuItem,
            this.applicationsToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.gwmenustrip.Location = new System.Drawing.Point(0, 0);
            this.gwmenustrip.Name = "gwmenustrip";
            this.gwmenustrip.Size = new System.Drawing.Size(1190, 24);
            this.gwmenustrip.TabIndex = 0;
            this.gwmenustrip.Text = "gwmenustrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportDevicestoFiletoolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(70, 22);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem1,
            this.modbusRegisterRemappingToolStripMenuItem,
            this.remoteShutdownSettingsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.setConsolePasswordToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.terminalToolStripMenuItem,
            this.networkMapToolStripMenuItem,
            this.viewGatewayLogToolStripMenuItem,
            this.viewGatewayRegistersToolStripMenuItem,
            this.showPort1DebugToolStripMenuItem,
            this.showPort2DebugToolStripMenuItem,
            this.showModbusTCPServerDebugToolStripMenuItem,
            this.showModbusTCPClientDebugToolStripMenuItem,
            this.rebootToolStripMenuItem,
            this.factoryResetToolStripMenuItem,
            this.forceTimeoutToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(77, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // updatesToolStripMenuItem
            // 
            this.updatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateGatewayFirmwareToolStripMenuItem});
            this.updatesToolStripMenuItem.Name = "updatesToolStripMenuItem";
            this.updatesToolStripMenuItem.Size = new System.Drawing.Size(89, 22);
            this.updatesToolStripMenuItem.Text = "Updates";
            // 
            // applicationsToolStripMenuItem
            // 
            this.applicationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unlockApplicationsToolStripMenuItem,
            this.wellControlToolStripMenuItem,
            this.aGAToolStripMenuItem,
            this.contractToolStripMenuItem});
            this.applicationsToolStripMenuItem.Name = "applicationsToolStripMenuItem";
            this.applicationsToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.applicationsToolStripMenuItem.Text = "Applications";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openRegisterViewsInSeparateWindowsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(89, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowsDeviceManagerToolStripMenuItem,
            this.fenleTecWebsiteToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(70, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // exportDevicestoFiletoolStripMenuItem
            // 
            this.exportDevicestoFiletoolStripMenuItem.Name = "exportDevicestoFiletoolStripMenuItem";
            this.exportDevicestoFiletoolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.exportDevicestoFiletoolStripMenuItem.Text = "Export Devices to File...";
            this.exportDevicestoFiletoolStripMenuItem.Click += new System.EventHandler(this.exportDevicesToFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(70, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSettingsFromFileToolStripMenuItem,
            this.saveSettingsToFileToolStripMenuItem});
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(126, 22);
            this.settingsToolStripMenuItem1.Text = "Settings File";
            // 
            // loadSettingsFromFileToolStripMenuItem
            // 
            this.loadSettingsFromFileToolStripMenuItem.Name = "loadSettingsFromFileToolStripMenuItem";
            this.loadSettingsFromFileToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.loadSettingsFromFileToolStripMenuItem.Text = "Load Settings from File...";
            this.loadSettingsFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsFromFileToolStripMenuItem_Click);
            // 
            // saveSettingsToFileToolStripMenuItem
            // 
            this.saveSettingsToFileToolStripMenuItem.Name = "saveSettingsToFileToolStripMenuItem";
            this.saveSettingsToFileToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.saveSettingsToFileToolStripMenuItem.Text = "Save Settings to File...";
            this.saveSettingsToFileToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToFileToolStripMenuItem_Click);
            // 
            // modbusRegisterRemappingToolStripMenuItem
            // 
            this.modbusRegisterRemappingToolStripMenuItem.Name = "modbusRegisterRemappingToolStripMenuItem";
            this.modbusRegisterRemappingToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.modbusRegisterRemappingToolStripMenuItem.Text = "Modbus Register Remapping...";
            this.modbusRegisterRemappingToolStripMenuItem.Click += new System.EventHandler(this.modbusRegisterRemappingToolStripMenuItem_Click);
            // 
            // remoteShutdownSettingsToolStripMenuItem
            // 
            this.remoteShutdownSettingsToolStripMenuItem.Name = "remoteShutdownSettingsToolStripMenuItem";
            this.remoteShutdownSettingsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.remoteShutdownSettingsToolStripMenuItem.Text = "Remote Shutdown Settings...";
            this.remoteShutdownSettingsToolStripMenuItem.Click += new System.EventHandler(this.remoteShutdownSettingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analogOutputModuleToolStripMenuItem,
            this.digitalOutputModuleToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItem1.Text = "Output Modules";
            // 
            // analogOutputModuleToolStripMenuItem
            // 
            this.analogOutputModuleToolStripMenuItem.Name = "analogOutputModuleToolStripMenuItem";
            this.analogOutputModuleToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.analogOutputModuleToolStripMenuItem.Text = "Analog Output Module...";
            this.analogOutputModuleToolStripMenuItem.Click += new System.EventHandler(this.analogOutputModuleToolStripMenuItem_Click);
            // 
            // digitalOutputModuleToolStripMenuItem
            // 
            this.digitalOutputModuleToolStripMenuItem.Name = "digitalOutputModuleToolStripMenuItem";
            this.digitalOutputModuleToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.digitalOutputModuleToolStripMenuItem.Text = "Digital Output Module...";
            this.digitalOutputModuleToolStripMenuItem.Click += new System.EventHandler(this.digitalOutputModuleToolStripMenuItem_Click);
            // 
            // setConsolePasswordToolStripMenuItem
            // 
            this.setConsolePasswordToolStripMenuItem.Name = "setConsolePasswordToolStripMenuItem";
            this.setConsolePasswordToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.setConsolePasswordToolStripMenuItem.Text = "Set Console Password...";
            this.setConsolePasswordToolStripMenuItem.Click += new System.EventHandler(this.setConsolePasswordToolStripMenuItem_Click);
            // 
            // terminalToolStripMenuItem
            // 
            this.terminalToolStripMenuItem.Name = "terminalToolStripMenuItem";
            this.terminalToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.terminalToolStripMenuItem.Text = "Terminal";
            this.terminalToolStripMenuItem.Click += new System.EventHandler(this.terminalToolStripMenuItem_Click);
            // 
            // networkMapToolStripMenuItem
            // 
            this.networkMapToolStripMenuItem.Name = "networkMapToolStripMenuItem";
            this.networkMapToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.networkMapToolStripMenuItem.Text = "Network Map";
            this.networkMapToolStripMenuItem.Click += new System.EventHandler(this.networkMapToolStripMenuItem_Click);
            // 
            // viewGatewayLogToolStripMenuItem
            // 
            this.viewGatewayLogToolStripMenuItem.Name = "viewGatewayLogToolStripMenuItem";
            this.viewGatewayLogToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.viewGatewayLogToolStripMenuItem.Text = "View Gateway Log";
            this.viewGatewayLogToolStripMenuItem.Click += new System.EventHandler(this.viewGatewayLogToolStripMenuItem_Click);
            // 
            // viewGatewayRegistersToolStripMenuItem
            // 
            this.viewGatewayRegistersToolStripMenuItem.Name = "viewGatewayRegistersToolStripMenuItem";
            this.viewGatewayRegistersToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.viewGatewayRegistersToolStripMenuItem.Text = "View Gateway Registers";
            this.viewGatewayRegistersToolStripMenuItem.Click += new System.EventHandler(this.viewGatewayRegistersToolStripMenuItem_Click);
            // 
            // showPort1DebugToolStripMenuItem
            // 
            this.showPort1DebugToolStripMenuItem.CheckOnClick = true;
            this.showPort1DebugToolStripMenuItem.Name = "showPort1DebugToolStripMenuItem";
            this.showPort1DebugToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.showPort1DebugToolStripMenuItem.Text = "Show Port 1 Debug";
            this.showPort1DebugToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.showPort1DebugToolStripMenuItem_CheckStateChanged);
            // 
            // showPort2DebugToolStripMenuItem
            // 
            this.showPort2DebugToolStripMenuItem.CheckOnClick = true;
            this.showPort2DebugToolStripMenuItem.Name = "showPort2DebugToolStripMenuItem";
            this.showPort2DebugToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.showPort2DebugToolStripMenuItem.Text = "Show Port 2 Debug";
            this.showPort2DebugToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.showPort2DebugToolStripMenuItem_CheckStateChanged);
            // 
            // showModbusTCPServerDebugToolStripMenuItem
            // 
            this.showModbusTCPServerDebugToolStripMenuItem.CheckOnClick = true;
            this.showModbusTCPServerDebugToolStripMenuItem.Name = "showModbusTCPServerDebugToolStripMenuItem";
            this.showModbusTCPServerDebugToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.showModbusTCPServerDebugToolStripMenuItem.Text = "Show Modbus TCP Server Debug";
            this.showModbusTCPServerDebugToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.showModbusTCPServerDebugToolStripMenuItem_CheckStateChanged);
            // 
            // showModbusTCPClientDebugToolStripMenuItem
            // 
            this.showModbusTCPClientDebugToolStripMenuItem.CheckOnClick = true;
            this.showModbusTCPClientDebugToolStripMenuItem.Name = "showModbusTCPClientDebugToolStripMenuItem";
            this.showModbusTCPClientDebugToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.showModbusTCPClientDebugToolStripMenuItem.Text = "Show Modbus TCP Client Debug";
            this.showModbusTCPClientDebugToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.showModbusTCPClientDebugToolStripMenuItem_CheckStateChanged);
            // 
            // rebootToolStripMenuItem
            // 
            this.rebootToolStripMenuItem.Name = "rebootToolStripMenuItem";
            this.rebootToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.rebootToolStripMenuItem.Text = "Reboot Gateway";
            this.rebootToolStripMenuItem.Click += new System.EventHandler(this.rebootToolStripMenuItem_Click);
            // 
            // factoryResetToolStripMenuItem
            // 
            this.factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
            this.factoryResetToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.factoryResetToolStripMenuItem.Text = "Factory Reset";
            this.factoryResetToolStripMenuItem.Click += new System.EventHandler(this.factoryResetToolStripMenuItem_Click);
            // 
            // forceTimeoutToolStripMenuItem
            // 
            this.forceTimeoutToolStripMenuItem.Name = "forceTimeoutToolStripMenuItem";
            this.forceTimeoutToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.forceTimeoutToolStripMenuItem.Text = "Force TCP Timeout";
            this.forceTimeoutToolStripMenuItem.Click += new System.EventHandler(this.forceTimeoutToolStripMenuItem_Click);
            // 
            // updateGatewayFirmwareToolStripMenuItem
            // 
            this.updateGatewayFirmwareToolStripMenuItem.Name = "updateGatewayFirmwareToolStripMenuItem";
            this.updateGatewayFirmwareToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.updateGatewayFirmwareToolStripMenuItem.Text = "Update Gateway Firmware...";
            this.updateGatewayFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updateGatewayFirmwareToolStripMenuItem_Click);
            // 
            // unlockApplicationsToolStripMenuItem
            // 
            this.unlockApplicationsToolStripMenuItem.Name = "unlockApplicationsToolStripMenuItem";
            this.unlockApplicationsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.unlockApplicationsToolStripMenuItem.Text = "Unlock Applications...";
            this.unlockApplicationsToolStripMenuItem.Click += new System.EventHandler(this.unlockApplicationsToolStripMenuItem_Click);
            // 
            // wellControlToolStripMenuItem
            // 
            this.wellControlToolStripMenuItem.Name = "wellControlToolStripMenuItem";
            this.wellControlToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.wellControlToolStripMenuItem.Text = "Well Control...";
            this.wellControlToolStripMenuItem.Click += new System.EventHandler(this.wellControlToolStripMenuItem_Click);
            // 
            // aGAToolStripMenuItem
            // 
            this.aGAToolStripMenuItem.Name = "aGAToolStripMenuItem";
            this.aGAToolStripMenuItem.Size = new System.Drawing.Size(83, 22);
            this.aGAToolStripMenuItem.Text = "AGA...";
            this.aGAToolStripMenuItem.Click += new System.EventHandler(this.aGAToolStripMenuItem_Click);
            // 
            // contractToolStripMenuItem
            // 
            this.contractToolStripMenuItem.Name = "contractToolStripMenuItem";
            this.contractToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.contractToolStripMenuItem.Text = "Contract...";
            this.contractToolStripMenuItem.Click += new System.EventHandler(this.contractToolStripMenuItem_Click);
            // 
            // openRegisterViewsInSeparateWindowsToolStripMenuItem
            // 
            this.openRegisterViewsInSeparateWindowsToolStripMenuItem.CheckOnClick = true;
            this.openRegisterViewsInSeparateWindowsToolStripMenuItem.Name = "openRegisterViewsInSeparateWindowsToolStripMenuItem";
            this.openRegisterViewsInSeparateWindowsToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.openRegisterViewsInSeparateWindowsToolStripMenuItem.Text = "Open Register Views in Separate Windows";
            this.openRegisterViewsInSeparateWindowsToolStripMenuItem.Click += new System.EventHandler(this.openRegisterViewsInSeparateWindowsToolStripMenuItem_Click);
            // 
            // windowsDeviceManagerToolStripMenuItem
            // 
            this.windowsDeviceManagerToolStripMenuItem.Name = "windowsDeviceManagerToolStripMenuItem";
            this.windowsDeviceManagerToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.windowsDeviceManagerToolStripMenuItem.Text = "Windows Device Manager";
            this.windowsDeviceManagerToolStripMenuItem.Click += new System.EventHandler(this.windowsDeviceManagerToolStripMenuItem_Click);
            // 
            // fenleTecWebsiteToolStripMenuItem
            // 
            this.fenleTecWebsiteToolStripMenuItem.Name = "fenleTecWebsiteToolStripMenuItem";
            this.fenleTecWebsiteToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.fenleTecWebsiteToolStripMenuItem.Text = "FenleTec Website";
            this.fenleTecWebsiteToolStripMenuItem.Click += new System.EventHandler(this.fenleTecWebsiteToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(70, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // copyMenuStrip
            // 
            this.copyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.copyMenuStrip.Name = "copyMenuStrip";
            this.copyMenuStrip.Size = new System.Drawing.Size(103, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(70, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // saveLogCSV
            // 
            this.saveLogCSV.DefaultExt = "csv";
            this.saveLogCSV.Filter = "Comma Separated Variable (*.csv)|*.csv";
            this.saveLogCSV.Title = "Export Devices to File";
            // 
            // gwcomBox
            // 
            this.gwcomBox.Controls.Add(this.gwconnectionTypePanel);
            this.gwcomBox.Controls.Add(this.comList);
            this.gwcomBox.Controls.Add(this.gwrefreshButton);
            this.gwcomBox.Controls.Add(this.btnClearIP);
            this.gwcomBox.Controls.Add(this.cbShowAllCOMPorts);
            this.gwcomBox.Controls.Add(this.cleariplist);
            this.gwcomBox.Controls.Add(this.btnOpen);
            this.gwcomBox.Controls.Add(this.btnClose);
            this.gwcomBox.Controls.Add(this.btnOffline);
            this.gwcomBox.Controls.Add(this.gwcomStatus);
            this.gwcomBox.Location = new System.Drawing.Point(6, 30);
            this.gwcomBox.Name = "gwcomBox";
            this.gwcomBox.Size = new System.Drawing.Size(290, 150);
            this.gwcomBox.TabIndex = 0;
            this.gwcomBox.TabStop = false;
            this.gwcomBox.Text = "USB Connection";
            // 
            // gwconnectionTypePanel
            // 
            this.gwconnectionTypePanel.Controls.Add(this.rbUSBConnection);
            this.gwconnectionTypePanel.Controls.Add(this.rbTCPConnection);
            this.gwconnectionTypePanel.Location = new System.Drawing.Point(6, 16);
            this.gwconnectionTypePanel.Name = "gwconnectionTypePanel";
            this.gwconnectionTypePanel.Size = new System.Drawing.Size(278, 24);
            this.gwconnectionTypePanel.TabIndex = 0;
            // 
            // rbUSBConnection
            // 
            this.rbUSBConnection.AutoSize = true;
            this.rbUSBConnection.Checked = true;
            this.rbUSBConnection.Location = new System.Drawing.Point(3, 3);
            this.rbUSBConnection.Name = "rbUSBConnection";
            this.rbUSBConnection.Size = new System.Drawing.Size(42, 17);
            this.rbUSBConnection.TabIndex = 0;
            this.rbUSBConnection.TabStop = true;
            this.rbUSBConnection.Text = "USB";
            this.rbUSBConnection.UseVisualStyleBackColor = true;
            this.rbUSBConnection.CheckedChanged += new System.EventHandler(this.rbConnection_CheckedChanged);
            // 
            // rbTCPConnection
            // 
            this.rbTCPConnection.AutoSize = true;
            this.rbTCPConnection.Location = new System.Drawing.Point(70, 3);
            this.rbTCPConnection.Name = "rbTCPConnection";
            this.rbTCPConnection.Size = new System.Drawing.Size(42, 17);
            this.rbTCPConnection.TabIndex = 1;
            this.rbTCPConnection.TabStop = true;
            this.rbTCPConnection.Text = "TCP";
            this.rbTCPConnection.UseVisualStyleBackColor = true;
            this.rbTCPConnection.CheckedChanged += new System.EventHandler(this.rbConnection_CheckedChanged);
            // 
            // comList
            // 
            this.comList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(8, 44);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(196, 21);
            this.comList.TabIndex = 1;
            this.comList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comList_KeyDown);
            // 
            // gwrefreshButton
            // 
            this.gwrefreshButton.Location = new System.Drawing.Point(210, 43);
            this.gwrefreshButton.Name = "gwrefreshButton";
            this.gwrefreshButton.Size = new System.Drawing.Size(72, 23);
            this.gwrefreshButton.TabIndex = 2;
            this.gwrefreshButton.Text = "Refresh";
            this.gwrefreshButton.UseVisualStyleBackColor = true;
            this.gwrefreshButton.Click += new System.EventHandler(this.gwrefreshButton_Click);
            // 
            // btnClearIP
            // 
            this.btnClearIP.Location = new System.Drawing.Point(210, 43);
            this.btnClearIP.Name = "btnClearIP";
            this.btnClearIP.Size = new System.Drawing.Size(72, 23);
            this.btnClearIP.TabIndex = 3;
            this.btnClearIP.Text = "Clear IP";
            this.btnClearIP.UseVisualStyleBackColor = true;
            this.btnClearIP.Visible = false;
            this.btnClearIP.Click += new System.EventHandler(this.btnClearIP_Click);
            // 
            // cbShowAllCOMPorts
            // 
            this.cbShowAllCOMPorts.AutoSize = true;
            this.cbShowAllCOMPorts.Location = new System.Drawing.Point(8, 73);
            this.cbShowAllCOMPorts.Name = "cbShowAllCOMPorts";
            this.cbShowAllCOMPorts.Size = new System.Drawing.Size(135, 17);
            this.cbShowAllCOMPorts.TabIndex = 4;
            this.cbShowAllCOMPorts.Text = "Show All COM Ports";
            this.cbShowAllCOMPorts.UseVisualStyleBackColor = true;
            this.cbShowAllCOMPorts.CheckedChanged += new System.EventHandler(this.cbShowAllCOMPorts_CheckedChanged);
            // 
            // cleariplist
            // 
            this.cleariplist.Location = new System.Drawing.Point(210, 70);
            this.cleariplist.Name = "cleariplist";
            this.cleariplist.Size = new System.Drawing.Size(72, 23);
            this.cleariplist.TabIndex = 5;
            this.cleariplist.Text = "Clear List";
            this.cleariplist.UseVisualStyleBackColor = true;
            this.cleariplist.Visible = false;
            this.cleariplist.Click += new System.EventHandler(this.cleariplist_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(8, 97);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(88, 23);
            this.btnOpen.TabIndex = 6;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.gwopenButton_Click);
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(101, 97);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.gwcloseButton_Click);
            // 
            // btnOffline
            // 
            this.btnOffline.Location = new System.Drawing.Point(194, 97);
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.Size = new System.Drawing.Size(88, 23);
            this.btnOffline.TabIndex = 8;
            this.btnOffline.Text = "Offline";
            this.btnOffline.UseVisualStyleBackColor = true;
            this.btnOffline.Click += new System.EventHandler(this.btnOffline_Click);
            // 
            // gwcomStatus
            // 
            this.gwcomStatus.Location = new System.Drawing.Point(8, 127);
            this.gwcomStatus.Name = "gwcomStatus";
            this.gwcomStatus.Size = new System.Drawing.Size(274, 17);
            this.gwcomStatus.TabIndex = 9;
            this.gwcomStatus.Text = "USB Connection Closed";
            this.gwcomStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // systemStatusBox
            // 
            this.systemStatusBox.Controls.Add(this.lblSystemStatusFirmware);
            this.systemStatusBox.Controls.Add(this.SystemStatusFirmware);
            this.systemStatusBox.Controls.Add(this.lblSystemStatusTime);
            this.systemStatusBox.Controls.Add(this.tbSystemStatusTime);
            this.systemStatusBox.Controls.Add(this.lblSystemStatusSystemUptime);
            this.systemStatusBox.Controls.Add(this.SystemStatusUptime);
            this.systemStatusBox.Controls.Add(this.lblSystemStatusVoltage);
            this.systemStatusBox.Controls.Add(this.tbSystemStatusVoltage);
            this.systemStatusBox.Controls.Add(this.updateAvailable);
            this.systemStatusBox.Location = new System.Drawing.Point(6, 184);
            this.systemStatusBox.Name = "systemStatusBox";
            this.systemStatusBox.Size = new System.Drawing.Size(290, 136);
            this.systemStatusBox.TabIndex = 1;
            this.systemStatusBox.TabStop = false;
            this.systemStatusBox.Text = "System Status";
            // 
            // lblSystemStatusFirmware
            // 
            this.lblSystemStatusFirmware.AutoSize = true;
            this.lblSystemStatusFirmware.Location = new System.Drawing.Point(8, 22);
            this.lblSystemStatusFirmware.Name = "lblSystemStatusFirmware";
            this.lblSystemStatusFirmware.Size = new System.Drawing.Size(61, 13);
            this.lblSystemStatusFirmware.TabIndex = 0;
            this.lblSystemStatusFirmware.Text = "Firmware:";
            // 
            // SystemStatusFirmware
            // 
            this.SystemStatusFirmware.Location = new System.Drawing.Point(92, 20);
            this.SystemStatusFirmware.Name = "SystemStatusFirmware";
            this.SystemStatusFirmware.Size = new System.Drawing.Size(190, 17);
            this.SystemStatusFirmware.TabIndex = 1;
            this.SystemStatusFirmware.Text = "--";
            this.SystemStatusFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSystemStatusTime
            // 
            this.lblSystemStatusTime.AutoSize = true;
            this.lblSystemStatusTime.Location = new System.Drawing.Point(8, 44);
            this.lblSystemStatusTime.Name = "lblSystemStatusTime";
            this.lblSystemStatusTime.Size = new System.Drawing.Size(37, 13);
            this.lblSystemStatusTime.TabIndex = 2;
            this.lblSystemStatusTime.Text = "Time:";
            // 
            // tbSystemStatusTime
            // 
            this.tbSystemStatusTime.Location = new System.Drawing.Point(92, 42);
            this.tbSystemStatusTime.Name = "tbSystemStatusTime";
            this.tbSystemStatusTime.Size = new System.Drawing.Size(190, 17);
            this.tbSystemStatusTime.TabIndex = 3;
            this.tbSystemStatusTime.Text = "--";
            this.tbSystemStatusTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSystemStatusSystemUptime
            // 
            this.lblSystemStatusSystemUptime.AutoSize = true;
            this.lblSystemStatusSystemUptime.Location = new System.Drawing.Point(8, 66);
            this.lblSystemStatusSystemUptime.Name = "lblSystemStatusSystemUptime";
            this.lblSystemStatusSystemUptime.Size = new System.Drawing.Size(49, 13);
            this.lblSystemStatusSystemUptime.TabIndex = 4;
            this.lblSystemStatusSystemUptime.Text = "Uptime:";
            // 
            // SystemStatusUptime
            // 
            this.SystemStatusUptime.Location = new System.Drawing.Point(92, 64);
            this.SystemStatusUptime.Name = "SystemStatusUptime";
            this.SystemStatusUptime.Size = new System.Drawing.Size(190, 17);
            this.SystemStatusUptime.TabIndex = 5;
            this.SystemStatusUptime.Text = "--";
            this.SystemStatusUptime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSystemStatusVoltage
            // 
            this.lblSystemStatusVoltage.AutoSize = true;
            this.lblSystemStatusVoltage.Location = new System.Drawing.Point(8, 88);
            this.lblSystemStatusVoltage.Name = "lblSystemStatusVoltage";
            this.lblSystemStatusVoltage.Size = new System.Drawing.Size(55, 13);
            this.lblSystemStatusVoltage.TabIndex = 6;
            this.lblSystemStatusVoltage.Text = "Voltage:";
            // 
            // tbSystemStatusVoltage
            // 
            this.tbSystemStatusVoltage.Location = new System.Drawing.Point(92, 86);
            this.tbSystemStatusVoltage.Name = "tbSystemStatusVoltage";
            this.tbSystemStatusVoltage.Size = new System.Drawing.Size(190, 17);
            this.tbSystemStatusVoltage.TabIndex = 7;
            this.tbSystemStatusVoltage.Text = "--";
            this.tbSystemStatusVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // updateAvailable
            // 
            this.updateAvailable.AutoSize = true;
            this.updateAvailable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.updateAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateAvailable.ForeColor = System.Drawing.Color.Blue;
            this.updateAvailable.Location = new System.Drawing.Point(92, 110);
            this.updateAvailable.Name = "updateAvailable";
            this.updateAvailable.Size = new System.Drawing.Size(161, 13);
            this.updateAvailable.TabIndex = 8;
            this.updateAvailable.Text = "Firmware Update Available";
            this.updateAvailable.Visible = false;
            this.updateAvailable.Click += new System.EventHandler(this.updateAvailable_Click);
            // 
            // networkStatusBox
            // 
            this.networkStatusBox.Controls.Add(this.lblNetworkState);
            this.networkStatusBox.Controls.Add(this.NetworkState);
            this.networkStatusBox.Controls.Add(this.lblNetworkStsNetworkInterface);
            this.networkStatusBox.Controls.Add(this.NetworkInterfaceStatus);
            this.networkStatusBox.Controls.Add(this.lblNetworkStsMACAddress);
            this.networkStatusBox.Controls.Add(this.MacAddrStatus);
            this.networkStatusBox.Controls.Add(this.lblNetworkStsHostname);
            this.networkStatusBox.Controls.Add(this.HostnameStatus);
            this.networkStatusBox.Controls.Add(this.lblNetworkStsIPAddress);
            this.networkStatusBox.Controls.Add(this.IPAddrStatus);
            this.networkStatusBox.Controls.Add(this.lblNetworkStsSubnetMask);
            this.networkStatusBox.Controls.Add(this.SubnetStatus);
            this.networkStatusBox.Controls.Add(this.lblNetworkStsDefaultGateway);
            this.networkStatusBox.Controls.Add(this.DefaultGatewayStatus);
            this.networkStatusBox.Location = new System.Drawing.Point(6, 324);
            this.networkStatusBox.Name = "networkStatusBox";
            this.networkStatusBox.Size = new System.Drawing.Size(290, 180);
            this.networkStatusBox.TabIndex = 2;
            this.networkStatusBox.TabStop = false;
            this.networkStatusBox.Text = "Network Status";
            // 
            // lblNetworkState
            // 
            this.lblNetworkState.AutoSize = true;
            this.lblNetworkState.Location = new System.Drawing.Point(8, 22);
            this.lblNetworkState.Name = "lblNetworkState";
            this.lblNetworkState.Size = new System.Drawing.Size(43, 13);
            this.lblNetworkState.TabIndex = 0;
            this.lblNetworkState.Text = "State:";
            // 
            // NetworkState
            // 
            this.NetworkState.Location = new System.Drawing.Point(108, 20);
            this.NetworkState.Name = "NetworkState";
            this.NetworkState.Size = new System.Drawing.Size(174, 17);
            this.NetworkState.TabIndex = 1;
            this.NetworkState.Text = "--";
            this.NetworkState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NetworkState.TextChanged += new System.EventHandler(this.NetworkState_TextChanged);
            // 
            // lblNetworkStsNetworkInterface
            // 
            this.lblNetworkStsNetworkInterface.AutoSize = true;
            this.lblNetworkStsNetworkInterface.Location = new System.Drawing.Point(8, 44);
            this.lblNetworkStsNetworkInterface.Name = "lblNetworkStsNetworkInterface";
            this.lblNetworkStsNetworkInterface.Size = new System.Drawing.Size(68, 13);
            this.lblNetworkStsNetworkInterface.TabIndex = 2;
            this.lblNetworkStsNetworkInterface.Text = "Interface:";
            // 
            // NetworkInterfaceStatus
            // 
            this.NetworkInterfaceStatus.Location = new System.Drawing.Point(108, 42);
            this.NetworkInterfaceStatus.Name = "NetworkInterfaceStatus";
            this.NetworkInterfaceStatus.Size = new System.Drawing.Size(174, 17);
            this.NetworkInterfaceStatus.TabIndex = 3;
            this.NetworkInterfaceStatus.Text = "--";
            this.NetworkInterfaceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkStsMACAddress
            // 
            this.lblNetworkStsMACAddress.AutoSize = true;
            this.lblNetworkStsMACAddress.Location = new System.Drawing.Point(8, 66);
            this.lblNetworkStsMACAddress.Name = "lblNetworkStsMACAddress";
            this.lblNetworkStsMACAddress.Size = new System.Drawing.Size(80, 13);
            this.lblNetworkStsMACAddress.TabIndex = 4;
            this.lblNetworkStsMACAddress.Text = "MAC Address:";
            // 
            // MacAddrStatus
            // 
            this.MacAddrStatus.Location = new System.Drawing.Point(108, 64);
            this.MacAddrStatus.Name = "MacAddrStatus";
            this.MacAddrStatus.Size = new System.Drawing.Size(174, 17);
            this.MacAddrStatus.TabIndex = 5;
            this.MacAddrStatus.Text = "--";
            this.MacAddrStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkStsHostname
            // 
            this.lblNetworkStsHostname.AutoSize = true;
            this.lblNetworkStsHostname.Location = new System.Drawing.Point(8, 88);
            this.lblNetworkStsHostname.Name = "lblNetworkStsHostname";
            this.lblNetworkStsHostname.Size = new System.Drawing.Size(61, 13);
            this.lblNetworkStsHostname.TabIndex = 6;
            this.lblNetworkStsHostname.Text = "Hostname:";
            // 
            // HostnameStatus
            // 
            this.HostnameStatus.Location = new System.Drawing.Point(108, 86);
            this.HostnameStatus.Name = "HostnameStatus";
            this.HostnameStatus.Size = new System.Drawing.Size(174, 17);
            this.HostnameStatus.TabIndex = 7;
            this.HostnameStatus.Text = "--";
            this.HostnameStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkStsIPAddress
            // 
            this.lblNetworkStsIPAddress.AutoSize = true;
            this.lblNetworkStsIPAddress.Location = new System.Drawing.Point(8, 110);
            this.lblNetworkStsIPAddress.Name = "lblNetworkStsIPAddress";
            this.lblNetworkStsIPAddress.Size = new System.Drawing.Size(74, 13);
            this.lblNetworkStsIPAddress.TabIndex = 8;
            this.lblNetworkStsIPAddress.Text = "IP Address:";
            // 
            // IPAddrStatus
            // 
            this.IPAddrStatus.Location = new System.Drawing.Point(108, 108);
            this.IPAddrStatus.Name = "IPAddrStatus";
            this.IPAddrStatus.Size = new System.Drawing.Size(174, 17);
            this.IPAddrStatus.TabIndex = 9;
            this.IPAddrStatus.Text = "--";
            this.IPAddrStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkStsSubnetMask
            // 
            this.lblNetworkStsSubnetMask.AutoSize = true;
            this.lblNetworkStsSubnetMask.Location = new System.Drawing.Point(8, 132);
            this.lblNetworkStsSubnetMask.Name = "lblNetworkStsSubnetMask";
            this.lblNetworkStsSubnetMask.Size = new System.Drawing.Size(80, 13);
            this.lblNetworkStsSubnetMask.TabIndex = 10;
            this.lblNetworkStsSubnetMask.Text = "Subnet Mask:";
            // 
            // SubnetStatus
            // 
            this.SubnetStatus.Location = new System.Drawing.Point(108, 130);
            this.SubnetStatus.Name = "SubnetStatus";
            this.SubnetStatus.Size = new System.Drawing.Size(174, 17);
            this.SubnetStatus.TabIndex = 11;
            this.SubnetStatus.Text = "--";
            this.SubnetStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetworkStsDefaultGateway
            // 
            this.lblNetworkStsDefaultGateway.AutoSize = true;
            this.lblNetworkStsDefaultGateway.Location = new System.Drawing.Point(8, 154);
            this.lblNetworkStsDefaultGateway.Name = "lblNetworkStsDefaultGateway";
            this.lblNetworkStsDefaultGateway.Size = new System.Drawing.Size(105, 13);
            this.lblNetworkStsDefaultGateway.TabIndex = 12;
            this.lblNetworkStsDefaultGateway.Text = "Default Gateway:";
            // 
            // DefaultGatewayStatus
            // 
            this.DefaultGatewayStatus.Location = new System.Drawing.Point(108, 152);
            this.DefaultGatewayStatus.Name = "DefaultGatewayStatus";
            this.DefaultGatewayStatus.Size = new System.Drawing.Size(174, 17);
            this.DefaultGatewayStatus.TabIndex = 13;
            this.DefaultGatewayStatus.Text = "--";
            this.DefaultGatewayStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioStatusBox
            // 
            this.radioStatusBox.Controls.Add(this.lblRadioStatusDetected);
            this.radioStatusBox.Controls.Add(this.RadioStatusDetected);
            this.radioStatusBox.Controls.Add(this.lblRadioStatusFirmware);
            this.radioStatusBox.Controls.Add(this.RadioStatusFirmware);
            this.radioStatusBox.Controls.Add(this.lblRadioStatusPPM);
            this.radioStatusBox.Controls.Add(this.RadioStatusPPM);
            this.radioStatusBox.Controls.Add(this.lblRadioStatusConnectedNodes);
            this.radioStatusBox.Controls.Add(this.RadioStatusConnectedNodes);
            this.radioStatusBox.Location = new System.Drawing.Point(6, 508);
            this.radioStatusBox.Name = "radioStatusBox";
            this.radioStatusBox.Size = new System.Drawing.Size(290, 114);
            this.radioStatusBox.TabIndex = 3;
            this.radioStatusBox.TabStop = false;
            this.radioStatusBox.Text = "Radio Status";
            // 
            // lblRadioStatusDetected
            // 
            this.lblRadioStatusDetected.AutoSize = true;
            this.lblRadioStatusDetected.Location = new System.Drawing.Point(8, 22);
            this.lblRadioStatusDetected.Name = "lblRadioStatusDetected";
            this.lblRadioStatusDetected.Size = new System.Drawing.Size(43, 13);
            this.lblRadioStatusDetected.TabIndex = 0;
            this.lblRadioStatusDetected.Text = "Radio:";
            // 
            // RadioStatusDetected
            // 
            this.RadioStatusDetected.Location = new System.Drawing.Point(108, 20);
            this.RadioStatusDetected.Name = "RadioStatusDetected";
            this.RadioStatusDetected.Size = new System.Drawing.Size(174, 17);
            this.RadioStatusDetected.TabIndex = 1;
            this.RadioStatusDetected.Text = "--";
            this.RadioStatusDetected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadioStatusFirmware
            // 
            this.lblRadioStatusFirmware.AutoSize = true;
            this.lblRadioStatusFirmware.Location = new System.Drawing.Point(8, 44);
            this.lblRadioStatusFirmware.Name = "lblRadioStatusFirmware";
            this.lblRadioStatusFirmware.Size = new System.Drawing.Size(61, 13);
            this.lblRadioStatusFirmware.TabIndex = 2;
            this.lblRadioStatusFirmware.Text = "Firmware:";
            // 
            // RadioStatusFirmware
            // 
            this.RadioStatusFirmware.Location = new System.Drawing.Point(108, 42);
            this.RadioStatusFirmware.Name = "RadioStatusFirmware";
            this.RadioStatusFirmware.Size = new System.Drawing.Size(174, 17);
            this.RadioStatusFirmware.TabIndex = 3;
            this.RadioStatusFirmware.Text = "--";
            this.RadioStatusFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadioStatusPPM
            // 
            this.lblRadioStatusPPM.AutoSize = true;
            this.lblRadioStatusPPM.Location = new System.Drawing.Point(8, 66);
            this.lblRadioStatusPPM.Name = "lblRadioStatusPPM";
            this.lblRadioStatusPPM.Size = new System.Drawing.Size(80, 13);
            this.lblRadioStatusPPM.TabIndex = 4;
            this.lblRadioStatusPPM.Text = "Packets/Min:";
            // 
            // RadioStatusPPM
            // 
            this.RadioStatusPPM.Location = new System.Drawing.Point(108, 64);
            this.RadioStatusPPM.Name = "RadioStatusPPM";
            this.RadioStatusPPM.Size = new System.Drawing.Size(174, 17);
            this.RadioStatusPPM.TabIndex = 5;
            this.RadioStatusPPM.Text = "--";
            this.RadioStatusPPM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadioStatusConnectedNodes
            // 
            this.lblRadioStatusConnectedNodes.AutoSize = true;
            this.lblRadioStatusConnectedNodes.Location = new System.Drawing.Point(8, 88);
            this.lblRadioStatusConnectedNodes.Name = "lblRadioStatusConnectedNodes";
            this.lblRadioStatusConnectedNodes.Size = new System.Drawing.Size(105, 13);
            this.lblRadioStatusConnectedNodes.TabIndex = 6;
            this.lblRadioStatusConnectedNodes.Text = "Connected Nodes:";
            // 
            // RadioStatusConnectedNodes
            // 
            this.RadioStatusConnectedNodes.Location = new System.Drawing.Point(108, 86);
            this.RadioStatusConnectedNodes.Name = "RadioStatusConnectedNodes";
            this.RadioStatusConnectedNodes.Size = new System.Drawing.Size(174, 17);
            this.RadioStatusConnectedNodes.TabIndex = 7;
            this.RadioStatusConnectedNodes.Text = "--";
            this.RadioStatusConnectedNodes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRefreshStatus
            // 
            this.btnRefreshStatus.Location = new System.Drawing.Point(6, 628);
            this.btnRefreshStatus.Name = "btnRefreshStatus";
            this.btnRefreshStatus.Size = new System.Drawing.Size(290, 27);
            this.btnRefreshStatus.TabIndex = 4;
            this.btnRefreshStatus.Text = "Refresh All";
            this.btnRefreshStatus.UseVisualStyleBackColor = true;
            this.btnRefreshStatus.Click += new System.EventHandler(this.RefreshEverything_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.InfoTab);
            this.tabControl.Controls.Add(this.RadioSettingsTab);
            this.tabControl.Controls.Add(this.RadioNodesTab);
            this.tabControl.Controls.Add(this.NetworkTab);
            this.tabControl.Controls.Add(this.SerialPortsTab);
            this.tabControl.Controls.Add(this.ModbusTCPTab);
            this.tabControl.Controls.Add(this.MQTTTab);
            this.tabControl.Controls.Add(this.SparkplugTab);
            this.tabControl.Controls.Add(this.IOTab);
            this.tabControl.Controls.Add(this.BluetoothTab);
            this.tabControl.Controls.Add(this.EtherNetIPTab);
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(302, 30);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(882, 720);
            this.tabControl.TabIndex = 5;
            // 
            // InfoTab
            // 
            this.InfoTab.Controls.Add(this.groupBox4);
            this.InfoTab.Controls.Add(this.groupBox2);
            this.InfoTab.Controls.Add(this.groupBox1);
            this.InfoTab.Controls.Add(this.DeviceHealthGroupBox);
            this.InfoTab.Controls.Add(this.groupBox3);
            this.InfoTab.Controls.Add(this.btnSetToDefaultsMain);
            this.InfoTab.Controls.Add(this.btnRefreshMain);
            this.InfoTab.Controls.Add(this.btnApplyMain);
            this.InfoTab.Location = new System.Drawing.Point(4, 22);
            this.InfoTab.Name = "InfoTab";
            this.InfoTab.Padding = new System.Windows.Forms.Padding(3);
            this.InfoTab.Size = new System.Drawing.Size(874, 694);
            this.InfoTab.TabIndex = 0;
            this.InfoTab.Text = "Info";
            this.InfoTab.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblSetName);
            this.groupBox4.Controls.Add(this.tbSetName);
            this.groupBox4.Controls.Add(this.lblSetModbusID);
            this.groupBox4.Controls.Add(this.cbSetModbusID);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(428, 80);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Gateway Settings";
            // 
            // lblSetName
            // 
            this.lblSetName.AutoSize = true;
            this.lblSetName.Location = new System.Drawing.Point(8, 24);
            this.lblSetName.Name = "lblSetName";
            this.lblSetName.Size = new System.Drawing.Size(86, 13);
            this.lblSetName.TabIndex = 0;
            this.lblSetName.Text = "Gateway Name:";
            // 
            // tbSetName
            // 
            this.tbSetName.Location = new System.Drawing.Point(148, 20);
            this.tbSetName.Name = "tbSetName";
            this.tbSetName.Size = new System.Drawing.Size(250, 20);
            this.tbSetName.TabIndex = 1;
            this.tbSetName.TextChanged += new System.EventHandler(this.tbSetName_TextChanged);
            // 
            // lblSetModbusID
            // 
            this.lblSetModbusID.AutoSize = true;
            this.lblSetModbusID.Location = new System.Drawing.Point(8, 50);
            this.lblSetModbusID.Name = "lblSetModbusID";
            this.lblSetModbusID.Size = new System.Drawing.Size(117, 13);
            this.lblSetModbusID.TabIndex = 2;
            this.lblSetModbusID.Text = "Gateway Modbus ID:";
            // 
            // cbSetModbusID
            // 
            this.cbSetModbusID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbSetModbusID.FormattingEnabled = true;
            this.cbSetModbusID.Items.AddRange(new object[] {
            "241",
            "242",
            "243",
            "244",
            "245",
            "246",
            "247",
            "248",
            "249",
            "250",
            "251",
            "252",
            "253",
            "254",
            "255"});
            this.cbSetModbusID.Location = new System.Drawing.Point(148, 46);
            this.cbSetModbusID.Name = "cbSetModbusID";
            this.cbSetModbusID.Size = new System.Drawing.Size(80, 21);
            this.cbSetModbusID.TabIndex = 3;
            this.cbSetModbusID.TextChanged += new System.EventHandler(this.cbSetModbusID_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblClockSelect);
            this.groupBox2.Controls.Add(this.dtpClockSelect);
            this.groupBox2.Controls.Add(this.btnSyncClockwithPC);
            this.groupBox2.Location = new System.Drawing.Point(6, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(428, 80);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Set Clock";
            // 
            // lblClockSelect
            // 
            this.lblClockSelect.AutoSize = true;
            this.lblClockSelect.Location = new System.Drawing.Point(8, 24);
            this.lblClockSelect.Name = "lblClockSelect";
            this.lblClockSelect.Size = new System.Drawing.Size(43, 13);
            this.lblClockSelect.TabIndex = 0;
            this.lblClockSelect.Text = "Clock:";
            // 
            // dtpClockSelect
            // 
            this.dtpClockSelect.CustomFormat = " MM/dd/yyyy  HH:mm:ss";
            this.dtpClockSelect.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpClockSelect.Location = new System.Drawing.Point(148, 20);
            this.dtpClockSelect.Name = "dtpClockSelect";
            this.dtpClockSelect.Size = new System.Drawing.Size(180, 20);
            this.dtpClockSelect.TabIndex = 1;
            this.dtpClockSelect.ValueChanged += new System.EventHandler(this.dtpClockSelect_ValueChanged);
            // 
            // btnSyncClockwithPC
            // 
            this.btnSyncClockwithPC.Location = new System.Drawing.Point(148, 46);
            this.btnSyncClockwithPC.Name = "btnSyncClockwithPC";
            this.btnSyncClockwithPC.Size = new System.Drawing.Size(150, 23);
            this.btnSyncClockwithPC.TabIndex = 2;
            this.btnSyncClockwithPC.Text = "Sync Clock with PC";
            this.btnSyncClockwithPC.UseVisualStyleBackColor = true;
            this.btnSyncClockwithPC.Click += new System.EventHandler(this.syncClockwithPC_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblSerial);
            this.groupBox1.Controls.Add(this.tbSerial);
            this.groupBox1.Controls.Add(this.lblFWVersion);
            this.groupBox1.Controls.Add(this.tbFWVersion);
            this.groupBox1.Controls.Add(this.lblBuildDate);
            this.groupBox1.Controls.Add(this.tbBuildDate);
            this.groupBox1.Location = new System.Drawing.Point(6, 178);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 100);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gateway Information";
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(8, 24);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(92, 13);
            this.lblSerial.TabIndex = 0;
            this.lblSerial.Text = "Serial Number:";
            // 
            // tbSerial
            // 
            this.tbSerial.Location = new System.Drawing.Point(148, 22);
            this.tbSerial.Name = "tbSerial";
            this.tbSerial.Size = new System.Drawing.Size(272, 17);
            this.tbSerial.TabIndex = 1;
            this.tbSerial.Text = "--";
            this.tbSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFWVersion
            // 
            this.lblFWVersion.AutoSize = true;
            this.lblFWVersion.Location = new System.Drawing.Point(8, 48);
            this.lblFWVersion.Name = "lblFWVersion";
            this.lblFWVersion.Size = new System.Drawing.Size(111, 13);
            this.lblFWVersion.TabIndex = 2;
            this.lblFWVersion.Text = "Firmware Version:";
            // 
            // tbFWVersion
            // 
            this.tbFWVersion.Location = new System.Drawing.Point(148, 46);
            this.tbFWVersion.Name = "tbFWVersion";
            this.tbFWVersion.Size = new System.Drawing.Size(272, 17);
            this.tbFWVersion.TabIndex = 3;
            this.tbFWVersion.Text = "--";
            this.tbFWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBuildDate
            // 
            this.lblBuildDate.AutoSize = true;
            this.lblBuildDate.Location = new System.Drawing.Point(8, 72);
            this.lblBuildDate.Name = "lblBuildDate";
            this.lblBuildDate.Size = new System.Drawing.Size(74, 13);
            this.lblBuildDate.TabIndex = 4;
            this.lblBuildDate.Text = "Build Date:";
            // 
            // tbBuildDate
            // 
            this.tbBuildDate.Location = new System.Drawing.Point(148, 70);
            this.tbBuildDate.Name = "tbBuildDate";
            this.tbBuildDate.Size = new System.Drawing.Size(272, 17);
            this.tbBuildDate.TabIndex = 5;
            this.tbBuildDate.Text = "--";
            this.tbBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DeviceHealthGroupBox
            // 
            this.DeviceHealthGroupBox.Controls.Add(this.lblSupplyVoltage);
            this.DeviceHealthGroupBox.Controls.Add(this.tbSupplyVoltage);
            this.DeviceHealthGroupBox.Controls.Add(this.lblUptime);
            this.DeviceHealthGroupBox.Controls.Add(this.tbUptime);
            this.DeviceHealthGroupBox.Controls.Add(this.lblLastReboot);
            this.DeviceHealthGroupBox.Controls.Add(this.tbLastReboot);
            this.DeviceHealthGroupBox.Controls.Add(this.lblPoweredOnTime);
            this.DeviceHealthGroupBox.Controls.Add(this.tbPoweredOnTime);
            this.DeviceHealthGroupBox.Controls.Add(this.lblLastPoweredOn);
            this.DeviceHealthGroupBox.Controls.Add(this.tbLastPoweredOn);
            this.DeviceHealthGroupBox.Controls.Add(this.lblPacketsPerMinute);
            this.DeviceHealthGroupBox.Controls.Add(this.tbPacketsPerMinute);
            this.DeviceHealthGroupBox.Location = new System.Drawing.Point(440, 6);
            this.DeviceHealthGroupBox.Name = "DeviceHealthGroupBox";
            this.DeviceHealthGroupBox.Size = new System.Drawing.Size(428, 172);
            this.DeviceHealthGroupBox.TabIndex = 3;
            this.DeviceHealthGroupBox.TabStop = false;
            this.DeviceHealthGroupBox.Text = "Device Health";
            // 
            // lblSupplyVoltage
            // 
            this.lblSupplyVoltage.AutoSize = true;
            this.lblSupplyVoltage.Location = new System.Drawing.Point(8, 24);
            this.lblSupplyVoltage.Name = "lblSupplyVoltage";
            this.lblSupplyVoltage.Size = new System.Drawing.Size(99, 13);
            this.lblSupplyVoltage.TabIndex = 0;
            this.lblSupplyVoltage.Text = "Supply Voltage:";
            // 
            // tbSupplyVoltage
            // 
            this.tbSupplyVoltage.Location = new System.Drawing.Point(148, 22);
            this.tbSupplyVoltage.Name = "tbSupplyVoltage";
            this.tbSupplyVoltage.Size = new System.Drawing.Size(272, 17);
            this.tbSupplyVoltage.TabIndex = 1;
            this.tbSupplyVoltage.Text = "--";
            this.tbSupplyVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUptime
            // 
            this.lblUptime.AutoSize = true;
            this.lblUptime.Location = new System.Drawing.Point(8, 48);
            this.lblUptime.Name = "lblUptime";
            this.lblUptime.Size = new System.Drawing.Size(49, 13);
            this.lblUptime.TabIndex = 2;
            this.lblUptime.Text = "Uptime:";
            // 
            // tbUptime
            // 
            this.tbUptime.Location = new System.Drawing.Point(148, 46);
            this.tbUptime.Name = "tbUptime";
            this.tbUptime.Size = new System.Drawing.Size(272, 17);
            this.tbUptime.TabIndex = 3;
            this.tbUptime.Text = "--";
            this.tbUptime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastReboot
            // 
            this.lblLastReboot.AutoSize = true;
            this.lblLastReboot.Location = new System.Drawing.Point(8, 72);
            this.lblLastReboot.Name = "lblLastReboot";
            this.lblLastReboot.Size = new System.Drawing.Size(80, 13);
            this.lblLastReboot.TabIndex = 4;
            this.lblLastReboot.Text = "Last Reboot:";
            // 
            // tbLastReboot
            // 
            this.tbLastReboot.Location = new System.Drawing.Point(148, 70);
            this.tbLastReboot.Name = "tbLastReboot";
            this.tbLastReboot.Size = new System.Drawing.Size(272, 17);
            this.tbLastReboot.TabIndex = 5;
            this.tbLastReboot.Text = "--";
            this.tbLastReboot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPoweredOnTime
            // 
            this.lblPoweredOnTime.AutoSize = true;
            this.lblPoweredOnTime.Location = new System.Drawing.Point(8, 96);
            this.lblPoweredOnTime.Name = "lblPoweredOnTime";
            this.lblPoweredOnTime.Size = new System.Drawing.Size(105, 13);
            this.lblPoweredOnTime.TabIndex = 6;
            this.lblPoweredOnTime.Text = "Powered On Time:";
            // 
            // tbPoweredOnTime
            // 
            this.tbPoweredOnTime.Location = new System.Drawing.Point(148, 94);
            this.tbPoweredOnTime.Name = "tbPoweredOnTime";
            this.tbPoweredOnTime.Size = new System.Drawing.Size(272, 17);
            this.tbPoweredOnTime.TabIndex = 7;
            this.tbPoweredOnTime.Text = "--";
            this.tbPoweredOnTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastPoweredOn
            // 
            this.lblLastPoweredOn.AutoSize = true;
            this.lblLastPoweredOn.Location = new System.Drawing.Point(8, 120);
            this.lblLastPoweredOn.Name = "lblLastPoweredOn";
            this.lblLastPoweredOn.Size = new System.Drawing.Size(105, 13);
            this.lblLastPoweredOn.TabIndex = 8;
            this.lblLastPoweredOn.Text = "Last Powered On:";
            // 
            // tbLastPoweredOn
            // 
            this.tbLastPoweredOn.Location = new System.Drawing.Point(148, 118);
            this.tbLastPoweredOn.Name = "tbLastPoweredOn";
            this.tbLastPoweredOn.Size = new System.Drawing.Size(272, 17);
            this.tbLastPoweredOn.TabIndex = 9;
            this.tbLastPoweredOn.Text = "--";
            this.tbLastPoweredOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPacketsPerMinute
            // 
            this.lblPacketsPerMinute.AutoSize = true;
            this.lblPacketsPerMinute.Location = new System.Drawing.Point(8, 144);
            this.lblPacketsPerMinute.Name = "lblPacketsPerMinute";
            this.lblPacketsPerMinute.Size = new System.Drawing.Size(123, 13);
            this.lblPacketsPerMinute.TabIndex = 10;
            this.lblPacketsPerMinute.Text = "Packets per Minute:";
            // 
            // tbPacketsPerMinute
            // 
            this.tbPacketsPerMinute.Location = new System.Drawing.Point(148, 142);
            this.tbPacketsPerMinute.Name = "tbPacketsPerMinute";
            this.tbPacketsPerMinute.Size = new System.Drawing.Size(272, 17);
            this.tbPacketsPerMinute.TabIndex = 11;
            this.tbPacketsPerMinute.Text = "--";
            this.tbPacketsPerMinute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblTime);
            this.groupBox3.Controls.Add(this.tbTime);
            this.groupBox3.Controls.Add(this.lblClockSource);
            this.groupBox3.Controls.Add(this.tbClockSource);
            this.groupBox3.Controls.Add(this.lblClockLastSet);
            this.groupBox3.Controls.Add(this.tbClockLastSet);
            this.groupBox3.Controls.Add(this.lblClockLastSetAt);
            this.groupBox3.Controls.Add(this.tbClockLastSetAt);
            this.groupBox3.Location = new System.Drawing.Point(440, 184);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(428, 124);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Clock Status";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(8, 24);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(37, 13);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "Time:";
            // 
            // tbTime
            // 
            this.tbTime.Location = new System.Drawing.Point(148, 22);
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(272, 17);
            this.tbTime.TabIndex = 1;
            this.tbTime.Text = "--";
            this.tbTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClockSource
            // 
            this.lblClockSource.AutoSize = true;
            this.lblClockSource.Location = new System.Drawing.Point(8, 48);
            this.lblClockSource.Name = "lblClockSource";
            this.lblClockSource.Size = new System.Drawing.Size(86, 13);
            this.lblClockSource.TabIndex = 2;
            this.lblClockSource.Text = "Clock Source:";
            // 
            // tbClockSource
            // 
            this.tbClockSource.Location = new System.Drawing.Point(148, 46);
            this.tbClockSource.Name = "tbClockSource";
            this.tbClockSource.Size = new System.Drawing.Size(272, 17);
            this.tbClockSource.TabIndex = 3;
            this.tbClockSource.Text = "--";
            this.tbClockSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClockLastSet
            // 
            this.lblClockLastSet.AutoSize = true;
            this.lblClockLastSet.Location = new System.Drawing.Point(8, 72);
            this.lblClockLastSet.Name = "lblClockLastSet";
            this.lblClockLastSet.Size = new System.Drawing.Size(99, 13);
            this.lblClockLastSet.TabIndex = 4;
            this.lblClockLastSet.Text = "Clock Last Set:";
            // 
            // tbClockLastSet
            // 
            this.tbClockLastSet.Location = new System.Drawing.Point(148, 70);
            this.tbClockLastSet.Name = "tbClockLastSet";
            this.tbClockLastSet.Size = new System.Drawing.Size(272, 17);
            this.tbClockLastSet.TabIndex = 5;
            this.tbClockLastSet.Text = "--";
            this.tbClockLastSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClockLastSetAt
            // 
            this.lblClockLastSetAt.AutoSize = true;
            this.lblClockLastSetAt.Location = new System.Drawing.Point(8, 96);
            this.lblClockLastSetAt.Name = "lblClockLastSetAt";
            this.lblClockLastSetAt.Size = new System.Drawing.Size(117, 13);
            this.lblClockLastSetAt.TabIndex = 6;
            this.lblClockLastSetAt.Text = "Clock Last Set At:";
            // 
            // tbClockLastSetAt
            // 
            this.tbClockLastSetAt.Location = new System.Drawing.Point(148, 94);
            this.tbClockLastSetAt.Name = "tbClockLastSetAt";
            this.tbClockLastSetAt.Size = new System.Drawing.Size(272, 17);
            this.tbClockLastSetAt.TabIndex = 7;
            this.tbClockLastSetAt.Text = "--";
            this.tbClockLastSetAt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSetToDefaultsMain
            // 
            this.btnSetToDefaultsMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetToDefaultsMain.Location = new System.Drawing.Point(6, 661);
            this.btnSetToDefaultsMain.Name = "btnSetToDefaultsMain";
            this.btnSetToDefaultsMain.Size = new System.Drawing.Size(110, 27);
            this.btnSetToDefaultsMain.TabIndex = 5;
            this.btnSetToDefaultsMain.Text = "Set to Defaults";
            this.btnSetToDefaultsMain.UseVisualStyleBackColor = true;
            this.btnSetToDefaultsMain.Click += new System.EventHandler(this.btnSetToDefaultsInfo_Click);
            // 
            // btnRefreshMain
            // 
            this.btnRefreshMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshMain.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshMain.Name = "btnRefreshMain";
            this.btnRefreshMain.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshMain.TabIndex = 6;
            this.btnRefreshMain.Text = "Refresh";
            this.btnRefreshMain.UseVisualStyleBackColor = true;
            this.btnRefreshMain.Click += new System.EventHandler(this.btnRefreshInfo_Click);
            // 
            // btnApplyMain
            // 
            this.btnApplyMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyMain.Enabled = false;
            this.btnApplyMain.Location = new System.Drawing.Point(783, 661);
            this.btnApplyMain.Name = "btnApplyMain";
            this.btnApplyMain.Size = new System.Drawing.Size(85, 27);
            this.btnApplyMain.TabIndex = 7;
            this.btnApplyMain.Text = "Apply";
            this.btnApplyMain.UseVisualStyleBackColor = true;
            this.btnApplyMain.Click += new System.EventHandler(this.btnApplyInfo_Click);
            // 
            // RadioSettingsTab
            // 
            this.RadioSettingsTab.Controls.Add(this.RadioGeneralGroupBox);
            this.RadioSettingsTab.Controls.Add(this.btnSetToDefaultsRadio);
            this.RadioSettingsTab.Controls.Add(this.btnRefreshRadio);
            this.RadioSettingsTab.Controls.Add(this.btnApplyRadio);
            this.RadioSettingsTab.Location = new System.Drawing.Point(4, 22);
            this.RadioSettingsTab.Name = "RadioSettingsTab";
            this.RadioSettingsTab.Padding = new System.Windows.Forms.Padding(3);
            this.RadioSettingsTab.Size = new System.Drawing.Size(874, 694);
            this.RadioSettingsTab.TabIndex = 1;
            this.RadioSettingsTab.Text = "Radio Settings";
            this.RadioSettingsTab.UseVisualStyleBackColor = true;
            // 
            // RadioGeneralGroupBox
            // 
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioDetected);
            this.RadioGeneralGroupBox.Controls.Add(this.RadioModuleDetected);
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioFirmware);
            this.RadioGeneralGroupBox.Controls.Add(this.RadioFirmware);
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioNodeAddress);
            this.RadioGeneralGroupBox.Controls.Add(this.RadioNodeAddress);
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioNetwork);
            this.RadioGeneralGroupBox.Controls.Add(this.radionetworkbox);
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioNetworkGroup);
            this.RadioGeneralGroupBox.Controls.Add(this.radiogroupbox);
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioEnableEncryption);
            this.RadioGeneralGroupBox.Controls.Add(this.cbRadioEncryption);
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioCorpateID);
            this.RadioGeneralGroupBox.Controls.Add(this.tbRadioCorporateID);
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioWriteOnlyEncryption);
            this.RadioGeneralGroupBox.Controls.Add(this.cbRadioWriteOnlyEncryption);
            this.RadioGeneralGroupBox.Controls.Add(this.lblRadioEncryptionKey);
            this.RadioGeneralGroupBox.Controls.Add(this.tbRadioEncryptionKey);
            this.RadioGeneralGroupBox.Location = new System.Drawing.Point(6, 6);
            this.RadioGeneralGroupBox.Name = "RadioGeneralGroupBox";
            this.RadioGeneralGroupBox.Size = new System.Drawing.Size(428, 262);
            this.RadioGeneralGroupBox.TabIndex = 0;
            this.RadioGeneralGroupBox.TabStop = false;
            this.RadioGeneralGroupBox.Text = "Radio";
            // 
            // lblRadioDetected
            // 
            this.lblRadioDetected.AutoSize = true;
            this.lblRadioDetected.Location = new System.Drawing.Point(8, 24);
            this.lblRadioDetected.Name = "lblRadioDetected";
            this.lblRadioDetected.Size = new System.Drawing.Size(86, 13);
            this.lblRadioDetected.TabIndex = 0;
            this.lblRadioDetected.Text = "Radio Module:";
            // 
            // RadioModuleDetected
            // 
            this.RadioModuleDetected.Location = new System.Drawing.Point(158, 22);
            this.RadioModuleDetected.Name = "RadioModuleDetected";
            this.RadioModuleDetected.Size = new System.Drawing.Size(262, 17);
            this.RadioModuleDetected.TabIndex = 1;
            this.RadioModuleDetected.Text = "--";
            this.RadioModuleDetected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadioFirmware
            // 
            this.lblRadioFirmware.AutoSize = true;
            this.lblRadioFirmware.Location = new System.Drawing.Point(8, 50);
            this.lblRadioFirmware.Name = "lblRadioFirmware";
            this.lblRadioFirmware.Size = new System.Drawing.Size(99, 13);
            this.lblRadioFirmware.TabIndex = 2;
            this.lblRadioFirmware.Text = "Radio Firmware:";
            // 
            // RadioFirmware
            // 
            this.RadioFirmware.Location = new System.Drawing.Point(158, 48);
            this.RadioFirmware.Name = "RadioFirmware";
            this.RadioFirmware.Size = new System.Drawing.Size(262, 17);
            this.RadioFirmware.TabIndex = 3;
            this.RadioFirmware.Text = "--";
            this.RadioFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadioNodeAddress
            // 
            this.lblRadioNodeAddress.AutoSize = true;
            this.lblRadioNodeAddress.Location = new System.Drawing.Point(8, 76);
            this.lblRadioNodeAddress.Name = "lblRadioNodeAddress";
            this.lblRadioNodeAddress.Size = new System.Drawing.Size(86, 13);
            this.lblRadioNodeAddress.TabIndex = 4;
            this.lblRadioNodeAddress.Text = "Node Address:";
            // 
            // RadioNodeAddress
            // 
            this.RadioNodeAddress.Location = new System.Drawing.Point(158, 74);
            this.RadioNodeAddress.Name = "RadioNodeAddress";
            this.RadioNodeAddress.Size = new System.Drawing.Size(262, 17);
            this.RadioNodeAddress.TabIndex = 5;
            this.RadioNodeAddress.Text = "--";
            this.RadioNodeAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadioNetwork
            // 
            this.lblRadioNetwork.AutoSize = true;
            this.lblRadioNetwork.Location = new System.Drawing.Point(8, 102);
            this.lblRadioNetwork.Name = "lblRadioNetwork";
            this.lblRadioNetwork.Size = new System.Drawing.Size(55, 13);
            this.lblRadioNetwork.TabIndex = 6;
            this.lblRadioNetwork.Text = "Network:";
            // 
            // radionetworkbox
            // 
            this.radionetworkbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radionetworkbox.FormattingEnabled = true;
            this.radionetworkbox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.radionetworkbox.Location = new System.Drawing.Point(158, 98);
            this.radionetworkbox.Name = "radionetworkbox";
            this.radionetworkbox.Size = new System.Drawing.Size(80, 21);
            this.radionetworkbox.TabIndex = 7;
            this.radionetworkbox.SelectedIndexChanged += new System.EventHandler(this.radionetworkbox_SelectedIndexChanged);
            // 
            // lblRadioNetworkGroup
            // 
            this.lblRadioNetworkGroup.AutoSize = true;
            this.lblRadioNetworkGroup.Location = new System.Drawing.Point(8, 128);
            this.lblRadioNetworkGroup.Name = "lblRadioNetworkGroup";
            this.lblRadioNetworkGroup.Size = new System.Drawing.Size(92, 13);
            this.lblRadioNetworkGroup.TabIndex = 8;
            this.lblRadioNetworkGroup.Text = "Network Group:";
            // 
            // radiogroupbox
            // 
            this.radiogroupbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.radiogroupbox.FormattingEnabled = true;
            this.radiogroupbox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.radiogroupbox.Location = new System.Drawing.Point(158, 124);
            this.radiogroupbox.Name = "radiogroupbox";
            this.radiogroupbox.Size = new System.Drawing.Size(80, 21);
            this.radiogroupbox.TabIndex = 9;
            this.radiogroupbox.TextChanged += new System.EventHandler(this.radiogroupbox_TextChanged);
            // 
            // lblRadioEnableEncryption
            // 
            this.lblRadioEnableEncryption.AutoSize = true;
            this.lblRadioEnableEncryption.Location = new System.Drawing.Point(8, 154);
            this.lblRadioEnableEncryption.Name = "lblRadioEnableEncryption";
            this.lblRadioEnableEncryption.Size = new System.Drawing.Size(74, 13);
            this.lblRadioEnableEncryption.TabIndex = 10;
            this.lblRadioEnableEncryption.Text = "Encryption:";
            // 
            // cbRadioEncryption
            // 
            this.cbRadioEncryption.AutoSize = true;
            this.cbRadioEncryption.Location = new System.Drawing.Point(158, 152);
            this.cbRadioEncryption.Name = "cbRadioEncryption";
            this.cbRadioEncryption.Size = new System.Drawing.Size(67, 17);
            this.cbRadioEncryption.TabIndex = 11;
            this.cbRadioEncryption.Text = "Enabled";
            this.cbRadioEncryption.UseVisualStyleBackColor = true;
            this.cbRadioEncryption.CheckedChanged += new System.EventHandler(this.cbRadioEncryption_CheckedChanged);
            // 
            // lblRadioCorpateID
            // 
            this.lblRadioCorpateID.AutoSize = true;
            this.lblRadioCorpateID.Location = new System.Drawing.Point(8, 180);
            this.lblRadioCorpateID.Name = "lblRadioCorpateID";
            this.lblRadioCorpateID.Size = new System.Drawing.Size(86, 13);
            this.lblRadioCorpateID.TabIndex = 12;
            this.lblRadioCorpateID.Text = "Corporate ID:";
            // 
            // tbRadioCorporateID
            // 
            this.tbRadioCorporateID.Location = new System.Drawing.Point(158, 176);
            this.tbRadioCorporateID.Name = "tbRadioCorporateID";
            this.tbRadioCorporateID.Size = new System.Drawing.Size(80, 20);
            this.tbRadioCorporateID.TabIndex = 13;
            this.tbRadioCorporateID.TextChanged += new System.EventHandler(this.tbRadioCorporateID_TextChanged);
            // 
            // lblRadioWriteOnlyEncryption
            // 
            this.lblRadioWriteOnlyEncryption.AutoSize = true;
            this.lblRadioWriteOnlyEncryption.Location = new System.Drawing.Point(8, 206);
            this.lblRadioWriteOnlyEncryption.Name = "lblRadioWriteOnlyEncryption";
            this.lblRadioWriteOnlyEncryption.Size = new System.Drawing.Size(99, 13);
            this.lblRadioWriteOnlyEncryption.TabIndex = 14;
            this.lblRadioWriteOnlyEncryption.Text = "Write-Only Key:";
            // 
            // cbRadioWriteOnlyEncryption
            // 
            this.cbRadioWriteOnlyEncryption.AutoSize = true;
            this.cbRadioWriteOnlyEncryption.Location = new System.Drawing.Point(158, 204);
            this.cbRadioWriteOnlyEncryption.Name = "cbRadioWriteOnlyEncryption";
            this.cbRadioWriteOnlyEncryption.Size = new System.Drawing.Size(67, 17);
            this.cbRadioWriteOnlyEncryption.TabIndex = 15;
            this.cbRadioWriteOnlyEncryption.Text = "Enabled";
            this.cbRadioWriteOnlyEncryption.UseVisualStyleBackColor = true;
            this.cbRadioWriteOnlyEncryption.CheckedChanged += new System.EventHandler(this.cbRadioWriteOnlyEncryption_CheckedChanged);
            // 
            // lblRadioEncryptionKey
            // 
            this.lblRadioEncryptionKey.AutoSize = true;
            this.lblRadioEncryptionKey.Location = new System.Drawing.Point(8, 232);
            this.lblRadioEncryptionKey.Name = "lblRadioEncryptionKey";
            this.lblRadioEncryptionKey.Size = new System.Drawing.Size(99, 13);
            this.lblRadioEncryptionKey.TabIndex = 16;
            this.lblRadioEncryptionKey.Text = "Encryption Key:";
            // 
            // tbRadioEncryptionKey
            // 
            this.tbRadioEncryptionKey.Location = new System.Drawing.Point(158, 228);
            this.tbRadioEncryptionKey.Name = "tbRadioEncryptionKey";
            this.tbRadioEncryptionKey.Size = new System.Drawing.Size(200, 20);
            this.tbRadioEncryptionKey.TabIndex = 17;
            this.tbRadioEncryptionKey.TextChanged += new System.EventHandler(this.tbRadioEncryptionKey_TextChanged);
            // 
            // btnSetToDefaultsRadio
            // 
            this.btnSetToDefaultsRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetToDefaultsRadio.Location = new System.Drawing.Point(6, 661);
            this.btnSetToDefaultsRadio.Name = "btnSetToDefaultsRadio";
            this.btnSetToDefaultsRadio.Size = new System.Drawing.Size(110, 27);
            this.btnSetToDefaultsRadio.TabIndex = 1;
            this.btnSetToDefaultsRadio.Text = "Set to Defaults";
            this.btnSetToDefaultsRadio.UseVisualStyleBackColor = true;
            this.btnSetToDefaultsRadio.Click += new System.EventHandler(this.btnSetToDefaultsRadio_Click);
            // 
            // btnRefreshRadio
            // 
            this.btnRefreshRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshRadio.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshRadio.Name = "btnRefreshRadio";
            this.btnRefreshRadio.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshRadio.TabIndex = 2;
            this.btnRefreshRadio.Text = "Refresh";
            this.btnRefreshRadio.UseVisualStyleBackColor = true;
            this.btnRefreshRadio.Click += new System.EventHandler(this.btnRefreshRadio_Click);
            // 
            // btnApplyRadio
            // 
            this.btnApplyRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyRadio.Enabled = false;
            this.btnApplyRadio.Location = new System.Drawing.Point(783, 661);
            this.btnApplyRadio.Name = "btnApplyRadio";
            this.btnApplyRadio.Size = new System.Drawing.Size(85, 27);
            this.btnApplyRadio.TabIndex = 3;
            this.btnApplyRadio.Text = "Apply";
            this.btnApplyRadio.UseVisualStyleBackColor = true;
            this.btnApplyRadio.Click += new System.EventHandler(this.btnApplyRadio_Click);
            // 
            // RadioNodesTab
            // 
            this.RadioNodesTab.Controls.Add(this.deviceList);
            this.RadioNodesTab.Controls.Add(this.btnRefreshList);
            this.RadioNodesTab.Controls.Add(this.label33);
            this.RadioNodesTab.Controls.Add(this.chkBxAutoRefresh);
            this.RadioNodesTab.Controls.Add(this.configBox);
            this.RadioNodesTab.Location = new System.Drawing.Point(4, 22);
            this.RadioNodesTab.Name = "RadioNodesTab";
            this.RadioNodesTab.Padding = new System.Windows.Forms.Padding(3);
            this.RadioNodesTab.Size = new System.Drawing.Size(874, 694);
            this.RadioNodesTab.TabIndex = 2;
            this.RadioNodesTab.Text = "Radio Nodes";
            this.RadioNodesTab.UseVisualStyleBackColor = true;
            // 
            // deviceList
            // 
            this.deviceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.device,
            this.address,
            this.type,
            this.name,
            this.rssi,
            this.battVoltage,
            this.checkin,
            this.maxAge,
            this.mainFW,
            this.radFW,
            this.configure});
            this.deviceList.AllowUserToAddRows = false;
            this.deviceList.AllowUserToDeleteRows = false;
            this.deviceList.AllowUserToResizeRows = false;
            this.deviceList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.deviceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.deviceList.Location = new System.Drawing.Point(6, 6);
            this.deviceList.Name = "deviceList";
            this.deviceList.RowHeadersVisible = false;
            this.deviceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.deviceList.Size = new System.Drawing.Size(862, 598);
            this.deviceList.TabIndex = 0;
            this.deviceList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.deviceList_CellValueChanged);
            this.deviceList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.deviceList_ColumnWidthChanged);
            this.deviceList.CurrentCellDirtyStateChanged += new System.EventHandler(this.deviceList_CurrentCellDirtyStateChanged);
            this.deviceList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.deviceList_MouseDoubleClick);
            this.deviceList.Resize += new System.EventHandler(this.deviceList_Resize);
            this.deviceList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.deviceList_SortCompare);
            // 
            // device
            // 
            this.device.HeaderText = "Modbus ID";
            this.device.Name = "device";
            this.device.ReadOnly = true;
            // 
            // address
            // 
            this.address.HeaderText = "Radio Address";
            this.address.Name = "address";
            this.address.ReadOnly = true;
            // 
            // type
            // 
            this.type.HeaderText = "Type";
            this.type.Name = "type";
            this.type.ReadOnly = true;
            // 
            // name
            // 
            this.name.HeaderText = "Name";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // rssi
            // 
            this.rssi.HeaderText = "RSSI (dBm)";
            this.rssi.Name = "rssi";
            this.rssi.ReadOnly = true;
            // 
            // battVoltage
            // 
            this.battVoltage.HeaderText = "Battery (V)";
            this.battVoltage.Name = "battVoltage";
            this.battVoltage.ReadOnly = true;
            // 
            // checkin
            // 
            this.checkin.HeaderText = "Check-in";
            this.checkin.Name = "checkin";
            this.checkin.ReadOnly = true;
            // 
            // maxAge
            // 
            this.maxAge.HeaderText = "Max Age";
            this.maxAge.Name = "maxAge";
            this.maxAge.ReadOnly = true;
            // 
            // mainFW
            // 
            this.mainFW.HeaderText = "Main FW";
            this.mainFW.Name = "mainFW";
            this.mainFW.ReadOnly = true;
            // 
            // radFW
            // 
            this.radFW.HeaderText = "Radio FW";
            this.radFW.Name = "radFW";
            this.radFW.ReadOnly = true;
            // 
            // configure
            // 
            this.configure.FalseValue = "False";
            this.configure.HeaderText = "Configure";
            this.configure.Name = "Configure";
            this.configure.TrueValue = "True";
            // 
            // btnRefreshList
            // 
            this.btnRefreshList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefreshList.Location = new System.Drawing.Point(6, 616);
            this.btnRefreshList.Name = "btnRefreshList";
            this.btnRefreshList.Size = new System.Drawing.Size(100, 27);
            this.btnRefreshList.TabIndex = 1;
            this.btnRefreshList.Text = "Refresh List";
            this.btnRefreshList.UseVisualStyleBackColor = true;
            this.btnRefreshList.Click += new System.EventHandler(this.btnRefreshList_Click);
            // 
            // label33
            // 
            this.label33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(118, 623);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(86, 13);
            this.label33.TabIndex = 2;
            this.label33.Text = "Auto Refresh:";
            // 
            // chkBxAutoRefresh
            // 
            this.chkBxAutoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBxAutoRefresh.AutoSize = true;
            this.chkBxAutoRefresh.Location = new System.Drawing.Point(192, 621);
            this.chkBxAutoRefresh.Name = "chkBxAutoRefresh";
            this.chkBxAutoRefresh.Size = new System.Drawing.Size(67, 17);
            this.chkBxAutoRefresh.TabIndex = 3;
            this.chkBxAutoRefresh.Text = "Enabled";
            this.chkBxAutoRefresh.UseVisualStyleBackColor = true;
            this.chkBxAutoRefresh.CheckedChanged += new System.EventHandler(this.autoRefresh_CheckedChanged);
            // 
            // configBox
            // 
            this.configBox.Controls.Add(this.configStatus);
            this.configBox.Controls.Add(this.configProg);
            this.configBox.Controls.Add(this.btnStartConfig);
            this.configBox.Controls.Add(this.btnConfigure);
            this.configBox.Controls.Add(this.btnCancel);
            this.configBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.configBox.Location = new System.Drawing.Point(438, 610);
            this.configBox.Name = "configBox";
            this.configBox.Size = new System.Drawing.Size(430, 78);
            this.configBox.TabIndex = 4;
            this.configBox.TabStop = false;
            this.configBox.Text = "Remote Configuration";
            // 
            // configStatus
            // 
            this.configStatus.Location = new System.Drawing.Point(8, 20);
            this.configStatus.Name = "configStatus";
            this.configStatus.Size = new System.Drawing.Size(250, 17);
            this.configStatus.TabIndex = 0;
            this.configStatus.Text = "";
            this.configStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // configProg
            // 
            this.configProg.Location = new System.Drawing.Point(8, 44);
            this.configProg.Name = "configProg";
            this.configProg.Size = new System.Drawing.Size(250, 20);
            this.configProg.TabIndex = 1;
            // 
            // btnStartConfig
            // 
            this.btnStartConfig.Enabled = false;
            this.btnStartConfig.Location = new System.Drawing.Point(266, 18);
            this.btnStartConfig.Name = "btnStartConfig";
            this.btnStartConfig.Size = new System.Drawing.Size(156, 23);
            this.btnStartConfig.TabIndex = 2;
            this.btnStartConfig.Text = "Start Configuration";
            this.btnStartConfig.UseVisualStyleBackColor = true;
            this.btnStartConfig.Click += new System.EventHandler(this.btnStartConfig_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.Location = new System.Drawing.Point(266, 18);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(76, 23);
            this.btnConfigure.TabIndex = 3;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Visible = false;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(346, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "End Session";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // NetworkTab
            // 
            this.NetworkTab.Controls.Add(this.StatusBoxNetPage);
            this.NetworkTab.Controls.Add(this.NTPStatusNetPage);
            this.NetworkTab.Controls.Add(this.WebInterfaceStatus);
            this.NetworkTab.Controls.Add(this.ApplyAfterRebootBoxNetPage);
            this.NetworkTab.Controls.Add(this.NTPSettingsNetPage);
            this.NetworkTab.Controls.Add(this.WebInterfaceSettings);
            this.NetworkTab.Controls.Add(this.btnSetToDefaultsNetwork);
            this.NetworkTab.Controls.Add(this.btnRefreshNetwork);
            this.NetworkTab.Controls.Add(this.btnApplyNetwork);
            this.NetworkTab.Location = new System.Drawing.Point(4, 22);
            this.NetworkTab.Name = "NetworkTab";
            this.NetworkTab.Padding = new System.Windows.Forms.Padding(3);
            this.NetworkTab.Size = new System.Drawing.Size(874, 694);
            this.NetworkTab.TabIndex = 3;
            this.NetworkTab.Text = "Network";
            this.NetworkTab.UseVisualStyleBackColor = true;
            // 
            // StatusBoxNetPage
            // 
            this.StatusBoxNetPage.Controls.Add(this.lblNetInterfaceStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.NetworkInterfaceStatusNetTab);
            this.StatusBoxNetPage.Controls.Add(this.lblMacAddrStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.MacAddrStatusNetTab);
            this.StatusBoxNetPage.Controls.Add(this.lblHostnameStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.HostnameStatusNetTab);
            this.StatusBoxNetPage.Controls.Add(this.lblAddressTypeStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.AddrTypeStatusNetTab);
            this.StatusBoxNetPage.Controls.Add(this.lblIPAddrStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.IPAddrStatusNetTab);
            this.StatusBoxNetPage.Controls.Add(this.lblSubnetStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.SubnetStatusNetTab);
            this.StatusBoxNetPage.Controls.Add(this.lblDefaultGatewayStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.DefaultGatewayStatusNetTab);
            this.StatusBoxNetPage.Controls.Add(this.lblDNS1StatusStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.DNS1StatusNetTab);
            this.StatusBoxNetPage.Controls.Add(this.lblDNS2StatusStatusNetPage);
            this.StatusBoxNetPage.Controls.Add(this.DNS2StatusNetTab);
            this.StatusBoxNetPage.Location = new System.Drawing.Point(6, 6);
            this.StatusBoxNetPage.Name = "StatusBoxNetPage";
            this.StatusBoxNetPage.Size = new System.Drawing.Size(428, 226);
            this.StatusBoxNetPage.TabIndex = 0;
            this.StatusBoxNetPage.TabStop = false;
            this.StatusBoxNetPage.Text = "Network Status";
            // 
            // lblNetInterfaceStatusNetPage
            // 
            this.lblNetInterfaceStatusNetPage.AutoSize = true;
            this.lblNetInterfaceStatusNetPage.Location = new System.Drawing.Point(8, 22);
            this.lblNetInterfaceStatusNetPage.Name = "lblNetInterfaceStatusNetPage";
            this.lblNetInterfaceStatusNetPage.Size = new System.Drawing.Size(117, 13);
            this.lblNetInterfaceStatusNetPage.TabIndex = 0;
            this.lblNetInterfaceStatusNetPage.Text = "Network Interface:";
            // 
            // NetworkInterfaceStatusNetTab
            // 
            this.NetworkInterfaceStatusNetTab.Location = new System.Drawing.Point(138, 20);
            this.NetworkInterfaceStatusNetTab.Name = "NetworkInterfaceStatusNetTab";
            this.NetworkInterfaceStatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.NetworkInterfaceStatusNetTab.TabIndex = 1;
            this.NetworkInterfaceStatusNetTab.Text = "--";
            this.NetworkInterfaceStatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMacAddrStatusNetPage
            // 
            this.lblMacAddrStatusNetPage.AutoSize = true;
            this.lblMacAddrStatusNetPage.Location = new System.Drawing.Point(8, 44);
            this.lblMacAddrStatusNetPage.Name = "lblMacAddrStatusNetPage";
            this.lblMacAddrStatusNetPage.Size = new System.Drawing.Size(80, 13);
            this.lblMacAddrStatusNetPage.TabIndex = 2;
            this.lblMacAddrStatusNetPage.Text = "MAC Address:";
            // 
            // MacAddrStatusNetTab
            // 
            this.MacAddrStatusNetTab.Location = new System.Drawing.Point(138, 42);
            this.MacAddrStatusNetTab.Name = "MacAddrStatusNetTab";
            this.MacAddrStatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.MacAddrStatusNetTab.TabIndex = 3;
            this.MacAddrStatusNetTab.Text = "--";
            this.MacAddrStatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHostnameStatusNetPage
            // 
            this.lblHostnameStatusNetPage.AutoSize = true;
            this.lblHostnameStatusNetPage.Location = new System.Drawing.Point(8, 66);
            this.lblHostnameStatusNetPage.Name = "lblHostnameStatusNetPage";
            this.lblHostnameStatusNetPage.Size = new System.Drawing.Size(61, 13);
            this.lblHostnameStatusNetPage.TabIndex = 4;
            this.lblHostnameStatusNetPage.Text = "Hostname:";
            // 
            // HostnameStatusNetTab
            // 
            this.HostnameStatusNetTab.Location = new System.Drawing.Point(138, 64);
            this.HostnameStatusNetTab.Name = "HostnameStatusNetTab";
            this.HostnameStatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.HostnameStatusNetTab.TabIndex = 5;
            this.HostnameStatusNetTab.Text = "--";
            this.HostnameStatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddressTypeStatusNetPage
            // 
            this.lblAddressTypeStatusNetPage.AutoSize = true;
            this.lblAddressTypeStatusNetPage.Location = new System.Drawing.Point(8, 88);
            this.lblAddressTypeStatusNetPage.Name = "lblAddressTypeStatusNetPage";
            this.lblAddressTypeStatusNetPage.Size = new System.Drawing.Size(86, 13);
            this.lblAddressTypeStatusNetPage.TabIndex = 6;
            this.lblAddressTypeStatusNetPage.Text = "Address Type:";
            // 
            // AddrTypeStatusNetTab
            // 
            this.AddrTypeStatusNetTab.Location = new System.Drawing.Point(138, 86);
            this.AddrTypeStatusNetTab.Name = "AddrTypeStatusNetTab";
            this.AddrTypeStatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.AddrTypeStatusNetTab.TabIndex = 7;
            this.AddrTypeStatusNetTab.Text = "--";
            this.AddrTypeStatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIPAddrStatusNetPage
            // 
            this.lblIPAddrStatusNetPage.AutoSize = true;
            this.lblIPAddrStatusNetPage.Location = new System.Drawing.Point(8, 110);
            this.lblIPAddrStatusNetPage.Name = "lblIPAddrStatusNetPage";
            this.lblIPAddrStatusNetPage.Size = new System.Drawing.Size(74, 13);
            this.lblIPAddrStatusNetPage.TabIndex = 8;
            this.lblIPAddrStatusNetPage.Text = "IP Address:";
            // 
            // IPAddrStatusNetTab
            // 
            this.IPAddrStatusNetTab.Location = new System.Drawing.Point(138, 108);
            this.IPAddrStatusNetTab.Name = "IPAddrStatusNetTab";
            this.IPAddrStatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.IPAddrStatusNetTab.TabIndex = 9;
            this.IPAddrStatusNetTab.Text = "--";
            this.IPAddrStatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubnetStatusNetPage
            // 
            this.lblSubnetStatusNetPage.AutoSize = true;
            this.lblSubnetStatusNetPage.Location = new System.Drawing.Point(8, 132);
            this.lblSubnetStatusNetPage.Name = "lblSubnetStatusNetPage";
            this.lblSubnetStatusNetPage.Size = new System.Drawing.Size(80, 13);
            this.lblSubnetStatusNetPage.TabIndex = 10;
            this.lblSubnetStatusNetPage.Text = "Subnet Mask:";
            // 
            // SubnetStatusNetTab
            // 
            this.SubnetStatusNetTab.Location = new System.Drawing.Point(138, 130);
            this.SubnetStatusNetTab.Name = "SubnetStatusNetTab";
            this.SubnetStatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.SubnetStatusNetTab.TabIndex = 11;
            this.SubnetStatusNetTab.Text = "--";
            this.SubnetStatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDefaultGatewayStatusNetPage
            // 
            this.lblDefaultGatewayStatusNetPage.AutoSize = true;
            this.lblDefaultGatewayStatusNetPage.Location = new System.Drawing.Point(8, 154);
            this.lblDefaultGatewayStatusNetPage.Name = "lblDefaultGatewayStatusNetPage";
            this.lblDefaultGatewayStatusNetPage.Size = new System.Drawing.Size(105, 13);
            this.lblDefaultGatewayStatusNetPage.TabIndex = 12;
            this.lblDefaultGatewayStatusNetPage.Text = "Default Gateway:";
            // 
            // DefaultGatewayStatusNetTab
            // 
            this.DefaultGatewayStatusNetTab.Location = new System.Drawing.Point(138, 152);
            this.DefaultGatewayStatusNetTab.Name = "DefaultGatewayStatusNetTab";
            this.DefaultGatewayStatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.DefaultGatewayStatusNetTab.TabIndex = 13;
            this.DefaultGatewayStatusNetTab.Text = "--";
            this.DefaultGatewayStatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDNS1StatusStatusNetPage
            // 
            this.lblDNS1StatusStatusNetPage.AutoSize = true;
            this.lblDNS1StatusStatusNetPage.Location = new System.Drawing.Point(8, 176);
            this.lblDNS1StatusStatusNetPage.Name = "lblDNS1StatusStatusNetPage";
            this.lblDNS1StatusStatusNetPage.Size = new System.Drawing.Size(43, 13);
            this.lblDNS1StatusStatusNetPage.TabIndex = 14;
            this.lblDNS1StatusStatusNetPage.Text = "DNS 1:";
            // 
            // DNS1StatusNetTab
            // 
            this.DNS1StatusNetTab.Location = new System.Drawing.Point(138, 174);
            this.DNS1StatusNetTab.Name = "DNS1StatusNetTab";
            this.DNS1StatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.DNS1StatusNetTab.TabIndex = 15;
            this.DNS1StatusNetTab.Text = "--";
            this.DNS1StatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDNS2StatusStatusNetPage
            // 
            this.lblDNS2StatusStatusNetPage.AutoSize = true;
            this.lblDNS2StatusStatusNetPage.Location = new System.Drawing.Point(8, 198);
            this.lblDNS2StatusStatusNetPage.Name = "lblDNS2StatusStatusNetPage";
            this.lblDNS2StatusStatusNetPage.Size = new System.Drawing.Size(43, 13);
            this.lblDNS2StatusStatusNetPage.TabIndex = 16;
            this.lblDNS2StatusStatusNetPage.Text = "DNS 2:";
            // 
            // DNS2StatusNetTab
            // 
            this.DNS2StatusNetTab.Location = new System.Drawing.Point(138, 196);
            this.DNS2StatusNetTab.Name = "DNS2StatusNetTab";
            this.DNS2StatusNetTab.Size = new System.Drawing.Size(282, 17);
            this.DNS2StatusNetTab.TabIndex = 17;
            this.DNS2StatusNetTab.Text = "--";
            this.DNS2StatusNetTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NTPStatusNetPage
            // 
            this.NTPStatusNetPage.Controls.Add(this.lblNetPageTime);
            this.NTPStatusNetPage.Controls.Add(this.tbTimeNetworkTab);
            this.NTPStatusNetPage.Controls.Add(this.lblLastNTPSync);
            this.NTPStatusNetPage.Controls.Add(this.tbLastNTPSync);
            this.NTPStatusNetPage.Controls.Add(this.lblLastNTPSyncAt);
            this.NTPStatusNetPage.Controls.Add(this.tbLastNTPSyncAt);
            this.NTPStatusNetPage.Controls.Add(this.lblNextNTPSync);
            this.NTPStatusNetPage.Controls.Add(this.tbNextNTPSync);
            this.NTPStatusNetPage.Controls.Add(this.lblNextNTPSyncAt);
            this.NTPStatusNetPage.Controls.Add(this.tbNextNTPSyncAt);
            this.NTPStatusNetPage.Location = new System.Drawing.Point(6, 238);
            this.NTPStatusNetPage.Name = "NTPStatusNetPage";
            this.NTPStatusNetPage.Size = new System.Drawing.Size(428, 138);
            this.NTPStatusNetPage.TabIndex = 1;
            this.NTPStatusNetPage.TabStop = false;
            this.NTPStatusNetPage.Text = "NTP Status";
            // 
            // lblNetPageTime
            // 
            this.lblNetPageTime.AutoSize = true;
            this.lblNetPageTime.Location = new System.Drawing.Point(8, 22);
            this.lblNetPageTime.Name = "lblNetPageTime";
            this.lblNetPageTime.Size = new System.Drawing.Size(37, 13);
            this.lblNetPageTime.TabIndex = 0;
            this.lblNetPageTime.Text = "Time:";
            // 
            // tbTimeNetworkTab
            // 
            this.tbTimeNetworkTab.Location = new System.Drawing.Point(138, 20);
            this.tbTimeNetworkTab.Name = "tbTimeNetworkTab";
            this.tbTimeNetworkTab.Size = new System.Drawing.Size(282, 17);
            this.tbTimeNetworkTab.TabIndex = 1;
            this.tbTimeNetworkTab.Text = "--";
            this.tbTimeNetworkTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastNTPSync
            // 
            this.lblLastNTPSync.AutoSize = true;
            this.lblLastNTPSync.Location = new System.Drawing.Point(8, 44);
            this.lblLastNTPSync.Name = "lblLastNTPSync";
            this.lblLastNTPSync.Size = new System.Drawing.Size(92, 13);
            this.lblLastNTPSync.TabIndex = 2;
            this.lblLastNTPSync.Text = "Last NTP Sync:";
            // 
            // tbLastNTPSync
            // 
            this.tbLastNTPSync.Location = new System.Drawing.Point(138, 42);
            this.tbLastNTPSync.Name = "tbLastNTPSync";
            this.tbLastNTPSync.Size = new System.Drawing.Size(282, 17);
            this.tbLastNTPSync.TabIndex = 3;
            this.tbLastNTPSync.Text = "--";
            this.tbLastNTPSync.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastNTPSyncAt
            // 
            this.lblLastNTPSyncAt.AutoSize = true;
            this.lblLastNTPSyncAt.Location = new System.Drawing.Point(8, 66);
            this.lblLastNTPSyncAt.Name = "lblLastNTPSyncAt";
            this.lblLastNTPSyncAt.Size = new System.Drawing.Size(111, 13);
            this.lblLastNTPSyncAt.TabIndex = 4;
            this.lblLastNTPSyncAt.Text = "Last NTP Sync At:";
            // 
            // tbLastNTPSyncAt
            // 
            this.tbLastNTPSyncAt.Location = new System.Drawing.Point(138, 64);
            this.tbLastNTPSyncAt.Name = "tbLastNTPSyncAt";
            this.tbLastNTPSyncAt.Size = new System.Drawing.Size(282, 17);
            this.tbLastNTPSyncAt.TabIndex = 5;
            this.tbLastNTPSyncAt.Text = "--";
            this.tbLastNTPSyncAt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNextNTPSync
            // 
            this.lblNextNTPSync.AutoSize = true;
            this.lblNextNTPSync.Location = new System.Drawing.Point(8, 88);
            this.lblNextNTPSync.Name = "lblNextNTPSync";
            this.lblNextNTPSync.Size = new System.Drawing.Size(111, 13);
            this.lblNextNTPSync.TabIndex = 6;
            this.lblNextNTPSync.Text = "Next NTP Sync In:";
            // 
            // tbNextNTPSync
            // 
            this.tbNextNTPSync.Location = new System.Drawing.Point(138, 86);
            this.tbNextNTPSync.Name = "tbNextNTPSync";
            this.tbNextNTPSync.Size = new System.Drawing.Size(282, 17);
            this.tbNextNTPSync.TabIndex = 7;
            this.tbNextNTPSync.Text = "--";
            this.tbNextNTPSync.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNextNTPSyncAt
            // 
            this.lblNextNTPSyncAt.AutoSize = true;
            this.lblNextNTPSyncAt.Location = new System.Drawing.Point(8, 110);
            this.lblNextNTPSyncAt.Name = "lblNextNTPSyncAt";
            this.lblNextNTPSyncAt.Size = new System.Drawing.Size(111, 13);
            this.lblNextNTPSyncAt.TabIndex = 8;
            this.lblNextNTPSyncAt.Text = "Next NTP Sync At:";
            // 
            // tbNextNTPSyncAt
            // 
            this.tbNextNTPSyncAt.Location = new System.Drawing.Point(138, 108);
            this.tbNextNTPSyncAt.Name = "tbNextNTPSyncAt";
            this.tbNextNTPSyncAt.Size = new System.Drawing.Size(282, 17);
            this.tbNextNTPSyncAt.TabIndex = 9;
            this.tbNextNTPSyncAt.Text = "--";
            this.tbNextNTPSyncAt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WebInterfaceStatus
            // 
            this.WebInterfaceStatus.Controls.Add(this.lblWebInterfaceState);
            this.WebInterfaceStatus.Controls.Add(this.tbWebInterfaceState);
            this.WebInterfaceStatus.Location = new System.Drawing.Point(6, 382);
            this.WebInterfaceStatus.Name = "WebInterfaceStatus";
            this.WebInterfaceStatus.Size = new System.Drawing.Size(428, 50);
            this.WebInterfaceStatus.TabIndex = 2;
            this.WebInterfaceStatus.TabStop = false;
            this.WebInterfaceStatus.Text = "Web Interface Status";
            // 
            // lblWebInterfaceState
            // 
            this.lblWebInterfaceState.AutoSize = true;
            this.lblWebInterfaceState.Location = new System.Drawing.Point(8, 22);
            this.lblWebInterfaceState.Name = "lblWebInterfaceState";
            this.lblWebInterfaceState.Size = new System.Drawing.Size(43, 13);
            this.lblWebInterfaceState.TabIndex = 0;
            this.lblWebInterfaceState.Text = "State:";
            // 
            // tbWebInterfaceState
            // 
            this.tbWebInterfaceState.Location = new System.Drawing.Point(138, 20);
            this.tbWebInterfaceState.Name = "tbWebInterfaceState";
            this.tbWebInterfaceState.Size = new System.Drawing.Size(282, 17);
            this.tbWebInterfaceState.TabIndex = 1;
            this.tbWebInterfaceState.Text = "--";
            this.tbWebInterfaceState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ApplyAfterRebootBoxNetPage
            // 
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.lblNewNetworking);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.cbNewNetworking);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.lblDHCPNetShow);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.cbNewDHCP);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.lblGWAddrNetShow);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.tbNewIPAddress);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.lblSubnetNetShow);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.tbNewSubnet);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.lblNewDefaultGateway);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.tbNewDefaultGateway);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.lblDNS1NetShow);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.tbNewDNS1);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.lblDNS1Show);
            this.ApplyAfterRebootBoxNetPage.Controls.Add(this.tbNewDNS2);
            this.ApplyAfterRebootBoxNetPage.Location = new System.Drawing.Point(440, 6);
            this.ApplyAfterRebootBoxNetPage.Name = "ApplyAfterRebootBoxNetPage";
            this.ApplyAfterRebootBoxNetPage.Size = new System.Drawing.Size(428, 216);
            this.ApplyAfterRebootBoxNetPage.TabIndex = 3;
            this.ApplyAfterRebootBoxNetPage.TabStop = false;
            this.ApplyAfterRebootBoxNetPage.Text = "Network Settings (Applied After Reboot)";
            // 
            // lblNewNetworking
            // 
            this.lblNewNetworking.AutoSize = true;
            this.lblNewNetworking.Location = new System.Drawing.Point(8, 24);
            this.lblNewNetworking.Name = "lblNewNetworking";
            this.lblNewNetworking.Size = new System.Drawing.Size(74, 13);
            this.lblNewNetworking.TabIndex = 0;
            this.lblNewNetworking.Text = "Networking:";
            // 
            // cbNewNetworking
            // 
            this.cbNewNetworking.AutoSize = true;
            this.cbNewNetworking.Location = new System.Drawing.Point(138, 22);
            this.cbNewNetworking.Name = "cbNewNetworking";
            this.cbNewNetworking.Size = new System.Drawing.Size(67, 17);
            this.cbNewNetworking.TabIndex = 1;
            this.cbNewNetworking.Text = "Enabled";
            this.cbNewNetworking.UseVisualStyleBackColor = true;
            this.cbNewNetworking.CheckedChanged += new System.EventHandler(this.cbNewNetworking_CheckedChanged);
            // 
            // lblDHCPNetShow
            // 
            this.lblDHCPNetShow.AutoSize = true;
            this.lblDHCPNetShow.Location = new System.Drawing.Point(8, 51);
            this.lblDHCPNetShow.Name = "lblDHCPNetShow";
            this.lblDHCPNetShow.Size = new System.Drawing.Size(37, 13);
            this.lblDHCPNetShow.TabIndex = 2;
            this.lblDHCPNetShow.Text = "DHCP:";
            // 
            // cbNewDHCP
            // 
            this.cbNewDHCP.AutoSize = true;
            this.cbNewDHCP.Location = new System.Drawing.Point(138, 49);
            this.cbNewDHCP.Name = "cbNewDHCP";
            this.cbNewDHCP.Size = new System.Drawing.Size(67, 17);
            this.cbNewDHCP.TabIndex = 3;
            this.cbNewDHCP.Text = "Enabled";
            this.cbNewDHCP.UseVisualStyleBackColor = true;
            this.cbNewDHCP.CheckedChanged += new System.EventHandler(this.cbNewDHCP_CheckedChanged);
            // 
            // lblGWAddrNetShow
            // 
            this.lblGWAddrNetShow.AutoSize = true;
            this.lblGWAddrNetShow.Location = new System.Drawing.Point(8, 78);
            this.lblGWAddrNetShow.Name = "lblGWAddrNetShow";
            this.lblGWAddrNetShow.Size = new System.Drawing.Size(74, 13);
            this.lblGWAddrNetShow.TabIndex = 4;
            this.lblGWAddrNetShow.Text = "IP Address:";
            // 
            // tbNewIPAddress
            // 
            this.tbNewIPAddress.Location = new System.Drawing.Point(138, 74);
            this.tbNewIPAddress.Name = "tbNewIPAddress";
            this.tbNewIPAddress.Size = new System.Drawing.Size(150, 20);
            this.tbNewIPAddress.TabIndex = 5;
            this.tbNewIPAddress.TextChanged += new System.EventHandler(this.tbNewIPAddress_TextChanged);
            // 
            // lblSubnetNetShow
            // 
            this.lblSubnetNetShow.AutoSize = true;
            this.lblSubnetNetShow.Location = new System.Drawing.Point(8, 105);
            this.lblSubnetNetShow.Name = "lblSubnetNetShow";
            this.lblSubnetNetShow.Size = new System.Drawing.Size(80, 13);
            this.lblSubnetNetShow.TabIndex = 6;
            this.lblSubnetNetShow.Text = "Subnet Mask:";
            // 
            // tbNewSubnet
            // 
            this.tbNewSubnet.Location = new System.Drawing.Point(138, 101);
            this.tbNewSubnet.Name = "tbNewSubnet";
            this.tbNewSubnet.Size = new System.Drawing.Size(150, 20);
            this.tbNewSubnet.TabIndex = 7;
            this.tbNewSubnet.TextChanged += new System.EventHandler(this.tbNewSubnet_TextChanged);
            // 
            // lblNewDefaultGateway
            // 
            this.lblNewDefaultGateway.AutoSize = true;
            this.lblNewDefaultGateway.Location = new System.Drawing.Point(8, 132);
            this.lblNewDefaultGateway.Name = "lblNewDefaultGateway";
            this.lblNewDefaultGateway.Size = new System.Drawing.Size(105, 13);
            this.lblNewDefaultGateway.TabIndex = 8;
            this.lblNewDefaultGateway.Text = "Default Gateway:";
            // 
            // tbNewDefaultGateway
            // 
            this.tbNewDefaultGateway.Location = new System.Drawing.Point(138, 128);
            this.tbNewDefaultGateway.Name = "tbNewDefaultGateway";
            this.tbNewDefaultGateway.Size = new System.Drawing.Size(150, 20);
            this.tbNewDefaultGateway.TabIndex = 9;
            this.tbNewDefaultGateway.TextChanged += new System.EventHandler(this.tbNewDefaultGateway_TextChanged);
            // 
            // lblDNS1NetShow
            // 
            this.lblDNS1NetShow.AutoSize = true;
            this.lblDNS1NetShow.Location = new System.Drawing.Point(8, 159);
            this.lblDNS1NetShow.Name = "lblDNS1NetShow";
            this.lblDNS1NetShow.Size = new System.Drawing.Size(43, 13);
            this.lblDNS1NetShow.TabIndex = 10;
            this.lblDNS1NetShow.Text = "DNS 1:";
            // 
            // tbNewDNS1
            // 
            this.tbNewDNS1.Location = new System.Drawing.Point(138, 155);
            this.tbNewDNS1.Name = "tbNewDNS1";
            this.tbNewDNS1.Size = new System.Drawing.Size(150, 20);
            this.tbNewDNS1.TabIndex = 11;
            this.tbNewDNS1.TextChanged += new System.EventHandler(this.tbNewDNS1_TextChanged);
            // 
            // lblDNS1Show
            // 
            this.lblDNS1Show.AutoSize = true;
            this.lblDNS1Show.Location = new System.Drawing.Point(8, 186);
            this.lblDNS1Show.Name = "lblDNS1Show";
            this.lblDNS1Show.Size = new System.Drawing.Size(43, 13);
            this.lblDNS1Show.TabIndex = 12;
            this.lblDNS1Show.Text = "DNS 2:";
            // 
            // tbNewDNS2
            // 
            this.tbNewDNS2.Location = new System.Drawing.Point(138, 182);
            this.tbNewDNS2.Name = "tbNewDNS2";
            this.tbNewDNS2.Size = new System.Drawing.Size(150, 20);
            this.tbNewDNS2.TabIndex = 13;
            this.tbNewDNS2.TextChanged += new System.EventHandler(this.tbNewDNS2_TextChanged);
            // 
            // NTPSettingsNetPage
            // 
            this.NTPSettingsNetPage.Controls.Add(this.lblNTPEnable);
            this.NTPSettingsNetPage.Controls.Add(this.cbNTPEnable);
            this.NTPSettingsNetPage.Controls.Add(this.lblNTPServer1);
            this.NTPSettingsNetPage.Controls.Add(this.tbNTPServer1);
            this.NTPSettingsNetPage.Controls.Add(this.lblNTPServer2);
            this.NTPSettingsNetPage.Controls.Add(this.tbNTPServer2);
            this.NTPSettingsNetPage.Controls.Add(this.lblNTPSyncInterval);
            this.NTPSettingsNetPage.Controls.Add(this.tbNTPSyncInterval);
            this.NTPSettingsNetPage.Controls.Add(this.btnNTPSyncNow);
            this.NTPSettingsNetPage.Location = new System.Drawing.Point(440, 228);
            this.NTPSettingsNetPage.Name = "NTPSettingsNetPage";
            this.NTPSettingsNetPage.Size = new System.Drawing.Size(428, 160);
            this.NTPSettingsNetPage.TabIndex = 4;
            this.NTPSettingsNetPage.TabStop = false;
            this.NTPSettingsNetPage.Text = "NTP Settings";
            // 
            // lblNTPEnable
            // 
            this.lblNTPEnable.AutoSize = true;
            this.lblNTPEnable.Location = new System.Drawing.Point(8, 24);
            this.lblNTPEnable.Name = "lblNTPEnable";
            this.lblNTPEnable.Size = new System.Drawing.Size(30, 13);
            this.lblNTPEnable.TabIndex = 0;
            this.lblNTPEnable.Text = "NTP:";
            // 
            // cbNTPEnable
            // 
            this.cbNTPEnable.AutoSize = true;
            this.cbNTPEnable.Location = new System.Drawing.Point(138, 22);
            this.cbNTPEnable.Name = "cbNTPEnable";
            this.cbNTPEnable.Size = new System.Drawing.Size(67, 17);
            this.cbNTPEnable.TabIndex = 1;
            this.cbNTPEnable.Text = "Enabled";
            this.cbNTPEnable.UseVisualStyleBackColor = true;
            this.cbNTPEnable.CheckedChanged += new System.EventHandler(this.cbNTPEnable_CheckedChanged);
            // 
            // lblNTPServer1
            // 
            this.lblNTPServer1.AutoSize = true;
            this.lblNTPServer1.Location = new System.Drawing.Point(8, 51);
            this.lblNTPServer1.Name = "lblNTPServer1";
            this.lblNTPServer1.Size = new System.Drawing.Size(86, 13);
            this.lblNTPServer1.TabIndex = 2;
            this.lblNTPServer1.Text = "NTP Server 1:";
            // 
            // tbNTPServer1
            // 
            this.tbNTPServer1.Location = new System.Drawing.Point(138, 47);
            this.tbNTPServer1.Name = "tbNTPServer1";
            this.tbNTPServer1.Size = new System.Drawing.Size(250, 20);
            this.tbNTPServer1.TabIndex = 3;
            this.tbNTPServer1.TextChanged += new System.EventHandler(this.tbNTPServer1_TextChanged);
            // 
            // lblNTPServer2
            // 
            this.lblNTPServer2.AutoSize = true;
            this.lblNTPServer2.Location = new System.Drawing.Point(8, 78);
            this.lblNTPServer2.Name = "lblNTPServer2";
            this.lblNTPServer2.Size = new System.Drawing.Size(86, 13);
            this.lblNTPServer2.TabIndex = 4;
            this.lblNTPServer2.Text = "NTP Server 2:";
            // 
            // tbNTPServer2
            // 
            this.tbNTPServer2.Location = new System.Drawing.Point(138, 74);
            this.tbNTPServer2.Name = "tbNTPServer2";
            this.tbNTPServer2.Size = new System.Drawing.Size(250, 20);
            this.tbNTPServer2.TabIndex = 5;
            this.tbNTPServer2.TextChanged += new System.EventHandler(this.tbNTPServer2_TextChanged);
            // 
            // lblNTPSyncInterval
            // 
            this.lblNTPSyncInterval.AutoSize = true;
            this.lblNTPSyncInterval.Location = new System.Drawing.Point(8, 105);
            this.lblNTPSyncInterval.Name = "lblNTPSyncInterval";
            this.lblNTPSyncInterval.Size = new System.Drawing.Size(142, 13);
            this.lblNTPSyncInterval.TabIndex = 6;
            this.lblNTPSyncInterval.Text = "Sync Interval (hours):";
            // 
            // tbNTPSyncInterval
            // 
            this.tbNTPSyncInterval.Location = new System.Drawing.Point(138, 101);
            this.tbNTPSyncInterval.Name = "tbNTPSyncInterval";
            this.tbNTPSyncInterval.Size = new System.Drawing.Size(60, 20);
            this.tbNTPSyncInterval.TabIndex = 7;
            this.tbNTPSyncInterval.TextChanged += new System.EventHandler(this.tbNTPSyncInterval_TextChanged);
            // 
            // btnNTPSyncNow
            // 
            this.btnNTPSyncNow.Location = new System.Drawing.Point(138, 128);
            this.btnNTPSyncNow.Name = "btnNTPSyncNow";
            this.btnNTPSyncNow.Size = new System.Drawing.Size(90, 23);
            this.btnNTPSyncNow.TabIndex = 8;
            this.btnNTPSyncNow.Text = "Sync Now";
            this.btnNTPSyncNow.UseVisualStyleBackColor = true;
            this.btnNTPSyncNow.Click += new System.EventHandler(this.btnNTPSyncNow_Click);
            // 
            // WebInterfaceSettings
            // 
            this.WebInterfaceSettings.Controls.Add(this.lblWebInterfaceEnabled);
            this.WebInterfaceSettings.Controls.Add(this.cbWebInterfaceEnabled);
            this.WebInterfaceSettings.Location = new System.Drawing.Point(440, 394);
            this.WebInterfaceSettings.Name = "WebInterfaceSettings";
            this.WebInterfaceSettings.Size = new System.Drawing.Size(428, 50);
            this.WebInterfaceSettings.TabIndex = 5;
            this.WebInterfaceSettings.TabStop = false;
            this.WebInterfaceSettings.Text = "Web Interface Settings";
            // 
            // lblWebInterfaceEnabled
            // 
            this.lblWebInterfaceEnabled.AutoSize = true;
            this.lblWebInterfaceEnabled.Location = new System.Drawing.Point(8, 24);
            this.lblWebInterfaceEnabled.Name = "lblWebInterfaceEnabled";
            this.lblWebInterfaceEnabled.Size = new System.Drawing.Size(92, 13);
            this.lblWebInterfaceEnabled.TabIndex = 0;
            this.lblWebInterfaceEnabled.Text = "Web Interface:";
            // 
            // cbWebInterfaceEnabled
            // 
            this.cbWebInterfaceEnabled.AutoSize = true;
            this.cbWebInterfaceEnabled.Location = new System.Drawing.Point(138, 22);
            this.cbWebInterfaceEnabled.Name = "cbWebInterfaceEnabled";
            this.cbWebInterfaceEnabled.Size = new System.Drawing.Size(67, 17);
            this.cbWebInterfaceEnabled.TabIndex = 1;
            this.cbWebInterfaceEnabled.Text = "Enabled";
            this.cbWebInterfaceEnabled.UseVisualStyleBackColor = true;
            this.cbWebInterfaceEnabled.CheckedChanged += new System.EventHandler(this.cbWebInterfaceEnabled_CheckedChanged);
            // 
            // btnSetToDefaultsNetwork
            // 
            this.btnSetToDefaultsNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetToDefaultsNetwork.Location = new System.Drawing.Point(6, 661);
            this.btnSetToDefaultsNetwork.Name = "btnSetToDefaultsNetwork";
            this.btnSetToDefaultsNetwork.Size = new System.Drawing.Size(110, 27);
            this.btnSetToDefaultsNetwork.TabIndex = 6;
            this.btnSetToDefaultsNetwork.Text = "Set to Defaults";
            this.btnSetToDefaultsNetwork.UseVisualStyleBackColor = true;
            this.btnSetToDefaultsNetwork.Click += new System.EventHandler(this.btnSetToDefaultsNetwork_Click);
            // 
            // btnRefreshNetwork
            // 
            this.btnRefreshNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshNetwork.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshNetwork.Name = "btnRefreshNetwork";
            this.btnRefreshNetwork.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshNetwork.TabIndex = 7;
            this.btnRefreshNetwork.Text = "Refresh";
            this.btnRefreshNetwork.UseVisualStyleBackColor = true;
            this.btnRefreshNetwork.Click += new System.EventHandler(this.btnRefreshNetwork_Click);
            // 
            // btnApplyNetwork
            // 
            this.btnApplyNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyNetwork.Enabled = false;
            this.btnApplyNetwork.Location = new System.Drawing.Point(783, 661);
            this.btnApplyNetwork.Name = "btnApplyNetwork";
            this.btnApplyNetwork.Size = new System.Drawing.Size(85, 27);
            this.btnApplyNetwork.TabIndex = 8;
            this.btnApplyNetwork.Text = "Apply";
            this.btnApplyNetwork.UseVisualStyleBackColor = true;
            this.btnApplyNetwork.Click += new System.EventHandler(this.btnApplyNetwork_Click);
            // 
            // SerialPortsTab
            // 
            this.SerialPortsTab.Controls.Add(this.Port1GroupBox);
            this.SerialPortsTab.Controls.Add(this.Port2GroupBox);
            this.SerialPortsTab.Controls.Add(this.ModbusClientGroupBox);
            this.SerialPortsTab.Controls.Add(this.btnSetToDefaultsPorts);
            this.SerialPortsTab.Controls.Add(this.btnRefreshPorts);
            this.SerialPortsTab.Controls.Add(this.btnApplyPorts);
            this.SerialPortsTab.Location = new System.Drawing.Point(4, 22);
            this.SerialPortsTab.Name = "SerialPortsTab";
            this.SerialPortsTab.Padding = new System.Windows.Forms.Padding(3);
            this.SerialPortsTab.Size = new System.Drawing.Size(874, 694);
            this.SerialPortsTab.TabIndex = 4;
            this.SerialPortsTab.Text = "Serial Ports";
            this.SerialPortsTab.UseVisualStyleBackColor = true;
            // 
            // Port1GroupBox
            // 
            this.Port1GroupBox.Controls.Add(this.lblPort1Enabled);
            this.Port1GroupBox.Controls.Add(this.cbPort1Enable);
            this.Port1GroupBox.Controls.Add(this.lblPort1Protocol);
            this.Port1GroupBox.Controls.Add(this.comboPort1Protocol);
            this.Port1GroupBox.Controls.Add(this.lblPort1Mode);
            this.Port1GroupBox.Controls.Add(this.comboPort1Mode);
            this.Port1GroupBox.Controls.Add(this.lblPort1BaudRate);
            this.Port1GroupBox.Controls.Add(this.comboPort1BaudRate);
            this.Port1GroupBox.Controls.Add(this.lblPort1UART);
            this.Port1GroupBox.Controls.Add(this.comboPort1UART);
            this.Port1GroupBox.Controls.Add(this.lblPort1RespDelay);
            this.Port1GroupBox.Controls.Add(this.tbPort1RespDelay);
            this.Port1GroupBox.Controls.Add(this.btnShowPort1Debug);
            this.Port1GroupBox.Location = new System.Drawing.Point(6, 6);
            this.Port1GroupBox.Name = "Port1GroupBox";
            this.Port1GroupBox.Size = new System.Drawing.Size(428, 218);
            this.Port1GroupBox.TabIndex = 0;
            this.Port1GroupBox.TabStop = false;
            this.Port1GroupBox.Text = "Port 1";
            // 
            // lblPort1Enabled
            // 
            this.lblPort1Enabled.AutoSize = true;
            this.lblPort1Enabled.Location = new System.Drawing.Point(8, 24);
            this.lblPort1Enabled.Name = "lblPort1Enabled";
            this.lblPort1Enabled.Size = new System.Drawing.Size(37, 13);
            this.lblPort1Enabled.TabIndex = 0;
            this.lblPort1Enabled.Text = "Port:";
            // 
            // cbPort1Enable
            // 
            this.cbPort1Enable.AutoSize = true;
            this.cbPort1Enable.Location = new System.Drawing.Point(158, 22);
            this.cbPort1Enable.Name = "cbPort1Enable";
            this.cbPort1Enable.Size = new System.Drawing.Size(67, 17);
            this.cbPort1Enable.TabIndex = 1;
            this.cbPort1Enable.Text = "Enabled";
            this.cbPort1Enable.UseVisualStyleBackColor = true;
            this.cbPort1Enable.CheckedChanged += new System.EventHandler(this.cbPort1Enable_CheckedChanged);
            // 
            // lblPort1Protocol
            // 
            this.lblPort1Protocol.AutoSize = true;
            this.lblPort1Protocol.Location = new System.Drawing.Point(8, 51);
            this.lblPort1Protocol.Name = "lblPort1Protocol";
            this.lblPort1Protocol.Size = new System.Drawing.Size(61, 13);
            this.lblPort1Protocol.TabIndex = 2;
            this.lblPort1Protocol.Text = "Protocol:";
            // 
            // comboPort1Protocol
            // 
            this.comboPort1Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort1Protocol.FormattingEnabled = true;
            this.comboPort1Protocol.Items.AddRange(new object[] {
            "MODBUS_RTU_SERVER",
            "MODBUS_RTU_CLIENT",
            "OUTPUT_MODULE",
            "APPLICATION"});
            this.comboPort1Protocol.Location = new System.Drawing.Point(158, 47);
            this.comboPort1Protocol.Name = "comboPort1Protocol";
            this.comboPort1Protocol.Size = new System.Drawing.Size(200, 21);
            this.comboPort1Protocol.TabIndex = 3;
            this.comboPort1Protocol.SelectedIndexChanged += new System.EventHandler(this.comboPort1Protocol_SelectedIndexChanged);
            // 
            // lblPort1Mode
            // 
            this.lblPort1Mode.AutoSize = true;
            this.lblPort1Mode.Location = new System.Drawing.Point(8, 78);
            this.lblPort1Mode.Name = "lblPort1Mode";
            this.lblPort1Mode.Size = new System.Drawing.Size(37, 13);
            this.lblPort1Mode.TabIndex = 4;
            this.lblPort1Mode.Text = "Mode:";
            // 
            // comboPort1Mode
            // 
            this.comboPort1Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort1Mode.FormattingEnabled = true;
            this.comboPort1Mode.Items.AddRange(new object[] {
            "RS232",
            "RS485"});
            this.comboPort1Mode.Location = new System.Drawing.Point(158, 74);
            this.comboPort1Mode.Name = "comboPort1Mode";
            this.comboPort1Mode.Size = new System.Drawing.Size(120, 21);
            this.comboPort1Mode.TabIndex = 5;
            this.comboPort1Mode.SelectedIndexChanged += new System.EventHandler(this.comboPort1Mode_SelectedIndexChanged);
            // 
            // lblPort1BaudRate
            // 
            this.lblPort1BaudRate.AutoSize = true;
            this.lblPort1BaudRate.Location = new System.Drawing.Point(8, 105);
            this.lblPort1BaudRate.Name = "lblPort1BaudRate";
            this.lblPort1BaudRate.Size = new System.Drawing.Size(68, 13);
            this.lblPort1BaudRate.TabIndex = 6;
            this.lblPort1BaudRate.Text = "Baud Rate:";
            // 
            // comboPort1BaudRate
            // 
            this.comboPort1BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort1BaudRate.FormattingEnabled = true;
            this.comboPort1BaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboPort1BaudRate.Location = new System.Drawing.Point(158, 101);
            this.comboPort1BaudRate.Name = "comboPort1BaudRate";
            this.comboPort1BaudRate.Size = new System.Drawing.Size(120, 21);
            this.comboPort1BaudRate.TabIndex = 7;
            this.comboPort1BaudRate.SelectedIndexChanged += new System.EventHandler(this.comboPort1BaudRate_SelectedIndexChanged);
            // 
            // lblPort1UART
            // 
            this.lblPort1UART.AutoSize = true;
            this.lblPort1UART.Location = new System.Drawing.Point(8, 132);
            this.lblPort1UART.Name = "lblPort1UART";
            this.lblPort1UART.Size = new System.Drawing.Size(37, 13);
            this.lblPort1UART.TabIndex = 8;
            this.lblPort1UART.Text = "UART:";
            // 
            // comboPort1UART
            // 
            this.comboPort1UART.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort1UART.FormattingEnabled = true;
            this.comboPort1UART.Items.AddRange(new object[] {
            "N81",
            "E81",
            "O81",
            "N82"});
            this.comboPort1UART.Location = new System.Drawing.Point(158, 128);
            this.comboPort1UART.Name = "comboPort1UART";
            this.comboPort1UART.Size = new System.Drawing.Size(120, 21);
            this.comboPort1UART.TabIndex = 9;
            this.comboPort1UART.SelectedIndexChanged += new System.EventHandler(this.comboPort1UART_SelectedIndexChanged);
            // 
            // lblPort1RespDelay
            // 
            this.lblPort1RespDelay.AutoSize = true;
            this.lblPort1RespDelay.Location = new System.Drawing.Point(8, 159);
            this.lblPort1RespDelay.Name = "lblPort1RespDelay";
            this.lblPort1RespDelay.Size = new System.Drawing.Size(130, 13);
            this.lblPort1RespDelay.TabIndex = 10;
            this.lblPort1RespDelay.Text = "Response Delay (ms):";
            // 
            // tbPort1RespDelay
            // 
            this.tbPort1RespDelay.Location = new System.Drawing.Point(158, 155);
            this.tbPort1RespDelay.Name = "tbPort1RespDelay";
            this.tbPort1RespDelay.Size = new System.Drawing.Size(80, 20);
            this.tbPort1RespDelay.TabIndex = 11;
            this.tbPort1RespDelay.TextChanged += new System.EventHandler(this.tbPort1RespDelay_TextChanged);
            // 
            // btnShowPort1Debug
            // 
            this.btnShowPort1Debug.Location = new System.Drawing.Point(158, 182);
            this.btnShowPort1Debug.Name = "btnShowPort1Debug";
            this.btnShowPort1Debug.Size = new System.Drawing.Size(100, 23);
            this.btnShowPort1Debug.TabIndex = 12;
            this.btnShowPort1Debug.Text = "Show Debug";
            this.btnShowPort1Debug.UseVisualStyleBackColor = true;
            this.btnShowPort1Debug.Click += new System.EventHandler(this.btnShowPort1Debug_Click);
            // 
            // Port2GroupBox
            // 
            this.Port2GroupBox.Controls.Add(this.lblPort2Enable);
            this.Port2GroupBox.Controls.Add(this.cbPort2Enable);
            this.Port2GroupBox.Controls.Add(this.lblPort2Protocol);
            this.Port2GroupBox.Controls.Add(this.comboPort2Protocol);
            this.Port2GroupBox.Controls.Add(this.lblPort2Mode);
            this.Port2GroupBox.Controls.Add(this.comboPort2Mode);
            this.Port2GroupBox.Controls.Add(this.lblPort2BaudRate);
            this.Port2GroupBox.Controls.Add(this.comboPort2BaudRate);
            this.Port2GroupBox.Controls.Add(this.lblPort2UART);
            this.Port2GroupBox.Controls.Add(this.comboPort2UART);
            this.Port2GroupBox.Controls.Add(this.lblPort2RespDelay);
            this.Port2GroupBox.Controls.Add(this.tbPort2RespDelay);
            this.Port2GroupBox.Controls.Add(this.btnShowPort2Debug);
            this.Port2GroupBox.Location = new System.Drawing.Point(440, 6);
            this.Port2GroupBox.Name = "Port2GroupBox";
            this.Port2GroupBox.Size = new System.Drawing.Size(428, 218);
            this.Port2GroupBox.TabIndex = 1;
            this.Port2GroupBox.TabStop = false;
            this.Port2GroupBox.Text = "Port 2";
            // 
            // lblPort2Enable
            // 
            this.lblPort2Enable.AutoSize = true;
            this.lblPort2Enable.Location = new System.Drawing.Point(8, 24);
            this.lblPort2Enable.Name = "lblPort2Enable";
            this.lblPort2Enable.Size = new System.Drawing.Size(37, 13);
            this.lblPort2Enable.TabIndex = 0;
            this.lblPort2Enable.Text = "Port:";
            // 
            // cbPort2Enable
            // 
            this.cbPort2Enable.AutoSize = true;
            this.cbPort2Enable.Location = new System.Drawing.Point(158, 22);
            this.cbPort2Enable.Name = "cbPort2Enable";
            this.cbPort2Enable.Size = new System.Drawing.Size(67, 17);
            this.cbPort2Enable.TabIndex = 1;
            this.cbPort2Enable.Text = "Enabled";
            this.cbPort2Enable.UseVisualStyleBackColor = true;
            this.cbPort2Enable.CheckedChanged += new System.EventHandler(this.cbPort2Enable_CheckedChanged);
            // 
            // lblPort2Protocol
            // 
            this.lblPort2Protocol.AutoSize = true;
            this.lblPort2Protocol.Location = new System.Drawing.Point(8, 51);
            this.lblPort2Protocol.Name = "lblPort2Protocol";
            this.lblPort2Protocol.Size = new System.Drawing.Size(61, 13);
            this.lblPort2Protocol.TabIndex = 2;
            this.lblPort2Protocol.Text = "Protocol:";
            // 
            // comboPort2Protocol
            // 
            this.comboPort2Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort2Protocol.FormattingEnabled = true;
            this.comboPort2Protocol.Items.AddRange(new object[] {
            "MODBUS_RTU_SERVER",
            "MODBUS_RTU_CLIENT",
            "OUTPUT_MODULE",
            "APPLICATION"});
            this.comboPort2Protocol.Location = new System.Drawing.Point(158, 47);
            this.comboPort2Protocol.Name = "comboPort2Protocol";
            this.comboPort2Protocol.Size = new System.Drawing.Size(200, 21);
            this.comboPort2Protocol.TabIndex = 3;
            this.comboPort2Protocol.SelectedIndexChanged += new System.EventHandler(this.comboPort2Protocol_SelectedIndexChanged);
            // 
            // lblPort2Mode
            // 
            this.lblPort2Mode.AutoSize = true;
            this.lblPort2Mode.Location = new System.Drawing.Point(8, 78);
            this.lblPort2Mode.Name = "lblPort2Mode";
            this.lblPort2Mode.Size = new System.Drawing.Size(37, 13);
            this.lblPort2Mode.TabIndex = 4;
            this.lblPort2Mode.Text = "Mode:";
            // 
            // comboPort2Mode
            // 
            this.comboPort2Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort2Mode.FormattingEnabled = true;
            this.comboPort2Mode.Items.AddRange(new object[] {
            "RS232",
            "RS485"});
            this.comboPort2Mode.Location = new System.Drawing.Point(158, 74);
            this.comboPort2Mode.Name = "comboPort2Mode";
            this.comboPort2Mode.Size = new System.Drawing.Size(120, 21);
            this.comboPort2Mode.TabIndex = 5;
            this.comboPort2Mode.SelectedIndexChanged += new System.EventHandler(this.comboPort2Mode_SelectedIndexChanged);
            // 
            // lblPort2BaudRate
            // 
            this.lblPort2BaudRate.AutoSize = true;
            this.lblPort2BaudRate.Location = new System.Drawing.Point(8, 105);
            this.lblPort2BaudRate.Name = "lblPort2BaudRate";
            this.lblPort2BaudRate.Size = new System.Drawing.Size(68, 13);
            this.lblPort2BaudRate.TabIndex = 6;
            this.lblPort2BaudRate.Text = "Baud Rate:";
            // 
            // comboPort2BaudRate
            // 
            this.comboPort2BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort2BaudRate.FormattingEnabled = true;
            this.comboPort2BaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboPort2BaudRate.Location = new System.Drawing.Point(158, 101);
            this.comboPort2BaudRate.Name = "comboPort2BaudRate";
            this.comboPort2BaudRate.Size = new System.Drawing.Size(120, 21);
            this.comboPort2BaudRate.TabIndex = 7;
            this.comboPort2BaudRate.SelectedIndexChanged += new System.EventHandler(this.comboPort2BaudRate_SelectedIndexChanged);
            // 
            // lblPort2UART
            // 
            this.lblPort2UART.AutoSize = true;
            this.lblPort2UART.Location = new System.Drawing.Point(8, 132);
            this.lblPort2UART.Name = "lblPort2UART";
            this.lblPort2UART.Size = new System.Drawing.Size(37, 13);
            this.lblPort2UART.TabIndex = 8;
            this.lblPort2UART.Text = "UART:";
            // 
            // comboPort2UART
            // 
            this.comboPort2UART.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPort2UART.FormattingEnabled = true;
            this.comboPort2UART.Items.AddRange(new object[] {
            "N81",
            "E81",
            "O81",
            "N82"});
            this.comboPort2UART.Location = new System.Drawing.Point(158, 128);
            this.comboPort2UART.Name = "comboPort2UART";
            this.comboPort2UART.Size = new System.Drawing.Size(120, 21);
            this.comboPort2UART.TabIndex = 9;
            this.comboPort2UART.SelectedIndexChanged += new System.EventHandler(this.comboPort2UART_SelectedIndexChanged);
            // 
            // lblPort2RespDelay
            // 
            this.lblPort2RespDelay.AutoSize = true;
            this.lblPort2RespDelay.Location = new System.Drawing.Point(8, 159);
            this.lblPort2RespDelay.Name = "lblPort2RespDelay";
            this.lblPort2RespDelay.Size = new System.Drawing.Size(130, 13);
            this.lblPort2RespDelay.TabIndex = 10;
            this.lblPort2RespDelay.Text = "Response Delay (ms):";
            // 
            // tbPort2RespDelay
            // 
            this.tbPort2RespDelay.Location = new System.Drawing.Point(158, 155);
            this.tbPort2RespDelay.Name = "tbPort2RespDelay";
            this.tbPort2RespDelay.Size = new System.Drawing.Size(80, 20);
            this.tbPort2RespDelay.TabIndex = 11;
            this.tbPort2RespDelay.TextChanged += new System.EventHandler(this.tbPort2RespDelay_TextChanged);
            // 
            // btnShowPort2Debug
            // 
            this.btnShowPort2Debug.Location = new System.Drawing.Point(158, 182);
            this.btnShowPort2Debug.Name = "btnShowPort2Debug";
            this.btnShowPort2Debug.Size = new System.Drawing.Size(100, 23);
            this.btnShowPort2Debug.TabIndex = 12;
            this.btnShowPort2Debug.Text = "Show Debug";
            this.btnShowPort2Debug.UseVisualStyleBackColor = true;
            this.btnShowPort2Debug.Click += new System.EventHandler(this.btnShowPort2Debug_Click);
            // 
            // ModbusClientGroupBox
            // 
            this.ModbusClientGroupBox.Controls.Add(this.lblPollingInterval);
            this.ModbusClientGroupBox.Controls.Add(this.tbPollingInterval);
            this.ModbusClientGroupBox.Controls.Add(this.lblReqDelay);
            this.ModbusClientGroupBox.Controls.Add(this.tbReqDelay);
            this.ModbusClientGroupBox.Controls.Add(this.lblRespTimeout);
            this.ModbusClientGroupBox.Controls.Add(this.tbRespTimeout);
            this.ModbusClientGroupBox.Controls.Add(this.btnOpenModbusPollingList);
            this.ModbusClientGroupBox.Controls.Add(this.btnRunModbusPolling);
            this.ModbusClientGroupBox.Controls.Add(this.modbusClientRegisters);
            this.ModbusClientGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ModbusClientGroupBox.Location = new System.Drawing.Point(6, 230);
            this.ModbusClientGroupBox.Name = "ModbusClientGroupBox";
            this.ModbusClientGroupBox.Size = new System.Drawing.Size(862, 424);
            this.ModbusClientGroupBox.TabIndex = 2;
            this.ModbusClientGroupBox.TabStop = false;
            this.ModbusClientGroupBox.Text = "Modbus RTU Client";
            // 
            // lblPollingInterval
            // 
            this.lblPollingInterval.AutoSize = true;
            this.lblPollingInterval.Location = new System.Drawing.Point(8, 24);
            this.lblPollingInterval.Name = "lblPollingInterval";
            this.lblPollingInterval.Size = new System.Drawing.Size(142, 13);
            this.lblPollingInterval.TabIndex = 0;
            this.lblPollingInterval.Text = "Polling Interval (ms):";
            // 
            // tbPollingInterval
            // 
            this.tbPollingInterval.Location = new System.Drawing.Point(148, 20);
            this.tbPollingInterval.Name = "tbPollingInterval";
            this.tbPollingInterval.Size = new System.Drawing.Size(80, 20);
            this.tbPollingInterval.TabIndex = 1;
            this.tbPollingInterval.TextChanged += new System.EventHandler(this.tbPollingInterval_TextChanged);
            // 
            // lblReqDelay
            // 
            this.lblReqDelay.AutoSize = true;
            this.lblReqDelay.Location = new System.Drawing.Point(8, 51);
            this.lblReqDelay.Name = "lblReqDelay";
            this.lblReqDelay.Size = new System.Drawing.Size(123, 13);
            this.lblReqDelay.TabIndex = 2;
            this.lblReqDelay.Text = "Request Delay (ms):";
            // 
            // tbReqDelay
            // 
            this.tbReqDelay.Location = new System.Drawing.Point(148, 47);
            this.tbReqDelay.Name = "tbReqDelay";
            this.tbReqDelay.Size = new System.Drawing.Size(80, 20);
            this.tbReqDelay.TabIndex = 3;
            this.tbReqDelay.TextChanged += new System.EventHandler(this.tbReqDelay_TextChanged);
            // 
            // lblRespTimeout
            // 
            this.lblRespTimeout.AutoSize = true;
            this.lblRespTimeout.Location = new System.Drawing.Point(8, 78);
            this.lblRespTimeout.Name = "lblRespTimeout";
            this.lblRespTimeout.Size = new System.Drawing.Size(142, 13);
            this.lblRespTimeout.TabIndex = 4;
            this.lblRespTimeout.Text = "Response Timeout (ms):";
            // 
            // tbRespTimeout
            // 
            this.tbRespTimeout.Location = new System.Drawing.Point(148, 74);
            this.tbRespTimeout.Name = "tbRespTimeout";
            this.tbRespTimeout.Size = new System.Drawing.Size(80, 20);
            this.tbRespTimeout.TabIndex = 5;
            this.tbRespTimeout.TextChanged += new System.EventHandler(this.tbRespTimeout_TextChanged);
            // 
            // btnOpenModbusPollingList
            // 
            this.btnOpenModbusPollingList.Location = new System.Drawing.Point(8, 107);
            this.btnOpenModbusPollingList.Name = "btnOpenModbusPollingList";
            this.btnOpenModbusPollingList.Size = new System.Drawing.Size(108, 23);
            this.btnOpenModbusPollingList.TabIndex = 6;
            this.btnOpenModbusPollingList.Text = "Polling List...";
            this.btnOpenModbusPollingList.UseVisualStyleBackColor = true;
            this.btnOpenModbusPollingList.Click += new System.EventHandler(this.btnOpenModbusPollingList_Click);
            // 
            // btnRunModbusPolling
            // 
            this.btnRunModbusPolling.Location = new System.Drawing.Point(120, 107);
            this.btnRunModbusPolling.Name = "btnRunModbusPolling";
            this.btnRunModbusPolling.Size = new System.Drawing.Size(108, 23);
            this.btnRunModbusPolling.TabIndex = 7;
            this.btnRunModbusPolling.Text = "Run Polling";
            this.btnRunModbusPolling.UseVisualStyleBackColor = true;
            this.btnRunModbusPolling.Click += new System.EventHandler(this.btnRunModbusPolling_Click);
            // 
            // modbusClientRegisters
            // 
            this.modbusClientRegisters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.reg_name,
            this.modbus_id,
            this.reg_addr,
            this.reg_type,
            this.reg_value});
            this.modbusClientRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.modbusClientRegisters.FullRowSelect = true;
            this.modbusClientRegisters.GridLines = true;
            this.modbusClientRegisters.HideSelection = false;
            this.modbusClientRegisters.Location = new System.Drawing.Point(240, 20);
            this.modbusClientRegisters.Name = "modbusClientRegisters";
            this.modbusClientRegisters.Size = new System.Drawing.Size(614, 396);
            this.modbusClientRegisters.TabIndex = 8;
            this.modbusClientRegisters.UseCompatibleStateImageBehavior = false;
            this.modbusClientRegisters.View = System.Windows.Forms.View.Details;
            this.modbusClientRegisters.VirtualMode = true;
            this.modbusClientRegisters.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.modbusClientRegisters_RetrieveVirtualItem);
            // 
            // reg_name
            // 
            this.reg_name.Text = "Name";
            this.reg_name.Width = 140;
            // 
            // modbus_id
            // 
            this.modbus_id.Text = "Modbus ID";
            this.modbus_id.Width = 70;
            // 
            // reg_addr
            // 
            this.reg_addr.Text = "Address";
            this.reg_addr.Width = 70;
            // 
            // reg_type
            // 
            this.reg_type.Text = "Register Type";
            this.reg_type.Width = 100;
            // 
            // reg_value
            // 
            this.reg_value.Text = "Value";
            this.reg_value.Width = 120;
            // 
            // btnSetToDefaultsPorts
            // 
            this.btnSetToDefaultsPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetToDefaultsPorts.Location = new System.Drawing.Point(6, 661);
            this.btnSetToDefaultsPorts.Name = "btnSetToDefaultsPorts";
            this.btnSetToDefaultsPorts.Size = new System.Drawing.Size(110, 27);
            this.btnSetToDefaultsPorts.TabIndex = 3;
            this.btnSetToDefaultsPorts.Text = "Set to Defaults";
            this.btnSetToDefaultsPorts.UseVisualStyleBackColor = true;
            this.btnSetToDefaultsPorts.Click += new System.EventHandler(this.btnSetToDefaultsPorts_Click);
            // 
            // btnRefreshPorts
            // 
            this.btnRefreshPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshPorts.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshPorts.Name = "btnRefreshPorts";
            this.btnRefreshPorts.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshPorts.TabIndex = 4;
            this.btnRefreshPorts.Text = "Refresh";
            this.btnRefreshPorts.UseVisualStyleBackColor = true;
            this.btnRefreshPorts.Click += new System.EventHandler(this.btnRefreshPorts_Click);
            // 
            // btnApplyPorts
            // 
            this.btnApplyPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyPorts.Enabled = false;
            this.btnApplyPorts.Location = new System.Drawing.Point(783, 661);
            this.btnApplyPorts.Name = "btnApplyPorts";
            this.btnApplyPorts.Size = new System.Drawing.Size(85, 27);
            this.btnApplyPorts.TabIndex = 5;
            this.btnApplyPorts.Text = "Apply";
            this.btnApplyPorts.UseVisualStyleBackColor = true;
            this.btnApplyPorts.Click += new System.EventHandler(this.btnApplyPorts_Click);
            // 
            // ModbusTCPTab
            // 
            this.ModbusTCPTab.Controls.Add(this.SettingsBoxModbusTCPPage);
            this.ModbusTCPTab.Controls.Add(this.StatusBoxModbusTCPPage);
            this.ModbusTCPTab.Controls.Add(this.ModbusTCPClientGroupBox);
            this.ModbusTCPTab.Controls.Add(this.btnSetToDefaultsModbusTCP);
            this.ModbusTCPTab.Controls.Add(this.btnRefreshModbusTCP);
            this.ModbusTCPTab.Controls.Add(this.btnApplyModbusTCP);
            this.ModbusTCPTab.Location = new System.Drawing.Point(4, 22);
            this.ModbusTCPTab.Name = "ModbusTCPTab";
            this.ModbusTCPTab.Padding = new System.Windows.Forms.Padding(3);
            this.ModbusTCPTab.Size = new System.Drawing.Size(874, 694);
            this.ModbusTCPTab.TabIndex = 5;
            this.ModbusTCPTab.Text = "Modbus TCP";
            this.ModbusTCPTab.UseVisualStyleBackColor = true;
            // 
            // SettingsBoxModbusTCPPage
            // 
            this.SettingsBoxModbusTCPPage.Controls.Add(this.label35);
            this.SettingsBoxModbusTCPPage.Controls.Add(this.cbModbusTCPEnable);
            this.SettingsBoxModbusTCPPage.Controls.Add(this.label36);
            this.SettingsBoxModbusTCPPage.Controls.Add(this.tbDefaultPort);
            this.SettingsBoxModbusTCPPage.Controls.Add(this.label37);
            this.SettingsBoxModbusTCPPage.Controls.Add(this.tbAdditionalPort);
            this.SettingsBoxModbusTCPPage.Controls.Add(this.label38);
            this.SettingsBoxModbusTCPPage.Controls.Add(this.tbResponseTimeout);
            this.SettingsBoxModbusTCPPage.Controls.Add(this.btnShowModbusTCPServerDebug);
            this.SettingsBoxModbusTCPPage.Location = new System.Drawing.Point(6, 6);
            this.SettingsBoxModbusTCPPage.Name = "SettingsBoxModbusTCPPage";
            this.SettingsBoxModbusTCPPage.Size = new System.Drawing.Size(428, 160);
            this.SettingsBoxModbusTCPPage.TabIndex = 0;
            this.SettingsBoxModbusTCPPage.TabStop = false;
            this.SettingsBoxModbusTCPPage.Text = "Modbus TCP Server";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 24);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Server:";
            // 
            // cbModbusTCPEnable
            // 
            this.cbModbusTCPEnable.AutoSize = true;
            this.cbModbusTCPEnable.Location = new System.Drawing.Point(158, 22);
            this.cbModbusTCPEnable.Name = "cbModbusTCPEnable";
            this.cbModbusTCPEnable.Size = new System.Drawing.Size(67, 17);
            this.cbModbusTCPEnable.TabIndex = 1;
            this.cbModbusTCPEnable.Text = "Enabled";
            this.cbModbusTCPEnable.UseVisualStyleBackColor = true;
            this.cbModbusTCPEnable.CheckedChanged += new System.EventHandler(this.cbModbusTCPEnable_CheckedChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 51);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(86, 13);
            this.label36.TabIndex = 2;
            this.label36.Text = "Default Port:";
            // 
            // tbDefaultPort
            // 
            this.tbDefaultPort.Location = new System.Drawing.Point(158, 47);
            this.tbDefaultPort.Name = "tbDefaultPort";
            this.tbDefaultPort.ReadOnly = true;
            this.tbDefaultPort.Size = new System.Drawing.Size(80, 20);
            this.tbDefaultPort.TabIndex = 3;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 78);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(105, 13);
            this.label37.TabIndex = 4;
            this.label37.Text = "Additional Port:";
            // 
            // tbAdditionalPort
            // 
            this.tbAdditionalPort.Location = new System.Drawing.Point(158, 74);
            this.tbAdditionalPort.Name = "tbAdditionalPort";
            this.tbAdditionalPort.Size = new System.Drawing.Size(80, 20);
            this.tbAdditionalPort.TabIndex = 5;
            this.tbAdditionalPort.TextChanged += new System.EventHandler(this.tbAdditionalPort_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 105);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(142, 13);
            this.label38.TabIndex = 6;
            this.label38.Text = "Response Timeout (ms):";
            // 
            // tbResponseTimeout
            // 
            this.tbResponseTimeout.Location = new System.Drawing.Point(158, 101);
            this.tbResponseTimeout.Name = "tbResponseTimeout";
            this.tbResponseTimeout.Size = new System.Drawing.Size(80, 20);
            this.tbResponseTimeout.TabIndex = 7;
            this.tbResponseTimeout.TextChanged += new System.EventHandler(this.tbResponseTimeout_TextChanged);
            // 
            // btnShowModbusTCPServerDebug
            // 
            this.btnShowModbusTCPServerDebug.Location = new System.Drawing.Point(158, 128);
            this.btnShowModbusTCPServerDebug.Name = "btnShowModbusTCPServerDebug";
            this.btnShowModbusTCPServerDebug.Size = new System.Drawing.Size(100, 23);
            this.btnShowModbusTCPServerDebug.TabIndex = 8;
            this.btnShowModbusTCPServerDebug.Text = "Show Debug";
            this.btnShowModbusTCPServerDebug.UseVisualStyleBackColor = true;
            this.btnShowModbusTCPServerDebug.Click += new System.EventHandler(this.btnShowModbusTCPServerDebug_Click);
            // 
            // StatusBoxModbusTCPPage
            // 
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblMbTCPServerState);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbServerState);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblActiveConnections);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbActiveConnections);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblTotalConnections);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbTotalConnections);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblTotalClosed);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbTotalClosed);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblTotalDropped);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbTotalDropped);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblTotalPduIn);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbTotalPduIn);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblTotalPduOut);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbTotalPduOut);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblTotalPduExc);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbTotalPduExc);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblTotalPduErr);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbTotalPduErr);
            this.StatusBoxModbusTCPPage.Controls.Add(this.lblTotalPduDropped);
            this.StatusBoxModbusTCPPage.Controls.Add(this.tbTotalPduDropped);
            this.StatusBoxModbusTCPPage.Location = new System.Drawing.Point(440, 6);
            this.StatusBoxModbusTCPPage.Name = "StatusBoxModbusTCPPage";
            this.StatusBoxModbusTCPPage.Size = new System.Drawing.Size(428, 248);
            this.StatusBoxModbusTCPPage.TabIndex = 1;
            this.StatusBoxModbusTCPPage.TabStop = false;
            this.StatusBoxModbusTCPPage.Text = "Modbus TCP Server Status";
            // 
            // lblMbTCPServerState
            // 
            this.lblMbTCPServerState.AutoSize = true;
            this.lblMbTCPServerState.Location = new System.Drawing.Point(8, 22);
            this.lblMbTCPServerState.Name = "lblMbTCPServerState";
            this.lblMbTCPServerState.Size = new System.Drawing.Size(86, 13);
            this.lblMbTCPServerState.TabIndex = 0;
            this.lblMbTCPServerState.Text = "Server State:";
            // 
            // tbServerState
            // 
            this.tbServerState.Location = new System.Drawing.Point(148, 20);
            this.tbServerState.Name = "tbServerState";
            this.tbServerState.Size = new System.Drawing.Size(272, 17);
            this.tbServerState.TabIndex = 1;
            this.tbServerState.Text = "--";
            this.tbServerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActiveConnections
            // 
            this.lblActiveConnections.AutoSize = true;
            this.lblActiveConnections.Location = new System.Drawing.Point(8, 44);
            this.lblActiveConnections.Name = "lblActiveConnections";
            this.lblActiveConnections.Size = new System.Drawing.Size(123, 13);
            this.lblActiveConnections.TabIndex = 2;
            this.lblActiveConnections.Text = "Active Connections:";
            // 
            // tbActiveConnections
            // 
            this.tbActiveConnections.Location = new System.Drawing.Point(148, 42);
            this.tbActiveConnections.Name = "tbActiveConnections";
            this.tbActiveConnections.Size = new System.Drawing.Size(272, 17);
            this.tbActiveConnections.TabIndex = 3;
            this.tbActiveConnections.Text = "--";
            this.tbActiveConnections.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalConnections
            // 
            this.lblTotalConnections.AutoSize = true;
            this.lblTotalConnections.Location = new System.Drawing.Point(8, 66);
            this.lblTotalConnections.Name = "lblTotalConnections";
            this.lblTotalConnections.Size = new System.Drawing.Size(117, 13);
            this.lblTotalConnections.TabIndex = 4;
            this.lblTotalConnections.Text = "Total Connections:";
            // 
            // tbTotalConnections
            // 
            this.tbTotalConnections.Location = new System.Drawing.Point(148, 64);
            this.tbTotalConnections.Name = "tbTotalConnections";
            this.tbTotalConnections.Size = new System.Drawing.Size(272, 17);
            this.tbTotalConnections.TabIndex = 5;
            this.tbTotalConnections.Text = "--";
            this.tbTotalConnections.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalClosed
            // 
            this.lblTotalClosed.AutoSize = true;
            this.lblTotalClosed.Location = new System.Drawing.Point(8, 88);
            this.lblTotalClosed.Name = "lblTotalClosed";
            this.lblTotalClosed.Size = new System.Drawing.Size(86, 13);
            this.lblTotalClosed.TabIndex = 6;
            this.lblTotalClosed.Text = "Total Closed:";
            // 
            // tbTotalClosed
            // 
            this.tbTotalClosed.Location = new System.Drawing.Point(148, 86);
            this.tbTotalClosed.Name = "tbTotalClosed";
            this.tbTotalClosed.Size = new System.Drawing.Size(272, 17);
            this.tbTotalClosed.TabIndex = 7;
            this.tbTotalClosed.Text = "--";
            this.tbTotalClosed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalDropped
            // 
            this.lblTotalDropped.AutoSize = true;
            this.lblTotalDropped.Location = new System.Drawing.Point(8, 110);
            this.lblTotalDropped.Name = "lblTotalDropped";
            this.lblTotalDropped.Size = new System.Drawing.Size(92, 13);
            this.lblTotalDropped.TabIndex = 8;
            this.lblTotalDropped.Text = "Total Dropped:";
            // 
            // tbTotalDropped
            // 
            this.tbTotalDropped.Location = new System.Drawing.Point(148, 108);
            this.tbTotalDropped.Name = "tbTotalDropped";
            this.tbTotalDropped.Size = new System.Drawing.Size(272, 17);
            this.tbTotalDropped.TabIndex = 9;
            this.tbTotalDropped.Text = "--";
            this.tbTotalDropped.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalPduIn
            // 
            this.lblTotalPduIn.AutoSize = true;
            this.lblTotalPduIn.Location = new System.Drawing.Point(8, 132);
            this.lblTotalPduIn.Name = "lblTotalPduIn";
            this.lblTotalPduIn.Size = new System.Drawing.Size(86, 13);
            this.lblTotalPduIn.TabIndex = 10;
            this.lblTotalPduIn.Text = "Total PDU In:";
            // 
            // tbTotalPduIn
            // 
            this.tbTotalPduIn.Location = new System.Drawing.Point(148, 130);
            this.tbTotalPduIn.Name = "tbTotalPduIn";
            this.tbTotalPduIn.Size = new System.Drawing.Size(272, 17);
            this.tbTotalPduIn.TabIndex = 11;
            this.tbTotalPduIn.Text = "--";
            this.tbTotalPduIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalPduOut
            // 
            this.lblTotalPduOut.AutoSize = true;
            this.lblTotalPduOut.Location = new System.Drawing.Point(8, 154);
            this.lblTotalPduOut.Name = "lblTotalPduOut";
            this.lblTotalPduOut.Size = new System.Drawing.Size(92, 13);
            this.lblTotalPduOut.TabIndex = 12;
            this.lblTotalPduOut.Text = "Total PDU Out:";
            // 
            // tbTotalPduOut
            // 
            this.tbTotalPduOut.Location = new System.Drawing.Point(148, 152);
            this.tbTotalPduOut.Name = "tbTotalPduOut";
            this.tbTotalPduOut.Size = new System.Drawing.Size(272, 17);
            this.tbTotalPduOut.TabIndex = 13;
            this.tbTotalPduOut.Text = "--";
            this.tbTotalPduOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalPduExc
            // 
            this.lblTotalPduExc.AutoSize = true;
            this.lblTotalPduExc.Location = new System.Drawing.Point(8, 176);
            this.lblTotalPduExc.Name = "lblTotalPduExc";
            this.lblTotalPduExc.Size = new System.Drawing.Size(136, 13);
            this.lblTotalPduExc.TabIndex = 14;
            this.lblTotalPduExc.Text = "Total PDU Exceptions:";
            // 
            // tbTotalPduExc
            // 
            this.tbTotalPduExc.Location = new System.Drawing.Point(148, 174);
            this.tbTotalPduExc.Name = "tbTotalPduExc";
            this.tbTotalPduExc.Size = new System.Drawing.Size(272, 17);
            this.tbTotalPduExc.TabIndex = 15;
            this.tbTotalPduExc.Text = "--";
            this.tbTotalPduExc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalPduErr
            // 
            this.lblTotalPduErr.AutoSize = true;
            this.lblTotalPduErr.Location = new System.Drawing.Point(8, 198);
            this.lblTotalPduErr.Name = "lblTotalPduErr";
            this.lblTotalPduErr.Size = new System.Drawing.Size(111, 13);
            this.lblTotalPduErr.TabIndex = 16;
            this.lblTotalPduErr.Text = "Total PDU Errors:";
            // 
            // tbTotalPduErr
            // 
            this.tbTotalPduErr.Location = new System.Drawing.Point(148, 196);
            this.tbTotalPduErr.Name = "tbTotalPduErr";
            this.tbTotalPduErr.Size = new System.Drawing.Size(272, 17);
            this.tbTotalPduErr.TabIndex = 17;
            this.tbTotalPduErr.Text = "--";
            this.tbTotalPduErr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalPduDropped
            // 
            this.lblTotalPduDropped.AutoSize = true;
            this.lblTotalPduDropped.Location = new System.Drawing.Point(8, 220);
            this.lblTotalPduDropped.Name = "lblTotalPduDropped";
            this.lblTotalPduDropped.Size = new System.Drawing.Size(117, 13);
            this.lblTotalPduDropped.TabIndex = 18;
            this.lblTotalPduDropped.Text = "Total PDU Dropped:";
            // 
            // tbTotalPduDropped
            // 
            this.tbTotalPduDropped.Location = new System.Drawing.Point(148, 218);
            this.tbTotalPduDropped.Name = "tbTotalPduDropped";
            this.tbTotalPduDropped.Size = new System.Drawing.Size(272, 17);
            this.tbTotalPduDropped.TabIndex = 19;
            this.tbTotalPduDropped.Text = "--";
            this.tbTotalPduDropped.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModbusTCPClientGroupBox
            // 
            this.ModbusTCPClientGroupBox.Controls.Add(this.label19);
            this.ModbusTCPClientGroupBox.Controls.Add(this.cbModbusTCPClientEnable);
            this.ModbusTCPClientGroupBox.Controls.Add(this.label32);
            this.ModbusTCPClientGroupBox.Controls.Add(this.tbServer);
            this.ModbusTCPClientGroupBox.Controls.Add(this.label34);
            this.ModbusTCPClientGroupBox.Controls.Add(this.tbPort);
            this.ModbusTCPClientGroupBox.Controls.Add(this.lblPollingIntervalTCP);
            this.ModbusTCPClientGroupBox.Controls.Add(this.tbPollingIntervalTCP);
            this.ModbusTCPClientGroupBox.Controls.Add(this.lblReqDelayTCP);
            this.ModbusTCPClientGroupBox.Controls.Add(this.tbReqDelayTCP);
            this.ModbusTCPClientGroupBox.Controls.Add(this.lblRespTimeoutTCP);
            this.ModbusTCPClientGroupBox.Controls.Add(this.tbRespTimeoutTCP);
            this.ModbusTCPClientGroupBox.Controls.Add(this.btnOpenModbusPollingListTCP);
            this.ModbusTCPClientGroupBox.Controls.Add(this.btnRunModbusPollingTCP);
            this.ModbusTCPClientGroupBox.Controls.Add(this.btnShowModbusTCPClientDebug);
            this.ModbusTCPClientGroupBox.Controls.Add(this.modbusTCPClientRegisters);
            this.ModbusTCPClientGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ModbusTCPClientGroupBox.Location = new System.Drawing.Point(6, 260);
            this.ModbusTCPClientGroupBox.Name = "ModbusTCPClientGroupBox";
            this.ModbusTCPClientGroupBox.Size = new System.Drawing.Size(862, 394);
            this.ModbusTCPClientGroupBox.TabIndex = 2;
            this.ModbusTCPClientGroupBox.TabStop = false;
            this.ModbusTCPClientGroupBox.Text = "Modbus TCP Client";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Client:";
            // 
            // cbModbusTCPClientEnable
            // 
            this.cbModbusTCPClientEnable.AutoSize = true;
            this.cbModbusTCPClientEnable.Location = new System.Drawing.Point(148, 22);
            this.cbModbusTCPClientEnable.Name = "cbModbusTCPClientEnable";
            this.cbModbusTCPClientEnable.Size = new System.Drawing.Size(67, 17);
            this.cbModbusTCPClientEnable.TabIndex = 1;
            this.cbModbusTCPClientEnable.Text = "Enabled";
            this.cbModbusTCPClientEnable.UseVisualStyleBackColor = true;
            this.cbModbusTCPClientEnable.CheckedChanged += new System.EventHandler(this.cbModbusTCPClientEnable_CheckedChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 51);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(49, 13);
            this.label32.TabIndex = 2;
            this.label32.Text = "Server:";
            // 
            // tbServer
            // 
            this.tbServer.Location = new System.Drawing.Point(148, 47);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(150, 20);
            this.tbServer.TabIndex = 3;
            this.tbServer.TextChanged += new System.EventHandler(this.tbServer_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 78);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(37, 13);
            this.label34.TabIndex = 4;
            this.label34.Text = "Port:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(148, 74);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(80, 20);
            this.tbPort.TabIndex = 5;
            this.tbPort.TextChanged += new System.EventHandler(this.tbPort_TextChanged);
            // 
            // lblPollingIntervalTCP
            // 
            this.lblPollingIntervalTCP.AutoSize = true;
            this.lblPollingIntervalTCP.Location = new System.Drawing.Point(8, 105);
            this.lblPollingIntervalTCP.Name = "lblPollingIntervalTCP";
            this.lblPollingIntervalTCP.Size = new System.Drawing.Size(142, 13);
            this.lblPollingIntervalTCP.TabIndex = 6;
            this.lblPollingIntervalTCP.Text = "Polling Interval (ms):";
            // 
            // tbPollingIntervalTCP
            // 
            this.tbPollingIntervalTCP.Location = new System.Drawing.Point(148, 101);
            this.tbPollingIntervalTCP.Name = "tbPollingIntervalTCP";
            this.tbPollingIntervalTCP.Size = new System.Drawing.Size(80, 20);
            this.tbPollingIntervalTCP.TabIndex = 7;
            this.tbPollingIntervalTCP.TextChanged += new System.EventHandler(this.tbPollingIntervalTCP_TextChanged);
            // 
            // lblReqDelayTCP
            // 
            this.lblReqDelayTCP.AutoSize = true;
            this.lblReqDelayTCP.Location = new System.Drawing.Point(8, 132);
            this.lblReqDelayTCP.Name = "lblReqDelayTCP";
            this.lblReqDelayTCP.Size = new System.Drawing.Size(123, 13);
            this.lblReqDelayTCP.TabIndex = 8;
            this.lblReqDelayTCP.Text = "Request Delay (ms):";
            // 
            // tbReqDelayTCP
            // 
            this.tbReqDelayTCP.Location = new System.Drawing.Point(148, 128);
            this.tbReqDelayTCP.Name = "tbReqDelayTCP";
            this.tbReqDelayTCP.Size = new System.Drawing.Size(80, 20);
            this.tbReqDelayTCP.TabIndex = 9;
            this.tbReqDelayTCP.TextChanged += new System.EventHandler(this.tbReqDelayTCP_TextChanged);
            // 
            // lblRespTimeoutTCP
            // 
            this.lblRespTimeoutTCP.AutoSize = true;
            this.lblRespTimeoutTCP.Location = new System.Drawing.Point(8, 159);
            this.lblRespTimeoutTCP.Name = "lblRespTimeoutTCP";
            this.lblRespTimeoutTCP.Size = new System.Drawing.Size(142, 13);
            this.lblRespTimeoutTCP.TabIndex = 10;
            this.lblRespTimeoutTCP.Text = "Response Timeout (ms):";
            // 
            // tbRespTimeoutTCP
            // 
            this.tbRespTimeoutTCP.Location = new System.Drawing.Point(148, 155);
            this.tbRespTimeoutTCP.Name = "tbRespTimeoutTCP";
            this.tbRespTimeoutTCP.Size = new System.Drawing.Size(80, 20);
            this.tbRespTimeoutTCP.TabIndex = 11;
            this.tbRespTimeoutTCP.TextChanged += new System.EventHandler(this.tbRespTimeoutTCP_TextChanged);
            // 
            // btnOpenModbusPollingListTCP
            // 
            this.btnOpenModbusPollingListTCP.Location = new System.Drawing.Point(8, 188);
            this.btnOpenModbusPollingListTCP.Name = "btnOpenModbusPollingListTCP";
            this.btnOpenModbusPollingListTCP.Size = new System.Drawing.Size(96, 23);
            this.btnOpenModbusPollingListTCP.TabIndex = 12;
            this.btnOpenModbusPollingListTCP.Text = "Polling List...";
            this.btnOpenModbusPollingListTCP.UseVisualStyleBackColor = true;
            this.btnOpenModbusPollingListTCP.Click += new System.EventHandler(this.btnOpenModbusPollingListTCP_Click);
            // 
            // btnRunModbusPollingTCP
            // 
            this.btnRunModbusPollingTCP.Location = new System.Drawing.Point(108, 188);
            this.btnRunModbusPollingTCP.Name = "btnRunModbusPollingTCP";
            this.btnRunModbusPollingTCP.Size = new System.Drawing.Size(96, 23);
            this.btnRunModbusPollingTCP.TabIndex = 13;
            this.btnRunModbusPollingTCP.Text = "Run Polling";
            this.btnRunModbusPollingTCP.UseVisualStyleBackColor = true;
            this.btnRunModbusPollingTCP.Click += new System.EventHandler(this.btnRunModbusPollingTCP_Click);
            // 
            // btnShowModbusTCPClientDebug
            // 
            this.btnShowModbusTCPClientDebug.Location = new System.Drawing.Point(208, 188);
            this.btnShowModbusTCPClientDebug.Name = "btnShowModbusTCPClientDebug";
            this.btnShowModbusTCPClientDebug.Size = new System.Drawing.Size(96, 23);
            this.btnShowModbusTCPClientDebug.TabIndex = 14;
            this.btnShowModbusTCPClientDebug.Text = "Show Debug";
            this.btnShowModbusTCPClientDebug.UseVisualStyleBackColor = true;
            this.btnShowModbusTCPClientDebug.Click += new System.EventHandler(this.btnShowModbusTCPClientDebug_Click);
            // 
            // modbusTCPClientRegisters
            // 
            this.modbusTCPClientRegisters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.modbusTCPClientRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.modbusTCPClientRegisters.FullRowSelect = true;
            this.modbusTCPClientRegisters.GridLines = true;
            this.modbusTCPClientRegisters.HideSelection = false;
            this.modbusTCPClientRegisters.Location = new System.Drawing.Point(316, 20);
            this.modbusTCPClientRegisters.Name = "modbusTCPClientRegisters";
            this.modbusTCPClientRegisters.Size = new System.Drawing.Size(538, 366);
            this.modbusTCPClientRegisters.TabIndex = 15;
            this.modbusTCPClientRegisters.UseCompatibleStateImageBehavior = false;
            this.modbusTCPClientRegisters.View = System.Windows.Forms.View.Details;
            this.modbusTCPClientRegisters.VirtualMode = true;
            this.modbusTCPClientRegisters.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.modbusTCPClientRegisters_RetrieveVirtualItem);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Name";
            this.columnHeader9.Width = 140;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Modbus ID";
            this.columnHeader10.Width = 70;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Address";
            this.columnHeader11.Width = 70;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Register Type";
            this.columnHeader12.Width = 100;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Value";
            this.columnHeader13.Width = 120;
            // 
            // btnSetToDefaultsModbusTCP
            // 
            this.btnSetToDefaultsModbusTCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetToDefaultsModbusTCP.Location = new System.Drawing.Point(6, 661);
            this.btnSetToDefaultsModbusTCP.Name = "btnSetToDefaultsModbusTCP";
            this.btnSetToDefaultsModbusTCP.Size = new System.Drawing.Size(110, 27);
            this.btnSetToDefaultsModbusTCP.TabIndex = 3;
            this.btnSetToDefaultsModbusTCP.Text = "Set to Defaults";
            this.btnSetToDefaultsModbusTCP.UseVisualStyleBackColor = true;
            this.btnSetToDefaultsModbusTCP.Click += new System.EventHandler(this.btnSetToDefaultsModbusTCP_Click);
            // 
            // btnRefreshModbusTCP
            // 
            this.btnRefreshModbusTCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshModbusTCP.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshModbusTCP.Name = "btnRefreshModbusTCP";
            this.btnRefreshModbusTCP.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshModbusTCP.TabIndex = 4;
            this.btnRefreshModbusTCP.Text = "Refresh";
            this.btnRefreshModbusTCP.UseVisualStyleBackColor = true;
            this.btnRefreshModbusTCP.Click += new System.EventHandler(this.btnRefreshModbusTCP_Click);
            // 
            // btnApplyModbusTCP
            // 
            this.btnApplyModbusTCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyModbusTCP.Enabled = false;
            this.btnApplyModbusTCP.Location = new System.Drawing.Point(783, 661);
            this.btnApplyModbusTCP.Name = "btnApplyModbusTCP";
            this.btnApplyModbusTCP.Size = new System.Drawing.Size(85, 27);
            this.btnApplyModbusTCP.TabIndex = 5;
            this.btnApplyModbusTCP.Text = "Apply";
            this.btnApplyModbusTCP.UseVisualStyleBackColor = true;
            this.btnApplyModbusTCP.Click += new System.EventHandler(this.btnApplyModbusTCP_Click);
            // 
            // MQTTTab
            // 
            this.MQTTTab.Controls.Add(this.cbMQTTEnable);
            this.MQTTTab.Controls.Add(this.lblCloudService);
            this.MQTTTab.Controls.Add(this.rbFenleTecCloud);
            this.MQTTTab.Controls.Add(this.rbCustomCloud);
            this.MQTTTab.Controls.Add(this.btnManageTLSCertificates);
            this.MQTTTab.Controls.Add(this.SettingsBoxMQTTPage);
            this.MQTTTab.Controls.Add(this.SettingsBox2MQTTPage);
            this.MQTTTab.Controls.Add(SettingsBox3MQTTPage);
            this.MQTTTab.Controls.Add(this.StatusBoxMQTTPage);
            this.MQTTTab.Controls.Add(this.label28);
            this.MQTTTab.Controls.Add(this.textBox1);
            this.MQTTTab.Controls.Add(this.btnSetToDefaultsMQTT);
            this.MQTTTab.Controls.Add(this.btnRefreshMQTT);
            this.MQTTTab.Controls.Add(this.btnApplyMQTT);
            this.MQTTTab.Location = new System.Drawing.Point(4, 22);
            this.MQTTTab.Name = "MQTTTab";
            this.MQTTTab.Padding = new System.Windows.Forms.Padding(3);
            this.MQTTTab.Size = new System.Drawing.Size(874, 694);
            this.MQTTTab.TabIndex = 6;
            this.MQTTTab.Text = "MQTT";
            this.MQTTTab.UseVisualStyleBackColor = true;
            // 
            // cbMQTTEnable
            // 
            this.cbMQTTEnable.AutoSize = true;
            this.cbMQTTEnable.Location = new System.Drawing.Point(8, 10);
            this.cbMQTTEnable.Name = "cbMQTTEnable";
            this.cbMQTTEnable.Size = new System.Drawing.Size(141, 17);
            this.cbMQTTEnable.TabIndex = 0;
            this.cbMQTTEnable.Text = "MQTT Client Enabled";
            this.cbMQTTEnable.UseVisualStyleBackColor = true;
            this.cbMQTTEnable.CheckedChanged += new System.EventHandler(this.cbMQTTEnable_CheckedChanged);
            // 
            // lblCloudService
            // 
            this.lblCloudService.AutoSize = true;
            this.lblCloudService.Location = new System.Drawing.Point(180, 12);
            this.lblCloudService.Name = "lblCloudService";
            this.lblCloudService.Size = new System.Drawing.Size(92, 13);
            this.lblCloudService.TabIndex = 1;
            this.lblCloudService.Text = "Cloud Service:";
            // 
            // rbFenleTecCloud
            // 
            this.rbFenleTecCloud.AutoSize = true;
            this.rbFenleTecCloud.Location = new System.Drawing.Point(262, 10);
            this.rbFenleTecCloud.Name = "rbFenleTecCloud";
            this.rbFenleTecCloud.Size = new System.Drawing.Size(110, 17);
            this.rbFenleTecCloud.TabIndex = 2;
            this.rbFenleTecCloud.TabStop = true;
            this.rbFenleTecCloud.Text = "FenleTec Cloud";
            this.rbFenleTecCloud.UseVisualStyleBackColor = true;
            this.rbFenleTecCloud.CheckedChanged += new System.EventHandler(this.rbCloud_CheckedChanged);
            // 
            // rbCustomCloud
            // 
            this.rbCustomCloud.AutoSize = true;
            this.rbCustomCloud.Location = new System.Drawing.Point(376, 10);
            this.rbCustomCloud.Name = "rbCustomCloud";
            this.rbCustomCloud.Size = new System.Drawing.Size(61, 17);
            this.rbCustomCloud.TabIndex = 3;
            this.rbCustomCloud.TabStop = true;
            this.rbCustomCloud.Text = "Custom";
            this.rbCustomCloud.UseVisualStyleBackColor = true;
            this.rbCustomCloud.CheckedChanged += new System.EventHandler(this.rbCloud_CheckedChanged);
            // 
            // btnManageTLSCertificates
            // 
            this.btnManageTLSCertificates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageTLSCertificates.Location = new System.Drawing.Point(698, 6);
            this.btnManageTLSCertificates.Name = "btnManageTLSCertificates";
            this.btnManageTLSCertificates.Size = new System.Drawing.Size(170, 23);
            this.btnManageTLSCertificates.TabIndex = 4;
            this.btnManageTLSCertificates.Text = "Manage TLS Certificates...";
            this.btnManageTLSCertificates.UseVisualStyleBackColor = true;
            this.btnManageTLSCertificates.Click += new System.EventHandler(this.btnManageTLSCertificates_Click);
            // 
            // SettingsBoxMQTTPage
            // 
            this.SettingsBoxMQTTPage.Controls.Add(this.label2);
            this.SettingsBoxMQTTPage.Controls.Add(this.tbBrokerHostname1);
            this.SettingsBoxMQTTPage.Controls.Add(this.label3);
            this.SettingsBoxMQTTPage.Controls.Add(this.tbBrokerPort1);
            this.SettingsBoxMQTTPage.Controls.Add(this.label13);
            this.SettingsBoxMQTTPage.Controls.Add(this.tbUsername1);
            this.SettingsBoxMQTTPage.Controls.Add(this.label14);
            this.SettingsBoxMQTTPage.Controls.Add(this.tbPassword1);
            this.SettingsBoxMQTTPage.Controls.Add(this.label15);
            this.SettingsBoxMQTTPage.Controls.Add(this.tbClientID1);
            this.SettingsBoxMQTTPage.Controls.Add(this.label16);
            this.SettingsBoxMQTTPage.Controls.Add(this.tbKeepalive1);
            this.SettingsBoxMQTTPage.Controls.Add(this.label29);
            this.SettingsBoxMQTTPage.Controls.Add(this.comboQoS1);
            this.SettingsBoxMQTTPage.Controls.Add(this.label17);
            this.SettingsBoxMQTTPage.Controls.Add(this.comboTLSLevel1);
            this.SettingsBoxMQTTPage.Controls.Add(this.label18);
            this.SettingsBoxMQTTPage.Controls.Add(this.comboTLSCertificate1);
            this.SettingsBoxMQTTPage.Controls.Add(this.showPassword1);
            this.SettingsBoxMQTTPage.Location = new System.Drawing.Point(6, 36);
            this.SettingsBoxMQTTPage.Name = "SettingsBoxMQTTPage";
            this.SettingsBoxMQTTPage.Size = new System.Drawing.Size(283, 262);
            this.SettingsBoxMQTTPage.TabIndex = 5;
            this.SettingsBoxMQTTPage.TabStop = false;
            this.SettingsBoxMQTTPage.Text = "Broker 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Hostname:";
            // 
            // tbBrokerHostname1
            // 
            this.tbBrokerHostname1.Location = new System.Drawing.Point(108, 20);
            this.tbBrokerHostname1.Name = "tbBrokerHostname1";
            this.tbBrokerHostname1.Size = new System.Drawing.Size(161, 20);
            this.tbBrokerHostname1.TabIndex = 1;
            this.tbBrokerHostname1.TextChanged += new System.EventHandler(this.tbBrokerHostname1_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Port:";
            // 
            // tbBrokerPort1
            // 
            this.tbBrokerPort1.Location = new System.Drawing.Point(108, 46);
            this.tbBrokerPort1.Name = "tbBrokerPort1";
            this.tbBrokerPort1.Size = new System.Drawing.Size(70, 20);
            this.tbBrokerPort1.TabIndex = 3;
            this.tbBrokerPort1.TextChanged += new System.EventHandler(this.tbBrokerPort1_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Username:";
            // 
            // tbUsername1
            // 
            this.tbUsername1.Location = new System.Drawing.Point(108, 72);
            this.tbUsername1.Name = "tbUsername1";
            this.tbUsername1.Size = new System.Drawing.Size(161, 20);
            this.tbUsername1.TabIndex = 5;
            this.tbUsername1.TextChanged += new System.EventHandler(this.tbUsername1_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 102);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Password:";
            // 
            // tbPassword1
            // 
            this.tbPassword1.Location = new System.Drawing.Point(108, 98);
            this.tbPassword1.Name = "tbPassword1";
            this.tbPassword1.Size = new System.Drawing.Size(161, 20);
            this.tbPassword1.TabIndex = 7;
            this.tbPassword1.UseSystemPasswordChar = true;
            this.tbPassword1.Enter += new System.EventHandler(this.tbPassword1_Enter);
            this.tbPassword1.TextChanged += new System.EventHandler(this.tbPassword1_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 128);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Client ID:";
            // 
            // tbClientID1
            // 
            this.tbClientID1.Location = new System.Drawing.Point(108, 124);
            this.tbClientID1.Name = "tbClientID1";
            this.tbClientID1.Size = new System.Drawing.Size(161, 20);
            this.tbClientID1.TabIndex = 9;
            this.tbClientID1.TextChanged += new System.EventHandler(this.tbClientID1_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 154);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 13);
            this.label16.TabIndex = 10;
            this.label16.Text = "Keepalive:";
            // 
            // tbKeepalive1
            // 
            this.tbKeepalive1.Location = new System.Drawing.Point(108, 150);
            this.tbKeepalive1.Name = "tbKeepalive1";
            this.tbKeepalive1.Size = new System.Drawing.Size(70, 20);
            this.tbKeepalive1.TabIndex = 11;
            this.tbKeepalive1.TextChanged += new System.EventHandler(this.tbKeepalive1_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 180);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(30, 13);
            this.label29.TabIndex = 12;
            this.label29.Text = "QoS:";
            // 
            // comboQoS1
            // 
            this.comboQoS1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboQoS1.FormattingEnabled = true;
            this.comboQoS1.Items.AddRange(new object[] {
            "QoS 0 (At Most Once)",
            "QoS 1 (At Least Once)"});
            this.comboQoS1.Location = new System.Drawing.Point(108, 176);
            this.comboQoS1.Name = "comboQoS1";
            this.comboQoS1.Size = new System.Drawing.Size(161, 21);
            this.comboQoS1.TabIndex = 13;
            this.comboQoS1.EnabledChanged += new System.EventHandler(this.comboQoS1_EnabledChanged);
            this.comboQoS1.SelectedIndexChanged += new System.EventHandler(this.comboQoS1_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 206);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "TLS Level:";
            // 
            // comboTLSLevel1
            // 
            this.comboTLSLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTLSLevel1.FormattingEnabled = true;
            this.comboTLSLevel1.Items.AddRange(new object[] {
            "Disabled",
            "TLS 1.2",
            "TLS 1.2 with Client Certificate",
            "TLS 1.3",
            "TLS 1.3 with Client Certificate"});
            this.comboTLSLevel1.Location = new System.Drawing.Point(108, 202);
            this.comboTLSLevel1.Name = "comboTLSLevel1";
            this.comboTLSLevel1.Size = new System.Drawing.Size(161, 21);
            this.comboTLSLevel1.TabIndex = 15;
            this.comboTLSLevel1.EnabledChanged += new System.EventHandler(this.comboTLSLevel1_EnabledChanged);
            this.comboTLSLevel1.SelectedIndexChanged += new System.EventHandler(this.comboTLSLevel1_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 232);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(105, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "TLS Certificate:";
            // 
            // comboTLSCertificate1
            // 
            this.comboTLSCertificate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTLSCertificate1.FormattingEnabled = true;
            this.comboTLSCertificate1.Items.AddRange(new object[] {
            "No Certificate",
            "Certificate 1",
            "Certificate 2",
            "Certificate 3",
            "Certificate 4"});
            this.comboTLSCertificate1.Location = new System.Drawing.Point(108, 228);
            this.comboTLSCertificate1.Name = "comboTLSCertificate1";
            this.comboTLSCertificate1.Size = new System.Drawing.Size(161, 21);
            this.comboTLSCertificate1.TabIndex = 17;
            this.comboTLSCertificate1.EnabledChanged += new System.EventHandler(this.comboTLSCertificate1_EnabledChanged);
            this.comboTLSCertificate1.SelectedIndexChanged += new System.EventHandler(this.comboTLSCertificate1_SelectedIndexChanged);
            // 
            // showPassword1
            // 
            this.showPassword1.AutoSize = true;
            this.showPassword1.Location = new System.Drawing.Point(233, 101);
            this.showPassword1.Name = "showPassword1";
            this.showPassword1.Size = new System.Drawing.Size(30, 13);
            this.showPassword1.TabIndex = 18;
            this.showPassword1.TabStop = true;
            this.showPassword1.Text = "show";
            this.showPassword1.Visible = false;
            this.showPassword1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.showPassword1_LinkClicked);
            this.showPassword1.VisibleChanged += new System.EventHandler(this.showPassword1_VisibleChanged);
            // 
            // SettingsBox2MQTTPage
            // 
            this.SettingsBox2MQTTPage.Controls.Add(this.label4);
            this.SettingsBox2MQTTPage.Controls.Add(this.tbBrokerHostname2);
            this.SettingsBox2MQTTPage.Controls.Add(this.label5);
            this.SettingsBox2MQTTPage.Controls.Add(this.tbBrokerPort2);
            this.SettingsBox2MQTTPage.Controls.Add(this.label7);
            this.SettingsBox2MQTTPage.Controls.Add(this.tbUsername2);
            this.SettingsBox2MQTTPage.Controls.Add(this.label8);
            this.SettingsBox2MQTTPage.Controls.Add(this.tbPassword2);
            this.SettingsBox2MQTTPage.Controls.Add(this.label9);
            this.SettingsBox2MQTTPage.Controls.Add(this.tbClientID2);
            this.SettingsBox2MQTTPage.Controls.Add(this.label10);
            this.SettingsBox2MQTTPage.Controls.Add(this.tbKeepalive2);
            this.SettingsBox2MQTTPage.Controls.Add(this.label30);
            this.SettingsBox2MQTTPage.Controls.Add(this.comboQoS2);
            this.SettingsBox2MQTTPage.Controls.Add(this.label11);
            this.SettingsBox2MQTTPage.Controls.Add(this.comboTLSLevel2);
            this.SettingsBox2MQTTPage.Controls.Add(this.label12);
            this.SettingsBox2MQTTPage.Controls.Add(this.comboTLSCertificate2);
            this.SettingsBox2MQTTPage.Controls.Add(this.showPassword2);
            this.SettingsBox2MQTTPage.Location = new System.Drawing.Point(295, 36);
            this.SettingsBox2MQTTPage.Name = "SettingsBox2MQTTPage";
            this.SettingsBox2MQTTPage.Size = new System.Drawing.Size(283, 262);
            this.SettingsBox2MQTTPage.TabIndex = 6;
            this.SettingsBox2MQTTPage.TabStop = false;
            this.SettingsBox2MQTTPage.Text = "Broker 2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Hostname:";
            // 
            // tbBrokerHostname2
            // 
            this.tbBrokerHostname2.Location = new System.Drawing.Point(108, 20);
            this.tbBrokerHostname2.Name = "tbBrokerHostname2";
            this.tbBrokerHostname2.Size = new System.Drawing.Size(161, 20);
            this.tbBrokerHostname2.TabIndex = 1;
            this.tbBrokerHostname2.TextChanged += new System.EventHandler(this.tbBrokerHostname2_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Port:";
            // 
            // tbBrokerPort2
            // 
            this.tbBrokerPort2.Location = new System.Drawing.Point(108, 46);
            this.tbBrokerPort2.Name = "tbBrokerPort2";
            this.tbBrokerPort2.Size = new System.Drawing.Size(70, 20);
            this.tbBrokerPort2.TabIndex = 3;
            this.tbBrokerPort2.TextChanged += new System.EventHandler(this.tbBrokerPort2_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Username:";
            // 
            // tbUsername2
            // 
            this.tbUsername2.Location = new System.Drawing.Point(108, 72);
            this.tbUsername2.Name = "tbUsername2";
            this.tbUsername2.Size = new System.Drawing.Size(161, 20);
            this.tbUsername2.TabIndex = 5;
            this.tbUsername2.TextChanged += new System.EventHandler(this.tbUsername2_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Password:";
            // 
            // tbPassword2
            // 
            this.tbPassword2.Location = new System.Drawing.Point(108, 98);
            this.tbPassword2.Name = "tbPassword2";
            this.tbPassword2.Size = new System.Drawing.Size(161, 20);
            this.tbPassword2.TabIndex = 7;
            this.tbPassword2.UseSystemPasswordChar = true;
            this.tbPassword2.Enter += new System.EventHandler(this.tbPassword2_Enter);
            this.tbPassword2.TextChanged += new System.EventHandler(this.tbPassword2_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Client ID:";
            // 
            // tbClientID2
            // 
            this.tbClientID2.Location = new System.Drawing.Point(108, 124);
            this.tbClientID2.Name = "tbClientID2";
            this.tbClientID2.Size = new System.Drawing.Size(161, 20);
            this.tbClientID2.TabIndex = 9;
            this.tbClientID2.TextChanged += new System.EventHandler(this.tbClientID2_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 154);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Keepalive:";
            // 
            // tbKeepalive2
            // 
            this.tbKeepalive2.Location = new System.Drawing.Point(108, 150);
            this.tbKeepalive2.Name = "tbKeepalive2";
            this.tbKeepalive2.Size = new System.Drawing.Size(70, 20);
            this.tbKeepalive2.TabIndex = 11;
            this.tbKeepalive2.TextChanged += new System.EventHandler(this.tbKeepalive2_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 180);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(30, 13);
            this.label30.TabIndex = 12;
            this.label30.Text = "QoS:";
            // 
            // comboQoS2
            // 
            this.comboQoS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboQoS2.FormattingEnabled = true;
            this.comboQoS2.Items.AddRange(new object[] {
            "QoS 0 (At Most Once)",
            "QoS 1 (At Least Once)"});
            this.comboQoS2.Location = new System.Drawing.Point(108, 176);
            this.comboQoS2.Name = "comboQoS2";
            this.comboQoS2.Size = new System.Drawing.Size(161, 21);
            this.comboQoS2.TabIndex = 13;
            this.comboQoS2.EnabledChanged += new System.EventHandler(this.comboQoS2_EnabledChanged);
            this.comboQoS2.SelectedIndexChanged += new System.EventHandler(this.comboQoS2_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 206);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "TLS Level:";
            // 
            // comboTLSLevel2
            // 
            this.comboTLSLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTLSLevel2.FormattingEnabled = true;
            this.comboTLSLevel2.Items.AddRange(new object[] {
            "Disabled",
            "TLS 1.2",
            "TLS 1.2 with Client Certificate",
            "TLS 1.3",
            "TLS 1.3 with Client Certificate"});
            this.comboTLSLevel2.Location = new System.Drawing.Point(108, 202);
            this.comboTLSLevel2.Name = "comboTLSLevel2";
            this.comboTLSLevel2.Size = new System.Drawing.Size(161, 21);
            this.comboTLSLevel2.TabIndex = 15;
            this.comboTLSLevel2.EnabledChanged += new System.EventHandler(this.comboTLSLevel2_EnabledChanged);
            this.comboTLSLevel2.SelectedIndexChanged += new System.EventHandler(this.comboTLSLevel2_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 232);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(105, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "TLS Certificate:";
            // 
            // comboTLSCertificate2
            // 
            this.comboTLSCertificate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTLSCertificate2.FormattingEnabled = true;
            this.comboTLSCertificate2.Items.AddRange(new object[] {
            "No Certificate",
            "Certificate 1",
            "Certificate 2",
            "Certificate 3",
            "Certificate 4"});
            this.comboTLSCertificate2.Location = new System.Drawing.Point(108, 228);
            this.comboTLSCertificate2.Name = "comboTLSCertificate2";
            this.comboTLSCertificate2.Size = new System.Drawing.Size(161, 21);
            this.comboTLSCertificate2.TabIndex = 17;
            this.comboTLSCertificate2.EnabledChanged += new System.EventHandler(this.comboTLSCertificate2_EnabledChanged);
            this.comboTLSCertificate2.SelectedIndexChanged += new System.EventHandler(this.comboTLSCertificate2_SelectedIndexChanged);
            // 
            // showPassword2
            // 
            this.showPassword2.AutoSize = true;
            this.showPassword2.Location = new System.Drawing.Point(233, 101);
            this.showPassword2.Name = "showPassword2";
            this.showPassword2.Size = new System.Drawing.Size(30, 13);
            this.showPassword2.TabIndex = 18;
            this.showPassword2.TabStop = true;
            this.showPassword2.Text = "show";
            this.showPassword2.Visible = false;
            this.showPassword2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.showPassword2_LinkClicked);
            this.showPassword2.VisibleChanged += new System.EventHandler(this.showPassword2_VisibleChanged);
            // 
            // SettingsBox3MQTTPage
            // 
            SettingsBox3MQTTPage.Controls.Add(this.label20);
            SettingsBox3MQTTPage.Controls.Add(this.tbBrokerHostname3);
            SettingsBox3MQTTPage.Controls.Add(this.label21);
            SettingsBox3MQTTPage.Controls.Add(this.tbBrokerPort3);
            SettingsBox3MQTTPage.Controls.Add(this.label22);
            SettingsBox3MQTTPage.Controls.Add(this.tbUsername3);
            SettingsBox3MQTTPage.Controls.Add(this.label23);
            SettingsBox3MQTTPage.Controls.Add(this.tbPassword3);
            SettingsBox3MQTTPage.Controls.Add(this.label24);
            SettingsBox3MQTTPage.Controls.Add(this.tbClientID3);
            SettingsBox3MQTTPage.Controls.Add(this.label25);
            SettingsBox3MQTTPage.Controls.Add(this.tbKeepalive3);
            SettingsBox3MQTTPage.Controls.Add(this.label31);
            SettingsBox3MQTTPage.Controls.Add(this.comboQoS3);
            SettingsBox3MQTTPage.Controls.Add(this.label26);
            SettingsBox3MQTTPage.Controls.Add(this.comboTLSLevel3);
            SettingsBox3MQTTPage.Controls.Add(this.label27);
            SettingsBox3MQTTPage.Controls.Add(this.comboTLSCertificate3);
            SettingsBox3MQTTPage.Controls.Add(this.showPassword3);
            SettingsBox3MQTTPage.Location = new System.Drawing.Point(584, 36);
            SettingsBox3MQTTPage.Name = "SettingsBox3MQTTPage";
            SettingsBox3MQTTPage.Size = new System.Drawing.Size(283, 262);
            SettingsBox3MQTTPage.TabIndex = 7;
            SettingsBox3MQTTPage.TabStop = false;
            SettingsBox3MQTTPage.Text = "Broker 3";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(61, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Hostname:";
            // 
            // tbBrokerHostname3
            // 
            this.tbBrokerHostname3.Location = new System.Drawing.Point(108, 20);
            this.tbBrokerHostname3.Name = "tbBrokerHostname3";
            this.tbBrokerHostname3.Size = new System.Drawing.Size(161, 20);
            this.tbBrokerHostname3.TabIndex = 1;
            this.tbBrokerHostname3.TextChanged += new System.EventHandler(this.tbBrokerHostname3_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 50);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Port:";
            // 
            // tbBrokerPort3
            // 
            this.tbBrokerPort3.Location = new System.Drawing.Point(108, 46);
            this.tbBrokerPort3.Name = "tbBrokerPort3";
            this.tbBrokerPort3.Size = new System.Drawing.Size(70, 20);
            this.tbBrokerPort3.TabIndex = 3;
            this.tbBrokerPort3.TextChanged += new System.EventHandler(this.tbBrokerPort3_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 76);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(61, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "Username:";
            // 
            // tbUsername3
            // 
            this.tbUsername3.Location = new System.Drawing.Point(108, 72);
            this.tbUsername3.Name = "tbUsername3";
            this.tbUsername3.Size = new System.Drawing.Size(161, 20);
            this.tbUsername3.TabIndex = 5;
            this.tbUsername3.TextChanged += new System.EventHandler(this.tbUsername3_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 102);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(61, 13);
            this.label23.TabIndex = 6;
            this.label23.Text = "Password:";
            // 
            // tbPassword3
            // 
            this.tbPassword3.Location = new System.Drawing.Point(108, 98);
            this.tbPassword3.Name = "tbPassword3";
            this.tbPassword3.Size = new System.Drawing.Size(161, 20);
            this.tbPassword3.TabIndex = 7;
            this.tbPassword3.UseSystemPasswordChar = true;
            this.tbPassword3.Enter += new System.EventHandler(this.tbPassword3_Enter);
            this.tbPassword3.TextChanged += new System.EventHandler(this.tbPassword3_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 128);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 13);
            this.label24.TabIndex = 8;
            this.label24.Text = "Client ID:";
            // 
            // tbClientID3
            // 
            this.tbClientID3.Location = new System.Drawing.Point(108, 124);
            this.tbClientID3.Name = "tbClientID3";
            this.tbClientID3.Size = new System.Drawing.Size(161, 20);
            this.tbClientID3.TabIndex = 9;
            this.tbClientID3.TextChanged += new System.EventHandler(this.tbClientID3_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 154);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 13);
            this.label25.TabIndex = 10;
            this.label25.Text = "Keepalive:";
            // 
            // tbKeepalive3
            // 
            this.tbKeepalive3.Location = new System.Drawing.Point(108, 150);
            this.tbKeepalive3.Name = "tbKeepalive3";
            this.tbKeepalive3.Size = new System.Drawing.Size(70, 20);
            this.tbKeepalive3.TabIndex = 11;
            this.tbKeepalive3.TextChanged += new System.EventHandler(this.tbKeepalive3_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 180);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(30, 13);
            this.label31.TabIndex = 12;
            this.label31.Text = "QoS:";
            // 
            // comboQoS3
            // 
            this.comboQoS3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboQoS3.FormattingEnabled = true;
            this.comboQoS3.Items.AddRange(new object[] {
            "QoS 0 (At Most Once)",
            "QoS 1 (At Least Once)"});
            this.comboQoS3.Location = new System.Drawing.Point(108, 176);
            this.comboQoS3.Name = "comboQoS3";
            this.comboQoS3.Size = new System.Drawing.Size(161, 21);
            this.comboQoS3.TabIndex = 13;
            this.comboQoS3.EnabledChanged += new System.EventHandler(this.comboQoS3_EnabledChanged);
            this.comboQoS3.SelectedIndexChanged += new System.EventHandler(this.comboQoS3_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 206);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 13);
            this.label26.TabIndex = 14;
            this.label26.Text = "TLS Level:";
            // 
            // comboTLSLevel3
            // 
            this.comboTLSLevel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTLSLevel3.FormattingEnabled = true;
            this.comboTLSLevel3.Items.AddRange(new object[] {
            "Disabled",
            "TLS 1.2",
            "TLS 1.2 with Client Certificate",
            "TLS 1.3",
            "TLS 1.3 with Client Certificate"});
            this.comboTLSLevel3.Location = new System.Drawing.Point(108, 202);
            this.comboTLSLevel3.Name = "comboTLSLevel3";
            this.comboTLSLevel3.Size = new System.Drawing.Size(161, 21);
            this.comboTLSLevel3.TabIndex = 15;
            this.comboTLSLevel3.EnabledChanged += new System.EventHandler(this.comboTLSLevel3_EnabledChanged);
            this.comboTLSLevel3.SelectedIndexChanged += new System.EventHandler(this.comboTLSLevel3_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 232);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(105, 13);
            this.label27.TabIndex = 16;
            this.label27.Text = "TLS Certificate:";
            // 
            // comboTLSCertificate3
            // 
            this.comboTLSCertificate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTLSCertificate3.FormattingEnabled = true;
            this.comboTLSCertificate3.Items.AddRange(new object[] {
            "No Certificate",
            "Certificate 1",
            "Certificate 2",
            "Certificate 3",
            "Certificate 4"});
            this.comboTLSCertificate3.Location = new System.Drawing.Point(108, 228);
            this.comboTLSCertificate3.Name = "comboTLSCertificate3";
            this.comboTLSCertificate3.Size = new System.Drawing.Size(161, 21);
            this.comboTLSCertificate3.TabIndex = 17;
            this.comboTLSCertificate3.EnabledChanged += new System.EventHandler(this.comboTLSCertificate3_EnabledChanged);
            this.comboTLSCertificate3.SelectedIndexChanged += new System.EventHandler(this.comboTLSCertificate3_SelectedIndexChanged);
            // 
            // showPassword3
            // 
            this.showPassword3.AutoSize = true;
            this.showPassword3.Location = new System.Drawing.Point(233, 101);
            this.showPassword3.Name = "showPassword3";
            this.showPassword3.Size = new System.Drawing.Size(30, 13);
            this.showPassword3.TabIndex = 18;
            this.showPassword3.TabStop = true;
            this.showPassword3.Text = "show";
            this.showPassword3.Visible = false;
            this.showPassword3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.showPassword3_LinkClicked);
            this.showPassword3.VisibleChanged += new System.EventHandler(this.showPassword3_VisibleChanged);
            // 
            // StatusBoxMQTTPage
            // 
            this.StatusBoxMQTTPage.Controls.Add(this.lblMQTTState);
            this.StatusBoxMQTTPage.Controls.Add(this.tbMQTTState);
            this.StatusBoxMQTTPage.Controls.Add(this.lblBrokerHostname);
            this.StatusBoxMQTTPage.Controls.Add(this.tbBrokerHostname);
            this.StatusBoxMQTTPage.Controls.Add(this.lblBrokerAddress);
            this.StatusBoxMQTTPage.Controls.Add(this.tbBrokerAddress);
            this.StatusBoxMQTTPage.Controls.Add(this.lblTLSEncryption);
            this.StatusBoxMQTTPage.Controls.Add(this.tbTLSEncryption);
            this.StatusBoxMQTTPage.Controls.Add(this.lblTLSCertificate);
            this.StatusBoxMQTTPage.Controls.Add(this.tbTLSCertificate);
            this.StatusBoxMQTTPage.Controls.Add(this.lblQoS);
            this.StatusBoxMQTTPage.Controls.Add(this.tbQoS);
            this.StatusBoxMQTTPage.Controls.Add(this.lblKeepalive);
            this.StatusBoxMQTTPage.Controls.Add(this.tbKeepalive);
            this.StatusBoxMQTTPage.Controls.Add(this.btnReconnectMQTT);
            this.StatusBoxMQTTPage.Location = new System.Drawing.Point(6, 304);
            this.StatusBoxMQTTPage.Name = "StatusBoxMQTTPage";
            this.StatusBoxMQTTPage.Size = new System.Drawing.Size(428, 214);
            this.StatusBoxMQTTPage.TabIndex = 8;
            this.StatusBoxMQTTPage.TabStop = false;
            this.StatusBoxMQTTPage.Text = "MQTT Status";
            // 
            // lblMQTTState
            // 
            this.lblMQTTState.AutoSize = true;
            this.lblMQTTState.Location = new System.Drawing.Point(8, 22);
            this.lblMQTTState.Name = "lblMQTTState";
            this.lblMQTTState.Size = new System.Drawing.Size(43, 13);
            this.lblMQTTState.TabIndex = 0;
            this.lblMQTTState.Text = "State:";
            // 
            // tbMQTTState
            // 
            this.tbMQTTState.Location = new System.Drawing.Point(128, 20);
            this.tbMQTTState.Name = "tbMQTTState";
            this.tbMQTTState.Size = new System.Drawing.Size(292, 17);
            this.tbMQTTState.TabIndex = 1;
            this.tbMQTTState.Text = "--";
            this.tbMQTTState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBrokerHostname
            // 
            this.lblBrokerHostname.AutoSize = true;
            this.lblBrokerHostname.Location = new System.Drawing.Point(8, 44);
            this.lblBrokerHostname.Name = "lblBrokerHostname";
            this.lblBrokerHostname.Size = new System.Drawing.Size(105, 13);
            this.lblBrokerHostname.TabIndex = 2;
            this.lblBrokerHostname.Text = "Broker Hostname:";
            // 
            // tbBrokerHostname
            // 
            this.tbBrokerHostname.Location = new System.Drawing.Point(128, 42);
            this.tbBrokerHostname.Name = "tbBrokerHostname";
            this.tbBrokerHostname.Size = new System.Drawing.Size(292, 17);
            this.tbBrokerHostname.TabIndex = 3;
            this.tbBrokerHostname.Text = "--";
            this.tbBrokerHostname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBrokerAddress
            // 
            this.lblBrokerAddress.AutoSize = true;
            this.lblBrokerAddress.Location = new System.Drawing.Point(8, 66);
            this.lblBrokerAddress.Name = "lblBrokerAddress";
            this.lblBrokerAddress.Size = new System.Drawing.Size(99, 13);
            this.lblBrokerAddress.TabIndex = 4;
            this.lblBrokerAddress.Text = "Broker Address:";
            // 
            // tbBrokerAddress
            // 
            this.tbBrokerAddress.Location = new System.Drawing.Point(128, 64);
            this.tbBrokerAddress.Name = "tbBrokerAddress";
            this.tbBrokerAddress.Size = new System.Drawing.Size(292, 17);
            this.tbBrokerAddress.TabIndex = 5;
            this.tbBrokerAddress.Text = "--";
            this.tbBrokerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTLSEncryption
            // 
            this.lblTLSEncryption.AutoSize = true;
            this.lblTLSEncryption.Location = new System.Drawing.Point(8, 88);
            this.lblTLSEncryption.Name = "lblTLSEncryption";
            this.lblTLSEncryption.Size = new System.Drawing.Size(99, 13);
            this.lblTLSEncryption.TabIndex = 6;
            this.lblTLSEncryption.Text = "TLS Encryption:";
            // 
            // tbTLSEncryption
            // 
            this.tbTLSEncryption.Location = new System.Drawing.Point(128, 86);
            this.tbTLSEncryption.Name = "tbTLSEncryption";
            this.tbTLSEncryption.Size = new System.Drawing.Size(292, 17);
            this.tbTLSEncryption.TabIndex = 7;
            this.tbTLSEncryption.Text = "--";
            this.tbTLSEncryption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTLSCertificate
            // 
            this.lblTLSCertificate.AutoSize = true;
            this.lblTLSCertificate.Location = new System.Drawing.Point(8, 110);
            this.lblTLSCertificate.Name = "lblTLSCertificate";
            this.lblTLSCertificate.Size = new System.Drawing.Size(105, 13);
            this.lblTLSCertificate.TabIndex = 8;
            this.lblTLSCertificate.Text = "TLS Certificate:";
            // 
            // tbTLSCertificate
            // 
            this.tbTLSCertificate.Location = new System.Drawing.Point(128, 108);
            this.tbTLSCertificate.Name = "tbTLSCertificate";
            this.tbTLSCertificate.Size = new System.Drawing.Size(292, 17);
            this.tbTLSCertificate.TabIndex = 9;
            this.tbTLSCertificate.Text = "--";
            this.tbTLSCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQoS
            // 
            this.lblQoS.AutoSize = true;
            this.lblQoS.Location = new System.Drawing.Point(8, 132);
            this.lblQoS.Name = "lblQoS";
            this.lblQoS.Size = new System.Drawing.Size(30, 13);
            this.lblQoS.TabIndex = 10;
            this.lblQoS.Text = "QoS:";
            // 
            // tbQoS
            // 
            this.tbQoS.Location = new System.Drawing.Point(128, 130);
            this.tbQoS.Name = "tbQoS";
            this.tbQoS.Size = new System.Drawing.Size(292, 17);
            this.tbQoS.TabIndex = 11;
            this.tbQoS.Text = "--";
            this.tbQoS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeepalive
            // 
            this.lblKeepalive.AutoSize = true;
            this.lblKeepalive.Location = new System.Drawing.Point(8, 154);
            this.lblKeepalive.Name = "lblKeepalive";
            this.lblKeepalive.Size = new System.Drawing.Size(68, 13);
            this.lblKeepalive.TabIndex = 12;
            this.lblKeepalive.Text = "Keepalive:";
            // 
            // tbKeepalive
            // 
            this.tbKeepalive.Location = new System.Drawing.Point(128, 152);
            this.tbKeepalive.Name = "tbKeepalive";
            this.tbKeepalive.Size = new System.Drawing.Size(292, 17);
            this.tbKeepalive.TabIndex = 13;
            this.tbKeepalive.Text = "--";
            this.tbKeepalive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReconnectMQTT
            // 
            this.btnReconnectMQTT.Location = new System.Drawing.Point(128, 176);
            this.btnReconnectMQTT.Name = "btnReconnectMQTT";
            this.btnReconnectMQTT.Size = new System.Drawing.Size(90, 23);
            this.btnReconnectMQTT.TabIndex = 14;
            this.btnReconnectMQTT.Text = "Connect";
            this.btnReconnectMQTT.UseVisualStyleBackColor = true;
            this.btnReconnectMQTT.Visible = false;
            this.btnReconnectMQTT.Click += new System.EventHandler(this.btnMQTTConnect_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(440, 310);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(49, 13);
            this.label28.TabIndex = 9;
            this.label28.Text = "label28";
            this.label28.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(500, 306);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 10;
            this.textBox1.Visible = false;
            // 
            // btnSetToDefaultsMQTT
            // 
            this.btnSetToDefaultsMQTT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetToDefaultsMQTT.Location = new System.Drawing.Point(6, 661);
            this.btnSetToDefaultsMQTT.Name = "btnSetToDefaultsMQTT";
            this.btnSetToDefaultsMQTT.Size = new System.Drawing.Size(110, 27);
            this.btnSetToDefaultsMQTT.TabIndex = 11;
            this.btnSetToDefaultsMQTT.Text = "Set to Defaults";
            this.btnSetToDefaultsMQTT.UseVisualStyleBackColor = true;
            this.btnSetToDefaultsMQTT.Click += new System.EventHandler(this.btnSetToDefaultsMQTT_Click);
            // 
            // btnRefreshMQTT
            // 
            this.btnRefreshMQTT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshMQTT.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshMQTT.Name = "btnRefreshMQTT";
            this.btnRefreshMQTT.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshMQTT.TabIndex = 12;
            this.btnRefreshMQTT.Text = "Refresh";
            this.btnRefreshMQTT.UseVisualStyleBackColor = true;
            this.btnRefreshMQTT.Click += new System.EventHandler(this.btnRefreshMQTT_Click);
            // 
            // btnApplyMQTT
            // 
            this.btnApplyMQTT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyMQTT.Enabled = false;
            this.btnApplyMQTT.Location = new System.Drawing.Point(783, 661);
            this.btnApplyMQTT.Name = "btnApplyMQTT";
            this.btnApplyMQTT.Size = new System.Drawing.Size(85, 27);
            this.btnApplyMQTT.TabIndex = 13;
            this.btnApplyMQTT.Text = "Apply";
            this.btnApplyMQTT.UseVisualStyleBackColor = true;
            this.btnApplyMQTT.Click += new System.EventHandler(this.btnApplyMQTT_Click);
            // 
            // SparkplugTab
            // 
            this.SparkplugTab.Controls.Add(this.SettingsBoxSparkplugPage);
            this.SparkplugTab.Controls.Add(this.StatusBoxSparkplugPage);
            this.SparkplugTab.Controls.Add(this.reportedMetricsGroupBox);
            this.SparkplugTab.Controls.Add(this.btnSetToDefaultsSparkplug);
            this.SparkplugTab.Controls.Add(this.btnRefreshSparkplug);
            this.SparkplugTab.Controls.Add(this.btnApplySparkplug);
            this.SparkplugTab.Location = new System.Drawing.Point(4, 22);
            this.SparkplugTab.Name = "SparkplugTab";
            this.SparkplugTab.Padding = new System.Windows.Forms.Padding(3);
            this.SparkplugTab.Size = new System.Drawing.Size(874, 694);
            this.SparkplugTab.TabIndex = 7;
            this.SparkplugTab.Text = "Sparkplug";
            this.SparkplugTab.UseVisualStyleBackColor = true;
            // 
            // SettingsBoxSparkplugPage
            // 
            this.SettingsBoxSparkplugPage.Controls.Add(this.lblGroupID);
            this.SettingsBoxSparkplugPage.Controls.Add(this.tbGroupID);
            this.SettingsBoxSparkplugPage.Controls.Add(this.lblEdgeNodeID);
            this.SettingsBoxSparkplugPage.Controls.Add(this.tbEdgeNodeID);
            this.SettingsBoxSparkplugPage.Controls.Add(this.lblRequireServerState);
            this.SettingsBoxSparkplugPage.Controls.Add(this.cbRequireServerState);
            this.SettingsBoxSparkplugPage.Controls.Add(this.lblPrimaryHostIDList);
            this.SettingsBoxSparkplugPage.Controls.Add(this.tbPrimaryHostIDList);
            this.SettingsBoxSparkplugPage.Controls.Add(this.label1);
            this.SettingsBoxSparkplugPage.Controls.Add(this.tbNodeName);
            this.SettingsBoxSparkplugPage.Controls.Add(this.lblReportInterval);
            this.SettingsBoxSparkplugPage.Controls.Add(this.tbReportInterval);
            this.SettingsBoxSparkplugPage.Controls.Add(this.lblPublishAllMetrics);
            this.SettingsBoxSparkplugPage.Controls.Add(this.publishModePanel);
            this.SettingsBoxSparkplugPage.Controls.Add(this.groupIDHelpLink);
            this.SettingsBoxSparkplugPage.Controls.Add(this.edgeNodeIDHelpLink);
            this.SettingsBoxSparkplugPage.Controls.Add(this.requireServerStateHelpLink);
            this.SettingsBoxSparkplugPage.Controls.Add(this.sparkplugSpecificationLink);
            this.SettingsBoxSparkplugPage.Controls.Add(this.btnOpenSparkplugMap);
            this.SettingsBoxSparkplugPage.Location = new System.Drawing.Point(6, 6);
            this.SettingsBoxSparkplugPage.Name = "SettingsBoxSparkplugPage";
            this.SettingsBoxSparkplugPage.Size = new System.Drawing.Size(428, 262);
            this.SettingsBoxSparkplugPage.TabIndex = 0;
            this.SettingsBoxSparkplugPage.TabStop = false;
            this.SettingsBoxSparkplugPage.Text = "Sparkplug Settings";
            // 
            // lblGroupID
            // 
            this.lblGroupID.AutoSize = true;
            this.lblGroupID.Location = new System.Drawing.Point(8, 24);
            this.lblGroupID.Name = "lblGroupID";
            this.lblGroupID.Size = new System.Drawing.Size(61, 13);
            this.lblGroupID.TabIndex = 0;
            this.lblGroupID.Text = "Group ID:";
            // 
            // tbGroupID
            // 
            this.tbGroupID.Location = new System.Drawing.Point(158, 20);
            this.tbGroupID.Name = "tbGroupID";
            this.tbGroupID.Size = new System.Drawing.Size(250, 20);
            this.tbGroupID.TabIndex = 1;
            this.tbGroupID.EnabledChanged += new System.EventHandler(this.tbGroupID_EnabledChanged);
            this.tbGroupID.TextChanged += new System.EventHandler(this.tbGroupID_TextChanged);
            // 
            // lblEdgeNodeID
            // 
            this.lblEdgeNodeID.AutoSize = true;
            this.lblEdgeNodeID.Location = new System.Drawing.Point(8, 51);
            this.lblEdgeNodeID.Name = "lblEdgeNodeID";
            this.lblEdgeNodeID.Size = new System.Drawing.Size(86, 13);
            this.lblEdgeNodeID.TabIndex = 2;
            this.lblEdgeNodeID.Text = "Edge Node ID:";
            // 
            // tbEdgeNodeID
            // 
            this.tbEdgeNodeID.Location = new System.Drawing.Point(158, 47);
            this.tbEdgeNodeID.Name = "tbEdgeNodeID";
            this.tbEdgeNodeID.Size = new System.Drawing.Size(250, 20);
            this.tbEdgeNodeID.TabIndex = 3;
            this.tbEdgeNodeID.EnabledChanged += new System.EventHandler(this.tbEdgeNodeID_EnabledChanged);
            this.tbEdgeNodeID.TextChanged += new System.EventHandler(this.tbEdgeNodeID_TextChanged);
            // 
            // lblRequireServerState
            // 
            this.lblRequireServerState.AutoSize = true;
            this.lblRequireServerState.Location = new System.Drawing.Point(8, 78);
            this.lblRequireServerState.Name = "lblRequireServerState";
            this.lblRequireServerState.Size = new System.Drawing.Size(136, 13);
            this.lblRequireServerState.TabIndex = 4;
            this.lblRequireServerState.Text = "Require Server State:";
            // 
            // cbRequireServerState
            // 
            this.cbRequireServerState.AutoSize = true;
            this.cbRequireServerState.Location = new System.Drawing.Point(158, 76);
            this.cbRequireServerState.Name = "cbRequireServerState";
            this.cbRequireServerState.Size = new System.Drawing.Size(67, 17);
            this.cbRequireServerState.TabIndex = 5;
            this.cbRequireServerState.Text = "Enabled";
            this.cbRequireServerState.UseVisualStyleBackColor = true;
            this.cbRequireServerState.CheckedChanged += new System.EventHandler(this.cbRequireServerState_CheckedChanged);
            this.cbRequireServerState.EnabledChanged += new System.EventHandler(this.cbRequireServerState_EnabledChanged);
            // 
            // lblPrimaryHostIDList
            // 
            this.lblPrimaryHostIDList.AutoSize = true;
            this.lblPrimaryHostIDList.Location = new System.Drawing.Point(8, 105);
            this.lblPrimaryHostIDList.Name = "lblPrimaryHostIDList";
            this.lblPrimaryHostIDList.Size = new System.Drawing.Size(136, 13);
            this.lblPrimaryHostIDList.TabIndex = 6;
            this.lblPrimaryHostIDList.Text = "Primary Host ID List:";
            // 
            // tbPrimaryHostIDList
            // 
            this.tbPrimaryHostIDList.Location = new System.Drawing.Point(158, 101);
            this.tbPrimaryHostIDList.Name = "tbPrimaryHostIDList";
            this.tbPrimaryHostIDList.Size = new System.Drawing.Size(250, 20);
            this.tbPrimaryHostIDList.TabIndex = 7;
            this.tbPrimaryHostIDList.TextChanged += new System.EventHandler(this.tbPrimaryHostIDList_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Node Name:";
            // 
            // tbNodeName
            // 
            this.tbNodeName.Location = new System.Drawing.Point(158, 128);
            this.tbNodeName.Name = "tbNodeName";
            this.tbNodeName.Size = new System.Drawing.Size(250, 20);
            this.tbNodeName.TabIndex = 9;
            this.tbNodeName.TextChanged += new System.EventHandler(this.tbNodeName_TextChanged);
            // 
            // lblReportInterval
            // 
            this.lblReportInterval.AutoSize = true;
            this.lblReportInterval.Location = new System.Drawing.Point(8, 159);
            this.lblReportInterval.Name = "lblReportInterval";
            this.lblReportInterval.Size = new System.Drawing.Size(130, 13);
            this.lblReportInterval.TabIndex = 10;
            this.lblReportInterval.Text = "Report Interval (s):";
            // 
            // tbReportInterval
            // 
            this.tbReportInterval.Location = new System.Drawing.Point(158, 155);
            this.tbReportInterval.Name = "tbReportInterval";
            this.tbReportInterval.Size = new System.Drawing.Size(80, 20);
            this.tbReportInterval.TabIndex = 11;
            this.tbReportInterval.TextChanged += new System.EventHandler(this.tbReportInterval_TextChanged);
            // 
            // lblPublishAllMetrics
            // 
            this.lblPublishAllMetrics.AutoSize = true;
            this.lblPublishAllMetrics.Location = new System.Drawing.Point(8, 186);
            this.lblPublishAllMetrics.Name = "lblPublishAllMetrics";
            this.lblPublishAllMetrics.Size = new System.Drawing.Size(86, 13);
            this.lblPublishAllMetrics.TabIndex = 12;
            this.lblPublishAllMetrics.Text = "Publish Mode:";
            // 
            // publishModePanel
            // 
            this.publishModePanel.Controls.Add(this.rbPublishAllMetrics);
            this.publishModePanel.Controls.Add(this.rbPublishChangedMetrics);
            this.publishModePanel.Location = new System.Drawing.Point(150, 180);
            this.publishModePanel.Name = "publishModePanel";
            this.publishModePanel.Size = new System.Drawing.Size(250, 24);
            this.publishModePanel.TabIndex = 13;
            // 
            // rbPublishAllMetrics
            // 
            this.rbPublishAllMetrics.AutoSize = true;
            this.rbPublishAllMetrics.Location = new System.Drawing.Point(3, 3);
            this.rbPublishAllMetrics.Name = "rbPublishAllMetrics";
            this.rbPublishAllMetrics.Size = new System.Drawing.Size(92, 17);
            this.rbPublishAllMetrics.TabIndex = 0;
            this.rbPublishAllMetrics.TabStop = true;
            this.rbPublishAllMetrics.Text = "All Metrics";
            this.rbPublishAllMetrics.UseVisualStyleBackColor = true;
            this.rbPublishAllMetrics.CheckedChanged += new System.EventHandler(this.rbPublishMode_Changed);
            // 
            // rbPublishChangedMetrics
            // 
            this.rbPublishChangedMetrics.AutoSize = true;
            this.rbPublishChangedMetrics.Location = new System.Drawing.Point(100, 3);
            this.rbPublishChangedMetrics.Name = "rbPublishChangedMetrics";
            this.rbPublishChangedMetrics.Size = new System.Drawing.Size(117, 17);
            this.rbPublishChangedMetrics.TabIndex = 1;
            this.rbPublishChangedMetrics.TabStop = true;
            this.rbPublishChangedMetrics.Text = "Changed Metrics";
            this.rbPublishChangedMetrics.UseVisualStyleBackColor = true;
            this.rbPublishChangedMetrics.CheckedChanged += new System.EventHandler(this.rbPublishMode_Changed);
            // 
            // groupIDHelpLink
            // 
            this.groupIDHelpLink.AutoSize = true;
            this.groupIDHelpLink.Location = new System.Drawing.Point(386, 23);
            this.groupIDHelpLink.Name = "groupIDHelpLink";
            this.groupIDHelpLink.Size = new System.Drawing.Size(12, 13);
            this.groupIDHelpLink.TabIndex = 14;
            this.groupIDHelpLink.TabStop = true;
            this.groupIDHelpLink.Text = "?";
            this.groupIDHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.groupIDHelpLink_LinkClicked);
            // 
            // edgeNodeIDHelpLink
            // 
            this.edgeNodeIDHelpLink.AutoSize = true;
            this.edgeNodeIDHelpLink.Location = new System.Drawing.Point(386, 50);
            this.edgeNodeIDHelpLink.Name = "edgeNodeIDHelpLink";
            this.edgeNodeIDHelpLink.Size = new System.Drawing.Size(12, 13);
            this.edgeNodeIDHelpLink.TabIndex = 15;
            this.edgeNodeIDHelpLink.TabStop = true;
            this.edgeNodeIDHelpLink.Text = "?";
            this.edgeNodeIDHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.edgeNodeIDHelpLink_LinkClicked);
            // 
            // requireServerStateHelpLink
            // 
            this.requireServerStateHelpLink.AutoSize = true;
            this.requireServerStateHelpLink.Location = new System.Drawing.Point(230, 78);
            this.requireServerStateHelpLink.Name = "requireServerStateHelpLink";
            this.requireServerStateHelpLink.Size = new System.Drawing.Size(12, 13);
            this.requireServerStateHelpLink.TabIndex = 16;
            this.requireServerStateHelpLink.TabStop = true;
            this.requireServerStateHelpLink.Text = "?";
            this.requireServerStateHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.requireServerStateHelpLink_LinkClicked);
            // 
            // sparkplugSpecificationLink
            // 
            this.sparkplugSpecificationLink.AutoSize = true;
            this.sparkplugSpecificationLink.Location = new System.Drawing.Point(8, 215);
            this.sparkplugSpecificationLink.Name = "sparkplugSpecificationLink";
            this.sparkplugSpecificationLink.Size = new System.Drawing.Size(148, 13);
            this.sparkplugSpecificationLink.TabIndex = 17;
            this.sparkplugSpecificationLink.TabStop = true;
            this.sparkplugSpecificationLink.Text = "Sparkplug Specification";
            this.sparkplugSpecificationLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.sparkplugSpecificationLink_LinkClicked);
            // 
            // btnOpenSparkplugMap
            // 
            this.btnOpenSparkplugMap.Location = new System.Drawing.Point(150, 211);
            this.btnOpenSparkplugMap.Name = "btnOpenSparkplugMap";
            this.btnOpenSparkplugMap.Size = new System.Drawing.Size(120, 23);
            this.btnOpenSparkplugMap.TabIndex = 18;
            this.btnOpenSparkplugMap.Text = "Sparkplug Map...";
            this.btnOpenSparkplugMap.UseVisualStyleBackColor = true;
            this.btnOpenSparkplugMap.Click += new System.EventHandler(this.btnOpenSparkplugMap_Click);
            // 
            // StatusBoxSparkplugPage
            // 
            this.StatusBoxSparkplugPage.Controls.Add(this.lblSparkplugServerState);
            this.StatusBoxSparkplugPage.Controls.Add(this.tbSparkplugServerState);
            this.StatusBoxSparkplugPage.Controls.Add(this.lblSparkplugServerHostID);
            this.StatusBoxSparkplugPage.Controls.Add(this.tbSparkplugServerHostID);
            this.StatusBoxSparkplugPage.Controls.Add(this.lblSparkplugNamespace);
            this.StatusBoxSparkplugPage.Controls.Add(this.tbSparkplugNamespace);
            this.StatusBoxSparkplugPage.Controls.Add(this.lblSparkplugGroupID);
            this.StatusBoxSparkplugPage.Controls.Add(this.tbSparkplugGroupID);
            this.StatusBoxSparkplugPage.Controls.Add(this.lblSparkplugEdgeNodeID);
            this.StatusBoxSparkplugPage.Controls.Add(this.tbSparkplugEdgeNodeID);
            this.StatusBoxSparkplugPage.Controls.Add(this.lblSparkplugBDSequence);
            this.StatusBoxSparkplugPage.Controls.Add(this.tbSparkplugBDSequence);
            this.StatusBoxSparkplugPage.Controls.Add(this.lblSparkplugPublishSequence);
            this.StatusBoxSparkplugPage.Controls.Add(this.tbSparkplugPublishSequence);
            this.StatusBoxSparkplugPage.Controls.Add(this.lblSparkplugReportCount);
            this.StatusBoxSparkplugPage.Controls.Add(this.tbSparkplugReportCount);
            this.StatusBoxSparkplugPage.Location = new System.Drawing.Point(440, 6);
            this.StatusBoxSparkplugPage.Name = "StatusBoxSparkplugPage";
            this.StatusBoxSparkplugPage.Size = new System.Drawing.Size(428, 204);
            this.StatusBoxSparkplugPage.TabIndex = 1;
            this.StatusBoxSparkplugPage.TabStop = false;
            this.StatusBoxSparkplugPage.Text = "Sparkplug Status";
            // 
            // lblSparkplugServerState
            // 
            this.lblSparkplugServerState.AutoSize = true;
            this.lblSparkplugServerState.Location = new System.Drawing.Point(8, 22);
            this.lblSparkplugServerState.Name = "lblSparkplugServerState";
            this.lblSparkplugServerState.Size = new System.Drawing.Size(86, 13);
            this.lblSparkplugServerState.TabIndex = 0;
            this.lblSparkplugServerState.Text = "Server State:";
            // 
            // tbSparkplugServerState
            // 
            this.tbSparkplugServerState.Location = new System.Drawing.Point(138, 20);
            this.tbSparkplugServerState.Name = "tbSparkplugServerState";
            this.tbSparkplugServerState.Size = new System.Drawing.Size(282, 17);
            this.tbSparkplugServerState.TabIndex = 1;
            this.tbSparkplugServerState.Text = "--";
            this.tbSparkplugServerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSparkplugServerHostID
            // 
            this.lblSparkplugServerHostID.AutoSize = true;
            this.lblSparkplugServerHostID.Location = new System.Drawing.Point(8, 44);
            this.lblSparkplugServerHostID.Name = "lblSparkplugServerHostID";
            this.lblSparkplugServerHostID.Size = new System.Drawing.Size(99, 13);
            this.lblSparkplugServerHostID.TabIndex = 2;
            this.lblSparkplugServerHostID.Text = "Server Host ID:";
            // 
            // tbSparkplugServerHostID
            // 
            this.tbSparkplugServerHostID.Location = new System.Drawing.Point(138, 42);
            this.tbSparkplugServerHostID.Name = "tbSparkplugServerHostID";
            this.tbSparkplugServerHostID.Size = new System.Drawing.Size(282, 17);
            this.tbSparkplugServerHostID.TabIndex = 3;
            this.tbSparkplugServerHostID.Text = "--";
            this.tbSparkplugServerHostID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSparkplugNamespace
            // 
            this.lblSparkplugNamespace.AutoSize = true;
            this.lblSparkplugNamespace.Location = new System.Drawing.Point(8, 66);
            this.lblSparkplugNamespace.Name = "lblSparkplugNamespace";
            this.lblSparkplugNamespace.Size = new System.Drawing.Size(68, 13);
            this.lblSparkplugNamespace.TabIndex = 4;
            this.lblSparkplugNamespace.Text = "Namespace:";
            // 
            // tbSparkplugNamespace
            // 
            this.tbSparkplugNamespace.Location = new System.Drawing.Point(138, 64);
            this.tbSparkplugNamespace.Name = "tbSparkplugNamespace";
            this.tbSparkplugNamespace.Size = new System.Drawing.Size(282, 17);
            this.tbSparkplugNamespace.TabIndex = 5;
            this.tbSparkplugNamespace.Text = "--";
            this.tbSparkplugNamespace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSparkplugGroupID
            // 
            this.lblSparkplugGroupID.AutoSize = true;
            this.lblSparkplugGroupID.Location = new System.Drawing.Point(8, 88);
            this.lblSparkplugGroupID.Name = "lblSparkplugGroupID";
            this.lblSparkplugGroupID.Size = new System.Drawing.Size(61, 13);
            this.lblSparkplugGroupID.TabIndex = 6;
            this.lblSparkplugGroupID.Text = "Group ID:";
            // 
            // tbSparkplugGroupID
            // 
            this.tbSparkplugGroupID.Location = new System.Drawing.Point(138, 86);
            this.tbSparkplugGroupID.Name = "tbSparkplugGroupID";
            this.tbSparkplugGroupID.Size = new System.Drawing.Size(282, 17);
            this.tbSparkplugGroupID.TabIndex = 7;
            this.tbSparkplugGroupID.Text = "--";
            this.tbSparkplugGroupID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSparkplugEdgeNodeID
            // 
            this.lblSparkplugEdgeNodeID.AutoSize = true;
            this.lblSparkplugEdgeNodeID.Location = new System.Drawing.Point(8, 110);
            this.lblSparkplugEdgeNodeID.Name = "lblSparkplugEdgeNodeID";
            this.lblSparkplugEdgeNodeID.Size = new System.Drawing.Size(86, 13);
            this.lblSparkplugEdgeNodeID.TabIndex = 8;
            this.lblSparkplugEdgeNodeID.Text = "Edge Node ID:";
            // 
            // tbSparkplugEdgeNodeID
            // 
            this.tbSparkplugEdgeNodeID.Location = new System.Drawing.Point(138, 108);
            this.tbSparkplugEdgeNodeID.Name = "tbSparkplugEdgeNodeID";
            this.tbSparkplugEdgeNodeID.Size = new System.Drawing.Size(282, 17);
            this.tbSparkplugEdgeNodeID.TabIndex = 9;
            this.tbSparkplugEdgeNodeID.Text = "--";
            this.tbSparkplugEdgeNodeID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSparkplugBDSequence
            // 
            this.lblSparkplugBDSequence.AutoSize = true;
            this.lblSparkplugBDSequence.Location = new System.Drawing.Point(8, 132);
            this.lblSparkplugBDSequence.Name = "lblSparkplugBDSequence";
            this.lblSparkplugBDSequence.Size = new System.Drawing.Size(80, 13);
            this.lblSparkplugBDSequence.TabIndex = 10;
            this.lblSparkplugBDSequence.Text = "BD Sequence:";
            // 
            // tbSparkplugBDSequence
            // 
            this.tbSparkplugBDSequence.Location = new System.Drawing.Point(138, 130);
            this.tbSparkplugBDSequence.Name = "tbSparkplugBDSequence";
            this.tbSparkplugBDSequence.Size = new System.Drawing.Size(282, 17);
            this.tbSparkplugBDSequence.TabIndex = 11;
            this.tbSparkplugBDSequence.Text = "--";
            this.tbSparkplugBDSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSparkplugPublishSequence
            // 
            this.lblSparkplugPublishSequence.AutoSize = true;
            this.lblSparkplugPublishSequence.Location = new System.Drawing.Point(8, 154);
            this.lblSparkplugPublishSequence.Name = "lblSparkplugPublishSequence";
            this.lblSparkplugPublishSequence.Size = new System.Drawing.Size(111, 13);
            this.lblSparkplugPublishSequence.TabIndex = 12;
            this.lblSparkplugPublishSequence.Text = "Publish Sequence:";
            // 
            // tbSparkplugPublishSequence
            // 
            this.tbSparkplugPublishSequence.Location = new System.Drawing.Point(138, 152);
            this.tbSparkplugPublishSequence.Name = "tbSparkplugPublishSequence";
            this.tbSparkplugPublishSequence.Size = new System.Drawing.Size(282, 17);
            this.tbSparkplugPublishSequence.TabIndex = 13;
            this.tbSparkplugPublishSequence.Text = "--";
            this.tbSparkplugPublishSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSparkplugReportCount
            // 
            this.lblSparkplugReportCount.AutoSize = true;
            this.lblSparkplugReportCount.Location = new System.Drawing.Point(8, 176);
            this.lblSparkplugReportCount.Name = "lblSparkplugReportCount";
            this.lblSparkplugReportCount.Size = new System.Drawing.Size(86, 13);
            this.lblSparkplugReportCount.TabIndex = 14;
            this.lblSparkplugReportCount.Text = "Report Count:";
            // 
            // tbSparkplugReportCount
            // 
            this.tbSparkplugReportCount.Location = new System.Drawing.Point(138, 174);
            this.tbSparkplugReportCount.Name = "tbSparkplugReportCount";
            this.tbSparkplugReportCount.Size = new System.Drawing.Size(282, 17);
            this.tbSparkplugReportCount.TabIndex = 15;
            this.tbSparkplugReportCount.Text = "--";
            this.tbSparkplugReportCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reportedMetricsGroupBox
            // 
            this.reportedMetricsGroupBox.Controls.Add(this.reportedMetrics);
            this.reportedMetricsGroupBox.Controls.Add(this.btnUpdateReportedMetrics);
            this.reportedMetricsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.reportedMetricsGroupBox.Location = new System.Drawing.Point(440, 216);
            this.reportedMetricsGroupBox.Name = "reportedMetricsGroupBox";
            this.reportedMetricsGroupBox.Size = new System.Drawing.Size(428, 438);
            this.reportedMetricsGroupBox.TabIndex = 2;
            this.reportedMetricsGroupBox.TabStop = false;
            this.reportedMetricsGroupBox.Text = "Reported Metrics";
            this.reportedMetricsGroupBox.Resize += new System.EventHandler(this.reportedMetricsGroupBox_Resize);
            // 
            // reportedMetrics
            // 
            this.reportedMetrics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.metric,
            this.metricValue});
            this.reportedMetrics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.reportedMetrics.FullRowSelect = true;
            this.reportedMetrics.GridLines = true;
            this.reportedMetrics.HideSelection = false;
            this.reportedMetrics.Location = new System.Drawing.Point(8, 20);
            this.reportedMetrics.Name = "reportedMetrics";
            this.reportedMetrics.Size = new System.Drawing.Size(412, 378);
            this.reportedMetrics.TabIndex = 0;
            this.reportedMetrics.UseCompatibleStateImageBehavior = false;
            this.reportedMetrics.View = System.Windows.Forms.View.Details;
            this.reportedMetrics.VirtualMode = true;
            this.reportedMetrics.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseClick);
            this.reportedMetrics.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.reportedMetrics_RetrieveVirtualItem);
            // 
            // metric
            // 
            this.metric.Text = "Metric";
            this.metric.Width = 200;
            // 
            // metricValue
            // 
            this.metricValue.Text = "Value";
            this.metricValue.Width = 180;
            // 
            // btnUpdateReportedMetrics
            // 
            this.btnUpdateReportedMetrics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateReportedMetrics.Location = new System.Drawing.Point(8, 405);
            this.btnUpdateReportedMetrics.Name = "btnUpdateReportedMetrics";
            this.btnUpdateReportedMetrics.Size = new System.Drawing.Size(170, 25);
            this.btnUpdateReportedMetrics.TabIndex = 1;
            this.btnUpdateReportedMetrics.Text = "Update Reported Metrics";
            this.btnUpdateReportedMetrics.UseVisualStyleBackColor = true;
            this.btnUpdateReportedMetrics.Click += new System.EventHandler(this.btnUpdateReportedMetrics_Click);
            // 
            // btnSetToDefaultsSparkplug
            // 
            this.btnSetToDefaultsSparkplug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetToDefaultsSparkplug.Location = new System.Drawing.Point(6, 661);
            this.btnSetToDefaultsSparkplug.Name = "btnSetToDefaultsSparkplug";
            this.btnSetToDefaultsSparkplug.Size = new System.Drawing.Size(110, 27);
            this.btnSetToDefaultsSparkplug.TabIndex = 3;
            this.btnSetToDefaultsSparkplug.Text = "Set to Defaults";
            this.btnSetToDefaultsSparkplug.UseVisualStyleBackColor = true;
            this.btnSetToDefaultsSparkplug.Click += new System.EventHandler(this.btnSetToDefaultsSparkplug_Click);
            // 
            // btnRefreshSparkplug
            // 
            this.btnRefreshSparkplug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshSparkplug.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshSparkplug.Name = "btnRefreshSparkplug";
            this.btnRefreshSparkplug.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshSparkplug.TabIndex = 4;
            this.btnRefreshSparkplug.Text = "Refresh";
            this.btnRefreshSparkplug.UseVisualStyleBackColor = true;
            this.btnRefreshSparkplug.Click += new System.EventHandler(this.btnRefreshSparkplug_Click);
            // 
            // btnApplySparkplug
            // 
            this.btnApplySparkplug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplySparkplug.Enabled = false;
            this.btnApplySparkplug.Location = new System.Drawing.Point(783, 661);
            this.btnApplySparkplug.Name = "btnApplySparkplug";
            this.btnApplySparkplug.Size = new System.Drawing.Size(85, 27);
            this.btnApplySparkplug.TabIndex = 5;
            this.btnApplySparkplug.Text = "Apply";
            this.btnApplySparkplug.UseVisualStyleBackColor = true;
            this.btnApplySparkplug.Click += new System.EventHandler(this.btnApplySparkplug_Click);
            // 
            // IOTab
            // 
            this.IOTab.Controls.Add(this.StatusBoxIOPage);
            this.IOTab.Controls.Add(this.EditDOUTBoxIOPage);
            this.IOTab.Controls.Add(this.btnRefreshIO);
            this.IOTab.Controls.Add(this.btnApplyIO);
            this.IOTab.Location = new System.Drawing.Point(4, 22);
            this.IOTab.Name = "IOTab";
            this.IOTab.Padding = new System.Windows.Forms.Padding(3);
            this.IOTab.Size = new System.Drawing.Size(874, 694);
            this.IOTab.TabIndex = 8;
            this.IOTab.Text = "I/O";
            this.IOTab.UseVisualStyleBackColor = true;
            // 
            // StatusBoxIOPage
            // 
            this.StatusBoxIOPage.Controls.Add(this.lblDIN1);
            this.StatusBoxIOPage.Controls.Add(this.DIN1);
            this.StatusBoxIOPage.Controls.Add(this.lblDIN2);
            this.StatusBoxIOPage.Controls.Add(this.DIN2);
            this.StatusBoxIOPage.Controls.Add(this.lblDOUT1);
            this.StatusBoxIOPage.Controls.Add(this.DOUT1);
            this.StatusBoxIOPage.Controls.Add(this.lblDOUT2);
            this.StatusBoxIOPage.Controls.Add(this.DOUT2);
            this.StatusBoxIOPage.Location = new System.Drawing.Point(6, 6);
            this.StatusBoxIOPage.Name = "StatusBoxIOPage";
            this.StatusBoxIOPage.Size = new System.Drawing.Size(428, 118);
            this.StatusBoxIOPage.TabIndex = 0;
            this.StatusBoxIOPage.TabStop = false;
            this.StatusBoxIOPage.Text = "I/O Status";
            // 
            // lblDIN1
            // 
            this.lblDIN1.AutoSize = true;
            this.lblDIN1.Location = new System.Drawing.Point(8, 22);
            this.lblDIN1.Name = "lblDIN1";
            this.lblDIN1.Size = new System.Drawing.Size(105, 13);
            this.lblDIN1.TabIndex = 0;
            this.lblDIN1.Text = "Digital Input 1:";
            // 
            // DIN1
            // 
            this.DIN1.Location = new System.Drawing.Point(138, 20);
            this.DIN1.Name = "DIN1";
            this.DIN1.Size = new System.Drawing.Size(282, 17);
            this.DIN1.TabIndex = 1;
            this.DIN1.Text = "--";
            this.DIN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDIN2
            // 
            this.lblDIN2.AutoSize = true;
            this.lblDIN2.Location = new System.Drawing.Point(8, 44);
            this.lblDIN2.Name = "lblDIN2";
            this.lblDIN2.Size = new System.Drawing.Size(105, 13);
            this.lblDIN2.TabIndex = 2;
            this.lblDIN2.Text = "Digital Input 2:";
            // 
            // DIN2
            // 
            this.DIN2.Location = new System.Drawing.Point(138, 42);
            this.DIN2.Name = "DIN2";
            this.DIN2.Size = new System.Drawing.Size(282, 17);
            this.DIN2.TabIndex = 3;
            this.DIN2.Text = "--";
            this.DIN2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDOUT1
            // 
            this.lblDOUT1.AutoSize = true;
            this.lblDOUT1.Location = new System.Drawing.Point(8, 66);
            this.lblDOUT1.Name = "lblDOUT1";
            this.lblDOUT1.Size = new System.Drawing.Size(111, 13);
            this.lblDOUT1.TabIndex = 4;
            this.lblDOUT1.Text = "Digital Output 1:";
            // 
            // DOUT1
            // 
            this.DOUT1.Location = new System.Drawing.Point(138, 64);
            this.DOUT1.Name = "DOUT1";
            this.DOUT1.Size = new System.Drawing.Size(282, 17);
            this.DOUT1.TabIndex = 5;
            this.DOUT1.Text = "--";
            this.DOUT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDOUT2
            // 
            this.lblDOUT2.AutoSize = true;
            this.lblDOUT2.Location = new System.Drawing.Point(8, 88);
            this.lblDOUT2.Name = "lblDOUT2";
            this.lblDOUT2.Size = new System.Drawing.Size(111, 13);
            this.lblDOUT2.TabIndex = 6;
            this.lblDOUT2.Text = "Digital Output 2:";
            // 
            // DOUT2
            // 
            this.DOUT2.Location = new System.Drawing.Point(138, 86);
            this.DOUT2.Name = "DOUT2";
            this.DOUT2.Size = new System.Drawing.Size(282, 17);
            this.DOUT2.TabIndex = 7;
            this.DOUT2.Text = "--";
            this.DOUT2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EditDOUTBoxIOPage
            // 
            this.EditDOUTBoxIOPage.Controls.Add(this.lblDOUT1Edit);
            this.EditDOUTBoxIOPage.Controls.Add(this.lblDOUT2Edit);
            this.EditDOUTBoxIOPage.Controls.Add(this.setDOUT1Panel);
            this.EditDOUTBoxIOPage.Controls.Add(this.setDOUT2Panel);
            this.EditDOUTBoxIOPage.Location = new System.Drawing.Point(440, 6);
            this.EditDOUTBoxIOPage.Name = "EditDOUTBoxIOPage";
            this.EditDOUTBoxIOPage.Size = new System.Drawing.Size(428, 84);
            this.EditDOUTBoxIOPage.TabIndex = 1;
            this.EditDOUTBoxIOPage.TabStop = false;
            this.EditDOUTBoxIOPage.Text = "Set Digital Outputs";
            // 
            // lblDOUT1Edit
            // 
            this.lblDOUT1Edit.AutoSize = true;
            this.lblDOUT1Edit.Location = new System.Drawing.Point(8, 24);
            this.lblDOUT1Edit.Name = "lblDOUT1Edit";
            this.lblDOUT1Edit.Size = new System.Drawing.Size(111, 13);
            this.lblDOUT1Edit.TabIndex = 0;
            this.lblDOUT1Edit.Text = "Digital Output 1:";
            // 
            // lblDOUT2Edit
            // 
            this.lblDOUT2Edit.AutoSize = true;
            this.lblDOUT2Edit.Location = new System.Drawing.Point(8, 51);
            this.lblDOUT2Edit.Name = "lblDOUT2Edit";
            this.lblDOUT2Edit.Size = new System.Drawing.Size(111, 13);
            this.lblDOUT2Edit.TabIndex = 1;
            this.lblDOUT2Edit.Text = "Digital Output 2:";
            // 
            // setDOUT1Panel
            // 
            this.setDOUT1Panel.Controls.Add(this.rbDOUT1Open);
            this.setDOUT1Panel.Controls.Add(this.rbDOUT1Closed);
            this.setDOUT1Panel.Location = new System.Drawing.Point(130, 18);
            this.setDOUT1Panel.Name = "setDOUT1Panel";
            this.setDOUT1Panel.Size = new System.Drawing.Size(200, 24);
            this.setDOUT1Panel.TabIndex = 2;
            // 
            // rbDOUT1Open
            // 
            this.rbDOUT1Open.AutoSize = true;
            this.rbDOUT1Open.Location = new System.Drawing.Point(3, 3);
            this.rbDOUT1Open.Name = "rbDOUT1Open";
            this.rbDOUT1Open.Size = new System.Drawing.Size(48, 17);
            this.rbDOUT1Open.TabIndex = 0;
            this.rbDOUT1Open.TabStop = true;
            this.rbDOUT1Open.Text = "Open";
            this.rbDOUT1Open.UseVisualStyleBackColor = true;
            this.rbDOUT1Open.CheckedChanged += new System.EventHandler(this.rbDOUT1Open_CheckedChanged);
            // 
            // rbDOUT1Closed
            // 
            this.rbDOUT1Closed.AutoSize = true;
            this.rbDOUT1Closed.Location = new System.Drawing.Point(80, 3);
            this.rbDOUT1Closed.Name = "rbDOUT1Closed";
            this.rbDOUT1Closed.Size = new System.Drawing.Size(61, 17);
            this.rbDOUT1Closed.TabIndex = 1;
            this.rbDOUT1Closed.TabStop = true;
            this.rbDOUT1Closed.Text = "Closed";
            this.rbDOUT1Closed.UseVisualStyleBackColor = true;
            this.rbDOUT1Closed.CheckedChanged += new System.EventHandler(this.rbDOUT1Closed_CheckedChanged);
            // 
            // setDOUT2Panel
            // 
            this.setDOUT2Panel.Controls.Add(this.rbDOUT2Open);
            this.setDOUT2Panel.Controls.Add(this.rbDOUT2Closed);
            this.setDOUT2Panel.Location = new System.Drawing.Point(130, 45);
            this.setDOUT2Panel.Name = "setDOUT2Panel";
            this.setDOUT2Panel.Size = new System.Drawing.Size(200, 24);
            this.setDOUT2Panel.TabIndex = 3;
            // 
            // rbDOUT2Open
            // 
            this.rbDOUT2Open.AutoSize = true;
            this.rbDOUT2Open.Location = new System.Drawing.Point(3, 3);
            this.rbDOUT2Open.Name = "rbDOUT2Open";
            this.rbDOUT2Open.Size = new System.Drawing.Size(48, 17);
            this.rbDOUT2Open.TabIndex = 0;
            this.rbDOUT2Open.TabStop = true;
            this.rbDOUT2Open.Text = "Open";
            this.rbDOUT2Open.UseVisualStyleBackColor = true;
            this.rbDOUT2Open.CheckedChanged += new System.EventHandler(this.rbDOUT2Open_CheckedChanged);
            // 
            // rbDOUT2Closed
            // 
            this.rbDOUT2Closed.AutoSize = true;
            this.rbDOUT2Closed.Location = new System.Drawing.Point(80, 3);
            this.rbDOUT2Closed.Name = "rbDOUT2Closed";
            this.rbDOUT2Closed.Size = new System.Drawing.Size(61, 17);
            this.rbDOUT2Closed.TabIndex = 1;
            this.rbDOUT2Closed.TabStop = true;
            this.rbDOUT2Closed.Text = "Closed";
            this.rbDOUT2Closed.UseVisualStyleBackColor = true;
            this.rbDOUT2Closed.CheckedChanged += new System.EventHandler(this.rbDOUT2Closed_CheckedChanged);
            // 
            // btnRefreshIO
            // 
            this.btnRefreshIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshIO.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshIO.Name = "btnRefreshIO";
            this.btnRefreshIO.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshIO.TabIndex = 2;
            this.btnRefreshIO.Text = "Refresh";
            this.btnRefreshIO.UseVisualStyleBackColor = true;
            this.btnRefreshIO.Click += new System.EventHandler(this.btnRefreshIO_Click);
            // 
            // btnApplyIO
            // 
            this.btnApplyIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyIO.Enabled = false;
            this.btnApplyIO.Location = new System.Drawing.Point(783, 661);
            this.btnApplyIO.Name = "btnApplyIO";
            this.btnApplyIO.Size = new System.Drawing.Size(85, 27);
            this.btnApplyIO.TabIndex = 3;
            this.btnApplyIO.Text = "Apply";
            this.btnApplyIO.UseVisualStyleBackColor = true;
            this.btnApplyIO.Click += new System.EventHandler(this.btnApplyIO_Click);
            // 
            // BluetoothTab
            // 
            this.BluetoothTab.Controls.Add(this.BluetoothGroupBox);
            this.BluetoothTab.Controls.Add(this.btnRefreshBluetooth);
            this.BluetoothTab.Controls.Add(this.btnApplyBluetooth);
            this.BluetoothTab.Location = new System.Drawing.Point(4, 22);
            this.BluetoothTab.Name = "BluetoothTab";
            this.BluetoothTab.Padding = new System.Windows.Forms.Padding(3);
            this.BluetoothTab.Size = new System.Drawing.Size(874, 694);
            this.BluetoothTab.TabIndex = 9;
            this.BluetoothTab.Text = "Bluetooth";
            this.BluetoothTab.UseVisualStyleBackColor = true;
            // 
            // BluetoothGroupBox
            // 
            this.BluetoothGroupBox.Controls.Add(this.lblBluetoothEnabled);
            this.BluetoothGroupBox.Controls.Add(this.cbBluetoothEnabled);
            this.BluetoothGroupBox.Controls.Add(this.lblBluetoothModule);
            this.BluetoothGroupBox.Controls.Add(this.BluetoothModule);
            this.BluetoothGroupBox.Controls.Add(this.lblBluetoothVersion);
            this.BluetoothGroupBox.Controls.Add(this.BluetoothVersion);
            this.BluetoothGroupBox.Controls.Add(this.lblBluetoothName);
            this.BluetoothGroupBox.Controls.Add(this.BluetoothName);
            this.BluetoothGroupBox.Controls.Add(this.lblBluetoothStatus);
            this.BluetoothGroupBox.Controls.Add(this.BluetoothStatus);
            this.BluetoothGroupBox.Location = new System.Drawing.Point(6, 6);
            this.BluetoothGroupBox.Name = "BluetoothGroupBox";
            this.BluetoothGroupBox.Size = new System.Drawing.Size(428, 148);
            this.BluetoothGroupBox.TabIndex = 0;
            this.BluetoothGroupBox.TabStop = false;
            this.BluetoothGroupBox.Text = "Bluetooth";
            // 
            // lblBluetoothEnabled
            // 
            this.lblBluetoothEnabled.AutoSize = true;
            this.lblBluetoothEnabled.Location = new System.Drawing.Point(8, 24);
            this.lblBluetoothEnabled.Name = "lblBluetoothEnabled";
            this.lblBluetoothEnabled.Size = new System.Drawing.Size(68, 13);
            this.lblBluetoothEnabled.TabIndex = 0;
            this.lblBluetoothEnabled.Text = "Bluetooth:";
            // 
            // cbBluetoothEnabled
            // 
            this.cbBluetoothEnabled.AutoSize = true;
            this.cbBluetoothEnabled.Location = new System.Drawing.Point(138, 22);
            this.cbBluetoothEnabled.Name = "cbBluetoothEnabled";
            this.cbBluetoothEnabled.Size = new System.Drawing.Size(67, 17);
            this.cbBluetoothEnabled.TabIndex = 1;
            this.cbBluetoothEnabled.Text = "Enabled";
            this.cbBluetoothEnabled.UseVisualStyleBackColor = true;
            this.cbBluetoothEnabled.CheckedChanged += new System.EventHandler(this.cbBluetoothEnabled_CheckedChanged);
            // 
            // lblBluetoothModule
            // 
            this.lblBluetoothModule.AutoSize = true;
            this.lblBluetoothModule.Location = new System.Drawing.Point(8, 48);
            this.lblBluetoothModule.Name = "lblBluetoothModule";
            this.lblBluetoothModule.Size = new System.Drawing.Size(49, 13);
            this.lblBluetoothModule.TabIndex = 2;
            this.lblBluetoothModule.Text = "Module:";
            // 
            // BluetoothModule
            // 
            this.BluetoothModule.Location = new System.Drawing.Point(138, 46);
            this.BluetoothModule.Name = "BluetoothModule";
            this.BluetoothModule.Size = new System.Drawing.Size(282, 17);
            this.BluetoothModule.TabIndex = 3;
            this.BluetoothModule.Text = "--";
            this.BluetoothModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBluetoothVersion
            // 
            this.lblBluetoothVersion.AutoSize = true;
            this.lblBluetoothVersion.Location = new System.Drawing.Point(8, 72);
            this.lblBluetoothVersion.Name = "lblBluetoothVersion";
            this.lblBluetoothVersion.Size = new System.Drawing.Size(55, 13);
            this.lblBluetoothVersion.TabIndex = 4;
            this.lblBluetoothVersion.Text = "Version:";
            // 
            // BluetoothVersion
            // 
            this.BluetoothVersion.Location = new System.Drawing.Point(138, 70);
            this.BluetoothVersion.Name = "BluetoothVersion";
            this.BluetoothVersion.Size = new System.Drawing.Size(282, 17);
            this.BluetoothVersion.TabIndex = 5;
            this.BluetoothVersion.Text = "--";
            this.BluetoothVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBluetoothName
            // 
            this.lblBluetoothName.AutoSize = true;
            this.lblBluetoothName.Location = new System.Drawing.Point(8, 96);
            this.lblBluetoothName.Name = "lblBluetoothName";
            this.lblBluetoothName.Size = new System.Drawing.Size(37, 13);
            this.lblBluetoothName.TabIndex = 6;
            this.lblBluetoothName.Text = "Name:";
            // 
            // BluetoothName
            // 
            this.BluetoothName.Location = new System.Drawing.Point(138, 94);
            this.BluetoothName.Name = "BluetoothName";
            this.BluetoothName.Size = new System.Drawing.Size(282, 17);
            this.BluetoothName.TabIndex = 7;
            this.BluetoothName.Text = "--";
            this.BluetoothName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBluetoothStatus
            // 
            this.lblBluetoothStatus.AutoSize = true;
            this.lblBluetoothStatus.Location = new System.Drawing.Point(8, 120);
            this.lblBluetoothStatus.Name = "lblBluetoothStatus";
            this.lblBluetoothStatus.Size = new System.Drawing.Size(49, 13);
            this.lblBluetoothStatus.TabIndex = 8;
            this.lblBluetoothStatus.Text = "Status:";
            // 
            // BluetoothStatus
            // 
            this.BluetoothStatus.Location = new System.Drawing.Point(138, 118);
            this.BluetoothStatus.Name = "BluetoothStatus";
            this.BluetoothStatus.Size = new System.Drawing.Size(282, 17);
            this.BluetoothStatus.TabIndex = 9;
            this.BluetoothStatus.Text = "--";
            this.BluetoothStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRefreshBluetooth
            // 
            this.btnRefreshBluetooth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshBluetooth.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshBluetooth.Name = "btnRefreshBluetooth";
            this.btnRefreshBluetooth.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshBluetooth.TabIndex = 1;
            this.btnRefreshBluetooth.Text = "Refresh";
            this.btnRefreshBluetooth.UseVisualStyleBackColor = true;
            this.btnRefreshBluetooth.Click += new System.EventHandler(this.btnRefreshBluetooth_Click);
            // 
            // btnApplyBluetooth
            // 
            this.btnApplyBluetooth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyBluetooth.Enabled = false;
            this.btnApplyBluetooth.Location = new System.Drawing.Point(783, 661);
            this.btnApplyBluetooth.Name = "btnApplyBluetooth";
            this.btnApplyBluetooth.Size = new System.Drawing.Size(85, 27);
            this.btnApplyBluetooth.TabIndex = 2;
            this.btnApplyBluetooth.Text = "Apply";
            this.btnApplyBluetooth.UseVisualStyleBackColor = true;
            this.btnApplyBluetooth.Click += new System.EventHandler(this.btnApplyBluetooth_Click);
            // 
            // EtherNetIPTab
            // 
            this.EtherNetIPTab.Controls.Add(this.groupBox5);
            this.EtherNetIPTab.Controls.Add(this.groupBox6);
            this.EtherNetIPTab.Controls.Add(this.groupBox7);
            this.EtherNetIPTab.Controls.Add(this.btnSetToDefaultsEIP);
            this.EtherNetIPTab.Controls.Add(this.btnRefreshEIP);
            this.EtherNetIPTab.Controls.Add(this.btnApplyEIP);
            this.EtherNetIPTab.Location = new System.Drawing.Point(4, 22);
            this.EtherNetIPTab.Name = "EtherNetIPTab";
            this.EtherNetIPTab.Padding = new System.Windows.Forms.Padding(3);
            this.EtherNetIPTab.Size = new System.Drawing.Size(874, 694);
            this.EtherNetIPTab.TabIndex = 10;
            this.EtherNetIPTab.Text = "EtherNet/IP";
            this.EtherNetIPTab.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblAdapterState);
            this.groupBox5.Controls.Add(this.tbAdapterState);
            this.groupBox5.Controls.Add(this.lblClass1ConnectionsEIP);
            this.groupBox5.Controls.Add(this.Class1ConnectionsEIP);
            this.groupBox5.Controls.Add(this.lblClass3ConnectionsEIP);
            this.groupBox5.Controls.Add(this.Class3ConnectionsEIP);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(428, 96);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "EtherNet/IP Status";
            // 
            // lblAdapterState
            // 
            this.lblAdapterState.AutoSize = true;
            this.lblAdapterState.Location = new System.Drawing.Point(8, 22);
            this.lblAdapterState.Name = "lblAdapterState";
            this.lblAdapterState.Size = new System.Drawing.Size(92, 13);
            this.lblAdapterState.TabIndex = 0;
            this.lblAdapterState.Text = "Adapter State:";
            // 
            // tbAdapterState
            // 
            this.tbAdapterState.Location = new System.Drawing.Point(148, 20);
            this.tbAdapterState.Name = "tbAdapterState";
            this.tbAdapterState.Size = new System.Drawing.Size(272, 17);
            this.tbAdapterState.TabIndex = 1;
            this.tbAdapterState.Text = "--";
            this.tbAdapterState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClass1ConnectionsEIP
            // 
            this.lblClass1ConnectionsEIP.AutoSize = true;
            this.lblClass1ConnectionsEIP.Location = new System.Drawing.Point(8, 44);
            this.lblClass1ConnectionsEIP.Name = "lblClass1ConnectionsEIP";
            this.lblClass1ConnectionsEIP.Size = new System.Drawing.Size(130, 13);
            this.lblClass1ConnectionsEIP.TabIndex = 2;
            this.lblClass1ConnectionsEIP.Text = "Class 1 Connections:";
            // 
            // Class1ConnectionsEIP
            // 
            this.Class1ConnectionsEIP.Location = new System.Drawing.Point(148, 42);
            this.Class1ConnectionsEIP.Name = "Class1ConnectionsEIP";
            this.Class1ConnectionsEIP.Size = new System.Drawing.Size(272, 17);
            this.Class1ConnectionsEIP.TabIndex = 3;
            this.Class1ConnectionsEIP.Text = "--";
            this.Class1ConnectionsEIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClass3ConnectionsEIP
            // 
            this.lblClass3ConnectionsEIP.AutoSize = true;
            this.lblClass3ConnectionsEIP.Location = new System.Drawing.Point(8, 66);
            this.lblClass3ConnectionsEIP.Name = "lblClass3ConnectionsEIP";
            this.lblClass3ConnectionsEIP.Size = new System.Drawing.Size(130, 13);
            this.lblClass3ConnectionsEIP.TabIndex = 4;
            this.lblClass3ConnectionsEIP.Text = "Class 3 Connections:";
            // 
            // Class3ConnectionsEIP
            // 
            this.Class3ConnectionsEIP.Location = new System.Drawing.Point(148, 64);
            this.Class3ConnectionsEIP.Name = "Class3ConnectionsEIP";
            this.Class3ConnectionsEIP.Size = new System.Drawing.Size(272, 17);
            this.Class3ConnectionsEIP.TabIndex = 5;
            this.Class3ConnectionsEIP.Text = "--";
            this.Class3ConnectionsEIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblAdapterEnabled);
            this.groupBox6.Controls.Add(this.cbAdpaterEnabled);
            this.groupBox6.Controls.Add(this.btnOpenEtherNetIPMapping);
            this.groupBox6.Location = new System.Drawing.Point(440, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(428, 96);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "EtherNet/IP Settings";
            // 
            // lblAdapterEnabled
            // 
            this.lblAdapterEnabled.AutoSize = true;
            this.lblAdapterEnabled.Location = new System.Drawing.Point(8, 24);
            this.lblAdapterEnabled.Name = "lblAdapterEnabled";
            this.lblAdapterEnabled.Size = new System.Drawing.Size(55, 13);
            this.lblAdapterEnabled.TabIndex = 0;
            this.lblAdapterEnabled.Text = "Adapter:";
            // 
            // cbAdpaterEnabled
            // 
            this.cbAdpaterEnabled.AutoSize = true;
            this.cbAdpaterEnabled.Location = new System.Drawing.Point(148, 22);
            this.cbAdpaterEnabled.Name = "cbAdpaterEnabled";
            this.cbAdpaterEnabled.Size = new System.Drawing.Size(67, 17);
            this.cbAdpaterEnabled.TabIndex = 1;
            this.cbAdpaterEnabled.Text = "Enabled";
            this.cbAdpaterEnabled.UseVisualStyleBackColor = true;
            this.cbAdpaterEnabled.CheckedChanged += new System.EventHandler(this.cbAdpaterEnabled_CheckedChanged);
            // 
            // btnOpenEtherNetIPMapping
            // 
            this.btnOpenEtherNetIPMapping.Location = new System.Drawing.Point(148, 51);
            this.btnOpenEtherNetIPMapping.Name = "btnOpenEtherNetIPMapping";
            this.btnOpenEtherNetIPMapping.Size = new System.Drawing.Size(140, 23);
            this.btnOpenEtherNetIPMapping.TabIndex = 2;
            this.btnOpenEtherNetIPMapping.Text = "Assembly Mapping...";
            this.btnOpenEtherNetIPMapping.UseVisualStyleBackColor = true;
            this.btnOpenEtherNetIPMapping.Click += new System.EventHandler(this.btnOpenEtherNetIPMapping_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblInputAssembly);
            this.groupBox7.Controls.Add(this.t2o_instance_list);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.o2t_instance_list);
            this.groupBox7.Location = new System.Drawing.Point(6, 108);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(862, 236);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Assembly Instances";
            // 
            // lblInputAssembly
            // 
            this.lblInputAssembly.AutoSize = true;
            this.lblInputAssembly.Location = new System.Drawing.Point(8, 20);
            this.lblInputAssembly.Name = "lblInputAssembly";
            this.lblInputAssembly.Size = new System.Drawing.Size(254, 13);
            this.lblInputAssembly.TabIndex = 0;
            this.lblInputAssembly.Text = "Input Assemblies (Target to Originator):";
            // 
            // t2o_instance_list
            // 
            this.t2o_instance_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader8});
            this.t2o_instance_list.FullRowSelect = true;
            this.t2o_instance_list.GridLines = true;
            this.t2o_instance_list.HideSelection = false;
            this.t2o_instance_list.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                "100 (0x64)",
                "Read Modbus Data Block 1",
                "496",
                "0"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "101 (0x65)",
                "Read Modbus Data Block 2",
                "496",
                "0"})});
            this.t2o_instance_list.Location = new System.Drawing.Point(8, 38);
            this.t2o_instance_list.Name = "t2o_instance_list";
            this.t2o_instance_list.Size = new System.Drawing.Size(846, 72);
            this.t2o_instance_list.TabIndex = 1;
            this.t2o_instance_list.UseCompatibleStateImageBehavior = false;
            this.t2o_instance_list.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Instance";
            this.columnHeader1.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 260;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Size (Bytes)";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Map Entries";
            this.columnHeader8.Width = 90;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(260, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Output Assemblies (Originator to Target):";
            // 
            // o2t_instance_list
            // 
            this.o2t_instance_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.o2t_instance_list.FullRowSelect = true;
            this.o2t_instance_list.GridLines = true;
            this.o2t_instance_list.HideSelection = false;
            this.o2t_instance_list.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                "116 (0x74)",
                "Write Modbus Data Block 1",
                "496",
                "0"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "117 (0x75)",
                "Write Modbus Data Block 2",
                "496",
                "0"})});
            this.o2t_instance_list.Location = new System.Drawing.Point(8, 140);
            this.o2t_instance_list.Name = "o2t_instance_list";
            this.o2t_instance_list.Size = new System.Drawing.Size(846, 72);
            this.o2t_instance_list.TabIndex = 3;
            this.o2t_instance_list.UseCompatibleStateImageBehavior = false;
            this.o2t_instance_list.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Instance";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Description";
            this.columnHeader5.Width = 260;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Size (Bytes)";
            this.columnHeader6.Width = 90;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Map Entries";
            this.columnHeader7.Width = 90;
            // 
            // btnSetToDefaultsEIP
            // 
            this.btnSetToDefaultsEIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetToDefaultsEIP.Location = new System.Drawing.Point(6, 661);
            this.btnSetToDefaultsEIP.Name = "btnSetToDefaultsEIP";
            this.btnSetToDefaultsEIP.Size = new System.Drawing.Size(110, 27);
            this.btnSetToDefaultsEIP.TabIndex = 3;
            this.btnSetToDefaultsEIP.Text = "Set to Defaults";
            this.btnSetToDefaultsEIP.UseVisualStyleBackColor = true;
            this.btnSetToDefaultsEIP.Click += new System.EventHandler(this.btnSetToDefaultsEIP_Click);
            // 
            // btnRefreshEIP
            // 
            this.btnRefreshEIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshEIP.Location = new System.Drawing.Point(692, 661);
            this.btnRefreshEIP.Name = "btnRefreshEIP";
            this.btnRefreshEIP.Size = new System.Drawing.Size(85, 27);
            this.btnRefreshEIP.TabIndex = 4;
            this.btnRefreshEIP.Text = "Refresh";
            this.btnRefreshEIP.UseVisualStyleBackColor = true;
            this.btnRefreshEIP.Click += new System.EventHandler(this.btnRefreshEIP_Click);
            // 
            // btnApplyEIP
            // 
            this.btnApplyEIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyEIP.Enabled = false;
            this.btnApplyEIP.Location = new System.Drawing.Point(783, 661);
            this.btnApplyEIP.Name = "btnApplyEIP";
            this.btnApplyEIP.Size = new System.Drawing.Size(85, 27);
            this.btnApplyEIP.TabIndex = 5;
            this.btnApplyEIP.Text = "Apply";
            this.btnApplyEIP.UseVisualStyleBackColor = true;
            this.btnApplyEIP.Click += new System.EventHandler(this.btnApplyEIP_Click);
            // 
            // frmPATRIoT
            // 
            this.Controls.Add(this.gwcomBox);
            this.Controls.Add(this.systemStatusBox);
            this.Controls.Add(this.networkStatusBox);
            this.Controls.Add(this.radioStatusBox);
            this.Controls.Add(this.btnRefreshStatus);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.gwmenustrip);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 756);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.gwmenustrip;
            this.Name = "frmPATRIoT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PATRIoT Gateway";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_FormClosing);
            this.Shown += new System.EventHandler(this.frmPATRIoT_Shown);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.EtherNetIPTab.ResumeLayout(false);
            this.EtherNetIPTab.PerformLayout();
            this.BluetoothGroupBox.ResumeLayout(false);
            this.BluetoothGroupBox.PerformLayout();
            this.BluetoothTab.ResumeLayout(false);
            this.BluetoothTab.PerformLayout();
            this.setDOUT2Panel.ResumeLayout(false);
            this.setDOUT2Panel.PerformLayout();
            this.setDOUT1Panel.ResumeLayout(false);
            this.setDOUT1Panel.PerformLayout();
            this.EditDOUTBoxIOPage.ResumeLayout(false);
            this.EditDOUTBoxIOPage.PerformLayout();
            this.StatusBoxIOPage.ResumeLayout(false);
            this.StatusBoxIOPage.PerformLayout();
            this.IOTab.ResumeLayout(false);
            this.IOTab.PerformLayout();
            this.reportedMetricsGroupBox.ResumeLayout(false);
            this.reportedMetricsGroupBox.PerformLayout();
            this.StatusBoxSparkplugPage.ResumeLayout(false);
            this.StatusBoxSparkplugPage.PerformLayout();
            this.publishModePanel.ResumeLayout(false);
            this.publishModePanel.PerformLayout();
            this.SettingsBoxSparkplugPage.ResumeLayout(false);
            this.SettingsBoxSparkplugPage.PerformLayout();
            this.SparkplugTab.ResumeLayout(false);
            this.SparkplugTab.PerformLayout();
            this.StatusBoxMQTTPage.ResumeLayout(false);
            this.StatusBoxMQTTPage.PerformLayout();
            SettingsBox3MQTTPage.ResumeLayout(false);
            SettingsBox3MQTTPage.PerformLayout();
            this.SettingsBox2MQTTPage.ResumeLayout(false);
            this.SettingsBox2MQTTPage.PerformLayout();
            this.SettingsBoxMQTTPage.ResumeLayout(false);
            this.SettingsBoxMQTTPage.PerformLayout();
            this.MQTTTab.ResumeLayout(false);
            this.MQTTTab.PerformLayout();
            this.ModbusTCPClientGroupBox.ResumeLayout(false);
            this.ModbusTCPClientGroupBox.PerformLayout();
            this.StatusBoxModbusTCPPage.ResumeLayout(false);
            this.StatusBoxModbusTCPPage.PerformLayout();
            this.SettingsBoxModbusTCPPage.ResumeLayout(false);
            this.SettingsBoxModbusTCPPage.PerformLayout();
            this.ModbusTCPTab.ResumeLayout(false);
            this.ModbusTCPTab.PerformLayout();
            this.ModbusClientGroupBox.ResumeLayout(false);
            this.ModbusClientGroupBox.PerformLayout();
            this.Port2GroupBox.ResumeLayout(false);
            this.Port2GroupBox.PerformLayout();
            this.Port1GroupBox.ResumeLayout(false);
            this.Port1GroupBox.PerformLayout();
            this.SerialPortsTab.ResumeLayout(false);
            this.SerialPortsTab.PerformLayout();
            this.WebInterfaceSettings.ResumeLayout(false);
            this.WebInterfaceSettings.PerformLayout();
            this.NTPSettingsNetPage.ResumeLayout(false);
            this.NTPSettingsNetPage.PerformLayout();
            this.ApplyAfterRebootBoxNetPage.ResumeLayout(false);
            this.ApplyAfterRebootBoxNetPage.PerformLayout();
            this.WebInterfaceStatus.ResumeLayout(false);
            this.WebInterfaceStatus.PerformLayout();
            this.NTPStatusNetPage.ResumeLayout(false);
            this.NTPStatusNetPage.PerformLayout();
            this.StatusBoxNetPage.ResumeLayout(false);
            this.StatusBoxNetPage.PerformLayout();
            this.NetworkTab.ResumeLayout(false);
            this.NetworkTab.PerformLayout();
            this.configBox.ResumeLayout(false);
            this.configBox.PerformLayout();
            this.RadioNodesTab.ResumeLayout(false);
            this.RadioNodesTab.PerformLayout();
            this.RadioGeneralGroupBox.ResumeLayout(false);
            this.RadioGeneralGroupBox.PerformLayout();
            this.RadioSettingsTab.ResumeLayout(false);
            this.RadioSettingsTab.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.DeviceHealthGroupBox.ResumeLayout(false);
            this.DeviceHealthGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.InfoTab.ResumeLayout(false);
            this.InfoTab.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabControl.PerformLayout();
            this.radioStatusBox.ResumeLayout(false);
            this.radioStatusBox.PerformLayout();
            this.networkStatusBox.ResumeLayout(false);
            this.networkStatusBox.PerformLayout();
            this.systemStatusBox.ResumeLayout(false);
            this.systemStatusBox.PerformLayout();
            this.gwconnectionTypePanel.ResumeLayout(false);
            this.gwconnectionTypePanel.PerformLayout();
            this.gwcomBox.ResumeLayout(false);
            this.gwcomBox.PerformLayout();
            this.copyMenuStrip.ResumeLayout(false);
            this.gwmenustrip.ResumeLayout(false);
            this.gwmenustrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
