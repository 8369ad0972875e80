namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// The measure of a Unit, with the values of ASP.NET's own names.
    /// </summary>
    public enum UnitType
    {
        Pixel = (int)System.Web.UI.WebControls.UnitType.Pixel
    }
}
