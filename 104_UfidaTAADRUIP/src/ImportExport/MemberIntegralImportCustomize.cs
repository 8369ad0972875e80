/*
 * Imports the integral-card detail rows of member types through the shared member-type detail
 * import base. The class supplies the first-row tip and export file name from the AADR resources,
 * and the IntegralDetails table of the MemberType voucher as the grid layout. It also adds a row
 * check that runs before the base class's validation.
 */
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.AA.DR.DTO;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.AA.DR.Interface;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Query.Interface;

namespace Ufida.T.AA.DR.UIP.ImportExport
{
    public class MemberIntegralImportCustomize : MemberTypeDetailsImportBase
    {
        #region 抽象类

        protected override string ExcelFirstRowTip
        {
            get { return ResourceHelper.GetResourceValue("AADR", "AADR_MemberType_IntegralFirstRowTip"); }
        }

        protected override string ExportFileName
        {
            get { return ResourceHelper.GetResourceValue("AADR", "AADR_MemberType_ImportIntegralFileName"); }
        }

        protected override TableInfo GetTableInfo()
        {
            return ServiceFactory.getService<IVoucherService>().GetTableInfo("MemberType", "IntegralDetails");
        }

        #endregion

        #region 重写基类方法

        /// <summary>
        /// Rejects a row whose integral or amount is exactly zero, or whose brand has CustomUse
        /// set; a null brand skips the brand check. Base validation runs only after these checks
        /// pass.
        /// </summary>
        protected override void CheckDTOValid(string name, Ufida.T.EAP.Domains.DTO dto)
        {
            IntegralDTO integralDTO = dto as IntegralDTO;
            if (decimal.Zero == integralDTO.Integral)
            {
                throw new BusinessException("AADR_MemberType_ImportError_0005"/*会员类型对应的积分卡明细积分不能为0！*/);
            }
            if (decimal.Zero == integralDTO.Amount)
            {
                throw new BusinessException("AADR_MemberType_ImportError_0006"/*会员类型对应的积分卡明细金额不能为0！*/); ;
            }

            if (integralDTO.Brand != null && integralDTO.Brand.CustomUse)
            {
                throw new BusinessException("AADR_MemberType_ImportError_0015"/*指定字段的卡明细品牌不能为通用！*/);
            }
            base.CheckDTOValid(name, dto);
        }
        #endregion
    }
}
