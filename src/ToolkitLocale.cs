/*
 * Holds the vendor branding, links, firmware file names and product lists that the toolkit's forms
 * read, plus helpers that apply them to a form. setup sets the form's icon and website menu text,
 * then forces its encryption checkbox on and hides it; HandleVendorName closes a form whose
 * upper-cased vendor string does not occur in VendorName. An ExternalDeviceNames value cast to int
 * indexes its display name in ProductNames, while ProductList is a separate grouped list with
 * header and blank rows. GetSentinelFirmwareName maps a sentinel type value to one of the firmware
 * base names kept here. Most fields are public static and not readonly, so any code can reassign
 * them at run time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Drawing;
using Microsoft.Win32;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Reflection;

namespace SyreMex
{
    static class ToolkitLocale
    {
        /// <summary>
        /// Being const, these three strings are copied at compile time into every assembly that
        /// uses them, so a change only takes effect once those users are rebuilt.
        /// </summary>
        public const string ToolkitName = "LanteRia WC Toolkit";
        public const string ToolkitDesc = "Configure, test, and monitor LanteRia products.";
        public const string ToolkitComp = "LanteRia Technologies";
        /// <summary>
        /// Members are in the same order as the display names in ProductNames. For example,
        /// ModbusGatewayStick and "WC45i-Gateway" both sit at 0, and LevelScout and "Level Scout"
        /// both sit last. Keep the two lists in step when adding a device.
        /// </summary>
        public enum ExternalDeviceNames
        {
            ModbusGatewayStick,
            SentinelAnalog,
            SentinelAnalog420,
            SentinelAnalog15,
            SentinelHART,
            SentinelDigital,
            SentinelTurbine,
            SentinelModbus,
            SentinelModbus2DI,
            SentinelThermocouple,
            SentinelRTD,
            FloatScout,
            ModbusStick,
            HARTStick,
            RSDStick,
            MIOStick,
            MIOModule,
            WIOModule,
            I01Module,
            ChemInjController,
            ChemInjControllerV2,
            ChemInjControllerV3,
            ChemInjControllerSP,
            ChemInjControllerHydra,
            ChemInjControllerHydraV2,
            CounterStick,
            StandaloneRemoteSwitch,
            StandaloneRemoteSwitchCS,
            StandaloneRemoteSwitchRSD,
            A1,
            A2,
            A2Hart,
            A2Thermo,
            A2CathodicProtection,
            A2SDI12,
            D2,
            C1D1,
            Repeater,
            FieldMonitor,
            FlowTotalizer,
            NodeChecker,
            ModbusLowPower,
            PressureScout,
            TiltScoutTH,
            TiltScoutPJM,
            FlowTotalizerV2,
            GWDIN2,
            ModQ,
            LinkScout,
            WIOModuleMiniA,
            TiltScoutAM,
            A2SDI12_V2,
            A2Hart5,
            ChemInjControllerV3Lite,
            /// <summary>
            /// Unused54, Unused55, Unused57 and Unused59 hold their places so that later members
            /// keep their numbers, and their ProductNames slots are empty strings. For example,
            /// (int)Gateway is 58 and indexes "PATRIoT Gateway", and (int)LevelScout is 62.
            /// </summary>
            Unused54,
            Unused55,
            AirQScout,
            Unused57,
            Gateway,
            Unused59,
            ModbusRTUServer,
            ModbusTCPServer,
            LevelScout,
        }
        /// <summary>
        /// Steps run in a fixed order: icon, then menu text, then the checkbox. Each control is
        /// checked for null first, so a form that lacks the menu item or the checkbox is still set
        /// up without error.
        /// </summary>
        public static void setup(IToolkitForm reference)
        {
            //Setup the Toolkit Icon
            SetIcon(reference);
            SetMenuStripText(reference);
            //Always set the encryption checkbox to true and hide it
            if (reference.encryptionCheckBox != null)
            {
                reference.encryptionCheckBox.Checked = true; //Always ON by default
                reference.encryptionCheckBox.Visible = false; //Don't allow the user to turn it off
            }
        }
        /// <summary>
        /// The check ignores case and passes when the upper-cased name occurs inside VendorName. So
        /// "LanteRia" and "lorri" pass, but "LanteRia Tech" fails. A null name throws. On failure
        /// the error box blocks until dismissed, then the given form is closed and false is
        /// returned.
        /// </summary>
        public static bool HandleVendorName(Form reference, string name)
        {
            bool returnCode = true;
            // Only the argument is upper-cased, so the test relies on VendorName staying in
            // capitals. An empty name always passes, because every string contains the empty
            // string.
            if (!VendorName.Contains(name.ToUpper()))
            {
                MessageBox.Show("LanteRia WC Toolkit does not support this device.", "Invalid Device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                returnCode = false;
                /*ignore unsupported devices*/
                reference.Close();
            }
            return returnCode;
        }

        /// <summary>
        /// A static initializer reads the icon from the embedded resources once, when the class is
        /// first used. Every form then shares this one Icon object.
        /// </summary>
        public static Icon ToolkitIcon = SyreMex.Properties.Resources.FWIcon;

        /// <summary>
        /// HandleVendorName reads this on every call, so reassigning it changes which devices are
        /// accepted from then on.
        /// </summary>
        public static string VendorName = "LANTERIA";

        public static string InstallDirName = "LanteRia";
        //Sets the directory for the user's computer where the Toolkit stores files.
        public static string DocumentsDirName = "PelroZo";

        public static string InstallerLocation = "http://www.devicemaker.example/downloads/PelroZo_signed/";
        public static string TechSupport = ""; //Phone/eMail
        /// <summary>
        /// Each form is given the same Icon reference held in ToolkitIcon, not a copy of it.
        /// </summary>
        public static void SetIcon(IToolkitForm reference)
        {
            reference.Icon = ToolkitIcon;
        }

        public static string WebsiteDescription = "LanteRia Website";
        public static string Website = "https://www.vendor.example";
        public static string WebsiteCustomerLogin = @"https://support.vendor.example/";
        public static string WebsiteHelp = @"https://support.vendor.example/";

        /// <summary>
        /// The text is only set when the form exposes a website menu item; otherwise nothing
        /// happens.
        /// </summary>
        public static void SetMenuStripText(IToolkitForm reference)
        {
            if (reference.websiteMenuStrip != null)
            {
                reference.websiteMenuStrip.Text = WebsiteDescription;
            }
        }   

        #region Firmware Names
        //Firmware file, available online
        public static string FirmwareLocation = "http://www.devicemaker.example/downloads/fw_firmware/";

        //FW Sentinel Firmware
        public static string FirmwareLocation_SentinelAnalog = "WC20iAnalog";
        public static string FirmwareLocation_SentinelDigital = "WC20iDigital";
        public static string FirmwareLocation_SentinelHART = "WC20iHART";
        public static string FirmwareLocation_SentinelMB2DI = "WC20iMB2DI";
        public static string FirmwareLocation_SentinelMB = "WC20iMB";
        public static string FirmwareLocation_SentinelTurbine = "WC20iTurbine";

        //FW Products
        public static string FirmwareLocation_FlowTotalizerV2 = "FlowTotalizerV2";
        public static string FirmwareLocation_ModQ = "ModQ";
        public static string FirmwareLocation_PressureScout = "WirelessPressureSensor";
        public static string FirmwareLocation_TiltScout = "WC30iAXIS";
        public static string FirmwareLocation_LinkScout = "LinkScout";
        public static string FirmwareLocation_LevelScout = "LevelScout";
        public static string FirmwareLocation_NodeChecker = "waveview";
        public static string FirmwareLocation_NodeCheckerRadio = "spiNode_waveview_300mw";
        public static string FirmwareLocation_WirelessRSD = "WIOModule_Mini_A";
        public static string FirmwareLocation_A2SDI12V2 = "a2_sdi12_v2";
        #endregion

        #region Sentinel Extensions
        public static string SentinelName = "WC20i";
        #endregion

        #region Device lists

        /// <summary>
        /// Constant list of all supported products
        /// </summary>
        public static readonly string[] ProductNames =
        {
            "WC45i-Gateway",
            "WC20i-Analog",
            "WC20i-Analog (4-20mA)", "WC20i-Analog (1-5V)",
            "WC20i-HART™", "WC20i-Digital", "WC20i-Turbine",
            "WC20i-Modbus 485", "WC20i-Modbus 485/2DI",
            "WC20i-KTh", "WC20i-RTD",
            "WC30i-Wireless Level Sensor", "WC40i-Modbus System",
            "HART™ Stick", "WC40i-RSD System", "WC40i-MultiIO System",
            "WC40i-MultiIO Module", "WC25i-Wireless IO Module", "IO1 Module",
            "Chemical Injection Controller", "Chemical Injection Controller V2",
            "Chemical Injection Controller V3", "Chemical Injection Controller SP",
            "Chemical Injection Controller Hydra", "Chemical Injection Controller Hydra V2",
            "WC40i-Counter System", "Standalone Remote Switch",
            "Standalone Remote Switch (Counter Stick)", 
            "WC40i-RSD Remote Switch",
            "A1 - One Channel Analog Sensor Interface",
            "A2 - Two Channel Analog Sensor Interface",
            "A2 - HART™ Sensor Interface", "A2 - Thermocouple Interface", "A2 - Cathodic Protection", "A2 - SDI-12",
            "D2 - Two Channel MC-2/D2 Counter",
            "WC15i C1D1 Endpoint", "Repeater", "Field Monitor",
            "WC40i Totalizer", "WaveView", "Modbus Low-Power", "WC30i-Wireless Pressure Sensor",
            "WC30i-AXIS - Thief Hatch", "WC30i-AXIS - Pumpjack Monitor", "WC30i-TZ",
            "WC45i-DIN Gateway V2", "ModQ Sentry", "Link Scout",
            "Wireless-IO Module Mini-A", "Tilt Scout - Angle Mode", "A2 - SDI-12-V2", "A2 - HART™-5", "CIC V3 - MANUAL CAL",
            "", "", "Air Quality Scout", "", "PATRIoT Gateway", "", "Modbus RTU Server", "Modbus TCP Server", "Level Scout",
        };

        /// <summary>
        /// A list used for the products list to hold product names and sub-groups
        /// </summary>
        public static string[] ProductList = 
        {
            "--- Gateway Products ---",
            "WC45i-Gateway",
            "",
            "--- WC20i Products ---",
            "WC20i-Analog (4-20mA)", "WC20i-Analog (1-5V)",
            "WC20i-HART™", "WC20i-Digital",
            "WC20i-Modbus 485", "WC20i-Modbus 485/2DI",
            "WC20i-Turbine", "WC20i-KTh", "WC20i-RTD",
            "",
            "--- WC30i Products ---",
            "WC30i-TZ",
            "WC30i-AXIS",
            "WC30i-Wireless Pressure Sensor",
            "WC30i-Wireless Level Sensor",
            "",
            "--- WC40i Products ---",
            "WC40i-Modbus System",
            "WC40i-RSD System",
            "WC40i-MultiIO System",
            "WC40i-MultiIO Module",
            "WC40i-Counter System",
            "WC40i-RSD Remote Switch",
            "",
            "--- WC25i Products ---",
            "WC25i-Wireless IO Module",
            "",
            "--- WC15i Products ---",
            "WC15i C1D1 Endpoint",
            "",
            "--- Other Products ---",
            "WaveView",
        };
        #endregion

        #region Toolkit Namer
        /// <summary>
        /// Takes an object because it accepts values from two different enums. A
        /// frmSentinelMODBUS.SENTMB_Type value of any kind returns the Modbus firmware name. Any
        /// other value is unboxed as frmSentinel.SentinelType, so null or a value of another type
        /// throws rather than returning null.
        /// </summary>
        public static string GetSentinelFirmwareName(object sentType)
        {
            // This type test must come before the unboxing below, because unboxing a SENTMB_Type
            // value as SentinelType would not give a usable result.
            if (sentType is frmSentinelMODBUS.SENTMB_Type)
                return FirmwareLocation_SentinelMB;
            else
            {
                switch ((frmSentinel.SentinelType)sentType)
                {
                    // Both analog ranges, 1-5 V and 4-20 mA, share the one analog firmware name.
                    case frmSentinel.SentinelType.ANALOG_1_5V:
                        return FirmwareLocation_SentinelAnalog;
                    case frmSentinel.SentinelType.ANALOG_4_20mA:
                        return FirmwareLocation_SentinelAnalog;
                    case frmSentinel.SentinelType.DIGITAL:
                        return FirmwareLocation_SentinelDigital;
                    case frmSentinel.SentinelType.HART:
                        return FirmwareLocation_SentinelHART;
                    case frmSentinel.SentinelType.MODBUS_2DI:
                        return FirmwareLocation_SentinelMB2DI;
                    case frmSentinel.SentinelType.TURBINE_METER:
                        return FirmwareLocation_SentinelTurbine;
                    // Every SentinelType value not listed above returns null, so callers have to
                    // handle a missing firmware name.
                    default:
                        return null;
                }
            }
        }
        #endregion
    }
}
