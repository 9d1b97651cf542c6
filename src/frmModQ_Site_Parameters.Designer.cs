using System.ComponentModel;
using System.Windows.Forms;

namespace SyreMex
{
    partial class frmModQ_Site_Parameters
    {
        private IContainer components = null;

        public TextBox tbCompanyName;
        private Label lblCompanyName;
        public TextBox tbWellName;
        private Label lblWellName;
        public TextBox tbSiteID;
        private Label lblSiteID;
        public TextBox tbSiteLocation;
        private Label lblSiteLocation;
        public TextBox tbSensorSerialNumber;
        private Label lblSensorSerialNumber;
        public TextBox tbSensorModelNumber;
        private Label lblSensorModelNumber;
        public TextBox tbLegalDesc;
        private Label lblLegalDesc;
        public TextBox tbTagName;
        private Label lblTagName;
        public TextBox tbUserNote;
        private Label lblUserNote;
        public TextBox tbMeasurementType;
        private Label lblMeasurementType;
        public Button btnApply;
        public Button btnRefresh;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statuslabel;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModQ_Site_Parameters));
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.tbWellName = new System.Windows.Forms.TextBox();
            this.lblWellName = new System.Windows.Forms.Label();
            this.tbSiteID = new System.Windows.Forms.TextBox();
            this.lblSiteID = new System.Windows.Forms.Label();
            this.tbSiteLocation = new System.Windows.Forms.TextBox();
            this.lblSiteLocation = new System.Windows.Forms.Label();
            this.tbSensorSerialNumber = new System.Windows.Forms.TextBox();
            this.lblSensorSerialNumber = new System.Windows.Forms.Label();
            this.tbSensorModelNumber = new System.Windows.Forms.TextBox();
            this.lblSensorModelNumber = new System.Windows.Forms.Label();
            this.tbLegalDesc = new System.Windows.Forms.TextBox();
            this.lblLegalDesc = new System.Windows.Forms.Label();
            this.tbTagName = new System.Windows.Forms.TextBox();
            this.lblTagName = new System.Windows.Forms.Label();
            this.tbUserNote = new System.Windows.Forms.TextBox();
            this.lblUserNote = new System.Windows.Forms.Label();
            this.tbMeasurementType = new System.Windows.Forms.TextBox();
            this.lblMeasurementType = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCompanyName.Location = new System.Drawing.Point(129, 6);
            this.tbCompanyName.MaxLength = 20;
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(131, 20);
            this.tbCompanyName.TabIndex = 46;
            this.tbCompanyName.TextChanged += new System.EventHandler(this.tbCompanyName_TextChanged);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(12, 9);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(82, 13);
            this.lblCompanyName.TabIndex = 47;
            this.lblCompanyName.Text = "Company Name";
            // 
            // tbWellName
            // 
            this.tbWellName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbWellName.Location = new System.Drawing.Point(129, 32);
            this.tbWellName.MaxLength = 20;
            this.tbWellName.Name = "tbWellName";
            this.tbWellName.Size = new System.Drawing.Size(131, 20);
            this.tbWellName.TabIndex = 48;
            this.tbWellName.TextChanged += new System.EventHandler(this.tbWellName_TextChanged);
            // 
            // lblWellName
            // 
            this.lblWellName.AutoSize = true;
            this.lblWellName.Location = new System.Drawing.Point(12, 35);
            this.lblWellName.Name = "lblWellName";
            this.lblWellName.Size = new System.Drawing.Size(59, 13);
            this.lblWellName.TabIndex = 49;
            this.lblWellName.Text = "Well Name";
            // 
            // tbSiteID
            // 
            this.tbSiteID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSiteID.Location = new System.Drawing.Point(129, 84);
            this.tbSiteID.MaxLength = 20;
            this.tbSiteID.Name = "tbSiteID";
            this.tbSiteID.Size = new System.Drawing.Size(131, 20);
            this.tbSiteID.TabIndex = 52;
            this.tbSiteID.TextChanged += new System.EventHandler(this.tbSiteId_TextChanged);
            // 
            // lblSiteID
            // 
            this.lblSiteID.AutoSize = true;
            this.lblSiteID.Location = new System.Drawing.Point(12, 87);
            this.lblSiteID.Name = "lblSiteID";
            this.lblSiteID.Size = new System.Drawing.Size(39, 13);
            this.lblSiteID.TabIndex = 53;
            this.lblSiteID.Text = "Site ID";
            // 
            // tbSiteLocation
            // 
            this.tbSiteLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSiteLocation.Location = new System.Drawing.Point(129, 58);
            this.tbSiteLocation.MaxLength = 20;
            this.tbSiteLocation.Name = "tbSiteLocation";
            this.tbSiteLocation.Size = new System.Drawing.Size(131, 20);
            this.tbSiteLocation.TabIndex = 50;
            this.tbSiteLocation.TextChanged += new System.EventHandler(this.tbSiteLocation_TextChanged);
            // 
            // lblSiteLocation
            // 
            this.lblSiteLocation.AutoSize = true;
            this.lblSiteLocation.Location = new System.Drawing.Point(12, 61);
            this.lblSiteLocation.Name = "lblSiteLocation";
            this.lblSiteLocation.Size = new System.Drawing.Size(69, 13);
            this.lblSiteLocation.TabIndex = 51;
            this.lblSiteLocation.Text = "Site Location";
            // 
            // tbSensorSerialNumber
            // 
            this.tbSensorSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSensorSerialNumber.Location = new System.Drawing.Point(129, 188);
            this.tbSensorSerialNumber.MaxLength = 20;
            this.tbSensorSerialNumber.Name = "tbSensorSerialNumber";
            this.tbSensorSerialNumber.Size = new System.Drawing.Size(131, 20);
            this.tbSensorSerialNumber.TabIndex = 60;
            this.tbSensorSerialNumber.TextChanged += new System.EventHandler(this.tbSensorSerialNumber_TextChanged);
            // 
            // lblSensorSerialNumber
            // 
            this.lblSensorSerialNumber.AutoSize = true;
            this.lblSensorSerialNumber.Location = new System.Drawing.Point(12, 191);
            this.lblSensorSerialNumber.Name = "lblSensorSerialNumber";
            this.lblSensorSerialNumber.Size = new System.Drawing.Size(109, 13);
            this.lblSensorSerialNumber.TabIndex = 61;
            this.lblSensorSerialNumber.Text = "Sensor Serial Number";
            // 
            // tbSensorModelNumber
            // 
            this.tbSensorModelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSensorModelNumber.Location = new System.Drawing.Point(129, 162);
            this.tbSensorModelNumber.MaxLength = 20;
            this.tbSensorModelNumber.Name = "tbSensorModelNumber";
            this.tbSensorModelNumber.Size = new System.Drawing.Size(131, 20);
            this.tbSensorModelNumber.TabIndex = 58;
            this.tbSensorModelNumber.TextChanged += new System.EventHandler(this.tbSensorModelNumber_TextChanged);
            // 
            // lblSensorModelNumber
            // 
            this.lblSensorModelNumber.AutoSize = true;
            this.lblSensorModelNumber.Location = new System.Drawing.Point(12, 165);
            this.lblSensorModelNumber.Name = "lblSensorModelNumber";
            this.lblSensorModelNumber.Size = new System.Drawing.Size(112, 13);
            this.lblSensorModelNumber.TabIndex = 59;
            this.lblSensorModelNumber.Text = "Sensor Model Number";
            // 
            // tbLegalDesc
            // 
            this.tbLegalDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLegalDesc.Location = new System.Drawing.Point(129, 136);
            this.tbLegalDesc.MaxLength = 34;
            this.tbLegalDesc.Name = "tbLegalDesc";
            this.tbLegalDesc.Size = new System.Drawing.Size(131, 20);
            this.tbLegalDesc.TabIndex = 56;
            this.tbLegalDesc.TextChanged += new System.EventHandler(this.tbLegalDesc_TextChanged);
            // 
            // lblLegalDesc
            // 
            this.lblLegalDesc.AutoSize = true;
            this.lblLegalDesc.Location = new System.Drawing.Point(12, 139);
            this.lblLegalDesc.Name = "lblLegalDesc";
            this.lblLegalDesc.Size = new System.Drawing.Size(89, 13);
            this.lblLegalDesc.TabIndex = 57;
            this.lblLegalDesc.Text = "Legal Description";
            // 
            // tbTagName
            // 
            this.tbTagName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTagName.Location = new System.Drawing.Point(129, 110);
            this.tbTagName.MaxLength = 10;
            this.tbTagName.Name = "tbTagName";
            this.tbTagName.Size = new System.Drawing.Size(131, 20);
            this.tbTagName.TabIndex = 54;
            this.tbTagName.TextChanged += new System.EventHandler(this.tbTagName_TextChanged);
            // 
            // lblTagName
            // 
            this.lblTagName.AutoSize = true;
            this.lblTagName.Location = new System.Drawing.Point(12, 113);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new System.Drawing.Size(57, 13);
            this.lblTagName.TabIndex = 55;
            this.lblTagName.Text = "Tag Name";
            // 
            // tbUserNote
            // 
            this.tbUserNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserNote.Location = new System.Drawing.Point(129, 240);
            this.tbUserNote.MaxLength = 64;
            this.tbUserNote.Name = "tbUserNote";
            this.tbUserNote.Size = new System.Drawing.Size(131, 20);
            this.tbUserNote.TabIndex = 64;
            this.tbUserNote.TextChanged += new System.EventHandler(this.tbUserNote_TextChanged);
            // 
            // lblUserNote
            // 
            this.lblUserNote.AutoSize = true;
            this.lblUserNote.Location = new System.Drawing.Point(12, 243);
            this.lblUserNote.Name = "lblUserNote";
            this.lblUserNote.Size = new System.Drawing.Size(55, 13);
            this.lblUserNote.TabIndex = 65;
            this.lblUserNote.Text = "User Note";
            // 
            // tbMeasurementType
            // 
            this.tbMeasurementType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMeasurementType.Location = new System.Drawing.Point(129, 214);
            this.tbMeasurementType.MaxLength = 20;
            this.tbMeasurementType.Name = "tbMeasurementType";
            this.tbMeasurementType.Size = new System.Drawing.Size(131, 20);
            this.tbMeasurementType.TabIndex = 62;
            this.tbMeasurementType.TextChanged += new System.EventHandler(this.tbMeasurementType_TextChanged);
            // 
            // lblMeasurementType
            // 
            this.lblMeasurementType.AutoSize = true;
            this.lblMeasurementType.Location = new System.Drawing.Point(12, 217);
            this.lblMeasurementType.Name = "lblMeasurementType";
            this.lblMeasurementType.Size = new System.Drawing.Size(98, 13);
            this.lblMeasurementType.TabIndex = 63;
            this.lblMeasurementType.Text = "Measurement Type";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(148, 276);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(112, 23);
            this.btnApply.TabIndex = 67;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(12, 276);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(112, 23);
            this.btnRefresh.TabIndex = 68;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 316);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(272, 22);
            this.statusStrip1.TabIndex = 69;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statuslabel
            // 
            this.statuslabel.Name = "statuslabel";
            this.statuslabel.Size = new System.Drawing.Size(0, 17);
            // 
            // frmModQ_Site_Parameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 338);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tbUserNote);
            this.Controls.Add(this.lblUserNote);
            this.Controls.Add(this.tbMeasurementType);
            this.Controls.Add(this.lblMeasurementType);
            this.Controls.Add(this.tbSensorSerialNumber);
            this.Controls.Add(this.lblSensorSerialNumber);
            this.Controls.Add(this.tbSensorModelNumber);
            this.Controls.Add(this.lblSensorModelNumber);
            this.Controls.Add(this.tbLegalDesc);
            this.Controls.Add(this.lblLegalDesc);
            this.Controls.Add(this.tbTagName);
            this.Controls.Add(this.lblTagName);
            this.Controls.Add(this.tbSiteID);
            this.Controls.Add(this.lblSiteID);
            this.Controls.Add(this.tbSiteLocation);
            this.Controls.Add(this.lblSiteLocation);
            this.Controls.Add(this.tbWellName);
            this.Controls.Add(this.lblWellName);
            this.Controls.Add(this.tbCompanyName);
            this.Controls.Add(this.lblCompanyName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModQ_Site_Parameters";
            this.Text = "ModQ Site Parameters";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmModQ_String_Registers_FormClosing);
            this.Shown += new System.EventHandler(this.frmModQ_String_Registers_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
