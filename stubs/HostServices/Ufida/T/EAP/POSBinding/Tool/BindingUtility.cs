// Stand-in for the POS binding tool (not rebuilt): it unregisters the cloud enterprise of the
// account set from the POS cloud service. No POS service is reached from here, so nothing is bound
// and unregistering has nothing to undo.
namespace Ufida.T.EAP.POSBinding.Tool
{
    public class BindingUtility
    {
        public bool Unregister(string orgId, string accountId, string shopId, string appKey, string appSecret)
        {
            return true;
        }
    }
}
