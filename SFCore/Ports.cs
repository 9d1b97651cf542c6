using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// One serial port of the gateway as last read from it (PortsPATRIoT.Refresh, the port status
    /// notifications and the setters that succeeded).
    /// </summary>
    public class Port
    {
        public enum Mode
        {
            RS232,
            RS485
        }

        /// <summary>
        /// In the order of the protocol lists: index 0 is the Modbus RTU server (the only protocol
        /// with a response delay), index 2 the output module.
        /// </summary>
        public enum Protocol
        {
            MODBUS_RTU_SERVER,
            MODBUS_RTU_CLIENT,
            OUTPUT_MODULE,
            APPLICATION
        }

        /// <summary>
        /// Parity, data bits and stop bits, e.g. N81 = no parity, 8 data bits, 1 stop bit.
        /// </summary>
        public enum UART
        {
            N81,
            E81,
            O81,
            N82
        }

        public bool enabled;
        public Mode mode;
        public Protocol protocol;
        public uint baud;
        public UART uart;
        /// <summary>
        /// Delay in ms before the port answers as a Modbus RTU server.
        /// </summary>
        public uint rsp_delay;
        /// <summary>
        /// The gateway sends the port's Modbus debug lines.
        /// </summary>
        public bool debug;

        /// <summary>
        /// Takes the "key=value" settings of one port (keys enabled, mode, protocol, baud, uart,
        /// rsp_delay, debug); keys missing or not understood leave the value as it is.
        /// </summary>
        internal void Fill(Dictionary<string, string> values, string prefix)
        {
            if (values.TryGetValue(prefix + "enabled", out string text)) enabled = text == "1";
            if (values.TryGetValue(prefix + "mode", out text) && Enum.TryParse(text, out Mode m)) mode = m;
            if (values.TryGetValue(prefix + "protocol", out text) && Enum.TryParse(text, out Protocol p)) protocol = p;
            if (values.TryGetValue(prefix + "baud", out text) && uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out uint b)) baud = b;
            if (values.TryGetValue(prefix + "uart", out text) && Enum.TryParse(text, out UART u)) uart = u;
            if (values.TryGetValue(prefix + "rsp_delay", out text) && uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out uint d)) rsp_delay = d;
            if (values.TryGetValue(prefix + "debug", out text)) debug = text == "1";
        }
    }

    /// <summary>
    /// The gateway's two serial ports (index 0 = Port 1, index 1 = Port 2): settings, Modbus debug
    /// per port, factory defaults, and the port status and debug notifications.
    /// </summary>
    public class PortsPATRIoT
    {
        private readonly PATRIoT patriot;

        internal PortsPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
            patriot.Notification += OnNotification;
        }

        public Port[] Port { get; } = new Port[] { new Port(), new Port() };

        /// <summary>Port 1's settings changed on the gateway (Port[0] already holds them).</summary>
        public event EventHandler Port1StatusChanged;
        public event EventHandler Port2StatusChanged;

        /// <summary>A Modbus debug line of Port 1 (sent while its debug is on).</summary>
        public event EventHandler<ModbusDebugEventArgs> Port1DebugMessageReceived;
        public event EventHandler<ModbusDebugEventArgs> Port2DebugMessageReceived;

        /// <summary>Reads both ports' settings into Port.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("ports get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Dictionary<string, string> values = PATRIoT.Values(reply);
                for (int index = 0; index < Port.Length; index++)
                {
                    Port[index].Fill(values, "port" + (index + 1) + ".");
                }
            }
            return status;
        }

        public CommandStatus EnablePort(int index, bool enable)
        {
            return Set(index, "enable", enable ? "1" : "0", port => port.enabled = enable);
        }

        public CommandStatus SetMode(int index, SFCore.Port.Mode mode)
        {
            return Set(index, "mode", mode.ToString(), port => port.mode = mode);
        }

        public CommandStatus SetProtocol(int index, SFCore.Port.Protocol protocol)
        {
            return Set(index, "protocol", protocol.ToString(), port => port.protocol = protocol);
        }

        public CommandStatus SetBaudRate(int index, uint baud)
        {
            return Set(index, "baud", baud.ToString(CultureInfo.InvariantCulture), port => port.baud = baud);
        }

        public CommandStatus SetUART(int index, SFCore.Port.UART uart)
        {
            return Set(index, "uart", uart.ToString(), port => port.uart = uart);
        }

        public CommandStatus SetRspDelay(int index, uint rsp_delay)
        {
            return Set(index, "rspdelay", rsp_delay.ToString(CultureInfo.InvariantCulture), port => port.rsp_delay = rsp_delay);
        }

        /// <summary>Turns the port's Modbus debug lines on or off.</summary>
        public CommandStatus EnableModbusDebug(int index, bool enable)
        {
            if (index < 0 || index >= Port.Length)
            {
                return CommandStatus.Failed;
            }
            CommandStatus status = patriot.Command("ports debug " + (index + 1) + " " + (enable ? "1" : "0"));
            if (status == CommandStatus.OK)
            {
                Port[index].debug = enable;
            }
            return status;
        }

        /// <summary>Both ports back to their factory settings (read them back with Refresh).</summary>
        public CommandStatus SetFactoryDefault()
        {
            return patriot.Command("ports default");
        }

        private CommandStatus Set(int index, string setting, string value, Action<Port> keep)
        {
            if (index < 0 || index >= Port.Length)
            {
                return CommandStatus.Failed;
            }
            CommandStatus status = patriot.Command("ports set " + (index + 1) + " " + setting + " " + value);
            if (status == CommandStatus.OK)
            {
                keep(Port[index]);
            }
            return status;
        }

        // "<evt> port1 status key=value ..." and "<evt> port1 debug <line>"
        private void OnNotification(string topic, string payload)
        {
            int index = topic == "port1" ? 0 : topic == "port2" ? 1 : -1;
            if (index < 0)
            {
                return;
            }
            string[] parts = payload.Split(new[] { ' ' }, 2);
            string rest = parts.Length > 1 ? parts[1] : "";
            if (parts[0] == "status")
            {
                Port[index].Fill(PATRIoT.Values(new List<string>(rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))), "");
                (index == 0 ? Port1StatusChanged : Port2StatusChanged)?.Invoke(this, EventArgs.Empty);
            }
            else if (parts[0] == "debug")
            {
                (index == 0 ? Port1DebugMessageReceived : Port2DebugMessageReceived)?.Invoke(this, new ModbusDebugEventArgs(rest));
            }
        }
    }

    public partial class PATRIoT
    {
        private PortsPATRIoT ports;

        /// <summary>The two serial ports.</summary>
        public PortsPATRIoT Ports => ports ??= new PortsPATRIoT(this);
    }
}
