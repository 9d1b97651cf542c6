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
    /// Remote shutdown (RSD) rules. Each line watches a source register and, when the condition
    /// holds for the given number of readings, de-energizes a relay of a Modbus device. The
    /// enable, failsafe and latch flags are written as commands; the table is uploaded as a rule
    /// file over SMP (line N of the file is rule N) and then loaded by the gateway.
    /// Yellow marks a value that differs from the gateway, red one that does not parse.
    /// </summary>
    public partial class frmPATRIOT_RSD : Form
    {
        public const string PATRIOT_FILE_PATH = "/lfs/config/RSDRules.csv";
        public const int NUM_RSD_ROWS = 16;

        public bool HasBeenShown = false;
        private frmPATRIoT parent;
        private frmNewBusyWait NewBusyWait;

        private static readonly List<string> Selectable_DataTypes = new List<string>() {
            DataType.UINT16.ToString(), DataType.UINT32.ToString(), DataType.UINT32_ENRON.ToString(),
            DataType.SINT16.ToString(), DataType.SINT32.ToString(), DataType.SINT32_ENRON.ToString(),
            DataType.FLOAT.ToString(), DataType.FLOAT_ENRON.ToString(), DataType.BITPOS0.ToString(),
            sfRSD.typeBOOLEAN[0]
        };
        private static readonly string[] Conditions = new string[] { ">", ">=", "<", "<=", "==", "!=" };

        private enum COL
        {
            SRC_MODBUS_ID = 0,
            SRC_REG_ADDR = 1,
            SRC_REG_TYPE = 2,
            SRC_DATATYPE = 3,
            SRC_REG_VALUE = 4,
            CONDITION = 5,
            THRESHOLD = 6,
            READINGS = 7,
            RELAY_MODBUS_ID = 8,
            RELAY = 9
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
        public frmPATRIOT_RSD(frmPATRIoT parent)
        {
            InitializeComponent();
            this.parent = parent;

            foreach (RegisterType reg in RegisterType.REGISTER_TYPES)
            {
                RegTypeCol.Items.Add(reg.ToString());
            }
            DataTypeCol.Items.AddRange(Selectable_DataTypes.ToArray());
            ConditionCol.Items.AddRange(Conditions);
            for (int i = 0; i < NUM_RSD_ROWS; i++)
            {
                rsdbox.Rows.Add();
                rsdbox.Rows[i].HeaderCell.Value = "L" + (i + 1).ToString();
            }
            ClearRSDTable(true);
            ClearRSD();
        }

        /// <summary>
        /// Override to prevent form from appearing upon opening.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // The form stays hidden and out of the taskbar until HasBeenShown is set, so creating
            // it does not pop it up.
            if (!this.HasBeenShown)
            {
                value = false;
                ShowInTaskbar = false;
                base.SetVisibleCore(value);
            }
            else
            {
                base.SetVisibleCore(value);
            }
        }

        private void frmPATRIOT_RSD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form, so its table stays for the next time it is shown.
            e.Cancel = true;
            this.Hide();
        }

        #region Read/Write

        private void btnReadRSD_Click(object sender, EventArgs e)
        {
            ReadRSDSettings_BusyWait();
        }

        /// <summary>
        /// Reads flags and rules from the gateway behind the busy dialog. Offline there is nothing
        /// to read.
        /// </summary>
        public void ReadRSDSettings_BusyWait()
        {
            if (parent.offlineMode)
                return;
            parent.reconnectTcpOnPause();
            NewBusyWait = new frmNewBusyWait(parent.patriot);
            ApplyRefreshRSD(false);
            NewBusyWait.ShowDialog(this);
        }

        private void btnWriteRSD_Click(object sender, EventArgs e)
        {
            if (RowsAreFilledProperly())
            {
                frmDialog overwriteConfirmation = new frmDialog("Writing new RSD settings will overwrite all current RSD settings.\nAre you sure you want to overwrite all RSD settings?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (overwriteConfirmation.ShowDialog(this) == DialogResult.Yes)
                {
                    parent.reconnectTcpOnPause();
                    NewBusyWait = new frmNewBusyWait(parent.patriot);
                    ApplyRefreshRSD(true);
                    NewBusyWait.ShowDialog(this);
                }
            }
        }

        private void btnClearTable_Click(object sender, EventArgs e)
        {
            ClearRSDTable(false);
        }

        /// <summary>
        /// Runs on a worker thread, so the busy dialog and the table are reached through Invoke.
        /// With apply, the changed (yellow) flags and then the whole table are written first. Each
        /// "continue" goes to the Done check, which decides whether the sequence runs again.
        /// </summary>
        private Task<CommandStatus> ApplyRefreshRSD(bool apply)
        {
            bool setEnable = cbEnableRSD.BackColor == Color.Yellow, enable = cbEnableRSD.Checked;
            bool setFailsafe = cbFailsafe.BackColor == Color.Yellow, failsafe = cbFailsafe.Checked;
            bool setLatch = cbLatch.BackColor == Color.Yellow, latch = cbLatch.Checked;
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
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting RSD Enable");
                            status = parent.patriot.RSD.SetEnable(enable);
                            if (status != CommandStatus.OK) continue;
                        }
                        if (setFailsafe)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting RSD Failsafe");
                            status = parent.patriot.RSD.SetFailsafe(failsafe);
                            if (status != CommandStatus.OK) continue;
                        }
                        if (setLatch)
                        {
                            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Setting RSD Latch Shutdown");
                            status = parent.patriot.RSD.SetLatch(latch);
                            if (status != CommandStatus.OK) continue;
                        }
                        Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Writing RSD Table");
                        status = WriteRSDSettings();
                        if (status != CommandStatus.OK) continue;
                    }

                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing RSD");
                    status = parent.patriot.RSD.Refresh();
                    if (status == CommandStatus.OK)
                    {
                        Invoke(new ClearRowDelegate(ClearRSDTable), true);
                        Invoke(new VoidDelegate(FillRSDTable));
                        Invoke(new VoidDelegate(ClearRSD));
                        Invoke(new VoidDelegate(FillRSD));
                    }
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
        }

        /// <summary>
        /// Writes the table without the busy dialog: the rule file is uploaded over SMP and loaded,
        /// or, when no line is complete, the gateway's rules are erased.
        /// </summary>
        public CommandStatus WriteRSDSettings()
        {
            string rules = BuildRuleFile();
            if (string.IsNullOrEmpty(rules))
                return parent.patriot.RSD.Erase();

            parent.patriot.ConsoleSMP.Open();
            if (!parent.patriot.ConsoleSMP.IsOpen)
                return CommandStatus.Error;
            parent.patriot.SMPServer.Clear_Command();
            CommandStatus status = parent.patriot.SMPServer.Echo();
            if (status != CommandStatus.OK)
                return status;
            status = parent.patriot.SMPServer.FileUpload(System.Text.Encoding.UTF8.GetBytes(rules), PATRIOT_FILE_PATH);
            if (status != CommandStatus.OK)
                return status;
            parent.patriot.ConsoleSMP.Close();
            return parent.patriot.RSD.Load();
        }

        /// <summary>
        /// One line per table row: item path, condition, threshold, readings, relay Modbus ID,
        /// relay. A row that is not complete leaves its line empty, so line N stays rule N;
        /// trailing empty lines are left out. Empty when no row is complete.
        /// </summary>
        private string BuildRuleFile()
        {
            string rules = string.Empty;
            string newline = string.Empty;
            for (int row = 0; row < rsdbox.Rows.Count; row++)
            {
                ItemPath source;
                float threshold;
                uint readings;
                byte relayID;
                ushort relay;
                if (TryParseRow(row, out source, out threshold, out readings, out relayID, out relay))
                {
                    rules += newline + String.Format("{0},{1},{2},{3},{4},{5}\n", source.opcItemPath, CellText(row, COL.CONDITION),
                        threshold.ToString(CultureInfo.InvariantCulture), readings, relayID, relay);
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
            object value = rsdbox[(int)col, row].Value;
            return (value == null) ? "" : value.ToString().Trim();
        }

        /// <summary>
        /// True when every field of the row parses.
        /// </summary>
        private bool TryParseRow(int row, out ItemPath source, out float threshold, out uint readings, out byte relayID, out ushort relay)
        {
            source = new ItemPath();
            threshold = 0;
            readings = 0;
            relayID = 0;
            relay = 0;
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
                  uint.TryParse(CellText(row, COL.READINGS), out readings) && readings >= 1 &&
                  byte.TryParse(CellText(row, COL.RELAY_MODBUS_ID), out relayID) && relayID >= 1 &&
                  ushort.TryParse(CellText(row, COL.RELAY), out relay) && relay >= 1))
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
            return CellText(row, COL.SRC_MODBUS_ID) == "" && CellText(row, COL.SRC_REG_ADDR) == "" &&
                   CellText(row, COL.THRESHOLD) == "" && CellText(row, COL.READINGS) == "" &&
                   CellText(row, COL.RELAY_MODBUS_ID) == "" && CellText(row, COL.RELAY) == "";
        }

        /// <summary>
        /// Every row must be empty or complete; the first partial row is reported and stops the
        /// write.
        /// </summary>
        private bool RowsAreFilledProperly()
        {
            for (int row = 0; row < rsdbox.Rows.Count; row++)
            {
                ItemPath source;
                float threshold;
                uint readings;
                byte relayID;
                ushort relay;
                if (!RowIsEmpty(row) && !TryParseRow(row, out source, out threshold, out readings, out relayID, out relay))
                {
                    frmDialog invalid = new frmDialog("Line " + (row + 1) + " is only partially or wrongly filled.\nTo continue, complete the line and retry.", "Invalid Line", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    invalid.ShowDialog(this);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The cell texts the gateway's rule gives, in column order; for a line with no rule, the
        /// texts of a cleared line.
        /// </summary>
        private string[] RuleTexts(RSD.Rule r)
        {
            if (r == null)
                return new string[] { "", "", RegisterType.HOLDING.ToString(), DataType.UINT16.ToString(), "", Conditions[0], "", "", "", "" };
            return new string[] {
                r.Source.SlaveID.ToString(),
                r.Source.BaseAddressToString,
                r.Source.RegisterType.ToString(),
                r.Source.RegisterType.IsCoil ? sfRSD.typeBOOLEAN[0] : r.Source.DataType.ToString(),
                r.Value_Known ? r.Value.ToString() : "Unknown",
                r.Condition,
                r.Threshold.ToString(),
                r.Readings.ToString(),
                r.Relay_ModbusID.ToString(),
                r.Relay.ToString()
            };
        }

        /// <summary>
        /// Red when the text does not parse for its column, yellow when it differs from the
        /// gateway's rule for the line, no colour otherwise. Numbers that parse to the same value
        /// count as equal.
        /// </summary>
        private void HandleBackColor(int col, int row)
        {
            if (col == (int)COL.SRC_REG_VALUE)
                return;
            string text = CellText(row, (COL)col);
            string device = RuleTexts(RSD.settings.GetRuleByNumber((ushort)(row + 1)))[col];
            bool valid = true;
            byte b;
            ushort u16;
            uint u32;
            float f;
            RegisterType rt;
            DataType dt;
            if (text != "")
            {
                switch ((COL)col)
                {
                    case COL.SRC_MODBUS_ID:
                    case COL.RELAY_MODBUS_ID:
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
                    case COL.READINGS:
                        valid = uint.TryParse(text, out u32) && u32 >= 1;
                        break;
                    case COL.RELAY:
                        valid = ushort.TryParse(text, out u16) && u16 >= 1;
                        break;
                }
            }

            double a, d;
            if (!valid)
                rsdbox[col, row].Style.BackColor = Color.Red;
            else if (text != device && !(double.TryParse(text, out a) && double.TryParse(device, out d) && a == d))
                rsdbox[col, row].Style.BackColor = Color.Yellow;
            else
                rsdbox[col, row].Style = null;
        }

        private void rsdbox_CellValueChanged(object sender, DataGridViewCellEventArgs e)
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
                        rsdbox[(int)COL.SRC_DATATYPE, e.RowIndex].Value = sfRSD.typeBOOLEAN[0];
                    else if (CellText(e.RowIndex, COL.SRC_DATATYPE) == sfRSD.typeBOOLEAN[0])
                        rsdbox[(int)COL.SRC_DATATYPE, e.RowIndex].Value = DataType.UINT16.ToString();
                }
            }
            HandleBackColor(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// Commits combo box choices at once, so the colours follow the selection.
        /// </summary>
        private void rsdbox_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (rsdbox.IsCurrentCellDirty && rsdbox.CurrentCell is DataGridViewComboBoxCell)
                rsdbox.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void rsdbox_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Resets every line to the cleared texts. clear_style = false keeps the change colours,
        /// so cleared cells still show as differing from the gateway.
        /// </summary>
        public void ClearRSDTable(bool clear_style)
        {
            string[] cleared = RuleTexts(null);
            for (int row = 0; row < rsdbox.Rows.Count; row++)
            {
                for (int col = 0; col < cleared.Length; col++)
                {
                    rsdbox[col, row].Value = cleared[col];
                    if (clear_style)
                        rsdbox[col, row].Style = null;
                }
            }
        }

        /// <summary>
        /// Fills the lines from the gateway's rules; Rule_Number is the 1-based line.
        /// </summary>
        public void FillRSDTable()
        {
            foreach (RSD.Rule r in RSD.settings.Rules)
            {
                int row = r.Rule_Number - 1;
                if (row < 0 || row >= rsdbox.Rows.Count)
                    continue;
                string[] texts = RuleTexts(r);
                for (int col = 0; col < texts.Length; col++)
                {
                    rsdbox[col, row].Value = texts[col];
                }
            }
            rsdbox.RefreshEdit();
        }

        #endregion

        #region Flags

        /// <summary>
        /// Indeterminate until read, so nothing is written for a flag that was never read or set.
        /// </summary>
        public void ClearRSD()
        {
            foreach (CheckBox cb in new CheckBox[] { cbEnableRSD, cbFailsafe, cbLatch })
            {
                cb.BackColor = SystemColors.Control;
                cb.Checked = false;
                cb.CheckState = CheckState.Indeterminate;
            }
        }

        public void FillRSD()
        {
            FillEnable();
            FillFailSafe();
            FillLatch();
        }

        public void FillEnable()
        {
            FillFlag(cbEnableRSD, RSD.settings.Enabled);
        }

        public void FillFailSafe()
        {
            FillFlag(cbFailsafe, RSD.settings.FailsafeShutdown);
        }

        public void FillLatch()
        {
            FillFlag(cbLatch, RSD.settings.LatchShutdown);
        }

        /// <summary>
        /// CheckState is set explicitly because ClearRSD left it Indeterminate, and the colour is
        /// recomputed even when Checked did not change.
        /// </summary>
        private void FillFlag(CheckBox cb, bool value)
        {
            cb.Checked = value;
            cb.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            flag_CheckedChanged(cb, new EventArgs());
        }

        /// <summary>
        /// Yellow means the checkbox differs from the gateway's setting.
        /// </summary>
        private void flag_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            bool device = (cb == cbEnableRSD) ? RSD.settings.Enabled : (cb == cbFailsafe) ? RSD.settings.FailsafeShutdown : RSD.settings.LatchShutdown;
            if (cb.CheckState != CheckState.Indeterminate && cb.Checked != device)
                cb.BackColor = Color.Yellow;
            else
                cb.BackColor = SystemColors.Control;
        }

        #endregion

        #region Settings templates

        /// <summary>
        /// One list per complete line: line number, Modbus ID, address, register type, data type,
        /// condition, threshold, readings, relay Modbus ID, relay. Returns false when no line is
        /// complete.
        /// </summary>
        public bool FillListWithRSD(List<List<string>> list)
        {
            list.Clear();
            for (int row = 0; row < rsdbox.Rows.Count; row++)
            {
                ItemPath source;
                float threshold;
                uint readings;
                byte relayID;
                ushort relay;
                if (TryParseRow(row, out source, out threshold, out readings, out relayID, out relay))
                {
                    list.Add(RowList(row + 1, i => CellText(row, (COL)i)));
                }
            }
            return list.Count > 0;
        }

        private static List<string> RowList(int line, Func<int, string> text)
        {
            return new List<string>() { line.ToString(), text((int)COL.SRC_MODBUS_ID), text((int)COL.SRC_REG_ADDR), text((int)COL.SRC_REG_TYPE),
                text((int)COL.SRC_DATATYPE), text((int)COL.CONDITION), text((int)COL.THRESHOLD), text((int)COL.READINGS),
                text((int)COL.RELAY_MODBUS_ID), text((int)COL.RELAY) };
        }

        /// <summary>
        /// Compares a saved table with what is currently known: the lines of the window once it
        /// has been shown, the gateway's rules before that. Offline nothing is known, so nothing
        /// matches.
        /// </summary>
        public bool ListMatchesRSD(List<List<string>> list)
        {
            List<List<string>> current = new List<List<string>>();
            if (HasBeenShown)
            {
                FillListWithRSD(current);
            }
            else
            {
                if (parent.offlineMode)
                    return false;
                foreach (RSD.Rule r in RSD.settings.Rules.OrderBy(rule => rule.Rule_Number))
                {
                    string[] texts = RuleTexts(r);
                    current.Add(RowList(r.Rule_Number, i => texts[i]));
                }
            }

            if (current.Count != list.Count)
                return false;
            for (int i = 0; i < list.Count; i++)
            {
                if (!current[i].SequenceEqual(list[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Clears the table and writes each valid entry into its line. An entry with a bad field is
        /// skipped as a whole. Returns true if at least one entry was applied.
        /// </summary>
        public bool FillTableWithList(List<List<string>> list)
        {
            ClearRSDTable(false);
            int applied = 0;
            foreach (List<string> entry in list)
            {
                int line;
                if (entry.Count < 10 || !int.TryParse(entry[0], out line) || line < 1 || line > rsdbox.Rows.Count)
                    continue;
                int row = line - 1;
                for (int col = 0; col < 10; col++)
                {
                    if (col != (int)COL.SRC_REG_VALUE)
                        rsdbox[col, row].Value = (col < (int)COL.SRC_REG_VALUE) ? entry[col + 1] : entry[col];
                }
                ItemPath source;
                float threshold;
                uint readings;
                byte relayID;
                ushort relay;
                if (TryParseRow(row, out source, out threshold, out readings, out relayID, out relay))
                {
                    applied++;
                }
                else
                {
                    string[] cleared = RuleTexts(null);
                    for (int col = 0; col < cleared.Length; col++)
                        rsdbox[col, row].Value = cleared[col];
                }
            }
            rsdbox.RefreshEdit();
            return applied > 0;
        }

        /// <summary>
        /// Adds the flags that are set (not Indeterminate) and the complete lines as checked child
        /// nodes. The node is removed when none of them applies.
        /// </summary>
        public void saveRSDSettingsOffline(TreeNode rsdNode)
        {
            if (cbEnableRSD.CheckState != CheckState.Indeterminate)
                rsdNode.Nodes.Add("RSDEnable", XMLSettingsTree.RemoteShutdown["RSDEnable"].Text + (cbEnableRSD.Checked ? "Enabled" : "Disabled")).Checked = true;
            if (cbFailsafe.CheckState != CheckState.Indeterminate)
                rsdNode.Nodes.Add("Failsafe", XMLSettingsTree.RemoteShutdown["Failsafe"].Text + (cbFailsafe.Checked ? "Enabled" : "Disabled")).Checked = true;
            if (cbLatch.CheckState != CheckState.Indeterminate)
                rsdNode.Nodes.Add("LatchShutdown", XMLSettingsTree.RemoteShutdown["LatchShutdown"].Text + (cbLatch.Checked ? "Enabled" : "Disabled")).Checked = true;
            if (FillListWithRSD(XMLSettingsTree.RemoteShutdown["RSDTable"].Table))
                rsdNode.Nodes.Add("RSDTable", XMLSettingsTree.RemoteShutdown["RSDTable"].Text).Checked = true;

            if (rsdNode.Nodes.Count > 0)
                rsdNode.Expand();
            else
                rsdNode.Remove();
        }

        /// <summary>
        /// A setting missing from the tree leaves its field unchanged.
        /// </summary>
        public void ApplyRSDSettingsOffline(TreeNodeCollection nodes)
        {
            string value;
            if (parent.GetSelectedTreeNodeSetting(nodes, "RSDEnable", out value))
                FillFlag(cbEnableRSD, value == "Enabled");
            if (parent.GetSelectedTreeNodeSetting(nodes, "Failsafe", out value))
                FillFlag(cbFailsafe, value == "Enabled");
            if (parent.GetSelectedTreeNodeSetting(nodes, "LatchShutdown", out value))
                FillFlag(cbLatch, value == "Enabled");

            List<List<string>> list;
            if (parent.GetSelectedTreeNodeTable(nodes, "RSDTable", out list))
                FillTableWithList(list);
        }

        #endregion

        /// <summary>
        /// Shortcut key to open terminal window while this form is focused.
        /// </summary>
        private void frmPATRIOT_RSD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.D)
                parent.ShowTerminal();
        }
    }
}
