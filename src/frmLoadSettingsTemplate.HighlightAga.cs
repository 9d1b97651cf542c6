/*
 * Marks the settings in a loaded template tree that differ from the configuration currently held
 * in parentForm.patriot, so a user can see what applying the template would change.
 * HighlightAGASettings reads each named node's text through GetTreeNodeSetting and converts it to
 * the type of the matching live field. It then compares the two values and paints the node yellow
 * on a mismatch. The global polling interval, sensor count and units are checked first. The same
 * field list is then checked for each of four sensors, with node prefixes Sensor1 to Sensor4
 * mapped to Sensors[0] to Sensors[3]. The boolean result tells the caller whether any node was
 * painted, so it can tell a template that changes something from one that changes nothing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SFCore;
using SFCore.AGA;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate : Form
    {
        /// <summary>
        /// Returns true when at least one node differs from the live configuration. Every check
        /// runs in turn and none returns early, so one pass marks all differing nodes, not just the
        /// first. Nodes are only ever set to yellow here. A node that matches keeps whatever
        /// BackColor it already had, so this method never clears a highlight left by an earlier
        /// call. The code indexes Sensors[0] through Sensors[3] unconditionally, so the live AGA
        /// object needs at least four sensor entries for the call to finish.
        /// </summary>
        private Boolean HighlightAGASettings(TreeNodeCollection nodes)
        {
            // Accumulates the result. It starts false and is only ever set to true, never back, so
            // a single mismatch anywhere in the tree decides the return value even if every later
            // check matches.
            Boolean modifications = false;

            // Shared out target for every GetTreeNodeSetting call below. Each call overwrites it,
            // so it holds only the text of the node being checked at that moment and never carries
            // over meaningfully from one key to the next.
            string tempString;
            // Reused by both the PollingInterval and SensorCount checks. uint.TryParse assigns it
            // on success and on failure, and a failed parse skips the comparison, so a value left
            // from the first check never leaks into the second.
            uint tempUInt;
            // The && short-circuits, so the text is parsed only when GetTreeNodeSetting reports
            // success. uint parsing rejects negative and fractional text. For example "-5" or
            // "2.5" fails, and the node is neither coloured nor counted. "  30 " still parses to
            // 30, because integer parsing allows surrounding whitespace.
            if ((GetTreeNodeSetting(nodes, "PollingInterval", out tempString)) && (uint.TryParse(tempString, out tempUInt)))
            {
                // The interval is read from ApplicationPolling on patriot, not from the AGA
                // object, but it is still checked here with the AGA fields. For example, a
                // template value of 60 against a live interval of 30 paints the node and sets the
                // result to true.
                if (parentForm.patriot.ApplicationPolling.Interval != tempUInt)
                {
                    // The key passed to the TreeNodeCollection string indexer matches a node's
                    // Name, and only among the nodes directly in this collection. The same literal
                    // is used for the lookup in GetTreeNodeSetting and for the indexer, so
                    // renaming a node means changing both strings.
                    nodes["PollingInterval"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // SensorCount is only compared, never used to limit the checks below. With a template
            // count of 2, all four sensor sections are still compared field by field, and a
            // difference in sensor 3 or 4 still highlights.
            if ((GetTreeNodeSetting(nodes, "SensorCount", out tempString)) && (uint.TryParse(tempString, out tempUInt)))
            {
                // Same rule as the interval: any difference between the parsed uint and
                // sensor_count paints the node. For example, live 4 against template 2 marks it,
                // while live 2 against template "2" or " 2" leaves it alone.
                if (parentForm.patriot.AGA.sensor_count != tempUInt)
                {
                    nodes["SensorCount"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }

            // Holds the parsed sensor model. It is reused for all four sensors, since each parse
            // assigns it before the comparison that reads it.
            Sensor.Model tempModel;
            // tempModbusID is UInt16, so the template's Modbus ID must fit 0 to 65535 to be
            // compared at all.
            UInt16 tempPollingInterval, tempModbusID;
            // Physical quantities for each sensor are parsed as double. These variables are reused
            // by all four sensor sections. Each TryParse assigns its out value before the
            // comparison reads it, and a failed parse skips the comparison, so a value from one
            // sensor never reaches the check of another.
            double tempPipeTemp, tempOrificeTemp, tempBaseTemp, tempBasePressure, tempOrificeSize, tempPipeSize;
            // Orifice and pipe materials share the Sensor.Material type but have separate
            // variables, though each is only read right after its own parse.
            Sensor.Material tempOrificeMaterial, tempPipeMaterial;
            // Compressibilities, specific gravity and atmospheric pressure are also doubles, so
            // their text keeps double precision when it is compared.
            double tempFlowComp, tempBaseComp, tempSpecGrav, tempAtmPressure;
            // Gas component fractions are parsed as float. The template text is rounded to single
            // precision before the comparison, which is done with exact inequality against the
            // gasComp fields.
            float tempMethane, tempNitrogen, tempCO2, tempEthane, tempPropane, tempWater, tempH2S, tempHydrogen, tempCO, tempOxygen, tempIButane, tempNButane, tempIPentane, tempNPentane, tempNHexane, tempNHeptane, tempNOctane, tempNNonane, tempNDecane, tempHelium, tempArgon;

            // Units has no parse step. Any text GetTreeNodeSetting returns is compared, so this
            // check cannot be skipped by unparseable input, only by the lookup failing.
            if (GetTreeNodeSetting(nodes, "Units", out tempString) == true)
            {
                // The text is trimmed and then matched against "Metric" exactly and
                // case-sensitively. For example, " Metric " counts as true. "metric", "SI" or an
                // empty string all count as false. So a live metric_units of true against a
                // template reading "metric" paints the node.
                if (parentForm.patriot.AGA.metric_units != (tempString.Trim() == "Metric"))
                {
                    nodes["Units"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }

            // Start of the first sensor section. Every key prefixed "Sensor1" is compared with
            // Sensors[0], one less than the number in the name. The model text goes through
            // Sensor.Model.TryParse, and text it rejects skips this check without highlighting.
            if ((GetTreeNodeSetting(nodes, "Sensor1Model", out tempString) == true) && (Sensor.Model.TryParse(tempString, out tempModel)))
            {
                // Models are compared by their Index values only, so two Model values with the
                // same Index count as the same setting whatever else they hold.
                if (parentForm.patriot.AGA.Sensors[0].model.Index != tempModel.Index)
                {
                    nodes["Sensor1Model"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // The ID must parse as UInt16. For example, "247" is compared with modbus_id, while
            // "70000" or "-1" fails to parse and the node is left as it is.
            if ((GetTreeNodeSetting(nodes, "Sensor1ModbusID", out tempString) == true) && (UInt16.TryParse(tempString, out tempModbusID)))
            {
                // Exact comparison: a template ID of 2 against a live ID of 1 marks the node, and
                // the same number written as " 2" matches once parsed.
                if (parentForm.patriot.AGA.Sensors[0].modbus_id != tempModbusID)
                {
                    nodes["Sensor1ModbusID"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // double.TryParse(string) follows the current culture's decimal and group separators,
            // so the same template text can yield different numbers on machines with different
            // regional settings. Text that does not parse skips the pipe temperature check.
            if ((GetTreeNodeSetting(nodes, "Sensor1PipeTemp", out tempString) == true) && (double.TryParse(tempString, out tempPipeTemp)))
            {
                // Exact double comparison. "20" and "20.0" both parse to 20 and match a live 20. A
                // template of 20.5 against a live 20 marks the node, as does any difference,
                // however small, in the parsed value.
                if (parentForm.patriot.AGA.Sensors[0].pipe_temp != tempPipeTemp)
                {
                    nodes["Sensor1PipeTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice temperature follows the same double parse-and-compare pattern, read from
            // Sensors[0].orifice_temp.
            if ((GetTreeNodeSetting(nodes, "Sensor1OrificeTemp", out tempString) == true) && (double.TryParse(tempString, out tempOrificeTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[0].orifice_temp != tempOrificeTemp)
                {
                    nodes["Sensor1OrificeTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base temperature for sensor 1. A value the parser accepts is compared with base_temp
            // exactly, and one it rejects is skipped without colouring.
            if ((GetTreeNodeSetting(nodes, "Sensor1BaseTemp", out tempString) == true) && (double.TryParse(tempString, out tempBaseTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[0].base_temp != tempBaseTemp)
                {
                    nodes["Sensor1BaseTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base pressure for sensor 1, compared with base_pressure. For example, a template of
            // 14.73 against a live 14.696 differs and is marked.
            if ((GetTreeNodeSetting(nodes, "Sensor1BasePressure", out tempString) == true) && (double.TryParse(tempString, out tempBasePressure)))
            {
                if (parentForm.patriot.AGA.Sensors[0].base_pressure != tempBasePressure)
                {
                    nodes["Sensor1BasePressure"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice size for sensor 1. The text is parsed as a double and compared exactly with
            // orifice_size.
            if ((GetTreeNodeSetting(nodes, "Sensor1OrificeSize", out tempString) == true) && (double.TryParse(tempString, out tempOrificeSize)))
            {
                if (parentForm.patriot.AGA.Sensors[0].orifice_size != tempOrificeSize)
                {
                    nodes["Sensor1OrificeSize"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe size for sensor 1, read from Sensors[0].pipe_size. Like every double field, it
            // is marked only when the parsed number differs, not when only the formatting of the
            // text does.
            if ((GetTreeNodeSetting(nodes, "Sensor1PipeSize", out tempString) == true) && (double.TryParse(tempString, out tempPipeSize)))
            {
                if (parentForm.patriot.AGA.Sensors[0].pipe_size != tempPipeSize)
                {
                    nodes["Sensor1PipeSize"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // The orifice material is parsed by Sensor.Material.TryParse, and a name it does not
            // recognise skips the check.
            if ((GetTreeNodeSetting(nodes, "Sensor1OrificeMaterial", out tempString) == true) && (Sensor.Material.TryParse(tempString, out tempOrificeMaterial)))
            {
                // Like models, materials are compared by Index alone.
                if (parentForm.patriot.AGA.Sensors[0].orifice_material.Index != tempOrificeMaterial.Index)
                {
                    nodes["Sensor1OrificeMaterial"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe material uses the same Material parse and Index comparison as the orifice
            // material, but against the separate pipe_material field.
            if ((GetTreeNodeSetting(nodes, "Sensor1PipeMaterial", out tempString) == true) && (Sensor.Material.TryParse(tempString, out tempPipeMaterial)))
            {
                if (parentForm.patriot.AGA.Sensors[0].pipe_material.Index != tempPipeMaterial.Index)
                {
                    nodes["Sensor1PipeMaterial"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Tap position, like Units, has no parse failure path: any text found is turned into a
            // boolean.
            if (GetTreeNodeSetting(nodes, "Sensor1TapPosition", out tempString) == true)
            {
                // The trimmed text must equal "Upstream" exactly to count as true, and anything
                // else counts as false. For example, with a live tap_is_upstream of false, both
                // "Downstream" and the lowercase "upstream" evaluate to false and leave the node
                // unmarked. "Upstream " evaluates to true and marks it.
                if (parentForm.patriot.AGA.Sensors[0].tap_is_upstream != (tempString.Trim() == "Upstream"))
                {
                    nodes["Sensor1TapPosition"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Flowing compressibility for sensor 1, parsed as a double. Both compressibility
            // fields are checked separately, so either one can be marked on its own.
            if ((GetTreeNodeSetting(nodes, "Sensor1FlowCompressibility", out tempString) == true) && (double.TryParse(tempString, out tempFlowComp)))
            {
                if (parentForm.patriot.AGA.Sensors[0].flow_compressibility != tempFlowComp)
                {
                    nodes["Sensor1FlowCompressibility"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base compressibility, compared with base_compressibility. For example, 0.9981
            // against 0.998 differs and is marked.
            if ((GetTreeNodeSetting(nodes, "Sensor1BaseCompressibility", out tempString) == true) && (double.TryParse(tempString, out tempBaseComp)))
            {
                if (parentForm.patriot.AGA.Sensors[0].base_compressibility != tempBaseComp)
                {
                    nodes["Sensor1BaseCompressibility"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Specific gravity for sensor 1. For example, "0.6" and "0.60" parse to the same
            // double, so a live 0.6 is not marked for either spelling.
            if ((GetTreeNodeSetting(nodes, "Sensor1SpecificGravity", out tempString) == true) && (double.TryParse(tempString, out tempSpecGrav)))
            {
                if (parentForm.patriot.AGA.Sensors[0].specific_gravity != tempSpecGrav)
                {
                    nodes["Sensor1SpecificGravity"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Atmospheric pressure is the last double field before the gas composition.
            if ((GetTreeNodeSetting(nodes, "Sensor1AtmosphericPressure", out tempString) == true) && (double.TryParse(tempString, out tempAtmPressure)))
            {
                if (parentForm.patriot.AGA.Sensors[0].atmospheric_pressure != tempAtmPressure)
                {
                    nodes["Sensor1AtmosphericPressure"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Start of sensor 1's gas composition, read from Sensors[0].gasComp. The 21 component
            // checks that follow all use float parsing and exact comparison. For example, "0.85"
            // and "0.850001" round to different floats, since float spacing near 0.85 is about
            // 6e-8, so a change of that size is marked.
            if ((GetTreeNodeSetting(nodes, "Sensor1Methane", out tempString) == true) && (float.TryParse(tempString, out tempMethane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.methane != tempMethane)
                {
                    nodes["Sensor1Methane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Nitrogen fraction. Each component is checked on its own, so a template that changes
            // only one component marks only that node.
            if ((GetTreeNodeSetting(nodes, "Sensor1Nitrogen", out tempString) == true) && (float.TryParse(tempString, out tempNitrogen)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.nitrogen != tempNitrogen)
                {
                    nodes["Sensor1Nitrogen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Carbon dioxide, read from gasComp.carbon_dioxide under the node key
            // Sensor1CarbonDioxide. Node keys use the spelled-out name while fields use
            // underscores, so each pair has to be kept in step by hand.
            if ((GetTreeNodeSetting(nodes, "Sensor1CarbonDioxide", out tempString) == true) && (float.TryParse(tempString, out tempCO2)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.carbon_dioxide != tempCO2)
                {
                    nodes["Sensor1CarbonDioxide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Ethane for sensor 1, same float parse and exact comparison.
            if ((GetTreeNodeSetting(nodes, "Sensor1Ethane", out tempString) == true) && (float.TryParse(tempString, out tempEthane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.ethane != tempEthane)
                {
                    nodes["Sensor1Ethane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Propane. Text the float parser rejects, such as "n/a", skips this node.
            if ((GetTreeNodeSetting(nodes, "Sensor1Propane", out tempString) == true) && (float.TryParse(tempString, out tempPropane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.propane != tempPropane)
                {
                    nodes["Sensor1Propane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Water fraction, compared with gasComp.water.
            if ((GetTreeNodeSetting(nodes, "Sensor1Water", out tempString) == true) && (float.TryParse(tempString, out tempWater)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.water != tempWater)
                {
                    nodes["Sensor1Water"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hydrogen sulfide. The key is Sensor1HydrogenSulfide and the field is
            // hydrogen_sulfide.
            if ((GetTreeNodeSetting(nodes, "Sensor1HydrogenSulfide", out tempString) == true) && (float.TryParse(tempString, out tempH2S)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.hydrogen_sulfide != tempH2S)
                {
                    nodes["Sensor1HydrogenSulfide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hydrogen, which is separate from the hydrogen sulfide check above despite the shared
            // prefix in the key.
            if ((GetTreeNodeSetting(nodes, "Sensor1Hydrogen", out tempString) == true) && (float.TryParse(tempString, out tempHydrogen)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.hydrogen != tempHydrogen)
                {
                    nodes["Sensor1Hydrogen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Carbon monoxide, compared with gasComp.carbon_monoxide.
            if ((GetTreeNodeSetting(nodes, "Sensor1CarbonMonoxide", out tempString) == true) && (float.TryParse(tempString, out tempCO)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.carbon_monoxide != tempCO)
                {
                    nodes["Sensor1CarbonMonoxide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Oxygen fraction for sensor 1.
            if ((GetTreeNodeSetting(nodes, "Sensor1Oxygen", out tempString) == true) && (float.TryParse(tempString, out tempOxygen)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.oxygen != tempOxygen)
                {
                    nodes["Sensor1Oxygen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // The isomer pairs begin here. IButane maps to i_butane and NButane to n_butane, with
            // the leading letter becoming a prefix followed by an underscore.
            if ((GetTreeNodeSetting(nodes, "Sensor1IButane", out tempString) == true) && (float.TryParse(tempString, out tempIButane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.i_butane != tempIButane)
                {
                    nodes["Sensor1IButane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Normal butane, checked independently of the iso form above.
            if ((GetTreeNodeSetting(nodes, "Sensor1NButane", out tempString) == true) && (float.TryParse(tempString, out tempNButane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.n_butane != tempNButane)
                {
                    nodes["Sensor1NButane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Iso-pentane, field i_pentane.
            if ((GetTreeNodeSetting(nodes, "Sensor1IPentane", out tempString) == true) && (float.TryParse(tempString, out tempIPentane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.i_pentane != tempIPentane)
                {
                    nodes["Sensor1IPentane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Normal pentane, field n_pentane.
            if ((GetTreeNodeSetting(nodes, "Sensor1NPentane", out tempString) == true) && (float.TryParse(tempString, out tempNPentane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.n_pentane != tempNPentane)
                {
                    nodes["Sensor1NPentane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // The heavier straight-chain components from hexane to decane follow, each mapped to
            // an n_ field.
            if ((GetTreeNodeSetting(nodes, "Sensor1NHexane", out tempString) == true) && (float.TryParse(tempString, out tempNHexane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.n_hexane != tempNHexane)
                {
                    nodes["Sensor1NHexane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Heptane for sensor 1.
            if ((GetTreeNodeSetting(nodes, "Sensor1NHeptane", out tempString) == true) && (float.TryParse(tempString, out tempNHeptane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.n_heptane != tempNHeptane)
                {
                    nodes["Sensor1NHeptane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Octane for sensor 1.
            if ((GetTreeNodeSetting(nodes, "Sensor1NOctane", out tempString) == true) && (float.TryParse(tempString, out tempNOctane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.n_octane != tempNOctane)
                {
                    nodes["Sensor1NOctane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Nonane for sensor 1.
            if ((GetTreeNodeSetting(nodes, "Sensor1NNonane", out tempString) == true) && (float.TryParse(tempString, out tempNNonane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.n_nonane != tempNNonane)
                {
                    nodes["Sensor1NNonane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Decane for sensor 1.
            if ((GetTreeNodeSetting(nodes, "Sensor1NDecane", out tempString) == true) && (float.TryParse(tempString, out tempNDecane)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.n_decane != tempNDecane)
                {
                    nodes["Sensor1NDecane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Helium for sensor 1.
            if ((GetTreeNodeSetting(nodes, "Sensor1Helium", out tempString) == true) && (float.TryParse(tempString, out tempHelium)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.helium != tempHelium)
                {
                    nodes["Sensor1Helium"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Argon is the last component for sensor 1, and the next check begins sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor1Argon", out tempString) == true) && (float.TryParse(tempString, out tempArgon)))
            {
                if (parentForm.patriot.AGA.Sensors[0].gasComp.argon != tempArgon)
                {
                    nodes["Sensor1Argon"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Start of the second sensor section. "Sensor2" keys are compared with Sensors[1], in
            // the same field order as sensor 1. A field added to one sensor section only takes
            // effect for that sensor unless it is also added to the other three.
            if ((GetTreeNodeSetting(nodes, "Sensor2Model", out tempString) == true) && (Sensor.Model.TryParse(tempString, out tempModel)))
            {
                // Model comparison by Index for Sensors[1]. For example, a template model whose
                // Index is 3 against a live model with Index 2 marks Sensor2Model.
                if (parentForm.patriot.AGA.Sensors[1].model.Index != tempModel.Index)
                {
                    nodes["Sensor2Model"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Modbus ID for sensor 2, also bounded to UInt16. Nothing here checks that the four
            // sensors use distinct IDs; only each sensor's own stored value is compared.
            if ((GetTreeNodeSetting(nodes, "Sensor2ModbusID", out tempString) == true) && (UInt16.TryParse(tempString, out tempModbusID)))
            {
                if (parentForm.patriot.AGA.Sensors[1].modbus_id != tempModbusID)
                {
                    nodes["Sensor2ModbusID"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Sensor 2 reuses the double variables filled during sensor 1. Each is reassigned by
            // its own parse before it is read, so sensor 1's values cannot affect these
            // comparisons.
            if ((GetTreeNodeSetting(nodes, "Sensor2PipeTemp", out tempString) == true) && (double.TryParse(tempString, out tempPipeTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[1].pipe_temp != tempPipeTemp)
                {
                    nodes["Sensor2PipeTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice temperature for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2OrificeTemp", out tempString) == true) && (double.TryParse(tempString, out tempOrificeTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[1].orifice_temp != tempOrificeTemp)
                {
                    nodes["Sensor2OrificeTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base temperature for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2BaseTemp", out tempString) == true) && (double.TryParse(tempString, out tempBaseTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[1].base_temp != tempBaseTemp)
                {
                    nodes["Sensor2BaseTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base pressure for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2BasePressure", out tempString) == true) && (double.TryParse(tempString, out tempBasePressure)))
            {
                if (parentForm.patriot.AGA.Sensors[1].base_pressure != tempBasePressure)
                {
                    nodes["Sensor2BasePressure"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice size for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2OrificeSize", out tempString) == true) && (double.TryParse(tempString, out tempOrificeSize)))
            {
                if (parentForm.patriot.AGA.Sensors[1].orifice_size != tempOrificeSize)
                {
                    nodes["Sensor2OrificeSize"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe size for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2PipeSize", out tempString) == true) && (double.TryParse(tempString, out tempPipeSize)))
            {
                if (parentForm.patriot.AGA.Sensors[1].pipe_size != tempPipeSize)
                {
                    nodes["Sensor2PipeSize"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice material for sensor 2, compared by Index.
            if ((GetTreeNodeSetting(nodes, "Sensor2OrificeMaterial", out tempString) == true) && (Sensor.Material.TryParse(tempString, out tempOrificeMaterial)))
            {
                if (parentForm.patriot.AGA.Sensors[1].orifice_material.Index != tempOrificeMaterial.Index)
                {
                    nodes["Sensor2OrificeMaterial"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe material for sensor 2, compared by Index.
            if ((GetTreeNodeSetting(nodes, "Sensor2PipeMaterial", out tempString) == true) && (Sensor.Material.TryParse(tempString, out tempPipeMaterial)))
            {
                if (parentForm.patriot.AGA.Sensors[1].pipe_material.Index != tempPipeMaterial.Index)
                {
                    nodes["Sensor2PipeMaterial"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Tap position for sensor 2 uses the same trimmed, case-sensitive "Upstream" test. A
            // live upstream tap against an empty template string marks this node.
            if (GetTreeNodeSetting(nodes, "Sensor2TapPosition", out tempString) == true)
            {
                if (parentForm.patriot.AGA.Sensors[1].tap_is_upstream != (tempString.Trim() == "Upstream"))
                {
                    nodes["Sensor2TapPosition"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Flowing compressibility for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2FlowCompressibility", out tempString) == true) && (double.TryParse(tempString, out tempFlowComp)))
            {
                if (parentForm.patriot.AGA.Sensors[1].flow_compressibility != tempFlowComp)
                {
                    nodes["Sensor2FlowCompressibility"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base compressibility for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2BaseCompressibility", out tempString) == true) && (double.TryParse(tempString, out tempBaseComp)))
            {
                if (parentForm.patriot.AGA.Sensors[1].base_compressibility != tempBaseComp)
                {
                    nodes["Sensor2BaseCompressibility"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Specific gravity for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2SpecificGravity", out tempString) == true) && (double.TryParse(tempString, out tempSpecGrav)))
            {
                if (parentForm.patriot.AGA.Sensors[1].specific_gravity != tempSpecGrav)
                {
                    nodes["Sensor2SpecificGravity"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Atmospheric pressure for Sensors[1].
            if ((GetTreeNodeSetting(nodes, "Sensor2AtmosphericPressure", out tempString) == true) && (double.TryParse(tempString, out tempAtmPressure)))
            {
                if (parentForm.patriot.AGA.Sensors[1].atmospheric_pressure != tempAtmPressure)
                {
                    nodes["Sensor2AtmosphericPressure"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Gas composition for sensor 2 comes from Sensors[1].gasComp, with the same 21 float
            // comparisons as sensor 1.
            if ((GetTreeNodeSetting(nodes, "Sensor2Methane", out tempString) == true) && (float.TryParse(tempString, out tempMethane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.methane != tempMethane)
                {
                    nodes["Sensor2Methane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Nitrogen for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2Nitrogen", out tempString) == true) && (float.TryParse(tempString, out tempNitrogen)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.nitrogen != tempNitrogen)
                {
                    nodes["Sensor2Nitrogen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Carbon dioxide for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2CarbonDioxide", out tempString) == true) && (float.TryParse(tempString, out tempCO2)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.carbon_dioxide != tempCO2)
                {
                    nodes["Sensor2CarbonDioxide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Ethane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2Ethane", out tempString) == true) && (float.TryParse(tempString, out tempEthane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.ethane != tempEthane)
                {
                    nodes["Sensor2Ethane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Propane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2Propane", out tempString) == true) && (float.TryParse(tempString, out tempPropane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.propane != tempPropane)
                {
                    nodes["Sensor2Propane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Water for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2Water", out tempString) == true) && (float.TryParse(tempString, out tempWater)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.water != tempWater)
                {
                    nodes["Sensor2Water"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hydrogen sulfide for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2HydrogenSulfide", out tempString) == true) && (float.TryParse(tempString, out tempH2S)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.hydrogen_sulfide != tempH2S)
                {
                    nodes["Sensor2HydrogenSulfide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hydrogen for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2Hydrogen", out tempString) == true) && (float.TryParse(tempString, out tempHydrogen)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.hydrogen != tempHydrogen)
                {
                    nodes["Sensor2Hydrogen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Carbon monoxide for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2CarbonMonoxide", out tempString) == true) && (float.TryParse(tempString, out tempCO)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.carbon_monoxide != tempCO)
                {
                    nodes["Sensor2CarbonMonoxide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Oxygen for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2Oxygen", out tempString) == true) && (float.TryParse(tempString, out tempOxygen)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.oxygen != tempOxygen)
                {
                    nodes["Sensor2Oxygen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Iso-butane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2IButane", out tempString) == true) && (float.TryParse(tempString, out tempIButane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.i_butane != tempIButane)
                {
                    nodes["Sensor2IButane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Normal butane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2NButane", out tempString) == true) && (float.TryParse(tempString, out tempNButane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.n_butane != tempNButane)
                {
                    nodes["Sensor2NButane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Iso-pentane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2IPentane", out tempString) == true) && (float.TryParse(tempString, out tempIPentane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.i_pentane != tempIPentane)
                {
                    nodes["Sensor2IPentane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Normal pentane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2NPentane", out tempString) == true) && (float.TryParse(tempString, out tempNPentane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.n_pentane != tempNPentane)
                {
                    nodes["Sensor2NPentane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hexane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2NHexane", out tempString) == true) && (float.TryParse(tempString, out tempNHexane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.n_hexane != tempNHexane)
                {
                    nodes["Sensor2NHexane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Heptane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2NHeptane", out tempString) == true) && (float.TryParse(tempString, out tempNHeptane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.n_heptane != tempNHeptane)
                {
                    nodes["Sensor2NHeptane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Octane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2NOctane", out tempString) == true) && (float.TryParse(tempString, out tempNOctane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.n_octane != tempNOctane)
                {
                    nodes["Sensor2NOctane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Nonane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2NNonane", out tempString) == true) && (float.TryParse(tempString, out tempNNonane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.n_nonane != tempNNonane)
                {
                    nodes["Sensor2NNonane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Decane for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2NDecane", out tempString) == true) && (float.TryParse(tempString, out tempNDecane)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.n_decane != tempNDecane)
                {
                    nodes["Sensor2NDecane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Helium for sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2Helium", out tempString) == true) && (float.TryParse(tempString, out tempHelium)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.helium != tempHelium)
                {
                    nodes["Sensor2Helium"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Argon closes sensor 2.
            if ((GetTreeNodeSetting(nodes, "Sensor2Argon", out tempString) == true) && (float.TryParse(tempString, out tempArgon)))
            {
                if (parentForm.patriot.AGA.Sensors[1].gasComp.argon != tempArgon)
                {
                    nodes["Sensor2Argon"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Start of the third sensor section. "Sensor3" keys are compared with Sensors[2].
            // These checks run even when SensorCount is below 3, so a template describing two
            // sensors can still mark sensor 3 fields if its values differ.
            if ((GetTreeNodeSetting(nodes, "Sensor3Model", out tempString) == true) && (Sensor.Model.TryParse(tempString, out tempModel)))
            {
                // Model by Index for Sensors[2].
                if (parentForm.patriot.AGA.Sensors[2].model.Index != tempModel.Index)
                {
                    nodes["Sensor3Model"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Modbus ID for sensor 3. Text such as "1.0" fails UInt16 parsing and is skipped
            // rather than treated as 1.
            if ((GetTreeNodeSetting(nodes, "Sensor3ModbusID", out tempString) == true) && (UInt16.TryParse(tempString, out tempModbusID)))
            {
                if (parentForm.patriot.AGA.Sensors[2].modbus_id != tempModbusID)
                {
                    nodes["Sensor3ModbusID"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe temperature for Sensors[2]. For example, "-10" parses to -10, because double
            // parsing accepts a leading sign.
            if ((GetTreeNodeSetting(nodes, "Sensor3PipeTemp", out tempString) == true) && (double.TryParse(tempString, out tempPipeTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[2].pipe_temp != tempPipeTemp)
                {
                    nodes["Sensor3PipeTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice temperature for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3OrificeTemp", out tempString) == true) && (double.TryParse(tempString, out tempOrificeTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[2].orifice_temp != tempOrificeTemp)
                {
                    nodes["Sensor3OrificeTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base temperature for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3BaseTemp", out tempString) == true) && (double.TryParse(tempString, out tempBaseTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[2].base_temp != tempBaseTemp)
                {
                    nodes["Sensor3BaseTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base pressure for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3BasePressure", out tempString) == true) && (double.TryParse(tempString, out tempBasePressure)))
            {
                if (parentForm.patriot.AGA.Sensors[2].base_pressure != tempBasePressure)
                {
                    nodes["Sensor3BasePressure"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice size for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3OrificeSize", out tempString) == true) && (double.TryParse(tempString, out tempOrificeSize)))
            {
                if (parentForm.patriot.AGA.Sensors[2].orifice_size != tempOrificeSize)
                {
                    nodes["Sensor3OrificeSize"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe size for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3PipeSize", out tempString) == true) && (double.TryParse(tempString, out tempPipeSize)))
            {
                if (parentForm.patriot.AGA.Sensors[2].pipe_size != tempPipeSize)
                {
                    nodes["Sensor3PipeSize"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice material for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3OrificeMaterial", out tempString) == true) && (Sensor.Material.TryParse(tempString, out tempOrificeMaterial)))
            {
                if (parentForm.patriot.AGA.Sensors[2].orifice_material.Index != tempOrificeMaterial.Index)
                {
                    nodes["Sensor3OrificeMaterial"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe material for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3PipeMaterial", out tempString) == true) && (Sensor.Material.TryParse(tempString, out tempPipeMaterial)))
            {
                if (parentForm.patriot.AGA.Sensors[2].pipe_material.Index != tempPipeMaterial.Index)
                {
                    nodes["Sensor3PipeMaterial"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Tap position for sensor 3, using the same "Upstream" text test.
            if (GetTreeNodeSetting(nodes, "Sensor3TapPosition", out tempString) == true)
            {
                if (parentForm.patriot.AGA.Sensors[2].tap_is_upstream != (tempString.Trim() == "Upstream"))
                {
                    nodes["Sensor3TapPosition"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Flowing compressibility for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3FlowCompressibility", out tempString) == true) && (double.TryParse(tempString, out tempFlowComp)))
            {
                if (parentForm.patriot.AGA.Sensors[2].flow_compressibility != tempFlowComp)
                {
                    nodes["Sensor3FlowCompressibility"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base compressibility for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3BaseCompressibility", out tempString) == true) && (double.TryParse(tempString, out tempBaseComp)))
            {
                if (parentForm.patriot.AGA.Sensors[2].base_compressibility != tempBaseComp)
                {
                    nodes["Sensor3BaseCompressibility"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Specific gravity for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3SpecificGravity", out tempString) == true) && (double.TryParse(tempString, out tempSpecGrav)))
            {
                if (parentForm.patriot.AGA.Sensors[2].specific_gravity != tempSpecGrav)
                {
                    nodes["Sensor3SpecificGravity"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Atmospheric pressure for Sensors[2].
            if ((GetTreeNodeSetting(nodes, "Sensor3AtmosphericPressure", out tempString) == true) && (double.TryParse(tempString, out tempAtmPressure)))
            {
                if (parentForm.patriot.AGA.Sensors[2].atmospheric_pressure != tempAtmPressure)
                {
                    nodes["Sensor3AtmosphericPressure"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Gas composition for sensor 3 comes from Sensors[2].gasComp.
            if ((GetTreeNodeSetting(nodes, "Sensor3Methane", out tempString) == true) && (float.TryParse(tempString, out tempMethane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.methane != tempMethane)
                {
                    nodes["Sensor3Methane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Nitrogen for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3Nitrogen", out tempString) == true) && (float.TryParse(tempString, out tempNitrogen)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.nitrogen != tempNitrogen)
                {
                    nodes["Sensor3Nitrogen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Carbon dioxide for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3CarbonDioxide", out tempString) == true) && (float.TryParse(tempString, out tempCO2)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.carbon_dioxide != tempCO2)
                {
                    nodes["Sensor3CarbonDioxide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Ethane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3Ethane", out tempString) == true) && (float.TryParse(tempString, out tempEthane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.ethane != tempEthane)
                {
                    nodes["Sensor3Ethane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Propane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3Propane", out tempString) == true) && (float.TryParse(tempString, out tempPropane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.propane != tempPropane)
                {
                    nodes["Sensor3Propane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Water for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3Water", out tempString) == true) && (float.TryParse(tempString, out tempWater)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.water != tempWater)
                {
                    nodes["Sensor3Water"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hydrogen sulfide for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3HydrogenSulfide", out tempString) == true) && (float.TryParse(tempString, out tempH2S)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.hydrogen_sulfide != tempH2S)
                {
                    nodes["Sensor3HydrogenSulfide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hydrogen for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3Hydrogen", out tempString) == true) && (float.TryParse(tempString, out tempHydrogen)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.hydrogen != tempHydrogen)
                {
                    nodes["Sensor3Hydrogen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Carbon monoxide for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3CarbonMonoxide", out tempString) == true) && (float.TryParse(tempString, out tempCO)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.carbon_monoxide != tempCO)
                {
                    nodes["Sensor3CarbonMonoxide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Oxygen for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3Oxygen", out tempString) == true) && (float.TryParse(tempString, out tempOxygen)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.oxygen != tempOxygen)
                {
                    nodes["Sensor3Oxygen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Iso-butane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3IButane", out tempString) == true) && (float.TryParse(tempString, out tempIButane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.i_butane != tempIButane)
                {
                    nodes["Sensor3IButane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Normal butane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3NButane", out tempString) == true) && (float.TryParse(tempString, out tempNButane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.n_butane != tempNButane)
                {
                    nodes["Sensor3NButane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Iso-pentane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3IPentane", out tempString) == true) && (float.TryParse(tempString, out tempIPentane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.i_pentane != tempIPentane)
                {
                    nodes["Sensor3IPentane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Normal pentane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3NPentane", out tempString) == true) && (float.TryParse(tempString, out tempNPentane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.n_pentane != tempNPentane)
                {
                    nodes["Sensor3NPentane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hexane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3NHexane", out tempString) == true) && (float.TryParse(tempString, out tempNHexane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.n_hexane != tempNHexane)
                {
                    nodes["Sensor3NHexane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Heptane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3NHeptane", out tempString) == true) && (float.TryParse(tempString, out tempNHeptane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.n_heptane != tempNHeptane)
                {
                    nodes["Sensor3NHeptane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Octane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3NOctane", out tempString) == true) && (float.TryParse(tempString, out tempNOctane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.n_octane != tempNOctane)
                {
                    nodes["Sensor3NOctane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Nonane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3NNonane", out tempString) == true) && (float.TryParse(tempString, out tempNNonane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.n_nonane != tempNNonane)
                {
                    nodes["Sensor3NNonane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Decane for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3NDecane", out tempString) == true) && (float.TryParse(tempString, out tempNDecane)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.n_decane != tempNDecane)
                {
                    nodes["Sensor3NDecane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Helium for sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3Helium", out tempString) == true) && (float.TryParse(tempString, out tempHelium)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.helium != tempHelium)
                {
                    nodes["Sensor3Helium"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Argon closes sensor 3.
            if ((GetTreeNodeSetting(nodes, "Sensor3Argon", out tempString) == true) && (float.TryParse(tempString, out tempArgon)))
            {
                if (parentForm.patriot.AGA.Sensors[2].gasComp.argon != tempArgon)
                {
                    nodes["Sensor3Argon"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Start of the fourth and last sensor section. "Sensor4" keys are compared with
            // Sensors[3], the highest index read, which is why the live sensor list needs at least
            // four entries.
            if ((GetTreeNodeSetting(nodes, "Sensor4Model", out tempString) == true) && (Sensor.Model.TryParse(tempString, out tempModel)))
            {
                // Model by Index for Sensors[3].
                if (parentForm.patriot.AGA.Sensors[3].model.Index != tempModel.Index)
                {
                    nodes["Sensor4Model"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Modbus ID for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4ModbusID", out tempString) == true) && (UInt16.TryParse(tempString, out tempModbusID)))
            {
                if (parentForm.patriot.AGA.Sensors[3].modbus_id != tempModbusID)
                {
                    nodes["Sensor4ModbusID"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe temperature for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4PipeTemp", out tempString) == true) && (double.TryParse(tempString, out tempPipeTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[3].pipe_temp != tempPipeTemp)
                {
                    nodes["Sensor4PipeTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice temperature for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4OrificeTemp", out tempString) == true) && (double.TryParse(tempString, out tempOrificeTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[3].orifice_temp != tempOrificeTemp)
                {
                    nodes["Sensor4OrificeTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base temperature for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4BaseTemp", out tempString) == true) && (double.TryParse(tempString, out tempBaseTemp)))
            {
                if (parentForm.patriot.AGA.Sensors[3].base_temp != tempBaseTemp)
                {
                    nodes["Sensor4BaseTemp"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base pressure for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4BasePressure", out tempString) == true) && (double.TryParse(tempString, out tempBasePressure)))
            {
                if (parentForm.patriot.AGA.Sensors[3].base_pressure != tempBasePressure)
                {
                    nodes["Sensor4BasePressure"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice size for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4OrificeSize", out tempString) == true) && (double.TryParse(tempString, out tempOrificeSize)))
            {
                if (parentForm.patriot.AGA.Sensors[3].orifice_size != tempOrificeSize)
                {
                    nodes["Sensor4OrificeSize"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe size for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4PipeSize", out tempString) == true) && (double.TryParse(tempString, out tempPipeSize)))
            {
                if (parentForm.patriot.AGA.Sensors[3].pipe_size != tempPipeSize)
                {
                    nodes["Sensor4PipeSize"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Orifice material for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4OrificeMaterial", out tempString) == true) && (Sensor.Material.TryParse(tempString, out tempOrificeMaterial)))
            {
                if (parentForm.patriot.AGA.Sensors[3].orifice_material.Index != tempOrificeMaterial.Index)
                {
                    nodes["Sensor4OrificeMaterial"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Pipe material for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4PipeMaterial", out tempString) == true) && (Sensor.Material.TryParse(tempString, out tempPipeMaterial)))
            {
                if (parentForm.patriot.AGA.Sensors[3].pipe_material.Index != tempPipeMaterial.Index)
                {
                    nodes["Sensor4PipeMaterial"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Tap position for sensor 4, using the same "Upstream" text test.
            if (GetTreeNodeSetting(nodes, "Sensor4TapPosition", out tempString) == true)
            {
                if (parentForm.patriot.AGA.Sensors[3].tap_is_upstream != (tempString.Trim() == "Upstream"))
                {
                    nodes["Sensor4TapPosition"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Flowing compressibility for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4FlowCompressibility", out tempString) == true) && (double.TryParse(tempString, out tempFlowComp)))
            {
                if (parentForm.patriot.AGA.Sensors[3].flow_compressibility != tempFlowComp)
                {
                    nodes["Sensor4FlowCompressibility"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Base compressibility for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4BaseCompressibility", out tempString) == true) && (double.TryParse(tempString, out tempBaseComp)))
            {
                if (parentForm.patriot.AGA.Sensors[3].base_compressibility != tempBaseComp)
                {
                    nodes["Sensor4BaseCompressibility"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Specific gravity for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4SpecificGravity", out tempString) == true) && (double.TryParse(tempString, out tempSpecGrav)))
            {
                if (parentForm.patriot.AGA.Sensors[3].specific_gravity != tempSpecGrav)
                {
                    nodes["Sensor4SpecificGravity"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Atmospheric pressure for Sensors[3].
            if ((GetTreeNodeSetting(nodes, "Sensor4AtmosphericPressure", out tempString) == true) && (double.TryParse(tempString, out tempAtmPressure)))
            {
                if (parentForm.patriot.AGA.Sensors[3].atmospheric_pressure != tempAtmPressure)
                {
                    nodes["Sensor4AtmosphericPressure"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Gas composition for sensor 4 comes from Sensors[3].gasComp.
            if ((GetTreeNodeSetting(nodes, "Sensor4Methane", out tempString) == true) && (float.TryParse(tempString, out tempMethane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.methane != tempMethane)
                {
                    nodes["Sensor4Methane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Nitrogen for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4Nitrogen", out tempString) == true) && (float.TryParse(tempString, out tempNitrogen)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.nitrogen != tempNitrogen)
                {
                    nodes["Sensor4Nitrogen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Carbon dioxide for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4CarbonDioxide", out tempString) == true) && (float.TryParse(tempString, out tempCO2)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.carbon_dioxide != tempCO2)
                {
                    nodes["Sensor4CarbonDioxide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Ethane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4Ethane", out tempString) == true) && (float.TryParse(tempString, out tempEthane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.ethane != tempEthane)
                {
                    nodes["Sensor4Ethane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Propane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4Propane", out tempString) == true) && (float.TryParse(tempString, out tempPropane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.propane != tempPropane)
                {
                    nodes["Sensor4Propane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Water for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4Water", out tempString) == true) && (float.TryParse(tempString, out tempWater)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.water != tempWater)
                {
                    nodes["Sensor4Water"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hydrogen sulfide for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4HydrogenSulfide", out tempString) == true) && (float.TryParse(tempString, out tempH2S)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.hydrogen_sulfide != tempH2S)
                {
                    nodes["Sensor4HydrogenSulfide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hydrogen for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4Hydrogen", out tempString) == true) && (float.TryParse(tempString, out tempHydrogen)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.hydrogen != tempHydrogen)
                {
                    nodes["Sensor4Hydrogen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Carbon monoxide for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4CarbonMonoxide", out tempString) == true) && (float.TryParse(tempString, out tempCO)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.carbon_monoxide != tempCO)
                {
                    nodes["Sensor4CarbonMonoxide"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Oxygen for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4Oxygen", out tempString) == true) && (float.TryParse(tempString, out tempOxygen)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.oxygen != tempOxygen)
                {
                    nodes["Sensor4Oxygen"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Iso-butane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4IButane", out tempString) == true) && (float.TryParse(tempString, out tempIButane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.i_butane != tempIButane)
                {
                    nodes["Sensor4IButane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Normal butane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4NButane", out tempString) == true) && (float.TryParse(tempString, out tempNButane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.n_butane != tempNButane)
                {
                    nodes["Sensor4NButane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Iso-pentane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4IPentane", out tempString) == true) && (float.TryParse(tempString, out tempIPentane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.i_pentane != tempIPentane)
                {
                    nodes["Sensor4IPentane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Normal pentane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4NPentane", out tempString) == true) && (float.TryParse(tempString, out tempNPentane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.n_pentane != tempNPentane)
                {
                    nodes["Sensor4NPentane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Hexane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4NHexane", out tempString) == true) && (float.TryParse(tempString, out tempNHexane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.n_hexane != tempNHexane)
                {
                    nodes["Sensor4NHexane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Heptane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4NHeptane", out tempString) == true) && (float.TryParse(tempString, out tempNHeptane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.n_heptane != tempNHeptane)
                {
                    nodes["Sensor4NHeptane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Octane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4NOctane", out tempString) == true) && (float.TryParse(tempString, out tempNOctane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.n_octane != tempNOctane)
                {
                    nodes["Sensor4NOctane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Nonane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4NNonane", out tempString) == true) && (float.TryParse(tempString, out tempNNonane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.n_nonane != tempNNonane)
                {
                    nodes["Sensor4NNonane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Decane for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4NDecane", out tempString) == true) && (float.TryParse(tempString, out tempNDecane)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.n_decane != tempNDecane)
                {
                    nodes["Sensor4NDecane"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Helium for sensor 4.
            if ((GetTreeNodeSetting(nodes, "Sensor4Helium", out tempString) == true) && (float.TryParse(tempString, out tempHelium)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.helium != tempHelium)
                {
                    nodes["Sensor4Helium"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // Argon is the final field checked. After it, the accumulated flag is returned.
            if ((GetTreeNodeSetting(nodes, "Sensor4Argon", out tempString) == true) && (float.TryParse(tempString, out tempArgon)))
            {
                if (parentForm.patriot.AGA.Sensors[3].gasComp.argon != tempArgon)
                {
                    nodes["Sensor4Argon"].BackColor = Color.Yellow;
                    modifications = true;
                }
            }
            // True if any of the checks above painted a node. False when every node found either
            // matched or could not be read or parsed, so a template whose values are all
            // unparseable reports no changes.
            return modifications;
        }
    }
}
