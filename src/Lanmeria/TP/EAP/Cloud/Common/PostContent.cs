namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// One post to a cloud service: its address, caller, timeout in milliseconds (0: the CSP
    /// timeout) and the values posted as JSON.
    /// </summary>
    public class PostContent
    {
        public string url;
        public SVRContent svrContent;
        public int timeOut;
        public object requestContent;

        public PostContent(string url, SVRContent svrContent)
        {
            this.url = url;
            this.svrContent = svrContent;
        }
    }
}
