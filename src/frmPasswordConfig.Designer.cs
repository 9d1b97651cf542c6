namespace SyreMex
{
    partial class frmPasswordConfig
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
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.tbConfirm = new System.Windows.Forms.TextBox();
            this.cbUSBPassword = new System.Windows.Forms.CheckBox();
            this.cbTCPPassword = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(78, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "New Password";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(130, 12);
            this.tbPassword.MaxLength = 32;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(160, 20);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.TextChanged += new System.EventHandler(this.MarkFields);
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Location = new System.Drawing.Point(12, 41);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(91, 13);
            this.lblConfirm.TabIndex = 2;
            this.lblConfirm.Text = "Confirm Password";
            // 
            // tbConfirm
            // 
            this.tbConfirm.Location = new System.Drawing.Point(130, 38);
            this.tbConfirm.MaxLength = 32;
            this.tbConfirm.Name = "tbConfirm";
            this.tbConfirm.PasswordChar = '*';
            this.tbConfirm.Size = new System.Drawing.Size(160, 20);
            this.tbConfirm.TabIndex = 3;
            this.tbConfirm.TextChanged += new System.EventHandler(this.MarkFields);
            // 
            // cbUSBPassword
            // 
            this.cbUSBPassword.AutoSize = true;
            this.cbUSBPassword.Location = new System.Drawing.Point(15, 68);
            this.cbUSBPassword.Name = "cbUSBPassword";
            this.cbUSBPassword.Size = new System.Drawing.Size(190, 17);
            this.cbUSBPassword.TabIndex = 4;
            this.cbUSBPassword.Text = "Require password on USB console";
            this.cbUSBPassword.UseVisualStyleBackColor = false;
            this.cbUSBPassword.CheckedChanged += new System.EventHandler(this.MarkFields);
            // 
            // cbTCPPassword
            // 
            this.cbTCPPassword.AutoSize = true;
            this.cbTCPPassword.Location = new System.Drawing.Point(15, 91);
            this.cbTCPPassword.Name = "cbTCPPassword";
            this.cbTCPPassword.Size = new System.Drawing.Size(189, 17);
            this.cbTCPPassword.TabIndex = 5;
            this.cbTCPPassword.Text = "Require password on TCP console";
            this.cbTCPPassword.UseVisualStyleBackColor = false;
            this.cbTCPPassword.CheckedChanged += new System.EventHandler(this.MarkFields);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(109, 120);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(203, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmPasswordConfig
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(303, 155);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.cbTCPPassword);
            this.Controls.Add(this.cbUSBPassword);
            this.Controls.Add(this.tbConfirm);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPasswordConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Console Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.TextBox tbConfirm;
        private System.Windows.Forms.CheckBox cbUSBPassword;
        private System.Windows.Forms.CheckBox cbTCPPassword;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
    }
}
