/*
 * Builds SortedList maps of language names to codes. GetLanguageList returns a new list.
 * FillLanguages adds one Name-to-Code entry for each LanguageInfo it is given.
 */
using System.Collections.Generic;
using System.Web;
using System.Collections;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Portal.DTO;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.UIP.UFControl;
using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Privilege.DTO;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.Util;
using Ufida.T.UIP.Sm.Cache;
using Ufida.T.EAP.IDesktop.DTO;
using Ufida.T.EAP.Message.Interface;
using Ufida.T.EAP.Message.DTO.Query;
using Ufida.T.EAP.Interface;
using Ufida.T.UFO.BCF.Util;
using Ufida.T.UFO.BCF;

namespace Ufida.T.EAP.Login
{
    public class LanguageManager
    {
        public LanguageManager()
        {
        }

        public static System.Collections.SortedList GetLanguageList()
        {
            System.Collections.SortedList lst = new System.Collections.SortedList();


            Ufida.T.EAP.Interface.ILanguageService service = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.EAP.Interface.ILanguageService;

            return lst;
        }


        /// <summary>
        /// Adds entries to the list passed by reference. A repeated Name makes SortedList.Add throw
        /// ArgumentException, and entries added before the throw stay in the list. A null languages
        /// argument fails at the foreach.
        /// </summary>
        private static void FillLanguages(ref System.Collections.SortedList lst, System.Collections.Generic.IList<Ufida.T.EAP.SystemObject.LanguageInfo> langusges)
        {
            foreach (Ufida.T.EAP.SystemObject.LanguageInfo vo in langusges)
            {
                lst.Add(vo.Name, vo.Code);
            }
        }
    }
}
