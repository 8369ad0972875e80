using System;

namespace Lanmeria.T.MiniProgram.Model.Request
{
    /// <summary>
    /// 详细内容
    /// </summary>
    [Serializable]
    public class BusinessRequestInfo
    {
        /// <summary>
        /// The id is typed as object, so any key type can be passed through.
        /// </summary>
        public System.Object id; //主键唯一id
        public string code;    // 视图编码
        public string title;  // 视图显示标题，主要用于主视图，页签的视图的显示
        /// <summary>
        /// Position is carried as a string here, while the executed-info models use an int.
        /// </summary>
        public String position;   // 视图排序
    }
}
