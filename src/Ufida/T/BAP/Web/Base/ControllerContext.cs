using System.Collections.Generic;
using System.Web.UI;
using Ufida.T.BAP.Web.Config;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// What a page hands its controller when the controller is set up: the page (view) it drives,
    /// the page's view name and its controls under the keys the page gives them.
    /// </summary>
    public class ControllerContext
    {
        public Page View { get; set; }

        public string ViewName { get; set; }

        public Dictionary<string, Control> Controls { get; set; }

        /// <summary>
        /// The configuration of the page's module, subsystem and controller.
        /// </summary>
        public ModuleElement ConfigModule { get; set; }

        public SubsystemElement ConfigSubsystem { get; set; }

        public ControllerElement ConfigController { get; set; }
    }
}
