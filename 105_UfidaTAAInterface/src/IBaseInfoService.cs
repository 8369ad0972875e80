using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DTO.BaseInfo;
using Ufida.T.AA.DTO.PriceStrategy;
using InventoryPriceSearchEntityDTO = Ufida.T.AA.DTO.BaseInfo.InventoryPriceSearchEntityDTO;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Master data queries and writes for outside callers. Create methods return a status string,
    /// and updates and deletes return a bool.
    /// </summary>
    public interface IBaseInfoService
    {
        #region 通用
        /// <summary>
        /// 通用查询接口
        /// </summary>
        /// <param name="DTOName"></param>
        /// <param name="WhereSqlDict"></param>
        /// <param name="OptDict"></param>
        /// <returns></returns>
        IList QueryCommonBaseinfo(string DTOName, Dictionary<string,string> WhereSqlDict,Dictionary<string,string> OptDict);


        #endregion

        #region 返回品牌基本档案列表方法
        /// <summary>
        /// 返回品牌基本档案列表方法
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        IList QueryBrand(BrandEntityDTO param);
        #endregion
        #region 返回自由项类型地址列表方法
        /// <summary>
        /// Queries the free item type.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryFreeItemType(Ufida.T.EAP.Domains.DTO param);
        #endregion

        #region 返回物料基本档案列表方法
        /// <summary>
        /// Queries the free item.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryFreeItem(Ufida.T.AA.DTO.BaseInfo.FreeItemEntityDTO param);
        #endregion
        #region 返回仓库基本档案列表方法
        /// <summary>
        /// Queries the warehouse.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryWarehouse(WarehouseEntityDTO param);
        #endregion
        #region 返回营销组织基本档案列表方法
        /// <summary>
        /// Queries the marketing organ.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryMarketingOrgan(MarketingOrganEntityDTO param);
        #endregion
        #region 返回币种基本档案列表方法
        /// <summary>
        /// Queries the currency.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryCurrency(CurrencyEntityDTO param);
        #endregion
        #region 返回存货分类档案列表方法
        /// <summary>
        /// Queries the inventory class.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryInventoryClass(InventoryClassEntityDTO param);
        #endregion
        #region 返回存货计量单位列表方法
        /// <summary>
        /// Queries the inventory unit.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryInventoryUnit(InventoryUnitEntityDTO param);
        #endregion
        #region 返回物料基本档案列表方法
        /// <summary>
        /// Queries the inventory.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryInventory(InventoryEntityDTO param);
        #endregion
        #region 返回条形码档案列表方法
        /// <summary>
        /// Queries the bar code.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryBarCode(InvBarCodeEntityDTO param);
        #endregion
        #region 返回往来单位分类档案列表方法
        /// <summary>
        /// Queries the partner class.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryPartnerClass(PartnerClassEntityDTO param);
        #endregion
        #region 返回往来单位分类档案列表方法
        /// <summary>
        /// Queries the partner.
        /// </summary>
        /// <param name="param">The param.</param>
        /// <returns></returns>
        IList QueryPartner(PartnerEntityDTO param);
        #endregion
        #region 查询存货基价相关信息
        /// <summary>
        /// 查询存货基价
        /// </summary>
        /// <param name="param">查询条件</param>
        /// <returns>IList</returns>
        IList QueryInventoryPrice(IList<InventoryPriceEntityDTO> param);
        #endregion
        #region 直接查询存货基价
        /// <summary>
        /// 直接查询存货基价
        /// </summary>
        /// <param name="SelectFields">查询的字段列表,查多张DTO,对应多个查询的字段列表</param>
        /// <param name="WhereSQL">查询条件</param>
        /// <returns>DataTable</returns>
        DataTable QueryInventoryPrice(string SelectFields, string WhereSQL);
        #endregion
        #region 根据客户或供应商查询存货数量档次价格
        /// <summary>
        /// 根据客户或供应商查询存货数量档次价格
        /// </summary>
        /// <param name="param">查询条件</param>
        /// <returns>IList</returns>
        IList QueryInventoryCountLevelPrice(IList<InventoryPriceEntityDTO> param);
        #endregion
        #region 创建往来单位档案
        /// <summary>
        /// 创建往来单位档案
        /// </summary>
        /// <param name="dto">创建往来单位档案信息</param>
        /// <returns>状态信息</returns>
        string CreatePartner(DTO.PartnerDTO dto);

        /// <summary>
        /// True on success. Use the bool result; a status message comes back only from
        /// CreatePartner.
        /// </summary>
        bool UpdatePartner(DTO.PartnerDTO dto);

        /// <summary>
        /// True when the partner was deleted.
        /// </summary>
        bool DeletePartner(DTO.PartnerDTO dto);
        #endregion
        #region 创建存货分类档案
        /// <summary>
        /// 创建存货分类档案
        /// </summary>
        /// <param name="dto">创建存货分类档案信息</param>
        /// <returns>状态信息</returns>
        string CreateInventoryClass(DTO.InventoryClassDTO dto);
        #endregion
        #region 创建存货档案
        /// <summary>
        /// 创建存货档案
        /// </summary>
        /// <param name="dto">创建存货档案信息</param>
        /// <returns>状态信息</returns>
        string CreateInventory(DTO.InventoryDTO dto);

        /// <summary>
        /// True when the inventory was updated.
        /// </summary>
        bool UpdateInventory(DTO.InventoryDTO dto);
        #endregion
        #region 创建职员档案
        /// <summary>
        /// 创建职员档案
        /// </summary>
        /// <param name="dto">创建职员档案信息</param>
        /// <returns>状态信息</returns>
        string CreatePerson(DTO.PersonDTO dto);

        /// <summary>
        /// 创建人员档案
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        string ZalreTraCreatePerson(string mobile, string name);
        #endregion

        #region 部门档案 查询部门档案
        /// <summary>
        /// The fields set on dto act as the query conditions.
        /// </summary>
        IList QueryDepartment(DTO.DepartmentDTO dto);

        /// <summary>
        /// The fields set on dto act as the query conditions.
        /// </summary>
        IList QueryPerson(DTO.PersonDTO dto);

        #endregion

        #region 创建部门档案
        /// <summary>
        /// 创建部门档案
        /// </summary>
        /// <param name="dto">创建部门档案信息</param>
        /// <returns>状态信息</returns>
        string CreateDepartment(DTO.DepartmentDTO dto);

        /// <summary>
        /// Returns a status string, like the other Create methods.
        /// </summary>
        string CreateWarehouse(DTO.WarehouseDTO dto);

        /// <summary>
        /// Returns a status string.
        /// </summary>
        string CreateCurrency(DTO.CurrencyDTO dto);

        /// <summary>
        /// Returns a status string.
        /// </summary>
        string CreateProject(DTO.ProjectDTO dto);

        /// <summary>
        /// Unlike the bool-returning deletes, this one returns a status string.
        /// </summary>
        string DeleteProject(DTO.ProjectDTO dto);

        /// <summary>
        /// The fields set on dto are used as filters.
        /// </summary>
        IList QueryProject(DTO.ProjectDTO dto);

        /// <summary>
        /// Project query that takes an entity parameter instead of a ProjectDTO.
        /// </summary>
        IList Query2Project(Ufida.T.AA.DTO.BaseInfo.ProjectEntityDTO param);

        /// <summary>
        /// Project class query by entity parameter.
        /// </summary>
        IList QueryProjectClass(Ufida.T.AA.DTO.BaseInfo.ProjectClassEntityDTO param);
        /// <summary>
        /// Returns a status string.
        /// </summary>
        string CreateProjectClass(ProjectClassDTO dto);

        /// <summary>
        /// Each BOM write below returns a status string instead of throwing back a bool.
        /// </summary>
        string CreateBom(DTO.BOMDTO dto);

        /// <summary>
        /// Returns a status string.
        /// </summary>
        string DeleteBom(DTO.BOMDTO dto);

        /// <summary>
        /// Returns a status string.
        /// </summary>
        string AuditBom(DTO.BOMDTO dto);

        /// <summary>
        /// Returns a status string.
        /// </summary>
        string UnAuditBom(DTO.BOMDTO dto);

        /// <summary>
        /// Returns the whole matching list. QueryPageBom pages the results instead.
        /// </summary>
        IList QueryBom(DTO.BOMDTO dto);

        /// <summary>
        /// The paged result carries the page data along with the paging info.
        /// </summary>
        BaseEntityPageResult QueryPageBom(DTO.BaseInfo.BOMEntityDTO param);

        #endregion

        #region sku信息
        /// <summary>
        /// 查询sku信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        IList QuerySkuInfo(SkuInfo param);
        #endregion
        #region 返回银行账户档案列表方法
        /// <summary>
        /// Queries the bank account.
        /// </summary>
        /// <param name="dto">The param.</param>
        /// <returns></returns>
        IList QueryBankAccount(BankAccountDTO dto);

        /// <summary>
        /// The fields set on dto are used as filters.
        /// </summary>
        IList QuerySettleStyle(SettleStyleDTO dto);
        #endregion
        #region 更新销售成本调整单工具方法
        /// <summary>
        /// 更新销售成本调整单工具方法
        /// </summary>
        /// <param name="param">传入的条件</param>
        /// <returns>是否需要更新状态</returns>
        string UpdateAdjustSqlTool(Dictionary<string, string> param);
        #endregion
        #region 获取补利润要补的栏目方案
        /// <summary>
        /// The fields set on dto are used as filters.
        /// </summary>
        IList QueryAdjustSolution(AdjustSolutionDTO dto);

        /// <summary>
        /// Returns the item details of one solution.
        /// </summary>
        AdjustSolutionDTO QueryAdjustItem(AdjustSolutionDTO dto);

        /// <summary>
        /// Returns a status string.
        /// </summary>
        string UpdateAdjustSolution(AdjustSolutionDTO dto);
        #endregion

        #region 查询存货价格，不含公式
        /// <summary>
        /// 查询存货价格，不含公式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        QueryInventoryPriceDTO QueryInventoryPriceWithoutFormula(InventoryPriceSearchEntityDTO param);
        #endregion

        #region 查询存货客户价格, 不含公式
        /// <summary>
        /// 查询存货客户价格, 不含公式
        /// </summary>
        /// <param name="param">查询条件</param>
        /// <returns></returns>
        Dictionary<string, object> QueryCustomerInventoryPriceWithoutFormula(InventoryPriceSearchEntityDTO param);
        #endregion

        #region 查询存货供应商价格, 不含公式
        /// <summary>
        /// 查询存货供应商价格, 不含公式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        Dictionary<string, object> QueryVendorInventoryPriceWithoutFormula(InventoryPriceSearchEntityDTO param); 
        #endregion


        /// <summary>
        /// dto之间克隆字段属性
        /// </summary>
        /// <param name="destination">目标dto</param>
        /// <param name="source">源dto</param>
        /// <param name="type">源dto的类型，无法获取实例无法获取dto原型类型，用type,如果是原型dto，传其自身的type，如果是DTO的子类，传其父类的类型,默认源dto的type</param>
        /// <param name="excludeName">剔除的字段名  dto基类中id及timestamp属性已做过滤不需要</param>
        void Copy(Ufida.T.EAP.Domains.DTO destination, Ufida.T.EAP.Domains.DTO source, Type type,
                         IEnumerable<string> excludeName);

        #region 获取组织结构树
        /// <summary>
        /// 获取最小组织结构树
        /// </summary>
        /// <param name="IdParent"></param>
        /// <returns></returns>
        DataTable GetRegionByIdParentId(object IdParent);
        #endregion

        /// <summary>
        /// True when the person was updated.
        /// </summary>
        bool UpdatePerson(DTO.PersonDTO dto);

        //提供给CC搜索档案
        IList Search(Ufida.T.EAP.Domains.DTO syncDTO,Dictionary<string,object> dic);

        #region 查询储位档案
        /// <summary>
        /// The fields set on param are used as filters.
        /// </summary>
        IList QueryInvLocation(InvLocationEntityDTO param);
        #endregion

        #region 创建储位档案
        /// <summary>
        /// 创建储位档案
        /// </summary>
        /// <param name="dto">创建储位档案信息</param>
        /// <returns>状态信息</returns>
        string CreateInvLocation(DTO.InvLocationDTO dto);

        #endregion


        #region  T+档案信息查询接口
        /// <summary>
        /// T+档案信息查询接口
        /// </summary>
        /// <param name="param">查询档案参数</param>
        /// <returns>T+档案信息查询结果</returns>
        DTO.SyncData.TplusToCCDataDTO QueryTplusDataList(DTO.SyncData.TplusToCCDataParam param);
        #endregion


        /// <summary>
        /// Writes the sync status carried by the event back for each id in its list.
        /// </summary>
        void UpdateBackCCSyncStatusByIdList(SM.MessageTransfer.Interface.DomainEvent arg);

        /// <summary>
        /// 更新会员等级价的调价策略同步中间表中 更新状态至CC端
        /// </summary>
        /// <param name="arg"></param>
        void UpdateMemberGradePriceCol(AA.DTO.SyncData.MemberGradePriceDTOList arg);
        #region  CC银行账户回调接口
        /// <summary>
        /// CC银行账户回调接口
        /// </summary>
        /// <param name="param">分页查询档案参数</param>
        /// <returns>T+档案信息查询结果</returns>
        string BankAccountCallBack(DTO.SyncData.CCToTCBankAccountDTO param);
        #endregion

        #region 创建往来单位分类档案
        /// <summary>
        /// 创建往来单位分类档案
        /// </summary>
        /// <param name="dto">创建往来单位分类档案信息</param>
        /// <returns>状态信息</returns>
        string CreatePartnerClass(PartnerClassDTO dto);
        #endregion

        #region 行政区划档案
        /// <summary>
        /// 行政区划档案
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        IList QueryDistrict(DistrictEntityDTO param);
        #endregion
        #region 创建行政区划档案
        /// <summary>
        /// 创建行政区划档案
        /// </summary>
        /// <param name="dto">创建行政区划档案信息</param>
        /// <returns>状态信息</returns>
        string CreateDistrict(DistrictDTO dto);
        #endregion

        #region 创建银行账户
        /// <summary>
        /// 创建银行账户
        /// </summary>
        /// <param name="dto">创建银行账户信息</param>
        /// <returns>状态信息</returns>
        string CreateBankAccount(DTO.BankAccountDTO dto);
        #endregion

        /// <summary>
        /// 创建自由项档案
        /// </summary>
        /// <param name="dto">创建自由项档案信息</param>
        /// <returns>状态信息</returns>
        string CreateFreeItem(DTO.BaseInfo.FreeItemEnumDTO dto);

        #region 更新银行账户
        /// <summary>
        /// 更新银行账户
        /// </summary>
        /// <param name="dto">更新银行账户信息</param>
        /// <returns>状态信息</returns>
        bool UpdateBankAccount(DTO.BankAccountDTO dto);
        #endregion

        /// <summary>
        /// The fields set on param are used as filters.
        /// </summary>
        IList QueryProcess(Ufida.T.AA.DTO.BaseInfo.ProcessEntityDTO param);
        /// <summary>
        /// Returns a status string.
        /// </summary>
        string CreateProcess(DTO.ProcessDTO dto);

        /// <summary>
        /// The fields set on param are used as filters.
        /// </summary>
        IList QueryRouting(Ufida.T.AA.DTO.BaseInfo.RoutingEntityDTO param);
        /// <summary>
        /// Returns a status string.
        /// </summary>
        string CreateRouting(DTO.RoutingDTO dto);

        #region 工作中心分类
        /// <summary>
        /// The fields set on param are used as filters.
        /// </summary>
        IList QueryWorkCenterClass(Ufida.T.AA.DTO.BaseInfo.WorkCenterClassEntityDTO param);
        #endregion
        #region 工作中心
        /// <summary>
        /// The fields set on param are used as filters.
        /// </summary>
        IList QueryWorkCenter(Ufida.T.AA.DTO.BaseInfo.WorkCenterEntityDTO param);
        #endregion
        #region 设备
        /// <summary>
        /// The fields set on param are used as filters.
        /// </summary>
        IList QueryEquipment(Ufida.T.AA.DTO.BaseInfo.EquipmentEntityDTO param);
        #endregion
        #region 创建工作中心分类档案
        /// <summary>
        /// 创建工作中心分类档案
        /// </summary>
        /// <param name="dto">创建工作中心分类档案信息</param>
        /// <returns>状态信息</returns>
        string CreateWorkCenterClass(WorkCenterClassDTO dto);
        #endregion
        #region 创建工作中心档案
        /// <summary>
        /// 创建工作中心档案
        /// </summary>
        /// <param name="dto">创建工作中心档案信息</param>
        /// <returns>状态信息</returns>
        string CreateWorkCenter(WorkCenterDTO dto);
        #endregion
        #region 创建设备档案
        /// <summary>
        /// 创建设备档案
        /// </summary>
        /// <param name="dto">创建设备档案信息</param>
        /// <returns>状态信息</returns>
        string CreateEquipment(EquipmentDTO dto);
        #endregion
        #region 更新工作中心档案
        /// <summary>
        /// 更新工作中心档案
        /// </summary>
        /// <param name="dto">更新工作中心档案信息</param>
        /// <returns>状态信息</returns>
        bool UpdateWorkCenter(WorkCenterDTO dto);
        #endregion
        #region 更新设备档案
        /// <summary>
        /// 更新设备档案
        /// </summary>
        /// <param name="dto">更新设备档案信息</param>
        /// <returns>状态信息</returns>
        bool UpdateEquipment(EquipmentDTO dto);
        #endregion
        #region 删除工作中心档案
        /// <summary>
        /// 删除工作中心档案
        /// </summary>
        /// <param name="dto">删除工作中心档案信息</param>
        /// <returns>状态信息</returns>
        bool DeleteWorkCenter(WorkCenterDTO dto);
        #endregion
        #region 删除设备档案
        /// <summary>
        /// 删除设备档案
        /// </summary>
        /// <param name="dto">删除设备档案信息</param>
        /// <returns>状态信息</returns>
        bool DeleteEquipment(EquipmentDTO dto);

        /// <summary>
        /// 批量新增引用档案关系
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        string CreateBatchBasicarchivesreference(IList<ArchivesReferenceDTO> dtos);
        /// <summary>
        /// 批量删除引用档案关系
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        string DeleteBatchBasicarchivesreference(IList<ArchivesReferenceDTO> dtos);

        /// <summary>
        /// 外部项目： 判断档案名称是否存在
        /// </summary>
        /// <param name="archiveName"></param>
        /// <returns></returns>
        string useExistArchiveDataWithOut(string archiveName, string idArchive);

        /// <summary>
        /// 批量新增往来档案
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        BaseResult CreateBatchPartner(List<PartnerDTO> dtos);

        /// <summary>
        /// 批量更新往来档案
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        BaseResult UpdateBatchPartner(List<PartnerDTO> dtos);

        /// <summary>
        /// 分页查询 往来档案
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        BaseEntityPageResult QueryPagePartner(PartnerEntityDTO param);

        /// <summary>
        /// 批量新增存货档案
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        BaseResult CreateBatchInventory(List<InventoryDTO> dtos);

        /// <summary>
        /// 批量更新储存档案
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        BaseResult UpdateBatchInventory(List<InventoryDTO> dtos);

        /// <summary>
        /// 分页查询存储档案
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        BaseEntityPageResult QueryPageInventory(InventoryEntityDTO param);

        /// <summary>
        /// oppositeSystemEnumID picks the other system whose collaboration settings are returned.
        /// </summary>
        DTO.SyncData.PartnerCollaborationDTO QueryPartnerCollaboration(string oppositeSystemEnumID);

        /// <summary>
        /// 外部项目： 生态对接-存货档案同步存货多码
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        EcologicalDockingDTOReturnDTO SyncInvMutiCode(EcologicalDockingParamDTO param);

        /// <summary>
        /// 新增&&修改物料多码档案
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        object UpdateInvMutiCode(InventoryMutiCodeDTO dto);

        /// <summary>
        /// 新增物料多码 批量
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        BaseResult UpdateBatchInvMutiCode(List<InventoryMutiCodeDTO> dtos);

        /// <summary>
        /// The result type is object, so callers must cast it.
        /// </summary>
        object QueryInvMutiCode(InventoryMutiCodeParamDTO param);

        /// <summary>
        /// 批量查询存货计量单位
        /// </summary>
        /// <param name="invIDList"></param>
        /// <returns></returns>
        Dictionary<string, List<InventoryUnitEntityDTO>> QueryInventoryUnitBatch(List<string> invIDList);

        /// <summary>
        /// 生态对接，删除档案数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        DeleteReturnResult DeleteEcoExternalData(DeleteEcologicalDockingDTO param);

        /// <summary>
        /// 创建品牌
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        string CreateBrand(EnumItemParamDTO dto);


        /// <summary>
        /// True when the project was updated.
        /// </summary>
        bool UpdateProject(DTO.ProjectDTO dto);

        /// <summary>
        /// 更新品牌
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        bool UpdateBrand(EnumItemParamDTO dto);

        #endregion

    }

    /// <summary>
    /// Fetches many records by id in one call. dtoInstance gives the type to load.
    /// </summary>
    public interface IBatchGetBaseInfoService
    {
        /// <summary>
        /// The result maps each requested id to its DTO. paramDic carries extra options.
        /// </summary>
        Dictionary<String, Ufida.T.EAP.Domains.DTO> GetBaseInfoBatch(List<String> objectIds, Ufida.T.EAP.Domains.DTO dtoInstance, Dictionary<String, String> paramDic);
    }

    /// <summary>
    /// Batch lookup by id list that is implemented per record type.
    /// </summary>
    public interface IBatchGetBaseInfoBaseInterfaceService
    {
        /// <summary>
        /// 获取档案列表相关字段的dic
        /// </summary>
        /// <param name="objectIds"></param>
        /// <param name="paramDic"></param>
        /// <returns></returns>
        Dictionary<String, Ufida.T.EAP.Domains.DTO> FindBaseInfoDicByIdList(List<String> objectIds, Dictionary<String, String> paramDic);
    }


    /// <summary>
    /// 外部项目自定义异常
    /// </summary>
    public class SerialNumberException : Exception
    {
        /// <summary>
        /// The message is passed straight to the Exception base.
        /// </summary>
        public SerialNumberException(string msg)
            : base(msg)
        {
        }
    }

    /// <summary>
    /// 外部项目自定义异常
    /// </summary>
    public class InvBarCodeException : Exception
    {
        /// <summary>
        /// The message is passed straight to the Exception base.
        /// </summary>
        public InvBarCodeException(string msg)
            : base(msg)
        {
        }
    }
}
