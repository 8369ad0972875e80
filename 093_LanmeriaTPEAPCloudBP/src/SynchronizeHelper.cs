/*
 * Runs the customer synchronization for one table and hands the greatest PKID to the AfterSync
 * callback; FetchMaxTS comes after Synchronize because maxTS is only reset there.
 */
using System;
using System.Data;
using Ufida.T.EAP.DataStruct.Context;

namespace Lanmeria.TP.EAP.Cloud.BP {
    public class SynchronizeHelper {
        public void Synchronize(AccountStruct accStruct, DataTable table, string lastts, Action<string> AfterSync) {
            SynchronizeBase SyncInstance = new SynchronizeFactory().GetSyncInstance("SynchronizeCustomer");
            SyncInstance.Synchronize(accStruct, table, lastts);
            AfterSync(SyncInstance.FetchMaxTS());
        }
    }
}
