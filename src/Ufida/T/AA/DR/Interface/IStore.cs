using System.Collections.Generic;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 门店服务
    /// </summary>
    public interface IStore : IEntityService<StoreDTO>, IPrintCount<StoreDTO>, IEntityFindService<StoreDTO>
    {
        /// <summary>
        /// The store without its detail tables.
        /// </summary>
        StoreDTO FindByIdWithOutDetail(object id);

        /// <summary>
        /// The class node a new store of the tree's node is filed under.
        /// </summary>
        object GetEndNode(string nodeValue);

        /// <summary>
        /// Refuses (BusinessException) a Meituan store the account's licence does not cover:
        /// whether the store was disabled, whether it belongs to the head office.
        /// </summary>
        void ValidMeituanStoreAuth(bool disabled, bool headOffice);

        /// <summary>
        /// Builds the store's delivery-platform rows.
        /// </summary>
        void BuildStoreBusinessData(string idStore);

        string GetMeiTuanAppAuthTokenByStoreId(string idStore);

        string GetElemeRefreshTokenByStoreId(string idStore);

        /// <summary>
        /// What the page needs to open the store on the platform.
        /// </summary>
        object BusinessMeiTuanOpenPreHandler(string idStore);

        object BusinessElemeOpenPreHandler(string idStore);

        /// <summary>
        /// Unbinds the store from Meituan; the result as a message.
        /// </summary>
        string BusinessMeiTuanUnbindHandler(string idStore);

        bool IsMeituanBizNotDone(string idStore);

        string GetSettleStyleIDByCode(string code);

        string GetBankAccountIDByName(string name);

        /// <summary>
        /// The partner of the marketing organisation.
        /// </summary>
        PartnerDTO GetPartnerDTO(object idMarketingOrgan);

        /// <summary>
        /// The vouchers of the POS not yet voided or delivered, as a message; empty when none.
        /// </summary>
        string ISHaveNotCancelOrNotSaleOut(string posCode);

        /// <summary>
        /// Voids the POS of the code (of the row version).
        /// </summary>
        Dictionary<string, string> CancelPOS(string posCode, string ts);

        /// <summary>
        /// The code of the store's next POS, beside the codes already on the card.
        /// </summary>
        string GetStoreNewPosCode(string storeCode, List<string> posCodes, string prefix);

        /// <summary>
        /// Fills the imported store's marketing organisations.
        /// </summary>
        void DoMarketingOrgans(ref StoreDTO dto);

        /// <summary>
        /// Refuses (BusinessException) an imported store that cannot be saved.
        /// </summary>
        void ValidateImportStore(StoreDTO dto);
    }
}
