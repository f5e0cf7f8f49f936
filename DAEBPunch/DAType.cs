namespace DAType
{
    /// <summary>
    /// The outcome written to each log header and line. The log views read these names back.
    /// </summary>
    public enum ActionStatus
    {
        Succeeded,
        Failed,
        Canceled,
        Disconnected
    }

    /// <summary>
    /// What an informational log line reports.
    /// </summary>
    public enum ActionInfo
    {
        Started,
        Disconnected,
        ApplicationClosed
    }

    /// <summary>
    /// Where an ID came from: a badge reader, or a user typing it.
    /// </summary>
    public enum SourceType
    {
        Device,
        User
    }

    /// <summary>
    /// Which program wrote a log header: the desktop app or the Windows service.
    /// </summary>
    public enum SourceUIType
    {
        Application,
        Windows_Service
    }
}

namespace DAEBPunch
{
    /// <summary>
    /// The kind of reader on a serial port; stored in the registry as its number.
    /// </summary>
    public enum COMM_Option
    {
        COMM_OPT_NONE = 0,
        COMM_OPT_BIOSCRIPT = 1,
        COMM_OPT_MAGNETIC_STRIP = 2,
        COMM_OPT_PCPROX = 3
    }
}
