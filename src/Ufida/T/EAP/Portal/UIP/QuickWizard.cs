using System.Collections.Generic;
using Ufida.T.EAP.Utils;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The guide wizards of the menus and whether the signed-in user still sees each.
    /// </summary>
    public class QuickWizard
    {
        private readonly IUserOption options = BusinessHelper.GetService<IUserOption>();

        /// <summary>
        /// The wizards of the user: each with its code and text.
        /// </summary>
        public List<Dictionary<string, object>> GetAllWizard()
        {
            return PortalServer.Instance.GetAllWizard() ?? new List<Dictionary<string, object>>();
        }

        /// <summary>
        /// Whether the wizard of the menu shows: until the user turns it off.
        /// </summary>
        public bool HasWizard(string code, string pcode)
        {
            return options.GetOptionInfo(Key(code, pcode)) != "0";
        }

        public bool SetWizard(string code, string pcode, int isShow)
        {
            options.SetOptionInfo(Key(code, pcode), isShow == 0 ? "0" : "1");
            return true;
        }

        private static string Key(string code, string pcode)
        {
            return "Wizard_" + pcode + "_" + code;
        }
    }
}
