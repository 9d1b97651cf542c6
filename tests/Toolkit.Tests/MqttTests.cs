/*
 * Checks the MQTT group of SFCore against the gateway fixture. Settings written through the
 * MQTTPATRIoT setters are checked as console values. Values written as raw console commands are
 * read back through Refresh into Credentials, and refused values must leave the old ones.
 * Connection events drive State, and certificate files are loaded and erased per tag. xUnit
 * creates the fixture once for the class, so settings one test leaves are where the next test
 * starts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The MQTT group through SFCore against the gateway stand-in: broker settings between their
    /// display texts, enums and the console, refusals, and the connection state with its events.
    /// </summary>
    public class MqttTests : IClassFixture<GatewayFixture>
    {
        /// <summary>
        /// Bound in milliseconds on one whole WaitForState call, not on each event within it.
        /// </summary>
        private const int WaitMs = 20000;
        private readonly GatewayFixture fixture;

        public MqttTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void BrokerSettingsGoOutAsNumbersAndReadBackIntoTheirEnums()
        {
            PATRIoT patriot = fixture.Patriot;
            MQTTPATRIoT mqtt = patriot.MQTT;

            // Display texts out: the console gets the values' numbers
            Assert.Equal(CommandStatus.OK, mqtt.SetTLSLevel(1, "TLS 1.2 with Client Certificate"));
            Assert.Equal(CommandStatus.OK, mqtt.SetTLSSecurityTag(1, "Certificate 3"));
            Assert.Equal(CommandStatus.OK, mqtt.SetQoS(1, "QoS 0 (At Most Once)"));
            Assert.Equal(CommandStatus.OK, mqtt.SetHostname(1, "broker.example.org"));
            Assert.Equal(CommandStatus.OK, mqtt.SetPassword(1, "pass word"));
            // Setter index 1 is broker 2 on the console: the TLS text reads back under broker2.tls
            // as 2, Certificate 3 as 3, and QoS 0 as 0.
            Dictionary<string, string> gateway = Get("mqtt get");
            Assert.Equal("2", gateway["broker2.tls"]);
            Assert.Equal("3", gateway["broker2.tag"]);
            Assert.Equal("0", gateway["broker2.qos"]);
            Assert.Equal("broker.example.org", gateway["broker2.host"]);

            // Numbers in: read back into the enums and their display texts
            Assert.Equal(CommandStatus.OK, patriot.Command("mqtt broker 3 tls 3"));
            // Console broker 3 is index 2 in the Credentials arrays read below, so tls 3 there
            // comes back as TLS_1_3 with the text TLS 1.3.
            Assert.Equal(CommandStatus.OK, patriot.Command("mqtt broker 3 qos 1"));
            Assert.Equal(CommandStatus.OK, patriot.Command("mqtt broker 3 tag 0"));
            Assert.Equal(CommandStatus.OK, patriot.Command("mqtt broker 3 keepalive 90"));
            Assert.Equal(CommandStatus.OK, mqtt.Refresh());
            // This reference is read again after the later Refresh calls, so those assertions rely
            // on it showing the refreshed values.
            MQTTPATRIoT.MQTTCredentials credentials = mqtt.Credentials;
            Assert.Equal(MQTTPATRIoT.TLS_LEVEL.TLS_1_3, credentials.TLSLevel[2]);
            Assert.Equal("TLS 1.3", credentials.TLSLevelString(2));
            Assert.Equal(MQTTPATRIoT.QOS.QOS1, credentials.QoS[2]);
            Assert.Equal("QoS 1 (At Least Once)", credentials.QoSString(2));
            Assert.Equal(MQTTPATRIoT.TLS_SEC_TAG.TAG0, credentials.TLSSecurityTag[2]);
            Assert.Equal("No Certificate", credentials.TLSSecurityTagString(2));
            Assert.Equal(90, credentials.Keepalive[2]);
            // Broker 2's values, written through the setters at the start, still read back after
            // the console writes to broker 3.
            Assert.Equal(MQTTPATRIoT.TLS_LEVEL.TLS_1_2_CLIENT_CERT, credentials.TLSLevel[1]);
            Assert.Equal("Certificate 3", credentials.TLSSecurityTagString(1));
            // The password comes back as one '*' per character
            Assert.Equal("*********", credentials.Password[1]);

            // Broker 1 is the cloud from the factory; a hostname of its own makes it custom
            Assert.Equal(CommandStatus.OK, mqtt.SetMQTTFactoryReset());
            Assert.Equal(CommandStatus.OK, mqtt.Refresh());
            Assert.True(credentials.HostnameIsSFCloud());
            Assert.True(credentials.HostnameIsEvvoVo(0));
            Assert.False(credentials.HostnameIsCustom(0));
            // The factory reset also cleared the hostname given to broker 2 at the start of the
            // test.
            Assert.Equal("", credentials.Hostname[1]);
            Assert.Equal(CommandStatus.OK, mqtt.SetHostname(0, "mqtt.plant.example"));
            Assert.Equal(CommandStatus.OK, mqtt.Refresh());
            Assert.True(credentials.HostnameIsCustom());
            Assert.False(credentials.HostnameIsSFCloud(0));
        }

        [Fact]
        public void RefusedBrokerSettingsFailAndKeepTheirValue()
        {
            PATRIoT patriot = fixture.Patriot;
            MQTTPATRIoT mqtt = patriot.MQTT;
            // Known values go in first, keepalive 120 and TLS 1.3 on index 0, so the reads at the
            // end can show that no refusal below changed them.
            Assert.Equal(CommandStatus.OK, mqtt.SetKeepalive(0, 120));
            Assert.Equal(CommandStatus.OK, mqtt.SetTLSLevel(0, "TLS 1.3"));

            // A text that names no TLS level goes out as it is and is refused
            Assert.Equal(CommandStatus.Failed, mqtt.SetTLSLevel(0, "Enabled, Verify CA"));
            Assert.Contains("TLS level", patriot.LastError);
            Assert.Equal(CommandStatus.Failed, mqtt.SetQoS(0, "QoS 2"));
            Assert.Contains("QoS", patriot.LastError);
            // 29 is one below 30, the lowest keepalive the message names, so it is refused and 120
            // stays.
            Assert.Equal(CommandStatus.Failed, mqtt.SetKeepalive(0, 29));
            Assert.Contains("30 to 1500", patriot.LastError);
            // Port 0 is refused too; only the status is checked here, not LastError.
            Assert.Equal(CommandStatus.Failed, mqtt.SetPort(0, 0));

            Assert.Equal(CommandStatus.OK, mqtt.Refresh());
            Assert.Equal(120, mqtt.Credentials.Keepalive[0]);
            Assert.Equal(MQTTPATRIoT.TLS_LEVEL.TLS_1_3, mqtt.Credentials.TLSLevel[0]);
        }

        [Fact]
        public void ConnectionStateFollowsTheGatewayEvents()
        {
            PATRIoT patriot = fixture.Patriot;
            MQTTPATRIoT mqtt = patriot.MQTT;
            Assert.Equal(CommandStatus.OK, mqtt.SetMQTTClientEnable(true));
            Assert.Equal(CommandStatus.OK, mqtt.SetHostname(0, "10.9.8.7"));
            Assert.Equal(CommandStatus.OK, mqtt.SetPort(0, 1883));
            // AutoResetEvent keeps a Set raised before WaitOne, so an event that fires between
            // reading State and waiting is not lost; each WaitOne consumes one Set.
            var changed = new AutoResetEvent(false);
            EventHandler handler = (s, e) => changed.Set();
            // Subscribed before Refresh so the state changes Refresh sets off reach the handler.
            mqtt.StatusChanged += handler;
            try
            {
                Assert.Equal(CommandStatus.OK, mqtt.Refresh());
                WaitForState(mqtt, changed, MQTTPATRIoT.STATE.CONNECTED);
                Assert.Equal(CommandStatus.OK, mqtt.Disconnect());
                WaitForState(mqtt, changed, MQTTPATRIoT.STATE.DISCONNECTED);
                Assert.Equal(CommandStatus.OK, mqtt.Connect());
                // Connect must be seen passing through CONNECTING before CONNECTED; each wait ends
                // as soon as State reads the value asked for.
                WaitForState(mqtt, changed, MQTTPATRIoT.STATE.CONNECTING);
                WaitForState(mqtt, changed, MQTTPATRIoT.STATE.CONNECTED);
                // Connected to the broker set, whose details are read with the state
                Assert.Equal("10.9.8.7", mqtt.Hostname);
                Assert.Equal("10.9.8.7", mqtt.IPAddress.ToString());
                Assert.Equal(1883, mqtt.Port);
                Assert.True(mqtt.HostnameIsCustom);
                Assert.StartsWith("Connected", mqtt.StateString);
                Assert.True(mqtt.StateElapsed.TotalSeconds < 5);

                // A disabled client drops and cannot connect
                Assert.Equal(CommandStatus.OK, mqtt.SetMQTTClientEnable(false));
                WaitForState(mqtt, changed, MQTTPATRIoT.STATE.DISCONNECTED);
                Assert.Equal(CommandStatus.Failed, mqtt.Connect());
                Assert.Equal("MQTT client is disabled", patriot.LastError);
            }
            finally
            {
                // The handler comes off first, and the re-enable result is not asserted, so a
                // failure here cannot hide one thrown in the try block; later tests find the
                // client enabled.
                mqtt.StatusChanged -= handler;
                mqtt.SetMQTTClientEnable(true);
            }
        }

        [Fact]
        public void SecurityTagCertificatesAreLoadedFromTheirFiles()
        {
            PATRIoT patriot = fixture.Patriot;
            MQTTPATRIoT mqtt = patriot.MQTT;
            // Tag 2 gets a PEM-shaped ca.pem and a key.pem that is not PEM; tag 3 gets no file at
            // all.
            fixture.Gateway.PutFile("/lfs/certs/tag2/ca.pem", Encoding.ASCII.GetBytes("-----BEGIN CERTIFICATE-----\nMIIB\n-----END CERTIFICATE-----\n"));
            fixture.Gateway.PutFile("/lfs/certs/tag2/key.pem", Encoding.ASCII.GetBytes("not a key"));
            Assert.Equal(CommandStatus.OK, mqtt.LoadCertificate(2, MQTTPATRIoT.CERT_TYPE.CA_CERT));
            Assert.Equal(CommandStatus.Failed, mqtt.LoadCertificate(2, MQTTPATRIoT.CERT_TYPE.PRIVATE_KEY));
            Assert.Contains("not a PEM file", patriot.LastError);
            // Tag 3 has no cert.pem, so the load fails and LastError names the path it looked for.
            Assert.Equal(CommandStatus.Failed, mqtt.LoadCertificate(3, MQTTPATRIoT.CERT_TYPE.CLIENT_CERT));
            Assert.Contains("/lfs/certs/tag3/cert.pem", patriot.LastError);

            // Presence is read after RefreshCertificates; of the three loads only the tag 2 CA
            // succeeded, so only it reads as present.
            Assert.Equal(CommandStatus.OK, mqtt.RefreshCertificates());
            Assert.True(mqtt.CertificatePresent(2, MQTTPATRIoT.CERT_TYPE.CA_CERT));
            Assert.False(mqtt.CertificatePresent(2, MQTTPATRIoT.CERT_TYPE.PRIVATE_KEY));
            Assert.False(mqtt.CertificatePresent(3, MQTTPATRIoT.CERT_TYPE.CLIENT_CERT));
            Assert.Equal(CommandStatus.OK, mqtt.EraseCertificate(2, MQTTPATRIoT.CERT_TYPE.CA_CERT));
            Assert.Equal(CommandStatus.OK, mqtt.RefreshCertificates());
            Assert.False(mqtt.CertificatePresent(2, MQTTPATRIoT.CERT_TYPE.CA_CERT));
        }

        /// <summary>
        /// Runs a console command, requires OK, and turns the reply lines into a key to value map
        /// through PATRIoT.Values, read above with keys like broker2.tls.
        /// </summary>
        private Dictionary<string, string> Get(string command)
        {
            Assert.Equal(CommandStatus.OK, fixture.Patriot.Command(command, out List<string> reply));
            return PATRIoT.Values(reply);
        }

        // Waits for a StatusChanged that leaves the state read as expected
        private static void WaitForState(MQTTPATRIoT mqtt, AutoResetEvent changed, MQTTPATRIoT.STATE expected)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(WaitMs);
            // State is read before any wait, so a state already reached returns at once; otherwise
            // each StatusChanged wakes the loop to read it again.
            while (mqtt.State != expected)
            {
                int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                // left > 0 is tested first because WaitOne(-1) waits forever and smaller negatives
                // throw. A passed deadline or a timed-out WaitOne fails with the state then read.
                Assert.True(left > 0 && changed.WaitOne(left), "MQTT state " + expected + " not reported; it is " + mqtt.State);
            }
        }
    }
}
