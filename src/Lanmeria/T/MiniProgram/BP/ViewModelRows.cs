using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Lanmeria.T.MiniProgram.BP
{
    /// <summary>
    /// 视图设置表的行转为模型: each public field of the model takes the column of its name (a
    /// column the table lacks leaves the field's default).
    /// </summary>
    internal static class ViewModelRows
    {
        public static List<T> Read<T>(DataTable table) where T : new()
        {
            List<T> items = new List<T>();
            if (Tools.HasDataInDataTable(table))
            {
                foreach (DataRow row in table.Rows)
                {
                    T item = new T();
                    foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (!table.Columns.Contains(field.Name))
                        {
                            continue;
                        }
                        if (field.FieldType == typeof(int))
                        {
                            field.SetValue(item, Tools.GetDataRowInt(row, field.Name));
                        }
                        else if (field.FieldType == typeof(bool))
                        {
                            field.SetValue(item, Tools.GetDataRowBool(row, field.Name, false));
                        }
                        else if (field.FieldType == typeof(string))
                        {
                            field.SetValue(item, Tools.GetDataRowString(row, field.Name));
                        }
                    }
                    items.Add(item);
                }
            }
            return items;
        }
    }
}
