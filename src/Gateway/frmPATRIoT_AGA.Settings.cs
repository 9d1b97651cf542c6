/*
 * Loads the AGA settings from the connected device model into the form's controls. It marks each
 * edited value with a background colour: neutral when it matches the device, yellow when it
 * differs, red when it cannot be parsed or is out of range. Loading pushes device values into the
 * controls and then calls each change handler directly, so the colours and the panel layout are
 * recomputed from the new values. ClearAGASettings and ClearAGAUnits blank the same controls, and
 * FillAGAUnits picks unit labels from either the device or the offline radios. The Apply, Refresh
 * and Set Defaults buttons all create NewBusyWait first, then start ApplyRefreshAGA or
 * SetDefaults, and then show that dialog modally.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
		/// <summary>
		/// Copies every AGA value from parent.patriot into the controls. The steps must run in
		/// order: the sensor count and UpdateDisplayedPanels set which sensor panels are visible,
		/// and each sensor block below runs only if its panel is visible. Each handler is called by
		/// hand after its value is set. WinForms raises TextChanged and SelectedIndexChanged only
		/// when the value actually changes, so reloading an unchanged value would otherwise leave a
		/// stale yellow or red colour.
		/// </summary>
		public void FillAGASettings()
		{
			// Filling out AGA Settings
			tbPollingInterval.Text = parent.patriot.ApplicationPolling.Interval.ToString();
			tbPollingInterval_TextChanged(this, new EventArgs());	// for color change

			// The combo is zero-based and the count is one-based. A sensor_count of 3 selects
			// index 2; a count of 1 selects index 0.
			cbAGASensorCount.SelectedIndex = (int)parent.patriot.AGA.sensor_count - 1;
			cbAGASensorCount_SelectedIndexChanged(this, new EventArgs());   // for panel display change and color change

			// The two radios are set to opposite values so that exactly one is checked. Only the
			// metric handler is called, and it is left to update the units and colours for both.
			rbMetricUnits.Checked = parent.patriot.AGA.metric_units;
			rbImperialUnits.Checked = !parent.patriot.AGA.metric_units;
			rbMetricUnits_CheckedChanged(this, new EventArgs());				// for text units change and color change

			# region DisplayedSensorPanels
			// Must run after the sensor count is set, because the Visible checks below depend on
			// the panels it shows or hides.
			UpdateDisplayedPanels();
			# endregion

			# region Sensor1Settings
			// Panel 1 maps to Sensors[0]; panels 2, 3 and 4 map to Sensors[1], Sensors[2] and
			// Sensors[3]. A hidden panel keeps whatever its controls held before.
			if (sensor1SettingsPanel.Visible)
			{
				cbSensor1Model.SelectedIndex = parent.patriot.AGA.Sensors[0].model.Index;
				cbSensor1Model_SelectedIndexChanged(this, new EventArgs()); // for color change

				// The type handler also swaps between the compressibility panel and the gas
				// composition panel, so it runs before the compressibility fields are filled.
				cbSensor1Type.SelectedIndex = parent.patriot.AGA.Sensors[0].type.Index;
				cbSensor1Type_SelectedIndexChanged(this, new EventArgs());	// for color change & displaying the correct gas / compressibility panel

				tbSensor1ModbusID.Text = parent.patriot.AGA.Sensors[0].modbus_id.ToString();
				tbSensor1ModbusID_TextChanged(this, new EventArgs()); // for color change

				tbSensor1PipeTemp.Text = parent.patriot.AGA.Sensors[0].pipe_temp.ToString();
				tbSensor1PipeTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor1OrificeTemp.Text = parent.patriot.AGA.Sensors[0].orifice_temp.ToString();
				tbSensor1OrificeTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor1BaseTemp.Text = parent.patriot.AGA.Sensors[0].base_temp.ToString();
				tbSensor1BaseTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor1BasePressure.Text = parent.patriot.AGA.Sensors[0].base_pressure.ToString();
				tbSensor1BasePressure_TextChanged(this, new EventArgs()); // for color change

				tbSensor1OrificeSize.Text = parent.patriot.AGA.Sensors[0].orifice_size.ToString();
				tbSensor1OrificeSize_TextChanged(this, new EventArgs()); // for color change

				tbSensor1PipeSize.Text = parent.patriot.AGA.Sensors[0].pipe_size.ToString();
				tbSensor1PipeSize_TextChanged(this, new EventArgs()); // for color change

				cbSensor1OrificeMaterial.SelectedIndex = parent.patriot.AGA.Sensors[0].orifice_material.Index;
				cbSensor1OrificeMaterial_SelectedIndexChanged(this, new EventArgs()); // for color change

				cbSensor1PipeMaterial.SelectedIndex = parent.patriot.AGA.Sensors[0].pipe_material.Index;
				cbSensor1PipeMaterial_SelectedIndexChanged(this, new EventArgs()); // for color change

				// Both tap radios are set explicitly, so loading true checks upstream and false
				// checks downstream.
				rbSensor1TapUpstream.Checked = parent.patriot.AGA.Sensors[0].tap_is_upstream;
				rbSensor1TapDownstream.Checked = !parent.patriot.AGA.Sensors[0].tap_is_upstream;
				rbSensor1TapUpstream_CheckedChanged(this, new EventArgs()); // for color change

				tbSensor1FlowCompressibility.Text = parent.patriot.AGA.Sensors[0].flow_compressibility.ToString();
				tbSensor1FlowCompressibility_TextChanged(this, new EventArgs()); // for color change

				tbSensor1BaseCompressibility.Text = parent.patriot.AGA.Sensors[0].base_compressibility.ToString();
				tbSensor1BaseCompressibility_TextChanged(this, new EventArgs()); // for color change

				tbSensor1SpecificGravity.Text = parent.patriot.AGA.Sensors[0].specific_gravity.ToString();
				tbSensor1SpecificGravity_TextChanged(this, new EventArgs()); // for color change

				tbSensor1AtmosphericPressure.Text = parent.patriot.AGA.Sensors[0].atmospheric_pressure.ToString();
				tbSensor1AtmosphericPressure_TextChanged(this, new EventArgs()); // for color change
			}
			# endregion

			# region Sensor2Settings
			// Same sequence as sensor 1, reading Sensors[1].
			if (sensor2SettingsPanel.Visible)
			{
				cbSensor2Model.SelectedIndex = parent.patriot.AGA.Sensors[1].model.Index;
				cbSensor2Model_SelectedIndexChanged(this, new EventArgs()); // for color change

				cbSensor2Type.SelectedIndex = parent.patriot.AGA.Sensors[1].type.Index;
				cbSensor2Type_SelectedIndexChanged(this, new EventArgs());  // for color change & displaying the correct gas / compressibility panel

				tbSensor2ModbusID.Text = parent.patriot.AGA.Sensors[1].modbus_id.ToString();
				tbSensor2ModbusID_TextChanged(this, new EventArgs()); // for color change

				tbSensor2PipeTemp.Text = parent.patriot.AGA.Sensors[1].pipe_temp.ToString();
				tbSensor2PipeTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor2OrificeTemp.Text = parent.patriot.AGA.Sensors[1].orifice_temp.ToString();
				tbSensor2OrificeTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor2BaseTemp.Text = parent.patriot.AGA.Sensors[1].base_temp.ToString();
				tbSensor2BaseTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor2BasePressure.Text = parent.patriot.AGA.Sensors[1].base_pressure.ToString();
				tbSensor2BasePressure_TextChanged(this, new EventArgs()); // for color change

				tbSensor2OrificeSize.Text = parent.patriot.AGA.Sensors[1].orifice_size.ToString();
				tbSensor2OrificeSize_TextChanged(this, new EventArgs()); // for color change

				tbSensor2PipeSize.Text = parent.patriot.AGA.Sensors[1].pipe_size.ToString();
				tbSensor2PipeSize_TextChanged(this, new EventArgs()); // for color change

				cbSensor2OrificeMaterial.SelectedIndex = parent.patriot.AGA.Sensors[1].orifice_material.Index;
				cbSensor2OrificeMaterial_SelectedIndexChanged(this, new EventArgs()); // for color change

				cbSensor2PipeMaterial.SelectedIndex = parent.patriot.AGA.Sensors[1].pipe_material.Index;
				cbSensor2PipeMaterial_SelectedIndexChanged(this, new EventArgs()); // for color change

				rbSensor2TapUpstream.Checked = parent.patriot.AGA.Sensors[1].tap_is_upstream;
				rbSensor2TapDownstream.Checked = !parent.patriot.AGA.Sensors[1].tap_is_upstream;
				rbSensor2TapUpstream_CheckedChanged(this, new EventArgs()); // for color change

				tbSensor2FlowCompressibility.Text = parent.patriot.AGA.Sensors[1].flow_compressibility.ToString();
				tbSensor2FlowCompressibility_TextChanged(this, new EventArgs()); // for color change

				tbSensor2BaseCompressibility.Text = parent.patriot.AGA.Sensors[1].base_compressibility.ToString();
				tbSensor2BaseCompressibility_TextChanged(this, new EventArgs()); // for color change

				tbSensor2SpecificGravity.Text = parent.patriot.AGA.Sensors[1].specific_gravity.ToString();
				tbSensor2SpecificGravity_TextChanged(this, new EventArgs()); // for color change

				tbSensor2AtmosphericPressure.Text = parent.patriot.AGA.Sensors[1].atmospheric_pressure.ToString();
				tbSensor2AtmosphericPressure_TextChanged(this, new EventArgs()); // for color change
			}
			# endregion

			# region Sensor3Settings
			// Same sequence as sensor 1, reading Sensors[2].
			if (sensor3SettingsPanel.Visible)
			{
				cbSensor3Model.SelectedIndex = parent.patriot.AGA.Sensors[2].model.Index;
				cbSensor3Model_SelectedIndexChanged(this, new EventArgs()); // for color change

				cbSensor3Type.SelectedIndex = parent.patriot.AGA.Sensors[2].type.Index;
				cbSensor3Type_SelectedIndexChanged(this, new EventArgs());  // for color change & displaying the correct gas / compressibility panel

				tbSensor3ModbusID.Text = parent.patriot.AGA.Sensors[2].modbus_id.ToString();
				tbSensor3ModbusID_TextChanged(this, new EventArgs()); // for color change

				tbSensor3PipeTemp.Text = parent.patriot.AGA.Sensors[2].pipe_temp.ToString();
				tbSensor3PipeTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor3OrificeTemp.Text = parent.patriot.AGA.Sensors[2].orifice_temp.ToString();
				tbSensor3OrificeTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor3BaseTemp.Text = parent.patriot.AGA.Sensors[2].base_temp.ToString();
				tbSensor3BaseTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor3BasePressure.Text = parent.patriot.AGA.Sensors[2].base_pressure.ToString();
				tbSensor3BasePressure_TextChanged(this, new EventArgs()); // for color change

				tbSensor3OrificeSize.Text = parent.patriot.AGA.Sensors[2].orifice_size.ToString();
				tbSensor3OrificeSize_TextChanged(this, new EventArgs()); // for color change

				tbSensor3PipeSize.Text = parent.patriot.AGA.Sensors[2].pipe_size.ToString();
				tbSensor3PipeSize_TextChanged(this, new EventArgs()); // for color change

				cbSensor3OrificeMaterial.SelectedIndex = parent.patriot.AGA.Sensors[2].orifice_material.Index;
				cbSensor3OrificeMaterial_SelectedIndexChanged(this, new EventArgs()); // for color change

				cbSensor3PipeMaterial.SelectedIndex = parent.patriot.AGA.Sensors[2].pipe_material.Index;
				cbSensor3PipeMaterial_SelectedIndexChanged(this, new EventArgs()); // for color change

				rbSensor3TapUpstream.Checked = parent.patriot.AGA.Sensors[2].tap_is_upstream;
				rbSensor3TapDownstream.Checked = !parent.patriot.AGA.Sensors[2].tap_is_upstream;
				rbSensor3TapUpstream_CheckedChanged(this, new EventArgs()); // for color change

				tbSensor3FlowCompressibility.Text = parent.patriot.AGA.Sensors[2].flow_compressibility.ToString();
				tbSensor3FlowCompressibility_TextChanged(this, new EventArgs()); // for color change

				tbSensor3BaseCompressibility.Text = parent.patriot.AGA.Sensors[2].base_compressibility.ToString();
				tbSensor3BaseCompressibility_TextChanged(this, new EventArgs()); // for color change

				tbSensor3SpecificGravity.Text = parent.patriot.AGA.Sensors[2].specific_gravity.ToString();
				tbSensor3SpecificGravity_TextChanged(this, new EventArgs()); // for color change

				tbSensor3AtmosphericPressure.Text = parent.patriot.AGA.Sensors[2].atmospheric_pressure.ToString();
				tbSensor3AtmosphericPressure_TextChanged(this, new EventArgs()); // for color change
			}
			# endregion

			# region Sensor4Settings
			// Same sequence as sensor 1, reading Sensors[3].
			if (sensor4SettingsPanel.Visible)
			{
				cbSensor4Model.SelectedIndex = parent.patriot.AGA.Sensors[3].model.Index;
				cbSensor4Model_SelectedIndexChanged(this, new EventArgs()); // for color change

				cbSensor4Type.SelectedIndex = parent.patriot.AGA.Sensors[3].type.Index;
				cbSensor4Type_SelectedIndexChanged(this, new EventArgs());  // for color change & displaying the correct gas / compressibility panel

				tbSensor4ModbusID.Text = parent.patriot.AGA.Sensors[3].modbus_id.ToString();
				tbSensor4ModbusID_TextChanged(this, new EventArgs()); // for color change

				tbSensor4PipeTemp.Text = parent.patriot.AGA.Sensors[3].pipe_temp.ToString();
				tbSensor4PipeTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor4OrificeTemp.Text = parent.patriot.AGA.Sensors[3].orifice_temp.ToString();
				tbSensor4OrificeTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor4BaseTemp.Text = parent.patriot.AGA.Sensors[3].base_temp.ToString();
				tbSensor4BaseTemp_TextChanged(this, new EventArgs()); // for color change

				tbSensor4BasePressure.Text = parent.patriot.AGA.Sensors[3].base_pressure.ToString();
				tbSensor4BasePressure_TextChanged(this, new EventArgs()); // for color change

				tbSensor4OrificeSize.Text = parent.patriot.AGA.Sensors[3].orifice_size.ToString();
				tbSensor4OrificeSize_TextChanged(this, new EventArgs()); // for color change

				tbSensor4PipeSize.Text = parent.patriot.AGA.Sensors[3].pipe_size.ToString();
				tbSensor4PipeSize_TextChanged(this, new EventArgs()); // for color change

				cbSensor4OrificeMaterial.SelectedIndex = parent.patriot.AGA.Sensors[3].orifice_material.Index;
				cbSensor4OrificeMaterial_SelectedIndexChanged(this, new EventArgs()); // for color change

				cbSensor4PipeMaterial.SelectedIndex = parent.patriot.AGA.Sensors[3].pipe_material.Index;
				cbSensor4PipeMaterial_SelectedIndexChanged(this, new EventArgs()); // for color change

				rbSensor4TapUpstream.Checked = parent.patriot.AGA.Sensors[3].tap_is_upstream;
				rbSensor4TapDownstream.Checked = !parent.patriot.AGA.Sensors[3].tap_is_upstream;
				rbSensor4TapUpstream_CheckedChanged(this, new EventArgs()); // for color change

				tbSensor4FlowCompressibility.Text = parent.patriot.AGA.Sensors[3].flow_compressibility.ToString();
				tbSensor4FlowCompressibility_TextChanged(this, new EventArgs()); // for color change

				tbSensor4BaseCompressibility.Text = parent.patriot.AGA.Sensors[3].base_compressibility.ToString();
				tbSensor4BaseCompressibility_TextChanged(this, new EventArgs()); // for color change

				tbSensor4SpecificGravity.Text = parent.patriot.AGA.Sensors[3].specific_gravity.ToString();
				tbSensor4SpecificGravity_TextChanged(this, new EventArgs()); // for color change

				tbSensor4AtmosphericPressure.Text = parent.patriot.AGA.Sensors[3].atmospheric_pressure.ToString();
				tbSensor4AtmosphericPressure_TextChanged(this, new EventArgs()); // for color change
			}
			# endregion
		}
		/// <summary>
		/// Blanks every AGA control and restores the neutral colours, whether or not a panel is
		/// visible. Each colour is set after its text or selection. That way the control ends up
		/// neutral even if a change handler recolours it in response to the cleared value, for
		/// example an empty polling interval, which fails parsing.
		/// </summary>
		private void ClearAGASettings()
		{
			tbPollingInterval.Text = string.Empty;
			tbPollingInterval.BackColor = SystemColors.Window;

			// Index 0 is the one-sensor entry, matching the sensor_count - 1 mapping used when
			// filling.
			cbAGASensorCount.SelectedIndex = 0;
			cbAGASensorCount.BackColor = SystemColors.Window;

			// Unchecking both radios leaves no unit system selected until the next fill.
			rbMetricUnits.Checked = false;
			rbImperialUnits.Checked = false;
			// Radio buttons sit on the Control background rather than Window, so they are reset to
			// that.
			rbMetricUnits.BackColor = SystemColors.Control;
			rbImperialUnits.BackColor = SystemColors.Control;

			// Sensor1
			cbSensor1Model.SelectedIndex = 0;
			cbSensor1Model.BackColor = SystemColors.Window;
			tbSensor1ModbusID.Text = string.Empty;
			tbSensor1ModbusID.BackColor = SystemColors.Window;
			tbSensor1PipeTemp.Text = string.Empty;
			tbSensor1PipeTemp.BackColor = SystemColors.Window;
			tbSensor1OrificeTemp.Text = string.Empty;
			tbSensor1OrificeTemp.BackColor = SystemColors.Window;
			tbSensor1BaseTemp.Text = string.Empty;
			tbSensor1BaseTemp.BackColor = SystemColors.Window;
			tbSensor1BasePressure.Text = string.Empty;
			tbSensor1BasePressure.BackColor = SystemColors.Window;
			tbSensor1OrificeSize.Text = string.Empty;
			tbSensor1OrificeSize.BackColor = SystemColors.Window;
			tbSensor1PipeSize.Text = string.Empty;
			tbSensor1PipeSize.BackColor = SystemColors.Window;
			cbSensor1OrificeMaterial.SelectedIndex = 0;
			cbSensor1OrificeMaterial.BackColor = SystemColors.Window;
			cbSensor1PipeMaterial.SelectedIndex = 0;
			cbSensor1PipeMaterial.BackColor = SystemColors.Window;
			// Both tap radios are unchecked so that neither direction appears selected.
			rbSensor1TapUpstream.Checked = false;
			rbSensor1TapDownstream.Checked = false;
			rbSensor1TapUpstream.BackColor = SystemColors.Control;
			rbSensor1TapDownstream.BackColor = SystemColors.Control;
			tbSensor1FlowCompressibility.Text = string.Empty;
			tbSensor1FlowCompressibility.BackColor = SystemColors.Window;
			tbSensor1BaseCompressibility.Text = string.Empty;
			tbSensor1BaseCompressibility.BackColor = SystemColors.Window;
			tbSensor1SpecificGravity.Text = string.Empty;
			tbSensor1SpecificGravity.BackColor = SystemColors.Window;
			tbSensor1AtmosphericPressure.Text = string.Empty;
			tbSensor1AtmosphericPressure.BackColor = SystemColors.Window;

			// Sensor2
			cbSensor2Model.SelectedIndex = 0;
			cbSensor2Model.BackColor = SystemColors.Window;
			tbSensor2ModbusID.Text = string.Empty;
			tbSensor2ModbusID.BackColor = SystemColors.Window;
			tbSensor2PipeTemp.Text = string.Empty;
			tbSensor2PipeTemp.BackColor = SystemColors.Window;
			tbSensor2OrificeTemp.Text = string.Empty;
			tbSensor2OrificeTemp.BackColor = SystemColors.Window;
			tbSensor2BaseTemp.Text = string.Empty;
			tbSensor2BaseTemp.BackColor = SystemColors.Window;
			tbSensor2BasePressure.Text = string.Empty;
			tbSensor2BasePressure.BackColor = SystemColors.Window;
			tbSensor2OrificeSize.Text = string.Empty;
			tbSensor2OrificeSize.BackColor = SystemColors.Window;
			tbSensor2PipeSize.Text = string.Empty;
			tbSensor2PipeSize.BackColor = SystemColors.Window;
			cbSensor2OrificeMaterial.SelectedIndex = 0;
			cbSensor2OrificeMaterial.BackColor = SystemColors.Window;
			cbSensor2PipeMaterial.SelectedIndex = 0;
			cbSensor2PipeMaterial.BackColor = SystemColors.Window;
			rbSensor2TapUpstream.Checked = false;
			rbSensor2TapDownstream.Checked = false;
			rbSensor2TapUpstream.BackColor = SystemColors.Control;
			rbSensor2TapDownstream.BackColor = SystemColors.Control;
			tbSensor2FlowCompressibility.Text = string.Empty;
			tbSensor2FlowCompressibility.BackColor = SystemColors.Window;
			tbSensor2BaseCompressibility.Text = string.Empty;
			tbSensor2BaseCompressibility.BackColor = SystemColors.Window;
			tbSensor2SpecificGravity.Text = string.Empty;
			tbSensor2SpecificGravity.BackColor = SystemColors.Window;
			tbSensor2AtmosphericPressure.Text = string.Empty;
			tbSensor2AtmosphericPressure.BackColor = SystemColors.Window;

			// Sensor3
			cbSensor3Model.SelectedIndex = 0;
			cbSensor3Model.BackColor = SystemColors.Window;
			tbSensor3ModbusID.Text = string.Empty;
			tbSensor3ModbusID.BackColor = SystemColors.Window;
			tbSensor3PipeTemp.Text = string.Empty;
			tbSensor3PipeTemp.BackColor = SystemColors.Window;
			tbSensor3OrificeTemp.Text = string.Empty;
			tbSensor3OrificeTemp.BackColor = SystemColors.Window;
			tbSensor3BaseTemp.Text = string.Empty;
			tbSensor3BaseTemp.BackColor = SystemColors.Window;
			tbSensor3BasePressure.Text = string.Empty;
			tbSensor3BasePressure.BackColor = SystemColors.Window;
			tbSensor3OrificeSize.Text = string.Empty;
			tbSensor3OrificeSize.BackColor = SystemColors.Window;
			tbSensor3PipeSize.Text = string.Empty;
			tbSensor3PipeSize.BackColor = SystemColors.Window;
			cbSensor3OrificeMaterial.SelectedIndex = 0;
			cbSensor3OrificeMaterial.BackColor = SystemColors.Window;
			cbSensor3PipeMaterial.SelectedIndex = 0;
			cbSensor3PipeMaterial.BackColor = SystemColors.Window;
			rbSensor3TapUpstream.Checked = false;
			rbSensor3TapDownstream.Checked = false;
			rbSensor3TapUpstream.BackColor = SystemColors.Control;
			rbSensor3TapDownstream.BackColor = SystemColors.Control;
			tbSensor3FlowCompressibility.Text = string.Empty;
			tbSensor3FlowCompressibility.BackColor = SystemColors.Window;
			tbSensor3BaseCompressibility.Text = string.Empty;
			tbSensor3BaseCompressibility.BackColor = SystemColors.Window;
			tbSensor3SpecificGravity.Text = string.Empty;
			tbSensor3SpecificGravity.BackColor = SystemColors.Window;
			tbSensor3AtmosphericPressure.Text = string.Empty;
			tbSensor3AtmosphericPressure.BackColor = SystemColors.Window;

			// Sensor4
			cbSensor4Model.SelectedIndex = 0;
			cbSensor4Model.BackColor = SystemColors.Window;
			tbSensor4ModbusID.Text = string.Empty;
			tbSensor4ModbusID.BackColor = SystemColors.Window;
			tbSensor4PipeTemp.Text = string.Empty;
			tbSensor4PipeTemp.BackColor = SystemColors.Window;
			tbSensor4OrificeTemp.Text = string.Empty;
			tbSensor4OrificeTemp.BackColor = SystemColors.Window;
			tbSensor4BaseTemp.Text = string.Empty;
			tbSensor4BaseTemp.BackColor = SystemColors.Window;
			tbSensor4BasePressure.Text = string.Empty;
			tbSensor4BasePressure.BackColor = SystemColors.Window;
			tbSensor4OrificeSize.Text = string.Empty;
			tbSensor4OrificeSize.BackColor = SystemColors.Window;
			tbSensor4PipeSize.Text = string.Empty;
			tbSensor4PipeSize.BackColor = SystemColors.Window;
			cbSensor4OrificeMaterial.SelectedIndex = 0;
			cbSensor4OrificeMaterial.BackColor = SystemColors.Window;
			cbSensor4PipeMaterial.SelectedIndex = 0;
			cbSensor4PipeMaterial.BackColor = SystemColors.Window;
			rbSensor4TapUpstream.Checked = false;
			rbSensor4TapDownstream.Checked = false;
			rbSensor4TapUpstream.BackColor = SystemColors.Control;
			rbSensor4TapDownstream.BackColor = SystemColors.Control;
			tbSensor4FlowCompressibility.Text = string.Empty;
			tbSensor4FlowCompressibility.BackColor = SystemColors.Window;
			tbSensor4BaseCompressibility.Text = string.Empty;
			tbSensor4BaseCompressibility.BackColor = SystemColors.Window;
			tbSensor4SpecificGravity.Text = string.Empty;
			tbSensor4SpecificGravity.BackColor = SystemColors.Window;
			tbSensor4AtmosphericPressure.Text = string.Empty;
			tbSensor4AtmosphericPressure.BackColor = SystemColors.Window;
		}

		/// <summary>
		/// Sets the unit labels of each visible sensor panel to metric or imperial. Hidden panels
		/// keep their previous labels, so this should run after the panels are shown.
		/// </summary>
		public void FillAGAUnits()
		{
			// Online, the device flag decides the units. Offline, the unit radios decide them.
			// For example, offline with the device flag false and metric
			// checked gives kPa, °C and mm. Offline with imperial checked the result is imperial,
			// whatever the device flag says.
			bool isMetric = parent.offlineMode ? rbMetricUnits.Checked : parent.patriot.AGA.metric_units;

			# region Sensor1Units
			// Pressures use kPa or psi, temperatures use °C or °F, and sizes use mm or in.
			if (sensor1SettingsPanel.Visible)
			{
				sensor1AtmosphericUnits.Text = isMetric ? "kPa" : "psi";
				sensor1PipeTempUnits.Text = isMetric ? "°C" : "°F";
				sensor1OrificeTempUnits.Text = isMetric ? "°C" : "°F";
				sensor1BaseTempUnits.Text = isMetric ? "°C" : "°F";
				sensor1BasePressureUnits.Text = isMetric ? "kPa" : "psi";
				sensor1PipeSizeUnits.Text = isMetric ? "mm" : "in";
				sensor1OrificeSizeUnits.Text = isMetric ? "mm" : "in";
			}
			# endregion

			# region Sensor2Units
			if (sensor2SettingsPanel.Visible)
			{
				sensor2AtmosphericUnits.Text = isMetric ? "kPa" : "psi";
				sensor2PipeTempUnits.Text = isMetric ? "°C" : "°F";
				sensor2OrificeTempUnits.Text = isMetric ? "°C" : "°F";
				sensor2BaseTempUnits.Text = isMetric ? "°C" : "°F";
				sensor2BasePressureUnits.Text = isMetric ? "kPa" : "psi";
				sensor2PipeSizeUnits.Text = isMetric ? "mm" : "in";
				sensor2OrificeSizeUnits.Text = isMetric ? "mm" : "in";
			}
			# endregion

			# region Sensor3Units
			if (sensor3SettingsPanel.Visible)
			{
				sensor3AtmosphericUnits.Text = isMetric ? "kPa" : "psi";
				sensor3PipeTempUnits.Text = isMetric ? "°C" : "°F";
				sensor3OrificeTempUnits.Text = isMetric ? "°C" : "°F";
				sensor3BaseTempUnits.Text = isMetric ? "°C" : "°F";
				sensor3BasePressureUnits.Text = isMetric ? "kPa" : "psi";
				sensor3PipeSizeUnits.Text = isMetric ? "mm" : "in";
				sensor3OrificeSizeUnits.Text = isMetric ? "mm" : "in";
			}
			#endregion

			# region Sensor4Units
			if (sensor4SettingsPanel.Visible)
			{
				sensor4AtmosphericUnits.Text = isMetric ? "kPa" : "psi";
				sensor4PipeTempUnits.Text = isMetric ? "°C" : "°F";
				sensor4OrificeTempUnits.Text = isMetric ? "°C" : "°F";
				sensor4BaseTempUnits.Text = isMetric ? "°C" : "°F";
				sensor4BasePressureUnits.Text = isMetric ? "kPa" : "psi";
				sensor4PipeSizeUnits.Text = isMetric ? "mm" : "in";
				sensor4OrificeSizeUnits.Text = isMetric ? "mm" : "in";
			}
			#endregion
		}

		/// <summary>
		/// Writes one given string to all 28 unit labels across the four sensor panels, visible or
		/// not, unlike FillAGAUnits, which touches only visible panels.
		/// </summary>
		private void ClearAGAUnits(string text)
		{
			sensor1AtmosphericUnits.Text = text;
			sensor1PipeTempUnits.Text = text;
			sensor1OrificeTempUnits.Text = text;
			sensor1BaseTempUnits.Text = text;
			sensor1BasePressureUnits.Text = text;
			sensor1PipeSizeUnits.Text = text;
			sensor1OrificeSizeUnits.Text = text;

			sensor2AtmosphericUnits.Text = text;
			sensor2PipeTempUnits.Text = text;
			sensor2OrificeTempUnits.Text = text;
			sensor2BaseTempUnits.Text = text;
			sensor2BasePressureUnits.Text = text;
			sensor2PipeSizeUnits.Text = text;
			sensor2OrificeSizeUnits.Text = text;

			sensor3AtmosphericUnits.Text = text;
			sensor3PipeTempUnits.Text = text;
			sensor3OrificeTempUnits.Text = text;
			sensor3BaseTempUnits.Text = text;
			sensor3BasePressureUnits.Text = text;
			sensor3PipeSizeUnits.Text = text;
			sensor3OrificeSizeUnits.Text = text;

			sensor4AtmosphericUnits.Text = text;
			sensor4PipeTempUnits.Text = text;
			sensor4OrificeTempUnits.Text = text;
			sensor4BaseTempUnits.Text = text;
			sensor4BasePressureUnits.Text = text;
			sensor4PipeSizeUnits.Text = text;
			sensor4OrificeSizeUnits.Text = text;
		}

		/// <summary>
		/// Sends the run command, then refreshes the form's run state so the controls reflect the
		/// change.
		/// </summary>
		private void btnAGARun_Click(object sender, EventArgs e)
		{
			parent.patriot.AGA.Run();
			updateRunState();
		}

		/// <summary>
		/// Sends the stop command, then refreshes the run state in the same way as Run.
		/// </summary>
		private void btnAGAStop_Click(object sender, EventArgs e)
		{
			parent.patriot.AGA.Stop();
			updateRunState();
		}

		/// <summary>
		/// Reads the device settings behind a modal busy dialog. NewBusyWait is assigned before
		/// ApplyRefreshAGA is called, so the shared field already holds this dialog when that call
		/// runs. ShowDialog then blocks this method until the dialog closes. Passing false selects
		/// the refresh path; btnApply_Click passes true.
		/// </summary>
		public void ReadAGASettings_BusyWait()
		{
			//Reconnect to tcp if app in background
			parent.reconnectTcpOnPause();
			NewBusyWait = new frmNewBusyWait(parent.patriot);
			ApplyRefreshAGA(false);
			NewBusyWait.ShowDialog(this);
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			ReadAGASettings_BusyWait();
		}

		/// <summary>
		/// Closing is cancelled and the form is only hidden, so the same instance and its state are
		/// reused the next time it is shown.
		/// </summary>
		private void frmPATRIoT_AGA_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
			
			//close flow history and gas composition frames so they may be opened again next time
			Sensor1FlowHistory.Close();
			Sensor2FlowHistory.Close();
			Sensor3FlowHistory.Close();
			Sensor4FlowHistory.Close();
			Sensor1GasComps.Close();
			Sensor2GasComps.Close();
			Sensor3GasComps.Close();
			Sensor4GasComps.Close();
		}

		/// <summary>
		/// Same busy-wait pattern as ReadAGASettings_BusyWait, with true passed to ApplyRefreshAGA.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			//Reconnect to tcp if app in background
			parent.reconnectTcpOnPause();
			NewBusyWait = new frmNewBusyWait(parent.patriot);
			ApplyRefreshAGA(true);
			NewBusyWait.ShowDialog(this);
		}

		/// <summary>
		/// Accepts whole numbers from 500 to 10000 inclusive. For example, "1000" equal to the
		/// device interval gives the Window colour, "2000" gives yellow, and "250", "abc", "-5" or
		/// an empty box give red. Negative text fails uint parsing.
		/// </summary>
		private void tbPollingInterval_TextChanged(object sender, EventArgs e)
		{
			uint polling;
			
			// The range check runs only after a successful parse, because polling holds 0 when
			// parsing fails.
			if((uint.TryParse(tbPollingInterval.Text, out polling)) && (polling >= 500) && (polling <= 10000))
			{
				tbPollingInterval.BackColor = (polling == parent.patriot.ApplicationPolling.Interval) ? SystemColors.Window : Color.Yellow;
			}
			else
			{
				tbPollingInterval.BackColor = Color.Red;
			}
			
			// Called after every recolour, whatever the result.
			btnApplyRefresh_Refresh();
		}

		/// <summary>
		/// Compares the one-based count chosen in the combo with the device count. For example,
		/// with a device count of 2, index 1 gives the Window colour and index 3 gives yellow. A
		/// device count of 0 would select index -1, which clears the selection, and -1 + 1 = 0 then
		/// also compares equal.
		/// </summary>
		private void cbAGASensorCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((cbAGASensorCount.SelectedIndex + 1) == (int)parent.patriot.AGA.sensor_count)
			{
				cbAGASensorCount.BackColor = SystemColors.Window;
			}
			else
			{
				cbAGASensorCount.BackColor = Color.Yellow;
			}

			//Only need to know for offline config to show appropriate panels
			if (parent.offlineMode)
			{
				UpdateDisplayedPanels();
			}
				btnApplyRefresh_Refresh();
		}

		/// <summary>
		/// Asks for confirmation first, and does nothing unless Yes is returned. It then follows
		/// the same busy-wait order as Apply: reconnect, create NewBusyWait, start SetDefaults,
		/// then show the dialog.
		/// </summary>
		private void btnSensor1SetDefaults_Click(object sender, EventArgs e)
		{
			//Show warning message
			frmDialog confirmPurge = new frmDialog("This will reset sensor 1 settings to factory defaults.\n\nAre you sure you want continue?",
				"Set Sensor 1 to Defaults?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);

			//If yes entered
			if (DialogResult.Yes == confirmPurge.ShowDialog(this))
			{
				//Reconnect to tcp if app in background
				parent.reconnectTcpOnPause();
				NewBusyWait = new frmNewBusyWait(parent.patriot);
				// The sensor number passed here is one-based, while the Sensors array is indexed
				// from 0.
				SetDefaults(1);
				NewBusyWait.ShowDialog(this);
			}
		}

		/// <summary>
		/// Parses the combo's displayed text into a Model and compares its Index with
		/// Sensors[0].model. Text that does not parse turns red, an equal index turns neutral and
		/// any other index turns yellow.
		/// </summary>
		private void cbSensor1Model_SelectedIndexChanged(object sender, EventArgs e)
		{
			SFCore.AGA.Sensor.Model tempVar;
			if (SFCore.AGA.Sensor.Model.TryParse(cbSensor1Model.Text, out tempVar))
			{
				cbSensor1Model.BackColor = (tempVar.Index == parent.patriot.AGA.Sensors[0].model.Index) ? SystemColors.Window : Color.Yellow;
			}
			else
			{
				cbSensor1Model.BackColor = Color.Red;
			}

			btnApplyRefresh_Refresh();
		}

		/// <summary>
		/// Parses the displayed type and colours it in the same way as the model combo. It also
		/// shows exactly one of the two panels: the gas composition panel when the type has gas
		/// compositions, and the compressibility panel otherwise.
		/// </summary>
		private void cbSensor1Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			SFCore.AGA.Sensor.Type tempVar;
			if (SFCore.AGA.Sensor.Type.TryParse(cbSensor1Type.Text, out tempVar))
			{
				cbSensor1Type.BackColor = (tempVar.Index == parent.patriot.AGA.Sensors[0].type.Index) ? SystemColors.Window : Color.Yellow;

				//Show or hide sensor1GasCompsPanel and sensor1CompressPanel
				sensor1CompressPanel.Visible = !tempVar.HasGasComps;
				sensor1GasCompsPanel.Visible = tempVar.HasGasComps;
			}
			else
			{
				// When the type does not parse, the compressibility panel is shown and the gas
				// composition panel hidden, so one panel always stays visible.
				cbSensor1Type.BackColor = Color.Red;

				//reset to default (compressibility panel is default)
				sensor1CompressPanel.Visible = true;
				sensor1GasCompsPanel.Visible = false;
			}

			btnApplyRefresh_Refresh();
		}

    }
}
