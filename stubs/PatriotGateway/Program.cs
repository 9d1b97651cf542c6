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
// Settings take effect at the next boot (NTP at once); addresses are IPv4, 0.0.0.0 = DNS server not set.
// network get                  -> enabled=0|1 (networking), dhcp=0|1, ip=, mask=, gw=, dns1=, dns2=, ntp=0|1,
//                                 ntp1=, ntp2= ("" = not set), ntpinterval=<hours>, web=0|1 (settings), then
//                                 connected=0|1, interface=Ethernet, mac=, hostname=, addrtype=DHCP|Static,
//                                 startingdhcp=0|1, curip=, curmask=, curgw=, curdns1=, curdns2= (running;
//                                 "" = none), webstatus=Running|Stopped|Disabled, ntplastvalid=0|1,
//                                 ntplastago=<s>, ntplastat=<time>, ntpnextvalid=0|1, ntpnextin=<s>, ntpnextat=<time>
// network set enable|dhcp|ntp|web <0|1>
// network set ip|mask|gw <address>
// network set dns <dns1> <dns2>        (both at once; 0.0.0.0 = not set)
// network set ntpservers <s1> <s2>     (both at once; "-" = not set; at most 64 characters each)
// network set ntpinterval <1..168>     (hours)
// network default              -> networking, addresses, DHCP (on), DNS, NTP (on, pool.ntp.org, 24 h) to factory state
// network web default          -> web interface on
// network ntpsync              -> sets the clock now (clock source NTP); ERROR NTP is disabled / network is
//                                 down / no NTP server set
// <evt> network status         -> settings, DHCP lease, boot or NTP sync changed the status
// (DHCP: a lease 3 s after boot; NTP syncs after boot and every interval; no server is contacted)
// == end network ==
//
// == mqtt ==
// Brokers are numbered 1..3 (SFCore index 0..2). qos 0|1; tls 0 disabled, 1 TLS 1.2, 2 TLS 1.2 with client
// certificate, 3 TLS 1.3, 4 TLS 1.3 with client certificate; tag 0 no certificate, 1..4 certificate slot.
// mqtt get                     -> enabled=0|1, broker<n>.host=, .port=, .username=, .password=<'*' per
//                                 character>, .clientid=, .keepalive=<s>, .qos=, .tls=, .tag= (n = 1..3),
//                                 state=DISCONNECTED|CONNECTING|CONNECTED, statestring=<text>, stateago=<s>,
//                                 cur.host=, cur.ip=, cur.port=, cur.tls=, cur.tag=, cur.qos=, cur.keepalive=
//                                 (the broker in use; "" / 0 when none)
// mqtt set enable <0|1>        -> the MQTT client on/off
// mqtt broker <n> host|username|password|clientid [text]   (rest of line, may be empty; at most 128 characters)
// mqtt broker <n> port <1..65535> | keepalive <30..1500> | qos <0..1> | tls <0..4> | tag <0..4>
// mqtt default                 -> brokers to factory state (broker 1 the FenleTec cloud
//                                 dev-mqtt1.cloud-broker.example:8883, TLS 1.2; brokers 2, 3 empty) and the
//                                 Sparkplug group ID, edge node ID, primary host requirement and host list
// mqtt connect                 -> starts connecting; ERROR MQTT client is disabled / network is down /
//                                 already connecting or connected / no broker hostname set
// mqtt disconnect              -> drops the connection; an enabled client connects again 5 s later
// mqtt cert show               -> tag<N>=<ca 0|1>,<cert 0|1>,<key 0|1> per TLS security tag N = 0..4
// mqtt cert load <0..4> ca|cert|key  -> takes up /lfs/certs/tag<N>/ca.pem|cert.pem|key.pem (uploaded over SMP);
//                                 ERROR file not found / not a PEM file
// mqtt cert erase <0..4> ca|cert|key
// <evt> mqtt status            -> the state changed
// (an enabled client on a network that is up connects to the first broker with a hostname within 2 s;
// no broker is contacted, its address is the hostname's or made up in 192.0.2.x)
// == end mqtt ==
//
// == sparkplug ==
// sparkplug get                -> group=, edgenode=, requirestate=0|1, hostids=<comma list>, publishall=0|1,
//                                 nodename=, interval=<s> (settings), serverstate=ONLINE|OFFLINE,
//                                 serverstateago=<s>, serverhostid=, namespace=spBv1.0, cur.group=,
//                                 cur.edgenode= (IDs in use, "" while MQTT is not connected), bdseq=, seq=, reports=
// sparkplug set group|edgenode <id>    (1..64 characters, none of # + /; used from the next connection)
// sparkplug set hostids <id,id,...>    (entries trimmed; empty: none)
// sparkplug set requirestate|publishall <0|1> | nodename <text> | interval <5..43200>
// sparkplug default            -> group (PATRIoT), edge node (serial), require state (1), host list ("")
// sparkplug default edgenode|requirestate|nodename|interval|publishall   -> that one setting
// sparkplug report             -> reads the mapped registers and reports now
// sparkplug metrics            -> metric=<itemPath>,<error 0|1>,<value>,<unit>,<tag name> per map entry
//                                 (values of the last report)
// sparkplug map load           -> loads /lfs/config/SparkplugMap.csv (uploaded over SMP), lines
//                                 "itemPath,tagName,unit" (tag 1..32, unit 0..16 characters, at most 1006
//                                 lines); ERROR file not found / ERROR line N: ...
// sparkplug map erase
// <evt> sparkplug status       -> primary host state or IDs changed, or a report went out
// (while MQTT is connected: reports every interval when no primary host is required or it is ONLINE; a
// simulated primary host, the first of the host list, is ONLINE whenever MQTT is connected)
// == end sparkplug ==
//
// == eip ==
// == end eip ==
//
// == io ==
// == end io ==
//
// == bluetooth ==
// bluetooth get                -> enabled=0|1, detected=0|1, version=<module firmware>, name=, connected=0|1
// bluetooth set enable <0|1>
// <evt> bluetooth status       -> enable or connection changed (a simulated phone is connected for the first
//                                 20 s of every minute while enabled)
// == end bluetooth ==
//
// == contract ==
// contract show                -> hour=<0..23>, minute=<0..59> (gas contract day start, UTC; default 9:00)
// contract set hour <0..23> | contract set minute <0..59>
// == end contract ==
//
// == crypto ==
// crypto unlock <code>         -> unlocked=0, application= (the stand-in refuses every code); ERROR unlock code missing
// crypto applications          -> aga=0, well=0 (every application locked; nothing unlocks them)
// == end crypto ==
//
// == applicationpolling ==
// == end applicationpolling ==
//
// == ports ==
// Ports are numbered 1 and 2 (SFCore index 0 and 1). Values: mode RS232|RS485; protocol
// MODBUS_RTU_SERVER|MODBUS_RTU_CLIENT|OUTPUT_MODULE|APPLICATION (the last three on one port at a
// time); baud 1200..115200 (standard rates); uart N81|E81|O81|N82; rspdelay 0..5000 ms.
// ports get                    -> port<n>.enabled=0|1, port<n>.mode=, port<n>.protocol=, port<n>.baud=,
//                                 port<n>.uart=, port<n>.rsp_delay=, port<n>.debug=0|1 (n = 1, 2)
// ports set <n> enable <0|1>   (also: mode, protocol, baud, uart, rspdelay <value>)
// ports debug <n> <0|1>        -> the port's Modbus debug lines on/off
// ports default                -> both ports to factory settings (port 1 RTU server, port 2 RTU client,
//                                 enabled, RS485, 9600, N81, delay 0, debug off)
// <evt> port<n> status enabled=.. mode=.. protocol=.. baud=.. uart=.. rsp_delay=.. debug=..
//                                 (after every change of the port)
// <evt> port<n> debug <line>   -> with debug on, an RTU server port: a simulated master's read once a
//                                 second: "Port1 Read Holding Registers (3), a=<id>, b=<addr>, c=<count>",
//                                 "Port1 Rcvd=<frame hex with CRC>", "Port1 Sent=<frame hex with CRC>"
// == end ports ==
//
// == modbus ==
// Item path: "<ID>.<HOLDING|INPUT|COIL|DISCRETE>.<address>.<data type>", data types UINT16, SINT16,
// UINT32, SINT32, FLOAT, UINT32_ENRON, SINT32_ENRON, FLOAT_ENRON, NULL, BITPOS0..BITPOS15.
// Simulated Modbus servers: IDs 1..200 answer, others time out; addresses above 9999 get exception 2.
// Values change once a second and with every poll. The gateway's own Modbus ID is 250.
// -- RTU client (<c> = client, topic modbusclient) and TCP client (<c> = tcpclient, topic modbustcpclient)
// modbus client get            -> enabled=0|1 (a port runs MODBUS_RTU_CLIENT), port=Port <n>|"",
//                                 interval=, delay=, timeout=
// modbus tcpclient get         -> enabled=0|1, debug=0|1, server=, port=, interval=, delay=, timeout=
// modbus <c> set interval <100..60000> | delay <0..5000> | timeout <100..10000> (ms)
// modbus tcpclient set enable <0|1> | server <host> | port <1..65535>
// modbus tcpclient debug <0|1>
// modbus <c> default           -> settings and polling map to factory state
// modbus <c> map load          -> loads /lfs/config/ModbusClient.csv | ModbusTCPClient.csv (uploaded over
//                                 SMP), lines "itemPath,name", at most 2000; ERROR file not found /
//                                 ERROR line N: ...
// modbus <c> map erase
// modbus <c> registers         -> entry=<itemPath>,<error 0|1>,<value>,<name> per map entry (last poll)
// modbus <c> poll              -> OK, then polls the map and sends <evt> <topic> poll
// (the clients also poll on their own once per polling interval)
// <evt> modbusclient debug <line>    (debug of the client's port on) / <evt> modbustcpclient debug <line>:
//                                 "<Port2|ModbusTCP Client> Reading Holding Registers (3), a=<id>, b=<addr>, c=<n>",
//                                 "... Sent=<hex>", "... Rcvd=<hex>" or "... Read Timed Out"
//                                 (RTU frames end with the CRC, TCP frames start with the 6-byte MBAP header)
// -- Modbus TCP server
// modbus tcp get               -> enabled=0|1, debug=0|1, port=502, addport=, timeout=, state=Running|Stopped,
//                                 active=, connections=, closed=, dropped=, pduin=, pduout=, pduexc=, pduerr=, pdudropped=
// modbus tcp set enable <0|1> | addport <0..65535> | timeout <100..10000>
// modbus tcp debug <0|1>
// modbus tcp default           -> enabled, additional port 0, timeout 1000, debug off
// <evt> modbustcp status state=.. active=.. connections=.. ... (every 5 s and after a change)
// <evt> modbusserver debug <line>  (TCP server debug on: a simulated master's read once a second,
//                                 "ModbusTCP Read Holding Registers (3), a=..", "ModbusTCP Rcvd=..", "ModbusTCP Sent=..")
// -- Modbus server register table
// modbus server show <id>      -> reg=<itemPath>,<value> : holding registers 1..16 of that ID, then the
//                                 remapped gateway registers of that ID (32-bit: two rows, high word first)
// -- Remap (gateway registers 5000..6999)
// modbus remap show            -> remap=<gatewayItemPath>,<nodeItemPath>,<raw value or "">,<description>
// modbus remap mode [STANDARD|FLOAT]             -> mode=<mode>
// modbus remap fail [HIGH|LOW|HIGH_LAST|LOW_LAST] -> fail=<fail mode>
// modbus remap erase
// modbus remap load            -> loads /lfs/config/ModbusRemap.csv, lines "gatewayItemPath,nodeItemPath,description"
//                                 (FLOAT mode: even gateway addresses only)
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
