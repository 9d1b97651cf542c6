/*
 * Drives the register view windows and the remote-configuration hooks of the main gateway form.
 * ShowRegisterView picks or creates a cached view form for a Modbus id. It then either runs
 * AutoRefreshRegisterView while pumping messages, or clears the form and opens a modal busy dialog
 * while a background refresh fills it. The refresh tasks run on the thread pool, send commands
 * through the patriot object, marshal control updates back with Invoke, and append RegData entries
 * to the shared regDataList, which updateAutoRefreshRegisterView merges into the grid. The
 * remote-config members run requests to patriot.RemoteConfig on a task while the caller pumps
 * messages, and the radio-page helpers clear, fill and enable the radio tab and split a flat
 * network number into a network and group pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using VSPortLib;
using SFCore;
using System.Resources;

namespace SyreMex
{
    public partial class frmPATRIoT : Form, IConfigParent
    {
        #region Modbus Register View

        /// <summary>
        /// This function creates a new register view form if a modbus device has been selected
        /// </summary>
        /// <param name="modbusid">The modbus address of the device whose registers are presented in the register view</param>
        public bool ShowRegisterView(int modbusid)
        {
            // The result is true only when the device is connected and the id is either the
            // gateway's or in 1..240 with a slot in RegisterViewList; in every other case no form
            // is shown. Forms are cached, one for the gateway in GWRegisterView and one per node
            // id in RegisterViewList, so reopening a device reuses its window.
            bool result = false;
            // Called before the connection check below, so any reconnect it performs is already
            // reflected in IsConnected.
            reconnectTcpOnPause();
            if (patriot.IsConnected)
            {
                int key;
                frmPATRIoT_mbshow registerView = null;

                // The gateway check comes before the 1..240 range, so a gateway whose id lies in
                // that range still uses GWRegisterView and never takes a RegisterViewList slot.
                if (patriot.ModbusID == modbusid)
                {
                    if (GWRegisterView != null)
                    {
                        // patriot.ModbusID can be reassigned through GWModbusID, so the cached
                        // gateway form is given the current id on every call.
                        GWRegisterView.ModbusID = modbusid;
                        registerView = GWRegisterView;
                    }
                    else
                    {
                        registerView = new frmPATRIoT_mbshow(this, (byte)modbusid);
                        // Centres the new form over this one: with this form at X 100 and 800
                        // wide, and a view 400 wide, X becomes 100 + (800 - 400) / 2 = 300; Y is
                        // worked out the same way from the heights.
                        registerView.Location = new Point((this.Location.X + (this.Width - registerView.Width) / 2), (this.Location.Y + (this.Height - registerView.Height) / 2));

                        GWRegisterView = registerView;
                    }
                    result = true;

                }
                else if (modbusid >= 1 && modbusid <= 240)
                {
                    // Node ids are one-based, so id 1 uses slot 0 and id 240 uses slot 239; the
                    // Length check below still rejects ids past the end of the array.
                    key = modbusid - 1;
                    if (key < RegisterViewList.Length)
                    {
                        if (RegisterViewList[key] != null)
                        {
                            registerView = RegisterViewList[key];
                        }
                        else
                        {
                            registerView = new frmPATRIoT_mbshow(this, (byte)modbusid);
                            registerView.Location = new Point((this.Location.X + (this.Width - registerView.Width) / 2), (this.Location.Y + (this.Height - registerView.Height) / 2));

                            RegisterViewList[key] = registerView;
                        }
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }

                if (result)
                {
                    // With multiple views disabled, the previously shown form is closed, except
                    // when it is the very form being reopened, which would otherwise close the
                    // window about to be shown.
                    if (!allowMultipleRegisterViews && curRegisterView != null)
                    {
                        if (curRegisterView.Visible && curRegisterView != registerView)
                            curRegisterView.Close();
                    }

                    string registerFormTitle = "[RegisterView] Modbus Device " + modbusid.ToString();
                    // While auto refresh is active the form is neither cleared nor shown again;
                    // the UI thread pumps messages until the task completes, because the task
                    // marshals its control updates back through Invoke, and a plain Wait would
                    // block those calls.
                    if (AutoRefreshIsActive)
                    {
                        curRegisterView = registerView;

                        // AutoRefreshRegisterView does not write the grid itself; it refreshes the
                        // header and adds register values to regDataList.
                        var myAutoRefreshTask = AutoRefreshRegisterView();
                        while (!myAutoRefreshTask.IsCompleted)
                            Application.DoEvents();
                    }
                    else
                    {
                        registerView.Text = registerFormTitle;

                        // All header fields and the grid are cleared first, so a reused form shows
                        // none of its old values while new data loads. deviceType is reset to
                        // 0xFF, the value the refresh tasks test before they ask for routes.
                        registerView.deviceType = 0xFF;
                        registerView.tbNodeType.Text = "";
                        registerView.tbNodeName.Text = "";
                        registerView.tbModbusid.Text = "";
                        registerView.tbNodeAddr.Text = "";
                        registerView.tbBattVolt.Text = "";
                        registerView.tbRSSI.Text = "";
                        registerView.tbLastCheckin.Text = "";
                        registerView.noderoute.Text = "";
                        registerView.registerTable.Rows.Clear();

                        registerView.Show();
                        registerView.BringToFront();
                        // curRegisterView must be set before the refresh starts, because the fill
                        // and refresh methods read it instead of taking the form as a parameter.
                        curRegisterView = registerView;
                        NewBusyWait = new frmNewBusyWait(patriot);
                        // The refresh task (fu, which fills the rows and ends the busy dialog) is
                        // started before the modal busy dialog opens. ShowDialog blocks here but
                        // keeps pumping the messages that the task's Invoke calls need.
                        Task.Factory.StartNew(fu);
                        NewBusyWait.ShowDialog(registerView);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Merges the sorted regDataList into the rows already in curRegisterView's grid in one
        /// pass. i walks the rows, n walks the list, and addresses are compared as strings. Rows
        /// with no list entry are removed, list entries with no row are inserted, and matching rows
        /// are decoded by the row's own type. Example: rows 100, 101, 200 with list 100, 150, 200
        /// update 100, remove 101, insert 150, then update 200.
        /// </summary>
        public void updateAutoRefreshRegisterView()
        {
            int i = 0;
            frmPATRIoT_mbshow.mbreg RegisterViewRow = null;
            int NumRows = curRegisterView.registerTable.Rows.Count;
            int n = 0;
            // Sorting uses the default string comparison, the same kind String.Compare makes
            // below, so the list walk and the comparisons agree; "65531" sorts before "9".
            List<RegData> l = regDataList.OrderBy(r => r.Address).ToList();
            int listNum = l.Count;

            while (i < NumRows && n < listNum)
            {
                RegisterViewRow = (frmPATRIoT_mbshow.mbreg)curRegisterView.registerTable.Rows[i].DataBoundItem;


                RegData regData = l[n];
                // Negative means the list entry belongs before this row, zero means the same
                // register, and positive means this row has no entry in the list.
                int comparison = String.Compare(regData.Address, RegisterViewRow.AddressValue.ToString());

                if (comparison < 0)
                {
                    // A new row is inserted ahead of the current one, so the row count grows. i is
                    // advanced past the new row so the same row is compared again against the next
                    // list entry.
                    if (curRegisterView.addRegister(new string[] { regData.Address, regData.Value }))
                    {
                            NumRows++;
                            i++;
                    }
                    n++;
                }
                else if (comparison == 0)
                {//if register and register matches
                    bool decoded = false;
                    // rs takes the row's display format so that the text it produces can be
                    // compared with what the row already shows.
                    frmPATRIoT_mbshow.mbreg_struct rs = new frmPATRIoT_mbshow.mbreg_struct();
                    rs.DISPLAY_FORMAT = RegisterViewRow.RegValueFormat;

                    // These three 32-bit types span two registers. The high word comes from this
                    // entry and the low word from the next list entry, which must match the next
                    // row, and that row must carry TYPE_NONE. Both indexes move on by one here and
                    // again after decoding, so the pair is consumed as one unit; if parsing or the
                    // match fails, nothing is written but both registers are still passed over.
                    if (Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE_A == RegisterViewRow.RegValueType ||
                        Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE_D == RegisterViewRow.RegValueType ||
                        Legacy_mbtype.TYPE_CODE.TYPE_UINT32_LE_D == RegisterViewRow.RegValueType)
                    {
                        n++; //move to lsw
                        RegData nextData = l[n];
                        i++;

                        //Make sure we're refreshing the low register so the val is in proper order
                        var memo = (frmPATRIoT_mbshow.mbreg)curRegisterView.registerTable.Rows[i].DataBoundItem;

                        comparison = String.Compare(nextData.Address, memo.AddressValue.ToString());
                        if (comparison == 0 && Legacy_mbtype.TYPE_CODE.TYPE_NONE == memo.RegValueType)
                        {
                            ushort mswOutput;
                            ushort lswOutput;

                            // Each half must parse as 0..65535; a value such as "70000" or "-1"
                            // fails and leaves the pair undecoded.
                            if ((ushort.TryParse(regData.Value, out mswOutput)) &&
                                (ushort.TryParse(nextData.Value, out lswOutput)))
                            {
                                rs.TYPE_CODE = RegisterViewRow.RegValueType;
                                rs.UINT16_1 = mswOutput;
                                rs.UINT16_0 = lswOutput;

                                decoded = true;
                            }
                        }
                    }
                    else if (Legacy_mbtype.TYPE_CODE.TYPE_UINT16 == RegisterViewRow.RegValueType)
                    {
                        ushort output;
                        if ((ushort.TryParse(regData.Value, out output)))
                        {

                            rs.TYPE_CODE = Legacy_mbtype.TYPE_CODE.TYPE_UINT16;
                            rs.UINT16_0 = output;
                            decoded = true;
                        }
                    }
                    else if (Legacy_mbtype.TYPE_CODE.TYPE_INT16 == RegisterViewRow.RegValueType)
                    {
                        short output;
                        if ((short.TryParse(regData.Value, out output)))
                        {

                            rs.TYPE_CODE = Legacy_mbtype.TYPE_CODE.TYPE_INT16;
                            rs.INT16_0 = output;
                            decoded = true;
                        }
                    }
                    else if (Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE == RegisterViewRow.RegValueType)
                    {
                        uint output;
                        if ((uint.TryParse(regData.Value, out output)))
                        {
                            rs.TYPE_CODE = Legacy_mbtype.TYPE_CODE.TYPE_UINT32_BE;
                            rs.ULONG32_0 = output;
                            decoded = true;
                        }
                    }
                    else if (Legacy_mbtype.TYPE_CODE.TYPE_INT32_BE == RegisterViewRow.RegValueType)
                    {
                        int output;
                        if ((Int32.TryParse(regData.Value, out output)))
                        {
                            rs.TYPE_CODE = Legacy_mbtype.TYPE_CODE.TYPE_INT32_BE;
                            rs.LONG32_0 = output;
                            decoded = true;
                        }
                    }
                    else if (Legacy_mbtype.TYPE_CODE.TYPE_FLOAT32_BE == RegisterViewRow.RegValueType)
                    {
                        float output;
                        // Invariant culture is used so that "1.5" parses the same way whatever
                        // decimal separator the PC's regional settings use.
                        if ((Single.TryParse(regData.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out output)))
                        {
                            rs.TYPE_CODE = Legacy_mbtype.TYPE_CODE.TYPE_FLOAT32_BE;
                            rs.FLOAT32_0 = output;
                            decoded = true;
                        }
                    }
                    // The row is written only when the formatted text differs from what it already
                    // shows, so unchanged registers are left untouched.
                    if (decoded)
                        if (string.Compare(rs.ToString(), RegisterViewRow.Value) != 0)
                        {
                            RegisterViewRow.RegValue = rs;
                        }
                    n++;
                    i++;
                }
                else
                {
                    // i is not advanced: removing the row shifts the next one into index i, which
                    // is compared on the next pass against the same list entry.
                    curRegisterView.removeRegister(RegisterViewRow);
                    NumRows--;
                }
            }

            // After the loop at most one side has entries left. Either trailing rows with no list
            // entry remain and are removed, or trailing list entries remain and are appended.
            if (i < NumRows)
            {
                // Each removal shifts the remaining rows down, so index i is read again while
                // NumRows counts down to i.
                for (; i < NumRows; NumRows--)
                {
                    RegisterViewRow = (frmPATRIoT_mbshow.mbreg)curRegisterView.registerTable.Rows[i].DataBoundItem;
                    curRegisterView.removeRegister(RegisterViewRow);
                }
            }
            else
            {
                if (n < listNum)//add whats left
                {
                    var Dif = listNum - n;
                    for (int a = 0; a < Dif; a++)
                    {
                        curRegisterView.addRegister(new string[] { l[n].Address, l[n].Value });
                        n++;
                    }
                }
            }
            // Sorting and reapplying the default register map come after the merge, so inserted
            // and appended rows get the same treatment as the rest before the grid is redrawn.
            curRegisterView.sortRegisters();
            curRegisterView.applyDefaultRegisterMap(true);

            curRegisterView.registerTable.Refresh();
        }

        /// <summary>
        /// Clears the cached device info lists, then asks the gateway to reload its radio node
        /// list. Invoke runs the command on the form's thread and blocks until it returns; only
        /// SUCCESS yields true.
        /// </summary>
        private bool GET_modbusDeviceInfo()
        {
            bool result = false;

            mbinfo_rows.Clear();
            frmGW_log.mbInfoNodes.Clear();
            CommandStatus cmdStatus = (CommandStatus)this.Invoke(new CommandSendDelegate(patriot.RadioNodes.Refresh));
            if (CommandStatus.SUCCESS == cmdStatus)
            {
                result = true;
            }
            return result;
        }

        private bool GET_modbusDeviceRegisters(int modbusid)
        {
            bool result = false;

            // The Modbus id is passed through the delegate as the only argument to
            // ModbusServer.Refresh; any status other than SUCCESS gives false.
            CommandStatus cmdStatus = (CommandStatus)this.Invoke(new CommandSendIntDelegate(patriot.ModbusServer.Refresh), modbusid);
            if (CommandStatus.SUCCESS == cmdStatus)
            {
                result = true;
            }
            return result;
        }

        private bool GET_routeInfo()
        {
            bool result = false;

            // Same pattern for the route table: the command runs through Invoke on the form's
            // thread, and only SUCCESS is reported as true.
            CommandStatus cmdStatus = (CommandStatus)this.Invoke(new CommandSendDelegate(patriot.Routes.Refresh));
            if (CommandStatus.SUCCESS == cmdStatus)
            {
                result = true;
            }
            return result;
        }


        /// <summary>
        /// Fills the header boxes of curRegisterView from data already cached on patriot. It sends
        /// no command, so it shows current values only after a refresh, and because it touches
        /// controls the refresh tasks call it through Invoke.
        /// </summary>
        private void FillRegisterView()
        {
            if (patriot.ModbusID == curRegisterView.ModbusID)
            {
                // Selected device is the gateway
                curRegisterView.deviceType = 0xF8;
                // The gateway is given device type 0xF8, the same code passed to get_device_name
                // for its type label.
                curRegisterView.RadioAddress = (int)patriot.Radio.NodeAddress;
                curRegisterView.tbNodeType.Text = sfReg.get_device_name(0xF8);
                curRegisterView.tbNodeName.Text = patriot.Name;
                curRegisterView.tbModbusid.Text = patriot.ModbusID.ToString();
                curRegisterView.tbNodeAddr.Text = patriot.Radio.NodeAddress.ToString();
                // The gateway's supply voltage is shown as given, while nodes below convert
                // millivolts to volts.
                curRegisterView.tbBattVolt.Text = patriot.SupplyVoltage + " V";
                curRegisterView.tbRSSI.Text = "";
                if (!patriot.SupportsLastCheckinTime)
                {
                    curRegisterView.tbLastCheckin.Text = "Not Supported";
                }
                else
                    curRegisterView.tbLastCheckin.Text = "n/a";
                curRegisterView.noderoute.Text = "Gateway";
            }
            else
            {
                //Selected device is a node
                foreach (RadioNode node in patriot.RadioNodes.List)
                {
                    // Only the first node with this id is used. If none matches, the header keeps
                    // its current values, which are blank right after ShowRegisterView.
                    if (node.ModbusID == curRegisterView.ModbusID)
                    {
                        curRegisterView.deviceType = node.DeviceType;
                        curRegisterView.RadioAddress = (int)node.RadioAddress;

                        // Device type 0x10 with a radio version containing "sleeping" takes a
                        // fixed product name from the locale table instead of the name for its
                        // type code; ConfigProduct applies the same rule.
                        if ((0x10 == curRegisterView.deviceType) &&
                            (node.RadioVersionString.Contains("sleeping")))
                        {
                            curRegisterView.tbNodeType.Text = ToolkitLocale.ProductNames[41];
                        }
                        else
                        {
                            curRegisterView.tbNodeType.Text = sfReg.get_device_name(curRegisterView.deviceType);
                        }
                        curRegisterView.tbNodeName.Text = node.NodeName;
                        curRegisterView.tbModbusid.Text = node.ModbusID.ToString();
                        curRegisterView.tbNodeAddr.Text = node.RadioAddress.ToString();
                        // Millivolts become volts rounded to three places: 3605 mV gives 3.605,
                        // written with the current culture's decimal separator and followed by "
                        // V".
                        curRegisterView.tbBattVolt.Text = Decimal.Round((Decimal)node.BatteryMilliVolts / 1000, 3).ToString() + " V";
                        curRegisterView.tbRSSI.Text = node.RSSI.ToString() + " dBm";
                        // Last check-in has three outcomes: not supported by the gateway, no time
                        // recorded for the node, or the recorded time converted to local time for
                        // display.
                        if (!patriot.SupportsLastCheckinTime)
                        {
                            curRegisterView.tbLastCheckin.Text = "Not Supported";
                        }
                        else if (!node.LastCheckinTime.HasValue)
                        {
                            curRegisterView.tbLastCheckin.Text = "Unknown";
                        }
                        else
                        {
                            if (node.LastCheckinTime.HasValue)
                            {
                                DateTime localCheckinTime = ConvertToLocalTime((DateTime)node.LastCheckinTime);
                                curRegisterView.tbLastCheckin.Text = localCheckinTime.ToString();
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads registers straight from patriot's cached collections into the grid, keeping those
        /// whose slave id equals the view's Modbus id. For the gateway, each of the status, well
        /// and AGA sets is included only when its checkbox is ticked. For a node, the server
        /// registers are followed by the node's RSSI, battery millivolts and device type as
        /// registers 65531, 65532 and 65535.
        /// </summary>
        private void FillRegisterViewRegisters()
        {
            if (patriot.ModbusID == curRegisterView.ModbusID)
            {
                // Selected device is the gateway
                if (curRegisterView.cbStatusRegisters.Checked)
                {
                    foreach (ModbusRegister reg in patriot.ModbusServer.Registers)
                    {
                        if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                        {
                            curRegisterView.addRegister(new string[] { reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString() });
                        }
                    }
                }
                if (curRegisterView.cbWellRegisters.Checked)
                {
                    foreach (ModbusRegister reg in patriot.Well.Registers)
                    {
                        if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                        {
                            curRegisterView.addRegister(new string[] { reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString() });
                        }
                    }
                }
                if (curRegisterView.cbAGARegisters.Checked)
                {
                    foreach (ModbusRegister reg in patriot.AGA.Registers)
                    {
                        if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                        {
                            curRegisterView.addRegister(new string[] { reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString() });
                        }
                    }
                }
            }
            else
            {
                // Selected device is a node
                foreach (ModbusRegister reg in patriot.ModbusServer.Registers)
                {
                    if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                    {
                        curRegisterView.addRegister(new string[] { reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString() });
                    }
                }
                foreach (RadioNode node in patriot.RadioNodes.List)
                {
                    if (node.ModbusID == curRegisterView.ModbusID)
                    {
                        // These three addresses carry values from the radio node list, not from
                        // Modbus registers; unlike the refresh tasks, 65535 is added here even
                        // when the device type is 0xFF.
                        curRegisterView.addRegister(new string[] { "65531", node.RSSI.ToString() });
                        curRegisterView.addRegister(new string[] { "65532", node.BatteryMilliVolts.ToString() });
                        curRegisterView.addRegister(new string[] { "65535", node.DeviceType.ToString() });
                        break;
                    }
                }
            }
            // Sorting and mapping run once, after every register has been added.
            curRegisterView.sortRegisters();
            // Update Register Mapping for additional marker
            curRegisterView.applyDefaultRegisterMap(true);
        }


        /// <summary>
        /// Builds a route text ending in "GW" from the route table. Each hop is shown by its device
        /// name when the device list has a row for that address with both firmware cells filled,
        /// and by its numeric address otherwise, followed by the hop's RSSI. Hops 12 at -70 dBm and
        /// 5 at -60 dBm give "12 -- ( -70 dBm ) -- &gt; 5 -- ( -60 dBm ) -- &gt; GW ".
        /// </summary>
        private void FillRegisterViewRoute()
        {
            if (patriot.ModbusID == curRegisterView.ModbusID)
            {
                // Selected device is the gateway
                curRegisterView.noderoute.Text = "Gateway";
            }
            else
            {
                //Selected device is a node
                string route = "";
                foreach (SFCore.Routes.RouteEntry entry in patriot.Routes.Entries)
                {
                    // Entries are matched on RadioAddress, which FillRegisterView sets, so that
                    // fill must run first. If several entries match, the last one's text stays;
                    // with no match the box keeps its earlier text.
                    if (entry.Address == curRegisterView.RadioAddress)
                    {
                        foreach (SFCore.Routes.Route r in entry.Routes)
                        {
                            string catName = r.Address.ToString();

                            foreach (DataGridViewRow row in deviceList.Rows)
                            {
                                // A device list row supplies the name only when its address
                                // matches and both firmware columns are filled.
                                if ((row.Cells["address"].Value.ToString() == r.Address.ToString()) &&
                                    (!string.IsNullOrEmpty(row.Cells["mainFW"].Value.ToString())) &&
                                    (!string.IsNullOrEmpty(row.Cells["radFW"].Value.ToString())))
                                {
                                    catName = row.Cells["device"].Value.ToString();
                                    break;
                                }
                            }
                            route += catName + " -- ( " + r.RSSI.ToString() + " dBm ) -- > ";
                        }
                        route += "GW ";
                        curRegisterView.noderoute.Text = route;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the full refresh for curRegisterView on a thread pool task and returns the first
        /// failing status, or SUCCESS. Gateway commands are sent from the worker thread, while each
        /// control update goes through Invoke, so the caller must keep the UI thread pumping
        /// messages. Register values are appended to regDataList instead of being written to the
        /// grid.
        /// </summary>
        private System.Threading.Tasks.Task<CommandStatus> RefreshRegisterView()
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus ret = CommandStatus.FAIL;
                reconnectTcpOnPause();
                if (patriot.IsConnected)
                {
                    // The console prompt is requested first; when it fails, none of the later
                    // commands are sent.
                    ret = patriot.GetConsolePrompt();
                    if (ret != CommandStatus.SUCCESS)
                    {
                        return ret;
                    }
                    else
                    {
                        ret = patriot.RefreshGatewayStatus();
                        if (ret != CommandStatus.SUCCESS)
                        {
                            return ret;
                        }
                        // FillRegisterView runs here with the fresh gateway status and again after
                        // the register refresh, so the header is filled even if a later step
                        // fails.
                        this.Invoke(new VoidDelegate(FillInfoStatus));

                        this.Invoke(new VoidDelegate(FillRegisterView));

                        // The Modbus server refresh is asked for the view's id only.
                        ret = patriot.ModbusServer.Refresh(curRegisterView.ModbusID);
                        if ((ret == CommandStatus.SUCCESS) &&
                            (curRegisterView.cbAGARegisters.Checked))
                        {
                            // AGA and Well registers are reloaded only when ticked, supported and
                            // unlocked. If any condition is false the step is skipped and ret
                            // stays SUCCESS, so the cached registers of that set are still listed
                            // below.
                            if (patriot.SupportsAGA)
                            {
                                if (patriot.Crypto.AGA_Unlocked)
                                {
                                    ret = patriot.AGA.RefreshRegisters();
                                }
                            }
                        }
                        if ((ret == CommandStatus.SUCCESS) &&
                            (curRegisterView.cbWellRegisters.Checked))
                        {
                            if (patriot.SupportsWell)
                            {
                                if (patriot.Crypto.Well_Unlocked)
                                {
                                    ret = patriot.Well.RefreshRegisters();
                                }
                            }
                        }
                        // Register data is collected only when every refresh so far has succeeded;
                        // regDataList is appended to here, never cleared.
                        if (ret == CommandStatus.SUCCESS)
                        {
                            this.Invoke(new VoidDelegate(FillRegisterView));

                            // Show all registers
                            if (patriot.ModbusID == curRegisterView.ModbusID)
                            {
                                // Selected device is the gateway
                                if (curRegisterView.cbStatusRegisters.Checked)
                                {
                                    foreach (ModbusRegister reg in patriot.ModbusServer.Registers)
                                    {
                                        if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                                        {
                                            regDataList.Add(new RegData(reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString()));
                                        }
                                    }
                                }
                                if (curRegisterView.cbWellRegisters.Checked)
                                {
                                    foreach (ModbusRegister reg in patriot.Well.Registers)
                                    {
                                        if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                                        {
                                            regDataList.Add(new RegData(reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString()));
                                        }
                                    }
                                }
                                if (curRegisterView.cbAGARegisters.Checked)
                                {
                                    foreach (ModbusRegister reg in patriot.AGA.Registers)
                                    {
                                        if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                                        {
                                            regDataList.Add(new RegData(reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString()));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Selected device is a node
                                foreach (ModbusRegister reg in patriot.ModbusServer.Registers)
                                {
                                    if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                                    {
                                        regDataList.Add(new RegData(reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString()));
                                    }
                                }
                            }

                            // Only check route if a device was not selected
                            if (patriot.ModbusID != curRegisterView.ModbusID)
                            {
                                foreach (RadioNode node in patriot.RadioNodes.List)
                                {
                                    if (node.ModbusID == curRegisterView.ModbusID)
                                    {
                                        // The node's RSSI, battery and device type are added as
                                        // registers 65531, 65532 and 65535; the device type is
                                        // left out when it is 0xFF.
                                        regDataList.Add(new RegData("65531", node.RSSI.ToString()));
                                        regDataList.Add(new RegData("65532", node.BatteryMilliVolts.ToString()));
                                        if (node.DeviceType != 0xFF)
                                            regDataList.Add(new RegData("65535", node.DeviceType.ToString()));
                                        break;
                                    }
                                }

                                // Routes are fetched only once the header fill has replaced the
                                // 0xFF set by ShowRegisterView, which needs a matching node whose
                                // own type is not 0xFF. A failed route refresh is returned as ret.
                                if (curRegisterView.deviceType != 0xFF)
                                {
                                    ret = patriot.Routes.Refresh();
                                    if (ret == CommandStatus.SUCCESS)
                                    {
                                        this.Invoke(new VoidDelegate(FillRegisterViewRoute));
                                        return ret;
                                    }
                                }
                            }
                        }
                    }
                }
                return ret;
            });
        }

        /// <summary>
        /// Variant of RefreshRegisterView used while auto refresh is active. For a node it asks for
        /// that node's details with RadioNodeShow instead of reloading full gateway status, and AGA
        /// and Well registers are reloaded only for the gateway view. An id outside 1..240 that is
        /// not the gateway skips every command except the console prompt, so SUCCESS comes back
        /// with nothing added to regDataList.
        /// </summary>
        private System.Threading.Tasks.Task<CommandStatus> AutoRefreshRegisterView()
        {
            return Task.Factory.StartNew(() =>
            {
                CommandStatus ret = CommandStatus.FAIL;
                reconnectTcpOnPause();
                if (patriot.IsConnected)
                {
                    ret = patriot.GetConsolePrompt();
                    if (ret != CommandStatus.SUCCESS)
                    {
                        return ret;
                    }
                    else
                    {
                        if ((curRegisterView.ModbusID > 0 && curRegisterView.ModbusID < 241) || (curRegisterView.ModbusID == patriot.ModbusID))
                        {
                            // A node view refreshes only that node's radio entry; the gateway view
                            // reloads gateway status and the info tab.
                            if (patriot.ModbusID != curRegisterView.ModbusID)
                                ret = patriot.RadioNodes.RadioNodeShow(curRegisterView.ModbusID);
                            else
                            {
                                ret = patriot.RefreshGatewayStatus();
                                if (ret != CommandStatus.SUCCESS)
                                {
                                    return ret;
                                }
                                this.Invoke(new VoidDelegate(FillInfoStatus));
                            }
                            if (ret != CommandStatus.SUCCESS)
                            {
                                return ret;
                            }

                            this.Invoke(new VoidDelegate(FillRegisterView));

                            ret = patriot.ModbusServer.Refresh(curRegisterView.ModbusID);
                            // All five conditions must hold, including that the view shows the
                            // gateway, so a node view never reloads AGA or Well registers in this
                            // variant.
                            if ((ret == CommandStatus.SUCCESS) && (curRegisterView.cbAGARegisters.Checked) && (patriot.SupportsAGA) && (patriot.Crypto.AGA_Unlocked) && (curRegisterView.ModbusID == patriot.ModbusID))
                            {
                                ret = patriot.AGA.RefreshRegisters();
                            }
                            if ((ret == CommandStatus.SUCCESS) && (curRegisterView.cbWellRegisters.Checked) && (patriot.SupportsWell) && (patriot.Crypto.Well_Unlocked) && (curRegisterView.ModbusID == patriot.ModbusID))
                            {
                                ret = patriot.Well.RefreshRegisters();
                            }

                            if (ret == CommandStatus.SUCCESS)
                            {
                                this.Invoke(new VoidDelegate(FillRegisterView));

                                // Show all registers
                                if (patriot.ModbusID == curRegisterView.ModbusID)
                                {
                                    if (curRegisterView.cbStatusRegisters.Checked)
                                    {
                                        foreach (ModbusRegister reg in patriot.ModbusServer.Registers)
                                        {
                                            if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                                            {
                                                regDataList.Add(new RegData(reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString()));
                                            }
                                        }
                                    }
                                    if (curRegisterView.cbWellRegisters.Checked)
                                    {
                                        foreach (ModbusRegister reg in patriot.Well.Registers)
                                        {
                                            if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                                            {
                                                regDataList.Add(new RegData(reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString()));
                                            }
                                        }
                                    }
                                    if (curRegisterView.cbAGARegisters.Checked)
                                    {
                                        foreach (ModbusRegister reg in patriot.AGA.Registers)
                                        {
                                            if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                                            {
                                                regDataList.Add(new RegData(reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString()));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Selected device is a node
                                    foreach (ModbusRegister reg in patriot.ModbusServer.Registers)
                                    {
                                        if (curRegisterView.ModbusID == reg.ItemPath.SlaveID)
                                        {
                                            regDataList.Add(new RegData(reg.ItemPath.BaseAddress.ToString(), reg.Value.ToString()));
                                        }
                                    }
                                }

                                // Only check route if a device was not selected
                                if (patriot.ModbusID != curRegisterView.ModbusID)
                                {
                                    // This loop has no break, so every node entry with this id
                                    // adds its entries.
                                    foreach (RadioNode node in patriot.RadioNodes.List)
                                    {
                                        if (node.ModbusID == curRegisterView.ModbusID)
                                        {
                                            regDataList.Add(new RegData("65531", node.RSSI.ToString()));
                                            regDataList.Add(new RegData("65532", node.BatteryMilliVolts.ToString()));
                                            if (node.DeviceType != 0xFF)
                                                regDataList.Add(new RegData("65535", node.DeviceType.ToString()));
                                        }
                                    }

                                    if (curRegisterView.deviceType != 0xFF)
                                    {
                                        ret = patriot.Routes.Refresh();
                                        if (ret == CommandStatus.SUCCESS)
                                        {
                                            this.Invoke(new VoidDelegate(FillRegisterViewRoute));
                                            return ret;
                                        }
                                    }
                                }
                                else
                                {
                                    // For the gateway view the route step does not apply, so the
                                    // status of the register refresh is returned directly.
                                    return ret;
                                }
                            }
                        }
                    }
                }
                return ret;
            });
        }
        #endregion

        #region Remote Config Helpers

        /// <summary>
        /// Exposes the raw radio network number; RadioNetworkGroup below derives the group from the
        /// same value.
        /// </summary>
        public int RadioNetwork
        {
            get
            {
                return (int)patriot.Radio.Network;
            }
        }

        /// <summary>
        /// Group part of the radio network number, computed by GetNetworkGroup; network 35 gives
        /// group 2.
        /// </summary>
        public int RadioNetworkGroup
        {
            get
            {
                return (int)GetNetworkGroup(patriot.Radio.Network);
            }
        }

        public int RadioCorporateID
        {
            get
            {
                return (int)patriot.Radio.CorporateID;
            }
        }

        public bool EnryptionEnabled
        {
            get
            {
                // The radio reports its key as text; any value other than "Not Set" counts as
                // encryption enabled, including "Not Readable".
                return patriot.Radio.EncryptionKey != "Not Set";
            }
        }

        public bool EnryptionKeyUnrecoverable
        {
            get
            {
                // True when the radio returns "Not Readable" in place of the key.
                return patriot.Radio.EncryptionKey == "Not Readable";
            }
        }

        public string EncryptionKey
        {
            get
            {
                return patriot.Radio.EncryptionKey;
            }
        }

        public int GWModbusID
        {
            get
            {
                return (int)patriot.ModbusID;
            }
            set
            {
                // The setter casts to byte, so only 0..255 is kept intact; 300 would be stored as
                // 44.
                patriot.ModbusID = (byte)value;
            }
        }

        public int ConfigModbusID
        {
            get
            {
                // Id of the device targeted by remote configuration, held on patriot.RemoteConfig,
                // not on this form.
                return patriot.RemoteConfig.configModbusDevice;
            }
            set
            {
                patriot.RemoteConfig.configModbusDevice = value;
            }
        }

        public System.Version ConfigMainVersion
        {
            get
            {
                return patriot.RemoteConfig.configMainVersion;
            }
        }

        public string ConfigRadioVersionString
        {
            get
            {
                return patriot.RemoteConfig.configRadioVersionString;
            }
        }

        public string ConfigNodeAddressString
        {
            get
            {
                return patriot.RemoteConfig.configNodeAddressString;
            }
        }

        public string ConfigProduct
        {
            get
            {
                // Same sleeping-radio rule as FillRegisterView: type 0x10 with "sleeping" in the
                // radio version maps to a fixed locale entry, and any other type to its registry
                // name.
                if ((0x10 == patriot.RemoteConfig.configDeviceType) && (patriot.RemoteConfig.configRadioVersionString.Contains("sleeping")))
                {
                    return ToolkitLocale.ProductNames[41];
                }

                return sfReg.get_device_name(patriot.RemoteConfig.configDeviceType);
            }
        }

        public int ConfigDeviceType
        {
            get
            {
                return patriot.RemoteConfig.configDeviceType;
            }
        }

        public bool NwkProvisioningHasChanged
        {
            get
            {
                // Reads and writes the form's nwk_provisioning_changed flag directly.
                return (nwk_provisioning_changed);
            }
            set
            {
                nwk_provisioning_changed = value;
            }
        }

        public bool RemoteSensorConfigIsSupported
        {
            get
            {
                // The getter always returns true and the setter has no body, so assigned values
                // are discarded.
                return true;
            }
            set
            {

            }
        }

        public bool OtaPduIsSupported
        {
            get
            {
                // Like RemoteSensorConfigIsSupported, this is always true and ignores assignments.
                return true;
            }
            set
            {

            }
        }

        public bool bIsConnected
        {
            get
            {
                return patriot.IsConnected;
            }
        }

        public bool bNeedsToQuit
        {
            // Fixed at false.
            get { return false; }
        }

        public bool bGWisNotBusy
        {
            get
            {
                // The gateway counts as busy whenever auto refresh is active.
                return !AutoRefreshIsActive;
            }
        }

        public bool bGWisPATRIoT
        {
            get
            {
                return true;
            }
        }

        public VSPortAx VSPort
        {
            get { return vsport; }
            set { vsport = value; }
        }

        public string VSPortCOM
        {
            get { return vsportCOM; }
            set { vsportCOM = value; }
        }

        public bool SendConfigRequest(String req, int timeout, Func<string, bool> parser)
        {
            // Runs one remote config request on a worker task and reports whether it ended with
            // SUCCESS. The parser is kept in the shared RemoteCommandParser field, which
            // ParseConfigResponse reads for each response, so it belongs to whichever request set
            // it last.
            var t = Task.Factory.StartNew(() =>
            {
                RemoteCommandParser = parser;
                return patriot.RemoteConfig.RemoteConfigCommandSend(req, timeout, ParseConfigResponse);
            });
            // Messages are pumped while waiting because ParseConfigResponse invokes the parser on
            // the UI thread. Blocking the UI thread here would deadlock.
            // for Mono: DoEvents off the UI thread takes the UI thread's X events, so a worker thread waits for the task
            if (InvokeRequired) t.Wait();
            // After the Wait above on a worker thread the task is already done and this loop exits
            // at once; on the UI thread this loop is the only wait.
            while (!t.IsCompleted)
                Application.DoEvents();
            // Result is read only after completion; if the task threw, reading it raises an
            // AggregateException.
            return t.Result == CommandStatus.SUCCESS;
        }

        public bool SendPduRequest(String req, int timeout, Func<string, bool> parser)
        {
            // Same flow as SendConfigRequest, but sent through RemotePduCommandSend; responses
            // still reach the caller's parser through ParseConfigResponse.
            var t = Task.Factory.StartNew(() =>
            {
                RemoteCommandParser = parser;
                return patriot.RemoteConfig.RemotePduCommandSend(req, timeout, ParseConfigResponse);
            });
            // for Mono: DoEvents off the UI thread takes the UI thread's X events, so a worker thread waits for the task
            if (InvokeRequired) t.Wait();
            while (!t.IsCompleted)
                Application.DoEvents();
            return t.Result == CommandStatus.SUCCESS;
        }

        public bool SendConfigSuppress(String req, int timeout)
        {
            // Sends through RemoteSuppressCommandSend with no parser; the result only reports
            // whether the command returned SUCCESS.
            var t = Task.Factory.StartNew(() =>
            {
                return patriot.RemoteConfig.RemoteSuppressCommandSend(req, timeout);
            });
            // for Mono: DoEvents off the UI thread takes the UI thread's X events, so a worker thread waits for the task
            if (InvokeRequired) t.Wait();
            while (!t.IsCompleted)
                Application.DoEvents();
            return t.Result == CommandStatus.SUCCESS;
        }

        public bool SendConfigUnlock(String req, int timeout)
        {
            // Returns true without sending anything; the request and timeout are not used.
            return true;
        }

        public void SendHARTFrame(String frame)
        {
            // Sends a raw frame and waits the same way as the other senders, but the command's
            // status is discarded.
            var t = Task.Factory.StartNew(() =>
            {
                return patriot.RemoteConfig.RemoteFrameCommandSend(frame);
            });
            // for Mono: DoEvents off the UI thread takes the UI thread's X events, so a worker thread waits for the task
            if (InvokeRequired) t.Wait();
            while (!t.IsCompleted)
                Application.DoEvents();
        }

        public bool SetGWDigitalOutput(int output, int value, int timeout)
        {
            // Output numbers are one-based here and zero-based for SetDOUT, so output 1 sets DOUT
            // 0; any non-zero value switches the output on.
            var t = Task.Factory.StartNew(() =>
            {
                return patriot.IO.SetDOUT((uint)(output - 1), value != 0);
            });
            // for Mono: DoEvents off the UI thread takes the UI thread's X events, so a worker thread waits for the task
            if (InvokeRequired) t.Wait();
            while (!t.IsCompleted)
                Application.DoEvents();

            if (t.Result == CommandStatus.SUCCESS)
            {
                // On success the IO status and settings are reloaded through Invoke, so they run
                // on the form's thread even when this method is entered from a worker thread.
                this.Invoke(new VoidDelegate(FillIOStatus));
                this.Invoke(new VoidDelegate(FillIOSettings));
            }
            return t.Result == CommandStatus.SUCCESS;
        }

        private bool ParseConfigResponse(string rsp)
        {
            // Runs the stored parser on the form's thread and returns its result; with no parser
            // set, every response counts as not handled. Invoke blocks the calling worker until
            // the UI thread runs the parser, which is why the senders pump messages while they
            // wait.
            return ((RemoteCommandParser != null) && ((bool)this.Invoke(RemoteCommandParser, rsp)));
        }

        public void ShowDebugTerminal()
        {
            ShowTerminal();
        }

        public void AppendToGWConfigLog(string logmsg, bool timestamp)
        {
            GWConfigLog.Append(logmsg, timestamp);
        }

        public uint RemoteStateMachine(uint newState)
        {
            // Bridge for callers that only know uint: the value is cast to RemoteState, passed to
            // the typed overload, and its result cast back.
            return (uint)RemoteStateMachine((RemoteState)newState);
        }

        #endregion

        #region Log Utility Properties

        public void terminal_print(string s)
        {
            // Each message goes to the terminal; it is also logged with a timestamp, but only when
            // GWConfigLog exists and is open.
            TerminalCommand.PrintTextCommand(s);
            if ((null != GWConfigLog) && GWConfigLog.IsOpen)
            {
                GWConfigLog.Append(s, true);
            }
        }

        #endregion

        #region Log String Function

        public void SendString(string msg)
        {
            // Sends a text message through RemoteStringSend and waits like the other senders; the
            // returned status is not checked.
            var t = Task.Factory.StartNew(() =>
            {
                return patriot.RemoteConfig.RemoteStringSend(msg);
            });
            // for Mono: DoEvents off the UI thread takes the UI thread's X events, so a worker thread waits for the task
            if (InvokeRequired) t.Wait();
            while (!t.IsCompleted)
                Application.DoEvents();
        }

        public void lockButtons()
        {
        }

        public void unlockButtons()
        {
        }

        #endregion

        #region Radio Page Controls

        private void EnableRadioSettings(bool bEnable)
        {
            // The defaults and refresh buttons stay disabled in offline mode even when bEnable is
            // true, while the input controls below follow bEnable alone; btnApplyRadio_Refresh
            // sets the apply button's state.
            btnSetToDefaultsRadio.Enabled = bEnable && !offlineMode;
            btnRefreshRadio.Enabled = bEnable && !offlineMode;
            btnApplyRadio_Refresh();

            radionetworkbox.Enabled = bEnable;
            radiogroupbox.Enabled = bEnable;
            cbRadioEncryption.Enabled = bEnable;
            tbRadioCorporateID.Enabled = bEnable;
            cbRadioWriteOnlyEncryption.Enabled = bEnable;
            tbRadioEncryptionKey.Enabled = bEnable;
        }

        private void ClearRadioStatus(string status)
        {
            // Writes one placeholder to every status label and resets the two detected labels to
            // the default text colour, undoing the green or red set by FillRadioStatus.
            RadioStatusDetected.Text = status;
            RadioStatusDetected.ForeColor = SystemColors.ControlText;
            RadioStatusFirmware.Text = status;
            RadioStatusPPM.Text = status;
            RadioStatusConnectedNodes.Text = status;
            RadioModuleDetected.Text = status;
            RadioModuleDetected.ForeColor = SystemColors.ControlText;
            RadioFirmware.Text = status;
            RadioNodeAddress.Text = status;
        }


        private void ClearRadioSettings()
        {
            radionetworkbox.Text = string.Empty;
            radionetworkbox.BackColor = SystemColors.Window;
            radiogroupbox.Text = string.Empty;
            radiogroupbox.BackColor = SystemColors.Window;
            tbRadioCorporateID.Text = string.Empty;
            tbRadioCorporateID.BackColor = SystemColors.Window;
            // Checkboxes go to Indeterminate rather than unchecked, so a cleared tab does not look
            // like it reports encryption off; background colours return to the window default.
            cbRadioEncryption.CheckState = CheckState.Indeterminate;
            cbRadioEncryption.BackColor = SystemColors.Window;
            cbRadioWriteOnlyEncryption.CheckState = CheckState.Indeterminate;
            cbRadioWriteOnlyEncryption.BackColor = SystemColors.Window;
            tbRadioEncryptionKey.Text = string.Empty;
            tbRadioEncryptionKey.BackColor = SystemColors.Window;
        }

        private void ClearRadioTab()
        {
            // "--" is the placeholder shown in every status label while no radio data is loaded.
            ClearRadioStatus("--");
            ClearRadioSettings();
        }


        private void FillRadioStatus()
        {
            // The detected branch leaves the connected nodes label as it was; the other branch
            // sets it to 0.
            if (patriot.Radio.Detected)
            {
                RadioStatusDetected.Text = "Detected";
                RadioStatusDetected.ForeColor = Color.LimeGreen;
                RadioStatusFirmware.Text = patriot.Radio.FirmwareVersion.ToString();
                // 0xffff is treated as an unknown packet rate and shown as "Unknown" instead of
                // 65535.
                RadioStatusPPM.Text = (patriot.PacketsPerMinute != 0xffff) ? patriot.PacketsPerMinute.ToString() : "Unknown";
                RadioModuleDetected.Text = "Detected";
                RadioModuleDetected.ForeColor = Color.LimeGreen;
                RadioFirmware.Text = patriot.Radio.FirmwareVersion.ToString();
                RadioNodeAddress.Text = patriot.Radio.NodeAddress.ToString();
            }
            else
            {
                RadioStatusDetected.Text = "Not Detected";
                RadioStatusDetected.ForeColor = Color.Red;
                RadioStatusFirmware.Text = "Radio Not Detected";
                RadioStatusPPM.Text = "Radio Not Detected";
                RadioStatusConnectedNodes.Text = "0";
                RadioModuleDetected.Text = "Not Detected";
                RadioModuleDetected.ForeColor = Color.Red;
                RadioFirmware.Text = "Radio Not Detected";
                RadioNodeAddress.Text = "Radio Not Detected";
            }


        }

        private void FillRadioSettings()
        {
            // Each control is set and then its change handler is called directly, so whatever the
            // handler does for a user edit also happens for loaded values; the network box is
            // filled before the group box.
            radionetworkbox.Text = GetNetwork((uint)patriot.Radio.Network).ToString();
            radionetworkbox_SelectedIndexChanged(this, new EventArgs());
            radiogroupbox.Text = GetNetworkGroup((uint)patriot.Radio.Network).ToString();
            radiogroupbox_TextChanged(this, new EventArgs());
            tbRadioCorporateID.Text = patriot.Radio.CorporateID.ToString();
            tbRadioCorporateID_TextChanged(this, new EventArgs());
            // When the value is true, setting Checked does not leave the Indeterminate state that
            // ClearRadioSettings sets, because an indeterminate box already counts as checked;
            // CheckState is therefore set explicitly afterwards.
            cbRadioEncryption.Checked = (patriot.Radio.EncryptionKey != "Not Set");        
            cbRadioEncryption.CheckState = cbRadioEncryption.Checked ? CheckState.Checked : CheckState.Unchecked;
            cbRadioEncryption_CheckedChanged(this, new EventArgs());
            // Write-only encryption is shown as checked exactly when the radio reports its key as
            // "Not Readable".
            cbRadioWriteOnlyEncryption.Checked = (patriot.Radio.EncryptionKey == "Not Readable");
            cbRadioWriteOnlyEncryption.CheckState = cbRadioWriteOnlyEncryption.Checked ? CheckState.Checked : CheckState.Unchecked;
            cbRadioWriteOnlyEncryption_CheckedChanged(this, new EventArgs());
            tbRadioEncryptionKey.Text = patriot.Radio.EncryptionKey;
            tbRadioEncryptionKey_TextChanged(this, new EventArgs());

        }

        public uint GetNetwork(uint network)
        {
            // Splits a flat network number into its position within a group of eight starting at
            // 16: 35 gives (35 - 16) % 8 = 3. Values below 16 give a negative or zero remainder
            // and return 0, as do exact steps such as 24.
            if (((int)network - 16L) % 8 > 0) return (network - 16) % 8;
            else return 0;
        }

        public uint GetNetworkGroup(uint network)
        {
            // Group index of the same number: 35 gives (35 - 16) / 8 = 2, while 23 gives 7 / 8 =
            // 0, and anything below 24 returns 0.
            if (((int)network - 16L) / 8 > 0) return (network - 16) / 8;
            else return 0;
        }
        public uint GetOverallNetwork(uint network, uint group)
        {
            // Rebuilds the flat number from its parts, the inverse of the two splits above:
            // network 3 in group 2 gives 2 * 8 + 16 + 3 = 35.
            return (group * 8) + 16 + (network);
        }

        #endregion

    }
}
