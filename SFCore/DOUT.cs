using System;

namespace SFCore
{
    /// <summary>
    /// The digital output module: outputs D1-D16, each closed while its source register meets a
    /// condition (line N of /lfs/config/DOUTRules.csv is the rule of output N:
    /// "itemPath,condition,threshold,failState", condition one of &gt; &gt;= &lt; &lt;= == !=, fail state
    /// 1 = closed while the source cannot be read, 0 = open).
    /// </summary>
    public class DOUT : OutputRules<DOUT.Rule, DOUT.DOUTSettings>
    {
        public class Rule : OutputRule
        {
            public string Condition = "";
            public float Threshold;
            /// <summary>The output is closed (true) or open while the source cannot be read.</summary>
            public bool FailClosed;

            internal override bool ParseFields(string[] fields)
            {
                if (fields.Length != 3 || Array.IndexOf(RSD.Conditions, fields[0]) < 0 || (fields[2] != "0" && fields[2] != "1"))
                {
                    return false;
                }
                Condition = fields[0];
                FailClosed = fields[2] == "1";
                return TryParseFloat(fields[1], out Threshold);
            }
        }

        public class DOUTSettings : OutputRuleSettings<Rule>
        {
        }

        internal DOUT(PATRIoT patriot) : base(patriot, "dout")
        {
        }
    }

    public partial class PATRIoT
    {
        private DOUT dout;

        /// <summary>The digital output module's rules.</summary>
        public DOUT DOUT => dout ??= new DOUT(this);
    }
}
