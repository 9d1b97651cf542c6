/*
 * Checks edits to the first well's afterflow, recovery and fast-run ESD settings and colours each
 * input by its state. An input turns red when it is out of range, takes the normal window colour
 * when it equals the value held in parent.patriot.Well.Wells[0], and turns yellow when it is a
 * valid change. Every handler ends by calling btnApplyTime_Refresh. That method reads the yellow
 * backgrounds, including those of the tubing text boxes, as the shared record of pending edits,
 * and uses them to enable the apply button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex.Gateway
{
  public partial class frmPATRIoT_WellControl : Form
  {
    #region event handlers
    /// <summary>
    /// The three afterflow boxes are checked together because each bound depends on the others:
    /// time must lie between min and max, and each value must be at most 86400 seconds.
    /// </summary>
    private void tbAfterflowTimeMaxMin_TextChanged()
    {
      uint t = MaskedToDuration(tbAfterflowTime.Text);
      uint max_t = MaskedToDuration(tbAfterflowMaxTime.Text);
      uint min_t = MaskedToDuration(tbAfterflowMinTime.Text);
      // Example: min 60, time 30, max 120 makes b_t false (30 < 60) and b_min_t false (60 > 30),
      // so time and min go red while max, which still bounds both, stays valid.
      bool b_t = (t >= min_t) && (t <= max_t) && (t >= 0) && (t <= 86400);
      bool b_max_t = (max_t >= min_t) && (max_t >= t) && (max_t >= 0) && (max_t <= 86400);
      bool b_min_t = (min_t <= max_t) && (min_t <= t) && (min_t >= 0) && (min_t <= 86400);
      // Red is tested first, so a value equal to the stored one still turns red when another box
      // makes the three inconsistent.
      if (!b_t)
        tbAfterflowTime.BackColor = Color.Red;
      else if (t == parent.patriot.Well.Wells[0].afterflow.time)
        tbAfterflowTime.BackColor = SystemColors.Window;
      else
        tbAfterflowTime.BackColor = Color.Yellow;
      if (!b_max_t)
        tbAfterflowMaxTime.BackColor = Color.Red;
      else if (max_t == parent.patriot.Well.Wells[0].afterflow.max_time)
        tbAfterflowMaxTime.BackColor = SystemColors.Window;
      else
        tbAfterflowMaxTime.BackColor = Color.Yellow;
      if (!b_min_t)
        tbAfterflowMinTime.BackColor = Color.Red;
      else if (min_t == parent.patriot.Well.Wells[0].afterflow.min_time)
        tbAfterflowMinTime.BackColor = SystemColors.Window;
      else
        tbAfterflowMinTime.BackColor = Color.Yellow;
      btnApplyTime_Refresh();
    }
    /// <summary>
    /// Editing any of the three boxes recolours all three, since a change to one can make another
    /// valid or invalid.
    /// </summary>
    private void tbAfterflowTime_TextChanged(object sender, EventArgs e)
    {
      tbAfterflowTimeMaxMin_TextChanged();
    }
    private void tbAfterflowMinTime_TextChanged(object sender, EventArgs e)
    {
      tbAfterflowTimeMaxMin_TextChanged();
    }
    private void tbAfterflowMaxTime_TextChanged(object sender, EventArgs e)
    {
      tbAfterflowTimeMaxMin_TextChanged();
    }
    private void tbAfterflowIncreaseFast_TextChanged(object sender, EventArgs e)
    {
      uint time = MaskedToDuration(tbAfterflowIncreaseFast.Text);
      // Here the match with the stored value is tested before the range, so a stored value always
      // shows as unchanged. Since uint cannot be negative, only values above 86400 go red; for
      // example, 90000 is red unless 90000 is already stored.
      if (time == parent.patriot.Well.Wells[0].afterflow.increase_fast)
        tbAfterflowIncreaseFast.BackColor = SystemColors.Window;
      else if ((time >= 0) && (time <= 86400))
        tbAfterflowIncreaseFast.BackColor = Color.Yellow;
      else
        tbAfterflowIncreaseFast.BackColor = Color.Red;
      btnApplyTime_Refresh();
    }
    private void tbAfterflowDecreaseSlow_TextChanged(object sender, EventArgs e)
    {
      uint time = MaskedToDuration(tbAfterflowDecreaseSlow.Text);
      if (time == parent.patriot.Well.Wells[0].afterflow.decrease_slow)
        tbAfterflowDecreaseSlow.BackColor = SystemColors.Window;
      else if ((time >= 0) && (time <= 86400))
        tbAfterflowDecreaseSlow.BackColor = Color.Yellow;
      else
        tbAfterflowDecreaseSlow.BackColor = Color.Red;
      btnApplyTime_Refresh();
    }
    private void tbRecoveryTime_TextChanged(object sender, EventArgs e)
    {
      uint time = MaskedToDuration(tbRecoveryTime.Text);
      if (time == parent.patriot.Well.Wells[0].recovery.time)
        tbRecoveryTime.BackColor = SystemColors.Window;
      else if ((time >= 0) && (time <= 86400))
        tbRecoveryTime.BackColor = Color.Yellow;
      else
        tbRecoveryTime.BackColor = Color.Red;
      btnApplyTime_Refresh();
    }
    private void tbRecoveryInitialCount_TextChanged(object sender, EventArgs e)
    {
      // Counts are read with MaskedToCount and limited to 0..1000 rather than to the seconds
      // range.
      uint count = MaskedToCount(tbRecoveryInitialCount.Text);
      if (count == parent.patriot.Well.Wells[0].recovery.initial_count)
        tbRecoveryInitialCount.BackColor = SystemColors.Window;
      else if ((count >= 0) && (count <= 1000))
        tbRecoveryInitialCount.BackColor = Color.Yellow;
      else
        tbRecoveryInitialCount.BackColor = Color.Red;
      btnApplyTime_Refresh();
    }
    private void tbFastRunESDTime_TextChanged(object sender, EventArgs e)
    {
      uint time = MaskedToDuration(tbFastRunESDTime.Text);
      if (time == parent.patriot.Well.Wells[0].fast_run_esd.safe_time)
        tbFastRunESDTime.BackColor = SystemColors.Window;
      else if ((time >= 0) && (time <= 86400))
        tbFastRunESDTime.BackColor = Color.Yellow;
      else
        tbFastRunESDTime.BackColor = Color.Red;
      btnApplyTime_Refresh();
    }
    private void rbFastRunESDClosed_CheckedChanged(object sender, EventArgs e)
    {
      // The Closed button being checked is compared with shutdown_mode, so a true shutdown_mode
      // matches the closed state. This pair has no red case.
      if (rbFastRunESDClosed.Checked ==
          parent.patriot.Well.Wells[0].fast_run_esd.shutdown_mode)
        rbFastRunESDClosed.BackColor = Color.Transparent;
      else
        rbFastRunESDClosed.BackColor = Color.Yellow;
      // The Open button copies the colour so the pair shows as one setting. Only
      // rbFastRunESDClosed is read by the apply refresh.
      rbFastRunESDOpen.BackColor = rbFastRunESDClosed.BackColor;
      btnApplyTime_Refresh();
    }
    private void tbFastRunESDSafeCount_TextChanged(object sender, EventArgs e)
    {
      uint count = MaskedToCount(tbFastRunESDSafeCount.Text);
      if (count == parent.patriot.Well.Wells[0].fast_run_esd.max_unsafe_runs)
        tbFastRunESDSafeCount.BackColor = SystemColors.Window;
      else if ((count >= 0) && (count <= 1000))
        tbFastRunESDSafeCount.BackColor = Color.Yellow;
      else
        tbFastRunESDSafeCount.BackColor = Color.Red;
      btnApplyTime_Refresh();
    }
    private void btnApplyTime_Refresh()
    {
      // The button needs an active or paused connection and at least one background exactly equal
      // to Color.Yellow. Red entries alone leave it disabled, while a red entry beside a yellow
      // one does not disable it.
      btnApplyWellTime.Enabled = 
        (parent.patriot.IsConnected || this.parent.bTcpConnectionPaused) &&
        ((tbTubingClosedTime.BackColor == Color.Yellow) || 
         (tbTubingClosedMinTime.BackColor == Color.Yellow) || 
         (tbTubingClosedMaxTime.BackColor == Color.Yellow) ||
         (tbTubingClosedDecreaseFast.BackColor == Color.Yellow) ||
         (tbTubingClosedIncreaseSlow.BackColor == Color.Yellow) ||
         (tbTubingClosedIncreaseNone.BackColor == Color.Yellow) || 
         (tbTubingOpenTime.BackColor == Color.Yellow) || 
         (tbTubingOpenFastTime.BackColor == Color.Yellow) || 
         (tbTubingOpenSlowTime.BackColor == Color.Yellow) || 
         (tbAfterflowTime.BackColor == Color.Yellow) ||
         (tbAfterflowMinTime.BackColor == Color.Yellow) ||
         (tbAfterflowMaxTime.BackColor == Color.Yellow) ||
         (tbAfterflowIncreaseFast.BackColor == Color.Yellow) ||
         (tbAfterflowDecreaseSlow.BackColor == Color.Yellow) ||
         (tbRecoveryTime.BackColor == Color.Yellow) ||
         (tbRecoveryInitialCount.BackColor == Color.Yellow) ||
         (tbFastRunESDTime.BackColor == Color.Yellow) ||
         (tbFastRunESDSafeCount.BackColor == Color.Yellow) ||
         (rbFastRunESDClosed.BackColor == Color.Yellow)
        );
    }
    #endregion event handlers
  }
}
