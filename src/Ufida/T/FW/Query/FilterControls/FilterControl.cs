using System.Web.UI;

namespace Ufida.T.FW.Query.FilterControls
{
    /// <summary>
    /// One condition of a search form: the field it filters and the control the user enters its
    /// value in (a text box, a reference box, ...).
    /// </summary>
    public class FilterControl
    {
        public FilterControl(string fieldName, Control searcherControl1)
        {
            FieldName = fieldName;
            SearcherControl1 = searcherControl1;
        }

        /// <summary>
        /// The field, as DTO name and property ("WarehousingLogisticsPriceSettingDTO.IdInventory").
        /// </summary>
        public string FieldName { get; private set; }

        public Control SearcherControl1 { get; set; }
    }
}
