using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Aop;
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
    }
}
