using System;
using System.Collections.Generic;
using Enterprise.Tests.Privilege;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.SM.MessageCenter.UI;
using Xunit;

namespace Enterprise.Tests.SM
{
    /// <summary>
    /// The SMS template page (073, served as its generated page class) and its Ajax check of a
    /// template, as the site serves them (services answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class SMSTemplateSiteTests
    {
        private readonly Site site;

        public SMSTemplateSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void PageListsItsControlsAndTheAjaxCheckRefusesUnbalancedBraces()
        {
            string html = site.Get("073_ASP/src/SMSTemplate.aspx?fromSource=sms&messageRule=SearchMessageSetting&MessageObject=1");
            Assert.Contains("id=\"lstDataItem\"", html);
            Assert.Contains("var messageRule='SearchMessageSetting';messageObject='1';", html);
            Assert.Contains("/ajaxpro/Ufida.T.SM.MessageCenter.UI.SMSTemplate,Enterprise.ashx", html);

            string json = "{\"str\":\"a{b\",\"messageRule\":\"SearchMessageSetting\",\"messageObject\":\"1\",\"objList\":[]}";
            Assert.Equal("SM_MessageCenter_SMSTemplateBraceCountError", (string)site.Call("Ufida.T.SM.MessageCenter.UI.SMSTemplate", "GetCheckDetailFormalStr", json)["value"]);
        }
    }

    /// <summary>
    /// The rules of a template's braces: details of a voucher's detail table stand in braces, its
    /// totals outside them.
    /// </summary>
    public class SMSTemplateTests
    {
        private static string Check(string template, params string[] detailItems)
        {
            List<VoucherItemKeyVlaue> items = new List<VoucherItemKeyVlaue>();
            foreach (string item in detailItems)
            {
                items.Add(new VoucherItemKeyVlaue { ItemKey = item, ItemValue = "Details.x" });
            }
            string error;
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                bool valid = new SMSTemplate().CheckDetailFormalStr(template, "SearchMessageSetting", "1", items, out error);
                Assert.Equal(valid, error == string.Empty);
            }
            return error;
        }

        [Fact]
        public void BracesMustPairAndHoldTheDetailsButNoTotals()
        {
            Assert.Equal("", Check("Order [No]: {[Qty(明细表体)]} [总Qty(明细表体)]", "[Qty(明细表体)]", "[总Qty(明细表体)]"));
            Assert.Equal("SM_MessageCenter_SMSTemplateBraceCountError", Check("a{b{c}"));
            Assert.Equal("SM_MessageCenter_SMSTemplateBracePositionError", Check("a}b{c"));
            Assert.Equal("SM_MessageCenter_SMSTemplateBracePositionError", Check("{a{b}}"));
            Assert.Equal("SM_MessageCenter_SMSTemplateVouItemNotInBraceError", Check("[Qty(明细表体)] {}", "[Qty(明细表体)]"));
            Assert.Equal("SM_MessageCenter_SMSTemplateSumItemInBraceError", Check("{[总Qty(明细表体)]}", "[总Qty(明细表体)]"));
        }
    }
}
