// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the gateway-level
// commands of the core region: gateway info and settings, status (uptime, power-on time, supply
// voltage, radio packets per minute, computed), the clock, reboot, factory reset and the console
// password.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private const byte DefaultModbusID = 247;
        private const string Serial = "PT24070158";
        private const string BuildDate = "2025-01-15";
        // What this firmware supports (PATRIoT.Supports*)
        private const string Features =
            "modbusclient,modbustcpclient,eip,eipconnectioncount,applications,aga,well,contract,crypto,sparkplugpublishall,porttiming,lastcheckin";
        private const string TimeFormat = "yyyy-MM-ddTHH:mm:ssZ";
        private static readonly string[] ClockFormats = { "yyyy-MM-dd H:m:s", "yyyy-MM-dd H:m", TimeFormat };
        // How long a reboot keeps the gateway from answering
        private const int RebootMs = 500;
        // Time for the last answer to go out before the connections are dropped
        private const int DropDelayMs = 200;

        private byte modbusID = DefaultModbusID;
        private string firmwareVersion = "1.6.0";
        private readonly DateTime poweredOn = DateTime.UtcNow;
        private DateTime lastReset = DateTime.UtcNow;
        // The gateway clock is the PC's UTC clock plus clockOffset. It starts set by NTP.
        private System.TimeSpan clockOffset = System.TimeSpan.Zero;
        private bool clockSet = true;
        private string clockSource = "NTP";
        private DateTime clockLastSet = DateTime.UtcNow;
        private string consolePassword = "";
        private bool usbPasswordEnabled;
        private bool tcpPasswordEnabled;
        private readonly Queue<DateTime> radioPackets = new Queue<DateTime>();
        private readonly object rebootLock = new object();

        private DateTime Clock => DateTime.UtcNow + clockOffset;

        /// <summary>Counts one radio packet received, for the packets-per-minute figure (radio group).</summary>
        public void CountRadioPacket()
        {
            lock (radioPackets) radioPackets.Enqueue(DateTime.UtcNow);
        }

        private int PacketsPerMinute()
        {
            lock (radioPackets)
            {
                while (radioPackets.Count > 0 && DateTime.UtcNow - radioPackets.Peek() > System.TimeSpan.FromMinutes(1)) radioPackets.Dequeue();
                return radioPackets.Count;
            }
        }

        // A 24 V supply with a slow ripple
        private decimal SupplyVoltage()
        {
            double t = (DateTime.UtcNow - poweredOn).TotalSeconds;
            return Math.Round((decimal)(24.0 + 0.25 * Math.Sin(2 * Math.PI * t / 300)), 2);
        }

        private bool SessionStartsLocked()
        {
            lock (Sync) { return consolePassword.Length > 0 && tcpPasswordEnabled; }
        }

        private void RegisterSystem()
        {
            On("system set id", (session, args, reply) =>
            {
                if (args.Length != 1 || !byte.TryParse(args[0], out byte id) || id < 241)
                    throw new CommandError("Modbus ID must be 241 to 255");
                modbusID = id;
            });
            On("system set clock", (session, args, reply) =>
            {
                if (!DateTime.TryParseExact(Rest(args, 0), ClockFormats, CultureInfo.InvariantCulture,
                        DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out DateTime time))
                    throw new CommandError("clock must be yyyy-MM-dd H:m:s");
                clockOffset = time - DateTime.UtcNow;
                clockSet = true;
                clockSource = "Console";
                clockLastSet = DateTime.UtcNow;
                Notify("system", "status");
            });
            On("system set defaults", (session, args, reply) =>
            {
                name = "PATRIoT";
                modbusID = DefaultModbusID;
            });
            On("system info", (session, args, reply) =>
            {
                reply.Add("serial=" + Serial);
                reply.Add("firmware=" + firmwareVersion);
                reply.Add("build=" + BuildDate);
                reply.Add("features=" + Features);
            });
            On("system status", (session, args, reply) =>
            {
                reply.Add("uptime=" + (long)(DateTime.UtcNow - lastReset).TotalSeconds);
                reply.Add("poweron=" + (long)(DateTime.UtcNow - poweredOn).TotalSeconds);
                reply.Add("lastreset=" + lastReset.ToString(TimeFormat, CultureInfo.InvariantCulture));
                reply.Add("lastpoweron=" + poweredOn.ToString(TimeFormat, CultureInfo.InvariantCulture));
                reply.Add("voltage=" + SupplyVoltage().ToString(CultureInfo.InvariantCulture));
                reply.Add("ppm=" + PacketsPerMinute());
                TimeReply(reply);
            });
            On("system time", (session, args, reply) => TimeReply(reply));
            On("system reboot", (session, args, reply) => Reboot());
            On("system factoryreset", (session, args, reply) =>
            {
                ResetFactoryDefaults();
                Reboot();
            });
            FactoryDefaults += () =>
            {
                modbusID = DefaultModbusID;
                consolePassword = "";
                usbPasswordEnabled = false;
                tcpPasswordEnabled = false;
            };

            On("console get", (session, args, reply) =>
            {
                reply.Add("locked=" + (session.Locked ? "1" : "0"));
                reply.Add("usbpassword=" + (usbPasswordEnabled ? "1" : "0"));
                reply.Add("tcppassword=" + (tcpPasswordEnabled ? "1" : "0"));
            }, whenLocked: true);
            On("console unlock", (session, args, reply) =>
            {
                if (consolePassword.Length > 0 && Rest(args, 0) != consolePassword) throw new CommandError("wrong password");
                session.Locked = false;
            }, whenLocked: true);
            On("console lock", (session, args, reply) =>
            {
                if (consolePassword.Length == 0) throw new CommandError("no console password set");
                session.Locked = true;
            });
            On("console password set", (session, args, reply) =>
            {
                consolePassword = Rest(args, 0);
                if (consolePassword.Length == 0)
                {
                    usbPasswordEnabled = false;
                    tcpPasswordEnabled = false;
                }
            });
            On("console password usb", (session, args, reply) => usbPasswordEnabled = OnOff(args));
            On("console password tcp", (session, args, reply) => tcpPasswordEnabled = OnOff(args));
            On("console timeout", (session, args, reply) =>
            {
                StartThread(() =>
                {
                    Thread.Sleep(DropDelayMs);
                    session.Close();
                }, "console timeout");
            });
        }

        private void TimeReply(List<string> reply)
        {
            reply.Add("time=" + Clock.ToString(TimeFormat, CultureInfo.InvariantCulture));
            reply.Add("clockset=" + (clockSet ? "1" : "0"));
            reply.Add("clocksource=" + clockSource);
            reply.Add("clocklastset=" + clockLastSet.ToString(TimeFormat, CultureInfo.InvariantCulture));
            reply.Add("clocklastsetago=" + (long)(DateTime.UtcNow - clockLastSet).TotalSeconds);
        }

        private bool OnOff(string[] args)
        {
            if (args.Length != 1 || (args[0] != "0" && args[0] != "1")) throw new CommandError("0 or 1 expected");
            if (args[0] == "1" && consolePassword.Length == 0) throw new CommandError("no console password set");
            return args[0] == "1";
        }

        /// <summary>
        /// Reboots: "&lt;evt&gt; system rebooting" to every console, then every console and SMP
        /// connection is dropped and nothing answers for a moment; a firmware image marked for test
        /// boots; uptime starts again.
        /// </summary>
        public void Reboot()
        {
            lock (rebootLock)
            {
                if (rebooting) return;
                rebooting = true;
            }
            Notify("system", "rebooting");
            StartThread(() =>
            {
                Thread.Sleep(DropDelayMs);
                foreach (Session session in SessionsSnapshot()) session.Close();
                lock (smpClients)
                {
                    foreach (System.Net.Sockets.TcpClient client in smpClients) { try { client.Close(); } catch { } }
                }
                lock (Sync)
                {
                    BootTestImage();
                    lastReset = DateTime.UtcNow;
                }
                Thread.Sleep(RebootMs);
                rebooting = false;
            }, "reboot");
        }
    }
}
