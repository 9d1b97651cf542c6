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
// Plunger well control. <n> is the well number (1; any other: ERROR no well <n>). A section command
// with only <n> lists its settings as key=value; with "<key> <value>" it sets one. Times in whole
// seconds (0-86400), counts 0-1000, flags 0|1, pressures 0-100000 (0 = override off), load factor
// 0-100 %, flow 0-10000000; numbers with '.' as decimal point. The gateway keeps
// min_time <= time <= max_time (tubingclose, afterflow) and min <= threshold <= max (tubingopen,
// tubingclose pressure, threshold 0 exempt): a write breaking it is refused with ERROR.
// well control tubingclose <n> [time|min_time|max_time|decrease_fast|increase_slow|increase_none <s>]
// well control tubingopen <n> [time|fast_time|slow_time <s>]
// well control afterflow <n> [time|min_time|max_time|increase_fast|decrease_slow <s>]
// well control recovery <n> [time <s>|initial_count <count>]
// well control fastrunesd <n> [safe_time <s>|shutdown_mode 0|1 (1 = held closed)|max_unsafe_runs <count>]
// well control show <n> [valve_normally_open|overrides|arrival_adjustments|arrival_sensor|afterflow_on_slow 0|1]
// well control choke <n> [type_is_choke|adjustment|adjust_on_flow 0|1
//                         |shut_time|open_time|step_time|start_time|well_delay|flow_delay <s>|target_low|target_high <p>]
// well pressure tubingopen <n> [threshold|min|max|decrease_fast|increase_slow|increase_none <p>]
// well pressure tubingclose <n> [threshold|min|max|decrease_fast|increase_slow|increase_none <p>|afterflow_only 0|1]
// well pressure shutin <n> [low|high <p>]                     tubing shut-in limits
// well pressure casingopen <n> [threshold|decrease_fast|increase_slow|increase_none <p>]
// well pressure casingclose <n> [threshold|decrease_fast|increase_slow|increase_none <p>|afterflow_only 0|1]
// well pressure casingshutin <n> [high <p>]
// well pressure lfactor <n> [open_threshold|close_threshold|increase_fast|decrease_slow|decrease_none <%>]
// well pressure line <n> [afterflow_only 0|1|low|high <p>|delay <s>]
// well pressure tplp <n> [threshold|decrease_fast|increase_slow|increase_none <p>]
// well pressure flow <n> [threshold <flow>|delay <s>]
// well pressure dp <n> [afterflow_only 0|1|threshold|decrease_fast|increase_slow|increase_none <p>|delay <s>]
// well pressure sensor <n> [sensor 1-4]                       -> sensor=<multivariable (AGA) sensor>
// well ain <n> [tubing|casing|line type microamps|millivolts | tubing|casing|line sensor_low|sensor_high|scale_low|scale_high <v>]
//                                   -> <source>_type=MICROAMPS|MILLIVOLTS, <source>_sensor_low=, _sensor_high=, _scale_low=, _scale_high=
// well pressure status <n>          -> tubing=, casing=, line= (through the calibration), dp=, flow= (with a sensor
//                                      selected); a reading the gateway lacks is left out
// well status <n>                   -> state=<index> state_name=<text> state_time=<s left> indeterminate=0|1
//                                      enabled=0|1 (running now) shutin_override= open_override= close_override=
//                                      (None|Disabled|what is in force) good_arrivals= fast_arrivals= slow_arrivals=
//                                      no_arrivals= arrival_count= total_cycles= cycles_this= cycles_last= (UTC day)
//                                      average_run=<s> total_tubing_open=<s> total_tubing_closed=<s>
//                                      states: 0 Idle, 1 Tubing Closed, 2 Tubing Open, 3 Afterflow, 4 Recovery,
//                                      5 Fast Run ESD, 6 Shut In
// well runs <n>                     -> rows run=<arrived 0|1>,<travel s>,<yyyy-MM-ddTHH:mm:ssZ>, newest first, up to 30
// well overrides <n>                -> rows override=<yyyy-MM-ddTHH:mm:ssZ>,<Shut In|Open|Close: what>, newest first, up to 30
// well enable [0|1]                 -> enabled=0|1 (the setting; the running state follows it at a reboot)
// well stop <n>                     -> the well goes Idle
// well state <n> open|close         -> opens or closes the well now (ERROR when the application is not running)
// well factoryreset <n>             -> the well's settings back to their defaults
// well clear <n> arrivals|tubing|runs|overrides
// well registers                    -> rows register=<slave>.INPUT.<address>.<type>,<value>: 7000 state, 7001 time
//                                      left, 7003/7005/7007 tubing/casing/line, 7009 cycles, 7011 arrivals
// <evt> well Well 1: <state> (<why>)  on every change of state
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
