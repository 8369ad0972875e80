using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.ExpFramework
{
    /// <summary>
    /// 替换表达式中标识符的参数
    /// </summary>
    [Serializable]
    public class ReplaceIdentifierParam
    {
        /// <summary>
        /// 原表达式
        /// </summary>
        public string OriginalExpression { get; set; }

        public List<ReplaceIdentifierParamItem> Items { get; set; } = new List<ReplaceIdentifierParamItem>();
    }
}
