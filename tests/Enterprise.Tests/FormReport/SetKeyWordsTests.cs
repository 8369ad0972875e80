using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Tests.Privilege;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.TUFO.FormReport.DTO;
using Xunit;

namespace Enterprise.Tests.FormReport
{
    [Collection("site")]
    public class SetKeyWordsTests : IDisposable
    {
        private readonly Site site;
        private readonly IDisposable session = new UserSession(Guid.NewGuid().ToString()).Register();

        private class SetKeyWordsRun : FormReport_SetKeyWords
        {
            public string Table { get { return keyWordsTable; } }
        }

        public SetKeyWordsTests(Site site)
        {
            this.site = site;
            FormReportServices.Clear();
            FormReportServices.AllKeyWords.AddRange(new[]
            {
                new ReportKeyWordsDTO { ID = 1, KeyName = "KeyYear", KeyText = "年" },
                new ReportKeyWordsDTO { ID = 3, KeyName = "KeyUnit", KeyText = "单位" },
                new ReportKeyWordsDTO { ID = 2, KeyName = "KeyMonth", KeyText = "月" },
            });
        }

        public void Dispose()
        {
            session.Dispose();
        }

        [Fact]
        public void SiteServesThePageAndItsSave()
        {
            string page = site.Get("072_part/src/SetKeyWords.aspx?templateId=t1");
            Assert.Contains("var templateId = \"t1\";", page);
            Assert.Contains("ajaxpro/FormReport_SetKeyWords,Enterprise.ashx", page);
            Assert.False((bool)site.Call("FormReport_SetKeyWords", "SaveTemplateKeyWords", "{\"templateId\":\"t1\",\"keyWordSerial\":\"KeyYear\"}")["value"]);
        }

        [Fact]
        public void KeyWordsAreListedLastFirstWithTheTemplatesOnesCheckedAndYearAndMonthFixed()
        {
            FormReportServices.KeyWords["t1"] = new List<ReportKeyWordsDataDTO>
            {
                new ReportKeyWordsDataDTO { KeyName = "keyyear" }, new ReportKeyWordsDataDTO { KeyName = "KEYUNIT" },
            };

            string[] rows = new SetKeyWordsRun().Run("templateId=t1").Table.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(new[] { "单位", "月", "年" }, rows.Select(r => r.Split(new[] { "&nbsp;" }, StringSplitOptions.None)[2].Split('<')[0]));
            Assert.Contains("&nbsp;1</td>", rows[0]);
            Assert.Contains("value=\"KeyUnit\" checked=\"CHECKED\" ", rows[0]);
            Assert.DoesNotContain("checked", rows[1]);
            Assert.Contains("checked=\"CHECKED\" disabled=\"disabled\"", rows[2]);
        }

        [Fact]
        public void SavingGivesEachChosenKeyItsIdAsPlaceAndNoneDeletesTheTemplatesKeys()
        {
            FormReport_SetKeyWords page = new FormReport_SetKeyWords();

            Assert.True(page.SaveTemplateKeyWords("t1", "keymonth,,KeyOther"));
            List<ReportKeyWordsDataDTO> saved = (List<ReportKeyWordsDataDTO>)FormReportServices.Saved.Single();
            Assert.Equal(new[] { "keymonth:2:t1", "KeyOther:0:t1" }, saved.Select(k => k.KeyName + ":" + k.SortId + ":" + k.ID));

            Assert.True(page.SaveTemplateKeyWords("t1", ""));
            Assert.Equal("t1", FormReportServices.Saved[1]);
        }
    }
}
