namespace SyreMex
{
    partial class frmPATRIoT_Contract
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_Contract));
            this.tbContractHour = new System.Windows.Forms.MaskedTextBox();
            this.tbContractMinute = new System.Windows.Forms.MaskedTextBox();
            this.lblContractModeHour = new System.Windows.Forms.Label();
            this.lblContractModeMinute = new System.Windows.Forms.Label();
            this.btnApplyContract = new System.Windows.Forms.Button();
            this.btnRefreshContract = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbContractHour
            // 
            this.tbContractHour.Location = new System.Drawing.Point(188, 7);
            this.tbContractHour.Mask = "00";
            this.tbContractHour.Name = "tbContractHour";
            this.tbContractHour.Size = new System.Drawing.Size(24, 20);
            this.tbContractHour.TabIndex = 39;
            this.tbContractHour.Text = "00";
            this.tbContractHour.TextChanged += new System.EventHandler(this.tbContractHour_TextChanged);
            // 
            // tbContractMinute
            // 
            this.tbContractMinute.Location = new System.Drawing.Point(188, 33);
            this.tbContractMinute.Mask = "00";
            this.tbContractMinute.Name = "tbContractMinute";
            this.tbContractMinute.Size = new System.Drawing.Size(24, 20);
            this.tbContractMinute.TabIndex = 40;
            this.tbContractMinute.Text = "00";
            this.tbContractMinute.TextChanged += new System.EventHandler(this.tbContractMinute_TextChanged);
            // 
            // lblContractModeHour
            // 
            this.lblContractModeHour.AutoSize = true;
            this.lblContractModeHour.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContractModeHour.Location = new System.Drawing.Point(12, 9);
            this.lblContractModeHour.Name = "lblContractModeHour";
            this.lblContractModeHour.Size = new System.Drawing.Size(67, 15);
            this.lblContractModeHour.TabIndex = 41;
            this.lblContractModeHour.Text = "Hour (UTC)";
            // 
            // lblContractModeMinute
            // 
            this.lblContractModeMinute.AutoSize = true;
            this.lblContractModeMinute.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContractModeMinute.Location = new System.Drawing.Point(12, 35);
            this.lblContractModeMinute.Name = "lblContractModeMinute";
            this.lblContractModeMinute.Size = new System.Drawing.Size(78, 15);
            this.lblContractModeMinute.TabIndex = 42;
            this.lblContractModeMinute.Text = "Minute (UTC)";
            // 
            // btnApplyContract
            // 
            this.btnApplyContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyContract.Location = new System.Drawing.Point(112, 59);
            this.btnApplyContract.Name = "btnApplyContract";
            this.btnApplyContract.Size = new System.Drawing.Size(100, 23);
            this.btnApplyContract.TabIndex = 44;
            this.btnApplyContract.Text = "Apply";
            this.btnApplyContract.UseVisualStyleBackColor = true;
            this.btnApplyContract.Click += new System.EventHandler(this.btnApplyContract_Click);
            // 
            // btnRefreshContract
            // 
            this.btnRefreshContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshContract.Location = new System.Drawing.Point(6, 59);
            this.btnRefreshContract.Name = "btnRefreshContract";
            this.btnRefreshContract.Size = new System.Drawing.Size(100, 23);
            this.btnRefreshContract.TabIndex = 43;
            this.btnRefreshContract.Text = "Refresh";
            this.btnRefreshContract.UseVisualStyleBackColor = true;
            this.btnRefreshContract.Click += new System.EventHandler(this.btnRefreshContract_Click);
            // 
            // frmPATRIoT_Contract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 89);
            this.Controls.Add(this.btnApplyContract);
            this.Controls.Add(this.btnRefreshContract);
            this.Controls.Add(this.lblContractModeMinute);
            this.Controls.Add(this.lblContractModeHour);
            this.Controls.Add(this.tbContractMinute);
            this.Controls.Add(this.tbContractHour);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPATRIoT_Contract";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Contract";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_Contract_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_Contract_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.MaskedTextBox tbContractHour;
        private System.Windows.Forms.MaskedTextBox tbContractMinute;
        private System.Windows.Forms.Label lblContractModeHour;
        private System.Windows.Forms.Label lblContractModeMinute;
        private System.Windows.Forms.Button btnApplyContract;
        private System.Windows.Forms.Button btnRefreshContract;
    }
}
