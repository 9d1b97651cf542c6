/*
 * Defines a window of the gateway that lays out well settings, readings and history in tab pages.
 * It is tied to a parent frmPATRIoT passed in at construction. setOfflineMode reads the parent's
 * offlineMode flag and calls toggleUI to switch the refresh, clear, force and stop buttons on or
 * off; when going offline it also calls ClearAll. toggleUI never sets the apply buttons to true;
 * it only turns them off. SetVisibleCore keeps the window hidden and out of the taskbar until
 * HasBeenShown is true, so that flag must be set before a show request can make the form visible.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SyreMex;
using SFCore;
using System.Security.Cryptography;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        private const uint OFFLINE_CLEAR_MIN = 1, OFFLINE_CLEAR_MAX = 100, OFFLINE_CLEAR_NUM = 0;
        /// <summary>
        /// Public so the owner can change it. While it is false, SetVisibleCore turns every request
        /// to show the form into a hide, so an early Show leaves the window invisible.
        /// </summary>
        public bool HasBeenShown = false;
        /// <summary>
        /// The owning form, stored by the constructor and never checked for null. setOfflineMode
        /// reads its offlineMode on each call, so a null parent there would throw a
        /// NullReferenceException.
        /// </summary>
        private frmPATRIoT parent;
        private frmNewBusyWait NewBusyWait;
        /// <summary>
        /// Container field of the standard WinForms designer pattern, used for components that are
        /// disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Root of the layout; each TabPage field below groups one area of the form's controls.
        /// </summary>
        private System.Windows.Forms.TabControl wellTabControl;
        private System.Windows.Forms.TabPage setTimePage;
        private System.Windows.Forms.TabPage pressureOverridesPage;
        /// <summary>
        /// The status group pairs caption labels prefixed lbl with the labels beside them, such as
        /// wellState and timeLeftInState. The shown members never write to these labels.
        /// </summary>
        private System.Windows.Forms.GroupBox wellStatusGroupBox;
        private System.Windows.Forms.Label timeLeftInState;
        private System.Windows.Forms.Label wellState;
        private System.Windows.Forms.Label lblTimeLeftInState;
        private System.Windows.Forms.Label lblWellState;
        private System.Windows.Forms.TabPage statsPage;
        private System.Windows.Forms.TabPage controlOptionsPage;
        private System.Windows.Forms.TabPage guageCalibrationPage;
        private System.Windows.Forms.GroupBox tubingClosedGroupBox;
        private System.Windows.Forms.Label lblTubingClosedTime;
        private System.Windows.Forms.Label lblTubingClosedIncreaseOnSlow;
        private System.Windows.Forms.Label lblTubingClosedDecreaseFast;
        private System.Windows.Forms.Label lblMaxTubingClosedTime;
        private System.Windows.Forms.Label lblMinTubingCLosedTime;
        private System.Windows.Forms.Label lblTubingClosedIncreaseOnNo;
        private System.Windows.Forms.GroupBox tubingOpenGroupBox;
        private System.Windows.Forms.Label lblTubingOpenSlowArrivalTime;
        private System.Windows.Forms.Label lblTubingOpenFastArrivalTime;
        private System.Windows.Forms.Label lblTubingOpenTime;
        private System.Windows.Forms.GroupBox afterflowGroupBox;
        private System.Windows.Forms.Label lblAfterflowIncreaseOnFast;
        private System.Windows.Forms.Label lblAFterflowMaxTime;
        private System.Windows.Forms.Label lblAfterflowMinTime;
        private System.Windows.Forms.Label lblAfterflowTime;
        private System.Windows.Forms.GroupBox recoveryGroupBox;
        private System.Windows.Forms.Label lblInitialRecoveryCount;
        private System.Windows.Forms.Label lblRecoveryTime;
        private System.Windows.Forms.GroupBox fastRunESDGroupBox;
        private System.Windows.Forms.Label lblFastRunESDMaxSafeCount;
        private System.Windows.Forms.Label lblFastRunESDShutdownMode;
        private System.Windows.Forms.Label lblFastRunESDSafeTime;
        /// <summary>
        /// btnRefreshWellTime is one of the buttons toggleUI enables or disables on every call. Its
        /// partner btnApplyWellTime is only ever disabled there.
        /// </summary>
        private System.Windows.Forms.Button btnRefreshWellTime;
        private System.Windows.Forms.Label lblAfterflowDecreaseOnSlow;
        private System.Windows.Forms.Panel fastRunESDPanel;
        /// <summary>
        /// protected internal lets derived classes and code in the same assembly read or set these
        /// radio buttons directly, unlike the private controls around them.
        /// </summary>
        protected internal System.Windows.Forms.RadioButton rbFastRunESDOpen;
        protected internal System.Windows.Forms.RadioButton rbFastRunESDClosed;
        /// <summary>
        /// Time settings use MaskedTextBox, whose Mask property can restrict the characters a user
        /// types. The pressure settings further down use plain TextBox with no such restriction on
        /// input.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox tbTubingClosedTime;
        private System.Windows.Forms.MaskedTextBox tbTubingClosedIncreaseNone;
        private System.Windows.Forms.MaskedTextBox tbTubingClosedIncreaseSlow;
        private System.Windows.Forms.MaskedTextBox tbTubingClosedDecreaseFast;
        private System.Windows.Forms.MaskedTextBox tbTubingClosedMaxTime;
        private System.Windows.Forms.MaskedTextBox tbTubingClosedMinTime;
        /// <summary>
        /// Only disabled by toggleUI when going offline. Going back online does not re-enable it
        /// through that method.
        /// </summary>
        private System.Windows.Forms.Button btnApplyWellTime;
        private System.Windows.Forms.MaskedTextBox tbTubingOpenSlowTime;
        private System.Windows.Forms.MaskedTextBox tbTubingOpenFastTime;
        private System.Windows.Forms.MaskedTextBox tbTubingOpenTime;
        private System.Windows.Forms.MaskedTextBox tbAfterflowDecreaseSlow;
        private System.Windows.Forms.MaskedTextBox tbAfterflowIncreaseFast;
        private System.Windows.Forms.MaskedTextBox tbAfterflowMaxTime;
        private System.Windows.Forms.MaskedTextBox tbAfterflowMinTime;
        private System.Windows.Forms.MaskedTextBox tbAfterflowTime;
        private System.Windows.Forms.MaskedTextBox tbRecoveryTime;
        private System.Windows.Forms.MaskedTextBox tbFastRunESDTime;
        private System.Windows.Forms.MaskedTextBox tbRecoveryInitialCount;
        private System.Windows.Forms.MaskedTextBox tbFastRunESDSafeCount;
        private System.Windows.Forms.Label closeOverride;
        private System.Windows.Forms.Label lblCloseOverride;
        private System.Windows.Forms.Label openOverride;
        private System.Windows.Forms.Label lblOpenOverride;
        private System.Windows.Forms.Label shutInOverride;
        private System.Windows.Forms.Label lblShutInOverride;
        /// <summary>
        /// Disabled and re-enabled by toggleUI together with btnForceOpen and btnForceClose, so
        /// none of the three can be clicked while the parent is offline.
        /// </summary>
        private System.Windows.Forms.Button btnStopWell;
        private System.Windows.Forms.GroupBox tubingPressureGroupBox;
        /// <summary>
        /// These are plain TextBox fields, so any code that reads them has to cope with empty or
        /// non-numeric text itself.
        /// </summary>
        private System.Windows.Forms.TextBox tbTPOpenIncreaseNone;
        private System.Windows.Forms.TextBox tbTPOpenIncreaseSlow;
        private System.Windows.Forms.TextBox tbTPOpenDecreaseFast;
        private System.Windows.Forms.TextBox tbTPOpenOverrideMax;
        private System.Windows.Forms.TextBox tbTPOpenOverrideMin;
        private System.Windows.Forms.TextBox tbTPOpenThreshold;
        private System.Windows.Forms.Label lblTPIncreaseHighTPOnNone;
        private System.Windows.Forms.Label lblIncreaseHighTPOnSlow;
        private System.Windows.Forms.Label lblDecreaseHighTPOnFast;
        private System.Windows.Forms.Label lblTPOpenOverrideMax;
        private System.Windows.Forms.Label lblTPOpenOverrideMin;
        private System.Windows.Forms.Label lblOpenTPThreshold;
        private System.Windows.Forms.TextBox tbTPCloseIncreaseNone;
        private System.Windows.Forms.TextBox tbTPCloseIncreaseSlow;
        private System.Windows.Forms.TextBox tbTPCloseDecreaseFast;
        private System.Windows.Forms.TextBox tbTPCloseOverrideMax;
        private System.Windows.Forms.TextBox tbTPCloseOverrideMin;
        private System.Windows.Forms.TextBox tbTPCloseThreshold;
        private System.Windows.Forms.Label lblTPIncreaseLowTPOnNone;
        private System.Windows.Forms.Label lblTPIncreaseLowTPOnSlow;
        private System.Windows.Forms.Label lblDecreaseLowTPOnFast;
        private System.Windows.Forms.Label lblTPCloseOverrideMax;
        private System.Windows.Forms.Label lblTPCloseOverrideMin;
        private System.Windows.Forms.Label lblCloseTPThreshold;
        private System.Windows.Forms.Label lblTPCloseAfterflowOnly;
        /// <summary>
        /// The afterflow-only choice for the tubing close override is a CheckBox, which gives a
        /// true or false value rather than a number.
        /// </summary>
        private System.Windows.Forms.CheckBox cbTPCloseAfterflowOnly;
        private System.Windows.Forms.TextBox tbTPShutInHighBound;
        private System.Windows.Forms.TextBox tbTPShutInLowBound;
        private System.Windows.Forms.Label lblTPShutInHighBound;
        private System.Windows.Forms.Label lblTPShutInLowThreshold;
        /// <summary>
        /// A refresh/apply pair for the pressure tab. The refresh button follows the enable value
        /// both ways, but the apply button is only switched off by toggleUI.
        /// </summary>
        private System.Windows.Forms.Button btnRefreshWellPressure;
        private System.Windows.Forms.Button btnApplyWellPressure;
        /// <summary>
        /// toggleUI enables and disables btnRefreshAll in the same way as the single-tab refresh
        /// buttons.
        /// </summary>
        private System.Windows.Forms.Button btnRefreshAll;
        /// <summary>
        /// Labels in this group, such as tubingPressure and casingPressure, show values next to
        /// their lbl captions. The shown members never set them.
        /// </summary>
        private System.Windows.Forms.GroupBox sensorValuesGroupBox;
        private System.Windows.Forms.Label linePressure;
        private System.Windows.Forms.Label lblLinePressure;
        private System.Windows.Forms.Label casingPressure;
        private System.Windows.Forms.Label tubingPressure;
        private System.Windows.Forms.Label lblCasingPressure;
        private System.Windows.Forms.Label lblTubingPressure;
        private System.Windows.Forms.Button btnRefreshPressureValues;
        private System.Windows.Forms.GroupBox casingPressureGroupBox;
        private System.Windows.Forms.TextBox tbCPShutIn;
        private System.Windows.Forms.Label lblShutInCP;
        private System.Windows.Forms.CheckBox cbCPCloseAfterflowOnly;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbCPCloseIncreaseNone;
        private System.Windows.Forms.TextBox tbCPCloseIncreaseSlow;
        private System.Windows.Forms.TextBox tbCPCloseDecreaseFast;
        private System.Windows.Forms.TextBox tbCPCloseThreshold;
        private System.Windows.Forms.Label lblIncreaseCPLowOnNone;
        private System.Windows.Forms.Label lblIncreaseCPLowOnSlow;
        private System.Windows.Forms.Label lblDecreaseCPLowOnFast;
        private System.Windows.Forms.Label lblCloseCPThreshold;
        private System.Windows.Forms.TextBox tbCPOpenIncreaseNone;
        private System.Windows.Forms.TextBox tbCPOpenIncreaseSlow;
        private System.Windows.Forms.TextBox tbCPOpenDecreaseFast;
        private System.Windows.Forms.TextBox tbCPOpenThreshold;
        private System.Windows.Forms.Label lblIncreaseCPHighNone;
        private System.Windows.Forms.Label lblIncreaseCPHighSlow;
        private System.Windows.Forms.Label lblDecreaseHighCPOnFast;
        private System.Windows.Forms.Label lblOpenCPThreshold;
        /// <summary>
        /// The load factor group mixes TextBox inputs with the loadFactor and lblLFactor labels, so
        /// it holds both settings and a displayed value.
        /// </summary>
        private System.Windows.Forms.GroupBox loadFactorGroupBox;
        private System.Windows.Forms.TextBox tbLFactorNone;
        private System.Windows.Forms.Label lblDecreaseLFactorOnNoArrival;
        private System.Windows.Forms.TextBox tbLFactorSlow;
        private System.Windows.Forms.TextBox tbLFactorFast;
        private System.Windows.Forms.TextBox tbLFactorClose;
        private System.Windows.Forms.TextBox tbLFactorOpen;
        private System.Windows.Forms.Label lblDecreaseLFactorOnSlow;
        private System.Windows.Forms.Label lblIncreaseLFactorFast;
        private System.Windows.Forms.Label lblLFactorCloseThreshold;
        private System.Windows.Forms.Label lblLFactorOpenThreshold;
        private System.Windows.Forms.Label loadFactor;
        private System.Windows.Forms.Label lblLFactor;
        private System.Windows.Forms.GroupBox linePressureGroupBox;
        private System.Windows.Forms.TextBox tbLPLow;
        private System.Windows.Forms.TextBox tbLPHigh;
        private System.Windows.Forms.Label lblLPDelay;
        private System.Windows.Forms.Label lblLPCloseLow;
        private System.Windows.Forms.Label lblLPCloseHigh;
        private System.Windows.Forms.Label lblLPAfterflowOnly;
        private System.Windows.Forms.CheckBox cbLPAfterflowOnly;
        /// <summary>
        /// Unlike the line pressure thresholds beside it, tbLPDelay is a MaskedTextBox, the same
        /// control type the time settings use.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox tbLPDelay;
        private System.Windows.Forms.GroupBox TPLPDiffGroupBox;
        private System.Windows.Forms.TextBox tbTPLPIncreaseNone;
        private System.Windows.Forms.TextBox tbTPLPIncreaseSlow;
        private System.Windows.Forms.TextBox tbTPLPDecreaseFast;
        private System.Windows.Forms.TextBox tbTPLPThreshold;
        private System.Windows.Forms.Label lblTPLPNoArrival;
        private System.Windows.Forms.Label lblTPLPSlow;
        private System.Windows.Forms.Label lblTPLPDecrease;
        private System.Windows.Forms.Label lblTPLPOpen;
        private System.Windows.Forms.Label TPLPPressure;
        private System.Windows.Forms.Label lblTPLPDifferentialPressure;
        /// <summary>
        /// Each arrival count label sits beside its caption. btnClearArrivalCounts, declared later,
        /// is among the buttons toggleUI switches with the offline state.
        /// </summary>
        private System.Windows.Forms.GroupBox arrivalCountsGroupBox;
        private System.Windows.Forms.Label arrivalCount;
        private System.Windows.Forms.Label lblArrivalCount;
        private System.Windows.Forms.Label noArrivalCount;
        private System.Windows.Forms.Label lblNoArrivalCount;
        private System.Windows.Forms.Label slowArrivalCount;
        private System.Windows.Forms.Label lblSlowArrivalCount;
        private System.Windows.Forms.Label fastArrivalCount;
        private System.Windows.Forms.Label goodArrivalCount;
        private System.Windows.Forms.Label lblFastArrivalCount;
        private System.Windows.Forms.Label lblGoodArrivalCount;
        /// <summary>
        /// btnRefreshStats is switched on and off by toggleUI along with the other refresh buttons.
        /// </summary>
        private System.Windows.Forms.Button btnRefreshStats;
        private System.Windows.Forms.GroupBox tubingStateGroupBox;
        private System.Windows.Forms.Label tubingClosedTime;
        private System.Windows.Forms.Label lblTotalTubingClosed;
        private System.Windows.Forms.Label tubingOpenTime;
        private System.Windows.Forms.Label lblTotalOpenTime;
        private System.Windows.Forms.Label tubingCyclesLast;
        private System.Windows.Forms.Label lblTubingCyclesLastPeriod;
        private System.Windows.Forms.Label tubingCyclesThis;
        private System.Windows.Forms.Label tubingTotalCycles;
        private System.Windows.Forms.Label lblTubingCyclesThisPeriod;
        private System.Windows.Forms.Label lblTotalTubingCycles;
        private System.Windows.Forms.TabPage multivariableSensorPage;
        /// <summary>
        /// The valve control group combines MaskedTextBox timings with TextBox targets and the
        /// valve type radio buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox valveControlGroupBox;
        private System.Windows.Forms.MaskedTextBox tbChokeWellDelay;
        private System.Windows.Forms.MaskedTextBox tbChokeStepTime;
        private System.Windows.Forms.MaskedTextBox tbChokeOpenTime;
        private System.Windows.Forms.MaskedTextBox tbChokeShutTime;
        private System.Windows.Forms.Label lblChokeWellDelay;
        /// <summary>
        /// A Panel around a pair of radio buttons. WinForms lets only one radio button per
        /// container be checked, so buttons placed together in a panel act as a single choice.
        /// </summary>
        private System.Windows.Forms.Panel valveTypePanel;
        protected internal System.Windows.Forms.RadioButton rbChoke;
        protected internal System.Windows.Forms.RadioButton rbValve;
        private System.Windows.Forms.Label lblChokeStepTime;
        private System.Windows.Forms.Label lblChokeOpenTime;
        private System.Windows.Forms.Label lblChokeShutTime;
        private System.Windows.Forms.Label lblValveType;
        private System.Windows.Forms.TextBox tbChokeTargetHigh;
        private System.Windows.Forms.TextBox tbChokeTargetLow;
        private System.Windows.Forms.Label lblTargetHigh;
        private System.Windows.Forms.Label lblChokeTargetLow;
        private System.Windows.Forms.Button btnRefreshControlOptions;
        private System.Windows.Forms.Button btnApplyControlOptions;
        /// <summary>
        /// Each gauge group (tubing, casing, line) has the same shape: four TextBox scale and
        /// sensor values, a type panel with two radio buttons, and captions.
        /// </summary>
        private System.Windows.Forms.GroupBox gaugeConfigTubingGroupBox;
        private System.Windows.Forms.Label lblTubingScaleHigh;
        private System.Windows.Forms.Panel tubingTypePanel;
        protected internal System.Windows.Forms.RadioButton rbTubingMicroamps;
        protected internal System.Windows.Forms.RadioButton rbTubingMillivolts;
        private System.Windows.Forms.Label lblTubingScaleLow;
        private System.Windows.Forms.Label lblTubingSensorHigh;
        private System.Windows.Forms.Label lblTubingSensorLow;
        private System.Windows.Forms.Label lblTubingType;
        private System.Windows.Forms.TextBox tbTubingScaleHigh;
        private System.Windows.Forms.TextBox tbTubingScaleLow;
        private System.Windows.Forms.TextBox tbTubingSensorHigh;
        private System.Windows.Forms.TextBox tbTubingSensorLow;
        private System.Windows.Forms.GroupBox gaugeConfigCasingGroupBox;
        private System.Windows.Forms.TextBox tbCasingScaleHigh;
        private System.Windows.Forms.TextBox tbCasingScaleLow;
        private System.Windows.Forms.TextBox tbCasingSensorHigh;
        private System.Windows.Forms.TextBox tbCasingSensorLow;
        private System.Windows.Forms.Label lblCasingScaleHigh;
        private System.Windows.Forms.Panel casingTypePanel;
        protected internal System.Windows.Forms.RadioButton rbCasingMicroamps;
        protected internal System.Windows.Forms.RadioButton rbCasingMillivolts;
        private System.Windows.Forms.Label lblCasingScaleLow;
        private System.Windows.Forms.Label lblCasingSensorHigh;
        private System.Windows.Forms.Label lblCasingSensorLow;
        private System.Windows.Forms.Label lblCasingType;
        private System.Windows.Forms.GroupBox gaugeConfigLineGroupBox;
        private System.Windows.Forms.TextBox tbLineScaleHigh;
        private System.Windows.Forms.TextBox tbLineScaleLow;
        private System.Windows.Forms.TextBox tbLineSensorHigh;
        private System.Windows.Forms.TextBox tbLineSensorLow;
        private System.Windows.Forms.Label lblLineScaleHigh;
        private System.Windows.Forms.Panel lineTypePanel;
        protected internal System.Windows.Forms.RadioButton rbLineMicroamps;
        protected internal System.Windows.Forms.RadioButton rbLineMillivolts;
        private System.Windows.Forms.Label lblLineScaleLow;
        private System.Windows.Forms.Label lblLineSensorHigh;
        private System.Windows.Forms.Label lblLineSensorLow;
        private System.Windows.Forms.Label lblLineType;
        /// <summary>
        /// The gauge calibration refresh button is toggled both ways. btnApplyGaugeCalibration is
        /// only switched off, in the offline branch of toggleUI.
        /// </summary>
        private System.Windows.Forms.Button btnRefreshGauageCalibration;
        private System.Windows.Forms.Button btnApplyGaugeCalibration;
        private System.Windows.Forms.MaskedTextBox tbChokeFlowDelay;
        private System.Windows.Forms.Label lblChokeFlowDelay;
        private System.Windows.Forms.GroupBox sensorSelectGroupBox;
        private System.Windows.Forms.Label lblMultiVarSensorSelect;
        /// <summary>
        /// A ComboBox for sensor selection on the multivariable tab. Its items and selection
        /// handling are not set in the shown members.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSensorSelect;
        private System.Windows.Forms.Button btnRefreshMultivar;
        /// <summary>
        /// btnApplyMultivar is the only apply button that toggleUI sets on every call, so it is
        /// re-enabled when the form goes back online while the other apply buttons stay as they
        /// were.
        /// </summary>
        private System.Windows.Forms.Button btnApplyMultivar;
        private System.Windows.Forms.Label multivariableSensorFlow;
        private System.Windows.Forms.Label lblMultivariableSensorValue;
        private System.Windows.Forms.Label multivariableSensorDP;
        private System.Windows.Forms.Label lblMultivariableSensorDP;
        private System.Windows.Forms.GroupBox flowRateOverrideGroupBox;
        private System.Windows.Forms.MaskedTextBox tbFlowDelay;
        private System.Windows.Forms.TextBox tbFlowCloseThreshold;
        private System.Windows.Forms.Label lblFlowDelay;
        private System.Windows.Forms.Label lblFlowClose;
        private System.Windows.Forms.GroupBox differentialPressureIverrudeGroupBox;
        private System.Windows.Forms.MaskedTextBox tbDPDelay;
        private System.Windows.Forms.CheckBox cbDPAfterflowOnly;
        private System.Windows.Forms.TextBox tbDPCloseThreshold;
        private System.Windows.Forms.Label lblDPDecreaseFast;
        private System.Windows.Forms.Label lblDPDelay;
        private System.Windows.Forms.Label lblDPCloseThreshold;
        private System.Windows.Forms.Label lblDPAfterflowOnly;
        private System.Windows.Forms.TextBox tbDPDecreaseFast;
        private System.Windows.Forms.TextBox tbDPIncreaseNone;
        private System.Windows.Forms.Label lblDPIncreaseNone;
        private System.Windows.Forms.TextBox tbDPIncreaseSlow;
        private System.Windows.Forms.Label lblDIncreaseSlow;
        /// <summary>
        /// Enable/disable settings in this tab are shown as pairs of protected internal radio
        /// buttons, one per state.
        /// </summary>
        private System.Windows.Forms.GroupBox overridesEnableGroupBox;
        protected internal System.Windows.Forms.RadioButton rbOverridesDisabled;
        protected internal System.Windows.Forms.RadioButton rbOverridesEnabled;
        private System.Windows.Forms.GroupBox arrivalAdjustmentsGroupBox;
        protected internal System.Windows.Forms.RadioButton rbArrivalAdjustmentsEnabled;
        protected internal System.Windows.Forms.RadioButton rbArrivalAdjustmentsDisabled;
        private System.Windows.Forms.GroupBox afterflowOnSlowArrivalGroupBox;
        protected internal System.Windows.Forms.RadioButton rbAfterflowOnSlowArrivalEnabled;
        protected internal System.Windows.Forms.RadioButton rbAfterflowOnSlowArrivalDisabled;
        private System.Windows.Forms.Button btnForceOpen;
        private System.Windows.Forms.Button btnForceClose;
        /// <summary>
        /// ListView fields each come with ColumnHeader fields; these history lists are not filled
        /// by the shown members.
        /// </summary>
        private System.Windows.Forms.ListView overrideListView;
        private System.Windows.Forms.ColumnHeader overrideOverrideHeader;
        private System.Windows.Forms.ColumnHeader dateOverrideHeader;
        private System.Windows.Forms.Label lblChokeAfterflowAdjustment;
        private System.Windows.Forms.CheckBox cbChokeAfterflowAdjustment;
        private System.Windows.Forms.MaskedTextBox tbChokeStartTime;
        private System.Windows.Forms.Label lblChokeStartTime;
        private System.Windows.Forms.GroupBox arrivalSensorGroupBox;
        protected internal System.Windows.Forms.RadioButton rbArrivalSensorEnable;
        protected internal System.Windows.Forms.RadioButton rbArrivalSensorDisable;
        private System.Windows.Forms.GroupBox wellEnabledGroupBox;
        protected internal System.Windows.Forms.RadioButton rbWellEnabled;
        protected internal System.Windows.Forms.RadioButton rbWellDisabled;
        /// <summary>
        /// btnSetToDefaults is switched on and off with the offline state by toggleUI, like the
        /// refresh buttons.
        /// </summary>
        private System.Windows.Forms.Button btnSetToDefaults;
        private System.Windows.Forms.GroupBox overrideHistoryGroupBox;
        private System.Windows.Forms.Panel valveNormalStatePanel;
        protected internal System.Windows.Forms.RadioButton rbValveNormallyClosed;
        protected internal System.Windows.Forms.RadioButton rbValveNormallyOpened;
        private System.Windows.Forms.Label lblValveNormalState;
        /// <summary>
        /// The polling interval is a plain TextBox, so it accepts any text.
        /// </summary>
        private System.Windows.Forms.GroupBox pollingIntervalGroupBox;
        private System.Windows.Forms.TextBox tbPollingInterval;
        private System.Windows.Forms.GroupBox runsGroupBox;
        private System.Windows.Forms.ListView runsListView;
        private System.Windows.Forms.ColumnHeader runTimeRunsHeader;
        private System.Windows.Forms.ColumnHeader runDateRunsHeader;
        private System.Windows.Forms.Label averageRun;
        private System.Windows.Forms.Label lblAverageRun;
        /// <summary>
        /// All four Clear buttons are in the unconditional part of toggleUI, so they are disabled
        /// offline and enabled again online.
        /// </summary>
        private System.Windows.Forms.Button btnClearTubing;
        private System.Windows.Forms.Button btnClearArrivalCounts;
        private System.Windows.Forms.Button btnClearRuns;
        private System.Windows.Forms.Button btnClearOverrideHistory;
        private System.Windows.Forms.Panel adjustChokeOnPanel;
        protected internal System.Windows.Forms.RadioButton rbAdjustChokeOnFlow;
        private System.Windows.Forms.Label lblChokeAdjustOn;
        /// <summary>
        /// Unlike its partner rbAdjustChokeOnFlow, this radio button is private, so code outside
        /// the class cannot reach it.
        /// </summary>
        private System.Windows.Forms.RadioButton rbAdjustChokeOnDP;
        /// <summary>
        /// Unit labels that sit beside each gauge's sensor high and low boxes. The shown members
        /// never change their text.
        /// </summary>
        private System.Windows.Forms.Label tubingSensorHighUnit;
        private System.Windows.Forms.Label tubingSensorLowUnit;
        private System.Windows.Forms.Label casingSensorHighUnit;
        private System.Windows.Forms.Label casingSensorLowUnit;
        private System.Windows.Forms.Label lineSensorHighUnit;
        private System.Windows.Forms.Label lineSensorLowUnit;

        /// <summary>
        /// InitializeComponent runs first so every control field exists before anything touches it.
        /// The parent reference is stored afterwards, and setOfflineMode must not run before the
        /// constructor finishes.
        /// </summary>
        public frmPATRIoT_WellControl(frmPATRIoT parent)
        {
            InitializeComponent();
            this.parent = parent;
        }
        /// <summary>
        /// Reads parent.offlineMode twice: first inverted to set button states, then to decide
        /// whether to call ClearAll. For example, with offlineMode true, toggleUI(false) disables
        /// every listed button, including all the apply buttons, and then ClearAll runs. With
        /// offlineMode false, toggleUI(true) re-enables the refresh, clear, force, stop and
        /// multivariable buttons, and nothing is cleared.
        /// </summary>
        public void setOfflineMode()
        {
            toggleUI(!parent.offlineMode);
            if (parent.offlineMode)
            {
                // Runs only on the offline path, and after toggleUI(false), so the buttons are
                // already disabled when ClearAll is called.
                ClearAll();
            }
        }
        /// <summary>
        /// Sets Enabled on each listed button to the same value. The lines before the if run on
        /// every call, so those buttons follow enable in both directions.
        /// </summary>
        private void toggleUI(bool enable)
        {
            btnForceClose.Enabled = enable;
            btnForceOpen.Enabled = enable;
            btnStopWell.Enabled = enable;
            btnRefreshPressureValues.Enabled = enable;
            btnRefreshAll.Enabled = enable;
            btnSetToDefaults.Enabled = enable;
            btnRefreshWellTime.Enabled = enable;
            btnRefreshWellPressure.Enabled = enable;
            btnRefreshStats.Enabled = enable;
            btnClearArrivalCounts.Enabled = enable;
            btnClearTubing.Enabled = enable;
            btnClearRuns.Enabled = enable;
            btnClearOverrideHistory.Enabled = enable;
            btnRefreshControlOptions.Enabled = enable;
            btnRefreshGauageCalibration.Enabled = enable;
            btnRefreshMultivar.Enabled = enable;
            // This apply button sits outside the if below, so it is enabled again whenever enable
            // is true, unlike the other apply buttons.
            btnApplyMultivar.Enabled = enable;
            if (!enable) //the buttons below put stuff to the cabinet, so if going to off-line they need to be disabled
            {
                // Inside this block enable is always false. With enable true the block is skipped
                // and the apply buttons keep their state. For example, after going offline and
                // then online, btnApplyWellTime stays disabled while btnApplyMultivar becomes
                // enabled.
                btnApplyWellPressure.Enabled = enable;
                btnApplyWellTime.Enabled = enable;
                btnApplyWellPressure.Enabled = enable;
                btnApplyControlOptions.Enabled = enable;
                btnApplyGaugeCalibration.Enabled = enable;
            }
        }
        /// <summary>
        /// Overrides the WinForms hook that every visibility change passes through, including Show,
        /// setting Visible to true, and showing a form with Application.Run.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // Until HasBeenShown is true, any requested value is replaced with false, so the form
            // can be created and set up without appearing.
            if (!HasBeenShown)
            {
                value = false;
                // Also removes the taskbar entry while the form is held hidden. This method never
                // sets ShowInTaskbar back to true.
                ShowInTaskbar = false;
                // base.SetVisibleCore is still called, with false, so the framework records the
                // hidden state rather than the request being dropped.
                base.SetVisibleCore(value);
            }
            else
            {
                // Once HasBeenShown is true the requested value passes through unchanged, so both
                // Show and Hide behave normally from then on.
                base.SetVisibleCore(value);
            }
        }
    }
}
