/*
 * Declares, for this form, its enumerations and delegate types, and maps the toolkit interface's
 * Icon and Name onto the form's own properties.
 */
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;



namespace SyreMex
{
    public partial class frmCounter : Form, IToolkitForm, ImportExport_PrimarySettings, ImportExport_RemoteSwitch
    {
        /// <summary>
        /// Members take default values in order, so SRC_MODBUS_ID is 0 and CUR_RSSI is 10;
        /// inserting or reordering members shifts every later value.
        /// </summary>
        private enum COL
        {
            SRC_MODBUS_ID,
            SRC_NODE_TYPE,
            SRC_REG_ADDR,
            SRC_REG_TYPE,
            RLY_ENER_OP,
            RLY_ENER_TH,
            RLY_DNER_OP,
            RLY_DNER_TH,
            CUR_REG_VALUE,
            CUR_BATTERY,
            CUR_RSSI
        }

        public enum CounterType { COUNTER_STICK, REMOTE_SWITCH }
        public enum D2Command
        {
            /// <summary>
            /// Being first, NONE is 0, the value an unset D2Command field holds.
            /// </summary>
            NONE,
            ABORT, RETURN, PROGRAM_MODE, PROGRAM_MAP, PROGRAM_ENDIAN,
            LIST, ID, CHECKIN_INTERVAL, INFO, DEVNAME,
            RADIO, RADIO_SHOW, RADIO_NETWORK, RADIO_GROUP, RADIO_CORPID, RADIO_KEY, RADIO_CAL, RADIO_POWER,
            RELAY1, RELAY2, RELAY1_MODE, RELAY2_MODE, RELAYALARM, RELAYTIMEOUT, RELAYTOGGLE,
            CHECKIN, STATECHANGE, STATELATCH,
            RSD_MODE, RSD_ERASE, RSD_LIST, RSD_SET,
            REBOOT, COUNTCLR
        }

        private delegate void ByteBufferDelegate(byte[] data);
        private delegate void StringDelegate(string msg);

        /// <summary>
        /// Both accessors forward to the form's own Icon, so interface callers and the form see one
        /// value.
        /// </summary>
        System.Drawing.Icon IToolkitForm.Icon { get { return this.Icon; } set { this.Icon = value; } }
        string IToolkitForm.Name { get { return this.Name; } set { this.Name = value; } }
    }
}
