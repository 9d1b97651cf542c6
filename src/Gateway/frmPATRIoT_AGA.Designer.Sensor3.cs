using System;
using System.Windows.Forms;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
        private void InitializeComponentPart3()
        {
            {
                this.lblSensor4PipeTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor4PipeTemp.Location = new System.Drawing.Point(3, 162);
                this.lblSensor4PipeTemp.Name = "lblSensor4PipeTemp";
                this.lblSensor4PipeTemp.Size = new System.Drawing.Size(153, 15);
                this.lblSensor4PipeTemp.TabIndex = 5;
                this.lblSensor4PipeTemp.Text = "Pipe Reference temperature";
                // 
                // tbSensor4ModbusID
                // 
                this.tbSensor4ModbusID.Location = new System.Drawing.Point(174, 82);
                this.tbSensor4ModbusID.Name = "tbSensor4ModbusID";
                this.tbSensor4ModbusID.Size = new System.Drawing.Size(115, 20);
                this.tbSensor4ModbusID.TabIndex = 4;
                this.tbSensor4ModbusID.TextChanged += new System.EventHandler(this.tbSensor4ModbusID_TextChanged);
                // 
                // lblSensor4ModbusID
                // 
                this.lblSensor4ModbusID.AutoSize = true;
                this.lblSensor4ModbusID.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor4ModbusID.Location = new System.Drawing.Point(3, 84);
                this.lblSensor4ModbusID.Name = "lblSensor4ModbusID";
                this.lblSensor4ModbusID.Size = new System.Drawing.Size(65, 15);
                this.lblSensor4ModbusID.TabIndex = 3;
                this.lblSensor4ModbusID.Text = "Modbus ID";
                // 
                // cbSensor4Type
                // 
                this.cbSensor4Type.FormattingEnabled = true;
                this.cbSensor4Type.Items.AddRange(new object[] {
            "AGA3 Manual",
            "AGA3 Fixed AGA8",
            "AGA3 Variable AGA8"});
                this.cbSensor4Type.Location = new System.Drawing.Point(174, 56);
                this.cbSensor4Type.Name = "cbSensor4Type";
                this.cbSensor4Type.Size = new System.Drawing.Size(115, 21);
                this.cbSensor4Type.TabIndex = 44;
                this.cbSensor4Type.SelectedIndexChanged += new System.EventHandler(this.cbSensor4Type_SelectedIndexChanged);
                // 
                // lblSensor4Type
                // 
                this.lblSensor4Type.AutoSize = true;
                this.lblSensor4Type.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor4Type.Location = new System.Drawing.Point(3, 58);
                this.lblSensor4Type.Name = "lblSensor4Type";
                this.lblSensor4Type.Size = new System.Drawing.Size(32, 15);
                this.lblSensor4Type.TabIndex = 45;
                this.lblSensor4Type.Text = "Type";
                // 
                // cbSensor4Model
                // 
                this.cbSensor4Model.FormattingEnabled = true;
                this.cbSensor4Model.Items.AddRange(new object[] {
            "Rosemount 3095FB",
            "Rosemount 4088"});
                this.cbSensor4Model.Location = new System.Drawing.Point(174, 29);
                this.cbSensor4Model.Name = "cbSensor4Model";
                this.cbSensor4Model.Size = new System.Drawing.Size(115, 21);
                this.cbSensor4Model.TabIndex = 2;
                this.cbSensor4Model.SelectedIndexChanged += new System.EventHandler(this.cbSensor4Model_SelectedIndexChanged);
                // 
                // lblSensor4Model
                // 
                this.lblSensor4Model.AutoSize = true;
                this.lblSensor4Model.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor4Model.Location = new System.Drawing.Point(3, 31);
                this.lblSensor4Model.Name = "lblSensor4Model";
                this.lblSensor4Model.Size = new System.Drawing.Size(41, 15);
                this.lblSensor4Model.TabIndex = 1;
                this.lblSensor4Model.Text = "Model";
                // 
                // sensor4GasCompsPanel
                // 
                this.sensor4GasCompsPanel.Controls.Add(this.btnSensor4GasComp);
                this.sensor4GasCompsPanel.Location = new System.Drawing.Point(0, 455);
                this.sensor4GasCompsPanel.Margin = new System.Windows.Forms.Padding(0);
                this.sensor4GasCompsPanel.Name = "sensor4GasCompsPanel";
                this.sensor4GasCompsPanel.Size = new System.Drawing.Size(293, 29);
                this.sensor4GasCompsPanel.TabIndex = 20;
                // 
                // btnSensor4GasComp
                // 
                this.btnSensor4GasComp.Anchor = System.Windows.Forms.AnchorStyles.Top;
                this.btnSensor4GasComp.Location = new System.Drawing.Point(67, 0);
                this.btnSensor4GasComp.Name = "btnSensor4GasComp";
                this.btnSensor4GasComp.Size = new System.Drawing.Size(158, 23);
                this.btnSensor4GasComp.TabIndex = 40;
                this.btnSensor4GasComp.Text = "Gas Compositions";
                this.btnSensor4GasComp.UseVisualStyleBackColor = true;
                this.btnSensor4GasComp.Click += new System.EventHandler(this.btnSensor4GasComp_Click);
                // 
                // sensor3StatusPanel
                // 
                this.sensor3StatusPanel.AutoSize = true;
                this.sensor3StatusPanel.Controls.Add(this.sensor3FlowThisHour);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3FlowThisHour);
                this.sensor3StatusPanel.Controls.Add(this.btnSensor3FlowHistory);
                this.sensor3StatusPanel.Controls.Add(this.btnSensor3ClearFlow);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3StatusTitle);
                this.sensor3StatusPanel.Controls.Add(this.sensor3FlowToday);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3FlowToday);
                this.sensor3StatusPanel.Controls.Add(this.sensor3FlowTotal);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3FlowTotal);
                this.sensor3StatusPanel.Controls.Add(this.sensor3SPUnits);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3SPUnits);
                this.sensor3StatusPanel.Controls.Add(this.sensor3DPUnits);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3DPUnits);
                this.sensor3StatusPanel.Controls.Add(this.sensor3TempUnits);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3TempUnits);
                this.sensor3StatusPanel.Controls.Add(this.sensor3Compressibility);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3Compress);
                this.sensor3StatusPanel.Controls.Add(this.sensor3BaseCompressibility);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3BaseCompress);
                this.sensor3StatusPanel.Controls.Add(this.sensor3FlowCompressibility);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3FlowCompress);
                this.sensor3StatusPanel.Controls.Add(this.sensor3SpecificGravity);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3Gravity);
                this.sensor3StatusPanel.Controls.Add(this.sensor3Flow);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3Flow);
                this.sensor3StatusPanel.Controls.Add(this.sensor3Status);
                this.sensor3StatusPanel.Controls.Add(this.lblSensor3Status);
                this.sensor3StatusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.sensor3StatusPanel.Location = new System.Drawing.Point(295, 1063);
                this.sensor3StatusPanel.Margin = new System.Windows.Forms.Padding(0);
                this.sensor3StatusPanel.Name = "sensor3StatusPanel";
                this.sensor3StatusPanel.Size = new System.Drawing.Size(278, 484);
                this.sensor3StatusPanel.TabIndex = 9;
                // 
                // btnSensor3FlowHistory
                // 
                this.btnSensor3FlowHistory.Location = new System.Drawing.Point(3, 346);
                this.btnSensor3FlowHistory.Name = "btnSensor3FlowHistory";
                this.btnSensor3FlowHistory.Size = new System.Drawing.Size(100, 23);
                this.btnSensor3FlowHistory.TabIndex = 37;
                this.btnSensor3FlowHistory.Text = "Flow History";
                this.btnSensor3FlowHistory.UseVisualStyleBackColor = true;
                this.btnSensor3FlowHistory.Click += new System.EventHandler(this.btnSensor3FlowHistory_Click);
                // 
                // btnSensor3ClearFlow
                // 
                this.btnSensor3ClearFlow.Location = new System.Drawing.Point(126, 346);
                this.btnSensor3ClearFlow.Name = "btnSensor3ClearFlow";
                this.btnSensor3ClearFlow.Size = new System.Drawing.Size(100, 23);
                this.btnSensor3ClearFlow.TabIndex = 35;
                this.btnSensor3ClearFlow.Text = "Clear Flow Totals";
                this.btnSensor3ClearFlow.UseVisualStyleBackColor = true;
                this.btnSensor3ClearFlow.Click += new System.EventHandler(this.btnSensor3ClearFlow_Click);
                // 
                // lblSensor3StatusTitle
                // 
                this.lblSensor3StatusTitle.AutoSize = true;
                this.lblSensor3StatusTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3StatusTitle.Location = new System.Drawing.Point(3, 5);
                this.lblSensor3StatusTitle.Name = "lblSensor3StatusTitle";
                this.lblSensor3StatusTitle.Size = new System.Drawing.Size(93, 15);
                this.lblSensor3StatusTitle.TabIndex = 34;
                this.lblSensor3StatusTitle.Text = "Sensor 3 Status";
                // 
                // sensor3FlowToday
                // 
                this.sensor3FlowToday.AutoSize = true;
                this.sensor3FlowToday.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3FlowToday.Location = new System.Drawing.Point(168, 318);
                this.sensor3FlowToday.Name = "sensor3FlowToday";
                this.sensor3FlowToday.Size = new System.Drawing.Size(58, 15);
                this.sensor3FlowToday.TabIndex = 23;
                this.sensor3FlowToday.Text = "Unknown";
                // 
                // lblSensor3FlowToday
                // 
                this.lblSensor3FlowToday.AutoSize = true;
                this.lblSensor3FlowToday.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3FlowToday.Location = new System.Drawing.Point(3, 318);
                this.lblSensor3FlowToday.Name = "lblSensor3FlowToday";
                this.lblSensor3FlowToday.Size = new System.Drawing.Size(67, 15);
                this.lblSensor3FlowToday.TabIndex = 22;
                this.lblSensor3FlowToday.Text = "Flow Today";
                // 
                // sensor3FlowTotal
                // 
                this.sensor3FlowTotal.AutoSize = true;
                this.sensor3FlowTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3FlowTotal.Location = new System.Drawing.Point(168, 266);
                this.sensor3FlowTotal.Name = "sensor3FlowTotal";
                this.sensor3FlowTotal.Size = new System.Drawing.Size(58, 15);
                this.sensor3FlowTotal.TabIndex = 21;
                this.sensor3FlowTotal.Text = "Unknown";
                // 
                // lblSensor3FlowTotal
                // 
                this.lblSensor3FlowTotal.AutoSize = true;
                this.lblSensor3FlowTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3FlowTotal.Location = new System.Drawing.Point(3, 266);
                this.lblSensor3FlowTotal.Name = "lblSensor3FlowTotal";
                this.lblSensor3FlowTotal.Size = new System.Drawing.Size(61, 15);
                this.lblSensor3FlowTotal.TabIndex = 20;
                this.lblSensor3FlowTotal.Text = "Flow Total";
                // 
                // sensor3SPUnits
                // 
                this.sensor3SPUnits.AutoSize = true;
                this.sensor3SPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3SPUnits.Location = new System.Drawing.Point(168, 240);
                this.sensor3SPUnits.Name = "sensor3SPUnits";
                this.sensor3SPUnits.Size = new System.Drawing.Size(58, 15);
                this.sensor3SPUnits.TabIndex = 19;
                this.sensor3SPUnits.Text = "Unknown";
                // 
                // lblSensor3SPUnits
                // 
                this.lblSensor3SPUnits.AutoSize = true;
                this.lblSensor3SPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3SPUnits.Location = new System.Drawing.Point(3, 240);
                this.lblSensor3SPUnits.Name = "lblSensor3SPUnits";
                this.lblSensor3SPUnits.Size = new System.Drawing.Size(113, 15);
                this.lblSensor3SPUnits.TabIndex = 18;
                this.lblSensor3SPUnits.Text = "Static Pressure Units";
                // 
                // sensor3DPUnits
                // 
                this.sensor3DPUnits.AutoSize = true;
                this.sensor3DPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3DPUnits.Location = new System.Drawing.Point(168, 214);
                this.sensor3DPUnits.Name = "sensor3DPUnits";
                this.sensor3DPUnits.Size = new System.Drawing.Size(58, 15);
                this.sensor3DPUnits.TabIndex = 17;
                this.sensor3DPUnits.Text = "Unknown";
                // 
                // lblSensor3DPUnits
                // 
                this.lblSensor3DPUnits.AutoSize = true;
                this.lblSensor3DPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3DPUnits.Location = new System.Drawing.Point(3, 214);
                this.lblSensor3DPUnits.Name = "lblSensor3DPUnits";
                this.lblSensor3DPUnits.Size = new System.Drawing.Size(136, 15);
                this.lblSensor3DPUnits.TabIndex = 16;
                this.lblSensor3DPUnits.Text = "Differntial Pressure Units";
                // 
                // sensor3TempUnits
                // 
                this.sensor3TempUnits.AutoSize = true;
                this.sensor3TempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3TempUnits.Location = new System.Drawing.Point(168, 188);
                this.sensor3TempUnits.Name = "sensor3TempUnits";
                this.sensor3TempUnits.Size = new System.Drawing.Size(58, 15);
                this.sensor3TempUnits.TabIndex = 15;
                this.sensor3TempUnits.Text = "Unknown";
                // 
                // lblSensor3TempUnits
                // 
                this.lblSensor3TempUnits.AutoSize = true;
                this.lblSensor3TempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3TempUnits.Location = new System.Drawing.Point(3, 188);
                this.lblSensor3TempUnits.Name = "lblSensor3TempUnits";
                this.lblSensor3TempUnits.Size = new System.Drawing.Size(104, 15);
                this.lblSensor3TempUnits.TabIndex = 14;
                this.lblSensor3TempUnits.Text = "Temperature Units";
                // 
                // sensor3Compressibility
                // 
                this.sensor3Compressibility.AutoSize = true;
                this.sensor3Compressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3Compressibility.Location = new System.Drawing.Point(168, 162);
                this.sensor3Compressibility.Name = "sensor3Compressibility";
                this.sensor3Compressibility.Size = new System.Drawing.Size(58, 15);
                this.sensor3Compressibility.TabIndex = 13;
                this.sensor3Compressibility.Text = "Unknown";
                // 
                // lblSensor3Compress
                // 
                this.lblSensor3Compress.AutoSize = true;
                this.lblSensor3Compress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3Compress.Location = new System.Drawing.Point(3, 162);
                this.lblSensor3Compress.Name = "lblSensor3Compress";
                this.lblSensor3Compress.Size = new System.Drawing.Size(89, 15);
                this.lblSensor3Compress.TabIndex = 12;
                this.lblSensor3Compress.Text = "Compressibility";
                // 
                // sensor3BaseCompressibility
                // 
                this.sensor3BaseCompressibility.AutoSize = true;
                this.sensor3BaseCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3BaseCompressibility.Location = new System.Drawing.Point(168, 136);
                this.sensor3BaseCompressibility.Name = "sensor3BaseCompressibility";
                this.sensor3BaseCompressibility.Size = new System.Drawing.Size(58, 15);
                this.sensor3BaseCompressibility.TabIndex = 11;
                this.sensor3BaseCompressibility.Text = "Unknown";
                // 
                // lblSensor3BaseCompress
                // 
                this.lblSensor3BaseCompress.AutoSize = true;
                this.lblSensor3BaseCompress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3BaseCompress.Location = new System.Drawing.Point(3, 136);
                this.lblSensor3BaseCompress.Name = "lblSensor3BaseCompress";
                this.lblSensor3BaseCompress.Size = new System.Drawing.Size(116, 15);
                this.lblSensor3BaseCompress.TabIndex = 10;
                this.lblSensor3BaseCompress.Text = "Base Compressibility";
                // 
                // sensor3FlowCompressibility
                // 
                this.sensor3FlowCompressibility.AutoSize = true;
                this.sensor3FlowCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3FlowCompressibility.Location = new System.Drawing.Point(168, 110);
                this.sensor3FlowCompressibility.Name = "sensor3FlowCompressibility";
                this.sensor3FlowCompressibility.Size = new System.Drawing.Size(58, 15);
                this.sensor3FlowCompressibility.TabIndex = 9;
                this.sensor3FlowCompressibility.Text = "Unknown";
                // 
                // lblSensor3FlowCompress
                // 
                this.lblSensor3FlowCompress.AutoSize = true;
                this.lblSensor3FlowCompress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3FlowCompress.Location = new System.Drawing.Point(3, 110);
                this.lblSensor3FlowCompress.Name = "lblSensor3FlowCompress";
                this.lblSensor3FlowCompress.Size = new System.Drawing.Size(134, 15);
                this.lblSensor3FlowCompress.TabIndex = 8;
                this.lblSensor3FlowCompress.Text = "Flowing Compressibility";
                // 
                // sensor3SpecificGravity
                // 
                this.sensor3SpecificGravity.AutoSize = true;
                this.sensor3SpecificGravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3SpecificGravity.Location = new System.Drawing.Point(168, 82);
                this.sensor3SpecificGravity.Name = "sensor3SpecificGravity";
                this.sensor3SpecificGravity.Size = new System.Drawing.Size(58, 15);
                this.sensor3SpecificGravity.TabIndex = 7;
                this.sensor3SpecificGravity.Text = "Unknown";
                // 
                // lblSensor3Gravity
                // 
                this.lblSensor3Gravity.AutoSize = true;
                this.lblSensor3Gravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3Gravity.Location = new System.Drawing.Point(3, 84);
                this.lblSensor3Gravity.Name = "lblSensor3Gravity";
                this.lblSensor3Gravity.Size = new System.Drawing.Size(88, 15);
                this.lblSensor3Gravity.TabIndex = 6;
                this.lblSensor3Gravity.Text = "Specific Gravity";
                // 
                // sensor3Flow
                // 
                this.sensor3Flow.AutoSize = true;
                this.sensor3Flow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3Flow.Location = new System.Drawing.Point(168, 56);
                this.sensor3Flow.Name = "sensor3Flow";
                this.sensor3Flow.Size = new System.Drawing.Size(58, 15);
                this.sensor3Flow.TabIndex = 5;
                this.sensor3Flow.Text = "Unknown";
                // 
                // lblSensor3Flow
                // 
                this.lblSensor3Flow.AutoSize = true;
                this.lblSensor3Flow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3Flow.Location = new System.Drawing.Point(3, 58);
                this.lblSensor3Flow.Name = "lblSensor3Flow";
                this.lblSensor3Flow.Size = new System.Drawing.Size(32, 15);
                this.lblSensor3Flow.TabIndex = 4;
                this.lblSensor3Flow.Text = "Flow";
                // 
                // sensor3Status
                // 
                this.sensor3Status.AutoSize = true;
                this.sensor3Status.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3Status.Location = new System.Drawing.Point(168, 31);
                this.sensor3Status.Name = "sensor3Status";
                this.sensor3Status.Size = new System.Drawing.Size(58, 15);
                this.sensor3Status.TabIndex = 3;
                this.sensor3Status.Text = "Unknown";
                // 
                // lblSensor3Status
                // 
                this.lblSensor3Status.AutoSize = true;
                this.lblSensor3Status.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3Status.Location = new System.Drawing.Point(3, 31);
                this.lblSensor3Status.Name = "lblSensor3Status";
                this.lblSensor3Status.Size = new System.Drawing.Size(77, 15);
                this.lblSensor3Status.TabIndex = 2;
                this.lblSensor3Status.Text = "Sensor Status";
                // 
                // sensor3TableLayout
                // 
                this.sensor3TableLayout.AutoSize = true;
                this.sensor3TableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.sensor3TableLayout.ColumnCount = 1;
                this.sensor3TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.sensor3TableLayout.Controls.Add(this.sensor3CompressPanel, 0, 1);
                this.sensor3TableLayout.Controls.Add(this.sensor3SettingsPanel, 0, 0);
                this.sensor3TableLayout.Controls.Add(this.sensor3GasCompsPanel, 0, 2);
                this.sensor3TableLayout.Location = new System.Drawing.Point(1, 1063);
                this.sensor3TableLayout.Margin = new System.Windows.Forms.Padding(0);
                this.sensor3TableLayout.Name = "sensor3TableLayout";
                this.sensor3TableLayout.RowCount = 3;
                this.sensor3TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.sensor3TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.sensor3TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.sensor3TableLayout.Size = new System.Drawing.Size(293, 484);
                this.sensor3TableLayout.TabIndex = 15;
                // 
                // sensor3CompressPanel
                // 
                this.sensor3CompressPanel.Controls.Add(this.lblSensor3FlowCompressibility);
                this.sensor3CompressPanel.Controls.Add(this.tbSensor3FlowCompressibility);
                this.sensor3CompressPanel.Controls.Add(this.lblSensor3BaseCompressibility);
                this.sensor3CompressPanel.Controls.Add(this.tbSensor3BaseCompressibility);
                this.sensor3CompressPanel.Controls.Add(this.lblSensor3SpecificGravity);
                this.sensor3CompressPanel.Controls.Add(this.tbSensor3SpecificGravity);
                this.sensor3CompressPanel.Location = new System.Drawing.Point(0, 375);
                this.sensor3CompressPanel.Margin = new System.Windows.Forms.Padding(0);
                this.sensor3CompressPanel.Name = "sensor3CompressPanel";
                this.sensor3CompressPanel.Size = new System.Drawing.Size(293, 80);
                this.sensor3CompressPanel.TabIndex = 16;
                // 
                // lblSensor3FlowCompressibility
                // 
                this.lblSensor3FlowCompressibility.AutoSize = true;
                this.lblSensor3FlowCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3FlowCompressibility.Location = new System.Drawing.Point(4, 2);
                this.lblSensor3FlowCompressibility.Name = "lblSensor3FlowCompressibility";
                this.lblSensor3FlowCompressibility.Size = new System.Drawing.Size(117, 15);
                this.lblSensor3FlowCompressibility.TabIndex = 21;
                this.lblSensor3FlowCompressibility.Text = "Flow Compressibility";
                // 
                // tbSensor3FlowCompressibility
                // 
                this.tbSensor3FlowCompressibility.Location = new System.Drawing.Point(175, 0);
                this.tbSensor3FlowCompressibility.Name = "tbSensor3FlowCompressibility";
                this.tbSensor3FlowCompressibility.Size = new System.Drawing.Size(115, 20);
                this.tbSensor3FlowCompressibility.TabIndex = 22;
                this.tbSensor3FlowCompressibility.TextChanged += new System.EventHandler(this.tbSensor3FlowCompressibility_TextChanged);
                // 
                // lblSensor3BaseCompressibility
                // 
                this.lblSensor3BaseCompressibility.AutoSize = true;
                this.lblSensor3BaseCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3BaseCompressibility.Location = new System.Drawing.Point(4, 28);
                this.lblSensor3BaseCompressibility.Name = "lblSensor3BaseCompressibility";
                this.lblSensor3BaseCompressibility.Size = new System.Drawing.Size(116, 15);
                this.lblSensor3BaseCompressibility.TabIndex = 23;
                this.lblSensor3BaseCompressibility.Text = "Base Compressibility";
                // 
                // tbSensor3BaseCompressibility
                // 
                this.tbSensor3BaseCompressibility.Location = new System.Drawing.Point(175, 26);
                this.tbSensor3BaseCompressibility.Name = "tbSensor3BaseCompressibility";
                this.tbSensor3BaseCompressibility.Size = new System.Drawing.Size(115, 20);
                this.tbSensor3BaseCompressibility.TabIndex = 24;
                this.tbSensor3BaseCompressibility.TextChanged += new System.EventHandler(this.tbSensor3BaseCompressibility_TextChanged);
                // 
                // lblSensor3SpecificGravity
                // 
                this.lblSensor3SpecificGravity.AutoSize = true;
                this.lblSensor3SpecificGravity.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3SpecificGravity.Location = new System.Drawing.Point(4, 54);
                this.lblSensor3SpecificGravity.Name = "lblSensor3SpecificGravity";
                this.lblSensor3SpecificGravity.Size = new System.Drawing.Size(88, 15);
                this.lblSensor3SpecificGravity.TabIndex = 25;
                this.lblSensor3SpecificGravity.Text = "Specific Gravity";
                // 
                // tbSensor3SpecificGravity
                // 
                this.tbSensor3SpecificGravity.Location = new System.Drawing.Point(175, 54);
                this.tbSensor3SpecificGravity.Name = "tbSensor3SpecificGravity";
                this.tbSensor3SpecificGravity.Size = new System.Drawing.Size(115, 20);
                this.tbSensor3SpecificGravity.TabIndex = 26;
                this.tbSensor3SpecificGravity.TextChanged += new System.EventHandler(this.tbSensor3SpecificGravity_TextChanged);
                // 
                // sensor3SettingsPanel
                // 
                this.sensor3SettingsPanel.Controls.Add(this.sensor3AtmosphericUnits);
                this.sensor3SettingsPanel.Controls.Add(this.sensor3OrificeTempUnits);
                this.sensor3SettingsPanel.Controls.Add(this.sensor3BaseTempUnits);
                this.sensor3SettingsPanel.Controls.Add(this.sensor3BasePressureUnits);
                this.sensor3SettingsPanel.Controls.Add(this.sensor3OrificeSizeUnits);
                this.sensor3SettingsPanel.Controls.Add(this.sensor3PipeSizeUnits);
                this.sensor3SettingsPanel.Controls.Add(this.sensor3PipeTempUnits);
                this.sensor3SettingsPanel.Controls.Add(this.btnSensor3SetDefaults);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3SettingsTitle);
                this.sensor3SettingsPanel.Controls.Add(this.cbSensor3PipeMaterial);
                this.sensor3SettingsPanel.Controls.Add(this.cbSensor3OrificeMaterial);
                this.sensor3SettingsPanel.Controls.Add(this.tbSensor3BasePressure);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3BasePressure);
                this.sensor3SettingsPanel.Controls.Add(this.tbSensor3AtmosphericPressure);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3AtmosphericPressure);
                this.sensor3SettingsPanel.Controls.Add(this.panel3);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3TapPosition);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3PipeMaterial);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3OrificeMaterial);
                this.sensor3SettingsPanel.Controls.Add(this.tbSensor3PipeSize);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3PipeSize);
                this.sensor3SettingsPanel.Controls.Add(this.tbSensor3OrificeSize);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3OrificeSize);
                this.sensor3SettingsPanel.Controls.Add(this.tbSensor3BaseTemp);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3BaseTemp);
                this.sensor3SettingsPanel.Controls.Add(this.tbSensor3OrificeTemp);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3OrificeTemp);
                this.sensor3SettingsPanel.Controls.Add(this.tbSensor3PipeTemp);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3PipeTemp);
                this.sensor3SettingsPanel.Controls.Add(this.tbSensor3ModbusID);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3ModbusID);
                this.sensor3SettingsPanel.Controls.Add(this.cbSensor3Type);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3Type);
                this.sensor3SettingsPanel.Controls.Add(this.cbSensor3Model);
                this.sensor3SettingsPanel.Controls.Add(this.lblSensor3Model);
                this.sensor3SettingsPanel.Location = new System.Drawing.Point(0, 0);
                this.sensor3SettingsPanel.Margin = new System.Windows.Forms.Padding(0);
                this.sensor3SettingsPanel.Name = "sensor3SettingsPanel";
                this.sensor3SettingsPanel.Size = new System.Drawing.Size(293, 375);
                this.sensor3SettingsPanel.TabIndex = 8;
                // 
                // sensor3AtmosphericUnits
                // 
                this.sensor3AtmosphericUnits.AutoSize = true;
                this.sensor3AtmosphericUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3AtmosphericUnits.Location = new System.Drawing.Point(260, 110);
                this.sensor3AtmosphericUnits.Name = "sensor3AtmosphericUnits";
                this.sensor3AtmosphericUnits.Size = new System.Drawing.Size(24, 15);
                this.sensor3AtmosphericUnits.TabIndex = 55;
                this.sensor3AtmosphericUnits.Text = "NA";
                // 
                // sensor3OrificeTempUnits
                // 
                this.sensor3OrificeTempUnits.AutoSize = true;
                this.sensor3OrificeTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3OrificeTempUnits.Location = new System.Drawing.Point(260, 188);
                this.sensor3OrificeTempUnits.Name = "sensor3OrificeTempUnits";
                this.sensor3OrificeTempUnits.Size = new System.Drawing.Size(24, 15);
                this.sensor3OrificeTempUnits.TabIndex = 54;
                this.sensor3OrificeTempUnits.Text = "NA";
                // 
                // sensor3BaseTempUnits
                // 
                this.sensor3BaseTempUnits.AutoSize = true;
                this.sensor3BaseTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3BaseTempUnits.Location = new System.Drawing.Point(260, 214);
                this.sensor3BaseTempUnits.Name = "sensor3BaseTempUnits";
                this.sensor3BaseTempUnits.Size = new System.Drawing.Size(24, 15);
                this.sensor3BaseTempUnits.TabIndex = 53;
                this.sensor3BaseTempUnits.Text = "NA";
                // 
                // sensor3BasePressureUnits
                // 
                this.sensor3BasePressureUnits.AutoSize = true;
                this.sensor3BasePressureUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3BasePressureUnits.Location = new System.Drawing.Point(260, 136);
                this.sensor3BasePressureUnits.Name = "sensor3BasePressureUnits";
                this.sensor3BasePressureUnits.Size = new System.Drawing.Size(24, 15);
                this.sensor3BasePressureUnits.TabIndex = 52;
                this.sensor3BasePressureUnits.Text = "NA";
                // 
                // sensor3OrificeSizeUnits
                // 
                this.sensor3OrificeSizeUnits.AutoSize = true;
                this.sensor3OrificeSizeUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3OrificeSizeUnits.Location = new System.Drawing.Point(260, 240);
                this.sensor3OrificeSizeUnits.Name = "sensor3OrificeSizeUnits";
                this.sensor3OrificeSizeUnits.Size = new System.Drawing.Size(24, 15);
                this.sensor3OrificeSizeUnits.TabIndex = 51;
                this.sensor3OrificeSizeUnits.Text = "NA";
                // 
                // sensor3PipeSizeUnits
                // 
                this.sensor3PipeSizeUnits.AutoSize = true;
                this.sensor3PipeSizeUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3PipeSizeUnits.Location = new System.Drawing.Point(260, 266);
                this.sensor3PipeSizeUnits.Name = "sensor3PipeSizeUnits";
                this.sensor3PipeSizeUnits.Size = new System.Drawing.Size(24, 15);
                this.sensor3PipeSizeUnits.TabIndex = 50;
                this.sensor3PipeSizeUnits.Text = "NA";
                // 
                // sensor3PipeTempUnits
                // 
                this.sensor3PipeTempUnits.AutoSize = true;
                this.sensor3PipeTempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor3PipeTempUnits.Location = new System.Drawing.Point(260, 162);
                this.sensor3PipeTempUnits.Name = "sensor3PipeTempUnits";
                this.sensor3PipeTempUnits.Size = new System.Drawing.Size(24, 15);
                this.sensor3PipeTempUnits.TabIndex = 49;
                this.sensor3PipeTempUnits.Text = "NA";
                // 
                // btnSensor3SetDefaults
                // 
                this.btnSensor3SetDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.btnSensor3SetDefaults.Location = new System.Drawing.Point(183, 1);
                this.btnSensor3SetDefaults.Name = "btnSensor3SetDefaults";
                this.btnSensor3SetDefaults.Size = new System.Drawing.Size(100, 23);
                this.btnSensor3SetDefaults.TabIndex = 37;
                this.btnSensor3SetDefaults.Text = "Set Defaults";
                this.btnSensor3SetDefaults.UseVisualStyleBackColor = true;
                this.btnSensor3SetDefaults.Click += new System.EventHandler(this.btnSensor3SetDefaults_Click);
                // 
                // lblSensor3SettingsTitle
                // 
                this.lblSensor3SettingsTitle.AutoSize = true;
                this.lblSensor3SettingsTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3SettingsTitle.Location = new System.Drawing.Point(3, 5);
                this.lblSensor3SettingsTitle.Name = "lblSensor3SettingsTitle";
                this.lblSensor3SettingsTitle.Size = new System.Drawing.Size(104, 15);
                this.lblSensor3SettingsTitle.TabIndex = 33;
                this.lblSensor3SettingsTitle.Text = "Sensor 3 Settings";
                // 
                // cbSensor3PipeMaterial
                // 
                this.cbSensor3PipeMaterial.FormattingEnabled = true;
                this.cbSensor3PipeMaterial.Items.AddRange(new object[] {
            "Stainless Steel",
            "Monel",
            "Carbon Steel",
            "Stainless Steel 304",
            "Stainless Steel 316"});
                this.cbSensor3PipeMaterial.Location = new System.Drawing.Point(174, 316);
                this.cbSensor3PipeMaterial.Name = "cbSensor3PipeMaterial";
                this.cbSensor3PipeMaterial.Size = new System.Drawing.Size(115, 21);
                this.cbSensor3PipeMaterial.TabIndex = 31;
                this.cbSensor3PipeMaterial.SelectedIndexChanged += new System.EventHandler(this.cbSensor3PipeMaterial_SelectedIndexChanged);
                // 
                // cbSensor3OrificeMaterial
                // 
                this.cbSensor3OrificeMaterial.FormattingEnabled = true;
                this.cbSensor3OrificeMaterial.Items.AddRange(new object[] {
            "Stainless Steel",
            "Monel",
            "Carbon Steel",
            "Stainless Steel 304",
            "Stainless Steel 316"});
                this.cbSensor3OrificeMaterial.Location = new System.Drawing.Point(174, 290);
                this.cbSensor3OrificeMaterial.Name = "cbSensor3OrificeMaterial";
                this.cbSensor3OrificeMaterial.Size = new System.Drawing.Size(115, 21);
                this.cbSensor3OrificeMaterial.TabIndex = 30;
                this.cbSensor3OrificeMaterial.SelectedIndexChanged += new System.EventHandler(this.cbSensor3OrificeMaterial_SelectedIndexChanged);
                // 
                // tbSensor3BasePressure
                // 
                this.tbSensor3BasePressure.Location = new System.Drawing.Point(174, 134);
                this.tbSensor3BasePressure.Name = "tbSensor3BasePressure";
                this.tbSensor3BasePressure.Size = new System.Drawing.Size(80, 20);
                this.tbSensor3BasePressure.TabIndex = 29;
                this.tbSensor3BasePressure.TextChanged += new System.EventHandler(this.tbSensor3BasePressure_TextChanged);
                // 
                // lblSensor3BasePressure
                // 
                this.lblSensor3BasePressure.AutoSize = true;
                this.lblSensor3BasePressure.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3BasePressure.Location = new System.Drawing.Point(3, 136);
                this.lblSensor3BasePressure.Name = "lblSensor3BasePressure";
                this.lblSensor3BasePressure.Size = new System.Drawing.Size(78, 15);
                this.lblSensor3BasePressure.TabIndex = 28;
                this.lblSensor3BasePressure.Text = "Base Pressure";
                // 
                // tbSensor3AtmosphericPressure
                // 
                this.tbSensor3AtmosphericPressure.Location = new System.Drawing.Point(175, 108);
                this.tbSensor3AtmosphericPressure.Name = "tbSensor3AtmosphericPressure";
                this.tbSensor3AtmosphericPressure.Size = new System.Drawing.Size(79, 20);
                this.tbSensor3AtmosphericPressure.TabIndex = 35;
                this.tbSensor3AtmosphericPressure.TextChanged += new System.EventHandler(this.tbSensor3AtmosphericPressure_TextChanged);
                // 
                // lblSensor3AtmosphericPressure
                // 
                this.lblSensor3AtmosphericPressure.AutoSize = true;
                this.lblSensor3AtmosphericPressure.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3AtmosphericPressure.Location = new System.Drawing.Point(4, 110);
                this.lblSensor3AtmosphericPressure.Name = "lblSensor3AtmosphericPressure";
                this.lblSensor3AtmosphericPressure.Size = new System.Drawing.Size(122, 15);
                this.lblSensor3AtmosphericPressure.TabIndex = 34;
                this.lblSensor3AtmosphericPressure.Text = "Atmospheric Pressure";
                // 
                // panel3
                // 
                this.panel3.Controls.Add(this.rbSensor3TapDownstream);
                this.panel3.Controls.Add(this.rbSensor3TapUpstream);
                this.panel3.Location = new System.Drawing.Point(121, 342);
                this.panel3.Name = "panel3";
                this.panel3.Size = new System.Drawing.Size(168, 27);
                this.panel3.TabIndex = 27;
                // 
                // rbSensor3TapDownstream
                // 
                this.rbSensor3TapDownstream.AutoSize = true;
                this.rbSensor3TapDownstream.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.rbSensor3TapDownstream.ForeColor = System.Drawing.Color.Black;
                this.rbSensor3TapDownstream.Location = new System.Drawing.Point(76, 4);
                this.rbSensor3TapDownstream.Margin = new System.Windows.Forms.Padding(0);
                this.rbSensor3TapDownstream.Name = "rbSensor3TapDownstream";
                this.rbSensor3TapDownstream.Size = new System.Drawing.Size(93, 19);
                this.rbSensor3TapDownstream.TabIndex = 1;
                this.rbSensor3TapDownstream.Text = "Downstream";
                this.rbSensor3TapDownstream.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.rbSensor3TapDownstream.UseVisualStyleBackColor = true;
                // 
                // rbSensor3TapUpstream
                // 
                this.rbSensor3TapUpstream.AutoSize = true;
                this.rbSensor3TapUpstream.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.rbSensor3TapUpstream.ForeColor = System.Drawing.Color.Black;
                this.rbSensor3TapUpstream.Location = new System.Drawing.Point(0, 4);
                this.rbSensor3TapUpstream.Margin = new System.Windows.Forms.Padding(0);
                this.rbSensor3TapUpstream.Name = "rbSensor3TapUpstream";
                this.rbSensor3TapUpstream.Size = new System.Drawing.Size(76, 19);
                this.rbSensor3TapUpstream.TabIndex = 0;
                this.rbSensor3TapUpstream.Text = "Upstream";
                this.rbSensor3TapUpstream.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.rbSensor3TapUpstream.UseVisualStyleBackColor = true;
                this.rbSensor3TapUpstream.CheckedChanged += new System.EventHandler(this.rbSensor3TapUpstream_CheckedChanged);
                // 
                // lblSensor3TapPosition
                // 
                this.lblSensor3TapPosition.AutoSize = true;
                this.lblSensor3TapPosition.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3TapPosition.Location = new System.Drawing.Point(3, 350);
                this.lblSensor3TapPosition.Name = "lblSensor3TapPosition";
                this.lblSensor3TapPosition.Size = new System.Drawing.Size(72, 15);
                this.lblSensor3TapPosition.TabIndex = 19;
                this.lblSensor3TapPosition.Text = "Tap Position";
                // 
                // lblSensor3PipeMaterial
                // 
                this.lblSensor3PipeMaterial.AutoSize = true;
                this.lblSensor3PipeMaterial.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3PipeMaterial.Location = new System.Drawing.Point(3, 318);
                this.lblSensor3PipeMaterial.Name = "lblSensor3PipeMaterial";
                this.lblSensor3PipeMaterial.Size = new System.Drawing.Size(76, 15);
                this.lblSensor3PipeMaterial.TabIndex = 17;
                this.lblSensor3PipeMaterial.Text = "Pipe Material";
                // 
                // lblSensor3OrificeMaterial
                // 
                this.lblSensor3OrificeMaterial.AutoSize = true;
                this.lblSensor3OrificeMaterial.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3OrificeMaterial.Location = new System.Drawing.Point(3, 292);
                this.lblSensor3OrificeMaterial.Name = "lblSensor3OrificeMaterial";
                this.lblSensor3OrificeMaterial.Size = new System.Drawing.Size(88, 15);
                this.lblSensor3OrificeMaterial.TabIndex = 15;
                this.lblSensor3OrificeMaterial.Text = "Orifice Material";
                // 
                // tbSensor3PipeSize
                // 
                this.tbSensor3PipeSize.Location = new System.Drawing.Point(174, 264);
                this.tbSensor3PipeSize.Name = "tbSensor3PipeSize";
                this.tbSensor3PipeSize.Size = new System.Drawing.Size(80, 20);
                this.tbSensor3PipeSize.TabIndex = 14;
                this.tbSensor3PipeSize.TextChanged += new System.EventHandler(this.tbSensor3PipeSize_TextChanged);
                // 
                // lblSensor3PipeSize
                // 
                this.lblSensor3PipeSize.AutoSize = true;
                this.lblSensor3PipeSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3PipeSize.Location = new System.Drawing.Point(3, 266);
                this.lblSensor3PipeSize.Name = "lblSensor3PipeSize";
                this.lblSensor3PipeSize.Size = new System.Drawing.Size(52, 15);
                this.lblSensor3PipeSize.TabIndex = 13;
                this.lblSensor3PipeSize.Text = "Pipe size";
                // 
                // tbSensor3OrificeSize
                // 
                this.tbSensor3OrificeSize.Location = new System.Drawing.Point(174, 238);
                this.tbSensor3OrificeSize.Name = "tbSensor3OrificeSize";
                this.tbSensor3OrificeSize.Size = new System.Drawing.Size(80, 20);
                this.tbSensor3OrificeSize.TabIndex = 12;
                this.tbSensor3OrificeSize.TextChanged += new System.EventHandler(this.tbSensor3OrificeSize_TextChanged);
                // 
                // lblSensor3OrificeSize
                // 
                this.lblSensor3OrificeSize.AutoSize = true;
                this.lblSensor3OrificeSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3OrificeSize.Location = new System.Drawing.Point(3, 240);
                this.lblSensor3OrificeSize.Name = "lblSensor3OrificeSize";
                this.lblSensor3OrificeSize.Size = new System.Drawing.Size(65, 15);
                this.lblSensor3OrificeSize.TabIndex = 11;
                this.lblSensor3OrificeSize.Text = "Orifice Size";
                // 
                // tbSensor3BaseTemp
                // 
                this.tbSensor3BaseTemp.Location = new System.Drawing.Point(174, 212);
                this.tbSensor3BaseTemp.Name = "tbSensor3BaseTemp";
                this.tbSensor3BaseTemp.Size = new System.Drawing.Size(80, 20);
                this.tbSensor3BaseTemp.TabIndex = 10;
                this.tbSensor3BaseTemp.TextChanged += new System.EventHandler(this.tbSensor3BaseTemp_TextChanged);
                // 
                // lblSensor3BaseTemp
                // 
                this.lblSensor3BaseTemp.AutoSize = true;
                this.lblSensor3BaseTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3BaseTemp.Location = new System.Drawing.Point(3, 214);
                this.lblSensor3BaseTemp.Name = "lblSensor3BaseTemp";
                this.lblSensor3BaseTemp.Size = new System.Drawing.Size(101, 15);
                this.lblSensor3BaseTemp.TabIndex = 9;
                this.lblSensor3BaseTemp.Text = "Base Temperature";
                // 
                // tbSensor3OrificeTemp
                // 
                this.tbSensor3OrificeTemp.Location = new System.Drawing.Point(174, 186);
                this.tbSensor3OrificeTemp.Name = "tbSensor3OrificeTemp";
                this.tbSensor3OrificeTemp.Size = new System.Drawing.Size(80, 20);
                this.tbSensor3OrificeTemp.TabIndex = 8;
                this.tbSensor3OrificeTemp.TextChanged += new System.EventHandler(this.tbSensor3OrificeTemp_TextChanged);
                // 
                // lblSensor3OrificeTemp
                // 
                this.lblSensor3OrificeTemp.AutoSize = true;
                this.lblSensor3OrificeTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3OrificeTemp.Location = new System.Drawing.Point(3, 188);
                this.lblSensor3OrificeTemp.Name = "lblSensor3OrificeTemp";
                this.lblSensor3OrificeTemp.Size = new System.Drawing.Size(165, 15);
                this.lblSensor3OrificeTemp.TabIndex = 7;
                this.lblSensor3OrificeTemp.Text = "Orifice Reference temperature";
                // 
                // tbSensor3PipeTemp
                // 
                this.tbSensor3PipeTemp.Location = new System.Drawing.Point(174, 160);
                this.tbSensor3PipeTemp.Name = "tbSensor3PipeTemp";
                this.tbSensor3PipeTemp.Size = new System.Drawing.Size(80, 20);
                this.tbSensor3PipeTemp.TabIndex = 6;
                this.tbSensor3PipeTemp.TextChanged += new System.EventHandler(this.tbSensor3PipeTemp_TextChanged);
                // 
                // lblSensor3PipeTemp
                // 
                this.lblSensor3PipeTemp.AutoSize = true;
                this.lblSensor3PipeTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3PipeTemp.Location = new System.Drawing.Point(3, 162);
                this.lblSensor3PipeTemp.Name = "lblSensor3PipeTemp";
                this.lblSensor3PipeTemp.Size = new System.Drawing.Size(153, 15);
                this.lblSensor3PipeTemp.TabIndex = 5;
                this.lblSensor3PipeTemp.Text = "Pipe Reference temperature";
                // 
                // tbSensor3ModbusID
                // 
                this.tbSensor3ModbusID.Location = new System.Drawing.Point(174, 82);
                this.tbSensor3ModbusID.Name = "tbSensor3ModbusID";
                this.tbSensor3ModbusID.Size = new System.Drawing.Size(115, 20);
                this.tbSensor3ModbusID.TabIndex = 4;
                this.tbSensor3ModbusID.TextChanged += new System.EventHandler(this.tbSensor3ModbusID_TextChanged);
                // 
                // lblSensor3ModbusID
                // 
                this.lblSensor3ModbusID.AutoSize = true;
                this.lblSensor3ModbusID.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3ModbusID.Location = new System.Drawing.Point(3, 84);
                this.lblSensor3ModbusID.Name = "lblSensor3ModbusID";
                this.lblSensor3ModbusID.Size = new System.Drawing.Size(65, 15);
                this.lblSensor3ModbusID.TabIndex = 3;
                this.lblSensor3ModbusID.Text = "Modbus ID";
                // 
                // cbSensor3Type
                // 
                this.cbSensor3Type.FormattingEnabled = true;
                this.cbSensor3Type.Items.AddRange(new object[] {
            "AGA3 Manual",
            "AGA3 Fixed AGA8",
            "AGA3 Variable AGA8"});
                this.cbSensor3Type.Location = new System.Drawing.Point(174, 56);
                this.cbSensor3Type.Name = "cbSensor3Type";
                this.cbSensor3Type.Size = new System.Drawing.Size(115, 21);
                this.cbSensor3Type.TabIndex = 44;
                this.cbSensor3Type.SelectedIndexChanged += new System.EventHandler(this.cbSensor3Type_SelectedIndexChanged);
                // 
                // lblSensor3Type
                // 
                this.lblSensor3Type.AutoSize = true;
                this.lblSensor3Type.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3Type.Location = new System.Drawing.Point(3, 58);
                this.lblSensor3Type.Name = "lblSensor3Type";
                this.lblSensor3Type.Size = new System.Drawing.Size(32, 15);
                this.lblSensor3Type.TabIndex = 45;
                this.lblSensor3Type.Text = "Type";
                // 
                // cbSensor3Model
                // 
                this.cbSensor3Model.FormattingEnabled = true;
                this.cbSensor3Model.Items.AddRange(new object[] {
            "Rosemount 3095FB",
            "Rosemount 4088"});
                this.cbSensor3Model.Location = new System.Drawing.Point(174, 29);
                this.cbSensor3Model.Name = "cbSensor3Model";
                this.cbSensor3Model.Size = new System.Drawing.Size(115, 21);
                this.cbSensor3Model.TabIndex = 2;
                this.cbSensor3Model.SelectedIndexChanged += new System.EventHandler(this.cbSensor3Model_SelectedIndexChanged);
                // 
                // lblSensor3Model
                // 
                this.lblSensor3Model.AutoSize = true;
                this.lblSensor3Model.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor3Model.Location = new System.Drawing.Point(3, 31);
                this.lblSensor3Model.Name = "lblSensor3Model";
                this.lblSensor3Model.Size = new System.Drawing.Size(41, 15);
                this.lblSensor3Model.TabIndex = 1;
                this.lblSensor3Model.Text = "Model";
                // 
                // sensor3GasCompsPanel
                // 
                this.sensor3GasCompsPanel.Controls.Add(this.btnSensor3GasComp);
                this.sensor3GasCompsPanel.Location = new System.Drawing.Point(0, 455);
                this.sensor3GasCompsPanel.Margin = new System.Windows.Forms.Padding(0);
                this.sensor3GasCompsPanel.Name = "sensor3GasCompsPanel";
                this.sensor3GasCompsPanel.Size = new System.Drawing.Size(293, 29);
                this.sensor3GasCompsPanel.TabIndex = 17;
                // 
                // btnSensor3GasComp
                // 
                this.btnSensor3GasComp.Anchor = System.Windows.Forms.AnchorStyles.Top;
                this.btnSensor3GasComp.Location = new System.Drawing.Point(67, 0);
                this.btnSensor3GasComp.Name = "btnSensor3GasComp";
                this.btnSensor3GasComp.Size = new System.Drawing.Size(158, 23);
                this.btnSensor3GasComp.TabIndex = 39;
                this.btnSensor3GasComp.Text = "Gas Compositions";
                this.btnSensor3GasComp.UseVisualStyleBackColor = true;
                this.btnSensor3GasComp.Click += new System.EventHandler(this.btnSensor3GasComp_Click);
                // 
                // sensor2StatusPanel
                // 
                this.sensor2StatusPanel.AutoSize = true;
                this.sensor2StatusPanel.Controls.Add(this.sensor2FlowThisHour);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2FlowThisHour);
                this.sensor2StatusPanel.Controls.Add(this.btnSensor2FlowHistory);
                this.sensor2StatusPanel.Controls.Add(this.btnSensor2ClearFlow);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2StatusTitle);
                this.sensor2StatusPanel.Controls.Add(this.sensor2FlowToday);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2FlowToday);
                this.sensor2StatusPanel.Controls.Add(this.sensor2FlowTotal);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2FlowTotal);
                this.sensor2StatusPanel.Controls.Add(this.sensor2SPUnits);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2SPUnits);
                this.sensor2StatusPanel.Controls.Add(this.sensor2DPUnits);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2DPUnits);
                this.sensor2StatusPanel.Controls.Add(this.sensor2TempUnits);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2TempUnits);
                this.sensor2StatusPanel.Controls.Add(this.sensor2Compressibility);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2Compress);
                this.sensor2StatusPanel.Controls.Add(this.sensor2BaseCompressibility);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2BaseCompress);
                this.sensor2StatusPanel.Controls.Add(this.sensor2FlowCompressibility);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2FlowCompress);
                this.sensor2StatusPanel.Controls.Add(this.sensor2SpecificGravity);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2Gravity);
                this.sensor2StatusPanel.Controls.Add(this.sensor2Flow);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2Flow);
                this.sensor2StatusPanel.Controls.Add(this.sensor2Status);
                this.sensor2StatusPanel.Controls.Add(this.lblSensor2Status);
                this.sensor2StatusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.sensor2StatusPanel.Location = new System.Drawing.Point(295, 578);
                this.sensor2StatusPanel.Margin = new System.Windows.Forms.Padding(0);
                this.sensor2StatusPanel.Name = "sensor2StatusPanel";
                this.sensor2StatusPanel.Size = new System.Drawing.Size(278, 484);
                this.sensor2StatusPanel.TabIndex = 7;
                // 
                // btnSensor2FlowHistory
                // 
                this.btnSensor2FlowHistory.Location = new System.Drawing.Point(3, 346);
                this.btnSensor2FlowHistory.Name = "btnSensor2FlowHistory";
                this.btnSensor2FlowHistory.Size = new System.Drawing.Size(100, 23);
                this.btnSensor2FlowHistory.TabIndex = 36;
                this.btnSensor2FlowHistory.Text = "Flow History";
                this.btnSensor2FlowHistory.UseVisualStyleBackColor = true;
                this.btnSensor2FlowHistory.Click += new System.EventHandler(this.btnSensor2FlowHistory_Click);
                // 
                // btnSensor2ClearFlow
                // 
                this.btnSensor2ClearFlow.Location = new System.Drawing.Point(126, 346);
                this.btnSensor2ClearFlow.Name = "btnSensor2ClearFlow";
                this.btnSensor2ClearFlow.Size = new System.Drawing.Size(100, 23);
                this.btnSensor2ClearFlow.TabIndex = 35;
                this.btnSensor2ClearFlow.Text = "Clear Flow Totals";
                this.btnSensor2ClearFlow.UseVisualStyleBackColor = true;
                this.btnSensor2ClearFlow.Click += new System.EventHandler(this.btnSensor2ClearFlow_Click);
                // 
                // lblSensor2StatusTitle
                // 
                this.lblSensor2StatusTitle.AutoSize = true;
                this.lblSensor2StatusTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor2StatusTitle.Location = new System.Drawing.Point(3, 5);
                this.lblSensor2StatusTitle.Name = "lblSensor2StatusTitle";
                this.lblSensor2StatusTitle.Size = new System.Drawing.Size(93, 15);
                this.lblSensor2StatusTitle.TabIndex = 34;
                this.lblSensor2StatusTitle.Text = "Sensor 2 Status";
                // 
                // sensor2FlowToday
                // 
                this.sensor2FlowToday.AutoSize = true;
                this.sensor2FlowToday.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor2FlowToday.Location = new System.Drawing.Point(168, 318);
                this.sensor2FlowToday.Name = "sensor2FlowToday";
                this.sensor2FlowToday.Size = new System.Drawing.Size(58, 15);
                this.sensor2FlowToday.TabIndex = 23;
                this.sensor2FlowToday.Text = "Unknown";
                // 
                // lblSensor2FlowToday
                // 
                this.lblSensor2FlowToday.AutoSize = true;
                this.lblSensor2FlowToday.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor2FlowToday.Location = new System.Drawing.Point(3, 318);
                this.lblSensor2FlowToday.Name = "lblSensor2FlowToday";
                this.lblSensor2FlowToday.Size = new System.Drawing.Size(67, 15);
                this.lblSensor2FlowToday.TabIndex = 22;
                this.lblSensor2FlowToday.Text = "Flow Today";
                // 
                // sensor2FlowTotal
                // 
                this.sensor2FlowTotal.AutoSize = true;
                this.sensor2FlowTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor2FlowTotal.Location = new System.Drawing.Point(168, 266);
                this.sensor2FlowTotal.Name = "sensor2FlowTotal";
                this.sensor2FlowTotal.Size = new System.Drawing.Size(58, 15);
                this.sensor2FlowTotal.TabIndex = 21;
                this.sensor2FlowTotal.Text = "Unknown";
                // 
                // lblSensor2FlowTotal
                // 
                this.lblSensor2FlowTotal.AutoSize = true;
                this.lblSensor2FlowTotal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor2FlowTotal.Location = new System.Drawing.Point(3, 266);
                this.lblSensor2FlowTotal.Name = "lblSensor2FlowTotal";
                this.lblSensor2FlowTotal.Size = new System.Drawing.Size(61, 15);
                this.lblSensor2FlowTotal.TabIndex = 20;
                this.lblSensor2FlowTotal.Text = "Flow Total";
                // 
                // sensor2SPUnits
                // 
                this.sensor2SPUnits.AutoSize = true;
                this.sensor2SPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor2SPUnits.Location = new System.Drawing.Point(168, 240);
                this.sensor2SPUnits.Name = "sensor2SPUnits";
                this.sensor2SPUnits.Size = new System.Drawing.Size(58, 15);
                this.sensor2SPUnits.TabIndex = 19;
                this.sensor2SPUnits.Text = "Unknown";
                // 
                // lblSensor2SPUnits
                // 
                this.lblSensor2SPUnits.AutoSize = true;
                this.lblSensor2SPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor2SPUnits.Location = new System.Drawing.Point(3, 240);
                this.lblSensor2SPUnits.Name = "lblSensor2SPUnits";
                this.lblSensor2SPUnits.Size = new System.Drawing.Size(113, 15);
                this.lblSensor2SPUnits.TabIndex = 18;
                this.lblSensor2SPUnits.Text = "Static Pressure Units";
                // 
                // sensor2DPUnits
                // 
                this.sensor2DPUnits.AutoSize = true;
                this.sensor2DPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor2DPUnits.Location = new System.Drawing.Point(168, 214);
                this.sensor2DPUnits.Name = "sensor2DPUnits";
                this.sensor2DPUnits.Size = new System.Drawing.Size(58, 15);
                this.sensor2DPUnits.TabIndex = 17;
                this.sensor2DPUnits.Text = "Unknown";
                // 
                // lblSensor2DPUnits
                // 
                this.lblSensor2DPUnits.AutoSize = true;
                this.lblSensor2DPUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor2DPUnits.Location = new System.Drawing.Point(3, 214);
                this.lblSensor2DPUnits.Name = "lblSensor2DPUnits";
                this.lblSensor2DPUnits.Size = new System.Drawing.Size(136, 15);
                this.lblSensor2DPUnits.TabIndex = 16;
                this.lblSensor2DPUnits.Text = "Differntial Pressure Units";
                // 
                // sensor2TempUnits
                // 
                this.sensor2TempUnits.AutoSize = true;
                this.sensor2TempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor2TempUnits.Location = new System.Drawing.Point(168, 188);
                this.sensor2TempUnits.Name = "sensor2TempUnits";
                this.sensor2TempUnits.Size = new System.Drawing.Size(58, 15);
                this.sensor2TempUnits.TabIndex = 15;
                this.sensor2TempUnits.Text = "Unknown";
                // 
                // lblSensor2TempUnits
                // 
                this.lblSensor2TempUnits.AutoSize = true;
                this.lblSensor2TempUnits.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor2TempUnits.Location = new System.Drawing.Point(3, 188);
                this.lblSensor2TempUnits.Name = "lblSensor2TempUnits";
                this.lblSensor2TempUnits.Size = new System.Drawing.Size(104, 15);
                this.lblSensor2TempUnits.TabIndex = 14;
                this.lblSensor2TempUnits.Text = "Temperature Units";
                // 
                // sensor2Compressibility
                // 
                this.sensor2Compressibility.AutoSize = true;
                this.sensor2Compressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor2Compressibility.Location = new System.Drawing.Point(168, 162);
                this.sensor2Compressibility.Name = "sensor2Compressibility";
                this.sensor2Compressibility.Size = new System.Drawing.Size(58, 15);
                this.sensor2Compressibility.TabIndex = 13;
                this.sensor2Compressibility.Text = "Unknown";
                // 
                // lblSensor2Compress
                // 
                this.lblSensor2Compress.AutoSize = true;
                this.lblSensor2Compress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblSensor2Compress.Location = new System.Drawing.Point(3, 162);
                this.lblSensor2Compress.Name = "lblSensor2Compress";
                this.lblSensor2Compress.Size = new System.Drawing.Size(89, 15);
                this.lblSensor2Compress.TabIndex = 12;
                this.lblSensor2Compress.Text = "Compressibility";
                // 
                // sensor2BaseCompressibility
                // 
                this.sensor2BaseCompressibility.AutoSize = true;
                this.sensor2BaseCompressibility.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sensor2BaseCompressibility.Location = new System.Drawing.Point(168, 134);
                this.sensor2BaseCompressibility.Name = "sensor2BaseCompressibility";
                this.sensor2BaseCompressibility.Size = new System.Drawing.Size(58, 15);
                this.sensor2BaseCompressibility.TabIndex = 11;
                this.sensor2BaseCompressibility.Text = "Unknown";
                // 
                // lblSensor2BaseCompress
                // 
                this.lblSensor2BaseCompress.AutoSize = true;
                this.lblSensor2BaseCompress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }
    }
}
