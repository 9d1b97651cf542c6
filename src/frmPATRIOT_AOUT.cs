using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SFCore;
using SyreMex.Properties;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;

namespace SyreMex {
    public partial class frmPATRIoT_AOUT : Form, IToolkitForm {
        /// <summary>
        /// Sentinel index that makes SetAOUTOverride set every analog output 0–15 in turn; it is
        /// also that method's default, so a call giving only a value acts on all analog outputs.
        /// </summary>
        private const int AOUT_INDEX_ALL = 255;
        /// <summary>
        /// Sentinel index that makes SetAOUTOverride act on the four relay outputs 16–19, which
        /// match D1–D4 in the output selector.
        /// </summary>
        private const int RELAY_INDEX_ALL = 254;
        /// <summary>
        /// Device path that the rule text from BuildWriteCommand is uploaded to before AOUT.Load is
        /// asked to apply it.
        /// </summary>
        public const string PATRIOT_FILE_PATH = "/lfs/config/AOUTRules.csv";

        #region Instance Variables
        /// <summary>
        /// Owning form; gives access to the connected device through parent.patriot, TCP
        /// reconnection, the terminal and its own busy dialog.
        /// </summary>
        private frmPATRIoT parent;
        /// <summary>
        /// Busy dialog of the operation in progress; each caller assigns it before starting its
        /// task, since the task's Invoke calls go through this field.
        /// </summary>
        private frmNewBusyWait NewBusyWait;
        private frmPATRIoT_AddressDialog AddressDialog;
        public const ushort AOUT_CUSTOM_REG_ADDR = 0x04;
        /// <summary>
        /// Stream of the import or export currently running; it is opened and closed inside one
        /// task.
        /// </summary>
        private FileStream CSVFile;
        private StreamReader openCSVFile;
        private string openCSVFileRoot;
        private StreamWriter saveCSVFile;
        private string saveCSVFileRoot;
        #endregion

        #region Methods

        #region Constructor, Dispose, and Closing
        /// <summary>
        /// Null and the empty string count as empty; any other text, spaces included, counts as
        /// filled. Every "is this cell filled" check in the form uses this.
        /// </summary>
        public bool ValueIsNotEmpty(DataGridViewCell cell) {
            return cell.Value != null && cell.Value.ToString() != "";
        }
        //List of Registers allowed for analog output assignment
        List<string> Selectable_DataTypes =
            new List<string>() {
                    DataType.UINT16.ToString(), DataType.UINT32.ToString(), DataType.UINT32_ENRON.ToString(),
                    DataType.SINT16.ToString(), DataType.SINT32.ToString(), DataType.SINT32_ENRON.ToString(),
                    DataType.FLOAT.ToString(), DataType.FLOAT_ENRON.ToString(), DataType.BITPOS0.ToString()
            };
        /// <summary>
        /// Builds one grid row per analog output A1–A16 and fills the data type and register type
        /// combo lists.
        /// </summary>
        public frmPATRIoT_AOUT(frmPATRIoT parent) {
            InitializeComponent();
            ToolkitLocale.setup(this);

            // Placed at the top-left corner; the designer sets StartPosition to Manual, so this
            // location is used as given.
            Location = new System.Drawing.Point(0, 0);

            this.parent = parent;
            analogbox.DoubleBuffered(true);

            // Starting state of the override panel: mA unit, first output A1, value 0 and relay
            // state De-energized.
            btn420.Checked = true;
            chanbox.SelectedIndex = 0;
            overridevalue.Text = "0";
            overriderelay.SelectedIndex = 0;

            //fill analog table with default values
            // Mono raises CellValueChanged for the values of a row being added; the handler is
            // left out while the rows are added.
            analogbox.CellValueChanged -= analogbox_CellValueChanged;
            // Each row starts with empty ID and address, a holding register, mode mA and zeros in
            // the five range cells; clearRow later uses empty strings instead of zeros for those
            // cells.
            for (int i = 0; i < 16; i++) {
                analogbox.Rows.Add("", "", "", "Holding Register (03)", "16bit UINT", "Unknown", "mA", "0", "0", "0", "0", "0");
                analogbox.Rows[i].HeaderCell.Value = "A" + (i + 1).ToString();
            }
            // Reattached once the rows exist, so later edits, file loads and device refreshes all
            // pass through the handler.
            analogbox.CellValueChanged += analogbox_CellValueChanged;

            //Add items to the respective ComboBox Cell Columns.
            foreach (string dt in Selectable_DataTypes) {
                // DataTypeCol gets its items here; readAOUTCSVFile later accepts a file's data
                // type only if it is in this same item list or is the boolean entry.
                DataTypeCol.Items.Add(dt);
            }
            foreach (RegisterType reg in RegisterType.REGISTER_TYPES) {
                RegTypeCol.Items.Add(reg.ToString());
            }

            // The testing group with the bulk override and relay buttons stays hidden unless this
            // setting is on.
            if (Settings.Default.unlockedFenleTec) {
                testbox.Visible = true;
            }
        }

        /// <summary>
        /// Closing only hides the form and cancels the close, so the one instance keeps its grid
        /// and checkbox state and can be shown again by the parent.
        /// </summary>
        private void frmPATRIoT_AOUT_FormClosing(object sender, FormClosingEventArgs e) {
            Hide();
            e.Cancel = true;
        }
        #endregion

