using System.Collections.Generic;

namespace SFCore
{
    /// <summary>
    /// The gateway's application licences. An unlock code is sent to the gateway, which alone
    /// decides whether it unlocks an application; the tool only reads which applications are
    /// unlocked. Commands: "crypto ..." (see the command set at the top of
    /// stubs/PatriotGateway/Program.cs).
    /// </summary>
    public class CryptoPATRIoT
    {
        private readonly PATRIoT patriot;

        internal CryptoPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
        }

        /// <summary>As last read with Applications().</summary>
        public bool AGA_Unlocked { get; private set; }
        public bool Well_Unlocked { get; private set; }

        /// <summary>
        /// Sends an unlock code. OK means the gateway answered: then unlocked tells whether the code
        /// unlocked an application, and application names it.
        /// </summary>
        public CommandStatus Unlock(string code, ref bool unlocked, ref string application)
        {
            unlocked = false;
            CommandStatus status = patriot.Command("crypto unlock " + code, out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Dictionary<string, string> values = PATRIoT.Values(reply);
                unlocked = values.TryGetValue("unlocked", out string text) && text == "1";
                application = values.TryGetValue("application", out text) ? text : "";
            }
            return status;
        }

        /// <summary>Reads which applications are unlocked.</summary>
        public CommandStatus Applications()
        {
            CommandStatus status = patriot.Command("crypto applications", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Dictionary<string, string> values = PATRIoT.Values(reply);
                AGA_Unlocked = values.TryGetValue("aga", out string text) && text == "1";
                Well_Unlocked = values.TryGetValue("well", out text) && text == "1";
            }
            return status;
        }
    }

    public partial class PATRIoT
    {
        private CryptoPATRIoT crypto;

        public CryptoPATRIoT Crypto => crypto ??= new CryptoPATRIoT(this);
    }
}
