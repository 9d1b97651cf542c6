/*
 * Carries management exchanges with the gateway over patriot.ConsoleSMP. Each public command
 * builds an ordered list of key/value pairs with Map. Request encodes that list as a CBOR map,
 * writes one frame tagged with op, group, id and an 8-bit sequence number, then reads frames until
 * the matching response arrives and decodes its map. Request turns link loss, timeouts, malformed
 * CBOR and a non-zero "rc" into a CommandStatus and records the reason in LastError. Upload builds
 * on Request by sending data in chunks, following the offset the gateway acknowledges and raising
 * ProgressChanged after each chunk. ImageList and ImageTest both hand their response to
 * ParseImages.
 */
using System;
using System.Collections.Generic;
using System.Formats.Cbor;
using System.IO;
using System.Security.Cryptography;

namespace SFCore
{
    /// <summary>
    /// The gateway's management commands over the SMP link (patriot.ConsoleSMP, opened by the
    /// caller): echo, firmware image list/upload/test, reset and file upload. MCUmgr-style: one
    /// request frame, one response frame (see ConsoleSMP), CBOR map payloads.
    /// </summary>
    public class SMPServer
    {
        /// <summary>
        /// Carries one value to ProgressChanged: Upload sends 0 before the first chunk, then the
        /// percent of bytes the gateway has acknowledged.
        /// </summary>
        public class ProgressEventArgs : EventArgs
        {
            /// <summary>Percent done, 0 to 100.</summary>
            public decimal Progress { get; }

            public ProgressEventArgs(decimal progress) { Progress = progress; }
        }

        /// <summary>One firmware image slot as the gateway lists it.</summary>
        public class FirmwareImage
        {
            /// <summary>
            /// ParseImages fills each field from the response key of the same name; a missing or
            /// wrongly typed key leaves 0, an empty string, an empty hash or false.
            /// </summary>
            public int image;
            public int slot;
            public string version = "";
            public byte[] hash = new byte[0];
            public bool bootable;
            public bool pending;
            public bool confirmed;
            public bool active;
            public bool permanent;
        }

        // Groups and command ids
        private const ushort GroupOS = 0;
        /// <summary>
        /// Group and id together select the command, so equal ids in different groups (IdEcho and
        /// IdImageState are both 0) do not clash. A response must carry the same pair for Request
        /// to accept it.
        /// </summary>
        private const ushort GroupImage = 1;
        private const ushort GroupFileSystem = 8;
        private const byte IdEcho = 0;
        private const byte IdConsoleEchoControl = 1;
        private const byte IdReset = 5;
        private const byte IdImageState = 0;
        private const byte IdImageUpload = 1;
        private const byte IdFile = 0;
        // Data bytes per upload frame (the frame length field is 16 bits)
        private const int ChunkSize = 2048;
        /// <summary>
        /// Echo passes only if the response's "r" value is exactly this string.
        /// </summary>
        private const string EchoText = "PATRIoT";

        private readonly PATRIoT patriot;
        /// <summary>
        /// Incremented once per Request and wraps from 255 to 0 as a byte; responses are matched by
        /// it.
        /// </summary>
        private byte sequence;

        /// <summary>Reported during ImageUpload and FileUpload.</summary>
        public event EventHandler<ProgressEventArgs> ProgressChanged;

        /// <summary>The slots the last ImageList (or ImageTest) reported.</summary>
        public List<FirmwareImage> FirmwareImageList { get; private set; } = new List<FirmwareImage>();

        /// <summary>Milliseconds to wait for each response.</summary>
        public int Timeout { get; set; } = 5000;

        /// <summary>Text of the last failure.</summary>
        public string LastError { get; private set; } = "";

        internal SMPServer(PATRIoT patriot) { this.patriot = patriot; }

        /// <summary>Starts a new command exchange: forgets any response still owed to an earlier one.</summary>
        public void Clear_Command()
        {
            // The next Request starts again at sequence number 0.
            sequence = 0;
            LastError = "";
        }

