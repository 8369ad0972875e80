using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.DTS.DTO
{
    /// <summary>
    /// A group of the data-exchange lists (BaseRecord, EnumRecord, Beginning, Price, Voucher,
    /// PrintTemp) with its templates.
    /// </summary>
    [Serializable]
    public class TemplateGroupDTO
    {
        public string GroupName { get; set; }

        public string GroupTitle { get; set; }

        public IList<TemplateDTO> TemplateDtos { get; set; } = new List<TemplateDTO>();
    }
}
