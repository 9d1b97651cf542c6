// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the Bluetooth module.
// Its enable is kept in memory and read back. A simulated phone connects over Bluetooth for the
// first 20 seconds of every minute while the module is enabled; a "<evt> bluetooth status" goes
// out when that changes or the module is switched.

using System;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private const string BluetoothVersion = "2.1.0";
        private const int BluetoothConnectedSeconds = 20;

        private bool bluetoothEnabled;
        private bool bluetoothConnected;

        partial void RegisterBluetooth()
        {
            bluetoothEnabled = true;
            FactoryDefaults += () => bluetoothEnabled = true;

            On("bluetooth get", (session, args, reply) =>
            {
                reply.Add("enabled=" + NetworkFlag(bluetoothEnabled));
                reply.Add("detected=1");
                reply.Add("version=" + BluetoothVersion);
                reply.Add("name=PATRIoT-" + Serial.Substring(Serial.Length - 4));
                reply.Add("connected=" + NetworkFlag(bluetoothConnected));
            });

            On("bluetooth set enable", (session, args, reply) =>
            {
                if (args.Length != 1) throw new CommandError("usage: bluetooth set enable <0|1>");
                bluetoothEnabled = NetworkOnOff(args[0]);
                BluetoothTick();
                Notify("bluetooth", "status");
            });

            Tick += BluetoothTick;
        }

        private void BluetoothTick()
        {
            bool connected = bluetoothEnabled && DateTime.UtcNow.Second < BluetoothConnectedSeconds;
            if (connected == bluetoothConnected) return;
            bluetoothConnected = connected;
            Notify("bluetooth", "status");
        }
    }
}
