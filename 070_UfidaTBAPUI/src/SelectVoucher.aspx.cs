/*
 * Sets up a selection page holding a search control, two grids and several buttons. Before
 * initialization it reads the search layout width and a continue-select flag from the request.
 * Through overrides it gives its base page a named map of those controls and the fixed view name
 * "voucherSelectView".
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.SearchControl;
using Ufida.T.EAP.Voucher.WebComponent.Control;
using Ufida.T.EAP.Voucher.WebComponent.Models.Interfaces;
using System.Web.SessionState;

namespace Ufida.T.BAP.UI
{
    public class SelectVoucher : MelverelPage, IRequiresSessionState
    {
        protected HtmlHead Head1;
        protected SimpleSearchControl SimpleSearchControl1;
        protected Button Search;
        protected Button SetFilter;
        protected LinkButton SetFilterBtn;
        protected HtmlGenericControl searchContainer;
        protected MelverelGrid grid;
        protected MelverelGrid grid2;
        protected HtmlGenericControl bodyList;
        protected PlaceHolder placeHolder;
        protected Button ColumnSet;
        protected Button ColumnSet1;
        protected Button btnContinueSelect;
        protected Button Ok;
        protected Button Cancel;
        protected HtmlGenericControl pageContainer;
        protected HtmlForm form1;

        /// <summary>
        /// 页面Profile
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            // The cast throws InvalidCastException if the context profile is not a DefaultProfile.
            get { return (System.Web.Profile.DefaultProfile) Context.Profile; }
        }

        /// <summary>
        /// 获取在ASP.NET 应用程序中请求的当前 ASP.NET 应用程序实例
        /// </summary>
        protected new HttpApplication ApplicationInstance
        {
            get { return Context.ApplicationInstance; }
        }
        protected override void OnPreInit(EventArgs e)
        {
            // Request.Params also searches form, cookie and server variables, while the
            // continue-select flag below is read only from the query string.
            string layout = Request.Params["searchLayoutColumns"];
            // Int16.Parse throws if the value is missing or not numeric; "3" sets 3 columns.
            SimpleSearchControl1.LayoutColumns = Int16.Parse(layout);
            // Keeps the raw request text as a markup attribute so the client sees the same value.
            SimpleSearchControl1.Attributes["LayoutColumns"] = layout;
            // 继续选择按钮
            string isContinueSelectVisible = Request.QueryString["isContinueSelectVisible"];
			// Only "1" or any casing of "true" shows the button; "yes", blank or absent hides it.
			if (!string.IsNullOrWhiteSpace(isContinueSelectVisible))
			{
				if (isContinueSelectVisible == "1" || isContinueSelectVisible.ToString().ToLower() == "true")
				{
					btnContinueSelect.Visible = true;
				}
				else
				{
					btnContinueSelect.Visible = false;
				}
			}
			else
            {
                btnContinueSelect.Visible = false;
            }
            // The base runs after the controls above have been configured.
            base.OnPreInit(e);
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so every control needs a distinct name;
        /// bodyList is registered as "grid2Container".
        /// </summary>
        protected override Dictionary<string, Control> CollectControls()
        {
            Dictionary<string, Control> controls = new Dictionary<string, Control>();
            controls.Add("searchControl", this.SimpleSearchControl1);
            controls.Add("searchContainer", this.searchContainer);
            controls.Add("searchButton", this.Search);
            controls.Add("okButton", this.Ok);
            controls.Add("cancelButton", this.Cancel);
            controls.Add("columnSetButton", this.ColumnSet);
            controls.Add("filterSetButton", this.SetFilter);
            controls.Add("filterSetBtn", this.SetFilterBtn);
            controls.Add("grid2Container", this.bodyList);
            controls.Add("placeHolder", this.placeHolder);
            controls.Add("grid", this.grid);
            controls.Add("grid2", this.grid2);

            return controls;
        }

        protected override string ViewName
        {
            get
            {
                return "voucherSelectView";
            }
        }
    }
}
