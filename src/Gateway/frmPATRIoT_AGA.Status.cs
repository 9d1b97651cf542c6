/*
 * Runs AGA commands for one device on a background task, shows progress in the NewBusyWait
 * display, and copies the device's AGA state into the form's status labels. ClearFlow and
 * SetDefaults each repeat a pass of steps: check the console prompt, send one command, re-query
 * the device, then refill the matching controls. Each step runs only if the one before it returned
 * SUCCESS, and every control update goes through Invoke. FillAGAStatus fills only the sensor
 * panels made visible by UpdateDisplayedPanels. ClearAGAStatus puts one placeholder text into
 * every label at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SFCore;
using System.Threading.Tasks;

namespace SyreMex.Gateway
{
    public partial class frmPATRIoT_AGA : Form
    {
        /// <summary>
        /// Starts a task that clears the flow totals for sensor dev and then redisplays that
        /// sensor's status. The lambda runs on a pool thread, so each touch of NewBusyWait or the
        /// form's controls goes through Invoke. Invoke waits, so each message is on screen before
        /// the slow device call that follows it. The task's result is the status of the last step
        /// tried in the final pass.
        /// </summary>
        private Task<CommandStatus> ClearFlow (int dev)
        {
            return Task.Factory.StartNew<CommandStatus>(() =>
            {
                // The first pass replaces this value with the console check's result, so SUCCESS
                // only serves as the value the variable is declared with.
                CommandStatus commandResult = CommandStatus.SUCCESS;
                // After each pass, the last commandResult is handed to NewBusyWait.Done on the UI
                // thread. Its boolean reply decides whether the whole pass runs again from the
                // console check.
                do
                {
                    // The marquee is restarted at the top of every pass, so a repeated pass shows
                    // the busy state again after Done has seen the previous result.
                    Invoke((VoidDelegate)NewBusyWait.DisplayMarquee);

                    Invoke((StringDelegate)NewBusyWait.DisplayMessage, "Checking Console");

                    // If there is no console prompt, the rest of the pass is skipped and this
                    // failure code goes straight to Done.
                    commandResult = parent.patriot.GetConsolePrompt();

                    if (commandResult == CommandStatus.SUCCESS)
                    {
                        Invoke((StringDelegate)NewBusyWait.DisplayMessage, "Clearing Flow Totals");
                        // A failure here skips the status refresh, so the labels keep whatever
                        // they showed before the clear.
                        commandResult = parent.patriot.AGA.ClearFlows(dev);
                        if (commandResult == CommandStatus.SUCCESS)
                        {
                            Invoke((StringDelegate)NewBusyWait.DisplayMessage, $"Refreshing Sensor {dev.ToString()} Status");

                            // Status reloads the values that FillAGAStatus reads from
                            // parent.patriot.AGA. It must succeed before the fill, or the labels
                            // would show the totals from before the clear.
                            commandResult = parent.patriot.AGA.Status(dev);
                            if (commandResult == CommandStatus.SUCCESS)
                            {
                                Invoke((StringDelegate)NewBusyWait.DisplayMessage, "Filling Status");
                                // FillAGAStatus sets control properties, so it has to run on the
                                // UI thread. That is why it is invoked rather than called directly
                                // from the task.
                                Invoke((VoidDelegate) this.FillAGAStatus);
                            }
                        } 
                        
                    }
                } while (!(bool)Invoke((TaskDoneDelegate)NewBusyWait.Done, commandResult));

                // Holds the result that Done accepted, which may be a failure code if Done ended
                // the loop without a success.
                return commandResult;
            });
        }

        /// <summary>
        /// Uses the same retry loop as ClearFlow, but sends FactoryReset for sensor dev and then
        /// reads the settings back with Show instead of Status. Settings and units are refilled
        /// only when both the reset and the read-back return SUCCESS.
        /// </summary>
        private Task<CommandStatus> SetDefaults(int dev)
        {
            return Task.Factory.StartNew<CommandStatus>(() =>
            {
                CommandStatus commandResult = CommandStatus.SUCCESS;
                do
                {
                    Invoke((VoidDelegate)NewBusyWait.DisplayMarquee);

                    Invoke((StringDelegate)NewBusyWait.DisplayMessage, "Checking Console");

                    commandResult = parent.patriot.GetConsolePrompt();

                    if (commandResult == CommandStatus.SUCCESS)
                    {
                        Invoke((StringDelegate)NewBusyWait.DisplayMessage, "Setting Defaults");
                        // A reset failure ends the pass before Show, so the settings controls are
                        // left as they were.
                        commandResult = parent.patriot.AGA.FactoryReset(dev);
                        if (commandResult == CommandStatus.SUCCESS)
                        {
                            Invoke((StringDelegate)NewBusyWait.DisplayMessage, $"Refreshing Sensor {dev.ToString()} Settings");

                            // Reading the settings back after the reset lets FillAGASettings and
                            // FillAGAUnits show the values the device now holds, not the ones
                            // cached before the reset.
                            commandResult = parent.patriot.AGA.Show(dev);
                            if(commandResult == CommandStatus.SUCCESS)
                            {
                                Invoke((StringDelegate)NewBusyWait.DisplayMessage, "Filling Settings");
                                // Settings are filled before units, each in its own Invoke with
                                // its own progress message.
                                Invoke((VoidDelegate)this.FillAGASettings);

                                Invoke((StringDelegate)NewBusyWait.DisplayMessage, "Filling Units");
                                Invoke((VoidDelegate)this.FillAGAUnits);
                            }
                        }
                    }
                } while (!(bool)Invoke((TaskDoneDelegate)NewBusyWait.Done, commandResult));

                return commandResult;
            });
        }

        /// <summary>
        /// Sets AGAState from three inputs and gives three outcomes. If AGA.running is false, it
        /// shows "Stopped" no matter how the ports are set. If it is true, it shows "Running" when
        /// at least one of the two ports uses the APPLICATION protocol, and "Port Not Configured"
        /// otherwise.
        /// </summary>
        private void updateRunState()
        {
            // Only Port[0] and Port[1] are checked. For example, with Port[0] set to another
            // protocol and Port[1] set to APPLICATION, portConfig is true.
            bool portConfig = parent.patriot.Ports.Port[0].protocol == Port.Protocol.APPLICATION ||
                parent.patriot.Ports.Port[1].protocol == Port.Protocol.APPLICATION;
            AGAState.Text = parent.patriot.AGA.running ?                
                                portConfig ?
                                    "Running" : "Port Not Configured"
                                : "Stopped";
        }

        /// <summary>
        /// Turns the sensor-count combo box into a count by adding one to its zero-based index. It
        /// then shows the settings and status panels for sensors up to that count and hides the
        /// rest. For example, index 2 gives 3, which shows panels 1 to 3 and hides panel 4. With no
        /// selection, the index is -1, the count is 0, and all eight panels are hidden.
        /// </summary>
        public void UpdateDisplayedPanels()
        {
            int sensorCount = this.cbAGASensorCount.SelectedIndex + 1;
            sensor1TableLayout.Visible = sensorCount >= 1 ? true : false;
            sensor2TableLayout.Visible = sensorCount >= 2 ? true : false;
            sensor3TableLayout.Visible = sensorCount >= 3 ? true : false;
            sensor4TableLayout.Visible = sensorCount >= 4 ? true : false;

            sensor1StatusPanel.Visible = sensorCount >= 1 ? true : false;
            sensor2StatusPanel.Visible = sensorCount >= 2 ? true : false;
            sensor3StatusPanel.Visible = sensorCount >= 3 ? true : false;
            sensor4StatusPanel.Visible = sensorCount >= 4 ? true : false;
        }

        /// <summary>
        /// Refreshes the run-state label and then each visible sensor panel from the cached AGA
        /// data. Panel n reads Sensors[n-1]. Hidden panels are skipped and keep their old text, so
        /// UpdateDisplayedPanels should run before this method when the sensor count changes.
        /// </summary>
        public void FillAGAStatus()
        {
            updateRunState();

            if (sensor1StatusPanel.Visible)
            {
                sensor1Status.Text = parent.patriot.AGA.Sensors[0].connected ?
                                        "Connected" : "Disconnected";

                // A NaN flow result is treated as a sign that the sensor's configuration is
                // invalid. It controls the five computed result fields below, which then show
                // "Invalid Config" in red instead of numbers.
                bool valid_config = !double.IsNaN(parent.patriot.AGA.Sensors[0].result.flow);
                
                // The unit suffix depends only on the AGA-wide metric_units flag. For example, a
                // flow of 12.5 with metric_units false shows as "12.5 MCF".
                sensor1Flow.Text = valid_config ? 
                                        parent.patriot.AGA.Sensors[0].result.flow.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF") : 
                                        "Invalid Config";
                // The colour is set on both branches, so a field that was red from an earlier
                // invalid pass turns back to normal text once the flow is valid again.
                sensor1Flow.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor1SpecificGravity.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[0].result.specific_gravity.ToString() :
                                        "Invalid Config";
                sensor1SpecificGravity.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor1FlowCompressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[0].result.flow_compressibility.ToString() :
                                        "Invalid Config";
                sensor1FlowCompressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor1BaseCompressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[0].result.base_compressibility.ToString() :
                                        "Invalid Config";
                sensor1BaseCompressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor1Compressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[0].result.compressibility.ToString() :
                                        "Invalid Config";
                sensor1Compressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                // The unit labels are not controlled by valid_config, so they are filled even when
                // the results read "Invalid Config".
                sensor1TempUnits.Text = parent.patriot.AGA.Sensors[0].temp_unit.ToString();
                sensor1DPUnits.Text = parent.patriot.AGA.Sensors[0].dp_unit.ToString();
                sensor1SPUnits.Text = parent.patriot.AGA.Sensors[0].sp_unit.ToString();

                // The flow totals are also filled without checking valid_config, and they get the
                // same MCM or MCF suffix as the flow result.
                sensor1FlowTotal.Text = parent.patriot.AGA.Sensors[0].flow_total.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
                sensor1FlowToday.Text = parent.patriot.AGA.Sensors[0].flow_today.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
                sensor1FlowThisHour.Text = parent.patriot.AGA.Sensors[0].flow_this_hour.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
            }

            // Same steps as panel 1, reading Sensors[1].
            if (sensor2StatusPanel.Visible)
            {
                sensor2Status.Text = parent.patriot.AGA.Sensors[1].connected ?
                                        "Connected" : "Disconnected";
                bool valid_config = !double.IsNaN(parent.patriot.AGA.Sensors[1].result.flow);

                sensor2Flow.Text = valid_config ? 
                                        parent.patriot.AGA.Sensors[1].result.flow.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF") : 
                                        "Invalid Config";
                sensor2Flow.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor2SpecificGravity.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[1].result.specific_gravity.ToString() :
                                        "Invalid Config";
                sensor2SpecificGravity.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor2FlowCompressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[1].result.flow_compressibility.ToString() :
                                        "Invalid Config";
                sensor2FlowCompressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor2BaseCompressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[1].result.base_compressibility.ToString() :
                                        "Invalid Config";
                sensor2BaseCompressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor2Compressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[1].result.compressibility.ToString() :
                                        "Invalid Config";
                sensor2Compressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor2TempUnits.Text = parent.patriot.AGA.Sensors[1].temp_unit.ToString();
                sensor2DPUnits.Text = parent.patriot.AGA.Sensors[1].dp_unit.ToString();
                sensor2SPUnits.Text = parent.patriot.AGA.Sensors[1].sp_unit.ToString();

                sensor2FlowTotal.Text = parent.patriot.AGA.Sensors[1].flow_total.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
                sensor2FlowToday.Text = parent.patriot.AGA.Sensors[1].flow_today.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
                sensor2FlowThisHour.Text = parent.patriot.AGA.Sensors[1].flow_this_hour.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
            }

            // Same steps as panel 1, reading Sensors[2].
            if (sensor3StatusPanel.Visible)
            {
                sensor3Status.Text = parent.patriot.AGA.Sensors[2].connected ?
                                       "Connected" : "Disconnected";

                bool valid_config = !double.IsNaN(parent.patriot.AGA.Sensors[2].result.flow);

                sensor3Flow.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[2].result.flow.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF") :
                                        "Invalid Config";
                sensor3Flow.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor3SpecificGravity.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[2].result.specific_gravity.ToString() :
                                        "Invalid Config";
                sensor3SpecificGravity.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor3FlowCompressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[2].result.flow_compressibility.ToString() :
                                        "Invalid Config";
                sensor3FlowCompressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor3BaseCompressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[2].result.base_compressibility.ToString() :
                                        "Invalid Config";
                sensor3BaseCompressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor3Compressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[2].result.compressibility.ToString() :
                                        "Invalid Config";
                sensor3Compressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor3TempUnits.Text = parent.patriot.AGA.Sensors[2].temp_unit.ToString();
                sensor3DPUnits.Text = parent.patriot.AGA.Sensors[2].dp_unit.ToString();
                sensor3SPUnits.Text = parent.patriot.AGA.Sensors[2].sp_unit.ToString();

                sensor3FlowTotal.Text = parent.patriot.AGA.Sensors[2].flow_total.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
                sensor3FlowToday.Text = parent.patriot.AGA.Sensors[2].flow_today.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
                sensor3FlowThisHour.Text = parent.patriot.AGA.Sensors[2].flow_this_hour.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
            }

            // Same steps as panel 1, reading Sensors[3].
            if (sensor4StatusPanel.Visible)
            {
                sensor4Status.Text = parent.patriot.AGA.Sensors[3].connected ?
                                       "Connected" : "Disconnected";

                bool valid_config = !double.IsNaN(parent.patriot.AGA.Sensors[3].result.flow);

                sensor4Flow.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[3].result.flow.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF") :
                                        "Invalid Config";
                sensor4Flow.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor4SpecificGravity.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[3].result.specific_gravity.ToString() :
                                        "Invalid Config";
                sensor4SpecificGravity.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor4FlowCompressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[3].result.flow_compressibility.ToString() :
                                        "Invalid Config";
                sensor4FlowCompressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor4BaseCompressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[3].result.base_compressibility.ToString() :
                                        "Invalid Config";
                sensor4BaseCompressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor4Compressibility.Text = valid_config ?
                                        parent.patriot.AGA.Sensors[3].result.compressibility.ToString() :
                                        "Invalid Config";
                sensor4Compressibility.ForeColor = valid_config ? SystemColors.ControlText : Color.Red;

                sensor4TempUnits.Text = parent.patriot.AGA.Sensors[3].temp_unit.ToString();
                sensor4DPUnits.Text = parent.patriot.AGA.Sensors[3].dp_unit.ToString();
                sensor4SPUnits.Text = parent.patriot.AGA.Sensors[3].sp_unit.ToString();

                sensor4FlowTotal.Text = parent.patriot.AGA.Sensors[3].flow_total.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
                sensor4FlowToday.Text = parent.patriot.AGA.Sensors[3].flow_today.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
                sensor4FlowThisHour.Text = parent.patriot.AGA.Sensors[3].flow_this_hour.ToString() + (parent.patriot.AGA.metric_units ? " MCM" : " MCF");
            }
        }

        /// <summary>
        /// Writes text into the run-state label and every field of all four sensors, whether or not
        /// each panel is visible. It sets the result fields back to the normal text colour, so red
        /// left over from an earlier invalid configuration does not stay next to the placeholder.
        /// </summary>
        private void ClearAGAStatus(string text)
        {
            // AGAState is overwritten as well, and it stays that way until updateRunState runs
            // again through FillAGAStatus.
            AGAState.Text = text;

            sensor1Status.Text = text; 
            // Only the five computed result fields can be red after FillAGAStatus, so they are the
            // only fields here that also get their colour reset.
            sensor1Flow.Text = text; sensor1Flow.ForeColor = SystemColors.ControlText;
            sensor1SpecificGravity.Text = text; sensor1SpecificGravity.ForeColor = SystemColors.ControlText;
            sensor1FlowCompressibility.Text = text; sensor1FlowCompressibility.ForeColor = SystemColors.ControlText;
            sensor1BaseCompressibility.Text = text; sensor1BaseCompressibility.ForeColor = SystemColors.ControlText;
            sensor1Compressibility.Text = text; sensor1Compressibility.ForeColor = SystemColors.ControlText;
            sensor1TempUnits.Text = text;
            sensor1DPUnits.Text = text; 
            sensor1SPUnits.Text = text;
            sensor1FlowTotal.Text = text; 
            sensor1FlowToday.Text = text;
            sensor1FlowThisHour.Text = text;

            // Sensor 2 is cleared the same way as sensor 1.
            sensor2Status.Text = text;
            sensor2Flow.Text = text; sensor2Flow.ForeColor = SystemColors.ControlText;
            sensor2SpecificGravity.Text = text; sensor2SpecificGravity.ForeColor = SystemColors.ControlText;
            sensor2FlowCompressibility.Text = text; sensor2FlowCompressibility.ForeColor = SystemColors.ControlText;
            sensor2BaseCompressibility.Text = text; sensor2BaseCompressibility.ForeColor = SystemColors.ControlText;
            sensor2Compressibility.Text = text; sensor2Compressibility.ForeColor = SystemColors.ControlText;
            sensor2TempUnits.Text = text;
            sensor2DPUnits.Text = text;
            sensor2SPUnits.Text = text;
            sensor2FlowTotal.Text = text;
            sensor2FlowToday.Text = text;
            sensor2FlowThisHour.Text = text;

            // Sensor 3 is cleared the same way as sensor 1.
            sensor3Status.Text = text;
            sensor3Flow.Text = text; sensor3Flow.ForeColor = SystemColors.ControlText;
            sensor3SpecificGravity.Text = text; sensor3SpecificGravity.ForeColor = SystemColors.ControlText;
            sensor3FlowCompressibility.Text = text; sensor3FlowCompressibility.ForeColor = SystemColors.ControlText;
            sensor3BaseCompressibility.Text = text; sensor3BaseCompressibility.ForeColor = SystemColors.ControlText;
            sensor3Compressibility.Text = text; sensor3Compressibility.ForeColor = SystemColors.ControlText;
            sensor3TempUnits.Text = text;
            sensor3DPUnits.Text = text;
            sensor3SPUnits.Text = text;
            sensor3FlowTotal.Text = text;
            sensor3FlowToday.Text = text;
            sensor3FlowThisHour.Text = text;

            // Sensor 4 is cleared the same way as sensor 1, which completes all four sensors
            // regardless of the current sensor count.
            sensor4Status.Text = text;
            sensor4Flow.Text = text; sensor4Flow.ForeColor = SystemColors.ControlText;
            sensor4SpecificGravity.Text = text; sensor4SpecificGravity.ForeColor = SystemColors.ControlText;
            sensor4FlowCompressibility.Text = text; sensor4FlowCompressibility.ForeColor = SystemColors.ControlText;
            sensor4BaseCompressibility.Text = text; sensor4BaseCompressibility.ForeColor = SystemColors.ControlText;
            sensor4Compressibility.Text = text; sensor4Compressibility.ForeColor = SystemColors.ControlText;
            sensor4TempUnits.Text = text;
            sensor4DPUnits.Text = text;
            sensor4SPUnits.Text = text;
            sensor4FlowTotal.Text = text;
            sensor4FlowToday.Text = text;
            sensor4FlowThisHour.Text = text;
        }
    }
}
