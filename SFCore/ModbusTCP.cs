/*
 * Mirrors the gateway's Modbus TCP server through "modbus tcp ..." commands sent with
 * PATRIoT.Command. Refresh sends "modbus tcp get", turns the reply into a key/value map with
 * PATRIoT.Values, and Fill copies each recognised key into Settings and the status properties. The
 * setters send a command and change the local copy only when the gateway answers OK. "modbustcp"
 * status notifications update only the state and counters through FillStatus, then raise
 * StatusChanged. Refresh and the notification handler therefore write the same status properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// The gateway's Modbus TCP server: its settings (enable, additional port, response timeout,
    /// debug), its state and statistics, and the status notifications.
    /// </summary>
    public class ModbusTCPServer
    {
        /// <summary>
        /// A mutable class behind a get-only Settings property, so anyone holding the instance sees
        /// every later Refresh or setter change.
        /// </summary>
        public class ServerSettings
        {
            /// <summary>Enabled in the settings (a change takes effect after a reboot).</summary>
            public bool ServerEnabled;
            /// <summary>The gateway sends the server's Modbus debug lines.</summary>
            public bool Debug;
            /// <summary>The standard Modbus TCP port the server always listens on.</summary>
            public ushort DefaultPort;
            /// <summary>A second listening port, 0 when there is none.</summary>
            public ushort AdditionalPort;
            public ushort ResponseTimeout_ms;
        }

        private readonly PATRIoT patriot;

        internal ModbusTCPServer(PATRIoT patriot)
        {
            this.patriot = patriot;
            // Subscribing here means status notifications update this object from creation on,
            // even before any Refresh has read the settings.
            patriot.Notification += OnNotification;
        }

        public ServerSettings Settings { get; } = new ServerSettings();

        /// <summary>"Running" or "Stopped".</summary>
        public string ServerState { get; private set; } = "";
        /// <summary>
        /// Each counter starts at 0 and keeps its last parsed value when a reply or notification
        /// lacks its key or holds text that does not parse.
        /// </summary>
        public uint ActiveConnections { get; private set; }
        public uint TotalConnections { get; private set; }
        public uint TotalClosed { get; private set; }
        public uint TotalDropped { get; private set; }
        public uint TotalPduIn { get; private set; }
        public uint TotalPduOut { get; private set; }
        public uint TotalPduExc { get; private set; }
        public uint TotalPduErr { get; private set; }
        public uint TotalPduDropped { get; private set; }

        /// <summary>The server's state or statistics changed (already read into this object).</summary>
        public event EventHandler StatusChanged;

        /// <summary>Reads settings, state and statistics.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("modbus tcp get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Fill(PATRIoT.Values(reply));
            }
            return status;
        }

        public CommandStatus EnableServer(bool enable)
        {
            // The setting is sent as 1 or 0, and Settings.ServerEnabled changes only if the
            // command returns OK.
            return Set("enable", enable ? "1" : "0", () => Settings.ServerEnabled = enable);
        }

        public CommandStatus SetAdditionalPort(ushort port)
        {
            return Set("addport", port.ToString(CultureInfo.InvariantCulture), () => Settings.AdditionalPort = port);
        }

        public CommandStatus SetResponseTimeout_ms(ushort timeout)
        {
            return Set("timeout", timeout.ToString(CultureInfo.InvariantCulture), () => Settings.ResponseTimeout_ms = timeout);
        }

        /// <summary>The server settings back to the factory state (read back with Refresh).</summary>
        public CommandStatus SetModbusTCPFactoryReset()
        {
            // Settings is not touched here, so it keeps the old values until the next Refresh
            // reads the factory ones.
            return patriot.Command("modbus tcp default");
        }

        public CommandStatus EnableModbusDebug(bool enable)
        {
            // Debug uses its own "modbus tcp debug" command rather than "modbus tcp set", so it
            // does not go through Set.
            CommandStatus status = patriot.Command("modbus tcp debug " + (enable ? "1" : "0"));
            if (status == CommandStatus.OK)
            {
                Settings.Debug = enable;
            }
            return status;
        }

        private CommandStatus Set(string setting, string value, Action keep)
        {
            CommandStatus status = patriot.Command("modbus tcp set " + setting + " " + value);
            if (status == CommandStatus.OK)
            {
                // keep runs only on OK, so after a failed command the local copy still holds the
                // last value read or set.
                keep();
            }
            return status;
        }

        private void Fill(Dictionary<string, string> values)
        {
            // Only the exact text "1" means true; "0", "true" or anything else reads as false.
            if (values.TryGetValue("enabled", out string text)) Settings.ServerEnabled = text == "1";
            if (values.TryGetValue("debug", out text)) Settings.Debug = text == "1";
            // NumberStyles.None rejects signs and spaces, and a value above 65535 such as "70000"
            // fails to parse, so the old value is kept.
            if (values.TryGetValue("port", out text) && ushort.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out ushort port)) Settings.DefaultPort = port;
            if (values.TryGetValue("addport", out text) && ushort.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out port)) Settings.AdditionalPort = port;
            if (values.TryGetValue("timeout", out text) && ushort.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out ushort timeout)) Settings.ResponseTimeout_ms = timeout;
            FillStatus(values);
        }

        /// <summary>
        /// Fill and OnNotification both use this method, so a status notification never changes the
        /// settings.
        /// </summary>
        private void FillStatus(Dictionary<string, string> values)
        {
            if (values.TryGetValue("state", out string state)) ServerState = state;
            ActiveConnections = Number(values, "active", ActiveConnections);
            TotalConnections = Number(values, "connections", TotalConnections);
            TotalClosed = Number(values, "closed", TotalClosed);
            TotalDropped = Number(values, "dropped", TotalDropped);
            TotalPduIn = Number(values, "pduin", TotalPduIn);
            TotalPduOut = Number(values, "pduout", TotalPduOut);
            TotalPduExc = Number(values, "pduexc", TotalPduExc);
            TotalPduErr = Number(values, "pduerr", TotalPduErr);
            TotalPduDropped = Number(values, "pdudropped", TotalPduDropped);
        }

        private static uint Number(Dictionary<string, string> values, string key, uint current)
        {
            // For example, "pduin=15" gives 15, while "pduin=-1" or a missing key returns current
            // unchanged.
            return values.TryGetValue(key, out string text) && uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out uint number) ? number : current;
        }

        // "<evt> modbustcp status key=value ..."
        private void OnNotification(string topic, string payload)
        {
            if (topic != "modbustcp" || !payload.StartsWith("status"))
            {
                return;
            }
            // The payload's space-separated tokens go to PATRIoT.Values like reply lines, e.g.
            // "status active=2 pduin=15".
            FillStatus(PATRIoT.Values(new List<string>(payload.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))));
            // Raised after every matching notification, even one whose tokens changed no property.
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class PATRIoT
    {
        private ModbusTCPServer modbusTCP;

        /// <summary>
        /// Created on first access, which is also when this object starts receiving notifications.
        /// </summary>
        public ModbusTCPServer ModbusTCP => modbusTCP ??= new ModbusTCPServer(this);
    }
}
