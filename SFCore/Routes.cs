using System;
using System.Collections.Generic;

namespace SFCore
{
    public partial class PATRIoT
    {
        private Routes routes;

        /// <summary>The radio routes from each node to the gateway.</summary>
        public Routes Routes => routes ??= new Routes(this);
    }

    /// <summary>
    /// The gateway's radio routes ("route show"): for each node, its hops toward the gateway.
    /// </summary>
    public class Routes
    {
        /// <summary>One hop: the node sending, and the signal strength of its link to the next hop (dBm).</summary>
        public class Route
        {
            public uint Address { get; internal set; }
            public int RSSI { get; internal set; }
        }

        /// <summary>
        /// The route of one node. Routes[0] is the node itself, Routes[1] the next hop (its parent),
        /// and so on; the last hop's link ends at the gateway.
        /// </summary>
        public class RouteEntry
        {
            public uint Address { get; internal set; }
            public List<Route> Routes { get; } = new List<Route>();
        }

        private readonly PATRIoT patriot;
        private List<RouteEntry> entries = new List<RouteEntry>();

        internal Routes(PATRIoT patriot)
        {
            this.patriot = patriot;
        }

        /// <summary>The routes of the last Refresh. A refresh replaces the list; it is not changed in place.</summary>
        public List<RouteEntry> Entries => entries;

        public CommandStatus Refresh()
        {
            CommandStatus status = patriot.Command("route show", out List<string> reply);
            if (status == CommandStatus.OK)
            {
                var list = new List<RouteEntry>();
                foreach (string line in reply)
                {
                    if (!line.StartsWith("route=")) continue;
                    RouteEntry entry = Parse(line.Substring("route=".Length));
                    if (entry != null) list.Add(entry);
                }
                entries = list;
            }
            return status;
        }

        // "<address> <hop address>(<rssi>) <hop address>(<rssi>)..."
        private static RouteEntry Parse(string row)
        {
            string[] words = row.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 1 || !uint.TryParse(words[0], out uint address)) return null;
            var entry = new RouteEntry { Address = address };
            for (int i = 1; i < words.Length; i++)
            {
                int open = words[i].IndexOf('(');
                if (open <= 0 || !words[i].EndsWith(")") ||
                    !uint.TryParse(words[i].Substring(0, open), out uint hop) ||
                    !int.TryParse(words[i].Substring(open + 1, words[i].Length - open - 2), out int rssi))
                {
                    return null;
                }
                entry.Routes.Add(new Route { Address = hop, RSSI = rssi });
            }
            return entry;
        }
    }
}
