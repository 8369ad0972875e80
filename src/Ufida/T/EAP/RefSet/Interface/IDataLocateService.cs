using Ufida.T.EAP.DataStruct;

namespace Ufida.T.EAP.RefSet.Interface
{
    /// <summary>
    /// Finds where a record stands in a reference's paged list.
    /// </summary>
    public interface IDataLocateService
    {
        /// <summary>
        /// The page (pageIndex) and the row on it (index; -1 when it is not listed) of the record
        /// of the id in the list the parameters read.
        /// </summary>
        void GetRefDataBelongedRowAndPage(DataParas paras, string entityID, out int pageIndex, out int index);
    }
}
