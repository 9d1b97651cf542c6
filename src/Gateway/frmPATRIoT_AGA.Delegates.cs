/*
 * Declares the form's private delegate shapes: ComboBox to string, string to nothing,
 * CommandStatus to bool, and a parameterless void call.
 */
using SFCore;
using System.IO.Compression;
using System.Management;
using System.Windows.Forms;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
        #region Delegates
        private delegate string ComboBoxDelegate(ComboBox cb);
        private delegate void StringDelegate(string s);
        private delegate bool TaskDoneDelegate(CommandStatus status);
        private delegate void VoidDelegate();
        #endregion
    }
}
