using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Core.Enum;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
// using Ufida.T.EAP.DTO; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.Services.Fcs.Interface;
using Ufida.T.EAP.Services.Interface;
using Ufida.T.SM.Domain;
using Ufida.T.SM.DTO;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.DTO.VoucherSetting;
using System;

namespace Ufida.T.SM.VoucherSetting.Interface
{
    /// <summary>
    /// Contract for document types. It covers numbering rules, audit and workflow flags, prefix
    /// properties and links to business types. Several numbering methods come in single and batch
    /// forms. The batch form takes codeNumber, the count of codes wanted.
    /// </summary>
    public interface IVoucherTypeService
    {
        /// <summary>
        /// 获取单据编码设置方案
        /// code 单据类型
        /// </summary>
        VoucherTypeDTO GetCodeRule(string codeCreateType);

        /// <summary>
        /// 保存单据编码设置方案
        /// code 编码方案ID
        ///collateParams  保存的参数 
        /// </summary>
        bool SaveCodeRule(VoucherTypeDTO codeSettingRuleDTO);

        /// <summary>
        /// 指定一个单据编码，把当前的单据编码配置规则复制到另一个单据编码设置上
        /// code 另一个单据类型
        /// baseArchiveCodingSettingDto 单据编码配置规则
        /// </summary>
        bool SaveAnotherCodeRule(string code, VoucherTypeDTO baseArchiveCodingSettingDto);

        /// <summary>
        /// 指定一个单据编码，把当前的单据编码配置规则复制到另一个单据编码设置上
        /// code 另一个单据类型
        /// oldCode 被复制的单据类型
        /// </summary>
        bool SaveAnotherCodeRule(string code,string oldCode);
        /// <summary>
        /// 判断当前单据编码是否为自动编码
        /// CodeCreateType 单据类型
        /// </summary>
        /// <returns></returns>
        bool IsAutoEncoding(string codeCreateType);

        /// <summary>
        /// 单据类型是否自动编码并且新增时不赋值
        /// CodeCreateType 单据类型
        /// </summary>
        /// <returns></returns>
        bool IsAutoNoneOnAdding(string codeCreateType);

        /// <summary>
        /// 判断当前单据是否可以编辑
        /// codeCreateType 单据类型
        /// </summary>
        /// <returns></returns>
        bool IsEditable(string codeCreateType);

        /// <summary>
        /// 获取当前单据的序号长度
        /// codeCreateType 单据类型
        /// </summary>
        /// <returns></returns>
        int GetOrdinalNumberLength(string codeCreateType);

        /// <summary>
        /// 获取当前业务类型所对应的单据是否需要审核
        /// </summary>
        /// <returns></returns>
        bool IsNeedAudit(string codeCreateType);

        /// <summary>
        /// 判断单据类型是否需要工作流 true:需要工作流
        /// </summary>
        /// <param name="codeCreateType">单据类型</param>
        /// <returns></returns>
        bool IsNeedWorkFlow(string codeCreateType);

        /// <summary>
        /// 判断单据类型是否启用工作流邮件
        /// </summary>
        /// <param name="bizCode">单据类型</param>
        /// <returns></returns>
        bool IsEnableWFEmail(string bizCode);

        /// <summary>
        /// 获取单据类型是否记信用额度控制 true:需要换额控制
        /// </summary>
        /// <param name="bizCode"></param>
        /// <returns></returns>
        bool IsCreditControl(string bizCode);

        /// <summary>
        /// 判断单据类型是否启用指定的工作流审核控制
        /// </summary>
        /// <param name="bizCode">单据类型</param>
        /// <param name="control">控制项</param>
        /// <returns></returns>
        bool IsWFAuditControl(string bizCode, string control);

        /// <summary>
        /// 设置单据类型的工作流审核控制
        /// </summary>
        /// <param name="voucherCode">单据类型</param>
        /// <param name="control">控制项</param>
        /// <param name="isControl">是否控制</param>
        void SetIsWFAuditControl(string voucherCode, string control, bool isControl);

        /// <summary>
        /// 更改单据的工作流审核情况
        /// </summary>
        /// <param name="voucherTypeDTO"></param>
        void UpdateIsNeedAudit(VoucherTypeDTO voucherTypeDTO);

