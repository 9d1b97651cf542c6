using MindFusion.Diagramming;
using SyreMex.Properties;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Xml.Serialization;
using SyreMex.CustomForms;
using System.Web;
using System.Management;
using System.Xml.Schema;
using MindFusion.Diagramming.Export;
using SFCore;
using System.Xml.Xsl;
using System.Collections.Concurrent;

namespace SyreMex
{
    public partial class frmAirQScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
    {
        Icon IToolkitForm.Icon { get { return Icon; } set { Icon = value; } }
        string IToolkitForm.Name { get { return Name; } set { Name = value; } }
        void IConfigChild.Show() { Show(); }
        bool IConfigChild.Focus() { return Focus(); }
        void IConfigChild.BringToFront() { BringToFront(); }
        void IConfigChild.Close() { Close(); }
        private delegate void StringDelegate(string msg);
        private delegate void NullDelegate();
        private delegate bool CommandDelegate();

        /// <summary>
        /// Positions index the device's configuration fields in order, so inserting or reordering
        /// members shifts every later index.
        /// </summary>
        public enum CONFIG : int { PRODUCT = 0, MAINBOARD_VER, RADIO_VER, RADIO_ADDR, GAS_SENSOR, SENSOR_TYPE, SW_VERSION, HW_VERSION, PROTOCOL_VERSION, SERIAL_NUMBER, SENSOR_SKU, MANUFACTURE_DATE, CALIBRATION_DATE }
        /// <summary>
        /// Register indices follow the order the LEL sensor reports its readings; keep this order
        /// in step with the device.
        /// </summary>
        public enum REGISTERS_LEL : int { PERCENT_LEL = 0, GAS_ID, ABS_HUMIDITY, REL_HUMIDITY, TEMPERATURE, PRESSURE, SENSOR_STATUS, ALARM_HIGH_ALERT, ALARM_HIGH_THRESHOLD, SENSOR_TYPE, LOW_BATTERY, BATTERY };
        /// <summary>
        /// Same registers as the LEL layout but shifted by one, because CONCENTRATION occupies
        /// index 0.
        /// </summary>
        public enum REGISTERS_METHANE : int { CONCENTRATION = 0, PERCENT_LEL, GAS_ID, ABS_HUMIDITY, REL_HUMIDITY, TEMPERATURE, PRESSURE, SENSOR_STATUS, ALARM_HIGH_ALERT, ALARM_HIGH_THRESHOLD, SENSOR_TYPE, LOW_BATTERY, BATTERY };
        /// <summary>
        /// Values are the fault codes the device reports, so each number is fixed by the device and
        /// must not be renumbered.
        /// </summary>
        public enum Fault : int
        {
            OK = 0x00,	//No Error
            CRC_FAILED = 0x01,	//CRC check failed
            BAD_PARAM = 0x02,	//Bad parameter/sub-command
            EXE_FAILED = 0x03,	//Command execution failed
            NO_MEM = 0x04,	//System out of memory
            UNKNOWN_CMD = 0x05,	//Unknown command/not implemented
            INCOMPLETE_COMMAND = 0x07,	//Incomplete command/unexpected parameters

            HW_ERR_VDD = 0x21,	//Supply voltage is incorrect
            HW_ERR_VREF = 0x22,	//Vref (used in ADC) is incorrect
            HW_ENV_XCD_RANGE = 0x23, //Environment conditions around sensor are out of acceptable range for calibration
            HW_ENV_SNSR_MALFUNCTION = 0x24,	//Reading from sensor is out of legal range
            HW_ERR_MCU = 0x25, //main MCU failure
            HW_SENSOR_INITIALIZATION = 0x26,	//Sensor could not be initialized on system startup
            SENSOR_STARTUP = 0x27,	//Sensor readout is invalid until warm-up period ends
            SENSOR_NEGATIVE = 0x30, //LEL A/D < Baseline
            CONDENSATION_DETECTED = 0x31,	//Condensation detected
            HW_SENSOR_MALFUNCTION = 0x32,	//LEL readout very high = CJMCU internal failure prompting device shut down
            GAS_DETECTED_DURING_STARTUP = 0x33,	//Gas already detected during sensor 24 hour warmup period
            SLOW_GAS_ACCUM_DETECTED = 0x34,	//When we compute long term PPM change it is an LEL over MAXPPM
            BREATH_OR_HUMIDITY_SURGE = 0x35,	//When we compute overlapping PPM changes it is an LEL over MAXPPM

            /// <summary>
            /// 0x80 sits apart from the device's hardware range of 0x21 to 0x35.
            /// </summary>
            COMM_TIMEOUT = 0x80
        };

        /// <summary>
        /// Members up to HEAVY count up from 0; UNKNOWN_GAS, UNDER_RANGE and OVER_RANGE take 253,
        /// 254 and 255 at the top of the byte range.
        /// </summary>
        public enum Gas_Type : int { NO_GAS = 0, HYDROGEN, HYDROGEN_MIX, METHANE, LIGHT, MEDIUM, HEAVY, UNKNOWN_GAS = 253, UNDER_RANGE, OVER_RANGE = 255 };
        /// <summary>
        /// Values are sparse (0, 3, 5), so a cast from a raw number can land outside the named
        /// members.
        /// </summary>
        public enum Sensor_Type : int { UNKNOWN = 0, LEL = 3, METHANE = 5 }
        /// <summary>
        /// UNKNOWN takes value 2, after CONTINUOUS and EMMISIONS.
        /// </summary>
        public enum Sampling_Mode : int { CONTINUOUS = 0, EMMISIONS, UNKNOWN };
    }
}
