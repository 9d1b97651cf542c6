using System;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmLoadSettingsTemplate
    {
        ///ApplyWellSettings is a method that uses the passed in settings to apply changes to a well.
        private SFCore.CommandStatus ApplyWellsettings(TreeNodeCollection nodes)
        {
            SFCore.CommandStatus retVal = SFCore.CommandStatus.STATUS_OK;
            string strSetting;
            UInt32 uintValue;
            bool boolValue;
            float fltValue;
            bool enumFilled = false;
            SFCore.Well.AIN_Type tbgEnum = default(SFCore.Well.AIN_Type);
            SFCore.Well.AIN_Type csgEnum = default(SFCore.Well.AIN_Type);
            SFCore.Well.AIN_Type linEnum = default(SFCore.Well.AIN_Type);

            #region Tubing closed time 

            bool tctSet;
            string culStrTCT;
            UInt32 culTCT = 0;
            tctSet = (GetSelectedTreeNodeSetting(nodes, "TubingClosedTime", out culStrTCT) &&
                      UInt32.TryParse(culStrTCT, out culTCT));

            bool tctMinSet;
            string culStrTCTMin;
            UInt32 culTCTMin = 0;
            tctMinSet = (GetSelectedTreeNodeSetting(nodes, "TubingClosedMinTime", out culStrTCTMin) &&
                          UInt32.TryParse(culStrTCTMin, out culTCTMin));

            bool tctMaxSet;
            string culStrTCTMax;
            UInt32 culTCTMax = 0;
            tctMaxSet = (GetSelectedTreeNodeSetting(nodes, "TubingClosedMaxTime", out culStrTCTMax) &&
                          UInt32.TryParse(culStrTCTMax, out culTCTMax));

            if (tctSet || tctMinSet || tctMaxSet)
            {
                UInt32 wellMin;
                UInt32 wellMax;
                UInt32 min;
                UInt32 max;

                wellMin = patriot.Well.Wells[0].tubing_close.min_time;
                wellMax = patriot.Well.Wells[0].tubing_close.max_time;

                min = tctMinSet ? culTCTMin : wellMin;
                max = tctMaxSet ? culTCTMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (tctMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Maximum Tubing Closed Time");
                    retVal = patriot.Well.ControlTubingCloseMaxTime(max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (tctMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Minimum Tubing Closed Time");
                    retVal = patriot.Well.ControlTubingCloseMinTime(min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // Do the TCT setting
                if (tctSet)
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Closed Time");
                    retVal = patriot.Well.ControlTubingCloseTime(culTCT, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (tctMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Maximum Tubing Closed Time");
                    retVal = patriot.Well.ControlTubingCloseMaxTime(max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (tctMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Minimum Tubing Closed Time");
                    retVal = patriot.Well.ControlTubingCloseMinTime(min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingClosedTimeDecreaseFast", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Closed Time Decrease on Fast Arrival");
                retVal = patriot.Well.ControlTubingCloseDecreaseFast(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingClosedTimeIncreaseSlow", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Closed Time Increase on Slow Arrival");
                retVal = patriot.Well.ControlTubingCloseIncreaseSlow(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingClosedTimeIncreaseNone", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Closed Time Increase on No Arrival");
                retVal = patriot.Well.ControlTubingCloseIncreaseNone(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }
            #endregion

            #region Tubing open time 

            if (GetSelectedTreeNodeSetting(nodes, "TubingOpenTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Time");
                retVal = patriot.Well.ControlTubingOpenTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingOpenFastTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Fast Time");
                retVal = patriot.Well.ControlTubingOpenFastTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingOpenSlowTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Slow Time");
                retVal = patriot.Well.ControlTubingOpenSlowTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }
            #endregion

            #region Afterflow time 
            UInt32 culAFT = 0;
            bool aftSet;
            string culStrAFT;
            aftSet = (GetSelectedTreeNodeSetting(nodes, "AfterflowTime", out culStrAFT) &&
                          UInt32.TryParse(culStrAFT, out culAFT));

            UInt32 culAFTMin = 0;
            bool aftMinSet;
            string culStrAFTMin;
            aftMinSet = (GetSelectedTreeNodeSetting(nodes, "AFterflowMinTime", out culStrAFTMin) &&
                          UInt32.TryParse(culStrAFTMin, out culAFTMin));

            UInt32 culAFTMax = 0;
            bool aftMaxSet;
            string culStrAFTMax;
            aftMaxSet = (GetSelectedTreeNodeSetting(nodes, "AfterflowMaxTime", out culStrAFTMax) &&
                          UInt32.TryParse(culStrAFTMax, out culAFTMax));

            if (aftSet || aftMinSet || aftMaxSet)
            {
                UInt32 wellMin;
                UInt32 wellMax;
                UInt32 min;
                UInt32 max;

                wellMin = patriot.Well.Wells[0].afterflow.min_time;
                wellMax = patriot.Well.Wells[0].afterflow.max_time;

                min = aftMinSet ? culAFTMin : wellMin;
                max = aftMaxSet ? culAFTMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (aftMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Afterflow Maximum Time");
                    retVal = patriot.Well.ControlAfterflowMaxTime(max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (aftMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Afterflow Minimum Time");
                    retVal = patriot.Well.ControlAfterflowMinTime(min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // Do the AFT setting
                if (aftSet)
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Afterflow Time");
                    retVal = patriot.Well.ControlAfterflowTime(culAFT, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (aftMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Afterflow Maximum Time");
                    retVal = patriot.Well.ControlAfterflowMaxTime(max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (aftMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Afterflow Minimum Time");
                    retVal = patriot.Well.ControlAfterflowMinTime(min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "AfteflowTimeIncreaseFast", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Afterflow Time Increase on Fast Arrival");
                retVal = patriot.Well.ControlAfterflowIncreaseFast(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "AfterflowTimeDecreaseSlow", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Afterflow Time Decrease on Slow Arrival");
                retVal = patriot.Well.ControlAfterflowDecreaseSlow(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }
            #endregion

            #region Recovery time

            if (GetSelectedTreeNodeSetting(nodes, "RecoveryTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Recovery Time");
                retVal = patriot.Well.ControlRecoveryTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "RecoveryInitialCount", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Recovery Initial Count");
                retVal = patriot.Well.ControlRecoveryInitialCount(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "FastRunESDSafeTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Fast Run ESD Safe Time");
                retVal = patriot.Well.ControlFastRunESDSafeTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "FastRunESDShutdownMode", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Fast Run ESD Shutdown Mode");
                retVal = patriot.Well.ControlFastRunESDShutdownMode(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "FastRunESDMaxSafeCount", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Fast Run ESD Maximum Safe Count");
                retVal = patriot.Well.ControFastRunESDMaxCount(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            #endregion
           
            #region Tubing open pressure 
            float culTOP = 0;
            bool topSet;
            string culStrTOP;
            topSet = (GetSelectedTreeNodeSetting(nodes, "TubingOpenPres", out culStrTOP) &&
                          float.TryParse(culStrTOP, out culTOP));

            float culTOPMin = 0;
            bool topMinSet;
            string culStrTOPMin;
            topMinSet = (GetSelectedTreeNodeSetting(nodes, "TubingOpenPresMin", out culStrTOPMin) &&
                          float.TryParse(culStrTOPMin, out culTOPMin));

            float culTOPMax = 0;
            bool topMaxSet;
            string culStrTOPMax;
            topMaxSet = (GetSelectedTreeNodeSetting(nodes, "TubingOpenPresMax", out culStrTOPMax) &&
                          float.TryParse(culStrTOPMax, out culTOPMax));

            if (topSet || topMinSet || topMaxSet)
            {
                float wellMin;
                float wellMax;
                float min;
                float max;

                wellMin = patriot.Well.Wells[0].tubing_pressure.OpenMin;
                wellMax = patriot.Well.Wells[0].tubing_pressure.OpenMax;

                min = topMinSet ? culTOPMin : wellMin;
                max = topMaxSet ? culTOPMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (topMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Maximum");
                    retVal = patriot.Well.PressureTubingOpenMax(max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (topMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Minimum");
                    retVal = patriot.Well.PressureTubingOpenMin(min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // Do the TOP setting
                if (topSet)
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure");
                    retVal = patriot.Well.PressureTubingOpenThreshold(culTOP, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (topMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Maximum");
                    retVal = patriot.Well.PressureTubingOpenMax(max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (topMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Minimum");
                    retVal = patriot.Well.PressureTubingOpenMin(min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingOpenPresDecreaseFast", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Decrease on Fast Arrival");
                retVal = patriot.Well.PressureTubingOpenDecreaseFast(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingOpenPresIncreaseSlow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Increase on Slow Arrival");
                retVal = patriot.Well.PressureTubingOpenIncreaseSlow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingOpenPresIncreaseNone", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Open Pressure Increase on No Arrival");
                retVal = patriot.Well.PressureTubingOpenIncreaseNone(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }
            #endregion

            #region Tubing close pressure 
            float culTCP = 0;
            bool tcpSet;
            string culStrTCP;
            tcpSet = (GetSelectedTreeNodeSetting(nodes, "TubingClosePres", out culStrTCP) &&
                          float.TryParse(culStrTCP, out culTCP));

            float culTCPMin = 0;
            bool tcpMinSet;
            string culStrTCPMin;
            tcpMinSet = (GetSelectedTreeNodeSetting(nodes, "TubingClosePresMin", out culStrTCPMin) &&
                          float.TryParse(culStrTCPMin, out culTCPMin));

            float culTCPMax = 0;
            bool tcpMaxSet;
            string culStrTCPMax;
            tcpMaxSet = (GetSelectedTreeNodeSetting(nodes, "TubingClosePresMax", out culStrTCPMax) &&
                          float.TryParse(culStrTCPMax, out culTCPMax));

            if (tcpSet || tcpMinSet || tcpMaxSet)
            {
                float wellMin;
                float wellMax;
                float min;
                float max;

                wellMin = patriot.Well.Wells[0].tubing_pressure.CloseMin;
                wellMax = patriot.Well.Wells[0].tubing_pressure.CloseMax;

                min = tcpMinSet ? culTCPMin : wellMin;
                max = tcpMaxSet ? culTCPMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (tcpMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Maximum");
                    retVal = patriot.Well.PressureTubingCloseMax(max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (tcpMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Minimum");
                    retVal = patriot.Well.PressureTubingCloseMin(min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // Do the TCP setting
                if (tcpSet)
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure");
                    retVal = patriot.Well.PressureTubingCloseThreshold(culTCP, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (tcpMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Maximum");
                    retVal = patriot.Well.PressureTubingCloseMax(max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (tcpMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Minimum");
                    retVal = patriot.Well.PressureTubingCloseMin(min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingClosePresAfterflowOnly", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Afterflow Only");
                retVal = patriot.Well.PressureTubingCloseAfterflowOnly(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingClosePresDecreaseFast", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Decrease on Fast Arrival");
                retVal = patriot.Well.PressureTubingCloseDecreaseFast(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingClosePresIncreaseSlow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Increase on Slow Arrival");
                retVal = patriot.Well.PressureTubingCloseIncreaseSlow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingClosePresIncreaseNone", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Close Pressure Increase on No Arrival");
                retVal = patriot.Well.PressureTubingCloseIncreaseNone(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }
            #endregion

            if (GetSelectedTreeNodeSetting(nodes, "TubingShutInLow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Pressure Shut in Low");
                retVal = patriot.Well.PressureShutInLow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TubingShutInHigh", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing Pressure Shut in High");
                retVal = patriot.Well.PressureShutInHigh(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingOpenPres", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Open Pressure");
                retVal = patriot.Well.PressureCasingOpenThreshold(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingOpenPresDecreaseFast", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Open Pressure Decrease on Fast Arrival");
                retVal = patriot.Well.PressureCasingOpenDecreaseFast(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingOpenPresIncreaseSlow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Open Pressure Increase on Slow Arrival");
                retVal = patriot.Well.PressureCasingOpenIncreaseSlow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingOpenPresIncreaseNone", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Open Pressure Increase on No Arrival");
                retVal = patriot.Well.PressureCasingOpenIncreaseNone(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingClosePres", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Close Pressure");
                retVal = patriot.Well.PressureCasingCloseThreshold(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingClosePresAfterflowOnly", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Close Pressure Afterflow Only");
                retVal = patriot.Well.PressureCasingCloseAfterflowOnly(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingClosePresDecreaseFast", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Close Pressure Decrease on Fast Arrival");
                retVal = patriot.Well.PressureCasingCloseDecreaseFast(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingClosePresIncreaseSlow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Close Pressure Increase on Slow Arrival");
                retVal = patriot.Well.PressureCasingCloseIncreaseSlow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingClosePresIncreaseNone", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Close Pressure Increase on No Arrival");
                retVal = patriot.Well.PressureCasingCloseIncreaseNone(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "CasingShutInLow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing Shut in Low");
                retVal = patriot.Well.PressureCasingShutInHigh(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LinePresAfterflowOnly", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line Pressure Close Afterflow Only");
                retVal = patriot.Well.PressureLineAfterflowOnly(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LinePresHigh", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line Pressure Close High");
                retVal = patriot.Well.PressureLineHigh(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LinePresLow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line Pressure Close Low");
                retVal = patriot.Well.PressureLineLow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LinePresDelay", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line Pressure Delay");
                retVal = patriot.Well.PressureLineDelay(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LFactorOpen", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting LFactor Open");
                retVal = patriot.Well.PressureLFactorOpenThreshold(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LFactorClose", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting LFactor Close");
                retVal = patriot.Well.PressureLFactorCloseThreshold(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LFactorIncreaseFast", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting LFactor Increase on Fast Arrival");
                retVal = patriot.Well.PressureLFactorIncreaseFast(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LFactorDecreaseSlow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting LFactor Increase on Slow Arrival");
                retVal = patriot.Well.PressureLFactorDecreaseSlow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "LFactorDecreaseNone", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting LFactor Decrease on No Arrival");
                retVal = patriot.Well.PressureLFactorDecreaseNone(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TPLPOpen", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing - Line Open");
                retVal = patriot.Well.PressureTPLPThreshold(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TPLPDecreaseFast", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing - Line Decrease on Fast Arrival");
                retVal = patriot.Well.PressureTPLPDecreaseFast(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TPLPIncreaseSlow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing - Line Increase on Slow Arrival");
                retVal = patriot.Well.PressureTPLPIncreaseSlow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "TPLPIncreaseNone", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing - Line Increase on No Arrival");
                retVal = patriot.Well.PressureTPLPIncreaseNone(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveType", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Valve Type");
                retVal = patriot.Well.ControlChokeType(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveNormalState", out strSetting))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Valve Normal State");
                retVal = patriot.Well.ControlValveNormalState((strSetting == "Open"), 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveShutTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Shut Time");
                retVal = patriot.Well.ControlChokeShutTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveOpenTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Open Time");
                retVal = patriot.Well.ControlChokeOpenTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveAfterflowAdjustments", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Afterflow Adjustments");
                retVal = patriot.Well.ControlAfterflowAdjustment(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveAdjustOn", out strSetting))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Adjust On");
                retVal = patriot.Well.ControlChokeAdjustOn((strSetting == "Flow"), 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveStepTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Step Time");
                retVal = patriot.Well.ControlChokeStepTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveStartTime", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Start Time");
                retVal = patriot.Well.ControlChokeStartTime(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveWellDelay", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Well Delay");
                retVal = patriot.Well.ControlChokeWellDelay(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ValveFlowDelay", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Flow Delay");
                retVal = patriot.Well.ControlChokeFlowDelay(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            #region Choke target
            float culTargetLow = 0;
            bool culTargetLowSet;
            string culStrTargetLow;
            culTargetLowSet = (GetSelectedTreeNodeSetting(nodes, "ValveTargetLow", out culStrTargetLow) &&
                          float.TryParse(culStrTargetLow, out culTargetLow));

            float culTargetHigh = 0;
            bool culTargetHighSet;
            string culStrTargetHigh;
            culTargetHighSet = (GetSelectedTreeNodeSetting(nodes, "ValveTargetHigh", out culStrTargetHigh) &&
                          float.TryParse(culStrTargetHigh, out culTargetHigh));

            if (culTargetLowSet || culTargetHighSet)
            {
                float wellTargetLow;
                float wellTargetHigh;

                wellTargetLow = patriot.Well.Wells[0].choke.TargetLow;
                wellTargetHigh = patriot.Well.Wells[0].choke.TargetHigh;

                if (!culTargetLowSet)
                    culTargetLow = wellTargetLow;
                if (!culTargetHighSet)
                    culTargetHigh = wellTargetHigh;

                // If they are setting up the max then be careful on order of susequent settings
                if (culTargetHighSet && (culTargetHigh > wellTargetHigh))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Target High");
                    retVal = patriot.Well.ControlChokeTargetHigh(culTargetHigh, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (culTargetLowSet && (culTargetLow < wellTargetLow))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Target Low");
                    retVal = patriot.Well.ControlChokeTargetLow(culTargetLow, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (culTargetHighSet && (culTargetHigh < wellTargetHigh))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Target High");
                    retVal = patriot.Well.ControlChokeTargetHigh(culTargetHigh, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (culTargetLowSet && (culTargetLow > wellTargetLow))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Choke Target Low");
                    retVal = patriot.Well.ControlChokeTargetLow(culTargetLow, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }
            #endregion

            if (GetSelectedTreeNodeSetting(nodes, "ControlOverrides", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Overrides");
                retVal = patriot.Well.PressureOverrides(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ControlArrivalAdjustments", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Arrival Adjustments");
                retVal = patriot.Well.ArrivalAdjustments(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ControlAfterflowOnSlow", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Afterflow on Slow Arrival");
                retVal = patriot.Well.ControlAfterflowOnSlowArrival(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "ControlArrivalSensor", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Arrival Sensor");
                retVal = patriot.Well.ArrivalSensor(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            #region Well enable and polling interval
            if (GetSelectedTreeNodeSetting(nodes, "ControlWell", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Well Enabled");
                retVal = patriot.Well.WellEnable(boolValue);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "PollingInterval", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Application Polling Interval");
                retVal = patriot.ApplicationPolling.SetInterval(uintValue);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }
            #endregion

            #region Tubing AIN setup 
            if (GetSelectedTreeNodeSetting(nodes, "TubingAINType", out strSetting) &&
                    SFCore.Well.AIN_Type.TryParse(strSetting, ref tbgEnum))
                {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Type");

                retVal = patriot.Well.AinType(SFCore.Well.Pressure_Source.Tubing, tbgEnum, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            float culTubingAINSensorMin = 0;
            bool tubingAINSensorMinSet;
            string culStrTubingAINSensorMin;
            tubingAINSensorMinSet = (GetSelectedTreeNodeSetting(nodes, "TubingAINSensorMin", out culStrTubingAINSensorMin) &&
                          float.TryParse(culStrTubingAINSensorMin, out culTubingAINSensorMin));

            float culTubingAINSensorMax = 0;
            bool tubingAINSensorMaxSet;
            string culStrTubingAINSensorMax;
            tubingAINSensorMaxSet = (GetSelectedTreeNodeSetting(nodes, "TubingAINSensorMax", out culStrTubingAINSensorMax) &&
                          float.TryParse(culStrTubingAINSensorMax, out culTubingAINSensorMax));

            if (tubingAINSensorMinSet || tubingAINSensorMaxSet)
            {
                float wellMin;
                float wellMax;
                float min;
                float max;

                wellMin = patriot.Well.Wells[0].tubing_config.SensorLow;
                wellMax = patriot.Well.Wells[0].tubing_config.SensorHigh;

                min = tubingAINSensorMinSet ? culTubingAINSensorMin : wellMin;
                max = tubingAINSensorMaxSet ? culTubingAINSensorMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (tubingAINSensorMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Sensor Maximum");
                    retVal = patriot.Well.AinSensorHigh(SFCore.Well.Pressure_Source.Tubing, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (tubingAINSensorMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Sensor Minimum");
                    retVal = patriot.Well.AinSensorLow(SFCore.Well.Pressure_Source.Tubing, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (tubingAINSensorMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Sensor Maximum");
                    retVal = patriot.Well.AinSensorHigh(SFCore.Well.Pressure_Source.Tubing, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (tubingAINSensorMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Sensor Minimum");
                    retVal = patriot.Well.AinSensorLow(SFCore.Well.Pressure_Source.Tubing, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }

            float culTubingAINScaleMin = 0;
            bool tubingAINScaleMinSet;
            string culStrTubingAINScaleMin;
            tubingAINScaleMinSet = (GetSelectedTreeNodeSetting(nodes, "TubingAINScaleMin", out culStrTubingAINScaleMin) &&
                          float.TryParse(culStrTubingAINScaleMin, out culTubingAINScaleMin));

            float culTubingAINScaleMax = 0;
            bool tubingAINScaleMaxSet;
            string culStrTubingAINScaleMax;
            tubingAINScaleMaxSet = (GetSelectedTreeNodeSetting(nodes, "TubingAINScaleMax", out culStrTubingAINScaleMax) &&
                          float.TryParse(culStrTubingAINScaleMax, out culTubingAINScaleMax));

            if (tubingAINScaleMinSet || tubingAINScaleMaxSet)
            {
                float wellMin;
                float wellMax;
                float min;
                float max;

                wellMin = patriot.Well.Wells[0].tubing_config.ScaleLow;
                wellMax = patriot.Well.Wells[0].tubing_config.ScaleHigh;

                min = tubingAINScaleMinSet ? culTubingAINScaleMin : wellMin;
                max = tubingAINScaleMaxSet ? culTubingAINScaleMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (tubingAINScaleMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Scale Maximum");
                    retVal = patriot.Well.AinScaleHigh(SFCore.Well.Pressure_Source.Tubing, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (tubingAINScaleMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Scale Minimum");
                    retVal = patriot.Well.AinScaleLow(SFCore.Well.Pressure_Source.Tubing, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (tubingAINScaleMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Scale Maximum");
                    retVal = patriot.Well.AinScaleHigh(SFCore.Well.Pressure_Source.Tubing, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (tubingAINScaleMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Tubing AIN Scale Minimum");
                    retVal = patriot.Well.AinScaleLow(SFCore.Well.Pressure_Source.Tubing, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }
            #endregion

            #region Casing AIN setup 
            if (GetSelectedTreeNodeSetting(nodes, "CasingAINType", out strSetting) &&
                SFCore.Well.AIN_Type.TryParse(strSetting, ref csgEnum))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Type");
                retVal = patriot.Well.AinType(SFCore.Well.Pressure_Source.Casing, csgEnum, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            float culCasingAINSensorMin = 0;
            bool casingAINSensorMinSet;
            string culStrCasingAINSensorMin;
            casingAINSensorMinSet = (GetSelectedTreeNodeSetting(nodes, "CasingAINSensorMin", out culStrCasingAINSensorMin) &&
                          float.TryParse(culStrCasingAINSensorMin, out culCasingAINSensorMin));

            float culCasingAINSensorMax = 0;
            bool casingAINSensorMaxSet;
            string culStrCasingAINSensorMax;
            casingAINSensorMaxSet = (GetSelectedTreeNodeSetting(nodes, "CasingAINSensorMax", out culStrCasingAINSensorMax) &&
                          float.TryParse(culStrCasingAINSensorMax, out culCasingAINSensorMax));

            if (casingAINSensorMinSet || casingAINSensorMaxSet)
            {
                float wellMin;
                float wellMax;
                float min;
                float max;

                wellMin = patriot.Well.Wells[0].casing_config.SensorLow;
                wellMax = patriot.Well.Wells[0].casing_config.SensorHigh;

                min = casingAINSensorMinSet ? culCasingAINSensorMin : wellMin;
                max = casingAINSensorMaxSet ? culCasingAINSensorMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (casingAINSensorMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Sensor Maximum");
                    retVal = patriot.Well.AinSensorHigh(SFCore.Well.Pressure_Source.Casing, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (casingAINSensorMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Sensor Minimum");
                    retVal = patriot.Well.AinSensorLow(SFCore.Well.Pressure_Source.Casing, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (casingAINSensorMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Sensor Maximum");
                    retVal = patriot.Well.AinSensorHigh(SFCore.Well.Pressure_Source.Casing, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (casingAINSensorMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Sensor Minimum");
                    retVal = patriot.Well.AinSensorLow(SFCore.Well.Pressure_Source.Casing, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }

            float culCasingAINScaleMin = 0;
            bool casingAINScaleMinSet;
            string culStrCasingAINScaleMin;
            casingAINScaleMinSet = (GetSelectedTreeNodeSetting(nodes, "CasingAINScaleMin", out culStrCasingAINScaleMin) &&
                          float.TryParse(culStrCasingAINScaleMin, out culCasingAINScaleMin));

            float culCasingAINScaleMax = 0;
            bool casingAINScaleMaxSet;
            string culStrCasingAINScaleMax;
            casingAINScaleMaxSet = (GetSelectedTreeNodeSetting(nodes, "CasingAInScaleMax", out culStrCasingAINScaleMax) &&
                          float.TryParse(culStrCasingAINScaleMax, out culCasingAINScaleMax));

            if (casingAINScaleMinSet || casingAINScaleMaxSet)
            {
                float wellMin;
                float wellMax;
                float min;
                float max;

                wellMin = patriot.Well.Wells[0].casing_config.ScaleLow;
                wellMax = patriot.Well.Wells[0].casing_config.ScaleHigh;

                min = casingAINScaleMinSet ? culCasingAINScaleMin : wellMin;
                max = casingAINScaleMaxSet ? culCasingAINScaleMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (casingAINScaleMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Scale Maximum");
                    retVal = patriot.Well.AinScaleHigh(SFCore.Well.Pressure_Source.Casing, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (casingAINScaleMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Scale Minimum");
                    retVal = patriot.Well.AinScaleLow(SFCore.Well.Pressure_Source.Casing, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (casingAINScaleMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Scale Maximum");
                    retVal = patriot.Well.AinScaleHigh(SFCore.Well.Pressure_Source.Casing, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (casingAINScaleMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Casing AIN Scale Minimum");
                    retVal = patriot.Well.AinScaleLow(SFCore.Well.Pressure_Source.Casing, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }
            #endregion

            #region Line AIN setup 
            if (GetSelectedTreeNodeSetting(nodes, "LineAINType", out strSetting)
                && SFCore.Well.AIN_Type.TryParse(strSetting, ref linEnum))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Type");
                retVal = patriot.Well.AinType(SFCore.Well.Pressure_Source.Line, linEnum, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            float culLineAINSensorMin = 0;
            bool lineAINSensorMinSet;
            string culStrLineAINSensorMin;
            lineAINSensorMinSet = (GetSelectedTreeNodeSetting(nodes, "LineAINSensorMin", out culStrLineAINSensorMin) &&
                          float.TryParse(culStrLineAINSensorMin, out culLineAINSensorMin));

            float culLineAINSensorMax = 0;
            bool lineAINSensorMaxSet;
            string culStrLineAINSensorMax;
            lineAINSensorMaxSet = (GetSelectedTreeNodeSetting(nodes, "LineAINSensorMax", out culStrLineAINSensorMax) &&
                          float.TryParse(culStrLineAINSensorMax, out culLineAINSensorMax));

            if (lineAINSensorMinSet || lineAINSensorMaxSet)
            {
                float wellMin;
                float wellMax;
                float min;
                float max;

                wellMin = patriot.Well.Wells[0].line_config.SensorLow;
                wellMax = patriot.Well.Wells[0].line_config.SensorHigh;

                min = lineAINSensorMinSet ? culLineAINSensorMin : wellMin;
                max = lineAINSensorMaxSet ? culLineAINSensorMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (lineAINSensorMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Sensor Maximum");
                    retVal = patriot.Well.AinSensorHigh(SFCore.Well.Pressure_Source.Line, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (lineAINSensorMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Sensor Minimum");
                    retVal = patriot.Well.AinSensorLow(SFCore.Well.Pressure_Source.Line, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (lineAINSensorMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Sensor Maximum");
                    retVal = patriot.Well.AinSensorHigh(SFCore.Well.Pressure_Source.Line, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (lineAINSensorMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Sensor Minimum");
                    retVal = patriot.Well.AinSensorLow(SFCore.Well.Pressure_Source.Line, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }

            float culLineAINScaleMin = 0;
            bool lineAINScaleMinSet;
            string culStrLineAINScaleMin;
            lineAINScaleMinSet = (GetSelectedTreeNodeSetting(nodes, "LineAINScaleMin", out culStrLineAINScaleMin) &&
                          float.TryParse(culStrLineAINScaleMin, out culLineAINScaleMin));

            float culLineAINScaleMax = 0;
            bool lineAINScaleMaxSet;
            string culStrLineAINScaleMax;
            lineAINScaleMaxSet = (GetSelectedTreeNodeSetting(nodes, "LineAINScaleMax", out culStrLineAINScaleMax) &&
                          float.TryParse(culStrLineAINScaleMax, out culLineAINScaleMax));

            if (lineAINScaleMinSet || lineAINScaleMaxSet)
            {
                float wellMin;
                float wellMax;
                float min;
                float max;

                wellMin = patriot.Well.Wells[0].line_config.ScaleLow;
                wellMax = patriot.Well.Wells[0].line_config.ScaleHigh;

                min = lineAINScaleMinSet ? culLineAINScaleMin : wellMin;
                max = lineAINScaleMaxSet ? culLineAINScaleMax : wellMax;

                // If they are setting up the max then be careful on order of susequent settings
                if (lineAINScaleMaxSet && (max > wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Scale Maximum");
                    retVal = patriot.Well.AinScaleHigh(SFCore.Well.Pressure_Source.Line, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min AND the min is going down only do the setting here
                if (lineAINScaleMinSet && (min < wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Scale Minimum");
                    retVal = patriot.Well.AinScaleLow(SFCore.Well.Pressure_Source.Line, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the max AND the max is going down only do the setting here
                if (lineAINScaleMaxSet && (max < wellMax))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Scale Maximum");
                    retVal = patriot.Well.AinScaleHigh(SFCore.Well.Pressure_Source.Line, max, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }

                // If they are setting up the min and the min is going up then do the setting here
                if (lineAINScaleMinSet && (min > wellMin))
                {
                    this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Line AIN Scale Minimum");
                    retVal = patriot.Well.AinScaleLow(SFCore.Well.Pressure_Source.Line, min, 1);
                    if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                    enumFilled = true;
                }
            }
            #endregion

            if (GetSelectedTreeNodeSetting(nodes, "AGASensor", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting AGA Sensor Selection");
                retVal = patriot.Well.PressureSensor(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "FlowRateClose", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Flow Rate Close");
                retVal = patriot.Well.PressureFlowThreshold(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "FlowRateDelay", out strSetting) &&
                    UInt32.TryParse(strSetting, out uintValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Flow Rate Delay");
                retVal = patriot.Well.PressureFlowDelay(uintValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }


            if (GetSelectedTreeNodeSetting(nodes, "DPAfterflowOnly", out strSetting) &&
                    bool.TryParse(strSetting, out boolValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Differential Pressure Afterflow Only");
                retVal = patriot.Well.PressureDPAfterflowOnly(boolValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "DPClose", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Differential Pressure Close");
                retVal = patriot.Well.PressureDPThreshold(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "DPDecreaseFast", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Differential Pressure Decrease on Fast Arrival");
                retVal = patriot.Well.PressureDPDecreaseFast(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "DPIncreaseSlow", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Differential Pressure Increase on Slow Arrival");
                retVal = patriot.Well.PressureDPIncreaseSlow(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (GetSelectedTreeNodeSetting(nodes, "DPIncreaseNone", out strSetting) &&
                    float.TryParse(strSetting, out fltValue))
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Setting Differential Pressure Increase on No Arrival");
                retVal = patriot.Well.PressureDPIncreaseNone(fltValue, 1);
                if (retVal != SFCore.CommandStatus.STATUS_OK) return retVal;

                enumFilled = true;
            }

            if (enumFilled)
            {
                this.Invoke(new StringDelegate(parentForm.NewBusyWait.DisplayMessage), "Filling Well");
                this.Invoke(new VoidDelegate(parentForm.Well.FillAll));
            }

            return retVal;
        } // method ApplyWellSettings
    } // class frmLoadSettingsTemplate
}
