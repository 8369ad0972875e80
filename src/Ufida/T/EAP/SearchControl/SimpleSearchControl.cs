using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.WebControls;
using Ufida.T.FW.Query.FilterControls;

namespace Ufida.T.EAP.SearchControl
{
    /// <summary>
    /// The search form of a page: the container the page's script lays the filter items of the
    /// search (SearchName) out in, LayoutColumns items a row, each ControlWidth wide.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class SimpleSearchControl : WebControl
    {
        public SimpleSearchControl()
            : base(HtmlTextWriterTag.Div)
        {
            LayoutColumns = 1;
        }

        /// <summary>
        /// The search whose filter items the form shows.
        /// </summary>
        public string SearchName { get; set; }

        public SearchStyle SearchStyle { get; set; }

        /// <summary>
        /// The filter items a row holds.
        /// </summary>
        public short LayoutColumns { get; set; }

        public ItemLayoutStyle LayoutStyle { get; set; }

        public HorizontalAlign Align { get; set; }

        /// <summary>
        /// Whether the filter settings are opened with a GET of their page.
        /// </summary>
        public bool IsFilterSetByGET { get; set; }

        /// <summary>
        /// The width of each filter item's input.
        /// </summary>
        public Unit ControlWidth { get; set; }

        /// <summary>
        /// Whether the form checks its values before a search.
        /// </summary>
        public bool IsAutoValidation { get; set; }

        private readonly FilterControlCollection filterControls = new FilterControlCollection();

        /// <summary>
        /// The plan whose items the form shows; DataBind makes their controls.
        /// </summary>
        public SearchPlanInfo SearchPlan { get; set; }

        /// <summary>
        /// The controls of the plan's items by field name (made by DataBind).
        /// </summary>
        public FilterControlCollection FilterControls
        {
            get { return filterControls; }
        }

        /// <summary>
        /// Raised before the form renders, once its controls are made, so the page can fill them.
        /// </summary>
        public event EventHandler PreRenderFilterControl;

        /// <summary>
        /// Makes a titled control for each item of the plan, in the items' order.
        /// </summary>
        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            if (SearchPlan == null)
            {
                return;
            }
            foreach (SearchPlanItem item in SearchPlan.SearchPlanItems.Where(i => i.SearchItem != null).OrderBy(i => i.OrderNum))
            {
                SearchItem searchItem = item.SearchItem;
                SearchItemCtrlInfo info = searchItem.CtrlInfo ?? new SearchItemCtrlInfo();
                Control control = CreateControl(info);
                control.ID = searchItem.FieldName;
                Controls.Add(new LiteralControl("<span class=\"searchitem\"><label>" + HttpUtility.HtmlEncode(searchItem.FieldTitle) + "</label>"));
                Controls.Add(control);
                Controls.Add(new LiteralControl("</span>"));
                filterControls.Add(new FilterControl(searchItem.FieldName, control));
            }
        }

        private static Control CreateControl(SearchItemCtrlInfo info)
        {
            switch (info.ControlType)
            {
                case ControlType.CheckBox:
                case ControlType.BoolCheckBox:
                    return new CheckBox();
                case ControlType.ComboBox:
                case ControlType.Combo:
                    return new RefComboBox
                    {
                        ShowComboButton = info.ShowComboButton,
                        ShowRefButton = info.ShowRefButton,
                        RefWhere = info.RefWhere,
                        RefDataSource = info.RefDataSource,
                        EnumName = info.EnumName,
                        DropDownPanelID = info.DropDownPanelID
                    };
                case ControlType.SimpleRefWithMultiSelect:
                    return new MultiRefTextBox { RefWhere = info.RefWhere, RefDataSource = info.RefDataSource };
                case ControlType.DateDropDown:
                    return new DateDropDown();
                case ControlType.UserTextBox:
                    return new TextComboBox { MaxLength = info.MaxLength ?? 0 };
                default:
                    return new TextBox { MaxLength = info.MaxLength ?? 0 };
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (PreRenderFilterControl != null)
            {
                PreRenderFilterControl(this, e);
            }
            base.OnPreRender(e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("searchName", SearchName ?? string.Empty);
            writer.AddAttribute("searchStyle", SearchStyle.ToString());
        }
    }
}
