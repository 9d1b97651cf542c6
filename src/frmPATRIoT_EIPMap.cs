/*
 * Edits, stores and exchanges the four EtherNet/IP assembly data maps of a connected device in one
 * fixed grid of Modbus register rows, one grid shared by all four instances. The instance combo
 * box chooses which map is shown. Switching snapshots the grid into per-instance lists and then
 * restores that snapshot, or reloads the device's map entries if the instance was never viewed.
 * CellValueChanged colours edits (yellow for changed, red for invalid), applies default tags, and
 * lets 32- and 64-bit datatypes lock the rows below them by marking them grey. Refresh, write, CSV
 * import and CSV export run on background tasks that marshal every grid and dialog step back to
 * the UI thread with Invoke while a modal busy-wait form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using SFCore;
using SFCore.EIP;

namespace SyreMex
{
    public partial class frmPATRIoT_EIPMap : Form
    {
        /// <summary>
        /// Row count of every instance map. The constructor adds exactly this many rows, and the
        /// clear loop and CSV export iterate over this count rather than over the grid's RowCount.
        /// </summary>
        public const int NUM_EIP_INSTANCE_REGISTERS = 248;
        public const String DEFAULT_TAG_NAME = "";
        public const String DEFAULT_MODBUS_ID = "";
        public const String DEFAULT_ADDRESS = "";
        public const String DEFAULT_VALUE = "";
        /// <summary>
        /// Static readonly objects, not constants. RowIsEmpty compares grid cells with these fields
        /// by reference, so only cells that hold these very objects count as holding the defaults.
        /// </summary>
        public static readonly RegisterType DEFAULT_REGISTER_TYPE = RegisterType.HOLDING;
        public static readonly DataType DEFAULT_DATATYPE = DataType.UINT16;

        /// <summary>
        /// Owning main form. It supplies the device connection (patriot), the offline flag, the
        /// tree-table helpers and the radio node list used throughout.
        /// </summary>
        private frmPATRIoT parent;
        /// <summary>
        /// Busy-wait form that is recreated for each background operation. The task bodies call its
        /// DisplayMessage, Done and Close through Invoke, so this field must be assigned before the
        /// task starts.
        /// </summary>
        private frmNewBusyWait NewBusyWait;
        private frmPATRIoT_AddressDialog AddressDialog;

        /// <summary>
        /// While false, SetVisibleCore keeps the form hidden, and ListMatchesEIP compares against
        /// the device's map entries instead of the grid.
        /// </summary>
        public bool HasBeenShown;

        /// <summary>
        /// One stream field is shared by import and export. Each operation assigns its own stream
        /// before use and closes it on the success path.
        /// </summary>
        private FileStream CSVFile;
        private StreamReader openCSVFile;
        private string openCSVFileRoot;
        private StreamWriter saveCSVFile;
        private string saveCSVFileRoot;

        /// <summary>
        /// Device-side upload path, formatted with the instance ID. For example, instance ID 100
        /// gives "/lfs/config/EIPMap100.csv".
        /// </summary>
        public const string EIP_MAP_FILE_PATH = @"/lfs/config/EIPMap{0}.csv";

        /// <summary>
        /// These column indices follow the order in which the designer adds the columns. The
        /// CellValueChanged switch and the list helpers index cells by these numbers.
        /// </summary>
        public const int OFFSET_COLUMN = 0;
        public const int NAME_COLUMN = 1;
        public const int MODBUS_ID_COLUMN = 2;
        public const int ADDRESS_COLUMN = 3;
        public const int REGISTER_TYPE_COLUMN = 4;
        public const int DATATYPE_COLUMN = 5;
        public const int VALUE_COLUMN = 6;

        /// <summary>
        /// Combo box positions of the four assemblies, in the order of the designer's item list.
        /// The same index selects MapEntries, SavedCellValues, SavedCellBackColors and IndexViewed.
        /// </summary>
        public const int READ_DATA_BLOCK1_INDEX = 0;
        public const int READ_DATA_BLOCK2_INDEX = 1;
        public const int WRITE_DATA_BLOCK1_INDEX = 2;
        public const int WRITE_DATA_BLOCK2_INDEX = 3;

        /// <summary>
        /// True once an instance's grid has been snapshotted by cbInstanceID_DropDown. FillEIPMap
        /// then restores that snapshot instead of reloading from the device.
        /// </summary>
        private Dictionary<int, bool> IndexViewed = new Dictionary<int, bool>();
        /// <summary>
        /// Per-instance snapshots indexed [instance][row][column]. cbInstanceID_DropDown rebuilds
        /// them from the whole grid, and FillEIPMap reads them back cell by cell, so each snapshot
        /// holds RowCount lists of ColumnCount items.
        /// </summary>
        private List<List<Color>>[] SavedCellBackColors = new List<List<Color>>[4];
        private List<List<Object>>[] SavedCellValues = new List<List<Object>>[4];
        /// <summary>
        /// Starts outside the valid range 0 to 3, so the first assignment of SelectedIndex in the
        /// constructor always counts as a change and loads instance 0.
        /// </summary>
        private int previous_index = 4;

        /// <summary>
        /// The order of steps matters here. The combo columns need their data sources before rows
        /// carrying RegisterType and DataType objects are added. The snapshot lists and IndexViewed
        /// must exist before SelectedIndex is set, because that raises SelectedIndexChanged, which
        /// reads them.
        /// </summary>
        public frmPATRIoT_EIPMap(frmPATRIoT parent)
        {
            this.parent = parent;
            InitializeComponent();

            ExtensionMethods.ExtensionMethods.DoubleBuffered(dgvEIPMap, true);

            //Setup Comboboxes
            ColRegisterType.DataSource = RegisterType.REGISTER_TYPES;
            ColRegisterType.DisplayMember = "Name";
            ColRegisterType.ValueMember = "This";

            ColDataType.DataSource = DataType.DataTypesAndBitPositions;
            ColDataType.DisplayMember = "Name";
            ColDataType.ValueMember = "This";

            // The grid always holds exactly NUM_EIP_INSTANCE_REGISTERS rows; clearing resets
            // values and never removes rows.
            // Mono raises CellValueChanged for the values of a row being added, before an instance
            // is selected; the handler is left out while the rows are added.
            dgvEIPMap.CellValueChanged -= dgvEIPMap_CellValueChanged;
            // Each row's Offset cell is twice its index, so row 5 shows offset 10. Its header cell
            // shows the one-based row number 6.
            for(int i = 0; i < NUM_EIP_INSTANCE_REGISTERS; ++i)
            {
                dgvEIPMap.Rows.Add(((i + 0) * 2), DEFAULT_TAG_NAME, DEFAULT_MODBUS_ID, DEFAULT_ADDRESS, DEFAULT_REGISTER_TYPE, DEFAULT_DATATYPE, DEFAULT_VALUE);
                dgvEIPMap.Rows[i].HeaderCell.Value = (i+1).ToString();
            }
            dgvEIPMap.CellValueChanged += dgvEIPMap_CellValueChanged;

            for(int k = 0; k < 4; ++k)
            {
                SavedCellBackColors[k] = new List<List<Color>>();
                SavedCellValues[k] = new List<List<Object>>();
                IndexViewed[k] = false;
            }

            // previous_index is 4, so this raises SelectedIndexChanged, which clears the grid and
            // calls FillEIPMap(0, true). IndexViewed[0] is still false, so the grid is filled from
            // the device's map entries.
            cbInstanceID.SelectedIndex = 0;
        }

        /// <summary>
        /// Any request to show the form becomes a hide, also dropping the taskbar button, until
        /// HasBeenShown is set to true. This lets the form be created and filled without appearing
        /// on screen.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if(!HasBeenShown)
            {
                // Prevent the form from visible on first load
                // The form will be loaded at app start up
                // invisibily
                value = false;
                this.ShowInTaskbar = false;
                base.SetVisibleCore(value);
                return;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Starts the refresh task before ShowDialog. The modal loop keeps pumping messages, so the
        /// task's Invoke calls run on the UI thread while the busy form is up. The task's
        /// CommandStatus is not read here.
        /// </summary>
        public void RefreshEIPMap_BusyWait()
        {
            parent.reconnectTcpOnPause();

            NewBusyWait = new frmNewBusyWait(parent.patriot);

            ApplyRefreshEIPMap(false);

            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Null and the empty string count as empty. A value of only spaces counts as not empty.
        /// </summary>
        public bool ValueIsNotEmpty(DataGridViewCell cell)
        {
            return cell.Value != null && cell.Value.ToString() != "";
        }

        /// <summary>
        /// A row counts as a mapping only when Name, Modbus ID and Address all hold text. Register
        /// type and datatype always hold some value, so they are not checked.
        /// </summary>
        private bool RowContainsTagModbusAddress(int row)
        {
            return ValueIsNotEmpty(dgvEIPMap[ColName.Index,    row])    &&
                   ValueIsNotEmpty(dgvEIPMap[ColModbusID.Index,row])    &&
                   ValueIsNotEmpty(dgvEIPMap[ColAddress.Index,  row]);
        }

        /// <summary>
        /// Validates one row into a new MapEntry, checking in order: a Modbus ID of at least 1 that
        /// parses as ushort, an int address, all three text cells filled, a name of at most 32
        /// characters, and then register type and datatype. Any failure, or a row index at or past
        /// RowCount, sets mapEntry to null and returns false.
        /// </summary>
        private bool ValidateModbusAddressListRow(int row, out MapEntry mapEntry)
        {
            mapEntry = new MapEntry();

            if(row < dgvEIPMap.RowCount)
            {
                // Validate Modbus ID
                if(       ushort.TryParse(dgvEIPMap[ColModbusID.Index,row].Value?.ToString().Trim(),       out mapEntry.Path.SlaveID)       &&
                   mapEntry.Path.SlaveID >= 1)
                {
                    // Validate Address
                    if(     int.TryParse(dgvEIPMap[ColAddress.Index,row].Value?.ToString().Trim(),        out mapEntry.Path.BaseAddress)  &&
                            RowContainsTagModbusAddress(row))
                    {
                            // A null name gives a null length, and the comparison with 32 is then
                            // false, so the row is rejected here too.
                            if(dgvEIPMap[ColName.Index,row].Value?.ToString().Length <= 32)
                            {
                                // Validate Register Type
                                if(RegisterType.TryParse(dgvEIPMap[ColRegisterType.Index,row].Value?.ToString().Trim(),  out mapEntry.Path.RegisterType))
                                {
                                    // Validate Data Type
                                    if(DataType.TryParse(dgvEIPMap[ColDataType.Index,row].Value?.ToString().Trim(),         out mapEntry.Path.DataType))
                                    {
                                        // Finally set name in map entry to return
                                        mapEntry.Name = dgvEIPMap[ColName.Index,row].Value?.ToString();

                                        // This entry was validated successfully
                                        return true;
                                    }
                                }
                            }
                    }
                }
            }
            mapEntry = null;
            return false;
        }

        /// <summary>
        /// Builds the upload text for the current grid, one "offset,item path,name" line per row
        /// that passes every check. The Modbus ID must be a byte of at least 1, the address a
        /// ushort, the name non-empty and not coloured red, and both types must parse. An empty
        /// string means no row qualified, and callers treat that as erase or error.
        /// </summary>
        private string BuildWriteCommand()
        {
            String write = String.Empty;

            for(int i = 0; i < dgvEIPMap.Rows.Count; ++i)
            {
                byte slave_id;
                ushort base_address;
                RegisterType registerType;
                DataType dataType;

                // The Name cell's red background is the only check on the name here. A name longer
                // than 32 characters gets that colour in HandleTagColumn, which is how such rows
                // are left out.
                if(     ValueIsNotEmpty(dgvEIPMap[ColName.Index,i])                                                 &&
                        CellIsValidBasedOnBackColor(ColName.Index, i)                                               &&
                        ValueIsNotEmpty(dgvEIPMap[ColModbusID.Index,i])                                             &&
                        byte.TryParse(dgvEIPMap[ColModbusID.Index,i].Value.ToString(),     out slave_id)            &&
                        slave_id >= 1                                                                               &&
                        ValueIsNotEmpty(dgvEIPMap[ColAddress.Index,i])                                              &&
                        ushort.TryParse(dgvEIPMap[ColAddress.Index,i].Value.ToString(),   out base_address)         &&
                        RegisterType.TryParse(dgvEIPMap[ColRegisterType.Index,i].Value.ToString(), out registerType)&&
                        DataType.TryParse(dgvEIPMap[ColDataType.Index,i].Value.ToString(), out dataType))
                {
                    ItemPath item_path                      = new ItemPath();
                    item_path.SlaveID                       = slave_id;
                    item_path.BaseAddress                   = base_address;
                    item_path.RegisterType                  = registerType;
                    item_path.DataType                      = dataType;

                    // Generate the offset
                    int offset = i;

                    // If this offset is a Coil or Discrete then its
                    // offset must be divided by 16 to be added to
                    // a instance map
                    if(item_path.RegisterType == RegisterType.COIL  ||
                       item_path.RegisterType == RegisterType.DISCRETE)
                    {
                        // The offset is the row index, not the Offset column value. Row 3 writes
                        // offset 3 for a holding register, but 48 for a coil or discrete input,
                        // which matches how FillEIPMap and GetMapEntry divide or multiply by 16.
                        offset *= 16;
                    }

                    write += (offset + "," + item_path.opcItemPath + "," + dgvEIPMap[ColName.Index,i].Value.ToString() + "\n");
                }
            }
            return write;
        }

        /// <summary>
        /// Uploads the map text and then asks the device to load it. The steps are: open the
        /// console session, clear any pending command, Echo, upload the text as UTF-8 to the
        /// instance's file path, close the console, and call LoadMap. The first status that is not
        /// OK is returned at once, without the later steps.
        /// </summary>
        private CommandStatus WriteLoadFile(String write, uint instanceID)
        {
            CommandStatus status = CommandStatus.OK;
            parent.patriot.ConsoleSMP.Open();
            parent.patriot.SMPServer.Clear_Command();

            status = parent.patriot.SMPServer.Echo();
            if(status != CommandStatus.OK)
            {
                return status;
            }

            status = parent.patriot.SMPServer.FileUpload(System.Text.Encoding.UTF8.GetBytes(write), string.Format(EIP_MAP_FILE_PATH, instanceID));
            if(status != CommandStatus.OK)
            {
                return status;
            }

            // The console is closed only after a successful upload and before LoadMap.
            parent.patriot.ConsoleSMP.Close();
            status = parent.patriot.EIP.LoadMap(instanceID);
            return status;
        }

        /// <summary>
        /// Delegate types used with Control.Invoke, so the background tasks can call form and
        /// busy-dialog methods on the UI thread with typed arguments and results.
        /// </summary>
        private delegate void FillEIPDelegate(int i, bool local);
        private delegate void ReadCSVDelegate(StreamReader file);
        private delegate string SelectedCOMHostnameDelegate();
        private delegate COMPort COMPortDelegate();
        private delegate int SelectedPortDelegate();
        private delegate int ComboBoxDelegate(ComboBox cb);
        private delegate void StringDelegate(String s);
        private delegate bool ConnectSerialDelegate(List<COMPort> COMPortList, COMPort PATRIoTCOMPort);
        private delegate bool ConnectTCPDelegate(String Hostname, int Port);
        private delegate void VoidDelegate();
        private delegate void VoidBoolDelegate(bool boolean);
        private delegate DialogResult DialogResultOwnerDelegate(IWin32Window owner);
        private delegate bool WriteCSVDelegate(StreamWriter file);
        private delegate bool TaskDoneDelegate(CommandStatus status);
        /// <summary>
        /// Runs refresh, or write-then-refresh, on a thread-pool task. All grid, combo and
        /// busy-form access goes through Invoke, except BuildWriteCommand and the device calls,
        /// which run on the task thread. With apply true, a non-empty map is uploaded and loaded,
        /// and an empty map erases the device's map for the instance.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshEIPMap(bool apply)
        {
            return Task.Factory.StartNew<CommandStatus>(() =>
            {
                CommandStatus status = CommandStatus.OK;

                // The whole sequence repeats until the busy form's Done returns true for the last
                // status. The continue statements jump straight to that check, skipping the
                // refresh after a failed write or erase.
                do
                {
                    this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));

                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");

                    status = parent.patriot.GetConsolePrompt();
                    if(status == CommandStatus.OK)
                    {
                        // The selected combo index is read on the UI thread. It is also the
                        // MapEntries index passed to FillEIPMap below.
                        int i = (int)this.Invoke(new ComboBoxDelegate(getComboBoxSelectedIndex), cbInstanceID);

                        uint instanceID;
                        if(parent.patriot.EIP.IndextoInstanceID((uint)i, out instanceID))
                        {
                            if(apply)
                            {
                                String write = BuildWriteCommand();
                                if(!string.IsNullOrEmpty(write))
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Writing Map");

                                    status = WriteLoadFile(write, instanceID);
                                    if(status != CommandStatus.OK)
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Map");

                                    status = parent.patriot.EIP.EraseMap(instanceID);
                                    if(status != CommandStatus.OK)
                                    {
                                        continue;
                                    }
                                }
                            }

                            // Refresh runs after both the read-only path and a successful write.
                            // This way the grid always reflects what the device reports after the
                            // change.
                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Assemblies");

                            status = parent.patriot.EIP.RefreshAssemblies();
                            if(status == CommandStatus.OK)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Map");

                                // Clear EIP Map so nothing is using the
                                // application indexes in the assembly
                                this.Invoke(new VoidBoolDelegate(ClearEIPMap), true);

                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Assembly Instance Data Map");

                                // use_local is false, so the device's map entries are written into
                                // the just-cleared grid rather than into a saved snapshot.
                                this.Invoke(new FillEIPDelegate(FillEIPMap), i, false);

                                this.Invoke(new VoidDelegate(parent.FillEIPSettings));
                            }
                        }
                    }
                }while(!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }

        /// <summary>
        /// The non-short-circuit &amp; evaluates all five checks. The address picker uses this to
        /// find free rows. A row whose register type or datatype was changed from the default
        /// objects is not empty even with blank text cells.
        /// </summary>
        private bool RowIsEmpty(int row)
        {
            bool name_column_is_clear = !ValueIsNotEmpty(dgvEIPMap[ColName.Index, row]);
            bool modbusid_column_is_clear = !ValueIsNotEmpty(dgvEIPMap[ColModbusID.Index, row]);
            bool address_column_is_clear = !ValueIsNotEmpty(dgvEIPMap[ColAddress.Index, row]);
            bool register_type_column_is_clear = dgvEIPMap[ColRegisterType.Index, row].Value == DEFAULT_REGISTER_TYPE;
            bool datatype_column_is_clear = dgvEIPMap[ColDataType.Index, row].Value == DEFAULT_DATATYPE;

            // All five parts must hold. For example, a row with blank text but INPUT as register
            // type returns false.
            return  name_column_is_clear     &
                    modbusid_column_is_clear &
                    address_column_is_clear  &
                    register_type_column_is_clear &
                    datatype_column_is_clear;
        }

        /**************************************************************************
         ** Clears all EIP Maps
         **************************************************************************/
        public void CleaAllEIPMaps(bool clearstyles = true)
        {
            // Clear Assembly Instance 1
            changeCBInstanceIDSelectedIndex(0);
            ClearEIPMap(clearstyles);
            // Clear Assembly Instance 2
            changeCBInstanceIDSelectedIndex(1);
            ClearEIPMap(clearstyles);
            // Clear Assembly Instance 3
            changeCBInstanceIDSelectedIndex(2);
            ClearEIPMap(clearstyles);
            // Clear Assembly Instance 4
            changeCBInstanceIDSelectedIndex(3);
            ClearEIPMap(clearstyles);
            // Return Assembly Instance Index to 1
            changeCBInstanceIDSelectedIndex(0);
        }

        /**************************************************************************
         ** Clears EIP Mapping Table
         **************************************************************************/
        private void ClearEIPMap(bool clearStyles = true)
        {
            // Iterates over NUM_EIP_INSTANCE_REGISTERS rather than RowCount. It relies on the grid
            // always holding exactly that many rows.
            for(int i = 0; i < NUM_EIP_INSTANCE_REGISTERS; i++)
                ClearEIPMapRow(i, clearStyles);
        }

        /// <summary>
        /// Resets one row to its freshly created state. The Offset cell is recomputed as row*2, so
        /// row 7 gets 14. With clearStyles false, the cell colours and the row's grey consumed
        /// marking are kept, while the values, the Value cell style and the read-only flags are
        /// still reset.
        /// </summary>
        private void ClearEIPMapRow(int row, bool clearStyles = true)
        {
            //Clear Data
            dgvEIPMap.Rows[row].SetValues(row * 2,
                                          DEFAULT_TAG_NAME,
                                          DEFAULT_MODBUS_ID,
                                          DEFAULT_ADDRESS,
                                          DEFAULT_REGISTER_TYPE,
                                          DEFAULT_DATATYPE,
                                          DEFAULT_VALUE);

            // Clear tag tooltip
            dgvEIPMap[ColName.Index, row].Tag = null;

            //Clear Colors
            if(clearStyles)
            {
                // Resetting the row colour is what releases a consumed row. RowIsConsumed tests
                // only this colour.
                dgvEIPMap.Rows[row].DefaultCellStyle.BackColor = STANDARD_COLOR;

                dgvEIPMap[ColName.Index, row].Style = null;
                dgvEIPMap[ColModbusID.Index, row].Style = null;
                dgvEIPMap[ColAddress.Index, row].Style = null;
                dgvEIPMap[ColRegisterType.Index, row].Style = null;
                dgvEIPMap[ColDataType.Index, row].Style = null;
            }
            dgvEIPMap[ColValue.Index, row].Style = null;

            //Clear Editing State
            dgvEIPMap[ColRegisterType.Index, row].ReadOnly = false;
            dgvEIPMap[ColDataType.Index, row].ReadOnly  = false;
            // Unlocks the row that ConsumeRow set read-only, and the type cells that
            // ApplyDefaultRegisterMap locked.
            dgvEIPMap.Rows[row].ReadOnly = false;
        }

        /// <summary>
        /// Copies the grid's first six columns, offset included, as strings into the given list.
        /// Rows without name, Modbus ID and address are skipped, so list order follows grid order
        /// without gaps. Returns true when at least one row was copied.
        /// </summary>
        public bool FillListWithEIP(List<List<String>> list)
        {
            int list_index = 0;

            list.Clear();
            foreach(DataGridViewRow row in dgvEIPMap.Rows)
            {
                if(RowContainsTagModbusAddress(row.Index))
                {
                    list.Add(new List<String>());

                    list[list_index].Add(row.Cells[0].Value.ToString());
                    list[list_index].Add(row.Cells[1].Value.ToString());
                    list[list_index].Add(row.Cells[2].Value.ToString());
                    list[list_index].Add(row.Cells[3].Value.ToString());
                    list[list_index].Add(row.Cells[4].Value.ToString());
                    list[list_index].Add(row.Cells[5].Value.ToString());

                    ++list_index;
                }
            }
            return list_index > 0;
        }

        /// <summary>
        /// Clears the grid, then places each entry at row offset/2, so offset "10" goes to row 5.
        /// Entries with an unparsable offset, name over 32 characters, non-byte Modbus ID,
        /// non-numeric address or unknown type are skipped. Returns true if any entry was placed.
        /// </summary>
        public bool FillTableWithList(List<List<String>> full_list)
        {
            ClearEIPMap();

            int n = 0;
            foreach(List<string> small_list in full_list)
            {
                uint offset;
                byte slave_id;
                uint index;
                RegisterType registerType;
                DataType dataType;

                // The row limit compares offset/2 with the Offset cell of the last row, which the
                // constructor sets to (NUM_EIP_INSTANCE_REGISTERS-1)*2.
                if( uint.TryParse(small_list[0], out offset)            &&
                    (offset/2) <= (int)dgvEIPMap.Rows[(dgvEIPMap.RowCount-1)].Cells[0].Value &&
                        small_list[1].Length <= 32                      &&
                    byte.TryParse(small_list[2], out slave_id)          &&
                    uint.TryParse(small_list[3], out index)             &&
                    RegisterType.TryParse(small_list[4],out registerType)&&
                    DataType.TryParse(small_list[5], out dataType))
                {
                        DataGridViewRow table_row = dgvEIPMap.Rows[((int)offset/2)];

                        // Name, ID and address keep the list's raw strings, while the type cells
                        // get the parsed objects. This means the combo columns receive items from
                        // their data sources.
                        table_row.Cells[1].Value = small_list[1];
                        table_row.Cells[2].Value = small_list[2];
                        table_row.Cells[3].Value = small_list[3];
                        table_row.Cells[4].Value = registerType;
                        table_row.Cells[5].Value = dataType;

                        //Increment Count
                        ++n;
                }
            }

            // RefreshEdit makes a cell that is being edited show the new value.
            dgvEIPMap.RefreshEdit();

            return n > 0;
        }

        /// <summary>
        /// Compares as exact strings with no trimming, including the offset column. For example,
        /// list offset "10" only matches row 5, whose Offset cell prints as "10".
        /// </summary>
        private bool RowMatchesList(DataGridViewRow row, List<String> list)
        {
            return RowContainsTagModbusAddress(row.Index)   &&
                   list[0] == row.Cells[0].Value.ToString() &&
                   list[1] == row.Cells[1].Value.ToString() &&
                   list[2] == row.Cells[2].Value.ToString() &&
                   list[3] == row.Cells[3].Value.ToString() &&
                   list[4] == row.Cells[4].Value.ToString() &&
                   list[5] == row.Cells[5].Value.ToString();
        }

        /// <summary>
        /// Compares trimmed list fields with the entry's fields as strings. The offset is not
        /// compared, so callers must pair the entry and the list item by position.
        /// </summary>
        private bool MapEntryMatchesList(MapEntry entry, List<String> list)
        {
            return  list[NAME_COLUMN].Trim()            == entry.Name                       &&
                    list[MODBUS_ID_COLUMN].Trim()       == entry.Path.SlaveID.ToString()    &&
                    list[ADDRESS_COLUMN].Trim()         == entry.Path.BaseAddress.ToString()&&
                    list[REGISTER_TYPE_COLUMN].Trim()   == entry.Path.RegisterType.ToString()   &&
                    list[DATATYPE_COLUMN].Trim()        == entry.Path.DataType.ToString();
        }

        /// <summary>
        /// Returns false when the list has at least as many items as the grid has rows. Items whose
        /// offset does not parse are skipped rather than failing. Once the form has been shown,
        /// items are checked against the grid rows. Before that, the i-th item is checked against
        /// the i-th device map entry of the selected instance, and offline mode or too few entries
        /// returns false.
        /// </summary>
        public bool ListMatchesEIP(List<List<String>> list)
        {
            if(list.Count < dgvEIPMap.RowCount)
            {
                for(int i = 0; i < list.Count; ++i)
                {
                    uint offset;
                    if(uint.TryParse(list[i][OFFSET_COLUMN], out offset) &&
                            (offset/2) <= (int)dgvEIPMap.Rows[(dgvEIPMap.RowCount-1)].Cells[0].Value)
                    {
                        // offset/2 is the grid row, so offset 10 checks row 5.
                        int row = (int)offset/2;

                        if(HasBeenShown)
                        {
                            if(!RowMatchesList(dgvEIPMap.Rows[row], list[i]))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if(parent.offlineMode ||
                                    (i >= parent.patriot.EIP.MapEntries[cbInstanceID.SelectedIndex].Count))
                            {
                                return false;
                            }
                            else
                            {
                                if(!MapEntryMatchesList(parent.patriot.EIP.MapEntries[cbInstanceID.SelectedIndex][i],list[i]))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// For each of the four blocks whose table is selected in the tree, the method switches to
        /// that instance, loads the table and writes it to the device. It returns the first status
        /// that is not OK and leaves the combo on that instance. Only after all blocks succeed does
        /// it return to instance 0.
        /// </summary>
        public CommandStatus HandleWritingMaps(TreeNodeCollection nodes)
        {
            // Handle Instance 0
            List<List<String>> instance0;
            if(parent.GetSelectedTreeNodeTable(nodes, "ReadDataBlock1", out instance0))
            {
                changeCBInstanceIDSelectedIndex(0);
                FillTableWithList(instance0);
                // WriteEIPMap returns ERROR_DEFAULT when BuildWriteCommand finds no valid row. A
                // selected block that loads no usable entries therefore stops the remaining
                // blocks.
                CommandStatus status = WriteEIPMap(0);
                if(status != CommandStatus.OK)
                {
                    return status;
                }
            }

            // Handle Instance 1
            List<List<String>> instance1;
            if(parent.GetSelectedTreeNodeTable(nodes, "ReadDataBlock2", out instance1))
            {
                changeCBInstanceIDSelectedIndex(1);
                FillTableWithList(instance1);
                CommandStatus status = WriteEIPMap(1);
                if(status != CommandStatus.OK)
                {
                    return status;
                }
            }

            // Handle Instance 2
            List<List<String>> instance2;
            if(parent.GetSelectedTreeNodeTable(nodes, "WriteDataBlock1", out instance2))
            {
                changeCBInstanceIDSelectedIndex(2);
                FillTableWithList(instance2);
                CommandStatus status = WriteEIPMap(2);
                if(status != CommandStatus.OK)
                {
                    return status;
                }
            }

            // Handle Instance 3
            List<List<String>> instance3;
            if(parent.GetSelectedTreeNodeTable(nodes, "WriteDataBlock2", out instance3))
            {
                changeCBInstanceIDSelectedIndex(3);
                FillTableWithList(instance3);
                CommandStatus status = WriteEIPMap(3);
                if(status != CommandStatus.OK)
                {
                    return status;
                }
            }

            // Return to instance 0
            changeCBInstanceIDSelectedIndex(0);
            return CommandStatus.OK;
        }

        /**************************************************************************
         ** Fills all EIP Maps
         **************************************************************************/
        public void FillAllMaps()
        {
            // Fill Assembly Instance 1
            changeCBInstanceIDSelectedIndex(0);
            FillEIPMap(0, false);
            // Fill Assembly Instance 2
            changeCBInstanceIDSelectedIndex(1);
            FillEIPMap(1, false);
            // Fill Assembly Instance 3
            changeCBInstanceIDSelectedIndex(2);
            FillEIPMap(2, false);
            // Fill Assembly Instance 4
            changeCBInstanceIDSelectedIndex(3);
            FillEIPMap(3, false);
            // Return Assembly Instance Index to 1
            changeCBInstanceIDSelectedIndex(0);
        }

        // index is Application Index no the Instance ID
        public void FillEIPMap(int index, bool use_local)
        {
            // Index values of 4 or more leave the grid unchanged.
            if(index < 4)
            {
                // Check for Switching between index selections
                if(use_local && IndexViewed[index])
                {
                    // Restores every cell's value and cell back colour from the snapshot of this
                    // instance. Each value assignment raises CellValueChanged, so colouring,
                    // default-tag locking and row consumption are applied again as the values come
                    // back.
                    for(int i = 0; i < dgvEIPMap.RowCount; ++i)
                    {
                        for(int j = 0; j < dgvEIPMap.ColumnCount; ++j)
                        {
                            dgvEIPMap[j, i].Value = SavedCellValues[index][i][j];
                            dgvEIPMap[j, i].Style.BackColor = SavedCellBackColors[index][i][j];
                        }
                    }
                }
                else
                {
                    // Fill the form with information from the connected PATRIoT
                    foreach(MapEntry entry in parent.patriot.EIP.MapEntries[index])
                    {
                        // Device entries carry an offset rather than a row. For coils and discrete
                        // inputs the offset counts bits, so an offset of 48 becomes row 3, while a
                        // holding register at offset 3 stays on row 3.
                        int row = (int)entry.Offset;

                        // If this addresses is a Coil or Discrete then its
                        // offset must be divided by 16 to be added to
                        // a instance map
                        if(entry.Path.RegisterType == RegisterType.COIL  ||
                           entry.Path.RegisterType == RegisterType.DISCRETE)
                        {
                            row /= 16;
                        }

                        // Entries beyond the grid, or landing on a row consumed by a wider
                        // datatype above it, are skipped. This stops them from overwriting a
                        // locked row.
                        if(row < dgvEIPMap.Rows.Count &&
                                dgvEIPMap.Rows[row] != null  && !RowIsConsumed(row))
                        {
                            dgvEIPMap[ColName.Index, row].Value        = entry.Name;
                            dgvEIPMap[ColModbusID.Index, row].Value    = entry.Path.SlaveID.ToString();
                            dgvEIPMap[ColAddress.Index, row].Value     = entry.Path.BaseAddressToString;
                            dgvEIPMap[ColRegisterType.Index, row].Value  = entry.Path.RegisterType;
                            dgvEIPMap[ColDataType.Index,   row].Value  = entry.Path.DataType;
                            if(parent.patriot.EIP.Enabled)
                            {
                                // The Value cell shows "Error" in red for an entry flagged with an
                                // error, and "Offline" whenever EtherNet/IP is not enabled on the
                                // device.
                                dgvEIPMap[ColValue.Index, row].Value    = entry.Value;
                                if(entry.Error)
                                {
                                    dgvEIPMap[ColValue.Index, row].Value = "Error";
                                    dgvEIPMap[ColValue.Index, row].Style.BackColor = Color.Red;
                                }
                            }
                            else
                            {
                                dgvEIPMap[ColValue.Index, row].Value = "Offline";
                            }
                            // Locks the type cells when the ID and address match a default tag.
                            ApplyDefaultRegisterMap(row);
                        }
                    }
                }
            }
        }

        /**************************************************************************
         ** Form Control Functions
         **************************************************************************/
        private void frmPATRIoT_EIPMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }

        private void btnRefreshEIPMap_Click(object sender, EventArgs e)
        {
            RefreshEIPMap_BusyWait();
        }

        /// <summary>
        /// Performs the same refresh sequence as RefreshEIPMap_BusyWait.
        /// </summary>
        private void btnUpdateMetrics_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();

            NewBusyWait = new frmNewBusyWait(parent.patriot);

            ApplyRefreshEIPMap(false);

            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Commits an edit as soon as the cell becomes dirty, so a combo box choice raises
        /// CellValueChanged right away instead of when the cell loses focus. An edit whose current
        /// value is null is not committed here.
        /// </summary>
        private void dgvEIPMap_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if(dgvEIPMap.IsCurrentCellDirty &&
                    dgvEIPMap.CurrentCell.Value != null)
            {
                dgvEIPMap.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Writes the grid, whatever instance it currently shows, to the instance ID mapped from
        /// the given index. It returns ERROR_DEFAULT when the index cannot be mapped or when no row
        /// qualifies. Unlike the Write button, an empty grid does not erase the device's map.
        /// </summary>
        public CommandStatus WriteEIPMap(int index)
        {
            // Set the current instance index
            uint instance_id;
            if(parent.patriot.EIP.IndextoInstanceID((uint)index, out instance_id))
            {
                // Generate Write Command
                string write = BuildWriteCommand();
                if(!string.IsNullOrEmpty(write))
                {
                    return WriteLoadFile(write, instance_id);
                }
            }
            return CommandStatus.ERROR_DEFAULT;
        }

        /// <summary>
        /// Writes and then refreshes on a background task while the busy form is modal. An empty
        /// grid erases the device's map for the selected instance.
        /// </summary>
        private void btnWriteEIPMap_Click(object sender, EventArgs e)
        {
            parent.reconnectTcpOnPause();

            NewBusyWait = new frmNewBusyWait(parent.patriot);

            ApplyRefreshEIPMap(true);

            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Colours the Name cell. Red marks a name over 32 characters, which BuildWriteCommand and
        /// export leave out. Yellow marks a name that differs from the device entry, or any name on
        /// a row with no device entry. The style resets when the name matches, or when it is empty
        /// on a row with no entry.
        /// </summary>
        private void HandleTagColumn(int row, MapEntry map_entry)
        {
            // Handle string length before might change the command in the MapEntry
            if(dgvEIPMap[ColName.Index, row].Value != null    &&
                dgvEIPMap[ColName.Index, row].Value.ToString().Length > 32)
            {
                dgvEIPMap[ColName.Index, row].Style.BackColor = Color.Red;
            }
            else
            {
                //Change Color
                if(   (map_entry != null &&
                      (dgvEIPMap[ColName.Index, row].Value == null ||
                       dgvEIPMap[ColName.Index, row].Value.ToString() == ""||
                       dgvEIPMap[ColName.Index, row].Value.ToString() != map_entry.Name))
                    ||
                       (map_entry == null &&
                        ValueIsNotEmpty(dgvEIPMap[ColName.Index, row])) )
                {
                    dgvEIPMap[ColName.Index, row].Style.BackColor = Color.Yellow;
                }
                else
                {
                    // Setting Style to null drops the cell's own style, so the row and column
                    // styles apply again, including a consumed row's grey.
                    dgvEIPMap[ColName.Index, row].Style = null;
                }
            }
        }

        /// <summary>
        /// Finds the first device entry of the given instance that belongs to a grid row. For row
        /// 3, it matches a coil or discrete entry at offset 48, or any other entry at offset 3. It
        /// returns null when there is none.
        /// </summary>
        private MapEntry GetMapEntry(int index, int row)
        {
            foreach(MapEntry item in parent.patriot.EIP.MapEntries[index])
            {
                if(item.Path.RegisterType == RegisterType.COIL  ||
                   item.Path.RegisterType == RegisterType.DISCRETE)
                {
                    if((int)item.Offset == (row *16))
                    {
                        return item;
                    }
                }
                else
                {
                    if((int)item.Offset == row)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// When the row's Modbus ID is a byte of at least 1 and its address is a ushort, the method
        /// finds the device type of that ID. It looks first among the radio nodes, then checks the
        /// device's own Modbus ID. A default tag for that type and address then locks both type
        /// cells to the tag's values. When the ID or address does not parse, both type cells are
        /// unlocked.
        /// </summary>
        private void ApplyDefaultRegisterMap(int row)
        {
            DataGridViewRow table_row = dgvEIPMap.Rows[row];
            byte modbus_id;
            ushort address;

            if(table_row.Cells[ColModbusID.Index].Value != null &&
                table_row.Cells[ColAddress.Index].Value != null &&
                byte.TryParse(table_row.Cells[ColModbusID.Index].Value.ToString(), out modbus_id) &&
                modbus_id >= 1 &&
                ushort.TryParse(table_row.Cells[ColAddress.Index].Value.ToString(), out address))
            {
                int device_type = -1;
                String name = null;

                // Check if this ID/Node exists
                RadioNode matching_node;
                if(parent.patriot.RadioNodes.GetRadioNode(modbus_id, out matching_node))
                {
                    device_type = matching_node.DeviceType;
                    name = matching_node.NodeName;
                }

                // If the radio no matching node, see if the ID
                // matches this PATRIoT ID (PATRIoT Default Tags)
                if(name == null   &&
                        (modbus_id == parent.patriot.ModbusID))
                {
                    // Used only when no radio node has this ID and the ID equals the device's own
                    // Modbus ID.
                    device_type = 248;
                    name = parent.patriot.Name;
                }

                // When the device type stays -1, meaning no node and not the device's own ID, the
                // type cells keep whatever values and read-only flags they have.
                if(device_type != -1)
                {
                    // Check if this ID/Node contains a default Tag
                    var tag = DefaultTags.GetDefaultTag(device_type, address);

                    //Handle Holding Registers
                    if(43 == device_type)
                    {
                        // For this device type, the tag lookup also takes the register count of
                        // the first radio node entry with the same Modbus ID. Without a match, the
                        // lookup by type and address above stands.
                        foreach(RadioNodeInfo rninfo in parent.RadioNodeList)
                        {
                            if(rninfo.ModbusID == modbus_id)
                            {
                                tag = DefaultTags.GetDefaultTag(device_type, rninfo.RegisterCount, address);
                                break;
                            }
                        }
                    }

                    if(tag != null)
                    {
                        // A coil tag forces COIL with the NULL datatype. Any other tag forces
                        // HOLDING with the tag's datatype. Both assignments raise
                        // CellValueChanged, which runs the register-type and datatype rules.
                        if(tag.RegisterType.IsCoil)
                        {
                            table_row.Cells[ColRegisterType.Index].Value = RegisterType.COIL;
                            table_row.Cells[ColDataType.Index].Value = DataType.NULL;
                        }
                        else
                        {
                            table_row.Cells[ColRegisterType.Index].Value = RegisterType.HOLDING;
                            table_row.Cells[ColDataType.Index].Value = tag.DataType;
                        }
                        table_row.Cells[ColRegisterType.Index].ReadOnly = true;
                        table_row.Cells[ColDataType.Index].ReadOnly = true;
                    }
                    else
                    {
                        // Only the register type cell is unlocked here. The datatype cell's lock
                        // is left for the register-type handler to decide, for example staying
                        // locked for a coil.
                        table_row.Cells[ColRegisterType.Index].ReadOnly = false;
                        // Call CellValueChanged event to apply default registertype
                        dgvEIPMap_CellValueChanged(this, new DataGridViewCellEventArgs(ColRegisterType.Index, row));
                    }
                }
            }
            else
            {
                if(table_row.Cells[ColRegisterType.Index].ReadOnly ||
                    table_row.Cells[ColDataType.Index].ReadOnly)
                {
                    table_row.Cells[ColRegisterType.Index].ReadOnly = false;
                    table_row.Cells[ColDataType.Index].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// The row's default back colour is the only marker of a row taken over by a 32- or 64-bit
        /// datatype above it. ClearEIPMapRow with styles is the only shown code that resets it.
        /// </summary>
        private bool RowIsConsumed(int row)
        {
            return dgvEIPMap.Rows[row].DefaultCellStyle.BackColor == COMBINED_COLOR;
        }

        /// <summary>
        /// Turns a row into a continuation of a wider value. It is painted grey first, so the value
        /// writes that follow raise CellValueChanged on a row the handler already treats as
        /// consumed and ignores. The row takes the Modbus ID, the next address, and the register
        /// type and datatype of the source row, and the row becomes read-only.
        /// </summary>
        private void ConsumeRow(int row, int rowToCopyFrom)
        {
            var table_row = dgvEIPMap.Rows[row];
            var table_copy_row = dgvEIPMap.Rows[rowToCopyFrom];

            table_row.DefaultCellStyle.BackColor = COMBINED_COLOR;

            if(     table_copy_row.Cells[2].Value != null &&
                    table_copy_row.Cells[2].Value.ToString() != "")
            {
                table_row.Cells[2].Value = table_copy_row.Cells[2].Value.ToString();
            }

            ushort address;
            if(     table_copy_row.Cells[3].Value != null &&
                    ushort.TryParse(table_copy_row.Cells[3].Value.ToString(), out address))
            {
                // Source address 100 gives 101. The sum is an int, which is why the datatype
                // handler refuses a 32-bit type at address 65535.
                table_row.Cells[3].Value = (address + 1);
            }

            table_row.Cells[4].Value = table_copy_row.Cells[4].Value;
            table_row.Cells[5].Value = table_copy_row.Cells[5].Value;
            table_row.Cells[6].Value = null;
            table_row.ReadOnly = true;
        }

        /// <summary>
        /// True when the row already holds a Modbus ID and an address and is not consumed. In that
        /// case consuming it would overwrite user data, so the datatype handler asks for
        /// confirmation first.
        /// </summary>
        private bool RowIsNotConsumeReady(DataGridViewRow row)
        {
            return row.Cells[2].Value != null &&
                   row.Cells[2].Value.ToString() != "" &&
                   row.Cells[3].Value != null &&
                   row.Cells[3].Value.ToString() != "" &&
                   !RowIsConsumed(row.Index);
        }

        /// <summary>
        /// Handles every committed edit on a row that is not consumed. It compares the cell with
        /// the device entry for the row (from GetMapEntry) to colour it: yellow for changed, red
        /// for invalid, and default when it matches. ID and address edits re-apply default tags.
        /// Register-type and datatype edits keep the pair consistent and consume or release the
        /// rows below.
        /// </summary>
        private void dgvEIPMap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if(e.ColumnIndex >= 0 && e.RowIndex >= 0 &&
                    !RowIsConsumed(e.RowIndex))
            {
                MapEntry map_entry = GetMapEntry(cbInstanceID.SelectedIndex, e.RowIndex);

                switch(e.ColumnIndex)
                {
                    case NAME_COLUMN:
                        HandleTagColumn(e.RowIndex, map_entry);
                        break;
                    case MODBUS_ID_COLUMN:
                    {
                        byte modbus_id;
                        // An empty ID is accepted. A non-empty ID must be a byte of at least 1, so
                        // "0" and "300" turn the cell red.
                        if(!ValueIsNotEmpty(dgvEIPMap[e.ColumnIndex,e.RowIndex]) ||
                           byte.TryParse(dgvEIPMap[e.ColumnIndex,e.RowIndex].Value.ToString(), out modbus_id)
                               && modbus_id >= 1)
                        {
                            //Change Color
                            if((  map_entry != null &&
                                 (dgvEIPMap[e.ColumnIndex, e.RowIndex].Value == null||
                                  dgvEIPMap[e.ColumnIndex,e.RowIndex].Value.ToString() == "" ||
                                  byte.TryParse(dgvEIPMap[e.ColumnIndex,e.RowIndex].Value.ToString(), out modbus_id) &&
                                  modbus_id != map_entry.Path.SlaveID))
                              ||
                               (  map_entry == null &&
                                   dgvEIPMap[e.ColumnIndex, e.RowIndex].Value != null &&
                                   byte.TryParse(dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out modbus_id)))
                            {
                                // Yellow when the ID differs from the device entry or was cleared
                                // on a row that has one, and also for any numeric ID on a row
                                // without an entry.
                                dgvEIPMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                            }
                            else
                            {
                                dgvEIPMap[e.ColumnIndex, e.RowIndex].Style = null;
                            }
                        }
                        else
                        {
                            dgvEIPMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        }

                        ApplyDefaultRegisterMap(e.RowIndex);
                    }
                    break;
                    case ADDRESS_COLUMN:
                    {
                        ushort address;
                        // Only a non-empty address that is not a ushort is red. For example,
                        // "70000" and "abc" are red, while an empty cell is not.
                        if(ValueIsNotEmpty(dgvEIPMap[e.ColumnIndex, e.RowIndex])&&
                                !ushort.TryParse(dgvEIPMap[e.ColumnIndex,e.RowIndex].Value.ToString(), out address))
                        {
                            dgvEIPMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                        }
                        else
                        {
                            //Change Color
                            if((  map_entry != null &&
                                 (dgvEIPMap[e.ColumnIndex, e.RowIndex].Value == null ||
                                 dgvEIPMap[e.ColumnIndex,e.RowIndex].Value.ToString() == "" ||
                                 ushort.TryParse(dgvEIPMap[e.ColumnIndex,e.RowIndex].Value.ToString(), out address) &&
                                 address != map_entry.Path.BaseAddress))
                              ||
                               (  map_entry == null &&
                                   dgvEIPMap[e.ColumnIndex, e.RowIndex].Value != null &&
                                   ushort.TryParse(dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out address)))
                            {
                                dgvEIPMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                            }
                            else
                            {
                                dgvEIPMap[e.ColumnIndex, e.RowIndex].Style = null;
                            }
                        }

                        ApplyDefaultRegisterMap(e.RowIndex);
                    }
                    break;
                    // The register type is compared as text with the device entry, or with the
                    // default register type when the row has no entry. Choosing a coil then forces
                    // and locks the NULL datatype. Returning to a holding register from NULL
                    // restores UINT16 and unlocks the datatype.
                    case REGISTER_TYPE_COLUMN:
                    {
                        //Change Color
                        if( (map_entry != null &&
                            (map_entry.Path.RegisterType.ToString() != dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString()))
                             ||
                            (map_entry == null &&
                             dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString() != DEFAULT_REGISTER_TYPE.ToString()))
                        {
                            dgvEIPMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvEIPMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }

                        RegisterType registerType;
                        if(RegisterType.TryParse(dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out registerType))
                        {
                            if(registerType.IsCoil)
                            {
                                // This assignment raises CellValueChanged for the datatype column,
                                // which may release rows consumed by a previous wider datatype.
                                dgvEIPMap[ColDataType.Index, e.RowIndex].Value = DataType.NULL;
                                dgvEIPMap[ColDataType.Index, e.RowIndex].ReadOnly = true;
                            }
                            else if(registerType.IsHolding &&
                                    dgvEIPMap[ColDataType.Index, e.RowIndex].Value == DataType.NULL)
                            {
                                dgvEIPMap[ColDataType.Index, e.RowIndex].Value = DataType.UINT16;
                                dgvEIPMap[ColDataType.Index, e.RowIndex].ReadOnly = false;
                            }
                        }
                    }
                    break;
                    // Colours the datatype against the device entry, or against the default
                    // datatype when there is none. It then applies the width rules: NULL on a
                    // holding register switches it to a coil. A 32-bit type consumes the next row,
                    // and a 64-bit type consumes the next three. A narrower type releases any
                    // consumed rows directly below.
                    case DATATYPE_COLUMN:
                    {
                        //Change Color
                        if( map_entry != null    &&
                            map_entry.Path.DataType.ToString() != dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString()
                                ||
                            map_entry == null &&
                            dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString() != DEFAULT_DATATYPE.ToString())
                        {
                            dgvEIPMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                        }
                        else
                        {
                            dgvEIPMap[e.ColumnIndex, e.RowIndex].Style = null;
                        }

                        DataType dataType;
                        if(DataType.TryParse(dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString(), out dataType))
                        {
                            RegisterType registerType;
                            if(       dataType == DataType.NULL                                                                     &&
                                    RegisterType.TryParse(dgvEIPMap[ColRegisterType.Index, e.RowIndex].Value.ToString(), out registerType) &&
                                    registerType.IsHolding)
                            {
                                dgvEIPMap[ColRegisterType.Index, e.RowIndex].Value = RegisterType.COIL;
                            }
                            else if(    dataType.Is32Bits && !RowIsConsumed(e.RowIndex))
                            {
                                // A 32-bit value needs one free row below. On the last row there
                                // is none, and the cell turns red instead.
                                if((e.RowIndex + 1) < dgvEIPMap.RowCount)
                                {
                                    ushort address;
                                    // Address 65535 has no following register for the second half.
                                    // The break leaves the switch with the datatype set but no row
                                    // consumed.
                                    if(     ValueIsNotEmpty(dgvEIPMap[ColAddress.Index, e.RowIndex])   &&
                                            ushort.TryParse(dgvEIPMap[ColAddress.Index, e.RowIndex].Value.ToString(), out address) &&
                                            address == 0xFFFF)
                                    {
                                        frmDialog warning = new frmDialog("In order to create a 32-bit address the maximum valid address is 65534.", "Address Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        warning.ShowDialog();
                                        break;
                                    }

                                    if(RowIsNotConsumeReady(dgvEIPMap.Rows[e.RowIndex + 1]))
                                    {
                                        frmDialog warning = new frmDialog("Setting a 32-bit datatype will consume the register below it.\nCANCEL will cancel this change and clear the current row.\nOK will accept the change and consume the register below.", "Hide Row Conflict", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                                        if(warning.ShowDialog() == DialogResult.OK)
                                        {
                                            // The rows after the one being consumed that are still
                                            // consumed belong to a previous, wider datatype and
                                            // are released here. For example, when row 5 changes
                                            // from 64 to 32 bits, rows 7 and 8 are cleared.
                                            ClearEIPMapRow((e.RowIndex + 1));

                                            for(int row = (e.RowIndex + 2); row < dgvEIPMap.RowCount && RowIsConsumed(row); ++row)
                                            {
                                                ClearEIPMapRow(row);
                                            }

                                            ConsumeRow(e.RowIndex + 1, e.RowIndex);
                                        }
                                        else
                                        {
                                            // Cancel clears the current row, which resets its
                                            // datatype to the default.
                                            ClearEIPMapRow(e.RowIndex);
                                        }
                                    }
                                    else
                                    {
                                        // With no data below, the next row is consumed without
                                        // asking. Leftover consumed rows starting two below are
                                        // then released. For example, row 5 going from 64 to 32
                                        // bits consumes row 6 and clears rows 7 and 8.
                                        ConsumeRow(e.RowIndex + 1, e.RowIndex);
                                        for(int row = (e.RowIndex + 2); row < dgvEIPMap.RowCount && RowIsConsumed(row); ++row)
                                        {
                                            ClearEIPMapRow(row);
                                        }
                                    }
                                }
                                else
                                {
                                    dgvEIPMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                }
                            }
                            else if(    dataType.Is64Bits && !RowIsConsumed(e.RowIndex))
                            {
                                // A 64-bit value needs three rows below. For example, from row 245
                                // onward there are not enough rows and the cell turns red.
                                if((e.RowIndex + 3) < dgvEIPMap.RowCount)
                                {
                                    ushort address;
                                    // Addresses above 65532 have fewer than three following
                                    // registers, so the change is refused and no rows are
                                    // consumed.
                                    if(     ValueIsNotEmpty(dgvEIPMap[ColAddress.Index, e.RowIndex])   &&
                                            ushort.TryParse(dgvEIPMap[ColAddress.Index, e.RowIndex].Value.ToString(), out address) &&
                                            address > 0xFFFC)
                                    {
                                        frmDialog warning = new frmDialog("In order to create a 64-bit address the maximum valid address is 65533.", "Address Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        warning.ShowDialog();
                                        break;
                                    }

                                    // A question is asked if any one of the three rows below holds
                                    // data.
                                    if(RowIsNotConsumeReady(dgvEIPMap.Rows[e.RowIndex + 1]) ||
                                       RowIsNotConsumeReady(dgvEIPMap.Rows[e.RowIndex + 2]) ||
                                       RowIsNotConsumeReady(dgvEIPMap.Rows[e.RowIndex + 3]))
                                    {
                                        frmDialog warning = new frmDialog("Setting a 64-bit datatype will consume the registers below it.\nCANCEL will cancel this change and clear the current row.\nOK will accept the change and consume the registers below.", "Hide Row Conflict", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                                        if(warning.ShowDialog() == DialogResult.OK)
                                        {
                                            ClearEIPMapRow(e.RowIndex + 1);
                                            ClearEIPMapRow(e.RowIndex + 2);
                                            ClearEIPMapRow(e.RowIndex + 3);

                                            // Rows consumed beyond the new three-row span belong
                                            // to an earlier, wider setting and are released.
                                            for(int row = (e.RowIndex + 4); row < dgvEIPMap.RowCount && RowIsConsumed(row); ++row)
                                            {
                                                ClearEIPMapRow(row);
                                            }

                                            ConsumeRow(e.RowIndex + 1, e.RowIndex);
                                            ConsumeRow(e.RowIndex + 2, e.RowIndex);
                                            ConsumeRow(e.RowIndex + 3, e.RowIndex);
                                        }
                                        else
                                        {
                                            ClearEIPMapRow(e.RowIndex);
                                        }
                                    }
                                    else
                                    {
                                        ConsumeRow(e.RowIndex + 1, e.RowIndex);
                                        ConsumeRow(e.RowIndex + 2, e.RowIndex);
                                        ConsumeRow(e.RowIndex + 3, e.RowIndex);
                                        for(int row = (e.RowIndex + 4); row < dgvEIPMap.RowCount && RowIsConsumed(row); ++row)
                                        {
                                            ClearEIPMapRow(row);
                                        }
                                    }
                                }
                                else
                                {
                                    dgvEIPMap[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                }
                            }
                            else if(     !dataType.Is32Bits &&
                                         e.RowIndex + 1 < dgvEIPMap.RowCount &&
                                         RowIsConsumed(e.RowIndex + 1))
                            {
                                for(int row = (e.RowIndex + 1); row < dgvEIPMap.RowCount && RowIsConsumed(row); ++row)
                                {
                                    ClearEIPMapRow(row);
                                }
                            }
                        }
                    }
                    break;
                }
            }
        }

        /**************************************************************************
         ** Handles importing and saving data mapping CSV files
         **************************************************************************/
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            // Setup busyWait dialogue box to let user know whats going on
            NewBusyWait = new frmNewBusyWait(parent.patriot);

            ExportCSVFile();

            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Red is the only background treated as invalid. Yellow, meaning changed, still counts as
        /// valid.
        /// </summary>
        private bool CellIsValidBasedOnBackColor(int columnIndex, int rowIndex)
        {
            if(dgvEIPMap[columnIndex, rowIndex].Style.BackColor == Color.Red)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the save dialog and the file write from a background task. The dialog and
        /// WriteEIPFile are invoked on the UI thread because they touch controls. Cancelling the
        /// dialog closes the busy form and returns true. Any exception while writing shows an
        /// error, closes the busy form and returns false.
        /// </summary>
        private Task<bool> ExportCSVFile()
        {
            return Task.Factory.StartNew<bool>(() =>
            {
                this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));

                // Display Waiting for User to Select a Save File Message
                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Getting Path");

                // Set default name/location for save file
                saveEIPFileDialog.FileName = "";
                saveEIPFileDialog.InitialDirectory = frmMain.ModbusDir;
                saveEIPFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";

                // Open a dialog to save the data in a csv file format
                if((DialogResult)this.Invoke(new DialogResultOwnerDelegate(saveEIPFileDialog.ShowDialog),this) == DialogResult.OK)
                {
                    try
                    {
                        // Display Saving/Writing file message
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Saving File");

                        // The stream and writer are kept in the shared fields. On the success path
                        // both are closed before the result of WriteEIPFile is checked.
                        saveCSVFileRoot = saveEIPFileDialog.FileName;
                        CSVFile = new FileStream(saveCSVFileRoot, FileMode.Create, FileAccess.Write);
                        saveCSVFile = new StreamWriter(CSVFile);

                        // Write File
                        bool written = (bool)this.Invoke(new WriteCSVDelegate(WriteEIPFile), saveCSVFile);
                        //Flush StreamWriter and close CSV file
                        saveCSVFile.Close();
                        CSVFile.Close();
                        // WriteEIPFile reports failure by returning false rather than throwing.
                        // The failure is turned into an exception here so that the catch below
                        // handles both cases.
                        if (!written) throw new IOException("The file could not be written.");
                    }
                    catch
                    {
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Error");

                        frmDialog FileSaveError = new frmDialog("An error occurred saving the file.", "Failed Saving File", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        this.Invoke(new DialogResultOwnerDelegate(FileSaveError.ShowDialog), this);

                        // Close busyWait dialog box
                        this.Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }
                }

                // Close busyWait dialog box
                this.Invoke(new VoidDelegate(NewBusyWait.Close));

                return true;
            });
        }

        /// <summary>
        /// Writes a header line and then one line for every grid row, empty rows included, each
        /// with six fields and a trailing comma. The offset is row*2, so row 3 writes 6. Name,
        /// Modbus ID and address are blank when the cell is empty or red. The register type and
        /// datatype are always written. Returns false on any exception.
        /// </summary>
        public bool WriteEIPFile(StreamWriter EIPFile)
        {
            try
            {
                // Write Column Titles First
                EIPFile.WriteLine("Offset,Name,Modbus ID,Address,Register Type,Datatype");

                for(int row = 0; row < NUM_EIP_INSTANCE_REGISTERS; row++)
                {
                    string column0string = "";
                    string column1string = "";
                    string column2string = "";
                    string column3string = "";
                    string column4string = dgvEIPMap[ColRegisterType.Index, row].Value.ToString();
                    string column5string = dgvEIPMap[ColDataType.Index, row].Value.ToString();

                    // Generate the Offset
                    column0string = ((row * 2).ToString());

                    if(ValueIsNotEmpty(dgvEIPMap[ColName.Index,row]) && CellIsValidBasedOnBackColor(ColName.Index,row))
                    {
                        column1string = dgvEIPMap[ColName.Index,row].Value.ToString();
                    }

                    // Copy data from Modbus ID column
                    if(ValueIsNotEmpty(dgvEIPMap[ColModbusID.Index, row]) && CellIsValidBasedOnBackColor(ColModbusID.Index,row))
                    {
                        column2string = dgvEIPMap[ColModbusID.Index, row].Value.ToString();
                    }

                    // Get the Address string
                    if(ValueIsNotEmpty(dgvEIPMap[ColAddress.Index,row]) && CellIsValidBasedOnBackColor(ColAddress.Index,row))
                    {
                        column3string = dgvEIPMap[ColAddress.Index,row].Value.ToString();
                    }

                    string currentRegisterString = String.Format("{0},{1},{2},{3},{4},{5},",
                                                                 column0string, column1string,
                                                                 column2string, column3string,
                                                                 column4string, column5string);

                    EIPFile.WriteLine(currentRegisterString);
                }
                EIPFile.Flush();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The same pattern as export: the busy form exists before the task runs, and ShowDialog
        /// blocks until the task closes it.
        /// </summary>
        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            // Setup busyWait dialogue box to let user know whats going on
            NewBusyWait = new frmNewBusyWait(parent.patriot);

            ImportCSVFileTask();

            // Show busyWait dialog to user
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// After the user picks a file and confirms, the grid is cleared before the file is opened.
        /// A cancelled confirmation leaves the grid untouched. A read error shows a message and
        /// then refills the grid from the device's entries for the selected instance, so the import
        /// leaves no partial state.
        /// </summary>
        private Task<bool> ImportCSVFileTask()
        {
            return Task.Factory.StartNew<bool>(() =>
            {
                this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));

                // Display Waiting for User to Select a File Path
                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Getting File");

                // Set default name/location for save file
                openEIPFileDialog.FileName = "";
                openEIPFileDialog.InitialDirectory = frmMain.ModbusDir;
                openEIPFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";

                // Open a dialog to select a CSV file
                if((DialogResult)this.Invoke(new DialogResultOwnerDelegate(openEIPFileDialog.ShowDialog),this) == DialogResult.OK)
                {
                    // Confirm clearing table because selection is made
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Confirm Clearing Table?");
                    frmDialog ClearTableWarning = new frmDialog("This will clear the current data. Do you want to proceed?", "Confirm Clearing Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if((DialogResult)this.Invoke(new DialogResultOwnerDelegate(ClearTableWarning.ShowDialog),this) != DialogResult.Yes)
                    {
                        this.Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }

                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Table");
                    this.Invoke(new VoidBoolDelegate(ClearEIPMap), true);

                    try
                    {
                        openCSVFileRoot = openEIPFileDialog.FileName;
                        CSVFile = new FileStream(openCSVFileRoot, FileMode.Open, FileAccess.Read);
                        openCSVFile = new StreamReader(CSVFile);

                        // Display "Reading mapping file" message
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading EtherNet/IP Data Mapping File");

                        // ReadEIPFile writes to the grid, so it runs on the UI thread. Any
                        // exception it throws, such as a line with fewer than six fields, surfaces
                        // through Invoke into the catch below.
                        this.Invoke(new ReadCSVDelegate(ReadEIPFile), openCSVFile);

                        // Close streamReader and FileStream
                        openCSVFile.Close();
                        CSVFile.Close();
                    }
                    catch
                    {
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Error");

                        frmDialog FileReadError = new frmDialog("An error occurred reading the file.", "Failed Reading File", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        this.Invoke(new DialogResultOwnerDelegate(FileReadError.ShowDialog), this);

                        // Display "Filling page" message
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Page");

                        // Write dataTable to screen
                        int i = (int)this.Invoke(new ComboBoxDelegate(getComboBoxSelectedIndex), cbInstanceID);
                        this.Invoke(new FillEIPDelegate(FillEIPMap), i, false);
                        this.Invoke(new VoidDelegate(NewBusyWait.Close));
                        return false;
                    }
                }

                this.Invoke(new VoidDelegate(NewBusyWait.Close));
                return true;
            });
        }

        /// <summary>
        /// Skips the header line, then writes the n-th data line into row n. The offset field is
        /// ignored, so row placement depends on line order, not on field 0. Register type and
        /// datatype are set only when they parse, otherwise the defaults from the preceding clear
        /// stay. Each assignment raises CellValueChanged, so colouring and row consumption run as
        /// lines load.
        /// </summary>
        private void ReadEIPFile(StreamReader EIPFile)
        {
            string EIPFileString = "";
            int counter = 0;

            // Discard first line
            EIPFile.ReadLine();

            EIPFileString = EIPFile.ReadLine();
            while(EIPFileString != null)
            {
                string[] EIPFileValues = EIPFileString.Split(',');

                dgvEIPMap[ColName.Index,counter].Value = EIPFileValues[1].Trim();
                dgvEIPMap[ColModbusID.Index,counter].Value = EIPFileValues[2].Trim();
                dgvEIPMap[ColAddress.Index,counter].Value = EIPFileValues[3].Trim();

                RegisterType registerType;
                if(RegisterType.TryParse(EIPFileValues[4].Trim(), out registerType))
                {
                    dgvEIPMap[ColRegisterType.Index,counter].Value = registerType;
                }

                DataType dataType;
                if(DataType.TryParse(EIPFileValues[5].Trim(), out dataType))
                {
                    dgvEIPMap[ColDataType.Index,counter].Value = dataType;
                }

                ApplyDefaultRegisterMap(counter);
                EIPFileString = EIPFile.ReadLine();
                counter++;
            }
        }

        /// <summary>
        /// Clears values but keeps cell and row colours. Highlights and grey consumed marks stay,
        /// while the rows become editable again.
        /// </summary>
        private void btnClearMap_Click(object sender, EventArgs e)
        {
            ClearEIPMap(false);
        }

        /**************************************************************************
         ** Handles copy/paste/cut/delete features
         **************************************************************************/
        private void frmPATRIoT_EIPMap_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Control && e.KeyCode == Keys.D)
            {
                parent.ShowTerminal();
            }
            else if((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                // Delete and Backspace reset only writable selected cells. The combo columns go
                // back to the default objects and the other cells to an empty string.
                if(dgvEIPMap.SelectedCells.Count > 0)
                {
                    foreach(DataGridViewCell cell in dgvEIPMap.SelectedCells)
                    {
                        if(!cell.ReadOnly)
                        {
                            if(ColDataType.Index == cell.ColumnIndex)
                            {
                                cell.Value = DEFAULT_DATATYPE;
                            }
                            else if(ColRegisterType.Index == cell.ColumnIndex)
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
            else if(e.Control && e.KeyCode == Keys.C)
            {
                // GetClipboardContent is built from the selected cells, without headers, as the
                // grid's clipboard mode is set in the designer.
                if(dgvEIPMap.SelectedCells.Count > 0 &&
                dgvEIPMap.GetClipboardContent() != null)
                {
                    Clipboard.SetDataObject(dgvEIPMap.GetClipboardContent());
                }
            }
            else if(e.Control && e.KeyCode == Keys.X)
            {
                // Cut blanks each selected cell and then clears that cell's whole row, colours
                // included, regardless of read-only flags.
                if(dgvEIPMap.SelectedCells.Count > 0)
                {
                    Clipboard.SetDataObject(dgvEIPMap.GetClipboardContent());
                    foreach(DataGridViewCell cell in dgvEIPMap.SelectedCells)
                    {
                        cell.Value = "";
                        ClearEIPMapRow(cell.RowIndex, true);
                    }
                }
            }
            else if(e.Control && e.KeyCode == Keys.V)
            {
                String copiedString = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);

                // Get the current selected cell and use it as the top left corner that
                // the clipboard content will start pasting into
                int topCorner_row = dgvEIPMap.SelectedCells[0].RowIndex;
                int topCorner_column = dgvEIPMap.SelectedCells[0].ColumnIndex;

                if(copiedString != null)
                {
                    // Split first by carriage return new lines
                    char[] rowSplitter = { '\r','\n' };
                    // Split columns by tab deliniator
                    char[] columnSplitter = { '\t' };

                    // Split clipboard into a string array
                    String[] rows = copiedString.Split(rowSplitter, System.StringSplitOptions.RemoveEmptyEntries);

                    int current_row = topCorner_row;
                    for(int i = 0; i < rows.Length; ++i)
                    {
                        // Check if the current row being placed in over the table row count
                        if(current_row < dgvEIPMap.Rows.Count)
                        {
                            String[] currentRow = rows[i].Split(columnSplitter);

                            for(int j = 0; j < currentRow.Length; ++j)
                            {
                                int current_column = topCorner_column + j;

                                // Check that the current index is between the name and value columns
                                if( ColName.Index <= current_column && ColValue.Index >= current_column &&
                                        !dgvEIPMap[current_column,current_row].ReadOnly)
                                {
                                    // Make sure the register type is a valid choice
                                    if(current_column == ColRegisterType.Index)
                                    {
                                        RegisterType registerType;
                                        // Text that does not parse as a register type or datatype
                                        // leaves the cell unchanged rather than failing the paste.
                                        if(RegisterType.TryParse(currentRow[j], out registerType))
                                        {
                                            dgvEIPMap[current_column,current_row].Value = registerType;
                                        }
                                    }
                                    else if(current_column == ColDataType.Index)
                                    {
                                        DataType dataType;
                                        if(DataType.TryParse(currentRow[j], out dataType))
                                        {
                                            dgvEIPMap[current_column,current_row].Value = dataType;
                                        }
                                    }
                                    else
                                    {
                                        dgvEIPMap[current_column, current_row].Value = currentRow[j];
                                    }
                                }
                            }
                            current_row++;
                        }
                    }
                }
            }
        }

        /**************************************************************************
         ** Address picker form control function
         **************************************************************************/
        private void btnAddressPicker_Click(object sender, EventArgs e)
        {
            AddressDialog = new frmPATRIoT_AddressDialog(parent.patriot, frmPATRIoT_AddressDialog.Mode.Standard);

            if(AddressDialog.ShowDialog() == DialogResult.OK)
            {
                frmPATRIoT_AddressDialog.AddressHelperData ReturnedData = AddressDialog.ReturnData;
                int CurrentRow = 0;
                foreach(frmPATRIoT_AddressDialog.AddressData CurrentInput in ReturnedData.AddressData)
                {
                    // Iterate through each of the Modbus_ID's selected in the EIP Mapper Form add the current address data to each
                    foreach(byte modbus_id in ReturnedData.ModbusIDs)
                    {
                        // CurrentRow only moves forward, so each pair lands in the next empty row
                        // after the last one filled.
                        while(CurrentRow < dgvEIPMap.RowCount && !RowIsEmpty(CurrentRow))
                        {
                            ++CurrentRow;
                        }
                        if(CurrentRow >= dgvEIPMap.RowCount)
                        {
                            frmDialog TableFullDialog = new frmDialog("Table is full, more rows cannot be inserted.", "Full Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            TableFullDialog.ShowDialog();
                            return;
                        }

                        dgvEIPMap[ColName.Index, CurrentRow].Value = CurrentInput.Description;
                        // The datatype is set before the register type. A coil or NULL datatype
                        // then sets the register type to COIL, which raises CellValueChanged and
                        // forces the datatype to NULL.
                        dgvEIPMap[ColDataType.Index, CurrentRow].Value = CurrentInput.DataType;
                        dgvEIPMap[ColModbusID.Index, CurrentRow].Value = modbus_id;
                        dgvEIPMap[ColAddress.Index, CurrentRow].Value = CurrentInput.Address;
                        if(CurrentInput.DataType == DataType.NULL || CurrentInput.RegType == RegisterType.COIL)
                        {
                            dgvEIPMap[ColRegisterType.Index, CurrentRow].Value = RegisterType.COIL;
                        }
                        else if(CurrentInput.RegType == RegisterType.DISCRETE)
                        {
                            dgvEIPMap[ColRegisterType.Index, CurrentRow].Value = RegisterType.DISCRETE;
                        }
                        else if(CurrentInput.RegType == RegisterType.HOLDING)
                        {
                            dgvEIPMap[ColRegisterType.Index, CurrentRow].Value = RegisterType.HOLDING;
                        }
                        else if(CurrentInput.RegType == RegisterType.INPUT)
                        {
                            dgvEIPMap[ColRegisterType.Index, CurrentRow].Value = RegisterType.INPUT;
                        }
                        else
                        {
                            // An unrecognised register type from the dialog falls back to a
                            // holding register.
                            dgvEIPMap[ColRegisterType.Index, CurrentRow].Value = RegisterType.HOLDING;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the grid's data error, with the column, row, exception text and current cell
        /// value, in a modal dialog.
        /// </summary>
        private void dgvEIPMap_DataError(Object sender, DataGridViewDataErrorEventArgs e)
        {
            frmDialog exceptionDialog =
                new frmDialog("An Error has Occurred\nColumn " + e.ColumnIndex + " Row " + e.RowIndex + "\nReason: " +
                              e.Exception + "\nValue: " + dgvEIPMap[e.ColumnIndex, e.RowIndex].Value.ToString(),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            exceptionDialog.ShowDialog();
        }

        /// <summary>
        /// Runs before the user can pick another instance. It saves the current grid's values and
        /// cell back colours into that instance's snapshot and marks the instance as viewed. Row
        /// colours, which mark consumed rows, and read-only flags are not part of the snapshot.
        /// </summary>
        private void cbInstanceID_DropDown(object sender, EventArgs e)
        {
            previous_index = cbInstanceID.SelectedIndex;
            IndexViewed[cbInstanceID.SelectedIndex] = true;
            SavedCellBackColors[cbInstanceID.SelectedIndex].Clear();
            SavedCellValues[cbInstanceID.SelectedIndex].Clear();
            for(int i = 0; i < dgvEIPMap.RowCount; ++i)
            {
                SavedCellBackColors[cbInstanceID.SelectedIndex].Add(new List<Color>());
                SavedCellValues[cbInstanceID.SelectedIndex].Add(new List<Object>());
                for(int j = 0; j < dgvEIPMap.ColumnCount; ++j)
                {
                    SavedCellBackColors[cbInstanceID.SelectedIndex][i].Add(dgvEIPMap[j,i].Style.BackColor);
                    SavedCellValues[cbInstanceID.SelectedIndex][i].Add(dgvEIPMap[j,i].Value);
                }
            }
        }

        /// <summary>
        /// Code that switches instances goes through this method so the grid is snapshotted first,
        /// just as when a user opens the drop-down. Setting SelectedIndex then raises
        /// SelectedIndexChanged, which loads the target instance. Indexes at or beyond the item
        /// count are ignored.
        /// </summary>
        public void changeCBInstanceIDSelectedIndex(int index)
        {
            if(index < cbInstanceID.Items.Count)
            {
                cbInstanceID_DropDown(this, new EventArgs());
                cbInstanceID.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Acts only when the index really changed. It clears the grid, including styles, and fills
        /// it with use_local true, which restores the snapshot or loads the device entries. Before
        /// the window handles exist, as during construction, Invoke cannot be used and the calls
        /// run directly.
        /// </summary>
        private void cbInstanceID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(previous_index != cbInstanceID.SelectedIndex)
            {
                if(cbInstanceID.IsHandleCreated && IsHandleCreated)
                {
                    Invoke(new VoidBoolDelegate(ClearEIPMap), true);
                    Invoke(new FillEIPDelegate(FillEIPMap), cbInstanceID.SelectedIndex, true);
                }
                else
                {
                    ClearEIPMap();
                    FillEIPMap(cbInstanceID.SelectedIndex, true);
                }
            }
            previous_index = cbInstanceID.SelectedIndex;
        }

        /// <summary>
        /// Lets background tasks read the selected index by invoking this method on the UI thread.
        /// </summary>
        private int getComboBoxSelectedIndex(ComboBox cb)
        {
            return cb.SelectedIndex;
        }

        /// <summary>
        /// Grey as a row's default back colour marks a consumed row. White is what clearing with
        /// styles sets, releasing the row.
        /// </summary>
        static Color COMBINED_COLOR = Color.LightGray;
        static Color STANDARD_COLOR = Color.White;

        /// <summary>
        /// Loads each block's table selected in the tree into its instance, from ReadDataBlock1
        /// through WriteDataBlock2, without writing to the device. The combo stays on the last
        /// instance loaded.
        /// </summary>
        public void ApplyEIPMapSettingsOffline(TreeNodeCollection nodes)
        {
            List<List<String>> instance0;
            if(parent.GetSelectedTreeNodeTable(nodes, "ReadDataBlock1", out instance0))
            {
                changeCBInstanceIDSelectedIndex(0);
                // The switch has already restored or reloaded this instance. FillTableWithList
                // then clears the grid and replaces those rows with the tree's entries.
                FillTableWithList(instance0);
            }

            List<List<String>> instance1;
            if(parent.GetSelectedTreeNodeTable(nodes, "ReadDataBlock2", out instance1))
            {
                changeCBInstanceIDSelectedIndex(1);
                FillTableWithList(instance1);
            }

            List<List<String>> instance2;
            if(parent.GetSelectedTreeNodeTable(nodes, "WriteDataBlock1", out instance2))
            {
                changeCBInstanceIDSelectedIndex(2);
                FillTableWithList(instance2);
            }

            List<List<String>> instance3;
            if(parent.GetSelectedTreeNodeTable(nodes, "WriteDataBlock2", out instance3))
            {
                changeCBInstanceIDSelectedIndex(3);
                FillTableWithList(instance3);
            }
        }

        /// <summary>
        /// Copies each instance's mapped rows into the settings tree's tables. For each instance
        /// with at least one row, a checked child node named after the block is added. The combo is
        /// left on the fourth instance.
        /// </summary>
        public void saveEIPMapSettingsOffline(TreeNode eipMapNode)
        {
            changeCBInstanceIDSelectedIndex(0);
            if(FillListWithEIP(XMLSettingsTree.EtherNetIP["ReadDataBlock1"].Table))
                eipMapNode.Nodes.Add("ReadDataBlock1",
                                      XMLSettingsTree.EtherNetIP["ReadDataBlock1"].Text).Checked = true;

            changeCBInstanceIDSelectedIndex(1);
            if(FillListWithEIP(XMLSettingsTree.EtherNetIP["ReadDataBlock2"].Table))
                eipMapNode.Nodes.Add("ReadDataBlock2",
                                      XMLSettingsTree.EtherNetIP["ReadDataBlock2"].Text).Checked = true;

            changeCBInstanceIDSelectedIndex(2);
            if(FillListWithEIP(XMLSettingsTree.EtherNetIP["WriteDataBlock1"].Table))
                eipMapNode.Nodes.Add("WriteDataBlock1",
                                      XMLSettingsTree.EtherNetIP["WriteDataBlock1"].Text).Checked = true;

            changeCBInstanceIDSelectedIndex(3);
            if(FillListWithEIP(XMLSettingsTree.EtherNetIP["WriteDataBlock2"].Table))
                eipMapNode.Nodes.Add("WriteDataBlock2",
                                      XMLSettingsTree.EtherNetIP["WriteDataBlock2"].Text).Checked = true;
        }
    }
}
