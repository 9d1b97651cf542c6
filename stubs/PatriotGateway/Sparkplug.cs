// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the Sparkplug B edge
// node on the MQTT connection. Settings are kept in memory and read back. Nothing is published
// anywhere: while MQTT is connected the node "reports" every report interval (when no primary
// host is required, or the first host of the host list is ONLINE, which a simulated primary host
// always is while MQTT is connected), reading the registers of its Sparkplug map from the
// simulated Modbus servers (Modbus.cs); a report on request reads them at once. The map comes
// from /lfs/config/SparkplugMap.csv (uploaded over SMP), lines "itemPath,tagName,unit".
// A "<evt> sparkplug status" goes out when the state changes and after each report.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private class SparkplugMetric
        {
            public ModbusPath Path;
            public string Name;
            public string Unit;
            public string Value = "";
            public bool Error = true;
        }

        private const string SparkplugMapFile = "/lfs/config/SparkplugMap.csv";
        private const int SparkplugMapSize = 1006;
        private const int SparkplugNameLength = 32;
        private const int SparkplugUnitLength = 16;
        private const int SparkplugIDLength = 64;
        private const string SparkplugNamespace = "spBv1.0";

        // Settings
        private string sparkplugGroup;
        private string sparkplugEdgeNode;
        private bool sparkplugRequireState;
        private string sparkplugHostIDs;
        private bool sparkplugPublishAll;
        private string sparkplugNodeName;
        private int sparkplugInterval;
        private List<SparkplugMetric> sparkplugMetrics = new List<SparkplugMetric>();
        // Status: the IDs the connection uses, the primary host's state, sequence numbers
        private string sparkplugCurrentGroup = "";
        private string sparkplugCurrentEdgeNode = "";
        private string sparkplugServerState = "OFFLINE";
        private string sparkplugServerHost = "";
        private DateTime sparkplugServerSince = DateTime.UtcNow;
        private int sparkplugBdSeq;
        private int sparkplugSeq;
        private long sparkplugReports;
        private int sparkplugSinceReport;

        partial void RegisterSparkplug()
        {
            DefaultSparkplug();
            FactoryDefaults += DefaultSparkplug;

            On("sparkplug get", (session, args, reply) =>
            {
                reply.Add("group=" + sparkplugGroup);
                reply.Add("edgenode=" + sparkplugEdgeNode);
                reply.Add("requirestate=" + NetworkFlag(sparkplugRequireState));
                reply.Add("hostids=" + sparkplugHostIDs);
                reply.Add("publishall=" + NetworkFlag(sparkplugPublishAll));
                reply.Add("nodename=" + sparkplugNodeName);
                reply.Add("interval=" + sparkplugInterval);
                reply.Add("serverstate=" + sparkplugServerState);
                reply.Add("serverstateago=" + (long)(DateTime.UtcNow - sparkplugServerSince).TotalSeconds);
                reply.Add("serverhostid=" + sparkplugServerHost);
                reply.Add("namespace=" + SparkplugNamespace);
                reply.Add("cur.group=" + sparkplugCurrentGroup);
                reply.Add("cur.edgenode=" + sparkplugCurrentEdgeNode);
                reply.Add("bdseq=" + sparkplugBdSeq);
                reply.Add("seq=" + sparkplugSeq);
                reply.Add("reports=" + sparkplugReports);
            });

            On("sparkplug set", (session, args, reply) =>
            {
                if (args.Length < 1) throw new CommandError("usage: sparkplug set <setting> <value>");
                string value = Rest(args, 1);
                switch (args[0].ToLowerInvariant())
                {
                    case "group":
                        sparkplugGroup = SparkplugID(value, "group ID");
                        break;
                    case "edgenode":
                        sparkplugEdgeNode = SparkplugID(value, "edge node ID");
                        break;
                    case "requirestate":
                        sparkplugRequireState = NetworkOnOff(value);
                        break;
                    case "hostids":
                        string[] ids = value.Split(',').Select(id => id.Trim()).ToArray();
                        if (ids.Length == 1 && ids[0].Length == 0)
                        {
                            sparkplugHostIDs = "";
                        }
                        else
                        {
                            sparkplugHostIDs = string.Join(",", ids.Select(id => SparkplugID(id, "host ID")));
                        }
                        break;
                    case "nodename":
                        if (value.Length > SparkplugIDLength) throw new CommandError("node name longer than " + SparkplugIDLength + " characters");
                        sparkplugNodeName = value;
                        break;
                    case "interval":
                        sparkplugInterval = MqttNumber(value, 5, 43200, "report interval (seconds)");
                        break;
                    case "publishall":
                        sparkplugPublishAll = NetworkOnOff(value);
                        break;
                    default:
                        throw new CommandError("unknown Sparkplug setting: " + args[0]);
                }
                SparkplugMqttChanged();
            });

            On("sparkplug default", (session, args, reply) =>
            {
                switch (Rest(args, 0).ToLowerInvariant())
                {
                    case "":
                        DefaultSparkplugCloud();
                        break;
                    case "edgenode":
                        sparkplugEdgeNode = Serial;
                        break;
                    case "requirestate":
                        sparkplugRequireState = true;
                        break;
                    case "nodename":
                        sparkplugNodeName = "PATRIoT";
                        break;
                    case "interval":
                        sparkplugInterval = 60;
                        break;
                    case "publishall":
                        sparkplugPublishAll = false;
                        break;
                    default:
                        throw new CommandError("unknown Sparkplug setting: " + Rest(args, 0));
                }
                SparkplugMqttChanged();
            });

            On("sparkplug report", (session, args, reply) => SparkplugReport());

            On("sparkplug metrics", (session, args, reply) =>
            {
                foreach (SparkplugMetric metric in sparkplugMetrics)
                {
                    reply.Add("metric=" + metric.Path + "," + NetworkFlag(metric.Error) + "," + metric.Value + "," + metric.Unit + "," + metric.Name);
                }
            });

            On("sparkplug map load", (session, args, reply) =>
            {
                var metrics = new List<SparkplugMetric>();
                int lineNumber = 0;
                foreach (string line in ReadModbusFile(SparkplugMapFile))
                {
                    lineNumber++;
                    if (line.Trim().Length == 0) continue;
                    string[] fields = line.Split(',');
                    if (fields.Length != 3) throw new CommandError("line " + lineNumber + ": expected itemPath,tagName,unit");
                    string name = fields[1].Trim();
                    string unit = fields[2].Trim();
                    if (name.Length == 0 || name.Length > SparkplugNameLength) throw new CommandError("line " + lineNumber + ": tag name must be 1 to " + SparkplugNameLength + " characters");
                    if (unit.Length > SparkplugUnitLength) throw new CommandError("line " + lineNumber + ": unit longer than " + SparkplugUnitLength + " characters");
                    if (metrics.Count == SparkplugMapSize) throw new CommandError("line " + lineNumber + ": more than " + SparkplugMapSize + " metrics");
                    metrics.Add(new SparkplugMetric() { Path = ModbusLinePath(fields[0], lineNumber), Name = name, Unit = unit });
                }
                sparkplugMetrics = metrics;
                SparkplugRead();
            });

            On("sparkplug map erase", (session, args, reply) => sparkplugMetrics = new List<SparkplugMetric>());

            Tick += SparkplugTick;
        }

        private void DefaultSparkplug()
        {
            DefaultSparkplugCloud();
            sparkplugNodeName = "PATRIoT";
            sparkplugInterval = 60;
            sparkplugPublishAll = false;
            sparkplugMetrics = new List<SparkplugMetric>();
        }

        // The settings that go with the cloud service (MQTT and Sparkplug factory reset)
        private void DefaultSparkplugCloud()
        {
            sparkplugGroup = "PATRIoT";
            sparkplugEdgeNode = Serial;
            sparkplugRequireState = true;
            sparkplugHostIDs = "";
        }

        // MQTT connected or dropped, or the settings changed: the IDs in use and the primary host's state
        private void SparkplugMqttChanged()
        {
            bool connected = mqttState == "CONNECTED";
            string group = connected ? sparkplugGroup : "";
            string edgeNode = connected ? sparkplugEdgeNode : "";
            if (connected && sparkplugCurrentGroup.Length == 0)
            {
                // A new session: a new birth/death sequence, messages counted from 0
                sparkplugBdSeq = (sparkplugBdSeq + 1) % 256;
                sparkplugSeq = 0;
                sparkplugSinceReport = 0;
            }
            if (connected && sparkplugCurrentGroup.Length > 0)
            {
                // The IDs change at the next connection only
                group = sparkplugCurrentGroup;
                edgeNode = sparkplugCurrentEdgeNode;
            }
            string host = connected ? sparkplugHostIDs.Split(',')[0] : "";
            // The host counts as ONLINE as soon as MQTT connects, with no STATE message, where a
            // Sparkplug B edge node waits for the primary host's STATE message to say ONLINE.
            string state = connected ? "ONLINE" : "OFFLINE";
            bool changed = group != sparkplugCurrentGroup || state != sparkplugServerState || host != sparkplugServerHost;
            sparkplugCurrentGroup = group;
            sparkplugCurrentEdgeNode = edgeNode;
            if (state != sparkplugServerState || host != sparkplugServerHost) sparkplugServerSince = DateTime.UtcNow;
            sparkplugServerState = state;
            sparkplugServerHost = host;
            if (changed) Notify("sparkplug", "status");
        }

        private void SparkplugTick()
        {
            if (mqttState != "CONNECTED" || (sparkplugRequireState && sparkplugServerState != "ONLINE")) return;
            if (++sparkplugSinceReport >= sparkplugInterval)
            {
                SparkplugReport();
            }
        }

        // Reads the mapped registers and counts a report (published when MQTT is connected).
        private void SparkplugReport()
        {
            SparkplugRead();
            sparkplugSinceReport = 0;
            sparkplugReports++;
            if (mqttState == "CONNECTED") sparkplugSeq = (sparkplugSeq + 1) % 256;
            Notify("sparkplug", "status");
        }

        private void SparkplugRead()
        {
            foreach (SparkplugMetric metric in sparkplugMetrics)
            {
                metric.Error = ModbusAnswers(metric.Path) != 0;
                metric.Value = metric.Error ? "" : ModbusText(metric.Path);
            }
        }

        // A group, edge node or host ID: 1 to 64 characters, none of the MQTT topic characters # + /
        private static string SparkplugID(string value, string what)
        {
            if (value.Length == 0 || value.Length > SparkplugIDLength) throw new CommandError(what + " must be 1 to " + SparkplugIDLength + " characters");
            if (value.IndexOfAny(new[] { '#', '+', '/' }) >= 0) throw new CommandError(what + " must not hold # + or /: " + value);
            return value;
        }
    }
}
