/*
 * A mutable holder for one statistic entry; the three field-backed string properties start as
 * empty strings, while the auto-property Value starts as null.
 */
namespace Ufida.T.SM.Interface
{
    public class StatisticInfo
    {
        public string DevCode
        {
            get { return devCode; }
            set { devCode = value; }
        }

        public string LCID
        {
            get { return lcid; }
            set { lcid = value; }
        }

        public string ActionID
        {
            get { return actionId; }
            set { actionId = value; }
        }

        public int Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        public StatisticDataType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public string Value { get; set; }

        private string devCode = string.Empty;
        private string lcid = string.Empty;
        private string actionId = string.Empty;        
        /// <summary>
        /// Starts at 1 rather than 0, so an entry whose Increment is never set still carries a step
        /// of one.
        /// </summary>
        private int increment = 1;
        private StatisticDataType dataType = StatisticDataType.DataType1;
    }
}
