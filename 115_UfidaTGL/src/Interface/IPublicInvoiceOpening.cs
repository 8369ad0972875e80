using Ufida.T.GL.DTO;

namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// 公共发票开通
    /// </summary>
    public interface IPublicInvoiceOpening
    {
        /// <summary>
        /// 当前开通情况
        /// </summary>
        /// <returns></returns>
        PublicInvoiceOpenResult GetOpenStatus();
        /// <summary>
        /// 开通
        /// </summary>
        /// <param name="applicationName">申请机构</param>
        /// <param name="serviceProvider">服务提供商</param>
        /// <returns></returns>
        PublicInvoiceOpenResult Open(string applicationName, string serviceProvider);

        /// <summary>
        /// 取消开通
        /// </summary>
        /// <param name="applicationName">申请机构</param>
        /// <param name="serviceProvider">服务提供商</param>
        /// <returns></returns>
        PublicInvoiceOpenResult CancelOpen(string applicationName, string serviceProvider);
    }
}
