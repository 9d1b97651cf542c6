using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// Remote shutdown (RSD): rules that de-energize a relay of a Modbus device when a source
    /// register meets a condition for a number of readings in a row (line N of
    /// /lfs/config/RSDRules.csv is rule N: "itemPath,condition,threshold,readings,relayModbusID,relay",
    /// condition one of &gt; &gt;= &lt; &lt;= == !=), with the enable, failsafe (shut down when the source
    /// cannot be read) and latch (a shutdown stays until cleared) flags.
    /// </summary>
    public class RSD : OutputRules<RSD.Rule, RSD.RSDSettings>
    {
        public static readonly string[] Conditions = { ">", ">=", "<", "<=", "==", "!=" };

        public class Rule : OutputRule
        {
            public string Condition = "";
            public float Threshold;
            /// <summary>Readings in a row that must meet the condition.</summary>
            public uint Readings;
            /// <summary>Modbus ID of the device whose relay is de-energized.</summary>
            public byte Relay_ModbusID;
            public ushort Relay;

            internal override bool ParseFields(string[] fields)
            {
                if (fields.Length != 5 || System.Array.IndexOf(Conditions, fields[0]) < 0)
                {
                    return false;
                }
                Condition = fields[0];
                return TryParseFloat(fields[1], out Threshold) &&
                       uint.TryParse(fields[2], NumberStyles.None, CultureInfo.InvariantCulture, out Readings) &&
                       byte.TryParse(fields[3], NumberStyles.None, CultureInfo.InvariantCulture, out Relay_ModbusID) &&
                       ushort.TryParse(fields[4], NumberStyles.None, CultureInfo.InvariantCulture, out Relay);
            }
        }

        public class RSDSettings : OutputRuleSettings<Rule>
        {
            public bool FailsafeShutdown;
            public bool LatchShutdown;
        }

        internal RSD(PATRIoT patriot) : base(patriot, "rsd")
        {
        }

        protected override void Fill(Dictionary<string, string> values, RSDSettings read)
        {
            read.FailsafeShutdown = values.TryGetValue("failsafe", out string text) && text == "1";
            read.LatchShutdown = values.TryGetValue("latch", out text) && text == "1";
        }

        public CommandStatus SetFailsafe(bool failsafe)
        {
            return Set("failsafe", failsafe, () => settings.FailsafeShutdown = failsafe);
        }

        public CommandStatus SetLatch(bool latch)
        {
            return Set("latch", latch, () => settings.LatchShutdown = latch);
        }
    }

    public partial class PATRIoT
    {
        private RSD rsd;

        /// <summary>The remote shutdown rules and flags.</summary>
        public RSD RSD => rsd ??= new RSD(this);
    }
}
