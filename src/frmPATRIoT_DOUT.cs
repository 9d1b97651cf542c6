using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    /// <summary>
    /// Digital output (DOUT) module rules. Each line closes its output while the condition on its
    /// source register holds, and puts the output in the fail state when the source cannot be
    /// read. The enable flag is a command; the table is uploaded as a rule file over SMP (line N
    /// of the file is rule N) and then loaded by the gateway, like the AOUT rules.
    /// Yellow marks a value that differs from the gateway, red one that does not parse.
    /// </summary>
    public partial class frmPATRIoT_DOUT : Form
    {
        public const string PATRIOT_FILE_PATH = "/lfs/config/DOUTRules.csv";
        public const int NUM_DOUT_ROWS = 16;

        private frmPATRIoT parent;
        private frmNewBusyWait NewBusyWait;

        private static readonly List<string> Selectable_DataTypes = new List<string>() {
            DataType.UINT16.ToString(), DataType.UINT32.ToString(), DataType.UINT32_ENRON.ToString(),
            DataType.SINT16.ToString(), DataType.SINT32.ToString(), DataType.SINT32_ENRON.ToString(),
            DataType.FLOAT.ToString(), DataType.FLOAT_ENRON.ToString(), DataType.BITPOS0.ToString(),
            sfRSD.typeBOOLEAN[0]
        };
        private static readonly string[] Conditions = new string[] { ">", ">=", "<", "<=", "==", "!=" };
        private static readonly string[] FailStates = new string[] { "Open", "Closed" };

        private enum COL
        {
            SRC_MODBUS_ID = 0,
            SRC_REG_ADDR = 1,
            SRC_REG_TYPE = 2,
            SRC_DATATYPE = 3,
            SRC_REG_VALUE = 4,
            CONDITION = 5,
            THRESHOLD = 6,
            FAIL_STATE = 7
        }

        #region Delegates
        private delegate void ClearRowDelegate(bool clear_style);
        private delegate void StringDelegate(string s);
        private delegate void VoidDelegate();
        private delegate bool TaskDoneDelegate(CommandStatus status);
        #endregion

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="parent">Owning device form.</param>
        public frmPATRIoT_DOUT(frmPATRIoT parent)
        {
            InitializeComponent();
            this.parent = parent;

            foreach (RegisterType reg in RegisterType.REGISTER_TYPES)
            {
                RegTypeCol.Items.Add(reg.ToString());
            }
            DataTypeCol.Items.AddRange(Selectable_DataTypes.ToArray());
            ConditionCol.Items.AddRange(Conditions);
            FailStateCol.Items.AddRange(FailStates);
            for (int i = 0; i < NUM_DOUT_ROWS; i++)
            {
                doutbox.Rows.Add();
                doutbox.Rows[i].HeaderCell.Value = "D" + (i + 1).ToString();
            }
            ClearDOUTTable(true);
            ClearDOUT();
        }

        private void frmPATRIoT_DOUT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form, so its table stays for the next time it is shown.
            e.Cancel = true;
            this.Hide();
        }

        #region Read/Write

        private void btnReadOutputs_Click(object sender, EventArgs e)
        {
            ReadDOUTSettings_BusyWait();
        }

        /// <summary>
        /// Reads the enable flag and the rules from the gateway behind the busy dialog. Offline
        /// there is nothing to read.
        /// </summary>
        public void ReadDOUTSettings_BusyWait()
        {
            if (parent.offlineMode)
                return;
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshDOUT(false);
            NewBusyWait.ShowDialog(this);
        }

        private void btnWriteOutputs_Click(object sender, EventArgs e)
        {
            if (RowsAreFilledProperly())
            {
                frmDialog overwriteConfirmation = new frmDialog("Writing new DOUT settings will overwrite all current DOUT settings.\nAre you sure you want to overwrite all DOUT settings?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (overwriteConfirmation.ShowDialog(this) == DialogResult.Yes)
                {
                    parent.reconnectTcpOnPause();
                    NewBusyWait = new frmNewBusyWait(parent.patriot);
                    ApplyRefreshDOUT(true);
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        private void btnClearTable_Click(object sender, EventArgs e)
        {
            ClearDOUTTable(false);
        }

        /// <summary>
        /// Runs on a worker thread, so the busy dialog and the table are reached through Invoke.
        /// With apply, the enable flag (when changed) and the whole table are written first. Each
        /// "continue" goes to the Done check, which decides whether the sequence runs again.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshDOUT(bool apply)
        {
            bool setEnable = cbEnableDOUT.BackColor == Color.Yellow, enable = cbEnableDOUT.Checked;
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.OK;
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = parent.patriot.GetConsolePrompt();
                    if (status != CommandStatus.OK)
                        continue;

                    if (apply)
                    {
                        if (setEnable)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting DOUT Enable");
                            status = parent.patriot.DOUT.SetEnable(enable);
                            if (status != CommandStatus.OK) continue;
                        }
                        string rules = BuildRuleFile();
                        if (!string.IsNullOrEmpty(rules))
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Writing Digital Output Settings");
                            parent.patriot.ConsoleSMP.Open();
                            if (!parent.patriot.ConsoleSMP.IsOpen)
                            {
                                status = CommandStatus.Error;
                                continue;
                            }
                            parent.patriot.SMPServer.Clear_Command();
                            status = parent.patriot.SMPServer.Echo(); if (status != CommandStatus.OK) continue;
                            status = parent.patriot.SMPServer.FileUpload(System.Text.Encoding.UTF8.GetBytes(rules), PATRIOT_FILE_PATH);
                            if (status != CommandStatus.OK) continue;
                            parent.patriot.ConsoleSMP.Close();
                            status = parent.patriot.DOUT.Load(); if (status != CommandStatus.OK) continue;
                        }
                        else
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Digital Output Settings");
                            status = parent.patriot.DOUT.Erase(); if (status != CommandStatus.OK) continue;
                        }
                    }

                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing DOUT");
                    status = parent.patriot.DOUT.Refresh();
                    if (status == CommandStatus.OK)
                    {
                        Invoke(new ClearRowDelegate(ClearDOUTTable), true);
                        Invoke(new VoidDelegate(FillDOUTTable));
                        Invoke(new VoidDelegate(ClearDOUT));
                        Invoke(new VoidDelegate(FillDOUT));
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }

        /// <summary>
        /// One line per table row: item path, condition, threshold, fail state (1 = closed). A
        /// row that is not complete leaves its line empty, so line N stays rule N; trailing empty
        /// lines are left out. Empty when no row is complete.
        /// </summary>
        private string BuildRuleFile()
        {
            string rules = string.Empty;
            string newline = string.Empty;
            for (int row = 0; row < doutbox.Rows.Count; row++)
            {
                ItemPath source;
                float threshold;
                if (TryParseRow(row, out source, out threshold))
                {
                    rules += newline + String.Format("{0},{1},{2},{3}\n", source.opcItemPath, CellText(row, COL.CONDITION),
                        threshold.ToString(CultureInfo.InvariantCulture), (CellText(row, COL.FAIL_STATE) == "Closed") ? 1 : 0);
                    newline = string.Empty;
                    continue;
                }
                newline += "\n";
            }
            return rules;
        }

        #endregion

        #region Table

        private string CellText(int row, COL col)
        {
            object value = doutbox[(int)col, row].Value;
            return (value == null) ? "" : value.ToString().Trim();
        }

        /// <summary>
        /// True when every field of the row parses.
        /// </summary>
        private bool TryParseRow(int row, out ItemPath source, out float threshold)
        {
            source = new ItemPath();
            threshold = 0;
            byte id;
            ushort address;
            RegisterType registerType;
            DataType dataType = null;
            string dataTypeText = CellText(row, COL.SRC_DATATYPE);
            if (!(byte.TryParse(CellText(row, COL.SRC_MODBUS_ID), out id) && id >= 1 &&
                  sfRSD.TryParseRegAddr(CellText(row, COL.SRC_REG_ADDR), out address) &&
                  RegisterType.TryParse(CellText(row, COL.SRC_REG_TYPE), out registerType) &&
                  (dataTypeText == sfRSD.typeBOOLEAN[0] || DataType.TryParse(dataTypeText, out dataType)) &&
                  Conditions.Contains(CellText(row, COL.CONDITION)) &&
                  float.TryParse(CellText(row, COL.THRESHOLD), out threshold) &&
                  FailStates.Contains(CellText(row, COL.FAIL_STATE))))
            {
                return false;
            }
            source.SlaveID = id;
            source.BaseAddress = address;
            source.RegisterType = registerType;
            // Boolean sources keep the ItemPath's default data type, because "BOOLEAN" is not a
            // DataType value.
            if (dataType != null)
                source.DataType = dataType;
            return true;
        }

        private bool RowIsEmpty(int row)
        {
            return CellText(row, COL.SRC_MODBUS_ID) == "" && CellText(row, COL.SRC_REG_ADDR) == "" && CellText(row, COL.THRESHOLD) == "";
        }

        /// <summary>
        /// Every row must be empty or complete; the first partial row is reported and stops the
        /// write.
        /// </summary>
        private bool RowsAreFilledProperly()
        {
            for (int row = 0; row < doutbox.Rows.Count; row++)
            {
                ItemPath source;
                float threshold;
                if (!RowIsEmpty(row) && !TryParseRow(row, out source, out threshold))
                {
                    frmDialog invalid = new frmDialog("Row D" + (row + 1) + " is only partially or wrongly filled.\nTo continue, complete the row and retry.", "Invalid Row", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    invalid.ShowDialog(this);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The cell texts the gateway's rule gives, in column order; for a row with no rule, the
        /// texts of a cleared row.
        /// </summary>
        private string[] RuleTexts(DOUT.Rule r)
        {
            if (r == null)
                return new string[] { "", "", RegisterType.HOLDING.ToString(), DataType.UINT16.ToString(), "", Conditions[0], "", FailStates[0] };
            return new string[] {
                r.Source.SlaveID.ToString(),
                r.Source.BaseAddressToString,
                r.Source.RegisterType.ToString(),
                r.Source.RegisterType.IsCoil ? sfRSD.typeBOOLEAN[0] : r.Source.DataType.ToString(),
                r.Value_Known ? r.Value.ToString() : "Unknown",
                r.Condition,
                r.Threshold.ToString(),
                r.FailClosed ? FailStates[1] : FailStates[0]
            };
        }

        /// <summary>
        /// Red when the text does not parse for its column, yellow when it differs from the
        /// gateway's rule for the row, no colour otherwise. Numbers that parse to the same value
        /// count as equal.
        /// </summary>
        private void HandleBackColor(int col, int row)
        {
            if (col == (int)COL.SRC_REG_VALUE)
                return;
            string text = CellText(row, (COL)col);
            string device = RuleTexts(DOUT.settings.GetRuleByNumber((ushort)(row + 1)))[col];
            bool valid = true;
            byte b;
            ushort u16;
            float f;
            RegisterType rt;
            DataType dt;
            if (text != "")
            {
                switch ((COL)col)
                {
                    case COL.SRC_MODBUS_ID:
                        valid = byte.TryParse(text, out b) && b >= 1;
                        break;
                    case COL.SRC_REG_ADDR:
                        valid = sfRSD.TryParseRegAddr(text, out u16);
                        break;
                    case COL.SRC_REG_TYPE:
                        valid = RegisterType.TryParse(text, out rt);
                        break;
                    case COL.SRC_DATATYPE:
                        valid = text == sfRSD.typeBOOLEAN[0] || DataType.TryParse(text, out dt);
                        break;
                    case COL.CONDITION:
                        valid = Conditions.Contains(text);
                        break;
                    case COL.THRESHOLD:
                        valid = float.TryParse(text, out f);
                        break;
                    case COL.FAIL_STATE:
                        valid = FailStates.Contains(text);
                        break;
                }
            }

            double a, d;
            if (!valid)
                doutbox[col, row].Style.BackColor = Color.Red;
            else if (text != device && !(double.TryParse(text, out a) && double.TryParse(device, out d) && a == d))
                doutbox[col, row].Style.BackColor = Color.Yellow;
            else
                doutbox[col, row].Style = null;
        }

        private void doutbox_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            // Coils carry a boolean only; leaving a coil goes back to 16-bit.
            if (e.ColumnIndex == (int)COL.SRC_REG_TYPE)
            {
                RegisterType rt;
                if (RegisterType.TryParse(CellText(e.RowIndex, COL.SRC_REG_TYPE), out rt))
                {
                    if (rt.IsCoil)
                        doutbox[(int)COL.SRC_DATATYPE, e.RowIndex].Value = sfRSD.typeBOOLEAN[0];
                    else if (CellText(e.RowIndex, COL.SRC_DATATYPE) == sfRSD.typeBOOLEAN[0])
                        doutbox[(int)COL.SRC_DATATYPE, e.RowIndex].Value = DataType.UINT16.ToString();
                }
            }
            HandleBackColor(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// Commits combo box choices at once, so the colours follow the selection.
        /// </summary>
        private void doutbox_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (doutbox.IsCurrentCellDirty && doutbox.CurrentCell is DataGridViewComboBoxCell)
                doutbox.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void doutbox_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Resets every row to the cleared texts. clear_style = false keeps the change colours,
        /// so cleared cells still show as differing from the gateway.
        /// </summary>
        private void ClearDOUTTable(bool clear_style)
        {
            string[] cleared = RuleTexts(null);
            for (int row = 0; row < doutbox.Rows.Count; row++)
            {
                for (int col = 0; col < cleared.Length; col++)
                {
                    doutbox[col, row].Value = cleared[col];
                    if (clear_style)
                        doutbox[col, row].Style = null;
                }
            }
        }

        /// <summary>
        /// Fills the rows from the gateway's rules; Rule_Number is the 1-based row.
        /// </summary>
        private void FillDOUTTable()
        {
            foreach (DOUT.Rule r in DOUT.settings.Rules)
            {
                int row = r.Rule_Number - 1;
                if (row < 0 || row >= doutbox.Rows.Count)
                    continue;
                string[] texts = RuleTexts(r);
                for (int col = 0; col < texts.Length; col++)
                {
                    doutbox[col, row].Value = texts[col];
                }
            }
            doutbox.RefreshEdit();
        }

        #endregion

        #region Enable

        /// <summary>
        /// Indeterminate until read, so the flag is not written before it was read or set.
        /// </summary>
        private void ClearDOUT()
        {
            cbEnableDOUT.BackColor = SystemColors.Control;
            cbEnableDOUT.Checked = false;
            cbEnableDOUT.CheckState = CheckState.Indeterminate;
        }

        /// <summary>
        /// CheckState is set explicitly because ClearDOUT left it Indeterminate, and the colour is
        /// recomputed even when Checked did not change.
        /// </summary>
        private void FillDOUT()
        {
            cbEnableDOUT.Checked = DOUT.settings.Enabled;
            cbEnableDOUT.CheckState = cbEnableDOUT.Checked ? CheckState.Checked : CheckState.Unchecked;
            cbEnableDOUT_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Yellow means the checkbox differs from the gateway's enable setting.
        /// </summary>
        private void cbEnableDOUT_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableDOUT.CheckState != CheckState.Indeterminate && cbEnableDOUT.Checked != DOUT.settings.Enabled)
                cbEnableDOUT.BackColor = Color.Yellow;
            else
                cbEnableDOUT.BackColor = SystemColors.Control;
        }

        #endregion

        /// <summary>
        /// Shortcut key to open terminal window while this form is focused.
        /// </summary>
        private void frmPATRIoT_DOUT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.D)
                parent.ShowTerminal();
        }
    }
}
