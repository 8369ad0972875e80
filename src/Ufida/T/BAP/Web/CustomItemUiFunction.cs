using System.Collections.Generic;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.ObjectInfo;

namespace Ufida.T.BAP.Web
{
    /// <summary>
    /// The functions of a page whose toolbar the page gives itself, button by button.
    /// </summary>
    public class CustomItemUiFunction : FunctionStates
    {
        private readonly List<ToolbarItemInfo> items = new List<ToolbarItemInfo>();

        public void AddItem(ToolbarItemInfo item)
        {
            items.Add(item);
        }

        /// <summary>
        /// The buttons as the script array the client toolbar is created from.
        /// </summary>
        public string GetScript()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(items);
        }
    }
}
