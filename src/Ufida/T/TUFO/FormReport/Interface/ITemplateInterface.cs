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
    }
}
