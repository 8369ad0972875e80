using System.Web.UI;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// What a page hands its controller when the controller is set up: the page (view) it drives.
    /// </summary>
    public class ControllerContext
    {
        public Page View { get; set; }
    }
}
