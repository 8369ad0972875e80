/*
 * Returns a new SynchronizeCustomer whatever instance name is passed.
 */
namespace Lanmeria.TP.EAP.Cloud.BP {
    public class SynchronizeFactory {
        public SynchronizeBase GetSyncInstance(string instanceName) {
            return new SynchronizeCustomer();
        }
    }
}
