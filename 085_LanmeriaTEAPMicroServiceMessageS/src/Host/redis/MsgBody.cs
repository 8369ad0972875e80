/*
 * Plain data record for a message, plus its SyncType codes. The parameterized constructor stamps a
 * new GUID ID and a local creation time with milliseconds, stores the SyncType as its integer in
 * RuleID (SyncCache becomes 2), and copies the other arguments, with tablename going into MsgType.
 * StackExchangeRedisMessageManager publishes lists of these as JSON and remembers each one's ID
 * and Createtime.
 */
using System;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.redis
{
    public enum SyncType
    {
        /// <summary>
        /// 实体记录
        /// </summary>
        SyncRecord = 1,
        /// <summary>
        /// 实体原始数据
        /// </summary>
        SyncCache = 2,
        SyncAllExceptORM = 3,
        SyncAllCache = 4,
        SyncRegion = 5
    }

    public class MsgBody
    {
        public string ID;
        public string Name;
        public int RuleID;
        public string MsgType;
        public string Createtime;
        public string Version;
        /// <summary>
        /// TemplateParamValues and Keys hold references to the caller's arrays, not copies.
        /// </summary>
        public string[] TemplateParamValues;
        public object[] Keys;
        public string KeyType;
        //当前发布失败次数
        public int FailCount { get; set; }
        public MsgBody() { }
        /// <summary>
        /// 根据传入的条件生成一个内容填充了的消息实体
        /// </summary>
        /// <param name="syncType">同步类型</param>
        /// <param name="recordIDs">主键ID</param>
        /// <param name="templateArgs">模板参数值</param>
        /// <param name="tablename">表名</param>
        /// <param name="name">消费者</param>
        public MsgBody(SyncType syncType, object[] recordIDs, string[] templateArgs,string keyType, string tablename, string name)
        {
            Createtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            ID = Guid.NewGuid().ToString();
            RuleID = (int)syncType;
            Keys = recordIDs;
            KeyType = keyType;
            MsgType = tablename;
            Name = name;
            TemplateParamValues = templateArgs;
        }
    }
}
