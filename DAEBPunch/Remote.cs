using System;

namespace Remote
{
    /// <summary>
    /// An action a master sends to a kiosk over .NET Remoting.
    /// </summary>
    [Serializable]
    public class kAction
    {
        public string s_Command;
        public string s_Computer;
    }

    /// <summary>
    /// The object a kiosk serves (tcp://host:port/KioskRefreshService). CallSlave runs in the
    /// kiosk and hands the action to its ActionReceived handlers.
    /// </summary>
    public class cTransfer : MarshalByRefObject
    {
        public static event Action<kAction> ActionReceived;

        public void CallSlave(kAction action)
        {
            if (ActionReceived != null)
                ActionReceived(action);
        }
    }
}
