using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 关键字: a keyword the account offers, its name and caption.
    /// </summary>
    [Serializable]
    public class ReportKeyWordsDTO
    {
        public int ID { get; set; }

        public string KeyName { get; set; }

        public string KeyText { get; set; }
    }
}