        /// <summary>
        /// 更改单据的工作流审核情况
        /// </summary>
        /// <param name="codeCreateType">单据类型</param>
        /// <param name="paraIsNeedAudit">是否工作流</param>
        void UpdateIsNeedAudit(string codeCreateType, bool paraIsNeedAudit);

        /// <summary>
        /// 按照单据编码生成规则表达式，产生编码
        /// </summary>
        /// <param name="newCodeDto">当前单据DTO</param>
        /// <param name="collateParas">参数</param>
        /// <returns></returns>
        string GetVoucherNewCode(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas);

        /// <summary>
        /// 根据规则自动生成编码,最大流水号+1
        /// </summary>
        /// <param name="docCode"></param>
        /// <returns></returns>
        string GetNewAutoCode(string docCode, Ufida.T.EAP.Domains.DTO newCodeDto);

        /// <summary>
        /// 根据单据编码生成规则表达式，产生连续编号
        /// </summary>
        /// <param name="docCode"></param>
        /// <param name="codeNumber"></param>
        /// <returns></returns>
        IList<string> GetNewAutoCode(string docCode, Ufida.T.EAP.Domains.DTO newCodeDto, int codeNumber);

        /// <summary>
        /// 按照单据编码生成规则表达式，产生编码
        /// </summary>
        /// <param name="newCodeDto">当前单据DTO</param>
        /// <param name="collateParas">参数</param>
        /// <returns></returns>
        IList<string> GetVoucherNewCode2(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas, int codeNumber);

        /// <summary>
        /// 按照单据编码生成规则表达式，产生编码
        /// </summary>
        /// <param name="newCodeDto">当前单据DTO</param>
        /// <param name="collateParas">参数</param>
        /// <param name="oldCode">需要返回的旧编码</param>
        /// <returns></returns>
        string GetVoucherNewCode(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas, string oldCode);

        /// <summary>
        /// 获取指定单据的新编码(通过DTO获得业务类型ID，修改/新增时不会产生断号)
        /// </summary>
        /// <param name="newCodeDto">当前单据DTO</param>
        /// <param name="collateParas"></param>
        /// <param name="oldCode">后台新增时获得的编码值，前台界面编码（有可能被修改）</param>
        /// <param name="voucherID">单据主题ID(ID值)</param>
        /// <returns></returns>
        string GetVoucherNewCode(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas, string oldCode, string voucherID);

        /// <summary>
        /// 批量获取单据的编码
        /// </summary>
        /// <param name="newCodeDto"></param>
        /// <param name="collateParas"></param>
        /// <param name="codeNumber"></param>
        /// <returns></returns>
        IList<string> GetVoucherNewCode(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas, int codeNumber); 

        /// <summary>
        /// 按照单据编码生成规则表达式，产生编码(始终使用自动编码)
        /// </summary>
        /// <param name="newCodeDto">当前单据DTO</param>
        /// <param name="collateParas">参数</param>
        /// <returns></returns>
        string GetVoucherNewCodeAlwaysAuto(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas);

        /// <summary>
        /// 按照单据编码生成规则表达式，产生编码(始终使用自动编码)
        /// </summary>
        /// <param name="newCodeDto">当前单据DTO</param>
        /// <param name="collateParas">参数</param>
        /// <returns></returns>
        IList<string> GetVoucherNewCodeAlwaysAuto(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas, int codeNumber);

        /// <summary>
        /// 在修改单据的单据日期或者单据类型之后产生新的单据编码
        /// </summary>
        /// <param name="newCodeDto">新的DTO</param>
        /// <param name="collateParas">新参数</param>
        /// <param name="oldCollateParas">旧参数</param>
        /// <param name="code">旧编码</param>
        /// <returns></returns>
        string GetVoucherNewCodeOnModifyingDateOrBizCode(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas, Dictionary<string, string> oldCollateParas, string code);

