using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// A window that ToolkitLocale.setup brands: it sets the icon, names the website menu item and
    /// hides the encryption checkbox. A window without one of these items returns null for it.
    /// </summary>
    public interface IToolkitForm
    {
        Icon Icon
        {
            get;
            set;
        }
        string Name
        {
            get;
            set;
        }
        CheckBox encryptionCheckBox
        {
            get;
        }
        ToolStripMenuItem websiteMenuStrip
        {
            get;
        }
    }
}
