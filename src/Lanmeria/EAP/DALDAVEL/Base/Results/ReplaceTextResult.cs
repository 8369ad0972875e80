namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    /// <summary>
    /// Result that puts a text into the page's markup in place of the placeholder named by its
    /// id ("{" + Id + "}").
    /// </summary>
    public class ReplaceTextResult : IControlResult
    {
        public string Id { get; set; }
        public string TypeName
        {
            get
            {
                return typeof(ReplaceTextResult).Name;
            }
        }

        public string Text { get; set; }
    }
}
