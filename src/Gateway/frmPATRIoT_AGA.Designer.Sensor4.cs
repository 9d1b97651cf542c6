/*
 * Sets position, size, text and event handlers for the sensor status, settings and entry controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using SFCore;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
        /// <summary>
        /// Grid row 0 holds the AGA settings and status panels, and rows 1 to 4 put each sensor's
        /// settings beside its status panel.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // sensor1StatusPanel
            // 
            this.sensor1StatusPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sensor1StatusPanel.Name = "sensor1StatusPanel";
            this.sensor1StatusPanel.Size = new System.Drawing.Size(278, 484);
            this.sensor1StatusPanel.TabIndex = 5;
            // 
            // btnSensor1FlowHistory
            // 
            this.btnSensor1FlowHistory.Location = new System.Drawing.Point(3, 346);
            this.btnSensor1FlowHistory.Name = "btnSensor1FlowHistory";
            this.btnSensor1FlowHistory.Size = new System.Drawing.Size(100, 23);
            this.btnSensor1FlowHistory.TabIndex = 35;
            this.btnSensor1FlowHistory.Text = "Flow History";
            this.btnSensor1FlowHistory.UseVisualStyleBackColor = true;
            this.btnSensor1FlowHistory.Click += new System.EventHandler(this.btnSensor1FlowHistory_Click);
            // 
            // btnSensor1ClearFlow
            // 
            this.btnSensor1ClearFlow.Location = new System.Drawing.Point(126, 346);
            this.btnSensor1ClearFlow.Name = "btnSensor1ClearFlow";
            this.btnSensor1ClearFlow.Size = new System.Drawing.Size(100, 23);
            this.btnSensor1ClearFlow.TabIndex = 34;
            this.btnSensor1ClearFlow.Text = "Clear Flow Totals";
            this.btnSensor1ClearFlow.UseVisualStyleBackColor = true;
            this.btnSensor1ClearFlow.Click += new System.EventHandler(this.btnSensor1ClearFlow_Click);
            // 
            // lblSensor1StatusTitle
            // 
            this.lblSensor1StatusTitle.AutoSize = true;
            this.lblSensor1StatusTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1StatusTitle.Location = new System.Drawing.Point(3, 5);
            this.lblSensor1StatusTitle.Name = "lblSensor1StatusTitle";
            this.lblSensor1StatusTitle.Size = new System.Drawing.Size(93, 15);
            this.lblSensor1StatusTitle.TabIndex = 33;
            this.lblSensor1StatusTitle.Text = "Sensor 1 Status";
            // 
            // sensor1FlowToday
            // 
            this.sensor1FlowToday.AutoSize = true;
            this.sensor1FlowToday.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1FlowToday.Location = new System.Drawing.Point(168, 316);
            this.sensor1FlowToday.Name = "sensor1FlowToday";
            this.sensor1FlowToday.Size = new System.Drawing.Size(58, 15);
            this.sensor1FlowToday.TabIndex = 23;
            this.sensor1FlowToday.Text = "Unknown";
            // 
            // lblSensor1FlowToday
            // 
            this.lblSensor1FlowToday.AutoSize = true;
            this.lblSensor1FlowToday.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1FlowToday.Location = new System.Drawing.Point(3, 318);
            this.lblSensor1FlowToday.Name = "lblSensor1FlowToday";
            this.lblSensor1FlowToday.Size = new System.Drawing.Size(67, 15);
            this.lblSensor1FlowToday.TabIndex = 22;
            this.lblSensor1FlowToday.Text = "Flow Today";
            // 
            // sensor1FlowTotal
            // 
            this.sensor1FlowTotal.AutoSize = true;
            this.sensor1FlowTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1FlowTotal.Location = new System.Drawing.Point(168, 266);
            this.sensor1FlowTotal.Name = "sensor1FlowTotal";
            this.sensor1FlowTotal.Size = new System.Drawing.Size(58, 15);
            this.sensor1FlowTotal.TabIndex = 21;
            this.sensor1FlowTotal.Text = "Unknown";
            // 
            // lblSensor1FlowTotal
            // 
            this.lblSensor1FlowTotal.AutoSize = true;
            this.lblSensor1FlowTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1FlowTotal.Location = new System.Drawing.Point(3, 266);
            this.lblSensor1FlowTotal.Name = "lblSensor1FlowTotal";
            this.lblSensor1FlowTotal.Size = new System.Drawing.Size(61, 15);
            this.lblSensor1FlowTotal.TabIndex = 20;
            this.lblSensor1FlowTotal.Text = "Flow Total";
            // 
            // sensor1SPUnits
            // 
            this.sensor1SPUnits.AutoSize = true;
            this.sensor1SPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1SPUnits.Location = new System.Drawing.Point(168, 240);
            this.sensor1SPUnits.Name = "sensor1SPUnits";
            this.sensor1SPUnits.Size = new System.Drawing.Size(58, 15);
            this.sensor1SPUnits.TabIndex = 19;
            this.sensor1SPUnits.Text = "Unknown";
            // 
            // lblSensor1SPUnits
            // 
            this.lblSensor1SPUnits.AutoSize = true;
            this.lblSensor1SPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1SPUnits.Location = new System.Drawing.Point(3, 240);
            this.lblSensor1SPUnits.Name = "lblSensor1SPUnits";
            this.lblSensor1SPUnits.Size = new System.Drawing.Size(113, 15);
            this.lblSensor1SPUnits.TabIndex = 18;
            this.lblSensor1SPUnits.Text = "Static Pressure Units";
            // 
            // sensor1DPUnits
            // 
            this.sensor1DPUnits.AutoSize = true;
            this.sensor1DPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1DPUnits.Location = new System.Drawing.Point(168, 214);
            this.sensor1DPUnits.Name = "sensor1DPUnits";
            this.sensor1DPUnits.Size = new System.Drawing.Size(58, 15);
            this.sensor1DPUnits.TabIndex = 17;
            this.sensor1DPUnits.Text = "Unknown";
            // 
            // lblSensor1DPUnits
            // 
            this.lblSensor1DPUnits.AutoSize = true;
            this.lblSensor1DPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1DPUnits.Location = new System.Drawing.Point(3, 214);
            this.lblSensor1DPUnits.Name = "lblSensor1DPUnits";
            this.lblSensor1DPUnits.Size = new System.Drawing.Size(136, 15);
            this.lblSensor1DPUnits.TabIndex = 16;
            this.lblSensor1DPUnits.Text = "Differntial Pressure Units";
            // 
            // sensor1TempUnits
            // 
            this.sensor1TempUnits.AutoSize = true;
            this.sensor1TempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1TempUnits.Location = new System.Drawing.Point(168, 188);
            this.sensor1TempUnits.Name = "sensor1TempUnits";
            this.sensor1TempUnits.Size = new System.Drawing.Size(58, 15);
            this.sensor1TempUnits.TabIndex = 15;
            this.sensor1TempUnits.Text = "Unknown";
            // 
            // lblSensor1TempUnits
            // 
            this.lblSensor1TempUnits.AutoSize = true;
            this.lblSensor1TempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1TempUnits.Location = new System.Drawing.Point(3, 188);
            this.lblSensor1TempUnits.Name = "lblSensor1TempUnits";
            this.lblSensor1TempUnits.Size = new System.Drawing.Size(104, 15);
            this.lblSensor1TempUnits.TabIndex = 14;
            this.lblSensor1TempUnits.Text = "Temperature Units";
            // 
            // sensor1Compressibility
            // 
            this.sensor1Compressibility.AutoSize = true;
            this.sensor1Compressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1Compressibility.Location = new System.Drawing.Point(168, 162);
            this.sensor1Compressibility.Name = "sensor1Compressibility";
            this.sensor1Compressibility.Size = new System.Drawing.Size(58, 15);
            this.sensor1Compressibility.TabIndex = 13;
            this.sensor1Compressibility.Text = "Unknown";
            // 
            // lblSensor1Compress
            // 
            this.lblSensor1Compress.AutoSize = true;
            this.lblSensor1Compress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1Compress.Location = new System.Drawing.Point(3, 162);
            this.lblSensor1Compress.Name = "lblSensor1Compress";
            this.lblSensor1Compress.Size = new System.Drawing.Size(89, 15);
            this.lblSensor1Compress.TabIndex = 12;
            this.lblSensor1Compress.Text = "Compressibility";
            // 
            // sensor1BaseCompressibility
            // 
            this.sensor1BaseCompressibility.AutoSize = true;
            this.sensor1BaseCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1BaseCompressibility.Location = new System.Drawing.Point(168, 134);
            this.sensor1BaseCompressibility.Name = "sensor1BaseCompressibility";
            this.sensor1BaseCompressibility.Size = new System.Drawing.Size(58, 15);
            this.sensor1BaseCompressibility.TabIndex = 11;
            this.sensor1BaseCompressibility.Text = "Unknown";
            // 
            // lblSensor1BaseCompres
            // 
            this.lblSensor1BaseCompres.AutoSize = true;
            this.lblSensor1BaseCompres.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1BaseCompres.Location = new System.Drawing.Point(3, 136);
            this.lblSensor1BaseCompres.Name = "lblSensor1BaseCompres";
            this.lblSensor1BaseCompres.Size = new System.Drawing.Size(116, 15);
            this.lblSensor1BaseCompres.TabIndex = 10;
            this.lblSensor1BaseCompres.Text = "Base Compressibility";
            // 
            // sensor1FlowCompressibility
            // 
            this.sensor1FlowCompressibility.AutoSize = true;
            this.sensor1FlowCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1FlowCompressibility.Location = new System.Drawing.Point(168, 110);
            this.sensor1FlowCompressibility.Name = "sensor1FlowCompressibility";
            this.sensor1FlowCompressibility.Size = new System.Drawing.Size(58, 15);
            this.sensor1FlowCompressibility.TabIndex = 9;
            this.sensor1FlowCompressibility.Text = "Unknown";
            // 
            // lblSensor1FlowCompress
            // 
            this.lblSensor1FlowCompress.AutoSize = true;
            this.lblSensor1FlowCompress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1FlowCompress.Location = new System.Drawing.Point(3, 110);
            this.lblSensor1FlowCompress.Name = "lblSensor1FlowCompress";
            this.lblSensor1FlowCompress.Size = new System.Drawing.Size(134, 15);
            this.lblSensor1FlowCompress.TabIndex = 8;
            this.lblSensor1FlowCompress.Text = "Flowing Compressibility";
            // 
            // sensor1SpecificGravity
            // 
            this.sensor1SpecificGravity.AutoSize = true;
            this.sensor1SpecificGravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1SpecificGravity.Location = new System.Drawing.Point(168, 84);
            this.sensor1SpecificGravity.Name = "sensor1SpecificGravity";
            this.sensor1SpecificGravity.Size = new System.Drawing.Size(58, 15);
            this.sensor1SpecificGravity.TabIndex = 7;
            this.sensor1SpecificGravity.Text = "Unknown";
            // 
            // lblSensor1Gravity
            // 
            this.lblSensor1Gravity.AutoSize = true;
            this.lblSensor1Gravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1Gravity.Location = new System.Drawing.Point(3, 84);
            this.lblSensor1Gravity.Name = "lblSensor1Gravity";
            this.lblSensor1Gravity.Size = new System.Drawing.Size(88, 15);
            this.lblSensor1Gravity.TabIndex = 6;
            this.lblSensor1Gravity.Text = "Specific Gravity";
            // 
            // sensor1Flow
            // 
            this.sensor1Flow.AutoSize = true;
            this.sensor1Flow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1Flow.Location = new System.Drawing.Point(168, 56);
            this.sensor1Flow.Name = "sensor1Flow";
            this.sensor1Flow.Size = new System.Drawing.Size(58, 15);
            this.sensor1Flow.TabIndex = 5;
            this.sensor1Flow.Text = "Unknown";
            // 
            // lblSensor1Flow
            // 
            this.lblSensor1Flow.AutoSize = true;
            this.lblSensor1Flow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1Flow.Location = new System.Drawing.Point(3, 58);
            this.lblSensor1Flow.Name = "lblSensor1Flow";
            this.lblSensor1Flow.Size = new System.Drawing.Size(32, 15);
            this.lblSensor1Flow.TabIndex = 4;
            this.lblSensor1Flow.Text = "Flow";
            // 
            // sensor1Status
            // 
            this.sensor1Status.AutoSize = true;
            this.sensor1Status.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor1Status.Location = new System.Drawing.Point(168, 31);
            this.sensor1Status.Name = "sensor1Status";
            this.sensor1Status.Size = new System.Drawing.Size(58, 15);
            this.sensor1Status.TabIndex = 3;
            this.sensor1Status.Text = "Unknown";
            // 
            // lblSensor1Status
            // 
            this.lblSensor1Status.AutoSize = true;
            this.lblSensor1Status.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor1Status.Location = new System.Drawing.Point(3, 31);
            this.lblSensor1Status.Name = "lblSensor1Status";
            this.lblSensor1Status.Size = new System.Drawing.Size(77, 15);
            this.lblSensor1Status.TabIndex = 2;
            this.lblSensor1Status.Text = "Sensor Status";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(523, 582);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // agaTableContainer
            // 
            this.agaTableContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left))));
            this.agaTableContainer.AutoScroll = true;
            this.agaTableContainer.Controls.Add(this.agaTableLayoutPanel);
            this.agaTableContainer.Location = new System.Drawing.Point(12, 12);
            this.agaTableContainer.Name = "agaTableContainer";
            this.agaTableContainer.Size = new System.Drawing.Size(594, 560);
            this.agaTableContainer.TabIndex = 8;
            // 
            // agaTableLayoutPanel
            // 
            this.agaTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agaTableLayoutPanel.AutoSize = true;
            this.agaTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.agaTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.agaTableLayoutPanel.ColumnCount = 2;
            this.agaTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 293F));
            this.agaTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 278F));
            this.agaTableLayoutPanel.Controls.Add(this.sensor1TableLayout, 0, 1);
            this.agaTableLayoutPanel.Controls.Add(this.sensor4StatusPanel, 1, 4);
            this.agaTableLayoutPanel.Controls.Add(this.sensor4TableLayout, 0, 4);
            this.agaTableLayoutPanel.Controls.Add(this.sensor3StatusPanel, 1, 3);
            this.agaTableLayoutPanel.Controls.Add(this.sensor3TableLayout, 0, 3);
            this.agaTableLayoutPanel.Controls.Add(this.sensor2StatusPanel, 1, 2);
            this.agaTableLayoutPanel.Controls.Add(this.sensor2TableLayout, 0, 2);
            this.agaTableLayoutPanel.Controls.Add(this.agaSettingsPanel, 0, 0);
            this.agaTableLayoutPanel.Controls.Add(this.agaStatusPanel, 1, 0);
            this.agaTableLayoutPanel.Controls.Add(this.sensor1StatusPanel, 1, 1);
            this.agaTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.agaTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.agaTableLayoutPanel.Name = "agaTableLayoutPanel";
            this.agaTableLayoutPanel.RowCount = 5;
            this.agaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.agaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.agaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.agaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.agaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.agaTableLayoutPanel.Size = new System.Drawing.Size(574, 2033);
            this.agaTableLayoutPanel.TabIndex = 7;
            // 
            // sensor1TableLayout
            // 
            this.sensor1TableLayout.AutoSize = true;
            this.sensor1TableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sensor1TableLayout.ColumnCount = 1;
            this.sensor1TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sensor1TableLayout.Controls.Add(this.sensor1CompressPanel, 0, 1);
            this.sensor1TableLayout.Controls.Add(this.sensor1SettingsPanel, 0, 0);
            this.sensor1TableLayout.Controls.Add(this.sensor1GasCompsPanel, 0, 2);
            this.sensor1TableLayout.Location = new System.Drawing.Point(1, 93);
            this.sensor1TableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.sensor1TableLayout.Name = "sensor1TableLayout";
            this.sensor1TableLayout.RowCount = 3;
            this.sensor1TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensor1TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensor1TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensor1TableLayout.Size = new System.Drawing.Size(293, 484);
            this.sensor1TableLayout.TabIndex = 9;
            // 
            // sensor1CompressPanel
            // 
            this.sensor1CompressPanel.Controls.Add(this.lblSensor1FlowCompressibility);
            this.sensor1CompressPanel.Controls.Add(this.tbSensor1FlowCompressibility);
            this.sensor1CompressPanel.Controls.Add(this.lblSensor1BaseCompressibility);
            this.sensor1CompressPanel.Controls.Add(this.tbSensor1BaseCompressibility);
            this.sensor1CompressPanel.Controls.Add(this.lblSensor1SpecificGravity);
            this.sensor1CompressPanel.Controls.Add(this.tbSensor1SpecificGravity);
            this.sensor1CompressPanel.Location = new System.Drawing.Point(0, 375);
            this.sensor1CompressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sensor1CompressPanel.Name = "sensor1CompressPanel";
            this.sensor1CompressPanel.Size = new System.Drawing.Size(293, 80);
            this.sensor1CompressPanel.TabIndex = 10;
            // 
            // sensor1GasCompsPanel
            // 
            this.sensor1GasCompsPanel.Controls.Add(this.btnSensor1GasComp);
            this.sensor1GasCompsPanel.Location = new System.Drawing.Point(0, 455);
            this.sensor1GasCompsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sensor1GasCompsPanel.Name = "sensor1GasCompsPanel";
            this.sensor1GasCompsPanel.Size = new System.Drawing.Size(293, 29);
            this.sensor1GasCompsPanel.TabIndex = 11;
            // 
            // btnSensor1GasComp
            // 
            this.btnSensor1GasComp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSensor1GasComp.Location = new System.Drawing.Point(67, 0);
            this.btnSensor1GasComp.Name = "btnSensor1GasComp";
            this.btnSensor1GasComp.Size = new System.Drawing.Size(158, 23);
            this.btnSensor1GasComp.TabIndex = 37;
            this.btnSensor1GasComp.Text = "Gas Compositions";
            this.btnSensor1GasComp.UseVisualStyleBackColor = true;
            this.btnSensor1GasComp.Click += new System.EventHandler(this.btnSensor1GasComp_Click);
            // 
            // sensor4StatusPanel
            // 
            this.sensor4StatusPanel.AutoSize = true;
            this.sensor4StatusPanel.Controls.Add(this.sensor4FlowThisHour);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4FlowThisHour);
            this.sensor4StatusPanel.Controls.Add(this.btnSensor4FlowHistory);
            this.sensor4StatusPanel.Controls.Add(this.btnSensor4ClearFlow);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4StatusTitle);
            this.sensor4StatusPanel.Controls.Add(this.sensor4FlowToday);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4FlowToday);
            this.sensor4StatusPanel.Controls.Add(this.sensor4FlowTotal);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4FlowTotal);
            this.sensor4StatusPanel.Controls.Add(this.sensor4SPUnits);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4SPUnits);
            this.sensor4StatusPanel.Controls.Add(this.sensor4DPUnits);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4DPUnits);
            this.sensor4StatusPanel.Controls.Add(this.sensor4TempUnits);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4TempUnits);
            this.sensor4StatusPanel.Controls.Add(this.sensor4Compressibility);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4Compress);
            this.sensor4StatusPanel.Controls.Add(this.sensor4BaseCompressibility);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4BaseCompress);
            this.sensor4StatusPanel.Controls.Add(this.sensor4FlowCompressibility);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4FlowCompress);
            this.sensor4StatusPanel.Controls.Add(this.sensor4SpecificGravity);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4Gravity);
            this.sensor4StatusPanel.Controls.Add(this.sensor4Flow);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4Flow);
            this.sensor4StatusPanel.Controls.Add(this.sensor4Status);
            this.sensor4StatusPanel.Controls.Add(this.lblSensor4Status);
            this.sensor4StatusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sensor4StatusPanel.Location = new System.Drawing.Point(295, 1548);
            this.sensor4StatusPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sensor4StatusPanel.Name = "sensor4StatusPanel";
            this.sensor4StatusPanel.Size = new System.Drawing.Size(278, 484);
            this.sensor4StatusPanel.TabIndex = 11;
            // 
            // btnSensor4FlowHistory
            // 
            this.btnSensor4FlowHistory.Location = new System.Drawing.Point(3, 346);
            this.btnSensor4FlowHistory.Name = "btnSensor4FlowHistory";
            this.btnSensor4FlowHistory.Size = new System.Drawing.Size(100, 23);
            this.btnSensor4FlowHistory.TabIndex = 38;
            this.btnSensor4FlowHistory.Text = "Flow History";
            this.btnSensor4FlowHistory.UseVisualStyleBackColor = true;
            this.btnSensor4FlowHistory.Click += new System.EventHandler(this.btnSensor4FlowHistory_Click);
            // 
            // btnSensor4ClearFlow
            // 
            this.btnSensor4ClearFlow.Location = new System.Drawing.Point(126, 346);
            this.btnSensor4ClearFlow.Name = "btnSensor4ClearFlow";
            this.btnSensor4ClearFlow.Size = new System.Drawing.Size(100, 23);
            this.btnSensor4ClearFlow.TabIndex = 36;
            this.btnSensor4ClearFlow.Text = "Clear Flow Totals";
            this.btnSensor4ClearFlow.UseVisualStyleBackColor = true;
            this.btnSensor4ClearFlow.Click += new System.EventHandler(this.btnSensor4ClearFlow_Click);
            // 
            // lblSensor4StatusTitle
            // 
            this.lblSensor4StatusTitle.AutoSize = true;
            this.lblSensor4StatusTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4StatusTitle.Location = new System.Drawing.Point(3, 5);
            this.lblSensor4StatusTitle.Name = "lblSensor4StatusTitle";
            this.lblSensor4StatusTitle.Size = new System.Drawing.Size(93, 15);
            this.lblSensor4StatusTitle.TabIndex = 34;
            this.lblSensor4StatusTitle.Text = "Sensor 4 Status";
            // 
            // sensor4FlowToday
            // 
            this.sensor4FlowToday.AutoSize = true;
            this.sensor4FlowToday.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4FlowToday.Location = new System.Drawing.Point(168, 318);
            this.sensor4FlowToday.Name = "sensor4FlowToday";
            this.sensor4FlowToday.Size = new System.Drawing.Size(58, 15);
            this.sensor4FlowToday.TabIndex = 23;
            this.sensor4FlowToday.Text = "Unknown";
            // 
            // lblSensor4FlowToday
            // 
            this.lblSensor4FlowToday.AutoSize = true;
            this.lblSensor4FlowToday.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4FlowToday.Location = new System.Drawing.Point(3, 318);
            this.lblSensor4FlowToday.Name = "lblSensor4FlowToday";
            this.lblSensor4FlowToday.Size = new System.Drawing.Size(67, 15);
            this.lblSensor4FlowToday.TabIndex = 22;
            this.lblSensor4FlowToday.Text = "Flow Today";
            // 
            // sensor4FlowTotal
            // 
            this.sensor4FlowTotal.AutoSize = true;
            this.sensor4FlowTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4FlowTotal.Location = new System.Drawing.Point(168, 266);
            this.sensor4FlowTotal.Name = "sensor4FlowTotal";
            this.sensor4FlowTotal.Size = new System.Drawing.Size(58, 15);
            this.sensor4FlowTotal.TabIndex = 21;
            this.sensor4FlowTotal.Text = "Unknown";
            // 
            // lblSensor4FlowTotal
            // 
            this.lblSensor4FlowTotal.AutoSize = true;
            this.lblSensor4FlowTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4FlowTotal.Location = new System.Drawing.Point(3, 266);
            this.lblSensor4FlowTotal.Name = "lblSensor4FlowTotal";
            this.lblSensor4FlowTotal.Size = new System.Drawing.Size(61, 15);
            this.lblSensor4FlowTotal.TabIndex = 20;
            this.lblSensor4FlowTotal.Text = "Flow Total";
            // 
            // sensor4SPUnits
            // 
            this.sensor4SPUnits.AutoSize = true;
            this.sensor4SPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4SPUnits.Location = new System.Drawing.Point(168, 240);
            this.sensor4SPUnits.Name = "sensor4SPUnits";
            this.sensor4SPUnits.Size = new System.Drawing.Size(58, 15);
            this.sensor4SPUnits.TabIndex = 19;
            this.sensor4SPUnits.Text = "Unknown";
            // 
            // lblSensor4SPUnits
            // 
            this.lblSensor4SPUnits.AutoSize = true;
            this.lblSensor4SPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4SPUnits.Location = new System.Drawing.Point(3, 240);
            this.lblSensor4SPUnits.Name = "lblSensor4SPUnits";
            this.lblSensor4SPUnits.Size = new System.Drawing.Size(113, 15);
            this.lblSensor4SPUnits.TabIndex = 18;
            this.lblSensor4SPUnits.Text = "Static Pressure Units";
            // 
            // sensor4DPUnits
            // 
            this.sensor4DPUnits.AutoSize = true;
            this.sensor4DPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4DPUnits.Location = new System.Drawing.Point(168, 212);
            this.sensor4DPUnits.Name = "sensor4DPUnits";
            this.sensor4DPUnits.Size = new System.Drawing.Size(58, 15);
            this.sensor4DPUnits.TabIndex = 17;
            this.sensor4DPUnits.Text = "Unknown";
            // 
            // lblSensor4DPUnits
            // 
            this.lblSensor4DPUnits.AutoSize = true;
            this.lblSensor4DPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4DPUnits.Location = new System.Drawing.Point(3, 214);
            this.lblSensor4DPUnits.Name = "lblSensor4DPUnits";
            this.lblSensor4DPUnits.Size = new System.Drawing.Size(136, 15);
            this.lblSensor4DPUnits.TabIndex = 16;
            this.lblSensor4DPUnits.Text = "Differntial Pressure Units";
            // 
            // sensor4TempUnits
            // 
            this.sensor4TempUnits.AutoSize = true;
            this.sensor4TempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4TempUnits.Location = new System.Drawing.Point(168, 188);
            this.sensor4TempUnits.Name = "sensor4TempUnits";
            this.sensor4TempUnits.Size = new System.Drawing.Size(58, 15);
            this.sensor4TempUnits.TabIndex = 15;
            this.sensor4TempUnits.Text = "Unknown";
            // 
            // lblSensor4TempUnits
            // 
            this.lblSensor4TempUnits.AutoSize = true;
            this.lblSensor4TempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4TempUnits.Location = new System.Drawing.Point(3, 188);
            this.lblSensor4TempUnits.Name = "lblSensor4TempUnits";
            this.lblSensor4TempUnits.Size = new System.Drawing.Size(104, 15);
            this.lblSensor4TempUnits.TabIndex = 14;
            this.lblSensor4TempUnits.Text = "Temperature Units";
            // 
            // sensor4Compressibility
            // 
            this.sensor4Compressibility.AutoSize = true;
            this.sensor4Compressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4Compressibility.Location = new System.Drawing.Point(168, 162);
            this.sensor4Compressibility.Name = "sensor4Compressibility";
            this.sensor4Compressibility.Size = new System.Drawing.Size(58, 15);
            this.sensor4Compressibility.TabIndex = 13;
            this.sensor4Compressibility.Text = "Unknown";
            // 
            // lblSensor4Compress
            // 
            this.lblSensor4Compress.AutoSize = true;
            this.lblSensor4Compress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4Compress.Location = new System.Drawing.Point(3, 162);
            this.lblSensor4Compress.Name = "lblSensor4Compress";
            this.lblSensor4Compress.Size = new System.Drawing.Size(89, 15);
            this.lblSensor4Compress.TabIndex = 12;
            this.lblSensor4Compress.Text = "Compressibility";
            // 
            // sensor4BaseCompressibility
            // 
            this.sensor4BaseCompressibility.AutoSize = true;
            this.sensor4BaseCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4BaseCompressibility.Location = new System.Drawing.Point(168, 136);
            this.sensor4BaseCompressibility.Name = "sensor4BaseCompressibility";
            this.sensor4BaseCompressibility.Size = new System.Drawing.Size(58, 15);
            this.sensor4BaseCompressibility.TabIndex = 11;
            this.sensor4BaseCompressibility.Text = "Unknown";
            // 
            // lblSensor4BaseCompress
            // 
            this.lblSensor4BaseCompress.AutoSize = true;
            this.lblSensor4BaseCompress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4BaseCompress.Location = new System.Drawing.Point(3, 136);
            this.lblSensor4BaseCompress.Name = "lblSensor4BaseCompress";
            this.lblSensor4BaseCompress.Size = new System.Drawing.Size(116, 15);
            this.lblSensor4BaseCompress.TabIndex = 10;
            this.lblSensor4BaseCompress.Text = "Base Compressibility";
            // 
            // sensor4FlowCompressibility
            // 
            this.sensor4FlowCompressibility.AutoSize = true;
            this.sensor4FlowCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4FlowCompressibility.Location = new System.Drawing.Point(168, 110);
            this.sensor4FlowCompressibility.Name = "sensor4FlowCompressibility";
            this.sensor4FlowCompressibility.Size = new System.Drawing.Size(58, 15);
            this.sensor4FlowCompressibility.TabIndex = 9;
            this.sensor4FlowCompressibility.Text = "Unknown";
            // 
            // lblSensor4FlowCompress
            // 
            this.lblSensor4FlowCompress.AutoSize = true;
            this.lblSensor4FlowCompress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4FlowCompress.Location = new System.Drawing.Point(3, 110);
            this.lblSensor4FlowCompress.Name = "lblSensor4FlowCompress";
            this.lblSensor4FlowCompress.Size = new System.Drawing.Size(134, 15);
            this.lblSensor4FlowCompress.TabIndex = 8;
            this.lblSensor4FlowCompress.Text = "Flowing Compressibility";
            // 
            // sensor4SpecificGravity
            // 
            this.sensor4SpecificGravity.AutoSize = true;
            this.sensor4SpecificGravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4SpecificGravity.Location = new System.Drawing.Point(168, 84);
            this.sensor4SpecificGravity.Name = "sensor4SpecificGravity";
            this.sensor4SpecificGravity.Size = new System.Drawing.Size(58, 15);
            this.sensor4SpecificGravity.TabIndex = 7;
            this.sensor4SpecificGravity.Text = "Unknown";
            // 
            // lblSensor4Gravity
            // 
            this.lblSensor4Gravity.AutoSize = true;
            this.lblSensor4Gravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4Gravity.Location = new System.Drawing.Point(3, 84);
            this.lblSensor4Gravity.Name = "lblSensor4Gravity";
            this.lblSensor4Gravity.Size = new System.Drawing.Size(88, 15);
            this.lblSensor4Gravity.TabIndex = 6;
            this.lblSensor4Gravity.Text = "Specific Gravity";
            // 
            // sensor4Flow
            // 
            this.sensor4Flow.AutoSize = true;
            this.sensor4Flow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4Flow.Location = new System.Drawing.Point(168, 58);
            this.sensor4Flow.Name = "sensor4Flow";
            this.sensor4Flow.Size = new System.Drawing.Size(58, 15);
            this.sensor4Flow.TabIndex = 5;
            this.sensor4Flow.Text = "Unknown";
            // 
            // lblSensor4Flow
            // 
            this.lblSensor4Flow.AutoSize = true;
            this.lblSensor4Flow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4Flow.Location = new System.Drawing.Point(3, 58);
            this.lblSensor4Flow.Name = "lblSensor4Flow";
            this.lblSensor4Flow.Size = new System.Drawing.Size(32, 15);
            this.lblSensor4Flow.TabIndex = 4;
            this.lblSensor4Flow.Text = "Flow";
            // 
            // sensor4Status
            // 
            this.sensor4Status.AutoSize = true;
            this.sensor4Status.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4Status.Location = new System.Drawing.Point(168, 31);
            this.sensor4Status.Name = "sensor4Status";
            this.sensor4Status.Size = new System.Drawing.Size(58, 15);
            this.sensor4Status.TabIndex = 3;
            this.sensor4Status.Text = "Unknown";
            // 
            // lblSensor4Status
            // 
            this.lblSensor4Status.AutoSize = true;
            this.lblSensor4Status.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4Status.Location = new System.Drawing.Point(3, 31);
            this.lblSensor4Status.Name = "lblSensor4Status";
            this.lblSensor4Status.Size = new System.Drawing.Size(77, 15);
            this.lblSensor4Status.TabIndex = 2;
            this.lblSensor4Status.Text = "Sensor Status";
            // 
            // sensor4TableLayout
            // 
            this.sensor4TableLayout.AutoSize = true;
            this.sensor4TableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sensor4TableLayout.ColumnCount = 1;
            this.sensor4TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sensor4TableLayout.Controls.Add(this.sensor4CompressPanel, 0, 1);
            this.sensor4TableLayout.Controls.Add(this.sensor4SettingsPanel, 0, 0);
            this.sensor4TableLayout.Controls.Add(this.sensor4GasCompsPanel, 0, 2);
            this.sensor4TableLayout.Location = new System.Drawing.Point(1, 1548);
            this.sensor4TableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.sensor4TableLayout.Name = "sensor4TableLayout";
            this.sensor4TableLayout.RowCount = 3;
            this.sensor4TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensor4TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensor4TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sensor4TableLayout.Size = new System.Drawing.Size(293, 484);
            this.sensor4TableLayout.TabIndex = 18;
            // 
            // sensor4CompressPanel
            // 
            this.sensor4CompressPanel.Controls.Add(this.lblSensor4FlowCompressibility);
            this.sensor4CompressPanel.Controls.Add(this.tbSensor4FlowCompressibility);
            this.sensor4CompressPanel.Controls.Add(this.lblSensor4BaseCompressibility);
            this.sensor4CompressPanel.Controls.Add(this.tbSensor4BaseCompressibility);
            this.sensor4CompressPanel.Controls.Add(this.lblSensor4SpecificGravity);
            this.sensor4CompressPanel.Controls.Add(this.tbSensor4SpecificGravity);
            this.sensor4CompressPanel.Location = new System.Drawing.Point(0, 375);
            this.sensor4CompressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sensor4CompressPanel.Name = "sensor4CompressPanel";
            this.sensor4CompressPanel.Size = new System.Drawing.Size(293, 80);
            this.sensor4CompressPanel.TabIndex = 19;
            // 
            // lblSensor4FlowCompressibility
            // 
            this.lblSensor4FlowCompressibility.AutoSize = true;
            this.lblSensor4FlowCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4FlowCompressibility.Location = new System.Drawing.Point(4, 2);
            this.lblSensor4FlowCompressibility.Name = "lblSensor4FlowCompressibility";
            this.lblSensor4FlowCompressibility.Size = new System.Drawing.Size(117, 15);
            this.lblSensor4FlowCompressibility.TabIndex = 21;
            this.lblSensor4FlowCompressibility.Text = "Flow Compressibility";
            // 
            // tbSensor4FlowCompressibility
            // 
            this.tbSensor4FlowCompressibility.Location = new System.Drawing.Point(175, 0);
            this.tbSensor4FlowCompressibility.Name = "tbSensor4FlowCompressibility";
            this.tbSensor4FlowCompressibility.Size = new System.Drawing.Size(115, 20);
            this.tbSensor4FlowCompressibility.TabIndex = 22;
            this.tbSensor4FlowCompressibility.TextChanged += new System.EventHandler(this.tbSensor4FlowCompressibility_TextChanged);
            // 
            // lblSensor4BaseCompressibility
            // 
            this.lblSensor4BaseCompressibility.AutoSize = true;
            this.lblSensor4BaseCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4BaseCompressibility.Location = new System.Drawing.Point(4, 28);
            this.lblSensor4BaseCompressibility.Name = "lblSensor4BaseCompressibility";
            this.lblSensor4BaseCompressibility.Size = new System.Drawing.Size(116, 15);
            this.lblSensor4BaseCompressibility.TabIndex = 23;
            this.lblSensor4BaseCompressibility.Text = "Base Compressibility";
            // 
            // tbSensor4BaseCompressibility
            // 
            this.tbSensor4BaseCompressibility.Location = new System.Drawing.Point(175, 26);
            this.tbSensor4BaseCompressibility.Name = "tbSensor4BaseCompressibility";
            this.tbSensor4BaseCompressibility.Size = new System.Drawing.Size(115, 20);
            this.tbSensor4BaseCompressibility.TabIndex = 24;
            this.tbSensor4BaseCompressibility.TextChanged += new System.EventHandler(this.tbSensor4BaseCompressibility_TextChanged);
            // 
            // lblSensor4SpecificGravity
            // 
            this.lblSensor4SpecificGravity.AutoSize = true;
            this.lblSensor4SpecificGravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4SpecificGravity.Location = new System.Drawing.Point(4, 54);
            this.lblSensor4SpecificGravity.Name = "lblSensor4SpecificGravity";
            this.lblSensor4SpecificGravity.Size = new System.Drawing.Size(88, 15);
            this.lblSensor4SpecificGravity.TabIndex = 25;
            this.lblSensor4SpecificGravity.Text = "Specific Gravity";
            // 
            // tbSensor4SpecificGravity
            // 
            this.tbSensor4SpecificGravity.Location = new System.Drawing.Point(175, 54);
            this.tbSensor4SpecificGravity.Name = "tbSensor4SpecificGravity";
            this.tbSensor4SpecificGravity.Size = new System.Drawing.Size(115, 20);
            this.tbSensor4SpecificGravity.TabIndex = 26;
            this.tbSensor4SpecificGravity.TextChanged += new System.EventHandler(this.tbSensor4SpecificGravity_TextChanged);
            // 
            // sensor4SettingsPanel
            // 
            this.sensor4SettingsPanel.Controls.Add(this.sensor4AtmosphericUnits);
            this.sensor4SettingsPanel.Controls.Add(this.sensor4OrificeTempUnits);
            this.sensor4SettingsPanel.Controls.Add(this.sensor4BaseTempUnits);
            this.sensor4SettingsPanel.Controls.Add(this.sensor4BasePressureUnits);
            this.sensor4SettingsPanel.Controls.Add(this.sensor4OrificeSizeUnits);
            this.sensor4SettingsPanel.Controls.Add(this.sensor4PipeSizeUnits);
            this.sensor4SettingsPanel.Controls.Add(this.sensor4PipeTempUnits);
            this.sensor4SettingsPanel.Controls.Add(this.btnSensor4SetDefaults);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4SettingsTitle);
            this.sensor4SettingsPanel.Controls.Add(this.cbSensor4PipeMaterial);
            this.sensor4SettingsPanel.Controls.Add(this.cbSensor4OrificeMaterial);
            this.sensor4SettingsPanel.Controls.Add(this.tbSensor4BasePressure);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4BasePressure);
            this.sensor4SettingsPanel.Controls.Add(this.tbSensor4AtmosphericPressure);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4AtmosphericPressure);
            this.sensor4SettingsPanel.Controls.Add(this.panel4);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4TapPosition);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4PipeMaterial);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4OrificeMaterial);
            this.sensor4SettingsPanel.Controls.Add(this.tbSensor4PipeSize);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4PipeSize);
            this.sensor4SettingsPanel.Controls.Add(this.tbSensor4OrificeSize);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4OrificeSize);
            this.sensor4SettingsPanel.Controls.Add(this.tbSensor4BaseTemp);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4BaseTemp);
            this.sensor4SettingsPanel.Controls.Add(this.tbSensor4OrificeTemp);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4OrificeTemp);
            this.sensor4SettingsPanel.Controls.Add(this.tbSensor4PipeTemp);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4PipeTemp);
            this.sensor4SettingsPanel.Controls.Add(this.tbSensor4ModbusID);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4ModbusID);
            this.sensor4SettingsPanel.Controls.Add(this.cbSensor4Type);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4Type);
            this.sensor4SettingsPanel.Controls.Add(this.cbSensor4Model);
            this.sensor4SettingsPanel.Controls.Add(this.lblSensor4Model);
            this.sensor4SettingsPanel.Location = new System.Drawing.Point(0, 0);
            this.sensor4SettingsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sensor4SettingsPanel.Name = "sensor4SettingsPanel";
            this.sensor4SettingsPanel.Size = new System.Drawing.Size(293, 375);
            this.sensor4SettingsPanel.TabIndex = 10;
            // 
            // sensor4AtmosphericUnits
            // 
            this.sensor4AtmosphericUnits.AutoSize = true;
            this.sensor4AtmosphericUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4AtmosphericUnits.Location = new System.Drawing.Point(260, 110);
            this.sensor4AtmosphericUnits.Name = "sensor4AtmosphericUnits";
            this.sensor4AtmosphericUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor4AtmosphericUnits.TabIndex = 61;
            this.sensor4AtmosphericUnits.Text = "NA";
            // 
            // sensor4OrificeTempUnits
            // 
            this.sensor4OrificeTempUnits.AutoSize = true;
            this.sensor4OrificeTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4OrificeTempUnits.Location = new System.Drawing.Point(260, 188);
            this.sensor4OrificeTempUnits.Name = "sensor4OrificeTempUnits";
            this.sensor4OrificeTempUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor4OrificeTempUnits.TabIndex = 60;
            this.sensor4OrificeTempUnits.Text = "NA";
            // 
            // sensor4BaseTempUnits
            // 
            this.sensor4BaseTempUnits.AutoSize = true;
            this.sensor4BaseTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4BaseTempUnits.Location = new System.Drawing.Point(260, 214);
            this.sensor4BaseTempUnits.Name = "sensor4BaseTempUnits";
            this.sensor4BaseTempUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor4BaseTempUnits.TabIndex = 59;
            this.sensor4BaseTempUnits.Text = "NA";
            // 
            // sensor4BasePressureUnits
            // 
            this.sensor4BasePressureUnits.AutoSize = true;
            this.sensor4BasePressureUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4BasePressureUnits.Location = new System.Drawing.Point(260, 136);
            this.sensor4BasePressureUnits.Name = "sensor4BasePressureUnits";
            this.sensor4BasePressureUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor4BasePressureUnits.TabIndex = 58;
            this.sensor4BasePressureUnits.Text = "NA";
            // 
            // sensor4OrificeSizeUnits
            // 
            this.sensor4OrificeSizeUnits.AutoSize = true;
            this.sensor4OrificeSizeUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4OrificeSizeUnits.Location = new System.Drawing.Point(260, 240);
            this.sensor4OrificeSizeUnits.Name = "sensor4OrificeSizeUnits";
            this.sensor4OrificeSizeUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor4OrificeSizeUnits.TabIndex = 57;
            this.sensor4OrificeSizeUnits.Text = "NA";
            // 
            // sensor4PipeSizeUnits
            // 
            this.sensor4PipeSizeUnits.AutoSize = true;
            this.sensor4PipeSizeUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4PipeSizeUnits.Location = new System.Drawing.Point(260, 266);
            this.sensor4PipeSizeUnits.Name = "sensor4PipeSizeUnits";
            this.sensor4PipeSizeUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor4PipeSizeUnits.TabIndex = 56;
            this.sensor4PipeSizeUnits.Text = "NA";
            // 
            // sensor4PipeTempUnits
            // 
            this.sensor4PipeTempUnits.AutoSize = true;
            this.sensor4PipeTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensor4PipeTempUnits.Location = new System.Drawing.Point(260, 162);
            this.sensor4PipeTempUnits.Name = "sensor4PipeTempUnits";
            this.sensor4PipeTempUnits.Size = new System.Drawing.Size(24, 15);
            this.sensor4PipeTempUnits.TabIndex = 55;
            this.sensor4PipeTempUnits.Text = "NA";
            // 
            // btnSensor4SetDefaults
            // 
            this.btnSensor4SetDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSensor4SetDefaults.Location = new System.Drawing.Point(183, 1);
            this.btnSensor4SetDefaults.Name = "btnSensor4SetDefaults";
            this.btnSensor4SetDefaults.Size = new System.Drawing.Size(100, 23);
            this.btnSensor4SetDefaults.TabIndex = 37;
            this.btnSensor4SetDefaults.Text = "Set Defaults";
            this.btnSensor4SetDefaults.UseVisualStyleBackColor = true;
            this.btnSensor4SetDefaults.Click += new System.EventHandler(this.btnSensor4SetDefaults_Click);
            // 
            // lblSensor4SettingsTitle
            // 
            this.lblSensor4SettingsTitle.AutoSize = true;
            this.lblSensor4SettingsTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4SettingsTitle.Location = new System.Drawing.Point(3, 5);
            this.lblSensor4SettingsTitle.Name = "lblSensor4SettingsTitle";
            this.lblSensor4SettingsTitle.Size = new System.Drawing.Size(104, 15);
            this.lblSensor4SettingsTitle.TabIndex = 33;
            this.lblSensor4SettingsTitle.Text = "Sensor 4 Settings";
            // 
            // cbSensor4PipeMaterial
            // 
            this.cbSensor4PipeMaterial.FormattingEnabled = true;
            this.cbSensor4PipeMaterial.Items.AddRange(new object[] {
            "Stainless Steel",
            "Monel",
            "Carbon Steel",
            "Stainless Steel 304",
            "Stainless Steel 316"});
            this.cbSensor4PipeMaterial.Location = new System.Drawing.Point(174, 316);
            this.cbSensor4PipeMaterial.Name = "cbSensor4PipeMaterial";
            this.cbSensor4PipeMaterial.Size = new System.Drawing.Size(115, 21);
            this.cbSensor4PipeMaterial.TabIndex = 31;
            this.cbSensor4PipeMaterial.SelectedIndexChanged += new System.EventHandler(this.cbSensor4PipeMaterial_SelectedIndexChanged);
            // 
            // cbSensor4OrificeMaterial
            // 
            this.cbSensor4OrificeMaterial.FormattingEnabled = true;
            this.cbSensor4OrificeMaterial.Items.AddRange(new object[] {
            "Stainless Steel",
            "Monel",
            "Carbon Steel",
            "Stainless Steel 304",
            "Stainless Steel 316"});
            this.cbSensor4OrificeMaterial.Location = new System.Drawing.Point(174, 290);
            this.cbSensor4OrificeMaterial.Name = "cbSensor4OrificeMaterial";
            this.cbSensor4OrificeMaterial.Size = new System.Drawing.Size(115, 21);
            this.cbSensor4OrificeMaterial.TabIndex = 30;
            this.cbSensor4OrificeMaterial.SelectedIndexChanged += new System.EventHandler(this.cbSensor4OrificeMaterial_SelectedIndexChanged);
            // 
            // tbSensor4BasePressure
            // 
            this.tbSensor4BasePressure.Location = new System.Drawing.Point(174, 134);
            this.tbSensor4BasePressure.Name = "tbSensor4BasePressure";
            this.tbSensor4BasePressure.Size = new System.Drawing.Size(80, 20);
            this.tbSensor4BasePressure.TabIndex = 29;
            this.tbSensor4BasePressure.TextChanged += new System.EventHandler(this.tbSensor4BasePressure_TextChanged);
            // 
            // lblSensor4BasePressure
            // 
            this.lblSensor4BasePressure.AutoSize = true;
            this.lblSensor4BasePressure.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4BasePressure.Location = new System.Drawing.Point(3, 136);
            this.lblSensor4BasePressure.Name = "lblSensor4BasePressure";
            this.lblSensor4BasePressure.Size = new System.Drawing.Size(78, 15);
            this.lblSensor4BasePressure.TabIndex = 28;
            this.lblSensor4BasePressure.Text = "Base Pressure";
            // 
            // tbSensor4AtmosphericPressure
            // 
            this.tbSensor4AtmosphericPressure.Location = new System.Drawing.Point(175, 108);
            this.tbSensor4AtmosphericPressure.Name = "tbSensor4AtmosphericPressure";
            this.tbSensor4AtmosphericPressure.Size = new System.Drawing.Size(79, 20);
            this.tbSensor4AtmosphericPressure.TabIndex = 35;
            this.tbSensor4AtmosphericPressure.TextChanged += new System.EventHandler(this.tbSensor4AtmosphericPressure_TextChanged);
            // 
            // lblSensor4AtmosphericPressure
            // 
            this.lblSensor4AtmosphericPressure.AutoSize = true;
            this.lblSensor4AtmosphericPressure.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4AtmosphericPressure.Location = new System.Drawing.Point(4, 110);
            this.lblSensor4AtmosphericPressure.Name = "lblSensor4AtmosphericPressure";
            this.lblSensor4AtmosphericPressure.Size = new System.Drawing.Size(122, 15);
            this.lblSensor4AtmosphericPressure.TabIndex = 34;
            this.lblSensor4AtmosphericPressure.Text = "Atmospheric Pressure";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbSensor4TapDownstream);
            this.panel4.Controls.Add(this.rbSensor4TapUpstream);
            this.panel4.Location = new System.Drawing.Point(121, 342);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(168, 27);
            this.panel4.TabIndex = 27;
            // 
            // rbSensor4TapDownstream
            // 
            this.rbSensor4TapDownstream.AutoSize = true;
            this.rbSensor4TapDownstream.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSensor4TapDownstream.ForeColor = System.Drawing.Color.Black;
            this.rbSensor4TapDownstream.Location = new System.Drawing.Point(76, 4);
            this.rbSensor4TapDownstream.Margin = new System.Windows.Forms.Padding(0);
            this.rbSensor4TapDownstream.Name = "rbSensor4TapDownstream";
            this.rbSensor4TapDownstream.Size = new System.Drawing.Size(93, 19);
            this.rbSensor4TapDownstream.TabIndex = 1;
            this.rbSensor4TapDownstream.Text = "Downstream";
            this.rbSensor4TapDownstream.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbSensor4TapDownstream.UseVisualStyleBackColor = true;
            // 
            // rbSensor4TapUpstream
            // 
            this.rbSensor4TapUpstream.AutoSize = true;
            this.rbSensor4TapUpstream.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSensor4TapUpstream.ForeColor = System.Drawing.Color.Black;
            this.rbSensor4TapUpstream.Location = new System.Drawing.Point(0, 4);
            this.rbSensor4TapUpstream.Margin = new System.Windows.Forms.Padding(0);
            this.rbSensor4TapUpstream.Name = "rbSensor4TapUpstream";
            this.rbSensor4TapUpstream.Size = new System.Drawing.Size(76, 19);
            this.rbSensor4TapUpstream.TabIndex = 0;
            this.rbSensor4TapUpstream.Text = "Upstream";
            this.rbSensor4TapUpstream.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbSensor4TapUpstream.UseVisualStyleBackColor = true;
            this.rbSensor4TapUpstream.CheckedChanged += new System.EventHandler(this.rbSensor4TapUpstream_CheckedChanged);
            // 
            // lblSensor4TapPosition
            // 
            this.lblSensor4TapPosition.AutoSize = true;
            this.lblSensor4TapPosition.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4TapPosition.Location = new System.Drawing.Point(3, 350);
            this.lblSensor4TapPosition.Name = "lblSensor4TapPosition";
            this.lblSensor4TapPosition.Size = new System.Drawing.Size(72, 15);
            this.lblSensor4TapPosition.TabIndex = 19;
            this.lblSensor4TapPosition.Text = "Tap Position";
            // 
            // lblSensor4PipeMaterial
            // 
            this.lblSensor4PipeMaterial.AutoSize = true;
            this.lblSensor4PipeMaterial.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4PipeMaterial.Location = new System.Drawing.Point(3, 318);
            this.lblSensor4PipeMaterial.Name = "lblSensor4PipeMaterial";
            this.lblSensor4PipeMaterial.Size = new System.Drawing.Size(76, 15);
            this.lblSensor4PipeMaterial.TabIndex = 17;
            this.lblSensor4PipeMaterial.Text = "Pipe Material";
            // 
            // lblSensor4OrificeMaterial
            // 
            this.lblSensor4OrificeMaterial.AutoSize = true;
            this.lblSensor4OrificeMaterial.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4OrificeMaterial.Location = new System.Drawing.Point(3, 292);
            this.lblSensor4OrificeMaterial.Name = "lblSensor4OrificeMaterial";
            this.lblSensor4OrificeMaterial.Size = new System.Drawing.Size(88, 15);
            this.lblSensor4OrificeMaterial.TabIndex = 15;
            this.lblSensor4OrificeMaterial.Text = "Orifice Material";
            // 
            // tbSensor4PipeSize
            // 
            this.tbSensor4PipeSize.Location = new System.Drawing.Point(174, 264);
            this.tbSensor4PipeSize.Name = "tbSensor4PipeSize";
            this.tbSensor4PipeSize.Size = new System.Drawing.Size(80, 20);
            this.tbSensor4PipeSize.TabIndex = 14;
            this.tbSensor4PipeSize.TextChanged += new System.EventHandler(this.tbSensor4PipeSize_TextChanged);
            // 
            // lblSensor4PipeSize
            // 
            this.lblSensor4PipeSize.AutoSize = true;
            this.lblSensor4PipeSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4PipeSize.Location = new System.Drawing.Point(3, 266);
            this.lblSensor4PipeSize.Name = "lblSensor4PipeSize";
            this.lblSensor4PipeSize.Size = new System.Drawing.Size(52, 15);
            this.lblSensor4PipeSize.TabIndex = 13;
            this.lblSensor4PipeSize.Text = "Pipe size";
            // 
            // tbSensor4OrificeSize
            // 
            this.tbSensor4OrificeSize.Location = new System.Drawing.Point(174, 238);
            this.tbSensor4OrificeSize.Name = "tbSensor4OrificeSize";
            this.tbSensor4OrificeSize.Size = new System.Drawing.Size(80, 20);
            this.tbSensor4OrificeSize.TabIndex = 12;
            this.tbSensor4OrificeSize.TextChanged += new System.EventHandler(this.tbSensor4OrificeSize_TextChanged);
            // 
            // lblSensor4OrificeSize
            // 
            this.lblSensor4OrificeSize.AutoSize = true;
            this.lblSensor4OrificeSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4OrificeSize.Location = new System.Drawing.Point(3, 240);
            this.lblSensor4OrificeSize.Name = "lblSensor4OrificeSize";
            this.lblSensor4OrificeSize.Size = new System.Drawing.Size(65, 15);
            this.lblSensor4OrificeSize.TabIndex = 11;
            this.lblSensor4OrificeSize.Text = "Orifice Size";
            // 
            // tbSensor4BaseTemp
            // 
            this.tbSensor4BaseTemp.Location = new System.Drawing.Point(174, 212);
            this.tbSensor4BaseTemp.Name = "tbSensor4BaseTemp";
            this.tbSensor4BaseTemp.Size = new System.Drawing.Size(80, 20);
            this.tbSensor4BaseTemp.TabIndex = 10;
            this.tbSensor4BaseTemp.TextChanged += new System.EventHandler(this.tbSensor4BaseTemp_TextChanged);
            // 
            // lblSensor4BaseTemp
            // 
            this.lblSensor4BaseTemp.AutoSize = true;
            this.lblSensor4BaseTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4BaseTemp.Location = new System.Drawing.Point(3, 214);
            this.lblSensor4BaseTemp.Name = "lblSensor4BaseTemp";
            this.lblSensor4BaseTemp.Size = new System.Drawing.Size(101, 15);
            this.lblSensor4BaseTemp.TabIndex = 9;
            this.lblSensor4BaseTemp.Text = "Base Temperature";
            // 
            // tbSensor4OrificeTemp
            // 
            this.tbSensor4OrificeTemp.Location = new System.Drawing.Point(174, 186);
            this.tbSensor4OrificeTemp.Name = "tbSensor4OrificeTemp";
            this.tbSensor4OrificeTemp.Size = new System.Drawing.Size(80, 20);
            this.tbSensor4OrificeTemp.TabIndex = 8;
            this.tbSensor4OrificeTemp.TextChanged += new System.EventHandler(this.tbSensor4OrificeTemp_TextChanged);
            // 
            // lblSensor4OrificeTemp
            // 
            this.lblSensor4OrificeTemp.AutoSize = true;
            this.lblSensor4OrificeTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensor4OrificeTemp.Location = new System.Drawing.Point(3, 188);
            this.lblSensor4OrificeTemp.Name = "lblSensor4OrificeTemp";
            this.lblSensor4OrificeTemp.Size = new System.Drawing.Size(165, 15);
            this.lblSensor4OrificeTemp.TabIndex = 7;
            this.lblSensor4OrificeTemp.Text = "Orifice Reference temperature";
            // 
            // tbSensor4PipeTemp
            // 
            this.tbSensor4PipeTemp.Location = new System.Drawing.Point(174, 160);
            this.tbSensor4PipeTemp.Name = "tbSensor4PipeTemp";
            this.tbSensor4PipeTemp.Size = new System.Drawing.Size(80, 20);
            this.tbSensor4PipeTemp.TabIndex = 6;
            this.tbSensor4PipeTemp.TextChanged += new System.EventHandler(this.tbSensor4PipeTemp_TextChanged);
            // 
            // lblSensor4PipeTemp
            // 
            this.lblSensor4PipeTemp.AutoSize = true;
        }
    }
}
