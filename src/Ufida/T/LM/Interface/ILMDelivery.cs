using System.Collections;

namespace Ufida.T.LM.Interface
{
    /// <summary>
    /// 物流配送单服务
    /// </summary>
    public interface ILMDelivery
    {
        /// <summary>
        /// The deliveries (with their lines) that meet the condition, e.g.
        /// "DeliveryDTO.IdCustomer IN (1,2) AND DeliveryDetailDTOs.TransDocNo = N'SF01'".
        /// </summary>
        IList FindList(string condition);

        /// <summary>
        /// The same with the listed fields only ("" for all).
        /// </summary>
        IList FindList(string selectFields, string condition);
    }
}
