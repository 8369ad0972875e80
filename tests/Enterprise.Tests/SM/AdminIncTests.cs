using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.SM
{
    /// <summary>
    /// The licence-key admin helpers' own rules (their key and server data sit in the system
    /// database).
    /// </summary>
    public class AdminIncTests
    {
        [Fact]
        public void BracketedAccountCodesBecomeNumbersAndAnEmptyOrZeroCodeIsThreeZeros()
        {
            AdminInc admin = new AdminInc();
            Assert.Equal("1,2", admin.getEapAccountCode("[01][2]"));
            Assert.Equal("000", admin.getEapAccountCode("[0]"));
            Assert.Equal("000", admin.getEapAccountCode("[5][]"));
            Assert.Equal("1,0", admin.getEapAccountCode("[1][0]"));
            Assert.Equal("", admin.getEapAccountCode("abc"));
            Assert.Matches(new Regex("^658168[0-9]{14}$"), admin.createServerSign());
        }

        [Fact]
        public void StoredPasswordsAreBase64OfTheirCodePageAndBadTextFallsBack()
        {
            Conn conn = new Conn();
            string stored = conn.EncodeBase64("gb2312", "密码pw");
            Assert.Equal("密码pw", conn.DecodeBase64("gb2312", stored));
            Assert.Throws<System.FormatException>(() => conn.DecodeBase64("gb2312", "not base64!"));
        }
    }
}
