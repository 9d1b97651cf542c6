/*
 * Edits the table that ties Modbus registers on devices to named Sparkplug metrics, and moves that
 * table between the grid, a device reached through the parent form, and CSV files. A fixed grid of
 * NUM_SPARKPLUG_MAPS rows is built once. Rows are filled from the device's metric list, a CSV
 * file, pasted clipboard text or the address picker. Each user edit runs through the
 * CellValueChanged handler, which colours a cell red when its value cannot be used and yellow when
 * it differs from the device metric on the same row. Device work (writing, erasing, reporting,
 * refreshing) runs on a background task that drives a modal busy-wait dialog through
 * Control.Invoke; each button creates that dialog, starts the task, then shows the dialog modally
 * so the UI thread keeps pumping the Invoke calls. A write first passes CheckForErrors, then
 * builds one text line per usable row, uploads it as a file and asks the device to load it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;
using SFCore.Modbus;


namespace SyreMex
{
    public partial class frmPATRIoT_SparkplugMap : Form
    {
        // Setup Controls
        private frmPATRIoT parent;
        /// <summary>
        /// Busy-wait dialog of the operation in progress. Each button makes a new one before
        /// starting its task, and the task reads this field on every Invoke, so it must be assigned
        /// before the task starts; starting another operation replaces it.
        /// </summary>
        private frmNewBusyWait NewBusyWait;
        /// <summary>
        /// A new address picker dialog is created on each click of the Address Picker button, and
        /// its ReturnData is read only when it closes with OK.
        /// </summary>
        frmPATRIoT_AddressDialog AddressDialog;
        /// <summary>
        /// While false, SetVisibleCore forces the form hidden and off the taskbar, so it can be
        /// built and filled without appearing. It is public, so code holding the form can set it
        /// before calling Show.
        /// </summary>
        public Boolean HasBeenShown = false;

        // Constants
        public const int NUM_SPARKPLUG_MAPS = 1006;

        /// <summary>
        /// Defaults written into every row by the constructor and by ClearSparkplugMapRow.
        /// ValueIsNotEmpty and CellIsValid compare a cell of any column with DEFAULT_TAG_NAME, and
        /// RowIsEmpty compares the combo cells with the register and datatype defaults, so changing
        /// one of these changes what counts as an unset cell.
        /// </summary>
        public const string DEFAULT_TAG_NAME = "";
        public const string DEFAULT_MODBUS_ID = "";
        public const string DEFAULT_ADDRESS = "";
        /// <summary>
        /// These are held as objects: RowIsEmpty compares cell values with them by reference,
        /// because Value is typed object, so a combo cell counts as default only while it holds
        /// these same instances.
        /// </summary>
        public static readonly RegisterType DEFAULT_REGISTER_TYPE = RegisterType.HOLDING;
        public static readonly DataType DEFAULT_DATATYPE = DataType.UINT16;
        public const string DEFAULT_VALUE = "";
        public const string DEFAULT_UNIT = "";

        /// <summary>
        /// Device-side path that WriteLoadFile uploads the built map text to before
        /// LoadSparkplugMap is requested.
        /// </summary>
        public const string PATRIOT_FILE_PATH = "/lfs/config/SparkplugMap.csv";

        /// <summary>
        /// Grid column positions. They must match the order the designer adds the columns in,
        /// because CellValueChanged switches on e.ColumnIndex against these and paste bounds its
        /// target columns with TAG_NAME_COLUMN and UNIT_COLUMN.
        /// </summary>
        public const int TAG_NAME_COLUMN = 0;
        public const int MODBUS_ID_COLUMN = 1;
        public const int ADDRESS_COLUMN = 2;
        public const int REGISTER_TYPE_COLUMN = 3;
        public const int DATATPYE_COLUMN = 4;
        public const int VALUE_COLUMN = 5;
        public const int UNIT_COLUMN = 6;

        /// <summary>
        /// Positions inside one inner list of the List&lt;List&lt;string&gt;&gt; form used by
        /// FillListWithMap, FillMapWithList and RowMatchesList. The value column has no entry, so
        /// the unit sits at 5 rather than at UNIT_COLUMN.
        /// </summary>
        public const int LIST_TAG_NAME = 0;
        public const int LIST_MODBUS_ID = 1;
        public const int LIST_ADDRESS = 2;
        public const int LIST_REGISTER_TYPE = 3;
        public const int LIST_DATATPYE = 4;
        public const int LIST_UNIT = 5;

        // File IO
        FileStream CSVFile;
        /// <summary>
        /// The import and export tasks assign the reader, the writer and the FileStream CSVFile
        /// they share, and close them within one run. The path fields hold the last file chosen in
        /// each dialog.
        /// </summary>
        StreamReader openCSVFile;
        string openCSVFileRoot;
        StreamWriter saveCSVFile;
        string saveCSVFileRoot;

        #region delegates

        // Delegates
        private delegate COMPort COMPortDelegate();

        private delegate bool ConnectSerialDelegate(List<COMPort> COMPortList, COMPort PATRIoTCOMPort);

        private delegate bool ConnectTCPDelegate(String Hostname, Int32 Port);

        /// <summary>
        /// Lets the background tasks call ShowDialog(owner) on the UI thread through Invoke and get
        /// the DialogResult back.
        /// </summary>
        private delegate DialogResult DialogResultOwnerDelegate(IWin32Window owner);

        private delegate void ReadCSVDelegate(StreamReader file);

        private delegate String SelectedCOMHostnameDelegate();

        private delegate Int32 SelectedPortDelegate();

        private delegate void StringDelegate(String s);

        /// <summary>
        /// NewBusyWait.Done is called through this with each pass's status, and its Boolean decides
        /// whether ApplyRefreshSparkplugMap's loop ends.
        /// </summary>
        private delegate Boolean TaskDoneDelegate(CommandStatus status);

        private delegate void VoidBoolDelegate(Boolean boolean);

        private delegate void VoidDelegate();

        private delegate Boolean WriteCSVDelegate(StreamWriter file);
        #endregion

        // Form Methods
        public frmPATRIoT_SparkplugMap(frmPATRIoT parent)
        {
            // Loaded on startup
            this.parent = parent;
            InitializeComponent();
            this.dgvSparkplugMap.DoubleBuffered(true);
            // Binding the combo columns with ValueMember "This" makes each combo cell's Value the
            // RegisterType or DataType object itself, not its name. The rest of the form depends
            // on that: it assigns those objects directly and calls Value.ToString() before
            // TryParse.
            ColRegisterType.DataSource = RegisterType.REGISTER_TYPES;
            ColRegisterType.DisplayMember = "Name";
            ColRegisterType.ValueMember = "This";
            ColDataType.DataSource = DataType.DataTypesAndBitPositions;
            ColDataType.DisplayMember = "Name";
            ColDataType.ValueMember = "This";

            // All NUM_SPARKPLUG_MAPS rows exist from construction on, and the grid allows no
            // adding or deleting of rows, so other methods can index any row below that count.
            // Clearing resets values instead of removing rows.
            for (int index = 0; index < NUM_SPARKPLUG_MAPS; index++)
            {
                dgvSparkplugMap.Rows.Add(new object[] {
                                              DEFAULT_TAG_NAME,
                                              DEFAULT_MODBUS_ID,
                                              DEFAULT_ADDRESS,
                                              DEFAULT_REGISTER_TYPE,
                                              DEFAULT_DATATYPE,
                                              DEFAULT_VALUE,
                                              DEFAULT_UNIT});
                // Row headers are numbered from 1, matching the row numbers CheckForErrors prints
                // (index 0 is shown as 1).
                dgvSparkplugMap.Rows[index].HeaderCell.Value = (index + 1).ToString();
            }
        }

        // Ensures that the form will not be visible
        protected override void SetVisibleCore(Boolean value)
        {
            // Until HasBeenShown is true, any request to show becomes a hide and the form is kept
            // off the taskbar; after that the requested value passes through unchanged.
            if (!this.HasBeenShown)
            {
                value = false;
                this.ShowInTaskbar = false;
                base.SetVisibleCore(value);
            }

            else
            {
                base.SetVisibleCore(value);
            }
        }

        /// <summary>
        /// Reconnects, then starts a refresh-only pass (no write, no report) before showing the
        /// busy dialog modally. The dialog's modal loop keeps the UI thread pumping so the task's
        /// Invoke calls run, and this method returns when the dialog closes.
        /// </summary>
        public void RefreshSparkplugMap()
        {
            this.parent.reconnectTcpOnPause();
            this.NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            this.ApplyRefreshSparkplugMap(false, false);
            this.NewBusyWait.ShowDialog(this);
        }

        #region SparkPlug Map Stuff

        /// <summary>
        /// Null counts as empty. Any other value is empty only when its text equals
        /// DEFAULT_TAG_NAME, whichever column the cell belongs to.
        /// </summary>
        public Boolean ValueIsNotEmpty(DataGridViewCell cell)
        {
            return (cell.Value != null) && (cell.Value.ToString() != DEFAULT_TAG_NAME);
        }

        /// <summary>
        /// A row is a candidate map entry only when its tag name, Modbus ID and address cells are
        /// all set. The combo cells are not looked at here.
        /// </summary>
        private Boolean RowContainsTagModbusAddress(Int32 row)
        {
            return ValueIsNotEmpty(this.dgvSparkplugMap[ColTagName.Index, row]) &&
                   ValueIsNotEmpty(this.dgvSparkplugMap[ColModbusID.Index, row]) &&
                   ValueIsNotEmpty(this.dgvSparkplugMap[ColAddress.Index, row]);
        }

        /// <summary>
        /// Builds a MapEntry from one row, parsing straight into its ItemPath fields. Checks, in
        /// order: the row exists, the ID parses as UInt16 and is at least 1, the address parses as
        /// Int32, tag, ID and address are set, the tag is at most 32 characters, and both combo
        /// texts parse. Example: tag "Pump1", ID "3", address "100" gives SlaveID 3 and BaseAddress
        /// 100.
        /// </summary>
        private Boolean ValidateModbusAddressListRow(Int32 row, out MapEntry mapEntry)
        {
            mapEntry = new MapEntry();

            if (row < this.dgvSparkplugMap.RowCount)
            {
                if (UInt16.TryParse(this.dgvSparkplugMap[ColModbusID.Index, row].Value?.ToString().Trim(), out mapEntry.ItemPath.SlaveID) &&
                    mapEntry.ItemPath.SlaveID >= 1)
                {
                    if (Int32.TryParse(this.dgvSparkplugMap[ColAddress.Index, row].Value?.ToString().Trim(), out mapEntry.ItemPath.BaseAddress) &&
                        RowContainsTagModbusAddress(row))
                    {
                        if (this.dgvSparkplugMap[ColTagName.Index, row].Value?.ToString().Length <= 32)
                        {
                            if (RegisterType.TryParse(this.dgvSparkplugMap[ColRegisterType.Index, row].Value?.ToString().Trim(), out mapEntry.ItemPath.RegisterType))
                            {
                                if (DataType.TryParse(this.dgvSparkplugMap[ColDataType.Index, row].Value?.ToString().Trim(), out mapEntry.ItemPath.DataType))
                                {
                                    mapEntry.Name = this.dgvSparkplugMap[ColTagName.Index, row].Value?.ToString();
                                    // Every entry that passes all checks is marked writeable.
                                    mapEntry.writeable = true;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            // A partly filled entry is dropped, so a false result never comes with fields parsed
            // before the failing check.
            mapEntry = null;
            return false;
        }

        /// <summary>
        /// Makes two checks on every row: tag names repeated case-insensitively, and rows whose
        /// MapEntry equals a later row's. Each group is reported once, from its first row, by
        /// remembering reported tags and entries. If anything was found, one dialog lists all
        /// problems and false is returned so the caller stops; otherwise the result is true.
        /// </summary>
        private Boolean CheckForErrors()
        {

            String errorMessage = String.Empty;
            Boolean showError = false;

            // Names and entries whose duplicate groups have already been reported.
            List<String> checkedTags = new List<String>();
            List<MapEntry> checkedModbusAddresses = new List<MapEntry>();

            for (Int32 i = 0; i < this.dgvSparkplugMap.RowCount; i++)
            {
                DataGridViewRow row = this.dgvSparkplugMap.Rows[i];

                //CHECK FOR DUPLICATE TAG NAMES
                if (ValueIsNotEmpty(row.Cells[ColTagName.Index]))
                {
                    String currentTagName = row.Cells[ColTagName.Index].Value.ToString();

                    // Once a name's duplicates have been reported from its first row, later rows
                    // of the same group are skipped here.
                    if (!checkedTags.Contains(currentTagName))
                    {
                        List<Int32> duplicatedEntryIndexes = new List<Int32>();

                        // Search for duplicates
                        for (Int32 j = i + 1; j < this.dgvSparkplugMap.Rows.Count; j++)
                        {
                            // Compares with CurrentCultureIgnoreCase, so "Pump" and "PUMP" collide
                            // here, while HandleDuplicateTagNames, which colours the cells,
                            // compares exactly.
                            if (ValueIsNotEmpty(this.dgvSparkplugMap[ColTagName.Index, j]) && !String.IsNullOrEmpty(currentTagName) && !String.IsNullOrEmpty(this.dgvSparkplugMap[ColTagName.Index, j].Value.ToString()) &&
                                currentTagName.Equals(this.dgvSparkplugMap[ColTagName.Index, j].Value.ToString(), StringComparison.CurrentCultureIgnoreCase))
                            {
                                duplicatedEntryIndexes.Add(j);
                            }
                        }

                        // Report errors
                        if (duplicatedEntryIndexes.Count > 0)
                        {
                            showError = true;
                            // For a name on indices 1, 4 and 8 this builds: Duplicate Tag Name "A"
                            // on rows 2, 5 and 9. With a single duplicate it reads "on rows 2 and
                            // 5". Row numbers are index + 1 to match the row headers.
                            errorMessage += "Duplicate Tag Name \"" +
                                            currentTagName +
                                            "\" on rows " +
                                            (i + 1);

                            for (Int32 j = 0; j < duplicatedEntryIndexes.Count; j++)
                            {
                                if (j == duplicatedEntryIndexes.Count - 1)
                                {
                                    errorMessage += " and " + (duplicatedEntryIndexes[j] + 1).ToString() + "\n";
                                }
                                else
                                {
                                    errorMessage += ", " + (duplicatedEntryIndexes[j] + 1).ToString();
                                }
                            }

                            // Mark that this error and set of duplicates is being reporting
                            if (!checkedTags.Contains(currentTagName))
                            {
                                checkedTags.Add(currentTagName);
                            }
                        }
                    }
                }

                // CHECK FOR DUPLICATE MODBUS ADDRESSES
                if (RowContainsTagModbusAddress(i) &&
                    ValidateModbusAddressListRow(i, out MapEntry currentEntry) &&
                    !checkedModbusAddresses.Contains(currentEntry))
                {
                    // Reached only for rows whose entry validates and has not been reported yet.
                    // Later rows match through MapEntry.Equals, and rows that fail validation are
                    // not counted as duplicates.
                    List<Int32> duplicatedEntryIndexes = new List<Int32>();

                    // Search for duplicates
                    for (Int32 j = i + 1; j < this.dgvSparkplugMap.Rows.Count; j++)
                    {
                        if (ValidateModbusAddressListRow(j, out MapEntry testEntry) &&
                            currentEntry.Equals(testEntry))
                        {
                            duplicatedEntryIndexes.Add(j);
                        }
                    }

                    // Report errors
                    if (duplicatedEntryIndexes.Count > 0)
                    {
                        showError = true;
                        // The message uses the first row's slave ID and base address, e.g.
                        // Duplicate entries for Modbus ID 3, Address 100 on rows 4 and 7.
                        errorMessage += "Duplicate entries for Modbus ID " +
                                        currentEntry.ItemPath.SlaveID.ToString() +
                                        ", Address " +
                                        currentEntry.ItemPath.BaseAddress.ToString() +
                                        " on rows " +
                                        (i + 1);

                        for (Int32 j = 0; j < duplicatedEntryIndexes.Count; j++)
                        {
                            if (j == duplicatedEntryIndexes.Count - 1)
                            {
                                errorMessage += " and " + (duplicatedEntryIndexes[j] + 1).ToString() + "\n";
                            }
                            else
                            {
                                errorMessage += ", " + (duplicatedEntryIndexes[j] + 1).ToString();
                            }
                        }

                        // Mark that this error and set of duplicates is being reporting
                        if (!checkedModbusAddresses.Contains(currentEntry))
                        {
                            checkedModbusAddresses.Add(currentEntry);
                        }
                    }
                }
            }

            if (showError)
            {
                frmDialog diag = new frmDialog("The Modbus Map contains the following errors:\n\n" + errorMessage,
                                               "Modbus Map Errors",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error,
                                               MessageBoxDefaultButton.Button2);
                diag.ShowDialog(this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Produces the text uploaded to the device: one line per usable row, in grid order, as
        /// opcItemPath, tag name and unit separated by commas, each followed by a newline. A row is
        /// used only when its tag is set and not red, its ID parses as a byte from 1 to 255, its
        /// address as a UInt16 (0 to 65535), both combo texts parse, and its unit cell is not red.
        /// Returns String.Empty when no row qualifies.
        /// </summary>
        private String BuildWriteCommand()
        {
            String load = String.Empty;

            for (Int32 i = 0; i < this.dgvSparkplugMap.Rows.Count; i++)
            {
                if (ValueIsNotEmpty(this.dgvSparkplugMap[ColTagName.Index, i]) &&
                    CellIsValidBasedOnBackColor(ColTagName.Index, i) &&
                    ValueIsNotEmpty(this.dgvSparkplugMap[ColModbusID.Index, i]) &&
                    Byte.TryParse(this.dgvSparkplugMap[ColModbusID.Index, i].Value.ToString(), out Byte slaveID) && slaveID >= 1 &&
                    ValueIsNotEmpty(this.dgvSparkplugMap[ColAddress.Index, i]) &&
                    UInt16.TryParse(this.dgvSparkplugMap[ColAddress.Index, i].Value.ToString(), out UInt16 address) &&
                    RegisterType.TryParse(this.dgvSparkplugMap[ColRegisterType.Index, i].Value.ToString(), out RegisterType registerType) &&
                    DataType.TryParse(this.dgvSparkplugMap[ColDataType.Index, i].Value.ToString(), out DataType dataType) &&
                    this.dgvSparkplugMap[ColUnit.Index, i].Style.BackColor != Color.Red)
                {
                    // An ItemPath is assembled only to render opcItemPath for the line, from the
                    // values just parsed.
                    ItemPath path = new ItemPath();
                    path.SlaveID = slaveID;
                    path.BaseAddress = address;
                    path.RegisterType = registerType;
                    path.DataType = dataType;
                    // A null unit cell writes DEFAULT_UNIT, so each line keeps its three
                    // comma-separated fields.
                    load += String.Format("{0},{1},{2}\n",
                                          path.opcItemPath,
                                          this.dgvSparkplugMap[ColTagName.Index, i].Value.ToString(),
                                          this.dgvSparkplugMap[ColUnit.Index, i].Value == null ? DEFAULT_UNIT : this.dgvSparkplugMap[ColUnit.Index, i].Value.ToString());
                }
            }

            return load;
        }

        // Console ops
        private CommandStatus WriteLoadFile(String write)
        {
            // Runs a fixed sequence on the device console: open the SMP console, clear its
            // command, check that it answers Echo, upload the UTF-8 bytes of the text to
            // PATRIOT_FILE_PATH, close the console, then ask SparkPlug to load the map. The first
            // non-success status from Echo or the upload is returned at once, and the later steps
            // do not run.
            CommandStatus status = CommandStatus.SUCCESS;

            this.parent.patriot.ConsoleSMP.Open();
            this.parent.patriot.SMPServer.Clear_Command();
            status = this.parent.patriot.SMPServer.Echo();
            if (status != CommandStatus.SUCCESS)
                return status;
            status = this.parent.patriot.SMPServer.FileUpload(Encoding.UTF8.GetBytes(write), PATRIOT_FILE_PATH);
            if (status != CommandStatus.SUCCESS)
                return status;
            this.parent.patriot.ConsoleSMP.Close();

            status = this.parent.patriot.SparkPlug.LoadSparkplugMap();

            return status;
        }

        /// <summary>
        /// Runs the device sequence on a thread-pool task and returns that task; callers do not
        /// wait on it but show NewBusyWait modally instead. With apply set it writes the built
        /// text, or erases the device map when there is nothing to write; with report set it
        /// requests a report. It then refreshes metrics and, on success, clears and refills the
        /// grid. Every UI access goes through Invoke because the grid and dialog belong to the UI
        /// thread.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshSparkplugMap(Boolean report,
                                                             Boolean apply)
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.SUCCESS;
                // Each pass starts again from the console prompt. A continue jumps to the while
                // test, so a failed step ends the pass, and NewBusyWait.Done decides from the
                // status whether to try again or stop.
                do
                {
                    // Connect
                    this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));
                    this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Checking Console");
                    // A failed prompt check skips the whole rest of the pass, and its status goes
                    // to Done.
                    status = this.parent.patriot.GetConsolePrompt();

                    if (status == CommandStatus.SUCCESS)
                    {
                        if (apply)
                        {
                            // Write and Refresh
                            String write = this.BuildWriteCommand();
                            // An empty build means no usable rows, so the device map is erased
                            // instead of written.
                            if (!String.IsNullOrEmpty(write))
                            {
                                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Writing Map");

                                status = this.WriteLoadFile(write);
                                if (status != CommandStatus.SUCCESS)
                                    continue;
                            }
                            else
                            {
                                // Clear
                                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Clearing Map");

                                status = this.parent.patriot.SparkPlug.EraseSparkplugMap();
                                if (status != CommandStatus.SUCCESS)
                                    continue;
                            }

                            // Waits one second after a write or erase, and again after a report
                            // (line below), before the next device request.
                            Thread.Sleep(1000);
                        }

                        if (report)
                        {
                            // Report
                            this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Reporting Metrics");
                            status = this.parent.patriot.SparkPlug.Report();
                            if (status != CommandStatus.SUCCESS)
                                continue;
                            Thread.Sleep(1000);
                        }

                        // refresh
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Refreshing");
                        status = this.parent.patriot.SparkPlug.RefreshMetrics();

                        // The grid is touched only after a successful refresh; on failure it keeps
                        // its current contents.
                        if (status == CommandStatus.SUCCESS)
                        {
                            this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Clearing Map");
                            // Passes true so all highlight styles are dropped before the fresh
                            // metrics are filled in and coloured again.
                            this.Invoke(new VoidBoolDelegate(this.ClearSparkplugMap), true);

                            // Fill and Resize
                            this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Filling Sparkplug Map");
                            this.Invoke(new VoidDelegate(this.FillSparkplugMap));

                            if (report)
                            {
                                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Filling Reported Metrics");
                                // The parent's reported-metrics view is refilled only when a
                                // report was requested.
                                this.Invoke(new VoidDelegate(this.parent.FillSparkplugReportedMetrics));
                            }
                        }
                    }
                }
                while (!(Boolean)this.Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), status));

                return status;
            });
        }

        /// <summary>
        /// A row counts as free for the address picker only when every text cell is unset and both
        /// combo cells still hold the default objects themselves. The combo test compares by
        /// reference, because Value is typed object.
        /// </summary>
        private Boolean RowIsEmpty(Int32 row)
        {
            Boolean tagEmpty = !ValueIsNotEmpty(this.dgvSparkplugMap[ColTagName.Index, row]);
            Boolean modbusEmpty = !ValueIsNotEmpty(this.dgvSparkplugMap[ColModbusID.Index, row]);
            Boolean addressEmpty = !ValueIsNotEmpty(this.dgvSparkplugMap[ColAddress.Index, row]);
            Boolean registerTypeDefault = (this.dgvSparkplugMap[ColRegisterType.Index, row].Value == DEFAULT_REGISTER_TYPE);
            Boolean datatypeDefault = (this.dgvSparkplugMap[ColDataType.Index, row].Value == DEFAULT_DATATYPE);
            Boolean unitEmpty = !ValueIsNotEmpty(this.dgvSparkplugMap[ColUnit.Index, row]);
            return tagEmpty &&
                   modbusEmpty &&
                   addressEmpty &&
                   registerTypeDefault &&
                   datatypeDefault &&
                   unitEmpty;
        }

        /// <summary>
        /// Resets all NUM_SPARKPLUG_MAPS rows in place. Passing false keeps the highlight styles on
        /// the tag, ID, address, combo and unit cells; the value cell's style is reset either way.
        /// </summary>
        public void ClearSparkplugMap(Boolean clearStyles = true)
        {
            for (Int32 i = 0; i < NUM_SPARKPLUG_MAPS; i++)
            {
                ClearSparkplugMapRow(i, clearStyles);
            }
        }

        /// <summary>
        /// Puts every column back to its default and drops the Tag objects on the tag and unit
        /// cells. It also unlocks both combo cells, so a row locked by ApplyDefaultRegisterMap or
        /// the address picker can be edited again.
        /// </summary>
        private void ClearSparkplugMapRow(Int32 row, Boolean clearStyles = true)
        {
            this.dgvSparkplugMap.Rows[row].SetValues(DEFAULT_TAG_NAME,
                                                     DEFAULT_MODBUS_ID,
                                                     DEFAULT_ADDRESS,
                                                     DEFAULT_REGISTER_TYPE,
                                                     DEFAULT_DATATYPE,
                                                     DEFAULT_VALUE,
                                                     DEFAULT_UNIT);

            this.dgvSparkplugMap[ColTagName.Index, row].Tag = null;
            this.dgvSparkplugMap[ColUnit.Index, row].Tag = null;

            if (clearStyles)
            {
                this.dgvSparkplugMap[ColTagName.Index, row].Style = null;
                this.dgvSparkplugMap[ColModbusID.Index, row].Style = null;
                this.dgvSparkplugMap[ColAddress.Index, row].Style = null;
                this.dgvSparkplugMap[ColRegisterType.Index, row].Style = null;
                this.dgvSparkplugMap[ColDataType.Index, row].Style = null;
                this.dgvSparkplugMap[ColUnit.Index, row].Style = null;
            }

            this.dgvSparkplugMap[ColValue.Index, row].Style = null;
            this.dgvSparkplugMap[ColRegisterType.Index, row].ReadOnly = false;
            this.dgvSparkplugMap[ColDataType.Index, row].ReadOnly = false;
        }

        /// <summary>
        /// Copies the device's metric list into the grid from row 0, skipping metrics named
        /// "Unknown", so the kept ones sit in consecutive rows. The CellValueChanged handler is
        /// detached for the bulk copy, so its per-cell colouring and whole-table duplicate scan do
        /// not run for every assignment, and it is reattached at the end. Rows past the last kept
        /// metric are left as they were.
        /// </summary>
        public void FillSparkplugMap()
        {
            this.dgvSparkplugMap.CellValueChanged -= new DataGridViewCellEventHandler(this.dgvSparkplugMap_CellValueChanged);
            Int32 index = 0;
            foreach (SparkPlugPATRIoT.Metric metric in this.parent.patriot.SparkPlug.Metrics)
            {
                if (metric.Name != "Unknown")
                {
                    this.dgvSparkplugMap[ColTagName.Index, index]
                                    .Value = metric.Name;
                    this.dgvSparkplugMap[ColModbusID.Index, index]
                                    .Value = metric.Path.SlaveID.ToString();
                    this.dgvSparkplugMap[ColAddress.Index, index]
                                    .Value = metric.Path.BaseAddressToString;
                    this.dgvSparkplugMap[ColRegisterType.Index, index]
                                    .Value = metric.Path.RegisterType;
                    this.dgvSparkplugMap[ColDataType.Index, index]
                                    .Value = metric.Path.DataType;
                    this.dgvSparkplugMap[ColValue.Index, index]
                                    .Value = metric.Value;
                    if (metric.Error)
                    {
                        // A metric flagged Error shows its value on red. ClearSparkplugMapRow
                        // always resets the value cell's style, so the red lasts only until the
                        // next clear.
                        this.dgvSparkplugMap[ColValue.Index, index].Style.BackColor = Color.Red;
                    }
                    this.dgvSparkplugMap[ColUnit.Index, index]
                                    .Value = metric.Units;

                    // Setup the Modbus value files and do the cell coloring
                    ApplyDefaultRegisterMap(index);

                    index++;
                }
            }
            this.dgvSparkplugMap.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSparkplugMap_CellValueChanged);
        }
        #endregion SparkPlug Map Stuff

        // Import/Export to Native Format
        private Boolean CellIsValid(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == UNIT_COLUMN)
                return (cell.Style.BackColor != Color.Red);    // Unit can be empty string (but not null, which the default should be)
            // Columns other than the unit need a non-null value that differs from DEFAULT_TAG_NAME
            // and a background that is not red.
            return (cell.Value != null) &&
                   (cell.Value.ToString() != DEFAULT_TAG_NAME) &&
                   (cell.Style.BackColor != Color.Red);
        }

        /// <summary>
        /// The combo columns are not checked, so a row is complete from its tag, ID, address and
        /// unit cells alone.
        /// </summary>
        private Boolean RowIsComplete(DataGridViewRow row)
        {
            return CellIsValid(row.Cells[TAG_NAME_COLUMN]) &&
                   CellIsValid(row.Cells[MODBUS_ID_COLUMN]) &&
                   CellIsValid(row.Cells[ADDRESS_COLUMN]) &&
                   CellIsValid(row.Cells[UNIT_COLUMN]);
        }

        /// <summary>
        /// Fills the list with one six-string entry per complete row, in grid order, laid out by
        /// the LIST_ constants; combo cells contribute their objects' text. Returns true when at
        /// least one row was copied, false for an empty map.
        /// </summary>
        public Boolean FillListWithMap(List<List<string>> list)
        {
            Int32 numRows = 0;
            // The caller's list is emptied first, so afterwards it holds only what the grid gives.
            list.Clear();

            foreach (DataGridViewRow row in this.dgvSparkplugMap.Rows)
            {
                if (RowIsComplete(row))
                {
                    list.Add(new List<string>());

                    // Required
                    list[numRows].Add(row.Cells[TAG_NAME_COLUMN].Value.ToString());
                    list[numRows].Add(row.Cells[MODBUS_ID_COLUMN].Value.ToString());
                    list[numRows].Add(row.Cells[ADDRESS_COLUMN].Value.ToString());
                    list[numRows].Add(row.Cells[REGISTER_TYPE_COLUMN].Value.ToString());
                    list[numRows].Add(row.Cells[DATATPYE_COLUMN].Value.ToString());

                    // Optional
                    list[numRows].Add(row.Cells[UNIT_COLUMN].Value?.ToString() ?? DEFAULT_UNIT);

                    numRows++;
                }
            }

            return numRows > 0;
        }

        /// <summary>
        /// Clears the grid with styles, then writes each list entry that passes the checks into the
        /// next row from 0, so rejected entries leave no gaps. Checks: tag at most 32 characters,
        /// ID a byte (0 to 255), address a UInt16, both combo texts parse, and, when a sixth item
        /// exists, unit at most 16 characters. Each entry needs at least five items. Example: three
        /// entries where the second has address 70000 fill rows 0 and 1 from the first and third,
        /// and return true.
        /// </summary>
        public Boolean FillMapWithList(List<List<string>> full_list)
        {
            this.ClearSparkplugMap(true);

            Int32 rowIndex = 0;
            Boolean retVal2;
            foreach (List<String> col_str_list in full_list)
            {
                // registerType and dataType need starting values because the TryParse calls inside
                // the && chain may not run, and both are read later when the row is filled.
                RegisterType registerType = RegisterType.HOLDING;
                DataType dataType = DataType.UINT16;
                Byte slaveID;
                UInt16 address;
                Boolean unitStringPresent = false;
                retVal2 = true;
                // Required
                retVal2 = retVal2 && (col_str_list[LIST_TAG_NAME].Length <= 32) &&
                                     Byte.TryParse(col_str_list[LIST_MODBUS_ID], out slaveID) && 
                                     UInt16.TryParse(col_str_list[LIST_ADDRESS], out address) &&
                                     RegisterType.TryParse(col_str_list[LIST_REGISTER_TYPE], out registerType) &&
                                     DataType.TryParse(col_str_list[LIST_DATATPYE], out dataType); 
                // Optional
                if (retVal2 && (col_str_list.Count > LIST_UNIT))
                {
                    unitStringPresent = true;
                    // A sixth item is the unit; any items after it are ignored.
                    retVal2 = retVal2 && (col_str_list[LIST_UNIT].Length <= 16);
                }

                if (retVal2)
                {
                    DataGridViewRow row = this.dgvSparkplugMap.Rows[rowIndex];
                    row.Cells[ColTagName.Index].Value = col_str_list[LIST_TAG_NAME];
                    row.Cells[ColModbusID.Index].Value = col_str_list[LIST_MODBUS_ID];
                    row.Cells[ColAddress.Index].Value = col_str_list[LIST_ADDRESS];
                    row.Cells[ColRegisterType.Index].Value = registerType;
                    row.Cells[ColDataType.Index].Value = dataType;
                    // Without a unit item, the unit cell keeps the default set by the clear above.
                    if (unitStringPresent)
                        row.Cells[ColUnit.Index].Value = col_str_list[LIST_UNIT];
                   

                    rowIndex++;                    
                }
            }
            // RefreshEdit reloads a cell that is in edit mode from its value, so an open editor
            // shows the imported value rather than what was being typed.
            this.dgvSparkplugMap.RefreshEdit();

            return rowIndex > 0;
        }

        // Comparison Operators
        private Boolean RowMatchesList(DataGridViewRow row, List<String> list)
        {
            // Check all required cells for data integrity and value
            Boolean retVal1 = RowIsComplete(row) &&
                   (list[LIST_TAG_NAME] == row.Cells[ColTagName.Index].Value.ToString()) &&
                   (list[LIST_MODBUS_ID] == row.Cells[ColModbusID.Index].Value.ToString()) &&
                   (list[LIST_ADDRESS] == row.Cells[ColAddress.Index].Value.ToString()) && 
                   (list[LIST_REGISTER_TYPE] == row.Cells[ColRegisterType.Index].Value.ToString()) &&
                   (list[LIST_DATATPYE] == row.Cells[ColDataType.Index].Value.ToString());
            // Check optional cells
            if (retVal1 && (list.Count > LIST_UNIT))
            {
                // The unit is compared only when the list carries one. All comparisons are exact
                // string equality, and combo cells are compared by their objects' text.
                retVal1 = retVal1 && (list[LIST_UNIT] == row.Cells[ColUnit.Index].Value.ToString());
            }
            return retVal1;
        }

        /// <summary>
        /// True only when the list has fewer entries than the grid has rows and each entry equals
        /// the row at the same index; rows past the list are not compared. An empty list gives
        /// true; a list of NUM_SPARKPLUG_MAPS or more entries gives false.
        /// </summary>
        public Boolean ListMatchesMap(List<List<String>> list)
        {
            if (list.Count < dgvSparkplugMap.RowCount)
            {
                for (Int32 i = 0; i < list.Count; i++)
                {
                    if (!RowMatchesList(dgvSparkplugMap.Rows[i], list[i]))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Closing only hides the form. Cancelling keeps the form and its filled grid alive to be
        /// shown again.
        /// </summary>
        private void frmPATRIoT_SparkplugMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        // Top button stile
        private void btnRefreshMetrics_Click(object sender, EventArgs e)
        {
            this.RefreshSparkplugMap();
        }

        /// <summary>
        /// Synchronous write with no busy dialog and no console prompt check. Returns
        /// WriteLoadFile's status, or CommandStatus.EMPTY when BuildWriteCommand yields nothing; in
        /// that case the device map is left untouched, whereas the Write button's path erases it.
        /// </summary>
        public CommandStatus WriteMap()
        {
            String load = this.BuildWriteCommand();
            if (!String.IsNullOrEmpty(load))
            {
                return this.WriteLoadFile(load);
            }
            else
            {
                return CommandStatus.EMPTY;
            }
        }

        /// <summary>
        /// Same pattern as RefreshSparkplugMap but with report set, so the device is asked for a
        /// report and the parent's reported-metrics view is refilled after the grid.
        /// </summary>
        private void btnUpdateMetrics_Click(object sender, EventArgs e)
        {
            this.parent.reconnectTcpOnPause();
            this.NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            this.ApplyRefreshSparkplugMap(true, false);
            this.NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Commits each edit as soon as the cell turns dirty, so a combo choice raises
        /// CellValueChanged at once instead of when the cell is left. A null current value is not
        /// committed.
        /// </summary>
        private void dgvSparkplugMap_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgvSparkplugMap.IsCurrentCellDirty)
            {
                if (this.dgvSparkplugMap.CurrentCell.Value != null)
                {
                    this.dgvSparkplugMap.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// Writes only after CheckForErrors passes. The user's answer to the report question picks
        /// ApplyRefreshSparkplugMap(true, true) or (false, true). Either way the task starts before
        /// NewBusyWait is shown modally, and the map is written or erased and then refreshed.
        /// </summary>
        private void btnWriteSparkplugMap_Click(object sender,
                                                EventArgs e)
        {
            if (this.CheckForErrors())
            {
                frmDialog diag = new frmDialog("A report is recommended after writing new metrics. Would you like to report?\n",
                               "Report?",
                               MessageBoxButtons.YesNo,
                               MessageBoxIcon.Question);

                // Display Busy Wait Screen
                this.NewBusyWait = new frmNewBusyWait(this.parent.patriot);
                // Invoke called from the UI thread runs the call directly, setting the busy
                // dialog's message before it is shown.
                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Report?");
                if (diag.ShowDialog() == DialogResult.Yes)
                {
                    this.parent.reconnectTcpOnPause();
                    this.ApplyRefreshSparkplugMap(true, true);
                }
                else
                {
                    this.parent.reconnectTcpOnPause();
                    this.ApplyRefreshSparkplugMap(false, true);
                }

                this.NewBusyWait.ShowDialog(this);
            }
        }
        #region duplicates calls from handletagcolumn
        /// <summary>
        /// Scans the whole tag column again after any tag edit. Each set tag is compared exactly
        /// with all earlier tags; on a match both cells turn red, otherwise HandleTagColumn
        /// recomputes the cell's colour, which also clears a red left by a duplicate that has since
        /// changed. Example: rows 0 and 3 both holding "A" turn red when row 3 is reached. The cost
        /// grows with the square of the number of set tags.
        /// </summary>
        private void HandleDuplicateTagNames()
        {
            // Maps each scanned row's index to its tag text.
            Dictionary<Int32, String> previousData = new Dictionary<Int32, String>();
            for (Int32 i = 0; i < this.dgvSparkplugMap.RowCount; ++i)
            {
                if (this.ValueIsNotEmpty(this.dgvSparkplugMap[ColTagName.Index, i]))
                {
                    Boolean skip = false;
                    foreach (Int32 j in previousData.Keys)
                    {
                        // Exact, case-sensitive comparison against every earlier tag, so three
                        // equal tags all end up red.
                        if (previousData[j] == this.dgvSparkplugMap[ColTagName.Index, i].Value.ToString())
                        {
                            this.dgvSparkplugMap[ColTagName.Index, i].Style.BackColor = Color.Red;
                            this.dgvSparkplugMap[ColTagName.Index, j].Style.BackColor = Color.Red;
                            skip = true;
                        }
                    }

                    if (!skip)
                    {
                        // Only rows with no earlier match get their colour recomputed. The first
                        // row of a pair was coloured when it was scanned and is turned red when
                        // its match is reached.
                        HandleTagColumn(i, this.GetMetric(i));
                    }

                    previousData[i] = this.dgvSparkplugMap[ColTagName.Index, i].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Colours one tag cell. Red means longer than 32 characters. Yellow means it differs from
        /// the device metric at the same row index, is unset while a metric exists, or is set where
        /// no metric exists. Otherwise the style is dropped. Example: metric "Pump1" with cell
        /// "Pump2" gives yellow; with "Pump1" it gives no colour.
        /// </summary>
        private void HandleTagColumn(Int32 row, SparkPlugPATRIoT.Metric metric)
        {
            if ((this.dgvSparkplugMap[ColTagName.Index, row].Value != null) &&
                (this.dgvSparkplugMap[ColTagName.Index, row].Value.ToString().Length > 32))
            {
                this.dgvSparkplugMap[ColTagName.Index, row].Style.BackColor = Color.Red;
            }
            else if (((metric != null) &&
                        ((this.dgvSparkplugMap[ColTagName.Index, row].Value == null) ||
                        (this.dgvSparkplugMap[ColTagName.Index, row].Value.ToString() == DEFAULT_TAG_NAME) ||
                        (this.dgvSparkplugMap[ColTagName.Index, row].Value.ToString() != metric.Name))) ||
                     ((metric == null) &&
                        ValueIsNotEmpty(this.dgvSparkplugMap[ColTagName.Index, row])))
            {
                this.dgvSparkplugMap[ColTagName.Index, row].Style.BackColor = Color.Yellow;
            }
            else
            {
                this.dgvSparkplugMap[ColTagName.Index, row].Style = null;
            }
        }

        /// <summary>
        /// Pairs a grid row with the device metric at the same index in SparkPlug.Metrics, or
        /// returns null past its end. Every yellow comparison uses this.
        /// </summary>
        private SparkPlugPATRIoT.Metric GetMetric(Int32 row)
        {
            if (row < this.parent.patriot.SparkPlug.Metrics.Count)
            {
                return this.parent.patriot.SparkPlug.Metrics[row];
            }

            return null;
        }

        /// <summary>
        /// Locks or unlocks a row's register type and datatype from the device's default tag list.
        /// The ID must parse as a byte of at least 1 and the address as a UInt16. The device type
        /// comes from the radio node with that ID or, failing that, from the gateway when the ID
        /// matches its ModbusID; if neither matches, nothing changes. A default tag for the address
        /// sets and locks the combos; none found unlocks them and recolours the register type.
        /// </summary>
        private void ApplyDefaultRegisterMap(Int32 row)
        {
            DataGridViewRow gridRow = this.dgvSparkplugMap.Rows[row];
            if (gridRow.Cells[ColModbusID.Index].Value != null &&
                gridRow.Cells[ColAddress.Index].Value != null &&
                Byte.TryParse(gridRow.Cells[ColModbusID.Index].Value.ToString(), out Byte modbusID) && modbusID >= 1 &&
                UInt16.TryParse(gridRow.Cells[ColAddress.Index].Value.ToString(), out UInt16 address))
            {
                // -1 marks that no device was found. radNodeName serves only as a found flag for
                // the gateway check.
                Int32 deviceType = -1;
                String radNodeName = null;   // for detecting success
                // Search for the RadioNode
                if (this.parent.patriot.RadioNodes.GetRadioNode(modbusID, out RadioNode radNode))
                {
                    deviceType = radNode.DeviceType;
                    radNodeName = radNode.NodeName;
                }

                // Search for the GW
                if (radNodeName == null &&
                    modbusID == this.parent.patriot.ModbusID)
                {
                    // Used only when no radio node matched, so a radio node carrying the gateway's
                    // ID takes precedence.
                    deviceType = 248;
                    radNodeName = this.parent.patriot.Name;
                }

                // Search Default Tags to set color and read-only
                if (deviceType != -1)
                {
                    DefaultTag defaultTag = DefaultTags.GetDefaultTag(deviceType, address);
                    // For device type 43 the lookup is repeated with the register count of the
                    // first entry in the parent's RadioNodeList carrying this ID. Without such an
                    // entry, the first result stays.
                    if (deviceType == 43)
                    {
                        foreach (RadioNodeInfo testNode in this.parent.RadioNodeList)
                        {
                            if (testNode.ModbusID == modbusID)
                            {
                                defaultTag = DefaultTags.GetDefaultTag(deviceType, testNode.RegisterCount, address);
                                break;
                            }
                        }
                    }

                    if (defaultTag != null)
                    {
                        // A coil default sets COIL with DataType.NULL; any other default shows as
                        // HOLDING with the tag's datatype. Both cells become read-only, so Delete,
                        // paste and the drop-down leave them alone.
                        if (defaultTag.RegisterType.IsCoil)
                        {
                            gridRow.Cells[ColRegisterType.Index].Value = RegisterType.COIL;
                            gridRow.Cells[ColDataType.Index].Value = DataType.NULL;
                        }
                        else
                        {
                            gridRow.Cells[ColRegisterType.Index].Value = RegisterType.HOLDING;
                            gridRow.Cells[ColDataType.Index].Value = defaultTag.DataType;
                        }
                        gridRow.Cells[ColRegisterType.Index].ReadOnly = true;
                        gridRow.Cells[ColDataType.Index].ReadOnly = true;
                    }
                    else
                    {
                        gridRow.Cells[ColRegisterType.Index].ReadOnly = false;
                        gridRow.Cells[ColDataType.Index].ReadOnly = false;
                        // Calling the handler directly recolours the register type cell even while
                        // FillSparkplugMap or ReadSparkplugFile has it detached from the event. It
                        // also applies the coil/holding datatype rule for the row again.
                        dgvSparkplugMap_CellValueChanged(this, new DataGridViewCellEventArgs(ColRegisterType.Index, row));     // this will reset the color
                    }
                }
            }
            else
            {
                // Without a usable ID and address, any earlier lock is released so the user can
                // edit the combos.
                if (gridRow.Cells[ColRegisterType.Index].ReadOnly ||
                    gridRow.Cells[ColDataType.Index].ReadOnly)
                {
                    gridRow.Cells[ColRegisterType.Index].ReadOnly = false;
                    gridRow.Cells[ColDataType.Index].ReadOnly = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Validates and colours the changed cell against the metric at the same row index. Red
        /// marks a value that cannot be used, yellow a value that differs from the device, and no
        /// style a match. ID and address changes rerun ApplyDefaultRegisterMap. Register type and
        /// datatype changes keep coils paired with NULL, and those assignments raise this handler
        /// again for the other combo.
        /// </summary>
        private void dgvSparkplugMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Events for header cells carry index -1 and are ignored.
            if (e.ColumnIndex >= 0 &&
                e.RowIndex >= 0)
            {
                SparkPlugPATRIoT.Metric metric = GetMetric(e.RowIndex);
                switch (e.ColumnIndex)
                {
                    // Tag Name
                    case TAG_NAME_COLUMN:
                        HandleTagColumn(e.RowIndex, metric);
                        HandleDuplicateTagNames();
                        break;
                    case MODBUS_ID_COLUMN:
                        // ID: red when set but not a byte of at least 1. Yellow when a metric
                        // exists and the cell is unset or holds another slave ID, or when no
                        // metric exists and the cell holds a byte. Otherwise cleared. Example with
                        // metric SlaveID 5: "0" is red, "7" yellow, "5" uncoloured.
                        if (ValueIsNotEmpty(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex]) &&
                            (!Byte.TryParse(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out Byte slawveID) ||
                             (slawveID < 1)))
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        }
                        else if ((metric != null) &&
                                 ((this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value == null ||
                                  this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString() == DEFAULT_MODBUS_ID) ||
                                  (Byte.TryParse(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out Byte value) &&
                                  value != metric.Path.SlaveID)) ||
                                 ((metric == null) &&
                                 (this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value != null &&
                                  this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString() != DEFAULT_MODBUS_ID) &&
                                  (Byte.TryParse(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out _))))
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        ApplyDefaultRegisterMap(e.RowIndex);
                        break;
                    case ADDRESS_COLUMN:
                        // Address: the same scheme with UInt16, so "70000" or "abc" is red, and
                        // with metric BaseAddress 100 a cell of "101" is yellow.
                        if (ValueIsNotEmpty(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex]) &&
                            !UInt16.TryParse(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out UInt16 keyValue))
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        }
                        else if ((metric != null) &&
                                 ((this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value == null ||
                                  this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString() == DEFAULT_ADDRESS) ||
                                 (UInt16.TryParse(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out keyValue) &&
                                  keyValue != metric.Path.BaseAddress)) ||
                                 ((metric == null) &&
                                 (this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value != null &&
                                  this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString() != DEFAULT_ADDRESS) &&
                                  (UInt16.TryParse(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out _))))
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        ApplyDefaultRegisterMap(e.RowIndex);
                        break;
                    case REGISTER_TYPE_COLUMN:
                        // Combo values are compared by their text, against the metric's register
                        // type or, with no metric, against the default.
                        if ((metric != null &&
                             metric.Path.RegisterType.ToString() != this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString()) ||
                            (metric == null &&
                             this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString() != DEFAULT_REGISTER_TYPE.ToString()))
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        if (RegisterType.TryParse(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out RegisterType regType))
                        {
                            // A coil has no datatype: the datatype becomes NULL and is locked.
                            // Going back to holding from NULL restores UINT16 and unlocks it.
                            // Holding with any other datatype keeps that datatype and its lock
                            // state.
                            if (regType.IsCoil)
                            {
                                this.dgvSparkplugMap[ColDataType.Index, e.RowIndex].Value = DataType.NULL;
                                this.dgvSparkplugMap[ColDataType.Index, e.RowIndex].ReadOnly = true;
                            }
                            else if (regType.IsHolding &&
                                     this.dgvSparkplugMap[ColDataType.Index, e.RowIndex].Value == DataType.NULL)
                            {
                                this.dgvSparkplugMap[ColDataType.Index, e.RowIndex].Value = DataType.UINT16;
                                this.dgvSparkplugMap[ColDataType.Index, e.RowIndex].ReadOnly = false;
                            }
                        }
                        break;
                    case DATATPYE_COLUMN:
                        if ((metric != null &&
                             metric.Path.DataType.ToString() != this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString()) ||
                            (metric == null &&
                             this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString() != DEFAULT_DATATYPE.ToString()))
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        // Choosing NULL while the register type is holding switches the register
                        // type to COIL. While the handler is attached, that assignment reenters
                        // its register-type case, which locks the datatype.
                        if (DataType.TryParse(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out DataType dat) &&
                            dat == DataType.NULL &&
                            RegisterType.TryParse(this.dgvSparkplugMap[ColRegisterType.Index, e.RowIndex].Value.ToString(), out RegisterType reg) &&
                            reg.IsHolding)
                        {
                            this.dgvSparkplugMap[ColRegisterType.Index, e.RowIndex].Value = RegisterType.COIL;
                        }
                        break;
                    case UNIT_COLUMN:
                        // Unit: red when longer than 16 characters. Yellow when the metric has
                        // units and the cell is unset or differs, or when there is no metric and
                        // the cell is set. Otherwise cleared.
                        if (ValueIsNotEmpty(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex]) &&
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString().Length > 16)
                        {

                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        }
                        else if ((metric != null &&
                             metric.Units != null &&
                             (this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value == null ||
                              this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString() == DEFAULT_UNIT ||
                              this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString() != metric.Units)) ||
                             (metric == null &&
                             ValueIsNotEmpty(this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex])))
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // Import/Export to CSV
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            // Export is refused while CheckForErrors finds duplicates. ExportCSVFile closes
            // NewBusyWait itself when it finishes, which ends the modal ShowDialog below.
            if (this.CheckForErrors())
            {
                NewBusyWait = new frmNewBusyWait(this.parent.patriot);
                this.ExportCSVFile();
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Decides by the tag-name cell of the given row: true unless its background is red,
        /// whichever column is passed. A red tag therefore disqualifies every field of that row in
        /// BuildWriteCommand and WriteSparkplugFile.
        /// </summary>
        private Boolean CellIsValidBasedOnBackColor(Int32 columnIndex,
                                                    Int32 rowIndex)
        {
            Color backColor = this.dgvSparkplugMap[columnIndex, rowIndex].Style.BackColor;
            if ((this.dgvSparkplugMap[ColTagName.Index, rowIndex].Style.BackColor != Color.Red))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on a task so the busy dialog stays responsive. The save dialog, the writer (which
        /// reads the grid) and every dialog run on the UI thread through Invoke. FileMode.Create
        /// replaces an existing file. A false return from WriteSparkplugFile becomes an IOException
        /// so it shares the catch path: error dialog, busy dialog closed, result false. Cancelling
        /// the save dialog closes the busy dialog and returns true.
        /// </summary>
        private Task<Boolean> ExportCSVFile()
        {
            return Task.Factory.StartNew(() =>
            {
                this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));
                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Getting Path");

                // The dialog opens with no file name in frmMain.SparkplugMaps and lists only .csv
                // files.
                saveSparkplugFileDialog.FileName = "";
                saveSparkplugFileDialog.InitialDirectory = frmMain.SparkplugMaps;
                saveSparkplugFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";
                if ((DialogResult)this.Invoke(new DialogResultOwnerDelegate(this.saveSparkplugFileDialog.ShowDialog), this) == DialogResult.OK)
                {
                    try
                    {
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Saving File");
                        this.saveCSVFileRoot = this.saveSparkplugFileDialog.FileName;
                        CSVFile = new FileStream(this.saveCSVFileRoot, FileMode.Create, FileAccess.Write);
                        saveCSVFile = new StreamWriter(CSVFile);
                        bool written = (bool)this.Invoke(new WriteCSVDelegate(this.WriteSparkplugFile), saveCSVFile);
                        saveCSVFile.Close();
                        CSVFile.Close();
                        if (!written) throw new IOException("The file could not be written.");

                    }
                    catch
                    {
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Error");
                        frmDialog diag = new frmDialog("An error occurred saving the file.",
                                                       "Failed Saving File",
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Question,
                                                       MessageBoxDefaultButton.Button2);
                        this.Invoke(new DialogResultOwnerDelegate(diag.ShowDialog), this);

                        this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                        return false;
                    }
                }
                this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                return true;
            });
        }

        /// <summary>
        /// Writes a header of six names, then one line for each of the NUM_SPARKPLUG_MAPS rows,
        /// unset rows included: tag, ID, address, register type, datatype and unit, with a trailing
        /// comma. Fields whose cell is unset, or whose row has a red tag, are written as their
        /// defaults; the combo fields are always the cell objects' text. The writer is flushed but
        /// not closed, and any exception gives false.
        /// </summary>
        public Boolean WriteSparkplugFile(StreamWriter SparkplugFile)
        {

            try
            {
                SparkplugFile.WriteLine("Tag Name," +
                                       "Modbus ID," +
                                       "Address," +
                                       "Register Type," +
                                       "Datatype,Units");
                for (Int32 i = 0; i < NUM_SPARKPLUG_MAPS; i++)
                {
                    String tag_name = DEFAULT_TAG_NAME;
                    String modbus_id = DEFAULT_MODBUS_ID;
                    String address = DEFAULT_ADDRESS;
                    String register_type = this.dgvSparkplugMap[ColRegisterType.Index, i].Value.ToString();
                    String datatype = this.dgvSparkplugMap[ColDataType.Index, i].Value.ToString();
                    String unit = DEFAULT_UNIT;

                    if (this.ValueIsNotEmpty(this.dgvSparkplugMap[ColTagName.Index, i]) &&
                        this.CellIsValidBasedOnBackColor(ColTagName.Index, i))
                    {
                        tag_name = this.dgvSparkplugMap[ColTagName.Index, i].Value.ToString();
                    }
                    if (this.ValueIsNotEmpty(this.dgvSparkplugMap[ColModbusID.Index, i]) &&
                        this.CellIsValidBasedOnBackColor(ColModbusID.Index, i))
                    {
                        modbus_id = this.dgvSparkplugMap[ColModbusID.Index, i].Value.ToString();
                    }
                    if (this.ValueIsNotEmpty(this.dgvSparkplugMap[ColAddress.Index, i]) &&
                        this.CellIsValidBasedOnBackColor(ColAddress.Index, i))
                    {
                        address = this.dgvSparkplugMap[ColAddress.Index, i].Value.ToString();
                    }
                    if (this.ValueIsNotEmpty(this.dgvSparkplugMap[ColUnit.Index, i]) &&
                        this.CellIsValidBasedOnBackColor(ColUnit.Index, i))
                    {
                        unit = this.dgvSparkplugMap[ColUnit.Index, i].Value.ToString();
                    }

                    // Example: tag "Pump1", ID 3, address 100 and unit psi give Pump1,3,100, then
                    // the two combo texts, then psi and a final comma. ReadSparkplugFile reads
                    // only the first six fields, so the empty seventh is ignored.
                    String line = String.Format("{0},{1},{2},{3},{4},{5},",
                        tag_name,
                        modbus_id,
                        address,
                        register_type,
                        datatype,
                        unit);

                    SparkplugFile.WriteLine(line);
                }
                SparkplugFile.Flush();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike export, import does not run CheckForErrors first. The task closes NewBusyWait
        /// when it is done.
        /// </summary>
        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            this.ImportCSVFileTask();
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Picks a file, asks for confirmation, clears the grid with styles, then reads the file on
        /// the UI thread through Invoke. Declining the confirmation closes the busy dialog and
        /// returns false. Cancelling the file dialog returns true without changes.
        /// </summary>
        private Task<Boolean> ImportCSVFileTask()
        {
            return Task.Factory.StartNew(() =>
            {
                this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));
                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Getting File");

                openSparkplugFileDialog.FileName = "";
                openSparkplugFileDialog.InitialDirectory = frmMain.SparkplugMaps;
                openSparkplugFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";
                if ((DialogResult)this.Invoke(new DialogResultOwnerDelegate(this.openSparkplugFileDialog.ShowDialog), this) == DialogResult.OK)
                {
                    // confirm
                    this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Confirm Clearing Table?");

                    frmDialog warningDiag = new frmDialog("This will clear the current data. Do you want to proceed?",
                                                          "Confirm Clearing Table",
                                                          MessageBoxButtons.YesNo,
                                                          MessageBoxIcon.Question,
                                                          MessageBoxDefaultButton.Button2);

                    if ((DialogResult)this.Invoke(new DialogResultOwnerDelegate(warningDiag.ShowDialog), this) != DialogResult.Yes)
                    {
                        this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                        return false;
                    }
                    this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Clearing Table");
                    // The table is cleared before the file is opened, so a file that cannot be
                    // read still leaves a cleared grid until the catch below refills it.
                    this.Invoke(new VoidBoolDelegate(this.ClearSparkplugMap), true);

                    try
                    {
                        this.openCSVFileRoot = this.openSparkplugFileDialog.FileName;
                        CSVFile = new FileStream(this.openCSVFileRoot, FileMode.Open, FileAccess.Read);
                        openCSVFile = new StreamReader(CSVFile);
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Reading Sparkplug File");
                        // Exceptions raised inside ReadSparkplugFile come back through Invoke into
                        // this try.
                        this.Invoke(new ReadCSVDelegate(this.ReadSparkplugFile), openCSVFile);
                        openCSVFile.Close();
                        CSVFile.Close();

                    }
                    catch
                    {
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Error");

                        warningDiag = new frmDialog("An error occurred reading the file.",
                                                          "Failed Reading File",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Error,
                                                          MessageBoxDefaultButton.Button1);
                        this.Invoke(new DialogResultOwnerDelegate(warningDiag.ShowDialog), this);

                        // After an error, FillSparkplugMap writes the last device metrics over the
                        // first rows, so the grid shows the device's map again instead of a partly
                        // read file.
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Filling Page");
                        this.Invoke(new VoidDelegate(this.FillSparkplugMap));

                        this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                        return false;
                    }
                }
                this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                return true;
            });
        }

        /// <summary>
        /// Reads the format written by WriteSparkplugFile into consecutive rows from 0.
        /// CellValueChanged is detached during the copy, and ApplyDefaultRegisterMap runs for each
        /// row. The first line is discarded as the header. Each line is split on commas and its
        /// fields trimmed; a line with fewer than six fields throws IndexOutOfRangeException, as
        /// does a file with more data lines than the grid has rows.
        /// </summary>
        private void ReadSparkplugFile(StreamReader SparkplugFile)
        {
            this.dgvSparkplugMap.CellValueChanged -= new DataGridViewCellEventHandler(this.dgvSparkplugMap_CellValueChanged);
            // Read and Ignore Header Columns Data
            SparkplugFile.ReadLine();
            // Read and Process First Line of Data
            String line = SparkplugFile.ReadLine();
            Int32 i = 0;
            while (line != null)
            {
                String[] columns = line.Split(',');
                this.dgvSparkplugMap[ColTagName.Index, i].Value = columns[0].Trim();
                this.dgvSparkplugMap[ColModbusID.Index, i].Value = columns[1].Trim(); ;
                this.dgvSparkplugMap[ColAddress.Index, i].Value = columns[2].Trim(); ;
                // Register type and datatype are set only when they parse; otherwise the row keeps
                // the defaults from the clear done before reading.
                if (RegisterType.TryParse(columns[3].Trim(), out RegisterType regType))
                {
                    this.dgvSparkplugMap[ColRegisterType.Index, i].Value = regType;
                }
                if (DataType.TryParse(columns[4].Trim(), out DataType dataType))
                {
                    this.dgvSparkplugMap[ColDataType.Index, i].Value = dataType;
                }
                this.dgvSparkplugMap[ColUnit.Index, i].Value = columns[5].Trim();

                // Setup the Modbus value files and do the cell coloring
                ApplyDefaultRegisterMap(i);

                line = SparkplugFile.ReadLine();
                i++;
            }
            this.dgvSparkplugMap.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSparkplugMap_CellValueChanged);
        }

        // Clearing Operations
        private void btnClearMap_Click(object sender, EventArgs e)
        {
            // Passing false resets values but keeps the highlight styles on the editable cells;
            // the value cell's style is reset either way.
            this.ClearSparkplugMap(false);
        }

        // Keyboard Stuff

        // The DGV is the keydown receiver for now, so always do this stuff
        private void frmPATRIoT_SparkplugMap_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+D opens the parent's terminal.
            if (e.Control && e.KeyCode == Keys.D)
            {
                this.parent.ShowTerminal();
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Delete and Backspace reset each selected editable cell: combo cells to the
                // default register type or datatype, every other column to DEFAULT_TAG_NAME.
                // Locked combo cells are skipped.
                if (this.dgvSparkplugMap.SelectedCells.Count > 0)
                {
                    foreach (DataGridViewCell cell in this.dgvSparkplugMap.SelectedCells)
                    {
                        if (!cell.ReadOnly)
                        {
                            if (ColDataType.Index == cell.ColumnIndex)
                            {
                                cell.Value = DEFAULT_DATATYPE;
                            }
                            else if (ColRegisterType.Index == cell.ColumnIndex)
                            {
                                cell.Value = DEFAULT_REGISTER_TYPE;
                            }
                            else
                            {
                                cell.Value = DEFAULT_TAG_NAME;
                            }
                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                // Copies the selection in the grid's clipboard format; ClipboardCopyMode leaves
                // out the header text.
                if (this.dgvSparkplugMap.SelectedCells.Count > 0 &&
                    this.dgvSparkplugMap.GetClipboardContent() != null)
                {
                    Clipboard.SetDataObject(this.dgvSparkplugMap.GetClipboardContent());
                }
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                // Cut copies first, then resets the whole row of each selected cell, with its
                // styles, not just the selected cells. A row with several selected cells is
                // cleared once for each of them.
                if (this.dgvSparkplugMap.SelectedCells.Count > 0)
                {
                    Clipboard.SetDataObject(this.dgvSparkplugMap.GetClipboardContent());
                    foreach (DataGridViewCell cell in this.dgvSparkplugMap.SelectedCells)
                    {
                        cell.Value = "";
                        ClearSparkplugMapRow(cell.RowIndex);
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // Paste expects spreadsheet text: lines split on CR or LF with blank lines
                // dropped, fields split on tabs. Filling starts at SelectedCells[0], which needs
                // at least one selected cell, and moves right and down. Fields past the unit
                // column, read-only cells and lines past the last row are skipped; combo fields
                // are kept only when they parse. Example: two lines "A<tab>3" and "B<tab>4" pasted
                // at row 10, column 0 set tags A and B with IDs 3 and 4 on rows 10 and 11.
                String clipboardData = (String)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
                int rowIndex = this.dgvSparkplugMap.SelectedCells[0].RowIndex;
                int colIndex = this.dgvSparkplugMap.SelectedCells[0].ColumnIndex;
                if (clipboardData != null)
                {
                    Char[] lineDelimiters = new Char[] { '\r', '\n' };
                    Char[] colDelimiters = new Char[] { '\t' };
                    String[] lines = clipboardData.Split(lineDelimiters, StringSplitOptions.RemoveEmptyEntries);
                    Int32 lineIndex = rowIndex;
                    for (Int32 i = 0; i < lines.Length; i++)
                    {
                        if (lineIndex < this.dgvSparkplugMap.Rows.Count)
                        {
                            String[] colValues = lines[i].Split(colDelimiters);

                            for (Int32 j = 0; j < colValues.Length; j++)
                            {
                                // The target column is the starting column plus the field's
                                // position in the line.
                                Int32 colIe = colIndex + j;
                                if ((TAG_NAME_COLUMN <= colIe) &&
                                    (UNIT_COLUMN >= colIe) &&
                                    !this.dgvSparkplugMap[colIe, lineIndex].ReadOnly)
                                {
                                    if (colIe == REGISTER_TYPE_COLUMN)
                                    {
                                        if (RegisterType.TryParse(colValues[j], out RegisterType registerType))
                                        {
                                            this.dgvSparkplugMap[colIe, lineIndex].Value = registerType;
                                        }
                                    }
                                    else if (colIe == DATATPYE_COLUMN)
                                    {
                                        if (DataType.TryParse(colValues[j], out DataType dataType))
                                        {
                                            this.dgvSparkplugMap[colIe, lineIndex].Value = dataType;
                                        }
                                    }
                                    else
                                    {
                                        this.dgvSparkplugMap[colIe, lineIndex].Value = colValues[j];
                                    }
                                }
                            }
                            lineIndex++;
                        }
                    }
                }
            }
        }

        // Address Picker

        private void SetTagName(Int32 row, Int32 devType, Byte modbus, UInt16 address)
        {
            // Builds a tag name for the address picker. The prefix is "GW" when the ID is the
            // gateway's, otherwise the radio node's name; the default tag for devType and address
            // supplies the name and the unit. Without a known node the prefix is "ID" plus the
            // number, e.g. ID 7 with default name Temp gives ID7/Temp. Without a default tag, the
            // row's tag and unit are left unchanged.
            String radNodeName = null;
            // Search for the RadioNode
            if (modbus == this.parent.patriot.ModbusID)
            {
                radNodeName = "GW";
            }
            else
            {
                if (this.parent.patriot.RadioNodes.GetRadioNode(modbus, out RadioNode radNode))
                {
                    radNodeName = radNode.NodeName;
                }
            }

            // Search for the default            
            DefaultTag defaultTag = DefaultTags.GetDefaultTag(devType, address);
            if (defaultTag != null)
            {
                if (!String.IsNullOrEmpty(radNodeName))
                {
                    this.dgvSparkplugMap[ColTagName.Index, row].Value = radNodeName + "/" + defaultTag.Name;
                }
                else
                {
                    this.dgvSparkplugMap[ColTagName.Index, row].Value = "ID" + modbus.ToString() + "/" + defaultTag.Name;
                }
                this.dgvSparkplugMap[ColUnit.Index, row].Value = defaultTag.Unit;
            }
        }

        /// <summary>
        /// Fills free rows from the picker's choice: one row per address per Modbus ID, with
        /// addresses in the outer loop, so 2 addresses and 3 IDs fill 6 rows grouped by address.
        /// rowOffset carries over between iterations and the search resumes where it stopped; a
        /// newly filled row is no longer empty, so the next search moves past it. When no free row
        /// remains, a dialog says so and the method returns, keeping the rows already filled.
        /// </summary>
        private void btnAddressPicker_Click(object sender, EventArgs e)
        {
            this.AddressDialog = new frmPATRIoT_AddressDialog(this.parent.patriot);
            if (this.AddressDialog.ShowDialog() == DialogResult.OK)
            {
                frmPATRIoT_AddressDialog.AddressHelperData map = this.AddressDialog.ReturnData;
                Int32 rowOffset = 0;
                foreach (frmPATRIoT_AddressDialog.AddressData data in map.AddressData)
                {
                    foreach (Byte modbusID in map.ModbusIDs)
                    {
                        for (; rowOffset < this.dgvSparkplugMap.RowCount; rowOffset++)
                        {
                            if (this.RowIsEmpty(rowOffset))
                            {
                                break;
                            }
                        }

                        if (rowOffset >= this.dgvSparkplugMap.RowCount)
                        {
                            // No more tables
                            frmDialog table_full_diag = new frmDialog("Table is full, more rows cannot be inserted.",
                                                                      "Full Table",
                                                                      MessageBoxButtons.OK,
                                                                      MessageBoxIcon.Information);
                            table_full_diag.ShowDialog();
                            return;
                        }

                        // Generic Modbus RTU and TCP server devices get "ID" plus the number and
                        // the address description as tag. Addresses 5000 to 6999 take the
                        // description alone. Other device types get their name from SetTagName.
                        if ((DeviceType.DEVICE_MODBUS_RTU_SERVER.Type == map.DeviceType.Type) ||
                            (DeviceType.DEVICE_MODBUS_TCP_SERVER.Type == map.DeviceType.Type))
                        {
                            this.dgvSparkplugMap[ColTagName.Index, rowOffset].Value = "ID" + modbusID.ToString() + "/" + data.Description;
                        }
                        else if (data.Address >= 5000 && data.Address <= 6999)
                        {
                            // Custom Tag Name (5x)
                            this.dgvSparkplugMap[ColTagName.Index, rowOffset].Value = data.Description;
                        }
                        else
                        {
                            SetTagName(rowOffset, (Int32)map.DeviceType.Type, modbusID, data.Address);
                        }
                        // ID and address are stored as Byte and UInt16 objects rather than
                        // strings; the checks that read them call ToString first.
                        this.dgvSparkplugMap[ColModbusID.Index, rowOffset].Value = modbusID;
                        this.dgvSparkplugMap[ColAddress.Index, rowOffset].Value = data.Address;
                        // A NULL datatype or a coil register maps to COIL without setting the
                        // datatype. Register types not handled below fall back to the default
                        // register type with UINT16.
                        if (data.DataType == DataType.NULL ||
                            data.RegType == RegisterType.COIL)
                        {
                            this.dgvSparkplugMap[ColRegisterType.Index, rowOffset].Value = RegisterType.COIL;
                        }
                        else if (data.RegType == RegisterType.DISCRETE)
                        {
                            this.dgvSparkplugMap[ColRegisterType.Index, rowOffset].Value = RegisterType.DISCRETE;
                            this.dgvSparkplugMap[ColDataType.Index, rowOffset].Value = data.DataType;
                        }
                        else if (data.RegType == RegisterType.HOLDING)
                        {
                            this.dgvSparkplugMap[ColRegisterType.Index, rowOffset].Value = RegisterType.HOLDING;
                            this.dgvSparkplugMap[ColDataType.Index, rowOffset].Value = data.DataType;
                        }
                        else if (data.RegType == RegisterType.INPUT)
                        {
                            this.dgvSparkplugMap[ColRegisterType.Index, rowOffset].Value = RegisterType.INPUT;
                            this.dgvSparkplugMap[ColDataType.Index, rowOffset].Value = data.DataType;
                        }
                        else
                        {
                            // Assume holding for now
                            this.dgvSparkplugMap[ColRegisterType.Index, rowOffset].Value = DEFAULT_REGISTER_TYPE;
                            this.dgvSparkplugMap[ColDataType.Index, rowOffset].Value = DataType.UINT16;
                        }
                        // Both combos are locked on every picked row, so they change only after
                        // the row is cleared or ApplyDefaultRegisterMap unlocks them.
                        this.dgvSparkplugMap[ColDataType.Index, rowOffset].ReadOnly = true;
                        this.dgvSparkplugMap[ColRegisterType.Index, rowOffset].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the grid's data error with column, row, exception text and the cell's current
        /// value.
        /// </summary>
        private void dgvSparkplugMap_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            frmDialog diag = new frmDialog("An Error has Occurred\n" +
                                           "Column " + e.ColumnIndex.ToString() + " Row " + e.RowIndex.ToString() + "\n" +
                                           "Reason: " + e.Exception.ToString() + "\n" +
                                           "Value: " + this.dgvSparkplugMap[e.ColumnIndex, e.RowIndex].Value.ToString(),
                                           "Error",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
            diag.ShowDialog();
        }
    }
}
