// The AjaxPro replacement (stubs/AjaxPro): the name under which some parts (084) call Utility.
using System;

namespace AjaxPro
{
    public static class Utility_DALDAVEL
    {
        public static void RegisterTypeForAjax(Type type)
        {
            Utility.RegisterTypeForAjax(type);
        }

        public static void RegisterTypeForAjaxNonDefaultScript(Type type)
        {
            Utility.RegisterTypeForAjaxNonDefaultScript(type);
        }
    }
}
