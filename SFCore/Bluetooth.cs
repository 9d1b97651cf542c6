using System;
using System.Collections.Generic;

namespace SFCore
{
    /// <summary>
    /// The gateway's Bluetooth module: its enable, whether the module is there, its firmware
    /// version and name, whether a device is connected, and the status notifications. Commands:
    /// "bluetooth ..." (see the command set at the top of stubs/PatriotGateway/Program.cs).
    /// </summary>
    public class BluetoothPATRIoT
    {
        private readonly PATRIoT patriot;

        internal BluetoothPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
            patriot.Notification += OnNotification;
        }

        public bool Enabled { get; private set; }
        /// <summary>The gateway found its Bluetooth module.</summary>
        public bool Detected { get; private set; }
        public PATRIoT.Version Version { get; private set; } = PATRIoT.Version.Unknown;
        public string Name { get; private set; } = "";
        /// <summary>A device is connected over Bluetooth.</summary>
        public bool Connected { get; private set; }

        /// <summary>The gateway reported a change of the Bluetooth status (already read into this object).</summary>
        public event EventHandler StatusChanged;

        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("bluetooth get", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            Dictionary<string, string> values = PATRIoT.Values(reply);
            if (values.TryGetValue("enabled", out string text)) Enabled = text == "1";
            if (values.TryGetValue("detected", out text)) Detected = text == "1";
            if (values.TryGetValue("version", out text))
            {
                try
                {
                    Version = new PATRIoT.Version(text);
                }
                catch (FormatException)
                {
                    Version = PATRIoT.Version.Unknown;
                }
            }
            if (values.TryGetValue("name", out text)) Name = text;
            if (values.TryGetValue("connected", out text)) Connected = text == "1";
            return status;
        }

        public CommandStatus SetBluetooth(bool enable)
        {
            CommandStatus status = patriot.Command("bluetooth set enable " + (enable ? "1" : "0"));
            if (status == CommandStatus.OK)
            {
                Enabled = enable;
            }
            return status;
        }

        // "<evt> bluetooth status": read the new status, then tell the listeners.
        private void OnNotification(string topic, string payload)
        {
            if (topic != "bluetooth" || payload != "status")
            {
                return;
            }
            if (Refresh() == CommandStatus.OK)
            {
                StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public partial class PATRIoT
    {
        private BluetoothPATRIoT bluetooth;

        public BluetoothPATRIoT Bluetooth => bluetooth ??= new BluetoothPATRIoT(this);
    }
}
