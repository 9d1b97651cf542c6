using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    /// <summary>
    /// The radio network as a tree: the gateway at the root and each node under the node it
    /// routes through, labelled with its Modbus ID, type and the signal strength of its link.
    /// Double-clicking a known node opens its register view.
    /// </summary>
    public partial class frmGW_network_map : Form
    {
        private frmPATRIoT parent;
        /// <summary>
        /// Gives "id", "type" and "rssi" for a node address, or null for a node not in the device
        /// list.
        /// </summary>
        private Func<uint, Dictionary<string, string>> getNodeInfo;
        private Func<bool> refreshNetworkMap;
        private Func<int, bool> showRegisterView;

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="parent">Owning device form.</param>
        /// <param name="getNodeInfo">Looks up a node's details by node address.</param>
        /// <param name="refreshNetworkMap">Reads nodes and routes again and calls init_map.</param>
        /// <param name="showRegisterView">Opens the register view of a Modbus ID.</param>
        public frmGW_network_map(frmPATRIoT parent, Func<uint, Dictionary<string, string>> getNodeInfo, Func<bool> refreshNetworkMap, Func<int, bool> showRegisterView)
        {
            InitializeComponent();
            this.parent = parent;
            this.getNodeInfo = getNodeInfo;
            this.refreshNetworkMap = refreshNetworkMap;
            this.showRegisterView = showRegisterView;
            // Centred over the parent, like the other windows it opens.
            Location = new Point(parent.Location.X + (parent.Width - Width) / 2, parent.Location.Y + (parent.Height - Height) / 2);
        }

        /// <summary>
        /// Rebuilds the tree from the route entries. A route lists its hops from the node itself
        /// (first) to the last hop before the gateway, so it is walked backwards from the root.
        /// </summary>
        public void init_map(List<Routes.RouteEntry> entries)
        {
            treeNetwork.BeginUpdate();
            treeNetwork.Nodes.Clear();
            TreeNode root = treeNetwork.Nodes.Add("Gateway");
            foreach (Routes.RouteEntry entry in entries)
            {
                TreeNode parentNode = root;
                if (entry.Routes.Count == 0)
                {
                    AddHop(parentNode, (uint)entry.Address, null);
                    continue;
                }
                for (int i = entry.Routes.Count - 1; i >= 0; i--)
                {
                    parentNode = AddHop(parentNode, (uint)entry.Routes[i].Address, entry.Routes[i].RSSI.ToString());
                }
            }
            treeNetwork.ExpandAll();
            treeNetwork.EndUpdate();
            lblStatus.Text = entries.Count.ToString() + " nodes";
        }

        /// <summary>
        /// Returns the child of parentNode for the address, adding it when it is not there yet.
        /// The Modbus ID of a node found in the device list is kept in Tag.
        /// </summary>
        private TreeNode AddHop(TreeNode parentNode, uint address, string rssi)
        {
            string key = address.ToString();
            if (parentNode.Nodes.ContainsKey(key))
                return parentNode.Nodes[key];

            string text = "Node Address " + key;
            Dictionary<string, string> info = getNodeInfo(address);
            int modbusID = 0;
            if (info != null && int.TryParse(info["id"], out modbusID))
                text = "Modbus ID " + info["id"] + " - " + info["type"] + " (" + text + ")";
            if (rssi != null)
                text += ", " + rssi + " dBm";

            TreeNode node = parentNode.Nodes.Add(key, text);
            if (modbusID != 0)
                node.Tag = modbusID;
            return node;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (!refreshNetworkMap())
                lblStatus.Text = "No radio nodes";
        }

        private void treeNetwork_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is int)
                showRegisterView((int)e.Node.Tag);
        }
    }
}
