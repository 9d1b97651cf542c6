using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    public partial class PATRIoT
    {
        private GatewayLog log;

        /// <summary>The gateway's event log.</summary>
        public GatewayLog Log => log ??= new GatewayLog(this);
    }

    /// <summary>
    /// The gateway's event log (power-on, boot-up, factory defaults...). Entries holds the log read
    /// by the last Refresh, oldest first.
    /// </summary>
    public class GatewayLog
    {
        public class Entry
        {
            /// <summary>Seconds since the gateway powered on.</summary>
            public uint Seconds;
            public ushort Milliseconds;
            public string Event;
            public string Text;
        }

        private readonly PATRIoT patriot;

        internal GatewayLog(PATRIoT patriot)
        {
            this.patriot = patriot;
        }

        public List<Entry> Entries { get; private set; } = new List<Entry>();

        /// <summary>
        /// Reads the log ("log show"): one line "row=&lt;seconds&gt;,&lt;msec&gt;,&lt;EVENT&gt;,&lt;text&gt;"
        /// an entry. A row that does not parse fails the read and keeps the entries read before.
        /// </summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("log show", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            var entries = new List<Entry>();
            foreach (string line in reply)
            {
                if (!line.StartsWith("row="))
                {
                    continue;
                }
                string[] fields = line.Substring(4).Split(new[] { ',' }, 4);
                if (fields.Length < 4 ||
                    !uint.TryParse(fields[0], NumberStyles.None, CultureInfo.InvariantCulture, out uint seconds) ||
                    !ushort.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out ushort milliseconds))
                {
                    return CommandStatus.Failed;
                }
                entries.Add(new Entry { Seconds = seconds, Milliseconds = milliseconds, Event = fields[2], Text = fields[3] });
            }
            Entries = entries;
            return status;
        }
    }
}
