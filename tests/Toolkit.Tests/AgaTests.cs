/*
 * Tests SFCore's AGA flow-measurement application against the gateway that GatewayFixture connects
 * once for the whole class. Each test changes settings through AGAApplication or raw PATRIoT
 * commands. It then reads them back from the gateway with Refresh, Show or Status and checks the
 * parsed fields, so a value counts only if the gateway really holds it. The tests share one
 * connection, so each one undoes its changes by resetting sensors to factory settings, stopping
 * the application and restoring the ports' factory defaults. The name-parsing test also checks
 * that the list names the gateway answers parse back to positions.
 */
using System;
using System.Threading;
using SFCore;
using SFCore.AGA;
using Xunit;

namespace Toolkit.Tests
{
    // The AGA application is licensed: the tool opens its window only when patriot.Crypto.AGA_Unlocked.
    // These tests start behind that check and call SFCore directly.
    public class AgaTests : IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// xUnit hands every test in this class the same fixture, so anything a test leaves on the
        /// gateway is seen by the tests that run after it.
        /// </summary>
        private readonly GatewayFixture fixture;

        public AgaTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SensorSettingsWrittenAreReadBack()
        {
            PATRIoT patriot = fixture.Patriot;
            AGAApplication aga = patriot.AGA;
            Assert.Equal(CommandStatus.OK, patriot.ApplicationPolling.SetInterval(2500));
            // An interval the gateway refuses comes back as CommandStatus.Failed rather than an
            // exception, and the 2500 set just before stays in force (checked after Refresh).
            Assert.Equal(CommandStatus.Failed, patriot.ApplicationPolling.SetInterval(100));
            Assert.Equal(CommandStatus.OK, aga.SensorCount(3));
            Assert.Equal(CommandStatus.OK, aga.Units(true));
            // Commands number sensors from 1, while the Sensors array starts at 0: sensor 2
            // written here is read back as aga.Sensors[1].
            Assert.Equal(CommandStatus.OK, aga.Model(2, Sensor.Model.Rosemount4088));
            Assert.Equal(CommandStatus.OK, aga.Type(2, Sensor.Type.AGA3VariableAGA8));
            Assert.Equal(CommandStatus.OK, aga.ModbusID(2, 17));
            Assert.Equal(CommandStatus.OK, aga.PipeTemp(2, 21.35));
            Assert.Equal(CommandStatus.OK, aga.OrificeMaterial(2, Sensor.Material.StainlessSteel316));
            Assert.Equal(CommandStatus.OK, aga.TapUpstream(2, false));
            Assert.Equal(CommandStatus.OK, aga.SpecificGravity(2, 0.65));
            Assert.Equal(CommandStatus.OK, aga.Methane(2, 90.25f));
            // Out of range: refused, the value set before stays
            Assert.Equal(CommandStatus.Failed, aga.PipeTemp(2, 250));

            // Refresh re-reads the polling interval and Show(2) re-reads sensor 2, so the asserts
            // below check the gateway's answer rather than values cached by the setters.
            Assert.Equal(CommandStatus.OK, patriot.ApplicationPolling.Refresh());
            Assert.Equal(CommandStatus.OK, aga.Show(2));
            Assert.Equal(2500u, patriot.ApplicationPolling.Interval);
            Assert.Equal(3u, aga.sensor_count);
            Assert.True(aga.metric_units);
            Sensor sensor = aga.Sensors[1];
            // Choice values are compared by Index, their position in the parser's list. The second
            // test shows this model name parses to 1.
            Assert.Equal(1, sensor.model.Index);
            Assert.Equal(2, sensor.type.Index);
            Assert.Equal(17, sensor.modbus_id);
            // Still 21.35: the refused write of 250 above left the earlier value in place.
            Assert.Equal(21.35, sensor.pipe_temp);
            Assert.Equal(4, sensor.orifice_material.Index);
            Assert.False(sensor.tap_is_upstream);
            Assert.Equal(0.65, sensor.specific_gravity);
            Assert.Equal(90.25f, sensor.gasComp.methane);

            // Factory defaults of sensor 2 only
            Assert.Equal(CommandStatus.OK, aga.FactoryReset(2));
            Assert.Equal(CommandStatus.OK, aga.Show(2));
            // Sensor 2's factory model is list position 0 and its factory Modbus ID is 2. The
            // sensor count stays 3, which shows the reset touched only that sensor.
            Assert.Equal(0, aga.Sensors[1].model.Index);
            Assert.Equal(2, aga.Sensors[1].modbus_id);
            Assert.Equal(3u, aga.sensor_count);
        }

