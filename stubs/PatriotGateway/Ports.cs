// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the two serial ports.
// Their settings are kept in memory and read back; a port status notification goes out when a
// port changes; with a port's Modbus debug on, the traffic a simulated Modbus master makes on a
// port that runs the RTU server protocol is reported once a second as debug lines (the RTU
// client's traffic is reported by the polls, Modbus.cs).

using System;
using System.Collections.Generic;
using System.Linq;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private class GatewaySerialPort
        {
            public bool Enabled = true;
            public string Mode = "RS485";
            public string Protocol = "MODBUS_RTU_SERVER";
            public int Baud = 9600;
            public string Uart = "N81";
            public int RspDelay;
            public bool Debug;

            /// <summary>The port's settings as "key=value" words.</summary>
            public IEnumerable<string> Values()
            {
                yield return "enabled=" + (Enabled ? "1" : "0");
                yield return "mode=" + Mode;
                yield return "protocol=" + Protocol;
                yield return "baud=" + Baud;
                yield return "uart=" + Uart;
                yield return "rsp_delay=" + RspDelay;
                yield return "debug=" + (Debug ? "1" : "0");
            }
        }

        private static readonly string[] PortModes = { "RS232", "RS485" };
        private static readonly string[] PortProtocols = { "MODBUS_RTU_SERVER", "MODBUS_RTU_CLIENT", "OUTPUT_MODULE", "APPLICATION" };
        // Protocols only one port may run at a time
        private static readonly string[] SinglePortProtocols = { "MODBUS_RTU_CLIENT", "OUTPUT_MODULE", "APPLICATION" };
        private static readonly int[] PortBaudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
        private static readonly string[] PortUarts = { "N81", "E81", "O81", "N82" };

        private GatewaySerialPort[] serialPorts;

        partial void RegisterPorts()
        {
            DefaultPorts();
            FactoryDefaults += DefaultPorts;

            On("ports get", (session, args, reply) =>
            {
                for (int index = 0; index < serialPorts.Length; index++)
                {
                    foreach (string value in serialPorts[index].Values())
                    {
                        reply.Add("port" + (index + 1) + "." + value);
                    }
                }
            });

            On("ports set", (session, args, reply) =>
            {
                int index = SerialPortNumber(args);
                if (args.Length < 3) throw new CommandError("usage: ports set <1|2> <setting> <value>");
                GatewaySerialPort port = serialPorts[index];
                string value = args[2];
                switch (args[1].ToLowerInvariant())
                {
                    case "enable":
                        port.Enabled = ModbusSim.Flag(value);
                        break;
                    case "mode":
                        port.Mode = ModbusSim.OneOf(value, PortModes, "mode");
                        break;
                    case "protocol":
                        string protocol = ModbusSim.OneOf(value, PortProtocols, "protocol");
                        if (SinglePortProtocols.Contains(protocol) && serialPorts[1 - index].Protocol == protocol)
                        {
                            throw new CommandError(protocol + " runs on port " + (2 - index) + " already");
                        }
                        port.Protocol = protocol;
                        break;
                    case "baud":
                        if (!int.TryParse(value, out int baud) || !PortBaudRates.Contains(baud)) throw new CommandError("invalid baud rate: " + value);
                        port.Baud = baud;
                        break;
                    case "uart":
                        port.Uart = ModbusSim.OneOf(value, PortUarts, "UART mode");
                        break;
                    case "rspdelay":
                        port.RspDelay = ModbusSim.Number(value, 0, 5000, "response delay");
                        break;
                    default:
                        throw new CommandError("unknown port setting: " + args[1]);
                }
                NotifyPortStatus(index);
            });

            On("ports debug", (session, args, reply) =>
            {
                int index = SerialPortNumber(args);
                if (args.Length < 2) throw new CommandError("usage: ports debug <1|2> <0|1>");
                serialPorts[index].Debug = ModbusSim.Flag(args[1]);
                NotifyPortStatus(index);
            });

            On("ports default", (session, args, reply) =>
            {
                DefaultPorts();
                NotifyPortStatus(0);
                NotifyPortStatus(1);
            });

            Tick += SimulateSerialMaster;
        }

        private void DefaultPorts()
        {
            // Port 1 answers as a Modbus RTU server, port 2 polls as the RTU client.
            serialPorts = new[] { new GatewaySerialPort(), new GatewaySerialPort() { Protocol = "MODBUS_RTU_CLIENT" } };
        }

        /// <summary>The port the RTU client polls on (index), or -1 when no enabled port runs it.</summary>
        private int ModbusClientPort()
        {
            for (int index = 0; index < serialPorts.Length; index++)
            {
                if (serialPorts[index].Enabled && serialPorts[index].Protocol == "MODBUS_RTU_CLIENT") return index;
            }
            return -1;
        }

        private void NotifyPortStatus(int index)
        {
            Notify("port" + (index + 1), "status " + string.Join(" ", serialPorts[index].Values()));
        }

        // Once a second a simulated Modbus master reads two holding registers of the gateway on each
        // enabled RTU server port; with the port's debug on this shows up as debug lines.
        private void SimulateSerialMaster()
        {
            for (int index = 0; index < serialPorts.Length; index++)
            {
                GatewaySerialPort port = serialPorts[index];
                if (!port.Enabled || !port.Debug || port.Protocol != "MODBUS_RTU_SERVER") continue;
                string name = "Port" + (index + 1);
                const int address = 5000, count = 2;
                byte[] request = ModbusSim.ReadRequest(ModbusGatewayID, 3, address, count);
                byte[] answer = ModbusSim.ReadAnswer(ModbusGatewayID, 3, GatewayRegisters(address, count));
                Notify("port" + (index + 1), "debug " + name + " Read Holding Registers (3), a=" + ModbusGatewayID + ", b=" + address + ", c=" + count);
                Notify("port" + (index + 1), "debug " + name + " Rcvd=" + ModbusSim.Hex(ModbusSim.WithCrc(request)));
                Notify("port" + (index + 1), "debug " + name + " Sent=" + ModbusSim.Hex(ModbusSim.WithCrc(answer)));
            }
        }

        private static int SerialPortNumber(string[] args)
        {
            if (args.Length == 0 || (args[0] != "1" && args[0] != "2")) throw new CommandError("port must be 1 or 2");
            return args[0] == "1" ? 0 : 1;
        }
    }
}
