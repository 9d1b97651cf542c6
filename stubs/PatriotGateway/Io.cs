// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the gateway's digital inputs
// and outputs, and the rule tables of the output modules: the analog output module (AOUT, with
// temporary overrides), remote shutdown (RSD) and the digital output module (DOUT). DIN1 is a
// simulated switch that changes every 10 s; DIN2 is wired to DOUT1. Each rule table is loaded from
// the CSV file uploaded over SMP (line N = rule N) and, while the table is enabled, reads the source
// register of each rule from the simulated Modbus servers (Modbus.cs). Commands: the io region at
// the top of Program.cs.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private const int IoSwitchSeconds = 10;
        private const int RuleTableSize = 16;
        private const int AoutOutputs = 16;
        private const int AoutRelays = 4;
        private const int AoutOverrideSeconds = 300;
        private static readonly string[] RuleConditions = { ">", ">=", "<", "<=", "==", "!=" };

        /// <summary>A rule of a table: the source register and the rest of its file line.</summary>
        private class RuleLine
        {
            public ModbusPath Source;
            public string Fields;
        }

        /// <summary>
        /// One output rule table: its flags (set words; "enable" is answered as enabled=), its rules
        /// by number, and the check of the fields after the item path of a file line.
        /// </summary>
        private class RuleTable
        {
            public string Command;
            public string File;
            public string[] FlagNames;
            public Dictionary<string, bool> Flags;
            public SortedDictionary<int, RuleLine> Rules;
            public Action<string[]> CheckFields;

            public void Default()
            {
                Flags = FlagNames.ToDictionary(flag => flag, flag => false);
                Rules = new SortedDictionary<int, RuleLine>();
            }
        }

        private bool[] ioDout;
        private int ioSeconds;
        private RuleTable aoutTable;
        private RuleTable rsdTable;
        private RuleTable doutTable;
        // Output index (0-15 analog, 16-19 relays) -> value and seconds left
        private Dictionary<int, Tuple<int, int>> aoutOverrides;

        partial void RegisterIo()
        {
            aoutTable = new RuleTable() { Command = "aout", File = "/lfs/config/AOUTRules.csv", FlagNames = new[] { "enable" }, CheckFields = CheckAoutFields };
            rsdTable = new RuleTable() { Command = "rsd", File = "/lfs/config/RSDRules.csv", FlagNames = new[] { "enable", "failsafe", "latch" }, CheckFields = CheckRsdFields };
            doutTable = new RuleTable() { Command = "dout", File = "/lfs/config/DOUTRules.csv", FlagNames = new[] { "enable" }, CheckFields = CheckDoutFields };
            DefaultIo();
            FactoryDefaults += DefaultIo;
            Tick += IoTick;

            On("io get", (session, args, reply) =>
            {
                reply.Add("din1=" + (ioSeconds / IoSwitchSeconds % 2 == 1 ? "1" : "0"));
                reply.Add("din2=" + (ioDout[0] ? "1" : "0"));
                reply.Add("dout1=" + (ioDout[0] ? "1" : "0"));
                reply.Add("dout2=" + (ioDout[1] ? "1" : "0"));
            });
            On("io dout", (session, args, reply) =>
            {
                if (args.Length != 2 || (args[0] != "1" && args[0] != "2")) throw new CommandError("usage: io dout <1|2> <0|1>");
                ioDout[args[0] == "1" ? 0 : 1] = ModbusSim.Flag(args[1]);
            });

            foreach (RuleTable table in new[] { aoutTable, rsdTable, doutTable })
            {
                RegisterRuleTable(table);
            }
            On("aout override", (session, args, reply) =>
            {
                if (args.Length == 1 && args[0].ToLowerInvariant() == "clear")
                {
                    aoutOverrides.Clear();
                    return;
                }
                if (args.Length != 2) throw new CommandError("usage: aout override <0-" + (AoutOutputs + AoutRelays - 1) + "> <value> | aout override clear");
                int index = ModbusSim.Number(args[0], 0, AoutOutputs + AoutRelays - 1, "output");
                int value = index < AoutOutputs ? ModbusSim.Number(args[1], 0, 65535, "DAC value") : ModbusSim.Flag(args[1]) ? 1 : 0;
                aoutOverrides[index] = Tuple.Create(value, AoutOverrideSeconds);
            });
        }

        private void RegisterRuleTable(RuleTable table)
        {
            On(table.Command + " show", (session, args, reply) =>
            {
                foreach (string flag in table.FlagNames)
                {
                    reply.Add((flag == "enable" ? "enabled" : flag) + "=" + (table.Flags[flag] ? "1" : "0"));
                }
                if (table == aoutTable)
                {
                    reply.Add("override=" + aoutOverrides.Keys.Sum(index => 1 << index));
                }
                foreach (KeyValuePair<int, RuleLine> rule in table.Rules)
                {
                    bool known = table.Flags["enable"] && ModbusAnswers(rule.Value.Source) == 0;
                    reply.Add("rule=" + rule.Key + "," + (known ? "1," + ModbusText(rule.Value.Source) : "0,") + "," + rule.Value.Source + "," + rule.Value.Fields);
                }
            });
            On(table.Command + " set", (session, args, reply) =>
            {
                if (args.Length != 2 || !table.FlagNames.Contains(args[0].ToLowerInvariant()))
                {
                    throw new CommandError("usage: " + table.Command + " set <" + string.Join("|", table.FlagNames) + "> <0|1>");
                }
                table.Flags[args[0].ToLowerInvariant()] = ModbusSim.Flag(args[1]);
            });
            On(table.Command + " erase", (session, args, reply) => { table.Rules.Clear(); });
            On(table.Command + " load", (session, args, reply) =>
            {
                var rules = new SortedDictionary<int, RuleLine>();
                int lineNumber = 0;
                foreach (string line in ReadModbusFile(table.File))
                {
                    lineNumber++;
                    if (line.Trim().Length == 0) continue;
                    if (lineNumber > RuleTableSize) throw new CommandError("line " + lineNumber + ": the table holds " + RuleTableSize + " rules");
                    string[] fields = line.Split(',').Select(field => field.Trim()).ToArray();
                    var rule = new RuleLine() { Source = ModbusLinePath(fields[0], lineNumber), Fields = string.Join(",", fields.Skip(1)) };
                    try
                    {
                        table.CheckFields(fields.Skip(1).ToArray());
                    }
                    catch (CommandError e)
                    {
                        throw new CommandError("line " + lineNumber + ": " + e.Message);
                    }
                    rules[lineNumber] = rule;
                }
                table.Rules = rules;
            });
        }

        private void DefaultIo()
        {
            ioDout = new bool[2];
            aoutTable.Default();
            rsdTable.Default();
            doutTable.Default();
            aoutOverrides = new Dictionary<int, Tuple<int, int>>();
        }

        private void IoTick()
        {
            ioSeconds++;
            foreach (int index in aoutOverrides.Keys.ToList())
            {
                Tuple<int, int> item = aoutOverrides[index];
                if (item.Item2 <= 1) aoutOverrides.Remove(index);
                else aoutOverrides[index] = Tuple.Create(item.Item1, item.Item2 - 1);
            }
        }

        // mode (1 = mA, 0 = V), low input, low output, high input, high output, fail output;
        // outputs 0-20 mA or 0-5 V
        private static void CheckAoutFields(string[] fields)
        {
            if (fields.Length != 6) throw new CommandError("item path, mode, low input, low output, high input, high output and fail output expected");
            bool current = ModbusSim.Flag(fields[0]);
            double[] numbers = fields.Skip(1).Select(field => RuleNumber(field)).ToArray();
            double maximum = current ? 20 : 5;
            foreach (double output in new[] { numbers[1], numbers[3], numbers[4] })
            {
                if (output < 0 || output > maximum) throw new CommandError("outputs must be 0 to " + maximum + (current ? " mA" : " V"));
            }
        }

        // condition, threshold, readings in a row (1 or more), relay device Modbus ID (1-255), relay (1 or more)
        private static void CheckRsdFields(string[] fields)
        {
            if (fields.Length != 5) throw new CommandError("item path, condition, threshold, readings, relay Modbus ID and relay expected");
            RuleCondition(fields[0]);
            RuleNumber(fields[1]);
            ModbusSim.Number(fields[2], 1, int.MaxValue, "readings");
            ModbusSim.Number(fields[3], 1, 255, "relay Modbus ID");
            ModbusSim.Number(fields[4], 1, 65535, "relay");
        }

        // condition, threshold, fail state (1 = closed, 0 = open)
        private static void CheckDoutFields(string[] fields)
        {
            if (fields.Length != 3) throw new CommandError("item path, condition, threshold and fail state expected");
            RuleCondition(fields[0]);
            RuleNumber(fields[1]);
            ModbusSim.Flag(fields[2]);
        }

        private static void RuleCondition(string condition)
        {
            if (!RuleConditions.Contains(condition)) throw new CommandError("condition must be one of " + string.Join(" ", RuleConditions) + ": " + condition);
        }

        private static double RuleNumber(string text)
        {
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)) throw new CommandError("not a number: " + text);
            return number;
        }
    }
}
