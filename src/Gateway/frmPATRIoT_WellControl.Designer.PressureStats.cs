/*
 * Lays out the well-control form's pressure threshold, load factor and statistics controls, and
 * wires their change and click handlers.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SFCore;
using System.Runtime;
using Microsoft.Win32;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {
        /// <summary>
        /// Sets each control's position, font, size and tab order, and gives every input its own
        /// handler.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.lblTPLPSlow.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPLPSlow.Location = new Point(6, 82);
            this.lblTPLPSlow.Name = "lblTPLPSlow";
            this.lblTPLPSlow.Size = new Size(167, 15);
            this.lblTPLPSlow.TabIndex = 14;
            this.lblTPLPSlow.Text = "Increase TP-LP on Slow Arrival";
            //
            // lblTPLPDecrease
            //
            this.lblTPLPDecrease.AutoSize = true;
            this.lblTPLPDecrease.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPLPDecrease.Location = new Point(6, 51);
            this.lblTPLPDecrease.Name = "lblTPLPDecrease";
            this.lblTPLPDecrease.Size = new Size(167, 15);
            this.lblTPLPDecrease.TabIndex = 12;
            this.lblTPLPDecrease.Text = "Decrease TP-LP on Fast Arrival";
            //
            // lblTPLPOpen
            //
            this.lblTPLPOpen.AutoSize = true;
            this.lblTPLPOpen.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPLPOpen.Location = new Point(6, 20);
            this.lblTPLPOpen.Name = "lblTPLPOpen";
            this.lblTPLPOpen.Size = new Size(92, 15);
            this.lblTPLPOpen.TabIndex = 6;
            this.lblTPLPOpen.Text = "Open if TP-LP >";
            //
            // linePressureGroupBox
            //
            this.linePressureGroupBox.Controls.Add(this.tbLPDelay);
            this.linePressureGroupBox.Controls.Add(this.cbLPAfterflowOnly);
            this.linePressureGroupBox.Controls.Add(this.tbLPLow);
            this.linePressureGroupBox.Controls.Add(this.tbLPHigh);
            this.linePressureGroupBox.Controls.Add(this.lblLPDelay);
            this.linePressureGroupBox.Controls.Add(this.lblLPCloseLow);
            this.linePressureGroupBox.Controls.Add(this.lblLPCloseHigh);
            this.linePressureGroupBox.Controls.Add(this.lblLPAfterflowOnly);
            this.linePressureGroupBox.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linePressureGroupBox.Location = new Point(288, 342);
            this.linePressureGroupBox.Name = "linePressureGroupBox";
            this.linePressureGroupBox.Size = new Size(276, 139);
            this.linePressureGroupBox.TabIndex = 12;
            this.linePressureGroupBox.TabStop = false;
            this.linePressureGroupBox.Text = "Line Pressure";
            //
            // tbLPDelay
            //
            this.tbLPDelay.Location = new Point(195, 108);
            this.tbLPDelay.Mask = "00 : 00 : 00";
            this.tbLPDelay.Name = "tbLPDelay";
            this.tbLPDelay.Size = new Size(75, 25);
            this.tbLPDelay.TabIndex = 38;
            this.tbLPDelay.Text = "000000";
            this.tbLPDelay.TextChanged += this.tbLPDelay_TextChanged;
            //
            // cbLPAfterflowOnly
            //
            this.cbLPAfterflowOnly.AutoSize = true;
            this.cbLPAfterflowOnly.Location = new Point(195, 20);
            this.cbLPAfterflowOnly.Name = "cbLPAfterflowOnly";
            this.cbLPAfterflowOnly.Size = new Size(15, 14);
            this.cbLPAfterflowOnly.TabIndex = 37;
            this.cbLPAfterflowOnly.UseVisualStyleBackColor = true;
            this.cbLPAfterflowOnly.CheckedChanged += this.cbLPAfterflowOnly_CheckedChanged;
            //
            // tbLPLow
            //
            this.tbLPLow.Location = new Point(195, 77);
            this.tbLPLow.Name = "tbLPLow";
            this.tbLPLow.Size = new Size(75, 25);
            this.tbLPLow.TabIndex = 21;
            this.tbLPLow.TextChanged += this.tbLPLow_TextChanged;
            //
            // tbLPHigh
            //
            this.tbLPHigh.Location = new Point(195, 46);
            this.tbLPHigh.Name = "tbLPHigh";
            this.tbLPHigh.Size = new Size(75, 25);
            this.tbLPHigh.TabIndex = 20;
            this.tbLPHigh.TextChanged += this.tbLPHigh_TextChanged;
            //
            // lblLPDelay
            //
            this.lblLPDelay.AutoSize = true;
            this.lblLPDelay.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLPDelay.Location = new Point(6, 113);
            this.lblLPDelay.Name = "lblLPDelay";
            this.lblLPDelay.Size = new Size(36, 15);
            this.lblLPDelay.TabIndex = 16;
            this.lblLPDelay.Text = "Delay";
            //
            // lblLPCloseLow
            //
            this.lblLPCloseLow.AutoSize = true;
            this.lblLPCloseLow.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLPCloseLow.Location = new Point(6, 82);
            this.lblLPCloseLow.Name = "lblLPCloseLow";
            this.lblLPCloseLow.Size = new Size(81, 15);
            this.lblLPCloseLow.TabIndex = 14;
            this.lblLPCloseLow.Text = "Close if LP <=";
            //
            // lblLPCloseHigh
            //
            this.lblLPCloseHigh.AutoSize = true;
            this.lblLPCloseHigh.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLPCloseHigh.Location = new Point(6, 51);
            this.lblLPCloseHigh.Name = "lblLPCloseHigh";
            this.lblLPCloseHigh.Size = new Size(81, 15);
            this.lblLPCloseHigh.TabIndex = 12;
            this.lblLPCloseHigh.Text = "Close if LP >=";
            //
            // lblLPAfterflowOnly
            //
            this.lblLPAfterflowOnly.AutoSize = true;
            this.lblLPAfterflowOnly.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLPAfterflowOnly.Location = new Point(6, 20);
            this.lblLPAfterflowOnly.Name = "lblLPAfterflowOnly";
            this.lblLPAfterflowOnly.Size = new Size(84, 15);
            this.lblLPAfterflowOnly.TabIndex = 6;
            this.lblLPAfterflowOnly.Text = "Afterflow Only";
            //
            // loadFactorGroupBox
            //
            this.loadFactorGroupBox.Controls.Add(this.tbLFactorNone);
            this.loadFactorGroupBox.Controls.Add(this.lblDecreaseLFactorOnNoArrival);
            this.loadFactorGroupBox.Controls.Add(this.tbLFactorSlow);
            this.loadFactorGroupBox.Controls.Add(this.tbLFactorFast);
            this.loadFactorGroupBox.Controls.Add(this.tbLFactorClose);
            this.loadFactorGroupBox.Controls.Add(this.tbLFactorOpen);
            this.loadFactorGroupBox.Controls.Add(this.lblDecreaseLFactorOnSlow);
            this.loadFactorGroupBox.Controls.Add(this.lblIncreaseLFactorFast);
            this.loadFactorGroupBox.Controls.Add(this.lblLFactorCloseThreshold);
            this.loadFactorGroupBox.Controls.Add(this.lblLFactorOpenThreshold);
            this.loadFactorGroupBox.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.loadFactorGroupBox.Location = new Point(570, 7);
            this.loadFactorGroupBox.Name = "loadFactorGroupBox";
            this.loadFactorGroupBox.Size = new Size(276, 174);
            this.loadFactorGroupBox.TabIndex = 11;
            this.loadFactorGroupBox.TabStop = false;
            this.loadFactorGroupBox.Text = "Load Factor";
            //
            // tbLFactorNone
            //
            this.tbLFactorNone.Location = new Point(195, 139);
            this.tbLFactorNone.Name = "tbLFactorNone";
            this.tbLFactorNone.Size = new Size(75, 25);
            this.tbLFactorNone.TabIndex = 29;
            this.tbLFactorNone.TextChanged += this.tbLFactorNone_TextChanged;
            //
            // lblDecreaseLFactorOnNoArrival
            //
            this.lblDecreaseLFactorOnNoArrival.AutoSize = true;
            this.lblDecreaseLFactorOnNoArrival.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDecreaseLFactorOnNoArrival.Location = new Point(6, 144);
            this.lblDecreaseLFactorOnNoArrival.Name = "lblDecreaseLFactorOnNoArrival";
            this.lblDecreaseLFactorOnNoArrival.Size = new Size(169, 15);
            this.lblDecreaseLFactorOnNoArrival.TabIndex = 23;
            this.lblDecreaseLFactorOnNoArrival.Text = "Decrease LFactor on No Arrival";
            //
            // tbLFactorSlow
            //
            this.tbLFactorSlow.Location = new Point(195, 108);
            this.tbLFactorSlow.Name = "tbLFactorSlow";
            this.tbLFactorSlow.Size = new Size(75, 25);
            this.tbLFactorSlow.TabIndex = 22;
            this.tbLFactorSlow.TextChanged += this.tbLFactorSlow_TextChanged;
            //
            // tbLFactorFast
            //
            this.tbLFactorFast.Location = new Point(195, 77);
            this.tbLFactorFast.Name = "tbLFactorFast";
            this.tbLFactorFast.Size = new Size(75, 25);
            this.tbLFactorFast.TabIndex = 21;
            this.tbLFactorFast.TextChanged += this.tbLFactorFast_TextChanged;
            //
            // tbLFactorClose
            //
            this.tbLFactorClose.Location = new Point(195, 46);
            this.tbLFactorClose.Name = "tbLFactorClose";
            this.tbLFactorClose.Size = new Size(75, 25);
            this.tbLFactorClose.TabIndex = 20;
            this.tbLFactorClose.TextChanged += this.tbLFactorClose_TextChanged;
            //
            // tbLFactorOpen
            //
            this.tbLFactorOpen.Location = new Point(195, 15);
            this.tbLFactorOpen.Name = "tbLFactorOpen";
            this.tbLFactorOpen.Size = new Size(75, 25);
            this.tbLFactorOpen.TabIndex = 17;
            this.tbLFactorOpen.TextChanged += this.tbLFactorOpen_TextChanged;
            //
            // lblDecreaseLFactorOnSlow
            //
            this.lblDecreaseLFactorOnSlow.AutoSize = true;
            this.lblDecreaseLFactorOnSlow.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDecreaseLFactorOnSlow.Location = new Point(6, 113);
            this.lblDecreaseLFactorOnSlow.Name = "lblDecreaseLFactorOnSlow";
            this.lblDecreaseLFactorOnSlow.Size = new Size(178, 15);
            this.lblDecreaseLFactorOnSlow.TabIndex = 16;
            this.lblDecreaseLFactorOnSlow.Text = "Decrease LFactor on Slow Arrival";
            //
            // lblIncreaseLFactorFast
            //
            this.lblIncreaseLFactorFast.AutoSize = true;
            this.lblIncreaseLFactorFast.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIncreaseLFactorFast.Location = new Point(6, 82);
            this.lblIncreaseLFactorFast.Name = "lblIncreaseLFactorFast";
            this.lblIncreaseLFactorFast.Size = new Size(170, 15);
            this.lblIncreaseLFactorFast.TabIndex = 14;
            this.lblIncreaseLFactorFast.Text = "Increase LFactor on Fast Arrival";
            //
            // lblLFactorCloseThreshold
            //
            this.lblLFactorCloseThreshold.AutoSize = true;
            this.lblLFactorCloseThreshold.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLFactorCloseThreshold.Location = new Point(6, 51);
            this.lblLFactorCloseThreshold.Name = "lblLFactorCloseThreshold";
            this.lblLFactorCloseThreshold.Size = new Size(107, 15);
            this.lblLFactorCloseThreshold.TabIndex = 12;
            this.lblLFactorCloseThreshold.Text = "Close if LFactor <=";
            //
            // lblLFactorOpenThreshold
            //
            this.lblLFactorOpenThreshold.AutoSize = true;
            this.lblLFactorOpenThreshold.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLFactorOpenThreshold.Location = new Point(6, 20);
            this.lblLFactorOpenThreshold.Name = "lblLFactorOpenThreshold";
            this.lblLFactorOpenThreshold.Size = new Size(107, 15);
            this.lblLFactorOpenThreshold.TabIndex = 6;
            this.lblLFactorOpenThreshold.Text = "Open if LFactor >=";
            //
            // casingPressureGroupBox
            //
            this.casingPressureGroupBox.Controls.Add(this.tbCPShutIn);
            this.casingPressureGroupBox.Controls.Add(this.lblShutInCP);
            this.casingPressureGroupBox.Controls.Add(this.cbCPCloseAfterflowOnly);
            this.casingPressureGroupBox.Controls.Add(this.label3);
            this.casingPressureGroupBox.Controls.Add(this.tbCPCloseIncreaseNone);
            this.casingPressureGroupBox.Controls.Add(this.tbCPCloseIncreaseSlow);
            this.casingPressureGroupBox.Controls.Add(this.tbCPCloseDecreaseFast);
            this.casingPressureGroupBox.Controls.Add(this.tbCPCloseThreshold);
            this.casingPressureGroupBox.Controls.Add(this.lblIncreaseCPLowOnNone);
            this.casingPressureGroupBox.Controls.Add(this.lblIncreaseCPLowOnSlow);
            this.casingPressureGroupBox.Controls.Add(this.lblDecreaseCPLowOnFast);
            this.casingPressureGroupBox.Controls.Add(this.lblCloseCPThreshold);
            this.casingPressureGroupBox.Controls.Add(this.tbCPOpenIncreaseNone);
            this.casingPressureGroupBox.Controls.Add(this.tbCPOpenIncreaseSlow);
            this.casingPressureGroupBox.Controls.Add(this.tbCPOpenDecreaseFast);
            this.casingPressureGroupBox.Controls.Add(this.tbCPOpenThreshold);
            this.casingPressureGroupBox.Controls.Add(this.lblIncreaseCPHighNone);
            this.casingPressureGroupBox.Controls.Add(this.lblIncreaseCPHighSlow);
            this.casingPressureGroupBox.Controls.Add(this.lblDecreaseHighCPOnFast);
            this.casingPressureGroupBox.Controls.Add(this.lblOpenCPThreshold);
            this.casingPressureGroupBox.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.casingPressureGroupBox.Location = new Point(288, 7);
            this.casingPressureGroupBox.Name = "casingPressureGroupBox";
            this.casingPressureGroupBox.Size = new Size(276, 329);
            this.casingPressureGroupBox.TabIndex = 10;
            this.casingPressureGroupBox.TabStop = false;
            this.casingPressureGroupBox.Text = "Casing Pressure";
            //
            // tbCPShutIn
            //
            this.tbCPShutIn.Location = new Point(195, 294);
            this.tbCPShutIn.Name = "tbCPShutIn";
            this.tbCPShutIn.Size = new Size(75, 25);
            this.tbCPShutIn.TabIndex = 40;
            this.tbCPShutIn.TextChanged += this.tbCPShutIn_TextChanged;
            //
            // lblShutInCP
            //
            this.lblShutInCP.AutoSize = true;
            this.lblShutInCP.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShutInCP.Location = new Point(6, 299);
            this.lblShutInCP.Name = "lblShutInCP";
            this.lblShutInCP.Size = new Size(91, 15);
            this.lblShutInCP.TabIndex = 38;
            this.lblShutInCP.Text = "Shut In if CP >=";
            //
            // cbCPCloseAfterflowOnly
            //
            this.cbCPCloseAfterflowOnly.AutoSize = true;
            this.cbCPCloseAfterflowOnly.Location = new Point(195, 172);
            this.cbCPCloseAfterflowOnly.Name = "cbCPCloseAfterflowOnly";
            this.cbCPCloseAfterflowOnly.Size = new Size(15, 14);
            this.cbCPCloseAfterflowOnly.TabIndex = 36;
            this.cbCPCloseAfterflowOnly.UseVisualStyleBackColor = true;
            this.cbCPCloseAfterflowOnly.CheckedChanged += this.cbCPCloseAfterflowOnly_CheckedChanged;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(6, 175);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 15);
            this.label3.TabIndex = 35;
            this.label3.Text = "Afterflow Only";
            //
            // tbCPCloseIncreaseNone
            //
            this.tbCPCloseIncreaseNone.Location = new Point(195, 263);
            this.tbCPCloseIncreaseNone.Name = "tbCPCloseIncreaseNone";
            this.tbCPCloseIncreaseNone.Size = new Size(75, 25);
            this.tbCPCloseIncreaseNone.TabIndex = 34;
            this.tbCPCloseIncreaseNone.TextChanged += this.tbCPCloseIncreaseNone_TextChanged;
            //
            // tbCPCloseIncreaseSlow
            //
            this.tbCPCloseIncreaseSlow.Location = new Point(195, 232);
            this.tbCPCloseIncreaseSlow.Name = "tbCPCloseIncreaseSlow";
            this.tbCPCloseIncreaseSlow.Size = new Size(75, 25);
            this.tbCPCloseIncreaseSlow.TabIndex = 33;
            this.tbCPCloseIncreaseSlow.TextChanged += this.tbCPCloseIncreaseSlow_TextChanged;
            //
            // tbCPCloseDecreaseFast
            //
            this.tbCPCloseDecreaseFast.Location = new Point(195, 201);
            this.tbCPCloseDecreaseFast.Name = "tbCPCloseDecreaseFast";
            this.tbCPCloseDecreaseFast.Size = new Size(75, 25);
            this.tbCPCloseDecreaseFast.TabIndex = 32;
            this.tbCPCloseDecreaseFast.TextChanged += this.tbCPCloseDecreaseFast_TextChanged;
            //
            // tbCPCloseThreshold
            //
            this.tbCPCloseThreshold.Location = new Point(195, 139);
            this.tbCPCloseThreshold.Name = "tbCPCloseThreshold";
            this.tbCPCloseThreshold.Size = new Size(75, 25);
            this.tbCPCloseThreshold.TabIndex = 29;
            this.tbCPCloseThreshold.TextChanged += this.tbCPCloseThreshold_TextChanged;
            //
            // lblIncreaseCPLowOnNone
            //
            this.lblIncreaseCPLowOnNone.AutoSize = true;
            this.lblIncreaseCPLowOnNone.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIncreaseCPLowOnNone.Location = new Point(6, 268);
            this.lblIncreaseCPLowOnNone.Name = "lblIncreaseCPLowOnNone";
            this.lblIncreaseCPLowOnNone.Size = new Size(168, 15);
            this.lblIncreaseCPLowOnNone.TabIndex = 28;
            this.lblIncreaseCPLowOnNone.Text = "Increase Low CP On No Arrival";
            //
            // lblIncreaseCPLowOnSlow
            //
            this.lblIncreaseCPLowOnSlow.AutoSize = true;
            this.lblIncreaseCPLowOnSlow.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIncreaseCPLowOnSlow.Location = new Point(6, 237);
            this.lblIncreaseCPLowOnSlow.Name = "lblIncreaseCPLowOnSlow";
            this.lblIncreaseCPLowOnSlow.Size = new Size(175, 15);
            this.lblIncreaseCPLowOnSlow.TabIndex = 27;
            this.lblIncreaseCPLowOnSlow.Text = "Increase Low CP on Slow Arrival";
            //
            // lblDecreaseCPLowOnFast
            //
            this.lblDecreaseCPLowOnFast.AutoSize = true;
            this.lblDecreaseCPLowOnFast.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDecreaseCPLowOnFast.Location = new Point(6, 206);
            this.lblDecreaseCPLowOnFast.Name = "lblDecreaseCPLowOnFast";
            this.lblDecreaseCPLowOnFast.Size = new Size(175, 15);
            this.lblDecreaseCPLowOnFast.TabIndex = 26;
            this.lblDecreaseCPLowOnFast.Text = "Decrease Low CP on Fast Arrival";
            //
            // lblCloseCPThreshold
            //
            this.lblCloseCPThreshold.AutoSize = true;
            this.lblCloseCPThreshold.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseCPThreshold.Location = new Point(6, 144);
            this.lblCloseCPThreshold.Name = "lblCloseCPThreshold";
            this.lblCloseCPThreshold.Size = new Size(83, 15);
            this.lblCloseCPThreshold.TabIndex = 23;
            this.lblCloseCPThreshold.Text = "Close if CP <=";
            //
            // tbCPOpenIncreaseNone
            //
            this.tbCPOpenIncreaseNone.Location = new Point(195, 108);
            this.tbCPOpenIncreaseNone.Name = "tbCPOpenIncreaseNone";
            this.tbCPOpenIncreaseNone.Size = new Size(75, 25);
            this.tbCPOpenIncreaseNone.TabIndex = 22;
            this.tbCPOpenIncreaseNone.TextChanged += this.tbCPOpenIncreaseNone_TextChanged;
            //
            // tbCPOpenIncreaseSlow
            //
            this.tbCPOpenIncreaseSlow.Location = new Point(195, 77);
            this.tbCPOpenIncreaseSlow.Name = "tbCPOpenIncreaseSlow";
            this.tbCPOpenIncreaseSlow.Size = new Size(75, 25);
            this.tbCPOpenIncreaseSlow.TabIndex = 21;
            this.tbCPOpenIncreaseSlow.TextChanged += this.tbCPOpenIncreaseSlow_TextChanged;
            //
            // tbCPOpenDecreaseFast
            //
            this.tbCPOpenDecreaseFast.Location = new Point(195, 46);
            this.tbCPOpenDecreaseFast.Name = "tbCPOpenDecreaseFast";
            this.tbCPOpenDecreaseFast.Size = new Size(75, 25);
            this.tbCPOpenDecreaseFast.TabIndex = 20;
            this.tbCPOpenDecreaseFast.TextChanged += this.tbCPOpenDecreaseFast_TextChanged;
            //
            // tbCPOpenThreshold
            //
            this.tbCPOpenThreshold.Location = new Point(195, 15);
            this.tbCPOpenThreshold.Name = "tbCPOpenThreshold";
            this.tbCPOpenThreshold.Size = new Size(75, 25);
            this.tbCPOpenThreshold.TabIndex = 17;
            this.tbCPOpenThreshold.TextChanged += this.tbCPOpenThreshold_TextChanged;
            //
            // lblIncreaseCPHighNone
            //
            this.lblIncreaseCPHighNone.AutoSize = true;
            this.lblIncreaseCPHighNone.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIncreaseCPHighNone.Location = new Point(6, 113);
            this.lblIncreaseCPHighNone.Name = "lblIncreaseCPHighNone";
            this.lblIncreaseCPHighNone.Size = new Size(170, 15);
            this.lblIncreaseCPHighNone.TabIndex = 16;
            this.lblIncreaseCPHighNone.Text = "Increase High CP on No Arrival";
            //
            // lblIncreaseCPHighSlow
            //
            this.lblIncreaseCPHighSlow.AutoSize = true;
            this.lblIncreaseCPHighSlow.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIncreaseCPHighSlow.Location = new Point(6, 82);
            this.lblIncreaseCPHighSlow.Name = "lblIncreaseCPHighSlow";
            this.lblIncreaseCPHighSlow.Size = new Size(181, 15);
            this.lblIncreaseCPHighSlow.TabIndex = 14;
            this.lblIncreaseCPHighSlow.Text = "Increase High CP On Slow Arrival";
            //
            // lblDecreaseHighCPOnFast
            //
            this.lblDecreaseHighCPOnFast.AutoSize = true;
            this.lblDecreaseHighCPOnFast.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDecreaseHighCPOnFast.Location = new Point(6, 51);
            this.lblDecreaseHighCPOnFast.Name = "lblDecreaseHighCPOnFast";
            this.lblDecreaseHighCPOnFast.Size = new Size(179, 15);
            this.lblDecreaseHighCPOnFast.TabIndex = 12;
            this.lblDecreaseHighCPOnFast.Text = "Decrease High CP on Fast Arrival";
            //
            // lblOpenCPThreshold
            //
            this.lblOpenCPThreshold.AutoSize = true;
            this.lblOpenCPThreshold.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenCPThreshold.Location = new Point(6, 20);
            this.lblOpenCPThreshold.Name = "lblOpenCPThreshold";
            this.lblOpenCPThreshold.Size = new Size(83, 15);
            this.lblOpenCPThreshold.TabIndex = 6;
            this.lblOpenCPThreshold.Text = "Open if CP >=";
            //
            // btnRefreshWellPressure
            //
            this.btnRefreshWellPressure.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRefreshWellPressure.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.btnRefreshWellPressure.Location = new Point(664, 479);
            this.btnRefreshWellPressure.Name = "btnRefreshWellPressure";
            this.btnRefreshWellPressure.Size = new Size(91, 23);
            this.btnRefreshWellPressure.TabIndex = 8;
            this.btnRefreshWellPressure.Text = "Refresh";
            this.btnRefreshWellPressure.UseVisualStyleBackColor = true;
            this.btnRefreshWellPressure.Click += this.btnRefreshWellPressure_Click;
            //
            // btnApplyWellPressure
            //
            this.btnApplyWellPressure.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnApplyWellPressure.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.btnApplyWellPressure.Location = new Point(761, 479);
            this.btnApplyWellPressure.Name = "btnApplyWellPressure";
            this.btnApplyWellPressure.Size = new Size(91, 23);
            this.btnApplyWellPressure.TabIndex = 9;
            this.btnApplyWellPressure.Text = "Apply";
            this.btnApplyWellPressure.UseVisualStyleBackColor = true;
            this.btnApplyWellPressure.Click += this.btnApplyWellPressure_Click;
            //
            // tubingPressureGroupBox
            //
            this.tubingPressureGroupBox.Controls.Add(this.tbTPShutInHighBound);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPShutInLowBound);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPShutInHighBound);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPShutInLowThreshold);
            this.tubingPressureGroupBox.Controls.Add(this.cbTPCloseAfterflowOnly);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPCloseAfterflowOnly);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPCloseIncreaseNone);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPCloseIncreaseSlow);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPCloseDecreaseFast);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPCloseOverrideMax);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPCloseOverrideMin);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPCloseThreshold);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPIncreaseLowTPOnNone);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPIncreaseLowTPOnSlow);
            this.tubingPressureGroupBox.Controls.Add(this.lblDecreaseLowTPOnFast);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPCloseOverrideMax);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPCloseOverrideMin);
            this.tubingPressureGroupBox.Controls.Add(this.lblCloseTPThreshold);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPOpenIncreaseNone);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPOpenIncreaseSlow);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPOpenDecreaseFast);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPOpenOverrideMax);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPOpenOverrideMin);
            this.tubingPressureGroupBox.Controls.Add(this.tbTPOpenThreshold);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPIncreaseHighTPOnNone);
            this.tubingPressureGroupBox.Controls.Add(this.lblIncreaseHighTPOnSlow);
            this.tubingPressureGroupBox.Controls.Add(this.lblDecreaseHighTPOnFast);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPOpenOverrideMax);
            this.tubingPressureGroupBox.Controls.Add(this.lblTPOpenOverrideMin);
            this.tubingPressureGroupBox.Controls.Add(this.lblOpenTPThreshold);
            this.tubingPressureGroupBox.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tubingPressureGroupBox.Location = new Point(6, 7);
            this.tubingPressureGroupBox.Name = "tubingPressureGroupBox";
            this.tubingPressureGroupBox.Size = new Size(276, 479);
            this.tubingPressureGroupBox.TabIndex = 7;
            this.tubingPressureGroupBox.TabStop = false;
            this.tubingPressureGroupBox.Text = "Tubing Pressure";
            //
            // tbTPShutInHighBound
            //
            this.tbTPShutInHighBound.Location = new Point(195, 449);
            this.tbTPShutInHighBound.Name = "tbTPShutInHighBound";
            this.tbTPShutInHighBound.Size = new Size(75, 25);
            this.tbTPShutInHighBound.TabIndex = 40;
            this.tbTPShutInHighBound.TextChanged += this.tbTPShutInHighBound_TextChanged;
            //
            // tbTPShutInLowBound
            //
            this.tbTPShutInLowBound.Location = new Point(195, 418);
            this.tbTPShutInLowBound.Name = "tbTPShutInLowBound";
            this.tbTPShutInLowBound.Size = new Size(75, 25);
            this.tbTPShutInLowBound.TabIndex = 39;
            this.tbTPShutInLowBound.TextChanged += this.tbTPShutInLowBound_TextChanged;
            //
            // lblTPShutInHighBound
            //
            this.lblTPShutInHighBound.AutoSize = true;
            this.lblTPShutInHighBound.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPShutInHighBound.Location = new Point(6, 454);
            this.lblTPShutInHighBound.Name = "lblTPShutInHighBound";
            this.lblTPShutInHighBound.Size = new Size(90, 15);
            this.lblTPShutInHighBound.TabIndex = 38;
            this.lblTPShutInHighBound.Text = "Shut In if TP >=";
            //
            // lblTPShutInLowThreshold
            //
            this.lblTPShutInLowThreshold.AutoSize = true;
            this.lblTPShutInLowThreshold.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPShutInLowThreshold.Location = new Point(6, 423);
            this.lblTPShutInLowThreshold.Name = "lblTPShutInLowThreshold";
            this.lblTPShutInLowThreshold.Size = new Size(90, 15);
            this.lblTPShutInLowThreshold.TabIndex = 37;
            this.lblTPShutInLowThreshold.Text = "Shut In if TP <=";
            //
            // cbTPCloseAfterflowOnly
            //
            this.cbTPCloseAfterflowOnly.AutoSize = true;
            this.cbTPCloseAfterflowOnly.Location = new Point(195, 234);
            this.cbTPCloseAfterflowOnly.Name = "cbTPCloseAfterflowOnly";
            this.cbTPCloseAfterflowOnly.Size = new Size(15, 14);
            this.cbTPCloseAfterflowOnly.TabIndex = 36;
            this.cbTPCloseAfterflowOnly.UseVisualStyleBackColor = true;
            this.cbTPCloseAfterflowOnly.CheckedChanged += this.cbTPCloseAfterflowOnly_CheckedChanged;
            //
            // lblTPCloseAfterflowOnly
            //
            this.lblTPCloseAfterflowOnly.AutoSize = true;
            this.lblTPCloseAfterflowOnly.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPCloseAfterflowOnly.Location = new Point(6, 237);
            this.lblTPCloseAfterflowOnly.Name = "lblTPCloseAfterflowOnly";
            this.lblTPCloseAfterflowOnly.Size = new Size(84, 15);
            this.lblTPCloseAfterflowOnly.TabIndex = 35;
            this.lblTPCloseAfterflowOnly.Text = "Afterflow Only";
            //
            // tbTPCloseIncreaseNone
            //
            this.tbTPCloseIncreaseNone.Location = new Point(195, 387);
            this.tbTPCloseIncreaseNone.Name = "tbTPCloseIncreaseNone";
            this.tbTPCloseIncreaseNone.Size = new Size(75, 25);
            this.tbTPCloseIncreaseNone.TabIndex = 34;
            this.tbTPCloseIncreaseNone.TextChanged += this.tbTPCloseIncreaseNone_TextChanged;
            //
            // tbTPCloseIncreaseSlow
            //
            this.tbTPCloseIncreaseSlow.Location = new Point(195, 356);
            this.tbTPCloseIncreaseSlow.Name = "tbTPCloseIncreaseSlow";
            this.tbTPCloseIncreaseSlow.Size = new Size(75, 25);
            this.tbTPCloseIncreaseSlow.TabIndex = 33;
            this.tbTPCloseIncreaseSlow.TextChanged += this.tbTPCloseIncreaseSlow_TextChanged;
            //
            // tbTPCloseDecreaseFast
            //
            this.tbTPCloseDecreaseFast.Location = new Point(195, 325);
            this.tbTPCloseDecreaseFast.Name = "tbTPCloseDecreaseFast";
            this.tbTPCloseDecreaseFast.Size = new Size(75, 25);
            this.tbTPCloseDecreaseFast.TabIndex = 32;
            this.tbTPCloseDecreaseFast.TextChanged += this.tbTPCloseDecreaseFast_TextChanged;
            //
            // tbTPCloseOverrideMax
            //
            this.tbTPCloseOverrideMax.Location = new Point(195, 294);
            this.tbTPCloseOverrideMax.Name = "tbTPCloseOverrideMax";
            this.tbTPCloseOverrideMax.Size = new Size(75, 25);
            this.tbTPCloseOverrideMax.TabIndex = 31;
            this.tbTPCloseOverrideMax.TextChanged += this.tbTPCloseOverrideMax_TextChanged;
            //
            // tbTPCloseOverrideMin
            //
            this.tbTPCloseOverrideMin.Location = new Point(195, 263);
            this.tbTPCloseOverrideMin.Name = "tbTPCloseOverrideMin";
            this.tbTPCloseOverrideMin.Size = new Size(75, 25);
            this.tbTPCloseOverrideMin.TabIndex = 30;
            this.tbTPCloseOverrideMin.TextChanged += this.tbTPCloseOverrideMin_TextChanged;
            //
            // tbTPCloseThreshold
            //
            this.tbTPCloseThreshold.Location = new Point(195, 201);
            this.tbTPCloseThreshold.Name = "tbTPCloseThreshold";
            this.tbTPCloseThreshold.Size = new Size(75, 25);
            this.tbTPCloseThreshold.TabIndex = 29;
            this.tbTPCloseThreshold.TextChanged += this.tbTPCloseThreshold_TextChanged;
            //
            // lblTPIncreaseLowTPOnNone
            //
            this.lblTPIncreaseLowTPOnNone.AutoSize = true;
            this.lblTPIncreaseLowTPOnNone.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPIncreaseLowTPOnNone.Location = new Point(6, 392);
            this.lblTPIncreaseLowTPOnNone.Name = "lblTPIncreaseLowTPOnNone";
            this.lblTPIncreaseLowTPOnNone.Size = new Size(167, 15);
            this.lblTPIncreaseLowTPOnNone.TabIndex = 28;
            this.lblTPIncreaseLowTPOnNone.Text = "Increase Low TP On No Arrival";
            //
            // lblTPIncreaseLowTPOnSlow
            //
            this.lblTPIncreaseLowTPOnSlow.AutoSize = true;
            this.lblTPIncreaseLowTPOnSlow.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPIncreaseLowTPOnSlow.Location = new Point(6, 361);
            this.lblTPIncreaseLowTPOnSlow.Name = "lblTPIncreaseLowTPOnSlow";
            this.lblTPIncreaseLowTPOnSlow.Size = new Size(174, 15);
            this.lblTPIncreaseLowTPOnSlow.TabIndex = 27;
            this.lblTPIncreaseLowTPOnSlow.Text = "Increase Low TP on Slow Arrival";
            //
            // lblDecreaseLowTPOnFast
            //
            this.lblDecreaseLowTPOnFast.AutoSize = true;
            this.lblDecreaseLowTPOnFast.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDecreaseLowTPOnFast.Location = new Point(6, 330);
            this.lblDecreaseLowTPOnFast.Name = "lblDecreaseLowTPOnFast";
            this.lblDecreaseLowTPOnFast.Size = new Size(174, 15);
            this.lblDecreaseLowTPOnFast.TabIndex = 26;
            this.lblDecreaseLowTPOnFast.Text = "Decrease Low TP on Fast Arrival";
            //
            // lblTPCloseOverrideMax
            //
            this.lblTPCloseOverrideMax.AutoSize = true;
            this.lblTPCloseOverrideMax.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPCloseOverrideMax.Location = new Point(6, 299);
            this.lblTPCloseOverrideMax.Name = "lblTPCloseOverrideMax";
            this.lblTPCloseOverrideMax.Size = new Size(109, 15);
            this.lblTPCloseOverrideMax.TabIndex = 25;
            this.lblTPCloseOverrideMax.Text = "Close Override Max";
            //
            // lblTPCloseOverrideMin
            //
            this.lblTPCloseOverrideMin.AutoSize = true;
            this.lblTPCloseOverrideMin.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPCloseOverrideMin.Location = new Point(6, 268);
            this.lblTPCloseOverrideMin.Name = "lblTPCloseOverrideMin";
            this.lblTPCloseOverrideMin.Size = new Size(108, 15);
            this.lblTPCloseOverrideMin.TabIndex = 24;
            this.lblTPCloseOverrideMin.Text = "Close Override Min";
            //
            // lblCloseTPThreshold
            //
            this.lblCloseTPThreshold.AutoSize = true;
            this.lblCloseTPThreshold.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseTPThreshold.Location = new Point(6, 206);
            this.lblCloseTPThreshold.Name = "lblCloseTPThreshold";
            this.lblCloseTPThreshold.Size = new Size(82, 15);
            this.lblCloseTPThreshold.TabIndex = 23;
            this.lblCloseTPThreshold.Text = "Close if TP <=";
            //
            // tbTPOpenIncreaseNone
            //
            this.tbTPOpenIncreaseNone.Location = new Point(195, 170);
            this.tbTPOpenIncreaseNone.Name = "tbTPOpenIncreaseNone";
            this.tbTPOpenIncreaseNone.Size = new Size(75, 25);
            this.tbTPOpenIncreaseNone.TabIndex = 22;
            this.tbTPOpenIncreaseNone.TextChanged += this.tbTPOpenIncreaseNone_TextChanged;
            //
            // tbTPOpenIncreaseSlow
            //
            this.tbTPOpenIncreaseSlow.Location = new Point(195, 139);
            this.tbTPOpenIncreaseSlow.Name = "tbTPOpenIncreaseSlow";
            this.tbTPOpenIncreaseSlow.Size = new Size(75, 25);
            this.tbTPOpenIncreaseSlow.TabIndex = 21;
            this.tbTPOpenIncreaseSlow.TextChanged += this.tbTPOpenIncreaseSlow_TextChanged;
            //
            // tbTPOpenDecreaseFast
            //
            this.tbTPOpenDecreaseFast.Location = new Point(195, 108);
            this.tbTPOpenDecreaseFast.Name = "tbTPOpenDecreaseFast";
            this.tbTPOpenDecreaseFast.Size = new Size(75, 25);
            this.tbTPOpenDecreaseFast.TabIndex = 20;
            this.tbTPOpenDecreaseFast.TextChanged += this.tbTPOpenDecreaseFast_TextChanged;
            //
            // tbTPOpenOverrideMax
            //
            this.tbTPOpenOverrideMax.Location = new Point(195, 77);
            this.tbTPOpenOverrideMax.Name = "tbTPOpenOverrideMax";
            this.tbTPOpenOverrideMax.Size = new Size(75, 25);
            this.tbTPOpenOverrideMax.TabIndex = 19;
            this.tbTPOpenOverrideMax.TextChanged += this.tbTPOpenOverrideMax_TextChanged;
            //
            // tbTPOpenOverrideMin
            //
            this.tbTPOpenOverrideMin.Location = new Point(195, 46);
            this.tbTPOpenOverrideMin.Name = "tbTPOpenOverrideMin";
            this.tbTPOpenOverrideMin.Size = new Size(75, 25);
            this.tbTPOpenOverrideMin.TabIndex = 18;
            this.tbTPOpenOverrideMin.TextChanged += this.tbTPOpenOverrideMin_TextChanged;
            //
            // tbTPOpenThreshold
            //
            this.tbTPOpenThreshold.Location = new Point(195, 15);
            this.tbTPOpenThreshold.Name = "tbTPOpenThreshold";
            this.tbTPOpenThreshold.Size = new Size(75, 25);
            this.tbTPOpenThreshold.TabIndex = 17;
            this.tbTPOpenThreshold.TextChanged += this.tbTPOpenThreshold_TextChanged;
            //
            // lblTPIncreaseHighTPOnNone
            //
            this.lblTPIncreaseHighTPOnNone.AutoSize = true;
            this.lblTPIncreaseHighTPOnNone.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPIncreaseHighTPOnNone.Location = new Point(6, 175);
            this.lblTPIncreaseHighTPOnNone.Name = "lblTPIncreaseHighTPOnNone";
            this.lblTPIncreaseHighTPOnNone.Size = new Size(169, 15);
            this.lblTPIncreaseHighTPOnNone.TabIndex = 16;
            this.lblTPIncreaseHighTPOnNone.Text = "Increase High TP on No Arrival";
            //
            // lblIncreaseHighTPOnSlow
            //
            this.lblIncreaseHighTPOnSlow.AutoSize = true;
            this.lblIncreaseHighTPOnSlow.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIncreaseHighTPOnSlow.Location = new Point(6, 144);
            this.lblIncreaseHighTPOnSlow.Name = "lblIncreaseHighTPOnSlow";
            this.lblIncreaseHighTPOnSlow.Size = new Size(180, 15);
            this.lblIncreaseHighTPOnSlow.TabIndex = 14;
            this.lblIncreaseHighTPOnSlow.Text = "Increase High TP On Slow Arrival";
            //
            // lblDecreaseHighTPOnFast
            //
            this.lblDecreaseHighTPOnFast.AutoSize = true;
            this.lblDecreaseHighTPOnFast.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDecreaseHighTPOnFast.Location = new Point(6, 113);
            this.lblDecreaseHighTPOnFast.Name = "lblDecreaseHighTPOnFast";
            this.lblDecreaseHighTPOnFast.Size = new Size(178, 15);
            this.lblDecreaseHighTPOnFast.TabIndex = 12;
            this.lblDecreaseHighTPOnFast.Text = "Decrease High TP on Fast Arrival";
            //
            // lblTPOpenOverrideMax
            //
            this.lblTPOpenOverrideMax.AutoSize = true;
            this.lblTPOpenOverrideMax.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPOpenOverrideMax.Location = new Point(6, 82);
            this.lblTPOpenOverrideMax.Name = "lblTPOpenOverrideMax";
            this.lblTPOpenOverrideMax.Size = new Size(109, 15);
            this.lblTPOpenOverrideMax.TabIndex = 10;
            this.lblTPOpenOverrideMax.Text = "Open Override Max";
            //
            // lblTPOpenOverrideMin
            //
            this.lblTPOpenOverrideMin.AutoSize = true;
            this.lblTPOpenOverrideMin.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTPOpenOverrideMin.Location = new Point(6, 51);
            this.lblTPOpenOverrideMin.Name = "lblTPOpenOverrideMin";
            this.lblTPOpenOverrideMin.Size = new Size(108, 15);
            this.lblTPOpenOverrideMin.TabIndex = 8;
            this.lblTPOpenOverrideMin.Text = "Open Override Min";
            //
            // lblOpenTPThreshold
            //
            this.lblOpenTPThreshold.AutoSize = true;
            this.lblOpenTPThreshold.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenTPThreshold.Location = new Point(6, 20);
            this.lblOpenTPThreshold.Name = "lblOpenTPThreshold";
            this.lblOpenTPThreshold.Size = new Size(82, 15);
            this.lblOpenTPThreshold.TabIndex = 6;
            this.lblOpenTPThreshold.Text = "Open if TP >=";
            //
            // statsPage
            //
            this.statsPage.Controls.Add(this.runsGroupBox);
            this.statsPage.Controls.Add(this.overrideHistoryGroupBox);
            this.statsPage.Controls.Add(this.tubingStateGroupBox);
            this.statsPage.Controls.Add(this.btnRefreshStats);
            this.statsPage.Controls.Add(this.arrivalCountsGroupBox);
            this.statsPage.Location = new Point(4, 24);
            this.statsPage.Name = "statsPage";
            this.statsPage.Size = new Size(858, 508);
            this.statsPage.TabIndex = 2;
            this.statsPage.Text = "Stats";
            this.statsPage.UseVisualStyleBackColor = true;
            //
            // runsGroupBox
            //
            this.runsGroupBox.Controls.Add(this.btnClearRuns);
            this.runsGroupBox.Controls.Add(this.averageRun);
            this.runsGroupBox.Controls.Add(this.lblAverageRun);
            this.runsGroupBox.Controls.Add(this.runsListView);
            this.runsGroupBox.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.runsGroupBox.Location = new Point(250, 6);
            this.runsGroupBox.Name = "runsGroupBox";
            this.runsGroupBox.Size = new Size(300, 469);
            this.runsGroupBox.TabIndex = 13;
            this.runsGroupBox.TabStop = false;
            this.runsGroupBox.Text = "Runs";
            //
            // btnClearRuns
            //
            this.btnClearRuns.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.btnClearRuns.Location = new Point(203, 440);
            this.btnClearRuns.Name = "btnClearRuns";
            this.btnClearRuns.Size = new Size(91, 23);
            this.btnClearRuns.TabIndex = 16;
            this.btnClearRuns.Text = "Clear";
            this.btnClearRuns.UseVisualStyleBackColor = true;
            this.btnClearRuns.Click += this.btnClearRuns_Click;
            //
            // averageRun
            //
            this.averageRun.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.averageRun.Location = new Point(194, 20);
            this.averageRun.Name = "averageRun";
            this.averageRun.Size = new Size(100, 15);
            this.averageRun.TabIndex = 11;
            this.averageRun.Text = "Unknown";
            this.averageRun.TextAlign = ContentAlignment.TopRight;
            //
            // lblAverageRun
            //
            this.lblAverageRun.AutoSize = true;
            this.lblAverageRun.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAverageRun.Location = new Point(6, 20);
            this.lblAverageRun.Name = "lblAverageRun";
            this.lblAverageRun.Size = new Size(74, 15);
            this.lblAverageRun.TabIndex = 10;
            this.lblAverageRun.Text = "Average Run";
            //
            // runsListView
            //
            this.runsListView.BorderStyle = BorderStyle.FixedSingle;
            this.runsListView.Columns.AddRange(new ColumnHeader[] { this.runTimeRunsHeader, this.runDateRunsHeader });
            this.runsListView.GridLines = true;
            this.runsListView.HideSelection = false;
            this.runsListView.Location = new Point(6, 44);
            this.runsListView.Name = "runsListView";
            this.runsListView.Size = new Size(288, 389);
            this.runsListView.TabIndex = 0;
            this.runsListView.UseCompatibleStateImageBehavior = false;
            this.runsListView.View = View.Details;
            //
            // runTimeRunsHeader
            //
            this.runTimeRunsHeader.Text = "Run Time";
            this.runTimeRunsHeader.Width = 124;
            //
            // runDateRunsHeader
            //
            this.runDateRunsHeader.Text = "Date and Time (UTC)";
            this.runDateRunsHeader.Width = 164;
            //
            // overrideHistoryGroupBox
            //
            this.overrideHistoryGroupBox.Controls.Add(this.btnClearOverrideHistory);
            this.overrideHistoryGroupBox.Controls.Add(this.overrideListView);
            this.overrideHistoryGroupBox.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.overrideHistoryGroupBox.Location = new Point(556, 6);
            this.overrideHistoryGroupBox.Name = "overrideHistoryGroupBox";
            this.overrideHistoryGroupBox.Size = new Size(300, 469);
            this.overrideHistoryGroupBox.TabIndex = 12;
            this.overrideHistoryGroupBox.TabStop = false;
            this.overrideHistoryGroupBox.Text = "Override History";
            //
            // btnClearOverrideHistory
            //
            this.btnClearOverrideHistory.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.btnClearOverrideHistory.Location = new Point(203, 440);
            this.btnClearOverrideHistory.Name = "btnClearOverrideHistory";
            this.btnClearOverrideHistory.Size = new Size(91, 23);
            this.btnClearOverrideHistory.TabIndex = 17;
            this.btnClearOverrideHistory.Text = "Clear";
            this.btnClearOverrideHistory.UseVisualStyleBackColor = true;
            this.btnClearOverrideHistory.Click += this.btnClearOverrideHistory_Click;
            //
            // overrideListView
            //
            this.overrideListView.BorderStyle = BorderStyle.FixedSingle;
            this.overrideListView.Columns.AddRange(new ColumnHeader[] { this.overrideOverrideHeader, this.dateOverrideHeader });
            this.overrideListView.GridLines = true;
            this.overrideListView.HideSelection = false;
            this.overrideListView.Location = new Point(6, 24);
            this.overrideListView.Name = "overrideListView";
            this.overrideListView.Size = new Size(288, 410);
            this.overrideListView.TabIndex = 0;
            this.overrideListView.UseCompatibleStateImageBehavior = false;
            this.overrideListView.View = View.Details;
            //
            // overrideOverrideHeader
            //
            this.overrideOverrideHeader.Text = "Override";
            this.overrideOverrideHeader.Width = 144;
            //
            // dateOverrideHeader
            //
            this.dateOverrideHeader.Text = "Date Triggered (UTC)";
            this.dateOverrideHeader.Width = 144;
            //
            // tubingStateGroupBox
            //
            this.tubingStateGroupBox.Controls.Add(this.btnClearTubing);
            this.tubingStateGroupBox.Controls.Add(this.tubingClosedTime);
            this.tubingStateGroupBox.Controls.Add(this.lblTotalTubingClosed);
            this.tubingStateGroupBox.Controls.Add(this.tubingOpenTime);
            this.tubingStateGroupBox.Controls.Add(this.lblTotalOpenTime);
            this.tubingStateGroupBox.Controls.Add(this.tubingCyclesLast);
            this.tubingStateGroupBox.Controls.Add(this.lblTubingCyclesLastPeriod);
            this.tubingStateGroupBox.Controls.Add(this.tubingCyclesThis);
            this.tubingStateGroupBox.Controls.Add(this.tubingTotalCycles);
            this.tubingStateGroupBox.Controls.Add(this.lblTubingCyclesThisPeriod);
            this.tubingStateGroupBox.Controls.Add(this.lblTotalTubingCycles);
            this.tubingStateGroupBox.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tubingStateGroupBox.Location = new Point(3, 158);
            this.tubingStateGroupBox.Name = "tubingStateGroupBox";
            this.tubingStateGroupBox.Size = new Size(241, 145);
            this.tubingStateGroupBox.TabIndex = 10;
            this.tubingStateGroupBox.TabStop = false;
            this.tubingStateGroupBox.Text = "Tubing";
            //
            // btnClearTubing
            //
            this.btnClearTubing.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.btnClearTubing.Location = new Point(144, 116);
            this.btnClearTubing.Name = "btnClearTubing";
            this.btnClearTubing.Size = new Size(91, 23);
            this.btnClearTubing.TabIndex = 15;
            this.btnClearTubing.Text = "Clear";
            this.btnClearTubing.UseVisualStyleBackColor = true;
            this.btnClearTubing.Click += this.btnClearTubing_Click;
            //
            // tubingClosedTime
            //
            this.tubingClosedTime.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tubingClosedTime.Location = new Point(138, 100);
            this.tubingClosedTime.Name = "tubingClosedTime";
            this.tubingClosedTime.Size = new Size(97, 15);
            this.tubingClosedTime.TabIndex = 17;
            this.tubingClosedTime.Text = "Unknown";
            this.tubingClosedTime.TextAlign = ContentAlignment.TopRight;
            //
            // lblTotalTubingClosed
            //
            this.lblTotalTubingClosed.AutoSize = true;
            this.lblTotalTubingClosed.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTubingClosed.Location = new Point(7, 100);
            this.lblTotalTubingClosed.Name = "lblTotalTubingClosed";
            this.lblTotalTubingClosed.Size = new Size(73, 15);
            this.lblTotalTubingClosed.TabIndex = 16;
            this.lblTotalTubingClosed.Text = "Closed Time";
            //
            // tubingOpenTime
            //
            this.tubingOpenTime.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tubingOpenTime.Location = new Point(138, 80);
            this.tubingOpenTime.Name = "tubingOpenTime";
            this.tubingOpenTime.Size = new Size(97, 15);
            this.tubingOpenTime.TabIndex = 15;
            this.tubingOpenTime.Text = "Unknown";
            this.tubingOpenTime.TextAlign = ContentAlignment.TopRight;
            //
            // lblTotalOpenTime
            //
            this.lblTotalOpenTime.AutoSize = true;
            this.lblTotalOpenTime.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalOpenTime.Location = new Point(7, 80);
            this.lblTotalOpenTime.Name = "lblTotalOpenTime";
            this.lblTotalOpenTime.Size = new Size(66, 15);
            this.lblTotalOpenTime.TabIndex = 14;
            this.lblTotalOpenTime.Text = "Open Time";
            //
            // tubingCyclesLast
            //
            this.tubingCyclesLast.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tubingCyclesLast.Location = new Point(141, 60);
            this.tubingCyclesLast.Name = "tubingCyclesLast";
            this.tubingCyclesLast.Size = new Size(94, 15);
            this.tubingCyclesLast.TabIndex = 13;
            this.tubingCyclesLast.Text = "Unknown";
            this.tubingCyclesLast.TextAlign = ContentAlignment.TopRight;
            //
            // lblTubingCyclesLastPeriod
            //
            this.lblTubingCyclesLastPeriod.AutoSize = true;
            this.lblTubingCyclesLastPeriod.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingCyclesLastPeriod.Location = new Point(6, 60);
            this.lblTubingCyclesLastPeriod.Name = "lblTubingCyclesLastPeriod";
            this.lblTubingCyclesLastPeriod.Size = new Size(102, 15);
            this.lblTubingCyclesLastPeriod.TabIndex = 12;
            this.lblTubingCyclesLastPeriod.Text = "Cycles Last Period";
            //
            // tubingCyclesThis
            //
            this.tubingCyclesThis.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tubingCyclesThis.Location = new Point(138, 40);
            this.tubingCyclesThis.Name = "tubingCyclesThis";
            this.tubingCyclesThis.Size = new Size(97, 15);
            this.tubingCyclesThis.TabIndex = 11;
            this.tubingCyclesThis.Text = "Unknown";
            this.tubingCyclesThis.TextAlign = ContentAlignment.TopRight;
            //
            // tubingTotalCycles
            //
            this.tubingTotalCycles.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tubingTotalCycles.Location = new Point(135, 20);
            this.tubingTotalCycles.Name = "tubingTotalCycles";
            this.tubingTotalCycles.Size = new Size(100, 15);
            this.tubingTotalCycles.TabIndex = 9;
            this.tubingTotalCycles.Text = "Unknown";
            this.tubingTotalCycles.TextAlign = ContentAlignment.TopRight;
            //
            // lblTubingCyclesThisPeriod
            //
            this.lblTubingCyclesThisPeriod.AutoSize = true;
            this.lblTubingCyclesThisPeriod.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTubingCyclesThisPeriod.Location = new Point(6, 40);
            this.lblTubingCyclesThisPeriod.Name = "lblTubingCyclesThisPeriod";
            this.lblTubingCyclesThisPeriod.Size = new Size(100, 15);
            this.lblTubingCyclesThisPeriod.TabIndex = 7;
            this.lblTubingCyclesThisPeriod.Text = "Cycles this Period";
            //
            // lblTotalTubingCycles
            //
            this.lblTotalTubingCycles.AutoSize = true;
            this.lblTotalTubingCycles.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTubingCycles.Location = new Point(6, 20);
            this.lblTotalTubingCycles.Name = "lblTotalTubingCycles";
            this.lblTotalTubingCycles.Size = new Size(70, 15);
            this.lblTotalTubingCycles.TabIndex = 5;
            this.lblTotalTubingCycles.Text = "Total Cycles";
            //
            // btnRefreshStats
            //
            this.btnRefreshStats.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRefreshStats.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.btnRefreshStats.Location = new Point(761, 479);
            this.btnRefreshStats.Name = "btnRefreshStats";
            this.btnRefreshStats.Size = new Size(91, 23);
            this.btnRefreshStats.TabIndex = 8;
            this.btnRefreshStats.Text = "Refresh";
            this.btnRefreshStats.UseVisualStyleBackColor = true;
            this.btnRefreshStats.Click += this.btnRefreshStats_Click;
            //
            // arrivalCountsGroupBox
            //
            this.arrivalCountsGroupBox.Controls.Add(this.btnClearArrivalCounts);
            this.arrivalCountsGroupBox.Controls.Add(this.arrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.lblArrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.noArrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.lblNoArrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.slowArrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.lblSlowArrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.fastArrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.goodArrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.lblFastArrivalCount);
            this.arrivalCountsGroupBox.Controls.Add(this.lblGoodArrivalCount);
            this.arrivalCountsGroupBox.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.arrivalCountsGroupBox.Location = new Point(3, 7);
            this.arrivalCountsGroupBox.Name = "arrivalCountsGroupBox";
            this.arrivalCountsGroupBox.Size = new Size(241, 145);
            this.arrivalCountsGroupBox.TabIndex = 6;
            this.arrivalCountsGroupBox.TabStop = false;
            this.arrivalCountsGroupBox.Text = "Arrival Counts";
            //
            // btnClearArrivalCounts
            //
            this.btnClearArrivalCounts.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.btnClearArrivalCounts.Location = new Point(144, 116);
            this.btnClearArrivalCounts.Name = "btnClearArrivalCounts";
            this.btnClearArrivalCounts.Size = new Size(91, 23);
            this.btnClearArrivalCounts.TabIndex = 14;
            this.btnClearArrivalCounts.Text = "Clear";
            this.btnClearArrivalCounts.UseVisualStyleBackColor = true;
            this.btnClearArrivalCounts.Click += this.btnClearArrivalCounts_Click;
            //
            // arrivalCount
            //
            this.arrivalCount.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.arrivalCount.Location = new Point(138, 100);
            this.arrivalCount.Name = "arrivalCount";
            this.arrivalCount.Size = new Size(97, 15);
            this.arrivalCount.TabIndex = 17;
            this.arrivalCount.Text = "Unknown";
            this.arrivalCount.TextAlign = ContentAlignment.TopRight;
            //
            // lblArrivalCount
            //
            this.lblArrivalCount.AutoSize = true;
            this.lblArrivalCount.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblArrivalCount.Location = new Point(7, 100);
            this.lblArrivalCount.Name = "lblArrivalCount";
            this.lblArrivalCount.Size = new Size(77, 15);
            this.lblArrivalCount.TabIndex = 16;
            this.lblArrivalCount.Text = "Arrival Count";
            //
            // noArrivalCount
            //
            this.noArrivalCount.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.noArrivalCount.Location = new Point(138, 80);
            this.noArrivalCount.Name = "noArrivalCount";
        }
    }
}
