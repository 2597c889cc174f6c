// Stand-in for the product's server (not rebuilt): a console program hosting the four services
// that the client, the SDT launcher and the updater call (basicHttpBinding), answering from one
// data file.
namespace BRISAVOServer
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.ServiceModel;

    public static class Program
    {
        /// <summary>
        /// BRISAVOServer.exe [data file]: hosts the services under the appSettings' BaseAddress
        /// (http://localhost:8733/ by default) until Enter is pressed.
        /// </summary>
        public static int Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BRISAVOServer.data.xml");
            string baseAddress = ConfigurationManager.AppSettings["BaseAddress"] ?? "http://localhost:8733/";
            List<ServiceHost> hosts = Open(Store.Load(dataFile), baseAddress);
            Console.WriteLine("BRISAVO server stand-in at {0} (data: {1}); Enter stops it.", baseAddress, dataFile);
            if (Console.ReadLine() == null)
            {
                // No console input (started in the background): it runs until it is stopped.
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            hosts.ForEach(h => h.Close());
            return 0;
        }

        /// <summary>
        /// Opens the services under baseAddress at the addresses that the programs' App.config
        /// files name: BRISAVOService.svc, Passport.svc, PermissionService.svc, VersionService.svc.
        /// </summary>
        public static List<ServiceHost> Open(Store store, string baseAddress)
        {
            var services = new[]
            {
                Tuple.Create((object)new ESEMTService(store), typeof(IESEMT), "BRISAVOService.svc"),
                Tuple.Create((object)new PassportService(store), typeof(IPassport), "Passport.svc"),
                Tuple.Create((object)new PermissionService(store), typeof(IPermissionService), "PermissionService.svc"),
                Tuple.Create((object)new VersionService(store), typeof(IVersionService), "VersionService.svc"),
            };
            var hosts = new List<ServiceHost>();
            foreach (var service in services)
            {
                var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                var host = new ServiceHost(service.Item1, new Uri(new Uri(baseAddress), service.Item3));
                host.AddServiceEndpoint(service.Item2, binding, string.Empty);
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }
    }
}
