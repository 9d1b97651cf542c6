// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the application
// licences. The unlock is a licence check of the device and stays in force here: the stand-in
// holds no key and no way to unlock, refuses every code and reports every application locked.

namespace PatriotGateway
{
    public partial class Gateway
    {
        partial void RegisterCrypto()
        {
            On("crypto unlock", (session, args, reply) =>
            {
                if (args.Length == 0) throw new CommandError("unlock code missing");
                reply.Add("unlocked=0");
                reply.Add("application=");
            });

            On("crypto applications", (session, args, reply) =>
            {
                reply.Add("aga=0");
                reply.Add("well=0");
            });
        }
    }
}
