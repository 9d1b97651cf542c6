using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Gateway log of the serial gateway window (frmGW): the log events and the node statistics
    /// that frmGW parses from the gateway's output, and the list of Modbus nodes it last read.
    /// </summary>
    public partial class frmGW_log : Form
    {
        /// <summary>
        /// One Modbus node as frmGW last read it.
        /// </summary>
        public class Node
        {
            public string modbusID;
            public string rssi;
            public string supplyVoltage;
            public string type;
        }

        /// <summary>
        /// Nodes from the last node read. frmGW fills it, and clears it before each read.
        /// </summary>
        public static List<Node> mbInfoNodes = new List<Node>();

        public frmGW_log()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one node statistics row; the values follow the column order of the grid.
        /// </summary>
        public void nodeStatsTab_addRow(string[] row)
        {
            dgvNodeStatsDetail.Rows.Add(row);
        }

        /// <summary>
        /// Shows the nodes of the last node read.
        /// </summary>
        private void FillNodes()
        {
            dgvNodes.Rows.Clear();
            foreach (Node node in mbInfoNodes)
            {
                dgvNodes.Rows.Add(node.modbusID, node.type, node.rssi, node.supplyVoltage);
            }
        }

        private void logTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (logTabControl.SelectedTab == nodesTab)
                FillNodes();
        }

        private void frmGW_log_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                FillNodes();
        }

        /// <summary>
        /// Overrides form close to hide form instead.
        /// </summary>
        private void frmGW_log_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
}
