namespace SyreMex.Gateway
{
    using System.Windows.Forms;
    using System.Drawing;

    public partial class frmPATRIoT_AGA : Form
    {
        private void InitializeComponent()
        {
            this.agaSettingsPanel = new System.Windows.Forms.Panel();
            this.lblAGAUnits = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbImperialUnits = new System.Windows.Forms.RadioButton();
            this.rbMetricUnits = new System.Windows.Forms.RadioButton();
            this.cbAGASensorCount = new System.Windows.Forms.ComboBox();
            this.tbPollingInterval = new System.Windows.Forms.TextBox();
            this.lblAGASensorCount = new System.Windows.Forms.Label();
            this.lbAGAPollingInterval = new System.Windows.Forms.Label();
            this.agaStatusPanel = new System.Windows.Forms.Panel();
            this.btnAGAStop = new System.Windows.Forms.Button();
            this.btnAGARun = new System.Windows.Forms.Button();
            this.AGAState = new System.Windows.Forms.Label();
            this.lblAGAState = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.sensor1SettingsPanel = new System.Windows.Forms.Panel();
            this.sensor1PipeSizeUnits = new System.Windows.Forms.Label();
            this.sensor1OrificeSizeUnits = new System.Windows.Forms.Label();
            this.sensor1BasePressureUnits = new System.Windows.Forms.Label();
            this.sensor1BaseTempUnits = new System.Windows.Forms.Label();
            this.sensor1OrificeTempUnits = new System.Windows.Forms.Label();
            this.sensor1PipeTempUnits = new System.Windows.Forms.Label();
            this.sensor1AtmosphericUnits = new System.Windows.Forms.Label();
            this.btnSensor1SetDefaults = new System.Windows.Forms.Button();
            this.lblSensor1SettingsTitle = new System.Windows.Forms.Label();
            this.cbSensor1PipeMaterial = new System.Windows.Forms.ComboBox();
            this.cbSensor1OrificeMaterial = new System.Windows.Forms.ComboBox();
            this.tbSensor1AtmosphericPressure = new System.Windows.Forms.TextBox();
            this.lblSensor1AtmosphericPressure = new System.Windows.Forms.Label();
            this.tbSensor1BasePressure = new System.Windows.Forms.TextBox();
            this.lblSensor1BasePressure = new System.Windows.Forms.Label();
            this.sensor1TapPositionPanel = new System.Windows.Forms.Panel();
            this.rbSensor1TapDownstream = new System.Windows.Forms.RadioButton();
            this.rbSensor1TapUpstream = new System.Windows.Forms.RadioButton();
            this.lblSensor1TapIsUpstream = new System.Windows.Forms.Label();
            this.lblSensor1PipeMaterial = new System.Windows.Forms.Label();
            this.lblSensor1OrificeMaterial = new System.Windows.Forms.Label();
            this.tbSensor1PipeSize = new System.Windows.Forms.TextBox();
            this.lblSensor1PipeSize = new System.Windows.Forms.Label();
            this.tbSensor1OrificeSize = new System.Windows.Forms.TextBox();
            this.lblSensor1OrificeSize = new System.Windows.Forms.Label();
            this.tbSensor1BaseTemp = new System.Windows.Forms.TextBox();
            this.lblSensor1BaseTemp = new System.Windows.Forms.Label();
            this.tbSensor1OrificeTemp = new System.Windows.Forms.TextBox();
            this.lblSensor1OrificeTemp = new System.Windows.Forms.Label();
            this.tbSensor1PipeTemp = new System.Windows.Forms.TextBox();
            this.lblSensor1PipeTemp = new System.Windows.Forms.Label();
            this.tbSensor1ModbusID = new System.Windows.Forms.TextBox();
            this.lblSensor1ModbusID = new System.Windows.Forms.Label();
            this.cbSensor1Type = new System.Windows.Forms.ComboBox();
            this.lblSensor1Type = new System.Windows.Forms.Label();
            this.cbSensor1Model = new System.Windows.Forms.ComboBox();
            this.lblSensor1Model = new System.Windows.Forms.Label();
            this.tbSensor1SpecificGravity = new System.Windows.Forms.TextBox();
            this.lblSensor1SpecificGravity = new System.Windows.Forms.Label();
            this.tbSensor1BaseCompressibility = new System.Windows.Forms.TextBox();
            this.lblSensor1BaseCompressibility = new System.Windows.Forms.Label();
            this.tbSensor1FlowCompressibility = new System.Windows.Forms.TextBox();
            this.lblSensor1FlowCompressibility = new System.Windows.Forms.Label();
            this.sensor1StatusPanel = new System.Windows.Forms.Panel();
            this.btnSensor1FlowHistory = new System.Windows.Forms.Button();
            this.btnSensor1ClearFlow = new System.Windows.Forms.Button();
            this.lblSensor1StatusTitle = new System.Windows.Forms.Label();
            this.sensor1FlowToday = new System.Windows.Forms.Label();
            this.lblSensor1FlowToday = new System.Windows.Forms.Label();
            this.sensor1FlowTotal = new System.Windows.Forms.Label();
            this.lblSensor1FlowTotal = new System.Windows.Forms.Label();
            this.sensor1SPUnits = new System.Windows.Forms.Label();
            this.lblSensor1SPUnits = new System.Windows.Forms.Label();
            this.sensor1DPUnits = new System.Windows.Forms.Label();
            this.lblSensor1DPUnits = new System.Windows.Forms.Label();
            this.sensor1TempUnits = new System.Windows.Forms.Label();
            this.lblSensor1TempUnits = new System.Windows.Forms.Label();
            this.sensor1Compressibility = new System.Windows.Forms.Label();
            this.lblSensor1Compress = new System.Windows.Forms.Label();
            this.sensor1BaseCompressibility = new System.Windows.Forms.Label();
            this.lblSensor1BaseCompres = new System.Windows.Forms.Label();
            this.sensor1FlowCompressibility = new System.Windows.Forms.Label();
            this.lblSensor1FlowCompress = new System.Windows.Forms.Label();
            this.sensor1SpecificGravity = new System.Windows.Forms.Label();
            this.lblSensor1Gravity = new System.Windows.Forms.Label();
            this.sensor1Flow = new System.Windows.Forms.Label();
            this.lblSensor1Flow = new System.Windows.Forms.Label();
            this.sensor1Status = new System.Windows.Forms.Label();
            this.lblSensor1Status = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.agaTableContainer = new System.Windows.Forms.Panel();
            this.agaTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sensor1TableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.sensor1CompressPanel = new System.Windows.Forms.Panel();
            this.sensor1GasCompsPanel = new System.Windows.Forms.Panel();
            this.btnSensor1GasComp = new System.Windows.Forms.Button();
            this.sensor4StatusPanel = new System.Windows.Forms.Panel();
            this.btnSensor4FlowHistory = new System.Windows.Forms.Button();
            this.btnSensor4ClearFlow = new System.Windows.Forms.Button();
            this.lblSensor4StatusTitle = new System.Windows.Forms.Label();
            this.sensor4FlowToday = new System.Windows.Forms.Label();
            this.lblSensor4FlowToday = new System.Windows.Forms.Label();
            this.sensor4FlowTotal = new System.Windows.Forms.Label();
            this.lblSensor4FlowTotal = new System.Windows.Forms.Label();
            this.sensor4SPUnits = new System.Windows.Forms.Label();
            this.lblSensor4SPUnits = new System.Windows.Forms.Label();
            this.sensor4DPUnits = new System.Windows.Forms.Label();
            this.lblSensor4DPUnits = new System.Windows.Forms.Label();
            this.sensor4TempUnits = new System.Windows.Forms.Label();
            this.lblSensor4TempUnits = new System.Windows.Forms.Label();
            this.sensor4Compressibility = new System.Windows.Forms.Label();
            this.lblSensor4Compress = new System.Windows.Forms.Label();
            this.sensor4BaseCompressibility = new System.Windows.Forms.Label();
            this.lblSensor4BaseCompress = new System.Windows.Forms.Label();
            this.sensor4FlowCompressibility = new System.Windows.Forms.Label();
            this.lblSensor4FlowCompress = new System.Windows.Forms.Label();
            this.sensor4SpecificGravity = new System.Windows.Forms.Label();
            this.lblSensor4Gravity = new System.Windows.Forms.Label();
            this.sensor4Flow = new System.Windows.Forms.Label();
            this.lblSensor4Flow = new System.Windows.Forms.Label();
            this.sensor4Status = new System.Windows.Forms.Label();
            this.lblSensor4Status = new System.Windows.Forms.Label();
            this.sensor4TableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.sensor4CompressPanel = new System.Windows.Forms.Panel();
            this.lblSensor4FlowCompressibility = new System.Windows.Forms.Label();
            this.tbSensor4FlowCompressibility = new System.Windows.Forms.TextBox();
            this.lblSensor4BaseCompressibility = new System.Windows.Forms.Label();
            this.tbSensor4BaseCompressibility = new System.Windows.Forms.TextBox();
            this.lblSensor4SpecificGravity = new System.Windows.Forms.Label();
            this.tbSensor4SpecificGravity = new System.Windows.Forms.TextBox();
            this.sensor4SettingsPanel = new System.Windows.Forms.Panel();
            this.sensor4AtmosphericUnits = new System.Windows.Forms.Label();
            this.sensor4OrificeTempUnits = new System.Windows.Forms.Label();
            this.sensor4BaseTempUnits = new System.Windows.Forms.Label();
            this.sensor4BasePressureUnits = new System.Windows.Forms.Label();
            this.sensor4OrificeSizeUnits = new System.Windows.Forms.Label();
            this.sensor4PipeSizeUnits = new System.Windows.Forms.Label();
            this.sensor4PipeTempUnits = new System.Windows.Forms.Label();
            this.btnSensor4SetDefaults = new System.Windows.Forms.Button();
            this.lblSensor4SettingsTitle = new System.Windows.Forms.Label();
            this.cbSensor4PipeMaterial = new System.Windows.Forms.ComboBox();
            this.cbSensor4OrificeMaterial = new System.Windows.Forms.ComboBox();
            this.tbSensor4BasePressure = new System.Windows.Forms.TextBox();
            this.lblSensor4BasePressure = new System.Windows.Forms.Label();
            this.tbSensor4AtmosphericPressure = new System.Windows.Forms.TextBox();
            this.lblSensor4AtmosphericPressure = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbSensor4TapDownstream = new System.Windows.Forms.RadioButton();
            this.rbSensor4TapUpstream = new System.Windows.Forms.RadioButton();
            this.lblSensor4TapPosition = new System.Windows.Forms.Label();
            this.lblSensor4PipeMaterial = new System.Windows.Forms.Label();
            this.lblSensor4OrificeMaterial = new System.Windows.Forms.Label();
            this.tbSensor4PipeSize = new System.Windows.Forms.TextBox();
            this.lblSensor4PipeSize = new System.Windows.Forms.Label();
            this.tbSensor4OrificeSize = new System.Windows.Forms.TextBox();
            this.lblSensor4OrificeSize = new System.Windows.Forms.Label();
            this.tbSensor4BaseTemp = new System.Windows.Forms.TextBox();
            this.lblSensor4BaseTemp = new System.Windows.Forms.Label();
            this.tbSensor4OrificeTemp = new System.Windows.Forms.TextBox();
            this.lblSensor4OrificeTemp = new System.Windows.Forms.Label();
            this.tbSensor4PipeTemp = new System.Windows.Forms.TextBox();
            this.lblSensor4PipeTemp = new System.Windows.Forms.Label();
            this.tbSensor4ModbusID = new System.Windows.Forms.TextBox();
            this.lblSensor4ModbusID = new System.Windows.Forms.Label();
            this.cbSensor4Type = new System.Windows.Forms.ComboBox();
            this.lblSensor4Type = new System.Windows.Forms.Label();
            this.cbSensor4Model = new System.Windows.Forms.ComboBox();
            this.lblSensor4Model = new System.Windows.Forms.Label();
            this.sensor4GasCompsPanel = new System.Windows.Forms.Panel();
            this.btnSensor4GasComp = new System.Windows.Forms.Button();
            this.sensor3StatusPanel = new System.Windows.Forms.Panel();
            this.btnSensor3FlowHistory = new System.Windows.Forms.Button();
            this.btnSensor3ClearFlow = new System.Windows.Forms.Button();
            this.lblSensor3StatusTitle = new System.Windows.Forms.Label();
            this.sensor3FlowToday = new System.Windows.Forms.Label();
            this.lblSensor3FlowToday = new System.Windows.Forms.Label();
            this.sensor3FlowTotal = new System.Windows.Forms.Label();
            this.lblSensor3FlowTotal = new System.Windows.Forms.Label();
            this.sensor3SPUnits = new System.Windows.Forms.Label();
            this.lblSensor3SPUnits = new System.Windows.Forms.Label();
            this.sensor3DPUnits = new System.Windows.Forms.Label();
            this.lblSensor3DPUnits = new System.Windows.Forms.Label();
            this.sensor3TempUnits = new System.Windows.Forms.Label();
            this.lblSensor3TempUnits = new System.Windows.Forms.Label();
            this.sensor3Compressibility = new System.Windows.Forms.Label();
            this.lblSensor3Compress = new System.Windows.Forms.Label();
            this.sensor3BaseCompressibility = new System.Windows.Forms.Label();
            this.lblSensor3BaseCompress = new System.Windows.Forms.Label();
            this.sensor3FlowCompressibility = new System.Windows.Forms.Label();
            this.lblSensor3FlowCompress = new System.Windows.Forms.Label();
            this.sensor3SpecificGravity = new System.Windows.Forms.Label();
            this.lblSensor3Gravity = new System.Windows.Forms.Label();
            this.sensor3Flow = new System.Windows.Forms.Label();
            this.lblSensor3Flow = new System.Windows.Forms.Label();
            this.sensor3Status = new System.Windows.Forms.Label();
            this.lblSensor3Status = new System.Windows.Forms.Label();
            this.sensor3TableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.sensor3CompressPanel = new System.Windows.Forms.Panel();
            this.lblSensor3FlowCompressibility = new System.Windows.Forms.Label();
            this.tbSensor3FlowCompressibility = new System.Windows.Forms.TextBox();
            this.lblSensor3BaseCompressibility = new System.Windows.Forms.Label();
            this.tbSensor3BaseCompressibility = new System.Windows.Forms.TextBox();
            this.lblSensor3SpecificGravity = new System.Windows.Forms.Label();
            this.tbSensor3SpecificGravity = new System.Windows.Forms.TextBox();
            this.sensor3SettingsPanel = new System.Windows.Forms.Panel();
            this.sensor3AtmosphericUnits = new System.Windows.Forms.Label();
            this.sensor3OrificeTempUnits = new System.Windows.Forms.Label();
            this.sensor3BaseTempUnits = new System.Windows.Forms.Label();
            this.sensor3BasePressureUnits = new System.Windows.Forms.Label();
            this.sensor3OrificeSizeUnits = new System.Windows.Forms.Label();
            this.sensor3PipeSizeUnits = new System.Windows.Forms.Label();
            this.sensor3PipeTempUnits = new System.Windows.Forms.Label();
            this.btnSensor3SetDefaults = new System.Windows.Forms.Button();
            this.lblSensor3SettingsTitle = new System.Windows.Forms.Label();
            this.cbSensor3PipeMaterial = new System.Windows.Forms.ComboBox();
            this.cbSensor3OrificeMaterial = new System.Windows.Forms.ComboBox();
            this.tbSensor3BasePressure = new System.Windows.Forms.TextBox();
            this.lblSensor3BasePressure = new System.Windows.Forms.Label();
            this.tbSensor3AtmosphericPressure = new System.Windows.Forms.TextBox();
            this.lblSensor3AtmosphericPressure = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbSensor3TapDownstream = new System.Windows.Forms.RadioButton();
            this.rbSensor3TapUpstream = new System.Windows.Forms.RadioButton();
            this.lblSensor3TapPosition = new System.Windows.Forms.Label();
            this.lblSensor3PipeMaterial = new System.Windows.Forms.Label();
            this.lblSensor3OrificeMaterial = new System.Windows.Forms.Label();
            this.tbSensor3PipeSize = new System.Windows.Forms.TextBox();
            this.lblSensor3PipeSize = new System.Windows.Forms.Label();
            this.tbSensor3OrificeSize = new System.Windows.Forms.TextBox();
            this.lblSensor3OrificeSize = new System.Windows.Forms.Label();
            this.tbSensor3BaseTemp = new System.Windows.Forms.TextBox();
            this.lblSensor3BaseTemp = new System.Windows.Forms.Label();
            this.tbSensor3OrificeTemp = new System.Windows.Forms.TextBox();
            this.lblSensor3OrificeTemp = new System.Windows.Forms.Label();
            this.tbSensor3PipeTemp = new System.Windows.Forms.TextBox();
            this.lblSensor3PipeTemp = new System.Windows.Forms.Label();
            this.tbSensor3ModbusID = new System.Windows.Forms.TextBox();
            this.lblSensor3ModbusID = new System.Windows.Forms.Label();
            this.cbSensor3Type = new System.Windows.Forms.ComboBox();
            this.lblSensor3Type = new System.Windows.Forms.Label();
            this.cbSensor3Model = new System.Windows.Forms.ComboBox();
            this.lblSensor3Model = new System.Windows.Forms.Label();
            this.sensor3GasCompsPanel = new System.Windows.Forms.Panel();
            this.btnSensor3GasComp = new System.Windows.Forms.Button();
            this.sensor2StatusPanel = new System.Windows.Forms.Panel();
            this.btnSensor2FlowHistory = new System.Windows.Forms.Button();
            this.btnSensor2ClearFlow = new System.Windows.Forms.Button();
            this.lblSensor2StatusTitle = new System.Windows.Forms.Label();
            this.sensor2FlowToday = new System.Windows.Forms.Label();
            this.lblSensor2FlowToday = new System.Windows.Forms.Label();
            this.sensor2FlowTotal = new System.Windows.Forms.Label();
            this.lblSensor2FlowTotal = new System.Windows.Forms.Label();
            this.sensor2SPUnits = new System.Windows.Forms.Label();
            this.lblSensor2SPUnits = new System.Windows.Forms.Label();
            this.sensor2DPUnits = new System.Windows.Forms.Label();
            this.lblSensor2DPUnits = new System.Windows.Forms.Label();
            this.sensor2TempUnits = new System.Windows.Forms.Label();
            this.lblSensor2TempUnits = new System.Windows.Forms.Label();
            this.sensor2Compressibility = new System.Windows.Forms.Label();
            this.lblSensor2Compress = new System.Windows.Forms.Label();
            this.sensor2BaseCompressibility = new System.Windows.Forms.Label();
            this.lblSensor2BaseCompress = new System.Windows.Forms.Label();
            this.sensor2FlowCompressibility = new System.Windows.Forms.Label();
            this.lblSensor2FlowCompress = new System.Windows.Forms.Label();
            this.sensor2SpecificGravity = new System.Windows.Forms.Label();
            this.lblSensor2Gravity = new System.Windows.Forms.Label();
            this.sensor2Flow = new System.Windows.Forms.Label();
            this.lblSensor2Flow = new System.Windows.Forms.Label();
            this.sensor2Status = new System.Windows.Forms.Label();
            this.lblSensor2Status = new System.Windows.Forms.Label();
            this.sensor2TableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.sensor2CompressPanel = new System.Windows.Forms.Panel();
            this.lblSensor2FlowCompressibility = new System.Windows.Forms.Label();
            this.tbSensor2FlowCompressibility = new System.Windows.Forms.TextBox();
            this.lblSensor2BaseCompressibility = new System.Windows.Forms.Label();
            this.tbSensor2BaseCompressibility = new System.Windows.Forms.TextBox();
            this.lblSensor2SpecificGravity = new System.Windows.Forms.Label();
            this.tbSensor2SpecificGravity = new System.Windows.Forms.TextBox();
            this.sensor2SettingsPanel = new System.Windows.Forms.Panel();
            this.sensor2AtmosphericUnits = new System.Windows.Forms.Label();
            this.sensor2OrificeTempUnits = new System.Windows.Forms.Label();
            this.sensor2BaseTempUnits = new System.Windows.Forms.Label();
            this.sensor2BasePressureUnits = new System.Windows.Forms.Label();
            this.sensor2OrificeSizeUnits = new System.Windows.Forms.Label();
            this.sensor2PipeSizeUnits = new System.Windows.Forms.Label();
            this.sensor2PipeTempUnits = new System.Windows.Forms.Label();
            this.btnSensor2SetDefaults = new System.Windows.Forms.Button();
            this.lblSensor2SettingsTitle = new System.Windows.Forms.Label();
            this.cbSensor2PipeMaterial = new System.Windows.Forms.ComboBox();
            this.cbSensor2OrificeMaterial = new System.Windows.Forms.ComboBox();
            this.tbSensor2BasePressure = new System.Windows.Forms.TextBox();
            this.lblSensor2BasePressure = new System.Windows.Forms.Label();
            this.tbSensor2AtmosphericPressure = new System.Windows.Forms.TextBox();
            this.lblSensor2AtmosphericPressure = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbSensor2TapDownstream = new System.Windows.Forms.RadioButton();
            this.rbSensor2TapUpstream = new System.Windows.Forms.RadioButton();
            this.lblSensor2TapPosition = new System.Windows.Forms.Label();
            this.lblSensor2PipeMaterial = new System.Windows.Forms.Label();
            this.lblSensor2OrificeMaterial = new System.Windows.Forms.Label();
            this.tbSensor2PipeSize = new System.Windows.Forms.TextBox();
            this.lblSensor2PipeSize = new System.Windows.Forms.Label();
            this.tbSensor2OrificeSize = new System.Windows.Forms.TextBox();
            this.lblSensor2OrificeSize = new System.Windows.Forms.Label();
            this.tbSensor2BaseTemp = new System.Windows.Forms.TextBox();
            this.lblSensor2BaseTemp = new System.Windows.Forms.Label();
            this.tbSensor2OrificeTemp = new System.Windows.Forms.TextBox();
            this.lblSensor2OrificeTemp = new System.Windows.Forms.Label();
            this.tbSensor2PipeTemp = new System.Windows.Forms.TextBox();
            this.lblSensor2PipeTemp = new System.Windows.Forms.Label();
            this.tbSensor2ModbusID = new System.Windows.Forms.TextBox();
            this.lblSensor2ModbusID = new System.Windows.Forms.Label();
            this.cbSensor2Type = new System.Windows.Forms.ComboBox();
            this.lblSensor2Type = new System.Windows.Forms.Label();
            this.cbSensor2Model = new System.Windows.Forms.ComboBox();
            this.lblSensor2Model = new System.Windows.Forms.Label();
            this.sensor2GasCompsPanel = new System.Windows.Forms.Panel();
            this.btnSensor2GasComp = new System.Windows.Forms.Button();
            this.sensor2FlowThisHour = new System.Windows.Forms.Label();
            this.lblSensor2FlowThisHour = new System.Windows.Forms.Label();
            this.sensor1FlowThisHour = new System.Windows.Forms.Label();
            this.lblSensor1FlowThisHour = new System.Windows.Forms.Label();
            this.sensor3FlowThisHour = new System.Windows.Forms.Label();
            this.lblSensor3FlowThisHour = new System.Windows.Forms.Label();
            this.sensor4FlowThisHour = new System.Windows.Forms.Label();
            this.lblSensor4FlowThisHour = new System.Windows.Forms.Label();
            this.agaSettingsPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.agaStatusPanel.SuspendLayout();
            this.sensor1SettingsPanel.SuspendLayout();
            this.sensor1TapPositionPanel.SuspendLayout();
            this.sensor1StatusPanel.SuspendLayout();
            this.agaTableContainer.SuspendLayout();
            this.agaTableLayoutPanel.SuspendLayout();
            this.sensor1TableLayout.SuspendLayout();
            this.sensor1CompressPanel.SuspendLayout();
            this.sensor1GasCompsPanel.SuspendLayout();
            this.sensor4StatusPanel.SuspendLayout();
            this.sensor4TableLayout.SuspendLayout();
            this.sensor4CompressPanel.SuspendLayout();
            this.sensor4SettingsPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.sensor4GasCompsPanel.SuspendLayout();
            this.sensor3StatusPanel.SuspendLayout();
            this.sensor3TableLayout.SuspendLayout();
            this.sensor3CompressPanel.SuspendLayout();
            this.sensor3SettingsPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.sensor3GasCompsPanel.SuspendLayout();
            this.sensor2StatusPanel.SuspendLayout();
            this.sensor2TableLayout.SuspendLayout();
            this.sensor2CompressPanel.SuspendLayout();
            this.sensor2SettingsPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.sensor2GasCompsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // agaSettingsPanel
            // 
            this.agaSettingsPanel.Controls.Add(this.lblAGAUnits);
            this.agaSettingsPanel.Controls.Add(this.panel1);
            this.agaSettingsPanel.Controls.Add(this.cbAGASensorCount);
            this.agaSettingsPanel.Controls.Add(this.tbPollingInterval);
            this.agaSettingsPanel.Controls.Add(this.lblAGASensorCount);
            this.agaSettingsPanel.Controls.Add(this.lbAGAPollingInterval);
            this.agaSettingsPanel.Location = new System.Drawing.Point(1, 1);
            this.agaSettingsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.agaSettingsPanel.Name = "agaSettingsPanel";
            this.agaSettingsPanel.Size = new System.Drawing.Size(293, 91);
            this.agaSettingsPanel.TabIndex = 1;
            // 
            // lblAGAUnits
            // 
            this.lblAGAUnits.AutoSize = true;
            this.lblAGAUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGAUnits.Location = new System.Drawing.Point(3, 66);
            this.lblAGAUnits.Name = "lblAGAUnits";
            this.lblAGAUnits.Size = new System.Drawing.Size(34, 15);
            this.lblAGAUnits.TabIndex = 29;
            this.lblAGAUnits.Text = "Units";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbImperialUnits);
            this.panel1.Controls.Add(this.rbMetricUnits);
            this.panel1.Location = new System.Drawing.Point(155, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(133, 27);
            this.panel1.TabIndex = 28;
            // 
            // rbImperialUnits
            // 
            this.rbImperialUnits.AutoSize = true;
            this.rbImperialUnits.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbImperialUnits.ForeColor = System.Drawing.Color.Black;
            this.rbImperialUnits.Location = new System.Drawing.Point(59, 4);
            this.rbImperialUnits.Margin = new System.Windows.Forms.Padding(0);
            this.rbImperialUnits.Name = "rbImperialUnits";
            this.rbImperialUnits.Size = new System.Drawing.Size(69, 19);
            this.rbImperialUnits.TabIndex = 1;
            this.rbImperialUnits.Text = "Imperial";
            this.rbImperialUnits.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbImperialUnits.UseVisualStyleBackColor = true;
            // 
            // rbMetricUnits
            // 
            this.rbMetricUnits.AutoSize = true;
            this.rbMetricUnits.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMetricUnits.ForeColor = System.Drawing.Color.Black;
            this.rbMetricUnits.Location = new System.Drawing.Point(0, 4);
            this.rbMetricUnits.Margin = new System.Windows.Forms.Padding(0);
            this.rbMetricUnits.Name = "rbMetricUnits";
            this.rbMetricUnits.Size = new System.Drawing.Size(59, 19);
            this.rbMetricUnits.TabIndex = 0;
            this.rbMetricUnits.Text = "Metric";
            this.rbMetricUnits.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbMetricUnits.UseVisualStyleBackColor = true;
            this.rbMetricUnits.CheckedChanged += new System.EventHandler(this.rbMetricUnits_CheckedChanged);
            // 
            // cbAGASensorCount
            // 
            this.cbAGASensorCount.FormattingEnabled = true;
            this.cbAGASensorCount.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbAGASensorCount.Location = new System.Drawing.Point(173, 34);
            this.cbAGASensorCount.Name = "cbAGASensorCount";
            this.cbAGASensorCount.Size = new System.Drawing.Size(115, 21);
            this.cbAGASensorCount.TabIndex = 3;
            this.cbAGASensorCount.SelectedIndexChanged += new System.EventHandler(this.cbAGASensorCount_SelectedIndexChanged);
            // 
            // tbPollingInterval
            // 
            this.tbPollingInterval.Location = new System.Drawing.Point(173, 6);
            this.tbPollingInterval.Name = "tbPollingInterval";
            this.tbPollingInterval.Size = new System.Drawing.Size(115, 20);
            this.tbPollingInterval.TabIndex = 2;
            this.tbPollingInterval.TextChanged += new System.EventHandler(this.tbPollingInterval_TextChanged);
            // 
            // lblAGASensorCount
            // 
            this.lblAGASensorCount.AutoSize = true;
            this.lblAGASensorCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGASensorCount.Location = new System.Drawing.Point(3, 34);
            this.lblAGASensorCount.Name = "lblAGASensorCount";
            this.lblAGASensorCount.Size = new System.Drawing.Size(78, 15);
            this.lblAGASensorCount.TabIndex = 1;
            this.lblAGASensorCount.Text = "Sensor Count";
            // 
            // lbAGAPollingInterval
            // 
            this.lbAGAPollingInterval.AutoSize = true;
            this.lbAGAPollingInterval.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAGAPollingInterval.Location = new System.Drawing.Point(3, 8);
            this.lbAGAPollingInterval.Name = "lbAGAPollingInterval";
            this.lbAGAPollingInterval.Size = new System.Drawing.Size(86, 15);
            this.lbAGAPollingInterval.TabIndex = 0;
            this.lbAGAPollingInterval.Text = "Polling Interval";
            // 
            // agaStatusPanel
            // 
            this.agaStatusPanel.Controls.Add(this.btnAGAStop);
            this.agaStatusPanel.Controls.Add(this.btnAGARun);
            this.agaStatusPanel.Controls.Add(this.AGAState);
            this.agaStatusPanel.Controls.Add(this.lblAGAState);
            this.agaStatusPanel.Location = new System.Drawing.Point(295, 1);
            this.agaStatusPanel.Margin = new System.Windows.Forms.Padding(0);
            this.agaStatusPanel.Name = "agaStatusPanel";
            this.agaStatusPanel.Size = new System.Drawing.Size(274, 91);
            this.agaStatusPanel.TabIndex = 2;
            // 
            // btnAGAStop
            // 
            this.btnAGAStop.Location = new System.Drawing.Point(171, 26);
            this.btnAGAStop.Name = "btnAGAStop";
            this.btnAGAStop.Size = new System.Drawing.Size(100, 23);
            this.btnAGAStop.TabIndex = 3;
            this.btnAGAStop.Text = "Stop";
            this.btnAGAStop.UseVisualStyleBackColor = true;
            this.btnAGAStop.Click += new System.EventHandler(this.btnAGAStop_Click);
            // 
            // btnAGARun
            // 
            this.btnAGARun.Location = new System.Drawing.Point(3, 26);
            this.btnAGARun.Name = "btnAGARun";
            this.btnAGARun.Size = new System.Drawing.Size(100, 23);
            this.btnAGARun.TabIndex = 2;
            this.btnAGARun.Text = "Run";
            this.btnAGARun.UseVisualStyleBackColor = true;
            this.btnAGARun.Click += new System.EventHandler(this.btnAGARun_Click);
            // 
            // AGAState
            // 
            this.AGAState.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGAState.Location = new System.Drawing.Point(99, 5);
            this.AGAState.Name = "AGAState";
            this.AGAState.Size = new System.Drawing.Size(172, 15);
            this.AGAState.TabIndex = 1;
            this.AGAState.Text = "Unknown";
            this.AGAState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAGAState
            // 
            this.lblAGAState.AutoSize = true;
            this.lblAGAState.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGAState.Location = new System.Drawing.Point(3, 5);
            this.lblAGAState.Name = "lblAGAState";
            this.lblAGAState.Size = new System.Drawing.Size(60, 15);
            this.lblAGAState.TabIndex = 0;
            this.lblAGAState.Text = "AGA State";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(417, 582);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // sensor1SettingsPanel
            // 
            this.sensor1SettingsPanel.Controls.Add(this.sensor1PipeSizeUnits);
            this.sensor1SettingsPanel.Controls.Add(this.sensor1OrificeSizeUnits);
            this.sensor1SettingsPanel.Controls.Add(this.sensor1BasePressureUnits);
            this.sensor1SettingsPanel.Controls.Add(this.sensor1BaseTempUnits);
            this.sensor1SettingsPanel.Controls.Add(this.sensor1OrificeTempUnits);
            this.sensor1SettingsPanel.Controls.Add(this.sensor1PipeTempUnits);
            this.sensor1SettingsPanel.Controls.Add(this.sensor1AtmosphericUnits);
            this.sensor1SettingsPanel.Controls.Add(this.btnSensor1SetDefaults);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1SettingsTitle);
            this.sensor1SettingsPanel.Controls.Add(this.cbSensor1PipeMaterial);
            this.sensor1SettingsPanel.Controls.Add(this.cbSensor1OrificeMaterial);
            this.sensor1SettingsPanel.Controls.Add(this.tbSensor1AtmosphericPressure);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1AtmosphericPressure);
            this.sensor1SettingsPanel.Controls.Add(this.tbSensor1BasePressure);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1BasePressure);
            this.sensor1SettingsPanel.Controls.Add(this.sensor1TapPositionPanel);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1TapIsUpstream);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1PipeMaterial);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1OrificeMaterial);
            this.sensor1SettingsPanel.Controls.Add(this.tbSensor1PipeSize);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1PipeSize);
            this.sensor1SettingsPanel.Controls.Add(this.tbSensor1OrificeSize);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1OrificeSize);
            this.sensor1SettingsPanel.Controls.Add(this.tbSensor1BaseTemp);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1BaseTemp);
            this.sensor1SettingsPanel.Controls.Add(this.tbSensor1OrificeTemp);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1OrificeTemp);
            this.sensor1SettingsPanel.Controls.Add(this.tbSensor1PipeTemp);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1PipeTemp);
            this.sensor1SettingsPanel.Controls.Add(this.tbSensor1ModbusID);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1ModbusID);
            this.sensor1SettingsPanel.Controls.Add(this.cbSensor1Type);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1Type);
            this.sensor1SettingsPanel.Controls.Add(this.cbSensor1Model);
            this.sensor1SettingsPanel.Controls.Add(this.lblSensor1Model);
            this.sensor1SettingsPanel.Location = new System.Drawing.Point(0, 0);
            this.sensor1SettingsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sensor1SettingsPanel.Name = "sensor1SettingsPanel";
            this.sensor1SettingsPanel.Size = new System.Drawing.Size(293, 375);
            this.sensor1SettingsPanel.TabIndex = 4;
            // 
            // sensor1PipeSizeUnits
            // 
            this.sensor1PipeSizeUnits.AutoSize = true;
            this.sensor1PipeSizeUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1PipeSizeUnits.Location = new System.Drawing.Point(260, 266);
            this.sensor1PipeSizeUnits.Name = "sensor1PipeSizeUnits";
            this.sensor1PipeSizeUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor1PipeSizeUnits.TabIndex = 42;
            this.sensor1PipeSizeUnits.Text = "NA";
            // 
            // sensor1OrificeSizeUnits
            // 
            this.sensor1OrificeSizeUnits.AutoSize = true;
            this.sensor1OrificeSizeUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1OrificeSizeUnits.Location = new System.Drawing.Point(260, 240);
            this.sensor1OrificeSizeUnits.Name = "sensor1OrificeSizeUnits";
            this.sensor1OrificeSizeUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor1OrificeSizeUnits.TabIndex = 41;
            this.sensor1OrificeSizeUnits.Text = "NA";
            // 
            // sensor1BasePressureUnits
            // 
            this.sensor1BasePressureUnits.AutoSize = true;
            this.sensor1BasePressureUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1BasePressureUnits.Location = new System.Drawing.Point(260, 136);
            this.sensor1BasePressureUnits.Name = "sensor1BasePressureUnits";
            this.sensor1BasePressureUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor1BasePressureUnits.TabIndex = 40;
            this.sensor1BasePressureUnits.Text = "NA";
            // 
            // sensor1BaseTempUnits
            // 
            this.sensor1BaseTempUnits.AutoSize = true;
            this.sensor1BaseTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1BaseTempUnits.Location = new System.Drawing.Point(260, 214);
            this.sensor1BaseTempUnits.Name = "sensor1BaseTempUnits";
            this.sensor1BaseTempUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor1BaseTempUnits.TabIndex = 39;
            this.sensor1BaseTempUnits.Text = "NA";
            // 
            // sensor1OrificeTempUnits
            // 
            this.sensor1OrificeTempUnits.AutoSize = true;
            this.sensor1OrificeTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1OrificeTempUnits.Location = new System.Drawing.Point(260, 188);
            this.sensor1OrificeTempUnits.Name = "sensor1OrificeTempUnits";
            this.sensor1OrificeTempUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor1OrificeTempUnits.TabIndex = 38;
            this.sensor1OrificeTempUnits.Text = "NA";
            // 
            // sensor1PipeTempUnits
            // 
            this.sensor1PipeTempUnits.AutoSize = true;
            this.sensor1PipeTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1PipeTempUnits.Location = new System.Drawing.Point(260, 162);
            this.sensor1PipeTempUnits.Name = "sensor1PipeTempUnits";
            this.sensor1PipeTempUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor1PipeTempUnits.TabIndex = 37;
            this.sensor1PipeTempUnits.Text = "NA";
            // 
            // sensor1AtmosphericUnits
            // 
            this.sensor1AtmosphericUnits.AutoSize = true;
            this.sensor1AtmosphericUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1AtmosphericUnits.Location = new System.Drawing.Point(260, 110);
            this.sensor1AtmosphericUnits.Name = "sensor1AtmosphericUnits";
            this.sensor1AtmosphericUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor1AtmosphericUnits.TabIndex = 43;
            this.sensor1AtmosphericUnits.Text = "NA";
            // 
            // btnSensor1SetDefaults
            // 
            this.btnSensor1SetDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSensor1SetDefaults.Location = new System.Drawing.Point(190, 1);
            this.btnSensor1SetDefaults.Name = "btnSensor1SetDefaults";
            this.btnSensor1SetDefaults.Size = new System.Drawing.Size(100, 23);
            this.btnSensor1SetDefaults.TabIndex = 36;
            this.btnSensor1SetDefaults.Text = "Set Defaults";
            this.btnSensor1SetDefaults.UseVisualStyleBackColor = true;
            this.btnSensor1SetDefaults.Click += new System.EventHandler(this.btnSensor1SetDefaults_Click);
            // 
            // lblSensor1SettingsTitle
            // 
            this.lblSensor1SettingsTitle.AutoSize = true;
            this.lblSensor1SettingsTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1SettingsTitle.Location = new System.Drawing.Point(3, 5);
            this.lblSensor1SettingsTitle.Name = "lblSensor1SettingsTitle";
            this.lblSensor1SettingsTitle.Size = new System.Drawing.Size(104, 15);
            this.lblSensor1SettingsTitle.TabIndex = 32;
            this.lblSensor1SettingsTitle.Text = "Sensor 1 Settings";
            // 
            // cbSensor1PipeMaterial
            // 
            this.cbSensor1PipeMaterial.FormattingEnabled = true;
            this.cbSensor1PipeMaterial.Items.AddRange(new object[] {
            "Stainless Steel",
            "Monel",
            "Carbon Steel",
            "Stainless Steel 304",
            "Stainless Steel 316"});
            this.cbSensor1PipeMaterial.Location = new System.Drawing.Point(173, 316);
            this.cbSensor1PipeMaterial.Name = "cbSensor1PipeMaterial";
            this.cbSensor1PipeMaterial.Size = new System.Drawing.Size(115, 21);
            this.cbSensor1PipeMaterial.TabIndex = 31;
            this.cbSensor1PipeMaterial.SelectedIndexChanged += new System.EventHandler(this.cbSensor1PipeMaterial_SelectedIndexChanged);
            // 
            // cbSensor1OrificeMaterial
            // 
            this.cbSensor1OrificeMaterial.FormattingEnabled = true;
            this.cbSensor1OrificeMaterial.Items.AddRange(new object[] {
            "Stainless Steel",
            "Monel",
            "Carbon Steel",
            "Stainless Steel 304",
            "Stainless Steel 316"});
            this.cbSensor1OrificeMaterial.Location = new System.Drawing.Point(173, 290);
            this.cbSensor1OrificeMaterial.Name = "cbSensor1OrificeMaterial";
            this.cbSensor1OrificeMaterial.Size = new System.Drawing.Size(115, 21);
            this.cbSensor1OrificeMaterial.TabIndex = 30;
            this.cbSensor1OrificeMaterial.SelectedIndexChanged += new System.EventHandler(this.cbSensor1OrificeMaterial_SelectedIndexChanged);
            // 
            // tbSensor1AtmosphericPressure
            // 
            this.tbSensor1AtmosphericPressure.Location = new System.Drawing.Point(173, 108);
            this.tbSensor1AtmosphericPressure.Name = "tbSensor1AtmosphericPressure";
            this.tbSensor1AtmosphericPressure.Size = new System.Drawing.Size(81, 20);
            this.tbSensor1AtmosphericPressure.TabIndex = 35;
            this.tbSensor1AtmosphericPressure.TextChanged += new System.EventHandler(this.tbSensor1AtmosphericPressure_TextChanged);
            // 
            // lblSensor1AtmosphericPressure
            // 
            this.lblSensor1AtmosphericPressure.AutoSize = true;
            this.lblSensor1AtmosphericPressure.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1AtmosphericPressure.Location = new System.Drawing.Point(3, 110);
            this.lblSensor1AtmosphericPressure.Name = "lblSensor1AtmosphericPressure";
            this.lblSensor1AtmosphericPressure.Size = new System.Drawing.Size(122, 15);
            this.lblSensor1AtmosphericPressure.TabIndex = 34;
            this.lblSensor1AtmosphericPressure.Text = "Atmospheric Pressure";
            // 
            // tbSensor1BasePressure
            // 
            this.tbSensor1BasePressure.Location = new System.Drawing.Point(173, 134);
            this.tbSensor1BasePressure.Name = "tbSensor1BasePressure";
            this.tbSensor1BasePressure.Size = new System.Drawing.Size(81, 20);
            this.tbSensor1BasePressure.TabIndex = 29;
            this.tbSensor1BasePressure.TextChanged += new System.EventHandler(this.tbSensor1BasePressure_TextChanged);
            // 
            // lblSensor1BasePressure
            // 
            this.lblSensor1BasePressure.AutoSize = true;
            this.lblSensor1BasePressure.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1BasePressure.Location = new System.Drawing.Point(3, 136);
            this.lblSensor1BasePressure.Name = "lblSensor1BasePressure";
            this.lblSensor1BasePressure.Size = new System.Drawing.Size(78, 15);
            this.lblSensor1BasePressure.TabIndex = 28;
            this.lblSensor1BasePressure.Text = "Base Pressure";
            // 
            // sensor1TapPositionPanel
            // 
            this.sensor1TapPositionPanel.Controls.Add(this.rbSensor1TapDownstream);
            this.sensor1TapPositionPanel.Controls.Add(this.rbSensor1TapUpstream);
            this.sensor1TapPositionPanel.Location = new System.Drawing.Point(120, 342);
            this.sensor1TapPositionPanel.Name = "sensor1TapPositionPanel";
            this.sensor1TapPositionPanel.Size = new System.Drawing.Size(168, 27);
            this.sensor1TapPositionPanel.TabIndex = 27;
            // 
            // rbSensor1TapDownstream
            // 
            this.rbSensor1TapDownstream.AutoSize = true;
            this.rbSensor1TapDownstream.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSensor1TapDownstream.ForeColor = System.Drawing.Color.Black;
            this.rbSensor1TapDownstream.Location = new System.Drawing.Point(76, 4);
            this.rbSensor1TapDownstream.Margin = new System.Windows.Forms.Padding(0);
            this.rbSensor1TapDownstream.Name = "rbSensor1TapDownstream";
            this.rbSensor1TapDownstream.Size = new System.Drawing.Size(93, 19);
            this.rbSensor1TapDownstream.TabIndex = 1;
            this.rbSensor1TapDownstream.Text = "Downstream";
            this.rbSensor1TapDownstream.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbSensor1TapDownstream.UseVisualStyleBackColor = true;
            // 
            // rbSensor1TapUpstream
            // 
            this.rbSensor1TapUpstream.AutoSize = true;
            this.rbSensor1TapUpstream.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSensor1TapUpstream.ForeColor = System.Drawing.Color.Black;
            this.rbSensor1TapUpstream.Location = new System.Drawing.Point(0, 4);
            this.rbSensor1TapUpstream.Margin = new System.Windows.Forms.Padding(0);
            this.rbSensor1TapUpstream.Name = "rbSensor1TapUpstream";
            this.rbSensor1TapUpstream.Size = new System.Drawing.Size(76, 19);
            this.rbSensor1TapUpstream.TabIndex = 0;
            this.rbSensor1TapUpstream.Text = "Upstream";
            this.rbSensor1TapUpstream.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbSensor1TapUpstream.UseVisualStyleBackColor = true;
            this.rbSensor1TapUpstream.CheckedChanged += new System.EventHandler(this.rbSensor1TapUpstream_CheckedChanged);
            // 
            // lblSensor1TapIsUpstream
            // 
            this.lblSensor1TapIsUpstream.AutoSize = true;
            this.lblSensor1TapIsUpstream.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1TapIsUpstream.Location = new System.Drawing.Point(3, 350);
            this.lblSensor1TapIsUpstream.Name = "lblSensor1TapIsUpstream";
            this.lblSensor1TapIsUpstream.Size = new System.Drawing.Size(72, 15);
            this.lblSensor1TapIsUpstream.TabIndex = 19;
            this.lblSensor1TapIsUpstream.Text = "Tap Position";
            // 
            // lblSensor1PipeMaterial
            // 
            this.lblSensor1PipeMaterial.AutoSize = true;
            this.lblSensor1PipeMaterial.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1PipeMaterial.Location = new System.Drawing.Point(3, 318);
            this.lblSensor1PipeMaterial.Name = "lblSensor1PipeMaterial";
            this.lblSensor1PipeMaterial.Size = new System.Drawing.Size(76, 15);
            this.lblSensor1PipeMaterial.TabIndex = 17;
            this.lblSensor1PipeMaterial.Text = "Pipe Material";
            // 
            // lblSensor1OrificeMaterial
            // 
            this.lblSensor1OrificeMaterial.AutoSize = true;
            this.lblSensor1OrificeMaterial.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1OrificeMaterial.Location = new System.Drawing.Point(3, 292);
            this.lblSensor1OrificeMaterial.Name = "lblSensor1OrificeMaterial";
            this.lblSensor1OrificeMaterial.Size = new System.Drawing.Size(88, 15);
            this.lblSensor1OrificeMaterial.TabIndex = 15;
            this.lblSensor1OrificeMaterial.Text = "Orifice Material";
            // 
            // tbSensor1PipeSize
            // 
            this.tbSensor1PipeSize.Location = new System.Drawing.Point(173, 264);
            this.tbSensor1PipeSize.Name = "tbSensor1PipeSize";
            this.tbSensor1PipeSize.Size = new System.Drawing.Size(81, 20);
            this.tbSensor1PipeSize.TabIndex = 14;
            this.tbSensor1PipeSize.TextChanged += new System.EventHandler(this.tbSensor1PipeSize_TextChanged);
            // 
            // lblSensor1PipeSize
            // 
            this.lblSensor1PipeSize.AutoSize = true;
            this.lblSensor1PipeSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1PipeSize.Location = new System.Drawing.Point(3, 266);
            this.lblSensor1PipeSize.Name = "lblSensor1PipeSize";
            this.lblSensor1PipeSize.Size = new System.Drawing.Size(52, 15);
            this.lblSensor1PipeSize.TabIndex = 13;
            this.lblSensor1PipeSize.Text = "Pipe size";
            // 
            // tbSensor1OrificeSize
            // 
            this.tbSensor1OrificeSize.Location = new System.Drawing.Point(173, 238);
            this.tbSensor1OrificeSize.Name = "tbSensor1OrificeSize";
            this.tbSensor1OrificeSize.Size = new System.Drawing.Size(81, 20);
            this.tbSensor1OrificeSize.TabIndex = 12;
            this.tbSensor1OrificeSize.TextChanged += new System.EventHandler(this.tbSensor1OrificeSize_TextChanged);
            // 
            // lblSensor1OrificeSize
            // 
            this.lblSensor1OrificeSize.AutoSize = true;
            this.lblSensor1OrificeSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1OrificeSize.Location = new System.Drawing.Point(3, 240);
            this.lblSensor1OrificeSize.Name = "lblSensor1OrificeSize";
            this.lblSensor1OrificeSize.Size = new System.Drawing.Size(65, 15);
            this.lblSensor1OrificeSize.TabIndex = 11;
            this.lblSensor1OrificeSize.Text = "Orifice Size";
            // 
            // tbSensor1BaseTemp
            // 
            this.tbSensor1BaseTemp.Location = new System.Drawing.Point(173, 212);
            this.tbSensor1BaseTemp.Name = "tbSensor1BaseTemp";
            this.tbSensor1BaseTemp.Size = new System.Drawing.Size(81, 20);
            this.tbSensor1BaseTemp.TabIndex = 10;
            this.tbSensor1BaseTemp.TextChanged += new System.EventHandler(this.tbSensor1BaseTemp_TextChanged);
            // 
            // lblSensor1BaseTemp
            // 
            this.lblSensor1BaseTemp.AutoSize = true;
            this.lblSensor1BaseTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1BaseTemp.Location = new System.Drawing.Point(3, 214);
            this.lblSensor1BaseTemp.Name = "lblSensor1BaseTemp";
            this.lblSensor1BaseTemp.Size = new System.Drawing.Size(101, 15);
            this.lblSensor1BaseTemp.TabIndex = 9;
            this.lblSensor1BaseTemp.Text = "Base Temperature";
            // 
            // tbSensor1OrificeTemp
            // 
            this.tbSensor1OrificeTemp.Location = new System.Drawing.Point(173, 186);
            this.tbSensor1OrificeTemp.Name = "tbSensor1OrificeTemp";
            this.tbSensor1OrificeTemp.Size = new System.Drawing.Size(81, 20);
            this.tbSensor1OrificeTemp.TabIndex = 8;
            this.tbSensor1OrificeTemp.TextChanged += new System.EventHandler(this.tbSensor1OrificeTemp_TextChanged);
            // 
            // lblSensor1OrificeTemp
            // 
            this.lblSensor1OrificeTemp.AutoSize = true;
            this.lblSensor1OrificeTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1OrificeTemp.Location = new System.Drawing.Point(3, 188);
            this.lblSensor1OrificeTemp.Name = "lblSensor1OrificeTemp";
            this.lblSensor1OrificeTemp.Size = new System.Drawing.Size(165, 15);
            this.lblSensor1OrificeTemp.TabIndex = 7;
            this.lblSensor1OrificeTemp.Text = "Orifice Reference temperature";
            // 
            // tbSensor1PipeTemp
            // 
            this.tbSensor1PipeTemp.Location = new System.Drawing.Point(173, 160);
            this.tbSensor1PipeTemp.Name = "tbSensor1PipeTemp";
            this.tbSensor1PipeTemp.Size = new System.Drawing.Size(81, 20);
            this.tbSensor1PipeTemp.TabIndex = 6;
            this.tbSensor1PipeTemp.TextChanged += new System.EventHandler(this.tbSensor1PipeTemp_TextChanged);
            // 
            // lblSensor1PipeTemp
            // 
            this.lblSensor1PipeTemp.AutoSize = true;
            this.lblSensor1PipeTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1PipeTemp.Location = new System.Drawing.Point(3, 162);
            this.lblSensor1PipeTemp.Name = "lblSensor1PipeTemp";
            this.lblSensor1PipeTemp.Size = new System.Drawing.Size(153, 15);
            this.lblSensor1PipeTemp.TabIndex = 5;
            this.lblSensor1PipeTemp.Text = "Pipe Reference temperature";
            // 
            // tbSensor1ModbusID
            // 
            this.tbSensor1ModbusID.Location = new System.Drawing.Point(173, 82);
            this.tbSensor1ModbusID.Name = "tbSensor1ModbusID";
            this.tbSensor1ModbusID.Size = new System.Drawing.Size(115, 20);
            this.tbSensor1ModbusID.TabIndex = 4;
            this.tbSensor1ModbusID.TextChanged += new System.EventHandler(this.tbSensor1ModbusID_TextChanged);
            // 
            // lblSensor1ModbusID
            // 
            this.lblSensor1ModbusID.AutoSize = true;
            this.lblSensor1ModbusID.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1ModbusID.Location = new System.Drawing.Point(3, 84);
            this.lblSensor1ModbusID.Name = "lblSensor1ModbusID";
            this.lblSensor1ModbusID.Size = new System.Drawing.Size(65, 15);
            this.lblSensor1ModbusID.TabIndex = 3;
            this.lblSensor1ModbusID.Text = "Modbus ID";
            // 
            // cbSensor1Type
            // 
            this.cbSensor1Type.FormattingEnabled = true;
            this.cbSensor1Type.Items.AddRange(new object[] {
            "AGA3 Manual",
            "AGA3 Fixed AGA8",
            "AGA3 Variable AGA8"});
            this.cbSensor1Type.Location = new System.Drawing.Point(173, 56);
            this.cbSensor1Type.Name = "cbSensor1Type";
            this.cbSensor1Type.Size = new System.Drawing.Size(115, 21);
            this.cbSensor1Type.TabIndex = 44;
            this.cbSensor1Type.SelectedIndexChanged += new System.EventHandler(this.cbSensor1Type_SelectedIndexChanged);
            // 
            // lblSensor1Type
            // 
            this.lblSensor1Type.AutoSize = true;
            this.lblSensor1Type.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1Type.Location = new System.Drawing.Point(3, 58);
            this.lblSensor1Type.Name = "lblSensor1Type";
            this.lblSensor1Type.Size = new System.Drawing.Size(32, 15);
            this.lblSensor1Type.TabIndex = 45;
            this.lblSensor1Type.Text = "Type";
            // 
            // cbSensor1Model
            // 
            this.cbSensor1Model.FormattingEnabled = true;
            this.cbSensor1Model.Items.AddRange(new object[] {
            "Rosemount 3095FB",
            "Rosemount 4088"});
            this.cbSensor1Model.Location = new System.Drawing.Point(173, 29);
            this.cbSensor1Model.Name = "cbSensor1Model";
            this.cbSensor1Model.Size = new System.Drawing.Size(115, 21);
            this.cbSensor1Model.TabIndex = 2;
            this.cbSensor1Model.SelectedIndexChanged += new System.EventHandler(this.cbSensor1Model_SelectedIndexChanged);
            // 
            // lblSensor1Model
            // 
            this.lblSensor1Model.AutoSize = true;
            this.lblSensor1Model.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1Model.Location = new System.Drawing.Point(3, 31);
            this.lblSensor1Model.Name = "lblSensor1Model";
            this.lblSensor1Model.Size = new System.Drawing.Size(41, 15);
            this.lblSensor1Model.TabIndex = 1;
            this.lblSensor1Model.Text = "Model";
            // 
            // tbSensor1SpecificGravity
            // 
            this.tbSensor1SpecificGravity.Location = new System.Drawing.Point(173, 54);
            this.tbSensor1SpecificGravity.Name = "tbSensor1SpecificGravity";
            this.tbSensor1SpecificGravity.Size = new System.Drawing.Size(115, 20);
            this.tbSensor1SpecificGravity.TabIndex = 26;
            this.tbSensor1SpecificGravity.TextChanged += new System.EventHandler(this.tbSensor1SpecificGravity_TextChanged);
            // 
            // lblSensor1SpecificGravity
            // 
            this.lblSensor1SpecificGravity.AutoSize = true;
            this.lblSensor1SpecificGravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1SpecificGravity.Location = new System.Drawing.Point(3, 54);
            this.lblSensor1SpecificGravity.Name = "lblSensor1SpecificGravity";
            this.lblSensor1SpecificGravity.Size = new System.Drawing.Size(88, 15);
            this.lblSensor1SpecificGravity.TabIndex = 25;
            this.lblSensor1SpecificGravity.Text = "Specific Gravity";
            // 
            // tbSensor1BaseCompressibility
            // 
            this.tbSensor1BaseCompressibility.Location = new System.Drawing.Point(173, 26);
            this.tbSensor1BaseCompressibility.Name = "tbSensor1BaseCompressibility";
            this.tbSensor1BaseCompressibility.Size = new System.Drawing.Size(115, 20);
            this.tbSensor1BaseCompressibility.TabIndex = 24;
            this.tbSensor1BaseCompressibility.TextChanged += new System.EventHandler(this.tbSensor1BaseCompressibility_TextChanged);
            // 
            // lblSensor1BaseCompressibility
            // 
            this.lblSensor1BaseCompressibility.AutoSize = true;
            this.lblSensor1BaseCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1BaseCompressibility.Location = new System.Drawing.Point(3, 28);
            this.lblSensor1BaseCompressibility.Name = "lblSensor1BaseCompressibility";
            this.lblSensor1BaseCompressibility.Size = new System.Drawing.Size(116, 15);
            this.lblSensor1BaseCompressibility.TabIndex = 23;
            this.lblSensor1BaseCompressibility.Text = "Base Compressibility";
            // 
            // tbSensor1FlowCompressibility
            // 
            this.tbSensor1FlowCompressibility.Location = new System.Drawing.Point(173, 0);
            this.tbSensor1FlowCompressibility.Name = "tbSensor1FlowCompressibility";
            this.tbSensor1FlowCompressibility.Size = new System.Drawing.Size(115, 20);
            this.tbSensor1FlowCompressibility.TabIndex = 22;
            this.tbSensor1FlowCompressibility.TextChanged += new System.EventHandler(this.tbSensor1FlowCompressibility_TextChanged);
            // 
            // lblSensor1FlowCompressibility
            // 
            this.lblSensor1FlowCompressibility.AutoSize = true;
            this.lblSensor1FlowCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1FlowCompressibility.Location = new System.Drawing.Point(3, 2);
            this.lblSensor1FlowCompressibility.Name = "lblSensor1FlowCompressibility";
            this.lblSensor1FlowCompressibility.Size = new System.Drawing.Size(117, 15);
            this.lblSensor1FlowCompressibility.TabIndex = 21;
            this.lblSensor1FlowCompressibility.Text = "Flow Compressibility";
            // 
            // sensor1StatusPanel
            // 
            this.sensor1StatusPanel.AutoSize = true;
            this.sensor1StatusPanel.Controls.Add(this.sensor1FlowThisHour);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1FlowThisHour);
            this.sensor1StatusPanel.Controls.Add(this.btnSensor1FlowHistory);
            this.sensor1StatusPanel.Controls.Add(this.btnSensor1ClearFlow);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1StatusTitle);
            this.sensor1StatusPanel.Controls.Add(this.sensor1FlowToday);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1FlowToday);
            this.sensor1StatusPanel.Controls.Add(this.sensor1FlowTotal);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1FlowTotal);
            this.sensor1StatusPanel.Controls.Add(this.sensor1SPUnits);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1SPUnits);
            this.sensor1StatusPanel.Controls.Add(this.sensor1DPUnits);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1DPUnits);
            this.sensor1StatusPanel.Controls.Add(this.sensor1TempUnits);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1TempUnits);
            this.sensor1StatusPanel.Controls.Add(this.sensor1Compressibility);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1Compress);
            this.sensor1StatusPanel.Controls.Add(this.sensor1BaseCompressibility);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1BaseCompres);
            this.sensor1StatusPanel.Controls.Add(this.sensor1FlowCompressibility);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1FlowCompress);
            this.sensor1StatusPanel.Controls.Add(this.sensor1SpecificGravity);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1Gravity);
            this.sensor1StatusPanel.Controls.Add(this.sensor1Flow);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1Flow);
            this.sensor1StatusPanel.Controls.Add(this.sensor1Status);
            this.sensor1StatusPanel.Controls.Add(this.lblSensor1Status);
            this.sensor1StatusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sensor1StatusPanel.Location = new System.Drawing.Point(295, 93);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
