using System;

namespace Ufida.T.EAP.ExpFramework
{
    /// <summary>
    /// 替换标识符的结果
    /// </summary>
    [Serializable]
    public class ReplaceIdentifierResult
    {
        public string NewExpressionText { get; set; }
    }
}
