/*
 * Describes one table to synchronise as a plain mutable record of table name, field list, filter,
 * sync type and optional SQL text, all held as strings with no validation, and lets it be copied
 * through ICloneable. A small enum next to it numbers two data formats.
 */
using System;

namespace Ufida.T.EAP.Sync.DTO
{
    public class SyncTableInfo : System.ICloneable
    {
        private string _name;
        private string _fields;
        private string _where;
        private string _synctype;
        private string _sql;
        /// <summary>
        /// 表名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 字段列表
        /// </summary>
        public string Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }
        /// <summary>
        /// 过滤条件
        /// </summary>
        public string Where
        {
            get { return _where; }
            set { _where = value; }
        }

        /// <summary>
        /// 同步类型,0代表正常，1代表只取期初的业务表，2代表除主表外，其他业务表取期初2001-01-01
        /// </summary>
        public string Synctype
        {
            get { return _synctype; }
            set { _synctype = value; }
        }

        /// <summary>
        /// sql则按sql优先
        /// </summary>
        public string SQL
        {
            get { return _sql; }
            set { _sql = value; }
        }
        /// <summary>
        /// Copies all five properties into a new instance; because strings are immutable, later
        /// changes to either object's properties do not affect the other. It returns object, so
        /// callers cast the result back to SyncTableInfo.
        /// </summary>
        public object Clone()
        {
            SyncTableInfo obj = new SyncTableInfo();
            obj.Name = this.Name;
            obj.Fields = this.Fields;
            obj.Where = this.Where;
            obj.Synctype = this.Synctype;
            obj.SQL = this.SQL;
            return obj;
        }

    }
    /// <summary>
    /// Values start at 1, so default(DataType), which is 0, matches no named member.
    /// </summary>
    public enum DataType
    {
        sqlite = 1,
        json = 2
    }
}