        #region Read/Write All Buttons
        private void btnReadOutputs_Click(object sender, EventArgs e) {
            ReadAOUTSettings_BusyWait();
        }
        /// <summary>
        /// Read-only refresh from the device. The task starts before ShowDialog; its Invoke calls
        /// wait until the modal dialog's message loop is running on the UI thread, and the dialog
        /// stays up until the task's loop ends.
        /// </summary>
        public void ReadAOUTSettings_BusyWait() {
            outputstatus.Text = "";
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshAOUT(false);
            NewBusyWait.ShowDialog(this);
        }
        private void btnWriteOutputs_Click(object sender, EventArgs e) {
            WriteAOUTSettings_BusyWait();
        }
        /// <summary>
        /// Writes only after every non-empty row validates and the user confirms, because the
        /// upload replaces all rules on the device.
        /// </summary>
        public void WriteAOUTSettings_BusyWait() {
            if (RowsAreFilledProperly()) {
                frmDialog overwriteConfirmation = new frmDialog("Writing new AOUT settings will overwrite all current AOUT settings.\nAre you sure you want to overwrite all AOUT settings?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (overwriteConfirmation.ShowDialog(this) == DialogResult.Yes) {
                    outputstatus.Text = "";
                    parent.reconnectTcpOnPause();
                    NewBusyWait = new frmNewBusyWait(parent.patriot);
                    // Passing true adds the enable flag and the rules upload or erase in front of
                    // the same refresh a read does.
                    ApplyRefreshAOUT(true);
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Verifies all rows in Analog Output DataGridView are either empty or filled validly.
        /// </summary>
        /// <returns></returns>
        private bool RowsAreFilledProperly() {
            // Returns true when every row is either unused or fully filled with in-range outputs;
            // it stops at the first bad row and shows one message for it only.
            bool acceptable = true;
            foreach (DataGridViewRow row in analogbox.Rows) {
                // A row counts as in use when either the Modbus ID or the register address is
                // filled; values in other cells alone do not make it checked.
                if (ValueIsNotEmpty(row.Cells[(int)COL.SRC_MODBUS_ID]) || ValueIsNotEmpty(row.Cells[(int)COL.SRC_REG_ADDR])) {
                    float hival = -1, lowval = -1, failval = -1;
                    byte SRC_MODBUS_ID;
                    ushort SRC_REG_ADDR;
                    RegisterType registertype;
                    DataType datatype;
                    float lowregval;
                    float highregval;
                    // Every cell must parse: ID 1–255, address 0–65535, a known register type, a
                    // data type that parses or is the boolean entry, a non-empty mode and five
                    // numbers read in the current culture.
                    if (
                            analogbox[(int)COL.SRC_MODBUS_ID, row.Index].Value != null &&
                            byte.TryParse(analogbox[(int)COL.SRC_MODBUS_ID, row.Index].Value.ToString(), out SRC_MODBUS_ID) && SRC_MODBUS_ID >= 1 &&
                            ValueIsNotEmpty(analogbox[(int)COL.SRC_REG_ADDR, row.Index]) &&
                            ushort.TryParse(analogbox[(int)COL.SRC_REG_ADDR, row.Index].Value.ToString(), out SRC_REG_ADDR) &&
                            RegisterType.TryParse(analogbox[(int)COL.SRC_REG_TYPE, row.Index].Value.ToString(), out registertype) && 
                            (DataType.TryParse(analogbox[(int)COL.SRC_DATATYPE, row.Index].Value.ToString(), out datatype) || analogbox[(int)COL.SRC_DATATYPE, row.Index].Value.ToString() == sfRSD.typeBOOLEAN[0]) &&
                            ValueIsNotEmpty(analogbox[(int)COL.AOUT_MODE, row.Index]) &&
                            float.TryParse(analogbox[(int)COL.LOW_REG_VALUE, row.Index].Value.ToString(), out lowregval) && float.TryParse(analogbox[(int)COL.LOW_OUT_VALUE, row.Index].Value.ToString(), out lowval) &&
                            float.TryParse(analogbox[(int)COL.HIGH_REG_VALUE, row.Index].Value.ToString(), out highregval) && float.TryParse(analogbox[(int)COL.HIGH_OUT_VALUE, row.Index].Value.ToString(), out hival) &&
                            float.TryParse(analogbox[(int)COL.FAIL_VALUE, row.Index].Value.ToString(), out failval)
                            ) { // Is acceptable
                        // Only output values are range checked; low and high register values may
                        // be any float. Example: a high output of 5.5 fails in mode V and passes
                        // in mode mA.
                        if (analogbox[(int)COL.AOUT_MODE, row.Index].Value.ToString() == "V") {
                            if (lowval < 0 || lowval > 5 || hival < 0 || hival > 5 || failval < 0 || failval > 5) {
                                MessageBox.Show("Analog Output Value on line A" + (row.Index + 1) + " is out of range. Output values must be 0.0V to 5.0V.", "Output Value Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                acceptable = false;
                                break;
                            }
                        }
                        else {
                            if (lowval < 0 || lowval > 20 || hival < 0 || hival > 20 || failval < 0 || failval > 20) {
                                MessageBox.Show("Analog Output Value on line A" + (row.Index + 1) + " is out of range. Output values must be 0.0mA to 20.0mA.", "Output Value Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                acceptable = false;
                                break;
                            }
                        }
                    }
                    else { //Row is not fully-filled.
                        // Also reached when a number fails to parse, such as letters in a range
                        // cell, not only when cells are blank.
                        frmDialog restore = new frmDialog("Row " + (row.Index + 1) + " is only partially filled.\nTo continue, complete the row and retry.", "Invalid Row", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        restore.ShowDialog();
                        acceptable = false;
                        break;
                    }
                }
            }
            return acceptable;
        }
        /// <summary>
        /// Produces one text line per rule for upload, keeping each rule on the line that matches
        /// its row, or an empty string when no row is valid.
        /// </summary>
        private string BuildWriteCommand() {
            string writeCommand = string.Empty;
            // Collects one "\n" for each row skipped since the last written line and is put in
            // front of the next valid line. Example: A1 and A3 valid with A2 empty gives A1's
            // line, an empty line, then A3's line; empty rows after the last valid one add
            // nothing.
            string newline = string.Empty;
            for (int row = 0; row < analogbox.Rows.Count; row++) {
                byte SRC_MODBUS_ID;
                ushort SRC_REG_ADDR;
                RegisterType registertype;
                if(
                    ValueIsNotEmpty(analogbox[(int)COL.SRC_MODBUS_ID, row]) &&
                    byte.TryParse(analogbox[(int)COL.SRC_MODBUS_ID, row].Value.ToString(), out SRC_MODBUS_ID) && SRC_MODBUS_ID >= 1 &&
                    ValueIsNotEmpty(analogbox[(int)COL.SRC_REG_ADDR, row]) &&
                    ushort.TryParse(analogbox[(int)COL.SRC_REG_ADDR, row].Value.ToString(), out SRC_REG_ADDR) &&
                    RegisterType.TryParse(analogbox[(int)COL.SRC_REG_TYPE, row].Value.ToString(), out registertype) 
                    ) {
                    DataType datatype;
                    if (DataType.TryParse(analogbox[(int)COL.SRC_DATATYPE, row].Value.ToString(), out datatype) || analogbox[(int)COL.SRC_DATATYPE, row].Value.ToString()==sfRSD.typeBOOLEAN[0]) {
                        float HIGH_INPUT, HIGH_OUTPUT, LOW_INPUT, LOW_OUTPUT, FAIL_OUTPUT;
                        if (
                            ValueIsNotEmpty(analogbox[(int)COL.LOW_REG_VALUE, row]) && float.TryParse(analogbox[(int)COL.LOW_REG_VALUE, row].Value.ToString(), out LOW_INPUT) && 
                            ValueIsNotEmpty(analogbox[(int)COL.LOW_OUT_VALUE, row]) && float.TryParse(analogbox[(int)COL.LOW_OUT_VALUE, row].Value.ToString(), out LOW_OUTPUT) && 
                            ValueIsNotEmpty(analogbox[(int)COL.HIGH_REG_VALUE, row]) && float.TryParse(analogbox[(int)COL.HIGH_REG_VALUE, row].Value.ToString(), out HIGH_INPUT) && 
                            ValueIsNotEmpty(analogbox[(int)COL.HIGH_OUT_VALUE, row]) && float.TryParse(analogbox[(int)COL.HIGH_OUT_VALUE, row].Value.ToString(), out HIGH_OUTPUT) &&
                            ValueIsNotEmpty(analogbox[(int)COL.FAIL_VALUE, row]) && float.TryParse(analogbox[(int)COL.FAIL_VALUE, row].Value.ToString(), out FAIL_OUTPUT)) {
                            SFCore.ItemPath ip = new ItemPath();
                            ip.SlaveID = SRC_MODBUS_ID;
                            ip.BaseAddress = SRC_REG_ADDR;
                            ip.RegisterType = registertype;
                            // Boolean rows leave the item path's data type unset, since those rows
                            // carry the boolean entry instead of a DataType.
                            if (analogbox[(int)COL.SRC_DATATYPE, row].Value.ToString() != sfRSD.typeBOOLEAN[0]) {
                                ip.DataType = datatype;
                            }
                            // Line fields in order: item path, mode 1 for mA or 0 for V, low
                            // input, low output, high input, high output, fail output. Invariant
                            // culture keeps '.' as the decimal separator, so commas only ever
                            // separate fields.
                            writeCommand += newline + String.Format("{0},{1},{2},{3},{4},{5},{6}\n", 
                                ip.opcItemPath, 
                                (analogbox[(int)COL.AOUT_MODE, row].Value.ToString() == "mA") ? (uint)1 : (uint)0, 
                                LOW_INPUT.ToString(CultureInfo.InvariantCulture), LOW_OUTPUT.ToString(CultureInfo.InvariantCulture), 
                                HIGH_INPUT.ToString(CultureInfo.InvariantCulture), HIGH_OUTPUT.ToString(CultureInfo.InvariantCulture), 
                                FAIL_OUTPUT.ToString(CultureInfo.InvariantCulture)
                                );
                            newline = string.Empty;
                            continue;
                        }
                    }
                }
                // Also reached for rows that fail any parse, so invalid rows become blank lines
                // just as empty rows do.
                newline += "\n";
            }
            return writeCommand;
        }
        /// <summary>
        /// Runs on a thread-pool task and touches the UI through Invoke. Each pass of the do-while
        /// runs the whole sequence; a continue jumps to the loop condition, so NewBusyWait.Done
        /// gets the failing status and its return value decides whether the sequence runs again.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshAOUT(bool apply) {
            return Task.Factory.StartNew(() => {
                CommandStatus status = CommandStatus.SUCCESS;
                do {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    // Every pass begins by getting the console prompt; nothing else in the pass
                    // runs unless it succeeds.
                    status = parent.patriot.GetConsolePrompt();

                    if (status == CommandStatus.SUCCESS) {
                        if (apply) {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting AOUT Enable");
                            // The enable flag is written first, from the checkbox as read on this
                            // worker thread.
                            status = parent.patriot.AOUT.SetEnable(cbEnableAOUT.Checked); if (status != CommandStatus.SUCCESS) continue;

                            // Reads the grid cells from this worker thread to build the upload
                            // text.
                            string aouts = BuildWriteCommand();
                            // Empty text means no row is valid, so the device's rules are erased
                            // instead of uploaded.
                            if (!string.IsNullOrEmpty(aouts)) {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Writing Analog Output Settings");
                                // Upload order: open the SMP console, clear any pending command,
                                // check the link with Echo, upload the UTF-8 text to
                                // PATRIOT_FILE_PATH, close the console, then ask AOUT.Load to
                                // apply the file.
                                parent.patriot.ConsoleSMP.Open();
                                if (!parent.patriot.ConsoleSMP.IsOpen) { status = CommandStatus.Error; continue; }
                                parent.patriot.SMPServer.Clear_Command();
                                status = parent.patriot.SMPServer.Echo(); if (status != CommandStatus.SUCCESS) continue;
                                status = parent.patriot.SMPServer.FileUpload(System.Text.Encoding.UTF8.GetBytes(aouts), PATRIOT_FILE_PATH);
                                if (status != CommandStatus.SUCCESS) continue;
                                parent.patriot.ConsoleSMP.Close();
                                status = parent.patriot.AOUT.Load(); if (status != CommandStatus.SUCCESS) continue;
                            }
                            else {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Analog Output Settings");
                                status = parent.patriot.AOUT.Erase(); if (status != CommandStatus.SUCCESS) continue;
                            }
                        }

                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing AOUT");
                        // The refresh runs after a write too, so the grid ends up showing what the
                        // device holds after the change rather than what was typed.
                        status = parent.patriot.AOUT.Refresh();
                        if (status == CommandStatus.SUCCESS) {
                            // Clearing with styles removes highlights from earlier edits before
                            // device values are filled in; ClearAOUT and FillAOUT then redo the
                            // enable checkbox the same way.
                            Invoke(new ClearRowDelegate(ClearAOUTTable), true);
                            Invoke(new VoidDelegate(FillAOUTTable));
                            Invoke(new VoidDelegate(ClearAOUT));
                            Invoke(new VoidDelegate(FillAOUT));
                        }
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }
        /// <summary>
        /// Fills only rows that have a rule in AOUT.settings; other rows keep their cleared values.
        /// Rule_Number is 1-based, so rule 1 fills row 0 (A1).
        /// </summary>
        private void FillAOUTTable() {
            foreach (AOUT.Rule r in AOUT.settings.Rules) {
                int rownum = r.Rule_Number - 1;
                analogbox[(int)COL.SRC_MODBUS_ID, rownum].Value = r.Source.SlaveID.ToString();
                analogbox.Rows[rownum].Cells[(int)COL.SRC_REG_ADDR].Value = r.Source.BaseAddress;
                analogbox[(int)COL.SRC_REG_TYPE, rownum].Value = r.Source.RegisterType.ToString();
                DataGridViewComboBoxCell dtcell = (DataGridViewComboBoxCell)analogbox.Rows[rownum].Cells[(int)COL.SRC_DATATYPE];
                // When sfRSD.TypeIsBool accepts the address text, the row shows BITPOS0 from the
                // normal list; coil rows get the boolean list, and all others show the rule's data
                // type.
                if (sfRSD.TypeIsBool(analogbox[(int)COL.SRC_REG_ADDR, rownum].Value.ToString())) {
                    dtcell.DataSource = Selectable_DataTypes;
                    dtcell.Value = DataType.BITPOS0.ToString();
                }
                else if (r.Source.RegisterType.IsCoil) {
                    dtcell.DataSource = sfRSD.typeBOOLEAN;
                    dtcell.Value = sfRSD.typeBOOLEAN[0];
                }
                else {
                    dtcell.DataSource = Selectable_DataTypes;
                    dtcell.Value = r.Source.DataType.ToString();
                }
                DataGridViewCellStyle defstyle = new DataGridViewCellStyle();
                // Bit n of OverrideActiveMask marks row n as overridden. Example: row 3 (A4) tests
                // 0x0001 << 3 = 0x0008, and when set the value cell reads "Override" instead of a
                // register value.
                if (((parent.patriot.AOUT.OverrideActiveMask & (0x0001 << rownum)) > 0)) {
                    analogbox.Rows[rownum].DefaultCellStyle = defstyle;
                    analogbox[(int)COL.SRC_REG_VALUE, rownum].Value = "Override";
                }
                else {
                    analogbox.Rows[rownum].DefaultCellStyle = defstyle;
                    if (r.Value_Known) {
                        // Float values are parsed with invariant culture and shown in the current
                        // culture; a failed parse shows 0.
                        if (analogbox[(int)COL.SRC_DATATYPE, rownum].Value.ToString().Contains("32bit FLOAT")) {
                            float actualval;
                            float.TryParse(r.Value.ToString(), System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out actualval);
                            analogbox[(int)COL.SRC_REG_VALUE, rownum].Value = actualval.ToString();
                        }
                        else {
                            analogbox[(int)COL.SRC_REG_VALUE, rownum].Value = r.Value.ToString();
                        }
                    }
                    else {
                        analogbox[(int)COL.SRC_REG_VALUE, rownum].Value = "Unknown";
                    }
                }
                // Mode 1 is shown as mA and any other as V, the same encoding BuildWriteCommand
                // writes.
                analogbox[(int)COL.AOUT_MODE, rownum].Value = ((int)r.Mode == 1) ? "mA" : "V";
                analogbox[(int)COL.LOW_REG_VALUE, rownum].Value = r.LowRegValue.ToString();
                analogbox[(int)COL.LOW_OUT_VALUE, rownum].Value = r.LowOutValue.ToString();
                analogbox[(int)COL.HIGH_REG_VALUE, rownum].Value = r.HighRegValue.ToString();
                analogbox[(int)COL.HIGH_OUT_VALUE, rownum].Value = r.HighOutValue.ToString();
                analogbox[(int)COL.FAIL_VALUE, rownum].Value = r.FailValue.ToString();
            }
            // Refreshes the cell being edited so it shows the new value.
            analogbox.RefreshEdit();
        }
        /// <summary>
        /// Puts the checkbox in Indeterminate with the normal background, so no old state shows
        /// between the table clear and FillAOUT.
        /// </summary>
        private void ClearAOUT() {
            cbEnableAOUT.BackColor = SystemColors.Control;
            cbEnableAOUT.Checked = false;
            cbEnableAOUT.CheckState = CheckState.Indeterminate;
        }
        /// <summary>
        /// CheckedChanged fires only when Checked changes, so the handler is called directly to
        /// recompute the highlight against AOUT.settings in every case.
        /// </summary>
        private void FillAOUT() {
            cbEnableAOUT.Checked = AOUT.settings.Enabled;
            cbEnableAOUT.CheckState = cbEnableAOUT.Checked ? CheckState.Checked : CheckState.Unchecked;
            cbEnableAOUT_CheckedChanged(this, new EventArgs());
        }
        #endregion

        #region analogbox_Methods

        #region fixingNodes
        /// <summary>
        /// For boolean sources, keeps low and high register values as the pair 0 and 1; missing
        /// values become high 1 and low 0. Editing high to 0 sets low to 1, and any other number
        /// resets to high 1, low 0; text that fails int.TryParse counts as 0. Editing low mirrors
        /// this. Example: typing 5 in low gives low 1 and high 0.
        /// </summary>
        private void fixBoolean_Analog(DataGridView dg, int rownum, int colnum) {
            int value = 0;
            if (dg[(int)COL.HIGH_REG_VALUE, rownum].Value == null || dg[(int)COL.LOW_REG_VALUE, rownum].Value == null) {
                dg[(int)COL.HIGH_REG_VALUE, rownum].Value = "1";
                dg[(int)COL.LOW_REG_VALUE, rownum].Value = "0";
            }
            if (colnum == (int)COL.HIGH_REG_VALUE || colnum == (int)COL.SRC_REG_TYPE) {
                int.TryParse(dg[(int)COL.HIGH_REG_VALUE, rownum].Value.ToString(), out value);
                if (value == 0) dg[(int)COL.LOW_REG_VALUE, rownum].Value = "1";
                else {
                    dg[(int)COL.HIGH_REG_VALUE, rownum].Value = "1";
                    dg[(int)COL.LOW_REG_VALUE, rownum].Value = "0";
                }
            }
            else if (colnum == (int)COL.LOW_REG_VALUE) {
                int.TryParse(dg[(int)COL.LOW_REG_VALUE, rownum].Value.ToString(), out value);
                if (value == 0) dg[(int)COL.HIGH_REG_VALUE, rownum].Value = "1";
                else {
                    dg[(int)COL.LOW_REG_VALUE, rownum].Value = "1";
                    dg[(int)COL.HIGH_REG_VALUE, rownum].Value = "0";
                }
            }
        }
        /// <summary>
        /// Switching to a non-boolean data type resets both register values to "0", so the range
        /// has to be entered again.
        /// </summary>
        private void fixNonBoolean_Analog(DataGridView dg, int rownum) {
            dg[(int)COL.LOW_REG_VALUE, rownum].Value = "0";
            dg[(int)COL.HIGH_REG_VALUE, rownum].Value = "0";
        }
        /// <summary>
        /// Null when the device has no rule for this row; HandleBackColors then treats any entered
        /// value as new.
        /// </summary>
        private AOUT.Rule GetRuleByRow(int rownum) {
            return AOUT.settings.GetRuleByNumber((ushort)(rownum + 1));
        }
        /// <summary>
        /// Colours one cell: red when its text does not parse for the column's type, yellow when it
        /// differs from the rule last read from the device (or, with no rule, when a non-default
        /// value is present), and default style otherwise.
        /// </summary>
        private void HandleBackColors(int columnindex, int rowindex) {
            switch (columnindex) {
                case (int)COL.SRC_MODBUS_ID: { //byte
                    AOUT.Rule r = GetRuleByRow(rowindex);
                    byte val;
                    if (ValueIsNotEmpty(analogbox[columnindex, rowindex])) {
                        // ID 0 is shown red even though it parses, matching the ID of at least 1
                        // that validation and the upload require.
                        if (!byte.TryParse(analogbox[columnindex, rowindex].Value.ToString(), out val) || val < 1) {
                            analogbox[columnindex, rowindex].Style.BackColor = System.Drawing.Color.Red;
                            break;
                        }
                    }
                    // The comparison is by text against the rule's slave ID, so "05" shows yellow
                    // against a device ID of 5.
                    if ((r != null && (
                                analogbox[columnindex, rowindex].Value == null || 
                                analogbox[columnindex, rowindex].Value.ToString() == "" || 
                                analogbox[columnindex, rowindex].Value.ToString() != (r.Source.SlaveID).ToString()) 
                            ) || 
                            (r == null && analogbox[columnindex, rowindex].Value != null && byte.TryParse(analogbox[columnindex, rowindex].Value.ToString(), out val) && val >= 1) )
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                    else analogbox[columnindex, rowindex].Style = null;
                    break;
                }
                case (int)COL.SRC_REG_ADDR: { //UINT16
                    AOUT.Rule r = GetRuleByRow(rowindex);
                    ushort val;
                    if (ValueIsNotEmpty(analogbox[columnindex, rowindex])) {
                        if (!ushort.TryParse(analogbox[(int)COL.SRC_REG_ADDR, rowindex].Value.ToString(), out val)) {
                            analogbox[columnindex, rowindex].Style.BackColor = System.Drawing.Color.Red;
                            break;
                        }
                    }
                    // Addresses are compared as the number sfRSD.TryParseRegAddr yields, not as
                    // text.
                    if ((r != null && (
                                analogbox[columnindex, rowindex].Value == null || 
                                analogbox[columnindex, rowindex].Value.ToString() == "" || 
                                (sfRSD.TryParseRegAddr(analogbox[columnindex, rowindex].Value.ToString(), out val) && val != r.Source.BaseAddress)
                            )) || 
                        (r == null && (analogbox[columnindex, rowindex].Value != null && sfRSD.TryParseRegAddr(analogbox[columnindex, rowindex].Value.ToString(), out val))))
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                    else analogbox[columnindex, rowindex].Style = null;
                    break;
                }
                case (int)COL.SRC_REG_TYPE: //Selection
                case (int)COL.SRC_DATATYPE: { //Selection
                    // Both flags just mean "differs": the first from the device rule, the second,
                    // when there is no rule, from the row defaults HOLDING and UINT16.
                    bool changed_RegisterType=false, changed_DataType=false;
                    AOUT.Rule r = GetRuleByRow(rowindex);
                    switch (columnindex) {
                        case (int)COL.SRC_REG_TYPE:
                            changed_RegisterType = r != null && r.Source.RegisterType.ToString() != analogbox[columnindex, rowindex].Value.ToString();
                            changed_DataType = r == null && analogbox[columnindex, rowindex].Value.ToString() != RegisterType.HOLDING.ToString();
                            break;
                        case (int)COL.SRC_DATATYPE:
                            // For boolean rows the register type is what tells sources apart, so
                            // it is compared instead of the data type.
                            if(analogbox[columnindex, rowindex].Value.ToString()==sfRSD.typeBOOLEAN[0]) {
                                changed_RegisterType = r != null && r.Source.RegisterType.ToString() != analogbox[(int)COL.SRC_REG_TYPE, rowindex].Value.ToString();
                                changed_DataType = r == null && analogbox[(int)COL.SRC_REG_TYPE, rowindex].Value.ToString() != RegisterType.HOLDING.ToString();
                            }
                            else {
                                changed_RegisterType = r != null && r.Source.DataType.ToString() != analogbox[columnindex, rowindex].Value.ToString();
                                changed_DataType = r == null && analogbox[columnindex, rowindex].Value.ToString() != DataType.UINT16.ToString();
                            }
                            break;
                    }
                    if (changed_RegisterType || changed_DataType)
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                    else analogbox[columnindex, rowindex].Style = null;
                    break;
                }
                case (int)COL.AOUT_MODE: //Selection
                    // An empty mode is always red, since every written rule needs one.
                    if (!ValueIsNotEmpty(analogbox[columnindex, rowindex])) {
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Red;
                    }
                    else {
                        AOUT.Rule r = GetRuleByRow(rowindex);
                        // The mode is compared through the 1 = mA, 0 = V encoding.
                        if (r != null && (int)r.Mode != ((analogbox[columnindex, rowindex].Value.ToString() == "mA") ? 1 : 0)) 
                            analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                        else analogbox[columnindex, rowindex].Style = null;
                    }
                    break;
                case (int)COL.LOW_REG_VALUE: {
                    AOUT.Rule r = GetRuleByRow(rowindex);
                    float val;
                    // Text is compared with the rule value's ToString, so a number typed in a
                    // different form from the device's shows yellow.
                    if (ValueIsNotEmpty(analogbox[columnindex, rowindex]) && !float.TryParse(analogbox[columnindex, rowindex].Value.ToString(), out val))
                        analogbox[columnindex, rowindex].Style.BackColor = System.Drawing.Color.Red;
                    else if ((r != null && (analogbox[columnindex, rowindex].Value == null || 
                                analogbox[columnindex, rowindex].Value.ToString() == "" || 
                                analogbox[columnindex, rowindex].Value.ToString() != r.LowRegValue.ToString())
                            ) || (r == null && ValueIsNotEmpty(analogbox[columnindex, rowindex])))
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                    else analogbox[columnindex, rowindex].Style = null;
                    break;
                }
                case (int)COL.LOW_OUT_VALUE: {
                    AOUT.Rule r = GetRuleByRow(rowindex);
                    float val;
                    if (ValueIsNotEmpty(analogbox[columnindex, rowindex]) && !float.TryParse(analogbox[columnindex, rowindex].Value.ToString(), out val)) 
                        analogbox[columnindex, rowindex].Style.BackColor = System.Drawing.Color.Red;
                    else if ((r != null && (analogbox[columnindex, rowindex].Value == null || 
                                analogbox[columnindex, rowindex].Value.ToString() == "" || 
                                analogbox[columnindex, rowindex].Value.ToString() != r.LowOutValue.ToString())
                            ) || (r == null && ValueIsNotEmpty(analogbox[columnindex, rowindex])))
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                    else analogbox[columnindex, rowindex].Style = null;
                    break;
                }
                case (int)COL.HIGH_REG_VALUE: {
                    AOUT.Rule r = GetRuleByRow(rowindex);
                    float val;
                    if (ValueIsNotEmpty(analogbox[columnindex, rowindex]) && !float.TryParse(analogbox[columnindex, rowindex].Value.ToString(), out val))
                        analogbox[columnindex, rowindex].Style.BackColor = System.Drawing.Color.Red;
                    else if ((r != null && (analogbox[columnindex, rowindex].Value == null || 
                                analogbox[columnindex, rowindex].Value.ToString() == "" || 
                                analogbox[columnindex, rowindex].Value.ToString() != r.HighRegValue.ToString())
                            ) || (r == null && ValueIsNotEmpty(analogbox[columnindex, rowindex])))
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                    else analogbox[columnindex, rowindex].Style = null;
                    break;
                }
                case (int)COL.HIGH_OUT_VALUE: {
                    AOUT.Rule r = GetRuleByRow(rowindex);
                    float val;
                    if (ValueIsNotEmpty(analogbox[columnindex, rowindex]) && !float.TryParse(analogbox[columnindex, rowindex].Value.ToString(), out val))
                        analogbox[columnindex, rowindex].Style.BackColor = System.Drawing.Color.Red;
                    else if ((r != null && (analogbox[columnindex, rowindex].Value == null || 
                                analogbox[columnindex, rowindex].Value.ToString() == "" || 
                                analogbox[columnindex, rowindex].Value.ToString() != r.HighOutValue.ToString())
                            ) || (r == null && ValueIsNotEmpty(analogbox[columnindex, rowindex])))
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                    else analogbox[columnindex, rowindex].Style = null;
                    break;
                }
                case (int)COL.FAIL_VALUE: {
                    AOUT.Rule r = GetRuleByRow(rowindex);
                    float val;
                    if (ValueIsNotEmpty(analogbox[columnindex, rowindex]) && !float.TryParse(analogbox[columnindex, rowindex].Value.ToString(), out val))
                        analogbox[columnindex, rowindex].Style.BackColor = System.Drawing.Color.Red;
                    else if ((r != null && (analogbox[columnindex, rowindex].Value == null || 
                                analogbox[columnindex, rowindex].Value.ToString() == "" || 
                                analogbox[columnindex, rowindex].Value.ToString() != r.FailValue.ToString())
                            ) || (r == null && ValueIsNotEmpty(analogbox[columnindex, rowindex])))
                        analogbox[columnindex, rowindex].Style.BackColor = Color.Yellow;
                    else analogbox[columnindex, rowindex].Style = null;
                    break;
                }
            }
        }

        /// <summary>
        /// Fills the node name and, for a known device at an address with a default description,
        /// the register type and data type, locking both.
        /// </summary>
        private void ApplyDefaultRegisterMap(int row) {
            string nodename = "";
            bool Pop_Default = false;
            // An empty ID clears the whole row, address included, keeping cell styles; so in a row
            // with no ID, a typed address is cleared again by this path, and the ID has to come
            // first.
            if (ValueIsNotEmpty(analogbox[(int)COL.SRC_MODBUS_ID, row])) {
                byte id;
                if (byte.TryParse(analogbox[(int)COL.SRC_MODBUS_ID, row].Value.ToString(), out id) && id >= 1) {
                    DeviceType devtype = null;
                    // The PATRIoT's own Modbus ID maps to its own device type; any other ID is
                    // looked up in the radio node list.
                    if (id == parent.patriot.ModbusID) {
                        devtype = DeviceType.DEVICE_PATRIOT;
                        nodename = parent.patriot.Name;
                    }
                    else {
                        RadioNode rn;
                        if (parent.patriot.RadioNodes.GetRadioNode(id, out rn)) {
                            devtype = DeviceType.GetDeviceTypeObject((int)rn.DeviceType);
                            nodename = rn.NodeName;
                        }
                    }
                    if (devtype != null) {
                        analogbox[(int)COL.SRC_NODE_NAME, row].Value = nodename;
                        ushort address;
                        if (ValueIsNotEmpty(analogbox[(int)COL.SRC_REG_ADDR, row]) && ushort.TryParse(analogbox[(int)COL.SRC_REG_ADDR, row].Value.ToString(), out address)) {
                            DefaultDescription dft = devtype.DefaultDescription(address);
                            if (dft != null) {
                                // DataType.NULL in the default description marks a boolean
                                // register, which is shown as a coil; the register type handler
                                // then switches the data type cell to the boolean list.
                                if (dft.Type == DataType.NULL) { //bool
                                    analogbox[(int)COL.SRC_REG_TYPE, row].Value = RegisterType.COIL.ToString();
                                }
                                else {
                                    analogbox[(int)COL.SRC_REG_TYPE, row].Value = RegisterType.HOLDING.ToString();
                                    // Device types with non-default tags take the data type from
                                    // DefaultTags at that address instead of from the description.
                                    analogbox[(int)COL.SRC_DATATYPE, row].Value = devtype.HasNonDefaultDefaultTags ? (DefaultTags.GetDefaultTag((int)devtype.Type, dft.Address)).DataType.ToString() : dft.Type.ToString();
                                }
                                // Default-mapped rows are locked so type and data type stay
                                // matched to the device map; Pop_Default records this so the
                                // unlock below is skipped.
                                analogbox[(int)COL.SRC_REG_TYPE, row].ReadOnly = true;
                                analogbox[(int)COL.SRC_DATATYPE, row].ReadOnly = true;
                                Pop_Default = true;
                            }
                        }
                    }
                }
                // An ID that is neither the PATRIoT nor a known radio node leaves the node name
                // empty.
                analogbox[(int)COL.SRC_NODE_NAME, row].Value = nodename;
                if (!Pop_Default) {
                    analogbox[(int)COL.SRC_DATATYPE, row].ReadOnly = false;
                    analogbox[(int)COL.SRC_REG_TYPE, row].ReadOnly = false;
                }
            }
            else clearRow(row, false);
        }
        #endregion

        /// <summary>
        /// Handle the row based on the column it changed.
        /// </summary>
        /// <param name="sender">aoutbox</param>
        /// <param name="e">The location of the cell changed.</param>
        private void analogbox_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Header cells arrive with index −1 and are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0) {
                switch (e.ColumnIndex) {
                    case (int)COL.SRC_MODBUS_ID: // Modbus ID
                        ApplyDefaultRegisterMap(e.RowIndex);
                        break;
                    case (int)COL.SRC_REG_ADDR: //Register Address
                        ApplyDefaultRegisterMap(e.RowIndex);
                        break;
                    case (int)COL.SRC_REG_TYPE: { //Register Type
                        RegisterType rt;
                        // A coil makes the data type read-only with the boolean list; switching to
                        // holding from a boolean row restores the normal list with UINT16 and
                        // unlocks it. Other non-coil types keep the current data type.
                        if (RegisterType.TryParse(analogbox[e.ColumnIndex, e.RowIndex].Value.ToString(), out rt)) {
                            DataGridViewComboBoxCell dt = (DataGridViewComboBoxCell)analogbox[(int)COL.SRC_DATATYPE, e.RowIndex];
                            if(rt.IsCoil) {
                                dt.ReadOnly = true;
                                dt.DataSource = sfRSD.typeBOOLEAN;
                                dt.Value = sfRSD.typeBOOLEAN[0];
                            }
                            else if(rt.IsHolding && dt.Value.ToString()==sfRSD.typeBOOLEAN[0]) {
                                dt.ReadOnly = false;
                                dt.DataSource = Selectable_DataTypes;
                                dt.Value = DataType.UINT16.ToString();
                            }
                        }
                        break;
                    }
                    case (int)COL.SRC_DATATYPE: //Data Type
                        // BITPOS0 and the boolean entry both count as boolean; any other or
                        // missing data type resets the register range to zeros.
                        if (analogbox[e.ColumnIndex, e.RowIndex].Value != null) {
                            if (analogbox[e.ColumnIndex, e.RowIndex].Value.ToString() == DataType.BITPOS0.ToString() || analogbox[e.ColumnIndex, e.RowIndex].Value.ToString() == sfRSD.typeBOOLEAN[0])
                                fixBoolean_Analog(analogbox, e.RowIndex, e.ColumnIndex);
                            else fixNonBoolean_Analog(analogbox, e.RowIndex);
                        }
                        else fixNonBoolean_Analog(analogbox, e.RowIndex);
                        break;
                    case (int)COL.AOUT_MODE: //Output Mode
                        int rownum = e.RowIndex;
                        // Output modes are shared by pairs A1/A2, A3/A4 and so on: an odd index
                        // copies its mode to the row above, an even index to the row below.
                        // Example: setting row 4 (A5) to V also sets row 5 (A6).
                        if ((rownum & 0x01) > 0) analogbox[e.ColumnIndex, rownum - 1].Value = analogbox[e.ColumnIndex, rownum].Value; //15,
                        else analogbox[e.ColumnIndex, rownum + 1].Value = analogbox[e.ColumnIndex, rownum].Value; //13,11,9,7,5,3,1
                        break;
                    case (int)COL.LOW_REG_VALUE: //Low Value
                    case (int)COL.HIGH_REG_VALUE: //High Value
                        // Boolean rows keep their 0/1 pair after each range edit; other rows
                        // accept any value here.
                        if (analogbox[(int)COL.SRC_DATATYPE, e.RowIndex].Value.ToString() == DataType.BITPOS0.ToString() || analogbox[(int)COL.SRC_DATATYPE, e.RowIndex].Value.ToString() == sfRSD.typeBOOLEAN[0])
                            fixBoolean_Analog(analogbox, e.RowIndex, e.ColumnIndex);
                        break;
                    case (int)COL.LOW_OUT_VALUE: //Low Therm
                    case (int)COL.HIGH_OUT_VALUE: //High Therm
                    case (int)COL.FAIL_VALUE: //Fail Therm
                        // The parsed number is not kept; HandleBackColors below does the checking
                        // for these cells.
                        if (analogbox[e.ColumnIndex, e.RowIndex].Value != null) {
                            float val;
                            float.TryParse(analogbox[e.ColumnIndex, e.RowIndex].Value.ToString(), out val);
                        }
                        break;
                }
                // Runs after the column-specific handling, so the colour reflects any values that
                // handling changed.
                HandleBackColors(e.ColumnIndex, e.RowIndex);
            }
        }
        /// <summary>
        /// Clearing from the button keeps cell styles, unlike the clear done after a device
        /// refresh.
        /// </summary>
        private void btnClearTable_Click(object sender, EventArgs e) {
            ClearAOUTTable(false);
        }
        /// <summary>
        /// Clear the contents of each cell in each row based on the conditional row count.
        /// </summary>
        private void ClearAOUTTable(bool clear_style = true) {
            for (int row = 0; row < analogbox.Rows.Count; row++) {
                clearRow(row, clear_style);
            }
        }
        /// <summary>
        /// Row defaults: empty ID, address and range cells, holding register, UINT16 with the
        /// normal list and unlocked, value Unknown, mode mA. These are the same defaults RowIsEmpty
        /// tests for.
        /// </summary>
        private void clearRow(int row, bool clear_style = true) {
            analogbox[(int)COL.SRC_MODBUS_ID, row].Value = "";
            analogbox[(int)COL.SRC_REG_ADDR, row].Value = "";
            analogbox[(int)COL.SRC_NODE_NAME, row].Value = "";
            analogbox[(int)COL.SRC_REG_TYPE, row].Value = RegisterType.HOLDING.ToString();
            DataGridViewComboBoxCell dt = (DataGridViewComboBoxCell)analogbox.Rows[row].Cells[(int)COL.SRC_DATATYPE];
            dt.DataSource = Selectable_DataTypes;
            dt.Value = DataType.UINT16.ToString();
            dt.ReadOnly = false;
            analogbox[(int)COL.SRC_REG_VALUE, row].Value = "Unknown";
            analogbox[(int)COL.AOUT_MODE, row].Value = "mA";
            analogbox[(int)COL.LOW_REG_VALUE, row].Value = "";
            analogbox[(int)COL.LOW_OUT_VALUE, row].Value = "";
            analogbox[(int)COL.HIGH_REG_VALUE, row].Value = "";
            analogbox[(int)COL.HIGH_OUT_VALUE, row].Value = "";
            analogbox[(int)COL.FAIL_VALUE, row].Value = "";
            if (clear_style) { SetEachCellInRowStyleNull(row); }
        }
        private void SetEachCellInRowStyleNull(int row) {
            for (int col = 0; col < analogbox.Columns.Count; col++) {
                analogbox[col, row].Style = null;
            }
        }

        #region Drawing up table
        /// <summary>
        /// Invalidates the top half of the header area, so the group captions drawn in
        /// analogbox_Paint follow the new column widths.
        /// </summary>
        private void analogbox_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            Rectangle rtHeader = analogbox.DisplayRectangle;
            rtHeader.Height = analogbox.ColumnHeadersHeight / 2;
            analogbox.Invalidate(rtHeader);
        }
        /// <summary>
        /// Draws two captions in the top third of the 66-pixel header, each across six columns:
        /// "Source Node" over columns 0–5 and "Output Analog Settings" over columns 6–11.
        /// </summary>
        private void analogbox_Paint(object sender, PaintEventArgs e) {
            int[] posarray = new int[] { (int)COL.SRC_MODBUS_ID, (int)COL.AOUT_MODE };
            // Each entry is both the number of columns spanned and a pixel inset. Example: with a
            // header height of 66 the caption box is 66/3 − 6 = 16 pixels high, and its width is
            // the sum of six header widths minus 6.
            int[] colwidtharray = new int[] { 6, 6 };
            string[] v_AllText =
            {
                    "Source Node", "Output Analog Settings"
            };
            for (int i = 0; i < 2; i++) {
                Rectangle r1 = analogbox.GetCellDisplayRectangle(posarray[i], -1, true);
                int w2 = 0;
                for (int j = 1; j < colwidtharray[i]; j++)
                    w2 += analogbox.GetCellDisplayRectangle(posarray[i] + j, -1, true).Width;
                r1.X += 1;
                r1.Y += 1;
                r1.Width = r1.Width + w2 - colwidtharray[i];
                r1.Height = r1.Height / 3 - colwidtharray[i];
                e.Graphics.FillRectangle(new SolidBrush(analogbox.ColumnHeadersDefaultCellStyle.BackColor), r1);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(v_AllText[i], analogbox.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(analogbox.ColumnHeadersDefaultCellStyle.ForeColor), r1, format);
            }
        }
        /// <summary>
        /// Each column header paints only its lower half, leaving the upper half free for the
        /// captions drawn in analogbox_Paint.
        /// </summary>
        private void analogbox_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex == -1 && e.ColumnIndex > -1) {
                Rectangle r2 = e.CellBounds;
                r2.Y += e.CellBounds.Height / 2;
                r2.Height = e.CellBounds.Height / 2;
                e.PaintBackground(r2, true);
                e.PaintContent(r2);
                e.Handled = true;
            }
        }
        #endregion

        #region Selection Events

        /// <summary>
        /// Formatting and preferred-size errors are cancelled quietly; any other data error shows a
        /// dialog.
        /// </summary>
        private void dg_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            if ((e.Context & (DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.PreferredSize)) == 0) {
                frmDialog error = new frmDialog("A data error has occurred.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                error.ShowDialog(this);
            }
            else {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Handle selection changes during the mouse click.
        /// </summary>
        /// <param name="sender">The DataGridView which has the changes.</param>
        /// <param name="e"></param>
        private void dg_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            // Commits as soon as the cell turns dirty, so a choice such as a combo box selection
            // reaches CellValueChanged without leaving the cell.
            DataGridView dg = (DataGridView)sender;
            if (dg.IsCurrentCellDirty) {
                if (dg.CurrentCell.Value != null) { //If its a ComboBox or CheckBox, commit the edit.
                    dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }
        /// <summary>
        /// Handles the listening of changes to combobox.
        /// </summary>
        /// <param name="sender">DataGridViewDevice</param>
        /// <param name="e"></param>
        private void dg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            // Acts only when editing column 1 with a ComboBox editing control; the combo then
            // takes free text, and the validating handler is removed before being added so
            // repeated edits do not attach it twice.
            DataGridView dg = (DataGridView)sender;
            if (dg.CurrentCell.ColumnIndex == 1)
            {
                ComboBox comboBox = e.Control as ComboBox;
                if (comboBox == null) return;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.Validating -= new System.ComponentModel.CancelEventHandler(HandleComboBoxValidating);
                comboBox.Validating += new System.ComponentModel.CancelEventHandler(HandleComboBoxValidating);
            }
        }
        /// <summary>
        /// Typed text that is not in the list replaces the cell's items with that single text and
        /// selects it, so the cell keeps a value from outside its list.
        /// </summary>
        private void HandleComboBoxValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            DataGridViewComboBoxEditingControl comboBox = sender as DataGridViewComboBoxEditingControl;
            DataGridView dg = comboBox.EditingControlDataGridView;
            if (comboBox == null) return;
            if (!(comboBox.Items.Contains(comboBox.Text))) {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dg.CurrentCell;
                string newValue = comboBox.Text;
                cell.Value = null;
                cell.Items.Clear();
                cell.Items.Add(newValue);
                cell.Value = newValue;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Exports only after validation passes; the task and the busy dialog follow the same
        /// start-then-show order as device reads.
        /// </summary>
        private void saveAOUT_Click(object sender, EventArgs e) {
            if (RowsAreFilledProperly()) {
                NewBusyWait = new frmNewBusyWait(parent.patriot);
                ExportCSVFileTask();
                NewBusyWait.ShowDialog(this);
            }
        }
        private Task<bool> ExportCSVFileTask() {
            return Task.Factory.StartNew(() => {
                Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Getting Path");
                // Dialog properties are set on this worker thread, while ShowDialog itself is
                // invoked on the UI thread with the form as owner.
                saveOutputsDialog.FileName = "";
                saveOutputsDialog.InitialDirectory = frmMain.OutputsDir;
                saveOutputsDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";
                if (((DialogResult)Invoke(new DialogResultOwnerDelegate(saveOutputsDialog.ShowDialog), this)) == DialogResult.OK) {
                    try {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Saving File");
                        saveCSVFileRoot = saveOutputsDialog.FileName;
                        // FileMode.Create replaces any existing file of that name.
                        CSVFile = new FileStream(saveCSVFileRoot, FileMode.Create, System.IO.FileAccess.Write);
                        saveCSVFile = new StreamWriter(CSVFile);
                        // writeAOUTFile runs on the UI thread because it reads the grid; a false
                        // result is thrown as IOException so it shares the error path below.
                        bool written = (bool)Invoke(new WriteCSVDelegate(writeAOUTFile), saveCSVFile);
                        saveCSVFile.Close();
                        CSVFile.Close();
                        if (!written) throw new IOException("The file could not be written.");
                    }
                    catch {
                        // Any failure while opening or writing shows one error dialog and ends the
                        // task with false.
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Error");
                        frmDialog failsave = new frmDialog("An error occurred saving the file.", "Failed Saving File", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        Invoke(new DialogResultOwnerDelegate(failsave.ShowDialog), this);
                        Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }
                }
                // A cancelled save dialog also ends here and counts as success.
                Invoke(new VoidDelegate(NewBusyWait.Close));
                return true;
            });
        }
        private void loadAOUT_Click(object sender, EventArgs e) {
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ImportCSVFileTask();
            NewBusyWait.ShowDialog(this);
        }
        /// <summary>
        /// Import order: pick a file, confirm, clear the table, then read on the UI thread.
        /// Declining the confirmation closes the busy dialog and leaves the table untouched.
        /// </summary>
        private Task<bool> ImportCSVFileTask() {
            return Task.Factory.StartNew(() => {
                Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Getting File");
                openOutputsDialog.FileName = "";
                openOutputsDialog.InitialDirectory = frmMain.OutputsDir;
                // Both .csv and .out files are offered; both are read through ReadAOUTFile.
                openOutputsDialog.Filter = "Comma Separated Variables (*.csv)|*.csv|AOUT File (*.out)|*.out";
                if (((DialogResult)Invoke(new DialogResultOwnerDelegate(openOutputsDialog.ShowDialog), this)) == DialogResult.OK) {
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Confirm Clearing Table?");
                    frmDialog dialogClearTable = new frmDialog("This will clear the current data. Do you want to proceed?", "Confirm Clearing Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (((DialogResult)Invoke(new DialogResultOwnerDelegate(dialogClearTable.ShowDialog), this)) != DialogResult.Yes) {
                        Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Table");
                    // The table is cleared before reading, so rows the file does not fill keep
                    // their default values.
                    Invoke(new ClearRowDelegate(ClearAOUTTable), false);
                    try {
                        openCSVFileRoot = openOutputsDialog.FileName;
                        CSVFile = new FileStream(openCSVFileRoot, FileMode.Open, FileAccess.Read);
                        openCSVFile = new StreamReader(CSVFile);
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading AOUT File");
                        Invoke(new ReadCSVDelegate(ReadAOUTFile), openCSVFile);
                        openCSVFile.Close();
                        CSVFile.Close();
                    }
                    catch {
                        // On a read error the page is rebuilt from AOUT.settings, the data last
                        // read from the device.
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Error");
                        dialogClearTable = new frmDialog("An error occurred reading the file.", "Failed Reading File", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        Invoke(new DialogResultOwnerDelegate(dialogClearTable.ShowDialog), this);
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Page");
                        Invoke(new VoidDelegate(FillAOUT));
                        Invoke(new VoidDelegate(FillAOUTTable));
                        Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }
                }
                Invoke(new VoidDelegate(NewBusyWait.Close));
                return true;
            });
        }

        #region File Methods
        /// <summary>
        /// Writes a header line, the enable flag, a title line, then exactly 16 rule lines of ten
        /// fields, one per row in order. Cells that fail to parse are written as empty fields, and
        /// mode is "1" unless the cell reads V.
        /// </summary>
        public bool writeAOUTFile(StreamWriter AOUTfile) {
            try {
                AOUTfile.WriteLine("General Settings");
                AOUTfile.WriteLine("AOUT Enabled:," + cbEnableAOUT.Checked.ToString());
                // The title line has eleven names, with Options last, while each rule line holds
                // ten fields.
                AOUTfile.WriteLine("Source Modbus ID,Source Register Address,Source Register Type,Source Datatype,Mode,Low Register Value,Low Register Output,High Register Value,High Register Output,Fail Value,Options");
                for (int i = 0; i < 16; i++) {
                    String src_mod = "";
                    String src_addr = "";
                    String regtype = analogbox[(int)COL.SRC_REG_TYPE, i].Value.ToString();
                    String datatype = analogbox[(int)COL.SRC_DATATYPE, i].Value.ToString();
                    String mode = "1";
                    if (analogbox[(int)COL.AOUT_MODE, i].Value.ToString() == "V") mode = "0";

                    String lowVal = "";
                    String lowTherm = "";
                    String highVal = "";
                    String highTherm = "";
                    String failtherm = "";
                    byte SRC_MODBUS_ID;
                    // An ID of 0 or text that is not a number is written as an empty field.
                    if (byte.TryParse(analogbox[(int)COL.SRC_MODBUS_ID, i].Value.ToString(), out SRC_MODBUS_ID) && SRC_MODBUS_ID >= 1)
                        src_mod = SRC_MODBUS_ID.ToString();
                    ushort reg;
                    if (sfRSD.TryParseRegAddr(analogbox[(int)COL.SRC_REG_ADDR, i].Value.ToString(), out reg))
                        src_addr = reg.ToString();
                    float v;
                    if (float.TryParse(analogbox[(int)COL.LOW_REG_VALUE, i].Value.ToString(), out v))
                        lowVal = v.ToString(CultureInfo.InvariantCulture);
                    if (float.TryParse(analogbox[(int)COL.LOW_OUT_VALUE, i].Value.ToString(), out v))
                        lowTherm = v.ToString(CultureInfo.InvariantCulture);
                    if (float.TryParse(analogbox[(int)COL.HIGH_REG_VALUE, i].Value.ToString(), out v))
                        highVal = v.ToString(CultureInfo.InvariantCulture);
                    if (float.TryParse(analogbox[(int)COL.HIGH_OUT_VALUE, i].Value.ToString(), out v))
                        highTherm = v.ToString(CultureInfo.InvariantCulture);
                    if (float.TryParse(analogbox[(int)COL.FAIL_VALUE, i].Value.ToString(), out v))
                        failtherm = v.ToString(CultureInfo.InvariantCulture);
                    String newline = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
                            src_mod, src_addr, regtype, datatype, mode, lowVal, lowTherm, highVal, highTherm, failtherm);
                    AOUTfile.WriteLine(newline);
                }
                AOUTfile.Flush();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads all text and splits it on '\n'; a file whose first line is not "General Settings"
        /// is passed to readOldAOUTFile.
        /// </summary>
        public bool ReadAOUTFile(StreamReader AOUTFile) {
            string[] lines = AOUTFile.ReadToEnd().Split('\n');
            if (readAOUTCSVFile(lines)) return true;
            return readOldAOUTFile(AOUTFile, lines);
        }
        /// <summary>
        /// Each line with at least ten fields, other than the title line, takes the next row in
        /// file order. The row index moves on even when a line fails to parse, so that row stays
        /// cleared and later lines keep their positions. Example: after the three header lines, the
        /// 16 rule lines from writeAOUTFile fill A1–A16.
        /// </summary>
        public bool readAOUTCSVFile(string[] lines) {
            if (!lines[0].StartsWith("General Settings")) return false;
            ushort lineindex = 0;
            DataGridViewComboBoxColumn dt;
            for (int line=0;line<lines.Length;line++) {
                string[] p;
                p = lines[line].Split(',');
                // bool.Parse throws on text other than True or False; the exception reaches the
                // catch in ImportCSVFileTask.
                if (p[0].StartsWith("AOUT Enabled:"))
                    cbEnableAOUT.Checked = bool.Parse(p[1]);
                else if (!p[0].StartsWith("Source Modbus ID") && p.Length >= 10) {
                    dt = (DataGridViewComboBoxColumn)analogbox.Columns[(int)COL.SRC_DATATYPE];
                    byte SRC_MODBUS_ID;
                    ushort src_addr;
                    RegisterType regtype;
                    if (byte.TryParse(p[0].Trim(), out SRC_MODBUS_ID) && SRC_MODBUS_ID>=1 &&
                        ushort.TryParse(p[1].Trim(), out src_addr) &&
                        RegisterType.TryParse(p[2].Trim(), out regtype)
                        && (
                            dt.Items.IndexOf(p[3].Trim())>=0 || sfRSD.typeBOOLEAN[0]==p[3].Trim()
                        )
                        ) {
                        uint mode;float low_reg, low_out, high_reg, high_out, failtherm;
                        // Numbers are read with invariant culture, matching how writeAOUTFile
                        // writes them.
                        if (!string.IsNullOrEmpty(p[4]) && uint.TryParse(p[4].Trim(), out mode) && 
                        float.TryParse(p[5].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out low_reg) &&
                        float.TryParse(p[6].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out low_out) &&
                        float.TryParse(p[7].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out high_reg) &&
                        float.TryParse(p[8].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out high_out) &&
                        float.TryParse(p[9].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out failtherm)) {
                            // The ID is set first so the address change below runs
                            // ApplyDefaultRegisterMap with an ID present; register type comes
                            // before data type so a coil's list switch happens first. For a known
                            // device and address, the address step may then replace type and data
                            // type with device defaults.
                            analogbox[(int)COL.SRC_MODBUS_ID, lineindex].Value = SRC_MODBUS_ID.ToString();
                            ((DataGridViewComboBoxCell)analogbox[(int)COL.SRC_REG_TYPE, lineindex]).Value = regtype.ToString();
                            ((DataGridViewComboBoxCell)analogbox[(int)COL.SRC_DATATYPE, lineindex]).Value = p[3].Trim();
                            analogbox[(int)COL.SRC_REG_ADDR, lineindex].Value = src_addr.ToString();
                            // Mode 1 becomes mA; any other number becomes V.
                            analogbox[(int)COL.AOUT_MODE, lineindex].Value = (mode == 1) ? "mA" : "V";
                            analogbox[(int)COL.LOW_REG_VALUE, lineindex].Value = low_reg.ToString();
                            analogbox[(int)COL.LOW_OUT_VALUE, lineindex].Value = low_out.ToString();
                            analogbox[(int)COL.HIGH_REG_VALUE, lineindex].Value = high_reg.ToString();
                            analogbox[(int)COL.HIGH_OUT_VALUE, lineindex].Value = high_out.ToString();
                            analogbox[(int)COL.FAIL_VALUE, lineindex].Value = failtherm.ToString();
                        }
                    }
                    lineindex++;
                }
            }
            analogbox.RefreshEdit();
            return true;
        }
        /// <summary>
        /// Returns false for any input, so a file without the header loads nothing and the table
        /// stays cleared.
        /// </summary>
        public bool readOldAOUTFile(StreamReader Outputsfile, string[] line) {
            return false;
        }
        #endregion

        /// <summary>
        /// Form-level keys, seen first because KeyPreview is on: Ctrl+D opens the terminal, Delete
        /// or Backspace resets the selected cells, and Ctrl+C, X and V copy, cut and paste.
        /// </summary>
        private void frmPATRIoT_AOUT_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control && e.KeyCode == Keys.D) {
                parent.ShowTerminal();
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) {
                if (analogbox.SelectedCells.Count > 0) {
                    foreach (DataGridViewCell c in analogbox.SelectedCells)
                        if (!c.ReadOnly) {
                            switch (c.ColumnIndex) {
                                // Register type resets to holding rather than empty, since the
                                // combo cell needs a value from its list.
                                case (int)COL.SRC_REG_TYPE: //SRC_REG_TYPE
                                    c.Value = RegisterType.HOLDING.ToString();
                                    break;
                                case (int)COL.SRC_DATATYPE: //SRC_DATATYPE
                                    RegisterType rt;
                                    // Data type resets to UINT16 only in holding rows; rows of any
                                    // other register type keep theirs.
                                    if(!(RegisterType.TryParse(analogbox[(int)COL.SRC_REG_TYPE, c.RowIndex].Value.ToString(), out rt) && rt.IsHolding)) continue;
                                    c.Value = DataType.UINT16.ToString();
                                    break;
                                default:
                                    c.Value = "";
                                    break;
                            }
                        }
                }
            }
            else if (e.Control) {
                // Copies the grid's clipboard content, which leaves out header text as set by
                // ClipboardCopyMode.
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.X) {
                    if (analogbox.SelectedCells.Count > 0 && analogbox.GetClipboardContent() != null) {
                        System.Windows.Forms.Clipboard.SetDataObject(analogbox.GetClipboardContent());
                    }
                    // Cut clears the cells after copying them, with the same reset rules as
                    // Delete.
                    if (e.KeyCode == Keys.X) {
                        foreach (DataGridViewCell c in analogbox.SelectedCells)
                            if (!c.ReadOnly) {
                                switch (c.ColumnIndex) {
                                    case (int)COL.SRC_REG_TYPE: //SRC_REG_TYPE
                                        c.Value = RegisterType.HOLDING.ToString();
                                        break;
                                    case (int)COL.SRC_DATATYPE: //SRC_DATATYPE
                                        RegisterType rt;
                                        if(!(RegisterType.TryParse(analogbox[(int)COL.SRC_REG_TYPE, c.RowIndex].Value.ToString(), out rt) && rt.IsHolding)) continue;
                                        c.Value = DataType.UINT16.ToString();
                                        break;
                                    default:
                                        c.Value = "";
                                        break;
                                }
                            }
                    }
                }
                else if (e.Control && e.KeyCode == Keys.V && System.Windows.Forms.Clipboard.GetDataObject() != null) {
                    // Pastes tab-separated text starting at the cell SelectedCells lists first;
                    // each line fills the next row, and text past the last column or row is
                    // dropped. Blank lines are removed, so they use up no row. Example:
                    // "1\t100\r\n2\t200" pasted at row 2, column 0 fills the ID and address of
                    // rows 2 and 3.
                    String cbstring = (String)System.Windows.Forms.Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
                    int RowIndex = analogbox.SelectedCells[0].RowIndex;
                    int ColumnIndex = analogbox.SelectedCells[0].ColumnIndex;
                    if (cbstring != null) {
                        var lines = cbstring.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        var delimiter = new char[] { '\t' };
                        int i = RowIndex;
                        for (int x = 0; x < lines.Length; x++) {
                            if (i < analogbox.Rows.Count) {
                                var items = lines[x].Split(delimiter);
                                for (int idx = 0; idx < items.Length; idx++) {
                                    var item = items[idx];
                                    if (ColumnIndex + idx < analogbox.ColumnCount) {
                                        DataGridViewCell cur = analogbox[ColumnIndex + idx, i];
                                        // Read-only cells, such as type cells locked by a device
                                        // default, are skipped.
                                        if (!cur.ReadOnly) {
                                            switch (cur.ColumnIndex) {
                                                case (int)COL.SRC_REG_TYPE:
                                                case (int)COL.SRC_DATATYPE: {
                                                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)cur;
                                                    // Combo cells take only text already in their list;
                                                    // other text leaves the cell as it was.
                                                    if (cell.Items.Count > 0 && cell.Items.Contains(item))
                                                        cur.Value = item;
                                                    break;
                                                }
                                                default: {
                                                    cur.Value = item;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                i++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the status text while the parent's busy dialog is visible and shows it otherwise.
        /// </summary>
        private void outputstatus_TextChanged(object sender, EventArgs e) {
            if (parent.NewBusyWait != null && parent.NewBusyWait.Visible) outputstatus.Visible = false;
            else outputstatus.Visible = true;
        }

        /// <summary>
        /// Yellow marks a checkbox state that differs from the enable flag last read into
        /// AOUT.settings.
        /// </summary>
        private void cbEnableAOUT_CheckedChanged(object sender, EventArgs e) {
            if (cbEnableAOUT.Checked != AOUT.settings.Enabled) {
                cbEnableAOUT.BackColor = System.Drawing.Color.Yellow;
            }
            else cbEnableAOUT.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// To Check if a row is empty or not. From the current state of this form.
        /// </summary>
        /// <param name="row">The row number of the row to check.</param>
        /// <returns>True if the row has no filled in properties.</returns>
        private bool RowIsEmpty(int row) {
            // Rows past the end return false instead of indexing past the grid, since
            // btnAddressPicker_Click calls this before its own bounds check. Empty means blank
            // text cells plus the defaults holding, UINT16 and mA.
            if (row >= analogbox.RowCount) return false;
            DataGridViewRow tomatch = analogbox.Rows[row];
            return !ValueIsNotEmpty(tomatch.Cells[(int)COL.SRC_MODBUS_ID]) && 
                   !ValueIsNotEmpty(tomatch.Cells[(int)COL.SRC_REG_ADDR]) && 
                   tomatch.Cells[(int)COL.SRC_REG_TYPE].Value.ToString() == RegisterType.HOLDING.ToString() && 
                   tomatch.Cells[(int)COL.SRC_DATATYPE].Value.ToString() == DataType.UINT16.ToString() && 
                   tomatch.Cells[(int)COL.AOUT_MODE].Value.ToString() == "mA" && 
                   !ValueIsNotEmpty(tomatch.Cells[(int)COL.LOW_REG_VALUE]) && 
                   !ValueIsNotEmpty(tomatch.Cells[(int)COL.LOW_OUT_VALUE]) && 
                   !ValueIsNotEmpty(tomatch.Cells[(int)COL.HIGH_REG_VALUE]) && 
                   !ValueIsNotEmpty(tomatch.Cells[(int)COL.HIGH_OUT_VALUE]) && 
                   !ValueIsNotEmpty(tomatch.Cells[(int)COL.FAIL_VALUE]);
        }

        /// <summary>
        /// Adds one row per address and Modbus ID pair, address by address, each into the next
        /// empty row. Example: two addresses and three IDs fill six rows, the first three with the
        /// first address. When no empty row is left it shows a message and stops, keeping the rows
        /// already filled.
        /// </summary>
        private void btnAddressPicker_Click(object sender, EventArgs e) {
            AddressDialog = new frmPATRIoT_AddressDialog(parent.patriot);
            if(AddressDialog.ShowDialog()==DialogResult.OK) {
                frmPATRIoT_AddressDialog.AddressHelperData acc = AddressDialog.ReturnData;
                int rowfill = 0;
                foreach(frmPATRIoT_AddressDialog.AddressData ad in acc.AddressData) {
                    foreach(byte b in acc.ModbusIDs) {
                        while (!RowIsEmpty(rowfill) && rowfill < analogbox.RowCount) rowfill++;
                        if(rowfill>=analogbox.RowCount) {
                            frmDialog completed = new frmDialog("Table is full, more rows cannot be inserted.", "Full Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            completed.ShowDialog();
                            return;
                        }
                        // The ID is set before the address so ApplyDefaultRegisterMap sees it when
                        // the address changes.
                        analogbox[(int)COL.SRC_MODBUS_ID, rowfill].Value = b.ToString();
                        analogbox[(int)COL.SRC_REG_ADDR, rowfill].Value = ad.Address.ToString();
                        // Boolean picks, with a NULL data type or a coil, set only the register
                        // type to coil; the coil handler then sets the boolean data type.
                        if(!(ad.DataType==SFCore.DataType.NULL || ad.RegType==RegisterType.COIL)) {
                            if(ad.RegType==RegisterType.DISCRETE) {
                                analogbox[(int)COL.SRC_REG_TYPE, rowfill].Value = RegisterType.DISCRETE.ToString();
                                // The data type comes from DefaultTags for device types with
                                // non-default tags, otherwise from the picked address.
                                analogbox[(int)COL.SRC_DATATYPE, rowfill].Value = acc.DeviceType.HasNonDefaultDefaultTags ? (DefaultTags.GetDefaultTag((int)acc.DeviceType.Type, ad.Address)).DataType.ToString() : ad.DataType.ToString();
                            }else if(ad.RegType==RegisterType.HOLDING) {
                                analogbox[(int)COL.SRC_REG_TYPE, rowfill].Value = RegisterType.HOLDING.ToString();
                                analogbox[(int)COL.SRC_DATATYPE, rowfill].Value = acc.DeviceType.HasNonDefaultDefaultTags ? (DefaultTags.GetDefaultTag((int)acc.DeviceType.Type, ad.Address)).DataType.ToString() : ad.DataType.ToString();
                            }else if(ad.RegType==RegisterType.INPUT) {
                                analogbox[(int)COL.SRC_REG_TYPE, rowfill].Value = RegisterType.INPUT.ToString();
                                analogbox[(int)COL.SRC_DATATYPE, rowfill].Value = acc.DeviceType.HasNonDefaultDefaultTags ? (DefaultTags.GetDefaultTag((int)acc.DeviceType.Type, ad.Address)).DataType.ToString() : ad.DataType.ToString();
                            }else {
                                analogbox[(int)COL.SRC_REG_TYPE, rowfill].Value = RegisterType.HOLDING.ToString();
                                analogbox[(int)COL.SRC_DATATYPE, rowfill].Value = acc.DeviceType.HasNonDefaultDefaultTags ? (DefaultTags.GetDefaultTag((int)acc.DeviceType.Type, ad.Address)).DataType.ToString() : ad.DataType.ToString();
                            }
                        }else {
                            analogbox[(int)COL.SRC_REG_TYPE, rowfill].Value = RegisterType.COIL.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// clearOverride = true takes precedence in SetAOUTOverride, so the index 16 passed here is
        /// not used.
        /// </summary>
        private void btnClearOverrides_Click(object sender, EventArgs e) {
            outputstatus.Text = "";
            parent.reconnectTcpOnPause();
            SetAOUTOverride(16, 0, true);
        }

        /// <summary>
        /// Indexes 0–15 are A1–A16 and take a number with a unit; 16–19 are relays D1–D4 and take a
        /// state from the relay list.
        /// </summary>
        private void chanbox_SelectedIndexChanged(object sender, EventArgs e) {
            int index = chanbox.SelectedIndex;
            if (index >= 0 && index <= 19) {
                if (index < 16) {
                    overriderelay.Visible = false;
                    overridevalue.Visible = true;
                    btn15.Visible = btn420.Visible = true;
                }
                else {
                    overridevalue.Visible = false;
                    overriderelay.Visible = true;
                    btn15.Visible = btn420.Visible = false;
                }
            }
        }

        private void setOverride_Click(object sender, EventArgs e) {
            if (chanbox.SelectedIndex >= 0 && chanbox.SelectedIndex <= 15) {
                ushort index = (ushort)chanbox.SelectedIndex;

                float temp;
                // The value is read in the current culture, and the allowed range depends on the
                // selected unit.
                if (float.TryParse(overridevalue.Text, out temp) && check_DAC_value(temp)) {
                    // Example: 12 mA gives 12/20 × 65535 + 0.5 = 39321.5, stored as 39321.
                    ushort val = convert_to_DAC(temp);

                    outputstatus.Text = "";
                    parent.reconnectTcpOnPause();

                    SetAOUTOverride(index, val);
                }
                else {
                    if (btn15.Checked)
                        outputstatus.Text = "Invalid Output Value Selected. Must be 0.0V - 5.0V";
                    else
                        outputstatus.Text = "Invalid Output Value Selected. Must be 0.0mA - 20.0mA";
                }
            }
            else if (chanbox.SelectedIndex >= 16 && chanbox.SelectedIndex <= 19) {
                ushort index = (ushort)chanbox.SelectedIndex;
                ushort val = 0;
                // Index 1 of the relay list, Energized, sends 1; the other entry sends 0.
                if (overriderelay.SelectedIndex == 1)
                    val = 1;

                outputstatus.Text = "";
                parent.reconnectTcpOnPause();

                SetAOUTOverride(index, val);
            }
            else outputstatus.Text = "Invalid Output Selected";
        }

        /// <summary>
        /// PATRIoT Analog Output Status Override
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        /// <param name="clearOverride"></param>
        /// <returns></returns>
        public Task<CommandStatus> SetAOUTOverride(int index = AOUT_INDEX_ALL, ushort value = 0, bool clearOverride = false) {
            // Runs on a task and returns its status; callers in this form do not wait for it. The
            // console prompt comes first and a failure stops everything; the loops stop at the
            // first failing output, so later outputs keep their state.
            return Task.Factory.StartNew(() => {
                CommandStatus status = CommandStatus.SUCCESS;
                status = parent.patriot.GetConsolePrompt();
                if (status != CommandStatus.SUCCESS) return status;
                if (clearOverride) {
                    status = parent.patriot.AOUT.ClearOverride();
                }
                else if (index == AOUT_INDEX_ALL) {
                    // The index parameter is reused as the loop counter.
                    for (index = 0; index <= 15; index++) {
                        status = parent.patriot.AOUT.SetOverride(index, value);
                        if (status != CommandStatus.SUCCESS) return status;
                    }
                }
                else if (index == RELAY_INDEX_ALL) {
                    for (index = 16; index <= 19; index++) {
                        status = parent.patriot.AOUT.SetOverride(index, value);
                        if (status != CommandStatus.SUCCESS) return status;
                    }
                } else {
                    status = parent.patriot.AOUT.SetOverride(index, value);
                }
                return status;
            });
        }

        /// <summary>
        /// Range is 0–5 when V is selected and 0–20 mA otherwise, both ends included.
        /// </summary>
        private bool check_DAC_value(float val) {
            if (btn15.Checked) //if V
                return val >= 0F && val <= 5.0F;
            return val >= 0F && val <= 20F;
        }

        /// <summary>
        /// Scales the value to a 16-bit count across the full range, rounding to the nearest whole
        /// number. Example: 10 mA gives 0.5 × 65535 + 0.5 = 32768; 20 mA gives 65535.5, truncated
        /// to 65535.
        /// </summary>
        private ushort convert_to_DAC(float val) {
            float hexrange = 65535.0F;

            if (btn15.Checked) //if V
                return (ushort)(((val / 5.0F) * hexrange) + 0.5F); //round to nearest whole number
            return (ushort)(((val / 20.0F) * hexrange) + 0.5F); //round to nearest whole number
        }

        #region Set Outputs
        private void btnSetAllHigh_Click(object sender, EventArgs e) {
            outputstatus.Text = "Setting output overrides high...";
            parent.reconnectTcpOnPause();
            // 65535 is full scale by convert_to_DAC's scaling: 20 mA or 5 V.
            SetAOUTOverride(value: 65535);
            // SetAOUTOverride returns as soon as its task starts, so this clears the status text
            // before the device has answered.
            outputstatus.Text = "";
        }

        private void btnSetAllMed_Click(object sender, EventArgs e) {
            outputstatus.Text = "Setting output overrides medium...";
            parent.reconnectTcpOnPause();
            // 32768 is half scale: 10 mA or 2.5 V.
            SetAOUTOverride(value: 32768);
            outputstatus.Text = "";
        }

        private void btnSetAllLow_Click(object sender, EventArgs e) {
            outputstatus.Text = "Setting output overrides low...";
            parent.reconnectTcpOnPause();
            // 13107 equals convert_to_DAC(4) in mA mode and convert_to_DAC(1) in V mode.
            SetAOUTOverride(value: 13107);
            outputstatus.Text = "";
        }

        private void btnSetAllZero_Click(object sender, EventArgs e) {
            outputstatus.Text = "Setting output overrides zero...";
            parent.reconnectTcpOnPause();
            SetAOUTOverride(value: 0);
            outputstatus.Text = "";
        }

        private void btnRelaysOn_Click(object sender, EventArgs e) {
            outputstatus.Text = "Setting all relays ON...";
            parent.reconnectTcpOnPause();
            // Sends 1 to each relay 16–19 in turn, stopping at the first failure.
            SetAOUTOverride(RELAY_INDEX_ALL, (ushort)1);
            outputstatus.Text = "";
        }

        private void btnRelaysOff_Click(object sender, EventArgs e) {
            outputstatus.Text = "Setting all relays OFF...";
            parent.reconnectTcpOnPause();
            SetAOUTOverride(RELAY_INDEX_ALL, (ushort)0);
            outputstatus.Text = "";
        }
        #endregion

        #endregion

        #region Properties

        #region IToolkitForm Members
        /// <summary>
        /// Explicit interface implementations forward to the Form's own Icon and Name.
        /// </summary>
        System.Drawing.Icon IToolkitForm.Icon {
            get { return this.Icon; }
            set { this.Icon = value; }
        }

        string IToolkitForm.Name {
            get { return this.Name; }
            set { this.Name = value; }
        }


        /// <summary>
        /// This form has no encryption checkbox or website menu, so both properties return null.
        /// </summary>
        public CheckBox encryptionCheckBox {
            get { return null; }
        }
        public ToolStripMenuItem websiteMenuStrip {
            get { return null; }
        }
        #endregion


        #endregion

        #region Enumerators
        /// <summary>
        /// Values match the order of columns in the designer's Columns.AddRange, from Modbus ID at
        /// 0 to fail value at 11; change both together.
        /// </summary>
        private enum COL {
            SRC_MODBUS_ID = 0,
            SRC_REG_ADDR = 1,
            SRC_NODE_NAME = 2,
            SRC_REG_TYPE = 3,
            SRC_DATATYPE = 4,
            SRC_REG_VALUE = 5,
            AOUT_MODE = 6,
            LOW_REG_VALUE = 7,
            LOW_OUT_VALUE = 8,
            HIGH_REG_VALUE = 9,
            HIGH_OUT_VALUE = 10,
            FAIL_VALUE = 11
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Delegate types passed to Control.Invoke so worker tasks can call form and dialog methods
        /// on the UI thread.
        /// </summary>
        private delegate void ClearRowDelegate(bool clear_style);
        private delegate COMPort COMPortDelegate();
        private delegate bool ConnectSerialDelegate(List<COMPort> COMPortList, COMPort PATRIoTCOMPort);
        private delegate bool ConnectTCPDelegate(String Hostname, int Port);
        private delegate String SelectedCOMHostnameDelegate();
        private delegate int SelectedPortDelegate();
        /// <summary>
        /// Carries each pass's status to NewBusyWait.Done; its bool result controls the repeat loop
        /// in ApplyRefreshAOUT.
        /// </summary>
        private delegate bool TaskDoneDelegate(CommandStatus status);
        private delegate void StringDelegate(String s);
        private delegate void VoidDelegate();
        private delegate bool WriteCSVDelegate(StreamWriter file);
        private delegate bool ReadCSVDelegate(StreamReader file);
        /// <summary>
        /// Lets a worker task run ShowDialog(owner) of a dialog on the UI thread and get its
        /// result.
        /// </summary>
        private delegate DialogResult DialogResultOwnerDelegate(IWin32Window owner);
        #endregion
    }


}
