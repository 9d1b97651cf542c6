/*
 * Turns the well-settings form into a tree of checked child nodes for offline saving, and disposes
 * the form's designer components. saveWellSettingsOffline reads the controls directly and never
 * the stored well values. It appends one child per setting under the node it is given, labelled
 * with template text from XMLSettingsTree.Well followed by the value. Durations and counts are
 * always written after conversion. Free-text pressure, factor and sensor boxes are written only
 * when non-blank, while radio pairs, tri-state check boxes and the sensor list are written only
 * when a choice is set. The red and yellow colors set by the pressure handlers play no part here,
 * so a value shown as invalid is still saved as typed.
 */
using System;
using System.Windows.Forms;
using SFCore;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes one child node per well setting under wellNode, in the order below, so the tree
        /// shows the settings in this order. Each child is keyed by the setting name and labelled
        /// with the matching template label from XMLSettingsTree.Well followed by the value. Each
        /// child is checked so it counts as a selected entry. The same key string is used for the
        /// child name and for the template lookup, so both must stay identical to the template
        /// keys.
        /// </summary>
        public void saveWellSettingsOffline(TreeNode wellNode)
        {
            // Duration fields are always written, whatever the box holds. Their text comes from
            // MaskedToDuration rather than from the raw masked input.
            wellNode.Nodes.Add("TubingClosedTime", XMLSettingsTree.Well["TubingClosedTime"].Text + MaskedToDuration(tbTubingClosedTime.Text).ToString()).Checked = true;
            // The method never clears wellNode before adding, so it expects a fresh node. A second
            // call on the same node adds a second child under every key.
            wellNode.Nodes.Add("TubingClosedMinTime", XMLSettingsTree.Well["TubingClosedMinTime"].Text + MaskedToDuration(tbTubingClosedMinTime.Text).ToString()).Checked = true;
            // The label's Text and the value are joined directly, with no separator added here, so
            // any separator has to be part of the template text itself.
            wellNode.Nodes.Add("TubingClosedMaxTime", XMLSettingsTree.Well["TubingClosedMaxTime"].Text + MaskedToDuration(tbTubingClosedMaxTime.Text).ToString()).Checked = true;

            // The stored key comes from the string literal, not from the control. Here
            // tbTubingClosedDecreaseFast is saved as TubingClosedTimeDecreaseFast, so renaming a
            // control leaves the stored name unchanged.
            wellNode.Nodes.Add("TubingClosedTimeDecreaseFast", XMLSettingsTree.Well["TubingClosedTimeDecreaseFast"].Text + MaskedToDuration(tbTubingClosedDecreaseFast.Text).ToString()).Checked = true;
            // The template entry's Text is read with no null check, so each line relies on
            // XMLSettingsTree.Well holding an entry under exactly this key.
            wellNode.Nodes.Add("TubingClosedTimeIncreaseSlow", XMLSettingsTree.Well["TubingClosedTimeIncreaseSlow"].Text + MaskedToDuration(tbTubingClosedIncreaseSlow.Text).ToString()).Checked = true;
            wellNode.Nodes.Add("TubingClosedTimeIncreaseNone", XMLSettingsTree.Well["TubingClosedTimeIncreaseNone"].Text + MaskedToDuration(tbTubingClosedIncreaseNone.Text).ToString()).Checked = true;

            // The open-time group has no min or max entries, only the base time and its fast and
            // slow variants.
            wellNode.Nodes.Add("TubingOpenTime", XMLSettingsTree.Well["TubingOpenTime"].Text + MaskedToDuration(tbTubingOpenTime.Text).ToString()).Checked = true;
            wellNode.Nodes.Add("TubingOpenFastTime", XMLSettingsTree.Well["TubingOpenFastTime"].Text + MaskedToDuration(tbTubingOpenFastTime.Text).ToString()).Checked = true;
            wellNode.Nodes.Add("TubingOpenSlowTime", XMLSettingsTree.Well["TubingOpenSlowTime"].Text + MaskedToDuration(tbTubingOpenSlowTime.Text).ToString()).Checked = true;

            wellNode.Nodes.Add("AfterflowTime", XMLSettingsTree.Well["AfterflowTime"].Text + MaskedToDuration(tbAfterflowTime.Text).ToString()).Checked = true;
            // The key is spelled "AFterflowMinTime" here. Keep it as it stands, because it has to
            // match the template key and any reader of the stored name.
            wellNode.Nodes.Add("AFterflowMinTime", XMLSettingsTree.Well["AFterflowMinTime"].Text + MaskedToDuration(tbAfterflowMinTime.Text).ToString()).Checked = true;
            // Min and max times are written independently and nothing here compares them, so a max
            // below its min is saved as entered.
            wellNode.Nodes.Add("AfterflowMaxTime", XMLSettingsTree.Well["AfterflowMaxTime"].Text + MaskedToDuration(tbAfterflowMaxTime.Text).ToString()).Checked = true;

            // The key is spelled "AfteflowTimeIncreaseFast". Keep it as is for the same reason.
            wellNode.Nodes.Add("AfteflowTimeIncreaseFast", XMLSettingsTree.Well["AfteflowTimeIncreaseFast"].Text + MaskedToDuration(tbAfterflowIncreaseFast.Text).ToString()).Checked = true;
            wellNode.Nodes.Add("AfterflowTimeDecreaseSlow", XMLSettingsTree.Well["AfterflowTimeDecreaseSlow"].Text + MaskedToDuration(tbAfterflowDecreaseSlow.Text).ToString()).Checked = true;

            // RecoveryTime goes through MaskedToDuration, while RecoveryInitialCount just below
            // goes through MaskedToCount, so these neighbouring entries are converted by different
            // methods.
            wellNode.Nodes.Add("RecoveryTime", XMLSettingsTree.Well["RecoveryTime"].Text + MaskedToDuration(tbRecoveryTime.Text).ToString()).Checked = true;
            // Counts go through MaskedToCount and, like durations, are always written.
            wellNode.Nodes.Add("RecoveryInitialCount", XMLSettingsTree.Well["RecoveryInitialCount"].Text + MaskedToCount(tbRecoveryInitialCount.Text).ToString()).Checked = true;

            // The shutdown mode and max safe count follow this entry, so when the mode entry is
            // present it always sits between this entry and the count.
            wellNode.Nodes.Add("FastRunESDSafeTime", XMLSettingsTree.Well["FastRunESDSafeTime"].Text + MaskedToDuration(tbFastRunESDTime.Text).ToString()).Checked = true;

            // A radio pair is stored only when one of its buttons is selected. If neither is
            // selected, no entry is written, so an unset choice differs from either value.
            if (rbFastRunESDClosed.Checked || rbFastRunESDOpen.Checked)
            {
                // Stores the state of the "closed" button. "True" means shutdown mode closed and
                // "False" means open.
                wellNode.Nodes.Add("FastRunESDShutdownMode", XMLSettingsTree.Well["FastRunESDShutdownMode"].Text + rbFastRunESDClosed.Checked.ToString()).Checked = true;
            }

            // The count is written even when the shutdown mode above was skipped, so this entry
            // can exist without a mode entry.
            wellNode.Nodes.Add("FastRunESDMaxSafeCount", XMLSettingsTree.Well["FastRunESDMaxSafeCount"].Text + MaskedToCount(tbFastRunESDSafeCount.Text).ToString()).Checked = true;

            // Pressure and factor text boxes are trimmed before checking. Empty or whitespace-only
            // input adds no entry. Anything else is stored as the trimmed text, without parsing.
            if (!string.IsNullOrEmpty(tbTPOpenThreshold.Text.Trim()))
            {
                // Trim is called twice, once for the test and once for the value, and both calls
                // give the same text. Example: a box holding "  12.5 " is stored as "12.5".
                wellNode.Nodes.Add("TubingOpenPres", XMLSettingsTree.Well["TubingOpenPres"].Text + tbTPOpenThreshold.Text.Trim()).Checked = true;
            }

            // The override min and max are saved independently of the threshold. The at-least-1
            // and min-not-above-max rules that color these boxes on screen are not applied here.
            if (!string.IsNullOrEmpty(tbTPOpenOverrideMin.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingOpenPresMin", XMLSettingsTree.Well["TubingOpenPresMin"].Text + tbTPOpenOverrideMin.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPOpenOverrideMax.Text.Trim()))
            {
                // Example: a min of 10 and a max of 5 are both saved as typed, even though the
                // on-screen check would color both boxes red.
                wellNode.Nodes.Add("TubingOpenPresMax", XMLSettingsTree.Well["TubingOpenPresMax"].Text + tbTPOpenOverrideMax.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPOpenDecreaseFast.Text.Trim()))
            {
                // Rate fields are also written as typed, so a value such as -5 or 200000, which
                // the on-screen check colors red, is still saved.
                wellNode.Nodes.Add("TubingOpenPresDecreaseFast", XMLSettingsTree.Well["TubingOpenPresDecreaseFast"].Text + tbTPOpenDecreaseFast.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPOpenIncreaseSlow.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingOpenPresIncreaseSlow", XMLSettingsTree.Well["TubingOpenPresIncreaseSlow"].Text + tbTPOpenIncreaseSlow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPOpenIncreaseNone.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingOpenPresIncreaseNone", XMLSettingsTree.Well["TubingOpenPresIncreaseNone"].Text + tbTPOpenIncreaseNone.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPCloseThreshold.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingClosePres", XMLSettingsTree.Well["TubingClosePres"].Text + tbTPCloseThreshold.Text.Trim()).Checked = true;
            }

            // An Indeterminate check box means "not set" and adds no entry. Otherwise Checked
            // stores "True" only for CheckState.Checked.
            if (cbTPCloseAfterflowOnly.CheckState != System.Windows.Forms.CheckState.Indeterminate)
            {
                // ClearTubingPressure sets this box to Indeterminate, so after a clear no
                // TubingClosePresAfterflowOnly entry is written until the user picks a state.
                wellNode.Nodes.Add("TubingClosePresAfterflowOnly", XMLSettingsTree.Well["TubingClosePresAfterflowOnly"].Text + cbTPCloseAfterflowOnly.Checked.ToString()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPCloseOverrideMin.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingClosePresMin", XMLSettingsTree.Well["TubingClosePresMin"].Text + tbTPCloseOverrideMin.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPCloseOverrideMax.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingClosePresMax", XMLSettingsTree.Well["TubingClosePresMax"].Text + tbTPCloseOverrideMax.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPCloseDecreaseFast.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingClosePresDecreaseFast", XMLSettingsTree.Well["TubingClosePresDecreaseFast"].Text + tbTPCloseDecreaseFast.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPCloseIncreaseSlow.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingClosePresIncreaseSlow", XMLSettingsTree.Well["TubingClosePresIncreaseSlow"].Text + tbTPCloseIncreaseSlow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPCloseIncreaseNone.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingClosePresIncreaseNone", XMLSettingsTree.Well["TubingClosePresIncreaseNone"].Text + tbTPCloseIncreaseNone.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPShutInLowBound.Text.Trim()))
            {
                // Shut-in low is written before high here, although FillTubingPressure fills high
                // first. The save order only sets the order of children in the tree.
                wellNode.Nodes.Add("TubingShutInLow", XMLSettingsTree.Well["TubingShutInLow"].Text + tbTPShutInLowBound.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPShutInHighBound.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingShutInHigh", XMLSettingsTree.Well["TubingShutInHigh"].Text + tbTPShutInHighBound.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCPOpenThreshold.Text.Trim()))
            {
                // Casing open has no min or max boxes, so only its threshold and three rate fields
                // are saved.
                wellNode.Nodes.Add("CasingOpenPres", XMLSettingsTree.Well["CasingOpenPres"].Text + tbCPOpenThreshold.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCPOpenDecreaseFast.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingOpenPresDecreaseFast", XMLSettingsTree.Well["CasingOpenPresDecreaseFast"].Text + tbCPOpenDecreaseFast.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCPOpenIncreaseSlow.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingOpenPresIncreaseSlow", XMLSettingsTree.Well["CasingOpenPresIncreaseSlow"].Text + tbCPOpenIncreaseSlow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCPOpenIncreaseNone.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingOpenPresIncreaseNone", XMLSettingsTree.Well["CasingOpenPresIncreaseNone"].Text + tbCPOpenIncreaseNone.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCPCloseThreshold.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingClosePres", XMLSettingsTree.Well["CasingClosePres"].Text + tbCPCloseThreshold.Text.Trim()).Checked = true;
            }

            // ClearCasingPressure also leaves this box Indeterminate, which skips the entry in the
            // same way as the tubing flag.
            if (cbCPCloseAfterflowOnly.CheckState != System.Windows.Forms.CheckState.Indeterminate)
            {
                wellNode.Nodes.Add("CasingClosePresAfterflowOnly", XMLSettingsTree.Well["CasingClosePresAfterflowOnly"].Text + cbCPCloseAfterflowOnly.Checked.ToString()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCPCloseDecreaseFast.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingClosePresDecreaseFast", XMLSettingsTree.Well["CasingClosePresDecreaseFast"].Text + tbCPCloseDecreaseFast.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCPCloseIncreaseSlow.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingClosePresIncreaseSlow", XMLSettingsTree.Well["CasingClosePresIncreaseSlow"].Text + tbCPCloseIncreaseSlow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCPCloseIncreaseNone.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingClosePresIncreaseNone", XMLSettingsTree.Well["CasingClosePresIncreaseNone"].Text + tbCPCloseIncreaseNone.Text.Trim()).Checked = true;
            }

            // This single box is stored under the "CasingShutInLow" key. There is no matching high
            // bound on the casing side.
            if (!string.IsNullOrEmpty(tbCPShutIn.Text.Trim()))
            {
                // FillCasingPressure fills this box from casing_pressure.CloseShutIn, so the saved
                // key and the in-memory field use different names for the same value.
                wellNode.Nodes.Add("CasingShutInLow", XMLSettingsTree.Well["CasingShutInLow"].Text + tbCPShutIn.Text.Trim()).Checked = true;
            }

            if (cbLPAfterflowOnly.CheckState != System.Windows.Forms.CheckState.Indeterminate)
            {
                // This follows the same tri-state rule as the pressure flags: Indeterminate skips
                // the entry, and Checked and Unchecked give "True" and "False".
                wellNode.Nodes.Add("LinePresAfterflowOnly", XMLSettingsTree.Well["LinePresAfterflowOnly"].Text + cbLPAfterflowOnly.Checked.ToString()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLPHigh.Text.Trim()))
            {
                // For line pressure, high is written before low.
                wellNode.Nodes.Add("LinePresHigh", XMLSettingsTree.Well["LinePresHigh"].Text + tbLPHigh.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLPLow.Text.Trim()))
            {
                wellNode.Nodes.Add("LinePresLow", XMLSettingsTree.Well["LinePresLow"].Text + tbLPLow.Text.Trim()).Checked = true;
            }

            // Always written, like the other durations. It sits among the optional line-pressure
            // entries.
            wellNode.Nodes.Add("LinePresDelay", XMLSettingsTree.Well["LinePresDelay"].Text + MaskedToDuration(tbLPDelay.Text).ToString()).Checked = true;

            if (!string.IsNullOrEmpty(tbLFactorOpen.Text.Trim()))
            {
                // Load-factor values are saved as typed. The 0 or 1 to 100 rule used to color the
                // open and close boxes is not checked here, so a value such as 0.5 would be saved.
                wellNode.Nodes.Add("LFactorOpen", XMLSettingsTree.Well["LFactorOpen"].Text + tbLFactorOpen.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLFactorClose.Text.Trim()))
            {
                // A nonzero valid open value disables tbLFactorClose on screen, but this line
                // reads only Text, so the close value is still written while its box is disabled.
                wellNode.Nodes.Add("LFactorClose", XMLSettingsTree.Well["LFactorClose"].Text + tbLFactorClose.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLFactorFast.Text.Trim()))
            {
                // The key adds a direction that the control name lacks: tbLFactorFast becomes
                // LFactorIncreaseFast, and tbLFactorSlow and tbLFactorNone become the two Decrease
                // keys below.
                wellNode.Nodes.Add("LFactorIncreaseFast", XMLSettingsTree.Well["LFactorIncreaseFast"].Text + tbLFactorFast.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLFactorSlow.Text.Trim()))
            {
                wellNode.Nodes.Add("LFactorDecreaseSlow", XMLSettingsTree.Well["LFactorDecreaseSlow"].Text + tbLFactorSlow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLFactorNone.Text.Trim()))
            {
                wellNode.Nodes.Add("LFactorDecreaseNone", XMLSettingsTree.Well["LFactorDecreaseNone"].Text + tbLFactorNone.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPLPThreshold.Text.Trim()))
            {
                // TPLPOpen is filled from tbTPLPThreshold, and the three TPLP rate entries after
                // it follow the same blank-skip rule.
                wellNode.Nodes.Add("TPLPOpen", XMLSettingsTree.Well["TPLPOpen"].Text + tbTPLPThreshold.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPLPDecreaseFast.Text.Trim()))
            {
                wellNode.Nodes.Add("TPLPDecreaseFast", XMLSettingsTree.Well["TPLPDecreaseFast"].Text + tbTPLPDecreaseFast.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPLPIncreaseSlow.Text.Trim()))
            {
                wellNode.Nodes.Add("TPLPIncreaseSlow", XMLSettingsTree.Well["TPLPIncreaseSlow"].Text + tbTPLPIncreaseSlow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTPLPIncreaseNone.Text.Trim()))
            {
                wellNode.Nodes.Add("TPLPIncreaseNone", XMLSettingsTree.Well["TPLPIncreaseNone"].Text + tbTPLPIncreaseNone.Text.Trim()).Checked = true;
            }

            if (rbChoke.Checked || rbValve.Checked)
            {
                // Stores whether the choke button is selected, so "True" means choke and "False"
                // means valve.
                wellNode.Nodes.Add("ValveType", XMLSettingsTree.Well["ValveType"].Text + rbChoke.Checked.ToString()).Checked = true;
            }

            // This pair's selection is checked separately from the valve type pair, so either
            // entry can be present without the other.
            if (rbValveNormallyOpened.Checked || rbValveNormallyClosed.Checked)
            {
                // Unlike the boolean pairs, this one stores the words "Open" or "Closed".
                wellNode.Nodes.Add("ValveNormalState", XMLSettingsTree.Well["ValveNormalState"].Text + (rbValveNormallyOpened.Checked ? "Open" : "Closed")).Checked = true;
            }

            // Shut and open times are always written, even when the valve type pair above has no
            // selection.
            wellNode.Nodes.Add("ValveShutTime", XMLSettingsTree.Well["ValveShutTime"].Text + MaskedToDuration(tbChokeShutTime.Text).ToString()).Checked = true;
            wellNode.Nodes.Add("ValveOpenTime", XMLSettingsTree.Well["ValveOpenTime"].Text + MaskedToDuration(tbChokeOpenTime.Text).ToString()).Checked = true;

            if (cbChokeAfterflowAdjustment.CheckState != System.Windows.Forms.CheckState.Indeterminate)
            {
                // Indeterminate writes nothing here; otherwise "True" or "False" is stored.
                wellNode.Nodes.Add("ValveAfterflowAdjustments", XMLSettingsTree.Well["ValveAfterflowAdjustments"].Text + cbChokeAfterflowAdjustment.Checked.ToString()).Checked = true;
            }

            // Always written, with no selection check. It stores "Flow" only when the flow button
            // is selected. In every other case it stores "DP", including when neither button is
            // selected.
            wellNode.Nodes.Add("ValveAdjustOn", XMLSettingsTree.Well["ValveAdjustOn"].Text + (rbAdjustChokeOnFlow.Checked ? "Flow" : "DP")).Checked = true;
            // The four timing entries below are durations and are always written, whatever value
            // is stored for ValveAdjustOn.
            wellNode.Nodes.Add("ValveStepTime", XMLSettingsTree.Well["ValveStepTime"].Text + MaskedToDuration(tbChokeStepTime.Text).ToString()).Checked = true;
            wellNode.Nodes.Add("ValveStartTime", XMLSettingsTree.Well["ValveStartTime"].Text + MaskedToDuration(tbChokeStartTime.Text).ToString()).Checked = true;
            wellNode.Nodes.Add("ValveWellDelay", XMLSettingsTree.Well["ValveWellDelay"].Text + MaskedToDuration(tbChokeWellDelay.Text).ToString()).Checked = true;
            wellNode.Nodes.Add("ValveFlowDelay", XMLSettingsTree.Well["ValveFlowDelay"].Text + MaskedToDuration(tbChokeFlowDelay.Text).ToString()).Checked = true;

            if (!string.IsNullOrEmpty(tbChokeTargetLow.Text.Trim()))
            {
                // Target low and high are saved as text and are not compared with each other here.
                wellNode.Nodes.Add("ValveTargetLow", XMLSettingsTree.Well["ValveTargetLow"].Text + tbChokeTargetLow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbChokeTargetHigh.Text.Trim()))
            {
                wellNode.Nodes.Add("ValveTargetHigh", XMLSettingsTree.Well["ValveTargetHigh"].Text + tbChokeTargetHigh.Text.Trim()).Checked = true;
            }


            // These control switches follow the radio-pair rule: the value is "True" when the
            // "enabled" button is selected. No entry is written if neither button is selected.
            if (rbOverridesEnabled.Checked || rbOverridesDisabled.Checked)
            {
                wellNode.Nodes.Add("ControlOverrides", XMLSettingsTree.Well["ControlOverrides"].Text + rbOverridesEnabled.Checked.ToString()).Checked = true;
            }

            if (rbArrivalAdjustmentsEnabled.Checked || rbArrivalAdjustmentsDisabled.Checked)
            {
                wellNode.Nodes.Add("ControlArrivalAdjustments", XMLSettingsTree.Well["ControlArrivalAdjustments"].Text + rbArrivalAdjustmentsEnabled.Checked.ToString()).Checked = true;
            }

            if (rbAfterflowOnSlowArrivalEnabled.Checked || rbAfterflowOnSlowArrivalDisabled.Checked)
            {
                wellNode.Nodes.Add("ControlAfterflowOnSlow", XMLSettingsTree.Well["ControlAfterflowOnSlow"].Text + rbAfterflowOnSlowArrivalEnabled.Checked.ToString()).Checked = true;
            }

            if (rbArrivalSensorEnable.Checked || rbArrivalSensorDisable.Checked)
            {
                wellNode.Nodes.Add("ControlArrivalSensor", XMLSettingsTree.Well["ControlArrivalSensor"].Text + rbArrivalSensorEnable.Checked.ToString()).Checked = true;
            }

            if (rbWellEnabled.Checked || rbWellDisabled.Checked)
            {
                // Each of the five control switches is tested on its own, so any subset of them
                // can be missing from the saved tree.
                wellNode.Nodes.Add("ControlWell", XMLSettingsTree.Well["ControlWell"].Text + rbWellEnabled.Checked.ToString()).Checked = true;
            }

            // The polling interval is stored as the trimmed raw text and is not passed through
            // MaskedToDuration.
            if (!string.IsNullOrEmpty(tbPollingInterval.Text.Trim()))
            {
                // Example: "  30 " is stored as "30", while a blank box writes no PollingInterval
                // entry at all.
                wellNode.Nodes.Add("PollingInterval", XMLSettingsTree.Well["PollingInterval"].Text + tbPollingInterval.Text.Trim()).Checked = true;
            }

            // The sensor input type stores the AIN_Type enum member name from ToString. Renaming
            // the enum members changes the stored text.
            if (rbTubingMillivolts.Checked || rbTubingMicroamps.Checked)
            {
                // This line runs only when one of the two buttons is selected, so the MICROAMPS
                // branch means the microamps button is selected, not that nothing is.
                wellNode.Nodes.Add("TubingAINType", XMLSettingsTree.Well["TubingAINType"].Text + (rbTubingMillivolts.Checked ? SFCore.Well.AIN_Type.MILLIVOLTS : SFCore.Well.AIN_Type.MICROAMPS).ToString()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTubingSensorLow.Text.Trim()))
            {
                // Sensor and scale bounds are saved independently, so a min above its max is not
                // rejected here.
                wellNode.Nodes.Add("TubingAINSensorMin", XMLSettingsTree.Well["TubingAINSensorMin"].Text + tbTubingSensorLow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTubingSensorHigh.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingAINSensorMax", XMLSettingsTree.Well["TubingAINSensorMax"].Text + tbTubingSensorHigh.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTubingScaleLow.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingAINScaleMin", XMLSettingsTree.Well["TubingAINScaleMin"].Text + tbTubingScaleLow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbTubingScaleHigh.Text.Trim()))
            {
                wellNode.Nodes.Add("TubingAINScaleMax", XMLSettingsTree.Well["TubingAINScaleMax"].Text + tbTubingScaleHigh.Text.Trim()).Checked = true;
            }

            if (rbCasingMillivolts.Checked || rbCasingMicroamps.Checked)
            {
                // The casing and line inputs repeat the tubing block: the type is written only
                // when one button is selected, then up to four optional bound entries follow.
                wellNode.Nodes.Add("CasingAINType", XMLSettingsTree.Well["CasingAINType"].Text + (rbCasingMillivolts.Checked ? SFCore.Well.AIN_Type.MILLIVOLTS : SFCore.Well.AIN_Type.MICROAMPS).ToString()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCasingSensorLow.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingAINSensorMin", XMLSettingsTree.Well["CasingAINSensorMin"].Text + tbCasingSensorLow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCasingSensorHigh.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingAINSensorMax", XMLSettingsTree.Well["CasingAINSensorMax"].Text + tbCasingSensorHigh.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCasingScaleLow.Text.Trim()))
            {
                wellNode.Nodes.Add("CasingAINScaleMin", XMLSettingsTree.Well["CasingAINScaleMin"].Text + tbCasingScaleLow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbCasingScaleHigh.Text.Trim()))
            {
                // The key is spelled "CasingAInScaleMax", unlike the Tubing and Line keys. Keep it
                // as is so it matches the template key.
                wellNode.Nodes.Add("CasingAInScaleMax", XMLSettingsTree.Well["CasingAInScaleMax"].Text + tbCasingScaleHigh.Text.Trim()).Checked = true;
            }

            if (rbLineMillivolts.Checked || rbLineMicroamps.Checked)
            {
                wellNode.Nodes.Add("LineAINType", XMLSettingsTree.Well["LineAINType"].Text + (rbLineMillivolts.Checked ? SFCore.Well.AIN_Type.MILLIVOLTS : SFCore.Well.AIN_Type.MICROAMPS).ToString()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLineSensorLow.Text.Trim()))
            {
                wellNode.Nodes.Add("LineAINSensorMin", XMLSettingsTree.Well["LineAINSensorMin"].Text + tbLineSensorLow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLineSensorHigh.Text.Trim()))
            {
                wellNode.Nodes.Add("LineAINSensorMax", XMLSettingsTree.Well["LineAINSensorMax"].Text + tbLineSensorHigh.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLineScaleLow.Text.Trim()))
            {
                wellNode.Nodes.Add("LineAINScaleMin", XMLSettingsTree.Well["LineAINScaleMin"].Text + tbLineScaleLow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbLineScaleHigh.Text.Trim()))
            {
                wellNode.Nodes.Add("LineAINScaleMax", XMLSettingsTree.Well["LineAINScaleMax"].Text + tbLineScaleHigh.Text.Trim()).Checked = true;
            }

            // SelectedIndex is -1 when no sensor is chosen, and then no entry is written.
            // Otherwise the stored value is one-based, so index 0 is stored as "1" and index 2 as
            // "3".
            if (cbSensorSelect.SelectedIndex >= 0)
            {
                wellNode.Nodes.Add("AGASensor", XMLSettingsTree.Well["AGASensor"].Text + (cbSensorSelect.SelectedIndex + 1).ToString()).Checked = true;
            }

            // The flow close value is optional text, while its delay just below is a duration and
            // is always written.
            if (!string.IsNullOrEmpty(tbFlowCloseThreshold.Text.Trim()))
            {
                wellNode.Nodes.Add("FlowRateClose", XMLSettingsTree.Well["FlowRateClose"].Text + tbFlowCloseThreshold.Text.Trim()).Checked = true;
            }

            // Always written, like the other durations.
            wellNode.Nodes.Add("FlowRateDelay", XMLSettingsTree.Well["FlowRateDelay"].Text + MaskedToDuration(tbFlowDelay.Text).ToString()).Checked = true;

            if (cbDPAfterflowOnly.CheckState != CheckState.Indeterminate)
            {
                // CheckState is named unqualified here because the file imports
                // System.Windows.Forms; it is the same enum as in the fully qualified checks
                // above.
                wellNode.Nodes.Add("DPAfterflowOnly", XMLSettingsTree.Well["DPAfterflowOnly"].Text + cbDPAfterflowOnly.Checked.ToString()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbDPCloseThreshold.Text.Trim()))
            {
                // The DP close threshold and its three rate fields follow the blank-skip rule like
                // the other pressure groups.
                wellNode.Nodes.Add("DPClose", XMLSettingsTree.Well["DPClose"].Text + tbDPCloseThreshold.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbDPDecreaseFast.Text.Trim()))
            {
                wellNode.Nodes.Add("DPDecreaseFast", XMLSettingsTree.Well["DPDecreaseFast"].Text + tbDPDecreaseFast.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbDPIncreaseSlow.Text.Trim()))
            {
                wellNode.Nodes.Add("DPIncreaseSlow", XMLSettingsTree.Well["DPIncreaseSlow"].Text + tbDPIncreaseSlow.Text.Trim()).Checked = true;
            }

            if (!string.IsNullOrEmpty(tbDPIncreaseNone.Text.Trim()))
            {
                wellNode.Nodes.Add("DPIncreaseNone", XMLSettingsTree.Well["DPIncreaseNone"].Text + tbDPIncreaseNone.Text.Trim()).Checked = true;
            }

            // The well node is expanded when it has children, and a well node with no settings is
            // removed from the tree.
            if (wellNode.Nodes.Count > 0)
                wellNode.Expand();
            else
                wellNode.Remove();
        }

        /// <summary>
        /// Standard form disposal. Designer components are released only on explicit disposal, and
        /// the base class is always disposed after them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check guards against components never having been created. When disposing
            // is false, the designer components are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // This runs on both paths and receives the same disposing flag that this method was
            // given.
            base.Dispose(disposing);
        }
    }
}
