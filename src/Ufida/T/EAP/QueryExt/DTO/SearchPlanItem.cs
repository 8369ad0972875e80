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

        /// <summary>
        /// The text the form shows for BeginValue (a reference's name).
        /// </summary>
        public string BeginText { get; set; }

        public object ID { get; set; }

        /// <summary>
        /// The field the condition is on, its title and control.
        /// </summary>
        public SearchItem SearchItem { get; set; }

        /// <summary>
        /// The condition's place in the search form.
        /// </summary>
        public int OrderNum { get; set; }

        public string Ts { get; set; }
    }
}
