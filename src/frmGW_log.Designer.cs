namespace SyreMex
{
    partial class frmGW_log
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGW_log));
            this.logTabControl = new System.Windows.Forms.TabControl();
            this.logTab = new System.Windows.Forms.TabPage();
            this.logGridView = new System.Windows.Forms.DataGridView();
            this.nodeStatsTab = new System.Windows.Forms.TabPage();
            this.dgvNodeStatsDetail = new System.Windows.Forms.DataGridView();
            this.nodesTab = new System.Windows.Forms.TabPage();
            this.dgvNodes = new System.Windows.Forms.DataGridView();
            this.timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsMsec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsRadio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsModbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsRxFastPassed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsRxFastFailed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsRxSlowPassed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsRxSlowFailed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsElapsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsBattery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statsPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeModbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeRSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logTabControl.SuspendLayout();
            this.logTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logGridView)).BeginInit();
            this.nodeStatsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodeStatsDetail)).BeginInit();
            this.nodesTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodes)).BeginInit();
            this.SuspendLayout();
            // 
            // logTabControl
            // 
            this.logTabControl.Controls.Add(this.logTab);
            this.logTabControl.Controls.Add(this.nodeStatsTab);
            this.logTabControl.Controls.Add(this.nodesTab);
            this.logTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logTabControl.Location = new System.Drawing.Point(0, 0);
            this.logTabControl.Name = "logTabControl";
            this.logTabControl.SelectedIndex = 0;
            this.logTabControl.Size = new System.Drawing.Size(784, 411);
            this.logTabControl.TabIndex = 0;
            this.logTabControl.SelectedIndexChanged += new System.EventHandler(this.logTabControl_SelectedIndexChanged);
            // 
            // logTab
            // 
            this.logTab.Controls.Add(this.logGridView);
            this.logTab.Location = new System.Drawing.Point(4, 22);
            this.logTab.Name = "logTab";
            this.logTab.Padding = new System.Windows.Forms.Padding(3);
            this.logTab.Size = new System.Drawing.Size(776, 385);
            this.logTab.TabIndex = 0;
            this.logTab.Text = "Log";
            this.logTab.UseVisualStyleBackColor = true;
            // 
            // logGridView
            // 
            this.logGridView.AllowUserToAddRows = false;
            this.logGridView.AllowUserToDeleteRows = false;
            this.logGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timestamp,
            this.msec,
            this.eventType,
            this.description});
            this.logGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logGridView.Location = new System.Drawing.Point(3, 3);
            this.logGridView.Name = "logGridView";
            this.logGridView.ReadOnly = true;
            this.logGridView.RowHeadersVisible = false;
            this.logGridView.Size = new System.Drawing.Size(770, 379);
            this.logGridView.TabIndex = 0;
            // 
            // nodeStatsTab
            // 
            this.nodeStatsTab.Controls.Add(this.dgvNodeStatsDetail);
            this.nodeStatsTab.Location = new System.Drawing.Point(4, 22);
            this.nodeStatsTab.Name = "nodeStatsTab";
            this.nodeStatsTab.Padding = new System.Windows.Forms.Padding(3);
            this.nodeStatsTab.Size = new System.Drawing.Size(776, 385);
            this.nodeStatsTab.TabIndex = 1;
            this.nodeStatsTab.Text = "Node Statistics";
            this.nodeStatsTab.UseVisualStyleBackColor = true;
            // 
            // dgvNodeStatsDetail
            // 
            this.dgvNodeStatsDetail.AllowUserToAddRows = false;
            this.dgvNodeStatsDetail.AllowUserToDeleteRows = false;
            this.dgvNodeStatsDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNodeStatsDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statsTime,
            this.statsName,
            this.statsType,
            this.statsMsec,
            this.statsRadio,
            this.statsModbusID,
            this.statsRxFastPassed,
            this.statsRxFastFailed,
            this.statsRxSlowPassed,
            this.statsRxSlowFailed,
            this.statsElapsed,
            this.statsBattery,
            this.statsPercent});
            this.dgvNodeStatsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNodeStatsDetail.Location = new System.Drawing.Point(3, 3);
            this.dgvNodeStatsDetail.Name = "dgvNodeStatsDetail";
            this.dgvNodeStatsDetail.ReadOnly = true;
            this.dgvNodeStatsDetail.RowHeadersVisible = false;
            this.dgvNodeStatsDetail.Size = new System.Drawing.Size(770, 379);
            this.dgvNodeStatsDetail.TabIndex = 0;
            // 
            // nodesTab
            // 
            this.nodesTab.Controls.Add(this.dgvNodes);
            this.nodesTab.Location = new System.Drawing.Point(4, 22);
            this.nodesTab.Name = "nodesTab";
            this.nodesTab.Padding = new System.Windows.Forms.Padding(3);
            this.nodesTab.Size = new System.Drawing.Size(776, 385);
            this.nodesTab.TabIndex = 2;
            this.nodesTab.Text = "Nodes";
            this.nodesTab.UseVisualStyleBackColor = true;
            // 
            // dgvNodes
            // 
            this.dgvNodes.AllowUserToAddRows = false;
            this.dgvNodes.AllowUserToDeleteRows = false;
            this.dgvNodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nodeModbusID,
            this.nodeType,
            this.nodeRSSI,
            this.nodeVoltage});
            this.dgvNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNodes.Location = new System.Drawing.Point(3, 3);
            this.dgvNodes.Name = "dgvNodes";
            this.dgvNodes.ReadOnly = true;
            this.dgvNodes.RowHeadersVisible = false;
            this.dgvNodes.Size = new System.Drawing.Size(770, 379);
            this.dgvNodes.TabIndex = 0;
            // 
            // timestamp
            // 
            this.timestamp.HeaderText = "Timestamp";
            this.timestamp.Name = "timestamp";
            this.timestamp.ReadOnly = true;
            this.timestamp.Width = 130;
            // 
            // msec
            // 
            this.msec.HeaderText = "msec";
            this.msec.Name = "msec";
            this.msec.ReadOnly = true;
            this.msec.Width = 50;
            // 
            // eventType
            // 
            this.eventType.HeaderText = "Event";
            this.eventType.Name = "eventType";
            this.eventType.ReadOnly = true;
            this.eventType.Width = 100;
            // 
            // description
            // 
            this.description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.description.HeaderText = "Description";
            this.description.Name = "description";
            this.description.ReadOnly = true;
            // 
            // statsTime
            // 
            this.statsTime.HeaderText = "Time";
            this.statsTime.Name = "statsTime";
            this.statsTime.ReadOnly = true;
            // 
            // statsName
            // 
            this.statsName.HeaderText = "Name";
            this.statsName.Name = "statsName";
            this.statsName.ReadOnly = true;
            // 
            // statsType
            // 
            this.statsType.HeaderText = "Type";
            this.statsType.Name = "statsType";
            this.statsType.ReadOnly = true;
            // 
            // statsMsec
            // 
            this.statsMsec.HeaderText = "msec";
            this.statsMsec.Name = "statsMsec";
            this.statsMsec.ReadOnly = true;
            // 
            // statsRadio
            // 
            this.statsRadio.HeaderText = "Radio";
            this.statsRadio.Name = "statsRadio";
            this.statsRadio.ReadOnly = true;
            // 
            // statsModbusID
            // 
            this.statsModbusID.HeaderText = "Modbus ID";
            this.statsModbusID.Name = "statsModbusID";
            this.statsModbusID.ReadOnly = true;
            // 
            // statsRxFastPassed
            // 
            this.statsRxFastPassed.HeaderText = "RX Fast Passed";
            this.statsRxFastPassed.Name = "statsRxFastPassed";
            this.statsRxFastPassed.ReadOnly = true;
            // 
            // statsRxFastFailed
            // 
            this.statsRxFastFailed.HeaderText = "RX Fast Failed";
            this.statsRxFastFailed.Name = "statsRxFastFailed";
            this.statsRxFastFailed.ReadOnly = true;
            // 
            // statsRxSlowPassed
            // 
            this.statsRxSlowPassed.HeaderText = "RX Slow Passed";
            this.statsRxSlowPassed.Name = "statsRxSlowPassed";
            this.statsRxSlowPassed.ReadOnly = true;
            // 
            // statsRxSlowFailed
            // 
            this.statsRxSlowFailed.HeaderText = "RX Slow Failed";
            this.statsRxSlowFailed.Name = "statsRxSlowFailed";
            this.statsRxSlowFailed.ReadOnly = true;
            // 
            // statsElapsed
            // 
            this.statsElapsed.HeaderText = "Elapsed";
            this.statsElapsed.Name = "statsElapsed";
            this.statsElapsed.ReadOnly = true;
            // 
            // statsBattery
            // 
            this.statsBattery.HeaderText = "Avg Battery (mV)";
            this.statsBattery.Name = "statsBattery";
            this.statsBattery.ReadOnly = true;
            // 
            // statsPercent
            // 
            this.statsPercent.HeaderText = "Success (%)";
            this.statsPercent.Name = "statsPercent";
            this.statsPercent.ReadOnly = true;
            // 
            // nodeModbusID
            // 
            this.nodeModbusID.HeaderText = "Modbus ID";
            this.nodeModbusID.Name = "nodeModbusID";
            this.nodeModbusID.ReadOnly = true;
            // 
            // nodeType
            // 
            this.nodeType.HeaderText = "Type";
            this.nodeType.Name = "nodeType";
            this.nodeType.ReadOnly = true;
            // 
            // nodeRSSI
            // 
            this.nodeRSSI.HeaderText = "RSSI (dBm)";
            this.nodeRSSI.Name = "nodeRSSI";
            this.nodeRSSI.ReadOnly = true;
            // 
            // nodeVoltage
            // 
            this.nodeVoltage.HeaderText = "Supply Voltage";
            this.nodeVoltage.Name = "nodeVoltage";
            this.nodeVoltage.ReadOnly = true;
            // 
            // frmGW_log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 411);
            this.Controls.Add(this.logTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGW_log";
            this.Text = "Gateway Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGW_log_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.frmGW_log_VisibleChanged);
            this.logTabControl.ResumeLayout(false);
            this.logTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logGridView)).EndInit();
            this.nodeStatsTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodeStatsDetail)).EndInit();
            this.nodesTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodes)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.TabControl logTabControl;
        private System.Windows.Forms.TabPage logTab;
        public System.Windows.Forms.DataGridView logGridView;
        private System.Windows.Forms.TabPage nodeStatsTab;
        public System.Windows.Forms.DataGridView dgvNodeStatsDetail;
        private System.Windows.Forms.TabPage nodesTab;
        private System.Windows.Forms.DataGridView dgvNodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn timestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn msec;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventType;
        private System.Windows.Forms.DataGridViewTextBoxColumn description;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsType;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsMsec;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsModbusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsRxFastPassed;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsRxFastFailed;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsRxSlowPassed;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsRxSlowFailed;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsElapsed;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsBattery;
        private System.Windows.Forms.DataGridViewTextBoxColumn statsPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeModbusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeType;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeRSSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeVoltage;
    }
}
