using System;
using System.Collections.Generic;

namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// 单据的审批流开关: 按菜单编码(如 "SA01", 不分大小写)记录单据是否启用了审批流；
    /// 没有记录的单据没有审批流。
    /// </summary>
    public class AuditProcessTable
    {
        private readonly Dictionary<string, bool> table = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        public bool this[string menuCode]
        {
            get
            {
                bool hasAuditFlow;
                return menuCode != null && table.TryGetValue(menuCode, out hasAuditFlow) && hasAuditFlow;
            }
            set { table[menuCode] = value; }
        }
    }
}
