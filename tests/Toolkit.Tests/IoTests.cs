/*
 * Exercises the EtherNet/IP adapter, the digital I/O and the AOUT, RSD and DOUT rule tables end to
 * end. Each test writes CSV files straight into the gateway's file system, asks the client to
 * load, refresh or erase them, and checks the status codes and parsed values it reads back. All
 * tests share one GatewayFixture, so a map, rule or setting left by one test is seen by the next.
 * The tests therefore erase or reset what they load. Reboot waits on the client's Rebooted event,
 * because the adapter only starts or stops when the gateway restarts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using SFCore;
using SFCore.EIP;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The EtherNet/IP adapter and its assembly maps, the digital I/O and the output rule tables
    /// (AOUT, RSD, DOUT), through SFCore against the gateway stand-in (its simulated Modbus servers:
    /// IDs 1 to 200 answer).
    /// </summary>
    public class IoTests : IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// How long Reboot waits for the Rebooted event before it fails the test.
        /// </summary>
        private const int RebootWaitMs = 20000;
        private readonly GatewayFixture fixture;

        /// <summary>
        /// xUnit passes every test of this class the same fixture instance, and with it the same
        /// client and gateway.
        /// </summary>
        public IoTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void EipMapLoadsFromItsFileAndReadsBackAsMapEntries()
        {
            EIPAdapter eip = fixture.Patriot.EIP;
            // Assembly index 2 is instance 116. That is why the map file is EIPMap116.csv and its
            // entries show up under index 2. Index 4 has no instance.
            Assert.True(eip.IndextoInstanceID(2, out uint instance));
            Assert.Equal(116u, instance);
            Assert.False(eip.IndextoInstanceID(4, out _));

            // Each line is offset, Modbus path (slave.registerType.address.dataType), name. The
            // name takes the rest of the line, so the comma in "Tank, east" stays part of the
            // name.
            Upload("/lfs/config/EIPMap116.csv", "0,7.HOLDING.100.UINT16,Level\n1,7.HOLDING.102.FLOAT,Tank, east\n48,3.COIL.5.NULL,Pump\n");
            Assert.Equal(CommandStatus.OK, eip.LoadMap(116));
            Assert.Equal(CommandStatus.OK, eip.RefreshMaps());
            // Only assembly 2 received entries from this file; assembly 0 stays at zero.
            Assert.Equal(3u, eip.NumMapEntries[2]);
            Assert.Equal(0u, eip.NumMapEntries[0]);
            // MapEntries is read only after RefreshAssemblies, while the counts above came from
            // RefreshMaps.
            Assert.Equal(CommandStatus.OK, eip.RefreshAssemblies());
            Assert.Empty(eip.MapEntries[0]);
            MapEntry[] entries = eip.MapEntries[2].ToArray();
            // Offsets keep the file's order, with the gap from 1 to 48 left unmapped.
            Assert.Equal(new uint[] { 0, 1, 48 }, entries.Select(e => e.Offset));
            Assert.Equal(new[] { "Level", "Tank, east", "Pump" }, entries.Select(e => e.Name));
            // "7.HOLDING.102.FLOAT" splits into slave 7, holding register 102 and type FLOAT.
            Assert.Equal(7, entries[1].Path.SlaveID);
            Assert.Equal(102, entries[1].Path.BaseAddress);
            // DataType and RegisterType values are single shared instances, so they are compared
            // by reference.
            Assert.Same(DataType.FLOAT, entries[1].Path.DataType);
            Assert.Same(RegisterType.COIL, entries[2].Path.RegisterType);

            // Bad lines are refused with their line number and the map is kept: a 32-bit value in
            // the last word, a name over 32 characters, an offset mapped twice, no such register type
            foreach (string bad in new[] { "247,7.HOLDING.1.UINT32,Total", "3," + "7.HOLDING.1.UINT16," + new string('x', 33),
                                           "0,7.HOLDING.1.UINT16,Twice", "5,7.TANK.1.UINT16,Tank" })
            {
                Upload("/lfs/config/EIPMap116.csv", "0,7.HOLDING.100.UINT16,Level\n" + bad + "\n");
                Assert.Equal(CommandStatus.Failed, eip.LoadMap(116));
                Assert.StartsWith("line 2:", fixture.Patriot.LastError);
            }
            // This test uploads no EIPMap117.csv, and that load is expected to fail as well.
            Assert.Equal(CommandStatus.Failed, eip.LoadMap(117));
            Assert.Equal(CommandStatus.OK, eip.RefreshAssemblies());
            // Three entries remain, so none of the failed loads replaced the map read earlier;
            // this count is an int, unlike the uint in NumMapEntries.
            Assert.Equal(3, eip.MapEntries[2].Count);

            // Erasing clears both the entry list and the count, and leaves no map for instance 116
            // to the tests that follow.
            Assert.Equal(CommandStatus.OK, eip.EraseMap(116));
            Assert.Equal(CommandStatus.OK, eip.RefreshAssemblies());
            Assert.Empty(eip.MapEntries[2]);
            Assert.Equal(0u, eip.NumMapEntries[2]);
        }

        [Fact]
        public void EipAdapterStartsAtRebootInPlaceOfTheModbusTcpServer()
        {
            PATRIoT patriot = fixture.Patriot;
            EIPAdapter eip = patriot.EIP;
            // Entry 1 points at slave 220, which no simulated server answers, so only entry 0 can
            // be read once the adapter runs.
            Upload("/lfs/config/EIPMap100.csv", "0,7.HOLDING.100.UINT16,Level\n1,220.HOLDING.1.UINT16,Nobody\n");
            Assert.Equal(CommandStatus.OK, eip.LoadMap(100));
            // The Modbus TCP server is on before the adapter is enabled; after the reboot it reads
            // as off.
            Assert.Equal(CommandStatus.OK, patriot.ModbusTCP.Refresh());
            Assert.True(patriot.ModbusTCP.Settings.ServerEnabled);

            // The setting is kept at once, the adapter starts only with the gateway
            Assert.Equal(CommandStatus.OK, eip.EnableAdapter(true));
            Assert.Equal(CommandStatus.OK, eip.Refresh());
            Assert.True(eip.Settings.AdapterEnabled);
            // Until a reboot the adapter reports Stopped, Enabled is false and mapped values are
            // empty strings.
            Assert.Equal("Stopped", eip.AdapterState);
            Assert.Equal(CommandStatus.OK, eip.RefreshAssemblies());
            Assert.False(eip.Enabled);
            Assert.Equal("", eip.MapEntries[0][0].Value);

            Reboot();
            Assert.Equal(CommandStatus.OK, eip.Refresh());
            Assert.True(eip.Enabled);
            Assert.Equal("Running", eip.AdapterState);
            Assert.Equal(CommandStatus.OK, patriot.ModbusTCP.Refresh());
            Assert.False(patriot.ModbusTCP.Settings.ServerEnabled);
            Assert.Equal(CommandStatus.OK, eip.RefreshAssemblies());
            // The slave 7 entry now reads as a bare unsigned 16-bit number with no sign, spaces or
            // decimals, while the slave 220 entry is flagged Error.
            Assert.False(eip.MapEntries[0][0].Error);
            Assert.True(ushort.TryParse(eip.MapEntries[0][0].Value, NumberStyles.None, CultureInfo.InvariantCulture, out _));
            Assert.True(eip.MapEntries[0][1].Error);
            // The simulated scanner connects: one Class 1 connection for the one read block with a map
            DateTime deadline = DateTime.UtcNow.AddSeconds(10);
            while (eip.Class3_Connections_Active == 0 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(200);
                Assert.Equal(CommandStatus.OK, eip.Refresh());
            }
            Assert.Equal(1u, eip.Class1_Connections_Active);
            Assert.Equal(1u, eip.Class3_Connections_Active);
            Assert.True(eip.Class1_Connections_Max >= 1);

            // Factory defaults: the setting off and the maps erased; the adapter runs until the next reboot
            Assert.Equal(CommandStatus.OK, eip.SetEIPFactoryReset());
            Assert.False(eip.Settings.AdapterEnabled);
            Assert.Equal(CommandStatus.OK, eip.RefreshMaps());
            Assert.Equal(0u, eip.NumMapEntries[0]);
            // The second reboot stops the adapter, so later tests start with it off.
            Reboot();
            Assert.Equal(CommandStatus.OK, eip.Refresh());
            Assert.False(eip.Enabled);
        }

        [Fact]
        public void DigitalOutputsAreSetAndReadBack()
        {
            DigitalIO io = fixture.Patriot.IO;
            // Outputs are indexed from 0, so index 1 is the second output.
            Assert.Equal(CommandStatus.OK, io.SetDOUT(1, true));
            Assert.Equal(CommandStatus.OK, io.SetDOUT(0, false));
            Assert.Equal(CommandStatus.OK, io.Refresh());
            Assert.True(io.DOUT[1].State);
            Assert.False(io.DOUT[0].State);
            // DIN2 is wired to DOUT1
            Assert.False(io.DIN[1].State);
            Assert.Equal(CommandStatus.OK, io.SetDOUT(0, true));
            Assert.Equal(CommandStatus.OK, io.Refresh());
            Assert.True(io.DOUT[0].State);
            Assert.True(io.DIN[1].State);
            // There is no third output
            Assert.Equal(CommandStatus.Failed, io.SetDOUT(2, true));
        }

        [Fact]
        public void OutputRuleTablesLoadTheirFilesAndReadBack()
        {
            PATRIoT patriot = fixture.Patriot;
            // AOUT: rule N is line N (line 2 empty), read into the static settings; sources are read while enabled
            Upload("/lfs/config/AOUTRules.csv", "7.HOLDING.100.FLOAT,1,0,4,100,20,3.5\n\n220.INPUT.3.UINT16,0,0,0,1000,5,0\n");
            Assert.Equal(CommandStatus.OK, patriot.AOUT.Load());
            Assert.Equal(CommandStatus.OK, patriot.AOUT.SetEnable(true));
            Assert.Equal(CommandStatus.OK, patriot.AOUT.Refresh());
            // The rules are read through the static AOUT.settings, which holds whatever the last
            // Refresh brought back.
            Assert.True(AOUT.settings.Enabled);
            Assert.Equal(new[] { 1, 3 }, AOUT.settings.Rules.Select(r => r.Rule_Number));
            // GetRuleByNumber returns null for a number with no rule.
            Assert.Null(AOUT.settings.GetRuleByNumber(2));
            AOUT.Rule first = AOUT.settings.GetRuleByNumber(1);
            Assert.Equal(AOUT.OutputMode.Current, first.Mode);
            Assert.Equal(3.5f, first.FailValue);
            Assert.Equal(100f, first.HighRegValue);
            Assert.Same(DataType.FLOAT, first.Source.DataType);
            // Rule 1 reads from slave 7, so its value is known and parses as a float. Rule 3 reads
            // from slave 220, so its value stays unknown.
            Assert.True(first.Value_Known);
            Assert.True(float.TryParse(first.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _));
            AOUT.Rule third = AOUT.settings.GetRuleByNumber(3);
            Assert.Equal(1, (int)first.Mode);
            Assert.Equal(0, (int)third.Mode);
            Assert.False(third.Value_Known);

            // Overrides: analog output A3 and relay D2, read back as the mask, then cleared
            Assert.Equal(CommandStatus.OK, patriot.AOUT.SetOverride(2, 32768));
            Assert.Equal(CommandStatus.OK, patriot.AOUT.SetOverride(17, 1));
            Assert.Equal(CommandStatus.Failed, patriot.AOUT.SetOverride(18, 2));
            Assert.Equal(CommandStatus.OK, patriot.AOUT.Refresh());
            Assert.Equal((1 << 2) | (1 << 17), patriot.AOUT.OverrideActiveMask);
            Assert.Equal(CommandStatus.OK, patriot.AOUT.ClearOverride());
            Assert.Equal(CommandStatus.OK, patriot.AOUT.Refresh());
            Assert.Equal(0, patriot.AOUT.OverrideActiveMask);

            // An output beyond 5 V is refused with its line and the rules are kept
            Upload("/lfs/config/AOUTRules.csv", "7.HOLDING.100.UINT16,1,0,4,100,20,0\n7.HOLDING.101.UINT16,0,0,0,100,6,0\n");
            Assert.Equal(CommandStatus.Failed, patriot.AOUT.Load());
            Assert.StartsWith("line 2:", patriot.LastError);
            Assert.Equal(CommandStatus.OK, patriot.AOUT.Refresh());
            // Two rules, 1 and 3 from the earlier file, so the failed load changed nothing.
            Assert.Equal(2, AOUT.settings.Rules.Count);

            // RSD: rules and the failsafe and latch flags
            Upload("/lfs/config/RSDRules.csv", "\n7.HOLDING.100.FLOAT,>=,12.5,3,9,2\n");
            Assert.Equal(CommandStatus.OK, patriot.RSD.Load());
            // Only the failsafe flag is set; latch and enable stay false.
            Assert.Equal(CommandStatus.OK, patriot.RSD.SetFailsafe(true));
            Assert.Equal(CommandStatus.OK, patriot.RSD.Refresh());
            Assert.True(RSD.settings.FailsafeShutdown);
            Assert.False(RSD.settings.LatchShutdown);
            Assert.False(RSD.settings.Enabled);
            RSD.Rule shutdown = RSD.settings.Rules.Single();
            Assert.Equal(2, shutdown.Rule_Number);
            Assert.Equal(">=", shutdown.Condition);
            Assert.Equal(12.5f, shutdown.Threshold);
            Assert.Equal(3u, shutdown.Readings);
            Assert.Equal(9, shutdown.Relay_ModbusID);
            Assert.Equal(2, shutdown.Relay);
            Assert.False(shutdown.Value_Known);
            Upload("/lfs/config/RSDRules.csv", "7.HOLDING.100.FLOAT,=>,12.5,3,9,2\n");
            Assert.Equal(CommandStatus.Failed, patriot.RSD.Load());
            Assert.StartsWith("line 1:", patriot.LastError);

            // DOUT: fail state, erase
            Upload("/lfs/config/DOUTRules.csv", "3.COIL.5.NULL,==,1,1\n");
            Assert.Equal(CommandStatus.OK, patriot.DOUT.Load());
            Assert.Equal(CommandStatus.OK, patriot.DOUT.Refresh());
            Assert.True(DOUT.settings.GetRuleByNumber(1).FailClosed);
            // Erasing empties the table, so no DOUT rule is left for later tests.
            Assert.Equal(CommandStatus.OK, patriot.DOUT.Erase());
            Assert.Equal(CommandStatus.OK, patriot.DOUT.Refresh());
            Assert.Empty(DOUT.settings.Rules);

            // Source address cells may name a bit of a register
            Assert.True(sfRSD.TypeIsBool("100.3"));
            Assert.False(sfRSD.TypeIsBool("100"));
            Assert.True(sfRSD.TryParseRegAddr("100.3", out ushort address));
            Assert.Equal(100, address);
            Assert.False(sfRSD.TryParseRegAddr("100.16", out _));
        }

        /// <summary>
        /// Subscribes before calling Reboot, and the event stays set once signalled, so an early
        /// Rebooted is not missed. Unsubscribing in finally keeps handlers from piling up on the
        /// shared client.
        /// </summary>
        private void Reboot()
        {
            var rebooted = new ManualResetEventSlim();
            EventHandler handler = (s, e) => rebooted.Set();
            fixture.Patriot.Rebooted += handler;
            try
            {
                Assert.Equal(CommandStatus.OK, fixture.Patriot.Reboot());
                Assert.True(rebooted.Wait(RebootWaitMs), "Rebooted not raised");
            }
            finally
            {
                fixture.Patriot.Rebooted -= handler;
            }
        }

        /// <summary>
        /// Writes the text as UTF-8 bytes at path in the gateway's file system. The client sees the
        /// file only when a Load reads it.
        /// </summary>
        private void Upload(string path, string text)
        {
            fixture.Gateway.PutFile(path, Encoding.UTF8.GetBytes(text));
        }
    }
}
