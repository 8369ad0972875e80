using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Voucher.WebComponent;
using Ufida.T.EAP.WebController;
using Xunit;

namespace Enterprise.Tests.AA
{
    /// <summary>
    /// The BOM service of the tests' registry: BOM "p" has one row made of the material of BOM "c".
    /// </summary>
    public class BOMServices : ServiceAnswers
    {
        public static BOMDTO FindByIdNoAuth(string id)
        {
            BOMDTO bom = new BOMDTO { ID = id, Idinventory = id, Version = "V1" };
            if (id == "p")
            {
                bom.BOMChildDTOs.Add(new BOMChildDTO { IdchildBOM = "c" });
            }
            return bom;
        }
    }

    /// <summary>
    /// The BOM batch copy: its Ajax methods as the site serves them (services answered by the
    /// stand-in), and the new version number it proposes for the copies.
    /// </summary>
    [Collection("site")]
    public class TotalCopyBOMTests
    {
        private readonly Site site;

        public TotalCopyBOMTests(Site site)
        {
            this.site = site;
        }

        private string Call(string method, string body)
        {
            HttpRequestMessage call = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/BaseInfo_TotalCopyBOM,Enterprise.ashx")
            {
                Content = new StringContent(body, Encoding.UTF8, "text/plain")
            };
            call.Headers.Add("X-AjaxPro-Method", method);
            return site.Client.SendAsync(call).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void TotalCopyBOMAnswersItsAjaxMethods()
        {
            // No BOM is the inventory's default (the stand-in's empty table): the page's own new
            // BOM; the BOM of an ID is the stand-in's empty one, its strings empty.
            Assert.Contains("\"Version\":null", Call("getBOMInfo", "{\"invID\":\"5\"}"));
            Assert.Contains("\"Version\":\"\"", Call("getBOMInfoByID", "{\"BOMID\":\"5\"}"));
        }

        [Fact]
        public void NewVersionCountsUpTheOldOnesLastNumber()
        {
            using (AAPage.SignedIn())
            {
                BaseInfo_TotalCopyBOM page = AAPage.Prepare<BaseInfo_TotalCopyBOM>("");
                WebVoucher voucher = page.Get<WebVoucher>("WebVoucher1");
                VoucherHelper vh = new VoucherHelper(voucher, typeof(TotalCopyBOMDTO));
                typeof(BaseInfo_TotalCopyBOM).GetField("vh", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, vh);
                voucher.Voucher = new VoucherInfo { LabelControls = new List<LabelControlInfo> { new LabelControlInfo { ControlID = "NewVersion", MaxLength = 6 } } };

                Assert.Equal("000010", page.createNewVersion("000009"));
                Assert.Equal("V10", page.createNewVersion("V09"));
                Assert.Equal("V002", page.createNewVersion("V001"));
                Assert.Equal("ABC_1", page.createNewVersion("ABC"));
                Assert.Equal(string.Empty, page.createNewVersion(string.Empty));
                // Longer than the template's field: no version proposed.
                Assert.Equal(string.Empty, page.createNewVersion("ABCDE"));
            }
        }

        [Fact]
        public void ACopiedBOMsRowNamesTheCopyOfItsChildBOM()
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "1", PersonName = "demo", DataSource = "UFTData_demo", IsLogin = true });
            using (session.Register())
            {
                BaseInfo_TotalCopyBOM page = AAPage.Prepare<BaseInfo_TotalCopyBOM>("");
                List<BOMDTO> copies = (List<BOMDTO>)typeof(BaseInfo_TotalCopyBOM).GetMethod("copyBOM", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { "p", "n", "V2", true });

                Assert.Equal("n", copies[0].ID);
                Assert.Equal("n", copies[0].BOMChildDTOs[0].Idbom);
                Assert.NotEqual(string.Empty, copies[1].ID);
                Assert.Equal(copies[1].ID, copies[0].BOMChildDTOs[0].IdchildBOM);
            }
        }
    }
}
