using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using Lanmeria.EAP.TSystem.Web.UI;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.UIP.Base.ExceptionHandler;
using Xunit;

namespace Enterprise.Tests.UIP
{
    public class ExceptionHandlerTests
    {
        public ExceptionHandlerTests()
        {
            // The handlers read their texts through ASP.NET's global resources. Outside the site,
            // with no entry assembly (as under the xunit runner), Mono's ASP.NET reads no
            // application config, so the factory that web.config names is set here.
            HttpContext.Current = null;
            typeof(HttpContext).GetField("provider_factory", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new GlobalResourceProviderFactory());
        }

        private static object Handle(Exception ex)
        {
            Page page = new Page();
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(page);
            return page.Colletion["exception"];
        }

        private static string Message(Exception ex)
        {
            return ExceptionHandlerFactory.GetExceptionHandler(ex).GetMessage();
        }

        [Fact]
        public void SessionAndBusinessExceptionsPutTheirTextsOnThePage()
        {
            Assert.Equal(ResourceHelper.GetResourceValue("UA", "UASessionException"), Handle(new SessionException("会话已过期！")));

            // "{0}" takes OperatingValue; Variables fill "{2}" and "{3}", and "{1}" stays.
            BusinessException business = new BusinessException("ME_IntegralForGiftSetting_00003", "M01") { Variables = new List<string> { "a", "b" } };
            Assert.Equal("会员编码&apos;M01&apos;兑奖方式&apos;{1}&apos;取消成功,a，返回流水号&apos;b&apos;", Handle(business));
        }

        [Fact]
        public void EachOtherKindGetsItsHandlersMessage()
        {
            IntercurrentException concurrency = new IntercurrentException();
            Assert.Equal(concurrency.Message, Message(concurrency));
            // A code without "_" takes its leading letters as the resource class.
            Assert.Equal(ResourceHelper.GetResourceValue("SM", "SM00001"), Message(new PlatformException { ErrorCode = "SM00001" }));
            Assert.Equal("在用", Message(new MutexException { MutexMessage = "在用" }));
            Assert.Equal(ResourceHelper.GetResourceValue("UA", "MemoryCheck"), Message(new MemoryCheckException()));
            // Any other exception: the inner one's message, pointing at the log.
            Assert.Equal("inner(日志:UIPLog.log)", Message(new InvalidOperationException("outer", new Exception("inner"))));
            Assert.Equal("(日志:UIPLog.log)", Message(null));
        }

        [Fact]
        public void NestedBusinessExceptionsJoinAndOtherContainersGetNothing()
        {
            BusinessException business = new BusinessException("SM00001") { BusinessExceptions = new List<BusinessException> { new BusinessException("AA00000") } };
            Assert.Equal(ResourceHelper.GetResourceValue("SM", "SM00001") + "\\n" + ResourceHelper.GetResourceValue("AA", "AA00000"), Message(business));

            ExceptionHandlerFactory.GetExceptionHandler(new SessionException()).Handle(new object());
            ExceptionHandlerFactory.GetExceptionHandler(business).Handle(null);
        }
    }
}