        /// <summary>
        /// 在修改单据的单据日期或者单据类型之后产生新的单据编码
        /// </summary>
        /// <param name="newCodeDto">新的DTO</param>
        /// <param name="collateParas">新参数</param>
        /// <param name="oldCollateParas">旧参数</param>
        /// <param name="code">旧编码</param>
        /// <param name="voucherID">单据ID</param>
        /// <returns></returns>
        string GetVoucherNewCodeOnModifyingDateOrBizCode(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas, Dictionary<string, string> oldCollateParas, string code, string voucherID);

        /// <summary>
        /// 获取当前系统中被定义为总账凭证的分录数量
        /// </summary>
        /// <returns></returns>
        int GetGLVoucherCount();

        /// <summary>
        /// 获取指定单据所定义的属性信息
        /// </summary>
        /// <param name="voucherTypeId"></param>
        /// <returns></returns>
        IList<CodingPrefixionDTO> GetPrefixionByVoucher(object voucherTypeId);

        /// <summary>
        /// 获取断号记录中的值
        /// </summary>
        /// <returns></returns>
        StringCollection GetDocBreakCode(Ufida.T.EAP.Domains.DTO newCodeDto, Dictionary<string, string> collateParas, int codeNumber);

        /// <summary>
        /// 获取断号记录中的值
        /// </summary>
        /// <returns></returns>
        StringCollection GetCodeBatch(IList<decimal> pValue);

        /// <summary>
        /// 根据查询语句 获取单据查询列表
        /// </summary>
        UFTable FindTable(string sqlWhere);

        /// <summary>
        /// 获取审批应用中，需要启用工作流的单据table
        /// </summary>

        UFTable FindAuditTable();

        /// <summary>
        /// 查询单据类型前缀属性设置
        /// </summary>
        /// <param name="moudleName">模块名称:总账，销售管理，采购管理，库存管理</param>
        /// <returns></returns>
        UFTable FindDocCodeTable(string moudleName);

        /// <summary>
        /// 按单据名称获取单据类别
        /// </summary>
        /// <param name="voucherName"></param>
        string GetVoucherTypeByVoucherName(string voucherName);

        /// <summary>
        /// 根据ID获取单据类型实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        VoucherTypeDTO FindById(object id);

        /// <summary>
        /// 根据单据类型Code获取单据类型实体
        /// </summary>
        /// <param name="code">单据类型Code</param>
        /// <returns></returns>
        VoucherTypeDTO FindByCode(string code);

        /// <summary>
        /// This resolves a document type from its code together with the document DTO, so the
        /// result may depend on the DTO's contents.
        /// </summary>
        VoucherTypeDTO GetVoucherTypeDTO(string vouchertypeCode, Ufida.T.EAP.Domains.DTO newCodeDto);

        /// <summary>
        /// 根据条件字符串获取单据类型实体集合
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList(string whereOql);

        /// <summary>
        /// 获取可用业务类型
        /// </summary>
        /// <returns>可用业务类型</returns>
        IList<BusiTypeDTO> GetBusinessTypeByVoucherTypeCode(string voucherTypeCode);

        /// <summary>
        /// 添加业务类型和单据类型之间的关系
        /// </summary>
        /// <param name="voucherType">单据类型编码</param>
        /// <param name="businessTypeID">业务类型编码</param>
        void AddBusinessTypeVoucherTypeRelation(string voucherType, object businessTypeID);

        /// <summary>
        /// 根据条件字符串获取单据类型实体集合,不读缓存
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindListNeverInCache(string whereOql);

        /// <summary>
        /// 查找最大审核党的DTO
        /// </summary>
        /// <param name="totalCount">记录总数</param>
        /// <param name="dto"></param>
        /// <param name="whereOql">where条件</param>
        /// <param name="standandLevel">审核等级</param>
        /// <returns></returns>
        VoucherTypeDTO FindFirst(out int totalCount, VoucherTypeDTO dto, string whereOql, int standandLevel);

        /// <summary>
        /// 获取发生业务时间
        /// </summary>
        /// <returns></returns>
        DateTime GetMaxDateOfBusinessOccured();

        /// <summary>
        /// 获取属性前缀
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        IList<CodingPrefixionDTO> getUsedPrefixion(string mode);

