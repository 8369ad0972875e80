using System.IO;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.DALDAVEL
{
    [Collection("site")]
    public class SMPagesTests
    {
        private const string Pages = "084_LanmeriaEAPDALDAVELUIPSM/src/";
        private readonly Site site;

        public SMPagesTests(Site site)
        {
            this.site = site;
        }

        // An AjaxPro call of a page's method, as the client core posts it.
        private JToken Call(string type, string method, HttpContent content, string query = "")
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/Lanmeria.EAP.DALDAVEL.UIP.SM." + type + ",Enterprise.ashx" + query) { Content = content };
            request.Headers.Add("X-AjaxPro-Method", method);
            return JObject.Parse(site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
        }

        private JToken Call(string type, string method, string json)
        {
            return Call(type, method, new StringContent(json, Encoding.UTF8, "text/plain"));
        }

        private JToken Upload(string fileName, string query = "")
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            form.Add(new ByteArrayContent(new byte[] { 1, 2, 3 }), "myFileUpload", fileName);
            return Call("SetupAccount.ImageUpload", "btUpLoad_ServerClick", form, query);
        }

        [Fact]
        public void LogSettingShowsItsControlsAndSavesTheSetting()
        {
            string html = site.Get(Pages + "RunManage/LogSetting.aspx");

            // Texts come from the resource data through ResXResourceProvider; the skin replaces its placeholder.
            Assert.Contains("<span id=\"lab1\" style=\"valign:middle;\">SysManage2330</span>", html);
            // The stand-in's empty setting: its clear mode is the first one.
            Assert.Contains("value=\"SysManage2334\" checked=\"checked\"", html);
            Assert.Contains("var pSkinPath = \"ufida\";", html);
            Assert.Contains("/ajaxpro/Lanmeria.EAP.DALDAVEL.UIP.SM.RunManage.LogSetting,Enterprise.ashx", html);

            string saving = "{\"bakPath\":\" /tmp \",\"keepDays\":0,\"clearMode\":\"@\",\"takeEffectAfterSave\":true}";
            Assert.Equal("true", (string)Call("RunManage.LogSetting", "SaveLogSetting", saving.Replace("@", "BAKDATA"))["value"]);
            Assert.Equal("System.ArgumentException", (string)Call("RunManage.LogSetting", "SaveLogSetting", saving.Replace("@", "ZIP"))["error"]["Type"]);
        }

        [Fact]
        public void ImageUploadSavesAnImageAndRefusesOtherFiles()
        {
            Assert.Contains("<span>Account1439</span>", site.Get(Pages + "SetupAccount/ImageUpload.aspx"));

            JToken saved = Upload("logo.png")["value"];
            Assert.Equal("0", (string)saved["Code"]);
            string name = saved["Message"].ToString().Split('\'')[1];
            string file = Path.Combine(site.Root, "UserImagesTemp", name);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));
            File.Delete(file);

            // A new account's logo is kept in the account images' folder under the name answered.
            name = ((string)Upload("logo.png", "?UploadType=CreateAccount")["value"]["Message"]).Split('\'')[1];
            file = Path.Combine(site.Root, "SM", "SetupAccount", "images", name);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));
            File.Delete(file);

            Assert.Equal("Talert('指定的文件类型不符合要求!',3,'Ufida');", (string)Upload("logo.txt")["value"]["Message"]);
            Assert.Equal("Talert('请先选上传文件!',3,'Ufida');", (string)Call("SetupAccount.ImageUpload", "btUpLoad_ServerClick", "{}")["value"]["Message"]);
        }

        [Fact]
        public void VersionUpgradeOffersTheDirectUpgradeOnlyForAChosenAccount()
        {
            string direct = site.Get(Pages + "SetupAccount/VersionUpdate/VersionUpgrade.aspx?dsname=UFTData_demo&accname=demo&accnum=7");
            Assert.Contains("<input id=\"directRadio\" type=\"checkbox\" name=\"radioGroup\" checked=\"checked\" />", direct);
            Assert.Contains("<span id=\"accName\">007 demo</span>", direct);
            Assert.Contains("<span id=\"restoreRadioTxt\">SelectBackupFileToUpgrade</span>", direct);

            string restore = site.Get(Pages + "SetupAccount/VersionUpdate/VersionUpgrade.aspx?isUpdate=false");
            Assert.Contains("<input id=\"restoreRadio\" type=\"checkbox\" name=\"radioGroup\" checked=\"checked\" />", restore);
            Assert.Contains("<span id=\"restoreRadioTxt\">选择备份文件升级</span>", restore);
        }

        [Fact]
        public void VersionUpgradeFindsNoDongleNoOssAndNoAppStoreSignIn()
        {
            // No dongle: the check does not pass. The app store's sign-in parameters are empty.
            Assert.False((bool)Call("SetupAccount.VersionUpdate.VersionUpgrade", "IsHasDog", "{}")["value"]);
            Assert.False((bool)Call("SetupAccount.VersionUpdate.VersionUpgrade", "IsOpenOss", "{}")["value"]);
            Assert.Equal("{}", Call("SetupAccount.VersionUpdate.VersionUpgrade", "AppStoreLogin", "{}")["value"].ToString(Formatting.None));
        }

        [Fact]
        public void CommDomainMgrReportsNoDomainAndNoNetwork()
        {
            Assert.Contains("/ajaxpro/Lanmeria.EAP.DALDAVEL.UIP.SM.RunManage.CommDomainMgr,Enterprise.ashx", site.Get(Pages + "RunManage/CommDomainMgr.aspx"));
            Assert.Equal("false", (string)Call("RunManage.CommDomainMgr", "IsStart", "{}")["value"]);
            Assert.Equal("false", (string)Call("RunManage.CommDomainMgr", "NetCheck", "{}")["value"]);
            Assert.Equal("[\"false\"]", Call("RunManage.CommDomainMgr", "ExsitUser", "{\"userName\":\"u\",\"passWord\":\"p\"}")["value"].ToString(Formatting.None));
            // The domain manager (the stand-in) finds the domain free and not online.
            Assert.Equal("[\"true\"]", Call("RunManage.CommDomainMgr", "StartDomainCheck", "{\"userName\":\"u\",\"passWord\":\"p\",\"domain\":\"d\"}")["value"].ToString(Formatting.None));
        }

        [Fact]
        public void ClientToolPacksTheToolAndSendsTheClientToIt()
        {
            HttpResponseMessage response = site.Client.GetAsync(Pages + "RunManage/ClientTool.aspx").Result;

            Assert.Equal(site.Client.BaseAddress.AbsolutePath + "Templates/checkenvclient.zip", response.RequestMessage.RequestUri.AbsolutePath);
            string zip = Encoding.ASCII.GetString(response.Content.ReadAsByteArrayAsync().Result);
            Assert.StartsWith("PK", zip);
            Assert.Contains("readme.txt", zip);
        }
    }
}
