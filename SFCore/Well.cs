/*
 * Turns the gateway's well-control console commands into typed calls and keeps the last replies in
 * one container per well. A read sends "well <command> <n>" through PATRIoT.Command, wraps the
 * key=value reply in a Reply, and passes it to a lambda that fills the matching part of Wells[n -
 * 1]. Inside Read, a missing or unparsable value throws FormatException, and Read returns that as
 * CommandStatus.Failed. Setters send "well <command> <n> <key> <value>" and change no local state,
 * so a container shows a new setting only after its read runs again. Runs, Overrides,
 * WellEnabledShow and RefreshRegisters parse their own row formats.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    public partial class PATRIoT
    {
        /// <summary>
        /// Created on the first access of Well and reused after that, so every caller shares one
        /// Well and one set of containers.
        /// </summary>
        private Well well;

        /// <summary>The gateway's plunger well-control application.</summary>
        public Well Well => well ??= new Well(this);
    }

    /// <summary>
    /// The gateway's plunger well-control application ("well ..." console commands). Each read sends
    /// one command and fills Wells[well - 1] from its key=value reply; each setter sends one command
    /// and returns its status. The well number is one-based and may be left out (well 1).
    /// </summary>
    public class Well
    {
        /// <summary>How many wells the gateway controls.</summary>
        private const int WELL_COUNT = 1;

        /// <summary>
        /// Every command, read or write, goes through this connection.
        /// </summary>
        private readonly PATRIoT patriot;

        /// <summary>
        /// Allocates one container per well before any read, so a read can fill Wells[n - 1]
        /// without checking for null.
        /// </summary>
        internal Well(PATRIoT patriot)
        {
            this.patriot = patriot;
            Wells = new Well_Container[WELL_COUNT];
            for (int i = 0; i < Wells.Length; i++)
            {
                Wells[i] = new Well_Container();
            }
            // Forwards only notifications whose topic is "well". The whole payload goes to
            // DebugMessageReceived, and other topics are ignored here.
            patriot.Notification += (topic, payload) =>
            {
                if (topic == "well")
                {
                    DebugMessageReceived?.Invoke(this, new ModbusDebugEventArgs(payload));
                }
            };
        }

        /// <summary>The gateway's "&lt;evt&gt; well &lt;text&gt;" lines (what the well application does).</summary>
        public event EventHandler<ModbusDebugEventArgs> DebugMessageReceived;

        /// <summary>The wells, index 0 being well 1: what the reads last reported.</summary>
        public Well_Container[] Wells { get; }

        /// <summary>Whether the well application is running now (from Status).</summary>
        public bool Enabled_Status { get; private set; }

        /// <summary>Whether the well application is set to run; it takes effect at the next reboot (from WellEnabledShow).</summary>
        public bool Enabled_Show { get; private set; }

        /// <summary>The Modbus registers in which the gateway publishes the well's values (from RefreshRegisters).</summary>
        public List<ModbusRegister> Registers { get; private set; } = new List<ModbusRegister>();

        #region Nested types

        /// <summary>The pressure gauge an analogue input reads.</summary>
        public enum Pressure_Source
        {
            TUBING,
            CASING,
            LINE,
            /// <summary>
            /// The mixed-case names alias the upper-case ones, so Tubing equals TUBING. SourceWord
            /// lowercases the name, so whichever alias ToString returns, the command word is the
            /// same.
            /// </summary>
            Tubing = TUBING,
            Casing = CASING,
            Line = LINE
        }

        /// <summary>The kind of signal an analogue input measures. TryParse hands back the same instances.</summary>
        public sealed class AIN_Type
        {
            /// <summary>
            /// The constructor is private, so these two instances are the only values; a reference
            /// comparison is enough, and each Index equals the instance's position in types.
            /// </summary>
            public static readonly AIN_Type MICROAMPS = new AIN_Type(0, "MICROAMPS");
            public static readonly AIN_Type MILLIVOLTS = new AIN_Type(1, "MILLIVOLTS");

            /// <summary>
            /// Must stay below the two instances: static fields initialize in text order, and
            /// declared earlier this array would hold two nulls.
            /// </summary>
            private static readonly AIN_Type[] types = { MICROAMPS, MILLIVOLTS };
            private readonly string name;

            private AIN_Type(int index, string name)
            {
                Index = index;
                this.name = name;
            }

            public int Index { get; }

            public override string ToString()
            {
                return name;
            }

            /// <summary>Finds the type by its name (any case); false leaves type as it was.</summary>
            public static bool TryParse(string text, ref AIN_Type type)
            {
                // The text is trimmed and compared without case, so " millivolts " finds
                // MILLIVOLTS. Null text becomes null and matches neither name.
                foreach (AIN_Type candidate in types)
                {
                    if (string.Equals(candidate.name, text?.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        // The ref parameter is written only on a match, so a caller's existing
                        // value survives a failed parse; Reply.Ain starts from null and throws on
                        // false.
                        type = candidate;
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>A state of the well cycle, with the name the gateway gives it.</summary>
        public sealed class State
        {
            /// <summary>Stopped: the well cycle is not running.</summary>
            public static readonly State IDLE = new State(0, "Idle", true);

            private readonly string name;

            /// <summary>
            /// Internal so that Status can build states from the gateway's number and name. Status
            /// makes a new State on each read, so a state read from the gateway is never the same
            /// reference as IDLE.
            /// </summary>
            internal State(int index, string name, bool indeterminateTime)
            {
                Index = index;
                this.name = name;
                Indeterminate_Time = indeterminateTime;
            }

            public int Index { get; }

            /// <summary>True when the state has no set end, so there is no time left to show.</summary>
            public bool Indeterminate_Time { get; }

            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>Everything the reads report about one well.</summary>
        public class Well_Container
        {
            /// <summary>
            /// Placeholder until the first Status read: index -1, named "Unknown", with no end
            /// time.
            /// </summary>
            public State state = new State(-1, "Unknown", true);
            /// <summary>Time left in the state when it was read; state_time_synced is when.</summary>
            public TimeSpan state_time = new TimeSpan(0);
            /// <summary>
            /// Local clock time taken by Status as it fills state_time, unlike the UTC dates of
            /// runs and overrides.
            /// </summary>
            public DateTime state_time_synced = DateTime.Now;
            /// <summary>The override in force: [0] shut-in, [1] open, [2] close.</summary>
            public string[] Overrides = { "Unknown", "Unknown", "Unknown" };

            public TubingCloseControl tubing_close = new TubingCloseControl();
            public TubingOpenControl tubing_open = new TubingOpenControl();
            public AfterflowControl afterflow = new AfterflowControl();
            public RecoveryControl recovery = new RecoveryControl();
            public FastRunESDControl fast_run_esd = new FastRunESDControl();

            public TubingPressure tubing_pressure = new TubingPressure();
            public CasingPressure casing_pressure = new CasingPressure();
            public LFactorPressure lfactor_pressure = new LFactorPressure();
            public LinePressure line_pressure = new LinePressure();
            public TPLPPressure tplp_pressure = new TPLPPressure();

            public Statistics stats = new Statistics();
            /// <summary>
            /// Starts with 30 empty entries whose Happened is false. Runs sizes its new array from
            /// this length, so the array keeps 30 entries.
            /// </summary>
            public Run[] runs = NewArray<Run>(30);
            /// <summary>
            /// Overrides sizes its new array from this length in the same way, so it always keeps
            /// 30 entries.
            /// </summary>
            public OverrideEvent[] override_history = NewArray<OverrideEvent>(30);
            /// <summary>
            /// Replaced as a whole by PressureStatus; check the got_* flags before using a value.
            /// </summary>
            public Pressures pressures = new Pressures();

            public Choke choke = new Choke();
            public bool valve_normally_open;
            /// <summary>
            /// These five flags are written one by one by ControlShow, from reply keys that differ
            /// from the field names, for example "overrides".
            /// </summary>
            public bool overrides_enabled;
            public bool arrival_adjustments_enabled;
            public bool arrival_sensor_enabled;
            public bool afterflow_on_slow;

            /// <summary>
            /// Until Ain reads them, all three gauges show MICROAMPS with a zero calibration.
            /// </summary>
            public AinConfig tubing_config = new AinConfig();
            public AinConfig casing_config = new AinConfig();
            public AinConfig line_config = new AinConfig();

            /// <summary>The multivariable (AGA) sensor used for flow and DP, 1 to 4; 0 for none.</summary>
            public uint SensorInd;
            public FlowOverride flow = new FlowOverride();
            public DPOverride dp = new DPOverride();

            /// <summary>
            /// Fills every slot with a new T, so code that walks runs or override_history never
            /// meets a null entry.
            /// </summary>
            private static T[] NewArray<T>(int length) where T : new()
            {
                T[] array = new T[length];
                for (int i = 0; i < length; i++)
                {
                    array[i] = new T();
                }
                return array;
            }
        }

        // Times are in seconds, pressures in the gauges' units, load factors in percent.
        public class TubingCloseControl { public uint time, min_time, max_time, decrease_fast, increase_slow, increase_none; }
        public class TubingOpenControl { public uint time, fast_time, slow_time; }
        public class AfterflowControl { public uint time, min_time, max_time, increase_fast, decrease_slow; }
        public class RecoveryControl { public uint time, initial_count; }
        /// <summary>shutdown_mode: true when the well is held closed while shut down.</summary>
        public class FastRunESDControl { public uint safe_time; public bool shutdown_mode; public uint max_unsafe_runs; }

        public class TubingPressure
        {
            /// <summary>
            /// Filled by three reads: Open* by PressureTubingOpen, Close* and CloseAfterflowOnly by
            /// PressureTubingClose, ShutIn* by PressureShutIn. Each of these reads writes into this
            /// same object, so one read never clears the fields of another.
            /// </summary>
            public float OpenThreshold, OpenMin, OpenMax, OpenDecreaseFast, OpenIncreaseSlow, OpenIncreaseNone;
            public float CloseThreshold, CloseMin, CloseMax, CloseDecreaseFast, CloseIncreaseSlow, CloseIncreaseNone;
            public bool CloseAfterflowOnly;
            public float ShutInLow, ShutInHigh;
        }

        public class CasingPressure
        {
            /// <summary>
            /// Open* comes from PressureCasingOpen, Close* and CloseAfterflowOnly from
            /// PressureCasingClose, and CloseShutIn from PressureCasingShutIn's "high" key. All
            /// three write into this object rather than replace it.
            /// </summary>
            public float OpenThreshold, OpenDecreaseFast, OpenIncreaseSlow, OpenIncreaseNone;
            public float CloseThreshold, CloseDecreaseFast, CloseIncreaseSlow, CloseIncreaseNone;
            public bool CloseAfterflowOnly;
            public float CloseShutIn;
        }

        public class LFactorPressure { public float OpenThreshold, CloseThreshold, IncreaseFast, DecreaseSlow, DecreaseNone; }
        public class LinePressure { public bool afterflow_only; public float high, low; public uint delay; }
        public class TPLPPressure { public float Threshold, DecreaseFast, IncreaseSlow, IncreaseNone; }

        public class Statistics
        {
            /// <summary>
            /// Status builds a new Statistics and assigns it only after every count parses.
            /// </summary>
            public uint GoodArrivals, FastArrivals, SlowArrivals, NoArrivals, ArrivalCount;
            public uint TotalCycles, CyclesThis, CyclesLast;
            public TimeSpan AverageRun = new TimeSpan(0);
            public uint TotalTubingOpen, TotalTubingClosed;
        }

        /// <summary>One plunger run: Time is the travel time when it Arrived; Date is when it ran (UTC).</summary>
        public class Run { public bool Happened, Arrived; public TimeSpan Time = new TimeSpan(0); public DateTime Date; }

        /// <summary>One override that triggered: Over names it; Date is when (UTC).</summary>
        public class OverrideEvent { public bool Happened; public string Over = string.Empty; public DateTime Date; }

        /// <summary>The latest readings; got_* is false when the gateway has none.</summary>
        public class Pressures
        {
            /// <summary>
            /// Set from whether the reply has the key; when a flag is false, the matching value is
            /// 0 and not a reading.
            /// </summary>
            public bool got_tubing, got_casing, got_line, got_dp, got_flow;
            public float tubing, casing, line, dp, flow;
        }

        public class Choke
        {
            /// <summary>
            /// ControlChoke replaces the whole object, so these fields always come from a single
            /// reply.
            /// </summary>
            public bool TypeIsChoke, Adjustment, AdjustOnFlow;
            public uint ShutTime, OpenTime, StepTime, StartTime, WellDelay, FlowDelay;
            public float TargetLow, TargetHigh;
        }

        /// <summary>Calibration of an analogue input: the sensor signal from SensorLow to SensorHigh reads ScaleLow to ScaleHigh.</summary>
        public class AinConfig { public AIN_Type type = AIN_Type.MICROAMPS; public float SensorLow, SensorHigh, ScaleLow, ScaleHigh; }

        /// <summary>
        /// PressureFlow and PressureDP fill these; SensorInd chooses which multivariable sensor
        /// supplies them.
        /// </summary>
        public class FlowOverride { public float Threshold; public uint Delay; }
        public class DPOverride { public bool AfterflowOnly; public float Threshold, DecreaseFast, IncreaseSlow, IncreaseNone; public uint Delay; }

        #endregion

        #region Command helpers

        /// <summary>
        /// Sends "well &lt;command&gt; &lt;well&gt;" and, when it succeeds, fills the well from the reply.
        /// A reply lacking a value, or with one that does not parse, fails the read.
        /// </summary>
        private CommandStatus Read(string command, int well, Action<Well_Container, Reply> fill)
        {
            // For example, Read("control tubingclose", 1, ...) sends "well control tubingclose 1".
            // The fill runs only on OK, so a failed command leaves the container untouched.
            CommandStatus status = patriot.Command("well " + command + " " + well, out List<string> reply);
            if (status == CommandStatus.OK)
            {
                try
                {
                    // Well 1 is index 0. The well must be 1 to WELL_COUNT, or indexing throws
                    // IndexOutOfRangeException after the command was sent. Only FormatException is
                    // turned into Failed; other exceptions from the fill, such as
                    // OverflowException from a number past the uint range, reach the caller.
                    fill(Wells[well - 1], new Reply(reply));
                }
                catch (FormatException)
                {
                    // The fill may already have changed part of the container. Lambdas that set
                    // fields one at a time, such as PressureTubingOpen, keep what they set before
                    // the bad key; lambdas that build a new object assign nothing.
                    status = CommandStatus.Failed;
                }
            }
            return status;
        }

        private CommandStatus Set(string command, int well, string key, uint value)
        {
            // Invariant digits; for example, Set("control tubingclose", 1, "time", 300) sends
            // "well control tubingclose 1 time 300".
            return patriot.Command("well " + command + " " + well + " " + key + " " + value.ToString(CultureInfo.InvariantCulture));
        }

        private CommandStatus Set(string command, int well, string key, float value)
        {
            // "R" gives text that parses back to the same float, and the invariant culture writes
            // '.' as the decimal point, so 12.5f is sent as "12.5" in any locale.
            return patriot.Command("well " + command + " " + well + " " + key + " " + value.ToString("R", CultureInfo.InvariantCulture));
        }

        private CommandStatus Set(string command, int well, string key, bool value)
        {
            // Booleans go out as "1" or "0", the only two texts Reply.Bool accepts when they are
            // read back.
            return patriot.Command("well " + command + " " + well + " " + key + " " + (value ? "1" : "0"));
        }

        /// <summary>The key=value lines of a reply, read as the types the well uses.</summary>
        private sealed class Reply
        {
            private readonly Dictionary<string, string> values;

            public Reply(List<string> lines)
            {
                // The raw lines are kept for Runs and Overrides, whose replies repeat one key per
                // row, so those reads scan the lines instead of the key map.
                Lines = lines;
                values = PATRIoT.Values(lines);
            }

            public List<string> Lines { get; }

            public bool Has(string key)
            {
                return values.ContainsKey(key);
            }

            /// <summary>
            /// A missing key throws FormatException, so Read reports Failed. A key that is present
            /// with an empty value returns "".
            /// </summary>
            public string Text(string key)
            {
                if (!values.TryGetValue(key, out string value))
                {
                    throw new FormatException("missing " + key);
                }
                return value;
            }

            public uint Uint(string key)
            {
                // NumberStyles.None allows digits only, so "-1" or " 5" throw FormatException. A
                // number past uint.MaxValue throws OverflowException instead.
                return uint.Parse(Text(key), NumberStyles.None, CultureInfo.InvariantCulture);
            }

            public float Float(string key)
            {
                // Accepts a sign, a decimal point and an exponent, with '.' as the decimal point
                // whatever the machine locale.
                return float.Parse(Text(key), NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            public bool Bool(string key)
            {
                // Only exactly "1" or "0" count; "true", "yes" or " 1" throw, and Read turns that
                // into Failed.
                switch (Text(key))
                {
                    case "1": return true;
                    case "0": return false;
                    default: throw new FormatException(key);
                }
            }

            public AIN_Type Ain(string key)
            {
                AIN_Type type = null;
                if (!AIN_Type.TryParse(Text(key), ref type))
                {
                    throw new FormatException(key);
                }
                return type;
            }

            public static DateTime Date(string text)
            {
                // The text must follow the pattern exactly, or ParseExact throws FormatException.
                // AdjustToUniversal returns the result in UTC, which matches the Date fields of
                // Run and OverrideEvent.
                return DateTime.ParseExact(text, "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            }
        }

        #endregion

        #region Control reads and setters (Set Times and Control Options)

        public CommandStatus ControlTubingClose(int well = 1)
        {
            // All six keys are parsed before the new object is assigned, so a bad reply leaves the
            // old tubing_close whole.
            return Read("control tubingclose", well, (w, r) => w.tubing_close = new TubingCloseControl
            {
                time = r.Uint("time"),
                min_time = r.Uint("min_time"),
                max_time = r.Uint("max_time"),
                decrease_fast = r.Uint("decrease_fast"),
                increase_slow = r.Uint("increase_slow"),
                increase_none = r.Uint("increase_none")
            });
        }

        /// <summary>
        /// Each setter sends one key of the group; tubing_close keeps its old value until
        /// ControlTubingClose reads it again.
        /// </summary>
        public CommandStatus ControlTubingCloseTime(uint seconds, int well = 1) { return Set("control tubingclose", well, "time", seconds); }
        public CommandStatus ControlTubingCloseMinTime(uint seconds, int well = 1) { return Set("control tubingclose", well, "min_time", seconds); }
        public CommandStatus ControlTubingCloseMaxTime(uint seconds, int well = 1) { return Set("control tubingclose", well, "max_time", seconds); }
        public CommandStatus ControlTubingCloseDecreaseFast(uint seconds, int well = 1) { return Set("control tubingclose", well, "decrease_fast", seconds); }
        public CommandStatus ControlTubingCloseIncreaseSlow(uint seconds, int well = 1) { return Set("control tubingclose", well, "increase_slow", seconds); }
        public CommandStatus ControlTubingCloseIncreaseNone(uint seconds, int well = 1) { return Set("control tubingclose", well, "increase_none", seconds); }

        public CommandStatus ControlTubingOpen(int well = 1)
        {
            // Replaces tubing_open only when time, fast_time and slow_time all parse.
            return Read("control tubingopen", well, (w, r) => w.tubing_open = new TubingOpenControl
            {
                time = r.Uint("time"),
                fast_time = r.Uint("fast_time"),
                slow_time = r.Uint("slow_time")
            });
        }

        public CommandStatus ControlTubingOpenTime(uint seconds, int well = 1) { return Set("control tubingopen", well, "time", seconds); }
        public CommandStatus ControlTubingOpenFastTime(uint seconds, int well = 1) { return Set("control tubingopen", well, "fast_time", seconds); }
        public CommandStatus ControlTubingOpenSlowTime(uint seconds, int well = 1) { return Set("control tubingopen", well, "slow_time", seconds); }

        public CommandStatus ControlAfterflow(int well = 1)
        {
            // Replaces afterflow only when all five keys parse.
            return Read("control afterflow", well, (w, r) => w.afterflow = new AfterflowControl
            {
                time = r.Uint("time"),
                min_time = r.Uint("min_time"),
                max_time = r.Uint("max_time"),
                increase_fast = r.Uint("increase_fast"),
                decrease_slow = r.Uint("decrease_slow")
            });
        }

        public CommandStatus ControlAfterflowTime(uint seconds, int well = 1) { return Set("control afterflow", well, "time", seconds); }
        public CommandStatus ControlAfterflowMinTime(uint seconds, int well = 1) { return Set("control afterflow", well, "min_time", seconds); }
        public CommandStatus ControlAfterflowMaxTime(uint seconds, int well = 1) { return Set("control afterflow", well, "max_time", seconds); }
        public CommandStatus ControlAfterflowIncreaseFast(uint seconds, int well = 1) { return Set("control afterflow", well, "increase_fast", seconds); }
        public CommandStatus ControlAfterflowDecreaseSlow(uint seconds, int well = 1) { return Set("control afterflow", well, "decrease_slow", seconds); }

        public CommandStatus ControlRecovery(int well = 1)
        {
            // Replaces recovery only when both keys parse; initial_count is a count, not seconds.
            return Read("control recovery", well, (w, r) => w.recovery = new RecoveryControl
            {
                time = r.Uint("time"),
                initial_count = r.Uint("initial_count")
            });
        }

        public CommandStatus ControlRecoveryTime(uint seconds, int well = 1) { return Set("control recovery", well, "time", seconds); }
        public CommandStatus ControlRecoveryInitialCount(uint count, int well = 1) { return Set("control recovery", well, "initial_count", count); }

        public CommandStatus ControlFastRunESD(int well = 1)
        {
            // shutdown_mode must be "1" or "0"; anything else fails the read and keeps the old
            // fast_run_esd.
            return Read("control fastrunesd", well, (w, r) => w.fast_run_esd = new FastRunESDControl
            {
                safe_time = r.Uint("safe_time"),
                shutdown_mode = r.Bool("shutdown_mode"),
                max_unsafe_runs = r.Uint("max_unsafe_runs")
            });
        }

        public CommandStatus ControlFastRunESDSafeTime(uint seconds, int well = 1) { return Set("control fastrunesd", well, "safe_time", seconds); }
        /// <summary>closed: the well is held closed (not open) while shut down.</summary>
        public CommandStatus ControlFastRunESDShutdownMode(bool closed, int well = 1) { return Set("control fastrunesd", well, "shutdown_mode", closed); }
        /// <summary>
        /// Sets the max_unsafe_runs key, a count of runs rather than seconds.
        /// </summary>
        public CommandStatus ControFastRunESDMaxCount(uint count, int well = 1) { return Set("control fastrunesd", well, "max_unsafe_runs", count); }

        public CommandStatus ControlShow(int well = 1)
        {
            // Writes the five flags one by one, so a bad key keeps the flags already written. The
            // reply key names are used for the setters below as well.
            return Read("control show", well, (w, r) =>
            {
                w.valve_normally_open = r.Bool("valve_normally_open");
                w.overrides_enabled = r.Bool("overrides");
                w.arrival_adjustments_enabled = r.Bool("arrival_adjustments");
                w.arrival_sensor_enabled = r.Bool("arrival_sensor");
                w.afterflow_on_slow = r.Bool("afterflow_on_slow");
            });
        }

        /// <summary>
        /// These setters write to the same "control show" group that ControlShow reads.
        /// </summary>
        public CommandStatus ControlValveNormalState(bool normallyOpen, int well = 1) { return Set("control show", well, "valve_normally_open", normallyOpen); }
        public CommandStatus PressureOverrides(bool enabled, int well = 1) { return Set("control show", well, "overrides", enabled); }
        public CommandStatus ArrivalAdjustments(bool enabled, int well = 1) { return Set("control show", well, "arrival_adjustments", enabled); }
        public CommandStatus ArrivalSensor(bool enabled, int well = 1) { return Set("control show", well, "arrival_sensor", enabled); }
        public CommandStatus ControlAfterflowOnSlowArrival(bool enabled, int well = 1) { return Set("control show", well, "afterflow_on_slow", enabled); }

        public CommandStatus ControlChoke(int well = 1)
        {
            // Parses all eleven keys, booleans, times and the two float targets, before replacing
            // choke.
            return Read("control choke", well, (w, r) => w.choke = new Choke
            {
                TypeIsChoke = r.Bool("type_is_choke"),
                Adjustment = r.Bool("adjustment"),
                AdjustOnFlow = r.Bool("adjust_on_flow"),
                ShutTime = r.Uint("shut_time"),
                OpenTime = r.Uint("open_time"),
                StepTime = r.Uint("step_time"),
                StartTime = r.Uint("start_time"),
                WellDelay = r.Uint("well_delay"),
                FlowDelay = r.Uint("flow_delay"),
                TargetLow = r.Float("target_low"),
                TargetHigh = r.Float("target_high")
            });
        }

        public CommandStatus ControlChokeType(bool isChoke, int well = 1) { return Set("control choke", well, "type_is_choke", isChoke); }
        /// <summary>
        /// Writes the choke group's "adjustment" key, which ControlChoke reads into
        /// Choke.Adjustment.
        /// </summary>
        public CommandStatus ControlAfterflowAdjustment(bool enabled, int well = 1) { return Set("control choke", well, "adjustment", enabled); }
        public CommandStatus ControlChokeAdjustOn(bool onFlow, int well = 1) { return Set("control choke", well, "adjust_on_flow", onFlow); }
        public CommandStatus ControlChokeShutTime(uint seconds, int well = 1) { return Set("control choke", well, "shut_time", seconds); }
        public CommandStatus ControlChokeOpenTime(uint seconds, int well = 1) { return Set("control choke", well, "open_time", seconds); }
        public CommandStatus ControlChokeStepTime(uint seconds, int well = 1) { return Set("control choke", well, "step_time", seconds); }
        public CommandStatus ControlChokeStartTime(uint seconds, int well = 1) { return Set("control choke", well, "start_time", seconds); }
        public CommandStatus ControlChokeWellDelay(uint seconds, int well = 1) { return Set("control choke", well, "well_delay", seconds); }
        public CommandStatus ControlChokeFlowDelay(uint seconds, int well = 1) { return Set("control choke", well, "flow_delay", seconds); }
        public CommandStatus ControlChokeTargetLow(float target, int well = 1) { return Set("control choke", well, "target_low", target); }
        public CommandStatus ControlChokeTargetHigh(float target, int well = 1) { return Set("control choke", well, "target_high", target); }

        #endregion

        #region Pressure override reads and setters

        public CommandStatus PressureTubingOpen(int well = 1)
        {
            // Writes only the Open* fields, leaving the close and shut-in values in
            // tubing_pressure as they were.
            return Read("pressure tubingopen", well, (w, r) =>
            {
                w.tubing_pressure.OpenThreshold = r.Float("threshold");
                w.tubing_pressure.OpenMin = r.Float("min");
                w.tubing_pressure.OpenMax = r.Float("max");
                w.tubing_pressure.OpenDecreaseFast = r.Float("decrease_fast");
                w.tubing_pressure.OpenIncreaseSlow = r.Float("increase_slow");
                w.tubing_pressure.OpenIncreaseNone = r.Float("increase_none");
            });
        }

        public CommandStatus PressureTubingOpenThreshold(float pressure, int well = 1) { return Set("pressure tubingopen", well, "threshold", pressure); }
        public CommandStatus PressureTubingOpenMin(float pressure, int well = 1) { return Set("pressure tubingopen", well, "min", pressure); }
        public CommandStatus PressureTubingOpenMax(float pressure, int well = 1) { return Set("pressure tubingopen", well, "max", pressure); }
        public CommandStatus PressureTubingOpenDecreaseFast(float pressure, int well = 1) { return Set("pressure tubingopen", well, "decrease_fast", pressure); }
        public CommandStatus PressureTubingOpenIncreaseSlow(float pressure, int well = 1) { return Set("pressure tubingopen", well, "increase_slow", pressure); }
        public CommandStatus PressureTubingOpenIncreaseNone(float pressure, int well = 1) { return Set("pressure tubingopen", well, "increase_none", pressure); }

        public CommandStatus PressureTubingClose(int well = 1)
        {
            // Writes only the Close* fields and CloseAfterflowOnly of tubing_pressure.
            return Read("pressure tubingclose", well, (w, r) =>
            {
                w.tubing_pressure.CloseThreshold = r.Float("threshold");
                w.tubing_pressure.CloseMin = r.Float("min");
                w.tubing_pressure.CloseMax = r.Float("max");
                w.tubing_pressure.CloseAfterflowOnly = r.Bool("afterflow_only");
                w.tubing_pressure.CloseDecreaseFast = r.Float("decrease_fast");
                w.tubing_pressure.CloseIncreaseSlow = r.Float("increase_slow");
                w.tubing_pressure.CloseIncreaseNone = r.Float("increase_none");
            });
        }

        public CommandStatus PressureTubingCloseThreshold(float pressure, int well = 1) { return Set("pressure tubingclose", well, "threshold", pressure); }
        public CommandStatus PressureTubingCloseMin(float pressure, int well = 1) { return Set("pressure tubingclose", well, "min", pressure); }
        public CommandStatus PressureTubingCloseMax(float pressure, int well = 1) { return Set("pressure tubingclose", well, "max", pressure); }
        public CommandStatus PressureTubingCloseAfterflowOnly(bool afterflowOnly, int well = 1) { return Set("pressure tubingclose", well, "afterflow_only", afterflowOnly); }
        public CommandStatus PressureTubingCloseDecreaseFast(float pressure, int well = 1) { return Set("pressure tubingclose", well, "decrease_fast", pressure); }
        public CommandStatus PressureTubingCloseIncreaseSlow(float pressure, int well = 1) { return Set("pressure tubingclose", well, "increase_slow", pressure); }
        public CommandStatus PressureTubingCloseIncreaseNone(float pressure, int well = 1) { return Set("pressure tubingclose", well, "increase_none", pressure); }

        public CommandStatus PressureShutIn(int well = 1)
        {
            // Stores the shut-in band in tubing_pressure.ShutInLow and ShutInHigh.
            return Read("pressure shutin", well, (w, r) =>
            {
                w.tubing_pressure.ShutInLow = r.Float("low");
                w.tubing_pressure.ShutInHigh = r.Float("high");
            });
        }

        public CommandStatus PressureShutInLow(float pressure, int well = 1) { return Set("pressure shutin", well, "low", pressure); }
        public CommandStatus PressureShutInHigh(float pressure, int well = 1) { return Set("pressure shutin", well, "high", pressure); }

        public CommandStatus PressureCasingOpen(int well = 1)
        {
            return Read("pressure casingopen", well, (w, r) =>
            {
                w.casing_pressure.OpenThreshold = r.Float("threshold");
                w.casing_pressure.OpenDecreaseFast = r.Float("decrease_fast");
                w.casing_pressure.OpenIncreaseSlow = r.Float("increase_slow");
                w.casing_pressure.OpenIncreaseNone = r.Float("increase_none");
            });
        }

        public CommandStatus PressureCasingOpenThreshold(float pressure, int well = 1) { return Set("pressure casingopen", well, "threshold", pressure); }
        public CommandStatus PressureCasingOpenDecreaseFast(float pressure, int well = 1) { return Set("pressure casingopen", well, "decrease_fast", pressure); }
        public CommandStatus PressureCasingOpenIncreaseSlow(float pressure, int well = 1) { return Set("pressure casingopen", well, "increase_slow", pressure); }
        public CommandStatus PressureCasingOpenIncreaseNone(float pressure, int well = 1) { return Set("pressure casingopen", well, "increase_none", pressure); }

        public CommandStatus PressureCasingClose(int well = 1)
        {
            return Read("pressure casingclose", well, (w, r) =>
            {
                w.casing_pressure.CloseThreshold = r.Float("threshold");
                w.casing_pressure.CloseAfterflowOnly = r.Bool("afterflow_only");
                w.casing_pressure.CloseDecreaseFast = r.Float("decrease_fast");
                w.casing_pressure.CloseIncreaseSlow = r.Float("increase_slow");
                w.casing_pressure.CloseIncreaseNone = r.Float("increase_none");
            });
        }

        public CommandStatus PressureCasingCloseThreshold(float pressure, int well = 1) { return Set("pressure casingclose", well, "threshold", pressure); }
        public CommandStatus PressureCasingCloseAfterflowOnly(bool afterflowOnly, int well = 1) { return Set("pressure casingclose", well, "afterflow_only", afterflowOnly); }
        public CommandStatus PressureCasingCloseDecreaseFast(float pressure, int well = 1) { return Set("pressure casingclose", well, "decrease_fast", pressure); }
        public CommandStatus PressureCasingCloseIncreaseSlow(float pressure, int well = 1) { return Set("pressure casingclose", well, "increase_slow", pressure); }
        public CommandStatus PressureCasingCloseIncreaseNone(float pressure, int well = 1) { return Set("pressure casingclose", well, "increase_none", pressure); }

        /// <summary>The casing pressure at or above which the well is shut in.</summary>
        public CommandStatus PressureCasingShutIn(int well = 1)
        {
            // Stores the reply's "high" key in casing_pressure.CloseShutIn; the setter below sends
            // it under the same key.
            return Read("pressure casingshutin", well, (w, r) => w.casing_pressure.CloseShutIn = r.Float("high"));
        }

        public CommandStatus PressureCasingShutInHigh(float pressure, int well = 1) { return Set("pressure casingshutin", well, "high", pressure); }

        public CommandStatus PressureLfactor(int well = 1)
        {
            // Replaces lfactor_pressure as a whole; the values are percentages, unlike the other
            // pressure groups.
            return Read("pressure lfactor", well, (w, r) => w.lfactor_pressure = new LFactorPressure
            {
                OpenThreshold = r.Float("open_threshold"),
                CloseThreshold = r.Float("close_threshold"),
                IncreaseFast = r.Float("increase_fast"),
                DecreaseSlow = r.Float("decrease_slow"),
                DecreaseNone = r.Float("decrease_none")
            });
        }

        public CommandStatus PressureLFactorOpenThreshold(float percent, int well = 1) { return Set("pressure lfactor", well, "open_threshold", percent); }
        public CommandStatus PressureLFactorCloseThreshold(float percent, int well = 1) { return Set("pressure lfactor", well, "close_threshold", percent); }
        public CommandStatus PressureLFactorIncreaseFast(float percent, int well = 1) { return Set("pressure lfactor", well, "increase_fast", percent); }
        public CommandStatus PressureLFactorDecreaseSlow(float percent, int well = 1) { return Set("pressure lfactor", well, "decrease_slow", percent); }
        public CommandStatus PressureLFactorDecreaseNone(float percent, int well = 1) { return Set("pressure lfactor", well, "decrease_none", percent); }

        public CommandStatus PressureLine(int well = 1)
        {
            return Read("pressure line", well, (w, r) => w.line_pressure = new LinePressure
            {
                afterflow_only = r.Bool("afterflow_only"),
                low = r.Float("low"),
                high = r.Float("high"),
                delay = r.Uint("delay")
            });
        }

        public CommandStatus PressureLineAfterflowOnly(bool afterflowOnly, int well = 1) { return Set("pressure line", well, "afterflow_only", afterflowOnly); }
        public CommandStatus PressureLineLow(float pressure, int well = 1) { return Set("pressure line", well, "low", pressure); }
        public CommandStatus PressureLineHigh(float pressure, int well = 1) { return Set("pressure line", well, "high", pressure); }
        public CommandStatus PressureLineDelay(uint seconds, int well = 1) { return Set("pressure line", well, "delay", seconds); }

        public CommandStatus PressureTPLP(int well = 1)
        {
            return Read("pressure tplp", well, (w, r) => w.tplp_pressure = new TPLPPressure
            {
                Threshold = r.Float("threshold"),
                DecreaseFast = r.Float("decrease_fast"),
                IncreaseSlow = r.Float("increase_slow"),
                IncreaseNone = r.Float("increase_none")
            });
        }

        public CommandStatus PressureTPLPThreshold(float pressure, int well = 1) { return Set("pressure tplp", well, "threshold", pressure); }
        public CommandStatus PressureTPLPDecreaseFast(float pressure, int well = 1) { return Set("pressure tplp", well, "decrease_fast", pressure); }
        public CommandStatus PressureTPLPIncreaseSlow(float pressure, int well = 1) { return Set("pressure tplp", well, "increase_slow", pressure); }
        public CommandStatus PressureTPLPIncreaseNone(float pressure, int well = 1) { return Set("pressure tplp", well, "increase_none", pressure); }

        #endregion

        #region Multivariable sensor

        /// <summary>sensor 0 reads the selection into SensorInd; 1 to 4 selects that sensor.</summary>
        public CommandStatus PressureSensor(uint sensor, int well = 1)
        {
            // Zero switches this call to a read. Any other value is sent as the selection without
            // a range check here; for example, 2 sends "well pressure sensor 1 sensor 2".
            if (sensor == 0)
            {
                // Stores the selection in SensorInd, where 0 means no sensor.
                return Read("pressure sensor", well, (w, r) => w.SensorInd = r.Uint("sensor"));
            }
            return Set("pressure sensor", well, "sensor", sensor);
        }

        public CommandStatus PressureFlow(int well = 1)
        {
            // Replaces flow only when both the threshold and the delay parse.
            return Read("pressure flow", well, (w, r) => w.flow = new FlowOverride
            {
                Threshold = r.Float("threshold"),
                Delay = r.Uint("delay")
            });
        }

        public CommandStatus PressureFlowThreshold(float flow, int well = 1) { return Set("pressure flow", well, "threshold", flow); }
        public CommandStatus PressureFlowDelay(uint seconds, int well = 1) { return Set("pressure flow", well, "delay", seconds); }

        public CommandStatus PressureDP(int well = 1)
        {
            // Replaces dp only when all six keys parse.
            return Read("pressure dp", well, (w, r) => w.dp = new DPOverride
            {
                AfterflowOnly = r.Bool("afterflow_only"),
                Threshold = r.Float("threshold"),
                Delay = r.Uint("delay"),
                DecreaseFast = r.Float("decrease_fast"),
                IncreaseSlow = r.Float("increase_slow"),
                IncreaseNone = r.Float("increase_none")
            });
        }

        public CommandStatus PressureDPAfterflowOnly(bool afterflowOnly, int well = 1) { return Set("pressure dp", well, "afterflow_only", afterflowOnly); }
        public CommandStatus PressureDPThreshold(float pressure, int well = 1) { return Set("pressure dp", well, "threshold", pressure); }
        public CommandStatus PressureDPDelay(uint seconds, int well = 1) { return Set("pressure dp", well, "delay", seconds); }
        public CommandStatus PressureDPDecreaseFast(float pressure, int well = 1) { return Set("pressure dp", well, "decrease_fast", pressure); }
        public CommandStatus PressureDPIncreaseSlow(float pressure, int well = 1) { return Set("pressure dp", well, "increase_slow", pressure); }
        public CommandStatus PressureDPIncreaseNone(float pressure, int well = 1) { return Set("pressure dp", well, "increase_none", pressure); }

        #endregion

        #region Gauge calibration

        public CommandStatus Ain(int well = 1)
        {
            // Reads the three gauges from one reply. They are assigned in order, so if a casing
            // key fails, the tubing config has already been updated.
            return Read("ain", well, (w, r) =>
            {
                w.tubing_config = ReadAin(r, "tubing");
                w.casing_config = ReadAin(r, "casing");
                w.line_config = ReadAin(r, "line");
            });
        }

        /// <summary>
        /// Prefixes every key with the gauge word; for "line" it reads "line_type",
        /// "line_sensor_low", "line_sensor_high", "line_scale_low" and "line_scale_high".
        /// </summary>
        private static AinConfig ReadAin(Reply r, string source)
        {
            return new AinConfig
            {
                type = r.Ain(source + "_type"),
                SensorLow = r.Float(source + "_sensor_low"),
                SensorHigh = r.Float(source + "_sensor_high"),
                ScaleLow = r.Float(source + "_scale_low"),
                ScaleHigh = r.Float(source + "_scale_high")
            };
        }

        private static string SourceWord(Pressure_Source source)
        {
            // Lowercasing makes the word the same for both alias names, for example "tubing" for
            // Tubing or TUBING.
            return source.ToString().ToLowerInvariant();
        }

        public CommandStatus AinType(Pressure_Source source, AIN_Type type, int well = 1)
        {
            // Built by hand because the value is a word; for example, tubing with MILLIVOLTS sends
            // "well ain 1 tubing type millivolts". A null type throws before anything is sent.
            return patriot.Command("well ain " + well + " " + SourceWord(source) + " type " + type.ToString().ToLowerInvariant());
        }

        /// <summary>
        /// The key holds a space, so for tubing with 4f the line sent is "well ain 1 tubing
        /// sensor_low 4".
        /// </summary>
        public CommandStatus AinSensorLow(Pressure_Source source, float value, int well = 1) { return Set("ain", well, SourceWord(source) + " sensor_low", value); }
        public CommandStatus AinSensorHigh(Pressure_Source source, float value, int well = 1) { return Set("ain", well, SourceWord(source) + " sensor_high", value); }
        public CommandStatus AinScaleLow(Pressure_Source source, float value, int well = 1) { return Set("ain", well, SourceWord(source) + " scale_low", value); }
        public CommandStatus AinScaleHigh(Pressure_Source source, float value, int well = 1) { return Set("ain", well, SourceWord(source) + " scale_high", value); }

        #endregion

        #region Status, runs, overrides and actions

        /// <summary>Reads the well state, the overrides in force, the statistics and whether the application runs.</summary>
        public CommandStatus Status(int well = 1)
        {
            return Read("status", well, (w, r) =>
            {
                // Parses the number, name and indeterminate flag into a new State before changing
                // anything in the container.
                State state = new State((int)r.Uint("state"), r.Text("state_name"), r.Bool("indeterminate"));
                // Seconds left in the state, stamped with the local time of the fill so elapsed
                // time can be measured from that moment.
                w.state_time = new TimeSpan((int)r.Uint("state_time"));
                w.state_time_synced = DateTime.Now;
                w.state = state;
                // Order shut-in, open, close, matching the indexes described on
                // Well_Container.Overrides.
                w.Overrides = new[] { r.Text("shutin_override"), r.Text("open_override"), r.Text("close_override") };
                w.stats = new Statistics
                {
                    GoodArrivals = r.Uint("good_arrivals"),
                    FastArrivals = r.Uint("fast_arrivals"),
                    SlowArrivals = r.Uint("slow_arrivals"),
                    NoArrivals = r.Uint("no_arrivals"),
                    ArrivalCount = r.Uint("arrival_count"),
                    TotalCycles = r.Uint("total_cycles"),
                    CyclesThis = r.Uint("cycles_this"),
                    CyclesLast = r.Uint("cycles_last"),
                    AverageRun = new TimeSpan((int)r.Uint("average_run")),
                    TotalTubingOpen = r.Uint("total_tubing_open"),
                    TotalTubingClosed = r.Uint("total_tubing_closed")
                };
                // Kept on the Well object, not on the container, so it shows whatever the last
                // Status read reported.
                Enabled_Status = r.Bool("enabled");
            });
        }

        /// <summary>Reads the last 30 runs ("run=arrived,seconds,date" rows, newest first).</summary>
        public CommandStatus Runs(int well = 1)
        {
            return Read("runs", well, (w, r) =>
            {
                Run[] runs = new Run[w.runs.Length];
                int count = 0;
                foreach (string line in r.Lines)
                {
                    // Rows past the array length, 30 here, are ignored. For example,
                    // "run=1,45,<date>" gives Arrived true and a Time of 45 seconds.
                    if (line.StartsWith("run=") && count < runs.Length)
                    {
                        string[] fields = line.Substring(4).Split(',');
                        // A row needs exactly three fields with "0" or "1" first; otherwise the
                        // throw fails the read, and w.runs keeps its old array because it is
                        // assigned only at the end.
                        if (fields.Length != 3 || (fields[0] != "0" && fields[0] != "1"))
                        {
                            throw new FormatException(line);
                        }
                        runs[count++] = new Run
                        {
                            Happened = true,
                            Arrived = fields[0] == "1",
                            Time = new TimeSpan((int)uint.Parse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture)),
                            Date = Reply.Date(fields[2])
                        };
                    }
                }
                // Pads the empty slots with runs whose Happened is false, so 12 rows give real
                // entries 0 to 11 and empty entries 12 to 29.
                while (count < runs.Length)
                {
                    runs[count++] = new Run();
                }
                w.runs = runs;
            });
        }

        /// <summary>Reads the last 30 overrides that triggered ("override=date,name" rows, newest first).</summary>
        public CommandStatus Overrides(int well = 1)
        {
            return Read("overrides", well, (w, r) =>
            {
                OverrideEvent[] history = new OverrideEvent[w.override_history.Length];
                int count = 0;
                foreach (string line in r.Lines)
                {
                    if (line.StartsWith("override=") && count < history.Length)
                    {
                        // Splits at the first comma, so the date sits between "override=" (9
                        // characters) and that comma, and the name may contain further commas. A
                        // comma right after "=" leaves an empty date, which fails to parse.
                        int comma = line.IndexOf(',');
                        if (comma < 0)
                        {
                            throw new FormatException(line);
                        }
                        history[count++] = new OverrideEvent
                        {
                            Happened = true,
                            Date = Reply.Date(line.Substring(9, comma - 9)),
                            Over = line.Substring(comma + 1)
                        };
                    }
                }
                // Pads like Runs, so override_history always holds 30 entries and the real ones
                // come first.
                while (count < history.Length)
                {
                    history[count++] = new OverrideEvent();
                }
                w.override_history = history;
            });
        }

        /// <summary>Reads the gauges and the multivariable sensor; a reading the gateway lacks is left out of its reply.</summary>
        public CommandStatus PressureStatus(int well = 1)
        {
            return Read("pressure status", well, (w, r) =>
            {
                Pressures pressures = new Pressures
                {
                    got_tubing = r.Has("tubing"),
                    got_casing = r.Has("casing"),
                    got_line = r.Has("line"),
                    got_dp = r.Has("dp"),
                    got_flow = r.Has("flow")
                };
                pressures.tubing = pressures.got_tubing ? r.Float("tubing") : 0;
                pressures.casing = pressures.got_casing ? r.Float("casing") : 0;
                pressures.line = pressures.got_line ? r.Float("line") : 0;
                pressures.dp = pressures.got_dp ? r.Float("dp") : 0;
                pressures.flow = pressures.got_flow ? r.Float("flow") : 0;
                w.pressures = pressures;
            });
        }

        /// <summary>Reads whether the application is set to run (Enabled_Show).</summary>
        public CommandStatus WellEnabledShow()
        {
            // Not per well and not through Read. A missing "enabled" key, or a value other than
            // "0" or "1", returns Failed and leaves Enabled_Show unchanged.
            CommandStatus status = patriot.Command("well enable", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                if (!PATRIoT.Values(reply).TryGetValue("enabled", out string enabled) || (enabled != "0" && enabled != "1"))
                {
                    return CommandStatus.Failed;
                }
                Enabled_Show = enabled == "1";
            }
            return status;
        }

        /// <summary>Sets whether the application runs; it takes effect at the next reboot.</summary>
        public CommandStatus WellEnable(bool enable)
        {
            // Enabled_Show is not updated here; WellEnabledShow reads the new setting back.
            return patriot.Command("well enable " + (enable ? "1" : "0"));
        }

        /// <summary>Stops the well cycle (the well goes idle).</summary>
        public CommandStatus Stop(int well = 1) { return patriot.Command("well stop " + well); }
        /// <summary>Opens the well now, starting the cycle from open.</summary>
        public CommandStatus WellStateOpen(int well = 1) { return patriot.Command("well state " + well + " open"); }
        /// <summary>Closes the well now, starting the cycle from closed.</summary>
        public CommandStatus WellStateClose(int well = 1) { return patriot.Command("well state " + well + " close"); }
        /// <summary>Sets the well's settings back to their defaults.</summary>
        public CommandStatus FactoryReset(int well = 1) { return patriot.Command("well factoryreset " + well); }

        /// <summary>
        /// The clear commands only send "well clear &lt;n&gt; &lt;what&gt;"; the container still
        /// shows the old counts, runs or overrides until Status, Runs or Overrides read again.
        /// </summary>
        public CommandStatus ClearArrivals(int well = 1) { return patriot.Command("well clear " + well + " arrivals"); }
        public CommandStatus ClearTubing(int well = 1) { return patriot.Command("well clear " + well + " tubing"); }
        public CommandStatus ClearRuns(int well = 1) { return patriot.Command("well clear " + well + " runs"); }
        public CommandStatus ClearOverrides(int well = 1) { return patriot.Command("well clear " + well + " overrides"); }

        /// <summary>Reads the well's Modbus registers ("reg=itempath,value" rows).</summary>
        public CommandStatus RefreshRegisters()
        {
            // Not per well. Each "reg=" row needs a comma after a valid item path; the first bad
            // row returns Failed and keeps the old Registers.
            CommandStatus status = patriot.Command("well registers", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                var registers = new List<ModbusRegister>();
                foreach (string line in reply)
                {
                    if (line.StartsWith("reg="))
                    {
                        int comma = line.IndexOf(',');
                        if (comma < 0 || !ItemPath.TryParse(line.Substring(4, comma - 4), out ItemPath path))
                        {
                            return CommandStatus.Failed;
                        }
                        // The value is everything after the first comma, kept as text, and the
                        // data type comes from the parsed item path.
                        registers.Add(new ModbusRegister { ItemPath = path, DataType = path.DataType, Value = line.Substring(comma + 1) });
                    }
                }
                Registers = registers;
            }
            return status;
        }

        #endregion
    }
}
