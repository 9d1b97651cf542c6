namespace SyreMex
{
    partial class frmDigitalInputSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDigitalInputSettings));
            this.lbllatchState = new System.Windows.Forms.Label();
            this.lblLatchDuration = new System.Windows.Forms.Label();
            this.latch1 = new System.Windows.Forms.ComboBox();
            this.latch2 = new System.Windows.Forms.ComboBox();
            this.duration1 = new System.Windows.Forms.TextBox();
            this.duration2 = new System.Windows.Forms.TextBox();
            this.digitalInputStatusStrip = new System.Windows.Forms.StatusStrip();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.gbStateChangeLatch = new System.Windows.Forms.GroupBox();
            this.lblLatch2 = new System.Windows.Forms.Label();
            this.lblLatch1 = new System.Windows.Forms.Label();
            this.gbDebounceSettings = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDebounce0 = new System.Windows.Forms.Label();
            this.debounce0 = new System.Windows.Forms.TextBox();
            this.lblDebounce1 = new System.Windows.Forms.Label();
            this.debounce1 = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblMode = new System.Windows.Forms.Label();
            this.cbMode1 = new System.Windows.Forms.ComboBox();
            this.lblRunState = new System.Windows.Forms.Label();
            this.cbRunState1 = new System.Windows.Forms.ComboBox();
            this.lblMode2 = new System.Windows.Forms.Label();
            this.lblMode1 = new System.Windows.Forms.Label();
            this.cbMode2 = new System.Windows.Forms.ComboBox();
            this.cbRunState2 = new System.Windows.Forms.ComboBox();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.gbFlowSettings = new System.Windows.Forms.GroupBox();
            this.lblInstantaneousGate = new System.Windows.Forms.Label();
            this.tbDIN1FlowGate = new System.Windows.Forms.TextBox();
            this.tbDIN2FlowGate = new System.Windows.Forms.TextBox();
            this.cbDIN2RateTimeUnits = new System.Windows.Forms.ComboBox();
            this.cbDIN1RateTimeUnits = new System.Windows.Forms.ComboBox();
            this.lblFlowRateTimeUnits = new System.Windows.Forms.Label();
            this.cbDIN2RateVolUnits = new System.Windows.Forms.ComboBox();
            this.cbDIN1RateVolUnits = new System.Windows.Forms.ComboBox();
            this.lblFlowRateVolUnits = new System.Windows.Forms.Label();
            this.cbDIN2TotalUnits = new System.Windows.Forms.ComboBox();
            this.cbDIN1TotalUnits = new System.Windows.Forms.ComboBox();
            this.lblFlowTotalVolUnits = new System.Windows.Forms.Label();
            this.cbDIN2KFactorUnits = new System.Windows.Forms.ComboBox();
            this.cbDIN1KFactorUnits = new System.Windows.Forms.ComboBox();
            this.lblFlowKFactorVolUnits = new System.Windows.Forms.Label();
            this.lblFlowKFactor = new System.Windows.Forms.Label();
            this.lblFlowInput1 = new System.Windows.Forms.Label();
            this.tbDIN1KFactor = new System.Windows.Forms.TextBox();
            this.lblFlowInput2 = new System.Windows.Forms.Label();
            this.tbDIN2KFactor = new System.Windows.Forms.TextBox();
            this.digitalInputSettingsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.digitalInputStatusStrip.SuspendLayout();
            this.gbStateChangeLatch.SuspendLayout();
            this.gbDebounceSettings.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.gbFlowSettings.SuspendLayout();
            this.digitalInputSettingsTableLayout.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbllatchState
            // 
            this.lbllatchState.AutoSize = true;
            this.lbllatchState.Location = new System.Drawing.Point(6, 69);
            this.lbllatchState.Name = "lbllatchState";
            this.lbllatchState.Size = new System.Drawing.Size(72, 13);
            this.lbllatchState.TabIndex = 0;
            this.lbllatchState.Text = "State Change";
            // 
            // lblLatchDuration
            // 
            this.lblLatchDuration.AutoSize = true;
            this.lblLatchDuration.Location = new System.Drawing.Point(6, 96);
            this.lblLatchDuration.Name = "lblLatchDuration";
            this.lblLatchDuration.Size = new System.Drawing.Size(78, 13);
            this.lblLatchDuration.TabIndex = 1;
            this.lblLatchDuration.Text = "Duration (secs)";
            // 
            // latch1
            // 
            this.latch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.latch1.FormattingEnabled = true;
            this.latch1.Items.AddRange(new object[] {
            "Disabled",
            "Latch Open (0)",
            "Latch Closed (1)"});
            this.latch1.Location = new System.Drawing.Point(118, 65);
            this.latch1.Name = "latch1";
            this.latch1.Size = new System.Drawing.Size(101, 21);
            this.latch1.TabIndex = 0;
            this.latch1.SelectedIndexChanged += new System.EventHandler(this.latch1_SelectedIndexChanged);
            // 
            // latch2
            // 
            this.latch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.latch2.FormattingEnabled = true;
            this.latch2.Items.AddRange(new object[] {
            "Disabled",
            "Latch Open (0)",
            "Latch Closed (1)"});
            this.latch2.Location = new System.Drawing.Point(229, 65);
            this.latch2.Name = "latch2";
            this.latch2.Size = new System.Drawing.Size(101, 21);
            this.latch2.TabIndex = 1;
            this.latch2.SelectedIndexChanged += new System.EventHandler(this.latch2_SelectedIndexChanged);
            // 
            // duration1
            // 
            this.duration1.Location = new System.Drawing.Point(118, 92);
            this.duration1.Name = "duration1";
            this.duration1.Size = new System.Drawing.Size(63, 20);
            this.duration1.TabIndex = 2;
            // 
            // duration2
            // 
            this.duration2.Location = new System.Drawing.Point(229, 92);
            this.duration2.Name = "duration2";
            this.duration2.Size = new System.Drawing.Size(63, 20);
            this.duration2.TabIndex = 3;
            // 
            // digitalInputStatusStrip
            // 
            this.digitalInputStatusStrip.AutoSize = false;
            this.digitalInputStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.digitalInputStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
            this.digitalInputStatusStrip.Location = new System.Drawing.Point(0, 577);
            this.digitalInputStatusStrip.Name = "digitalInputStatusStrip";
            this.digitalInputStatusStrip.Size = new System.Drawing.Size(341, 22);
            this.digitalInputStatusStrip.TabIndex = 12;
            this.digitalInputStatusStrip.Text = "statusStrip1";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(0, 17);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(6, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(298, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "State Change Checkin must be enabled to use these settings.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbStateChangeLatch
            // 
            this.gbStateChangeLatch.Controls.Add(this.lblLatch2);
            this.gbStateChangeLatch.Controls.Add(this.lblLatch1);
            this.gbStateChangeLatch.Controls.Add(this.label3);
            this.gbStateChangeLatch.Controls.Add(this.duration2);
            this.gbStateChangeLatch.Controls.Add(this.duration1);
            this.gbStateChangeLatch.Controls.Add(this.latch2);
            this.gbStateChangeLatch.Controls.Add(this.latch1);
            this.gbStateChangeLatch.Controls.Add(this.lblLatchDuration);
            this.gbStateChangeLatch.Controls.Add(this.lbllatchState);
            this.gbStateChangeLatch.Location = new System.Drawing.Point(3, 100);
            this.gbStateChangeLatch.Name = "gbStateChangeLatch";
            this.gbStateChangeLatch.Size = new System.Drawing.Size(341, 124);
            this.gbStateChangeLatch.TabIndex = 1;
            this.gbStateChangeLatch.TabStop = false;
            this.gbStateChangeLatch.Text = "State Change Latch Settings";
            // 
            // lblLatch2
            // 
            this.lblLatch2.AutoSize = true;
            this.lblLatch2.Location = new System.Drawing.Point(229, 49);
            this.lblLatch2.Name = "lblLatch2";
            this.lblLatch2.Size = new System.Drawing.Size(40, 13);
            this.lblLatch2.TabIndex = 121;
            this.lblLatch2.Text = "Input 2";
            this.lblLatch2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLatch1
            // 
            this.lblLatch1.AutoSize = true;
            this.lblLatch1.Location = new System.Drawing.Point(118, 49);
            this.lblLatch1.Name = "lblLatch1";
            this.lblLatch1.Size = new System.Drawing.Size(40, 13);
            this.lblLatch1.TabIndex = 120;
            this.lblLatch1.Text = "Input 1";
            this.lblLatch1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbDebounceSettings
            // 
            this.gbDebounceSettings.Controls.Add(this.label4);
            this.gbDebounceSettings.Controls.Add(this.label5);
            this.gbDebounceSettings.Controls.Add(this.lblDebounce0);
            this.gbDebounceSettings.Controls.Add(this.debounce0);
            this.gbDebounceSettings.Controls.Add(this.lblDebounce1);
            this.gbDebounceSettings.Controls.Add(this.debounce1);
            this.gbDebounceSettings.Location = new System.Drawing.Point(3, 230);
            this.gbDebounceSettings.Name = "gbDebounceSettings";
            this.gbDebounceSettings.Size = new System.Drawing.Size(341, 101);
            this.gbDebounceSettings.TabIndex = 2;
            this.gbDebounceSettings.TabStop = false;
            this.gbDebounceSettings.Text = "Debounce Settings";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(246, 13);
            this.label4.TabIndex = 121;
            this.label4.Text = "Range: 0 (disabled)  to 1000 (1 second)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 114;
            this.label5.Text = "Debounce Time (ms)";
            // 
            // lblDebounce0
            // 
            this.lblDebounce0.AutoSize = true;
            this.lblDebounce0.Location = new System.Drawing.Point(118, 49);
            this.lblDebounce0.Name = "lblDebounce0";
            this.lblDebounce0.Size = new System.Drawing.Size(40, 13);
            this.lblDebounce0.TabIndex = 117;
            this.lblDebounce0.Text = "Input 1";
            this.lblDebounce0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // debounce0
            // 
            this.debounce0.Location = new System.Drawing.Point(118, 65);
            this.debounce0.Name = "debounce0";
            this.debounce0.Size = new System.Drawing.Size(63, 20);
            this.debounce0.TabIndex = 0;
            // 
            // lblDebounce1
            // 
            this.lblDebounce1.AutoSize = true;
            this.lblDebounce1.Location = new System.Drawing.Point(229, 49);
            this.lblDebounce1.Name = "lblDebounce1";
            this.lblDebounce1.Size = new System.Drawing.Size(40, 13);
            this.lblDebounce1.TabIndex = 118;
            this.lblDebounce1.Text = "Input 2";
            this.lblDebounce1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // debounce1
            // 
            this.debounce1.Location = new System.Drawing.Point(229, 65);
            this.debounce1.Name = "debounce1";
            this.debounce1.Size = new System.Drawing.Size(63, 20);
            this.debounce1.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(6, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(112, 23);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(226, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(112, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(6, 36);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(34, 13);
            this.lblMode.TabIndex = 3;
            this.lblMode.Text = "Mode";
            // 
            // cbMode1
            // 
            this.cbMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode1.FormattingEnabled = true;
            this.cbMode1.Items.AddRange(new object[] {
            "Count/Freq",
            "Runtime",
            "Flow"});
            this.cbMode1.Location = new System.Drawing.Point(118, 32);
            this.cbMode1.Name = "cbMode1";
            this.cbMode1.Size = new System.Drawing.Size(98, 21);
            this.cbMode1.TabIndex = 0;
            this.cbMode1.SelectedIndexChanged += new System.EventHandler(this.cbMode1_SelectedIndexChanged);
            // 
            // lblRunState
            // 
            this.lblRunState.AutoSize = true;
            this.lblRunState.Location = new System.Drawing.Point(6, 63);
            this.lblRunState.Name = "lblRunState";
            this.lblRunState.Size = new System.Drawing.Size(55, 13);
            this.lblRunState.TabIndex = 5;
            this.lblRunState.Text = "Run State";
            // 
            // cbRunState1
            // 
            this.cbRunState1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRunState1.FormattingEnabled = true;
            this.cbRunState1.Items.AddRange(new object[] {
            "Open (0)",
            "Closed (1)"});
            this.cbRunState1.Location = new System.Drawing.Point(118, 59);
            this.cbRunState1.Name = "cbRunState1";
            this.cbRunState1.Size = new System.Drawing.Size(98, 21);
            this.cbRunState1.TabIndex = 2;
            // 
            // lblMode2
            // 
            this.lblMode2.AutoSize = true;
            this.lblMode2.Location = new System.Drawing.Point(229, 16);
            this.lblMode2.Name = "lblMode2";
            this.lblMode2.Size = new System.Drawing.Size(40, 13);
            this.lblMode2.TabIndex = 120;
            this.lblMode2.Text = "Input 2";
            this.lblMode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMode1
            // 
            this.lblMode1.AutoSize = true;
            this.lblMode1.Location = new System.Drawing.Point(118, 16);
            this.lblMode1.Name = "lblMode1";
            this.lblMode1.Size = new System.Drawing.Size(40, 13);
            this.lblMode1.TabIndex = 119;
            this.lblMode1.Text = "Input 1";
            this.lblMode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbMode2
            // 
            this.cbMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode2.FormattingEnabled = true;
            this.cbMode2.Items.AddRange(new object[] {
            "Count/Freq",
            "Runtime",
            "Flow"});
            this.cbMode2.Location = new System.Drawing.Point(229, 32);
            this.cbMode2.Name = "cbMode2";
            this.cbMode2.Size = new System.Drawing.Size(98, 21);
            this.cbMode2.TabIndex = 1;
            this.cbMode2.SelectedIndexChanged += new System.EventHandler(this.cbMode2_SelectedIndexChanged);
            // 
            // cbRunState2
            // 
            this.cbRunState2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRunState2.FormattingEnabled = true;
            this.cbRunState2.Items.AddRange(new object[] {
            "Open (0)",
            "Closed (1)"});
            this.cbRunState2.Location = new System.Drawing.Point(229, 59);
            this.cbRunState2.Name = "cbRunState2";
            this.cbRunState2.Size = new System.Drawing.Size(98, 21);
            this.cbRunState2.TabIndex = 3;
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.cbRunState2);
            this.gbMode.Controls.Add(this.cbMode2);
            this.gbMode.Controls.Add(this.lblMode1);
            this.gbMode.Controls.Add(this.lblMode2);
            this.gbMode.Controls.Add(this.cbRunState1);
            this.gbMode.Controls.Add(this.lblRunState);
            this.gbMode.Controls.Add(this.cbMode1);
            this.gbMode.Controls.Add(this.lblMode);
            this.gbMode.Location = new System.Drawing.Point(3, 3);
            this.gbMode.Name = "gbMode";
            this.gbMode.Size = new System.Drawing.Size(341, 91);
            this.gbMode.TabIndex = 0;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Mode Settings";
            // 
            // gbFlowSettings
            // 
            this.gbFlowSettings.Controls.Add(this.lblInstantaneousGate);
            this.gbFlowSettings.Controls.Add(this.tbDIN1FlowGate);
            this.gbFlowSettings.Controls.Add(this.tbDIN2FlowGate);
            this.gbFlowSettings.Controls.Add(this.cbDIN2RateTimeUnits);
            this.gbFlowSettings.Controls.Add(this.cbDIN1RateTimeUnits);
            this.gbFlowSettings.Controls.Add(this.lblFlowRateTimeUnits);
            this.gbFlowSettings.Controls.Add(this.cbDIN2RateVolUnits);
            this.gbFlowSettings.Controls.Add(this.cbDIN1RateVolUnits);
            this.gbFlowSettings.Controls.Add(this.lblFlowRateVolUnits);
            this.gbFlowSettings.Controls.Add(this.cbDIN2TotalUnits);
            this.gbFlowSettings.Controls.Add(this.cbDIN1TotalUnits);
            this.gbFlowSettings.Controls.Add(this.lblFlowTotalVolUnits);
            this.gbFlowSettings.Controls.Add(this.cbDIN2KFactorUnits);
            this.gbFlowSettings.Controls.Add(this.cbDIN1KFactorUnits);
            this.gbFlowSettings.Controls.Add(this.lblFlowKFactorVolUnits);
            this.gbFlowSettings.Controls.Add(this.lblFlowKFactor);
            this.gbFlowSettings.Controls.Add(this.lblFlowInput1);
            this.gbFlowSettings.Controls.Add(this.tbDIN1KFactor);
            this.gbFlowSettings.Controls.Add(this.lblFlowInput2);
            this.gbFlowSettings.Controls.Add(this.tbDIN2KFactor);
            this.gbFlowSettings.Location = new System.Drawing.Point(3, 337);
            this.gbFlowSettings.Name = "gbFlowSettings";
            this.gbFlowSettings.Size = new System.Drawing.Size(341, 202);
            this.gbFlowSettings.TabIndex = 3;
            this.gbFlowSettings.TabStop = false;
            this.gbFlowSettings.Text = "Flow Settings";
            this.gbFlowSettings.Visible = false;
            // 
            // lblInstantaneousGate
            // 
            this.lblInstantaneousGate.AutoSize = true;
            this.lblInstantaneousGate.Location = new System.Drawing.Point(6, 171);
            this.lblInstantaneousGate.Name = "lblInstantaneousGate";
            this.lblInstantaneousGate.Size = new System.Drawing.Size(95, 13);
            this.lblInstantaneousGate.TabIndex = 136;
            this.lblInstantaneousGate.Text = "Flow Gate Time (s)";
            // 
            // tbDIN1FlowGate
            // 
            this.tbDIN1FlowGate.Location = new System.Drawing.Point(118, 167);
            this.tbDIN1FlowGate.Name = "tbDIN1FlowGate";
            this.tbDIN1FlowGate.Size = new System.Drawing.Size(98, 20);
            this.tbDIN1FlowGate.TabIndex = 10;
            // 
            // tbDIN2FlowGate
            // 
            this.tbDIN2FlowGate.Location = new System.Drawing.Point(229, 167);
            this.tbDIN2FlowGate.Name = "tbDIN2FlowGate";
            this.tbDIN2FlowGate.Size = new System.Drawing.Size(98, 20);
            this.tbDIN2FlowGate.TabIndex = 11;
            // 
            // cbDIN2RateTimeUnits
            // 
            this.cbDIN2RateTimeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIN2RateTimeUnits.FormattingEnabled = true;
            this.cbDIN2RateTimeUnits.Items.AddRange(new object[] {
            "Seconds",
            "Minutes",
            "Hours",
            "Days"});
            this.cbDIN2RateTimeUnits.Location = new System.Drawing.Point(229, 140);
            this.cbDIN2RateTimeUnits.Name = "cbDIN2RateTimeUnits";
            this.cbDIN2RateTimeUnits.Size = new System.Drawing.Size(98, 21);
            this.cbDIN2RateTimeUnits.TabIndex = 9;
            // 
            // cbDIN1RateTimeUnits
            // 
            this.cbDIN1RateTimeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIN1RateTimeUnits.FormattingEnabled = true;
            this.cbDIN1RateTimeUnits.Items.AddRange(new object[] {
            "Seconds",
            "Minutes",
            "Hours",
            "Days"});
            this.cbDIN1RateTimeUnits.Location = new System.Drawing.Point(118, 140);
            this.cbDIN1RateTimeUnits.Name = "cbDIN1RateTimeUnits";
            this.cbDIN1RateTimeUnits.Size = new System.Drawing.Size(98, 21);
            this.cbDIN1RateTimeUnits.TabIndex = 8;
            // 
            // lblFlowRateTimeUnits
            // 
            this.lblFlowRateTimeUnits.AutoSize = true;
            this.lblFlowRateTimeUnits.Location = new System.Drawing.Point(6, 144);
            this.lblFlowRateTimeUnits.Name = "lblFlowRateTimeUnits";
            this.lblFlowRateTimeUnits.Size = new System.Drawing.Size(80, 13);
            this.lblFlowRateTimeUnits.TabIndex = 130;
            this.lblFlowRateTimeUnits.Text = "Timebase Units";
            // 
            // cbDIN2RateVolUnits
            // 
            this.cbDIN2RateVolUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIN2RateVolUnits.FormattingEnabled = true;
            this.cbDIN2RateVolUnits.Items.AddRange(new object[] {
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Milliliters",
            "Liters",
            "Cubic Meters",
            "Cubic Feet",
            "1000 Cubic Feet"});
            this.cbDIN2RateVolUnits.Location = new System.Drawing.Point(229, 113);
            this.cbDIN2RateVolUnits.Name = "cbDIN2RateVolUnits";
            this.cbDIN2RateVolUnits.Size = new System.Drawing.Size(98, 21);
            this.cbDIN2RateVolUnits.TabIndex = 7;
            // 
            // cbDIN1RateVolUnits
            // 
            this.cbDIN1RateVolUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIN1RateVolUnits.FormattingEnabled = true;
            this.cbDIN1RateVolUnits.Items.AddRange(new object[] {
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Milliliters",
            "Liters",
            "Cubic Meters",
            "Cubic Feet",
            "1000 Cubic Feet"});
            this.cbDIN1RateVolUnits.Location = new System.Drawing.Point(118, 113);
            this.cbDIN1RateVolUnits.Name = "cbDIN1RateVolUnits";
            this.cbDIN1RateVolUnits.Size = new System.Drawing.Size(98, 21);
            this.cbDIN1RateVolUnits.TabIndex = 6;
            // 
            // lblFlowRateVolUnits
            // 
            this.lblFlowRateVolUnits.AutoSize = true;
            this.lblFlowRateVolUnits.Location = new System.Drawing.Point(6, 117);
            this.lblFlowRateVolUnits.Name = "lblFlowRateVolUnits";
            this.lblFlowRateVolUnits.Size = new System.Drawing.Size(82, 13);
            this.lblFlowRateVolUnits.TabIndex = 127;
            this.lblFlowRateVolUnits.Text = "Flow Rate Units";
            // 
            // cbDIN2TotalUnits
            // 
            this.cbDIN2TotalUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIN2TotalUnits.FormattingEnabled = true;
            this.cbDIN2TotalUnits.Items.AddRange(new object[] {
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Milliliters",
            "Liters",
            "Cubic Meters",
            "Cubic Feet",
            "1000 Cubic Feet",
            "Acre-Feet"});
            this.cbDIN2TotalUnits.Location = new System.Drawing.Point(229, 86);
            this.cbDIN2TotalUnits.Name = "cbDIN2TotalUnits";
            this.cbDIN2TotalUnits.Size = new System.Drawing.Size(98, 21);
            this.cbDIN2TotalUnits.TabIndex = 5;
            // 
            // cbDIN1TotalUnits
            // 
            this.cbDIN1TotalUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIN1TotalUnits.FormattingEnabled = true;
            this.cbDIN1TotalUnits.Items.AddRange(new object[] {
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Milliliters",
            "Liters",
            "Cubic Meters",
            "Cubic Feet",
            "1000 Cubic Feet",
            "Acre-Feet"});
            this.cbDIN1TotalUnits.Location = new System.Drawing.Point(118, 86);
            this.cbDIN1TotalUnits.Name = "cbDIN1TotalUnits";
            this.cbDIN1TotalUnits.Size = new System.Drawing.Size(98, 21);
            this.cbDIN1TotalUnits.TabIndex = 4;
            // 
            // lblFlowTotalVolUnits
            // 
            this.lblFlowTotalVolUnits.AutoSize = true;
            this.lblFlowTotalVolUnits.Location = new System.Drawing.Point(6, 90);
            this.lblFlowTotalVolUnits.Name = "lblFlowTotalVolUnits";
            this.lblFlowTotalVolUnits.Size = new System.Drawing.Size(96, 13);
            this.lblFlowTotalVolUnits.TabIndex = 124;
            this.lblFlowTotalVolUnits.Text = "Total Volume Units";
            // 
            // cbDIN2KFactorUnits
            // 
            this.cbDIN2KFactorUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIN2KFactorUnits.FormattingEnabled = true;
            this.cbDIN2KFactorUnits.Items.AddRange(new object[] {
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Milliliters",
            "Liters",
            "Cubic Meters",
            "Cubic Feet",
            "1000 Cubic Feet"});
            this.cbDIN2KFactorUnits.Location = new System.Drawing.Point(229, 59);
            this.cbDIN2KFactorUnits.Name = "cbDIN2KFactorUnits";
            this.cbDIN2KFactorUnits.Size = new System.Drawing.Size(98, 21);
            this.cbDIN2KFactorUnits.TabIndex = 3;
            // 
            // cbDIN1KFactorUnits
            // 
            this.cbDIN1KFactorUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIN1KFactorUnits.FormattingEnabled = true;
            this.cbDIN1KFactorUnits.Items.AddRange(new object[] {
            "Gallons",
            "Barrels",
            "Cubic Centimeters",
            "Milliliters",
            "Liters",
            "Cubic Meters",
            "Cubic Feet",
            "1000 Cubic Feet"});
            this.cbDIN1KFactorUnits.Location = new System.Drawing.Point(118, 59);
            this.cbDIN1KFactorUnits.Name = "cbDIN1KFactorUnits";
            this.cbDIN1KFactorUnits.Size = new System.Drawing.Size(98, 21);
            this.cbDIN1KFactorUnits.TabIndex = 2;
            // 
            // lblFlowKFactorVolUnits
            // 
            this.lblFlowKFactorVolUnits.AutoSize = true;
            this.lblFlowKFactorVolUnits.Location = new System.Drawing.Point(6, 63);
            this.lblFlowKFactorVolUnits.Name = "lblFlowKFactorVolUnits";
            this.lblFlowKFactorVolUnits.Size = new System.Drawing.Size(74, 13);
            this.lblFlowKFactorVolUnits.TabIndex = 121;
            this.lblFlowKFactorVolUnits.Text = "K-Factor Units";
            // 
            // lblFlowKFactor
            // 
            this.lblFlowKFactor.AutoSize = true;
            this.lblFlowKFactor.Location = new System.Drawing.Point(6, 36);
            this.lblFlowKFactor.Name = "lblFlowKFactor";
            this.lblFlowKFactor.Size = new System.Drawing.Size(47, 13);
            this.lblFlowKFactor.TabIndex = 114;
            this.lblFlowKFactor.Text = "K-Factor";
            // 
            // lblFlowInput1
            // 
            this.lblFlowInput1.AutoSize = true;
            this.lblFlowInput1.Location = new System.Drawing.Point(118, 16);
            this.lblFlowInput1.Name = "lblFlowInput1";
            this.lblFlowInput1.Size = new System.Drawing.Size(40, 13);
            this.lblFlowInput1.TabIndex = 117;
            this.lblFlowInput1.Text = "Input 1";
            this.lblFlowInput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbDIN1KFactor
            // 
            this.tbDIN1KFactor.Location = new System.Drawing.Point(118, 32);
            this.tbDIN1KFactor.Name = "tbDIN1KFactor";
            this.tbDIN1KFactor.Size = new System.Drawing.Size(98, 20);
            this.tbDIN1KFactor.TabIndex = 0;
            // 
            // lblFlowInput2
            // 
            this.lblFlowInput2.AutoSize = true;
            this.lblFlowInput2.Location = new System.Drawing.Point(229, 16);
            this.lblFlowInput2.Name = "lblFlowInput2";
            this.lblFlowInput2.Size = new System.Drawing.Size(40, 13);
            this.lblFlowInput2.TabIndex = 118;
            this.lblFlowInput2.Text = "Input 2";
            this.lblFlowInput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbDIN2KFactor
            // 
            this.tbDIN2KFactor.Location = new System.Drawing.Point(229, 32);
            this.tbDIN2KFactor.Name = "tbDIN2KFactor";
            this.tbDIN2KFactor.Size = new System.Drawing.Size(98, 20);
            this.tbDIN2KFactor.TabIndex = 1;
            // 
            // digitalInputSettingsTableLayout
            // 
            this.digitalInputSettingsTableLayout.AutoSize = true;
            this.digitalInputSettingsTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.digitalInputSettingsTableLayout.ColumnCount = 1;
            this.digitalInputSettingsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.digitalInputSettingsTableLayout.Controls.Add(this.gbMode, 0, 0);
            this.digitalInputSettingsTableLayout.Controls.Add(this.gbFlowSettings, 0, 3);
            this.digitalInputSettingsTableLayout.Controls.Add(this.gbStateChangeLatch, 0, 1);
            this.digitalInputSettingsTableLayout.Controls.Add(this.digitalInputStatusStrip, 0, 5);
            this.digitalInputSettingsTableLayout.Controls.Add(this.gbDebounceSettings, 0, 2);
            this.digitalInputSettingsTableLayout.Controls.Add(this.panel1, 0, 4);
            this.digitalInputSettingsTableLayout.Location = new System.Drawing.Point(0, 0);
            this.digitalInputSettingsTableLayout.Name = "digitalInputSettingsTableLayout";
            this.digitalInputSettingsTableLayout.RowCount = 6;
            this.digitalInputSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.digitalInputSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.digitalInputSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.digitalInputSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.digitalInputSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.digitalInputSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.digitalInputSettingsTableLayout.Size = new System.Drawing.Size(347, 599);
            this.digitalInputSettingsTableLayout.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Location = new System.Drawing.Point(3, 545);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(341, 29);
            this.panel1.TabIndex = 14;
            // 
            // frmDigitalInputSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(347, 603);
            this.Controls.Add(this.digitalInputSettingsTableLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDigitalInputSettings";
            this.Text = "Digital Input Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDigitalInputSettings_Closing);
            this.Shown += new System.EventHandler(this.frmDigitalInputSettings_Shown);
            this.digitalInputStatusStrip.ResumeLayout(false);
            this.digitalInputStatusStrip.PerformLayout();
            this.gbStateChangeLatch.ResumeLayout(false);
            this.gbStateChangeLatch.PerformLayout();
            this.gbDebounceSettings.ResumeLayout(false);
            this.gbDebounceSettings.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.gbFlowSettings.ResumeLayout(false);
            this.gbFlowSettings.PerformLayout();
            this.digitalInputSettingsTableLayout.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbllatchState;
        private System.Windows.Forms.Label lblLatchDuration;
        private System.Windows.Forms.StatusStrip digitalInputStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel status;
        protected internal System.Windows.Forms.ComboBox latch1;
        protected internal System.Windows.Forms.ComboBox latch2;
        protected internal System.Windows.Forms.TextBox duration1;
        protected internal System.Windows.Forms.TextBox duration2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbStateChangeLatch;
        private System.Windows.Forms.GroupBox gbDebounceSettings;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblDebounce0;
        protected internal System.Windows.Forms.TextBox debounce0;
        private System.Windows.Forms.Label lblDebounce1;
        protected internal System.Windows.Forms.TextBox debounce1;
        private System.Windows.Forms.Label lblLatch2;
        private System.Windows.Forms.Label lblLatch1;
        public System.Windows.Forms.Button btnApply;
        public System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblMode;
        protected internal System.Windows.Forms.ComboBox cbMode1;
        private System.Windows.Forms.Label lblRunState;
        protected internal System.Windows.Forms.ComboBox cbRunState1;
        private System.Windows.Forms.Label lblMode2;
        private System.Windows.Forms.Label lblMode1;
        protected internal System.Windows.Forms.ComboBox cbMode2;
        protected internal System.Windows.Forms.ComboBox cbRunState2;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.GroupBox gbFlowSettings;
        protected internal System.Windows.Forms.ComboBox cbDIN2RateVolUnits;
        protected internal System.Windows.Forms.ComboBox cbDIN1RateVolUnits;
        private System.Windows.Forms.Label lblFlowRateVolUnits;
        protected internal System.Windows.Forms.ComboBox cbDIN2TotalUnits;
        protected internal System.Windows.Forms.ComboBox cbDIN1TotalUnits;
        private System.Windows.Forms.Label lblFlowTotalVolUnits;
        protected internal System.Windows.Forms.ComboBox cbDIN2KFactorUnits;
        protected internal System.Windows.Forms.ComboBox cbDIN1KFactorUnits;
        private System.Windows.Forms.Label lblFlowKFactorVolUnits;
        private System.Windows.Forms.Label lblFlowKFactor;
        private System.Windows.Forms.Label lblFlowInput1;
        protected internal System.Windows.Forms.TextBox tbDIN1KFactor;
        private System.Windows.Forms.Label lblFlowInput2;
        protected internal System.Windows.Forms.TextBox tbDIN2KFactor;
        protected internal System.Windows.Forms.ComboBox cbDIN2RateTimeUnits;
        protected internal System.Windows.Forms.ComboBox cbDIN1RateTimeUnits;
        private System.Windows.Forms.Label lblFlowRateTimeUnits;
        private System.Windows.Forms.TableLayoutPanel digitalInputSettingsTableLayout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblInstantaneousGate;
        protected internal System.Windows.Forms.TextBox tbDIN1FlowGate;
        protected internal System.Windows.Forms.TextBox tbDIN2FlowGate;
    }
}
