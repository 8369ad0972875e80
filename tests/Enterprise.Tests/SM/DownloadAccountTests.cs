using Xunit;

namespace Enterprise.Tests.SM
{
    [Collection("site")]
    public class DownloadAccountTests
    {
        private readonly Site site;

        public DownloadAccountTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheGeneratedPageServesTheAccountGridOnItsCodeBehind()
        {
            string html = site.Get("021_ASP/src/DownloadAccount.aspx");
            Assert.Contains("var SaveSuccess = 'CommonSaveSuccess';", html);
            // The grid's columns: select, number, name and database version.
            Assert.Contains("A=\"IsHide\" T=\"CommonSelect\"", html);
            Assert.Contains("A=\"cAcc_Num2\" T=\"Account1258\"", html);
            Assert.Contains("A=\"db_Version\" T=\"数据库版本\"", html);
            Assert.Contains("<div id=\"DropDownComboList1\" ShowAddButton=\"false\">", html);
            Assert.Contains("value=\"CommonExit\"", html);
        }
    }
}
