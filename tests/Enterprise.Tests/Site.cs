using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// Tests share System.Web's static state (HttpContext, configuration): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Enterprise.Tests.NoRequestAfterTest]

namespace Enterprise.Tests
{
    /// <summary>
    /// The site as the start command serves it: bin/WebHost.exe under Mono, on a free port.
    /// </summary>
    public sealed class Site : IDisposable
    {
        private readonly Process process;
        public readonly HttpClient Client;
        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly string Root;

        public Site()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Enterprise.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Root = root;
            Databases.Site(root);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            process = Process.Start(new ProcessStartInfo("mono", "bin/WebHost.exe " + port)
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                // Not the runner's own error output, which a site left running by a runner that
                // crashed would hold open, and the run's output with it.
                RedirectStandardError = true,
            });
            process.ErrorDataReceived += (sender, e) => { if (e.Data != null) Console.Error.WriteLine(e.Data); };
            process.BeginErrorReadLine();
            Client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies }) { BaseAddress = new Uri(process.StandardOutput.ReadLine()), Timeout = TimeSpan.FromMinutes(2) };
        }

        /// <summary>
        /// A new application domain set up as a web application's whose root is appPath. It is
        /// left loaded: under Mono, unloading a domain now and then crashed a later one.
        /// </summary>
        public static AppDomain WebDomain(string name, string appPath)
        {
            AppDomain domain = AppDomain.CreateDomain(name, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            domain.SetData(".appPath", appPath);
            domain.SetData(".appVPath", "/");
            return domain;
        }

        public string Get(string path)
        {
            return Client.GetStringAsync(path).Result;
        }

        public void Dispose()
        {
            Client.Dispose();
            process.Kill();
        }
    }

    /// <summary>
    /// Each test starts with no request and with the test domain's own configuration: System.Web,
    /// once used, puts its web configuration in place of it, which a test's domain can't read.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class NoRequestAfterTestAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        private static readonly System.Reflection.FieldInfo configSystem = typeof(System.Configuration.ConfigurationManager)
            .GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
        private static readonly object original = configSystem.GetValue(null);

        static NoRequestAfterTestAttribute()
        {
            // The service factory is set up before any test's request, whose paths it can't map.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Ufida.T.EAP.Aop.ServiceFactory).TypeHandle);
        }

        public override void Before(System.Reflection.MethodInfo methodUnderTest)
        {
            configSystem.SetValue(null, original);
        }

        public override void After(System.Reflection.MethodInfo methodUnderTest)
        {
            System.Web.HttpContext.Current = null;
            configSystem.SetValue(null, original);
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
