/*
 * Copies stored level and alarm settings into their form controls and resets each control's back
 * colour to the default, Window for text and combo boxes and Control for checkboxes. The alarm
 * fills do nothing while their value still equals unknown_float. FILL_alarmInterval reads both
 * alarm checkboxes, so it shows the right enabled state only after the two alarm fills have run.
 */
using System;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.IO.Ports;

namespace SyreMex
{
	public partial class frmLevelScout : System.Windows.Forms.Form, IToolkitForm, ImportExport_PrimarySettings, IHaveSerialPort, IRemoteConfig, IConfigChild
	{
		void FILL_emptyDistance()
		{
			// The "R" round-trip format gives text that parses back to the same value.
			tbEmptyDistance.Text = EmptyDistanceValue.ToString("R");
			setBackColor(tbEmptyDistance, System.Drawing.SystemColors.Window);
		}

		void FILL_span()
		{
			tbSpan.Text = SpanValue.ToString("R");
			setBackColor(tbSpan, System.Drawing.SystemColors.Window);
		}

		void FILL_blockingDistance()
		{
			tbBlockingDistance.Text = BlockingDistanceValue.ToString("R");
			setBackColor(tbBlockingDistance, System.Drawing.SystemColors.Window);
		}

		void FILL_alarmLoVal()
		{
			// A value still equal to unknown_float leaves the controls, their colours included,
			// unchanged.
			if ( unknown_float != currentAlarmLowVal )
			{
				if ( 0.0 == currentAlarmLowVal )
				{
					alarmLoVal.Text = "Disabled";
				}
				else
				{
					alarmLoVal.Text = currentAlarmLowVal.ToString();
				}

				// The handler is detached while Checked is set and reattached after, so this fill
				// is not handled as a user click.
				chkbxAlarmLo.Click -= new EventHandler(alarmLo_CheckedChanged);
				if ( 0 == currentAlarmLowOn )
				{
					chkbxAlarmLo.Checked = false;
					alarmLoVal.Enabled = false;
				}
				else
				{
					chkbxAlarmLo.Checked = true;
					alarmLoVal.Enabled = true;
				}

				chkbxAlarmLo.Click += new EventHandler(alarmLo_CheckedChanged);
				setBackColor(alarmLoVal, System.Drawing.SystemColors.Window);
				setBackColor(chkbxAlarmLo, System.Drawing.SystemColors.Control);
			}
		}

		void FILL_alarmHiVal()
		{
			if ( unknown_float != currentAlarmHiVal )
			{
				if ( 0.0 == currentAlarmHiVal )
				{
					alarmHiVal.Text = "Disabled";
				}
				else
				{
					alarmHiVal.Text = currentAlarmHiVal.ToString();
				}

				chkbxAlarmHi.Click -= new EventHandler(alarmHi_CheckedChanged);
				if ( 0 == currentAlarmHighOn )
				{
					chkbxAlarmHi.Checked = false;
					alarmHiVal.Enabled = false;
				}
				else
				{
					chkbxAlarmHi.Checked = true;
					alarmHiVal.Enabled = true;
				}

				chkbxAlarmHi.Click += new EventHandler(alarmHi_CheckedChanged);
				setBackColor(alarmHiVal, System.Drawing.SystemColors.Window);
				setBackColor(chkbxAlarmHi, System.Drawing.SystemColors.Control);
			}
		}

		void FILL_alarmInterval()
		{
			// 5 selects index 1 and 15 selects index 2; 0 or any other value, such as 10, selects
			// index 0.
			switch(currentAlarmInterval)
			{
				case 0:
				default:
					cbAlarmInterval.SelectedIndex = 0;
					break;
				case 5:
					cbAlarmInterval.SelectedIndex = 1;
					break;
				case 15:
					cbAlarmInterval.SelectedIndex = 2;
					break;
			}

			// The interval applies only if at least one alarm is on.
			cbAlarmInterval.Enabled = (chkbxAlarmLo.Checked || chkbxAlarmHi.Checked) ? true: false;

			setBackColor(cbAlarmInterval, System.Drawing.SystemColors.Window);
		}
	}
}
