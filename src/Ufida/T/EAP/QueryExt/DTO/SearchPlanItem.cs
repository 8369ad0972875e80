using System;

namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// A condition of a search plan: its field and the value, or the range, it is limited to.
    /// </summary>
    [Serializable]
    public class SearchPlanItem
    {
        /// <summary>
        /// The field, as the search names it (MemberDTO.birthdate).
        /// </summary>
        public string FieldName { get; set; }

        public string BeginValue { get; set; }

        public string EndValue { get; set; }
    }
}
