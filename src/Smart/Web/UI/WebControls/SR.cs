using System.Collections.Generic;

namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// The texts the grid shows or throws, by name; a name with no text is returned as it is.
    /// </summary>
    internal static class SR
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "LT_No", "序号" },
            { "LT_SelectColumn", "选择" },
            { "Total", "合计" },
            { "LT_Add", "增加" },
            { "LT_Insert", "插入" },
            { "LT_Delete", "删除" },
            { "LT_Cancel", "取消" },
            { "FirstPage", "首页" },
            { "PrevPage", "上一页" },
            { "NextPage", "下一页" },
            { "LastPage", "末页" },
            { "LT_GO", "转到" },
            { "Page", "页" },
            { "PageIndexCount", "第{0}页，共{1}页" },
            { "LP_ConfirmDelete", "确定删除选中的行吗？" },
            { "LP_NotNull", "不能为空" },
            { "LP_NotExist", "不存在" },
            { "LP_LoadOnDemand", "正在加载数据..." },
            { "SG_NumList", "零壹贰叁肆伍陆柒捌玖" },
            { "SG_RMBList", "分角元拾佰仟万拾佰仟亿拾佰仟" },
            { "SG_RMB", "人民币" },
            { "SG_Ling", "零" },
            { "SG_Yi", "亿" },
            { "SG_Wan", "万" },
            { "SG_Yuan", "元" },
            { "SG_Zheng", "整" },
            { "Missing_VirtualItemCount", "数据源不是集合时，分页须使用自定义分页。" },
            { "Invalid_CurrentPageIndex", "当前页索引超出范围。" },
            { "Invalid_DataSource_Type", "数据源的类型无效。" }
        };

        public static string GetString(string name)
        {
            string text;
            return texts.TryGetValue(name, out text) ? text : name;
        }

        public static string GetString(string name, params object[] args)
        {
            return string.Format(GetString(name), args);
        }
    }
}
