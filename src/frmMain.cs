using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// The static members of the toolkit's launcher that the windows of this program use: the
    /// toolkit's folders and the firmware and device checks. The launcher's own window is not part
    /// of this program.
    /// </summary>
    public static partial class frmMain
    {
        /// <summary>
        /// A folder of the toolkit under the user's application data, created when it is missing.
        /// </summary>
        private static string ToolkitDir(string name)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ToolkitLocale.DocumentsDirName, name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string LogsDir => ToolkitDir("Logs");
        public static string ConfigLogsDir => ToolkitDir("ConfigLogs");
        public static string FirmwareDir => ToolkitDir("Firmware");
        public static string ModbusDir => ToolkitDir("Modbus");
        public static string OutputsDir => ToolkitDir("Outputs");
        public static string RegmapsDir => ToolkitDir("Regmaps");
        public static string SparkplugMaps => ToolkitDir("SparkplugMaps");
        public static string SavedSettings => ToolkitDir("SavedSettings");
        public static string TempDir => ToolkitDir("Temp");

        /// <summary>
        /// The gateway's remap template (CSV) in the register maps folder, written there from the
        /// program's resources when it is missing.
        /// </summary>
        public static string PATRIoTRemapFile
        {
            get
            {
                string file = Path.Combine(RegmapsDir, "PATRIoT_Remap_Template.csv");
                if (!File.Exists(file))
                {
                    File.WriteAllBytes(file, Properties.Resources.RemapTemplate);
                }
                return file;
            }
        }

        public static string ProgramFilesx86()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        }

        /// <summary>
        /// The release notes of a firmware image (the text file beside it); empty when there are
        /// none.
        /// </summary>
        public static string readReleaseNotes(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        public static IEnumerable<string> GetPortNames()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Gives a device window's list the look of the toolkit's settings lists: details with grid
        /// lines, whole rows selected.
        /// </summary>
        public static void convertListViewtoSetting(ref ListView list)
        {
            list.View = View.Details;
            list.GridLines = true;
            list.FullRowSelect = true;
        }

        public static void launchHelp()
        {
            Process.Start(ToolkitLocale.WebsiteHelp);
        }

        /// <summary>
        /// True when the firmware folder holds an image of fw newer than version; with
        /// bootloaderForced, when it holds any image of fw.
        /// </summary>
        public static bool checkforMainboardUpdate(string fw, decimal version, bool bootloaderForced)
        {
            decimal newest;
            return NewestFirmware(FirmwareDir, fw, out newest) != null && (bootloaderForced || newest > version);
        }

        /// <summary>
        /// The newest firmware image of fw in dir, named "fw_v1.23.bin", and its version; null when
        /// there is none.
        /// </summary>
        internal static string NewestFirmware(string dir, string fw, out decimal version)
        {
            string newest = null;
            version = 0;
            foreach (string file in Directory.GetFiles(dir, fw + "_v*.bin"))
            {
                decimal fileVersion;
                if (decimal.TryParse(Path.GetFileNameWithoutExtension(file).Substring(fw.Length + 2), NumberStyles.Float, CultureInfo.InvariantCulture, out fileVersion) &&
                    (newest == null || fileVersion > version))
                {
                    newest = file;
                    version = fileVersion;
                }
            }
            return newest;
        }

        /// <summary>
        /// The radio firmware from which a node can wake a sleeping node for remote configuration.
        /// </summary>
        private const decimal RemoteWakeupRadioVersion = 1.0m;

        public static bool RadioSupportsRemoteWakeup(decimal radioVersion)
        {
            return radioVersion >= RemoteWakeupRadioVersion;
        }
    }
}
