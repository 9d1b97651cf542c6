// Stand-in for the PATRIoT gateway device, for running and testing the tool on this machine.
// It is NOT the device and runs none of its firmware: it listens on 127.0.0.1 (console port with
// TLS, SMP port = console port + 1), keeps every setting in memory so that what is set is read
// back, and answers the console command set written below.
//
// Usage: PatriotGateway.exe [--port N]   (default console port 10002, SMP 10003)
//
// ============================ Console command set ============================
// The tool sends one command per line: "<words> [args]\r\n"; words are lower case; the last
// argument may hold spaces (rest of line). The gateway answers zero or more lines ("key=value",
// or rows of one kind), then exactly one status line "OK", "ERROR <text>" or "DENIED" (console
// locked), then the prompt "PATRIoT> " (no newline). Unsolicited lines "<evt> <topic> <payload>"
// may come between commands. Each group documents its commands in its own region below.
//
// == core ==
// (empty line)                 -> OK (DENIED when the console is locked); GetConsolePrompt, ConsoleKeepAlive
// system get                   -> name=<gateway name>, id=<gateway Modbus ID, 241-255>
// system set name <text>       -> sets the gateway name (rest of line)
// system set id <241-255>      -> sets the gateway Modbus ID
// system set clock <yyyy-MM-dd H:m:s> -> sets the clock (UTC); clock source becomes "Console"
// system set defaults          -> name and Modbus ID back to their defaults (no reboot)
// system info                  -> serial=, firmware=<version>, build=<build date>, features=<comma list:
//                                 modbusclient, modbustcpclient, eip, eipconnectioncount, applications, aga,
//                                 well, contract, crypto, sparkplugpublishall, porttiming, lastcheckin>
// system status                -> uptime=<s>, poweron=<s>, lastreset=<time>, lastpoweron=<time>, voltage=<V>,
//                                 ppm=<radio packets in the last minute>, and the keys of "system time"
// system time                  -> time=<time>, clockset=0|1, clocksource=<text>, clocklastset=<time>,
//                                 clocklastsetago=<s>        (times UTC, yyyy-MM-ddTHH:mm:ssZ)
// system reboot                -> OK, "<evt> system rebooting", then every console and SMP connection is
//                                 dropped; the gateway answers again about half a second later
// system factoryreset          -> every group's settings to defaults (FactoryDefaults), then reboots as above
// console get                  -> locked=0|1 (this session), usbpassword=0|1, tcppassword=0|1 (answered when locked)
// console unlock <password>    -> unlocks this session (answered when locked); ERROR wrong password
// console lock                 -> locks this session; ERROR when no password is set
// console password set <text>  -> the console password (rest of line); empty: none, both requirements off
// console password usb|tcp 0|1 -> new USB / TCP sessions start locked (needs a password)
// console timeout              -> OK, then this TCP session is closed
// <evt> system status          -> the clock was set (status changed)
// <evt> system rebooting       -> just before a reboot drops the connections
// unknown command              -> ERROR unknown command: <line>
// SMP port (console port + 1, TLS): frames of an 8-byte header (op, flags, length, group, sequence, id;
// length and group big-endian; op 0 read, 2 write, response op + 1, same group, sequence and id) and a
// CBOR map; a failure answers {"rc": n} (3 invalid, 5 not found, 8 not supported).
//   group 0 id 0 echo {"d": text} -> {"r": text};  id 1 console echo control {"echo": bool} -> {"rc": 0}
//   group 0 id 5 reset {} -> {}, then reboots as "system reboot"
//   group 1 id 0 read {} -> {"images": [{"image", "slot", "version", "hash", "bootable", "pending",
//                "confirmed", "active", "permanent"}]}  (slot 0 runs, slot 1 the uploaded image)
//   group 1 id 0 write {"hash", "confirm"} -> marks slot 1 to boot at the next reset; the images as above
//   group 1 id 1 write {"image", "len", "sha" (first chunk), "off", "data"} -> {"rc", "off": next offset};
//                the version is read from the image's MCUboot header (magic 0x96f3b83d little-endian at 0,
//                version major, minor, revision (16 bits), build (32 bits) at 20); no header: not bootable
//   group 8 id 0 write {"name", "len" (first chunk), "off", "data"} -> {"rc", "off"}; kept (GetFile)
// == end core ==
//
// == network ==
// == end network ==
//
// == mqtt ==
// == end mqtt ==
//
// == sparkplug ==
// == end sparkplug ==
//
// == eip ==
// == end eip ==
//
// == io ==
// == end io ==
//
// == bluetooth ==
// == end bluetooth ==
//
// == contract ==
// == end contract ==
//
// == crypto ==
// == end crypto ==
//
// == applicationpolling ==
// == end applicationpolling ==
//
// == ports ==
// == end ports ==
//
// == modbus ==
// == end modbus ==
//
// == radio ==
// == end radio ==
//
// == remoteconfig ==
// == end remoteconfig ==
//
// == aga ==
// == end aga ==
//
// == well ==
// == end well ==
// ==============================================================================

using System;
using System.Threading;

namespace PatriotGateway
{
    public static class Program
    {
        public const string Description =
            "PATRIoT gateway stand-in: simulates the gateway device on this machine (it is not the device).";

        public static int Main(string[] args)
        {
            int port = 10002;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out int value) && value > 0 && value < 65535)
                {
                    port = value;
                    i++;
                }
                else
                {
                    Console.Error.WriteLine("Usage: PatriotGateway.exe [--port N]");
                    return 2;
                }
            }

            Console.WriteLine(Description);
            Gateway gateway = Gateway.Start(port);
            Console.WriteLine("Console (TLS) on 127.0.0.1:" + port + ", SMP on 127.0.0.1:" + (port + 1) + ". Ctrl+C stops.");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            gateway.Stop();
            return 0;
        }
    }
}
