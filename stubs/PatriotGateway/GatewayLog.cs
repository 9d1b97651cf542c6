// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the gateway's event log.
// It records the power-on, each boot-up after a reboot and each factory reset, with the time since
// power-on. Commands: the log region at the top of Program.cs.

using System;
using System.Collections.Generic;
using System.Globalization;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private readonly List<string> logRows = new List<string>();

        /// <summary>Adds an entry to the event log.</summary>
        public void LogEvent(string eventName, string text)
        {
            lock (logRows)
            {
                double seconds = (DateTime.UtcNow - poweredOn).TotalSeconds;
                logRows.Add(string.Format(CultureInfo.InvariantCulture, "row={0},{1},{2},{3}",
                    (uint)seconds, (int)((seconds - Math.Floor(seconds)) * 1000), eventName, text));
            }
        }

        partial void RegisterLog()
        {
            LogEvent("POWERON", "Gateway powered on");
            FactoryDefaults += () => LogEvent("DEFAULTS", "Settings reset to factory defaults");
            On("log show", (session, args, reply) =>
            {
                lock (logRows) reply.AddRange(logRows);
            });
        }
    }
}
