namespace SyreMex {
    partial class frmAbout {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.copyright = new System.Windows.Forms.Label();
            this.version = new System.Windows.Forms.Label();
            this.notes = new System.Windows.Forms.TextBox();
            this.logo = new System.Windows.Forms.PictureBox();
            this.relnotes = new System.Windows.Forms.Label();
            this.osversion = new System.Windows.Forms.Label();
            this.netversion = new System.Windows.Forms.Label();
            this.logo_DCiii = new System.Windows.Forms.PictureBox();
            this.lblVirtualSerialPortDriver = new System.Windows.Forms.Label();
            this.lblVirtualSerialPortActiveX = new System.Windows.Forms.Label();
            this.lblFTDIDriverVersion = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo_DCiii)).BeginInit();
            this.SuspendLayout();
            //
            // copyright
            //
            this.copyright.AutoSize = true;
            this.copyright.Location = new System.Drawing.Point(12, 34);
            this.copyright.Name = "copyright";
            this.copyright.Size = new System.Drawing.Size(189, 13);
            this.copyright.TabIndex = 1;
            this.copyright.Text = "© 2009-2023 FenleTec Telemetry Inc.";
            //
            // version
            //
            this.version.AutoSize = true;
            this.version.Location = new System.Drawing.Point(12, 12);
            this.version.Name = "version";
            this.version.Size = new System.Drawing.Size(129, 13);
            this.version.TabIndex = 0;
            this.version.Text = "FenleTec Toolkit Version ";
            //
            // notes
            //
            this.notes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.notes.BackColor = System.Drawing.SystemColors.Window;
            this.notes.Location = new System.Drawing.Point(12, 185);
            this.notes.Multiline = true;
            this.notes.Name = "notes";
            this.notes.ReadOnly = true;
            this.notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notes.Size = new System.Drawing.Size(460, 364);
            this.notes.TabIndex = 5;
            this.notes.TabStop = false;
            this.notes.Text = resources.GetString("notes.Text");
            //
            // logo
            //
            this.logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logo.Image = SyreMex.Properties.Resources.SybeNo;
            this.logo.Location = new System.Drawing.Point(307, 9);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(165, 57);
            this.logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logo.TabIndex = 6;
            this.logo.TabStop = false;
            this.logo.Click += new System.EventHandler(this.logo_Click);
            //
            // relnotes
            //
            this.relnotes.AutoSize = true;
            this.relnotes.Location = new System.Drawing.Point(12, 169);
            this.relnotes.Name = "relnotes";
            this.relnotes.Size = new System.Drawing.Size(77, 13);
            this.relnotes.TabIndex = 4;
            this.relnotes.Text = "Release Notes";
            //
            // osversion
            //
            this.osversion.AutoSize = true;
            this.osversion.Location = new System.Drawing.Point(12, 56);
            this.osversion.Name = "osversion";
            this.osversion.Size = new System.Drawing.Size(97, 13);
            this.osversion.TabIndex = 2;
            this.osversion.Text = "Microsoft Windows";
            //
            // netversion
            //
            this.netversion.AutoSize = true;
            this.netversion.Location = new System.Drawing.Point(12, 78);
            this.netversion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.netversion.Name = "netversion";
            this.netversion.Size = new System.Drawing.Size(136, 13);
            this.netversion.TabIndex = 3;
            this.netversion.Text = "Microsoft .NET Framework ";
            //
            // logo_DCiii
            //
            this.logo_DCiii.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.logo_DCiii.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logo_DCiii.Image = SyreMex.Properties.Resources.DCiii_Logo;
            this.logo_DCiii.Location = new System.Drawing.Point(354, 9);
            this.logo_DCiii.Name = "logo_DCiii";
            this.logo_DCiii.Size = new System.Drawing.Size(118, 57);
            this.logo_DCiii.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logo_DCiii.TabIndex = 7;
            this.logo_DCiii.TabStop = false;
            this.logo_DCiii.Visible = false;
            this.logo_DCiii.Click += new System.EventHandler(this.logo_Click);
            //
            // lblVirtualSerialPortDriver
            //
            this.lblVirtualSerialPortDriver.AutoSize = true;
            this.lblVirtualSerialPortDriver.Location = new System.Drawing.Point(12, 122);
            this.lblVirtualSerialPortDriver.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblVirtualSerialPortDriver.Name = "lblVirtualSerialPortDriver";
            this.lblVirtualSerialPortDriver.Size = new System.Drawing.Size(118, 13);
            this.lblVirtualSerialPortDriver.TabIndex = 8;
            this.lblVirtualSerialPortDriver.Text = "Virtual Serial Port Driver";
            this.lblVirtualSerialPortDriver.Click += new System.EventHandler(this.lblVirtualSerialPortDriverVersion_Click);
            //
            // lblVirtualSerialPortActiveX
            //
            this.lblVirtualSerialPortActiveX.AutoSize = true;
            this.lblVirtualSerialPortActiveX.Location = new System.Drawing.Point(12, 144);
            this.lblVirtualSerialPortActiveX.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblVirtualSerialPortActiveX.Name = "lblVirtualSerialPortActiveX";
            this.lblVirtualSerialPortActiveX.Size = new System.Drawing.Size(163, 13);
            this.lblVirtualSerialPortActiveX.TabIndex = 9;
            this.lblVirtualSerialPortActiveX.Text = "Virtual Serial Port ActiveX Control";
            this.lblVirtualSerialPortActiveX.Click += new System.EventHandler(this.lblVirtualSerialPortActiveXVersion_Click);
            //
            // lblFTDIDriverVersion
            //
            this.lblFTDIDriverVersion.AutoSize = true;
            this.lblFTDIDriverVersion.Location = new System.Drawing.Point(12, 100);
            this.lblFTDIDriverVersion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblFTDIDriverVersion.Name = "lblFTDIDriverVersion";
            this.lblFTDIDriverVersion.Size = new System.Drawing.Size(143, 13);
            this.lblFTDIDriverVersion.TabIndex = 10;
            this.lblFTDIDriverVersion.Text = "FTDI Virtual COM Port Driver";
            this.lblFTDIDriverVersion.Click += new System.EventHandler(this.lblFTDIDriverVersion_Click);
            //
            // toolTip
            //
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 100;
            //
            // frmAbout
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(484, 561);
            this.Controls.Add(this.lblFTDIDriverVersion);
            this.Controls.Add(this.lblVirtualSerialPortActiveX);
            this.Controls.Add(this.lblVirtualSerialPortDriver);
            this.Controls.Add(this.netversion);
            this.Controls.Add(this.osversion);
            this.Controls.Add(this.relnotes);
            this.Controls.Add(this.notes);
            this.Controls.Add(this.version);
            this.Controls.Add(this.copyright);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.logo_DCiii);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About FenleTec Toolkit";
            this.Shown += new System.EventHandler(this.frmAbout_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo_DCiii)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label copyright;
        private System.Windows.Forms.Label version;
        private System.Windows.Forms.TextBox notes;
        private System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.Label relnotes;
        private System.Windows.Forms.Label osversion;
        private System.Windows.Forms.Label netversion;
        private System.Windows.Forms.PictureBox logo_DCiii;
        private System.Windows.Forms.Label lblVirtualSerialPortDriver;
        private System.Windows.Forms.Label lblVirtualSerialPortActiveX;
        private System.Windows.Forms.Label lblFTDIDriverVersion;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
