namespace SyreMex
{
    partial class frmPATRIoT_DOUT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_DOUT));
            this.doutbox = new System.Windows.Forms.DataGridView();
            this.ModbusIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DataTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConditionCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ThresholdCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FailStateCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbEnableDOUT = new System.Windows.Forms.CheckBox();
            this.btnClearTable = new System.Windows.Forms.Button();
            this.btnReadOutputs = new System.Windows.Forms.Button();
            this.btnWriteOutputs = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.doutbox)).BeginInit();
            this.SuspendLayout();
            // 
            // doutbox
            // 
            this.doutbox.AllowUserToAddRows = false;
            this.doutbox.AllowUserToDeleteRows = false;
            this.doutbox.AllowUserToResizeRows = false;
            this.doutbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.doutbox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.doutbox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ModbusIDCol,
            this.AddressCol,
            this.RegTypeCol,
            this.DataTypeCol,
            this.ValueCol,
            this.ConditionCol,
            this.ThresholdCol,
            this.FailStateCol});
            this.doutbox.Location = new System.Drawing.Point(12, 41);
            this.doutbox.Name = "doutbox";
            this.doutbox.RowHeadersWidth = 50;
            this.doutbox.Size = new System.Drawing.Size(776, 398);
            this.doutbox.TabIndex = 0;
            this.doutbox.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.doutbox_CellValueChanged);
            this.doutbox.CurrentCellDirtyStateChanged += new System.EventHandler(this.doutbox_CurrentCellDirtyStateChanged);
            this.doutbox.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.doutbox_DataError);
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
            // FailStateCol
            // 
            this.FailStateCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.FailStateCol.HeaderText = "Fail State";
            this.FailStateCol.Name = "FailStateCol";
            this.FailStateCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FailStateCol.Width = 75;
            // 
            // cbEnableDOUT
            // 
            this.cbEnableDOUT.AutoSize = true;
            this.cbEnableDOUT.Location = new System.Drawing.Point(12, 12);
            this.cbEnableDOUT.Name = "cbEnableDOUT";
            this.cbEnableDOUT.TabIndex = 1;
            this.cbEnableDOUT.Text = "Enable Digital Output Module";
            this.cbEnableDOUT.UseVisualStyleBackColor = false;
            this.cbEnableDOUT.CheckedChanged += new System.EventHandler(this.cbEnableDOUT_CheckedChanged);
            // 
            // btnClearTable
            // 
            this.btnClearTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearTable.Location = new System.Drawing.Point(12, 445);
            this.btnClearTable.Name = "btnClearTable";
            this.btnClearTable.Size = new System.Drawing.Size(100, 23);
            this.btnClearTable.TabIndex = 2;
            this.btnClearTable.Text = "Clear Table";
            this.btnClearTable.UseVisualStyleBackColor = true;
            this.btnClearTable.Click += new System.EventHandler(this.btnClearTable_Click);
            // 
            // btnReadOutputs
            // 
            this.btnReadOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadOutputs.Location = new System.Drawing.Point(582, 445);
            this.btnReadOutputs.Name = "btnReadOutputs";
            this.btnReadOutputs.Size = new System.Drawing.Size(100, 23);
            this.btnReadOutputs.TabIndex = 3;
            this.btnReadOutputs.Text = "Read DOUT";
            this.btnReadOutputs.UseVisualStyleBackColor = true;
            this.btnReadOutputs.Click += new System.EventHandler(this.btnReadOutputs_Click);
            // 
            // btnWriteOutputs
            // 
            this.btnWriteOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteOutputs.Location = new System.Drawing.Point(688, 445);
            this.btnWriteOutputs.Name = "btnWriteOutputs";
            this.btnWriteOutputs.Size = new System.Drawing.Size(100, 23);
            this.btnWriteOutputs.TabIndex = 4;
            this.btnWriteOutputs.Text = "Write DOUT";
            this.btnWriteOutputs.UseVisualStyleBackColor = true;
            this.btnWriteOutputs.Click += new System.EventHandler(this.btnWriteOutputs_Click);
            // 
            // frmPATRIoT_DOUT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.btnWriteOutputs);
            this.Controls.Add(this.btnReadOutputs);
            this.Controls.Add(this.btnClearTable);
            this.Controls.Add(this.cbEnableDOUT);
            this.Controls.Add(this.doutbox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPATRIoT_DOUT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Digital Output Module";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_DOUT_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_DOUT_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.doutbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.DataGridView doutbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModbusIDCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddressCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn RegTypeCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn DataTypeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn ConditionCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThresholdCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn FailStateCol;
        private System.Windows.Forms.CheckBox cbEnableDOUT;
        private System.Windows.Forms.Button btnClearTable;
        private System.Windows.Forms.Button btnReadOutputs;
        private System.Windows.Forms.Button btnWriteOutputs;
    }
}
