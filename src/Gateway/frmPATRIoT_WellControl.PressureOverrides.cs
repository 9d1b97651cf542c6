/*
 * Loads the first well's tubing, casing and L-factor pressure settings into the form's editors,
 * and re-checks each editor against that stored configuration whenever its value changes. Each
 * check colours its control: red when the text does not parse or breaks a range or ordering rule,
 * yellow when it is valid but differs from the stored value, and the normal window colour when it
 * equals the stored value. The Fill methods copy stored values into the controls and then run each
 * control's handler. The Clear methods put placeholder values into the controls and reset every
 * colour. Every handler ends by calling btnApplyPressure_Refresh, so that call follows each colour
 * update.
 */
using SFCore;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        /// <summary>
        /// Copies every tubing-pressure setting of the first well into its control and then calls
        /// that control's handler directly. Assigning the same text or checked state a control
        /// already holds does not raise its change event, so the direct call makes sure the colour
        /// is recomputed even then. Right after a fill, each control that passes its own rules
        /// shows the window colour, because its value now equals the stored value it is compared
        /// with.
        /// </summary>
        public void FillTubingPressure()
        {
            // The threshold, min and max handlers all run the same combined check, so after all
            // three boxes are filled the last call has judged them together with their final
            // values.
            tbTPOpenThreshold.Text = parent.patriot.Well.Wells[0].tubing_pressure.OpenThreshold.ToString();
            tbTPOpenThreshold_TextChanged(this, new EventArgs());
            tbTPOpenOverrideMin.Text = parent.patriot.Well.Wells[0].tubing_pressure.OpenMin.ToString();
            tbTPOpenOverrideMin_TextChanged(this, new EventArgs());
            tbTPOpenOverrideMax.Text = parent.patriot.Well.Wells[0].tubing_pressure.OpenMax.ToString();
            tbTPOpenOverrideMax_TextChanged(this, new EventArgs());

            tbTPOpenDecreaseFast.Text = parent.patriot.Well.Wells[0].tubing_pressure.OpenDecreaseFast.ToString();
            tbTPOpenDecreaseFast_TextChanged(this, new EventArgs());
            tbTPOpenIncreaseSlow.Text = parent.patriot.Well.Wells[0].tubing_pressure.OpenIncreaseSlow.ToString();
            tbTPOpenIncreaseSlow_TextChanged(this, new EventArgs());
            tbTPOpenIncreaseNone.Text = parent.patriot.Well.Wells[0].tubing_pressure.OpenIncreaseNone.ToString();
            tbTPOpenIncreaseNone_TextChanged(this, new EventArgs());

            tbTPCloseThreshold.Text = parent.patriot.Well.Wells[0].tubing_pressure.CloseThreshold.ToString();
            tbTPCloseThreshold_TextChanged(this, new EventArgs());
            // The afterflow-only checkbox holds a plain boolean, so it is copied through Checked
            // rather than through text.
            cbTPCloseAfterflowOnly.Checked = parent.patriot.Well.Wells[0].tubing_pressure.CloseAfterflowOnly;
            cbTPCloseAfterflowOnly_CheckedChanged(this, new EventArgs());
            tbTPCloseOverrideMax.Text = parent.patriot.Well.Wells[0].tubing_pressure.CloseMax.ToString();
            tbTPCloseOverrideMax_TextChanged(this, new EventArgs());
            tbTPCloseOverrideMin.Text = parent.patriot.Well.Wells[0].tubing_pressure.CloseMin.ToString();
            tbTPCloseOverrideMin_TextChanged(this, new EventArgs());

            tbTPCloseDecreaseFast.Text = parent.patriot.Well.Wells[0].tubing_pressure.CloseDecreaseFast.ToString();
            tbTPCloseDecreaseFast_TextChanged(this, new EventArgs());
            tbTPCloseIncreaseSlow.Text = parent.patriot.Well.Wells[0].tubing_pressure.CloseIncreaseSlow.ToString();
            tbTPCloseIncreaseSlow_TextChanged(this, new EventArgs());
            tbTPCloseIncreaseNone.Text = parent.patriot.Well.Wells[0].tubing_pressure.CloseIncreaseNone.ToString();
            tbTPCloseIncreaseNone_TextChanged(this, new EventArgs());

            tbTPShutInHighBound.Text = parent.patriot.Well.Wells[0].tubing_pressure.ShutInHigh.ToString();
            tbTPShutInHighBound_TextChanged(this, new EventArgs());
            tbTPShutInLowBound.Text = parent.patriot.Well.Wells[0].tubing_pressure.ShutInLow.ToString();
            tbTPShutInLowBound_TextChanged(this, new EventArgs());
        }

        /// <summary>
        /// Resets the tubing-pressure controls to placeholder values: thresholds, rate fields and
        /// shut-in bounds become 0, the min boxes become 1, and the max boxes become
        /// OFFLINE_CLEAR_MAX. Each colour is then set to the window colour directly, whether or not
        /// these placeholders pass the validation rules.
        /// </summary>
        private void ClearTubingPressure()
        {
            tbTPOpenThreshold.Text = 0.ToString();
            tbTPOpenOverrideMin.Text = 1.ToString();
            // OFFLINE_CLEAR_MAX is a constant defined elsewhere in the form.
            tbTPOpenOverrideMax.Text = OFFLINE_CLEAR_MAX.ToString();
            tbTPOpenThreshold.BackColor = SystemColors.Window;
            tbTPOpenOverrideMin.BackColor = SystemColors.Window;
            tbTPOpenOverrideMax.BackColor = SystemColors.Window;

            tbTPOpenDecreaseFast.Text = 0.ToString();
            tbTPOpenDecreaseFast.BackColor = SystemColors.Window;
            tbTPOpenIncreaseSlow.Text = 0.ToString();
            tbTPOpenIncreaseSlow.BackColor = SystemColors.Window;
            tbTPOpenIncreaseNone.Text = 0.ToString();
            tbTPOpenIncreaseNone.BackColor = SystemColors.Window;

            tbTPCloseThreshold.Text = 0.ToString();
            // Indeterminate shows neither true nor false; in this state the WinForms Checked
            // property still reports true.
            cbTPCloseAfterflowOnly.CheckState = CheckState.Indeterminate;
            cbTPCloseAfterflowOnly.BackColor = SystemColors.Window;
            tbTPCloseOverrideMax.Text = OFFLINE_CLEAR_MAX.ToString();
            tbTPCloseOverrideMin.Text = 1.ToString();
            tbTPCloseThreshold.BackColor = SystemColors.Window;

            tbTPCloseOverrideMax.BackColor = SystemColors.Window;
            tbTPCloseOverrideMin.BackColor = SystemColors.Window;
            tbTPCloseDecreaseFast.Text = 0.ToString();
            tbTPCloseDecreaseFast.BackColor = SystemColors.Window;
            tbTPCloseIncreaseSlow.Text = 0.ToString();
            tbTPCloseIncreaseSlow.BackColor = SystemColors.Window;
            tbTPCloseIncreaseNone.Text = 0.ToString();
            tbTPCloseIncreaseNone.BackColor = SystemColors.Window;

            tbTPShutInHighBound.Text = 0.ToString();
            tbTPShutInHighBound.BackColor = SystemColors.Window;
            tbTPShutInLowBound.Text = 0.ToString();
            tbTPShutInLowBound.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Checks the tubing open threshold, min and max together, because whether each one is
        /// valid depends on the other two. All three texts are parsed first. A value that fails to
        /// parse counts as invalid for its own box, and it also makes the boxes that need it
        /// invalid. A threshold of 0 is accepted on its own and puts no limits on min or max. Any
        /// other value must lie within 1 to 100000 and between min and max.
        /// </summary>
        private void tbTPOpenThresholdMaxMin_TextChanged()
        {
            bool lValidOpenMin = float.TryParse(tbTPOpenOverrideMin.Text, out float tbTPOpenOverrideMinV);
            bool lValidOpenMax = float.TryParse(tbTPOpenOverrideMax.Text, out float tbTPOpenOverrideMaxV);
            bool lValidOpenThreshold = float.TryParse(tbTPOpenThreshold.Text, out float tbTPOpenThresholdV);

            // Threshold rule: it parses, and it is either exactly 0 or lies in [min, max] and in
            // [1, 100000]. For example, min 5, max 50 and threshold 60 fail the max bound, so the
            // threshold turns red. With threshold 0, min and max are not consulted here.
            bool openThresholdValid = lValidOpenThreshold && (tbTPOpenThresholdV == 0 || (lValidOpenMax && lValidOpenMin &&
                                                              tbTPOpenThresholdV >= tbTPOpenOverrideMinV && tbTPOpenThresholdV <= tbTPOpenOverrideMaxV
                                                              && tbTPOpenThresholdV >= 1f && tbTPOpenThresholdV <= 100000f));
            // Max rule: min and max both parse, max >= min, max is within 1 to 100000, and max >=
            // threshold unless the threshold is 0 or does not parse. With min 5, max 50 and
            // threshold 60, the test 50 >= 60 fails, so max turns red as well.
            bool openMaxValid = lValidOpenMin && lValidOpenMax && tbTPOpenOverrideMaxV >= tbTPOpenOverrideMinV && (!lValidOpenThreshold || tbTPOpenThresholdV == 0
                                                || tbTPOpenOverrideMaxV >= tbTPOpenThresholdV) && tbTPOpenOverrideMaxV >= 1f && tbTPOpenOverrideMaxV <= 100000f;
            // Min rule mirrors the max rule: min <= max, min within 1 to 100000, and min <=
            // threshold when the threshold parses and is not 0. With min 5, max 50 and threshold
            // 60, min stays valid because 5 <= 60.
            bool openMinValid = lValidOpenMin && lValidOpenMax && tbTPOpenOverrideMinV <= tbTPOpenOverrideMaxV && (!lValidOpenThreshold || tbTPOpenThresholdV == 0
                                               || tbTPOpenOverrideMinV <= tbTPOpenThresholdV) && tbTPOpenOverrideMinV >= 1f && tbTPOpenOverrideMinV <= 100000f;

            if (!openThresholdValid)
            {
                tbTPOpenThreshold.BackColor = Color.Red;
            }
            else
            {
                // to get inside this else, we have to be valid
                // so then we only need to check, did it change?
                if (tbTPOpenThresholdV == parent.patriot.Well.Wells[0].tubing_pressure.OpenThreshold)
                {
                    tbTPOpenThreshold.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPOpenThreshold.BackColor = Color.Yellow;
                }
            }

            if (!openMaxValid)
            {
                tbTPOpenOverrideMax.BackColor = Color.Red;
            }
            else
            {
                // to get inside this else, we have to be valid
                // so then we only need to check, did it change?
                if (tbTPOpenOverrideMaxV == parent.patriot.Well.Wells[0].tubing_pressure.OpenMax)
                {
                    tbTPOpenOverrideMax.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPOpenOverrideMax.BackColor = Color.Yellow;
                }
            }

            if (!openMinValid)
            {
                tbTPOpenOverrideMin.BackColor = Color.Red;
            }
            else
            {
                // to get inside this else, we have to be valid
                // so then we only need to check, did it change?
                if (tbTPOpenOverrideMinV == parent.patriot.Well.Wells[0].tubing_pressure.OpenMin)
                {
                    tbTPOpenOverrideMin.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPOpenOverrideMin.BackColor = Color.Yellow;
                }
            }

            // This runs once, after all three colours are settled, so it sees the combined result
            // of the check.
            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Editing any one of the three boxes can change whether the other two are valid, so each
        /// of their handlers runs the combined check.
        /// </summary>
        private void tbTPOpenThreshold_TextChanged(object sender, EventArgs e)
        {
            tbTPOpenThresholdMaxMin_TextChanged();
        }

        private void tbTPOpenOverrideMin_TextChanged(object sender, EventArgs e)
        {
            tbTPOpenThresholdMaxMin_TextChanged();
        }

        private void tbTPOpenOverrideMax_TextChanged(object sender, EventArgs e)
        {
            tbTPOpenThresholdMaxMin_TextChanged();
        }

        /// <summary>
        /// Rate fields use a simpler rule: parse, then accept any value from 0 to 100000 inclusive.
        /// Negative or unparsable text turns red. They have no dependency on other boxes.
        /// </summary>
        private void tbTPOpenDecreaseFast_TextChanged(object sender, EventArgs e)
        {
            // The && chain stops at a failed parse, so the range test never sees the unusable
            // value that a failed parse leaves in the out variable.
            if (float.TryParse(tbTPOpenDecreaseFast.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].tubing_pressure.OpenDecreaseFast)
                {
                    tbTPOpenDecreaseFast.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPOpenDecreaseFast.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbTPOpenDecreaseFast.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Same rule as the decrease-fast box, 0 to 100000, compared with the stored
        /// OpenIncreaseSlow.
        /// </summary>
        private void tbTPOpenIncreaseSlow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTPOpenIncreaseSlow.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].tubing_pressure.OpenIncreaseSlow)
                {
                    tbTPOpenIncreaseSlow.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPOpenIncreaseSlow.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbTPOpenIncreaseSlow.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Same 0 to 100000 rule, compared with the stored OpenIncreaseNone.
        /// </summary>
        private void tbTPOpenIncreaseNone_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTPOpenIncreaseNone.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].tubing_pressure.OpenIncreaseNone)
                {
                    tbTPOpenIncreaseNone.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPOpenIncreaseNone.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbTPOpenIncreaseNone.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Close-side counterpart of the open combined check, with identical rules applied to the
        /// close threshold, min and max. A close threshold of 0 is accepted and leaves min and max
        /// to be checked only against each other and against 1 to 100000. For example, min 1, max 2
        /// and threshold 0 are all valid. Min 3 and max 2 turn both boxes red, while that threshold
        /// of 0 stays valid.
        /// </summary>
        private void tbTPCloseThresholdMaxMin_TextChanged()
        {
            bool lValidCloseMin = float.TryParse(tbTPCloseOverrideMin.Text, out float tbTPCloseOverrideMinV);
            bool lValidCloseMax = float.TryParse(tbTPCloseOverrideMax.Text, out float tbTPCloseOverrideMaxV);
            bool lValidCloseThreshold = float.TryParse(tbTPCloseThreshold.Text, out float tbTPCloseThresholdV);

            // Close threshold rule: it parses, and it is either 0 or lies in [min, max] and in [1,
            // 100000]. Unparsable min or max text makes any nonzero threshold red.
            bool closeThresholdValid = lValidCloseThreshold && (tbTPCloseThresholdV == 0 || (lValidCloseMax && lValidCloseMin &&
            tbTPCloseThresholdV >= tbTPCloseOverrideMinV && tbTPCloseThresholdV <= tbTPCloseOverrideMaxV
            && tbTPCloseThresholdV >= 1f && tbTPCloseThresholdV <= 100000f));
            // Max must parse together with min, be >= min, be within 1 to 100000, and be >= the
            // threshold unless the threshold is 0 or unparsable.
            bool closeMaxValid = lValidCloseMin
                                && lValidCloseMax
                                && tbTPCloseOverrideMaxV >= tbTPCloseOverrideMinV
                                && (!lValidCloseThreshold || tbTPCloseThresholdV == 0 || tbTPCloseOverrideMaxV >= tbTPCloseThresholdV)
                                && tbTPCloseOverrideMaxV >= 1f
                                && tbTPCloseOverrideMaxV <= 100000f;
            // Min must be <= max, within 1 to 100000, and <= the threshold unless the threshold is
            // 0 or unparsable.
            bool closeMinValid = lValidCloseMin
                                && lValidCloseMax
                                && tbTPCloseOverrideMinV <= tbTPCloseOverrideMaxV
                                && (!lValidCloseThreshold || tbTPCloseThresholdV == 0 || tbTPCloseOverrideMinV <= tbTPCloseThresholdV)
                                && tbTPCloseOverrideMinV >= 1f
                                && tbTPCloseOverrideMinV <= 100000f;

            if (!closeThresholdValid)
            {
                tbTPCloseThreshold.BackColor = Color.Red;
            }
            else
            {
                // to get inside this else, we have to be valid
                // so then we only need to check, did it change?
                if (tbTPCloseThresholdV == parent.patriot.Well.Wells[0].tubing_pressure.CloseThreshold)
                {
                    tbTPCloseThreshold.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPCloseThreshold.BackColor = Color.Yellow;
                }
            }

            if (!closeMaxValid)
            {
                tbTPCloseOverrideMax.BackColor = Color.Red;
            }
            else
            {
                // to get inside this else, we have to be valid
                // so then we only need to check, did it change?
                if (tbTPCloseOverrideMaxV == parent.patriot.Well.Wells[0].tubing_pressure.CloseMax)
                {
                    tbTPCloseOverrideMax.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPCloseOverrideMax.BackColor = Color.Yellow;
                }
            }

            if (!closeMinValid)
            {
                tbTPCloseOverrideMin.BackColor = Color.Red;
            }
            else
            {
                // to get inside this else, we have to be valid
                // so then we only need to check, did it change?
                if (tbTPCloseOverrideMinV == parent.patriot.Well.Wells[0].tubing_pressure.CloseMin)
                {
                    tbTPCloseOverrideMin.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPCloseOverrideMin.BackColor = Color.Yellow;
                }
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Routes to the combined close check, because the threshold takes part in the min and max
        /// rules.
        /// </summary>
        private void tbTPCloseThreshold_TextChanged(object sender, EventArgs e)
        {
            tbTPCloseThresholdMaxMin_TextChanged();
        }

        /// <summary>
        /// A checkbox cannot hold invalid input, so it only shows yellow when it differs from the
        /// stored CloseAfterflowOnly value, and the window colour otherwise.
        /// </summary>
        private void cbTPCloseAfterflowOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (cbTPCloseAfterflowOnly.Checked == parent.patriot.Well.Wells[0].tubing_pressure.CloseAfterflowOnly)
            {
                cbTPCloseAfterflowOnly.BackColor = SystemColors.Window;
            }
            else
            {
                cbTPCloseAfterflowOnly.BackColor = Color.Yellow;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// The min and max handlers share the combined close check with the threshold box.
        /// </summary>
        private void tbTPCloseOverrideMin_TextChanged(object sender, EventArgs e)
        {
            tbTPCloseThresholdMaxMin_TextChanged();
        }

        private void tbTPCloseOverrideMax_TextChanged(object sender, EventArgs e)
        {
            tbTPCloseThresholdMaxMin_TextChanged();
        }

        /// <summary>
        /// Close-side rate field: valid from 0 to 100000, compared with the stored
        /// CloseDecreaseFast.
        /// </summary>
        private void tbTPCloseDecreaseFast_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTPCloseDecreaseFast.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].tubing_pressure.CloseDecreaseFast)
                {
                    tbTPCloseDecreaseFast.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPCloseDecreaseFast.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbTPCloseDecreaseFast.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Same 0 to 100000 rule, compared with the stored CloseIncreaseSlow.
        /// </summary>
        private void tbTPCloseIncreaseSlow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTPCloseIncreaseSlow.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].tubing_pressure.CloseIncreaseSlow)
                {
                    tbTPCloseIncreaseSlow.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPCloseIncreaseSlow.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbTPCloseIncreaseSlow.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Same 0 to 100000 rule, compared with the stored CloseIncreaseNone.
        /// </summary>
        private void tbTPCloseIncreaseNone_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTPCloseIncreaseNone.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].tubing_pressure.CloseIncreaseNone)
                {
                    tbTPCloseIncreaseNone.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPCloseIncreaseNone.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbTPCloseIncreaseNone.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// The shut-in low bound is checked only against 0 to 100000 and its stored ShutInLow
        /// value. It is not compared with the high bound in this handler.
        /// </summary>
        private void tbTPShutInLowBound_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTPShutInLowBound.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].tubing_pressure.ShutInLow)
                {
                    tbTPShutInLowBound.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPShutInLowBound.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbTPShutInLowBound.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// The shut-in high bound uses the same 0 to 100000 rule against the stored ShutInHigh,
        /// again with no comparison to the low bound.
        /// </summary>
        private void tbTPShutInHighBound_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbTPShutInHighBound.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].tubing_pressure.ShutInHigh)
                {
                    tbTPShutInHighBound.BackColor = SystemColors.Window;
                }
                else
                {
                    tbTPShutInHighBound.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbTPShutInHighBound.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Copies the first well's casing-pressure settings into their controls and calls each
        /// handler directly, so colours are refreshed even when a control's value is unchanged.
        /// Unlike the tubing section, casing has no min or max override boxes, so each threshold is
        /// checked alone.
        /// </summary>
        public void FillCasingPressure()
        {
            tbCPOpenThreshold.Text = parent.patriot.Well.Wells[0].casing_pressure.OpenThreshold.ToString();
            tbCPOpenThreshold_TextChanged(this, new EventArgs());

            tbCPOpenDecreaseFast.Text = parent.patriot.Well.Wells[0].casing_pressure.OpenDecreaseFast.ToString();
            tbCPOpenDecreaseFast_TextChanged(this, new EventArgs());
            tbCPOpenIncreaseSlow.Text = parent.patriot.Well.Wells[0].casing_pressure.OpenIncreaseSlow.ToString();
            tbCPOpenIncreaseSlow_TextChanged(this, new EventArgs());
            tbCPOpenIncreaseNone.Text = parent.patriot.Well.Wells[0].casing_pressure.OpenIncreaseNone.ToString();
            tbCPOpenIncreaseNone_TextChanged(this, new EventArgs());

            tbCPCloseThreshold.Text = parent.patriot.Well.Wells[0].casing_pressure.CloseThreshold.ToString();
            tbCPCloseThreshold_TextChanged(this, new EventArgs());
            cbCPCloseAfterflowOnly.Checked = parent.patriot.Well.Wells[0].casing_pressure.CloseAfterflowOnly;
            cbCPCloseAfterflowOnly_CheckedChanged(this, new EventArgs());

            tbCPCloseDecreaseFast.Text = parent.patriot.Well.Wells[0].casing_pressure.CloseDecreaseFast.ToString();
            tbCPCloseDecreaseFast_TextChanged(this, new EventArgs());
            tbCPCloseIncreaseSlow.Text = parent.patriot.Well.Wells[0].casing_pressure.CloseIncreaseSlow.ToString();
            tbCPCloseIncreaseSlow_TextChanged(this, new EventArgs());
            tbCPCloseIncreaseNone.Text = parent.patriot.Well.Wells[0].casing_pressure.CloseIncreaseNone.ToString();
            tbCPCloseIncreaseNone_TextChanged(this, new EventArgs());

            // The shut-in box is filled from CloseShutIn.
            tbCPShutIn.Text = parent.patriot.Well.Wells[0].casing_pressure.CloseShutIn.ToString();
            tbCPShutIn_TextChanged(this, new EventArgs());
        }

        /// <summary>
        /// Puts 0 into every casing text box, sets the afterflow checkbox to indeterminate, and
        /// resets each colour to the window colour. Here no min or max boxes need a nonzero
        /// placeholder.
        /// </summary>
        private void ClearCasingPressure()
        {
            tbCPOpenThreshold.Text = 0.ToString();
            tbCPOpenThreshold.BackColor = SystemColors.Window;
            tbCPOpenDecreaseFast.Text = 0.ToString();
            tbCPOpenDecreaseFast.BackColor = SystemColors.Window;
            tbCPOpenIncreaseSlow.Text = 0.ToString();
            tbCPOpenIncreaseSlow.BackColor = SystemColors.Window;
            tbCPOpenIncreaseNone.Text = 0.ToString();
            tbCPOpenIncreaseNone.BackColor = SystemColors.Window;

            tbCPCloseThreshold.Text = 0.ToString();
            tbCPCloseThreshold.BackColor = SystemColors.Window;
            cbCPCloseAfterflowOnly.CheckState = CheckState.Indeterminate;
            cbCPCloseAfterflowOnly.BackColor = SystemColors.Window;
            tbCPCloseDecreaseFast.Text = 0.ToString();
            tbCPCloseDecreaseFast.BackColor = SystemColors.Window;
            tbCPCloseIncreaseSlow.Text = 0.ToString();
            tbCPCloseIncreaseSlow.BackColor = SystemColors.Window;
            tbCPCloseIncreaseNone.Text = 0.ToString();
            tbCPCloseIncreaseNone.BackColor = SystemColors.Window;

            tbCPShutIn.Text = 0.ToString();
            tbCPShutIn.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// A casing open threshold is valid when it parses and is either exactly 0 or between 1 and
        /// 100000. So 0.5 turns red and 1 is accepted. There are no min or max boxes to compare
        /// against.
        /// </summary>
        private void tbCPOpenThreshold_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPOpenThreshold.Text, out float openThreshold))
            {
                if ((openThreshold == 0) || (openThreshold >= 1f && openThreshold <= 100000f))
                {
                    if (openThreshold == parent.patriot.Well.Wells[0].casing_pressure.OpenThreshold)
                    {
                        tbCPOpenThreshold.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        tbCPOpenThreshold.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    tbCPOpenThreshold.BackColor = Color.Red;
                }
            }
            else
            {
                // Text that does not parse also turns red; this is kept separate from the
                // out-of-range case above.
                tbCPOpenThreshold.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Casing rate fields share the tubing rule: parse, then 0 to 100000 inclusive, compared
        /// with the matching casing_pressure value.
        /// </summary>
        private void tbCPOpenDecreaseFast_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPOpenDecreaseFast.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].casing_pressure.OpenDecreaseFast)
                {
                    tbCPOpenDecreaseFast.BackColor = SystemColors.Window;
                }
                else
                {
                    tbCPOpenDecreaseFast.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbCPOpenDecreaseFast.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        private void tbCPOpenIncreaseSlow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPOpenIncreaseSlow.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].casing_pressure.OpenIncreaseSlow)
                {
                    tbCPOpenIncreaseSlow.BackColor = SystemColors.Window;
                }
                else
                {
                    tbCPOpenIncreaseSlow.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbCPOpenIncreaseSlow.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        private void tbCPOpenIncreaseNone_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPOpenIncreaseNone.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].casing_pressure.OpenIncreaseNone)
                {
                    tbCPOpenIncreaseNone.BackColor = SystemColors.Window;
                }
                else
                {
                    tbCPOpenIncreaseNone.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbCPOpenIncreaseNone.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Same rule as the casing open threshold, 0 or 1 to 100000, compared with the stored
        /// CloseThreshold.
        /// </summary>
        private void tbCPCloseThreshold_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPCloseThreshold.Text, out float closeThreshold))
            {
                if (closeThreshold == 0 || (closeThreshold >= 1f && closeThreshold <= 100000f))
                {
                    if (closeThreshold == parent.patriot.Well.Wells[0].casing_pressure.CloseThreshold)
                    {
                        tbCPCloseThreshold.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        tbCPCloseThreshold.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    tbCPCloseThreshold.BackColor = Color.Red;
                }
            }
            else
            {
                tbCPCloseThreshold.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Shows yellow only when the checkbox state differs from the stored casing
        /// CloseAfterflowOnly value.
        /// </summary>
        private void cbCPCloseAfterflowOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCPCloseAfterflowOnly.Checked == parent.patriot.Well.Wells[0].casing_pressure.CloseAfterflowOnly)
            {
                cbCPCloseAfterflowOnly.BackColor = SystemColors.Window;
            }
            else
            {
                cbCPCloseAfterflowOnly.BackColor = Color.Yellow;
            }

            btnApplyPressure_Refresh();
        }

        private void tbCPCloseDecreaseFast_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPCloseDecreaseFast.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].casing_pressure.CloseDecreaseFast)
                {
                    tbCPCloseDecreaseFast.BackColor = SystemColors.Window;
                }
                else
                {
                    tbCPCloseDecreaseFast.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbCPCloseDecreaseFast.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        private void tbCPCloseIncreaseSlow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPCloseIncreaseSlow.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].casing_pressure.CloseIncreaseSlow)
                {
                    tbCPCloseIncreaseSlow.BackColor = SystemColors.Window;
                }
                else
                {
                    tbCPCloseIncreaseSlow.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbCPCloseIncreaseSlow.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        private void tbCPCloseIncreaseNone_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPCloseIncreaseNone.Text, out float leftCounter) && leftCounter >= 0f && leftCounter <= 100000f)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].casing_pressure.CloseIncreaseNone)
                {
                    tbCPCloseIncreaseNone.BackColor = SystemColors.Window;
                }
                else
                {
                    tbCPCloseIncreaseNone.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbCPCloseIncreaseNone.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// The shut-in box only has to parse. No range is enforced, so for example -5 or 200000 is
        /// accepted and shows yellow or the window colour depending on whether it equals the stored
        /// CloseShutIn.
        /// </summary>
        private void tbCPShutIn_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbCPShutIn.Text, out float shutIn))
            {
                if (shutIn == parent.patriot.Well.Wells[0].casing_pressure.CloseShutIn)
                {
                    tbCPShutIn.BackColor = SystemColors.Window;
                }
                else
                {
                    tbCPShutIn.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbCPShutIn.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }


        /// <summary>
        /// Copies the first well's L-factor settings into the five boxes and runs each handler. The
        /// open box is filled before the close box, so the close box's enabled state has already
        /// been set by the open handler when the close value is checked.
        /// </summary>
        public void FillLFactorPresure()
        {
            tbLFactorOpen.Text = parent.patriot.Well.Wells[0].lfactor_pressure.OpenThreshold.ToString();
            tbLFactorOpen_TextChanged(this, new EventArgs());
            tbLFactorClose.Text = parent.patriot.Well.Wells[0].lfactor_pressure.CloseThreshold.ToString();
            tbLFactorClose_TextChanged(this, new EventArgs());
            tbLFactorFast.Text = parent.patriot.Well.Wells[0].lfactor_pressure.IncreaseFast.ToString();
            tbLFactorFast_TextChanged(this, new EventArgs());
            tbLFactorSlow.Text = parent.patriot.Well.Wells[0].lfactor_pressure.DecreaseSlow.ToString();
            tbLFactorSlow_TextChanged(this, new EventArgs());
            tbLFactorNone.Text = parent.patriot.Well.Wells[0].lfactor_pressure.DecreaseNone.ToString();
            tbLFactorNone_TextChanged(this, new EventArgs());
        }

        /// <summary>
        /// Puts 0 into all five L-factor boxes and resets their colours. The close box's enabled
        /// state is left as it was.
        /// </summary>
        private void ClearLFactorPressure()
        {
            tbLFactorOpen.Text = 0.ToString();
            tbLFactorOpen.BackColor = SystemColors.Window;
            tbLFactorClose.Text = 0.ToString();
            tbLFactorClose.BackColor = SystemColors.Window;
            tbLFactorFast.Text = 0.ToString();
            tbLFactorFast.BackColor = SystemColors.Window;
            tbLFactorSlow.Text = 0.ToString();
            tbLFactorSlow.BackColor = SystemColors.Window;
            tbLFactorNone.Text = 0.ToString();
            tbLFactorNone.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// L-factor open is valid when it parses, is at most 100, and is either 0 or at least 1. So
        /// 0.5 and -3 turn red, while 0, 1 and 100 pass. The cap here is 100, not the 100000 used
        /// for pressures.
        /// </summary>
        private void tbLFactorOpen_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbLFactorOpen.Text, out float leftCounter) && leftCounter <= 100f && (leftCounter == 0 || leftCounter >= 1))
            {
                if (leftCounter == parent.patriot.Well.Wells[0].lfactor_pressure.OpenThreshold)
                {
                    tbLFactorOpen.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLFactorOpen.BackColor = Color.Yellow;
                }
                // The close box can be edited only while a valid open threshold equals 0. For
                // example, open 20 disables it and open 0 enables it.
                tbLFactorClose.Enabled = leftCounter == 0;
            }
            else
            {
                tbLFactorOpen.BackColor = Color.Red;
                // While the open text is invalid, the close box is left enabled.
                tbLFactorClose.Enabled = true;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Close uses the same rule as open: at most 100, and either 0 or at least 1, compared with
        /// the stored lfactor CloseThreshold.
        /// </summary>
        private void tbLFactorClose_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbLFactorClose.Text, out float leftCounter) && leftCounter <= 100f && (leftCounter == 0 || leftCounter >= 1))
            {
                if (leftCounter == parent.patriot.Well.Wells[0].lfactor_pressure.CloseThreshold)
                {
                    tbLFactorClose.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLFactorClose.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbLFactorClose.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// The fast, slow and none boxes accept any parsed value from 0 to 100 inclusive, so
        /// fractions such as 0.5 are allowed here, unlike in the open and close boxes.
        /// </summary>
        private void tbLFactorFast_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbLFactorFast.Text, out float leftCounter) && leftCounter <= 100f && leftCounter >= 0)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].lfactor_pressure.IncreaseFast)
                {
                    tbLFactorFast.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLFactorFast.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbLFactorFast.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Same 0 to 100 rule, compared with the stored DecreaseSlow.
        /// </summary>
        private void tbLFactorSlow_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbLFactorSlow.Text, out float leftCounter) && leftCounter <= 100f && leftCounter >= 0)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].lfactor_pressure.DecreaseSlow)
                {
                    tbLFactorSlow.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLFactorSlow.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbLFactorSlow.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }

        /// <summary>
        /// Same 0 to 100 rule, compared with the stored DecreaseNone.
        /// </summary>
        private void tbLFactorNone_TextChanged(object sender, EventArgs e)
        {
            if (float.TryParse(tbLFactorNone.Text, out float leftCounter) && leftCounter <= 100f && leftCounter >= 0)
            {
                if (leftCounter == parent.patriot.Well.Wells[0].lfactor_pressure.DecreaseNone)
                {
                    tbLFactorNone.BackColor = SystemColors.Window;
                }
                else
                {
                    tbLFactorNone.BackColor = Color.Yellow;
                }
            }
            else
            {
                tbLFactorNone.BackColor = Color.Red;
            }

            btnApplyPressure_Refresh();
        }
    }
}
