using System.Collections.Generic;
using Ufida.T.TUFO.FormReport.DTO;

namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// 表样(报表模板)服务
    /// </summary>
    public interface ITemplateInterface
    {
        /// <summary>
        /// 新模板ID
        /// </summary>
        string GetTemplateId();

        ReportTemplateBasicDTO GetTemplateBasicByID(string templateId);

        List<ReportTemplateBasicDTO> GetTemplateBasicByTable(ReportSubSysDTO subSys);

        List<ReportTemplateBasicDTO> GetTemplateBasicByTypeID(ReportSubSysDTO subSys, string typeId);

        List<ReportTemplateModelDTO> GetTemplateModelByID(string templateId);

        ReportTemplateFormatDTO GetTemplateFormatByID(string templateId);

        bool ImportTemplate(ReportTemplateBasicDTO basic, List<ReportTemplateModelDTO> models, ReportTemplateFormatDTO format, TemplateFlagDTO flag);

        bool CreateTemplateFormulas(List<ReportTemplateFormulasDTO> formulas);

        /// <summary>
        /// 模板各表页的公式
        /// </summary>
        List<ReportTemplateFormulasDTO> GetTemplateFormulasByID(string templateId);

        /// <summary>
        /// 保存模板: its basic data, file, sheet formulas and sheet models.
        /// </summary>
        bool UpdateTemplate(ReportTemplateBasicDTO basic, ReportTemplateFormatDTO format, List<ReportTemplateFormulasDTO> formulas, List<ReportTemplateModelDTO> models);

        /// <summary>
        /// 模板的审核公式
        /// </summary>
        List<ReportFormulaCheckDTO> GetReportCheckFormula(string templateId);

        /// <summary>
        /// 升级模板公式: turns the functions of a template of an older version into the current ones.
        /// </summary>
        bool UpgradeTemplateFormula(string templateId);
    }
}
