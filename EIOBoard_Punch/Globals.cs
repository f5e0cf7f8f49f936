using DAEBPunch;
using HelperLibrary;

namespace EIOBoard_Punch
{
    /// <summary>
    /// What the app's windows share: the main window, the settings, the board and the error
    /// report.
    /// </summary>
    public static class Globals
    {
        public static MainForm MainF;
        public static DASetting Settings;
        public static DABoard Board;
        public static ReportError ReportError;
    }
}
