/*
 * Turns the Modbus debug text messages into readable lines for per-channel debug windows or log
 * files. It also holds the menu handlers that open the gateway's tool windows, load and save
 * settings, and export a device report to CSV. Every event handler here passes its work through
 * Invoke, so the Fill and notification methods run on the form's UI thread. FillModbusDebug picks
 * a channel from the message text, then parses either the frame hex or the request text, and
 * writes through appendToModbusDebug or that channel's log. Four tool windows follow one open
 * sequence: reconnect when online, open only if connected or offline, position, show, restore,
 * bring to front and read the device settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        /// <summary>
        /// Maps a Modbus exception code to its standard name. Codes 1–8, 10 and 11 are named, and
        /// every other value, including 0 and 9, yields "Unknown". The caller passes the byte that
        /// follows a function code whose 0x80 bit is set.
        /// </summary>
        private string GetModbusExceptionString(uint exception_code)
        {
            string exceptionDescription = string.Empty;
            switch (exception_code)
            {
                case 1:
                    exceptionDescription = "Illegal Function";
                    break;
                case 2:
                    exceptionDescription = "Illegal Data Address";
                    break;
                case 3:
                    exceptionDescription = "Illegal Data Value";
                    break;
                case 4:
                    exceptionDescription = "Service Device Failure";
                    break;
                case 5:
                    exceptionDescription = "Acknowledge";
                    break;
                case 6:
                    exceptionDescription = "Service Device Busy";
                    break;
                case 7:
                    exceptionDescription = "Negative Acknowledge";
                    break;
                case 8:
                    exceptionDescription = "Memory Parity Error";
                    break;
                case 10:
                    exceptionDescription = "Gateway Path Unavailable";
                    break;
                case 11:
                    exceptionDescription = "Gateway Target Device Failed to Respond";
                    break;
                default:
                    exceptionDescription = "Unknown";
                    break;
            }
            return exceptionDescription;
        }

        /// <summary>
        /// Handles one debug message, already on the UI thread through ModbusDebugMessageReceived.
        /// Substrings of the message pick the channel (0 Port1, 1 Port2, 2 ModbusTCP, 3 ModbusTCP
        /// Client), and the message kind picks the output: Rcvd, Sent, timeout, exception, request
        /// text or anything else. Output goes to appendToModbusDebug with the channel index, or
        /// straight to mbDebugLog for that index.
        /// </summary>
        private void FillModbusDebug(string message)
        {
            // Set for both TCP channels (2 and 3), not only the client one. It selects the
            // 12/14/16 hex offsets below and skips all CRC handling.
            bool tcpClient = false;
            // True when this side of the channel sends requests and gets responses. It decides
            // which message kinds get a summary line and which are ignored.
            bool clientMode = false;
            UInt32 modbusID = 0;
            UInt32 functionCode = 0;
            UInt32 exceptionCode = 0;
            UInt16 CRC = 0;
            string[] str;

            // 4 means no channel matched; the check below then drops the whole message without
            // output.
            uint modbusDebugIndex = 4;
            // A serial port counts as client mode only when its protocol is MODBUS_RTU_CLIENT or
            // APPLICATION; any other protocol treats the port as the server side.
            if (message.Contains("Port1"))
            {
                modbusDebugIndex = 0;
                if (patriot.Ports.Port[0].protocol == SFCore.Port.Protocol.MODBUS_RTU_CLIENT ||
                    patriot.Ports.Port[0].protocol == SFCore.Port.Protocol.APPLICATION)
                {
                    clientMode = true;
                }
            }
            else if (message.Contains("Port2"))
            {
                modbusDebugIndex = 1;
                if (patriot.Ports.Port[1].protocol == SFCore.Port.Protocol.MODBUS_RTU_CLIENT ||
                    patriot.Ports.Port[1].protocol == SFCore.Port.Protocol.APPLICATION)
                {
                    clientMode = true;
                }
            }
            else if (message.Contains("ModbusTCP Client"))
            {
                // Reached only because "ModbusTCP Client" is tested before plain "ModbusTCP"; the
                // shorter text is contained in the longer one and would otherwise send client
                // messages to index 2.
                modbusDebugIndex = 3;
                tcpClient = true;
                clientMode = true;
            }
            else if (message.Contains("ModbusTCP"))
            {
                modbusDebugIndex = 2;
                tcpClient = true;
            }

            if (modbusDebugIndex != 4)
            {
                // Received frame: the text after the single '=' is the frame as hex. For TCP, the
                // first 12 hex characters (the 6 MBAP bytes: transaction id, protocol id, length)
                // are skipped, so the unit id sits at char 12 and the function code at 14. An RTU
                // frame has the address at 0 and the function code at 2.
                if (message.Contains("Rcvd"))
                {
                    str = message.Split('=');
                    // A message with no '=' or with more than one is ignored.
                    if (str.Length == 2)
                    {
                        // Any Substring or Parse failure throws before output is written, for
                        // example on a frame shorter than the offsets or on non-hex text. The
                        // empty catch then drops the message.
                        try
                        {
                            modbusID = UInt32.Parse(str[1].Substring(tcpClient ? 12 : 0, 2), NumberStyles.HexNumber);
                            functionCode = UInt32.Parse(str[1].Substring(tcpClient ? 14 : 2, 2), NumberStyles.HexNumber);
                            // A function code with bit 0x80 set marks an exception response. Only
                            // then is the next byte read as the exception code; otherwise it stays
                            // 0.
                            if (((functionCode & 0x80) != 0))
                            {
                                exceptionCode = UInt32.Parse(str[1].Substring(tcpClient ? 16 : 4, 2), NumberStyles.HexNumber);
                            }
                            if (!tcpClient)
                            {
                                // RTU only: the last 4 hex characters are the CRC. They are parsed
                                // as a number and the two bytes swapped, so "40F1" prints as F140.
                                // Example: "01830240F1" gives ID 1, function 0x83 (shown as 03)
                                // and exception 2.
                                CRC = UInt16.Parse(str[1].Substring(str[1].Length - 4), NumberStyles.HexNumber);
                                Byte[] tmpCRC = BitConverter.GetBytes(CRC);
                                Array.Reverse(tmpCRC);
                                CRC = BitConverter.ToUInt16(tmpCRC, 0);
                            }
                            // Server side: a received frame is a request whose summary comes from
                            // the Read/Write text messages, so only raw hex and CRC are shown
                            // here.
                            if (!clientMode)
                            {
                                // Hex goes to the window only when the window exists and has
                                // showHexDump on; otherwise it goes to the log if one is open.
                                // With the window open but hex off, the log still receives it. CRC
                                // output uses the same rule with showCRCs.
                                if (mbDebugWindow[modbusDebugIndex] != null && mbDebugWindow[modbusDebugIndex].showHexDump)
                                {
                                    appendToModbusDebug("Received {HEX}: 0x" + str[1].ToUpperInvariant() + "\r\n", modbusDebugIndex);
                                }
                                else if (mbDebugLog[modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                                {
                                    mbDebugLog[modbusDebugIndex].AppendToLog("Received {HEX}: 0x" + str[1].ToUpperInvariant() + "\r\n");
                                }

                                if (!tcpClient)
                                {
                                    if (mbDebugWindow[modbusDebugIndex] != null && mbDebugWindow[modbusDebugIndex].showCRCs)
                                    {
                                        appendToModbusDebug("Received {CRC}: 0x" + CRC.ToString("X4") + "\r\n", modbusDebugIndex);
                                    }
                                    else if (mbDebugLog[modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                                    {
                                        mbDebugLog[modbusDebugIndex].AppendToLog("Received {CRC}: 0x" + CRC.ToString("X4") + "\r\n");
                                    }
                                }
                            }
                            else
                            {
                                // Client side: a received frame is the response, so a summary line
                                // comes first, then hex and CRC under the window/log rule, then
                                // the outcome line.
                                if (tcpClient)
                                {
                                    // The 0x7F mask strips the exception bit, so 0x83 prints as
                                    // Func=03.
                                    appendToModbusDebug("Response Received from TCP Server:  UnitID=" + modbusID.ToString() + " Func=" + (functionCode & 0x7F).ToString("00") + "\r\n", modbusDebugIndex);
                                }
                                else
                                {
                                    appendToModbusDebug("Response Received from RTU Server:  ModbusID=" + modbusID.ToString() + " Func=" + (functionCode & 0x7F).ToString("00") + "\r\n", modbusDebugIndex);
                                }
                                if (mbDebugWindow[modbusDebugIndex] != null && mbDebugWindow[modbusDebugIndex].showHexDump)
                                {
                                    appendToModbusDebug("Received {HEX}: 0x" + str[1].ToUpperInvariant() + "\r\n", modbusDebugIndex);
                                }
                                else if (mbDebugLog[modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                                {
                                    mbDebugLog[modbusDebugIndex].AppendToLog("Received {HEX}: 0x" + str[1].ToUpperInvariant() + "\r\n");
                                }

                                if (!tcpClient)
                                {
                                    if (mbDebugWindow[modbusDebugIndex] != null && mbDebugWindow[modbusDebugIndex].showCRCs)
                                    {
                                        appendToModbusDebug("Received {CRC}: 0x" + CRC.ToString("X4") + "\r\n", modbusDebugIndex);
                                    }
                                    else if (mbDebugLog[modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                                    {
                                        mbDebugLog[modbusDebugIndex].AppendToLog("Received {CRC}: 0x" + CRC.ToString("X4") + "\r\n");
                                    }
                                }
                                // The outcome follows the exception bit. Clear gives SUCCEEDED;
                                // set gives e.g. "FAILED - EXCEPTION CODE 02 (Illegal Data
                                // Address)". The blank line after it ends the transaction block.
                                if ((functionCode & 0x80) == 0)
                                {
                                    appendToModbusDebug("SUCCEEDED\r\n\r\n", modbusDebugIndex);
                                }
                                else
                                {
                                    appendToModbusDebug("FAILED - EXCEPTION CODE " + exceptionCode.ToString("00") + " (" + GetModbusExceptionString(exceptionCode) + ")\r\n\r\n", modbusDebugIndex);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else if (message.Contains("Sent"))
                {
                    // Sent frame: parsed with the same offsets, exception check and CRC byte swap
                    // as a received frame.
                    str = message.Split('=');
                    if (str.Length == 2)
                    {
                        try
                        {
                            modbusID = UInt32.Parse(str[1].Substring(tcpClient ? 12 : 0, 2), NumberStyles.HexNumber);
                            functionCode = UInt32.Parse(str[1].Substring(tcpClient ? 14 : 2, 2), NumberStyles.HexNumber);
                            if (((functionCode & 0x80) != 0))
                            {
                                exceptionCode = UInt32.Parse(str[1].Substring(tcpClient ? 16 : 4, 2), NumberStyles.HexNumber);
                            }
                            if (!tcpClient)
                            {
                                CRC = UInt16.Parse(str[1].Substring(str[1].Length - 4), NumberStyles.HexNumber);
                                Byte[] tmpCRC = BitConverter.GetBytes(CRC);
                                Array.Reverse(tmpCRC);
                                CRC = BitConverter.ToUInt16(tmpCRC, 0);
                            }
                            // Server side: the sent frame is the response, so this is where the
                            // summary and the SUCCEEDED/FAILED outcome are printed. The summary
                            // text is the same for the serial and TCP server channels.
                            if (!clientMode)
                            {
                                appendToModbusDebug("Response Sent to RTU Client:  ModbusID=" + modbusID.ToString() + " Func=" + (functionCode & 0x7F).ToString("00") + "\r\n", modbusDebugIndex);
                                if (mbDebugWindow[modbusDebugIndex] != null && mbDebugWindow[modbusDebugIndex].showHexDump)
                                {
                                    appendToModbusDebug("Sent {HEX}: 0x" + str[1].ToUpperInvariant() + "\r\n", modbusDebugIndex);
                                }
                                else if (mbDebugLog[modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                                {
                                    mbDebugLog[modbusDebugIndex].AppendToLog("Sent {HEX}: 0x" + str[1].ToUpperInvariant() + "\r\n");
                                }

                                if (!tcpClient)
                                {
                                    if (mbDebugWindow[modbusDebugIndex] != null && mbDebugWindow[modbusDebugIndex].showCRCs)
                                    {
                                        appendToModbusDebug("Sent {CRC}: 0x" + CRC.ToString("X4") + "\r\n", modbusDebugIndex);
                                    }
                                    else if (mbDebugLog[modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                                    {
                                        mbDebugLog[modbusDebugIndex].AppendToLog("Sent {CRC}: 0x" + CRC.ToString("X4") + "\r\n");
                                    }
                                }
                                if ((functionCode & 0x80) == 0)
                                {
                                    appendToModbusDebug("SUCCEEDED\r\n\r\n", modbusDebugIndex);
                                }
                                else
                                {
                                    appendToModbusDebug("FAILED - EXCEPTION CODE " + exceptionCode.ToString("00") + " (" + GetModbusExceptionString(exceptionCode) + ")\r\n\r\n", modbusDebugIndex);
                                }
                            }
                            else
                            {
                                // Client side: the sent frame is the outgoing request. Its summary
                                // comes from the "Reading "/"Writing " message, so only hex and
                                // CRC are shown; the outcome is printed when the response or a
                                // timeout message arrives.
                                if (mbDebugWindow[modbusDebugIndex] != null && mbDebugWindow[modbusDebugIndex].showHexDump)
                                {
                                    appendToModbusDebug("Sent {HEX}: 0x" + str[1].ToUpperInvariant() + "\r\n", modbusDebugIndex);
                                }
                                else if (mbDebugLog[modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                                {
                                    mbDebugLog[modbusDebugIndex].AppendToLog("Sent {HEX}: 0x" + str[1].ToUpperInvariant() + "\r\n");
                                }

                                if (!tcpClient)
                                {
                                    if (mbDebugWindow[modbusDebugIndex] != null && mbDebugWindow[modbusDebugIndex].showCRCs)
                                    {
                                        appendToModbusDebug("Sent {CRC}: 0x" + CRC.ToString("X4") + "\r\n", modbusDebugIndex);
                                    }
                                    else if (mbDebugLog[modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                                    {
                                        mbDebugLog[modbusDebugIndex].AppendToLog("Sent {CRC}: 0x" + CRC.ToString("X4") + "\r\n");
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else if (message.Contains("Read Timed Out") && clientMode)
                {
                    // A timeout is reported only in client mode, where it closes the open request
                    // block with FAILED. In server mode a timeout message falls through to the
                    // branches below.
                    appendToModbusDebug("FAILED - TIMED OUT\r\n\r\n", modbusDebugIndex);
                }
                else if (!((message.Contains("Read Exception") || message.Contains("Write Exception")) && clientMode))
                {
                    // Read or Write Exception messages in client mode match none of these branches
                    // and print nothing. Request text parsing: the first comma field must end in
                    // "(n)" with a decimal function code, and fields 2–4 must each be one
                    // name=value pair, read as ID, address and count. Example: "...(3)", "a=5",
                    // "b=100", "c=2" prints ID 5, Func=03, Addr=100, Count=2. Fewer than four
                    // fields or a malformed pair prints nothing.
                    if (message.Contains("Read ") && !clientMode)
                    {
                        str = message.Split(',');
                        if (str.Length >= 4)
                        {
                            int start = str[0].LastIndexOf('(');
                            int end = str[0].LastIndexOf(')');
                            if (start != -1 && end != -1 && end > start)
                            {
                                // TryParse sets functionCode to 0 on failure, so a non-numeric
                                // code prints as Func=00.
                                UInt32.TryParse(str[0].Substring(start + 1, end - start - 1), out functionCode);
                                string[] elements;
                                elements = str[1].Split('=');
                                if (elements.Length == 2)
                                {
                                    string mbid = elements[1];
                                    elements = str[2].Split('=');
                                    if (elements.Length == 2)
                                    {
                                        string taddr = elements[1];
                                        elements = str[3].Split('=');
                                        if (elements.Length == 2)
                                        {
                                            string qnty = elements[1];
                                            if (tcpClient)
                                            {
                                                appendToModbusDebug("Read Request from TCP Client:  UnitID=" + mbid + " Func=" + (functionCode & 0x7F).ToString("00") + " Addr=" + taddr + " Count=" + qnty + "\r\n", modbusDebugIndex);
                                            }
                                            else
                                            {
                                                appendToModbusDebug("Read Request from RTU Client:  ModbusID=" + mbid + " Func=" + (functionCode & 0x7F).ToString("00") + " Addr=" + taddr + " Count=" + qnty + "\r\n", modbusDebugIndex);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (message.Contains("Write ") && !clientMode)
                    {
                        // Same parse as the read branch, for a write request received by this
                        // server side.
                        str = message.Split(',');
                        if (str.Length >= 4)
                        {
                            int start = str[0].LastIndexOf('(');
                            int end = str[0].LastIndexOf(')');
                            if (start != -1 && end != -1 && end > start)
                            {
                                UInt32.TryParse(str[0].Substring(start + 1, end - start - 1), out functionCode);
                                string[] elements;
                                elements = str[1].Split('=');
                                if (elements.Length == 2)
                                {
                                    string mbid = elements[1];
                                    elements = str[2].Split('=');
                                    if (elements.Length == 2)
                                    {
                                        string taddr = elements[1];
                                        elements = str[3].Split('=');
                                        if (elements.Length == 2)
                                        {
                                            string qnty = elements[1];
                                            if (tcpClient)
                                            {
                                                appendToModbusDebug("Write Request from TCP Client:  UnitID=" + mbid + " Func=" + (functionCode & 0x7F).ToString("00") + " Addr=" + taddr + " Count=" + qnty + "\r\n", modbusDebugIndex);
                                            }
                                            else
                                            {
                                                appendToModbusDebug("Write Request from RTU Client:  ModbusID=" + mbid + " Func=" + (functionCode & 0x7F).ToString("00") + " Addr=" + taddr + " Count=" + qnty + "\r\n", modbusDebugIndex);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (message.Contains("Reading ") && clientMode)
                    {
                        // Client side: "Reading "/"Writing " messages describe the outgoing
                        // request, using the same field layout. "Read " and "Write " are tested
                        // earlier but only take effect in server mode, so in client mode these
                        // later tests are reached.
                        str = message.Split(',');
                        if (str.Length >= 4)
                        {
                            int start = str[0].LastIndexOf('(');
                            int end = str[0].LastIndexOf(')');
                            if (start != -1 && end != -1 && end > start)
                            {
                                UInt32.TryParse(str[0].Substring(start + 1, end - start - 1), out functionCode);
                                string[] elements;
                                elements = str[1].Split('=');
                                if (elements.Length == 2)
                                {
                                    string mbid = elements[1];
                                    elements = str[2].Split('=');
                                    if (elements.Length == 2)
                                    {
                                        string taddr = elements[1];
                                        elements = str[3].Split('=');
                                        if (elements.Length == 2)
                                        {
                                            string qnty = elements[1];
                                            if (tcpClient)
                                            {
                                                appendToModbusDebug("Read Request to TCP Server:  UnitID=" + mbid + " Func=" + (functionCode & 0x7F).ToString("00") + " Addr=" + taddr + " Count=" + qnty + "\r\n", modbusDebugIndex);
                                            }
                                            else
                                            {
                                                appendToModbusDebug("Read Request to RTU Server:  ModbusID=" + mbid + " Func=" + (functionCode & 0x7F).ToString("00") + " Addr=" + taddr + " Count=" + qnty + "\r\n", modbusDebugIndex);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (message.Contains("Writing ") && clientMode)
                    {
                        str = message.Split(',');
                        if (str.Length >= 4)
                        {
                            int start = str[0].LastIndexOf('(');
                            int end = str[0].LastIndexOf(')');
                            if (start != -1 && end != -1 && end > start)
                            {
                                UInt32.TryParse(str[0].Substring(start + 1, end - start - 1), out functionCode);
                                string[] elements;
                                elements = str[1].Split('=');
                                if (elements.Length == 2)
                                {
                                    string mbid = elements[1];
                                    elements = str[2].Split('=');
                                    if (elements.Length == 2)
                                    {
                                        string taddr = elements[1];
                                        elements = str[3].Split('=');
                                        if (elements.Length == 2)
                                        {
                                            string qnty = elements[1];
                                            if (tcpClient)
                                            {
                                                appendToModbusDebug("Write Request to TCP Server:  UnitID=" + mbid + " Func=" + (functionCode & 0x7F).ToString("00") + " Addr=" + taddr + " Count=" + qnty + "\r\n", modbusDebugIndex);
                                            }
                                            else
                                            {
                                                appendToModbusDebug("Write Request to RTU Server:  ModbusID=" + mbid + " Func=" + (functionCode & 0x7F).ToString("00") + " Addr=" + taddr + " Count=" + qnty + "\r\n", modbusDebugIndex);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other message on a matched channel is passed through unchanged. An
                        // existing window takes it whatever its hex/CRC flags are; without a
                        // window, an open log gets it.
                        if (mbDebugWindow[(int)modbusDebugIndex] != null)
                        {
                            appendToModbusDebug(message + "\r\n", modbusDebugIndex);
                        }
                        else if (mbDebugLog[(int)modbusDebugIndex] != null && mbDebugLog[(int)modbusDebugIndex].isOpen)
                        {
                            mbDebugLog[(int)modbusDebugIndex].AppendToLog(message + "\r\n");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handlers below may be raised off the UI thread. Control.Invoke runs the target on the
        /// form's thread and blocks the caller until it returns; it throws if the form's handle
        /// does not exist.
        /// </summary>
        private void SystemStatusChanged(object sender, System.EventArgs e)
        {
            // System status is filled before info status, one after the other, each in its own
            // Invoke.
            this.Invoke(new VoidDelegate(FillSystemStatus));
            this.Invoke(new VoidDelegate(FillInfoStatus));
        }
        private void RadioStatusChanged(object sender, System.EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillRadioStatus));
        }
        private void NetworkStatusChanged(object sender, System.EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillNetworkStatus));
        }
        private void Port1StatusChanged(object sender, System.EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillPort1Status));
        }
        private void Port2StatusChanged(object sender, System.EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillPort2Status));
        }

        private void MQTTStatusChanged(object sender, EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillMQTTStatus));
        }

        private void SparkplugStatusChanged(object sender, EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillSparkplugStatus));
        }

        private void BluetoothStatusChanged(object sender, EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillBluetoothStatus));
        }

        private void ModbusTCPStatusChanged(object sender, EventArgs e)
        {
            this.Invoke(new VoidDelegate(FillModbusTCPStatus));
        }

        /// <summary>
        /// The message is passed as Invoke's argument, so FillModbusDebug receives e.Message on the
        /// UI thread.
        /// </summary>
        private void ModbusDebugMessageReceived(object sender, SFCore.ModbusDebugEventArgs e)
        {
            this.Invoke(new StringDelegate(FillModbusDebug), e.Message);
        }
        private void RemoteConfigAwakeNotification(object sender, System.EventArgs e)
        {
            this.Invoke(new VoidDelegate(AwakeNotification));
        }
        private void RemoteConfigSleepNotification(object sender, System.EventArgs e)
        {
            this.Invoke(new VoidDelegate(SleepNotification));
        }
        private void RemoteConfigTimeoutNotification(object sender, System.EventArgs e)
        {
            this.Invoke(new VoidDelegate(TimeoutNotification));
        }
        private void RemoteConfigHARTResponseNotification(object sender, System.EventArgs e)
        {
            this.Invoke(new VoidDelegate(HARTResponseNotification));
        }

        /// <summary>
        /// The menu item's new check state becomes the setting; setAllowMultipleRegisterViews then
        /// applies and saves it.
        /// </summary>
        private void openRegisterViewsInSeparateWindowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openRegisterViewsInSeparateWindowsToolStripMenuItem.Checked)
            {
                allowMultipleRegisterViews = true;
            }
            else
            {
                allowMultipleRegisterViews = false;
            }
            setAllowMultipleRegisterViews();
        }

        /// <summary>
        /// Keeps the menu check, the saved setting and the open register views in step. Turning the
        /// option off closes every view in RegisterViewList from index 1 up, leaving index 0 as the
        /// single view. The settings are saved on both paths.
        /// </summary>
        private void setAllowMultipleRegisterViews()
        {
            if (allowMultipleRegisterViews)
            {
                openRegisterViewsInSeparateWindowsToolStripMenuItem.Checked = true;
                SyreMex.Properties.Settings.Default.frmGW_multipleRegviews = true;
            }
            else
            {
                openRegisterViewsInSeparateWindowsToolStripMenuItem.Checked = false;
                SyreMex.Properties.Settings.Default.frmGW_multipleRegviews = false;
                for (int i = 1; i < RegisterViewList.Length; i++)
                {
                    if (RegisterViewList[i] != null)
                        RegisterViewList[i].Close();
                }
            }
            SyreMex.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// A fresh load dialog is made each time. The whole form is refreshed only when the dialog
        /// returns OK, so any other result leaves the displayed values as they were.
        /// </summary>
        private void loadSettingsFromFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            loadSettings = new frmLoadSettingsTemplate(patriot, this);
            if (DialogResult.OK == loadSettings.ShowDialog(this))
                RefreshEverything_Click(this, new System.EventArgs());
        }

        private void saveSettingsToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveSettings = new frmSaveSettingsTemplate(patriot, this);
            saveSettings.ShowDialog(this);
        }

        /// <summary>
        /// Proposes a file in the logs directory, named with a yyyyMMdd_HHmmss timestamp, so
        /// exports made in different seconds get different names.
        /// </summary>
        private void exportDevicesToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveLogCSV.InitialDirectory = frmMain.LogsDir;
            string time = "PATRIoT_MB_DEVICES_" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
            saveLogCSV.FileName = saveLogCSV.InitialDirectory + "\\" + time + ".csv";
            saveLogCSV.Filter = "Comma Separated Variable (*.csv)|*.csv";
            if (saveLogCSV.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A false return is turned into an exception so that a failed write and any
                    // thrown error end in the same error box. The file name is then cleared.
                    if (!exportDevicesCSV(saveLogCSV.FileName))
                        throw new IOException();
                }
                catch
                {
                    MessageBox.Show(this, "Failed to write MB devices to file.", "Save to File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    saveLogCSV.FileName = "";
                }
            }
            else
            {
                // Cancelling also clears the file name and shows an information box.
                MessageBox.Show(this, "Cancelled saving MB devices to file.", "Save to File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                saveLogCSV.FileName = "";
            }
        }

        /// <summary>
        /// Reads one value from a tree of setting nodes looked up by key. Only a ticked node whose
        /// text contains a tab yields a value: the text after the first tab, with " (Default)"
        /// removed and trimmed. Example: "Baud\t9600 (Default)" gives "9600" and true; an unticked
        /// node gives an empty string and false.
        /// </summary>
        public bool GetSelectedTreeNodeSetting(TreeNodeCollection nodes, string key, out string value)
        {
            if (nodes.ContainsKey(key) && nodes[key].Checked && nodes[key].Text.Contains("\t"))
            {
                value = nodes[key].Text.Substring(nodes[key].Text.IndexOf('\t') + 1);
                value = value.Replace(" (Default)", "").Trim();
                return true;
            }

            value = string.Empty;
            return false;
        }

        /// <summary>
        /// Returns the table stored in the node's Tag, not a copy. If the node is missing, not
        /// ticked or holds no table, the result is an empty list and false.
        /// </summary>
        public bool GetSelectedTreeNodeTable(TreeNodeCollection nodes, string key, out List<List<string>> list)
        {
            // Set first because the out parameter needs a value on the false path.
            list = new List<List<string>>();
            if (nodes.ContainsKey(key) && nodes[key].Checked && (nodes[key].Tag is List<List<string>>))
            {
                list = ((List<List<string>>)nodes[key].Tag);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the remap window. When online, reconnectTcpOnPause runs first. The window opens
        /// only if the link is then connected or the form is offline; otherwise the click does
        /// nothing.
        /// </summary>
        private void modbusRegisterRemappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!offlineMode)
                reconnectTcpOnPause();

            if (patriot.IsConnected || offlineMode)
            {
                // HasBeenShown limits centering to the first open. Centering puts the window over
                // this form: X 100, width 800 and child width 400 give X 300. Later opens keep
                // wherever the user moved it.
                if (!remap.HasBeenShown)
                {
                    remap.HasBeenShown = true;
                    remap.ShowInTaskbar = true;
                    remap.StartPosition = FormStartPosition.Manual;
                    remap.Location = new Point(this.Location.X + (this.Width - remap.Width) / 2,
                                               this.Location.Y + (this.Height - remap.Height) / 2);
                }

                // Show, restore from minimized, read the settings from the device with the
                // busy-wait call, update the offline-mode buttons, and only then bring to front.
                remap.Show();

                if (remap.WindowState == FormWindowState.Minimized)
                {
                    remap.WindowState = FormWindowState.Normal;
                }

                remap.ReadRemapSettings_BusyWait();
                remap.setOfflineButtons();
                remap.BringToFront();
            }
        }

        /// <summary>
        /// Same open sequence as the remap window, except that this window is brought to front
        /// before its settings are read.
        /// </summary>
        private void remoteShutdownSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!offlineMode)
                reconnectTcpOnPause();

            if (patriot.IsConnected || offlineMode)
            {
                if (!rsd.HasBeenShown)
                {
                    rsd.HasBeenShown = true;
                    rsd.ShowInTaskbar = true;
                    rsd.StartPosition = FormStartPosition.Manual;

                    rsd.Location = new Point(this.Location.X + (this.Width - rsd.Width) / 2,
                                             this.Location.Y + (this.Height - rsd.Height) / 2);
                }
                rsd.Show();

                if (rsd.WindowState == FormWindowState.Minimized)
                {
                    rsd.WindowState = FormWindowState.Normal;
                }
                rsd.BringToFront();
                rsd.ReadRSDSettings_BusyWait();
            }
        }

        /// <summary>
        /// The analog output window is created on first use and reused while aout is non-null. It
        /// is positioned only when created, then shown, restored, raised, and its settings read.
        /// </summary>
        private void analogOutputModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!offlineMode)
                reconnectTcpOnPause();

            if (patriot.IsConnected || offlineMode)
            {
                if (aout == null)
                {
                    aout = new frmPATRIoT_AOUT(this);
                    aout.Location = new Point(this.Location.X + (this.Width - aout.Width) / 2,
                                              this.Location.Y + (this.Height - aout.Height) / 2);
                }

                aout.Show();

                if (aout.WindowState == FormWindowState.Minimized)
                {
                    aout.WindowState = FormWindowState.Normal;
                }
                aout.BringToFront();
                aout.ReadAOUTSettings_BusyWait();
            }
        }

        /// <summary>
        /// Same sequence as the analog output window, using dout and reading the digital output
        /// settings.
        /// </summary>
        private void digitalOutputModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!offlineMode)
                reconnectTcpOnPause();

            if (patriot.IsConnected || offlineMode)
            {
                if (dout == null)
                {
                    dout = new frmPATRIoT_DOUT(this);
                    dout.Location = new Point(this.Location.X + (this.Width - dout.Width) / 2,
                                              this.Location.Y + (this.Height - dout.Height) / 2);
                }

                dout.Show();

                if (dout.WindowState == FormWindowState.Minimized)
                {
                    dout.WindowState = FormWindowState.Normal;
                }
                dout.BringToFront();
                dout.ReadDOUTSettings_BusyWait();
            }
        }

        /// <summary>
        /// Shows the device time, converted to local time, in three text boxes in invariant "G"
        /// form (MM/dd/yyyy HH:mm:ss). Nothing changes when the device has no time.
        /// </summary>
        private void DisplayDateTime()
        {
            if (patriot.HasTime)
            {
                DateTime my_time = ConvertToLocalTime(patriot.Time);
                tbSystemStatusTime.Text = my_time.ToString("G", DateTimeFormatInfo.InvariantInfo);
                tbTime.Text = my_time.ToString("G", DateTimeFormatInfo.InvariantInfo);
                tbTimeNetworkTab.Text = my_time.ToString("G", DateTimeFormatInfo.InvariantInfo);
                // While the picker's background is yellow, its format and value are left untouched
                // by each refresh.
                if (dtpClockSelect.BackColor != Color.Yellow)
                {
                    dtpClockSelect.Format = DateTimePickerFormat.Custom;
                    dtpClockSelect.CustomFormat = " MM/dd/yyyy  HH:mm:ss";
                    dtpClockSelect.Value = my_time;
                }
            }
        }

        /// <summary>
        /// Unlike the tool windows, this does no reconnect and reads nothing from the device. The
        /// log window is created lazily and centred once, and its first tab is selected on every
        /// open.
        /// </summary>
        private void viewGatewayLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (patriot.IsConnected || offlineMode)
            {
                if (logWindow == null)
                {
                    logWindow = new frmPATRIoT_GW_log(this);
                }
                if (!logWindow.HasBeenShown)
                {
                    logWindow.HasBeenShown = true;
                    logWindow.Location = new Point(this.Location.X + (this.Width - logWindow.Width) / 2,
                                      this.Location.Y + (this.Height - logWindow.Height) / 2);
                }
                // set event log as the selected tab
                TabPage gatewayTab = logWindow.logTabControl.TabPages[0];
                logWindow.logTabControl.SelectedTab = gatewayTab;
                logWindow.Show();
                logWindow.BringToFront();
            }
        }

        /// <summary>
        /// Writes a header block of gateway, Modbus and radio values taken from the form's
        /// controls, then one line per row of deviceList. FileMode.Create overwrites an existing
        /// file. Returns true after both streams are closed; on any exception it closes whichever
        /// streams were opened and returns false.
        /// </summary>
        public bool exportDevicesCSV(string path)
        {
            bool ret;
            FileStream fstream = null;
            StreamWriter sw = null;
            try
            {
                fstream = new FileStream(path, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fstream);
                sw.WriteLine("PATRIOT GW INFO");
                sw.WriteLine("Product," + tbSetName.Text);
                float value;

                // Parsing uses the current culture and writing uses the invariant culture, so a
                // decimal comma becomes a point in the CSV. Text that does not parse is written
                // exactly as shown.
                if (float.TryParse(tbSupplyVoltage.Text, out value))
                {
                    sw.WriteLine("Supply Voltage," + value.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    sw.WriteLine("Supply Voltage," + tbSupplyVoltage.Text);
                }
                sw.WriteLine("Gateway Version," + tbFWVersion.Text);
                sw.WriteLine("Gateway Version Date," + tbBuildDate.Text);
                sw.WriteLine("Radio Version," + RadioFirmware.Text);
                sw.WriteLine("Radio Address," + RadioNodeAddress.Text);
                sw.WriteLine("Radio Packets/Minute," + tbPacketsPerMinute.Text);
                sw.WriteLine("Radio Nodes," + patriot.RadioNodes.List.Count.ToString());
                sw.WriteLine("");
                sw.WriteLine("MODBUS SETTINGS");
                sw.WriteLine("Gateway Modbus ID," + cbSetModbusID.Text);
                sw.WriteLine("");
                sw.WriteLine("RADIO SETTINGS");
                sw.WriteLine("Radio Network," + radionetworkbox.Text);
                sw.WriteLine("Radio Network Group," + radiogroupbox.Text);
                sw.WriteLine("");
                sw.WriteLine("MODBUS DEVICES REPORTING");
                sw.WriteLine("Modbus ID,Node Type,Node Name,RSSI(dBm),Battery Voltage(V),Checkin Interval,TTL(min):Current/Max,Mainboard Firmare,Radio Firmware");

                foreach (DataGridViewRow row in deviceList.Rows)
                {
                    // Writes columns 0 and 2–9, skipping column 1 and null cells, each followed by
                    // a comma, so every row ends with one. A skipped null cell shifts the later
                    // values one column left relative to the header.
                    for (int i = 0; i < 10; i++)
                    {
                        if (1 != i && 10 != i && null != row.Cells[i].Value)
                        {
                            // Column 7 is written with a leading space.
                            if (7 == i)
                            {
                                sw.Write(" " + row.Cells[i].Value.ToString() + ",");
                            }
                            else if (6 == i)
                            {
                                // Column 6: "min" is removed, the number is rewritten in invariant
                                // form and " min" is added back, so "12,5min" under a
                                // comma-decimal culture becomes "12.5 min". If parsing fails, the
                                // original cell text is written.
                                string tmp = row.Cells[i].Value.ToString().Replace("min", "");
                                tmp.TrimEnd();
                                if (float.TryParse(tmp, out value))
                                {
                                    sw.Write(value.ToString(CultureInfo.InvariantCulture) + " min,");
                                }
                                else
                                {
                                    sw.Write(row.Cells[i].Value.ToString() + ",");
                                }
                            }
                            else if (5 == i || 8 == i || 9 == i)
                            {
                                // Columns 5, 8 and 9 are numbers, rewritten in invariant form the
                                // same way but with no unit.
                                if (float.TryParse(row.Cells[i].Value.ToString(), out value))
                                {
                                    sw.Write(value.ToString(CultureInfo.InvariantCulture) + ",");
                                }
                                else
                                {
                                    sw.Write(row.Cells[i].Value.ToString() + ",");
                                }
                            }
                            else
                            {
                                sw.Write(row.Cells[i].Value.ToString() + ",");
                            }
                        }
                    }
                    sw.WriteLine();
                }
                // The writer is closed before the underlying stream.
                sw.Close();
                fstream.Close();

                ret = true;
            }
            catch
            {
                if (sw != null)
                    sw.Close();

                if (fstream != null)
                    fstream.Close();

                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Opens a register view for the gateway's own Modbus ID. If that view has auto refresh
        /// ticked, the refresh timer is pointed at that ID and restarted, so the first refresh
        /// comes 5000 ms after the click.
        /// </summary>
        private void viewGatewayRegistersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowRegisterView((int)patriot.ModbusID);

            if (curRegisterView.chkbxAutoRefresh.Checked)
            {
                AutoRefreshModbusId = (int)patriot.ModbusID;
                mbshowAutoRefreshTimer.Stop();
                mbshowAutoRefreshTimer.Interval = 5000;
                mbshowAutoRefreshTimer.Start();
            }
        }
        /// <summary>
        /// OK and Cancel each show a dialog; any other result shows none. The menu item is made
        /// visible afterwards in every case.
        /// </summary>
        private void setConsolePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            passwordConfig = new frmPasswordConfig(patriot, this);
            DialogResult mbResult = passwordConfig.ShowDialog(this);
            if (mbResult == DialogResult.OK)
            {
                frmDialog msgBox = new frmDialog("Password has been changed.", "Password Changed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                msgBox.ShowDialog(this);
            }
            else if (mbResult == DialogResult.Cancel)
            {
                frmDialog msgBox = new frmDialog("Password has NOT been changed.", "Password Unchanged", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                msgBox.ShowDialog(this);
            }
            setConsolePasswordToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// The NTP sync button is enabled only when the network state text is exactly "Up",
        /// compared case-sensitively.
        /// </summary>
        private void NetworkState_TextChanged(object sender, EventArgs e)
        {
            btnNTPSyncNow.Enabled = (NetworkState.Text == "Up");
        }
    }
}
