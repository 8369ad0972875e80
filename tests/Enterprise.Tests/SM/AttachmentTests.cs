using Xunit;

namespace Enterprise.Tests.SM
{
    [Collection("site")]
    public class AttachmentTests
    {
        private readonly Site site;

        public AttachmentTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheAttachmentManagerAsksForACloudEnterpriseWhenTheUserHasNone()
        {
            string html = site.Get("008_Attachment637271VELVINEX480compl/src/Attachments.aspx?TemplateName=GL0150&AccessState=edit");
            Assert.Contains("附件管理器", html);
            Assert.Contains("alert('此功能需要开通云企业才能使用');", html);
            Assert.Contains("id=\"hfTemplateName\"", html);
        }
    }
}
