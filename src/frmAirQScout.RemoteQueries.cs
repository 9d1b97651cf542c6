/*
 * Sends configuration commands to a remote device and reports each outcome on the status label,
 * the gateway config log and changeLog. Every request follows the same steps: increment seqnum,
 * zero packet_mask and packet_mask_target, build an ota_frame whose payload's first byte picks the
 * parameter, set curOtaCommand, then pass the frame's string to theParent.SendConfigRequest with
 * the argument 5 and ParseConfigResponse as the handler. A non-empty changeLog stops
 * RC_getAllParameters from logging every parameter. RC_RefreshInfo chains a full parameter read
 * with refilling the form's fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace SyreMex
{
    public partial class frmAirQScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
    {

        /// <summary>
        /// Sends a three-byte payload: selector 1, then ba[0] and ba[1] of the interval from
        /// readCheckinbox(). BitConverter follows machine byte order, so on a little-endian machine
        /// 300 gives ba[0]=44 and ba[1]=1, low byte first. Bytes past ba[1] are not sent.
        /// </summary>
        private bool RC_SetCheckinInterval()
        {
            byte[] myPayload = new byte[3];
            byte[] ba;

            myPayload[0] = 1;
            ba = BitConverter.GetBytes(readCheckinbox());
            myPayload[1] = ba[0];
            myPayload[2] = ba[1];
            statuslabel.Text = "Setting checkin inteval...";
            // Each request gets a fresh sequence number, so the frame built next carries a number
            // no earlier request in this form used.
            seqnum++;
            packet_mask = 0;
            packet_mask_target = 0;
            ota_frame myotaframe = new ota_frame(seqnum, 17, 2, myPayload);
            // curOtaCommand must be set before sending, because the response path can change it;
            // RC_SetModbusId reads it afterwards to detect a NAK.
            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            bool retVal = theParent.SendConfigRequest(myotaframe.ToString(), 5, ParseConfigResponse);
            if (retVal)
            {
                statuslabel.Text = "Success";
                // The log records the text box contents, not the value read by readCheckinbox().
                theParent.AppendToGWConfigLog("Set Checkin Interval to " + checkinbox.Text, true);
                changeLog.Add("Set Checkin Interval to " + checkinbox.Text);
                
            }
            else
                statuslabel.Text = "Timed out setting checkin inteval";
            return retVal;

        }

        /// <summary>
        /// Payload is selector 3 followed by the one-byte ID. The request is sent only when the box
        /// parses as a byte, 0 to 255.
        /// </summary>
        private bool RC_SetModbusId()
        {
            byte modbusid;
            byte[] myPayload = new byte[2];
            // TryParse leaves modbusid at 0 for text that is empty, non-numeric or outside 0..255,
            // so such input is rejected before anything is sent.
            if (!byte.TryParse(modbusidbox.Text, out modbusid))
            {
                statuslabel.Text = "Invalid Modbus ID";
                return false;
            }
            myPayload[0] = 3;
            myPayload[1] = modbusid;
            packet_mask = packet_mask_target = 0;
            seqnum++;
            ota_frame myotaframe = new ota_frame(seqnum, 17, 2, myPayload);
            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            statuslabel.Text = "Setting Modbus ID...";
            bool retVal = theParent.SendConfigRequest(myotaframe.ToString(), 5, ParseConfigResponse);
            if (!retVal)
                statuslabel.Text = "Timed out setting Modbus ID";
            else
            {
                // A reply can arrive (retVal true) yet be a refusal; only a non-NAK reply counts
                // as applied.
                if (curOtaCommand != sfConfig.NCConfigCommand.NAK)
                {
                    statuslabel.Text = "Success";
                    theParent.AppendToGWConfigLog("Set Modbus ID to " + modbusid.ToString(), true);
                    changeLog.Add("Set Modbus ID to " + modbusid.ToString());
                    // The parent's cached Modbus ID changes only when the device accepted the new
                    // value.
                    theParent.ConfigModbusID = modbusid;
                }

               if(curOtaCommand == sfConfig.NCConfigCommand.NAK)
                { 
                    // On NAK the method still returns true, because the request did get a reply.
                    MessageBox.Show("Modbus ID is set by the DIP switch on the device.", "Modbus ID Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                }

            }

            return retVal;

        }


        /// <summary>
        /// Payload is selector 4 followed by a 10-byte name field. An empty or whitespace-only name
        /// sends ten zero bytes, which clears the name on the device.
        /// </summary>
        private bool RC_SetNodeName()
        {
            byte[] myPayload = new byte[11];
            byte[] v = new byte[10];
            string nodename = "";
            myPayload[0] = 4;
            nodename = nodenamebox.Text.Trim();
            packet_mask = packet_mask_target = 0;
            bool retVal = false;
            if (nodename == "")
            {
                // v is freshly allocated and already all zeros, so the whole zero field is copied.
                Buffer.SetByte(v, 0, 0);
                Buffer.BlockCopy(v, 0, myPayload, 1, 10);
                seqnum++;
                ota_frame myotaframe = new ota_frame(seqnum, 17, 2, myPayload);
                curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
                statuslabel.Text = "Clearing node name. Please wait...";
                retVal = theParent.SendConfigRequest(myotaframe.ToString(), 5, ParseConfigResponse);
                if (!retVal)
                    statuslabel.Text = "Timed out clearing node name";
                else
                {
                    statuslabel.Text = "Success";
                    theParent.AppendToGWConfigLog("Cleared Node Name", true);
                    changeLog.Add("Cleared Node Name");
                }

            }
            else
            {
                Buffer.SetByte(v, 0, 0);
                // Encoding.Default picks the system's default encoding. Example: "Pump7" becomes 5
                // bytes, which fill payload bytes 1 to 5 while bytes 6 to 10 stay zero.
                v = Encoding.Default.GetBytes(nodename);
                // Only the name's own bytes are copied; the rest of the 10-byte field stays zero.
                // A name longer than 10 bytes is cut to 10, since the
                // payload has room for 10 after the type byte.
                Buffer.BlockCopy(v, 0, myPayload, 1, Math.Min(v.Length, 10)); //move the data into the payload block, starting at poisiton 1
                seqnum++;
                ota_frame myotaframe = new ota_frame(seqnum, 17, 2, myPayload);
                curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
                statuslabel.Text = "Setting node name. Please wait...";
                retVal = theParent.SendConfigRequest(myotaframe.ToString(), 5, ParseConfigResponse);
                if (!retVal)
                    statuslabel.Text = "Timed out setting node name.";
                else
                {
                    statuslabel.Text = "Success";
                    theParent.AppendToGWConfigLog("Set Node Name to " + nodename, true);
                    changeLog.Add("Set Node Name to " + nodename);
                }

            }
            return retVal;
        }



        /// <summary>
        /// Runs RC_Checkin through the modal frmBusyWait dialog and returns that dialog's
        /// WasSuccessful flag instead of RC_Checkin's own return value.
        /// </summary>
        public bool RC_Checkin_BusyWait()
        {
            busyWait = new frmBusyWait(this, RC_Checkin);
            busyWait.ShowDialog();
            return busyWait.WasSuccessful;
        }

        public bool RC_Checkin()
        {
            seqnum++;
            packet_mask = 0;
            packet_mask_target = 0;
            // Command type 4 with an empty payload, matched by the CHECKIN expectation set next.
            ota_frame myotaframe = new ota_frame(seqnum, 17, 4, new byte[0]);
            curOtaCommand = sfConfig.NCConfigCommand.CHECKIN;
            statuslabel.Text = "Forcing device to checkin.";
            bool retVal = theParent.SendConfigRequest(myotaframe.ToString(), 5, ParseConfigResponse);
            if (!retVal)
                statuslabel.Text = "Timed out forcing device to checkin.";
            
            return retVal;

        }



        /// <summary>
        /// The FILL_ methods and updateBatteryLife run only after a successful read, so the form is
        /// not refilled when the read times out.
        /// </summary>
        public bool RC_RefreshInfo()
        {
            bool retVal = RC_getAllParameters();
            if (retVal)
            {
                FILL_modbusid();
                FILL_nodename();
                FILL_checkinInterval();
                FILL_sensorMode();
                FILL_alarmHiVal();
                updateBatteryLife();
            }
            return retVal;
        }

        /// <summary>
        /// The caller supplies the whole payload, selector byte included. On success bytes[1] is
        /// logged as the enable flag (0 means false) and bytes[2] as the interval in hours, so the
        /// array needs at least three bytes.
        /// </summary>
        public bool RC_setRadioStats(byte[] bytes)
        {
            packet_mask = 0;
            packet_mask_target = 0;
            seqnum++;
            ota_frame myotaframe = new ota_frame(seqnum, 17, 2, bytes);
            curOtaCommand = sfConfig.NCConfigCommand.SET_PARAM;
            // Buttons stay locked while the request is pending and are unlocked whether it
            // succeeds or times out.
            lockButtons();
            bool retVal = theParent.SendConfigRequest(myotaframe.ToString(), 5, ParseConfigResponse);
            if (retVal)
            {
                theParent.AppendToGWConfigLog("Set Radio Stats Enable to " + (bytes[1] == 0 ? "false" : "true"), true);
                changeLog.Add("Set Radio Stats Enable to " + (bytes[1] == 0 ? "false" : "true"));
                theParent.AppendToGWConfigLog("Set Radio Stats Interval to " + bytes[2].ToString() + " hour(s)", true);
                changeLog.Add("Set Radio Stats Interval to " + bytes[2].ToString() + " hour(s)");
            }
            unlockButtons();
            return retVal;
        }



        /// <summary>
        /// Command type 0 with an empty payload asks the device for every configurable parameter.
        /// </summary>
        public bool RC_getAllParameters()
        {
            seqnum++;
            packet_mask = 0;
            packet_mask_target = 0;
            ota_frame myotaframe = new ota_frame(seqnum, 17, 0, new byte[0]);
            curOtaCommand = sfConfig.NCConfigCommand.GET_ALL_PARAMS;
            statuslabel.Text = "Getting all configurable parameters. Please Wait...";
            bool retVal = theParent.SendConfigRequest(myotaframe.ToString(), 5, ParseConfigResponse);
            if (!retVal)
                statuslabel.Text = "Timed out getting all parameters.";
            else
            {
                statuslabel.Text = "Success";
                // Each configlist row is logged as name = value. When changeLog already holds
                // entries, as during a reconfiguration, this dump is skipped.
                if (changeLog.Count == 0) // if we are NOT reconfiguring from a backupconfiguration, then output loggin messages
                {
                    foreach (ListViewItem item in configlist.Items)
                    {
                        theParent.AppendToGWConfigLog(item.SubItems[0].Text + " = " + item.SubItems[1].Text, true);
                    }
                }

            }
            return retVal;
        }





        /// <summary>
        /// Show followed by BringToFront brings the radio stats form forward even if it is already
        /// open behind other windows.
        /// </summary>
        private void radioStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            radioStatsConfig.Show();
            radioStatsConfig.BringToFront();
        }


        #region "Designer Stuff"
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
