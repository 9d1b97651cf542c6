/*
 * Checks SFCore's Bluetooth module object against the gateway from GatewayFixture. Refresh must
 * detect the module and parse its version. Switching the module off with a raw command must raise
 * StatusChanged, after which Enabled and Connected read false. The finally block switches it back
 * on, so later users of the shared fixture find it on.
 */
using System;
using System.Threading;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>The Bluetooth module through SFCore against the gateway stand-in.</summary>
    public class BluetoothTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture fixture;

        public BluetoothTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SwitchingTheModuleOffIsReportedAndReadBack()
        {
            BluetoothPATRIoT bluetooth = fixture.Patriot.Bluetooth;
            Assert.Equal(CommandStatus.OK, bluetooth.Refresh());
            Assert.True(bluetooth.Detected);
            // The version string "2.1.0" is also split into parts, with Major parsed as 2.
            Assert.Equal("2.1.0", bluetooth.Version.FullString);
            Assert.Equal(2, bluetooth.Version.Major);

            var changed = new ManualResetEventSlim();
            EventHandler handler = (s, e) => changed.Set();
            bluetooth.StatusChanged += handler;
            try
            {
                // Sent as a raw command instead of through SetBluetooth, so the object's
                // properties can change only through the status event.
                Assert.Equal(CommandStatus.OK, fixture.Patriot.Command("bluetooth set enable 0"));
                // StatusChanged must arrive within 5 seconds of the command.
                Assert.True(changed.Wait(5000), "StatusChanged not raised");
                // Read by the event, not set locally
                Assert.False(bluetooth.Enabled);
                Assert.False(bluetooth.Connected);
            }
            finally
            {
                bluetooth.StatusChanged -= handler;
                bluetooth.SetBluetooth(true);
            }
        }
    }
}
