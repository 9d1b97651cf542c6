// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the plunger well-control
// application ("well ..." commands, listed in Program.cs). It keeps the well's settings in memory,
// runs one simulated plunger well from them once a second (tubing closed, open until the plunger
// arrives, afterflow, recovery, fast-run shutdown, pressure overrides, arrival adjustments), with
// casing, tubing and line pressures read through the gauge calibration, and keeps the runs,
// overrides and statistics the status tab shows.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PatriotGateway
{
    public partial class Gateway
    {
        /// <summary>
        /// Answers the well-control commands from settings held in memory and, once a second on the
        /// tick event, runs one modelled plunger well. Its casing, tubing and line pressures come
        /// from fixed formulas: the line is a slow sine around 100, and the others ease towards
        /// targets that depend on whether the current state counts the valve as open. The plunger's
        /// travel time is derived from casing minus line pressure. No gauge, valve or arrival
        /// sensor is read or driven.
        /// </summary>
        private enum WellKind { Seconds, Count, Flag, Pressure, Percent, Flow, Signal, Sensor, AinType }

        private sealed class WellSetting
        {
            public string Key;
            public WellKind Kind;
            public double Default;
        }

        private enum WellState { Idle, TubingClosed, TubingOpen, Afterflow, Recovery, FastRunESD, ShutIn }

        private static readonly string[] WellStateNames = { "Idle", "Tubing Closed", "Tubing Open", "Afterflow", "Recovery", "Fast Run ESD", "Shut In" };

        private sealed class WellRun
        {
            public bool Arrived;
            public int Seconds;
            public DateTime Date;
        }

        private const string NoOverride = "None";
        private const int WellHistoryLength = 30;

        // Settings of each "well <section>" command, in reply order, with their factory defaults.
        private static readonly Dictionary<string, WellSetting[]> WellSections = new Dictionary<string, WellSetting[]>
        {
            ["control tubingclose"] = WellSettings(WellKind.Seconds, "time", 1800, "min_time", 600, "max_time", 7200, "decrease_fast", 60, "increase_slow", 60, "increase_none", 300),
            ["control tubingopen"] = WellSettings(WellKind.Seconds, "time", 1200, "fast_time", 120, "slow_time", 600),
            ["control afterflow"] = WellSettings(WellKind.Seconds, "time", 900, "min_time", 120, "max_time", 3600, "increase_fast", 60, "decrease_slow", 60),
            ["control recovery"] = WellSettings(WellKind.Seconds, "time", 3600).Concat(WellSettings(WellKind.Count, "initial_count", 3)).ToArray(),
            ["control fastrunesd"] = WellSettings(WellKind.Seconds, "safe_time", 1800).Concat(WellSettings(WellKind.Flag, "shutdown_mode", 1)).Concat(WellSettings(WellKind.Count, "max_unsafe_runs", 3)).ToArray(),
            ["control show"] = WellSettings(WellKind.Flag, "valve_normally_open", 0, "overrides", 1, "arrival_adjustments", 1, "arrival_sensor", 1, "afterflow_on_slow", 0),
            ["control choke"] = WellSettings(WellKind.Flag, "type_is_choke", 0, "adjustment", 0, "adjust_on_flow", 1)
                .Concat(WellSettings(WellKind.Seconds, "shut_time", 30, "open_time", 30, "step_time", 5, "start_time", 60, "well_delay", 300, "flow_delay", 60))
                .Concat(WellSettings(WellKind.Pressure, "target_low", 0, "target_high", 0)).ToArray(),
            ["pressure tubingopen"] = WellSettings(WellKind.Pressure, "threshold", 0, "min", 1, "max", 100000, "decrease_fast", 0, "increase_slow", 0, "increase_none", 0),
            ["pressure tubingclose"] = WellSettings(WellKind.Pressure, "threshold", 0, "min", 1, "max", 100000).Concat(WellSettings(WellKind.Flag, "afterflow_only", 0))
                .Concat(WellSettings(WellKind.Pressure, "decrease_fast", 0, "increase_slow", 0, "increase_none", 0)).ToArray(),
            ["pressure shutin"] = WellSettings(WellKind.Pressure, "low", 0, "high", 0),
            ["pressure casingopen"] = WellSettings(WellKind.Pressure, "threshold", 0, "decrease_fast", 0, "increase_slow", 0, "increase_none", 0),
            ["pressure casingclose"] = WellSettings(WellKind.Pressure, "threshold", 0).Concat(WellSettings(WellKind.Flag, "afterflow_only", 0))
                .Concat(WellSettings(WellKind.Pressure, "decrease_fast", 0, "increase_slow", 0, "increase_none", 0)).ToArray(),
            ["pressure casingshutin"] = WellSettings(WellKind.Pressure, "high", 0),
            ["pressure lfactor"] = WellSettings(WellKind.Percent, "open_threshold", 0, "close_threshold", 0, "increase_fast", 0, "decrease_slow", 0, "decrease_none", 0),
            ["pressure line"] = WellSettings(WellKind.Flag, "afterflow_only", 0).Concat(WellSettings(WellKind.Pressure, "low", 0, "high", 0)).Concat(WellSettings(WellKind.Seconds, "delay", 60)).ToArray(),
            ["pressure tplp"] = WellSettings(WellKind.Pressure, "threshold", 0, "decrease_fast", 0, "increase_slow", 0, "increase_none", 0),
            ["pressure flow"] = WellSettings(WellKind.Flow, "threshold", 0).Concat(WellSettings(WellKind.Seconds, "delay", 60)).ToArray(),
            ["pressure dp"] = WellSettings(WellKind.Flag, "afterflow_only", 0).Concat(WellSettings(WellKind.Pressure, "threshold", 0)).Concat(WellSettings(WellKind.Seconds, "delay", 60))
                .Concat(WellSettings(WellKind.Pressure, "decrease_fast", 0, "increase_slow", 0, "increase_none", 0)).ToArray(),
            ["pressure sensor"] = WellSettings(WellKind.Sensor, "sensor", 1),
            ["ain"] = new[] { "tubing", "casing", "line" }.SelectMany(source =>
                WellSettings(WellKind.AinType, source + "_type", 0)
                .Concat(WellSettings(WellKind.Signal, source + "_sensor_low", 4000, source + "_sensor_high", 20000))
                .Concat(WellSettings(WellKind.Pressure, source + "_scale_low", 0, source + "_scale_high", 1000))).ToArray(),
        };

        // Well state, under Sync
        private readonly Dictionary<string, double> wellSettings = new Dictionary<string, double>();
        private bool wellEnabledSetting = true;
        private bool wellRunning = true;
        private DateTime wellBootSeen;
        private WellState wellState = WellState.TubingClosed;
        private int wellStateLeft = 1800;
        private int wellStateElapsed;
        private int wellTravelTime;
        private int wellFastRuns;
        private double wellCasing = 400, wellTubing = 350, wellLine = 100;
        private int wellLineOutFor, wellFlowLowFor, wellDPLowFor;
        private long wellSeconds;
        private readonly List<WellRun> wellRuns = new List<WellRun>();
        private readonly List<KeyValuePair<DateTime, string>> wellOverrideHistory = new List<KeyValuePair<DateTime, string>>();
        private uint wellGood, wellFast, wellSlow, wellNone, wellCycles, wellCyclesThis, wellCyclesLast, wellOpenSeconds, wellClosedSeconds;
        private DateTime wellCycleDay = DateTime.UtcNow.Date;

        private static WellSetting[] WellSettings(WellKind kind, params object[] keysAndDefaults)
        {
            var settings = new WellSetting[keysAndDefaults.Length / 2];
            for (int i = 0; i < settings.Length; i++)
            {
                settings[i] = new WellSetting { Key = (string)keysAndDefaults[2 * i], Kind = kind, Default = Convert.ToDouble(keysAndDefaults[2 * i + 1], CultureInfo.InvariantCulture) };
            }
            return settings;
        }

        partial void RegisterWell()
        {
            ResetWellSettings();
            wellBootSeen = lastReset;
            foreach (string section in WellSections.Keys)
            {
                string name = section;
                On("well " + name, (session, args, reply) => WellSection(name, args, reply));
            }
            On("well status", (session, args, reply) =>
            {
                WellNumber(args);
                WellStatus(reply);
            });
            On("well runs", (session, args, reply) =>
            {
                WellNumber(args);
                foreach (WellRun run in wellRuns)
                {
                    reply.Add("run=" + (run.Arrived ? "1" : "0") + "," + run.Seconds + "," + run.Date.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture));
                }
            });
            On("well overrides", (session, args, reply) =>
            {
                WellNumber(args);
                foreach (KeyValuePair<DateTime, string> entry in wellOverrideHistory)
                {
                    reply.Add("override=" + entry.Key.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) + "," + entry.Value);
                }
            });
            On("well pressure status", (session, args, reply) =>
            {
                WellNumber(args);
                AddReading(reply, "tubing", WellMeasured("tubing", wellTubing));
                AddReading(reply, "casing", WellMeasured("casing", wellCasing));
                AddReading(reply, "line", WellMeasured("line", wellLine));
                if (W("pressure sensor sensor") > 0)
                {
                    AddReading(reply, "dp", WellDP());
                    AddReading(reply, "flow", WellFlow());
                }
            });
            On("well enable", (session, args, reply) =>
            {
                if (args.Length == 0)
                {
                    reply.Add("enabled=" + (wellEnabledSetting ? "1" : "0"));
                    return;
                }
                wellEnabledSetting = ParseWellFlag(args[0]);
            });
            On("well stop", (session, args, reply) =>
            {
                WellNumber(args);
                EnterWellState(WellState.Idle, 0, "stopped");
            });
            On("well state", (session, args, reply) =>
            {
                WellNumber(args);
                if (!wellRunning) throw new CommandError("well application not running");
                string action = args.Length > 1 ? args[1] : "";
                if (action == "open") OpenWell("forced open");
                else if (action == "close") EnterWellState(WellState.TubingClosed, (int)W("control tubingclose time"), "forced closed");
                else throw new CommandError("open or close expected");
            });
            On("well factoryreset", (session, args, reply) =>
            {
                WellNumber(args);
                ResetWellSettings();
            });
            On("well clear", (session, args, reply) =>
            {
                WellNumber(args);
                switch (args.Length > 1 ? args[1] : "")
                {
                    case "arrivals": wellGood = wellFast = wellSlow = wellNone = 0; break;
                    case "tubing": wellCycles = wellCyclesThis = wellCyclesLast = wellOpenSeconds = wellClosedSeconds = 0; break;
                    case "runs": wellRuns.Clear(); break;
                    case "overrides": wellOverrideHistory.Clear(); break;
                    default: throw new CommandError("arrivals, tubing, runs or overrides expected");
                }
            });
            On("well registers", (session, args, reply) => WellRegisters(reply));
            Tick += WellTick;
            FactoryDefaults += () =>
            {
                ResetWellSettings();
                wellEnabledSetting = true;
            };
        }

        private void ResetWellSettings()
        {
            foreach (KeyValuePair<string, WellSetting[]> section in WellSections)
            {
                foreach (WellSetting setting in section.Value)
                {
                    wellSettings[section.Key + " " + setting.Key] = setting.Default;
                }
            }
        }

        private double W(string key)
        {
            return wellSettings[key];
        }

        private bool WFlag(string key)
        {
            return wellSettings[key] != 0;
        }

        /// <summary>The well number, first of args: the stand-in controls well 1 only.</summary>
        private static int WellNumber(string[] args)
        {
            if (args.Length == 0) throw new CommandError("well number missing");
            if (args[0] != "1") throw new CommandError("no well " + args[0]);
            return 1;
        }

        private static bool ParseWellFlag(string text)
        {
            if (text == "1") return true;
            if (text == "0") return false;
            throw new CommandError("0 or 1 expected");
        }

        // "well <section> <n>" lists the section; "well <section> <n> <key> <value>" sets one
        // setting ("well ain <n> <source> <key> <value>" for the gauges).
        private void WellSection(string section, string[] args, List<string> reply)
        {
            WellNumber(args);
            WellSetting[] settings = WellSections[section];
            if (args.Length == 1)
            {
                foreach (WellSetting listed in settings)
                {
                    reply.Add(listed.Key + "=" + FormatWellValue(listed.Kind, W(section + " " + listed.Key)));
                }
                return;
            }

            string key = section == "ain" && args.Length == 4 ? args[1] + "_" + args[2] : args[1];
            string text = args[args.Length - 1];
            WellSetting setting = settings.FirstOrDefault(s => s.Key == key);
            if (setting == null || args.Length != (section == "ain" ? 4 : 3)) throw new CommandError("unknown setting: " + Rest(args, 1));
            double value = ParseWellValue(setting.Kind, text);

            string fullKey = section + " " + key;
            double old = W(fullKey);
            wellSettings[fullKey] = value;
            string broken = WellRuleBroken(section);
            if (broken != null)
            {
                wellSettings[fullKey] = old;
                throw new CommandError(broken);
            }
        }

        private static string FormatWellValue(WellKind kind, double value)
        {
            switch (kind)
            {
                case WellKind.Pressure:
                case WellKind.Percent:
                case WellKind.Flow:
                case WellKind.Signal:
                    return ((float)value).ToString("R", CultureInfo.InvariantCulture);
                case WellKind.AinType:
                    return value == 0 ? "MICROAMPS" : "MILLIVOLTS";
                default:
                    return ((long)value).ToString(CultureInfo.InvariantCulture);
            }
        }

        private static double ParseWellValue(WellKind kind, string text)
        {
            switch (kind)
            {
                case WellKind.Flag:
                    return ParseWellFlag(text) ? 1 : 0;
                case WellKind.AinType:
                    if (text == "microamps") return 0;
                    if (text == "millivolts") return 1;
                    throw new CommandError("microamps or millivolts expected");
                case WellKind.Seconds:
                case WellKind.Count:
                case WellKind.Sensor:
                    uint whole;
                    uint low = kind == WellKind.Sensor ? 1u : 0u;
                    uint high = kind == WellKind.Seconds ? 86400u : kind == WellKind.Count ? 1000u : 4u;
                    if (!uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out whole) || whole < low || whole > high)
                    {
                        throw new CommandError("a whole number from " + low + " to " + high + " expected");
                    }
                    return whole;
                default:
                    double limit = kind == WellKind.Percent ? 100 : kind == WellKind.Flow ? 10000000 : 100000;
                    if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) || number < 0 || number > limit)
                    {
                        throw new CommandError("a number from 0 to " + limit + " expected");
                    }
                    return number;
            }
        }

        // The controller keeps minimum <= time <= maximum, and a pressure threshold (when set) within
        // its minimum and maximum; the tool orders its writes so that no step breaks this.
        private string WellRuleBroken(string section)
        {
            switch (section)
            {
                case "control tubingclose":
                case "control afterflow":
                    double time = W(section + " time"), min = W(section + " min_time"), max = W(section + " max_time");
                    return min <= time && time <= max ? null : "minimum time <= time <= maximum time required";
                case "pressure tubingopen":
                case "pressure tubingclose":
                    double threshold = W(section + " threshold"), low = W(section + " min"), high = W(section + " max");
                    return low <= high && (threshold == 0 || (low <= threshold && threshold <= high)) ? null : "minimum <= threshold <= maximum required";
                default:
                    return null;
            }
        }

        private static void AddReading(List<string> reply, string key, double? reading)
        {
            if (reading.HasValue) reply.Add(key + "=" + ((float)reading.Value).ToString("R", CultureInfo.InvariantCulture));
        }

        #region Simulated well

        private bool WellValveOpen()
        {
            switch (wellState)
            {
                case WellState.TubingOpen:
                case WellState.Afterflow:
                    return true;
                case WellState.FastRunESD:
                    return !WFlag("control fastrunesd shutdown_mode");
                case WellState.Idle:
                    return WFlag("control show valve_normally_open");
                default:
                    return false;
            }
        }

        /// <summary>
        /// A gauge reading through its calibration: the gauge's transmitter gives 4000-20000 µA or
        /// 0-100 mV for 0-1000; the settings map the sensor range onto the pressure scale. None when
        /// the sensor range is empty.
        /// </summary>
        private double? WellMeasured(string source, double pressure)
        {
            double signal = W("ain " + source + "_type") == 0 ? 4000 + pressure * 16 : pressure * 0.1;
            double sensorLow = W("ain " + source + "_sensor_low"), sensorHigh = W("ain " + source + "_sensor_high");
            if (sensorHigh == sensorLow) return null;
            double scaleLow = W("ain " + source + "_scale_low"), scaleHigh = W("ain " + source + "_scale_high");
            return Math.Round(scaleLow + (signal - sensorLow) * (scaleHigh - scaleLow) / (sensorHigh - sensorLow), 2);
        }

        private double WellDP()
        {
            return WellValveOpen() ? Math.Round(Math.Max(0, wellTubing - wellLine), 2) : 0;
        }

        private double WellFlow()
        {
            return Math.Round(50 * Math.Sqrt(WellDP()), 2);
        }

        private double? WellLoadFactor(double? tubing, double? casing, double? line)
        {
            if (!tubing.HasValue || !casing.HasValue || !line.HasValue) return null;
            double span = casing.Value - line.Value;
            if (span == 0) return casing.Value - tubing.Value > 0 ? 100 : 0;
            return Math.Max(0, Math.Min(100, (casing.Value - tubing.Value) / span * 100));
        }

        /// <summary>The overrides in force now: [0] shut-in, [1] open, [2] close ("None", or "Disabled" when overrides are off).</summary>
        private string[] WellOverridesInForce()
        {
            if (!WFlag("control show overrides")) return new[] { "Disabled", "Disabled", "Disabled" };
            double? tubing = WellMeasured("tubing", wellTubing), casing = WellMeasured("casing", wellCasing), line = WellMeasured("line", wellLine);
            double? load = WellLoadFactor(tubing, casing, line);
            bool afterflow = wellState == WellState.Afterflow;

            string shutIn = NoOverride;
            if (Below(tubing, W("pressure shutin low"))) shutIn = "Tubing Low";
            else if (Above(tubing, W("pressure shutin high"))) shutIn = "Tubing High";
            else if (Above(casing, W("pressure casingshutin high"))) shutIn = "Casing High";

            string open = NoOverride;
            if (Above(tubing, W("pressure tubingopen threshold"))) open = "Tubing Pressure";
            else if (Above(casing, W("pressure casingopen threshold"))) open = "Casing Pressure";
            else if (Above(load, W("pressure lfactor open_threshold"))) open = "Load Factor";
            else if (tubing.HasValue && line.HasValue && W("pressure tplp threshold") > 0 && tubing.Value - line.Value > W("pressure tplp threshold")) open = "TP-LP";

            string close = NoOverride;
            if (Below(tubing, W("pressure tubingclose threshold")) && (afterflow || !WFlag("pressure tubingclose afterflow_only"))) close = "Tubing Pressure";
            else if (Below(casing, W("pressure casingclose threshold")) && (afterflow || !WFlag("pressure casingclose afterflow_only"))) close = "Casing Pressure";
            else if (Below(load, W("pressure lfactor close_threshold"))) close = "Load Factor";
            else if (wellLineOutFor > 0 && wellLineOutFor >= W("pressure line delay") && (afterflow || !WFlag("pressure line afterflow_only"))) close = "Line Pressure";
            else if (wellFlowLowFor > 0 && wellFlowLowFor >= W("pressure flow delay")) close = "Flow";
            else if (wellDPLowFor > 0 && wellDPLowFor >= W("pressure dp delay") && (afterflow || !WFlag("pressure dp afterflow_only"))) close = "DP";
            return new[] { shutIn, open, close };
        }

        // A threshold of 0 is off
        private static bool Above(double? reading, double threshold)
        {
            return threshold > 0 && reading.HasValue && reading.Value >= threshold;
        }

        private static bool Below(double? reading, double threshold)
        {
            return threshold > 0 && reading.HasValue && reading.Value <= threshold;
        }

        // The running state follows the enable setting at a reboot
        private void WellBoot()
        {
            if (wellBootSeen != lastReset) wellRunning = wellEnabledSetting;
            wellBootSeen = lastReset;
        }

        private void WellTick()
        {
            WellBoot();
            wellSeconds++;
            bool open = WellValveOpen();

            // Pressures: the casing builds while the well is shut and falls towards the line while it flows.
            wellLine = 100 + 5 * Math.Sin(wellSeconds / 60.0);
            if (open)
            {
                wellCasing += (wellLine + 30 - wellCasing) * 0.02;
                wellTubing += (wellLine + 5 - wellTubing) * 0.1;
            }
            else
            {
                wellCasing += (800 - wellCasing) * 0.001;
                wellTubing += (wellCasing - 20 - wellTubing) * 0.02;
            }

            if (!wellRunning) return;
            if (open) wellOpenSeconds++; else wellClosedSeconds++;
            if (DateTime.UtcNow.Date != wellCycleDay)
            {
                wellCycleDay = DateTime.UtcNow.Date;
                wellCyclesLast = wellCyclesThis;
                wellCyclesThis = 0;
            }
            if (wellState == WellState.Idle) return;

            // Delayed close conditions: line out of its band, flow or DP low, for so many seconds
            double? line = WellMeasured("line", wellLine);
            bool lineOut = Below(line, W("pressure line low")) || Above(line, W("pressure line high"));
            wellLineOutFor = lineOut ? wellLineOutFor + 1 : 0;
            bool sensor = W("pressure sensor sensor") > 0;
            wellFlowLowFor = open && sensor && W("pressure flow threshold") > 0 && WellFlow() <= W("pressure flow threshold") ? wellFlowLowFor + 1 : 0;
            wellDPLowFor = open && sensor && Below(WellDP(), W("pressure dp threshold")) ? wellDPLowFor + 1 : 0;

            wellStateElapsed++;
            if (wellStateLeft > 0) wellStateLeft--;
            string[] overrides = WellOverridesInForce();

            if (overrides[0] != NoOverride && overrides[0] != "Disabled")
            {
                if (wellState != WellState.ShutIn)
                {
                    WellOverride("Shut In: " + overrides[0]);
                    EnterWellState(WellState.ShutIn, 0, "shut in (" + overrides[0] + ")");
                }
                return;
            }

            switch (wellState)
            {
                case WellState.ShutIn:
                    EnterWellState(WellState.TubingClosed, (int)W("control tubingclose time"), "shut-in cleared");
                    break;
                case WellState.TubingClosed:
                    if (wellStateLeft == 0)
                    {
                        OpenWell("close time over");
                    }
                    else if (overrides[1] != NoOverride && overrides[1] != "Disabled" && wellStateElapsed >= W("control tubingclose min_time"))
                    {
                        WellOverride("Open: " + overrides[1]);
                        OpenWell(overrides[1] + " override");
                    }
                    break;
                case WellState.Recovery:
                case WellState.FastRunESD:
                    if (wellStateLeft == 0)
                    {
                        wellFastRuns = 0;
                        if (wellState == WellState.Recovery) OpenWell("recovery over");
                        else EnterWellState(WellState.TubingClosed, (int)W("control tubingclose time"), "fast run shutdown over");
                    }
                    break;
                case WellState.TubingOpen:
                    if (WFlag("control show arrival_sensor") && wellStateElapsed >= wellTravelTime)
                    {
                        PlungerArrived();
                    }
                    else if (wellStateLeft == 0)
                    {
                        if (WFlag("control show arrival_sensor"))
                        {
                            WellRunDone(false, "none");
                            EnterWellState(WellState.Recovery, (int)W("control recovery time"), "no arrival");
                        }
                        else
                        {
                            EnterWellState(WellState.Afterflow, (int)W("control afterflow time"), "open time over");
                        }
                    }
                    else if (overrides[2] != NoOverride && overrides[2] != "Disabled")
                    {
                        WellOverride("Close: " + overrides[2]);
                        EnterWellState(WellState.TubingClosed, (int)W("control tubingclose time"), overrides[2] + " override");
                    }
                    break;
                case WellState.Afterflow:
                    if (wellStateLeft == 0)
                    {
                        EnterWellState(WellState.TubingClosed, (int)W("control tubingclose time"), "afterflow over");
                    }
                    else if (overrides[2] != NoOverride && overrides[2] != "Disabled" && wellStateElapsed >= W("control afterflow min_time"))
                    {
                        WellOverride("Close: " + overrides[2]);
                        EnterWellState(WellState.TubingClosed, (int)W("control tubingclose time"), overrides[2] + " override");
                    }
                    break;
            }
        }

        private void OpenWell(string why)
        {
            // The plunger rises the faster the more the casing stands above the line.
            wellTravelTime = (int)Math.Max(10, 72000 / Math.Max(1, wellCasing - wellLine));
            wellCycles++;
            wellCyclesThis++;
            EnterWellState(WellState.TubingOpen, (int)W("control tubingopen time"), why);
        }

        private void PlungerArrived()
        {
            string speed = wellTravelTime <= W("control tubingopen fast_time") ? "fast" : wellTravelTime >= W("control tubingopen slow_time") ? "slow" : "good";
            WellRunDone(true, speed);
            if (speed == "fast" && W("control fastrunesd max_unsafe_runs") > 0 && ++wellFastRuns > W("control fastrunesd max_unsafe_runs"))
            {
                EnterWellState(WellState.FastRunESD, (int)W("control fastrunesd safe_time"), "too many fast runs");
            }
            else if (speed == "slow" && !WFlag("control show afterflow_on_slow"))
            {
                EnterWellState(WellState.TubingClosed, (int)W("control tubingclose time"), "slow arrival");
            }
            else
            {
                if (speed != "fast") wellFastRuns = 0;
                EnterWellState(WellState.Afterflow, (int)W("control afterflow time"), speed + " arrival");
            }
        }

        /// <summary>Records a run and, when arrival adjustments are on, moves the times and thresholds.</summary>
        private void WellRunDone(bool arrived, string speed)
        {
            wellRuns.Insert(0, new WellRun { Arrived = arrived, Seconds = arrived ? wellTravelTime : 0, Date = DateTime.UtcNow });
            if (wellRuns.Count > WellHistoryLength) wellRuns.RemoveAt(WellHistoryLength);
            switch (speed)
            {
                case "fast": wellFast++; break;
                case "slow": wellSlow++; break;
                case "good": wellGood++; break;
                default: wellNone++; break;
            }
            if (!WFlag("control show arrival_adjustments")) return;

            // Fast: shut less, flow longer, open and close at lower pressures; slow and none the other way.
            string change = speed == "fast" ? "decrease_fast" : speed == "slow" ? "increase_slow" : "increase_none";
            double sign = speed == "fast" ? -1 : 1;
            if (speed != "good")
            {
                AdjustWell("control tubingclose time", sign * W("control tubingclose " + change), W("control tubingclose min_time"), W("control tubingclose max_time"));
                AdjustWell("pressure tubingopen threshold", sign * W("pressure tubingopen " + change), W("pressure tubingopen min"), W("pressure tubingopen max"));
                AdjustWell("pressure tubingclose threshold", sign * W("pressure tubingclose " + change), W("pressure tubingclose min"), W("pressure tubingclose max"));
                AdjustWell("pressure casingopen threshold", sign * W("pressure casingopen " + change), 0, 100000);
                AdjustWell("pressure casingclose threshold", sign * W("pressure casingclose " + change), 0, 100000);
                AdjustWell("pressure tplp threshold", sign * W("pressure tplp " + change), 0, 100000);
                AdjustWell("pressure dp threshold", sign * W("pressure dp " + change), 0, 100000);
                string load = speed == "fast" ? "increase_fast" : speed == "slow" ? "decrease_slow" : "decrease_none";
                AdjustWell("pressure lfactor open_threshold", -sign * W("pressure lfactor " + load), 0, 100);
            }
            if (speed == "fast") AdjustWell("control afterflow time", W("control afterflow increase_fast"), W("control afterflow min_time"), W("control afterflow max_time"));
            if (speed == "slow") AdjustWell("control afterflow time", -W("control afterflow decrease_slow"), W("control afterflow min_time"), W("control afterflow max_time"));
        }

        // Moves a setting that is on (not 0) by change, kept within min and max
        private void AdjustWell(string key, double change, double min, double max)
        {
            double value = W(key);
            if (change == 0 || (value == 0 && !key.StartsWith("control"))) return;
            wellSettings[key] = Math.Max(Math.Max(min, key.StartsWith("control") ? 0 : 1), Math.Min(max, value + change));
        }

        private void WellOverride(string over)
        {
            wellOverrideHistory.Insert(0, new KeyValuePair<DateTime, string>(DateTime.UtcNow, over));
            if (wellOverrideHistory.Count > WellHistoryLength) wellOverrideHistory.RemoveAt(WellHistoryLength);
        }

        private void EnterWellState(WellState state, int seconds, string why)
        {
            wellState = state;
            wellStateLeft = seconds;
            wellStateElapsed = 0;
            Notify("well", "Well 1: " + WellStateNames[(int)state] + " (" + why + ")");
        }

        private void WellStatus(List<string> reply)
        {
            WellBoot();
            string[] overrides = WellOverridesInForce();
            List<WellRun> arrived = wellRuns.Where(run => run.Arrived).ToList();
            bool indeterminate = wellState == WellState.Idle || wellState == WellState.ShutIn;
            reply.Add("state=" + (int)wellState);
            reply.Add("state_name=" + WellStateNames[(int)wellState]);
            reply.Add("state_time=" + (indeterminate ? 0 : wellStateLeft));
            reply.Add("indeterminate=" + (indeterminate ? "1" : "0"));
            reply.Add("enabled=" + (wellRunning ? "1" : "0"));
            reply.Add("shutin_override=" + overrides[0]);
            reply.Add("open_override=" + overrides[1]);
            reply.Add("close_override=" + overrides[2]);
            reply.Add("good_arrivals=" + wellGood);
            reply.Add("fast_arrivals=" + wellFast);
            reply.Add("slow_arrivals=" + wellSlow);
            reply.Add("no_arrivals=" + wellNone);
            reply.Add("arrival_count=" + (wellGood + wellFast + wellSlow));
            reply.Add("total_cycles=" + wellCycles);
            reply.Add("cycles_this=" + wellCyclesThis);
            reply.Add("cycles_last=" + wellCyclesLast);
            reply.Add("average_run=" + (arrived.Count == 0 ? 0 : (int)Math.Round(arrived.Average(run => run.Seconds))));
            reply.Add("total_tubing_open=" + wellOpenSeconds);
            reply.Add("total_tubing_closed=" + wellClosedSeconds);
        }

        // The well's values as the gateway publishes them in Modbus input registers of its own Modbus ID
        private void WellRegisters(List<string> reply)
        {
            string prefix = "reg=" + ModbusGatewayID + ".INPUT.";
            reply.Add(prefix + "7000.UINT16," + (int)wellState);
            reply.Add(prefix + "7001.UINT32," + wellStateLeft);
            int address = 7003;
            foreach (double? reading in new[] { WellMeasured("tubing", wellTubing), WellMeasured("casing", wellCasing), WellMeasured("line", wellLine) })
            {
                reply.Add(prefix + address + ".FLOAT," + ((float)(reading ?? 0)).ToString("R", CultureInfo.InvariantCulture));
                address += 2;
            }
            reply.Add(prefix + "7009.UINT32," + wellCycles);
            reply.Add(prefix + "7011.UINT32," + (wellGood + wellFast + wellSlow));
        }

        #endregion
    }
}
