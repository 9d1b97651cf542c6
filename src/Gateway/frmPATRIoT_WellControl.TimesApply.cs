/*
 * Lets an operator edit a well's tubing-closed, tubing-open, afterflow, recovery and fast-run ESD
 * timing settings, checks the edits, sends them to the controller, and reads the results back.
 * Each TextChanged handler compares a box's parsed value against the cached Wells[0] record and
 * colours it: Window means unchanged, Yellow means changed and within the rules, Red means it
 * breaks a rule. ApplyRefreshWellTime runs on a worker task. It sends only Yellow fields, then
 * re-reads every group and calls the Fill methods, which recolour the boxes against the fresh
 * values. The button handlers show a modal busy-wait dialog while that task runs.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Resources;

using System.Configuration;
using SFCore;
using System.Net.Sockets;
using System.Management;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Media;
using System.Drawing;
using SyreMex.Gateway;
using Microsoft.Win32;


namespace SyreMex.Gateway {
    public partial class frmPATRIoT_WellControl : Form {

        /// <summary>
        /// Reads the colour through ReadOnUi rather than touching BackColor directly, because the
        /// callers run inside the worker task body of ApplyRefreshWellTime. Yellow is the marker
        /// the TextChanged handlers give a field that has been edited and passes its rules, so this
        /// test decides whether the field is sent.
        /// </summary>
        private bool IsYellowOnUi(Control c) {
            return ReadOnUi(() => c.BackColor) == Color.Yellow;
        }

        /// <summary>
        /// Same pattern as IsYellowOnUi. It returns the masked text for MaskedToDuration or
        /// MaskedToCount to parse on the worker side.
        /// </summary>
        private string TextOnUi(Control c) {
            return ReadOnUi(() => c.Text);
        }

        /// <summary>
        /// With apply false, it only re-reads the five control groups and refills the form. With
        /// apply true, it first sends each Yellow field through its own Control* setter. The work
        /// runs on a Task.Factory.StartNew task, and all UI work goes through Invoke, so the caller
        /// must already have created NewBusyWait. The returned task's status is the last
        /// CommandStatus seen, which is OK only if the final pass completed every step.
        /// </summary>
        private System.Threading.Tasks.Task<CommandStatus> ApplyRefreshWellTime(bool apply) {
            return System.Threading.Tasks.Task.Factory.StartNew(
                delegate {
                    CommandStatus retstat = CommandStatus.OK;
                    // Each pass runs until the first non-OK status, then the while condition hands
                    // that status to NewBusyWait.Done. A false result from Done starts the whole
                    // sequence again from the console check, and a true result ends the task.
                    // Fields sent successfully on an earlier pass are still Yellow on the retry,
                    // because the Fill methods that recolour them only run after a fully
                    // successful pass.
                    do {
                        Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));

                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                            new object[] { "Checking Console" });
                        // If the console check fails, nothing is sent or refreshed on this pass,
                        // and the status goes straight to Done.
                        retstat = parent.patriot.GetConsolePrompt();
                        if (retstat == CommandStatus.OK) {
                            if (apply) {
                                // Minimum, maximum and time are handled as one unit, because their
                                // validity depends on each other. A box only turns Yellow when all
                                // three satisfy min <= time <= max.
                                if (IsYellowOnUi(tbTubingClosedMinTime) || IsYellowOnUi(tbTubingClosedMaxTime) || IsYellowOnUi(tbTubingClosedTime)) {
                                    bool min_time_changed = IsYellowOnUi(tbTubingClosedMinTime);
                                    bool max_time_changed = IsYellowOnUi(tbTubingClosedMaxTime);
                                    bool time_changed = IsYellowOnUi(tbTubingClosedTime);
                                    // These are the cached values from the last read. The send
                                    // order below compares against them to decide whether each
                                    // limit is moving up or down.
                                    uint ttimin = parent.patriot.Well.Wells[0].tubing_close.min_time;
                                    uint ttimax = parent.patriot.Well.Wells[0].tubing_close.max_time;
                                    uint ttmin = (min_time_changed ? MaskedToDuration(TextOnUi(tbTubingClosedMinTime)) : ttimin);
                                    uint ttmax = (max_time_changed ? MaskedToDuration(TextOnUi(tbTubingClosedMaxTime)) : ttimax);

                                    // The send order first widens the stored range (raise max,
                                    // lower min), then sets the time, then narrows it (lower max,
                                    // raise min). If the new values satisfy min <= max, the stored
                                    // minimum never exceeds the stored maximum at any step.
                                    // Example: stored 10..100, new 120..200. Max goes to 200 here,
                                    // and min goes to 120 only at the last step. Sending min first
                                    // would have placed 120 above the stored max of 100.
                                    if (max_time_changed && ttmax > ttimax) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Maximum Tubing Closed Time" });
                                        retstat = parent.patriot.Well.ControlTubingCloseMaxTime(ttmax);
                                        // In a do-while, continue jumps to the loop condition, so
                                        // a failed send skips every later field and the refresh
                                        // chain, and the status goes to Done.
                                        if (retstat != CommandStatus.OK) continue;
                                    }

                                    if (min_time_changed && ttmin < ttimin) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Minimum Tubing Closed Time" });
                                        retstat = parent.patriot.Well.ControlTubingCloseMinTime(ttmin);
                                        if (retstat != CommandStatus.OK) continue;
                                    }

                                    // The time is sent after the range has been widened and before
                                    // it is narrowed, so it is inside the stored range at the
                                    // moment it is set.
                                    if (time_changed) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Tubing Closed Time" });
                                        retstat = parent.patriot.Well.ControlTubingCloseTime(MaskedToDuration(TextOnUi(tbTubingClosedTime)));
                                        if (retstat != CommandStatus.OK) continue;
                                    }

                                    // This is the narrowing half. A maximum that went up was
                                    // already sent above, so only a decrease is sent here. Each
                                    // limit is therefore sent at most once.
                                    if (max_time_changed && ttmax < ttimax) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Maximum Tubing Closed Time" });
                                        retstat = parent.patriot.Well.ControlTubingCloseMaxTime(ttmax);
                                        if (retstat != CommandStatus.OK) continue;
                                    }

                                    if (min_time_changed && ttmin > ttimin) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Minimum Tubing Closed Time" });
                                        retstat = parent.patriot.Well.ControlTubingCloseMinTime(ttmin);
                                        if (retstat != CommandStatus.OK) continue;
                                    }
                                }

                                // The remaining fields are independent of each other. Each is sent
                                // only when its own box is Yellow, in a fixed order, and a failure
                                // stops the rest of the pass.
                                if (IsYellowOnUi(tbTubingClosedDecreaseFast)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Tubing Closed Time Decrease on Fast Arrival" });
                                    retstat = parent.patriot.Well.ControlTubingCloseDecreaseFast(MaskedToDuration(TextOnUi(tbTubingClosedDecreaseFast)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbTubingClosedIncreaseSlow)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Tubing Closed Time Increase on Slow Arrival" });
                                    retstat = parent.patriot.Well.ControlTubingCloseIncreaseSlow(MaskedToDuration(TextOnUi(tbTubingClosedIncreaseSlow)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbTubingClosedIncreaseNone)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Tubing Closed Time Increase on No Arrival" });
                                    retstat = parent.patriot.Well.ControlTubingCloseIncreaseNone(MaskedToDuration(TextOnUi(tbTubingClosedIncreaseNone)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbTubingOpenTime)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Tubing Open Time" });
                                    retstat = parent.patriot.Well.ControlTubingOpenTime(MaskedToDuration(TextOnUi(tbTubingOpenTime)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbTubingOpenFastTime)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Tubing Open Fast Time" });
                                    retstat = parent.patriot.Well.ControlTubingOpenFastTime(MaskedToDuration(TextOnUi(tbTubingOpenFastTime)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbTubingOpenSlowTime)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Tubing Open Slow Time" });
                                    retstat = parent.patriot.Well.ControlTubingOpenSlowTime(MaskedToDuration(TextOnUi(tbTubingOpenSlowTime)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                // Afterflow minimum, maximum and time follow the same widen, set,
                                // narrow order as the tubing-closed group, using the afterflow
                                // cached values.
                                if (IsYellowOnUi(tbAfterflowMinTime) || IsYellowOnUi(tbAfterflowMaxTime) || IsYellowOnUi(tbAfterflowTime)) {
                                    bool min_time_changed = IsYellowOnUi(tbAfterflowMinTime);
                                    bool max_time_changed = IsYellowOnUi(tbAfterflowMaxTime);
                                    bool time_changed = IsYellowOnUi(tbAfterflowTime);
                                    uint aftimin = parent.patriot.Well.Wells[0].afterflow.min_time;
                                    uint aftimax = parent.patriot.Well.Wells[0].afterflow.max_time;
                                    uint aftmin = (min_time_changed ? MaskedToDuration(TextOnUi(tbAfterflowMinTime)) : aftimin);
                                    uint aftmax = (max_time_changed ? MaskedToDuration(TextOnUi(tbAfterflowMaxTime)) : aftimax);

                                    if (max_time_changed && aftmax > aftimax) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Afterflow Maximum Time" });
                                        retstat = parent.patriot.Well.ControlAfterflowMaxTime(aftmax);
                                        if (retstat != CommandStatus.OK) continue;
                                    }

                                    if (min_time_changed && aftmin < aftimin) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Afterflow Minimum Time" });
                                        retstat = parent.patriot.Well.ControlAfterflowMinTime(aftmin);
                                        if (retstat != CommandStatus.OK) continue;
                                    }

                                    if (time_changed) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Afterflow Time" });
                                        retstat = parent.patriot.Well.ControlAfterflowTime(MaskedToDuration(TextOnUi(tbAfterflowTime)));
                                        if (retstat != CommandStatus.OK) continue;
                                    }

                                    if (max_time_changed && aftmax < aftimax) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Afterflow Maximum Time" });
                                        retstat = parent.patriot.Well.ControlAfterflowMaxTime(aftmax);
                                        if (retstat != CommandStatus.OK) continue;
                                    }

                                    if (min_time_changed && aftmin > aftimin) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Setting Afterflow Minimum Time" });
                                        retstat = parent.patriot.Well.ControlAfterflowMinTime(aftmin);
                                        if (retstat != CommandStatus.OK) continue;
                                    }
                                }

                                if (IsYellowOnUi(tbAfterflowIncreaseFast)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Afterflow Time Increase on Fast Arrival" });
                                    retstat = parent.patriot.Well.ControlAfterflowIncreaseFast(MaskedToDuration(TextOnUi(tbAfterflowIncreaseFast)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbAfterflowDecreaseSlow)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Afterflow Time Decrease on Slow Arrival" });
                                    retstat = parent.patriot.Well.ControlAfterflowDecreaseSlow(MaskedToDuration(TextOnUi(tbAfterflowDecreaseSlow)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbRecoveryTime)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Recovery Time" });
                                    retstat = parent.patriot.Well.ControlRecoveryTime(MaskedToDuration(TextOnUi(tbRecoveryTime)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbRecoveryInitialCount)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Recovery Initial Count" });
                                    // Counts are parsed with MaskedToCount rather than
                                    // MaskedToDuration, matching CountToMasked in
                                    // FillWellRecovery.
                                    retstat = parent.patriot.Well.ControlRecoveryInitialCount(MaskedToCount(TextOnUi(tbRecoveryInitialCount)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbFastRunESDTime)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Fast Run ESD Safe Time" });
                                    retstat = parent.patriot.Well.ControlFastRunESDSafeTime(MaskedToDuration(TextOnUi(tbFastRunESDTime)));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                // The shutdown mode is keyed on the Closed radio button's colour,
                                // and its Checked state is the value sent. True means the Closed
                                // option is selected.
                                if (IsYellowOnUi(rbFastRunESDClosed)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Fast Run ESD Shutdown Mode" });
                                    retstat = parent.patriot.Well.ControlFastRunESDShutdownMode(ReadOnUi(() => rbFastRunESDClosed.Checked));
                                    if (retstat != CommandStatus.OK) continue;
                                }

                                if (IsYellowOnUi(tbFastRunESDSafeCount)) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Setting Fast Run ESD Maximum Safe Count" });
                                    retstat = parent.patriot.Well.ControFastRunESDMaxCount(MaskedToCount(TextOnUi(tbFastRunESDSafeCount)));
                                    if (retstat != CommandStatus.OK) continue;
                                }
                            }
                            // This refresh chain runs in both modes. The five groups are re-read
                            // in sequence, each only if the previous one returned OK, and the form
                            // is refilled only when all five succeed.
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                new object[] { "Refreshing Tubing Closed Control" });
                            retstat = parent.patriot.Well.ControlTubingClose();
                            if (retstat == CommandStatus.OK) {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                    new object[] { "Refreshing Tubing Open Control" });
                                retstat = parent.patriot.Well.ControlTubingOpen();
                                if (retstat == CommandStatus.OK) {
                                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                        new object[] { "Refreshing Afterflow Control" });
                                    retstat = parent.patriot.Well.ControlAfterflow();
                                    if (retstat == CommandStatus.OK) {
                                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                            new object[] { "Refreshing Recovery Control" });
                                        retstat = parent.patriot.Well.ControlRecovery();
                                        if (retstat == CommandStatus.OK) {
                                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                                new object[] { "Refreshing Fast Run ESD Control" });
                                            retstat = parent.patriot.Well.ControlFastRunESD();
                                            if (retstat == CommandStatus.OK) {
                                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                                    new object[] { "Filling Status" });
                                                // The Fill methods replace the box texts with the
                                                // values just read and re-run the colour handlers.
                                                // Fields whose send took effect therefore drop from
                                                // Yellow back to Window.
                                                Invoke(new VoidDelegate(FillWellStatus));
                                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                                    new object[] { "Filling Tubing Closed Control" });
                                                Invoke(new VoidDelegate(FillWellTubingClosedControl));
                                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                                    new object[] { "Filling Tubing Open Control" });
                                                Invoke(new VoidDelegate(FillWellTubingOpenControl));
                                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                                    new object[] { "Filling Afterflow Control" });
                                                Invoke(new VoidDelegate(FillWellAfterflowControl));
                                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                                    new object[] { "Filling Recovery Control" });
                                                Invoke(new VoidDelegate(FillWellRecovery));
                                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage),
                                                    new object[] { "Filling Fast Run ESD Control" });
                                                Invoke(new VoidDelegate(FillWellFastRunESD));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), new object[] { (object)retstat }));

                    // This is the status of the final pass, after Done has accepted it.
                    return retstat;
                }
            );
        }

        /// <summary>
        /// Each box's text is set and then its handler is called directly. Setting Text to the
        /// value it already holds raises no TextChanged in WinForms, so without the explicit call
        /// the colour would still reflect the old cached value. While time, min and max are filled
        /// one by one, the shared rule check can briefly see a mix of old and new values. The last
        /// call, after max is set, decides the final colours of all three.
        /// </summary>
        public void FillWellTubingClosedControl() {
            SFCore.Well.Well_Container w = parent.patriot.Well.Wells[0];
            tbTubingClosedTime.Text = DurationToMasked(w.tubing_close.time);
            tbTubingClosedTime_TextChanged(this, new System.EventArgs());
            tbTubingClosedMinTime.Text = DurationToMasked(w.tubing_close.min_time);
            tbTubingClosedMinTime_TextChanged(this, new System.EventArgs());
            tbTubingClosedMaxTime.Text = DurationToMasked(w.tubing_close.max_time);
            tbTubingClosedMaxTime_TextChanged(this, new System.EventArgs());
            tbTubingClosedDecreaseFast.Text = DurationToMasked(w.tubing_close.decrease_fast);
            tbTubingClosedDecreaseFast_TextChanged(this, new System.EventArgs());
            tbTubingClosedIncreaseSlow.Text = DurationToMasked(w.tubing_close.increase_slow);
            tbTubingClosedIncreaseSlow_TextChanged(this, new System.EventArgs());
            tbTubingClosedIncreaseNone.Text = DurationToMasked(w.tubing_close.increase_none);
            tbTubingClosedIncreaseNone_TextChanged(this, new System.EventArgs());
        }
        /// <summary>
        /// Resets the tubing-closed boxes to zero, except the maximum, which gets
        /// OFFLINE_CLEAR_MAX. The colours are forced to Window after the texts are set, so a colour
        /// chosen by any TextChanged handler during the text change is overwritten and the cleared
        /// boxes are never marked as edits.
        /// </summary>
        private void ClearWellTubingClosedControl() {
            tbTubingClosedTime.Text = DurationToMasked(0);
            tbTubingClosedMinTime.Text = DurationToMasked(0);
            tbTubingClosedMaxTime.Text = DurationToMasked(OFFLINE_CLEAR_MAX);
            tbTubingClosedTime.BackColor = SystemColors.Window;
            tbTubingClosedMinTime.BackColor = SystemColors.Window;
            tbTubingClosedMaxTime.BackColor = SystemColors.Window;
            tbTubingClosedDecreaseFast.Text = DurationToMasked(0);
            tbTubingClosedDecreaseFast.BackColor = SystemColors.Window;
            tbTubingClosedIncreaseSlow.Text = DurationToMasked(0);
            tbTubingClosedIncreaseSlow.BackColor = SystemColors.Window;
            tbTubingClosedIncreaseNone.Text = DurationToMasked(0);
            tbTubingClosedIncreaseNone.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Same text-then-handler pattern as FillWellTubingClosedControl. Each of these three boxes
        /// is validated on its own.
        /// </summary>
        public void FillWellTubingOpenControl() {
            SFCore.Well.Well_Container w = parent.patriot.Well.Wells[0];
            tbTubingOpenTime.Text = DurationToMasked(w.tubing_open.time);
            tbTubingOpenTime_TextChanged(this, new System.EventArgs());
            tbTubingOpenFastTime.Text = DurationToMasked(w.tubing_open.fast_time);
            tbTubingOpenFastTime_TextChanged(this, new System.EventArgs());
            tbTubingOpenSlowTime.Text = DurationToMasked(w.tubing_open.slow_time);
            tbTubingOpenSlowTime_TextChanged(this, new System.EventArgs());
        }
        /// <summary>
        /// Zeroes the tubing-open boxes and sets their colours last, after the texts, so any colour
        /// from a handler is overwritten.
        /// </summary>
        private void ClearWellTubingOpenControl() {
            tbTubingOpenTime.Text = DurationToMasked(0);
            tbTubingOpenTime.BackColor = SystemColors.Window;
            tbTubingOpenFastTime.Text = DurationToMasked(0);
            tbTubingOpenFastTime.BackColor = SystemColors.Window;
            tbTubingOpenSlowTime.Text = DurationToMasked(0);
            tbTubingOpenSlowTime.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Fills time, maximum and minimum first, then the two adjustment fields, calling each
        /// box's handler after setting its text so the colours match the fresh Wells[0] values.
        /// </summary>
        public void FillWellAfterflowControl() {
            SFCore.Well.Well_Container w = parent.patriot.Well.Wells[0];
            tbAfterflowTime.Text = DurationToMasked(w.afterflow.time);
            tbAfterflowTime_TextChanged(this, new System.EventArgs());
            tbAfterflowMaxTime.Text = DurationToMasked(w.afterflow.max_time);
            tbAfterflowMaxTime_TextChanged(this, new System.EventArgs());
            tbAfterflowMinTime.Text = DurationToMasked(w.afterflow.min_time);
            tbAfterflowMinTime_TextChanged(this, new System.EventArgs());
            tbAfterflowIncreaseFast.Text = DurationToMasked(w.afterflow.increase_fast);
            tbAfterflowIncreaseFast_TextChanged(this, new System.EventArgs());
            tbAfterflowDecreaseSlow.Text = DurationToMasked(w.afterflow.decrease_slow);
            tbAfterflowDecreaseSlow_TextChanged(this, new System.EventArgs());
        }
        /// <summary>
        /// As in ClearWellTubingClosedControl, the maximum is cleared to OFFLINE_CLEAR_MAX while
        /// the other afterflow boxes are cleared to zero.
        /// </summary>
        private void ClearWellAfterflowControl() {
            tbAfterflowTime.Text = DurationToMasked(0);
            tbAfterflowMaxTime.Text = DurationToMasked(OFFLINE_CLEAR_MAX);
            tbAfterflowMinTime.Text = DurationToMasked(0);
            tbAfterflowTime.BackColor = SystemColors.Window;
            tbAfterflowMaxTime.BackColor = SystemColors.Window;
            tbAfterflowMinTime.BackColor = SystemColors.Window;
            tbAfterflowIncreaseFast.Text = DurationToMasked(0);
            tbAfterflowIncreaseFast.BackColor = SystemColors.Window;
            tbAfterflowDecreaseSlow.Text = DurationToMasked(0);
            tbAfterflowDecreaseSlow.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// The recovery time is a duration, and the initial count is formatted with CountToMasked.
        /// </summary>
        public void FillWellRecovery() {
            SFCore.Well.Well_Container w = parent.patriot.Well.Wells[0];
            tbRecoveryTime.Text = DurationToMasked(w.recovery.time);
            tbRecoveryTime_TextChanged(this, new System.EventArgs());
            tbRecoveryInitialCount.Text = CountToMasked(w.recovery.initial_count);
            tbRecoveryInitialCount_TextChanged(this, new System.EventArgs());
        }
        /// <summary>
        /// Clears both recovery boxes and resets their colours to Window.
        /// </summary>
        private void ClearWellRecovery() {
            tbRecoveryTime.Text = DurationToMasked(0);
            tbRecoveryTime.BackColor = SystemColors.Window;
            tbRecoveryInitialCount.Text = CountToMasked(0);
            tbRecoveryInitialCount.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Both radio buttons are set explicitly from shutdown_mode, and then only the Closed
        /// handler is called. That button is the one whose colour ApplyRefreshWellTime checks.
        /// </summary>
        public void FillWellFastRunESD() {
            SFCore.Well.Well_Container w = parent.patriot.Well.Wells[0];
            tbFastRunESDTime.Text = DurationToMasked(w.fast_run_esd.safe_time);
            tbFastRunESDTime_TextChanged(this, new System.EventArgs());
            rbFastRunESDClosed.Checked = w.fast_run_esd.shutdown_mode;
            rbFastRunESDOpen.Checked = !w.fast_run_esd.shutdown_mode;
            rbFastRunESDClosed_CheckedChanged(this, new System.EventArgs());
            tbFastRunESDSafeCount.Text = CountToMasked(w.fast_run_esd.max_unsafe_runs);
            tbFastRunESDSafeCount_TextChanged(this, new System.EventArgs());
        }
        /// <summary>
        /// Unlike the Fill method, this leaves both radio buttons unchecked, so neither mode is
        /// shown while cleared.
        /// </summary>
        private void ClearWellFastRunESD() {
            tbFastRunESDTime.Text = DurationToMasked(0);
            tbFastRunESDTime.BackColor = SystemColors.Window;
            rbFastRunESDClosed.Checked = false;
            rbFastRunESDOpen.Checked = false;
            rbFastRunESDClosed.BackColor = SystemColors.Window;
            rbFastRunESDOpen.BackColor = SystemColors.Window;
            tbFastRunESDSafeCount.Text = CountToMasked(0);
            tbFastRunESDSafeCount.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Cancelling the close and hiding the form keeps this instance and its controls alive, so
        /// it can be shown again without being rebuilt.
        /// </summary>
        private void frmPATRIoT_WellControl_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// A new busy-wait dialog is created before the task starts, because the task's first
        /// Invoke calls target NewBusyWait. ShowDialog then blocks this handler while its modal
        /// loop processes those Invoke calls. The returned task is not awaited.
        /// </summary>
        private void btnRefreshWellTime_Click(object sender, EventArgs e) {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshWellTime(false);
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// This works the same way as btnRefreshWellTime_Click, except that apply is true, so
        /// Yellow fields are sent before the refresh.
        /// </summary>
        private void btnApplyWellTime_Click(object sender, EventArgs e) {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshWellTime(true);
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// The three tubing-closed boxes are validated together, because each box's rule involves
        /// the other two. A box is Red if it breaks min &lt;= time &lt;= max or exceeds 86400.
        /// Otherwise it is Window if it equals the cached value and Yellow if it differs. Example:
        /// time 300, min 60, max 600, all valid. Changing min to 700 makes min Red (above max) and
        /// time Red (below min), while max, still valid against both, keeps its non-Red colour.
        /// btnApplyTime_Refresh is called after the colours are set.
        /// </summary>
        private void tbTubingClosedTimeMaxMin_TextChanged() {
            uint ttime = MaskedToDuration(tbTubingClosedTime.Text);
            uint ttmax = MaskedToDuration(tbTubingClosedMaxTime.Text);
            uint ttmin = MaskedToDuration(tbTubingClosedMinTime.Text);
            bool ruletime = (ttime >= ttmin && ttime <= ttmax && ttime >= 0 && ttime <= 86400);
            bool ruletmax = (ttmax >= ttmin && ttmax >= ttime && ttmax >= 0 && ttmax <= 86400);
            bool ruletmin = (ttmin <= ttmax && ttmin <= ttime && ttmin >= 0 && ttmin <= 86400);
            if (!ruletime) tbTubingClosedTime.BackColor = Color.Red;
            else if (ttime == parent.patriot.Well.Wells[0].tubing_close.time) tbTubingClosedTime.BackColor = SystemColors.Window;
            else tbTubingClosedTime.BackColor = Color.Yellow;
            if (!ruletmax) tbTubingClosedMaxTime.BackColor = Color.Red;
            else if (ttmax == parent.patriot.Well.Wells[0].tubing_close.max_time) tbTubingClosedMaxTime.BackColor = SystemColors.Window;
            else tbTubingClosedMaxTime.BackColor = Color.Yellow;
            if (!ruletmin) tbTubingClosedMinTime.BackColor = Color.Red;
            else if (ttmin == parent.patriot.Well.Wells[0].tubing_close.min_time) tbTubingClosedMinTime.BackColor = SystemColors.Window;
            else tbTubingClosedMinTime.BackColor = Color.Yellow;
            btnApplyTime_Refresh();
        }
        /// <summary>
        /// All three box handlers delegate to the shared check, so editing any one of them
        /// re-colours all three.
        /// </summary>
        private void tbTubingClosedTime_TextChanged(object sender, System.EventArgs e) {
            tbTubingClosedTimeMaxMin_TextChanged();
        }
        private void tbTubingClosedMinTime_TextChanged(object sender, System.EventArgs e) {
            tbTubingClosedTimeMaxMin_TextChanged();
        }
        private void tbTubingClosedMaxTime_TextChanged(object sender, System.EventArgs e) {
            tbTubingClosedTimeMaxMin_TextChanged();
        }
        /// <summary>
        /// The single-field handlers test equality with the cached value before the range, so a
        /// cached value above 86400 shows Window rather than Red. Example: cached 90000. The text
        /// 90000 shows Window, while 90001 shows Red and 500 shows Yellow.
        /// </summary>
        private void tbTubingClosedDecreaseFast_TextChanged(object sender, System.EventArgs e) {
            uint rulev = MaskedToDuration(tbTubingClosedDecreaseFast.Text);
            if (rulev == parent.patriot.Well.Wells[0].tubing_close.decrease_fast) tbTubingClosedDecreaseFast.BackColor = SystemColors.Window;
            else if (rulev >= 0 && rulev <= 86400) tbTubingClosedDecreaseFast.BackColor = Color.Yellow;
            else tbTubingClosedDecreaseFast.BackColor = Color.Red;
            btnApplyTime_Refresh();
        }

        /// <summary>
        /// Same order as the decrease-fast handler: cached match, then the range up to 86400, then
        /// Red.
        /// </summary>
        private void tbTubingClosedIncreaseSlow_TextChanged(object sender, System.EventArgs e) {
            uint rulev = MaskedToDuration(tbTubingClosedIncreaseSlow.Text);
            if (rulev == parent.patriot.Well.Wells[0].tubing_close.increase_slow) tbTubingClosedIncreaseSlow.BackColor = SystemColors.Window;
            else if (rulev >= 0 && rulev <= 86400) tbTubingClosedIncreaseSlow.BackColor = Color.Yellow;
            else tbTubingClosedIncreaseSlow.BackColor = Color.Red;
            btnApplyTime_Refresh();
        }

        /// <summary>
        /// Same order as the decrease-fast handler: cached match, then the range up to 86400, then
        /// Red.
        /// </summary>
        private void tbTubingClosedIncreaseNone_TextChanged(object sender, System.EventArgs e) {
            uint rulev = MaskedToDuration(tbTubingClosedIncreaseNone.Text);
            if (rulev == parent.patriot.Well.Wells[0].tubing_close.increase_none) tbTubingClosedIncreaseNone.BackColor = SystemColors.Window;
            else if (rulev >= 0 && rulev <= 86400) tbTubingClosedIncreaseNone.BackColor = Color.Yellow;
            else tbTubingClosedIncreaseNone.BackColor = Color.Red;
            btnApplyTime_Refresh();
        }

        /// <summary>
        /// The tubing-open boxes use the same cached-match-first order. A Red value here is never
        /// sent, because ApplyRefreshWellTime only sends Yellow boxes.
        /// </summary>
        private void tbTubingOpenTime_TextChanged(object sender, System.EventArgs e) {
            uint rulev = MaskedToDuration(tbTubingOpenTime.Text);
            if (rulev == parent.patriot.Well.Wells[0].tubing_open.time) tbTubingOpenTime.BackColor = SystemColors.Window;
            else if (rulev >= 0 && rulev <= 86400) tbTubingOpenTime.BackColor = Color.Yellow;
            else tbTubingOpenTime.BackColor = Color.Red;
            btnApplyTime_Refresh();
        }
        /// <summary>
        /// The fast-arrival open time is checked against the cached tubing_open.fast_time with the
        /// same order and the 86400 upper bound.
        /// </summary>
        private void tbTubingOpenFastTime_TextChanged(object sender, System.EventArgs e) {
            uint ruleff = MaskedToDuration(tbTubingOpenFastTime.Text);
            if (ruleff == parent.patriot.Well.Wells[0].tubing_open.fast_time) tbTubingOpenFastTime.BackColor = SystemColors.Window;
            else if (ruleff >= 0 && ruleff <= 86400) tbTubingOpenFastTime.BackColor = Color.Yellow;
            else tbTubingOpenFastTime.BackColor = Color.Red;
            btnApplyTime_Refresh();
        }
        /// <summary>
        /// The slow-arrival open time is checked against the cached tubing_open.slow_time, then the
        /// 86400 bound. btnApplyTime_Refresh is called last, as in every handler.
        /// </summary>
        private void tbTubingOpenSlowTime_TextChanged(object sender, System.EventArgs e) {
            uint rulets = MaskedToDuration(tbTubingOpenSlowTime.Text);
            if (MaskedToDuration(tbTubingOpenSlowTime.Text) == parent.patriot.Well.Wells[0].tubing_open.slow_time) tbTubingOpenSlowTime.BackColor = SystemColors.Window;
            else if (rulets >= 0 && rulets <= 86400) tbTubingOpenSlowTime.BackColor = Color.Yellow;
            else tbTubingOpenSlowTime.BackColor = Color.Red;
            btnApplyTime_Refresh();
        }
    }
}
