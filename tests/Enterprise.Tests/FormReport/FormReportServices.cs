using System.Collections.Generic;
using Ufida.T.TUFO.FormReport.DTO;

namespace Enterprise.Tests.FormReport
{
    /// <summary>
    /// The report services of the tests' registry (templates, reports, keywords, types): the
    /// answers a test sets, and the calls made.
    /// </summary>
    public class FormReportServices : ServiceAnswers
    {
        public static readonly Dictionary<string, ReportTemplateBasicDTO> Templates = new Dictionary<string, ReportTemplateBasicDTO>();
        public static readonly Dictionary<string, ReportTemplateFormatDTO> Formats = new Dictionary<string, ReportTemplateFormatDTO>();
        public static readonly Dictionary<string, List<ReportKeyWordsDataDTO>> KeyWords = new Dictionary<string, List<ReportKeyWordsDataDTO>>();
        public static readonly Dictionary<string, ReportBasicDTO> Reports = new Dictionary<string, ReportBasicDTO>();
        public static readonly Dictionary<string, ReportFormatDTO> ReportFormats = new Dictionary<string, ReportFormatDTO>();
        public static readonly List<ReportKeyWordsDTO> AllKeyWords = new List<ReportKeyWordsDTO>();
        public static readonly List<object> Saved = new List<object>();
        public static System.Func<string, List<ReportKeyWordsDataDTO>, bool> SameReport;
        public static readonly Dictionary<string, List<ReportTemplateFormulasDTO>> Formulas = new Dictionary<string, List<ReportTemplateFormulasDTO>>();
        public static readonly Dictionary<string, List<ReportTemplateModelDTO>> Models = new Dictionary<string, List<ReportTemplateModelDTO>>();
        public static readonly Dictionary<string, List<ReportDataDTO>> ReportData = new Dictionary<string, List<ReportDataDTO>>();

        public static void Clear()
        {
            Templates.Clear();
            Formats.Clear();
            KeyWords.Clear();
            Reports.Clear();
            ReportFormats.Clear();
            Saved.Clear();
            AllKeyWords.Clear();
            SameReport = null;
            Formulas.Clear();
            Models.Clear();
            ReportData.Clear();
        }

        public static List<ReportTemplateFormulasDTO> GetTemplateFormulasByID(string id)
        {
            List<ReportTemplateFormulasDTO> formulas;
            return Formulas.TryGetValue(id, out formulas) ? formulas : new List<ReportTemplateFormulasDTO>();
        }

        public static List<ReportTemplateModelDTO> GetTemplateModelByID(string id)
        {
            List<ReportTemplateModelDTO> models;
            return Models.TryGetValue(id, out models) ? models : new List<ReportTemplateModelDTO>();
        }

        public static List<ReportDataDTO> GetReportDataByID(string id)
        {
            List<ReportDataDTO> data;
            return ReportData.TryGetValue(id, out data) ? data : new List<ReportDataDTO>();
        }

        /// <summary>
        /// A template saved: what the service keeps of it.
        /// </summary>
        public static bool UpdateTemplate(ReportTemplateBasicDTO basic, ReportTemplateFormatDTO format, List<ReportTemplateFormulasDTO> formulas, List<ReportTemplateModelDTO> models)
        {
            Templates[basic.TemplateID] = basic;
            Formats[basic.TemplateID] = format;
            Formulas[basic.TemplateID] = formulas;
            Models[basic.TemplateID] = models;
            return true;
        }

        public static bool ImportTemplate(ReportTemplateBasicDTO basic, List<ReportTemplateModelDTO> models, ReportTemplateFormatDTO format, TemplateFlagDTO flag)
        {
            return UpdateTemplate(basic, format, new List<ReportTemplateFormulasDTO>(), models);
        }

        /// <summary>
        /// A report saved (made or updated): what the service keeps of it.
        /// </summary>
        public static bool UpdateReport(ReportBasicDTO basic, ReportFormatDTO format, List<ReportDataDTO> data, List<ReportKeyWordsDataDTO> keyWords)
        {
            Reports[basic.ReportID] = basic;
            ReportFormats[basic.ReportID] = format;
            ReportData[basic.ReportID] = data;
            KeyWords[basic.ReportID] = keyWords;
            return true;
        }

        public static bool CreateReport(ReportBasicDTO basic, ReportFormatDTO format, List<ReportDataDTO> data, List<ReportKeyWordsDataDTO> keyWords, ReportFlagDTO flag)
        {
            return UpdateReport(basic, format, data, keyWords);
        }

        public static int GetReportId()
        {
            return 7;
        }

        public static string GetTemplateId()
        {
            return "T" + Templates.Count;
        }

        public static ReportTemplateBasicDTO GetTemplateBasicByID(string id)
        {
            ReportTemplateBasicDTO basic;
            return Templates.TryGetValue(id, out basic) ? basic : null;
        }

        public static ReportTemplateFormatDTO GetTemplateFormatByID(string id)
        {
            ReportTemplateFormatDTO format;
            return Formats.TryGetValue(id, out format) ? format : null;
        }

        public static ReportBasicDTO GetReportBasicByID(string id)
        {
            ReportBasicDTO basic;
            return Reports.TryGetValue(id, out basic) ? basic : null;
        }

        public static ReportFormatDTO GetReportFormatByID(string id)
        {
            ReportFormatDTO format;
            return ReportFormats.TryGetValue(id, out format) ? format : null;
        }

        public static List<ReportKeyWordsDTO> GetAllKeyWords()
        {
            return new List<ReportKeyWordsDTO>(AllKeyWords);
        }

        public static List<ReportKeyWordsDTO> GetAllKeyWords(ReportSubSysDTO subSys)
        {
            return GetAllKeyWords();
        }

        public static bool CreateTemplateKeyWords(List<ReportKeyWordsDataDTO> keyWords)
        {
            Saved.Add(keyWords);
            return true;
        }

        public static bool DelTemplateKeyWords(string templateId)
        {
            Saved.Add(templateId);
            return true;
        }

        public static bool HasSameReport(string templateId, List<ReportKeyWordsDataDTO> keyWords)
        {
            return SameReport != null && SameReport(templateId, keyWords);
        }

        public static List<ReportKeyWordsDataDTO> GetTemplateKeyWords(object id)
        {
            List<ReportKeyWordsDataDTO> keys;
            return KeyWords.TryGetValue((string)id, out keys) ? keys : new List<ReportKeyWordsDataDTO>();
        }

        public static List<ReportKeyWordsDataDTO> GetReportKeyValue(object id)
        {
            return GetTemplateKeyWords(id);
        }
    }
}
