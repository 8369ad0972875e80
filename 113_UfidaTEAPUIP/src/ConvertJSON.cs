/*
 * Rebuilds ADO.NET DataTables from AjaxPro JavaScriptObject payloads that carry a Rows array and,
 * for the overloads without a schema, a Columns array of Name and __type entries. Every overload
 * walks the rows and reads each cell's raw JSON text by column name. It strips the surrounding
 * quote characters from non-Boolean values and maps Boolean text to true or false. It then builds
 * a Guid or calls Convert.ChangeType for the column's type. Overloads taking dtSchema use that
 * table's cloned columns instead of the payload's, and overloads taking filterFieldList skip the
 * listed fields. Any exception is rethrown, so one bad cell fails the whole conversion.
 */
using System;
using System.Data;
using Ufida.T.EAP.SystemObject;
using AjaxPro;
using System.Collections.Generic;


namespace Ufida.T.EAP.UIP
{
    public class ConvertJSON
    {
        #region 将JSONObject转换为DataTable
        /// <summary>
        /// 将JSONObject转换为DataTable
        /// </summary>
        /// <param name="dtAjax"></param>
        /// <returns></returns>
        public static DataTable ConvertJSONObjectToDataTable(JavaScriptObject dtAjax)
        {
            DataTable dt = new DataTable();
            try
            {
                // Column names and type names arrive as quoted JSON text, so all double quotes are
                // removed first. The cleaned __type must be a name Type.GetType can resolve, such
                // as System.Int32 or System.String.
                foreach (JavaScriptObject column in (dtAjax["Columns"] as JavaScriptArray))
                {

                    DataColumn dc = new DataColumn(column["Name"].Value.Replace("\"", ""), Type.GetType(column["__type"].Value.Replace("\"", "")));
                    dt.Columns.Add(dc);
                }
                foreach (JavaScriptObject row in (dtAjax["Rows"] as JavaScriptArray))
                {
                    DataRow rowData = dt.NewRow();
                    foreach (DataColumn column in dt.Columns)
                    {
                        // A null or missing value leaves the cell empty.
                        if (row[column.ColumnName] == null)
                        {
                            continue;
                        }
                        string value = row[column.ColumnName].Value;
                        // Non-Boolean values still carry their JSON quotes, so the first and last
                        // characters are dropped: a raw value of "42" becomes 42 before
                        // conversion. A value shorter than two characters makes Substring throw.
                        if (column.DataType != typeof(Boolean))
                        {
                            value = value.Substring(1, value.Length - 2);
                        }
                        else
                        {
                            // Boolean cells are matched by substring on the lowercased text, so
                            // true, "True", 1 and even 10 all give true, while false, 0 or any
                            // other text give false.
                            if (value.ToLower().IndexOf("true") > -1 || value.ToLower().IndexOf("1") > -1)
                            {
                                value = "true";
                            }
                            else
                            {
                                value = "false";
                            }
                        }
                        // Guid columns are built with the Guid constructor. An empty string after
                        // stripping skips both branches and leaves the cell at its default DBNull.
                        if (column.DataType.ToString() == "System.Guid" && !string.IsNullOrEmpty(value))
                        {
                            rowData[column.ColumnName] = new System.Guid(value);
                        }
                        else if (!string.IsNullOrEmpty(value))
                        {
                            // Convert.ChangeType parses with the current culture, so numbers and
                            // dates must be formatted to match it.
                            rowData[column.ColumnName] = Convert.ChangeType(value, column.DataType);
                        }
                    }
                    // The row is added even when every cell was skipped, giving a row of DBNull
                    // values.
                    dt.Rows.Add(rowData);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Works like the first overload, except that column definitions whose cleaned name appears
        /// in filterFieldList are never created, so those fields are missing from the result.
        /// filterFieldList must not be null.
        /// </summary>
        public static DataTable ConvertJSONObjectToDataTable(JavaScriptObject dtAjax, List<string> filterFieldList)
        {
            DataTable dt = new DataTable();
            string key = string.Empty;
            try
            {
                foreach (JavaScriptObject column in (dtAjax["Columns"] as JavaScriptArray))
                {
                    string fieldName = column["Name"].Value.Replace("\"", "");
                    if (filterFieldList.Contains(fieldName))
                    {
                        continue;
                    }

                    DataColumn dc = new DataColumn(fieldName, Type.GetType(column["__type"].Value.Replace("\"", "")));
                    dt.Columns.Add(dc);
                }
                foreach (JavaScriptObject row in (dtAjax["Rows"] as JavaScriptArray))
                {
                    DataRow rowData = dt.NewRow();
                    foreach (DataColumn column in dt.Columns)
                    {
                        key = column.ColumnName;
                        // A missing cell defaults to the two-character text "", which stripping
                        // turns into an empty string so the cell stays DBNull. In a Boolean column
                        // the same default becomes false instead.
                        string value = "\"\"";
                        if (row[key] != null)
                        {
                            value = row[column.ColumnName].Value;
                        }
                        if (column.DataType != typeof(Boolean))
                        {
                            value = value.Substring(1, value.Length - 2);
                        }
                        else
                        {
                            if (value.ToLower().IndexOf("true") > -1 || value.ToLower().IndexOf("1") > -1)
                            {
                                value = "true";
                            }
                            else
                            {
                                value = "false";
                            }
                        }
                        if (column.DataType.ToString() == "System.Guid" && !string.IsNullOrEmpty(value))
                        {
                            rowData[column.ColumnName] = new System.Guid(value);
                        }
                        else if (!string.IsNullOrEmpty(value))
                        {
                            rowData[column.ColumnName] = Convert.ChangeType(value, column.DataType);
                        }
                    }
                    dt.Rows.Add(rowData);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }


        /// <summary>
        /// 将JSONObject转换为DataTable,保留掉dtSchema里的列
        /// </summary>
        /// <param name="dtSchema"></param>
        /// <param name="dtAjax"></param>
        /// <returns></returns>
        public static DataTable ConvertJSONObjectToDataTable(DataTable dtSchema, JavaScriptObject dtAjax)
        {
            // Clone copies the schema's columns and constraints but no rows. The payload's Columns
            // array is not read, and each cell is looked up by the schema's column name.
            DataTable dt = dtSchema.Clone();
            try
            {
                foreach (JavaScriptObject row in (dtAjax["Rows"] as JavaScriptArray))
                {
                    DataRow rowData = dt.NewRow();
                    foreach (DataColumn column in dt.Columns)
                    {
                        // A schema column absent from the payload row is skipped and keeps its
                        // default value, as in the first overload.
                        string value = null;
                        // A null or missing value leaves the cell empty.
                        if (row[column.ColumnName] == null)
                        {
                            continue;
                        }
                        value = row[column.ColumnName].Value;
                        if (column.DataType != typeof(Boolean))
                        {
                            value = value.Substring(1, value.Length - 2);
                        }
                        else
                        {
                            if (value.ToLower().IndexOf("true") > -1 || value.ToLower().IndexOf("1") > -1)
                            {
                                value = "true";
                            }
                            else
                            {
                                value = "false";
                            }
                        }
                        if (column.DataType.ToString() == "System.Guid" && !string.IsNullOrEmpty(value))
                        {
                            rowData[column.ColumnName] = new System.Guid(value);
                        }
                        else if (!string.IsNullOrEmpty(value))
                        {
                            rowData[column.ColumnName] = Convert.ChangeType(value, column.DataType);
                        }
                    }
                    dt.Rows.Add(rowData);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Combines the cloned schema with a filter: listed columns stay in the result table but
        /// are never filled, so they keep their default values.
        /// </summary>
        public static DataTable ConvertJSONObjectToDataTable(DataTable dtSchema, JavaScriptObject dtAjax, List<string> filterFieldList)
        {
            DataTable dt = dtSchema.Clone();
            try
            {
                foreach (JavaScriptObject row in (dtAjax["Rows"] as JavaScriptArray))
                {
                    DataRow rowData = dt.NewRow();
                    foreach (DataColumn column in dt.Columns)
                    {

                        if (!filterFieldList.Contains(column.ColumnName))
                        {
                            // A column absent from the row keeps its default, while a key present
                            // with a null value is written explicitly.
                            if (row.Contains(column.ColumnName))
                            {
                                string value = null;
                                if (row[column.ColumnName] == null)
                                {
                                    // Value-type columns receive DBNull.Value, and other column
                                    // types are assigned null directly.
                                    if (column.DataType.IsValueType)
                                    {
                                        rowData[column.ColumnName] = DBNull.Value;
                                    }
                                    else
                                    {
                                        rowData[column.ColumnName] = null;
                                    }
                                    continue;
                                }
                                value = row[column.ColumnName].Value;
                                if (column.DataType != typeof(Boolean))
                                {
                                    value = value.Substring(1, value.Length - 2);
                                }
                                else
                                {
                                    if (value.ToLower().IndexOf("true") > -1 || value.ToLower().IndexOf("1") > -1)
                                    {
                                        value = "true";
                                    }
                                    else
                                    {
                                        value = "false";
                                    }
                                }
                                if (column.DataType.ToString() == "System.Guid" && !string.IsNullOrEmpty(value))
                                {
                                    rowData[column.ColumnName] = new System.Guid(value);
                                }
                                else if (!string.IsNullOrEmpty(value))
                                {
                                    rowData[column.ColumnName] = Convert.ChangeType(value, column.DataType);
                                }
                            }
                        }
                    }
                    dt.Rows.Add(rowData);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
    }
}
