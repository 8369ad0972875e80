using System;

namespace Ufida.T.BAP.Web.Base.Template
{
    /// <summary>
    /// A row selected on a list: its record, version and place on the page.
    /// </summary>
    [Serializable]
    public class RowInfo
    {
        public object ID { get; set; }

        public string Ts { get; set; }

        /// <summary>
        /// The row's index on the page (0 for the first).
        /// </summary>
        public int? SequenceNumber { get; set; }
    }
}
