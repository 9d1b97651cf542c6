/*
 * Turns the text lines that the gateway reports about its Modbus devices and radio routes into
 * grid rows, register-view fields and remote-configuration state. parse_mb_info stages one row per
 * device line in mbinfo_rows and adds a log node. update_mb_info_modbusDeviceList then merges
 * those staged rows into deviceList and re-sorts it. parse_mb_show fills the register view or the
 * config fields for one device and stores the radio address that parse_route_show later compares
 * against, so a show line must be handled before its route line. Route parsing and send_node_data
 * look up hop addresses in deviceList, and convert_log_timestamps rewrites the relative times in
 * the log grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SyreMex
{
	public partial class frmGW : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_Gateway
	{
		#region Show Nodes Delegates

		/// <summary>
		/// Expects at least five space-separated tokens with tokens[1] parsing as a byte Modbus
		/// address; every later token is read as a key=value pair, and a line that fails these
		/// checks adds nothing.
		/// </summary>
		void parse_mb_info(string line)
		{
			string[] tokens = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			byte modbusAddr = 0;
			byte deviceType = 255;
			int nodeAddr = 0;
			int numRegs = 0;
			int checkin = 0;
			int ttl = 0;
			int batt = 0;
			int rssi = 0;
			int nodeVerMain = 0;
			int nodeVerMinor = 0;
			decimal n_fw_ver = .1M;
			decimal r_fw_ver = .1M;
			string nodefw = "";
			string radiofw = "";
			string nodename = "";
			int checkin_ttl_val = 0;
			string ckin_ttl = "";
			string checkin_str = "";
			Color checkin_color = Color.LimeGreen;
			Color rssi_color = Color.White;

			if (tokens.Length >= 5 && byte.TryParse(tokens[1], out modbusAddr))
			{
				for (int tokenIndex = 2; tokenIndex < tokens.Length; ++tokenIndex)
				{
					// Because empty entries are removed, a token like "node=" gives one part and
					// "a=b=c" gives three, so both are skipped by the length check.
					string[] subTokens = tokens[tokenIndex].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
					if (subTokens.Length == 2)
					{
						switch (subTokens[0])
						{
							case "node": int.TryParse(subTokens[1], out nodeAddr); break;
							case "checkin":
								// Inside the switch, continue moves on to the next token, which
								// skips the formatting when the value is not a number.
								if (!int.TryParse(subTokens[1], out checkin))
									continue;
								// Whole minutes are shown in minutes, anything else in seconds:
								// 120 gives "2 min", while 90 gives "90 sec" and 45 gives "45
								// sec".
								if (checkin < 60 || checkin % 60 != 0)
									checkin_str = checkin.ToString() + " sec";
								else
									checkin_str = (checkin / 60).ToString() + " min";
								// Expected TTL ceiling, using integer division: checkin 60 gives
								// 60*5/60+2 = 7, checkin 30 gives 4, and checkin 600 gives 52.
								checkin_ttl_val = (checkin * 5 / 60) + 2;
								break;
							case "ttl":
								int.TryParse(subTokens[1], out ttl);
								break;
							case "RSSI":
								if (!int.TryParse(subTokens[1], out rssi))
									continue;
								// RSSI of -75 or higher is green, -76 to -90 is yellow, and
								// anything below -90 is red.
								if (rssi >= -75)
									rssi_color = Color.LimeGreen;
								else if (rssi >= -90)
									rssi_color = Color.Yellow;
								else
									rssi_color = Color.Red;
								break;
							case "Batt": int.TryParse(subTokens[1], out batt); break;
							case "NumRegs": int.TryParse(subTokens[1], out numRegs); break;
							case "Name": nodename = subTokens[1]; break;
							case "NodeVer":
								// After a leading 'r' is stripped, the minor part counts as
								// hundredths: "r1.5" gives 1 + 5/100 = 1.05 and "r1.25" gives
								// 1.25. Text without exactly one dot is parsed as a decimal in the
								// current culture. subTokens is reused for the split parts here.
								subTokens[1] = subTokens[1].TrimStart(new char[] { 'r' });
								subTokens = subTokens[1].Split(new char[] { '.' });
								if (subTokens.Length == 2)
								{
									int.TryParse(subTokens[0], out nodeVerMain);
									int.TryParse(subTokens[1], out nodeVerMinor);
									n_fw_ver = (decimal)nodeVerMain + (decimal)nodeVerMinor / 100M;
								}
								else
									decimal.TryParse(subTokens[0].TrimStart(new char[] { 'r' }), out n_fw_ver);
								nodefw = n_fw_ver.ToString("0.00");
								break;
							case "RadioVer":
								// Parsed in the invariant culture after stripping a leading v or
								// V. A value of 128 or more is reduced by 128 and marked sleeping,
								// so 129.5 shows as 1.50 (sleeping).
								decimal.TryParse(subTokens[1].TrimStart(new char[] { 'v', 'V' }), NumberStyles.Any, CultureInfo.InvariantCulture, out r_fw_ver);
								if (r_fw_ver >= 128.0M)
								{
									r_fw_ver = r_fw_ver - 128.0M;
									radiofw = r_fw_ver.ToString("F2", CultureInfo.CurrentCulture) + " (sleeping)";
								}
								else
									radiofw = r_fw_ver.ToString("F2", CultureInfo.CurrentCulture);
								break;
							case "Type": byte.TryParse(subTokens[1], out deviceType); break;
						}
					}
				}

				// The check-in color is only worked out when both ttl and the ceiling are nonzero;
				// otherwise the TTL/ceiling text stays empty and the color stays LimeGreen.
				if (ttl != 0 && checkin_ttl_val != 0)
				{
					ckin_ttl = ttl.ToString() + "/" + checkin_ttl_val.ToString();
					// Gives the check-in interval in whole minutes, with at least 1 for intervals
					// under a minute: 90 seconds gives 1, and 600 gives 10.
					int checkin_type = checkin;
					if (checkin < 60)
						checkin_type = 1;
					else
						checkin_type = checkin / 60;
					
					// Ceilings 2 to 5 come from check-ins under 48 seconds and use fixed TTL
					// limits; larger ceilings use thresholds that scale with the interval.
					switch (checkin_ttl_val)
					{
						case 2:
							break;
						case 3:
							if (ttl < 2)
								checkin_color = Color.Orange;
							break;
						case 4:
						case 5:
							if (ttl < 2)
								checkin_color = Color.Orange;
							else if (ttl < 3)
								checkin_color = Color.Yellow;
							break;
						default:
							// For checkin 600 (ceiling 52, type 10), TTL below 21 is red, below 31
							// orange and below 41 yellow. For checkin 60 (ceiling 7, type 1), the
							// limits are 3, 4 and 5.
							if (ttl < checkin_ttl_val - 1 - 3 * checkin_type)
								checkin_color = Color.Red;
							else if (ttl < checkin_ttl_val - 1 - 2 * checkin_type)
								checkin_color = Color.Orange;
							else if (ttl < checkin_ttl_val - 1 - checkin_type)
								checkin_color = Color.Yellow;
							break;
					}
				}

				// batt is divided by 1000 for the voltage column, so 3600 is shown as "3.600".
				float voltage = batt / 1000.0f;
				// Column order matters: the style lines below color cells 4, 5 and 7, which hold
				// RSSI, voltage and the TTL/ceiling text. The last cell records whether this
				// address is the device under remote configuration.
				string[] rows = {	modbusAddr.ToString(),
													nodeAddr.ToString(),
													sfReg.get_device_abbrev_name(deviceType),
													nodename,
													rssi.ToString(),
													voltage.ToString("0.000"),
													checkin_str,
													ckin_ttl,
													ttl.ToString(),
													nodefw,
													radiofw,
													(modbusAddr == configModbusDevice).ToString() };

				DataGridViewRow newRow = new DataGridViewRow();
				newRow.CreateCells(deviceList, (object[])rows);
				newRow.Cells[4].Style.BackColor = rssi_color;
				newRow.Cells[5].Style.BackColor = getBatteryCellColor(batt);
				newRow.Cells[7].Style.BackColor = checkin_color;
				// Rows are only staged here; they reach the grid when
				// update_mb_info_modbusDeviceList merges them.
				mbinfo_rows.Add(newRow);
				frmGW_log.Node mbInfoNode = new frmGW_log.Node();
				mbInfoNode.modbusID = modbusAddr.ToString();
				mbInfoNode.rssi = rssi.ToString();
				mbInfoNode.supplyVoltage = voltage.ToString();
				mbInfoNode.type = " "+sfReg.get_device_abbrev_name(deviceType);
				frmGW_log.mbInfoNodes.Add(mbInfoNode);
			}
		}

		/// <summary>
		/// Rows are matched on cell 0, the Modbus address text. A matching grid row gets the values
		/// and styles of every cell except the last copied over. A grid row with no match is
		/// removed, and --i keeps the index on the row that shifted into that slot.
		/// </summary>
		void update_mb_info_modbusDeviceList()
		{
			// cleanup missing nodes
			for (int i = 0; i < deviceList.Rows.Count; ++i)
			{
				bool remove = true;
				for (int j = 0; j < mbinfo_rows.Count; ++j)
				{
					if (deviceList.Rows[i].Cells[0].Value.ToString() == ((DataGridViewRow)mbinfo_rows[j]).Cells[0].Value.ToString())
					{
						remove = false;
						for (int k = 0; k < deviceList.Rows[i].Cells.Count - 1; ++k)
						{
							deviceList.Rows[i].Cells[k].Value = ((DataGridViewRow)mbinfo_rows[j]).Cells[k].Value;
							deviceList.Rows[i].Cells[k].Style = ((DataGridViewRow)mbinfo_rows[j]).Cells[k].Style;
						}
					}
				}
				if (remove)
				{
					deviceList.Rows.RemoveAt(i);
					--i;
				}
			}
			// add nodes not found
			for (int i = 0; i < mbinfo_rows.Count; ++i)
			{
				bool exists = false;
				for (int j = 0; j < deviceList.Rows.Count; ++j)
				{
					// An address not yet in the grid is added as the staged row object itself.
					if (((DataGridViewRow)mbinfo_rows[i]).Cells[0].Value.ToString() == deviceList.Rows[j].Cells[0].Value.ToString())
					{
						exists = true;
						break;
					}
				}
				if (!exists)
					deviceList.Rows.Add((DataGridViewRow)mbinfo_rows[i]);
			}
			// Keeps the user's sort column and direction; with no sort set, sorts ascending by the
			// "device" column.
			if (deviceList.SortedColumn == null || deviceList.SortOrder == SortOrder.None)
				deviceList.Sort(deviceList.Columns["device"], ListSortDirection.Ascending);
			else if (deviceList.SortOrder == SortOrder.Descending)
				deviceList.Sort(deviceList.SortedColumn, ListSortDirection.Descending);
			else
				deviceList.Sort(deviceList.SortedColumn, ListSortDirection.Ascending);
		}

		/// <summary>
		/// Reads the same key=value format as parse_mb_info, but sends the results to the register
		/// view (when updatingRegView) and to the config fields (when remoteConfigTarget). The node
		/// value is stored in RouteShow_RadioAddress, which parse_route_show matches against.
		/// </summary>
		void parse_mb_show(string line, bool updatingRegView, bool remoteConfigTarget)
		{
			string[] tokens = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			byte modbusAddr = 0;
			byte deviceType = 0xff;
			int nodeAddr = 0;
			int numRegs = 0;
			int checkin = 0;
			int ttl = 0;
			int batt = 0;
			int rssi = 0;
			int nodeVerMain = 0;
			int nodeVerMinor = 0;
			decimal n_fw_ver = .1M;
			decimal r_fw_ver = .1M;
			string nodefw = "";
			string radiofw = "";
			string nodename = "";

			if (tokens.Length >= 5 && byte.TryParse(tokens[1], out modbusAddr))
			{
				for (int tokenIndex = 2; tokenIndex < tokens.Length; ++tokenIndex)
				{
					string[] subTokens = tokens[tokenIndex].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
					if (subTokens.Length == 2)
					{
						switch (subTokens[0])
						{
							case "node": int.TryParse(subTokens[1], out nodeAddr); RouteShow_RadioAddress = nodeAddr;  break;
							case "checkin": int.TryParse(subTokens[1], out checkin); break;
							case "ttl": int.TryParse(subTokens[1], out ttl); break;
							case "RSSI": int.TryParse(subTokens[1], out rssi); break;
							case "Batt": int.TryParse(subTokens[1], out batt); break;
							case "NumRegs": int.TryParse(subTokens[1], out numRegs); break;
							case "Name": nodename = subTokens[1]; break;
							case "NodeVer":
								subTokens[1] = subTokens[1].TrimStart(new char[] { 'r' });
								subTokens = subTokens[1].Split(new char[] { '.' });
								if (subTokens.Length == 2)
								{
									int.TryParse(subTokens[0], out nodeVerMain);
									int.TryParse(subTokens[1], out nodeVerMinor);
									n_fw_ver = (decimal)nodeVerMain + (decimal)nodeVerMinor / 100M;
								}
								else
									decimal.TryParse(subTokens[0].TrimStart(new char[] { 'r' }), out n_fw_ver);
								nodefw = n_fw_ver.ToString("0.00");
								break;
							case "RadioVer":
								decimal.TryParse(subTokens[1].TrimStart(new char[] { 'v', 'V' }), NumberStyles.Any, CultureInfo.InvariantCulture, out r_fw_ver);
								if (r_fw_ver >= 128.0M)
								{
									r_fw_ver = r_fw_ver - 128.0M;
									radiofw = r_fw_ver.ToString("F2", CultureInfo.CurrentCulture) + " (sleeping)";
									// The sleeping flag from the radio version sets
									// config_isSleeper only for the remote-configuration target.
									if (remoteConfigTarget)
										config_isSleeper = true;
								}
								else
								{
									radiofw = r_fw_ver.ToString("F2", CultureInfo.CurrentCulture);
									if (remoteConfigTarget)
										config_isSleeper = false;
								}
								break;
							case "Type": byte.TryParse(subTokens[1], out deviceType); break;
						}
					}
				}

				// The matching grid row is only used to supply cell 1 as a fallback when the line
				// carries no Name.
				if (curRegisterView != null && updatingRegView)
				{
					DataGridViewRow viewRow = null;
					foreach (DataGridViewRow dgRow in deviceList.Rows)
					{
						if (dgRow.Cells[0].Value.ToString() == modbusAddr.ToString())
						{
							viewRow = dgRow;
							break;
						}
					}
					curRegisterView.deviceType = deviceType;
					curRegisterView.tbNodeType.Text = sfReg.get_device_name(deviceType);
					curRegisterView.tbModbusid.Text = modbusAddr.ToString();
					if (!String.IsNullOrEmpty(nodename))
						curRegisterView.tbNodeName.Text = nodename;
					else
					{
						if (viewRow != null)
							curRegisterView.tbNodeName.Text = viewRow.Cells[1].Value.ToString();
					}
					curRegisterView.tbNodeAddr.Text = nodeAddr.ToString();
					curRegisterView.tbBattVolt.Text = decimal.Round((decimal)batt / 1000M, 3).ToString() + " V";
					curRegisterView.tbRSSI.Text = rssi.ToString() + " dBm";
					// Type, battery and RSSI are added as registers 65535, 65532 and 65531, and
					// type is skipped when it is still 255. During auto refresh they are queued in
					// regDataList instead of being added to the view directly.
					if (!bAutoRefreshActive)
					{
						if (deviceType != 255)
							curRegisterView.addRegister(new string[] { "65535", deviceType.ToString() });
						curRegisterView.addRegister(new string[] { "65532", batt.ToString() });
						curRegisterView.addRegister(new string[] { "65531", rssi.ToString() });
					}
					else
					{
						if (deviceType != 255)
							regDataList.Add(new RegData("65535", deviceType.ToString()));
						regDataList.Add(new RegData("65532", batt.ToString()));
						regDataList.Add(new RegData("65531", rssi.ToString()));
					}
				}

				// Copies the parsed versions, address and product name into the remote-config
				// fields and writes a one-line summary to the config log.
				if (remoteConfigTarget)
				{
					configDeviceType = deviceType;
					configNodeAddress = nodeAddr;
					configMainVerNum = n_fw_ver;
					configMainVer = nodefw;
					configRadioVerNum = r_fw_ver;
					configRadioVerNum_display = radiofw;
					configProduct = sfReg.get_device_name(deviceType);
					GWConfiglog.AppendToLog("Modbus Information: Modbus ID="+configModbusDevice.ToString() + ",Node Address="+configNodeAddress.ToString() + ",Device Type="+configProduct + ",MainFirmware="+configMainVer + ",RadioFirmware=" + configRadioVerNum_display , true);
				}
			}
			else if (tokens.Length >= 2 && byte.TryParse(tokens[1], out modbusAddr))
			{
				// A line with fewer than five tokens is only used when its address is the
				// gateway's own. The view then shows type 247 and takes the node address and
				// battery text from gwconfiglist items 6 and 1.
				if (gwModbusID == modbusAddr && curRegisterView != null && updatingRegView)
				{
					curRegisterView.deviceType = 247;
					curRegisterView.tbNodeType.Text = sfReg.get_device_name(247);
					curRegisterView.tbModbusid.Text = modbusAddr.ToString();
					curRegisterView.tbNodeName.Text = "";
					curRegisterView.tbNodeAddr.Text = gwconfiglist.Items[6].SubItems[1].Text;
					curRegisterView.tbBattVolt.Text = gwconfiglist.Items[1].SubItems[1].Text;
					curRegisterView.tbRSSI.Text = "";
					curRegisterView.noderoute.Text = "Gateway";
				}
			}
		}

		/// <summary>
		/// Needs at least four tokens, with tokens[1] as the register and tokens[3] as its value.
		/// Outside auto refresh, the default register map is reapplied after each register is
		/// added.
		/// </summary>
		void parse_mb_show_register(string line)
		{
			char[] delims = { ' ' };
			string[] tokens = line.Split(delims, StringSplitOptions.RemoveEmptyEntries);

			if (tokens.Length >= 4)
			{
				if (bAutoRefreshActive)
				{
					RegData current = new RegData(tokens[1], tokens[3]);
					regDataList.Add(current);
				}
				else
				{
					curRegisterView.addRegister(new string[] { tokens[1], tokens[3] });
					curRegisterView.applyDefaultRegisterMap(true);
				}
			}
		}

		/// <summary>
		/// Scans every row, and only rows whose main and radio firmware cells are both non-empty
		/// count. The last matching row wins, the result reads "type\nMBID: x\nRSSI: y", and it is
		/// "" when no row matches.
		/// </summary>
		public string send_node_data(string address)
		{
			string data = "";
			foreach (DataGridViewRow dgRow in deviceList.Rows)
			{
				if (dgRow.Cells["address"].Value.ToString() == address && String.IsNullOrEmpty(dgRow.Cells["mainFW"].Value.ToString()) == false && String.IsNullOrEmpty(dgRow.Cells["radFW"].Value.ToString()) == false)
					data = dgRow.Cells["type"].Value.ToString() + "\nMBID: " + dgRow.Cells["device"].Value.ToString()
						+ "\nRSSI: " + dgRow.Cells["rssi"].Value.ToString();
			}
			return data;
		}

		/// <summary>
		/// Needs at least six tokens, and the last one is key=hops. The hop string of every such
		/// line is appended to routeStrings, but the readable chain is built only for
		/// RouteShow_RadioAddress.
		/// </summary>
		void parse_route_show(string line, bool updatingRegView)
		{
			string[] tokens = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int radioAddr = 0;
			string routing = "";

			if (tokens.Length >= 6)
			{
				string[] subToken = tokens[tokens.Length - 1].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
				if (subToken.Length >= 2)
				{
					routeStrings.Add(subToken[subToken.Length - 1]);
				}

				if (int.TryParse(tokens[1], out radioAddr) && radioAddr == RouteShow_RadioAddress)
				{
					string[] multiNodeToken = tokens[tokens.Length - 1].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
					if (multiNodeToken.Length >= 2)
					{
						// Hops are separated by colons and each is "addr(rssi)". If address 12 has
						// no grid match, "12(-70):5(-80)" becomes "12 -- ( -70 dBm ) -- > 5 -- (
						// -80 dBm ) -- > GW ", with a hop's Modbus ID used in place of its address
						// when the grid has it.
						string[] subToken2 = multiNodeToken[multiNodeToken.Length - 1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
						foreach (string strChunk in subToken2)
						{
							string[] sigTok = strChunk.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
							if (sigTok.Length >= 2)
							{
								if (int.TryParse(sigTok[0], out radioAddr))
								{
									string node_name = radioAddr.ToString();
									foreach (DataGridViewRow dgRow in deviceList.Rows)
									{
										if (dgRow.Cells["address"].Value.ToString() == radioAddr.ToString() && String.IsNullOrEmpty(dgRow.Cells["mainFW"].Value.ToString()) == false && String.IsNullOrEmpty(dgRow.Cells["radFW"].Value.ToString()) == false)
										{
											node_name = dgRow.Cells["device"].Value.ToString();
											break;
										}
									}
									routing += node_name + " -- ( " + sigTok[1] + " dBm ) -- > ";
								}
							}
						}
						routing += "GW ";
					}

					if (curRegisterView != null && updatingRegView)
						curRegisterView.noderoute.Text = routing;
				}
			}
		}

		/// <summary>
		/// Handles only the route line for configNodeAddress. A hop list with one entry or none
		/// means the gateway wakes the device; otherwise the entry at index 1 is taken as the
		/// parent.
		/// </summary>
		void parse_route_show_remote_config(string line)
		{
			string[] tokens = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int radioAddr = 0;

			if (tokens.Length >= 6 && int.TryParse(tokens[1], out radioAddr) && radioAddr == configNodeAddress)
			{
				string[] multiNodeToken = tokens[tokens.Length - 1].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
				if (multiNodeToken.Length >= 2)
				{
					string[] subToken = multiNodeToken[multiNodeToken.Length - 1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
					if (subToken.Length <= 1)
					{
						configParentSupportsRemoteConfig = gw_radio_remote_config_supported;
						configParent = "the Gateway";
						GWConfiglog.AppendToLog("Route Information: Modbus ID "+configModbusDevice.ToString() +" must be woken up by "+configParent , true);
						return;
					}
					
					string[] sigTok = subToken[1].Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
					if (sigTok.Length >= 2)
					{
						if (int.TryParse(sigTok[0], out radioAddr))
						{
							// A parent found in the grid is named by its Modbus ID, and its
							// support depends on RadioSupportsRemoteWakeup for its radio firmware
							// text. That text is parsed in the current culture, the same culture
							// used to format it. A parent not in the grid is named by node address
							// and assumed to support remote configuration.
							foreach (DataGridViewRow dgRow in deviceList.Rows)
							{
								if (dgRow.Cells["address"].Value.ToString() == radioAddr.ToString() && String.IsNullOrEmpty(dgRow.Cells["mainFW"].Value.ToString()) == false && String.IsNullOrEmpty(dgRow.Cells["radFW"].Value.ToString()) == false)
								{
									configParent = "Modbus ID"+dgRow.Cells["device"].Value.ToString();
									decimal radVer_ = 0;
									if(decimal.TryParse(dgRow.Cells["radFW"].Value.ToString(), 	NumberStyles.Any, CultureInfo.CurrentCulture, out radVer_))
									{
										// check if parent is old firmware version
										if(frmMain.RadioSupportsRemoteWakeup(radVer_))
											configParentSupportsRemoteConfig = true;
										else
											configParentSupportsRemoteConfig = false;
									}
									else
										configParentSupportsRemoteConfig = false;

									GWConfiglog.AppendToLog("Route Information: Modbus ID " + configModbusDevice.ToString() + " must be woken up by " + configParent, true);
									return;
								}
							}
							configParent = "Node Address "+sigTok[0];
							configParentSupportsRemoteConfig = true;
							GWConfiglog.AppendToLog("Route Information: Modbus ID " + configModbusDevice.ToString() + " must be woken up by " + configParent, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks the log rows from the top and turns each relative "g" timespan into powerOnTime
		/// plus that offset: a power-on at 10:00 and "0:05:30" give 10:05:30. Rows with a null
		/// eventType are skipped, unparsable timestamps stay as they are, and the walk stops after
		/// converting the first POWERON row.
		/// </summary>
		void convert_log_timestamps(DateTime powerOnTime)
		{
			// Convert Relative log timestamps
			foreach (DataGridViewRow n in logWindow.logGridView.Rows)
			{
				if (n.Cells["eventType"].Value != null)
				{
					try
					{
						TimeSpan t = System.TimeSpan.ParseExact(n.Cells["timestamp"].Value.ToString(), "g", System.Globalization.CultureInfo.CurrentCulture);
						n.Cells["timestamp"].Value = powerOnTime.Add(t);
					}catch{ }

					if (n.Cells["eventType"].Value.ToString() == "POWERON")
						break;
				}
			}
		}
		#endregion 
	}
}
