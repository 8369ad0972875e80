using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;


namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IVendorInventoryPriceDetailService : IEntityService<VendorInventoryPriceDetailDTO>,
                                                   IPrintCount<VendorInventoryPriceDetailDTO>,
                                                   IEntityFindService<VendorInventoryPriceDetailDTO>
    {
        //根据供应商存货对应档案的ID，获得所有的档案数据表

        UFTable FindTableByVendorInvPriceID(object idvendorinventoryprice);

        /// <summary>
        ///是否已经存在对应的数据库
        /// </summary>
        /// <param name="idvendorinventoryprice">供应商主表ID</param>
        /// <returns></returns>
        bool IsDetailExisted(object idvendorinventoryprice);
    }
}
