/*
 * Edits ten text settings of a connected device and sends them over the parent window's serial
 * command channel. The boxes are compared with the last known values held in the current* fields.
 * Refresh sends one show command and then copies the stored values into the boxes. Apply sends one
 * set command per field in a fixed order and stops at the first failure. Each edit handler colors
 * its box red when it is over its length limit, yellow when it differs from the stored value, or
 * the window color otherwise, and setBackColor turns those color changes into counts of invalid
 * and changed boxes that decide whether Apply is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmModQ_Site_Parameters : Form
    {

        /// <summary>
        /// Length limits checked by the TextChanged handlers. Each one equals the MaxLength set on
        /// the matching box in the designer, e.g. 10 for the tag name and 64 for the user note.
        /// MaxLength caps typed input but not Text assigned in code, so these checks can still fire
        /// when a box is filled.
        /// </summary>
        private const int MAX_COMPANY_NAME_LEN = 20;
        private const int MAX_WELL_NAME_LEN = 20;
        private const int MAX_SITE_LOCATION_LEN = 20;
        private const int MAX_SITE_ID_LEN = 20;
        private const int MAX_TAG_NAME_LEN = 10;
        private const int MAX_LEGAL_DESC_LEN = 34;
        private const int MAX_SENSOR_MODEL_NUMBER_LEN = 20;
        private const int MAX_SENSOR_SERIAL_NUMBER_LEN = 20;
        private const int MAX_MEASUREMENT_TYPE_LEN = 20;
        private const int MAX_USER_NOTE_LEN = 64;

        /// <summary>
        /// Last known values, public so other code can set them. While one still equals the
        /// sentinel below, its FILL method leaves the box alone and its has...Changed check returns
        /// false, so edits to that box are never marked as changed. The test compares string
        /// values, so a stored text equal to the sentinel also counts as not yet read.
        /// </summary>
        public string currentCompanyName = uninitialized_string;
        public string currentWellName = uninitialized_string;
        public string currentSiteLocation = uninitialized_string;
        public string currentSiteID = uninitialized_string;
        public string currentTagName = uninitialized_string;
        public string currentLegalDesc = uninitialized_string;
        public string currentSensorModelNumber = uninitialized_string;
        public string currentSensorSerialNumber = uninitialized_string;
        public string currentMeasurementType = uninitialized_string;
        public string currentUserNote = uninitialized_string;
        private const string uninitialized_string = "uninitialized";

        /// <summary>
        /// Number of boxes that are currently yellow. Only setBackColor changes it, and only on
        /// color transitions; when it falls back to 0 the Apply button loses its yellow, which
        /// disables Apply.
        /// </summary>
        private uint numChangedSettings = 0;
        /// <summary>
        /// Number of boxes that are currently red. Any nonzero value keeps Apply disabled in
        /// refreshApplyAllSettingsEnabled.
        /// </summary>
        private uint numInvalidSettings = 0;

        //Keeps track of when settings are changed in the interface due to a refresh from the device
        //Prevents the _changed functions from being called unnecessarily
        private bool bRefreshing = false;
        /// <summary>
        /// True between lockButtons and unlockButtons. While it is set, Apply stays disabled even
        /// when edits would otherwise enable it.
        /// </summary>
        private bool bCommandInProgress = false;
        private frmModQ parent;

        /// <summary>
        /// The parent supplies the serial channel, the shared button locking, the support flag and
        /// the current command state used throughout this form. It is stored before the controls
        /// are built.
        /// </summary>
        public frmModQ_Site_Parameters(frmModQ parent)
        {
            this.parent = parent;
            InitializeComponent();
        }

        private void frmModQ_String_Registers_Shown(object sender, EventArgs e)
        {
            // Takes the size at first display as the minimum, so the anchored boxes and buttons
            // can stretch but the form can't shrink below its laid-out size.
            this.MinimumSize = this.Size;
        }

        private void frmModQ_String_Registers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refilling from the stored values first discards edits that were not applied when the
            // window is closed. Boxes whose stored value is still the sentinel keep their text.
            FILL_siteParameters();
            // Cancelling the close and hiding keeps this form instance and its state alive so it
            // can be shown again.
            e.Cancel = true;
            Hide();
        }

        private void lockButtons()
        {
            // Locks the parent's controls as well as this form's. Apply is disabled directly here
            // rather than through refreshApplyAllSettingsEnabled.
            parent.lockButtons();
            bCommandInProgress = true;
            btnRefresh.Enabled = false;
            btnApply.Enabled = false;
        }

        private void unlockButtons()
        {
            // The flag must be cleared before refreshApplyAllSettingsEnabled runs, or Apply would
            // stay disabled. Refresh is always re-enabled, but Apply comes back only when its
            // enabling rules hold.
            bCommandInProgress = false;
            btnRefresh.Enabled = true;
            parent.unlockButtons();
            refreshApplyAllSettingsEnabled();
        }

        /*
         * FILL FUNCTIONS
         */

        public void FILL_siteParameters()
        {
            // Refills all ten boxes from the stored values. It is called after a successful
            // refresh and when the form closes.
            FILL_companyName();
            FILL_wellName();
            FILL_siteLocation();
            FILL_siteID();
            FILL_tagName();
            FILL_legalDesc();
            FILL_sensorModelNumber();
            FILL_sensorSerialNumber();
            FILL_measurementType();
            FILL_userNote();
        }

        public void FILL_companyName()
        {
            // Skips the box while the stored value is still the sentinel. Setting Text raises the
            // TextChanged handler, which returns at once during a refresh. setBackColor then
            // resets the color and adjusts the counters; e.g. a yellow box goes back to the window
            // color and numChangedSettings drops by one.
            if (uninitialized_string != currentCompanyName)
            {
                tbCompanyName.Text = currentCompanyName.ToString();
                setBackColor(tbCompanyName, SystemColors.Window);
            }
        }

        public void FILL_wellName()
        {
            if (uninitialized_string != currentWellName)
            {
                tbWellName.Text = currentWellName.ToString();
                setBackColor(tbWellName, SystemColors.Window);
            }
        }

        public void FILL_siteLocation()
        {
            if (uninitialized_string != currentSiteLocation)
            {
                tbSiteLocation.Text = currentSiteLocation.ToString();
                setBackColor(tbSiteLocation, SystemColors.Window);
            }
        }

        public void FILL_siteID()
        {
            if (uninitialized_string != currentSiteID)
            {
                tbSiteID.Text = currentSiteID.ToString();
                setBackColor(tbSiteID, SystemColors.Window);
            }
        }

        public void FILL_tagName()
        {
            if (uninitialized_string != currentTagName)
            {
                tbTagName.Text = currentTagName.ToString();
                setBackColor(tbTagName, SystemColors.Window);
            }
        }

        public void FILL_legalDesc()
        {
            if (uninitialized_string != currentLegalDesc)
            {
                tbLegalDesc.Text = currentLegalDesc.ToString();
                setBackColor(tbLegalDesc, SystemColors.Window);
            }
        }
        public void FILL_sensorModelNumber()
        {
            if (uninitialized_string != currentSensorModelNumber)
            {
                tbSensorModelNumber.Text = currentSensorModelNumber.ToString();
                setBackColor(tbSensorModelNumber, SystemColors.Window);
            }
        }

        public void FILL_sensorSerialNumber()
        {
            if (uninitialized_string != currentSensorSerialNumber)
            {
                tbSensorSerialNumber.Text = currentSensorSerialNumber.ToString();
                setBackColor(tbSensorSerialNumber, SystemColors.Window);
            }
        }

        public void FILL_measurementType()
        {
            if (uninitialized_string != currentMeasurementType)
            {
                tbMeasurementType.Text = currentMeasurementType.ToString();
                setBackColor(tbMeasurementType, SystemColors.Window);
            }
        }

        public void FILL_userNote()
        {
            if (uninitialized_string != currentUserNote)
            {
                tbUserNote.Text = currentUserNote.ToString();
                setBackColor(tbUserNote, SystemColors.Window);
            }
        }

        /*
         * REGISTER REFRESH
         */

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            GET_siteParameters();
        }

        /// <summary>
        /// Reads all site parameters with one show command. Returns true when the command succeeds
        /// or when the parent reports string registers unsupported, and false on failure; on
        /// failure the boxes keep their current text.
        /// </summary>
        public bool GET_siteParameters()
        {
            // Exit silently if Slipstream is not compatible with this command
            if (!parent.string_registers_supported) return true;

            this.lockButtons();
            // Set before the command so that every TextChanged raised while the boxes are refilled
            // returns early. FILL then sets the colors itself.
            this.bRefreshing = true;

            this.statuslabel.Text = "Getting site parameters...";
            // Afterwards the boxes are filled only from the current* fields, so they show whatever
            // those fields hold once this call returns.
            if (!this.parent.SendCommand(SerialCommand.MODQ_STRINGS_SHOW, "modq strings_show", 5))
            {     
               this.statuslabel.Text = "Timed out getting site parameters";
               // On failure the parent's current command state is reset to NONE before the buttons
               // are unlocked.
               parent.curCommand = SerialCommand.NONE;

                // bRefreshing must be cleared on every exit, or later edits would never be checked
                // or colored.
                this.bRefreshing = false;
                this.unlockButtons();
                return false;
            }

            this.FILL_siteParameters();
            // Set after FILL because every TextChanged handler clears the status label first, even
            // while refreshing.
            this.statuslabel.Text = "Success";

            this.bRefreshing = false;
            this.unlockButtons();
            return true;
        }

        /*
         * REGISTER APPLY
         */

        private void btnApply_Click(object sender, EventArgs e)
        {
            SET_siteParameters();
        }

        /// <summary>
        /// Writes all ten boxes to the device, one command per field in a fixed order, appending
        /// each box's text as typed after the command word; e.g. a tag name of T1 is sent as "modq
        /// tag_name T1". Every field is sent, changed or not. It stops at the first failing command
        /// and does not undo the commands already sent. Returns true on success or when string
        /// registers are unsupported.
        /// </summary>
        public bool SET_siteParameters() 
        {
            // Exit silently if Slipstream is not compatible with this command
            if (!parent.string_registers_supported) return true;

            lockButtons();

            statuslabel.Text = "Setting Company Name...";
            if (!parent.SendCommand(SerialCommand.MODQ_COMPANY_NAME, "modq company_name " + tbCompanyName.Text, 5))
            {
                // An ABORT left in the parent's current command is reported as an error; any other
                // failure is reported as a timeout. Either way the state is reset to NONE before
                // unlocking, and the nine blocks below repeat this pattern.
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Company Name";
                else
                    statuslabel.Text = "Timed out setting Company Name";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }
                
            statuslabel.Text = "Setting Well Name...";
            if (!parent.SendCommand(SerialCommand.MODQ_WELL_NAME, "modq well_name " + tbWellName.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Well Name";
                else
                    statuslabel.Text = "Timed out setting Well Name";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }

            statuslabel.Text = "Setting Site Location...";
            if (!parent.SendCommand(SerialCommand.MODQ_SITE_LOCATION, "modq site_location " + tbSiteLocation.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Site Location";
                else
                    statuslabel.Text = "Timed out setting Site Location";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }

            statuslabel.Text = "Setting Site ID...";
            if (!parent.SendCommand(SerialCommand.MODQ_SITE_ID, "modq site_id " + tbSiteID.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Site ID";
                else
                    statuslabel.Text = "Timed out setting Site ID";
            
                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }

            statuslabel.Text = "Setting Tag Name...";
            if (!parent.SendCommand(SerialCommand.MODQ_TAG_NAME, "modq tag_name " + tbTagName.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Tag Name";
                else
                    statuslabel.Text = "Timed out setting Tag Name";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }

            statuslabel.Text = "Setting Legal Description...";
            if (!parent.SendCommand(SerialCommand.MODQ_LEGAL_DESC, "modq legal_desc " + tbLegalDesc.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Legal Description";
                else
                    statuslabel.Text = "Timed out setting Legal Description";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }

            statuslabel.Text = "Setting Sensor Model...";
            if (!parent.SendCommand(SerialCommand.MODQ_SENSOR_MODEL, "modq sensor_model " + tbSensorModelNumber.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Sensor Model";
                else
                    statuslabel.Text = "Timed out setting Sensor Model";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }


            statuslabel.Text = "Setting Sensor Serial...";
            if (!parent.SendCommand(SerialCommand.MODQ_SENSOR_SERIAL, "modq sensor_serial " + tbSensorSerialNumber.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Sensor Serial";
                else
                    statuslabel.Text = "Timed out setting Sensor Serial";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }

            statuslabel.Text = "Setting Measurement Type...";
            if (!parent.SendCommand(SerialCommand.MODQ_MEASUREMENT_TYPE, "modq measurement_type " + tbMeasurementType.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: Measurement Type";
                else
                    statuslabel.Text = "Timed out setting Measurement Type";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }

            statuslabel.Text = "Setting User Note...";
            if (!parent.SendCommand(SerialCommand.MODQ_USER_NOTE, "modq user_note " + tbUserNote.Text, 5))
            {
                if (parent.curCommand == SerialCommand.ABORT)
                    statuslabel.Text = "ERROR: User Note";
                else
                    statuslabel.Text = "Timed out setting User Note";

                parent.curCommand = SerialCommand.NONE;
                unlockButtons();
                return false;
            }
                          
            // Colors, counters and the current* fields are left unchanged here, so boxes that are
            // marked stay marked until they are refilled.
            statuslabel.Text = "Success";
            unlockButtons();
            return true; ;
        }


        /// <summary>
        /// Enables Apply only when the serial port is open, no command is running, no box is red
        /// and the Apply button is yellow; that yellow is the "has changes" flag set by
        /// setBackColor. E.g. one yellow box plus one red box gives numInvalidSettings 1, so Apply
        /// stays disabled.
        /// </summary>
        private void refreshApplyAllSettingsEnabled()
        {
            if (parent.serialPort.IsOpen &&
                !bCommandInProgress &&
                numInvalidSettings == 0 &&
                Color.Yellow == btnApply.BackColor)
            {
                btnApply.Enabled = true;
            } 
            else
            {
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Sets a box's color and keeps both counters in step by counting only transitions, so
        /// setting the same color twice changes nothing. The red check and the yellow check are
        /// independent. E.g. a yellow box that goes red raises numInvalidSettings and lowers
        /// numChangedSettings, and if it was the last yellow box, Apply's color resets and Apply is
        /// disabled.
        /// </summary>
        private void setBackColor(Control control, Color newColor)
        {
            // Check if changing the color to red
            if ((Color.Red != control.BackColor) && (Color.Red == newColor))
            {
                numInvalidSettings++;
            }
            // Check if changing the color from red
            else if ((Color.Red == control.BackColor) && (Color.Red != newColor))
            {
                numInvalidSettings--;
            }

            // Check if changing the color to yellow
            if ((Color.Yellow != control.BackColor) && (Color.Yellow == newColor))
            {
                // Apply is marked yellow on the first change and stays yellow while any box is
                // yellow.
                control.BackColor = Color.Yellow;
                btnApply.BackColor = Color.Yellow;

                numChangedSettings++;
            }
            // Check if changing the color from yellow
            else if ((Color.Yellow == control.BackColor) && (Color.Yellow != newColor))
            {
                control.BackColor = newColor;
                numChangedSettings--;

                // Only the last yellow box leaving yellow clears the Apply marker.
                if (0 == numChangedSettings)
                {
                    btnApply.BackColor = SystemColors.ControlLightLight;
                }
            }
            else
            {
                // Covers every other case, including turning red and setting the same color again.
                control.BackColor = newColor;
            }

            // Every color change re-evaluates Apply, so callers do not need to.
            refreshApplyAllSettingsEnabled();
        }

        /// <summary>
        /// True only when the text differs from the stored value and a value has been stored, so
        /// before the first successful read the box is never marked changed. E.g. stored "Alpha"
        /// with text "Alpha2" gives true; a stored sentinel gives false whatever the text.
        /// </summary>
        private bool hasCompanyNameChanged()
        {
            return tbCompanyName.Text != currentCompanyName.ToString() && uninitialized_string != currentCompanyName;
        }


        /// <summary>
        /// The order of steps matters. The status label is cleared first, and changes made during a
        /// refresh stop there. The length limit is checked before the change check, so an over-long
        /// edit shows red rather than yellow. Only after both checks does the box return to the
        /// window color.
        /// </summary>
        private void tbCompanyName_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            if (tbCompanyName.Text.Length > MAX_COMPANY_NAME_LEN)
            {
                // E.g. a 21-character name exceeds 20 and shows "Company Name: Max chars allowed
                // is 20".
                statuslabel.Text = String.Concat("Company Name: Max chars allowed is ", MAX_COMPANY_NAME_LEN.ToString());
                setBackColor(tbCompanyName, Color.Red);
                return;
            }

            if (hasCompanyNameChanged())
            {
                setBackColor(tbCompanyName, Color.Yellow);
                return;
            }

            // Reached when the text equals the stored value or no value is stored. This also
            // clears an earlier red or yellow and its count.
            setBackColor(tbCompanyName, SystemColors.Window);
        }

        private bool hasWellNameChanged()
        {
            return tbWellName.Text != currentWellName.ToString() && uninitialized_string != currentWellName;
        }


        /// <summary>
        /// Same steps as the company name handler, with the well name limit of 20.
        /// </summary>
        private void tbWellName_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            if (tbWellName.Text.Length > MAX_WELL_NAME_LEN)
            {
                statuslabel.Text = String.Concat("Well Name: Max chars allowed is ", MAX_WELL_NAME_LEN.ToString());
                setBackColor(tbWellName, Color.Red);
                return;
            }

            if (hasWellNameChanged())
            {
                setBackColor(tbWellName, Color.Yellow);
                return;
            }

            setBackColor(tbWellName, SystemColors.Window);
        }

        private bool hasSiteLocationChanged()
        {
            return tbSiteLocation.Text != currentSiteLocation.ToString() && uninitialized_string != currentSiteLocation;
        }

        /// <summary>
        /// Same steps, with the site location limit of 20.
        /// </summary>
        private void tbSiteLocation_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            if (tbSiteLocation.Text.Length > MAX_SITE_LOCATION_LEN)
            {
                statuslabel.Text = String.Concat("Site Location: Max chars allowed is ", MAX_SITE_LOCATION_LEN.ToString());
                setBackColor(tbSiteLocation, Color.Red);
                return;
            }

            if (hasSiteLocationChanged())
            {
                setBackColor(tbSiteLocation, Color.Yellow);
                return;
            }

            setBackColor(tbSiteLocation, SystemColors.Window);
        }

        private bool hasSiteIdChanged()
        {
            return tbSiteID.Text != currentSiteID.ToString() && uninitialized_string != currentSiteID;
        }

        /// <summary>
        /// Same steps, with the site ID limit of 20.
        /// </summary>
        private void tbSiteId_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            if (tbSiteID.Text.Length > MAX_SITE_ID_LEN)
            {
                statuslabel.Text = String.Concat("Site ID: Max chars allowed is ", MAX_SITE_ID_LEN.ToString());
                setBackColor(tbSiteID, Color.Red);
                return;
            }

            if (hasSiteIdChanged())
            {
                setBackColor(tbSiteID, Color.Yellow);
                return;
            }

            setBackColor(tbSiteID, SystemColors.Window);
        }

        private bool hasTagNameChanged()
        {
            return tbTagName.Text != currentTagName.ToString() && uninitialized_string != currentTagName;
        }

        private void tbTagName_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            // Tag name has the smallest limit here; e.g. an 11-character tag goes red with "Tag
            // Name: Max chars allowed is 10".
            if (tbTagName.Text.Length > MAX_TAG_NAME_LEN)
            {
                statuslabel.Text = String.Concat("Tag Name: Max chars allowed is ", MAX_TAG_NAME_LEN.ToString());
                setBackColor(tbTagName, Color.Red);
                return;
            }

            if (hasTagNameChanged())
            {
                setBackColor(tbTagName, Color.Yellow);
                return;
            }

            setBackColor(tbTagName, SystemColors.Window);
        }

        private bool hasLegalDescChanged()
        {
            return tbLegalDesc.Text != currentLegalDesc.ToString() && uninitialized_string != currentLegalDesc;
        }

        private void tbLegalDesc_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            if (tbLegalDesc.Text.Length > MAX_LEGAL_DESC_LEN)
            {
                // The message uses the short name "Legal Desc", with a limit of 34.
                statuslabel.Text = String.Concat("Legal Desc: Max chars allowed is ", MAX_LEGAL_DESC_LEN.ToString());
                setBackColor(tbLegalDesc, Color.Red);
                return;
            }

            if (hasLegalDescChanged())
            {
                setBackColor(tbLegalDesc, Color.Yellow);
                return;
            }

            setBackColor(tbLegalDesc, SystemColors.Window);
        }

        private bool hasSensorModelNumberChanged()
        {
            return tbSensorModelNumber.Text != currentSensorModelNumber.ToString() && uninitialized_string != currentSensorModelNumber;
        }

        /// <summary>
        /// Same steps, with the sensor model number limit of 20.
        /// </summary>
        private void tbSensorModelNumber_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            if (tbSensorModelNumber.Text.Length > MAX_SENSOR_MODEL_NUMBER_LEN)
            {
                statuslabel.Text = String.Concat("Sensor Model Number: Max chars allowed is ", MAX_SENSOR_MODEL_NUMBER_LEN.ToString());
                setBackColor(tbSensorModelNumber, Color.Red);
                return;
            }

            if (hasSensorModelNumberChanged())
            {
                setBackColor(tbSensorModelNumber, Color.Yellow);
                return;
            }

            setBackColor(tbSensorModelNumber, SystemColors.Window);
        }

        private bool hasSensorSerialNumberChanged()
        {
            return tbSensorSerialNumber.Text != currentSensorSerialNumber.ToString() && uninitialized_string != currentSensorSerialNumber;
        }

        /// <summary>
        /// Same steps, with the sensor serial number limit of 20.
        /// </summary>
        private void tbSensorSerialNumber_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            if (tbSensorSerialNumber.Text.Length > MAX_SENSOR_SERIAL_NUMBER_LEN)
            {
                statuslabel.Text = String.Concat("Sensor Serial Number: Max chars allowed is ", MAX_SENSOR_SERIAL_NUMBER_LEN.ToString());
                setBackColor(tbSensorSerialNumber, Color.Red);
                return;
            }

            if (hasSensorSerialNumberChanged())
            {
                setBackColor(tbSensorSerialNumber, Color.Yellow);
                return;
            }

            setBackColor(tbSensorSerialNumber, SystemColors.Window);
        }

        private bool hasMeasurementTypeChanged()
        {
            return tbMeasurementType.Text != currentMeasurementType.ToString() && uninitialized_string != currentMeasurementType;
        }

        /// <summary>
        /// Same steps, with the measurement type limit of 20.
        /// </summary>
        private void tbMeasurementType_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            if (tbMeasurementType.Text.Length > MAX_MEASUREMENT_TYPE_LEN)
            {
                statuslabel.Text = String.Concat("Measurement Type: Max chars allowed is ", MAX_MEASUREMENT_TYPE_LEN.ToString());
                setBackColor(tbMeasurementType, Color.Red);
                return;
            }

            if (hasMeasurementTypeChanged())
            {
                setBackColor(tbMeasurementType, Color.Yellow);
                return;
            }

            setBackColor(tbMeasurementType, SystemColors.Window);
        }

        /// <summary>
        /// Same rule as the other change checks: with the sentinel still stored, this returns false
        /// whatever the text.
        /// </summary>
        private bool hasUserNoteChanged()
        {
            return tbUserNote.Text != currentUserNote.ToString() && uninitialized_string != currentUserNote;
        }

        private void tbUserNote_TextChanged(object sender, EventArgs e)
        {
            statuslabel.Text = "";

            if (bRefreshing) return;

            // User note has the largest limit, 64; a 65-character note turns the box red and keeps
            // Apply disabled.
            if (tbUserNote.Text.Length > MAX_USER_NOTE_LEN)
            {
                statuslabel.Text = String.Concat("User Note: Max chars allowed is ", MAX_USER_NOTE_LEN.ToString());
                setBackColor(tbUserNote, Color.Red);
                return;
            }

            if (hasUserNoteChanged())
            {
                setBackColor(tbUserNote, Color.Yellow);
                return;
            }

            // Matching the stored note again clears the yellow, and if no other box is yellow,
            // Apply is disabled.
            setBackColor(tbUserNote, SystemColors.Window);
        }
    }
}