        /// <summary>
        /// 设置单据属性是否在编码规则中显示
        /// </summary>
        /// <param name="voucherId">单据Id</param>
        /// <param name="prefixionId">属性Id</param>
        /// <param name="visible">false-显示，true-隐藏(与原逻辑正好相反，避免参数太多使用枚举代替)</param>
        /// <returns></returns>
        bool SetVoucherPrefixionVisible(
            object voucherId, object prefixionId, bool visible);

        /// <summary>
        /// 设置单据编码是否显示
        /// </summary>
        /// <param name="voucherId">单据Id，如果为空，关于系统中所有单据生效</param>
        /// <param name="visible">false-显示，true-隐藏</param>
        /// <returns></returns>
        bool SetVoucherCodingVisible(object voucherId, bool visible);

        /// <summary>
        /// 隐藏(显示)所有单据的属性，同时更新单据编码规则
        /// </summary>
        /// <param name="voucherId">单据ID</param>
        /// <param name="visible">false-显示，true-隐藏</param>
        /// <returns></returns>
        bool SetVoucherAudingVisible(object voucherId, bool visible);

        /// <summary>
        /// 根据单据代码设置是否隐藏编码
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <returns></returns>
        bool SetVoucherCodingVisibleByCode(string voucherCode, bool visible);

        /// <summary>
        /// 设置是否启用工作审核流 
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <param name="visible"></param>
        /// <returns></returns>
        bool SetVoucherAudingVisibleByCode(string voucherCode, bool visible);


        /// <summary>
        /// 根据前缀属性英文名称获取对应的前缀属性实体
        /// </summary>
        /// <param name="prefix">需要查询的前缀属性代码</param>
        /// <returns>前缀属性实体</returns>
        CodingPrefixionDTO GetCodingPrefixion(string prefix);

        /// <summary>
        /// 设置单据是否启用;
        /// </summary>
        /// <param name="voucherCode">单据Code</param>
        /// <param name="visible">是否启用</param>
        /// <returns></returns>
        bool SetVoucherEnable(string voucherCode, bool visible);


        /// <summary>
        /// 给单据编码规则首层添加"按组织隔离"的单据编码规则
        /// 添加单据编码时会自动为所有组织添加编码规则
        /// </summary>
        void AddMarketingOrganCodeToCodeRuleByCodeList(IList<string> voucherCodeList);

        /// <summary>
        /// 给单据编码规则首层添加"按组织隔离"的单据编码规则
        /// 添加单据编码时会自动为所有组织添加编码规则
        /// </summary>
        void AddMarketingOrganCodeToCodeRuleByCodeList(string voucherCodeList);

        /// <summary>
        /// 启用工作流审核功能
        /// </summary>
        void DoAllAuditOperate();

        /// <summary>
        /// This applies the workflow audit setup to the named database instead of the current one.
        /// </summary>
        void DoAllAuditOperate(string dsName);

        #region 其他服务调用

        /// <summary>
        /// 设计时调用，修改单据是否走审核工作流标志位
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <param name="isNeedWorkFlow"></param>
        void SetIsNeedWorkFlow(string voucherCode, bool isNeedWorkFlow);

        /// <summary>
        /// 设计时调用
        /// 修改单据是否启用信用额度控制
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <param name="isCreditControl"></param>
        void SetIsCreditControl(string voucherCode, bool isCreditControl);
        #endregion

        /// <summary>
        /// 指定一个单据编码，把当前的单据编码配置规则复制到另一个单据编码设置上
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="sqlDict"></param>
        List<string> SaveAnotherCodeRule(List<DataRow> rowList, Dictionary<string, int> sqlDict);

        /// <summary>
        /// 设计时调用，修改单据是否走审核工作流标志位
        /// 用于修改单据的审核控制 
        /// 审核单据增加工作流状态属性 为0--通过
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="sqlDict"></param>
        List<string> SetIsNeedWorkFlow(List<DataRow> rowList, Dictionary<string, int> sqlDict);

        /// <summary>
        /// 根据单据代码设置是否隐藏编码
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="sqlDict"></param>
        /// <returns></returns>
        List<string> SetVoucherCodingVisibleByCode(List<DataRow> rowList, Dictionary<string, int> sqlDict);

