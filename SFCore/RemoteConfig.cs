using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace SFCore
{
    public partial class PATRIoT
    {
        private RemoteConfigPATRIoT remoteConfig;

        /// <summary>Remote configuration of one radio node through the gateway.</summary>
        public RemoteConfigPATRIoT RemoteConfig => remoteConfig ??= new RemoteConfigPATRIoT(this);
    }

    /// <summary>
    /// Remote configuration of the radio node chosen in configModbusDevice. RadioNodes.RadioNodeShow
    /// fills the node's type, address and versions; the commands below go to configNodeAddress.
    /// The gateway reports the node's state with "&lt;evt&gt; remoteconfig awake|sleep|timeout
    /// &lt;address&gt;" (the events below) and relays the node's answers to a request n with
    /// "&lt;evt&gt; remoteconfig response n &lt;text&gt;" then "&lt;evt&gt; remoteconfig complete n".
    /// </summary>
    public class RemoteConfigPATRIoT
    {
        private readonly PATRIoT patriot;
        // The answers of the request being sent (kind, request number, text), or null
        private BlockingCollection<Tuple<string, string, string>> answers;
        private readonly object answersLock = new object();

        // The node chosen for configuration, and what RadioNodeShow read about it
        public int configModbusDevice;
        public uint configNodeAddress;
        // The node the last sleep went to: the caller clears configNodeAddress before it confirms
        private uint sleepNodeAddress;
        public string configNodeAddressString = "0";
        /// <summary>255: no device information.</summary>
        public int configDeviceType = 255;
        public Version configMainVersion = new Version(0, 0, 0, 0);
        public Version configRadioVersion = new Version(0, 0, 0, 0);
        public string configRadioVersionString = "";
        public bool config_isSleeper = true;
        // Set by the caller from the node's route: who wakes the node, and whether it can
        public string configParent = "";
        public bool configParentSupportsRemoteConfig;

        internal RemoteConfigPATRIoT(PATRIoT patriot)
        {
            this.patriot = patriot;
            patriot.Notification += OnNotification;
        }

        /// <summary>The node woke up: the session is open.</summary>
        public event EventHandler AwakeNotification;
        /// <summary>The node went back to sleep: the session is over.</summary>
        public event EventHandler SleepNotification;
        /// <summary>The armed wake-up ran out without the node waking.</summary>
        public event EventHandler TimeoutNotification;
        /// <summary>A HART answer came from the node (in HARTresponse).</summary>
        public event EventHandler HARTResponseNotification;

        /// <summary>The node's last HART answer.</summary>
        public string HARTresponse { get; private set; } = "";

        /// <summary>Arms the wake-up of the sleeping node on its parent (the gateway or the next hop).</summary>
        public CommandStatus WakeArm()
        {
            return patriot.Command("remote wake arm " + configNodeAddress);
        }

        public CommandStatus WakeDisarm()
        {
            return patriot.Command("remote wake disarm " + configNodeAddress);
        }

        /// <summary>Opens the session; AwakeNotification (or TimeoutNotification) follows.</summary>
        public CommandStatus Connect()
        {
            return patriot.Command("remote connect " + configNodeAddress);
        }

        /// <summary>Ends the session: the node goes back to sleep (SleepNotification follows).</summary>
        public CommandStatus Sleep()
        {
            sleepNodeAddress = configNodeAddress;
            return patriot.Command("remote sleep " + configNodeAddress);
        }

        /// <summary>
        /// Sends a config request to the node and hands each answer's text ("OTA RSP &lt;frame&gt;")
        /// to parser. OK when parser accepts one, or when the node's answer is complete (the parser
        /// has then seen every frame of it, a rejection too); Timeout when no complete answer comes
        /// within timeout seconds.
        /// </summary>
        public CommandStatus RemoteConfigCommandSend(string request, int timeout, Func<string, bool> parser)
        {
            return Request("remote config ", request, timeout, parser);
        }

        /// <summary>As RemoteConfigCommandSend, for an OTA PDU request.</summary>
        public CommandStatus RemotePduCommandSend(string request, int timeout, Func<string, bool> parser)
        {
            return Request("remote pdu ", request, timeout, parser);
        }

        /// <summary>Sends a config request whose answer is not passed on.</summary>
        public CommandStatus RemoteSuppressCommandSend(string request, int timeout)
        {
            return patriot.Command("remote suppress " + configNodeAddress + " " + request, out List<string> reply, timeout * 1000);
        }

        /// <summary>Sends a HART frame; the answer comes with HARTResponseNotification.</summary>
        public CommandStatus RemoteFrameCommandSend(string frame)
        {
            return patriot.Command("remote hart " + configNodeAddress + " " + frame);
        }

        /// <summary>Sends a line of text to the node's terminal.</summary>
        public CommandStatus RemoteStringSend(string text)
        {
            return patriot.Command("remote string " + configNodeAddress + " " + text);
        }

        private CommandStatus Request(string command, string request, int timeout, Func<string, bool> parser)
        {
            var queue = new BlockingCollection<Tuple<string, string, string>>();
            // Answers can come before the command's own reply: they are kept from before it is sent.
            lock (answersLock) { answers = queue; }
            try
            {
                CommandStatus status = patriot.Command(command + configNodeAddress + " " + request, out List<string> reply);
                if (status != CommandStatus.OK) return status;
                if (!PATRIoT.Values(reply).TryGetValue("request", out string number)) return CommandStatus.Failed;

                DateTime deadline = DateTime.UtcNow.AddSeconds(timeout);
                while (true)
                {
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0 || !queue.TryTake(out Tuple<string, string, string> answer, left))
                    {
                        return CommandStatus.Timeout;
                    }
                    // Answers to an earlier request that timed out are passed over.
                    if (answer.Item2 != number) continue;
                    if (answer.Item1 == "complete") return CommandStatus.OK;
                    if (parser != null && parser(answer.Item3)) return CommandStatus.OK;
                }
            }
            finally
            {
                lock (answersLock) { answers = null; }
            }
        }

        private void OnNotification(string topic, string payload)
        {
            if (topic != "remoteconfig") return;
            string[] words = payload.Split(new[] { ' ' }, 3);
            if (words.Length < 2) return;
            string kind = words[0];
            string text = words.Length > 2 ? words[2] : "";
            if (kind == "response" || kind == "complete")
            {
                lock (answersLock) { answers?.Add(Tuple.Create(kind, words[1], text)); }
                return;
            }
            // Node events: only those of the node being configured, and the sleep of the node put to sleep
            if (words[1] != configNodeAddress.ToString() && !(kind == "sleep" && words[1] == sleepNodeAddress.ToString())) return;
            switch (kind)
            {
                case "awake":
                    AwakeNotification?.Invoke(this, EventArgs.Empty);
                    break;
                case "sleep":
                    SleepNotification?.Invoke(this, EventArgs.Empty);
                    break;
                case "timeout":
                    TimeoutNotification?.Invoke(this, EventArgs.Empty);
                    break;
                case "hart":
                    HARTresponse = text;
                    HARTResponseNotification?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }
    }
}
