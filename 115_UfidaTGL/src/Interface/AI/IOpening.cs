using System;

namespace Ufida.T.GL.Interface.AI
{
    /// <summary>
    /// Handles enabling and disabling apps, and saves the invoice-issuing mode selection.
    /// </summary>
    public interface IOpening
    {
        /// <summary>
        /// 保存选择项
        /// </summary>
        /// <param name="kpfs">电票开票方式</param>
        /// <returns>发票识别数，开局发票数，提示信息</returns>
        Tuple<int, int, string> SaveSelect(string kpfs);

        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <returns></returns>
        string GetSelect();

        /// <summary>
        /// Opens the named app; the tuple has the same shape as the one SaveSelect returns.
        /// </summary>
        Tuple<int, int,string> OpeningApp(string appName);

        /// <summary>
        /// Reports whether the named app is already opened.
        /// </summary>
        bool IsOpeningApp(string appName);

        /// <summary>
        /// 取消开通应用
        /// </summary>
        /// <param name="appname"></param>
        /// <returns></returns>
        Tuple<int, int,string> CancelOpeningApp(string appname);

        //微软白名单
        void WhiteList();
    }
}
