namespace SyreMex.Gateway
{
    partial class frmPATRIoT_AGA_FlowHistory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_AGA_FlowHistory));
            this.agaFlowDailyListView = new System.Windows.Forms.ListView();
            this.savedFlowEntryNumber = new System.Windows.Forms.ColumnHeader();
            this.savedFlowTotals = new System.Windows.Forms.ColumnHeader();
            this.btnRefreshHistory = new System.Windows.Forms.Button();
            this.agaFlowHourlyListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lblDailyFlowHistory = new System.Windows.Forms.Label();
            this.lblHourlyFlowHistory = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // agaFlowDailyListView
            // 
            this.agaFlowDailyListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.agaFlowDailyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.savedFlowEntryNumber,
            this.savedFlowTotals});
            this.agaFlowDailyListView.GridLines = true;
            this.agaFlowDailyListView.HideSelection = false;
            this.agaFlowDailyListView.Location = new System.Drawing.Point(12, 27);
            this.agaFlowDailyListView.Name = "agaFlowDailyListView";
            this.agaFlowDailyListView.Size = new System.Drawing.Size(204, 268);
            this.agaFlowDailyListView.TabIndex = 1;
            this.agaFlowDailyListView.UseCompatibleStateImageBehavior = false;
            this.agaFlowDailyListView.View = System.Windows.Forms.View.Details;
            // 
            // savedFlowEntryNumber
            // 
            this.savedFlowEntryNumber.Text = "Entry";
            this.savedFlowEntryNumber.Width = 50;
            // 
            // savedFlowTotals
            // 
            this.savedFlowTotals.Text = "Flow Totals";
            this.savedFlowTotals.Width = 154;
            // 
            // btnRefreshHistory
            // 
            this.btnRefreshHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshHistory.Location = new System.Drawing.Point(326, 301);
            this.btnRefreshHistory.Name = "btnRefreshHistory";
            this.btnRefreshHistory.Size = new System.Drawing.Size(100, 23);
            this.btnRefreshHistory.TabIndex = 4;
            this.btnRefreshHistory.Text = "Refresh";
            this.btnRefreshHistory.UseVisualStyleBackColor = true;
            this.btnRefreshHistory.Click += new System.EventHandler(this.btnRefreshHistory_Click);
            // 
            // agaFlowHourlyListView
            // 
            this.agaFlowHourlyListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.agaFlowHourlyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.agaFlowHourlyListView.GridLines = true;
            this.agaFlowHourlyListView.HideSelection = false;
            this.agaFlowHourlyListView.Location = new System.Drawing.Point(222, 27);
            this.agaFlowHourlyListView.Name = "agaFlowHourlyListView";
            this.agaFlowHourlyListView.Size = new System.Drawing.Size(204, 268);
            this.agaFlowHourlyListView.TabIndex = 5;
            this.agaFlowHourlyListView.UseCompatibleStateImageBehavior = false;
            this.agaFlowHourlyListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Entry";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Flow Totals";
            this.columnHeader2.Width = 154;
            // 
            // lblDailyFlowHistory
            // 
            this.lblDailyFlowHistory.AutoSize = true;
            this.lblDailyFlowHistory.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDailyFlowHistory.Location = new System.Drawing.Point(12, 9);
            this.lblDailyFlowHistory.Name = "lblDailyFlowHistory";
            this.lblDailyFlowHistory.Size = new System.Drawing.Size(106, 15);
            this.lblDailyFlowHistory.TabIndex = 33;
            this.lblDailyFlowHistory.Text = "Daily Flow History";
            // 
            // lblHourlyFlowHistory
            // 
            this.lblHourlyFlowHistory.AutoSize = true;
            this.lblHourlyFlowHistory.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHourlyFlowHistory.Location = new System.Drawing.Point(219, 9);
            this.lblHourlyFlowHistory.Name = "lblHourlyFlowHistory";
            this.lblHourlyFlowHistory.Size = new System.Drawing.Size(116, 15);
            this.lblHourlyFlowHistory.TabIndex = 34;
            this.lblHourlyFlowHistory.Text = "Hourly Flow History";
            // 
            // frmPATRIoT_AGA_FlowHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 334);
            this.Controls.Add(this.lblHourlyFlowHistory);
            this.Controls.Add(this.lblDailyFlowHistory);
            this.Controls.Add(this.agaFlowHourlyListView);
            this.Controls.Add(this.btnRefreshHistory);
            this.Controls.Add(this.agaFlowDailyListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPATRIoT_AGA_FlowHistory";
            this.Text = "AGA Flow History";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_AGA_FlowHistory_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView agaFlowDailyListView;
        private System.Windows.Forms.ColumnHeader savedFlowEntryNumber;
        private System.Windows.Forms.ColumnHeader savedFlowTotals;
        private System.Windows.Forms.Button btnRefreshHistory;
        private System.Windows.Forms.ListView agaFlowHourlyListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lblDailyFlowHistory;
        private System.Windows.Forms.Label lblHourlyFlowHistory;
    }
}
