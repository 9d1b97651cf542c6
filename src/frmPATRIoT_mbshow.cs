using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    /// <summary>
    /// Register view of one Modbus device (the gateway or a radio node). The parent fills the
    /// header fields and adds the registers it read; each row shows the register's address,
    /// description, how its value is decoded (type and format) and the decoded value. Rows are
    /// kept in the textual order of their addresses, the order the parent merges refreshes in.
    /// </summary>
    public partial class frmPATRIoT_mbshow : Form
    {
        private IConfigParent parent;
        private RegisterList registers = new RegisterList();

        /// <summary>
        /// Modbus ID of the device shown.
        /// </summary>
        public int ModbusID { get; set; }
        /// <summary>
        /// Device type of the device shown; 0xFF while unknown.
        /// </summary>
        public int deviceType = 0xFF;
        /// <summary>
        /// Radio node address of the device shown, to find its route.
        /// </summary>
        public int RadioAddress;

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="parent">Owning device form; refreshes registers and runs the auto refresh.</param>
        /// <param name="modbusID">Modbus ID of the device shown.</param>
        public frmPATRIoT_mbshow(IConfigParent parent, byte modbusID)
        {
            InitializeComponent();
            this.parent = parent;
            this.ModbusID = modbusID;
            TypeCol.Items.AddRange(Enum.GetNames(typeof(Legacy_mbtype.TYPE_CODE)));
            FormatCol.Items.AddRange(Enum.GetNames(typeof(DISPLAY_FORMAT)));
            registerTable.AutoGenerateColumns = false;
            registerTable.DataSource = registers;
        }

        #region Rows

        /// <summary>
        /// Adds a register from its address and value texts, at its place in the address order.
        /// A register already shown takes the new value instead.
        /// </summary>
        /// <param name="register">Address and value.</param>
        /// <returns>True when a row was added.</returns>
        public bool addRegister(string[] register)
        {
            ushort address;
            if (register == null || register.Length < 2 || !ushort.TryParse(register[0], out address))
                return false;

            for (int i = 0; i < registers.Count; i++)
            {
                if (registers[i].AddressValue == address)
                {
                    registers[i].RawValue = register[1];
                    DecodeRow(i);
                    return false;
                }
            }

            mbreg row = new mbreg(address, register[1]);
            row.RegValueType = GuessType(register[1]);
            int index = 0;
            while (index < registers.Count && String.Compare(registers[index].AddressValue.ToString(), address.ToString()) < 0)
                index++;
            registers.Insert(index, row);
            DecodeRow(index);
            return true;
        }

        public void removeRegister(mbreg register)
        {
            registers.Remove(register);
        }

        /// <summary>
        /// Orders the rows by the text of their addresses, e.g. "100" before "20", the order the
        /// parent's refresh merge compares them in.
        /// </summary>
        public void sortRegisters()
        {
            List<mbreg> sorted = registers.OrderBy(r => r.AddressValue.ToString(), StringComparer.CurrentCulture).ToList();
            registers.RaiseListChangedEvents = false;
            registers.Clear();
            foreach (mbreg r in sorted)
                registers.Add(r);
            registers.RaiseListChangedEvents = true;
            registers.ResetBindings();
        }

        /// <summary>
        /// Gives rows the description and type of the device type's default register map; the
        /// parent's RSSI, battery and device type pseudo-registers get their own descriptions.
        /// </summary>
        /// <param name="newRowsOnly">True leaves rows done before alone, so a type or format the
        /// user chose and a value the parent showed in them are kept.</param>
        public void applyDefaultRegisterMap(bool newRowsOnly)
        {
            Legacy_Reg_Description[] map = (deviceType != 0xFF) ? Legacy_Reg_Description.getDefaultMap(deviceType) : new Legacy_Reg_Description[0];
            bool[] applied = new bool[registers.Count];
            for (int i = 0; i < registers.Count; i++)
            {
                mbreg row = registers[i];
                if (newRowsOnly && row.DefaultApplied)
                    continue;
                row.DefaultApplied = true;
                applied[i] = true;

                bool found = false;
                foreach (Legacy_Reg_Description description in map)
                {
                    if ((ushort)description.Address == row.AddressValue)
                    {
                        row.Description = description.Description;
                        if (description.Type != Legacy_mbtype.mbtype_none)
                            row.RegValueType = description.Type;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    if (row.AddressValue == 65531)
                        row.Description = "RSSI (dBm)";
                    else if (row.AddressValue == 65532)
                        row.Description = "Battery (mV)";
                    else if (row.AddressValue == 65535)
                        row.Description = "Device Type";
                }
            }
            for (int i = 0; i < registers.Count; i++)
                if (applied[i])
                    DecodeRow(i);
        }

        /// <summary>
        /// The plainest type that holds the value text.
        /// </summary>
        private static Legacy_mbtype.TYPE_CODE GuessType(string value)
        {
            ushort u16;
            short s16;
            uint u32;
            int s32;
            float f;
            if (ushort.TryParse(value, out u16))
                return Legacy_mbtype.TYPE_CODE.TYPE_UINT16;
            if (short.TryParse(value, out s16))
                return Legacy_mbtype.TYPE_CODE.TYPE_INT16;
            if (uint.TryParse(value, out u32))
                return Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE;
            if (int.TryParse(value, out s32))
                return Legacy_mbtype.TYPE_CODE.TYPE_INT32_BE;
            if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                return Legacy_mbtype.TYPE_CODE.TYPE_FLOAT32_BE;
            return Legacy_mbtype.TYPE_CODE.TYPE_NONE;
        }

        private static bool IsRegisterPair(Legacy_mbtype.TYPE_CODE type)
        {
            return type == Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE_A || type == Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE_D ||
                   type == Legacy_mbtype.TYPE_CODE.TYPE_UINT32_LE_D;
        }

        /// <summary>
        /// Shows the row's value as its type and format give it. The two-register types take the
        /// row as the high word and the row of the next address as the low word, which is then
        /// left untyped.
        /// A value that does not parse for the type is shown as read.
        /// </summary>
        private void DecodeRow(int i)
        {
            mbreg row = registers[i];
            mbreg_struct rs = new mbreg_struct();
            rs.DISPLAY_FORMAT = row.RegValueFormat;
            rs.TYPE_CODE = row.RegValueType;
            string raw = row.RawValue;
            bool decoded = false;
            ushort u16;
            short s16;
            switch (row.RegValueType)
            {
                case Legacy_mbtype.TYPE_CODE.TYPE_UINT16:
                    decoded = ushort.TryParse(raw, out rs.UINT16_0);
                    break;
                case Legacy_mbtype.TYPE_CODE.TYPE_INT16:
                    if (ushort.TryParse(raw, out u16))
                    {
                        rs.INT16_0 = unchecked((short)u16);
                        decoded = true;
                    }
                    else if (short.TryParse(raw, out s16))
                    {
                        rs.INT16_0 = s16;
                        decoded = true;
                    }
                    break;
                case Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE:
                    decoded = uint.TryParse(raw, out rs.ULONG32_0);
                    break;
                case Legacy_mbtype.TYPE_CODE.TYPE_INT32_BE:
                    decoded = int.TryParse(raw, out rs.LONG32_0);
                    break;
                case Legacy_mbtype.TYPE_CODE.TYPE_FLOAT32_BE:
                    decoded = float.TryParse(raw, NumberStyles.Float, CultureInfo.InvariantCulture, out rs.FLOAT32_0);
                    break;
                default:
                    mbreg low = RowAt(row.AddressValue + 1);
                    if (IsRegisterPair(row.RegValueType) && low != null)
                    {
                        low.RegValueType = Legacy_mbtype.TYPE_CODE.TYPE_NONE;
                        low.ShowText("");
                        decoded = ushort.TryParse(raw, out rs.UINT16_1) && ushort.TryParse(low.RawValue, out rs.UINT16_0);
                    }
                    break;
            }
            if (decoded)
            {
                row.RegValue = rs;
            }
            else
            {
                // The low word of a pair shows nothing of its own.
                mbreg high = RowAt(row.AddressValue - 1);
                row.ShowText(row.RegValueType == Legacy_mbtype.TYPE_CODE.TYPE_NONE && high != null && IsRegisterPair(high.RegValueType) ? "" : raw);
            }
        }

        private mbreg RowAt(int address)
        {
            return registers.FirstOrDefault(r => r.AddressValue == address);
        }

        /// <summary>
        /// A type or format chosen in the table decodes the row again.
        /// </summary>
        private void registerTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < registers.Count &&
                (e.ColumnIndex == TypeCol.Index || e.ColumnIndex == FormatCol.Index))
            {
                DecodeRow(e.RowIndex);
                if (e.RowIndex + 1 < registers.Count)
                    DecodeRow(e.RowIndex + 1);
            }
        }

        private void registerTable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (registerTable.IsCurrentCellDirty && registerTable.CurrentCell is DataGridViewComboBoxCell)
                registerTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void registerTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            parent.refreshRegisters(ModbusID);
        }

        /// <summary>
        /// Checking makes this view the one the parent's timer refreshes every 5 s; unchecking
        /// stops it when this view was the one followed.
        /// </summary>
        private void chkbxAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxAutoRefresh.Checked)
            {
                parent.AutoRefreshModbusId = ModbusID;
                parent.MBShowAutoRefreshTimer.Stop();
                parent.MBShowAutoRefreshTimer.Interval = 5000;
                parent.MBShowAutoRefreshTimer.Start();
            }
            else if (parent.AutoRefreshModbusId == ModbusID)
            {
                parent.AutoRefreshModbusId = 0;
                parent.MBShowAutoRefreshTimer.Stop();
            }
        }

        /// <summary>
        /// Closing only hides the view, which the parent keeps for the device; a hidden view is
        /// not refreshed automatically.
        /// </summary>
        private void frmPATRIoT_mbshow_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            chkbxAutoRefresh.Checked = false;
            this.Hide();
        }

        /// <summary>
        /// One row of the table.
        /// </summary>
        public class mbreg : INotifyPropertyChanged
        {
            private string description = "";
            private string value = "";
            private Legacy_mbtype.TYPE_CODE regValueType = Legacy_mbtype.TYPE_CODE.TYPE_NONE;
            private DISPLAY_FORMAT regValueFormat = DISPLAY_FORMAT.INT;

            public event PropertyChangedEventHandler PropertyChanged;

            public mbreg(ushort address, string rawValue)
            {
                AddressValue = address;
                RawValue = rawValue;
            }

            public ushort AddressValue { get; private set; }
            /// <summary>
            /// The value text as read from the gateway.
            /// </summary>
            public string RawValue { get; set; }
            /// <summary>
            /// Set once the default register map was applied to the row.
            /// </summary>
            public bool DefaultApplied { get; set; }

            public string Description
            {
                get { return description; }
                set { description = value; Notify("Description"); }
            }

            public Legacy_mbtype.TYPE_CODE RegValueType
            {
                get { return regValueType; }
                set { regValueType = value; Notify("TypeName"); }
            }

            public DISPLAY_FORMAT RegValueFormat
            {
                get { return regValueFormat; }
                set { regValueFormat = value; Notify("FormatName"); }
            }

            /// <summary>
            /// RegValueType as text, for the table's type column.
            /// </summary>
            public string TypeName
            {
                get { return regValueType.ToString(); }
                set { RegValueType = (Legacy_mbtype.TYPE_CODE)Enum.Parse(typeof(Legacy_mbtype.TYPE_CODE), value); }
            }

            /// <summary>
            /// RegValueFormat as text, for the table's format column.
            /// </summary>
            public string FormatName
            {
                get { return regValueFormat.ToString(); }
                set { RegValueFormat = (DISPLAY_FORMAT)Enum.Parse(typeof(DISPLAY_FORMAT), value); }
            }

            /// <summary>
            /// The decoded value as shown.
            /// </summary>
            public string Value
            {
                get { return value; }
            }

            public mbreg_struct RegValue
            {
                set { ShowText(value.ToString()); }
            }

            internal void ShowText(string text)
            {
                value = text;
                Notify("Value");
            }

            private void Notify(string property)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// A register value decoded as TYPE_CODE says, shown as DISPLAY_FORMAT says. The
        /// two-register types hold the high word in UINT16_1 and the low word in UINT16_0.
        /// </summary>
        public struct mbreg_struct
        {
            public DISPLAY_FORMAT DISPLAY_FORMAT;
            public Legacy_mbtype.TYPE_CODE TYPE_CODE;
            public ushort UINT16_0;
            public ushort UINT16_1;
            public short INT16_0;
            public uint ULONG32_0;
            public int LONG32_0;
            public float FLOAT32_0;

            public override string ToString()
            {
                bool hex = DISPLAY_FORMAT == DISPLAY_FORMAT.HEX;
                switch (TYPE_CODE)
                {
                    case Legacy_mbtype.TYPE_CODE.TYPE_UINT16:
                        return hex ? "0x" + UINT16_0.ToString("X4") : UINT16_0.ToString();
                    case Legacy_mbtype.TYPE_CODE.TYPE_INT16:
                        return hex ? "0x" + unchecked((ushort)INT16_0).ToString("X4") : INT16_0.ToString();
                    case Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE:
                        return hex ? "0x" + ULONG32_0.ToString("X8") : ULONG32_0.ToString();
                    case Legacy_mbtype.TYPE_CODE.TYPE_INT32_BE:
                        return hex ? "0x" + unchecked((uint)LONG32_0).ToString("X8") : LONG32_0.ToString();
                    case Legacy_mbtype.TYPE_CODE.TYPE_FLOAT32_BE:
                        return hex ? "0x" + BitConverter.ToUInt32(BitConverter.GetBytes(FLOAT32_0), 0).ToString("X8") : FLOAT32_0.ToString();
                    case Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE_A:
                    case Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE_D:
                    case Legacy_mbtype.TYPE_CODE.TYPE_UINT32_LE_D:
                        uint words = (TYPE_CODE == Legacy_mbtype.TYPE_CODE.TYPE_UINT32_LE_D) ? ((uint)UINT16_0 << 16) | UINT16_1 : ((uint)UINT16_1 << 16) | UINT16_0;
                        return hex ? "0x" + words.ToString("X8") : words.ToString();
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// The rows of the table. Notifying is set while the table is told of a change.
        /// </summary>
        public class RegisterList : BindingList<mbreg>
        {
            public bool Notifying { get; private set; }

            protected override void OnListChanged(ListChangedEventArgs e)
            {
                Notifying = true;
                try
                {
                    base.OnListChanged(e);
                }
                finally
                {
                    Notifying = false;
                }
            }
        }

        /// <summary>
        /// The parent empties the view with registerTable.Rows.Clear(), which a grid bound to a
        /// list refuses; this grid empties the bound list instead. A Clear the grid itself makes
        /// while it follows a change of the list is left to the grid.
        /// </summary>
        public class RegisterGridView : DataGridView
        {
            protected override DataGridViewRowCollection CreateRowsInstance()
            {
                return new RegisterRows(this);
            }

            private class RegisterRows : DataGridViewRowCollection
            {
                public RegisterRows(DataGridView owner) : base(owner)
                {
                }

                public override void Clear()
                {
                    RegisterList list = DataGridView.DataSource as RegisterList;
                    if (list != null && !list.Notifying)
                        list.Clear();
                    else
                        base.Clear();
                }
            }
        }
    }
}