        /// <summary>OK when the gateway echoes the text back.</summary>
        public CommandStatus Echo()
        {
            // Equals compares the string with the decoded object, so an "r" that is missing or not
            // a string gives Failed even when rc is 0.
            CommandStatus status = Request(OpWrite, GroupOS, IdEcho, Map("d", EchoText), out Dictionary<string, object> response);
            if (status == CommandStatus.OK && !(response.TryGetValue("r", out object echoed) && EchoText.Equals(echoed)))
            {
                LastError = "Echo not returned";
                return CommandStatus.Failed;
            }
            return status;
        }

        /// <summary>Turns the console echo off (used to detect the bootloader).</summary>
        public CommandStatus ConsoleEchoControl()
        {
            // Only the response's rc is checked; its other contents are ignored.
            return Request(OpWrite, GroupOS, IdConsoleEchoControl, Map("echo", false), out _);
        }

        public CommandStatus ImageList()
        {
            // On a failed status FirmwareImageList keeps its previous contents.
            CommandStatus status = Request(OpRead, GroupImage, IdImageState, Map(), out Dictionary<string, object> response);
            if (status == CommandStatus.OK) ParseImages(response);
            return status;
        }

        /// <summary>Uploads a firmware image to the given image number (it goes to the spare slot).</summary>
        public CommandStatus ImageUpload(byte[] image, int slot)
        {
            // The SHA-256 of the whole image is sent only with the first chunk, together with the
            // image number and total length; later chunks carry just "off" and "data".
            byte[] sha;
            using (SHA256 sha256 = SHA256.Create()) sha = sha256.ComputeHash(image);
            return Upload(GroupImage, IdImageUpload, image, offset => offset == 0
                ? Map("image", slot, "len", image.Length, "sha", sha)
                : Map());
        }

        /// <summary>Marks the image with this hash to boot once on the next reset.</summary>
        public CommandStatus ImageTest(byte[] hash)
        {
            // The response holds the slot list after the change, so FirmwareImageList is refreshed
            // just as ImageList would refresh it.
            CommandStatus status = Request(OpWrite, GroupImage, IdImageState, Map("hash", hash, "confirm", false), out Dictionary<string, object> response);
            if (status == CommandStatus.OK) ParseImages(response);
            return status;
        }

        /// <summary>Resets (reboots) the gateway.</summary>
        public CommandStatus Reset()
        {
            // patriot is told of the reboot before the request is written, so that notice is in
            // place even if no response comes back.
            patriot.ExpectReboot();
            return Request(OpWrite, GroupOS, IdReset, Map(), out _);
        }

        /// <summary>Stores a file on the gateway at devicePath (e.g. /lfs/config/ModbusRemap.csv).</summary>
        public CommandStatus FileUpload(byte[] data, string devicePath)
        {
            // Every chunk repeats the device path; only the first chunk also carries the total
            // length.
            return Upload(GroupFileSystem, IdFile, data, offset => offset == 0
                ? Map("name", devicePath, "len", data.Length)
                : Map("name", devicePath));
        }

        // Sends data in chunks ("off", "data" and the first-chunk keys); the gateway answers the
        // offset it expects next.
        private CommandStatus Upload(ushort group, byte id, byte[] data, Func<int, List<KeyValuePair<string, object>>> keys)
        {
            int offset = 0;
            RaiseProgress(0);
            // The loop body always runs at least once, so empty data still sends one chunk, with
            // offset 0 and no bytes.
            do
            {
                int count = Math.Min(ChunkSize, data.Length - offset);
                var chunk = new byte[count];
                Array.Copy(data, offset, chunk, 0, count);
                List<KeyValuePair<string, object>> request = keys(offset);
                request.AddRange(Map("off", offset, "data", chunk));
                CommandStatus status = Request(OpWrite, group, id, request, out Dictionary<string, object> response);
                if (status != CommandStatus.OK) return status;
                // Integers decode as long. The acknowledged offset must move forward and stay
                // within the data. With empty data no acknowledged offset can pass this check.
                if (!response.TryGetValue("off", out object next) || !(next is long nextOffset) || nextOffset <= offset || nextOffset > data.Length)
                {
                    LastError = "Upload offset not acknowledged";
                    return CommandStatus.Failed;
                }
                // The next chunk starts where the gateway says. For example, 5000 bytes fully
                // acknowledged go as chunks at offsets 0, 2048 and 4096 (the last one 904 bytes),
                // and the loop ends when the gateway answers 5000.
                offset = (int)nextOffset;
                // Rounded to one decimal place: after 2048 of 5000 bytes this reports 40.96
                // rounded to 41.0.
                RaiseProgress(data.Length == 0 ? 100 : Math.Round(offset * 100M / data.Length, 1));
            }
            while (offset < data.Length);
            return CommandStatus.OK;
        }

