/*
 * Lays out the settings dialog, with a checkbox tree, expand and select links, and a load button
 * that starts disabled.
 */
namespace SyreMex
{
    partial class frmLoadSettingsTemplate
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoadSettingsTemplate));
            this.expandAll = new System.Windows.Forms.LinkLabel();
            this.collapseAll = new System.Windows.Forms.LinkLabel();
            this.loadDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblSelectSettings = new System.Windows.Forms.Label();
            this.settingsTree = new SyreMex.TreeViewEx();
            this.selectAll = new System.Windows.Forms.LinkLabel();
            this.deselectAll = new System.Windows.Forms.LinkLabel();
            this.btnLoadSettingsTemplateAs = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // expandAll
            // 
            this.expandAll.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.expandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.expandAll.BackColor = System.Drawing.Color.Transparent;
            this.expandAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandAll.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.expandAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(230)))));
            this.expandAll.Location = new System.Drawing.Point(6, 568);
            this.expandAll.Margin = new System.Windows.Forms.Padding(3);
            this.expandAll.Name = "expandAll";
            this.expandAll.Size = new System.Drawing.Size(64, 15);
            this.expandAll.TabIndex = 3;
            this.expandAll.TabStop = true;
            this.expandAll.Text = "Expand All";
            this.expandAll.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.expandAll.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.expandAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.expandAll_LinkClicked);
            // 
            // collapseAll
            // 
            this.collapseAll.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.collapseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.collapseAll.BackColor = System.Drawing.Color.Transparent;
            this.collapseAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.collapseAll.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapseAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.collapseAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(230)))));
            this.collapseAll.Location = new System.Drawing.Point(76, 568);
            this.collapseAll.Margin = new System.Windows.Forms.Padding(3);
            this.collapseAll.Name = "collapseAll";
            this.collapseAll.Size = new System.Drawing.Size(70, 15);
            this.collapseAll.TabIndex = 4;
            this.collapseAll.TabStop = true;
            this.collapseAll.Text = "Collapse All";
            this.collapseAll.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.collapseAll.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.collapseAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.collapseAll_LinkClicked);
            // 
            // loadDialog
            // 
            this.loadDialog.DefaultExt = "xml";
            this.loadDialog.Filter = "Extensible Markup Language file (*.xml)|*.xml";
            this.loadDialog.Title = "Open Settings Template File...";
            // 
            // lblSelectSettings
            // 
            this.lblSelectSettings.AutoSize = true;
            this.lblSelectSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSelectSettings.Location = new System.Drawing.Point(6, 6);
            this.lblSelectSettings.Name = "lblSelectSettings";
            this.lblSelectSettings.Size = new System.Drawing.Size(186, 17);
            this.lblSelectSettings.TabIndex = 113;
            this.lblSelectSettings.Text = "Select Settings to Load from File";
            // 
            // settingsTree
            // 
            this.settingsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsTree.CheckBoxes = true;
            this.settingsTree.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsTree.HideSelection = false;
            this.settingsTree.Location = new System.Drawing.Point(1, 26);
            this.settingsTree.Name = "settingsTree";
            this.settingsTree.Size = new System.Drawing.Size(382, 530);
            this.settingsTree.TabIndex = 0;
            this.settingsTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.settingsTree_BeforeCheck);
            this.settingsTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.settingsTree_AfterCheck);
            // 
            // selectAll
            // 
            this.selectAll.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.selectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectAll.BackColor = System.Drawing.Color.Transparent;
            this.selectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.selectAll.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.selectAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(230)))));
            this.selectAll.Location = new System.Drawing.Point(232, 9);
            this.selectAll.Margin = new System.Windows.Forms.Padding(3);
            this.selectAll.Name = "selectAll";
            this.selectAll.Size = new System.Drawing.Size(64, 15);
            this.selectAll.TabIndex = 1;
            this.selectAll.TabStop = true;
            this.selectAll.Text = "Select All";
            this.selectAll.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.selectAll.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.selectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.selectAll_LinkClicked);
            // 
            // deselectAll
            // 
            this.deselectAll.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.deselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deselectAll.BackColor = System.Drawing.Color.Transparent;
            this.deselectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deselectAll.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deselectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.deselectAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(230)))));
            this.deselectAll.Location = new System.Drawing.Point(302, 9);
            this.deselectAll.Margin = new System.Windows.Forms.Padding(3);
            this.deselectAll.Name = "deselectAll";
            this.deselectAll.Size = new System.Drawing.Size(70, 15);
            this.deselectAll.TabIndex = 2;
            this.deselectAll.TabStop = true;
            this.deselectAll.Text = "Deselect All";
            this.deselectAll.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.deselectAll.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            this.deselectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.deselectAll_LinkClicked);
            // 
            // btnLoadSettingsTemplateAs
            // 
            this.btnLoadSettingsTemplateAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadSettingsTemplateAs.Enabled = false;
            this.btnLoadSettingsTemplateAs.FlatAppearance.BorderSize = 0;
            this.btnLoadSettingsTemplateAs.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadSettingsTemplateAs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadSettingsTemplateAs.Location = new System.Drawing.Point(153, 563);
            this.btnLoadSettingsTemplateAs.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLoadSettingsTemplateAs.Name = "btnLoadSettingsTemplateAs";
            this.btnLoadSettingsTemplateAs.Size = new System.Drawing.Size(219, 25);
            this.btnLoadSettingsTemplateAs.TabIndex = 114;
            this.btnLoadSettingsTemplateAs.Text = "Load Selected Settings...";
            this.btnLoadSettingsTemplateAs.UseVisualStyleBackColor = true;
            this.btnLoadSettingsTemplateAs.Click += new System.EventHandler(this.btnLoadSettingsTemplateAs_Click);
            // 
            // frmLoadSettingsTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(384, 601);
            this.Controls.Add(this.btnLoadSettingsTemplateAs);
            this.Controls.Add(this.selectAll);
            this.Controls.Add(this.deselectAll);
            this.Controls.Add(this.lblSelectSettings);
            this.Controls.Add(this.settingsTree);
            this.Controls.Add(this.expandAll);
            this.Controls.Add(this.collapseAll);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadSettingsTemplate";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Load Settings from File";
            this.Shown += new System.EventHandler(this.frmLoadSettingsTemplate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
