using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.Services;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.TCBuyInfo;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.mns;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Services;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.TCBuyInfo;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.MessageService
{
    /// <summary>
    /// The handler that the tests' App.config subscribes (subItems).
    /// </summary>
    public class Handler
    {
        public static readonly BlockingCollection<string> Received = new BlockingCollection<string>();

        public void Handle(string body)
        {
            Received.Add(body);
        }
    }

    public class FailingHandler
    {
        public static readonly BlockingCollection<string> Received = new BlockingCollection<string>();

        public static void Handle(string body)
        {
            Received.Add(body);
            throw new InvalidOperationException("not handled");
        }
    }

    public class MessageSubscribeTests
    {
        private const string Mns = "http://127.0.0.1:28185/mns";
        private static readonly HttpClient client = new HttpClient();
        // The tests' CIA: the answer for each card number a test sets; others get "no subscription".
        private static readonly ConcurrentDictionary<string, string> cia = new ConcurrentDictionary<string, string>();

        static MessageSubscribeTests()
        {
            MessageServices.Program.Start(28185);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:28186/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string answer;
                    byte[] data = Encoding.UTF8.GetBytes(cia.TryGetValue(context.Request.QueryString["cardNo"] ?? "", out answer) ? answer : "{\"result\":false}");
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        private class TestService : Service1
        {
            public void Start()
            {
                OnStart(new string[0]);
            }
        }

        private static HttpResponseMessage Call(HttpMethod method, string path, string body = null)
        {
            return client.SendAsync(new HttpRequestMessage(method, Mns + path) { Content = body == null ? null : new StringContent(body) }).Result;
        }

        /// <summary>
        /// OnStart subscribes the configured item; a message published on its topic reaches the
        /// handler and is deleted afterwards (the queue's 1 s visibility passes without a second
        /// delivery). The queue is made beforehand without the 10 s delay, which Subscribe keeps.
        /// </summary>
        [Fact]
        public void AMessageOnASubscribedTopicReachesItsHandlerOnce()
        {
            Call(HttpMethod.Put, "/queues/qntestjob?DelaySeconds=0&VisibilityTimeout=1");
            new TestService().Start();
            Assert.Equal("1", Call(HttpMethod.Post, "/topics/testjobtopic/messages", "card-1").Headers.GetValues("x-mns-delivered").First());
            string body;
            Assert.True(Handler.Received.TryTake(out body, 10000));
            Assert.Equal("card-1", body);
            Assert.False(Handler.Received.TryTake(out body, 2500));
        }

        /// <summary>
        /// A handler's exception keeps the message, hidden for 60 s; from the fifth receive on it
        /// is deleted instead.
        /// </summary>
        [Fact]
        public void AFailedMessageIsKeptForLaterUntilItsFifthReceive()
        {
            Call(HttpMethod.Put, "/queues/qntestfail?DelaySeconds=0&VisibilityTimeout=30");
            Call(HttpMethod.Post, "/queues/qntestfail/messages", "fifth");
            for (int i = 0; i < 4; i++)
            {
                string handle = Call(HttpMethod.Get, "/queues/qntestfail/messages?waitseconds=0").Headers.GetValues("x-mns-receipt-handle").First();
                Call(HttpMethod.Put, "/queues/qntestfail/messages?VisibilityTimeout=0&ReceiptHandle=" + handle);
            }
            Call(HttpMethod.Post, "/queues/qntestfail/messages", "first");
            Assert.True(new MnsSubscribeService("test", "test", Mns).Subscribe(typeof(FailingHandler).AssemblyQualifiedName, "Handle", "testfail", "testfailtopic"));
            string body;
            Assert.True(FailingHandler.Received.TryTake(out body, 10000));
            Assert.True(FailingHandler.Received.TryTake(out body, 10000));
            HttpResponseMessage attributes = null;
            for (int i = 0; i < 50 && (attributes == null || attributes.Headers.GetValues("x-mns-inactive-messages").First() != "1"); i++)
            {
                Thread.Sleep(100);
                attributes = Call(HttpMethod.Get, "/queues/qntestfail");
            }
            Assert.Equal("0", attributes.Headers.GetValues("x-mns-active-messages").First());
            Assert.Equal("1", attributes.Headers.GetValues("x-mns-inactive-messages").First());
        }

        [Fact]
        public void SubscribeRefusesBlankNamesUnknownTypesOrMethodsAndAnUnreachableService()
        {
            string handler = typeof(Handler).AssemblyQualifiedName;
            MnsSubscribeService service = new MnsSubscribeService("test", "test", Mns);
            Assert.False(service.Subscribe(handler, "Handle", " ", "testtopic"));
            Assert.False(service.Subscribe("Enterprise.Tests.MessageService.NoHandler, Enterprise.Tests", "Handle", "testnone", "testtopic"));
            Assert.False(service.Subscribe(handler, "Missing", "testnone", "testtopic"));
            Assert.False(new MnsSubscribeService("test", "test", "http://127.0.0.1:1/mns").Subscribe(handler, "Handle", "testnone", "testtopic"));
        }

        /// <summary>
        /// A card whose subscription has a licensed edition gets as far as the licence, which
        /// cannot be signed here (the signing key is not shipped): Update stops before any row.
        /// </summary>
        [Fact]
        public void TheLicenceOfASubscribedCardIsNotSignedWithoutTheKey()
        {
            cia["card-25"] = "{\"result\":\"True\",\"orgId\":\"o1\",\"entSubApps\":[{\"authItems\":{\"edition\":\"10\"}},"
                + "{\"entId\":\"123\",\"startDate\":\"2024-01-01\",\"endDate\":\"2025-01-01\",\"license\":\"5\",\"authItems\":\"{\\\"edition\\\":\\\"25\\\",\\\"UMledger\\\":\\\"1\\\"}\"}]}";
            Exception error = Assert.ThrowsAny<Exception>(() => SaaSAuthenticationService.Update("card-25"));
            Assert.Equal("授权文件内容异常，解密出错", error.Message);
        }

        /// <summary>
        /// Each span of a card's update reaches the collector once, when it ends: the call to the
        /// subscription service inside the lookup, the lookup inside the update, then the update,
        /// each current again once its child ends.
        /// </summary>
        [Fact]
        public void EachSpanOfACardsUpdateIsPostedOnceWhenItEnds()
        {
            string card = "card-" + Guid.NewGuid().ToString("N");
            ZipkinService.Stop();
            ZipkinService.Start();
            SaaSAuthenticationService.Update(card);

            JArray spans = JArray.Parse(client.GetStringAsync(Mns.Replace("/mns", "/trace")).Result);
            Assert.Equal(new[] { "CiaHttpHelper.GetOrgSubscribesByCardNo", "SaaSAuthenticationService.GetSubscribeInfoByCardNo", "SaaSAuthenticationService.Update" },
                spans.Where(span => (string)span["tags"]["cardNo"] == card).Select(span => (string)span["name"]));
        }

        [Fact]
        public void OnlyEditions20To30CountAndAnAppWithoutEditionIsRefused()
        {
            cia["card-10"] = "{\"result\":true,\"entSubApps\":[{\"authItems\":{\"edition\":\"10\"}}]}";
            cia["card-none"] = "{\"result\":true,\"entSubApps\":[{\"authItems\":{\"users\":\"1\"}},{\"authItems\":{\"edition\":\"25\"}}]}";
            Assert.Null(SaaSAuthenticationService.GetBuyInfoByCardNo("card-10"));
            Assert.Null(SaaSAuthenticationService.GetBuyInfoByCardNo("card-unknown"));
            SaaSAuthenticationService.Update("card-unknown");
            Assert.Throws<InvalidMessageException>(() => SaaSAuthenticationService.GetBuyInfoByCardNo("card-none"));
        }

        /// <summary>
        /// Auth items become trade ids of the edition's column (20: the third), with their counts;
        /// EB brings U9, "embook" sets the account count and the licence the users.
        /// </summary>
        [Fact]
        public void AuthItemsBecomeTheEditionsTradeIds()
        {
            SubscribeInfo info = new SubscribeInfo
            {
                license = "5",
                authItems = new Dictionary<string, object> { { "edition", "20" }, { "EBpopularization", "1" }, { "EMbook", "2" }, { "UMledger", "0" } }
            };
            object buyInfos = typeof(SaaSAuthenticationService).GetMethod("ConvertAuthItemsToBuyInfos", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { info });
            Assert.Equal(Tuple.Create("edition:20,EB:1,EM:2,U9:1", "用户数", 5, 2, 0), buyInfos);
        }

        /// <summary>
        /// The sync client's EncryptUtils: text XORed with a key is read back by Decrypt, Chinese text too.
        /// </summary>
        [Fact]
        public void XorEncryptedTextIsReadBackByDecrypt()
        {
            Ufida.T.SM.ProduceConsumerLib.UftSystem.EncryptUtils encrypt = new Ufida.T.SM.ProduceConsumerLib.UftSystem.EncryptUtils();
            Assert.Equal("销售订单 SO-001", encrypt.Decrypt(encrypt.Encrypt("销售订单 SO-001", "key"), "key"));
        }
    }
}
