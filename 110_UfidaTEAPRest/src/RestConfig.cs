using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.Net;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// Rest配置
    /// </summary>
    public class RestConfig
    {
        public List<RestConfigItem> Items { get; set; }
    }
    /// <summary>
    /// Rest配置每一项
    /// </summary>
    public class RestConfigItem
    {
        /// <summary>
        /// 服务商ID
        /// </summary>
        public string OrgId { get; set; }
        /// <summary>
        /// 访问方法名
        /// </summary>
        public string MethodName { get; set; }
    }
}
