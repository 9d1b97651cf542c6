// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the core of the simulated
// gateway. It holds the console sessions (TLS), the command dispatch, notifications, the once-a-second
// tick, factory defaults and the files kept for SMP. Each group adds its own file with
// "partial class Gateway" implementing its Register... method below.

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace PatriotGateway
{
    /// <summary>Thrown by a command handler: the command is answered "ERROR text".</summary>
    public class CommandError : Exception
    {
        public CommandError(string message) : base(message) { }
    }

    public partial class Gateway
    {
        public const string Prompt = "PATRIoT> ";

        /// <summary>
        /// Handles one command. args are the words after the command's own words (split at spaces;
        /// Rest(args, i) joins them back from i). Lines added to reply are sent before "OK".
        /// </summary>
        public delegate void Handler(Session session, string[] args, List<string> reply);

        /// <summary>One open console connection.</summary>
        public class Session
        {
            private readonly object writeLock = new object();
            private readonly Stream stream;
            internal readonly TcpClient Client;

            /// <summary>Locked console: every command but those registered with whenLocked is answered DENIED.</summary>
            public bool Locked { get; set; }

            internal Session(TcpClient client, Stream stream)
            {
                Client = client;
                this.stream = stream;
            }

            internal void Write(string text)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                lock (writeLock)
                {
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                }
            }

            /// <summary>Closes the connection (e.g. a reboot).</summary>
            public void Close()
            {
                try { Client.Close(); } catch { }
            }
        }

        private class Registration
        {
            public Handler Handler;
            public bool WhenLocked;
        }

        private readonly Dictionary<string, Registration> commands = new Dictionary<string, Registration>();
        private int longestCommand;
        private readonly List<Session> sessions = new List<Session>();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly X509Certificate2 certificate;
        private TcpListener consoleListener;
        private TcpListener smpListener;
        private Timer tickTimer;
        private volatile bool running;
        private volatile bool rebooting;
        private readonly List<TcpClient> smpClients = new List<TcpClient>();

        /// <summary>The state lock: command handlers and Tick run under it.</summary>
        public object Sync { get; } = new object();

        /// <summary>Once a second, under Sync.</summary>
        public event Action Tick;

        /// <summary>A whole-gateway factory reset (ResetFactoryDefaults); each group resets its own settings.</summary>
        public event Action FactoryDefaults;

        public int Port { get; }

        // Core settings
        private string name = "PATRIoT";

        private Gateway(int port)
        {
            Port = port;
            using (Stream resource = typeof(Gateway).Assembly.GetManifestResourceStream("PatriotGateway.gateway.pfx"))
            {
                var bytes = new byte[resource.Length];
                resource.Read(bytes, 0, bytes.Length);
                certificate = new X509Certificate2(bytes, "standin", X509KeyStorageFlags.Exportable);
            }
            RegisterCore();
            RegisterNetwork();
            RegisterMqtt();
            RegisterSparkplug();
            RegisterEip();
            RegisterIo();
            RegisterBluetooth();
            RegisterContract();
            RegisterCrypto();
            RegisterApplicationPolling();
            RegisterPorts();
            RegisterModbus();
            RegisterRadio();
            RegisterRemoteConfig();
            RegisterAga();
            RegisterWell();
        }

        partial void RegisterNetwork();
        partial void RegisterMqtt();
        partial void RegisterSparkplug();
        partial void RegisterEip();
        partial void RegisterIo(); // IO, AOUT, RSD
        partial void RegisterBluetooth();
        partial void RegisterContract();
        partial void RegisterCrypto();
        partial void RegisterApplicationPolling();
        partial void RegisterPorts();
        partial void RegisterModbus();
        partial void RegisterRadio();
        partial void RegisterRemoteConfig();
        partial void RegisterAga();
        partial void RegisterWell();

        private void RegisterCore()
        {
            // The empty line GetConsolePrompt sends
            On("", (session, args, reply) => { });
            On("system get", (session, args, reply) => { reply.Add("name=" + name); reply.Add("id=" + modbusID); });
            On("system set name", (session, args, reply) =>
            {
                if (args.Length == 0) throw new CommandError("name missing");
                name = Rest(args, 0);
            });
            FactoryDefaults += () => { name = "PATRIoT"; };
            RegisterSystem();
        }

        /// <summary>Starts the stand-in on 127.0.0.1: console on port (TLS), SMP on port + 1.</summary>
        public static Gateway Start(int port)
        {
            var gateway = new Gateway(port);
            gateway.consoleListener = new TcpListener(IPAddress.Loopback, port);
            gateway.smpListener = new TcpListener(IPAddress.Loopback, port + 1);
            gateway.consoleListener.Start();
            gateway.smpListener.Start();
            gateway.running = true;
            gateway.StartThread(() => gateway.Accept(gateway.consoleListener, gateway.ServeConsole), "console listener");
            gateway.StartThread(() => gateway.Accept(gateway.smpListener, gateway.ServeSmp), "SMP listener");
            gateway.tickTimer = new Timer(_ => gateway.RaiseTick(), null, 1000, 1000);
            return gateway;
        }

        public void Stop()
        {
            running = false;
            tickTimer?.Dispose();
            try { consoleListener?.Stop(); } catch { }
            try { smpListener?.Stop(); } catch { }
            foreach (Session session in SessionsSnapshot()) session.Close();
        }

        /// <summary>Registers a command: its words (lower case) and its handler.</summary>
        public void On(string command, Handler handler, bool whenLocked = false)
        {
            string key = command.Trim().ToLowerInvariant();
            commands[key] = new Registration { Handler = handler, WhenLocked = whenLocked };
            longestCommand = Math.Max(longestCommand, key.Length == 0 ? 0 : key.Split(' ').Length);
        }

        /// <summary>The words of args from index on, joined with single spaces.</summary>
        public static string Rest(string[] args, int index)
        {
            return index >= args.Length ? "" : string.Join(" ", args, index, args.Length - index);
        }

        /// <summary>Sends "&lt;evt&gt; topic payload" to every open console session.</summary>
        public void Notify(string topic, string payload)
        {
            string line = "<evt> " + topic + (string.IsNullOrEmpty(payload) ? "" : " " + payload) + "\r\n";
            foreach (Session session in SessionsSnapshot())
            {
                try { session.Write(line); } catch { session.Close(); }
            }
        }

        /// <summary>Resets every group's settings (raises FactoryDefaults under Sync).</summary>
        public void ResetFactoryDefaults()
        {
            lock (Sync) { FactoryDefaults?.Invoke(); }
        }

        /// <summary>A file uploaded over SMP, or null.</summary>
        public byte[] GetFile(string path)
        {
            lock (Sync) { return files.TryGetValue(path, out byte[] bytes) ? bytes : null; }
        }

        public void PutFile(string path, byte[] bytes)
        {
            lock (Sync) { files[path] = bytes; }
        }

        /// <summary>The open console sessions.</summary>
        public List<Session> SessionsSnapshot()
        {
            lock (sessions) { return new List<Session>(sessions); }
        }

        /// <summary>Runs one command line and returns the full answer, status and prompt included.</summary>
        internal string Dispatch(Session session, string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var reply = new List<string>();
            string status;
            Registration registration = null;
            int used = 0;
            // The longest registered command the line starts with; the empty command matches only an empty line.
            for (int count = Math.Min(words.Length, longestCommand); count >= (words.Length == 0 ? 0 : 1) && registration == null; count--)
            {
                string key = string.Join(" ", words, 0, count).ToLowerInvariant();
                if (commands.TryGetValue(key, out registration)) used = count;
            }
            if (registration == null)
            {
                status = "ERROR unknown command: " + line.Trim();
            }
            else if (session.Locked && !registration.WhenLocked)
            {
                status = "DENIED";
            }
            else
            {
                string[] args = new string[words.Length - used];
                Array.Copy(words, used, args, 0, args.Length);
                try
                {
                    lock (Sync) { registration.Handler(session, args, reply); }
                    status = "OK";
                }
                catch (CommandError e)
                {
                    reply.Clear();
                    status = "ERROR " + e.Message;
                }
                catch (Exception e)
                {
                    reply.Clear();
                    status = "ERROR " + e.GetType().Name + ": " + e.Message;
                }
            }
            var answer = new StringBuilder();
            foreach (string replyLine in reply) answer.Append(replyLine).Append("\r\n");
            answer.Append(status).Append("\r\n").Append(Prompt);
            return answer.ToString();
        }

        private void StartThread(ThreadStart start, string threadName)
        {
            new Thread(start) { IsBackground = true, Name = "Gateway " + threadName }.Start();
        }

        private void Accept(TcpListener listener, Action<TcpClient> serve)
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { break; }
                // Rebooting: nothing answers
                if (rebooting)
                {
                    client.Close();
                    continue;
                }
                StartThread(() => serve(client), "connection");
            }
        }

        private SslStream Authenticate(TcpClient client)
        {
            client.NoDelay = true;
            var ssl = new SslStream(client.GetStream(), false);
            ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
            return ssl;
        }

        private void ServeConsole(TcpClient client)
        {
            Session session = null;
            try
            {
                SslStream ssl = Authenticate(client);
                session = new Session(client, ssl);
                session.Locked = SessionStartsLocked();
                lock (sessions) sessions.Add(session);
                session.Write(Program.Description + "\r\n" + Prompt);
                var lines = new StreamReader(ssl, Encoding.UTF8);
                string line;
                while (running && (line = lines.ReadLine()) != null)
                {
                    session.Write(Dispatch(session, line));
                }
            }
            catch (Exception)
            {
                // Connection closed
            }
            finally
            {
                if (session != null) lock (sessions) sessions.Remove(session);
                try { client.Close(); } catch { }
            }
        }

        // SMP port: accepts TLS connections. The SMP framing (image upload, files through PutFile,
        // reset) is served here (Smp.cs).
        private void ServeSmp(TcpClient client)
        {
            lock (smpClients) smpClients.Add(client);
            try
            {
                SslStream ssl = Authenticate(client);
                while (running && ServeSmpFrame(ssl))
                {
                }
            }
            catch (Exception)
            {
                // Connection closed
            }
            finally
            {
                lock (smpClients) smpClients.Remove(client);
                try { client.Close(); } catch { }
            }
        }

        private void RaiseTick()
        {
            if (!running) return;
            try
            {
                lock (Sync) { Tick?.Invoke(); }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Tick: " + e.Message);
            }
        }
    }
}
