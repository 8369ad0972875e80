using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.PubServices
{
    /// <summary>
    /// 控件之间的父子关系：菜单编码（Code）与功能点（Name）所控制的子功能点。
    /// </summary>
    [Serializable]
    public class ControlRelation
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public List<ControlRelation> Children { get; set; }
    }
}
