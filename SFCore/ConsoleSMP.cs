using System;
using System.IO;

namespace SFCore
{
    /// <summary>
    /// The gateway's SMP (management protocol) link, over TCP/TLS on the console port plus one,
    /// or over the paired USB serial port. It carries the binary frames SMPServer sends
    /// (image upload, files, reset).
    /// </summary>
    public class ConsoleSMP
    {
        private readonly object openLock = new object();
        private Stream stream;

        public Transport Transport { get; set; }

        public bool IsOpen => stream != null;

        public ConsoleSMP(Transport transport) { Transport = transport; }

        public static ConsoleSMP TCPConsoleSMP() => new ConsoleSMP(new TCPTransport());

        public static ConsoleSMP SerialConsoleSMP() => new ConsoleSMP(new SerialTransport());

        /// <summary>Opens the link; IsOpen tells whether it succeeded.</summary>
        public void Open()
        {
            lock (openLock)
            {
                if (stream != null) return;
                try
                {
                    stream = Transport.OpenStream();
                }
                catch (Exception)
                {
                    stream = null;
                }
            }
        }

        public void Close()
        {
            lock (openLock)
            {
                if (stream == null) return;
                Transport.CloseStream();
                stream = null;
            }
        }

        // The open byte stream, for the SMP framing (SMPServer).
        internal Stream Stream => stream;
    }
}
