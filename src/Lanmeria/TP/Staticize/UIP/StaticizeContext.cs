using System;
using System.Collections.Generic;

namespace Lanmeria.TP.Staticize.UIP
{
    /// <summary>
    /// 静态化上下文: the request of one page to staticize, its template and parts, and how its
    /// file is named and kept.
    /// </summary>
    public class StaticizeContext
    {
        public StaticizeContext()
        {
            Parts = new List<StaticizePart>();
            TempFileNameFactors = new List<string>();
            TempFileNamePrefix = string.Empty;
        }

        /// <summary>
        /// The template URL as requested.
        /// </summary>
        public string OriginalUrl { get; set; }

        public Uri RequestUrl { get; set; }

        /// <summary>
        /// 模板内容
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// The template URL's parameters.
        /// </summary>
        public Dictionary<string, object> RequestParams { get; set; }

        /// <summary>
        /// The resources (scripts, styles, dynamic pages, inline results) the page is built from.
        /// </summary>
        public List<StaticizePart> Parts { get; set; }

        /// <summary>
        /// The dynamic part being read.
        /// </summary>
        public StaticizePart CurrentPart { get; set; }

        /// <summary>
        /// Whether an existing file is looked for before the template is rendered.
        /// </summary>
        public bool IsFindTempFileFirst { get; set; }

        /// <summary>
        /// Values that, besides the parts' versions, name the page's file.
        /// </summary>
        public List<string> TempFileNameFactors { get; set; }

        public string TempFileNamePrefix { get; set; }

        /// <summary>
        /// Whether the file is shared by all users (else kept in the user's folder).
        /// </summary>
        public bool IngoreAuth { get; set; }

        /// <summary>
        /// Whether the file is shared by all pages (else kept in the page's folder).
        /// </summary>
        public bool IngorePageName { get; set; }
    }
}
