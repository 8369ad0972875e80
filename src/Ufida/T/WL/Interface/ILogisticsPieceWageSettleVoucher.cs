using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.WL.DTO;

namespace Ufida.T.WL.Interface
{
    /// <summary>
    /// 物流计件工资结算单服务
    /// </summary>
    public interface ILogisticsPieceWageSettleVoucher : IVoucherService<LogisticsPieceWageSettleVoucherDTO>, IEntityService<LogisticsPieceWageSettleVoucherDTO>, IEntityFindService<LogisticsPieceWageSettleVoucherDTO>, IVoucherFindService<LogisticsPieceWageSettleVoucherDTO>
    {
        /// <summary>
        /// The vouchers (with the listed fields) that meet the condition.
        /// </summary>
        new IList<LogisticsPieceWageSettleVoucherDTO> FindList(string selectFields, string condition);

        /// <summary>
        /// Whether the voucher's labour prices may be fetched again.
        /// </summary>
        Dictionary<string, object> CanReGetLabourPrice(object id);

        /// <summary>
        /// Fills in the labour price of each detail row; false with msg saying why when it can't.
        /// </summary>
        bool GetLabourPrice(List<LogisticsPieceWageSettleVoucherDataDetailDTO> dataDetailDTO, ref string msg);

        InventoryDTO GetInventoryUnit(object id);

        DepartmentDTO GetPersonDepartment(object id);

        PartnerDTO GetPartnerDTO(object id);

        /// <summary>
        /// Empty when the voucher may be audited, else the reason it may not.
        /// </summary>
        string CheckAuditForAjax(string id);

        /// <summary>
        /// 发放: throws a BusinessException when the voucher can't be given out.
        /// </summary>
        void GiveOut(int id);

        /// <summary>
        /// 取消发放
        /// </summary>
        void UnGiveOut(int id);
    }
}