        private void RaiseProgress(decimal progress)
        {
            ProgressChanged?.Invoke(this, new ProgressEventArgs(progress));
        }

        /// <summary>
        /// A new list is built and swapped in, so a response without an "images" array empties
        /// FirmwareImageList. Entries that are not maps are skipped.
        /// </summary>
        private void ParseImages(Dictionary<string, object> response)
        {
            var images = new List<FirmwareImage>();
            if (response.TryGetValue("images", out object list) && list is List<object> entries)
            {
                foreach (object entry in entries)
                {
                    if (!(entry is Dictionary<string, object> fields)) continue;
                    images.Add(new FirmwareImage
                    {
                        image = (int)Number(fields, "image"),
                        slot = (int)Number(fields, "slot"),
                        version = fields.TryGetValue("version", out object version) ? version as string ?? "" : "",
                        hash = fields.TryGetValue("hash", out object hash) ? hash as byte[] ?? new byte[0] : new byte[0],
                        bootable = Bool(fields, "bootable"),
                        pending = Bool(fields, "pending"),
                        confirmed = Bool(fields, "confirmed"),
                        active = Bool(fields, "active"),
                        permanent = Bool(fields, "permanent"),
                    });
                }
            }
            FirmwareImageList = images;
        }

        private static long Number(Dictionary<string, object> fields, string key)
        {
            // Every CBOR integer decodes as long, so a missing key or a value of any other type
            // reads as 0.
            return fields.TryGetValue(key, out object value) && value is long number ? number : 0;
        }

        private static bool Bool(Dictionary<string, object> fields, string key)
        {
            // True only for a key that is present and holds CBOR true.
            return fields.TryGetValue(key, out object value) && value is bool flag && flag;
        }

        /// <summary>
        /// The op of a response is the request's op plus one, which the matching loop in Request
        /// relies on.
        /// </summary>
        private const byte OpRead = ConsoleSMP.OpRead;
        private const byte OpWrite = ConsoleSMP.OpWrite;

        // One request and its response. OK: response with rc 0 (or none); Failed: rc not 0;
        // Timeout: no response in time; Error: link not open or lost.
        private CommandStatus Request(byte op, ushort group, byte id, List<KeyValuePair<string, object>> request,
            out Dictionary<string, object> response)
        {
            // Assigned first, so every return path leaves the caller a non-null map, possibly
            // empty.
            response = new Dictionary<string, object>();
            ConsoleSMP link = patriot.ConsoleSMP;
            if (link == null || !link.IsOpen)
            {
                LastError = "SMP link not open";
                return CommandStatus.Error;
            }
            // Taken before the write, so a request that fails still uses up a sequence number.
            byte seq = sequence++;
            try
            {
                link.WriteFrame(new ConsoleSMP.Frame { Op = op, Group = group, Sequence = seq, Id = id, Payload = Encode(request) });
                ConsoleSMP.Frame answer;
                do
                {
                    // Each read waits up to Timeout on its own. Skipped frames start a fresh wait,
                    // so the whole exchange can take longer than Timeout.
                    answer = link.ReadFrame(Timeout);
                }
                // A late response to an earlier request is skipped.
                while (answer.Sequence != seq || answer.Group != group || answer.Id != id || answer.Op != op + 1);
                response = Decode(answer.Payload);
            }
            catch (IOException e)
            {
                LastError = e.Message;
                // An IOException wrapping a socket timeout counts as Timeout; any other I/O
                // failure counts as Error.
                return e.InnerException is System.Net.Sockets.SocketException socket &&
                    socket.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut
                    ? CommandStatus.Timeout : CommandStatus.Error;
            }
            catch (TimeoutException e)
            {
                LastError = e.Message;
                return CommandStatus.Timeout;
            }
            catch (CborContentException e)
            {
                // A response that cannot be decoded as CBOR is reported as Failed, the same status
                // as a gateway error.
                LastError = "Bad SMP response: " + e.Message;
                return CommandStatus.Failed;
            }
            // A response without "rc" reads as 0 and counts as success.
            long rc = Number(response, "rc");
            if (rc != 0)
            {
                LastError = "SMP error " + rc;
                return CommandStatus.Failed;
            }
            LastError = "";
            return CommandStatus.OK;
        }

