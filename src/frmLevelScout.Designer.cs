namespace SyreMex
{
    partial class frmLevelScout
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLevelScout));
            this.menustrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cryptoHide = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMainboardFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDeviceManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fenleTecWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.radioStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioStateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateAvailable = new System.Windows.Forms.ToolStripTextBox();
            this.blUpdateAvailable = new System.Windows.Forms.ToolStripTextBox();
            this.status = new System.Windows.Forms.StatusStrip();
            this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.comBox = new System.Windows.Forms.GroupBox();
            this.comSelect = new System.Windows.Forms.Label();
            this.comList = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOffline = new System.Windows.Forms.Button();
            this.comStatus = new System.Windows.Forms.TextBox();
            this.configlist = new System.Windows.Forms.ListView();
            this.Field = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.gbSettingsRadio = new System.Windows.Forms.GroupBox();
            this.lblradionetwork = new System.Windows.Forms.Label();
            this.cbRadioNetwork = new System.Windows.Forms.ComboBox();
            this.lblradiogroup = new System.Windows.Forms.Label();
            this.cbRadioGroup = new System.Windows.Forms.ComboBox();
            this.cryptoDesc = new System.Windows.Forms.Label();
            this.cryptoKey = new System.Windows.Forms.TextBox();
            this.cryptoHelp = new System.Windows.Forms.Label();
            this.cryptoOn = new System.Windows.Forms.CheckBox();
            this.gbSettingsDevice = new System.Windows.Forms.GroupBox();
            this.lblmodbusid = new System.Windows.Forms.Label();
            this.modbusidbox = new System.Windows.Forms.TextBox();
            this.lblnodename = new System.Windows.Forms.Label();
            this.nodenamebox = new System.Windows.Forms.TextBox();
            this.lblcheckin = new System.Windows.Forms.Label();
            this.checkinbox = new System.Windows.Forms.ComboBox();
            this.gbSettingsSensor = new System.Windows.Forms.GroupBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cbUnits = new System.Windows.Forms.ComboBox();
            this.lblEmptyDistance = new System.Windows.Forms.Label();
            this.tbEmptyDistance = new System.Windows.Forms.TextBox();
            this.lblSpan = new System.Windows.Forms.Label();
            this.tbSpan = new System.Windows.Forms.TextBox();
            this.lblBlockingDistance = new System.Windows.Forms.Label();
            this.tbBlockingDistance = new System.Windows.Forms.TextBox();
            this.gbSettingsAlarms = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkbxAlarmHi = new System.Windows.Forms.CheckBox();
            this.alarmHiVal = new System.Windows.Forms.TextBox();
            this.lblAlarmHiUnits = new System.Windows.Forms.Label();
            this.chkbxAlarmLo = new System.Windows.Forms.CheckBox();
            this.alarmLoVal = new System.Windows.Forms.TextBox();
            this.lblAlarmLoUnits = new System.Windows.Forms.Label();
            this.lblAlarmInterval = new System.Windows.Forms.Label();
            this.cbAlarmInterval = new System.Windows.Forms.ComboBox();
            this.btnRefreshInfo = new System.Windows.Forms.Button();
            this.btnApplyAllSettings = new System.Windows.Forms.Button();
            this.btnForceCheckin = new System.Windows.Forms.Button();
            this.gbRegisterValues = new System.Windows.Forms.GroupBox();
            this.registerlist = new System.Windows.Forms.ListView();
            this.reportaddr = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnUpdateRegisters = new System.Windows.Forms.Button();
            this.battlifebox = new System.Windows.Forms.GroupBox();
            this.lblBattLifeBox = new System.Windows.Forms.Label();
            this.menustrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.status.SuspendLayout();
            this.comBox.SuspendLayout();
            this.gbSettingsRadio.SuspendLayout();
            this.gbSettingsDevice.SuspendLayout();
            this.gbSettingsSensor.SuspendLayout();
            this.gbSettingsAlarms.SuspendLayout();
            this.gbRegisterValues.SuspendLayout();
            this.battlifebox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menustrip
            // 
            this.menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.updatesToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menustrip.Location = new System.Drawing.Point(0, 0);
            this.menustrip.Name = "menustrip";
            this.menustrip.Size = new System.Drawing.Size(900, 24);
            this.menustrip.TabIndex = 0;
            this.menustrip.Text = "menustrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(70, 22);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveSettingsToolStripMenuItem,
            this.loadSettingsFromFileToolStripMenuItem,
            this.cryptoHide});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem,
            this.radioStatsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(77, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // updatesToolStripMenuItem
            // 
            this.updatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upgradeMainboardFirmwareToolStripMenuItem});
            this.updatesToolStripMenuItem.Name = "updatesToolStripMenuItem";
            this.updatesToolStripMenuItem.Size = new System.Drawing.Size(89, 22);
            this.updatesToolStripMenuItem.Text = "Updates";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDeviceManagerToolStripMenuItem,
            this.firmwareDownloadToolStripMenuItem,
            this.fenleTecWebsiteToolStripMenuItem,
            this.toolStripSeparator1,
            this.helpToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(70, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(70, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.saveSettingsToolStripMenuItem.Text = "Save Settings to File...";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // loadSettingsFromFileToolStripMenuItem
            // 
            this.loadSettingsFromFileToolStripMenuItem.Name = "loadSettingsFromFileToolStripMenuItem";
            this.loadSettingsFromFileToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.loadSettingsFromFileToolStripMenuItem.Text = "Load Settings from File...";
            this.loadSettingsFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsFromFileToolStripMenuItem_Click);
            // 
            // cryptoHide
            // 
            this.cryptoHide.CheckOnClick = true;
            this.cryptoHide.Name = "cryptoHide";
            this.cryptoHide.Size = new System.Drawing.Size(201, 22);
            this.cryptoHide.Text = "Write-Only Encryption Key";
            this.cryptoHide.Click += new System.EventHandler(this.cryptoHide_Click);
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // radioStatsToolStripMenuItem
            // 
            this.radioStatsToolStripMenuItem.Name = "radioStatsToolStripMenuItem";
            this.radioStatsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.radioStatsToolStripMenuItem.Text = "Radio Statistics...";
            this.radioStatsToolStripMenuItem.Click += new System.EventHandler(this.radioStatsToolStripMenuItem_Click);
            // 
            // upgradeMainboardFirmwareToolStripMenuItem
            // 
            this.upgradeMainboardFirmwareToolStripMenuItem.Name = "upgradeMainboardFirmwareToolStripMenuItem";
            this.upgradeMainboardFirmwareToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.upgradeMainboardFirmwareToolStripMenuItem.Text = "Upgrade Mainboard Firmware...";
            this.upgradeMainboardFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeMainboardFimrwareToolStripMenuItem_Click);
            // 
            // openDeviceManagerToolStripMenuItem
            // 
            this.openDeviceManagerToolStripMenuItem.Name = "openDeviceManagerToolStripMenuItem";
            this.openDeviceManagerToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.openDeviceManagerToolStripMenuItem.Text = "Open Device Manager";
            this.openDeviceManagerToolStripMenuItem.Click += new System.EventHandler(this.openDeviceManagerToolStripMenuItem_Click);
            // 
            // firmwareDownloadToolStripMenuItem
            // 
            this.firmwareDownloadToolStripMenuItem.Name = "firmwareDownloadToolStripMenuItem";
            this.firmwareDownloadToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.firmwareDownloadToolStripMenuItem.Text = "Firmware Download";
            this.firmwareDownloadToolStripMenuItem.Click += new System.EventHandler(this.firmwareDownloadToolStripMenuItem_Click);
            // 
            // fenleTecWebsiteToolStripMenuItem
            // 
            this.fenleTecWebsiteToolStripMenuItem.Name = "fenleTecWebsiteToolStripMenuItem";
            this.fenleTecWebsiteToolStripMenuItem.Size = new System.Drawing.Size(89, 22);
            this.fenleTecWebsiteToolStripMenuItem.Text = "Website";
            this.fenleTecWebsiteToolStripMenuItem.Click += new System.EventHandler(this.fenleTecWebsiteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(180, 6);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(70, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.radioStateToolStripMenuItem,
            this.radioStateMenuItem,
            this.updateAvailable,
            this.blUpdateAvailable});
            this.menuStrip1.Location = new System.Drawing.Point(0, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 27);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // radioStateToolStripMenuItem
            // 
            this.radioStateToolStripMenuItem.Name = "radioStateToolStripMenuItem";
            this.radioStateToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.radioStateToolStripMenuItem.Text = "Radio State:";
            // 
            // radioStateMenuItem
            // 
            this.radioStateMenuItem.Name = "radioStateMenuItem";
            this.radioStateMenuItem.Size = new System.Drawing.Size(89, 22);
            this.radioStateMenuItem.Text = "Unknown";
            this.radioStateMenuItem.Click += new System.EventHandler(this.btnRadioState_Click);
            // 
            // updateAvailable
            // 
            this.updateAvailable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.updateAvailable.Name = "updateAvailable";
            this.updateAvailable.ReadOnly = true;
            this.updateAvailable.Size = new System.Drawing.Size(233, 23);
            this.updateAvailable.Text = "Mainboard Firmware Update Available";
            this.updateAvailable.Visible = false;
            this.updateAvailable.Click += new System.EventHandler(this.updateAvailable_Click);
            // 
            // blUpdateAvailable
            // 
            this.blUpdateAvailable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.blUpdateAvailable.Name = "blUpdateAvailable";
            this.blUpdateAvailable.ReadOnly = true;
            this.blUpdateAvailable.Size = new System.Drawing.Size(183, 23);
            this.blUpdateAvailable.Text = "Bootloader Update Available";
            this.blUpdateAvailable.Visible = false;
            this.blUpdateAvailable.Click += new System.EventHandler(this.blUpdateAvailable_Click);
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
            this.status.Location = new System.Drawing.Point(0, 498);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(900, 22);
            this.status.TabIndex = 2;
            this.status.Text = "status";
            // 
            // statuslabel
            // 
            this.statuslabel.Name = "statuslabel";
            this.statuslabel.Size = new System.Drawing.Size(0, 17);
            this.statuslabel.TextChanged += new System.EventHandler(this.statuslabel_TextChanged);
            // 
            // comBox
            // 
            this.comBox.Controls.Add(this.comSelect);
            this.comBox.Controls.Add(this.comList);
            this.comBox.Controls.Add(this.btnRefresh);
            this.comBox.Controls.Add(this.btnOpen);
            this.comBox.Controls.Add(this.btnClose);
            this.comBox.Controls.Add(this.btnOffline);
            this.comBox.Controls.Add(this.comStatus);
            this.comBox.Location = new System.Drawing.Point(6, 54);
            this.comBox.Name = "comBox";
            this.comBox.Size = new System.Drawing.Size(246, 104);
            this.comBox.TabIndex = 0;
            this.comBox.TabStop = false;
            this.comBox.Text = "COM Port";
            // 
            // comSelect
            // 
            this.comSelect.AutoSize = true;
            this.comSelect.Location = new System.Drawing.Point(8, 22);
            this.comSelect.Name = "comSelect";
            this.comSelect.Size = new System.Drawing.Size(37, 13);
            this.comSelect.TabIndex = 0;
            this.comSelect.Text = "Port:";
            // 
            // comList
            // 
            this.comList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(44, 19);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(122, 21);
            this.comList.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(170, 18);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(68, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(8, 46);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(74, 23);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.openButton_Click);
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(86, 46);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // btnOffline
            // 
            this.btnOffline.Location = new System.Drawing.Point(164, 46);
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.Size = new System.Drawing.Size(74, 23);
            this.btnOffline.TabIndex = 5;
            this.btnOffline.Text = "Offline";
            this.btnOffline.UseVisualStyleBackColor = true;
            this.btnOffline.Click += new System.EventHandler(this.offlineButton_Click);
            // 
            // comStatus
            // 
            this.comStatus.Location = new System.Drawing.Point(8, 76);
            this.comStatus.Name = "comStatus";
            this.comStatus.ReadOnly = true;
            this.comStatus.Size = new System.Drawing.Size(230, 20);
            this.comStatus.TabIndex = 6;
            this.comStatus.Text = "No COM Port Open";
            // 
            // configlist
            // 
            this.configlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Field,
            this.Value});
            this.configlist.FullRowSelect = true;
            this.configlist.GridLines = true;
            this.configlist.HideSelection = false;
            this.configlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                "Product",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Mainboard Version",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Radio Version",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Radio Address",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Level Sensor",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Level Sensor Power",
                "Unknown"})});
            this.configlist.Location = new System.Drawing.Point(6, 164);
            this.configlist.Name = "configlist";
            this.configlist.Size = new System.Drawing.Size(246, 132);
            this.configlist.TabIndex = 1;
            this.configlist.UseCompatibleStateImageBehavior = false;
            this.configlist.View = System.Windows.Forms.View.Details;
            // 
            // Field
            // 
            this.Field.Text = "Field";
            this.Field.Width = 120;
            // 
            // Value
            // 
            this.Value.Text = "Value";
            this.Value.Width = 120;
            // 
            // gbSettingsRadio
            // 
            this.gbSettingsRadio.Controls.Add(this.lblradionetwork);
            this.gbSettingsRadio.Controls.Add(this.cbRadioNetwork);
            this.gbSettingsRadio.Controls.Add(this.lblradiogroup);
            this.gbSettingsRadio.Controls.Add(this.cbRadioGroup);
            this.gbSettingsRadio.Controls.Add(this.cryptoDesc);
            this.gbSettingsRadio.Controls.Add(this.cryptoKey);
            this.gbSettingsRadio.Controls.Add(this.cryptoHelp);
            this.gbSettingsRadio.Controls.Add(this.cryptoOn);
            this.gbSettingsRadio.Location = new System.Drawing.Point(6, 302);
            this.gbSettingsRadio.Name = "gbSettingsRadio";
            this.gbSettingsRadio.Size = new System.Drawing.Size(246, 132);
            this.gbSettingsRadio.TabIndex = 2;
            this.gbSettingsRadio.TabStop = false;
            this.gbSettingsRadio.Text = "Radio Settings";
            // 
            // lblradionetwork
            // 
            this.lblradionetwork.AutoSize = true;
            this.lblradionetwork.Location = new System.Drawing.Point(8, 24);
            this.lblradionetwork.Name = "lblradionetwork";
            this.lblradionetwork.Size = new System.Drawing.Size(55, 13);
            this.lblradionetwork.TabIndex = 0;
            this.lblradionetwork.Text = "Network:";
            // 
            // cbRadioNetwork
            // 
            this.cbRadioNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRadioNetwork.FormattingEnabled = true;
            this.cbRadioNetwork.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cbRadioNetwork.Location = new System.Drawing.Point(104, 20);
            this.cbRadioNetwork.Name = "cbRadioNetwork";
            this.cbRadioNetwork.Size = new System.Drawing.Size(60, 21);
            this.cbRadioNetwork.TabIndex = 1;
            this.cbRadioNetwork.SelectedIndexChanged += new System.EventHandler(this.radionetworkbox_SelectedIndexChanged);
            // 
            // lblradiogroup
            // 
            this.lblradiogroup.AutoSize = true;
            this.lblradiogroup.Location = new System.Drawing.Point(8, 51);
            this.lblradiogroup.Name = "lblradiogroup";
            this.lblradiogroup.Size = new System.Drawing.Size(92, 13);
            this.lblradiogroup.TabIndex = 2;
            this.lblradiogroup.Text = "Network Group:";
            // 
            // cbRadioGroup
            // 
            this.cbRadioGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRadioGroup.FormattingEnabled = true;
            this.cbRadioGroup.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cbRadioGroup.Location = new System.Drawing.Point(104, 47);
            this.cbRadioGroup.Name = "cbRadioGroup";
            this.cbRadioGroup.Size = new System.Drawing.Size(60, 21);
            this.cbRadioGroup.TabIndex = 3;
            this.cbRadioGroup.SelectedIndexChanged += new System.EventHandler(this.radiogroupbox_SelectedIndexChanged);
            this.cbRadioGroup.TextChanged += new System.EventHandler(this.radiogroupbox_TextChanged);
            // 
            // cryptoDesc
            // 
            this.cryptoDesc.AutoSize = true;
            this.cryptoDesc.Location = new System.Drawing.Point(8, 78);
            this.cryptoDesc.Name = "cryptoDesc";
            this.cryptoDesc.Size = new System.Drawing.Size(86, 13);
            this.cryptoDesc.TabIndex = 4;
            this.cryptoDesc.Text = "Corporate ID:";
            // 
            // cryptoKey
            // 
            this.cryptoKey.Location = new System.Drawing.Point(104, 74);
            this.cryptoKey.Name = "cryptoKey";
            this.cryptoKey.Size = new System.Drawing.Size(110, 20);
            this.cryptoKey.TabIndex = 5;
            this.cryptoKey.TextChanged += new System.EventHandler(this.cryptoKey_TextChanged);
            // 
            // cryptoHelp
            // 
            this.cryptoHelp.AutoSize = true;
            this.cryptoHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cryptoHelp.ForeColor = System.Drawing.Color.Blue;
            this.cryptoHelp.Location = new System.Drawing.Point(218, 78);
            this.cryptoHelp.Name = "cryptoHelp";
            this.cryptoHelp.Size = new System.Drawing.Size(12, 13);
            this.cryptoHelp.TabIndex = 6;
            this.cryptoHelp.Text = "?";
            this.cryptoHelp.Click += new System.EventHandler(this.cryptoHelp_Click);
            // 
            // cryptoOn
            // 
            this.cryptoOn.AutoSize = true;
            this.cryptoOn.Checked = true;
            this.cryptoOn.Location = new System.Drawing.Point(8, 103);
            this.cryptoOn.Name = "cryptoOn";
            this.cryptoOn.Size = new System.Drawing.Size(135, 17);
            this.cryptoOn.TabIndex = 7;
            this.cryptoOn.Text = "Encryption Enabled";
            this.cryptoOn.UseVisualStyleBackColor = true;
            this.cryptoOn.CheckedChanged += new System.EventHandler(this.cryptoOn_CheckedChanged);
            // 
            // gbSettingsDevice
            // 
            this.gbSettingsDevice.Controls.Add(this.lblmodbusid);
            this.gbSettingsDevice.Controls.Add(this.modbusidbox);
            this.gbSettingsDevice.Controls.Add(this.lblnodename);
            this.gbSettingsDevice.Controls.Add(this.nodenamebox);
            this.gbSettingsDevice.Controls.Add(this.lblcheckin);
            this.gbSettingsDevice.Controls.Add(this.checkinbox);
            this.gbSettingsDevice.Location = new System.Drawing.Point(258, 54);
            this.gbSettingsDevice.Name = "gbSettingsDevice";
            this.gbSettingsDevice.Size = new System.Drawing.Size(246, 110);
            this.gbSettingsDevice.TabIndex = 3;
            this.gbSettingsDevice.TabStop = false;
            this.gbSettingsDevice.Text = "Device Settings";
            // 
            // lblmodbusid
            // 
            this.lblmodbusid.AutoSize = true;
            this.lblmodbusid.Location = new System.Drawing.Point(8, 24);
            this.lblmodbusid.Name = "lblmodbusid";
            this.lblmodbusid.Size = new System.Drawing.Size(68, 13);
            this.lblmodbusid.TabIndex = 0;
            this.lblmodbusid.Text = "Modbus ID:";
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(112, 20);
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(60, 20);
            this.modbusidbox.TabIndex = 1;
            this.modbusidbox.TextChanged += new System.EventHandler(this.modbusidbox_TextChanged);
            // 
            // lblnodename
            // 
            this.lblnodename.AutoSize = true;
            this.lblnodename.Location = new System.Drawing.Point(8, 51);
            this.lblnodename.Name = "lblnodename";
            this.lblnodename.Size = new System.Drawing.Size(68, 13);
            this.lblnodename.TabIndex = 2;
            this.lblnodename.Text = "Node Name:";
            // 
            // nodenamebox
            // 
            this.nodenamebox.Location = new System.Drawing.Point(112, 47);
            this.nodenamebox.Name = "nodenamebox";
            this.nodenamebox.Size = new System.Drawing.Size(120, 20);
            this.nodenamebox.TabIndex = 3;
            this.nodenamebox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nodenamebox_KeyDown);
            this.nodenamebox.TextChanged += new System.EventHandler(this.nodenamebox_TextChanged);
            // 
            // lblcheckin
            // 
            this.lblcheckin.AutoSize = true;
            this.lblcheckin.Location = new System.Drawing.Point(8, 78);
            this.lblcheckin.Name = "lblcheckin";
            this.lblcheckin.Size = new System.Drawing.Size(117, 13);
            this.lblcheckin.TabIndex = 4;
            this.lblcheckin.Text = "Check-in Interval:";
            // 
            // checkinbox
            // 
            this.checkinbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkinbox.FormattingEnabled = true;
            this.checkinbox.Items.AddRange(new object[] {
            "1 minute",
            "2 minutes",
            "5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "60 minutes",
            "120 minutes",
            "5 seconds",
            "15 seconds",
            "30 seconds"});
            this.checkinbox.Location = new System.Drawing.Point(112, 74);
            this.checkinbox.Name = "checkinbox";
            this.checkinbox.Size = new System.Drawing.Size(120, 21);
            this.checkinbox.TabIndex = 5;
            this.checkinbox.SelectedIndexChanged += new System.EventHandler(this.checkinbox_SelectedIndexChanged);
            // 
            // gbSettingsSensor
            // 
            this.gbSettingsSensor.Controls.Add(this.lblUnits);
            this.gbSettingsSensor.Controls.Add(this.cbUnits);
            this.gbSettingsSensor.Controls.Add(this.lblEmptyDistance);
            this.gbSettingsSensor.Controls.Add(this.tbEmptyDistance);
            this.gbSettingsSensor.Controls.Add(this.lblSpan);
            this.gbSettingsSensor.Controls.Add(this.tbSpan);
            this.gbSettingsSensor.Controls.Add(this.lblBlockingDistance);
            this.gbSettingsSensor.Controls.Add(this.tbBlockingDistance);
            this.gbSettingsSensor.Location = new System.Drawing.Point(258, 170);
            this.gbSettingsSensor.Name = "gbSettingsSensor";
            this.gbSettingsSensor.Size = new System.Drawing.Size(246, 137);
            this.gbSettingsSensor.TabIndex = 4;
            this.gbSettingsSensor.TabStop = false;
            this.gbSettingsSensor.Text = "Sensor Settings";
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(8, 24);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(43, 13);
            this.lblUnits.TabIndex = 0;
            this.lblUnits.Text = "Units:";
            // 
            // cbUnits
            // 
            this.cbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnits.FormattingEnabled = true;
            this.cbUnits.Items.AddRange(new object[] {
            "meters (m)",
            "centimeters (cm)",
            "millimeters (mm)",
            "feet (ft)",
            "inches (in)"});
            this.cbUnits.Location = new System.Drawing.Point(112, 20);
            this.cbUnits.Name = "cbUnits";
            this.cbUnits.Size = new System.Drawing.Size(130, 21);
            this.cbUnits.TabIndex = 1;
            this.cbUnits.SelectedIndexChanged += new System.EventHandler(this.cbUnits_SelectedIndexChanged);
            // 
            // lblEmptyDistance
            // 
            this.lblEmptyDistance.AutoSize = true;
            this.lblEmptyDistance.Location = new System.Drawing.Point(8, 51);
            this.lblEmptyDistance.Name = "lblEmptyDistance";
            this.lblEmptyDistance.Size = new System.Drawing.Size(99, 13);
            this.lblEmptyDistance.TabIndex = 2;
            this.lblEmptyDistance.Text = "Empty Distance:";
            // 
            // tbEmptyDistance
            // 
            this.tbEmptyDistance.Location = new System.Drawing.Point(112, 47);
            this.tbEmptyDistance.Name = "tbEmptyDistance";
            this.tbEmptyDistance.Size = new System.Drawing.Size(70, 20);
            this.tbEmptyDistance.TabIndex = 3;
            this.tbEmptyDistance.TextChanged += new System.EventHandler(this.tbEmptyDistance_TextChanged);
            // 
            // lblSpan
            // 
            this.lblSpan.AutoSize = true;
            this.lblSpan.Location = new System.Drawing.Point(8, 78);
            this.lblSpan.Name = "lblSpan";
            this.lblSpan.Size = new System.Drawing.Size(37, 13);
            this.lblSpan.TabIndex = 4;
            this.lblSpan.Text = "Span:";
            // 
            // tbSpan
            // 
            this.tbSpan.Location = new System.Drawing.Point(112, 74);
            this.tbSpan.Name = "tbSpan";
            this.tbSpan.Size = new System.Drawing.Size(70, 20);
            this.tbSpan.TabIndex = 5;
            this.tbSpan.TextChanged += new System.EventHandler(this.tbSpan_TextChanged);
            // 
            // lblBlockingDistance
            // 
            this.lblBlockingDistance.AutoSize = true;
            this.lblBlockingDistance.Location = new System.Drawing.Point(8, 105);
            this.lblBlockingDistance.Name = "lblBlockingDistance";
            this.lblBlockingDistance.Size = new System.Drawing.Size(117, 13);
            this.lblBlockingDistance.TabIndex = 6;
            this.lblBlockingDistance.Text = "Blocking Distance:";
            // 
            // tbBlockingDistance
            // 
            this.tbBlockingDistance.Location = new System.Drawing.Point(112, 101);
            this.tbBlockingDistance.Name = "tbBlockingDistance";
            this.tbBlockingDistance.Size = new System.Drawing.Size(70, 20);
            this.tbBlockingDistance.TabIndex = 7;
            this.tbBlockingDistance.TextChanged += new System.EventHandler(this.tbBlockingDistance_TextChanged);
            // 
            // gbSettingsAlarms
            // 
            this.gbSettingsAlarms.Controls.Add(this.label4);
            this.gbSettingsAlarms.Controls.Add(this.chkbxAlarmHi);
            this.gbSettingsAlarms.Controls.Add(this.alarmHiVal);
            this.gbSettingsAlarms.Controls.Add(this.lblAlarmHiUnits);
            this.gbSettingsAlarms.Controls.Add(this.chkbxAlarmLo);
            this.gbSettingsAlarms.Controls.Add(this.alarmLoVal);
            this.gbSettingsAlarms.Controls.Add(this.lblAlarmLoUnits);
            this.gbSettingsAlarms.Controls.Add(this.lblAlarmInterval);
            this.gbSettingsAlarms.Controls.Add(this.cbAlarmInterval);
            this.gbSettingsAlarms.Location = new System.Drawing.Point(258, 313);
            this.gbSettingsAlarms.Name = "gbSettingsAlarms";
            this.gbSettingsAlarms.Size = new System.Drawing.Size(246, 121);
            this.gbSettingsAlarms.TabIndex = 5;
            this.gbSettingsAlarms.TabStop = false;
            this.gbSettingsAlarms.Text = "Alarms";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(112, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Threshold";
            // 
            // chkbxAlarmHi
            // 
            this.chkbxAlarmHi.AutoSize = true;
            this.chkbxAlarmHi.Location = new System.Drawing.Point(8, 38);
            this.chkbxAlarmHi.Name = "chkbxAlarmHi";
            this.chkbxAlarmHi.Size = new System.Drawing.Size(86, 17);
            this.chkbxAlarmHi.TabIndex = 1;
            this.chkbxAlarmHi.Text = "High Alarm";
            this.chkbxAlarmHi.UseVisualStyleBackColor = true;
            this.chkbxAlarmHi.Click += new System.EventHandler(this.alarmHi_CheckedChanged);
            // 
            // alarmHiVal
            // 
            this.alarmHiVal.Location = new System.Drawing.Point(112, 36);
            this.alarmHiVal.Name = "alarmHiVal";
            this.alarmHiVal.Size = new System.Drawing.Size(70, 20);
            this.alarmHiVal.TabIndex = 2;
            this.alarmHiVal.TextChanged += new System.EventHandler(this.alarmHiVal_TextChanged);
            // 
            // lblAlarmHiUnits
            // 
            this.lblAlarmHiUnits.AutoSize = true;
            this.lblAlarmHiUnits.Location = new System.Drawing.Point(186, 39);
            this.lblAlarmHiUnits.Name = "lblAlarmHiUnits";
            this.lblAlarmHiUnits.Size = new System.Drawing.Size(6, 13);
            this.lblAlarmHiUnits.TabIndex = 3;
            this.lblAlarmHiUnits.Text = "";
            // 
            // chkbxAlarmLo
            // 
            this.chkbxAlarmLo.AutoSize = true;
            this.chkbxAlarmLo.Location = new System.Drawing.Point(8, 65);
            this.chkbxAlarmLo.Name = "chkbxAlarmLo";
            this.chkbxAlarmLo.Size = new System.Drawing.Size(79, 17);
            this.chkbxAlarmLo.TabIndex = 4;
            this.chkbxAlarmLo.Text = "Low Alarm";
            this.chkbxAlarmLo.UseVisualStyleBackColor = true;
            this.chkbxAlarmLo.Click += new System.EventHandler(this.alarmLo_CheckedChanged);
            // 
            // alarmLoVal
            // 
            this.alarmLoVal.Location = new System.Drawing.Point(112, 63);
            this.alarmLoVal.Name = "alarmLoVal";
            this.alarmLoVal.Size = new System.Drawing.Size(70, 20);
            this.alarmLoVal.TabIndex = 5;
            this.alarmLoVal.TextChanged += new System.EventHandler(this.alarmLoVal_TextChanged);
            // 
            // lblAlarmLoUnits
            // 
            this.lblAlarmLoUnits.AutoSize = true;
            this.lblAlarmLoUnits.Location = new System.Drawing.Point(186, 66);
            this.lblAlarmLoUnits.Name = "lblAlarmLoUnits";
            this.lblAlarmLoUnits.Size = new System.Drawing.Size(6, 13);
            this.lblAlarmLoUnits.TabIndex = 6;
            this.lblAlarmLoUnits.Text = "";
            // 
            // lblAlarmInterval
            // 
            this.lblAlarmInterval.AutoSize = true;
            this.lblAlarmInterval.Location = new System.Drawing.Point(8, 94);
            this.lblAlarmInterval.Name = "lblAlarmInterval";
            this.lblAlarmInterval.Size = new System.Drawing.Size(99, 13);
            this.lblAlarmInterval.TabIndex = 7;
            this.lblAlarmInterval.Text = "Alarm Interval:";
            // 
            // cbAlarmInterval
            // 
            this.cbAlarmInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlarmInterval.FormattingEnabled = true;
            this.cbAlarmInterval.Items.AddRange(new object[] {
            "Off",
            "5 minutes",
            "15 minutes"});
            this.cbAlarmInterval.Location = new System.Drawing.Point(112, 90);
            this.cbAlarmInterval.Name = "cbAlarmInterval";
            this.cbAlarmInterval.Size = new System.Drawing.Size(100, 21);
            this.cbAlarmInterval.TabIndex = 8;
            this.cbAlarmInterval.SelectedIndexChanged += new System.EventHandler(this.cbAlarmInterval_SelectedIndexChanged);
            // 
            // btnRefreshInfo
            // 
            this.btnRefreshInfo.Location = new System.Drawing.Point(6, 442);
            this.btnRefreshInfo.Name = "btnRefreshInfo";
            this.btnRefreshInfo.Size = new System.Drawing.Size(110, 27);
            this.btnRefreshInfo.TabIndex = 6;
            this.btnRefreshInfo.Text = "Refresh";
            this.btnRefreshInfo.UseVisualStyleBackColor = true;
            this.btnRefreshInfo.Click += new System.EventHandler(this.btnRefreshInfo_Click);
            // 
            // btnApplyAllSettings
            // 
            this.btnApplyAllSettings.Enabled = false;
            this.btnApplyAllSettings.Location = new System.Drawing.Point(122, 442);
            this.btnApplyAllSettings.Name = "btnApplyAllSettings";
            this.btnApplyAllSettings.Size = new System.Drawing.Size(130, 27);
            this.btnApplyAllSettings.TabIndex = 7;
            this.btnApplyAllSettings.Text = "Apply All Settings";
            this.btnApplyAllSettings.UseVisualStyleBackColor = true;
            this.btnApplyAllSettings.Click += new System.EventHandler(this.btnApplyAllSettings_Click);
            // 
            // btnForceCheckin
            // 
            this.btnForceCheckin.Location = new System.Drawing.Point(392, 442);
            this.btnForceCheckin.Name = "btnForceCheckin";
            this.btnForceCheckin.Size = new System.Drawing.Size(112, 27);
            this.btnForceCheckin.TabIndex = 8;
            this.btnForceCheckin.Text = "Force Check-in";
            this.btnForceCheckin.UseVisualStyleBackColor = true;
            this.btnForceCheckin.Visible = false;
            this.btnForceCheckin.Click += new System.EventHandler(this.btnForceCheckin_Click);
            // 
            // gbRegisterValues
            // 
            this.gbRegisterValues.Controls.Add(this.registerlist);
            this.gbRegisterValues.Controls.Add(this.btnUpdateRegisters);
            this.gbRegisterValues.Location = new System.Drawing.Point(516, 54);
            this.gbRegisterValues.Name = "gbRegisterValues";
            this.gbRegisterValues.Size = new System.Drawing.Size(378, 382);
            this.gbRegisterValues.TabIndex = 9;
            this.gbRegisterValues.TabStop = false;
            this.gbRegisterValues.Text = "Reported Sensor Values";
            // 
            // registerlist
            // 
            this.registerlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.reportaddr,
            this.columnHeader1,
            this.columnHeader2});
            this.registerlist.FullRowSelect = true;
            this.registerlist.GridLines = true;
            this.registerlist.HideSelection = false;
            this.registerlist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Distance",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Signal Strength",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Level",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Fill Percentage (%)",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Sensor Status",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Empty Distance",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Span",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Blocking Distance",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Units",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "High Alarm Alert",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Low Alarm Alert",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "High Alarm Threshold",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Low Alarm Threshold",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Low Battery",
                "Unknown"}),
            new System.Windows.Forms.ListViewItem(new string[] {
                "",
                "Battery (mV)",
                "Unknown"})});
            this.registerlist.Location = new System.Drawing.Point(8, 20);
            this.registerlist.Name = "registerlist";
            this.registerlist.Size = new System.Drawing.Size(362, 322);
            this.registerlist.TabIndex = 0;
            this.registerlist.UseCompatibleStateImageBehavior = false;
            this.registerlist.View = System.Windows.Forms.View.Details;
            // 
            // reportaddr
            // 
            this.reportaddr.Text = "Register";
            this.reportaddr.Width = 70;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 170;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 100;
            // 
            // btnUpdateRegisters
            // 
            this.btnUpdateRegisters.Enabled = false;
            this.btnUpdateRegisters.Location = new System.Drawing.Point(8, 348);
            this.btnUpdateRegisters.Name = "btnUpdateRegisters";
            this.btnUpdateRegisters.Size = new System.Drawing.Size(200, 25);
            this.btnUpdateRegisters.TabIndex = 1;
            this.btnUpdateRegisters.Text = "Update Reported Sensor Values";
            this.btnUpdateRegisters.UseVisualStyleBackColor = true;
            this.btnUpdateRegisters.Click += new System.EventHandler(this.btnForceCheckin_Click);
            // 
            // battlifebox
            // 
            this.battlifebox.Controls.Add(this.lblBattLifeBox);
            this.battlifebox.Location = new System.Drawing.Point(516, 442);
            this.battlifebox.Name = "battlifebox";
            this.battlifebox.Size = new System.Drawing.Size(378, 46);
            this.battlifebox.TabIndex = 10;
            this.battlifebox.TabStop = false;
            this.battlifebox.Text = "Battery Life";
            // 
            // lblBattLifeBox
            // 
            this.lblBattLifeBox.AutoSize = true;
            this.lblBattLifeBox.Location = new System.Drawing.Point(8, 20);
            this.lblBattLifeBox.Name = "lblBattLifeBox";
            this.lblBattLifeBox.Size = new System.Drawing.Size(49, 13);
            this.lblBattLifeBox.TabIndex = 0;
            this.lblBattLifeBox.Text = "Unknown";
            // 
            // frmLevelScout
            // 
            this.Controls.Add(this.comBox);
            this.Controls.Add(this.configlist);
            this.Controls.Add(this.gbSettingsRadio);
            this.Controls.Add(this.gbSettingsDevice);
            this.Controls.Add(this.gbSettingsSensor);
            this.Controls.Add(this.gbSettingsAlarms);
            this.Controls.Add(this.btnRefreshInfo);
            this.Controls.Add(this.btnApplyAllSettings);
            this.Controls.Add(this.btnForceCheckin);
            this.Controls.Add(this.gbRegisterValues);
            this.Controls.Add(this.battlifebox);
            this.Controls.Add(this.status);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.menustrip);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menustrip;
            this.Name = "frmLevelScout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Level Scout";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLevelScout_FormClosing);
            this.Shown += new System.EventHandler(this.frmLevelScout_Shown);
            this.battlifebox.ResumeLayout(false);
            this.battlifebox.PerformLayout();
            this.gbRegisterValues.ResumeLayout(false);
            this.gbRegisterValues.PerformLayout();
            this.gbSettingsAlarms.ResumeLayout(false);
            this.gbSettingsAlarms.PerformLayout();
            this.gbSettingsSensor.ResumeLayout(false);
            this.gbSettingsSensor.PerformLayout();
            this.gbSettingsDevice.ResumeLayout(false);
            this.gbSettingsDevice.PerformLayout();
            this.gbSettingsRadio.ResumeLayout(false);
            this.gbSettingsRadio.PerformLayout();
            this.comBox.ResumeLayout(false);
            this.comBox.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.menustrip.ResumeLayout(false);
            this.menustrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
