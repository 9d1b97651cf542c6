namespace SyreMex
{
    partial class frmRadioStatsConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRadioStatsConfig));
            this.chkRadioStatsEnable = new System.Windows.Forms.CheckBox();
            this.lblRadioStatsInterval = new System.Windows.Forms.Label();
            this.tbRadioStatsInterval = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkRadioStatsEnable
            // 
            this.chkRadioStatsEnable.AutoSize = true;
            this.chkRadioStatsEnable.Location = new System.Drawing.Point(12, 12);
            this.chkRadioStatsEnable.Name = "chkRadioStatsEnable";
            this.chkRadioStatsEnable.Size = new System.Drawing.Size(160, 19);
            this.chkRadioStatsEnable.TabIndex = 0;
            this.chkRadioStatsEnable.Text = "Send radio statistics";
            this.chkRadioStatsEnable.UseVisualStyleBackColor = true;
            // 
            // lblRadioStatsInterval
            // 
            this.lblRadioStatsInterval.AutoSize = true;
            this.lblRadioStatsInterval.Location = new System.Drawing.Point(12, 43);
            this.lblRadioStatsInterval.Name = "lblRadioStatsInterval";
            this.lblRadioStatsInterval.Size = new System.Drawing.Size(130, 15);
            this.lblRadioStatsInterval.TabIndex = 1;
            this.lblRadioStatsInterval.Text = "Interval (1 to 24 hours):";
            // 
            // tbRadioStatsInterval
            // 
            this.tbRadioStatsInterval.Location = new System.Drawing.Point(160, 40);
            this.tbRadioStatsInterval.Name = "tbRadioStatsInterval";
            this.tbRadioStatsInterval.Size = new System.Drawing.Size(60, 23);
            this.tbRadioStatsInterval.TabIndex = 2;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(64, 75);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 25);
            this.btnRead.TabIndex = 3;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(145, 75);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 25);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 108);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(208, 20);
            this.lblStatus.TabIndex = 5;
            // 
            // frmRadioStatsConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(234, 137);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.tbRadioStatsInterval);
            this.Controls.Add(this.lblRadioStatsInterval);
            this.Controls.Add(this.chkRadioStatsEnable);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRadioStatsConfig";
            this.Text = "Radio Stats";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRadioStatsConfig_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.CheckBox chkRadioStatsEnable;
        private System.Windows.Forms.Label lblRadioStatsInterval;
        public System.Windows.Forms.TextBox tbRadioStatsInterval;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblStatus;
    }
}
