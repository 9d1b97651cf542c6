// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the MQTT client and its
// three brokers. The settings are kept in memory and read back (passwords only as '*' of their
// length). No broker is contacted: an enabled client on a network that is up "connects" to the
// first broker with a hostname after a moment (its address is made up from the hostname unless
// the hostname is an address), drops on disconnect or when the client or the network goes, and
// tries again every few seconds. Broker changes take effect at the next connection. A
// "<evt> mqtt status" goes out at every change of state. Each TLS security tag holds the PEM
// files (CA certificate, client certificate, private key) taken up from the files uploaded over
// SMP to /lfs/certs/tag<N>/.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private class MqttBroker
        {
            public string Host = "";
            public int Port = 8883;
            public string Username = "";
            public string Password = "";
            public string ClientID = Serial;
            public int Keepalive = 60;
            public int Qos = 1;
            public int Tls = 1;
            public int Tag;
        }

        private const string MqttCloudHostname = "dev-mqtt1.cloud-broker.example";
        private const int MqttBrokerCount = 3;
        private const int MqttConnectSeconds = 2;
        private const int MqttRetrySeconds = 5;
        private const int MqttTextLength = 128;
        private static readonly string[] MqttStateStrings = { "Disconnected", "Connecting", "Connected" };
        private const int MqttTagCount = 5;
        private static readonly string[] MqttCertificateNames = { "ca", "cert", "key" };

        private bool mqttEnabled;
        private MqttBroker[] mqttBrokers;
        // DISCONNECTED, CONNECTING, CONNECTED, since when, to which broker (-1: none)
        private string mqttState = "DISCONNECTED";
        private DateTime mqttStateSince = DateTime.UtcNow;
        private int mqttBroker = -1;
        private DateTime mqttRetryAt = DateTime.UtcNow;
        // The PEM text each security tag holds, by tag and ca/cert/key (null: none)
        private string[,] mqttCertificates = new string[MqttTagCount, 3];

        partial void RegisterMqtt()
        {
            mqttEnabled = true;
            DefaultMqttBrokers();
            FactoryDefaults += () =>
            {
                mqttEnabled = true;
                DefaultMqttBrokers();
                mqttCertificates = new string[MqttTagCount, 3];
            };

            On("mqtt get", (session, args, reply) =>
            {
                reply.Add("enabled=" + NetworkFlag(mqttEnabled));
                for (int index = 0; index < MqttBrokerCount; index++)
                {
                    MqttBroker broker = mqttBrokers[index];
                    string prefix = "broker" + (index + 1) + ".";
                    reply.Add(prefix + "host=" + broker.Host);
                    reply.Add(prefix + "port=" + broker.Port);
                    reply.Add(prefix + "username=" + broker.Username);
                    reply.Add(prefix + "password=" + new string('*', broker.Password.Length));
                    reply.Add(prefix + "clientid=" + broker.ClientID);
                    reply.Add(prefix + "keepalive=" + broker.Keepalive);
                    reply.Add(prefix + "qos=" + broker.Qos);
                    reply.Add(prefix + "tls=" + broker.Tls);
                    reply.Add(prefix + "tag=" + broker.Tag);
                }
                reply.Add("state=" + mqttState);
                reply.Add("statestring=" + MqttStateStrings[MqttStateIndex()] + (mqttBroker >= 0 ? " (Broker " + (mqttBroker + 1) + ")" : ""));
                reply.Add("stateago=" + (long)(DateTime.UtcNow - mqttStateSince).TotalSeconds);
                MqttBroker current = mqttBroker >= 0 ? mqttBrokers[mqttBroker] : null;
                reply.Add("cur.host=" + (current?.Host ?? ""));
                reply.Add("cur.ip=" + (current != null ? MqttBrokerAddress(current.Host) : ""));
                reply.Add("cur.port=" + (current?.Port ?? 0));
                reply.Add("cur.tls=" + (current?.Tls ?? 0));
                reply.Add("cur.tag=" + (current?.Tag ?? 0));
                reply.Add("cur.qos=" + (current?.Qos ?? 0));
                reply.Add("cur.keepalive=" + (current?.Keepalive ?? 0));
            });

            On("mqtt set enable", (session, args, reply) =>
            {
                if (args.Length != 1) throw new CommandError("usage: mqtt set enable <0|1>");
                mqttEnabled = NetworkOnOff(args[0]);
                mqttRetryAt = DateTime.UtcNow;
                if (!mqttEnabled) SetMqttState("DISCONNECTED", -1);
            });

            On("mqtt broker", (session, args, reply) =>
            {
                if (args.Length < 2) throw new CommandError("usage: mqtt broker <1|2|3> <setting> [value]");
                if (!int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out int number) || number < 1 || number > MqttBrokerCount)
                {
                    throw new CommandError("broker must be 1 to 3: " + args[0]);
                }
                MqttBroker broker = mqttBrokers[number - 1];
                string value = Rest(args, 2);
                switch (args[1].ToLowerInvariant())
                {
                    case "host":
                        broker.Host = MqttText(value, "hostname");
                        break;
                    case "port":
                        broker.Port = MqttNumber(value, 1, 65535, "port");
                        break;
                    case "username":
                        broker.Username = MqttText(value, "username");
                        break;
                    case "password":
                        broker.Password = MqttText(value, "password");
                        break;
                    case "clientid":
                        broker.ClientID = MqttText(value, "client ID");
                        break;
                    case "keepalive":
                        broker.Keepalive = MqttNumber(value, 30, 1500, "keepalive (seconds)");
                        break;
                    case "qos":
                        broker.Qos = MqttNumber(value, 0, 1, "QoS");
                        break;
                    case "tls":
                        broker.Tls = MqttNumber(value, 0, 4, "TLS level");
                        break;
                    case "tag":
                        broker.Tag = MqttNumber(value, 0, 4, "TLS security tag");
                        break;
                    default:
                        throw new CommandError("unknown broker setting: " + args[1]);
                }
            });

            On("mqtt default", (session, args, reply) =>
            {
                DefaultMqttBrokers();
                DefaultSparkplugCloud();
                Notify("sparkplug", "status");
            });

            On("mqtt connect", (session, args, reply) =>
            {
                if (!mqttEnabled) throw new CommandError("MQTT client is disabled");
                if (!NetworkUp()) throw new CommandError("network is down");
                if (mqttState != "DISCONNECTED") throw new CommandError("MQTT is " + mqttState.ToLowerInvariant() + " already");
                if (!MqttStartConnecting()) throw new CommandError("no broker hostname set");
            });

            On("mqtt disconnect", (session, args, reply) =>
            {
                SetMqttState("DISCONNECTED", -1);
                mqttRetryAt = DateTime.UtcNow.AddSeconds(MqttRetrySeconds);
            });

            On("mqtt cert show", (session, args, reply) =>
            {
                for (int tag = 0; tag < MqttTagCount; tag++)
                {
                    reply.Add("tag" + tag + "=" + string.Join(",", Enumerable.Range(0, 3).Select(type => NetworkFlag(mqttCertificates[tag, type] != null))));
                }
            });

            On("mqtt cert load", (session, args, reply) =>
            {
                MqttCertificateArgs(args, out int tag, out int type);
                string path = "/lfs/certs/tag" + tag + "/" + MqttCertificateNames[type] + ".pem";
                byte[] file = GetFile(path);
                if (file == null) throw new CommandError("file not found: " + path);
                string pem = Encoding.ASCII.GetString(file);
                // Only the "-----BEGIN " marker is checked here; the certificate or key inside is
                // not parsed.
                if (!pem.Contains("-----BEGIN ")) throw new CommandError("not a PEM file: " + path);
                mqttCertificates[tag, type] = pem;
            });

            On("mqtt cert erase", (session, args, reply) =>
            {
                MqttCertificateArgs(args, out int tag, out int type);
                mqttCertificates[tag, type] = null;
            });

            Tick += MqttTick;
        }

        // "<tag 0..4> ca|cert|key"
        private static void MqttCertificateArgs(string[] args, out int tag, out int type)
        {
            if (args.Length != 2) throw new CommandError("usage: mqtt cert load|erase <0..4> ca|cert|key");
            tag = MqttNumber(args[0], 0, MqttTagCount - 1, "security tag");
            type = Array.IndexOf(MqttCertificateNames, args[1].ToLowerInvariant());
            if (type < 0) throw new CommandError("certificate type must be ca, cert or key: " + args[1]);
        }

        private void DefaultMqttBrokers()
        {
            mqttBrokers = new MqttBroker[MqttBrokerCount];
            for (int index = 0; index < MqttBrokerCount; index++) mqttBrokers[index] = new MqttBroker();
            // Broker 1 is the FenleTec cloud
            mqttBrokers[0].Host = MqttCloudHostname;
        }

        private int MqttStateIndex()
        {
            return mqttState == "CONNECTED" ? 2 : mqttState == "CONNECTING" ? 1 : 0;
        }

        private void SetMqttState(string state, int broker)
        {
            if (state == mqttState && broker == mqttBroker) return;
            mqttState = state;
            mqttBroker = broker;
            mqttStateSince = DateTime.UtcNow;
            Notify("mqtt", "status");
            SparkplugMqttChanged();
        }

        // Starts connecting to the first broker with a hostname; false when there is none.
        private bool MqttStartConnecting()
        {
            int broker = Array.FindIndex(mqttBrokers, b => b.Host.Length > 0);
            if (broker < 0) return false;
            SetMqttState("CONNECTING", broker);
            return true;
        }

        private void MqttTick()
        {
            DateTime now = DateTime.UtcNow;
            if (!mqttEnabled || !NetworkUp())
            {
                SetMqttState("DISCONNECTED", -1);
            }
            else if (mqttState == "DISCONNECTED" && now >= mqttRetryAt)
            {
                if (!MqttStartConnecting()) mqttRetryAt = now.AddSeconds(MqttRetrySeconds);
            }
            else if (mqttState == "CONNECTING" && (now - mqttStateSince).TotalSeconds >= MqttConnectSeconds)
            {
                // The connection always succeeds after MqttConnectSeconds, whatever the port,
                // credentials, client ID, TLS level or security tag and whether the tag holds any
                // certificates. A real MQTT client would stay unconnected when the broker cannot
                // be reached or refuses the login or the TLS handshake.
                SetMqttState("CONNECTED", mqttBroker);
            }
        }

        // The broker's address: the hostname when it is one, else one made up from the name
        // (documentation range 192.0.2.x: nothing is looked up).
        private static string MqttBrokerAddress(string host)
        {
            if (IPAddress.TryParse(host, out IPAddress address)) return address.ToString();
            int sum = 0;
            foreach (char c in host.ToLowerInvariant()) sum = (sum * 31 + c) % 253;
            return "192.0.2." + (sum + 1);
        }

        private static string MqttText(string value, string what)
        {
            if (value.Length > MqttTextLength) throw new CommandError(what + " longer than " + MqttTextLength + " characters");
            return value;
        }

        private static int MqttNumber(string value, int min, int max, string what)
        {
            if (!int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out int number) || number < min || number > max)
            {
                throw new CommandError(what + " must be " + min + " to " + max + ": " + value);
            }
            return number;
        }
    }
}
