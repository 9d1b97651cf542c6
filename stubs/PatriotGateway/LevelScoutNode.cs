// Part of the PATRIoT gateway stand-in (not the device; see Program.cs): the simulated Level Scout
// (device type 62), a sleeping radio node that answers the Level Scout window's remote-configuration
// frames (profile 17) from the settings it keeps: GET_ALL_PARAMS (0) in packets of at most 32 payload
// bytes, SET_PARAM (2) of one or more tag/value pairs (all taken, or the frame refused with NAK), and
// CHECKIN (4). Frames of another profile are dropped. The tag numbers are those of sfConfig.NCConfigTag
// (src/sfConfig.cs); values are little-endian.

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PatriotGateway
{
    public partial class Gateway
    {
        private class LevelScoutNode : SimulatedNode
        {
            // Commands
            private const byte GetAllParams = 0;
            private const byte SetParam = 2;
            private const byte Checkin = 4;
            // Tags
            private const byte TagCheckinSent = 1;
            private const byte TagRadioModeSent = 2;
            private const byte TagModbusID = 3;
            private const byte TagName = 4;
            private const byte TagSensorAlarmLow = 5;
            private const byte TagSensorAlarmHigh = 6;
            private const byte TagAlarmInterval = 7;
            private const byte TagSensorUnits = 25;        // DEBOUNCE1: the Level Scout keeps its units there
            private const byte TagSensorScale2High = 40;   // empty distance
            private const byte TagSensorScale2Low = 41;    // blocking distance
            private const byte TagSensorScale2Offset = 42; // span
            private const byte TagRadioStats = 86;
            private const int NameLength = 10;
            private const int PacketPayload = 32;
            // Radio mode of a node that sleeps between check-ins
            private const byte RadioModeSleeping = 3;

            // Settings (the check-in interval, Modbus ID and name are the node's own fields)
            private byte[] name = new byte[NameLength];
            private ushort units;                 // 0 m, 1 cm, 2 mm, 3 ft, 4 in
            private float emptyDistance = 5.0f;
            private float span = 4.5f;
            private float blockingDistance = 0.3f;
            private float alarmHigh = 4.2f;       // 0: off
            private float alarmLow;               // 0: off
            private ushort alarmInterval = 5;     // minutes: 0, 5 or 15
            private byte radioMode = RadioModeSleeping;
            private byte radioStatsEnabled;
            private byte radioStatsHours = 24;

            public LevelScoutNode()
            {
                SetName(Encoding.ASCII.GetBytes("TANK1"));
            }

            public override List<byte[]> AnswerConfig(Gateway gateway, byte[] request)
            {
                if (request[1] != OtaProfile) return null;
                byte seqnum = request[0];
                var payload = new byte[request.Length - OtaHeaderLength];
                Array.Copy(request, OtaHeaderLength, payload, 0, payload.Length);
                switch (request[2])
                {
                    case GetAllParams:
                        return Packets(seqnum, AllParameters());
                    case SetParam:
                        return new List<byte[]> { OtaAnswer(seqnum, Set(payload) ? OtaAck : OtaNak, 1, 1, new byte[0]) };
                    case Checkin:
                        gateway.CheckIn(this, DateTime.UtcNow);
                        return new List<byte[]> { OtaAnswer(seqnum, OtaAck, 1, 1, new byte[0]) };
                    default:
                        return new List<byte[]> { OtaAnswer(seqnum, OtaNak, 1, 1, new byte[0]) };
                }
            }

            private void SetName(byte[] text)
            {
                name = new byte[NameLength];
                Array.Copy(text, name, Math.Min(text.Length, NameLength));
                Name = Encoding.ASCII.GetString(name).TrimEnd('\0');
            }

            // Every parameter, as tag/value pairs
            private byte[] AllParameters()
            {
                var stream = new MemoryStream();
                var writer = new BinaryWriter(stream);
                writer.Write(TagModbusID); writer.Write(ModbusID);
                writer.Write(TagName); writer.Write(name);
                writer.Write(TagCheckinSent); writer.Write((ushort)CheckinIntervalSec);
                writer.Write(TagSensorUnits); writer.Write(units);
                writer.Write(TagSensorScale2High); writer.Write(emptyDistance);
                writer.Write(TagSensorScale2Offset); writer.Write(span);
                writer.Write(TagSensorScale2Low); writer.Write(blockingDistance);
                writer.Write(TagSensorAlarmHigh); writer.Write(alarmHigh);
                writer.Write(TagSensorAlarmLow); writer.Write(alarmLow);
                writer.Write(TagAlarmInterval); writer.Write(alarmInterval);
                writer.Write(TagRadioModeSent); writer.Write(radioMode);
                writer.Write(TagRadioStats); writer.Write(radioStatsEnabled); writer.Write(radioStatsHours);
                return stream.ToArray();
            }

            // Splits the pairs into packets of at most PacketPayload bytes, a pair never split.
            private static List<byte[]> Packets(byte seqnum, byte[] pairs)
            {
                var payloads = new List<byte[]>();
                int start = 0;
                int index = 0;
                while (index < pairs.Length)
                {
                    int next = index + 1 + ValueLength(pairs[index]);
                    if (next - start > PacketPayload)
                    {
                        payloads.Add(Slice(pairs, start, index));
                        start = index;
                    }
                    index = next;
                }
                payloads.Add(Slice(pairs, start, pairs.Length));
                var frames = new List<byte[]>();
                for (int i = 0; i < payloads.Count; i++)
                {
                    frames.Add(OtaAnswer(seqnum, OtaAck, i + 1, payloads.Count, payloads[i]));
                }
                return frames;
            }

            private static byte[] Slice(byte[] bytes, int start, int end)
            {
                var slice = new byte[end - start];
                Array.Copy(bytes, start, slice, 0, slice.Length);
                return slice;
            }

            // Length of a tag's value; 0 for a tag the Level Scout does not have
            private static int ValueLength(byte tag)
            {
                switch (tag)
                {
                    case TagModbusID:
                    case TagRadioModeSent:
                        return 1;
                    case TagCheckinSent:
                    case TagSensorUnits:
                    case TagAlarmInterval:
                    case TagRadioStats:
                        return 2;
                    case TagSensorScale2High:
                    case TagSensorScale2Offset:
                    case TagSensorScale2Low:
                    case TagSensorAlarmHigh:
                    case TagSensorAlarmLow:
                        return 4;
                    case TagName:
                        return NameLength;
                    default:
                        return 0;
                }
            }

            // Takes every pair of a SET_PARAM payload, or none when one of them is refused.
            private bool Set(byte[] payload)
            {
                var changes = new List<Action>();
                int index = 0;
                while (index < payload.Length)
                {
                    byte tag = payload[index++];
                    int length = ValueLength(tag);
                    if (length == 0 || index + length > payload.Length) return false;
                    Action change = Change(tag, payload, index);
                    if (change == null) return false;
                    changes.Add(change);
                    index += length;
                }
                if (changes.Count == 0) return false;
                foreach (Action change in changes) change();
                return true;
            }

            // The change a tag's value makes, or null when the value is out of range
            private Action Change(byte tag, byte[] payload, int index)
            {
                switch (tag)
                {
                    case TagModbusID:
                    {
                        byte modbusID = payload[index];
                        if (modbusID < 1 || modbusID > 240) return null;
                        return () => ModbusID = modbusID;
                    }
                    case TagName:
                    {
                        byte[] text = Slice(payload, index, index + NameLength);
                        return () => SetName(text);
                    }
                    case TagCheckinSent:
                    {
                        ushort seconds = BitConverter.ToUInt16(payload, index);
                        if (seconds < 5) return null;
                        return () => CheckinIntervalSec = seconds;
                    }
                    case TagSensorUnits:
                    {
                        ushort value = BitConverter.ToUInt16(payload, index);
                        if (value > 4) return null;
                        return () => units = value;
                    }
                    case TagAlarmInterval:
                    {
                        ushort minutes = BitConverter.ToUInt16(payload, index);
                        if (minutes != 0 && minutes != 5 && minutes != 15) return null;
                        return () => alarmInterval = minutes;
                    }
                    case TagRadioModeSent:
                    {
                        byte mode = payload[index];
                        if (mode != 0 && mode != RadioModeSleeping) return null;
                        return () => radioMode = mode;
                    }
                    case TagRadioStats:
                    {
                        byte enabled = payload[index];
                        byte hours = payload[index + 1];
                        if (enabled > 1 || hours < 1 || hours > 24) return null;
                        return () => { radioStatsEnabled = enabled; radioStatsHours = hours; };
                    }
                    default:
                    {
                        float value = BitConverter.ToSingle(payload, index);
                        if (float.IsNaN(value) || float.IsInfinity(value) || value < 0) return null;
                        switch (tag)
                        {
                            case TagSensorScale2High: return value == 0 ? null : (Action)(() => emptyDistance = value);
                            case TagSensorScale2Offset: return value == 0 ? null : (Action)(() => span = value);
                            case TagSensorScale2Low: return value == 0 ? null : (Action)(() => blockingDistance = value);
                            case TagSensorAlarmHigh: return () => alarmHigh = value;
                            default: return () => alarmLow = value;
                        }
                    }
                }
            }
        }
    }
}
