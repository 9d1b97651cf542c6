namespace SyreMex
{
    partial class frmPATRIoT_mbshow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_mbshow));
            this.lblNodeType = new System.Windows.Forms.Label();
            this.tbNodeType = new System.Windows.Forms.TextBox();
            this.lblNodeName = new System.Windows.Forms.Label();
            this.tbNodeName = new System.Windows.Forms.TextBox();
            this.lblModbusid = new System.Windows.Forms.Label();
            this.tbModbusid = new System.Windows.Forms.TextBox();
            this.lblNodeAddr = new System.Windows.Forms.Label();
            this.tbNodeAddr = new System.Windows.Forms.TextBox();
            this.lblBattVolt = new System.Windows.Forms.Label();
            this.tbBattVolt = new System.Windows.Forms.TextBox();
            this.lblRSSI = new System.Windows.Forms.Label();
            this.tbRSSI = new System.Windows.Forms.TextBox();
            this.lblLastCheckin = new System.Windows.Forms.Label();
            this.tbLastCheckin = new System.Windows.Forms.TextBox();
            this.lblRoute = new System.Windows.Forms.Label();
            this.noderoute = new System.Windows.Forms.Label();
            this.registerTable = new SyreMex.frmPATRIoT_mbshow.RegisterGridView();
            this.AddressCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FormatCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbStatusRegisters = new System.Windows.Forms.CheckBox();
            this.cbWellRegisters = new System.Windows.Forms.CheckBox();
            this.cbAGARegisters = new System.Windows.Forms.CheckBox();
            this.chkbxAutoRefresh = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.registerTable)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNodeType
            // 
            this.lblNodeType.AutoSize = true;
            this.lblNodeType.Location = new System.Drawing.Point(12, 15);
            this.lblNodeType.Name = "lblNodeType";
            this.lblNodeType.TabIndex = 0;
            this.lblNodeType.Text = "Device Type";
            // 
            // tbNodeType
            // 
            this.tbNodeType.Location = new System.Drawing.Point(100, 12);
            this.tbNodeType.Name = "tbNodeType";
            this.tbNodeType.ReadOnly = true;
            this.tbNodeType.Size = new System.Drawing.Size(138, 20);
            this.tbNodeType.TabIndex = 1;
            // 
            // lblNodeName
            // 
            this.lblNodeName.AutoSize = true;
            this.lblNodeName.Location = new System.Drawing.Point(262, 15);
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.TabIndex = 2;
            this.lblNodeName.Text = "Node Name";
            // 
            // tbNodeName
            // 
            this.tbNodeName.Location = new System.Drawing.Point(350, 12);
            this.tbNodeName.Name = "tbNodeName";
            this.tbNodeName.ReadOnly = true;
            this.tbNodeName.Size = new System.Drawing.Size(138, 20);
            this.tbNodeName.TabIndex = 3;
            // 
            // lblModbusid
            // 
            this.lblModbusid.AutoSize = true;
            this.lblModbusid.Location = new System.Drawing.Point(12, 41);
            this.lblModbusid.Name = "lblModbusid";
            this.lblModbusid.TabIndex = 4;
            this.lblModbusid.Text = "Modbus ID";
            // 
            // tbModbusid
            // 
            this.tbModbusid.Location = new System.Drawing.Point(100, 38);
            this.tbModbusid.Name = "tbModbusid";
            this.tbModbusid.ReadOnly = true;
            this.tbModbusid.Size = new System.Drawing.Size(138, 20);
            this.tbModbusid.TabIndex = 5;
            // 
            // lblNodeAddr
            // 
            this.lblNodeAddr.AutoSize = true;
            this.lblNodeAddr.Location = new System.Drawing.Point(262, 41);
            this.lblNodeAddr.Name = "lblNodeAddr";
            this.lblNodeAddr.TabIndex = 6;
            this.lblNodeAddr.Text = "Node Address";
            // 
            // tbNodeAddr
            // 
            this.tbNodeAddr.Location = new System.Drawing.Point(350, 38);
            this.tbNodeAddr.Name = "tbNodeAddr";
            this.tbNodeAddr.ReadOnly = true;
            this.tbNodeAddr.Size = new System.Drawing.Size(138, 20);
            this.tbNodeAddr.TabIndex = 7;
            // 
            // lblBattVolt
            // 
            this.lblBattVolt.AutoSize = true;
            this.lblBattVolt.Location = new System.Drawing.Point(12, 67);
            this.lblBattVolt.Name = "lblBattVolt";
            this.lblBattVolt.TabIndex = 8;
            this.lblBattVolt.Text = "Voltage";
            // 
            // tbBattVolt
            // 
            this.tbBattVolt.Location = new System.Drawing.Point(100, 64);
            this.tbBattVolt.Name = "tbBattVolt";
            this.tbBattVolt.ReadOnly = true;
            this.tbBattVolt.Size = new System.Drawing.Size(138, 20);
            this.tbBattVolt.TabIndex = 9;
            // 
            // lblRSSI
            // 
            this.lblRSSI.AutoSize = true;
            this.lblRSSI.Location = new System.Drawing.Point(262, 67);
            this.lblRSSI.Name = "lblRSSI";
            this.lblRSSI.TabIndex = 10;
            this.lblRSSI.Text = "RSSI";
            // 
            // tbRSSI
            // 
            this.tbRSSI.Location = new System.Drawing.Point(350, 64);
            this.tbRSSI.Name = "tbRSSI";
            this.tbRSSI.ReadOnly = true;
            this.tbRSSI.Size = new System.Drawing.Size(138, 20);
            this.tbRSSI.TabIndex = 11;
            // 
            // lblLastCheckin
            // 
            this.lblLastCheckin.AutoSize = true;
            this.lblLastCheckin.Location = new System.Drawing.Point(12, 93);
            this.lblLastCheckin.Name = "lblLastCheckin";
            this.lblLastCheckin.TabIndex = 12;
            this.lblLastCheckin.Text = "Last Check-in";
            // 
            // tbLastCheckin
            // 
            this.tbLastCheckin.Location = new System.Drawing.Point(100, 90);
            this.tbLastCheckin.Name = "tbLastCheckin";
            this.tbLastCheckin.ReadOnly = true;
            this.tbLastCheckin.Size = new System.Drawing.Size(138, 20);
            this.tbLastCheckin.TabIndex = 13;
            // 
            // lblRoute
            // 
            this.lblRoute.AutoSize = true;
            this.lblRoute.Location = new System.Drawing.Point(12, 119);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.TabIndex = 14;
            this.lblRoute.Text = "Route";
            // 
            // noderoute
            // 
            this.noderoute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.noderoute.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.noderoute.Location = new System.Drawing.Point(100, 116);
            this.noderoute.Name = "noderoute";
            this.noderoute.Size = new System.Drawing.Size(388, 20);
            this.noderoute.TabIndex = 15;
            this.noderoute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // registerTable
            // 
            this.registerTable.AllowUserToAddRows = false;
            this.registerTable.AllowUserToDeleteRows = false;
            this.registerTable.AllowUserToResizeRows = false;
            this.registerTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.registerTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.registerTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AddressCol,
            this.DescriptionCol,
            this.TypeCol,
            this.FormatCol,
            this.ValueCol});
            this.registerTable.Location = new System.Drawing.Point(12, 145);
            this.registerTable.Name = "registerTable";
            this.registerTable.RowHeadersVisible = false;
            this.registerTable.Size = new System.Drawing.Size(476, 334);
            this.registerTable.TabIndex = 16;
            this.registerTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.registerTable_CellValueChanged);
            this.registerTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.registerTable_CurrentCellDirtyStateChanged);
            this.registerTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.registerTable_DataError);
            // 
            // AddressCol
            // 
            this.AddressCol.DataPropertyName = "AddressValue";
            this.AddressCol.HeaderText = "Address";
            this.AddressCol.Name = "AddressCol";
            this.AddressCol.ReadOnly = true;
            this.AddressCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AddressCol.Width = 60;
            // 
            // DescriptionCol
            // 
            this.DescriptionCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DescriptionCol.DataPropertyName = "Description";
            this.DescriptionCol.HeaderText = "Description";
            this.DescriptionCol.Name = "DescriptionCol";
            this.DescriptionCol.ReadOnly = true;
            this.DescriptionCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TypeCol
            // 
            this.TypeCol.DataPropertyName = "TypeName";
            this.TypeCol.HeaderText = "Type";
            this.TypeCol.Name = "TypeCol";
            this.TypeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TypeCol.Width = 130;
            // 
            // FormatCol
            // 
            this.FormatCol.DataPropertyName = "FormatName";
            this.FormatCol.HeaderText = "Format";
            this.FormatCol.Name = "FormatCol";
            this.FormatCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FormatCol.Width = 60;
            // 
            // ValueCol
            // 
            this.ValueCol.DataPropertyName = "Value";
            this.ValueCol.HeaderText = "Value";
            this.ValueCol.Name = "ValueCol";
            this.ValueCol.ReadOnly = true;
            this.ValueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ValueCol.Width = 90;
            // 
            // cbStatusRegisters
            // 
            this.cbStatusRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbStatusRegisters.AutoSize = true;
            this.cbStatusRegisters.Checked = true;
            this.cbStatusRegisters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStatusRegisters.Location = new System.Drawing.Point(12, 489);
            this.cbStatusRegisters.Name = "cbStatusRegisters";
            this.cbStatusRegisters.TabIndex = 17;
            this.cbStatusRegisters.Text = "Status Registers";
            this.cbStatusRegisters.UseVisualStyleBackColor = true;
            // 
            // cbWellRegisters
            // 
            this.cbWellRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbWellRegisters.AutoSize = true;
            this.cbWellRegisters.Location = new System.Drawing.Point(125, 489);
            this.cbWellRegisters.Name = "cbWellRegisters";
            this.cbWellRegisters.TabIndex = 18;
            this.cbWellRegisters.Text = "Well Registers";
            this.cbWellRegisters.UseVisualStyleBackColor = true;
            // 
            // cbAGARegisters
            // 
            this.cbAGARegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAGARegisters.AutoSize = true;
            this.cbAGARegisters.Location = new System.Drawing.Point(230, 489);
            this.cbAGARegisters.Name = "cbAGARegisters";
            this.cbAGARegisters.TabIndex = 19;
            this.cbAGARegisters.Text = "AGA Registers";
            this.cbAGARegisters.UseVisualStyleBackColor = true;
            // 
            // chkbxAutoRefresh
            // 
            this.chkbxAutoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkbxAutoRefresh.AutoSize = true;
            this.chkbxAutoRefresh.Location = new System.Drawing.Point(335, 489);
            this.chkbxAutoRefresh.Name = "chkbxAutoRefresh";
            this.chkbxAutoRefresh.TabIndex = 20;
            this.chkbxAutoRefresh.Text = "Auto Refresh";
            this.chkbxAutoRefresh.UseVisualStyleBackColor = true;
            this.chkbxAutoRefresh.CheckedChanged += new System.EventHandler(this.chkbxAutoRefresh_CheckedChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(408, 485);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 23);
            this.btnRefresh.TabIndex = 21;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // frmPATRIoT_mbshow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 520);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.chkbxAutoRefresh);
            this.Controls.Add(this.cbAGARegisters);
            this.Controls.Add(this.cbWellRegisters);
            this.Controls.Add(this.cbStatusRegisters);
            this.Controls.Add(this.registerTable);
            this.Controls.Add(this.noderoute);
            this.Controls.Add(this.lblRoute);
            this.Controls.Add(this.tbLastCheckin);
            this.Controls.Add(this.lblLastCheckin);
            this.Controls.Add(this.tbRSSI);
            this.Controls.Add(this.lblRSSI);
            this.Controls.Add(this.tbBattVolt);
            this.Controls.Add(this.lblBattVolt);
            this.Controls.Add(this.tbNodeAddr);
            this.Controls.Add(this.lblNodeAddr);
            this.Controls.Add(this.tbModbusid);
            this.Controls.Add(this.lblModbusid);
            this.Controls.Add(this.tbNodeName);
            this.Controls.Add(this.lblNodeName);
            this.Controls.Add(this.tbNodeType);
            this.Controls.Add(this.lblNodeType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPATRIoT_mbshow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Register View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_mbshow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.registerTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Label lblNodeType;
        public System.Windows.Forms.TextBox tbNodeType;
        private System.Windows.Forms.Label lblNodeName;
        public System.Windows.Forms.TextBox tbNodeName;
        private System.Windows.Forms.Label lblModbusid;
        public System.Windows.Forms.TextBox tbModbusid;
        private System.Windows.Forms.Label lblNodeAddr;
        public System.Windows.Forms.TextBox tbNodeAddr;
        private System.Windows.Forms.Label lblBattVolt;
        public System.Windows.Forms.TextBox tbBattVolt;
        private System.Windows.Forms.Label lblRSSI;
        public System.Windows.Forms.TextBox tbRSSI;
        private System.Windows.Forms.Label lblLastCheckin;
        public System.Windows.Forms.TextBox tbLastCheckin;
        private System.Windows.Forms.Label lblRoute;
        public System.Windows.Forms.Label noderoute;
        public System.Windows.Forms.DataGridView registerTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddressCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn TypeCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn FormatCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueCol;
        public System.Windows.Forms.CheckBox cbStatusRegisters;
        public System.Windows.Forms.CheckBox cbWellRegisters;
        public System.Windows.Forms.CheckBox cbAGARegisters;
        public System.Windows.Forms.CheckBox chkbxAutoRefresh;
        private System.Windows.Forms.Button btnRefresh;
    }
}
