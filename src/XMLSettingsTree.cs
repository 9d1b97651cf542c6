/*
 * Defines a fixed schema of device settings as nested string-keyed dictionaries and uses it to
 * move the nodes of a Windows Forms tree to and from an XML file. SettingsGroups maps each
 * top-level group to its dictionary of entries, and each entry is a plain value, a table of string
 * rows, or (only at the top level) a nested group. Writing walks the checked nodes, keeping only
 * those whose Name is a key at their level, and emits group elements, leaf elements holding the
 * text after the label's tab, and table elements built from the schema's shared Table lists.
 * Reading finds a root Settings element and rebuilds nodes named after the elements, labelling
 * leaves with the schema Text plus the value and putting table rows in each node's Tag. The same
 * keys serve as XML element names and TreeNode names, so both directions must agree on them.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SyreMex
{
    /// <summary>
    /// Static, so the schema dictionaries and their Table lists are shared by all callers in the
    /// process; readonly only fixes the references, and any caller can still change the
    /// dictionaries and lists.
    /// </summary>
    public static class XMLSettingsTree
    {
        /// <summary>
        /// One schema entry: a leaf has only Text, a table entry also has a non-null Table, and a
        /// top-level group has Settings pointing to its entries' dictionary. The writer and the
        /// reader both test Table before Settings, so an entry with both set is handled as a table.
        /// </summary>
        public class SettingsGroup
        {
            /// <summary>
            /// Display label. For leaf entries it ends in a tab, and the writer takes everything
            /// after the first tab in a node's text as the value, so a leaf label must contain no
            /// earlier tab; table and group labels carry no tab because their values are not taken
            /// from node text.
            /// </summary>
            public string Text = string.Empty;
            /// <summary>
            /// Child dictionary for a group; null for leaves and tables. A non-null value makes
            /// both the writer and the reader recurse one level into it.
            /// </summary>
            public Dictionary<string, SettingsGroup> Settings;
            /// <summary>
            /// Rows of cells for a table entry, or null for anything else. A non-null list, even an
            /// empty one, marks the entry as a table. The writer serializes this list's contents,
            /// while the reader puts parsed rows in the new node's Tag and leaves this list as it
            /// is.
            /// </summary>
            public List<List<string>> Table;
        }

        /// <summary>
        /// Entries of the Main group. As in every dictionary here, keys are the XML element names
        /// and TreeNode names that both directions match on, compared case-sensitively by the
        /// dictionary, so renaming a key changes the file format and elements with the old name are
        /// skipped on read. A duplicate key in any initializer would throw during type
        /// initialization, making every member of this class unusable.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> Main = new Dictionary<string, SettingsGroup>()
        {
            { "GWName", new SettingsGroup() { Text = "GW Name: \t" } },
            { "ModbusID", new SettingsGroup() { Text = "Modbus ID: \t" } }
        };

        /// <summary>
        /// Radio entries; both are plain leaves, written from node text and read back into node
        /// text.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> Radio = new Dictionary<string, SettingsGroup>()
        {
            { "Network" , new SettingsGroup() { Text = "Radio Network: \t" } },
            { "Group" , new SettingsGroup() { Text = "Radio Group: \t" } }
        };

        /// <summary>
        /// Network entries, all leaves. The writer copies each value as it stands after the tab, so
        /// no format check, for example on the IP Address, happens in this class.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> Network = new Dictionary<string, SettingsGroup>()
        {
            { "NetworkingEnable" , new SettingsGroup() { Text = "Networking Enable: \t" } },
            { "DHCPEnable" , new SettingsGroup() { Text = "DHCP Enable: \t" } },
            { "IPAddress" , new SettingsGroup() { Text = "IP Address: \t" } },
            { "Subnet" , new SettingsGroup() { Text = "Subnet: \t" } },
            { "DefaultGW" , new SettingsGroup() { Text = "Default GW: \t" } },
            { "DNS1" , new SettingsGroup() { Text = "DNS 1: \t" } },
            { "DNS2" , new SettingsGroup() { Text = "DNS 2: \t" } },
            { "NTPEnable" , new SettingsGroup() { Text = "NTP Enable: \t" } },
            { "NTPServer1" , new SettingsGroup() { Text = "NTP Server 1: \t" } },
            { "NTPServer2" , new SettingsGroup() { Text = "NTP Server 2: \t" } },
            { "NTPSyncInterval" , new SettingsGroup() { Text = "NTP Sync Interval: \t" } },
            { "WebInterfaceEnable" , new SettingsGroup() { Text = "Web Interface Enable: \t" } },
        };

        /// <summary>
        /// Serial entries. ModbusClientMap is the table entry here: its Table is a shared static
        /// list, so whatever fills it decides which rows the writer emits, and its label has no tab
        /// because its contents travel as rows rather than as node text.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> Serial = new Dictionary<string, SettingsGroup>()
        {
            { "Port1Enabled" , new SettingsGroup() { Text = "Port 1 Enabled: \t" } },
            { "Port1Mode" , new SettingsGroup() { Text = "Port 1 Mode: \t" } },
            { "Port1Protocol" , new SettingsGroup() { Text = "Port 1 Protocol: \t" } },
            { "Port1Baud" , new SettingsGroup() { Text = "Port 1 Baud Rate: \t" } },
            { "Port1UART" , new SettingsGroup() { Text = "Port 1 UART Mode: \t" } },
            { "Port2Enabled" , new SettingsGroup() { Text = "Port 2 Enabled: \t" } },
            { "Port2Mode" , new SettingsGroup() { Text = "Port 2 Mode: \t" } },
            { "Port2Protocol" , new SettingsGroup() { Text = "Port 2 Protocol: \t" } },
            { "Port2Baud" , new SettingsGroup() { Text = "Port 2 Baud Rate: \t" } },
            { "Port2UART" , new SettingsGroup() { Text = "Port 2 UART Mode: \t" } },
            { "RTUPollingInterval" , new SettingsGroup() { Text = "Polling Interval: \t" } },
            { "RTURequestDelay" , new SettingsGroup() { Text = "Request Delay: \t" } },
            { "RTUResponseTimeout" , new SettingsGroup() { Text = "Response Timeout: \t" } },
            { "ModbusClientMap" , new SettingsGroup() { Text = "Modbus Client Map", Table = new List<List<string>>() } }
        };

        /// <summary>
        /// MQTT entries for three brokers, each with the same set of suffixed keys. Every value,
        /// the password entries included, is written as plain element text by the leaf branch of
        /// the writer.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> MQTT = new Dictionary<string, SettingsGroup>()
        {
            { "MQTTEnable" , new SettingsGroup() { Text = "MQTT Enable: \t" } },
            { "CloudService" , new SettingsGroup() { Text = "Cloud Service: \t" } },
            { "BrokerHostname1" , new SettingsGroup() { Text = "Broker 1 Hostname: \t" } },
            { "BrokerPort1" , new SettingsGroup() { Text = "Broker 1 Port: \t" } },
            { "Username1" , new SettingsGroup() { Text = "Username 1: \t" } },
            { "Password1" , new SettingsGroup() { Text = "Password 1: \t" } },
            { "ClientID1" , new SettingsGroup() { Text = "Client ID 1: \t" } },
            { "Keepalive1" , new SettingsGroup() { Text = "Keepalive 1 (mm:ss): \t" } },
            { "QoS1" , new SettingsGroup() { Text = "QoS1: \t" } },
            { "TLSLevel1" , new SettingsGroup() { Text = "TLS 1 Mode: \t" } },
            { "TLSCertificate1" , new SettingsGroup() { Text = "TLS 1 Certificate: \t" } },
            { "BrokerHostname2" , new SettingsGroup() { Text = "Broker 2 Hostname: \t" } },
            { "BrokerPort2" , new SettingsGroup() { Text = "Broker 2 Port: \t" } },
            { "Username2" , new SettingsGroup() { Text = "Username 2: \t" } },
            { "Password2" , new SettingsGroup() { Text = "Password 2: \t" } },
            { "ClientID2" , new SettingsGroup() { Text = "Client ID 2: \t" } },
            { "Keepalive2" , new SettingsGroup() { Text = "Keepalive 2 (mm:ss): \t" } },
            { "QoS2" , new SettingsGroup() { Text = "QoS2: \t" } },
            { "TLSLevel2" , new SettingsGroup() { Text = "TLS 2 Mode: \t" } },
            { "TLSCertificate2" , new SettingsGroup() { Text = "TLS 2 Certificate: \t" } },
            { "BrokerHostname3" , new SettingsGroup() { Text = "Broker 3 Hostname: \t" } },
            { "BrokerPort3" , new SettingsGroup() { Text = "Broker 3 Port: \t" } },
            { "Username3" , new SettingsGroup() { Text = "Username 3: \t" } },
            { "Password3" , new SettingsGroup() { Text = "Password 3: \t" } },
            { "ClientID3" , new SettingsGroup() { Text = "Client ID 3: \t" } },
            { "Keepalive3" , new SettingsGroup() { Text = "Keepalive 3 (mm:ss): \t" } },
            { "QoS3" , new SettingsGroup() { Text = "QoS3: \t" } },
            { "TLSLevel3" , new SettingsGroup() { Text = "TLS 3 Mode: \t" } },
            { "TLSCertificate3" , new SettingsGroup() { Text = "TLS 3 Certificate: \t" } },
        };

        /// <summary>
        /// Sparkplug entries; SparkplugMap is a table and the rest are leaves.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> Sparkplug = new Dictionary<string, SettingsGroup>()
        {
            { "GroupID" , new SettingsGroup() { Text = "Group ID: \t" } },
            { "EdgeNodeID" , new SettingsGroup() { Text = "Edge Node ID: \t" } },
            { "RequireServerState" , new SettingsGroup() { Text = "Require Server State: \t" } },
            { "PrimaryHostIDList" , new SettingsGroup() { Text = "Primary Host ID List: \t" } },
            { "NodeName" , new SettingsGroup() { Text = "Node Name: \t" } },
            { "ReportInterval" , new SettingsGroup() { Text = "Report Interval: \t" } },
            { "PublishMode" , new SettingsGroup() { Text = "Publish Mode: \t" } },
            { "SparkplugMap" , new SettingsGroup() { Text = "Sparkplug Map", Table = new List<List<string>>() } }
        };

        /// <summary>
        /// ModbusTCP entries. The TCP prefix keeps the keys apart from the similarly labelled
        /// Serial entries, but the code needs no such prefix, because a lookup only ever searches
        /// one group's dictionary.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> ModbusTCP = new Dictionary<string, SettingsGroup>()
        {
            { "TCPEnable" , new SettingsGroup() { Text = "ModbusTCP Enable: \t" } },
            { "TCPAddlPort" , new SettingsGroup() { Text = "ModbusTCP Additional Port: \t" } },
            { "TCPTimeout" , new SettingsGroup() { Text = "ModbusTCP Timeout: \t" } },
            { "TCPClientEnabled" , new SettingsGroup() { Text = "Client Enabled: \t" } },
            { "TCPServerHostname" , new SettingsGroup() { Text = "Server Hostname/Address: \t" } },
            { "TCPServerPort" , new SettingsGroup() { Text = "Server Port: \t" } },
            { "TCPPollingInterval" , new SettingsGroup() { Text = "Polling Interval: \t" } },
            { "TCPRequestDelay" , new SettingsGroup() { Text = "Request Delay: \t" } },
            { "TCPResponseTimeout" , new SettingsGroup() { Text = "Response Timeout: \t" } },
            { "ModbusTCPClientMap" , new SettingsGroup() { Text = "ModbusTCP Client Map", Table = new List<List<string>>() } }
        };

        /// <summary>
        /// Modbus Remap entries: two leaves and the RemapTable table. A table with no rows is left
        /// out of the file entirely, so after a save with an empty RemapTable and a reload, no node
        /// for it exists.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> ModbusRemap = new Dictionary<string, SettingsGroup>()
        {
            { "AllRegistersFloat" , new SettingsGroup() { Text = "Remap All Registers to Float: \t" } },
            { "FailMode" , new SettingsGroup() { Text = "Fail Mode: \t" } },
            { "RemapTable" , new SettingsGroup() { Text = "Remap Table", Table = new List<List<string>>() } },
        };

        /// <summary>
        /// Remote Shutdown entries, with RSDTable handled as a table.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> RemoteShutdown = new Dictionary<string, SettingsGroup>()
        {
            { "RSDEnable" , new SettingsGroup() { Text = "RSD Enable: \t" } },
            { "Failsafe" , new SettingsGroup() { Text = "Failsafe: \t" } },
            { "LatchShutdown" , new SettingsGroup() { Text = "Latch De-Energize: \t" } },
            { "RSDTable" , new SettingsGroup() { Text = "RSD Table", Table = new List<List<string>>() } }
        };

        /// <summary>
        /// EtherNet/IP entries: one leaf and four tables. Each table keeps its own Table list, so
        /// the four blocks write independent row sets, each row element named after its table key
        /// plus Row and an index.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> EtherNetIP = new Dictionary<string, SettingsGroup>()
        {
            { "EtherNetIPEnable" , new SettingsGroup() { Text = "EtherNet/IP Enable: \t" } },
            { "ReadDataBlock1" , new SettingsGroup() { Text = "Read Data Block 1", Table = new List<List<string>>() } },
            { "ReadDataBlock2" , new SettingsGroup() { Text = "Read Data Block 2", Table = new List<List<string>>() } },
            { "WriteDataBlock1" , new SettingsGroup() { Text = "Write Data Block 1", Table = new List<List<string>>() } },
            { "WriteDataBlock2" , new SettingsGroup() { Text = "Write Data Block 2", Table = new List<List<string>>() } },
        };

        /// <summary>
        /// Well entries, all leaves. Keys must match exactly as spelled, mixed capitalisation
        /// included, because the file's element names are looked up in this dictionary.
        /// PollingInterval also appears in AGA without conflict, since each group is searched
        /// separately.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> Well = new Dictionary<string, SettingsGroup>()
        {
            { "TubingClosedTime" , new SettingsGroup() { Text = "Tubing Closed Time: \t" } },
            { "TubingClosedMinTime" , new SettingsGroup() { Text = "Tubing Closed Minimum Time: \t" } },
            { "TubingClosedMaxTime" , new SettingsGroup() { Text = "Tubing Closed Maximum Time: \t" } },
            { "TubingClosedTimeDecreaseFast" , new SettingsGroup() { Text = "Tubing Closed Time Decrease on Fast Arrival: \t" } },
            { "TubingClosedTimeIncreaseSlow" , new SettingsGroup() { Text = "Tubing Closed Time Increase on Slow Arrival: \t" } },
            { "TubingClosedTimeIncreaseNone" , new SettingsGroup() { Text = "Tubing Closed Time Increase on No Arrival: \t" } },
            { "TubingOpenTime" , new SettingsGroup() { Text = "Tubing Open Time: \t" } },
            { "TubingOpenFastTime" , new SettingsGroup() { Text = "Tubing Open Fast Time: \t" } },
            { "TubingOpenSlowTime" , new SettingsGroup() { Text = "Tubing Open Slow Time: \t" } },
            { "AfterflowTime" , new SettingsGroup() { Text = "Afterflow Time: \t" } },
            { "AFterflowMinTime" , new SettingsGroup() { Text = "Afterflow Minimum Time: \t" } },
            { "AfterflowMaxTime" , new SettingsGroup() { Text = "Afterflow Maximum Time: \t" } },
            { "AfteflowTimeIncreaseFast" , new SettingsGroup() { Text = "Afterflow Time Increase on Fast Arrival: \t" } },
            { "AfterflowTimeDecreaseSlow" , new SettingsGroup() { Text = "Afterflow Time Decrease on Slow Arrival: \t" } },
            { "RecoveryTime" , new SettingsGroup() { Text = "Recovery Time: \t" } },
            { "RecoveryInitialCount" , new SettingsGroup() { Text = "Recovery Initial Count: \t" } },
            { "FastRunESDSafeTime" , new SettingsGroup() { Text = "Fast Run ESD Safe Time: \t" } },
            { "FastRunESDShutdownMode" , new SettingsGroup() { Text = "Fast Run ESD Shutdown Mode: \t" } },
            { "FastRunESDMaxSafeCount" , new SettingsGroup() { Text = "Fast Run ESD Maximum Safe Count: \t" } },
            { "TubingOpenPres" , new SettingsGroup() { Text = "Tubing Open Pressure: \t" } },
            { "TubingOpenPresMin" , new SettingsGroup() { Text = "Tubing Open Pressure Minimum: \t" } },
            { "TubingOpenPresMax" , new SettingsGroup() { Text = "Tubing Open Pressure Maximum: \t" } },
            { "TubingOpenPresDecreaseFast" , new SettingsGroup() { Text = "Tubing Open Pressure Decrease on Fast Arrival: \t" } },
            { "TubingOpenPresIncreaseSlow" , new SettingsGroup() { Text = "Tubing Open Pressure Increase on Slow Arrival: \t" } },
            { "TubingOpenPresIncreaseNone" , new SettingsGroup() { Text = "Tubing Open Pressure Increase on No Arrival: \t" } },
            { "TubingClosePres" , new SettingsGroup() { Text = "Tubing Close Pressure: \t" } },
            { "TubingClosePresAfterflowOnly" , new SettingsGroup() { Text = "Tubing Close Pressure Afterflow Only: \t" } },
            { "TubingClosePresMin" , new SettingsGroup() { Text = "Tubing Close Pressure Minimum: \t" } },
            { "TubingClosePresMax" , new SettingsGroup() { Text = "Tubing Close Pressure Maximum: \t" } },
            { "TubingClosePresDecreaseFast" , new SettingsGroup() { Text = "Tubing Close Pressure Decrease on Fast Arrival: \t" } },
            { "TubingClosePresIncreaseSlow" , new SettingsGroup() { Text = "Tubing Close Pressure Increase on Slow Arrival: \t" } },
            { "TubingClosePresIncreaseNone" , new SettingsGroup() { Text = "Tubing Close Pressure Increase on No Arrival: \t" } },
            { "TubingShutInLow" , new SettingsGroup() { Text = "Tubing Pressure Shut in Low: \t" } },
            { "TubingShutInHigh" , new SettingsGroup() { Text = "Tubing Pressure Shut in High: \t" } },
            { "CasingOpenPres" , new SettingsGroup() { Text = "Casing Open Pressure: \t" } },
            { "CasingOpenPresDecreaseFast" , new SettingsGroup() { Text = "Casing Open Pressure Decrease on Fast Arrival: \t" } },
            { "CasingOpenPresIncreaseSlow" , new SettingsGroup() { Text = "Casing Open Pressure Increase on Slow Arrival: \t" } },
            { "CasingOpenPresIncreaseNone" , new SettingsGroup() { Text = "Casing Open Pressure Increase on No Arrival: \t" } },
            { "CasingClosePres" , new SettingsGroup() { Text = "Casing Close Pressure: \t" } },
            { "CasingClosePresAfterflowOnly" , new SettingsGroup() { Text = "Casing Close Pressure Afterflow Only: \t" } },
            { "CasingClosePresDecreaseFast" , new SettingsGroup() { Text = "Casing Close Pressure Decrease on Fast Arrival: \t" } },
            { "CasingClosePresIncreaseSlow" , new SettingsGroup() { Text = "Casing Close Pressure Increase on Slow Arrival: \t" } },
            { "CasingClosePresIncreaseNone" , new SettingsGroup() { Text = "Casing Close Pressure Increase on No Arrival: \t" } },
            { "CasingShutInLow" , new SettingsGroup() { Text = "Casing Shut in Low: \t" } },
            { "LinePresAfterflowOnly" , new SettingsGroup() { Text = "Line Pressure Close Afterflow Only: \t" } },
            { "LinePresHigh" , new SettingsGroup() { Text = "Line Pressure Close High: \t" } },
            { "LinePresLow" , new SettingsGroup() { Text = "Line Pressure Close Low: \t" } },
            { "LinePresDelay" , new SettingsGroup() { Text = "Line Pressure Delay: \t" } },
            { "LFactorOpen" , new SettingsGroup() { Text = "LFactor Open: \t" } },
            { "LFactorClose" , new SettingsGroup() { Text = "LFactor Close: \t" } },
            { "LFactorIncreaseFast" , new SettingsGroup() { Text = "LFactor Increase on Fast Arrival: \t" } },
            { "LFactorDecreaseSlow" , new SettingsGroup() { Text = "LFactor Increase on Slow Arrival: \t" } },
            { "LFactorDecreaseNone" , new SettingsGroup() { Text = "LFactor Decrease on No Arrival: \t" } },
            { "TPLPOpen" , new SettingsGroup() { Text = "Tubing - Line Open: \t" } },
            { "TPLPDecreaseFast" , new SettingsGroup() { Text = "Tubing - Line Decrease on Fast Arrival: \t" } },
            { "TPLPIncreaseSlow" , new SettingsGroup() { Text = "Tubing - Line Increase on Slow Arrival: \t" } },
            { "TPLPIncreaseNone" , new SettingsGroup() { Text = "Tubing - Line Increase on No Arrival: \t" } },
            { "ValveType" , new SettingsGroup() { Text = "Valve Type: \t" } },
            { "ValveNormalState" , new SettingsGroup() { Text = "Valve Normal State: \t" } },
            { "ValveShutTime" , new SettingsGroup() { Text = "Choke Shut Time: \t" } },
            { "ValveOpenTime" , new SettingsGroup() { Text = "Choke Open Time: \t" } },
            { "ValveAfterflowAdjustments" , new SettingsGroup() { Text = "Choke Afterflow Adjustments: \t" } },
            { "ValveAdjustOn" , new SettingsGroup() { Text = "Choke Adjust On: \t" } },
            { "ValveStepTime" , new SettingsGroup() { Text = "Choke Step Time: \t" } },
            { "ValveStartTime" , new SettingsGroup() { Text = "Choke Start Time: \t" } },
            { "ValveWellDelay" , new SettingsGroup() { Text = "Choke Well Delay: \t" } },
            { "ValveFlowDelay" , new SettingsGroup() { Text = "Choke Flow Delay: \t" } },
            { "ValveTargetLow" , new SettingsGroup() { Text = "Choke Target Low: \t" } },
            { "ValveTargetHigh" , new SettingsGroup() { Text = "Choke Target High: \t" } },
            { "ControlOverrides" , new SettingsGroup() { Text = "Overrides: \t" } },
            { "ControlArrivalAdjustments" , new SettingsGroup() { Text = "Arrival Adjustments: \t" } },
            { "ControlAfterflowOnSlow" , new SettingsGroup() { Text = "Afterflow on Slow Arrival: \t" } },
            { "ControlArrivalSensor" , new SettingsGroup() { Text = "Arrival Sensor: \t" } },
            { "ControlWell" , new SettingsGroup() { Text = "Well: \t" } },
            { "PollingInterval" , new SettingsGroup() { Text = "Polling Interval: \t" } },
            { "TubingAINType" , new SettingsGroup() { Text = "Tubing AIN Type: \t" } },
            { "TubingAINSensorMin" , new SettingsGroup() { Text = "Tubing AIN Sensor Minimum: \t" } },
            { "TubingAINSensorMax" , new SettingsGroup() { Text = "Tubing AIN Sensor Maximum: \t" } },
            { "TubingAINScaleMin" , new SettingsGroup() { Text = "Tubing AIN Scale Minimum: \t" } },
            { "TubingAINScaleMax" , new SettingsGroup() { Text = "Tubing AIN Scale Maximum: \t" } },
            { "CasingAINType" , new SettingsGroup() { Text = "Casing AIN Type: \t" } },
            { "CasingAINSensorMin" , new SettingsGroup() { Text = "Casing AIN Sensor Minimum: \t" } },
            { "CasingAINSensorMax" , new SettingsGroup() { Text = "Casing AIN Sensor Maximum: \t" } },
            { "CasingAINScaleMin" , new SettingsGroup() { Text = "Casing AIN Scale Minimum: \t" } },
            { "CasingAInScaleMax" , new SettingsGroup() { Text = "Casing AIN Scale Maximum: \t" } },
            { "LineAINType" , new SettingsGroup() { Text = "Line AIN Type: \t" } },
            { "LineAINSensorMin" , new SettingsGroup() { Text = "Line AIN Sensor Minimum: \t" } },
            { "LineAINSensorMax" , new SettingsGroup() { Text = "Line AIN Sensor Maximum: \t" } },
            { "LineAINScaleMin" , new SettingsGroup() { Text = "Line AIN Scale Minimum: \t" } },
            { "LineAINScaleMax" , new SettingsGroup() { Text = "Line AIN Scale Maximum: \t" } },
            { "AGASensor" , new SettingsGroup() { Text = "AGA Sensor Selection: \t" } },
            { "FlowRateClose" , new SettingsGroup() { Text = "Flow Rate Close: \t" } },
            { "FlowRateDelay" , new SettingsGroup() { Text = "Flow Rate Delay: \t" } },
            { "DPAfterflowOnly" , new SettingsGroup() { Text = "Differential Pressure Afterflow Only: \t" } },
            { "DPClose" , new SettingsGroup() { Text = "Differential Pressure Close: \t" } },
            { "DPDecreaseFast" , new SettingsGroup() { Text = "Differential Pressure Decrease on Fast Arrival: \t" } },
            { "DPIncreaseSlow" , new SettingsGroup() { Text = "Differential Pressure Increase on Slow Arrival: \t" } },
            { "DPIncreaseNone" , new SettingsGroup() { Text = "Differential Pressure Increase on No Arrival: \t" } }
        };

        /// <summary>
        /// AGA entries: three group-wide leaves, then the same block of per-sensor keys repeated
        /// for sensors 1 to 4. Nothing here ties the entries to SensorCount; every entry present
        /// and checked in the tree is written regardless of it.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> AGA = new Dictionary<string, SettingsGroup>()
        {
            { "PollingInterval" , new SettingsGroup() { Text = "Polling Interval: \t" } },
            { "SensorCount" , new SettingsGroup() { Text = "Sensor Count: \t" } },
            { "Units" , new SettingsGroup() { Text = "Units: \t" } },
            { "Sensor1Model" , new SettingsGroup() { Text = "Sensor 1 Model: \t" } },
            { "Sensor1ModbusID" , new SettingsGroup() { Text = "Sensor 1 Modbus ID: \t" } },
            { "Sensor1PipeTemp" , new SettingsGroup() { Text = "Sensor 1 Pipe Reference Temperature: \t" } },
            { "Sensor1OrificeTemp" , new SettingsGroup() { Text = "Sensor 1 Orifice Reference Temperature: \t" } },
            { "Sensor1BaseTemp" , new SettingsGroup() { Text = "Sensor 1 Base Temperature: \t" } },
            { "Sensor1BasePressure" , new SettingsGroup() { Text = "Sensor 1 Base Pressire: \t" } },
            { "Sensor1OrificeSize" , new SettingsGroup() { Text = "Sensor 1 Orifice Size: \t" } },
            { "Sensor1PipeSize" , new SettingsGroup() { Text = "Sensor 1 Pipe Size: \t" } },
            { "Sensor1OrificeMaterial" , new SettingsGroup() { Text = "Sensor 1 Orifice Material: \t" } },
            { "Sensor1PipeMaterial" , new SettingsGroup() { Text = "Sensor 1 Pipe Material: \t" } },
            { "Sensor1TapPosition" , new SettingsGroup() { Text = "Sensor 1 Tap Position: \t" } },
            { "Sensor1FlowCompressibility" , new SettingsGroup() { Text = "Sensor 1 Flow Compressibility: \t" } },
            { "Sensor1BaseCompressibility" , new SettingsGroup() { Text = "Sensor 1 Base Compressibility: \t" } },
            { "Sensor1SpecificGravity" , new SettingsGroup() { Text = "Sensor 1 Specific Gravity: \t" } },
            { "Sensor1AtmosphericPressure" , new SettingsGroup() { Text = "Sensor 1 Atmospheric Pressure: \t" } },
            { "Sensor1Methane" , new SettingsGroup() { Text = "Sensor 1 Methane: \t" } },
            { "Sensor1Nitrogen" , new SettingsGroup() { Text = "Sensor 1 Nitrogen: \t" } },
            { "Sensor1CarbonDioxide" , new SettingsGroup() { Text = "Sensor 1 Carbon Dioxide: \t" } },
            { "Sensor1Ethane" , new SettingsGroup() { Text = "Sensor 1 Ethane: \t" } },
            { "Sensor1Propane" , new SettingsGroup() { Text = "Sensor 1 Propane: \t" } },
            { "Sensor1Water" , new SettingsGroup() { Text = "Sensor 1 Water: \t" } },
            { "Sensor1HydrogenSulfide" , new SettingsGroup() { Text = "Sensor 1 Hydrogen Sulfide: \t" } },
            { "Sensor1Hydrogen" , new SettingsGroup() { Text = "Sensor 1 Hydrogen: \t" } },
            { "Sensor1CarbonMonoxide" , new SettingsGroup() { Text = "Sensor 1 Carbon Monoxide: \t" } },
            { "Sensor1Oxygen" , new SettingsGroup() { Text = "Sensor 1 Oxygen: \t" } },
            { "Sensor1IButane" , new SettingsGroup() { Text = "Sensor 1 i-Butane: \t" } },
            { "Sensor1NButane" , new SettingsGroup() { Text = "Sensor 1 n-Butane: \t" } },
            { "Sensor1IPentane" , new SettingsGroup() { Text = "Sensor 1 i-Pentane: \t" } },
            { "Sensor1NPentane" , new SettingsGroup() { Text = "Sensor 1 n-Pentane: \t" } },
            { "Sensor1NHexane" , new SettingsGroup() { Text = "Sensor 1 n-Hexane: \t" } },
            { "Sensor1NHeptane" , new SettingsGroup() { Text = "Sensor 1 n-Heptane: \t" } },
            { "Sensor1NOctane" , new SettingsGroup() { Text = "Sensor 1 n-Octane: \t" } },
            { "Sensor1NNonane" , new SettingsGroup() { Text = "Sensor 1 n-Nonane: \t" } },
            { "Sensor1NDecane" , new SettingsGroup() { Text = "Sensor 1 n-Decane: \t" } },
            { "Sensor1Helium" , new SettingsGroup() { Text = "Sensor 1 Helium: \t" } },
            { "Sensor1Argon" , new SettingsGroup() { Text = "Sensor 1 Argon: \t" } },
            { "Sensor2Model" , new SettingsGroup() { Text = "Sensor 2 Model: \t" } },
            { "Sensor2ModbusID" , new SettingsGroup() { Text = "Sensor 2 Modbus ID: \t" } },
            { "Sensor2PipeTemp" , new SettingsGroup() { Text = "Sensor 2 Pipe Reference Temperature: \t" } },
            { "Sensor2OrificeTemp" , new SettingsGroup() { Text = "Sensor 2 Orifice Reference Temperature: \t" } },
            { "Sensor2BaseTemp" , new SettingsGroup() { Text = "Sensor 2 Base Temperature: \t" } },
            { "Sensor2BasePressure" , new SettingsGroup() { Text = "Sensor 2 Base Pressire: \t" } },
            { "Sensor2OrificeSize" , new SettingsGroup() { Text = "Sensor 2 Orifice Size: \t" } },
            { "Sensor2PipeSize" , new SettingsGroup() { Text = "Sensor 2 Pipe Size: \t" } },
            { "Sensor2OrificeMaterial" , new SettingsGroup() { Text = "Sensor 2 Orifice Material: \t" } },
            { "Sensor2PipeMaterial" , new SettingsGroup() { Text = "Sensor 2 Pipe Material: \t" } },
            { "Sensor2TapPosition" , new SettingsGroup() { Text = "Sensor 2 Tap Position: \t" } },
            { "Sensor2FlowCompressibility" , new SettingsGroup() { Text = "Sensor 2 Flow Compressibility: \t" } },
            { "Sensor2BaseCompressibility" , new SettingsGroup() { Text = "Sensor 2 Base Compressibility: \t" } },
            { "Sensor2SpecificGravity" , new SettingsGroup() { Text = "Sensor 2 Specific Gravity: \t" } },
            { "Sensor2AtmosphericPressure" , new SettingsGroup() { Text = "Sensor 2 Atmospheric Pressure: \t" } },
            { "Sensor2Methane" , new SettingsGroup() { Text = "Sensor 2 Methane: \t" } },
            { "Sensor2Nitrogen" , new SettingsGroup() { Text = "Sensor 2 Nitrogen: \t" } },
            { "Sensor2CarbonDioxide" , new SettingsGroup() { Text = "Sensor 2 Carbon Dioxide: \t" } },
            { "Sensor2Ethane" , new SettingsGroup() { Text = "Sensor 2 Ethane: \t" } },
            { "Sensor2Propane" , new SettingsGroup() { Text = "Sensor 2 Propane: \t" } },
            { "Sensor2Water" , new SettingsGroup() { Text = "Sensor 2 Water: \t" } },
            { "Sensor2HydrogenSulfide" , new SettingsGroup() { Text = "Sensor 2 Hydrogen Sulfide: \t" } },
            { "Sensor2Hydrogen" , new SettingsGroup() { Text = "Sensor 2 Hydrogen: \t" } },
            { "Sensor2CarbonMonoxide" , new SettingsGroup() { Text = "Sensor 2 Carbon Monoxide: \t" } },
            { "Sensor2Oxygen" , new SettingsGroup() { Text = "Sensor 2 Oxygen: \t" } },
            { "Sensor2IButane" , new SettingsGroup() { Text = "Sensor 2 i-Butane: \t" } },
            { "Sensor2NButane" , new SettingsGroup() { Text = "Sensor 2 n-Butane: \t" } },
            { "Sensor2IPentane" , new SettingsGroup() { Text = "Sensor 2 i-Pentane: \t" } },
            { "Sensor2NPentane" , new SettingsGroup() { Text = "Sensor 2 n-Pentane: \t" } },
            { "Sensor2NHexane" , new SettingsGroup() { Text = "Sensor 2 n-Hexane: \t" } },
            { "Sensor2NHeptane" , new SettingsGroup() { Text = "Sensor 2 n-Heptane: \t" } },
            { "Sensor2NOctane" , new SettingsGroup() { Text = "Sensor 2 n-Octane: \t" } },
            { "Sensor2NNonane" , new SettingsGroup() { Text = "Sensor 2 n-Nonane: \t" } },
            { "Sensor2NDecane" , new SettingsGroup() { Text = "Sensor 2 n-Decane: \t" } },
            { "Sensor2Helium" , new SettingsGroup() { Text = "Sensor 2 Helium: \t" } },
            { "Sensor2Argon" , new SettingsGroup() { Text = "Sensor 2 Argon: \t" } },
            { "Sensor3Model" , new SettingsGroup() { Text = "Sensor 3 Model: \t" } },
            { "Sensor3ModbusID" , new SettingsGroup() { Text = "Sensor 3 Modbus ID: \t" } },
            { "Sensor3PipeTemp" , new SettingsGroup() { Text = "Sensor 3 Pipe Reference Temperature: \t" } },
            { "Sensor3OrificeTemp" , new SettingsGroup() { Text = "Sensor 3 Orifice Reference Temperature: \t" } },
            { "Sensor3BaseTemp" , new SettingsGroup() { Text = "Sensor 3 Base Temperature: \t" } },
            { "Sensor3BasePressure" , new SettingsGroup() { Text = "Sensor 3 Base Pressire: \t" } },
            { "Sensor3OrificeSize" , new SettingsGroup() { Text = "Sensor 3 Orifice Size: \t" } },
            { "Sensor3PipeSize" , new SettingsGroup() { Text = "Sensor 3 Pipe Size: \t" } },
            { "Sensor3OrificeMaterial" , new SettingsGroup() { Text = "Sensor 3 Orifice Material: \t" } },
            { "Sensor3PipeMaterial" , new SettingsGroup() { Text = "Sensor 3 Pipe Material: \t" } },
            { "Sensor3TapPosition" , new SettingsGroup() { Text = "Sensor 3 Tap Position: \t" } },
            { "Sensor3FlowCompressibility" , new SettingsGroup() { Text = "Sensor 3 Flow Compressibility: \t" } },
            { "Sensor3BaseCompressibility" , new SettingsGroup() { Text = "Sensor 3 Base Compressibility: \t" } },
            { "Sensor3SpecificGravity" , new SettingsGroup() { Text = "Sensor 3 Specific Gravity: \t" } },
            { "Sensor3AtmosphericPressure" , new SettingsGroup() { Text = "Sensor 3 Atmospheric Pressure: \t" } },
            { "Sensor3Methane" , new SettingsGroup() { Text = "Sensor 3 Methane: \t" } },
            { "Sensor3Nitrogen" , new SettingsGroup() { Text = "Sensor 3 Nitrogen: \t" } },
            { "Sensor3CarbonDioxide" , new SettingsGroup() { Text = "Sensor 3 Carbon Dioxide: \t" } },
            { "Sensor3Ethane" , new SettingsGroup() { Text = "Sensor 3 Ethane: \t" } },
            { "Sensor3Propane" , new SettingsGroup() { Text = "Sensor 3 Propane: \t" } },
            { "Sensor3Water" , new SettingsGroup() { Text = "Sensor 3 Water: \t" } },
            { "Sensor3HydrogenSulfide" , new SettingsGroup() { Text = "Sensor 3 Hydrogen Sulfide: \t" } },
            { "Sensor3Hydrogen" , new SettingsGroup() { Text = "Sensor 3 Hydrogen: \t" } },
            { "Sensor3CarbonMonoxide" , new SettingsGroup() { Text = "Sensor 3 Carbon Monoxide: \t" } },
            { "Sensor3Oxygen" , new SettingsGroup() { Text = "Sensor 3 Oxygen: \t" } },
            { "Sensor3IButane" , new SettingsGroup() { Text = "Sensor 3 i-Butane: \t" } },
            { "Sensor3NButane" , new SettingsGroup() { Text = "Sensor 3 n-Butane: \t" } },
            { "Sensor3IPentane" , new SettingsGroup() { Text = "Sensor 3 i-Pentane: \t" } },
            { "Sensor3NPentane" , new SettingsGroup() { Text = "Sensor 3 n-Pentane: \t" } },
            { "Sensor3NHexane" , new SettingsGroup() { Text = "Sensor 3 n-Hexane: \t" } },
            { "Sensor3NHeptane" , new SettingsGroup() { Text = "Sensor 3 n-Heptane: \t" } },
            { "Sensor3NOctane" , new SettingsGroup() { Text = "Sensor 3 n-Octane: \t" } },
            { "Sensor3NNonane" , new SettingsGroup() { Text = "Sensor 3 n-Nonane: \t" } },
            { "Sensor3NDecane" , new SettingsGroup() { Text = "Sensor 3 n-Decane: \t" } },
            { "Sensor3Helium" , new SettingsGroup() { Text = "Sensor 3 Helium: \t" } },
            { "Sensor3Argon" , new SettingsGroup() { Text = "Sensor 3 Argon: \t" } },
            { "Sensor4Model" , new SettingsGroup() { Text = "Sensor 4 Model: \t" } },
            { "Sensor4ModbusID" , new SettingsGroup() { Text = "Sensor 4 Modbus ID: \t" } },
            { "Sensor4PipeTemp" , new SettingsGroup() { Text = "Sensor 4 Pipe Reference Temperature: \t" } },
            { "Sensor4OrificeTemp" , new SettingsGroup() { Text = "Sensor 4 Orifice Reference Temperature: \t" } },
            { "Sensor4BaseTemp" , new SettingsGroup() { Text = "Sensor 4 Base Temperature: \t" } },
            { "Sensor4BasePressure" , new SettingsGroup() { Text = "Sensor 4 Base Pressire: \t" } },
            { "Sensor4OrificeSize" , new SettingsGroup() { Text = "Sensor 4 Orifice Size: \t" } },
            { "Sensor4PipeSize" , new SettingsGroup() { Text = "Sensor 4 Pipe Size: \t" } },
            { "Sensor4OrificeMaterial" , new SettingsGroup() { Text = "Sensor 4 Orifice Material: \t" } },
            { "Sensor4PipeMaterial" , new SettingsGroup() { Text = "Sensor 4 Pipe Material: \t" } },
            { "Sensor4TapPosition" , new SettingsGroup() { Text = "Sensor 4 Tap Position: \t" } },
            { "Sensor4FlowCompressibility" , new SettingsGroup() { Text = "Sensor 4 Flow Compressibility: \t" } },
            { "Sensor4BaseCompressibility" , new SettingsGroup() { Text = "Sensor 4 Base Compressibility: \t" } },
            { "Sensor4SpecificGravity" , new SettingsGroup() { Text = "Sensor 4 Specific Gravity: \t" } },
            { "Sensor4AtmosphericPressure" , new SettingsGroup() { Text = "Sensor 4 Atmospheric Pressure: \t" } },
            { "Sensor4Methane" , new SettingsGroup() { Text = "Sensor 4 Methane: \t" } },
            { "Sensor4Nitrogen" , new SettingsGroup() { Text = "Sensor 4 Nitrogen: \t" } },
            { "Sensor4CarbonDioxide" , new SettingsGroup() { Text = "Sensor 4 Carbon Dioxide: \t" } },
            { "Sensor4Ethane" , new SettingsGroup() { Text = "Sensor 4 Ethane: \t" } },
            { "Sensor4Propane" , new SettingsGroup() { Text = "Sensor 4 Propane: \t" } },
            { "Sensor4Water" , new SettingsGroup() { Text = "Sensor 4 Water: \t" } },
            { "Sensor4HydrogenSulfide" , new SettingsGroup() { Text = "Sensor 4 Hydrogen Sulfide: \t" } },
            { "Sensor4Hydrogen" , new SettingsGroup() { Text = "Sensor 4 Hydrogen: \t" } },
            { "Sensor4CarbonMonoxide" , new SettingsGroup() { Text = "Sensor 4 Carbon Monoxide: \t" } },
            { "Sensor4Oxygen" , new SettingsGroup() { Text = "Sensor 4 Oxygen: \t" } },
            { "Sensor4IButane" , new SettingsGroup() { Text = "Sensor 4 i-Butane: \t" } },
            { "Sensor4NButane" , new SettingsGroup() { Text = "Sensor 4 n-Butane: \t" } },
            { "Sensor4IPentane" , new SettingsGroup() { Text = "Sensor 4 i-Pentane: \t" } },
            { "Sensor4NPentane" , new SettingsGroup() { Text = "Sensor 4 n-Pentane: \t" } },
            { "Sensor4NHexane" , new SettingsGroup() { Text = "Sensor 4 n-Hexane: \t" } },
            { "Sensor4NHeptane" , new SettingsGroup() { Text = "Sensor 4 n-Heptane: \t" } },
            { "Sensor4NOctane" , new SettingsGroup() { Text = "Sensor 4 n-Octane: \t" } },
            { "Sensor4NNonane" , new SettingsGroup() { Text = "Sensor 4 n-Nonane: \t" } },
            { "Sensor4NDecane" , new SettingsGroup() { Text = "Sensor 4 n-Decane: \t" } },
            { "Sensor4Helium" , new SettingsGroup() { Text = "Sensor 4 Helium: \t" } },
            { "Sensor4Argon" , new SettingsGroup() { Text = "Sensor 4 Argon: \t" } }
        };

        /// <summary>
        /// Contract entries, two leaves.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> Contract = new Dictionary<string, SettingsGroup>()
        {
            { "Hour" , new SettingsGroup() { Text = "Hour: \t" } },
            { "Minute" , new SettingsGroup() { Text = "Minute: \t" } },
        };

        /// <summary>
        /// Top-level schema that both the writer and the reader start from. Static field
        /// initializers run in textual order, so this declaration must stay below every group
        /// dictionary it references; placed above them, each Settings here would capture null and
        /// no group would be recursed into. Text here is the group node's label, without a tab.
        /// </summary>
        public static readonly Dictionary<string, SettingsGroup> SettingsGroups = new Dictionary<string, SettingsGroup>()
        {
            { "Main", new SettingsGroup() { Text = "Main", Settings = Main } },
            { "Radio", new SettingsGroup() { Text = "Radio", Settings = Radio } },
            { "Network", new SettingsGroup() { Text = "Network", Settings = Network } },
            { "Serial", new SettingsGroup() { Text = "Serial", Settings = Serial } },
            { "MQTT", new SettingsGroup() { Text = "MQTT", Settings = MQTT } },
            { "Sparkplug", new SettingsGroup() { Text = "Sparkplug", Settings = Sparkplug } },
            { "ModbusTCP", new SettingsGroup() { Text = "ModbusTCP", Settings = ModbusTCP } },
            { "ModbusRemap", new SettingsGroup() { Text = "Modbus Remap", Settings = ModbusRemap } },
            { "RemoteShutdown", new SettingsGroup() { Text = "Remote Shutdown", Settings = RemoteShutdown } },
            { "EtherNetIP", new SettingsGroup() { Text = "EtherNet/IP", Settings = EtherNetIP } },
            { "Well", new SettingsGroup() { Text = "Well", Settings = Well } },
            { "AGA", new SettingsGroup() { Text = "AGA", Settings = AGA } },
            { "Contract", new SettingsGroup() { Text = "Contract", Settings = Contract } }
        };

        /// <summary>
        /// Writes each checked node of one tree level whose Name is a key of settings, and recurses
        /// for groups. A node is skipped if it is unchecked or its name is unknown at this level,
        /// and skipping a group node also drops all of its descendants, so a value is written only
        /// when it and every group above it are checked.
        /// </summary>
        private static void WriteTreeNodeToXML(XmlWriter writer, Dictionary<string, SettingsGroup> settings, TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                // ContainsKey drops nodes that are not in the schema at this level, such as a leaf
                // placed directly under the root; the null test lets a caller pass no dictionary
                // and get nothing written.
                if (n.Checked && settings != null && settings.ContainsKey(n.Name))
                {
                    // Table is tested first, so an entry marked as a table is never treated as a
                    // group or a leaf.
                    if (settings[n.Name].Table != null)
                    {
                        // The rows come from the schema's shared Table list, not from the node's
                        // Tag or its children. With no rows nothing is written, not even an empty
                        // element.
                        if (settings[n.Name].Table.Count > 0)
                        {
                            // The table element wraps one child element per row.
                            writer.WriteStartElement(n.Name);

                            var table = settings[n.Name].Table;
                            for (int x = 0; x < table.Count; x++)
                            {
                                // Builds one row as quoted cells joined by commas. Example: cells
                                // 1, " 40001 " and 2 give "1","40001","2" once each cell is
                                // trimmed.
                                var str = string.Empty;
                                for (int i = 0; i < table[x].Count; i++)
                                {
                                    // Each cell is trimmed, so leading and trailing spaces are
                                    // lost on a save and reload; an empty cell still yields a pair
                                    // of quotes, which the reader turns back into an empty cell.
                                    str += '\"' + table[x][i].Trim() + '\"';
                                    // The comma goes only between cells, so a row of n cells gets
                                    // n minus 1 commas and a row with no cells yields an empty
                                    // string.
                                    if (i != table[x].Count - 1)
                                    {
                                        str += ',';
                                    }
                                }

                                // Rows are named after the table plus Row and the index, for
                                // example RemapTableRow0 and RemapTableRow1; the reader ignores
                                // these names and relies only on the order of the rows.
                                writer.WriteElementString(n.Name + "Row" + x.ToString(), str);
                            }

                            // Closes the table element opened above.
                            writer.WriteEndElement();
                        }
                    }
                    else if (settings[n.Name].Settings != null)
                    {
                        // A group becomes a wrapping element whose children the recursive call
                        // writes with the group's own dictionary, so child names are matched only
                        // against that group's keys.
                        writer.WriteStartElement(n.Name);
                        WriteTreeNodeToXML(writer, settings[n.Name].Settings, n.Nodes);
                        writer.WriteEndElement();
                    }
                    else
                    {
                        // For a leaf, the value is the node text after the first tab, trimmed.
                        // Example: a node reading Modbus ID: plus a tab plus 5 writes a ModbusID
                        // element holding 5. If the text holds no tab, IndexOf gives -1, the start
                        // index becomes 0 and the whole text, label included, is written. The
                        // reader builds leaf text as label plus value, which is why this split
                        // recovers the value.
                        writer.WriteElementString(n.Name, n.Text.Substring(n.Text.IndexOf('\t') + 1).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Writes the checked settings under a single Settings root, with an optional XML comment
        /// placed ahead of it. A failure (bad path, invalid name, I/O error) is thrown to the
        /// caller, and the file may be left partly written.
        /// </summary>
        public static void WriteSettingTreeToXML(TreeNodeCollection nodes, string filePath, string comment)
        {
            {
                // UTF-8 with indentation; the reader ignores whitespace, so the indentation has no
                // effect on loading.
                var settings = new XmlWriterSettings()
                {
                    Encoding = Encoding.UTF8,
                    Indent = true
                };

                // XmlWriter.Create creates the file at filePath, or overwrites one already there.
                var writer = XmlWriter.Create(filePath, settings);
                writer.WriteStartDocument();

                // The comment sits before the root element; the reader is set to ignore comments,
                // so it carries no data back.
                if (!string.IsNullOrEmpty(comment)) { writer.WriteComment(comment); }
                // The root must be named Settings, because the reader loads only a Settings
                // element at depth 0.
                writer.WriteStartElement("Settings");

                // Starts at the top-level schema, so the tree's first level must hold group nodes
                // named like the SettingsGroups keys.
                WriteTreeNodeToXML(writer, SettingsGroups, nodes);

                writer.WriteEndElement();
                // WriteEndDocument also closes any element still open.
                writer.WriteEndDocument();
                // Flush pushes buffered output to the file before Close releases it.
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Reads one container element into nodes. Precondition: the reader is on the container's
        /// start tag; ReadStartElement consumes it and the closing ReadEndElement consumes its end
        /// tag, leaving the reader just after the container for the caller's loop. Child elements
        /// are handled in document order.
        /// </summary>
        private static void ReadXMLToTreeNode(XmlReader reader, Dictionary<string, SettingsGroup> settings, TreeNodeCollection nodes)
        {
            reader.ReadStartElement();
            // IsStartElement first moves past non-content nodes, and it ends the loop at the
            // container's end tag.
            while (reader.IsStartElement())
            {
                // An element is loaded only if its name is a key at this level and nodes has no
                // node of that name yet. So the first copy of a repeated element wins and later
                // ones are skipped, and reading into a collection that already holds a node of
                // that name leaves that node alone and ignores the file's element.
                if (settings != null && settings.ContainsKey(reader.Name) && !nodes.ContainsKey(reader.Name))
                {
                    // Same order of tests as in the writer: table, then group, then leaf.
                    if (settings[reader.Name].Table != null)
                    {
                        // Consumes the table's start tag so the loop below sees its row elements.
                        reader.ReadStartElement();
                        var list = new List<List<string>>();
                        // i equals list.Count before each new row is added, so list[i] is always
                        // the row just created.
                        var i = 0;
                        // Every child element is taken as a row whatever its name; reading its
                        // content moves the reader past it.
                        while (reader.IsStartElement())
                        {
                            // Each row arrives as "a","b","c". Removing the first and last
                            // character strips the outer quotes, and splitting on "," (quote,
                            // comma, quote) yields the cells. Example: "1","40001","2" gives 1 /
                            // 40001 / 2. Empty cells are kept, so "1","","2" reads back as three cells.
                            var raw = reader.ReadElementContentAsString().Remove(0, 1);
                            // Content that is empty makes the first Remove throw, and a single
                            // character makes this one throw, since raw is then empty and
                            // raw.Length - 1 is -1. The exception reaches the catch in
                            // ReadXMLToSettingsTree and ends the load, keeping the nodes added so
                            // far. The writer produces an empty row for a Table row with no cells.
                            var split = raw.Remove(raw.Length - 1).Split(new string[] { "\",\"" }, StringSplitOptions.None);
                            // Appends an empty row; the loop below copies the cells into it in
                            // file order.
                            list.Add(new List<string>());
                            foreach (var str in split)
                            {
                                list[i].Add(str);
                            }

                            // Moves to the index of the next row to be added.
                            i++;
                        }

                        // The reader now sits on the table's end tag, and Name on an end element
                        // is that element's name, so Name and the schema lookup still see the
                        // table's key. The parsed rows go into Tag; the schema's Table list is not
                        // updated.
                        TreeNode node = new TreeNode
                        {
                            Name = reader.Name,
                            Tag = list,
                            Text = settings[reader.Name].Text
                        };

                        nodes.Add(node);
                        // Consumes the table's end tag, leaving the reader at the next sibling.
                        reader.ReadEndElement();
                    }
                    else if (settings[reader.Name].Settings != null)
                    {
                        // The group node is added before its children are read, so an empty group,
                        // or one that fails partway through, still leaves its node in place.
                        TreeNode node = nodes.Add(reader.Name, settings[reader.Name].Text);
                        // For an empty group element the reader is not moved here. On the next
                        // pass the same element is seen again, the node just added makes the
                        // duplicate test fail, and Skip moves past it, leaving a group node with
                        // no children.
                        if (reader.IsEmptyElement) { continue; }
                        // The recursive call consumes the group's start tag, its children and its
                        // end tag, using the group's own dictionary for child names.
                        ReadXMLToTreeNode(reader, settings[reader.Name].Settings, node.Nodes);
                    }
                    else
                    {
                        // A leaf node's text is the schema label followed by the element's
                        // content, for example Modbus ID: plus a tab plus 5, the form the writer
                        // splits at the tab. ReadElementContentAsString also moves the reader past
                        // the element.
                        nodes.Add(reader.Name, (settings[reader.Name].Text + reader.ReadElementContentAsString()));
                    }
                }
                else
                {
                    // Unknown, misplaced and repeated elements are skipped together with
                    // everything inside them, so the reader stays aligned on the next sibling.
                    reader.Skip();
                }
            }

            // Consumes the container's end tag. For a root Settings element with no content,
            // ReadStartElement has already moved past it, so this call throws, and the catch in
            // the caller ends the load with nodes unchanged.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Fills nodes from the file at filePath, which must have a root Settings element in the
        /// form WriteSettingTreeToXML writes. Nodes are added to whatever the collection already
        /// holds; nothing is cleared first.
        /// </summary>
        public static void ReadXMLToSettingsTree(string filePath, TreeNodeCollection nodes)
        {
            // The empty catch swallows every exception, from a missing file to malformed XML or a
            // short table row, so the caller gets no sign of failure; nodes added before the error
            // remain.
            try
            {
                // Comments, processing instructions and whitespace are dropped, so the comment
                // written before the root and the indentation never reach the reading loop.
                var settings = new XmlReaderSettings() { IgnoreComments = true, IgnoreProcessingInstructions = true, IgnoreWhitespace = true };
                // The using block disposes the reader and closes the file whether reading finishes
                // or throws.
                using (var reader = XmlReader.Create(filePath, settings))
                {
                    // Advances to the first start element named Settings, or to the end of the
                    // file if there is none.
                    while (reader.Read()) { if (reader.IsStartElement() && reader.Name == "Settings") { break; } }

                    // Checked again because the loop also ends at end of file; Depth 0 requires
                    // Settings to be the root, so a Settings element nested under some other root
                    // loads nothing.
                    if (reader.IsStartElement() && reader.Name == "Settings" && reader.Depth == 0)
                    {
                        // Starts from the top-level schema with the reader on Settings' start tag,
                        // as ReadXMLToTreeNode requires.
                        ReadXMLToTreeNode(reader, SettingsGroups, nodes);
                    }
                }
            }
            catch { }
        }
    }
}
