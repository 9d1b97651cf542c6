// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the network interface.
// Its settings are kept in memory and read back; the interface runs with the settings it had at
// its last boot (networking, addresses, DHCP, DNS, web interface take effect after a reboot, NTP
// at once). With DHCP it gets a lease a few seconds after boot from a simulated DHCP server. NTP
// sets the gateway clock from the PC's clock (no server is contacted) after boot, every sync
// interval and on request. A "<evt> network status" goes out when the status changes.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private class NetworkSettings
        {
            public bool Enabled = true;
            public bool Dhcp = true;
            public string Ip = "192.168.1.50";
            public string Mask = "255.255.255.0";
            public string Gw = "192.168.1.1";
            public string Dns1 = "192.168.1.1";
            public string Dns2 = NetworkNoAddress;
            public bool Web = true;

            public NetworkSettings Copy()
            {
                return (NetworkSettings)MemberwiseClone();
            }
        }

        private const string NetworkNoAddress = "0.0.0.0";
        private const string NetworkNoServer = "-";
        private const int NetworkServerNameLength = 64;
        // Seconds DHCP takes to get a lease after boot
        private const int NetworkDhcpSeconds = 3;
        // What the simulated DHCP server leases
        private const string NetworkLeaseIp = "192.168.1.123";
        private const string NetworkLeaseMask = "255.255.255.0";
        private const string NetworkLeaseGw = "192.168.1.1";
        private const string NetworkLeaseDns = "192.168.1.1";
        private const string NetworkMac = "00:1E:C0:5A:01:58";

        // As set, and as running since the last boot
        private NetworkSettings networkSettings;
        private NetworkSettings networkRunning;
        private bool ntpEnabled;
        private string[] ntpServers;
        private int ntpIntervalHours;
        // The gateway's boot (lastReset) the interface was started for
        private DateTime networkBoot;
        private bool networkStartingDhcp;
        private DateTime? ntpLastSync;

        partial void RegisterNetwork()
        {
            DefaultNetwork();
            DefaultWeb();
            FactoryDefaults += () =>
            {
                DefaultNetwork();
                DefaultWeb();
            };
            StartNetwork();

            On("network get", (session, args, reply) =>
            {
                reply.Add("enabled=" + NetworkFlag(networkSettings.Enabled));
                reply.Add("dhcp=" + NetworkFlag(networkSettings.Dhcp));
                reply.Add("ip=" + networkSettings.Ip);
                reply.Add("mask=" + networkSettings.Mask);
                reply.Add("gw=" + networkSettings.Gw);
                reply.Add("dns1=" + networkSettings.Dns1);
                reply.Add("dns2=" + networkSettings.Dns2);
                reply.Add("ntp=" + NetworkFlag(ntpEnabled));
                reply.Add("ntp1=" + ntpServers[0]);
                reply.Add("ntp2=" + ntpServers[1]);
                reply.Add("ntpinterval=" + ntpIntervalHours);
                reply.Add("web=" + NetworkFlag(networkSettings.Web));
                reply.AddRange(NetworkStatus());
            });

            On("network set", (session, args, reply) =>
            {
                if (args.Length < 2) throw new CommandError("usage: network set <setting> <value>");
                string value = args[1];
                switch (args[0].ToLowerInvariant())
                {
                    case "enable":
                        networkSettings.Enabled = NetworkOnOff(value);
                        break;
                    case "dhcp":
                        networkSettings.Dhcp = NetworkOnOff(value);
                        break;
                    case "ip":
                        networkSettings.Ip = NetworkAddress(value, "IP address");
                        break;
                    case "mask":
                        networkSettings.Mask = NetworkAddress(value, "subnet mask");
                        break;
                    case "gw":
                        networkSettings.Gw = NetworkAddress(value, "default gateway");
                        break;
                    case "dns":
                        if (args.Length != 3) throw new CommandError("usage: network set dns <dns1> <dns2>");
                        string dns1 = NetworkAddress(args[1], "DNS server");
                        string dns2 = NetworkAddress(args[2], "DNS server");
                        networkSettings.Dns1 = dns1;
                        networkSettings.Dns2 = dns2;
                        break;
                    case "ntp":
                        ntpEnabled = NetworkOnOff(value);
                        break;
                    case "ntpservers":
                        if (args.Length != 3) throw new CommandError("usage: network set ntpservers <server1|-> <server2|->");
                        string server1 = NetworkServer(args[1]);
                        string server2 = NetworkServer(args[2]);
                        ntpServers = new[] { server1, server2 };
                        break;
                    case "ntpinterval":
                        if (!int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out int hours) || hours < 1 || hours > 168)
                        {
                            throw new CommandError("NTP sync interval must be 1 to 168 hours: " + value);
                        }
                        ntpIntervalHours = hours;
                        break;
                    case "web":
                        networkSettings.Web = NetworkOnOff(value);
                        break;
                    default:
                        throw new CommandError("unknown network setting: " + args[0]);
                }
                Notify("network", "status");
            });

            On("network default", (session, args, reply) =>
            {
                DefaultNetwork();
                Notify("network", "status");
            });

            On("network web default", (session, args, reply) => DefaultWeb());

            On("network ntpsync", (session, args, reply) =>
            {
                if (!ntpEnabled) throw new CommandError("NTP is disabled");
                if (!NetworkUp()) throw new CommandError("network is down");
                if (ntpServers.All(server => server.Length == 0)) throw new CommandError("no NTP server set");
                // This sync always succeeds with whatever server names are set, because no server
                // is asked. A real NTP request fails when neither server answers.
                NtpSync();
            });

            Tick += NetworkTick;
        }

        /// <summary>The interface is up with an address (MQTT and NTP can reach out).</summary>
        private bool NetworkUp()
        {
            return networkRunning.Enabled && !networkStartingDhcp;
        }

        // Networking and NTP to factory settings (the web interface has its own default)
        private void DefaultNetwork()
        {
            bool web = networkSettings?.Web ?? true;
            networkSettings = new NetworkSettings() { Web = web };
            ntpEnabled = true;
            ntpServers = new[] { "pool.ntp.org", "" };
            ntpIntervalHours = 24;
        }

        private void DefaultWeb()
        {
            networkSettings.Web = true;
        }

        // The interface starts with the settings as they are now (boot).
        private void StartNetwork()
        {
            networkRunning = networkSettings.Copy();
            networkBoot = lastReset;
            networkStartingDhcp = networkRunning.Enabled && networkRunning.Dhcp;
            ntpLastSync = null;
        }

        private void NetworkTick()
        {
            if (networkBoot != lastReset)
            {
                // The gateway rebooted
                StartNetwork();
                Notify("network", "status");
            }
            if (networkStartingDhcp && (DateTime.UtcNow - networkBoot).TotalSeconds >= NetworkDhcpSeconds)
            {
                networkStartingDhcp = false;
                Notify("network", "status");
            }
            DateTime? next = NtpNextSync();
            if (next.HasValue && DateTime.UtcNow >= next.Value && NetworkUp())
            {
                NtpSync();
            }
        }

        /// <summary>When NTP syncs next: at once after boot, then every interval; null when it does not.</summary>
        private DateTime? NtpNextSync()
        {
            if (!ntpEnabled || ntpServers.All(server => server.Length == 0)) return null;
            return ntpLastSync.HasValue ? ntpLastSync.Value.AddHours(ntpIntervalHours) : networkBoot;
        }

        // Sets the gateway clock (the PC's clock stands in for the NTP server's).
        private void NtpSync()
        {
            ntpLastSync = DateTime.UtcNow;
            clockOffset = System.TimeSpan.Zero;
            clockSet = true;
            clockSource = "NTP";
            clockLastSet = DateTime.UtcNow;
            Notify("network", "status");
            Notify("system", "status");
        }

        private IEnumerable<string> NetworkStatus()
        {
            bool up = networkRunning.Enabled;
            bool addressed = NetworkUp();
            bool dhcp = networkRunning.Dhcp;
            yield return "connected=" + NetworkFlag(up);
            yield return "interface=Ethernet";
            yield return "mac=" + NetworkMac;
            yield return "hostname=" + (up ? "patriot-" + Serial.ToLowerInvariant() : "");
            yield return "addrtype=" + (dhcp ? "DHCP" : "Static");
            yield return "startingdhcp=" + NetworkFlag(networkStartingDhcp);
            yield return "curip=" + (addressed ? (dhcp ? NetworkLeaseIp : networkRunning.Ip) : "");
            yield return "curmask=" + (addressed ? (dhcp ? NetworkLeaseMask : networkRunning.Mask) : "");
            yield return "curgw=" + (addressed ? (dhcp ? NetworkLeaseGw : networkRunning.Gw) : "");
            yield return "curdns1=" + (addressed ? NetworkSetAddress(dhcp ? NetworkLeaseDns : networkRunning.Dns1) : "");
            yield return "curdns2=" + (addressed ? NetworkSetAddress(dhcp ? NetworkNoAddress : networkRunning.Dns2) : "");
            yield return "webstatus=" + (!networkRunning.Web ? "Disabled" : addressed ? "Running" : "Stopped");
            DateTime now = DateTime.UtcNow;
            yield return "ntplastvalid=" + NetworkFlag(ntpLastSync.HasValue);
            yield return "ntplastago=" + (ntpLastSync.HasValue ? ((long)(now - ntpLastSync.Value).TotalSeconds).ToString(CultureInfo.InvariantCulture) : "");
            yield return "ntplastat=" + (ntpLastSync.HasValue ? ntpLastSync.Value.ToString(TimeFormat, CultureInfo.InvariantCulture) : "");
            DateTime? next = NtpNextSync();
            bool nextValid = next.HasValue && addressed;
            yield return "ntpnextvalid=" + NetworkFlag(nextValid);
            yield return "ntpnextin=" + (nextValid ? Math.Max(0, (long)(next.Value - now).TotalSeconds).ToString(CultureInfo.InvariantCulture) : "");
            yield return "ntpnextat=" + (nextValid ? next.Value.ToString(TimeFormat, CultureInfo.InvariantCulture) : "");
        }

        private static string NetworkFlag(bool value)
        {
            return value ? "1" : "0";
        }

        private static bool NetworkOnOff(string value)
        {
            if (value != "0" && value != "1") throw new CommandError("expected 0 or 1: " + value);
            return value == "1";
        }

        // An IPv4 address in its plain form
        private static string NetworkAddress(string value, string what)
        {
            if (!IPAddress.TryParse(value, out IPAddress address) || address.AddressFamily != AddressFamily.InterNetwork || value.Split('.').Length != 4)
            {
                throw new CommandError("invalid " + what + ": " + value);
            }
            return address.ToString();
        }

        // An address that is set, or "" (0.0.0.0 is none)
        private static string NetworkSetAddress(string address)
        {
            return address == NetworkNoAddress ? "" : address;
        }

        private static string NetworkServer(string value)
        {
            if (value == NetworkNoServer) return "";
            if (value.Length > NetworkServerNameLength) throw new CommandError("NTP server name longer than " + NetworkServerNameLength + " characters: " + value);
            return value;
        }
    }
}
