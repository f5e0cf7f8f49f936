/*
 * Entry point that hands one EBPunchService instance to ServiceBase.Run for the Service Control
 * Manager.
 */
using System.ServiceProcess;

namespace WS_EIOBoard_Punch
{
    static class Program
    {
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new EBPunchService() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
