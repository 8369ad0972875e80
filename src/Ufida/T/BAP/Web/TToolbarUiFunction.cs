using Ufida.T.BAP.Web.Base.ObjectInfo;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.SystemObject;

namespace Ufida.T.BAP.Web
{
    /// <summary>
    /// The toolbar of a function page: the buttons the current user has on the function's menu.
    /// </summary>
    public class TToolbarUiFunction : CustomItemUiFunction, IUiFunction
    {
        public void LoadFunction(string menuCode, int buttonType)
        {
            var buttons = ServiceFactory.getService<IOperationService>().GetButtons(menuCode, buttonType, false);
            if (buttons == null)
            {
                return;
            }
            foreach (ToolButtonInfo button in buttons)
            {
                AddItem(new ToolbarItemInfo { Id = button.Name, Text = button.Title, Enable = true, Visible = true, HasEvent = true });
            }
        }
    }
}
