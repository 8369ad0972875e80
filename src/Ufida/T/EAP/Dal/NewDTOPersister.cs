using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Ufida.T.EAP.Domains;

namespace Ufida.T.EAP.Dal
{
    /// <summary>
    /// Reads and writes DTOs in the current account's database (DBSessionFactory). A DTO's table
    /// is the one its [Table] attribute names, else its class name (a weak-typed DTO's
    /// WeakTypeDtoName) without the "DTO" suffix; its columns are its properties of simple types
    /// and, for weak-typed DTOs, its dynamic properties. A list property of DTOs holds the rows
    /// of its item's table whose column "Id" + the owner's class name (first letter lower case,
    /// e.g. IdprocessInfo) is the owner's ID.
    /// </summary>
    public class NewDTOPersister
    {
        public DTO SearchByID(DTO dto, object id)
        {
            return SearchOne(dto, "ID", id);
        }

        public DTO SearchByCode(DTO dto, string code)
        {
            return SearchOne(dto, "Code", code);
        }

        /// <summary>
        /// The DTOs of the rows that meet the command's conditions.
        /// </summary>
        public IList Search(DTO dto, OqlCommand oqlCommand)
        {
            string where = oqlCommand == null || string.IsNullOrWhiteSpace(oqlCommand.WhereOql) ? "" : " WHERE " + oqlCommand.WhereOql;
            return Read(dto, "SELECT * FROM " + TableName(dto) + where, null);
        }

        /// <summary>
        /// Inserts the DTO and returns its new ID, which it also takes.
        /// </summary>
        public object Create(DTO dto)
        {
            Dictionary<string, object> values = Columns(dto);
            values.Remove("ID");
            List<IDataParameter> parameters = new List<IDataParameter>();
            foreach (KeyValuePair<string, object> value in values)
            {
                parameters.Add(new SqlParameter("@p" + parameters.Count, value.Value ?? DBNull.Value));
            }
            DBSession session = DBSessionFactory.getDBSession();
            // The new row's ID on the engine of the data source's provider: SQLite's, else SQL Server's.
            string identity = session.Provider.IndexOf("Sqlite", StringComparison.OrdinalIgnoreCase) >= 0 ? "last_insert_rowid()" : "CAST(SCOPE_IDENTITY() AS int)";
            string sql = "INSERT INTO " + TableName(dto) + " (" + string.Join(",", values.Keys) + ") VALUES ("
                + string.Join(",", parameters.Select(p => p.ParameterName)) + "); SELECT " + identity;
            dto.ID = session.executeScalar(sql, parameters.ToArray(), false);
            return dto.ID;
        }

        /// <summary>
        /// Writes the DTO's changed fields (ChangedProperty), or all its fields when none is
        /// recorded, to its row.
        /// </summary>
        public void Update(DTO dto)
        {
            Dictionary<string, object> values = Columns(dto);
            List<string> names = dto.ChangedProperty.Count > 0 ? dto.ChangedProperty.Cast<string>().ToList() : values.Keys.ToList();
            names.RemoveAll(n => n == "ID" || n == "Ts");
            if (names.Count == 0)
            {
                return;
            }
            List<IDataParameter> parameters = new List<IDataParameter>();
            List<string> sets = new List<string>();
            foreach (string name in names)
            {
                sets.Add(name + "=@p" + parameters.Count);
                parameters.Add(new SqlParameter("@p" + parameters.Count, dto.GetFieldValue(name) ?? DBNull.Value));
            }
            parameters.Add(new SqlParameter("@id", dto.ID));
            DBSessionFactory.getDBSession().executeNonQuery("UPDATE " + TableName(dto) + " SET " + string.Join(",", sets) + " WHERE ID=@id", parameters.ToArray());
        }

