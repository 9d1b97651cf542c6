using System.Collections.Generic;
using System.Windows.Forms;

using SFCore;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate : Form
    {
        delegate void VoidDelegate();
        delegate void StringDelegate(string message);
        delegate bool TaskDoneDelegate(CommandStatus status);
        delegate void TreeNodeCollectionDelegate(TreeNodeCollection nodes);
        delegate bool SetListDelegate(List<List<string>> list);
        delegate CommandStatus ApplyOnlineSettingsDelegate(TreeNodeCollection nodes);

        /// <summary>
        /// Applies the selected contract hour and minute, hour first. The first command that fails
        /// ends the method and its status is returned; with nothing selected no command is sent.
        /// </summary>
        private CommandStatus ApplyContractsettings(TreeNodeCollection nodes)
        {
            var retVal = CommandStatus.OK;
            var value = "";
            ushort time;

            if (GetSelectedTreeNodeSetting(nodes, "Hour", out value) && ushort.TryParse(value, out time))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Contract Hour"]);
                retVal = patriot.Contract.SetHour(time);
                if (retVal != CommandStatus.OK)
                    return retVal;
            }

            if (GetSelectedTreeNodeSetting(nodes, "Minute", out value) && ushort.TryParse(value, out time))
            {
                Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), ["Setting Contract Minute"]);
                retVal = patriot.Contract.SetMinute(time);
            }

            return retVal;
        }
    }
}
