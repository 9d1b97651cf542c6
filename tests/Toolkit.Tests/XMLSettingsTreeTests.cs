/*
 * Round-trip tests for XMLSettingsTree. The first builds a partly checked tree and puts rows in
 * the shared static remap table. It writes both to a temp file, reads them into a fresh tree, and
 * checks names, texts and rows. The second reads a wrong-root XML file and a plain-text file and
 * expects no nodes added.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    public class XMLSettingsTreeTests
    {
        [Fact]
        public void TemplateWrittenAndReadBackKeepsKeysValuesAndTableRows()
        {
            var path = Path.GetTempFileName();
            // The static table is shared state, so it is captured before the try so that finally
            // can clear it even when an assertion fails.
            var table = XMLSettingsTree.ModbusRemap["RemapTable"].Table;
            try
            {
                // A save window of another test may have left the gateway's rows in the shared table
                table.Clear();
                table.Add(new List<string> { "1", "40001", "2" });
                table.Add(new List<string> { "2", "40003", "4" });
                var source = new TreeNode();
                var main = source.Nodes.Add("Main", "Main");
                main.Nodes.Add("GWName", "GW Name: \tWellsite 7");
                main.Nodes.Add("ModbusID", "Modbus ID: \t12");
                main.Nodes.Add("Unknown", "Unknown: \tskipped");
                var remap = source.Nodes.Add("ModbusRemap", "Modbus Remap");
                remap.Nodes.Add("RemapTable", "Remap Table");
                remap.Nodes.Add("FailMode", "Fail Mode: \tHold");
                foreach (TreeNode group in source.Nodes)
                {
                    group.Checked = true;
                    // Every leaf except Unknown is checked, and the count of 2 asserted below
                    // expects the unchecked leaf to be left out of the file.
                    foreach (TreeNode leaf in group.Nodes) { leaf.Checked = leaf.Name != "Unknown"; }
                }

                XMLSettingsTree.WriteSettingTreeToXML(source.Nodes, path, "test template");
                var read = new TreeNode();
                XMLSettingsTree.ReadXMLToSettingsTree(path, read.Nodes);

                // Groups must come back in the order they were written: Main before ModbusRemap.
                Assert.Equal(new[] { "Main", "ModbusRemap" }, new[] { read.Nodes[0].Name, read.Nodes[1].Name });
                var readMain = read.Nodes["Main"].Nodes;
                Assert.Equal(2, readMain.Count);
                Assert.Equal("GW Name: \tWellsite 7", readMain["GWName"].Text);
                Assert.Equal("Modbus ID: \t12", readMain["ModbusID"].Text);
                Assert.Equal("Fail Mode: \tHold", read.Nodes["ModbusRemap"].Nodes["FailMode"].Text);
                // The rows are expected on the read node's Tag, not in the static table, as
                // three-column string rows in their saved order.
                var rows = (List<List<string>>)read.Nodes["ModbusRemap"].Nodes["RemapTable"].Tag;
                Assert.Equal(new[] { "1", "40001", "2" }, rows[0]);
                Assert.Equal(new[] { "2", "40003", "4" }, rows[1]);
                // The file just loaded can be saved over again
                XMLSettingsTree.WriteSettingTreeToXML(read.Nodes, path, "saved again");
            }
            finally
            {
                table.Clear();
                File.Delete(path);
            }
        }

        [Fact]
        public void FileThatIsNotATemplateLeavesTheTreeEmpty()
        {
            var other = Path.GetTempFileName();
            var text = Path.GetTempFileName();
            File.WriteAllText(other, "<Other><Main><GWName>x</GWName></Main></Other>");
            File.WriteAllText(text, "not xml at all");
            // One collection is reused for both reads, so the single empty check covers both
            // files.
            var nodes = new TreeNode().Nodes;

            XMLSettingsTree.ReadXMLToSettingsTree(other, nodes);
            XMLSettingsTree.ReadXMLToSettingsTree(text, nodes);

            Assert.Empty(nodes);
        }
    }
}
