using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Reflection;
using System.Security.Principal;
using SFCore;
using SyreMex.ExtensionMethods;

namespace SyreMex
{
    /// <summary>
    /// Implements IToolkitForm by forwarding Icon and Name to the Form's own properties and
    /// returning null for the encryption check box and website menu item.
    /// </summary>
    public class frmPATRIoT_remap : Form, IToolkitForm
    {
        /// <summary>
        /// Columns the user may change by pasting, and the ones clearRemapRow inspects when marking
        /// pending changes; the gateway address, node name and value columns are left out. Its
        /// count plus one, six, is also the minimum number of fields readCSVFile demands of a data
        /// line.
        /// </summary>
        public static List<int> WRITEABLE_COLUMNS = new List<int>() { MODBUS_COLUMN, ADDRESS_COLUMN, REGTYPE_COLUMN, DATATYPE_COLUMN, DESCRIPTION_COLUMN };
        /// <summary>
        /// Gray marks a row as consumed: RowIsConsumed tests only this color, so the color is state
        /// and not just decoration. A row gets it from ConsumeRow, as the lower half of a 32-bit
        /// pair, or from clearRemapRow for every odd row in float mode.
        /// </summary>
        private static Color COMBINED_COLOR = Color.LightGray;
        private static Color STANDARD_COLOR = Color.White;

        /// <summary>
        /// Busy-wait dialog for the current background operation. It must be assigned before a task
        /// that uses it starts, since every task step reports through it with Invoke, and its Done
        /// result controls the retry loop in ApplyRefreshRemap.
        /// </summary>
        private frmNewBusyWait NewBusyWait;
        /// <summary>
        /// Set in btnAddressPicker_Click; its ReturnData is read only after it closes with OK.
        /// </summary>
        private frmPATRIoT_AddressDialog AddressPicker;

        /// <summary>
        /// Item lists for the data type and register type combo box columns;
        /// set_use_floats_checkbox adds and removes entries when the mode changes, and the columns
        /// follow through their DataSource binding.
        /// </summary>
        private BindingList<DataType> BindedDataTypes = new BindingList<DataType>();
        private BindingList<RegisterType> BindedRegTypes = new BindingList<RegisterType>();

        /// <summary>
        /// Until this is true, SetVisibleCore keeps the form hidden, and ListMatchesRemap compares
        /// against the gateway's remap list instead of the grid.
        /// </summary>
        public bool HasBeenShown = false;

        private frmPATRIoT parent;

        /// <summary>
        /// Streams for CSV import and export; each task opens and closes them within one run.
        /// </summary>
        private FileStream CSVFile;
        private StreamReader openCSVFile;
        private string openCSVFileRoot;
        private StreamWriter saveCSVFile;
        private string saveCSVFileRoot;

        /// <summary>
        /// Backing list for the grid with exactly 2000 entries, one per gateway register.
        /// clearRemapRow replaces entries in place rather than adding or removing them, so indices
        /// stay fixed.
        /// </summary>
        public BindingListEx<ModbusRemap.Remap> BindedRemaps = new BindingListEx<ModbusRemap.Remap>();

        /// <summary>
        /// Location on the gateway that WriteLoadFile uploads the generated remap text to before
        /// asking the gateway to load it.
        /// </summary>
        public const string PATRIOT_FILE_PATH = "/lfs/config/ModbusRemap.csv";
        /// <summary>
        /// Grid column indices. They must match the column order passed to
        /// remaplist.Columns.AddRange in InitializeComponent, and several methods use the raw
        /// numbers 0 to 7 for the same columns.
        /// </summary>
        public const int GATEWAY_ADDRESS_COLUMN = 0;
        public const int MODBUS_COLUMN = 1;
        public const int ADDRESS_COLUMN = 2;
        public const int REGTYPE_COLUMN = 3;
        public const int DATATYPE_COLUMN = 4;
        public const int NAME_COLUMN = 5;
        public const int VALUE_COLUMN = 6;
        public const int DESCRIPTION_COLUMN = 7;

        /// <summary>
        /// Row r stands for gateway register 5000 + r, so row 0 is 5000 and row 1999 (MAX_ROW) is
        /// 6999.
        /// </summary>
        public const int NUM_REMAP_ROWS = 2000;

        public const int MIN_ROW = 0;
        public const int MAX_ROW = NUM_REMAP_ROWS - 1;

        public const int NUM_EDITABLE_COLUMNS = 5; // remap address is not editable

        /// <summary>
        /// Field positions inside one entry of the string lists used by FillListWithRemap,
        /// FillTableWithList, ListMatchesRemap and readCSVFile; note that the description sits at
        /// position 5 in a list but in column 7 of the grid.
        /// </summary>
        public const int LIST_GW_ADDRESS = 0;
        public const int LIST_MODBUS = 1;
        public const int LIST_ADDRESS = 2;
        public const int LIST_REG_TYPE = 3;
        public const int LIST_DATA_TYPYE = 4;
        public const int LIST_DESCRIPTION = 5;

        // checkbox accessor so version module can hide stuff
        public CheckBox encryptionCheckBox
        {
            get { return null; }
        }

        /// <summary>
        /// Always null; this form offers no website menu item.
        /// </summary>
        public ToolStripMenuItem websiteMenuStrip
        {
            get { return null; }
        }

        /// <summary>
        /// Explicit interface members that pass straight through to the Form's own Icon and Name.
        /// </summary>
        Icon IToolkitForm.Icon
        {
            get { return Icon; }
            set { Icon = value; }
        }

        string IToolkitForm.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        /// <summary>
        /// Delegate types for calling UI-thread methods through Control.Invoke from the background
        /// tasks. Invoke returns the result boxed as object, which is why callers cast it to bool
        /// or DialogResult.
        /// </summary>
        private delegate bool BoolTaskDoneDelegate(bool status);
        private delegate COMPort COMPortDelegate();
        private delegate void ClearRowDelegate(int row, bool b1, bool b2);
        private delegate bool ConnectSerialDelegate(List<COMPort> COMPortList, COMPort PATRIoTCOMPort);
        private delegate bool ConnectTCPDelegate(string Hostname, int Port);
        private delegate DialogResult DialogResultOwnerDelegate(IWin32Window owner);
        private delegate bool ReadCSVDelegate(StreamReader file);
        private delegate string SelectedCOMHostnameDelegate();
        private delegate int SelectedPortDelegate();
        private delegate void StringDelegate(string s);
        private delegate bool TaskDoneDelegate(SFCore.CommandStatus status);
        private delegate void VoidDelegate();
        private delegate bool WriteCSVDelegate(StreamWriter file);

        /// <summary>
        /// Tag kept on a description cell. Custom means the text was typed, imported or read from
        /// the gateway, and it is the only kind GetModbusRemapSetCommand sends. Factory means the
        /// text came from the default descriptions. Null means unclassified.
        /// remaplist_CellValueChanged resets any other value, such as Not_Assigned, to null.
        /// </summary>
        private enum SettingType
        {
            Custom,
            Factory,
            Not_Assigned
        }

        /// <summary>
        /// Builds all 2000 rows up front; the grid never grows or shrinks after this.
        /// </summary>
        public frmPATRIoT_remap(frmPATRIoT parent)
        {
            InitializeComponent();

            ToolkitLocale.setup(this);

            this.parent = parent;

            ExtensionMethods.ExtensionMethods.DoubleBuffered(this.remaplist, true);
            // Columns come from the designer and bind by DataPropertyName, so automatic column
            // generation is turned off to avoid a second set of columns.
            this.remaplist.AutoGenerateColumns = false;
            this.remaplist.DataSource = BindedRemaps;

            // add register types
            BindedRegTypes.Add(RegisterType.HOLDING);
            BindedRegTypes.Add(RegisterType.INPUT);
            BindedRegTypes.Add(RegisterType.COIL);
            BindedRegTypes.Add(RegisterType.DISCRETE);
            // ValueMember is the property named This, and code throughout assigns RegisterType
            // objects such as RegisterType.HOLDING directly to these cells.
            this.ColRegisterType.DataSource = BindedRegTypes;
            this.ColRegisterType.DisplayMember = "Name";
            this.ColRegisterType.ValueMember = "This";

            // add data types
            BindedDataTypes.Add(DataType.UINT16);
            BindedDataTypes.Add(DataType.SINT16);
            BindedDataTypes.Add(DataType.UINT32);
            BindedDataTypes.Add(DataType.SINT32);
            BindedDataTypes.Add(DataType.FLOAT);
            BindedDataTypes.Add(DataType.NULL);
            this.CoLDataType.DataSource = BindedDataTypes;
            this.CoLDataType.DisplayMember = "Name";
            this.CoLDataType.ValueMember = "This";

            // Binding is suspended while the 2000 entries are added, and it is resumed once after
            // the loop.
            CurrencyManager cm = (CurrencyManager)BindingContext[this.remaplist.DataSource];
            cm.SuspendBinding();

            for (int i = 0; i < NUM_REMAP_ROWS; i++)
            {
                ModbusRemap.Remap r = new ModbusRemap.Remap();

                r.GatewayPath = new ItemPath();
                r.GatewayPath.DataType = DataType.UINT16;
                // Gateway address 5000 + i gives row i its fixed register; UINT16 is the starting
                // type on both the gateway and the node side.
                r.GatewayPath.BaseAddress = (ushort)(5000 + i);

                r.NodeRegister = new ModbusRegister();
                r.NodeRegister.DataType = DataType.UINT16;
                r.NodeRegister.ItemPath.DataType = DataType.UINT16;

				BindedRemaps.Add(r);
			}

            cm.ResumeBinding();

            // Sorting on RemapAddress keeps rows in gateway-address order. Since the entries were
            // added in ascending order, index = address − 5000 still holds afterwards, and the
            // rest of the class relies on that.
            PropertyDescriptor pdBirth = TypeDescriptor.GetProperties(BindedRemaps[0]).Find("RemapAddress", false);
            BindedRemaps.Sort(pdBirth, ListSortDirection.Ascending);

            // The designer sets no scroll bars; a vertical one is turned on once the rows exist.
            this.remaplist.ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>
        /// While HasBeenShown is false, every request to show the form is turned into a hide and
        /// the taskbar button is removed. Once it is true, requests pass through unchanged.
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
                base.SetVisibleCore(value);
        }

        /// <summary>
        /// Closing is cancelled and the form only hides, so the same instance and its grid state
        /// are reused when it is shown again.
        /// </summary>
        private void frmPATRIoT_remap_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        private void btnWriteFailMode_Click(object sender, EventArgs e)
        {
            WriteFailMode_BusyWait();
        }

        /// <summary>
        /// Writes only the fail mode. Moving from plain HIGH or LOW to one of the last-value modes
        /// asks for confirmation first. On Cancel, the radio buttons are reset to the gateway's
        /// current mode and nothing is sent.
        /// </summary>
        public void WriteFailMode_BusyWait()
        {
            if (ModbusRemap.FAIL_MODE.HIGH_LAST == getFailMode() || ModbusRemap.FAIL_MODE.LOW_LAST == getFailMode())
            {
                if (this.parent.patriot.ModbusRemap.FailMode == ModbusRemap.FAIL_MODE.HIGH || this.parent.patriot.ModbusRemap.FailMode == ModbusRemap.FAIL_MODE.LOW)
                {
                    frmDialog dialog = new frmDialog("Enabling the fail to last value feature will use 750 registers from the register pool and all cached " +
                    "register in the gateway will be reset.", "Enable fail to last", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dialog.ShowDialog() == DialogResult.Cancel)
                    {
                        fillFailMode();
                        return;
                    }
                }
            }

            this.parent.reconnectTcpOnPause();

            // NewBusyWait must be set before ApplyRefreshRemap starts its task, because the task
            // reads the field. ShowDialog then blocks this handler, and the task's Invoke calls
            // are served by the modal dialog's message loop.
            NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            ApplyRefreshRemap(ApplyRefreshSetting.FailMode, true, false);
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Selects which groups ApplyRefreshRemap writes and reads back. Everything covers the
        /// remap table, the mode and the fail mode; FailMode covers only the fail mode;
        /// EverythingButFailMode covers the table and the mode.
        /// </summary>
        private enum ApplyRefreshSetting
        {
            Everything,
            FailMode,
            EverythingButFailMode
        }

        /// <summary>
        /// Builds the remap file text by scanning all 2000 rows in order and emitting one line per
        /// usable row. A row is used when all of these hold: its gateway address parses as decimal,
        /// or as hex after "0x" is removed, and lies in 5000 to 6999; its Modbus ID parses; its
        /// node address parses in either form; its description is at most 32 characters; and it is
        /// not consumed. Returns an empty string when no row qualifies, which callers treat as
        /// nothing to write.
        /// </summary>
        private string GetModbusRemapSetCommand()
        {
            string sendCommand = string.Empty;

            for (int row = 0; row < NUM_REMAP_ROWS; row++)
            {
                DataGridViewRow r = remaplist.Rows[row];
                ushort ModbusAddress, gatewayAddress;

                // Example: "5000" parses as decimal. "0x1388" fails the decimal parse; with the
                // prefix removed, "1388" parses as hex to 5000. Decimal is always tried first, so
                // a hex value shown without the prefix is read as decimal.
                if (ushort.TryParse(r.Cells[0].Value.ToString(), out gatewayAddress) || ushort.TryParse(r.Cells[0].Value.ToString().Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out gatewayAddress))
                {
                    ushort modbus;
                    if (gatewayAddress <= 6999 && gatewayAddress >= 5000 && ushort.TryParse(r.Cells[1].Value.ToString(), out modbus))
                    {
                        if (ushort.TryParse(r.Cells[2].Value.ToString(), out ModbusAddress) || ushort.TryParse(r.Cells[2].Value.ToString().Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out ModbusAddress))
                        {
                            // Consumed rows are skipped because their content is the second half
                            // of the 32-bit register in the row above.
                            if (r.Cells[7].Value.ToString().Length <= 32 && !RowIsConsumed(row))
                            {
                                // The bound Remap is changed in place here, so building the
                                // command also rewrites the slave ID, register type and data types
                                // held by the grid's objects.
                                ModbusRemap.Remap remap = (ModbusRemap.Remap)r.DataBoundItem;

                                // The gateway side of each mapping is addressed with the gateway's
                                // own Modbus ID.
                                remap.GatewayPath.SlaveID = this.parent.patriot.ModbusID;

                                // Register Type is taken from the Node Address
                                remap.GatewayPath.RegisterType = remap.NodeRegister.ItemPath.RegisterType;

                                // An input register on the node is exposed on the gateway as a
                                // holding register; every other register type is kept as the
                                // node's type.
                                if (RegisterType.INPUT == remap.NodeRegister.ItemPath.RegisterType)
                                {
                                    remap.GatewayPath.RegisterType = RegisterType.HOLDING;
                                }

                                remap.NodeRegister.ItemPath.DataType = remap.NodeRegister.DataType;

                                // In float mode only even gateway addresses produce a line, with
                                // the gateway side typed FLOAT; odd rows are hidden partners and
                                // add nothing. Example: with floats on, the rows for 5000 and 5002
                                // produce lines and the row for 5001 does not.
                                if (this.cbUseFloats.Checked)
                                {
                                    if (gatewayAddress % 2 == 0)
                                    {
                                        remap.GatewayPath.DataType = DataType.FLOAT;
                                        remap.NodeRegister.ItemPath.DataType = remap.NodeRegister.DataType;
                                        // Line format is gateway item path, node item path,
                                        // description. The description is sent only when the
                                        // cell's tag is Custom, so factory text leaves the third
                                        // field empty.
                                        sendCommand += string.Format("{0},{1},{2}\n", remap.GatewayPath.opcItemPath, remap.NodeRegister.ItemPath.opcItemPath, r.Cells[7].Tag != null && (SettingType)r.Cells[7].Tag == SettingType.Custom ? r.Cells[7].Value.ToString() : "");
                                    }
                                }
                                else
                                {
                                    // In standard mode, both sides take the row's DataType.
                                    remap.GatewayPath.DataType = remap.DataType;
                                    remap.NodeRegister.ItemPath.DataType = remap.DataType;
                                    sendCommand += string.Format("{0},{1},{2}\n", remap.GatewayPath.opcItemPath, remap.NodeRegister.ItemPath.opcItemPath, r.Cells[7].Tag != null && (SettingType)r.Cells[7].Tag == SettingType.Custom ? r.Cells[7].Value.ToString() : "");
                                }
                            }
                        }
                    }
                }
            }

            return sendCommand;
        }

        /// <summary>
        /// Uploads the text as UTF-8 to PATRIOT_FILE_PATH over the console connection and then asks
        /// the gateway to load it. The steps run in order: echo check, upload, close console, load.
        /// The first status that is not OK is returned at once and the remaining steps are skipped;
        /// the final result is the status of the load call.
        /// </summary>
        private SFCore.CommandStatus WriteLoadFile(string write)
        {
            parent.patriot.ConsoleSMP.Open();
            parent.patriot.SMPServer.Clear_Command();
            CommandStatus result = parent.patriot.SMPServer.Echo();
            if (result != CommandStatus.OK)
                return result;

            result = parent.patriot.SMPServer.FileUpload(System.Text.Encoding.UTF8.GetBytes(write), PATRIOT_FILE_PATH);
            if (result != CommandStatus.OK)
                return result;
            parent.patriot.ConsoleSMP.Close();

            result = parent.patriot.ModbusRemap.Load();

            return result;
        }

        /// <summary>
        /// Runs the gateway dialogue on a pool thread. It optionally writes (erase, mode, table,
        /// fail mode), then reads back the groups chosen by setting and refills the grid. Every UI
        /// access goes through Invoke because the task is not on the UI thread. No caller in this
        /// class uses the returned task; completion is signalled through NewBusyWait.Done.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshRemap(ApplyRefreshSetting setting, bool apply, bool erase)
        {
            return Task<SFCore.CommandStatus>.Factory.StartNew(() =>
            {
                SFCore.CommandStatus status = SFCore.CommandStatus.OK;

                // Each failing step uses continue, which in a do-while jumps straight to the loop
                // condition. There the status is passed to NewBusyWait.Done, and the whole
                // sequence restarts from the console check whenever Done returns false. The loop
                // ends only when Done returns true, so the busy-wait form decides whether to retry
                // or give up.
                do
                {
                    this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));
                    this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Checking Console");
                    // Every pass starts by confirming that the console responds; nothing is
                    // written until this succeeds.
                    status = parent.patriot.GetConsolePrompt();
                    if (status != SFCore.CommandStatus.OK)
                        continue;

                    if (apply)
                    {
                        // With erase set, only the gateway table is erased and the mode written.
                        // No table upload or fail mode follows, so the read-back then shows an
                        // empty table.
                        if (erase)
                        {
                            // clear remap table of the gateway we are connected to
                            this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Erasing remapping");
                            status = parent.patriot.ModbusRemap.Erase();
                            if (status != SFCore.CommandStatus.OK)
                                continue;

                            this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Writing mode");
                            // The mode written follows the float check box, whose state is read
                            // from this worker thread.
                            string mode = cbUseFloats.Checked ? ModbusRemap.MODE.FLOAT.ToString() : ModbusRemap.MODE.STANDARD.ToString();
                            status = parent.patriot.ModbusRemap.Mode(mode);
                            if (status != SFCore.CommandStatus.OK)
                                continue;
                        }
                        else
                        {
                            // The erase comes before the upload, so afterwards the gateway holds
                            // exactly the rows in the generated text. If no row qualifies, the
                            // gateway table stays erased.
                            if (setting == ApplyRefreshSetting.EverythingButFailMode || setting == ApplyRefreshSetting.Everything)
                            {
                                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Erasing remapping");
                                status = parent.patriot.ModbusRemap.Erase();
                                if (status != SFCore.CommandStatus.OK)
                                    continue;

                                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Writing Mode");
                                string mode = cbUseFloats.Checked ? ModbusRemap.MODE.FLOAT.ToString() : ModbusRemap.MODE.STANDARD.ToString();
                                status = parent.patriot.ModbusRemap.Mode(mode);
                                if (status != SFCore.CommandStatus.OK)
                                    continue;

                                string writeText = GetModbusRemapSetCommand();
                                if (!string.IsNullOrEmpty(writeText))
                                {
                                    this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Writing Remap");
                                    status = WriteLoadFile(writeText);
                                    if (status != CommandStatus.OK)
                                        continue;
                                }
                            }

                            if (setting == ApplyRefreshSetting.FailMode || setting == ApplyRefreshSetting.Everything)
                            {
                                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Writing Remap Fail Mode");
                                // LAST is what getFailMode returns when no radio button is
                                // checked, so nothing is written for it.
                                ModbusRemap.FAIL_MODE failMode = getFailMode();

                                if (failMode != SFCore.ModbusRemap.FAIL_MODE.LAST)
                                {
                                    status = parent.patriot.ModbusRemap.Fail(failMode.ToString());

                                    if (status != SFCore.CommandStatus.OK)
                                        continue;
                                }
                            }
                        }
                    }

                    // get the register remappings
                    if (setting == ApplyRefreshSetting.EverythingButFailMode || setting == ApplyRefreshSetting.Everything)
                    {
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Reading Register Remappings");
                        // Show fills parent.patriot.ModbusRemap.Remaps, which FillRemap later
                        // copies into the grid. The Mode call below is made with null, unlike the
                        // write above, and fillMode then reads Current_Mode.
                        status = parent.patriot.ModbusRemap.Show();
                        if (status != SFCore.CommandStatus.OK)
                            continue;

                        // get the mode
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Reading Mode");
                        status = parent.patriot.ModbusRemap.Mode(null);
                        if (status != SFCore.CommandStatus.OK)
                            continue;
                    }

                    // get the remap fail mode
                    if (setting == ApplyRefreshSetting.FailMode || setting == ApplyRefreshSetting.Everything)
                    {
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Reading Fail Mode");
                        // Called with null, as in the mode read above; fillFailMode then uses
                        // ModbusRemap.FailMode.
                        status = parent.patriot.ModbusRemap.Fail(null);
                        if (status != SFCore.CommandStatus.OK)
                            continue;
                    }

                    // fill the window with the read mappings
                    this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Filling Window");
                    // FillRemap runs on every pass that gets this far, including fail-mode-only
                    // runs. It clears every row and refills from the gateway's cached lists, so
                    // unsaved grid edits are lost.
                    this.Invoke(new VoidDelegate(this.FillRemap));

                } while (!(bool)(this.Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), status)));

