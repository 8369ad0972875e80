/*
 * Windows service entry point: ServiceBase.Run hosts one Service1 instance and blocks until the
 * service control manager stops it.
 */
using System.ServiceProcess;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Host
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new ServiceBase[]
            {
                new Service1()
            });
        }
    }
}
