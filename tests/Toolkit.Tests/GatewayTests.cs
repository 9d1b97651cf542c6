using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>Gateway-level work through SFCore against the stand-in: reboot, console password, SMP.</summary>
    public class GatewayTests : IClassFixture<GatewayFixture>
    {
        private const int RebootWaitMs = 20000;
        private readonly GatewayFixture fixture;

        public GatewayTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ClockSetRebootAndFactoryResetAreReported()
        {
            PATRIoT patriot = fixture.Patriot;

            var statusChanged = new ManualResetEventSlim();
            EventHandler onStatus = (s, e) => statusChanged.Set();
            patriot.StatusChanged += onStatus;
            try
            {
                Assert.Equal(CommandStatus.OK, patriot.SetClock("2030-01-02 3:4:05"));
                Assert.True(statusChanged.Wait(5000), "StatusChanged not raised");
            }
            finally
            {
                patriot.StatusChanged -= onStatus;
            }
            Assert.True(patriot.HasTime && patriot.ClockHasBeenSet);
            Assert.Equal("Console", patriot.ClockLastSetSource);
            Assert.Equal(DateTimeKind.Utc, patriot.Time.Kind);
            // The clock is read back in UTC and may have run up to ten seconds: 2030-01-02 3:4:05
            // set reads between 03:04:05 and 03:04:15.
            Assert.InRange(patriot.Time, new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc), new DateTime(2030, 1, 2, 3, 4, 15, DateTimeKind.Utc));

            var rebooted = new AutoResetEvent(false);
            bool connectedWhenRaised = false;
            // The handler records IsConnected when it runs, so the test can require that Rebooted
            // came once the console was back.
            EventHandler handler = (s, e) => { connectedWhenRaised = patriot.IsConnected; rebooted.Set(); };
            int factoryDefaults = 0;
            Action counter = () => factoryDefaults++;
            patriot.Rebooted += handler;
            fixture.Gateway.FactoryDefaults += counter;
            try
            {
                // The session is captured so the reboot can be shown to have opened a new one.
                var sessionBefore = fixture.Gateway.SessionsSnapshot().Single();
                Assert.Equal(CommandStatus.OK, patriot.Reboot());
                Assert.True(rebooted.WaitOne(RebootWaitMs), "Rebooted not raised");
                Assert.True(connectedWhenRaised);
                Assert.True(patriot.CheckForReboot());
                Assert.NotSame(sessionBefore, fixture.Gateway.SessionsSnapshot().Single());
                Assert.True(patriot.FirmwareVersionSynced);
                Assert.Equal(0, factoryDefaults);

                Assert.Equal(CommandStatus.OK, patriot.SetGatewayName("Pump Station"));
                Assert.Equal(CommandStatus.OK, patriot.SetGatewayID(250));
                Assert.Equal(CommandStatus.OK, patriot.RefreshGatewaySettings());
                Assert.Equal("Pump Station", patriot.Name);
                Assert.Equal(250, patriot.ModbusID);

                Assert.Equal(CommandStatus.OK, patriot.FactoryReset());
                // The AutoResetEvent reset itself when the first wait succeeded, so this wait
                // needs a second Rebooted, from the factory reset.
                Assert.True(rebooted.WaitOne(RebootWaitMs), "Rebooted not raised after the factory reset");
                Assert.Equal(1, factoryDefaults);
                // The reset restored the name PATRIoT and Modbus ID 247, replacing Pump Station
                // and 250.
                Assert.Equal(CommandStatus.OK, patriot.Refresh());
                Assert.Equal("PATRIoT", patriot.Name);
                Assert.Equal(247, patriot.ModbusID);
            }
            finally
            {
                patriot.Rebooted -= handler;
                fixture.Gateway.FactoryDefaults -= counter;
            }
        }

        [Fact]
        public void LockedConsoleNeedsItsPassword()
        {
            PATRIoT patriot = fixture.Patriot;
            Assert.Equal(CommandStatus.OK, patriot.GetConsolePrompt());
            Assert.Equal(CommandStatus.OK, patriot.SetConsolePassword("open sesame"));
            Assert.Equal(CommandStatus.OK, patriot.SetTCPConsolePasswordEnabled(true));
            try
            {
                Assert.Equal(CommandStatus.OK, patriot.LockConsole());
                Assert.True(patriot.ConsoleIsLocked);
                Assert.Equal(CommandStatus.REQUESTDENIED, patriot.GetConsolePrompt());
                Assert.Equal(CommandStatus.REQUESTDENIED, patriot.RefreshInfo());

                // A wrong password fails and leaves the console locked.
                Assert.Equal(CommandStatus.Failed, patriot.UnlockConsole("open barley"));
                Assert.Equal(CommandStatus.REQUESTDENIED, patriot.GetConsolePrompt());
                Assert.True(patriot.ConsoleIsLocked);
                Assert.Equal(CommandStatus.OK, patriot.UnlockConsole("open sesame"));
                Assert.False(patriot.ConsoleIsLocked);
                Assert.Equal(CommandStatus.OK, patriot.GetConsolePrompt());

                // A new TCP session starts locked; the password that worked unlocks it again.
                var closed = new ManualResetEventSlim();
                EventHandler onClosed = (s, e) => closed.Set();
                fixture.Console.ConsoleClosed += onClosed;
                try
                {
                    // ConsoleClosed is subscribed before the forced timeout so the close cannot be
                    // missed.
                    Assert.Equal(CommandStatus.OK, patriot.ForceTimeout());
                    Assert.True(closed.Wait(5000), "ForceTimeout did not close the session");
                }
                finally
                {
                    fixture.Console.ConsoleClosed -= onClosed;
                }
                Assert.True(fixture.Reconnect());
                Assert.Equal(CommandStatus.REQUESTDENIED, patriot.GetConsolePrompt());
                Assert.Equal(CommandStatus.REQUESTDENIED, patriot.RefreshGatewaySettings());
                Assert.True(patriot.ConsoleIsLocked);
                Assert.True(patriot.TCPConsolePasswordEnabled);
                // UnlockConsole() tries the password that worked before asking the user.
                var unlocking = System.Threading.Tasks.Task.Run(() => patriot.UnlockConsole());
                Assert.True(unlocking.Wait(10000), "UnlockConsole() asked for the password");
                Assert.Equal(CommandStatus.OK, unlocking.Result);
                Assert.Equal(CommandStatus.OK, patriot.GetConsolePrompt());
            }
            finally
            {
                // Cleanup unlocks with the known password and clears it, without checking results,
                // so the class's other tests get an open console.
                patriot.UnlockConsole("open sesame");
                patriot.SetConsolePassword("");
            }
        }

        [Fact]
        public void ImageUploadedThroughSmpIsKeptAndBootsAfterTestAndReset()
        {
            PATRIoT patriot = fixture.Patriot;
            SMPServer smp = patriot.SMPServer;
            var progress = new System.Collections.Generic.List<decimal>();
            EventHandler<SMPServer.ProgressEventArgs> onProgress = (s, e) => progress.Add(e.Progress);
            var rebooted = new ManualResetEventSlim();
            EventHandler onRebooted = (s, e) => rebooted.Set();
            // A 9000-byte image with version 1.7.3 in its header; the map is a one-line remap
            // file.
            byte[] image = FirmwareImage(1, 7, 3, 9000);
            byte[] map = Encoding.UTF8.GetBytes("1.HOLDING.100.FLOAT,247.HOLDING.5000.FLOAT,Flow\n");

            smp.ProgressChanged += onProgress;
            patriot.Rebooted += onRebooted;
            try
            {
                patriot.ConsoleSMP.Open();
                Assert.True(patriot.ConsoleSMP.IsOpen);
                smp.Clear_Command();
                Assert.Equal(CommandStatus.OK, smp.Echo());
                Assert.Equal(CommandStatus.OK, smp.FileUpload(map, "/lfs/config/ModbusRemap.csv"));
                Assert.Equal(map, fixture.Gateway.GetFile("/lfs/config/ModbusRemap.csv"));

                Assert.Equal(CommandStatus.OK, smp.ImageList());
                Assert.Single(smp.FirmwareImageList);
                string running = smp.FirmwareImageList[0].version;
                progress.Clear();
                Assert.Equal(CommandStatus.OK, smp.ImageUpload(image, 0));
                // Progress must end at 100 after more than two reports, so the upload went out in
                // several steps.
                Assert.Equal(100M, progress.Last());
                Assert.True(progress.Count > 2);

                Assert.Equal(CommandStatus.OK, smp.ImageList());
                Assert.Equal(2, smp.FirmwareImageList.Count);
                Assert.Equal("1.7.3", smp.FirmwareImageList[1].version);
                using (SHA256 sha = SHA256.Create()) Assert.Equal(sha.ComputeHash(image), smp.FirmwareImageList[1].hash);
                // A hash that matches no listed image is refused; the new image's own hash is
                // accepted and marks it pending.
                Assert.Equal(CommandStatus.Failed, smp.ImageTest(new byte[32]));
                Assert.Equal(CommandStatus.OK, smp.ImageTest(smp.FirmwareImageList[1].hash));
                Assert.True(smp.FirmwareImageList[1].pending);

                Assert.Equal(CommandStatus.OK, smp.Reset());
                // The SMP console is closed before waiting, and the firmware version the PATRIoT
                // reports afterwards is the uploaded 1.7.3.
                patriot.ConsoleSMP.Close();
                Assert.True(rebooted.Wait(RebootWaitMs), "Rebooted not raised after the SMP reset");
                Assert.Equal("1.7.3", patriot.FirmwareVersion.FullString);

                patriot.ConsoleSMP.Open();
                smp.Clear_Command();
                Assert.Equal(CommandStatus.OK, smp.ImageList());
                // After the boot the two slots have swapped: the new image is first and the one
                // that was running is second.
                Assert.Equal("1.7.3", smp.FirmwareImageList[0].version);
                Assert.Equal(running, smp.FirmwareImageList[1].version);
            }
            finally
            {
                smp.ProgressChanged -= onProgress;
                patriot.Rebooted -= onRebooted;
                patriot.ConsoleSMP.Close();
            }
        }

        // An image with an MCUboot header carrying the version, then filler
        private static byte[] FirmwareImage(byte major, byte minor, ushort revision, int length)
        {
            // The seed 7 keeps the filler, and so the SHA-256, the same on every run. The header
            // fields overwrite fixed offsets: a 32-bit value at 0, major at 20, minor at 21, the
            // 16-bit revision at 22 in the machine's byte order, and a zero 32-bit value at 24.
            // FirmwareImage(1, 7, 3, ...) is listed as 1.7.3.
            var image = new byte[length];
            new Random(7).NextBytes(image);
            BitConverter.GetBytes(0x96f3b83du).CopyTo(image, 0);
            image[20] = major;
            image[21] = minor;
            BitConverter.GetBytes(revision).CopyTo(image, 22);
            BitConverter.GetBytes(0u).CopyTo(image, 24);
            return image;
        }
    }
}
