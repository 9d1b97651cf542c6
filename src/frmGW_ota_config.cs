using System;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Remote configuration window of a radio node whose own configuration window is not part of
    /// this program: it shows the node that the gateway window reports (product, firmware, radio
    /// address, Modbus ID) while the node is awake, and has no settings to change. The device
    /// classes that RemoteConfig_launch names all open this window.
    /// </summary>
    public partial class frmGW_ota_config : Form, IConfigChild
    {
        private IConfigParent theParent;

        public bool VSPortReaderEnabled { get; set; }
        public int LastDevType { get; set; }

        public frmGW_ota_config(IConfigParent parent)
        {
            InitializeComponent();
            theParent = parent;
        }

        public void InitChildForm()
        {
            Text = theParent.ConfigProduct;
            configlist.Items[0].SubItems[1].Text = theParent.ConfigProduct;
            configlist.Items[1].SubItems[1].Text = theParent.ConfigMainVersion.ToString();
            configlist.Items[2].SubItems[1].Text = theParent.ConfigRadioVersionString;
            configlist.Items[3].SubItems[1].Text = theParent.ConfigNodeAddressString;
            configlist.Items[4].SubItems[1].Text = theParent.ConfigModbusID.ToString();
            LastDevType = theParent.ConfigDeviceType;
        }

        public void unlockButtons()
        {
            btnClose.Enabled = true;
        }

        // Nothing can be changed here, so there is never anything to confirm or log.
        public bool confirmChanges()
        {
            return true;
        }

        public bool ParseConfigResponse(string rsp)
        {
            return false;
        }

        public void ParseHARTResponse(string line)
        {
        }

        public void init_changelog()
        {
        }

        public int count_saved_programsteps()
        {
            return 0;
        }

        public int count_unsaved_programsteps()
        {
            return 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        // As the other remote configuration windows: closing only hides the window; the gateway
        // window disposes of it when the session ends.
        private void frmGW_ota_config_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            e.Cancel = true;
        }
    }

    public class frmPressureScout : frmGW_ota_config { public frmPressureScout(IConfigParent parent) : base(parent) { } }
    public class frmGW_ota_config_TotalizerV2 : frmGW_ota_config { public frmGW_ota_config_TotalizerV2(IConfigParent parent) : base(parent) { } }
    public class frmGW_ota_config_MIOM : frmGW_ota_config { public frmGW_ota_config_MIOM(IConfigParent parent) : base(parent) { } }
    public class frmGW_ota_config_WIOM : frmGW_ota_config { public frmGW_ota_config_WIOM(IConfigParent parent) : base(parent) { } }
    public class frmWIOModule_MiniA : frmGW_ota_config { public frmWIOModule_MiniA(IConfigParent parent) : base(parent) { } }
    public class frmGW_ota_config_Chem_Inj : frmGW_ota_config { public frmGW_ota_config_Chem_Inj(IConfigParent parent) : base(parent) { } }
    public class frmA2hart : frmGW_ota_config { public frmA2hart(IConfigParent parent) : base(parent) { } }
    public class frmGW_ota_config_HART : frmGW_ota_config { public frmGW_ota_config_HART(IConfigParent parent, bool supportsPACTware) : base(parent) { } }
    public class frmGW_ota_config_TiltScout : frmGW_ota_config { public frmGW_ota_config_TiltScout(IConfigParent parent) : base(parent) { } }
    public class frmA2_SDI12v2 : frmGW_ota_config { public frmA2_SDI12v2(IConfigParent parent) : base(parent) { } }
    public class frmA2modbus : frmGW_ota_config { public frmA2modbus(IConfigParent parent) : base(parent) { } }

    public class frmA2 : frmGW_ota_config
    {
        public enum A2Type { ANALOG, POTENTIOMETER, CATHODIC }

        public frmA2(IConfigParent parent, A2Type type) : base(parent) { }
    }
}
