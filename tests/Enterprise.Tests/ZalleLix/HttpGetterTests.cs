using System;
using System.IO;
using System.Web;
using Ufida.T.EAP.ZalleLix.UI;
using Xunit;

namespace Enterprise.Tests.ZalleLix
{
    public class HttpGetterTests
    {
        private static void Request(string query)
        {
            HttpContext.Current = new HttpContext(new HttpRequest("x.aspx", "http://127.0.0.1/x.aspx", query), new HttpResponse(TextWriter.Null));
        }

        [Fact]
        public void GetStringGivesEmptyForMissingStripsTagsAndRefusesInjection()
        {
            Request("a=x< b >y< /b>z&s=1 or 1=1&u=http://evil");

            Assert.Equal("", HttpGetter.GetString("missing"));
            Assert.Equal("xyz", HttpGetter.GetString("a"));
            Assert.Throws<Exception>(() => HttpGetter.GetString("s"));
            Assert.Throws<Exception>(() => HttpGetter.GetString("u"));
        }

        [Fact]
        public void GetIDTakesGuidsAndIntegersOnly()
        {
            Request("g=0A1B2C3D-0000-1111-2222-333344445555&i=-5&l=0a1b2c3d-0000-1111-2222-333344445555&t=abc");

            Assert.Equal("0A1B2C3D-0000-1111-2222-333344445555", HttpGetter.GetID("g"));
            Assert.Equal("-5", HttpGetter.GetID("i"));
            Assert.Equal("0a1b2c3d-0000-1111-2222-333344445555", HttpGetter.GetID("l"));
            Assert.Throws<Exception>(() => HttpGetter.GetID("t"));
            Assert.Throws<Exception>(() => HttpGetter.GetID("missing"));
        }

        [Fact]
        public void GetIntGivesZeroOrTheDefaultForMissingAndMinusOneOrTheDefaultForMalformed()
        {
            Request("n=12&bad=abc&big=99999999999");

            Assert.Equal(12, HttpGetter.GetInt("n"));
            Assert.Equal(0, HttpGetter.GetInt("missing"));
            Assert.Equal(-1, HttpGetter.GetInt("bad"));
            Assert.Equal(-1, HttpGetter.GetInt("big"));
            Assert.Equal(9, HttpGetter.GetInt("missing", 9));
            Assert.Equal(9, HttpGetter.GetInt("bad", 9));
        }

        [Fact]
        public void OverloadsWithADefaultGiveItForAMissingParameter()
        {
            Request("d=2.5&f=1.5&day=2024-03-05");

            Assert.Equal(2.5, HttpGetter.GetDouble("d", 7.5));
            Assert.Equal(7.5, HttpGetter.GetDouble("missing", 7.5));
            Assert.Equal(1.5f, HttpGetter.GetFloat("f", 3f));
            Assert.Equal(3f, HttpGetter.GetFloat("missing", 3f));
            Assert.Equal(1.5f, HttpGetter.GetFloat("f", HttpGetter.HttpMethod.GET, 3f));
            Assert.Equal(3f, HttpGetter.GetFloat("missing", HttpGetter.HttpMethod.GET, 3f));
            Assert.Equal(new DateTime(2024, 3, 5).ToShortDateString(), HttpGetter.GetDate("day", "today"));
            Assert.Equal("today", HttpGetter.GetDate("missing", "today"));
        }

        [Fact]
        public void MethodOverloadsReadOnlyTheMatchingMethod()
        {
            Request("n=12&s=x< i >y");

            Assert.Equal(12, HttpGetter.GetInt("n", HttpGetter.HttpMethod.GET));
            Assert.Equal(-1, HttpGetter.GetInt("missing", HttpGetter.HttpMethod.GET));
            Assert.Equal(-1, HttpGetter.GetInt("n", HttpGetter.HttpMethod.POST));
            Assert.Equal(7, HttpGetter.GetInt("n", HttpGetter.HttpMethod.POST, 7));
            Assert.Equal("xy", HttpGetter.GetString("s", HttpGetter.HttpMethod.GET));
            Assert.Equal("", HttpGetter.GetString("s", HttpGetter.HttpMethod.POST));
        }
    }
}
