using System;
using Ufida.T.SM.Login.Service;
using Xunit;

namespace Enterprise.Tests.SM
{
    public class SSOKeyManagerTests
    {
        [Fact]
        public void KeyIsAcceptedOnceThenRefused()
        {
            string key = SSOKeyManager.Instance.CreateKey();
            string other = SSOKeyManager.Instance.CreateKey();

            Assert.True(SSOKeyManager.Instance.UseKey(key));
            Assert.False(SSOKeyManager.Instance.UseKey(key));
            Assert.True(SSOKeyManager.Instance.UseKey(other));
        }

        [Fact]
        public void KeysNeverIssuedAreRefused()
        {
            Assert.False(SSOKeyManager.Instance.UseKey(null));
            Assert.False(SSOKeyManager.Instance.UseKey(""));
            Assert.False(SSOKeyManager.Instance.UseKey(Guid.NewGuid().ToString()));
        }
    }
}
