using System.Collections;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// Helpers of DTOs that hold rows of a detail table.
    /// </summary>
    public static class DTOHelper
    {
        /// <summary>
        /// The rows the DTO holds in the field (a detail table's ParentFieldName); none when the
        /// field holds no list.
        /// </summary>
        public static IList GetChildList(DTO dto, string fieldName)
        {
            return dto.GetFieldValue(fieldName) as IList ?? new ArrayList();
        }
    }
}
