/*
 * Compares settings saved in a template tree against the live Modbus remap, RSD and EtherNet/IP
 * state, painting each differing node yellow. Each method checks a node only when
 * GetTreeNodeSetting or GetTreeNodeTable returns true for it, so nodes it does not find are left
 * alone. Each method returns true if it highlighted anything. The EtherNet/IP check changes the
 * selected instance on parentForm.eipMap before comparing each data block, then sets it back to
 * index 0.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate : Form
    {
        /// <summary>
        /// Returns true if any remap entry differs. Only the highlight is set here; nodes that
        /// already match are not cleared back from yellow.
        /// </summary>
        private bool HighlightModbusRemapSettings(TreeNodeCollection nodes)
        {
            // The flag is only ever set to true. Every check still runs after a mismatch, so all
            // differing nodes get highlighted, not just the first.
            bool ret = false;

            string selectedAllFloat;
            if (GetTreeNodeSetting(nodes, "AllRegistersFloat", out selectedAllFloat))
            {
                // This is a plain string comparison, so the mode's ToString text must equal the
                // stored text exactly to count as unchanged.
                if (this.patriot.ModbusRemap.Current_Mode.ToString() != selectedAllFloat)
                {
                    nodes["AllRegistersFloat"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            string selectedFailMode;
            if (GetTreeNodeSetting(nodes, "FailMode", out selectedFailMode))
            {
                if (this.patriot.ModbusRemap.FailMode.ToString() != selectedFailMode)
                {
                    nodes["FailMode"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            List<List<string>> selectedTable;
            if (GetTreeNodeTable(nodes, "RemapTable", out selectedTable))
            {
                // The table comparison is handed off to parentForm.remap. Any mismatch inside the
                // table highlights only the RemapTable node as a whole.
                if (!this.parentForm.remap.ListMatchesRemap(selectedTable))
                {
                    nodes["RemapTable"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Boolean RSD flags are turned into "Enabled" or "Disabled" before comparing. For example,
        /// Enabled true against a stored "Disabled" paints RSDEnable yellow.
        /// </summary>
        private bool HighlightRSDSettings(TreeNodeCollection nodes)
        {
            bool ret = false;

            string selectedState;
            if (GetTreeNodeSetting(nodes, "RSDEnable", out selectedState)) // This setting is optional, do not highlight if it is not shown/saved 
            {
                if ((SFCore.RSD.settings.Enabled ? "Enabled" : "Disabled") != selectedState)
                {
                    nodes["RSDEnable"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            string selectedFailsafeShutdown;
            if (GetTreeNodeSetting(nodes, "Failsafe", out selectedFailsafeShutdown)) // This setting is optional, do not highlight if it is not shown/saved 
            {
                if ((SFCore.RSD.settings.FailsafeShutdown ? "Enabled" : "Disabled") != selectedFailsafeShutdown)
                {
                    nodes["Failsafe"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            string selectedLatchingShutdown;
            if (GetTreeNodeSetting(nodes, "LatchShutdown", out selectedLatchingShutdown)) // This setting is optional, do not highlight if it is not shown/saved 
            {
                if ((SFCore.RSD.settings.LatchShutdown ? "Enabled" : "Disabled") != selectedLatchingShutdown)
                {
                    nodes["LatchShutdown"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            List<List<string>> selectedTable;
            if (GetTreeNodeTable(nodes, "RSDTable", out selectedTable))
            {
                // The RSD table is compared by parentForm.rsd, not here, and any difference marks
                // the whole RSDTable node.
                if (!this.parentForm.rsd.ListMatchesRSD(selectedTable))
                {
                    nodes["RSDTable"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Compares the adapter enable flag and up to four data-block tables. The result is true if
        /// any of them differs.
        /// </summary>
        private bool HighlightEIPSettings(TreeNodeCollection nodes)
        {
            bool ret = false;
            string temp;

            if (GetTreeNodeSetting(nodes, "EtherNetIPEnable", out temp))
            {
                if ((this.parentForm.patriot.EIP.Settings.AdapterEnabled ? "Enabled" : "Disabled") != temp)
                {
                    nodes["EtherNetIPEnable"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            List<List<string>> selectedTable;
            if (GetTreeNodeTable(nodes, "ReadDataBlock1", out selectedTable))
            {
                // ListMatchesEIP takes only the table, so the combo index is set before each call.
                // Indices 0, 1, 2 and 3 are paired with ReadDataBlock1, ReadDataBlock2,
                // WriteDataBlock1 and WriteDataBlock2 in that order.
                this.parentForm.eipMap.changeCBInstanceIDSelectedIndex(0);
                if (!this.parentForm.eipMap.ListMatchesEIP(selectedTable))
                {
                    nodes["ReadDataBlock1"].BackColor = Color.Yellow;
                    ret = true;
                }                
            }

            if (GetTreeNodeTable(nodes, "ReadDataBlock2", out selectedTable))
            {
                this.parentForm.eipMap.changeCBInstanceIDSelectedIndex(1);
                if (!this.parentForm.eipMap.ListMatchesEIP(selectedTable))
                {
                    nodes["ReadDataBlock2"].BackColor = Color.Yellow;
                    ret = true;
                }
            }

            if (GetTreeNodeTable(nodes, "WriteDataBlock1", out selectedTable))
            {
                this.parentForm.eipMap.changeCBInstanceIDSelectedIndex(2);
                if (!this.parentForm.eipMap.ListMatchesEIP(selectedTable))
                {
                    nodes["WriteDataBlock1"].BackColor = Color.Yellow;
                    ret = true;
                }
            }
            if (GetTreeNodeTable(nodes, "WriteDataBlock2", out selectedTable))
            {
                this.parentForm.eipMap.changeCBInstanceIDSelectedIndex(3);
                if (!this.parentForm.eipMap.ListMatchesEIP(selectedTable))
                {
                    nodes["WriteDataBlock2"].BackColor = Color.Yellow;
                    ret = true;
                }
            }
            // Index 0 is restored even when no block node was found. This leaves the parent form
            // on the first instance every time the method runs.
            this.parentForm.eipMap.changeCBInstanceIDSelectedIndex(0);

            return ret;
        }
    }
}
