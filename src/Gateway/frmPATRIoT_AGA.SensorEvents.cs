/*
 * Handles change and click events for the AGA settings form, with one group of handlers per
 * sensor. Each setup-field handler parses its control's text and checks it against a fixed
 * inclusive range. It then colors the control against the matching entry of
 * parent.patriot.AGA.Sensors (index 0 for sensor 1, 1 for sensor 2, 2 for sensor 3): the normal
 * window or control color when the value equals the stored one, yellow when it is valid but
 * different, and red when it fails to parse or is out of range. Every such handler calls
 * btnApplyRefresh_Refresh only after the color is set. Button handlers call
 * parent.reconnectTcpOnPause first, then either run ClearFlow or SetDefaults under a modal busy
 * form, or open a long-lived per-sensor child window.
 */
using SFCore;
using SFCore.AGA;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex.Gateway
{
   public partial class frmPATRIoT_AGA : Form
   {
      /// <summary>
      /// Both unit radio buttons share one color, decided only by whether rbMetricUnits.Checked
      /// equals the stored metric_units flag. For example, picking imperial while metric_units is
      /// false gives false == false and the normal color, while picking it with metric_units true
      /// gives yellow.
      /// </summary>
      private void rbMetricUnits_CheckedChanged(object sender, EventArgs e)
      {
         rbMetricUnits.BackColor = ((rbMetricUnits.Checked == parent.patriot.AGA.metric_units) ? SystemColors.Control : Color.Yellow);
         // The imperial button copies the metric button's color instead of testing itself, so the
         // pair always shows the same state.
         rbImperialUnits.BackColor = rbMetricUnits.BackColor;
         // FillAGAUnits is rerun only in offline mode, and only when one of the two buttons is
         // checked; when connected, just the color changes here.
         if (parent.offlineMode)
         {
            if (rbMetricUnits.Checked || rbImperialUnits.Checked)
            {
               FillAGAUnits();  //  update with new setting
            }

         }
         // Runs in every mode, and after FillAGAUnits when that call was made.
         btnApplyRefresh_Refresh();
      }

      #region Sensor 1 Events

      /// <summary>
      /// uint.TryParse rejects a minus sign and a decimal point, so "-1" and "1.5" turn red at the
      /// parse. "0" and "256" parse but fail the 1 to 255 check and also turn red, while "17" is
      /// yellow unless the stored modbus_id is 17. A blank box fails the parse and is red.
      /// </summary>
      private void tbSensor1ModbusID_TextChanged(object sender, EventArgs e)
      {
         uint configVal;
         if (uint.TryParse(tbSensor1ModbusID.Text, out configVal) && configVal >= 1 && configVal <= 255)
         {
            tbSensor1ModbusID.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].modbus_id) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1ModbusID.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// The temperature bounds are -50 to 200 inclusive for every temperature field in this form,
      /// and they are the same whatever the unit setting. double.TryParse accepts forms such as
      /// "1e2", which reads as 100 and passes. It also accepts the culture's NaN symbol, which
      /// fails both comparisons and so turns red.
      /// </summary>
      private void tbSensor1PipeTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1PipeTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            // The match test is exact double equality with no tolerance: text "60" and "60.0" both
            // match a stored 60, while "60.01" is yellow.
            tbSensor1PipeTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].pipe_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1PipeTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same parse, range and color rules as the pipe temperature, compared with orifice_temp.
      /// </summary>
      private void tbSensor1OrificeTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1OrificeTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            tbSensor1OrificeTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].orifice_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1OrificeTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same rules again, compared with base_temp; the base and flowing temperatures are checked
      /// independently of each other.
      /// </summary>
      private void tbSensor1BaseTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1BaseTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            tbSensor1BaseTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].base_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1BaseTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Pressures are accepted from 0 to 20000 inclusive. A blank box fails the parse and shows
      /// red rather than being read as zero, and a negative value such as "-1" parses but is red.
      /// </summary>
      private void tbSensor1BasePressure_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1BasePressure.Text, out configVal) && configVal >= 0 && configVal <= 20000)
         {
            tbSensor1BasePressure.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].base_pressure) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1BasePressure.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Sizes are accepted from 0 to 1000 inclusive, so "0" is not red; it is yellow or normal
      /// depending on the stored orifice_size.
      /// </summary>
      private void tbSensor1OrificeSize_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1OrificeSize.Text, out configVal) && configVal >= 0 && configVal <= 1000)
         {
            tbSensor1OrificeSize.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].orifice_size) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1OrificeSize.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Pipe size is checked on its own with the same 0 to 1000 range; nothing here compares it
      /// with the orifice size.
      /// </summary>
      private void tbSensor1PipeSize_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1PipeSize.Text, out configVal) && configVal >= 0 && configVal <= 1000)
         {
            tbSensor1PipeSize.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].pipe_size) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1PipeSize.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// The combo box's Text, not its SelectedIndex, is parsed through
      /// SFCore.AGA.Sensor.Material.TryParse. The match test compares the Index members of the
      /// parsed and stored materials rather than the objects themselves.
      /// </summary>
      private void cbSensor1OrificeMaterial_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Material configVal;
         if (SFCore.AGA.Sensor.Material.TryParse(cbSensor1OrificeMaterial.Text, out configVal))
         {
            cbSensor1OrificeMaterial.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[0].orifice_material.Index) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            cbSensor1OrificeMaterial.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same material check as the orifice, compared with pipe_material.
      /// </summary>
      private void cbSensor1PipeMaterial_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Material configVal;
         if (SFCore.AGA.Sensor.Material.TryParse(cbSensor1PipeMaterial.Text, out configVal))
         {
            cbSensor1PipeMaterial.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[0].pipe_material.Index) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            cbSensor1PipeMaterial.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Mirrors the units pair: only the upstream button's Checked is compared with
      /// tap_is_upstream, and the downstream button takes the same color. For example, with a
      /// stored upstream of true and downstream chosen, false != true turns both buttons yellow.
      /// Radio buttons never turn red.
      /// </summary>
      private void rbSensor1TapUpstream_CheckedChanged(object sender, EventArgs e)
      {
         rbSensor1TapUpstream.BackColor = ((rbSensor1TapUpstream.Checked == parent.patriot.AGA.Sensors[0].tap_is_upstream) ? SystemColors.Control : Color.Yellow);
         rbSensor1TapDownstream.BackColor = rbSensor1TapUpstream.BackColor;
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compressibility, base compressibility and specific gravity share the 0 to 2 inclusive
      /// range, so 0.998 passes and 2.5 is red.
      /// </summary>
      private void tbSensor1FlowCompressibility_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1FlowCompressibility.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor1FlowCompressibility.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].flow_compressibility) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1FlowCompressibility.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 0 to 2 check, compared with base_compressibility.
      /// </summary>
      private void tbSensor1BaseCompressibility_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1BaseCompressibility.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor1BaseCompressibility.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].base_compressibility) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1BaseCompressibility.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 0 to 2 check, compared with specific_gravity.
      /// </summary>
      private void tbSensor1SpecificGravity_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1SpecificGravity.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor1SpecificGravity.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].specific_gravity) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1SpecificGravity.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Shares the 0 to 20000 range used for base pressure.
      /// </summary>
      private void tbSensor1AtmosphericPressure_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor1AtmosphericPressure.Text, out configVal) && configVal >= 0 && configVal <= 20000)
         {
            tbSensor1AtmosphericPressure.BackColor = ((configVal == parent.patriot.AGA.Sensors[0].atmospheric_pressure) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor1AtmosphericPressure.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Unlike the window buttons, this does not check IsConnected or offlineMode.
      /// </summary>
      private void btnSensor1ClearFlow_Click(object sender, EventArgs e)
      {
         parent.reconnectTcpOnPause();
         // The busy form is stored in the shared NewBusyWait field before ClearFlow(1) runs.
         // ShowDialog then blocks this handler until that form closes. ClearFlow takes the sensor
         // number 1, not the array index 0.
         NewBusyWait = new frmNewBusyWait(parent.patriot);
         ClearFlow(1);
         NewBusyWait.ShowDialog(this);
      }

      /// <summary>
      /// Sensor1FlowHistory is a long-lived window that is shown again on each click rather than
      /// recreated.
      /// </summary>
      private void btnSensor1FlowHistory_Click(object sender, EventArgs e)
      {
         parent.reconnectTcpOnPause();
         // The connection is tested only after reconnectTcpOnPause has run. If the device is
         // neither connected nor in offline mode, the click does nothing.
         if (parent.patriot.IsConnected || parent.offlineMode)
         {
            // HasBeenShown limits the taskbar and position setup to the first showing, so a window
            // the user later moved keeps its place on later clicks.
            if (!Sensor1FlowHistory.HasBeenShown)
            {
               Sensor1FlowHistory.HasBeenShown = true;
               Sensor1FlowHistory.ShowInTaskbar = true;
               Sensor1FlowHistory.StartPosition = FormStartPosition.Manual;
               // Centers the child over this form using integer division. With the form at X 100
               // and width 800, and a child of width 400, X = 100 + (800 - 400) / 2 = 300. A child
               // wider than the form gets a position left of or above the form's corner.
               Sensor1FlowHistory.Location = new Point(base.Location.X + (base.Width - Sensor1FlowHistory.Width) / 2, base.Location.Y + (base.Height - Sensor1FlowHistory.Height) / 2);
            }
            Sensor1FlowHistory.Show();
            // Show does not restore a minimized window, so the state is set back to Normal
            // explicitly before refreshing and raising it.
            if (Sensor1FlowHistory.WindowState == FormWindowState.Minimized)
            {
               Sensor1FlowHistory.WindowState = FormWindowState.Normal;
            }
            Sensor1FlowHistory.RefreshBusyWait();
            Sensor1FlowHistory.BringToFront();
         }
      }

      /// <summary>
      /// Same connection test and open-or-raise sequence as the flow history button, applied to
      /// Sensor1GasComps.
      /// </summary>
      private void btnSensor1GasComp_Click(object sender, EventArgs e)
      {
         parent.reconnectTcpOnPause();
         if (parent.patriot.IsConnected || parent.offlineMode)
         {
            if (!Sensor1GasComps.HasBeenShown)
            {
               Sensor1GasComps.HasBeenShown = true;
               Sensor1GasComps.ShowInTaskbar = true;
               Sensor1GasComps.StartPosition = FormStartPosition.Manual;
               Sensor1GasComps.Location = new Point(base.Location.X + (base.Width - Sensor1GasComps.Width) / 2, base.Location.Y + (base.Height - Sensor1GasComps.Height) / 2);
            }
            Sensor1GasComps.Show();
            if (Sensor1GasComps.WindowState == FormWindowState.Minimized)
            {
               Sensor1GasComps.WindowState = FormWindowState.Normal;
            }
            Sensor1GasComps.RefreshBusyWait();
            Sensor1GasComps.BringToFront();
         }
      }

      #endregion Sensor 1 Events


      #region Sensor 2 Events

      private void btnSensor2SetDefaults_Click(object sender, EventArgs e)
      {
         // Only a Yes result goes on; any other result skips the reconnect and the reset.
         frmDialog tmp = new frmDialog("This will reset sensor 2 settings to factory defaults.\n\nAre you sure you want continue?",
               "Set Sensor 2 to Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
         if (DialogResult.Yes == tmp.ShowDialog(this))
         {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            // SetDefaults takes the sensor number 2, not the array index 1. The busy form is
            // assigned before the call and shown modally after it, in the same order as the
            // clear-flow buttons.
            SetDefaults(2);
            NewBusyWait.ShowDialog(this);
         }
      }

      #region Sensor 2 Setup Tab

      /// <summary>
      /// Compares the Index of the parsed model with Sensors[1].model.Index; text that does not
      /// parse as a model is red.
      /// </summary>
      private void cbSensor2Model_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Model configVal;
         if (SFCore.AGA.Sensor.Model.TryParse(cbSensor2Model.Text, out configVal))
         {
            cbSensor2Model.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[1].model.Index) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            cbSensor2Model.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// The sensor type also decides which panel is visible. A type with gas compositions shows
      /// sensor2GasCompsPanel and hides sensor2CompressPanel, and any other type does the reverse.
      /// </summary>
      private void cbSensor2Type_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Type configVal;
         if (SFCore.AGA.Sensor.Type.TryParse(cbSensor2Type.Text, out configVal))
         {
            cbSensor2Type.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[1].type.Index) ? SystemColors.Window : Color.Yellow);
            sensor2CompressPanel.Visible = !configVal.HasGasComps;
            sensor2GasCompsPanel.Visible = configVal.HasGasComps;
         }
         else
         {
            // When the text does not parse, the compressibility panel is the fallback, so exactly
            // one of the two panels is visible on every path.
            cbSensor2Type.BackColor = Color.Red;
            sensor2CompressPanel.Visible = true;
            sensor2GasCompsPanel.Visible = false;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 1 to 255 Modbus ID rule as sensor 1, compared with Sensors[1].
      /// </summary>
      private void tbSensor2ModbusID_TextChanged(object sender, EventArgs e)
      {
         uint configVal;
         if (uint.TryParse(tbSensor2ModbusID.Text, out configVal) && configVal >= 1 && configVal <= 255)
         {
            tbSensor2ModbusID.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].modbus_id) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2ModbusID.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Sensor 2 temperatures use the same -50 to 200 bounds, compared with Sensors[1].pipe_temp.
      /// </summary>
      private void tbSensor2PipeTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2PipeTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            tbSensor2PipeTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].pipe_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2PipeTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[1].orifice_temp.
      /// </summary>
      private void tbSensor2OrificeTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2OrificeTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            tbSensor2OrificeTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].orifice_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2OrificeTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[1].base_temp.
      /// </summary>
      private void tbSensor2BaseTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2BaseTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            tbSensor2BaseTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].base_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2BaseTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 0 to 20000 pressure range, compared with Sensors[1].base_pressure.
      /// </summary>
      private void tbSensor2BasePressure_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2BasePressure.Text, out configVal) && configVal >= 0 && configVal <= 20000)
         {
            tbSensor2BasePressure.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].base_pressure) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2BasePressure.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 0 to 1000 size range, compared with Sensors[1].orifice_size.
      /// </summary>
      private void tbSensor2OrificeSize_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2OrificeSize.Text, out configVal) && configVal >= 0 && configVal <= 1000)
         {
            tbSensor2OrificeSize.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].orifice_size) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2OrificeSize.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[1].pipe_size.
      /// </summary>
      private void tbSensor2PipeSize_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2PipeSize.Text, out configVal) && configVal >= 0 && configVal <= 1000)
         {
            tbSensor2PipeSize.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].pipe_size) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2PipeSize.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Material text is parsed and matched by Index against Sensors[1].orifice_material.
      /// </summary>
      private void cbSensor2OrificeMaterial_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Material configVal;
         if (SFCore.AGA.Sensor.Material.TryParse(cbSensor2OrificeMaterial.Text, out configVal))
         {
            cbSensor2OrificeMaterial.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[1].orifice_material.Index) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            cbSensor2OrificeMaterial.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Matched by Index against Sensors[1].pipe_material.
      /// </summary>
      private void cbSensor2PipeMaterial_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Material configVal;
         if (SFCore.AGA.Sensor.Material.TryParse(cbSensor2PipeMaterial.Text, out configVal))
         {
            cbSensor2PipeMaterial.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[1].pipe_material.Index) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            cbSensor2PipeMaterial.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Only the upstream button's state is compared with Sensors[1].tap_is_upstream, and the
      /// downstream button copies the color.
      /// </summary>
      private void rbSensor2TapUpstream_CheckedChanged(object sender, EventArgs e)
      {
         rbSensor2TapUpstream.BackColor = ((rbSensor2TapUpstream.Checked == parent.patriot.AGA.Sensors[1].tap_is_upstream) ? SystemColors.Control : Color.Yellow);
         rbSensor2TapDownstream.BackColor = rbSensor2TapUpstream.BackColor;
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 0 to 2 range, compared with Sensors[1].flow_compressibility.
      /// </summary>
      private void tbSensor2FlowCompressibility_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2FlowCompressibility.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor2FlowCompressibility.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].flow_compressibility) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2FlowCompressibility.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[1].base_compressibility.
      /// </summary>
      private void tbSensor2BaseCompressibility_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2BaseCompressibility.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor2BaseCompressibility.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].base_compressibility) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2BaseCompressibility.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[1].specific_gravity.
      /// </summary>
      private void tbSensor2SpecificGravity_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2SpecificGravity.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor2SpecificGravity.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].specific_gravity) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2SpecificGravity.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[1].atmospheric_pressure, within 0 to 20000.
      /// </summary>
      private void tbSensor2AtmosphericPressure_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor2AtmosphericPressure.Text, out configVal) && configVal >= 0 && configVal <= 20000)
         {
            tbSensor2AtmosphericPressure.BackColor = ((configVal == parent.patriot.AGA.Sensors[1].atmospheric_pressure) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor2AtmosphericPressure.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      #endregion Sensor 2 Setup Tab

      #region Live Monitoring Tab

      private void btnSensor2ClearFlow_Click(object sender, EventArgs e)
      {
         // No connection check is made before clearing; the busy form is assigned before
         // ClearFlow(2) and shown modally after it.
         parent.reconnectTcpOnPause();
         NewBusyWait = new frmNewBusyWait(parent.patriot);
         ClearFlow(2);
         NewBusyWait.ShowDialog(this);
      }

      /// <summary>
      /// Same first-show centering and restore-then-raise steps as sensor 1, using
      /// Sensor2FlowHistory.
      /// </summary>
      private void btnSensor2FlowHistory_Click(object sender, EventArgs e)
      {
         parent.reconnectTcpOnPause();
         if (parent.patriot.IsConnected || parent.offlineMode)
         {
            if (!Sensor2FlowHistory.HasBeenShown)
            {
               Sensor2FlowHistory.HasBeenShown = true;
               Sensor2FlowHistory.ShowInTaskbar = true;
               Sensor2FlowHistory.StartPosition = FormStartPosition.Manual;
               Sensor2FlowHistory.Location = new Point(base.Location.X + (base.Width - Sensor2FlowHistory.Width) / 2, base.Location.Y + (base.Height - Sensor2FlowHistory.Height) / 2);
            }
            Sensor2FlowHistory.Show();
            if (Sensor2FlowHistory.WindowState == FormWindowState.Minimized)
            {
               Sensor2FlowHistory.WindowState = FormWindowState.Normal;
            }
            Sensor2FlowHistory.RefreshBusyWait();
            Sensor2FlowHistory.BringToFront();
         }
      }

      /// <summary>
      /// Hands the sensor 2 window to ShowGasComps instead of repeating the inline open-or-raise
      /// steps used for sensor 1.
      /// </summary>
      private void btnSensor2GasComp_Click(object sender, EventArgs e)
      {
         ShowGasComps(Sensor2GasComps);
      }

      #endregion Live Monitoring Tab

      #endregion Sensor 2 Events


      #region Sensor 3 Events

      private void btnSensor3SetDefaults_Click(object sender, EventArgs e)
      {
         // Only a Yes result goes on to reconnect and reset sensor 3.
         frmDialog tmp = new frmDialog("This will reset sensor 3 settings to factory defaults.\n\nAre you sure you want continue?",
               "Set Sensor 3 to Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
         if (DialogResult.Yes == tmp.ShowDialog(this))
         {
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            // SetDefaults takes the sensor number 3, which corresponds to array index 2.
            SetDefaults(3);
            NewBusyWait.ShowDialog(this);
         }
      }

      #region Sensor 3 Setup Tab

      /// <summary>
      /// Sensor 3 handlers compare against Sensors[2]. Here the parsed model's Index is matched
      /// with the stored model's Index.
      /// </summary>
      private void cbSensor3Model_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Model configVal;
         if (SFCore.AGA.Sensor.Model.TryParse(cbSensor3Model.Text, out configVal))
         {
            cbSensor3Model.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[2].model.Index) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            cbSensor3Model.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// A type with gas compositions shows sensor3GasCompsPanel and hides sensor3CompressPanel,
      /// and any other type does the reverse.
      /// </summary>
      private void cbSensor3Type_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Type configVal;
         if (SFCore.AGA.Sensor.Type.TryParse(cbSensor3Type.Text, out configVal))
         {
            cbSensor3Type.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[2].type.Index) ? SystemColors.Window : Color.Yellow);
            sensor3CompressPanel.Visible = !configVal.HasGasComps;
            sensor3GasCompsPanel.Visible = configVal.HasGasComps;
         }
         else
         {
            // When the text does not parse, the compressibility panel is the fallback, as it is
            // for sensor 2.
            cbSensor3Type.BackColor = Color.Red;
            sensor3CompressPanel.Visible = true;
            sensor3GasCompsPanel.Visible = false;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 1 to 255 Modbus ID rule, compared with Sensors[2].modbus_id.
      /// </summary>
      private void tbSensor3ModbusID_TextChanged(object sender, EventArgs e)
      {
         uint configVal;
         if (uint.TryParse(tbSensor3ModbusID.Text, out configVal) && configVal >= 1 && configVal <= 255)
         {
            tbSensor3ModbusID.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].modbus_id) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3ModbusID.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same -50 to 200 temperature bounds, compared with Sensors[2].pipe_temp.
      /// </summary>
      private void tbSensor3PipeTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3PipeTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            tbSensor3PipeTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].pipe_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3PipeTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[2].orifice_temp.
      /// </summary>
      private void tbSensor3OrificeTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3OrificeTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            tbSensor3OrificeTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].orifice_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3OrificeTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[2].base_temp.
      /// </summary>
      private void tbSensor3BaseTemp_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3BaseTemp.Text, out configVal) && configVal >= -50 && configVal <= 200)
         {
            tbSensor3BaseTemp.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].base_temp) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3BaseTemp.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 0 to 20000 range, compared with Sensors[2].base_pressure.
      /// </summary>
      private void tbSensor3BasePressure_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3BasePressure.Text, out configVal) && configVal >= 0 && configVal <= 20000)
         {
            tbSensor3BasePressure.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].base_pressure) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3BasePressure.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 0 to 1000 range, compared with Sensors[2].orifice_size.
      /// </summary>
      private void tbSensor3OrificeSize_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3OrificeSize.Text, out configVal) && configVal >= 0 && configVal <= 1000)
         {
            tbSensor3OrificeSize.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].orifice_size) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3OrificeSize.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[2].pipe_size.
      /// </summary>
      private void tbSensor3PipeSize_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3PipeSize.Text, out configVal) && configVal >= 0 && configVal <= 1000)
         {
            tbSensor3PipeSize.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].pipe_size) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3PipeSize.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Material Index is matched against Sensors[2].orifice_material.
      /// </summary>
      private void cbSensor3OrificeMaterial_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Material configVal;
         if (SFCore.AGA.Sensor.Material.TryParse(cbSensor3OrificeMaterial.Text, out configVal))
         {
            cbSensor3OrificeMaterial.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[2].orifice_material.Index) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            cbSensor3OrificeMaterial.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Material Index is matched against Sensors[2].pipe_material.
      /// </summary>
      private void cbSensor3PipeMaterial_SelectedIndexChanged(object sender, EventArgs e)
      {
         SFCore.AGA.Sensor.Material configVal;
         if (SFCore.AGA.Sensor.Material.TryParse(cbSensor3PipeMaterial.Text, out configVal))
         {
            cbSensor3PipeMaterial.BackColor = ((configVal.Index == parent.patriot.AGA.Sensors[2].pipe_material.Index) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            cbSensor3PipeMaterial.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// The upstream button's state is compared with Sensors[2].tap_is_upstream, and the
      /// downstream button copies the color.
      /// </summary>
      private void rbSensor3TapUpstream_CheckedChanged(object sender, EventArgs e)
      {
         rbSensor3TapUpstream.BackColor = ((rbSensor3TapUpstream.Checked == parent.patriot.AGA.Sensors[2].tap_is_upstream) ? SystemColors.Control : Color.Yellow);
         rbSensor3TapDownstream.BackColor = rbSensor3TapUpstream.BackColor;
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Same 0 to 2 range, compared with Sensors[2].flow_compressibility.
      /// </summary>
      private void tbSensor3FlowCompressibility_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3FlowCompressibility.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor3FlowCompressibility.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].flow_compressibility) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3FlowCompressibility.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[2].base_compressibility.
      /// </summary>
      private void tbSensor3BaseCompressibility_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3BaseCompressibility.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor3BaseCompressibility.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].base_compressibility) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3BaseCompressibility.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      /// <summary>
      /// Compared with Sensors[2].specific_gravity, within 0 to 2; like every setup handler here,
      /// it finishes with btnApplyRefresh_Refresh.
      /// </summary>
      private void tbSensor3SpecificGravity_TextChanged(object sender, EventArgs e)
      {
         double configVal;
         if (double.TryParse(tbSensor3SpecificGravity.Text, out configVal) && configVal >= 0 && configVal <= 2)
         {
            tbSensor3SpecificGravity.BackColor = ((configVal == parent.patriot.AGA.Sensors[2].specific_gravity) ? SystemColors.Window : Color.Yellow);
         }
         else
         {
            tbSensor3SpecificGravity.BackColor = Color.Red;
         }
         btnApplyRefresh_Refresh();
      }

      #endregion Sensor 3 Setup Tab

      #endregion Sensor 3 Events
   }
}
