/*
 * Wraps the gateway's AGA gas-flow commands in a client-side object that PATRIoT creates on first
 * use of its AGA property. Each read method (Show, Status, SavedFlows, RefreshRegisters) sends one
 * "aga ..." command. Only when that command returns OK does it copy the parsed reply into the
 * shared Sensors array, the application flags or Registers; a key that is missing or unparsable
 * leaves the held value as it was. Setters only send a command and return its status, so local
 * fields change on the next read, except that Run and Stop update running themselves. Model, Type
 * and Material are closed sets of named instances whose display names are both sent in commands
 * and parsed from replies, and debug lines arrive through the PATRIoT Notification event.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SFCore.AGA;

namespace SFCore
{
    public partial class PATRIoT
    {
        /// <summary>
        /// Backing field for the lazily created application. Because the instance is cached here,
        /// its constructor runs once per PATRIoT, so the Notification handler is subscribed only
        /// once.
        /// </summary>
        private AGAApplication aga;

        /// <summary>The AGA gas-flow application (licensed: see Crypto.AGA_Unlocked).</summary>
        public AGAApplication AGA => aga ??= new AGAApplication(this);
    }
}

// SFCore.AGA is a namespace (the callers import it and name SFCore.AGA.Sensor), so the class behind
// patriot.AGA is AGAApplication.
namespace SFCore.AGA
{
    /// <summary>
    /// The gateway's AGA gas-flow application: up to four flow sensors (differential pressure
    /// transmitters on Modbus) whose gas flow the gateway computes (AGA3, with AGA8 compressibility
    /// from the gas composition). Sensor numbers are 1 to 4; Sensors is indexed from 0. The fields
    /// hold what the last Show, Status, SavedFlows and RefreshRegisters read; the setters send one
    /// command each and return its status.
    /// </summary>
    public class AGAApplication
    {
        /// <summary>
        /// Topic that OnNotification matches exactly against the notification's topic.
        /// </summary>
        private const string NotificationTopic = "aga";
        /// <summary>
        /// The trailing space is part of the prefix, so stripping DebugWord.Length characters
        /// removes "debug " and leaves only the forwarded line.
        /// </summary>
        private const string DebugWord = "debug ";

        /// <summary>
        /// Every command goes through this gateway connection, which also raises the notifications
        /// this class listens to.
        /// </summary>
        private readonly PATRIoT patriot;

        /// <summary>
        /// Internal, so outside the assembly the object is reached only through the PATRIoT.AGA
        /// property.
        /// </summary>
        internal AGAApplication(PATRIoT patriot)
        {
            this.patriot = patriot;
            // The subscription starts when AGA is first accessed, so debug lines sent before then
            // never reach DebugMessageReceived.
            patriot.Notification += OnNotification;
        }

        /// <summary>Modbus debug lines of the application's sensor polls.</summary>
        public event EventHandler<ModbusDebugEventArgs> DebugMessageReceived;

        /// <summary>
        /// Stays 1 until a Show reply carries a parsable sensor_count; SensorCount does not change
        /// it.
        /// </summary>
        public uint sensor_count { get; private set; } = 1;
        /// <summary>
        /// Updated only by Show; Units sends the command but leaves this field as it was.
        /// </summary>
        public bool metric_units { get; private set; }
        /// <summary>
        /// Set by Run and Stop on OK, and overwritten by the "running" key of Show or Status
        /// replies.
        /// </summary>
        public bool running { get; private set; }
        /// <summary>
        /// Always four slots, whatever sensor_count says. Sensor number n maps to index n - 1, so a
        /// sensor argument outside 1 to 4 makes the reading methods throw IndexOutOfRangeException
        /// once the command has returned OK.
        /// </summary>
        public Sensor[] Sensors { get; } = { new Sensor(), new Sensor(), new Sensor(), new Sensor() };

        /// <summary>The registers the application publishes on the gateway's Modbus ID.</summary>
        public List<ModbusRegister> Registers { get; private set; } = new List<ModbusRegister>();

        #region Application
        /// <summary>
        /// The count is sent as given, formatted with the invariant culture so no group separators
        /// appear.
        /// </summary>
        public CommandStatus SensorCount(uint count)
        {
            return patriot.Command("aga count " + count.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>true: metric units (kPa, °C, mm, MCM); false: imperial (psi, °F, in, MCF).</summary>
        public CommandStatus Units(bool metric)
        {
            // Only the command is sent; metric_units is refreshed by the next Show.
            return patriot.Command("aga units " + (metric ? "metric" : "imperial"));
        }

        /// <summary>
        /// Run and Stop are the only commands whose success changes local state directly.
        /// </summary>
        public CommandStatus Run()
        {
            // On any status other than OK, running keeps its previous value.
            CommandStatus status = patriot.Command("aga run");
            if (status == CommandStatus.OK) running = true;
            return status;
        }

        public CommandStatus Stop()
        {
            CommandStatus status = patriot.Command("aga stop");
            if (status == CommandStatus.OK) running = false;
            return status;
        }

        /// <summary>Reads the application settings and the settings and gas composition of one sensor.</summary>
        public CommandStatus Show(int sensor)
        {
            // Sensor 2, for example, sends "aga show 2"; the reply lines are parsed only after the
            // status check below.
            CommandStatus status = patriot.Command("aga show " + sensor.ToString(CultureInfo.InvariantCulture), out List<string> reply);
            if (status != CommandStatus.OK) return status;

            // Application-wide keys and keys for the chosen sensor come from the same reply
            // dictionary.
            Dictionary<string, string> values = PATRIoT.Values(reply);
            // A missing key or one that does not parse as an unsigned integer leaves sensor_count
            // unchanged.
            if (values.TryGetValue("sensor_count", out string text) && uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out uint count))
            {
                sensor_count = count;
            }
            // The Flag helper reads only the exact text "1" as true; any other value present
            // becomes false.
            metric_units = Flag(values, "metric_units", metric_units);
            running = Flag(values, "running", running);

            // Sensor 1 is index 0. The object is changed in place, so callers holding this Sensor
            // see the new values.
            Sensor s = Sensors[sensor - 1];
            // The reply gives the model by display name; an unknown name leaves the current model
            // in place.
            if (values.TryGetValue("model", out text) && Sensor.Model.TryParse(text, out Sensor.Model model)) s.model = model;
            if (values.TryGetValue("type", out text) && Sensor.Type.TryParse(text, out Sensor.Type type)) s.type = type;
            // A modbus_id above 65535 fails ushort.TryParse and is ignored.
            if (values.TryGetValue("modbus_id", out text) && ushort.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out ushort id)) s.modbus_id = id;
            // Each Number call keeps the current value when the key is absent or is not a valid
            // invariant-culture double.
            s.pipe_temp = Number(values, "pipe_temp", s.pipe_temp);
            s.orifice_temp = Number(values, "orifice_temp", s.orifice_temp);
            s.base_temp = Number(values, "base_temp", s.base_temp);
            s.base_pressure = Number(values, "base_pressure", s.base_pressure);
            s.orifice_size = Number(values, "orifice_size", s.orifice_size);
            s.pipe_size = Number(values, "pipe_size", s.pipe_size);
            // The same out variable is reused for the pipe material below; each assignment happens
            // only when its own parse succeeds.
            if (values.TryGetValue("orifice_material", out text) && Sensor.Material.TryParse(text, out Sensor.Material material)) s.orifice_material = material;
            if (values.TryGetValue("pipe_material", out text) && Sensor.Material.TryParse(text, out material)) s.pipe_material = material;
            // Any value other than exactly "upstream", such as "downstream" or "Upstream", sets
            // the tap to downstream.
            if (values.TryGetValue("tap", out text)) s.tap_is_upstream = text == "upstream";
            s.flow_compressibility = Number(values, "flow_compressibility", s.flow_compressibility);
            s.base_compressibility = Number(values, "base_compressibility", s.base_compressibility);
            s.specific_gravity = Number(values, "specific_gravity", s.specific_gravity);
            s.atmospheric_pressure = Number(values, "atmospheric_pressure", s.atmospheric_pressure);

            // Alias of the sensor's composition object, so the assignments below update s.gasComp
            // directly.
            GasComposition gas = s.gasComp;
            // Percentages are parsed as float to match the GasComposition fields; missing or bad
            // values keep the old percentage.
            gas.methane = Percent(values, "methane", gas.methane);
            gas.nitrogen = Percent(values, "nitrogen", gas.nitrogen);
            gas.carbon_dioxide = Percent(values, "carbon_dioxide", gas.carbon_dioxide);
            gas.ethane = Percent(values, "ethane", gas.ethane);
            gas.propane = Percent(values, "propane", gas.propane);
            gas.water = Percent(values, "water", gas.water);
            gas.hydrogen_sulfide = Percent(values, "hydrogen_sulfide", gas.hydrogen_sulfide);
            gas.hydrogen = Percent(values, "hydrogen", gas.hydrogen);
            gas.carbon_monoxide = Percent(values, "carbon_monoxide", gas.carbon_monoxide);
            gas.oxygen = Percent(values, "oxygen", gas.oxygen);
            gas.i_butane = Percent(values, "i_butane", gas.i_butane);
            gas.n_butane = Percent(values, "n_butane", gas.n_butane);
            gas.i_pentane = Percent(values, "i_pentane", gas.i_pentane);
            gas.n_pentane = Percent(values, "n_pentane", gas.n_pentane);
            gas.n_hexane = Percent(values, "n_hexane", gas.n_hexane);
            gas.n_heptane = Percent(values, "n_heptane", gas.n_heptane);
            gas.n_octane = Percent(values, "n_octane", gas.n_octane);
            gas.n_nonane = Percent(values, "n_nonane", gas.n_nonane);
            gas.n_decane = Percent(values, "n_decane", gas.n_decane);
            gas.helium = Percent(values, "helium", gas.helium);
            gas.argon = Percent(values, "argon", gas.argon);
            return status;
        }

        /// <summary>Reads what one sensor measures: connection, flow result, units and flow totals.</summary>
        public CommandStatus Status(int sensor)
        {
            // Only on OK are the flow result, the units and the totals for this sensor
            // overwritten.
            CommandStatus status = patriot.Command("aga status " + sensor.ToString(CultureInfo.InvariantCulture), out List<string> reply);
            if (status != CommandStatus.OK) return status;

            Dictionary<string, string> values = PATRIoT.Values(reply);
            // Status also refreshes the application-wide running flag, not only the sensor's
            // fields.
            running = Flag(values, "running", running);
            Sensor s = Sensors[sensor - 1];
            // Reads "1" as connected; any other value present marks the sensor disconnected.
            s.connected = Flag(values, "connected", s.connected);
            s.result.flow = Number(values, "flow", s.result.flow);
            s.result.specific_gravity = Number(values, "specific_gravity", s.result.specific_gravity);
            s.result.flow_compressibility = Number(values, "flow_compressibility", s.result.flow_compressibility);
            s.result.base_compressibility = Number(values, "base_compressibility", s.result.base_compressibility);
            s.result.compressibility = Number(values, "compressibility", s.result.compressibility);
            // Unit labels are copied verbatim, without checking them against metric_units.
            if (values.TryGetValue("temp_unit", out string text)) s.temp_unit = text;
            if (values.TryGetValue("dp_unit", out text)) s.dp_unit = text;
            if (values.TryGetValue("sp_unit", out text)) s.sp_unit = text;
            // The totals are held in whatever unit the reply uses; no conversion happens here.
            s.flow_total = Number(values, "flow_total", s.flow_total);
            s.flow_today = Number(values, "flow_today", s.flow_today);
            s.flow_this_hour = Number(values, "flow_this_hour", s.flow_this_hour);
            return status;
        }

        /// <summary>Clears one sensor's flow totals (total, today, this hour).</summary>
        public CommandStatus ClearFlows(int sensor)
        {
            // Local flow totals stay as they were until the next Status.
            return patriot.Command("aga clear " + sensor.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Sets one sensor's settings and gas composition to factory defaults.</summary>
        public CommandStatus FactoryReset(int sensor)
        {
            // Held settings stay as they were until the next Show for this sensor.
            return patriot.Command("aga defaults " + sensor.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Reads one sensor's saved daily and hourly flows, the most recent first.</summary>
        public CommandStatus SavedFlows(int sensor)
        {
            // The reply is expected as repeated "daily=<value>" and "hourly=<value>" lines.
            CommandStatus status = patriot.Command("aga history " + sensor.ToString(CultureInfo.InvariantCulture), out List<string> reply);
            if (status != CommandStatus.OK) return status;

            // New lists are built rather than clearing the old ones, so lists a caller took
            // earlier keep their old contents.
            var daily = new List<double>();
            var hourly = new List<double>();
            foreach (string line in reply)
            {
                // Splits at the first '=', so "daily=12.5" gives key "daily" and value 12.5.
                int equals = line.IndexOf('=');
                // Lines without '=' or with a value that is not a number are skipped, not
                // reported.
                if (equals < 0 || !double.TryParse(line.Substring(equals + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out double value)) continue;
                string key = line.Substring(0, equals);
                // Keys are matched exactly and case-sensitively; values keep the reply's order.
                if (key == "daily") daily.Add(value);
                else if (key == "hourly") hourly.Add(value);
            }
            // Both lists are replaced together, even when one of them came back empty.
            Sensors[sensor - 1].saved_daily = daily;
            Sensors[sensor - 1].saved_hourly = hourly;
            return status;
        }

        /// <summary>Reads the registers the application publishes (rows "register=&lt;item path&gt;,&lt;value&gt;").</summary>
        public CommandStatus RefreshRegisters()
        {
            // Registers is replaced only when this command returns OK.
            CommandStatus status = patriot.Command("aga registers", out List<string> reply);
            if (status != CommandStatus.OK) return status;

            var registers = new List<ModbusRegister>();
            foreach (string line in reply)
            {
                if (!line.StartsWith("register=")) continue;
                // Split with a count of 2 keeps commas inside the value. For example,
                // "register=P,1,2" gives path "P" and value "1,2".
                string[] fields = line.Substring("register=".Length).Split(new[] { ',' }, 2);
                // Lines with no comma, or whose path fails ItemPath.TryParse, are dropped.
                if (fields.Length == 2 && ItemPath.TryParse(fields[0], out ItemPath path))
                {
                    // The data type comes from the parsed item path, not from the reply line.
                    registers.Add(new ModbusRegister { ItemPath = path, DataType = path.DataType, Value = fields[1] });
                }
            }
            // The new list replaces the old one as a whole, so a reply with no register lines
            // leaves Registers empty.
            Registers = registers;
            return status;
        }
        #endregion

        #region Sensor settings
        /// <summary>
        /// The display name is sent, for example "aga sensor 1 type AGA3 Manual" for the type
        /// setter below, so the value may contain spaces.
        /// </summary>
        public CommandStatus Model(int sensor, Sensor.Model model) => Set(sensor, "model", model.ToString());
        public CommandStatus Type(int sensor, Sensor.Type type) => Set(sensor, "type", type.ToString());
        /// <summary>
        /// Formatted with the invariant culture, like the sensor number in Set.
        /// </summary>
        public CommandStatus ModbusID(int sensor, uint id) => Set(sensor, "modbus_id", id.ToString(CultureInfo.InvariantCulture));
        /// <summary>
        /// Routed to the double overload of Set, which formats the value with "R".
        /// </summary>
        public CommandStatus PipeTemp(int sensor, double value) => Set(sensor, "pipe_temp", value);
        public CommandStatus OrificeTemp(int sensor, double value) => Set(sensor, "orifice_temp", value);
        public CommandStatus BaseTemp(int sensor, double value) => Set(sensor, "base_temp", value);
        public CommandStatus BasePressure(int sensor, double value) => Set(sensor, "base_pressure", value);
        public CommandStatus OrificeSize(int sensor, double value) => Set(sensor, "orifice_size", value);
        public CommandStatus PipeSize(int sensor, double value) => Set(sensor, "pipe_size", value);
        public CommandStatus OrificeMaterial(int sensor, Sensor.Material material) => Set(sensor, "orifice_material", material.ToString());
        public CommandStatus PipeMaterial(int sensor, Sensor.Material material) => Set(sensor, "pipe_material", material.ToString());
        /// <summary>
        /// Sends the same two words that Show maps back to tap_is_upstream.
        /// </summary>
        public CommandStatus TapUpstream(int sensor, bool upstream) => Set(sensor, "tap", upstream ? "upstream" : "downstream");
        public CommandStatus FlowCompressibility(int sensor, double value) => Set(sensor, "flow_compressibility", value);
        public CommandStatus BaseCompressibility(int sensor, double value) => Set(sensor, "base_compressibility", value);
        public CommandStatus SpecificGravity(int sensor, double value) => Set(sensor, "specific_gravity", value);
        public CommandStatus AtmosphericPressure(int sensor, double value) => Set(sensor, "atmospheric_pressure", value);
        #endregion

        #region Gas composition (mole percent)
        /// <summary>
        /// Takes a float, so the float overload of Set formats the shortest text that reads back to
        /// the same float.
        /// </summary>
        public CommandStatus Methane(int sensor, float percent) => Set(sensor, "methane", percent);
        public CommandStatus Nitrogen(int sensor, float percent) => Set(sensor, "nitrogen", percent);
        public CommandStatus CarbonDioxide(int sensor, float percent) => Set(sensor, "carbon_dioxide", percent);
        public CommandStatus Ethane(int sensor, float percent) => Set(sensor, "ethane", percent);
        public CommandStatus Propane(int sensor, float percent) => Set(sensor, "propane", percent);
        public CommandStatus Water(int sensor, float percent) => Set(sensor, "water", percent);
        public CommandStatus HydrogenSulfide(int sensor, float percent) => Set(sensor, "hydrogen_sulfide", percent);
        public CommandStatus Hydrogen(int sensor, float percent) => Set(sensor, "hydrogen", percent);
        public CommandStatus CarbonMonoxide(int sensor, float percent) => Set(sensor, "carbon_monoxide", percent);
        public CommandStatus Oxygen(int sensor, float percent) => Set(sensor, "oxygen", percent);
        public CommandStatus IButane(int sensor, float percent) => Set(sensor, "i_butane", percent);
        public CommandStatus NButane(int sensor, float percent) => Set(sensor, "n_butane", percent);
        public CommandStatus IPentane(int sensor, float percent) => Set(sensor, "i_pentane", percent);
        public CommandStatus NPentane(int sensor, float percent) => Set(sensor, "n_pentane", percent);
        public CommandStatus NHexane(int sensor, float percent) => Set(sensor, "n_hexane", percent);
        public CommandStatus NHeptane(int sensor, float percent) => Set(sensor, "n_heptane", percent);
        public CommandStatus NOctane(int sensor, float percent) => Set(sensor, "n_octane", percent);
        public CommandStatus NNonane(int sensor, float percent) => Set(sensor, "n_nonane", percent);
        public CommandStatus NDecane(int sensor, float percent) => Set(sensor, "n_decane", percent);
        public CommandStatus Helium(int sensor, float percent) => Set(sensor, "helium", percent);
        public CommandStatus Argon(int sensor, float percent) => Set(sensor, "argon", percent);
        #endregion

        // "aga sensor <n> <key> <value>"
        private CommandStatus Set(int sensor, string key, string value)
        {
            // The command is built by concatenating with single spaces; key and value are not
            // quoted.
            return patriot.Command("aga sensor " + sensor.ToString(CultureInfo.InvariantCulture) + " " + key + " " + value);
        }

        private CommandStatus Set(int sensor, string key, double value)
        {
            // "R" gives text that parses back to the same double. For example, 0.1 is sent as
            // "0.1" and not as a rounded 15-digit form.
            return Set(sensor, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        private CommandStatus Set(int sensor, string key, float value)
        {
            // Formatting the float directly avoids the extra digits a widening to double would
            // add. For example, 0.1f is sent as "0.1" instead of "0.100000001490116".
            return Set(sensor, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Keeps the caller's current value when the key is absent, so a partial reply does not
        /// reset flags.
        /// </summary>
        private static bool Flag(Dictionary<string, string> values, string key, bool current)
        {
            return values.TryGetValue(key, out string text) ? text == "1" : current;
        }

        /// <summary>
        /// Uses NumberStyles.Float with the invariant culture, so "1e3" and "-2.5" parse but "1,5"
        /// and thousands separators do not.
        /// </summary>
        private static double Number(Dictionary<string, string> values, string key, double current)
        {
            return values.TryGetValue(key, out string text) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : current;
        }

        /// <summary>
        /// Same rule as Number, but parses as float to match the GasComposition fields.
        /// </summary>
        private static float Percent(Dictionary<string, string> values, string key, float current)
        {
            return values.TryGetValue(key, out string text) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : current;
        }

        // Unsolicited "<evt> aga debug <line>"
        private void OnNotification(string topic, string payload)
        {
            // The comparison is exact on the topic. A payload of "debug poll 3" passes, while
            // "debugpoll" does not because the space is required.
            if (topic == NotificationTopic && payload.StartsWith(DebugWord))
            {
                // The event gets the line after the prefix; for "debug poll 3" that is "poll 3".
                // With no subscribers nothing is raised.
                DebugMessageReceived?.Invoke(this, new ModbusDebugEventArgs(payload.Substring(DebugWord.Length)));
            }
        }
    }

    /// <summary>One AGA flow sensor: its settings (Show), what it measures (Status) and its saved flows.</summary>
    public class Sensor
    {
        /// <summary>The differential pressure transmitter model.</summary>
        public sealed class Model
        {
            /// <summary>
            /// Index 0; the order in the all array below matches these indexes.
            /// </summary>
            public static readonly Model Rosemount3095FB = new Model(0, "Rosemount 3095FB");
            public static readonly Model Rosemount4088 = new Model(1, "Rosemount 4088");
            /// <summary>
            /// Declared after the two instances because static fields initialise in textual order;
            /// placed earlier, the array would hold nulls.
            /// </summary>
            private static readonly Model[] all = { Rosemount3095FB, Rosemount4088 };

            private readonly string name;

            /// <summary>
            /// The constructor is private, so only these static instances exist and they can be
            /// compared by reference.
            /// </summary>
            private Model(int index, string name)
            {
                Index = index;
                this.name = name;
            }

            /// <summary>Position in the model lists.</summary>
            public int Index { get; }

            /// <summary>Reads a model name ("Rosemount 4088"), any case.</summary>
            public static bool TryParse(string text, out Model model) => Find(all, text, out model);

            /// <summary>
            /// The display name serves both as the command value and as the text TryParse matches.
            /// </summary>
            public override string ToString() => name;
        }

        /// <summary>The calculation: AGA3 with manual compressibility, or with AGA8 compressibility from the gas composition.</summary>
        public sealed class Type
        {
            /// <summary>
            /// Only this type has HasGasComps false, so its compressibilities come from the entered
            /// settings.
            /// </summary>
            public static readonly Type AGA3Manual = new Type(0, "AGA3 Manual", false);
            public static readonly Type AGA3FixedAGA8 = new Type(1, "AGA3 Fixed AGA8", true);
            public static readonly Type AGA3VariableAGA8 = new Type(2, "AGA3 Variable AGA8", true);
            /// <summary>
            /// Lists the three instances in index order; Find returns the first match in this
            /// order.
            /// </summary>
            private static readonly Type[] all = { AGA3Manual, AGA3FixedAGA8, AGA3VariableAGA8 };

            private readonly string name;

            /// <summary>
            /// HasGasComps decides whether the gas composition or the entered compressibilities
            /// apply.
            /// </summary>
            private Type(int index, string name, bool hasGasComps)
            {
                Index = index;
                this.name = name;
                HasGasComps = hasGasComps;
            }

            /// <summary>Position in the type lists.</summary>
            public int Index { get; }

            /// <summary>The gas composition applies (AGA8); else the compressibilities entered apply.</summary>
            public bool HasGasComps { get; }

            /// <summary>Reads a type name ("AGA3 Manual"), any case.</summary>
            public static bool TryParse(string text, out Type type) => Find(all, text, out type);

            /// <summary>
            /// The name is sent in commands and matched when replies are parsed.
            /// </summary>
            public override string ToString() => name;
        }

        /// <summary>Orifice plate or pipe material.</summary>
        public sealed class Material
        {
            public static readonly Material StainlessSteel = new Material(0, "Stainless Steel");
            public static readonly Material Monel = new Material(1, "Monel");
            public static readonly Material CarbonSteel = new Material(2, "Carbon Steel");
            public static readonly Material StainlessSteel304 = new Material(3, "Stainless Steel 304");
            public static readonly Material StainlessSteel316 = new Material(4, "Stainless Steel 316");
            /// <summary>
            /// Five materials in index order, 0 to 4.
            /// </summary>
            private static readonly Material[] all = { StainlessSteel, Monel, CarbonSteel, StainlessSteel304, StainlessSteel316 };

            private readonly string name;

            /// <summary>
            /// Private, so the set of materials is fixed at these five instances.
            /// </summary>
            private Material(int index, string name)
            {
                Index = index;
                this.name = name;
            }

            /// <summary>Position in the material lists.</summary>
            public int Index { get; }

            /// <summary>Reads a material name ("Carbon Steel"), any case.</summary>
            public static bool TryParse(string text, out Material material) => Find(all, text, out material);

            /// <summary>
            /// The name is sent in commands and matched when replies are parsed.
            /// </summary>
            public override string ToString() => name;
        }

        /// <summary>What the gateway computed from the last readings; flow is NaN when the configuration is invalid.</summary>
        public class Result
        {
            /// <summary>
            /// Set from the reply of Status. Per the class summary, NaN here means the
            /// configuration is invalid.
            /// </summary>
            public double flow;
            public double specific_gravity;
            public double flow_compressibility;
            public double base_compressibility;
            /// <summary>
            /// Read from the reply's "compressibility" key, separate from the flow and base values
            /// above.
            /// </summary>
            public double compressibility;
        }

        // Settings
        public Model model = Model.Rosemount3095FB;
        /// <summary>
        /// Defaults stand until Show reads this sensor; a fresh Sensor claims nothing about the
        /// gateway.
        /// </summary>
        public Type type = Type.AGA3Manual;
        /// <summary>
        /// Zero until Show reads a parsable modbus_id.
        /// </summary>
        public ushort modbus_id;
        public double pipe_temp;
        public double orifice_temp;
        public double base_temp;
        public double base_pressure;
        public double orifice_size;
        public double pipe_size;
        /// <summary>
        /// Both materials start as StainlessSteel, the index-0 material.
        /// </summary>
        public Material orifice_material = Material.StainlessSteel;
        public Material pipe_material = Material.StainlessSteel;
        /// <summary>
        /// Starts upstream; Show sets it from the exact text "upstream".
        /// </summary>
        public bool tap_is_upstream = true;
        public double flow_compressibility;
        public double base_compressibility;
        public double specific_gravity;
        public double atmospheric_pressure;
        /// <summary>
        /// One object per sensor, filled in place by Show.
        /// </summary>
        public GasComposition gasComp = new GasComposition();

        // Status
        public bool connected;
        /// <summary>
        /// Filled in place by Status and never replaced, so references to it stay current.
        /// </summary>
        public Result result = new Result();
        /// <summary>
        /// The unit labels are empty strings, not null, until a Status reply supplies them.
        /// </summary>
        public string temp_unit = "";
        public string dp_unit = "";
        public string sp_unit = "";
        /// <summary>
        /// Totals stay at zero until Status; ClearFlows does not reset them locally.
        /// </summary>
        public double flow_total;
        public double flow_today;
        public double flow_this_hour;

        // Saved flows, the most recent first
        public List<double> saved_daily = new List<double>();
        /// <summary>
        /// Replaced by SavedFlows with new lists, most recent first as in the reply.
        /// </summary>
        public List<double> saved_hourly = new List<double>();

        /// <summary>
        /// Shared by the TryParse methods of Model, Type and Material; it returns false and a null
        /// result for null text or when no name matches.
        /// </summary>
        private static bool Find<T>(T[] all, string text, out T found) where T : class
        {
            found = null;
            if (text == null) return false;
            foreach (T item in all)
            {
                // Trims the input and ignores case, so " carbon steel " matches CarbonSteel. The
                // instance's own name is not trimmed.
                if (string.Equals(item.ToString(), text.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    // The first match in the array wins, so the order of the all arrays decides
                    // ties.
                    found = item;
                    return true;
                }
            }
            // found stays null here, so callers should check the return value before using it.
            return false;
        }
    }

    /// <summary>Gas composition in mole percent (AGA8).</summary>
    public class GasComposition
    {
        /// <summary>
        /// Mole percent per component as float, written only by Show and sent only by the gas
        /// setters; nothing here checks that the components sum to 100.
        /// </summary>
        public float methane;
        public float nitrogen;
        public float carbon_dioxide;
        public float ethane;
        public float propane;
        public float water;
        public float hydrogen_sulfide;
        public float hydrogen;
        public float carbon_monoxide;
        public float oxygen;
        public float i_butane;
        public float n_butane;
        public float i_pentane;
        public float n_pentane;
        public float n_hexane;
        public float n_heptane;
        public float n_octane;
        public float n_nonane;
        public float n_decane;
        public float helium;
        public float argon;
    }
}