        private static List<KeyValuePair<string, object>> Map(params object[] keysAndValues)
        {
            var map = new List<KeyValuePair<string, object>>();
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                // Arguments are paired as key then value, and the list keeps their order. Keys
                // must be strings, and an odd trailing argument is dropped.
                map.Add(new KeyValuePair<string, object>((string)keysAndValues[i], keysAndValues[i + 1]));
            }
            return map;
        }

        private static byte[] Encode(List<KeyValuePair<string, object>> map)
        {
            var writer = new CborWriter();
            writer.WriteStartMap(map.Count);
            foreach (KeyValuePair<string, object> pair in map)
            {
                writer.WriteTextString(pair.Key);
                switch (pair.Value)
                {
                    case string text: writer.WriteTextString(text); break;
                    case byte[] bytes: writer.WriteByteString(bytes); break;
                    case bool flag: writer.WriteBoolean(flag); break;
                    // int is written as a 64-bit CBOR integer. Any other value type throws
                    // ArgumentException, which Request does not catch.
                    case int number: writer.WriteInt64(number); break;
                    case long number: writer.WriteInt64(number); break;
                    default: throw new ArgumentException("Cannot encode " + pair.Value?.GetType().Name);
                }
            }
            writer.WriteEndMap();
            return writer.Encode();
        }

        // A response map: text keys; values long, string, byte[], bool, List<object> or nested maps.
        private static Dictionary<string, object> Decode(byte[] payload)
        {
            // An empty payload becomes an empty map, which Request then treats as success because
            // "rc" reads as 0.
            if (payload.Length == 0) return new Dictionary<string, object>();
            // Lax mode accepts encodings that a strict CBOR reader would reject.
            var reader = new CborReader(payload, CborConformanceMode.Lax);
            // A top-level value that is not a map also yields an empty map.
            return ReadValue(reader) as Dictionary<string, object> ?? new Dictionary<string, object>();
        }

        private static object ReadValue(CborReader reader)
        {
            switch (reader.PeekState())
            {
                case CborReaderState.UnsignedInteger:
                case CborReaderState.NegativeInteger:
                    // Both signs become long, which is why Number and the offset check in Upload
                    // test for long.
                    return reader.ReadInt64();
                case CborReaderState.TextString:
                    return reader.ReadTextString();
                case CborReaderState.ByteString:
                    return reader.ReadByteString();
                case CborReaderState.Boolean:
                    return reader.ReadBoolean();
                case CborReaderState.StartArray:
                    var list = new List<object>();
                    reader.ReadStartArray();
                    while (reader.PeekState() != CborReaderState.EndArray) list.Add(ReadValue(reader));
                    reader.ReadEndArray();
                    return list;
                case CborReaderState.StartMap:
                    var map = new Dictionary<string, object>();
                    reader.ReadStartMap();
                    while (reader.PeekState() != CborReaderState.EndMap)
                    {
                        // A key that is not text is read as a value and turned into a string, so
                        // integer key 1 becomes "1". A repeated key overwrites the earlier value.
                        string key = reader.PeekState() == CborReaderState.TextString ? reader.ReadTextString() : Convert.ToString(ReadValue(reader));
                        map[key] = ReadValue(reader);
                    }
                    reader.ReadEndMap();
                    return map;
                default:
                    // Other kinds, such as floats, null and tagged items, are skipped and stored
                    // as null.
                    reader.SkipValue();
                    return null;
            }
        }
    }
}
