using System;
using Ufida.T.EAP.AopBase;
using Xunit;

namespace Enterprise.Tests.EAP
{
    public class TokenTests
    {
        [Fact]
        public void TokenIsReadBackOnlyWhileValidAndUnaltered()
        {
            string token = TPToken.Create(new TPToken { UserId = "u1", DsName = "UFTData_1", Expiry = DateTime.Now.AddMinutes(5) });
            string expired = TPToken.Create(new TPToken { UserId = "u1", Expiry = DateTime.Now.AddMinutes(-5) });
            string[] parts = token.Split('.');
            string altered = parts[0] + "." + parts[1] + "." + (parts[2][0] == 'A' ? "B" : "A") + parts[2].Substring(1);

            Assert.Equal("UFTData_1", TPToken.Get(token).DsName);
            Assert.Null(TPToken.Get(expired));
            Assert.Null(TPToken.Get(altered));
        }
    }
}
