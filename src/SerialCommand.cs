namespace SyreMex
{
    /// <summary>
    /// The command a device window is waiting on the serial reply of. Its reader routes each reply
    /// line by it and sets it back to NONE when the reply is complete, or to ABORT when the device
    /// refuses the command. INACTIVE is another name of NONE: no command is waiting.
    /// </summary>
    public enum SerialCommand
    {
        NONE,
        INACTIVE = NONE,
        ABORT,
        RETURN,
        PROGRAM_MODE,
        PROGRAM_ALARM_INTERVAL,
        LIST,
        ID,
        DEVNAME,
        CHECKIN,
        CHECKIN_INTERVAL,
        INFO,
        STATUS,
        SENSOR,
        SENSOR_ALARM1,
        SENSOR_ALARM2,
        LEVEL_SENSOR_UNITS,
        LEVEL_SENSOR_EMPTY_DISTANCE,
        LEVEL_SENSOR_SPAN,
        LEVEL_SENSOR_BLOCKING_DISTANCE,
        RADIO,
        RADIO_SHOW,
        RADIO_MODE,
        RADIO_NETWORK,
        RADIO_GROUP,
        RADIO_CORPID,
        RADIO_KEY,
        RADIO_CAL,
        RADIO_STATS,
        SFFS_CREATE,
        SFFS_WRITE,
        SFFS_WRITE_DATA,
        SFFS_CHECKFILE,
        SFFS_ERASE,
        SFFS_APPUPGRADE,
        SFFS_BOOTUPGRADE,
        SFFS_RADIOUPGRADE,
        SFFS_BLINFO,
    }
}
