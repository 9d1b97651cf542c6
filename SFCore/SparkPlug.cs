using System;
using System.Collections.Generic;
using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// The gateway's Sparkplug B edge node on its MQTT connection: settings (group and edge node
    /// IDs, primary host requirement and host list, node name, report interval, publish mode), the
    /// state of the primary host, the sequence numbers, the reported metrics with their Sparkplug
    /// map, and the status notifications. Commands: "sparkplug ..." (see the command set at the top
    /// of stubs/PatriotGateway/Program.cs). The map is uploaded over SMP as
    /// /lfs/config/SparkplugMap.csv, lines "itemPath,tagName,unit", then loaded with LoadSparkplugMap.
    /// </summary>
    public class SparkPlugPATRIoT
    {
        public class SparkplugSettings
        {
            /// <summary>The group ID used with a custom broker.</summary>
            public string Custom_GroupID = "";
            public string EdgeNodeID = "";
            /// <summary>Publish only while a primary host of HostIDList is ONLINE.</summary>
            public bool RequireServerState;
            /// <summary>Primary host IDs, comma-separated.</summary>
            public string HostIDList = "";
            /// <summary>Publish every metric in each report (else the changed ones only).</summary>
            public bool PublishAllMetrics;
        }

        /// <summary>One metric of the Sparkplug map with the value it was last reported with.</summary>
        public class Metric
        {
            public string Name = "";
            public ItemPath Path = new ItemPath();
            public string Value = "";
            /// <summary>Null when the map gives the metric no unit.</summary>
            public string Units;
            /// <summary>The register could not be read: Value is not valid.</summary>
            public bool Error;
        }

        private readonly PATRIoT patriot;

        internal SparkPlugPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
            patriot.Notification += OnNotification;
        }

        public SparkplugSettings Settings { get; } = new SparkplugSettings();
        public string NodeName { get; private set; } = "";
        /// <summary>Seconds between reports.</summary>
        public uint ReportInterval { get; private set; }
        /// <summary>The same setting as Settings.PublishAllMetrics.</summary>
        public bool PublishAllMetrics => Settings.PublishAllMetrics;

        // Status
        /// <summary>State of the primary host as the gateway words it.</summary>
        public string ServerStateString { get; private set; } = "";
        /// <summary>Time in that state at ServerStateElapsedLastSynced (local PC time).</summary>
        public TimeSpan ServerStateElapsed { get; private set; } = new TimeSpan(0);
        public DateTime ServerStateElapsedLastSynced { get; private set; }
        /// <summary>The primary host ONLINE, "" when none.</summary>
        public string ServerHostID { get; private set; } = "";
        public string Namespace { get; private set; } = "";
        /// <summary>The group and edge node IDs in use.</summary>
        public string GroupID { get; private set; } = "";
        public string EdgeNodeID { get; private set; } = "";
        public uint bdSeq { get; private set; }
        public uint Sequence { get; private set; }
        public uint ReportCount { get; private set; }

        /// <summary>The Sparkplug map with the values of the last report (RefreshMetrics), in map order.</summary>
        public List<Metric> Metrics { get; private set; } = new List<Metric>();

        /// <summary>The gateway reported a change of the Sparkplug status (already read into this object).</summary>
        public event EventHandler StatusChanged;

        /// <summary>Reads settings, status and the reported metrics.</summary>
        public CommandStatus Refresh()
        {
            CommandStatus status = RefreshStatus();
            if (status == CommandStatus.OK)
            {
                status = RefreshMetrics();
            }
            return status;
        }

        /// <summary>
        /// Reads the Sparkplug map with the last reported values. Reply rows
        /// "metric=itemPath,error(0|1),value,unit,name"; a row that does not parse fails the read.
        /// </summary>
        public CommandStatus RefreshMetrics()
        {
            CommandStatus status = patriot.Command("sparkplug metrics", out List<string> reply);
            if (status != CommandStatus.OK)
            {
                return status;
            }
            var metrics = new List<Metric>();
            foreach (string line in reply)
            {
                if (!line.StartsWith("metric="))
                {
                    continue;
                }
                string[] fields = line.Substring("metric=".Length).Split(new[] { ',' }, 5);
                if (fields.Length < 5 || !ItemPath.TryParse(fields[0], out ItemPath path))
                {
                    return CommandStatus.Failed;
                }
                metrics.Add(new Metric()
                {
                    Path = path,
                    Error = fields[1] == "1",
                    Value = fields[2],
                    Units = fields[3].Length == 0 ? null : fields[3],
                    Name = fields[4],
                });
            }
            Metrics = metrics;
            return status;
        }

        /// <summary>Makes the gateway read the mapped registers and publish a report now.</summary>
        public CommandStatus Report()
        {
            return patriot.Command("sparkplug report");
        }

        /// <summary>Loads the uploaded /lfs/config/SparkplugMap.csv as the Sparkplug map.</summary>
        public CommandStatus LoadSparkplugMap()
        {
            return patriot.Command("sparkplug map load");
        }

        public CommandStatus EraseSparkplugMap()
        {
            return patriot.Command("sparkplug map erase");
        }

        public CommandStatus SetGroupID(string groupID)
        {
            return Set("group", groupID, () => Settings.Custom_GroupID = groupID);
        }

        public CommandStatus SetEdgeNodeID(string edgeNodeID)
        {
            return Set("edgenode", edgeNodeID, () => Settings.EdgeNodeID = edgeNodeID);
        }

        public CommandStatus SetRequireServerState(bool require)
        {
            return Set("requirestate", require ? "1" : "0", () => Settings.RequireServerState = require);
        }

        /// <summary>Host IDs, comma-separated.</summary>
        public CommandStatus SetHostIDList(string hostIDs)
        {
            return Set("hostids", hostIDs, () => Settings.HostIDList = hostIDs);
        }

        public CommandStatus SetNodeName(string nodeName)
        {
            return Set("nodename", nodeName, () => NodeName = nodeName);
        }

        /// <summary>Seconds, 5 to 43200.</summary>
        public CommandStatus SetReportInterval(uint seconds)
        {
            return Set("interval", seconds.ToString(CultureInfo.InvariantCulture), () => ReportInterval = seconds);
        }

        public CommandStatus SetPublishAllMetrics(bool all)
        {
            return Set("publishall", all ? "1" : "0", () => Settings.PublishAllMetrics = all);
        }

        /// <summary>Group ID, edge node ID, primary host requirement and host list back to the factory state.</summary>
        public CommandStatus FactoryReset()
        {
            return patriot.Command("sparkplug default");
        }

        public CommandStatus SetEdgeNodeIDFactoryDefault()
        {
            return patriot.Command("sparkplug default edgenode");
        }

        public CommandStatus SetRequireServerStateDefault()
        {
            return patriot.Command("sparkplug default requirestate");
        }

        public CommandStatus SetNodeNameFactoryDefault()
        {
            return patriot.Command("sparkplug default nodename");
        }

        public CommandStatus SetReportIntervalFactoryDefault()
        {
            return patriot.Command("sparkplug default interval");
        }

        public CommandStatus SetPublishAllMetricsFactoryDefault()
        {
            return patriot.Command("sparkplug default publishall");
        }

        // The value is the rest of the line (may be empty).
        private CommandStatus Set(string setting, string value, Action keep)
        {
            CommandStatus status = patriot.Command("sparkplug set " + setting + " " + (value ?? ""));
            if (status == CommandStatus.OK)
            {
                keep();
            }
            return status;
        }

        /// <summary>Settings and status, without the metrics.</summary>
        private CommandStatus RefreshStatus()
        {
            CommandStatus status = patriot.Command("sparkplug get", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                Fill(PATRIoT.Values(reply));
            }
            return status;
        }

        private void Fill(Dictionary<string, string> values)
        {
            if (values.TryGetValue("group", out string text)) Settings.Custom_GroupID = text;
            if (values.TryGetValue("edgenode", out text)) Settings.EdgeNodeID = text;
            if (values.TryGetValue("requirestate", out text)) Settings.RequireServerState = text == "1";
            if (values.TryGetValue("hostids", out text)) Settings.HostIDList = text;
            if (values.TryGetValue("publishall", out text)) Settings.PublishAllMetrics = text == "1";
            if (values.TryGetValue("nodename", out text)) NodeName = text;
            if (Number(values, "interval", out uint number)) ReportInterval = number;

            if (values.TryGetValue("serverstate", out text)) ServerStateString = text;
            if (Number(values, "serverstateago", out number))
            {
                ServerStateElapsed = new TimeSpan((int)Math.Min(number, int.MaxValue));
                ServerStateElapsedLastSynced = DateTime.Now;
            }
            if (values.TryGetValue("serverhostid", out text)) ServerHostID = text;
            if (values.TryGetValue("namespace", out text)) Namespace = text;
            if (values.TryGetValue("cur.group", out text)) GroupID = text;
            if (values.TryGetValue("cur.edgenode", out text)) EdgeNodeID = text;
            if (Number(values, "bdseq", out number)) bdSeq = number;
            if (Number(values, "seq", out number)) Sequence = number;
            if (Number(values, "reports", out number)) ReportCount = number;
        }

        private static bool Number(Dictionary<string, string> values, string key, out uint number)
        {
            number = 0;
            return values.TryGetValue(key, out string text) && uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number);
        }

        // "<evt> sparkplug status": read the new status, then tell the listeners.
        private void OnNotification(string topic, string payload)
        {
            if (topic != "sparkplug" || payload != "status")
            {
                return;
            }
            if (RefreshStatus() == CommandStatus.OK)
            {
                StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public partial class PATRIoT
    {
        private SparkPlugPATRIoT sparkPlug;

        public SparkPlugPATRIoT SparkPlug => sparkPlug ??= new SparkPlugPATRIoT(this);
    }
}
