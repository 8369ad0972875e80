using Ufida.T.EAP.Data;

namespace Ufida.T.OM.Interface
{
    /// <summary>
    /// 委外加工费单服务
    /// </summary>
    public interface IOutSourceExpenseVoucher
    {
        /// <summary>
        /// The historical prices of the outsourcing-expense voucher lines of the condition, with
        /// the fields listed, merged by price with tax or without; isUseProcessSubUnit prices in
        /// the process's sub-unit.
        /// </summary>
        UFTable FindHistoryPrice(string conditionSql, string selectColumn, bool isMergeByTaxPrice, bool isUseProcessSubUnit);
    }
}
