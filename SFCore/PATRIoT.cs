using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace SFCore
{
    /// <summary>
    /// The PATRIoT gateway as seen over its console. This file holds the core: the console links
    /// and the command exchange every group uses. Each group adds its own property in its own file.
    /// </summary>
    public partial class PATRIoT
    {
        // Status lines that end a reply
        private const string StatusOK = "OK";
        private const string StatusError = "ERROR";
        private const string StatusDenied = "DENIED";
        // Unsolicited gateway lines start with this word
        private const string EventWord = "<evt>";

        private ConsoleVT102 console;
        private readonly object commandLock = new object();
        private readonly object replyLock = new object();
        private List<string> replyLines;
        private readonly AutoResetEvent promptReceived = new AutoResetEvent(false);
        private readonly BlockingCollection<Tuple<string, string>> notifications =
            new BlockingCollection<Tuple<string, string>>();

        public PATRIoT(ConsoleVT102 console, ConsoleSMP smp)
        {
            Console = console;
            ConsoleSMP = smp;
            SMPServer = new SMPServer(this);
            Notification += OnSystemNotification;
            // Notifications are raised on their own thread, in order, so that a handler may wait on
            // the UI thread or send commands without holding up the console reader.
            var notifier = new Thread(RaiseNotifications) { IsBackground = true, Name = "PATRIoT notifications" };
            notifier.Start();
        }

        public ConsoleVT102 Console
        {
            get { return console; }
            set
            {
                if (console != null)
                {
                    console.ConsoleLineReceived -= OnConsoleLine;
                    console.ConsolePromptReceived -= OnConsolePrompt;
                    console.ConsoleLost -= OnConsoleLost;
                }
                console = value;
                if (console != null)
                {
                    console.ConsoleLineReceived += OnConsoleLine;
                    console.ConsolePromptReceived += OnConsolePrompt;
                    console.ConsoleLost += OnConsoleLost;
                }
            }
        }

        public ConsoleSMP ConsoleSMP { get; set; }

        /// <summary>Image upload, files and reset over the SMP link (ConsoleSMP).</summary>
        public SMPServer SMPServer { get; }

        public bool IsConnected => console != null && console.IsOpen;

        /// <summary>Text of the last "ERROR text" reply, or what went wrong locally.</summary>
        internal string LastError { get; private set; } = "";

        // Unsolicited gateway lines "<evt> <topic> <payload>": raised with (topic, payload), never part of a reply.
        internal event Action<string, string> Notification;

        /// <summary>
        /// Sends an empty line and waits for the prompt. OK when the console answers,
        /// REQUESTDENIED when it is locked, Timeout or Error otherwise.
        /// </summary>
        public CommandStatus GetConsolePrompt()
        {
            CommandStatus status = Command("");
            if (status == CommandStatus.OK) ConsoleIsLocked = false;
            return status;
        }

        internal CommandStatus Command(string command)
        {
            return Command(command, out List<string> reply);
        }

        // Sends one command line and collects the reply lines up to the prompt.
        // OK: the reply ended with the line "OK". Failed: "ERROR <text>" (text in LastError). REQUESTDENIED: "DENIED"
        // (console locked). Timeout: no prompt in time. Error: console not open.
        internal CommandStatus Command(string command, out List<string> reply, int timeoutMs = 5000)
        {
            reply = new List<string>();
            lock (commandLock)
            {
                ConsoleVT102 link = console;
                if (link == null || !link.IsOpen)
                {
                    LastError = "Console not open";
                    return CommandStatus.Error;
                }
                var lines = new List<string>();
                lock (replyLock)
                {
                    replyLines = lines;
                    promptReceived.Reset();
                }
                try
                {
                    link.WriteLine(command);
                    // A prompt with no status line before it (the greeting, or one left over from
                    // an earlier command) does not end this reply.
                    DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
                    while (true)
                    {
                        int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                        if (left <= 0 || !promptReceived.WaitOne(left))
                        {
                            LastError = "No prompt from the gateway in time";
                            return CommandStatus.Timeout;
                        }
                        lock (replyLock)
                        {
                            if (lines.Count > 0 && IsStatusLine(lines[lines.Count - 1])) break;
                        }
                    }
                }
                catch (Exception e)
                {
                    LastError = e.Message;
                    return CommandStatus.Error;
                }
                finally
                {
                    lock (replyLock) { replyLines = null; }
                }

                string status = lines[lines.Count - 1];
                lines.RemoveAt(lines.Count - 1);
                reply = lines;
                if (status == StatusOK)
                {
                    LastError = "";
                    return CommandStatus.OK;
                }
                if (status == StatusDenied)
                {
                    LastError = "Request denied: console locked";
                    ConsoleIsLocked = true;
                    return CommandStatus.REQUESTDENIED;
                }
                LastError = status.Substring(StatusError.Length).Trim();
                return CommandStatus.Failed;
            }
        }

        /// <summary>The "key=value" lines of a reply, split at the first '='.</summary>
        internal static Dictionary<string, string> Values(List<string> reply)
        {
            var values = new Dictionary<string, string>();
            foreach (string line in reply)
            {
                int equals = line.IndexOf('=');
                if (equals > 0)
                {
                    values[line.Substring(0, equals)] = line.Substring(equals + 1);
                }
            }
            return values;
        }

        private static bool IsStatusLine(string line)
        {
            return line == StatusOK || line == StatusDenied || line == StatusError || line.StartsWith(StatusError + " ");
        }

        private void OnConsoleLine(object sender, ConsoleLineEventArgs args)
        {
            string line = args.Line;
            if (line.StartsWith(EventWord + " "))
            {
                string[] parts = line.Substring(EventWord.Length + 1).Split(new[] { ' ' }, 2);
                // Noted here, on the reader thread, so that it is known before the link drops.
                if (parts[0] == RebootTopic && parts.Length > 1 && parts[1] == RebootPayload) rebootExpected = true;
                notifications.Add(Tuple.Create(parts[0], parts.Length > 1 ? parts[1] : ""));
                return;
            }
            if (line.Length == 0) return;
            lock (replyLock)
            {
                replyLines?.Add(line);
            }
        }

        private void OnConsolePrompt(object sender, EventArgs args)
        {
            lock (replyLock)
            {
                if (replyLines != null) promptReceived.Set();
            }
        }

        private void RaiseNotifications()
        {
            foreach (Tuple<string, string> notification in notifications.GetConsumingEnumerable())
            {
                try
                {
                    Notification?.Invoke(notification.Item1, notification.Item2);
                }
                catch (Exception)
                {
                    // A failing handler must not stop later notifications.
                }
            }
        }
    }
}
