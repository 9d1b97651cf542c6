/*
 * Adapts a form to several toolkit interfaces by forwarding explicit interface members to its
 * inherited Form members, and declares index enums and delegate types. TreeViewEx turns on native
 * double buffering and makes double-clicks on a node's checkbox act as single clicks.
 */
using SFCore;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace SyreMex {
  public partial class frmLevelScout : Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild {
    #region IToolkitForm
    /// <summary>
    /// Explicit implementations forward to the form's own Icon and Name properties.
    /// </summary>
    Icon IToolkitForm.Icon { get => Icon; set => Icon = value; }
    string IToolkitForm.Name { get => Name; set => Name = value; }
    #endregion

    #region IConfigChild
    /// <summary>
    /// Each member delegates to the inherited Form method of the same name.
    /// </summary>
    void IConfigChild.Show() => Show();
    bool IConfigChild.Focus() => Focus();
    void IConfigChild.BringToFront() => BringToFront();
    void IConfigChild.Close() => Close();
    #endregion

    #region IRemoteConfig
    #region Enums
    public enum CONFIG {
      PRODUCT = 0,
      MAINBOARD_VER = 1,
      RADIO_VER = 2,
      RADIO_ADDR = 3,
      LEVEL_SENSOR_DETECTED = 4,
      LEVEL_SENSOR_POWER = 5,
    }
    public enum REGISTERS {
      DISTANCE = 0,
      SIGNAL_STRENGTH = 1,
      LEVEL = 2,
      FILL_PERCENTAGE = 3,
      SENSOR_STATUS = 4,
      EMPTY_DISTANCE = 5,
      SPAN = 6,
      BLOCKING_DISTANCE = 7,
      UNITS = 8,
      ALARM_HIGH_ALERT = 9,
      ALARM_LOW_ALERT = 10,
      ALARM_HIGH_THRESHOLD = 11,
      ALARM_LOW_THRESHOLD = 12,
      LOW_BATTERY = 13,
      BATTERY = 14,
    }
    #endregion
    #endregion

    #region Delegates
    private delegate bool CommandDelegate();
    private delegate void NullDelegate();
    private delegate void StringDelegate(string msg);
    private delegate void VoidDelegate();
    #endregion
  }

  class TreeViewEx : TreeView {
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
    static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
    const int TVM_SETEXTENDEDSTYLE = 0x112C;
    const int TVM_GETEXTENDEDSTYLE = 0x112D;
    const int TVS_EX_DOUBLEBUFFER = 0x0004;
    protected override void OnHandleCreated(EventArgs e) {
      // Both the mask and the value are TVS_EX_DOUBLEBUFFER, so only that extended style is set
      // and any others stay as they were.
      SendMessage(this.Handle, TVM_SETEXTENDEDSTYLE,
          (IntPtr)TVS_EX_DOUBLEBUFFER, (IntPtr)TVS_EX_DOUBLEBUFFER);
      base.OnHandleCreated(e);
    }
    protected override void WndProc(ref Message m) {
      // On a double-click (WM_LBUTTONDBLCLK) over the checkbox image, the message becomes
      // WM_LBUTTONDOWN (0x0201), so the box toggles as for a normal click.
      if(m.Msg == 0x0203 && CheckBoxes) {
        // The hit test uses the current cursor position converted to client coordinates, not the
        // position carried in the message.
        var p = PointToClient(Cursor.Position);
        var location = HitTest(p).Location;
        if(location == TreeViewHitTestLocations.StateImage) {
          m.Msg = 0x0201;
        }
      }
      base.WndProc(ref m);
    }
  }
}
