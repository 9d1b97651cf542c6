namespace SyreMex
{
    partial class frmPATRIoT_SparkplugMap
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_SparkplugMap));
            this.dgvSparkplugMap = new System.Windows.Forms.DataGridView();
            this.ColTagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRegisterType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefreshMetrics = new System.Windows.Forms.Button();
            this.btnUpdateMetrics = new System.Windows.Forms.Button();
            this.btnWriteSparkplugMap = new System.Windows.Forms.Button();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.btnImportCSV = new System.Windows.Forms.Button();
            this.saveSparkplugFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openSparkplugFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnClearMap = new System.Windows.Forms.Button();
            this.lblSparkplugMapInfo = new System.Windows.Forms.Label();
            this.btnAddressPicker = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSparkplugMap)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSparkplugMap
            // 
            this.dgvSparkplugMap.AllowUserToAddRows = false;
            this.dgvSparkplugMap.AllowUserToDeleteRows = false;
            this.dgvSparkplugMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSparkplugMap.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvSparkplugMap.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSparkplugMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSparkplugMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSparkplugMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColTagName,
            this.ColModbusID,
            this.ColAddress,
            this.ColRegisterType,
            this.ColDataType,
            this.ColValue,
            this.ColUnit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSparkplugMap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSparkplugMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvSparkplugMap.Location = new System.Drawing.Point(12, 12);
            this.dgvSparkplugMap.Name = "dgvSparkplugMap";
            this.dgvSparkplugMap.RowHeadersWidth = 60;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvSparkplugMap.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSparkplugMap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSparkplugMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSparkplugMap.Size = new System.Drawing.Size(776, 368);
            this.dgvSparkplugMap.TabIndex = 0;
            this.dgvSparkplugMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSparkplugMap_CellValueChanged);
            this.dgvSparkplugMap.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSparkplugMap_CurrentCellDirtyStateChanged);
            this.dgvSparkplugMap.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSparkplugMap_DataError);
            // 
            // ColTagName
            // 
            this.ColTagName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColTagName.FillWeight = 120F;
            this.ColTagName.HeaderText = "Tag Name";
            this.ColTagName.Name = "ColTagName";
            this.ColTagName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.ColDataType.DropDownWidth = 150;
            this.ColDataType.FillWeight = 80F;
            this.ColDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColDataType.HeaderText = "Datatype";
            this.ColDataType.Name = "ColDataType";
            this.ColDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue.FillWeight = 70F;
            this.ColValue.HeaderText = "Value";
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColUnit
            // 
            this.ColUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColUnit.FillWeight = 70F;
            this.ColUnit.HeaderText = "Unit";
            this.ColUnit.Name = "ColUnit";
            this.ColUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnRefreshMetrics
            // 
            this.btnRefreshMetrics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshMetrics.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnRefreshMetrics.Location = new System.Drawing.Point(632, 415);
            this.btnRefreshMetrics.Name = "btnRefreshMetrics";
            this.btnRefreshMetrics.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshMetrics.TabIndex = 6;
            this.btnRefreshMetrics.Text = "Refresh";
            this.btnRefreshMetrics.UseVisualStyleBackColor = true;
            this.btnRefreshMetrics.Click += new System.EventHandler(this.btnRefreshMetrics_Click);
            // 
            // btnUpdateMetrics
            // 
            this.btnUpdateMetrics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateMetrics.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnUpdateMetrics.Location = new System.Drawing.Point(632, 386);
            this.btnUpdateMetrics.Name = "btnUpdateMetrics";
            this.btnUpdateMetrics.Size = new System.Drawing.Size(156, 23);
            this.btnUpdateMetrics.TabIndex = 5;
            this.btnUpdateMetrics.Text = "Update Current Values";
            this.btnUpdateMetrics.UseVisualStyleBackColor = true;
            this.btnUpdateMetrics.Click += new System.EventHandler(this.btnUpdateMetrics_Click);
            // 
            // btnWriteSparkplugMap
            // 
            this.btnWriteSparkplugMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteSparkplugMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnWriteSparkplugMap.Location = new System.Drawing.Point(713, 415);
            this.btnWriteSparkplugMap.Name = "btnWriteSparkplugMap";
            this.btnWriteSparkplugMap.Size = new System.Drawing.Size(75, 23);
            this.btnWriteSparkplugMap.TabIndex = 7;
            this.btnWriteSparkplugMap.Text = "Write";
            this.btnWriteSparkplugMap.UseVisualStyleBackColor = true;
            this.btnWriteSparkplugMap.Click += new System.EventHandler(this.btnWriteSparkplugMap_Click);
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExportCSV.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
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
            this.btnImportCSV.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnImportCSV.Location = new System.Drawing.Point(320, 415);
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.Size = new System.Drawing.Size(77, 23);
            this.btnImportCSV.TabIndex = 3;
            this.btnImportCSV.Text = "Import CSV";
            this.btnImportCSV.UseVisualStyleBackColor = true;
            this.btnImportCSV.Click += new System.EventHandler(this.btnImportCSV_Click);
            // 
            // openSparkplugFileDialog
            // 
            this.openSparkplugFileDialog.FileName = "openFileDialog1";
            // 
            // btnClearMap
            // 
            this.btnClearMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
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
            this.lblSparkplugMapInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSparkplugMapInfo.Location = new System.Drawing.Point(142, 392);
            this.lblSparkplugMapInfo.Name = "lblSparkplugMapInfo";
            this.lblSparkplugMapInfo.Size = new System.Drawing.Size(477, 15);
            this.lblSparkplugMapInfo.TabIndex = 7;
            this.lblSparkplugMapInfo.Text = "Modbus Addresses use Zero Based Addressing (Ex. Holding Register 40001 is entered" +
    " as 0)";
            // 
            // btnAddressPicker
            // 
            this.btnAddressPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressPicker.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddressPicker.Location = new System.Drawing.Point(12, 386);
            this.btnAddressPicker.Name = "btnAddressPicker";
            this.btnAddressPicker.Size = new System.Drawing.Size(111, 23);
            this.btnAddressPicker.TabIndex = 1;
            this.btnAddressPicker.Text = "Address Picker";
            this.btnAddressPicker.UseVisualStyleBackColor = true;
            this.btnAddressPicker.Click += new System.EventHandler(this.btnAddressPicker_Click);
            // 
            // frmPATRIoT_SparkplugMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnAddressPicker);
            this.Controls.Add(this.lblSparkplugMapInfo);
            this.Controls.Add(this.btnClearMap);
            this.Controls.Add(this.btnExportCSV);
            this.Controls.Add(this.btnImportCSV);
            this.Controls.Add(this.btnWriteSparkplugMap);
            this.Controls.Add(this.btnUpdateMetrics);
            this.Controls.Add(this.btnRefreshMetrics);
            this.Controls.Add(this.dgvSparkplugMap);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPATRIoT_SparkplugMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sparkplug Map";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_SparkplugMap_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_SparkplugMap_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSparkplugMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected internal System.Windows.Forms.DataGridView dgvSparkplugMap;
        protected internal System.Windows.Forms.Button btnRefreshMetrics;
        private System.Windows.Forms.SaveFileDialog saveSparkplugFileDialog;
        private System.Windows.Forms.OpenFileDialog openSparkplugFileDialog;
        private System.Windows.Forms.Button btnExportCSV;
        private System.Windows.Forms.Button btnImportCSV;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModbusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColRegisterType;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUnit;
        private System.Windows.Forms.Button btnClearMap;
        protected internal System.Windows.Forms.Button btnUpdateMetrics;
        protected internal System.Windows.Forms.Button btnWriteSparkplugMap;
        private System.Windows.Forms.Label lblSparkplugMapInfo;
        private System.Windows.Forms.Button btnAddressPicker;
    }
}
