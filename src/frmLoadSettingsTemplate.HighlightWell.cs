/*
 * Compares each setting stored in a tree of loaded template values with the value the application
 * currently holds and marks every node whose value differs with a yellow background. Each check
 * looks up one named node through GetTreeNodeSetting, parses the node's text into the type of the
 * matching field, and compares it with the live value. Most fields come from
 * parentForm.patriot.Well.Wells[0]. ControlWell reads Well.Enabled_Show, and PollingInterval reads
 * ApplicationPolling.Interval. Every check runs, so all differing nodes are marked in one pass,
 * and the result reports whether any were.
 */
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate : Form


    {

        /// <returns>true if at least one setting doesn't match parentForm.patriot.Well.Wells[0] else false.</returns>
        private bool HighlightWellSettings(TreeNodeCollection nodes)
        {

            // Starts false and is only ever set to true, never reset, so one mismatch anywhere
            // makes the method return true. If every lookup fails, every parse fails or every
            // value matches, it stays false.
            bool settingsNotLoadingDefaultSettings = false;
            // Shared by every lookup. Because it is an out argument, each GetTreeNodeSetting call
            // must assign it before returning, so a check never reads text left over from an
            // earlier key.
            string strValue;

            // Reused by every unsigned check. uint.TryParse sets it to 0 on failure, and the &&
            // chain stops before the comparison, so that 0 is never compared with a live value.
            uint uintValue;
            // Every check has this shape: lookup, then parse, then compare, joined by && so each
            // step runs only if the one before succeeded. For example, text "600" against a live
            // tubing_close.time of 600 leaves the node alone, while a live value of 900 turns it
            // yellow. Text such as "abc", "-5" or "4294967296" fails uint.TryParse because it is
            // not a number, is negative or is above uint.MaxValue, so the node is never
            // highlighted, whatever the live value.
            if (GetTreeNodeSetting(nodes, "TubingClosedTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_close.time != uintValue)
            {
                // Only the nodes that differ are colored. This method never clears a BackColor, so
                // it cannot reset a node that now matches back to another color.
                nodes["TubingClosedTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // The remaining tubing_close checks (min_time, max_time, decrease_fast, increase_slow,
            // increase_none) follow the same unsigned pattern. Each node key is paired by hand
            // with its field, so a key and its field must be changed together.
            if (GetTreeNodeSetting(nodes, "TubingClosedMinTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_close.min_time != uintValue)
            {
                nodes["TubingClosedMinTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosedMaxTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_close.max_time != uintValue)
            {
                nodes["TubingClosedMaxTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosedTimeDecreaseFast", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_close.decrease_fast != uintValue)
            {
                nodes["TubingClosedTimeDecreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosedTimeIncreaseSlow", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_close.increase_slow != uintValue)
            {
                nodes["TubingClosedTimeIncreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosedTimeIncreaseNone", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_close.increase_none != uintValue)
            {
                nodes["TubingClosedTimeIncreaseNone"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The tubing_open checks compare time, fast_time and slow_time as unsigned whole
            // numbers. Text with a fraction such as "12.5" fails to parse and is not flagged.
            if (GetTreeNodeSetting(nodes, "TubingOpenTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_open.time != uintValue)
            {
                nodes["TubingOpenTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingOpenFastTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_open.fast_time != uintValue)
            {
                nodes["TubingOpenFastTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingOpenSlowTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].tubing_open.slow_time != uintValue)
            {
                nodes["TubingOpenSlowTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The afterflow keys are matched character for character as written here, including
            // AFterflowMinTime and AfteflowTimeIncreaseFast. A tree node named any other way is
            // not found by these lookups.
            if (GetTreeNodeSetting(nodes, "AfterflowTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].afterflow.time != uintValue)
            {
                nodes["AfterflowTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "AFterflowMinTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].afterflow.min_time != uintValue)
            {
                nodes["AFterflowMinTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "AfterflowMaxTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].afterflow.max_time != uintValue)
            {
                nodes["AfterflowMaxTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "AfteflowTimeIncreaseFast", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].afterflow.increase_fast != uintValue)
            {
                nodes["AfteflowTimeIncreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "AfterflowTimeDecreaseSlow", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].afterflow.decrease_slow != uintValue)
            {
                nodes["AfterflowTimeDecreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // Recovery time and initial count use the same unsigned comparison against
            // Wells[0].recovery.
            if (GetTreeNodeSetting(nodes, "RecoveryTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].recovery.time != uintValue)
            {
                nodes["RecoveryTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "RecoveryInitialCount", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].recovery.initial_count != uintValue)
            {
                nodes["RecoveryInitialCount"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The fast_run_esd checks mix types: safe_time is parsed as uint, while shutdown_mode
            // is parsed as bool.
            if (GetTreeNodeSetting(nodes, "FastRunESDSafeTime", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].fast_run_esd.safe_time != uintValue)
            {
                nodes["FastRunESDSafeTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // bool.TryParse accepts only "True" or "False" in any letter case, with surrounding
            // whitespace allowed. Text such as "1", "yes" or "On" fails, and that node is not
            // checked.
            bool boolValue;
            if (GetTreeNodeSetting(nodes, "FastRunESDShutdownMode", out strValue) && bool.TryParse(strValue, out boolValue) && parentForm.patriot.Well.Wells[0].fast_run_esd.shutdown_mode != boolValue)
            {
                nodes["FastRunESDShutdownMode"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The FastRunESDMaxSafeCount node is compared with fast_run_esd.max_unsafe_runs. Keep
            // this pairing in mind when either side is edited.
            if (GetTreeNodeSetting(nodes, "FastRunESDMaxSafeCount", out strValue) && uint.TryParse(strValue, out uintValue) && parentForm.patriot.Well.Wells[0].fast_run_esd.max_unsafe_runs != uintValue)
            {
                nodes["FastRunESDMaxSafeCount"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // Reused by every float check, like uintValue. A failed parse leaves 0, which is never
            // compared because of the && chain.
            float floatValue;
            // float.TryParse uses the current culture here, so whether "12.5" or "12,5" parses
            // depends on the machine's number format. The comparison is exact with no tolerance,
            // so "12.50" matches a live 12.5, but any value whose parsed float is not identical to
            // the stored one is flagged.
            if (GetTreeNodeSetting(nodes, "TubingOpenPres", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.OpenThreshold != floatValue)
            {
                nodes["TubingOpenPres"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingOpenPresMin", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.OpenMin != floatValue)
            {
                nodes["TubingOpenPresMin"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingOpenPresMax", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.OpenMax != floatValue)
            {
                nodes["TubingOpenPresMax"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingOpenPresDecreaseFast", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.OpenDecreaseFast != floatValue)
            {
                nodes["TubingOpenPresDecreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingOpenPresIncreaseSlow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.OpenIncreaseSlow != floatValue)
            {
                nodes["TubingOpenPresIncreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingOpenPresIncreaseNone", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.OpenIncreaseNone != floatValue)
            {
                nodes["TubingOpenPresIncreaseNone"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The tubing close threshold and its adjustments follow. CloseAfterflowOnly, checked
            // next, is the only bool among the tubing_pressure fields.
            if (GetTreeNodeSetting(nodes, "TubingClosePres", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.CloseThreshold != floatValue)
            {
                nodes["TubingClosePres"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // This uses the shared boolValue and is parsed as "True" or "False", unlike the float
            // checks around it.
            if (GetTreeNodeSetting(nodes, "TubingClosePresAfterflowOnly", out strValue) && bool.TryParse(strValue, out boolValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.CloseAfterflowOnly != boolValue)
            {
                nodes["TubingClosePresAfterflowOnly"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosePresMin", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.CloseMin != floatValue)
            {
                nodes["TubingClosePresMin"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosePresMax", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.CloseMax != floatValue)
            {
                nodes["TubingClosePresMax"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosePresDecreaseFast", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.CloseDecreaseFast != floatValue)
            {
                nodes["TubingClosePresDecreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosePresIncreaseSlow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.CloseIncreaseSlow != floatValue)
            {
                nodes["TubingClosePresIncreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingClosePresIncreaseNone", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.CloseIncreaseNone != floatValue)
            {
                nodes["TubingClosePresIncreaseNone"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // ShutInLow and ShutInHigh are compared as floats with the same exact equality as the
            // other pressure limits.
            if (GetTreeNodeSetting(nodes, "TubingShutInLow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.ShutInLow != floatValue)
            {
                nodes["TubingShutInLow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TubingShutInHigh", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tubing_pressure.ShutInHigh != floatValue)
            {
                nodes["TubingShutInHigh"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // The casing_pressure checks parallel the tubing ones but have no open Min or Max
            // nodes. Only the threshold and its three adjustments are compared on the open side.
            if (GetTreeNodeSetting(nodes, "CasingOpenPres", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.OpenThreshold != floatValue)
            {
                nodes["CasingOpenPres"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "CasingOpenPresDecreaseFast", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.OpenDecreaseFast != floatValue)
            {
                nodes["CasingOpenPresDecreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "CasingOpenPresIncreaseSlow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.OpenIncreaseSlow != floatValue)
            {
                nodes["CasingOpenPresIncreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "CasingOpenPresIncreaseNone", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.OpenIncreaseNone != floatValue)
            {
                nodes["CasingOpenPresIncreaseNone"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "CasingClosePres", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.CloseThreshold != floatValue)
            {
                nodes["CasingClosePres"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "CasingClosePresAfterflowOnly", out strValue) && bool.TryParse(strValue, out boolValue) && parentForm.patriot.Well.Wells[0].casing_pressure.CloseAfterflowOnly != boolValue)
            {
                nodes["CasingClosePresAfterflowOnly"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "CasingClosePresDecreaseFast", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.CloseDecreaseFast != floatValue)
            {
                nodes["CasingClosePresDecreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "CasingClosePresIncreaseSlow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.CloseIncreaseSlow != floatValue)
            {
                nodes["CasingClosePresIncreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "CasingClosePresIncreaseNone", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.CloseIncreaseNone != floatValue)
            {
                nodes["CasingClosePresIncreaseNone"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The CasingShutInLow node is compared with casing_pressure.CloseShutIn. There is no
            // casing counterpart to TubingShutInHigh.
            if (GetTreeNodeSetting(nodes, "CasingShutInLow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].casing_pressure.CloseShutIn != floatValue)
            {
                nodes["CasingShutInLow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // line_pressure combines a bool (afterflow_only), two float limits (high and low) and
            // an unsigned delay. Each uses the parser for its own type.
            if (GetTreeNodeSetting(nodes, "LinePresAfterflowOnly", out strValue) && bool.TryParse(strValue, out boolValue) && parentForm.patriot.Well.Wells[0].line_pressure.afterflow_only != boolValue)
            {
                nodes["LinePresAfterflowOnly"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "LinePresHigh", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].line_pressure.high != floatValue)
            {
                nodes["LinePresHigh"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "LinePresLow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].line_pressure.low != floatValue)
            {
                nodes["LinePresLow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // A separate local for the line pressure delay. It behaves exactly like uintValue and
            // is scoped to this single check.
            uint delay;

            // A delay written with a decimal point or a minus sign fails uint.TryParse and is not
            // flagged.
            if (GetTreeNodeSetting(nodes, "LinePresDelay", out strValue) && uint.TryParse(strValue, out delay) && parentForm.patriot.Well.Wells[0].line_pressure.delay != delay)
            {
                nodes["LinePresDelay"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // The lfactor_pressure fields are all floats. The open and close thresholds map from
            // LFactorOpen and LFactorClose, and the remaining nodes map to IncreaseFast,
            // DecreaseSlow and DecreaseNone.
            if (GetTreeNodeSetting(nodes, "LFactorOpen", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].lfactor_pressure.OpenThreshold != floatValue)
            {
                nodes["LFactorOpen"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "LFactorClose", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].lfactor_pressure.CloseThreshold != floatValue)
            {
                nodes["LFactorClose"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "LFactorIncreaseFast", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].lfactor_pressure.IncreaseFast != floatValue)
            {
                nodes["LFactorIncreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "LFactorDecreaseSlow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].lfactor_pressure.DecreaseSlow != floatValue)
            {
                nodes["LFactorDecreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "LFactorDecreaseNone", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].lfactor_pressure.DecreaseNone != floatValue)
            {
                nodes["LFactorDecreaseNone"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The TPLPOpen node is compared with tplp_pressure.Threshold. The other three TPLP
            // nodes map to the same-named adjustment fields.
            if (GetTreeNodeSetting(nodes, "TPLPOpen", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tplp_pressure.Threshold != floatValue)
            {
                nodes["TPLPOpen"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TPLPDecreaseFast", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tplp_pressure.DecreaseFast != floatValue)
            {
                nodes["TPLPDecreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TPLPIncreaseSlow", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tplp_pressure.IncreaseSlow != floatValue)
            {
                nodes["TPLPIncreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            if (GetTreeNodeSetting(nodes, "TPLPIncreaseNone", out strValue) && float.TryParse(strValue, out floatValue) && parentForm.patriot.Well.Wells[0].tplp_pressure.IncreaseNone != floatValue)
            {
                nodes["TPLPIncreaseNone"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The valve type is stored as a bool (choke.TypeIsChoke), so the node text must be
            // "True" or "False" to be compared at all.
            if (GetTreeNodeSetting(nodes, "ValveType", out strValue) && bool.TryParse(strValue, out boolValue) && parentForm.patriot.Well.Wells[0].choke.TypeIsChoke != boolValue)
            {
                nodes["ValveType"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // Unlike the other checks, no parser runs here. The node text is turned into a bool by
            // string comparison, so any text found is compared and cannot be skipped by a failed
            // parse.
            if (GetTreeNodeSetting(nodes, "ValveNormalState", out strValue))
            {
                // The comparison is ordinal and case-sensitive. "Open" gives true, while "open",
                // "Closed" or an empty string all give false. For example, the text "Closed"
                // against a live valve_normally_open of true is flagged, and against false it is
                // not.
                bool settingBoolValue = strValue == "Open";
                if (parentForm.patriot.Well.Wells[0].valve_normally_open != settingBoolValue)
                {
                    nodes["ValveNormalState"].BackColor = System.Drawing.Color.Yellow;
                    settingsNotLoadingDefaultSettings = true;
                }
            }
            // The valve shut time, open time, step time, start time, well delay and flow delay are
            // each parsed into their own uint local and compared with the matching choke field.
            uint valveShutTime;

            if (GetTreeNodeSetting(nodes, "ValveShutTime", out strValue) && uint.TryParse(strValue, out valveShutTime) && parentForm.patriot.Well.Wells[0].choke.ShutTime != valveShutTime)
            {
                nodes["ValveShutTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            uint valveOpenTime;

            if (GetTreeNodeSetting(nodes, "ValveOpenTime", out strValue) && uint.TryParse(strValue, out valveOpenTime) && parentForm.patriot.Well.Wells[0].choke.OpenTime != valveOpenTime)
            {
                nodes["ValveOpenTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            bool valveAfterflowAdjustmentsBool;

            // choke.Adjustment is compared with the bool parsed from the ValveAfterflowAdjustments
            // node, under the same "True"/"False" rule as the other bool checks.
            if (GetTreeNodeSetting(nodes, "ValveAfterflowAdjustments", out strValue) && bool.TryParse(strValue, out valveAfterflowAdjustmentsBool) && parentForm.patriot.Well.Wells[0].choke.Adjustment != valveAfterflowAdjustmentsBool)
            {
                nodes["ValveAfterflowAdjustments"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // Like ValveNormalState, this setting is stored in the tree as a word rather than a
            // bool and is turned into a bool by comparing strings.
            if (GetTreeNodeSetting(nodes, "ValveAdjustOn", out strValue))
            {
                // Only the exact text "Flow" gives true for AdjustOnFlow, and any other text gives
                // false. So "Flow" against a live value of false is flagged, and "flow" against
                // false is not.
                bool valveBoolValue = strValue == "Flow";
                if (parentForm.patriot.Well.Wells[0].choke.AdjustOnFlow != valveBoolValue)
                {
                    nodes["ValveAdjustOn"].BackColor = System.Drawing.Color.Yellow;
                    settingsNotLoadingDefaultSettings = true;
                }
            }

            // The step time, start time, well delay and flow delay locals below are used only by
            // their own check. Each works exactly like the shared uintValue pattern.
            uint valveStepTime;
            if (GetTreeNodeSetting(nodes, "ValveStepTime", out strValue) && uint.TryParse(strValue, out valveStepTime) && parentForm.patriot.Well.Wells[0].choke.StepTime != valveStepTime)
            {
                nodes["ValveStepTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            uint valveStartTime;
            if (GetTreeNodeSetting(nodes, "ValveStartTime", out strValue) && uint.TryParse(strValue, out valveStartTime) && parentForm.patriot.Well.Wells[0].choke.StartTime != valveStartTime)
            {
                nodes["ValveStartTime"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            uint valveWellDelay;
            if (GetTreeNodeSetting(nodes, "ValveWellDelay", out strValue) && uint.TryParse(strValue, out valveWellDelay) && parentForm.patriot.Well.Wells[0].choke.WellDelay != valveWellDelay)
            {
                nodes["ValveWellDelay"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            uint valveFlowDelay;
            if (GetTreeNodeSetting(nodes, "ValveFlowDelay", out strValue) && uint.TryParse(strValue, out valveFlowDelay) && parentForm.patriot.Well.Wells[0].choke.FlowDelay != valveFlowDelay)
            {
                nodes["ValveFlowDelay"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // Whatever this local is called, its value is compared only with choke.TargetLow, and
            // the next local only with choke.TargetHigh.
            float valveVolumeAdjustmentSavingWindowClose;
            if (GetTreeNodeSetting(nodes, "ValveTargetLow", out strValue) && float.TryParse(strValue, out valveVolumeAdjustmentSavingWindowClose) && parentForm.patriot.Well.Wells[0].choke.TargetLow != valveVolumeAdjustmentSavingWindowClose)
            {
                nodes["ValveTargetLow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float valveVolumeAdjustmentSavingWindowOpen;
            if (GetTreeNodeSetting(nodes, "ValveTargetHigh", out strValue) && float.TryParse(strValue, out valveVolumeAdjustmentSavingWindowOpen) && parentForm.patriot.Well.Wells[0].choke.TargetHigh != valveVolumeAdjustmentSavingWindowOpen)
            {
                nodes["ValveTargetHigh"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }
            // The control flags (overrides, arrival adjustments, afterflow on slow, arrival
            // sensor) are bools on Wells[0]. Each needs "True" or "False" text to be compared.
            bool controlOverride;
            if (GetTreeNodeSetting(nodes, "ControlOverrides", out strValue) && bool.TryParse(strValue, out controlOverride) && parentForm.patriot.Well.Wells[0].overrides_enabled != controlOverride)
            {
                nodes["ControlOverrides"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            bool controlArrivalAdjustments;
            if (GetTreeNodeSetting(nodes, "ControlArrivalAdjustments", out strValue) && bool.TryParse(strValue, out controlArrivalAdjustments) && parentForm.patriot.Well.Wells[0].arrival_adjustments_enabled != controlArrivalAdjustments)
            {
                nodes["ControlArrivalAdjustments"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            bool controlAfterflowOnSlow;
            if (GetTreeNodeSetting(nodes, "ControlAfterflowOnSlow", out strValue) && bool.TryParse(strValue, out controlAfterflowOnSlow) && parentForm.patriot.Well.Wells[0].afterflow_on_slow != controlAfterflowOnSlow)
            {
                nodes["ControlAfterflowOnSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            bool controlArrivalSensor;
            if (GetTreeNodeSetting(nodes, "ControlArrivalSensor", out strValue) && bool.TryParse(strValue, out controlArrivalSensor) && parentForm.patriot.Well.Wells[0].arrival_sensor_enabled != controlArrivalSensor)
            {
                nodes["ControlArrivalSensor"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            bool controlWell;
            // This check reads Well.Enabled_Show on the Well object itself, not on Wells[0], so it
            // compares against a different object than the checks around it.
            if (GetTreeNodeSetting(nodes, "ControlWell", out strValue) && bool.TryParse(strValue, out controlWell) && parentForm.patriot.Well.Enabled_Show != controlWell)
            {
                nodes["ControlWell"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }


            uint pollingInt;
            // This is the only check outside the Well object. The interval comes from
            // patriot.ApplicationPolling, so a differing polling setting also makes the method
            // return true.
            if (GetTreeNodeSetting(nodes, "PollingInterval", out strValue) && uint.TryParse(strValue, out pollingInt) && parentForm.patriot.ApplicationPolling.Interval != pollingInt)
            {
                nodes["PollingInterval"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // No parse is done for the input type. The live value's ToString() is compared with
            // the node text ordinally and case-sensitively, so any difference in spelling or case
            // counts as a mismatch.
            if (GetTreeNodeSetting(nodes, "TubingAINType", out strValue) && parentForm.patriot.Well.Wells[0].tubing_config.type.ToString() != strValue)
            {
                nodes["TubingAINType"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // The tubing input's sensor range (SensorLow and SensorHigh) and scale range (ScaleLow
            // and ScaleHigh) are four separate float checks. Each end of a range is flagged on its
            // own, with no check that low is below high.
            float tubingAINSensorMin;
            if (GetTreeNodeSetting(nodes, "TubingAINSensorMin", out strValue) && float.TryParse(strValue, out tubingAINSensorMin) && parentForm.patriot.Well.Wells[0].tubing_config.SensorLow != tubingAINSensorMin)
            {
                nodes["TubingAINSensorMin"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float tubingAINSensorMax;
            if (GetTreeNodeSetting(nodes, "TubingAINSensorMax", out strValue) && float.TryParse(strValue, out tubingAINSensorMax) && parentForm.patriot.Well.Wells[0].tubing_config.SensorHigh != tubingAINSensorMax)
            {
                nodes["TubingAINSensorMax"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float tubingAINScaleMin;
            if (GetTreeNodeSetting(nodes, "TubingAINScaleMin", out strValue) && float.TryParse(strValue, out tubingAINScaleMin) && parentForm.patriot.Well.Wells[0].tubing_config.ScaleLow != tubingAINScaleMin)
            {
                nodes["TubingAINScaleMin"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float tubingAINScaleMax;
            if (GetTreeNodeSetting(nodes, "TubingAINScaleMax", out strValue) && float.TryParse(strValue, out tubingAINScaleMax) && parentForm.patriot.Well.Wells[0].tubing_config.ScaleHigh != tubingAINScaleMax)
            {
                nodes["TubingAINScaleMax"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // The casing input configuration repeats the tubing pattern: a ToString comparison for
            // the type, then four float range checks against casing_config.
            if (GetTreeNodeSetting(nodes, "CasingAINType", out strValue) && parentForm.patriot.Well.Wells[0].casing_config.type.ToString() != strValue)
            {
                nodes["CasingAINType"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float casingAINSensorMin;
            if (GetTreeNodeSetting(nodes, "CasingAINSensorMin", out strValue) && float.TryParse(strValue, out casingAINSensorMin) && parentForm.patriot.Well.Wells[0].casing_config.SensorLow != casingAINSensorMin)
            {
                nodes["CasingAINSensorMin"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float casingAINSensorMax;
            if (GetTreeNodeSetting(nodes, "CasingAINSensorMax", out strValue) && float.TryParse(strValue, out casingAINSensorMax) && parentForm.patriot.Well.Wells[0].casing_config.SensorHigh != casingAINSensorMax)
            {
                nodes["CasingAINSensorMax"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float casingAINScaleMin;
            if (GetTreeNodeSetting(nodes, "CasingAINScaleMin", out strValue) && float.TryParse(strValue, out casingAINScaleMin) && parentForm.patriot.Well.Wells[0].casing_config.ScaleLow != casingAINScaleMin)
            {
                nodes["CasingAINScaleMin"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float casingAINScaleMax;
            // The key here is CasingAInScaleMax, written with a lowercase n, and it must match the
            // tree node's name exactly for this check to run.
            if (GetTreeNodeSetting(nodes, "CasingAInScaleMax", out strValue) && float.TryParse(strValue, out casingAINScaleMax) && parentForm.patriot.Well.Wells[0].casing_config.ScaleHigh != casingAINScaleMax)
            {
                nodes["CasingAInScaleMax"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // The line input configuration repeats the same five checks against line_config.
            if (GetTreeNodeSetting(nodes, "LineAINType", out strValue) && parentForm.patriot.Well.Wells[0].line_config.type.ToString() != strValue)
            {
                nodes["LineAINType"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float lineAINSensorMin;
            if (GetTreeNodeSetting(nodes, "LineAINSensorMin", out strValue) && float.TryParse(strValue, out lineAINSensorMin) && parentForm.patriot.Well.Wells[0].line_config.SensorLow != lineAINSensorMin)
            {
                nodes["LineAINSensorMin"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float lineAINSensorMax;
            if (GetTreeNodeSetting(nodes, "LineAINSensorMax", out strValue) && float.TryParse(strValue, out lineAINSensorMax) && parentForm.patriot.Well.Wells[0].line_config.SensorHigh != lineAINSensorMax)
            {
                nodes["LineAINSensorMax"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float lineAINScaleMin;
            if (GetTreeNodeSetting(nodes, "LineAINScaleMin", out strValue) && float.TryParse(strValue, out lineAINScaleMin) && parentForm.patriot.Well.Wells[0].line_config.ScaleLow != lineAINScaleMin)
            {
                nodes["LineAINScaleMin"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float lineAINScaleMax;
            if (GetTreeNodeSetting(nodes, "LineAINScaleMax", out strValue) && float.TryParse(strValue, out lineAINScaleMax) && parentForm.patriot.Well.Wells[0].line_config.ScaleHigh != lineAINScaleMax)
            {
                nodes["LineAINScaleMax"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            uint index;
            // The AGASensor node holds an unsigned index compared with Wells[0].SensorInd. A
            // negative or non-numeric entry fails to parse and is not flagged.
            if (GetTreeNodeSetting(nodes, "AGASensor", out strValue) && uint.TryParse(strValue, out index) && parentForm.patriot.Well.Wells[0].SensorInd != index)
            {
                nodes["AGASensor"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // The flow checks pair a float close threshold with an unsigned delay, each with the
            // parser for its own type.
            float flowRateClose;
            if (GetTreeNodeSetting(nodes, "FlowRateClose", out strValue) && float.TryParse(strValue, out flowRateClose) && parentForm.patriot.Well.Wells[0].flow.Threshold != flowRateClose)
            {
                nodes["FlowRateClose"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            uint flowRateDelay;
            if (GetTreeNodeSetting(nodes, "FlowRateDelay", out strValue) && uint.TryParse(strValue, out flowRateDelay) && parentForm.patriot.Well.Wells[0].flow.Delay != flowRateDelay)
            {
                nodes["FlowRateDelay"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // The dp group starts with a bool (AfterflowOnly), followed by four float checks: the
            // threshold and three adjustments.
            bool afterflowOnly;
            if (GetTreeNodeSetting(nodes, "DPAfterflowOnly", out strValue) && bool.TryParse(strValue, out afterflowOnly) && parentForm.patriot.Well.Wells[0].dp.AfterflowOnly != afterflowOnly)
            {
                nodes["DPAfterflowOnly"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float dpClose;
            if (GetTreeNodeSetting(nodes, "DPClose", out strValue) && float.TryParse(strValue, out dpClose) && parentForm.patriot.Well.Wells[0].dp.Threshold != dpClose)
            {
                nodes["DPClose"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float dpDecreaseFast;
            if (GetTreeNodeSetting(nodes, "DPDecreaseFast", out strValue) && float.TryParse(strValue, out dpDecreaseFast) && parentForm.patriot.Well.Wells[0].dp.DecreaseFast != dpDecreaseFast)
            {
                nodes["DPDecreaseFast"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float dpIncreaseSlow;
            if (GetTreeNodeSetting(nodes, "DPIncreaseSlow", out strValue) && float.TryParse(strValue, out dpIncreaseSlow) && parentForm.patriot.Well.Wells[0].dp.IncreaseSlow != dpIncreaseSlow)
            {
                nodes["DPIncreaseSlow"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            float dpIncreaseNone;
            if (GetTreeNodeSetting(nodes, "DPIncreaseNone", out strValue) && float.TryParse(strValue, out dpIncreaseNone) && parentForm.patriot.Well.Wells[0].dp.IncreaseNone != dpIncreaseNone)
            {
                nodes["DPIncreaseNone"].BackColor = System.Drawing.Color.Yellow;
                settingsNotLoadingDefaultSettings = true;
            }

            // True if at least one of the checks above found a parsable value that differs from
            // the live setting. Nodes that were missing, could not be parsed or matched do not
            // affect the result.
            return settingsNotLoadingDefaultSettings;
        }
    }
}
