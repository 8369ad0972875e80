/*
 * Declares one operation, in two overloads, that regenerates a report extend table from a source
 * table name.
 */
namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IRanksArchiveProcessorService 的摘要说明
	/// </summary>
    public interface IRanksArchiveProcessorService
    {
        void ReGenerateExtendTableForReport(string srcTableName );

        /// <summary>
        /// The two extra arguments are untyped objects.
        /// </summary>
        void ReGenerateExtendTableForReport(string srcTableName, object isImportedCreatedLastOne, object fromUpgrade);
    }
}
