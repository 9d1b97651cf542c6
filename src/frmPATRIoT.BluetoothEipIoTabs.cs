/*
 * Drives the Bluetooth, EtherNet/IP, digital I/O and main info tabs of the form, following one
 * pattern per tab. Enable methods gate controls on connection and offline mode, Clear methods
 * blank fields to "--", and Fill methods copy the device model in patriot into the controls. A
 * setting that differs from the device is painted yellow, and that colour alone decides whether
 * Apply is enabled and which values an ApplyRefresh task sends. Each button handler creates
 * NewBusyWait, starts a background task that marshals every UI update through Invoke, and then
 * shows the busy dialog modally. Offline methods move the EIP and I/O settings to and from a
 * settings TreeNode.
 */
#define DebugFUNCS

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Net.NetworkInformation;

using SFCore;

namespace SyreMex
{
  public partial class frmPATRIoT : Form, IConfigParent
  {
    /// <summary>
    /// Refresh needs a live device, so it is also gated on !offlineMode; the checkbox only follows
    /// bEnable.
    /// </summary>
    private void EnableBluetoothSettings(bool bEnable)
    {
      btnRefreshBluetooth.Enabled = bEnable && !offlineMode;
      // Apply has its own rule (connected or paused, plus a yellow control), so it is recomputed
      // rather than set from bEnable.
      btnApplyBluetooth_Refresh();

      cbBluetoothEnabled.Enabled = bEnable;
    }
    private void ClearBluetoothStatus(string status)
    {
      // Fills every status field with the same placeholder, for example "--" from
      // ClearBluetoothTab or "Updating" while a refresh is running.
      BluetoothModule.Text = status;
      BluetoothVersion.Text = status;
      BluetoothName.Text = status;
      BluetoothStatus.Text = status;
    }
    private void ClearBluetoothSettings()
    {
      // Indeterminate means "no value loaded", and the Window back colour removes any yellow
      // pending-change mark.
      cbBluetoothEnabled.CheckState = CheckState.Indeterminate;
      cbBluetoothEnabled.BackColor = System.Drawing.SystemColors.Window;
    }
    private void ClearBluetoothTab()
    {
      ClearBluetoothStatus("--");
      ClearBluetoothSettings();
    }
    private void FillBluetoothStatus()
    {
      // A disabled module reports "Disabled" in every field; an enabled but undetected module
      // reports "Not Detected" in every field except the module line.
      if (patriot.Bluetooth.Enabled)
      {
        BluetoothModule.Text = patriot.Bluetooth.Detected ? "Detected" : "Not Detected";
        if (patriot.Bluetooth.Detected)
        {
          BluetoothVersion.Text = patriot.Bluetooth.Version.FullString;
          BluetoothName.Text = patriot.Bluetooth.Name;
          BluetoothStatus.Text = "Unknown";
          BluetoothStatus.Text = patriot.Bluetooth.Connected ? "Connected" : "Disconnected";
        }
        else
        {
          BluetoothVersion.Text = "Not Detected";
          BluetoothName.Text = "Not Detected";
          BluetoothStatus.Text = "Not Detected";
        }
      }
      else
      {
        BluetoothModule.Text = "Disabled";
        BluetoothVersion.Text = "Disabled";
        BluetoothName.Text = "Disabled";
        BluetoothStatus.Text = "Disabled";
      }
    }
    private void FillBluetoothSettings()
    {
      cbBluetoothEnabled.Checked = patriot.Bluetooth.Enabled;
      // In WinForms, an Indeterminate checkbox already reads Checked as true, so assigning true
      // leaves it Indeterminate; setting CheckState explicitly clears the state
      // ClearBluetoothSettings left behind.
      cbBluetoothEnabled.CheckState = (cbBluetoothEnabled.Checked) ? CheckState.Checked : CheckState.Unchecked;
      // The handler is called directly because assigning an unchanged value raises no
      // CheckedChanged, and the colour and Apply button must still be recomputed against the
      // freshly loaded device value.
      cbBluetoothEnabled_CheckedChanged(this, new EventArgs());
    }
    private Task<CommandStatus> ApplyRefreshBluetooth(bool apply, bool setDefaults)
    {
      // Runs on a worker thread, so every control or busy-dialog update goes through this.Invoke.
      // The caller must assign NewBusyWait before starting the task, because the lambda reads it
      // on its first step.
      return (Task.Factory.StartNew(() =>
      {
        CommandStatus iStatus = CommandStatus.Complete;

        // Each pass checks the console, optionally applies, then refreshes. Done receives the
        // final status and decides whether the loop repeats; a true result ends it.
        do
        {
          this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));

          this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Checking Console");
          iStatus = patriot.GetConsolePrompt();
          if (iStatus == CommandStatus.Complete)
          {
            if (apply)
            {
              // Yellow marks a checkbox that differs from the device, so an unchanged setting
              // sends no command.
              if (cbBluetoothEnabled.BackColor == System.Drawing.Color.Yellow)
              {
                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Setting Bluetooth Enable");
                iStatus = patriot.Bluetooth.SetBluetooth(cbBluetoothEnabled.Checked);
                if (iStatus != CommandStatus.Complete)
                {
                  // In a do-while, continue jumps to the loop condition, so Done still sees the
                  // failed status and decides whether to retry.
                  continue;
                }
              }
            }

            // Marks the status fields "Updating" so stale values are not shown while the device is
            // queried.
            this.Invoke(new StringDelegate(this.ClearBluetoothStatus), "Updating");
            this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Refreshing Bluetooth");
            iStatus = patriot.Bluetooth.Refresh();
            if (iStatus == CommandStatus.Complete)
            {
              // Status and settings are refilled only after a successful refresh; after a failure
              // the fields keep the "Updating" placeholder.
              this.Invoke(new VoidDelegate(this.FillBluetoothStatus));
              this.Invoke(new VoidDelegate(this.FillBluetoothSettings));
            }
          }

        } while (!(bool)this.Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), iStatus));

