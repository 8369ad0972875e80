using Lanmeria.EAP.TSystem.Web.UI;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    /// <summary>
    /// A snapshot that is filled from a control.
    /// </summary>
    public interface IValueInjection
    {
        void InjectFrom(Control control);
    }
}
