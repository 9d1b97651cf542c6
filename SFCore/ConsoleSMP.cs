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

        // SMP frame (MCUmgr): an 8-byte header - op, flags, payload length (big-endian), group
        // (big-endian), sequence, command id - then the payload, a CBOR map.
        internal const int HeaderLength = 8;

        // Header op values
        internal const byte OpRead = 0;
        internal const byte OpReadResponse = 1;
        internal const byte OpWrite = 2;
        internal const byte OpWriteResponse = 3;

        internal class Frame
        {
            public byte Op;
            public ushort Group;
            public byte Sequence;
            public byte Id;
            public byte[] Payload = new byte[0];
        }

        /// <summary>Sends one frame. Throws IOException when the link is not open.</summary>
        internal void WriteFrame(Frame frame)
        {
            Stream s = stream;
            if (s == null) throw new IOException("SMP link is not open");
            var bytes = new byte[HeaderLength + frame.Payload.Length];
            bytes[0] = frame.Op;
            bytes[1] = 0;
            bytes[2] = (byte)(frame.Payload.Length >> 8);
            bytes[3] = (byte)frame.Payload.Length;
            bytes[4] = (byte)(frame.Group >> 8);
            bytes[5] = (byte)frame.Group;
            bytes[6] = frame.Sequence;
            bytes[7] = frame.Id;
            Array.Copy(frame.Payload, 0, bytes, HeaderLength, frame.Payload.Length);
            s.Write(bytes, 0, bytes.Length);
            s.Flush();
        }

        /// <summary>Reads one frame; throws IOException on a closed link or when none comes within timeoutMs.</summary>
        internal Frame ReadFrame(int timeoutMs)
        {
            Stream s = stream;
            if (s == null) throw new IOException("SMP link is not open");
            if (s.CanTimeout) s.ReadTimeout = timeoutMs;
            byte[] header = ReadExactly(s, HeaderLength);
            var frame = new Frame
            {
                Op = header[0],
                Group = (ushort)((header[4] << 8) | header[5]),
                Sequence = header[6],
                Id = header[7],
            };
            frame.Payload = ReadExactly(s, (header[2] << 8) | header[3]);
            return frame;
        }

        private static byte[] ReadExactly(Stream s, int count)
        {
            var bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = s.Read(bytes, read, count - read);
                if (n <= 0) throw new IOException("SMP link closed");
                read += n;
            }
            return bytes;
        }
    }
}
