using System;
using System.Globalization;
using System.Text;

namespace SyreMex
{
    /// <summary>
    /// One over-the-air remote-configuration frame, as a child window sends it through the gateway
    /// (IConfigParent.SendConfigRequest) and reads the node's answer ("OTA RSP &lt;frame&gt;").
    /// On the wire the frame is hex text, two digits a byte: sequence number, profile, command,
    /// packet index, then the payload.
    /// </summary>
    public class ota_frame
    {
        // Bytes before the payload
        private const int HeaderLength = 4;

        /// <summary>Matches an answer to its request.</summary>
        public byte seqnum;
        public byte profile;
        /// <summary>The request's command; in an answer ACK (255) or NAK (254).</summary>
        public byte command;
        /// <summary>High nibble: this packet's index (from 1); low nibble: the number of packets.</summary>
        public byte packet_index = 0x11;
        /// <summary>Tag and value pairs.</summary>
        public byte[] payload;

        public ota_frame(byte seqnum, byte profile, byte command, byte[] payload)
        {
            this.seqnum = seqnum;
            this.profile = profile;
            this.command = command;
            this.payload = payload ?? new byte[0];
        }

        /// <summary>Reads a frame from its hex text; FormatException when the text is not one.</summary>
        public ota_frame(string text)
        {
            if (text == null || text.Length < HeaderLength * 2 || text.Length % 2 != 0)
            {
                throw new FormatException("Not an OTA frame: " + text);
            }
            var bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(text.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            seqnum = bytes[0];
            profile = bytes[1];
            command = bytes[2];
            packet_index = bytes[3];
            payload = new byte[bytes.Length - HeaderLength];
            Array.Copy(bytes, HeaderLength, payload, 0, payload.Length);
        }

        /// <summary>The frame's hex text, as it goes on the wire.</summary>
        public override string ToString()
        {
            var text = new StringBuilder((HeaderLength + payload.Length) * 2);
            text.Append(seqnum.ToString("X2")).Append(profile.ToString("X2"))
                .Append(command.ToString("X2")).Append(packet_index.ToString("X2"));
            foreach (byte value in payload)
            {
                text.Append(value.ToString("X2"));
            }
            return text.ToString();
        }
    }
}
