/*
 * Opens and closes the byte stream a console runs over: a TCP connection with an optional TLS
 * layer, or a serial port. Each implementation keeps what OpenStream creates in its fields, so
 * CloseStream must be called on the same instance to release it. Both close methods null those
 * fields, so a second close does nothing. If any step of opening throws, the implementation closes
 * what it made and rethrows.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Security;
using System.Net.Sockets;

namespace SFCore
{
    /// <summary>
    /// The link a console runs over: TCP (optionally TLS) or a serial port.
    /// </summary>
    public abstract class Transport
    {
        /// <summary>
        /// The aliases share the two underlying values, so USB equals SERIAL_PORT and IP equals
        /// TCP_CONNECTION; only two distinct values exist.
        /// </summary>
        public enum TransportType
        {
            SERIAL_PORT,
            SERIAL = SERIAL_PORT,
            USB = SERIAL_PORT,
            TCP_CONNECTION,
            TCP = TCP_CONNECTION,
            TCPIP = TCP_CONNECTION,
            IP = TCP_CONNECTION,
            Network = TCP_CONNECTION,
        }

        public abstract TransportType Type { get; }

        // Opens the link and returns its byte stream.
        internal abstract Stream OpenStream();

        internal abstract void CloseStream();
    }

    public class TCPTransport : Transport
    {
        private TcpClient client;
        private Stream stream;

        public string Hostname { get; set; } = "";
        public int Port { get; set; } = 10002;
        public bool TLS { get; set; }
        public int ConnectTimeout { get; set; } = 5000;

        public override TransportType Type => TransportType.TCP_CONNECTION;

        internal override Stream OpenStream()
        {
            client = new TcpClient();
            try
            {
                // BeginConnect with a wait on its handle limits the connect to ConnectTimeout
                // milliseconds. A timeout throws IOException into the catch below, which closes
                // the client.
                IAsyncResult connecting = client.BeginConnect(Hostname, Port, null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout))
                {
                    throw new IOException("Timed out connecting to " + Hostname + ":" + Port);
                }
                client.EndConnect(connecting);
                // Turns off Nagle batching so that short console lines are sent without delay.
                client.NoDelay = true;
                stream = client.GetStream();
                if (TLS)
                {
                    // The gateway presents a self-signed certificate, so no chain is checked.
                    var ssl = new SslStream(stream, false, (sender, certificate, chain, errors) => true);
                    ssl.AuthenticateAsClient(Hostname);
                    // From here stream is the SslStream. It was created with leaveInnerStreamOpen
                    // false, so closing it in CloseStream also closes the network stream.
                    stream = ssl;
                }
                return stream;
            }
            catch
            {
                CloseStream();
                throw;
            }
        }

        internal override void CloseStream()
        {
            // Each close has its own try, so a failing stream close still lets the client close.
            try { stream?.Close(); } catch { }
            try { client?.Close(); } catch { }
            stream = null;
            client = null;
        }

        public override string ToString() => Hostname + ":" + Port;
    }

    public class SerialTransport : Transport
    {
        private SerialPort port;

        public string PortName { get; set; } = "";
        public int BaudRate { get; set; } = 1000000;

        public override TransportType Type => TransportType.SERIAL_PORT;

        internal override Stream OpenStream()
        {
            port = new SerialPort(PortName, BaudRate, Parity.None, 8, StopBits.One);
            port.Handshake = Handshake.None;
            port.DtrEnable = true;
            port.RtsEnable = true;
            try
            {
                port.Open();
                // The returned stream belongs to the port, so closing the port in CloseStream ends
                // it.
                return port.BaseStream;
            }
            catch
            {
                CloseStream();
                throw;
            }
        }

        internal override void CloseStream()
        {
            try { port?.Close(); } catch { }
            port = null;
        }

        public override string ToString() => PortName;
    }
}
