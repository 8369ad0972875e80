using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// BOM service: voucher-style lifecycle (create, audit, unaudit, copy, delete) plus tree and
    /// depth queries.
    /// </summary>
    public interface IBOMService : IVoucherService<BOMDTO>,
                                                    IEntityService<BOMDTO>,
                                                    IPrintCount<BOMDTO>,
                                                    IEntityFindService<BOMDTO>,
                                                    IVoucherFindService<BOMDTO>
    {
        #region 自定义基本方法
        /// <summary>
        /// isDisabled true disables the BOM and false enables it again.
        /// </summary>
        void DisableBom(bool isDisabled, string bomID);
        
        /// <summary>
        /// 物料清单复制
        /// </summary>
        /// <param name="bomDTO"></param>
        /// <param name="copyMethod">复制方式。1-复制单据；2-复制结构</param>
        /// <returns></returns>
        BOMDTO BOMCopy(BOMDTO bomDTO, int copyMethod);

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="bomIds"></param>
        void Deletes(IList<object> bomIds);

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="bomDTO"></param>
        void Audit(BOMDTO bomDTO);

        /// <summary>
        /// 物料清单工作流审核单据接口
        /// </summary>
        /// <param name="bomDTO"></param>
        void WFAudit(BOMDTO bomDTO);

        /// <summary>
        /// 反审核
        /// </summary>
        /// <param name="bomDTO"></param>
        void UnAudit(BOMDTO bomDTO);

        /// <summary>
        /// Returns the row-permission filter text used to restrict BOM queries.
        /// </summary>
        string GetRowAuth();
        /// <summary>
        /// Row-permission filter variant. Callers pick whichever matches their query shape.
        /// </summary>
        string GetRowAuth2();

        IList FindList(string whereOql);
        /// <summary>
        /// Same OQL as FindList, but the row-permission filter is applied.
        /// </summary>
        IList FindListWithAuth(string whereOql);

        /// <summary>
        /// Loads full DTOs for BOM export, heavier than FindList.
        /// </summary>
        IList FindDTOListForBomExport(string whereOql);
        
        /// <summary>
        /// Loads header rows only. selectedFields limits the columns returned.
        /// </summary>
        IList FindHeadList(string selectedFields, string whereOql);

        /// <summary>
        /// 无权限查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        BOMDTO FindByIdNoAuth(string id);

        /// <summary>
        /// 无权限查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        BOMDTO FindByIdNoAuth(object id);


        /// <summary>
        /// FindTableNoAuth below takes the same OQL but skips the permission filter.
        /// </summary>
        UFTable FindTable(string whereOql);
        UFTable FindTableNoAuth(string whereOql);
        //工艺路线用
        UFTable FindTableEx(string commonSql);

        /// <summary>
        /// totalCount and totalPage cover all matching rows. currentPage and pageSize pick the
        /// slice.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 查询含有子件的bomDTO
        /// </summary>
        /// <param name="bomID"></param>
        /// <param name="level">查询深度。0表示不查子件；1表示只查询一级子件；其他表示该层数；</param>
        /// <returns></returns>
        BOMDTO GetMaterials(object bomID, int level);


        /// <summary>
        /// 查询含有子件的bomDTO，物料配置 不进行合并
        /// </summary>
        /// <param name="bomID"></param>
        /// <param name="level">查询深度。0表示不查子件；1表示只查询一级子件；其他表示该层数；</param>
        /// <returns></returns>
        BOMDTO GetMaterialsNocombine(object bomID, int level);

        /// <summary>
        ///  查询含有子件的bomDTO，物料详情层级显示 已启用已审核的BOM 用于计划订单的创建
        /// </summary>
        BOMDTO GetMaterialsMustAuditedAndEnabled(object bomID, int level, int matchRule = 0);

        /// <summary>
        /// 查询含有子件的bomDTO，且查询的物料需为已审核、已启用BOM
        /// </summary>
        /// <param name="bomID"></param>
        /// <param name="level">查询深度。0表示不查询本身；1表示查询本身；2表示查询包括本身和一层子BOM结构；以此类推</param>
        /// <returns></returns>
        BOMDTO GetMaterialsWithAudit(object bomID, int level);

        /// <summary>
        /// 查询含有子件的bomDTO，物料配置 不进行合并,任务管理级生产柔性制造按版本投产使用
        /// </summary>
        /// <param name="bomID"></param>
        /// <returns></returns>
        BOMDTO GetMaterialsNocombine2(object bomID, int level);


        /// <summary>
        /// Non-merging material load that also follows the started-way setting, with depth given by
        /// level.
        /// </summary>
        BOMDTO GetMaterialsNocombineForStartedWay(object bomID, int level);

        /// <summary>
        /// 查询含有子件的bomDTO，且查询的物料需为已审核、已启用BOM, 并且符合工序属性的限制
        /// </summary>
        /// <param name="bomID"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        BOMDTO GetMaterialsWithAuditNoWasteRate(object bomID, int level);

        /// <summary>
        /// Same as GetMaterialsWithAuditNoWasteRate, but the children are left unsorted.
        /// </summary>
        BOMDTO GetMaterialsWithAuditNoWasteRateNoSort(object bomID, int level);
        /// <summary>
        /// 递归构建BOMDTO的组成树。主要用于批量对物料清单进行复制时使用。
        /// </summary>
        /// <param name="bomID"></param>
        /// <returns></returns>
        BOMDTO GetBOMTree(object bomID);


        /// <summary>
        /// 获取物料清单树的层级。
        /// </summary>
        /// <param name="bomDTO"></param>
        /// <returns></returns>
        int GetBOMDepth(BOMDTO bomDTO);


        /// <summary>
        /// 获取本存货最上级的存货信息
        /// </summary>
        /// <param name="inventoryID"></param>
        /// <returns></returns>
        string GetBOMAncientID(object inventoryID);


        /// <summary>
        /// 获取物料清单树的层级。
        /// </summary>
        /// <param name="bomID"></param>
        /// <returns></returns>
        int GetBOMDepth(object bomID);


        /// <summary>
        /// type selects how the source voucher relates to the BOMs. fields and whereOql shape the
        /// returned table.
        /// </summary>
        UFTable FindByRelation(object sourceVoucherId, VoucherTypeDTO voucherTypeDTO, string fields, string whereOql, int type);
        
        /// <summary>
        /// 查询含有子件的bomDTO
        /// </summary>
        /// <param name="bomID"></param>
        /// <param name="level">查询深度。0表示不查子件；1表示只查询一级子件；其他表示该层数；</param>
        /// <returns></returns>
        BOMDTO GetBomChildWithinSpecialLevel(object bomID, int level, bool considerYieldRate, bool considerWasteRate);

        #endregion

        #region 配置查询接口

        /// <summary>
        /// SearchType decides what id refers to in the query.
        /// </summary>
        UFTable QueryBOM(int SearchType, string id);
        /// <summary>
        ///  获取物料清单BOMDTO链表
        /// </summary>
        /// <returns></returns>
        IList<BOMDTO> GetBOMDTOList();

        /// <summary>
        /// 获取物料清单子件BOMChildDTO链表
        /// </summary>
        /// <returns></returns>
        IList<BOMChildDTO> GetBOMChildDTOList();
        #endregion

        #region 销售订单取订单BOM
        /// <summary>
        /// 获取订单BOM的适配类,获取完毕之后需要调用SaleOrderBOMServiceAgent的ResetDepth重新计算转化
        /// </summary>
        /// <param name="orderBOMParaDTO"></param>
        /// <returns></returns>
        BOMDTO GenerateOrderBOM(List<CreateOrderBOMParaDTO> orderBOMParaDTO);

        /// <summary>
        /// 计算bom的层级，包括虚拟件在内
        /// </summary>
        /// <param name="bomID"></param>
        /// <returns></returns>
        int GetBomDepthIncludePhantom(object bomID);
        /// <summary>
        /// 计算bom的层级，包括虚拟件在内
        /// </summary>
        /// <param name="bomDTO"></param>
        /// <returns></returns>
        int GetBomDepthIncludePhantom(BOMDTO bomDTO);
        /// <summary>
        /// 计算bom的层级，不包括虚拟件
        /// </summary>
        /// <param name="bomID"></param>
        /// <returns></returns>
        int GetBomDepthWithoutPhantom(object bomID);
        /// <summary>
        /// 计算bom的层级，不包括虚拟件
        /// </summary>
        /// <param name="bomDTO"></param>
        /// <returns></returns>
        int GetBomDepthWithoutPhantom(BOMDTO bomDTO);
        /// <summary>
        /// 计算bom的层级，不包括虚拟件
        /// </summary>
        /// <param name="bomDTO"></param>
        /// <returns></returns>
        int GetBomDepthWithoutPhantom(BOMDTO bomDTO, bool isNeedAudit);
        /// <summary>
        /// 计算bom的层级，不包括虚拟件
        /// </summary>
        /// <param name="bomID"></param>
        /// <returns></returns>
        int GetBomDepthWithoutPhantom(object bomID, bool isNeedAudit);
        /// <summary>
        /// 获取Bom表体
        /// </summary>
        /// <param name="BOMID"></param>
        /// <returns></returns>
        UFTable GetBomDetailByID(object BOMID);

        /// <summary>
        /// True when the BOM with this id is referenced elsewhere. Check it before deleting or
        /// changing it.
        /// </summary>
        bool CheckBOMUsedByID(string bomID);

        /// <summary>
        /// 获取鉴权的sql语句
        /// </summary>
        /// <returns></returns>
        IList<string> getAuthSql();
        /// <summary>
        /// Same as getAuthSql, but with process permissions added.
        /// </summary>
        IList<string> getAuthSqlWithProcess();
        #endregion
        
        /// <summary>
        /// 按层级排序BOMID
        /// </summary>
        /// <param name="sBomID"></param>
        /// <returns></returns>
        UFTable SortBOMIDByDepth(string sBomID);

        /// <summary>
        /// 根据IDLIST删除BOM
        /// </summary>
        /// <param name="IDList"></param>
        void DeleteBOMByID(string IDList);
        #region 修复配置

        /// <summary>
        /// withPhantom defaults to false, so phantom parts are left out unless asked for.
        /// </summary>
        BOMDTO GetMaterialsStruct(object bomID, int level, bool withPhantom = false);

        /// <summary>
        /// 在条件下获取符合bom深度标准的下一个dto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        BOMDTO FindNext(out int totalCount, BOMDTO dto, out int currentIndex, string whereOql, int standandLevel);

        /// <summary>
        /// 在条件下获取符合物料深度标准的上一个dto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        BOMDTO FindLast(out int totalCount, BOMDTO dto, string whereOql, int standandLevel);

        /// <summary>
        /// 复制科目余额表版本用复制方式

        /// </summary>
        /// <param name="dto"></param>
        void CreateForTotalCopy(BOMDTO dto);
        #endregion

        /// <summary>
        /// Sorts the child BOMs of bomID. isExtrend and sourceDTO steer how the result is built.
        /// </summary>
        BOMDTO ChildBomSort(object bomID, bool isExtrend, BOMDTO sourceDTO);

        /// <summary>
        /// Nullable: null means no cost price was found for that inventory, warehouse and batch.
        /// </summary>
        decimal? GetCostPrice(object idInventory, object idWareHouse, object idBatchNum);


        /// <summary>
        /// 公共引用属性信息异步同步
        /// </summary>
        /// <param name="dtoList">要同步的数据结构集合</param>
        /// <param name="fieldsInfo">包含的所有需要同步的属性信息Dictionary<fieldsname,ref>,其中fieldsname如果是_REF则通过映射ref进行取数后直接放值,其他情况直接VALUE放值</param>
        void SyncReferenceProperty(IList<Ufida.T.EAP.Domains.DTO> dtoList, System.Collections.Generic.Dictionary<string, string> fieldsInfo);

        #region 物料清单批量生成bom的数量取数策略修改方法
        /// <summary>
        /// Saves whether fieldName is included in batch BOM generation. The read method below
        /// returns this state.
        /// </summary>
        void RecordBatchUpdateState(string fieldName, bool containFlag);

        /// <summary>
        /// Returns the saved include flags for quantity and waste rate in batch generation.
        /// </summary>
        UFTable ReadContainQuantityAndWasteRateState();

        #endregion
        
        /// <summary>
        /// Works out how many export rounds are needed at ExportNumOnce rows each, e.g. 250 rows at
        /// 100 per round gives 3.
        /// </summary>
        int GetCustomerBOMExportTimes(string condition, string userID, int ExportNumOnce);

        /// <summary>
        /// times is the export round to fetch, matching the count from GetCustomerBOMExportTimes.
        /// </summary>
        IList FindSeprateList(string selectedFields, string sql, int times, string userID, int ExportNumOnce);
        /// <summary>
        /// 判断bom是否有制单的单据（审核与未审核）
        /// </summary>
        /// <returns></returns>
        bool IsHasVoucherByMaker();
        /// <summary>
        /// 判断bom是否有制单且未审核的单据
        /// </summary>
        /// <returns></returns>
        bool IsHasVoucherUnAuditByMaker();
        /// <summary>
        /// 子件重复校验控制
        /// </summary>
        /// <returns></returns>
        bool IsBomChildRepeatControl();
        /// <summary>
        /// 取子件重复校验控制方式
        /// </summary>
        /// <returns></returns>
        string GetBomChildRepeatControlMode();

        /// <summary>
        /// 物料清单校验公共方法
        /// </summary>
        /// <param name="bomDTO">物料清单</param>
        /// <returns></returns>
        string GetBomChildRepeatMessage(BOMDTO bomDTO);

        /// <summary>
        /// 物料清单Parent异步同步
        /// </summary>
        /// <param name="list">需同步的数据结构集合</param>
        void SyncParentReferenceProperty(IList list);
        /// <summary>
        /// 物料清单子件异步同步
        /// </summary>
        /// <param name="list">需同步的数据结构集合</param>
        void SyncBomChildReferenceProperty(IList list);
        /// <summary>
        /// 物料清单工序异步同步
        /// </summary>
        /// <param name="list">需同步的数据结构集合</param>
        void SyncBomProcessReferenceProperty(IList list);

        /// <summary>
        /// 获取物料清单替代料
        /// </summary>
        /// <param name="inventoryDTO"></param>
        /// <returns></returns>
        SubstituteDTO GetBOMChildSubstituteDTO(InventoryDTO inventoryDTO);

        /// <summary>
        /// Clears process inspection settings for BOMs of the given inventory.
        /// </summary>
        void ClearBomProcessInspection(object inventoryId);

        /// <summary>
        /// 根据产品工艺智能派生产品BOM工序行
        /// </summary>
        /// <param name="routingDTO"></param>
        /// <returns></returns>
        List<BOMProcessDTO> ConvertFromRoutingDTO(RoutingDTO routingDTO);
        /// <summary>
        /// 根据工序模式，清空字段值
        /// </summary>
        /// <param name="bomProcessDTO"></param>
        void ClearFieldByProcessMode(BOMProcessDTO bomProcessDTO);
        /// <summary>
        /// 生成时取成本bom的消耗工资
        /// </summary>
        /// <param name="bom"></param>
        /// <param name="idBomRule"></param>
        /// <param name="voucherDate"></param>
        /// <returns></returns>
        BOMDTO GetBOMCostsInfoBYBomRule(BOMDTO bom, int idBomRule, DateTime voucherDate);
        /// <summary>
        /// 生成时取成本bom的消耗工资
        /// </summary>
        /// <param name="bomid"></param>
        /// <param name="idBomRule"></param>
        /// <param name="voucherDate"></param>
        /// <returns></returns>
        BOMDTO GetBOMCostsInfoBYBomRule(int bomid, int idBomRule, DateTime voucherDate);

        /// <summary>
        /// Fills available existing quantity for a batch of detail rows in one call.
        /// </summary>
        BOMDTO GetBatchAvailableExistingQuantity(IList<Ufida.T.EAP.Domains.DTO> detailList);
    }
}
