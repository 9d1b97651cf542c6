using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    public partial class PATRIoT
    {
        private ApplicationPolling applicationPolling;

        /// <summary>The polling interval of the gateway's applications (AGA and Well).</summary>
        public ApplicationPolling ApplicationPolling => applicationPolling ??= new ApplicationPolling(this);
    }

    /// <summary>
    /// How often the gateway's applications (AGA gas flow, Well control) poll their sensors.
    /// Interval holds the value read by the last Refresh.
    /// </summary>
    public class ApplicationPolling
    {
        private readonly PATRIoT patriot;

        internal ApplicationPolling(PATRIoT patriot)
        {
            this.patriot = patriot;
        }

        /// <summary>Polling interval in milliseconds.</summary>
        public uint Interval { get; private set; }

        /// <summary>Reads the polling interval ("application polling get").</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("application polling get", out List<string> reply);
            if (status == CommandStatus.OK &&
                PATRIoT.Values(reply).TryGetValue("interval", out string text) &&
                uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out uint interval))
            {
                Interval = interval;
            }
            return status;
        }

        /// <summary>Sets the polling interval in milliseconds.</summary>
        public CommandStatus SetInterval(uint milliseconds)
        {
            return patriot.Command("application polling set interval " + milliseconds.ToString(CultureInfo.InvariantCulture));
        }
    }
}
