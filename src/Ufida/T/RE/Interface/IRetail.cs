using System;

namespace Ufida.T.RE.Interface
{
    /// <summary>
    /// 零售服务
    /// </summary>
    public interface IRetail
    {
        /// <summary>
        /// 删除该日期之前的零售数据, 返回结果信息
        /// </summary>
        string ClearRetailData(DateTime time);
    }
}
