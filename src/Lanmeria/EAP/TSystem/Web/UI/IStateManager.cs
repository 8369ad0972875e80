namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// An object that keeps its state in the view state: ASP.NET's own contract.
    /// </summary>
    public interface IStateManager : System.Web.UI.IStateManager
    {
    }
}