        return iStatus;
      }));
    }
    private void btnRefreshBluetooth_Click(object sender, EventArgs e)
    {
      // Apply stays enabled while bTcpConnectionPaused is set, so reconnectTcpOnPause runs before
      // IsConnected is tested. If the device is still not connected, the click does nothing.
      reconnectTcpOnPause();

      if (patriot.IsConnected)
      {
        NewBusyWait = new frmNewBusyWait(patriot);

        // The task is started before ShowDialog because ShowDialog blocks this handler. The modal
        // loop still pumps messages, which lets the task's Invoke calls run on the UI thread.
        ApplyRefreshBluetooth(apply: false, setDefaults: false);

        NewBusyWait.ShowDialog(this);
      }
    }
    private void btnApplyBluetooth_Click(object sender, EventArgs e)
    {
      reconnectTcpOnPause();

      if (patriot.IsConnected)
      {
        NewBusyWait = new frmNewBusyWait(patriot);

        ApplyRefreshBluetooth(apply: true, setDefaults: false);

        NewBusyWait.ShowDialog(this);
      }
    }
    private void btnApplyBluetooth_Refresh()
    {
      // Apply is enabled only when a device link exists or is paused and the checkbox carries the
      // yellow pending-change mark.
      btnApplyBluetooth.Enabled = (patriot.IsConnected || bTcpConnectionPaused) && (cbBluetoothEnabled.BackColor == System.Drawing.Color.Yellow);
    }
    private void cbBluetoothEnabled_CheckedChanged(object sender, EventArgs e)
    {
      // Example: the device reports enabled and the user unchecks the box, so false != true and
      // the box turns yellow. Re-checking it restores Window and disables Apply.
      if (cbBluetoothEnabled.Checked != patriot.Bluetooth.Enabled)
      {
        cbBluetoothEnabled.BackColor = System.Drawing.Color.Yellow;
      }
      else
      {
        cbBluetoothEnabled.BackColor = System.Drawing.SystemColors.Window;
      }

      btnApplyBluetooth_Refresh();
    }
    private void EnableEIPSettings(bool bEnable)
    {
      // Mapping and the adapter checkbox work offline or on EIP-capable devices; defaults and
      // refresh always need a live link.
      btnOpenEtherNetIPMapping.Enabled = bEnable && (patriot.SupportsEIP || offlineMode);
      btnSetToDefaultsEIP.Enabled = bEnable && !offlineMode;
      btnRefreshEIP.Enabled = bEnable && !offlineMode;
      btnApplyEIP_Refresh();

      cbAdpaterEnabled.Enabled = bEnable && (patriot.SupportsEIP || offlineMode);
    }
    private void ClearEIPStatus(string status)
    {
      tbAdapterState.Text = status;
      Class1ConnectionsEIP.Text = status;
      Class3ConnectionsEIP.Text = status;
    }
    private void ClearEIPSettings()
    {
      cbAdpaterEnabled.CheckState = CheckState.Indeterminate;
      cbAdpaterEnabled.BackColor = System.Drawing.SystemColors.Window;
    }
    private void ClearEIPTab()
    {
      ClearEIPStatus("--");
      ClearEIPSettings();
    }
    private void FillEIPStatus()
    {
      tbAdapterState.Text = patriot.EIP.AdapterState;

      // Connection counts are shown only when the device supports them and the adapter is enabled,
      // in "active / max" form, for example "2 / 8"; otherwise both fields show "Unknown".
      if (patriot.SupportsEIPConnectionCount && patriot.EIP.Settings.AdapterEnabled == true)
      {
        Class1ConnectionsEIP.Text = patriot.EIP.Class1_Connections_Active.ToString() + " / " + patriot.EIP.Class1_Connections_Max.ToString();
        Class3ConnectionsEIP.Text = patriot.EIP.Class3_Connections_Active.ToString() + " / " + patriot.EIP.Class3_Connections_Max.ToString();
      }
      else
      {
        Class1ConnectionsEIP.Text = "Unknown";
        Class3ConnectionsEIP.Text = "Unknown";
      }
    }
    public void FillEIPSettings()
    {
      // The CheckedChanged handler is called directly so the yellow mark is recomputed even when
      // the assignment raises no event.
      cbAdpaterEnabled.Checked = patriot.EIP.Settings.AdapterEnabled;
      cbAdpaterEnabled_CheckedChanged(this, new EventArgs());
      cbAdpaterEnabled.Enabled = patriot.SupportsEIP;

      // This overrides the button state EnableEIPSettings set, without its bEnable term.
      btnOpenEtherNetIPMapping.Enabled = offlineMode || patriot.SupportsEIP;

      // Column 3 of each list holds an entry count. NumMapEntries[0] and [1] go to rows 0 and 1 of
      // t2o_instance_list, and [2] and [3] go to rows 0 and 1 of o2t_instance_list.
      t2o_instance_list.Items[0].SubItems[3].Text = patriot.EIP.NumMapEntries[0].ToString();
      t2o_instance_list.Items[1].SubItems[3].Text = patriot.EIP.NumMapEntries[1].ToString();

      o2t_instance_list.Items[0].SubItems[3].Text = patriot.EIP.NumMapEntries[2].ToString();
      o2t_instance_list.Items[1].SubItems[3].Text = patriot.EIP.NumMapEntries[3].ToString();
    }
    private void cbAdpaterEnabled_CheckedChanged(object sender, EventArgs e)
    {
      // Matches the device gives the plain Window colour; a difference gives yellow, which
      // ApplyRefreshEIP later reads as the pending-change flag.
      if (cbAdpaterEnabled.Checked == patriot.EIP.Settings.AdapterEnabled)
      {
        cbAdpaterEnabled.BackColor = System.Drawing.SystemColors.Window;
      }
      else
      {
        cbAdpaterEnabled.BackColor = System.Drawing.Color.Yellow;
      }

      btnApplyEIP_Refresh();
    }
    private void btnApplyEIP_Refresh()
    {
      btnApplyEIP.Enabled = (patriot.IsConnected || bTcpConnectionPaused) && (cbAdpaterEnabled.BackColor == System.Drawing.Color.Yellow);
    }
    private void btnOpenEtherNetIPMapping_Click(object sender, EventArgs e)
    {
      if (patriot.IsConnected || offlineMode)
      {
        // Positioning happens only on the first show, so a window the user has moved stays where
        // it is when opened again.
        if (!eipMap.HasBeenShown)
        {
          eipMap.HasBeenShown = true;
          eipMap.ShowInTaskbar = true;
          eipMap.StartPosition = FormStartPosition.Manual;
          // Centres the map window on this form. Example: this form at X=100 with width 800 and a
          // map 400 wide gives 100 + (800 - 400) / 2 = 300.
          eipMap.Location = new System.Drawing.Point(this.Location.X + ((this.Width - eipMap.Width) / 2), this.Location.Y + ((this.Height - eipMap.Height) / 2));
        }

        // Offline there is no device to read or write, so the map window's refresh and write
        // buttons are disabled.
        eipMap.btnRefreshEIPMap.Enabled = !offlineMode;
        eipMap.btnWriteEIPMap.Enabled = !offlineMode;

        eipMap.Show();
        // Show alone does not restore a minimized window, so its state is reset before the window
        // is brought forward.
        if (eipMap.WindowState == FormWindowState.Minimized)
        {
          eipMap.WindowState = FormWindowState.Normal;
        }

        // Reloads the map, then fills the map window's views, then raises it above other windows.
        eipMap.RefreshEIPMap_BusyWait();
        eipMap.FillAllMaps();

        eipMap.BringToFront();
      }
    }
    private void btnApplyEIP_Click(object sender, EventArgs e)
    {
      reconnectTcpOnPause();

      if (patriot.IsConnected)
      {
        NewBusyWait = new frmNewBusyWait(patriot);

        ApplyRefreshEIP(apply: true, setDefaults: false);

        NewBusyWait.ShowDialog(this);
      }

    }
    private void btnRefreshEIP_Click(object sender, EventArgs e)
    {
      reconnectTcpOnPause();

      if (patriot.IsConnected)
      {
        NewBusyWait = new frmNewBusyWait(patriot);

        ApplyRefreshEIP(apply: false, setDefaults: false);

        NewBusyWait.ShowDialog(this);
      }
    }
    private void btnSetToDefaultsEIP_Click(object sender, EventArgs e)
    {
      reconnectTcpOnPause();

      if (patriot.IsConnected)
      {
        frmDialog formD = new frmDialog("Are you sure you want to set factory defaults?" +
                                        "\n\nThe following settings will be restored to their factory default values:" +
                                        "\n\n  -Adapter Enabled" +
                                        "\n  -Data Mapping\n",
                                        "Set Factory Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        // Button2 (No) is the default, so pressing Enter does not reset the device settings.
        if (DialogResult.Yes == formD.ShowDialog(this))
        {
          NewBusyWait = new frmNewBusyWait(patriot);

          // apply and setDefaults are both true, so the task runs the factory reset instead of
          // sending the checkbox value.
          ApplyRefreshEIP(apply: true, setDefaults: true);

          NewBusyWait.ShowDialog(this);
        }
      }
    }
    /// <summary>
    /// Follows the same worker-thread loop as ApplyRefreshBluetooth. In addition, it offers a
    /// reboot when the adapter enable state changed, and afterwards reconnects over TCP or closes
    /// the console.
    /// </summary>
    private Task<CommandStatus> ApplyRefreshEIP(bool apply, bool setDefaults)
    {
      return (Task.Factory.StartNew(() =>
      {
        CommandStatus iStatus = CommandStatus.Complete;
        // Declared outside the loop, so a change detected on one pass still triggers the reboot
        // prompt after a later pass refreshes successfully.
        bool bWantReboot = false;

        do
        {
          this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));

          this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Checking Console");
          iStatus = patriot.GetConsolePrompt();
          if (iStatus == CommandStatus.Complete)
          {
            if (apply)
            {
              // The value is captured before any command so it can be compared with the cached
              // setting afterwards. The reboot is wanted only when that setting now differs,
              // whether the change came from the factory reset or from EnableAdapter.
              bool bWasEnabled = patriot.EIP.Settings.AdapterEnabled;

              if (setDefaults)
              {
                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Setting EtherNet/IP to Factory Defaults");
                patriot.EIP.SetEIPFactoryReset();
              }
              else
              {
                if (cbAdpaterEnabled.BackColor == System.Drawing.Color.Yellow)
                {
                  this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Setting EtherNet/IP Adapter Enable");
                  iStatus = patriot.EIP.EnableAdapter(cbAdpaterEnabled.Checked);
                  if (iStatus != CommandStatus.Complete)
                  {
                    // Jumps to the Done check with the failure status, skipping the refresh on
                    // this pass.
                    continue;
                  }
                }
              }

              if (bWasEnabled != patriot.EIP.Settings.AdapterEnabled)
              {
                bWantReboot = true;
              }
            }

            this.Invoke(new StringDelegate(this.ClearEIPStatus), "Updating");
            this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Refreshing EtherNet/IP");
            iStatus = patriot.EIP.Refresh();
            if (iStatus == CommandStatus.Complete)
            {
              // The maps are read only after the adapter refresh succeeds, and the tab is filled
              // only when both reads succeed.
              iStatus = patriot.EIP.RefreshMaps();
              if (iStatus == CommandStatus.Complete)
              {
                this.Invoke(new VoidDelegate(this.FillEIPStatus));
                this.Invoke(new VoidDelegate(this.FillEIPSettings));

                if (bWantReboot)
                {
                  this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Reboot Required");
                  string szDisplayText;
                  // The wording warns that the ModbusTCP server will be disabled only when the
                  // cached ModbusTCP settings show it enabled.
                  if (patriot.ModbusTCP.Settings.ServerEnabled)
                  {
                    szDisplayText = "Changes to the EtherNet/IP Adapter will not take effect until after a reboot" +
                                    "\nand the ModbusTCP Server will be disabled." +
                                    "\n\nWould you like to reboot now?";
                  }
                  else
                  {
                    szDisplayText = "Changes to the EtherNet/IP Adapter will not take effect until after a reboot." +
                                    "\n\nWould you like to reboot now?";
                  }
                  frmDialog formD = new frmDialog(szDisplayText,
                                                  "Reboot Gateway?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                  // The dialog has to be shown from the UI thread, so ShowDialog runs through
                  // Invoke with this form as owner, and its DialogResult comes back boxed.
                  if (DialogResult.Yes == (DialogResult)this.Invoke(new DialogResultOwnerDelegate(formD.ShowDialog), this))
                  {
                    // The event is reset before rebooting so the later WaitOne waits for a new
                    // console-open signal rather than an earlier one.
                    waitConsoleOpened.Reset();

                    this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Rebooting Gateway");

                    iStatus = patriot.Reboot();
                    if (iStatus == CommandStatus.Complete)
                    {
                      if (patriot.Console.Transport.Type == Transport.TransportType.TCP)
                      {
                        this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Waiting for PATRIoT to reconnect");
                        // Waits at most 5000 ms and ignores whether the signal came; the
                        // IsConnected check below decides the outcome.
                        waitConsoleOpened.WaitOne(5000);

                        if (patriot.IsConnected)
                        {
                          // After a 2000 ms pause the prompt is checked; EIP and ModbusTCP are
                          // re-read and both tabs refilled, because the reboot can change
                          // ModbusTCP as the dialog text warns.
                          System.Threading.Thread.Sleep(2000);
                          iStatus = patriot.GetConsolePrompt();
                          if (iStatus == CommandStatus.Complete)
                          {
                            patriot.EIP.Refresh();
                            this.Invoke(new VoidDelegate(this.FillEIPStatus));
                            this.Invoke(new VoidDelegate(this.FillEIPSettings));

                            patriot.ModbusTCP.Refresh();
                            this.Invoke(new VoidDelegate(this.FillModbusTCPStatus));
                            this.Invoke(new VoidDelegate(this.FillModbusTCPSettings));
                          }
                        }
                        else
                        {
                          // A link that has not come back after the wait is reported to Done as an
                          // error.
                          iStatus = CommandStatus.Error;
                        }
                      }
                      else
                      {
                        // For transports other than TCP the console is closed, and the user is
                        // told to reconnect manually after 15 seconds.
                        this.Invoke(new VoidDelegate(this.CloseConsole));

                        formD = new frmDialog("Gateway is rebooting, please allow 15 seconds before reconnecting.",
                                              "Reconnect to Gateway", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        this.Invoke(new DialogResultOwnerDelegate(formD.ShowDialog), this);
                      }
                    }
                  }
                }
              }
            }
          }

        } while (!(bool)this.Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), iStatus));


        return iStatus;
      }));
    }
    public void ApplyEIPSettingsOffline(TreeNodeCollection nodes)
    {
      string sReadValue;

      // Only a node that is present and selected changes the checkbox; "Enabled" checks it and any
      // other value unchecks it.
      if (GetSelectedTreeNodeSetting(nodes, "EtherNetIPEnable", out sReadValue))
      {
        cbAdpaterEnabled.Checked = (sReadValue == "Enabled") ? true : false;
      }

      // The map settings are read from the same node collection by the map window.
      eipMap.ApplyEIPMapSettingsOffline(nodes);
    }
    public void saveEIPSettingsOffline(TreeNode eipMapNode)
    {
      // An Indeterminate checkbox holds no loaded value, so nothing is saved for it.
      if (cbAdpaterEnabled.CheckState != CheckState.Indeterminate)
      {
        // The node text is the template text from XMLSettingsTree.EtherNetIP followed by "Enabled"
        // or "Disabled", and the node is marked checked as a selected setting.
        eipMapNode.Nodes.Add("EtherNetIPEnable", XMLSettingsTree.EtherNetIP["EtherNetIPEnable"].Text + (cbAdpaterEnabled.Checked ? "Enabled" : "Disabled")).Checked = true;
      }

      eipMap.saveEIPMapSettingsOffline(eipMapNode);

      // A branch left without children is removed, so no empty EtherNet/IP section is saved.
      if (eipMapNode.Nodes.Count > 0)
      {
        eipMapNode.Expand();
      }
      else
      {
        eipMapNode.Remove();
      }
    }
    private void EnableIOSettings(bool bEnable)
    {
      // Only Refresh is gated on !offlineMode; the output radio buttons can be edited offline for
      // saving.
      btnRefreshIO.Enabled = bEnable && !offlineMode;
      btnApplyIO_Refresh();

      rbDOUT1Closed.Enabled = bEnable;
      rbDOUT1Open.Enabled = bEnable;

      rbDOUT2Closed.Enabled = bEnable;
      rbDOUT2Open.Enabled = bEnable;
    }
    private void ClearIOStatus(string status)
    {
      DIN1.Text = status;
      DIN2.Text = status;
      DOUT1.Text = status;
      DOUT2.Text = status;
    }
    private void ClearIOSettings()
    {
      // Both radios of each pair are unchecked, leaving no state selected until FillIOSettings
      // runs.
      rbDOUT1Closed.Checked = false;
      rbDOUT1Closed.BackColor = System.Drawing.SystemColors.Control;

      rbDOUT1Open.Checked = false;
      rbDOUT1Open.BackColor = System.Drawing.SystemColors.Control;

      rbDOUT2Closed.Checked = false;
      rbDOUT2Closed.BackColor = System.Drawing.SystemColors.Control;

      rbDOUT2Open.Checked = false;
      rbDOUT2Open.BackColor = System.Drawing.SystemColors.Control;
    }
    private void ClearIOTab()
    {
      ClearIOStatus("--");
      ClearIOSettings();
    }
    private void FillIOStatus()
    {
      // A true State is shown as "Closed" and false as "Open", for both inputs and both outputs.
      DIN1.Text = patriot.IO.DIN[0].State ? "Closed" : "Open";
      DIN2.Text = patriot.IO.DIN[1].State ? "Closed" : "Open";
      DOUT1.Text = patriot.IO.DOUT[0].State ? "Closed" : "Open";
      DOUT2.Text = patriot.IO.DOUT[1].State ? "Closed" : "Open";
    }
    private void FillIOSettings()
    {
      // Closed mirrors the device state and Open takes its opposite. Both handlers are then called
      // directly so each radio's yellow mark matches the device.
      rbDOUT1Closed.Checked = patriot.IO.DOUT[0].State;
      rbDOUT1Open.Checked = !rbDOUT1Closed.Checked;
      rbDOUT1Closed_CheckedChanged(this, new EventArgs());
      rbDOUT1Open_CheckedChanged(this, new EventArgs());

      rbDOUT2Closed.Checked = patriot.IO.DOUT[1].State;
      rbDOUT2Open.Checked = !rbDOUT2Closed.Checked;
      rbDOUT2Closed_CheckedChanged(this, new EventArgs());
      rbDOUT2Open_CheckedChanged(this, new EventArgs());
    }
    /// <summary>
    /// Follows the same worker-thread loop as the other ApplyRefresh methods, sending a command
    /// only for outputs whose radio pair carries a yellow mark.
    /// </summary>
    private Task<CommandStatus> ApplyRefreshIO(bool apply)
    {
      return (Task.Factory.StartNew(() =>
      {
        CommandStatus iStatus = CommandStatus.Complete;

        do
        {
          this.Invoke(new VoidDelegate(this.NewBusyWait.DisplayMarquee));

          this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Checking Console");
          iStatus = patriot.GetConsolePrompt();
          if (iStatus == CommandStatus.Complete)
          {
            if (apply)
            {
              // A change is detected from either radio of the pair, since a changed pair colours
              // both.
              if ((rbDOUT1Closed.BackColor == System.Drawing.Color.Yellow) ||
                  (rbDOUT1Open.BackColor == System.Drawing.Color.Yellow))
              {
                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Setting DOUT1");
                // Output index 0 is DOUT1; the Closed radio gives true, which matches the "Closed"
                // display used for a true State.
                iStatus = patriot.IO.SetDOUT(0, rbDOUT1Closed.Checked);
                if (iStatus != CommandStatus.Complete)
                {
                  continue;
                }
              }

              if ((rbDOUT2Closed.BackColor == System.Drawing.Color.Yellow) ||
                  (rbDOUT2Open.BackColor == System.Drawing.Color.Yellow))
              {
                this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Setting DOUT2");
                iStatus = patriot.IO.SetDOUT(1, rbDOUT2Closed.Checked);
                if (iStatus != CommandStatus.Complete)
                {
                  // Output 1 is sent only after output 0 succeeds; a failure jumps to the Done
                  // check without refreshing.
                  continue;
                }
              }
            }

            this.Invoke(new StringDelegate(this.ClearIOStatus), "Updating");
            this.Invoke(new StringDelegate(this.NewBusyWait.DisplayMessage), "Refreshing IO");
            iStatus = patriot.IO.Refresh();
            if (iStatus == CommandStatus.Complete)
            {
              this.Invoke(new VoidDelegate(this.FillIOStatus));
              this.Invoke(new VoidDelegate(this.FillIOSettings));
            }
          }

        } while (!(bool)this.Invoke(new TaskDoneDelegate(this.NewBusyWait.Done), iStatus));

        return iStatus;
      }));
    }
    private void btnRefreshIO_Click(object sender, EventArgs e)
    {
      reconnectTcpOnPause();

      if (patriot.IsConnected)
      {
        NewBusyWait = new frmNewBusyWait(patriot);

        ApplyRefreshIO(false);

        NewBusyWait.ShowDialog(this);
      }
    }
    private void btnApplyIO_Click(object sender, EventArgs e)
    {
      reconnectTcpOnPause();

      if (patriot.IsConnected)
      {
        NewBusyWait = new frmNewBusyWait(patriot);

        ApplyRefreshIO(true);

        NewBusyWait.ShowDialog(this);
      }
    }
    private void btnApplyIO_Refresh()
    {
      // Apply is enabled when any of the four radios is yellow and a device link exists or is
      // paused.
      btnApplyIO.Enabled = (patriot.IsConnected || bTcpConnectionPaused) &&
                     ((rbDOUT1Closed.BackColor == System.Drawing.Color.Yellow) ||
                      (rbDOUT1Open.BackColor == System.Drawing.Color.Yellow) ||
                      (rbDOUT2Closed.BackColor == System.Drawing.Color.Yellow) ||
                      (rbDOUT2Open.BackColor == System.Drawing.Color.Yellow));
    }
    private void rbDOUT1Closed_CheckedChanged(object sender, EventArgs e)
    {
      // Closed is marked yellow when its checked value differs from the device State.
      if (rbDOUT1Closed.Checked != patriot.IO.DOUT[0].State)
      {
        rbDOUT1Closed.BackColor = System.Drawing.Color.Yellow;
      }
      else
      {
        rbDOUT1Closed.BackColor = System.Drawing.SystemColors.Control;
      }

      btnApplyIO_Refresh();
    }
    private void rbDOUT1Open_CheckedChanged(object sender, EventArgs e)
    {
      // The test is inverted because Open represents a false State. Example: State true (closed)
      // with Open checked gives true == true, so Open turns yellow; Closed, now unchecked, also
      // turns yellow.
      if (rbDOUT1Open.Checked == patriot.IO.DOUT[0].State)
      {
        rbDOUT1Open.BackColor = System.Drawing.Color.Yellow;
      }
      else
      {
        rbDOUT1Open.BackColor = System.Drawing.SystemColors.Control;
      }

      btnApplyIO_Refresh();
    }
    private void rbDOUT2Closed_CheckedChanged(object sender, EventArgs e)
    {
      // Same rule as DOUT1 Closed, using output index 1.
      if (rbDOUT2Closed.Checked != patriot.IO.DOUT[1].State)
      {
        rbDOUT2Closed.BackColor = System.Drawing.Color.Yellow;
      }
      else
      {
        rbDOUT2Closed.BackColor = System.Drawing.SystemColors.Control;
      }

      btnApplyIO_Refresh();
    }
    private void rbDOUT2Open_CheckedChanged(object sender, EventArgs e)
    {
      // Same inverted rule as DOUT1 Open, using output index 1.
      if (rbDOUT2Open.Checked == patriot.IO.DOUT[1].State)
      {
        rbDOUT2Open.BackColor = System.Drawing.Color.Yellow;
      }
      else
      {
        rbDOUT2Open.BackColor = System.Drawing.SystemColors.Control;
      }

      btnApplyIO_Refresh();
    }
    public void ApplyIOSettingsOffline(TreeNodeCollection nodes)
    {
      string sReadValue;

      // Only a selected node changes the output: "Closed" checks the Closed radio, and any other
      // value sets it false.
      if (GetSelectedTreeNodeSetting(nodes, "DOUT1", out sReadValue))
      {
        rbDOUT1Closed.Checked = (sReadValue == "Closed") ? true : false;
      }
      if (GetSelectedTreeNodeSetting(nodes, "DOUT2", out sReadValue))
      {
        rbDOUT2Closed.Checked = (sReadValue == "Closed") ? true : false;
      }
    }
    public void saveIOSettingsOffline(TreeNode ioNode)
    {
      // Each output is saved as template text plus "Closed" or "Open", taken from the Closed
      // radio.
      ioNode.Nodes.Add("DOUT1", XMLSettingsTree.Serial["DOUT1"].Text + (rbDOUT1Closed.Checked ? "Closed" : "Open")).Checked = true;
      ioNode.Nodes.Add("DOUT2", XMLSettingsTree.Serial["DOUT2"].Text + (rbDOUT2Closed.Checked ? "Closed" : "Open")).Checked = true;
      if (ioNode.Nodes.Count > 0)
      {
        ioNode.Expand();
      }
      else
      {
        ioNode.Remove();
      }
    }
    private void EnableInfoSettings(bool bEnable)
    {
      // Defaults and refresh need a live device; the name, Modbus ID and clock controls follow
      // bEnable so they can be edited offline.
      btnSetToDefaultsMain.Enabled = bEnable && !offlineMode;
      btnRefreshMain.Enabled = bEnable && !offlineMode;
      // The Apply button is recomputed by btnApplyInfo_Refresh rather than set from bEnable.
      btnApplyInfo_Refresh();

      tbSetName.Enabled = bEnable;
      cbSetModbusID.Enabled = bEnable;
      dtpClockSelect.Enabled = bEnable;
      btnSyncClockwithPC.Enabled = bEnable;
    }
    private void ClearInfoStatus(string status)
    {
      tbSupplyVoltage.Text = status;
      tbPacketsPerMinute.Text = status;
      tbUptime.Text = status;
      tbLastReboot.Text = status;
      tbPoweredOnTime.Text = status;
      tbLastPoweredOn.Text = status;
      tbSerial.Text = status;
      tbFWVersion.Text = status;
      tbBuildDate.Text = status;
      tbTime.Text = status;
      tbClockSource.Text = status;
      tbClockLastSetAt.Text = status;
      tbClockLastSet.Text = status;
    }
    private void ClearInfoSettings()
    {
      tbSetName.Text = string.Empty;
      tbSetName.BackColor = System.Drawing.SystemColors.Window;

      // SelectedIndex -1 leaves the combo with no item selected.
      cbSetModbusID.SelectedIndex = -1;
      cbSetModbusID.BackColor = System.Drawing.SystemColors.Window;

      dtpClockSelect.Format = DateTimePickerFormat.Custom;
      // A DateTimePicker cannot hold an empty value, so a single-space custom format makes it
      // display blank.
      dtpClockSelect.CustomFormat = " ";
      dtpClockSelect.Text = string.Empty;
      dtpClockSelect.BackColor = System.Drawing.SystemColors.Window;
    }
    private void ClearMainTab()
    {
      ClearInfoStatus("--");
      ClearInfoSettings();
    }
    private void FillInfoStatus()
    {
      tbSupplyVoltage.Text = patriot.SupplyVoltage.ToString();
      // 0xFFFF is treated as "no reading" and shown as "Unknown" with the normal back colour.
      if (patriot.PacketsPerMinute != 0xFFFF)
      {
        tbPacketsPerMinute.Text = patriot.PacketsPerMinute.ToString() + " (Ideal Max of 60)";
        // Above 60 is red and 50 to 60 is yellow. Example: 55 is yellow, 60 is still yellow, and
        // 61 is red.
        if (patriot.PacketsPerMinute > 60)
        {
          tbPacketsPerMinute.BackColor = System.Drawing.Color.Red;
        }
        else if (patriot.PacketsPerMinute >= 50)
        {
          tbPacketsPerMinute.BackColor = System.Drawing.Color.Yellow;
        }
        else
        {
          tbPacketsPerMinute.BackColor = System.Drawing.SystemColors.Control;
        }
      }
      else
      {
        tbPacketsPerMinute.Text = "Unknown";
        tbPacketsPerMinute.BackColor = System.Drawing.SystemColors.Control;
      }
      tbUptime.Text = patriot.Uptime.ToString();
      DateTime t;
      t = ConvertToLocalTime(patriot.LastResetTime);
      // The invariant "G" pattern gives MM/dd/yyyy HH:mm:ss, so the text looks the same whatever
      // the PC's locale.
      tbLastReboot.Text = t.ToString("G", System.Globalization.DateTimeFormatInfo.InvariantInfo);
      tbPoweredOnTime.Text = patriot.PowerOnTimeElapsed.ToString();
      t = ConvertToLocalTime(patriot.LastPowerOnTime);
      tbLastPoweredOn.Text = t.ToString("G", System.Globalization.DateTimeFormatInfo.InvariantInfo);
      tbSerial.Text = patriot.Serial;
      // The version field and update indicator are touched only once the version is synced;
      // otherwise the field keeps its previous text.
      if (patriot.FirmwareVersionSynced)
      {
        tbFWVersion.Text = patriot.FirmwareVersion.FullString;

        updateAvailable.Visible = checkforMainboardVersionUpdate("PATRIoT", patriot.FirmwareVersion);
      }
      tbBuildDate.Text = patriot.BuildDate;
      DisplayDateTime();
      tbClockSource.Text = patriot.ClockLastSetSource;
      // An unset clock shows "N/A" in both clock fields. A set clock whose elapsed time is null
      // leaves tbClockLastSet unchanged.
      if (patriot.ClockHasBeenSet)
      {
        t = ConvertToLocalTime(patriot.ClockLastSetTimestamp);
        tbClockLastSetAt.Text = t.ToString("G", System.Globalization.DateTimeFormatInfo.InvariantInfo);
        if (patriot.ClockLastSetElapsedTime != null)
        {
          tbClockLastSet.Text = patriot.ClockLastSetElapsedTime.ToString();
        }
      }
      else
      {
        tbClockLastSetAt.Text = "N/A";
        tbClockLastSet.Text = "N/A";
      }
    }
    private void FillInfoSettings()
    {
      tbSetName.Text = patriot.Name;
      // The change handlers are called directly so their colouring is recomputed even when the
      // assignment raises no event.
      tbSetName_TextChanged(this, new EventArgs());

      cbSetModbusID.Text = patriot.ModbusID.ToString();
      cbSetModbusID_TextChanged(this, new EventArgs());


      dtpClockSelect.Format = DateTimePickerFormat.Custom;
      // Restores a visible date format after ClearInfoSettings blanked it with a space.
      dtpClockSelect.CustomFormat = " MM/dd/yyyy  HH:mm:ss";
      // Value is assigned only when the device reports a time, so the picker stays blank
      // otherwise. The handler is called directly because assigning an equal value raises no
      // ValueChanged.
      if (patriot.HasTime)
      {
        dtpClockSelect.Value = ConvertToLocalTime(patriot.Time);
        dtpClockSelect_ValueChanged(this, new EventArgs());
      }
    }
  }
}
