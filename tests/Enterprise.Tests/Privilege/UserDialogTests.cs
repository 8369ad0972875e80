using Xunit;

namespace Enterprise.Tests.Privilege
{
    [Collection("site")]
    public class UserDialogTests
    {
        private readonly Site site;

        public UserDialogTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void ServesTitleFromResourcesAndEscapedQueryValuesInScript()
        {
            string html = site.Get("081_UfidaTPrivilegeUI/src/UserDialog.aspx?UserID=7&Action=edit&IsGroup=1&Code=a'b&Name=x%22y&Id=3");

            Assert.Contains("<title>\n\tUserManager\n</title>", html.Replace("\r", ""));
            Assert.Contains("var UserId = \"7\";", html);
            Assert.Contains("var Action = \"edit\";", html);
            Assert.Contains("var IsGroup = \"1\";", html);
            Assert.Contains("var Code = \"a\\u0027b\";", html);
            Assert.Contains("var Name = \"x\\\"y\";", html);
            Assert.Contains("var Id = \"3\";", html);
        }
    }
}
