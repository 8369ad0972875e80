/*
 * Declares the service contract for partner records, typed on PartnerDTO and built on the generic
 * entity, print-count and find interfaces for that DTO. By signature, the members fall into a few
 * groups. One group creates, updates and deletes partners, singly and in bulk. Queries return an
 * IList, a UFTable or a single PartnerDTO chosen by a where string, and the paged ones report
 * totals through out parameters. Navigation calls step first, last, next and previous from a
 * current DTO, and argument-free lookups return context values such as the login date or user ID.
 * The interface declares no state and no required call order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.SystemObject;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Because it extends the three generic base interfaces, an implementation must also supply
    /// their members for PartnerDTO, and the members below come on top of those.
    /// </summary>
    public interface IPartnerService : IEntityService<PartnerDTO>, IPrintCount<PartnerDTO>, IEntityFindService<PartnerDTO>
    {
        IList FindByPartnerClassID(string partnerClassID);
        /// <summary>
        /// The page position and size go in as currentPageIndex and pageSize, and the overall row
        /// count and page count come back through the two out parameters, so a caller must declare
        /// both ints before the call.
        /// </summary>
        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);

        /// <summary>
        /// 通过客户分类id获得客户分类的实例；
        /// </summary>
        /// <param name="partneClassID"></param>
        /// <returns></returns>
        PartnerDTO GetInstance(Object partneClassID);
        /// <summary>
        /// 创建,处理客户分类联动相关信息
        /// </summary>
        /// <param name="partnerDTO"></param>
        /// <returns></returns>
        void Create(PartnerDTO partnerDTO);
        /// <summary>
        /// 修改,处理客户分类联动相关信息
        /// </summary>
        /// <param name="partnerDTO"></param>
        /// <returns></returns>
        void Update(PartnerDTO partnerDTO);
        /// <summary>
        /// Bulk counterpart of Update: the records are picked by the whereOql string instead of
        /// being passed in, and the update parameters travel together in one
        /// PartnerUpdatesParamsDTO.
        /// </summary>
        void Updates(string whereOql, PartnerUpdatesParamsDTO partnerUpdatesParamsDTO);
        void Delete(PartnerDTO partnerDTO);
        /// <summary>
        /// The list is typed IList&lt;object&gt;, so its elements are not checked as PartnerDTO at
        /// compile time, unlike the single typed argument of Delete above.
        /// </summary>
        void Deletes(IList<object> partnerDTOs);

        /// <summary>
        /// 客户合并
        /// </summary>
        /// <param name="beReplaced">被合并客户</param>
        /// <param name="remained">保留的客户</param>
        /// <returns></returns>
        void ReplaceSettlement(PartnerDTO beReplaced, PartnerDTO remained);
        PartnerDTO Copy(PartnerDTO oldDTO);
        IList FindList(string whereOql);
        /// <summary>
        /// This FindTable overload takes only the filter; the overload further down also takes a
        /// selectFields string.
        /// </summary>
        UFTable FindTable(string whereOql);
        string GetRowAuth();
        string GetEndNode(string NodeValue);
        UFTable FindTable(string selectFields, string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        /// <summary>
        /// This FindPage overload and FindFieldPage below have identical parameter lists, so a
        /// caller chooses between them by name alone.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        PartnerDTO FindById(Object id);
        /// <summary>
        /// FindFirst and FindLast report only totalCount, while FindNext and FindPrevious also
        /// return currentIndex through an out parameter; all four take the current dto, a whereOql
        /// filter and an int standandLevel.
        /// </summary>
        PartnerDTO FindFirst(out int totalCount, PartnerDTO dto, string whereOql, int standandLevel);
        PartnerDTO FindLast(out int totalCount, PartnerDTO dto, string whereOql, int standandLevel);
        PartnerDTO FindNext(out int totalCount, PartnerDTO dto, out int currentIndex, string whereOql, int standandLevel);
        PartnerDTO FindPrevious(out int totalCount, PartnerDTO dto, out int currentIndex, string whereOql, int standandLevel);
        void UpdateForCallback(PartnerDTO partnerDTO);
        DateTime GetLoginDate();
        void CreateTaxRateEnmu();
        string GetCompanyTaxRate();

        VersionTypeEnum GetVersionType();
        string GetUserID();
        
        string GetAutoCode(PartnerDTO partner);
        MarketingOrganDTO GetMarketByCurrentLogInUser();
        string GetParentMarketIdByCurrentLogUser();
        IList<String> GetSubMarketIdByCurrentLogUser();
        bool GetIsMarketingCanSale();
        IList FindListNoPower(string selectedField, string whereOql);
        /// <summary>
        /// 获取客户档案设置中设置的客户信息编辑配置
        /// </summary>
        /// <returns></returns>
        string GetUserDefineActiveState();
        /// <summary>
        /// Returns a string array rather than a bool, so the caller inspects the returned array
        /// instead of a yes/no flag; the int status is passed alongside the DTO.
        /// </summary>
        string[] IsUniqueNameForForbid(PartnerDTO partnerDTO, int status);
        /// <summary>
        /// 商城客户信息同步
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        object SynchronizePartnerForES(IList<Dictionary<string, string>> dic);
        /// <summary>
        /// 获取ES中客户是否启用
        /// </summary>
        /// <returns></returns>
        bool GetMarketState();
        /// <summary>
        /// There are two usage checks: this one takes a string id, while IsUsed further down takes
        /// a whole PartnerDTO.
        /// </summary>
        bool BeUsed(string inventoryId);

        /// <summary>
        /// The result is typed object, not PartnerDTO, so callers must cast it to use it as a
        /// partner.
        /// </summary>
        object CreateFromMember(MemberDTO memberDTO);

        IList GetLatestUpdatedIsContainsTax();

        UserDefineItemInfo GetUserDefineItemByName(string userDefineItemName);

        /// <summary>
        /// 用于导入服务
        /// </summary>
        /// <param name="tempTableName"></param>
        /// <param name="tempFieldDic"></param>
        /// <param name="transferFields"></param>
        /// <param name="isOverRecords"></param>
        /// <param name="isClear"></param>
        /// <param name="isImportStopped"></param>
        void CreateForImport(Dictionary<string, string> tempTableName, Dictionary<string, Dictionary<string, object>> tempFieldDic, Dictionary<string, string> transferFields, bool isOverRecords, bool isClear, bool isImportStopped);

        /// <summary>
        /// 客户合并
        /// </summary>
        /// <param name="partnerFrom"></param>
        /// <param name="partnerTo"></param>
        /// <returns></returns>
        bool CombinePartner(PartnerDTO partnerFrom, PartnerDTO partnerTo);

        string GetClassPathByPartnerClassID(object ID);
        /// <summary>
        /// Takes the same userID and ExportNumOnce parameters as FindSeprateList below, which also
        /// takes a times value and returns an untyped IList.
        /// </summary>
        int GetCustomerPartnerExportTimes(string condition, string userID, int ExportNumOnce);
        IList FindSeprateList(string selectedFields, string sql, int times, string userID, int ExportNumOnce);

        /// <summary>
        /// 判断枚举项是否被客户开票类型引用
        /// </summary>
        /// <param name="enumitemID"></param>
        /// <returns></returns>
        bool IsEnumItemUsedByPartnerInvoiceType(string enumitemID);
        /// <summary>
        /// The return type is a nullable Decimal, so null is a possible result separate from zero.
        /// </summary>
        Decimal? GetOverdueReceivables(object partnerID);
        bool IsUsed(PartnerDTO partner);

        string GetPartnerRepeatControlMode();
        /// <summary>
        /// Where GetPartnerRepeatControlMode returns one string, this returns a string-to-string
        /// dictionary.
        /// </summary>
        Dictionary<string, string> GetPartnerRepeatControlCheckItemsDic();

        /// <summary>
        /// 重新生成客户照片的类型
        /// </summary>
        /// <param name="partnerDTO"></param>
        void UpdatePartnerReGenPhotoTypes(PartnerDTO partnerDTO);

        List<EnumItem> GetPartnerPhotoTypesByPartnerID(object PartnerID);

        /// <summary>
        /// 用于导入服务
        /// </summary>
        /// <param name="tempTableName"></param>
        /// <param name="tempFieldDic"></param>
        /// <param name="transferFields"></param>
        /// <param name="isOverRecords"></param>
        /// <param name="isClear"></param>
        /// <param name="isImportStopped"></param>
        void CreateForPartnerClumnImport(Dictionary<string, string> tempTableName, Dictionary<string, Dictionary<string, object>> tempFieldDic, Dictionary<string, string> transferFields, bool isOverRecords, bool isClear, bool isImportStopped);

        void Audit(PartnerDTO partnerDTO);
        void UnAudit(PartnerDTO partnerDTO);

        /// <summary>
        /// Takes the same Object id as FindById above but is a separate member, so implementations
        /// may resolve it differently.
        /// </summary>
        PartnerDTO FindByIdLocal(Object id);

        IList FindListWithUnAuditPartner(string selectedFields, string whereOql);

        /// <summary>
        /// Overload of the member above without the selectedFields argument.
        /// </summary>
        IList FindListWithUnAuditPartner(string whereOql);

        /// <summary>
        /// Same parameter list as FindFieldPage above, with totals returned through the two out
        /// parameters.
        /// </summary>
        UFTable FindFieldPageWithOutUnAudited(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        UFTable FindTableWithUnAudited(string selectField, string whereOql);

        string GetOppositePartnerCodeDicSerializedStr(DomainOutbox domainOutbox);

        Dictionary<string, object> GetQualify(string mobile);
        Dictionary<string, DateTime> GetPartnerExpriteDate(string mobile);

        /// <summary>
        /// Single-argument overload; the overload below also takes idMarketingOrgan.
        /// </summary>
        PartnerDTO FindByMarketingOrganId(object idPMarketingOrgan);

        //更新客户时如果变更了营销组织同步更新客户营销组织对应的值
        PartnerDTO FindByMarketingOrganId(object idPMarketingOrgan, object idMarketingOrgan);

        Dictionary<string, string> GetGaodeMapKeyAndSecret();

        //创建银行信息
        void Create_BankInfo(PartnerBankInfoDTO partnerBankInfo);
    }
}
