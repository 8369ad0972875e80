using System.Collections;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.SystemObject.MelverelGrid;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// The enumerations of the system: their import, export and import-template metadata.
    /// </summary>
    public interface IEnumService
    {
        IList ConcreteExportData(string voucherName, string condition);

        void ConcreteImportData(string voucherName, Domains.DTO dto);

        TableInfo GetEnumMetaData(string name);

        /// <summary>
        /// The item of the enumeration with this code, in the current account or in the named
        /// data source.
        /// </summary>
        EnumItem getEnumValue(string enumName, string code);

        EnumItem getEnumValue(string dataSource, string enumName, string code);

        /// <summary>
        /// The enumeration item with this id (e.g. "189"); null when there is none.
        /// </summary>
        EnumItem getEnumItem(string id);

        /// <summary>
        /// The item of the enumeration with this code; null when there is none.
        /// </summary>
        EnumItem GetEnumItembyCode(string enumName, string code);

        /// <summary>
        /// The enumeration of the name with its items.
        /// </summary>
        EnumObj getEnumByName(string enumName);

        /// <summary>
        /// The items of the named enumeration (e.g. "DeliveryStyle"), in their order.
        /// </summary>
        EnumItem[] getEnumValuesByName(string enumName);

        /// <summary>
        /// The items of the enum of the id.
        /// </summary>
        EnumItem[] GetEnumItems(string enumId, int status);

        /// <summary>
        /// The items of the named enumeration; with useCache false they are read afresh, so items
        /// just edited are among them.
        /// </summary>
        EnumItem[] getEnumValuesByName(string enumName, bool useCache);

        /// <summary>
        /// The item of the enumeration with this code; with useCache false it is read afresh.
        /// </summary>
        EnumItem getEnumValue(string enumName, string code, bool useCache);

        /// <summary>
        /// The enumeration of the name with its items, read afresh.
        /// </summary>
        EnumObj getEnumByEnumName(string enumName);

        /// <summary>
        /// The enumeration of the id with its items.
        /// </summary>
        EnumObj getEnum(string enumId);

        EnumObj getEnum(string enumId, bool useCache);

        /// <summary>
        /// The greatest Position among the enumeration's items.
        /// </summary>
        int GetMaxPosition(string enumId);

        /// <summary>
        /// A code no item of the enumeration has yet.
        /// </summary>
        string GetNewEnumCode(string enumId);

        /// <summary>
        /// Adds the item to the enumeration.
        /// </summary>
        void addEnumValue(string enumId, EnumItem item);

        /// <summary>
        /// Whether the enumeration holds the values of a free item (业务对象/辅助核算).
        /// </summary>
        bool IsFreeValuebyEnumId(string enumId);

        /// <summary>
        /// The enumerations the account added (columns ID, Name, Title).
        /// </summary>
        System.Data.DataTable GetUserAddEnumList();

        /// <summary>
        /// The enumerations that hold the values of free items (columns ID, Name, Title).
        /// </summary>
        System.Data.DataTable GetFreeItemEnumList();
    }
}
