using System.Collections.Generic;
using Ufida.T.GL.DTO.AI;
using Ufida.T.BAP.Base;


namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// 商贸AI发票
    /// </summary>
    public interface IMBInvoiceRequest
    {
        /// <summary>
        /// 以一致的重载返回ID，以便页面再通过DataTable去排序查出排序后的数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        InvoiceRequestDTO Create(InvoiceRequestDTO dto);
        /// <summary>
        /// 因发票识别有自生的删除行为，所以要加入ts校验
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="ts"></param>
        /// <returns></returns>
        bool Delete(int ID, string ts);
        /// <summary>
        /// 因不同页面要求返回的数据结构不一致，所以改成Dictionary形式
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        Dictionary<string, object> GetDetail(string ID);
        /// <summary>
        /// Looks up the full detail record that matches the fields set in param.
        /// </summary>
        InvoiceRequestDTO GetInvoiceRequestDetail(InvoiceRequestDTO param);

        /// <summary>
        /// 获取当月发票识别使用次数
        /// </summary>
        /// <returns></returns>
        object GetCurrentMonthCount();
        
    }
}
