using System;
using DAType;

namespace DAEBPunch
{
    /// <summary>
    /// A log header or line the listener wrote, or an error it could not log.
    /// </summary>
    public class EBPunchListenerEventArgs : EventArgs
    {
        public EBPunchListenerEventArgs(SourceUIType sourceUI, int? headerID, string message)
            : this(sourceUI, headerID, message, null)
        {
        }

        public EBPunchListenerEventArgs(SourceUIType sourceUI, int? headerID, string message, int? lineID)
        {
            SourceUI = sourceUI;
            LogHeaderID = headerID;
            Message = message;
            LogLineID = lineID;
        }

        public SourceUIType SourceUI { get; private set; }

        public int? LogHeaderID { get; private set; }

        public string Message { get; private set; }

        public int? LogLineID { get; private set; }
    }
}
