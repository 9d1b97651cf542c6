/*
 * Pushes edited AGA configuration to a connected device and then reads the polling interval,
 * sensor settings, sensor status and units back into the form, all inside one Task. The work body
 * calls the parent's patriot object for every device command and uses Control.Invoke to reach
 * NewBusyWait and the form's fill methods on the UI thread. The order is fixed: console check,
 * then the optional writes (polling interval, sensor count, four sensors' fields, units), then the
 * reads, then FillAGASettings, FillAGAUnits and FillAGAStatus. A failed step abandons the pass,
 * and NewBusyWait.Done, given the last status, decides whether the whole sequence runs again.
 */
using SFCore;
using SFCore.AGA;
using static SFCore.AGA.Sensor;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Type = SFCore.AGA.Sensor.Type;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
        /// <summary>
        /// When apply is true, each field marked yellow is written before the read-back; when
        /// false, only the read-back and form fill run. The returned Task completes with the
        /// CommandStatus of the last device call made in the final pass. That status is OK only if
        /// every call attempted in that pass returned OK, because each failing call ends the pass
        /// with its own status still in response.
        /// </summary>
        Task<CommandStatus> ApplyRefreshAGA(bool apply)
        {
            // The body blocks on Control.Invoke many times, and Invoke waits for the UI thread to
            // run each delegate. A caller on the UI thread must therefore await this Task rather
            // than call Wait or read Result, or the two threads would wait on each other.
            return Task.Factory.StartNew(() =>
            {
                // Holds the status of the most recent device call, and it is what the loop
                // condition hands to NewBusyWait.Done and what the Task returns. The OK start
                // value is always overwritten by GetConsolePrompt before it is first read.
                CommandStatus response = CommandStatus.OK;
                // Each pass runs the full sequence from the console check. A continue inside a
                // do-while body jumps straight to the while condition, not to the top, so a failed
                // step skips every later write and read. NewBusyWait.Done then sees that failing
                // status and decides whether another pass starts.
                do
                {
                    // Shown at the start of every pass, so a retry after a failure puts the
                    // marquee back before the console is checked again.
                    this.Invoke(new VoidDelegate(NewBusyWait.DisplayMarquee));
                    // Each stage updates the busy message before calling the device, so the text
                    // on screen names the step that was running if that call fails.
                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Checking Console" });
                    // Every later step sits inside this check. If the console prompt does not come
                    // back OK, nothing is written or read in this pass and the failing status goes
                    // straight to the loop condition.
                    response = this.parent.patriot.GetConsolePrompt();
                    if (response == CommandStatus.OK)
                    {
                        // With apply false the whole write section is skipped, and the pass goes
                        // directly to reading the device back.
                        if(apply)
                        {
                            // A yellow BackColor is the only marker this method uses to decide a
                            // field should be sent, and fields of any other colour are never
                            // written. The text must also parse as uint: "60" gives 60 and is
                            // sent, while "-5", "1.5" or an empty box fail TryParse, so the field
                            // is skipped with no message and no change to response. Nothing in
                            // this method clears the yellow colour, so on a retry the same fields
                            // are sent again.
                            if (this.tbPollingInterval.BackColor == Color.Yellow && uint.TryParse(this.tbPollingInterval.Text, out uint durble))
                            {
                                // The message is shown only for fields that passed both checks, so
                                // skipped fields leave no trace on the busy display.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Polling Interval" });
                                response = this.parent.patriot.ApplicationPolling.SetInterval(durble);
                                // On a rejected write the pass stops here. Settings already
                                // accepted earlier in the pass stay on the device, and none of the
                                // later fields or the read-back run until a retry.
                                if (response != CommandStatus.OK) continue;
                            }
                            // Combo box text is fetched on the UI thread through Invoke with the
                            // parent's getComboBoxText, and the object it returns is cast to
                            // string. A null result makes uint.TryParse return false, so the count
                            // is skipped. The count is written before any per-sensor field in the
                            // same pass.
                            if (this.cbAGASensorCount.BackColor == Color.Yellow && uint.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { this.cbAGASensorCount }), out uint sensor_count))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor Count" });
                                // None of the per-sensor blocks below check this count. Yellow
                                // fields for sensors 3 and 4 are still sent even when the count
                                // written here is 2.
                                response = this.parent.patriot.AGA.SensorCount(sensor_count);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Sensor 1 starts a fixed run of sixteen fields, with the sensor index
                            // passed as a literal. Sensors 2, 3 and 4 repeat the same run in the
                            // same order, so the four blocks have to be kept in step when a field
                            // is added or removed.
                            if (this.cbSensor1Model.BackColor == Color.Yellow && Model.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor1Model }), out Model model))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Model" });
                                // Within a pass, the model is applied before the type, Modbus ID
                                // and physical settings of the same sensor.
                                response = this.parent.patriot.AGA.Model(1, model);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Type is the alias for SFCore.AGA.Sensor.Type set in the usings.
                            // Without it, the name would clash with System.Type, which using
                            // System brings into scope.
                            if (this.cbSensor1Type.BackColor == Color.Yellow && Type.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor1Type }), out Type type))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Type" });
                                response = this.parent.patriot.AGA.Type(1, type);
                                if (response != CommandStatus.OK) continue;
                            }
                            // ushort limits the Modbus ID text to 0 through 65535. "247" is sent
                            // as 247, while "70000" or "-1" fail TryParse and the field is
                            // skipped. The ID variable declared here is reused by the other three
                            // sensors' Modbus ID blocks.
                            if (this.tbSensor1ModbusID.BackColor == Color.Yellow && ushort.TryParse(this.tbSensor1ModbusID.Text, out ushort ID))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Modbus ID" });
                                response = this.parent.patriot.AGA.ModbusID(1, ID);
                                if (response != CommandStatus.OK) continue;
                            }
                            // gruble is declared here and reused as the out target for every
                            // double field after it. Each TryParse overwrites it before the value
                            // is sent, so nothing carries over from one field to the next.
                            // double.TryParse follows the current culture's decimal separator;
                            // under en-US, "15.5" gives 15.5.
                            if (this.tbSensor1PipeTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor1PipeTemp.Text, out double gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Pipe Reference Temperature" });
                                // PipeTemp takes the sensor index first and the parsed value
                                // second, and every indexed AGA setter below uses the same
                                // argument order.
                                response = this.parent.patriot.AGA.PipeTemp(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Orifice reference temperature follows pipe reference temperature for
                            // the same sensor, and each goes to its own AGA call.
                            if (this.tbSensor1OrificeTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor1OrificeTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Orofice Reference Temperature" });
                                response = this.parent.patriot.AGA.OrificeTemp(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor1BaseTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor1BaseTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Base Temperature" });
                                response = this.parent.patriot.AGA.BaseTemp(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Base pressure is sent after base temperature, and the pass stops at
                            // the first non-OK status just as for the temperatures.
                            if (this.tbSensor1BasePressure.BackColor == Color.Yellow && double.TryParse(this.tbSensor1BasePressure.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Base Pressure" });
                                response = this.parent.patriot.AGA.BasePressure(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Sizes are passed as parsed doubles with no range check here. A value
                            // such as 0 or a negative number that parses is sent as is, and
                            // whether it is accepted is left to OrificeSize and PipeSize.
                            if (this.tbSensor1OrificeSize.BackColor == Color.Yellow && double.TryParse(this.tbSensor1OrificeSize.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Orofice Size" });
                                response = this.parent.patriot.AGA.OrificeSize(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor1PipeSize.BackColor == Color.Yellow && double.TryParse(this.tbSensor1PipeSize.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Pipe Size" });
                                response = this.parent.patriot.AGA.PipeSize(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Orifice and pipe material share one material variable and one parse
                            // method. The combo box text must be something Material.TryParse
                            // accepts, or the field is skipped.
                            if (this.cbSensor1OrificeMaterial.BackColor == Color.Yellow && Material.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor1OrificeMaterial }), out Material material))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Orofice Material" });
                                response = this.parent.patriot.AGA.OrificeMaterial(1, material);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor1PipeMaterial.BackColor == Color.Yellow && Material.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor1PipeMaterial }), out material))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Pipe Material" });
                                response = this.parent.patriot.AGA.PipeMaterial(1, material);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Tap position has no parse step. Only rbSensor1TapUpstream's colour
                            // is tested, and its Checked state is sent as the flag: true when that
                            // button is checked, false otherwise.
                            if (this.rbSensor1TapUpstream.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Tap Position" });
                                response =  this.parent.patriot.AGA.TapUpstream(1, rbSensor1TapUpstream.Checked);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Flow and base compressibility are sent as separate values for the
                            // same sensor, flow first.
                            if (this.tbSensor1FlowCompressibility.BackColor == Color.Yellow && double.TryParse(this.tbSensor1FlowCompressibility.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Flow Compressibility" });
                                response = this.parent.patriot.AGA.FlowCompressibility(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor1BaseCompressibility.BackColor == Color.Yellow && double.TryParse(this.tbSensor1BaseCompressibility.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Base Compressibility" });
                                response = this.parent.patriot.AGA.BaseCompressibility(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Specific gravity is a plain parsed double, and no range check is
                            // made before the call.
                            if (this.tbSensor1SpecificGravity.BackColor == Color.Yellow && double.TryParse(this.tbSensor1SpecificGravity.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Specific Gravity" });
                                response = this.parent.patriot.AGA.SpecificGravity(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Atmospheric pressure is the last sensor 1 field. The pass moves on
                            // to sensor 2 only if every sensor 1 write it attempted returned OK.
                            if (this.tbSensor1AtmosphericPressure.BackColor == Color.Yellow && double.TryParse(this.tbSensor1AtmosphericPressure.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 1 Atmospheric Pressure" });
                                response = this.parent.patriot.AGA.AtmosphericPressure(1, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Sensor 2 repeats the sensor 1 run with index 2, reusing the model,
                            // type, ID, gruble and material variables declared in the sensor 1
                            // block.
                            if (this.cbSensor2Model.BackColor == Color.Yellow && Model.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor2Model }), out model))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Model" });
                                response = this.parent.patriot.AGA.Model(2, model);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor2Type.BackColor == Color.Yellow && Type.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { this.cbSensor2Type }), out type))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Type" });
                                response = this.parent.patriot.AGA.Type(2, type);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2ModbusID.BackColor == Color.Yellow && ushort.TryParse(this.tbSensor2ModbusID.Text, out ID))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Modbus ID" });
                                response = this.parent.patriot.AGA.ModbusID(2, ID);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2PipeTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor2PipeTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Pipe Reference Temperature" });
                                response = this.parent.patriot.AGA.PipeTemp(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2OrificeTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor2OrificeTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Orofice Reference Temperature" });
                                response = this.parent.patriot.AGA.OrificeTemp(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2BaseTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor2BaseTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Base Temperature" });
                                response = this.parent.patriot.AGA.BaseTemp(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2BasePressure.BackColor == Color.Yellow && double.TryParse(this.tbSensor2BasePressure.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Base Pressure" });
                                response = this.parent.patriot.AGA.BasePressure(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2OrificeSize.BackColor == Color.Yellow && double.TryParse(this.tbSensor2OrificeSize.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Orofice Size" });
                                response = this.parent.patriot.AGA.OrificeSize(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2PipeSize.BackColor == Color.Yellow && double.TryParse(this.tbSensor2PipeSize.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Pipe Size" });
                                response = this.parent.patriot.AGA.PipeSize(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor2OrificeMaterial.BackColor == Color.Yellow && Material.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor2OrificeMaterial }), out material))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Orofice Material" });
                                response = this.parent.patriot.AGA.OrificeMaterial(2, material);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor2PipeMaterial.BackColor == Color.Yellow && Material.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor2PipeMaterial }), out material))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Pipe Material" });
                                response = this.parent.patriot.AGA.PipeMaterial(2, material);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Sensor 2's tap flag comes from rbSensor2TapUpstream in the same way
                            // as sensor 1's: only its colour gates the write, and its Checked
                            // state is the value.
                            if (this.rbSensor2TapUpstream.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Tap Position" });
                                response = this.parent.patriot.AGA.TapUpstream(2, this.rbSensor2TapUpstream.Checked);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2FlowCompressibility.BackColor == Color.Yellow && double.TryParse(this.tbSensor2FlowCompressibility.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Flow Compressibility" });
                                response = this.parent.patriot.AGA.FlowCompressibility(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2BaseCompressibility.BackColor == Color.Yellow && double.TryParse(this.tbSensor2BaseCompressibility.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Base Compressibility" });
                                response = this.parent.patriot.AGA.BaseCompressibility(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2SpecificGravity.BackColor == Color.Yellow && double.TryParse(this.tbSensor2SpecificGravity.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Specific Gravity" });
                                response = this.parent.patriot.AGA.SpecificGravity(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor2AtmosphericPressure.BackColor == Color.Yellow && double.TryParse(this.tbSensor2AtmosphericPressure.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 2 Atmospheric Pressure" });
                                response = this.parent.patriot.AGA.AtmosphericPressure(2, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Sensor 3 block, index 3. Its fields are written whatever sensor
                            // count the device holds, because only the colour and the parse result
                            // gate each one.
                            if (this.cbSensor3Model.BackColor == Color.Yellow && Model.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor3Model }), out model))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Model" });
                                response = this.parent.patriot.AGA.Model(3, model);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor3Type.BackColor == Color.Yellow && Type.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { this.cbSensor3Type }), out type))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Type" });
                                response = this.parent.patriot.AGA.Type(3, type);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3ModbusID.BackColor == Color.Yellow && ushort.TryParse(this.tbSensor3ModbusID.Text, out ID))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Modbus ID" });
                                response = this.parent.patriot.AGA.ModbusID(3, ID);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3PipeTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor3PipeTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Pipe Reference Temperature" });
                                response = this.parent.patriot.AGA.PipeTemp(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3OrificeTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor3OrificeTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Orofice Reference Temperature" });
                                response = this.parent.patriot.AGA.OrificeTemp(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3BaseTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor3BaseTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Base Temperature" });
                                response = this.parent.patriot.AGA.BaseTemp(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3BasePressure.BackColor == Color.Yellow && double.TryParse(this.tbSensor3BasePressure.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Base Pressure" });
                                response = this.parent.patriot.AGA.BasePressure(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3OrificeSize.BackColor == Color.Yellow && double.TryParse(this.tbSensor3OrificeSize.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Orofice Size" });
                                response = this.parent.patriot.AGA.OrificeSize(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3PipeSize.BackColor == Color.Yellow && double.TryParse(this.tbSensor3PipeSize.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Pipe Size" });
                                response = this.parent.patriot.AGA.PipeSize(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor3OrificeMaterial.BackColor == Color.Yellow && Material.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor3OrificeMaterial }), out material))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Orofice Material" });
                                response = this.parent.patriot.AGA.OrificeMaterial(3, material);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor3PipeMaterial.BackColor == Color.Yellow && Material.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor3PipeMaterial }), out material))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Pipe Material" });
                                response = this.parent.patriot.AGA.PipeMaterial(3, material);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.rbSensor3TapUpstream.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Tap Position" });
                                response = this.parent.patriot.AGA.TapUpstream(3, this.rbSensor3TapUpstream.Checked);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3FlowCompressibility.BackColor == Color.Yellow && double.TryParse(this.tbSensor3FlowCompressibility.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Flow Compressibility" });
                                response = this.parent.patriot.AGA.FlowCompressibility(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3BaseCompressibility.BackColor == Color.Yellow && double.TryParse(this.tbSensor3BaseCompressibility.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Base Compressibility" });
                                response = this.parent.patriot.AGA.BaseCompressibility(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3SpecificGravity.BackColor == Color.Yellow && double.TryParse(this.tbSensor3SpecificGravity.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Specific Gravity" });
                                response = this.parent.patriot.AGA.SpecificGravity(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor3AtmosphericPressure.BackColor == Color.Yellow && double.TryParse(this.tbSensor3AtmosphericPressure.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 3 Atmospheric Pressure" });
                                response = this.parent.patriot.AGA.AtmosphericPressure(3, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Sensor 4 is the last indexed block. The refresh section below also
                            // stops at index 4, so supporting more sensors would mean adding
                            // matching write, Show and Status steps.
                            if (this.cbSensor4Model.BackColor == Color.Yellow && Model.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor4Model }), out model))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Model" });
                                response = this.parent.patriot.AGA.Model(4, model);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor4Type.BackColor == Color.Yellow && Type.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { this.cbSensor4Type }), out type))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Type" });
                                response = this.parent.patriot.AGA.Type(4, type);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4ModbusID.BackColor == Color.Yellow && ushort.TryParse(this.tbSensor4ModbusID.Text, out ID))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Modbus ID" });
                                response = this.parent.patriot.AGA.ModbusID(4, ID);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4PipeTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor4PipeTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Pipe Reference Temperature" });
                                response = this.parent.patriot.AGA.PipeTemp(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4OrificeTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor4OrificeTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Orofice Reference Temperature" });
                                response = this.parent.patriot.AGA.OrificeTemp(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4BaseTemp.BackColor == Color.Yellow && double.TryParse(this.tbSensor4BaseTemp.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Base Temperature" });
                                response = this.parent.patriot.AGA.BaseTemp(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4BasePressure.BackColor == Color.Yellow && double.TryParse(this.tbSensor4BasePressure.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Base Pressure" });
                                response = this.parent.patriot.AGA.BasePressure(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4OrificeSize.BackColor == Color.Yellow && double.TryParse(this.tbSensor4OrificeSize.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Orofice Size" });
                                response = this.parent.patriot.AGA.OrificeSize(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4PipeSize.BackColor == Color.Yellow && double.TryParse(this.tbSensor4PipeSize.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Pipe Size" });
                                response = this.parent.patriot.AGA.PipeSize(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor4OrificeMaterial.BackColor == Color.Yellow && Material.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor4OrificeMaterial }), out material))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Orofice Material" });
                                response = this.parent.patriot.AGA.OrificeMaterial(4, material);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.cbSensor4PipeMaterial.BackColor == Color.Yellow && Material.TryParse((string)this.Invoke(new ComboBoxDelegate(this.parent.getComboBoxText), new object[] { cbSensor4PipeMaterial }), out material))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Pipe Material" });
                                response = this.parent.patriot.AGA.PipeMaterial(4, material);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.rbSensor4TapUpstream.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Tap Position" });
                                // Sensor 4's tap flag follows the same rule as the other three.
                                response = this.parent.patriot.AGA.TapUpstream(4, this.rbSensor4TapUpstream.Checked);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4FlowCompressibility.BackColor == Color.Yellow && double.TryParse(this.tbSensor4FlowCompressibility.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Flow Compressibility" });
                                response = this.parent.patriot.AGA.FlowCompressibility(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4BaseCompressibility.BackColor == Color.Yellow && double.TryParse(this.tbSensor4BaseCompressibility.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Base Compressibility" });
                                response = this.parent.patriot.AGA.BaseCompressibility(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4SpecificGravity.BackColor == Color.Yellow && double.TryParse(this.tbSensor4SpecificGravity.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Specific Gravity" });
                                response = this.parent.patriot.AGA.SpecificGravity(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            if (this.tbSensor4AtmosphericPressure.BackColor == Color.Yellow && double.TryParse(this.tbSensor4AtmosphericPressure.Text, out gruble))
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Sensor 4 Atmospheric Pressure" });
                                response = this.parent.patriot.AGA.AtmosphericPressure(4, gruble);
                                if (response != CommandStatus.OK) continue;
                            }
                            // Units are written after every sensor field as a single flag, true
                            // when rbMetricUnits is checked. As with the tap buttons, only the
                            // metric button's colour decides whether anything is sent.
                            if (this.rbMetricUnits.BackColor == Color.Yellow)
                            {
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Setting Units" });
                                response = this.parent.patriot.AGA.Units(this.rbMetricUnits.Checked);
                                if (response != CommandStatus.OK) continue;
                            }
                        }
                        // Read-back runs for both apply and refresh-only calls. It comes after the
                        // writes, so the reads reflect the device after any changes made in this
                        // pass.
                        this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Polling Interval" });
                        // If the polling refresh fails, the nested ifs fall through to the loop
                        // condition without a continue, carrying the failed status to
                        // NewBusyWait.Done.
                        response = this.parent.patriot.ApplicationPolling.Refresh();
                        if (response == CommandStatus.OK)
                        {
                            this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor 1 Settings" });
                            // Sensor 1 settings are read whatever the count. Sensors 2 to 4 are
                            // read only up to AGA.sensor_count as it stands at that moment.
                            response = this.parent.patriot.AGA.Show(1);
                            if (response == CommandStatus.OK)
                            {
                                // Worked case: with sensor_count at 2, the reads are Show(1),
                                // Show(2), Status(1) and Status(2), and Show(3), Show(4),
                                // Status(3) and Status(4) are skipped. With a count of 0, only
                                // Show(1) runs and no Status call is made.
                                if (this.parent.patriot.AGA.sensor_count >= 2)
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor 2 Settings" });
                                    response = this.parent.patriot.AGA.Show(2);
                                    // A failed read abandons the pass before any Fill method runs,
                                    // so the form keeps whatever it showed until a pass gets
                                    // through every read.
                                    if (response != CommandStatus.OK) continue;
                                }
                                if (this.parent.patriot.AGA.sensor_count >= 3)
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor 3 Settings" });
                                    response = this.parent.patriot.AGA.Show(3);
                                    if (response != CommandStatus.OK) continue;
                                }
                                if (this.parent.patriot.AGA.sensor_count >= 4)
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor 4 Settings" });
                                    response = this.parent.patriot.AGA.Show(4);
                                    if (response != CommandStatus.OK) continue;
                                }
                                // Status reads start only after all settings reads. The first one
                                // is gated on the count even though Show(1) is not.
                                if (this.parent.patriot.AGA.sensor_count >= 1)
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor 1 Status" });
                                    response = this.parent.patriot.AGA.Status(1);
                                    if (response != CommandStatus.OK) continue;
                                }
                                if (this.parent.patriot.AGA.sensor_count >= 2)
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor 2 Status" });
                                    response = this.parent.patriot.AGA.Status(2);
                                    if (response != CommandStatus.OK) continue;
                                }
                                if (this.parent.patriot.AGA.sensor_count >= 3)
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor 3 Status" });
                                    response = this.parent.patriot.AGA.Status(3);
                                    if (response != CommandStatus.OK) continue;
                                }
                                if (this.parent.patriot.AGA.sensor_count >= 4)
                                {
                                    this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Refreshing Sensor 4 Status" });
                                    // Status(4) is the last device call of a pass with four
                                    // sensors, so its status is what Done receives when nothing
                                    // before it failed.
                                    response = this.parent.patriot.AGA.Status(4);
                                    if (response != CommandStatus.OK) continue;
                                }
                                // The fill methods run only when every read in this pass returned
                                // OK. Each is invoked on the UI thread in the order settings,
                                // units, status, with a progress message before each.
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Filling Settings" });
                                this.Invoke(new VoidDelegate(FillAGASettings));
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Filling Units" });
                                this.Invoke(new VoidDelegate(FillAGAUnits));
                                this.Invoke(new StringDelegate(NewBusyWait.DisplayMessage), new object[] { "Filling Status" });
                                this.Invoke(new VoidDelegate(FillAGAStatus));
                            }
                        }
                    }
                } while (!(bool)this.Invoke(new TaskDoneDelegate(NewBusyWait.Done), new object[] { response }));
                // The loop has exited because NewBusyWait.Done returned true for this status. The
                // Task's result is therefore the status of the last call in the last pass, whether
                // OK or not.
                return response;
            });
        }
    }
}
