using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Handler;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Aop.Session;
using Xunit;

namespace Enterprise.Tests.EAP
{
    public interface IGreetingService
    {
        string Greet(string name);
    }

    public class GreetingService : IGreetingService
    {
        public string Greet(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            return "Hello " + name;
        }
    }

    public interface IWelcomeService
    {
        string Welcome(string name);
    }

    public class WelcomeService : IWelcomeService
    {
        public string Welcome(string name)
        {
            return "Welcome " + name;
        }
    }

    public interface IUnregisteredService
    {
        int Count();

        bool IsLicenceValid();

        bool IsTrialExpired();

        IList<string> Names();

        DataTable Query();

        string Title();

        Ufida.T.SA.DTO.SaleOrderDTO Order();

        System.ComponentModel.IDataErrorInfo Errors();

        Ufida.T.SM.DTO.AccountInfo.BackUpPathInfo GetLicenceInfo();
    }

    public class ServiceFactoryTests
    {
        [Fact]
        public void CallRunsOnTheClassTheRegistryNames()
        {
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                Assert.Equal("Hello Ann", ServiceFactory.getService<IGreetingService>().Greet("Ann"));
            }
        }

        [Fact]
        public void ServicesOfAFileAreServedOnceLoadedAndNoLongerOnceUnloaded()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            System.IO.File.WriteAllText(file, "<SpereFramework><service interface=\"" + typeof(IWelcomeService).FullName + "\" class=\"" + typeof(WelcomeService).FullName + "\" /></SpereFramework>");
            try
            {
                using (new UserSession(Guid.NewGuid().ToString()).Register())
                {
                    Ufida.T.EAP.Aop.Util.ServicesLoader.LoadServicesByFile(file);
                    Assert.Equal("Welcome Ann", ServiceFactory.getService<IWelcomeService>().Welcome("Ann"));

                    Ufida.T.EAP.Aop.Util.ServicesLoader.UnloadServicesByFile(file);
                    Assert.Equal("", ServiceFactory.getService<IWelcomeService>().Welcome("Ann"));
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void ServiceExceptionReachesTheCallerAsItsOwn()
        {
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                Assert.Throws<ArgumentNullException>(() => ServiceFactory.getService<IGreetingService>().Greet(null));
            }
        }

        [Fact]
        public void UnimplementedServiceIsAnsweredEmptyAndNotLicensed()
        {
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                IUnregisteredService service = ServiceFactory.getService<IUnregisteredService>();

                Assert.Equal(0, service.Count());
                Assert.False(service.IsLicenceValid());
                Assert.True(service.IsTrialExpired());
                Assert.Empty(service.Names());
                Assert.Equal(0, service.Query().Rows.Count);
                Assert.Equal("", service.Title());
                Assert.Empty(service.Order().SaleOrderDetails);
                Assert.Equal("", service.Errors().Error);
                Assert.Null(service.GetLicenceInfo());
            }
        }

        /// <summary>
        /// A connection's ServiceHandler answers a call (head byte 1, then the request body of
        /// 8192 bytes) after it has sent a longer answer on the connection, and closes its side
        /// once the client has closed the connection.
        /// </summary>
        [Fact]
        public void ConnectionAnswersACallAfterALongerAnswerAndClosesAfterTheClient()
        {
            string sessionId = Guid.NewGuid().ToString();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (new UserSession(sessionId).Register())
            using (TcpClient client = new TcpClient())
            {
                client.Connect((IPEndPoint)listener.LocalEndpoint);
                Socket server = listener.AcceptSocket();
                listener.Stop();
                try
                {
                    ServiceHandler handler = new ServiceHandler(new ConnManager(), server, "cuid");
                    handler.startService();
                    handler.sendMessage(new Ufida.T.EAP.Service.Handler.BaseData { Message = new string('x', 20000) });

                    byte[] request = new byte[8192];
                    MemoryStream body = new MemoryStream(request);
                    BinaryWriter writer = new BinaryWriter(body);
                    writer.Write(true); writer.Write(typeof(IGreetingService).FullName);
                    writer.Write(true); writer.Write(sessionId);
                    writer.Write(0);
                    writer.Write(true); writer.Write("Greet");
                    writer.Write(true); writer.Flush(); new BinaryFormatter().Serialize(body, new object[] { "Ann" });
                    writer.Write(false); writer.Write(false);
                    NetworkStream stream = client.GetStream();
                    client.ReceiveTimeout = 10000;
                    stream.WriteByte(1);
                    stream.Write(request, 0, request.Length);

                    BinaryFormatter reader = new BinaryFormatter();
                    reader.Deserialize(stream);
                    IDictionary<string, object> answer = (IDictionary<string, object>)reader.Deserialize(stream);
                    Assert.Equal("Hello Ann", ((Ufida.T.EAP.Service.Handler.BaseData)((UEventInfo)answer["_result_"]).Result).Message);

                    client.Close();
                    bool closed = false;
                    for (int i = 0; i < 100 && !closed; i++)
                    {
                        try
                        {
                            server.Poll(0, SelectMode.SelectRead);
                            System.Threading.Thread.Sleep(100);
                        }
                        catch (ObjectDisposedException)
                        {
                            closed = true;
                        }
                    }
                    Assert.True(closed);
                }
                finally
                {
                    server.Close();
                }
            }
        }
    }
}
