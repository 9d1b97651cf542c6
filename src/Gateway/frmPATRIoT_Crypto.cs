/*
 * Lets the user type an unlock code and submit it on a worker thread, showing progress in a modal
 * busy-wait form. The worker calls the parent's Crypto unlock, shows a success or failure dialog,
 * then reloads the application list, sending every UI call through Invoke. The form stays hidden
 * until HasBeenShown is set, and closing it only hides it.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex.Gateway
{
    public class frmPATRIoT_Crypto : Form
    {
        private frmNewBusyWait NewBusyWait;
        private frmPATRIoT parent;
        public bool HasBeenShown;

        private System.ComponentModel.IContainer components;
        private TextBox tbCode;
        private Label lblUnlockInstructions;
        private Button btnSubmit;

        private delegate void StringDelegate(string s);
        private delegate void VoidDelegate();
        private delegate bool TaskDoneDelegate(global::SFCore.CommandStatus status);

        public frmPATRIoT_Crypto(frmPATRIoT parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        /// <summary>
        /// Submitting is allowed only while the parent is not in offline mode; call this again
        /// whenever that mode changes.
        /// </summary>
        public void setOfflineMode()
        {
            btnSubmit.Enabled = !parent.offlineMode;
        }

        /// <summary>
        /// Until HasBeenShown is true, every request to show the form is turned into a hide and
        /// kept off the taskbar.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!HasBeenShown)
            {
                value = false;
                ShowInTaskbar = false;
                base.SetVisibleCore(value);
            }
            else
            {
                base.SetVisibleCore(value);
            }
        }

        /// <summary>
        /// Each pass sends the trimmed code and, on SUCCESS, reports the result and refreshes the
        /// list. The loop repeats until NewBusyWait.Done accepts the latest status.
        /// </summary>
        private Task<global::SFCore.CommandStatus> SubmitCode()
        {
            return Task.Factory.StartNew(delegate {
                global::SFCore.CommandStatus status = global::SFCore.CommandStatus.SUCCESS;
                var to = false;
                do
                {
                    string application = null;
                    this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new object[] { "Submitting Code" });
                    status = parent.patriot.Crypto.Unlock(tbCode.Text.Trim(), ref to, ref application);
                    if (status == CommandStatus.SUCCESS)
                    {
                        // to says whether the unlock took effect, and application names what was
                        // unlocked.
                        if (to)
                        {
                            this.Invoke(new VoidDelegate(() => { frmDialog fDialog = new frmDialog("Succesfully unlocked " + application, "Success!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); fDialog.ShowDialog(NewBusyWait); }));
                        }
                        else
                        {
                            this.Invoke(new VoidDelegate(() => { frmDialog fDialog = new frmDialog("Failed unlocking application", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); fDialog.ShowDialog(NewBusyWait); }));
                        }

                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), new object[] { "Updating Unlocked Application" });
                        // From here status is the refresh result rather than the unlock result.
                        status = parent.patriot.Crypto.Applications();
                    }
                }
                while (!(bool)this.Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), new object[] { status }));

                return status;
            });
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();
            // The busy-wait form must exist before SubmitCode starts, because the task calls into
            // it right away.
            this.NewBusyWait = new frmNewBusyWait(parent.patriot);
            SubmitCode(); // Async
            parent.RefreshUnlockedApplicationsTask();
            // This blocks until the busy-wait dialog closes, so the code is cleared only
            // afterwards.
            this.NewBusyWait.ShowDialog(this);
            tbCode.Text = string.Empty;
        }

        private void tbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { btnSubmit_Click(sender, new EventArgs()); }
        }

        private void frmPATRIoT_Crypto_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance reusable.
            e.Cancel = true;
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_Crypto));
            this.tbCode = new TextBox();
            this.lblUnlockInstructions = new Label();
            this.btnSubmit = new Button();
            this.SuspendLayout();
            // 
            // tbCode
            // 
            this.tbCode.Location = new Point(15, 27);
            this.tbCode.Multiline = true;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new Size(310, 66);
            this.tbCode.TabIndex = 0;
            this.tbCode.KeyDown += new KeyEventHandler(this.tbCode_KeyDown);
            // 
            // lblUnlockInstructions
            // 
            this.lblUnlockInstructions.AutoSize = true;
            this.lblUnlockInstructions.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnlockInstructions.Location = new Point(12, 9);
            this.lblUnlockInstructions.Name = "lblUnlockInstructions";
            this.lblUnlockInstructions.Size = new Size(313, 15);
            this.lblUnlockInstructions.TabIndex = 26;
            this.lblUnlockInstructions.Text = "To unlock an application, type the code below and submit";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new Point(15, 99);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(310, 23);
            this.btnSubmit.TabIndex = 28;
            this.btnSubmit.Text = "Submit Code";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // frmPATRIoT_Crypto
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(337, 134);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.lblUnlockInstructions);
            this.Controls.Add(this.tbCode);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPATRIoT_Crypto";
            this.Text = "Application Unlock";
            this.FormClosing += new FormClosingEventHandler(this.frmPATRIoT_Crypto_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
