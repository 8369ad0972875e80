using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model.ExecutedInfo
{
    /// <summary>
    /// 单据执行信息
    /// 用在 单据 列表界面表体右侧部分的跳转页面展示
    /// </summary>
    [Serializable]
    public class ViewModelExecutedInfo
    {
        /// <summary>
        /// 对应 iufo_viewModel_display_solution_DTO 的 id 执行行编码
        /// </summary>
        public System.Int32 idViewModelDisplaySolution;
        /// <summary>
        /// idViewModelDisplaySolution links this block to its display solution.
        /// </summary>
        public System.Int32 id; // 执行行编码
        public System.String code;                // 执行编码，源代码生成器自动生成唯一编码
        public System.String name;       // 当前显示视图模型类名
        public System.String title;            // 标题
        /// <summary>
        /// canDisplay controls whether the view can be added, while display and origDisplay track
        /// the current and design-time visibility.
        /// </summary>
        public System.Boolean canDisplay;  // 该视图模型对应的视图是否可以追加显示？如主表视图不能移除，这里控制了起始点
        public System.Boolean display;     // 是否显示？
        public System.Boolean origDisplay; // 默认（设计时）显示的状态
        public System.Int32 position;      // 微块的展现顺序
        /// <summary>
        /// This names the expression used to fetch the block's values.
        /// </summary>
        public System.String expressionName; // 取表达式

        // 子表头表展现的字段信息
        public IList<ViewModelExecutedHeaderInfo> headers = new List<ViewModelExecutedHeaderInfo>();

        // 明细展现的字段信息
        public IList<ViewModelExecutedDetailInfo> details = new List<ViewModelExecutedDetailInfo>();
    }
}
