/*
 * Template for synchronizing a DataTable. Synchronize stores the previous timestamp and the table,
 * turns the rows into JSON blocks through a TSerialize with block size 5000, and then calls the
 * overridable SyncData hook. FetchMaxTS afterwards reports the greatest PKID value in the table;
 * it is computed once and cached in maxTS. Subclasses can override SyncData, AddHistoryData,
 * Serialize and CreateHttpHeader, and every call to Synchronize replaces the stored state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ufida.T.EAP.BE;
using Ufida.T.EAP.Cache;
using Ufida.T.EAP.DataExchange;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Net;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.NetJoin.Interface;
using System.Web;
using Ufida.T.EAP.NetJoin.Utility;


namespace Lanmeria.TP.EAP.Cloud.BP {
    public abstract class SynchronizeBase {
        private THttp http;             //体系云http请求

        private TSerialize serializer;  //序列化组件
        protected string lastTS;        //客戶端云上同步的客户信息中最大的生成时间
        protected DataTable syncData;   //同步回来的数据
        protected List<string> jsonList;// 序列化过后的键值
        protected string maxTS;         //前台执行完了同步之后得到的最大生成时间

        public enum DataStatus {
            Create = 1,
            Delete = 2
        }/// <summary>
         /// 同步的系统方法，进行序列化和保存等操作
         /// </summary>
         /// <param name="accData"></param>
         /// <param name="data"></param>
         /// <param name="lastts"></param>
        public virtual void Synchronize(AccountStruct accData, DataTable data, string lastts) {
            lastTS = lastts;
            // A new serializer for each run; OnSerialize fills jsonList before SyncData runs, so
            // an override of SyncData can read it.
            serializer = new TSerialize(5000);
            syncData = data;
            OnSerialize();
            // The base SyncData resets maxTS to an empty string, which FetchMaxTS treats as not
            // yet computed; an override that skips base.SyncData leaves maxTS null, and FetchMaxTS
            // then throws.
            SyncData();
        }

        /// <summary>
        /// 获取请求头
        /// </summary>
        protected virtual Dictionary<string, string> CreateHttpHeader() {
            // Identifies the organization by ExecutionContext.GetOid() and marks the caller as the
            // client; overrides can add further headers.
            return new Dictionary<string, string>() { 
                { "oid", ExecutionContext.GetOid() },
                { "X-EA-From", "client" }
            };
        }

        /// <summary>
        /// 历史数据同步，用于初始化客户端数据，将客户端的数据恢复到一开始的状态
        /// </summary>
        protected virtual void AddHistoryData() {           
        }

        /// <summary>
        /// 获取体系侧最大时间戳
        /// </summary>
        /// <returns></returns>
        public string FetchMaxTS() {
            // Computes only while maxTS is empty; once set, later calls return the cached value.
            if (maxTS.Equals("")) {
                if (HasTsCloumn()) {
                    // Starts from fourteen zeros and keeps the larger PKID by ordinal string
                    // comparison, so values compare as text: of '99' and '120', '99' wins. With no
                    // rows the result is the fourteen zeros, and without a PKID column maxTS stays
                    // empty.
                    string nowMaxTs = "00000000000000";
                    for (int i = 0; i < syncData.Rows.Count; i++) {
                        string rowTs = syncData.Rows[i]["PKID"].ToString();
                        if (string.CompareOrdinal(rowTs, nowMaxTs) > 0) {
                            nowMaxTs = rowTs;
                        }
                    }
                    maxTS = nowMaxTs;
                }
            }
            return maxTS;
        }

        /// <summary>
        /// 判断生成时间字段在不在这张表中
        /// </summary>
        /// <returns></returns>
        private bool HasTsCloumn() {
            return syncData != null && syncData.Columns.Contains("PKID");
        }

        /// <summary>
        /// 序列化
        /// </summary>
        protected virtual void Serialize() {
            return;
        }

        /// <summary>
        /// 数据同步相关操作（2016-1-25，数据同步）
        /// </summary>
        protected virtual void SyncData() {
            maxTS = "";
        }

        /// <summary>
        /// DataTable 转化成 Json 对象
        /// </summary>
        private void OnSerialize() {
            if (syncData.Rows.Count >= 0) {
                CreateSerialize();
            }
        }

        /// <summary>
        /// 集合转化成JSON对象
        /// </summary>
        private void CreateSerialize() {
            // The account argument is passed as null; on any exception jsonList keeps its previous
            // value, which is null for a fresh instance.
            try {            
                // 创建序列化对象 
                jsonList = serializer.SerializeToJson(syncData, null);
            }
            catch (Exception ex) {
            }
        }

    }
}
