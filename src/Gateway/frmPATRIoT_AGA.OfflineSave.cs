/*
 * Builds child nodes under a caller-supplied tree node from the values currently shown in the AGA
 * form's controls. The general settings come first: polling interval, sensor count and units.
 * Then, for each of the four sensor settings panels that is visible, it adds that sensor's model,
 * Modbus ID, temperatures, pressures, sizes, materials, tap position, compressibility and specific
 * gravity, followed by its gas components read from a per-sensor gas composition object. Each
 * node's Name is a fixed key, and its Text is the Text found under that same key in
 * XMLSettingsTree.AGA followed by the control's trimmed value. The code only reads controls and
 * XMLSettingsTree.AGA, and only writes to the supplied node's Nodes collection.
 */
using System;
using System.Windows.Forms;
using SyreMex;
using SyreMex.Gateway;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
        /// <summary>
        /// Appends to agaNode.Nodes without clearing it or looking for existing children. A second
        /// call on the same node therefore adds a second full set of entries; TreeNodeCollection
        /// accepts repeated keys, so nothing fails. Children appear in the order of the statements
        /// below, and every node created here is marked Checked. agaNode must be non-null. The
        /// result is the changed node rather than a return value. A form with every box blank and
        /// every panel hidden still yields one child, the units entry.
        /// </summary>
        public void saveAGASettingsOffline(TreeNode agaNode)
        {
            //AGA Polling Interval
            if (!string.IsNullOrEmpty(tbPollingInterval.Text.Trim()))
            {
                // Trimming before IsNullOrEmpty means a box holding only spaces counts as empty
                // and adds no node, and a stored value never carries outer spaces. Example: with
                // the box holding " 30 ", the node is keyed PollingInterval and its Text is the
                // PollingInterval prefix from XMLSettingsTree.AGA followed directly by "30". No
                // separator is inserted here, so any separator must come from the prefix text
                // itself. The node key and the lookup key are the same literal and must stay in
                // step.
                agaNode.Nodes.Add("PollingInterval", XMLSettingsTree.AGA["PollingInterval"].Text + tbPollingInterval.Text.Trim()).Checked = true;
            }

            //AGA Sensor Count
            if (!string.IsNullOrEmpty(cbAGASensorCount.Text.Trim()))
            {
                // A ComboBox's Text is whatever its edit area shows, so a typed value that is not
                // in the list is stored as typed. The count is not parsed, and it does not decide
                // which sensors are saved below; only panel visibility does. The units entry that
                // follows has no blank check and is always added: Metric when rbMetricUnits is
                // checked, otherwise Imperial, even if neither units button is checked.
                agaNode.Nodes.Add("SensorCount", XMLSettingsTree.AGA["SensorCount"].Text + cbAGASensorCount.Text.Trim()).Checked = true;
            }

            //AGA Units
            agaNode.Nodes.Add("Units", XMLSettingsTree.AGA["Units"].Text + (rbMetricUnits.Checked ? "Metric" : "Imperial")).Checked = true;

            //AGA Sensor 1
            if (sensor1SettingsPanel.Visible)
            {

                // This block runs only while sensor1SettingsPanel.Visible is true. In Windows
                // Forms the Visible getter also returns false when any parent container is hidden.
                // A panel hidden directly or through its parent therefore adds no sensor 1 nodes
                // at all, however many of its boxes are filled. Inside the block each field is
                // tested on its own, so a partly filled sensor yields only the entries that have
                // text.
                if (!string.IsNullOrEmpty(cbSensor1Model.Text.Trim()))
                {
                    // The node key, the XMLSettingsTree.AGA lookup key and the control all carry
                    // the sensor number. Each sensor block pairs its own numbered keys with its
                    // own numbered controls.
                    agaNode.Nodes.Add("Sensor1Model", XMLSettingsTree.AGA["Sensor1Model"].Text + cbSensor1Model.Text.Trim()).Checked = true;
                }

                // The Modbus ID is copied as text and is not parsed or range-checked here, so any
                // non-blank entry, numeric or not, becomes a node.
                if (!string.IsNullOrEmpty(tbSensor1ModbusID.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1ModbusID", XMLSettingsTree.AGA["Sensor1ModbusID"].Text + tbSensor1ModbusID.Text.Trim()).Checked = true;
                }

                // Temperatures are saved exactly as typed after trimming. No unit conversion
                // happens here even though the units choice is saved above, so the number is
                // stored in whatever unit the user typed it in.
                if (!string.IsNullOrEmpty(tbSensor1PipeTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1PipeTemp", XMLSettingsTree.AGA["Sensor1PipeTemp"].Text + tbSensor1PipeTemp.Text.Trim()).Checked = true;
                }

                // Orifice temperature is tested separately from pipe temperature, so either can be
                // saved without the other.
                if (!string.IsNullOrEmpty(tbSensor1OrificeTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1OrificeTemp", XMLSettingsTree.AGA["Sensor1OrificeTemp"].Text + tbSensor1OrificeTemp.Text.Trim()).Checked = true;
                }

                // Base temperature is likewise independent of the pipe and orifice temperatures;
                // the three boxes are checked one by one.
                if (!string.IsNullOrEmpty(tbSensor1BaseTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1BaseTemp", XMLSettingsTree.AGA["Sensor1BaseTemp"].Text + tbSensor1BaseTemp.Text.Trim()).Checked = true;
                }

                // Base pressure is saved as text with no rounding or reformatting. For example,
                // "14.73" is stored as the prefix followed by 14.73.
                if (!string.IsNullOrEmpty(tbSensor1BasePressure.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1BasePressure", XMLSettingsTree.AGA["Sensor1BasePressure"].Text + tbSensor1BasePressure.Text.Trim()).Checked = true;
                }

                // Orifice size and pipe size are saved independently. No comparison between them,
                // such as whether the orifice is smaller than the pipe, is made at this point.
                if (!string.IsNullOrEmpty(tbSensor1OrificeSize.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1OrificeSize", XMLSettingsTree.AGA["Sensor1OrificeSize"].Text + tbSensor1OrificeSize.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor1PipeSize.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1PipeSize", XMLSettingsTree.AGA["Sensor1PipeSize"].Text + tbSensor1PipeSize.Text.Trim()).Checked = true;
                }

                // The material combo boxes follow the same Text rule as the sensor count: a typed
                // value outside the list is saved as typed, and an empty one adds nothing.
                if (!string.IsNullOrEmpty(cbSensor1OrificeMaterial.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1OrificeMaterial", XMLSettingsTree.AGA["Sensor1OrificeMaterial"].Text + cbSensor1OrificeMaterial.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(cbSensor1PipeMaterial.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1PipeMaterial", XMLSettingsTree.AGA["Sensor1PipeMaterial"].Text + cbSensor1PipeMaterial.Text.Trim()).Checked = true;
                }

                // Tap position comes from two radio buttons rather than text, so the guard asks
                // whether either is checked; when neither is, no Sensor1TapPosition node is added.
                // When one is checked, the ternary stores Upstream if the upstream button is
                // checked and Downstream otherwise. The guard is what makes that else branch mean
                // the downstream button. Example: downstream checked gives the prefix followed by
                // Downstream.
                if (rbSensor1TapUpstream.Checked || rbSensor1TapDownstream.Checked)
                {
                    agaNode.Nodes.Add("Sensor1TapPosition", XMLSettingsTree.AGA["Sensor1TapPosition"].Text + (rbSensor1TapUpstream.Checked ? "Upstream" : "Downstream")).Checked = true;
                }

                // Flow compressibility and base compressibility are separate entries, so one may
                // be saved while the other is blank.
                if (!string.IsNullOrEmpty(tbSensor1FlowCompressibility.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1FlowCompressibility", XMLSettingsTree.AGA["Sensor1FlowCompressibility"].Text + tbSensor1FlowCompressibility.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor1BaseCompressibility.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1BaseCompressibility", XMLSettingsTree.AGA["Sensor1BaseCompressibility"].Text + tbSensor1BaseCompressibility.Text.Trim()).Checked = true;
                }

                // Specific gravity is saved independently of the gas components below. Nothing
                // here chooses between them, so both may be present in the tree at once.
                if (!string.IsNullOrEmpty(tbSensor1SpecificGravity.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1SpecificGravity", XMLSettingsTree.AGA["Sensor1SpecificGravity"].Text + tbSensor1SpecificGravity.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor1AtmosphericPressure.Text.Trim()))
                {
                    // Atmospheric pressure is the last sensor 1 value taken from the panel's own
                    // controls; the entries after it come from the gas composition object.
                    agaNode.Nodes.Add("Sensor1AtmosphericPressure", XMLSettingsTree.AGA["Sensor1AtmosphericPressure"].Text + tbSensor1AtmosphericPressure.Text.Trim()).Checked = true;
                }
                // The component boxes belong to Sensor1GasComps, an object held by the form, yet
                // they are still gated by sensor1SettingsPanel.Visible rather than by that
                // object's own visibility. Each component key is Sensor1 followed by the component
                // name. Each component is added on its own, with no check that the entered amounts
                // add up to any total.
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbMethane.Text.Trim()))
                {
                    // Example: methane "95", nitrogen "5" and every other component blank gives
                    // exactly two component nodes, Sensor1Methane then Sensor1Nitrogen. Blank
                    // components are left out rather than stored as zero.
                    agaNode.Nodes.Add("Sensor1Methane", XMLSettingsTree.AGA["Sensor1Methane"].Text + Sensor1GasComps.tbMethane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbNitrogen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1Nitrogen", XMLSettingsTree.AGA["Sensor1Nitrogen"].Text + Sensor1GasComps.tbNitrogen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbCarbonDioxide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1CarbonDioxide", XMLSettingsTree.AGA["Sensor1CarbonDioxide"].Text + Sensor1GasComps.tbCarbonDioxide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbEthane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1Ethane", XMLSettingsTree.AGA["Sensor1Ethane"].Text + Sensor1GasComps.tbEthane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbPropane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1Propane", XMLSettingsTree.AGA["Sensor1Propane"].Text + Sensor1GasComps.tbPropane.Text.Trim()).Checked = true;
                }
                // Water is handled like every other component: blank means no node, and any text
                // means a node, with no check that the text is a number.
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbWater.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1Water", XMLSettingsTree.AGA["Sensor1Water"].Text + Sensor1GasComps.tbWater.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbHydrogenSulfide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1HydrogenSulfide", XMLSettingsTree.AGA["Sensor1HydrogenSulfide"].Text + Sensor1GasComps.tbHydrogenSulfide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbHydrogen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1Hydrogen", XMLSettingsTree.AGA["Sensor1Hydrogen"].Text + Sensor1GasComps.tbHydrogen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbCarbonMonoxide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1CarbonMonoxide", XMLSettingsTree.AGA["Sensor1CarbonMonoxide"].Text + Sensor1GasComps.tbCarbonMonoxide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbOxygen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1Oxygen", XMLSettingsTree.AGA["Sensor1Oxygen"].Text + Sensor1GasComps.tbOxygen.Text.Trim()).Checked = true;
                }
                // The component order, from the butanes and pentanes through hexane to decane and
                // then helium and argon, fixes the order of the child nodes. The same order is
                // repeated for every sensor.
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbIButane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1IButane", XMLSettingsTree.AGA["Sensor1IButane"].Text + Sensor1GasComps.tbIButane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbNButane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1NButane", XMLSettingsTree.AGA["Sensor1NButane"].Text + Sensor1GasComps.tbNButane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbIPentane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1IPentane", XMLSettingsTree.AGA["Sensor1IPentane"].Text + Sensor1GasComps.tbIPentane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbNPentane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1NPentane", XMLSettingsTree.AGA["Sensor1NPentane"].Text + Sensor1GasComps.tbNPentane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbNHexane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1NHexane", XMLSettingsTree.AGA["Sensor1NHexane"].Text + Sensor1GasComps.tbNHexane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbNHeptane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1NHeptane", XMLSettingsTree.AGA["Sensor1NHeptane"].Text + Sensor1GasComps.tbNHeptane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbNOctane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1NOctane", XMLSettingsTree.AGA["Sensor1NOctane"].Text + Sensor1GasComps.tbNOctane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbNNonane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1NNonane", XMLSettingsTree.AGA["Sensor1NNonane"].Text + Sensor1GasComps.tbNNonane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbNDecane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1NDecane", XMLSettingsTree.AGA["Sensor1NDecane"].Text + Sensor1GasComps.tbNDecane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbHelium.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor1Helium", XMLSettingsTree.AGA["Sensor1Helium"].Text + Sensor1GasComps.tbHelium.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor1GasComps.tbArgon.Text.Trim()))
                {
                    // Argon is the last sensor 1 entry. The sensor 2 nodes that follow come after
                    // sensor 1's last added node, or directly after the units entry when sensor
                    // 1's panel is hidden.
                    agaNode.Nodes.Add("Sensor1Argon", XMLSettingsTree.AGA["Sensor1Argon"].Text + Sensor1GasComps.tbArgon.Text.Trim()).Checked = true;
                }
            }

            //AGA Sensor 2
            if (sensor2SettingsPanel.Visible)
            {
                // Sensor 2 repeats the sensor 1 list field for field and in the same order, using
                // Sensor2 keys, sensor 2 controls and Sensor2GasComps. Its visibility test is
                // independent of sensor 1. Adding or renaming a field means changing all four
                // sensor blocks, keeping each block's key, lookup key and control numbered alike.
                if (!string.IsNullOrEmpty(cbSensor2Model.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Model", XMLSettingsTree.AGA["Sensor2Model"].Text + cbSensor2Model.Text.Trim()).Checked = true;
                }

                // As with sensor 1, the ID text is saved unparsed. Two sensors given the same ID
                // are both saved, because nothing here compares the sensors' values.
                if (!string.IsNullOrEmpty(tbSensor2ModbusID.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2ModbusID", XMLSettingsTree.AGA["Sensor2ModbusID"].Text + tbSensor2ModbusID.Text.Trim()).Checked = true;
                }

                // Sensor 2's temperatures are stored in the trimmed form the user typed. The unit
                // choice is recorded only once, in the shared Units entry.
                if (!string.IsNullOrEmpty(tbSensor2PipeTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2PipeTemp", XMLSettingsTree.AGA["Sensor2PipeTemp"].Text + tbSensor2PipeTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2OrificeTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2OrificeTemp", XMLSettingsTree.AGA["Sensor2OrificeTemp"].Text + tbSensor2OrificeTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2BaseTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2BaseTemp", XMLSettingsTree.AGA["Sensor2BaseTemp"].Text + tbSensor2BaseTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2BasePressure.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2BasePressure", XMLSettingsTree.AGA["Sensor2BasePressure"].Text + tbSensor2BasePressure.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2OrificeSize.Text.Trim()))
                {
                    // Sizes are not parsed, so an entry such as "2.000" keeps its trailing zeros
                    // in the node text.
                    agaNode.Nodes.Add("Sensor2OrificeSize", XMLSettingsTree.AGA["Sensor2OrificeSize"].Text + tbSensor2OrificeSize.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2PipeSize.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2PipeSize", XMLSettingsTree.AGA["Sensor2PipeSize"].Text + tbSensor2PipeSize.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(cbSensor2OrificeMaterial.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2OrificeMaterial", XMLSettingsTree.AGA["Sensor2OrificeMaterial"].Text + cbSensor2OrificeMaterial.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(cbSensor2PipeMaterial.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2PipeMaterial", XMLSettingsTree.AGA["Sensor2PipeMaterial"].Text + cbSensor2PipeMaterial.Text.Trim()).Checked = true;
                }

                // Only sensor 2's own radio buttons decide this entry; a tap position chosen for
                // sensor 1 does not carry over. With neither button checked, no Sensor2TapPosition
                // node is added.
                if (rbSensor2TapUpstream.Checked || rbSensor2TapDownstream.Checked)
                {
                    agaNode.Nodes.Add("Sensor2TapPosition", XMLSettingsTree.AGA["Sensor2TapPosition"].Text + (rbSensor2TapUpstream.Checked ? "Upstream" : "Downstream")).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2FlowCompressibility.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2FlowCompressibility", XMLSettingsTree.AGA["Sensor2FlowCompressibility"].Text + tbSensor2FlowCompressibility.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2BaseCompressibility.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2BaseCompressibility", XMLSettingsTree.AGA["Sensor2BaseCompressibility"].Text + tbSensor2BaseCompressibility.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2SpecificGravity.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2SpecificGravity", XMLSettingsTree.AGA["Sensor2SpecificGravity"].Text + tbSensor2SpecificGravity.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor2AtmosphericPressure.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2AtmosphericPressure", XMLSettingsTree.AGA["Sensor2AtmosphericPressure"].Text + tbSensor2AtmosphericPressure.Text.Trim()).Checked = true;
                }
                // Sensor 2's components are read from Sensor2GasComps, a separate object from
                // Sensor1GasComps. Values typed for one sensor are therefore saved only under that
                // sensor's own keys.
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbMethane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Methane", XMLSettingsTree.AGA["Sensor2Methane"].Text + Sensor2GasComps.tbMethane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbNitrogen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Nitrogen", XMLSettingsTree.AGA["Sensor2Nitrogen"].Text + Sensor2GasComps.tbNitrogen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbCarbonDioxide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2CarbonDioxide", XMLSettingsTree.AGA["Sensor2CarbonDioxide"].Text + Sensor2GasComps.tbCarbonDioxide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbEthane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Ethane", XMLSettingsTree.AGA["Sensor2Ethane"].Text + Sensor2GasComps.tbEthane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbPropane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Propane", XMLSettingsTree.AGA["Sensor2Propane"].Text + Sensor2GasComps.tbPropane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbWater.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Water", XMLSettingsTree.AGA["Sensor2Water"].Text + Sensor2GasComps.tbWater.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbHydrogenSulfide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2HydrogenSulfide", XMLSettingsTree.AGA["Sensor2HydrogenSulfide"].Text + Sensor2GasComps.tbHydrogenSulfide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbHydrogen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Hydrogen", XMLSettingsTree.AGA["Sensor2Hydrogen"].Text + Sensor2GasComps.tbHydrogen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbCarbonMonoxide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2CarbonMonoxide", XMLSettingsTree.AGA["Sensor2CarbonMonoxide"].Text + Sensor2GasComps.tbCarbonMonoxide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbOxygen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Oxygen", XMLSettingsTree.AGA["Sensor2Oxygen"].Text + Sensor2GasComps.tbOxygen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbIButane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2IButane", XMLSettingsTree.AGA["Sensor2IButane"].Text + Sensor2GasComps.tbIButane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbNButane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2NButane", XMLSettingsTree.AGA["Sensor2NButane"].Text + Sensor2GasComps.tbNButane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbIPentane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2IPentane", XMLSettingsTree.AGA["Sensor2IPentane"].Text + Sensor2GasComps.tbIPentane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbNPentane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2NPentane", XMLSettingsTree.AGA["Sensor2NPentane"].Text + Sensor2GasComps.tbNPentane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbNHexane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2NHexane", XMLSettingsTree.AGA["Sensor2NHexane"].Text + Sensor2GasComps.tbNHexane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbNHeptane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2NHeptane", XMLSettingsTree.AGA["Sensor2NHeptane"].Text + Sensor2GasComps.tbNHeptane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbNOctane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2NOctane", XMLSettingsTree.AGA["Sensor2NOctane"].Text + Sensor2GasComps.tbNOctane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbNNonane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2NNonane", XMLSettingsTree.AGA["Sensor2NNonane"].Text + Sensor2GasComps.tbNNonane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbNDecane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2NDecane", XMLSettingsTree.AGA["Sensor2NDecane"].Text + Sensor2GasComps.tbNDecane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbHelium.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor2Helium", XMLSettingsTree.AGA["Sensor2Helium"].Text + Sensor2GasComps.tbHelium.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor2GasComps.tbArgon.Text.Trim()))
                {
                    // Last sensor 2 entry; sensor 3 entries, if its panel is visible, are appended
                    // after it.
                    agaNode.Nodes.Add("Sensor2Argon", XMLSettingsTree.AGA["Sensor2Argon"].Text + Sensor2GasComps.tbArgon.Text.Trim()).Checked = true;
                }
            }

            //AGA Sensor 3
            if (sensor3SettingsPanel.Visible)
            {

                // Sensor 3 is gated by sensor3SettingsPanel alone. A count of 2 in the sensor
                // count box does not stop these nodes from being added while this panel is
                // visible, because the count is only stored and never consulted.
                if (!string.IsNullOrEmpty(cbSensor3Model.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Model", XMLSettingsTree.AGA["Sensor3Model"].Text + cbSensor3Model.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3ModbusID.Text.Trim()))
                {
                    // The value comes from tbSensor3ModbusID and is stored under Sensor3 keys. A
                    // block copied without renumbering every control and key would save one
                    // sensor's value under another's key, so keep the numbers matched.
                    agaNode.Nodes.Add("Sensor3ModbusID", XMLSettingsTree.AGA["Sensor3ModbusID"].Text + tbSensor3ModbusID.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3PipeTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3PipeTemp", XMLSettingsTree.AGA["Sensor3PipeTemp"].Text + tbSensor3PipeTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3OrificeTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3OrificeTemp", XMLSettingsTree.AGA["Sensor3OrificeTemp"].Text + tbSensor3OrificeTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3BaseTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3BaseTemp", XMLSettingsTree.AGA["Sensor3BaseTemp"].Text + tbSensor3BaseTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3BasePressure.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3BasePressure", XMLSettingsTree.AGA["Sensor3BasePressure"].Text + tbSensor3BasePressure.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3OrificeSize.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3OrificeSize", XMLSettingsTree.AGA["Sensor3OrificeSize"].Text + tbSensor3OrificeSize.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3PipeSize.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3PipeSize", XMLSettingsTree.AGA["Sensor3PipeSize"].Text + tbSensor3PipeSize.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(cbSensor3OrificeMaterial.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3OrificeMaterial", XMLSettingsTree.AGA["Sensor3OrificeMaterial"].Text + cbSensor3OrificeMaterial.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(cbSensor3PipeMaterial.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3PipeMaterial", XMLSettingsTree.AGA["Sensor3PipeMaterial"].Text + cbSensor3PipeMaterial.Text.Trim()).Checked = true;
                }

                // Sensor 3's tap entry follows the same two-button rule: upstream checked gives
                // Upstream, downstream checked gives Downstream, and neither gives no node.
                if (rbSensor3TapUpstream.Checked || rbSensor3TapDownstream.Checked)
                {
                    agaNode.Nodes.Add("Sensor3TapPosition", XMLSettingsTree.AGA["Sensor3TapPosition"].Text + (rbSensor3TapUpstream.Checked ? "Upstream" : "Downstream")).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3FlowCompressibility.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3FlowCompressibility", XMLSettingsTree.AGA["Sensor3FlowCompressibility"].Text + tbSensor3FlowCompressibility.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3BaseCompressibility.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3BaseCompressibility", XMLSettingsTree.AGA["Sensor3BaseCompressibility"].Text + tbSensor3BaseCompressibility.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3SpecificGravity.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3SpecificGravity", XMLSettingsTree.AGA["Sensor3SpecificGravity"].Text + tbSensor3SpecificGravity.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor3AtmosphericPressure.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3AtmosphericPressure", XMLSettingsTree.AGA["Sensor3AtmosphericPressure"].Text + tbSensor3AtmosphericPressure.Text.Trim()).Checked = true;
                }
                // Sensor3GasComps supplies sensor 3's components. As for the other sensors, the
                // panel's visibility, not the object's, decides whether they are read.
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbMethane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Methane", XMLSettingsTree.AGA["Sensor3Methane"].Text + Sensor3GasComps.tbMethane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbNitrogen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Nitrogen", XMLSettingsTree.AGA["Sensor3Nitrogen"].Text + Sensor3GasComps.tbNitrogen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbCarbonDioxide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3CarbonDioxide", XMLSettingsTree.AGA["Sensor3CarbonDioxide"].Text + Sensor3GasComps.tbCarbonDioxide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbEthane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Ethane", XMLSettingsTree.AGA["Sensor3Ethane"].Text + Sensor3GasComps.tbEthane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbPropane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Propane", XMLSettingsTree.AGA["Sensor3Propane"].Text + Sensor3GasComps.tbPropane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbWater.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Water", XMLSettingsTree.AGA["Sensor3Water"].Text + Sensor3GasComps.tbWater.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbHydrogenSulfide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3HydrogenSulfide", XMLSettingsTree.AGA["Sensor3HydrogenSulfide"].Text + Sensor3GasComps.tbHydrogenSulfide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbHydrogen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Hydrogen", XMLSettingsTree.AGA["Sensor3Hydrogen"].Text + Sensor3GasComps.tbHydrogen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbCarbonMonoxide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3CarbonMonoxide", XMLSettingsTree.AGA["Sensor3CarbonMonoxide"].Text + Sensor3GasComps.tbCarbonMonoxide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbOxygen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Oxygen", XMLSettingsTree.AGA["Sensor3Oxygen"].Text + Sensor3GasComps.tbOxygen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbIButane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3IButane", XMLSettingsTree.AGA["Sensor3IButane"].Text + Sensor3GasComps.tbIButane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbNButane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3NButane", XMLSettingsTree.AGA["Sensor3NButane"].Text + Sensor3GasComps.tbNButane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbIPentane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3IPentane", XMLSettingsTree.AGA["Sensor3IPentane"].Text + Sensor3GasComps.tbIPentane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbNPentane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3NPentane", XMLSettingsTree.AGA["Sensor3NPentane"].Text + Sensor3GasComps.tbNPentane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbNHexane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3NHexane", XMLSettingsTree.AGA["Sensor3NHexane"].Text + Sensor3GasComps.tbNHexane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbNHeptane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3NHeptane", XMLSettingsTree.AGA["Sensor3NHeptane"].Text + Sensor3GasComps.tbNHeptane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbNOctane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3NOctane", XMLSettingsTree.AGA["Sensor3NOctane"].Text + Sensor3GasComps.tbNOctane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbNNonane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3NNonane", XMLSettingsTree.AGA["Sensor3NNonane"].Text + Sensor3GasComps.tbNNonane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbNDecane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3NDecane", XMLSettingsTree.AGA["Sensor3NDecane"].Text + Sensor3GasComps.tbNDecane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbHelium.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor3Helium", XMLSettingsTree.AGA["Sensor3Helium"].Text + Sensor3GasComps.tbHelium.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor3GasComps.tbArgon.Text.Trim()))
                {
                    // Last sensor 3 entry.
                    agaNode.Nodes.Add("Sensor3Argon", XMLSettingsTree.AGA["Sensor3Argon"].Text + Sensor3GasComps.tbArgon.Text.Trim()).Checked = true;
                }
            }

            //AGA Sensor 4
            if (sensor4SettingsPanel.Visible)
            {
                // Sensor 4 is the final block. Its nodes are the last children added, and they
                // appear only when sensor4SettingsPanel is visible, again regardless of the saved
                // sensor count.
                if (!string.IsNullOrEmpty(cbSensor4Model.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Model", XMLSettingsTree.AGA["Sensor4Model"].Text + cbSensor4Model.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4ModbusID.Text.Trim()))
                {
                    // Sensor 4's ID is saved as typed, with the same blank-means-absent rule as
                    // the other sensors.
                    agaNode.Nodes.Add("Sensor4ModbusID", XMLSettingsTree.AGA["Sensor4ModbusID"].Text + tbSensor4ModbusID.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4PipeTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4PipeTemp", XMLSettingsTree.AGA["Sensor4PipeTemp"].Text + tbSensor4PipeTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4OrificeTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4OrificeTemp", XMLSettingsTree.AGA["Sensor4OrificeTemp"].Text + tbSensor4OrificeTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4BaseTemp.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4BaseTemp", XMLSettingsTree.AGA["Sensor4BaseTemp"].Text + tbSensor4BaseTemp.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4BasePressure.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4BasePressure", XMLSettingsTree.AGA["Sensor4BasePressure"].Text + tbSensor4BasePressure.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4OrificeSize.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4OrificeSize", XMLSettingsTree.AGA["Sensor4OrificeSize"].Text + tbSensor4OrificeSize.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4PipeSize.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4PipeSize", XMLSettingsTree.AGA["Sensor4PipeSize"].Text + tbSensor4PipeSize.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(cbSensor4OrificeMaterial.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4OrificeMaterial", XMLSettingsTree.AGA["Sensor4OrificeMaterial"].Text + cbSensor4OrificeMaterial.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(cbSensor4PipeMaterial.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4PipeMaterial", XMLSettingsTree.AGA["Sensor4PipeMaterial"].Text + cbSensor4PipeMaterial.Text.Trim()).Checked = true;
                }

                if (rbSensor4TapUpstream.Checked || rbSensor4TapDownstream.Checked)
                {
                    // With sensor 4's upstream button checked, the node text is the
                    // Sensor4TapPosition prefix followed by Upstream. With neither button checked,
                    // the entry is omitted.
                    agaNode.Nodes.Add("Sensor4TapPosition", XMLSettingsTree.AGA["Sensor4TapPosition"].Text + (rbSensor4TapUpstream.Checked ? "Upstream" : "Downstream")).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4FlowCompressibility.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4FlowCompressibility", XMLSettingsTree.AGA["Sensor4FlowCompressibility"].Text + tbSensor4FlowCompressibility.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4BaseCompressibility.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4BaseCompressibility", XMLSettingsTree.AGA["Sensor4BaseCompressibility"].Text + tbSensor4BaseCompressibility.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4SpecificGravity.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4SpecificGravity", XMLSettingsTree.AGA["Sensor4SpecificGravity"].Text + tbSensor4SpecificGravity.Text.Trim()).Checked = true;
                }

                if (!string.IsNullOrEmpty(tbSensor4AtmosphericPressure.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4AtmosphericPressure", XMLSettingsTree.AGA["Sensor4AtmosphericPressure"].Text + tbSensor4AtmosphericPressure.Text.Trim()).Checked = true;
                }
                // Example: with sensor 4 visible and only the argon box holding " 0.1 ", the sole
                // sensor 4 component node is Sensor4Argon, with text ending in 0.1.
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbMethane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Methane", XMLSettingsTree.AGA["Sensor4Methane"].Text + Sensor4GasComps.tbMethane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbNitrogen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Nitrogen", XMLSettingsTree.AGA["Sensor4Nitrogen"].Text + Sensor4GasComps.tbNitrogen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbCarbonDioxide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4CarbonDioxide", XMLSettingsTree.AGA["Sensor4CarbonDioxide"].Text + Sensor4GasComps.tbCarbonDioxide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbEthane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Ethane", XMLSettingsTree.AGA["Sensor4Ethane"].Text + Sensor4GasComps.tbEthane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbPropane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Propane", XMLSettingsTree.AGA["Sensor4Propane"].Text + Sensor4GasComps.tbPropane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbWater.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Water", XMLSettingsTree.AGA["Sensor4Water"].Text + Sensor4GasComps.tbWater.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbHydrogenSulfide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4HydrogenSulfide", XMLSettingsTree.AGA["Sensor4HydrogenSulfide"].Text + Sensor4GasComps.tbHydrogenSulfide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbHydrogen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Hydrogen", XMLSettingsTree.AGA["Sensor4Hydrogen"].Text + Sensor4GasComps.tbHydrogen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbCarbonMonoxide.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4CarbonMonoxide", XMLSettingsTree.AGA["Sensor4CarbonMonoxide"].Text + Sensor4GasComps.tbCarbonMonoxide.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbOxygen.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Oxygen", XMLSettingsTree.AGA["Sensor4Oxygen"].Text + Sensor4GasComps.tbOxygen.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbIButane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4IButane", XMLSettingsTree.AGA["Sensor4IButane"].Text + Sensor4GasComps.tbIButane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbNButane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4NButane", XMLSettingsTree.AGA["Sensor4NButane"].Text + Sensor4GasComps.tbNButane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbIPentane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4IPentane", XMLSettingsTree.AGA["Sensor4IPentane"].Text + Sensor4GasComps.tbIPentane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbNPentane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4NPentane", XMLSettingsTree.AGA["Sensor4NPentane"].Text + Sensor4GasComps.tbNPentane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbNHexane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4NHexane", XMLSettingsTree.AGA["Sensor4NHexane"].Text + Sensor4GasComps.tbNHexane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbNHeptane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4NHeptane", XMLSettingsTree.AGA["Sensor4NHeptane"].Text + Sensor4GasComps.tbNHeptane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbNOctane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4NOctane", XMLSettingsTree.AGA["Sensor4NOctane"].Text + Sensor4GasComps.tbNOctane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbNNonane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4NNonane", XMLSettingsTree.AGA["Sensor4NNonane"].Text + Sensor4GasComps.tbNNonane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbNDecane.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4NDecane", XMLSettingsTree.AGA["Sensor4NDecane"].Text + Sensor4GasComps.tbNDecane.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbHelium.Text.Trim()))
                {
                    agaNode.Nodes.Add("Sensor4Helium", XMLSettingsTree.AGA["Sensor4Helium"].Text + Sensor4GasComps.tbHelium.Text.Trim()).Checked = true;
                }
                if (!string.IsNullOrEmpty(Sensor4GasComps.tbArgon.Text.Trim()))
                {
                    // This is the last node the method can add. Once the sensor 4 block ends,
                    // control returns to the caller with agaNode holding every entry added above,
                    // in statement order.
                    agaNode.Nodes.Add("Sensor4Argon", XMLSettingsTree.AGA["Sensor4Argon"].Text + Sensor4GasComps.tbArgon.Text.Trim()).Checked = true;
                }
            }
        }
    }
}
