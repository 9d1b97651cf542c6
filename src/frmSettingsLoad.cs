using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Loads a device window's settings from a settings file. The list names the kinds of settings
    /// the window takes; they can be checked once a file of one of the accepted types is open. The
    /// first kind is the primary settings, which the device window reads itself.
    /// </summary>
    public partial class frmSettingsLoad : Form
    {
        private string[] types;
        private bool offline;
        private ImportExport_PrimarySettings primarySettings;
        private bool[] enabled = new bool[0];

        /// <param name="types">The device types (the type attribute of the file's settings
        /// element) whose files are accepted.</param>
        /// <param name="offline">True when no device is connected, so the settings are only shown
        /// in the window, not applied to a device.</param>
        public frmSettingsLoad(string[] types, bool offline)
        {
            InitializeComponent();
            this.types = types;
            this.offline = offline;
            btnLoad.Enabled = false;
        }

        public void EnablePrimarySettings(ImportExport_PrimarySettings settings)
        {
            primarySettings = settings;
        }

        public void SetAvailableSettings(string[] settings)
        {
            clbSettings.Items.Clear();
            clbSettings.Items.AddRange(settings);
            enabled = new bool[settings.Length];
        }

        private void clbSettings_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!enabled[e.Index])
            {
                e.NewValue = e.CurrentValue;
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = frmMain.SavedSettings;
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            XMLSettings file = new XMLSettings();
            if (!file.loadFromFile(openFileDialog.FileName) || Array.IndexOf(types, file.findElementGetAttribute("settings", "type")) < 0)
            {
                lblStatus.Text = "The file holds no settings of this device.";
                btnLoad.Enabled = false;
                return;
            }
            for (int i = 0; i < enabled.Length; i++)
            {
                enabled[i] = true;
                clbSettings.SetItemChecked(i, true);
            }
            lblStatus.Text = openFileDialog.FileName;
            btnLoad.Enabled = true;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (primarySettings == null || clbSettings.Items.Count == 0 || !clbSettings.GetItemChecked(0))
            {
                lblStatus.Text = "Check the settings to load.";
                return;
            }

            progressBar.Value = 0;
            lblStatus.Text = "Loading...";
            if (primarySettings.importSettings(openFileDialog.FileName, progressBar.Maximum, progressBar, offline))
            {
                progressBar.Value = progressBar.Maximum;
                DialogResult = DialogResult.OK;
            }
            else
            {
                lblStatus.Text = "Loading the settings failed.";
            }
        }
    }
}
