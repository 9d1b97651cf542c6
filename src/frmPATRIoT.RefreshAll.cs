/*
 * Reads the gateway's settings and status groups in a fixed order on a worker thread and pushes
 * each group into the form's tabs and child map forms once its read succeeds. RefreshAll first
 * puts a placeholder in the status fields, checks the console and unlocks it if asked, then walks
 * a chain where each patriot read must return OK before its fill runs and the next read starts. A
 * failing read jumps to NewBusyWait.Done, which decides whether the whole pass runs again. Control
 * updates go through this.Invoke, and the patriot object and duplicateModbusIdErrorMessage are
 * shared with the rest of the form. The helpers below fill the system group and scan the firmware
 * folder for a newer image to drive the update indicator.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.IO;
using System.IO.Compression;
using SFCore;
using System.Management;
using System.Runtime.InteropServices;
using System.Globalization;
using SyreMex.Gateway;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        /// <summary>
        /// Returns at once with a Task that completes with the status last handed to
        /// NewBusyWait.Done, the call that ended the loop by returning true. With refreshChildForms
        /// false, the core tabs are still read and filled, but the register remap, RSD, AGA, Well
        /// and Contract reads are skipped, and the EtherNet/IP step reads maps instead of
        /// assemblies and leaves the EIP map form unfilled.
        /// </summary>
        public Task<CommandStatus> RefreshAll(bool refreshChildForms = true)
        {
            // StartNew runs the body on a thread-pool thread so the long serial exchange does not
            // freeze the window; every control change is passed to this.Invoke, which blocks the
            // worker until the UI thread has run the delegate, so the fills happen in the order
            // written and each follows the read it depends on.
            return Task.Factory.StartNew(() =>
            {
                // Holds the result of the most recent step; it is the value handed to Done in the
                // loop condition and the value the task returns. The OK start value is overwritten
                // by GetConsolePrompt before anything reads it.
                CommandStatus connectionStatus = CommandStatus.OK;
                // Cleared once before the first pass, not on each retry, so a message left over
                // from an earlier refresh is not shown again by the dialog after the loop; it must
                // be set again while this call runs for the dialog to appear.
                duplicateModbusIdErrorMessage = "";
                // In a do-while, continue jumps straight to the while condition, so each continue
                // below and each failed nested if that falls to the end of the body lands in the
                // same place: the current status goes to Done, and when Done returns false the
                // pass restarts here, clearing the fields and checking the console again.
                do
                {
                    // Each pass begins by writing "Updating" into the status fields of each group,
                    // so a group whose read failed or never ran on this pass shows that
                    // placeholder instead of values from an earlier pass; the radio nodes clear is
                    // the one that takes no text.
                    this.Invoke(new StringDelegate(this.ClearSystemStatus), "Updating");
                    this.Invoke(new StringDelegate(this.ClearInfoStatus), "Updating");
                    this.Invoke(new StringDelegate(this.ClearRadioStatus), "Updating");
                    this.Invoke(new VoidDelegate(this.ClearRadioNodesStatus));
                    this.Invoke(new StringDelegate(this.ClearNetworkStatus), "Updating");
                    this.Invoke(new StringDelegate(this.ClearMQTTStatus), "Updating");
                    this.Invoke(new StringDelegate(this.ClearSparkplugStatus), "Updating");
                    this.Invoke(new StringDelegate(this.ClearIOStatus), "Updating");
                    this.Invoke(new StringDelegate(this.ClearBluetoothStatus), "Updating");
                    this.Invoke(new StringDelegate(this.ClearModbusTCPStatus), "Updating");
                    this.Invoke(new StringDelegate(this.ClearEIPStatus), "Updating");
                    // The marquee and EnableUI are invoked on every pass, retries included, before
                    // the first console exchange starts.
                    this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    this.Invoke(new VoidDelegate(this.EnableUI));
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");

                    // The first exchange of each pass; REQUESTDENIED leads to the unlock attempt
                    // below, and any result other than OK or REQUESTDENIED fails the test at the
                    // next if and skips every read, going straight to Done.
                    connectionStatus = patriot.GetConsolePrompt();

                    // A locked console is unlocked with its password (the last one used, or SFCore asks
                    // for it); a wrong or no password goes to Done, and a retry asks again.
                    if (connectionStatus == CommandStatus.REQUESTDENIED)
                    {
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Unlocking Console");
                        connectionStatus = patriot.UnlockConsole();
                    }

                    // From here the reads form a nested chain: a read that does not return OK
                    // leaves its if, nothing deeper runs, and the loop condition sees that status.
                    // Each group's fill calls sit after its read so they run only once that read
                    // returned OK.
                    if (connectionStatus == CommandStatus.OK)
                    {
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Info");
                        // Reads the device-level information; the system, info and settings fills
                        // right after it run before the radio read, so a radio failure still
                        // leaves those three groups filled on this pass.
                        connectionStatus = patriot.Refresh();

                        if (connectionStatus == CommandStatus.OK)
                        {
                            this.Invoke(new VoidDelegate(this.FillSystemStatus));
                            this.Invoke(new VoidDelegate(this.FillInfoStatus));
                            this.Invoke(new VoidDelegate(this.FillInfoSettings));

                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Radio");
                            // Radio status and settings are filled only after this read; a failure
                            // here leaves the radio fields and every later group showing
                            // "Updating".
                            connectionStatus = patriot.Radio.Refresh();

                            if (connectionStatus == CommandStatus.OK)
                            {
                                this.Invoke(new VoidDelegate(this.FillRadioStatus));
                                this.Invoke(new VoidDelegate(this.FillRadioSettings));

                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Radio Nodes");
                                // After the node read succeeds, the device list on this form and
                                // the node list in logWindow are updated together, one right after
                                // the other.
                                connectionStatus = patriot.RadioNodes.Refresh();

                                if (connectionStatus == CommandStatus.OK)
                                {
                                    this.Invoke(new VoidDelegate(this.UpdateRadioNodesDeviceList));
                                    this.Invoke(new VoidDelegate(logWindow.UpdateGWLogNodesList));

                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Network");
                                    // The network and web fills wait until both this read and
                                    // RefreshTime below return OK; if only the time read fails,
                                    // the network and web fields keep the placeholder even though
                                    // the network read succeeded.
                                    connectionStatus = patriot.Network.Refresh();

                                    if (connectionStatus == CommandStatus.OK)
                                    {
                                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Time");
                                        connectionStatus = patriot.RefreshTime();

                                        if (connectionStatus == CommandStatus.OK)
                                        {
                                            this.Invoke(new VoidDelegate(this.FillNetworkStatus));
                                            this.Invoke(new VoidDelegate(this.FillNetworkSettings));
                                            this.Invoke(new VoidDelegate(this.FillWebStatus));
                                            this.Invoke(new VoidDelegate(this.FillWebSettings));

                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Port Settings");
                                            // The port read gates the optional Modbus client block
                                            // and FillPortsTab, which is invoked after that block.
                                            connectionStatus = patriot.Ports.Refresh();

                                            if (connectionStatus == CommandStatus.OK)
                                            {
                                                // Runs only on devices that report Modbus client
                                                // support; without it neither client read is made,
                                                // connectionStatus stays OK from the port read, and
                                                // control goes straight to FillPortsTab.
                                                if (patriot.SupportsModbusClient)
                                                {
                                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus Client Settings");
                                                    connectionStatus = patriot.ModbusClient.Refresh();

                                                    // From this block on, failures use continue instead
                                                    // of another level of nesting; the effect is the
                                                    // same, ending the pass and handing the failing
                                                    // status to Done.
                                                    if (connectionStatus != CommandStatus.OK)
                                                        continue;

                                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus Client Registers");
                                                    // The register read comes after the settings read,
                                                    // and the register fill and the client map
                                                    // clear-then-fill run only when both returned OK.
                                                    connectionStatus = patriot.ModbusClient.RefreshRegisters();

                                                    if (connectionStatus != CommandStatus.OK)
                                                        continue;

                                                    this.Invoke(new VoidDelegate(this.FillModbusClientRegisters));
                                                    // The clear call for the client map precedes its
                                                    // fill, the same pairing used for the Sparkplug,
                                                    // Modbus TCP client and RSD tables further down; the
                                                    // true argument is passed through ClearTableDelegate
                                                    // as it stands.
                                                    this.Invoke(new ClearTableDelegate(modbusClientMap.ClearModbusClientMap), true);
                                                    this.Invoke(new VoidDelegate(modbusClientMap.FillModbusClientMap));
                                                }

                                                // Placed after the optional client block so it runs
                                                // whether or not client support exists, but not when
                                                // one of the client reads failed.
                                                this.Invoke(new VoidDelegate(this.FillPortsTab));

                                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing MQTT");
                                                // MQTT status and settings are filled only after
                                                // this read returns OK, and every later group
                                                // depends on it too.
                                                connectionStatus = patriot.MQTT.Refresh();

                                                if (connectionStatus == CommandStatus.OK)
                                                {
                                                    this.Invoke(new VoidDelegate(this.FillMQTTStatus));
                                                    this.Invoke(new VoidDelegate(this.FillMQTTSettings));

                                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Sparkplug");
                                                    // The Sparkplug status, settings and
                                                    // reported-metrics fills run after this read but
                                                    // before RefreshMetrics, so they do not wait for the
                                                    // metrics read.
                                                    connectionStatus = patriot.SparkPlug.Refresh();

                                                    if (connectionStatus == CommandStatus.OK)
                                                    {
                                                        this.Invoke(new VoidDelegate(this.FillSparkplugStatus));
                                                        this.Invoke(new VoidDelegate(this.FillSparkplugSettings));
                                                        this.Invoke(new VoidDelegate(this.FillSparkplugReportedMetrics));

                                                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Sparkplug Map");
                                                        // The Sparkplug map form is cleared and filled only
                                                        // after this metrics read succeeds; a failure here
                                                        // leaves the three Sparkplug fills above in place
                                                        // and skips IO and everything after it.
                                                        connectionStatus = patriot.SparkPlug.RefreshMetrics();

                                                        if (connectionStatus == CommandStatus.OK)
                                                        {
                                                            this.Invoke(new ClearTableDelegate(sparkplugMap.ClearSparkplugMap), true);
                                                            this.Invoke(new VoidDelegate(sparkplugMap.FillSparkplugMap));

                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing IO");
                                                            // IO, Bluetooth and Modbus TCP follow the same
                                                            // pattern as the groups above: read, then fill
                                                            // status and settings, then move deeper.
                                                            connectionStatus = patriot.IO.Refresh();

                                                            if (connectionStatus == CommandStatus.OK)
                                                            {
                                                                this.Invoke(new VoidDelegate(this.FillIOStatus));
                                                                this.Invoke(new VoidDelegate(this.FillIOSettings));

                                                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Bluetooth");
                                                                connectionStatus = patriot.Bluetooth.Refresh();

                                                                if (connectionStatus == CommandStatus.OK)
                                                                {
                                                                    this.Invoke(new VoidDelegate(this.FillBluetoothStatus));
                                                                    this.Invoke(new VoidDelegate(this.FillBluetoothSettings));

                                                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus TCP");
                                                                    // Once this read succeeds the rest of the pass is a
                                                                    // flat list of optional blocks, each gated by a
                                                                    // capability flag, by refreshChildForms, or both,
                                                                    // with continue on any failure.
                                                                    connectionStatus = patriot.ModbusTCP.Refresh();

                                                                    if (connectionStatus == CommandStatus.OK)
                                                                    {
                                                                        this.Invoke(new VoidDelegate(this.FillModbusTCPStatus));
                                                                        this.Invoke(new VoidDelegate(this.FillModbusTCPSettings));

                                                                        // With client support, FillModbusTCPSettings is
                                                                        // invoked a second time after the client settings
                                                                        // read, so the settings tab is filled once after
                                                                        // ModbusTCP.Refresh and again after
                                                                        // ModbusTCPClient.Refresh.
                                                                        if (patriot.SupportsModbusTCPClient)
                                                                        {
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus TCP Client Settings");
                                                                            connectionStatus = patriot.ModbusTCPClient.Refresh();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            this.Invoke(new VoidDelegate(this.FillModbusTCPSettings));

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Modbus TCP Client Registers");
                                                                            // As with the serial client, the register fill and
                                                                            // the TCP client map clear-then-fill run only when
                                                                            // both the settings read and this register read
                                                                            // returned OK.
                                                                            connectionStatus = patriot.ModbusTCPClient.RefreshRegisters();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            this.Invoke(new VoidDelegate(this.FillModbusTCPClientRegisters));
                                                                            this.Invoke(new ClearTableDelegate(modbusTCPClientMap.ClearModbusClientMap), true);
                                                                            this.Invoke(new VoidDelegate(modbusTCPClientMap.FillModbusClientMap));
                                                                        }

                                                                        // The remap and RSD blocks are separate ifs on the
                                                                        // same flag; a remap failure ends the pass through
                                                                        // continue, so the RSD read is skipped as well.
                                                                        if (refreshChildForms)
                                                                        {
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading Register Remappings");
                                                                            // Three remap reads run in turn, Show then
                                                                            // Mode(null) then Fail(null), and the remap form is
                                                                            // filled only after all three return OK.
                                                                            connectionStatus = patriot.ModbusRemap.Show();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading Register Remapping Mode");
                                                                            connectionStatus = patriot.ModbusRemap.Mode(null);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading Register Remapping Fail Mode");
                                                                            connectionStatus = patriot.ModbusRemap.Fail(null);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            this.Invoke(new VoidDelegate(remap.FillRemap));
                                                                        }

                                                                        if (refreshChildForms)
                                                                        {
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading RSD Table");
                                                                            // One RSD read feeds four UI steps, each preceded by
                                                                            // its own busy message: the table is cleared and
                                                                            // filled, then the checkboxes are cleared and
                                                                            // filled.
                                                                            connectionStatus = patriot.RSD.Refresh();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Table");
                                                                            this.Invoke(new ClearTableDelegate(rsd.ClearRSDTable), true);

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Table");
                                                                            this.Invoke(new VoidDelegate(rsd.FillRSDTable));

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Clearing Checkboxes");
                                                                            this.Invoke(new VoidDelegate(rsd.ClearRSD));

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Checkboxes");
                                                                            this.Invoke(new VoidDelegate(rsd.FillRSD));
                                                                        }

                                                                        // Runs only on devices that report EtherNet/IP
                                                                        // support; the EIP read must succeed before either
                                                                        // branch below.
                                                                        if (patriot.SupportsEIP)
                                                                        {
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing EtherNet/IP");
                                                                            connectionStatus = patriot.EIP.Refresh();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // refreshChildForms picks the second read:
                                                                            // RefreshAssemblies followed by filling the EIP map
                                                                            // form, or RefreshMaps with no map form fill. The
                                                                            // EIP status and settings fills run after either
                                                                            // branch succeeds.
                                                                            if (refreshChildForms)
                                                                            {
                                                                                connectionStatus = patriot.EIP.RefreshAssemblies();

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;

                                                                                this.Invoke(new VoidDelegate(this.eipMap.FillAllMaps));
                                                                            }
                                                                            else
                                                                            {
                                                                                connectionStatus = patriot.EIP.RefreshMaps();

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;
                                                                            }

                                                                            this.Invoke(new VoidDelegate(this.FillEIPStatus));
                                                                            this.Invoke(new VoidDelegate(this.FillEIPSettings));
                                                                        }

                                                                        if (patriot.SupportsApplications)
                                                                        {
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Applications");
                                                                            // Runs only when SupportsApplications; its status is
                                                                            // not tested here and stays in connectionStatus
                                                                            // until a later step assigns it. The Crypto
                                                                            // AGA_Unlocked and Well_Unlocked flags are read in
                                                                            // the next two conditions, after this call.
                                                                            connectionStatus = patriot.Crypto.Applications();
                                                                        }

                                                                        // AGA

                                                                        if (patriot.SupportsAGA && patriot.Crypto.AGA_Unlocked & refreshChildForms)
                                                                        {
                                                                            // The AGA block needs support, the AGA_Unlocked flag
                                                                            // and refreshChildForms. ApplicationPolling.Refresh
                                                                            // is read here and again near the end of the Well
                                                                            // block, so a pass that runs both blocks reads it
                                                                            // twice.
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing AGA");
                                                                            connectionStatus = patriot.ApplicationPolling.Refresh();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Show(1) is made whenever the block runs, and
                                                                            // sensor_count is tested only after it; Show(2) to
                                                                            // Show(4) run for each index up to the count. For
                                                                            // example, with sensor_count 2 the reads are
                                                                            // Show(1), Show(2), Status(1), Status(2), and
                                                                            // indexes 3 and 4 are skipped.
                                                                            connectionStatus = patriot.AGA.Show(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // The tests are cumulative thresholds, not a switch,
                                                                            // so a count of 4 passes all three tests and issues
                                                                            // Show(2), Show(3) and Show(4) in that order; a
                                                                            // count of 1 passes none of them.
                                                                            if (patriot.AGA.sensor_count >= 2)
                                                                            {
                                                                                connectionStatus = patriot.AGA.Show(2);

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;
                                                                            }

                                                                            if (patriot.AGA.sensor_count >= 3)
                                                                            {
                                                                                connectionStatus = patriot.AGA.Show(3);

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;
                                                                            }

                                                                            if (patriot.AGA.sensor_count >= 4)
                                                                            {
                                                                                connectionStatus = patriot.AGA.Show(4);

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;
                                                                            }

                                                                            // Get sensor status

                                                                            if (patriot.AGA.sensor_count >= 1)
                                                                            {
                                                                                // Unlike Show(1), Status(1) is guarded by the count,
                                                                                // so with sensor_count 0 the block makes Show(1) and
                                                                                // no status read at all before filling.
                                                                                connectionStatus = patriot.AGA.Status(1);

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;
                                                                            }

                                                                            if (patriot.AGA.sensor_count >= 2)
                                                                            {
                                                                                connectionStatus = patriot.AGA.Status(2);

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;
                                                                            }

                                                                            if (patriot.AGA.sensor_count >= 3)
                                                                            {
                                                                                connectionStatus = patriot.AGA.Status(3);

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;
                                                                            }

                                                                            if (patriot.AGA.sensor_count >= 4)
                                                                            {
                                                                                connectionStatus = patriot.AGA.Status(4);

                                                                                if (connectionStatus != CommandStatus.OK)
                                                                                    continue;
                                                                            }

                                                                            // The AGA fills run only after every Show and Status
                                                                            // read returned OK; all four gas composition panels
                                                                            // are filled whatever sensor_count is.
                                                                            this.Invoke(new VoidDelegate(AGA.FillAGASettings));
                                                                            this.Invoke(new VoidDelegate(AGA.FillAGAUnits));
                                                                            this.Invoke(new VoidDelegate(AGA.FillAGAStatus));
                                                                            this.Invoke(new VoidDelegate(AGA.Sensor1GasComps.FillGasComps));
                                                                            this.Invoke(new VoidDelegate(AGA.Sensor2GasComps.FillGasComps));
                                                                            this.Invoke(new VoidDelegate(AGA.Sensor3GasComps.FillGasComps));
                                                                            this.Invoke(new VoidDelegate(AGA.Sensor4GasComps.FillGasComps));
                                                                        }

                                                                        // Well

                                                                        if (patriot.SupportsWell && patriot.Crypto.Well_Unlocked & refreshChildForms)
                                                                        {
                                                                            // Get Tubing Closed Control
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Tubing Closed Control");
                                                                            // The Well block needs support, the Well_Unlocked
                                                                            // flag and refreshChildForms. It is a straight list
                                                                            // of about two dozen reads, each preceded by its own
                                                                            // busy message so the message on screen when Done
                                                                            // runs names the step that was under way; any
                                                                            // failure ends the pass.
                                                                            connectionStatus = patriot.Well.ControlTubingClose(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Tubing Open Control
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Tubing Open Control");
                                                                            connectionStatus = patriot.Well.ControlTubingOpen(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Afterflow Control
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Afterflow Control");
                                                                            connectionStatus = patriot.Well.ControlAfterflow(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Recovery Control
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Recovery Control");
                                                                            connectionStatus = patriot.Well.ControlRecovery(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Fast Run ESD Control
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Fast Run ESD Control");
                                                                            connectionStatus = patriot.Well.ControlFastRunESD(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Pressure Overrides

                                                                            // Get Tubing Open Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Tubing Open Overrides");
                                                                            // The pressure override reads follow the control
                                                                            // reads in the same one-read-one-check pattern, each
                                                                            // passed the same argument 1 as the calls around it.
                                                                            connectionStatus = patriot.Well.PressureTubingOpen(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Tubing Close Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Tubing Close Overrides");
                                                                            connectionStatus = patriot.Well.PressureTubingClose(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Tubing Shut In Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Tubing Shut In Overrides");
                                                                            connectionStatus = patriot.Well.PressureShutIn(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Casing Open Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Casing Open Overrides");
                                                                            connectionStatus = patriot.Well.PressureCasingOpen(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Casing Close Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Casing Close Overrides");
                                                                            connectionStatus = patriot.Well.PressureCasingClose(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Casing Shut In Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Casing Shut In Overrides");
                                                                            connectionStatus = patriot.Well.PressureCasingShutIn(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Load Factor Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Load Factor Overrides");
                                                                            connectionStatus = patriot.Well.PressureLfactor(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Line Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Line Overrides");
                                                                            connectionStatus = patriot.Well.PressureLine(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get TP/LP Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing TP-LP Overrides");
                                                                            connectionStatus = patriot.Well.PressureTPLP(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Status
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Status");
                                                                            // Status(1) is also issued after Overrides and after
                                                                            // ControlChoke below; each of the three calls has
                                                                            // its own status check and can end the pass on its
                                                                            // own.
                                                                            connectionStatus = patriot.Well.Status(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Runs
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Runs");
                                                                            connectionStatus = patriot.Well.Runs(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Well Overrides
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Overrides");
                                                                            connectionStatus = patriot.Well.Overrides(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Well Status
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Well Status");
                                                                            connectionStatus = patriot.Well.Status(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Well Pressure Status
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Well Pressure Status");
                                                                            connectionStatus = patriot.Well.PressureStatus(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Control Settings
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Control Settings");
                                                                            connectionStatus = patriot.Well.ControlShow(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Well Choke
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Choke");
                                                                            connectionStatus = patriot.Well.ControlChoke(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Well Status
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Status");
                                                                            connectionStatus = patriot.Well.Status(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Control State
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Control State");
                                                                            // WellEnabledShow is the one read in this block made
                                                                            // without an argument.
                                                                            connectionStatus = patriot.Well.WellEnabledShow();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Calibration Settings
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Calibration Settings");
                                                                            connectionStatus = patriot.Well.Ain(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Force refresh of Mulitvariable Sensor to get sensor count and type
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Multivariable Sensor");
                                                                            connectionStatus = patriot.Well.PressureSensor(0, 1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Flow Override
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Flow Override");
                                                                            // The flow and DP override reads come after the
                                                                            // pressure sensor read, which is the only call here
                                                                            // passed two arguments, 0 and 1.
                                                                            connectionStatus = patriot.Well.PressureFlow(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get DP Override
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing DP Override");
                                                                            connectionStatus = patriot.Well.PressureDP(1);

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            // Get Polling Interval

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Polling Interval");
                                                                            // Second ApplicationPolling.Refresh of the pass when
                                                                            // the AGA block also ran; here it is the last read
                                                                            // before the Well form is filled.
                                                                            connectionStatus = patriot.ApplicationPolling.Refresh();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Filling Well");
                                                                            // Well.FillAll runs only after every read in the
                                                                            // block returned OK, so the Well form is either
                                                                            // filled from a complete set of reads or left as it
                                                                            // was.
                                                                            this.Invoke(new VoidDelegate(Well.FillAll));
                                                                        }

                                                                        // The Contract block needs support and
                                                                        // refreshChildForms; its form is filled only after
                                                                        // Show returns OK.
                                                                        if (patriot.SupportsContract & refreshChildForms)
                                                                        {
                                                                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Refreshing Contract");
                                                                            connectionStatus = patriot.Contract.Show();

                                                                            if (connectionStatus != CommandStatus.OK)
                                                                                continue;

                                                                            this.Invoke(new VoidDelegate(Contract.FillContract));
                                                                        }

                                                                        // The last step of a pass; it runs only when the
                                                                        // chain through Modbus TCP succeeded and no optional
                                                                        // block hit continue. The status then handed to Done
                                                                        // is whatever the last read on this pass returned.
                                                                        this.Invoke(new VoidDelegate(this.checkClock));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), connectionStatus));

                // Checked once, after Done has ended the loop; whether the final status was OK or
                // a failure, the dialog appears if a message was set during the call.
                if (!String.IsNullOrEmpty(duplicateModbusIdErrorMessage))
                {
                    // The dialog is shown through Invoke with this form as owner, so it runs
                    // modally on the UI thread and the worker waits there; the task does not
                    // complete until the user dismisses it.
                    frmDialog d = new frmDialog(duplicateModbusIdErrorMessage, "Duplicate Modbus IDs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke(new DialogResultOwnerDelegate(d.ShowDialog), this);
                }

                // The status that Done accepted to end the loop; OK after a full pass, otherwise
                // the result of the step that failed on the last pass.
                return connectionStatus;
            });
        }

        /// <summary>
        /// Writes the same text into the four system fields; RefreshAll passes "Updating" so the
        /// group shows a placeholder until FillSystemStatus replaces it.
        /// </summary>
        private void ClearSystemStatus(String status)
        {
            SystemStatusFirmware.Text = status;
            tbSystemStatusTime.Text = status;

            SystemStatusUptime.Text = status;
            tbSystemStatusVoltage.Text = status;
        }

        /// <summary>
        /// Replaces the placeholders with values from the patriot object after its Refresh returned
        /// OK; fields whose data is not available keep the text ClearSystemStatus put there.
        /// </summary>
        private void FillSystemStatus()
        {
            // In offline mode nothing is written, so the four fields keep the placeholder from
            // ClearSystemStatus.
            if (!this.offlineMode)
            {
                // The firmware field and the update indicator are set only when
                // FirmwareVersionSynced is true; otherwise both are left untouched on this pass.
                if (patriot.FirmwareVersionSynced)
                {
                    SystemStatusFirmware.Text = patriot.FirmwareVersion.ShortString;

                    // The indicator shows when the firmware folder holds an image whose version
                    // compares greater than the running one; an equal or older image leaves it
                    // hidden.
                    updateAvailable.Visible = checkforMainboardVersionUpdate("PATRIoT", patriot.FirmwareVersion);
                }

                if (patriot.HasTime)
                {
                    // The device time is converted to local time and then formatted with the
                    // invariant "G" pattern, which gives month/day/year followed by a 24-hour time
                    // with seconds regardless of the user's culture settings.
                    DateTime date = ConvertToLocalTime(patriot.Time);
                    tbSystemStatusTime.Text = date.ToString("G", DateTimeFormatInfo.InvariantInfo);
                }

                // Uptime and supply voltage are written on every online fill, with no flag
                // guarding them, using each value's own ToString.
                SystemStatusUptime.Text = patriot.Uptime.ToString();
                tbSystemStatusVoltage.Text = patriot.SupplyVoltage.ToString();
            }
        }

        /// <summary>
        /// Static so it can run without a form instance; it returns true as soon as one matching
        /// file carries a version newer than curVersion, and false when none does, including when
        /// the folder holds no matching file.
        /// </summary>
        public static bool checkforMainboardVersionUpdate(String fwname, PATRIoT.Version curVersion)
        {
            bool updateAvailable = false;
            // GetFiles returns full paths of the files directly in the folder; it sits outside the
            // try below, so a missing or unreadable folder throws to the caller.
            string[] files = Directory.GetFiles(frmMain.FirmwareDir);
            // Names of interest contain fwname followed by "_v", and the version text is expected
            // right after that prefix.
            String patriotFW = fwname + "_v";
            foreach (String file in files)
            {
                // Contains is tested against the full path, not only the file name, and the
                // extension test below uses EndsWith without a dot, so any path ending in "bin" or
                // "fwi" passes it.
                if (file.Contains(patriotFW))
                {
                    if (file.EndsWith("bin") || file.EndsWith("fwi"))
                    {
                        try
                        {
                            // The inner Substring keeps the file name between the last separator
                            // and the last dot, and the outer one drops the first fwname.Length +
                            // 2 characters, the fwname and "_v". For example, fwname "PATRIoT" and
                            // a file named "PATRIoT_v2.10.bin" give "PATRIoT_v2.10", then "2.10"
                            // after skipping 9 characters.
                            PATRIoT.Version fwVersion = new PATRIoT.Version(file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1, file.LastIndexOf('.') - file.LastIndexOf(Path.DirectorySeparatorChar) - 1).Substring(fwname.Length + 2));
                            // CompareTo greater than zero means the file's version is newer; an
                            // equal or older version keeps the scan going to the next file.
                            if (fwVersion.CompareTo(curVersion) > 0)
                            {
                                updateAvailable = true;
                                // Stops at the first newer file; which one is found first depends
                                // on the order GetFiles returns, but the result is the same either
                                // way.
                                break;
                            }
                        }
                        catch { };
                    }
                }
            }
            // Files whose name could not be cut or parsed were skipped by the catch above, so they
            // never set this to true.
            return updateAvailable;
        }
        #region gw

        // GATEWAY SPECIFIC METHODS
        #region system_status
        #endregion
        #endregion
    }
}
