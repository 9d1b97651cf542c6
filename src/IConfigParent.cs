/*
 * Declares two interfaces that decouple configuration forms from the object that owns the gateway
 * link. IConfigParent exposes radio network and encryption settings, Modbus IDs, connection and
 * busy flags, the serial port object with its port name, an auto-refresh timer and the radio node
 * list, plus methods that send requests and log. IConfigChild exposes what a parent can call on a
 * child: window handling, response parsing, change logging and program step counts. No
 * implementation is shown, so behavior depends on the implementing classes.
 */
using System;
using System.Collections.Generic;
using VSPortLib;
using System.Timers;

namespace SyreMex
{
    /// <summary>
    /// Most members are read-only for callers; only the ones with a setter can be changed through
    /// this interface.
    /// </summary>
    public interface IConfigParent
    {
        int RadioNetwork 
        {
            get;
        }
        int RadioNetworkGroup
        {
            get;
        }
        int RadioCorporateID
        {
            get;
        }

        bool EnryptionEnabled 
        {
            get;
        }
        bool EnryptionKeyUnrecoverable
        {
            get;
        }
        string EncryptionKey
        {
            get;
        }
        /// <summary>
        /// Both Modbus IDs are settable, so a child can retarget requests without owning the
        /// connection.
        /// </summary>
        int GWModbusID
        {
            get;
            set;
        }
        int ConfigModbusID
        {
            get;
            set;
        }
        Version ConfigMainVersion
        {
            get;
        }
        string ConfigRadioVersionString
        {
            get;
        }
        string ConfigNodeAddressString
        {
            get;
        }
        string ConfigProduct
        {
            get;
        }
        int ConfigDeviceType
        {
            get;
         }

        /// <summary>
        /// These capability and change flags are read and written through the parent, so every
        /// child using it sees the same values.
        /// </summary>
        bool NwkProvisioningHasChanged
        {
            get;
            set;
        }
        bool RemoteSensorConfigIsSupported
        {
            get;
            set;
        }
        bool OtaPduIsSupported
        { 
            get; 
            set;
        }
        bool bIsConnected
        {
            get;
        }
        bool bNeedsToQuit
        {
            get;
        }
        bool bGWisNotBusy
        {
            get;
        }
        bool bGWisPATRIoT
        {
            get;
        }
        VSPortAx VSPort
        {
            get;
            set;
        }
        string VSPortCOM
        {
            get;
            set;
        }
        /// <summary>
        /// Timer, target Modbus ID and active flag together describe the parent's auto-refresh
        /// state.
        /// </summary>
        System.Timers.Timer MBShowAutoRefreshTimer
        {
            get;
            set;
        }
        int AutoRefreshModbusId
        {
            get;
            set;
        }
        bool AutoRefreshIsActive
        {
            get;
            set;
        }
        List<RadioNodeInfo> RadioNodeList
        {
            get;
            set;
        }


        /// <summary>
        /// Each send takes a timeout and a callback that receives a string and returns a bool; the
        /// meaning of both results is up to the implementation.
        /// </summary>
        bool SendConfigRequest(string req, int timeout, Func<string, bool> parser);
        bool SendPduRequest(string req, int timeout, Func<string, bool> parser);
        bool SendConfigSuppress(string req, int timeout);
        bool SendConfigUnlock(string req, int timeout);
        void SendHARTFrame(string frame);
        bool SetGWDigitalOutput(int output, int value, int timeout);
        void ShowDebugTerminal();
        void AppendToGWConfigLog(string logmsg, bool timestamp);
        uint RemoteStateMachine(uint newState);
        void terminal_print(string s);
        void SendString(string msg);

        void unlockButtons();
        void lockButtons();

        bool refreshRegisters(int modbusid);
        
    }

    /// <summary>
    /// Parents hold children through this interface, not through a concrete form type.
    /// </summary>
    public interface IConfigChild
    {
        bool VSPortReaderEnabled
        {
            get;
            set;
        }
        int LastDevType
        {
            get;
            set;
        }

        void Show();
        bool Focus();
        void BringToFront();
        void unlockButtons();
        void Close();
        void Dispose();
        /// <summary>
        /// Returns a bool, so a caller can branch on the answer before acting.
        /// </summary>
        bool confirmChanges();
        void InitChildForm();
        bool ParseConfigResponse(string rsp);
        void ParseHARTResponse(string line);
        void init_changelog();
        int count_saved_programsteps();
        int count_unsaved_programsteps();
    }
    
}
