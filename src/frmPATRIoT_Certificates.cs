using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    /// <summary>
    /// TLS certificates of the MQTT security tags. Each tag holds a CA certificate, a client
    /// certificate and a private key; a PEM file is loaded into the gateway by uploading it over
    /// SMP to the tag's file and telling the gateway to take it up, like the AOUT rule file.
    /// </summary>
    public partial class frmPATRIoT_Certificates : Form
    {
        /// <summary>
        /// Gateway file of each security tag and certificate type:
        /// /lfs/certs/tag&lt;N&gt;/ca.pem, cert.pem and key.pem, in CERT_TYPE order.
        /// </summary>
        public const string PATRIOT_CERT_DIR = "/lfs/certs/tag";
        public static readonly string[] PATRIOT_CERT_FILES = new string[] { "ca.pem", "cert.pem", "key.pem" };
        private const int NUM_TAGS = 5;

        private frmPATRIoT parent;
        private frmNewBusyWait NewBusyWait;

        #region Delegates
        private delegate void StringDelegate(string s);
        private delegate void VoidDelegate();
        private delegate bool TaskDoneDelegate(CommandStatus status);
        #endregion

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="parent">Owning device form.</param>
        public frmPATRIoT_Certificates(frmPATRIoT parent)
        {
            InitializeComponent();
            this.parent = parent;
            for (int tag = 0; tag < NUM_TAGS; tag++)
            {
                comboTag.Items.Add(MQTTPATRIoT.TLSSecurityTagStrings[tag]);
                certGrid.Rows.Add(MQTTPATRIoT.TLSSecurityTagStrings[tag], "", "", "");
            }
            comboTag.SelectedIndex = 0;
            comboType.SelectedIndex = 0;
        }

        private static string CertificatePath(int tag, MQTTPATRIoT.CERT_TYPE type)
        {
            return PATRIOT_CERT_DIR + tag.ToString() + "/" + PATRIOT_CERT_FILES[(int)type];
        }

        /// <summary>
        /// Each opening reads what the gateway holds, once the dialog is up.
        /// </summary>
        private void frmPATRIoT_Certificates_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                BeginInvoke(new MethodInvoker(() => RunBusyWait(RefreshOnly)));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RunBusyWait(RefreshOnly);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (openCertificateDialog.ShowDialog(this) != DialogResult.OK)
                return;

            byte[] file = File.ReadAllBytes(openCertificateDialog.FileName);
            // Only PEM text is taken; the gateway reads nothing else.
            if (!Encoding.ASCII.GetString(file).Contains("-----BEGIN "))
            {
                frmDialog notPEM = new frmDialog("The file is not a PEM certificate or key.", "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                notPEM.ShowDialog(this);
                return;
            }

            int tag = comboTag.SelectedIndex;
            MQTTPATRIoT.CERT_TYPE type = (MQTTPATRIoT.CERT_TYPE)comboType.SelectedIndex;
            string typeName = comboType.Text;
            RunBusyWait(() =>
            {
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Uploading " + typeName);
                // The file is uploaded over the SMP console, then the gateway takes it up.
                parent.patriot.ConsoleSMP.Open();
                if (!parent.patriot.ConsoleSMP.IsOpen)
                    return CommandStatus.Error;
                parent.patriot.SMPServer.Clear_Command();
                CommandStatus status = parent.patriot.SMPServer.Echo();
                if (status != CommandStatus.OK)
                    return status;
                status = parent.patriot.SMPServer.FileUpload(file, CertificatePath(tag, type));
                if (status != CommandStatus.OK)
                    return status;
                parent.patriot.ConsoleSMP.Close();
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Loading " + typeName);
                status = parent.patriot.MQTT.LoadCertificate(tag, type);
                if (status != CommandStatus.OK)
                    return status;
                return RefreshOnly();
            });
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            int tag = comboTag.SelectedIndex;
            MQTTPATRIoT.CERT_TYPE type = (MQTTPATRIoT.CERT_TYPE)comboType.SelectedIndex;
            string typeName = comboType.Text;
            frmDialog confirm = new frmDialog("Erase the " + typeName + " of " + comboTag.Text + "?", "Erase Certificate", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (confirm.ShowDialog(this) != DialogResult.Yes)
                return;

            RunBusyWait(() =>
            {
                Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Erasing " + typeName);
                CommandStatus status = parent.patriot.MQTT.EraseCertificate(tag, type);
                if (status != CommandStatus.OK)
                    return status;
                return RefreshOnly();
            });
        }

        private CommandStatus RefreshOnly()
        {
            Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Reading Certificates");
            CommandStatus status = parent.patriot.MQTT.RefreshCertificates();
            if (status == CommandStatus.OK)
                Invoke(new VoidDelegate(FillCertificates));
            return status;
        }

        /// <summary>
        /// Runs the step on a worker thread behind the busy dialog, after a console check. Every
        /// UI touch goes through Invoke; NewBusyWait.Done decides whether a failed pass runs again.
        /// </summary>
        private void RunBusyWait(Func<CommandStatus> step)
        {
            parent.reconnectTcpOnPause();
            if (!parent.patriot.IsConnected)
                return;

            NewBusyWait = new frmNewBusyWait(parent.patriot);
            Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.OK;
                do
                {
                    Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    Invoke(new StringDelegate(NewBusyWait.DisplayMessage), "Checking Console");
                    status = parent.patriot.GetConsolePrompt();
                    if (status == CommandStatus.OK)
                        status = step();
                } while (!(bool)Invoke(new TaskDoneDelegate(NewBusyWait.Done), status));
                return status;
            });
            NewBusyWait.ShowDialog(this);
        }

        private void FillCertificates()
        {
            for (int tag = 0; tag < NUM_TAGS; tag++)
            {
                for (int type = 0; type < PATRIOT_CERT_FILES.Length; type++)
                {
                    certGrid[type + 1, tag].Value = parent.patriot.MQTT.CertificatePresent(tag, (MQTTPATRIoT.CERT_TYPE)type) ? "Loaded" : "Not Loaded";
                }
            }
        }
    }
}
