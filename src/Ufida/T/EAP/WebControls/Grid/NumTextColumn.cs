using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// A grid column of numbers typed as text: the client takes digits only, at most MLength
    /// characters, with Scale decimals.
    /// </summary>
    public class NumTextColumn : SmartGridColumn
    {
        public NumTextColumn(string columnName, string headerText)
            : base(columnName, headerText)
        {
        }

        /// <summary>
        /// The number's digits in all.
        /// </summary>
        public new int Precision
        {
            get { return base.Precision; }
            set { base.Precision = (short)value; }
        }

        /// <summary>
        /// The field's type (e.g. "Decimal").
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// The most characters a cell takes.
        /// </summary>
        public int MLength
        {
            get { return MaxLength; }
            set { MaxLength = value; }
        }
    }
}
