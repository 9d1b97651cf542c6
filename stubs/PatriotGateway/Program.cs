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
// (empty line)                 -> OK (DENIED when the console is locked); used by GetConsolePrompt
// system get                   -> name=<gateway name>
// system set name <text>       -> sets the gateway name (rest of line)
// unknown command              -> ERROR unknown command: <line>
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
