/*
 * Pushes a DataTable of base information for one account to the cloud and then records the newest
 * timestamp it contained. Synchronize resolves the account through GetAccountInfo and uses its
 * DatabaseId as the tenant id. It hands the table to EntitySync2CloudHelper.Emit, and only after
 * that call returns does it store the maximum timestamp column value in a hash cache through
 * RecordLatestedTS.
 */
using Ufida.T.EAP.AopBase;
using Ufida.T.EAP.DataStruct.Context;
using System;
using System.Linq;
using System.Data;
using Lanmeria.TP.EAP.ErrInfo.DataSync.EntityDataSync;
using Lanmeria.TP.EAP.Cloud.DTO.Common;
using Lanmeria.TP.EAP.Cloud.Interface;
using Ufida.T.EAP.Cache.Interface.Service;
using Ufida.T.CloudAuthentication.Utility;
using Ufida.T.EAP.Exceptions;

namespace Lanmeria.TP.EAP.Cloud.Service
{
    /// <summary>
    /// 基础信息推送实现类
    /// </summary>
    public class SyncBaseInfoService : ISyncBaseInfo
    {

        #region 方法
        /// <summary>
        /// 同步基础信息
        /// </summary>
        /// <param name="idAccount"></param>
        /// <param name="data"></param>
        public void Synchronize(string idAccount, DataTable data)
        {
            // Ticks are 100-nanosecond units, so a logged cost of 10,000,000 means one second.
            long costTimeFrom = DateTime.Now.Ticks;
            string tableName = data.TableName;
            var accStruct = this.GetAccountInfo(idAccount);//租户信息推送云端
            var iTenantId = (long)accStruct.DatabaseId;
            EntitySync2CloudHelper helper = new EntitySync2CloudHelper(idAccount, iTenantId, iTenantId.ToString(), tableName, data)
            {
                TempTableName = string.Format(EntitySyncConstants.SyncCloudTempTableNameTpl, tableName)
            };
            //开始推送
            helper.Emit();
            var tsCol = data.Columns[EntitySyncConstants.TSColName];
            // Runs only when the table has a timestamp column and at least one row, so an empty
            // push leaves the stored timestamp unchanged.
            if (tsCol != null && data.Rows.Count > 0)
            {
                // Max compares the raw cell objects using their own comparison, so the largest
                // column value is picked first and only then converted to text.
                string maxTS = data.AsEnumerable().Max(i => i[tsCol]).ToString();     
                RecordLatestedTS(accStruct, tableName, maxTS);
            }
            Lanmeria.TP.EAP.SystemLogger.Debug("SyncBaseInfoService.Synchronize--costTime:" + (DateTime.Now.Ticks - costTimeFrom));
        }

        private void RecordLatestedTS(AccountStruct accStruct,string tableName, string maxTS)
        {
            try
            {
                var cacheService = AOP.GetImplementedInterface<ICloudHashCacheService>();
                // Without an account code there is no key to write under, so the method returns
                // and nothing is recorded.
                if (accStruct == null || string.IsNullOrEmpty(accStruct.Code))
                    return;

                string key = RecordKeys.GetBaseInfoTimeStampRecordKey(accStruct.Code);
                // Written as the field tableName under a per-account key with TimeSpan.MaxValue as
                // its lifetime, so each table keeps its own latest timestamp for each account.
                cacheService.SetValue(key, tableName, maxTS,TimeSpan.MaxValue,"云端基础数据推送时间戳");
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failing cache write does not make
                // Synchronize throw after the data has already been pushed.
                SystemLogger.SaveLog("RecordLatestedTS", "SyncBaseInfoService.RecordLatestedTS", ex);
            }
           
        }

        /// <summary>
        /// 获取账套明细
        /// </summary>
        /// <param name="idAccount"></param>
        /// <returns></returns>
        private AccountStruct GetAccountInfo(string idAccount)
        {

            string lst_cacheKey_cloud = AccountInfoKey.CreateKey_AccCode(idAccount);
            string cachedAccount = Ufida.T.CloudAuthentication.Utility.CacheUtility.Get(Ufida.T.CloudAuthentication.Utility.CacheName.LOCALCACHE,
                lst_cacheKey_cloud);
            AccountStruct localaccInfo = null;
            // The lookup by account code is tried only when the local cache holds a non-empty
            // entry under the account key.
            if (!string.IsNullOrEmpty(cachedAccount))
            {
                localaccInfo = AccountInfo.Instance().GetAccountStructByAccCode(idAccount);
            }
            // Falls back to the direct account lookup when the cache entry was empty or the lookup
            // by code returned null.
            if (localaccInfo == null)
            {
                localaccInfo = Ufida.T.EAP.DataStruct.Context.AccountInfo.Instance().GetAccountInfo(idAccount);
            }
            return localaccInfo;
        }
        #endregion
    }
}
