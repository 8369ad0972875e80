using Ufida.T.AA.DTO;
using Ufida.T.AA.DTO.BaseInfo;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.SystemObject;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Service contract for stock item records; the generic create, find and print members come
    /// from the base interfaces, and the overloads here add class-scoped, paged and feature-option
    /// variants.
    /// </summary>
    public interface IInventoryService : IEntityService<InventoryDTO>, IPrintCount<InventoryDTO>, IEntityFindService<InventoryDTO>
    {
        /// <summary>
        /// Builds a new unsaved item whose defaults come from the given item class.
        /// </summary>
        InventoryDTO GetInstance(object inventoryClassId);

        /// <summary>
        /// Overload that also takes an existing item id alongside the class id.
        /// </summary>
        InventoryDTO GetInstance(object inventoryClassId, object inventoryId);

        /// <summary>
        /// The image travels beside the DTO rather than inside it, so callers pass it separately on
        /// create.
        /// </summary>
        void Create(InventoryDTO inventoryDTO, FileInfo image);

        void Update(InventoryDTO inventoryDTO, FileInfo image);

        /// <summary>
        /// Applies one set of update parameters to every item matched by the OQL filter, so a broad
        /// filter changes many rows at once.
        /// </summary>
        void Updates(string whereOql, InventoryUpdatesParamsDTO inventoryUpdatesParamsDTO);

        TotalCopyBOMDTO FindTotalUpdateParaById(string invID);

        IList FindListWithNoDetail(string selectField, string whereOql);

        string getFinalOldVersion(string invId);

        void Delete(InventoryDTO inventoryDTO);

        object MatchUnitForInventory(object dto);

        /// <summary>
        /// Returns a new DTO built from the source; it is a separate record from the source item.
        /// </summary>
        InventoryDTO Copy(InventoryDTO sourceInventoryDTO);

        /// <summary>
        /// 批量删除存货档案
        /// </summary>
        /// <param name="inventoryIds"></param>
        void Deletes(IList<object> inventoryIds);

        /// <summary>
        /// The replaced partner is given first and the kept partner second; swapping the arguments
        /// reverses which vendor survives.
        /// </summary>
        void ReplaceDefaultVendor(PartnerDTO beReplaced, PartnerDTO remained);
        /// <summary>
        /// 检查是否启用多计量
        /// </summary>
        /// <returns></returns>
        bool IsUsedMultiUnit();

        /// <summary>
        /// FindListNoAuth is the variant that skips the permission filter this one is named
        /// against.
        /// </summary>
        IList FindList(string whereOql);
        IList FindListNoAuth(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindTable(string selectFields, string whereOql);

        /// <summary>
        /// 包含计量单位信息的FindInventoryList
        /// </summary>
        /// <param name="selectFields"></param>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        UFTable FindInvUnitInfo(string selectFields, string whereOql);

        /// <summary>
        /// Both paging overloads report total rows and pages through out parameters alongside the
        /// requested page.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        UFTable FindPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        InventoryDTO FindById(object id);

        InventoryDTO FindByIdWithoutRevise(object id);

        /// <summary>
        /// FindFirst, FindLast, FindNext and FindPrevious walk records relative to the given DTO
        /// within the OQL filter; Next and Previous also return the position reached.
        /// </summary>
        InventoryDTO FindFirst(out int totalCount, InventoryDTO dto, string whereOql, int standandLevel);

        InventoryDTO FindLast(out int totalCount, InventoryDTO dto, string whereOql, int standandLevel);

        InventoryDTO FindNext(out int totalCount, InventoryDTO dto, out int currentIndex, string whereOql, int standandLevel);

        InventoryDTO FindPrevious(out int totalCount, InventoryDTO dto, out int currentIndex, string whereOql, int standandLevel);

        IList FindUnitPriceDTOs(string whereOql);

        IList FindInventoryBarCodeDTO(string whereOql);

        /// <summary>
        /// 存货回调时的特殊更新操作，需要按互斥方式有所处理(如存货计划量和期初计划量)
        /// </summary>
        /// <param name="inventoryDTO"></param>
        void UpdateForCallback(InventoryDTO inventoryDTO);

        /// <summary>
        /// Returns false with a message when the item is referenced; the listed properties are left
        /// out of the check.
        /// </summary>
        bool CheckInventoryRef(out string message, Ufida.T.EAP.Domains.DTO dto, string[] notCheckProps);

        /// <summary>
        /// 检查存货的编码和名称是否是唯一的
        /// 实际只检查了编码，因为编码唯一了名称也就唯一了
        /// </summary>
        /// <param name="inventoryDTO">存货解析DTO</param>
        /// <param name="status">0：新增；1：编辑</param>
        /// <returns></returns>
        bool IsUniqueName(InventoryDTO inventoryDTO, int status);

        /// <summary>
        /// Overloads take the item id plus one or two unit ids; the two-unit form serves items kept
        /// in a pair of units.
        /// </summary>
        ArrayList MatchUnit(string idInentory, string idUnit, string idUnit2);

        ArrayList MatchUnit(string idInentory, string idUnit);

        ArrayList MatchUnitForBom(string idInentory, string idUnit, string idUnit2);

        #region 代码块平台迁移

        /// <summary>
        /// 得到 满足条件的 数量 ,无网络验证
        /// </summary>
        /// <param name="DTOName"></param>
        /// <param name="whereSql"></param>
        /// <returns></returns>
        int GetCount(string DTOName, string whereSql);

        #endregion

        #region 特征组（自由项）
        /// <summary>
        /// 按选中的值更新值
        /// </summary>
        /// <param name="rIdList">根id</param>
        /// <param name="lIdList">叶子节点id</param>
        /// <param name="freeItemName"></param>
        /// <param name="idInventory"></param>
        void SetFreeItemsAvailable(string rIdList, string lIdList, string freeItemName, string idInventory);

        /// <summary>
        /// Lists the feature options still available to pick for the item, as opposed to
        /// GetFreeEnumGotten which lists those already chosen.
        /// </summary>
        IList<FreeItemsAvailableDTO> GetFreeEnumAvail(string whereOql, string idInventory);

        /// <summary>
        /// 获取已选中的自由项（显示在第二列表中的自由项）
        /// </summary>
        /// <param name="whereOql"></param>
        /// <param name="idInventory"></param>
        /// <returns></returns>
        IList<FreeItemsAvailableDTO> GetFreeEnumGotten(string whereOql, string idInventory);

        /// <summary>
        /// 根据idInventory,idx获取可用自由项
        /// </summary>
        /// <param name="idInventory"></param>
        /// <param name="stringIdx"></param>
        /// <param name="stringControlRange"></param>
        /// <returns></returns>
        IList<FreeItemsEnumDTO> GetEnumData(string idInventory, string stringIdx, string stringControlRange);

        /// <summary>
        /// 根据idInventory,idx获取可用自由项（重写获取可用自由项方法，返回值为ulong）
        /// </summary>
        /// <param name="idInventory"></param>
        /// <param name="stringIdx"></param>
        /// <param name="stringControlRange"></param>
        /// <returns></returns>
        ulong GetEnumQuantity(string idInventory, string stringIdx, string stringControlRange);

        /// <summary>
        /// Builds a where clause for the dropdown of the given feature column on the item.
        /// </summary>
        string getEnumDDWhere(string inventoryID, int colNum);
        /// <summary>
        /// The overload with matchmode controls how searchKey is matched; the other one uses a
        /// default mode.
        /// </summary>
        IList<EnumItem> GetFreeItemsRange(string idInventory, string freeItemName, string searchKey, int matchmode);
        IList<EnumItem> GetFreeItemsRange(string idInventory, string freeItemName, string searchKey);

        /// <summary>
        /// 获取自由项和自由项组合
        /// </summary>
        /// <param name="inventoryId"></param>
        /// <returns></returns>
        UFTable GetFreeItemCombination(string inventoryId);

        /// <summary>
        /// 生成存货档案编码
        /// </summary>
        /// <param name="inventoryDTO"></param>
        /// <returns></returns>
        string GetAutoCode(InventoryDTO inventoryDTO);

        string GetEndNode(string NodeValue);

        /// <summary>
        /// Tells whether the item is already in use; callers check this before deleting or editing.
        /// </summary>
        bool BeUsed(object inventoryId);     
        #endregion

        #region 用户与营销组织

        /// <summary>
        /// Returns information about the user in the current session, used by the sales
        /// organisation lookups below.
        /// </summary>
        UserInfo GetUserInfo();

        /// <summary>
        /// 根据消息管理和集团信息共享控制取消息的功能状态 
        /// BSID
        /// </summary>
        /// <see cref="GetFunctionState"/>
        /// <returns>TRUE 启用;FALSE, 不启用</returns>
        bool GetFunctionState();

        /// <summary>
        /// Resolves the sales organisation that the current user belongs to, first as an id and
        /// then as a DTO.
        /// </summary>
        string GetMarketIdByCurrentUser();

        MarketingOrganDTO GetMarketByCurrentLogInUser();

        List<string> GetInformationCollectionList();

        List<string> GetFreeItemUsedCollectionList();

        /// <summary>
        /// 检查是否存在同名的信息集
        /// </summary>
        /// <param name="inventoryBarcode"></param>
        /// <returns></returns>
        bool IsInventoryExists(string inventoryBarcode);

        /// <summary>
        /// 拍扁存货档案表以备ES查询
        /// </summary>
        /// <param name="dic">同名的XML文件，需要修改的列和值--[InventoryTableName, col, newvalue]</param>
        void SynchronizeInventoryForES(IList<Dictionary<string, string>> dic);

        #endregion

        #region 计量单位组

        /// <summary>
        /// Lists the units that belong to the given unit group.
        /// </summary>
        List<UnitDTO> GetUnitByUnitGroupId(object id);

        #endregion

        #region 录入时判断数据在账套中是否存在

        /// <summary>
        /// Runs the given SQL directly; used during entry to check whether data already exists in
        /// the account set.
        /// </summary>
        DataTable getInvDataTable(string sql);

        #endregion

        /// <summary>
        /// Tells whether the current sales organisation sits at the top level of the organisation
        /// tree.
        /// </summary>
        bool isTopMarket();

        /// <summary>
        /// 根据自定义项名称获取自定义项类型
        /// </summary>
        /// <param name="userDefineItemName">自定义项字段名称</param>
        /// <returns>自定义项类型</returns>
        UserDefineItemInfo GetUserDefineItemByName(string userDefineItemName);


        #region 存货档案列导入
        /// <summary>
        /// 临时表和对应的Dict的有效性验证，并将有效数据全部放到正式表中
        /// </summary>
        /// <param name="tempTableName"></param>
        /// <param name="tempFieldDic"></param>
        /// <param name="transferFields">对应关系，SourceValue，DestinationValue，为空的话就是暂时没有对应的 new object(source, destination)</param>
        /// <param name="isOverRecords"></param>
        /// <param name="isClear"></param>
        /// <param name="isImportStopped"></param>
        /// <param name="isExtractFreeItems">是否要生成自由项组</param>
        void CreateForImport(Dictionary<string, string> tempTableName
            , Dictionary<string, Dictionary<string, object>> tempFieldDic
            , Dictionary<string, string> transferFields
            , bool isOverRecords
            , bool isClear
            , bool isImportStopped
            , bool isExtractFreeItems);

        /// <summary>
        /// 用于存货档案导出的更新
        /// 临时表和对应的Dict的有效性验证，并将有效数据全部放到正式表中
        /// </summary>
        /// <param name="tempTableName"></param>
        /// <param name="tempFieldDic"></param>
        /// <param name="transferFields">对应关系，SourceValue，DestinationValue，为空的话就是暂时没有对应的 new object(source, destination)</param>
        /// <param name="isOverRecords"></param>
        /// <param name="isClear"></param>
        /// <param name="isImportStopped"></param>
        void CreateForInventoryClumnImport(Dictionary<string, string> tempTableName
            , Dictionary<string, Dictionary<string, object>> tempFieldDic
            , Dictionary<string, string> transferFields
            , bool isOverRecords
            , bool isClear
            , bool isImportStopped);

        #endregion

        /// <summary>
        /// Checks whether any record of the named DTO has the given value in the given field.
        /// </summary>
        bool HasData(string dtoName, string fieldName, string value);

        string GetClassPathByInventoryClassID(object ID);
        //多单位
        InvUnitPriceDTO GetInventoryUnit(object inventoryID, object unitID);

        /// <summary>
        /// 检查存货自由项是否已设置
        /// </summary>
        /// <param name="idInventory"></param>
        /// <param name="freeItemNo">1~10</param>
        /// <returns></returns>
        bool IsFreeItemsSetUp(string idInventory, string freeItemNo);

        /// <summary>
        /// 需求号：381624 新建一个导入方法 生成范围自由项，在导入存货时调用
        /// </summary>
        void CreateForInventoryFreeItemsRangeImport(InventoryDTO inventoryDTO);
        /// <summary>
        /// 生成自由项组
        /// </summary>
        void GennerateFreeItemGroupAfterImport(IList dtos);
        /// <summary>
        /// 自由项存货档案
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="inventoryID"></param>
        /// <param name="inventoryFreeItemClassID"></param>
        void UpdatedRangeFreeitem(string fieldName, string inventoryID, string inventoryFreeItemClassID);


        /// <summary>
        /// Returns the feature classes attached to the item.
        /// </summary>
        List<InventoryFreeItemClassDTO> GetInventoryFreeItemClass(string inventoryID);

        /// <summary>
        /// A feature group in use may not be removed.
        /// </summary>
        bool IsFreeItemGroupUsed(object ID);

        /// <summary>
        /// Looks up the stored image metadata by file name.
        /// </summary>
        FileInfo GetFileInfoByFileName(string FileName);

        #region 特征组使用及导出
        /// <summary>
        /// Incremental form of GetEnumData, taking the same arguments.
        /// </summary>
        IList<FreeItemsEnumDTO> GetEnumDataByIncreatement(string idInventory, string stringIdx, string stringControlRange);

        /// <summary>
        /// 存货档案某特征组信息是否被使用
        /// </summary>
        bool IsUsedByDst(string idInventory, string idInventoryFreeItemEnum);

        /// <summary>
        /// 存货档案是否被电商商品使用
        /// </summary>
        bool IsUsedByDst(string idInventory);

        /// <summary>
        /// 获取存货档案已使用的特征组信息
        /// </summary>
        /// <param name="IdInventory"></param>
        /// <param name="freeItemEnumName"></param>
        /// <returns></returns>
        List<string> GetUsedFreeItemInDstByInventoryID(string IdInventory, string freeItemEnumName);

        /// <summary>
        /// 需求号：380484 导出方式修改——存货——存货档案
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="userID"></param>
        /// <param name="ExportNumOnce"></param>
        /// <returns></returns>
        int GetCustomerInventoryExportTimes(string condition, string userID, int ExportNumOnce);

        /// <summary>
        /// 需求号：380484 返回分段查询的结果IList（存货档案）
        /// </summary>
        IList FindSeprateList(string selectedFields, string sql, int times, string userID, int ExportNumOnce);

        /// <summary>
        /// Returns the feature options already selected for the item under the given feature enum.
        /// </summary>
        IList<FreeItemsAvailableDTO> GetFreeItemEnumSelected(string freeItemEnum, string idInventory);

        #endregion

        /// <summary>
        /// Reports whether the item is used; compare BeUsed, which takes only the id.
        /// </summary>
        bool IsUsed(InventoryDTO inventoryDTO);

        /// <summary>
        /// 是否启用自由项
        /// </summary>
        bool IsStartUseFreeItems();
        /// <summary>
        /// 生成一维条码
        /// </summary>
        /// <param name="Idinventory">存货</param>
        /// <param name="AllowOneBarcodeToMultiInv">账套是否允许一个条码对应多个存货</param>   
        void GenBarCodeFromFreeItemRange(string Idinventory, bool AllowOneBarcodeToMultiInv);

        /// <summary>
        /// 校验自由项的存在性
        /// </summary>
        /// <param name="idInventory"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IsFreeItemsRange(string idInventory, string key, string value);

        /// <summary>
        /// 需求号：378048根据id查询，并且计算存货属性
        /// </summary>
        /// <param name="id"></param>
        /// <param name="standardLevel"></param>
        /// <param name="IsSyncWriteBackField"></param>
        /// <returns></returns>
        InventoryDTO FindInventoryPropertyById(object id, int standardLevel, bool IsSyncWriteBackField);
        /// <summary>
        /// 需求号：390464 存货是否停用序列号管理
        /// </summary>
        /// <param name="inventoryid"></param>
        /// <returns></returns>
        bool IsStopInvnentorySNManager(object inventoryid);
        /// <summary>
        /// Lists the feature names the item actually uses.
        /// </summary>
        List<string> GetInvUsedFreeItemList(InventoryDTO inventoryDTO);
        /// <summary>
        /// 获取各存货特征值扩展信息（混合特征）
        /// </summary>
        /// <returns></returns>
        Dictionary<string, EnumItem[]> GetAllFreeItemsDic();

        /// <summary>
        /// 自由项增加校验（根据自由项id检查自由项是否被存货使用）存货、条形码、收发存汇总表
        /// 数据源：T_RCC_InventoryFeatureValue，TCODE_ActionLog
        /// </summary>
        /// <param name="enumItemID"></param>
        void ValidateFreeItemCanDelete(object enumItemID);

        /// <summary>
        /// 需求号：383266 根据id获取税类关系
        /// </summary>
        /// <param name="id"></param>
        TaxClassRelationDTO GetTaxClassRelationDTOById(object id);

        /// <summary>
        /// 存货档案审核 复核
        /// </summary>
        /// <param name="inventoryDTO"></param>
        void Audit(InventoryDTO inventoryDTO);

        /// <summary>
        /// 存货档案反审核 复核
        /// </summary>
        /// <param name="inventoryDTO"></param>
        void UnAudit(InventoryDTO inventoryDTO);

        /// <summary>
        /// Looks up the item by id locally, as the name says.
        /// </summary>
        InventoryDTO FindByIdLocal(object id);

        /// <summary>
        /// Unlike FindList, these lookups include items that have not yet been audited.
        /// </summary>
        IList FindListWithUnAuditInventory(string selectedFields, string whereOql);

        IList FindListWithUnAuditInventory(string whereOql);

        /// <summary>
        /// Checks the audit state of the items referenced by the voucher detail lines.
        /// </summary>
        void ValidateInventoryAuditState<T>(IList<T> voucherDetail) where T : Ufida.T.EAP.Domains.DTO;

        /// <summary>
        /// Table form of the lookup that includes unaudited items.
        /// </summary>
        UFTable FindTableWithUnAudited(string selectField, string whereOql);

        /// <summary>
        /// Converts each dictionary into an available feature option entry.
        /// </summary>
        List<object> GetEnumFreeItemsAvailableDTOList(List<object> listDics);

        /// <summary>
        /// Fetches feature enum entries for the given ids.
        /// </summary>
        IList GetEnumFreeItems(List<string> idlist);

        /// <summary>
        /// Checks that the items needed by the opening menu exist.
        /// </summary>
        void ValidateInventoryExistsOpenBCRetail(string openingMenuCode);

        /// <summary>
        /// Creates the fixed freight item; the next method does the same for the parking charge
        /// item.
        /// </summary>
        void CreateFreightInventory();

        void CreateParkingChargeInventory();

        /// <summary>
        /// Counts the items that have no default barcode.
        /// </summary>
        int GetUnSetDefaultBarcodeCount();

        /// <summary>
        /// The per-field parameters tune how the list query is built.
        /// </summary>
        IList FindInventoryList(string selectedField, string whereOql, Dictionary<string, FindListParamDTO> param);
    }

    /// <summary>
    /// Cloud file upload contract, kept in this file beside the item service.
    /// </summary>
    public interface IJDWmsService
    {
        /// <summary>
        /// 上传文件到京东云存储
        /// </summary>
        /// <param name="data"></param>
        /// <param name="filename"></param>
        void UploadFileToCloud(Dictionary<string, bool> data, string filename);

        /// <summary>
        /// Updates metadata of files already stored.
        /// </summary>
        void ModifyFileMeta();
    }
}
