/*
 * Declares the partner class price service over PartnerClassPriceDTO. It provides price update
 * parameters, a field-selecting list query, create and update, customer inventory price creation,
 * and members that read and change the current dimension.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    public interface IPartnerClassPriceService : IEntityService<PartnerClassPriceDTO>,
                                        IPrintCount<PartnerClassPriceDTO>,
                                        IEntityFindService<PartnerClassPriceDTO>
    {
        AA.DTO.PriceStrategy.PartnerClassPriceUpdateParamsDTO GetPriceUpdateParams();

        /// <summary>
        /// 获取组合字段的信息
        /// </summary>
        /// <param name="selectedField"></param>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList(string selectedField, string whereOql);

        void Create(PartnerClassPriceDTO partnerClassPriceDTO);

        /// <summary>
        /// The dimension is read here as object, read through getCurrentDimension as a string, and
        /// changed through ModifyDimension with an int.
        /// </summary>
        object GetCurrentInventoryPropertyDimension();

        void ModifyDimension(int typeValue);

        void UpdatePartnerClassPrice(PartnerClassPriceDTO dto);

        void CreateCustomerInventoryPrice(PartnerClassPriceDTO dto);

        string getCurrentDimension();
    }
}
