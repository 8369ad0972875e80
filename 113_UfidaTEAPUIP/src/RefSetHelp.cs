/*
 * Fetches the reference set table for a data-source key from the IRefSetService supplied by the
 * service factory, passing null as the second argument.
 */
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.PopupSelect;
using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.UIP
{
    public class RefSetHelp
    {

        private static IColumnSetService columnSetService = (IColumnSetService)Ufida.T.EAP.Aop.ServiceFactory.getService();

        private static IRefSetService refSetService = (IRefSetService)Ufida.T.EAP.Aop.ServiceFactory.getService();



        public static UFTable GetRefSetTable(string strRefDataSourceKey)
        {
            return refSetService.GetRefSetTableByDataSourceKey(strRefDataSourceKey, null);
        }
    }
}
