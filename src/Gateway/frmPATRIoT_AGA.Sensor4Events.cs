using System;

namespace SyreMex.Gateway
{
    partial class frmPATRIoT_AGA
    {
		private void tbSensor3AtmosphericPressure_TextChanged(object sender, EventArgs e)
        {
			if (double.TryParse(tbSensor3AtmosphericPressure.Text, out double value) && 0 <= value && value <= 20000)
			{
				// This is an exact double comparison. Text that parses to the same value, such as
				// "14.70" against a stored 14.7, stays unchanged. Empty text, NaN and out-of-range
				// values such as 20000.1 fail the test above and turn Red.
				if (value == parent.patriot.AGA.Sensors[2].atmospheric_pressure)
				{
					tbSensor3AtmosphericPressure.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor3AtmosphericPressure.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor3AtmosphericPressure.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void btnSensor3ClearFlow_Click(object sender, EventArgs e)
		{
			// This runs before IsConnected is read anywhere in these handlers, so later checks see
			// the state after it.
			parent.reconnectTcpOnPause();
			// The busy-wait form is created before ClearFlow runs, so it already exists during the
			// call. It is shown modally only after ClearFlow returns.
			NewBusyWait = new frmNewBusyWait(parent.patriot);
			// The argument is the sensor number as labelled, 3, not the zero-based index 2 used
			// with Sensors.
			ClearFlow(3);
			NewBusyWait.ShowDialog(this);
		}

		private void btnSensor3FlowHistory_Click(object sender, EventArgs e)
		{
			parent.reconnectTcpOnPause();
			// The history window opens only while connected or in offline mode. Otherwise the
			// click does nothing after the reconnect attempt.
			if (parent.patriot.IsConnected || parent.offlineMode)
			{
				// The window is centered over this form only on its first opening. Later openings
				// keep wherever the user moved it.
				if (!Sensor3FlowHistory.HasBeenShown)
				{
					Sensor3FlowHistory.HasBeenShown = true;
					Sensor3FlowHistory.ShowInTaskbar = true;
					Sensor3FlowHistory.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
					// For example, with this form at X=100 and Width=800, a child 400 wide is
					// placed at X = 100 + (800 - 400) / 2 = 300. Integer division truncates odd
					// differences.
					Sensor3FlowHistory.Location = new System.Drawing.Point(Location.X + (Width - Sensor3FlowHistory.Width) / 2, Location.Y + (Height - Sensor3FlowHistory.Height) / 2);
				}
				Sensor3FlowHistory.Show();
				// Show does not restore a minimized window, so the state is reset to Normal
				// explicitly.
				if (Sensor3FlowHistory.WindowState == System.Windows.Forms.FormWindowState.Minimized)
				{
					Sensor3FlowHistory.WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				Sensor3FlowHistory.RefreshBusyWait();
				Sensor3FlowHistory.BringToFront();
			}
		}

		private void btnSensor3GasComp_Click(object sender, EventArgs e)
		{
			// This shares the same opening logic as the other sensors through ShowGasComps.
			ShowGasComps(Sensor3GasComps);
		}		

		private void btnSensor4SetDefaults_Click(object sender, EventArgs e)
		{
			// Button1 is Yes, so pressing Enter confirms the reset.
			frmDialog frm = new frmDialog("This will reset sensor 4 settings to factory defaults.\n\nAre you sure you want continue?", "Set Sensor 4 to Defaults?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			var DialogResult = frm.ShowDialog(this);
			if (DialogResult == System.Windows.Forms.DialogResult.Yes)
			{
				// Nothing is sent unless the user answers Yes.
				parent.reconnectTcpOnPause();
				NewBusyWait = new frmNewBusyWait(parent.patriot);
				SetDefaults(4);
				NewBusyWait.ShowDialog(this);
			}
		}

		private void cbSensor4Model_SelectedIndexChanged(object sender, EventArgs e)
        {
			if(SFCore.AGA.Sensor.Model.TryParse(cbSensor4Model.Text, out SFCore.AGA.Sensor.Model model))
            {
				// Models are compared by Index, not by object or text, so a different instance of
				// the same model counts as unchanged.
				if(model.Index == parent.patriot.AGA.Sensors[3].model.Index)
                {
					cbSensor4Model.BackColor = System.Drawing.SystemColors.Window;
                }
				else
                {
					cbSensor4Model.BackColor = System.Drawing.Color.Yellow;
                }
            }
			else
            {
				cbSensor4Model.BackColor = System.Drawing.Color.Red;
            }
			// Every change handler ends by recomputing Apply, so the button tracks the latest
			// colors of all sensors.
			this.btnApplyRefresh_Refresh();
		}

		private void cbSensor4Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SFCore.AGA.Sensor.Type.TryParse(cbSensor4Type.Text, out SFCore.AGA.Sensor.Type type))
			{
				if (type.Index == parent.patriot.AGA.Sensors[3].type.Index)
				{
					cbSensor4Type.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					cbSensor4Type.BackColor = System.Drawing.Color.Yellow;
				}
				// A type with gas compositions shows the gas composition panel and hides the
				// compressibility panel. Exactly one of the two is visible.
				sensor4CompressPanel.Visible = !type.HasGasComps;
				sensor4GasCompsPanel.Visible = type.HasGasComps;
			}
			else
			{
				cbSensor4Type.BackColor = System.Drawing.Color.Red;
				// An unparsable type falls back to the compressibility panel, so the layout never
				// shows both panels or neither.
				sensor4CompressPanel.Visible = true;
				sensor4GasCompsPanel.Visible = false;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4ModbusID_TextChanged(object sender, EventArgs e)
		{
			// The Modbus ID must be 1 to 255 inclusive. "0" turns Red, and a negative number fails
			// the uint parse and turns Red as well.
			if (uint.TryParse(tbSensor4ModbusID.Text, out uint value) && 1 <= value && value <= 255)
			{
				if (value == parent.patriot.AGA.Sensors[3].modbus_id)
				{
					tbSensor4ModbusID.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4ModbusID.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4ModbusID.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4PipeTemp_TextChanged(object sender, EventArgs e)
		{
			// Temperatures are accepted from -50 to 200 inclusive. The same bounds apply to the
			// orifice and base temperatures.
			if (double.TryParse(tbSensor4PipeTemp.Text, out double value) && -50 <= value && value <= 200)
			{
				if (value == parent.patriot.AGA.Sensors[3].pipe_temp)
				{
					tbSensor4PipeTemp.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4PipeTemp.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4PipeTemp.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4OrificeTemp_TextChanged(object sender, EventArgs e)
		{
			if (double.TryParse(tbSensor4OrificeTemp.Text, out double value) && -50 <= value && value <= 200)
			{
				if (value == parent.patriot.AGA.Sensors[3].orifice_temp)
				{
					tbSensor4OrificeTemp.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4OrificeTemp.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4OrificeTemp.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4BaseTemp_TextChanged(object sender, EventArgs e)
		{
			if (double.TryParse(tbSensor4BaseTemp.Text, out double value) && -50 <= value && value <= 200)
			{
				if (value == parent.patriot.AGA.Sensors[3].base_temp)
				{
					tbSensor4BaseTemp.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4BaseTemp.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4BaseTemp.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4BasePressure_TextChanged(object sender, EventArgs e)
		{
			if (double.TryParse(tbSensor4BasePressure.Text, out double value) && 0 <= value && value <= 20000)
			{
				if (value == parent.patriot.AGA.Sensors[3].base_pressure)
				{
					tbSensor4BasePressure.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4BasePressure.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4BasePressure.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4OrificeSize_TextChanged(object sender, EventArgs e)
		{
			// Sizes are accepted from 0 to 1000 inclusive. Zero passes.
			if (double.TryParse(tbSensor4OrificeSize.Text, out double value) && 0 <= value && value <= 1000)
			{
				if (value == parent.patriot.AGA.Sensors[3].orifice_size)
				{
					tbSensor4OrificeSize.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4OrificeSize.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4OrificeSize.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4PipeSize_TextChanged(object sender, EventArgs e)
		{
			if (double.TryParse(tbSensor4PipeSize.Text, out double value) && 0 <= value && value <= 1000)
			{
				if (value == parent.patriot.AGA.Sensors[3].pipe_size)
				{
					tbSensor4PipeSize.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4PipeSize.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4PipeSize.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void cbSensor4OrificeMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SFCore.AGA.Sensor.Material.TryParse(cbSensor4OrificeMaterial.Text, out SFCore.AGA.Sensor.Material material))
			{
				if (material.Index == parent.patriot.AGA.Sensors[3].orifice_material.Index)
				{
					cbSensor4OrificeMaterial.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					cbSensor4OrificeMaterial.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				cbSensor4OrificeMaterial.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void cbSensor4PipeMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SFCore.AGA.Sensor.Material.TryParse(cbSensor4PipeMaterial.Text, out SFCore.AGA.Sensor.Material material))
			{
				if (material.Index == parent.patriot.AGA.Sensors[3].pipe_material.Index)
				{
					cbSensor4PipeMaterial.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					cbSensor4PipeMaterial.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				cbSensor4PipeMaterial.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void rbSensor4TapUpstream_CheckedChanged(object sender, EventArgs e)
		{
			// Sensor 4 is Sensors[3], because the array is zero-based. This radio button uses
			// Control rather than Window as its unchanged color, since radio buttons sit on the
			// form background.
			if (rbSensor4TapUpstream.Checked == parent.patriot.AGA.Sensors[3].tap_is_upstream)
			{
				rbSensor4TapUpstream.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				rbSensor4TapUpstream.BackColor = System.Drawing.Color.Yellow;
			}
			// The downstream button copies this color, so only rbSensor4TapUpstream has to be
			// checked in btnApplyRefresh_Refresh.
			rbSensor4TapDownstream.BackColor = rbSensor4TapUpstream.BackColor;

			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4FlowCompressibility_TextChanged(object sender, EventArgs e)
		{
			// Compressibility and specific gravity share the inclusive range 0 to 2.
			if (double.TryParse(tbSensor4FlowCompressibility.Text, out double value) && 0 <= value && value <= 2)
			{
				if (value == parent.patriot.AGA.Sensors[3].flow_compressibility)
				{
					tbSensor4FlowCompressibility.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4FlowCompressibility.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4FlowCompressibility.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4BaseCompressibility_TextChanged(object sender, EventArgs e)
		{
			if (double.TryParse(tbSensor4BaseCompressibility.Text, out double value) && 0 <= value && value <= 2)
			{
				if (value == parent.patriot.AGA.Sensors[3].base_compressibility)
				{
					tbSensor4BaseCompressibility.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4BaseCompressibility.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4BaseCompressibility.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4SpecificGravity_TextChanged(object sender, EventArgs e)
		{
			if (double.TryParse(tbSensor4SpecificGravity.Text, out double value) && 0 <= value && value <= 2)
			{
				if (value == parent.patriot.AGA.Sensors[3].specific_gravity)
				{
					tbSensor4SpecificGravity.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4SpecificGravity.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4SpecificGravity.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void tbSensor4AtmosphericPressure_TextChanged(object sender, EventArgs e)
		{
			if (double.TryParse(tbSensor4AtmosphericPressure.Text, out double value) && 0 <= value && value <= 20000)
			{
				if (value == parent.patriot.AGA.Sensors[3].atmospheric_pressure)
				{
					tbSensor4AtmosphericPressure.BackColor = System.Drawing.SystemColors.Window;
				}
				else
				{
					tbSensor4AtmosphericPressure.BackColor = System.Drawing.Color.Yellow;
				}
			}
			else
			{
				tbSensor4AtmosphericPressure.BackColor = System.Drawing.Color.Red;
			}
			this.btnApplyRefresh_Refresh();
		}

		private void btnSensor4ClearFlow_Click(object sender, EventArgs e)
		{
			parent.reconnectTcpOnPause();
			// The sensor 4 version follows the same order as sensor 3: the reconnect runs, then
			// the busy-wait form is created, then ClearFlow(4) runs, then the modal dialog is
			// shown.
			NewBusyWait = new frmNewBusyWait(parent.patriot);
			ClearFlow(4);
			NewBusyWait.ShowDialog(this);
		}

		private void btnSensor4FlowHistory_Click(object sender, EventArgs e)
		{
			parent.reconnectTcpOnPause();
			if (parent.patriot.IsConnected || parent.offlineMode)
			{
				if (!Sensor4FlowHistory.HasBeenShown)
				{
					Sensor4FlowHistory.HasBeenShown = true;
					Sensor4FlowHistory.ShowInTaskbar = true;
					Sensor4FlowHistory.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
					Sensor4FlowHistory.Location = new System.Drawing.Point(Location.X + (Width - Sensor4FlowHistory.Width) / 2, Location.Y + (Height - Sensor4FlowHistory.Height) / 2);
				}
				Sensor4FlowHistory.Show();
				if (Sensor4FlowHistory.WindowState == System.Windows.Forms.FormWindowState.Minimized)
				{
					Sensor4FlowHistory.WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				Sensor4FlowHistory.RefreshBusyWait();
				Sensor4FlowHistory.BringToFront();
			}
		}

		private void btnSensor4GasComp_Click(object sender, EventArgs e)
		{
			ShowGasComps(Sensor4GasComps);
		}

		// Opens a sensor's gas compositions window as sensor 1's button does
		private void ShowGasComps(frmPATRIoT_AGA_GasCompositions gasComps)
		{
			// This is the same sequence as the flow history buttons. The reconnect runs first,
			// then the connection or offline check, then first-time centering, showing, restoring
			// and bringing to front.
			parent.reconnectTcpOnPause();
			if (parent.patriot.IsConnected || parent.offlineMode)
			{
				// HasBeenShown is per window, so each sensor's composition window is centered only
				// on its own first opening.
				if (!gasComps.HasBeenShown)
				{
					gasComps.HasBeenShown = true;
					gasComps.ShowInTaskbar = true;
					gasComps.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
					gasComps.Location = new System.Drawing.Point(Location.X + (Width - gasComps.Width) / 2, Location.Y + (Height - gasComps.Height) / 2);
				}
				gasComps.Show();
				// This restores a window the user minimized earlier, because Show alone leaves it
				// minimized.
				if (gasComps.WindowState == System.Windows.Forms.FormWindowState.Minimized)
				{
					gasComps.WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				gasComps.RefreshBusyWait();
				gasComps.BringToFront();
			}
		}

		private void btnApplyRefresh_Refresh()
		{
			// offlineMode is not part of this test, so in offline mode Apply stays disabled
			// whatever the fields show.
			if (parent.patriot.IsConnected || parent.bTcpConnectionPaused)
			{
				// Apply is enabled only when some control is Yellow, meaning it holds a valid
				// value that differs from the device. Red controls never enable it by themselves.
				// A new editable control must be added to this chain, or edits to it will never
				// enable Apply. Each radio pair is listed by one button only, because the partner
				// copies its color.
				this.btnApply.Enabled
					= tbPollingInterval.BackColor == System.Drawing.Color.Yellow
					|| cbAGASensorCount.BackColor == System.Drawing.Color.Yellow

					|| rbMetricUnits.BackColor == System.Drawing.Color.Yellow

					|| cbSensor1Model.BackColor == System.Drawing.Color.Yellow
					|| cbSensor1Type.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1ModbusID.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1PipeTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1OrificeTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1BaseTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1BasePressure.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1OrificeSize.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1PipeSize.BackColor == System.Drawing.Color.Yellow
					|| cbSensor1OrificeMaterial.BackColor == System.Drawing.Color.Yellow
					|| cbSensor1PipeMaterial.BackColor == System.Drawing.Color.Yellow
					|| rbSensor1TapUpstream.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1FlowCompressibility.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1BaseCompressibility.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1SpecificGravity.BackColor == System.Drawing.Color.Yellow
					|| tbSensor1AtmosphericPressure.BackColor == System.Drawing.Color.Yellow

					|| cbSensor2Model.BackColor == System.Drawing.Color.Yellow
					|| cbSensor2Type.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2ModbusID.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2PipeTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2OrificeTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2BaseTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2BasePressure.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2OrificeSize.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2PipeSize.BackColor == System.Drawing.Color.Yellow
					|| cbSensor2OrificeMaterial.BackColor == System.Drawing.Color.Yellow
					|| cbSensor2PipeMaterial.BackColor == System.Drawing.Color.Yellow
					|| rbSensor2TapUpstream.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2FlowCompressibility.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2BaseCompressibility.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2SpecificGravity.BackColor == System.Drawing.Color.Yellow
					|| tbSensor2AtmosphericPressure.BackColor == System.Drawing.Color.Yellow

					|| cbSensor3Model.BackColor == System.Drawing.Color.Yellow
					|| cbSensor3Type.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3ModbusID.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3PipeTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3OrificeTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3BaseTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3BasePressure.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3OrificeSize.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3PipeSize.BackColor == System.Drawing.Color.Yellow
					|| cbSensor3OrificeMaterial.BackColor == System.Drawing.Color.Yellow
					|| cbSensor3PipeMaterial.BackColor == System.Drawing.Color.Yellow
					|| rbSensor3TapUpstream.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3FlowCompressibility.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3BaseCompressibility.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3SpecificGravity.BackColor == System.Drawing.Color.Yellow
					|| tbSensor3AtmosphericPressure.BackColor == System.Drawing.Color.Yellow

					|| cbSensor4Model.BackColor == System.Drawing.Color.Yellow
					|| cbSensor4Type.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4ModbusID.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4PipeTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4OrificeTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4BaseTemp.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4BasePressure.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4OrificeSize.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4PipeSize.BackColor == System.Drawing.Color.Yellow
					|| cbSensor4OrificeMaterial.BackColor == System.Drawing.Color.Yellow
					|| cbSensor4PipeMaterial.BackColor == System.Drawing.Color.Yellow
					|| rbSensor4TapUpstream.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4FlowCompressibility.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4BaseCompressibility.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4SpecificGravity.BackColor == System.Drawing.Color.Yellow
					|| tbSensor4AtmosphericPressure.BackColor == System.Drawing.Color.Yellow;
			}
			else
			{
				// With no connection and no paused connection, pending Yellow edits cannot be
				// applied.
				this.btnApply.Enabled = false;
			}
        }
    }
}
