using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.EAP.Query.DTO;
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
        /// The user's saved query the form starts from.
        /// </summary>
        public QueryConfigDTO QueryConfig { get; set; }

        private readonly FunctionInfoCollection functionInfos = new FunctionInfoCollection();

        /// <summary>
        /// The query functions of the form's items (their references), by name, with the
        /// parameters the page hands them.
        /// </summary>
        public FunctionInfoCollection FunctionInfos
        {
            get { return functionInfos; }
        }

        private readonly NameValueCollection conditionValues = new NameValueCollection();

        /// <summary>
        /// Sets the values of the form's items by name (e.g. from the query string of the page
        /// that opened this one).
        /// </summary>
        public void CaculateResult(NameValueCollection values)
        {
            conditionValues.Add(values);
        }

        /// <summary>
        /// The form's condition by item name: the values set, overwritten by those posted from the
        /// form's items (named UniqueID$item) when fromPostData; items with an empty value only
        /// when keepEmpty.
        /// </summary>
        public Dictionary<string, object> CaculateValue(bool fromPostData, bool keepEmpty)
        {
            NameValueCollection values = new NameValueCollection(conditionValues);
            if (fromPostData && Page != null)
            {
                string prefix = UniqueID + IdSeparator;
                foreach (string key in Page.Request.Form.AllKeys.Where(k => k != null && k.StartsWith(prefix)))
                {
                    values[key.Substring(prefix.Length)] = Page.Request.Form[key];
                }
            }
            Dictionary<string, object> condition = new Dictionary<string, object>();
            foreach (string key in values.AllKeys)
            {
                if (keepEmpty || !string.IsNullOrEmpty(values[key]))
                {
                    condition[key] = values[key];
                }
            }
            return condition;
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
            if (conditionValues.Count > 0)
            {
                // The values the page's script fills the items with.
                writer.AddAttribute("conditionValues", string.Join("&", conditionValues.AllKeys.Select(k => k + "=" + HttpUtility.UrlEncode(conditionValues[k]))));
            }
        }
    }
}
