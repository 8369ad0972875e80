using System;

namespace Ufida.T.EAP.ExpFramework
{
    /// <summary>
    /// 表达式中的一个标识符成员，如“src.Details.Quantity * 2”中的“src.Details.Quantity”
    /// </summary>
    [Serializable]
    public class IdentifierInExpInfo
    {
        /// <summary>
        /// 标识符文本(去掉空白)
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 根标识符，如“src”
        /// </summary>
        public string IdentifierId { get; set; }

        /// <summary>
        /// 在表达式中的起始位置
        /// </summary>
        public int Start { get; set; }

        /// <summary>
        /// 在表达式中的长度
        /// </summary>
        public int Length { get; set; }
    }
}
