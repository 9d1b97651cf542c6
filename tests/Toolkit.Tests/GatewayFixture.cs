using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PatriotGateway;
using SFCore;
using Xunit;

// Windows are built and driven on one thread, and the gateway fixtures hold ports: no parallel runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Toolkit.Tests
{
    /// <summary>
    /// Starts the gateway stand-in in-process on a free port pair (console with TLS, SMP on the next
    /// port) and connects a PATRIoT to it over TCP/TLS on 127.0.0.1. Use it with
    /// <c>IClassFixture&lt;GatewayFixture&gt;</c> (one gateway per test class) or put the class into
    /// <c>[Collection(GatewayCollection.Name)]</c> (one gateway shared by the collection).
    /// </summary>
    public class GatewayFixture : IDisposable
    {
        public Gateway Gateway { get; }
        public PATRIoT Patriot { get; }
        public ConsoleVT102 Console { get; }
        public ConsoleSMP ConsoleSMP { get; }
        public int Port { get; }

        public GatewayFixture()
        {
            for (int attempt = 0; Gateway == null; attempt++)
            {
                Port = FreePortPair();
                try
                {
                    Gateway = Gateway.Start(Port);
                }
                catch (SocketException) when (attempt < 5)
                {
                }
            }

            Console = ConsoleVT102.TCPConsoleVT102();
            ConsoleSMP = ConsoleSMP.TCPConsoleSMP();
            SetTransport(Console.Transport, Port);
            SetTransport(ConsoleSMP.Transport, Port + 1);
            Patriot = new PATRIoT(Console, ConsoleSMP);
            Console.Open();
            if (!Console.IsOpen) throw new InvalidOperationException("Could not connect to the gateway stand-in on port " + Port);
        }

        /// <summary>Opens the console again after the gateway closed it (e.g. a reboot).</summary>
        public bool Reconnect(int timeoutMs = 5000)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!Console.IsOpen && DateTime.UtcNow < deadline)
            {
                Console.Open();
                if (!Console.IsOpen) Thread.Sleep(100);
            }
            return Console.IsOpen;
        }

        public void Dispose()
        {
            Console.Close();
            ConsoleSMP.Close();
            Gateway.Stop();
        }

        private static void SetTransport(Transport transport, int port)
        {
            var tcp = (TCPTransport)transport;
            tcp.Hostname = "127.0.0.1";
            tcp.Port = port;
            tcp.TLS = true;
        }

        // A port whose next port is free too
        internal static int FreePortPair()
        {
            while (true)
            {
                var first = new TcpListener(IPAddress.Loopback, 0);
                first.Start();
                int port = ((IPEndPoint)first.LocalEndpoint).Port;
                first.Stop();
                if (port >= 65535) continue;
                try
                {
                    var second = new TcpListener(IPAddress.Loopback, port + 1);
                    second.Start();
                    second.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }
    }

    /// <summary>One gateway shared by every test class marked [Collection(GatewayCollection.Name)].</summary>
    [CollectionDefinition(Name)]
    public class GatewayCollection : ICollectionFixture<GatewayFixture>
    {
        public const string Name = "Gateway";
    }
}
