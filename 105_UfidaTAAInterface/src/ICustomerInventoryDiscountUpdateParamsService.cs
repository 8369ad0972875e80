using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DTO.PriceStrategy;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// ICustomerInventoryDiscountUpdateParamsService接口
    /// </summary>
    public interface ICustomerInventoryDiscountUpdateParamsService : IEntityService<CustomerDiscountUpdateParamsDTO>, IPrintCount<CustomerDiscountUpdateParamsDTO>, IEntityFindService<CustomerDiscountUpdateParamsDTO>
    {
        /// <summary>
        /// 批量修改
        /// </summary>
        void Updates(string whereOql, CustomerDiscountUpdateParamsDTO dto);
    }
}
