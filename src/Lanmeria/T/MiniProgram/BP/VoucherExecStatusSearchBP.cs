using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Interface;

namespace Lanmeria.T.MiniProgram.BP
{
    /// <summary>
    /// 单据执行状态查询条件的BP类: the states a voucher type's list can be searched by. Each search
    /// condition of the voucher type (scm_ViewModelStatusRequest: voucherTypeCode, enumName,
    /// title, position) offers the items of its enumeration.
    /// </summary>
    public class VoucherExecStatusSearchBP
    {
        /// <summary>
        /// 请求人手机
        /// </summary>
        public string RequestMobile { get; set; }

        public List<StatusRequestInfo> GetStatusRequestInfos(string voucherTypeCode)
        {
            List<StatusRequestInfo> result = new List<StatusRequestInfo>();
            DataTable table = Tools.FindDataTable(
                "select * from [scm_ViewModelStatusRequest] where [voucherTypeCode]=@voucherTypeCode order by [position]",
                new SqlParameter("@voucherTypeCode", voucherTypeCode ?? string.Empty));
            if (Tools.HasDataInDataTable(table))
            {
                IEnumService enumService = ServiceFactory.getService<IEnumService>();
                foreach (DataRow row in table.Rows)
                {
                    string enumName = Tools.GetDataRowString(row, "enumName");
                    result.Add(new StatusRequestInfo
                    {
                        position = Tools.GetDataRowInt(row, "position"),
                        StatusRequest = new EnumInfo
                        {
                            id = Tools.GetDataRowString(row, "id"),
                            name = enumName,
                            title = Tools.GetDataRowString(row, "title"),
                            enumItems = (enumService.getEnumValuesByName(enumName) ?? new Ufida.T.EAP.Domains.EnumItem[0])
                                .Select(item => new EnumItem { id = item.Id, code = item.Code, name = item.Name, position = item.Position }).ToList(),
                        },
                    });
                }
            }
            return result;
        }
    }
}
