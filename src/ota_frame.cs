using System;
using System.Text;

namespace SyreMex
{
    /// <summary>
    /// One frame of remote configuration over the radio. On the wire it is one word of hexadecimal
    /// digits, two per byte: the sequence number, the profile, the command, the packet byte (high
    /// nibble: index of this frame, from 1; low nibble: number of frames of the reply), then the
    /// payload.
    /// </summary>
    public class ota_frame
    {
        public byte seqnum;
        public byte profile;
        public byte command;
        public byte packet_index;
        public byte[] payload = new byte[0];

        /// <summary>
        /// A request: one frame, packet 1 of 1.
        /// </summary>
        public ota_frame(byte seqnum, byte profile, byte command, byte[] payload)
        {
            this.seqnum = seqnum;
            this.profile = profile;
            this.command = command;
            this.packet_index = 0x11;
            this.payload = payload;
        }

        /// <summary>
        /// A frame as received. Text that is not a whole frame of hexadecimal digits gives a frame
        /// of zeros with no payload.
        /// </summary>
        public ota_frame(string text)
        {
            if (text == null || text.Length < 8 || text.Length % 2 != 0)
            {
                return;
            }
            byte[] bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(text.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out bytes[i]))
                {
                    return;
                }
            }
            seqnum = bytes[0];
            profile = bytes[1];
            command = bytes[2];
            packet_index = bytes[3];
            payload = new byte[bytes.Length - 4];
            Buffer.BlockCopy(bytes, 4, payload, 0, payload.Length);
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            text.Append(seqnum.ToString("X2")).Append(profile.ToString("X2")).Append(command.ToString("X2")).Append(packet_index.ToString("X2"));
            foreach (byte b in payload)
            {
                text.Append(b.ToString("X2"));
            }
            return text.ToString();
        }
    }
}
