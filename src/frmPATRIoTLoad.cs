/*
 * Uploads a firmware image to the PATRIoT through its SMP server and then resets the device into
 * it. The constructor preselects a matching image from the default directory, sizes the form
 * around its release notes and subscribes to the device's progress and console-opened events. The
 * Start button loads the file bytes and runs UpdateFirmwareTask on a background task, which
 * reaches every control only through Invoke with the delegates declared here. The task repeats
 * while the status is neither OK nor NOTFOUND and the user chooses Retry, and the form refuses to
 * close until it has finished.
 */
using SFCore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmPATRIoTLoad : Form
    {
        /// <summary>
        /// Delegate to call a function without parameters with a bool as return value.
        /// </summary>
        /// <returns>
        /// The bool.
        /// </returns>
        private delegate bool BoolDelegate();

        /// <summary>
        /// Delegate to call a function without parameters with a COMPort as return value.
        /// </summary>
        /// <returns>
        /// The COM Port.
        /// </returns>
        private delegate COMPort COMPortDelegate();

        /// <summary>
        /// Delegate to call a function with a list and a COMPort as parameters with a bool as return value.
        /// </summary>
        /// <param name="COMPortList">
        /// The COM port list.
        /// </param>
        /// <param name="PATRIoTCOMPort">
        /// The PATRIoT COM port.
        /// </param>
        /// <returns>
        /// The bool.
        /// </returns>
        private delegate bool ConnectSerialDelegate(List<COMPort> COMPortList, COMPort PATRIoTCOMPort);

        /// <summary>
        /// Delegate to call a function with a hostname and a port as parameters with a bool as return value.
        /// </summary>
        /// <param name="Hostname">
        /// The hostname.
        /// </param>
        /// <param name="Port">
        /// The port.
        /// </param>
        /// <returns>
        /// The bool.
        /// </returns>
        private delegate bool ConnectTCPDelegate(string Hostname, int Port);

        /// <summary>
        /// Delegate to call a function with a decimal as parameter without a return value.
        /// </summary>
        /// <param name="d">
        /// The decimal.
        /// </param>
        private delegate void DecimalDelegate(decimal d);

        /// <summary>
        /// Delegate to call a function with an int as parameter without a return value.
        /// </summary>
        /// <param name="i">
        /// The int.
        /// </param>
        private delegate void IntDelegate(int i);

        /// <summary>
        /// Delegate to call a function without parameters with a string as return value.
        /// </summary>
        /// <returns>
        /// The COM port hostname as string.
        /// </returns>
        private delegate string SelectedCOMHostnameDelegate();

        /// <summary>
        /// Delegate to call a function without parameters with an int as return value.
        /// </summary>
        /// <returns>
        /// The port.
        /// </returns>
        private delegate int SelectedPortDelegate();

        /// <summary>
        /// Delegate to call a function with a string as parameter without a return value.
        /// </summary>
        /// <param name="s">
        /// The string as parameter.
        /// </param>
        private delegate void StringDelegate(string s);

        /// <summary>
        /// The task done delegate.
        /// </summary>
        /// <param name="status">
        /// The status.
        /// </param>
        /// <returns>
        /// The true if successful.
        /// </returns>
        private delegate bool TaskDoneDelegate(CommandStatus status);

        /// <summary>
        /// Delegate to call a function without parameters without a return value.
        /// </summary>
        private delegate void VoidDelegate();

        /// <summary>
        /// Selects the short path: in bootloader mode the console prompt check, both image listings
        /// and the test marking are skipped, ConsoleEchoControl replaces Echo, and success is
        /// reported right after the reset without waiting for a reconnect.
        /// </summary>
        private bool inBootloader;
        private string defaultpath;
        private string firmwarestring;

        /// <summary>
        /// Height factor used when there are no release notes; for a full height of 400 the form
        /// becomes (int)178.68 = 178 pixels tall.
        /// </summary>
        private const decimal NoReleaseNotes_scale = 0.4467M;
        /// <summary>
        /// Static, so it is shared by every instance; each constructor overwrites it with the
        /// designer size before setReleaseNotes can shrink the form.
        /// </summary>
        private static Size fullSize;

        private frmPATRIoT parent;
        private PATRIoT patriot;
        /// <summary>
        /// Checked by ConsoleOpened and frmGWLoad_FormClosing to tell whether an upload is still in
        /// progress.
        /// </summary>
        private Task<CommandStatus> updateTask;
        /// <summary>
        /// Manual-reset handle that starts unsignalled; the serial path waits on it after the reset
        /// command until ConsoleOpened sets it.
        /// </summary>
        private EventWaitHandle waitConsoleOpened;
        /// <summary>
        /// Set true as soon as the device reports connected after the reset, even if the later
        /// prompt check ends in NOTFOUND; on close it turns into DialogResult.OK. The bootloader
        /// path never sets it.
        /// </summary>
        private bool updateSuccessful;
        /// <summary>
        /// Filled by the file dialog, or on the first Start click from the preselected path; stays
        /// null until one of them runs.
        /// </summary>
        private byte[] firmwareFileData;

        public frmPATRIoTLoad(frmPATRIoT parent, string fwstring, string defpath, bool bootloader = false)
        {
            // Must come first: the controls and the designer size used for fullSize exist only
            // after this call.
            InitializeComponent();

            // Captured before setReleaseNotes so the full size is the designer layout and not an
            // already shrunken one.
            fullSize = this.Size;
            this.MaximumSize = fullSize;

            defaultpath = defpath;
            firmwarestring = fwstring;
            // Needs defaultpath and firmwarestring set just above; returns an empty string when no
            // file matches.
            string fwi = findNewestFirmware();
            gwloadfile.Text = fwi;
            setReleaseNotes(frmMain.readReleaseNotes(Path.ChangeExtension(fwi, ".txt")));
            this.parent = parent;
            inBootloader = bootloader;

            this.patriot = parent.patriot;
            // Both subscriptions are removed again in frmGWLoad_FormClosing.
            this.patriot.SMPServer.ProgressChanged += ProgressChanged;
            this.patriot.Console.ConsoleOpened += ConsoleOpened;
            this.waitConsoleOpened = new EventWaitHandle(false, EventResetMode.ManualReset);
        }

        /// <summary>
        /// Scans defaultpath for paths that contain firmwarestring and end in ".bin" or ".fwi"
        /// (case-sensitive), and keeps the one whose base name sorts highest by string comparison.
        /// The comparison is lexical, so "PATRIoT_1.2.0" beats "PATRIoT_1.10.0" because '2' sorts
        /// after '1'.
        /// </summary>
        private string findNewestFirmware()
        {
            string fwi = "";
            string fwiPath = "";

            foreach (string filePath in Directory.GetFiles(defaultpath))
            {
                // The match is done on the whole path, so a directory name containing
                // firmwarestring also counts.
                if (filePath.Contains(this.firmwarestring))
                {
                    if (filePath.EndsWith(".bin") || filePath.EndsWith(".fwi"))
                    {
                        try
                        {
                            // Cuts the name between the last directory separator and the last dot,
                            // e.g. "C:\fw\PATRIoT_1.2.0.fwi" gives "PATRIoT_1.2.0"; any exception
                            // from this skips the file through the empty catch.
                            string filename = filePath.Substring(filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1, filePath.LastIndexOf('.') - filePath.LastIndexOf(Path.DirectorySeparatorChar) - 1);
                            FileInfo fileFWI = new FileInfo(filePath);
                            // Every non-empty name compares greater than the initial empty string,
                            // so the first matching file is always taken.
                            if (filename.CompareTo(fwi) > 0)
                            {
                                fwi = filename;
                                fwiPath = filePath;
                            }
                        }
                        catch { }
                    }
                }
            }
            // The full path is returned, not the compared base name.
            return fwiPath;
        }

        /// <summary>
        /// With notes, the form gets its full height and the text box is shown; without them, it
        /// shrinks by NoReleaseNotes_scale and the box is hidden and emptied.
        /// </summary>
        private void setReleaseNotes(string releaseNotes)
        {
            if (!String.IsNullOrEmpty(releaseNotes))
            {
                // MaximumSize is raised before Size is set; in the other order the new Size would
                // be clamped to a maximum left shrunken by an earlier call.
                this.MaximumSize = fullSize;
                this.Size = fullSize;
                tbReleaseNotes.Visible = true;
                tbReleaseNotes.Text = releaseNotes;
            }
            else
            {
                // Width is kept as it is; only the height is scaled.
                this.MaximumSize = new Size(this.Size.Width, (int)(fullSize.Height * NoReleaseNotes_scale));
                this.Size = new Size(this.Size.Width, (int)(fullSize.Height * NoReleaseNotes_scale));
                tbReleaseNotes.Visible = false;
                tbReleaseNotes.Text = string.Empty;
            }
        }

        /// <summary>
        /// The open go file button pressed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event data.
        /// </param>
        private void btnopenGWfile_Click(object sender, EventArgs e)
        {
            // Reset the file name and start in the firmware directory
            this.openGWFileDialog.FileName = string.Empty;
            // Starts in frmMain.FirmwareDir, not in the defaultpath used for the preselection.
            this.openGWFileDialog.InitialDirectory = frmMain.FirmwareDir;

            // Show the dialog
            if (this.openGWFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Caret is moved to the end afterwards so the file name, not the directory, is
                // visible in the read-only box.
                this.gwloadfile.Text = this.openGWFileDialog.FileName;
                // Move caret to the end of the text box.
                this.gwloadfile.SelectionLength = 0;
                this.gwloadfile.SelectionStart = this.gwloadfile.Text.Length;
                // Replaces any previously loaded bytes, so the next upload sends this file; the
                // whole image is held in memory.
                this.firmwareFileData = File.ReadAllBytes(this.openGWFileDialog.FileName);
                this.btnstartGWLoad.Enabled = true;
            }
        }

        /// <summary>
        /// The disable ui.
        /// </summary>
        private void DisableUI()
        {
            // Runs on the UI thread at the start of the upload so the file cannot be changed and a
            // second upload cannot start while one runs.
            this.btnstartGWLoad.Enabled = false;
            this.btnopenGWfile.Enabled = false;
        }

        private void EnableUI()
        {
            // Start is only re-enabled when the selected path still exists and non-empty image
            // bytes are loaded.
            this.btnstartGWLoad.Enabled = File.Exists(gwloadfile.Text) && this.firmwareFileData != null && this.firmwareFileData.Length > 0;
            this.btnopenGWfile.Enabled = true;
        }

        /// <summary>
        /// The go file upload button pressed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event data.
        /// </param>
        private void btnstartGWLoad_Click(object sender, EventArgs e)
        {
            // Loads the preselected file lazily; with an empty path the data stays null and
            // neither branch below starts an upload.
            if (this.firmwareFileData == null && gwloadfile.Text != string.Empty)
            {
                this.firmwareFileData = File.ReadAllBytes(gwloadfile.Text);
            }

            // Bootloader mode does not need patriot.IsConnected before starting.
            if (this.inBootloader)
            {
                // bootloader tcp/serial and normal serial case
                if (this.firmwareFileData != null && this.firmwareFileData.Length > 0)
                {
                    updateSuccessful = false;
                    // The task is started and not awaited; the click handler returns at once and
                    // the task reports through Invoke.
                    updateTask = UpdateFirmwareTask();
                }
            }
            else
            {
                // Runs on the parent before patriot.IsConnected is checked below.
                parent.reconnectTcpOnPause();
                // normal TCP case
                if (patriot.IsConnected && this.firmwareFileData != null && this.firmwareFileData.Length > 0)
                {
                    updateSuccessful = false;
                    updateTask = UpdateFirmwareTask();
                }
            }
        }

        private Task<CommandStatus> UpdateFirmwareTask()
        {
            // The body runs on a worker thread; each Invoke blocks it until the UI thread has run
            // the delegate, so dialogs shown with ShowDialog also hold the upload.
            return Task.Factory.StartNew(() =>
            {
                CommandStatus status = CommandStatus.OK;

                this.Invoke(new VoidDelegate(this.DisableUI));

                // A continue inside this do-while jumps straight to the loop condition, so any
                // failed step other than NOTFOUND leads to the retry prompt, and Retry restarts
                // from the console check.
                do
                {
                    if (!inBootloader)
                    {
                        // Check the console prompt and unlock the console if it is locked.
                        this.Invoke(new StringDelegate(this.SetProgressMessage), "Checking Console");
                        status = parent.patriot.GetConsolePrompt();

                        // After a denied request an unlock is tried; if the console stays locked,
                        // status is still REQUESTDENIED and the retry prompt follows.
                        if (status == CommandStatus.REQUESTDENIED)
                        {
                            patriot.UnlockConsole();
                            if (patriot.ConsoleIsLocked)
                            {
                                continue;
                            }
                        }
                        else if (status != CommandStatus.OK)
                        {
                            // Any other non-OK status also goes to the condition; NOTFOUND there
                            // ends the loop without offering a retry.
                            continue;
                        }
                    }

                    // The SMP console is opened and any pending command cleared before detection;
                    // it is closed again after a successful reset.
                    patriot.ConsoleSMP.Open();
                    patriot.SMPServer.Clear_Command();
                    this.Invoke(new StringDelegate(this.SetProgressMessage), "Detecting PATRIoT");

                    if (!inBootloader)
                    {
                        status = patriot.SMPServer.Echo();
                    }
                    else
                    {
                        status = patriot.SMPServer.ConsoleEchoControl();
                    }

                    // A failed echo is treated as no device: PromptNotFound is shown and NOTFOUND
                    // ends the loop.
                    if (status == CommandStatus.OK)
                    {
                        if (!inBootloader)
                        {
                            // SHOW IMAGE LIST

                            this.Invoke(new StringDelegate(this.SetProgressMessage), "Listing PATRIoT Firmware Images");
                            status = patriot.SMPServer.ImageList();
                            if (status != CommandStatus.OK)
                            {
                                continue;
                            }
                        }

                        // UPLOAD FILE
                        this.Invoke(new StringDelegate(this.SetProgressMessage), "Uploading PATRIoT Firmware Image");
                        // If the upload is not OK, that status falls through to the loop
                        // condition.
                        status = patriot.SMPServer.ImageUpload(firmwareFileData, 0);

                        if (status == CommandStatus.OK)
                        {
                            if (!inBootloader)
                            {
                                // SHOW IMAGE LIST
                                this.Invoke(new StringDelegate(this.SetProgressMessage), "Listing PATRIoT Firmware Images");
                                // The list is read again so it includes the image that was just
                                // uploaded.
                                status = patriot.SMPServer.ImageList();
                                if (status != CommandStatus.OK)
                                {
                                    continue;
                                }

                                this.Invoke(new StringDelegate(this.SetProgressMessage), "Marking PATRIoT Firmware Image for Upgrade");
                                // Indexes the second entry of the refreshed list, so that list
                                // must hold at least two images.
                                status = patriot.SMPServer.ImageTest(patriot.SMPServer.FirmwareImageList[1].hash);
                                if (status != CommandStatus.OK)
                                {
                                    continue;
                                }
                            }

                            // RESET
                            waitConsoleOpened.Reset();
                            // waitConsoleOpened was reset before the reset command so that only a
                            // ConsoleOpened event raised after the reset releases the wait.
                            this.Invoke(new StringDelegate(this.SetProgressMessage), "Booting PATRIoT Firmware");
                            status = patriot.SMPServer.Reset();
                            if (status == CommandStatus.OK)
                            {
                                patriot.ConsoleSMP.Close();

                                if (!inBootloader)
                                {
                                    // Over serial the task waits for the console-opened event;
                                    // over other transports it sleeps a fixed time and reconnects
                                    // TCP if the parent paused it.
                                    if (patriot.ConsoleSMP.Transport.Type == Transport.TransportType.SERIAL)
                                    {
                                        this.Invoke(new StringDelegate(this.SetProgressMessage), "Waiting for PATRIoT to update and reconnect");
                                        // Waits at most 60000 ms; the return value is ignored and
                                        // success is judged by patriot.IsConnected.
                                        waitConsoleOpened.WaitOne(60000);
                                        if (patriot.IsConnected)
                                        {
                                            updateSuccessful = true;
                                            Thread.Sleep(2000);
                                            status = patriot.GetConsolePrompt();
                                            // Both OK and REQUESTDENIED count as success and
                                            // status is forced to OK, but only with an unlocked
                                            // console are info refreshed and the closing success
                                            // dialog shown.
                                            if (status == CommandStatus.OK || status == CommandStatus.REQUESTDENIED)
                                            {
                                                if (status == CommandStatus.REQUESTDENIED)
                                                {
                                                    patriot.UnlockConsole();
                                                }

                                                if (!patriot.ConsoleIsLocked)
                                                {
                                                    patriot.RefreshInfo();
                                                    this.Invoke(new StringDelegate(this.SetProgressMessage), "PATRIoT Firmware Updated Successfully to " + patriot.FirmwareVersion.FullString);
                                                    this.Invoke(new VoidDelegate(this.PromptSuccessful));
                                                }
                                                else
                                                {
                                                    this.Invoke(new StringDelegate(this.SetProgressMessage), "PATRIoT Firmware Updated Successfully");
                                                }

                                                status = CommandStatus.OK;
                                            }
                                            else
                                            {
                                                status = CommandStatus.NOTFOUND;
                                            }
                                        }
                                        else
                                        {
                                            status = CommandStatus.NOTFOUND;
                                        }
                                    }
                                    else
                                    {
                                        // Always waits the full 60 seconds, since no event is
                                        // awaited on this path.
                                        Thread.Sleep(60000);
                                        if (parent.bTcpConnectionPaused == true)
                                        {
                                            // Invoked so reconnectTcpOnPause runs on the UI
                                            // thread.
                                            this.Invoke(new VoidDelegate(parent.reconnectTcpOnPause));
                                        }

                                        if (patriot.IsConnected)
                                        {
                                            updateSuccessful = true;
                                            Thread.Sleep(2000);
                                            status = patriot.GetConsolePrompt();
                                            if (status == CommandStatus.OK || status == CommandStatus.REQUESTDENIED)
                                            {
                                                if (status == CommandStatus.REQUESTDENIED)
                                                {
                                                    patriot.UnlockConsole();
                                                }

                                                if (!patriot.ConsoleIsLocked)
                                                {
                                                    patriot.RefreshInfo();
                                                    this.Invoke(new StringDelegate(this.SetProgressMessage), "PATRIoT Firmware Updated Successfully to " + patriot.FirmwareVersion.FullString);
                                                    this.Invoke(new VoidDelegate(this.PromptSuccessful));
                                                }
                                                else
                                                {
                                                    this.Invoke(new StringDelegate(this.SetProgressMessage), "PATRIoT Firmware Updated Successfully");
                                                }

                                                status = CommandStatus.OK;
                                            }
                                            else
                                            {
                                                status = CommandStatus.NOTFOUND;
                                            }
                                        }
                                        else
                                        {
                                            status = CommandStatus.NOTFOUND;
                                        }
                                    }
                                }
                                else
                                {
                                    // In bootloader mode success is reported right after the
                                    // reset, without a reconnect, version refresh or success
                                    // dialog.
                                    if (status == CommandStatus.OK)
                                    {
                                        this.Invoke(new StringDelegate(this.SetProgressMessage), "PATRIoT Firmware Updated Successfully");
                                    }
                                    else
                                    {
                                        status = CommandStatus.NOTFOUND;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Modal dialog; the worker stays blocked until the user dismisses it.
                        this.Invoke(new VoidDelegate(this.PromptNotFound));
                        status = CommandStatus.NOTFOUND;
                    }
                }
                while (status != CommandStatus.NOTFOUND && status != CommandStatus.OK && (bool)this.Invoke(new BoolDelegate(this.PromptRetry)));

                if (status == CommandStatus.NOTFOUND)
                {
                    this.Invoke(new StringDelegate(this.SetProgressMessage), "PATRIoT Firmware Update Failed");
                    // The bar is reset to zero after the failure message is set.
                    this.Invoke(new DecimalDelegate(this.SetProgressBarValue), 0.0M);
                    this.Invoke(new VoidDelegate(this.PromptFailed));
                }

                // When the device is not connected at the end, both buttons stay disabled.
                if (patriot.IsConnected)
                {
                    this.Invoke(new VoidDelegate(this.EnableUI));
                }

                return status;
            });
        }

        /// <summary>
        /// Shown with ShowDialog inside an Invoke, so the upload task waits until it is closed.
        /// </summary>
        private void PromptNotFound()
        {
            frmDialog dialog = new frmDialog("Your PATRIoT could not be detected!\nPlease make sure the PATRIoT is powered on, and try again.", "PATRIoT Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Quotes the current status label, which holds the last step message, e.g. "Timed out
        /// Uploading PATRIoT Firmware Image"; Retry returns true and restarts the loop.
        /// </summary>
        private bool PromptRetry()
        {
            frmDialog dialog = new frmDialog("Timed out " + this.gwloadstatus.Text + "\n\nDo you want to retry?", "Firmware Update Timed Out", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
            return DialogResult.Retry == dialog.ShowDialog(this);
        }

        /// <summary>
        /// Shown modeless with Show, so the worker continues at once; the two BringToFront calls
        /// leave the dialog above this form.
        /// </summary>
        private void PromptFailed()
        {
            frmDialog dialog = new frmDialog("PATRIoT Firmware Update Failed", "Firmware Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            dialog.Show(this);
            this.BringToFront();
            dialog.BringToFront();
        }

        /// <summary>
        /// Modeless as well; closing it closes this form through PromptSuccessfulClosed.
        /// </summary>
        private void PromptSuccessful()
        {
            frmDialog dialog = new frmDialog("PATRIoT Firmware Updated Successfully to " + patriot.FirmwareVersion.FullString, "Firmware Update Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            dialog.FormClosed += PromptSuccessfulClosed;
            dialog.Show(this);
            this.BringToFront();
            dialog.BringToFront();
        }

        private void PromptSuccessfulClosed(object sender, EventArgs e)
        {
            // If the upload task has not completed yet, frmGWLoad_FormClosing cancels this close.
            Close();
        }

        /// <summary>
        /// Progress changed event handler
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event data.
        /// </param>
        private void ProgressChanged(object sender, SMPServer.ProgressEventArgs e)
        {
            // Invoke needs a window handle, so progress events that arrive before the handle
            // exists are dropped.
            if (this.IsHandleCreated)
            {
                this.Invoke(new DecimalDelegate(this.SetProgressBarValue), e.Progress);
            }
        }

        /// <summary>
        /// Zero or less resets the bar and clears the status text. Otherwise the bar is clamped to
        /// its Maximum (the ProgressBar default of 100, since the designer sets none) and
        /// truncated, while the text shows one decimal: 42.37 gives bar 42 and "42.4 %", and 120
        /// gives bar 100 with "120.0 %".
        /// </summary>
        private void SetProgressBarValue(decimal value)
        {
            if (value <= 0.0M)
            {
                this.gwloadprogress.Value = 0;
                this.gwloadstatus.Text = string.Empty;
            }
            else
            {
                this.gwloadprogress.Value = (int)Math.Min(value, this.gwloadprogress.Maximum);
                this.gwloadstatus.Text = value.ToString("0.0") + " %";
            }
        }

        private void SetProgressMessage(string msg)
        {
            this.gwloadstatus.Text = msg;
        }

        /// <summary>
        /// Signals the handle only while the update task is Running, so console openings outside an
        /// upload leave it untouched.
        /// </summary>
        public void ConsoleOpened(object sender, EventArgs args)
        {
            if (updateTask != null && updateTask.Status == TaskStatus.Running)
            {
                waitConsoleOpened.Set();
            }
        }

        private void frmGWLoad_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close, including the one from the success dialog, until the task has
            // completed.
            if (updateTask != null && !updateTask.IsCompleted)
            {
                e.Cancel = true;
                return;
            }

            if (updateSuccessful)
            {
                // Lets the code that opened this form see that the device came back after the
                // reset.
                this.DialogResult = DialogResult.OK;
            }

            // Unsubscribing keeps the shared patriot object from calling into this form after it
            // has closed.
            patriot.SMPServer.ProgressChanged -= ProgressChanged;
            patriot.Console.ConsoleOpened -= ConsoleOpened;
        }
    }
}
