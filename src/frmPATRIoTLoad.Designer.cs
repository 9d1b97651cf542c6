using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmPATRIoTLoad
    {
        private IContainer components = null;
        private OpenFileDialog openGWFileDialog;
        private Label lblgwloadfile;
        private TextBox gwloadfile;
        private Button btnopenGWfile;
        private ProgressBar gwloadprogress;
        private Label gwloadstatus;
        private Button btnstartGWLoad;
        private Label lblprogress;
        private TextBox tbReleaseNotes;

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
            this.openGWFileDialog = new OpenFileDialog();
            this.lblgwloadfile = new Label();
            this.gwloadfile = new TextBox();
            this.btnopenGWfile = new Button();
            this.gwloadprogress = new ProgressBar();
            this.gwloadstatus = new Label();
            this.btnstartGWLoad = new Button();
            this.lblprogress = new Label();
            this.tbReleaseNotes = new TextBox();
            this.SuspendLayout();
            // 
            // openGWFileDialog
            // 
            this.openGWFileDialog.DefaultExt = "fwi";
            this.openGWFileDialog.Filter = "Firmware Image (*.fwi;*.bin)|*.fwi;*.bin";
            this.openGWFileDialog.ShowReadOnly = true;
            this.openGWFileDialog.Title = "Select Firmware File";
            // 
            // lblgwloadfile
            // 
            this.lblgwloadfile.AutoSize = true;
            this.lblgwloadfile.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblgwloadfile.Location = new Point(12, 9);
            this.lblgwloadfile.Name = "lblgwloadfile";
            this.lblgwloadfile.Size = new Size(122, 15);
            this.lblgwloadfile.TabIndex = 0;
            this.lblgwloadfile.Text = "PATRIoT Firmware File";
            // 
            // gwloadfile
            // 
            this.gwloadfile.BackColor = SystemColors.Window;
            this.gwloadfile.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gwloadfile.Location = new Point(140, 6);
            this.gwloadfile.Name = "gwloadfile";
            this.gwloadfile.ReadOnly = true;
            this.gwloadfile.Size = new Size(423, 23);
            this.gwloadfile.TabIndex = 0;
            // 
            // btnopenGWfile
            // 
            this.btnopenGWfile.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnopenGWfile.Location = new Point(567, 5);
            this.btnopenGWfile.Name = "btnopenGWfile";
            this.btnopenGWfile.Size = new Size(25, 25);
            this.btnopenGWfile.TabIndex = 1;
            this.btnopenGWfile.Text = "...";
            this.btnopenGWfile.UseVisualStyleBackColor = true;
            this.btnopenGWfile.Click += new System.EventHandler(this.btnopenGWfile_Click);
            // 
            // gwloadprogress
            // 
            this.gwloadprogress.ForeColor = Color.Navy;
            this.gwloadprogress.Location = new Point(140, 32);
            this.gwloadprogress.Name = "gwloadprogress";
            this.gwloadprogress.Size = new Size(423, 23);
            this.gwloadprogress.Style = ProgressBarStyle.Continuous;
            this.gwloadprogress.TabIndex = 3;
            // 
            // gwloadstatus
            // 
            this.gwloadstatus.AutoSize = true;
            this.gwloadstatus.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gwloadstatus.Location = new Point(194, 59);
            this.gwloadstatus.Name = "gwloadstatus";
            this.gwloadstatus.Size = new Size(26, 15);
            this.gwloadstatus.TabIndex = 4;
            this.gwloadstatus.Text = "Idle";
            // 
            // btnstartGWLoad
            // 
            this.btnstartGWLoad.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnstartGWLoad.Location = new Point(15, 31);
            this.btnstartGWLoad.Name = "btnstartGWLoad";
            this.btnstartGWLoad.Size = new Size(122, 25);
            this.btnstartGWLoad.TabIndex = 2;
            this.btnstartGWLoad.Text = "Start Upgrade";
            this.btnstartGWLoad.UseVisualStyleBackColor = true;
            this.btnstartGWLoad.Click += new System.EventHandler(this.btnstartGWLoad_Click);
            // 
            // lblprogress
            // 
            this.lblprogress.AutoSize = true;
            this.lblprogress.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblprogress.Location = new Point(137, 59);
            this.lblprogress.Name = "lblprogress";
            this.lblprogress.Size = new Size(55, 15);
            this.lblprogress.TabIndex = 6;
            this.lblprogress.Text = "Progress:";
            // 
            // tbReleaseNotes
            // 
            this.tbReleaseNotes.BackColor = SystemColors.Window;
            this.tbReleaseNotes.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbReleaseNotes.Location = new Point(15, 96);
            this.tbReleaseNotes.Multiline = true;
            this.tbReleaseNotes.Name = "tbReleaseNotes";
            this.tbReleaseNotes.ReadOnly = true;
            this.tbReleaseNotes.ScrollBars = ScrollBars.Vertical;
            this.tbReleaseNotes.Size = new Size(578, 246);
            this.tbReleaseNotes.TabIndex = 3;
            this.tbReleaseNotes.TabStop = false;
            this.tbReleaseNotes.Visible = false;
            // 
            // frmPATRIoTLoad
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(605, 355);
            this.Controls.Add(this.tbReleaseNotes);
            this.Controls.Add(this.lblprogress);
            this.Controls.Add(this.btnstartGWLoad);
            this.Controls.Add(this.gwloadstatus);
            this.Controls.Add(this.gwloadprogress);
            this.Controls.Add(this.btnopenGWfile);
            this.Controls.Add(this.gwloadfile);
            this.Controls.Add(this.lblgwloadfile);
            this.Icon = global::SyreMex.Properties.Resources.SFIcon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPATRIoTLoad";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Upgrade PATRIoT Firmware";
            this.FormClosing += new FormClosingEventHandler(this.frmGWLoad_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
