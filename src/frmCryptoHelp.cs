using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Explains the encryption settings of a node's radio: the encryption key and the Corporate ID.
    /// </summary>
    public partial class frmCryptoHelp : Form
    {
        public frmCryptoHelp()
        {
            InitializeComponent();
        }
    }
}
