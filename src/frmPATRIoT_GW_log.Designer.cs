namespace SyreMex
{
    partial class frmPATRIoT_GW_log
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_GW_log));
            this.logTabControl = new System.Windows.Forms.TabControl();
            this.gatewayLogTab = new System.Windows.Forms.TabPage();
            this.logGridView = new System.Windows.Forms.DataGridView();
            this.timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefreshLog = new System.Windows.Forms.Button();
            this.radioNodesTab = new System.Windows.Forms.TabPage();
            this.nodesGridView = new System.Windows.Forms.DataGridView();
            this.modbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rssi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.battery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logTabControl.SuspendLayout();
            this.gatewayLogTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logGridView)).BeginInit();
            this.radioNodesTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nodesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // logTabControl
            // 
            this.logTabControl.Controls.Add(this.gatewayLogTab);
            this.logTabControl.Controls.Add(this.radioNodesTab);
            this.logTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logTabControl.Location = new System.Drawing.Point(0, 0);
            this.logTabControl.Name = "logTabControl";
            this.logTabControl.SelectedIndex = 0;
            this.logTabControl.Size = new System.Drawing.Size(684, 411);
            this.logTabControl.TabIndex = 0;
            // 
            // gatewayLogTab
            // 
            this.gatewayLogTab.Controls.Add(this.logGridView);
            this.gatewayLogTab.Controls.Add(this.btnRefreshLog);
            this.gatewayLogTab.Location = new System.Drawing.Point(4, 22);
            this.gatewayLogTab.Name = "gatewayLogTab";
            this.gatewayLogTab.Padding = new System.Windows.Forms.Padding(3);
            this.gatewayLogTab.Size = new System.Drawing.Size(676, 385);
            this.gatewayLogTab.TabIndex = 0;
            this.gatewayLogTab.Text = "Gateway Log";
            this.gatewayLogTab.UseVisualStyleBackColor = true;
            // 
            // logGridView
            // 
            this.logGridView.AllowUserToAddRows = false;
            this.logGridView.AllowUserToDeleteRows = false;
            this.logGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timestamp,
            this.eventType,
            this.description});
            this.logGridView.Location = new System.Drawing.Point(6, 6);
            this.logGridView.Name = "logGridView";
            this.logGridView.ReadOnly = true;
            this.logGridView.RowHeadersVisible = false;
            this.logGridView.Size = new System.Drawing.Size(664, 344);
            this.logGridView.TabIndex = 0;
            // 
            // timestamp
            // 
            this.timestamp.HeaderText = "Time Since Power On";
            this.timestamp.Name = "timestamp";
            this.timestamp.ReadOnly = true;
            this.timestamp.Width = 130;
            // 
            // eventType
            // 
            this.eventType.HeaderText = "Event";
            this.eventType.Name = "eventType";
            this.eventType.ReadOnly = true;
            // 
            // description
            // 
            this.description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.description.HeaderText = "Description";
            this.description.Name = "description";
            this.description.ReadOnly = true;
            // 
            // btnRefreshLog
            // 
            this.btnRefreshLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshLog.Location = new System.Drawing.Point(570, 356);
            this.btnRefreshLog.Name = "btnRefreshLog";
            this.btnRefreshLog.Size = new System.Drawing.Size(100, 23);
            this.btnRefreshLog.TabIndex = 1;
            this.btnRefreshLog.Text = "Refresh";
            this.btnRefreshLog.UseVisualStyleBackColor = true;
            this.btnRefreshLog.Click += new System.EventHandler(this.btnRefreshLog_Click);
            // 
            // radioNodesTab
            // 
            this.radioNodesTab.Controls.Add(this.nodesGridView);
            this.radioNodesTab.Location = new System.Drawing.Point(4, 22);
            this.radioNodesTab.Name = "radioNodesTab";
            this.radioNodesTab.Padding = new System.Windows.Forms.Padding(3);
            this.radioNodesTab.Size = new System.Drawing.Size(676, 385);
            this.radioNodesTab.TabIndex = 1;
            this.radioNodesTab.Text = "Radio Nodes";
            this.radioNodesTab.UseVisualStyleBackColor = true;
            // 
            // nodesGridView
            // 
            this.nodesGridView.AllowUserToAddRows = false;
            this.nodesGridView.AllowUserToDeleteRows = false;
            this.nodesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.nodesGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.modbusID,
            this.nodeName,
            this.nodeType,
            this.nodeAddress,
            this.rssi,
            this.battery});
            this.nodesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nodesGridView.Location = new System.Drawing.Point(3, 3);
            this.nodesGridView.Name = "nodesGridView";
            this.nodesGridView.ReadOnly = true;
            this.nodesGridView.RowHeadersVisible = false;
            this.nodesGridView.Size = new System.Drawing.Size(670, 379);
            this.nodesGridView.TabIndex = 0;
            // 
            // modbusID
            // 
            this.modbusID.HeaderText = "Modbus ID";
            this.modbusID.Name = "modbusID";
            this.modbusID.ReadOnly = true;
            // 
            // nodeName
            // 
            this.nodeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nodeName.HeaderText = "Name";
            this.nodeName.Name = "nodeName";
            this.nodeName.ReadOnly = true;
            // 
            // nodeType
            // 
            this.nodeType.HeaderText = "Type";
            this.nodeType.Name = "nodeType";
            this.nodeType.ReadOnly = true;
            // 
            // nodeAddress
            // 
            this.nodeAddress.HeaderText = "Node Address";
            this.nodeAddress.Name = "nodeAddress";
            this.nodeAddress.ReadOnly = true;
            // 
            // rssi
            // 
            this.rssi.HeaderText = "RSSI (dBm)";
            this.rssi.Name = "rssi";
            this.rssi.ReadOnly = true;
            // 
            // battery
            // 
            this.battery.HeaderText = "Battery (V)";
            this.battery.Name = "battery";
            this.battery.ReadOnly = true;
            // 
            // frmPATRIoT_GW_log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 411);
            this.Controls.Add(this.logTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPATRIoT_GW_log";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Gateway Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_GW_log_FormClosing);
            this.logTabControl.ResumeLayout(false);
            this.gatewayLogTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logGridView)).EndInit();
            this.radioNodesTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nodesGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        public System.Windows.Forms.TabControl logTabControl;
        private System.Windows.Forms.TabPage gatewayLogTab;
        private System.Windows.Forms.DataGridView logGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn timestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventType;
        private System.Windows.Forms.DataGridViewTextBoxColumn description;
        private System.Windows.Forms.Button btnRefreshLog;
        private System.Windows.Forms.TabPage radioNodesTab;
        private System.Windows.Forms.DataGridView nodesGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn modbusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeType;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn rssi;
        private System.Windows.Forms.DataGridViewTextBoxColumn battery;
    }
}
