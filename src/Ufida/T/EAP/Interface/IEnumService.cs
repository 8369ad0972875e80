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
        /// The items of the named enumeration; with useCache false they are read afresh, so items
        /// just edited are among them.
        /// </summary>
        EnumItem[] getEnumValuesByName(string enumName, bool useCache);
    }
}
