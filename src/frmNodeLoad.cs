using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Loads a firmware image into a node through its bootloader: the device window stops reading
    /// its serial port and hands the port over, and the image goes out on it byte for byte.
    /// </summary>
    public partial class frmNodeLoad : Form
    {
        /// <summary>
        /// Image bytes written at a time, between progress updates.
        /// </summary>
        private const int BlockSize = 256;

        private SerialPort serialPort;
        private bool loading;

        /// <param name="fwName">The firmware name; the newest "fwName_v1.23.bin" in fwDir is
        /// chosen.</param>
        public frmNodeLoad(SerialPort serialPort, string fwName, string fwDir)
        {
            InitializeComponent();
            decimal version;
            this.serialPort = serialPort;
            tbFile.Text = frmMain.NewestFirmware(fwDir, fwName, out version) ?? string.Empty;
            openFileDialog.InitialDirectory = fwDir;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                tbFile.Text = openFileDialog.FileName;
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tbFile.Text))
            {
                lblStatus.Text = "Choose a firmware file.";
                return;
            }
            byte[] image = File.ReadAllBytes(tbFile.Text);
            loading = true;
            btnLoad.Enabled = btnBrowse.Enabled = false;
            progressBar.Maximum = Math.Max(image.Length, 1);
            progressBar.Value = 0;
            lblStatus.Text = "Loading " + Path.GetFileName(tbFile.Text) + "...";
            try
            {
                for (int offset = 0; offset < image.Length; offset += BlockSize)
                {
                    int count = Math.Min(BlockSize, image.Length - offset);
                    serialPort.Write(image, offset, count);
                    while (serialPort.BytesToWrite > 0)
                    {
                        Application.DoEvents();
                    }
                    progressBar.Value = offset + count;
                }
                lblStatus.Text = "Firmware loaded.";
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Loading failed: " + ex.Message;
            }
            btnLoad.Enabled = btnBrowse.Enabled = true;
            loading = false;
        }

        private void frmNodeLoad_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The load cannot be stopped halfway; the window stays until it ends.
            e.Cancel = loading;
        }
    }
}
