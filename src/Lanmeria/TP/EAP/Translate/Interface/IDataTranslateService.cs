using System.Collections.Generic;
using Lanmeria.TP.EAP.Translate.DTO;

namespace Lanmeria.TP.EAP.Translate.Interface
{
    /// <summary>
    /// 单据转换服务：转换方案、生单条件、回写规则和单据结构
    /// </summary>
    public interface IDataTranslateService
    {
        ProcessInfo GetProcessInfoByCode(string processCode);

        ProcessInfo SaveProcessInfo(ProcessInfo processInfo);

        List<PolicyConditionDTO> GetPolicyConditionInfos(string code);

        List<TransformWriteBackDTO> GetTransformWriteBackInfos(string code);

        List<TransformWriteBackDTO> GetWriteBackRules(string code);

        /// <summary>
        /// 按生单条件过滤源单据(去掉不满足的明细行，表头不满足时抛出异常)
        /// </summary>
        void GetDtoByPolicyCondition(Ufida.T.EAP.Domains.DTO dto, string ruleCode);

        EntityStruInfo GetTargetVoucherStruInfo(string voucherName, bool onlyVisible = true);

        EntityStruInfo GetVoucherStruInfo(string voucherName, EntityStruFilter filterInfo);

        EntityStruInfo GetAllowWriteBackFields(string voucherName);

        EntityStruInfo GetWriteBackTargetFields(string voucherName, EntityStruFilter filterInfo);

        void SaveWriteBackRules(string ruleCode, List<TransformWriteBackDTO> writeBackRules);

        EntityStruInfo MergeEntityStruInfo(EntityStruInfo struInfo, ProcessInfo procInfo);

        void RuleInfoIsValid(TranslateRuleInfo info);

        string ToFullWidthChar(string orgText);

        List<TransformWriteBackDTO> GetWriteBackInfoByMenuCode(string menuCode);
    }
}
