/*
 * Sets the layout, fonts, text and change handlers for the arrival counts, the Control Options
 * page and the Gauge Calibration page.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Serialization;


using SFCore;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        /// <summary>
        /// Each paired radio group wires a CheckedChanged handler to its first button only; that
        /// handler still fires when the other button is chosen, because the first one unchecks.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //
            //noArrivalCount
            //
            noArrivalCount.Size = new System.Drawing.Size(97, 15);
            noArrivalCount.TabIndex = 15;
            noArrivalCount.Text = "Unknown";
            noArrivalCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //lblNoArrivalCount
            //
            lblNoArrivalCount.AutoSize = true;
            lblNoArrivalCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblNoArrivalCount.Location = new System.Drawing.Point(7, 80);
            lblNoArrivalCount.Name = "lblNoArrivalCount";
            lblNoArrivalCount.Size = new System.Drawing.Size(96, 15);
            lblNoArrivalCount.TabIndex = 14;
            lblNoArrivalCount.Text = "No Arrival Count";
            //
            //slowArrivalCount
            //
            slowArrivalCount.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            slowArrivalCount.Location = new System.Drawing.Point(141, 60);
            slowArrivalCount.Name = "slowArrivalCount";
            slowArrivalCount.Size = new System.Drawing.Size(94, 15);
            slowArrivalCount.TabIndex = 13;
            slowArrivalCount.Text = "Unknown";
            slowArrivalCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //lblSlowArrivalCount
            //
            lblSlowArrivalCount.AutoSize = true;
            lblSlowArrivalCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSlowArrivalCount.Location = new System.Drawing.Point(6, 60);
            lblSlowArrivalCount.Name = "lblSlowArrivalCount";
            lblSlowArrivalCount.Size = new System.Drawing.Size(105, 15);
            lblSlowArrivalCount.TabIndex = 12;
            lblSlowArrivalCount.Text = "Slow Arrival Count";
            //
            //fastArrivalCount
            //
            fastArrivalCount.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fastArrivalCount.Location = new System.Drawing.Point(138, 40);
            fastArrivalCount.Name = "fastArrivalCount";
            fastArrivalCount.Size = new System.Drawing.Size(97, 15);
            fastArrivalCount.TabIndex = 11;
            fastArrivalCount.Text = "Unknown";
            fastArrivalCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //goodArrivalCount
            //
            goodArrivalCount.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            goodArrivalCount.Location = new System.Drawing.Point(135, 20);
            goodArrivalCount.Name = "goodArrivalCount";
            goodArrivalCount.Size = new System.Drawing.Size(100, 15);
            goodArrivalCount.TabIndex = 9;
            goodArrivalCount.Text = "Unknown";
            goodArrivalCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //lblFastArrivalCount
            //
            lblFastArrivalCount.AutoSize = true;
            lblFastArrivalCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFastArrivalCount.Location = new System.Drawing.Point(6, 40);
            lblFastArrivalCount.Name = "lblFastArrivalCount";
            lblFastArrivalCount.Size = new System.Drawing.Size(101, 15);
            lblFastArrivalCount.TabIndex = 7;
            lblFastArrivalCount.Text = "Fast Arrival Count";
            //
            //lblGoodArrivalCount
            //
            lblGoodArrivalCount.AutoSize = true;
            lblGoodArrivalCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGoodArrivalCount.Location = new System.Drawing.Point(6, 20);
            lblGoodArrivalCount.Name = "lblGoodArrivalCount";
            lblGoodArrivalCount.Size = new System.Drawing.Size(109, 15);
            lblGoodArrivalCount.TabIndex = 5;
            lblGoodArrivalCount.Text = "Good Arrival Count";
            //
            //controlOptionsPage
            //
            controlOptionsPage.Controls.Add(this.pollingIntervalGroupBox);
            controlOptionsPage.Controls.Add(this.wellEnabledGroupBox);
            controlOptionsPage.Controls.Add(this.arrivalSensorGroupBox);
            controlOptionsPage.Controls.Add(this.afterflowOnSlowArrivalGroupBox);
            controlOptionsPage.Controls.Add(this.arrivalAdjustmentsGroupBox);
            controlOptionsPage.Controls.Add(this.overridesEnableGroupBox);
            controlOptionsPage.Controls.Add(this.btnRefreshControlOptions);
            controlOptionsPage.Controls.Add(this.btnApplyControlOptions);
            controlOptionsPage.Controls.Add(this.valveControlGroupBox);
            controlOptionsPage.Location = new System.Drawing.Point(4, 24);
            controlOptionsPage.Name = "controlOptionsPage";
            controlOptionsPage.Size = new System.Drawing.Size(858, 508);
            controlOptionsPage.TabIndex = 3;
            controlOptionsPage.Text = "Control Options";
            controlOptionsPage.UseVisualStyleBackColor = true;
            //
            //pollingIntervalGroupBox
            //
            this.pollingIntervalGroupBox.Controls.Add(this.tbPollingInterval);
            this.pollingIntervalGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pollingIntervalGroupBox.Location = new System.Drawing.Point(285, 287);
            this.pollingIntervalGroupBox.Name = "pollingIntervalGroupBox";
            this.pollingIntervalGroupBox.Size = new System.Drawing.Size(177, 50);
            this.pollingIntervalGroupBox.TabIndex = 17;
            this.pollingIntervalGroupBox.TabStop = false;
            this.pollingIntervalGroupBox.Text = "Polling Interval (ms)";
            //
            //tbPollingInterval
            //
            this.tbPollingInterval.Location = new System.Drawing.Point(6, 20);
            this.tbPollingInterval.Name = "tbPollingInterval";
            this.tbPollingInterval.Size = new System.Drawing.Size(165, 25);
            this.tbPollingInterval.TabIndex = 39;
            this.tbPollingInterval.TextChanged += new System.EventHandler(this.tbPollingInterval_TextChanged);
            //
            //wellEnabledGroupBox
            //
            this.wellEnabledGroupBox.Controls.Add(this.rbWellEnabled);
            this.wellEnabledGroupBox.Controls.Add(this.rbWellDisabled);
            this.wellEnabledGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wellEnabledGroupBox.Location = new System.Drawing.Point(285, 231);
            this.wellEnabledGroupBox.Name = "wellEnabledGroupBox";
            this.wellEnabledGroupBox.Size = new System.Drawing.Size(177, 50);
            this.wellEnabledGroupBox.TabIndex = 16;
            this.wellEnabledGroupBox.TabStop = false;
            this.wellEnabledGroupBox.Text = "Well";
            //
            //rbWellEnabled
            //
            this.rbWellEnabled.AutoSize = true;
            this.rbWellEnabled.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbWellEnabled.ForeColor = System.Drawing.Color.Black;
            this.rbWellEnabled.Location = new System.Drawing.Point(3, 21);
            this.rbWellEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.rbWellEnabled.Name = "rbWellEnabled";
            this.rbWellEnabled.Size = new System.Drawing.Size(67, 19);
            this.rbWellEnabled.TabIndex = 0;
            this.rbWellEnabled.Text = "Enabled";
            this.rbWellEnabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbWellEnabled.UseVisualStyleBackColor = true;
            this.rbWellEnabled.CheckedChanged += new System.EventHandler(this.rbWellEnabled_CheckedChanged);
            //
            //rbWellDisabled
            //
            this.rbWellDisabled.AutoSize = true;
            this.rbWellDisabled.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbWellDisabled.ForeColor = System.Drawing.Color.Black;
            this.rbWellDisabled.Location = new System.Drawing.Point(103, 21);
            this.rbWellDisabled.Margin = new System.Windows.Forms.Padding(0);
            this.rbWellDisabled.Name = "rbWellDisabled";
            this.rbWellDisabled.Size = new System.Drawing.Size(71, 19);
            this.rbWellDisabled.TabIndex = 1;
            this.rbWellDisabled.Text = "Disabled";
            this.rbWellDisabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbWellDisabled.UseVisualStyleBackColor = true;
            //
            //arrivalSensorGroupBox
            //
            this.arrivalSensorGroupBox.Controls.Add(this.rbArrivalSensorEnable);
            this.arrivalSensorGroupBox.Controls.Add(this.rbArrivalSensorDisable);
            this.arrivalSensorGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrivalSensorGroupBox.Location = new System.Drawing.Point(285, 175);
            this.arrivalSensorGroupBox.Name = "arrivalSensorGroupBox";
            this.arrivalSensorGroupBox.Size = new System.Drawing.Size(177, 50);
            this.arrivalSensorGroupBox.TabIndex = 15;
            this.arrivalSensorGroupBox.TabStop = false;
            this.arrivalSensorGroupBox.Text = "Arrival Sensor";
            //
            //rbArrivalSensorEnable
            //
            this.rbArrivalSensorEnable.AutoSize = true;
            this.rbArrivalSensorEnable.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbArrivalSensorEnable.ForeColor = System.Drawing.Color.Black;
            this.rbArrivalSensorEnable.Location = new System.Drawing.Point(3, 21);
            this.rbArrivalSensorEnable.Margin = new System.Windows.Forms.Padding(0);
            this.rbArrivalSensorEnable.Name = "rbArrivalSensorEnable";
            this.rbArrivalSensorEnable.Size = new System.Drawing.Size(67, 19);
            this.rbArrivalSensorEnable.TabIndex = 0;
            this.rbArrivalSensorEnable.Text = "Enabled";
            this.rbArrivalSensorEnable.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbArrivalSensorEnable.UseVisualStyleBackColor = true;
            this.rbArrivalSensorEnable.CheckedChanged += new System.EventHandler(this.rbArrivalSensorEnable_CheckedChanged);
            //
            //rbArrivalSensorDisable
            //
            this.rbArrivalSensorDisable.AutoSize = true;
            this.rbArrivalSensorDisable.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbArrivalSensorDisable.ForeColor = System.Drawing.Color.Black;
            this.rbArrivalSensorDisable.Location = new System.Drawing.Point(103, 21);
            this.rbArrivalSensorDisable.Margin = new System.Windows.Forms.Padding(0);
            this.rbArrivalSensorDisable.Name = "rbArrivalSensorDisable";
            this.rbArrivalSensorDisable.Size = new System.Drawing.Size(71, 19);
            this.rbArrivalSensorDisable.TabIndex = 1;
            this.rbArrivalSensorDisable.Text = "Disabled";
            this.rbArrivalSensorDisable.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbArrivalSensorDisable.UseVisualStyleBackColor = true;
            //
            //afterflowOnSlowArrivalGroupBox
            //
            this.afterflowOnSlowArrivalGroupBox.Controls.Add(this.rbAfterflowOnSlowArrivalEnabled);
            this.afterflowOnSlowArrivalGroupBox.Controls.Add(this.rbAfterflowOnSlowArrivalDisabled);
            this.afterflowOnSlowArrivalGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.afterflowOnSlowArrivalGroupBox.Location = new System.Drawing.Point(285, 119);
            this.afterflowOnSlowArrivalGroupBox.Name = "afterflowOnSlowArrivalGroupBox";
            this.afterflowOnSlowArrivalGroupBox.Size = new System.Drawing.Size(177, 50);
            this.afterflowOnSlowArrivalGroupBox.TabIndex = 14;
            this.afterflowOnSlowArrivalGroupBox.TabStop = false;
            this.afterflowOnSlowArrivalGroupBox.Text = "Afterflow on Slow Arrival";
            //
            //rbAfterflowOnSlowArrivalEnabled
            //
            this.rbAfterflowOnSlowArrivalEnabled.AutoSize = true;
            this.rbAfterflowOnSlowArrivalEnabled.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAfterflowOnSlowArrivalEnabled.ForeColor = System.Drawing.Color.Black;
            this.rbAfterflowOnSlowArrivalEnabled.Location = new System.Drawing.Point(3, 21);
            this.rbAfterflowOnSlowArrivalEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.rbAfterflowOnSlowArrivalEnabled.Name = "rbAfterflowOnSlowArrivalEnabled";
            this.rbAfterflowOnSlowArrivalEnabled.Size = new System.Drawing.Size(67, 19);
            this.rbAfterflowOnSlowArrivalEnabled.TabIndex = 0;
            this.rbAfterflowOnSlowArrivalEnabled.Text = "Enabled";
            this.rbAfterflowOnSlowArrivalEnabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbAfterflowOnSlowArrivalEnabled.UseVisualStyleBackColor = true;
            this.rbAfterflowOnSlowArrivalEnabled.CheckedChanged += new System.EventHandler(this.rbAfterflowOnSlowArrivalEnabled_CheckedChanged);
            //
            //rbAfterflowOnSlowArrivalDisabled
            //
            this.rbAfterflowOnSlowArrivalDisabled.AutoSize = true;
            this.rbAfterflowOnSlowArrivalDisabled.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAfterflowOnSlowArrivalDisabled.ForeColor = System.Drawing.Color.Black;
            this.rbAfterflowOnSlowArrivalDisabled.Location = new System.Drawing.Point(103, 21);
            this.rbAfterflowOnSlowArrivalDisabled.Margin = new System.Windows.Forms.Padding(0);
            this.rbAfterflowOnSlowArrivalDisabled.Name = "rbAfterflowOnSlowArrivalDisabled";
            this.rbAfterflowOnSlowArrivalDisabled.Size = new System.Drawing.Size(71, 19);
            this.rbAfterflowOnSlowArrivalDisabled.TabIndex = 1;
            this.rbAfterflowOnSlowArrivalDisabled.Text = "Disabled";
            this.rbAfterflowOnSlowArrivalDisabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbAfterflowOnSlowArrivalDisabled.UseVisualStyleBackColor = true;
            //
            //arrivalAdjustmentsGroupBox
            //
            this.arrivalAdjustmentsGroupBox.Controls.Add(this.rbArrivalAdjustmentsEnabled);
            this.arrivalAdjustmentsGroupBox.Controls.Add(this.rbArrivalAdjustmentsDisabled);
            this.arrivalAdjustmentsGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrivalAdjustmentsGroupBox.Location = new System.Drawing.Point(285, 63);
            this.arrivalAdjustmentsGroupBox.Name = "arrivalAdjustmentsGroupBox";
            this.arrivalAdjustmentsGroupBox.Size = new System.Drawing.Size(177, 50);
            this.arrivalAdjustmentsGroupBox.TabIndex = 13;
            this.arrivalAdjustmentsGroupBox.TabStop = false;
            this.arrivalAdjustmentsGroupBox.Text = "Arrival Adjustments";
            //
            //rbArrivalAdjustmentsEnabled
            //
            this.rbArrivalAdjustmentsEnabled.AutoSize = true;
            this.rbArrivalAdjustmentsEnabled.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbArrivalAdjustmentsEnabled.ForeColor = System.Drawing.Color.Black;
            this.rbArrivalAdjustmentsEnabled.Location = new System.Drawing.Point(3, 21);
            this.rbArrivalAdjustmentsEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.rbArrivalAdjustmentsEnabled.Name = "rbArrivalAdjustmentsEnabled";
            this.rbArrivalAdjustmentsEnabled.Size = new System.Drawing.Size(67, 19);
            this.rbArrivalAdjustmentsEnabled.TabIndex = 0;
            this.rbArrivalAdjustmentsEnabled.Text = "Enabled";
            this.rbArrivalAdjustmentsEnabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbArrivalAdjustmentsEnabled.UseVisualStyleBackColor = true;
            this.rbArrivalAdjustmentsEnabled.CheckedChanged += new System.EventHandler(this.rbArrivalAdjustmentsEnabled_CheckedChanged);
            //
            //rbArrivalAdjustmentsDisabled
            //
            this.rbArrivalAdjustmentsDisabled.AutoSize = true;
            this.rbArrivalAdjustmentsDisabled.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbArrivalAdjustmentsDisabled.ForeColor = System.Drawing.Color.Black;
            this.rbArrivalAdjustmentsDisabled.Location = new System.Drawing.Point(103, 21);
            this.rbArrivalAdjustmentsDisabled.Margin = new System.Windows.Forms.Padding(0);
            this.rbArrivalAdjustmentsDisabled.Name = "rbArrivalAdjustmentsDisabled";
            this.rbArrivalAdjustmentsDisabled.Size = new System.Drawing.Size(71, 19);
            this.rbArrivalAdjustmentsDisabled.TabIndex = 1;
            this.rbArrivalAdjustmentsDisabled.Text = "Disabled";
            this.rbArrivalAdjustmentsDisabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbArrivalAdjustmentsDisabled.UseVisualStyleBackColor = true;
            //
            //overridesEnableGroupBox
            //
            this.overridesEnableGroupBox.Controls.Add(this.rbOverridesEnabled);
            this.overridesEnableGroupBox.Controls.Add(this.rbOverridesDisabled);
            this.overridesEnableGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overridesEnableGroupBox.Location = new System.Drawing.Point(285, 7);
            this.overridesEnableGroupBox.Name = "overridesEnableGroupBox";
            this.overridesEnableGroupBox.Size = new System.Drawing.Size(177, 50);
            this.overridesEnableGroupBox.TabIndex = 12;
            this.overridesEnableGroupBox.TabStop = false;
            this.overridesEnableGroupBox.Text = "Overrides";
            //
            //rbOverridesEnabled
            //
            this.rbOverridesEnabled.AutoSize = true;
            this.rbOverridesEnabled.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOverridesEnabled.ForeColor = System.Drawing.Color.Black;
            this.rbOverridesEnabled.Location = new System.Drawing.Point(3, 21);
            this.rbOverridesEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.rbOverridesEnabled.Name = "rbOverridesEnabled";
            this.rbOverridesEnabled.Size = new System.Drawing.Size(67, 19);
            this.rbOverridesEnabled.TabIndex = 0;
            this.rbOverridesEnabled.Text = "Enabled";
            this.rbOverridesEnabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbOverridesEnabled.UseVisualStyleBackColor = true;
            this.rbOverridesEnabled.CheckedChanged += new System.EventHandler(this.rbOverridesEnabled_CheckedChanged);
            //
            //rbOverridesDisabled
            //
            this.rbOverridesDisabled.AutoSize = true;
            this.rbOverridesDisabled.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOverridesDisabled.ForeColor = System.Drawing.Color.Black;
            this.rbOverridesDisabled.Location = new System.Drawing.Point(103, 21);
            this.rbOverridesDisabled.Margin = new System.Windows.Forms.Padding(0);
            this.rbOverridesDisabled.Name = "rbOverridesDisabled";
            this.rbOverridesDisabled.Size = new System.Drawing.Size(71, 19);
            this.rbOverridesDisabled.TabIndex = 1;
            this.rbOverridesDisabled.Text = "Disabled";
            this.rbOverridesDisabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbOverridesDisabled.UseVisualStyleBackColor = true;
            //
            //btnRefreshControlOptions
            //
            this.btnRefreshControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshControlOptions.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnRefreshControlOptions.Location = new System.Drawing.Point(664, 479);
            this.btnRefreshControlOptions.Name = "btnRefreshControlOptions";
            this.btnRefreshControlOptions.Size = new System.Drawing.Size(91, 23);
            this.btnRefreshControlOptions.TabIndex = 10;
            this.btnRefreshControlOptions.Text = "Refresh";
            this.btnRefreshControlOptions.UseVisualStyleBackColor = true;
            this.btnRefreshControlOptions.Click += new System.EventHandler(this.btnRefreshControlOptions_Click);
            //
            //btnApplyControlOptions
            //
            this.btnApplyControlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyControlOptions.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnApplyControlOptions.Location = new System.Drawing.Point(761, 479);
            this.btnApplyControlOptions.Name = "btnApplyControlOptions";
            this.btnApplyControlOptions.Size = new System.Drawing.Size(91, 23);
            this.btnApplyControlOptions.TabIndex = 11;
            this.btnApplyControlOptions.Text = "Apply";
            this.btnApplyControlOptions.UseVisualStyleBackColor = true;
            this.btnApplyControlOptions.Click += new System.EventHandler(this.btnApplyControlOptions_Click);
            //
            //valveControlGroupBox
            //
            this.valveControlGroupBox.Controls.Add(this.adjustChokeOnPanel);
            this.valveControlGroupBox.Controls.Add(this.lblChokeAdjustOn);
            this.valveControlGroupBox.Controls.Add(this.valveNormalStatePanel);
            this.valveControlGroupBox.Controls.Add(this.lblValveNormalState);
            this.valveControlGroupBox.Controls.Add(this.tbChokeStartTime);
            this.valveControlGroupBox.Controls.Add(this.lblChokeStartTime);
            this.valveControlGroupBox.Controls.Add(this.cbChokeAfterflowAdjustment);
            this.valveControlGroupBox.Controls.Add(this.lblChokeAfterflowAdjustment);
            this.valveControlGroupBox.Controls.Add(this.tbChokeFlowDelay);
            this.valveControlGroupBox.Controls.Add(this.lblChokeFlowDelay);
            this.valveControlGroupBox.Controls.Add(this.tbChokeTargetHigh);
            this.valveControlGroupBox.Controls.Add(this.tbChokeTargetLow);
            this.valveControlGroupBox.Controls.Add(this.lblTargetHigh);
            this.valveControlGroupBox.Controls.Add(this.lblChokeTargetLow);
            this.valveControlGroupBox.Controls.Add(this.tbChokeWellDelay);
            this.valveControlGroupBox.Controls.Add(this.tbChokeStepTime);
            this.valveControlGroupBox.Controls.Add(this.tbChokeOpenTime);
            this.valveControlGroupBox.Controls.Add(this.tbChokeShutTime);
            this.valveControlGroupBox.Controls.Add(this.lblChokeWellDelay);
            this.valveControlGroupBox.Controls.Add(this.valveTypePanel);
            this.valveControlGroupBox.Controls.Add(this.lblChokeStepTime);
            this.valveControlGroupBox.Controls.Add(this.lblChokeOpenTime);
            this.valveControlGroupBox.Controls.Add(this.lblChokeShutTime);
            this.valveControlGroupBox.Controls.Add(this.lblValveType);
            this.valveControlGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valveControlGroupBox.Location = new System.Drawing.Point(3, 3);
            this.valveControlGroupBox.Name = "valveControlGroupBox";
            this.valveControlGroupBox.Size = new System.Drawing.Size(276, 390);
            this.valveControlGroupBox.TabIndex = 9;
            this.valveControlGroupBox.TabStop = false;
            this.valveControlGroupBox.Text = "Valve";
            //
            //adjustChokeOnPanel
            //
            this.adjustChokeOnPanel.Controls.Add(this.rbAdjustChokeOnDP);
            this.adjustChokeOnPanel.Controls.Add(this.rbAdjustChokeOnFlow);
            this.adjustChokeOnPanel.Location = new System.Drawing.Point(143, 168);
            this.adjustChokeOnPanel.Name = "adjustChokeOnPanel";
            this.adjustChokeOnPanel.Size = new System.Drawing.Size(126, 27);
            this.adjustChokeOnPanel.TabIndex = 49;
            //
            //rbAdjustChokeOnDP
            //
            this.rbAdjustChokeOnDP.AutoSize = true;
            this.rbAdjustChokeOnDP.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdjustChokeOnDP.ForeColor = System.Drawing.Color.Black;
            this.rbAdjustChokeOnDP.Location = new System.Drawing.Point(67, 3);
            this.rbAdjustChokeOnDP.Margin = new System.Windows.Forms.Padding(0);
            this.rbAdjustChokeOnDP.Name = "rbAdjustChokeOnDP";
            this.rbAdjustChokeOnDP.Size = new System.Drawing.Size(41, 19);
            this.rbAdjustChokeOnDP.TabIndex = 1;
            this.rbAdjustChokeOnDP.Text = "DP";
            this.rbAdjustChokeOnDP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbAdjustChokeOnDP.UseVisualStyleBackColor = true;
            //
            //rbAdjustChokeOnFlow
            //
            this.rbAdjustChokeOnFlow.AutoSize = true;
            this.rbAdjustChokeOnFlow.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdjustChokeOnFlow.ForeColor = System.Drawing.Color.Black;
            this.rbAdjustChokeOnFlow.Location = new System.Drawing.Point(0, 3);
            this.rbAdjustChokeOnFlow.Margin = new System.Windows.Forms.Padding(0);
            this.rbAdjustChokeOnFlow.Name = "rbAdjustChokeOnFlow";
            this.rbAdjustChokeOnFlow.Size = new System.Drawing.Size(50, 19);
            this.rbAdjustChokeOnFlow.TabIndex = 0;
            this.rbAdjustChokeOnFlow.Text = "Flow";
            this.rbAdjustChokeOnFlow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbAdjustChokeOnFlow.UseVisualStyleBackColor = true;
            this.rbAdjustChokeOnFlow.CheckedChanged += new System.EventHandler(this.rbAdjustChokeOnFlow_CheckedChanged);
            //
            //lblChokeAdjustOn
            //
            this.lblChokeAdjustOn.AutoSize = true;
            this.lblChokeAdjustOn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeAdjustOn.Location = new System.Drawing.Point(5, 175);
            this.lblChokeAdjustOn.Name = "lblChokeAdjustOn";
            this.lblChokeAdjustOn.Size = new System.Drawing.Size(97, 15);
            this.lblChokeAdjustOn.TabIndex = 48;
            this.lblChokeAdjustOn.Text = "Adjust Choke On";
            //
            //valveNormalStatePanel
            //
            this.valveNormalStatePanel.Controls.Add(this.rbValveNormallyClosed);
            this.valveNormalStatePanel.Controls.Add(this.rbValveNormallyOpened);
            this.valveNormalStatePanel.Location = new System.Drawing.Point(144, 44);
            this.valveNormalStatePanel.Name = "valveNormalStatePanel";
            this.valveNormalStatePanel.Size = new System.Drawing.Size(126, 27);
            this.valveNormalStatePanel.TabIndex = 47;
            //
            //rbValveNormallyClosed
            //
            this.rbValveNormallyClosed.AutoSize = true;
            this.rbValveNormallyClosed.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbValveNormallyClosed.ForeColor = System.Drawing.Color.Black;
            this.rbValveNormallyClosed.Location = new System.Drawing.Point(67, 3);
            this.rbValveNormallyClosed.Margin = new System.Windows.Forms.Padding(0);
            this.rbValveNormallyClosed.Name = "rbValveNormallyClosed";
            this.rbValveNormallyClosed.Size = new System.Drawing.Size(60, 19);
            this.rbValveNormallyClosed.TabIndex = 1;
            this.rbValveNormallyClosed.Text = "Closed";
            this.rbValveNormallyClosed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbValveNormallyClosed.UseVisualStyleBackColor = true;
            //
            //rbValveNormallyOpened
            //
            this.rbValveNormallyOpened.AutoSize = true;
            this.rbValveNormallyOpened.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbValveNormallyOpened.ForeColor = System.Drawing.Color.Black;
            this.rbValveNormallyOpened.Location = new System.Drawing.Point(0, 3);
            this.rbValveNormallyOpened.Margin = new System.Windows.Forms.Padding(0);
            this.rbValveNormallyOpened.Name = "rbValveNormallyOpened";
            this.rbValveNormallyOpened.Size = new System.Drawing.Size(67, 19);
            this.rbValveNormallyOpened.TabIndex = 0;
            this.rbValveNormallyOpened.Text = "Opened";
            this.rbValveNormallyOpened.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbValveNormallyOpened.UseVisualStyleBackColor = true;
            this.rbValveNormallyOpened.CheckedChanged += new System.EventHandler(this.rbValveNormallyOpened_CheckedChanged);
            //
            //lblValveNormalState
            //
            this.lblValveNormalState.AutoSize = true;
            this.lblValveNormalState.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValveNormalState.Location = new System.Drawing.Point(6, 51);
            this.lblValveNormalState.Name = "lblValveNormalState";
            this.lblValveNormalState.Size = new System.Drawing.Size(76, 15);
            this.lblValveNormalState.TabIndex = 46;
            this.lblValveNormalState.Text = "Normal State";
            //
            //tbChokeStartTime
            //
            this.tbChokeStartTime.Location = new System.Drawing.Point(195, 232);
            this.tbChokeStartTime.Mask = "00 : 00 : 00";
            this.tbChokeStartTime.Name = "tbChokeStartTime";
            this.tbChokeStartTime.Size = new System.Drawing.Size(75, 25);
            this.tbChokeStartTime.TabIndex = 45;
            this.tbChokeStartTime.Text = "000000";
            this.tbChokeStartTime.TextChanged += new System.EventHandler(this.tbChokeStartTime_TextChanged);
            //
            //lblChokeStartTime
            //
            this.lblChokeStartTime.AutoSize = true;
            this.lblChokeStartTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeStartTime.Location = new System.Drawing.Point(6, 237);
            this.lblChokeStartTime.Name = "lblChokeStartTime";
            this.lblChokeStartTime.Size = new System.Drawing.Size(61, 15);
            this.lblChokeStartTime.TabIndex = 44;
            this.lblChokeStartTime.Text = "Start Time";
            //
            //cbChokeAfterflowAdjustment
            //
            this.cbChokeAfterflowAdjustment.AutoSize = true;
            this.cbChokeAfterflowAdjustment.Location = new System.Drawing.Point(195, 145);
            this.cbChokeAfterflowAdjustment.Name = "cbChokeAfterflowAdjustment";
            this.cbChokeAfterflowAdjustment.Size = new System.Drawing.Size(15, 14);
            this.cbChokeAfterflowAdjustment.TabIndex = 43;
            this.cbChokeAfterflowAdjustment.UseVisualStyleBackColor = true;
            this.cbChokeAfterflowAdjustment.CheckedChanged += new System.EventHandler(this.cbChokeAfterflowAdjustment_CheckedChanged);
            //
            //lblChokeAfterflowAdjustment
            //
            this.lblChokeAfterflowAdjustment.AutoSize = true;
            this.lblChokeAfterflowAdjustment.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeAfterflowAdjustment.Location = new System.Drawing.Point(6, 144);
            this.lblChokeAfterflowAdjustment.Name = "lblChokeAfterflowAdjustment";
            this.lblChokeAfterflowAdjustment.Size = new System.Drawing.Size(126, 15);
            this.lblChokeAfterflowAdjustment.TabIndex = 42;
            this.lblChokeAfterflowAdjustment.Text = "Afterflow Adjustments";
            //
            //tbChokeFlowDelay
            //
            this.tbChokeFlowDelay.Location = new System.Drawing.Point(195, 294);
            this.tbChokeFlowDelay.Mask = "00 : 00 : 00";
            this.tbChokeFlowDelay.Name = "tbChokeFlowDelay";
            this.tbChokeFlowDelay.Size = new System.Drawing.Size(75, 25);
            this.tbChokeFlowDelay.TabIndex = 41;
            this.tbChokeFlowDelay.Text = "000000";
            this.tbChokeFlowDelay.TextChanged += new System.EventHandler(this.tbChokeFlowDelay_TextChanged);
            //
            //lblChokeFlowDelay
            //
            this.lblChokeFlowDelay.AutoSize = true;
            this.lblChokeFlowDelay.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeFlowDelay.Location = new System.Drawing.Point(7, 299);
            this.lblChokeFlowDelay.Name = "lblChokeFlowDelay";
            this.lblChokeFlowDelay.Size = new System.Drawing.Size(64, 15);
            this.lblChokeFlowDelay.TabIndex = 40;
            this.lblChokeFlowDelay.Text = "Flow Delay";
            //
            //tbChokeTargetHigh
            //
            this.tbChokeTargetHigh.Location = new System.Drawing.Point(195, 356);
            this.tbChokeTargetHigh.Name = "tbChokeTargetHigh";
            this.tbChokeTargetHigh.Size = new System.Drawing.Size(75, 25);
            this.tbChokeTargetHigh.TabIndex = 39;
            this.tbChokeTargetHigh.TextChanged += new System.EventHandler(this.tbChokeTargetHigh_TextChanged);
            //
            //tbChokeTargetLow
            //
            this.tbChokeTargetLow.Location = new System.Drawing.Point(195, 325);
            this.tbChokeTargetLow.Name = "tbChokeTargetLow";
            this.tbChokeTargetLow.Size = new System.Drawing.Size(75, 25);
            this.tbChokeTargetLow.TabIndex = 38;
            this.tbChokeTargetLow.TextChanged += new System.EventHandler(this.tbChokeTargetLow_TextChanged);
            //
            //lblTargetHigh
            //
            this.lblTargetHigh.AutoSize = true;
            this.lblTargetHigh.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetHigh.Location = new System.Drawing.Point(7, 361);
            this.lblTargetHigh.Name = "lblTargetHigh";
            this.lblTargetHigh.Size = new System.Drawing.Size(69, 15);
            this.lblTargetHigh.TabIndex = 37;
            this.lblTargetHigh.Text = "Target High";
            //
            //lblChokeTargetLow
            //
            this.lblChokeTargetLow.AutoSize = true;
            this.lblChokeTargetLow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeTargetLow.Location = new System.Drawing.Point(7, 330);
            this.lblChokeTargetLow.Name = "lblChokeTargetLow";
            this.lblChokeTargetLow.Size = new System.Drawing.Size(65, 15);
            this.lblChokeTargetLow.TabIndex = 36;
            this.lblChokeTargetLow.Text = "Target Low";
            //
            //tbChokeWellDelay
            //
            this.tbChokeWellDelay.Location = new System.Drawing.Point(195, 263);
            this.tbChokeWellDelay.Mask = "00 : 00 : 00";
            this.tbChokeWellDelay.Name = "tbChokeWellDelay";
            this.tbChokeWellDelay.Size = new System.Drawing.Size(75, 25);
            this.tbChokeWellDelay.TabIndex = 35;
            this.tbChokeWellDelay.Text = "000000";
            this.tbChokeWellDelay.TextChanged += new System.EventHandler(this.tbChokeWellDelay_TextChanged);
            //
            //tbChokeStepTime
            //
            this.tbChokeStepTime.Location = new System.Drawing.Point(195, 201);
            this.tbChokeStepTime.Mask = "00 : 00 : 00";
            this.tbChokeStepTime.Name = "tbChokeStepTime";
            this.tbChokeStepTime.Size = new System.Drawing.Size(75, 25);
            this.tbChokeStepTime.TabIndex = 34;
            this.tbChokeStepTime.Text = "000000";
            this.tbChokeStepTime.TextChanged += new System.EventHandler(this.tbChokeStepTime_TextChanged);
            //
            //tbChokeOpenTime
            //
            this.tbChokeOpenTime.Location = new System.Drawing.Point(195, 108);
            this.tbChokeOpenTime.Mask = "00 : 00 : 00";
            this.tbChokeOpenTime.Name = "tbChokeOpenTime";
            this.tbChokeOpenTime.Size = new System.Drawing.Size(75, 25);
            this.tbChokeOpenTime.TabIndex = 33;
            this.tbChokeOpenTime.Text = "000000";
            this.tbChokeOpenTime.TextChanged += new System.EventHandler(this.tbChokeOpenTime_TextChanged);
            //
            //tbChokeShutTime
            //
            this.tbChokeShutTime.Location = new System.Drawing.Point(195, 77);
            this.tbChokeShutTime.Mask = "00 : 00 : 00";
            this.tbChokeShutTime.Name = "tbChokeShutTime";
            this.tbChokeShutTime.Size = new System.Drawing.Size(75, 25);
            this.tbChokeShutTime.TabIndex = 32;
            this.tbChokeShutTime.Text = "000000";
            this.tbChokeShutTime.TextChanged += new System.EventHandler(this.tbChokeShutTime_TextChanged);
            //
            //lblChokeWellDelay
            //
            this.lblChokeWellDelay.AutoSize = true;
            this.lblChokeWellDelay.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeWellDelay.Location = new System.Drawing.Point(6, 268);
            this.lblChokeWellDelay.Name = "lblChokeWellDelay";
            this.lblChokeWellDelay.Size = new System.Drawing.Size(62, 15);
            this.lblChokeWellDelay.TabIndex = 30;
            this.lblChokeWellDelay.Text = "Well Delay";
            //
            //valveTypePanel
            //
            this.valveTypePanel.Controls.Add(this.rbChoke);
            this.valveTypePanel.Controls.Add(this.rbValve);
            this.valveTypePanel.Location = new System.Drawing.Point(144, 13);
            this.valveTypePanel.Name = "valveTypePanel";
            this.valveTypePanel.Size = new System.Drawing.Size(126, 27);
            this.valveTypePanel.TabIndex = 28;
            //
            //rbChoke
            //
            this.rbChoke.AutoSize = true;
            this.rbChoke.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbChoke.ForeColor = System.Drawing.Color.Black;
            this.rbChoke.Location = new System.Drawing.Point(67, 3);
            this.rbChoke.Margin = new System.Windows.Forms.Padding(0);
            this.rbChoke.Name = "rbChoke";
            this.rbChoke.Size = new System.Drawing.Size(58, 19);
            this.rbChoke.TabIndex = 1;
            this.rbChoke.Text = "Choke";
            this.rbChoke.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbChoke.UseVisualStyleBackColor = true;
            //
            //rbValve
            //
            this.rbValve.AutoSize = true;
            this.rbValve.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbValve.ForeColor = System.Drawing.Color.Black;
            this.rbValve.Location = new System.Drawing.Point(0, 3);
            this.rbValve.Margin = new System.Windows.Forms.Padding(0);
            this.rbValve.Name = "rbValve";
            this.rbValve.Size = new System.Drawing.Size(53, 19);
            this.rbValve.TabIndex = 0;
            this.rbValve.Text = "Valve";
            this.rbValve.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbValve.UseVisualStyleBackColor = true;
            this.rbValve.CheckedChanged += new System.EventHandler(this.rbValve_CheckedChanged);
            //
            //lblChokeStepTime
            //
            this.lblChokeStepTime.AutoSize = true;
            this.lblChokeStepTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeStepTime.Location = new System.Drawing.Point(6, 206);
            this.lblChokeStepTime.Name = "lblChokeStepTime";
            this.lblChokeStepTime.Size = new System.Drawing.Size(60, 15);
            this.lblChokeStepTime.TabIndex = 12;
            this.lblChokeStepTime.Text = "Step Time";
            //
            //lblChokeOpenTime
            //
            this.lblChokeOpenTime.AutoSize = true;
            this.lblChokeOpenTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeOpenTime.Location = new System.Drawing.Point(6, 113);
            this.lblChokeOpenTime.Name = "lblChokeOpenTime";
            this.lblChokeOpenTime.Size = new System.Drawing.Size(103, 15);
            this.lblChokeOpenTime.TabIndex = 10;
            this.lblChokeOpenTime.Text = "Choke Open Time";
            //
            //lblChokeShutTime
            //
            this.lblChokeShutTime.AutoSize = true;
            this.lblChokeShutTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChokeShutTime.Location = new System.Drawing.Point(6, 82);
            this.lblChokeShutTime.Name = "lblChokeShutTime";
            this.lblChokeShutTime.Size = new System.Drawing.Size(98, 15);
            this.lblChokeShutTime.TabIndex = 8;
            this.lblChokeShutTime.Text = "Choke Shut Time";
            //
            //lblValveType
            //
            this.lblValveType.AutoSize = true;
            this.lblValveType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValveType.Location = new System.Drawing.Point(6, 20);
            this.lblValveType.Name = "lblValveType";
            this.lblValveType.Size = new System.Drawing.Size(32, 15);
            this.lblValveType.TabIndex = 6;
            this.lblValveType.Text = "Type";
            //
            //guageCalibrationPage
            //
            guageCalibrationPage.Controls.Add(this.btnRefreshGauageCalibration);
            guageCalibrationPage.Controls.Add(this.btnApplyGaugeCalibration);
            guageCalibrationPage.Controls.Add(this.gaugeConfigLineGroupBox);
            guageCalibrationPage.Controls.Add(this.gaugeConfigCasingGroupBox);
            guageCalibrationPage.Controls.Add(this.gaugeConfigTubingGroupBox);
            guageCalibrationPage.Location = new System.Drawing.Point(4, 24);
            guageCalibrationPage.Name = "guageCalibrationPage";
            guageCalibrationPage.Size = new System.Drawing.Size(858, 508);
            guageCalibrationPage.TabIndex = 4;
            guageCalibrationPage.Text = "Gauge Calibration";
            guageCalibrationPage.UseVisualStyleBackColor = true;
            //
            //btnRefreshGauageCalibration
            //
            this.btnRefreshGauageCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshGauageCalibration.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnRefreshGauageCalibration.Location = new System.Drawing.Point(664, 479);
            this.btnRefreshGauageCalibration.Name = "btnRefreshGauageCalibration";
            this.btnRefreshGauageCalibration.Size = new System.Drawing.Size(91, 23);
            this.btnRefreshGauageCalibration.TabIndex = 13;
            this.btnRefreshGauageCalibration.Text = "Refresh";
            this.btnRefreshGauageCalibration.UseVisualStyleBackColor = true;
            this.btnRefreshGauageCalibration.Click += new System.EventHandler(this.btnRefreshGauageCalibration_Click);
            //
            //btnApplyGaugeCalibration
            //
            this.btnApplyGaugeCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyGaugeCalibration.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnApplyGaugeCalibration.Location = new System.Drawing.Point(761, 479);
            this.btnApplyGaugeCalibration.Name = "btnApplyGaugeCalibration";
            this.btnApplyGaugeCalibration.Size = new System.Drawing.Size(91, 23);
            this.btnApplyGaugeCalibration.TabIndex = 14;
            this.btnApplyGaugeCalibration.Text = "Apply";
            this.btnApplyGaugeCalibration.UseVisualStyleBackColor = true;
            this.btnApplyGaugeCalibration.Click += new System.EventHandler(this.btnApplyGaugeCalibration_Click);
            //
            //gaugeConfigLineGroupBox
            //
            this.gaugeConfigLineGroupBox.Controls.Add(this.lineSensorHighUnit);
            this.gaugeConfigLineGroupBox.Controls.Add(this.lineSensorLowUnit);
            this.gaugeConfigLineGroupBox.Controls.Add(this.tbLineScaleHigh);
            this.gaugeConfigLineGroupBox.Controls.Add(this.tbLineScaleLow);
            this.gaugeConfigLineGroupBox.Controls.Add(this.tbLineSensorHigh);
            this.gaugeConfigLineGroupBox.Controls.Add(this.tbLineSensorLow);
            this.gaugeConfigLineGroupBox.Controls.Add(this.lblLineScaleHigh);
            this.gaugeConfigLineGroupBox.Controls.Add(this.lineTypePanel);
            this.gaugeConfigLineGroupBox.Controls.Add(this.lblLineScaleLow);
            this.gaugeConfigLineGroupBox.Controls.Add(this.lblLineSensorHigh);
            this.gaugeConfigLineGroupBox.Controls.Add(this.lblLineSensorLow);
            this.gaugeConfigLineGroupBox.Controls.Add(this.lblLineType);
            this.gaugeConfigLineGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gaugeConfigLineGroupBox.Location = new System.Drawing.Point(567, 3);
            this.gaugeConfigLineGroupBox.Name = "gaugeConfigLineGroupBox";
            this.gaugeConfigLineGroupBox.Size = new System.Drawing.Size(276, 170);
            this.gaugeConfigLineGroupBox.TabIndex = 12;
            this.gaugeConfigLineGroupBox.TabStop = false;
            this.gaugeConfigLineGroupBox.Text = "Line";
            //
            //lineSensorHighUnit
            //
            this.lineSensorHighUnit.AutoSize = true;
            this.lineSensorHighUnit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineSensorHighUnit.Location = new System.Drawing.Point(251, 82);
            this.lineSensorHighUnit.Name = "lineSensorHighUnit";
            this.lineSensorHighUnit.Size = new System.Drawing.Size(0, 15);
            this.lineSensorHighUnit.TabIndex = 49;
            //
            //lineSensorLowUnit
            //
            this.lineSensorLowUnit.AutoSize = true;
            this.lineSensorLowUnit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineSensorLowUnit.Location = new System.Drawing.Point(251, 51);
            this.lineSensorLowUnit.Name = "lineSensorLowUnit";
            this.lineSensorLowUnit.Size = new System.Drawing.Size(0, 15);
            this.lineSensorLowUnit.TabIndex = 48;
            //
            //tbLineScaleHigh
            //
            this.tbLineScaleHigh.Location = new System.Drawing.Point(195, 139);
            this.tbLineScaleHigh.Name = "tbLineScaleHigh";
            this.tbLineScaleHigh.Size = new System.Drawing.Size(75, 25);
            this.tbLineScaleHigh.TabIndex = 43;
            this.tbLineScaleHigh.TextChanged += new System.EventHandler(this.tbLineScaleHigh_TextChanged);
            //
            //tbLineScaleLow
            //
            this.tbLineScaleLow.Location = new System.Drawing.Point(195, 108);
            this.tbLineScaleLow.Name = "tbLineScaleLow";
            this.tbLineScaleLow.Size = new System.Drawing.Size(75, 25);
            this.tbLineScaleLow.TabIndex = 42;
            this.tbLineScaleLow.TextChanged += new System.EventHandler(this.tbLineScaleLow_TextChanged);
            //
            //tbLineSensorHigh
            //
            this.tbLineSensorHigh.Location = new System.Drawing.Point(195, 77);
            this.tbLineSensorHigh.Name = "tbLineSensorHigh";
            this.tbLineSensorHigh.Size = new System.Drawing.Size(50, 25);
            this.tbLineSensorHigh.TabIndex = 41;
            this.tbLineSensorHigh.TextChanged += new System.EventHandler(this.tbLineSensorHigh_TextChanged);
            //
            //tbLineSensorLow
            //
            this.tbLineSensorLow.Location = new System.Drawing.Point(195, 46);
            this.tbLineSensorLow.Name = "tbLineSensorLow";
            this.tbLineSensorLow.Size = new System.Drawing.Size(50, 25);
            this.tbLineSensorLow.TabIndex = 40;
            this.tbLineSensorLow.TextChanged += new System.EventHandler(this.tbLineSensorLow_TextChanged);
            //
            //lblLineScaleHigh
            //
            this.lblLineScaleHigh.AutoSize = true;
            this.lblLineScaleHigh.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineScaleHigh.Location = new System.Drawing.Point(6, 144);
            this.lblLineScaleHigh.Name = "lblLineScaleHigh";
            this.lblLineScaleHigh.Size = new System.Drawing.Size(138, 15);
            this.lblLineScaleHigh.TabIndex = 30;
            this.lblLineScaleHigh.Text = "Pressure Scale Maximum";
            //
            //lineTypePanel
            //
            this.lineTypePanel.Controls.Add(this.rbLineMicroamps);
            this.lineTypePanel.Controls.Add(this.rbLineMillivolts);
            this.lineTypePanel.Location = new System.Drawing.Point(112, 13);
            this.lineTypePanel.Name = "lineTypePanel";
            this.lineTypePanel.Size = new System.Drawing.Size(164, 27);
            this.lineTypePanel.TabIndex = 28;
            //
            //rbLineMicroamps
            //
            this.rbLineMicroamps.AutoSize = true;
            this.rbLineMicroamps.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLineMicroamps.ForeColor = System.Drawing.Color.Black;
            this.rbLineMicroamps.Location = new System.Drawing.Point(73, 3);
            this.rbLineMicroamps.Margin = new System.Windows.Forms.Padding(0);
            this.rbLineMicroamps.Name = "rbLineMicroamps";
            this.rbLineMicroamps.Size = new System.Drawing.Size(85, 19);
            this.rbLineMicroamps.TabIndex = 1;
            this.rbLineMicroamps.Text = "Microamps";
            this.rbLineMicroamps.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbLineMicroamps.UseVisualStyleBackColor = true;
            //
            //rbLineMillivolts
            //
            this.rbLineMillivolts.AutoSize = true;
            this.rbLineMillivolts.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLineMillivolts.ForeColor = System.Drawing.Color.Black;
            this.rbLineMillivolts.Location = new System.Drawing.Point(0, 3);
            this.rbLineMillivolts.Margin = new System.Windows.Forms.Padding(0);
            this.rbLineMillivolts.Name = "rbLineMillivolts";
            this.rbLineMillivolts.Size = new System.Drawing.Size(73, 19);
            this.rbLineMillivolts.TabIndex = 0;
            this.rbLineMillivolts.Text = "Millivolts";
            this.rbLineMillivolts.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbLineMillivolts.UseVisualStyleBackColor = true;
            this.rbLineMillivolts.CheckedChanged += new System.EventHandler(this.rbLineMillivolts_CheckedChanged);
            //
            //lblLineScaleLow
            //
            this.lblLineScaleLow.AutoSize = true;
            this.lblLineScaleLow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineScaleLow.Location = new System.Drawing.Point(6, 113);
            this.lblLineScaleLow.Name = "lblLineScaleLow";
            this.lblLineScaleLow.Size = new System.Drawing.Size(137, 15);
            this.lblLineScaleLow.TabIndex = 12;
            this.lblLineScaleLow.Text = "Pressure Scale Minimum";
            //
            //lblLineSensorHigh
            //
            this.lblLineSensorHigh.AutoSize = true;
            this.lblLineSensorHigh.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineSensorHigh.Location = new System.Drawing.Point(6, 82);
            this.lblLineSensorHigh.Name = "lblLineSensorHigh";
            this.lblLineSensorHigh.Size = new System.Drawing.Size(99, 15);
            this.lblLineSensorHigh.TabIndex = 10;
            this.lblLineSensorHigh.Text = "Sensor Maximum";
            //
            //lblLineSensorLow
            //
            this.lblLineSensorLow.AutoSize = true;
            this.lblLineSensorLow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineSensorLow.Location = new System.Drawing.Point(6, 51);
            this.lblLineSensorLow.Name = "lblLineSensorLow";
            this.lblLineSensorLow.Size = new System.Drawing.Size(98, 15);
            this.lblLineSensorLow.TabIndex = 8;
            this.lblLineSensorLow.Text = "Sensor Minimum";
            //
            //lblLineType
            //
            this.lblLineType.AutoSize = true;
            this.lblLineType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineType.Location = new System.Drawing.Point(6, 20);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(32, 15);
            this.lblLineType.TabIndex = 6;
            this.lblLineType.Text = "Type";
            //
            //gaugeConfigCasingGroupBox
            //
            this.gaugeConfigCasingGroupBox.Controls.Add(this.casingSensorHighUnit);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.casingSensorLowUnit);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.tbCasingScaleHigh);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.tbCasingScaleLow);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.tbCasingSensorHigh);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.tbCasingSensorLow);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.lblCasingScaleHigh);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.casingTypePanel);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.lblCasingScaleLow);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.lblCasingSensorHigh);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.lblCasingSensorLow);
            this.gaugeConfigCasingGroupBox.Controls.Add(this.lblCasingType);
            this.gaugeConfigCasingGroupBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gaugeConfigCasingGroupBox.Location = new System.Drawing.Point(285, 3);
            this.gaugeConfigCasingGroupBox.Name = "gaugeConfigCasingGroupBox";
            this.gaugeConfigCasingGroupBox.Size = new System.Drawing.Size(276, 170);
            this.gaugeConfigCasingGroupBox.TabIndex = 11;
            this.gaugeConfigCasingGroupBox.TabStop = false;
            this.gaugeConfigCasingGroupBox.Text = "Casing";
            //
            //casingSensorHighUnit
            //
            this.casingSensorHighUnit.AutoSize = true;
            this.casingSensorHighUnit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.casingSensorHighUnit.Location = new System.Drawing.Point(251, 82);
            this.casingSensorHighUnit.Name = "casingSensorHighUnit";
            this.casingSensorHighUnit.Size = new System.Drawing.Size(0, 15);
            this.casingSensorHighUnit.TabIndex = 47;
            //
            //casingSensorLowUnit
            //
            this.casingSensorLowUnit.AutoSize = true;
            this.casingSensorLowUnit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.casingSensorLowUnit.Location = new System.Drawing.Point(251, 51);
            this.casingSensorLowUnit.Name = "casingSensorLowUnit";
            this.casingSensorLowUnit.Size = new System.Drawing.Size(0, 15);
            this.casingSensorLowUnit.TabIndex = 46;
            //
            //tbCasingScaleHigh
            //
            this.tbCasingScaleHigh.Location = new System.Drawing.Point(195, 139);
            this.tbCasingScaleHigh.Name = "tbCasingScaleHigh";
            this.tbCasingScaleHigh.Size = new System.Drawing.Size(75, 25);
            this.tbCasingScaleHigh.TabIndex = 43;
            this.tbCasingScaleHigh.TextChanged += new System.EventHandler(this.tbCasingScaleHigh_TextChanged);
            //
            //tbCasingScaleLow
            //
            this.tbCasingScaleLow.Location = new System.Drawing.Point(195, 108);
            this.tbCasingScaleLow.Name = "tbCasingScaleLow";
            this.tbCasingScaleLow.Size = new System.Drawing.Size(75, 25);
            this.tbCasingScaleLow.TabIndex = 42;
            this.tbCasingScaleLow.TextChanged += new System.EventHandler(this.tbCasingScaleLow_TextChanged);
            //
            //tbCasingSensorHigh
            //
            this.tbCasingSensorHigh.Location = new System.Drawing.Point(195, 77);
            this.tbCasingSensorHigh.Name = "tbCasingSensorHigh";
            this.tbCasingSensorHigh.Size = new System.Drawing.Size(50, 25);
            this.tbCasingSensorHigh.TabIndex = 41;
            this.tbCasingSensorHigh.TextChanged += new System.EventHandler(this.tbCasingSensorHigh_TextChanged);
            //
            //tbCasingSensorLow
            //
            this.tbCasingSensorLow.Location = new System.Drawing.Point(195, 46);
            this.tbCasingSensorLow.Name = "tbCasingSensorLow";
            this.tbCasingSensorLow.Size = new System.Drawing.Size(50, 25);
            this.tbCasingSensorLow.TabIndex = 40;
            this.tbCasingSensorLow.TextChanged += new System.EventHandler(this.tbCasingSensorLow_TextChanged);
            //
            //lblCasingScaleHigh
            //
            this.lblCasingScaleHigh.AutoSize = true;
            this.lblCasingScaleHigh.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCasingScaleHigh.Location = new System.Drawing.Point(6, 144);
            this.lblCasingScaleHigh.Name = "lblCasingScaleHigh";
            this.lblCasingScaleHigh.Size = new System.Drawing.Size(138, 15);
            this.lblCasingScaleHigh.TabIndex = 30;
            this.lblCasingScaleHigh.Text = "Pressure Scale Maximum";
            //
            //casingTypePanel
            //
            this.casingTypePanel.Controls.Add(this.rbCasingMicroamps);
            this.casingTypePanel.Controls.Add(this.rbCasingMillivolts);
            this.casingTypePanel.Location = new System.Drawing.Point(112, 13);
            this.casingTypePanel.Name = "casingTypePanel";
            this.casingTypePanel.Size = new System.Drawing.Size(164, 27);
            this.casingTypePanel.TabIndex = 28;
            //
            //rbCasingMicroamps
            //
            this.rbCasingMicroamps.AutoSize = true;
            this.rbCasingMicroamps.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCasingMicroamps.ForeColor = System.Drawing.Color.Black;
            this.rbCasingMicroamps.Location = new System.Drawing.Point(73, 3);
            this.rbCasingMicroamps.Margin = new System.Windows.Forms.Padding(0);
            this.rbCasingMicroamps.Name = "rbCasingMicroamps";
            this.rbCasingMicroamps.Size = new System.Drawing.Size(85, 19);
            this.rbCasingMicroamps.TabIndex = 1;
            this.rbCasingMicroamps.Text = "Microamps";
            this.rbCasingMicroamps.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbCasingMicroamps.UseVisualStyleBackColor = true;
            //
            //rbCasingMillivolts
            //
            this.rbCasingMillivolts.AutoSize = true;
            this.rbCasingMillivolts.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCasingMillivolts.ForeColor = System.Drawing.Color.Black;
            this.rbCasingMillivolts.Location = new System.Drawing.Point(0, 3);
            this.rbCasingMillivolts.Margin = new System.Windows.Forms.Padding(0);
            this.rbCasingMillivolts.Name = "rbCasingMillivolts";
            this.rbCasingMillivolts.Size = new System.Drawing.Size(73, 19);
            this.rbCasingMillivolts.TabIndex = 0;
            this.rbCasingMillivolts.Text = "Millivolts";
            this.rbCasingMillivolts.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbCasingMillivolts.UseVisualStyleBackColor = true;
            this.rbCasingMillivolts.CheckedChanged += new System.EventHandler(this.rbCasingMillivolts_CheckedChanged);
            //
            //lblCasingScaleLow
            //
            this.lblCasingScaleLow.AutoSize = true;
            this.lblCasingScaleLow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCasingScaleLow.Location = new System.Drawing.Point(6, 113);
            this.lblCasingScaleLow.Name = "lblCasingScaleLow";
            this.lblCasingScaleLow.Size = new System.Drawing.Size(137, 15);
            this.lblCasingScaleLow.TabIndex = 12;
            this.lblCasingScaleLow.Text = "Pressure Scale Minimum";
            //
            //lblCasingSensorHigh
            //
            this.lblCasingSensorHigh.AutoSize = true;
            this.lblCasingSensorHigh.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCasingSensorHigh.Location = new System.Drawing.Point(6, 82);
            this.lblCasingSensorHigh.Name = "lblCasingSensorHigh";
            this.lblCasingSensorHigh.Size = new System.Drawing.Size(99, 15);
            this.lblCasingSensorHigh.TabIndex = 10;
            this.lblCasingSensorHigh.Text = "Sensor Maximum";
            //
            //lblCasingSensorLow
            //
            this.lblCasingSensorLow.AutoSize = true;
            this.lblCasingSensorLow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCasingSensorLow.Location = new System.Drawing.Point(6, 51);
            this.lblCasingSensorLow.Name = "lblCasingSensorLow";
            this.lblCasingSensorLow.Size = new System.Drawing.Size(98, 15);
            this.lblCasingSensorLow.TabIndex = 8;
            this.lblCasingSensorLow.Text = "Sensor Minimum";
            //
            //lblCasingType
            //
            this.lblCasingType.AutoSize = true;
            this.lblCasingType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCasingType.Location = new System.Drawing.Point(6, 20);
            this.lblCasingType.Name = "lblCasingType";
            this.lblCasingType.Size = new System.Drawing.Size(32, 15);
            this.lblCasingType.TabIndex = 6;
            this.lblCasingType.Text = "Type";
            //
            //gaugeConfigTubingGroupBox
            //
            this.gaugeConfigTubingGroupBox.Controls.Add(this.tubingSensorHighUnit);
            this.gaugeConfigTubingGroupBox.Controls.Add(this.tubingSensorLowUnit);
            this.gaugeConfigTubingGroupBox.Controls.Add(this.tbTubingScaleHigh);
            this.gaugeConfigTubingGroupBox.Controls.Add(this.tbTubingScaleLow);
            this.gaugeConfigTubingGroupBox.Controls.Add(this.tbTubingSensorHigh);
            this.gaugeConfigTubingGroupBox.Controls.Add(this.tbTubingSensorLow);
            this.gaugeConfigTubingGroupBox.Controls.Add(this.lblTubingScaleHigh);
            this.gaugeConfigTubingGroupBox.Controls.Add(this.tubingTypePanel);
        }
    }
}
