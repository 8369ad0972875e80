/*
 * On the first, non-postback load, the page registers itself for AjaxPro calls, runs the
 * table-privilege stored procedure with the signed-in employee's ID and account ID, then loads
 * that account and shows its short name and description in Label1. The session is fetched from the
 * application instance on each use.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.DataStruct;
using Ufida.T.DataStruct.DAC;
using Ufida.T.Privilege.BLL;
using Ufida.T.Privilege.DTO;
using Ufida.T.Privilege.UI;
using AjaxPro;
using Ufida.T.Account.BLL;

namespace Ufida.T.Privilege.UI
{
    public partial class First : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // Registration runs on every request, postbacks included, so the client-side AjaxPro
            // proxies for this page type are always emitted.
            AjaxPro.Utility.RegisterTypeForAjax(this.GetType());

            // The privilege call and account lookup run only on the initial request, not on
            // postbacks.
            if (!Page.IsPostBack)
            {
                Ufida.T.Privilege.BLL.TablesPrivilege clsTablesPrivilege = new Ufida.T.Privilege.BLL.TablesPrivilege();//实例化表操作权限类
                Hashtable intParameters = new Hashtable();//实例化 intParameters 类型Hashtable
                Ufida.T.Account.DTO.TAccountOverView acount;

                //判断当前账套是不是帐套主管
                intParameters = clsTablesPrivilege.IntParamInit();//对hash表进行初始化
                // These keys must be set after IntParamInit, because that call replaces the table
                // created above.
                intParameters["empID"] = ((Ufida.T.BAP.Web.BaseApplicationInstance)HttpContext.Current.ApplicationInstance).getSubSysSession().Employee.ID; //将登录人员的信息存放到hash表
                intParameters["accID"] = ((Ufida.T.BAP.Web.BaseApplicationInstance)HttpContext.Current.ApplicationInstance).getSubSysSession().Employee.AccountID; //将登陆人账套的标识存储到hash表
                DataSet ds = clsTablesPrivilege.ProOperation(intParameters);	//调用存储过程，执行操作

                acount = (new Ufida.T.Account.BLL.AccountControl()).Load(((Ufida.T.BAP.Web.BaseApplicationInstance)HttpContext.Current.ApplicationInstance).getSubSysSession().Employee.AccountID);
                // Short name and description are joined by two dashes; for example "A01" and
                // "Demo" give "A01--Demo".
                Label1.Text = acount.ShortName + "--" + acount.Description;
            }
        }


    }
}
