namespace SyreMex
{
	partial class frmPATRIoT_AddressDialog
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_AddressDialog));
            this.lblAddressHelperModbus = new System.Windows.Forms.Label();
            this.tbModbus = new System.Windows.Forms.TextBox();
            this.lblAddressHelperType = new System.Windows.Forms.Label();
            this.cbDeviceType = new System.Windows.Forms.ComboBox();
            this.dgvAddressHelper = new System.Windows.Forms.DataGridView();
            this.ColCheckboxes = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRegisterType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnApplyRegisters = new System.Windows.Forms.Button();
            this.dgvModbusPicker = new System.Windows.Forms.DataGridView();
            this.ColSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColModbus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutAddressPicker = new System.Windows.Forms.TableLayoutPanel();
            this.lblRemapAddressStart = new System.Windows.Forms.Label();
            this.tbStartRemapAddress = new System.Windows.Forms.TextBox();
            this.panelRemap = new System.Windows.Forms.Panel();
            this.cbOutputModules = new System.Windows.Forms.CheckBox();
            this.cbRemappedRegisters = new System.Windows.Forms.CheckBox();
            this.cbRSDControlRegisters = new System.Windows.Forms.CheckBox();
            this.lblShowFilter = new System.Windows.Forms.Label();
            this.cbStatusIO = new System.Windows.Forms.CheckBox();
            this.cbModbusIDPresent = new System.Windows.Forms.CheckBox();
            this.cbAGASensor = new System.Windows.Forms.CheckBox();
            this.cbWellControl = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddressHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusPicker)).BeginInit();
            this.tableLayoutAddressPicker.SuspendLayout();
            this.panelRemap.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAddressHelperModbus
            // 
            this.lblAddressHelperModbus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddressHelperModbus.AutoSize = true;
            this.lblAddressHelperModbus.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressHelperModbus.Location = new System.Drawing.Point(377, 9);
            this.lblAddressHelperModbus.Name = "lblAddressHelperModbus";
            this.lblAddressHelperModbus.Size = new System.Drawing.Size(75, 15);
            this.lblAddressHelperModbus.TabIndex = 1;
            this.lblAddressHelperModbus.Text = "Modbus IDs:";
            // 
            // tbModbus
            // 
            this.tbModbus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbModbus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbModbus.Location = new System.Drawing.Point(456, 6);
            this.tbModbus.Name = "tbModbus";
            this.tbModbus.Size = new System.Drawing.Size(163, 23);
            this.tbModbus.TabIndex = 1;
            this.tbModbus.TextChanged += new System.EventHandler(this.tbModbus_TextChanged);
            // 
            // lblAddressHelperType
            // 
            this.lblAddressHelperType.AutoSize = true;
            this.lblAddressHelperType.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressHelperType.Location = new System.Drawing.Point(12, 9);
            this.lblAddressHelperType.Name = "lblAddressHelperType";
            this.lblAddressHelperType.Size = new System.Drawing.Size(81, 15);
            this.lblAddressHelperType.TabIndex = 3;
            this.lblAddressHelperType.Text = "Select Device:";
            // 
            // cbDeviceType
            // 
            this.cbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDeviceType.FormattingEnabled = true;
            this.cbDeviceType.Location = new System.Drawing.Point(97, 6);
            this.cbDeviceType.MaxDropDownItems = 100;
            this.cbDeviceType.Name = "cbDeviceType";
            this.cbDeviceType.Size = new System.Drawing.Size(209, 23);
            this.cbDeviceType.TabIndex = 0;
            this.cbDeviceType.SelectedIndexChanged += new System.EventHandler(this.cbDeviceType_SelectedIndexChanged);
            // 
            // dgvAddressHelper
            // 
            this.dgvAddressHelper.AllowUserToAddRows = false;
            this.dgvAddressHelper.AllowUserToDeleteRows = false;
            this.dgvAddressHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAddressHelper.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAddressHelper.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAddressHelper.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAddressHelper.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCheckboxes,
            this.ColDescription,
            this.ColAddress,
            this.ColRegisterType,
            this.ColDataType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAddressHelper.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAddressHelper.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvAddressHelper.Location = new System.Drawing.Point(3, 102);
            this.dgvAddressHelper.Name = "dgvAddressHelper";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAddressHelper.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAddressHelper.RowHeadersVisible = false;
            this.dgvAddressHelper.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvAddressHelper.Size = new System.Drawing.Size(604, 292);
            this.dgvAddressHelper.TabIndex = 1;
            this.dgvAddressHelper.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAddressHelper_CellContentClick);
            this.dgvAddressHelper.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAddressHelper_CellMouseDown);
            this.dgvAddressHelper.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAddressHelper_CellValueChanged);
            this.dgvAddressHelper.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvAddressHelper_CurrentCellDirtyStateChanged);
            // 
            // ColCheckboxes
            // 
            this.ColCheckboxes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColCheckboxes.FillWeight = 60F;
            this.ColCheckboxes.HeaderText = "Select";
            this.ColCheckboxes.Name = "ColCheckboxes";
            // 
            // ColDescription
            // 
            this.ColDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColDescription.HeaderText = "Description";
            this.ColDescription.Name = "ColDescription";
            this.ColDescription.ReadOnly = true;
            // 
            // ColAddress
            // 
            this.ColAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColAddress.FillWeight = 50F;
            this.ColAddress.HeaderText = "Address";
            this.ColAddress.Name = "ColAddress";
            this.ColAddress.ReadOnly = true;
            // 
            // ColRegisterType
            // 
            this.ColRegisterType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRegisterType.FillWeight = 80F;
            this.ColRegisterType.HeaderText = "Register Type";
            this.ColRegisterType.Name = "ColRegisterType";
            this.ColRegisterType.ReadOnly = true;
            // 
            // ColDataType
            // 
            this.ColDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColDataType.FillWeight = 60F;
            this.ColDataType.HeaderText = "Datatype";
            this.ColDataType.Name = "ColDataType";
            this.ColDataType.ReadOnly = true;
            // 
            // btnApplyRegisters
            // 
            this.btnApplyRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyRegisters.Enabled = false;
            this.btnApplyRegisters.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyRegisters.Location = new System.Drawing.Point(547, 466);
            this.btnApplyRegisters.Name = "btnApplyRegisters";
            this.btnApplyRegisters.Size = new System.Drawing.Size(75, 25);
            this.btnApplyRegisters.TabIndex = 9;
            this.btnApplyRegisters.Text = "Apply";
            this.btnApplyRegisters.UseVisualStyleBackColor = true;
            this.btnApplyRegisters.Click += new System.EventHandler(this.btnApplyRegisters_Click);
            // 
            // dgvModbusPicker
            // 
            this.dgvModbusPicker.AllowUserToAddRows = false;
            this.dgvModbusPicker.AllowUserToDeleteRows = false;
            this.dgvModbusPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvModbusPicker.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvModbusPicker.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvModbusPicker.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModbusPicker.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColSelect,
            this.ColModbus,
            this.ColNodeName});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvModbusPicker.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvModbusPicker.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvModbusPicker.Location = new System.Drawing.Point(3, 3);
            this.dgvModbusPicker.Name = "dgvModbusPicker";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvModbusPicker.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvModbusPicker.RowHeadersVisible = false;
            this.dgvModbusPicker.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvModbusPicker.Size = new System.Drawing.Size(604, 93);
            this.dgvModbusPicker.TabIndex = 0;
            this.dgvModbusPicker.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvgModbusPicker_CellValueChanged);
            this.dgvModbusPicker.CurrentCellDirtyStateChanged += new System.EventHandler(this.dvgModbusPicker_CurrentCellDirtyStateChanged);
            // 
            // ColSelect
            // 
            this.ColSelect.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColSelect.FillWeight = 15F;
            this.ColSelect.HeaderText = "Select";
            this.ColSelect.Name = "ColSelect";
            // 
            // ColModbus
            // 
            this.ColModbus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColModbus.FillWeight = 25F;
            this.ColModbus.HeaderText = "Modbus ID";
            this.ColModbus.Name = "ColModbus";
            this.ColModbus.ReadOnly = true;
            // 
            // ColNodeName
            // 
            this.ColNodeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColNodeName.FillWeight = 50F;
            this.ColNodeName.HeaderText = "Node Name";
            this.ColNodeName.Name = "ColNodeName";
            this.ColNodeName.ReadOnly = true;
            // 
            // tableLayoutAddressPicker
            // 
            this.tableLayoutAddressPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutAddressPicker.ColumnCount = 1;
            this.tableLayoutAddressPicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutAddressPicker.Controls.Add(this.dgvModbusPicker, 0, 0);
            this.tableLayoutAddressPicker.Controls.Add(this.dgvAddressHelper, 0, 1);
            this.tableLayoutAddressPicker.Location = new System.Drawing.Point(12, 35);
            this.tableLayoutAddressPicker.Name = "tableLayoutAddressPicker";
            this.tableLayoutAddressPicker.RowCount = 2;
            this.tableLayoutAddressPicker.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutAddressPicker.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutAddressPicker.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutAddressPicker.Size = new System.Drawing.Size(610, 397);
            this.tableLayoutAddressPicker.TabIndex = 2;
            // 
            // lblRemapAddressStart
            // 
            this.lblRemapAddressStart.AutoSize = true;
            this.lblRemapAddressStart.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemapAddressStart.Location = new System.Drawing.Point(3, 5);
            this.lblRemapAddressStart.Name = "lblRemapAddressStart";
            this.lblRemapAddressStart.Size = new System.Drawing.Size(135, 15);
            this.lblRemapAddressStart.TabIndex = 9;
            this.lblRemapAddressStart.Text = "Add Starting at Address:";
            // 
            // tbStartRemapAddress
            // 
            this.tbStartRemapAddress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStartRemapAddress.Location = new System.Drawing.Point(143, 0);
            this.tbStartRemapAddress.Name = "tbStartRemapAddress";
            this.tbStartRemapAddress.Size = new System.Drawing.Size(100, 23);
            this.tbStartRemapAddress.TabIndex = 0;
            this.tbStartRemapAddress.TextChanged += new System.EventHandler(this.tbStartRemapAddress_TextChanged);
            // 
            // panelRemap
            // 
            this.panelRemap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelRemap.Controls.Add(this.lblRemapAddressStart);
            this.panelRemap.Controls.Add(this.tbStartRemapAddress);
            this.panelRemap.Location = new System.Drawing.Point(12, 466);
            this.panelRemap.Name = "panelRemap";
            this.panelRemap.Size = new System.Drawing.Size(247, 23);
            this.panelRemap.TabIndex = 8;
            this.panelRemap.Visible = false;
            // 
            // cbOutputModules
            // 
            this.cbOutputModules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbOutputModules.AutoSize = true;
            this.cbOutputModules.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutputModules.Location = new System.Drawing.Point(274, 434);
            this.cbOutputModules.Name = "cbOutputModules";
            this.cbOutputModules.Size = new System.Drawing.Size(113, 19);
            this.cbOutputModules.TabIndex = 5;
            this.cbOutputModules.Text = "Output Modules";
            this.cbOutputModules.UseVisualStyleBackColor = true;
            this.cbOutputModules.Visible = false;
            this.cbOutputModules.CheckedChanged += new System.EventHandler(this.cbOutputModules_CheckedChanged);
            // 
            // cbRemappedRegisters
            // 
            this.cbRemappedRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbRemappedRegisters.AutoSize = true;
            this.cbRemappedRegisters.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRemappedRegisters.Location = new System.Drawing.Point(392, 434);
            this.cbRemappedRegisters.Name = "cbRemappedRegisters";
            this.cbRemappedRegisters.Size = new System.Drawing.Size(133, 19);
            this.cbRemappedRegisters.TabIndex = 6;
            this.cbRemappedRegisters.Text = "Remapped Registers";
            this.cbRemappedRegisters.UseVisualStyleBackColor = true;
            this.cbRemappedRegisters.Visible = false;
            this.cbRemappedRegisters.CheckedChanged += new System.EventHandler(this.cbRemappedRegisters_CheckedChanged);
            // 
            // cbRSDControlRegisters
            // 
            this.cbRSDControlRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbRSDControlRegisters.AutoSize = true;
            this.cbRSDControlRegisters.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRSDControlRegisters.Location = new System.Drawing.Point(530, 434);
            this.cbRSDControlRegisters.Name = "cbRSDControlRegisters";
            this.cbRSDControlRegisters.Size = new System.Drawing.Size(90, 19);
            this.cbRSDControlRegisters.TabIndex = 7;
            this.cbRSDControlRegisters.Text = "RSD Control";
            this.cbRSDControlRegisters.UseVisualStyleBackColor = true;
            this.cbRSDControlRegisters.Visible = false;
            this.cbRSDControlRegisters.CheckedChanged += new System.EventHandler(this.cbRSDControlRegisters_CheckedChanged);
            // 
            // lblShowFilter
            // 
            this.lblShowFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblShowFilter.AutoSize = true;
            this.lblShowFilter.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowFilter.Location = new System.Drawing.Point(12, 435);
            this.lblShowFilter.Name = "lblShowFilter";
            this.lblShowFilter.Size = new System.Drawing.Size(40, 15);
            this.lblShowFilter.TabIndex = 15;
            this.lblShowFilter.Text = "Show:";
            this.lblShowFilter.Visible = false;
            // 
            // cbStatusIO
            // 
            this.cbStatusIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbStatusIO.AutoSize = true;
            this.cbStatusIO.Checked = true;
            this.cbStatusIO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStatusIO.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStatusIO.Location = new System.Drawing.Point(57, 434);
            this.cbStatusIO.Name = "cbStatusIO";
            this.cbStatusIO.Size = new System.Drawing.Size(81, 19);
            this.cbStatusIO.TabIndex = 3;
            this.cbStatusIO.Text = "Status, I/O";
            this.cbStatusIO.UseVisualStyleBackColor = true;
            this.cbStatusIO.Visible = false;
            this.cbStatusIO.CheckedChanged += new System.EventHandler(this.cbStatusIO_CheckedChanged);
            // 
            // cbModbusIDPresent
            // 
            this.cbModbusIDPresent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbModbusIDPresent.AutoSize = true;
            this.cbModbusIDPresent.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbModbusIDPresent.Location = new System.Drawing.Point(143, 434);
            this.cbModbusIDPresent.Name = "cbModbusIDPresent";
            this.cbModbusIDPresent.Size = new System.Drawing.Size(126, 19);
            this.cbModbusIDPresent.TabIndex = 4;
            this.cbModbusIDPresent.Text = "Modbus ID Present";
            this.cbModbusIDPresent.UseVisualStyleBackColor = true;
            this.cbModbusIDPresent.Visible = false;
            this.cbModbusIDPresent.CheckedChanged += new System.EventHandler(this.cbModbusIDPresent_CheckedChanged);
            // 
            // cbAGASensor
            // 
            this.cbAGASensor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAGASensor.AutoSize = true;
            this.cbAGASensor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAGASensor.Location = new System.Drawing.Point(57, 459);
            this.cbAGASensor.Name = "cbAGASensor";
            this.cbAGASensor.Size = new System.Drawing.Size(100, 19);
            this.cbAGASensor.TabIndex = 16;
            this.cbAGASensor.Text = "AGA Gas Flow";
            this.cbAGASensor.UseVisualStyleBackColor = true;
            this.cbAGASensor.Visible = false;
            this.cbAGASensor.CheckedChanged += new System.EventHandler(this.cbAGASensor_CheckedChanged);
            // 
            // cbWellControl
            // 
            this.cbWellControl.AllowDrop = true;
            this.cbWellControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbWellControl.AutoSize = true;
            this.cbWellControl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWellControl.Location = new System.Drawing.Point(162, 459);
            this.cbWellControl.Name = "cbWellControl";
            this.cbWellControl.Size = new System.Drawing.Size(136, 19);
            this.cbWellControl.TabIndex = 17;
            this.cbWellControl.Text = "Plunger Well Control";
            this.cbWellControl.UseVisualStyleBackColor = true;
            this.cbWellControl.Visible = false;
            this.cbWellControl.CheckedChanged += new System.EventHandler(this.cbWellControl_CheckedChanged);
            // 
            // frmPATRIoT_AddressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 501);
            this.Controls.Add(this.cbWellControl);
            this.Controls.Add(this.cbAGASensor);
            this.Controls.Add(this.cbModbusIDPresent);
            this.Controls.Add(this.cbStatusIO);
            this.Controls.Add(this.lblShowFilter);
            this.Controls.Add(this.panelRemap);
            this.Controls.Add(this.tableLayoutAddressPicker);
            this.Controls.Add(this.btnApplyRegisters);
            this.Controls.Add(this.cbDeviceType);
            this.Controls.Add(this.lblAddressHelperType);
            this.Controls.Add(this.tbModbus);
            this.Controls.Add(this.lblAddressHelperModbus);
            this.Controls.Add(this.cbOutputModules);
            this.Controls.Add(this.cbRemappedRegisters);
            this.Controls.Add(this.cbRSDControlRegisters);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPATRIoT_AddressDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Address Picker";
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddressHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusPicker)).EndInit();
            this.tableLayoutAddressPicker.ResumeLayout(false);
            this.panelRemap.ResumeLayout(false);
            this.panelRemap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label lblAddressHelperModbus;
		private System.Windows.Forms.TextBox tbModbus;
		private System.Windows.Forms.Label lblAddressHelperType;
		private System.Windows.Forms.ComboBox cbDeviceType;
        private System.Windows.Forms.Button btnApplyRegisters;
        protected internal System.Windows.Forms.DataGridView dgvAddressHelper;
        protected internal System.Windows.Forms.DataGridView dgvModbusPicker;
        private System.Windows.Forms.TableLayoutPanel tableLayoutAddressPicker;
        private System.Windows.Forms.Label lblRemapAddressStart;
        private System.Windows.Forms.TextBox tbStartRemapAddress;
		private System.Windows.Forms.Panel panelRemap;
		private System.Windows.Forms.DataGridViewCheckBoxColumn ColSelect;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColModbus;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColNodeName;
		private System.Windows.Forms.CheckBox cbOutputModules;
		private System.Windows.Forms.CheckBox cbRemappedRegisters;
		private System.Windows.Forms.CheckBox cbRSDControlRegisters;
		private System.Windows.Forms.Label lblShowFilter;
		private System.Windows.Forms.CheckBox cbStatusIO;
		private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckboxes;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColRegisterType;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColDataType;
		private System.Windows.Forms.CheckBox cbModbusIDPresent;
		private System.Windows.Forms.CheckBox cbAGASensor;
		private System.Windows.Forms.CheckBox cbWellControl;
	}
}
