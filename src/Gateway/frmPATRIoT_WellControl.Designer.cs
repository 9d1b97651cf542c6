namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl
    {
        private void InitializeComponent()
        {
            this.wellTabControl = new System.Windows.Forms.TabControl();
            this.setTimePage = new System.Windows.Forms.TabPage();
            this.btnRefreshWellTime = new System.Windows.Forms.Button();
            this.btnApplyWellTime = new System.Windows.Forms.Button();
            this.fastRunESDGroupBox = new System.Windows.Forms.GroupBox();
            this.tbFastRunESDSafeCount = new System.Windows.Forms.MaskedTextBox();
            this.tbFastRunESDTime = new System.Windows.Forms.MaskedTextBox();
            this.fastRunESDPanel = new System.Windows.Forms.Panel();
            this.rbFastRunESDOpen = new System.Windows.Forms.RadioButton();
            this.rbFastRunESDClosed = new System.Windows.Forms.RadioButton();
            this.lblFastRunESDMaxSafeCount = new System.Windows.Forms.Label();
            this.lblFastRunESDShutdownMode = new System.Windows.Forms.Label();
            this.lblFastRunESDSafeTime = new System.Windows.Forms.Label();
            this.recoveryGroupBox = new System.Windows.Forms.GroupBox();
            this.tbRecoveryInitialCount = new System.Windows.Forms.MaskedTextBox();
            this.tbRecoveryTime = new System.Windows.Forms.MaskedTextBox();
            this.lblInitialRecoveryCount = new System.Windows.Forms.Label();
            this.lblRecoveryTime = new System.Windows.Forms.Label();
            this.afterflowGroupBox = new System.Windows.Forms.GroupBox();
            this.tbAfterflowDecreaseSlow = new System.Windows.Forms.MaskedTextBox();
            this.tbAfterflowIncreaseFast = new System.Windows.Forms.MaskedTextBox();
            this.tbAfterflowMaxTime = new System.Windows.Forms.MaskedTextBox();
            this.tbAfterflowMinTime = new System.Windows.Forms.MaskedTextBox();
            this.tbAfterflowTime = new System.Windows.Forms.MaskedTextBox();
            this.lblAfterflowDecreaseOnSlow = new System.Windows.Forms.Label();
            this.lblAfterflowIncreaseOnFast = new System.Windows.Forms.Label();
            this.lblAFterflowMaxTime = new System.Windows.Forms.Label();
            this.lblAfterflowMinTime = new System.Windows.Forms.Label();
            this.lblAfterflowTime = new System.Windows.Forms.Label();
            this.tubingOpenGroupBox = new System.Windows.Forms.GroupBox();
            this.tbTubingOpenSlowTime = new System.Windows.Forms.MaskedTextBox();
            this.tbTubingOpenFastTime = new System.Windows.Forms.MaskedTextBox();
            this.tbTubingOpenTime = new System.Windows.Forms.MaskedTextBox();
            this.lblTubingOpenSlowArrivalTime = new System.Windows.Forms.Label();
            this.lblTubingOpenFastArrivalTime = new System.Windows.Forms.Label();
            this.lblTubingOpenTime = new System.Windows.Forms.Label();
            this.tubingClosedGroupBox = new System.Windows.Forms.GroupBox();
            this.tbTubingClosedIncreaseNone = new System.Windows.Forms.MaskedTextBox();
            this.tbTubingClosedIncreaseSlow = new System.Windows.Forms.MaskedTextBox();
            this.tbTubingClosedDecreaseFast = new System.Windows.Forms.MaskedTextBox();
            this.tbTubingClosedMaxTime = new System.Windows.Forms.MaskedTextBox();
            this.tbTubingClosedMinTime = new System.Windows.Forms.MaskedTextBox();
            this.tbTubingClosedTime = new System.Windows.Forms.MaskedTextBox();
            this.lblTubingClosedIncreaseOnNo = new System.Windows.Forms.Label();
            this.lblTubingClosedIncreaseOnSlow = new System.Windows.Forms.Label();
            this.lblTubingClosedDecreaseFast = new System.Windows.Forms.Label();
            this.lblMaxTubingClosedTime = new System.Windows.Forms.Label();
            this.lblMinTubingCLosedTime = new System.Windows.Forms.Label();
            this.lblTubingClosedTime = new System.Windows.Forms.Label();
            this.pressureOverridesPage = new System.Windows.Forms.TabPage();
            this.TPLPDiffGroupBox = new System.Windows.Forms.GroupBox();
            this.tbTPLPIncreaseNone = new System.Windows.Forms.TextBox();
            this.tbTPLPIncreaseSlow = new System.Windows.Forms.TextBox();
            this.tbTPLPDecreaseFast = new System.Windows.Forms.TextBox();
            this.tbTPLPThreshold = new System.Windows.Forms.TextBox();
            this.lblTPLPNoArrival = new System.Windows.Forms.Label();
            this.lblTPLPSlow = new System.Windows.Forms.Label();
            this.lblTPLPDecrease = new System.Windows.Forms.Label();
            this.lblTPLPOpen = new System.Windows.Forms.Label();
            this.linePressureGroupBox = new System.Windows.Forms.GroupBox();
            this.tbLPDelay = new System.Windows.Forms.MaskedTextBox();
            this.cbLPAfterflowOnly = new System.Windows.Forms.CheckBox();
            this.tbLPLow = new System.Windows.Forms.TextBox();
            this.tbLPHigh = new System.Windows.Forms.TextBox();
            this.lblLPDelay = new System.Windows.Forms.Label();
            this.lblLPCloseLow = new System.Windows.Forms.Label();
            this.lblLPCloseHigh = new System.Windows.Forms.Label();
            this.lblLPAfterflowOnly = new System.Windows.Forms.Label();
            this.loadFactorGroupBox = new System.Windows.Forms.GroupBox();
            this.tbLFactorNone = new System.Windows.Forms.TextBox();
            this.lblDecreaseLFactorOnNoArrival = new System.Windows.Forms.Label();
            this.tbLFactorSlow = new System.Windows.Forms.TextBox();
            this.tbLFactorFast = new System.Windows.Forms.TextBox();
            this.tbLFactorClose = new System.Windows.Forms.TextBox();
            this.tbLFactorOpen = new System.Windows.Forms.TextBox();
            this.lblDecreaseLFactorOnSlow = new System.Windows.Forms.Label();
            this.lblIncreaseLFactorFast = new System.Windows.Forms.Label();
            this.lblLFactorCloseThreshold = new System.Windows.Forms.Label();
            this.lblLFactorOpenThreshold = new System.Windows.Forms.Label();
            this.casingPressureGroupBox = new System.Windows.Forms.GroupBox();
            this.tbCPShutIn = new System.Windows.Forms.TextBox();
            this.lblShutInCP = new System.Windows.Forms.Label();
            this.cbCPCloseAfterflowOnly = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCPCloseIncreaseNone = new System.Windows.Forms.TextBox();
            this.tbCPCloseIncreaseSlow = new System.Windows.Forms.TextBox();
            this.tbCPCloseDecreaseFast = new System.Windows.Forms.TextBox();
            this.tbCPCloseThreshold = new System.Windows.Forms.TextBox();
            this.lblIncreaseCPLowOnNone = new System.Windows.Forms.Label();
            this.lblIncreaseCPLowOnSlow = new System.Windows.Forms.Label();
            this.lblDecreaseCPLowOnFast = new System.Windows.Forms.Label();
            this.lblCloseCPThreshold = new System.Windows.Forms.Label();
            this.tbCPOpenIncreaseNone = new System.Windows.Forms.TextBox();
            this.tbCPOpenIncreaseSlow = new System.Windows.Forms.TextBox();
            this.tbCPOpenDecreaseFast = new System.Windows.Forms.TextBox();
            this.tbCPOpenThreshold = new System.Windows.Forms.TextBox();
            this.lblIncreaseCPHighNone = new System.Windows.Forms.Label();
            this.lblIncreaseCPHighSlow = new System.Windows.Forms.Label();
            this.lblDecreaseHighCPOnFast = new System.Windows.Forms.Label();
            this.lblOpenCPThreshold = new System.Windows.Forms.Label();
            this.btnRefreshWellPressure = new System.Windows.Forms.Button();
            this.btnApplyWellPressure = new System.Windows.Forms.Button();
            this.tubingPressureGroupBox = new System.Windows.Forms.GroupBox();
            this.tbTPShutInHighBound = new System.Windows.Forms.TextBox();
            this.tbTPShutInLowBound = new System.Windows.Forms.TextBox();
            this.lblTPShutInHighBound = new System.Windows.Forms.Label();
            this.lblTPShutInLowThreshold = new System.Windows.Forms.Label();
            this.cbTPCloseAfterflowOnly = new System.Windows.Forms.CheckBox();
            this.lblTPCloseAfterflowOnly = new System.Windows.Forms.Label();
            this.tbTPCloseIncreaseNone = new System.Windows.Forms.TextBox();
            this.tbTPCloseIncreaseSlow = new System.Windows.Forms.TextBox();
            this.tbTPCloseDecreaseFast = new System.Windows.Forms.TextBox();
            this.tbTPCloseOverrideMax = new System.Windows.Forms.TextBox();
            this.tbTPCloseOverrideMin = new System.Windows.Forms.TextBox();
            this.tbTPCloseThreshold = new System.Windows.Forms.TextBox();
            this.lblTPIncreaseLowTPOnNone = new System.Windows.Forms.Label();
            this.lblTPIncreaseLowTPOnSlow = new System.Windows.Forms.Label();
            this.lblDecreaseLowTPOnFast = new System.Windows.Forms.Label();
            this.lblTPCloseOverrideMax = new System.Windows.Forms.Label();
            this.lblTPCloseOverrideMin = new System.Windows.Forms.Label();
            this.lblCloseTPThreshold = new System.Windows.Forms.Label();
            this.tbTPOpenIncreaseNone = new System.Windows.Forms.TextBox();
            this.tbTPOpenIncreaseSlow = new System.Windows.Forms.TextBox();
            this.tbTPOpenDecreaseFast = new System.Windows.Forms.TextBox();
            this.tbTPOpenOverrideMax = new System.Windows.Forms.TextBox();
            this.tbTPOpenOverrideMin = new System.Windows.Forms.TextBox();
            this.tbTPOpenThreshold = new System.Windows.Forms.TextBox();
            this.lblTPIncreaseHighTPOnNone = new System.Windows.Forms.Label();
            this.lblIncreaseHighTPOnSlow = new System.Windows.Forms.Label();
            this.lblDecreaseHighTPOnFast = new System.Windows.Forms.Label();
            this.lblTPOpenOverrideMax = new System.Windows.Forms.Label();
            this.lblTPOpenOverrideMin = new System.Windows.Forms.Label();
            this.lblOpenTPThreshold = new System.Windows.Forms.Label();
            this.statsPage = new System.Windows.Forms.TabPage();
            this.runsGroupBox = new System.Windows.Forms.GroupBox();
            this.btnClearRuns = new System.Windows.Forms.Button();
            this.averageRun = new System.Windows.Forms.Label();
            this.lblAverageRun = new System.Windows.Forms.Label();
            this.runsListView = new System.Windows.Forms.ListView();
            this.runTimeRunsHeader = new System.Windows.Forms.ColumnHeader();
            this.runDateRunsHeader = new System.Windows.Forms.ColumnHeader();
            this.overrideHistoryGroupBox = new System.Windows.Forms.GroupBox();
            this.btnClearOverrideHistory = new System.Windows.Forms.Button();
            this.overrideListView = new System.Windows.Forms.ListView();
            this.overrideOverrideHeader = new System.Windows.Forms.ColumnHeader();
            this.dateOverrideHeader = new System.Windows.Forms.ColumnHeader();
            this.tubingStateGroupBox = new System.Windows.Forms.GroupBox();
            this.btnClearTubing = new System.Windows.Forms.Button();
            this.tubingClosedTime = new System.Windows.Forms.Label();
            this.lblTotalTubingClosed = new System.Windows.Forms.Label();
            this.tubingOpenTime = new System.Windows.Forms.Label();
            this.lblTotalOpenTime = new System.Windows.Forms.Label();
            this.tubingCyclesLast = new System.Windows.Forms.Label();
            this.lblTubingCyclesLastPeriod = new System.Windows.Forms.Label();
            this.tubingCyclesThis = new System.Windows.Forms.Label();
            this.tubingTotalCycles = new System.Windows.Forms.Label();
            this.lblTubingCyclesThisPeriod = new System.Windows.Forms.Label();
            this.lblTotalTubingCycles = new System.Windows.Forms.Label();
            this.btnRefreshStats = new System.Windows.Forms.Button();
            this.arrivalCountsGroupBox = new System.Windows.Forms.GroupBox();
            this.btnClearArrivalCounts = new System.Windows.Forms.Button();
            this.arrivalCount = new System.Windows.Forms.Label();
            this.lblArrivalCount = new System.Windows.Forms.Label();
            this.noArrivalCount = new System.Windows.Forms.Label();
            this.lblNoArrivalCount = new System.Windows.Forms.Label();
            this.slowArrivalCount = new System.Windows.Forms.Label();
            this.lblSlowArrivalCount = new System.Windows.Forms.Label();
            this.fastArrivalCount = new System.Windows.Forms.Label();
            this.goodArrivalCount = new System.Windows.Forms.Label();
            this.lblFastArrivalCount = new System.Windows.Forms.Label();
            this.lblGoodArrivalCount = new System.Windows.Forms.Label();
            this.controlOptionsPage = new System.Windows.Forms.TabPage();
            this.pollingIntervalGroupBox = new System.Windows.Forms.GroupBox();
            this.tbPollingInterval = new System.Windows.Forms.TextBox();
            this.wellEnabledGroupBox = new System.Windows.Forms.GroupBox();
            this.rbWellEnabled = new System.Windows.Forms.RadioButton();
            this.rbWellDisabled = new System.Windows.Forms.RadioButton();
            this.arrivalSensorGroupBox = new System.Windows.Forms.GroupBox();
            this.rbArrivalSensorEnable = new System.Windows.Forms.RadioButton();
            this.rbArrivalSensorDisable = new System.Windows.Forms.RadioButton();
            this.afterflowOnSlowArrivalGroupBox = new System.Windows.Forms.GroupBox();
            this.rbAfterflowOnSlowArrivalEnabled = new System.Windows.Forms.RadioButton();
            this.rbAfterflowOnSlowArrivalDisabled = new System.Windows.Forms.RadioButton();
            this.arrivalAdjustmentsGroupBox = new System.Windows.Forms.GroupBox();
            this.rbArrivalAdjustmentsEnabled = new System.Windows.Forms.RadioButton();
            this.rbArrivalAdjustmentsDisabled = new System.Windows.Forms.RadioButton();
            this.overridesEnableGroupBox = new System.Windows.Forms.GroupBox();
            this.rbOverridesEnabled = new System.Windows.Forms.RadioButton();
            this.rbOverridesDisabled = new System.Windows.Forms.RadioButton();
            this.btnRefreshControlOptions = new System.Windows.Forms.Button();
            this.btnApplyControlOptions = new System.Windows.Forms.Button();
            this.valveControlGroupBox = new System.Windows.Forms.GroupBox();
            this.adjustChokeOnPanel = new System.Windows.Forms.Panel();
            this.rbAdjustChokeOnDP = new System.Windows.Forms.RadioButton();
            this.rbAdjustChokeOnFlow = new System.Windows.Forms.RadioButton();
            this.lblChokeAdjustOn = new System.Windows.Forms.Label();
            this.valveNormalStatePanel = new System.Windows.Forms.Panel();
            this.rbValveNormallyClosed = new System.Windows.Forms.RadioButton();
            this.rbValveNormallyOpened = new System.Windows.Forms.RadioButton();
            this.lblValveNormalState = new System.Windows.Forms.Label();
            this.tbChokeStartTime = new System.Windows.Forms.MaskedTextBox();
            this.lblChokeStartTime = new System.Windows.Forms.Label();
            this.cbChokeAfterflowAdjustment = new System.Windows.Forms.CheckBox();
            this.lblChokeAfterflowAdjustment = new System.Windows.Forms.Label();
            this.tbChokeFlowDelay = new System.Windows.Forms.MaskedTextBox();
            this.lblChokeFlowDelay = new System.Windows.Forms.Label();
            this.tbChokeTargetHigh = new System.Windows.Forms.TextBox();
            this.tbChokeTargetLow = new System.Windows.Forms.TextBox();
            this.lblTargetHigh = new System.Windows.Forms.Label();
            this.lblChokeTargetLow = new System.Windows.Forms.Label();
            this.tbChokeWellDelay = new System.Windows.Forms.MaskedTextBox();
            this.tbChokeStepTime = new System.Windows.Forms.MaskedTextBox();
            this.tbChokeOpenTime = new System.Windows.Forms.MaskedTextBox();
            this.tbChokeShutTime = new System.Windows.Forms.MaskedTextBox();
            this.lblChokeWellDelay = new System.Windows.Forms.Label();
            this.valveTypePanel = new System.Windows.Forms.Panel();
            this.rbChoke = new System.Windows.Forms.RadioButton();
            this.rbValve = new System.Windows.Forms.RadioButton();
            this.lblChokeStepTime = new System.Windows.Forms.Label();
            this.lblChokeOpenTime = new System.Windows.Forms.Label();
            this.lblChokeShutTime = new System.Windows.Forms.Label();
            this.lblValveType = new System.Windows.Forms.Label();
            this.guageCalibrationPage = new System.Windows.Forms.TabPage();
            this.btnRefreshGauageCalibration = new System.Windows.Forms.Button();
            this.btnApplyGaugeCalibration = new System.Windows.Forms.Button();
            this.gaugeConfigLineGroupBox = new System.Windows.Forms.GroupBox();
            this.lineSensorHighUnit = new System.Windows.Forms.Label();
            this.lineSensorLowUnit = new System.Windows.Forms.Label();
            this.tbLineScaleHigh = new System.Windows.Forms.TextBox();
            this.tbLineScaleLow = new System.Windows.Forms.TextBox();
            this.tbLineSensorHigh = new System.Windows.Forms.TextBox();
            this.tbLineSensorLow = new System.Windows.Forms.TextBox();
            this.lblLineScaleHigh = new System.Windows.Forms.Label();
            this.lineTypePanel = new System.Windows.Forms.Panel();
            this.rbLineMicroamps = new System.Windows.Forms.RadioButton();
            this.rbLineMillivolts = new System.Windows.Forms.RadioButton();
            this.lblLineScaleLow = new System.Windows.Forms.Label();
            this.lblLineSensorHigh = new System.Windows.Forms.Label();
            this.lblLineSensorLow = new System.Windows.Forms.Label();
            this.lblLineType = new System.Windows.Forms.Label();
            this.gaugeConfigCasingGroupBox = new System.Windows.Forms.GroupBox();
            this.casingSensorHighUnit = new System.Windows.Forms.Label();
            this.casingSensorLowUnit = new System.Windows.Forms.Label();
            this.tbCasingScaleHigh = new System.Windows.Forms.TextBox();
            this.tbCasingScaleLow = new System.Windows.Forms.TextBox();
            this.tbCasingSensorHigh = new System.Windows.Forms.TextBox();
            this.tbCasingSensorLow = new System.Windows.Forms.TextBox();
            this.lblCasingScaleHigh = new System.Windows.Forms.Label();
            this.casingTypePanel = new System.Windows.Forms.Panel();
            this.rbCasingMicroamps = new System.Windows.Forms.RadioButton();
            this.rbCasingMillivolts = new System.Windows.Forms.RadioButton();
            this.lblCasingScaleLow = new System.Windows.Forms.Label();
            this.lblCasingSensorHigh = new System.Windows.Forms.Label();
            this.lblCasingSensorLow = new System.Windows.Forms.Label();
            this.lblCasingType = new System.Windows.Forms.Label();
            this.gaugeConfigTubingGroupBox = new System.Windows.Forms.GroupBox();
            this.tubingSensorHighUnit = new System.Windows.Forms.Label();
            this.tubingSensorLowUnit = new System.Windows.Forms.Label();
            this.tbTubingScaleHigh = new System.Windows.Forms.TextBox();
            this.tbTubingScaleLow = new System.Windows.Forms.TextBox();
            this.tbTubingSensorHigh = new System.Windows.Forms.TextBox();
            this.tbTubingSensorLow = new System.Windows.Forms.TextBox();
            this.lblTubingScaleHigh = new System.Windows.Forms.Label();
            this.tubingTypePanel = new System.Windows.Forms.Panel();
            this.rbTubingMicroamps = new System.Windows.Forms.RadioButton();
            this.rbTubingMillivolts = new System.Windows.Forms.RadioButton();
            this.lblTubingScaleLow = new System.Windows.Forms.Label();
            this.lblTubingSensorHigh = new System.Windows.Forms.Label();
            this.lblTubingSensorLow = new System.Windows.Forms.Label();
            this.lblTubingType = new System.Windows.Forms.Label();
            this.multivariableSensorPage = new System.Windows.Forms.TabPage();
            this.differentialPressureIverrudeGroupBox = new System.Windows.Forms.GroupBox();
            this.tbDPIncreaseNone = new System.Windows.Forms.TextBox();
            this.lblDPIncreaseNone = new System.Windows.Forms.Label();
            this.tbDPIncreaseSlow = new System.Windows.Forms.TextBox();
            this.lblDIncreaseSlow = new System.Windows.Forms.Label();
            this.tbDPDecreaseFast = new System.Windows.Forms.TextBox();
            this.tbDPDelay = new System.Windows.Forms.MaskedTextBox();
            this.cbDPAfterflowOnly = new System.Windows.Forms.CheckBox();
            this.tbDPCloseThreshold = new System.Windows.Forms.TextBox();
            this.lblDPDecreaseFast = new System.Windows.Forms.Label();
            this.lblDPDelay = new System.Windows.Forms.Label();
            this.lblDPCloseThreshold = new System.Windows.Forms.Label();
            this.lblDPAfterflowOnly = new System.Windows.Forms.Label();
            this.flowRateOverrideGroupBox = new System.Windows.Forms.GroupBox();
            this.tbFlowDelay = new System.Windows.Forms.MaskedTextBox();
            this.tbFlowCloseThreshold = new System.Windows.Forms.TextBox();
            this.lblFlowDelay = new System.Windows.Forms.Label();
            this.lblFlowClose = new System.Windows.Forms.Label();
            this.btnRefreshMultivar = new System.Windows.Forms.Button();
            this.btnApplyMultivar = new System.Windows.Forms.Button();
            this.sensorSelectGroupBox = new System.Windows.Forms.GroupBox();
            this.cbSensorSelect = new System.Windows.Forms.ComboBox();
            this.lblMultiVarSensorSelect = new System.Windows.Forms.Label();
            this.wellStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.closeOverride = new System.Windows.Forms.Label();
            this.lblCloseOverride = new System.Windows.Forms.Label();
            this.openOverride = new System.Windows.Forms.Label();
            this.lblOpenOverride = new System.Windows.Forms.Label();
            this.shutInOverride = new System.Windows.Forms.Label();
            this.lblShutInOverride = new System.Windows.Forms.Label();
            this.timeLeftInState = new System.Windows.Forms.Label();
            this.wellState = new System.Windows.Forms.Label();
            this.lblTimeLeftInState = new System.Windows.Forms.Label();
            this.lblWellState = new System.Windows.Forms.Label();
            this.btnStopWell = new System.Windows.Forms.Button();
            this.btnRefreshAll = new System.Windows.Forms.Button();
            this.sensorValuesGroupBox = new System.Windows.Forms.GroupBox();
            this.multivariableSensorDP = new System.Windows.Forms.Label();
            this.lblMultivariableSensorDP = new System.Windows.Forms.Label();
            this.multivariableSensorFlow = new System.Windows.Forms.Label();
            this.lblMultivariableSensorValue = new System.Windows.Forms.Label();
            this.TPLPPressure = new System.Windows.Forms.Label();
            this.lblTPLPDifferentialPressure = new System.Windows.Forms.Label();
            this.loadFactor = new System.Windows.Forms.Label();
            this.lblLFactor = new System.Windows.Forms.Label();
            this.btnRefreshPressureValues = new System.Windows.Forms.Button();
            this.linePressure = new System.Windows.Forms.Label();
            this.lblLinePressure = new System.Windows.Forms.Label();
            this.casingPressure = new System.Windows.Forms.Label();
            this.tubingPressure = new System.Windows.Forms.Label();
            this.lblCasingPressure = new System.Windows.Forms.Label();
            this.lblTubingPressure = new System.Windows.Forms.Label();
            this.btnForceOpen = new System.Windows.Forms.Button();
            this.btnForceClose = new System.Windows.Forms.Button();
            this.btnSetToDefaults = new System.Windows.Forms.Button();
            this.wellTabControl.SuspendLayout();
            this.setTimePage.SuspendLayout();
            this.fastRunESDGroupBox.SuspendLayout();
            this.fastRunESDPanel.SuspendLayout();
            this.recoveryGroupBox.SuspendLayout();
            this.afterflowGroupBox.SuspendLayout();
            this.tubingOpenGroupBox.SuspendLayout();
            this.tubingClosedGroupBox.SuspendLayout();
            this.pressureOverridesPage.SuspendLayout();
            this.TPLPDiffGroupBox.SuspendLayout();
            this.linePressureGroupBox.SuspendLayout();
            this.loadFactorGroupBox.SuspendLayout();
            this.casingPressureGroupBox.SuspendLayout();
            this.tubingPressureGroupBox.SuspendLayout();
            this.statsPage.SuspendLayout();
            this.runsGroupBox.SuspendLayout();
            this.overrideHistoryGroupBox.SuspendLayout();
            this.tubingStateGroupBox.SuspendLayout();
            this.arrivalCountsGroupBox.SuspendLayout();
            this.controlOptionsPage.SuspendLayout();
            this.pollingIntervalGroupBox.SuspendLayout();
            this.wellEnabledGroupBox.SuspendLayout();
            this.arrivalSensorGroupBox.SuspendLayout();
            this.afterflowOnSlowArrivalGroupBox.SuspendLayout();
            this.arrivalAdjustmentsGroupBox.SuspendLayout();
            this.overridesEnableGroupBox.SuspendLayout();
            this.valveControlGroupBox.SuspendLayout();
            this.adjustChokeOnPanel.SuspendLayout();
            this.valveNormalStatePanel.SuspendLayout();
            this.valveTypePanel.SuspendLayout();
            this.guageCalibrationPage.SuspendLayout();
            this.gaugeConfigLineGroupBox.SuspendLayout();
            this.lineTypePanel.SuspendLayout();
            this.gaugeConfigCasingGroupBox.SuspendLayout();
            this.casingTypePanel.SuspendLayout();
            this.gaugeConfigTubingGroupBox.SuspendLayout();
            this.tubingTypePanel.SuspendLayout();
            this.multivariableSensorPage.SuspendLayout();
            this.differentialPressureIverrudeGroupBox.SuspendLayout();
            this.flowRateOverrideGroupBox.SuspendLayout();
            this.sensorSelectGroupBox.SuspendLayout();
            this.wellStatusGroupBox.SuspendLayout();
            this.sensorValuesGroupBox.SuspendLayout();
            this.SuspendLayout();

            // 
            // wellTabControl
            // 
            this.wellTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.wellTabControl.Controls.Add(this.setTimePage);
            this.wellTabControl.Controls.Add(this.pressureOverridesPage);
            this.wellTabControl.Controls.Add(this.statsPage);
            this.wellTabControl.Controls.Add(this.controlOptionsPage);
            this.wellTabControl.Controls.Add(this.guageCalibrationPage);
            this.wellTabControl.Controls.Add(this.multivariableSensorPage);
            this.wellTabControl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wellTabControl.Location = new System.Drawing.Point(220, 12);
            this.wellTabControl.Name = "wellTabControl";
            this.wellTabControl.SelectedIndex = 0;
            this.wellTabControl.Size = new System.Drawing.Size(866, 536);
            this.wellTabControl.TabIndex = 0;
            this.wellTabControl.SelectedIndexChanged += new System.EventHandler(this.wellTabControl_SelectedIndexChanged);

            // 
            // setTimePage
            // 
            this.setTimePage.Controls.Add(this.btnRefreshWellTime);
            this.setTimePage.Controls.Add(this.btnApplyWellTime);
            this.setTimePage.Controls.Add(this.fastRunESDGroupBox);
            this.setTimePage.Controls.Add(this.recoveryGroupBox);
            this.setTimePage.Controls.Add(this.afterflowGroupBox);
            this.setTimePage.Controls.Add(this.tubingOpenGroupBox);
            this.setTimePage.Controls.Add(this.tubingClosedGroupBox);
            this.setTimePage.Location = new System.Drawing.Point(4, 24);
            this.setTimePage.Name = "setTimePage";
            this.setTimePage.Padding = new System.Windows.Forms.Padding(3);
            this.setTimePage.Size = new System.Drawing.Size(858, 508);
            this.setTimePage.TabIndex = 0;
            this.setTimePage.Text = "Set Times";
            this.setTimePage.UseVisualStyleBackColor = true;
            // 
            // btnRefreshWellTime
            // 
            this.btnRefreshWellTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshWellTime.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnRefreshWellTime.Location = new System.Drawing.Point(664, 479);
            this.btnRefreshWellTime.Name = "btnRefreshWellTime";
            this.btnRefreshWellTime.Size = new System.Drawing.Size(91, 23);
            this.btnRefreshWellTime.TabIndex = 6;
            this.btnRefreshWellTime.Text = "Refresh";
            this.btnRefreshWellTime.UseVisualStyleBackColor = true;
            this.btnRefreshWellTime.Click += new System.EventHandler(this.btnRefreshWellTime_Click);
            // 
            // btnApplyWellTime
            // 
            this.btnApplyWellTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyWellTime.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnApplyWellTime.Location = new System.Drawing.Point(761, 479);
            this.btnApplyWellTime.Name = "btnApplyWellTime";
            this.btnApplyWellTime.Size = new System.Drawing.Size(91, 23);
            this.btnApplyWellTime.TabIndex = 7;
            this.btnApplyWellTime.Text = "Apply";
            this.btnApplyWellTime.UseVisualStyleBackColor = true;
            this.btnApplyWellTime.Click += new System.EventHandler(this.btnApplyWellTime_Click);
            // 
            // fastRunESDGroupBox
            // 
            this.fastRunESDGroupBox.Controls.Add(this.tbFastRunESDSafeCount);
            this.fastRunESDGroupBox.Controls.Add(this.tbFastRunESDTime);
            this.fastRunESDGroupBox.Controls.Add(this.fastRunESDPanel);
            this.fastRunESDGroupBox.Controls.Add(this.lblFastRunESDMaxSafeCount);
            this.fastRunESDGroupBox.Controls.Add(this.lblFastRunESDShutdownMode);
            this.fastRunESDGroupBox.Controls.Add(this.lblFastRunESDSafeTime);
            this.fastRunESDGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fastRunESDGroupBox.Location = new System.Drawing.Point(288, 272);
            this.fastRunESDGroupBox.Name = "fastRunESDGroupBox";
            this.fastRunESDGroupBox.Size = new System.Drawing.Size(276, 110);
            this.fastRunESDGroupBox.TabIndex = 10;
            this.fastRunESDGroupBox.TabStop = false;
            this.fastRunESDGroupBox.Text = "Fast Run ESD";
            // 
            // tbFastRunESDSafeCount
            // 
            this.tbFastRunESDSafeCount.Location = new System.Drawing.Point(193, 77);
            this.tbFastRunESDSafeCount.Mask = "00";
            this.tbFastRunESDSafeCount.Name = "tbFastRunESDSafeCount";
            this.tbFastRunESDSafeCount.Size = new System.Drawing.Size(75, 25);
            this.tbFastRunESDSafeCount.TabIndex = 38;
            this.tbFastRunESDSafeCount.Text = "00";
            this.tbFastRunESDSafeCount.TextChanged += new System.EventHandler(this.tbFastRunESDSafeCount_TextChanged);
            // 
            // tbFastRunESDTime
            // 
            this.tbFastRunESDTime.Location = new System.Drawing.Point(193, 15);
            this.tbFastRunESDTime.Mask = "00 : 00 : 00";
            this.tbFastRunESDTime.Name = "tbFastRunESDTime";
            this.tbFastRunESDTime.Size = new System.Drawing.Size(75, 25);
            this.tbFastRunESDTime.TabIndex = 37;
            this.tbFastRunESDTime.Text = "000000";
            this.tbFastRunESDTime.TextChanged += new System.EventHandler(this.tbFastRunESDTime_TextChanged);
            // 
            // fastRunESDPanel
            // 
            this.fastRunESDPanel.Controls.Add(this.rbFastRunESDOpen);
            this.fastRunESDPanel.Controls.Add(this.rbFastRunESDClosed);
            this.fastRunESDPanel.Location = new System.Drawing.Point(154, 43);
            this.fastRunESDPanel.Name = "fastRunESDPanel";
            this.fastRunESDPanel.Size = new System.Drawing.Size(116, 27);
            this.fastRunESDPanel.TabIndex = 29;
            // 
            // rbFastRunESDOpen
            // 
            this.rbFastRunESDOpen.AutoSize = true;
            this.rbFastRunESDOpen.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFastRunESDOpen.ForeColor = System.Drawing.Color.Black;
            this.rbFastRunESDOpen.Location = new System.Drawing.Point(60, 4);
            this.rbFastRunESDOpen.Margin = new System.Windows.Forms.Padding(0);
            this.rbFastRunESDOpen.Name = "rbFastRunESDOpen";
            this.rbFastRunESDOpen.Size = new System.Drawing.Size(54, 19);
            this.rbFastRunESDOpen.TabIndex = 1;
            this.rbFastRunESDOpen.Text = "Open";
            this.rbFastRunESDOpen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbFastRunESDOpen.UseVisualStyleBackColor = true;
            // 
            // rbFastRunESDClosed
            // 
            this.rbFastRunESDClosed.AutoSize = true;
            this.rbFastRunESDClosed.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFastRunESDClosed.ForeColor = System.Drawing.Color.Black;
            this.rbFastRunESDClosed.Location = new System.Drawing.Point(0, 4);
            this.rbFastRunESDClosed.Margin = new System.Windows.Forms.Padding(0);
            this.rbFastRunESDClosed.Name = "rbFastRunESDClosed";
            this.rbFastRunESDClosed.Size = new System.Drawing.Size(60, 19);
            this.rbFastRunESDClosed.TabIndex = 0;
            this.rbFastRunESDClosed.Text = "Closed";
            this.rbFastRunESDClosed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbFastRunESDClosed.UseVisualStyleBackColor = true;
            this.rbFastRunESDClosed.CheckedChanged += new System.EventHandler(this.rbFastRunESDClosed_CheckedChanged);
            // 
            // lblFastRunESDMaxSafeCount
            // 
            this.lblFastRunESDMaxSafeCount.AutoSize = true;
            this.lblFastRunESDMaxSafeCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFastRunESDMaxSafeCount.Location = new System.Drawing.Point(6, 82);
            this.lblFastRunESDMaxSafeCount.Name = "lblFastRunESDMaxSafeCount";
            this.lblFastRunESDMaxSafeCount.Size = new System.Drawing.Size(122, 15);
            this.lblFastRunESDMaxSafeCount.TabIndex = 10;
            this.lblFastRunESDMaxSafeCount.Text = "Maximum Safe Count";
            // 
            // lblFastRunESDShutdownMode
            // 
            this.lblFastRunESDShutdownMode.AutoSize = true;
            this.lblFastRunESDShutdownMode.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFastRunESDShutdownMode.Location = new System.Drawing.Point(6, 51);
            this.lblFastRunESDShutdownMode.Name = "lblFastRunESDShutdownMode";
            this.lblFastRunESDShutdownMode.Size = new System.Drawing.Size(95, 15);
            this.lblFastRunESDShutdownMode.TabIndex = 8;
            this.lblFastRunESDShutdownMode.Text = "Shutdown Mode";
            // 
            // lblFastRunESDSafeTime
            // 
            this.lblFastRunESDSafeTime.AutoSize = true;
            this.lblFastRunESDSafeTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFastRunESDSafeTime.Location = new System.Drawing.Point(6, 20);
            this.lblFastRunESDSafeTime.Name = "lblFastRunESDSafeTime";
            this.lblFastRunESDSafeTime.Size = new System.Drawing.Size(59, 15);
            this.lblFastRunESDSafeTime.TabIndex = 6;
            this.lblFastRunESDSafeTime.Text = "Safe Time";
            // 
            // recoveryGroupBox
            // 
            this.recoveryGroupBox.Controls.Add(this.tbRecoveryInitialCount);
            this.recoveryGroupBox.Controls.Add(this.tbRecoveryTime);
            this.recoveryGroupBox.Controls.Add(this.lblInitialRecoveryCount);
            this.recoveryGroupBox.Controls.Add(this.lblRecoveryTime);
            this.recoveryGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recoveryGroupBox.Location = new System.Drawing.Point(288, 187);
            this.recoveryGroupBox.Name = "recoveryGroupBox";
            this.recoveryGroupBox.Size = new System.Drawing.Size(276, 79);
            this.recoveryGroupBox.TabIndex = 9;
            this.recoveryGroupBox.TabStop = false;
            this.recoveryGroupBox.Text = "Recovery";
            // 
            // tbRecoveryInitialCount
            // 
            this.tbRecoveryInitialCount.Location = new System.Drawing.Point(195, 46);
            this.tbRecoveryInitialCount.Mask = "00";
            this.tbRecoveryInitialCount.Name = "tbRecoveryInitialCount";
            this.tbRecoveryInitialCount.Size = new System.Drawing.Size(75, 25);
            this.tbRecoveryInitialCount.TabIndex = 37;
            this.tbRecoveryInitialCount.Text = "00";
            this.tbRecoveryInitialCount.TextChanged += new System.EventHandler(this.tbRecoveryInitialCount_TextChanged);
            // 
            // tbRecoveryTime
            // 
            this.tbRecoveryTime.Location = new System.Drawing.Point(193, 15);
            this.tbRecoveryTime.Mask = "00 : 00 : 00";
            this.tbRecoveryTime.Name = "tbRecoveryTime";
            this.tbRecoveryTime.Size = new System.Drawing.Size(75, 25);
            this.tbRecoveryTime.TabIndex = 36;
            this.tbRecoveryTime.Text = "000000";
            this.tbRecoveryTime.TextChanged += new System.EventHandler(this.tbRecoveryTime_TextChanged);
            // 
            // lblInitialRecoveryCount
            // 
            this.lblInitialRecoveryCount.AutoSize = true;
            this.lblInitialRecoveryCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialRecoveryCount.Location = new System.Drawing.Point(6, 51);
            this.lblInitialRecoveryCount.Name = "lblInitialRecoveryCount";
            this.lblInitialRecoveryCount.Size = new System.Drawing.Size(123, 15);
            this.lblInitialRecoveryCount.TabIndex = 8;
            this.lblInitialRecoveryCount.Text = "Initial Recovery Count";
            // 
            // lblRecoveryTime
            // 
            this.lblRecoveryTime.AutoSize = true;
            this.lblRecoveryTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecoveryTime.Location = new System.Drawing.Point(6, 20);
            this.lblRecoveryTime.Name = "lblRecoveryTime";
            this.lblRecoveryTime.Size = new System.Drawing.Size(34, 15);
            this.lblRecoveryTime.TabIndex = 6;
            this.lblRecoveryTime.Text = "Time";
            // 
            // afterflowGroupBox
            // 
            this.afterflowGroupBox.Controls.Add(this.tbAfterflowDecreaseSlow);
            this.afterflowGroupBox.Controls.Add(this.tbAfterflowIncreaseFast);
            this.afterflowGroupBox.Controls.Add(this.tbAfterflowMaxTime);
            this.afterflowGroupBox.Controls.Add(this.tbAfterflowMinTime);
            this.afterflowGroupBox.Controls.Add(this.tbAfterflowTime);
            this.afterflowGroupBox.Controls.Add(this.lblAfterflowDecreaseOnSlow);
            this.afterflowGroupBox.Controls.Add(this.lblAfterflowIncreaseOnFast);
            this.afterflowGroupBox.Controls.Add(this.lblAFterflowMaxTime);
            this.afterflowGroupBox.Controls.Add(this.lblAfterflowMinTime);
            this.afterflowGroupBox.Controls.Add(this.lblAfterflowTime);
            this.afterflowGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.afterflowGroupBox.Location = new System.Drawing.Point(288, 6);
            this.afterflowGroupBox.Name = "afterflowGroupBox";
            this.afterflowGroupBox.Size = new System.Drawing.Size(276, 175);
            this.afterflowGroupBox.TabIndex = 8;
            this.afterflowGroupBox.TabStop = false;
            this.afterflowGroupBox.Text = "Afterflow";
            // 
            // tbAfterflowDecreaseSlow
            // 
            this.tbAfterflowDecreaseSlow.Location = new System.Drawing.Point(195, 139);
            this.tbAfterflowDecreaseSlow.Mask = "00 : 00 : 00";
            this.tbAfterflowDecreaseSlow.Name = "tbAfterflowDecreaseSlow";
            this.tbAfterflowDecreaseSlow.Size = new System.Drawing.Size(75, 25);
            this.tbAfterflowDecreaseSlow.TabIndex = 35;
            this.tbAfterflowDecreaseSlow.Text = "000000";
            this.tbAfterflowDecreaseSlow.TextChanged += new System.EventHandler(this.tbAfterflowDecreaseSlow_TextChanged);
            // 
            // tbAfterflowIncreaseFast
            // 
            this.tbAfterflowIncreaseFast.Location = new System.Drawing.Point(195, 108);
            this.tbAfterflowIncreaseFast.Mask = "00 : 00 : 00";
            this.tbAfterflowIncreaseFast.Name = "tbAfterflowIncreaseFast";
            this.tbAfterflowIncreaseFast.Size = new System.Drawing.Size(75, 25);
            this.tbAfterflowIncreaseFast.TabIndex = 34;
            this.tbAfterflowIncreaseFast.Text = "000000";
            this.tbAfterflowIncreaseFast.TextChanged += new System.EventHandler(this.tbAfterflowIncreaseFast_TextChanged);
            // 
            // tbAfterflowMaxTime
            // 
            this.tbAfterflowMaxTime.Location = new System.Drawing.Point(195, 77);
            this.tbAfterflowMaxTime.Mask = "00 : 00 : 00";
            this.tbAfterflowMaxTime.Name = "tbAfterflowMaxTime";
            this.tbAfterflowMaxTime.Size = new System.Drawing.Size(75, 25);
            this.tbAfterflowMaxTime.TabIndex = 33;
            this.tbAfterflowMaxTime.Text = "000000";
            this.tbAfterflowMaxTime.TextChanged += new System.EventHandler(this.tbAfterflowMaxTime_TextChanged);
            // 
            // tbAfterflowMinTime
            // 
            this.tbAfterflowMinTime.Location = new System.Drawing.Point(195, 46);
            this.tbAfterflowMinTime.Mask = "00 : 00 : 00";
            this.tbAfterflowMinTime.Name = "tbAfterflowMinTime";
            this.tbAfterflowMinTime.Size = new System.Drawing.Size(75, 25);
            this.tbAfterflowMinTime.TabIndex = 32;
            this.tbAfterflowMinTime.Text = "000000";
            this.tbAfterflowMinTime.TextChanged += new System.EventHandler(this.tbAfterflowMinTime_TextChanged);
            // 
            // tbAfterflowTime
            // 
            this.tbAfterflowTime.Location = new System.Drawing.Point(195, 15);
            this.tbAfterflowTime.Mask = "00 : 00 : 00";
            this.tbAfterflowTime.Name = "tbAfterflowTime";
            this.tbAfterflowTime.Size = new System.Drawing.Size(75, 25);
            this.tbAfterflowTime.TabIndex = 31;
            this.tbAfterflowTime.Text = "000000";
            this.tbAfterflowTime.TextChanged += new System.EventHandler(this.tbAfterflowTime_TextChanged);
            // 
            // lblAfterflowDecreaseOnSlow
            // 
            this.lblAfterflowDecreaseOnSlow.AutoSize = true;
            this.lblAfterflowDecreaseOnSlow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfterflowDecreaseOnSlow.Location = new System.Drawing.Point(6, 144);
            this.lblAfterflowDecreaseOnSlow.Name = "lblAfterflowDecreaseOnSlow";
            this.lblAfterflowDecreaseOnSlow.Size = new System.Drawing.Size(136, 15);
            this.lblAfterflowDecreaseOnSlow.TabIndex = 30;
            this.lblAfterflowDecreaseOnSlow.Text = "Decrease on Slow Arrival";
            // 
            // lblAfterflowIncreaseOnFast
            // 
            this.lblAfterflowIncreaseOnFast.AutoSize = true;
            this.lblAfterflowIncreaseOnFast.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfterflowIncreaseOnFast.Location = new System.Drawing.Point(6, 113);
            this.lblAfterflowIncreaseOnFast.Name = "lblAfterflowIncreaseOnFast";
            this.lblAfterflowIncreaseOnFast.Size = new System.Drawing.Size(128, 15);
            this.lblAfterflowIncreaseOnFast.TabIndex = 12;
            this.lblAfterflowIncreaseOnFast.Text = "Increase on Fast Arrival";
            // 
            // lblAFterflowMaxTime
            // 
            this.lblAFterflowMaxTime.AutoSize = true;
            this.lblAFterflowMaxTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAFterflowMaxTime.Location = new System.Drawing.Point(6, 82);
            this.lblAFterflowMaxTime.Name = "lblAFterflowMaxTime";
            this.lblAFterflowMaxTime.Size = new System.Drawing.Size(91, 15);
            this.lblAFterflowMaxTime.TabIndex = 10;
            this.lblAFterflowMaxTime.Text = "Maximum Time";
            // 
            // lblAfterflowMinTime
            // 
            this.lblAfterflowMinTime.AutoSize = true;
            this.lblAfterflowMinTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfterflowMinTime.Location = new System.Drawing.Point(6, 51);
            this.lblAfterflowMinTime.Name = "lblAfterflowMinTime";
            this.lblAfterflowMinTime.Size = new System.Drawing.Size(90, 15);
            this.lblAfterflowMinTime.TabIndex = 8;
            this.lblAfterflowMinTime.Text = "Minimum Time";
            // 
            // lblAfterflowTime
            // 
            this.lblAfterflowTime.AutoSize = true;
            this.lblAfterflowTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfterflowTime.Location = new System.Drawing.Point(6, 20);
            this.lblAfterflowTime.Name = "lblAfterflowTime";
            this.lblAfterflowTime.Size = new System.Drawing.Size(34, 15);
            this.lblAfterflowTime.TabIndex = 6;
            this.lblAfterflowTime.Text = "Time";
            // 
            // tubingOpenGroupBox
            // 
            this.tubingOpenGroupBox.Controls.Add(this.tbTubingOpenSlowTime);
            this.tubingOpenGroupBox.Controls.Add(this.tbTubingOpenFastTime);
            this.tubingOpenGroupBox.Controls.Add(this.tbTubingOpenTime);
            this.tubingOpenGroupBox.Controls.Add(this.lblTubingOpenSlowArrivalTime);
            this.tubingOpenGroupBox.Controls.Add(this.lblTubingOpenFastArrivalTime);
            this.tubingOpenGroupBox.Controls.Add(this.lblTubingOpenTime);
            this.tubingOpenGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tubingOpenGroupBox.Location = new System.Drawing.Point(6, 214);
            this.tubingOpenGroupBox.Name = "tubingOpenGroupBox";
            this.tubingOpenGroupBox.Size = new System.Drawing.Size(276, 110);
            this.tubingOpenGroupBox.TabIndex = 7;
            this.tubingOpenGroupBox.TabStop = false;
            this.tubingOpenGroupBox.Text = "Tubing Open";
            // 
            // tbTubingOpenSlowTime
            // 
            this.tbTubingOpenSlowTime.Location = new System.Drawing.Point(195, 77);
            this.tbTubingOpenSlowTime.Mask = "00 : 00 : 00";
            this.tbTubingOpenSlowTime.Name = "tbTubingOpenSlowTime";
            this.tbTubingOpenSlowTime.Size = new System.Drawing.Size(75, 25);
            this.tbTubingOpenSlowTime.TabIndex = 22;
            this.tbTubingOpenSlowTime.Text = "000000";
            this.tbTubingOpenSlowTime.TextChanged += new System.EventHandler(this.tbTubingOpenSlowTime_TextChanged);
            // 
            // tbTubingOpenFastTime
            // 
            this.tbTubingOpenFastTime.Location = new System.Drawing.Point(195, 46);
            this.tbTubingOpenFastTime.Mask = "00 : 00 : 00";
            this.tbTubingOpenFastTime.Name = "tbTubingOpenFastTime";
            this.tbTubingOpenFastTime.Size = new System.Drawing.Size(75, 25);
            this.tbTubingOpenFastTime.TabIndex = 21;
            this.tbTubingOpenFastTime.Text = "000000";
            this.tbTubingOpenFastTime.TextChanged += new System.EventHandler(this.tbTubingOpenFastTime_TextChanged);
            // 
            // tbTubingOpenTime
            // 
            this.tbTubingOpenTime.Location = new System.Drawing.Point(195, 15);
            this.tbTubingOpenTime.Mask = "00 : 00 : 00";
            this.tbTubingOpenTime.Name = "tbTubingOpenTime";
            this.tbTubingOpenTime.Size = new System.Drawing.Size(75, 25);
            this.tbTubingOpenTime.TabIndex = 20;
            this.tbTubingOpenTime.Text = "000000";
            this.tbTubingOpenTime.TextChanged += new System.EventHandler(this.tbTubingOpenTime_TextChanged);
            // 
            // lblTubingOpenSlowArrivalTime
            // 
            this.lblTubingOpenSlowArrivalTime.AutoSize = true;
            this.lblTubingOpenSlowArrivalTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingOpenSlowArrivalTime.Location = new System.Drawing.Point(6, 82);
            this.lblTubingOpenSlowArrivalTime.Name = "lblTubingOpenSlowArrivalTime";
            this.lblTubingOpenSlowArrivalTime.Size = new System.Drawing.Size(99, 15);
            this.lblTubingOpenSlowArrivalTime.TabIndex = 10;
            this.lblTubingOpenSlowArrivalTime.Text = "Slow Arrival Time";
            // 
            // lblTubingOpenFastArrivalTime
            // 
            this.lblTubingOpenFastArrivalTime.AutoSize = true;
            this.lblTubingOpenFastArrivalTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingOpenFastArrivalTime.Location = new System.Drawing.Point(6, 51);
            this.lblTubingOpenFastArrivalTime.Name = "lblTubingOpenFastArrivalTime";
            this.lblTubingOpenFastArrivalTime.Size = new System.Drawing.Size(95, 15);
            this.lblTubingOpenFastArrivalTime.TabIndex = 8;
            this.lblTubingOpenFastArrivalTime.Text = "Fast Arrival Time";
            // 
            // lblTubingOpenTime
            // 
            this.lblTubingOpenTime.AutoSize = true;
            this.lblTubingOpenTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingOpenTime.Location = new System.Drawing.Point(6, 20);
            this.lblTubingOpenTime.Name = "lblTubingOpenTime";
            this.lblTubingOpenTime.Size = new System.Drawing.Size(34, 15);
            this.lblTubingOpenTime.TabIndex = 6;
            this.lblTubingOpenTime.Text = "Time";
            // 
            // tubingClosedGroupBox
            // 
            this.tubingClosedGroupBox.Controls.Add(this.tbTubingClosedIncreaseNone);
            this.tubingClosedGroupBox.Controls.Add(this.tbTubingClosedIncreaseSlow);
            this.tubingClosedGroupBox.Controls.Add(this.tbTubingClosedDecreaseFast);
            this.tubingClosedGroupBox.Controls.Add(this.tbTubingClosedMaxTime);
            this.tubingClosedGroupBox.Controls.Add(this.tbTubingClosedMinTime);
            this.tubingClosedGroupBox.Controls.Add(this.tbTubingClosedTime);
            this.tubingClosedGroupBox.Controls.Add(this.lblTubingClosedIncreaseOnNo);
            this.tubingClosedGroupBox.Controls.Add(this.lblTubingClosedIncreaseOnSlow);
            this.tubingClosedGroupBox.Controls.Add(this.lblTubingClosedDecreaseFast);
            this.tubingClosedGroupBox.Controls.Add(this.lblMaxTubingClosedTime);
            this.tubingClosedGroupBox.Controls.Add(this.lblMinTubingCLosedTime);
            this.tubingClosedGroupBox.Controls.Add(this.lblTubingClosedTime);
            this.tubingClosedGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tubingClosedGroupBox.Location = new System.Drawing.Point(6, 6);
            this.tubingClosedGroupBox.Name = "tubingClosedGroupBox";
            this.tubingClosedGroupBox.Size = new System.Drawing.Size(276, 202);
            this.tubingClosedGroupBox.TabIndex = 6;
            this.tubingClosedGroupBox.TabStop = false;
            this.tubingClosedGroupBox.Text = "Tubing Closed";
            // 
            // tbTubingClosedIncreaseNone
            // 
            this.tbTubingClosedIncreaseNone.Location = new System.Drawing.Point(195, 170);
            this.tbTubingClosedIncreaseNone.Mask = "00 : 00 : 00";
            this.tbTubingClosedIncreaseNone.Name = "tbTubingClosedIncreaseNone";
            this.tbTubingClosedIncreaseNone.Size = new System.Drawing.Size(75, 25);
            this.tbTubingClosedIncreaseNone.TabIndex = 22;
            this.tbTubingClosedIncreaseNone.Text = "000000";
            this.tbTubingClosedIncreaseNone.TextChanged += new System.EventHandler(this.tbTubingClosedIncreaseNone_TextChanged);
            // 
            // tbTubingClosedIncreaseSlow
            // 
            this.tbTubingClosedIncreaseSlow.Location = new System.Drawing.Point(195, 139);
            this.tbTubingClosedIncreaseSlow.Mask = "00 : 00 : 00";
            this.tbTubingClosedIncreaseSlow.Name = "tbTubingClosedIncreaseSlow";
            this.tbTubingClosedIncreaseSlow.Size = new System.Drawing.Size(75, 25);
            this.tbTubingClosedIncreaseSlow.TabIndex = 21;
            this.tbTubingClosedIncreaseSlow.Text = "000000";
            this.tbTubingClosedIncreaseSlow.TextChanged += new System.EventHandler(this.tbTubingClosedIncreaseSlow_TextChanged);
            // 
            // tbTubingClosedDecreaseFast
            // 
            this.tbTubingClosedDecreaseFast.Location = new System.Drawing.Point(195, 108);
            this.tbTubingClosedDecreaseFast.Mask = "00 : 00 : 00";
            this.tbTubingClosedDecreaseFast.Name = "tbTubingClosedDecreaseFast";
            this.tbTubingClosedDecreaseFast.Size = new System.Drawing.Size(75, 25);
            this.tbTubingClosedDecreaseFast.TabIndex = 20;
            this.tbTubingClosedDecreaseFast.Text = "000000";
            this.tbTubingClosedDecreaseFast.TextChanged += new System.EventHandler(this.tbTubingClosedDecreaseFast_TextChanged);
            // 
            // tbTubingClosedMaxTime
            // 
            this.tbTubingClosedMaxTime.Location = new System.Drawing.Point(195, 77);
            this.tbTubingClosedMaxTime.Mask = "00 : 00 : 00";
            this.tbTubingClosedMaxTime.Name = "tbTubingClosedMaxTime";
            this.tbTubingClosedMaxTime.Size = new System.Drawing.Size(75, 25);
            this.tbTubingClosedMaxTime.TabIndex = 19;
            this.tbTubingClosedMaxTime.Text = "000000";
            this.tbTubingClosedMaxTime.TextChanged += new System.EventHandler(this.tbTubingClosedMaxTime_TextChanged);
            // 
            // tbTubingClosedMinTime
            // 
            this.tbTubingClosedMinTime.Location = new System.Drawing.Point(195, 46);
            this.tbTubingClosedMinTime.Mask = "00 : 00 : 00";
            this.tbTubingClosedMinTime.Name = "tbTubingClosedMinTime";
            this.tbTubingClosedMinTime.Size = new System.Drawing.Size(75, 25);
            this.tbTubingClosedMinTime.TabIndex = 18;
            this.tbTubingClosedMinTime.Text = "000000";
            this.tbTubingClosedMinTime.TextChanged += new System.EventHandler(this.tbTubingClosedMinTime_TextChanged);
            // 
            // tbTubingClosedTime
            // 
            this.tbTubingClosedTime.Location = new System.Drawing.Point(195, 15);
            this.tbTubingClosedTime.Mask = "00 : 00 : 00";
            this.tbTubingClosedTime.Name = "tbTubingClosedTime";
            this.tbTubingClosedTime.Size = new System.Drawing.Size(75, 25);
            this.tbTubingClosedTime.TabIndex = 17;
            this.tbTubingClosedTime.Text = "000000";
            this.tbTubingClosedTime.TextChanged += new System.EventHandler(this.tbTubingClosedTime_TextChanged);
            // 
            // lblTubingClosedIncreaseOnNo
            // 
            this.lblTubingClosedIncreaseOnNo.AutoSize = true;
            this.lblTubingClosedIncreaseOnNo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingClosedIncreaseOnNo.Location = new System.Drawing.Point(6, 175);
            this.lblTubingClosedIncreaseOnNo.Name = "lblTubingClosedIncreaseOnNo";
            this.lblTubingClosedIncreaseOnNo.Size = new System.Drawing.Size(123, 15);
            this.lblTubingClosedIncreaseOnNo.TabIndex = 16;
            this.lblTubingClosedIncreaseOnNo.Text = "Increase on No Arrival";
            // 
            // lblTubingClosedIncreaseOnSlow
            // 
            this.lblTubingClosedIncreaseOnSlow.AutoSize = true;
            this.lblTubingClosedIncreaseOnSlow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingClosedIncreaseOnSlow.Location = new System.Drawing.Point(6, 144);
            this.lblTubingClosedIncreaseOnSlow.Name = "lblTubingClosedIncreaseOnSlow";
            this.lblTubingClosedIncreaseOnSlow.Size = new System.Drawing.Size(132, 15);
            this.lblTubingClosedIncreaseOnSlow.TabIndex = 14;
            this.lblTubingClosedIncreaseOnSlow.Text = "Increase on Slow Arrival";
            // 
            // lblTubingClosedDecreaseFast
            // 
            this.lblTubingClosedDecreaseFast.AutoSize = true;
            this.lblTubingClosedDecreaseFast.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingClosedDecreaseFast.Location = new System.Drawing.Point(6, 113);
            this.lblTubingClosedDecreaseFast.Name = "lblTubingClosedDecreaseFast";
            this.lblTubingClosedDecreaseFast.Size = new System.Drawing.Size(132, 15);
            this.lblTubingClosedDecreaseFast.TabIndex = 12;
            this.lblTubingClosedDecreaseFast.Text = "Decrease on Fast Arrival";
            // 
            // lblMaxTubingClosedTime
            // 
            this.lblMaxTubingClosedTime.AutoSize = true;
            this.lblMaxTubingClosedTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxTubingClosedTime.Location = new System.Drawing.Point(6, 82);
            this.lblMaxTubingClosedTime.Name = "lblMaxTubingClosedTime";
            this.lblMaxTubingClosedTime.Size = new System.Drawing.Size(91, 15);
            this.lblMaxTubingClosedTime.TabIndex = 10;
            this.lblMaxTubingClosedTime.Text = "Maximum Time";
            // 
            // lblMinTubingCLosedTime
            // 
            this.lblMinTubingCLosedTime.AutoSize = true;
            this.lblMinTubingCLosedTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinTubingCLosedTime.Location = new System.Drawing.Point(6, 51);
            this.lblMinTubingCLosedTime.Name = "lblMinTubingCLosedTime";
            this.lblMinTubingCLosedTime.Size = new System.Drawing.Size(90, 15);
            this.lblMinTubingCLosedTime.TabIndex = 8;
            this.lblMinTubingCLosedTime.Text = "Minimum Time";
            // 
            // lblTubingClosedTime
            // 
            this.lblTubingClosedTime.AutoSize = true;
            this.lblTubingClosedTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingClosedTime.Location = new System.Drawing.Point(6, 20);
            this.lblTubingClosedTime.Name = "lblTubingClosedTime";
            this.lblTubingClosedTime.Size = new System.Drawing.Size(34, 15);
            this.lblTubingClosedTime.TabIndex = 6;
            this.lblTubingClosedTime.Text = "Time";
            // 
            // pressureOverridesPage
            // 
            this.pressureOverridesPage.Controls.Add(this.TPLPDiffGroupBox);
            this.pressureOverridesPage.Controls.Add(this.linePressureGroupBox);
            this.pressureOverridesPage.Controls.Add(this.loadFactorGroupBox);
            this.pressureOverridesPage.Controls.Add(this.casingPressureGroupBox);
            this.pressureOverridesPage.Controls.Add(this.btnRefreshWellPressure);
            this.pressureOverridesPage.Controls.Add(this.btnApplyWellPressure);
            this.pressureOverridesPage.Controls.Add(this.tubingPressureGroupBox);
            this.pressureOverridesPage.Location = new System.Drawing.Point(4, 24);
            this.pressureOverridesPage.Name = "pressureOverridesPage";
            this.pressureOverridesPage.Padding = new System.Windows.Forms.Padding(3);
            this.pressureOverridesPage.Size = new System.Drawing.Size(858, 508);
            this.pressureOverridesPage.TabIndex = 1;
            this.pressureOverridesPage.Text = "Pressure Overrides";
            this.pressureOverridesPage.UseVisualStyleBackColor = true;
            // 
            // TPLPDiffGroupBox
            // 
            this.TPLPDiffGroupBox.Controls.Add(this.tbTPLPIncreaseNone);
            this.TPLPDiffGroupBox.Controls.Add(this.tbTPLPIncreaseSlow);
            this.TPLPDiffGroupBox.Controls.Add(this.tbTPLPDecreaseFast);
            this.TPLPDiffGroupBox.Controls.Add(this.tbTPLPThreshold);
            this.TPLPDiffGroupBox.Controls.Add(this.lblTPLPNoArrival);
            this.TPLPDiffGroupBox.Controls.Add(this.lblTPLPSlow);
            this.TPLPDiffGroupBox.Controls.Add(this.lblTPLPDecrease);
            this.TPLPDiffGroupBox.Controls.Add(this.lblTPLPOpen);
            this.TPLPDiffGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TPLPDiffGroupBox.Location = new System.Drawing.Point(570, 187);
            this.TPLPDiffGroupBox.Name = "TPLPDiffGroupBox";
            this.TPLPDiffGroupBox.Size = new System.Drawing.Size(276, 139);
            this.TPLPDiffGroupBox.TabIndex = 13;
            this.TPLPDiffGroupBox.TabStop = false;
            this.TPLPDiffGroupBox.Text = "Tubing and Line Differential Pressure";
            // 
            // tbTPLPIncreaseNone
            // 
            this.tbTPLPIncreaseNone.Location = new System.Drawing.Point(195, 108);
            this.tbTPLPIncreaseNone.Name = "tbTPLPIncreaseNone";
            this.tbTPLPIncreaseNone.Size = new System.Drawing.Size(75, 25);
            this.tbTPLPIncreaseNone.TabIndex = 22;
            this.tbTPLPIncreaseNone.TextChanged += new System.EventHandler(this.tbTPLPIncreaseNone_TextChanged);
            // 
            // tbTPLPIncreaseSlow
            // 
            this.tbTPLPIncreaseSlow.Location = new System.Drawing.Point(195, 77);
            this.tbTPLPIncreaseSlow.Name = "tbTPLPIncreaseSlow";
            this.tbTPLPIncreaseSlow.Size = new System.Drawing.Size(75, 25);
            this.tbTPLPIncreaseSlow.TabIndex = 21;
            this.tbTPLPIncreaseSlow.TextChanged += new System.EventHandler(this.tbTPLPIncreaseSlow_TextChanged);
            // 
            // tbTPLPDecreaseFast
            // 
            this.tbTPLPDecreaseFast.Location = new System.Drawing.Point(195, 46);
            this.tbTPLPDecreaseFast.Name = "tbTPLPDecreaseFast";
            this.tbTPLPDecreaseFast.Size = new System.Drawing.Size(75, 25);
            this.tbTPLPDecreaseFast.TabIndex = 20;
            this.tbTPLPDecreaseFast.TextChanged += new System.EventHandler(this.tbTPLPDecreaseFast_TextChanged);
            // 
            // tbTPLPThreshold
            // 
            this.tbTPLPThreshold.Location = new System.Drawing.Point(195, 15);
            this.tbTPLPThreshold.Name = "tbTPLPThreshold";
            this.tbTPLPThreshold.Size = new System.Drawing.Size(75, 25);
            this.tbTPLPThreshold.TabIndex = 17;
            this.tbTPLPThreshold.TextChanged += new System.EventHandler(this.tbTPLPThreshold_TextChanged);
            // 
            // lblTPLPNoArrival
            // 
            this.lblTPLPNoArrival.AutoSize = true;
            this.lblTPLPNoArrival.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTPLPNoArrival.Location = new System.Drawing.Point(6, 113);
            this.lblTPLPNoArrival.Name = "lblTPLPNoArrival";
            this.lblTPLPNoArrival.Size = new System.Drawing.Size(158, 15);
            this.lblTPLPNoArrival.TabIndex = 16;
            this.lblTPLPNoArrival.Text = "Increase TP-LP on No Arrival";
            // 
            // lblTPLPSlow
            // 
            this.lblTPLPSlow.AutoSize = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
