/*
 * Exposes page code-behind with one AjaxPro call that supplies localized text for the multi-batch
 * page.
 */
using Ufida.T.EAP.UIP.Base;
using AjaxPro;
using System.Collections.Generic;
using Ufida.T.SCM.Base;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.UIP.WebComponents.Grid;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Aop;

namespace Ufida.T.UA
{   
    [AjaxNamespace("MultiBatch")]
    public class MultiBatch : BasePage
    {        
        [AjaxMethod()]
        public object GetDynamicValues()
        {
            // Reads three strings from the SCM global resources for the current UI culture. They
            // are returned under the keys the page uses: Title, button1 and label1.
            return new Dictionary<string, object>
            {
                {"Title",GetGlobalResourceObject("SCM", "MultiBatchTitle").ToString()},
                {"button1", GetGlobalResourceObject("SCM","btnOK").ToString()},
                {"label1",GetGlobalResourceObject("SCM","MultiBatchMessage").ToString()}
            };
        }
    }
}
