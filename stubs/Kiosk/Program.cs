// Stand-in for the kiosk program, which cannot be had here. Like the kiosk it runs under a
// process name that contains "kiosk" and serves the Remote.cTransfer contract over .NET Remoting
// at tcp://127.0.0.1:PORT/KioskRefreshService; it prints each action it receives.
//
//   bin/KioskStandIn [PORT]      PORT defaults to 8735, DASetting.RemotingTCPPort's default
//
// bin/KioskStandIn is KioskStandIn.exe bundled with the runtime (mkbundle, at build): a program
// run as "mono KioskStandIn.exe" is named after the runtime, and the listener looks for a process
// whose name contains "kiosk".
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace KioskStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            Hashtable props = new Hashtable();
            props["port"] = args.Length > 0 ? int.Parse(args[0]) : 8735;
            props["bindTo"] = "127.0.0.1";
            ChannelServices.RegisterChannel(new TcpChannel(props, null, null), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(Remote.cTransfer), "KioskRefreshService", WellKnownObjectMode.Singleton);
            Remote.cTransfer.ActionReceived += action =>
                Console.WriteLine("Action: {0} from {1}", action.s_Command, action.s_Computer);
            Console.WriteLine("Kiosk stand-in on tcp://127.0.0.1:{0}/KioskRefreshService", props["port"]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
