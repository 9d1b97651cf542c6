/*
 * Shows and manages the transmission log window for one communication interface: serial port 1 or
 * 2, the Modbus TCP server or the Modbus TCP client, chosen when the form is built. The
 * constructor opens the parent form's debug log for that interface if needed and shows its path in
 * the status bar. The three checkboxes copy their state into public flags that other code can read
 * while filling mbDetail. Closing only hides the window and unticks the matching menu item on the
 * parent. The send button builds an HTML summary of the gateway's settings, attaches the log file
 * and tries an Outlook draft first, then falls back to writing an unsent .eml file and opening it.
 */
using static SFCore.ModbusInterfaces;
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// One instance exists per interface; because closing is cancelled and the form hidden, the
    /// same window and its mbDetail text survive between showings.
    /// </summary>
    public class frmPATRIoT485 : Form, IToolkitForm
    {
        /// <summary>
        /// Defaults to false, matching mbhexdumpbox, which starts unchecked.
        /// </summary>
        public bool showHexDump;
        /// <summary>
        /// Defaults to false, matching mbcrcbox; it is also forced to false in the constructor for
        /// both TCP interfaces.
        /// </summary>
        public bool showCRCs;
        /// <summary>
        /// Starts true because InitializeComponent ticks autoscrollbox before attaching its
        /// handler, so the handler never runs to set this flag at startup.
        /// </summary>
        public bool autoScroll = true;
        /// <summary>
        /// Owner of the per-interface debug logs (mbDebugLog), the gateway data used in the email
        /// and the menu items unticked on close.
        /// </summary>
        private frmPATRIoT theParentform;
        /// <summary>
        /// Cast to uint, this value indexes the parent's mbDebugLog array; it also picks the title,
        /// the menu item and the email content.
        /// </summary>
        private Interface theInterface;

        private System.ComponentModel.IContainer components = null;
        protected internal System.Windows.Forms.RichTextBox mbDetail;
        private System.Windows.Forms.StatusStrip statusStrip1;
        protected internal System.Windows.Forms.ToolStripStatusLabel debug485label;
        private System.Windows.Forms.CheckBox autoscrollbox;
        private System.Windows.Forms.CheckBox mbhexdumpbox;
        private System.Windows.Forms.CheckBox mbcrcbox;
        public System.Windows.Forms.Button btnSendLog;

        public CheckBox encryptionCheckBox
        {
            get
            {
                return null;
            }
        }

        public ToolStripMenuItem websiteMenuStrip
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, since the switch below writes to mbcrcbox and
        /// debug485label, which it creates.
        /// </summary>
        public frmPATRIoT485(frmPATRIoT parent, Interface modbusInterface)
        {
            InitializeComponent();
            ToolkitLocale.setup(this);
            theParentform = parent;
            theInterface = modbusInterface;

            // Each case follows the same pattern: if the log slot is null, no log is opened and
            // the status label stays blank. A value outside the four cases keeps the designer
            // title "Transmission Log".
            switch (modbusInterface)
            {
                case Interface.Port0:
                    Text = "Port 1 Transmission Log";
                    if (theParentform.mbDebugLog[(uint)Interface.Port0] != null)
                    {
                        if (theParentform.mbDebugLog[(uint)Interface.Port0].isOpen == false)
                        {
                            theParentform.mbDebugLog[(uint)Interface.Port0].Open();
                        }
                        debug485label.Text = "Logging to " + theParentform.mbDebugLog[(uint)Interface.Port0].logPath;
                    }
                    break;
                case Interface.Port1:
                    Text = "Port 2 Transmission Log";
                    if (theParentform.mbDebugLog[(uint)Interface.Port1] != null)
                    {
                        if (theParentform.mbDebugLog[(uint)Interface.Port1].isOpen == false)
                        {
                            theParentform.mbDebugLog[(uint)Interface.Port1].Open();
                        }
                        debug485label.Text = "Logging to " + theParentform.mbDebugLog[(uint)Interface.Port1].logPath;
                    }
                    break;
                case Interface.ModbusTCP:
                    Text = "Modbus TCP Server Transmission Log";
                    // Modbus TCP frames carry no CRC, so the CRC option is hidden and switched off
                    // for both TCP interfaces.
                    mbcrcbox.Checked = false;
                    mbcrcbox.Visible = false;
                    showCRCs = false;
                    if (theParentform.mbDebugLog[(uint)Interface.ModbusTCP] != null)
                    {
                        if (theParentform.mbDebugLog[(uint)Interface.ModbusTCP].isOpen == false)
                        {
                            theParentform.mbDebugLog[(uint)Interface.ModbusTCP].Open();
                        }
                        debug485label.Text = "Logging to " + theParentform.mbDebugLog[(uint)Interface.ModbusTCP].logPath;
                    }
                    break;
                case Interface.ModbusTCP_Client:
                    Text = "Modbus TCP Client Transmission Log";
                    mbcrcbox.Checked = false;
                    mbcrcbox.Visible = false;
                    showCRCs = false;
                    if (theParentform.mbDebugLog[(uint)Interface.ModbusTCP_Client] != null)
                    {
                        if (theParentform.mbDebugLog[(uint)Interface.ModbusTCP_Client].isOpen == false)
                        {
                            theParentform.mbDebugLog[(uint)Interface.ModbusTCP_Client].Open();
                        }
                        debug485label.Text = "Logging to " + theParentform.mbDebugLog[(uint)Interface.ModbusTCP_Client].logPath;
                    }
                    break;
            }
        }

        /// <summary>
        /// Setting Cancel keeps the form from being disposed, so the parent can show it again
        /// later; unticking the parent's menu item keeps that item in step with the window now
        /// being hidden.
        /// </summary>
        private void frmPATRIoT485_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            e.Cancel = true;
            if (theInterface == Interface.Port0)
            {
                theParentform.showPort1DebugToolStripMenuItem.Checked = false;
            }
            else if (Interface.Port1 == theInterface)
            {
                theParentform.showPort2DebugToolStripMenuItem.Checked = false;
            }
            else if (Interface.ModbusTCP == theInterface)
            {
                theParentform.showModbusTCPServerDebugToolStripMenuItem.Checked = false;
            }
            else if (Interface.ModbusTCP_Client == theInterface)
            {
                theParentform.showModbusTCPClientDebugToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Copies the checkbox state into autoScroll, then returns focus to the log box so the
        /// toggle does not keep keyboard focus.
        /// </summary>
        private void autoscrollbox_CheckedChanged(object sender, EventArgs e)
        {
            if (autoscrollbox.Checked)
            {
                autoScroll = true;
            }
            else
            {
                autoScroll = false;
            }
            mbDetail.Focus();
        }

        /// <summary>
        /// Same pattern as the auto-scroll handler, for showHexDump.
        /// </summary>
        private void mbhexdumpbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mbhexdumpbox.Checked)
            {
                showHexDump = true;
            }
            else
            {
                showHexDump = false;
            }
            mbDetail.Focus();
        }

        /// <summary>
        /// Same pattern, for showCRCs; for TCP interfaces the box is hidden, so this cannot fire
        /// from the user.
        /// </summary>
        private void mbcrcbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mbcrcbox.Checked)
            {
                showCRCs = true;
            }
            else
            {
                showCRCs = false;
            }
            mbDetail.Focus();
        }

        /// <summary>
        /// If the interface has no log object, the click does nothing.
        /// </summary>
        private void btnSendLog_Click(object sender, EventArgs e)
        {
            if (theParentform.mbDebugLog[(uint)theInterface] != null)
            {
                emailFile(theParentform.mbDebugLog[(uint)theInterface].logPath);
            }
        }

        /// <summary>
        /// Builds the subject and an HTML body with &lt;br&gt; line breaks, then tries two delivery
        /// routes in order. An interface outside the four cases returns before any mail is built.
        /// Every failure is absorbed, so the caller gets no result or error either way.
        /// </summary>
        public void emailFile(string filename)
        {
            String subject;
            string body = "Gateway Type: PATRIoT<br>";
            body += "Gateway Serial: " + theParentform.patriot.Serial + "<br>";
            body += "Gateway Firmware: " + theParentform.patriot.FirmwareVersion.FullString + "<br>";
            body += "Gateway Modbus ID: " + theParentform.patriot.ModbusID + "<br>";
            body += "Radio Packets/Minute: " + theParentform.patriot.PacketsPerMinute + "<br>";
            body += "Supply Voltage: " + theParentform.patriot.SupplyVoltage + "<br><br>";

            switch (theInterface)
            {
                case Interface.Port0:
                    subject = "GW Port 1 Log File from LanteRia WC Toolkit v" + ProductVersion;
                    body += "Port 1 Enabled: " + theParentform.patriot.Ports.Port[0].enabled + "<br>";
                    body += "Port 1 Mode: " + theParentform.patriot.Ports.Port[0].mode + "<br>";
                    body += "Port 1 Protocol: " + theParentform.patriot.Ports.Port[0].protocol + "<br>";
                    body += "Port 1 Baud Rate: " + theParentform.patriot.Ports.Port[0].baud + "<br>";
                    body += "Port 1 UART Mode: " + theParentform.patriot.Ports.Port[0].uart + "<br>";
                    break;
                case Interface.Port1:
                    subject = "GW Port 2 Log File from LanteRia WC Toolkit v" + ProductVersion;
                    body += "Port 2 Enabled: " + theParentform.patriot.Ports.Port[1].enabled + "<br>";
                    body += "Port 2 Mode: " + theParentform.patriot.Ports.Port[1].mode + "<br>";
                    body += "Port 2 Protocol: " + theParentform.patriot.Ports.Port[1].protocol + "<br>";
                    body += "Port 2 Baud Rate: " + theParentform.patriot.Ports.Port[1].baud + "<br>";
                    body += "Port 2 UART Mode: " + theParentform.patriot.Ports.Port[1].uart + "<br>";
                    break;
                case Interface.ModbusTCP:
                    subject = "GW Modbus TCP Server Log File from LanteRia WC Toolkit v" + ProductVersion;
                    body += "Modbus TCP Server Enabled: " + theParentform.patriot.ModbusTCP.Settings.ServerEnabled + "<br>";
                    body += "Modbus TCP Server Default Port: " + theParentform.patriot.ModbusTCP.Settings.DefaultPort + "<br>";
                    // A positive AdditionalPort is printed as its number (for example 1502 gives
                    // "1502"); zero or below prints "Disabled".
                    body += "Modbus TCP Server Additional Port: " + ((theParentform.patriot.ModbusTCP.Settings.AdditionalPort > 0) ? theParentform.patriot.ModbusTCP.Settings.AdditionalPort.ToString() : "Disabled") + "<br>";
                    body += "Modbus TCP Server Response Timeout: " + theParentform.patriot.ModbusTCP.Settings.ResponseTimeout_ms + " ms<br>";
                    break;
                case Interface.ModbusTCP_Client:
                    subject = "GW Modbus TCP Client Log File from LanteRia WC Toolkit v" + ProductVersion;
                    body += "Modbus TCP Client Enabled: " + theParentform.patriot.ModbusTCPClient.Enabled + "<br>";
                    body += "Modbus TCP Client Server: " + theParentform.patriot.ModbusTCPClient.Server + "<br>";
                    body += "Modbus TCP Client Port: " + theParentform.patriot.ModbusTCPClient.Port + "<br>";
                    body += "Modbus TCP Client Polling Interval: " + theParentform.patriot.ModbusTCPClient.PollingInterval + " ms<br>";
                    body += "Modbus TCP Client Request Delay: " + theParentform.patriot.ModbusTCPClient.RequestDelay + " ms<br>";
                    body += "Modbus TCP Client Response Timeout: " + theParentform.patriot.ModbusTCPClient.ResponseTimeout + " ms<br>";
                    break;
                default:
                    return;
            }

            body += "<br>Please see attached log file.<br>";

            // A null type means Outlook is not registered, and the code goes straight to the .eml
            // route.
            Type outlookType = null;
            try { outlookType = Type.GetTypeFromProgID("Outlook.Application"); } catch (NotImplementedException) { } // for Mono, which throws where .NET returns null
            if (outlookType != null)
            {
                try
                {
                    // Any exception while creating the application, building the item or adding
                    // the attachment lands in the catch below and falls through to the .eml route.
                    // Display(false) opens the draft without blocking, and the return skips the
                    // fallback.
                    Microsoft.Office.Interop.Outlook.Application outlookApp = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                    Microsoft.Office.Interop.Outlook.MailItem mail = outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                    mail.To = ToolkitLocale.TechSupport;
                    mail.Subject = subject;
                    mail.HTMLBody = body;
                    mail.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal;
                    mail.Attachments.Add(filename, Type.Missing, Type.Missing, Type.Missing);
                    mail.Display(false);
                    return;
                }
                catch { }
            }

            // The fallback addresses the message from and to the support address. It sets the
            // client to SpecifiedPickupDirectory so that Send writes an .eml file to disk instead
            // of contacting a server.
            try
            {
                System.Net.Mail.MailMessage Msg = new System.Net.Mail.MailMessage();

                // From (Me)
                Msg.From = new System.Net.Mail.MailAddress(ToolkitLocale.TechSupport);

                // To (Destination)
                Msg.To.Add(new System.Net.Mail.MailAddress(ToolkitLocale.TechSupport));

                // Subject
                Msg.Subject = subject;

                // Set the body to HTML Format...
                Msg.IsBodyHtml = true;

                //sets message body
                Msg.Body = body;

                //this adds the setting to the MailMessage object when will tell the smtp client
                //to send to the pickup folder rather than going direct to the smtp host
                Msg.Headers.Add("X-Unsent", "1");

                //adds attachment to mail
                Msg.Attachments.Add(new Attachment(filename, "text/plain"));

                //Create the client...
                System.Net.Mail.SmtpClient SmtpMail = new SmtpClient();

                //sets delivery method
                SmtpMail.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;

                // Created first so the pickup location exists before Send writes into it.
                if (!Directory.Exists(frmMain.TempDir))
                {
                    Directory.CreateDirectory(frmMain.TempDir);
                }

                //picklocation directory for the message to be created
                SmtpMail.PickupDirectoryLocation = frmMain.TempDir;

                //sends the email message by creating it with the smtp client object
                SmtpMail.Send(Msg);

                //creates a info objects for eml file attachments
                DirectoryInfo emlDir = new DirectoryInfo(frmMain.TempDir);

                //selects eml of all the files on the directory and creates a collection sorted by the LastModified file parameter
                FileInfo[] files = emlDir.GetFiles().Where(f => f.Extension == ".eml").OrderByDescending(f => f.LastWriteTime).ToArray();

                //if files exists for eml attachments then take the first (most recent file)
                if (files.Length > 0)
                {
                    // Send does not return the generated file name, so the newest .eml by
                    // LastWriteTime in the temp folder is taken to be the one just written; older
                    // .eml files there are left alone.
                    FileInfo latestEML = files.First();

                    //creates file stampt of the time
                    string fileDate = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".eml";

                    //copys the contents of the eml file to a temp file without the Sender header field (so email appears to come from the person)
                    using (var input = new StreamReader(latestEML.FullName))
                    using (var output = new StreamWriter(Path.Combine(frmMain.TempDir, fileDate)))
                    {
                        // The copy is named from the current time in the pattern
                        // yyyyMMdd_HHmmss.eml, in the same temp folder.
                        string line = null;

                        // Reads until ReadLine returns null at end of file, copying one line at a
                        // time.
                        while ((line = input.ReadLine()) != null)
                        {
                            // Only lines starting with these two header prefixes are dropped. The
                            // X-Unsent header added earlier passes through, so a mail client that
                            // honours it opens the file as an editable draft.
                            if (!line.StartsWith("X-Sender:") && !line.StartsWith("From:"))
                            {
                                output.WriteLine(line);
                            }
                        }
                    }

                    //delete the copied eml file
                    File.Delete(latestEML.FullName);

                    //show the new email in email client
                    System.Diagnostics.Process.Start(Path.Combine(frmMain.TempDir, fileDate));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout generated for the form designer: the log box fills the top, and the three
        /// checkboxes and the send button sit along the bottom above the status strip. Each
        /// control's event handler is attached after its initial properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT485));
            this.mbDetail = new System.Windows.Forms.RichTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.debug485label = new System.Windows.Forms.ToolStripStatusLabel();
            this.autoscrollbox = new System.Windows.Forms.CheckBox();
            this.mbhexdumpbox = new System.Windows.Forms.CheckBox();
            this.mbcrcbox = new System.Windows.Forms.CheckBox();
            this.btnSendLog = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mbDetail
            // 
            this.mbDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mbDetail.BackColor = System.Drawing.SystemColors.Window;
            this.mbDetail.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mbDetail.Location = new System.Drawing.Point(0, -1);
            this.mbDetail.Name = "mbDetail";
            this.mbDetail.ReadOnly = true;
            this.mbDetail.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.mbDetail.Size = new System.Drawing.Size(492, 339);
            this.mbDetail.TabIndex = 0;
            this.mbDetail.Text = "";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debug485label});
            this.statusStrip1.Location = new System.Drawing.Point(0, 377);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(492, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // debug485label
            // 
            this.debug485label.AutoSize = false;
            this.debug485label.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.debug485label.Name = "debug485label";
            this.debug485label.Size = new System.Drawing.Size(477, 17);
            this.debug485label.Spring = true;
            this.debug485label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoscrollbox
            // 
            this.autoscrollbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.autoscrollbox.AutoSize = true;
            this.autoscrollbox.Checked = true;
            this.autoscrollbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoscrollbox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoscrollbox.Location = new System.Drawing.Point(12, 347);
            this.autoscrollbox.Name = "autoscrollbox";
            this.autoscrollbox.Size = new System.Drawing.Size(85, 19);
            this.autoscrollbox.TabIndex = 2;
            this.autoscrollbox.Text = "Auto-scroll";
            this.autoscrollbox.UseVisualStyleBackColor = true;
            this.autoscrollbox.CheckedChanged += new System.EventHandler(this.autoscrollbox_CheckedChanged);
            // 
            // mbhexdumpbox
            // 
            this.mbhexdumpbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mbhexdumpbox.AutoSize = true;
            this.mbhexdumpbox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mbhexdumpbox.Location = new System.Drawing.Point(103, 347);
            this.mbhexdumpbox.Name = "mbhexdumpbox";
            this.mbhexdumpbox.Size = new System.Drawing.Size(115, 19);
            this.mbhexdumpbox.TabIndex = 3;
            this.mbhexdumpbox.Text = "Show Hex Dump";
            this.mbhexdumpbox.UseVisualStyleBackColor = true;
            this.mbhexdumpbox.CheckedChanged += new System.EventHandler(this.mbhexdumpbox_CheckedChanged);
            // 
            // mbcrcbox
            // 
            this.mbcrcbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mbcrcbox.AutoSize = true;
            this.mbcrcbox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mbcrcbox.Location = new System.Drawing.Point(224, 347);
            this.mbcrcbox.Name = "mbcrcbox";
            this.mbcrcbox.Size = new System.Drawing.Size(86, 19);
            this.mbcrcbox.TabIndex = 4;
            this.mbcrcbox.Text = "Show CRCs";
            this.mbcrcbox.UseVisualStyleBackColor = true;
            this.mbcrcbox.CheckedChanged += new System.EventHandler(this.mbcrcbox_CheckedChanged);
            // 
            // btnSendLog
            // 
            this.btnSendLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSendLog.AutoSize = true;
            this.btnSendLog.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendLog.Location = new System.Drawing.Point(325, 343);
            this.btnSendLog.Name = "btnSendLog";
            this.btnSendLog.Size = new System.Drawing.Size(155, 25);
            this.btnSendLog.TabIndex = 39;
            this.btnSendLog.Text = "Send Log to Tech Support";
            this.btnSendLog.UseVisualStyleBackColor = true;
            this.btnSendLog.Click += new System.EventHandler(this.btnSendLog_Click);
            // 
            // frmPATRIoT485
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(492, 399);
            this.Controls.Add(this.btnSendLog);
            this.Controls.Add(this.mbcrcbox);
            this.Controls.Add(this.mbhexdumpbox);
            this.Controls.Add(this.autoscrollbox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mbDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPATRIoT485";
            this.Text = "Transmission Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT485_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
