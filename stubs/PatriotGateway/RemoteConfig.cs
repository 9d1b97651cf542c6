// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): remote configuration of the
// simulated radio nodes (Radio.cs). A sleeping node is woken through its parent after "remote wake
// arm" and "remote connect" (it wakes RemoteWakeDelaySeconds later, at its next check-in, or the
// armed wake-up times out when the node is out of range); a node that does not sleep is reached at
// once. Config frames are relayed to the node and its answer frames back as notifications.
// Commands: the "remoteconfig" region in Program.cs.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace PatriotGateway
{
    public partial class Gateway
    {
        // OTA frame: sequence number, profile, command, packet index (high nibble: this packet from 1,
        // low nibble: the number of packets), payload. Sent as hex text.
        private const byte OtaProfile = 17;
        private const byte OtaAck = 255;
        private const byte OtaNak = 254;
        private const int OtaHeaderLength = 4;
        // Radio latency of a node's answer, and the gap between its packets
        private const int OtaAnswerDelayMs = 150;
        private const int OtaPacketGapMs = 50;

        /// <summary>Seconds an armed wake-up waits for the node before it times out.</summary>
        public int RemoteWakeWindowSeconds { get; set; } = 180;

        /// <summary>Seconds from "remote connect" to the wake-up of an armed sleeping node.</summary>
        public int RemoteWakeDelaySeconds { get; set; } = 3;

        private int remoteRequests;

        partial void RegisterRemoteConfig()
        {
            On("remote wake arm", (session, args, reply) =>
            {
                SimulatedNode node = RemoteNode(args);
                if (!node.Sleeper) throw new CommandError("node " + node.Address + " does not sleep");
                string parentRadio = node.Parent == null ? RadioFirmware : node.Parent.RadioVersion;
                if (decimal.Parse(parentRadio, CultureInfo.InvariantCulture) < RadioRemoteWakeupFirmware)
                    throw new CommandError("the parent's radio cannot wake nodes");
                node.ArmedAt = DateTime.UtcNow;
                node.WakeAt = null;
            });
            On("remote wake disarm", (session, args, reply) =>
            {
                SimulatedNode node = RemoteNode(args);
                node.ArmedAt = null;
                node.WakeAt = null;
            });
            On("remote connect", (session, args, reply) =>
            {
                SimulatedNode node = RemoteNode(args);
                if (node.Sleeper && !node.Awake)
                {
                    if (node.ArmedAt == null) throw new CommandError("wake-up of node " + node.Address + " not armed");
                    node.WakeAt = DateTime.UtcNow.AddSeconds(RemoteWakeDelaySeconds);
                    return;
                }
                node.Awake = true;
                NotifyLater("awake " + node.Address);
            });
            On("remote sleep", (session, args, reply) =>
            {
                SimulatedNode node = RemoteNode(args);
                node.ArmedAt = null;
                node.WakeAt = null;
                if (node.Awake && node.Sleeper)
                {
                    // A sleeping node checks in as it goes back to sleep.
                    CheckIn(node, DateTime.UtcNow);
                }
                node.Awake = false;
                NotifyLater("sleep " + node.Address);
            });
            On("remote config", (session, args, reply) =>
            {
                SimulatedNode node = AwakeNode(args);
                byte[] request = OtaRequest(args);
                int number = ++remoteRequests;
                reply.Add("request=" + number);
                Relay(number, node.AnswerConfig(this, request));
            });
            On("remote suppress", (session, args, reply) =>
            {
                SimulatedNode node = AwakeNode(args);
                // The node takes the request; its answer is not passed on.
                node.AnswerConfig(this, OtaRequest(args));
            });
            On("remote pdu", (session, args, reply) =>
            {
                SimulatedNode node = AwakeNode(args);
                throw new CommandError("node " + node.Address + " has no OTA PDU");
            });
            On("remote hart", (session, args, reply) =>
            {
                SimulatedNode node = AwakeNode(args);
                throw new CommandError("node " + node.Address + " is not a HART device");
            });
            On("remote string", (session, args, reply) =>
            {
                AwakeNode(args);
            });

            FactoryDefaults += () =>
            {
                foreach (SimulatedNode node in radioNodes)
                {
                    node.ArmedAt = null;
                    node.WakeAt = null;
                    node.Awake = false;
                }
            };
        }

        private void RemoteConfigTick(DateTime now)
        {
            foreach (SimulatedNode node in radioNodes)
            {
                if (node.ArmedAt == null) continue;
                if (node.WakeAt != null && now >= node.WakeAt && node.InRange)
                {
                    node.ArmedAt = null;
                    node.WakeAt = null;
                    node.Awake = true;
                    Notify("remoteconfig", "awake " + node.Address);
                }
                else if (now >= node.ArmedAt.Value.AddSeconds(RemoteWakeWindowSeconds))
                {
                    node.ArmedAt = null;
                    node.WakeAt = null;
                    Notify("remoteconfig", "timeout " + node.Address);
                }
            }
        }

        // The listed node whose radio address is args[0]
        private SimulatedNode RemoteNode(string[] args)
        {
            if (args.Length < 1 || !uint.TryParse(args[0], out uint address))
                throw new CommandError("node address missing");
            SimulatedNode node = radioNodes.Find(n => n.Listed && n.Address == address);
            if (node == null) throw new CommandError("no node with address " + address);
            return node;
        }

        private SimulatedNode AwakeNode(string[] args)
        {
            SimulatedNode node = RemoteNode(args);
            if (!node.Awake) throw new CommandError("node " + node.Address + " is not awake");
            return node;
        }

        // The frame in args[1] (hex text)
        private static byte[] OtaRequest(string[] args)
        {
            string text = args.Length == 2 ? args[1] : "";
            if (text.Length < OtaHeaderLength * 2 || text.Length % 2 != 0) throw new CommandError("not an OTA frame");
            var frame = new byte[text.Length / 2];
            for (int i = 0; i < frame.Length; i++)
            {
                if (!byte.TryParse(text.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out frame[i]))
                    throw new CommandError("not an OTA frame");
            }
            return frame;
        }

        /// <summary>An answer frame: packet index of count.</summary>
        private static byte[] OtaAnswer(byte seqnum, byte command, int index, int count, byte[] payload)
        {
            var frame = new byte[OtaHeaderLength + payload.Length];
            frame[0] = seqnum;
            frame[1] = OtaProfile;
            frame[2] = command;
            frame[3] = (byte)((index << 4) | count);
            Array.Copy(payload, 0, frame, OtaHeaderLength, payload.Length);
            return frame;
        }

        private static string OtaText(byte[] frame)
        {
            return BitConverter.ToString(frame).Replace("-", "");
        }

        // The node's answer frames to request number, after the radio's latency; none when the node
        // dropped the request.
        private void Relay(int number, List<byte[]> answer)
        {
            if (answer == null) return;
            Task.Run(() =>
            {
                int delay = OtaAnswerDelayMs;
                foreach (byte[] frame in answer)
                {
                    Thread.Sleep(delay);
                    delay = OtaPacketGapMs;
                    Notify("remoteconfig", "response " + number + " OTA RSP " + OtaText(frame));
                }
                Notify("remoteconfig", "complete " + number);
            });
        }

        private void NotifyLater(string payload)
        {
            Task.Run(() =>
            {
                Thread.Sleep(OtaAnswerDelayMs);
                Notify("remoteconfig", payload);
            });
        }
    }
}