                return status;
            });
        }

        /// <summary>
        /// Maps the checked radio button to a fail mode, testing low, last-or-high, last-or-low,
        /// then high in that order. With none checked it returns LAST.
        /// </summary>
        private ModbusRemap.FAIL_MODE getFailMode()
        {
            if (this.faillow.Checked)
            {
                return ModbusRemap.FAIL_MODE.LOW;
            }
            else if (this.faillastorhigh.Checked)
            {
                return ModbusRemap.FAIL_MODE.HIGH_LAST;
            }
            else if (this.faillastorlow.Checked)
            {
                return ModbusRemap.FAIL_MODE.LOW_LAST;
            }
            else if (this.failhigh.Checked)
            {
                return ModbusRemap.FAIL_MODE.HIGH;
            }
            else
            {
                return ModbusRemap.FAIL_MODE.LAST;
            }
        }

        /// <summary>
        /// Sets each radio button to match the gateway's cached fail mode, then calls each
        /// CheckedChanged handler directly so that colors and the write button are recomputed even
        /// when Checked did not change. All four handlers set btnWriteFailMode.Enabled, so the
        /// button ends in the state chosen by the last call. When the cached mode is LAST, no
        /// button ends up checked.
        /// </summary>
        public void fillFailMode()
        {
            this.failhigh.Checked = (this.parent.patriot.ModbusRemap.FailMode == ModbusRemap.FAIL_MODE.HIGH);
            failhigh_CheckedChanged(this, new EventArgs());

            this.faillow.Checked = (this.parent.patriot.ModbusRemap.FailMode == ModbusRemap.FAIL_MODE.LOW);
            faillow_CheckedChanged(this, new EventArgs());

            this.faillastorhigh.Checked = (this.parent.patriot.ModbusRemap.FailMode == ModbusRemap.FAIL_MODE.HIGH_LAST);
            faillastorhigh_CheckedChanged(this, new EventArgs());

            this.faillastorlow.Checked = (this.parent.patriot.ModbusRemap.FailMode == ModbusRemap.FAIL_MODE.LOW_LAST);
            faillastorlow_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Same as fillFailMode but driven by a mode from offline settings. The handlers still
        /// compare against the gateway's cached mode, so an offline choice that differs is shown
        /// yellow.
        /// </summary>
        public void fillFailModeOffline(ModbusRemap.FAIL_MODE mode)
        {
            this.failhigh.Checked = (mode == ModbusRemap.FAIL_MODE.HIGH);
            failhigh_CheckedChanged(this, new EventArgs());

            this.faillow.Checked = (mode == ModbusRemap.FAIL_MODE.LOW);
            faillow_CheckedChanged(this, new EventArgs());

            this.faillastorhigh.Checked = (mode == ModbusRemap.FAIL_MODE.HIGH_LAST);
            faillastorhigh_CheckedChanged(this, new EventArgs());

            this.faillastorlow.Checked = (mode == ModbusRemap.FAIL_MODE.LOW_LAST);
            faillastorlow_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Puts the table into float or standard mode to match the gateway's mode.
        /// set_use_floats_checkbox clears the whole grid when the mode actually changes.
        /// </summary>
        public void fillMode()
        {
            bool enable_floats = this.parent.patriot.ModbusRemap.Current_Mode == ModbusRemap.MODE.FLOAT;

            set_use_floats_checkbox(enable_floats);
            this.cbUseFloats.Checked = enable_floats;
        }

        public void fillModeOffline(ModbusRemap.MODE mode)
        {
            bool enable_floats = mode == ModbusRemap.MODE.FLOAT;

            set_use_floats_checkbox(enable_floats);
            this.cbUseFloats.Checked = enable_floats;
        }

        /// <summary>
        /// Rebuilds the grid from parent.patriot.ModbusRemap. The mode comes first, since a mode
        /// change clears the table. Then every row is reset, each gateway remap is written into the
        /// row for its gateway address, and finally display formats and the fail mode are applied.
        /// </summary>
        public void FillRemap()
        {
            fillMode();

            for (int rowindex = 0; rowindex < remaplist.Rows.Count; ++rowindex)
            {
                clearRemapRow(rowindex, true, false);
            }
            remaplist.RefreshEdit();

            foreach (ModbusRemap.Remap remap in parent.patriot.ModbusRemap.Remaps)
            {
                // Example: gateway register 5123 lands in row 123. Any address outside 5000 to
                // 6999 is ignored.
                int row = remap.GatewayPath.BaseAddress - 5000;

                if (row >= 0 && row <= MAX_ROW)
                {
                    DataGridViewRow gridrow = remaplist.Rows[row];

                    if (gridrow != null)
                    {
                        // A row can already be consumed here because an earlier remap in this loop
                        // set a 32-bit data type on the row above, and the change handler consumed
                        // this row. The later 16-bit entry is then dropped after the message.
                        if (RowIsConsumed(row))
                        {
                            frmDialog popup = new frmDialog("A 16-bit register has been found within a 32-bit register.\nThe 16-bit register will be deleted. " +
                            "Remap this register elsewhere if you wish to keep it.\nRemap register: " + (row + 5000).ToString(), "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            popup.ShowDialog();
                        }
                        else
                        {
                            string nodeName = null;
                            gridrow.Cells[1].Value = remap.NodeRegister.ItemPath.SlaveID.ToString();
                            // Slave IDs 241 to 255 are taken to be the gateway itself. Its name is
                            // shown, and device type 248 selects the gateway's default register
                            // list.
                            if (remap.NodeRegister.ItemPath.SlaveID >= 241 && remap.NodeRegister.ItemPath.SlaveID <= 255)
                            {
                                nodeName = parent.patriot.Name;
                                BindedRemaps[row].NodeRegister.DeviceType = 248;
                            }
                            else
                            {
                                // Otherwise the radio node with this Modbus ID supplies the name
                                // and device type. If several nodes match, the last one wins; if
                                // none matches, the name stays blank.
                                foreach (RadioNode node in this.parent.patriot.RadioNodes.List)
                                {
                                    if (node.ModbusID == remap.NodeRegister.ItemPath.SlaveID)
                                    {
                                        nodeName = node.NodeName;
                                        BindedRemaps[row].NodeRegister.DeviceType = node.DeviceType;
                                    }
                                }
                            }
                            // Text, as the bound Address is: Mono sets the property without converting.
                            gridrow.Cells[2].Value = remap.NodeRegister.ItemPath.BaseAddress.ToString();
                            gridrow.Cells[3].Value = remap.RegisterType;
                            gridrow.Cells[5].Value = nodeName == null ? "" : nodeName;
                            gridrow.Cells[6].Value = remap.Value;

                            // A description from the gateway marks the cell Custom. An empty one
                            // marks it Factory only when no tag is set yet, and
                            // ApplyDefaultRegisterMap may then fill in the factory text.
                            if (remap.NodeRegister.Description != "")
                            {
                                gridrow.Cells[7].Tag = SettingType.Custom;
                                gridrow.Cells[7].Value = remap.NodeRegister.Description;
                            }
                            else if (gridrow.Cells[7].Tag == null)
                            {
                                gridrow.Cells[7].Tag = SettingType.Factory;
                                gridrow.Cells[7].Value = null;
                            }

                            // The data type is set after the other cells, so the change handler,
                            // which may consume the next row for a 32-bit type, sees this row
                            // already filled.
                            gridrow.Cells[4].Value = remap.NodeRegister.DataType;

                            ApplyDefaultRegisterMap(row);
                        }
                    }
                }
            }

            // The handlers are called directly to reapply hex or decimal formatting to the Remap
            // objects created during the clear.
            displayaddrhex_CheckedChanged(this, new EventArgs());
            displayhex_CheckedChanged(this, new EventArgs());

            this.remaplist.RefreshEdit();
            fillFailMode();
            return;
        }

        /// <summary>
        /// A row counts as complete when both its Modbus ID and address text are non-empty;
        /// register type, data type and description are not checked.
        /// </summary>
        private bool RowIsComplete(DataGridViewRow row)
        {
            return row.Cells[1].Value.ToString() != "" && row.Cells[2].Value.ToString() != "";
        }

        /// <summary>
        /// Replaces the list's contents with one six-string entry per complete row, in LIST_*
        /// order: gateway address, Modbus ID, address, register type, data type, description.
        /// Returns true if at least one row was added and false for an empty table.
        /// </summary>
        public bool FillListWithRemap(List<List<string>> list)
        {
            int i = 0;
            list.Clear();
            foreach (DataGridViewRow row in remaplist.Rows)
            {
                if (RowIsComplete(row))
                {
                    list.Add(new List<string>());
                    list[i].Add(row.Cells[0].Value.ToString());
                    list[i].Add(row.Cells[1].Value.ToString());
                    list[i].Add(row.Cells[2].Value.ToString());
                    list[i].Add(row.Cells[3].Value.ToString());
                    list[i].Add(row.Cells[4].Value.ToString());
                    list[i].Add(row.Cells[7].Value.ToString());
                    i++;
                }
            }

            return i > 0;
        }

        /// <summary>
        /// Compares every field except the gateway address, which the caller has already used to
        /// pick the row.
        /// </summary>
        private bool RowMatchesList(DataGridViewRow row, List<string> list)
        {
            return (list[1] == row.Cells[1].Value.ToString()
                    && list[2] == row.Cells[2].Value.ToString()
                    && list[3] == row.Cells[3].Value.ToString()
                    && list[4] == row.Cells[4].Value.ToString()
                    && list[5] == row.Cells[7].Value.ToString());
        }

        /// <summary>
        /// Same comparison as RowMatchesList, but against a Remap from the gateway's list.
        /// </summary>
        private bool RemapMatchesList(ModbusRemap.Remap remap, List<string> list)
        {
            return (list[1] == remap.ModbusID
                    && list[2] == remap.Address
                    && list[3] == remap.RegisterType.ToString()
                    && list[4] == remap.DataType.ToString()
                    && list[5] == remap.Description);
        }

        /// <summary>
        /// Reports whether a saved settings list equals what is currently loaded. A list as long as
        /// the grid or longer is rejected outright. Entries whose gateway address does not parse,
        /// or lies outside 5000 to 6999, are skipped. An empty list, or one holding only such
        /// entries, therefore counts as matching.
        /// </summary>
        public bool ListMatchesRemap(List<List<string>> list)
        {
            if (list.Count >= remaplist.RowCount)
            {
                return false;
            }

            for (int i = 0; i < list.Count; i++)
            {
                uint gatewayAddress;
                if (uint.TryParse(list[i][LIST_GW_ADDRESS], out gatewayAddress) && gatewayAddress >= 5000 && gatewayAddress <= 6999)
                {
                    int row = (int)(gatewayAddress - 5000);
                    // With the form shown, the grid row at address − 5000 is compared. Before
                    // that, entry i is compared with the gateway's i-th remap by position, not by
                    // address.
                    if (HasBeenShown)
                    {
                        if (!RowMatchesList(this.remaplist.Rows[row], list[i]))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (parent.offlineMode)
                        {
                            return false; // should never match, because nothing is currently filled
                        }

                        if (i < parent.patriot.ModbusRemap.Remaps.Count)
                        {
                            if (!RemapMatchesList(parent.patriot.ModbusRemap.Remaps[i], list[i]))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Clears the grid, then writes each entry whose five fields all parse into the row for its
        /// gateway address. The Modbus ID must fit a byte (0 to 255) and the address a ushort;
        /// invalid entries are skipped without a message. Returns whether any row was written.
        /// </summary>
        public bool FillTableWithList(List<List<string>> full_list)
        {
            clearGatewayMap();
            int i = 0;
            foreach (List<string> list in full_list)
            {
                uint gatewayAddress;
                byte modbus;
                ushort regAddress;
                RegisterType regType;
                DataType dataType;

                if (uint.TryParse(list[LIST_GW_ADDRESS], out gatewayAddress) && gatewayAddress >= 5000 && gatewayAddress <= 6999
                && byte.TryParse(list[LIST_MODBUS], out modbus)
                && ushort.TryParse(list[LIST_ADDRESS], out regAddress)
                && RegisterType.TryParse(list[LIST_REG_TYPE], out regType)
                && DataType.TryParse(list[LIST_DATA_TYPYE], out dataType))
                {
                    DataGridViewRow row = remaplist.Rows[(int)gatewayAddress - 5000];

                    row.Cells[1].Value = modbus.ToString();
                    row.Cells[2].Value = regAddress.ToString();
                    row.Cells[3].Value = regType;
                    row.Cells[4].Value = dataType;

                    // The description field is optional. A description over 32 characters is
                    // dropped while the rest of the entry is kept, in line with the 32-character
                    // limit applied when writing to the gateway.
                    if (list.Count > LIST_DESCRIPTION)
                    {
                        if (list[LIST_DESCRIPTION].Length <= 32)
                            row.Cells[7].Value = list[LIST_DESCRIPTION];
                    }
                    i++;
                }
            }
            remaplist.RefreshEdit();
            return i > 0;
        }

        private void btnReadRemap_Click(object sender, EventArgs e)
        {
            ReadRemapSettings_BusyWait();
        }

        /// <summary>
        /// Read only: reloads the table and mode from the gateway behind a new busy-wait dialog,
        /// replacing any unsaved grid edits.
        /// </summary>
        public void ReadRemapSettings_BusyWait()
        {
            this.parent.reconnectTcpOnPause();

            NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            ApplyRefreshRemap(ApplyRefreshSetting.EverythingButFailMode, false, false);
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Same read without creating or showing a busy-wait dialog. The task still goes through
        /// NewBusyWait, so a dialog must already have been assigned earlier.
        /// </summary>
        public void ReadRemapSettings()
        {
            this.parent.reconnectTcpOnPause();

            ApplyRefreshRemap(ApplyRefreshSetting.EverythingButFailMode, false, false);
        }

        private void btnWriteRemap_Click(object sender, EventArgs e)
        {
            WriteRemapSettings_BusyWait();
        }

        /// <summary>
        /// Writes the table and mode to the gateway. In float mode, each even row's entry is first
        /// copied into the odd row below it so both halves of the gateway float hold matching node
        /// data. A row with an ID and address but an unsupported data type stops everything with a
        /// message before any gateway traffic.
        /// </summary>
        public void WriteRemapSettings_BusyWait()
        {
            this.parent.reconnectTcpOnPause();

            NewBusyWait = new frmNewBusyWait(this.parent.patriot);

            if (cbUseFloats.Checked)
            {
                byte modbus;
                ushort regAddress;
                DataType typetosend;
                bool erro = false;
                int countrows;
                for (countrows = 0; countrows < NUM_REMAP_ROWS; countrows += 2)
                {
                    if (countrows < remaplist.Rows.Count)
                    {
                        // Example: row 0 with Modbus ID 5, address 100 and UINT32 gives row 1 ID 5
                        // and address 101. With UINT16, SINT16 or an _ENRON type, row 1 gets
                        // address 100 instead.
                        typetosend = (DataType)remaplist[DATATYPE_COLUMN, countrows].Value;
                        if (byte.TryParse(remaplist[MODBUS_COLUMN, countrows].Value.ToString(), out modbus)
                            && ushort.TryParse(remaplist[ADDRESS_COLUMN, countrows].Value.ToString(), out regAddress))
                        {
                            // Text, as the bound Modbus ID and Address are: Mono sets the property without converting.
                            switch (typetosend.Type)
                            {
                                case DataType.DATATYPE.UINT16:
                                case DataType.DATATYPE.SINT16:
                                    remaplist[MODBUS_COLUMN, countrows + 1].Value = modbus.ToString();
                                    remaplist[ADDRESS_COLUMN, countrows + 1].Value = regAddress.ToString();
                                    remaplist[DATATYPE_COLUMN, countrows + 1].Value = typetosend;
                                    break;
                                case DataType.DATATYPE.SINT32:
                                case DataType.DATATYPE.UINT32:
                                case DataType.DATATYPE.FLOAT:
                                    remaplist[MODBUS_COLUMN, countrows + 1].Value = modbus.ToString();
                                    remaplist[ADDRESS_COLUMN, countrows + 1].Value = (regAddress + 1).ToString();
                                    remaplist[DATATYPE_COLUMN, countrows + 1].Value = typetosend;
                                    break;
                                case DataType.DATATYPE.UINT32_ENRON:
                                case DataType.DATATYPE.SINT32_ENRON:
                                case DataType.DATATYPE.FLOAT_ENRON:
                                    remaplist[MODBUS_COLUMN, countrows + 1].Value = modbus.ToString();
                                    remaplist[ADDRESS_COLUMN, countrows + 1].Value = regAddress.ToString();
                                    remaplist[DATATYPE_COLUMN, countrows + 1].Value = typetosend;
                                    break;
                                default:
                                    // Setting countrows to NUM_REMAP_ROWS ends the for loop after
                                    // this pass. NULL, or any data type not listed above, lands
                                    // here.
                                    countrows = NUM_REMAP_ROWS;
                                    erro = true;
                                    break;
                            }

                        }
                        else // no modbus ID or no reg address
                        {
                            // Rows without a usable ID or address also blank their partner.
                            remaplist[MODBUS_COLUMN, countrows + 1].Value = "";
                            remaplist[ADDRESS_COLUMN, countrows + 1].Value = "";
                            remaplist[DATATYPE_COLUMN, countrows + 1].Value = DataType.NULL;
                        }
                    }
                }
                if (erro)
                {
                    frmDialog popup = new frmDialog("A data type must be selected for all assigned registers.", "Invalid Data Type", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    popup.ShowDialog(this);
                    return;
                }
                remaplist.RefreshEdit();
            }

            this.parent.reconnectTcpOnPause();

            // Apply without erase for the table group: the task erases the gateway table, writes
            // the mode, uploads the generated text, then reads everything back and refills the
            // grid.
            ApplyRefreshRemap(ApplyRefreshSetting.EverythingButFailMode, true, false);
            NewBusyWait.ShowDialog(this);
        }

        /// <summary>
        /// Synchronous variant that uploads and loads the generated table without erasing first or
        /// writing the mode. Returns NO_DATA when no row qualifies.
        /// </summary>
        public SFCore.CommandStatus WriteRemapSettings()
        {
            string setRemapList = GetModbusRemapSetCommand();

            if (!string.IsNullOrEmpty(setRemapList))
            {
                return WriteLoadFile(setRemapList);
            }

            return CommandStatus.NO_DATA;
        }

        /// <summary>
        /// Resets every row to its empty state with default cell styles and no description tags.
        /// </summary>
        private void clearGatewayMap()
        {
            for (int rowindex = 0; rowindex < remaplist.Rows.Count; ++rowindex)
            {
                clearRemapRow(rowindex, true, false);
            }
            remaplist.RefreshEdit();
        }

        /// <summary>
        /// Clears the grid only; the gateway is not touched. The third argument first marks cells
        /// that held non-default values yellow, and the second keeps those styles, so Modbus ID and
        /// address cells that held values stay marked as pending changes.
        /// </summary>
        private void btnClearMap_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.remaplist.Rows.Count; i++)
            {
                this.clearRemapRow(i, false, true);
            }
        }

        /// <summary>
        /// Erases the gateway table and writes the current float mode, then reads back. It is
        /// reached from cbUseFloats_Click after the user confirms.
        /// </summary>
        private void EraseRemapSettings_BusyWait()
        {
            this.parent.reconnectTcpOnPause();

            NewBusyWait = new frmNewBusyWait(this.parent.patriot);

            ApplyRefreshRemap(ApplyRefreshSetting.EverythingButFailMode, true, true);
            NewBusyWait.ShowDialog(this);
        }


        // returns true if it cleared a row
        private bool CheckClear(int row)
        {
            // A row is cleared only when its Modbus ID and address are both null or "". Before
            // clearing, any 32-bit pair it belongs to is broken up. If this row is consumed, the
            // owning row above is cleared. Otherwise, if the row below is consumed, that row is
            // cleared and its ID and address are checked again. In both cases the partner's ID,
            // address and custom description are first marked yellow, and those marks are kept.
            DataGridViewRow dataRow = remaplist.Rows[row];

            bool modbusIdEmpty = dataRow.Cells[MODBUS_COLUMN].Value == null || dataRow.Cells[MODBUS_COLUMN].Value.ToString() == "";
            bool addressEmpty = dataRow.Cells[ADDRESS_COLUMN].Value == null || dataRow.Cells[ADDRESS_COLUMN].Value.ToString() == "";

            if (modbusIdEmpty && addressEmpty)
            {
                if (row - 1 >= MIN_ROW && dataRow.DefaultCellStyle.BackColor == COMBINED_COLOR && remaplist.Rows[row - 1] != null)
                {
                    SetModbusIDAddressDescriptionYellowIfNotNullOrEmpty(row - 1);
                    clearRemapRow(row - 1, false, false);
                }
                else
                {
                    if (row + 1 < remaplist.RowCount && remaplist.Rows[row + 1] != null && remaplist.Rows[row + 1].DefaultCellStyle.BackColor == COMBINED_COLOR)
                    {
                        SetModbusIDAddressDescriptionYellowIfNotNullOrEmpty(row + 1);
                        clearRemapRow(row + 1, false, false);
                        remaplist_CellValueChanged(this, new DataGridViewCellEventArgs(MODBUS_COLUMN, row + 1));
                        remaplist_CellValueChanged(this, new DataGridViewCellEventArgs(ADDRESS_COLUMN, row + 1));
                    }
                }

                this.clearRemapRow(row, false, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs CheckClear on each listed row; a row listed twice is simply checked again.
        /// </summary>
        private void CheckClear(List<int> rows)
        {
            foreach (int row in rows)
            {
                CheckClear(row);
            }
        }

        /// <summary>
        /// Returns one row to its empty state by replacing its bound Remap with a fresh one for
        /// gateway register row + 5000, then restyles the row for the current mode. With
        /// handleColoringForImportingCSV, writable cells whose values differ from the empty
        /// defaults are first marked yellow. setCellsToDefaultStyle then drops every cell style and
        /// the description tag, so passing false for it keeps those marks.
        /// </summary>
        private void clearRemapRow(int row, bool setCellsToDefaultStyle = true, bool handleColoringForImportingCSV = false)
        {
            ModbusRemap.Remap remap;
            ItemPath path;
            ModbusRegister reg;

            if (handleColoringForImportingCSV)
            {
                foreach (int colIndex in WRITEABLE_COLUMNS)
                {
                    switch (colIndex)
                    {
                        case DATATYPE_COLUMN:
                            if (cbUseFloats.Checked)
                            {
                                // In float mode the default data type for this comparison is
                                // FLOAT, in standard mode UINT16; HOLDING is the default register
                                // type.
                                if (remaplist[colIndex, row].Value != DataType.FLOAT)
                                {
                                    remaplist[colIndex, row].Style.BackColor = Color.Yellow;
                                }
                            }
                            else
                            {
                                if (remaplist[colIndex, row].Value != DataType.UINT16)
                                {
                                    remaplist[colIndex, row].Style.BackColor = Color.Yellow;
                                }
                            }
                            break;
                        case REGTYPE_COLUMN:
                            if (remaplist[colIndex, row].Value != RegisterType.HOLDING)
                            {
                                remaplist[colIndex, row].Style.BackColor = Color.Yellow;
                            }
                            break;
                        case DESCRIPTION_COLUMN:

                            // A description equal to the node register's default text does not
                            // count as a change.
                            ModbusRemap.Remap dataRow = (ModbusRemap.Remap)this.remaplist.Rows[row].DataBoundItem;

                            if (remaplist[colIndex, row].Value != null && remaplist[colIndex, row].Value.ToString() != "" && remaplist[colIndex, row].Value.ToString() != GetDescriptionByReg(dataRow.NodeRegister))
                            {
                                remaplist[colIndex, row].Style.BackColor = Color.Yellow;
                            }
                            break;
                        default:
                            if (remaplist[colIndex, row].Value != null && remaplist[colIndex, row].Value.ToString() != "")
                            {
                                remaplist[colIndex, row].Style.BackColor = Color.Yellow;
                            }
                            break;
                    }
                }
            }

            // Binding is suspended while the entry is replaced and the row restyled, and resumed
            // at the end of the method.
            CurrencyManager cm = (CurrencyManager)BindingContext[this.remaplist.DataSource];
            cm.SuspendBinding();

            remap = new ModbusRemap.Remap();

            path = new ItemPath();
            path.BaseAddress = (ushort)(row + 5000);

            reg = new ModbusRegister();

            remap.GatewayPath = path;
            remap.NodeRegister = reg;

            remap.Address_Format = displayaddrhex.Checked ? DISPLAY_FORMAT.HEX : DISPLAY_FORMAT.INT;

            // Replacing the list entry, rather than editing it, discards every field of the old
            // mapping at once. The index stays the same, so the row and its gateway address stay
            // paired.
            BindedRemaps[row] = remap;

            DataGridViewRow gridRow = this.remaplist.Rows[row];

            // In float mode, odd rows become hidden gray partners, which RowIsConsumed reports as
            // consumed, with their types and description locked. Even rows stay visible and start
            // with data type NULL, so the user must choose a type.
            if (cbUseFloats.Checked)
            {
                if (row % 2 != 0)
                {
                    DataGridViewCellStyle gridstyle = new DataGridViewCellStyle();
                    gridstyle.BackColor = COMBINED_COLOR;
                    gridRow.DefaultCellStyle = gridstyle;
                    gridRow.Visible = false;

                    gridRow.Cells[DATATYPE_COLUMN].Value = DataType.NULL;

                    SetDataTypeRegisterTypeToReadonly(row, true);
                    gridRow.Cells[DESCRIPTION_COLUMN].ReadOnly = true;
                }
                else
                {
                    DataGridViewCellStyle gridstyle = new DataGridViewCellStyle();
                    gridstyle.BackColor = STANDARD_COLOR;
                    gridRow.DefaultCellStyle = gridstyle;
                    gridRow.Visible = true;
                    gridRow.Cells[DATATYPE_COLUMN].Value = DataType.NULL;

                    SetDataTypeRegisterTypeToReadonly(row, false);
                    gridRow.Cells[DESCRIPTION_COLUMN].ReadOnly = false;
                }
            }
            else
            {
                // Standard mode: every row is visible, UINT16 and editable. The gray is removed
                // here, so clearing a row also ends its consumed state.
                DataGridViewCellStyle gridstyle = new DataGridViewCellStyle();
                gridstyle.BackColor = STANDARD_COLOR;
                gridRow.DefaultCellStyle = gridstyle;

                gridRow.Visible = true;
                gridRow.Cells[DATATYPE_COLUMN].Value = DataType.UINT16;
                gridRow.Cells[VALUE_COLUMN].Value = new Value(0, DataType.UINT16, displayhex.Checked ? DISPLAY_FORMAT.HEX : DISPLAY_FORMAT.INT);

                SetDataTypeRegisterTypeToReadonly(row, false);

                gridRow.Cells[DESCRIPTION_COLUMN].ReadOnly = false;

                gridRow.Cells[MODBUS_COLUMN].ReadOnly = false;
                gridRow.Cells[ADDRESS_COLUMN].ReadOnly = false;
                gridRow.Cells[DESCRIPTION_COLUMN].ReadOnly = false;
            }

            // Running the change handler for the data type recomputes the cell's highlight and, in
            // standard mode, clears a consumed row below, which releases the second half of a
            // former 32-bit pair. The description call recomputes its tag and highlight.
            remaplist_CellValueChanged(this, new DataGridViewCellEventArgs(DATATYPE_COLUMN, row));
            remaplist_CellValueChanged(this, new DataGridViewCellEventArgs(DESCRIPTION_COLUMN, row));

            if (setCellsToDefaultStyle)
            {
                gridRow.Cells[DESCRIPTION_COLUMN].Tag = null;
                SetCellsToDefaultStyle(row);
            }

            cm.ResumeBinding();
        }

        /// <summary>
        /// In offline mode, reading, writing and clearing are disabled; the other buttons are left
        /// as they are.
        /// </summary>
        public void setOfflineButtons()
        {
            if (!this.parent.offlineMode)
            {
                this.btnReadRemap.Enabled = true;
                this.btnWriteRemap.Enabled = true;
                this.btnClearMap.Enabled = true;
            }
            else
            {
                this.btnReadRemap.Enabled = false;
                this.btnWriteRemap.Enabled = false;
                this.btnClearMap.Enabled = false;
            }
        }

        /// <summary>
        /// The task is started before ShowDialog. Its Invoke calls are served by the busy-wait
        /// dialog's message loop, and the task closes the dialog when it finishes.
        /// </summary>
        private void exportMap_Click(object sender, EventArgs e)
        {
            NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            ExportCSVFileTask();
            NewBusyWait.ShowDialog();
        }

        /// <summary>
        /// Runs on a pool thread, with the save dialog shown on the UI thread through Invoke and
        /// this form as owner. Cancelling the dialog just closes the busy-wait and returns true. A
        /// false result from writeCSVFile is turned into an IOException so it takes the same error
        /// path as stream failures.
        /// </summary>
        private Task<bool> ExportCSVFileTask()
        {
            return Task.Factory.StartNew<bool>(() =>
            {
                this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));

                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Getting Path");

                // Clears any file name left from a previous use of the dialog.
                this.saveMapFileDialog.FileName = "";
                this.saveMapFileDialog.InitialDirectory = SyreMex.frmMain.RegmapsDir;
                this.saveMapFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";

                if ((DialogResult)this.Invoke(new DialogResultOwnerDelegate(this.saveMapFileDialog.ShowDialog), this) == DialogResult.OK)
                {
                    try
                    {
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Saving File");
                        saveCSVFileRoot = saveMapFileDialog.FileName;
                        // FileMode.Create overwrites an existing file of the same name.
                        CSVFile = new FileStream(saveCSVFileRoot, FileMode.Create, FileAccess.Write);
                        saveCSVFile = new StreamWriter(CSVFile);
                        // The file is written on the UI thread because writeCSVFile reads grid
                        // cells.
                        bool written = (bool)this.Invoke(new WriteCSVDelegate(this.writeCSVFile), saveCSVFile);
                        saveCSVFile.Close();
                        CSVFile.Close();
                        if (!written)
                            throw new IOException("Writing the file failed.");
                    }
                    catch
                    {
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Error");
                        frmDialog success = new frmDialog("An error occurred saving the file.", "Failed Saving File", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        this.Invoke(new DialogResultOwnerDelegate(success.ShowDialog), this);

                        this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                        return false;
                    }
                }
                this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                return true;
            });
        }

        /// <summary>
        /// Same pattern as export: the task starts first, then the busy-wait dialog is shown
        /// modally until the task closes it.
        /// </summary>
        private void importMap_Click(object sender, EventArgs e)
        {
            NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            ImportCSVFileTask();
            NewBusyWait.ShowDialog();
        }

        /// <summary>
        /// Clears every row while marking writable cells that held non-default values yellow, so
        /// values present before the import stay marked.
        /// </summary>
        private void ClearMapForImporting()
        {
            for (int i = 0; i < NUM_REMAP_ROWS; i++)
            {
                this.clearRemapRow(i, false, true);
            }
        }

        /// <summary>
        /// Asks for a file and a Yes confirmation. It then rebuilds the grid from the gateway's
        /// cached data, clears it with change marking, and reads the file into it on the UI thread.
        /// If an exception occurs, the grid is filled from the gateway data again. readCSVFile
        /// reports its own problems by message and returns false rather than throwing, and this
        /// task does not use that return value.
        /// </summary>
        private Task<bool> ImportCSVFileTask()
        {
            return Task.Factory.StartNew<bool>(() =>
                                               {
                                                   this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));

                                                   this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Getting File");

                                                   this.openMapFileDialog.FileName = "";
                                                   this.openMapFileDialog.InitialDirectory = SyreMex.frmMain.RegmapsDir;
                                                   this.openMapFileDialog.Filter = "Comma Separated Variables (*.csv)|*.csv";

                                                   if ((DialogResult)this.Invoke(new DialogResultOwnerDelegate(this.openMapFileDialog.ShowDialog), this) == DialogResult.OK)
                                                   {
                                                       this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Confirm Clearing Table?");
                                                       frmDialog confirmFirst = new frmDialog("This will clear the current data. Do you want to proceed?", "Confirm Clearing Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                                       // Any answer other than Yes cancels before the grid
                                                       // is touched.
                                                       if ((DialogResult)this.Invoke(new DialogResultOwnerDelegate(confirmFirst.ShowDialog), this) != DialogResult.Yes)
                                                       {
                                                           this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                                                           return false;
                                                       }

                                                       this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Filling Table");
                                                       // Filling first means the clear step compares
                                                       // against the gateway's table, so cells holding
                                                       // gateway content are the ones marked.
                                                       this.Invoke(new VoidDelegate(this.FillRemap));

                                                       this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Clearing Table");
                                                       this.Invoke(new VoidDelegate(this.ClearMapForImporting));

                                                       this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Updating Write State");

                                                       try
                                                       {
                                                           openCSVFileRoot = openMapFileDialog.FileName;
                                                           // FileMode.Open fails for a missing file, which
                                                           // lands in the catch below.
                                                           CSVFile = new FileStream(openCSVFileRoot, FileMode.Open, FileAccess.Read);
                                                           openCSVFile = new StreamReader(CSVFile);
                                                           this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Reading File");
                                                           this.Invoke(new ReadCSVDelegate(this.readCSVFile), openCSVFile);
                                                           openCSVFile.Close();
                                                           CSVFile.Close();
                                                       }
                                                       catch
                                                       {
                                                           this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Error");
                                                           confirmFirst = new frmDialog("An error occurred reading the file.", "Failed Reading File", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                                           this.Invoke(new DialogResultOwnerDelegate(confirmFirst.ShowDialog), this);

                                                           this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Filling Table");
                                                           this.Invoke(new VoidDelegate(this.FillRemap));

                                                           this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                                                           return false;
                                                       }
                                                   }

                                                   this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                                                   return true;
                                               });
        }

        /// <summary>
        /// Writes one float-mode line: gateway address, Modbus ID, address, register type, data
        /// type, description, an empty field, then info. The description is written only when it
        /// differs from the node register's default text, so factory descriptions come out empty.
        /// Example: info "String,Description" adds two trailing fields, while a null info ends the
        /// line with two commas after the description.
        /// </summary>
        private void writeCSVLine(StreamWriter csvFile, int row, string info)
        {
            string description = "";

            if (remaplist[DESCRIPTION_COLUMN, row].Value.ToString() != GetDescriptionByReg(((ModbusRemap.Remap)this.remaplist.Rows[row].DataBoundItem).NodeRegister))
            {
                description = remaplist[DESCRIPTION_COLUMN, row].Value.ToString();
            }



            csvFile.WriteLine(remaplist[GATEWAY_ADDRESS_COLUMN, row].Value.ToString() + ","
                            + remaplist[MODBUS_COLUMN, row].Value.ToString() + ","
                            + remaplist[ADDRESS_COLUMN, row].Value.ToString() + ","
                            + remaplist[REGTYPE_COLUMN, row].Value.ToString() + ","
                            + remaplist[DATATYPE_COLUMN, row].Value.ToString() + ","
                            + description + ","
                            + "," + info);
        }

        /// <summary>
        /// Writes the format that readCSVFile reads back: a "General Settings" line, a UseFloats
        /// line, a column header, then one line per visible row. Returns false if writing any row
        /// throws; the three header lines are written outside the try.
        /// </summary>
        public bool writeCSVFile(StreamWriter csvfile)
        {
            csvfile.WriteLine("General Settings");
            bool usingfloats = this.cbUseFloats.Checked;
            if (usingfloats)
            {
                csvfile.WriteLine("UseFloats:, true");
                csvfile.WriteLine("Register, Modbus ID, Reg Addr, Reg Type, Data Type, Description, ,Fill out Modbus ID - Register Address - Data Type");
            }
            else
            {
                csvfile.WriteLine("UseFloats:, false");
                csvfile.WriteLine("Register, Modbus ID, Reg Addr, Reg Type, Data Type, Description");
            }
            try
            {
                for (int rowIndex = 0; rowIndex < NUM_REMAP_ROWS; rowIndex++)
                {
                    // Float mode writes only even rows, skipping each hidden partner, and appends
                    // the data type legend next to the first ten written rows, 0 to 18.
                    if (remaplist.Rows[rowIndex].Visible)
                    {
                        if (usingfloats)
                        {
                            if (rowIndex == 0)
                                writeCSVLine(csvfile, rowIndex, "Data Types must be entered as:");
                            else if (rowIndex == 2)
                                writeCSVLine(csvfile, rowIndex, "String,Description");
                            else if (rowIndex == 4)
                                writeCSVLine(csvfile, rowIndex, "16bit UINT,16bit unsigned Int");
                            else if (rowIndex == 6)
                                writeCSVLine(csvfile, rowIndex, "16bit INT,16bit signed Int");
                            else if (rowIndex == 8)
                                writeCSVLine(csvfile, rowIndex, "32bit UINT,32bit unsigned int");
                            else if (rowIndex == 10)
                                writeCSVLine(csvfile, rowIndex, "32bit INT,32bit signed int");
                            else if (rowIndex == 12)
                                writeCSVLine(csvfile, rowIndex, "32bit FLOAT,32bit Float");
                            else if (rowIndex == 14)
                                writeCSVLine(csvfile, rowIndex, "32bit UINT (Enron),32bit unsigned int (enron)");
                            else if (rowIndex == 16)
                                writeCSVLine(csvfile, rowIndex, "32bit INT (Enron),32bit signed int (enron)");
                            else if (rowIndex == 18)
                                writeCSVLine(csvfile, rowIndex, "32bit FLOAT (Enron),32bit Float (enron)");
                            else
                                writeCSVLine(csvfile, rowIndex, null);
                            // This extra step plus the loop's own increment move to the next even
                            // row; in float mode readCSVFile likewise accepts only even gateway
                            // addresses.
                            rowIndex++;
                        }
                        else
                        {
                            // Standard mode writes the description as it stands, factory text
                            // included. It also writes consumed rows, since they stay visible.
                            csvfile.WriteLine(remaplist[GATEWAY_ADDRESS_COLUMN, rowIndex].Value.ToString() + ","
                            + remaplist[MODBUS_COLUMN, rowIndex].Value.ToString() + ","
                            + remaplist[ADDRESS_COLUMN, rowIndex].Value.ToString() + ","
                            + remaplist[REGTYPE_COLUMN, rowIndex].Value.ToString() + ","
                            + remaplist[DATATYPE_COLUMN, rowIndex].Value.ToString() + ","
                            + remaplist[DESCRIPTION_COLUMN, rowIndex].Value.ToString());
                        }
                    }
                }
                csvfile.Flush();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Parses a register number as hex when it starts with a lowercase "0x", and as decimal
        /// otherwise. Example: "0x1388" and "5000" both give 5000, while "0X1388" or null gives
        /// false with reg set to 0.
        /// </summary>
        private bool TryParseRegister(string str, out ushort reg)
        {
            if (str != null && str.StartsWith("0x"))
            {
                str = str.Replace("0x", "");
                ushort num;
                if (ushort.TryParse(str, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out num))
                {
                    reg = num;
                    return true;
                }
            }
            else
            {
                ushort num;
                if (ushort.TryParse(str, out num))
                {
                    reg = num;
                    return true;
                }
            }
            reg = 0;
            return false;
        }

        /// <summary>
        /// Loads a CSV into the grid in either the current format, whose first line starts with
        /// "General Settings", or an older format. Lines are handled one at a time. Each problem
        /// shows a modal message with the 1-based line number and that line is skipped, except an
        /// invalid UseFloats value, which ends the read. Any exception ends the read with false,
        /// and rows already written stay in the grid.
        /// </summary>
        public bool readCSVFile(StreamReader csvfile)
        {
            string[] split;
            bool bUseFloats = false;
            try
            {
                // Removing CR makes files with either line ending split the same way. The stream
                // is then rewound to its start.
                string[] rows = csvfile.ReadToEnd().Replace("\r", "").Split('\n');
                csvfile.BaseStream.Seek(0, SeekOrigin.Begin);

                if (rows[0].StartsWith("General Settings"))
                {
                    for (int rowcount = 0; rowcount < rows.Length; rowcount++)
                    {
                        string rowData = rows[rowcount];
                        string errorDiag = null;
                        split = rowData.Split(',');
                        // The UseFloats line must come before the data lines, because switching
                        // the mode clears the whole grid.
                        if (split[0].StartsWith("UseFloats:"))
                        {
                            if (bool.TryParse(split[1].Trim(), out bUseFloats))
                            {
                                if (bUseFloats != cbUseFloats.Checked)
                                {
                                    set_use_floats_checkbox(bUseFloats);
                                }
                            }
                            else
                            {
                                // Moving rowcount past the end stops the loop after this line's
                                // message is shown, and the table is read again from the gateway.
                                errorDiag = "Canceling File Read: Invalid Value for Use Floats at Line ";
                                rowcount = rows.Length;
                                ReadRemapSettings_BusyWait();
                            }
                        }
                        else if (split.Length >= WRITEABLE_COLUMNS.Count + 1 && !split[0].StartsWith("General Settings") && !split[0].StartsWith("Register"))
                        {
                            ushort nodeRegister;
                            ushort newRegister;
                            byte modbus;
                            RegisterType datatype;
                            DataType typetosend;

                            // Fields are checked in this order: node address, Modbus ID (0 to
                            // 255), description length (at most 32), gateway address, register
                            // type, data type. A failed check reports an error only when that
                            // field is non-empty, so a line left blank from some field onward is
                            // treated as an unused row.
                            if (TryParseRegister(split[2], out nodeRegister))
                            {
                                if (byte.TryParse(split[1], out modbus))
                                {
                                    if (split[LIST_DESCRIPTION].Length <= 32)
                                    {
                                        if (bUseFloats)
                                        {
                                            ushort regFromFile;
                                            // In float mode the gateway register must be even,
                                            // since odd rows are hidden partners. Only holding or
                                            // input register types are accepted, together with the
                                            // 16-bit, 32-bit, FLOAT and _ENRON data types.
                                            if (TryParseRegister(split[0], out regFromFile) && ((regFromFile % 2) == 0))
                                            {
                                                datatype = SFCore.RegisterType.GetStaticObject(SFCore.RegisterType.StringToRegistertype(split[REGTYPE_COLUMN]));

                                                if ((datatype == RegisterType.INPUT) || (datatype == RegisterType.HOLDING))
                                                {
                                                    typetosend = SFCore.DataType.GetStaticObject(SFCore.DataType.GetTypeFromName(split[DATATYPE_COLUMN]));
                                                    if (typetosend == DataType.UINT16 || typetosend == DataType.UINT32 || typetosend == DataType.SINT16 || typetosend == DataType.SINT32 || typetosend == DataType.FLOAT
                                                        || typetosend == DataType.UINT32_ENRON || typetosend == DataType.SINT32_ENRON || typetosend == DataType.FLOAT_ENRON)
                                                    {
                                                        // Example: a line starting "5004,3,0x0010" writes
                                                        // row 4 with Modbus ID "3" and address "16".
                                                        newRegister = (ushort)(regFromFile - 5000);
                                                        remaplist[MODBUS_COLUMN, newRegister].Value = modbus.ToString();
                                                        // Text, as the bound Address is: Mono sets the property without converting.
                                                        remaplist[ADDRESS_COLUMN, newRegister].Value = nodeRegister.ToString();
                                                        remaplist[REGTYPE_COLUMN, newRegister].Value = datatype;
                                                        remaplist[DATATYPE_COLUMN, newRegister].Value = typetosend;
                                                        remaplist[DESCRIPTION_COLUMN, newRegister].Value = split[LIST_DESCRIPTION];
                                                        // A description marks the cell Custom so that it
                                                        // will be sent to the gateway; an empty one clears
                                                        // the tag.
                                                        if (string.IsNullOrEmpty(split[LIST_DESCRIPTION]))
                                                            remaplist[DESCRIPTION_COLUMN, newRegister].Tag = null;
                                                        else
                                                            remaplist[DESCRIPTION_COLUMN, newRegister].Tag = SettingType.Custom;
                                                    }
                                                    else
                                                    {
                                                        if (!string.IsNullOrEmpty(split[DATATYPE_COLUMN]))
                                                            errorDiag = "Invalid Data Type at Line ";
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(split[REGTYPE_COLUMN]))
                                                        errorDiag = "Invalid Register Type at Line ";
                                                }
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(split[0]))
                                                    errorDiag = "Invalid Gateway Register Address at Line ";
                                            }
                                        }
                                        else
                                        {
                                            ushort regFromFile;
                                            if (TryParseRegister(split[0], out regFromFile))
                                            {
                                                datatype = SFCore.RegisterType.GetStaticObject(SFCore.RegisterType.StringToRegistertype(split[REGTYPE_COLUMN]));

                                                if (datatype != RegisterType.NULL)
                                                {
                                                    typetosend = SFCore.DataType.GetStaticObject(SFCore.DataType.GetTypeFromName(split[DATATYPE_COLUMN]));
                                                    // Standard mode accepts a register type whose
                                                    // IsHolding is true with a 16-bit, 32-bit or FLOAT
                                                    // data type, or one whose IsCoil is true with data
                                                    // type NULL. Any other combination is reported as an
                                                    // invalid data type when the data type field is
                                                    // non-empty.
                                                    if ((datatype.IsHolding && (typetosend == DataType.UINT16 || typetosend == DataType.UINT32 || typetosend == DataType.SINT16 || typetosend == DataType.SINT32 || typetosend == DataType.FLOAT)) || (datatype.IsCoil && typetosend == DataType.NULL))
                                                    {
                                                        newRegister = (ushort)(regFromFile - 5000);
                                                        remaplist[MODBUS_COLUMN, newRegister].Value = modbus.ToString();
                                                        // Text, as the bound Address is: Mono sets the property without converting.
                                                        remaplist[ADDRESS_COLUMN, newRegister].Value = nodeRegister.ToString();
                                                        remaplist[REGTYPE_COLUMN, newRegister].Value = datatype;
                                                        remaplist[DATATYPE_COLUMN, newRegister].Value = typetosend;
                                                        remaplist[DESCRIPTION_COLUMN, newRegister].Value = split[LIST_DESCRIPTION];
                                                        if (string.IsNullOrEmpty(split[LIST_DESCRIPTION]))
                                                            remaplist[DESCRIPTION_COLUMN, newRegister].Tag = null;
                                                        else
                                                            remaplist[DESCRIPTION_COLUMN, newRegister].Tag = SettingType.Custom;
                                                    }
                                                    else
                                                    {
                                                        if (!string.IsNullOrEmpty(split[DATATYPE_COLUMN]))
                                                            errorDiag = "Invalid Data Type at Line ";
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(split[REGTYPE_COLUMN]))
                                                        errorDiag = "Invalid Register Type at Line ";
                                                }
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(split[0]))
                                                    errorDiag = "Invalid Gateway Register Address at Line ";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(split[LIST_DESCRIPTION]))
                                            errorDiag = "Invalid Description at Line ";
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(split[1]))
                                        errorDiag = "Invalid Modbus ID at Line ";
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(split[2]))
                                    errorDiag = "Invalid Node Register Address at Line ";
                            }
                        }
                        if (errorDiag != null)
                        {
                            frmDialog popup = new frmDialog(errorDiag + (rowcount + 1).ToString(),
                            "Error Reading CSV File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            popup.ShowDialog();
                        }
                    }
                }// Legacy cases below
                else
                {
                    // The older format has no header line. Lines containing "Register" are
                    // skipped, and a line containing "bUseFloats" sets the mode, true if the line
                    // contains "true" anywhere. Every other line is read as gateway address,
                    // Modbus ID and address in decimal.
                    for (int rowcount = 0; rowcount < rows.Length; rowcount++)
                    {
                        string rowData = rows[rowcount];
                        if (!rowData.Contains("Register"))
                        {
                            if (rowData.Contains("bUseFloats"))
                            {
                                if (rowData.Contains("true"))
                                {
                                    bUseFloats = true;
                                }
                                else
                                {
                                    bUseFloats = false;
                                }
                                if (bUseFloats != cbUseFloats.Checked)
                                {
                                    set_use_floats_checkbox(bUseFloats);
                                }
                            }
                            else
                            {
                                split = rowData.Split(',');
                                ushort regFromFile;
                                byte modbus;
                                ushort regAddress;
                                if (split.Length >= 3 && ushort.TryParse(split[LIST_GW_ADDRESS], out regFromFile) && byte.TryParse(split[LIST_MODBUS], out modbus) && ushort.TryParse(split[LIST_ADDRESS], out regAddress))
                                {
                                    ushort newRegister;

                                    newRegister = (ushort)(regFromFile - 5000);
                                    remaplist[MODBUS_COLUMN, newRegister].Value = modbus.ToString();
                                    remaplist[ADDRESS_COLUMN, newRegister].Value = regAddress.ToString();
                                    if (bUseFloats)
                                    {
                                        if (split.Length > REGTYPE_COLUMN)
                                        {
                                            // In float mode the fourth field holds an older type
                                            // name, which Legacy_mbtype turns into a DataType; a
                                            // missing or empty field gives NULL.
                                            if (!string.IsNullOrEmpty(split[REGTYPE_COLUMN].ToString()))
                                                remaplist[DATATYPE_COLUMN, newRegister].Value = Legacy_mbtype.GetDatatypeFromMBType(Legacy_mbtype.getTypeFromName(split[REGTYPE_COLUMN]));
                                            else
                                                remaplist[DATATYPE_COLUMN, newRegister].Value = DataType.NULL;
                                        }
                                        else
                                            remaplist[DATATYPE_COLUMN, newRegister].Value = DataType.NULL;
                                        // The odd partner of a legacy float row is filled from the
                                        // even row it belongs to, and its data type is set to
                                        // FLOAT.
                                        remaplist[MODBUS_COLUMN, (newRegister + 1)].Value = remaplist[MODBUS_COLUMN, newRegister].Value;
                                        remaplist[ADDRESS_COLUMN, (newRegister + 1)].Value = remaplist[ADDRESS_COLUMN, newRegister].Value;
                                        remaplist[DATATYPE_COLUMN, (newRegister + 1)].Value = DataType.FLOAT;
                                    }
                                }
                            }
                        }
                    }
                }
                remaplist.RefreshEdit();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds copy, cut, paste and delete handling to the grid.
        /// </summary>
        private void remaplist_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                if (remaplist.SelectedCells.Count > 0)
                {
                    Clipboard.SetDataObject(remaplist.GetClipboardContent());
                }
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                // Cut is refused unless every selected cell is in the Modbus ID or address column.
                // Each cut cell's whole row is then cleared.
                if (remaplist.SelectedCells.Count > 0)
                {
                    foreach (DataGridViewCell cell in remaplist.SelectedCells)
                    {
                        if (cell.ColumnIndex != MODBUS_COLUMN && cell.ColumnIndex != ADDRESS_COLUMN)
                        {
                            return;
                        }
                    }
                    Clipboard.SetDataObject(remaplist.GetClipboardContent());
                    foreach (DataGridViewCell cell in remaplist.SelectedCells)
                    {
                        cell.Value = "";
                        clearRemapRow(cell.RowIndex);
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // Paste starts at the first entry of SelectedCells; GATEWAY_ADDRESS_COLUMN is used
                // here simply as index 0. Clipboard text is split into lines and tab-separated
                // fields, and the fields go to consecutive columns. Only writable columns receive
                // valid values; anything else is skipped without a message. Example: "3\t100"
                // pasted at the Modbus column of row 10 sets ID 3 and address 100, and a second
                // line goes to row 11, or to row 12 in float mode.
                string s = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
                int row = remaplist.SelectedCells[GATEWAY_ADDRESS_COLUMN].RowIndex;
                int column = remaplist.SelectedCells[GATEWAY_ADDRESS_COLUMN].ColumnIndex;
                if (s != null)
                {
                    char[] rowSplitter = { '\r', '\n' };
                    char[] columnSplitter = { '\t' };
                    //split full clipboard string into separate rows
                    string[] rowsInClipboard = s.Split(rowSplitter, StringSplitOptions.RemoveEmptyEntries);
                    //for each row, split it by \t
                    int actRow = row;
                    foreach (string rowInClipboard in rowsInClipboard)
                    {
                        string[] valuesInClipBoard = rowInClipboard.Split(columnSplitter);
                        //fill cells with copied values
                        int actColumn = column;
                        foreach (string valueInClipboard in valuesInClipBoard)
                        {
                            //only paste to certain columns
                            if (WRITEABLE_COLUMNS.Contains(actColumn))
                            {
                                switch (actColumn)
                                {
                                    case MODBUS_COLUMN:
                                        {
                                            byte modbus;
                                            // Modbus ID 0 is rejected along with non-numeric text,
                                            // so pasted IDs range from 1 to 255.
                                            if (!byte.TryParse(valueInClipboard, out modbus) || modbus < 1)
                                            {
                                                break;
                                            }
                                            remaplist[MODBUS_COLUMN, actRow].Value = modbus.ToString();
                                            break;
                                        }
                                    case ADDRESS_COLUMN:
                                        {
                                            ushort address;
                                            if (!ushort.TryParse(valueInClipboard, out address))
                                            {
                                                break;
                                            }
                                            remaplist[ADDRESS_COLUMN, actRow].Value = address.ToString();
                                            break;
                                        }
                                    case REGTYPE_COLUMN:
                                        {
                                            RegisterType regType;
                                            if (!RegisterType.TryParse(valueInClipboard, out regType))
                                            {
                                                break;
                                            }
                                            remaplist[REGTYPE_COLUMN, actRow].Value = regType;
                                            break;
                                        }
                                    case DATATYPE_COLUMN:
                                        {
                                            DataType dataType;
                                            if (!DataType.TryParse(valueInClipboard, out dataType))
                                            {
                                                break;
                                            }
                                            remaplist[DATATYPE_COLUMN, actRow].Value = dataType;
                                            break;
                                        }
                                    case DESCRIPTION_COLUMN:
                                        {
                                            //keep description limit
                                            if (valueInClipboard.Length <= 32)
                                            {
                                                remaplist[DESCRIPTION_COLUMN, actRow].Value = valueInClipboard;
                                            }
                                            break;
                                        }
                                }
                            }
                            actColumn++;
                        }
                        if (this.cbUseFloats.Checked)
                        {
                            actRow += 2;
                        }
                        else
                        {
                            actRow++;
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Delete and Backspace reset editable selected cells to their defaults: HOLDING
                // for register type, NULL or UINT16 for data type depending on mode, and empty
                // text elsewhere. Every selected cell's row, read-only or not, is then passed to
                // CheckClear, so a row whose ID and address are both empty is cleared completely.
                if (this.remaplist.SelectedCells.Count > 0)
                {
                    List<int> rows = new List<int>();
                    foreach (DataGridViewCell cell in this.remaplist.SelectedCells)
                    {
                        if (!cell.ReadOnly)
                        {
                            int column = cell.ColumnIndex;

                            //column = 3 => regtype
                            //column = 4 => datatype
                            switch (column)
                            {
                                case REGTYPE_COLUMN:
                                    cell.Value = RegisterType.HOLDING;
                                    break;
                                case DATATYPE_COLUMN:
                                    if (cbUseFloats.Checked)
                                        cell.Value = DataType.NULL;
                                    else
                                        cell.Value = DataType.UINT16;
                                    break;
                                default:
                                    cell.Value = "";
                                    break;
                            }
                        }

                        rows.Add(cell.RowIndex);
                    }
                    CheckClear(rows);
                }
            }
        }

        /// <summary>
        /// Commits an edit as soon as the cell becomes dirty, so a combo box choice applies at once
        /// rather than when the cell is left. The node register is copied before the commit so that
        /// its old data type can be compared with the new one. In standard mode, a changed data
        /// type reruns the change handler for the current cell.
        /// </summary>
        private void remaplist_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (remaplist.IsCurrentCellDirty)
            {
                int rowIndex = remaplist.CurrentRow.Index;

                ModbusRegister oldRegister = new ModbusRegister(((ModbusRemap.Remap)this.remaplist.CurrentRow.DataBoundItem).NodeRegister);

                remaplist.CommitEdit(DataGridViewDataErrorContexts.Commit);

                if (remaplist.CurrentRow != null)
                {
                    ModbusRemap.Remap newRemap = (ModbusRemap.Remap)this.remaplist.CurrentRow.DataBoundItem;
                    if (this.cbUseFloats.Checked == false && oldRegister.DataType != newRemap.NodeRegister.DataType)
                    {
                        remaplist_CellValueChanged(sender, new DataGridViewCellEventArgs(remaplist.CurrentCell.ColumnIndex, remaplist.CurrentCell.RowIndex));
                    }
                }
            }
        }

        /// <summary>
        /// Sets Value_Format on all 2000 bound entries to hex or decimal according to the check
        /// box.
        /// </summary>
        private void displayhex_CheckedChanged(object sender, EventArgs e)
        {
            if (displayhex.Checked)
            {
                for (int i = 0; i < BindedRemaps.Count; i++)
                {
                    BindedRemaps[i].Value_Format = DISPLAY_FORMAT.HEX;
                }
            }
            else
            {
                for (int i = 0; i < BindedRemaps.Count; i++)
                {
                    BindedRemaps[i].Value_Format = DISPLAY_FORMAT.INT;
                }
            }
        }

        /// <summary>
        /// Sets Address_Format on all 2000 bound entries; clearRemapRow reads the same check box
        /// for the entries it creates.
        /// </summary>
        private void displayaddrhex_CheckedChanged(object sender, EventArgs e)
        {
            if (displayaddrhex.Checked)
            {
                for (int i = 0; i < BindedRemaps.Count; i++)
                {
                    BindedRemaps[i].Address_Format = DISPLAY_FORMAT.HEX;
                }
            }
            else
            {
                for (int i = 0; i < BindedRemaps.Count; i++)
                {
                    BindedRemaps[i].Address_Format = DISPLAY_FORMAT.INT;
                }
            }
        }

        /// <summary>
        /// Returns the default description for the register's device type and base address, or null
        /// when the address is not in the list. Device type 43 has a register list whose length
        /// varies by node, so that node's register count is first looked up in parent.RadioNodeList
        /// by Modbus ID.
        /// </summary>
        private string GetDescriptionByReg(ModbusRegister reg)
        {
            DefaultDescription[] descriptions = DefaultDescriptions.GetDefaultDescriptions(reg.DeviceType);

            // variable registers counts
            if (43 == reg.DeviceType)
            {
                foreach (RadioNodeInfo info in parent.RadioNodeList)
                {
                    if (info.ModbusID.ToString() == reg.ItemPath.SlaveID.ToString())
                    {
                        descriptions = DefaultDescriptions.GetDefaultDescriptions(reg.DeviceType, info.RegisterCount);
                        break;
                    }
                }
            }

            for (int i = 0; i < descriptions.Length; ++i)
            {
                if (descriptions[i].Address == reg.ItemPath.BaseAddress)
                {
                    return descriptions[i].Description;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up a default description by Modbus ID and address. IDs 241 to 255 use the
        /// gateway's own map. Other IDs use the device type of the matching radio node, the last
        /// match winning. An unknown ID or an unlisted address gives null.
        /// </summary>
        private string GetDescriptionByModbusAddress(byte modbus, ushort address)
        {
            if (modbus >= 241 && modbus <= 255)
            {
                var list = DefaultDescriptions.PATRIOT_MAP;
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i].Address == address)
                        return list[i].Description;
                }
                return null;
            }

            int type = -1;

            foreach (RadioNode node in this.parent.patriot.RadioNodes.List)
            {
                if (node.ModbusID == modbus)
                {
                    type = node.DeviceType;
                }
            }

            if (type != -1)
            {
                var list = DefaultDescriptions.GetDefaultDescriptions(type);

                // variable registers counts
                if (43 == type)
                {
                    foreach (RadioNodeInfo info in parent.RadioNodeList)
                    {
                        if (info.ModbusID == modbus)
                        {
                            list = DefaultDescriptions.GetDefaultDescriptions(type, info.RegisterCount);
                            break;
                        }
                    }
                }

                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i].Address == address)
                        return list[i].Description;
                }
            }
            return null;
        }

        /// <summary>
        /// KeyPreview is on, so Ctrl+D reaches this handler from any control on the form and opens
        /// the parent's terminal.
        /// </summary>
        private void frmPATRIoT_remap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.D)
            {
                this.parent.ShowTerminal();
            }
        }

        /// <summary>
        /// Click fires after the check box has already toggled, so Checked holds the requested
        /// state. It is put back to the old state in both branches. On No this undoes the toggle;
        /// on Yes it lets set_use_floats_checkbox, which acts only when Checked differs from its
        /// argument, perform the switch. The gateway table is then erased and the new mode written.
        /// </summary>
        private void cbUseFloats_Click(object sender, EventArgs e)
        {
            bool destinationState = this.cbUseFloats.Checked;

            frmDialog confirmFirst = new frmDialog("Are you sure you want to erase all remappings in the gateway?",
            "Confirm Mappings Erase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (confirmFirst.ShowDialog() == DialogResult.Yes)
            {
                this.cbUseFloats.Checked = !destinationState;
                set_use_floats_checkbox(destinationState);
                this.EraseRemapSettings_BusyWait();
            }
            else
            {
                this.cbUseFloats.Checked = !destinationState;
                return;
            }
        }

        /// <summary>
        /// Switches mode only when the requested state differs from the box. Checked is set before
        /// clearGatewayMap so every row is restyled for the new mode. Float mode drops the coil and
        /// discrete register types and offers the three _ENRON data types; standard mode reverses
        /// that. The Contains checks keep each item in a list at most once.
        /// </summary>
        public void set_use_floats_checkbox(bool bEnable)
        {
            if (cbUseFloats.Checked != bEnable)
            {
                cbUseFloats.Checked = bEnable;
                clearGatewayMap();
                if (bEnable)
                {
                    if (BindedRegTypes.Contains(RegisterType.COIL))
                    {
                        BindedRegTypes.Remove(RegisterType.COIL);
                    }
                    if (BindedRegTypes.Contains(RegisterType.DISCRETE))
                    {
                        BindedRegTypes.Remove(RegisterType.DISCRETE);
                    }
                    if (!BindedDataTypes.Contains(DataType.UINT32_ENRON))
                    {
                        BindedDataTypes.Add(DataType.UINT32_ENRON);
                    }
                    if (!BindedDataTypes.Contains(DataType.SINT32_ENRON))
                    {
                        BindedDataTypes.Add(DataType.SINT32_ENRON);
                    }
                    if (!BindedDataTypes.Contains(DataType.FLOAT_ENRON))
                    {
                        BindedDataTypes.Add(DataType.FLOAT_ENRON);
                    }
                }
                else
                {
                    // The two last-value fail options are made visible on return to standard mode;
                    // float mode leaves them unchanged here.
                    faillastorhigh.Visible = true;
                    faillastorlow.Visible = true;
                    if (!BindedRegTypes.Contains(RegisterType.COIL))
                    {
                        BindedRegTypes.Add(RegisterType.COIL);
                    }
                    if (!BindedRegTypes.Contains(RegisterType.DISCRETE))
                    {
                        BindedRegTypes.Add(RegisterType.DISCRETE);
                    }
                    if (BindedDataTypes.Contains(DataType.UINT32_ENRON))
                    {
                        BindedDataTypes.Remove(DataType.UINT32_ENRON);
                    }
                    if (BindedDataTypes.Contains(DataType.SINT32_ENRON))
                    {
                        BindedDataTypes.Remove(DataType.SINT32_ENRON);
                    }
                    if (BindedDataTypes.Contains(DataType.FLOAT_ENRON))
                    {
                        BindedDataTypes.Remove(DataType.FLOAT_ENRON);
                    }
                }
            }
        }

        /// <summary>
        /// Same start-then-show pattern as import and export; the task closes the busy-wait dialog.
        /// </summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            NewBusyWait = new frmNewBusyWait(this.parent.patriot);
            OpenTemplate();
            NewBusyWait.ShowDialog();
        }

        /// <summary>
        /// Passes the template file path to Process.Start so it opens outside the toolkit. Any
        /// exception shows a message and returns false.
        /// </summary>
        private Task<bool> OpenTemplate()
        {
            return Task<bool>.Factory.StartNew(() =>
                                               {
                                                   this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));

                                                   try
                                                   {
                                                       // open the CSV template file
                                                       this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Showing Template");
                                                       System.Diagnostics.Process.Start(SyreMex.frmMain.PATRIoTRemapFile);
                                                       this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                                                       return true;
                                                   }
                                                   catch
                                                   {
                                                       this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Error");
                                                       frmDialog errorOpening = new frmDialog("Unable to open the modbus remap template.\nRestart the toolkit to fix this issue.", "Failed Opening Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                       this.Invoke(new DialogResultOwnerDelegate(errorOpening.ShowDialog), this);
                                                       this.Invoke(new VoidDelegate(this.NewBusyWait.Close));
                                                       return false;
                                                   }
                                               });
        }

        /// <summary>
        /// Highlights this option and enables the write button only when it is checked and differs
        /// from the gateway's cached fail mode. All four fail handlers set the same button, so its
        /// state is decided by whichever handler ran last.
        /// </summary>
        private void failhigh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.failhigh.Checked && this.parent.patriot.ModbusRemap.FailMode != ModbusRemap.FAIL_MODE.HIGH)
            {
                this.failhigh.BackColor = Color.Yellow;
                this.btnWriteFailMode.Enabled = true;
            }
            else
            {
                this.failhigh.BackColor = SystemColors.Control;
                this.btnWriteFailMode.Enabled = false;
            }
        }

        private void faillow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.faillow.Checked && this.parent.patriot.ModbusRemap.FailMode != ModbusRemap.FAIL_MODE.LOW)
            {
                this.faillow.BackColor = Color.Yellow;
                this.btnWriteFailMode.Enabled = true;
            }
            else
            {
                this.faillow.BackColor = SystemColors.Control;
                this.btnWriteFailMode.Enabled = false;
            }
        }

        private void faillastorhigh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.faillastorhigh.Checked && this.parent.patriot.ModbusRemap.FailMode != ModbusRemap.FAIL_MODE.HIGH_LAST)
            {
                this.faillastorhigh.BackColor = Color.Yellow;
                this.btnWriteFailMode.Enabled = true;
            }
            else
            {
                this.faillastorhigh.BackColor = SystemColors.Control;
                this.btnWriteFailMode.Enabled = false;
            }
        }

        private void faillastorlow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.faillastorlow.Checked && this.parent.patriot.ModbusRemap.FailMode != ModbusRemap.FAIL_MODE.LOW_LAST)
            {
                this.faillastorlow.BackColor = Color.Yellow;
                this.btnWriteFailMode.Enabled = true;
            }
            else
            {
                this.faillastorlow.BackColor = SystemColors.Control;
                this.btnWriteFailMode.Enabled = false;
            }
        }

        /// <summary>
        /// One click on an editable data type cell starts editing and drops the combo box list
        /// open. Other combo box columns, read-only cells and header clicks (index -1) are ignored.
        /// </summary>
        private void remaplist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (e.RowIndex >= 0 && e.RowIndex < dgv.RowCount &&
                 e.ColumnIndex >= 0 && e.ColumnIndex < dgv.ColumnCount &&
                (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
            {
                if (e.ColumnIndex == DATATYPE_COLUMN && !dgv[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    if (dgv.EditingControl == null)
                    {
                        dgv.BeginEdit(true);
                    }
                    if (dgv.EditingControl != null)
                    {
                        ((ComboBox)(dgv.EditingControl)).DroppedDown = true;
                    }
                }
            }
        }

        /// <summary>
        /// Locks or unlocks both type columns of a row together.
        /// </summary>
        private void SetDataTypeRegisterTypeToReadonly(int row, bool set)
        {
            remaplist[DATATYPE_COLUMN, row].ReadOnly = set;
            remaplist[REGTYPE_COLUMN, row].ReadOnly = set;
        }

        /// <summary>
        /// Setting Style to null returns each cell to the row and column styles, removing yellow or
        /// red marks.
        /// </summary>
        private void SetCellsToDefaultStyle(int row)
        {
            for (int i = 0; i < remaplist.Columns.Count; i++)
            {
                remaplist[i, row].Style = null;
            }
        }

        private void SetCellYellowIfNotNullOrEmpty(int column, int row)
        {
            if (remaplist[column, row].Value != null && remaplist[column, row].Value.ToString() != "")
            {
                remaplist[column, row].Style.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Marks a row's ID and address as pending changes, and its description only when the tag
        /// is Custom; used when the partner of a paired row is cleared.
        /// </summary>
        private void SetModbusIDAddressDescriptionYellowIfNotNullOrEmpty(int row)
        {
            SetCellYellowIfNotNullOrEmpty(MODBUS_COLUMN, row);
            SetCellYellowIfNotNullOrEmpty(ADDRESS_COLUMN, row);

            if (remaplist[DESCRIPTION_COLUMN, row].Tag != null && (SettingType)remaplist[DESCRIPTION_COLUMN, row].Tag == SettingType.Custom)
            {
                SetCellYellowIfNotNullOrEmpty(DESCRIPTION_COLUMN, row);
            }
        }

        /// <summary>
        /// Fills in the node name, default description and fixed types for a row whose address
        /// appears in the node's default register list. It needs a valid slave ID and a row that is
        /// not consumed. The device type comes from the radio node with the row's Modbus ID. Types
        /// are set and locked at the first default entry with the same address, and the method
        /// returns; with no match the row's types are left unchanged.
        /// </summary>
        private void ApplyDefaultRegisterMap(int row)
        {
            DataGridViewRow gridRow = this.remaplist.Rows[row];

            ModbusRegister node_register = new ModbusRegister(((ModbusRemap.Remap)gridRow.DataBoundItem).NodeRegister);
            // must have valid modbus ID
            if (node_register.ItemPath.IsSalveIDValid() && !RowIsConsumed(row))
            {
                int type = -1;
                string nodeName = null;
                byte modbusId;

                foreach (RadioNode node in this.parent.patriot.RadioNodes.List)
                {
                    if (node.ModbusID == node_register.ItemPath.SlaveID)
                    {
                        type = node.DeviceType;
                        nodeName = node.NodeName;
                    }
                }

                // The gateway is not in the radio node list; a row pointing at the gateway's own
                // Modbus ID gets type 248 and the gateway's name instead.
                if (nodeName == null && gridRow.Cells[MODBUS_COLUMN].Value != null && byte.TryParse(gridRow.Cells[MODBUS_COLUMN].Value.ToString(), out modbusId) && modbusId == parent.patriot.ModbusID)
                {
                    type = 248;
                    gridRow.Cells[NAME_COLUMN].Value = parent.patriot.Name;
                }
                else if (nodeName != null)
                {
                    if (gridRow.Cells[NAME_COLUMN].Value == null || gridRow.Cells[NAME_COLUMN].Value.ToString() != nodeName)
                    {
                        gridRow.Cells[NAME_COLUMN].Value = nodeName;
                    }

                }

                if (type != -1 && node_register.ItemPath.IsBaseAddressValid())
                {
                    var list = DefaultDescriptions.GetDefaultDescriptions(type);
                    // Type 248 selects the gateway's own register map instead of a radio device
                    // list.
                    if (type == 248)
                    {
                        list = DefaultDescriptions.PATRIOT_MAP;
                    }

                    // variable registers counts
                    if (43 == type)
                    {
                        foreach (RadioNodeInfo info in parent.RadioNodeList)
                        {
                            if (info.ModbusID == node_register.ItemPath.SlaveID)
                            {
                                list = DefaultDescriptions.GetDefaultDescriptions(type, info.RegisterCount);
                                break;
                            }
                        }
                    }

                    for (int i = 0; i < list.Length; ++i)
                    {
                        if (node_register.ItemPath.BaseAddress == list[i].Address)
                        {
                            // An existing description, whether custom or from the gateway, is
                            // kept; only an empty one receives the factory text and the Factory
                            // tag.
                            if (node_register.Description == null || node_register.Description.Length < 1)
                            {
                                gridRow.Cells[DESCRIPTION_COLUMN].Value = list[i].Description;
                                gridRow.Cells[DESCRIPTION_COLUMN].Tag = SettingType.Factory;
                                remaplist_CellValueChanged(this, new DataGridViewCellEventArgs(DESCRIPTION_COLUMN, row));
                            }

                            // A coil keeps the coil type in standard mode. Every other case
                            // becomes HOLDING with the default list's data type, float mode
                            // included.
                            if (node_register.ItemPath.RegisterType == RegisterType.COIL && !this.cbUseFloats.Checked)
                            {
                                gridRow.Cells[REGTYPE_COLUMN].Value = RegisterType.COIL;
                            }
                            else
                            {
                                gridRow.Cells[REGTYPE_COLUMN].Value = RegisterType.HOLDING;
                                gridRow.Cells[DATATYPE_COLUMN].Value = list[i].Type;
                            }

                            SetDataTypeRegisterTypeToReadonly(row, true);

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A row is consumed exactly when its default background is the combined gray. This covers
        /// odd rows in float mode as well as lower halves of 32-bit pairs.
        /// </summary>
        private bool RowIsConsumed(int row)
        {
            return remaplist.Rows[row].DefaultCellStyle.BackColor == COMBINED_COLOR;
        }

        /// <summary>
        /// Turns row into the second half of the 32-bit value in rowToCopyFrom: gray and read-only,
        /// with the same ID, register type and data type, and the next address. Example: address
        /// "100" gives "101"; with hex display, "0x64" is read as 100 and "101" is written in
        /// decimal. The caller refuses address 65535 before getting here.
        /// </summary>
        private void ConsumeRow(int row, int rowToCopyFrom)
        {
            DataGridViewRow gridRow = this.remaplist.Rows[row];
            DataGridViewRow row1 = this.remaplist.Rows[rowToCopyFrom];

            gridRow.DefaultCellStyle.BackColor = COMBINED_COLOR;
            if (row1.Cells[MODBUS_COLUMN].Value != null && row1.Cells[MODBUS_COLUMN].Value.ToString() != "")
            {
                gridRow.Cells[MODBUS_COLUMN].Value = row1.Cells[MODBUS_COLUMN].Value.ToString();
            }
            if (row1.Cells[ADDRESS_COLUMN].Value != null && row1.Cells[ADDRESS_COLUMN].Value.ToString() != "")
            {
                if (displayaddrhex.Checked)
                {
                    string addrval = row1.Cells[ADDRESS_COLUMN].Value.ToString().Replace("0x", string.Empty).Replace("0X", string.Empty);
                    gridRow.Cells[ADDRESS_COLUMN].Value = (ushort.Parse(addrval, System.Globalization.NumberStyles.HexNumber) + 1).ToString();
                }
                else
                    gridRow.Cells[ADDRESS_COLUMN].Value = (ushort.Parse(row1.Cells[ADDRESS_COLUMN].Value.ToString()) + 1).ToString();
            }
            gridRow.Cells[REGTYPE_COLUMN].Value = row1.Cells[REGTYPE_COLUMN].Value;
            gridRow.Cells[DATATYPE_COLUMN].Value = row1.Cells[DATATYPE_COLUMN].Value;
            gridRow.Cells[VALUE_COLUMN].Value = null;
            // Read-only keeps the user from editing the partner directly; it changes only through
            // its owner row.
            gridRow.ReadOnly = true;
        }

        /// <summary>
        /// Keeps a consumed row below in step after a Modbus ID or address cell is left, copying
        /// the cell's value unchanged.
        /// </summary>
        private void CopyDownIfConsumed(int row, int col)
        {
            if (row + 1 < remaplist.RowCount)
            {
                if (RowIsConsumed(row + 1))
                {
                    this.remaplist[col, row + 1].Value = this.remaplist[col, row].Value;
                }
            }
        }

        /// <summary>
        /// Validates one changed cell and marks it yellow when it differs from the gateway's
        /// current remap for the same gateway address, or from the empty default when the gateway
        /// has none. Consumed rows and the gateway, name and value columns are ignored. In standard
        /// mode, data type changes also build or break 32-bit pairs, and description changes drive
        /// the Custom/Factory tag.
        /// </summary>
        private void remaplist_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ModbusRemap.Remap row;
            ModbusRemap.Remap oldRow;

            if (e.RowIndex >= MIN_ROW && e.ColumnIndex >= 0 && !RowIsConsumed(e.RowIndex))
            {
                row = (ModbusRemap.Remap)this.remaplist.Rows[e.RowIndex].DataBoundItem;

                // check to see if the value has changed
                oldRow = null;

                // If the gateway list holds more than one entry for this address, the last one is
                // used.
                foreach (ModbusRemap.Remap oR in parent.patriot.ModbusRemap.Remaps)
                {
                    if (oR.GatewayPath.BaseAddress == row.GatewayPath.BaseAddress)
                    {
                        oldRow = oR;
                    }
                }

                switch (e.ColumnIndex)
                {
                    case GATEWAY_ADDRESS_COLUMN:
                    case NAME_COLUMN:
                    case VALUE_COLUMN:
                        return;
                    case ADDRESS_COLUMN:
                        {
                            // && binds tighter than ||, so the cell is marked either when the
                            // gateway has this row and the value differs, or when it has none and
                            // the cell is not empty. A marked change also runs CheckClear, so
                            // emptying both ID and address clears the row.
                            if (oldRow is ModbusRemap.Remap && row.NodeRegister.ItemPath.BaseAddress != oldRow.NodeRegister.ItemPath.BaseAddress || oldRow == null && remaplist[e.ColumnIndex, e.RowIndex].Value != null && remaplist[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                                CheckClear(e.RowIndex);
                            }
                            else
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                            }
                            break;
                        }
                    case MODBUS_COLUMN:
                        {
                            if (oldRow is ModbusRemap.Remap && row.NodeRegister.ItemPath.SlaveID != oldRow.NodeRegister.ItemPath.SlaveID || oldRow == null && remaplist[e.ColumnIndex, e.RowIndex].Value != null && remaplist[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                                CheckClear(e.RowIndex);
                            }
                            else
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                            }
                            break;
                        }
                    case REGTYPE_COLUMN:
                        {
                            if (oldRow is ModbusRemap.Remap && oldRow.NodeRegister.ItemPath.RegisterType.Type != row.NodeRegister.ItemPath.RegisterType.Type || oldRow == null && remaplist[e.ColumnIndex, e.RowIndex].Value.ToString() != RegisterType.HOLDING.ToString())
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                            }
                            else
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                            }
                            // A coil has no data type, so it is forced to NULL and locked.
                            // Switching back to holding while the type is NULL restores UINT16 and
                            // unlocks it.
                            if (row.RegisterType.IsCoil)
                            {
                                remaplist[DATATYPE_COLUMN, e.RowIndex].Value = DataType.NULL;
                                remaplist[DATATYPE_COLUMN, e.RowIndex].ReadOnly = true;
                            }
                            else if (row.RegisterType.IsHolding)
                            {
                                if (remaplist[DATATYPE_COLUMN, e.RowIndex].Value == DataType.NULL)
                                {
                                    remaplist[DATATYPE_COLUMN, e.RowIndex].Value = DataType.UINT16;
                                    remaplist[DATATYPE_COLUMN, e.RowIndex].ReadOnly = false;
                                }
                            }

                            break;
                        }
                    case DATATYPE_COLUMN:
                        {
                            if (oldRow is ModbusRemap.Remap && oldRow.NodeRegister.DataType.Type != row.NodeRegister.DataType.Type || oldRow == null && remaplist[e.ColumnIndex, e.RowIndex].Value.ToString() != (this.cbUseFloats.Checked ? DataType.NULL.ToString() : DataType.UINT16.ToString()))
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                            }
                            else
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                            }
                            if (!this.cbUseFloats.Checked)
                            {
                                // Choosing NULL for a holding register turns the row into a coil:
                                // the row is cleared and its register type set to COIL, whose
                                // handler then locks the data type at NULL.
                                if (row.RegisterType.IsHolding && row.DataType == DataType.NULL)
                                {
                                    this.clearRemapRow(e.RowIndex);
                                    remaplist[REGTYPE_COLUMN, e.RowIndex].Value = RegisterType.COIL;
                                }
                                else if (row.DataType.Is32Bits && !RowIsConsumed(e.RowIndex))
                                {
                                    // A 32-bit type needs the next row as its second register.
                                    // Address 65535 is refused because the partner would be 65536.
                                    // If the next row already holds its own mapping, the user
                                    // chooses: OK discards it and consumes that row, Cancel clears
                                    // this row instead. The last row, 6999, has no partner, so its
                                    // data type cell is painted red.
                                    if (e.RowIndex + 1 < remaplist.RowCount)
                                    {
                                        if (row.NodeRegister.ItemPath.BaseAddress == 0xFFFF)
                                        {
                                            frmDialog popup = new frmDialog("In order to create a 32-bit address the maximum valid address is 65534.", "Address Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            popup.ShowDialog();
                                        }
                                        else
                                        {
                                            if (remaplist[ADDRESS_COLUMN, e.RowIndex + 1].Value != null && remaplist[ADDRESS_COLUMN, e.RowIndex + 1].Value.ToString() != ""
                                                && remaplist[MODBUS_COLUMN, e.RowIndex + 1].Value != null && remaplist[MODBUS_COLUMN, e.RowIndex + 1].Value.ToString() != "" && !RowIsConsumed(e.RowIndex + 1))
                                            {
                                                frmDialog popup = new frmDialog("Setting a 32-bit datatype will consume the register below it.\n" +
                                                "CANCEL will cancel this change and clear the current row.\n" +
                                                "OK will accept the change and consume the register below.", "Hide Row Conflict", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                                if (popup.ShowDialog() == DialogResult.OK)
                                                {
                                                    clearRemapRow(e.RowIndex + 1);
                                                    ConsumeRow(e.RowIndex + 1, e.RowIndex);
                                                }
                                                else
                                                {
                                                    clearRemapRow(e.RowIndex);
                                                }
                                            }
                                            else
                                            {
                                                ConsumeRow(e.RowIndex + 1, e.RowIndex);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Red;
                                    }
                                }
                                else if (!row.DataType.Is32Bits && e.RowIndex + 1 < remaplist.RowCount && RowIsConsumed(e.RowIndex + 1))
                                {
                                    clearRemapRow(e.RowIndex + 1);
                                }
                            }
                            break;
                        }
                    case DESCRIPTION_COLUMN:
                        {
                            // Untagged: any text becomes Custom. Custom: compared with the
                            // gateway's description, or, when the gateway has no row, kept while
                            // non-empty and dropped when empty. Factory: text that differs from
                            // the default for this ID and address turns Custom. Any other tag
                            // value is reset to null.
                            if (remaplist[e.ColumnIndex, e.RowIndex].Tag == null)
                            {
                                if (remaplist[e.ColumnIndex, e.RowIndex].Value != null && remaplist[e.ColumnIndex, e.RowIndex].Value.ToString().Length > 0)
                                {
                                    remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                                    remaplist[e.ColumnIndex, e.RowIndex].Tag = SettingType.Custom;
                                }
                                else
                                {
                                    remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                                    remaplist[e.ColumnIndex, e.RowIndex].Tag = null;
                                }
                            }
                            else if ((SettingType)remaplist[e.ColumnIndex, e.RowIndex].Tag == SettingType.Custom)
                            {
                                if (oldRow is ModbusRemap.Remap)
                                {
                                    if (row.Description != oldRow.Description)
                                    {
                                        remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                                    }
                                    else
                                    {
                                        remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(row.Description))
                                {
                                    remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                                }
                                else
                                {
                                    remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                                    remaplist[e.ColumnIndex, e.RowIndex].Tag = null;
                                }

                            }
                            else if ((SettingType)remaplist[e.ColumnIndex, e.RowIndex].Tag == SettingType.Factory)
                            {
                                // Example: the user edits factory text so it no longer matches
                                // GetDescriptionByModbusAddress; the cell becomes Custom and will
                                // be sent to the gateway.
                                if (row.Description != GetDescriptionByModbusAddress((byte)row.NodeRegister.ItemPath.SlaveID, (ushort)row.NodeRegister.ItemPath.BaseAddress) && !string.IsNullOrEmpty(row.Description))
                                {
                                    remaplist[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                                    remaplist[e.ColumnIndex, e.RowIndex].Tag = SettingType.Custom;
                                }
                                else
                                {
                                    remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                                }
                            }
                            else
                            {
                                remaplist[e.ColumnIndex, e.RowIndex].Style = null;
                                remaplist[e.ColumnIndex, e.RowIndex].Tag = null;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Replaces the grid's own data error handling with a message giving the column, row,
        /// exception and the cell's current value.
        /// </summary>
        private void remaplist_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            frmDialog popup = new frmDialog("An Error Occurred\n" +
                                            "Column " + e.ColumnIndex.ToString() + " Row " + e.RowIndex.ToString() + "\nReason: " +
                                            e.Exception.ToString() + "\nValue: " +
                                            remaplist[e.ColumnIndex, e.RowIndex].Value.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            popup.ShowDialog();
        }

        /// <summary>
        /// Leaving a Modbus ID or address cell applies the default description and types for the
        /// new pair and pushes the value down to a consumed partner.
        /// </summary>
        private void remaplist_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == MODBUS_COLUMN || e.ColumnIndex == ADDRESS_COLUMN)
            {
                ApplyDefaultRegisterMap(e.RowIndex);
                CopyDownIfConsumed(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Writes one address-picker entry into row. In standard mode, pairs touching the row are
        /// undone first: the row above is cleared when this row is consumed, and a consumed row
        /// below is cleared. The register type is written before the ID, address and data type; for
        /// a coil, its handler sets the data type to NULL and locks it.
        /// </summary>
        private void AddRowFromPicker(int row, byte modbus, ushort address, RegisterType regType, DataType dataType, string description)
        {
            if (!cbUseFloats.Checked)
            {
                if (row - 1 < remaplist.RowCount && RowIsConsumed(row))
                {
                    clearRemapRow(row - 1);
                }
                if (row + 1 < remaplist.RowCount && RowIsConsumed(row + 1))
                {
                    clearRemapRow(row + 1);
                }
            }

            clearRemapRow(row);

            // A NULL data type means a coil, whatever register type was picked; an unrecognised
            // register type becomes HOLDING.
            if (dataType == DataType.NULL || regType == RegisterType.COIL)
            {
                remaplist[REGTYPE_COLUMN, row].Value = RegisterType.COIL;
            }
            else if (regType == RegisterType.DISCRETE)
            {
                remaplist[REGTYPE_COLUMN, row].Value = RegisterType.DISCRETE;
            }
            else if (regType == RegisterType.HOLDING)
            {
                remaplist[REGTYPE_COLUMN, row].Value = RegisterType.HOLDING;
            }
            else if (regType == RegisterType.INPUT)
            {
                remaplist[REGTYPE_COLUMN, row].Value = RegisterType.INPUT;
            }
            else
            {
                remaplist[REGTYPE_COLUMN, row].Value = RegisterType.HOLDING;
            }

            remaplist[DESCRIPTION_COLUMN, row].Value = description;
            remaplist[MODBUS_COLUMN, row].Value = modbus.ToString();
            remaplist[ADDRESS_COLUMN, row].Value = address.ToString();

            // In standard mode a NULL data type is left to the coil handling above; in float mode
            // it is written as given.
            if (dataType != DataType.NULL || cbUseFloats.Checked)
            {
                remaplist[DATATYPE_COLUMN, row].Value = dataType;
            }

            ApplyDefaultRegisterMap(row);
        }

        /// <summary>
        /// Opens the picker in float or standard mode and, on OK, lays out the chosen entries
        /// starting at the picker's start register. Addresses form the outer loop and Modbus IDs
        /// the inner one, each pair taking one row, or two in float mode or for a 32-bit type.
        /// Example: start 5010, IDs 1 and 2, one UINT16 address then one 32-bit address, standard
        /// mode: rows 10 and 11, then rows 12 and 14, leaving 13 and 15 for the second halves.
        /// </summary>
        private void btnAddressPicker_Click(object sender, EventArgs e)
        {
            if (this.cbUseFloats.Checked)
            {
                this.AddressPicker = new frmPATRIoT_AddressDialog(this.parent.patriot, frmPATRIoT_AddressDialog.Mode.Remap_Float);
            }
            else
            {
                this.AddressPicker = new frmPATRIoT_AddressDialog(this.parent.patriot, frmPATRIoT_AddressDialog.Mode.Remap_Standard);
            }
            if (this.AddressPicker.ShowDialog() == DialogResult.OK)
            {
                frmPATRIoT_AddressDialog.AddressHelperData data = AddressPicker.ReturnData;
                int row = data.ModeData.RemapStart - 5000;
                foreach (frmPATRIoT_AddressDialog.AddressData addrData in data.AddressData)
                {
                    foreach (byte modbus in data.ModbusIDs)
                    {
                        AddRowFromPicker(row, modbus, addrData.Address, addrData.RegType, addrData.DataType, addrData.Description);
                        row++;
                        if (cbUseFloats.Checked || addrData.DataType.Is32Bits)
                        {
                            row++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies up to three saved settings from a settings tree, each only when present: float
        /// mode, fail mode and the remap table. The mode goes first because switching it clears the
        /// grid, which would erase a table filled before it.
        /// </summary>
        public void ApplyModbusRemapSettingsOffline(TreeNodeCollection nodes)
        {
            string floats, failmode;
            List<List<string>> list;

            if (parent.GetSelectedTreeNodeSetting(nodes, "AllRegistersFloat", out floats))
            {
                ModbusRemap.MODE mode = parent.patriot.ModbusRemap.ParseStringToMode(floats);
                this.fillModeOffline(mode);
            }

            if (parent.GetSelectedTreeNodeSetting(nodes, "FailMode", out failmode))
            {
                ModbusRemap.FAIL_MODE mode = parent.patriot.ModbusRemap.ParseStringToFailMode(failmode);
                this.fillFailModeOffline(mode);
            }

            if (parent.GetSelectedTreeNodeTable(nodes, "RemapTable", out list))
            {
                FillTableWithList(list);
            }
        }

        /// <summary>
        /// Adds a child node for each setting that has a value. Float mode is skipped when the box
        /// is indeterminate, fail mode when none is selected, and the table when no row is
        /// complete. Table rows are stored in XMLSettingsTree's RemapTable list. A node left empty
        /// is removed.
        /// </summary>
        public void saveModbusRemapSettingsOffline(TreeNode remapNode)
        {
            if (cbUseFloats.CheckState != CheckState.Indeterminate)
            {
                remapNode.Nodes.Add("AllRegistersFloat", XMLSettingsTree.ModbusRemap["AllRegistersFloat"].Text + (cbUseFloats.Checked ? "Enabled" : "Disabled")).Checked = true;
            }

            if (getFailMode() != ModbusRemap.FAIL_MODE.LAST)
            {
                remapNode.Nodes.Add("FailMode", XMLSettingsTree.ModbusRemap["FailMode"].Text + getFailMode().ToString()).Checked = true;

            }

            if (FillListWithRemap(XMLSettingsTree.ModbusRemap["RemapTable"].Table))
            {
                remapNode.Nodes.Add("RemapTable", XMLSettingsTree.ModbusRemap["RemapTable"].Text).Checked = true;
            }

            if (remapNode.Nodes.Count > 0)
            {
                remapNode.Expand();
            }
            else
            {
                remapNode.Remove();
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnWriteRemap;
        private System.Windows.Forms.Button btnReadRemap;
        private System.Windows.Forms.OpenFileDialog openMapFileDialog;
        private System.Windows.Forms.SaveFileDialog saveMapFileDialog;
        private System.Windows.Forms.Button btnClearMap;
        private System.Windows.Forms.CheckBox displayaddrhex;
        private System.Windows.Forms.CheckBox displayhex;
        private System.Windows.Forms.GroupBox failmodebox;
        private System.Windows.Forms.RadioButton failhigh;
        private System.Windows.Forms.RadioButton faillastorlow;
        private System.Windows.Forms.RadioButton faillastorhigh;
        private System.Windows.Forms.RadioButton faillow;
        private System.Windows.Forms.GroupBox displaybox;
        private System.Windows.Forms.Button btnExportMap;
        /// <summary>
        /// Declared protected internal, so derived forms and other classes in the assembly can
        /// reach the grid.
        /// </summary>
        protected internal System.Windows.Forms.DataGridView remaplist;
        private System.Windows.Forms.CheckBox cbUseFloats;
        private System.Windows.Forms.Button btnImportMap;
        private System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.OpenFileDialog openCsvTemplateDialog;
        private System.Windows.Forms.Button btnWriteFailMode;
        private System.Windows.Forms.Panel panelRemapBtns;
        private System.Windows.Forms.Button btnAddressPicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRemapAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModbus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRegisterAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColRegisterType;
        private System.Windows.Forms.DataGridViewComboBoxColumn CoLDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNodeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDescription;

        /// <summary>
        /// Disposes the designer-created components before the base Form disposes its controls.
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
        /// Designer layout: creates the controls, sets the column order that the *_COLUMN constants
        /// depend on, and wires every event handler this class uses. The grid forbids adding and
        /// deleting rows so the 2000 rows stay fixed, starts editing on a keystroke, and copies
        /// without header text so copied text matches what the paste handler parses. The float
        /// check box is wired to Click only, so code that sets Checked never raises the erase
        /// prompt.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPATRIoT_remap));
            this.btnWriteRemap = new System.Windows.Forms.Button();
            this.btnReadRemap = new System.Windows.Forms.Button();
            this.openMapFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveMapFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnClearMap = new System.Windows.Forms.Button();
            this.displayaddrhex = new System.Windows.Forms.CheckBox();
            this.displayhex = new System.Windows.Forms.CheckBox();
            this.failmodebox = new System.Windows.Forms.GroupBox();
            this.btnWriteFailMode = new System.Windows.Forms.Button();
            this.faillastorlow = new System.Windows.Forms.RadioButton();
            this.faillastorhigh = new System.Windows.Forms.RadioButton();
            this.faillow = new System.Windows.Forms.RadioButton();
            this.failhigh = new System.Windows.Forms.RadioButton();
            this.displaybox = new System.Windows.Forms.GroupBox();
            this.btnExportMap = new System.Windows.Forms.Button();
            this.remaplist = new System.Windows.Forms.DataGridView();
            this.ColRemapAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModbus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRegisterAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRegisterType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CoLDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColNodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbUseFloats = new System.Windows.Forms.CheckBox();
            this.btnImportMap = new System.Windows.Forms.Button();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.openCsvTemplateDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelRemapBtns = new System.Windows.Forms.Panel();
            this.btnAddressPicker = new System.Windows.Forms.Button();
            this.failmodebox.SuspendLayout();
            this.displaybox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.remaplist)).BeginInit();
            this.panelRemapBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWriteRemap
            // 
            this.btnWriteRemap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnWriteRemap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteRemap.Location = new System.Drawing.Point(110, 68);
            this.btnWriteRemap.Name = "btnWriteRemap";
            this.btnWriteRemap.Size = new System.Drawing.Size(99, 30);
            this.btnWriteRemap.TabIndex = 2;
            this.btnWriteRemap.Text = "Write to GW";
            this.btnWriteRemap.UseVisualStyleBackColor = true;
            this.btnWriteRemap.Click += new System.EventHandler(this.btnWriteRemap_Click);
            // 
            // btnReadRemap
            // 
            this.btnReadRemap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReadRemap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadRemap.Location = new System.Drawing.Point(4, 68);
            this.btnReadRemap.Name = "btnReadRemap";
            this.btnReadRemap.Size = new System.Drawing.Size(99, 30);
            this.btnReadRemap.TabIndex = 2;
            this.btnReadRemap.Text = "Read From GW";
            this.btnReadRemap.UseVisualStyleBackColor = true;
            this.btnReadRemap.Click += new System.EventHandler(this.btnReadRemap_Click);
            // 
            // btnClearMap
            // 
            this.btnClearMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearMap.Location = new System.Drawing.Point(216, 68);
            this.btnClearMap.Name = "btnClearMap";
            this.btnClearMap.Size = new System.Drawing.Size(99, 30);
            this.btnClearMap.TabIndex = 3;
            this.btnClearMap.Text = "Clear Table";
            this.btnClearMap.UseVisualStyleBackColor = true;
            this.btnClearMap.Click += new System.EventHandler(this.btnClearMap_Click);
            // 
            // displayaddrhex
            // 
            this.displayaddrhex.AutoSize = true;
            this.displayaddrhex.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayaddrhex.Location = new System.Drawing.Point(8, 16);
            this.displayaddrhex.Name = "displayaddrhex";
            this.displayaddrhex.Size = new System.Drawing.Size(194, 19);
            this.displayaddrhex.TabIndex = 0;
            this.displayaddrhex.Text = "Show Register Addresses in HEX";
            this.displayaddrhex.UseVisualStyleBackColor = true;
            this.displayaddrhex.CheckedChanged += new System.EventHandler(this.displayaddrhex_CheckedChanged);
            // 
            // displayhex
            // 
            this.displayhex.AutoSize = true;
            this.displayhex.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayhex.Location = new System.Drawing.Point(8, 37);
            this.displayhex.Name = "displayhex";
            this.displayhex.Size = new System.Drawing.Size(174, 19);
            this.displayhex.TabIndex = 1;
            this.displayhex.Text = "Show Register Values in HEX";
            this.displayhex.UseVisualStyleBackColor = true;
            this.displayhex.CheckedChanged += new System.EventHandler(this.displayhex_CheckedChanged);
            // 
            // failmodebox
            // 
            this.failmodebox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.failmodebox.Controls.Add(this.btnWriteFailMode);
            this.failmodebox.Controls.Add(this.faillastorlow);
            this.failmodebox.Controls.Add(this.faillastorhigh);
            this.failmodebox.Controls.Add(this.faillow);
            this.failmodebox.Controls.Add(this.failhigh);
            this.failmodebox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.failmodebox.Location = new System.Drawing.Point(548, 376);
            this.failmodebox.Name = "failmodebox";
            this.failmodebox.Size = new System.Drawing.Size(192, 140);
            this.failmodebox.TabIndex = 8;
            this.failmodebox.TabStop = false;
            this.failmodebox.Text = "Fail Mode";
            // 
            // btnWriteFailMode
            // 
            this.btnWriteFailMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnWriteFailMode.Enabled = false;
            this.btnWriteFailMode.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteFailMode.Location = new System.Drawing.Point(6, 110);
            this.btnWriteFailMode.Name = "btnWriteFailMode";
            this.btnWriteFailMode.Size = new System.Drawing.Size(180, 24);
            this.btnWriteFailMode.TabIndex = 5;
            this.btnWriteFailMode.Text = "Set Fail Mode";
            this.btnWriteFailMode.UseVisualStyleBackColor = true;
            this.btnWriteFailMode.Click += new System.EventHandler(this.btnWriteFailMode_Click);
            // 
            // faillastorlow
            // 
            this.faillastorlow.AutoSize = true;
            this.faillastorlow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faillastorlow.Location = new System.Drawing.Point(6, 88);
            this.faillastorlow.Name = "faillastorlow";
            this.faillastorlow.Size = new System.Drawing.Size(180, 19);
            this.faillastorlow.TabIndex = 4;
            this.faillastorlow.TabStop = true;
            this.faillastorlow.Text = "Fail with Last Value (else Low)";
            this.faillastorlow.UseVisualStyleBackColor = true;
            this.faillastorlow.CheckedChanged += new System.EventHandler(this.faillastorlow_CheckedChanged);
            // 
            // faillastorhigh
            // 
            this.faillastorhigh.AutoSize = true;
            this.faillastorhigh.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faillastorhigh.Location = new System.Drawing.Point(6, 65);
            this.faillastorhigh.Name = "faillastorhigh";
            this.faillastorhigh.Size = new System.Drawing.Size(184, 19);
            this.faillastorhigh.TabIndex = 3;
            this.faillastorhigh.TabStop = true;
            this.faillastorhigh.Text = "Fail with Last Value (else High)";
            this.faillastorhigh.UseVisualStyleBackColor = true;
            this.faillastorhigh.CheckedChanged += new System.EventHandler(this.faillastorhigh_CheckedChanged);
            // 
            // faillow
            // 
            this.faillow.AutoSize = true;
            this.faillow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faillow.Location = new System.Drawing.Point(6, 42);
            this.faillow.Name = "faillow";
            this.faillow.Size = new System.Drawing.Size(125, 19);
            this.faillow.TabIndex = 2;
            this.faillow.TabStop = true;
            this.faillow.Text = "Fail with Low Value";
            this.faillow.UseVisualStyleBackColor = true;
            this.faillow.CheckedChanged += new System.EventHandler(this.faillow_CheckedChanged);
            // 
            // failhigh
            // 
            this.failhigh.AutoSize = true;
            this.failhigh.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.failhigh.Location = new System.Drawing.Point(6, 19);
            this.failhigh.Name = "failhigh";
            this.failhigh.Size = new System.Drawing.Size(129, 19);
            this.failhigh.TabIndex = 1;
            this.failhigh.TabStop = true;
            this.failhigh.Tag = "";
            this.failhigh.Text = "Fail with High Value";
            this.failhigh.UseVisualStyleBackColor = true;
            this.failhigh.CheckedChanged += new System.EventHandler(this.failhigh_CheckedChanged);
            // 
            // displaybox
            // 
            this.displaybox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.displaybox.Controls.Add(this.displayaddrhex);
            this.displaybox.Controls.Add(this.displayhex);
            this.displaybox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displaybox.Location = new System.Drawing.Point(337, 376);
            this.displaybox.Name = "displaybox";
            this.displaybox.Size = new System.Drawing.Size(205, 62);
            this.displaybox.TabIndex = 7;
            this.displaybox.TabStop = false;
            this.displaybox.Text = "Display";
            // 
            // btnExportMap
            // 
            this.btnExportMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportMap.Location = new System.Drawing.Point(110, 104);
            this.btnExportMap.Name = "btnExportMap";
            this.btnExportMap.Size = new System.Drawing.Size(99, 30);
            this.btnExportMap.TabIndex = 5;
            this.btnExportMap.Text = "Export File";
            this.btnExportMap.UseVisualStyleBackColor = true;
            this.btnExportMap.Click += new System.EventHandler(this.exportMap_Click);
            // 
            // remaplist
            // 
            this.remaplist.AllowUserToAddRows = false;
            this.remaplist.AllowUserToDeleteRows = false;
            this.remaplist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.remaplist.BackgroundColor = System.Drawing.SystemColors.Control;
            this.remaplist.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.remaplist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.remaplist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.remaplist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColRemapAddress,
            this.ColModbus,
            this.ColRegisterAddress,
            this.ColRegisterType,
            this.CoLDataType,
            this.ColNodeName,
            this.ColValue,
            this.ColDescription});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.remaplist.DefaultCellStyle = dataGridViewCellStyle2;
            this.remaplist.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.remaplist.Location = new System.Drawing.Point(10, 0);
            this.remaplist.Name = "remaplist";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.remaplist.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.remaplist.RowHeadersWidth = 54;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.remaplist.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.remaplist.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.remaplist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.remaplist.Size = new System.Drawing.Size(962, 371);
            this.remaplist.TabIndex = 9;
            this.remaplist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.remaplist_CellClick);
            this.remaplist.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.remaplist_CellLeave);
            this.remaplist.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.remaplist_CellValueChanged);
            this.remaplist.CurrentCellDirtyStateChanged += new System.EventHandler(this.remaplist_CurrentCellDirtyStateChanged);
            this.remaplist.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.remaplist_DataError);
            this.remaplist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.remaplist_KeyDown);
            // 
            // ColRemapAddress
            // 
            this.ColRemapAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRemapAddress.DataPropertyName = "RemapAddress";
            this.ColRemapAddress.FillWeight = 80F;
            this.ColRemapAddress.HeaderText = "Remapped Address";
            this.ColRemapAddress.Name = "ColRemapAddress";
            this.ColRemapAddress.ReadOnly = true;
            this.ColRemapAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColModbus
            // 
            this.ColModbus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColModbus.DataPropertyName = "ModbusID";
            this.ColModbus.FillWeight = 80F;
            this.ColModbus.HeaderText = "Modbus ID";
            this.ColModbus.Name = "ColModbus";
            this.ColModbus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRegisterAddress
            // 
            this.ColRegisterAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRegisterAddress.DataPropertyName = "Address";
            this.ColRegisterAddress.FillWeight = 70F;
            this.ColRegisterAddress.HeaderText = "Address";
            this.ColRegisterAddress.Name = "ColRegisterAddress";
            this.ColRegisterAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRegisterType
            // 
            this.ColRegisterType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRegisterType.DataPropertyName = "RegisterType";
            this.ColRegisterType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColRegisterType.HeaderText = "Register Type";
            this.ColRegisterType.Name = "ColRegisterType";
            this.ColRegisterType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CoLDataType
            // 
            this.CoLDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CoLDataType.DataPropertyName = "DataType";
            this.CoLDataType.FillWeight = 80F;
            this.CoLDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CoLDataType.HeaderText = "Data Type";
            this.CoLDataType.Name = "CoLDataType";
            this.CoLDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColNodeName
            // 
            this.ColNodeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColNodeName.DataPropertyName = "Name";
            this.ColNodeName.HeaderText = "Node Name";
            this.ColNodeName.Name = "ColNodeName";
            this.ColNodeName.ReadOnly = true;
            this.ColNodeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue.DataPropertyName = "Value";
            this.ColValue.HeaderText = "Register Value";
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColDescription
            // 
            this.ColDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColDescription.DataPropertyName = "Description";
            this.ColDescription.HeaderText = "Description";
            this.ColDescription.Name = "ColDescription";
            this.ColDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cbUseFloats
            // 
            this.cbUseFloats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbUseFloats.AutoSize = true;
            this.cbUseFloats.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUseFloats.Location = new System.Drawing.Point(4, 7);
            this.cbUseFloats.Name = "cbUseFloats";
            this.cbUseFloats.Size = new System.Drawing.Size(228, 19);
            this.cbUseFloats.TabIndex = 1;
            this.cbUseFloats.Text = "Remap All Registers to Data Type Float";
            this.cbUseFloats.UseVisualStyleBackColor = true;
            this.cbUseFloats.Click += new System.EventHandler(this.cbUseFloats_Click);
            // 
            // btnImportMap
            // 
            this.btnImportMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportMap.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportMap.Location = new System.Drawing.Point(4, 104);
            this.btnImportMap.Name = "btnImportMap";
            this.btnImportMap.Size = new System.Drawing.Size(99, 30);
            this.btnImportMap.TabIndex = 4;
            this.btnImportMap.Text = "Import File";
            this.btnImportMap.UseVisualStyleBackColor = true;
            this.btnImportMap.Click += new System.EventHandler(this.importMap_Click);
            // 
            // btnTemplate
            // 
            this.btnTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTemplate.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplate.Location = new System.Drawing.Point(216, 104);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(99, 30);
            this.btnTemplate.TabIndex = 6;
            this.btnTemplate.Text = "File Template";
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // panelRemapBtns
            // 
            this.panelRemapBtns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelRemapBtns.Controls.Add(this.btnAddressPicker);
            this.panelRemapBtns.Controls.Add(this.cbUseFloats);
            this.panelRemapBtns.Controls.Add(this.btnTemplate);
            this.panelRemapBtns.Controls.Add(this.btnReadRemap);
            this.panelRemapBtns.Controls.Add(this.btnImportMap);
            this.panelRemapBtns.Controls.Add(this.btnWriteRemap);
            this.panelRemapBtns.Controls.Add(this.btnClearMap);
            this.panelRemapBtns.Controls.Add(this.btnExportMap);
            this.panelRemapBtns.Location = new System.Drawing.Point(10, 377);
            this.panelRemapBtns.Name = "panelRemapBtns";
            this.panelRemapBtns.Size = new System.Drawing.Size(321, 140);
            this.panelRemapBtns.TabIndex = 10;
            // 
            // btnAddressPicker
            // 
            this.btnAddressPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressPicker.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddressPicker.Location = new System.Drawing.Point(4, 32);
            this.btnAddressPicker.Name = "btnAddressPicker";
            this.btnAddressPicker.Size = new System.Drawing.Size(311, 30);
            this.btnAddressPicker.TabIndex = 7;
            this.btnAddressPicker.Text = "Address Picker";
            this.btnAddressPicker.UseVisualStyleBackColor = true;
            this.btnAddressPicker.Click += new System.EventHandler(this.btnAddressPicker_Click);
            // 
            // frmPATRIoT_remap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(984, 529);
            this.Controls.Add(this.panelRemapBtns);
            this.Controls.Add(this.remaplist);
            this.Controls.Add(this.displaybox);
            this.Controls.Add(this.failmodebox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPATRIoT_remap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Modbus Register Remapping";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPATRIoT_remap_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPATRIoT_remap_KeyDown);
            this.failmodebox.ResumeLayout(false);
            this.failmodebox.PerformLayout();
            this.displaybox.ResumeLayout(false);
            this.displaybox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.remaplist)).EndInit();
            this.panelRemapBtns.ResumeLayout(false);
            this.panelRemapBtns.PerformLayout();
            this.ResumeLayout(false);

        }
    }

}
