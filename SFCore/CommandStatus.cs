namespace SFCore
{
    /// <summary>
    /// Result of a command sent to the gateway. There is one success value, OK; the other
    /// success names are the spellings the callers use for the same value.
    /// </summary>
    public enum CommandStatus
    {
        OK = 0,
        SUCCESS = OK,
        Success = OK,
        STATUS_OK = OK,
        Completed = OK,
        Complete = OK,
        Okay = OK,
        PASS = OK,
        SUCCEED = OK,
        WRITE_OK = OK,
        Done = OK,
        // GetConsolePrompt's result is tested against WORKING before a command goes on.
        WORKING = OK,

        // No result yet
        NONE,
        // Failures
        Failed,
        FAIL,
        Timeout,
        TIMEOUT = Timeout,
        Error,
        ERROR_DEFAULT,
        REQUESTDENIED,
        NOTFOUND,
        DISCONNECTED,
        CONNECT_NEEDED,
        COMMAND_WRITE_ERROR,
        WRITE_FAIL,
        // Nothing to write
        EMPTY,
        EMPTY_FILE,
        NO_DATA,
        MISSINGFILE,
    }
}
