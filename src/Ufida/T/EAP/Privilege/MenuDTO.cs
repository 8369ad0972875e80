using System;
using Ufida.T.EAP.Domains;

namespace Ufida.T.EAP.Privilege
{
    /// <summary>
    /// 菜单：编码、名称（页签文本）和请求地址。
    /// </summary>
    [Serializable]
    public class MenuDTO : Ufida.T.EAP.Domains.DTO
    {
        public string RequestUrl { get; set; }
    }
}
