using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// The gateway's Modbus server as a register table: the registers it serves for one Modbus ID
    /// (the gateway's own or a radio node's), and its debug lines (requests it answers on the
    /// serial ports and over Modbus TCP).
    /// </summary>
    public class ModbusServer
    {
        private readonly PATRIoT patriot;

        internal ModbusServer(PATRIoT patriot)
        {
            this.patriot = patriot;
            patriot.Notification += OnNotification;
        }

        /// <summary>The registers read by the last Refresh.</summary>
        public List<ModbusRegister> Registers { get; private set; } = new List<ModbusRegister>();

        public event EventHandler<ModbusDebugEventArgs> DebugMessageReceived;

        /// <summary>
        /// Reads the registers served for the Modbus ID. Reply rows "reg=itemPath,value"; a row
        /// that does not parse fails the read.
        /// </summary>
        public CommandStatus Refresh(int modbusID)
        {
            CommandStatus status = patriot.Command("modbus server show " + modbusID.ToString(CultureInfo.InvariantCulture), out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            var registers = new List<ModbusRegister>();
            foreach (string line in reply)
            {
                if (!line.StartsWith("reg="))
                {
                    continue;
                }
                string[] fields = line.Substring("reg=".Length).Split(new[] { ',' }, 2);
                if (fields.Length < 2 || !ItemPath.TryParse(fields[0], out ItemPath path))
                {
                    return CommandStatus.Failed;
                }
                registers.Add(new ModbusRegister() { ItemPath = path, DataType = path.DataType, Value = fields[1] });
            }
            Registers = registers;
            return status;
        }

        // "<evt> modbusserver debug <line>"
        private void OnNotification(string topic, string payload)
        {
            if (topic == "modbusserver" && payload.StartsWith("debug "))
            {
                DebugMessageReceived?.Invoke(this, new ModbusDebugEventArgs(payload.Substring("debug ".Length)));
            }
        }
    }

    public partial class PATRIoT
    {
        private ModbusServer modbusServer;

        public ModbusServer ModbusServer => modbusServer ??= new ModbusServer(this);
    }
}
