namespace SyreMex
{
    partial class frmPATRIoT_Certificates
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
            this.certGrid = new System.Windows.Forms.DataGridView();
            this.colTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTag = new System.Windows.Forms.Label();
            this.comboTag = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnErase = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openCertificateDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.certGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // certGrid
            // 
            this.certGrid.AllowUserToAddRows = false;
            this.certGrid.AllowUserToDeleteRows = false;
            this.certGrid.AllowUserToResizeRows = false;
            this.certGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.certGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTag,
            this.colCA,
            this.colCert,
            this.colKey});
            this.certGrid.Location = new System.Drawing.Point(12, 12);
            this.certGrid.Name = "certGrid";
            this.certGrid.ReadOnly = true;
            this.certGrid.RowHeadersVisible = false;
            this.certGrid.Size = new System.Drawing.Size(460, 140);
            this.certGrid.TabIndex = 0;
            // 
            // colTag
            // 
            this.colTag.HeaderText = "Security Tag";
            this.colTag.Name = "colTag";
            this.colTag.ReadOnly = true;
            this.colTag.Width = 115;
            // 
            // colCA
            // 
            this.colCA.HeaderText = "CA Certificate";
            this.colCA.Name = "colCA";
            this.colCA.ReadOnly = true;
            this.colCA.Width = 110;
            // 
            // colCert
            // 
            this.colCert.HeaderText = "Client Certificate";
            this.colCert.Name = "colCert";
            this.colCert.ReadOnly = true;
            this.colCert.Width = 110;
            // 
            // colKey
            // 
            this.colKey.HeaderText = "Private Key";
            this.colKey.Name = "colKey";
            this.colKey.ReadOnly = true;
            this.colKey.Width = 110;
            // 
            // lblTag
            // 
            this.lblTag.AutoSize = true;
            this.lblTag.Location = new System.Drawing.Point(12, 165);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(68, 13);
            this.lblTag.TabIndex = 1;
            this.lblTag.Text = "Security Tag";
            // 
            // comboTag
            // 
            this.comboTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTag.Location = new System.Drawing.Point(95, 162);
            this.comboTag.Name = "comboTag";
            this.comboTag.Size = new System.Drawing.Size(140, 21);
            this.comboTag.TabIndex = 2;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(245, 165);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "Type";
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.Items.AddRange(new object[] {
            "CA Certificate",
            "Client Certificate",
            "Private Key"});
            this.comboType.Location = new System.Drawing.Point(282, 162);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(190, 21);
            this.comboType.TabIndex = 4;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(12, 196);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(100, 23);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "Load File...";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnErase
            // 
            this.btnErase.Location = new System.Drawing.Point(118, 196);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(100, 23);
            this.btnErase.TabIndex = 6;
            this.btnErase.Text = "Erase";
            this.btnErase.UseVisualStyleBackColor = true;
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(266, 196);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 23);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(372, 196);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // openCertificateDialog
            // 
            this.openCertificateDialog.Filter = "PEM files (*.pem;*.crt;*.key)|*.pem;*.crt;*.key|All files (*.*)|*.*";
            this.openCertificateDialog.Title = "Load Certificate or Key";
            // 
            // frmPATRIoT_Certificates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 231);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnErase);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.comboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.comboTag);
            this.Controls.Add(this.lblTag);
            this.Controls.Add(this.certGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPATRIoT_Certificates";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TLS Certificates";
            this.VisibleChanged += new System.EventHandler(this.frmPATRIoT_Certificates_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.certGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.DataGridView certGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCert;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKey;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.ComboBox comboTag;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox comboType;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnErase;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog openCertificateDialog;
    }
}
