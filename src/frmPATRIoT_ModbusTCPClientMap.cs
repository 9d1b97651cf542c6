/*
 * Keeps a fixed grid of Modbus TCP client poll entries (name, Modbus ID, address, register type,
 * datatype, live value) and keeps it in step with the device map in
 * parent.patriot.ModbusTCPClient.MapEntries. Edits are checked as they happen: a cell turns red
 * when it cannot be parsed and yellow when it differs from the device entry at the same row index,
 * and rows that point at a known device get locked default types. Refresh, Write, CSV export and
 * CSV import each create a new NewBusyWait dialog, start a thread-pool task and then show the
 * dialog modally. The task reaches the grid and the dialog only through Invoke, so its calls run
 * on the UI thread inside that modal loop. Write uploads "path,name" lines to a file on the
 * device, loads or erases the map, then rereads registers and rebuilds the grid. Closing the form
 * only hides it, so the grid keeps its contents between showings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    public partial class frmPATRIoT_ModbusTCPClientMap : Form
    {
        /// <summary>
        /// Each new or cleared row starts with these values. RowIsEmpty and the register/datatype
        /// branches of the change handler compare cell values against them, using == or ToString.
        /// </summary>
        public static readonly RegisterType DEFAULT_REGISTER_TYPE = RegisterType.HOLDING;
        public static readonly DataType DEFAULT_DATATYPE = DataType.UINT16;

        /// <summary>
        /// The grid gets this many rows once, in the constructor, and the designer stops users from
        /// adding or deleting rows. Clearing and CSV export walk exactly this many rows, and
        /// FillMapWithList or a CSV longer than this would index past the last row.
        /// </summary>
        public const int NUM_MODBUS_CLIENT_REGISTERS = 2000;
        /// <summary>
        /// An empty string marks an unused text cell. ValueIsNotEmpty treats null and "" alike, but
        /// whitespace counts as a value.
        /// </summary>
        public const string DEFAULT_TAG_NAME = "";
        public const string DEFAULT_MODBUS_ID = "";
        public const string DEFAULT_ADDRESS = "";
        public const string DEFAULT_VALUE = "";

        /// <summary>
        /// Device-side path that WriteLoadFile uploads the map text to, just before asking the
        /// device to load its map.
        /// </summary>
        public const string PATRIOT_FILE_PATH = "/lfs/config/ModbusTCPClient.csv";

        /// <summary>
        /// These indexes must match the column order in the designer's AddRange. The code uses them
        /// and ColX.Index interchangeably, and it also uses them as field positions in CSV lines
        /// and in FillMapWithList's string lists.
        /// </summary>
        public const int NAME_COLUMN = 0;
        public const int MODBUS_ID_COLUMN = 1;
        public const int ADDRESS_COLUMN = 2;
        public const int REGISTER_TYPE_COLUMN = 3;
        public const int DATATPYE_COLUMN = 4;
        public const int VALUE_COLUMN = 5;

        /// <summary>
        /// Owner form. It gives access to the device object (patriot), TCP reconnection, the radio
        /// node list and the register view that is refilled after a refresh.
        /// </summary>
        frmPATRIoT parent;
        /// <summary>
        /// Replaced before every background operation, because each task calls DisplayMessage, Done
        /// or Close on whatever instance this field holds. The modal ShowDialog keeps the user from
        /// starting a second operation while one is running.
        /// </summary>
        frmNewBusyWait NewBusyWait;

        /// <summary>
        /// While this is false, SetVisibleCore turns any request to show the form into a hide.
        /// </summary>
        public bool HasBeenShown = false;
        /// <summary>
        /// Stream fields shared by the export and import tasks. Each task opens them and closes
        /// them again within one run.
        /// </summary>
        FileStream CSVFile;
        StreamReader openCSVFile;
        private String openCSVFileRoot;
        StreamWriter saveCSVFile;
        private String saveCSVFileRoot;

        /// <summary>
        /// Binds both combo columns to object lists, then builds all rows at once so that later
        /// code can index any row from 0 to NUM_MODBUS_CLIENT_REGISTERS - 1 without checking.
        /// </summary>
        public frmPATRIoT_ModbusTCPClientMap(frmPATRIoT parent)
        {

            this.parent = parent;

            // This call is required by the designer.
            InitializeComponent();

            //Turn on double buffering to stay flicker-free!
            dgvModbusClientMap.DoubleBuffered(true);

            // ValueMember "This" makes each combo cell's Value the RegisterType or DataType object
            // itself, not its display text. That is why the rest of the code stores parsed objects
            // in these cells and compares them with ToString.
            ColRegisterType.DataSource = RegisterType.REGISTER_TYPES;
            ColRegisterType.DisplayMember = "Name";
            ColRegisterType.ValueMember = "This";

            ColDataType.DataSource = DataType.DataTypesAndBitPositions;
            ColDataType.DisplayMember = "Name";
            ColDataType.ValueMember = "This";

            // Row headers are numbered from 1 (row index 0 shows "1"), which matches the row
            // numbers that CheckForErrors prints.
            for (int i = 0; i < NUM_MODBUS_CLIENT_REGISTERS; i++)
            {
                dgvModbusClientMap.Rows.Add(DEFAULT_TAG_NAME, DEFAULT_MODBUS_ID, DEFAULT_ADDRESS, DEFAULT_REGISTER_TYPE, DEFAULT_DATATYPE, DEFAULT_VALUE);
                dgvModbusClientMap.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            // Hides the form and keeps it out of the taskbar until HasBeenShown is set, whatever
            // the caller asked for.
            if (!HasBeenShown)
            {
                value = false;
                ShowInTaskbar = false;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Read-only refresh of the device map into the grid. The busy dialog must exist before the
        /// task starts, because the task's first Invoke calls its methods. ShowDialog then pumps
        /// the messages that carry those Invoke calls, and it returns once the task closes the
        /// dialog.
        /// </summary>
        public void RefreshModbusClientMap()
        {
            parent.reconnectTcpOnPause();

            NewBusyWait = new frmNewBusyWait(parent.patriot);

            // The task is discarded here. Its outcome reaches the user only through the busy
            // dialog.
            _ = ApplyRefreshModbusClientMap(apply: false);

            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// True for any non-null value whose text is not "". For example, " " counts as filled.
        /// </summary>
        public bool ValueIsNotEmpty(DataGridViewCell cell)
        {
            return cell.Value != null && cell.Value.ToString() != "";
        }

        /// <summary>
        /// Checks only that the name, ID and address cells are filled. It does no parsing and
        /// ignores the combo columns.
        /// </summary>
        private bool RowContainsTagModbusAddress(int row)
        {
            return
                ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, row]) &&
                ValueIsNotEmpty(dgvModbusClientMap[ColModbusID.Index, row]) &&
                ValueIsNotEmpty(dgvModbusClientMap[ColAddress.Index, row]);
        }

        /// <summary>
        /// Parses the row straight into a new MapEntry's Path through out arguments, and accepts it
        /// only if every check passes in order. Row in range; ID parses as ushort and is at least
        /// 1; address parses as int; all three text cells filled; name is at most 32 characters (a
        /// null name gives a lifted null comparison, which is false); both types parse. Because of
        /// the ushort and int parses, an ID of 300 or an address of -1 passes here, while
        /// BuildWriteCommand's byte and ushort parses skip such rows.
        /// </summary>
        private bool ValidateModbusAddressListRow(int row, out ModbusTCPClient.MapEntry mapEntry)
        {
            mapEntry = new ModbusTCPClient.MapEntry();

            if (row < dgvModbusClientMap.RowCount &&
                ushort.TryParse(dgvModbusClientMap[ColModbusID.Index, row].Value?.ToString().Trim(), out mapEntry.Path.SlaveID) && mapEntry.Path.SlaveID >= 1 &&
                int.TryParse(dgvModbusClientMap[ColAddress.Index, row].Value?.ToString().Trim(), out mapEntry.Path.BaseAddress) && RowContainsTagModbusAddress(row) &&
                dgvModbusClientMap[ColName.Index, row].Value?.ToString().Length <= 32 &&
                RegisterType.TryParse(dgvModbusClientMap[ColRegisterType.Index, row].Value?.ToString().Trim(), out mapEntry.Path.RegisterType) &&
                DataType.TryParse(dgvModbusClientMap[ColDataType.Index, row].Value?.ToString().Trim(), out mapEntry.Path.DataType))
            {
                mapEntry.Name = dgvModbusClientMap[ColName.Index, row].Value?.ToString();
                return true;
            }

            // A failed row never returns a half-filled entry, so callers can rely on a non-null
            // mapEntry only when the result is true.
            mapEntry = null;
            return false;
        }

        /// <summary>
        /// Reports groups of equal valid rows and shows them in one modal dialog. Returns false if
        /// any group is found. Each valid row that has not yet been reported is compared, using
        /// MapEntry.Equals, with every later row. Address_Duplicates then stops later members of a
        /// reported group from starting a group of their own. This takes quadratic time over the
        /// 2000 rows.
        /// </summary>
        private bool CheckForErrors()
        {
            string Errors = string.Empty;
            bool Error = false;

            List<ModbusTCPClient.MapEntry> Address_Duplicates = new List<ModbusTCPClient.MapEntry>();

            for (int i = 0; i < dgvModbusClientMap.RowCount; i++)
            {
                DataGridViewRow Row = dgvModbusClientMap.Rows[i];

                // Address_Duplicates.Contains uses the same Equals as the inner scan. So when rows
                // 3, 7 and 9 match, rows 7 and 9 are skipped once row 3 has reported the group.
                if (RowContainsTagModbusAddress(i) && ValidateModbusAddressListRow(i, out var mapEntry) && !Address_Duplicates.Contains(mapEntry))
                {
                    List<int> Duplicates = new List<int>();

                    for (int j = i + 1; j < dgvModbusClientMap.Rows.Count; j++)
                    {
                        if (ValidateModbusAddressListRow(j, out var _mapEntry) && mapEntry.Equals(_mapEntry))
                        {
                            Duplicates.Add(j);
                        }
                    }

                    if (Duplicates.Count > 0)
                    {
                        Error = true;
                        // Uses 1-based row numbers. For rows 3, 7 and 9 (indexes 2, 6, 8),
                        // Duplicates is [6, 8]. The loop below appends ", 7", then " and 9\n",
                        // which gives "on rows 3, 7 and 9".
                        Errors += "Duplicate entries for Modbus ID " + mapEntry.Path.SlaveID.ToString() + ", Address " + mapEntry.Path.BaseAddress.ToString() + " on rows " + (i + 1).ToString();

                        for (int j = 0; j < Duplicates.Count; j++)
                        {
                            if (j == Duplicates.Count - 1)
                            {
                                Errors += " and " + (Duplicates[j] + 1).ToString() + "\n";
                            }
                            else
                            {
                                Errors += ", " + (Duplicates[j] + 1).ToString();
                            }
                        }

                        if (!Address_Duplicates.Contains(mapEntry))
                        {
                            Address_Duplicates.Add(mapEntry);
                        }
                    }
                }
            }

            if (Error)
            {
                frmDialog ErrorDialog =
                    new frmDialog(
                        "The Modbus RTU Client Polling List contains the following errors:\n\n" + Errors,
                        "Modbus Polling List Errors",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button2);

                // This is reached from click handlers on the UI thread, where Invoke runs the
                // dialog at once. The method returns false only after the user closes the dialog.
                Invoke(new DialogResultOwnerDelegate(ErrorDialog.ShowDialog), this);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the upload text with one "opcItemPath,name\n" line per qualifying row, in grid
        /// order. A row is skipped without any message if its name is empty or red, its ID is not a
        /// byte of at least 1, its address is not a ushort, or a type does not parse. The result is
        /// an empty string when no row qualifies; ApplyRefreshModbusClientMap then erases the map
        /// and WriteMap returns MISSINGFILE.
        /// </summary>
        private string BuildWriteCommand()
        {
            string Write = string.Empty;

            for (int i = 0; i < dgvModbusClientMap.Rows.Count; i++)
            {
                if (
                    ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, i]) && CellIsValidBasedOnBackColor(ColName.Index, i) &&
                    ValueIsNotEmpty(dgvModbusClientMap[ColModbusID.Index, i]) &&
                    byte.TryParse(dgvModbusClientMap[ColModbusID.Index, i].Value.ToString(), out byte ModbusID) && ModbusID >= 1 &&
                    ValueIsNotEmpty(dgvModbusClientMap[ColAddress.Index, i]) &&
                    ushort.TryParse(dgvModbusClientMap[ColAddress.Index, i].Value.ToString(), out ushort Address) &&
                    RegisterType.TryParse(dgvModbusClientMap[ColRegisterType.Index, i].Value.ToString(), out RegisterType registerType) &&
                    DataType.TryParse(dgvModbusClientMap[ColDataType.Index, i].Value.ToString(), out DataType dataType)
                   )
                {
                    // The ItemPath exists only to produce the device path text for the line. Its
                    // SlaveID takes the byte ID and its BaseAddress the ushort address.
                    ItemPath Path = new ItemPath();
                    Path.SlaveID = ModbusID;
                    Path.BaseAddress = Address;
                    Path.RegisterType = registerType;
                    Path.DataType = dataType;

                    Write += string.Format("{0},{1}\n", Path.opcItemPath, dgvModbusClientMap[ColName.Index, i].Value.ToString());
                }
            }
            return Write;
        }

        /// <summary>
        /// Opens the SMP console, clears it and calls Echo to confirm the console responds. It then
        /// uploads the map text as UTF-8 to PATRIOT_FILE_PATH, closes the console and asks the
        /// Modbus TCP client to load the map. It returns the first status that is not SUCCESS;
        /// otherwise it returns LoadMap's status.
        /// </summary>
        private CommandStatus WriteLoadFile(string write)
        {
            CommandStatus status = CommandStatus.SUCCESS;

            parent.patriot.ConsoleSMP.Open();

            //Clear Console
            parent.patriot.SMPServer.Clear_Command();
            status = parent.patriot.SMPServer.Echo();

            if (status != CommandStatus.SUCCESS)
            {
                return status;
            }

            //Write File
            status = parent.patriot.SMPServer.FileUpload(System.Text.Encoding.UTF8.GetBytes(write), PATRIOT_FILE_PATH);

            if (status != CommandStatus.SUCCESS)
            {
                return status;
            }

            parent.patriot.ConsoleSMP.Close();

            // LoadMap runs only after the upload succeeded and the console was closed, so the
            // device reads a complete file.
            status = parent.patriot.ModbusTCPClient.LoadMap();

            return status;
        }

        /// <summary>
        /// Runs on a thread-pool thread and reaches the UI only through Invoke. With apply set, it
        /// writes or erases the device map and waits 3 s before rereading. Then it refreshes
        /// registers and, on success, rebuilds the grid from the device. The whole sequence repeats
        /// until NewBusyWait.Done(status) returns true, so Done decides whether a failed pass is
        /// retried.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshModbusClientMap(bool apply)
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.SUCCESS;
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");

                    // Every pass starts by getting a console prompt. If that fails, the pass skips
                    // straight to Done with the failing status.
                    status = parent.patriot.GetConsolePrompt();

                    if (status == CommandStatus.SUCCESS)
                    {
                        if (apply)
                        {
                            // The grid is read here from the worker thread, at the moment the user
                            // has already committed the rows.
                            string Write = BuildWriteCommand();

                            if (!string.IsNullOrEmpty(Write))
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Writing Map");

                                status = WriteLoadFile(Write);

                                // In a do-while, continue jumps to the while condition, so a
                                // failed upload goes straight to Done without the sleep or the
                                // refresh.
                                if (status != CommandStatus.SUCCESS) continue;
                            }
                            else
                            {
                                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Map");

                                // When no row qualifies for the upload, the device map is erased
                                // instead of being sent an empty file.
                                status = parent.patriot.ModbusTCPClient.EraseMap();

                                if (status != CommandStatus.SUCCESS) continue;
                            }

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Applying Map");

                            //wait 3 seconds for registers to stabalize
                            Thread.Sleep(3000);
                        }

                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Registers");

                        // The grid is rebuilt only if the register refresh succeeds. Otherwise the
                        // user's edits stay on screen.
                        status = parent.patriot.ModbusTCPClient.RefreshRegisters();

                        if (status == CommandStatus.SUCCESS)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Map");
                            // Clearing with styles first is needed because FillModbusClientMap
                            // writes only the rows it has entries for and leaves every other row
                            // as it was.
                            Invoke(new VoidBoolDelegate(ClearModbusClientMap), true);

                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling ModbusTCP Client Map");
                            Invoke(new VoidDelegate(FillModbusClientMap));
                            // After the grid, the parent's register view is refilled from the same
                            // refreshed data.
                            Invoke(new VoidDelegate(parent.FillModbusTCPClientRegisters));
                        }
                    }
                }
                while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));

                // The status is the one last passed to Done. The callers in this form discard the
                // task and do not read it.
                return status;
            });
        }

        private bool RowIsEmpty(int row)
        {
            //returns true if all cells in a row are empty or equal to their default value.
            bool NameIsStock = !ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, row]);
            bool ModbusIDIsStock = !ValueIsNotEmpty(dgvModbusClientMap[ColModbusID.Index, row]);
            bool AddressIsStock = !ValueIsNotEmpty(dgvModbusClientMap[ColAddress.Index, row]);
            bool RegisterTypeIsStock = dgvModbusClientMap[ColRegisterType.Index, row].Value == DEFAULT_REGISTER_TYPE;
            bool DatatypeIsStock = dgvModbusClientMap[ColDataType.Index, row].Value == DEFAULT_DATATYPE;

            return (NameIsStock && ModbusIDIsStock && AddressIsStock && RegisterTypeIsStock && DatatypeIsStock);
        }

        /// <summary>
        /// Resets all NUM_MODBUS_CLIENT_REGISTERS rows through ClearModbusClientMapRow. The Clear
        /// Map button passes false, which keeps the colours on the five editable columns. A refresh
        /// or import passes true, which removes them.
        /// </summary>
        public void ClearModbusClientMap(bool clearStyles = true)
        {
            //for each row
            for (int i = 0; i < NUM_MODBUS_CLIENT_REGISTERS; i++)
            {
                ClearModbusClientMapRow(i, clearStyles);
            }
        }

        private void ClearModbusClientMapRow(int row, bool clearStyles = true)
        {
            // SetValues puts the defaults into all six cells in column order, so the argument
            // order must match the designer's columns.
            dgvModbusClientMap.Rows[row].SetValues(DEFAULT_TAG_NAME, DEFAULT_MODBUS_ID, DEFAULT_ADDRESS, DEFAULT_REGISTER_TYPE, DEFAULT_DATATYPE, DEFAULT_VALUE);
            dgvModbusClientMap[ColName.Index, row].Tag = null;

            if (clearStyles)
            {
                //change each cell to new default style
                dgvModbusClientMap[ColName.Index, row].Style = null;
                dgvModbusClientMap[ColModbusID.Index, row].Style = null;
                dgvModbusClientMap[ColAddress.Index, row].Style = null;
                dgvModbusClientMap[ColRegisterType.Index, row].Style = null;
                dgvModbusClientMap[ColDataType.Index, row].Style = null;
            }
            // The Value column's colour (for example red for "Error") is always removed, whatever
            // clearStyles says.
            dgvModbusClientMap[ColValue.Index, row].Style = null;
            // Unlocks the combo cells that ApplyDefaultRegisterMap or the coil handling may have
            // made read-only.
            dgvModbusClientMap[ColRegisterType.Index, row].ReadOnly = false;
            dgvModbusClientMap[ColDataType.Index, row].ReadOnly = false;
        }

        /// <summary>
        /// A cell is usable when it has a non-empty value and is not marked red. Yellow, meaning
        /// changed from the device, still counts as valid.
        /// </summary>
        private bool CellIsValid(DataGridViewCell cell)
        {
            return
                cell.Value != null &&
                cell.Value.ToString() != "" &&
                cell.Style.BackColor != Color.Red;
        }

        /// <summary>
        /// Requires valid name, ID and address cells. The combo columns are not checked because
        /// they always hold a value.
        /// </summary>
        private bool RowIsComplete(DataGridViewRow row)
        {
            return CellIsValid(row.Cells[NAME_COLUMN]) && CellIsValid(row.Cells[MODBUS_ID_COLUMN]) && CellIsValid(row.Cells[ADDRESS_COLUMN]);
        }

        /// <summary>
        /// Rebuilds the list from scratch, adding five strings per complete row in grid order.
        /// Incomplete rows are skipped without leaving a gap, so list positions need not match grid
        /// rows. The types are stored as their ToString text. The method returns true if at least
        /// one row was added.
        /// </summary>
        public bool FillListWithMap(List<List<string>> list)
        {
            int index = 0;
            list.Clear();
            foreach (DataGridViewRow row in dgvModbusClientMap.Rows)
            {
                if (RowIsComplete(row))
                {

                    list.Add(new List<string>());

                    list[index].Add(row.Cells[NAME_COLUMN].Value.ToString());
                    list[index].Add(row.Cells[MODBUS_ID_COLUMN].Value.ToString());
                    list[index].Add(row.Cells[ADDRESS_COLUMN].Value.ToString());
                    list[index].Add(row.Cells[REGISTER_TYPE_COLUMN].Value.ToString());
                    list[index].Add(row.Cells[DATATPYE_COLUMN].Value.ToString());

                    index++;
                }
            }
            return index > 0;
        }

        /// <summary>
        /// Clears the grid with styles, then writes each valid sublist into the next free row
        /// starting at row 0. Invalid sublists are skipped without leaving a gap. Each sublist
        /// needs at least five elements. The ID must parse as a byte (0 is accepted here) and the
        /// address as a ushort. Returns true if at least one row was filled.
        /// </summary>
        public bool FillMapWithList(List<List<string>> full_list)
        {
            ClearModbusClientMap(true);

            int index = 0;

            foreach (List<string> subList in full_list)
            {
                if (subList[NAME_COLUMN].Length <= 32 && byte.TryParse(subList[MODBUS_ID_COLUMN], out byte modbusIDValue) && ushort.TryParse(subList[ADDRESS_COLUMN], out ushort AddressValue)
                    && RegisterType.TryParse(subList[REGISTER_TYPE_COLUMN], out RegisterType registerTypeValue) && DataType.TryParse(subList[DATATPYE_COLUMN], out DataType datatypeValue))
                {
                    // Rows[index] throws once index reaches NUM_MODBUS_CLIENT_REGISTERS, so the
                    // list must not hold more valid entries than the grid has rows.
                    DataGridViewRow row = dgvModbusClientMap.Rows[index];

                    row.Cells[NAME_COLUMN].Value = subList[NAME_COLUMN];
                    row.Cells[MODBUS_ID_COLUMN].Value = subList[MODBUS_ID_COLUMN];
                    row.Cells[ADDRESS_COLUMN].Value = subList[ADDRESS_COLUMN];
                    row.Cells[REGISTER_TYPE_COLUMN].Value = registerTypeValue;
                    row.Cells[DATATPYE_COLUMN].Value = datatypeValue;

                    index++;
                }
            }
            // Refreshes the current cell's editing control, which may still show the value from
            // before the cells were replaced.
            dgvModbusClientMap.RefreshEdit();

            if (index > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Compares as text. The list's type strings must therefore equal the ToString text of the
        /// RegisterType and DataType objects in the cells.
        /// </summary>
        private bool RowMatchesList(DataGridViewRow row, List<string> list)
        {
            return RowIsComplete(row) &&
                list[NAME_COLUMN] == row.Cells[NAME_COLUMN].Value.ToString() &&
                list[MODBUS_ID_COLUMN] == row.Cells[MODBUS_ID_COLUMN].Value.ToString() &&
                list[ADDRESS_COLUMN] == row.Cells[ADDRESS_COLUMN].Value.ToString() &&
                list[REGISTER_TYPE_COLUMN] == row.Cells[REGISTER_TYPE_COLUMN].Value.ToString() &&
                list[DATATPYE_COLUMN] == row.Cells[DATATPYE_COLUMN].Value.ToString();
        }

        /// <summary>
        /// True when the list is shorter than the grid and its entries match grid rows 0 to
        /// list.Count - 1 in order. Rows after that are not checked. For example, a 3-entry list
        /// checks only rows 0–2, and a filled row 3 does not make the result false. An empty list
        /// gives true.
        /// </summary>
        public bool ListMatchesMap(List<List<string>> list)
        {
            if (list.Count < dgvModbusClientMap.RowCount)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (!RowMatchesList(dgvModbusClientMap.Rows[i], list[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes each device map entry not named "Unknown" into the next grid row, so skipped
        /// entries shift the later ones up. The change handler is detached so these bulk writes do
        /// not recolour cells or rerun default-tag logic cell by cell. Rows past the last entry are
        /// not touched, so callers clear the grid first.
        /// </summary>
        public void FillModbusClientMap()
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            dgvModbusClientMap.CellValueChanged -= new DataGridViewCellEventHandler(dgvModbusClientMap_CellValueChanged);

            int ModbusTCPClientRegisterMapIndex = 0;

            foreach (ModbusTCPClient.MapEntry mapEntry in parent.patriot.ModbusTCPClient.MapEntries)
            {
                if (mapEntry.Name != "Unknown")
                {
                    dgvModbusClientMap[ColName.Index, ModbusTCPClientRegisterMapIndex].Value = mapEntry.Name;
                    dgvModbusClientMap[ColModbusID.Index, ModbusTCPClientRegisterMapIndex].Value = mapEntry.Path.SlaveID.ToString();
                    dgvModbusClientMap[ColAddress.Index, ModbusTCPClientRegisterMapIndex].Value = mapEntry.Path.BaseAddressToString;
                    dgvModbusClientMap[ColRegisterType.Index, ModbusTCPClientRegisterMapIndex].Value = mapEntry.Path.RegisterType;
                    dgvModbusClientMap[ColDataType.Index, ModbusTCPClientRegisterMapIndex].Value = mapEntry.Path.DataType;

                    // When the client is enabled, the live value is shown, and a flagged entry
                    // shows "Error" on red instead. When it is disabled, every row shows
                    // "Offline".
                    if (parent.patriot.ModbusTCPClient.Enabled)
                    {
                        dgvModbusClientMap[ColValue.Index, ModbusTCPClientRegisterMapIndex].Value = mapEntry.Value;

                        if (mapEntry.Error)
                        {
                            dgvModbusClientMap[ColValue.Index, ModbusTCPClientRegisterMapIndex].Value = "Error";
                            dgvModbusClientMap[ColValue.Index, ModbusTCPClientRegisterMapIndex].Style.BackColor = Color.Red;
                        }
                    }
                    else
                    {
                        dgvModbusClientMap[ColValue.Index, ModbusTCPClientRegisterMapIndex].Value = "Offline";
                    }

                    // Runs once per filled row so that known device addresses get their default
                    // types locked. Its own direct call to the change handler still runs while the
                    // event is detached.
                    ApplyDefaultRegisterMap(ModbusTCPClientRegisterMapIndex);

                    ModbusTCPClientRegisterMapIndex++;
                }
            }
            dgvModbusClientMap.CellValueChanged += new DataGridViewCellEventHandler(dgvModbusClientMap_CellValueChanged);
        }

        /*
         *
         * Form Events
         *
         */

        private void frmPATRIoT_ModbusClientMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            //This prevents the form from disposing when closed, by hiding it instead.
            e.Cancel = true;
            // A hidden form keeps its grid, so the next showing displays the same rows and
            // colours.
            Hide();
        }

        private void btnRefreshModbusClient_Click(object sender, EventArgs e)
        {
            RefreshModbusClientMap();
        }

        /// <summary>
        /// Runs the same reconnect, busy-dialog and read-only refresh sequence as
        /// RefreshModbusClientMap.
        /// </summary>
        private void btnUpdateMetrics_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();

            NewBusyWait = new frmNewBusyWait(parent.patriot);

            _ = ApplyRefreshModbusClientMap(apply: false);

            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Commits the pending edit as soon as the current cell becomes dirty, so a combo choice
        /// raises CellValueChanged at once instead of when the cell loses focus.
        /// </summary>
        private void dgvModbusClientMap_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            if (dgvModbusClientMap.IsCurrentCellDirty && dgvModbusClientMap.CurrentCell.Value != null)
            {
                dgvModbusClientMap.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Uploads and loads the map on the caller's thread. It runs no duplicate checks and shows
        /// no busy dialog. Unlike the Write button path, it returns MISSINGFILE when no row
        /// qualifies instead of erasing the map.
        /// </summary>
        public CommandStatus WriteMap()
        {
            string Write = BuildWriteCommand();

            if (!string.IsNullOrEmpty(Write))
            {
                return WriteLoadFile(Write);
            }

            return CommandStatus.MISSINGFILE;
        }

        /// <summary>
        /// Before any upload, rejects every row whose Modbus ID text equals the PATRIoT's own ID or
        /// a radio node's ID. It then runs CheckForErrors, and only then starts the apply task.
        /// </summary>
        private void btnWriteModbusClientMap_Click(object sender, EventArgs e)
        {
            List<int> DuplicateModbusIDFoundinNodes = new List<int>();

            for (int i = 0; i < dgvModbusClientMap.RowCount; i++)
            {
                // The comparison is between strings. "5" matches ID 5, but "05" or " 5" does not.
                if (parent.patriot.ModbusID.ToString() == dgvModbusClientMap[MODBUS_ID_COLUMN, i].Value?.ToString())
                {
                    DuplicateModbusIDFoundinNodes.Add(parent.patriot.ModbusID);
                }
                else
                {
                    foreach (RadioNode RadioNode in parent.patriot.RadioNodes.List)
                    {
                        if (RadioNode.ModbusID.ToString() == dgvModbusClientMap[MODBUS_ID_COLUMN, i].Value?.ToString())
                        {
                            DuplicateModbusIDFoundinNodes.Add(RadioNode.ModbusID);
                        }
                    }
                }
            }

            if (DuplicateModbusIDFoundinNodes.Count > 0)
            {
                // Sorting first matters: Distinct keeps first-occurrence order, so the message
                // lists unique IDs in ascending order. For example, [7, 5, 5] becomes "5, 7".
                DuplicateModbusIDFoundinNodes.Sort();

                List<int> UniqueDuplicateModbusIDs = DuplicateModbusIDFoundinNodes.Distinct().ToList();

                string DuplicateModbusIDs = string.Join(", ", UniqueDuplicateModbusIDs);

                frmDialog DuplicateModbusIDErrorDialog =
                    new frmDialog(
                        "Modbus ID(s) that appear in Radio Nodes may not be duplicated in Modbus TCP devices.\r\n\r\n" +
                        "Change the following Modbus ID(s) in the Modbus RTU Client Polling List:\r\n" +
                        DuplicateModbusIDs,
                        "Duplicate Modbus IDs",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                Invoke(new DialogResultOwnerDelegate(DuplicateModbusIDErrorDialog.ShowDialog), this);
                return;
            }


            if (CheckForErrors())
            {
                parent.reconnectTcpOnPause();

                NewBusyWait = new frmNewBusyWait(parent.patriot);

                _ = ApplyRefreshModbusClientMap(apply: true);

                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Colours the name cell. Red means longer than 32 characters. Yellow means it differs from
        /// the device entry at this row index: it is empty or has other text when an entry exists,
        /// or it is filled when none exists. Otherwise the style is reset. Red takes priority, and
        /// BuildWriteCommand and CSV export leave out red names.
        /// </summary>
        private void HandleTagColumn(int row, ModbusTCPClient.MapEntry map_entry)
        {
            if (
                dgvModbusClientMap[ColName.Index, row].Value != null && dgvModbusClientMap[ColName.Index, row].Value.ToString().Length > 32)
            {
                dgvModbusClientMap[ColName.Index, row].Style.BackColor = Color.Red;
            }
            else if (
                ((map_entry != null && (dgvModbusClientMap[ColName.Index, row].Value == null || dgvModbusClientMap[ColName.Index, row].Value.ToString() == "" || dgvModbusClientMap[ColName.Index, row].Value.ToString() != map_entry.Name))
                || (map_entry == null && ValueIsNotEmpty(dgvModbusClientMap[ColName.Index, row]))))
            {
                dgvModbusClientMap[ColName.Index, row].Style.BackColor = Color.Yellow;
            }
            else
            {
                dgvModbusClientMap[ColName.Index, row].Style = null;
            }
        }

        /// <summary>
        /// Looks up the device entry by grid row index and returns null past the end of MapEntries.
        /// Rows beyond the device map are therefore compared against empty or default values.
        /// </summary>
        private ModbusTCPClient.MapEntry GetMapEntry(int row)
        {
            return parent.patriot.ModbusTCPClient.MapEntries.Count > row ? parent.patriot.ModbusTCPClient.MapEntries[row] : null;
        }

        /// <summary>
        /// When the row's ID is a byte of at least 1 and its address a ushort, it finds the device
        /// type. A radio node with that ID comes first; failing that, the PATRIoT itself, with type
        /// 248, if the ID matches its own. It then asks DefaultTags for a tag at that address. A
        /// found tag forces and locks the register and datatype cells. No tag unlocks the register
        /// type and reruns the register-type handling. When no device matches, the locks are left
        /// as they are.
        /// </summary>
        private void ApplyDefaultRegisterMap(int row)
        {
            DataGridViewRow Row = dgvModbusClientMap.Rows[row];

            if (
                Row.Cells[ColModbusID.Index].Value != null && Row.Cells[ColAddress.Index].Value != null && byte.TryParse(Row.Cells[ColModbusID.Index].Value.ToString(), out byte ModbusID) && ModbusID >= 1 &&
                ushort.TryParse(Row.Cells[ColAddress.Index].Value.ToString(), out ushort Address)
               )
            {
                int DeviceType = -1;
                string DeviceName = null;

                // DeviceName serves only to show whether a device was found, so the PATRIoT check
                // below runs only when no radio node has this ID.
                if (parent.patriot.RadioNodes.GetRadioNode(ModbusID, out RadioNode RadioNode))
                {
                    DeviceType = RadioNode.DeviceType;
                    DeviceName = RadioNode.NodeName;
                }

                if (DeviceName == null && ModbusID == parent.patriot.ModbusID)
                {
                    DeviceType = 248;
                    DeviceName = parent.patriot.Name;
                }

                if (DeviceType != -1)
                {
                    DefaultTag Tag = DefaultTags.GetDefaultTag(DeviceType, Address);

                    // For type 43 the lookup also uses the register count from the first entry in
                    // the parent's RadioNodeList with the same ID. If there is no such entry, the
                    // tag from the plain lookup above is kept.
                    if (43 == DeviceType) // Override PATRIOT
                    {
                        foreach (RadioNodeInfo _RadioNode in parent.RadioNodeList)
                        {
                            if (_RadioNode.ModbusID == ModbusID)
                            {
                                Tag = DefaultTags.GetDefaultTag(DeviceType, _RadioNode.RegisterCount, Address);
                                break;
                            }
                        }
                    }

                    if (Tag != null)
                    {
                        if (Tag.RegisterType.IsCoil)
                        {
                            // Setting these cell values raises CellValueChanged when the handler
                            // is attached. The register-type case then sets the datatype for coils
                            // and holding registers as well.
                            Row.Cells[ColRegisterType.Index].Value = RegisterType.COIL;
                            Row.Cells[ColDataType.Index].Value = DataType.NULL;
                        }
                        else
                        {
                            Row.Cells[ColRegisterType.Index].Value = RegisterType.HOLDING;
                            Row.Cells[ColDataType.Index].Value = Tag.DataType;
                        }
                        Row.Cells[ColRegisterType.Index].ReadOnly = true;
                        Row.Cells[ColDataType.Index].ReadOnly = true;

                        return;
                    }
                    else
                    {
                        Row.Cells[ColRegisterType.Index].ReadOnly = false;
                        // Calling the handler by hand reapplies the register-type rules even while
                        // FillModbusClientMap or ReadModbusClientFile has the event detached.
                        dgvModbusClientMap_CellValueChanged(this, new DataGridViewCellEventArgs(ColRegisterType.Index, row));
                    }
                }
            }
            else
            {
                // When the ID or address cannot be parsed, no default tag can apply, so both
                // combos are unlocked.
                if (Row.Cells[ColRegisterType.Index].ReadOnly || Row.Cells[ColDataType.Index].ReadOnly)
                {
                    Row.Cells[ColRegisterType.Index].ReadOnly = false;
                    Row.Cells[ColDataType.Index].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Handles edits cell by cell. Red marks a value that cannot be parsed, yellow marks a
        /// difference from the device entry at the same row index (or from the defaults when there
        /// is none), and a null style marks a match. Events with row -1 are ignored, and the Value
        /// column has no case. Changes to the ID or address rerun ApplyDefaultRegisterMap. Changes
        /// to a register type or datatype keep coil rows at the NULL datatype.
        /// </summary>
        private void dgvModbusClientMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            if (columnIndex >= NAME_COLUMN && rowIndex >= 0)
            {
                ModbusTCPClient.MapEntry MapEntry = GetMapEntry(rowIndex);
                switch (columnIndex)
                {
                    case NAME_COLUMN:
                        HandleTagColumn(rowIndex, MapEntry);
                        break;
                    case MODBUS_ID_COLUMN:
                        // For example, with a device SlaveID of 3, "abc" or "0" turns red, "4"
                        // turns yellow, "3" resets the style, and an emptied cell turns yellow.
                        // With no device entry, any valid byte turns yellow and an empty cell
                        // resets the style.
                        if (ValueIsNotEmpty(dgvModbusClientMap[columnIndex, rowIndex]) && !(byte.TryParse(dgvModbusClientMap[columnIndex, rowIndex].Value.ToString(), out byte ModbusID) && ModbusID >= 1))
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style.BackColor = Color.Red;
                        }
                        else if ((MapEntry != null && (dgvModbusClientMap[columnIndex, rowIndex].Value == null || dgvModbusClientMap[columnIndex, rowIndex].Value.ToString() == "" || (byte.TryParse(dgvModbusClientMap[columnIndex, rowIndex].Value.ToString(), out ModbusID) && ModbusID != MapEntry.Path.SlaveID)))
                                 || (MapEntry == null && dgvModbusClientMap[columnIndex, rowIndex].Value != null && byte.TryParse(dgvModbusClientMap[columnIndex, rowIndex].Value.ToString(), out ModbusID)))
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style = null;
                        }
                        ApplyDefaultRegisterMap(rowIndex);
                        break;
                    case ADDRESS_COLUMN:
                        // The address rules work the same way with a ushort parse. With a device
                        // address of 100, "70000" turns red, "101" turns yellow and "100" resets
                        // the style.
                        if (ValueIsNotEmpty(dgvModbusClientMap[columnIndex, rowIndex]) && !ushort.TryParse(dgvModbusClientMap[columnIndex, rowIndex].Value.ToString(), out ushort address))
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style.BackColor = Color.Red;
                        }
                        else if ((MapEntry != null && (dgvModbusClientMap[columnIndex, rowIndex].Value == null || dgvModbusClientMap[columnIndex, rowIndex].Value.ToString() == "" || (ushort.TryParse(dgvModbusClientMap[columnIndex, rowIndex].Value.ToString(), out address) && address != MapEntry.Path.BaseAddress)))
                                 || (MapEntry == null && dgvModbusClientMap[columnIndex, rowIndex].Value != null && ushort.TryParse(dgvModbusClientMap[columnIndex, rowIndex].Value.ToString(), out address)))
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style = null;
                        }
                        ApplyDefaultRegisterMap(rowIndex);
                        break;
                    case REGISTER_TYPE_COLUMN:
                        // These are text comparisons. Every row is built with default objects, so
                        // the combo cell's Value is expected to be non-null here.
                        if ((MapEntry != null && MapEntry.Path.RegisterType.ToString() != dgvModbusClientMap[columnIndex, rowIndex].Value.ToString())
                                 || (MapEntry == null && dgvModbusClientMap[columnIndex, rowIndex].Value.ToString() != DEFAULT_REGISTER_TYPE.ToString()))
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style = null;
                        }

                        if (RegisterType.TryParse(dgvModbusClientMap[columnIndex, rowIndex].Value.ToString(), out RegisterType registerType))
                        {
                            if (registerType.IsCoil)
                            {
                                // A coil has no datatype, so the datatype becomes NULL and is
                                // locked.
                                dgvModbusClientMap[DATATPYE_COLUMN, rowIndex].Value = DataType.NULL;
                                dgvModbusClientMap[DATATPYE_COLUMN, rowIndex].ReadOnly = true;
                            }
                            else if (registerType.IsHolding && dgvModbusClientMap[DATATPYE_COLUMN, rowIndex].Value == DataType.NULL)
                            {
                                // Moving from a coil to a holding register restores UINT16 and
                                // unlocks the datatype, but only while it is still NULL, so an
                                // existing datatype is kept.
                                dgvModbusClientMap[DATATPYE_COLUMN, rowIndex].Value = DataType.UINT16;
                                dgvModbusClientMap[DATATPYE_COLUMN, rowIndex].ReadOnly = false;
                            }
                        }
                        break;
                    case DATATPYE_COLUMN:
                        if ((MapEntry != null && MapEntry.Path.DataType.ToString() != dgvModbusClientMap[columnIndex, rowIndex].Value.ToString())
                                 || (MapEntry == null && dgvModbusClientMap[columnIndex, rowIndex].Value.ToString() != DEFAULT_DATATYPE.ToString()))
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvModbusClientMap[columnIndex, rowIndex].Style = null;
                        }

                        if (DataType.TryParse(dgvModbusClientMap[columnIndex, rowIndex].Value.ToString(), out DataType dataType) && dataType == DataType.NULL && RegisterType.TryParse(dgvModbusClientMap[REGISTER_TYPE_COLUMN, rowIndex].Value.ToString(), out RegisterType registerType2) && registerType2.IsHolding)
                        {
                            // Choosing NULL on a holding register switches it to COIL. That
                            // assignment raises this handler again for the register column, and
                            // the coil branch then locks the datatype.
                            dgvModbusClientMap[REGISTER_TYPE_COLUMN, rowIndex].Value = RegisterType.COIL;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Export runs only when CheckForErrors finds no duplicate rows.
        /// </summary>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            if (CheckForErrors())
            {
                NewBusyWait = new frmNewBusyWait(parent.patriot);

                _ = ExportCSVFile();

                NewBusyWait.ShowDialog(this);
            }
        }

        /// <summary>
        /// Only red counts as invalid. Yellow and default cells are kept by BuildWriteCommand and
        /// by CSV export.
        /// </summary>
        private bool CellIsValidBasedOnBackColor(int columnIndex, int rowIndex)
        {
            Color color = dgvModbusClientMap[columnIndex, rowIndex].Style.BackColor;
            return color != Color.Red;
        }

        //save current setup to disk
        private Task<bool> ExportCSVFile()
        {
            // Shows the save dialog through Invoke so that it runs on the UI thread owned by this
            // form. FileMode.Create overwrites an existing file. The rows are written through
            // Invoke because they are read from the grid. Any exception, or a false result from
            // WriteModbusClientFile, shows an error dialog and returns false. If the user cancels
            // the dialog, the busy dialog closes and the result is true.
            return Task.Factory.StartNew(() =>
            {
                Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Getting Path");

                saveModbusClientFileDialog.FileName = "";
                saveModbusClientFileDialog.InitialDirectory = frmMain.ModbusDir;
                saveModbusClientFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";

                if ((DialogResult)Invoke(new DialogResultOwnerDelegate(saveModbusClientFileDialog.ShowDialog), this) == DialogResult.OK)
                {
                    try
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Saving File");

                        saveCSVFileRoot = saveModbusClientFileDialog.FileName;
                        CSVFile = new System.IO.FileStream(saveCSVFileRoot, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        saveCSVFile = new System.IO.StreamWriter(CSVFile);

                        bool written = (bool)Invoke(new WriteCSVDelegate(WriteModbusClientFile), saveCSVFile);

                        saveCSVFile.Close();
                        CSVFile.Close();

                        // The streams are closed before this check, so after a failed write the
                        // chosen file may be left partly written.
                        if (!written)
                        {
                            throw new IOException("The file could not be written.");
                        }
                    }

                    catch
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Error");

                        //Error saving file
                        frmDialog New_Info =
                            new frmDialog(
                                "An error occurred saving the file.",
                                "Failed Saving File",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2);

                        Invoke(new DialogResultOwnerDelegate(New_Info.ShowDialog), this);

                        Invoke(new VoidDelegate(NewBusyWait.Close));

                        return false;
                    }
                }
                Invoke(new VoidDelegate(NewBusyWait.Close));
                return true;
            });
        }

        /// <summary>
        /// Writes a header and then every one of the NUM_MODBUS_CLIENT_REGISTERS rows, including
        /// empty ones. Each row is five comma-joined fields with a trailing comma. Empty or red
        /// text cells become empty fields, while both types are always written as their ToString
        /// text. For example, name Pump, ID 3, address 100 gives "Pump,3,100," followed by the two
        /// type texts and a final comma. Any exception gives false.
        /// </summary>
        public bool WriteModbusClientFile(StreamWriter ModbusClientFile)
        {
            try
            {
                ModbusClientFile.WriteLine("Name,Modbus ID,Address,Register Type,Datatype");

                for (int i = 0; i < NUM_MODBUS_CLIENT_REGISTERS; i++)
                {
                    string tag = "";
                    string modbusID = "";
                    string address = "";
                    string registerType = dgvModbusClientMap[REGISTER_TYPE_COLUMN, i].Value.ToString();
                    string datatype = dgvModbusClientMap[DATATPYE_COLUMN, i].Value.ToString();

                    if (ValueIsNotEmpty(dgvModbusClientMap[NAME_COLUMN, i]) && CellIsValidBasedOnBackColor(NAME_COLUMN, i))
                    {
                        tag = dgvModbusClientMap[NAME_COLUMN, i].Value.ToString();
                    }

                    if (ValueIsNotEmpty(dgvModbusClientMap[MODBUS_ID_COLUMN, i]) && CellIsValidBasedOnBackColor(MODBUS_ID_COLUMN, i))
                    {
                        modbusID = dgvModbusClientMap[MODBUS_ID_COLUMN, i].Value.ToString();
                    }

                    if (ValueIsNotEmpty(dgvModbusClientMap[ADDRESS_COLUMN, i]) && CellIsValidBasedOnBackColor(ADDRESS_COLUMN, i))
                    {
                        address = dgvModbusClientMap[ADDRESS_COLUMN, i].Value.ToString();
                    }

                    string stream = string.Format("{0},{1},{2},{3},{4},", tag, modbusID, address, registerType, datatype);

                    ModbusClientFile.WriteLine(stream);
                }
                ModbusClientFile.Flush();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Import is not gated by CheckForErrors, because the grid is replaced anyway.
        /// </summary>
        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            NewBusyWait = new frmNewBusyWait(parent.patriot);

            _ = ImportCSVFileTask();

            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Shows the open dialog and then a confirmation through Invoke. Declining closes the busy
        /// dialog and returns false without changing the grid. On confirmation, the grid is cleared
        /// with styles before the file is opened. The file is then read on the UI thread. If
        /// opening or reading fails, the user is told and the grid is refilled from the device map,
        /// so it is not left empty.
        /// </summary>
        private Task<bool> ImportCSVFileTask()
        {
            return Task.Factory.StartNew(() =>
            {
                Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Getting File");

                openModbusClientFileDialog.FileName = "";
                openModbusClientFileDialog.InitialDirectory = frmMain.ModbusDir;
                openModbusClientFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";

                if ((DialogResult)Invoke(new DialogResultOwnerDelegate(openModbusClientFileDialog.ShowDialog), this) == DialogResult.OK)
                {
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Confirm Clearing Table?");

                    //Inform user clearing table
                    frmDialog Clear_Info =
                        new frmDialog(
                            "This will clear the current data. Do you want to proceed?",
                            "Confirm Clearing Table",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);

                    if ((DialogResult)Invoke(new DialogResultOwnerDelegate(Clear_Info.ShowDialog), this) != DialogResult.Yes)
                    {
                        Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Table");

                    Invoke(new VoidBoolDelegate(ClearModbusClientMap), true);

                    try
                    {
                        openCSVFileRoot = openModbusClientFileDialog.FileName;
                        CSVFile = new System.IO.FileStream(openCSVFileRoot, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        openCSVFile = new System.IO.StreamReader(CSVFile);

                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading Modbus Client File");

                        // Control.Invoke passes an exception from ReadModbusClientFile back to
                        // this thread, so a malformed line ends up in the catch below.
                        Invoke(new ReadCSVDelegate(ReadModbusClientFile), openCSVFile);

                        openCSVFile.Close();
                        CSVFile.Close();
                    }

                    catch
                    {
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Error");

                        frmDialog New_Info =
                            new frmDialog(
                                "An error occurred reading the file.",
                                "Failed Reading File",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);

                        Invoke(new DialogResultOwnerDelegate(New_Info.ShowDialog), this);

                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Page");

                        // The grid was cleared earlier, so this refill puts back the device's
                        // entries after a failed import.
                        Invoke(new VoidDelegate(FillModbusClientMap));

                        Invoke(new VoidDelegate(NewBusyWait.Close));

                        return false;
                    }
                }
                Invoke(new VoidDelegate(NewBusyWait.Close));
                return true;
            });
        }

        /// <summary>
        /// Skips the header line and then fills one row per line, starting at row 0. It splits on
        /// commas and trims the text fields. A register or datatype that fails to parse leaves the
        /// row's cleared default. A line with fewer than five fields, or more lines than rows,
        /// throws. With the change handler detached, imported cells get no yellow or red marks;
        /// only ApplyDefaultRegisterMap runs for each row.
        /// </summary>
        private void ReadModbusClientFile(StreamReader ModbusClientFile)
        {
            dgvModbusClientMap.CellValueChanged -= new DataGridViewCellEventHandler(dgvModbusClientMap_CellValueChanged);
            ModbusClientFile.ReadLine();
            string line = ModbusClientFile.ReadLine();
            int rowIndex = 0;
            while (line != null)
            {
                string[] data = line.Split(',');

                dgvModbusClientMap[NAME_COLUMN, rowIndex].Value = data[NAME_COLUMN].Trim();
                dgvModbusClientMap[MODBUS_ID_COLUMN, rowIndex].Value = data[MODBUS_ID_COLUMN].Trim();
                dgvModbusClientMap[ADDRESS_COLUMN, rowIndex].Value = data[ADDRESS_COLUMN].Trim();

                if (RegisterType.TryParse(data[REGISTER_TYPE_COLUMN].Trim(), out RegisterType registerType))
                {
                    dgvModbusClientMap[REGISTER_TYPE_COLUMN, rowIndex].Value = registerType;
                }

                if (DataType.TryParse(data[DATATPYE_COLUMN].Trim(), out DataType dataType))
                {
                    dgvModbusClientMap[DATATPYE_COLUMN, rowIndex].Value = dataType;
                }

                ApplyDefaultRegisterMap(rowIndex);

                line = ModbusClientFile.ReadLine();
                rowIndex++;
            }
            dgvModbusClientMap.CellValueChanged += new DataGridViewCellEventHandler(dgvModbusClientMap_CellValueChanged);
        }

        private void btnClearMap_Click(object sender, EventArgs e)
        {
            // Passing false clears values but keeps the colours on the editable cells.
            ClearModbusClientMap(false);
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys before the grid does. Ctrl+D
        /// opens the terminal, Delete or Backspace resets the selected cells, Ctrl+C and Ctrl+X use
        /// the clipboard, and Ctrl+V pastes tab-separated text.
        /// </summary>
        private void frmPATRIoT_ModbusClientMap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.D)
            {
                parent.ShowTerminal();
            }
            else if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                if (dgvModbusClientMap.SelectedCells.Count > 0)
                {
                    foreach (DataGridViewCell cell in dgvModbusClientMap.SelectedCells)
                    {
                        // Read-only cells, such as the Value column or locked combos, are left as
                        // they are. Combo cells are reset to their default object rather than an
                        // empty string, which the combo could not show.
                        if (!cell.ReadOnly)
                        {
                            if (DATATPYE_COLUMN == cell.ColumnIndex)
                                cell.Value = DEFAULT_DATATYPE;
                            else if (REGISTER_TYPE_COLUMN == cell.ColumnIndex)
                                cell.Value = DEFAULT_REGISTER_TYPE;
                            else
                                cell.Value = string.Empty;
                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                if (dgvModbusClientMap.SelectedCells.Count > 0 && dgvModbusClientMap.GetClipboardContent() != null)
                {
                    // Because the grid's copy mode leaves out header text, the copied content is
                    // the selected cell values only.
                    Clipboard.SetDataObject(dgvModbusClientMap.GetClipboardContent());
                }
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                if (dgvModbusClientMap.SelectedCells.Count > 0)
                {
                    Clipboard.SetDataObject(dgvModbusClientMap.GetClipboardContent());
                    foreach (DataGridViewCell cell in dgvModbusClientMap.SelectedCells)
                    {
                        cell.Value = string.Empty;
                        // Cutting resets the whole row of every selected cell, not just the cell,
                        // and clears its styles and locks too.
                        ClearModbusClientMapRow(cell.RowIndex);
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // The paste starts at SelectedCells[0]. Lines are split on CR or LF with empty
                // lines dropped, and fields on tabs, then placed to the right and downward. For
                // example, "Pump\t3\t100\nFan\t3\t101" pasted at row 10, column 0 fills columns
                // 0–2 of rows 10 and 11. Lines past the last row are ignored.
                var clipBoardData = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
                int startRow = dgvModbusClientMap.SelectedCells[0].RowIndex;
                int startColumn = dgvModbusClientMap.SelectedCells[0].ColumnIndex;
                if (clipBoardData != null)
                {

                    char[] lineBreaks = new char[] { '\r', '\n' };
                    char[] fieldBreaks = new char[] { '\t' };
                    string[] lines = clipBoardData.Split(lineBreaks, StringSplitOptions.RemoveEmptyEntries);

                    int i = startRow;

                    for (int j = 0; j < lines.Length; j++)
                    {
                        if (i < dgvModbusClientMap.Rows.Count)
                        {
                            string[] fields = lines[j].Split(fieldBreaks);
                            for (int k = 0; k < fields.Length; k++)
                            {
                                int j2 = startColumn + k;
                                // Fields that land beyond the Value column or on a read-only cell
                                // are dropped. Each assignment raises CellValueChanged, so pasted
                                // cells are checked and coloured like typed ones.
                                if (j2 >= ColName.Index && j2 <= ColValue.Index && (!dgvModbusClientMap[j2, i].ReadOnly))
                                {
                                    if (j2 == REGISTER_TYPE_COLUMN)
                                    {
                                        // Type text that does not parse is ignored, so the cell
                                        // keeps its current object.
                                        if (RegisterType.TryParse(fields[k], out RegisterType registerType))
                                        {
                                            dgvModbusClientMap[j2, i].Value = registerType;
                                        }
                                    }
                                    else if (j2 == DATATPYE_COLUMN)
                                    {
                                        if (DataType.TryParse(fields[k], out DataType datatype))
                                        {
                                            dgvModbusClientMap[j2, i].Value = datatype;
                                        }
                                    }
                                    else
                                    {
                                        dgvModbusClientMap[j2, i].Value = fields[k];
                                    }
                                }
                            }
                        }
                        i++;
                    }
                }
            }
        }

        private void dgvModbusClientMap_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The column and row in this message are 0-based indexes, unlike the 1-based row
            // headers.
            frmDialog New_Info =
                   new frmDialog(
                       "An Error has Occurred\nColumn " + e.ColumnIndex + " Row " + e.RowIndex + "\nReason: " + e.Exception.ToString() + "\nValue: " + dgvModbusClientMap[e.ColumnIndex, e.RowIndex].Value.ToString(),
                       "Error",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Hand);
            New_Info.ShowDialog();
        }



        /*
         *
         * Delegates
         *
         */
        delegate COMPort COMPortDelegate();
        delegate bool ConnectSerialDelegate(List<COMPort> COMPortList, COMPort PATRIoTCOMPort);
        delegate bool ConnectTCPDelegate(string Hostname, int Port);
        /// <summary>
        /// Matches the owner overload of ShowDialog on forms and file dialogs, so worker tasks can
        /// show them on the UI thread and get the DialogResult back as Invoke's return value.
        /// </summary>
        delegate DialogResult DialogResultOwnerDelegate(IWin32Window owner);
        delegate void ReadCSVDelegate(StreamReader file);
        delegate string SelectedCOMHostnameDelegate();
        delegate int SelectedPortDelegate();
        private delegate void StringDelegate(string s);
        /// <summary>
        /// Matches NewBusyWait.Done. Its bool result decides whether ApplyRefreshModbusClientMap
        /// runs another pass.
        /// </summary>
        delegate bool TaskDoneDelegate(CommandStatus status);
        private delegate void VoidBoolDelegate(bool boolean);
        private delegate void VoidDelegate();
        /// <summary>
        /// Lets the export task run WriteModbusClientFile on the UI thread and read its bool result
        /// through Invoke.
        /// </summary>
        delegate bool WriteCSVDelegate(StreamWriter file);
    }
}
