namespace SyreMex
{
    partial class frmPATRIoT_EIPMap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_EIPMap));
            this.dgvEIPMap = new System.Windows.Forms.DataGridView();
            this.Offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRegisterType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefreshEIPMap = new System.Windows.Forms.Button();
            this.btnWriteEIPMap = new System.Windows.Forms.Button();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.btnImportCSV = new System.Windows.Forms.Button();
            this.saveEIPFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openEIPFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnClearMap = new System.Windows.Forms.Button();
            this.lblSparkplugMapInfo = new System.Windows.Forms.Label();
            this.btnAddressPicker = new System.Windows.Forms.Button();
            this.cbInstanceID = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEIPMap)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvEIPMap
            // 
            this.dgvEIPMap.AllowUserToAddRows = false;
            this.dgvEIPMap.AllowUserToDeleteRows = false;
            this.dgvEIPMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEIPMap.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvEIPMap.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEIPMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEIPMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEIPMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Offset,
            this.ColName,
            this.ColModbusID,
            this.ColAddress,
            this.ColRegisterType,
            this.ColDataType,
            this.ColValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvEIPMap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEIPMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvEIPMap.Location = new System.Drawing.Point(12, 37);
            this.dgvEIPMap.Name = "dgvEIPMap";
            this.dgvEIPMap.RowHeadersVisible = false;
            this.dgvEIPMap.RowHeadersWidth = 60;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvEIPMap.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvEIPMap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvEIPMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvEIPMap.Size = new System.Drawing.Size(776, 374);
            this.dgvEIPMap.TabIndex = 0;
            this.dgvEIPMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEIPMap_CellValueChanged);
            this.dgvEIPMap.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvEIPMap_CurrentCellDirtyStateChanged);
            this.dgvEIPMap.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvEIPMap_DataError);
            // 
            // Offset
            // 
            this.Offset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Offset.FillWeight = 40F;
            this.Offset.HeaderText = "Offset";
            this.Offset.Name = "Offset";
            this.Offset.ReadOnly = true;
            // 
            // ColName
            // 
            this.ColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColName.FillWeight = 120F;
            this.ColName.HeaderText = "Name";
            this.ColName.Name = "ColName";
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColModbusID
            // 
            this.ColModbusID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColModbusID.FillWeight = 70F;
            this.ColModbusID.HeaderText = "Modbus ID";
            this.ColModbusID.Name = "ColModbusID";
            this.ColModbusID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColAddress
            // 
            this.ColAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColAddress.FillWeight = 60F;
            this.ColAddress.HeaderText = "Address";
            this.ColAddress.Name = "ColAddress";
            this.ColAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRegisterType
            // 
            this.ColRegisterType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRegisterType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColRegisterType.HeaderText = "Register Type";
            this.ColRegisterType.Name = "ColRegisterType";
            this.ColRegisterType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColDataType
            // 
            this.ColDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColDataType.FillWeight = 80F;
            this.ColDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColDataType.HeaderText = "Datatype";
            this.ColDataType.Name = "ColDataType";
            this.ColDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue.FillWeight = 90F;
            this.ColValue.HeaderText = "Value";
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnRefreshEIPMap
            // 
            this.btnRefreshEIPMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshEIPMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshEIPMap.Location = new System.Drawing.Point(632, 446);
            this.btnRefreshEIPMap.Name = "btnRefreshEIPMap";
            this.btnRefreshEIPMap.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshEIPMap.TabIndex = 5;
            this.btnRefreshEIPMap.Text = "Refresh";
            this.btnRefreshEIPMap.UseVisualStyleBackColor = true;
            this.btnRefreshEIPMap.Click += new System.EventHandler(this.btnRefreshEIPMap_Click);
            // 
            // btnWriteEIPMap
            // 
            this.btnWriteEIPMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteEIPMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteEIPMap.Location = new System.Drawing.Point(713, 446);
            this.btnWriteEIPMap.Name = "btnWriteEIPMap";
            this.btnWriteEIPMap.Size = new System.Drawing.Size(75, 23);
            this.btnWriteEIPMap.TabIndex = 6;
            this.btnWriteEIPMap.Text = "Write";
            this.btnWriteEIPMap.UseVisualStyleBackColor = true;
            this.btnWriteEIPMap.Click += new System.EventHandler(this.btnWriteEIPMap_Click);
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExportCSV.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportCSV.Location = new System.Drawing.Point(403, 446);
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.Size = new System.Drawing.Size(77, 23);
            this.btnExportCSV.TabIndex = 4;
            this.btnExportCSV.Text = "Export CSV";
            this.btnExportCSV.UseVisualStyleBackColor = true;
            this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
            // 
            // btnImportCSV
            // 
            this.btnImportCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnImportCSV.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportCSV.Location = new System.Drawing.Point(320, 446);
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.Size = new System.Drawing.Size(77, 23);
            this.btnImportCSV.TabIndex = 3;
            this.btnImportCSV.Text = "Import CSV";
            this.btnImportCSV.UseVisualStyleBackColor = true;
            this.btnImportCSV.Click += new System.EventHandler(this.btnImportCSV_Click);
            // 
            // openEIPFileDialog
            // 
            this.openEIPFileDialog.FileName = "openFileDialog1";
            // 
            // btnClearMap
            // 
            this.btnClearMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearMap.Location = new System.Drawing.Point(12, 446);
            this.btnClearMap.Name = "btnClearMap";
            this.btnClearMap.Size = new System.Drawing.Size(111, 23);
            this.btnClearMap.TabIndex = 2;
            this.btnClearMap.Text = "Clear Map";
            this.btnClearMap.UseVisualStyleBackColor = true;
            this.btnClearMap.Click += new System.EventHandler(this.btnClearMap_Click);
            // 
            // lblSparkplugMapInfo
            // 
            this.lblSparkplugMapInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSparkplugMapInfo.AutoSize = true;
            this.lblSparkplugMapInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSparkplugMapInfo.Location = new System.Drawing.Point(142, 423);
            this.lblSparkplugMapInfo.Name = "lblSparkplugMapInfo";
            this.lblSparkplugMapInfo.Size = new System.Drawing.Size(477, 15);
            this.lblSparkplugMapInfo.TabIndex = 7;
            this.lblSparkplugMapInfo.Text = "Modbus Addresses use Zero Based Addressing (Ex. Holding Register 40001 is entered as 0)";
            // 
            // btnAddressPicker
            // 
            this.btnAddressPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressPicker.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddressPicker.Location = new System.Drawing.Point(12, 417);
            this.btnAddressPicker.Name = "btnAddressPicker";
            this.btnAddressPicker.Size = new System.Drawing.Size(111, 23);
            this.btnAddressPicker.TabIndex = 1;
            this.btnAddressPicker.Text = "Address Picker";
            this.btnAddressPicker.UseVisualStyleBackColor = true;
            this.btnAddressPicker.Click += new System.EventHandler(this.btnAddressPicker_Click);
            // 
            // cbInstanceID
            // 
            this.cbInstanceID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInstanceID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbInstanceID.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInstanceID.FormattingEnabled = true;
            this.cbInstanceID.Items.AddRange(new object[] {
            "Instance 100  (0x64) - Read Modbus Data Block 1",
            "Instance 101  (0x65) - Read Modbus Data Block 2",
            "Instance 116  (0x74) - Write Modbus Data Block 1",
            "Instance 117  (0x75) - Write Modbus Data Block 2"});
            this.cbInstanceID.Location = new System.Drawing.Point(140, 9);
            this.cbInstanceID.Name = "cbInstanceID";
            this.cbInstanceID.Size = new System.Drawing.Size(317, 23);
            this.cbInstanceID.TabIndex = 8;
            this.cbInstanceID.DropDown += new System.EventHandler(this.cbInstanceID_DropDown);
            this.cbInstanceID.SelectedIndexChanged += new System.EventHandler(this.cbInstanceID_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "EtherNet/IP Assembly";
            // 
            // frmPATRIoT_EIPMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 481);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbInstanceID);
            this.Controls.Add(this.btnAddressPicker);
            this.Controls.Add(this.lblSparkplugMapInfo);
            this.Controls.Add(this.btnClearMap);
            this.Controls.Add(this.btnExportCSV);
            this.Controls.Add(this.btnImportCSV);
            this.Controls.Add(this.btnWriteEIPMap);
            this.Controls.Add(this.btnRefreshEIPMap);
            this.Controls.Add(this.dgvEIPMap);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPATRIoT_EIPMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EtherNet/IP Assembly Data Mappings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_EIPMap_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_EIPMap_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEIPMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnExportCSV;
        private System.Windows.Forms.Button btnImportCSV;
        private System.Windows.Forms.SaveFileDialog saveEIPFileDialog;
        private System.Windows.Forms.OpenFileDialog openEIPFileDialog;
        private System.Windows.Forms.Button btnClearMap;
        private System.Windows.Forms.Label lblSparkplugMapInfo;
        protected internal System.Windows.Forms.DataGridView dgvEIPMap;
        private System.Windows.Forms.Button btnAddressPicker;
        protected internal System.Windows.Forms.Button btnRefreshEIPMap;
        protected internal System.Windows.Forms.Button btnWriteEIPMap;
        private System.Windows.Forms.ComboBox cbInstanceID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Offset;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModbusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColRegisterType;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
    }
}
