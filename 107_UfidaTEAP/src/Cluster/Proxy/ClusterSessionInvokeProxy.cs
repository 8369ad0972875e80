/*
 * Offers per-session buffer store, remove and fetch calls; storing and removing have no effect,
 * and getBuffer always returns null.
 */
using Ufida.T.EAP.Logging;
namespace Ufida.T.EAP.Cluster.Proxy
{
	public class ClusterSessionInvokeProxy
    {
        public void setBuffer(string sessionid, byte[] value)
        { return; }
        public void removeBuffer(string sessionid)
        {return;}
        public byte[] getBuffer(string sessionid)
        { return null; }
    }
}
