/*
 * Applies the selected entries of a loaded settings template to a connected device, one protocol
 * group per method: MQTT, Sparkplug, Modbus TCP server and client, Modbus remap, RSD and
 * EtherNet/IP. Each method looks up values by key in a TreeNodeCollection through
 * GetSelectedTreeNodeSetting or parentForm.GetSelectedTreeNodeTable and writes each found value
 * through the matching patriot object. Each method stops at the first status that is not OK and
 * returns it. Busy-wait text, grid fills and form updates go through this.Invoke, so they run on
 * the form's UI thread, while the device calls run on the calling thread. Table sections fill a
 * parentForm grid from the list first and write it to the device only when that fill returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate : Form
    {
        /// <summary>
        /// Writes the MQTT client enable flag, then branches on the selected cloud service. One
        /// branch resets credentials and two Sparkplug values to defaults and returns at once. The
        /// other writes per-broker values for three slots, where keys ending in 1, 2 and 3 map to
        /// slot indexes 0, 1 and 2.
        /// </summary>
        private CommandStatus ApplyMQTTSettings(TreeNodeCollection nodes)
        {
            // Starts as OK, so a tree with none of these keys selected returns success without any
            // device write.
            CommandStatus status = CommandStatus.OK;

            // A false return means the key isn't selected in the template, so the step is skipped
            // and the device keeps its current value.
            if(GetSelectedTreeNodeSetting(nodes, "MQTTEnable", out string mqttEnableSetting))
            {
                // Control.Invoke runs DisplayMessage on the form's UI thread and blocks until it
                // returns, so the busy text is shown before the device command below starts.
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Client Enable");
                // The match is exact and case-sensitive: only "Enabled" sends true, while
                // "enabled", "Disabled" or any other text sends false.
                status = patriot.MQTT.SetMQTTClientEnable(mqttEnableSetting == "Enabled");

                if (status != CommandStatus.OK)
                    return status;
            }

            // Nothing below runs unless a cloud service entry is selected, so broker fields in the
            // template are then ignored even when present.
            if (GetSelectedTreeNodeSetting(nodes, "CloudService", out string mqttCloudService))
            {
                // string.Contains is an ordinal, case-sensitive substring test, so this branch is
                // taken whenever the name appears anywhere in the selected text.
                if (mqttCloudService.Contains("FenleTec Cloud"))
                {
                    // The three reset steps run in this fixed order, and a failure stops the rest;
                    // for example, a failure at the edge node step leaves the MQTT credentials
                    // already reset.
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Credentials to Factory Defaults");
                    status = patriot.MQTT.SetMQTTFactoryReset();

                    if (status != CommandStatus.OK)
                        return status;

                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Edge Node ID to Factory Default");
                    status = patriot.SparkPlug.SetEdgeNodeIDFactoryDefault();

                    if (status != CommandStatus.OK)
                        return status;

                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Require Primary Host ONLINE to Publish to Factory Default");
                    status = patriot.SparkPlug.SetRequireServerStateDefault();

                    // Returns here, so none of the per-broker values further down are written in
                    // this case, even if the template holds them.
                    return status;
                }
                else if (mqttCloudService.Contains("Custom") || patriot.MQTT.Credentials.HostnameIsCustom(0))
                {
                    // This branch also runs when the service text lacks "Custom" but the device
                    // reports broker slot 0 as custom. Fields go out grouped by kind (hostnames,
                    // ports, usernames, passwords, client IDs, keepalives, QoS, TLS level, TLS
                    // certificate), each for slots 0 to 2, and any failure stops all later groups.
                    if (GetSelectedTreeNodeSetting(nodes, "BrokerHostname1", out string hostname))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Broker 1 Hostname");
                        status = patriot.MQTT.SetHostname(0, hostname);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    // The out variable hostname is reused for each slot; every lookup overwrites
                    // it, so no value carries over from one slot to the next.
                    if (GetSelectedTreeNodeSetting(nodes, "BrokerHostname2", out hostname))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Broker 2 Hostname");
                        status = patriot.MQTT.SetHostname(1, hostname);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "BrokerHostname3", out hostname))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Broker 3 Hostname");
                        status = patriot.MQTT.SetHostname(2, hostname);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    // The port is written only if the text parses as a UInt16: "8883" writes 8883,
                    // while "70000", "-1" or non-numeric text fail TryParse and skip this slot
                    // without an error.
                    if (GetSelectedTreeNodeSetting(nodes, "BrokerPort1", out string brokerPort) && UInt16.TryParse(brokerPort, out UInt16 port1))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Broker 1 Port");
                        status = patriot.MQTT.SetPort(0, port1);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "BrokerPort2", out brokerPort) && UInt16.TryParse(brokerPort, out UInt16 port2))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Broker 2 Port");
                        status = patriot.MQTT.SetPort(1, port2);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "BrokerPort3", out brokerPort) && UInt16.TryParse(brokerPort, out UInt16 port3))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Broker 3 Port");
                        status = patriot.MQTT.SetPort(2, port3);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    // Usernames, passwords and client IDs are sent as the selected text with no
                    // local parsing or check.
                    if (GetSelectedTreeNodeSetting(nodes, "Username1", out string username))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Username 1");
                        status = patriot.MQTT.SetUsername(0, username);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "Username2", out username))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Username 2");
                        status = patriot.MQTT.SetUsername(1, username);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "Username3", out username))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Username 3");
                        status = patriot.MQTT.SetUsername(2, username);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "Password1", out string password))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Password 1");
                        status = patriot.MQTT.SetPassword(0, password);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "Password2", out password))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Password 2");
                        status = patriot.MQTT.SetPassword(1, password);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "Password3", out password))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Password 3");
                        status = patriot.MQTT.SetPassword(2, password);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "ClientID1", out string clientID))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Client ID 1");
                        status = patriot.MQTT.SetClientID(0, clientID);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "ClientID2", out clientID))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Client ID 2");
                        status = patriot.MQTT.SetClientID(1, clientID);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "ClientID3", out clientID))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Client ID 3");
                        status = patriot.MQTT.SetClientID(2, clientID);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    // The keepalive text is parsed by SFCore.TimeSpan.TryParse into a UInt32 and
                    // narrowed by the cast to UInt16 before sending; if the parse fails, this slot
                    // is skipped.
                    if (GetSelectedTreeNodeSetting(nodes, "Keepalive1", out string keepalive) && SFCore.TimeSpan.TryParse(keepalive, out UInt32 keepalive1))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Keepalive 1");
                        status = patriot.MQTT.SetKeepalive(0, (UInt16)keepalive1);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    // Unlike slots 1 and 3, the busy message is shown before parsing. If parsing
                    // fails, nothing is written and status still holds OK from the last step,
                    // because every earlier non-OK status has already returned, so the check below
                    // passes.
                    if (GetSelectedTreeNodeSetting(nodes, "Keepalive2", out keepalive))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Keepalive 2");
                        if (SFCore.TimeSpan.TryParse(keepalive, out UInt32 keepalive2))
                            status = patriot.MQTT.SetKeepalive(1, (UInt16)keepalive2);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "Keepalive3", out keepalive) && SFCore.TimeSpan.TryParse(keepalive, out UInt32 keepalive3))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting MQTT Keepalive 3");
                        status = patriot.MQTT.SetKeepalive(2, (UInt16)keepalive3);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    // QoS values are passed as the template's text with no conversion in this
                    // method.
                    if (GetSelectedTreeNodeSetting(nodes, "QoS1", out string qos))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 1 QoS");
                        status = patriot.MQTT.SetQoS(0, qos);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "QoS2", out qos))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 2 QoS");
                        status = patriot.MQTT.SetQoS(1, qos);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "QoS3", out qos))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 3 QoS");
                        status = patriot.MQTT.SetQoS(2, qos);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    // TLS levels, like QoS, go to the device as text, one call per slot.
                    if (GetSelectedTreeNodeSetting(nodes, "TLSLevel1", out string tlsLevel))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 1 TLS Level");
                        status = patriot.MQTT.SetTLSLevel(0, tlsLevel);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "TLSLevel2", out tlsLevel))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 2 TLS Level");
                        status = patriot.MQTT.SetTLSLevel(1, tlsLevel);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "TLSLevel3", out tlsLevel))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 3 TLS Level");
                        status = patriot.MQTT.SetTLSLevel(2, tlsLevel);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    // Certificate entries are sent through SetTLSSecurityTag as given, one slot at
                    // a time.
                    if (GetSelectedTreeNodeSetting(nodes, "TLSCertificate1", out string tlsCert))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 1 TLS Certificate");
                        status = patriot.MQTT.SetTLSSecurityTag(0, tlsCert);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "TLSCertificate2", out tlsCert))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 2 TLS Certificate");
                        status = patriot.MQTT.SetTLSSecurityTag(1, tlsCert);

                        if (status != CommandStatus.OK)
                            return status;
                    }

                    if (GetSelectedTreeNodeSetting(nodes, "TLSCertificate3", out tlsCert))
                    {
                        this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Broker 3 TLS Certificate");
                        // This last status isn't checked here; it leaves through the return at the
                        // end of the method.
                        status = patriot.MQTT.SetTLSSecurityTag(2, tlsCert);
                    }
                }
            }

            // Reached with OK when no step ran or every checked step succeeded, or with the third
            // certificate slot's status.
            return status;
        }

        /// <summary>
        /// Writes group ID, edge node ID, the primary-host requirement, the host ID list, the
        /// report interval, the publish mode and finally the map, in that order. The first non-OK
        /// status ends the method.
        /// </summary>
        private CommandStatus ApplySparkplugSettings(TreeNodeCollection nodes)
        {
            // Stays OK when every step is skipped, including the early exit below.
            CommandStatus status = CommandStatus.OK;

            // Sparkplug B settings are only applied when a custom MQTT broker is set
            if (!patriot.MQTT.Credentials.HostnameIsCustom(0))
                return status;

            // Group and edge node IDs are sent as the selected text with no local validation.
            if (GetSelectedTreeNodeSetting(nodes, "GroupID", out string group))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Group ID");
                status = patriot.SparkPlug.SetGroupID(group);

                if (status != CommandStatus.OK)
                    return status;
            }

            if (GetSelectedTreeNodeSetting(nodes, "EdgeNodeID", out string edgeNodeID))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Edge Node ID");
                status = patriot.SparkPlug.SetEdgeNodeID(edgeNodeID);

                if (status != CommandStatus.OK)
                    return status;
            }

            if (GetSelectedTreeNodeSetting(nodes, "RequireServerState", out string requireServerState))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Require Primary Host ONLINE to Publish");
                // Exact, case-sensitive comparison: only "Enabled" sends true.
                status = patriot.SparkPlug.SetRequireServerState(requireServerState == "Enabled");

                if (status != CommandStatus.OK)
                    return status;
            }

            // The whole list text is passed in a single call, with no splitting here.
            if (GetSelectedTreeNodeSetting(nodes, "PrimaryHostIDList", out string brokerIDList))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Primary Host ID List");
                status = patriot.SparkPlug.SetHostIDList(brokerIDList);

                if (status != CommandStatus.OK)
                    return status;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ReportInterval", out string reportInterval))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Report Interval");
                // The busy message is already shown, but the write happens only for a whole number
                // in UInt32 range: "60" writes 60, while "5s" or "-10" skip the step silently.
                if (UInt32.TryParse(reportInterval, out UInt32 result))
                {
                    status = patriot.SparkPlug.SetReportInterval(result);

                    if (status != CommandStatus.OK)
                        return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "PublishMode", out string publishMode))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Publish Mode");
                // Only the exact text "All Metrics" selects publishing all metrics; any other mode
                // text sends false.
                bool publishAllMetrics = publishMode == "All Metrics";
                status = patriot.SparkPlug.SetPublishAllMetrics(publishAllMetrics);

                if (status != CommandStatus.OK)
                    return status;
            }

            // Tables come from parentForm.GetSelectedTreeNodeTable as rows of string cells rather
            // than from the single-value lookup used above.
            if (parentForm.GetSelectedTreeNodeTable(nodes, "SparkplugMap", out List<List<string>> sparkplugMap))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Sparkplug Map");
                // FillMapWithList runs on the UI thread and its bool result is unboxed from
                // Invoke's object return. On true, the map is written and WriteMap's status is
                // returned; on false, no write happens and the method returns OK.
                if ((bool)this.Invoke(new SetListDelegate(parentForm.sparkplugMap.FillMapWithList), new object[] { sparkplugMap }))
                {
                    status = parentForm.sparkplugMap.WriteMap();
                    return status;
                }
            }
            // Always OK when reached, since every failing earlier step has already returned.
            return status;
        }

        /// <summary>
        /// Applies Modbus TCP server settings through patriot.ModbusTCP, then client settings
        /// through patriot.ModbusTCPClient, then the client map, stopping at the first non-OK
        /// status.
        /// </summary>
        private CommandStatus ApplyModbusTCPSettings(TreeNodeCollection nodes)
        {
            CommandStatus status = CommandStatus.OK;

            if (GetSelectedTreeNodeSetting(nodes, "TCPEnable", out string brokerSetting))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Server Enable");
                // The ternary yields the same bool as the comparison alone; only "Enabled" turns
                // the server on.
                status = patriot.ModbusTCP.EnableServer(brokerSetting == "Enabled" ? true : false);
                if (status != CommandStatus.OK)
                    return status;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TCPAddlPort", out string tcpPort))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Additional Port");
                // "502" writes 502, while values above 65535 or non-numeric text skip the write
                // with no error and the method goes on.
                if (UInt16.TryParse(tcpPort.Trim(), out ushort addlPort))
                {
                    status = patriot.ModbusTCP.SetAdditionalPort(addlPort);
                    if (status != CommandStatus.OK)
                        return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "TCPTimeout", out string tcpTimeout))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Response Timeout");
                // This server timeout is bounded by the UInt16 parse to 0 through 65535 ms, while
                // the client response timeout further down accepts the wider UInt32 range.
                if (UInt16.TryParse(tcpTimeout.Trim(), out ushort timeout))
                {
                    status = patriot.ModbusTCP.SetResponseTimeout_ms(timeout);
                    if (status != CommandStatus.OK)
                        return status;
                }
            }

            // From here on the calls go to the client object, so a failure in this part leaves the
            // server settings above already written.
            if (GetSelectedTreeNodeSetting(nodes, "TCPClientEnabled", out string enableSetting))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Client Enable");
                status = patriot.ModbusTCPClient.EnableClient(enableSetting == "Enabled" ? true : false);
                if (status != CommandStatus.OK)
                    return status;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TCPServerHostname", out string tcpHostname))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Hostname");
                // The hostname text is passed as is, with no local check.
                status = patriot.ModbusTCPClient.SetServer(tcpHostname);
                if (status != CommandStatus.OK)
                    return status;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TCPServerPort", out string port))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Port");
                // This text isn't trimmed first, but UInt16.TryParse with default number styles
                // already allows leading and trailing white space, so " 502 " parses the same as
                // "502".
                if (UInt16.TryParse(port, out ushort tcpServerPort))
                {
                    status = patriot.ModbusTCPClient.SetPort(tcpServerPort);
                    if (status != CommandStatus.OK)
                        return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "TCPPollingInterval", out string pollingInterval))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Polling Interval");
                // Polling interval, request delay and response timeout all parse as UInt32, so
                // values up to 4294967295 pass, while negative or non-numeric text skips that
                // step.
                if (UInt32.TryParse(pollingInterval, out uint interval))
                {
                    status = patriot.ModbusTCPClient.SetPollingInterval(interval);
                    if (status != CommandStatus.OK)
                        return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "TCPRequestDelay", out string requestDelay))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Request Delay");
                if (UInt32.TryParse(requestDelay, out uint tcpRequestDelay))
                {
                    status = patriot.ModbusTCPClient.SetRequestDelay(tcpRequestDelay);
                    if (status != CommandStatus.OK)
                        return status;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "TCPResponseTimeout", out string responseTimeout))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Response Timeout");
                if (UInt32.TryParse(responseTimeout, out uint tcpResponseTimeout))
                {
                    status = patriot.ModbusTCPClient.SetResponseTimeout(tcpResponseTimeout);
                    if (status != CommandStatus.OK)
                        return status;
                }
            }

            
            // The client map is handled last, after all single-value client settings.
            if (parentForm.GetSelectedTreeNodeTable(nodes, "ModbusTCPClientMap", out List<List<string>> clientMap))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus TCP Client Map");
                // The same fill-then-write pattern as the Sparkplug map: the grid is filled on the
                // UI thread and written to the device only if the fill returns true; otherwise the
                // method ends with OK.
                if ((bool)this.Invoke(new SetListDelegate(parentForm.modbusTCPClientMap.FillMapWithList), new object[] { clientMap }))
                {
                    status = parentForm.modbusTCPClientMap.WriteMap();
                    return status;
                }
            }

            return status;
        }

        /// <summary>
        /// Sets the remap float mode and the fail mode, each parsed to an enum first, then fills
        /// and writes the remap table. Unlike most other steps in this form, bad text is an error
        /// here: a parse result of NONE returns COMMAND_WRITE_ERROR and no later remap step runs.
        /// </summary>
        private CommandStatus ApplyModbusRemapSettings(TreeNodeCollection nodes)
        {
            CommandStatus status = CommandStatus.OK;

            if (GetSelectedTreeNodeSetting(nodes, "AllRegistersFloat", out string mode))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus Remap Float Mode");
                // The template text becomes a MODE value, and the enum's name from ToString is
                // what gets sent, so the device receives the enum's own spelling, not the raw
                // template text.
                ModbusRemap.MODE currentMode = parentForm.patriot.ModbusRemap.ParseStringToMode(mode);
                if (currentMode != ModbusRemap.MODE.NONE)
                {
                    status = patriot.ModbusRemap.Mode(currentMode.ToString());
                    if (status != CommandStatus.OK)
                        return status;

                    // Runs on the UI thread only after the device has accepted the new mode.
                    this.Invoke(new VoidDelegate(parentForm.remap.fillFailMode));
                }
                else
                    return CommandStatus.COMMAND_WRITE_ERROR;
            }

            if (GetSelectedTreeNodeSetting(nodes, "FailMode", out string failmode))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus Remap Float Mode");
                // Same pattern as the float mode: NONE aborts with COMMAND_WRITE_ERROR, otherwise
                // the enum name is sent to Fail.
                ModbusRemap.FAIL_MODE currentFailMode = parentForm.patriot.ModbusRemap.ParseStringToFailMode(failmode);
                if (currentFailMode != ModbusRemap.FAIL_MODE.NONE)
                {
                    status = patriot.ModbusRemap.Fail(currentFailMode.ToString());
                    if (status != CommandStatus.OK)
                        return status;

                    // Like the call after the mode write, this form update happens only after a
                    // successful device write.
                    this.Invoke(new VoidDelegate(parentForm.remap.fillMode));
                }
                else
                    return CommandStatus.COMMAND_WRITE_ERROR;
            }

            if (parentForm.GetSelectedTreeNodeTable(nodes, "RemapTable", out List<List<string>> remapTable))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Modbus Remap Table");
                // WriteRemapSettings runs only if FillTableWithList returns true, and its status
                // is returned directly; a false fill ends the method with OK.
                if ((bool)this.Invoke(new SetListDelegate(parentForm.remap.FillTableWithList), new object[] { remapTable }))
                {
                    status = parentForm.remap.WriteRemapSettings();
                    return status;
                }
            }

            return status;
        }

        /// <summary>
        /// Writes the three RSD flags, each followed on success by a call on parentForm.rsd on the
        /// UI thread, then fills and writes the RSD table.
        /// </summary>
        private CommandStatus ApplyRSDSettings(TreeNodeCollection nodes)
        {
            CommandStatus status = CommandStatus.OK;

            if (GetSelectedTreeNodeSetting(nodes, "RSDEnable", out string rsdEnable))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting RSD Enable");
                // Only the exact text "Enabled" gives true. FillEnable runs only after the device
                // returns OK.
                status = patriot.RSD.SetEnable(rsdEnable == "Enabled");
                if (status != CommandStatus.OK)
                    return status;

                this.Invoke(new VoidDelegate(parentForm.rsd.FillEnable));
            }

            if (GetSelectedTreeNodeSetting(nodes, "Failsafe", out string failSafe))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting RSD Failsafe");
                // Same rule as the enable flag: exact "Enabled" gives true, and FillFailSafe runs
                // only after a successful write.
                status = patriot.RSD.SetFailsafe(failSafe == "Enabled");
                if (status != CommandStatus.OK)
                    return status;

                this.Invoke(new VoidDelegate(parentForm.rsd.FillFailSafe));
            }

            if (GetSelectedTreeNodeSetting(nodes, "LatchShutdown", out string latchShutdown))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting RSD Latch Shutdown");
                // The latch flag follows the same pattern, with FillLatch called only after the
                // device accepts the value.
                status = patriot.RSD.SetLatch(latchShutdown == "Enabled");
                if (status != CommandStatus.OK)
                    return status;

                this.Invoke(new VoidDelegate(parentForm.rsd.FillLatch));
            }

            if (parentForm.GetSelectedTreeNodeTable(nodes, "RSDTable", out List<List<string>> rsdTable))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting RSD Table");
                // Same fill-then-write pattern: WriteRSDSettings' status is returned when the fill
                // succeeds, otherwise the method returns OK.
                if ((bool)this.Invoke(new SetListDelegate(parentForm.rsd.FillTableWithList), new object[] { rsdTable }))
                {
                    status = parentForm.rsd.WriteRSDSettings();
                    return status;
                }
            }

            return status;
        }

        /// <summary>
        /// Writes the adapter enable flag if it is selected, then writes the EIP maps. The map
        /// write runs even when no enable entry is selected.
        /// </summary>
        private CommandStatus ApplyEIPSettings(TreeNodeCollection nodes)
        {
            CommandStatus status = CommandStatus.OK;

            if (GetSelectedTreeNodeSetting(nodes, "EtherNetIPEnable", out string eipEnable))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "EtherNet/IP Adapter");
                status = patriot.EIP.EnableAdapter(eipEnable == "Enabled");
                if (status != CommandStatus.OK)
                    return status;

                // Runs on the UI thread only after a successful enable write.
                this.Invoke(new VoidDelegate(parentForm.FillEIPSettings));
            }

            // Write all EIP maps
            this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting EIP Maps");
            // HandleWritingMaps receives the whole node collection. Its boxed CommandStatus,
            // unboxed by the cast, becomes this method's result. It runs when the enable step was
            // skipped or succeeded, but not after a failed enable write, which has already
            // returned.
            status = (CommandStatus)this.Invoke(new ApplyOnlineSettingsDelegate(parentForm.eipMap.HandleWritingMaps), new object[] { nodes });

            return status;
        }

    }
}
