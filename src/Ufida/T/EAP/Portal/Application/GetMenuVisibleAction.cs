using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Portal.Interface;

namespace Ufida.T.EAP.Portal.Application
{
    /// <summary>
    /// Tells whether the menu of the code is shown enabled.
    /// </summary>
    public class GetMenuVisibleAction
    {
        public string MenuCode { get; set; }

        public bool Execute()
        {
            return ServiceFactory.getService<IPortalSet>().CheckMenuVisibilityByCode(MenuCode);
        }
    }
}
