namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The children of a control of the Lanmeria.EAP.TSystem namespace: ASP.NET's own collection.
    /// </summary>
    public class ControlCollection : System.Web.UI.ControlCollection
    {
        public ControlCollection(Control owner)
            : base(owner)
        {
        }
    }
}
