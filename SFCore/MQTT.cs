using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace SFCore
{
    /// <summary>
    /// The gateway's MQTT client: the credentials of its three brokers (index 0..2), the client
    /// enable, connect and disconnect, the state of the connection, the status notifications and
    /// the TLS certificates of the security tags.
    /// Commands: "mqtt ..." (see the command set at the top of stubs/PatriotGateway/Program.cs).
    /// QoS, TLS level and TLS security tag go between the tool and this class as the display texts
    /// below (the windows' combo boxes hold them in this order) and as their enum values.
    /// </summary>
    public class MQTTPATRIoT
    {
        /// <summary>
        /// TLS level of a broker, in the order of TLSLevelStrings. The callers name the first four
        /// levels a second way too (DISABLED, ENCRYPT, VERIFY_CA, VERIFY_ALL): the same values.
        /// </summary>
        public enum TLS_LEVEL
        {
            TLS_DISABLED = 0,
            TLS_1_2 = 1,
            TLS_1_2_CLIENT_CERT = 2,
            TLS_1_3 = 3,
            TLS_1_3_CLIENT_CERT = 4,
            DISABLED = TLS_DISABLED,
            ENCRYPT = TLS_1_2,
            VERIFY_CA = TLS_1_2_CLIENT_CERT,
            VERIFY_ALL = TLS_1_3,
        }

        /// <summary>The TLS security tag of a broker: the certificate slot it uses (TAG0: none).</summary>
        public enum TLS_SEC_TAG
        {
            TAG0 = 0,
            TAG1 = 1,
            TAG2 = 2,
            TAG3 = 3,
            TAG4 = 4,
        }

        public enum QOS
        {
            QOS0 = 0,
            QOS1 = 1,
        }

        /// <summary>
        /// State of the MQTT connection. Connected/Disconnected are the same values as
        /// CONNECTED/DISCONNECTED, and ASSOCIATED (associated with a broker) is CONNECTED.
        /// </summary>
        public enum STATE
        {
            DISCONNECTED = 0,
            CONNECTING = 1,
            CONNECTED = 2,
            ASSOCIATED = CONNECTED,
            Disconnected = DISCONNECTED,
            Connected = CONNECTED,
        }

        /// <summary>
        /// The files a security tag holds: uploaded over SMP to /lfs/certs/tag&lt;N&gt;/ca.pem, cert.pem
        /// or key.pem (in this order), then taken up with LoadCertificate.
        /// </summary>
        public enum CERT_TYPE
        {
            CA_CERT = 0,
            CLIENT_CERT = 1,
            PRIVATE_KEY = 2,
        }

        /// <summary>Display texts of TLS_LEVEL, by value.</summary>
        public static readonly string[] TLSLevelStrings = { "Disabled", "TLS 1.2", "TLS 1.2 with Client Certificate", "TLS 1.3", "TLS 1.3 with Client Certificate" };
        /// <summary>Display texts of TLS_SEC_TAG, by value.</summary>
        public static readonly string[] TLSSecurityTagStrings = { "No Certificate", "Certificate 1", "Certificate 2", "Certificate 3", "Certificate 4" };
        /// <summary>Display texts of QOS, by value.</summary>
        public static readonly string[] QoSStrings = { "QoS 0 (At Most Once)", "QoS 1 (At Least Once)" };

        /// <summary>The hostnames of the FenleTec cloud broker.</summary>
        public static readonly string[] CloudHostnames = { "dev-mqtt1.cloud-broker.example" };

        public const int BrokerCount = 3;

        // The console's names of the CERT_TYPE values
        private static readonly string[] CertificateNames = { "ca", "cert", "key" };

        /// <summary>The settings of the three brokers, by broker index 0..2, as last read or set.</summary>
        public class MQTTCredentials
        {
            public string[] Hostname { get; } = { "", "", "" };
            public ushort[] Port { get; } = new ushort[BrokerCount];
            public string[] Username { get; } = { "", "", "" };
            /// <summary>The gateway gives no password back: as many '*' as it has characters.</summary>
            public string[] Password { get; } = { "", "", "" };
            public string[] ClientID { get; } = { "", "", "" };
            /// <summary>Seconds.</summary>
            public ushort[] Keepalive { get; } = new ushort[BrokerCount];
            public QOS[] QoS { get; } = new QOS[BrokerCount];
            public TLS_LEVEL[] TLSLevel { get; } = new TLS_LEVEL[BrokerCount];
            public TLS_SEC_TAG[] TLSSecurityTag { get; } = new TLS_SEC_TAG[BrokerCount];

            /// <summary>The broker's hostname is set and is not the FenleTec cloud.</summary>
            public bool HostnameIsCustom(int broker = 0)
            {
                return !string.IsNullOrEmpty(Hostname[broker]) && !IsCloudHostname(Hostname[broker]);
            }

            /// <summary>The broker is the FenleTec cloud.</summary>
            public bool HostnameIsSFCloud(int broker = 0)
            {
                return IsCloudHostname(Hostname[broker]);
            }

            /// <summary>The same test as HostnameIsSFCloud.</summary>
            public bool HostnameIsEvvoVo(int broker = 0)
            {
                return HostnameIsSFCloud(broker);
            }

            public string QoSString(int broker)
            {
                return Text(QoSStrings, (int)QoS[broker]);
            }

            public string TLSLevelString(int broker)
            {
                return Text(TLSLevelStrings, (int)TLSLevel[broker]);
            }

            public string TLSSecurityTagString(int broker)
            {
                return Text(TLSSecurityTagStrings, (int)TLSSecurityTag[broker]);
            }
        }

        private readonly PATRIoT patriot;

        internal MQTTPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
            patriot.Notification += OnNotification;
        }

        public MQTTCredentials Credentials { get; } = new MQTTCredentials();

        // Which files each security tag holds, by tag and CERT_TYPE (RefreshCertificates)
        private readonly bool[,] certificates = new bool[TLSSecurityTagStrings.Length, CertificateNames.Length];

        public bool MQTTClientEnabled { get; private set; }

        // Status of the connection
        public STATE State { get; private set; } = STATE.DISCONNECTED;
        /// <summary>The state as the gateway words it.</summary>
        public string StateString { get; private set; } = "";
        /// <summary>Time in the present state at StateElapsedLastSynced (local PC time).</summary>
        public TimeSpan StateElapsed { get; private set; } = new TimeSpan(0);
        public DateTime StateElapsedLastSynced { get; private set; }

        // The broker connected to or being connected to
        public string Hostname { get; private set; } = "";
        public bool HostnameIsCustom => !string.IsNullOrEmpty(Hostname) && !IsCloudHostname(Hostname);
        /// <summary>The broker's address; 0.0.0.0 while not known.</summary>
        public IPAddress IPAddress { get; private set; } = IPAddress.Any;
        public ushort Port { get; private set; }
        public TLS_LEVEL TLSLevel { get; private set; }
        public string TLSLevelString => Text(TLSLevelStrings, (int)TLSLevel);
        public TLS_SEC_TAG TLSSecurityTag { get; private set; }
        public QOS QoS { get; private set; }
        public string QoSString => Text(QoSStrings, (int)QoS);
        /// <summary>Seconds.</summary>
        public ushort Keepalive { get; private set; }

        /// <summary>The gateway reported a change of the MQTT state (already read into this object).</summary>
        public event EventHandler StatusChanged;

        /// <summary>Reads the client enable, the brokers' credentials and the state.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("mqtt get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Fill(PATRIoT.Values(reply));
            }
            return status;
        }

        public CommandStatus SetMQTTClientEnable(bool enable)
        {
            CommandStatus status = patriot.Command("mqtt set enable " + (enable ? "1" : "0"));
            if (status == CommandStatus.OK)
            {
                MQTTClientEnabled = enable;
            }
            return status;
        }

        /// <summary>The three brokers (broker 1: the FenleTec cloud) and the Sparkplug cloud settings back to the factory state.</summary>
        public CommandStatus SetMQTTFactoryReset()
        {
            return patriot.Command("mqtt default");
        }

        /// <summary>Connects the client (when it is disconnected).</summary>
        public CommandStatus Connect()
        {
            return patriot.Command("mqtt connect");
        }

        /// <summary>Drops the connection; an enabled client connects again on its own.</summary>
        public CommandStatus Disconnect()
        {
            return patriot.Command("mqtt disconnect");
        }

        public CommandStatus SetHostname(int broker, string hostname)
        {
            return SetBroker(broker, "host", hostname, () => Credentials.Hostname[broker] = hostname);
        }

        public CommandStatus SetPort(int broker, ushort port)
        {
            return SetBroker(broker, "port", port.ToString(CultureInfo.InvariantCulture), () => Credentials.Port[broker] = port);
        }

        public CommandStatus SetUsername(int broker, string username)
        {
            return SetBroker(broker, "username", username, () => Credentials.Username[broker] = username);
        }

        public CommandStatus SetPassword(int broker, string password)
        {
            return SetBroker(broker, "password", password, () => Credentials.Password[broker] = new string('*', (password ?? "").Length));
        }

        public CommandStatus SetClientID(int broker, string clientID)
        {
            return SetBroker(broker, "clientid", clientID, () => Credentials.ClientID[broker] = clientID);
        }

        /// <summary>Seconds.</summary>
        public CommandStatus SetKeepalive(int broker, ushort keepalive)
        {
            return SetBroker(broker, "keepalive", keepalive.ToString(CultureInfo.InvariantCulture), () => Credentials.Keepalive[broker] = keepalive);
        }

        /// <summary>qos: a display text of QoSStrings.</summary>
        public CommandStatus SetQoS(int broker, string qos)
        {
            int value = Array.IndexOf(QoSStrings, qos);
            return SetBroker(broker, "qos", EnumText(value, qos), () => Credentials.QoS[broker] = (QOS)value);
        }

        /// <summary>level: a display text of TLSLevelStrings.</summary>
        public CommandStatus SetTLSLevel(int broker, string level)
        {
            int value = Array.IndexOf(TLSLevelStrings, level);
            return SetBroker(broker, "tls", EnumText(value, level), () => Credentials.TLSLevel[broker] = (TLS_LEVEL)value);
        }

        /// <summary>tag: a display text of TLSSecurityTagStrings.</summary>
        public CommandStatus SetTLSSecurityTag(int broker, string tag)
        {
            int value = Array.IndexOf(TLSSecurityTagStrings, tag);
            return SetBroker(broker, "tag", EnumText(value, tag), () => Credentials.TLSSecurityTag[broker] = (TLS_SEC_TAG)value);
        }

        /// <summary>Reads which files each security tag (0..4) holds.</summary>
        public CommandStatus RefreshCertificates()
        {
            CommandStatus status = patriot.Command("mqtt cert show", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            Dictionary<string, string> values = PATRIoT.Values(reply);
            for (int tag = 0; tag < certificates.GetLength(0); tag++)
            {
                // "tag<N>=<ca 0|1>,<cert 0|1>,<key 0|1>"
                string[] present = values.TryGetValue("tag" + tag.ToString(CultureInfo.InvariantCulture), out string text) ? text.Split(',') : new string[0];
                for (int type = 0; type < certificates.GetLength(1); type++)
                {
                    certificates[tag, type] = type < present.Length && present[type].Trim() == "1";
                }
            }
            return status;
        }

        /// <summary>The tag holds the file, as last read with RefreshCertificates.</summary>
        public bool CertificatePresent(int tag, CERT_TYPE type)
        {
            return certificates[tag, (int)type];
        }

        /// <summary>The gateway takes up the file uploaded for the tag (ERROR when there is none).</summary>
        public CommandStatus LoadCertificate(int tag, CERT_TYPE type)
        {
            return patriot.Command("mqtt cert load " + tag.ToString(CultureInfo.InvariantCulture) + " " + CertificateNames[(int)type]);
        }

        public CommandStatus EraseCertificate(int tag, CERT_TYPE type)
        {
            return patriot.Command("mqtt cert erase " + tag.ToString(CultureInfo.InvariantCulture) + " " + CertificateNames[(int)type]);
        }

        internal static bool IsCloudHostname(string hostname)
        {
            return Array.Exists(CloudHostnames, cloud => string.Equals(cloud, hostname, StringComparison.OrdinalIgnoreCase));
        }

        private static string Text(string[] texts, int value)
        {
            return value >= 0 && value < texts.Length ? texts[value] : "";
        }

        // The value's number; a text that names none goes out as it is, for the gateway to refuse.
        private static string EnumText(int value, string text)
        {
            return value >= 0 ? value.ToString(CultureInfo.InvariantCulture) : (text ?? "");
        }

        // Brokers are numbered 1..3 on the console; the last argument is the rest of the line (may be empty).
        private CommandStatus SetBroker(int broker, string setting, string value, Action keep)
        {
            CommandStatus status = patriot.Command("mqtt broker " + (broker + 1).ToString(CultureInfo.InvariantCulture) + " " + setting + " " + (value ?? ""));
            if (status == CommandStatus.OK)
            {
                keep();
            }
            return status;
        }

        private void Fill(Dictionary<string, string> values)
        {
            if (values.TryGetValue("enabled", out string text)) MQTTClientEnabled = text == "1";
            for (int broker = 0; broker < BrokerCount; broker++)
            {
                string prefix = "broker" + (broker + 1).ToString(CultureInfo.InvariantCulture) + ".";
                if (values.TryGetValue(prefix + "host", out text)) Credentials.Hostname[broker] = text;
                if (Number(values, prefix + "port", out int number) && number <= ushort.MaxValue) Credentials.Port[broker] = (ushort)number;
                if (values.TryGetValue(prefix + "username", out text)) Credentials.Username[broker] = text;
                if (values.TryGetValue(prefix + "password", out text)) Credentials.Password[broker] = text;
                if (values.TryGetValue(prefix + "clientid", out text)) Credentials.ClientID[broker] = text;
                if (Number(values, prefix + "keepalive", out number) && number <= ushort.MaxValue) Credentials.Keepalive[broker] = (ushort)number;
                if (Number(values, prefix + "qos", out number) && number < QoSStrings.Length) Credentials.QoS[broker] = (QOS)number;
                if (Number(values, prefix + "tls", out number) && number < TLSLevelStrings.Length) Credentials.TLSLevel[broker] = (TLS_LEVEL)number;
                if (Number(values, prefix + "tag", out number) && number < TLSSecurityTagStrings.Length) Credentials.TLSSecurityTag[broker] = (TLS_SEC_TAG)number;
            }
            FillStatus(values);
        }

        private void FillStatus(Dictionary<string, string> values)
        {
            if (values.TryGetValue("state", out string text) && Enum.TryParse(text, false, out STATE state) && Enum.IsDefined(typeof(STATE), state)) State = state;
            if (values.TryGetValue("statestring", out text)) StateString = text;
            if (Number(values, "stateago", out int seconds))
            {
                StateElapsed = new TimeSpan(seconds);
                StateElapsedLastSynced = DateTime.Now;
            }
            if (values.TryGetValue("cur.host", out text)) Hostname = text;
            if (values.TryGetValue("cur.ip", out text)) IPAddress = IPAddress.TryParse(text, out IPAddress address) ? address : IPAddress.Any;
            if (Number(values, "cur.port", out int number) && number <= ushort.MaxValue) Port = (ushort)number;
            if (Number(values, "cur.tls", out number) && number < TLSLevelStrings.Length) TLSLevel = (TLS_LEVEL)number;
            if (Number(values, "cur.tag", out number) && number < TLSSecurityTagStrings.Length) TLSSecurityTag = (TLS_SEC_TAG)number;
            if (Number(values, "cur.qos", out number) && number < QoSStrings.Length) QoS = (QOS)number;
            if (Number(values, "cur.keepalive", out number) && number <= ushort.MaxValue) Keepalive = (ushort)number;
        }

        private static bool Number(Dictionary<string, string> values, string key, out int number)
        {
            number = 0;
            return values.TryGetValue(key, out string text) && int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number);
        }

        // "<evt> mqtt status": read the new state, then tell the listeners.
        private void OnNotification(string topic, string payload)
        {
            if (topic != "mqtt" || payload != "status")
            {
                return;
            }
            if (Refresh() == CommandStatus.OK)
            {
                StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public partial class PATRIoT
    {
        private MQTTPATRIoT mqtt;

        public MQTTPATRIoT MQTT => mqtt ??= new MQTTPATRIoT(this);
    }
}
