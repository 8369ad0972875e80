namespace Lanmeria.EAP.DALDAVEL.Base.Contexts
{
    /// <summary>
    /// What a page event (a button's server click) hands back to the client: a code and a
    /// message, such as a script to run.
    /// </summary>
    public class PageEventContext
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
