/*
 * Result holding a Content string, with Id defaulting to "header".
 */
namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class HeaderResult : IControlResult
    {
        /// <summary>
        /// Initialised per instance; a caller may overwrite it.
        /// </summary>
        public string Id { get; set; } = "header";
        public string TypeName
        {
            get
            {
                return typeof(HeaderResult).Name;
            }
        }

        public string Content { get; set; }
    }
}
