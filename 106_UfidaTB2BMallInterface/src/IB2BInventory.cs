/*
 * Service contracts for the mall link. Inventory and partner uploads build on the shared upload
 * contract (data source, upload, check, abort). Separate contracts cover incoming business
 * messages, message recipients, multi-unit inventory, partner discounts and price lists, platform
 * app authorization, and the REST entry points. The sync contracts pair an automatic run, which
 * takes an organization id and access token, with a manual run whose progress is read through its
 * own method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.AA.DTO;
using Ufida.T.CM.DTO;
using Ufida.T.EAP.Data;

namespace Ufida.T.B2BMall.Interface
{
    /// <summary>
    /// Inherits the four upload members, so an implementation must also supply the data source,
    /// upload, check and abort.
    /// </summary>
    public interface IB2BInventory : IB2BUpload
    {
        /// <summary>
        /// 获取存货数据
        /// </summary>
        /// <param name="columnFields"></param>
        /// <param name="columnSetOrderSql"></param>
        /// <param name="searchSql"></param>
        /// <param name="isUpLoaded"></param>
        /// <returns></returns>
        UFTable FindInventoryList(string columnFields, string columnSetOrderSql, string searchSql, bool isUpLoaded);

        void SyncFreeItemsAvaliableInfo(string inventoryId, Dictionary<string, string> dic);

        /// <summary>
        /// Returns a DataTable, the same type that GetInvPriceJsonStr accepts as its first
        /// argument, so the result of one can be passed straight to the other to get a string.
        /// </summary>
        DataTable UpdateInvPrice(List<string> ids);

        string GetInvPriceJsonStr(DataTable dataTable, bool isDataTable);

        /// <summary>
        /// Takes a list of inventory class codes and returns their rows.
        /// IB2BPartner.GetPartnerClassDataTable has the same shape for partner classes.
        /// </summary>
        DataTable GetInventoryClassDataTable(List<string> classCodes);

        void UploadPrice(List<string> inventoryCodes);
    }

    public interface IB2BPartner : IB2BUpload
    {
        /// <summary>
        /// Argument order matters: the first partner is the one being replaced and the second is
        /// the one retained.
        /// </summary>
        void ReplacePartners(PartnerDTO beReplacedPartner, PartnerDTO remainedPartner);
        DataTable GetPartnerClassDataTable(List<string> classCodes);
    }

    /// <summary>
    /// Messages are handled in two steps. AfterProcess takes the isv id, an object ret of the type
    /// Process returns, and the REST call info, so the result of Process can be handed on.
    /// </summary>
    public interface IB2BMessageProcess
    {
        /// <summary>
        /// The DTO's BusinessTypeEnum parses the businesstype text, so an unrecognized type throws
        /// as soon as it is read.
        /// </summary>
        object Process(B2BDTO.B2BBusinessMessageDTO<object> dto);

        bool AfterProcess(string isvId, object ret, EAP.Rest.RestContextCallInfo callInfo);
    }

    public interface IB2BMessageRecipientConfig
    {
        DataTable GetDataSource();
        /// <summary>
        /// Three separate user-id lists, in the order sale order, payment order, then registry
        /// auditors. Swapping them sends notices to the wrong users.
        /// </summary>
        void SaveMsgRecipient(List<string> auditSaleOrderUserIds, List<string> auditPaymentOrderUserIds, List<string> auditRegistryUserIds);

        List<string> GetSaleOrderRecipients();

        List<string> GetPaymentOrderRecipients();
        /// <summary>
        /// Only the registry getter takes a menu code; the sale order and payment order getters
        /// take no argument.
        /// </summary>
        List<string> GetRegistryRecipients(string menuCode);
    }
    public interface IB2BMultiUnit
    {
        /// <summary>
        /// 是否有启用多计量的存货
        /// </summary>
        /// <returns></returns>
        bool HasEnabledMU();

        /// <summary>
        /// 上传能启用多计量的存货
        /// </summary>
        void PushInvCanEnableMU();

        /// <summary>
        /// 异步上传能启用多计量的存货
        /// </summary>
        void AsyncPushInvCanEnableMU();

        /// <summary>
        /// 获取启用多计量的存货code集合
        /// </summary>
        /// <returns></returns>
        List<string> GetInvCodesOfEnabledMU();

        /// <summary>
        /// 获取启用多计量的存货id集合
        /// </summary>
        /// <returns></returns>
        List<string> GetInvIdsOfEnabledMU(List<string> invIds);

        /// <summary>
        /// 异步全部启用多计量存货
        /// </summary>
        void AsyncEnableAllInvMU();

        /// <summary>
        /// 启用多计量存货与拥有多计量数据存货的差异处理;
        /// /同步完毕，删除拥有多计量数据的存货中不符合条件的存货
        /// /删除不存在的多计量sku
        /// </summary>
        void SyncDiff();

        /// <summary>
        /// 同步多浮动计量数据,默认最新一个月
        /// </summary>
        void SyncMultiFloatUnit();

        /// <summary>
        /// 获取启用多计量的sku对应存货
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        Dictionary<string, string> GetRecentEnabledMUSkuId_InvCodeDic(DateTime? startDate, DateTime? endDate);

        /// <summary>
        /// b2b删除存货后，检查并删除不存在的多计量sku信息
        /// </summary>
        void AfterDeleteB2BInventory(string[] inventoryCodes);
    }

    public interface IB2BPartnerDiscount
    {
        void NotifyB2BUpdateB2BBaseInfoStatusToTplus();
        void AutoSync(string orgId, string accessToken);
        void ManualSync();

        /// <summary>
        /// Progress here is an int with two strings, whereas IB2BPartnerPrice reports an int with
        /// one string.
        /// </summary>
        Tuple<int, string, string> GetProgress();
    }

    public interface IB2BPartnerPrice
    {
        #region 客户价格表同步

        /// <summary>
        /// 获取客户价格表同步设置状态
        /// </summary>
        bool GetPartnerPriceSyncStatus();

        /// <summary>
        /// 保存客户价格表同步设置状态
        /// </summary>
        void SetPartnerPriceSyncStatus(bool isEnable);

        void AutoSync(string orgId, string accessToken);

        void ManualSync();

        Tuple<int, string> GetManualSyncProgress();

        /// <summary>
        /// The deletion callbacks take string arrays of codes, for inventories, partners and
        /// partner classes in turn.
        /// </summary>
        void AfterDeleteB2BInventory(string[] inventoryCodes);

        void AfterDeleteB2BPartner(string[] partnerCodes);

        void AfterDeleteB2BPartnerClass(string[] partnerClassCodes);
        void Rollback(Dictionary<string, object> resultDic);

        #endregion
    }

    public interface IB2BPlatform
    {
        /// <summary>
        /// 平台应用开通
        /// </summary>
        /// <param name="appEnum"></param>
        /// <param name="appId"></param>
        void OpenApp(B2BPlatformAppEnum appEnum, string appId);

        /// <summary>
        /// Authorization takes full partner DTOs with nested contacts, while cancellation takes
        /// flattened contact DTOs. Both return ResultDTO with total, success and error counts and a
        /// failure map.
        /// </summary>
        ResultDTO AuthorizePartnerUseApp(List<B2BPlatformPartnerDTO> partnerDtos, B2BPlatformAppEnum appEnum);

        ResultDTO CancelPartnerUseApp(List<B2BPlatformPartnerContactDTO> contactDtos, B2BPlatformAppEnum appEnum);

    }
    public enum B2BPlatformAppEnum
    {
        B2BMALL,//B2B商城
        LOGISTICSTRACK//物流追踪
    }

    public interface IB2BRestService
    {
        /// <summary>
        /// 获取B2B购买信息
        /// </summary>
        /// <returns></returns>
        object GetB2BBuyInfo();

        object DeleteUploadAgents(string ERPCode);

        object DeleteUploadProducts(string ERPCode);

        object DeleteUploadProductClasses(string ERPCode);

        object CheckStatus();

        object DeleteUploadBankAccounts(string ERPCode);

        object DeleteUploadWarehouse(string ERPCode);

        /// <summary>
        /// isEnable arrives as a string here, whereas IB2BPartnerPrice.SetPartnerPriceSyncStatus
        /// takes a bool.
        /// </summary>
        object SetPartnerPriceSyncStatus(string isEnable);

        object GetCredit(string erpcode, string currentdate);

        object SetB2BOption(List<string> keys, List<string> values);

        object EnableInvMultiUnit(string inventorycode);

        object EnableInvMultiUnits();

        object ReceiveMessage(string requestMessageId, object result);

        object GetVoucherUserDefnvcs(string voucherName, string dtoName, int fieldEnumIntValue);

        object ReceiveError(string requestMessageId, string type, object result);

        object ReceiveB2BMessge(B2BDTO.B2BBusinessMessageDTO<object> dto);

        object GetAccInfo(string subSysId, string value);

        object AddShares(List<SyncClerkShareEntity> dtos);

        object AddBrowse(SyncClerkShareByCustomerBrowserEntity dto);

        object AddShareSaleOrders(List<SyncClerkShareBySaleOrderEntity> dtos);

        object UpdateVisitorId(string distributorErpcode, string idVisitor);

        /// <summary>
        /// REST counterpart of IB2BComm.CheckB2BVersionUsableMenu, with no force flag.
        /// </summary>
        object CheckB2BVersionUsableMenu();
    }
}
