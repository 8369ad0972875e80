namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// A controller that drives a generic page (MelverelPage): the page hands it its context
    /// (itself, its controls and its view name) and the controller sets the page up.
    /// </summary>
    public interface IController
    {
        void Process(ControllerContext context);
    }
}
