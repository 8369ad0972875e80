/*
 * Declares the service contract for RoutingDTO records, combining the voucher and entity service
 * interfaces. It adds members for disabling, copying, validating, exporting and importing
 * routings.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IRoutingService 的摘要说明
	/// </summary>
    public interface IRoutingService : IVoucherService<RoutingDTO>, IEntityService<RoutingDTO>, IPrintCount<RoutingDTO>, IEntityFindService<RoutingDTO>, IVoucherFindService<RoutingDTO>
    {
        /// <summary>
        /// Takes the routing id as an object plus a bool, and hands back a RoutingDTO rather than
        /// void.
        /// </summary>
        RoutingDTO DisableRouting(bool isDisable, object routingId);

        RoutingDTO RoutingCopy(RoutingDTO dto);

        /// <summary>
        /// Validation takes a dictionary of routings keyed by string, so several DTOs are checked
        /// in one call under a single action string.
        /// </summary>
        void Validate(string action, Dictionary<string,RoutingDTO> dtoList);

        IList FindExportList(Dictionary<string, object> metaData, string whereOql);

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="dtos">dto列表</param>
        /// <param name="param">参数，如判断是否有表头</param>
        /// <returns>返回抛出异常</returns>
        Dictionary<string, object> ImportVoucher(IList<Ufida.T.EAP.Domains.DTO> dtos, Dictionary<string, object> param);

      /// <summary>
      /// Returns an int count derived from the condition and ExportNumOnce, while FindSeprateList
      /// below takes its filter as a sql string.
      /// </summary>
      int GetCustomerRoutingExportTimes(string condition, string tableName,int ExportNumOnce);

      string getAuthSql();

      IList FindSeprateList(string selectedFields, string sql);
    }
}
