/*
 * These tests run against the gateway's Sparkplug settings and metric map through the
 * SparkPlugPATRIoT object of the PATRIoT connection shared by GatewayFixture. A map is supplied by
 * writing CSV text straight into the gateway's file store and then calling LoadSparkplugMap.
 * Metric values are seen only after Refresh or RefreshMetrics. Settings are changed with raw
 * Command strings or with setter methods. A refusal comes back as CommandStatus.Failed, with its
 * reason in patriot.LastError.
 */
using System.Globalization;
using System.Linq;
using System.Text;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The Sparkplug group through SFCore against the gateway stand-in: the map loaded, reported
    /// and read back as metrics, and the settings with their refusals.
    /// </summary>
    public class SparkplugTests : IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// The gateway path that Upload writes, ahead of each LoadSparkplugMap call.
        /// </summary>
        private const string MapFile = "/lfs/config/SparkplugMap.csv";
        private readonly GatewayFixture fixture;

        public SparkplugTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ReportedMetricsAreParsedFromTheMap()
        {
            PATRIoT patriot = fixture.Patriot;
            SparkPlugPATRIoT sparkplug = patriot.SparkPlug;
            // Each line has the form slave.registertype.address.datatype, then the metric name and
            // the units. The second line has an empty units field.
            Upload("7.HOLDING.102.FLOAT,Tank Level,m\n220.INPUT.1.UINT16,Nobody,\n");
            Assert.Equal(CommandStatus.OK, sparkplug.LoadSparkplugMap());
            Assert.Equal(CommandStatus.OK, sparkplug.Refresh());
            // Read before Report. The second Refresh must show the count one higher, for example 3
            // before and 4 after.
            uint reports = sparkplug.ReportCount;
            Assert.Equal(CommandStatus.OK, sparkplug.Report());
            Assert.Equal(CommandStatus.OK, sparkplug.Refresh());
            Assert.Equal(reports + 1, sparkplug.ReportCount);

            Assert.Equal(new[] { "Tank Level", "Nobody" }, sparkplug.Metrics.Select(m => m.Name));
            SparkPlugPATRIoT.Metric level = sparkplug.Metrics[0];
            Assert.Equal(7, level.Path.SlaveID);
            Assert.Equal(102, level.Path.BaseAddress);
            Assert.Same(RegisterType.HOLDING, level.Path.RegisterType);
            Assert.Same(DataType.FLOAT, level.Path.DataType);
            Assert.Equal("m", level.Units);
            Assert.False(level.Error);
            // Parsed with the invariant culture, so a "." decimal separator passes whatever the
            // machine's locale.
            Assert.True(float.TryParse(level.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _));
            // No unit is null (not ""), and a register no server answers is an error
            SparkPlugPATRIoT.Metric nobody = sparkplug.Metrics[1];
            Assert.Null(nobody.Units);
            Assert.Same(RegisterType.INPUT, nobody.Path.RegisterType);
            Assert.True(nobody.Error);

            // A bad map line is refused with its line number, and the map kept
            Upload("7.HOLDING.102.FLOAT,Tank Level,m\n7.HOLDING.103.UINT16,A tag name that is far too long for a metric,\n");
            Assert.Equal(CommandStatus.Failed, sparkplug.LoadSparkplugMap());
            Assert.StartsWith("line 2:", patriot.LastError);
            // The two metrics from the earlier load are still reported.
            Assert.Equal(CommandStatus.OK, sparkplug.RefreshMetrics());
            Assert.Equal(2, sparkplug.Metrics.Count);

            Assert.Equal(CommandStatus.OK, sparkplug.EraseSparkplugMap());
            Assert.Equal(CommandStatus.OK, sparkplug.RefreshMetrics());
            Assert.Empty(sparkplug.Metrics);
        }

        [Fact]
        public void SettingsReadBackAndRefusalsFail()
        {
            PATRIoT patriot = fixture.Patriot;
            SparkPlugPATRIoT sparkplug = patriot.SparkPlug;
            // The spaces around and between the host IDs are expected to be trimmed, giving
            // "host-a,host-b" on readback.
            Assert.Equal(CommandStatus.OK, patriot.Command("sparkplug set hostids  host-a , host-b "));
            Assert.Equal(CommandStatus.OK, patriot.Command("sparkplug set publishall 1"));
            // The rest of the command line, spaces included, becomes the node name.
            Assert.Equal(CommandStatus.OK, patriot.Command("sparkplug set nodename Pump Station 4"));
            Assert.Equal(CommandStatus.OK, patriot.Command("sparkplug set interval 300"));
            Assert.Equal(CommandStatus.OK, sparkplug.Refresh());
            Assert.Equal("host-a,host-b", sparkplug.Settings.HostIDList);
            Assert.True(sparkplug.Settings.PublishAllMetrics);
            Assert.True(sparkplug.PublishAllMetrics);
            Assert.Equal("Pump Station 4", sparkplug.NodeName);
            Assert.Equal(300u, sparkplug.ReportInterval);
            Assert.Equal("spBv1.0", sparkplug.Namespace);

            // IDs go into MQTT topics: no # + or /
            Assert.Equal(CommandStatus.Failed, sparkplug.SetGroupID("plant/4"));
            Assert.Contains("group ID", patriot.LastError);
            Assert.Equal(CommandStatus.Failed, sparkplug.SetEdgeNodeID(""));
            // 4 is one below the lowest accepted interval of 5 seconds.
            Assert.Equal(CommandStatus.Failed, sparkplug.SetReportInterval(4));
            Assert.Contains("5 to 43200", patriot.LastError);

            Assert.Equal(CommandStatus.OK, sparkplug.SetGroupID("Plant4"));
            Assert.Equal(CommandStatus.OK, sparkplug.FactoryReset());
            // After both resets, the readback shows the default group ID, an empty host list and a
            // 60-second interval.
            Assert.Equal(CommandStatus.OK, sparkplug.SetReportIntervalFactoryDefault());
            Assert.Equal(CommandStatus.OK, sparkplug.Refresh());
            Assert.Equal("PATRIoT", sparkplug.Settings.Custom_GroupID);
            Assert.Equal("", sparkplug.Settings.HostIDList);
            Assert.Equal(60u, sparkplug.ReportInterval);
            // Not part of the factory reset
            Assert.Equal("Pump Station 4", sparkplug.NodeName);
        }

        private void Upload(string text)
        {
            fixture.Gateway.PutFile(MapFile, Encoding.UTF8.GetBytes(text));
        }
    }
}
