/*
 * Populates the AGA configuration dialog's controls from settings held in a TreeNodeCollection,
 * one key at a time. Each value comes from parent.GetSelectedTreeNodeSetting, and a control is
 * written only when that call returns true, so absent keys leave whatever the control already
 * showed. The keys fall into three groups: system values (polling interval and sensor count), the
 * shared unit choice, and four sensor blocks that repeat the same field suffixes under the
 * prefixes Sensor1 to Sensor4. Free-text values go straight into text boxes. Models, materials,
 * units and tap position become combo box indexes or radio button states. Nothing is validated or
 * returned, and the method keeps no state of its own beyond the form's controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using SFCore.AGA;
using static System.String;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
        /// <summary>
        /// Copy AGA polling settings from the pane's (work area) InnerTreeNodes to the Configure PATRIoT dialog.
        /// </summary>
        public void ApplyAGASettingsOffline(TreeNodeCollection nodes)
        {
            // read system settings
            if (parent.GetSelectedTreeNodeSetting(nodes, "PollingInterval", out string pollingInterval))
            {
                // The interval string is copied as is, with no numeric check, so text such as
                // "abc" reaches the text box unchanged.
                tbPollingInterval.Text = pollingInterval;
            }

            // The count is applied only when three checks pass in order: the key exists, the text
            // parses as an unsigned integer, and it is greater than zero. A value of "0", "-2" or
            // "four" falls through and leaves the current selection alone. Because of
            // short-circuit evaluation, TryParse never runs when the key is missing.
            if (parent.GetSelectedTreeNodeSetting(nodes, "SensorCount", out string sCount)
                && uint.TryParse(sCount, out uint count)
                && 0 < count)
            {
                // The combo box is zero-based while the count starts at one, so a count of 1
                // selects index 0 and a count of 4 selects index 3. The count must not exceed the
                // number of entries in cbAGASensorCount, because ComboBox.SelectedIndex throws
                // ArgumentOutOfRangeException for an index past its items.
                cbAGASensorCount.SelectedIndex = (int)count - 1;
            }

            // read common settings
            if (parent.GetSelectedTreeNodeSetting(nodes, "Units", out string units))
            {
                // The comparison is exact and case-sensitive. Only "Metric" selects metric units,
                // and any other stored text, including "metric" or an empty string, selects
                // imperial.
                bool m = units == "Metric";
                rbMetricUnits.Checked = m;
                // Both radio buttons are set from m and !m rather than relying on grouping, so
                // exactly one of the pair ends up checked.
                rbImperialUnits.Checked = !m;
            }
            // read Sensor1 settings
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Model", out string s1Model)
                && Sensor.Model.TryParse(s1Model, out Sensor.Model model1))
            {
                // Sensor.Model.TryParse turns the stored text into a model, and its Index is used
                // directly as the combo position, so the entries in cbSensor1Model must be ordered
                // to match the Index values. Text that does not parse leaves the current model
                // selection untouched.
                cbSensor1Model.SelectedIndex = model1.Index;
            }

            // Each per-sensor key is the prefix Sensor1 plus a field suffix. The same suffixes
            // repeat for Sensor2 to Sensor4 below, so a new per-sensor field has to be added in
            // all four blocks to keep them in step.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1ModbusID", out string s1modbusId))
            {
                // Like every text box in this block, the Modbus ID is copied verbatim, so leading
                // zeros or spaces in the stored value appear in the dialog exactly as stored.
                tbSensor1ModbusID.Text = s1modbusId;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1PipeTemp", out string s1pipeTemp))
            {
                tbSensor1PipeTemp.Text = s1pipeTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1OrificeTemp", out string s1orificeTemp))
            {
                tbSensor1OrificeTemp.Text = s1orificeTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1BaseTemp", out string s1baseTemp))
            {
                tbSensor1BaseTemp.Text = s1baseTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1BasePressure", out string s1basePressure))
            {
                tbSensor1BasePressure.Text = s1basePressure;
            }
            // Orifice and pipe sizes are copied as text, so their units and decimal format are
            // whatever the stored string holds; nothing converts them here.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1OrificeSize", out string s1orificeSize))
            {
                tbSensor1OrificeSize.Text = s1orificeSize;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1PipeSize", out string s1pipeSize))
            {
                tbSensor1PipeSize.Text = s1pipeSize;
            }
            // Orifice and pipe material both go through Sensor.Material.TryParse and then Index,
            // so both combo boxes must list materials in the same Index order.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1OrificeMaterial", out string s1orificeMaterial)
                && Sensor.Material.TryParse(s1orificeMaterial, out Sensor.Material material1))
            {
                cbSensor1OrificeMaterial.SelectedIndex = material1.Index;
            }
            // Each out variable in this method needs a unique name, because a variable declared in
            // an if condition stays in scope for the rest of the enclosing method body. This is
            // why the names carry suffixes such as material2 and s1gO0.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1PipeMaterial", out string s1pipeMaterial)
                && Sensor.Material.TryParse(s1pipeMaterial, out Sensor.Material material2))
            {
                cbSensor1PipeMaterial.SelectedIndex = material2.Index;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1TapPosition", out string s1tapPos))
            {
                // As with units, only the exact text "Upstream" checks the upstream button;
                // "Downstream", "upstream" or any other value checks downstream instead.
                bool m = s1tapPos == "Upstream";
                rbSensor1TapUpstream.Checked = m; rbSensor1TapDownstream.Checked = !m;
            }
            // Compressibility, specific gravity and atmospheric pressure are copied as text
            // without conversion, so a stored value appears the same whichever unit radio button
            // was selected above.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1FlowCompressibility", out string s1flowComp))
            {
                tbSensor1FlowCompressibility.Text = s1flowComp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1BaseCompressibility", out string s1baseComp))
            {
                tbSensor1BaseCompressibility.Text = s1baseComp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1SpecificGravity", out string s1sg))
            {
                tbSensor1SpecificGravity.Text = s1sg;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1AtmosphericPressure", out string s1atmo))
            {
                tbSensor1AtmosphericPressure.Text = s1atmo;
            }
            // Gas component values go into text boxes held by Sensor1GasComps rather than directly
            // on this form. Each component has its own key, so a partial composition updates only
            // the components present and leaves the others as they were. Nothing here checks that
            // the components add up to any total.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Methane", out string s1gm))
            {
                Sensor1GasComps.tbMethane.Text = s1gm;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Nitrogen", out string s1gn))
            {
                Sensor1GasComps.tbNitrogen.Text = s1gn;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1CarbonDioxide", out string s1gc))
            {
                Sensor1GasComps.tbCarbonDioxide.Text = s1gc;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Ethane", out string s1ge))
            {
                Sensor1GasComps.tbEthane.Text = s1ge;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Propane", out string s1gp))
            {
                Sensor1GasComps.tbPropane.Text = s1gp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Water", out string s1gw))
            {
                Sensor1GasComps.tbWater.Text = s1gw;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1HydrogenSulfide", out string s1gh))
            {
                Sensor1GasComps.tbHydrogenSulfide.Text = s1gh;
            }
            // Hydrogen and HydrogenSulfide are separate keys, so each writes its own text box and
            // neither overwrites the other.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Hydrogen", out string s1gY))
            {
                Sensor1GasComps.tbHydrogen.Text = s1gY;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1CarbonMonoxide", out string s1gC))
            {
                Sensor1GasComps.tbCarbonMonoxide.Text = s1gC;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Oxygen", out string s1gO))
            {
                Sensor1GasComps.tbOxygen.Text = s1gO;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1IButane", out string s1gI))
            {
                Sensor1GasComps.tbIButane.Text = s1gI;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1NButane", out string s1gB))
            {
                Sensor1GasComps.tbNButane.Text = s1gB;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1IPentane", out string s1gA))
            {
                Sensor1GasComps.tbIPentane.Text = s1gA;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1NPentane", out string s1gN))
            {
                Sensor1GasComps.tbNPentane.Text = s1gN;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1NHexane", out string s1gH))
            {
                Sensor1GasComps.tbNHexane.Text = s1gH;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1NHeptane", out string s1gM))
            {
                Sensor1GasComps.tbNHeptane.Text = s1gM;
            }
            // The pattern continues unchanged for the heavier components; the position of a key in
            // this list does not affect the result, since each key writes a different text box.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1NOctane", out string s1gO0))
            {
                Sensor1GasComps.tbNOctane.Text = s1gO0;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1NNonane", out string s1gN1))
            {
                Sensor1GasComps.tbNNonane.Text = s1gN1;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1NDecane", out string s1gD))
            {
                Sensor1GasComps.tbNDecane.Text = s1gD;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Helium", out string s1gHe))
            {
                Sensor1GasComps.tbHelium.Text = s1gHe;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor1Argon", out string s1gA0))
            {
                // Argon is the last Sensor1 key. After it, the same sequence restarts for Sensor2
                // with its own controls and its own GasComps holder.
                Sensor1GasComps.tbArgon.Text = s1gA0;
            }


            // read Sensor2 settings
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Model", out string s2Model)
                && Sensor.Model.TryParse(s2Model, out Sensor.Model model2))
            {
                // Sensor 2 uses the same Model.TryParse-to-Index mapping, so cbSensor2Model must
                // follow the same order. Its keys are read even when the sensor count above is
                // lower than 2, because nothing in this method depends on that count.
                cbSensor2Model.SelectedIndex = model2.Index;
            }

            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2ModbusID", out string s2modbusId))
            {
                // Sensor2ModbusID is read independently of Sensor1ModbusID. No comparison is made
                // between them, so two sensors with the same ID are both copied unchanged.
                tbSensor2ModbusID.Text = s2modbusId;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2PipeTemp", out string s2pipeTemp))
            {
                tbSensor2PipeTemp.Text = s2pipeTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2OrificeTemp", out string s2orificeTemp))
            {
                tbSensor2OrificeTemp.Text = s2orificeTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2BaseTemp", out string s2baseTemp))
            {
                tbSensor2BaseTemp.Text = s2baseTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2BasePressure", out string s2basePressure))
            {
                tbSensor2BasePressure.Text = s2basePressure;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2OrificeSize", out string s2orificeSize))
            {
                tbSensor2OrificeSize.Text = s2orificeSize;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2PipeSize", out string s2pipeSize))
            {
                tbSensor2PipeSize.Text = s2pipeSize;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2OrificeMaterial", out string s2orificeMaterial)
                && Sensor.Material.TryParse(s2orificeMaterial, out Sensor.Material material3))
            {
                // Setting SelectedIndex on a combo box raises its SelectedIndexChanged event when
                // the index changes. Any handler wired to these controls therefore runs during
                // this method, in the order the keys are processed.
                cbSensor2OrificeMaterial.SelectedIndex = material3.Index;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2PipeMaterial", out string s2pipeMaterial)
                && Sensor.Material.TryParse(s2pipeMaterial, out Sensor.Material material4))
            {
                cbSensor2PipeMaterial.SelectedIndex = material4.Index;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2TapPosition", out string s2tapPos))
            {
                // The name m can be reused here because each earlier m is declared inside its own
                // if body and goes out of scope at the closing brace, unlike the out variables in
                // the conditions.
                bool m = s2tapPos == "Upstream";
                rbSensor2TapUpstream.Checked = m; rbSensor2TapDownstream.Checked = !m;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2FlowCompressibility", out string s2flowComp))
            {
                tbSensor2FlowCompressibility.Text = s2flowComp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2BaseCompressibility", out string s2baseComp))
            {
                tbSensor2BaseCompressibility.Text = s2baseComp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2SpecificGravity", out string s2sg))
            {
                tbSensor2SpecificGravity.Text = s2sg;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2AtmosphericPressure", out string s2atmo))
            {
                tbSensor2AtmosphericPressure.Text = s2atmo;
            }
            // Sensor2GasComps is a separate holder from Sensor1GasComps, so each sensor keeps its
            // own composition, and filling one sensor never touches another sensor's text boxes.
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Methane", out string s2gm))
            {
                Sensor2GasComps.tbMethane.Text = s2gm;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Nitrogen", out string s2gn))
            {
                Sensor2GasComps.tbNitrogen.Text = s2gn;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2CarbonDioxide", out string s2gc))
            {
                Sensor2GasComps.tbCarbonDioxide.Text = s2gc;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Ethane", out string s2ge))
            {
                Sensor2GasComps.tbEthane.Text = s2ge;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Propane", out string s2gp))
            {
                Sensor2GasComps.tbPropane.Text = s2gp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Water", out string s2gw))
            {
                Sensor2GasComps.tbWater.Text = s2gw;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2HydrogenSulfide", out string s2gh))
            {
                Sensor2GasComps.tbHydrogenSulfide.Text = s2gh;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Hydrogen", out string s2gY))
            {
                Sensor2GasComps.tbHydrogen.Text = s2gY;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2CarbonMonoxide", out string s2gC))
            {
                Sensor2GasComps.tbCarbonMonoxide.Text = s2gC;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Oxygen", out string s2gO))
            {
                Sensor2GasComps.tbOxygen.Text = s2gO;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2IButane", out string s2gI))
            {
                Sensor2GasComps.tbIButane.Text = s2gI;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2NButane", out string s2gB))
            {
                Sensor2GasComps.tbNButane.Text = s2gB;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2IPentane", out string s2gA))
            {
                Sensor2GasComps.tbIPentane.Text = s2gA;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2NPentane", out string s2gN))
            {
                Sensor2GasComps.tbNPentane.Text = s2gN;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2NHexane", out string s2gH))
            {
                Sensor2GasComps.tbNHexane.Text = s2gH;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2NHeptane", out string s2gM))
            {
                Sensor2GasComps.tbNHeptane.Text = s2gM;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2NOctane", out string s2gO0))
            {
                Sensor2GasComps.tbNOctane.Text = s2gO0;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2NNonane", out string s2gN1))
            {
                Sensor2GasComps.tbNNonane.Text = s2gN1;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2NDecane", out string s2gD))
            {
                Sensor2GasComps.tbNDecane.Text = s2gD;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Helium", out string s2gHe))
            {
                Sensor2GasComps.tbHelium.Text = s2gHe;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor2Argon", out string s2gA0))
            {
                // The Sensor2 block ends here. Nothing clears the fields of a sensor whose keys
                // are missing, so a collection holding only Sensor1 data leaves the Sensor2 to
                // Sensor4 controls showing their earlier contents.
                Sensor2GasComps.tbArgon.Text = s2gA0;
            }

            // read Sensor3 settings
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Model", out string s3Model)
                && Sensor.Model.TryParse(s3Model, out Sensor.Model model3))
            {
                // Sensor3 follows the same steps. A Model text that fails to parse does not stop
                // the method; every failure path only skips one assignment, and processing
                // continues with the next key.
                cbSensor3Model.SelectedIndex = model3.Index;
            }

            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3ModbusID", out string s3modbusId))
            {
                // The text is assigned even when the setting exists but is blank. In that case the
                // box is cleared rather than left unchanged, since only a false return from the
                // lookup prevents the write.
                tbSensor3ModbusID.Text = s3modbusId;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3PipeTemp", out string s3pipeTemp))
            {
                tbSensor3PipeTemp.Text = s3pipeTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3OrificeTemp", out string s3orificeTemp))
            {
                tbSensor3OrificeTemp.Text = s3orificeTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3BaseTemp", out string s3baseTemp))
            {
                tbSensor3BaseTemp.Text = s3baseTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3BasePressure", out string s3basePressure))
            {
                tbSensor3BasePressure.Text = s3basePressure;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3OrificeSize", out string s3orificeSize))
            {
                tbSensor3OrificeSize.Text = s3orificeSize;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3PipeSize", out string s3pipeSize))
            {
                tbSensor3PipeSize.Text = s3pipeSize;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3OrificeMaterial", out string s3orificeMaterial)
                && Sensor.Material.TryParse(s3orificeMaterial, out Sensor.Material material5))
            {
                // The match is made by Sensor.Material.TryParse, so the combo's own item text
                // plays no part. Only Index decides which entry is selected.
                cbSensor3OrificeMaterial.SelectedIndex = material5.Index;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3PipeMaterial", out string s3pipeMaterial)
                && Sensor.Material.TryParse(s3pipeMaterial, out Sensor.Material material6))
            {
                cbSensor3PipeMaterial.SelectedIndex = material6.Index;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3TapPosition", out string s3tapPos))
            {
                // A tap position that is present but empty does not equal "Upstream", so it checks
                // the downstream button.
                bool m = s3tapPos == "Upstream";
                rbSensor3TapUpstream.Checked = m; rbSensor3TapDownstream.Checked = !m;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3FlowCompressibility", out string s3flowComp))
            {
                tbSensor3FlowCompressibility.Text = s3flowComp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3BaseCompressibility", out string s3baseComp))
            {
                tbSensor3BaseCompressibility.Text = s3baseComp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3SpecificGravity", out string s3sg))
            {
                tbSensor3SpecificGravity.Text = s3sg;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3AtmosphericPressure", out string s3atmo))
            {
                tbSensor3AtmosphericPressure.Text = s3atmo;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Methane", out string s3gm))
            {
                // Each gas component is a separate call. One sensor takes 36 calls, 15 for its
                // setup fields and 21 for gas components, which gives 147 calls for the whole
                // method once the three system and unit keys are added.
                Sensor3GasComps.tbMethane.Text = s3gm;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Nitrogen", out string s3gn))
            {
                Sensor3GasComps.tbNitrogen.Text = s3gn;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3CarbonDioxide", out string s3gc))
            {
                Sensor3GasComps.tbCarbonDioxide.Text = s3gc;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Ethane", out string s3ge))
            {
                Sensor3GasComps.tbEthane.Text = s3ge;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Propane", out string s3gp))
            {
                Sensor3GasComps.tbPropane.Text = s3gp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Water", out string s3gw))
            {
                Sensor3GasComps.tbWater.Text = s3gw;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3HydrogenSulfide", out string s3gh))
            {
                Sensor3GasComps.tbHydrogenSulfide.Text = s3gh;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Hydrogen", out string s3gY))
            {
                Sensor3GasComps.tbHydrogen.Text = s3gY;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3CarbonMonoxide", out string s3gC))
            {
                Sensor3GasComps.tbCarbonMonoxide.Text = s3gC;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Oxygen", out string s3gO))
            {
                Sensor3GasComps.tbOxygen.Text = s3gO;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3IButane", out string s3gI))
            {
                Sensor3GasComps.tbIButane.Text = s3gI;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3NButane", out string s3gB))
            {
                Sensor3GasComps.tbNButane.Text = s3gB;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3IPentane", out string s3gA))
            {
                Sensor3GasComps.tbIPentane.Text = s3gA;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3NPentane", out string s3gN))
            {
                Sensor3GasComps.tbNPentane.Text = s3gN;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3NHexane", out string s3gH))
            {
                Sensor3GasComps.tbNHexane.Text = s3gH;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3NHeptane", out string s3gM))
            {
                Sensor3GasComps.tbNHeptane.Text = s3gM;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3NOctane", out string s3gO0))
            {
                Sensor3GasComps.tbNOctane.Text = s3gO0;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3NNonane", out string s3gN1))
            {
                Sensor3GasComps.tbNNonane.Text = s3gN1;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3NDecane", out string s3gD))
            {
                Sensor3GasComps.tbNDecane.Text = s3gD;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Helium", out string s3gHe))
            {
                Sensor3GasComps.tbHelium.Text = s3gHe;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor3Argon", out string s3gA0))
            {
                // Sensor3Argon closes the Sensor3 gas list, which uses the same key order as
                // Sensor1 and Sensor2.
                Sensor3GasComps.tbArgon.Text = s3gA0;
            }

            // read Sensor4 settings
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Model", out string s4Model)
                && Sensor.Model.TryParse(s4Model, out Sensor.Model model4))
            {
                // Sensor4 is the last block and is processed even when SensorCount selected fewer
                // sensors, in the same way as Sensor2 and Sensor3.
                cbSensor4Model.SelectedIndex = model4.Index;
            }

            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4ModbusID", out string s4modbusId))
            {
                // As in the other blocks, no range check is made on the ID, so any stored text,
                // numeric or not, reaches tbSensor4ModbusID.
                tbSensor4ModbusID.Text = s4modbusId;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4PipeTemp", out string s4pipeTemp))
            {
                tbSensor4PipeTemp.Text = s4pipeTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4OrificeTemp", out string s4orificeTemp))
            {
                tbSensor4OrificeTemp.Text = s4orificeTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4BaseTemp", out string s4baseTemp))
            {
                tbSensor4BaseTemp.Text = s4baseTemp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4BasePressure", out string s4basePressure))
            {
                tbSensor4BasePressure.Text = s4basePressure;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4OrificeSize", out string s4orificeSize))
            {
                tbSensor4OrificeSize.Text = s4orificeSize;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4PipeSize", out string s4pipeSize))
            {
                tbSensor4PipeSize.Text = s4pipeSize;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4OrificeMaterial", out string s4orificeMaterial)
                && Sensor.Material.TryParse(s4orificeMaterial, out Sensor.Material material7))
            {
                // material7 and material8 are the last of the eight material out variables, two
                // per sensor, each named uniquely because of the method-wide scope of out
                // declarations.
                cbSensor4OrificeMaterial.SelectedIndex = material7.Index;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4PipeMaterial", out string s4pipeMaterial)
                && Sensor.Material.TryParse(s4pipeMaterial, out Sensor.Material material8))
            {
                cbSensor4PipeMaterial.SelectedIndex = material8.Index;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4TapPosition", out string s4tapPos))
            {
                // Same exact-match rule as the other tap positions: anything other than "Upstream"
                // checks rbSensor4TapDownstream.
                bool m = s4tapPos == "Upstream";
                rbSensor4TapUpstream.Checked = m; rbSensor4TapDownstream.Checked = !m;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4FlowCompressibility", out string s4flowComp))
            {
                tbSensor4FlowCompressibility.Text = s4flowComp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4BaseCompressibility", out string s4baseComp))
            {
                tbSensor4BaseCompressibility.Text = s4baseComp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4SpecificGravity", out string s4sg))
            {
                tbSensor4SpecificGravity.Text = s4sg;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4AtmosphericPressure", out string s4atmo))
            {
                tbSensor4AtmosphericPressure.Text = s4atmo;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Methane", out string s4gm))
            {
                // Sensor4GasComps receives the same 21 components as the other holders, each
                // written only when its Sensor4 key is found.
                Sensor4GasComps.tbMethane.Text = s4gm;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Nitrogen", out string s4gn))
            {
                Sensor4GasComps.tbNitrogen.Text = s4gn;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4CarbonDioxide", out string s4gc))
            {
                Sensor4GasComps.tbCarbonDioxide.Text = s4gc;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Ethane", out string s4ge))
            {
                Sensor4GasComps.tbEthane.Text = s4ge;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Propane", out string s4gp))
            {
                Sensor4GasComps.tbPropane.Text = s4gp;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Water", out string s4gw))
            {
                Sensor4GasComps.tbWater.Text = s4gw;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4HydrogenSulfide", out string s4gh))
            {
                Sensor4GasComps.tbHydrogenSulfide.Text = s4gh;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Hydrogen", out string s4gY))
            {
                Sensor4GasComps.tbHydrogen.Text = s4gY;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4CarbonMonoxide", out string s4gC))
            {
                Sensor4GasComps.tbCarbonMonoxide.Text = s4gC;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Oxygen", out string s4gO))
            {
                Sensor4GasComps.tbOxygen.Text = s4gO;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4IButane", out string s4gI))
            {
                Sensor4GasComps.tbIButane.Text = s4gI;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4NButane", out string s4gB))
            {
                Sensor4GasComps.tbNButane.Text = s4gB;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4IPentane", out string s4gA))
            {
                Sensor4GasComps.tbIPentane.Text = s4gA;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4NPentane", out string s4gN))
            {
                Sensor4GasComps.tbNPentane.Text = s4gN;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4NHexane", out string s4gH))
            {
                Sensor4GasComps.tbNHexane.Text = s4gH;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4NHeptane", out string s4gM))
            {
                Sensor4GasComps.tbNHeptane.Text = s4gM;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4NOctane", out string s4gO0))
            {
                Sensor4GasComps.tbNOctane.Text = s4gO0;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4NNonane", out string s4gN1))
            {
                Sensor4GasComps.tbNNonane.Text = s4gN1;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4NDecane", out string s4gD))
            {
                Sensor4GasComps.tbNDecane.Text = s4gD;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Helium", out string s4gHe))
            {
                Sensor4GasComps.tbHelium.Text = s4gHe;
            }
            if (parent.GetSelectedTreeNodeSetting(nodes, "Sensor4Argon", out string s4gA0))
            {
                // Sensor4Argon is the final key. The method is void, so a caller cannot learn from
                // it how many settings were found or which parse steps were skipped.
                Sensor4GasComps.tbArgon.Text = s4gA0;
            }

        }
    }
}
