namespace SyreMex {
    partial class frmPATRIoT_AOUT {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_AOUT));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.outputstatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnWriteOutputs = new System.Windows.Forms.Button();
            this.btnReadOutputs = new System.Windows.Forms.Button();
            this.clearbox = new System.Windows.Forms.Button();
            this.chanbox = new System.Windows.Forms.ComboBox();
            this.overridevalue = new System.Windows.Forms.TextBox();
            this.lblchan = new System.Windows.Forms.Label();
            this.lblvalue = new System.Windows.Forms.Label();
            this.btn420 = new System.Windows.Forms.RadioButton();
            this.btn15 = new System.Windows.Forms.RadioButton();
            this.btnOverrideOutput = new System.Windows.Forms.Button();
            this.btnClearOverrides = new System.Windows.Forms.Button();
            this.buttonsbox = new System.Windows.Forms.GroupBox();
            this.overriderelay = new System.Windows.Forms.ComboBox();
            this.loadOutputs = new System.Windows.Forms.Button();
            this.saveOutputs = new System.Windows.Forms.Button();
            this.openOutputsDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveOutputsDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnSetAllHigh = new System.Windows.Forms.Button();
            this.btnSetAllMed = new System.Windows.Forms.Button();
            this.btnSetAllLow = new System.Windows.Forms.Button();
            this.testbox = new System.Windows.Forms.GroupBox();
            this.btnSetAllZero = new System.Windows.Forms.Button();
            this.btnRelaysOff = new System.Windows.Forms.Button();
            this.btnRelaysOn = new System.Windows.Forms.Button();
            this.analogbox = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRegisterAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DataTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn8 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddressPicker = new System.Windows.Forms.Button();
            this.cbEnableAOUT = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            this.buttonsbox.SuspendLayout();
            this.testbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.analogbox)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outputstatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 542);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1021, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // outputstatus
            // 
            this.outputstatus.Name = "outputstatus";
            this.outputstatus.Size = new System.Drawing.Size(0, 17);
            this.outputstatus.TextChanged += new System.EventHandler(this.outputstatus_TextChanged);
            // 
            // btnWriteOutputs
            // 
            this.btnWriteOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteOutputs.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteOutputs.Location = new System.Drawing.Point(867, 471);
            this.btnWriteOutputs.Name = "btnWriteOutputs";
            this.btnWriteOutputs.Size = new System.Drawing.Size(111, 23);
            this.btnWriteOutputs.TabIndex = 19;
            this.btnWriteOutputs.Text = "Write PATRIoT";
            this.btnWriteOutputs.UseVisualStyleBackColor = true;
            this.btnWriteOutputs.Click += new System.EventHandler(this.btnWriteOutputs_Click);
            // 
            // btnReadOutputs
            // 
            this.btnReadOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadOutputs.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadOutputs.Location = new System.Drawing.Point(724, 471);
            this.btnReadOutputs.Name = "btnReadOutputs";
            this.btnReadOutputs.Size = new System.Drawing.Size(111, 23);
            this.btnReadOutputs.TabIndex = 18;
            this.btnReadOutputs.Text = "Read PATRIoT";
            this.btnReadOutputs.UseVisualStyleBackColor = true;
            this.btnReadOutputs.Click += new System.EventHandler(this.btnReadOutputs_Click);
            // 
            // clearbox
            // 
            this.clearbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.clearbox.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearbox.Location = new System.Drawing.Point(12, 504);
            this.clearbox.Name = "clearbox";
            this.clearbox.Size = new System.Drawing.Size(111, 23);
            this.clearbox.TabIndex = 20;
            this.clearbox.Text = "Clear Table";
            this.clearbox.UseVisualStyleBackColor = true;
            this.clearbox.Click += new System.EventHandler(this.btnClearTable_Click);
            // 
            // chanbox
            // 
            this.chanbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chanbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chanbox.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chanbox.FormattingEnabled = true;
            this.chanbox.Items.AddRange(new object[] {
            "A1",
            "A2",
            "A3",
            "A4",
            "A5",
            "A6",
            "A7",
            "A8",
            "A9",
            "A10",
            "A11",
            "A12",
            "A13",
            "A14",
            "A15",
            "A16",
            "D1",
            "D2",
            "D3",
            "D4"});
            this.chanbox.Location = new System.Drawing.Point(49, 24);
            this.chanbox.Name = "chanbox";
            this.chanbox.Size = new System.Drawing.Size(54, 23);
            this.chanbox.TabIndex = 24;
            this.chanbox.SelectedIndexChanged += new System.EventHandler(this.chanbox_SelectedIndexChanged);
            // 
            // overridevalue
            // 
            this.overridevalue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.overridevalue.Location = new System.Drawing.Point(145, 23);
            this.overridevalue.Name = "overridevalue";
            this.overridevalue.Size = new System.Drawing.Size(104, 23);
            this.overridevalue.TabIndex = 25;
            // 
            // lblchan
            // 
            this.lblchan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblchan.AutoSize = true;
            this.lblchan.Location = new System.Drawing.Point(6, 28);
            this.lblchan.Name = "lblchan";
            this.lblchan.Size = new System.Drawing.Size(45, 15);
            this.lblchan.TabIndex = 26;
            this.lblchan.Text = "Output";
            // 
            // lblvalue
            // 
            this.lblvalue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblvalue.AutoSize = true;
            this.lblvalue.Location = new System.Drawing.Point(109, 28);
            this.lblvalue.Name = "lblvalue";
            this.lblvalue.Size = new System.Drawing.Size(35, 15);
            this.lblvalue.TabIndex = 27;
            this.lblvalue.Text = "Value";
            // 
            // btn420
            // 
            this.btn420.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn420.AutoSize = true;
            this.btn420.Location = new System.Drawing.Point(259, 17);
            this.btn420.Name = "btn420";
            this.btn420.Size = new System.Drawing.Size(44, 19);
            this.btn420.TabIndex = 30;
            this.btn420.TabStop = true;
            this.btn420.Text = "mA";
            this.btn420.UseVisualStyleBackColor = true;
            // 
            // btn15
            // 
            this.btn15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn15.AutoSize = true;
            this.btn15.Location = new System.Drawing.Point(259, 38);
            this.btn15.Name = "btn15";
            this.btn15.Size = new System.Drawing.Size(32, 19);
            this.btn15.TabIndex = 31;
            this.btn15.TabStop = true;
            this.btn15.Text = "V";
            this.btn15.UseVisualStyleBackColor = true;
            // 
            // btnOverrideOutput
            // 
            this.btnOverrideOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOverrideOutput.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOverrideOutput.Location = new System.Drawing.Point(145, 57);
            this.btnOverrideOutput.Name = "btnOverrideOutput";
            this.btnOverrideOutput.Size = new System.Drawing.Size(108, 23);
            this.btnOverrideOutput.TabIndex = 32;
            this.btnOverrideOutput.Text = "Set Output";
            this.btnOverrideOutput.UseVisualStyleBackColor = true;
            this.btnOverrideOutput.Click += new System.EventHandler(this.setOverride_Click);
            // 
            // btnClearOverrides
            // 
            this.btnClearOverrides.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearOverrides.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearOverrides.Location = new System.Drawing.Point(31, 57);
            this.btnClearOverrides.Name = "btnClearOverrides";
            this.btnClearOverrides.Size = new System.Drawing.Size(108, 23);
            this.btnClearOverrides.TabIndex = 33;
            this.btnClearOverrides.Text = "Clear All Overrides";
            this.btnClearOverrides.UseVisualStyleBackColor = true;
            this.btnClearOverrides.Click += new System.EventHandler(this.btnClearOverrides_Click);
            // 
            // buttonsbox
            // 
            this.buttonsbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonsbox.Controls.Add(this.overriderelay);
            this.buttonsbox.Controls.Add(this.btnClearOverrides);
            this.buttonsbox.Controls.Add(this.btnOverrideOutput);
            this.buttonsbox.Controls.Add(this.overridevalue);
            this.buttonsbox.Controls.Add(this.btn15);
            this.buttonsbox.Controls.Add(this.btn420);
            this.buttonsbox.Controls.Add(this.chanbox);
            this.buttonsbox.Controls.Add(this.lblvalue);
            this.buttonsbox.Controls.Add(this.lblchan);
            this.buttonsbox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonsbox.Location = new System.Drawing.Point(143, 447);
            this.buttonsbox.Name = "buttonsbox";
            this.buttonsbox.Size = new System.Drawing.Size(305, 92);
            this.buttonsbox.TabIndex = 35;
            this.buttonsbox.TabStop = false;
            this.buttonsbox.Text = "Temporary Override (5 minute timeout)";
            // 
            // overriderelay
            // 
            this.overriderelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.overriderelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.overriderelay.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overriderelay.FormattingEnabled = true;
            this.overriderelay.Items.AddRange(new object[] {
            "De-energized",
            "Energized"});
            this.overriderelay.Location = new System.Drawing.Point(145, 23);
            this.overriderelay.Name = "overriderelay";
            this.overriderelay.Size = new System.Drawing.Size(104, 23);
            this.overriderelay.TabIndex = 34;
            this.overriderelay.Visible = false;
            // 
            // loadOutputs
            // 
            this.loadOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.loadOutputs.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadOutputs.Location = new System.Drawing.Point(867, 504);
            this.loadOutputs.Name = "loadOutputs";
            this.loadOutputs.Size = new System.Drawing.Size(111, 23);
            this.loadOutputs.TabIndex = 35;
            this.loadOutputs.Text = "Load from File";
            this.loadOutputs.UseVisualStyleBackColor = true;
            this.loadOutputs.Click += new System.EventHandler(this.loadAOUT_Click);
            // 
            // saveOutputs
            // 
            this.saveOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveOutputs.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveOutputs.Location = new System.Drawing.Point(724, 504);
            this.saveOutputs.Name = "saveOutputs";
            this.saveOutputs.Size = new System.Drawing.Size(111, 23);
            this.saveOutputs.TabIndex = 34;
            this.saveOutputs.Text = "Save to File";
            this.saveOutputs.UseVisualStyleBackColor = true;
            this.saveOutputs.Click += new System.EventHandler(this.saveAOUT_Click);
            // 
            // btnSetAllHigh
            // 
            this.btnSetAllHigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetAllHigh.Location = new System.Drawing.Point(5, 23);
            this.btnSetAllHigh.Name = "btnSetAllHigh";
            this.btnSetAllHigh.Size = new System.Drawing.Size(77, 23);
            this.btnSetAllHigh.TabIndex = 36;
            this.btnSetAllHigh.Text = "Set All High";
            this.btnSetAllHigh.UseVisualStyleBackColor = true;
            this.btnSetAllHigh.Click += new System.EventHandler(this.btnSetAllHigh_Click);
            // 
            // btnSetAllMed
            // 
            this.btnSetAllMed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetAllMed.Location = new System.Drawing.Point(83, 23);
            this.btnSetAllMed.Name = "btnSetAllMed";
            this.btnSetAllMed.Size = new System.Drawing.Size(75, 23);
            this.btnSetAllMed.TabIndex = 37;
            this.btnSetAllMed.Text = "Set All Med";
            this.btnSetAllMed.UseVisualStyleBackColor = true;
            this.btnSetAllMed.Click += new System.EventHandler(this.btnSetAllMed_Click);
            // 
            // btnSetAllLow
            // 
            this.btnSetAllLow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetAllLow.Location = new System.Drawing.Point(5, 57);
            this.btnSetAllLow.Name = "btnSetAllLow";
            this.btnSetAllLow.Size = new System.Drawing.Size(77, 23);
            this.btnSetAllLow.TabIndex = 38;
            this.btnSetAllLow.Text = "Set All Low";
            this.btnSetAllLow.UseVisualStyleBackColor = true;
            this.btnSetAllLow.Click += new System.EventHandler(this.btnSetAllLow_Click);
            // 
            // testbox
            // 
            this.testbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.testbox.Controls.Add(this.btnSetAllZero);
            this.testbox.Controls.Add(this.btnRelaysOff);
            this.testbox.Controls.Add(this.btnRelaysOn);
            this.testbox.Controls.Add(this.btnSetAllHigh);
            this.testbox.Controls.Add(this.btnSetAllMed);
            this.testbox.Controls.Add(this.btnSetAllLow);
            this.testbox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.testbox.Location = new System.Drawing.Point(454, 447);
            this.testbox.Name = "testbox";
            this.testbox.Size = new System.Drawing.Size(237, 92);
            this.testbox.TabIndex = 40;
            this.testbox.TabStop = false;
            this.testbox.Text = "FenleTec Testing";
            this.testbox.Visible = false;
            // 
            // btnSetAllZero
            // 
            this.btnSetAllZero.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetAllZero.Location = new System.Drawing.Point(83, 57);
            this.btnSetAllZero.Name = "btnSetAllZero";
            this.btnSetAllZero.Size = new System.Drawing.Size(75, 23);
            this.btnSetAllZero.TabIndex = 41;
            this.btnSetAllZero.Text = "Set All Zero";
            this.btnSetAllZero.UseVisualStyleBackColor = true;
            this.btnSetAllZero.Click += new System.EventHandler(this.btnSetAllZero_Click);
            // 
            // btnRelaysOff
            // 
            this.btnRelaysOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRelaysOff.Location = new System.Drawing.Point(160, 57);
            this.btnRelaysOff.Name = "btnRelaysOff";
            this.btnRelaysOff.Size = new System.Drawing.Size(75, 23);
            this.btnRelaysOff.TabIndex = 40;
            this.btnRelaysOff.Text = "Relays OFF";
            this.btnRelaysOff.UseVisualStyleBackColor = true;
            this.btnRelaysOff.Click += new System.EventHandler(this.btnRelaysOff_Click);
            // 
            // btnRelaysOn
            // 
            this.btnRelaysOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRelaysOn.Location = new System.Drawing.Point(160, 23);
            this.btnRelaysOn.Name = "btnRelaysOn";
            this.btnRelaysOn.Size = new System.Drawing.Size(75, 23);
            this.btnRelaysOn.TabIndex = 39;
            this.btnRelaysOn.Text = "Relays ON";
            this.btnRelaysOn.UseVisualStyleBackColor = true;
            this.btnRelaysOn.Click += new System.EventHandler(this.btnRelaysOn_Click);
            // 
            // analogbox
            // 
            this.analogbox.AllowUserToAddRows = false;
            this.analogbox.AllowUserToDeleteRows = false;
            this.analogbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.analogbox.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.analogbox.BackgroundColor = System.Drawing.SystemColors.Control;
            this.analogbox.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.analogbox.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.analogbox.ColumnHeadersHeight = 66;
            this.analogbox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.ColRegisterAddress,
            this.ColNodeName,
            this.RegTypeCol,
            this.DataTypeCol,
            this.Column12,
            this.dataGridViewComboBoxColumn8,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.analogbox.DefaultCellStyle = dataGridViewCellStyle2;
            this.analogbox.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.analogbox.Location = new System.Drawing.Point(12, 12);
            this.analogbox.Name = "analogbox";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.analogbox.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.analogbox.RowHeadersWidth = 60;
            this.analogbox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.analogbox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.analogbox.Size = new System.Drawing.Size(997, 420);
            this.analogbox.TabIndex = 43;
            this.analogbox.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.analogbox_CellPainting);
            this.analogbox.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.analogbox_CellValueChanged);
            this.analogbox.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.analogbox_ColumnWidthChanged);
            this.analogbox.CurrentCellDirtyStateChanged += new System.EventHandler(this.dg_CurrentCellDirtyStateChanged);
            this.analogbox.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_DataError);
            this.analogbox.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dg_EditingControlShowing);
            this.analogbox.Paint += new System.Windows.Forms.PaintEventHandler(this.analogbox_Paint);
            // 
            // Column1
            // 
            this.Column1.FillWeight = 70F;
            this.Column1.HeaderText = "Modbus ID";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRegisterAddress
            // 
            this.ColRegisterAddress.FillWeight = 70F;
            this.ColRegisterAddress.HeaderText = "Register Address";
            this.ColRegisterAddress.Name = "ColRegisterAddress";
            this.ColRegisterAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColNodeName
            // 
            this.ColNodeName.HeaderText = "Node Name";
            this.ColNodeName.Name = "ColNodeName";
            this.ColNodeName.ReadOnly = true;
            this.ColNodeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RegTypeCol
            // 
            this.RegTypeCol.FillWeight = 175F;
            this.RegTypeCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RegTypeCol.HeaderText = "Register Type";
            this.RegTypeCol.MinimumWidth = 50;
            this.RegTypeCol.Name = "RegTypeCol";
            this.RegTypeCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DataTypeCol
            // 
            this.DataTypeCol.FillWeight = 125F;
            this.DataTypeCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataTypeCol.HeaderText = "Datatype";
            this.DataTypeCol.Name = "DataTypeCol";
            this.DataTypeCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column12
            // 
            this.Column12.DividerWidth = 1;
            this.Column12.HeaderText = "Current Register Value";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewComboBoxColumn8
            // 
            this.dataGridViewComboBoxColumn8.FillWeight = 75F;
            this.dataGridViewComboBoxColumn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataGridViewComboBoxColumn8.HeaderText = "Output Mode";
            this.dataGridViewComboBoxColumn8.Items.AddRange(new object[] {
            "mA",
            "V"});
            this.dataGridViewComboBoxColumn8.Name = "dataGridViewComboBoxColumn8";
            this.dataGridViewComboBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.FillWeight = 90F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Low Register Value";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.FillWeight = 90F;
            this.dataGridViewTextBoxColumn11.HeaderText = "equals Low Output of...";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.FillWeight = 90F;
            this.dataGridViewTextBoxColumn12.HeaderText = "High Register Value";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.FillWeight = 90F;
            this.dataGridViewTextBoxColumn13.HeaderText = "equals High Output of...";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.FillWeight = 90F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Fail with Output Value...";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnAddressPicker
            // 
            this.btnAddressPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressPicker.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddressPicker.Location = new System.Drawing.Point(12, 470);
            this.btnAddressPicker.Name = "btnAddressPicker";
            this.btnAddressPicker.Size = new System.Drawing.Size(111, 23);
            this.btnAddressPicker.TabIndex = 44;
            this.btnAddressPicker.Text = "Address Picker";
            this.btnAddressPicker.UseVisualStyleBackColor = true;
            this.btnAddressPicker.Click += new System.EventHandler(this.btnAddressPicker_Click);
            // 
            // cbEnableAOUT
            // 
            this.cbEnableAOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbEnableAOUT.AutoSize = true;
            this.cbEnableAOUT.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEnableAOUT.Location = new System.Drawing.Point(12, 447);
            this.cbEnableAOUT.Name = "cbEnableAOUT";
            this.cbEnableAOUT.Size = new System.Drawing.Size(102, 19);
            this.cbEnableAOUT.TabIndex = 46;
            this.cbEnableAOUT.Text = "AOUT Enabled";
            this.cbEnableAOUT.UseVisualStyleBackColor = true;
            this.cbEnableAOUT.CheckedChanged += new System.EventHandler(this.cbEnableAOUT_CheckedChanged);
            // 
            // frmPATRIoT_AOUT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1021, 564);
            this.Controls.Add(this.cbEnableAOUT);
            this.Controls.Add(this.btnAddressPicker);
            this.Controls.Add(this.loadOutputs);
            this.Controls.Add(this.analogbox);
            this.Controls.Add(this.saveOutputs);
            this.Controls.Add(this.testbox);
            this.Controls.Add(this.btnWriteOutputs);
            this.Controls.Add(this.btnReadOutputs);
            this.Controls.Add(this.buttonsbox);
            this.Controls.Add(this.clearbox);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1037, 603);
            this.Name = "frmPATRIoT_AOUT";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Analog Output Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_AOUT_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_AOUT_KeyDown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.buttonsbox.ResumeLayout(false);
            this.buttonsbox.PerformLayout();
            this.testbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.analogbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel outputstatus;
        private System.Windows.Forms.Button btnWriteOutputs;
        private System.Windows.Forms.Button btnReadOutputs;
        private System.Windows.Forms.Button clearbox;
        private System.Windows.Forms.ComboBox chanbox;
        private System.Windows.Forms.TextBox overridevalue;
        private System.Windows.Forms.Label lblchan;
        private System.Windows.Forms.Label lblvalue;
        private System.Windows.Forms.RadioButton btn420;
        private System.Windows.Forms.RadioButton btn15;
        private System.Windows.Forms.Button btnOverrideOutput;
        private System.Windows.Forms.Button btnClearOverrides;
        private System.Windows.Forms.GroupBox buttonsbox;
        private System.Windows.Forms.Button loadOutputs;
        private System.Windows.Forms.Button saveOutputs;
        private System.Windows.Forms.OpenFileDialog openOutputsDialog;
        private System.Windows.Forms.SaveFileDialog saveOutputsDialog;
        private System.Windows.Forms.Button btnSetAllHigh;
        private System.Windows.Forms.Button btnSetAllMed;
        private System.Windows.Forms.Button btnSetAllLow;
        private System.Windows.Forms.GroupBox testbox;
        protected internal System.Windows.Forms.DataGridView analogbox;
        private System.Windows.Forms.Button btnAddressPicker;
        private System.Windows.Forms.CheckBox cbEnableAOUT;
        private System.Windows.Forms.Button btnRelaysOff;
        private System.Windows.Forms.Button btnRelaysOn;
        private System.Windows.Forms.Button btnSetAllZero;
        private System.Windows.Forms.ComboBox overriderelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRegisterAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNodeName;
        private System.Windows.Forms.DataGridViewComboBoxColumn RegTypeCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn DataTypeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
    }
}
