/*
 * Manages the serial ports tab for two ports, stored at indexes 0 and 1 of patriot.Ports.Port,
 * plus the shared Modbus client timing fields. EnablePortsSettings decides which controls can be
 * used, based on offline mode, the device's Modbus client support and each port's selected
 * protocol. ClearPortsSettings blanks every field. FillPortsTab copies the full device
 * configuration in, while FillPort1Status and FillPort2Status refresh only enable and mode and
 * leave Yellow (edited) fields alone. After writing values, the fill methods call the change
 * handlers directly, so colouring and dependent enabling run even when no change event fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SFCore;

namespace SyreMex
{
    /// <summary>
    /// This partial class of frmPATRIoT has the parts
    /// related to processing and showing the different
    /// Serial Ports related tabs
    /// </summary>
    public partial class frmPATRIoT : IConfigParent
    {
        #region Ports Tab GUI Events Processing and Support
        /// <summary>
        /// The polling list opens offline or with Modbus client support. Polling can only run
        /// online and with that support. Defaults and refresh both need a live device.
        /// </summary>
        void EnablePortsSettings( bool bEnable )
        {
            // Buttons
            this.btnOpenModbusPollingList.Enabled = bEnable && ( patriot.SupportsModbusClient || offlineMode );
            this.btnRunModbusPolling.Enabled      = bEnable && patriot.SupportsModbusClient && ( offlineMode == false );
            this.btnSetToDefaultsPorts.Enabled    = bEnable && !offlineMode;
            this.btnRefreshPorts.Enabled          = bEnable && !offlineMode;

            // Called whether enabling or disabling, before the per-field states are set.
            btnApplyPorts_Refresh();

            // When enabling, each port's protocol selection decides which of its other controls
            // can be used.
            if ( bEnable )
            {
                this.cbPort1Enable.Enabled      = true;
                // Protocol index 2 turns off mode, baud rate, UART and the debug button. With no
                // protocol selected (-1), they stay enabled.
                this.comboPort1Mode.Enabled     = ( this.comboPort1Protocol.SelectedIndex != 2 );
                this.comboPort1Protocol.Enabled = true;
                this.comboPort1BaudRate.Enabled = ( this.comboPort1Protocol.SelectedIndex != 2 );
                this.comboPort1UART.Enabled     = ( this.comboPort1Protocol.SelectedIndex != 2 );   // Debug output module not support for UART
                this.tbPort1RespDelay.Enabled   = ( this.comboPort1Protocol.SelectedIndex == 0 );   // Enable only for Measurement Link
                this.btnShowPort1Debug.Enabled  = ( this.comboPort1Protocol.SelectedIndex != 2 );

                // Port 2 follows exactly the same protocol rules as port 1.
                this.cbPort2Enable.Enabled      = true;
                this.comboPort2Mode.Enabled     = ( this.comboPort2Protocol.SelectedIndex != 2 );
                this.comboPort2Protocol.Enabled = true;
                this.comboPort2BaudRate.Enabled = ( this.comboPort2Protocol.SelectedIndex != 2 );
                this.comboPort2UART.Enabled     = ( this.comboPort2Protocol.SelectedIndex != 2 );   // Debug output module not support for UART
                this.tbPort2RespDelay.Enabled   = ( this.comboPort2Protocol.SelectedIndex == 0 ); // Enable only for Measurement Link
                this.btnShowPort2Debug.Enabled  = ( this.comboPort2Protocol.SelectedIndex != 2 );

                // Offline, the timing fields are editable whatever the device's Modbus client
                // support.
                this.tbPollingInterval.Enabled  = ( patriot.SupportsModbusClient || offlineMode );
                this.tbReqDelay.Enabled         = ( patriot.SupportsModbusClient || offlineMode );
                this.tbRespTimeout.Enabled      = ( patriot.SupportsModbusClient || offlineMode );
            }
            else
            {
                // Disabling turns off every port control regardless of protocol. The values in the
                // controls are kept.
                this.cbPort1Enable.Enabled = false;
                this.comboPort1Mode.Enabled = false;
                this.comboPort1Protocol.Enabled = false;
                this.comboPort1BaudRate.Enabled = false;
                this.comboPort1UART.Enabled = false;
                this.tbPort1RespDelay.Enabled = false;
                this.btnShowPort1Debug.Enabled = false;

                this.cbPort2Enable.Enabled = false;
                this.comboPort2Mode.Enabled = false;
                this.comboPort2Protocol.Enabled = false;
                this.comboPort2BaudRate.Enabled = false;
                this.comboPort2UART.Enabled = false;
                this.tbPort2RespDelay.Enabled = false;
                this.btnShowPort2Debug.Enabled = false;
                
                this.tbPollingInterval.Enabled = false;
                this.tbReqDelay.Enabled = false;
                this.tbRespTimeout.Enabled = false;
            }
        }

        // Clear the ports tab settings
        private void ClearPortsSettings()
        {
            // Port1
            this.cbPort1Enable.CheckState       = CheckState.Indeterminate;
            // Back colours go back to Window, so no field is left marked as pending (Yellow) or
            // invalid (Red).
            this.cbPort1Enable.BackColor        = SystemColors.Window;
            // Index -1 removes the selection, so the box shows no option.
            this.comboPort1Mode.SelectedIndex   = -1;
            this.comboPort1Mode.BackColor       = SystemColors.Window;
            this.comboPort1Protocol.SelectedIndex = -1;
            this.comboPort1Protocol.BackColor   = System.Drawing.SystemColors.Window;
            this.comboPort1BaudRate.SelectedIndex = -1;
            this.comboPort1BaudRate.BackColor   = System.Drawing.SystemColors.Window;
            this.comboPort1UART.SelectedIndex   = -1;
            this.comboPort1UART.BackColor       = SystemColors.Window;
            // Response delay is blanked, not set to zero.
            tbPort1RespDelay.Text               = System.String.Empty;
            tbPort1RespDelay.BackColor          = SystemColors.Window;

            // Port2
            this.cbPort2Enable.CheckState = CheckState.Indeterminate;
            // The port 2 checkbox gets the same Indeterminate "no value" state as port 1.
            this.cbPort2Enable.BackColor = SystemColors.Window;
            this.comboPort2Mode.SelectedIndex = -1;
            this.comboPort2Mode.BackColor = SystemColors.Window;
            this.comboPort2Protocol.SelectedIndex = -1;
            this.comboPort2Protocol.BackColor = System.Drawing.SystemColors.Window;
            this.comboPort2BaudRate.SelectedIndex = -1;
            this.comboPort2BaudRate.BackColor = System.Drawing.SystemColors.Window;
            this.comboPort2UART.SelectedIndex = -1;
            this.comboPort2UART.BackColor = SystemColors.Window;
            tbPort2RespDelay.Text = System.String.Empty;
            tbPort2RespDelay.BackColor = SystemColors.Window;

            // Others
            this.tbPollingInterval.Text = System.String.Empty;
            // The shared timing fields are reset the same way as the port fields.
            this.tbPollingInterval.BackColor = System.Drawing.SystemColors.Window;
            this.tbReqDelay.Text = System.String.Empty;
            this.tbReqDelay.BackColor = System.Drawing.SystemColors.Window;
            this.tbRespTimeout.Text = System.String.Empty;
            this.tbRespTimeout.BackColor = System.Drawing.SystemColors.Window;
            // Runs last, after every ports field has been blanked.
            ClearModbusClientRegisters();
        }

        // Clear ports form
        private void ClearPortsTab()
        {
            // Clearing the tab consists only of clearing its settings.
            ClearPortsSettings();
        }

        /// <summary>
        /// Refreshes only port 1's enable state and mode from the device. Any control that is
        /// Yellow is skipped, so a pending user edit survives the refresh.
        /// </summary>
        private void FillPort1Status()
        {
            if ( this.cbPort1Enable.BackColor != Color.Yellow )
            {
                cbPort1Enable.Checked = this.patriot.Ports.Port[ 0 ].enabled;
                // The box ends up Checked or Unchecked, never Indeterminate.
                cbPort1Enable.CheckState = cbPort1Enable.Checked == true ? CheckState.Checked : CheckState.Unchecked;
                // Called directly because CheckedChanged is raised only when the value actually
                // changes, and the colour must be recomputed regardless.
                cbPort1Enable_CheckedChanged( this, new EventArgs() );
            }

            if ( this.comboPort1Mode.BackColor != Color.Yellow )
            {
                // Matches the mode's ToString text against the list items. A name not in the list
                // gives -1 and clears the selection.
                comboPort1Mode.SelectedIndex = comboPort1Mode.Items.IndexOf( patriot.Ports.Port[ 0 ].mode.ToString() );
                comboPort1Mode_SelectedIndexChanged( this, new EventArgs() );
            }
        }



        /// <summary>
        /// The port 2 counterpart, using Port[1] with the same Yellow skip.
        /// </summary>
        private void FillPort2Status()
        {
            if ( this.cbPort2Enable.BackColor != Color.Yellow )
            {
                cbPort2Enable.Checked = this.patriot.Ports.Port[ 1 ].enabled;
                cbPort2Enable.CheckState = cbPort2Enable.Checked == true ? CheckState.Checked : CheckState.Unchecked;
                cbPort2Enable_CheckedChanged( this, new EventArgs() );
            }

            if ( this.comboPort2Mode.BackColor != Color.Yellow )
            {
                comboPort2Mode.SelectedIndex = comboPort2Mode.Items.IndexOf( patriot.Ports.Port[ 1 ].mode.ToString() );
                comboPort2Mode_SelectedIndexChanged( this, new EventArgs() );
            }
        }

        // Hide the debug window when the port or its debugging is disabled
        private void updateModbusPort1DebugViewer()
        {
            // Hides port 1's debug window when the port or its debug flag is off. If no window has
            // been created, nothing happens. An enabled, debugging port keeps its window.
            if ( !this.patriot.Ports.Port[0].enabled || !this.patriot.Ports.Port[0].debug )
            {
                if ( mbDebugWindow[ 0 ] != null )
                {
                    // The menu check is cleared together with the hide, so the menu matches the
                    // window.
                    this.showPort1DebugToolStripMenuItem.Checked = false;
                    mbDebugWindow[ 0 ]?.Hide();
                }
            }
        }

        /// <summary>
        /// Same rule for port 2, using mbDebugWindow[1].
        /// </summary>
        private void updateModbusPort2DebugViewer()
        {
            if ( !this.patriot.Ports.Port[1].enabled || !this.patriot.Ports.Port[1].debug )
            {
                if ( mbDebugWindow[ 1 ] != null )
                {
                    this.showPort2DebugToolStripMenuItem.Checked = false;
                    mbDebugWindow[ 1 ]?.Hide();
                }
            }
        }

        // Apply read port config to GUI from the port properties
        private void FillPortsTab()
        {
            // Port1 Tab
            cbPort1Enable.Checked = this.patriot.Ports.Port[0].enabled;
            // Unlike FillPort1Status, this overwrites every port 1 field, pending edits included,
            // and resets the enable box's colour.
            cbPort1Enable.CheckState = patriot.Ports.Port[0].enabled == true ? CheckState.Checked : CheckState.Unchecked;
            cbPort1Enable.BackColor = SystemColors.Window;
            // A protocol name missing from the list leaves the protocol box unselected (-1).
            comboPort1Protocol.SelectedIndex = comboPort1Protocol.Items.IndexOf( patriot.Ports.Port[0].protocol.ToString() );

            // This means it's in Output Module mode
            if ( patriot.Ports.Port[0].protocol == Port.Protocol.OUTPUT_MODULE )
            {
                // An output-module port shows fixed values (RS232, 9600 baud, N81) and no response
                // delay, not the device's stored ones.
                comboPort1Mode.SelectedIndex     = comboPort1Mode.Items.IndexOf( Port.Mode.RS232.ToString() );
                comboPort1BaudRate.SelectedIndex = this.comboPort1BaudRate.Items.IndexOf( "9600" );
                comboPort1UART.SelectedIndex     = comboPort1UART.Items.IndexOf( Port.UART.N81.ToString() );
                tbPort1RespDelay.Text            = string.Empty;
            }
            else
            {
                comboPort1Mode.SelectedIndex     = comboPort1Mode.Items.IndexOf( patriot.Ports.Port[0].mode.ToString() );
                comboPort1BaudRate.SelectedIndex = this.comboPort1BaudRate.Items.IndexOf( patriot.Ports.Port[0].baud.ToString() );
                comboPort1UART.SelectedIndex     = comboPort1UART.Items.IndexOf( patriot.Ports.Port[0].uart.ToString() );
                // Response delay is shown only when the device supports port timing parameters;
                // otherwise the box is empty.
                tbPort1RespDelay.Text            = patriot.SupportsPortTimingParameters ?
                                                    patriot.Ports.Port[ 0 ].rsp_delay.ToString() : string.Empty;
            }

            // Enable or disable de modbus port settings
            comboPort1Protocol_SelectedIndexChanged( this,      new EventArgs() );
            // These handlers, like the protocol handler before them, run explicitly because
            // assigning a SelectedIndex or Text equal to the current one raises no event. Each
            // handler must see the values just loaded.
            comboPort1Mode_SelectedIndexChanged( this,          new EventArgs() );
            comboPort1BaudRate_SelectedIndexChanged( this,      new EventArgs() );
            comboPort1UART_SelectedIndexChanged( this,          new EventArgs() );
            tbPort1RespDelay_TextChanged( this,                 new EventArgs() );
            // Assigned after the handlers, so this value stands: enabled only for an enabled port
            // whose protocol is not OUTPUT_MODULE.
            this.btnShowPort1Debug.Enabled = patriot.Ports.Port[ 0 ].enabled &&
                  (int)( patriot.Ports.Port[ 0 ].protocol ) != (int)( Port.Protocol.OUTPUT_MODULE );
            
            // Hide the debug window if it is no longer needed
            this.updateModbusPort1DebugViewer();


            // Port2 Tab
            // ---------------------------------------------------------------
            cbPort2Enable.Checked = this.patriot.Ports.Port[ 1 ].enabled;
            // Port 2 repeats the same full overwrite using Port[1].
            cbPort2Enable.CheckState = patriot.Ports.Port[ 1 ].enabled == true ? CheckState.Checked : CheckState.Unchecked;
            cbPort2Enable.BackColor = SystemColors.Window;
            comboPort2Protocol.SelectedIndex = comboPort2Protocol.Items.IndexOf( patriot.Ports.Port[ 1 ].protocol.ToString() );

            // This means it's in Output Module mode
            if ( patriot.Ports.Port[ 1 ].protocol == Port.Protocol.OUTPUT_MODULE )
            {
                // The fixed output-module values are the same as for port 1.
                comboPort2Mode.SelectedIndex     = comboPort2Mode.Items.IndexOf( Port.Mode.RS232.ToString() );
                comboPort2BaudRate.SelectedIndex = this.comboPort2BaudRate.Items.IndexOf( "9600" );
                comboPort2UART.SelectedIndex     = this.comboPort2UART.Items.IndexOf( Port.UART.N81.ToString() );
                tbPort2RespDelay.Text            = string.Empty;
            }
            else
            {
                comboPort2Mode.SelectedIndex     = comboPort2Mode.Items.IndexOf( patriot.Ports.Port[ 1 ].mode.ToString() );
                comboPort2BaudRate.SelectedIndex = this.comboPort2BaudRate.Items.IndexOf( patriot.Ports.Port[ 1 ].baud.ToString() );
                comboPort2UART.SelectedIndex     = this.comboPort2UART.Items.IndexOf( patriot.Ports.Port[ 1 ].uart.ToString() );
                tbPort2RespDelay.Text            = patriot.SupportsPortTimingParameters ?
                                                    patriot.Ports.Port[ 1 ].rsp_delay.ToString() : string.Empty;
            }

            // Enable or disable de modbus port settings
            comboPort2Protocol_SelectedIndexChanged( this,      new EventArgs() );
            // The handlers run in the same order as for port 1, protocol first.
            comboPort2Mode_SelectedIndexChanged( this,          new EventArgs() );
            comboPort2BaudRate_SelectedIndexChanged( this,      new EventArgs() );
            comboPort2UART_SelectedIndexChanged( this,          new EventArgs() );
            tbPort2RespDelay_TextChanged( this,                 new EventArgs() );
            // Assigned last for the same reason as port 1's debug button.
            this.btnShowPort2Debug.Enabled = patriot.Ports.Port[ 1 ].enabled &&
                                             (int) ( patriot.Ports.Port[ 1 ].protocol ) !=
                                             (int) ( Port.Protocol.OUTPUT_MODULE );

            // Hide the debug window if it is no longer needed
            this.updateModbusPort2DebugViewer();

            // Ports Tab settings
            // -----------------------------------------------------------------
            this.tbPollingInterval.Enabled  = patriot.SupportsModbusClient;
            // Online, the timing fields follow only the device's Modbus client support.
            // EnablePortsSettings also allows them offline.
            this.tbReqDelay.Enabled         = patriot.SupportsModbusClient;
            this.tbRespTimeout.Enabled      = patriot.SupportsModbusClient;

            // Fill form
            if ( patriot.SupportsModbusClient )
            {
                // Values come from patriot.ModbusClient, which is read only when the device
                // supports a Modbus client.
                this.tbPollingInterval.Text = patriot.ModbusClient.PollingInterval.ToString();
                this.tbReqDelay.Text        = patriot.ModbusClient.RequestDelay.ToString();
                this.tbRespTimeout.Text     = patriot.ModbusClient.ResponseTimeout.ToString();
            }
            else
            {
                // Without client support, the fields are blanked so no earlier values remain.
                this.tbPollingInterval.Text = string.Empty;
                this.tbReqDelay.Text        = string.Empty;
                this.tbRespTimeout.Text     = string.Empty;
            }

            // Called directly so the fields are recoloured even if their text did not change.
            tbPollingInterval_TextChanged(this, new EventArgs());
            tbReqDelay_TextChanged(this, new EventArgs());
            tbRespTimeout_TextChanged(this, new EventArgs());

            // Offline mode still allows the polling list. Running polling depends only on client
            // support here.
            this.btnOpenModbusPollingList.Enabled = patriot.SupportsModbusClient || offlineMode;
            this.btnRunModbusPolling.Enabled      = patriot.SupportsModbusClient;

        }
        #endregion

    }
}
