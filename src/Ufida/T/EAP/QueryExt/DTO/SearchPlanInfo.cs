using System;

namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// A saved search plan (query scheme) of a list or report.
    /// </summary>
    [Serializable]
    public class SearchPlanInfo
    {
        private SearchPlanItemCollection searchPlanItems = new SearchPlanItemCollection();

        /// <summary>
        /// The plan's id.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The user who saved the plan.
        /// </summary>
        public string UserID { get; set; }

        public string PlanName { get; set; }

        /// <summary>
        /// The search the plan belongs to.
        /// </summary>
        public SearchInfo SearchInfo { get; set; }

        /// <summary>
        /// The plan's conditions, one a field.
        /// </summary>
        public SearchPlanItemCollection SearchPlanItems
        {
            get { return searchPlanItems; }
            set { searchPlanItems = value ?? new SearchPlanItemCollection(); }
        }
    }
}
