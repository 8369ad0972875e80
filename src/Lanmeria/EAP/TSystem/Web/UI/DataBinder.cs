namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// Reads a property path of a data item, as ASP.NET's data binder does.
    /// </summary>
    public static class DataBinder
    {
        public static object Eval(object container, string expression)
        {
            return System.Web.UI.DataBinder.Eval(container, expression);
        }
    }
}
