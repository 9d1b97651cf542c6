/*
 * Fills an About window with the product, operating system and runtime versions, and reports which
 * serial-port driver files and which COM registration are installed on the machine. The
 * constructor runs DetectFTDIDriver and then DetectVirtualSerialPortDriver. These probe fixed file
 * paths and registry keys, and store flags, file version data and multi-line summary strings in
 * the instance fields. The constructor then reads those fields to set the three driver labels, so
 * the detection calls must come first. Clicking a driver label later shows the matching summary
 * string in the shared tooltip. Nothing is probed again after construction.
 */
using System;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SyreMex {
    public partial class frmAbout : Form, IToolkitForm {
        /// <summary>
        /// Each file probed gets a pair of fields: a flag set when File.Exists finds it, and its
        /// full path. The path stays empty until the detect method fills it in.
        /// </summary>
        private Boolean FTBUSUIDLL_exists;
        private String FTBUSUIDLL_path = String.Empty;
        private Boolean FTD2XXDLL_exists;
        private String FTD2XXDLL_path = String.Empty;
        private Boolean FTDIBUSSYS_exists;
        private String FTDIBUSSYS_path = String.Empty;
        private Boolean FTLANGDLL_exists;
        private String FTLANGDLL_path = String.Empty;
        private Boolean FTCSERCODLL_exists;
        private String FTCSERCODLL_path = String.Empty;
        private Boolean FTSER2KSYS_exists;
        private String FTSER2KSYS_path = String.Empty;
        private Boolean FTSERUI2DLL_exists;
        private String FTSERUI2DLL_path = String.Empty;
        /// <summary>
        /// True only when both kernel driver files (ftdibus.sys and ftser2k.sys) were found. The
        /// DLLs never affect it.
        /// </summary>
        private Boolean FTDIDriversExist;
        /// <summary>
        /// Filled only when ftdibus.sys exists. The constructor reads ProductVersion from it only
        /// when FTDIDriversExist is true, and that flag also requires the same file.
        /// </summary>
        private System.Diagnostics.FileVersionInfo FTDIBUSSYS_FileVersionInfo;
        private System.Diagnostics.FileVersionInfo FTSER2KSYS_FileVersionInfo;
        /// <summary>
        /// Multi-line text that lblFTDIDriverVersion_Click shows in the tooltip. It stays empty if
        /// DetectFTDIDriver throws before it is built.
        /// </summary>
        private String FTDIDriverFiles = String.Empty;
        private Boolean EVSERIAL7SYS_exists;
        private String EVSERIAL7SYS_path = String.Empty;
        private Boolean EVSBC7SYS_exists;
        private String EVSBC7SYS_path = String.Empty;
        private Boolean EVSERIAL9SYS_exists;
        private String EVSERIAL9SYS_path = String.Empty;
        private Boolean EVSPD9DLL_exists;
        private String EVSPD9DLL_path = String.Empty;
        private Boolean EVSBC9SYS_exists;
        private String EVSBC9SYS_path = String.Empty;
        /// <summary>
        /// Each of these is set only when its .sys file exists. The summary code therefore checks
        /// File.Exists again before reading ProductVersion.
        /// </summary>
        private System.Diagnostics.FileVersionInfo EVSBC7SYS_FileVersionInfo;
        private System.Diagnostics.FileVersionInfo EVSERIAL7SYS_FileVersionInfo;
        private System.Diagnostics.FileVersionInfo EVSBC9SYS_FileVersionInfo;
        private System.Diagnostics.FileVersionInfo EVSERIAL9SYS_FileVersionInfo;
        private Boolean VSPortDLL_exists;
        private System.Diagnostics.FileVersionInfo VSPortDLL_FileVersionInfo;
        private String VSPort_path = String.Empty;
        private String VSPortDLL_path = String.Empty;
        /// <summary>
        /// Tooltip text for the driver label. It is built in both branches of the VSPort.dll check,
        /// so it is never left empty when detection runs to that point.
        /// </summary>
        private String VSPortDLLInstallInfo = String.Empty;
        /// <summary>
        /// Set true only after the whole COM registry chain has been read and its Version value has
        /// parsed.
        /// </summary>
        private Boolean VSPortAxFound;
        private String VSPortAx_Name = String.Empty;
        private String VSPortAx_CLSID = String.Empty;
        private String VSPortAx_CurVer = String.Empty;
        private String VSPortAx1_Name = String.Empty;
        private String VSPortAx1_CLSID = String.Empty;
        private String VSPortAx_CLSID_Name = String.Empty;
        private String VSPortAx_CLSID_AppID = String.Empty;
        private String VSPortAx_CLSID_InprocServer32 = String.Empty;
        private String VSPortAx_CLSID_ProgID = String.Empty;
        private String VSPortAx_CLSID_TypeLib = String.Empty;
        private String VSPortAx_CLSID_Version = String.Empty;
        /// <summary>
        /// Starts as 0.0. The constructor shows it only when VSPortAxFound is true, and by then
        /// Version.Parse has replaced it.
        /// </summary>
        private Version VSPortAx_Version = new Version();
        private String VSPortAx_CLSID_VersionIndependentProgID = String.Empty;
        /// <summary>
        /// Tooltip text for the ActiveX label, listing each registry key read and the value found.
        /// </summary>
        private String VSPortRegistryKeys = String.Empty;

        public frmAbout() {
            InitializeComponent();
            ToolkitLocale.setup(this);
            logo.Image = SyreMex.Properties.Resources.CalvoVio;
            // Hiding the notes box and its caption, together with GrowAndShrink autosizing, lets
            // the form shrink to fit only the version labels.
            relnotes.Visible = false;
            notes.Visible = false;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AutoSize = true;
            // The end year comes from the local clock, so the text changes each year without a
            // rebuild.
            copyright.Text = "© 2009-" + DateTime.Now.Year.ToString() + " LanteRia Technologies";
            this.Text = "About LanteRia WC Toolkit";
            // ProductName and ProductVersion come from the assembly attributes that Control
            // exposes.
            version.Text = ProductName + " v" + ProductVersion;
            osversion.Text = Environment.OSVersion.ToString();
            // Environment.Version is the runtime version, so only major and minor are shown. On a
            // .NET Framework 4.x runtime this reads 4.0.
            netversion.Text = "Microsoft .NET Framework " + Environment.Version.Major.ToString() + "." + Environment.Version.Minor.ToString();
            // Any exception is swallowed. The label below then depends on whatever fields were set
            // before the failure, and FTDIDriversExist stays false if the throw happened before
            // its assignment.
            try {
                this.DetectFTDIDriver();
            } catch (Exception) {
            }
            // FTDIDriversExist implies that ftdibus.sys existed, so FTDIBUSSYS_FileVersionInfo was
            // filled and can be read here.
            if (this.FTDIDriversExist) {
                this.lblFTDIDriverVersion.Text = "FTDI Virtual COM Port Driver " + this.FTDIBUSSYS_FileVersionInfo.ProductVersion;
            } else {
                this.lblFTDIDriverVersion.Text = "FTDI Virtual COM Port Driver Not Installed";
            }
            // A failure here, for example from Version.Parse in the registry part, leaves
            // VSPortAxFound false and the ActiveX label in its not-found state.
            try {
                this.DetectVirtualSerialPortDriver();
            } catch (Exception) {
            }
            // Both conditions are checked because the version info is assigned only after
            // File.Exists succeeds.
            if (this.VSPortDLL_exists && this.VSPortDLL_FileVersionInfo != null) {
                this.lblVirtualSerialPortDriver.Text = "Virtual Serial Port Driver v" + this.VSPortDLL_FileVersionInfo.ProductVersion;
            } else {
                this.lblVirtualSerialPortDriver.Text = "Virtual Serial Port Driver Not Installed!";
                this.lblVirtualSerialPortDriver.ForeColor = System.Drawing.Color.Red;
            }

            if (this.VSPortAxFound) {
                this.lblVirtualSerialPortActiveX.Text = "Virtual Serial Port ActiveX Control " + this.VSPortAx_Version.ToString();
            } else {
                this.lblVirtualSerialPortActiveX.Text = "Virtual Serial Port ActiveX Control Not Found!";
                this.lblVirtualSerialPortActiveX.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// The form has already autosized by the time it is shown. Fixing MinimumSize to that size
        /// stops the user from shrinking it below its content, while resizing larger is still
        /// allowed.
        /// </summary>
        private void frmAbout_Shown(object sender, EventArgs e) {
            MinimumSize = this.Size;
        }

        /// <summary>
        /// Both picture boxes share this handler. It starts whatever address ToolkitLocale.Website
        /// holds.
        /// </summary>
        private void logo_Click(object sender, EventArgs e) {
            System.Diagnostics.Process.Start(ToolkitLocale.Website);
        }

        /// <summary>
        /// Probes seven files in the Windows system folder. It records their existence, reads
        /// version info for the two .sys files, and builds FTDIDriverFiles for the tooltip.
        /// </summary>
        private void DetectFTDIDriver() {
            //
            // FTDI Drivers
            //
            String syswow64 = Environment.Is64BitOperatingSystem ? "%windir%\\sysnative" : "%windir%\\system32";
            // On a 64-bit OS the sysnative alias is used, because a 32-bit process that asks for
            // system32 there is redirected to the 32-bit folder. The summary text later swaps
            // sysnative back to system32 so the path reads normally.
            this.FTBUSUIDLL_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "ftbusui.dll");
            this.FTD2XXDLL_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "ftd2xx.dll");
            this.FTDIBUSSYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\ftdibus.sys");
            this.FTLANGDLL_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "FTLang.dll");
            this.FTCSERCODLL_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "ftcserco.dll");
            this.FTSER2KSYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\ftser2k.sys");
            this.FTSERUI2DLL_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "ftserui2.dll");
            this.FTBUSUIDLL_exists = File.Exists(this.FTBUSUIDLL_path);
            this.FTD2XXDLL_exists = File.Exists(this.FTD2XXDLL_path);
            // Version info is read only for an existing file, because GetVersionInfo throws on a
            // missing path.
            if (File.Exists(this.FTDIBUSSYS_path)) {
                this.FTDIBUSSYS_exists = true;
                this.FTDIBUSSYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.FTDIBUSSYS_path);
            }
            this.FTLANGDLL_exists = File.Exists(this.FTLANGDLL_path);
            this.FTCSERCODLL_exists = File.Exists(this.FTCSERCODLL_path);
            if (File.Exists(this.FTSER2KSYS_path)) {
                this.FTSER2KSYS_exists = true;
                this.FTSER2KSYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.FTSER2KSYS_path);
            }
            this.FTSERUI2DLL_exists = File.Exists(this.FTSERUI2DLL_path);
            // Example: ftdibus.sys present but ftser2k.sys missing gives false, and the label
            // reads Not Installed even though the bus driver is there.
            this.FTDIDriversExist = this.FTDIBUSSYS_exists && this.FTSER2KSYS_exists;
            // The text has two sections, one per driver group. Each section has a version line
            // only when its .sys file exists, then one line per file with either its path or Not
            // Found.
            this.FTDIDriverFiles = "FTDI CDM Driver Package - Bus/D2XX Driver";
            if (this.FTDIBUSSYS_exists) {
                this.FTDIDriverFiles += "\n Driver Version: " + this.FTDIBUSSYS_FileVersionInfo.ProductVersion;
            }
            this.FTDIDriverFiles += "\n  ftdibus.sys: " + (this.FTDIBUSSYS_exists ? this.FTDIBUSSYS_path.Replace("sysnative", "system32") : "Not Found");
            this.FTDIDriverFiles += "\n  ftbusui.dll: " + (this.FTBUSUIDLL_exists ? this.FTBUSUIDLL_path.Replace("sysnative", "system32") : "Not Found");
            this.FTDIDriverFiles += "\n  ftd2xx.dll: " + (this.FTD2XXDLL_exists ? this.FTD2XXDLL_path.Replace("sysnative", "system32") : "Not Found");
            this.FTDIDriverFiles += "\n  FTLang.dll: " + (this.FTLANGDLL_exists ? this.FTLANGDLL_path.Replace("sysnative", "system32") : "Not Found");
            this.FTDIDriverFiles += "\n\nFTDI CDM Driver Package - VCP Driver";
            if (this.FTSER2KSYS_exists) {
                this.FTDIDriverFiles += "\n Driver Version: " + this.FTSER2KSYS_FileVersionInfo.ProductVersion;
            }
            this.FTDIDriverFiles += "\n  ftser2k.sys: " + (this.FTSER2KSYS_exists ? this.FTSER2KSYS_path.Replace("sysnative", "system32") : "Not Found");
            this.FTDIDriverFiles += "\n  ftserui2.dll: " + (this.FTSERUI2DLL_exists ? this.FTSERUI2DLL_path.Replace("sysnative", "system32") : "Not Found");
            this.FTDIDriverFiles += "\n  ftserco.dll: " + (this.FTCSERCODLL_exists ? this.FTCSERCODLL_path.Replace("sysnative", "system32") : "Not Found");
        }

        /// <summary>
        /// First probes the program's own VSPort.dll and four driver files in both version
        /// families. It then builds VSPortDLLInstallInfo according to the DLL's ProductVersion, and
        /// finally follows the COM registration in the registry to fill VSPortRegistryKeys and
        /// VSPortAx_Version.
        /// </summary>
        private void DetectVirtualSerialPortDriver() {
            //
            // Virtual Serial Port Driver
            //
            String syswow64 = Environment.Is64BitOperatingSystem ? "%windir%\\sysnative" : "%windir%\\system32";
            // The DLL lives under the folder returned by frmMain.ProgramFilesx86(), not in the
            // system folder.
            this.VSPort_path = frmMain.ProgramFilesx86() + "\\FenleTec Telemetry\\FenleTec Virtual Serial Port";
            this.VSPortDLL_path = this.VSPort_path + "\\VSPort.dll";
            if (File.Exists(this.VSPortDLL_path)) {
                this.VSPortDLL_exists = true;
                this.VSPortDLL_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.VSPortDLL_path);
            }
            //
            // Virtual Serial Bus Enumerator 9.0 - Electronic Team
            //
            this.EVSBC9SYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\evsbc9.sys");
            if (File.Exists(this.EVSBC9SYS_path)) {
                this.EVSBC9SYS_exists = true;
                this.EVSBC9SYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.EVSBC9SYS_path);
            }
            //
            // Virtual Serial Port Driver 9 - Electronic Team
            //
            this.EVSERIAL9SYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\evserial9.sys");
            if (File.Exists(this.EVSERIAL9SYS_path)) {
                this.EVSERIAL9SYS_exists = true;
                this.EVSERIAL9SYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.EVSERIAL9SYS_path);
            }
            this.EVSPD9DLL_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "evspd9.dll");
            this.EVSPD9DLL_exists = File.Exists(this.EVSPD9DLL_path);
            //
            // Virtual Serial Bus Enumerator 7
            //
            this.EVSBC7SYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\evsbc7.sys");
            if (File.Exists(this.EVSBC7SYS_path)) {
                this.EVSBC7SYS_exists = true;
                this.EVSBC7SYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.EVSBC7SYS_path);
            }
            //
            // Virtual Serial Port Driver 7
            //
            this.EVSERIAL7SYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\evserial7.sys");
            if (File.Exists(this.EVSERIAL7SYS_path)) {
                this.EVSERIAL7SYS_exists = true;
                this.EVSERIAL7SYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.EVSERIAL7SYS_path);
            }
            if (this.VSPortDLL_exists) {
                // ProductVersion is used here as the headline version and FileVersion as the
                // ActiveX control version.
                this.VSPortDLLInstallInfo = "FenleTec Virtual Serial Port Driver v" + this.VSPortDLL_FileVersionInfo.ProductVersion;
                this.VSPortDLLInstallInfo += "\n\nVirtual Serial Port ActiveX Control";
                this.VSPortDLLInstallInfo += "\n Version: " + this.VSPortDLL_FileVersionInfo.FileVersion;
                this.VSPortDLLInstallInfo += "\n  VSPort.dll: " + this.VSPortDLL_path.Replace("sysnative", "system32");
                // The comparisons are exact string matches. For example, "9.0" matches but "9.0.1"
                // does not, and it falls through to the 7-series text below.
                if (this.VSPortDLL_FileVersionInfo.ProductVersion == "9.0" || this.VSPortDLL_FileVersionInfo.ProductVersion == "10.0") {
                    this.EVSBC9SYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\evsbc9.sys");
                    if (File.Exists(this.EVSBC9SYS_path)) {
                        this.EVSBC9SYS_exists = true;
                        this.EVSBC9SYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.EVSBC9SYS_path);
                    }
                    this.EVSERIAL9SYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\evserial9.sys");
                    if (File.Exists(this.EVSERIAL9SYS_path)) {
                        this.EVSERIAL9SYS_exists = true;
                        this.EVSERIAL9SYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.EVSERIAL9SYS_path);
                    }
                    this.EVSPD9DLL_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "evspd9.dll");
                    this.EVSPD9DLL_exists = File.Exists(this.EVSPD9DLL_path);
                } else if (this.VSPortDLL_FileVersionInfo.ProductVersion == "7.1") {
                    this.EVSBC7SYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\evsbc7.sys");
                    if (File.Exists(this.EVSBC7SYS_path)) {
                        this.EVSBC7SYS_exists = true;
                        this.EVSBC7SYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.EVSBC7SYS_path);
                    }
                    this.EVSERIAL7SYS_path = Path.Combine(Environment.ExpandEnvironmentVariables(syswow64), "drivers\\evserial7.sys");
                    if (File.Exists(this.EVSERIAL7SYS_path)) {
                        this.EVSERIAL7SYS_exists = true;
                        this.EVSERIAL7SYS_FileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.EVSERIAL7SYS_path);
                    }
                }
                // The 10.0 and 9.0 blocks print the same files and differ only in the vendor name
                // in their headings. Every other ProductVersion, including 7.1, gets the 7-series
                // listing.
                if (this.VSPortDLL_FileVersionInfo.ProductVersion == "10.0") {
                    this.VSPortDLLInstallInfo += "\n\nVirtual Serial Bus Enumerator 9 (Electronic Team)";
                    // File.Exists is checked again instead of the flag because only the
                    // version-info field is needed here, and that field is set only for an
                    // existing file.
                    if (File.Exists(this.EVSBC9SYS_path)) {
                        this.VSPortDLLInstallInfo += "\n Driver Version: " + this.EVSBC9SYS_FileVersionInfo.ProductVersion;
                    }
                    this.VSPortDLLInstallInfo += "\n  evsbc9.sys: " + (this.EVSBC9SYS_exists ? this.EVSBC9SYS_path.Replace("sysnative", "system32") : "Not Found");
                    this.VSPortDLLInstallInfo += "\n\nVirtual Serial Port Driver 9 (Electronic Team)";
                    if (File.Exists(this.EVSERIAL9SYS_path)) {
                        this.VSPortDLLInstallInfo += "\n Driver Version: " + this.EVSERIAL9SYS_FileVersionInfo.ProductVersion;
                    }
                    this.VSPortDLLInstallInfo += "\n  evserial9.sys: " + (this.EVSERIAL9SYS_exists ? this.EVSERIAL9SYS_path.Replace("sysnative", "system32") : "Not Found");
                    this.VSPortDLLInstallInfo += "\n  evspd9.dll: " + (this.EVSPD9DLL_exists ? this.EVSPD9DLL_path.Replace("sysnative", "system32") : "Not Found");
                } else if (this.VSPortDLL_FileVersionInfo.ProductVersion == "9.0") {
                    this.VSPortDLLInstallInfo += "\n\nVirtual Serial Bus Enumerator 9 (Eltima Software)";
                    if (File.Exists(this.EVSBC9SYS_path)) {
                        this.VSPortDLLInstallInfo += "\n Driver Version: " + this.EVSBC9SYS_FileVersionInfo.ProductVersion;
                    }
                    this.VSPortDLLInstallInfo += "\n  evsbc9.sys: " + (this.EVSBC9SYS_exists ? this.EVSBC9SYS_path.Replace("sysnative", "system32") : "Not Found");
                    this.VSPortDLLInstallInfo += "\n\nVirtual Serial Port Driver 9 (Eltima Software)";
                    if (File.Exists(this.EVSERIAL9SYS_path)) {
                        this.VSPortDLLInstallInfo += "\n Driver Version: " + this.EVSERIAL9SYS_FileVersionInfo.ProductVersion;
                    }
                    this.VSPortDLLInstallInfo += "\n  evserial9.sys: " + (this.EVSERIAL9SYS_exists ? this.EVSERIAL9SYS_path.Replace("sysnative", "system32") : "Not Found");
                    this.VSPortDLLInstallInfo += "\n  evspd9.dll: " + (this.EVSPD9DLL_exists ? this.EVSPD9DLL_path.Replace("sysnative", "system32") : "Not Found");
                } else {
                    this.VSPortDLLInstallInfo += "\n\nVirtual Serial Bus Enumerator 7 (Eltima Software)";
                    if (File.Exists(this.EVSBC7SYS_path)) {
                        this.VSPortDLLInstallInfo += "\n Driver Version: " + this.EVSBC7SYS_FileVersionInfo.ProductVersion;
                    }
                    this.VSPortDLLInstallInfo += "\n  evsbc7.sys: " + (this.EVSBC7SYS_exists ? this.EVSBC7SYS_path.Replace("sysnative", "system32") : "Not Found");
                    this.VSPortDLLInstallInfo += "\n\nVirtual Serial Port Driver 7 (Eltima Software)";
                    if (File.Exists(this.EVSERIAL7SYS_path)) {
                        this.VSPortDLLInstallInfo += "\n Driver Version: " + this.EVSERIAL7SYS_FileVersionInfo.ProductVersion;
                    }
                    this.VSPortDLLInstallInfo += "\n  evserial7.sys: " + (this.EVSERIAL7SYS_exists ? this.EVSERIAL7SYS_path.Replace("sysnative", "system32") : "Not Found");
                }
            } else {
                // When the DLL is missing, no driver files are listed at all, even if the probes
                // above found some.
                this.VSPortDLLInstallInfo = "FenleTec Virtual Serial Port Driver Not Found";
                this.VSPortDLLInstallInfo += "\n\nVirtual Serial Port ActiveX Control";
                this.VSPortDLLInstallInfo += "\n  VSPort.dll: Not Found";
            }
            //
            // Virtual Serial Port Version
            //
            String HKCR = "HKEY_CLASSES_ROOT";
            // Follows the COM chain: the version-independent ProgID's CurVer gives the versioned
            // ProgID, and that key's CLSID leads to the class registration. Registry.GetValue
            // returns null when a key is missing and the default given here when only the value is
            // missing.
            String VSPortAx = "VSPort.VSPortAx";
            this.VSPortAx_Name = (String)Microsoft.Win32.Registry.GetValue(HKCR + "\\" + VSPortAx, String.Empty, String.Empty);
            this.VSPortAx_CLSID = (String)Microsoft.Win32.Registry.GetValue(HKCR + "\\" + VSPortAx + "\\CLSID", String.Empty, String.Empty);
            this.VSPortAx_CurVer = (String)Microsoft.Win32.Registry.GetValue(HKCR + "\\" + VSPortAx + "\\CurVer", String.Empty, String.Empty);
            // If CurVer was missing, this concatenates HKCR with an empty or null name. The
            // IsNullOrEmpty check below then decides the outcome.
            this.VSPortAx1_Name = (String)Microsoft.Win32.Registry.GetValue(HKCR + "\\" + this.VSPortAx_CurVer, String.Empty, String.Empty);
            this.VSPortAx1_CLSID = (String)Microsoft.Win32.Registry.GetValue(HKCR + "\\" + this.VSPortAx_CurVer + "\\CLSID", String.Empty, String.Empty);
            // Both the versioned name and its CLSID must be present before the CLSID key is read.
            // Otherwise the control counts as not found.
            if (!String.IsNullOrEmpty(this.VSPortAx1_Name) && !String.IsNullOrEmpty(this.VSPortAx1_CLSID)) {
                // On a 64-bit OS the class is looked up under WOW6432Node, where 32-bit COM
                // classes are registered.
                String CLSID = Environment.Is64BitOperatingSystem ? "HKEY_CLASSES_ROOT\\WOW6432Node\\CLSID\\" + this.VSPortAx1_CLSID : "HKEY_CLASSES_ROOT\\CLSID\\" + this.VSPortAx1_CLSID;
                this.VSPortAx_CLSID_Name = (String)Microsoft.Win32.Registry.GetValue(CLSID, String.Empty, String.Empty);
                this.VSPortAx_CLSID_AppID = (String)Microsoft.Win32.Registry.GetValue(CLSID, "AppID", String.Empty);
                this.VSPortAx_CLSID_InprocServer32 = (String)Microsoft.Win32.Registry.GetValue(CLSID + "\\InprocServer32", String.Empty, String.Empty);
                this.VSPortAx_CLSID_ProgID = (String)Microsoft.Win32.Registry.GetValue(CLSID + "\\ProgID", String.Empty, String.Empty);
                this.VSPortAx_CLSID_TypeLib = (String)Microsoft.Win32.Registry.GetValue(CLSID + "\\TypeLib", String.Empty, String.Empty);
                this.VSPortAx_CLSID_Version = (String)Microsoft.Win32.Registry.GetValue(CLSID + "\\Version", String.Empty, String.Empty);
                // Version.Parse throws on an empty or malformed value. The exception leaves this
                // method before VSPortAxFound and VSPortRegistryKeys are set, and the constructor
                // catches it.
                this.VSPortAx_Version = Version.Parse(this.VSPortAx_CLSID_Version);
                this.VSPortAx_CLSID_VersionIndependentProgID = (String)Microsoft.Win32.Registry.GetValue(CLSID + "\\VersionIndependentProgID", String.Empty, String.Empty);
                this.VSPortAxFound = true;
                // Each line shows the key path in brackets followed by the value read. AppID is
                // written after the closing bracket because it is a named value, not a subkey.
                this.VSPortRegistryKeys = "Registry Keys:";
                this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + VSPortAx + "]=" + this.VSPortAx_Name;
                this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + VSPortAx + "\\CLSID]=" + this.VSPortAx_CLSID;
                this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + VSPortAx + "\\CurVer]=" + this.VSPortAx_CurVer;
                this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + this.VSPortAx_CurVer + "]=" + this.VSPortAx1_Name;
                this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + this.VSPortAx_CurVer + "\\CLSID]=" + this.VSPortAx1_CLSID;
                this.VSPortRegistryKeys += "\n  [" + CLSID + "]=" + this.VSPortAx_CLSID_Name;
                this.VSPortRegistryKeys += "\n  [" + CLSID + "]\\AppID=" + this.VSPortAx_CLSID_AppID;
                this.VSPortRegistryKeys += "\n  [" + CLSID + "\\InprocServer32]=" + this.VSPortAx_CLSID_InprocServer32;
                this.VSPortRegistryKeys += "\n  [" + CLSID + "\\ProgID]=" + this.VSPortAx_CLSID_ProgID;
                this.VSPortRegistryKeys += "\n  [" + CLSID + "\\TypeLib]=" + this.VSPortAx_CLSID_TypeLib;
                this.VSPortRegistryKeys += "\n  [" + CLSID + "\\Version]=" + this.VSPortAx_CLSID_Version;
                this.VSPortRegistryKeys += "\n  [" + CLSID + "\\VersionIndependentProgID]=" + this.VSPortAx_CLSID_VersionIndependentProgID;
            } else {
                // Only the keys that were actually reached are listed. The versioned-ProgID lines
                // are added only when CurVer named one.
                this.VSPortAxFound = false;
                this.VSPortRegistryKeys = "Registry Keys:";
                this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + VSPortAx + "]=" + this.VSPortAx_Name;
                this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + VSPortAx + "\\CLSID]=" + this.VSPortAx_CLSID;
                this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + VSPortAx + "\\CurVer]=" + this.VSPortAx_CurVer;
                if (!String.IsNullOrEmpty(this.VSPortAx_CurVer)) {
                    this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + this.VSPortAx_CurVer + "]=" + this.VSPortAx1_Name;
                    this.VSPortRegistryKeys += "\n  [" + HKCR + "\\" + this.VSPortAx_CurVer + "\\CLSID]=" + this.VSPortAx1_CLSID;
                }
            }
        }

        /// <summary>
        /// Shows the text built by DetectVirtualSerialPortDriver next to the clicked label. The
        /// cast assumes this handler is wired only to Label controls.
        /// </summary>
        private void lblVirtualSerialPortDriverVersion_Click(object sender, EventArgs e) {
            System.Windows.Forms.Label lblVSPortDriver = (System.Windows.Forms.Label) sender;
            toolTip.Show(VSPortDLLInstallInfo, lblVSPortDriver);
        }

        /// <summary>
        /// Shows the registry listing. It is empty if detection failed before that text was built.
        /// </summary>
        private void lblVirtualSerialPortActiveXVersion_Click(object sender, EventArgs e) {
            System.Windows.Forms.Label lblVSPortActiveX = (System.Windows.Forms.Label)sender;
            toolTip.Show(VSPortRegistryKeys, lblVSPortActiveX);
        }

        /// <summary>
        /// Shows the file summary built by DetectFTDIDriver next to the clicked label.
        /// </summary>
        private void lblFTDIDriverVersion_Click(object sender, EventArgs e) {
            System.Windows.Forms.Label lblFTDIDriverVersion = (System.Windows.Forms.Label)sender;
            toolTip.Show(FTDIDriverFiles, lblFTDIDriverVersion);
        }

        #region IToolkitForm 
        /// <summary>
        /// The form offers no encryption checkbox and no website menu item, so callers using
        /// IToolkitForm receive null for both and must handle that.
        /// </summary>
        public CheckBox encryptionCheckBox { get { return null; } }
        /// <summary>
        /// The explicit interface members pass straight through to the Form's own Icon and Name, so
        /// reads and writes through the interface change the form itself.
        /// </summary>
        System.Drawing.Icon IToolkitForm.Icon { get { return base.Icon; } set { base.Icon = value; } }
        String IToolkitForm.Name { get { return this.Name; } set { this.Name = value; } }
        public ToolStripMenuItem websiteMenuStrip { get { return null; } }
        #endregion
    }
}
