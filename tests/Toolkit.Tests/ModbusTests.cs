/*
 * Drives SFCore's RTU client, TCP client and remap API against the simulated gateway: map and
 * remap files are uploaded with PutFile, loaded through the API, then polled or shown and read
 * back. Poll turns the asynchronous StartPoll into a blocking call: it subscribes to PollCompleted
 * before starting, waits up to five seconds, unsubscribes, and only then refreshes the registers.
 * The fixture is shared across the class, so each test uploads the files it relies on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The Modbus clients' polls and the remap table, through SFCore against
    /// the gateway stand-in (its simulated Modbus servers: IDs 1 to 200 answer, addresses above
    /// 9999 get an exception).
    /// </summary>
    public class ModbusTests : IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// Shared by both tests, so the gateway keeps the files and settings each one leaves.
        /// </summary>
        private readonly GatewayFixture fixture;

        public ModbusTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void PollCompletesWithTheRegistersRead()
        {
            PATRIoT patriot = fixture.Patriot;
            Upload("/lfs/config/ModbusClient.csv",
                   "7.HOLDING.100.UINT16,Level\n7.HOLDING.102.FLOAT,Temperature\n220.HOLDING.1.UINT16,Nobody\n7.INPUT.10000.UINT16,Bad address\n");
            Assert.Equal(CommandStatus.OK, patriot.ModbusClient.LoadMap());
            // Refresh reads the client's settings, among them Enabled and PortName.
            Assert.Equal(CommandStatus.OK, patriot.ModbusClient.Refresh());
            // Port 2 runs the RTU client from the factory
            Assert.True(patriot.ModbusClient.Enabled);
            Assert.Equal("Port 2", patriot.ModbusClient.PortName);

            // Entries come back in file order.
            List<ModbusClient.MapEntry> first = Poll(patriot.ModbusClient);
            Assert.Equal(new[] { "Level", "Temperature", "Nobody", "Bad address" }, first.Select(e => e.Name));
            Assert.Equal(7, first[1].Path.SlaveID);
            Assert.Equal(102, first[1].Path.BaseAddress);
            Assert.Same(RegisterType.HOLDING, first[1].Path.RegisterType);
            Assert.Same(DataType.FLOAT, first[1].Path.DataType);
            Assert.False(first[0].Error);
            Assert.True(ushort.TryParse(first[0].Value, out _));
            Assert.False(first[1].Error);
            // The invariant culture keeps the check independent of the test machine's culture.
            Assert.True(float.TryParse(first[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _));
            Assert.True(first[2].Error);
            Assert.True(first[3].Error);
            // The simulated servers' values move on with every poll
            List<ModbusClient.MapEntry> second = Poll(patriot.ModbusClient);
            // Only the first entry is compared between the two polls.
            Assert.NotEqual(first[0].Value, second[0].Value);

            // The TCP client polls its own map once it is enabled and has a server
            Assert.Equal(CommandStatus.OK, patriot.ModbusTCPClient.EnableClient(true));
            Assert.Equal(CommandStatus.OK, patriot.ModbusTCPClient.SetServer("127.0.0.1"));
            // A COIL entry with data type NULL reads as "0" or "1".
            Upload("/lfs/config/ModbusTCPClient.csv", "3.COIL.5.NULL,Pump\n");
            Assert.Equal(CommandStatus.OK, patriot.ModbusTCPClient.LoadMap());
            List<ModbusClient.MapEntry> tcp = Poll(patriot.ModbusTCPClient);
            Assert.Single(tcp);
            Assert.False(tcp[0].Error);
            Assert.Contains(tcp[0].Value, new[] { "0", "1" });

            // A map line that names no register is refused with its line number, and the map kept
            Upload("/lfs/config/ModbusTCPClient.csv", "3.COIL.5.NULL,Pump\n3.TANK.7.UINT16,Bad\n");
            Assert.Equal(CommandStatus.Failed, patriot.ModbusTCPClient.LoadMap());
            Assert.StartsWith("line 2:", patriot.LastError);
            // After the refused load, RefreshRegisters shows the earlier one-entry map still in
            // place.
            Assert.Equal(CommandStatus.OK, patriot.ModbusTCPClient.RefreshRegisters());
            Assert.Equal("Pump", patriot.ModbusTCPClient.MapEntries.Single().Name);
        }

        [Fact]
        public void RemapTableIsLoadedAndReadBack()
        {
            PATRIoT patriot = fixture.Patriot;
            Assert.Equal(CommandStatus.OK, patriot.ModbusRemap.Erase());
            // Mode and fail mode are set before loading; called later with null they only query,
            // as the checks on Current_Mode and FailMode after them show.
            Assert.Equal(CommandStatus.OK, patriot.ModbusRemap.Mode("STANDARD"));
            Assert.Equal(CommandStatus.OK, patriot.ModbusRemap.Fail(ModbusRemap.FAIL_MODE.LOW_LAST.ToString()));
            // The first line's description contains a comma and is still read whole as "Flow,
            // daily"; the second line has an empty description.
            Upload("/lfs/config/ModbusRemap.csv", "250.HOLDING.5000.UINT16,12.INPUT.40.UINT16,Flow, daily\n250.HOLDING.5002.SINT16,3.HOLDING.7.SINT16,\n");
            Assert.Equal(CommandStatus.OK, patriot.ModbusRemap.Load());

            Assert.Equal(CommandStatus.OK, patriot.ModbusRemap.Show());
            Assert.Equal(CommandStatus.OK, patriot.ModbusRemap.Mode(null));
            Assert.Equal(CommandStatus.OK, patriot.ModbusRemap.Fail(null));
            Assert.Equal(ModbusRemap.MODE.STANDARD, patriot.ModbusRemap.Current_Mode);
            Assert.Equal(ModbusRemap.FAIL_MODE.LOW_LAST, patriot.ModbusRemap.FailMode);
            Assert.Equal(2, patriot.ModbusRemap.Remaps.Count);
            ModbusRemap.Remap flow = patriot.ModbusRemap.Remaps[0];
            Assert.Equal(5000, flow.GatewayPath.BaseAddress);
            // ModbusID and Address come back as strings, BaseAddress as a number.
            Assert.Equal("12", flow.ModbusID);
            Assert.Equal("40", flow.Address);
            Assert.Same(RegisterType.INPUT, flow.RegisterType);
            Assert.Equal("Flow, daily", flow.Description);
            Assert.True(ushort.TryParse(flow.Value.ToString(), out _));
            // A signed value reads as signed; the hex format shows the raw register
            ModbusRemap.Remap signed = patriot.ModbusRemap.Remaps[1];
            Assert.Same(DataType.SINT16, signed.DataType);
            // The simulated register for this signed entry reads negative.
            Assert.True(short.Parse(signed.Value.ToString(), CultureInfo.InvariantCulture) < 0);
            // Changing Value_Format changes how Value renders, here to a "0x" form.
            signed.Value_Format = DISPLAY_FORMAT.HEX;
            Assert.StartsWith("0x", signed.Value.ToString());

            // A gateway address outside 5000..6999 and an unknown fail mode are refused
            Upload("/lfs/config/ModbusRemap.csv", "250.HOLDING.7000.UINT16,12.INPUT.40.UINT16,\n");
            Assert.Equal(CommandStatus.Failed, patriot.ModbusRemap.Load());
            Assert.StartsWith("line 1:", patriot.LastError);
            Assert.Equal(CommandStatus.Failed, patriot.ModbusRemap.Fail("SIDEWAYS"));
            // Parsing an unknown fail mode gives NONE rather than an error, while Fail with the
            // same text fails; "Enabled" parses to the FLOAT mode.
            Assert.Equal(ModbusRemap.FAIL_MODE.NONE, patriot.ModbusRemap.ParseStringToFailMode("SIDEWAYS"));
            Assert.Equal(ModbusRemap.MODE.FLOAT, patriot.ModbusRemap.ParseStringToMode("Enabled"));
        }

        private void Upload(string path, string text)
        {
            fixture.Gateway.PutFile(path, Encoding.UTF8.GetBytes(text));
        }

        // StartPoll, wait for PollCompleted, read the registers
        private static List<ModbusClient.MapEntry> Poll(ModbusClientBase client)
        {
            // Subscribed before StartPoll so a poll that completes at once is not missed.
            var completed = new ManualResetEventSlim();
            EventHandler handler = (s, e) => completed.Set();
            client.PollCompleted += handler;
            try
            {
                Assert.Equal(CommandStatus.OK, client.StartPoll());
                Assert.True(completed.Wait(5000), "PollCompleted not raised");
            }
            finally
            {
                // Removed in finally so handlers do not pile up on clients shared across polls and
                // tests.
                client.PollCompleted -= handler;
            }
            Assert.Equal(CommandStatus.OK, client.RefreshRegisters());
            return client.MapEntries;
        }
    }
}
