using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SFCore
{
    /// <summary>
    /// The gateway's own digital inputs DIN1, DIN2 and digital outputs DOUT1, DOUT2 (the I/O tab).
    /// State true means Closed.
    /// </summary>
    public class DigitalIO
    {
        public class Channel
        {
            /// <summary>Closed (true) or open.</summary>
            public bool State;
        }

        private const int ChannelCount = 2;

        private readonly PATRIoT patriot;

        internal DigitalIO(PATRIoT patriot)
        {
            this.patriot = patriot;
            for (int i = 0; i < ChannelCount; i++)
            {
                DIN[i] = new Channel();
                DOUT[i] = new Channel();
            }
        }

        /// <summary>DIN1 and DIN2 (index 0 and 1) as read by Refresh.</summary>
        public Channel[] DIN { get; } = new Channel[ChannelCount];

        /// <summary>DOUT1 and DOUT2 (index 0 and 1) as read by Refresh or set by SetDOUT.</summary>
        public Channel[] DOUT { get; } = new Channel[ChannelCount];

        /// <summary>Reads the inputs and outputs: reply din1=, din2=, dout1=, dout2= (1 = closed).</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("io get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Dictionary<string, string> values = PATRIoT.Values(reply);
                for (int i = 0; i < ChannelCount; i++)
                {
                    string number = (i + 1).ToString(CultureInfo.InvariantCulture);
                    if (values.TryGetValue("din" + number, out string text)) DIN[i].State = text == "1";
                    if (values.TryGetValue("dout" + number, out text)) DOUT[i].State = text == "1";
                }
            }
            return status;
        }

        /// <summary>Closes (true) or opens output index (0 = DOUT1, 1 = DOUT2); the gateway refuses another index.</summary>
        public CommandStatus SetDOUT(uint index, bool closed)
        {
            CommandStatus status = patriot.Command("io dout " + (index + 1).ToString(CultureInfo.InvariantCulture) + " " + (closed ? "1" : "0"));
            if (status == CommandStatus.OK && index < ChannelCount)
            {
                DOUT[index].State = closed;
            }
            return status;
        }
    }

    /// <summary>
    /// One rule of an output rule table (analog output module, remote shutdown, digital output
    /// module): its number (line of the rule file, from 1), the source register it follows and the
    /// source's last value as the gateway read it.
    /// </summary>
    public abstract class OutputRule
    {
        public int Rule_Number;
        public ItemPath Source = new ItemPath();
        /// <summary>The gateway has read the source (the table is enabled and the source answers).</summary>
        public bool Value_Known;
        /// <summary>The source's value, as text with '.' as decimal point ("" when not known).</summary>
        public string Value = "";

        /// <summary>Reads the fields of a rule file line that follow the item path; false when one does not parse.</summary>
        internal abstract bool ParseFields(string[] fields);

        protected static bool TryParseFloat(string text, out float value)
        {
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }

    /// <summary>What Refresh read of an output rule table: the enable flag and the rules.</summary>
    public class OutputRuleSettings<TRule> where TRule : OutputRule
    {
        public bool Enabled;
        public List<TRule> Rules = new List<TRule>();

        /// <summary>The rule with that number (from 1), or null when the gateway has none.</summary>
        public TRule GetRuleByNumber(ushort ruleNumber)
        {
            return Rules.Find(rule => rule.Rule_Number == ruleNumber);
        }
    }

    /// <summary>
    /// The commands an output rule table shares: "&lt;table&gt; show" (enabled=0|1 and one row
    /// "rule=&lt;n&gt;,&lt;known 0|1&gt;,&lt;value&gt;,&lt;rule file line&gt;" per rule), "&lt;table&gt; set enable",
    /// "&lt;table&gt; load" (the rule file uploaded over SMP) and "&lt;table&gt; erase". What Refresh reads is
    /// kept in the static settings, which the windows read.
    /// </summary>
    public abstract class OutputRules<TRule, TSettings>
        where TRule : OutputRule, new()
        where TSettings : OutputRuleSettings<TRule>, new()
    {
        private const string RuleKey = "rule=";

        protected readonly PATRIoT patriot;
        // "aout" / "rsd" / "dout"
        private readonly string command;

        internal OutputRules(PATRIoT patriot, string command)
        {
            this.patriot = patriot;
            this.command = command;
        }

        /// <summary>The table as the last Refresh read it (empty before the first).</summary>
        public static TSettings settings { get; private set; } = new TSettings();

        /// <summary>Reads the enable flag and the rules with their source values; a row that does not parse fails the read.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command(command + " show", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            Dictionary<string, string> values = PATRIoT.Values(reply);
            var read = new TSettings();
            read.Enabled = values.TryGetValue("enabled", out string enabled) && enabled == "1";
            foreach (string line in reply)
            {
                if (!line.StartsWith(RuleKey))
                {
                    continue;
                }
                string[] fields = line.Substring(RuleKey.Length).Split(',');
                var rule = new TRule();
                if (fields.Length < 4 ||
                    !int.TryParse(fields[0], NumberStyles.None, CultureInfo.InvariantCulture, out rule.Rule_Number) ||
                    !ItemPath.TryParse(fields[3], out rule.Source) ||
                    !rule.ParseFields(fields.Skip(4).ToArray()))
                {
                    return CommandStatus.Failed;
                }
                rule.Value_Known = fields[1] == "1";
                rule.Value = fields[2];
                read.Rules.Add(rule);
            }
            Fill(values, read);
            settings = read;
            return status;
        }

        /// <summary>Reads the keys a table has besides enabled and the rules.</summary>
        protected virtual void Fill(Dictionary<string, string> values, TSettings read)
        {
        }

        public CommandStatus SetEnable(bool enable)
        {
            return Set("enable", enable, () => settings.Enabled = enable);
        }

        /// <summary>Loads the rule file uploaded over SMP (line N is rule N).</summary>
        public CommandStatus Load()
        {
            return patriot.Command(command + " load");
        }

        /// <summary>Deletes every rule.</summary>
        public CommandStatus Erase()
        {
            return patriot.Command(command + " erase");
        }

        protected CommandStatus Set(string setting, bool on, Action keep)
        {
            CommandStatus status = patriot.Command(command + " set " + setting + " " + (on ? "1" : "0"));
            if (status == CommandStatus.OK)
            {
                keep();
            }
            return status;
        }
    }

    public partial class PATRIoT
    {
        private DigitalIO io;

        /// <summary>The gateway's digital inputs and outputs.</summary>
        public DigitalIO IO => io ??= new DigitalIO(this);
    }
}
