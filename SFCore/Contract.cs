using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// The gas contract day: the time of day (UTC) at which the applications' daily
    /// totals roll over. Commands: "contract ..." (see the command set at the top of
    /// stubs/PatriotGateway/Program.cs).
    /// </summary>
    public class ContractPATRIoT
    {
        private readonly PATRIoT patriot;

        internal ContractPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
        }

        /// <summary>0 to 23, as last read (Show) or set.</summary>
        public ushort hour { get; private set; }
        /// <summary>0 to 59, as last read (Show) or set.</summary>
        public ushort minute { get; private set; }

        /// <summary>Reads the contract hour and minute.</summary>
        public CommandStatus Show()
        {
            CommandStatus status = patriot.Command("contract show", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            Dictionary<string, string> values = PATRIoT.Values(reply);
            if (values.TryGetValue("hour", out string text) && ushort.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out ushort number)) hour = number;
            if (values.TryGetValue("minute", out text) && ushort.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number)) minute = number;
            return status;
        }

        public CommandStatus SetHour(ushort value)
        {
            CommandStatus status = patriot.Command("contract set hour " + value.ToString(CultureInfo.InvariantCulture));
            if (status == CommandStatus.OK)
            {
                hour = value;
            }
            return status;
        }

        public CommandStatus SetMinute(ushort value)
        {
            CommandStatus status = patriot.Command("contract set minute " + value.ToString(CultureInfo.InvariantCulture));
            if (status == CommandStatus.OK)
            {
                minute = value;
            }
            return status;
        }
    }

    public partial class PATRIoT
    {
        private ContractPATRIoT contract;

        public ContractPATRIoT Contract => contract ??= new ContractPATRIoT(this);
    }
}
