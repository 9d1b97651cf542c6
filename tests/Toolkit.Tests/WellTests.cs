/*
 * Runs SFCore's well-control commands against the gateway fixture and also checks SFCore.TimeSpan
 * parsing and formatting. The well tests follow one pattern: a write command returns a
 * CommandStatus, then a read command fills well.Wells[0] or a flag, and the test asserts on that.
 * xUnit gives the class a single GatewayFixture, so settings written by one test persist on the
 * gateway for the other. The tests then check tubing-close bounds, an override's effect on state
 * and history, and a Modbus register.
 */
using System;
using System.Linq;
using System.Threading;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The plunger well-control group through SFCore against the gateway stand-in. The application
    /// unlock is not touched: these calls start behind it, as the window's do once it is open.
    /// </summary>
    public class WellTests : IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// Comes from the class fixture, so both well tests drive the same SFCore object and
        /// gateway.
        /// </summary>
        private readonly PATRIoT patriot;

        public WellTests(GatewayFixture fixture)
        {
            patriot = fixture.Patriot;
        }

        [Fact]
        public void WellSettingWrittenIsReadBack()
        {
            Well well = patriot.Well;
            // One-argument and (value, well) forms reach the same setting
            Assert.Equal(CommandStatus.OK, well.ControlTubingCloseMaxTime(7300));
            // Values written for well 1 are read back from Wells[0], so well 1 sits at index 0.
            Assert.Equal(CommandStatus.OK, well.ControlTubingCloseTime(2400, 1));
            Assert.Equal(CommandStatus.OK, well.ControlChokeTargetHigh(123.4f, 1));
            Assert.Equal(CommandStatus.OK, well.ControlFastRunESDShutdownMode(false));
            Assert.Equal(CommandStatus.OK, well.AinType(Well.Pressure_Source.Line, Well.AIN_Type.MILLIVOLTS, 1));
            Assert.Equal(CommandStatus.OK, well.PressureSensor(3, 1));
            Assert.Equal(CommandStatus.OK, well.WellEnable(false));

            // The reads come only after every write, so each one must return the value written
            // above.
            Assert.Equal(CommandStatus.OK, well.ControlTubingClose());
            Assert.Equal(CommandStatus.OK, well.ControlChoke(1));
            Assert.Equal(CommandStatus.OK, well.ControlFastRunESD(1));
            Assert.Equal(CommandStatus.OK, well.Ain(1));
            Assert.Equal(CommandStatus.OK, well.PressureSensor(0, 1));
            Assert.Equal(CommandStatus.OK, well.WellEnabledShow());
            Well.Well_Container read = well.Wells[0];
            Assert.Equal(7300u, read.tubing_close.max_time);
            Assert.Equal(2400u, read.tubing_close.time);
            Assert.Equal(123.4f, read.choke.TargetHigh);
            Assert.False(read.fast_run_esd.shutdown_mode);
            Assert.Same(Well.AIN_Type.MILLIVOLTS, read.line_config.type);
            // Only the line sensor type was written, so the tubing input keeps MICROAMPS.
            // Assert.Same passes only if AIN_Type values are shared instances.
            Assert.Same(Well.AIN_Type.MICROAMPS, read.tubing_config.type);
            Assert.Equal(3u, read.SensorInd);
            Assert.False(well.Enabled_Show);
            // The other test asserts Enabled_Status is true on the shared gateway, so the well is
            // re-enabled here.
            Assert.Equal(CommandStatus.OK, well.WellEnable(true));

            // The gateway keeps min <= time <= max: a write breaking it fails and changes nothing
            Assert.Equal(CommandStatus.Failed, well.ControlTubingCloseTime(7400, 1));
            Assert.Equal(CommandStatus.Failed, well.ControlTubingOpen(2));
            Assert.Equal(CommandStatus.OK, well.ControlTubingClose(1));
            // 7400 exceeds the 7300 maximum written above, so the earlier 2400 remains.
            Assert.Equal(2400u, well.Wells[0].tubing_close.time);
        }

        [Fact]
        public void TimeSpanTryParseReadsDurationsAndRefusesBadOnes()
        {
            // Two fields read as minutes:seconds, so 25*60 = 1500 seconds.
            Assert.True(SFCore.TimeSpan.TryParse("25:00", out uint keepalive));
            Assert.Equal(1500u, keepalive);
            Assert.True(SFCore.TimeSpan.TryParse(" 90 ", out uint plain));
            Assert.Equal(90u, plain);
            // 172800 + 10800 + 240 + 5 = 183845 seconds. It is shown as days, then zero-padded
            // hh:mm:ss, and this string must parse back to the same count.
            string shown = new SFCore.TimeSpan(2 * 86400 + 3 * 3600 + 4 * 60 + 5).ToString();
            Assert.Equal("2d 03:04:05", shown);
            Assert.True(SFCore.TimeSpan.TryParse(shown, out uint back));
            Assert.Equal(183845u, back);
            // A TimeSpan built from System.TimeSpan can be subtracted: 600 - 240 = 360 seconds,
            // shown as 00:06:00.
            Assert.Equal("00:06:00", new SFCore.TimeSpan(600).Subtract(new SFCore.TimeSpan(System.TimeSpan.FromSeconds(240))).ToString());

            // The bad inputs are: out-of-range seconds, non-digits, empty, a sign, a day with no
            // time or a bare number, four fields, and a value above the uint maximum 4294967295.
            foreach (string bad in new[] { "1:75", "12:00:60", "abc", "", "-5", "1d", "2d 5", "1:2:3:4", "99999999999" })
            {
                // The input is passed as the message, so a failure names the string that was
                // accepted.
                Assert.False(SFCore.TimeSpan.TryParse(bad, out uint _), bad);
            }
        }

        [Fact]
        public void OverrideAppliedShowsInStatus()
        {
            Well well = patriot.Well;
            // Zero minimum time and zero casing threshold let the close hold with no override
            // reported.
            Assert.Equal(CommandStatus.OK, well.ControlTubingCloseMinTime(0));
            Assert.Equal(CommandStatus.OK, well.PressureCasingOpenThreshold(0));
            Assert.Equal(CommandStatus.OK, well.WellStateClose(1));
            Assert.Equal(CommandStatus.OK, well.Status(1));
            Assert.Equal("Tubing Closed", well.Wells[0].state.ToString());
            Assert.Equal("None", well.Wells[0].Overrides[1]);
            Assert.True(well.Enabled_Status);

            // Open if the casing pressure is at or above 1: in force at once, and it opens the well
            Assert.Equal(CommandStatus.OK, well.PressureCasingOpenThreshold(1));
            Assert.Equal(CommandStatus.OK, well.Status(1));
            Assert.Equal("Casing Pressure", well.Wells[0].Overrides[1]);
            // The open takes effect after the threshold write, so the test polls Status for up to
            // five seconds.
            DateTime deadline = DateTime.UtcNow.AddSeconds(5);
            while (well.Wells[0].state.ToString() != "Tubing Open" && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(200);
                Assert.Equal(CommandStatus.OK, well.Status());
            }
            Assert.Equal("Tubing Open", well.Wells[0].state.ToString());
            Assert.False(well.Wells[0].state.Indeterminate_Time);
            Assert.True(well.Wells[0].state_time.TotalSeconds > 0);

            // Overrides loads the history; entry 0 must record the casing-pressure open.
            Assert.Equal(CommandStatus.OK, well.Overrides());
            Assert.True(well.Wells[0].override_history[0].Happened);
            Assert.Equal("Open: Casing Pressure", well.Wells[0].override_history[0].Over);

            // Stopped, the well is idle and its time indeterminate
            Assert.Equal(CommandStatus.OK, well.PressureCasingOpenThreshold(0));
            Assert.Equal(CommandStatus.OK, well.Stop(1));
            Assert.Equal(CommandStatus.OK, well.Status(1));
            Assert.Equal(Well.State.IDLE.Index, well.Wells[0].state.Index);
            Assert.True(well.Wells[0].state.Indeterminate_Time);
            // The state is published in the well's Modbus registers too
            Assert.Equal(CommandStatus.OK, well.RefreshRegisters());
            // Single throws unless exactly one register has base address 7000, and its value must
            // read "0" while stopped.
            Assert.Equal("0", well.Registers.Single(register => register.ItemPath.BaseAddress == 7000).Value);
        }
    }
}
