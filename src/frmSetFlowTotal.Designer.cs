namespace SyreMex
{
    partial class frmSetFlowTotal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetFlowTotal));
            this.lblFlowTotal = new System.Windows.Forms.Label();
            this.tbFlowTotal = new System.Windows.Forms.TextBox();
            this.btnFlowTotalSet = new System.Windows.Forms.Button();
            this.lblFlowTotalUnits = new System.Windows.Forms.Label();
            this.btnFlowTotalGet = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFlowTotal
            // 
            this.lblFlowTotal.AutoSize = true;
            this.lblFlowTotal.Location = new System.Drawing.Point(12, 20);
            this.lblFlowTotal.Name = "lblFlowTotal";
            this.lblFlowTotal.Size = new System.Drawing.Size(59, 13);
            this.lblFlowTotal.TabIndex = 2;
            this.lblFlowTotal.Text = "Flow Total:";
            // 
            // tbFlowTotal
            // 
            this.tbFlowTotal.Location = new System.Drawing.Point(86, 17);
            this.tbFlowTotal.Name = "tbFlowTotal";
            this.tbFlowTotal.Size = new System.Drawing.Size(102, 20);
            this.tbFlowTotal.TabIndex = 3;
            // 
            // btnFlowTotalSet
            // 
            this.btnFlowTotalSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFlowTotalSet.Location = new System.Drawing.Point(250, 15);
            this.btnFlowTotalSet.Name = "btnFlowTotalSet";
            this.btnFlowTotalSet.Size = new System.Drawing.Size(51, 23);
            this.btnFlowTotalSet.TabIndex = 4;
            this.btnFlowTotalSet.Text = "Set";
            this.btnFlowTotalSet.UseVisualStyleBackColor = true;
            this.btnFlowTotalSet.Click += new System.EventHandler(this.btnFlowTotalSet_Click);
            // 
            // lblFlowTotalUnits
            // 
            this.lblFlowTotalUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlowTotalUnits.BackColor = System.Drawing.Color.White;
            this.lblFlowTotalUnits.ForeColor = System.Drawing.Color.Black;
            this.lblFlowTotalUnits.Location = new System.Drawing.Point(139, 20);
            this.lblFlowTotalUnits.Name = "lblFlowTotalUnits";
            this.lblFlowTotalUnits.Size = new System.Drawing.Size(45, 13);
            this.lblFlowTotalUnits.TabIndex = 5;
            this.lblFlowTotalUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnFlowTotalGet
            // 
            this.btnFlowTotalGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFlowTotalGet.Location = new System.Drawing.Point(193, 15);
            this.btnFlowTotalGet.Name = "btnFlowTotalGet";
            this.btnFlowTotalGet.Size = new System.Drawing.Size(51, 23);
            this.btnFlowTotalGet.TabIndex = 6;
            this.btnFlowTotalGet.Text = "Get";
            this.btnFlowTotalGet.UseVisualStyleBackColor = true;
            this.btnFlowTotalGet.Click += new System.EventHandler(this.btnFlowTotalGet_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 50);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 13);
            this.statusLabel.TabIndex = 7;
            // 
            // frmSetFlowTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(313, 72);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.btnFlowTotalGet);
            this.Controls.Add(this.lblFlowTotalUnits);
            this.Controls.Add(this.btnFlowTotalSet);
            this.Controls.Add(this.tbFlowTotal);
            this.Controls.Add(this.lblFlowTotal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetFlowTotal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Flow Total";
            this.Shown += new System.EventHandler(this.frmSetFlowTotal_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnFlowTotalSet;
        private System.Windows.Forms.TextBox tbFlowTotal;
        private System.Windows.Forms.Label lblFlowTotal;
        private System.Windows.Forms.Label lblFlowTotalUnits;
        private System.Windows.Forms.Button btnFlowTotalGet;
        private System.Windows.Forms.Label statusLabel;
    }
}
