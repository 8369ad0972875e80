using System.Collections;
using System.ComponentModel;

namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// Resolves what a data-bound control enumerates, and the fields of its items.
    /// </summary>
    public static class DataSourceHelper
    {
        /// <summary>
        /// The list of a list source (a DataTable gives its default view; a DataSet the table
        /// named by dataMember, or its first), or the data source itself when it is enumerable.
        /// </summary>
        public static IEnumerable GetResolvedDataSource(object dataSource, string dataMember)
        {
            IListSource listSource = dataSource as IListSource;
            if (listSource != null)
            {
                IList list = listSource.GetList();
                if (!listSource.ContainsListCollection)
                {
                    return list;
                }
                ITypedList typedList = list as ITypedList;
                if (typedList != null && list.Count > 0)
                {
                    PropertyDescriptorCollection members = typedList.GetItemProperties(new PropertyDescriptor[0]);
                    PropertyDescriptor member = string.IsNullOrEmpty(dataMember) ? (members.Count > 0 ? members[0] : null) : members.Find(dataMember, true);
                    if (member != null)
                    {
                        return member.GetValue(list[0]) as IEnumerable;
                    }
                }
                throw new System.Web.HttpException("DataMember '" + dataMember + "' is not in the data source.");
            }
            return dataSource as IEnumerable;
        }

        /// <summary>
        /// The fields of the data source's items: those its typed list names, else the properties
        /// of its first item; null when it has none.
        /// </summary>
        public static PropertyDescriptorCollection GetItemProperties(object dataSource, PropertyDescriptor[] listAccessors)
        {
            ITypedList typedList = dataSource as ITypedList;
            if (typedList != null)
            {
                return typedList.GetItemProperties(listAccessors);
            }
            IEnumerable items = dataSource as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    return item == null ? null : TypeDescriptor.GetProperties(item);
                }
            }
            return null;
        }
    }
}
