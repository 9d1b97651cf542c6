/*
 * Edits the gateway's Modbus RTU client polling list in a fixed grid of 2000 rows. Each row holds
 * a tag name, Modbus ID, zero-based address, register type and data type, plus a read-only Value
 * column filled from the device's map entries. CellValueChanged checks each edit: it colours a
 * cell red when it cannot be parsed and yellow when it differs from the device map entry at the
 * same row index, and it locks the type cells when a default tag is known for the node. Writing
 * turns the valid rows into CSV-like text, uploads it through the console and reloads the device
 * map, and refreshing reads the map back into the grid. Device work and CSV import and export run
 * on Task.Factory.StartNew workers that marshal grid and dialog calls through Invoke while a busy
 * form is shown modally. For that reason each entry point creates NewBusyWait before starting its
 * task and calls ShowDialog after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using SFCore;

namespace SyreMex
{
    /// <summary>
    /// A tool window that stays alive for the life of its parent. Closing only hides it, so the
    /// 2000 rows and their highlighting survive between openings.
    /// </summary>
    public class frmPATRIoT_ModbusClientMap : Form
    {
        /// <summary>
        /// Every new or cleared row starts with these values in the two combo columns. RowIsEmpty
        /// treats a row as empty only while both combos still hold them, and Delete or Backspace
        /// puts them back.
        /// </summary>
        public static readonly SFCore.RegisterType DEFAULT_REGISTER_TYPE = SFCore.RegisterType.HOLDING;
        public static readonly SFCore.DataType DEFAULT_DATATYPE = SFCore.DataType.UINT16;

        //Colum Names
        public const int NUM_MODBUS_CLIENT_REGISTERS = 2000;

        public const string DEFAULT_TAG_NAME = "";
        public const string DEFAULT_MODBUS_ID = "";
        public const string DEFAULT_ADDRESS = "";
        public const string DEFAULT_VALUE = "";

        //File Path
        public const string PATRIOT_FILE_PATH = "/lfs/config/ModbusClient.csv";

        /// <summary>
        /// These indices must match the order of the columns in the Columns.AddRange call in
        /// InitializeComponent. The CellValueChanged switch and the CSV and list code use the
        /// constants directly, not ColName.Index and the other column properties.
        /// </summary>
        public const int NAME_COLUMN = 0;
        public const int MODBUS_ID_COLUMN = 1;
        public const int ADDRESS_COLUMN = 2;

        /// <summary>
        /// The last three indices cover the two combo columns and the read-only Value column. Paste
        /// uses NAME_COLUMN through VALUE_COLUMN as the allowed range of target columns.
        /// </summary>
        public const int REGISTER_TYPE_COLUMN = 3;
        public const int DATATPYE_COLUMN = 4;
        public const int VALUE_COLUMN = 5;

        //Parent
        private frmPATRIoT parent;

        //New Busy Wait Form
        private frmNewBusyWait NewBusyWait;
        /// <summary>
        /// Created again on each Address Picker click. Its ReturnData is read only after ShowDialog
        /// returns OK.
        /// </summary>
        private frmPATRIoT_AddressDialog AddressDialog;

        //Field Variables
        public bool HasBeenShown = false;
        /// <summary>
        /// These stream fields are shared by the import and export tasks. Each task opens them and
        /// closes them inside its own try block, so only one CSV operation should run at a time.
        /// </summary>
        private FileStream CSVFile;
        private StreamReader openCSVFile;
        private string openCSVFileRoot;
        private StreamWriter saveCSVFile;
        private string saveCSVFileRoot;

        //Designer Variables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnExportCSV;
        private System.Windows.Forms.Button btnImportCSV;
        private System.Windows.Forms.SaveFileDialog saveModbusClientFileDialog;
        private System.Windows.Forms.OpenFileDialog openModbusClientFileDialog;
        private System.Windows.Forms.Button btnClearMap;
        private System.Windows.Forms.Label lblSparkplugMapInfo;
        protected internal System.Windows.Forms.DataGridView dgvModbusClientMap;
        private System.Windows.Forms.Button btnAddressPicker;
        protected internal System.Windows.Forms.Button btnRefreshModbusClient;
        protected internal System.Windows.Forms.Button btnWriteModbusClientMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModbusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColRegisterType;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;

        //Constructor
        public frmPATRIoT_ModbusClientMap(frmPATRIoT parent)
        {
            // The parent is stored before anything else because the grid setup and every later
            // device call go through parent.patriot.
            this.parent = parent;
            InitializeComponent();
            dgvModbusClientMap.DoubleBuffered(true);

            //Load Combobox Data 
            ColRegisterType.DataSource = SFCore.RegisterType.REGISTER_TYPES;
            ColRegisterType.DisplayMember = "Name";
            // With ValueMember "This", each combo cell's value is the object exposed by the item's
            // This member. That is why the rest of the code assigns RegisterType and DataType
            // objects, not strings, to these cells.
            ColRegisterType.ValueMember = "This";
            ColDataType.DataSource = SFCore.DataType.DataTypesAndBitPositions;
            ColDataType.DisplayMember = "Name";
            ColDataType.ValueMember = "This";

            //Copy The Map To The Table
            for (int i = 0; i < NUM_MODBUS_CLIENT_REGISTERS; i++)
            {
                // All 2000 rows are created once, up front, and AllowUserToAddRows is false. The
                // rest of the code therefore indexes rows 0 to NUM_MODBUS_CLIENT_REGISTERS - 1
                // freely and clears rows rather than deleting them.
                dgvModbusClientMap.Rows.Add(DEFAULT_TAG_NAME,
                                            DEFAULT_MODBUS_ID,
                                            DEFAULT_ADDRESS,
                                            DEFAULT_REGISTER_TYPE,
                                            DEFAULT_DATATYPE,
                                            DEFAULT_VALUE);
                // Row headers are numbered from 1. CheckForErrors uses the same numbering in its
                // messages, so row index 4 is reported as row 5.
                dgvModbusClientMap.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        //Allows The Form To Be Hidden Upon Startup
        protected override void SetVisibleCore(bool value)
        {
            // Until HasBeenShown is set, every attempt to make the form visible, including the one
            // during startup, is turned into a hide, and the form stays out of the taskbar.
            if (!HasBeenShown)
            {
                value = false;
                ShowInTaskbar = false;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Called When A COM Or TCP Connection Is Established To Retrieve The Current Modbus Client Map
        /// </summary>
        public void RefreshModbusClientMap()
        {
            //Comparing details on all COM ports takes too long, instead we only pause if TCP
            parent.reconnectTcpOnPause();

            //Create and initialize New Busy Wait
            NewBusyWait = new frmNewBusyWait(parent.patriot);

            //Refresh The Modbus Client Map
            ApplyRefreshModbusClientMap(false);

            //Show New Busy Wait
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// A cell counts as empty when its value is null or its string form is blank. Whitespace
        /// alone still counts as not empty.
        /// </summary>
        public bool ValueIsNotEmpty(DataGridViewCell cell)
        {
            return (cell.Value != null) && (cell.Value.ToString() != "");
        }

        /// <summary>
        /// True only when all three text cells (name, Modbus ID and address) hold something. The
        /// combo columns always have a value, so they are not checked.
        /// </summary>
        private bool RowContainsTagModbusAddress(int row)
        {
            return ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, row])
                    && ValueIsNotEmpty(dgvModbusClientMap[ColModbusID.Index, row])
                    && ValueIsNotEmpty(dgvModbusClientMap[ColAddress.Index, row]);
        }

        /// <summary>
        /// Fills a MapEntry from one grid row and returns true only when every check passes. The
        /// checks are: the row index is in range, the Modbus ID parses as ushort and is at least 1,
        /// the address parses as int, all three text cells are filled, the name has at most 32
        /// characters, and both combo values parse. On any failure the out value is set to null, so
        /// callers must test the return value before touching mapEntry.
        /// </summary>
        private bool ValidateModbusAddressListRow(int row, out ModbusClient.MapEntry mapEntry)
        {
            mapEntry = new ModbusClient.MapEntry();
            if (row < dgvModbusClientMap.RowCount)
            {
                // The ID is trimmed before parsing, so " 7 " is accepted as 7. A null cell becomes
                // a null string, which TryParse rejects.
                if (ushort.TryParse(dgvModbusClientMap[ColModbusID.Index, row].Value?.ToString().Trim(), out mapEntry.Path.SlaveID))
                {
                    if (mapEntry.Path.SlaveID >= 1)
                    {
                        if (int.TryParse(dgvModbusClientMap[ColAddress.Index, row].Value?.ToString().Trim(), out mapEntry.Path.BaseAddress))
                        {
                            if(RowContainsTagModbusAddress(row))
                            {
                                // A null name makes the lifted comparison false, so the row fails.
                                // RowContainsTagModbusAddress has already ruled this out.
                                if (dgvModbusClientMap[ColName.Index, row].Value?.ToString().Length <= 32)
                                {
                                    if (RegisterType.TryParse(dgvModbusClientMap[ColRegisterType.Index, row].Value?.ToString().Trim(), out mapEntry.Path.RegisterType))
                                    {
                                        if (DataType.TryParse(dgvModbusClientMap[ColDataType.Index, row].Value?.ToString().Trim(), out mapEntry.Path.DataType))
                                        {
                                            mapEntry.Name = dgvModbusClientMap[ColName.Index, row].Value?.ToString();
                                            return true;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // The partly filled entry is discarded, so a failed row never leaks half-parsed
            // values.
            mapEntry = null;
            return false;
        }

        /// <summary>
        /// Reports rows that parse to equal MapEntry values, as judged by MapEntry.Equals, in one
        /// error dialog, and returns false if any exist. For each valid row it scans every later
        /// row, which is quadratic over the 2000 rows.
        /// </summary>
        private bool CheckForErrors()
        {
            String ErrorString = String.Empty;
            bool HasErrors = false;
            List<ModbusClient.MapEntry> ErrantList = new List<ModbusClient.MapEntry>();

            for (int r = 0; r < dgvModbusClientMap.RowCount; r++)
            {
                var row = dgvModbusClientMap.Rows[r];
                //Only Check The Duplicates List If Row Has Data
                if (RowContainsTagModbusAddress(r))
                {
                    ModbusClient.MapEntry entry;
                    if (ValidateModbusAddressListRow(r, out entry))
                    {
                        // Once an entry has been reported, later rows that equal it are skipped. A
                        // group such as rows 3, 7 and 9 is therefore listed only once, starting
                        // from its first row.
                        if (!ErrantList.Contains(entry))
                        {

                            //Check For Duplicates
                            List<int> DuplicatesList = new List<int>();
                            // Only rows after r are scanned, so each group is found from its first
                            // member. Rows that fail validation are ignored here rather than
                            // reported.
                            for (int c = r + 1; c < dgvModbusClientMap.Rows.Count; c++)
                            {
                                //Parse Metric Data To Check For Duplicates
                                ModbusClient.MapEntry e;
                                if (ValidateModbusAddressListRow(c, out e))
                                {
                                    if (entry.Equals(e))
                                    {
                                        DuplicatesList.Add(c);
                                    }
                                }
                            }

                            //Build Error String
                            if (DuplicatesList.Count > 0)
                            {
                                HasErrors = true;
                                // Worked example: duplicates at rows 3, 7 and 9 (indices 2, 6 and
                                // 8) give "on rows 3", then ", 7", then " and 9" with a newline,
                                // because only the last duplicate gets " and ". A single duplicate
                                // gives "on rows 3 and 7".
                                ErrorString += "Duplicate entries for Modbus ID " + entry.Path.SlaveID +
                                ", Address " + entry.Path.BaseAddress + " on rows " + (r + 1);
                                for (int d = 0; d < DuplicatesList.Count; d++)
                                {
                                    if (d == DuplicatesList.Count - 1)
                                        ErrorString += " and " + (DuplicatesList[d] + 1) + "\n";
                                    else
                                        ErrorString += ", " + (DuplicatesList[d] + 1);
                                }

                                // Recording the entry lets the outer loop skip the other members
                                // of the group when it reaches them.
                                if (!ErrantList.Contains(entry))
                                    ErrantList.Add(entry);
                            }
                        }
                    }
                }
            }

            //If Any Rows Have Errors, Do Not Continue
            if (HasErrors)
            {
                frmDialog errorDialog = new frmDialog("The Modbus RTU Client Polling List contains the following errors:" + 
                                                    "\n\n" + ErrorString, "Modbus Polling List Errors", 
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error,
                                                    MessageBoxDefaultButton.Button2); 
                // Called from button handlers on the UI thread, where Invoke runs the dialog at
                // once and returns its result.
                Invoke(new DialogResultOwnerDelegate(errorDialog.ShowDialog), this);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Produces one line per usable row, in the form "&lt;opcItemPath&gt;,&lt;name&gt;"
        /// followed by a newline. An empty string means no row qualified, and callers then erase
        /// the map or return EMPTY_FILE.
        /// </summary>
        private string BuildWriteCommand()
        {
            string con = string.Empty;
            for (int row = 0; row < dgvModbusClientMap.Rows.Count; row++)
            {
                // Unlike ValidateModbusAddressListRow, this check parses the ID as a byte (1 to
                // 255) and the address as a ushort. It also skips rows whose Name cell is coloured
                // red. Short-circuiting ensures Value.ToString() is only reached on cells already
                // known to be non-empty.
                if (ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, row])
                        && CellIsValidBasedOnBackColor(ColName.Index, row)
                        && ValueIsNotEmpty(dgvModbusClientMap[ColModbusID.Index, row]) //Check Byte
                        && Byte.TryParse(dgvModbusClientMap[ColModbusID.Index, row].Value.ToString(), out byte modbusID) && modbusID >= 1
                        && ValueIsNotEmpty(dgvModbusClientMap[ColAddress.Index, row]) //Check Ushort
                        && ushort.TryParse(dgvModbusClientMap[ColAddress.Index, row].Value.ToString(), out ushort address)
                        && RegisterType.TryParse(dgvModbusClientMap[ColRegisterType.Index, row].Value.ToString(), out RegisterType registerType)
                        && DataType.TryParse(dgvModbusClientMap[ColDataType.Index, row].Value.ToString(), out DataType dataType))
                {
                    SFCore.ItemPath itemPath = new SFCore.ItemPath
                    {
                        SlaveID = modbusID,
                        BaseAddress = address,
                        RegisterType = registerType,
                        DataType = dataType
                    };
                    // The device path text comes from ItemPath.opcItemPath. The tag name is
                    // appended unescaped after a single comma.
                    con += $"{itemPath.opcItemPath}," + $"{dgvModbusClientMap[ColName.Index, row].Value.ToString()}\n";
                }
            }
            // Rows are emitted in grid order, so blank rows between entries are simply skipped.
            return con;
        }

        /// <summary>
        /// Sends the map text to the device in a fixed order. It opens the console, clears pending
        /// traffic and checks the link with Echo. It then uploads the bytes to PATRIOT_FILE_PATH,
        /// closes the console and asks the Modbus client to load the map. It returns the first
        /// non-success status, or the status from LoadMap.
        /// </summary>
        private CommandStatus WriteLoadFile(string write)
        {
            CommandStatus status = CommandStatus.SUCCESS;

            //Open Console Port
            parent.patriot.ConsoleSMP.Open();

            //Clear Incoming Traffic
            parent.patriot.SMPServer.Clear_Command();

            //Echo PATRIoT, If Error, Return Error Status
            status = parent.patriot.SMPServer.Echo();
            // If Echo fails, nothing is uploaded.
            if (status != CommandStatus.SUCCESS)
                return status;

            //Write The Structured String
            status = parent.patriot.SMPServer.FileUpload(Encoding.UTF8.GetBytes(write), PATRIOT_FILE_PATH);
            // If the upload fails, LoadMap is not asked to read a partial file.
            if(status != CommandStatus.SUCCESS) 
                return status;

            //Close Console
            parent.patriot.ConsoleSMP.Close();

            //Load Map
            status = parent.patriot.ModbusClient.LoadMap();
            // A successful upload does not mean success overall: the status from LoadMap is the
            // result.
            return status;
        }

        /// <summary>
        /// Async Task
        /// </summary>
        /// <returns></returns>
        private Task<CommandStatus> ApplyRefreshModbusClientMap(bool apply)
        {
            // Runs on a worker thread while the busy form's ShowDialog runs the UI message loop.
            // Every grid and busy-form call therefore goes through Invoke. The callers do not
            // await the returned task; the busy form closing is what ends the wait.
            return Task.Factory.StartNew(() =>
            {
                //Status
                CommandStatus status = CommandStatus.SUCCESS;
                // The whole sequence repeats until NewBusyWait.Done(status) returns true. A
                // continue inside a do-while jumps to that condition, so a failed write or erase
                // goes straight to Done with its failure status.
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    //Get Console Prompt
                    status = parent.patriot.GetConsolePrompt();
                    if (status == CommandStatus.SUCCESS)
                    {
                        // With apply set, the grid is pushed to the device first. Without it, this
                        // is a plain read-back.
                        if (apply)
                        {
                            //If Map Has A Row with Data, Write Load File, Else Send Erase Command
                            string writeCommand = BuildWriteCommand(); 
                            // An empty build result means no valid rows, so the device map is
                            // erased instead of being written with an empty file.
                            if (!string.IsNullOrEmpty(writeCommand))
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Writing Map");
                                status = WriteLoadFile(writeCommand);
                                // On failure the refresh is skipped, so the grid keeps the user's
                                // edits rather than being overwritten by the device's old map.
                                if (status != CommandStatus.SUCCESS)
                                    continue;
                            }
                            else
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Map");
                                status = parent.patriot.ModbusClient.EraseMap();
                                if (status != CommandStatus.SUCCESS)
                                    continue;
                            }

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Applying Map");
                            // A fixed pause of three seconds after writing or erasing, before the
                            // registers are read back.
                            Thread.Sleep(3000);
                        }

                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Registers");
                        status = parent.patriot.ModbusClient.RefreshRegisters();
                        if (status == CommandStatus.SUCCESS)
                        {
                            //Clear The Table Before Filling
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Map");
                            // The grid is cleared with styles reset before refilling, so
                            // highlighting from before the write does not carry over.
                            Invoke(new VoidBoolDelegate(ClearModbusClientMap), true);

                            //Fill The Map
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Modbus Client Map");
                            // Fills the grid from the refreshed MapEntries, then asks the parent
                            // to fill its own register view.
                            Invoke(new VoidDelegate(FillModbusClientMap));

                            //Fill The Registers
                            Invoke(new VoidDelegate(parent.FillModbusClientRegisters));
                        }
                    }
                }
                //Check If User Decides To Cancel
                while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }
        /// <summary>
        /// Used by the address picker to find free rows. A row counts as empty only when the three
        /// text cells are blank and both combos still hold the default objects. A row whose
        /// register type was changed is therefore treated as occupied even with no name.
        /// </summary>
        private bool RowIsEmpty(int row)
        {
            bool TagValue = !ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, row]);
            bool ModbusIDValue = !ValueIsNotEmpty(dgvModbusClientMap[ColModbusID.Index, row]);
            bool AddressValue = !ValueIsNotEmpty(dgvModbusClientMap[ColAddress.Index, row]);
            // This compares the cell value as an object, which works because cleared rows are set
            // to the DEFAULT_REGISTER_TYPE object itself.
            bool RegisterTypeValue = dgvModbusClientMap[ColRegisterType.Index, row].Value == DEFAULT_REGISTER_TYPE;
            bool DataTypeValue = dgvModbusClientMap[ColDataType.Index, row].Value == DEFAULT_DATATYPE;
            return TagValue && ModbusIDValue && AddressValue && RegisterTypeValue && DataTypeValue;
        }
        /// <summary>
        /// Resets all 2000 rows. With clearStyles false, the red and yellow marks on the editable
        /// columns are kept, but the Value column style is always reset.
        /// </summary>
        public void ClearModbusClientMap(bool clearStyles = true)
        {
            for (int i = 0; i < NUM_MODBUS_CLIENT_REGISTERS; i++)
            {
                ClearModbusClientMapRow(i, clearStyles);
            }
        }

        /// <summary>
        /// Puts one row back to its defaults. It also drops the Name cell's Tag and unlocks both
        /// combo cells, which ApplyDefaultRegisterMap may have made read-only.
        /// </summary>
        private void ClearModbusClientMapRow(int row, bool clearStyles = true)
        {
            dgvModbusClientMap.Rows[row].SetValues(DEFAULT_TAG_NAME, DEFAULT_MODBUS_ID, DEFAULT_ADDRESS,
                                                DEFAULT_REGISTER_TYPE, DEFAULT_DATATYPE, DEFAULT_VALUE);
            dgvModbusClientMap[ColName.Index, row].Tag = null;
            // Skipping this keeps the highlighting on the editable columns, which the Clear Map
            // button relies on.
            if (clearStyles)
            {
                dgvModbusClientMap[ColName.Index, row].Style = null;
                dgvModbusClientMap[ColModbusID.Index, row].Style = null;
                dgvModbusClientMap[ColAddress.Index, row].Style = null;
                dgvModbusClientMap[ColRegisterType.Index, row].Style = null;
                dgvModbusClientMap[ColDataType.Index, row].Style = null;
            }
            // The Value column's red Error colour is always removed, because the values no longer
            // belong to this row.
            dgvModbusClientMap[ColValue.Index, row].Style = null;
            dgvModbusClientMap[ColRegisterType.Index, row].ReadOnly = false;
            dgvModbusClientMap[ColDataType.Index, row].ReadOnly = false;
        }

        /// <summary>
        /// A cell is valid when it is non-empty and not coloured red. Yellow (changed) cells still
        /// count as valid.
        /// </summary>
        private bool CellIsValid(DataGridViewCell cell)
        {
            return !(cell.Value == null ||
                    cell.Value.ToString() == "" ||
                    cell.Style.BackColor == Color.Red);
        }

        /// <summary>
        /// Only the name, Modbus ID and address cells are checked, by position 0 to 2. The combo
        /// cells always hold a value.
        /// </summary>
        private bool RowIsComplete(DataGridViewRow row)
        {
            return (CellIsValid(row.Cells[0]) && CellIsValid(row.Cells[1]) && CellIsValid(row.Cells[2]));
        }

        /// <summary>
        /// Copies every complete row into the list as five strings (name, ID, address, register
        /// type, data type), skipping incomplete rows. The list is cleared first, and the method
        /// returns false when nothing was copied.
        /// </summary>
        public bool FillListWithMap(List<List<string>> list)
        {
            int count = 0;
            list.Clear();
            foreach (DataGridViewRow row in dgvModbusClientMap.Rows)
            {
                if (RowIsComplete(row))
                {
                    list.Add(new List<string>());
                    list[count].Add(row.Cells[NAME_COLUMN].Value.ToString());
                    list[count].Add(row.Cells[MODBUS_ID_COLUMN].Value.ToString());
                    list[count].Add(row.Cells[ADDRESS_COLUMN].Value.ToString());
                    list[count].Add(row.Cells[REGISTER_TYPE_COLUMN].Value.ToString());
                    list[count].Add(row.Cells[DATATPYE_COLUMN].Value.ToString());
                    count++;
                }
            }
            return (count > 0);
        }

        /// <summary>
        /// Replaces the grid contents with the given lists, packing valid lists into consecutive
        /// rows from row 0. Lists that fail the checks are skipped without leaving a gap. For
        /// example, lists valid, invalid, valid fill rows 0 and 1. Returns true when at least one
        /// row was written.
        /// </summary>
        public bool FillMapWithList(List<List<string>> full_list)
        {
            ClearModbusClientMap();
            int row = 0;
            foreach (var list in full_list)
            {
                //Local variables to parse enums
                RegisterType registerType = RegisterType.HOLDING;
                DataType dataType = DataType.UINT16;

                // The name must be at most 32 characters, the ID must parse as a byte and the
                // address as a ushort, and both type strings must parse. Each inner list needs at
                // least five items, or the indexing throws.
                if ((list[NAME_COLUMN].Length <= 32) && byte.TryParse(list[MODBUS_ID_COLUMN], out byte mbId)
                    && ushort.TryParse(list[ADDRESS_COLUMN], out ushort vAddress)
                    && RegisterType.TryParse(list[REGISTER_TYPE_COLUMN], out registerType)
                    && DataType.TryParse(list[DATATPYE_COLUMN], out dataType))
                {
                    DataGridViewRow r = dgvModbusClientMap.Rows[row];
                    r.Cells[NAME_COLUMN].Value = list[NAME_COLUMN];
                    r.Cells[MODBUS_ID_COLUMN].Value = list[MODBUS_ID_COLUMN];
                    r.Cells[ADDRESS_COLUMN].Value = list[ADDRESS_COLUMN];
                    r.Cells[REGISTER_TYPE_COLUMN].Value = registerType;
                    r.Cells[DATATPYE_COLUMN].Value = dataType;
                    // The row counter advances only for accepted lists. More than 2000 valid lists
                    // would run past the grid.
                    row++;
                }
            }
            // Pushes the new values into any cell currently being edited so the editor shows them.
            dgvModbusClientMap.RefreshEdit();
            return (row > 0);
        }

        /// <summary>
        /// Compares one list with a grid row by string form, column by column. A row that is not
        /// complete never matches, whatever the list holds.
        /// </summary>
        private bool RowMatchesList(DataGridViewRow row, List<string> list)
        {
            return RowIsComplete(row)
                    && (list[NAME_COLUMN] == row.Cells[NAME_COLUMN].Value.ToString())
                    && (list[MODBUS_ID_COLUMN] == row.Cells[MODBUS_ID_COLUMN].Value.ToString())
                    && (list[ADDRESS_COLUMN] == row.Cells[ADDRESS_COLUMN].Value.ToString())
                    && (list[REGISTER_TYPE_COLUMN] == row.Cells[REGISTER_TYPE_COLUMN].Value.ToString())
                    && (list[DATATPYE_COLUMN] == row.Cells[DATATPYE_COLUMN].Value.ToString());
        }

        /// <summary>
        /// Compares the first list.Count rows of the grid with the list, in order. Rows after those
        /// are not checked, so extra entries further down the grid still count as a match.
        /// </summary>
        public bool ListMatchesMap(List<List<string>> list)
        {
            // A list of 2000 or more entries always counts as a mismatch. An empty list always
            // matches.
            if (list.Count < dgvModbusClientMap.RowCount)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (!RowMatchesList(dgvModbusClientMap.Rows[i], list[i]))
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Async Method To Fill Modbus Client Map
        /// </summary>
        public void FillModbusClientMap()
        {
            // The CellValueChanged handler is detached so that filling from the device does not
            // mark every cell yellow or re-run the checks cell by cell. It is reattached at the
            // end.
            dgvModbusClientMap.CellValueChanged -= dgvModbusClientMap_CellValueChanged;
            int row = 0;
            foreach (var entry in parent.patriot.ModbusClient.MapEntries)
            {
                // Entries named "Unknown" are skipped, and rows are packed, so grid rows can end
                // up offset from MapEntries indices.
                if (entry.Name != "Unknown")
                {
                    dgvModbusClientMap[ColName.Index, row].Value = entry.Name;
                    dgvModbusClientMap[ColModbusID.Index, row].Value = entry.Path.SlaveID.ToString();
                    dgvModbusClientMap[ColAddress.Index, row].Value = entry.Path.BaseAddressToString;
                    dgvModbusClientMap[ColRegisterType.Index, row].Value = entry.Path.RegisterType;
                    dgvModbusClientMap[ColDataType.Index, row].Value = entry.Path.DataType;
                    // When the Modbus client is disabled, every filled row shows "Offline" instead
                    // of a value.
                    if (parent.patriot.ModbusClient.Enabled)
                    {
                        dgvModbusClientMap[ColValue.Index, row].Value = entry.Value;
                        // A red Error cell stays red until ClearModbusClientMapRow resets the
                        // Value style.
                        if (entry.Error) //Check If Value Is Not Initialized
                        {
                            dgvModbusClientMap[ColValue.Index, row].Value = "Error";
                            dgvModbusClientMap[ColValue.Index, row].Style.BackColor = Color.Red;
                        }
                    }
                    else
                    {
                        dgvModbusClientMap[ColValue.Index, row].Value = "Offline";
                    }

                    //Add Default Register Types
                    ApplyDefaultRegisterMap(row);

                    //Increment Row
                    row++;
                }
            }
            // Reattaching here means the per-row ApplyDefaultRegisterMap calls above may still run
            // the handler directly for the register type column.
            dgvModbusClientMap.CellValueChanged += dgvModbusClientMap_CellValueChanged;
        }

        /// <summary>
        /// Cancelling the close and hiding keeps the form instance and its grid for the next time
        /// it is shown.
        /// </summary>
        private void frmPATRIoT_ModbusClientMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Cancel Closing
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Same path as a refresh after connecting: pause TCP, create the busy form, start the
        /// read-back and show the busy form.
        /// </summary>
        private void btnRefreshModbusClient_Click(object sender, EventArgs e) => RefreshModbusClientMap();

        /// <summary>
        /// Runs the same read-only refresh as RefreshModbusClientMap.
        /// </summary>
        private void btnUpdateMetrics_Click(object sender, EventArgs e)
        {
            //Comparing details on all COM ports takes too long, instead we only pause if TCP
            parent.reconnectTcpOnPause();

            //Create and initialize New Busy Wait
            NewBusyWait = new frmNewBusyWait(parent.patriot);

            //Update The Modbus Client Map's Registers
            ApplyRefreshModbusClientMap(false);

            //Show New Busy Wait
            NewBusyWait.ShowDialog(this);
        }

        //Commits Text Entry In dgvModbusClientMap
        private void dgvModbusClientMap_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing each time the current cell becomes dirty makes combo selections raise
            // CellValueChanged at once, rather than only when the user leaves the cell. This is
            // what lets the register type and data type cells react to each other straight away.
            if (dgvModbusClientMap.IsCurrentCellDirty && dgvModbusClientMap.CurrentCell.Value != null)
            {
                dgvModbusClientMap.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        //Returns Command Status So We Can Perform Other Tasks After
        public CommandStatus WriteMap()
        {
            // Writes without the busy form or the duplicate check, for callers that chain other
            // steps after it. When no row qualifies it returns EMPTY_FILE without contacting the
            // device.
            string writeCommand = BuildWriteCommand();
            return string.IsNullOrEmpty(writeCommand) ? CommandStatus.EMPTY_FILE : WriteLoadFile(writeCommand);
        }

        /// <summary>
        /// Asynchronous Task: Continuously Writes modbus client Commands If Gateway Detects Unacceptable Console Prompt
        /// </summary>
        private void btnWriteModbusClientMap_Click(object sender, EventArgs e)
        {
            // Collects every grid Modbus ID that equals the gateway's own ID or any radio node's
            // ID. Such IDs are refused before any device work starts.
            List<int> duplicates = new List<int>();
            for (int i = 0; i < dgvModbusClientMap.RowCount; i++)
            {
                // Column 1 is the Modbus ID column. Both sides are compared as strings, so "07"
                // does not match ID 7.
                if (parent.patriot.ModbusID.ToString() == dgvModbusClientMap[1, i].Value?.ToString()) 
                    duplicates.Add(parent.patriot.ModbusID);
                else
                {
                    foreach (var radio in parent.patriot.RadioNodes.List)
                    {
                        if (radio.ModbusID.ToString() == dgvModbusClientMap[1, i].Value?.ToString())
                            duplicates.Add(radio.ModbusID);
                    }
                }
            }

            if (duplicates.Count > 0)
            {
                duplicates.Sort();
                // The list holds one entry per matching row, so it is de-duplicated after sorting.
                // For example, rows with 12, 5 and 5 that match radio nodes show "5, 12".
                var uniqueDuplicates = duplicates.Distinct().ToList();
                var duplicateString = string.Join(", ", uniqueDuplicates);
                frmDialog errorDialog = new frmDialog("Modbus ID(s) that appear in Radio Nodes may not be duplicated in Modbus RTU devices." + 
                                                    "\r\n\r\nChange the following Modbus ID(s) in the Modbus RTU Client Polling List:\r\n" + duplicateString, 
                                                    "Duplicate Modbus IDs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The dialog is shown and the method returns. CheckForErrors and the write are not
                // attempted.
                Invoke(new DialogResultOwnerDelegate(errorDialog.ShowDialog), this);
                return;
            }
            else if (CheckForErrors())
            {
                //Comparing details on all COM ports takes too long, instead we only pause if TCP
                parent.reconnectTcpOnPause();

                //Create and initialize New Busy Wait
                NewBusyWait = new frmNewBusyWait(parent.patriot);

                //Write The Modbus Client Map
                ApplyRefreshModbusClientMap(true);

                //Show New Busy Wait
                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Colours the Name cell for one row. It is red when the name is longer than 32 characters,
        /// and yellow when it differs from the device's entry at that row, or when the device has
        /// no entry there and the cell is filled. Otherwise its style is reset.
        /// </summary>
        private void HandleTagColumn(int row, ModbusClient.MapEntry map_entry)
        {
            // The length check comes first, so an over-long name is red even when it also differs
            // from the device entry.
            if(dgvModbusClientMap[ColName.Index, row].Value!= null && dgvModbusClientMap[ColName.Index, row].Value.ToString().Length > 32)
            {
                    dgvModbusClientMap[ColName.Index, row].Style.BackColor = Color.Red;
            }
            else if ((map_entry != null && (dgvModbusClientMap[ColName.Index, row].Value == null ||
                        dgvModbusClientMap[ColName.Index, row].Value.ToString() == "" ||
                        dgvModbusClientMap[ColName.Index, row].Value.ToString() != map_entry.Name)) ||
                    (map_entry == null && ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, row])))
            {
                // Yellow marks a change that has not been written to the device yet.
                dgvModbusClientMap[ColName.Index, row].Style.BackColor = Color.Yellow;
            }
            else
            {
                dgvModbusClientMap[ColName.Index, row].Style = null;
            }
        }

        /// <summary>
        /// Finds the device map entry for a grid row by index alone. It returns null past the end
        /// of MapEntries, and the checks then compare against the defaults instead.
        /// </summary>
        private ModbusClient.MapEntry GetMapEntry(int row)
        {
            return (parent.patriot.ModbusClient.MapEntries.Count > row) ? parent.patriot.ModbusClient.MapEntries[row] : null;
        }

        /// <summary>
        /// Looks up whether the row's Modbus ID belongs to a radio node or to the gateway itself.
        /// If a default tag exists for that device type and address, it forces and locks the
        /// register type and data type. Otherwise it unlocks the type cells. It needs an ID in 1 to
        /// 255 and an address that parses as a ushort, or it just unlocks.
        /// </summary>
        private void ApplyDefaultRegisterMap(int row)
        {
            DataGridViewRow r = dgvModbusClientMap.Rows[row];
            // The null checks must come before the ToString calls inside the parses.
            if (r.Cells[MODBUS_ID_COLUMN].Value != null && r.Cells[ADDRESS_COLUMN].Value != null
                && Byte.TryParse(r.Cells[MODBUS_ID_COLUMN].Value.ToString(), out byte mbId) && mbId >= 1
                && ushort.TryParse(r.Cells[ADDRESS_COLUMN].Value.ToString(), out ushort vAddress))
            {
                int deviceType = -1;
                string nodeName = null;

                // A radio node with this ID takes priority over the gateway's own ID.
                if(parent.patriot.RadioNodes.GetRadioNode(mbId, out var radioNode))
                {
                    deviceType = radioNode.DeviceType;
                    nodeName = radioNode.NodeName;
                }
                // Only when no radio node matched is the gateway's own ID checked. The code then
                // uses device type 248 with the gateway's name.
                if(nodeName == null && mbId == parent.patriot.ModbusID)
                {
                    deviceType = 248;
                    nodeName = parent.patriot.Name;
                }

                // A device type of -1 means the ID belongs to no known node, so the cells are left
                // editable.
                if(deviceType != -1)
                {
                    DefaultTag dt = DefaultTags.GetDefaultTag(deviceType, vAddress);
                    // For device type 43, the lookup also uses the register count from the
                    // parent's matching RadioNodeList entry. If no entry has this ID, the
                    // two-argument result is kept.
                    if(43 == deviceType)
                    {
                        foreach(RadioNodeInfo RNI in parent.RadioNodeList)
                        {
                            if(RNI.ModbusID == mbId)
                            {
                                dt = DefaultTags.GetDefaultTag(deviceType, RNI.RegisterCount, vAddress);
                                break;
                            }
                        }
                    }
                    // A null result means no default tag exists for this address.
                    if(dt != null)
                    {
                        // A default coil is locked with DataType.NULL. Any other default becomes a
                        // holding register with the tag's data type.
                        if (dt.RegisterType.IsCoil)
                                {
                                    r.Cells[REGISTER_TYPE_COLUMN].Value = RegisterType.COIL;
                                    r.Cells[DATATPYE_COLUMN].Value = DataType.NULL;
                                }
                                else
                                {
                                    r.Cells[REGISTER_TYPE_COLUMN].Value = RegisterType.HOLDING;
                                    r.Cells[DATATPYE_COLUMN].Value = dt.DataType;
                                }
                                // Both type cells are locked so the defaults cannot be edited
                                // away. ClearModbusClientMapRow and the paths below unlock them
                                // again.
                                r.Cells[REGISTER_TYPE_COLUMN].ReadOnly = true;
                        r.Cells[DATATPYE_COLUMN].ReadOnly = true;
                    }
                    else
                    {
                        // Only the register type cell is unlocked here. The data type lock is then
                        // decided by re-running the register type branch of the change handler.
                        r.Cells[REGISTER_TYPE_COLUMN].ReadOnly = false;
                        // This direct call re-applies the coil/holding rules and the yellow
                        // marking even while the event is detached during a fill.
                        dgvModbusClientMap_CellValueChanged(this, new DataGridViewCellEventArgs(REGISTER_TYPE_COLUMN, row));
                    }
                }
                else
                {
                    // An ID that belongs to no node leaves both cells free to edit.
                    r.Cells[REGISTER_TYPE_COLUMN].ReadOnly = false;
                    r.Cells[DATATPYE_COLUMN].ReadOnly = false;
                }
            }
            else
            {
                //Make Cells Able To Be Edited
                if (r.Cells[REGISTER_TYPE_COLUMN].ReadOnly || r.Cells[DATATPYE_COLUMN].ReadOnly)
                {
                    // These cells are unlocked only if either was locked, for instance after the
                    // ID or address was cleared or made invalid.
                    r.Cells[REGISTER_TYPE_COLUMN].ReadOnly = false;
                    r.Cells[DATATPYE_COLUMN].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Event Called When Data Is Typed Into The Table
        /// </summary>
        private void dgvModbusClientMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The grid raises this with index -1 for header cells, and those are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                ModbusClient.MapEntry mapEntry = GetMapEntry(e.RowIndex);
                // Works by column position, so the constants must match the designer's column
                // order. Setting a cell value here raises this event again, which is how a data
                // type change to NULL can go on to lock the data type through the register type
                // branch.
                switch (e.ColumnIndex)
                {
                    // The name check is shared with CSV import through HandleTagColumn.
                    case NAME_COLUMN:
                        HandleTagColumn(e.RowIndex, mapEntry);
                        break;
                    // Example: "0" or "abc" turns red. An empty cell is not red, but it turns
                    // yellow when the device has an entry at this row. "5" turns yellow when the
                    // device entry's SlaveID is 3, or when there is no device entry.
                    case MODBUS_ID_COLUMN: //Check Byte
                        // Empty cells are left to the second branch, so a cleared ID is never red.
                        if (ValueIsNotEmpty(dgvModbusClientMap[e.ColumnIndex, e.RowIndex]) &&
                            (!Byte.TryParse(dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out byte modbusID) 
                            || modbusID < 1))
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        }
                        else if ((mapEntry != null && (dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value == null ||
                                    dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString() == "" ||
                                    Byte.TryParse(dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out byte m) && m != mapEntry.Path.SlaveID)) ||
                                (mapEntry == null && dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value != null && Byte.TryParse(dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out byte m2)))
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        // A new ID may belong to a different node, so the default register map is
                        // recomputed.
                        ApplyDefaultRegisterMap(e.RowIndex);
                        break;
                    // Same scheme as the ID column but with a ushort: "70000" is red, and a blank
                    // cell is not red.
                    case ADDRESS_COLUMN: //Check Ushort
                        if (ValueIsNotEmpty(dgvModbusClientMap[e.ColumnIndex, e.RowIndex]) && !ushort.TryParse(dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out ushort address))
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        }
                        else if ((mapEntry != null && (dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value == null ||
                                    dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString() == "" ||
                                    ushort.TryParse(dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out ushort m) && m != mapEntry.Path.BaseAddress)) ||
                                (mapEntry == null && dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value != null && ushort.TryParse(dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out ushort m2)))
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        ApplyDefaultRegisterMap(e.RowIndex);
                        break;
                    // Turns yellow when the value differs from the device entry's register type,
                    // or from the default when there is no device entry. It then keeps the data
                    // type consistent with the register type.
                    case REGISTER_TYPE_COLUMN: //Check Enum
                        if ((mapEntry != null && mapEntry.Path.RegisterType.ToString() != dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString()) ||
                                (mapEntry == null && dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString() != DEFAULT_REGISTER_TYPE.ToString()))
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        // A coil always carries DataType.NULL and locks the data type cell. A
                        // holding register that still shows NULL is given UINT16 and unlocked.
                        // Other register types leave the data type as it is.
                        if (RegisterType.TryParse(dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out RegisterType type))
                        {
                            // Setting DataType.NULL here raises this event for the data type
                            // column. Because the register type is a coil there, that branch makes
                            // no further change.
                            if (type.IsCoil)
                            {
                                dgvModbusClientMap[DATATPYE_COLUMN, e.RowIndex].Value = DataType.NULL;
                                dgvModbusClientMap[DATATPYE_COLUMN, e.RowIndex].ReadOnly = true;
                            }
                            else if (type.IsHolding && dgvModbusClientMap[DATATPYE_COLUMN, e.RowIndex].Value == DataType.NULL)
                            {
                                // UINT16 matches DEFAULT_DATATYPE, so a row that matches the
                                // defaults returns to an unmarked state.
                                dgvModbusClientMap[DATATPYE_COLUMN, e.RowIndex].Value = DataType.UINT16;
                                dgvModbusClientMap[DATATPYE_COLUMN, e.RowIndex].ReadOnly = false;
                            }
                        }
                        break;
                    // Marks changes against the device entry or DEFAULT_DATATYPE in the same way
                    // as the register type column.
                    case DATATPYE_COLUMN: //Check Enum
                        if ((mapEntry != null && mapEntry.Path.DataType.ToString() != dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString()) ||
                            (mapEntry == null && dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString() != DEFAULT_DATATYPE.ToString()))
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }
                        // Picking NULL on a holding row switches the register type to COIL.
                        // Through the event that raises, this locks the data type cell.
                        if (DataType.TryParse(dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out DataType dataType) && dataType == DataType.NULL
                                    && RegisterType.TryParse(dgvModbusClientMap[REGISTER_TYPE_COLUMN, e.RowIndex].Value.ToString(), out RegisterType rType) && rType.IsHolding)
                        {
                            dgvModbusClientMap[REGISTER_TYPE_COLUMN, e.RowIndex].Value = RegisterType.COIL;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Export runs only when CheckForErrors finds no duplicate entries. The busy form stays up
        /// until the task closes it.
        /// </summary>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            if(CheckForErrors())
            {
                //Create and initialize New Busy Wait
                NewBusyWait = new frmNewBusyWait(parent.patriot);
                //Export The CSV File
                ExportCSVFile();
                //Show New Busy Wait
                NewBusyWait.ShowDialog(this);
            }
        }

        private bool CellIsValidBasedOnBackColor(int columnIndex, int rowIndex)
        {
            var test = dgvModbusClientMap[columnIndex, rowIndex].Style.BackColor;
            return dgvModbusClientMap[ColName.Index, rowIndex].Style.BackColor != Color.Red;
        }

        /// <summary>
        /// Async Method To Export CSV File
        /// </summary>
        private Task<bool> ExportCSVFile()
        {
            // Runs the save dialog and the file write on a worker thread through Invoke. It
            // returns false only when writing fails, so a cancelled dialog also yields true. Every
            // path closes the busy form, which ends the caller's ShowDialog.
            return Task.Factory.StartNew(() =>
            {
                Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Getting Path");

                //Save File Parameters
                saveModbusClientFileDialog.FileName = "";
                saveModbusClientFileDialog.InitialDirectory = frmMain.ModbusDir;
                saveModbusClientFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";

                // The dialog is shown through Invoke because it has to run on the UI thread that
                // owns the form.
                if ((DialogResult)Invoke(new DialogResultOwnerDelegate(saveModbusClientFileDialog.ShowDialog), this) == DialogResult.OK)
                {
                    try
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Saving File");
                        saveCSVFileRoot = saveModbusClientFileDialog.FileName;
                        CSVFile = new FileStream(saveCSVFileRoot, FileMode.Create, FileAccess.Write);
                        saveCSVFile = new StreamWriter(CSVFile);

                        // Writing reads grid cells, so it runs on the UI thread. The return value
                        // reports whether all rows were written.
                        bool written = (bool)Invoke(new WriteCSVDelegate(WriteModbusClientFile), saveCSVFile);

                        //Close CSV File
                        saveCSVFile.Close();
                        CSVFile.Close();
                        // A false result is turned into an exception after both streams are
                        // closed, so it reaches the same error dialog as an I/O failure.
                        if (!written) throw new IOException("The file could not be written.");
                    }
                    catch
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Error");
                        frmDialog dialog = new frmDialog("An error occurred saving the file.", "Failed Saving File",
                            MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        Invoke(new DialogResultOwnerDelegate(dialog.ShowDialog), this);
                        Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }
                }
                Invoke(new VoidDelegate(NewBusyWait.Close));
                return true;
            });
        }

        /// <summary>
        /// Writes a header line, then exactly one line for every one of the 2000 rows, including
        /// blank rows. Each line has five values and a trailing comma. A text cell that is empty,
        /// or whose row has a red Name cell, is written as an empty field, while the two type
        /// columns are always written. Any exception gives false.
        /// </summary>
        public bool WriteModbusClientFile(StreamWriter ModbusClientFile)
        {
            try
            {
                ModbusClientFile.WriteLine("Name,Modbus ID,Address,Register Type,Datatype");

                // The loop bound is the fixed row count rather than the number of filled rows. A
                // file of 2001 lines therefore reads back into exactly the same row positions.
                for (int row = 0; row < NUM_MODBUS_CLIENT_REGISTERS; row++)
                {
                    string tag = "";
                    string modbusID = "";
                    string address = "";
                    string registerType = dgvModbusClientMap[ColRegisterType.Index, row].Value.ToString();
                    string datatype = dgvModbusClientMap[ColDataType.Index, row].Value.ToString();

                    // The Name, Modbus ID and address checks here all test the Name cell's colour,
                    // so a red name blanks all three fields for that row.
                    if (ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, row]) && CellIsValidBasedOnBackColor(ColName.Index, row))
                        tag = dgvModbusClientMap[ColName.Index, row].Value.ToString();

                    if (ValueIsNotEmpty(dgvModbusClientMap[ColModbusID.Index, row]) && CellIsValidBasedOnBackColor(ColModbusID.Index, row))
                        modbusID = dgvModbusClientMap[ColModbusID.Index, row].Value.ToString();

                    if (ValueIsNotEmpty(dgvModbusClientMap[ColAddress.Index, row]) && CellIsValidBasedOnBackColor(ColAddress.Index, row))
                        address = dgvModbusClientMap[ColAddress.Index, row].Value.ToString();

                    // An empty row becomes two leading empty fields, then the two type strings and
                    // a trailing comma. Values are not quoted, so a comma inside a name would
                    // split it into an extra field when the file is read back.
                    var data = string.Format("{0},{1},{2},{3},{4},", tag, modbusID, 
                                            address, registerType, datatype);
                    ModbusClientFile.WriteLine(data);
                }
                //Flush To Prevent Offset
                ModbusClientFile.Flush();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Invokes A CSV Metric Write File To Be Used For Asynchronous Queuing
        /// </summary>
        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            //Create and initialize New Busy Wait
            NewBusyWait = new frmNewBusyWait(parent.patriot);

            //Import The CSV File
            ImportCSVFileTask();

            //Show New Busy Wait
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Async Method To Import CSV File
        /// </summary>
        private Task<bool> ImportCSVFileTask()
        {
            // Picks a file, asks for confirmation, clears the grid and reads the file into it
            // through Invoke. Answering No returns false with the grid untouched, and a cancelled
            // file dialog returns true.
            return Task.Factory.StartNew(() =>
            {
                Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Getting File");

                openModbusClientFileDialog.FileName = "";
                openModbusClientFileDialog.InitialDirectory = frmMain.ModbusDir;
                openModbusClientFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";
                // The file dialog is shown through Invoke so that it runs on the UI thread.
                if ((DialogResult)Invoke(new DialogResultOwnerDelegate(openModbusClientFileDialog.ShowDialog), this) == DialogResult.OK)
                {
                    //Clear Table Confirmation
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Confirm Clearing Table?");
                    // Button2 makes No the default answer, so pressing Enter keeps the current
                    // data.
                    frmDialog dialog = new frmDialog("This will clear the current data. Do you want to proceed?", "Confirm Clearing Table",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    //If Conditions
                    if ((DialogResult)Invoke(new DialogResultOwnerDelegate(dialog.ShowDialog), this) == DialogResult.Yes)
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Table");
                        // The table is cleared before the file is opened, so a failed read leaves
                        // the cleared grid until the catch block refills it.
                        Invoke(new VoidBoolDelegate(ClearModbusClientMap), true);

                        try
                        {
                            openCSVFileRoot = openModbusClientFileDialog.FileName;
                            CSVFile = new FileStream(openCSVFileRoot, FileMode.Open, FileAccess.Read);
                            openCSVFile = new StreamReader(CSVFile);

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading Modbus Client File");
                            // Reading fills grid cells, so it runs on the UI thread. Exceptions
                            // thrown during the read propagate back through Invoke into this try
                            // block.
                            Invoke(new ReadCSVDelegate(ReadModbusClientFile), openCSVFile);

                            //Close CSV File
                            openCSVFile.Close();
                            CSVFile.Close();
                        }
                        catch
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Error");
                            dialog = new frmDialog("An error occurred reading the file.", "Failed Reading File",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            Invoke(new DialogResultOwnerDelegate(dialog.ShowDialog), this);
                            //Clear Corrupted Entries
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Page");
                            // After a failed import the grid is refilled from the device's current
                            // map entries, not left half-imported.
                            Invoke(new VoidDelegate(FillModbusClientMap));
                            Invoke(new VoidDelegate(NewBusyWait.Close));
                            return false;
                        }
                    }
                    else
                    {
                        // Answering No closes the busy form here, since the method returns before
                        // the final Close.
                        Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }
                }

                Invoke(new VoidDelegate(NewBusyWait.Close));
                return true;
            });
        }

        /// <summary>
        /// Reads the file line by line into consecutive grid rows, starting at row 0. A line with
        /// fewer than five comma-separated fields, or more than 2000 data lines, throws, and the
        /// caller's catch handles it.
        /// </summary>
        void ReadModbusClientFile(StreamReader ModbusClientFile)
        {
            // The change handler is detached so the import does not run every cell check. Only the
            // name check and the default register map are applied explicitly below. Imported IDs
            // and addresses are therefore never coloured red or yellow.
            dgvModbusClientMap.CellValueChanged -= dgvModbusClientMap_CellValueChanged;
            // The first line is the header written by WriteModbusClientFile and is discarded.
            string entry = ModbusClientFile.ReadLine(); //Skip First Line
            entry = ModbusClientFile.ReadLine();
            int count = 0;
            while (entry != null) //Write Each Line Into The Table Until We Reach End Of File
            {
                // A plain split on commas is used, so the trailing comma from export only adds an
                // ignored sixth field.
                string[] values = entry.Split(',');
                dgvModbusClientMap[ColName.Index, count].Value = values[NAME_COLUMN].Trim();
                // The name is checked against the device entry at the same row straight away,
                // because the event is detached.
                HandleTagColumn(count, GetMapEntry(count));
                dgvModbusClientMap[ColModbusID.Index, count].Value = values[MODBUS_ID_COLUMN].Trim();
                dgvModbusClientMap[ColAddress.Index, count].Value = values[ADDRESS_COLUMN].Trim();
                // A type string that does not parse leaves the default set when the table was
                // cleared.
                if(RegisterType.TryParse(values[REGISTER_TYPE_COLUMN].Trim(), out RegisterType regType))
                {
                    dgvModbusClientMap[ColRegisterType.Index, count].Value = regType;
                }
                if(DataType.TryParse(values[DATATPYE_COLUMN].Trim(), out DataType dataType))
                {
                    dgvModbusClientMap[ColDataType.Index, count].Value = dataType;
                }

                //Add Default Register Types
                ApplyDefaultRegisterMap(count);

                count++;
                entry = ModbusClientFile.ReadLine();
            }
            // Reattached only on normal completion. An exception thrown inside the loop leaves the
            // handler detached.
            dgvModbusClientMap.CellValueChanged += dgvModbusClientMap_CellValueChanged;
        }

        /// <summary>
        /// Clear Map passes false, which keeps the existing red and yellow marks on the editable
        /// columns.
        /// </summary>
        private void btnClearMap_Click(object sender, EventArgs e) => ClearModbusClientMap(false);

        /// <summary>
        /// KeyPreview is enabled, so these shortcuts reach the form before the grid handles the
        /// keys.
        /// </summary>
        private void frmPATRIoT_ModbusClientMap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.D) //Control-D Shortcut To Show Terminal
            {
                parent.ShowTerminal();
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Read-only cells, such as locked type cells and the Value column, are skipped.
                // Combo cells are reset to their defaults rather than blanked, because an empty
                // string is not one of their items.
                if(dgvModbusClientMap.SelectedCells.Count > 0)
                {
                    foreach (DataGridViewCell cell in dgvModbusClientMap.SelectedCells)
                    {
                        if (!cell.ReadOnly)
                        {
                            // Writing a cell here raises CellValueChanged, so the usual marking
                            // and default-map rules run for each cleared cell.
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
                                cell.Value = "";
                            }
                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                // With EnableWithoutHeaderText, the copied text is tab-separated cells with line
                // breaks between rows and no headers. This is the format that paste reads back.
                if(dgvModbusClientMap.SelectedCells.Count > 0 && dgvModbusClientMap.GetClipboardContent() != null)
                {
                    //Copy To Clipboard
                    Clipboard.SetDataObject(dgvModbusClientMap.GetClipboardContent());
                }
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                // Cut copies the selection, then clears the entire row of every selected cell, not
                // just the cell itself. Selecting one name cell therefore resets that whole row
                // and unlocks its type cells.
                if(dgvModbusClientMap.SelectedCells.Count > 0)
                {
                    //Copy To Clipboard
                    Clipboard.SetDataObject(dgvModbusClientMap.GetClipboardContent());

                    //Clear Copied Cells
                    foreach (DataGridViewCell cell in dgvModbusClientMap.SelectedCells)
                    {
                        cell.Value = "";
                        // Rows with several selected cells are cleared once per cell. The result
                        // is the same each time.
                        ClearModbusClientMapRow(cell.RowIndex);
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                //Cleanup Data
                string cleanText = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
                // Pasting starts from the row and column of the first item in SelectedCells.
                int rowStart = dgvModbusClientMap.SelectedCells[0].RowIndex;
                int columnStart = dgvModbusClientMap.SelectedCells[0].ColumnIndex;
                if (cleanText != null)
                {
                    //Create Arrays To Seperate Tabs and New Lines
                    char[] rowSplitter = { '\r', '\n' };
                    char[] columnSplitter = { '\t' };

                    //Split Data
                    string[] rowsInClipboard = cleanText.Split(rowSplitter, StringSplitOptions.RemoveEmptyEntries);

                    // Clipboard lines are split on CR and LF with empty entries dropped, so
                    // Windows line endings do not create blank rows and blank lines are skipped.
                    // Lines that would land past the last grid row are ignored.
                    for (int i = rowStart; i < rowsInClipboard.Length + rowStart; i++)
                    {
                        if (i < dgvModbusClientMap.Rows.Count)
                        {
                            string[] valuesInRow = rowsInClipboard[i - rowStart].Split(columnSplitter);
                            //Paste Into Columns
                            for (int j = 0; j < valuesInRow.Length; j++)
                            {
                                int colIndex = columnStart + j;
                                // Example: pasting "A\t1\r\nB\t2" with row 10 selected in the Name
                                // column sets rows 10 and 11 to names A and B with IDs 1 and 2.
                                // Values that would fall beyond the Value column, or into
                                // read-only cells, are dropped.
                                if (colIndex >= NAME_COLUMN && colIndex <= VALUE_COLUMN && !dgvModbusClientMap[colIndex, i].ReadOnly)
                                {
                                    if (colIndex == REGISTER_TYPE_COLUMN)
                                    {
                                        // Combo cells accept only text that parses to a type.
                                        // Anything else leaves the current value untouched.
                                        if (RegisterType.TryParse(valuesInRow[j], out RegisterType registerType))
                                        {
                                            dgvModbusClientMap[colIndex, i].Value = registerType;
                                        }
                                    }
                                    else if (colIndex == DATATPYE_COLUMN)
                                    {
                                        if (DataType.TryParse(valuesInRow[j], out DataType dataType))
                                        {
                                            dgvModbusClientMap[colIndex, i].Value = dataType;
                                        }
                                    }
                                    else
                                    {
                                        dgvModbusClientMap[colIndex, i].Value = valuesInRow[j];
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one row for every pair of picked address and Modbus ID, with the addresses in the
        /// outer loop. For example, two addresses and three IDs add six rows: first address with
        /// IDs 1, 2 and 3, then the second address with the same IDs.
        /// </summary>
        private void btnAddressPicker_Click(object sender, EventArgs e)
        {
            AddressDialog = new frmPATRIoT_AddressDialog(parent.patriot, frmPATRIoT_AddressDialog.Mode.ModbusClient);
            // Shown without an owner. Nothing is changed unless the dialog returns OK.
            if(AddressDialog.ShowDialog() == DialogResult.OK)
            {
                frmPATRIoT_AddressDialog.AddressHelperData ReturnData = AddressDialog.ReturnData;
                int row = 0;
                // The row cursor only moves forward, so each pair fills the next empty row after
                // the previous one. Occupied rows in between are skipped.
                foreach (frmPATRIoT_AddressDialog.AddressData data in ReturnData.AddressData)
                {
                    foreach (byte id in ReturnData.ModbusIDs)
                    {
                        //Find Empty Row If Necessary
                        while (row < dgvModbusClientMap.RowCount && !RowIsEmpty(row))
                        {
                            // Rows count as occupied unless RowIsEmpty holds, which includes rows
                            // that only have a non-default register type.
                            row++;
                        }
                        //Make Sure Data Can Be Inserted
                        if(row >= dgvModbusClientMap.RowCount)
                        {
                            // Stops at the first pair that finds no free row. Rows already filled
                            // by this click are kept.
                            frmDialog errorDialog = new frmDialog("Table is full, more rows cannot be inserted.", "Full Table", 
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                            errorDialog.ShowDialog();
                            return;
                        }

                        dgvModbusClientMap[ColName.Index, row].Value = data.Description;
                        dgvModbusClientMap[ColDataType.Index, row].Value = data.DataType;
                        // The ID is stored as a byte object rather than a string. The change
                        // handler reads it back through ToString.
                        dgvModbusClientMap[ColModbusID.Index, row].Value = id;
                        dgvModbusClientMap[ColAddress.Index, row].Value = data.Address;

                        //Special Register Idendification
                        if(data.DataType == DataType.NULL || data.RegType == RegisterType.COIL)
                        {
                            // A NULL data type forces a coil whatever register type the picker
                            // reported. Register types not listed below fall back to HOLDING.
                            // Setting the value raises CellValueChanged, which applies the coil
                            // and holding data-type rules.
                            dgvModbusClientMap[ColRegisterType.Index, row].Value = RegisterType.COIL;
                        }
                        else if(data.RegType == RegisterType.DISCRETE)
                        {
                            dgvModbusClientMap[ColRegisterType.Index, row].Value = RegisterType.DISCRETE;
                        }
                        else if(data.RegType == RegisterType.HOLDING)
                        {
                            dgvModbusClientMap[ColRegisterType.Index, row].Value = RegisterType.HOLDING;
                        }
                        else if(data.RegType == RegisterType.INPUT)
                        {
                            dgvModbusClientMap[ColRegisterType.Index, row].Value = RegisterType.INPUT;
                        }
                        else
                        {
                            dgvModbusClientMap[ColRegisterType.Index, row].Value = RegisterType.HOLDING;
                        }
                    }
                }
            }
        }

        //Catch Errors In dgvModbusClientMap
        private void dgvModbusClientMap_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid's own default error dialog. This handler shows the
            // column, the row, the exception and the rejected value instead.
            frmDialog errorDialog = new frmDialog("An Error has Occurred\n"
            + "Column " + e.ColumnIndex + " Row " + e.RowIndex + "\n" 
            + "Reason: " + e.Exception +"\n"
            + "Value: " + dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            errorDialog.ShowDialog();
        }

        /// <summary>
        /// Method To Return A Dialog Result To A Dialog (Used With Invoke)
        /// </summary>
        private delegate DialogResult DialogResultOwnerDelegate(IWin32Window owner);
        /// <summary>
        /// These delegate types let the worker tasks call form methods through Control.Invoke with
        /// matching signatures.
        /// </summary>
        private delegate void ReadCSVDelegate(StreamReader file);
        private delegate bool WriteCSVDelegate(StreamWriter file);
        private delegate void VoidBoolDelegate(bool boolean);
        /// <summary>
        /// Used for parameterless calls such as the busy form's DisplayMarquee and Close, and for
        /// FillModbusClientMap.
        /// </summary>
        private delegate void VoidDelegate();
        private delegate void StringDelegate(string s);
        private delegate bool TaskDoneDelegate(CommandStatus status);
        private delegate COMPort COMPortDelegate();
        private delegate int SelectedPortDelegate();
        private delegate string SelectedCOMHostnameDelegate();
        private delegate bool ConnectSerialDelegate(List<COMPort> COMPortList, COMPort PATRIoTCOMPort);
        private delegate bool ConnectTCPDelegate(string Hostname, int Port);

        /// <summary>
        /// Initialization 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and wires the grid, button, form closing and key events. The
        /// Columns.AddRange order (name, Modbus ID, address, register type, data type, value) fixes
        /// the column indices the constants depend on. AllowUserToAddRows and AllowUserToDeleteRows
        /// are false, so the grid keeps exactly the 2000 rows created by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_ModbusClientMap));
            this.dgvModbusClientMap = new System.Windows.Forms.DataGridView();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRegisterType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefreshModbusClient = new System.Windows.Forms.Button();
            this.btnWriteModbusClientMap = new System.Windows.Forms.Button();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.btnImportCSV = new System.Windows.Forms.Button();
            this.saveModbusClientFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openModbusClientFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnClearMap = new System.Windows.Forms.Button();
            this.lblSparkplugMapInfo = new System.Windows.Forms.Label();
            this.btnAddressPicker = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusClientMap)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvModbusClientMap
            // 
            this.dgvModbusClientMap.AllowUserToAddRows = false;
            this.dgvModbusClientMap.AllowUserToDeleteRows = false;
            this.dgvModbusClientMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvModbusClientMap.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvModbusClientMap.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvModbusClientMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvModbusClientMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvModbusClientMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColName,
            this.ColModbusID,
            this.ColAddress,
            this.ColRegisterType,
            this.ColDataType,
            this.ColValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvModbusClientMap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvModbusClientMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvModbusClientMap.Location = new System.Drawing.Point(12, 12);
            this.dgvModbusClientMap.Name = "dgvModbusClientMap";
            this.dgvModbusClientMap.RowHeadersWidth = 60;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dgvModbusClientMap.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvModbusClientMap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvModbusClientMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvModbusClientMap.Size = new System.Drawing.Size(776, 368);
            this.dgvModbusClientMap.TabIndex = 0;
            this.dgvModbusClientMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvModbusClientMap_CellValueChanged);
            this.dgvModbusClientMap.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvModbusClientMap_CurrentCellDirtyStateChanged);
            this.dgvModbusClientMap.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvModbusClientMap_DataError);
            // 
            // ColName
            // 
            this.ColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColName.FillWeight = 120F;
            this.ColName.HeaderText = "Name";
            this.ColName.Name = "ColName";
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColModbusID
            // 
            this.ColModbusID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColModbusID.FillWeight = 70F;
            this.ColModbusID.HeaderText = "Modbus ID";
            this.ColModbusID.Name = "ColModbusID";
            this.ColModbusID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColAddress
            // 
            this.ColAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColAddress.FillWeight = 60F;
            this.ColAddress.HeaderText = "Address";
            this.ColAddress.Name = "ColAddress";
            this.ColAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRegisterType
            // 
            this.ColRegisterType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRegisterType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColRegisterType.HeaderText = "Register Type";
            this.ColRegisterType.Name = "ColRegisterType";
            this.ColRegisterType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColDataType
            // 
            this.ColDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColDataType.FillWeight = 80F;
            this.ColDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColDataType.HeaderText = "Datatype";
            this.ColDataType.Name = "ColDataType";
            this.ColDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue.FillWeight = 90F;
            this.ColValue.HeaderText = "Value";
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnRefreshModbusClient
            // 
            this.btnRefreshModbusClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshModbusClient.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnRefreshModbusClient.Location = new System.Drawing.Point(632, 415);
            this.btnRefreshModbusClient.Name = "btnRefreshModbusClient";
            this.btnRefreshModbusClient.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshModbusClient.TabIndex = 5;
            this.btnRefreshModbusClient.Text = "Refresh";
            this.btnRefreshModbusClient.UseVisualStyleBackColor = true;
            this.btnRefreshModbusClient.Click += new System.EventHandler(this.btnRefreshModbusClient_Click);
            // 
            // btnWriteModbusClientMap
            // 
            this.btnWriteModbusClientMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteModbusClientMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnWriteModbusClientMap.Location = new System.Drawing.Point(713, 415);
            this.btnWriteModbusClientMap.Name = "btnWriteModbusClientMap";
            this.btnWriteModbusClientMap.Size = new System.Drawing.Size(75, 23);
            this.btnWriteModbusClientMap.TabIndex = 6;
            this.btnWriteModbusClientMap.Text = "Write";
            this.btnWriteModbusClientMap.UseVisualStyleBackColor = true;
            this.btnWriteModbusClientMap.Click += new System.EventHandler(this.btnWriteModbusClientMap_Click);
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnExportCSV.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnExportCSV.Location = new System.Drawing.Point(403, 415);
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.Size = new System.Drawing.Size(77, 23);
            this.btnExportCSV.TabIndex = 4;
            this.btnExportCSV.Text = "Export CSV";
            this.btnExportCSV.UseVisualStyleBackColor = true;
            this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
            // 
            // btnImportCSV
            // 
            this.btnImportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnImportCSV.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnImportCSV.Location = new System.Drawing.Point(320, 415);
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.Size = new System.Drawing.Size(77, 23);
            this.btnImportCSV.TabIndex = 3;
            this.btnImportCSV.Text = "Import CSV";
            this.btnImportCSV.UseVisualStyleBackColor = true;
            this.btnImportCSV.Click += new System.EventHandler(this.btnImportCSV_Click);
            // 
            // openModbusClientFileDialog
            // 
            this.openModbusClientFileDialog.FileName = "openFileDialog1";
            // 
            // btnClearMap
            // 
            this.btnClearMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnClearMap.Location = new System.Drawing.Point(12, 415);
            this.btnClearMap.Name = "btnClearMap";
            this.btnClearMap.Size = new System.Drawing.Size(111, 23);
            this.btnClearMap.TabIndex = 2;
            this.btnClearMap.Text = "Clear Map";
            this.btnClearMap.UseVisualStyleBackColor = true;
            this.btnClearMap.Click += new System.EventHandler(this.btnClearMap_Click);
            // 
            // lblSparkplugMapInfo
            // 
            this.lblSparkplugMapInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblSparkplugMapInfo.AutoSize = true;
            this.lblSparkplugMapInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSparkplugMapInfo.Location = new System.Drawing.Point(142, 392);
            this.lblSparkplugMapInfo.Name = "lblSparkplugMapInfo";
            this.lblSparkplugMapInfo.Size = new System.Drawing.Size(477, 15);
            this.lblSparkplugMapInfo.TabIndex = 7;
            this.lblSparkplugMapInfo.Text = "Modbus Addresses use Zero Based Addressing (Ex. Holding Register 40001 is entered" +
    " as 0)";
            // 
            // btnAddressPicker
            // 
            this.btnAddressPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressPicker.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddressPicker.Location = new System.Drawing.Point(12, 386);
            this.btnAddressPicker.Name = "btnAddressPicker";
            this.btnAddressPicker.Size = new System.Drawing.Size(111, 23);
            this.btnAddressPicker.TabIndex = 1;
            this.btnAddressPicker.Text = "Address Picker";
            this.btnAddressPicker.UseVisualStyleBackColor = true;
            this.btnAddressPicker.Click += new System.EventHandler(this.btnAddressPicker_Click);
            // 
            // frmPATRIoT_ModbusClientMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnAddressPicker);
            this.Controls.Add(this.lblSparkplugMapInfo);
            this.Controls.Add(this.btnClearMap);
            this.Controls.Add(this.btnExportCSV);
            this.Controls.Add(this.btnImportCSV);
            this.Controls.Add(this.btnWriteModbusClientMap);
            this.Controls.Add(this.btnRefreshModbusClient);
            this.Controls.Add(this.dgvModbusClientMap);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPATRIoT_ModbusClientMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Modbus RTU Client Polling List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_ModbusClientMap_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_ModbusClientMap_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvModbusClientMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
