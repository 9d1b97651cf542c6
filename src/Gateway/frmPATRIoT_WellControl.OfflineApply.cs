/*
 * Copies well control settings from a tree node collection into this form's text boxes, check
 * boxes, radio buttons and sensor list. Each setting is fetched by key through the parent's
 * GetSelectedTreeNodeSetting, and a control is touched only when its lookup succeeds. A missing
 * key leaves its control as it was, so a partial set of settings merges into what the form already
 * shows. Durations and counts are parsed as unsigned integers and formatted by DurationToMasked or
 * CountToMasked, flags are parsed as booleans, and pressure, factor, target and scaling values are
 * copied as raw text. Because it writes Windows Forms controls, it has to run on the thread that
 * created them.
 */
using System;
using System.Windows.Forms;

namespace SyreMex.Gateway
{
	public partial class frmPATRIoT_WellControl : Form
	{
		/// <summary>
		/// Works through a fixed list of keys, group by group, and no step depends on an earlier
		/// one, so keys can be reordered or added without affecting the others. The nodes
		/// collection is passed unchanged to every lookup and is never read directly here. If the
		/// same key were listed twice, the later lookup would simply overwrite the earlier one in
		/// its control.
		/// </summary>
		public void ApplyWellSettingsOffline(TreeNodeCollection nodes)
		{
			// One buffer serves every lookup. Each call overwrites it through its out parameter,
			// and each branch reads it only after its own lookup returned true, so a value from
			// one key never reaches another key's control.
			string settingValue;

			// Fast Run ESD
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosedTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingClosedTime.Text = DurationToMasked(duration);
			// For durations, UInt32.TryParse accepts only whole numbers from 0 to 4294967295. A
			// negative, fractional, empty or overflowing value is skipped and the text box keeps
			// its previous text. For example, "90" parses to 90, and DurationToMasked turns that
			// into the box's text.
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosedMinTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingClosedMinTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosedMaxTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingClosedMaxTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosedTimeDecreaseFast", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingClosedDecreaseFast.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosedTimeIncreaseSlow", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingClosedIncreaseSlow.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosedTimeIncreaseNone", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingClosedIncreaseNone.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingOpenTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenFastTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingOpenFastTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenSlowTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbTubingOpenSlowTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "AfterflowTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbAfterflowTime.Text = DurationToMasked(duration);
			// Each key string is passed to the lookup exactly as written here. Changing a key's
			// spelling or letter case changes which stored setting is read, so keys must be edited
			// together with the names the settings are stored under.
			if (parent.GetSelectedTreeNodeSetting(nodes, "AFterflowMinTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbAfterflowMinTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "AfterflowMaxTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbAfterflowMaxTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "AfteflowTimeIncreaseFast", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbAfterflowIncreaseFast.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "AfterflowTimeDecreaseSlow", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbAfterflowDecreaseSlow.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "RecoveryTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbRecoveryTime.Text = DurationToMasked(duration);
			// The recovery and safe counts use the same unsigned parse, but their text comes from
			// CountToMasked rather than the duration formatter.
			if (parent.GetSelectedTreeNodeSetting(nodes, "RecoveryInitialCount", out settingValue))
				if (UInt32.TryParse(settingValue, out uint count))
					tbRecoveryInitialCount.Text = CountToMasked(count);
			if (parent.GetSelectedTreeNodeSetting(nodes, "FastRunESDSafeTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbFastRunESDTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "FastRunESDShutdownMode", out settingValue))
				if (Boolean.TryParse(settingValue, out bool shutdownClosed))
				{
					// Both buttons of the pair are assigned, the second always the inverse of the
					// first, so exactly one ends up checked whether or not they share a container.
					// True selects Closed. Boolean.TryParse accepts "True" or "False" in any
					// letter case and ignores surrounding white space. Any other value leaves both
					// buttons as they were.
					rbFastRunESDClosed.Checked = shutdownClosed;
					rbFastRunESDOpen.Checked = !shutdownClosed;
				}
			if (parent.GetSelectedTreeNodeSetting(nodes, "FastRunESDMaxSafeCount", out settingValue))
				if (UInt32.TryParse(settingValue, out uint count))
					tbFastRunESDSafeCount.Text = CountToMasked(count);

			// Tubing
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenPres", out settingValue))
				tbTPOpenThreshold.Text = settingValue;
			// Pressure thresholds and overrides are copied verbatim, with no parsing. Any text,
			// including an empty or non-numeric string, lands in the box, and no range check is
			// made here.
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenPresMin", out settingValue))
				tbTPOpenOverrideMin.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenPresMax", out settingValue))
				tbTPOpenOverrideMax.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenPresDecreaseFast", out settingValue))
				tbTPOpenDecreaseFast.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenPresIncreaseSlow", out settingValue))
				tbTPOpenIncreaseSlow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingOpenPresIncreaseNone", out settingValue))
				tbTPOpenIncreaseNone.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosePres", out settingValue))
				tbTPCloseThreshold.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosePresAfterflowOnly", out settingValue))
			{
				// CheckState is set only to Checked or Unchecked, never Indeterminate. A value
				// that does not parse leaves the box in whatever state it already held.
				if (Boolean.TryParse(settingValue, out bool afterflowOnly))
					cbTPCloseAfterflowOnly.CheckState = (afterflowOnly ? CheckState.Checked : CheckState.Unchecked);
			}
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosePresMin", out settingValue))
				tbTPCloseOverrideMin.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosePresMax", out settingValue))
				tbTPCloseOverrideMax.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosePresDecreaseFast", out settingValue))
				tbTPCloseDecreaseFast.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosePresIncreaseSlow", out settingValue))
				tbTPCloseIncreaseSlow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingClosePresIncreaseNone", out settingValue))
				tbTPCloseIncreaseNone.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingShutInLow", out settingValue))
				tbTPShutInLowBound.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingShutInHigh", out settingValue))
				tbTPShutInHighBound.Text = settingValue;

			// Casing
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingOpenPres", out settingValue))
				tbCPOpenThreshold.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingOpenPresDecreaseFast", out settingValue))
				tbCPOpenDecreaseFast.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingOpenPresIncreaseSlow", out settingValue))
				tbCPOpenIncreaseSlow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingOpenPresIncreaseNone", out settingValue))
				tbCPOpenIncreaseNone.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingClosePres", out settingValue))
				tbCPCloseThreshold.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingClosePresAfterflowOnly", out settingValue))
			{
				if (Boolean.TryParse(settingValue, out bool afterflowOnly))
					cbCPCloseAfterflowOnly.CheckState = (afterflowOnly ? CheckState.Checked : CheckState.Unchecked);
			}
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingClosePresDecreaseFast", out settingValue))
				tbCPCloseDecreaseFast.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingClosePresIncreaseSlow", out settingValue))
				tbCPCloseIncreaseSlow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingClosePresIncreaseNone", out settingValue))
				tbCPCloseIncreaseNone.Text = settingValue;
			// For casing, only the low shut-in key is read, and its value fills the single shut-in
			// box.
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingShutInLow", out settingValue))
				tbCPShutIn.Text = settingValue;

			// Line Pressure
			if (parent.GetSelectedTreeNodeSetting(nodes, "LinePresAfterflowOnly", out settingValue))
			{
				if (Boolean.TryParse(settingValue, out bool afterflowOnly))
					cbLPAfterflowOnly.CheckState = (afterflowOnly ? CheckState.Checked : CheckState.Unchecked);
			}
			if (parent.GetSelectedTreeNodeSetting(nodes, "LinePresHigh", out settingValue))
				tbLPHigh.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "LinePresLow", out settingValue))
				tbLPLow.Text = settingValue;
			// The line delay is this group's only timing value, parsed and formatted like the Fast
			// Run ESD durations. The high and low limits beside it stay raw text.
			if (parent.GetSelectedTreeNodeSetting(nodes, "LinePresDelay", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbLPDelay.Text = DurationToMasked(duration);
			// L-factor values are copied as raw text, like the pressures.
			if (parent.GetSelectedTreeNodeSetting(nodes, "LFactorOpen", out settingValue))
				tbLFactorOpen.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "LFactorClose", out settingValue))
				tbLFactorClose.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "LFactorIncreaseFast", out settingValue))
				tbLFactorFast.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "LFactorDecreaseSlow", out settingValue))
				tbLFactorSlow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "LFactorDecreaseNone", out settingValue))
				tbLFactorNone.Text = settingValue;

			// Tubing to Line
			if (parent.GetSelectedTreeNodeSetting(nodes, "TPLPOpen", out settingValue))
				tbTPLPThreshold.Text = settingValue;
			// The tubing-to-line ratios are copied unparsed, the same way as the other thresholds.
			if (parent.GetSelectedTreeNodeSetting(nodes, "TPLPDecreaseFast", out settingValue))
				tbTPLPDecreaseFast.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TPLPIncreaseSlow", out settingValue))
				tbTPLPIncreaseSlow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TPLPIncreaseNone", out settingValue))
				tbTPLPIncreaseNone.Text = settingValue;

			// Valve / Choke
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveType", out settingValue))
				if (Boolean.TryParse(settingValue, out bool valveType))
				{
					// A flag of true selects the choke and false selects the valve. A value that
					// does not parse leaves both buttons unchanged.
					rbChoke.Checked = valveType;
					rbValve.Checked = !valveType;
				}
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveNormalState", out settingValue))
			{
				// Unlike the boolean flags, this setting is compared as text. Only an exact,
				// case-sensitive match with "Open" selects normally opened. Every other value,
				// including "open", an empty string or null, selects normally closed, so this pair
				// is always written once the key is found.
				bool valveNormallyOpened = settingValue == "Open";
				rbValveNormallyOpened.Checked = valveNormallyOpened;
				rbValveNormallyClosed.Checked = !valveNormallyOpened;
			}
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveShutTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbChokeShutTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveOpenTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbChokeOpenTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveAfterflowAdjustments", out settingValue))
				if (Boolean.TryParse(settingValue, out bool afterflowAdjustment))
					cbChokeAfterflowAdjustment.CheckState = (afterflowAdjustment ? CheckState.Checked : CheckState.Unchecked);
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveAdjustOn", out settingValue))
			{
				// The same text rule applies here. Only exactly "Flow" checks the adjust-on-flow
				// button, and any other found value checks rbAdjustChokeOnDP.
				bool adjustOnFlow = settingValue == "Flow";
				rbAdjustChokeOnFlow.Checked = adjustOnFlow;
				rbAdjustChokeOnDP.Checked = !adjustOnFlow;
			}
			// The choke step, start, well and flow delays are durations, each skipped on a failed
			// unsigned parse.
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveStepTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbChokeStepTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveStartTime", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbChokeStartTime.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveWellDelay", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbChokeWellDelay.Text = DurationToMasked(duration);
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveFlowDelay", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbChokeFlowDelay.Text = DurationToMasked(duration);
			// The choke targets are raw text, so the low and high values are not compared with
			// each other here.
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveTargetLow", out settingValue))
				tbChokeTargetLow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "ValveTargetHigh", out settingValue))
				tbChokeTargetHigh.Text = settingValue;

			// Well Control
			if (parent.GetSelectedTreeNodeSetting(nodes, "ControlOverrides", out settingValue))
				if (Boolean.TryParse(settingValue, out bool enableOverrides))
				{
					// Each well control flag fills an Enabled/Disabled pair. True checks Enabled,
					// false checks Disabled, and unparsable text leaves the pair untouched.
					rbOverridesEnabled.Checked = enableOverrides;
					rbOverridesDisabled.Checked = !enableOverrides;
				}
			if (parent.GetSelectedTreeNodeSetting(nodes, "ControlArrivalAdjustments", out settingValue))
				if (Boolean.TryParse(settingValue, out bool enableArrivalAdjustments))
				{
					rbArrivalAdjustmentsEnabled.Checked = enableArrivalAdjustments;
					rbArrivalAdjustmentsDisabled.Checked = !enableArrivalAdjustments;
				}
			if (parent.GetSelectedTreeNodeSetting(nodes, "ControlAfterflowOnSlow", out settingValue))
				if (Boolean.TryParse(settingValue, out bool afterflowOnSlow))
				{
					rbAfterflowOnSlowArrivalEnabled.Checked = afterflowOnSlow;
					rbAfterflowOnSlowArrivalDisabled.Checked = !afterflowOnSlow;
				}
			if (parent.GetSelectedTreeNodeSetting(nodes, "ControlArrivalSensor", out settingValue))
				if (Boolean.TryParse(settingValue, out bool enableArrivalSensor))
				{
					rbArrivalSensorEnable.Checked = enableArrivalSensor;
					rbArrivalSensorDisable.Checked = !enableArrivalSensor;
				}
			if (parent.GetSelectedTreeNodeSetting(nodes, "ControlWell", out settingValue))
				if (Boolean.TryParse(settingValue, out bool enableWell))
				{
					rbWellEnabled.Checked = enableWell;
					rbWellDisabled.Checked = !enableWell;
				}
			// The polling interval is copied as raw text and is not passed through
			// DurationToMasked, unlike the other timing values.
			if (parent.GetSelectedTreeNodeSetting(nodes, "PollingInterval", out settingValue))
				tbPollingInterval.Text = settingValue;

			// Tubing AIN
			SFCore.Well.AIN_Type tubingType = default(SFCore.Well.AIN_Type);
			// The type variable starts at default because a ref argument must be definitely
			// assigned before the call. If TryParse fails, neither radio button changes.
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingAINType", out settingValue))
				if (SFCore.Well.AIN_Type.TryParse(settingValue, ref tubingType))
				{
					// The parsed value is compared by reference with each known value, and each
					// button's Checked comes from its own comparison. A parsed value that matches
					// neither known value therefore leaves both buttons unchecked.
					rbTubingMillivolts.Checked = ReferenceEquals(tubingType, SFCore.Well.AIN_Type.MILLIVOLTS);
					rbTubingMicroamps.Checked = ReferenceEquals(tubingType, SFCore.Well.AIN_Type.MICROAMPS);
				}
			// The sensor and scale bounds are raw text, and nothing here checks that the minimum
			// is below the maximum.
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingAINSensorMin", out settingValue))
				tbTubingSensorLow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingAINSensorMax", out settingValue))
				tbTubingSensorHigh.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingAINScaleMin", out settingValue))
				tbTubingScaleLow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "TubingAINScaleMax", out settingValue))
				tbTubingScaleHigh.Text = settingValue;

			// Casing AIN
			SFCore.Well.AIN_Type casingType = default(SFCore.Well.AIN_Type);
			// The casing inputs repeat the tubing pattern with their own variable, so a failed
			// parse here cannot reuse the tubing result.
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingAINType", out settingValue))
				if (SFCore.Well.AIN_Type.TryParse(settingValue, ref casingType))
				{
					rbCasingMillivolts.Checked = ReferenceEquals(casingType, SFCore.Well.AIN_Type.MILLIVOLTS);
					rbCasingMicroamps.Checked = ReferenceEquals(casingType, SFCore.Well.AIN_Type.MICROAMPS);
				}
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingAINSensorMin", out settingValue))
				tbCasingSensorLow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingAINSensorMax", out settingValue))
				tbCasingSensorHigh.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingAINScaleMin", out settingValue))
				tbCasingScaleLow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "CasingAInScaleMax", out settingValue))
				tbCasingScaleHigh.Text = settingValue;

			// Line AIN
			SFCore.Well.AIN_Type lineType = default(SFCore.Well.AIN_Type);
			// The line inputs follow the same pattern again, with their own default-initialised
			// variable.
			if (parent.GetSelectedTreeNodeSetting(nodes, "LineAINType", out settingValue))
				if (SFCore.Well.AIN_Type.TryParse(settingValue, ref lineType))
				{
					rbLineMillivolts.Checked = ReferenceEquals(lineType, SFCore.Well.AIN_Type.MILLIVOLTS);
					rbLineMicroamps.Checked = ReferenceEquals(lineType, SFCore.Well.AIN_Type.MICROAMPS);
				}
			if (parent.GetSelectedTreeNodeSetting(nodes, "LineAINSensorMin", out settingValue))
				tbLineSensorLow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "LineAINSensorMax", out settingValue))
				tbLineSensorHigh.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "LineAINScaleMin", out settingValue))
				tbLineScaleLow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "LineAINScaleMax", out settingValue))
				tbLineScaleHigh.Text = settingValue;

			// AGA
			if (parent.GetSelectedTreeNodeSetting(nodes, "AGASensor", out settingValue))
				if (UInt32.TryParse(settingValue, out uint sensorNum) && (sensorNum > 0))
					cbSensorSelect.SelectedIndex = (int)sensorNum - 1;
			// The sensor lookup just above maps a 1-based stored number to the 0-based
			// SelectedIndex, so "3" selects the third entry at index 2. Zero fails the guard and
			// leaves the selection alone. A number past the end of the list makes ComboBox throw
			// ArgumentOutOfRangeException.
			if (parent.GetSelectedTreeNodeSetting(nodes, "FlowRateClose", out settingValue))
				tbFlowCloseThreshold.Text = settingValue;
			// The flow delay is a duration. It is skipped on a failed parse, so the box keeps its
			// earlier text.
			if (parent.GetSelectedTreeNodeSetting(nodes, "FlowRateDelay", out settingValue))
				if (UInt32.TryParse(settingValue, out uint duration))
					tbFlowDelay.Text = DurationToMasked(duration);
			// As with the other afterflow-only boxes, only Checked or Unchecked is ever set.
			if (parent.GetSelectedTreeNodeSetting(nodes, "DPAfterflowOnly", out settingValue))
				if (Boolean.TryParse(settingValue, out bool afterflowOnly))
					cbDPAfterflowOnly.CheckState = (afterflowOnly ? CheckState.Checked : CheckState.Unchecked);
			// The differential pressure close threshold and its adjustments are copied as raw
			// text. They are the last group, and nothing runs after them.
			if (parent.GetSelectedTreeNodeSetting(nodes, "DPClose", out settingValue))
				tbDPCloseThreshold.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "DPDecreaseFast", out settingValue))
				tbDPDecreaseFast.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "DPIncreaseSlow", out settingValue))
				tbDPIncreaseSlow.Text = settingValue;
			if (parent.GetSelectedTreeNodeSetting(nodes, "DPIncreaseNone", out settingValue))
				tbDPIncreaseNone.Text = settingValue;
		}
	}
}
