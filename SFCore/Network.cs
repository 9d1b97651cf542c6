using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace SFCore
{
    /// <summary>
    /// The gateway's network interface: its settings (networking on/off, static addresses, DHCP,
    /// the DNS pair, NTP with its two servers and sync interval, the web interface), which take
    /// effect after a reboot (NTP at once); what it runs with now (Current*); the NTP sync times;
    /// and the status notifications. Commands: "network ..." (see the command set at the top of
    /// stubs/PatriotGateway/Program.cs).
    /// </summary>
    public class NetworkPATRIoT
    {
        // Times in replies: UTC, e.g. 2025-01-31T13:45:00Z
        private const string TimeFormat = "yyyy-MM-ddTHH:mm:ssZ";
        // What the gateway reports for a DNS server that is not set; an empty NTP server goes out as this word.
        private const string NoDNSServer = "0.0.0.0";
        private const string NoNTPServer = "-";

        private readonly PATRIoT patriot;

        internal NetworkPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
            patriot.Notification += OnNotification;
        }

        // Settings (as read back; a change of these but NTP takes effect after a reboot)
        public bool Enabled { get; private set; }
        public bool DHCPEnabled { get; private set; }
        public IPAddress IPAddress { get; private set; } = IPAddress.Any;
        public IPAddress SubnetMask { get; private set; } = IPAddress.Any;
        public IPAddress GWAddress { get; private set; } = IPAddress.Any;
        /// <summary>Two entries; 0.0.0.0 is a server not set.</summary>
        public IPAddress[] DNSServers { get; } = { IPAddress.Any, IPAddress.Any };
        public bool NTPEnabled { get; private set; }
        /// <summary>Two entries; "" is a server not set.</summary>
        public string[] NTPServers { get; } = { "", "" };
        public int NTPSyncInterval_hours { get; private set; }
        public bool WebEnabled { get; private set; }

        // Status: what the interface runs with now
        /// <summary>The interface is up.</summary>
        public bool Connected { get; private set; }
        public string Interface { get; private set; } = "";
        public string MACAddressString { get; private set; } = "";
        public string CurrentHostname { get; private set; } = "";
        /// <summary>"DHCP" or "Static".</summary>
        public string AddrType { get; private set; } = "";
        /// <summary>DHCP is still asking for an address.</summary>
        public bool StartingDHCP { get; private set; }
        /// <summary>Null while the interface has none.</summary>
        public IPAddress CurrentIPAddress { get; private set; }
        public IPAddress CurrentSubnetMask { get; private set; }
        public IPAddress CurrentGWAddress { get; private set; }
        /// <summary>Two entries, each null while not known.</summary>
        public IPAddress[] CurrentDNSServers { get; } = new IPAddress[2];
        /// <summary>The web interface's state, e.g. "Running", "Stopped".</summary>
        public string WebStatus { get; private set; } = "";

        // NTP. The *Synced times are local PC times of the refresh the value came from; the *At times are UTC.
        public bool LastNTPSyncValid { get; private set; }
        /// <summary>Time since the last NTP sync at LastNTPSynced; null when there was none.</summary>
        public TimeSpan LastNTPSyncElapsed { get; private set; }
        public DateTime LastNTPSynced { get; private set; }
        public DateTime LastNTPSyncAt { get; private set; }
        public bool NextNTPSyncValid { get; private set; }
        /// <summary>Time left to the next NTP sync at NextNTPSynced.</summary>
        public TimeSpan NextNTPSyncTime { get; private set; } = new TimeSpan(0);
        public DateTime NextNTPSynced { get; private set; }
        public DateTime NextNTPSyncAt { get; private set; }

        /// <summary>The gateway reported a change of the network status (already read into this object).</summary>
        public event EventHandler StatusChanged;

        /// <summary>Reads settings and status.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("network get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Fill(PATRIoT.Values(reply), DateTime.Now);
            }
            return status;
        }

        public CommandStatus SetNetworking(bool enable)
        {
            return Set("enable " + Flag(enable), () => Enabled = enable);
        }

        public CommandStatus SetDHCP(bool enable)
        {
            return Set("dhcp " + Flag(enable), () => DHCPEnabled = enable);
        }

        public CommandStatus SetIPAddress(string address)
        {
            return Set("ip " + address, () => IPAddress = Address(address, IPAddress));
        }

        public CommandStatus SetSubnet(string mask)
        {
            return Set("mask " + mask, () => SubnetMask = Address(mask, SubnetMask));
        }

        public CommandStatus SetDefaultGateway(string gateway)
        {
            return Set("gw " + gateway, () => GWAddress = Address(gateway, GWAddress));
        }

        /// <summary>Both DNS servers at once; an empty one is not set.</summary>
        public CommandStatus SetDNSServers(string dns1, string dns2)
        {
            string first = string.IsNullOrEmpty(dns1) ? NoDNSServer : dns1;
            string second = string.IsNullOrEmpty(dns2) ? NoDNSServer : dns2;
            return Set("dns " + first + " " + second, () =>
            {
                DNSServers[0] = Address(first, DNSServers[0]);
                DNSServers[1] = Address(second, DNSServers[1]);
            });
        }

        public CommandStatus SetNTP(bool enable)
        {
            return Set("ntp " + Flag(enable), () => NTPEnabled = enable);
        }

        /// <summary>Both NTP servers at once; an empty or null one is not set.</summary>
        public CommandStatus SetNTPServers(string server1, string server2)
        {
            string first = string.IsNullOrEmpty(server1) ? NoNTPServer : server1;
            string second = string.IsNullOrEmpty(server2) ? NoNTPServer : server2;
            return Set("ntpservers " + first + " " + second, () =>
            {
                NTPServers[0] = server1 ?? "";
                NTPServers[1] = server2 ?? "";
            });
        }

        public CommandStatus SetNTPSyncInterval(int hours)
        {
            return Set("ntpinterval " + hours.ToString(CultureInfo.InvariantCulture), () => NTPSyncInterval_hours = hours);
        }

        public CommandStatus SetWeb(bool enable)
        {
            return Set("web " + Flag(enable), () => WebEnabled = enable);
        }

        /// <summary>Networking and NTP settings back to the factory state (read back with Refresh).</summary>
        public CommandStatus SetNetworkFactoryReset()
        {
            return patriot.Command("network default");
        }

        /// <summary>The web interface setting back to the factory state.</summary>
        public CommandStatus SetWebFactoryReset()
        {
            return patriot.Command("network web default");
        }

        /// <summary>Makes the gateway set its clock from its NTP servers now.</summary>
        public CommandStatus NTPSync()
        {
            return patriot.Command("network ntpsync");
        }

        private CommandStatus Set(string setting, Action keep)
        {
            CommandStatus status = patriot.Command("network set " + setting);
            if (status == CommandStatus.OK)
            {
                keep();
            }
            return status;
        }

        private static string Flag(bool value)
        {
            return value ? "1" : "0";
        }

        private static IPAddress Address(string text, IPAddress current)
        {
            return IPAddress.TryParse(text ?? "", out IPAddress address) ? address : current;
        }

        private void Fill(Dictionary<string, string> values, DateTime now)
        {
            if (values.TryGetValue("enabled", out string text)) Enabled = text == "1";
            if (values.TryGetValue("dhcp", out text)) DHCPEnabled = text == "1";
            if (values.TryGetValue("ip", out text)) IPAddress = Address(text, IPAddress.Any);
            if (values.TryGetValue("mask", out text)) SubnetMask = Address(text, IPAddress.Any);
            if (values.TryGetValue("gw", out text)) GWAddress = Address(text, IPAddress.Any);
            if (values.TryGetValue("dns1", out text)) DNSServers[0] = Address(text, IPAddress.Any);
            if (values.TryGetValue("dns2", out text)) DNSServers[1] = Address(text, IPAddress.Any);
            if (values.TryGetValue("ntp", out text)) NTPEnabled = text == "1";
            if (values.TryGetValue("ntp1", out text)) NTPServers[0] = text;
            if (values.TryGetValue("ntp2", out text)) NTPServers[1] = text;
            if (values.TryGetValue("ntpinterval", out text) && int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out int hours)) NTPSyncInterval_hours = hours;
            if (values.TryGetValue("web", out text)) WebEnabled = text == "1";

            if (values.TryGetValue("connected", out text)) Connected = text == "1";
            if (values.TryGetValue("interface", out text)) Interface = text;
            if (values.TryGetValue("mac", out text)) MACAddressString = text;
            if (values.TryGetValue("hostname", out text)) CurrentHostname = text;
            if (values.TryGetValue("addrtype", out text)) AddrType = text;
            if (values.TryGetValue("startingdhcp", out text)) StartingDHCP = text == "1";
            if (values.TryGetValue("curip", out text)) CurrentIPAddress = Address(text, null);
            if (values.TryGetValue("curmask", out text)) CurrentSubnetMask = Address(text, null);
            if (values.TryGetValue("curgw", out text)) CurrentGWAddress = Address(text, null);
            if (values.TryGetValue("curdns1", out text)) CurrentDNSServers[0] = Address(text, null);
            if (values.TryGetValue("curdns2", out text)) CurrentDNSServers[1] = Address(text, null);
            if (values.TryGetValue("webstatus", out text)) WebStatus = text;

            // Last sync: valid only with both its age and its time
            if (values.ContainsKey("ntplastvalid"))
            {
                bool known = Seconds(values, "ntplastago", out int ago) & UtcTime(values, "ntplastat", out DateTime at);
                LastNTPSyncValid = values["ntplastvalid"] == "1" && known;
                LastNTPSyncElapsed = LastNTPSyncValid ? new TimeSpan(ago) : null;
                LastNTPSyncAt = at;
                LastNTPSynced = now;
            }
            if (values.ContainsKey("ntpnextvalid"))
            {
                bool known = Seconds(values, "ntpnextin", out int left) & UtcTime(values, "ntpnextat", out DateTime at);
                NextNTPSyncValid = values["ntpnextvalid"] == "1" && known;
                NextNTPSyncTime = new TimeSpan(NextNTPSyncValid ? left : 0);
                NextNTPSyncAt = at;
                NextNTPSynced = now;
            }
        }

        private static bool Seconds(Dictionary<string, string> values, string key, out int seconds)
        {
            seconds = 0;
            return values.TryGetValue(key, out string text) && int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out seconds);
        }

        private static bool UtcTime(Dictionary<string, string> values, string key, out DateTime time)
        {
            time = default(DateTime);
            return values.TryGetValue(key, out string text) &&
                DateTime.TryParseExact(text, TimeFormat, CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time);
        }

        // "<evt> network status": read the new status, then tell the listeners.
        private void OnNotification(string topic, string payload)
        {
            if (topic != "network" || payload != "status")
            {
                return;
            }
            if (Refresh() == CommandStatus.OK)
            {
                StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public partial class PATRIoT
    {
        private NetworkPATRIoT network;

        public NetworkPATRIoT Network => network ??= new NetworkPATRIoT(this);
    }
}
