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
// EtherNet/IP adapter. Assembly instances <i>: 100, 101 (read blocks), 116, 117 (write blocks); else ERROR.
// eip get                      -> enabled=0|1 (the setting), running=0|1, state=Running|Stopped,
//                                 class1_active=, class1_max=, class3_active=, class3_max=
//                                 (the adapter runs when it was enabled as the gateway started; a
//                                 simulated scanner connects 3 s after: one Class 3 connection, one
//                                 Class 1 connection per read block with a map)
// eip set enable <0|1>         -> the setting; takes effect at the next reboot, when a starting adapter
//                                 also turns the Modbus TCP server's setting off
// eip default                  -> setting off, the four maps erased; answers as eip get
// eip maps                     -> map=<i>,<number of entries> for each instance
// eip assemblies               -> running=0|1, then per instance and entry
//                                 entry=<i>,<offset>,<itemPath>,<error 0|1>,<value>,<name>
//                                 (value and error while the adapter runs, read from the simulated servers)
// eip map load <i>             -> loads /lfs/config/EIPMap<i>.csv (uploaded over SMP), lines
//                                 "offset,itemPath,name": offset = word 0..247 (a 32-bit value needs two),
//                                 for COIL/DISCRETE the bit (word * 16 + bit); name 1-32 characters; an
//                                 offset mapped twice, or any bad line: ERROR line N: ... (the map is kept)
// eip map erase <i>
// == end eip ==
//
// == io ==
// io get                       -> din1=, din2=, dout1=, dout2= (1 = closed); DIN1 changes every 10 s,
//                                 DIN2 is wired to DOUT1
// io dout <1|2> <0|1>          -> opens (0) or closes (1) the output
// -- Output rule tables <t>: aout (analog output module), rsd (remote shutdown), dout (digital output
//    module), 16 rules each, loaded from the file uploaded over SMP, line N = rule N (empty lines: no rule)
// <t> show                     -> enabled=0|1 (rsd also failsafe=0|1, latch=0|1; aout also override=<mask>,
//                                 bit i = output i overridden), then per rule
//                                 rule=<n>,<source read 0|1>,<source value>,<itemPath>,<rest of its file line>
//                                 (the source is read while the table is enabled)
// <t> set enable <0|1>         (rsd also: rsd set failsafe|latch <0|1>)
// <t> load                     -> loads the rule file; any bad line: ERROR line N: ... (the rules are kept)
// <t> erase                    -> deletes every rule
// Rule files (fields after the item path):
//   /lfs/config/AOUTRules.csv  mode (1 = mA, 0 = V), low input, low output, high input, high output,
//                              fail output (outputs 0-20 mA or 0-5 V)
//   /lfs/config/RSDRules.csv   condition (> >= < <= == !=), threshold, readings in a row (1 or more),
//                              relay device Modbus ID (1-255), relay (1 or more)
//   /lfs/config/DOUTRules.csv  condition, threshold, fail state (1 = closed, 0 = open)
// aout override <0-19> <value> -> overrides an analog output 0-15 (DAC value 0-65535 = full scale) or a
//                                 relay 16-19 (0|1) for 5 minutes
// aout override clear          -> ends every override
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
// application polling get                  -> interval=<ms>  (how often the AGA and Well applications poll)
// application polling set interval <ms>    -> 500 to 10000, else ERROR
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
// modbus tcpclient set enable <0|1> | server <host> (none: no server, as it reports at defaults) | port <1..65535>
// modbus tcpclient debug <0|1>
// modbus <c> default           -> settings and polling map to factory state
// modbus <c> map load          -> loads /lfs/config/ModbusClient.csv | ModbusTCPClient.csv (uploaded over
//                                 SMP), lines "itemPath,name", at most 2000; ERROR file not found /
//                                 ERROR line N: ...
// modbus <c> map erase
// modbus <c> registers         -> entry=<itemPath>,<error 0|1>,<value>,<name> per map entry (last poll)
// modbus <c> poll              -> OK, then polls the map and sends <evt> <topic> poll; ERROR client is disabled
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
// radio get                    -> detected=0|1, firmware=<x.yy>, address=<gateway radio address>,
//                                 network=<16 + group*8 + network>, corpid=<0..4095>,
//                                 key=<key>|Not Set|Not Readable, remoteconfig=0|1 (can wake sleeping nodes)
// radio set network <n>        -> 16..65535 (group 0..8189, network 0..7)
// radio set corpid <n>         -> 0..4095
// radio set key w<key>|r<key>|e -> write-only key (reads back "Not Readable"), readable key (6..16
//                                 characters), or erase (no encryption: "Not Set")
// radio factory                -> radio settings to factory defaults
// radio nodes                  -> one row per listed node: node=<Modbus ID>;<radio address>;<device type,
//                                 255 when timed out>;<RSSI dBm>;<battery mV>;<check-in interval s>;
//                                 <time-to-live min>;<node version>;<radio version>;<sleeper 0|1>;
//                                 <last check-in UTC yyyy-MM-ddTHH:mm:ssZ>;<name>
// radio nodes clear            -> forgets the node list; each node is listed again at its next check-in
// radio node show <Modbus ID>  -> node=<row as above>; ERROR for a node not listed
// route show                   -> one row per listed node: route=<address> <address>(<rssi>) <parent>(<rssi>)...
//                                 (the node itself first, then each hop toward the gateway)
// <evt> radio status detected=.. firmware=.. address=..   the radio module restarted (new network, defaults)
// == end radio ==
//
// == remoteconfig ==
// (<address> is the node's radio address; <frame> an OTA frame as hex text: sequence number, profile,
// command, packet index, payload)
// remote wake arm <address>    -> arms the wake-up of a sleeping node on its parent; ERROR for a node that
//                                 does not sleep
// remote wake disarm <address> -> cancels it
// remote connect <address>     -> opens the session: a node that does not sleep at once, an armed sleeping
//                                 node when it wakes; ERROR for a sleeping node not armed
//   <evt> remoteconfig awake <address>     the node is awake (session open)
//   <evt> remoteconfig timeout <address>   the armed wake-up ran out (RemoteWakeWindowSeconds)
// remote sleep <address>       -> ends the session; <evt> remoteconfig sleep <address>
// remote config <address> <frame> -> request=<n>; then the node's answer: <evt> remoteconfig response <n>
//                                 OTA RSP <frame> (one per packet), then <evt> remoteconfig complete <n>;
//                                 nothing when the node drops the frame (another profile than 17);
//                                 ERROR when the node is not awake
// remote suppress <address> <frame> -> as remote config, the answer is not passed on
// remote pdu <address> <frame> -> OTA PDU request (the simulated nodes have none: ERROR)
// remote hart <address> <frame> -> HART frame, answer <evt> remoteconfig hart <address> <text> (no
//                                 simulated HART node: ERROR)
// remote string <address> <text> -> a line of text to the awake node's terminal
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
// aga status <n>                           -> running=, connected=0|1 (running, n within the count and a port
//     running the APPLICATION protocol), flow=<per day, NaN: invalid
//     configuration>, specific_gravity=, flow_compressibility=, base_compressibility=, compressibility=
//     (supercompressibility), temp_unit=, dp_unit=, sp_unit=, flow_total=, flow_today=, flow_this_hour=
// aga clear <n>                            -> clears the flow totals (total, today, this hour)
// aga defaults <n>                         -> sensor n's settings and gas composition to factory values
// aga history <n>                          -> rows daily=<volume> (up to 31), then hourly=<volume> (up to
//                                             24), the most recent first; recorded when a day / hour ends
// aga registers                            -> rows register=<gateway ID>.HOLDING.<address>.FLOAT,<value>: per
//     sensor in use, from 7000 + 20 * (n - 1): flow, total, today, this hour, gravity, compressibility
// <evt> aga debug <line>                   -> with the APPLICATION port's debug on (ports debug), each poll
//     of a sensor: "Port<p> Reading Holding Registers (3), a=<id>, b=0, c=6", "Port<p> Sent=<hex>",
//     "Port<p> Rcvd=<hex>"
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
// well registers                    -> rows reg=<gateway ID>.INPUT.<address>.<type>,<value>: 7000 state, 7001 time
//                                      left, 7003/7005/7007 tubing/casing/line, 7009 cycles, 7011 arrivals
// <evt> well Well 1: <state> (<why>)  on every change of state
// == end well ==
//
// == log ==
// log show                     -> row=<seconds since power-on>,<msec>,<EVENT>,<text> for each entry, oldest
//                                 first (POWERON at start, BOOTUP after each reboot, DEFAULTS at a factory reset)
// == end log ==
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
