/*
 * Customer synchronization built on SynchronizeBase that adds no behavior of its own, so a run
 * serializes the table, resets maxTS and keeps the base header and hook defaults.
 */
using System;

using Ufida.T.EAP.BE;
using Ufida.T.EAP.Cache;
using Ufida.T.EAP.DataExchange;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Net;
using Ufida.T.EAP.NetJoin.Utility;
using Ufida.T.EAP.DataStruct.Context;
using System.Data;

namespace Lanmeria.TP.EAP.Cloud.BP {
    public class SynchronizeCustomer : SynchronizeBase {

        /// <summary>
        /// 同步云端客户数据
        /// </summary>
        /// <param name="accData">云端企业账套</param>
        /// <param name="data">基础客户信息表</param>
        /// <param name="lastts">云端上次同步客户信息中最大的生成时间</param>
        public override void Synchronize(AccountStruct accData, DataTable data, String lastts) {
            // Delegates wholly to the base, so serialization and SyncData run in the base order.
            base.Synchronize(accData, data, lastts);
            return;
        }

        /// <summary>
        /// 历史数据同步，用于初始化客户端数据，将客户端的数据恢复到一开始的状态
        /// </summary>
        protected override void AddHistoryData() {
            
        }
    }
}
