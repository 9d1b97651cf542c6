using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// The analog output module: 16 analog outputs A1-A16, each following a source register
    /// through its rule (line N of /lfs/config/AOUTRules.csv is the rule of output N:
    /// "itemPath,mode,lowIn,lowOut,highIn,highOut,failOut", mode 1 = mA, 0 = V), and 4 relays
    /// D1-D4. An output can be overridden for a while with a DAC value (0-65535 = full scale),
    /// a relay with 0 or 1.
    /// </summary>
    public class AOUT : OutputRules<AOUT.Rule, AOUT.AOUTSettings>
    {
        public enum OutputMode
        {
            Voltage = 0,
            Current = 1
        }

        public class Rule : OutputRule
        {
            /// <summary>Current (1, mA) or Voltage (0, V).</summary>
            public OutputMode Mode;
            /// <summary>Source value giving LowOutValue.</summary>
            public float LowRegValue;
            public float LowOutValue;
            /// <summary>Source value giving HighOutValue.</summary>
            public float HighRegValue;
            public float HighOutValue;
            /// <summary>Output while the source cannot be read.</summary>
            public float FailValue;

            internal override bool ParseFields(string[] fields)
            {
                if (fields.Length != 6 || (fields[0] != "0" && fields[0] != "1"))
                {
                    return false;
                }
                Mode = fields[0] == "1" ? OutputMode.Current : OutputMode.Voltage;
                return TryParseFloat(fields[1], out LowRegValue) && TryParseFloat(fields[2], out LowOutValue) &&
                       TryParseFloat(fields[3], out HighRegValue) && TryParseFloat(fields[4], out HighOutValue) &&
                       TryParseFloat(fields[5], out FailValue);
            }
        }

        public class AOUTSettings : OutputRuleSettings<Rule>
        {
        }

        internal AOUT(PATRIoT patriot) : base(patriot, "aout")
        {
        }

        /// <summary>Overridden outputs as read by Refresh: bit i = output A(i+1), bits 16-19 = relays D1-D4.</summary>
        public int OverrideActiveMask { get; private set; }

        protected override void Fill(Dictionary<string, string> values, AOUTSettings read)
        {
            if (values.TryGetValue("override", out string text) && int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out int mask))
            {
                OverrideActiveMask = mask;
            }
        }

        /// <summary>
        /// Overrides output index (0-15 = A1-A16 with a DAC value, 16-19 = relays D1-D4 with 0 or 1)
        /// for five minutes.
        /// </summary>
        public CommandStatus SetOverride(int index, ushort value)
        {
            CommandStatus status = patriot.Command("aout override " + index.ToString(CultureInfo.InvariantCulture) + " " + value.ToString(CultureInfo.InvariantCulture));
            if (status == CommandStatus.OK)
            {
                OverrideActiveMask |= 1 << index;
            }
            return status;
        }

        /// <summary>Ends every override.</summary>
        public CommandStatus ClearOverride()
        {
            CommandStatus status = patriot.Command("aout override clear");
            if (status == CommandStatus.OK)
            {
                OverrideActiveMask = 0;
            }
            return status;
        }
    }

    public partial class PATRIoT
    {
        private AOUT aout;

        /// <summary>The analog output module's rules and overrides.</summary>
        public AOUT AOUT => aout ??= new AOUT(this);
    }
}
