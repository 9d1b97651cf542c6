// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the EtherNet/IP adapter.
// It keeps the adapter's enable setting, which takes effect when the gateway starts (at a reboot):
// a running adapter takes the place of the Modbus TCP server, whose setting is then turned off
// (Modbus.cs). It keeps the maps of the four assembly instances (100 and 101: read blocks, 116 and
// 117: write blocks), loaded from the CSV files uploaded over SMP, and while the adapter runs it
// exchanges their registers with the simulated Modbus servers (Modbus.cs) and a simulated scanner
// connects to it (one Class 3 connection, one Class 1 connection per read block with a map).
// Commands: the eip region at the top of Program.cs.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private const string EipMapFile = "/lfs/config/EIPMap{0}.csv";
        private static readonly int[] EipInstances = { 100, 101, 116, 117 };
        // Read blocks: the scanner opens a Class 1 connection to each that has a map
        private static readonly int[] EipReadInstances = { 100, 101 };
        // Words (16-bit registers) in one assembly instance
        private const int EipInstanceWords = 248;
        private const int EipNameLength = 32;
        private const int EipClass1Max = 4;
        private const int EipClass3Max = 6;
        // Seconds after the adapter starts before the scanner is connected
        private const int EipScannerDelay = 3;

        private class EipMapEntry
        {
            // The word, or for a coil or discrete input the bit (word * 16 + bit)
            public int Offset;
            public ModbusPath Path;
            public string Name;

            public bool IsBit => Path.RegisterType == "COIL" || Path.RegisterType == "DISCRETE";
        }

        private bool eipEnabled;
        private bool eipRunning;
        private int eipRunSeconds;
        private DateTime eipStartSeen;
        private Dictionary<int, List<EipMapEntry>> eipMaps;

        partial void RegisterEip()
        {
            DefaultEip();
            eipStartSeen = lastReset;
            FactoryDefaults += DefaultEip;
            Tick += () =>
            {
                EipStart();
                if (eipRunning) eipRunSeconds++;
            };

            On("eip get", (session, args, reply) =>
            {
                EipStart();
                EipStatus(reply);
            });
            On("eip set enable", (session, args, reply) =>
            {
                if (args.Length != 1) throw new CommandError("usage: eip set enable <0|1>");
                eipEnabled = ModbusSim.Flag(args[0]);
            });
            On("eip default", (session, args, reply) =>
            {
                DefaultEip();
                EipStatus(reply);
            });
            On("eip maps", (session, args, reply) =>
            {
                foreach (int instance in EipInstances)
                {
                    reply.Add("map=" + instance + "," + eipMaps[instance].Count);
                }
            });
            On("eip assemblies", (session, args, reply) =>
            {
                EipStart();
                reply.Add("running=" + (eipRunning ? "1" : "0"));
                foreach (int instance in EipInstances)
                {
                    foreach (EipMapEntry entry in eipMaps[instance].OrderBy(e => e.IsBit ? e.Offset / 16 : e.Offset))
                    {
                        bool error = eipRunning && ModbusAnswers(entry.Path) != 0;
                        string value = eipRunning && !error ? ModbusText(entry.Path) : "";
                        reply.Add("entry=" + instance + "," + entry.Offset + "," + entry.Path + "," + (error ? "1" : "0") + "," + value + "," + entry.Name);
                    }
                }
            });
            On("eip map erase", (session, args, reply) => { eipMaps[EipInstance(args)].Clear(); });
            On("eip map load", (session, args, reply) =>
            {
                int instance = EipInstance(args);
                var map = new List<EipMapEntry>();
                int lineNumber = 0;
                foreach (string line in ReadModbusFile(string.Format(CultureInfo.InvariantCulture, EipMapFile, instance)))
                {
                    lineNumber++;
                    if (line.Trim().Length == 0) continue;
                    string[] fields = line.Split(new[] { ',' }, 3);
                    if (fields.Length < 3) throw new CommandError("line " + lineNumber + ": offset, item path and name expected");
                    var entry = new EipMapEntry() { Path = ModbusLinePath(fields[1], lineNumber), Name = fields[2] };
                    // A coil or discrete input takes one bit, any other register one word (two for 32 bits)
                    int last = entry.IsBit ? EipInstanceWords * 16 - 1 : EipInstanceWords - entry.Path.Count;
                    if (!int.TryParse(fields[0].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out entry.Offset) || entry.Offset > last)
                    {
                        throw new CommandError("line " + lineNumber + ": offset must be 0 to " + last + ": " + fields[0].Trim());
                    }
                    if (entry.Name.Length == 0 || entry.Name.Length > EipNameLength)
                    {
                        throw new CommandError("line " + lineNumber + ": tag name must be 1 to " + EipNameLength + " characters");
                    }
                    if (map.Any(e => e.Offset == entry.Offset && e.IsBit == entry.IsBit))
                    {
                        throw new CommandError("line " + lineNumber + ": offset " + entry.Offset + " is mapped twice");
                    }
                    map.Add(entry);
                }
                eipMaps[instance] = map;
            });
        }

        private void DefaultEip()
        {
            eipEnabled = false;
            eipMaps = EipInstances.ToDictionary(instance => instance, instance => new List<EipMapEntry>());
        }

        /// <summary>
        /// After the gateway (re)started, the adapter runs when it is enabled, and a running adapter
        /// turns the Modbus TCP server off.
        /// </summary>
        private void EipStart()
        {
            if (lastReset == eipStartSeen) return;
            eipStartSeen = lastReset;
            eipRunning = eipEnabled;
            eipRunSeconds = 0;
            if (eipRunning) tcpServerEnabled = false;
        }

        private void EipStatus(List<string> reply)
        {
            bool scanner = eipRunning && eipRunSeconds >= EipScannerDelay;
            reply.Add("enabled=" + (eipEnabled ? "1" : "0"));
            reply.Add("running=" + (eipRunning ? "1" : "0"));
            reply.Add("state=" + (eipRunning ? "Running" : "Stopped"));
            reply.Add("class1_active=" + (scanner ? EipReadInstances.Count(instance => eipMaps[instance].Count > 0) : 0));
            reply.Add("class1_max=" + EipClass1Max);
            reply.Add("class3_active=" + (scanner ? 1 : 0));
            reply.Add("class3_max=" + EipClass3Max);
        }

        private static int EipInstance(string[] args)
        {
            if (args.Length != 1 || !int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out int instance) || !EipInstances.Contains(instance))
            {
                throw new CommandError("assembly instance must be one of " + string.Join(", ", EipInstances));
            }
            return instance;
        }
    }
}
