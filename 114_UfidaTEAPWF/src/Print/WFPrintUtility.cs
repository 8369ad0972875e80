/*
 * Looks up a document type by name through the voucher-type service and reports whether that type
 * requires workflow; the print handlers call it before adding any workflow content.
 */
using Ufida.T.EAP.Aop;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;


namespace Ufida.T.EAP.WF.Print
{
    public class WFPrintUtility
    {
        /// <summary>
        /// 根据单据类型名称返回单据类型DTO
        /// </summary>
        /// <param name="voucherName">单据类型名称</param>
        /// <returns>单据类型DTO</returns>
        public static VoucherTypeDTO GetVoucherTypeByVoucherName(string voucherName)
        {
            IVoucherTypeService voucherTypeService = ServiceFactory.getService() as IVoucherTypeService;
            int totalCount = 0;
            // Single quotes are doubled and null becomes an empty name, so a'b gives the filter
            // VoucherName='a''b'; totalCount is required by FindFirst and is not used here.
            return voucherTypeService.FindFirst(out totalCount, new VoucherTypeDTO(), " VoucherName='" + (voucherName ?? string.Empty).Replace("'", "''") + "'", 0);
        }

        /// <summary>
        /// 根据单据类型名称判断单据是否启用流程
        /// </summary>
        /// <param name="voucherName">单据类型名称</param>
        /// <returns>是否启用流程</returns>
        public static bool IsEnableWFByVoucherName(string voucherName)
        {
            VoucherTypeDTO vouTypeDto = GetVoucherTypeByVoucherName(voucherName);
            if (null == vouTypeDto)
            {
                // A name with no matching type counts as workflow disabled.
                return false;
            }
            return vouTypeDto.IsNeedWorkFlow;
        }
    }
}
