using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Saves a device window's settings to a settings file. The list names the kinds of settings
    /// the window offers; a kind can be checked once it is enabled. The first kind is the primary
    /// settings, which the device window writes itself.
    /// </summary>
    public partial class frmSettingsSave : Form
    {
        private string type;
        private bool offline;
        private ImportExport_PrimarySettings primarySettings;
        private bool[] enabled = new bool[0];

        /// <param name="type">The device type the file is for; it names the file.</param>
        /// <param name="offline">True when no device is connected, so the window saves what it
        /// shows without reading the device first.</param>
        public frmSettingsSave(string type, bool offline)
        {
            InitializeComponent();
            this.type = type;
            this.offline = offline;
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

        public void EnableAllAvailableSettings()
        {
            for (int i = 0; i < enabled.Length; i++)
            {
                enabled[i] = true;
            }
        }

        public void SetAllItemsChecked(bool check)
        {
            for (int i = 0; i < clbSettings.Items.Count; i++)
            {
                clbSettings.SetItemChecked(i, check);
            }
        }

        private void clbSettings_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!enabled[e.Index])
            {
                e.NewValue = e.CurrentValue;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (primarySettings == null || clbSettings.Items.Count == 0 || !clbSettings.GetItemChecked(0))
            {
                lblStatus.Text = "Check the settings to save.";
                return;
            }
            saveFileDialog.InitialDirectory = frmMain.SavedSettings;
            saveFileDialog.FileName = type + ".xml";
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            progressBar.Value = 0;
            lblStatus.Text = "Saving...";
            if (primarySettings.exportSettings(saveFileDialog.FileName, progressBar.Maximum, progressBar, offline))
            {
                progressBar.Value = progressBar.Maximum;
                DialogResult = DialogResult.OK;
            }
            else
            {
                lblStatus.Text = "Saving the settings failed.";
            }
        }
    }
}
