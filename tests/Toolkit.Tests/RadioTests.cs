using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using SFCore;
using SyreMex;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// Remote configuration through SFCore against the stand-in's simulated radio nodes: a node that
    /// does not wake, and config frames to and from the Level Scout node.
    /// </summary>
    public class RadioTests : IClassFixture<GatewayFixture>
    {
        // OTA profile and commands the Level Scout window sends, the node's answers, and two tags
        private const byte Profile = 17;
        private const byte GetAllParams = 0;
        private const byte SetParam = 2;
        private const byte Ack = 255;
        private const byte Nak = 254;
        private const byte TagModbusID = 3;
        private const byte TagName = 4;

        private readonly GatewayFixture fixture;

        public RadioTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void NodeThatDoesNotWakeRaisesTheTimeout()
        {
            PATRIoT patriot = fixture.Patriot;
            RemoteConfigPATRIoT remote = patriot.RemoteConfig;
            var timedOut = new ManualResetEventSlim();
            var awake = new ManualResetEventSlim();
            EventHandler onTimeout = (sender, e) => timedOut.Set();
            EventHandler onAwake = (sender, e) => awake.Set();
            remote.TimeoutNotification += onTimeout;
            remote.AwakeNotification += onAwake;
            int window = fixture.Gateway.RemoteWakeWindowSeconds;
            fixture.Gateway.RemoteWakeWindowSeconds = 2;
            try
            {
                // Node 14 sleeps and is out of range.
                remote.configModbusDevice = 14;
                Assert.Equal(CommandStatus.OK, patriot.RadioNodes.RadioNodeShow(14));
                Assert.True(remote.config_isSleeper);
                Assert.Equal(21014u, remote.configNodeAddress);

                Assert.Equal(CommandStatus.Failed, remote.Connect());   // a sleeper needs its wake-up armed
                Assert.Equal(CommandStatus.OK, remote.WakeArm());
                Assert.Equal(CommandStatus.OK, remote.Connect());
                Assert.True(timedOut.Wait(8000));
                Assert.False(awake.IsSet);
            }
            finally
            {
                fixture.Gateway.RemoteWakeWindowSeconds = window;
                remote.TimeoutNotification -= onTimeout;
                remote.AwakeNotification -= onAwake;
            }
        }

        [Fact]
        public void OtaFrameRoundTripThroughTheLevelScoutNode()
        {
            PATRIoT patriot = fixture.Patriot;
            RemoteConfigPATRIoT remote = patriot.RemoteConfig;
            var awake = new ManualResetEventSlim();
            var asleep = new ManualResetEventSlim();
            EventHandler onAwake = (sender, e) => awake.Set();
            EventHandler onSleep = (sender, e) => asleep.Set();
            remote.AwakeNotification += onAwake;
            remote.SleepNotification += onSleep;
            try
            {
                remote.configModbusDevice = 17;
                Assert.Equal(CommandStatus.OK, patriot.RadioNodes.RadioNodeShow(17));
                Assert.Equal(62, remote.configDeviceType);
                Assert.True(remote.config_isSleeper);
                Assert.Contains("sleeping", remote.configRadioVersionString);
                // The Level Scout is woken through the router in front of it.
                Assert.Equal(CommandStatus.OK, patriot.Routes.Refresh());
                Routes.RouteEntry route = patriot.Routes.Entries.Single(entry => entry.Address == remote.configNodeAddress);
                Assert.Equal(2, route.Routes.Count);
                Assert.Equal(CommandStatus.OK, patriot.RadioNodes.Refresh());
                Assert.True(patriot.RadioNodes.GetRadioNode(11, out RadioNode parent));
                Assert.Equal(parent.RadioAddress, route.Routes[1].Address);

                byte[] name = new byte[10];
                Encoding.ASCII.GetBytes("LEVEL9").CopyTo(name, 0);
                var request = new ota_frame(1, Profile, SetParam, new byte[] { TagName }.Concat(name).ToArray());
                Assert.Equal(CommandStatus.Failed, remote.RemoteConfigCommandSend(request.ToString(), 5, text => true));   // asleep

                Assert.Equal(CommandStatus.OK, remote.WakeArm());
                Assert.Equal(CommandStatus.OK, remote.Connect());
                Assert.True(awake.Wait(10000));

                // Set the name: one ACK with the request's sequence number.
                List<ota_frame> answers = Send(remote, request);
                Assert.Equal(Ack, answers.Last().command);
                Assert.Equal(1, answers.Last().seqnum);

                // Read every parameter back: several packets, done when each one index..count has come.
                answers = Send(remote, new ota_frame(2, Profile, GetAllParams, new byte[0]), Complete);
                int packets = answers[0].packet_index & 0x0F;
                Assert.True(packets > 1);
                Assert.Equal(packets, answers.Count);
                byte[] parameters = answers.OrderBy(frame => frame.packet_index >> 4).SelectMany(frame => frame.payload).ToArray();
                int at = Array.IndexOf(parameters, TagName);
                Assert.Equal("LEVEL9", Encoding.ASCII.GetString(parameters, at + 1, 10).TrimEnd('\0'));

                // Modbus ID 0 is refused: the answer is complete although the parser takes no NAK.
                answers = Send(remote, new ota_frame(3, Profile, SetParam, new byte[] { TagModbusID, 0 }), frames => false);
                Assert.Equal(Nak, answers.Single().command);

                // A frame of another profile is dropped by the node: no answer in time.
                var otherProfile = new ota_frame(4, (byte)SetParam, SetParam, new byte[] { TagModbusID, 17 });
                Assert.Equal(CommandStatus.Timeout, remote.RemoteConfigCommandSend(otherProfile.ToString(), 1, text => true));

                Assert.Equal(CommandStatus.OK, remote.Sleep());
                Assert.True(asleep.Wait(5000));
                // Going back to sleep the node checked in with its new name.
                Assert.Equal(CommandStatus.OK, patriot.RadioNodes.Refresh());
                Assert.True(patriot.RadioNodes.GetRadioNode(17, out RadioNode levelScout));
                Assert.Equal("LEVEL9", levelScout.NodeName);
            }
            finally
            {
                remote.AwakeNotification -= onAwake;
                remote.SleepNotification -= onSleep;
            }
        }

        // Sends a request; the parser takes the answers with its sequence number until accepted says so.
        private static List<ota_frame> Send(RemoteConfigPATRIoT remote, ota_frame request, Func<List<ota_frame>, bool> accepted = null)
        {
            var answers = new List<ota_frame>();
            Func<string, bool> parser = text =>
            {
                string[] parts = text.Split(' ');
                Assert.StartsWith("OTA RSP ", text);
                var frame = new ota_frame(parts[2]);
                if (frame.seqnum != request.seqnum) return false;
                answers.Add(frame);
                return accepted == null ? frame.command == Ack : accepted(answers);
            };
            Assert.Equal(CommandStatus.OK, remote.RemoteConfigCommandSend(request.ToString(), 5, parser));
            return answers;
        }

        // Every packet 1..count of a multi-packet answer has come.
        private static bool Complete(List<ota_frame> answers)
        {
            int count = answers[0].packet_index & 0x0F;
            return answers.Select(frame => frame.packet_index >> 4).Distinct().Count() == count;
        }
    }
}
