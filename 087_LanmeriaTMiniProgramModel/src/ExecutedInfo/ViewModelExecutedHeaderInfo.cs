using System;

namespace Lanmeria.T.MiniProgram.Model.ExecutedInfo
{
    /// <summary>
    /// 子表头表展现的字段信息
    /// </summary>
    [Serializable]
    public class ViewModelExecutedHeaderInfo
    {
        /// <summary>
        /// 对应 iufo_viewModel_executedInfo_DTO 的 id 执行行编码
        /// </summary>
        public System.Int32 idExecutedInfo;
        /// <summary>
        /// idExecutedInfo links this header to its parent ViewModelExecutedInfo through that
        /// parent's id.
        /// </summary>
        public System.Int32 id; // 执行行编码
        public System.String code;                // 执行编码，源代码生成器自动生成唯一编码
        public System.String name;       // 当前显示视图模型类名
        public System.String title;            // 标题
        /// <summary>
        /// This sets the display order among headers.
        /// </summary>
        public System.Int32 position;
        /// <summary>
        /// 头表信息在单据执行中不同状态下的 显示方式
        /// </summary>
        public String style;
    }
}
