using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// The conditions of a search plan.
    /// </summary>
    [Serializable]
    public class SearchPlanItemCollection : Collection<SearchPlanItem>
    {
        /// <summary>
        /// The condition of the field (its name as the search gives it, case kept); null when the
        /// plan has none.
        /// </summary>
        public SearchPlanItem this[string fieldName]
        {
            get { return this.FirstOrDefault(item => item.FieldName == fieldName); }
        }
    }
}
