using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Xunit;

namespace Enterprise.Tests.Rest
{
    /// <summary>
    /// The REST gateway (RestHandlerFactory at /tplus/rest/{namespace}/{method}/{interface})
    /// as the site serves it, with the app keys of web.config: restdemo, and restdemo-expired
    /// whose public key has expired; both have the public key of PrivateKey below.
    /// </summary>
    [Collection("site")]
    public class RestGatewayTests
    {
        private const string PrivateKey = "<RSAKeyValue><Modulus>n/4cqywM3/+hbd7BCb1pyAxwfpV1L9/V8Wa9XQdeUiZDrtA6wEdnktUAEfFOrDhXsaeTzOfwV2QONkm0LNUHwKYDaPbkC7q1d4PTIXtF3dPaN1PL+Fvsl/F4nHkGfrQDoZttyT22wU0taHCv8P1FX34R+/DE93+qUfbdMLTKAcs=</Modulus><Exponent>AQAB</Exponent><P>+wkyzRDWtWr3UduY7vFH3ec1G+T4RHIXBd7KhGosLRRZxAd4b6LHqT2BZ8K0TqtF3Zn3RnV/WBqzSVaKJT9aDw==</P><Q>oygICpU7828rw2SskYJydf/x8cdCnFeeZs9wJgEwqY/XwRn7/ttBnClDy+0rMggB84G0b38/4jiydWt5WbRIhQ==</Q><DP>M7/Trx5XhJKGZWOFhUxL6lytQBDVdRan1Ff3G5DfhnN5hcWceDbwPd0l/gPPM6BvCJ2ise2q0LjAWM/0LnV+1Q==</DP><DQ>BNHZ6vYdn0NZd5wxvNqtpu64pvvL6/Jqq37VQUontdqZ9Qpfd1fiyEovxoZrED9MT3U1b1XC/VvPaciS/SNmQQ==</DQ><InverseQ>dPHDgUOy+ErYmS/D/2xAI5DuGQ/GLiC+sJPU8f7a227r3QRyOFFN+5nZ112oSBLMW0bHiWBGEpVl8drLoVHPDw==</InverseQ><D>kRu4hMd/JeqET1IpYtwYhQhDP4vurW0mbbvxI976/ScXXAYgQySAG/x0A9IIuMqhPs/ujXoP0jM9cJ+IeuD8FZbSWmKbors/YmSnbj0fOnNh0PDI+OIl0az+oZbxvNU7Kj4PHRyVJNRopMU+up1xI2gMPtgY4fCB1d1NSMP7moE=</D></RSAKeyValue>";

        private readonly Site site;

        public RestGatewayTests(Site site)
        {
            this.site = site;
        }

        private string Call(string path, string appKey, bool validSignature, out int status)
        {
            string token = Convert.ToBase64String(Encoding.UTF8.GetBytes("token of " + appKey));
            string signature;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(PrivateKey);
                byte[] signed = rsa.SignData(Convert.FromBase64String(token), new SHA1CryptoServiceProvider());
                signature = Convert.ToBase64String(validSignature ? signed : new byte[signed.Length]);
            }
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, path + "?orgId=org1&AppKey=" + appKey);
            request.Headers.TryAddWithoutValidation("Authorization", "oauth_token=" + Uri.EscapeDataString(token) + "&oauth_signature=" + Uri.EscapeDataString(signature));
            HttpResponseMessage response = site.Client.SendAsync(request).Result;
            status = (int)response.StatusCode;
            Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
            return response.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void SignedCallWithAllowedKeyReachesTheServiceAndAnswersJson()
        {
            int status;
            string json = Call("rest/Ufida.T.EAP.SM.Interface/IsAppKeyAllow/IRestClientConfig", "restdemo", true, out status);

            Assert.Equal(200, status);
            Assert.Equal("{\"status\":\"Success\",\"code\":\"200\",\"data\":{\"AppKey\":\"restdemo\",\"OrgId\":\"org1\",\"IsAllow\":true}}", json);
        }

        [Theory]
        [InlineData("nokey", true)]
        [InlineData("restdemo", false)]
        [InlineData("restdemo-expired", true)]
        public void RefusesUnknownKeyBadSignatureAndExpiredKey(string appKey, bool validSignature)
        {
            int status;
            string json = Call("rest/Ufida.T.EAP.SM.Interface/IsAppKeyAllow/IRestClientConfig", appKey, validSignature, out status);

            Assert.Equal(500, status);
            Assert.Contains("\"p_code\":\"55403\"", json);
        }

        [Theory]
        [InlineData("restdemo", "00000")]
        [InlineData("nokey", "57001")]
        [InlineData("restdemo-expired", "57002")]
        public void LoginChecksTheAppKeyAgainstAllowAppkeys(string appKey, string code)
        {
            int status;
            string json = Call("rest/Ufida.T.EAP.Rest/Login/IAccessResource_cli", appKey, true, out status);

            Assert.Contains("\"p_code\":\"" + code + "\"", json);
        }

        [Fact]
        public void MethodNotOpenedInRestMethodsIsRefused()
        {
            int status;
            string json = Call("rest/Ufida.T.EAP.SM.Interface/IsSessionExits/ISessionClient", "restdemo", true, out status);

            Assert.Contains("\"p_code\":\"55404\"", json);
        }

        [Fact]
        public void ParserDecryptsABodyEncryptedWithTheWebAppsPublicKey()
        {
            string body = "{\"AppKey\":\"restdemo\",\"orgId\":\"org1\"}";
            string encrypted;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(PrivateKey);
                encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.Unicode.GetBytes(body), false));
            }
            // No request: with one, the parser would read its keys from a web configuration, which the tests have none of.
            Ufida.T.EAP.Rest.RestRequestParserV1 parser = new Ufida.T.EAP.Rest.RestRequestParserV1(null);

            Assert.Equal(body, parser.UnRsa(HttpUtility.UrlEncode(encrypted)));
        }

        [Fact]
        public void LogHelperWritesWithoutFailing()
        {
            Type logHelper = typeof(Ufida.T.EAP.Rest.RestException).Assembly.GetType("Ufida.T.EAP.Rest.LogHelper");

            logHelper.GetMethod("Error", new[] { typeof(string) }).Invoke(null, new object[] { "rest call failed" });
            logHelper.GetMethod("Warn").Invoke(null, new object[] { "rest call slow" });
        }
    }
}
