namespace SyreMex
{
    partial class frmPATRIoT_ModbusTCPClientMap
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_ModbusTCPClientMap));
            this.dgvModbusClientMap = new System.Windows.Forms.DataGridView();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRegisterType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefreshModbusClient = new System.Windows.Forms.Button();
            this.btnWriteModbusClientMap = new System.Windows.Forms.Button();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.btnImportCSV = new System.Windows.Forms.Button();
            this.saveModbusClientFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openModbusClientFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnClearMap = new System.Windows.Forms.Button();
            this.lblSparkplugMapInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusClientMap)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvModbusClientMap
            // 
            this.dgvModbusClientMap.AllowUserToAddRows = false;
            this.dgvModbusClientMap.AllowUserToDeleteRows = false;
            this.dgvModbusClientMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvModbusClientMap.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvModbusClientMap.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvModbusClientMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvModbusClientMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModbusClientMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.dgvModbusClientMap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvModbusClientMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvModbusClientMap.Location = new System.Drawing.Point(12, 12);
            this.dgvModbusClientMap.Name = "dgvModbusClientMap";
            this.dgvModbusClientMap.RowHeadersWidth = 60;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvModbusClientMap.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvModbusClientMap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvModbusClientMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvModbusClientMap.Size = new System.Drawing.Size(776, 368);
            this.dgvModbusClientMap.TabIndex = 0;
            this.dgvModbusClientMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvModbusClientMap_CellValueChanged);
            this.dgvModbusClientMap.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvModbusClientMap_CurrentCellDirtyStateChanged);
            this.dgvModbusClientMap.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvModbusClientMap_DataError);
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
            // btnRefreshModbusClient
            // 
            this.btnRefreshModbusClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshModbusClient.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshModbusClient.Location = new System.Drawing.Point(632, 415);
            this.btnRefreshModbusClient.Name = "btnRefreshModbusClient";
            this.btnRefreshModbusClient.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshModbusClient.TabIndex = 5;
            this.btnRefreshModbusClient.Text = "Refresh";
            this.btnRefreshModbusClient.UseVisualStyleBackColor = true;
            this.btnRefreshModbusClient.Click += new System.EventHandler(this.btnRefreshModbusClient_Click);
            // 
            // btnWriteModbusClientMap
            // 
            this.btnWriteModbusClientMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteModbusClientMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteModbusClientMap.Location = new System.Drawing.Point(713, 415);
            this.btnWriteModbusClientMap.Name = "btnWriteModbusClientMap";
            this.btnWriteModbusClientMap.Size = new System.Drawing.Size(75, 23);
            this.btnWriteModbusClientMap.TabIndex = 6;
            this.btnWriteModbusClientMap.Text = "Write";
            this.btnWriteModbusClientMap.UseVisualStyleBackColor = true;
            this.btnWriteModbusClientMap.Click += new System.EventHandler(this.btnWriteModbusClientMap_Click);
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExportCSV.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportCSV.Location = new System.Drawing.Point(403, 415);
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
            this.btnImportCSV.Location = new System.Drawing.Point(320, 415);
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.Size = new System.Drawing.Size(77, 23);
            this.btnImportCSV.TabIndex = 3;
            this.btnImportCSV.Text = "Import CSV";
            this.btnImportCSV.UseVisualStyleBackColor = true;
            this.btnImportCSV.Click += new System.EventHandler(this.btnImportCSV_Click);
            // 
            // openModbusClientFileDialog
            // 
            this.openModbusClientFileDialog.FileName = "openFileDialog1";
            // 
            // btnClearMap
            // 
            this.btnClearMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearMap.Location = new System.Drawing.Point(12, 415);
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
            this.lblSparkplugMapInfo.Location = new System.Drawing.Point(142, 392);
            this.lblSparkplugMapInfo.Name = "lblSparkplugMapInfo";
            this.lblSparkplugMapInfo.Size = new System.Drawing.Size(477, 15);
            this.lblSparkplugMapInfo.TabIndex = 7;
            this.lblSparkplugMapInfo.Text = "Modbus Addresses use Zero Based Addressing (Ex. Holding Register 40001 is entered as 0)";
            // 
            // frmPATRIoT_ModbusTCPClientMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lblSparkplugMapInfo);
            this.Controls.Add(this.btnClearMap);
            this.Controls.Add(this.btnExportCSV);
            this.Controls.Add(this.btnImportCSV);
            this.Controls.Add(this.btnWriteModbusClientMap);
            this.Controls.Add(this.btnRefreshModbusClient);
            this.Controls.Add(this.dgvModbusClientMap);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPATRIoT_ModbusTCPClientMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Modbus TCP Client Polling List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_ModbusClientMap_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_ModbusClientMap_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusClientMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnExportCSV;
        private System.Windows.Forms.Button btnImportCSV;
        private System.Windows.Forms.SaveFileDialog saveModbusClientFileDialog;
        private System.Windows.Forms.OpenFileDialog openModbusClientFileDialog;
        private System.Windows.Forms.Button btnClearMap;
        private System.Windows.Forms.Label lblSparkplugMapInfo;
        protected internal System.Windows.Forms.DataGridView dgvModbusClientMap;
        protected internal System.Windows.Forms.Button btnRefreshModbusClient;
        protected internal System.Windows.Forms.Button btnWriteModbusClientMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModbusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColRegisterType;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
    }
}