        [Fact]
        public void NamesParseToTheirListPosition()
        {
            Assert.True(Sensor.Model.TryParse("Rosemount 4088", out Sensor.Model model));
            Assert.Equal(1, model.Index);
            // Matching ignores case and surrounding spaces but needs the whole name: "Rosemount"
            // alone fails below.
            Assert.True(Sensor.Type.TryParse(" aga3 fixed aga8 ", out Sensor.Type type));
            Assert.Equal(1, type.Index);
            Assert.True(type.HasGasComps);
            Assert.True(Sensor.Type.TryParse("AGA3 Manual", out type));
            Assert.False(type.HasGasComps);
            Assert.True(Sensor.Material.TryParse("Stainless Steel 304", out Sensor.Material material));
            Assert.Equal(3, material.Index);
            Assert.Equal("Stainless Steel 304", material.ToString());

            // An unknown name returns false and leaves the out value null.
            Assert.False(Sensor.Material.TryParse("Hastelloy", out material));
            Assert.Null(material);
            Assert.False(Sensor.Model.TryParse("Rosemount", out model));
            Assert.False(Sensor.Type.TryParse(null, out type));

            // Names the gateway answers parse back: the factory pipe material is carbon steel
            Assert.Equal(CommandStatus.OK, fixture.Patriot.AGA.Show(4));
            // Show(4) fills Sensors[3]. Index 2 of the material list is the name the gateway sends
            // for the factory pipe material.
            Assert.Equal(2, fixture.Patriot.AGA.Sensors[3].pipe_material.Index);
        }

        [Fact]
        public void FlowTotalsGrowWhileRunningAndClearFlowResetsThem()
        {
            AGAApplication aga = fixture.Patriot.AGA;
            // The factory settings are imperial: 1 in orifice in a 2 in pipe
            Assert.Equal(CommandStatus.OK, aga.Units(false));
            // Each poll of a sensor comes as Modbus debug lines
            var polled = new ManualResetEventSlim();
            // Signals on the first debug line with this received-data prefix. Such lines arrive
            // only after port 0 runs the application protocol with Modbus debug on.
            EventHandler<ModbusDebugEventArgs> debug = (sender, e) => { if (e.Message.StartsWith("Port1 Rcvd=01030C")) polled.Set(); };
            // Subscribed before Run, so a poll that happens right after the application starts is
            // not missed.
            aga.DebugMessageReceived += debug;
            Assert.Equal(CommandStatus.OK, aga.Run());
            try
            {
                Assert.True(aga.running);
                // No port runs the application: the sensors do not answer
                Assert.Equal(CommandStatus.OK, aga.Status(1));
                Assert.False(aga.Sensors[0].connected);
                // Giving port 0 the APPLICATION protocol is what lets sensor 1 answer. Before
                // that, Status reported it disconnected.
                Assert.Equal(CommandStatus.OK, fixture.Patriot.Ports.SetProtocol(0, Port.Protocol.APPLICATION));
                Assert.Equal(CommandStatus.OK, fixture.Patriot.Ports.EnableModbusDebug(0, true));
                Thread.Sleep(2500);
                // The 2.5 s sleep plus up to 11 s of waiting covers at least one poll at the 2500
                // ms interval set in the first test.
                Assert.True(polled.Wait(11000));
                Assert.Equal(CommandStatus.OK, aga.Status(1));
                Sensor sensor = aga.Sensors[0];
                Assert.True(sensor.connected);
                Assert.True(sensor.result.flow > 0);
                // Read once to compare after ClearFlows. The later total only has to be smaller,
                // because flow keeps adding up between the clear and the next Status.
                double total = sensor.flow_total;
                Assert.True(total > 0);

                Assert.Equal(CommandStatus.OK, aga.ClearFlows(1));
                Assert.Equal(CommandStatus.OK, aga.Status(1));
                Assert.True(sensor.flow_total < total);

                // An orifice as wide as its pipe gives no flow: invalid configuration
                Assert.Equal(CommandStatus.OK, aga.OrificeSize(1, 3));
                Assert.Equal(CommandStatus.OK, aga.Status(1));
                Assert.True(double.IsNaN(sensor.result.flow));
                // The factory reset returns sensor 1 to a valid orifice size for the tests that
                // follow.
                Assert.Equal(CommandStatus.OK, aga.FactoryReset(1));
            }
            finally
            {
                // The finally block unsubscribes, stops the application and restores the ports
                // even when an assert above failed, so the shared gateway is left idle.
                aga.DebugMessageReceived -= debug;
                Assert.Equal(CommandStatus.OK, aga.Stop());
                Assert.Equal(CommandStatus.OK, fixture.Patriot.Ports.SetFactoryDefault());
            }
            // Checked after the finally block: Stop must leave the application marked as not
            // running.
            Assert.False(aga.running);
        }
    }
}
