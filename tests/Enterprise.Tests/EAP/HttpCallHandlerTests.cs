using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.TP.EAP.Translate.DTO;
using Lanmeria.TP.EAP.Translate.Interface;
using Ufida.T.EAP.Aop.Client;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject;
using Xunit;

namespace Enterprise.Tests.EAP
{
    [Collection("site")]
    public class HttpCallHandlerTests
    {
        private readonly Site site;

        public HttpCallHandlerTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void RemoteCallRunsThroughTheSitesServiceFactory()
        {
            ClientConstants.httpcallUrl = site.Client.BaseAddress + "HttpCallService.aspx";
            ClientConstants.connUser = "demo";
            ClientConstants.connPassword = "secret";
            HttpCallServiceWorker worker = new HttpCallServiceWorker();
            worker.ProxyTarget = typeof(IEnumService).FullName;

            object result = worker.InvokeWork(typeof(IEnumService).GetMethod("ConcreteExportData"), new object[] { "Enum", "" });

            Assert.Empty((IList)result);
        }

        private object Call(string service, string method, params object[] args)
        {
            ClientConstants.httpcallUrl = site.Client.BaseAddress + "HttpCallService.aspx";
            ClientConstants.connUser = "demo";
            ClientConstants.connPassword = "secret";
            Type type = typeof(ClientConstants).Assembly.GetType(service);
            HttpCallServiceWorker worker = new HttpCallServiceWorker();
            worker.ProxyTarget = service;
            return worker.InvokeWork(type.GetMethods().Concat(type.GetInterfaces().SelectMany(i => i.GetMethods())).First(m => m.Name == method && m.GetParameters().Length == args.Length), args);
        }

        [Fact]
        public void VoidAnswerListAnswerAndServiceErrorReachTheCaller()
        {
            Assert.Null(Call(typeof(IFreeItemOperate).FullName, "OperateFreeItems", new List<FreeItemInfo>()));
            MiniProgramViewModelDataListResponse list = Assert.IsType<MiniProgramViewModelDataListResponse>(Call(typeof(IMiniprogramViewModelDataProcessService).FullName, "ProcessRequest", new MiniProgramViewModelDataRequest()));
            Assert.Equal("6001", list.Code);

            Exception error = Assert.ThrowsAny<Exception>(() => Call(typeof(IDataTranslateService).FullName, "SaveProcessInfo", new ProcessInfo()));

            Assert.Equal("保存的转换规则编码不能为空！", error.Message);
        }

        [Fact]
        public void ServiceNamedByItsClassIsCalled()
        {
            string key = (string)Call("Ufida.T.SM.Login.Service.SSOKeyManager", "CreateKey");

            Assert.Equal(true, Call("Ufida.T.SM.Login.Service.SSOKeyManager", "UseKey", key));
            Assert.Equal(false, Call("Ufida.T.SM.Login.Service.SSOKeyManager", "UseKey", key));
            Assert.Equal("ａｂ１，", Call("Lanmeria.TP.EAP.Translate.Service.DataTranslateService", "ToFullWidthChar", "ab1,"));
        }

        [Fact]
        public void CallWithoutPasswordIsRefusedWithTheHandlersText()
        {
            ClientConstants.httpcallUrl = site.Client.BaseAddress + "HttpCallService.aspx";
            ClientConstants.connUser = "demo";
            ClientConstants.connPassword = "";
            HttpCallServiceWorker worker = new HttpCallServiceWorker();
            worker.ProxyTarget = typeof(IEnumService).FullName;

            WebException error = Assert.Throws<WebException>(() => worker.InvokeWork(typeof(IEnumService).GetMethod("ConcreteExportData"), new object[] { "Enum", "" }));

            Assert.Equal("error,,checkCode:201007121755", error.Message);
        }

        [Fact]
        public void CallOfAnUnknownUserIsRefused()
        {
            ClientConstants.httpcallUrl = site.Client.BaseAddress + "HttpCallService.aspx";
            ClientConstants.connUser = "nobody";
            ClientConstants.connPassword = "secret";
            HttpCallServiceWorker worker = new HttpCallServiceWorker();
            worker.ProxyTarget = typeof(IEnumService).FullName;

            WebException error = Assert.Throws<WebException>(() => worker.InvokeWork(typeof(IEnumService).GetMethod("ConcreteExportData"), new object[] { "Enum", "" }));

            Assert.StartsWith("error,", error.Message);
            Assert.EndsWith(",checkCode:201007121755", error.Message);
        }
    }
}
