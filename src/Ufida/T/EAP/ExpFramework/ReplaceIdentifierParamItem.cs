using System;

namespace Ufida.T.EAP.ExpFramework
{
    /// <summary>
    /// 一个标识符及替换成的表达式
    /// </summary>
    [Serializable]
    public class ReplaceIdentifierParamItem
    {
        public IdentifierInExpInfo ReplaceIdentifier { get; set; }

        public string TargetExpression { get; set; }
    }
}
