// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the gas contract day,
// the time of day (UTC) at which the applications' daily totals roll over. Kept in
// memory and read back.

namespace PatriotGateway
{
    public partial class Gateway
    {
        private const int DefaultContractHour = 9;

        // The time of day the daily totals roll over at
        private int contractHour = DefaultContractHour;
        private int contractMinute;

        partial void RegisterContract()
        {
            FactoryDefaults += () =>
            {
                contractHour = DefaultContractHour;
                contractMinute = 0;
            };

            On("contract show", (session, args, reply) =>
            {
                reply.Add("hour=" + contractHour);
                reply.Add("minute=" + contractMinute);
            });

            On("contract set hour", (session, args, reply) => contractHour = MqttNumber(Rest(args, 0), 0, 23, "contract hour"));

            On("contract set minute", (session, args, reply) => contractMinute = MqttNumber(Rest(args, 0), 0, 59, "contract minute"));
        }
    }
}
