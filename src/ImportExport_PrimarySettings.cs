using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// A device window whose primary settings frmSettingsSave and frmSettingsLoad write to and read
    /// from a settings file. Each call adds up to step to bar.Value as it goes; offline is true
    /// when no device is connected, so nothing is read from or written to a device.
    /// </summary>
    public interface ImportExport_PrimarySettings
    {
        bool importSettings(string path, int step, ProgressBar bar, bool offline);
        bool exportSettings(string path, int step, ProgressBar bar, bool offline);
    }
}
