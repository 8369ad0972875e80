/*
 * Builds the cost-voucher report columns for a year and period from a supplied column list.
 */
using System.Collections.Generic;
using Ufida.T.EAP.ReportModel;


namespace Ufida.T.MP.Report.Interface
{
    public interface IManufactureCostVoucherRpt
    {
      IList<ReportTableColumnInfo> InitColsCostVoucher(int year, int period, bool onlyDisplayTop, IList<ReportTableColumnInfo> cols);
    }
}
