namespace BRISAVO.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// The client program in an application domain of its own, whose configuration file holds the
    /// client endpoints of the given services under a base address on a free loopback port, as a
    /// program's App.config does.
    /// </summary>
    internal sealed class WcfClientDomain : IDisposable
    {
        private readonly string configFile;

        /// <param name="services">each as "BRISAVOService.svc BRISAVOService.IESEMT": the address under the base and the client contract</param>
        public WcfClientDomain(params string[] services)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseAddress = "http://127.0.0.1:" + Port + "/";
            configFile = Path.Combine(Path.GetTempPath(), "brisavo-client-" + Port + ".config");
            File.WriteAllText(configFile,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <system.serviceModel>\n    <client>\n"
                + string.Concat(services.Select(s => s.Split(' ')).Select(s =>
                    "      <endpoint address=\"" + BaseAddress + s[0] + "\" binding=\"basicHttpBinding\" contract=\"" + s[1]
                    + "\" name=\"BasicHttpBinding_" + s[1].Split('.')[1] + "\" />\n"))
                + "    </client>\n  </system.serviceModel>\n</configuration>");
            Domain = AppDomain.CreateDomain("BRISAVO client", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile,
            });
        }

        public int Port { get; private set; }

        public string BaseAddress { get; private set; }

        public AppDomain Domain { get; private set; }

        public T Create<T>() where T : MarshalByRefObject
        {
            return (T)Domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public void Dispose()
        {
            AppDomain.Unload(Domain);
            File.Delete(configFile);
        }
    }
}
