using System;
using System.IO;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Upgrades a node's firmware over its serial port: it writes the image into the node's file
    /// system and then has the node install it. The commands go through the device window, whose
    /// reader sees each step's "OK" (or "FAILED") and shows the version the node reports after the
    /// upgrade in fwUpPrompt.
    /// </summary>
    public partial class frmNodeFileManager : Form
    {
        public const int TYPE_MAINBOARD = 1;
        private const int TYPE_BOOTLOADER = 3;

        /// <summary>
        /// Image bytes per write command, sent as hexadecimal digits.
        /// </summary>
        private const int ChunkSize = 64;

        private IHaveSerialPort device;
        private int type;
        private bool forced;
        private bool uploading;

        public frmNodeFileManager(Form owner)
        {
            InitializeComponent();
            device = (IHaveSerialPort)owner;
        }

        public string fwUpPrompt
        {
            set { tbFwUpPrompt.Text = value; }
        }

        /// <summary>
        /// Chooses the newest image of fw in the firmware folder. type says what it upgrades
        /// (TYPE_MAINBOARD, or 3 for the bootloader); forced has the node install it even when it
        /// is not newer than what the node runs.
        /// </summary>
        public void SetUploadFile(string fw, int type, bool forced)
        {
            decimal version;
            this.type = type;
            this.forced = forced;
            tbFile.Text = frmMain.NewestFirmware(frmMain.FirmwareDir, fw, out version) ?? string.Empty;
            tbFwUpPrompt.Text = string.Empty;
            lblStatus.Text = string.Empty;
            progressBar.Value = 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = frmMain.FirmwareDir;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                tbFile.Text = openFileDialog.FileName;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tbFile.Text))
            {
                lblStatus.Text = "Choose a firmware file.";
                return;
            }
            uploading = true;
            btnUpload.Enabled = btnBrowse.Enabled = false;
            bool ok = Upload(Path.GetFileName(tbFile.Text), File.ReadAllBytes(tbFile.Text));
            lblStatus.Text = ok ? "Firmware upgrade done." : lblStatus.Text + " Failed.";
            btnUpload.Enabled = btnBrowse.Enabled = true;
            uploading = false;
        }

        private bool Upload(string name, byte[] image)
        {
            progressBar.Maximum = Math.Max(image.Length, 1);
            progressBar.Value = 0;
            lblStatus.Text = "Writing " + name + "...";
            if (!device.SendCommand(SerialCommand.SFFS_ERASE, "sffs erase " + name, 10) ||
                !device.SendCommand(SerialCommand.SFFS_CREATE, "sffs create " + name + " " + image.Length, 5) ||
                !device.SendCommand(SerialCommand.SFFS_WRITE, "sffs write " + name, 5))
            {
                return false;
            }
            for (int offset = 0; offset < image.Length; offset += ChunkSize)
            {
                int count = Math.Min(ChunkSize, image.Length - offset);
                if (!device.SendCommand(SerialCommand.SFFS_WRITE_DATA, BitConverter.ToString(image, offset, count).Replace("-", ""), 5))
                {
                    return false;
                }
                progressBar.Value = offset + count;
            }

            lblStatus.Text = "Checking " + name + "...";
            if (!device.SendCommand(SerialCommand.SFFS_CHECKFILE, "sffs checkfile " + name + " " + image.Length, 10))
            {
                return false;
            }

            // The node restarts into the new firmware; its start-up lines end the wait.
            lblStatus.Text = "Installing " + name + "...";
            string force = forced ? " force" : string.Empty;
            if (type == TYPE_BOOTLOADER)
            {
                return device.SendCommand(SerialCommand.SFFS_BOOTUPGRADE, "sffs bootupgrade " + name + force, 60);
            }
            return device.SendCommand(SerialCommand.SFFS_APPUPGRADE, "sffs appupgrade " + name + force, 60);
        }

        private void frmNodeFileManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The upload cannot be stopped halfway; the window stays until it ends.
            e.Cancel = uploading;
        }
    }
}
