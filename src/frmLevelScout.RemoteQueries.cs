/*
 * Builds over-the-air configuration frames for a remote level-sensing node and sends them through
 * the parent window's SendConfigRequest with a timeout argument of 5, with ParseConfigResponse as
 * the reply callback. The request methods share a pattern: reset packet_mask and
 * packet_mask_target, increment seqnum, wrap a command code and payload in an ota_frame tagged 17,
 * record the command in curOtaCommand, then send and report the outcome. Successful writes are
 * recorded in both the gateway config log and changeLog. RC_RefreshInfo reads every parameter and
 * then fills the form's controls.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace SyreMex
{
    public partial class frmLevelScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
    {
        /// <summary>
        /// Sends an 11-byte payload: byte 0 is 0x04 and bytes 1-10 carry the name. A blank name
        /// (after trimming) sends ten zero bytes, which the status text and logs describe as
        /// clearing the name.
        /// </summary>
        private bool RC_SetNodeName() {
            byte[] bytes = new byte[11];
            bytes[0] = 0x04;

            byte[] nodenameparam = new byte[10];
            string param = nodenamebox.Text.Trim();

            packet_mask = 0;
            packet_mask_target = 0;
            bool bret = false;

            // nodenameparam is freshly allocated and all zero, so copying it leaves payload bytes
            // 1-10 zero.
            if (param == "") {
                Buffer.SetByte(nodenameparam, 0, 0);
                Buffer.BlockCopy(nodenameparam, 0, bytes, 1, 10);

                seqnum++;
                ota_frame frame = new ota_frame(seqnum, 17, 2, bytes);

                curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

                statuslabel.Text = "Clearing node name. Please wait...";
                bret = theParent.SendConfigRequest(frame.ToString(), 5, ParseConfigResponse);

                if (bret == false) statuslabel.Text = "Timed out clearing node name";
                else {
                    statuslabel.Text = "Success";
                    theParent.AppendToGWConfigLog("Cleared Node Name", true);
                    changeLog.Add("Cleared Node Name");
                }
            }
            else {
                // we're using Encoding.default.GetBytes.  This can lead to problems because the byte 
                //    value is determined by the locale.  There may be a better way to do this

                Buffer.SetByte(nodenameparam, 0, 0);

                // GetBytes replaces the zeroed array, so only the encoded name is copied and the
                // rest of the payload stays zero. For example, "Tank1" fills bytes 1-5 and leaves
                // bytes 6-10 at zero.
                nodenameparam = Encoding.Default.GetBytes(param);

                Buffer.BlockCopy(nodenameparam, 0, bytes, 1, nodenameparam.Length);

                seqnum++;
                ota_frame frame = new ota_frame(seqnum, 17, 2, bytes);

                curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

                statuslabel.Text = "Setting node name. Please wait...";
                bret = theParent.SendConfigRequest(frame.ToString(), 5, ParseConfigResponse);

                if (bret == false) statuslabel.Text = "Timed out setting node name.";
                else {
                    statuslabel.Text = "Success";
                    theParent.AppendToGWConfigLog("Set Node Name to " + param, true);
                    changeLog.Add("Set Node Name to " + param);
                }
            }

            return bret;
        }

        // forces the node to check in, showing a busy dialog while waiting
        public bool RC_Checkin_BusyWait()
        {
            // The modal busy dialog is given RC_Checkin, and its WasSuccessful flag becomes this
            // method's result.
            busyWait = new frmBusyWait(this, RC_Checkin);
            busyWait.ShowDialog();
            return busyWait.WasSuccessful;
        }

        public bool RC_Checkin()
        {
            seqnum++;

            packet_mask = 0;
            packet_mask_target = 0;

            // Command code 4 with an empty payload; unlike the write methods, a successful
            // check-in is not logged.
            ota_frame frame = new ota_frame(seqnum, 17, 4, new byte[] { });

            curOtaCommand = sfConfig.NCConfigCommand.CHECKIN;

            statuslabel.Text = "Forcing device to checkin.";
            bool bret = theParent.SendConfigRequest(frame.ToString(), 5, ParseConfigResponse);

            if (bret == false) {
                statuslabel.Text = "Timed out forcing device to checkin.";
            }
            return bret;
        }

        // this gets all of the available node settings to the UI
        public bool RC_RefreshInfo()
        {
            // The fill steps run only after a successful read. Each one goes through Invoke so the
            // controls are updated on the UI thread.
            bool bret = RC_getAllParameters();

            if (bret == true) {
                this.Invoke(new VoidDelegate(FILL_modbusid));
                this.Invoke(new VoidDelegate(FILL_nodename));

                this.Invoke(new VoidDelegate(FILL_checkinInterval));
                this.Invoke(new VoidDelegate(FILL_units));
                this.Invoke(new VoidDelegate(FILL_emptyDistance));
                this.Invoke(new VoidDelegate(FILL_span));
                this.Invoke(new VoidDelegate(FILL_blockingDistance));

                this.Invoke(new VoidDelegate(FILL_alarmLoVal));
                this.Invoke(new VoidDelegate(FILL_alarmHiVal));
                this.Invoke(new VoidDelegate(FILL_alarmInterval));

                updateBatteryLife();
            }
            return bret;
        }

        /// <summary>
        /// The caller builds the whole payload. bytes[1] is read as the enable flag (zero means
        /// false) and bytes[2] as an interval in hours, but only for the log text, so the array
        /// needs at least three bytes.
        /// </summary>
        public bool RC_setRadioStats(byte[] bytes)
        {
            packet_mask = 0;
            packet_mask_target = 0;
            seqnum++;

            ota_frame frame = new ota_frame(seqnum, 17, 2, bytes);

            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;

            // Buttons stay locked for the whole blocking send and are unlocked whatever the
            // result.
            lockButtons();

            bool bret = theParent.SendConfigRequest(frame.ToString(), 5, ParseConfigResponse);

            if (bret) {
                theParent.AppendToGWConfigLog("Set Radio Stats Enable to " + (bytes[1] == 0 ? "false" : "true"), true);
                changeLog.Add("Set Radio Stats Enable to " + (bytes[1] == 0 ? "false" : "true"));
                theParent.AppendToGWConfigLog("Set Radio Stats Interval to " + bytes[2].ToString() + " hour(s)", true);
                changeLog.Add("Set Radio Stats Interval to " + bytes[2].ToString() + " hour(s)");
            }

            unlockButtons();
            return bret;
        }

        public bool RC_getAllParameters()
        {
            seqnum++;

            packet_mask = 0;
            packet_mask_target = 0;

            // Command code 0 with an empty payload requests every configurable parameter in one
            // exchange.
            ota_frame frame = new ota_frame(seqnum, 17, 0, new byte[] { });
            curOtaCommand = sfConfig.NCConfigCommand.GET_ALL_PARAMS;

            statuslabel.Text = "Getting all configurable parameters. Please Wait...";

            bool bret = theParent.SendConfigRequest(frame.ToString(), 5, ParseConfigResponse);

            if (bret == false)
            {
                statuslabel.Text = "Timed out getting all parameters.";
            }
            else
            {
                statuslabel.Text = "Success";
                // When changeLog is empty, each configlist row is copied to the gateway log as
                // "name = value". For example, a row with "Units" and "cm" logs "Units = cm".
                if (changeLog.Count == 0)
                {
                    foreach (ListViewItem item in configlist.Items)
                    {
                        theParent.AppendToGWConfigLog(item.SubItems[0].Text + " = " + item.SubItems[1].Text, true);
                    }
                }
            }
            return bret;
        }


        /// <summary>
        /// Reuses the existing radioStatsConfig window, showing it and raising it above others.
        /// </summary>
        private void radioStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioStatsConfig.Show();
            radioStatsConfig.BringToFront();
        }

        /// <summary>
        /// Disposes the designer components container only when called with disposing true, then
        /// lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
