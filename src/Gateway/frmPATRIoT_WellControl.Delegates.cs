//-----------------------------------
//
// P A T R I O T   W E L L C O N T R O L
//


//-----------------------------------
//
// I N C L U D E S
//

using System;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

using SFCore;
using SFCore.Modbus;

using VSPortLib;

using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;


namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_WellControl : Form
    {

        /// <summary>
        /// These delegate types let worker threads marshal calls back to the UI thread through
        /// Invoke, since Windows Forms controls may only be touched from the thread that created
        /// them.
        /// </summary>
        private delegate int ComboBoxDelegate(ComboBox cb);
        private delegate void StringDelegate(string s);
        private delegate bool TaskDoneDelegate(CommandStatus status);
        private delegate void VoidDelegate();
    }
}
