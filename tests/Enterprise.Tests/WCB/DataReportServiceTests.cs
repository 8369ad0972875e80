using System;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.WCB.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Session;
using Xunit;

namespace Enterprise.Tests.WCB
{
    public class DataReportServiceTests
    {
        /// <summary>
        /// The registry runs the calls on DataReportService, which hands the voucher's data to the
        /// collaboration business objects and their answer back (the service stand-in would
        /// answer null).
        /// </summary>
        [Fact]
        public void TaxCalculationRunsOnTheDataReportService()
        {
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                MiniProgramViewModelDataResponse response = new MiniProgramViewModelDataResponse();
                Assert.Same(response, ServiceFactory.getService<IDataReportService>().CalCulateTaxAmount(response, "7", "13800000000"));
            }
        }
    }
}
