// Stand-in for the master-data query facade (the product's server of the numbered queries such
// as AA1009, not rebuilt): every query is answered empty, as ServiceStandIn answers the services
// nothing implements.
namespace Ufida.T.EAP.Util
{
    public static class MasterFacade
    {
        public static T QueryInfo<T>(object reqParams) where T : class
        {
            return null;
        }
    }
}
