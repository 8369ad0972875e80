namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// The base of data-listing controls: ASP.NET's own (its IsBindableType tells the field types
    /// a list shows).
    /// </summary>
    public abstract class BaseDataList : System.Web.UI.WebControls.BaseDataList
    {
    }
}
