/*
 * Checks the network group of SFCore against the gateway fixture. It covers settings written
 * through NetworkPATRIoT or the console, and what the interface runs with before and after a
 * reboot. It also checks NTP servers, interval and sync times, and refusals reported in LastError.
 * Each test first calls WaitForAddress, because the shared gateway may have just booted and not
 * yet be connected with DHCP finished.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The network group through SFCore against the gateway stand-in: settings and what the
    /// interface runs with, the DNS and NTP server pairs, NTP sync times, refusals, status events.
    /// </summary>
    public class NetworkTests : IClassFixture<GatewayFixture>
    {
        private const int WaitMs = 20000;
        private readonly GatewayFixture fixture;

        public NetworkTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void AddressesTakeEffectAtTheNextBoot()
        {
            PATRIoT patriot = fixture.Patriot;
            NetworkPATRIoT network = patriot.Network;
            WaitForAddress(network);
            Assert.Equal("DHCP", network.AddrType);
            // The leased address is kept so the test can show it stays in use after static
            // settings are written, up to the reboot.
            IPAddress lease = network.CurrentIPAddress;
            Assert.NotNull(lease);

            // Written over the console, then read back through Refresh
            Assert.Equal(CommandStatus.OK, patriot.Command("network set dhcp 0"));
            // The empty second DNS server is stored as unset and reads back as 0.0.0.0.
            Assert.Equal(CommandStatus.OK, network.SetIPAddress("10.20.30.40"));
            Assert.Equal(CommandStatus.OK, network.SetDNSServers("10.20.30.1", ""));
            Assert.Equal(CommandStatus.OK, network.Refresh());
            Assert.False(network.DHCPEnabled);
            Assert.Equal("10.20.30.40", network.IPAddress.ToString());
            Assert.Equal("10.20.30.1", network.DNSServers[0].ToString());
            // A DNS server not set reads 0.0.0.0
            Assert.Equal("0.0.0.0", network.DNSServers[1].ToString());
            // Still running with the lease
            Assert.Equal(lease, network.CurrentIPAddress);

            // ManualResetEventSlim stays set once Rebooted fires, so a reconnect before Wait
            // starts is still seen.
            var rebooted = new ManualResetEventSlim();
            EventHandler handler = (s, e) => rebooted.Set();
            patriot.Rebooted += handler;
            try
            {
                Assert.Equal(CommandStatus.OK, patriot.Reboot());
                Assert.True(rebooted.Wait(WaitMs), "not reconnected after the reboot");
            }
            finally
            {
                patriot.Rebooted -= handler;
            }
            // After the reboot the running values follow the static settings, and the unset DNS
            // server is null rather than 0.0.0.0.
            Assert.Equal(CommandStatus.OK, network.Refresh());
            Assert.Equal("Static", network.AddrType);
            Assert.False(network.StartingDHCP);
            Assert.Equal("10.20.30.40", network.CurrentIPAddress.ToString());
            Assert.Equal("10.20.30.1", network.CurrentDNSServers[0].ToString());
            // A running DNS server not set is none at all
            Assert.Null(network.CurrentDNSServers[1]);
        }

        [Fact]
        public void NtpSyncTimesAreReadAndRefusalsFail()
        {
            PATRIoT patriot = fixture.Patriot;
            NetworkPATRIoT network = patriot.Network;
            WaitForAddress(network);

            var changed = new ManualResetEventSlim();
            EventHandler handler = (s, e) => changed.Set();
            // Subscribed before the setters so the StatusChanged they cause reaches the handler;
            // one raise is enough.
            network.StatusChanged += handler;
            try
            {
                // A null second NTP server reads back as an empty string, both on the console and
                // in NTPServers.
                Assert.Equal(CommandStatus.OK, network.SetNTPServers("ntp1.example.org", null));
                Assert.Equal(CommandStatus.OK, network.SetNTPSyncInterval(6));
                Assert.True(changed.Wait(WaitMs), "StatusChanged not raised");
            }
            finally
            {
                network.StatusChanged -= handler;
            }
            Assert.Equal(CommandStatus.OK, patriot.Command("network get", out List<string> reply));
            Assert.Equal("ntp1.example.org", PATRIoT.Values(reply)["ntp1"]);
            Assert.Equal("", PATRIoT.Values(reply)["ntp2"]);

            // Two seconds back here and one more in the check below leave 3 s of slack between the
            // test clock and the sync time read.
            DateTime before = DateTime.UtcNow.AddSeconds(-2);
            Assert.Equal(CommandStatus.OK, network.NTPSync());
            Assert.Equal(CommandStatus.OK, network.Refresh());
            Assert.Equal("ntp1.example.org", network.NTPServers[0]);
            Assert.Equal("", network.NTPServers[1]);
            Assert.Equal(6, network.NTPSyncInterval_hours);
            Assert.True(network.LastNTPSyncValid);
            Assert.True(network.LastNTPSyncElapsed.TotalSeconds < 5);
            Assert.Equal(DateTimeKind.Utc, network.LastNTPSyncAt.Kind);
            Assert.True(network.LastNTPSyncAt >= before.AddSeconds(-1));
            Assert.True(network.NextNTPSyncValid);
            // The next sync is six hours after the last: between 6*3600-10 = 21590 s and 21600 s
            // away, and NextNTPSyncAt equals LastNTPSyncAt plus 6 h.
            Assert.InRange(network.NextNTPSyncTime.TotalSeconds, 6 * 3600 - 10, 6 * 3600);
            Assert.Equal(network.LastNTPSyncAt.AddHours(6), network.NextNTPSyncAt);

            // Refused: the setting keeps its value, the reason is in LastError
            Assert.Equal(CommandStatus.Failed, network.SetNTPSyncInterval(0));
            Assert.Contains("1 to 168", patriot.LastError);
            // The last octet 256 is above 255, so the mask is refused.
            Assert.Equal(CommandStatus.Failed, network.SetSubnet("255.255.255.256"));
            Assert.Contains("subnet mask", patriot.LastError);
            // With NTP off a manual sync fails and the next sync time turns invalid, while the
            // interval keeps the 6 that the refused 0 left.
            Assert.Equal(CommandStatus.OK, network.SetNTP(false));
            Assert.Equal(CommandStatus.Failed, network.NTPSync());
            Assert.Equal("NTP is disabled", patriot.LastError);
            Assert.Equal(CommandStatus.OK, network.Refresh());
            Assert.Equal(6, network.NTPSyncInterval_hours);
            Assert.False(network.NextNTPSyncValid);
            Assert.Equal(CommandStatus.OK, network.SetNetworkFactoryReset());
        }

        // After a boot DHCP takes a moment to get its lease
        private static void WaitForAddress(NetworkPATRIoT network)
        {
            // Refresh runs at least once, then every 200 ms until the interface is connected and
            // no longer starting DHCP, or until 20000 ms pass.
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(WaitMs);
            do
            {
                Assert.Equal(CommandStatus.OK, network.Refresh());
                if (network.Connected && !network.StartingDHCP) return;
                Thread.Sleep(200);
            }
            while (DateTime.UtcNow < deadline);
            Assert.Fail("the network did not come up");
        }
    }
}
