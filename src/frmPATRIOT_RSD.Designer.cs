namespace SyreMex
{
    partial class frmPATRIOT_RSD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIOT_RSD));
            this.rsdbox = new System.Windows.Forms.DataGridView();
            this.ModbusIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DataTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConditionCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ThresholdCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReadingsCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RelayModbusIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RelayCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbEnableRSD = new System.Windows.Forms.CheckBox();
            this.cbFailsafe = new System.Windows.Forms.CheckBox();
            this.cbLatch = new System.Windows.Forms.CheckBox();
            this.btnClearTable = new System.Windows.Forms.Button();
            this.btnReadRSD = new System.Windows.Forms.Button();
            this.btnWriteRSD = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.rsdbox)).BeginInit();
            this.SuspendLayout();
            // 
            // rsdbox
            // 
            this.rsdbox.AllowUserToAddRows = false;
            this.rsdbox.AllowUserToDeleteRows = false;
            this.rsdbox.AllowUserToResizeRows = false;
            this.rsdbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rsdbox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rsdbox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ModbusIDCol,
            this.AddressCol,
            this.RegTypeCol,
            this.DataTypeCol,
            this.ValueCol,
            this.ConditionCol,
            this.ThresholdCol,
            this.ReadingsCol,
            this.RelayModbusIDCol,
            this.RelayCol});
            this.rsdbox.Location = new System.Drawing.Point(12, 41);
            this.rsdbox.Name = "rsdbox";
            this.rsdbox.RowHeadersWidth = 50;
            this.rsdbox.Size = new System.Drawing.Size(946, 398);
            this.rsdbox.TabIndex = 0;
            this.rsdbox.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.rsdbox_CellValueChanged);
            this.rsdbox.CurrentCellDirtyStateChanged += new System.EventHandler(this.rsdbox_CurrentCellDirtyStateChanged);
            this.rsdbox.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.rsdbox_DataError);
            // 
            // ModbusIDCol
            // 
            this.ModbusIDCol.HeaderText = "Modbus ID";
            this.ModbusIDCol.Name = "ModbusIDCol";
            this.ModbusIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ModbusIDCol.Width = 65;
            // 
            // AddressCol
            // 
            this.AddressCol.HeaderText = "Register Address";
            this.AddressCol.Name = "AddressCol";
            this.AddressCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AddressCol.Width = 75;
            // 
            // RegTypeCol
            // 
            this.RegTypeCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.RegTypeCol.HeaderText = "Register Type";
            this.RegTypeCol.Name = "RegTypeCol";
            this.RegTypeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RegTypeCol.Width = 150;
            // 
            // DataTypeCol
            // 
            this.DataTypeCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.DataTypeCol.HeaderText = "Data Type";
            this.DataTypeCol.Name = "DataTypeCol";
            this.DataTypeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataTypeCol.Width = 130;
            // 
            // ValueCol
            // 
            this.ValueCol.HeaderText = "Register Value";
            this.ValueCol.Name = "ValueCol";
            this.ValueCol.ReadOnly = true;
            this.ValueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ValueCol.Width = 80;
            // 
            // ConditionCol
            // 
            this.ConditionCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ConditionCol.HeaderText = "Condition";
            this.ConditionCol.Name = "ConditionCol";
            this.ConditionCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ConditionCol.Width = 70;
            // 
            // ThresholdCol
            // 
            this.ThresholdCol.HeaderText = "Threshold";
            this.ThresholdCol.Name = "ThresholdCol";
            this.ThresholdCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ThresholdCol.Width = 75;
            // 
            // ReadingsCol
            // 
            this.ReadingsCol.HeaderText = "Readings";
            this.ReadingsCol.Name = "ReadingsCol";
            this.ReadingsCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReadingsCol.Width = 65;
            // 
            // RelayModbusIDCol
            // 
            this.RelayModbusIDCol.HeaderText = "Relay Modbus ID";
            this.RelayModbusIDCol.Name = "RelayModbusIDCol";
            this.RelayModbusIDCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RelayModbusIDCol.Width = 70;
            // 
            // RelayCol
            // 
            this.RelayCol.HeaderText = "Relay";
            this.RelayCol.Name = "RelayCol";
            this.RelayCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RelayCol.Width = 55;
            // 
            // cbEnableRSD
            // 
            this.cbEnableRSD.AutoSize = true;
            this.cbEnableRSD.Location = new System.Drawing.Point(12, 12);
            this.cbEnableRSD.Name = "cbEnableRSD";
            this.cbEnableRSD.TabIndex = 1;
            this.cbEnableRSD.Text = "Enable Remote Shutdown";
            this.cbEnableRSD.UseVisualStyleBackColor = false;
            this.cbEnableRSD.CheckedChanged += new System.EventHandler(this.flag_CheckedChanged);
            // 
            // cbFailsafe
            // 
            this.cbFailsafe.AutoSize = true;
            this.cbFailsafe.Location = new System.Drawing.Point(200, 12);
            this.cbFailsafe.Name = "cbFailsafe";
            this.cbFailsafe.TabIndex = 2;
            this.cbFailsafe.Text = "Failsafe De-Energize";
            this.cbFailsafe.UseVisualStyleBackColor = false;
            this.cbFailsafe.CheckedChanged += new System.EventHandler(this.flag_CheckedChanged);
            // 
            // cbLatch
            // 
            this.cbLatch.AutoSize = true;
            this.cbLatch.Location = new System.Drawing.Point(370, 12);
            this.cbLatch.Name = "cbLatch";
            this.cbLatch.TabIndex = 3;
            this.cbLatch.Text = "Latch De-Energize";
            this.cbLatch.UseVisualStyleBackColor = false;
            this.cbLatch.CheckedChanged += new System.EventHandler(this.flag_CheckedChanged);
            // 
            // btnClearTable
            // 
            this.btnClearTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearTable.Location = new System.Drawing.Point(12, 445);
            this.btnClearTable.Name = "btnClearTable";
            this.btnClearTable.Size = new System.Drawing.Size(100, 23);
            this.btnClearTable.TabIndex = 4;
            this.btnClearTable.Text = "Clear Table";
            this.btnClearTable.UseVisualStyleBackColor = true;
            this.btnClearTable.Click += new System.EventHandler(this.btnClearTable_Click);
            // 
            // btnReadRSD
            // 
            this.btnReadRSD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadRSD.Location = new System.Drawing.Point(752, 445);
            this.btnReadRSD.Name = "btnReadRSD";
            this.btnReadRSD.Size = new System.Drawing.Size(100, 23);
            this.btnReadRSD.TabIndex = 5;
            this.btnReadRSD.Text = "Read RSD";
            this.btnReadRSD.UseVisualStyleBackColor = true;
            this.btnReadRSD.Click += new System.EventHandler(this.btnReadRSD_Click);
            // 
            // btnWriteRSD
            // 
            this.btnWriteRSD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteRSD.Location = new System.Drawing.Point(858, 445);
            this.btnWriteRSD.Name = "btnWriteRSD";
            this.btnWriteRSD.Size = new System.Drawing.Size(100, 23);
            this.btnWriteRSD.TabIndex = 6;
            this.btnWriteRSD.Text = "Write RSD";
            this.btnWriteRSD.UseVisualStyleBackColor = true;
            this.btnWriteRSD.Click += new System.EventHandler(this.btnWriteRSD_Click);
            // 
            // frmPATRIOT_RSD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 480);
            this.Controls.Add(this.btnWriteRSD);
            this.Controls.Add(this.btnReadRSD);
            this.Controls.Add(this.btnClearTable);
            this.Controls.Add(this.cbLatch);
            this.Controls.Add(this.cbFailsafe);
            this.Controls.Add(this.cbEnableRSD);
            this.Controls.Add(this.rsdbox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPATRIOT_RSD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Remote Shutdown";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIOT_RSD_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIOT_RSD_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.rsdbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.DataGridView rsdbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModbusIDCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddressCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn RegTypeCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn DataTypeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn ConditionCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThresholdCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReadingsCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn RelayModbusIDCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn RelayCol;
        private System.Windows.Forms.CheckBox cbEnableRSD;
        private System.Windows.Forms.CheckBox cbFailsafe;
        private System.Windows.Forms.CheckBox cbLatch;
        private System.Windows.Forms.Button btnClearTable;
        private System.Windows.Forms.Button btnReadRSD;
        private System.Windows.Forms.Button btnWriteRSD;
    }
}
