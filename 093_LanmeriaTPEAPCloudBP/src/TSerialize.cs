/*
 * Cuts a DataTable into blocks of a fixed row count and turns each block into a JSON string of
 * rows. The block structure and column list come from the metadata cache, looked up by the
 * comma-separated names in TableName. GenerateTable supplies an empty table to collect a block,
 * FetchColumn supplies the ordered column names, and GenerateData copies each row's values into a
 * SerialItem. SerializeToJson drives the loop, serializes each SerialItem with
 * JavaScriptSerializer and disposes the block tables once done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;
using Ufida.T.EAP.MetaData;
using Ufida.T.EAP.BE;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Cache;
using Ufida.T.EAP.MetaDataCache;
using Ufida.T.EAP.MetaData.Common;
using Ufida.T.EAP.NetJoin.Utility;
using Ufida.T.EAP.Net;


namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// 读取 datatable的数据，转化成Json数据
    /// </summary>
    public class TSerialize
    {
        /// <summary>
        /// Block size in rows; when positive, every JSON string except possibly the last holds
        /// exactly this many rows.
        /// </summary>
        private int size;

        public TSerialize(int blockSize)
        {
            this.size = blockSize;
        }

        /// <summary>
        /// 从这里开始判断一次同步的数据量大小
        /// 获得json序列化后的
        /// </summary>
        /// <param name="bigTable">序列化前的临时对象</param>
        /// <param name="accountStruct">账套信息</param>
        /// <returns>序列化后的json对象</returns>
        public List<string> SerializeToJson(System.Data.DataTable bigTable, AccountStruct accountStruct)
        {
            // A null result means no name in TableName is known to the metadata cache, and the
            // whole call then returns null.
            System.Data.DataTable temp = GenerateTable(bigTable);    //复制table的结构
            if (temp == null) return null;
            List<DataTable> temptables = new List<DataTable>();
            temptables.Add(temp);
            List<string> jsons = new List<string>();    //传给接受者的json对象，接受者读取前清理缓存
            int index = 0;
            // index always equals j, so rows are copied in source order, one per iteration.
            for (int j = index; j < bigTable.Rows.Count; j++)   //这个循环过后完成读取需要同步的表
            {
                temp.Rows.Add(bigTable.Rows[index].ItemArray);  //复制行的结构 ， index用于定位bigTable的行
                index++;
                if (bigTable.Rows.Count - index <= this.size)    //当剩余的数据行数小于一定数值时则不继续分块
                {
                    if (temp.Rows.Count == 0)    //判断是否可以不继续分块
                    {
                        temp = GenerateTable(bigTable);  //重新建表用于存储分块后的数据
                        if (temp != null)
                            temptables.Add(temp);
                        else
                            return null;
                    }
                }
                // Worked example with size 100 and 250 rows: blocks close after rows 100 and 200,
                // and the 50 left are serialized after the loop, giving three strings; with size 0
                // or less the count never matches and all rows form one block.
                if (temp != null && temp.Rows.Count == this.size)    //循环结束前判断是否还有剩余的数据不够分块规模
                {
                    SerialItem items = GenerateData(temp, FetchColumn(bigTable), accountStruct); //获得缓存中json的列名
                    jsons.Add(new JavaScriptSerializer().Serialize(items).ToString());    //首行固定为字段
                    temp = GenerateTable(bigTable);  //重新建表用于存储分块后的数据，重置缓存
                    if (temp != null)
                        temptables.Add(temp);
                    else
                        return null;
                }
            }                
            // A block that is still empty here adds no string to the result.
            if (temp.Rows.Count != 0)       //循环完成后再次判断是否有剩余数据还没有序列化
            {
                    SerialItem items = GenerateData(temp, FetchColumn(bigTable), accountStruct);
                    jsons.Add(new JavaScriptSerializer().Serialize(items));    //首行固定为字段
            }
            // Every block table, including the one last being filled, was recorded in temptables,
            // so all are disposed before returning.
            foreach (var table in temptables)
            {
                table.Dispose();
            }
            return jsons;
        }

        /// <summary>
        /// 生成json数据
        /// </summary>
        /// <param name="table"></param>
        /// <param name="columns"></param>
        /// <param name="accData"></param>
        /// <returns></returns>
        private SerialItem GenerateData(System.Data.DataTable table, String columns, AccountStruct accData)
        {
            SerialItem item = new SerialItem();
            item.customerlist = new string[table.Rows.Count][];
            int i = 0;
            // columns ends with a comma, so the last character is dropped before splitting; each
            // "Type.Column" entry is then cut to the text after its first dot, which must match a
            // column name in the block table.
            string[] vs = columns.Substring(0, columns.Length - 1).Split(',');
            for (int index = 0; index < vs.Length; index++)
            {
                vs[index] = vs[index].Split('.')[1];
            }
            foreach (System.Data.DataRow row in table.Rows)
            {
                string[] rowcontents = new string[vs.Length];
                for (int j = 0; j < vs.Length; j++)
                {
                    // Values are stored as strings in FetchColumn order; DBNull.Value converts to
                    // an empty string.
                    rowcontents[j] = row[vs[j]].ToString();
                }
                item.customerlist[i] = rowcontents;
                i++;
            }
            return item;
        }

        /// <summary>
        /// 获得table字段 
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private string FetchColumn(System.Data.DataTable table)
        {
            // Each comma-separated name in TableName is tried in turn against the metadata cache.
            string[] vs = table.TableName.Split(',');
            int i = 0;
            string columns = "";
            IMetadata data = CacheManagerBase.GetCache<IMetadata>(CacheManager.CACHE_METADATA);
            for (; i < vs.Length; i++)
            {
                //改变了原本EA使用的路径模式，避免在其他厂商改变资源路径时找不到原来的路径
                KeyStruct ks = data.GetKeyStructByDataTable(vs[i]);
                if (null != ks)
                {
                    // The key column comes first; if the KeyStruct has no fields only it is added
                    // and the next name is tried, so key columns of several names can accumulate.
                    columns += ks.TableObjKey.KeyTypeName + "." + ks.KeyField.ColumnName + ",";

                    FieldCollection field = data.GetFieldsByKeyStruct(ks);
                    if (field != null && !field.IsEmpty)
                    {                      
                        for (int j = 0; j < field.Count; j++)
                        {
                            columns += ks.TableObjKey.KeyTypeName + "." + field[j].ColumnName + ",";
                        }
                        // The first name with a non-empty field list ends the search.
                        break;
                    }
                }                
            }
            string[] vs1 = columns.Split(',');
            // Because the string ends with a comma, the last element of vs1 is empty and the scan
            // starts one before it, removing trailing _StateCreator columns; e.g.
            // "T.Id,T.Name,T._StateCreator," loses "T._StateCreator," and stops at T.Name, keeping
            // the trailing comma GenerateData strips.
            for (int j = vs1.Length - 2; j > -1; j--)
            {
                string[] vs2 = vs1[j].Split('.');
                if (!vs2[1].Equals("_StateCreator"))
                {
                    break;
                }
                columns = columns.Substring(0, columns.Length - vs1[j].Length - 1);
            }
            return columns;
        }

        /// <summary>
        /// 将原本的table拆分成几个小的table
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private List<System.Data.DataTable> SplitTable(System.Data.DataTable table)
        {
            List<System.Data.DataTable> tables = new List<System.Data.DataTable>();  //生成n个小的table
            int n = table.Rows.Count / this.size;
            n = (table.Rows.Count % this.size == 0) ? n : n + 1;
            for (int i = 0; i < n; i++)
            {
                System.Data.DataTable temp = table.Copy();
                temp.Clear();    //清空table中的数据
                tables.Add(temp);    //复制d_table的结构
            }
            for (int i = 0, index = 0; i < tables.Count; i++)  //这个循环过后完成读取需要同步的表
            {
                for (int j = index; j < table.Rows.Count; j += this.size)
                {
                    tables[i].Rows.Add(table.Rows[index].ItemArray);  //复制行的结构
                    index++;
                    if (tables[i].Rows.Count == 100)    //资源文件中固定的大小
                    {
                        i++;
                    }
                }
            }
            return tables;
        }

        /// <summary>
        /// 返回指定表的结构
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private System.Data.DataTable GenerateTable(System.Data.DataTable table)
        {
            // Returns the TableObj of the first name found in the metadata cache, or null when
            // none is; SerializeToJson fills each returned table with one block of rows.
            string[] vs = table.TableName.Split(',');
            int i = 0;
            for (; i < vs.Length; i++)
            {

                //改变了原本EA使用的路径模式，避免在其他厂商改变资源路径时找不到原来的路径
                IMetadata data = CacheManagerBase.GetCache<IMetadata>(CacheManager.CACHE_METADATA);
                object cachevalue = data.GetKeyStructByDataTable(vs[i]);
                if (null != cachevalue)
                {
                    return (cachevalue as KeyStruct).TableObj;
                }
            }
            return null;
        }
    }

    #region json对象序列化
    /// <summary>
    /// 序列化用的json对象
    /// </summary>
    internal class SerializeObject
    {
        public String Columns;
        public List<SerialItem> Data;
    }
    #endregion

    #region json对象展开式的数据
    /// <summary>
    /// 发送序列化后的json对象
    /// </summary>
    internal class SerialItem
    {        
        public string orgid;          //组织id
        public string accountid;      //账套id
        /// <summary>
        /// One inner array per row of a block, with values in FetchColumn order.
        /// </summary>
        public String[][] customerlist; //行对象
    }
    #endregion
}