        /// <summary>
        /// 编码并发处理,预处理编码
        /// </summary>
        /// <param name="code"></param>
        /// <param name="docDTO"></param>
        /// <returns></returns>
        void DoCodeConcurrent(string code, Ufida.T.EAP.Domains.DTO docDTO);


        /// <summary>
        /// This takes the same code and document DTO as DoCodeConcurrent.
        /// </summary>
        void DoBreakNumberCode(string code, Ufida.T.EAP.Domains.DTO docDTO);

        /// <summary>
        /// 获取需要走工作流的单据Code Name
        /// </summary>
        /// <returns></returns>
        UFTable GetNeedGzqAuditVoucherCode();

        /// <summary>
        /// 获取走审核流的单据种类
        /// </summary>
        List<string> GetWFAuditVoucher();

        /// <summary>
        /// 获取最大流水号
        /// </summary>
        /// <param name="tempDto"></param>
        /// <returns></returns>
        string GetMaxSerialNumber(VoucherTypeDTO tempDto);

        /// <summary>
        /// 获取业务类别名称
        /// </summary>
        /// <param name="bizCode"></param>
        /// <returns></returns>
        string GetVoucherNameByBizCode(string bizCode);

        /// <summary>
        /// 根据业务类别代码获取业务类别名称
        /// </summary>
        /// <param name="voucherName"></param>
        /// <returns></returns>
        string GetBizCodeByVoucherName(string voucherName);

        /// <summary>
        /// 获取拥有相同前缀的属性集
        /// </summary>
        /// <param name="bizCode"></param>
        /// <returns></returns>
        IList<string> GetFieldByPrefixion(string bizCode);

        /// <summary>
        /// This takes no arguments, so it works on no single code or document.
        /// </summary>
        void DoCodeConcurrentHandler();

        /// <summary>
        /// This returns a code string for the given document type and DTO.
        /// </summary>
        string GetEndCode(string voucherTypeCode, Ufida.T.EAP.Domains.DTO newDto);

        /// <summary>
        /// This tests a business code and returns a flag.
        /// </summary>
        bool IsDevVch(string bizCode);

        /// <summary>
        /// 获取单据名称和ID值组成的列表
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetVoucherNameWithBizCode();

        /// <summary>
        /// 采用缓存处理方式，处理属性语言转换,封装成单据类型和业务类型的对照
        /// </summary>
        string GetDtoNameByBizCode(string bizCode);

        /// <summary>
        /// 根据业务类型的对照获取单据编码规则和前缀属性之间的对照列表
        /// </summary>
        /// <returns></returns>
        IList<CodingRuleRelationWithPrefixionDTO> GetCodingRuleRelationWithPrefixionDTOsByBizCode(string bizCode);

        /// <summary>
        /// 更新或添价单据类型前缀属性信息，未来用于设计单据前缀属性；通过前端UL先改造单个逐个可操作添加。
        /// </summary>
        void AddOrUpdateVoucherCodePrefixRule(AddOrUpdateVoucherCodePrefixRuleParaDTO dto);


        /// <summary>
        /// 获取单据类型前缀属性，未来用于设计单据前缀属性；通过前端UL先改造单个逐个可操作插人
        /// </summary>
        void DeleteVoucherCodePrefixRule(DeleteVoucherCodePrefixRuleParaDTO dto);

        /// <summary>
        /// 获取区分单据单据前缀属性
        /// </summary>
        List<string> GetInCodePrefixNames(GetInCodePrefixNamesParaDTO dto);

        /// <summary>
        /// This looks up a document type by its display name. IsHasVoucherCodeSet keys on that same
        /// name.
        /// </summary>
        VoucherTypeDTO FindByVoucherName(string voucherName);
        /// <summary>
        /// 根据单据类型名称判断是否设置过编码
        /// </summary>
        /// <param name="voucherName"></param>
        /// <returns></returns>
        bool IsHasVoucherCodeSet(string voucherName);

        /// <summary>
        /// This takes the same business code as GetFieldByPrefixion, under a different method name.
        /// </summary>
        IList<string> GetFieldByPrefixionWithoutCreatOrder(string bizCode);

    }
}
