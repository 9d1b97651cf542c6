/*
 * Lets the user pick Modbus IDs known to a PATRIoT (its own ID, its radio nodes, and the slave IDs
 * in its Modbus TCP and RTU client maps) and tick registers from a device's default map, a client
 * map or the remap list; Apply returns the choice in ReturnData. The device combo is bound to a
 * flat string list with a parallel DevType array that tells product entries from headers and blank
 * separators. Choosing a header lists matching online IDs in the upper grid; choosing a product
 * fills both the ID grid and the register grid. The ID text box is the shared state: ticking
 * picker rows edits its text, and every text change runs Handle_TbModbus, which validates the
 * text, colors the box, may move the combo to the ID's device and re-ticks picker rows. Text and
 * cell-value events call back into each other, so several handlers compare before writing or
 * detach themselves to stop endless loops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SFCore;
using DevType = SFCore.DeviceType.DevType;

namespace SyreMex
{
	public partial class frmPATRIoT_AddressDialog : Form
	{
		/// <summary>
		/// The PATRIoT whose own ID and name, radio node list, TCP and RTU client map entries and
		/// remap list feed every grid here; this form only reads it.
		/// </summary>
		private PATRIoT patriot;
		private const int DEV_ID_NOT_FOUND = -1;
		private const char SEPARATOR = ',';
		/// <summary>
		/// Filled only by btnApplyRegisters_Click, just before DialogResult becomes OK. After a
		/// Cancel it keeps its default struct value, so its lists are null.
		/// </summary>
		public AddressHelperData ReturnData;
        /// <summary>
        /// Set once in the constructor. It decides the combo's list, whether the ID picker and
        /// remap panel show, whether GetModbusIDs cross-checks IDs against device types, and which
        /// remap start rule applies.
        /// </summary>
        private Mode mode;
        //Keep tracked values of SelectAll checkboxes so they can all be changed with the select header value
        private List<DataGridViewCheckBoxCell> AddressSelectedCheckboxes = new List<DataGridViewCheckBoxCell>();
        private List<DataGridViewCheckBoxCell> ModbusSelectedCheckboxes = new List<DataGridViewCheckBoxCell>();

        public List<AddressHelperData> DeviceData;

        /// <summary>
        /// Group header strings compared against combo entries. After the constructor it is
        /// NodeHeaders in every mode. DevTypeIsSupported skips these strings, and
        /// FillModbusPickerWithAllOnline tests entries [0] (external) and [1] (gateway) by
        /// position.
        /// </summary>
        public string[] Headers;
        /// <summary>
        /// DevType of each combo entry, index-aligned with the bound list, so
        /// Device_Types[cbDeviceType.SelectedIndex] gives the selected entry's type.
        /// DEVICE_TYPE_NONE marks headers and blank separators.
        /// </summary>
        public DevType[] Device_Types;

        /// <summary>
        /// Static fields initialize in text order, so this must stay above Node_List, which reads
        /// its entries. Positions 0 and 1 are also tested by index in
        /// FillModbusPickerWithAllOnline, so reordering them changes which branch lists what.
        /// </summary>
        public static string[] NodeHeaders = new string[]
        {
            "--- External Products ---",
            "--- Gateway Products ---",
            "--- Sentinel Products ---",
            "--- Scout Products ---",
            "--- Stick Products ---",
            "--- I/O Modules ---",
            "--- A2 Products ---",
            "--- Display/Totalizer Products ---",
            "--- Other Products ---",
        };

        /// <summary>
        /// Headers for Device_List. Like NodeHeaders, it must be declared before the list that
        /// reads it.
        /// </summary>
        public static string[] DeviceHeaders = new string[]
        {
            "--- I/O Modules ---",
            "--- Display/Totalizer Products ---",
            "--- Other Products ---",
        };

        /// <summary>
        /// Combo entry that lists every online ID at once. It is neither in NodeHeaders nor a
        /// product name, so FillModbusPickerWithAllOnline handles it in its last branch.
        /// </summary>
        public const string ALL_PRODUCTS_HEADER = "--- All Products ---";
        /// <summary>
        /// Entry that lists every radio node of a listed type plus the PATRIoT itself.
        /// DevTypeIsSupported skips it by value, like the All Products entry.
        /// </summary>
        public const string SF_PRODUCTS_HEADER = "--- FenleTec Products ---";

        /// <summary>
        /// Combo items for Standard and both remap modes. Blank strings are separators: selecting
        /// one moves to the next entry, and in FillModbusPickerWithAllOnline one ends a header's
        /// group. Product names are fetched from sfReg when the type is first initialized.
        /// </summary>
        public static string[] Node_List = new string[]
        {
            ALL_PRODUCTS_HEADER,

            //External Products
            NodeHeaders[0],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_MODBUS_RTU_SERVER),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_MODBUS_TCP_SERVER),
            "",

            SF_PRODUCTS_HEADER,
            //Gateway Products
            NodeHeaders[1],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_GATEWAY_MODBUS),
            "",

            //Sentinel Products
            NodeHeaders[2],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_SENTINEL_AI),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_SENTINEL_DI),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_PATRIOT),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_SENTINEL_HART),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_SENTINEL_MODBUS),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_EMS),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_RIO),
            "",

            //Scout Products
            NodeHeaders[3],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_PRESSURE_SCOUT),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_TEMP_SCOUT),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_WGM_83),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_ARM_83),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_WGM_83H),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_ARM_83H),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_IO_83H),
            "",

            //Stick Products
            NodeHeaders[4],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_STICK_AI),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_STICK_DI),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_STICK_RTD),
            "",

            //I/O Modules
            NodeHeaders[5],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_IO_83),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_IO_MODULE),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_IOEM),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_IO_83H_OUTPUT),
            "",

            //A2
            NodeHeaders[6],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_WELL_CONDUCTOR),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_ZM),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_WCT),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_GAS_FLOW),
            "",

            //Display/Totalizer
            NodeHeaders[7],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_DISPLAY),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_TOTALIZER),
            "",

            //Other
            NodeHeaders[8],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_MODBUS_CLIENT),
        };

        /// <summary>
        /// Must stay index-aligned with Node_List (50 entries each), with DEVICE_TYPE_NONE at every
        /// header, at the FenleTec header and at every blank separator. Adding a product to one
        /// array without the other shifts the type of every entry after it.
        /// </summary>
        public static DevType[] Node_DevTypes = new DevType[]
        {
            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_MODBUS_RTU_SERVER,
            DevType.DEVICE_TYPE_MODBUS_TCP_SERVER,
            DevType.DEVICE_TYPE_NONE,

            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_GATEWAY_MODBUS,
            DevType.DEVICE_TYPE_NONE,

            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_SENTINEL_AI,
            DevType.DEVICE_TYPE_SENTINEL_DI,
            DevType.DEVICE_TYPE_PATRIOT,
            DevType.DEVICE_TYPE_SENTINEL_HART,
            DevType.DEVICE_TYPE_SENTINEL_MODBUS,
            DevType.DEVICE_TYPE_EMS,
            DevType.DEVICE_TYPE_RIO,
            DevType.DEVICE_TYPE_NONE,

            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_PRESSURE_SCOUT,
            DevType.DEVICE_TYPE_TEMP_SCOUT,
            DevType.DEVICE_TYPE_WGM_83,
            DevType.DEVICE_TYPE_ARM_83,
            DevType.DEVICE_TYPE_WGM_83H,
            DevType.DEVICE_TYPE_ARM_83H,
            DevType.DEVICE_TYPE_IO_83H,
            DevType.DEVICE_TYPE_NONE,

            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_STICK_AI,
            DevType.DEVICE_TYPE_STICK_DI,
            DevType.DEVICE_TYPE_STICK_RTD,
            DevType.DEVICE_TYPE_NONE,

            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_IO_83,
            DevType.DEVICE_TYPE_IO_MODULE,
            DevType.DEVICE_TYPE_IOEM,
            DevType.DEVICE_TYPE_IO_83H_OUTPUT,
            DevType.DEVICE_TYPE_NONE,

            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_WELL_CONDUCTOR,
            DevType.DEVICE_TYPE_ZM,
            DevType.DEVICE_TYPE_WCT,
            DevType.DEVICE_TYPE_GAS_FLOW,
            DevType.DEVICE_TYPE_NONE,

            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_DISPLAY,
            DevType.DEVICE_TYPE_TOTALIZER,
            DevType.DEVICE_TYPE_NONE,
      
            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_MODBUS_CLIENT,
        };


        /// <summary>
        /// Combo items in ModbusClient mode. Only the two I/O module entries and the totalizer are
        /// products; the rest are headers or a separator.
        /// </summary>
        public static string[] Device_List = new string[]
        {
            SF_PRODUCTS_HEADER,
            //I/O Modules
            DeviceHeaders[0],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_IO_83),
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_IO_83H_OUTPUT),
            "",

            //Display/Totalizer
            DeviceHeaders[1],
            sfReg.get_device_name((int)DevType.DEVICE_TYPE_TOTALIZER),
        };

        /// <summary>
        /// Index-aligned with Device_List, seven entries each; the same rule as Node_DevTypes
        /// applies.
        /// </summary>
        public static DevType[] Device_DevTypes = new DevType[]
        {
            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_IO_83,
            DevType.DEVICE_TYPE_IO_83H_OUTPUT,
            DevType.DEVICE_TYPE_NONE,

            DevType.DEVICE_TYPE_NONE,
            DevType.DEVICE_TYPE_TOTALIZER,
        };

        /// <summary>
        /// Binding the combo and setting index 0 runs cbDeviceType_SelectedIndexChanged for the
        /// first entry. In the Node_List modes that entry is All Products, so the picker opens
        /// listing every online ID. In ModbusClient mode it is the FenleTec header, which that
        /// handler leaves alone apart from clearing the register grid.
        /// </summary>
        public frmPATRIoT_AddressDialog(PATRIoT patriot, Mode mode)
		{
			this.patriot = patriot;
            this.mode = mode;

			InitializeComponent();
            this.dgvAddressHelper.DoubleBuffered(true);
            this.dgvModbusPicker.DoubleBuffered(true);
            // for Mono: a checkbox click does not raise CurrentCellDirtyStateChanged, so the click commits the pick itself
            this.dgvModbusPicker.CellContentClick += (sender, e) => dgvModbusPicker.CommitEdit(DataGridViewDataErrorContexts.Commit);

            switch (mode)
            {
                case Mode.Standard:
                case Mode.Remap_Standard:
                case Mode.Remap_Float:
                default:
                    // The start-address panel shows only in the two remap modes. Later code tests
                    // panelRemap.Visible rather than mode to decide whether to validate and return
                    // a remap start.
                    panelRemap.Visible = (mode == Mode.Remap_Standard || mode == Mode.Remap_Float);
                    Headers = NodeHeaders;
                    Device_Types = Node_DevTypes;
                    cbDeviceType.Items.Clear();
                    // Once bound, Items, SelectedIndex and Device_Types line up by index. Every
                    // later lookup in this form relies on that alignment.
                    cbDeviceType.DataSource = Node_List;
                    cbDeviceType.SelectedIndex = 0;
                    break;
                case Mode.ModbusClient:
                    // ModbusClient mode never lists IDs: the picker row gets no height and the
                    // register grid takes the whole table.
                    this.tableLayoutAddressPicker.RowStyles[0].Height = 0;
                    this.tableLayoutAddressPicker.RowStyles[1].Height = 100;
                    dgvModbusPicker.Visible = false;
                    panelRemap.Visible = false;
                    Headers = DeviceHeaders;
                    Device_Types = Device_DevTypes;
                    cbDeviceType.Items.Clear();
                    cbDeviceType.DataSource = Device_List;
                    cbDeviceType.SelectedIndex = 0;
                    break;
            }
            // Cancel is the default, so closing the window any way other than Apply reports Cancel
            // to the caller.
            this.DialogResult = DialogResult.Cancel;

            // Whatever the mode, Headers ends as NodeHeaders. Later header tests therefore compare
            // against the Node_List group headers.
            Headers = NodeHeaders;
        }

        /// <summary>
        /// Opens the dialog in Standard mode.
        /// </summary>
        public frmPATRIoT_AddressDialog(PATRIoT patriot)
            : this(patriot, Mode.Standard) { }

        /// <summary>
        /// Remap_Standard and Remap_Float show the start-address panel and disable the Remapped
        /// Registers filter. Remap_Float also drops registers with no Modbus type and requires an
        /// even start. ModbusClient uses Device_List, hides the ID picker and skips the device-type
        /// checks on IDs.
        /// </summary>
        public enum Mode { Standard, Remap_Standard, Remap_Float, ModbusClient }

        /// <summary>
        /// What Apply hands back: the parsed IDs, the device type (the PATRIoT's whenever its own
        /// ID is among them), the ticked registers in grid order, and the remap start.
        /// </summary>
        public struct AddressHelperData
        {
            public List<byte> ModbusIDs;
            public DeviceType DeviceType;
            public List<AddressData> AddressData;
            public ModeData ModeData;
        }

        /// <summary>
        /// One ticked register, parsed back from the cell text of its grid row.
        /// </summary>
        public struct AddressData
        {
            public ushort Address;
            public RegisterType RegType;
            public DataType DataType;
            public string Description;
        }

        public struct ModeData
        {
            /// <summary>
            /// Set from the start-address box only when the remap panel is visible; otherwise it
            /// stays 0.
            /// </summary>
            public ushort RemapStart;
        }
        #region Functions

        /// <summary>
        /// True when dev_id's name matches any product entry in Node_List that is not a group
        /// header, a separator or an All/FenleTec header. Node_List is used even in ModbusClient
        /// mode.
        /// </summary>
        private bool DevTypeIsSupported(int dev_id)
        {
            foreach (string item in Node_List)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    if (!Headers.ToList().Contains(item))
                    {
                        if(item != ALL_PRODUCTS_HEADER && item != SF_PRODUCTS_HEADER) 
                        { 
                            // Names are compared, not type values. Example: a radio node of
                            // DEVICE_TYPE_STICK_RTD matches the Stick RTD product entry and
                            // returns true. A type whose name is in no product entry reaches the
                            // end and returns false.
                            if(sfReg.get_device_name(dev_id) == item)
                            {
                                //Found matching type
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fills the ID picker for a combo entry of type DEVICE_TYPE_NONE; it is called only from
        /// cbDeviceType_SelectedIndexChanged outside ModbusClient mode. Which rows appear depends
        /// on the kind of header selected. Each row starts unticked and holds an ID and a label.
        /// </summary>
        private void FillModbusPickerWithAllOnline()
        {
            string headerSelected = (string)cbDeviceType.Items[cbDeviceType.SelectedIndex];
            // For a header this is DEVICE_TYPE_NONE. The header-walk branch below replaces it with
            // the type of each following entry.
            int devType = (int)Device_Types[cbDeviceType.SelectedIndex];

            dgvModbusPicker.Rows.Clear();
            tbModbus.Text = "";
            // Clearing the text raises TextChanged only when the box held something. The direct
            // call also resets the Apply button and the picker ticks when the box was already
            // empty.
            Handle_TbModbus();
            // External Products gets one row per distinct slave ID in the TCP map, then one per
            // distinct ID in the RTU map. devs is cleared between the two passes, so an ID used in
            // both maps gets both a TCP row and an RTU row.
            if (headerSelected == Headers[0]) //External Products
            {
                //Modbus TCP
                List<ushort> devs = new List<ushort>();
                foreach (ModbusTCPClient.MapEntry entry in patriot.ModbusTCPClient.MapEntries)
                {
                    bool insert = true;
                    //Check to see if this pld is in the list for this device type
                    foreach (ushort slaveID in devs)
                    {
                        if (slaveID == entry.Path.SlaveID)
                        {
                            insert = false;
                            break;
                        }
                    }
                    if (insert)
                    {
                        devs.Add(entry.Path.SlaveID);
                        // The TCP and RTU server names are product entries of Node_List, so these
                        // checks pass as long as those entries stay in the list.
                        if (DevTypeIsSupported((int)DevType.DEVICE_TYPE_MODBUS_TCP_SERVER))
                        {
                            dgvModbusPicker.Rows.Add(false, entry.Path.SlaveID.ToString(), ToolkitLocale.ProductNames[61]);
                        }
                    }
                }

                //Modbus References
                devs.Clear();
                foreach (ModbusClient.MapEntry entry in patriot.ModbusClient.MapEntries)
                {
                    bool insert = true;
                    //Check to see if this pld is in the list for this device type
                    foreach (ushort slaveID in devs)
                    {
                        if (slaveID == entry.Path.SlaveID)
                        {
                            insert = false;
                            break;
                        }
                    }
                    if (insert)
                    {
                        devs.Add(entry.Path.SlaveID);
                        if (DevTypeIsSupported((int)DevType.DEVICE_TYPE_MODBUS_RTU_SERVER))
                        {
                            dgvModbusPicker.Rows.Add(false, entry.Path.SlaveID.ToString(), ToolkitLocale.ProductNames[60]);
                        }
                    }
                }
            }
            else if (headerSelected == Headers[1]) //Gateway Products
            {
                // Gateway Products lists only the PATRIoT itself.
                dgvModbusPicker.Rows.Add(false, patriot.ModbusID, patriot.Name);
            }
            else if (headerSelected == SF_PRODUCTS_HEADER)
            {
                // FenleTec Products lists every radio node whose type name is a listed product,
                // then the PATRIoT, with no TCP or RTU map rows.
                foreach (RadioNode node in patriot.RadioNodes.List)
                {
                    if (DevTypeIsSupported(node.DeviceType))
                    {
                        dgvModbusPicker.Rows.Add(false, node.ModbusID, node.NodeName);
                    }
                }

                //Add PATRIoT
                dgvModbusPicker.Rows.Add(false, patriot.ModbusID, patriot.Name);
            }
            else if (Headers.ToList().Contains(headerSelected) || string.IsNullOrEmpty(headerSelected)) //A Header is selected (Or it selected nothing and is a bad state)
            {
                // start at the selected header and walk through the following entries
                int ii = cbDeviceType.SelectedIndex;
                
				// For any other header, the loop walks forward from it. For each entry it adds the
				// radio nodes and map IDs whose type equals that entry's type, stopping at a blank
				// separator. Example: Stick Products at index 27 visits the header, then Stick AI,
				// DI and RTD at 28 to 30, and stops at the blank at 31. A blank selection adds
				// nothing.
				while (!string.IsNullOrEmpty(headerSelected))
				{
					//RadOS Nodes
					foreach (RadioNode node in patriot.RadioNodes.List)
					{
						if (node.DeviceType == devType)
						{
							dgvModbusPicker.Rows.Add(false, node.ModbusID, node.NodeName);
						}
					}

					//Modbus TCP
					List<ushort> devs = new List<ushort>();
					foreach (ModbusTCPClient.MapEntry entry in patriot.ModbusTCPClient.MapEntries)
					{
						bool insert = true;
						//Check to see if this pld is in the list for this device type
						if (devs.Contains(entry.Path.SlaveID))
						{
							insert = false;
						}
						if (insert)
						{
							devs.Add(entry.Path.SlaveID);
							//Check to see if the slaveID matches the selected header
							if ((int)DevType.DEVICE_TYPE_MODBUS_TCP_SERVER == devType)
							{
								dgvModbusPicker.Rows.Add(false, entry.Path.SlaveID.ToString(), ToolkitLocale.ProductNames[61]);
							}
						}
					}

					//Modbus References
					devs.Clear();
					foreach (ModbusClient.MapEntry entry in patriot.ModbusClient.MapEntries)
					{
						bool insert = true;
						//Check to see if this pld is in the list for this device type
						if (devs.Contains(entry.Path.SlaveID))
						{
							insert = false;
						}
						if (insert)
						{
							devs.Add(entry.Path.SlaveID);
							//Check to see if the slaveID matches the selected header
							if ((int)DevType.DEVICE_TYPE_MODBUS_RTU_SERVER == devType)
							{
								dgvModbusPicker.Rows.Add(false, entry.Path.SlaveID.ToString(), ToolkitLocale.ProductNames[60]);
							}
						}
					}

					//Get next header
					ii++;
					// The last group has no trailing blank, so running off the end of the combo
					// list also ends the walk.
					if (ii == cbDeviceType.Items.Count)
                        break;
					else
                    {
						headerSelected = (string)cbDeviceType.Items[ii];
						devType = (int)Device_Types[ii];
					}
				}
            }
			else //Specific Device Selected
            {
                //Radio Nodes
                foreach (RadioNode node in patriot.RadioNodes.List)
				{
                    // With the lists built here, the only DEVICE_TYPE_NONE entry that reaches this
                    // branch is All Products. It lists radio nodes of every listed type, each
                    // distinct slave ID of the TCP map and then of the RTU map, and the PATRIoT.
                    if (DevTypeIsSupported(node.DeviceType))
                    {
                        dgvModbusPicker.Rows.Add(false, (ushort)node.ModbusID, node.NodeName);
                    }
				}
                //Modbus TCP
                List<ushort> devs = new List<ushort>();
				foreach (ModbusTCPClient.MapEntry entry in patriot.ModbusTCPClient.MapEntries)
				{
					//Check to see if this pld is in the list for this device type
					if (!devs.Contains(entry.Path.SlaveID))
					{
						devs.Add(entry.Path.SlaveID);
						if (DevTypeIsSupported((int)DevType.DEVICE_TYPE_MODBUS_TCP_SERVER))
						{
							dgvModbusPicker.Rows.Add(false, entry.Path.SlaveID, ToolkitLocale.ProductNames[61]);
						}
					}
				}

				//Modbus References
				foreach (ModbusClient.MapEntry entry in patriot.ModbusClient.MapEntries)
				{
					//Check to see if this pld is in the list for this device type
					if (!devs.Contains(entry.Path.SlaveID))
					{
						// devs is not cleared between the two maps, so an ID present in both gets
						// only its TCP row.
						devs.Add(entry.Path.SlaveID);
                        if (DevTypeIsSupported((int)DevType.DEVICE_TYPE_MODBUS_RTU_SERVER))
						{
							dgvModbusPicker.Rows.Add(false, entry.Path.SlaveID, ToolkitLocale.ProductNames[60]);
						}
					}
				}

				dgvModbusPicker.Rows.Add(false, (ushort)patriot.ModbusID, patriot.Name);
				// Rows are ordered by the Modbus ID column, so the PATRIoT, added last, lands
				// among the others by its ID.
				dgvModbusPicker.Sort(ColModbus, System.ComponentModel.ListSortDirection.Ascending);
			}
		}

        /// <summary>
        /// Fills the ID picker for a product entry and clears the ID text if the text names an ID
        /// this product doesn't list. In ModbusClient mode the picker is only emptied, which hides
        /// it. In every mode it then sizes the two table rows by whether the picker has rows.
        /// </summary>
        private void FillModbusSelect()
		{
            dgvModbusPicker.Rows.Clear();
            if(mode != Mode.ModbusClient)
            {
			    string deviceName = (string)cbDeviceType.Items[cbDeviceType.SelectedIndex];
			    List<byte> modbusIDs = new List<byte>();
                List<byte> textBoxIDs;
                // This entry stands for the host PATRIoT: the register filters appear, and the
                // picker holds just the PATRIoT's own ID.
                if (deviceName == ToolkitLocale.ProductNames[58])
			    {
                    //Enable Filters
                    lblShowFilter.Visible = true;
				    cbStatusIO.Visible = true;
				    cbOutputModules.Visible = true;
                    cbModbusIDPresent.Visible = true;
                    cbRemappedRegisters.Visible = true;
                    // In the remap modes the Remapped Registers box is shown but disabled. It
                    // starts unchecked and the code never sets it, so the remap list is not
                    // offered in those modes.
                    cbRemappedRegisters.Enabled = (mode != Mode.Remap_Standard && mode != Mode.Remap_Float);
                    cbRSDControlRegisters.Visible = true;
                    cbAGASensor.Visible = true;
                    cbWellControl.Visible = true;

                    dgvModbusPicker.Rows.Add(false, patriot.ModbusID, patriot.Name);
                    modbusIDs.Add((byte)patriot.ModbusID);	
			    }
			    else
			    {
                    //Disable Filters
                    lblShowFilter.Visible = false;
					cbStatusIO.Visible = false;
					cbOutputModules.Visible = false;
					cbModbusIDPresent.Visible = false;
                    cbRemappedRegisters.Visible = false;
                    cbRSDControlRegisters.Visible = false;
                    cbAGASensor.Visible = false;
                    cbWellControl.Visible = false;
				    //select all nodes for specific type
				    byte deviceType = (byte)Device_Types[cbDeviceType.SelectedIndex];
				    foreach (RadioNode node in patriot.RadioNodes.List)
				    {
					    if (node.DeviceType == deviceType)
						{
						    dgvModbusPicker.Rows.Add(false, node.ModbusID, node.NodeName);
                            modbusIDs.Add(node.ModbusID);
                        }
				    }

				    //Modbus TCP
                    List<ushort> devs = new List<ushort>();
				    foreach (ModbusTCPClient.MapEntry entry in patriot.ModbusTCPClient.MapEntries)
				    {
					    bool insert = true;
					    //Check to see if this pld is in the list for this device type
					    if (devs.Contains(entry.Path.SlaveID))
					    {
						    insert = false;
					    }
					    if(insert)
					    {
						    devs.Add(entry.Path.SlaveID);
						    //Check to see if the slaveID matches the selected header
						    if ((int)DevType.DEVICE_TYPE_MODBUS_TCP_SERVER == deviceType)
						    {
							    dgvModbusPicker.Rows.Add(false, entry.Path.SlaveID.ToString(), ToolkitLocale.ProductNames[61]);
                                modbusIDs.Add((byte)entry.Path.SlaveID);
                            }
					    }
				    }

				    //Modbus References
				    devs.Clear();
				    foreach (ModbusClient.MapEntry entry in patriot.ModbusClient.MapEntries)
				    {
					    bool insert = true;
					    //Check to see if this pld is in the list for this device type
					    if (devs.Contains(entry.Path.SlaveID))
					    {
						    insert = false;
					    }
					    if(insert)
					    {
						    devs.Add(entry.Path.SlaveID);
						    //Check to see if the slaveID matches the selected header
						    if ((int)DevType.DEVICE_TYPE_MODBUS_RTU_SERVER == deviceType)
						    {
							    dgvModbusPicker.Rows.Add(false, entry.Path.SlaveID.ToString(), ToolkitLocale.ProductNames[60]);
                                modbusIDs.Add((byte)entry.Path.SlaveID);
					        }
					    }
				    }
			    }

                //Ensure Modbus IDs are appropriate for selection
                GetModbusIDs(out textBoxIDs);
                // Any ID in the text that this product does not list clears the whole box.
                // Example: text "5,7" with only node 5 listed for the new type becomes empty.
                // Handle_TbModbus then runs through TextChanged and again directly.
                foreach (byte textBoxID in textBoxIDs)
                {
                    if (!modbusIDs.Contains(textBoxID))
                    {
                        tbModbus.Text = "";
                        Handle_TbModbus();
                        break;
                    }
                }
		    }

			// An empty picker gives the register grid the full table height; otherwise the 25/75
			// split is restored.
			if (dgvModbusPicker.RowCount > 0)
			{
                this.tableLayoutAddressPicker.RowStyles[0].Height = 25;
                this.tableLayoutAddressPicker.RowStyles[1].Height = 75;
                dgvModbusPicker.Visible = true;
			}
            else
            {
				this.tableLayoutAddressPicker.RowStyles[0].Height = 0;
				this.tableLayoutAddressPicker.RowStyles[1].Height = 100;
				dgvModbusPicker.Visible = false;
			}

			// Leaves no cell current, so no row shows as selected after the refill.
			dgvModbusPicker.CurrentCell = null;
		}

        /// <summary>
        /// Returns every RTU client map entry addressed to this slave ID as a register row: entry
        /// name, base address, register type, and the mbtype matching its data type. An ID with no
        /// entries gives an empty array.
        /// </summary>
        private Legacy_Reg_Description[] getModbusRTUServerMap(byte id)
        {
            List<Legacy_Reg_Description> regDescs = new List<Legacy_Reg_Description>();
            //Modbus References
            foreach (ModbusClient.MapEntry entry in patriot.ModbusClient.MapEntries)
            {
                if (id == entry.Path.SlaveID)
                {
                    Legacy_Reg_Description regDesc = new Legacy_Reg_Description(entry.Name, entry.Path.BaseAddress, entry.Path.RegisterType, Legacy_mbtype.GetMbTypeFromDataType(entry.Path.DataType.Type));
                    regDescs.Add(regDesc);
                }
            }

            return regDescs.ToArray();
        }

        /// <summary>
        /// Same as getModbusRTUServerMap, but over the TCP client map.
        /// </summary>
        private Legacy_Reg_Description[] getModbusTCPServerMap(byte id)
        {
            List<Legacy_Reg_Description> regDescs = new List<Legacy_Reg_Description>();
            //Modbus References
            foreach (ModbusTCPClient.MapEntry entry in patriot.ModbusTCPClient.MapEntries)
            {
                if (id == entry.Path.SlaveID)
                {
                    Legacy_Reg_Description regDesc = new Legacy_Reg_Description(entry.Name, entry.Path.BaseAddress, entry.Path.RegisterType, Legacy_mbtype.GetMbTypeFromDataType(entry.Path.DataType.Type));
                    regDescs.Add(regDesc);
                }
            }

            return regDescs.ToArray();
        }

        /// <summary>
        /// Returns every remap entry as a register row, labelled with a Remapped/ prefix and
        /// addressed by its GatewayPath address, register type and data type.
        /// </summary>
        public Legacy_Reg_Description[] getModbusRemaps()
        {
            List<Legacy_Reg_Description> regDescs = new List<Legacy_Reg_Description>();
            foreach(ModbusRemap.Remap remap in patriot.ModbusRemap.Remaps)
            {
                Legacy_Reg_Description regDesc = new Legacy_Reg_Description("Remapped/" + remap.Description, remap.GatewayPath.BaseAddress, remap.GatewayPath.RegisterType, Legacy_mbtype.GetMbTypeFromDataType(remap.GatewayPath.DataType.Type));
                regDescs.Add(regDesc);
            }
            return regDescs.ToArray();
        }

        /// <summary>
        /// Rebuilds the register grid for the selected entry with every row unticked, so any ticks
        /// already made are lost. In Remap_Float, rows from the default and client maps whose
        /// mbtype is none are left out. The TCP and RTU server entries need exactly one valid ID in
        /// the box; otherwise the grid stays empty.
        /// </summary>
        private void FillAddressTable()
        {
            dgvAddressHelper.Rows.Clear();
            Legacy_Reg_Description[] regs;
            // The PATRIoT entry is the one FillModbusSelect and Handle_TbModbus tie to the
            // PATRIoT's own ID. Its rows come from the PATRIoT default map.
            if ((string)cbDeviceType.Items[cbDeviceType.SelectedIndex] == ToolkitLocale.ProductNames[58])
            {
                regs = Legacy_Reg_Description.getDefaultMap((int)DeviceType.DEVICE_PATRIOT.Type);
                bool remapsListed = false;

                for (int i = 0; i < regs.Length; i++)
                {
                    // Each default-map register goes to the first category below that claims its
                    // address, and is shown only if that category's box is ticked. An address in
                    // no category counts as Status, I/O, the one box that starts ticked.
                    if ((mode != Mode.Remap_Float) || (regs[i].Type != Legacy_mbtype.mbtype_none))
                    {
                        // The remap list takes the place of the reserved remapped addresses. It is
                        // added once, at the first such address, and the reserved rows themselves
                        // are never shown.
                        if (DefaultDescriptions.IsRemappedRegister((ushort)regs[i].Address))
                        {
                            if (cbRemappedRegisters.Checked && !remapsListed)
                            {
                                // The remap list is held apart from regs, so the outer loop keeps
                                // walking the default map. The remap entries are listed once.
                                Legacy_Reg_Description[] remaps = getModbusRemaps();
                                remapsListed = true;
                                for (int j = 0; j < remaps.Length; j++)
                                {
                                    dgvAddressHelper.Rows.Add(false, remaps[j].Description, remaps[j].Address, remaps[j].RegType, Legacy_mbtype.GetDatatypeFromMBType(remaps[j].Type));
                                }
                            }
                        }
                        else if (DefaultDescriptions.IsOutputModule((ushort)regs[i].Address))
                        {
                            if (cbOutputModules.Checked)
                            {
                                dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                            }
                        }
                        else if (DefaultDescriptions.IsModbusIDPresent((ushort)regs[i].Address))
                        {
                            if (cbModbusIDPresent.Checked)
                            {
                                dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                            }
                        }
                        else if (DefaultDescriptions.IsRSDControl((ushort)regs[i].Address))
                        {
                            if (cbRSDControlRegisters.Checked)
                            {
                                dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                            }
                        }
                        else if (DefaultDescriptions.IsAGARegister((ushort)regs[i].Address))
                        {
                            if (cbAGASensor.Checked)
                            {
                                dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                            }
                        }
                        else if (DefaultDescriptions.IsWellRegister((ushort)regs[i].Address))
                        {
                            if (cbWellControl.Checked)
                            {
                                dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                            }
                        }
                        else
                        {
                            if (cbStatusIO.Checked)
                            {
                                dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                            }
                        }
                    }
                }
            }
            else if ((string)cbDeviceType.Items[cbDeviceType.SelectedIndex] == ToolkitLocale.ProductNames[61] && (!string.IsNullOrEmpty(tbModbus.Text)))
            {
                // byte.TryParse runs on the whole text, so "5" works but "5," does not, although
                // GetModbusIDs reads both as the single ID 5. The early returns leave the grid
                // empty and skip clearing the current cell.
                List<byte> ModbusIDs;
                if (GetModbusIDs(out ModbusIDs))
                {
                    if (1 == ModbusIDs.Count)
                    {
                        byte id;
                        if (byte.TryParse(tbModbus.Text, out id))
                        {
                            regs = getModbusTCPServerMap(id);

                            for (int i = 0; i < regs.Length; i++)
                            {
                                if ((mode != Mode.Remap_Float || regs[i].Type != Legacy_mbtype.mbtype_none))
                                {
                                    dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                                }
                            }
                        }
                        else
                            return;
                    }
                    else
                        return;
                }
                else
                    return;
            }
            else if ((string)cbDeviceType.Items[cbDeviceType.SelectedIndex] == ToolkitLocale.ProductNames[60] && (!string.IsNullOrEmpty(tbModbus.Text)))
            {
                // Same single-ID rule as the TCP branch, applied to the RTU client map.
                List<byte> ModbusIDs;
                if (GetModbusIDs(out ModbusIDs))
                {
                    if (1 == ModbusIDs.Count)
                    {
                        byte id;
                        if (byte.TryParse(tbModbus.Text, out id))
                        {
                            regs = getModbusRTUServerMap(id);

                            for (int i = 0; i < regs.Length; i++)
                            {
                                if ((mode != Mode.Remap_Float || regs[i].Type != Legacy_mbtype.mbtype_none))
                                {
                                    dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                                }
                            }
                        }
                        else
                            return;
                    }
                    else
                        return;
                }
                else
                    return;
            }
            else
            {
                // This branch also runs for the TCP and RTU server entries while the ID box is
                // empty; they then show the default map of the server type.
                regs = Legacy_Reg_Description.getDefaultMap((int)Device_Types[cbDeviceType.SelectedIndex]);

                for (int i = 0; i < regs.Length; i++)
                {
                    if ((mode != Mode.Remap_Float || regs[i].Type != Legacy_mbtype.mbtype_none))
                    {
                        dgvAddressHelper.Rows.Add(false, regs[i].Description, regs[i].Address, regs[i].RegType, Legacy_mbtype.GetDatatypeFromMBType(regs[i].Type));
                    }
                }
            }

            dgvAddressHelper.CurrentCell = null;
        }
        //Check the radio nodes if the modbus is present
        private bool GetModbusIDs_CheckRadioNodes(byte modbus, int dev_type)
        {
            // Returns false only when some radio node has this ID with a different type. An ID no
            // node uses passes.
            foreach (RadioNode node in patriot.RadioNodes.List)
            {
                if (modbus == node.ModbusID)
                {
                    if (dev_type != node.DeviceType)
                        return false;
                }
            }
            return true;
        }

        private bool GetModbusIDs_CheckModbusTCPClient(byte modbus, int dev_type)
        {
            List<ushort> devs = new List<ushort>();
            // Returns false only when the ID is a slave ID in the TCP client map and dev_type is
            // not the TCP server type; IDs absent from the map pass. Skipping repeated slave IDs
            // cannot change the answer. Example: ID 5 present in the TCP map, checked for the RTU
            // server type, returns false.
            foreach (ModbusTCPClient.MapEntry entry in patriot.ModbusTCPClient.MapEntries)
            {
                bool insert = true;
                //Check to see if this pld is in the list for this device type
                foreach (ushort slaveID in devs)
                {
                    if (slaveID == entry.Path.SlaveID)
                    {
                        insert = false;
                        break;
                    }
                }
                if (insert)
                {
                    devs.Add(entry.Path.SlaveID);
                    //Check to see if the slaveID matches the selected header
                    if (modbus == entry.Path.SlaveID)
                    {
                        if (dev_type != (int)DevType.DEVICE_TYPE_MODBUS_TCP_SERVER)
                            return false;
                    }
                }
            }
            return true;
        }

        private bool GetModbusIDs_CheckModbusClient(byte modbus, int dev_type)
        {
            List<ushort> devs = new List<ushort>();
            // Same rule over the RTU client map, which requires the RTU server type.
            foreach (ModbusClient.MapEntry entry in patriot.ModbusClient.MapEntries)
            {
                bool insert = true;
                //Check to see if this pld is in the list for this device type
                foreach (ushort slaveID in devs)
                {
                    if (slaveID == entry.Path.SlaveID)
                    {
                        insert = false;
                        break;
                    }
                }
                if (insert)
                {
                    devs.Add(entry.Path.SlaveID);
                    //Check to see if the slaveID matches the selected header
                    if (modbus == entry.Path.SlaveID)
                    {
                        if (dev_type != (int)DevType.DEVICE_TYPE_MODBUS_RTU_SERVER)
                            return false;
                    }
                }
            }
            return true;
        }

        // Break the given string and place individual byte into a list.
        // Ensure the list doesn't contain duplicate values.
        // Determine whether the modbus ids are correct and return appropriately.
		private bool GetModbusIDs(out List<byte> ModbusIDs)
        {
            // Example: "3, 3,x" splits into "3", " 3" and "x". The list becomes [3, 0] and the
            // result is false. An empty box is one empty part, so it yields [0] and false, while
            // "3,,4" ignores the blank middle part and yields [3, 4].
            string[] modbusString = tbModbus.Text.Split(SEPARATOR);
            ModbusIDs = new List<byte>();

			string deviceName = (string)cbDeviceType.Items[cbDeviceType.SelectedIndex];
			int deviceType = (int)Device_Types[cbDeviceType.SelectedIndex];

			// Once any part fails, ok stays false and the && skips the remaining cross-checks.
			// Later IDs are still collected, since callers use the list even when it is invalid.
			bool ok = true;
			foreach (string modbusPart in modbusString)
            {
                // Only master device.
                if (mode == Mode.ModbusClient)
                {
                    byte modbus;
                    // The upper bound always holds for a byte. The lower bound turns a typed 0
                    // into a failed part.
                    if (byte.TryParse(modbusPart.Trim(), out modbus) && (1 <= modbus && modbus <= 255))
                    {
                        if (!ModbusIDs.Contains(modbus))
                            ModbusIDs.Add(modbus);
                    }
                    else if (modbusPart.Trim() != "" || modbusString.Length == 1)
                    {
                        ModbusIDs.Add(0);
                        ok = false;
                    }
                    continue;
                }
                // All modules besides ModbusClient.
                else
                {
                    byte modbus;
                    if (byte.TryParse(modbusPart.Trim(), out modbus) && (1 <= modbus && modbus <= 255))
                    {
                        if (!ModbusIDs.Contains(modbus))
                        {
                            ModbusIDs.Add(modbus);
                            // The PATRIoT's own ID is valid only while the PATRIoT entry is
                            // selected. With any other entry selected, the whole text fails.
                            if (modbus == patriot.ModbusID)
                            {
                                // We could have disconnected/online nodes mixed
                                ok = ok && (deviceName == ToolkitLocale.ProductNames[58]);
                            }
                            else
                            {
                                // Any other ID must not belong to a radio node, TCP slave or RTU
                                // slave whose type differs from the selected entry's type.
                                ok = ok &&
                                     GetModbusIDs_CheckRadioNodes(modbus, deviceType) &&
                                     GetModbusIDs_CheckModbusTCPClient(modbus, deviceType) &&
                                     GetModbusIDs_CheckModbusClient(modbus, deviceType);
                            }

                        }
                    }
                    else if (modbusPart.Trim() != "" || modbusString.Length == 1)
                    {
                        ModbusIDs.Add(0);
                        ok = false;
                    }
                    continue;
                }
            }
            return ok;
        }

        /// <summary>
        /// Runs after each ID text change. It validates the text, colors the box, may move the
        /// combo to the device that owns a single typed ID, rechecks the remap start, syncs picker
        /// ticks and updates Apply. Moving the combo raises its SelectedIndexChanged handler, which
        /// refills both grids and may clear the text, which calls back here.
        /// </summary>
        private void Handle_TbModbus()
        {
            List<byte> modbusIDs;
			if (!GetModbusIDs(out modbusIDs))
			{
                btnApplyRegisters.Enabled = false;
                if (!string.IsNullOrEmpty(tbModbus.Text))
                {
                    bool failed = true;
                    // Only masters.
                    if (mode == Mode.ModbusClient)
                    {
                        tbModbus.BackColor = Color.Red;
                    }
                    // All modules except  ModbusClient.   
                    else if (modbusIDs.Count == 1)
                    {
                        // A single ID that failed the type checks, such as a node's ID typed while
                        // a header or another type is selected, selects that ID's entry instead of
                        // marking an error. Matches are sought among radio nodes, then TCP slaves,
                        // then RTU slaves, and each later match overrides the earlier one. So an
                        // ID used in both maps ends on the RTU server entry.
                        byte id = modbusIDs[0];
                        //check all header items for matching id
                        if (id == patriot.ModbusID)
                        {
                            cbDeviceType.SelectedIndex = cbDeviceType.Items.IndexOf(ToolkitLocale.ProductNames[58]);
                            failed = false;
                        }
                        else
                        {
                            foreach (RadioNode node in patriot.RadioNodes.List)
                            {
                                if (id == node.ModbusID && cbDeviceType.Items.IndexOf(sfReg.get_device_name(node.DeviceType)) >= 0)
                                {
                                    // When several nodes or map entries share the ID, the last
                                    // match found wins the selection. A node whose name is not in
                                    // the list is skipped.
                                    cbDeviceType.SelectedIndex = cbDeviceType.Items.IndexOf(sfReg.get_device_name(node.DeviceType));
                                    failed = false;
                                }
                            }

                            List<ushort> devs = new List<ushort>();
                            foreach (ModbusTCPClient.MapEntry entry in patriot.ModbusTCPClient.MapEntries)
                            {
                                bool insert = true;
                                //Check to see if this pld is in the list for this device type
                                foreach (ushort slaveID in devs)
                                {
                                    if (slaveID == entry.Path.SlaveID)
                                    {
                                        insert = false;
                                        break;
                                    }
                                }
                                if (insert)
                                {
                                    devs.Add(entry.Path.SlaveID);
                                    //Check to see if the slaveID matches the selected header
                                    if (id == entry.Path.SlaveID)
                                    {
                                        cbDeviceType.SelectedIndex = cbDeviceType.Items.IndexOf(sfReg.get_device_name((int)DevType.DEVICE_TYPE_MODBUS_TCP_SERVER));
                                        failed = false;
                                    }
                                }
                            }

                            devs.Clear();
                            foreach (ModbusClient.MapEntry entry in patriot.ModbusClient.MapEntries)
                            {
                                bool insert = true;
                                //Check to see if this pld is in the list for this device type
                                foreach (ushort slaveID in devs)
                                {
                                    if (slaveID == entry.Path.SlaveID)
                                    {
                                        insert = false;
                                        break;
                                    }
                                }
                                if (insert)
                                {
                                    devs.Add(entry.Path.SlaveID);
                                    //Check to see if the slaveID matches the selected header
                                    if (id == entry.Path.SlaveID)
                                    {
                                        cbDeviceType.SelectedIndex = cbDeviceType.Items.IndexOf(sfReg.get_device_name((int)DevType.DEVICE_TYPE_MODBUS_RTU_SERVER));
                                        failed = false;
                                    }
                                }
                            }
                        }
                    }
                    else if (modbusIDs.Count > 1 && !modbusIDs.Contains(0))
                    {

                        // Several well-formed IDs that don't fit one device type cannot be
                        // resolved to one entry, so a warning is shown and the box turns red. If
                        // any part was malformed (a 0 in the list), the box only turns red.
                        frmDialog frmWarning = new frmDialog("All Modbus IDs must be disconnected nodes or of the same device type",
                            "Invalid Modbus IDs",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        frmWarning.ShowDialog();
                    }
                    if (failed)
                    {
                        tbModbus.BackColor = Color.Red;
                    }
                }
			}
			else
			{
                // Only valid text restores the normal background. The paths above that move the
                // combo leave the color as it was.
                tbModbus.BackColor = SystemColors.Window;
            }

            if(panelRemap.Visible)
            {
                // The allowed start range depends on the number of IDs, so it is rechecked
                // whenever the ID text changes.
                tbStartRemapAddress_TextChanged(this, new EventArgs());
            }
            // Picker rows are ticked to match the IDs now in the text, even when the text is
            // invalid.
            CheckModbusPickerSelections(modbusIDs);
            CheckApplyState();
        }
        #endregion Functions

        #region Control Event Handlers
        private void tbModbus_TextChanged(object sender, EventArgs e)
        {
            Handle_TbModbus();
        }

        /// <summary>
        /// Ticks every picker row whose ID equals one of the IDs and unticks the rest. IDs are
        /// compared as strings, so it doesn't matter whether a row holds a number or its text.
        /// Example: ids [5] over rows 5, 7 and 5 ticks both rows holding 5 and unticks 7.
        /// </summary>
        private void CheckModbusPickerSelections(List<byte> ids)
        {
            List<int> foundRows = new List<int>();
            foreach (byte id in ids)
            {
                for(int rowNum = 0; rowNum < dgvModbusPicker.RowCount; rowNum++)
                {
                    if (id.ToString() == dgvModbusPicker[ColModbus.Index, rowNum].Value.ToString())
                    {
                        foundRows.Add(rowNum);
                        // for Mono: it raises CellValueChanged also for a value equal to the old one, which calls back here
                        if (!true.Equals(dgvModbusPicker[ColSelect.Index, rowNum].Value))
                            dgvModbusPicker[ColSelect.Index, rowNum].Value = true;
                    }
                }
            }
            for(int rowNum = 0; rowNum < dgvModbusPicker.RowCount; rowNum++)
            {
                // A row holding null or true is set to false; a row already false is not written.
                if (!foundRows.Contains(rowNum) && !false.Equals(dgvModbusPicker[ColSelect.Index, rowNum].Value))
                {
                    dgvModbusPicker[ColSelect.Index, rowNum].Value = false;
                }
            }
        }

        /// <summary>
        /// Any selection first clears the register grid. A blank separator is skipped by moving to
        /// the next entry, which raises this handler again. No list ends with a blank, so the index
        /// stays in range.
        /// </summary>
        private void cbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvAddressHelper.Rows.Clear();
			if (string.IsNullOrEmpty((string)cbDeviceType.Items[cbDeviceType.SelectedIndex]))
			{
				cbDeviceType.SelectedIndex++;
				return;
			}

			// For a product entry, the picker is filled before the register table because
			// FillModbusSelect may clear the ID text, which FillAddressTable reads for the TCP and
			// RTU server entries.
			if (Device_Types[cbDeviceType.SelectedIndex] != DevType.DEVICE_TYPE_NONE)
			{
				tbModbus.Enabled = true;
				dgvAddressHelper.Visible = true;
				FillModbusSelect();
				FillAddressTable();
			}
			else if(mode != Mode.ModbusClient)
            {
				// For a header outside ModbusClient mode, the ID box is locked, the filters and
				// register grid are hidden, and the picker gets the whole table. Ticking a row
				// still writes the box, which lets Handle_TbModbus jump to that ID's device. In
				// ModbusClient mode a header only clears the grid.
				tbModbus.Enabled = false;
				dgvAddressHelper.Visible = false;

				lblShowFilter.Visible = cbStatusIO.Visible = cbOutputModules.Visible = cbModbusIDPresent.Visible = cbRemappedRegisters.Visible = cbRSDControlRegisters.Visible = cbAGASensor.Visible = cbWellControl.Visible = false;
				dgvModbusPicker.Visible = true;

                this.tableLayoutAddressPicker.RowStyles[0].Height = 100;
                this.tableLayoutAddressPicker.RowStyles[1].Height = 0;

				FillModbusPickerWithAllOnline();
			}
		}

        private void CheckApplyState()
        {
            // Apply needs a non-empty ID box that is not red. When the remap panel shows, the
            // start address must also be non-empty and not red.
            btnApplyRegisters.Enabled = (!string.IsNullOrEmpty(tbModbus.Text) &&                                            //Modbus Text isnt empty
                                            tbModbus.BackColor != Color.Red &&                                              //Modbus Textbox doesnt have Red background
                                            (!panelRemap.Visible || (!string.IsNullOrEmpty(tbStartRemapAddress.Text) && //Remaps start value isnt empty
                                                                     tbStartRemapAddress.BackColor != Color.Red)));     //Remap start value doesnt have red background
        }

        /// <summary>
        /// Rechecks the IDs, fills ReturnData and closes with OK. If the IDs no longer pass, the
        /// click does nothing.
        /// </summary>
        private void btnApplyRegisters_Click(object sender, EventArgs e)
        {
            List<byte> modbusIDs;
            if(GetModbusIDs(out modbusIDs))
            { 
                ReturnData = new AddressHelperData();
                // When the PATRIoT's own ID is included, the result is marked as the PATRIoT.
                // GetModbusIDs accepts that ID only while the PATRIoT entry is selected.
                if (modbusIDs.Contains((byte)patriot.ModbusID))
                {
                    ReturnData.DeviceType = DeviceType.DEVICE_PATRIOT;
                }
                else
                {
                    ReturnData.DeviceType = DeviceType.GetDeviceTypeObject((int)Device_Types[cbDeviceType.SelectedIndex]);
                }
                ReturnData.ModbusIDs = modbusIDs;
                ReturnData.AddressData = new List<AddressData>();
                ReturnData.ModeData = new ModeData();
                if (panelRemap.Visible)
                {
                    // This relies on Apply being enabled only when the start text is non-empty and
                    // not red. The remap validator turns any non-empty text red unless it parses
                    // as a ushort.
                    ReturnData.ModeData.RemapStart = ushort.Parse(tbStartRemapAddress.Text);
                }

                for (int i = 0; i < dgvAddressHelper.Rows.Count; i++)
                {
                    ushort addressReturn;
                    RegisterType regTypeReturn;
                    DataType dataTypeReturn;
                    // Rows are parsed back from their cell text. A ticked row whose address,
                    // register type or data type text fails to parse is dropped without notice.
                    // The data type cell holds GetDatatypeFromMBType's result, so
                    // DataType.TryParse must accept that text.
                    if (bool.Parse(dgvAddressHelper[ColCheckboxes.Index, i].Value.ToString()))
                    {
                        if (ushort.TryParse(dgvAddressHelper[ColAddress.Index, i].Value.ToString(), out addressReturn) &&
                            RegisterType.TryParse(dgvAddressHelper[ColRegisterType.Index, i].Value.ToString(), out regTypeReturn) &&
                            DataType.TryParse(dgvAddressHelper[ColDataType.Index, i].Value.ToString(), out dataTypeReturn))
                        {
                            AddressData returnAddr = new AddressData();
                            returnAddr.Address = addressReturn;
                            returnAddr.RegType = regTypeReturn;
                            returnAddr.DataType = dataTypeReturn;
                            returnAddr.Description = dgvAddressHelper[ColDescription.Index, i].Value.ToString();
                            ReturnData.AddressData.Add(returnAddr);
                        }
                    }

                }

                // DialogResult is set before Close so the caller sees OK rather than the Cancel
                // default.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Counts the registers the ticked rows take up: one per row, plus one more for each 32-bit
        /// data type. Example: three ticked rows, one of them 32-bit, give 4.
        /// </summary>
        private ushort GetRegsNumChecked()
        {
            ushort numAddrReturns = 0;
            for (int i = 0; i < dgvAddressHelper.Rows.Count; i++)
            {
                if (bool.Parse(dgvAddressHelper[ColCheckboxes.Index, i].Value.ToString()))
                {
                    numAddrReturns++;
                    DataType dataTypeReturn;
                    if (DataType.TryParse(dgvAddressHelper[ColDataType.Index, i].Value.ToString(), out dataTypeReturn))
                    {
                        if (dataTypeReturn.Is32Bits)
                            numAddrReturns++;
                    }
                }
            }
            return numAddrReturns;
         }

        /// <summary>
        /// True when a comma-separated part equals the ID after trimming. "05" does not match 5, so
        /// such a part is never found or removed.
        /// </summary>
        private bool ModbusIsInTextbox(byte modbus)
        {
            string[] modbusStrings = tbModbus.Text.Split(SEPARATOR);
            foreach (string modbusString in modbusStrings)
            {
                if(modbusString.Trim() == modbus.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        private void dgvAddressHelper_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // ColSelect belongs to the picker grid. The test works here because ColSelect and
            // ColCheckboxes are both column 0 of their grids; moving either column stops the remap
            // start being rechecked when ticks change.
            if(e.ColumnIndex == ColSelect.Index && panelRemap.Visible)
            {
                tbStartRemapAddress_TextChanged(sender, new EventArgs());
            }
        }

        /// <summary>
        /// RTU server rows act as a single choice. Ticking one unticks the others, puts only its ID
        /// in the box and shows its client map; unticking it clears the box and the grid. The
        /// caller detaches the CellValueChanged handler, so these writes don't come back into it.
        /// </summary>
        private void handleModbusRTUServerSelection(int selectedRowIndex)
        {
            if ((bool)dgvModbusPicker[ColSelect.Index, selectedRowIndex].Value)
            {
                dgvAddressHelper.Rows.Clear();
                tbModbus.Text = "";
                //Modbus RTU Server is only 1 node per add, so when one is selected, the others are unselected
                for (int j = 0; j < dgvModbusPicker.Rows.Count; j++)
                {
                    int innerIndex = j;
                    var row = dgvModbusPicker.Rows[innerIndex];

                    if(selectedRowIndex != innerIndex && ((bool)dgvModbusPicker[ColSelect.Index, innerIndex].Value))
                    {
                        dgvModbusPicker[ColSelect.Index, innerIndex].Value = false;
                    }
                }

                // Writing the ID runs Handle_TbModbus, which may move the combo. FillAddressTable
                // then draws the map for the entry that is selected at that point.
                tbModbus.Text = dgvModbusPicker[ColModbus.Index, selectedRowIndex].Value.ToString();
                FillAddressTable();
            }
            else
            {
                dgvAddressHelper.Rows.Clear();
                tbModbus.Text = "";
            }
        }


        /// <summary>
        /// Keeps the ID text in step with picker ticks. A ticked row appends its ID once; an
        /// unticked row removes every copy. The text is then cleared of stray commas before
        /// Handle_TbModbus runs. Each assignment to tbModbus.Text also raises TextChanged and so
        /// Handle_TbModbus.
        /// </summary>
        private void dvgModbusPicker_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColSelect.Index && e.RowIndex >= 0)
            {
                // for Mono: it raises CellValueChanged for the values of a row being added, before the name is filled
                if (dgvModbusPicker[ColNodeName.Index, e.RowIndex].Value == null) return;
                string nodename = dgvModbusPicker[ColNodeName.Index, e.RowIndex].Value.ToString();
                //Handle the fill algo for the modbus rtu server
                if (!string.IsNullOrEmpty(nodename) && ToolkitLocale.ProductNames[60] == nodename)
                {
                    // Detached while the RTU selection writes other rows' ticks and the text, so
                    // those changes don't re-enter this handler.
                    dgvModbusPicker.CellValueChanged -= new DataGridViewCellEventHandler(dvgModbusPicker_CellValueChanged);
                    handleModbusRTUServerSelection(e.RowIndex);
                    dgvModbusPicker.CellValueChanged += new DataGridViewCellEventHandler(dvgModbusPicker_CellValueChanged);
                    return;
                }
                
                //Append/Remove the modbus id to/from the textbox
                byte modbus = byte.Parse(dgvModbusPicker[ColModbus.Index, e.RowIndex].Value.ToString());
                if (bool.Parse(dgvModbusPicker[ColSelect.Index, e.RowIndex].Value.ToString()))
                {
                    if (!ModbusIsInTextbox(modbus))
                    {
                        // Example: box "3" plus row 5 gives "3,5"; an empty box gives just "5".
                        if (!string.IsNullOrEmpty(tbModbus.Text))
                        {
                            tbModbus.Text += ',' + dgvModbusPicker[ColModbus.Index, e.RowIndex].Value.ToString();
                        }
                        else
                        {
                            tbModbus.Text += dgvModbusPicker[ColModbus.Index, e.RowIndex].Value.ToString();
                        }

                    }
                }
                else
                {
                    if (ModbusIsInTextbox(modbus))
                    {
                        string[] modbusValues = tbModbus.Text.Split(SEPARATOR);
                        for (int i = 0; i < modbusValues.Length; i++)
                        {
                            string modbusString = modbusValues[i];
                            if(modbusString.Trim() == modbus.ToString())
                            {
                                // startIndex is where the part begins: the lengths of the earlier
                                // parts plus one per comma. Example: removing 5 from "3,5,7" gives
                                // start 2 and leaves "3,,7", which the clean-up below turns into
                                // "3,7".
                                int startIndex = 0;
                                for(int k = 0; k < i; k++)
                                {
                                    startIndex += modbusValues[k].Length;
                                    startIndex += SEPARATOR.ToString().Length; //for ,
                                }
                                tbModbus.Text = tbModbus.Text.Remove(startIndex, modbusString.Length);
                                modbusValues = tbModbus.Text.Split(SEPARATOR);
                                // The text is resplit and the loop restarts from the first part (i
                                // becomes 0 after the increment), so a repeated copy of the ID is
                                // removed too.
                                i = -1;
                            }
                        }
                    }
                }

                //Clean up text
                tbModbus.Text = tbModbus.Text.Trim();
                // One pass of Replace merges the double comma a removal leaves. The trims below
                // drop a comma left at either end; e.g. removing 3 from "3,5" leaves ",5", which
                // becomes "5".
                tbModbus.Text = tbModbus.Text.Replace(",,", SEPARATOR.ToString());
                if (tbModbus.Text.EndsWith(SEPARATOR.ToString()))
                {
                    tbModbus.Text = tbModbus.Text.Remove(tbModbus.Text.Length - 1);
                }

                if(tbModbus.Text.StartsWith(SEPARATOR.ToString()))
                {
                    tbModbus.Text = tbModbus.Text.Remove(0, 1);
                }
                if(panelRemap.Visible)
                {
                    tbStartRemapAddress_TextChanged(sender, e);
                }
                Handle_TbModbus();
            }
        }
        /// <summary>
        /// Commits a tick as soon as the cell turns dirty, so CellValueChanged fires on the click
        /// rather than when the cell loses focus. A null current value is not committed.
        /// </summary>
        private void dgvAddressHelper_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvAddressHelper.IsCurrentCellDirty)
            {
                if(dgvAddressHelper.CurrentCell.Value != null)
                {
                    dgvAddressHelper.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// Same immediate commit for the picker's tick column, which drives
        /// dvgModbusPicker_CellValueChanged.
        /// </summary>
        private void dvgModbusPicker_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvModbusPicker.IsCurrentCellDirty)
            {
                if (dgvModbusPicker.CurrentCell.Value != null)
                {
                    dgvModbusPicker.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// Colors the start address box by whether the ticked registers for every ID fit in the
        /// remap window; an empty box is left uncolored. The sum is computed as an int, so a large
        /// count cannot wrap past 65535.
        /// </summary>
        private void tbStartRemapAddress_TextChanged(object sender, EventArgs e)
        {
            List<byte> modbusIDs;
            GetModbusIDs(out modbusIDs);
            // Remap_Float: the start must be even and at least 5000, and start plus 2 × registers
            // × IDs must not pass 6999. Example: two ticked 16-bit rows and one ID need 4, so 6994
            // passes (6998) and 6996 fails (7000).
            if (mode == Mode.Remap_Float)
            {
                ushort startAddress;
                if (ushort.TryParse(tbStartRemapAddress.Text, out startAddress) &&
                    startAddress % 2 == 0 &&
                    ((startAddress + (GetRegsNumChecked() * modbusIDs.Count * 2) <= (ushort)6999) && startAddress >= 5000))
                {
                    tbStartRemapAddress.BackColor = SystemColors.Window;
                }
                else
                {
                    if (!string.IsNullOrEmpty(tbStartRemapAddress.Text))
                    {
                        tbStartRemapAddress.BackColor = Color.Red;
                    }
                }
            }
            else if (mode == Mode.Remap_Standard)
            {
                ushort startAddress;
                // Remap_Standard: the start must be at least 5000, and start plus registers × IDs
                // at most 7000. Example: four registers for two IDs need 8, so 6992 passes and
                // 6993 fails. Failed ID parts still count, so an empty ID box counts as one ID.
                if (ushort.TryParse(tbStartRemapAddress.Text, out startAddress) && ((startAddress + (GetRegsNumChecked() * modbusIDs.Count) <= (ushort)7000) && startAddress >= 5000))
                {
                    tbStartRemapAddress.BackColor = SystemColors.Window;
                }
                else
                {
                    if (!string.IsNullOrEmpty(tbStartRemapAddress.Text))
                    {
                        tbStartRemapAddress.BackColor = Color.Red;
                    }
                }
            }
            // In Standard and ModbusClient modes no range check is made; only the Apply state is
            // refreshed.
            CheckApplyState();
        }

        private void cbOutputModules_CheckedChanged(object sender, EventArgs e)
        {
            // Each filter box rebuilds the register table, which also drops every tick made so
            // far.
            FillAddressTable();
        }

        private void cbRemappedRegisters_CheckedChanged(object sender, EventArgs e)
        {
            // Only a user in Standard mode can toggle this box, the one mode where it is both
            // shown and enabled.
            FillAddressTable();
        }

        private void cbRSDControlRegisters_CheckedChanged(object sender, EventArgs e)
        {
            FillAddressTable();
        }

        private void cbModbusIDPresent_CheckedChanged(object sender, EventArgs e)
        {
            FillAddressTable();
        }

        private void cbStatusIO_CheckedChanged(object sender, EventArgs e)
        {
            FillAddressTable();
        }

        private void cbAGASensor_CheckedChanged(object sender, EventArgs e)
        {
            FillAddressTable();
        }

        private void cbWellControl_CheckedChanged(object sender, EventArgs e)
        {
            FillAddressTable();
        }

        private void dgvAddressHelper_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // When one of several selected tick cells is clicked, its new value is copied to all
            // of them. The set was captured on mouse down, before the click changed the selection.
            // A click outside that set changes only the one cell.
            if (e.ColumnIndex == ColCheckboxes.Index && e.RowIndex >= 0)
            {
                DataGridViewCheckBoxCell cellChecked = (DataGridViewCheckBoxCell)dgvAddressHelper.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (AddressSelectedCheckboxes.Contains(cellChecked))
                {
                    bool checkboxvalue = (bool)cellChecked.Value;
                    foreach (DataGridViewCheckBoxCell checkboxcell in AddressSelectedCheckboxes)
                    {
                        checkboxcell.Value = checkboxvalue;
                    }
                }
            }
        }

        private void dgvAddressHelper_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Runs before the click alters the selection, so it records the tick cells selected at
            // that moment. The list is rebuilt on every press.
            AddressSelectedCheckboxes.Clear();
            foreach (DataGridViewCell cell in dgvAddressHelper.SelectedCells)
            {
                if (cell.ColumnIndex == ColCheckboxes.Index)
                {
                    AddressSelectedCheckboxes.Add((DataGridViewCheckBoxCell)cell);
                }
            }
        }
        #endregion Control Event Handlers
    }
}