        private DTO SearchOne(DTO dto, string column, object value)
        {
            IList found = Read(dto, "SELECT * FROM " + TableName(dto) + " WHERE " + column + "=@p0", new IDataParameter[] { new SqlParameter("@p0", value ?? DBNull.Value) });
            return found.Count > 0 ? (DTO)found[0] : null;
        }

        private IList Read(DTO dto, string sql, IDataParameter[] parameters)
        {
            List<DTO> list = new List<DTO>();
            foreach (DataRow row in DBSessionFactory.getDBSession().findDataTable(sql, parameters).Rows)
            {
                DTO item = (DTO)Activator.CreateInstance(dto.GetType());
                item.WeakTypeDtoName = dto.WeakTypeDtoName;
                foreach (DataColumn column in row.Table.Columns)
                {
                    object value = row[column] == DBNull.Value ? null : row[column];
                    PropertyInfo property = dto.GetType().GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property != null && property.CanWrite && IsSimple(property.PropertyType))
                    {
                        property.SetValue(item, ToType(value, property.PropertyType), null);
                    }
                    else
                    {
                        item.SetDynamicFieldValue(column.ColumnName, value);
                    }
                }
                LoadChildren(item);
                item.ChangedProperty.Clear();
                list.Add(item);
            }
            return list;
        }

        private void LoadChildren(DTO owner)
        {
            foreach (PropertyInfo property in owner.GetType().GetProperties())
            {
                Type itemType = property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(List<>) ? property.PropertyType.GetGenericArguments()[0] : null;
                if (itemType == null || !typeof(DTO).IsAssignableFrom(itemType) || !property.CanWrite)
                {
                    continue;
                }
                string name = owner.GetType().Name;
                string key = "Id" + char.ToLowerInvariant(name[0]) + name.Substring(1);
                DTO prototype = (DTO)Activator.CreateInstance(itemType);
                IList items = Read(prototype, "SELECT * FROM " + TableName(prototype) + " WHERE " + key + "=@p0 ORDER BY ID", new IDataParameter[] { new SqlParameter("@p0", owner.ID) });
                IList children = (IList)Activator.CreateInstance(property.PropertyType);
                foreach (object item in items)
                {
                    children.Add(item);
                }
                property.SetValue(owner, children, null);
            }
        }

        /// <summary>
        /// The DTO's column values: its simple-typed properties (of DTO itself only ID, Code and
        /// Name) and its dynamic properties.
        /// </summary>
        private static Dictionary<string, object> Columns(DTO dto)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo property in dto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                bool own = property.DeclaringType != typeof(DTO) || property.Name == "ID" || property.Name == "Code" || property.Name == "Name";
                if (own && property.CanWrite && property.GetIndexParameters().Length == 0 && IsSimple(property.PropertyType))
                {
                    values[property.Name] = property.GetValue(dto, null);
                }
            }
            for (int i = 0; i < dto.DynamicPropertyKeys.Count; i++)
            {
                values[(string)dto.DynamicPropertyKeys[i]] = dto.DynamicPropertyValues[i];
            }
            return values;
        }

        private static string TableName(DTO dto)
        {
            TableAttribute table = (TableAttribute)Attribute.GetCustomAttribute(dto.GetType(), typeof(TableAttribute));
            if (table != null && !dto.IsWeakType)
            {
                return table.Name;
            }
            string name = dto.IsWeakType ? dto.WeakTypeDtoName : dto.GetType().Name;
            return name.EndsWith("DTO") ? name.Substring(0, name.Length - 3) : name;
        }

        private static bool IsSimple(Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(object);
        }

        private static object ToType(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || t == typeof(object) || t.IsInstanceOfType(value))
            {
                return value;
            }
            if (t.IsEnum)
            {
                return Enum.ToObject(t, Convert.ToInt32(value));
            }
            if (t == typeof(string) && value is byte[])
            {
                return "0x" + BitConverter.ToString((byte[])value).Replace("-", "");
            }
            return Convert.ChangeType(value, t);
        }
    }
}
