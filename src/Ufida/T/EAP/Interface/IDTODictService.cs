using Ufida.T.EAP.DataStruct;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// The DTO dictionary of the system (the metadata tables of vouchers and reports).
    /// </summary>
    public interface IDTODictService
    {
        /// <summary>
        /// The SQL script that inserts the rows of the export tree: the root table's rows that
        /// match its Where, then each sub table's rows for each of them.
        /// </summary>
        string ExportTableDataSQL(TableExportSQLInfo tableExport);

        /// <summary>
        /// The DTO class of the name, in the account's data source (dbAccount); null when there is none.
        /// </summary>
        Ufida.T.EAP.Domains.DTOInfo getDtoByName(string dtoName, string dbAccount);

        Ufida.T.EAP.Domains.DTOInfo getDtoByName(string dtoName);
    }
}
