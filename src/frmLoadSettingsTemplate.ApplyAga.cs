/*
 * Takes the AGA settings chosen in a settings-template tree and writes them to the connected unit,
 * one write for each entry that is selected and parses. A single method goes through a fixed list
 * of keys in a fixed order: application polling interval, sensor count and units, then the same
 * run of model, Modbus ID, reference, geometry, material, tap, compressibility and gas-composition
 * keys for sensors 1 to 4. For each entry it looks the key up with GetSelectedTreeNodeSetting,
 * parses the text to the type the matching setter takes, shows a message through the parent form's
 * busy-wait display on the UI thread, and calls the setter on patriot. The first write that does
 * not return Success ends the run with that status. If at least one write succeeded and nothing
 * failed, FillAGASettings on the parent form's AGA member is invoked once at the end.
 */
using System.Windows.Forms;

using SFCore;
using SFCore.AGA;
using static SFCore.AGA.Sensor;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate : Form
    {
        /// <summary>
        /// Returns Success when every attempted write succeeded, and also when nothing was selected
        /// or nothing parsed. Otherwise it returns the status of the first write that failed.
        /// Writes made before a failure are not undone, and FillAGASettings is skipped on that
        /// path. Each message goes through Control.Invoke, which runs the delegate on the thread
        /// that owns this form's handle and waits for it. A caller on a worker thread therefore
        /// pauses at every message until the UI thread has run DisplayMessage.
        /// </summary>
        private CommandStatus ApplyAGAsettings(TreeNodeCollection nodes)
        {
            // Starts as Success and changes only through a setter's result. Any result other than
            // Success returns at once, so whenever control reaches the final return this still
            // holds Success.
            var retVal = CommandStatus.Success;
            // Each GetSelectedTreeNodeSetting call overwrites this through its out parameter
            // before anything reads it, so the starting value is never parsed or sent.
            var value = "";
            // This and the next two locals are shared scratch values for every parse in the
            // method. Each successful TryParse overwrites the value just before the one write that
            // reads it, so no number carries over from one key to the next.
            uint uintValue;
            // Reference temperatures, base pressure, sizes, compressibilities, specific gravity
            // and atmospheric pressure all go through this double.
            double doubleValue;
            // Gas-component entries are parsed into this float, which keeps about seven
            // significant digits. For example, "85.123456789" reaches the setter as roughly
            // 85.12346.
            float floatValue;
            // Set only after a write returns Success. It decides whether the closing
            // FillAGASettings step runs. A run where every key is missing, unselected or
            // unparseable leaves it false.
            var madeChange = false;
            //Polling
            if (GetSelectedTreeNodeSetting(nodes, "PollingInterval", out value) && uint.TryParse(value, out uintValue))
            {
                // Invoke runs the delegate on the UI thread. The collection expression builds the
                // one-element argument array that Invoke passes on as the string DisplayMessage
                // receives.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Application Polling Interval"]);
                // uint.TryParse with its default style accepts white space around the number and a
                // leading plus sign, so " +500 " writes 500. Text such as "500.0", "-1" or "1,000"
                // fails to parse, and the key is skipped without a message.
                retVal = patriot.ApplicationPolling.SetInterval(uintValue);
                // A failed write goes straight back to the caller, so every later key and the
                // closing FillAGASettings call are left out.
                if (retVal != CommandStatus.Success)
                    return retVal;
                // Records that the unit has accepted at least one value from the template in this
                // run.
                madeChange = true;
            }
            //AGA Sensor Count
            if (GetSelectedTreeNodeSetting(nodes, "SensorCount", out value) && uint.TryParse(value, out uintValue))
            {
                // The message is shown before the write. If the write fails, this text names the
                // setting that was being sent and is the last message this method issues.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting AGA Sensor Count"]);
                // The count is written before any per-sensor key. The four sensor sections below
                // still run whatever count was just set, and only the tree selection decides which
                // of them write anything.
                retVal = patriot.AGA.SensorCount(uintValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            //AGA Units
            if (GetSelectedTreeNodeSetting(nodes, "Units", out value))
            {
                // Units needs no parse step, so any selected Units entry produces a write, even
                // one whose text matches no unit name.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting AGA Units"]);
                // String == is ordinal and case-sensitive. "Metric" sends true, while "metric",
                // "Imperial" or blank text all send false.
                retVal = patriot.AGA.Units(value == "Metric");
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Read only inside the matching if. Short-circuit && means this line runs only after
            // the key was found and Model.TryParse reported success.
            Model sensor1Model;
            //Sensor 1
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Model", out value) && Model.TryParse(value, out sensor1Model))
            {
                // Within each sensor section the model comes first, then the Modbus ID, reference
                // values, geometry, materials, tap, compressibility and composition. That order
                // holds for all four sensors.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Model"]);
                // The sensor number is a literal in each section: 1 here, 2, 3 and 4 further down.
                // Only the prefix of the tree key ties an entry to its sensor.
                retVal = patriot.AGA.Model(1, sensor1Model);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The ID is any value uint.TryParse accepts, so 0 or 70000 reach ModbusID unchanged.
            // Any limit on the accepted range lies inside that setter.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1ModbusID", out value) && uint.TryParse(value, out uintValue))
            {
                // The message text and the setter name are separate literals, so renaming one does
                // not change the other.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Modbus ID"]);
                retVal = patriot.AGA.ModbusID(1, uintValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // double.TryParse without a format provider uses the current culture and allows group
            // separators. Under an en-US culture "1,5" reads as 15, while under a culture that
            // uses a comma as the decimal sign it reads as 1.5.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1PipeTemp", out value) && double.TryParse(value, out doubleValue))
            {
                // The message says Pipe Reference Temperature while the key and setter say
                // PipeTemp. The same pairing appears in every sensor section.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Pipe Reference Temperature"]);
                retVal = patriot.AGA.PipeTemp(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The default double style allows an exponent, so "1.5e2" is written as 150.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1OrificeTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Orifice Reference Temperature"]);
                retVal = patriot.AGA.OrificeTemp(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // White space before and after the number is ignored, so " 60 " writes 60. A blank
            // entry fails the parse and writes nothing.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1BaseTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Base Temperature"]);
                retVal = patriot.AGA.BaseTemp(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // A negative or zero text such as "-14.7" parses and is passed on. No range check
            // happens here, so the setter alone decides whether to accept it.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1BasePressure", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Base Pressure"]);
                retVal = patriot.AGA.BasePressure(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Orifice size goes out before pipe size. Nothing here compares the two values, so an
            // orifice larger than the pipe is sent just as entered.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1OrificeSize", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Orifice Size"]);
                retVal = patriot.AGA.OrificeSize(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // If this write fails after the orifice size succeeded, the unit keeps the new orifice
            // size next to its old pipe size, because nothing is undone.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1PipeSize", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Pipe Size"]);
                retVal = patriot.AGA.PipeSize(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Declared apart from the pipe material so each parse result belongs to its own block.
            // Material.TryParse both checks and converts the tree text.
            Material sensor1OrificeMaterial;
            // Text that Material.TryParse rejects skips the block with no message and leaves
            // madeChange as it was.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1OrificeMaterial", out value) && Material.TryParse(value, out sensor1OrificeMaterial))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Orifice Material"]);
                // The parsed Material value goes to the orifice setter for sensor 1. The same type
                // is parsed again below for the pipe.
                retVal = patriot.AGA.OrificeMaterial(1, sensor1OrificeMaterial);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // A second Material local for the pipe, filled only when its own key parses.
            Material sensor1PipeMaterial;
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1PipeMaterial", out value) && Material.TryParse(value, out sensor1PipeMaterial))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Pipe Material"]);
                // Orifice and pipe material are written by separate calls, so a failure here
                // leaves the orifice material already changed.
                retVal = patriot.AGA.PipeMaterial(1, sensor1PipeMaterial);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Like Units, the tap position has no parse step, so a selected entry always leads to
            // a TapUpstream call.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1TapPosition", out value))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Tap Position"]);
                // Only the exact text "Upstream" sends true. "Downstream", "upstream" or any other
                // text sends false, so a misspelled template entry puts the tap on the other side
                // without an error.
                retVal = patriot.AGA.TapUpstream(1, value == "Upstream");
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Text such as "NaN" or the culture's infinity symbol also passes double.TryParse and
            // is written as it stands.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1FlowCompressibility", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Flow Compressibility"]);
                // Flow and base compressibility are separate writes with separate keys. Selecting
                // only one of them changes only that one.
                retVal = patriot.AGA.FlowCompressibility(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The base value follows the flow value. A failure here returns with the flow
            // compressibility already written.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1BaseCompressibility", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Base Compressibility"]);
                retVal = patriot.AGA.BaseCompressibility(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Specific gravity is parsed as double like the reference values, so "0.6" arrives as
            // 0.6 and not as a float approximation.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1SpecificGravity", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Specific Gravity"]);
                retVal = patriot.AGA.SpecificGravity(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Atmospheric pressure is the last double-typed key in the sensor section. Every key
            // after it until Sensor2Model is a float gas amount.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1AtmosphericPressure", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Atmospheric Pressure"]);
                retVal = patriot.AGA.AtmosphericPressure(1, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // From here to Argon, each of 21 gas components goes through float.TryParse and its
            // own setter. The amounts are sent one at a time, and nothing here checks that they
            // add up to any total.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Methane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Methane"]);
                // A component write that fails leaves the components before it on the unit and
                // never sends the ones after it.
                retVal = patriot.AGA.Methane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // An entry such as "1.5" becomes the float nearest 1.5, which is exact. A value such
            // as "0.1" becomes about 0.100000001 before it is sent.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Nitrogen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Nitrogen"]);
                retVal = patriot.AGA.Nitrogen(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // A component that is not selected in the tree keeps whatever value the unit already
            // held. It is neither zeroed nor written.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1CarbonDioxide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Carbon Dioxide"]);
                retVal = patriot.AGA.CarbonDioxide(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // float.TryParse uses the current culture, like the double parses, so the decimal sign
            // in the template text must match the culture the program runs under.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Ethane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Ethane"]);
                retVal = patriot.AGA.Ethane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Each component has its own key, message and setter. Skipping one key, through no
            // selection or a bad parse, leaves the rest of the list untouched.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Propane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Propane"]);
                retVal = patriot.AGA.Propane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Water is handled exactly like the hydrocarbon components: a float amount with its
            // own setter.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Water", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Water"]);
                retVal = patriot.AGA.Water(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // A value with more digits than a float holds, such as "0.0001234567", is rounded to
            // about seven significant digits before the write.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1HydrogenSulfide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Hydrogen Sulfide"]);
                retVal = patriot.AGA.HydrogenSulfide(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Hydrogen has its own key, separate from Hydrogen Sulfide above, so the two keys
            // cannot stand in for each other.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Hydrogen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Hydrogen"]);
                retVal = patriot.AGA.Hydrogen(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Exponent text such as "5e-3" is accepted and writes 0.005.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1CarbonMonoxide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Carbon Monoxide"]);
                retVal = patriot.AGA.CarbonMonoxide(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Negative amounts such as "-1" parse and are sent. Any check on the range lies in the
            // setter.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Oxygen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Oxygen"]);
                retVal = patriot.AGA.Oxygen(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The i and n isomers have separate keys and setters. "Sensor1IButane" and
            // "Sensor1NButane" are distinct entries, and each must be selected on its own.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1IButane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 i-Butane"]);
                retVal = patriot.AGA.IButane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Follows i-Butane. If the i-Butane write fails, this block is never reached.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1NButane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 n-Butane"]);
                retVal = patriot.AGA.NButane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The pentanes follow the same split as the butanes: i-Pentane first, then n-Pentane.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1IPentane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 i-Pentane"]);
                retVal = patriot.AGA.IPentane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Pentane follows i-Pentane in every sensor section.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1NPentane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 n-Pentane"]);
                retVal = patriot.AGA.NPentane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // From n-Hexane through n-Decane, the heavier components take one key each, in order
            // of carbon count.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1NHexane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 n-Hexane"]);
                retVal = patriot.AGA.NHexane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Leading and trailing spaces are tolerated here too, so " 0.02 " writes 0.02.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1NHeptane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 n-Heptane"]);
                retVal = patriot.AGA.NHeptane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // A blank n-Octane entry fails the parse and is skipped with no message shown.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1NOctane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 n-Octane"]);
                retVal = patriot.AGA.NOctane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Nonane follows n-Octane, and a failure at either ends the run.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1NNonane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 n-Nonane"]);
                retVal = patriot.AGA.NNonane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Decane is the last hydrocarbon key. Helium and Argon follow it.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1NDecane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 n-Decane"]);
                retVal = patriot.AGA.NDecane(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Helium and Argon close the component list for each sensor.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Helium", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Helium"]);
                retVal = patriot.AGA.Helium(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The last write for sensor 1. When it succeeds, processing moves on to the Sensor2
            // keys.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor1Argon", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 1 Argon"]);
                retVal = patriot.AGA.Argon(1, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Sensor 2 repeats the sensor 1 section key for key, with the "Sensor2" prefix and
            // index 2. The four sections differ only in prefix, index and message text, so a key
            // added to one sensor is not applied to the others unless it is added there too.
            Model sensor2Model;
            //Sensor 2
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Model", out value) && Model.TryParse(value, out sensor2Model))
            {
                // This point is reached only if every selected write for the polling interval,
                // units, count and sensor 1 succeeded.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Model"]);
                // Index 2 matches the "Sensor2" key prefix. A mismatch between the two would send
                // one sensor's value to another.
                retVal = patriot.AGA.Model(2, sensor2Model);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // As with sensor 1, the ID text must parse as uint. "2" writes 2, while "2a" or "-2"
            // skips the write.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2ModbusID", out value) && uint.TryParse(value, out uintValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Modbus ID"]);
                // Two sensors may be given the same ID, because nothing here compares IDs across
                // sections.
                retVal = patriot.AGA.ModbusID(2, uintValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Temperatures for sensor 2 parse under the current culture, the same as for sensor 1.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2PipeTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Pipe Reference Temperature"]);
                retVal = patriot.AGA.PipeTemp(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // If the orifice temperature is selected but the pipe temperature is not, only this
            // one write happens for the pair.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2OrificeTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Orifice Reference Temperature"]);
                retVal = patriot.AGA.OrificeTemp(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Base temperature and base pressure are independent keys. Either one can be written
            // without the other.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2BaseTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Base Temperature"]);
                retVal = patriot.AGA.BaseTemp(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // "1.01325E2" is valid input and writes 101.325.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2BasePressure", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Base Pressure"]);
                retVal = patriot.AGA.BasePressure(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Sizes are passed to the setter exactly as parsed. Unit conversion, if any, is not
            // done here; the earlier Units write only sets a flag on the unit.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2OrificeSize", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Orifice Size"]);
                retVal = patriot.AGA.OrificeSize(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Pipe size for sensor 2 is written even when sensor 2's orifice size was skipped.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2PipeSize", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Pipe Size"]);
                retVal = patriot.AGA.PipeSize(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Holds sensor 2's parsed orifice material, which is read only inside its block.
            Material sensor2OrificeMaterial;
            // Rejected material text skips only this block. The pipe material below is still
            // tried.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2OrificeMaterial", out value) && Material.TryParse(value, out sensor2OrificeMaterial))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Orifice Material"]);
                retVal = patriot.AGA.OrificeMaterial(2, sensor2OrificeMaterial);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Holds sensor 2's parsed pipe material.
            Material sensor2PipeMaterial;
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2PipeMaterial", out value) && Material.TryParse(value, out sensor2PipeMaterial))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Pipe Material"]);
                // Same Material type and parse as the orifice, but a different setter.
                retVal = patriot.AGA.PipeMaterial(2, sensor2PipeMaterial);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Any selected text gives a write. Only exact "Upstream" means true.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2TapPosition", out value))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Tap Position"]);
                // For example, the text "Downstream" reaches TapUpstream(2, false).
                retVal = patriot.AGA.TapUpstream(2, value == "Upstream");
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // For sensor 2, "0.9985" arrives as 0.9985 in double precision.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2FlowCompressibility", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Flow Compressibility"]);
                retVal = patriot.AGA.FlowCompressibility(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // A failure here returns the failing status, and the sensor 2 flow compressibility
            // written just before stays in effect.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2BaseCompressibility", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Base Compressibility"]);
                retVal = patriot.AGA.BaseCompressibility(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Specific gravity for sensor 2 shares the double scratch variable, which was just
            // overwritten by this parse.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2SpecificGravity", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Specific Gravity"]);
                retVal = patriot.AGA.SpecificGravity(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The last double-typed key for sensor 2. The float gas amounts follow.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2AtmosphericPressure", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Atmospheric Pressure"]);
                retVal = patriot.AGA.AtmosphericPressure(2, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Sensor 2's composition list has the same 21 components in the same order as sensor
            // 1's.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Methane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Methane"]);
                // The float value goes to Methane with index 2. The float scratch variable is
                // shared with sensor 1's components but overwritten here.
                retVal = patriot.AGA.Methane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Nitrogen for sensor 2 is written only when its own key parses, whatever happened to
            // sensor 2's methane key.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Nitrogen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Nitrogen"]);
                retVal = patriot.AGA.Nitrogen(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // In an en-US culture "1,2" parses as 12 because the comma is taken as a group
            // separator.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2CarbonDioxide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Carbon Dioxide"]);
                retVal = patriot.AGA.CarbonDioxide(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // No total is formed across components here or at the end of the list.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Ethane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Ethane"]);
                retVal = patriot.AGA.Ethane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Propane for sensor 2 follows the same float parse as the other components.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Propane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Propane"]);
                retVal = patriot.AGA.Propane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Water for sensor 2 is handled like the other components.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Water", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Water"]);
                retVal = patriot.AGA.Water(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // A selected but unparseable Hydrogen Sulfide entry is skipped quietly, and the next
            // component is still tried.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2HydrogenSulfide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Hydrogen Sulfide"]);
                retVal = patriot.AGA.HydrogenSulfide(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Hydrogen for sensor 2 has its own key, independent of Hydrogen Sulfide.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Hydrogen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Hydrogen"]);
                retVal = patriot.AGA.Hydrogen(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Carbon Monoxide for sensor 2; a failure here leaves Hydrogen already written.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2CarbonMonoxide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Carbon Monoxide"]);
                retVal = patriot.AGA.CarbonMonoxide(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Oxygen for sensor 2 uses the same float parse.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Oxygen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Oxygen"]);
                retVal = patriot.AGA.Oxygen(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The butane isomers for sensor 2 follow the same i-then-n order as for sensor 1.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2IButane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 i-Butane"]);
                retVal = patriot.AGA.IButane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Butane for sensor 2 runs only after i-Butane has succeeded or been skipped.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2NButane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 n-Butane"]);
                retVal = patriot.AGA.NButane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // i-Pentane for sensor 2.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2IPentane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 i-Pentane"]);
                retVal = patriot.AGA.IPentane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Pentane for sensor 2.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2NPentane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 n-Pentane"]);
                retVal = patriot.AGA.NPentane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Hexane through n-Decane for sensor 2 follow in order of carbon count.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2NHexane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 n-Hexane"]);
                retVal = patriot.AGA.NHexane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Heptane for sensor 2.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2NHeptane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 n-Heptane"]);
                retVal = patriot.AGA.NHeptane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Octane for sensor 2.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2NOctane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 n-Octane"]);
                retVal = patriot.AGA.NOctane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Nonane for sensor 2.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2NNonane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 n-Nonane"]);
                retVal = patriot.AGA.NNonane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Decane for sensor 2.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2NDecane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 n-Decane"]);
                retVal = patriot.AGA.NDecane(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Helium for sensor 2.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Helium", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Helium"]);
                retVal = patriot.AGA.Helium(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The last write for sensor 2.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor2Argon", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 2 Argon"]);
                retVal = patriot.AGA.Argon(2, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Sensor 3's section starts here and uses index 3 with "Sensor3" keys. It runs even if
            // the SensorCount written above was smaller than 3, because only the tree selection
            // gates each write.
            Model sensor3Model;
            //Sensor 3
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Model", out value) && Model.TryParse(value, out sensor3Model))
            {
                // A model text that Model.TryParse rejects skips only the model write. The rest of
                // sensor 3's keys are still tried.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Model"]);
                retVal = patriot.AGA.Model(3, sensor3Model);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // "3" writes 3. "3.0" fails the uint parse and is skipped.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3ModbusID", out value) && uint.TryParse(value, out uintValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Modbus ID"]);
                retVal = patriot.AGA.ModbusID(3, uintValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Reference temperatures for sensor 3 parse as double under the current culture.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3PipeTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Pipe Reference Temperature"]);
                retVal = patriot.AGA.PipeTemp(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Orifice temperature for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3OrificeTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Orifice Reference Temperature"]);
                retVal = patriot.AGA.OrificeTemp(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Base temperature for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3BaseTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Base Temperature"]);
                retVal = patriot.AGA.BaseTemp(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Base pressure for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3BasePressure", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Base Pressure"]);
                retVal = patriot.AGA.BasePressure(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Orifice size for sensor 3; "2.5" is written as 2.5.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3OrificeSize", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Orifice Size"]);
                retVal = patriot.AGA.OrificeSize(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Pipe size for sensor 3, with no comparison against the orifice size.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3PipeSize", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Pipe Size"]);
                retVal = patriot.AGA.PipeSize(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Holds sensor 3's parsed orifice material.
            Material sensor3OrificeMaterial;
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3OrificeMaterial", out value) && Material.TryParse(value, out sensor3OrificeMaterial))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Orifice Material"]);
                retVal = patriot.AGA.OrificeMaterial(3, sensor3OrificeMaterial);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Holds sensor 3's parsed pipe material.
            Material sensor3PipeMaterial;
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3PipeMaterial", out value) && Material.TryParse(value, out sensor3PipeMaterial))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Pipe Material"]);
                retVal = patriot.AGA.PipeMaterial(3, sensor3PipeMaterial);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Tap position for sensor 3 follows the same exact-text rule as the other sensors.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3TapPosition", out value))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Tap Position"]);
                retVal = patriot.AGA.TapUpstream(3, value == "Upstream");
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Flow compressibility for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3FlowCompressibility", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Flow Compressibility"]);
                retVal = patriot.AGA.FlowCompressibility(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Base compressibility for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3BaseCompressibility", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Base Compressibility"]);
                retVal = patriot.AGA.BaseCompressibility(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Specific gravity for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3SpecificGravity", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Specific Gravity"]);
                retVal = patriot.AGA.SpecificGravity(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Atmospheric pressure for sensor 3; "14.73" is written as 14.73.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3AtmosphericPressure", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Atmospheric Pressure"]);
                retVal = patriot.AGA.AtmosphericPressure(3, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Sensor 3's composition list starts here, with the same 21 float components in the
            // same order as the other sensors.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Methane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Methane"]);
                retVal = patriot.AGA.Methane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Nitrogen for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Nitrogen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Nitrogen"]);
                retVal = patriot.AGA.Nitrogen(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Carbon Dioxide for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3CarbonDioxide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Carbon Dioxide"]);
                retVal = patriot.AGA.CarbonDioxide(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Ethane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Ethane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Ethane"]);
                retVal = patriot.AGA.Ethane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Propane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Propane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Propane"]);
                retVal = patriot.AGA.Propane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Water for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Water", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Water"]);
                retVal = patriot.AGA.Water(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Hydrogen Sulfide for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3HydrogenSulfide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Hydrogen Sulfide"]);
                retVal = patriot.AGA.HydrogenSulfide(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Hydrogen for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Hydrogen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Hydrogen"]);
                retVal = patriot.AGA.Hydrogen(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Carbon Monoxide for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3CarbonMonoxide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Carbon Monoxide"]);
                retVal = patriot.AGA.CarbonMonoxide(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Oxygen for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Oxygen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Oxygen"]);
                retVal = patriot.AGA.Oxygen(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // i-Butane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3IButane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 i-Butane"]);
                retVal = patriot.AGA.IButane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Butane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3NButane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 n-Butane"]);
                retVal = patriot.AGA.NButane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // i-Pentane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3IPentane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 i-Pentane"]);
                retVal = patriot.AGA.IPentane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Pentane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3NPentane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 n-Pentane"]);
                retVal = patriot.AGA.NPentane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Hexane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3NHexane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 n-Hexane"]);
                retVal = patriot.AGA.NHexane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Heptane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3NHeptane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 n-Heptane"]);
                retVal = patriot.AGA.NHeptane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Octane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3NOctane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 n-Octane"]);
                retVal = patriot.AGA.NOctane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Nonane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3NNonane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 n-Nonane"]);
                retVal = patriot.AGA.NNonane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Decane for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3NDecane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 n-Decane"]);
                retVal = patriot.AGA.NDecane(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Helium for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Helium", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Helium"]);
                retVal = patriot.AGA.Helium(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The last write for sensor 3.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor3Argon", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 3 Argon"]);
                retVal = patriot.AGA.Argon(3, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Sensor 4 is the last section and uses index 4 with "Sensor4" keys. No section exists
            // for a higher index, so tree keys such as "Sensor5Model" would never be read by this
            // method.
            Model sensor4Model;
            //Sensor 4
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Model", out value) && Model.TryParse(value, out sensor4Model))
            {
                // This point is reached only when every selected write for sensors 1 to 3
                // succeeded.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Model"]);
                retVal = patriot.AGA.Model(4, sensor4Model);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Modbus ID for sensor 4, parsed as uint.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4ModbusID", out value) && uint.TryParse(value, out uintValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Modbus ID"]);
                retVal = patriot.AGA.ModbusID(4, uintValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Pipe temperature for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4PipeTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Pipe Reference Temperature"]);
                retVal = patriot.AGA.PipeTemp(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Orifice temperature for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4OrificeTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Orifice Reference Temperature"]);
                retVal = patriot.AGA.OrificeTemp(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Base temperature for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4BaseTemp", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Base Temperature"]);
                retVal = patriot.AGA.BaseTemp(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Base pressure for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4BasePressure", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Base Pressure"]);
                retVal = patriot.AGA.BasePressure(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Orifice size for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4OrificeSize", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Orifice Size"]);
                retVal = patriot.AGA.OrificeSize(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Pipe size for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4PipeSize", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Pipe Size"]);
                retVal = patriot.AGA.PipeSize(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Holds sensor 4's parsed orifice material.
            Material sensor4OrificeMaterial;
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4OrificeMaterial", out value) && Material.TryParse(value, out sensor4OrificeMaterial))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Orifice Material"]);
                retVal = patriot.AGA.OrificeMaterial(4, sensor4OrificeMaterial);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Holds sensor 4's parsed pipe material.
            Material sensor4PipeMaterial;
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4PipeMaterial", out value) && Material.TryParse(value, out sensor4PipeMaterial))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Pipe Material"]);
                retVal = patriot.AGA.PipeMaterial(4, sensor4PipeMaterial);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Tap position for sensor 4; only exact "Upstream" sends true.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4TapPosition", out value))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Tap Position"]);
                retVal = patriot.AGA.TapUpstream(4, value == "Upstream");
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Flow compressibility for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4FlowCompressibility", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Flow Compressibility"]);
                retVal = patriot.AGA.FlowCompressibility(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Base compressibility for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4BaseCompressibility", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Base Compressibility"]);
                retVal = patriot.AGA.BaseCompressibility(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Specific gravity for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4SpecificGravity", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Specific Gravity"]);
                retVal = patriot.AGA.SpecificGravity(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Atmospheric pressure for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4AtmosphericPressure", out value) && double.TryParse(value, out doubleValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Atmospheric Pressure"]);
                retVal = patriot.AGA.AtmosphericPressure(4, doubleValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Sensor 4's composition list starts here, with the same 21 float components in the
            // same order.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Methane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Methane"]);
                retVal = patriot.AGA.Methane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Nitrogen for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Nitrogen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Nitrogen"]);
                retVal = patriot.AGA.Nitrogen(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Carbon Dioxide for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4CarbonDioxide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Carbon Dioxide"]);
                retVal = patriot.AGA.CarbonDioxide(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Ethane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Ethane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Ethane"]);
                retVal = patriot.AGA.Ethane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Propane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Propane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Propane"]);
                retVal = patriot.AGA.Propane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Water for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Water", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Water"]);
                retVal = patriot.AGA.Water(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Hydrogen Sulfide for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4HydrogenSulfide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Hydrogen Sulfide"]);
                retVal = patriot.AGA.HydrogenSulfide(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Hydrogen for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Hydrogen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Hydrogen"]);
                retVal = patriot.AGA.Hydrogen(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Carbon Monoxide for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4CarbonMonoxide", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Carbon Monoxide"]);
                retVal = patriot.AGA.CarbonMonoxide(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Oxygen for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Oxygen", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Oxygen"]);
                retVal = patriot.AGA.Oxygen(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // i-Butane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4IButane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 i-Butane"]);
                retVal = patriot.AGA.IButane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Butane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4NButane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 n-Butane"]);
                retVal = patriot.AGA.NButane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // i-Pentane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4IPentane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 i-Pentane"]);
                retVal = patriot.AGA.IPentane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Pentane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4NPentane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 n-Pentane"]);
                retVal = patriot.AGA.NPentane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Hexane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4NHexane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 n-Hexane"]);
                retVal = patriot.AGA.NHexane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Heptane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4NHeptane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 n-Heptane"]);
                retVal = patriot.AGA.NHeptane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Octane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4NOctane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 n-Octane"]);
                retVal = patriot.AGA.NOctane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Nonane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4NNonane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 n-Nonane"]);
                retVal = patriot.AGA.NNonane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // n-Decane for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4NDecane", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 n-Decane"]);
                retVal = patriot.AGA.NDecane(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // Helium for sensor 4.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Helium", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Helium"]);
                retVal = patriot.AGA.Helium(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // The final write of the method. After it, only the madeChange check remains.
            if (GetSelectedTreeNodeSetting(nodes, "Sensor4Argon", out value) && float.TryParse(value, out floatValue))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Sensor 4 Argon"]);
                retVal = patriot.AGA.Argon(4, floatValue);
                if (retVal != CommandStatus.Success)
                    return retVal;
                madeChange = true;
            }
            // True only if at least one write succeeded. A template with nothing selected, or only
            // unparseable entries, skips both the message and FillAGASettings and still returns
            // Success.
            if (madeChange)
            {
                // Announces the closing step through the same busy-wait display used for every
                // write.
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Filling AGA"]);
                // Runs once, after all writes, on the UI thread through a VoidDelegate. The parent
                // form's AGA member is therefore filled after the unit holds every value from this
                // run, not after each write.
                Invoke(new VoidDelegate(parentForm.AGA.FillAGASettings));
            }
            // Always Success here, because every failed write has already returned.
            return retVal;
        }
    }
}
