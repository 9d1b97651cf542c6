/*
 * Sends the operator's edited pressure override settings to the connected controller, then reads
 * every override group back and refills the form. ApplyRefreshWellOverrides does this work on a
 * pool thread and passes status text to the NewBusyWait display through Invoke. A control with a
 * yellow background counts as edited and is the only kind of field that gets sent. Every device
 * call writes its CommandStatus into one shared variable, and the first result that is not Okay
 * stops all later sends, reads and refills in that pass. At the end of each pass NewBusyWait.Done
 * receives that status and decides whether the whole sequence, console check included, runs again.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Management;
using System.Xml.Serialization;

using SFCore;
using static SFCore.PATRIoT;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        #region Methods

        /// <summary>
        /// When apply is false, only the console check, the read-back and the form refill run. When
        /// apply is true, the edited fields are sent first. The task's result is the status of the
        /// final pass, the one that NewBusyWait.Done accepted as ending the loop.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshWellOverrides(bool apply)
        {
            // StartNew runs the body away from the UI thread. For that reason every busy-display
            // update and form refill below goes through this.Invoke, which blocks this worker
            // until the UI thread has run the delegate.
            return Task.Factory.StartNew(() =>
            {
                // GetConsolePrompt overwrites this at the top of every pass before anything reads
                // it, so its starting value is never used.
                var cs = CommandStatus.Okay;
                // Each pass ends at the loop condition. The continue further down jumps there too,
                // so every pass, successful or not, is reported to Done.
                do
                {
                    // The marquee and the message are set again at the start of every pass, so a
                    // retry shows the console check again instead of the last message from the
                    // previous pass.
                    this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // Every later step is gated on this status. If the console check fails, the
                    // pass skips sending, reading and refilling alike and goes straight to Done.
                    cs = parent.patriot.GetConsolePrompt();
                    if (cs == CommandStatus.Okay)
                    {
                        if (apply)
                        {
                            // This is the shared out target for every single-value TryParse below,
                            // and each use overwrites it. A failed parse short-circuits its
                            // condition, so the send is skipped and no zero is ever sent in place
                            // of bad text.
                            float result = 0;
                            // Tubing
                            if (tbTPOpenOverrideMin.BackColor == Color.Yellow || tbTPOpenOverrideMax.BackColor == Color.Yellow || tbTPOpenThreshold.BackColor == Color.Yellow)
                            {
                                // Tubing open min, max and threshold are handled as one group. The
                                // point in the sequence at which each bound reaches the controller
                                // depends on whether it widens or narrows the stored range
                                // relative to the threshold send.
                                bool updateOpenMin = tbTPOpenOverrideMin.BackColor == Color.Yellow;
                                bool updateOpenMax = tbTPOpenOverrideMax.BackColor == Color.Yellow;
                                bool updateOpenThreshold = tbTPOpenThreshold.BackColor == Color.Yellow;

                                // A field that fails to parse is treated as unedited, so it keeps
                                // its stored bound and nothing is sent for it.
                                updateOpenMin &= float.TryParse(tbTPOpenOverrideMin.Text, out float minValCandidate);
                                updateOpenMax &= float.TryParse(tbTPOpenOverrideMax.Text, out float maxValCandidate);
                                // The stored bounds are read from the first entry of Wells, which
                                // holds what the last read-back left there. They decide which
                                // direction each entered bound moves.
                                var setOpenMin = parent.patriot.Well.Wells[0].tubing_pressure.OpenMin;
                                var setOpenMax = parent.patriot.Well.Wells[0].tubing_pressure.OpenMax;
                                // A bound that is not being updated takes its stored value as its
                                // target. Neither the widening branch nor the narrowing branch can
                                // then fire for it. An entered value equal to the stored one is
                                // likewise never sent, because both comparisons are strict.
                                float minTargetVal = updateOpenMin ? minValCandidate : setOpenMin;
                                float maxTargetVal = updateOpenMax ? maxValCandidate : setOpenMax;

                                // --- Check and Set Max Open Pressure ---
                                if (updateOpenMax && maxTargetVal > setOpenMax && cs == CommandStatus.Okay)
                                {
                                    // Widening branch: a raised maximum is sent before the
                                    // threshold. When the threshold goes out, the upper bound is
                                    // already the larger of the old and new maximums.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Maximum");
                                    cs = parent.patriot.Well.PressureTubingOpenMax(maxTargetVal);
                                }

                                // --- Check and Set Min Open Pressure ---
                                if (updateOpenMin && minTargetVal < setOpenMin && cs == CommandStatus.Okay)
                                {
                                    // A lowered minimum is likewise sent before the threshold, so
                                    // the lower bound is already the smaller of the old and new
                                    // minimums when the threshold is sent.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Minimum");
                                    cs = parent.patriot.Well.PressureTubingOpenMin(minTargetVal);
                                }

                                // --- Check and Set Threshold ---
                                if (updateOpenThreshold && float.TryParse(tbTPOpenThreshold.Text, out result) && cs == CommandStatus.Okay)
                                {
                                    // By this point the controller's range covers both the old and
                                    // the new ranges. Example: stored 50 to 150, entered min 80,
                                    // max 200, threshold 180. Max 200 goes first. Min is skipped
                                    // here because 80 is not below 50. Threshold 180 goes out
                                    // while the range is 50 to 200, and min 80 is sent last.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure");
                                    // A threshold that is marked yellow but does not parse is
                                    // skipped. The bound sends are unaffected, because their
                                    // targets were computed separately above.
                                    cs = parent.patriot.Well.PressureTubingOpenThreshold(result);
                                }


                                // --- Check and Set Max Open Pressure ---
                                if (updateOpenMax && maxTargetVal < setOpenMax && cs == CommandStatus.Okay)
                                {
                                    // Narrowing branch: a lowered maximum is sent only after the
                                    // threshold. For any one bound, exactly one of its two
                                    // branches can fire, since the two comparisons are strict and
                                    // opposite.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Maximum");
                                    cs = parent.patriot.Well.PressureTubingOpenMax(maxTargetVal);
                                }

                                // --- Check and Set Min Open Pressure ---
                                if (updateOpenMin && minTargetVal > setOpenMin && cs == CommandStatus.Okay)
                                {
                                    // A raised minimum is the last tubing open send. In the
                                    // example above, this is where min 80 goes out.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Minimum");
                                    cs = parent.patriot.Well.PressureTubingOpenMin(minTargetVal);
                                }
                            }

                            // The adjustment fields from here on are independent single values.
                            // Each one is sent only when it is yellow, its text parses as a float,
                            // and nothing earlier in this pass has failed. Their order is simply
                            // the order listed.
                            if (tbTPOpenDecreaseFast.BackColor == Color.Yellow && float.TryParse(tbTPOpenDecreaseFast.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Decrease on Fast Arrival");
                                cs = parent.patriot.Well.PressureTubingOpenDecreaseFast(result);
                            }
                            if (tbTPOpenIncreaseSlow.BackColor == Color.Yellow && float.TryParse(tbTPOpenIncreaseSlow.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Increase on Slow Arrival");
                                cs = parent.patriot.Well.PressureTubingOpenIncreaseSlow(result);
                            }
                            if (tbTPOpenIncreaseNone.BackColor == Color.Yellow && float.TryParse(tbTPOpenIncreaseNone.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Increase on No Arrival");
                                cs = parent.patriot.Well.PressureTubingOpenIncreaseNone(result);
                            }

                            // Tubing Close
                            if (tbTPCloseOverrideMin.BackColor == Color.Yellow || tbTPCloseOverrideMax.BackColor == Color.Yellow || tbTPCloseThreshold.BackColor == Color.Yellow)
                            {
                                // Tubing close bounds follow the same widen, threshold, narrow
                                // order as the open group, using the CloseMin and CloseMax stored
                                // for the first well.
                                bool updateCloseMin = tbTPCloseOverrideMin.BackColor == Color.Yellow;
                                bool updateCloseMax = tbTPCloseOverrideMax.BackColor == Color.Yellow;
                                bool updateClosehold = tbTPCloseThreshold.BackColor == Color.Yellow;

                                // As in the open group, a yellow bound that fails to parse falls
                                // back to its stored value and is not sent.
                                updateCloseMin &= float.TryParse(tbTPCloseOverrideMin.Text, out float minValCandidate);
                                updateCloseMax &= float.TryParse(tbTPCloseOverrideMax.Text, out float maxValCandidate);
                                // These stored close bounds are the only reference for direction.
                                // If no read-back has filled them, comparisons run against
                                // whatever the well object already holds.
                                var setCloseMin = parent.patriot.Well.Wells[0].tubing_pressure.CloseMin;
                                var setCloseMax = parent.patriot.Well.Wells[0].tubing_pressure.CloseMax;
                                float minTargetVal = updateCloseMin ? minValCandidate : setCloseMin;
                                float maxTargetVal = updateCloseMax ? maxValCandidate : setCloseMax;

                                // --- Check and Set Max Close Pressure ---
                                if (updateCloseMax && maxTargetVal > setCloseMax && cs == CommandStatus.Okay)
                                {
                                    // This runs only for a maximum above the stored one, so the
                                    // threshold below is sent with the upper bound already raised.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Maximum");
                                    cs = parent.patriot.Well.PressureTubingCloseMax(maxTargetVal);
                                }

                                // --- Check and Set Min Close Pressure ---
                                if (updateCloseMin && minTargetVal < setCloseMin && cs == CommandStatus.Okay)
                                {
                                    // This runs only for a minimum below the stored one, so the
                                    // threshold below is sent with the lower bound already
                                    // lowered.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Minimum");
                                    cs = parent.patriot.Well.PressureTubingCloseMin(minTargetVal);
                                }

                                // --- Check and Set Threshold ---
                                if (updateClosehold && float.TryParse(tbTPCloseThreshold.Text, out result) && cs == CommandStatus.Okay)
                                {
                                    // Example: stored close range 30 to 90, entered max 60 and
                                    // threshold 50. Max is not raised, so the widening branch
                                    // skips it. Threshold 50 is sent inside 30 to 90, and then max
                                    // 60 is sent in the narrowing branch below.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure");
                                    cs = parent.patriot.Well.PressureTubingCloseThreshold(result);
                                }

                                // --- Check and Set Max Close Pressure ---
                                if (updateCloseMax && maxTargetVal < setCloseMax && cs == CommandStatus.Okay)
                                {
                                    // A lowered maximum is sent only now, after the threshold,
                                    // mirroring the open group.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Maximum");
                                    cs = parent.patriot.Well.PressureTubingCloseMax(maxTargetVal);
                                }

                                // --- Check and Set Min Close Pressure ---
                                if (updateCloseMin && minTargetVal > setCloseMin && cs == CommandStatus.Okay)
                                {
                                    // A raised minimum is sent last of the close group.
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Minimum");
                                    cs = parent.patriot.Well.PressureTubingCloseMin(minTargetVal);
                                }
                            }

                            // Checkbox overrides have no text to parse. A yellow background alone
                            // sends the current Checked state, whether that state is true or
                            // false.
                            if (cbTPCloseAfterflowOnly.BackColor == Color.Yellow && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Afterflow Only");
                                // After this, the close adjustment values follow with the same
                                // yellow, parse and status gate as the open ones.
                                cs = parent.patriot.Well.PressureTubingCloseAfterflowOnly(cbTPCloseAfterflowOnly.Checked);
                            }
                            if (tbTPCloseDecreaseFast.BackColor == Color.Yellow && float.TryParse(tbTPCloseDecreaseFast.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Decrease on Fast Arrival");
                                cs = parent.patriot.Well.PressureTubingCloseDecreaseFast(result);
                            }
                            if (tbTPCloseIncreaseSlow.BackColor == Color.Yellow && float.TryParse(tbTPCloseIncreaseSlow.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Increase on Slow Arrival");
                                cs = parent.patriot.Well.PressureTubingCloseIncreaseSlow(result);
                            }
                            if (tbTPCloseIncreaseNone.BackColor == Color.Yellow && float.TryParse(tbTPCloseIncreaseNone.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Increase on No Arrival");
                                cs = parent.patriot.Well.PressureTubingCloseIncreaseNone(result);
                            }

                            // Shutin override
                            if (tbTPShutInLowBound.BackColor == Color.Yellow && float.TryParse(tbTPShutInLowBound.Text, out result) && cs == CommandStatus.Okay)
                            {
                                // Shut-in low and high are sent as independent values, low first.
                                // They are not compared with stored values the way the tubing min
                                // and max are, so their relative order never changes.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Pressure Shut in Low");
                                cs = parent.patriot.Well.PressureShutInLow(result);
                            }
                            if (tbTPShutInHighBound.BackColor == Color.Yellow && float.TryParse(tbTPShutInHighBound.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing Pressure Shut in High");
                                cs = parent.patriot.Well.PressureShutInHigh(result);
                            }

                            // Casing Open
                            if (tbCPOpenThreshold.BackColor == Color.Yellow && float.TryParse(tbCPOpenThreshold.Text, out result) && cs == CommandStatus.Okay)
                            {
                                // Casing open and close have only thresholds and adjustments, with
                                // no min or max bounds here. Each yellow field is sent on its own,
                                // in the order listed.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Open Pressure");
                                cs = parent.patriot.Well.PressureCasingOpenThreshold(result);
                            }
                            if (tbCPOpenDecreaseFast.BackColor == Color.Yellow && float.TryParse(tbCPOpenDecreaseFast.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Open Pressure Decrease on Fast Arrival");
                                cs = parent.patriot.Well.PressureCasingOpenDecreaseFast(result);
                            }
                            if (tbCPOpenIncreaseSlow.BackColor == Color.Yellow && float.TryParse(tbCPOpenIncreaseSlow.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Open Pressure Increase on Slow Arrival");
                                cs = parent.patriot.Well.PressureCasingOpenIncreaseSlow(result);
                            }
                            if (tbCPOpenIncreaseNone.BackColor == Color.Yellow && float.TryParse(tbCPOpenIncreaseNone.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Open Pressure Increase on No Arrival");
                                cs = parent.patriot.Well.PressureCasingOpenIncreaseNone(result);
                            }

                            // Casing Close
                            if (tbCPCloseThreshold.BackColor == Color.Yellow && float.TryParse(tbCPCloseThreshold.Text, out result) && cs == CommandStatus.Okay)
                            {
                                // The casing close threshold goes before its checkbox and
                                // adjustments. A failure here suppresses all of them and every
                                // group after.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Close Pressure");
                                cs = parent.patriot.Well.PressureCasingCloseThreshold(result);
                            }
                            if (cbCPCloseAfterflowOnly.BackColor == Color.Yellow && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Close Pressure Afterflow Only");
                                cs = parent.patriot.Well.PressureCasingCloseAfterflowOnly(cbCPCloseAfterflowOnly.Checked);
                            }
                            if (tbCPCloseDecreaseFast.BackColor == Color.Yellow && float.TryParse(tbCPCloseDecreaseFast.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Close Pressure Decrease on Fast Arrival");
                                cs = parent.patriot.Well.PressureCasingCloseDecreaseFast(result);
                            }
                            if (tbCPCloseIncreaseSlow.BackColor == Color.Yellow && float.TryParse(tbCPCloseIncreaseSlow.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Close Pressure Increase on Slow Arrival");
                                cs = parent.patriot.Well.PressureCasingCloseIncreaseSlow(result);
                            }
                            if (tbCPCloseIncreaseNone.BackColor == Color.Yellow && float.TryParse(tbCPCloseIncreaseNone.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Close Pressure Increase on No Arrival");
                                cs = parent.patriot.Well.PressureCasingCloseIncreaseNone(result);
                            }

                            // Casing shut in override
                            if (tbCPShutIn.BackColor == Color.Yellow && float.TryParse(tbCPShutIn.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Casing Shut in Low");
                                cs = parent.patriot.Well.PressureCasingShutInHigh(result);
                            }

                            // // Load Factor
                            if (tbLFactorOpen.BackColor == Color.Yellow && float.TryParse(tbLFactorOpen.Text, out result) && cs == CommandStatus.Okay)
                            {
                                // Load factor fields use the same yellow, parse and status gate as
                                // the other single values. They run only if every tubing and
                                // casing send before them returned Okay.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting LFactor Open");
                                cs = parent.patriot.Well.PressureLFactorOpenThreshold(result);
                            }
                            if (tbLFactorClose.BackColor == Color.Yellow && float.TryParse(tbLFactorClose.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting LFactor Close");
                                cs = parent.patriot.Well.PressureLFactorCloseThreshold(result);
                            }
                            if (tbLFactorFast.BackColor == Color.Yellow && float.TryParse(tbLFactorFast.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting LFactor Increase on Fast Arrival");
                                cs = parent.patriot.Well.PressureLFactorIncreaseFast(result);
                            }
                            if (tbLFactorSlow.BackColor == Color.Yellow && float.TryParse(tbLFactorSlow.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting LFactor Increase on Slow Arrival");
                                cs = parent.patriot.Well.PressureLFactorDecreaseSlow(result);
                            }
                            if (tbLFactorNone.BackColor == Color.Yellow && float.TryParse(tbLFactorNone.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting LFactor Decrease on No Arrival");
                                cs = parent.patriot.Well.PressureLFactorDecreaseNone(result);
                            }

                            // // Line
                            if (cbLPAfterflowOnly.BackColor == Color.Yellow && cs == CommandStatus.Okay)
                            {
                                // The line group starts with its checkbox, which again sends the
                                // Checked state without any parsing.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Line Pressure Close Afterflow Only");
                                cs = parent.patriot.Well.PressureLineAfterflowOnly(cbLPAfterflowOnly.Checked);
                            }
                            if (tbLPLow.BackColor == Color.Yellow && float.TryParse(tbLPLow.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Line Pressure Close Low");
                                cs = parent.patriot.Well.PressureLineLow(result);
                            }
                            if (tbLPHigh.BackColor == Color.Yellow && float.TryParse(tbLPHigh.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Line Pressure Close High");
                                cs = parent.patriot.Well.PressureLineHigh(result);
                            }
                            if (tbLPLow.BackColor == Color.Yellow && float.TryParse(tbLPLow.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Line Pressure Close Low");
                                cs = parent.patriot.Well.PressureLineLow(result);
                            }
                            if (tbLPDelay.BackColor == Color.Yellow && cs == CommandStatus.Okay)
                            {
                                // The delay field is not parsed as a float. Its masked text is
                                // converted by MaskedToDuration and sent whenever the field is
                                // yellow and the status is still Okay.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Line Pressure Delay");
                                cs = parent.patriot.Well.PressureLineDelay(MaskedToDuration(tbLPDelay.Text), 1);
                            }

                            // // TP - LP
                            if (tbTPLPThreshold.BackColor == Color.Yellow && float.TryParse(tbTPLPThreshold.Text, out result) && cs == CommandStatus.Okay)
                            {
                                // The tubing-minus-line fields are the last sends of the apply
                                // phase. After them, the accumulated status decides whether the
                                // read-back runs.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing - Line Open");
                                cs = parent.patriot.Well.PressureTPLPThreshold(result);
                            }
                            if (tbTPLPDecreaseFast.BackColor == Color.Yellow && float.TryParse(tbTPLPDecreaseFast.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing - Line Decrease on Fast Arrival");
                                cs = parent.patriot.Well.PressureTPLPDecreaseFast(result);
                            }
                            if (tbTPLPIncreaseSlow.BackColor == Color.Yellow && float.TryParse(tbTPLPIncreaseSlow.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing - Line Increase on Slow Arrival");
                                cs = parent.patriot.Well.PressureTPLPIncreaseSlow(result);
                            }
                            if (tbTPLPIncreaseNone.BackColor == Color.Yellow && float.TryParse(tbTPLPIncreaseNone.Text, out result) && cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting Tubing - Line Increase on No Arrival");
                                cs = parent.patriot.Well.PressureTPLPIncreaseNone(result);
                            }
                        }

                        // A failed console check or send jumps to the loop condition and skips the
                        // read-back, so no group is refilled after a failure. Done then receives
                        // the failing status.
                        if (cs != CommandStatus.Okay)
                            continue;

                        // The read-back runs whether or not apply was set, which makes this same
                        // method the plain refresh path. Each read fetches one override group from
                        // the controller and is attempted only if every earlier read returned
                        // Okay.
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Tubing Open Overrides");
                        cs = parent.patriot.Well.PressureTubingOpen();

                        if (cs == CommandStatus.Okay)
                        {
                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Tubing Close Overrides");
                            // The close overrides are read only after the open overrides
                            // succeeded. The nesting keeps cs holding the first failing read's
                            // status.
                            cs = parent.patriot.Well.PressureTubingClose();

                            if (cs == CommandStatus.Okay)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Tubing Shut In Overrides");
                                // Shut-in is read third. A failure here leaves the casing, load
                                // factor, line and TP-LP groups unread for this pass.
                                cs = parent.patriot.Well.PressureShutIn();

                                if (cs == CommandStatus.Okay)
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Casing Open Overrides");
                                    // The casing reads follow the same gate. Any non-Okay status
                                    // ends the chain at that depth and falls through to the loop
                                    // condition.
                                    cs = parent.patriot.Well.PressureCasingOpen();

                                    if (cs == CommandStatus.Okay)
                                    {
                                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Casing Close Overrides");
                                        cs = parent.patriot.Well.PressureCasingClose();

                                        if (cs == CommandStatus.Okay)
                                        {
                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Casing Shut In Overrides");
                                            cs = parent.patriot.Well.PressureCasingShutIn();

                                            if (cs == CommandStatus.Okay)
                                            {
                                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Load Factor Overrides");
                                                // Nine reads in all must return Okay before the form
                                                // is touched. A failure at any depth leaves cs
                                                // holding that read's status for Done.
                                                cs = parent.patriot.Well.PressureLfactor();

                                                if (cs == CommandStatus.Okay)
                                                {
                                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Line Overrides");
                                                    cs = parent.patriot.Well.PressureLine();

                                                    if (cs == CommandStatus.Okay)
                                                    {
                                                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing TP-LP Overrides");
                                                        // This is the last read. Only its Okay result lets
                                                        // the fill steps below run.
                                                        cs = parent.patriot.Well.PressureTPLP();

                                                        if (cs == CommandStatus.Okay)
                                                        {
                                                            // The fill methods write form controls, so they run
                                                            // on the UI thread through Invoke. They run only
                                                            // after all nine reads have succeeded, so no group
                                                            // is refilled unless every group was read in this
                                                            // pass.
                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Tubing Overrides");
                                                            this.Invoke(new VoidDelegate(FillTubingPressure));

                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Casing Overrides");
                                                            // The fills are not gated on cs. Once the first fill
                                                            // is reached, all five run in sequence, tubing first
                                                            // and TP-LP last.
                                                            this.Invoke(new VoidDelegate(FillCasingPressure));

                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Load Factor Overrides");
                                                            this.Invoke(new VoidDelegate(FillLFactorPresure));

                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Line Overrides");
                                                            // The message is updated before each fill, so the
                                                            // busy display names the group being filled while
                                                            // its Invoke blocks.
                                                            this.Invoke(new VoidDelegate(FillLinePressure));

                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling TP-LP Overrides");
                                                            this.Invoke(new VoidDelegate(FillTPLPPressure));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), cs));
                // This is reached only when Done returned true, so the result is the status of the
                // final pass. The result alone does not show how many passes ran, or whether an
                // earlier pass had already sent some values.
                return cs;
            });
        }

        #endregion
    }
}
