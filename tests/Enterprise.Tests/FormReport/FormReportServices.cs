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
    }
}
