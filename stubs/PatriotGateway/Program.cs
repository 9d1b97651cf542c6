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
// application polling get                  -> interval=<ms>  (how often the AGA and Well applications poll)
// application polling set interval <ms>    -> 500 to 10000, else ERROR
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
// AGA gas-flow application, sensors <n> = 1..4 (else ERROR). Numbers are invariant culture ("0.6").
// aga count <1-4>                          -> number of sensors in use
// aga units metric|imperial                -> kPa, degC, mm, MCM | psi, degF, in, MCF
// aga run | aga stop                       -> starts / stops the flow calculation (factory: stopped)
// aga show <n>                             -> sensor_count=, metric_units=0|1, running=0|1, then sensor n's
//     model=, type=, modbus_id=, pipe_temp=, orifice_temp=, base_temp=, base_pressure=, orifice_size=,
//     pipe_size=, flow_compressibility=, base_compressibility=, specific_gravity=, atmospheric_pressure=,
//     orifice_material=, pipe_material=, tap=upstream|downstream, and the gas composition in mole %:
//     methane=, nitrogen=, carbon_dioxide=, ethane=, propane=, water=, hydrogen_sulfide=, hydrogen=,
//     carbon_monoxide=, oxygen=, i_butane=, n_butane=, i_pentane=, n_pentane=, n_hexane=, n_heptane=,
//     n_octane=, n_nonane=, n_decane=, helium=, argon=
// aga sensor <n> <key> <value>             -> sets one of the keys "aga show" lists after running=
//     (value = rest of line). model: Rosemount 3095FB | Rosemount 4088; type: AGA3 Manual | AGA3 Fixed AGA8 |
//     AGA3 Variable AGA8; materials: Stainless Steel | Monel | Carbon Steel | Stainless Steel 304 |
//     Stainless Steel 316 (names any case); modbus_id 1-255; temperatures -50..200; pressures 0..20000;
//     sizes 0..1000; compressibilities, specific_gravity 0..2; gas components 0..100; else ERROR
// aga status <n>                           -> running=, connected=0|1, flow=<per day, NaN: invalid
//     configuration>, specific_gravity=, flow_compressibility=, base_compressibility=, compressibility=
//     (supercompressibility), temp_unit=, dp_unit=, sp_unit=, flow_total=, flow_today=, flow_this_hour=
// aga clear <n>                            -> clears the flow totals (total, today, this hour)
// aga defaults <n>                         -> sensor n's settings and gas composition to factory values
// aga history <n>                          -> rows daily=<volume> (up to 31), then hourly=<volume> (up to
//                                             24), the most recent first; recorded when a day / hour ends
// aga registers                            -> rows register=<slave>.HOLDING.<address>.FLOAT,<value>: per
//     sensor in use, from 7000 + 20 * (n - 1): flow, total, today, this hour, gravity, compressibility
// <evt> aga debug <line>                   -> while running, each poll of a sensor as Modbus debug lines
//     ("Port1 Reading ...", "Port1 Sent=<hex>", "Port1 Rcvd=<hex>")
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
