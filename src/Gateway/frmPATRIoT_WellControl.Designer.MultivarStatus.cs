/*
 * Lays out the tubing gauge, multivariable sensor and well status controls, hooks up their event
 * handlers, then resumes each container's layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_WellControl));
            gaugeConfigTubingGroupBox.Controls.Add(lblTubingScaleLow);
            gaugeConfigTubingGroupBox.Controls.Add(lblTubingSensorHigh);
            gaugeConfigTubingGroupBox.Controls.Add(lblTubingSensorLow);
            gaugeConfigTubingGroupBox.Controls.Add(lblTubingType);
            gaugeConfigTubingGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gaugeConfigTubingGroupBox.Location = new System.Drawing.Point(3, 3);
            gaugeConfigTubingGroupBox.Name = "gaugeConfigTubingGroupBox";
            gaugeConfigTubingGroupBox.Size = new System.Drawing.Size(276, 170);
            gaugeConfigTubingGroupBox.TabIndex = 10;
            gaugeConfigTubingGroupBox.TabStop = false;
            gaugeConfigTubingGroupBox.Text = "Tubing";
            //tubingSensorHighUnit
            tubingSensorHighUnit.AutoSize = true;
            tubingSensorHighUnit.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tubingSensorHighUnit.Location = new System.Drawing.Point(251, 82);
            tubingSensorHighUnit.Name = "tubingSensorHighUnit";
            tubingSensorHighUnit.Size = new System.Drawing.Size(0, 15);
            tubingSensorHighUnit.TabIndex = 45;
            //tubingSensorLowUnit
            tubingSensorLowUnit.AutoSize = true;
            tubingSensorLowUnit.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tubingSensorLowUnit.Location = new System.Drawing.Point(251, 51);
            tubingSensorLowUnit.Name = "tubingSensorLowUnit";
            tubingSensorLowUnit.Size = new System.Drawing.Size(0, 15);
            tubingSensorLowUnit.TabIndex = 44;
            //tbTubingScaleHigh
            tbTubingScaleHigh.Location = new System.Drawing.Point(195, 139);
            tbTubingScaleHigh.Name = "tbTubingScaleHigh";
            tbTubingScaleHigh.Size = new System.Drawing.Size(75, 25);
            tbTubingScaleHigh.TabIndex = 43;
            tbTubingScaleHigh.TextChanged += new System.EventHandler(tbTubingScaleHigh_TextChanged);
            //tbTubingScaleLow
            tbTubingScaleLow.Location = new System.Drawing.Point(195, 108);
            tbTubingScaleLow.Name = "tbTubingScaleLow";
            tbTubingScaleLow.Size = new System.Drawing.Size(75, 25);
            tbTubingScaleLow.TabIndex = 42;
            tbTubingScaleLow.TextChanged += new System.EventHandler(tbTubingScaleLow_TextChanged);
            //tbTubingSensorHigh
            tbTubingSensorHigh.Location = new System.Drawing.Point(195, 77);
            tbTubingSensorHigh.Name = "tbTubingSensorHigh";
            tbTubingSensorHigh.Size = new System.Drawing.Size(50, 25);
            tbTubingSensorHigh.TabIndex = 41;
            tbTubingSensorHigh.TextChanged += new System.EventHandler(tbTubingSensorHigh_TextChanged);
            //tbTubingSensorLow
            tbTubingSensorLow.Location = new System.Drawing.Point(195, 46);
            tbTubingSensorLow.Name = "tbTubingSensorLow";
            tbTubingSensorLow.Size = new System.Drawing.Size(50, 25);
            tbTubingSensorLow.TabIndex = 40;
            tbTubingSensorLow.TextChanged += new System.EventHandler(tbTubingSensorLow_TextChanged);
            //lblTubingScaleHigh
            lblTubingScaleHigh.AutoSize = true;
            lblTubingScaleHigh.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTubingScaleHigh.Location = new System.Drawing.Point(6, 144);
            lblTubingScaleHigh.Name = "lblTubingScaleHigh";
            lblTubingScaleHigh.Size = new System.Drawing.Size(138, 15);
            lblTubingScaleHigh.TabIndex = 30;
            lblTubingScaleHigh.Text = "Pressure Scale Maximum";
            //tubingTypePanel
            tubingTypePanel.Controls.Add(rbTubingMicroamps);
            tubingTypePanel.Controls.Add(rbTubingMillivolts);
            tubingTypePanel.Location = new System.Drawing.Point(112, 13);
            tubingTypePanel.Name = "tubingTypePanel";
            tubingTypePanel.Size = new System.Drawing.Size(164, 27);
            tubingTypePanel.TabIndex = 28;
            //rbTubingMicroamps
            rbTubingMicroamps.AutoSize = true;
            rbTubingMicroamps.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbTubingMicroamps.ForeColor = System.Drawing.Color.Black;
            rbTubingMicroamps.Location = new System.Drawing.Point(73, 3);
            rbTubingMicroamps.Margin = new System.Windows.Forms.Padding(0);
            rbTubingMicroamps.Name = "rbTubingMicroamps";
            rbTubingMicroamps.Size = new System.Drawing.Size(85, 19);
            rbTubingMicroamps.TabIndex = 1;
            rbTubingMicroamps.Text = "Microamps";
            rbTubingMicroamps.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            rbTubingMicroamps.UseVisualStyleBackColor = true;
            //rbTubingMillivolts
            rbTubingMillivolts.AutoSize = true;
            rbTubingMillivolts.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbTubingMillivolts.ForeColor = System.Drawing.Color.Black;
            rbTubingMillivolts.Location = new System.Drawing.Point(0, 3);
            rbTubingMillivolts.Margin = new System.Windows.Forms.Padding(0);
            rbTubingMillivolts.Name = "rbTubingMillivolts";
            rbTubingMillivolts.Size = new System.Drawing.Size(73, 19);
            rbTubingMillivolts.TabIndex = 0;
            rbTubingMillivolts.Text = "Millivolts";
            rbTubingMillivolts.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            rbTubingMillivolts.UseVisualStyleBackColor = true;
            rbTubingMillivolts.CheckedChanged += new System.EventHandler(rbTubingMillivolts_CheckedChanged);
            //lblTubingScaleLow
            lblTubingScaleLow.AutoSize = true;
            lblTubingScaleLow.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTubingScaleLow.Location = new System.Drawing.Point(6, 113);
            lblTubingScaleLow.Name = "lblTubingScaleLow";
            lblTubingScaleLow.Size = new System.Drawing.Size(137, 15);
            lblTubingScaleLow.TabIndex = 12;
            lblTubingScaleLow.Text = "Pressure Scale Minimum";
            //lblTubingSensorHigh
            lblTubingSensorHigh.AutoSize = true;
            lblTubingSensorHigh.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTubingSensorHigh.Location = new System.Drawing.Point(6, 82);
            lblTubingSensorHigh.Name = "lblTubingSensorHigh";
            lblTubingSensorHigh.Size = new System.Drawing.Size(99, 15);
            lblTubingSensorHigh.TabIndex = 10;
            lblTubingSensorHigh.Text = "Sensor Maximum";
            //lblTubingSensorLow
            lblTubingSensorLow.AutoSize = true;
            lblTubingSensorLow.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTubingSensorLow.Location = new System.Drawing.Point(6, 51);
            lblTubingSensorLow.Name = "lblTubingSensorLow";
            lblTubingSensorLow.Size = new System.Drawing.Size(98, 15);
            lblTubingSensorLow.TabIndex = 8;
            lblTubingSensorLow.Text = "Sensor Minimum";
            //lblTubingType
            lblTubingType.AutoSize = true;
            lblTubingType.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTubingType.Location = new System.Drawing.Point(6, 20);
            lblTubingType.Name = "lblTubingType";
            lblTubingType.Size = new System.Drawing.Size(32, 15);
            lblTubingType.TabIndex = 6;
            lblTubingType.Text = "Type";
            //multivariableSensorPage
            multivariableSensorPage.Controls.Add(differentialPressureIverrudeGroupBox);
            multivariableSensorPage.Controls.Add(flowRateOverrideGroupBox);
            multivariableSensorPage.Controls.Add(btnRefreshMultivar);
            multivariableSensorPage.Controls.Add(btnApplyMultivar);
            multivariableSensorPage.Controls.Add(sensorSelectGroupBox);
            multivariableSensorPage.Location = new System.Drawing.Point(4, 24);
            multivariableSensorPage.Name = "multivariableSensorPage";
            multivariableSensorPage.Size = new System.Drawing.Size(858, 508);
            multivariableSensorPage.TabIndex = 5;
            multivariableSensorPage.Text = "Multivariable Sensor";
            multivariableSensorPage.UseVisualStyleBackColor = true;
            //differentialPressureIverrudeGroupBox
            differentialPressureIverrudeGroupBox.Controls.Add(tbDPIncreaseNone);
            differentialPressureIverrudeGroupBox.Controls.Add(lblDPIncreaseNone);
            differentialPressureIverrudeGroupBox.Controls.Add(tbDPIncreaseSlow);
            differentialPressureIverrudeGroupBox.Controls.Add(lblDIncreaseSlow);
            differentialPressureIverrudeGroupBox.Controls.Add(tbDPDecreaseFast);
            differentialPressureIverrudeGroupBox.Controls.Add(tbDPDelay);
            differentialPressureIverrudeGroupBox.Controls.Add(cbDPAfterflowOnly);
            differentialPressureIverrudeGroupBox.Controls.Add(tbDPCloseThreshold);
            differentialPressureIverrudeGroupBox.Controls.Add(lblDPDecreaseFast);
            differentialPressureIverrudeGroupBox.Controls.Add(lblDPDelay);
            differentialPressureIverrudeGroupBox.Controls.Add(lblDPCloseThreshold);
            differentialPressureIverrudeGroupBox.Controls.Add(lblDPAfterflowOnly);
            differentialPressureIverrudeGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            differentialPressureIverrudeGroupBox.Location = new System.Drawing.Point(285, 7);
            differentialPressureIverrudeGroupBox.Name = "differentialPressureIverrudeGroupBox";
            differentialPressureIverrudeGroupBox.Size = new System.Drawing.Size(276, 206);
            differentialPressureIverrudeGroupBox.TabIndex = 16;
            differentialPressureIverrudeGroupBox.TabStop = false;
            differentialPressureIverrudeGroupBox.Text = "Differential Pressure Override";
            //tbDPIncreaseNone
            tbDPIncreaseNone.Location = new System.Drawing.Point(195, 167);
            tbDPIncreaseNone.Name = "tbDPIncreaseNone";
            tbDPIncreaseNone.Size = new System.Drawing.Size(75, 25);
            tbDPIncreaseNone.TabIndex = 43;
            tbDPIncreaseNone.TextChanged += new System.EventHandler(tbDPIncreaseNone_TextChanged);
            //lblDPIncreaseNone
            lblDPIncreaseNone.AutoSize = true;
            lblDPIncreaseNone.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDPIncreaseNone.Location = new System.Drawing.Point(6, 172);
            lblDPIncreaseNone.Name = "lblDPIncreaseNone";
            lblDPIncreaseNone.Size = new System.Drawing.Size(166, 15);
            lblDPIncreaseNone.TabIndex = 42;
            lblDPIncreaseNone.Text = "Increase Low DP on No Arrival";
            //tbDPIncreaseSlow
            tbDPIncreaseSlow.Location = new System.Drawing.Point(195, 139);
            tbDPIncreaseSlow.Name = "tbDPIncreaseSlow";
            tbDPIncreaseSlow.Size = new System.Drawing.Size(75, 25);
            tbDPIncreaseSlow.TabIndex = 41;
            tbDPIncreaseSlow.TextChanged += new System.EventHandler(tbDPIncreaseSlow_TextChanged);
            //lblDIncreaseSlow
            lblDIncreaseSlow.AutoSize = true;
            lblDIncreaseSlow.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDIncreaseSlow.Location = new System.Drawing.Point(6, 144);
            lblDIncreaseSlow.Name = "lblDIncreaseSlow";
            lblDIncreaseSlow.Size = new System.Drawing.Size(175, 15);
            lblDIncreaseSlow.TabIndex = 40;
            lblDIncreaseSlow.Text = "Increase Low DP on Slow Arrival";
            //tbDPDecreaseFast
            tbDPDecreaseFast.Location = new System.Drawing.Point(195, 108);
            tbDPDecreaseFast.Name = "tbDPDecreaseFast";
            tbDPDecreaseFast.Size = new System.Drawing.Size(75, 25);
            tbDPDecreaseFast.TabIndex = 39;
            tbDPDecreaseFast.TextChanged += new System.EventHandler(tbDPDecreaseFast_TextChanged);
            //tbDPDelay
            tbDPDelay.Location = new System.Drawing.Point(195, 77);
            tbDPDelay.Mask = "00 : 00 : 00";
            tbDPDelay.Name = "tbDPDelay";
            tbDPDelay.Size = new System.Drawing.Size(75, 25);
            tbDPDelay.TabIndex = 38;
            tbDPDelay.Text = "000000";
            tbDPDelay.TextChanged += new System.EventHandler(tbDPDelay_TextChanged);
            //cbDPAfterflowOnly
            cbDPAfterflowOnly.AutoSize = true;
            cbDPAfterflowOnly.Location = new System.Drawing.Point(195, 20);
            cbDPAfterflowOnly.Name = "cbDPAfterflowOnly";
            cbDPAfterflowOnly.Size = new System.Drawing.Size(15, 14);
            cbDPAfterflowOnly.TabIndex = 37;
            cbDPAfterflowOnly.UseVisualStyleBackColor = true;
            cbDPAfterflowOnly.CheckedChanged += new System.EventHandler(cbDPAfterflowOnly_CheckedChanged);
            //tbDPCloseThreshold
            tbDPCloseThreshold.Location = new System.Drawing.Point(195, 46);
            tbDPCloseThreshold.Name = "tbDPCloseThreshold";
            tbDPCloseThreshold.Size = new System.Drawing.Size(75, 25);
            tbDPCloseThreshold.TabIndex = 20;
            tbDPCloseThreshold.TextChanged += new System.EventHandler(tbDPCloseThreshold_TextChanged);
            //lblDPDecreaseFast
            lblDPDecreaseFast.AutoSize = true;
            lblDPDecreaseFast.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDPDecreaseFast.Location = new System.Drawing.Point(6, 113);
            lblDPDecreaseFast.Name = "lblDPDecreaseFast";
            lblDPDecreaseFast.Size = new System.Drawing.Size(175, 15);
            lblDPDecreaseFast.TabIndex = 16;
            lblDPDecreaseFast.Text = "Decrease Low DP on Fast Arrival";
            //lblDPDelay
            lblDPDelay.AutoSize = true;
            lblDPDelay.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDPDelay.Location = new System.Drawing.Point(6, 82);
            lblDPDelay.Name = "lblDPDelay";
            lblDPDelay.Size = new System.Drawing.Size(36, 15);
            lblDPDelay.TabIndex = 14;
            lblDPDelay.Text = "Delay";
            //lblDPCloseThreshold
            lblDPCloseThreshold.AutoSize = true;
            lblDPCloseThreshold.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDPCloseThreshold.Location = new System.Drawing.Point(6, 51);
            lblDPCloseThreshold.Name = "lblDPCloseThreshold";
            lblDPCloseThreshold.Size = new System.Drawing.Size(83, 15);
            lblDPCloseThreshold.TabIndex = 12;
            lblDPCloseThreshold.Text = "Close if DP <=";
            //lblDPAfterflowOnly
            lblDPAfterflowOnly.AutoSize = true;
            lblDPAfterflowOnly.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDPAfterflowOnly.Location = new System.Drawing.Point(6, 20);
            lblDPAfterflowOnly.Name = "lblDPAfterflowOnly";
            lblDPAfterflowOnly.Size = new System.Drawing.Size(84, 15);
            lblDPAfterflowOnly.TabIndex = 6;
            lblDPAfterflowOnly.Text = "Afterflow Only";
            //flowRateOverrideGroupBox
            flowRateOverrideGroupBox.Controls.Add(tbFlowDelay);
            flowRateOverrideGroupBox.Controls.Add(tbFlowCloseThreshold);
            flowRateOverrideGroupBox.Controls.Add(lblFlowDelay);
            flowRateOverrideGroupBox.Controls.Add(lblFlowClose);
            flowRateOverrideGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            flowRateOverrideGroupBox.Location = new System.Drawing.Point(3, 57);
            flowRateOverrideGroupBox.Name = "flowRateOverrideGroupBox";
            flowRateOverrideGroupBox.Size = new System.Drawing.Size(276, 88);
            flowRateOverrideGroupBox.TabIndex = 15;
            flowRateOverrideGroupBox.TabStop = false;
            flowRateOverrideGroupBox.Text = "Flow Rate Override";
            //tbFlowDelay
            tbFlowDelay.Location = new System.Drawing.Point(195, 51);
            tbFlowDelay.Mask = "00 : 00 : 00";
            tbFlowDelay.Name = "tbFlowDelay";
            tbFlowDelay.Size = new System.Drawing.Size(75, 25);
            tbFlowDelay.TabIndex = 38;
            tbFlowDelay.Text = "000000";
            tbFlowDelay.TextChanged += new System.EventHandler(tbFlowDelay_TextChanged);
            //tbFlowCloseThreshold
            tbFlowCloseThreshold.Location = new System.Drawing.Point(195, 20);
            tbFlowCloseThreshold.Name = "tbFlowCloseThreshold";
            tbFlowCloseThreshold.Size = new System.Drawing.Size(75, 25);
            tbFlowCloseThreshold.TabIndex = 21;
            tbFlowCloseThreshold.TextChanged += new System.EventHandler(tbFlowCloseThreshold_TextChanged);
            //lblFlowDelay
            lblFlowDelay.AutoSize = true;
            lblFlowDelay.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFlowDelay.Location = new System.Drawing.Point(6, 56);
            lblFlowDelay.Name = "lblFlowDelay";
            lblFlowDelay.Size = new System.Drawing.Size(36, 15);
            lblFlowDelay.TabIndex = 16;
            lblFlowDelay.Text = "Delay";
            //lblFlowClose
            lblFlowClose.AutoSize = true;
            lblFlowClose.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFlowClose.Location = new System.Drawing.Point(6, 25);
            lblFlowClose.Name = "lblFlowClose";
            lblFlowClose.Size = new System.Drawing.Size(93, 15);
            lblFlowClose.TabIndex = 14;
            lblFlowClose.Text = "Close if Flow <=";
            //btnRefreshMultivar
            btnRefreshMultivar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnRefreshMultivar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnRefreshMultivar.Location = new System.Drawing.Point(664, 479);
            btnRefreshMultivar.Name = "btnRefreshMultivar";
            btnRefreshMultivar.Size = new System.Drawing.Size(91, 23);
            btnRefreshMultivar.TabIndex = 13;
            btnRefreshMultivar.Text = "Refresh";
            btnRefreshMultivar.UseVisualStyleBackColor = true;
            btnRefreshMultivar.Click += new System.EventHandler(btnRefreshMultivar_Click);
            //btnApplyMultivar
            btnApplyMultivar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnApplyMultivar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnApplyMultivar.Location = new System.Drawing.Point(761, 479);
            btnApplyMultivar.Name = "btnApplyMultivar";
            btnApplyMultivar.Size = new System.Drawing.Size(91, 23);
            btnApplyMultivar.TabIndex = 14;
            btnApplyMultivar.Text = "Apply";
            btnApplyMultivar.UseVisualStyleBackColor = true;
            btnApplyMultivar.Click += new System.EventHandler(btnApplyMultivar_Click);
            //sensorSelectGroupBox
            sensorSelectGroupBox.Controls.Add(cbSensorSelect);
            sensorSelectGroupBox.Controls.Add(lblMultiVarSensorSelect);
            sensorSelectGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sensorSelectGroupBox.Location = new System.Drawing.Point(3, 3);
            sensorSelectGroupBox.Name = "sensorSelectGroupBox";
            sensorSelectGroupBox.Size = new System.Drawing.Size(276, 48);
            sensorSelectGroupBox.TabIndex = 12;
            sensorSelectGroupBox.TabStop = false;
            sensorSelectGroupBox.Text = "Sensor Select";
            //cbSensorSelect
            cbSensorSelect.FormattingEnabled = true;
            cbSensorSelect.Items.AddRange(new object[] {
            "Sensor 1",
            "Sensor 2",
            "Sensor 3",
            "Sensor 4"});
            cbSensorSelect.Location = new System.Drawing.Point(149, 15);
            cbSensorSelect.Name = "cbSensorSelect";
            cbSensorSelect.Size = new System.Drawing.Size(121, 25);
            cbSensorSelect.TabIndex = 44;
            cbSensorSelect.SelectedIndexChanged += new System.EventHandler(cbSensorSelect_SelectedIndexChanged);
            //lblMultiVarSensorSelect
            lblMultiVarSensorSelect.AutoSize = true;
            lblMultiVarSensorSelect.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMultiVarSensorSelect.Location = new System.Drawing.Point(6, 20);
            lblMultiVarSensorSelect.Name = "lblMultiVarSensorSelect";
            lblMultiVarSensorSelect.Size = new System.Drawing.Size(93, 15);
            lblMultiVarSensorSelect.TabIndex = 6;
            lblMultiVarSensorSelect.Text = "Sensor Selection";
            //wellStatusGroupBox
            wellStatusGroupBox.Controls.Add(closeOverride);
            wellStatusGroupBox.Controls.Add(lblCloseOverride);
            wellStatusGroupBox.Controls.Add(openOverride);
            wellStatusGroupBox.Controls.Add(lblOpenOverride);
            wellStatusGroupBox.Controls.Add(shutInOverride);
            wellStatusGroupBox.Controls.Add(lblShutInOverride);
            wellStatusGroupBox.Controls.Add(timeLeftInState);
            wellStatusGroupBox.Controls.Add(wellState);
            wellStatusGroupBox.Controls.Add(lblTimeLeftInState);
            wellStatusGroupBox.Controls.Add(lblWellState);
            wellStatusGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wellStatusGroupBox.Location = new System.Drawing.Point(12, 70);
            wellStatusGroupBox.Name = "wellStatusGroupBox";
            wellStatusGroupBox.Size = new System.Drawing.Size(202, 125);
            wellStatusGroupBox.TabIndex = 5;
            wellStatusGroupBox.TabStop = false;
            wellStatusGroupBox.Text = "Well Status";
            //closeOverride
            closeOverride.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            closeOverride.Location = new System.Drawing.Point(97, 100);
            closeOverride.Name = "closeOverride";
            closeOverride.Size = new System.Drawing.Size(93, 15);
            closeOverride.TabIndex = 17;
            closeOverride.Text = "Unknown";
            closeOverride.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblCloseOverride
            lblCloseOverride.AutoSize = true;
            lblCloseOverride.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCloseOverride.Location = new System.Drawing.Point(7, 100);
            lblCloseOverride.Name = "lblCloseOverride";
            lblCloseOverride.Size = new System.Drawing.Size(84, 15);
            lblCloseOverride.TabIndex = 16;
            lblCloseOverride.Text = "Close Override";
            //openOverride
            openOverride.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            openOverride.Location = new System.Drawing.Point(97, 80);
            openOverride.Name = "openOverride";
            openOverride.Size = new System.Drawing.Size(93, 15);
            openOverride.TabIndex = 15;
            openOverride.Text = "Unknown";
            openOverride.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblOpenOverride
            lblOpenOverride.AutoSize = true;
            lblOpenOverride.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOpenOverride.Location = new System.Drawing.Point(7, 80);
            lblOpenOverride.Name = "lblOpenOverride";
            lblOpenOverride.Size = new System.Drawing.Size(84, 15);
            lblOpenOverride.TabIndex = 14;
            lblOpenOverride.Text = "Open Override";
            //shutInOverride
            shutInOverride.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            shutInOverride.Location = new System.Drawing.Point(104, 60);
            shutInOverride.Name = "shutInOverride";
            shutInOverride.Size = new System.Drawing.Size(86, 15);
            shutInOverride.TabIndex = 13;
            shutInOverride.Text = "Unknown";
            shutInOverride.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblShutInOverride
            lblShutInOverride.AutoSize = true;
            lblShutInOverride.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblShutInOverride.Location = new System.Drawing.Point(6, 60);
            lblShutInOverride.Name = "lblShutInOverride";
            lblShutInOverride.Size = new System.Drawing.Size(92, 15);
            lblShutInOverride.TabIndex = 12;
            lblShutInOverride.Text = "Shut In Override";
            //timeLeftInState
            timeLeftInState.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            timeLeftInState.Location = new System.Drawing.Point(108, 40);
            timeLeftInState.Name = "timeLeftInState";
            timeLeftInState.Size = new System.Drawing.Size(82, 15);
            timeLeftInState.TabIndex = 11;
            timeLeftInState.Text = "Unknown";
            timeLeftInState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //wellState
            wellState.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wellState.Location = new System.Drawing.Point(71, 20);
            wellState.Name = "wellState";
            wellState.Size = new System.Drawing.Size(119, 15);
            wellState.TabIndex = 9;
            wellState.Text = "Unknown";
            wellState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblTimeLeftInState
            lblTimeLeftInState.AutoSize = true;
            lblTimeLeftInState.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTimeLeftInState.Location = new System.Drawing.Point(6, 40);
            lblTimeLeftInState.Name = "lblTimeLeftInState";
            lblTimeLeftInState.Size = new System.Drawing.Size(99, 15);
            lblTimeLeftInState.TabIndex = 7;
            lblTimeLeftInState.Text = "Time Left in State";
            //lblWellState
            lblWellState.AutoSize = true;
            lblWellState.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWellState.Location = new System.Drawing.Point(6, 20);
            lblWellState.Name = "lblWellState";
            lblWellState.Size = new System.Drawing.Size(59, 15);
            lblWellState.TabIndex = 5;
            lblWellState.Text = "Well State";
            //btnStopWell
            btnStopWell.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnStopWell.Location = new System.Drawing.Point(12, 40);
            btnStopWell.Name = "btnStopWell";
            btnStopWell.Size = new System.Drawing.Size(202, 23);
            btnStopWell.TabIndex = 11;
            btnStopWell.Text = "Stop Well";
            btnStopWell.UseVisualStyleBackColor = true;
            btnStopWell.Click += new System.EventHandler(btnStopWell_Click);
            //btnRefreshAll
            btnRefreshAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnRefreshAll.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnRefreshAll.Location = new System.Drawing.Point(12, 515);
            btnRefreshAll.Name = "btnRefreshAll";
            btnRefreshAll.Size = new System.Drawing.Size(202, 33);
            btnRefreshAll.TabIndex = 12;
            btnRefreshAll.Text = "Refresh All";
            btnRefreshAll.UseVisualStyleBackColor = true;
            btnRefreshAll.Click += new System.EventHandler(btnRefreshAll_Click);
            //sensorValuesGroupBox
            sensorValuesGroupBox.Controls.Add(multivariableSensorDP);
            sensorValuesGroupBox.Controls.Add(lblMultivariableSensorDP);
            sensorValuesGroupBox.Controls.Add(multivariableSensorFlow);
            sensorValuesGroupBox.Controls.Add(lblMultivariableSensorValue);
            sensorValuesGroupBox.Controls.Add(TPLPPressure);
            sensorValuesGroupBox.Controls.Add(lblTPLPDifferentialPressure);
            sensorValuesGroupBox.Controls.Add(loadFactor);
            sensorValuesGroupBox.Controls.Add(lblLFactor);
            sensorValuesGroupBox.Controls.Add(btnRefreshPressureValues);
            sensorValuesGroupBox.Controls.Add(linePressure);
            sensorValuesGroupBox.Controls.Add(lblLinePressure);
            sensorValuesGroupBox.Controls.Add(casingPressure);
            sensorValuesGroupBox.Controls.Add(tubingPressure);
            sensorValuesGroupBox.Controls.Add(lblCasingPressure);
            sensorValuesGroupBox.Controls.Add(lblTubingPressure);
            sensorValuesGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sensorValuesGroupBox.Location = new System.Drawing.Point(12, 201);
            sensorValuesGroupBox.Name = "sensorValuesGroupBox";
            sensorValuesGroupBox.Size = new System.Drawing.Size(202, 188);
            sensorValuesGroupBox.TabIndex = 13;
            sensorValuesGroupBox.TabStop = false;
            sensorValuesGroupBox.Text = "Sensor Values";
            //multivariableSensorDP
            multivariableSensorDP.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            multivariableSensorDP.Location = new System.Drawing.Point(132, 120);
            multivariableSensorDP.Name = "multivariableSensorDP";
            multivariableSensorDP.Size = new System.Drawing.Size(59, 15);
            multivariableSensorDP.TabIndex = 22;
            multivariableSensorDP.Text = "Unknown";
            multivariableSensorDP.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblMultivariableSensorDP
            lblMultivariableSensorDP.AutoSize = true;
            lblMultivariableSensorDP.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMultivariableSensorDP.Location = new System.Drawing.Point(7, 120);
            lblMultivariableSensorDP.Name = "lblMultivariableSensorDP";
            lblMultivariableSensorDP.Size = new System.Drawing.Size(94, 15);
            lblMultivariableSensorDP.TabIndex = 21;
            lblMultivariableSensorDP.Text = "Multivariable DP";
            //multivariableSensorFlow
            multivariableSensorFlow.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            multivariableSensorFlow.Location = new System.Drawing.Point(132, 140);
            multivariableSensorFlow.Name = "multivariableSensorFlow";
            multivariableSensorFlow.Size = new System.Drawing.Size(59, 15);
            multivariableSensorFlow.TabIndex = 20;
            multivariableSensorFlow.Text = "Unknown";
            multivariableSensorFlow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblMultivariableSensorValue
            lblMultivariableSensorValue.AutoSize = true;
            lblMultivariableSensorValue.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMultivariableSensorValue.Location = new System.Drawing.Point(7, 140);
            lblMultivariableSensorValue.Name = "lblMultivariableSensorValue";
            lblMultivariableSensorValue.Size = new System.Drawing.Size(104, 15);
            lblMultivariableSensorValue.TabIndex = 19;
            lblMultivariableSensorValue.Text = "Multivariable Flow";
            //TPLPPressure
            TPLPPressure.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TPLPPressure.Location = new System.Drawing.Point(132, 100);
            TPLPPressure.Name = "TPLPPressure";
            TPLPPressure.Size = new System.Drawing.Size(59, 15);
            TPLPPressure.TabIndex = 18;
            TPLPPressure.Text = "Unknown";
            TPLPPressure.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblTPLPDifferentialPressure
            lblTPLPDifferentialPressure.AutoSize = true;
            lblTPLPDifferentialPressure.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTPLPDifferentialPressure.Location = new System.Drawing.Point(7, 100);
            lblTPLPDifferentialPressure.Name = "lblTPLPDifferentialPressure";
            lblTPLPDifferentialPressure.Size = new System.Drawing.Size(125, 15);
            lblTPLPDifferentialPressure.TabIndex = 17;
            lblTPLPDifferentialPressure.Text = "Tubing - Line Pressure";
            //loadFactor
            loadFactor.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            loadFactor.Location = new System.Drawing.Point(101, 80);
            loadFactor.Name = "loadFactor";
            loadFactor.Size = new System.Drawing.Size(90, 15);
            loadFactor.TabIndex = 16;
            loadFactor.Text = "Unknown";
            loadFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblLFactor
            lblLFactor.AutoSize = true;
            lblLFactor.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLFactor.Location = new System.Drawing.Point(7, 80);
            lblLFactor.Name = "lblLFactor";
            lblLFactor.Size = new System.Drawing.Size(46, 15);
            lblLFactor.TabIndex = 15;
            lblLFactor.Text = "LFactor";
            //btnRefreshPressureValues
            btnRefreshPressureValues.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnRefreshPressureValues.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnRefreshPressureValues.Location = new System.Drawing.Point(6, 160);
            btnRefreshPressureValues.Name = "btnRefreshPressureValues";
            btnRefreshPressureValues.Size = new System.Drawing.Size(184, 23);
            btnRefreshPressureValues.TabIndex = 14;
            btnRefreshPressureValues.Text = "Refresh";
            btnRefreshPressureValues.UseVisualStyleBackColor = true;
            btnRefreshPressureValues.Click += new System.EventHandler(btnRefreshPressureValues_Click);
            //linePressure
            linePressure.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            linePressure.Location = new System.Drawing.Point(100, 60);
            linePressure.Name = "linePressure";
            linePressure.Size = new System.Drawing.Size(90, 15);
            linePressure.TabIndex = 13;
            linePressure.Text = "Unknown";
            linePressure.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblLinePressure
            lblLinePressure.AutoSize = true;
            lblLinePressure.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLinePressure.Location = new System.Drawing.Point(6, 60);
            lblLinePressure.Name = "lblLinePressure";
            lblLinePressure.Size = new System.Drawing.Size(76, 15);
            lblLinePressure.TabIndex = 12;
            lblLinePressure.Text = "Line Pressure";
            //casingPressure
            casingPressure.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            casingPressure.Location = new System.Drawing.Point(100, 41);
            casingPressure.Name = "casingPressure";
            casingPressure.Size = new System.Drawing.Size(90, 15);
            casingPressure.TabIndex = 11;
            casingPressure.Text = "Unknown";
            casingPressure.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //tubingPressure
            tubingPressure.Font = new System.Drawing.Font("Segoe UI Semibold", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tubingPressure.Location = new System.Drawing.Point(100, 20);
            tubingPressure.Name = "tubingPressure";
            tubingPressure.Size = new System.Drawing.Size(90, 15);
            tubingPressure.TabIndex = 9;
            tubingPressure.Text = "Unknown";
            tubingPressure.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //lblCasingPressure
            lblCasingPressure.AutoSize = true;
            lblCasingPressure.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCasingPressure.Location = new System.Drawing.Point(6, 40);
            lblCasingPressure.Name = "lblCasingPressure";
            lblCasingPressure.Size = new System.Drawing.Size(90, 15);
            lblCasingPressure.TabIndex = 7;
            lblCasingPressure.Text = "Casing Pressure";
            //lblTubingPressure
            lblTubingPressure.AutoSize = true;
            lblTubingPressure.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTubingPressure.Location = new System.Drawing.Point(6, 20);
            lblTubingPressure.Name = "lblTubingPressure";
            lblTubingPressure.Size = new System.Drawing.Size(92, 15);
            lblTubingPressure.TabIndex = 5;
            lblTubingPressure.Text = "Tubing Pressure";
            //btnForceOpen
            btnForceOpen.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnForceOpen.Location = new System.Drawing.Point(116, 12);
            btnForceOpen.Name = "btnForceOpen";
            btnForceOpen.Size = new System.Drawing.Size(98, 23);
            btnForceOpen.TabIndex = 15;
            btnForceOpen.Text = "Force Open";
            btnForceOpen.UseVisualStyleBackColor = true;
            btnForceOpen.Click += new System.EventHandler(btnForceOpen_Click);
            //btnForceClose
            btnForceClose.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnForceClose.Location = new System.Drawing.Point(12, 12);
            btnForceClose.Name = "btnForceClose";
            btnForceClose.Size = new System.Drawing.Size(98, 23);
            btnForceClose.TabIndex = 14;
            btnForceClose.Text = "Force Close";
            btnForceClose.UseVisualStyleBackColor = true;
            btnForceClose.Click += new System.EventHandler(btnForceClose_Click);
            //btnSetToDefaults
            btnSetToDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnSetToDefaults.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnSetToDefaults.Location = new System.Drawing.Point(12, 476);
            btnSetToDefaults.Name = "btnSetToDefaults";
            btnSetToDefaults.Size = new System.Drawing.Size(202, 33);
            btnSetToDefaults.TabIndex = 16;
            btnSetToDefaults.Text = "Set to Defaults";
            btnSetToDefaults.UseVisualStyleBackColor = true;
            btnSetToDefaults.Click += new System.EventHandler(btnSetToDefaults_Click);
            //frmPATRIoT_WellControl
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1098, 560);
            Controls.Add(btnSetToDefaults);
            Controls.Add(btnForceOpen);
            Controls.Add(btnForceClose);
            Controls.Add(sensorValuesGroupBox);
            Controls.Add(btnRefreshAll);
            Controls.Add(btnStopWell);
            Controls.Add(wellStatusGroupBox);
            Controls.Add(wellTabControl);
            DoubleBuffered = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "frmPATRIoT_WellControl";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Plunger Well Control";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmPATRIoT_WellControl_FormClosing);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmPATRIoT_WellControl_KeyDown);
            wellTabControl.ResumeLayout(false);
            setTimePage.ResumeLayout(false);
            fastRunESDGroupBox.ResumeLayout(false);
            fastRunESDGroupBox.PerformLayout();
            fastRunESDPanel.ResumeLayout(false);
            fastRunESDPanel.PerformLayout();
            recoveryGroupBox.ResumeLayout(false);
            recoveryGroupBox.PerformLayout();
            afterflowGroupBox.ResumeLayout(false);
            afterflowGroupBox.PerformLayout();
            tubingOpenGroupBox.ResumeLayout(false);
            tubingOpenGroupBox.PerformLayout();
            tubingClosedGroupBox.ResumeLayout(false);
            tubingClosedGroupBox.PerformLayout();
            pressureOverridesPage.ResumeLayout(false);
            TPLPDiffGroupBox.ResumeLayout(false);
            TPLPDiffGroupBox.PerformLayout();
            linePressureGroupBox.ResumeLayout(false);
            linePressureGroupBox.PerformLayout();
            loadFactorGroupBox.ResumeLayout(false);
            loadFactorGroupBox.PerformLayout();
            casingPressureGroupBox.ResumeLayout(false);
            casingPressureGroupBox.PerformLayout();
            tubingPressureGroupBox.ResumeLayout(false);
            tubingPressureGroupBox.PerformLayout();
            statsPage.ResumeLayout(false);
            runsGroupBox.ResumeLayout(false);
            runsGroupBox.PerformLayout();
            overrideHistoryGroupBox.ResumeLayout(false);
            tubingStateGroupBox.ResumeLayout(false);
            tubingStateGroupBox.PerformLayout();
            arrivalCountsGroupBox.ResumeLayout(false);
            arrivalCountsGroupBox.PerformLayout();
            controlOptionsPage.ResumeLayout(false);
            pollingIntervalGroupBox.ResumeLayout(false);
            pollingIntervalGroupBox.PerformLayout();
            wellEnabledGroupBox.ResumeLayout(false);
            wellEnabledGroupBox.PerformLayout();
            arrivalSensorGroupBox.ResumeLayout(false);
            arrivalSensorGroupBox.PerformLayout();
            afterflowOnSlowArrivalGroupBox.ResumeLayout(false);
            afterflowOnSlowArrivalGroupBox.PerformLayout();
            arrivalAdjustmentsGroupBox.ResumeLayout(false);
            arrivalAdjustmentsGroupBox.PerformLayout();
            overridesEnableGroupBox.ResumeLayout(false);
            overridesEnableGroupBox.PerformLayout();
            valveControlGroupBox.ResumeLayout(false);
            valveControlGroupBox.PerformLayout();
            adjustChokeOnPanel.ResumeLayout(false);
            adjustChokeOnPanel.PerformLayout();
            valveNormalStatePanel.ResumeLayout(false);
            valveNormalStatePanel.PerformLayout();
            valveTypePanel.ResumeLayout(false);
            valveTypePanel.PerformLayout();
            guageCalibrationPage.ResumeLayout(false);
            gaugeConfigLineGroupBox.ResumeLayout(false);
            gaugeConfigLineGroupBox.PerformLayout();
            lineTypePanel.ResumeLayout(false);
            lineTypePanel.PerformLayout();
            gaugeConfigCasingGroupBox.ResumeLayout(false);
            gaugeConfigCasingGroupBox.PerformLayout();
            casingTypePanel.ResumeLayout(false);
            casingTypePanel.PerformLayout();
            gaugeConfigTubingGroupBox.ResumeLayout(false);
            gaugeConfigTubingGroupBox.PerformLayout();
            tubingTypePanel.ResumeLayout(false);
            tubingTypePanel.PerformLayout();
            multivariableSensorPage.ResumeLayout(false);
            differentialPressureIverrudeGroupBox.ResumeLayout(false);
            differentialPressureIverrudeGroupBox.PerformLayout();
            flowRateOverrideGroupBox.ResumeLayout(false);
            flowRateOverrideGroupBox.PerformLayout();
            sensorSelectGroupBox.ResumeLayout(false);
            sensorSelectGroupBox.PerformLayout();
            wellStatusGroupBox.ResumeLayout(false);
            wellStatusGroupBox.PerformLayout();
            sensorValuesGroupBox.ResumeLayout(false);
            sensorValuesGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
