namespace Ufida.T.EAP.Rest
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// 请求数据：请求体
    /// </summary>
    public class RestRequestData
    {
        private readonly RestContext context;

        private string singleData;

        public RestRequestData(RestContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// 请求体全文
        /// </summary>
        public string SingleData
        {
            get
            {
                if (this.singleData == null)
                {
                    Stream input = this.context.HttpContext.Request.InputStream;
                    input.Position = 0;
                    using (StreamReader reader = new StreamReader(input, Encoding.UTF8, true, 1024, true))
                    {
                        this.singleData = reader.ReadToEnd();
                    }
                }
                return this.singleData;
            }
        }
    }
}
