// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the SMP port (console
// port + 1). MCUmgr-style frames: an 8-byte header (op, flags, length, group, sequence, id, with
// length and group big-endian) and a CBOR map. Served: echo, console echo control, reset, image
// list/upload/test (two slots; the uploaded image boots after test + reset, its version read from
// its MCUboot header) and file upload (kept with PutFile).

using System;
using System.Collections.Generic;
using System.Formats.Cbor;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PatriotGateway
{
    public partial class Gateway
    {
        /// <summary>
        /// Serves SMP requests read from a stream: each 8-byte header plus CBOR map is decoded,
        /// dispatched by group and id under Sync to echo, reset, image state, image upload or file
        /// upload, and answered with the same header, op plus one and the new length. Image slot 0
        /// is rebuilt from firmwareVersion on demand, and slot 1 holds the last complete upload,
        /// which BootTestImage swaps in at reboot once marked pending.
        /// </summary>
        private class FirmwareImage
        {
            public string Version;
            public byte[] Hash;
            public bool Bootable;
            public bool Pending;
            public bool Confirmed;
        }

        private const int SmpHeaderLength = 8;
        // MCUmgr result codes
        private const int RcOK = 0;
        private const int RcInvalid = 3;
        private const int RcNotFound = 5;
        private const int RcNotSupported = 8;
        // MCUboot image header: magic (little-endian) at 0; version major, minor, revision (16 bits), build (32 bits) at 20
        private static readonly byte[] ImageMagic = { 0x3d, 0xb8, 0xf3, 0x96 };
        private const int ImageVersionOffset = 20;

        // Slot 0 runs; slot 1 holds an uploaded image (or null)
        private readonly FirmwareImage[] imageSlots = new FirmwareImage[2];
        private MemoryStream imageUpload;
        private int imageUploadLength;
        private MemoryStream fileUpload;
        private int fileUploadLength;

        /// <summary>The running firmware as image slot 0.</summary>
        private FirmwareImage RunningImage()
        {
            if (imageSlots[0] == null || imageSlots[0].Version != firmwareVersion)
            {
                imageSlots[0] = new FirmwareImage
                {
                    Version = firmwareVersion,
                    Hash = Sha256(Encoding.ASCII.GetBytes("PATRIoT firmware " + firmwareVersion)),
                    Bootable = true,
                    Confirmed = true,
                };
            }
            return imageSlots[0];
        }

        // At reboot (under Sync): an image marked for test swaps into slot 0 and runs.
        private void BootTestImage()
        {
            FirmwareImage test = imageSlots[1];
            if (test == null || !test.Pending) return;
            test.Pending = false;
            imageSlots[1] = RunningImage();
            imageSlots[0] = test;
            firmwareVersion = test.Version;
        }

        // Serves one request; false when the connection is closed.
        private bool ServeSmpFrame(Stream stream)
        {
            byte[] header = ReadExactly(stream, SmpHeaderLength);
            if (header == null) return false;
            byte[] payload = ReadExactly(stream, (header[2] << 8) | header[3]);
            if (payload == null) return false;
            byte op = header[0];
            int group = (header[4] << 8) | header[5];
            byte id = header[7];

            Dictionary<string, object> request = payload.Length == 0 ? new Dictionary<string, object>() : Decode(payload);
            var response = new Dictionary<string, object>();
            bool reset = false;
            lock (Sync)
            {
                if (group == 0 && id == 0)
                {
                    response["r"] = request.TryGetValue("d", out object text) ? text : "";
                }
                else if (group == 0 && id == 1)
                {
                    response["rc"] = RcOK;
                }
                else if (group == 0 && id == 5)
                {
                    reset = true;
                }
                else if (group == 1 && id == 0)
                {
                    ImageState(op, request, response);
                }
                else if (group == 1 && id == 1)
                {
                    ImageUploadChunk(request, response);
                }
                else if (group == 8 && id == 0)
                {
                    FileUploadChunk(request, response);
                }
                else
                {
                    response["rc"] = RcNotSupported;
                }
            }

            byte[] answer = Encode(response);
            var frame = new byte[SmpHeaderLength + answer.Length];
            Array.Copy(header, frame, SmpHeaderLength);
            frame[0] = (byte)(op + 1);
            frame[2] = (byte)(answer.Length >> 8);
            frame[3] = (byte)answer.Length;
            Array.Copy(answer, 0, frame, SmpHeaderLength, answer.Length);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
            if (reset) Reboot();
            return true;
        }

        // Read (op 0): list the slots. Write: mark the image with "hash" for test.
        private void ImageState(byte op, Dictionary<string, object> request, Dictionary<string, object> response)
        {
            // A write here reads only "hash" and always marks the image for test. MCUmgr also
            // takes "confirm", which makes the image permanent or confirms the running one when no
            // hash is given. This stub ignores "confirm" and answers rc 5 when "hash" is missing.
            if (op == 2)
            {
                byte[] hash = request.TryGetValue("hash", out object value) ? value as byte[] : null;
                FirmwareImage test = imageSlots[1];
                if (hash == null || test == null || !SameBytes(hash, test.Hash))
                {
                    response["rc"] = RcNotFound;
                    return;
                }
                if (!test.Bootable)
                {
                    response["rc"] = RcInvalid;
                    return;
                }
                test.Pending = true;
            }
            var images = new List<object>();
            for (int slot = 0; slot < imageSlots.Length; slot++)
            {
                FirmwareImage image = slot == 0 ? RunningImage() : imageSlots[slot];
                if (image == null) continue;
                images.Add(new Dictionary<string, object>
                {
                    { "image", 0 }, { "slot", slot }, { "version", image.Version }, { "hash", image.Hash },
                    { "bootable", image.Bootable }, { "pending", image.Pending }, { "confirmed", image.Confirmed },
                    { "active", slot == 0 }, { "permanent", false },
                });
            }
            response["images"] = images;
        }

        private void ImageUploadChunk(Dictionary<string, object> request, Dictionary<string, object> response)
        {
            if (!Chunk(request, response, ref imageUpload, ref imageUploadLength, out byte[] image)) return;
            bool hasHeader = image.Length >= ImageVersionOffset + 8 && SameBytes(ImageMagic, Slice(image, 0, ImageMagic.Length));
            string version = "unknown";
            if (hasHeader)
            {
                int major = image[ImageVersionOffset];
                int minor = image[ImageVersionOffset + 1];
                int revision = BitConverter.ToUInt16(image, ImageVersionOffset + 2);
                uint build = BitConverter.ToUInt32(image, ImageVersionOffset + 4);
                version = major + "." + minor + "." + revision + (build != 0 ? "." + build : "");
            }
            imageSlots[1] = new FirmwareImage { Version = version, Hash = Sha256(image), Bootable = hasHeader };
        }

        private void FileUploadChunk(Dictionary<string, object> request, Dictionary<string, object> response)
        {
            string path = request.TryGetValue("name", out object name) ? name as string : null;
            if (string.IsNullOrEmpty(path))
            {
                response["rc"] = RcInvalid;
                return;
            }
            if (Chunk(request, response, ref fileUpload, ref fileUploadLength, out byte[] file)) PutFile(path, file);
        }

        // One upload chunk: "off", "data", and "len" with the first. Answers the next offset
        // expected; true with the whole data once complete.
        private static bool Chunk(Dictionary<string, object> request, Dictionary<string, object> response,
            ref MemoryStream upload, ref int length, out byte[] complete)
        {
            complete = null;
            long offset = request.TryGetValue("off", out object off) && off is long o ? o : -1;
            byte[] data = request.TryGetValue("data", out object d) ? d as byte[] : null;
            if (offset < 0 || data == null)
            {
                response["rc"] = RcInvalid;
                return false;
            }
            if (offset == 0)
            {
                if (!(request.TryGetValue("len", out object len) && len is long total))
                {
                    response["rc"] = RcInvalid;
                    return false;
                }
                upload = new MemoryStream();
                length = (int)total;
            }
            // A chunk out of order is not taken: the answer tells where to go on.
            if (upload != null && offset == upload.Length) upload.Write(data, 0, data.Length);
            response["rc"] = RcOK;
            response["off"] = upload == null ? 0 : upload.Length;
            if (upload == null || upload.Length < length) return false;
            complete = upload.ToArray();
            upload = null;
            return true;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(bytes, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return bytes;
        }

        private static byte[] Sha256(byte[] bytes)
        {
            using (SHA256 sha = SHA256.Create()) return sha.ComputeHash(bytes);
        }

        private static byte[] Slice(byte[] bytes, int start, int count)
        {
            var part = new byte[count];
            Array.Copy(bytes, start, part, 0, count);
            return part;
        }

        private static bool SameBytes(byte[] a, byte[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
            return true;
        }

        private static byte[] Encode(Dictionary<string, object> map)
        {
            var writer = new CborWriter();
            WriteValue(writer, map);
            return writer.Encode();
        }

        private static void WriteValue(CborWriter writer, object value)
        {
            switch (value)
            {
                case string text: writer.WriteTextString(text); break;
                case byte[] bytes: writer.WriteByteString(bytes); break;
                case bool flag: writer.WriteBoolean(flag); break;
                case int number: writer.WriteInt64(number); break;
                case long number: writer.WriteInt64(number); break;
                case List<object> list:
                    writer.WriteStartArray(list.Count);
                    foreach (object item in list) WriteValue(writer, item);
                    writer.WriteEndArray();
                    break;
                case Dictionary<string, object> map:
                    writer.WriteStartMap(map.Count);
                    foreach (KeyValuePair<string, object> pair in map)
                    {
                        writer.WriteTextString(pair.Key);
                        WriteValue(writer, pair.Value);
                    }
                    writer.WriteEndMap();
                    break;
                default: writer.WriteNull(); break;
            }
        }

        private static Dictionary<string, object> Decode(byte[] payload)
        {
            var reader = new CborReader(payload, CborConformanceMode.Lax);
            return ReadValue(reader) as Dictionary<string, object> ?? new Dictionary<string, object>();
        }

        private static object ReadValue(CborReader reader)
        {
            switch (reader.PeekState())
            {
                case CborReaderState.UnsignedInteger:
                case CborReaderState.NegativeInteger:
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
                        string key = Convert.ToString(ReadValue(reader));
                        map[key] = ReadValue(reader);
                    }
                    reader.ReadEndMap();
                    return map;
                default:
                    reader.SkipValue();
                    return null;
            }
        }
    }
}
