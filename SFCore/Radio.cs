using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    public partial class PATRIoT
    {
        private RadioPATRIoT radio;

        /// <summary>The gateway's own radio: its network, corporate ID and encryption key.</summary>
        public RadioPATRIoT Radio => radio ??= new RadioPATRIoT(this);
    }

    /// <summary>
    /// The gateway's radio module. Refresh reads its state ("radio get"); the setters send the
    /// command and return its status. "&lt;evt&gt; radio status key=value..." updates the state and
    /// raises StatusChanged.
    /// </summary>
    public class RadioPATRIoT
    {
        // What EncryptionKey reads back when no key is set, and when the key is write-only
        public const string KeyNotSet = "Not Set";
        public const string KeyNotReadable = "Not Readable";

        private readonly PATRIoT patriot;

        internal RadioPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
            patriot.Notification += OnNotification;
        }

        public event EventHandler StatusChanged;

        public bool Detected { get; private set; }
        public decimal FirmwareVersion { get; private set; }
        public uint NodeAddress { get; private set; }
        /// <summary>The combined radio network: 16 + group * 8 + network (0..7).</summary>
        public uint Network { get; private set; }
        public int CorporateID { get; private set; }
        /// <summary>The key, or "Not Set" (no encryption), or "Not Readable" (write-only key).</summary>
        public string EncryptionKey { get; private set; } = KeyNotSet;
        /// <summary>The gateway's radio can wake a sleeping node for remote configuration.</summary>
        public bool GWRadioRemoteConfigSupported { get; private set; }

        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("radio get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Fill(PATRIoT.Values(reply));
            }
            return status;
        }

        public CommandStatus SetNetwork(uint network)
        {
            return patriot.Command("radio set network " + network);
        }

        public CommandStatus SetCorporateID(int corporateID)
        {
            return patriot.Command("radio set corpid " + corporateID);
        }

        /// <summary>"w" + key (write-only), "r" + key (readable), or "e" (erase, no encryption).</summary>
        public CommandStatus SetEncryptionKey(string key)
        {
            return patriot.Command("radio set key " + key);
        }

        public CommandStatus SetRadioFactoryReset()
        {
            return patriot.Command("radio factory");
        }

        private void Fill(Dictionary<string, string> values)
        {
            if (values.TryGetValue("detected", out string text)) Detected = text == "1";
            if (values.TryGetValue("firmware", out text) &&
                decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal firmware))
            {
                FirmwareVersion = firmware;
            }
            if (values.TryGetValue("address", out text) && uint.TryParse(text, out uint address)) NodeAddress = address;
            if (values.TryGetValue("network", out text) && uint.TryParse(text, out uint network)) Network = network;
            if (values.TryGetValue("corpid", out text) && int.TryParse(text, out int corporateID)) CorporateID = corporateID;
            if (values.TryGetValue("key", out text)) EncryptionKey = text;
            if (values.TryGetValue("remoteconfig", out text)) GWRadioRemoteConfigSupported = text == "1";
        }

        private void OnNotification(string topic, string payload)
        {
            if (topic != "radio") return;
            string[] words = payload.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0] != "status") return;
            Fill(PATRIoT.Values(new List<string>(words)));
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
