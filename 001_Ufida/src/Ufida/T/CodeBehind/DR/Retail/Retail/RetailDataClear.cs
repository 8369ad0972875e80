using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.RE.Interface;
using Ufida.T.EAP.Data;

using Ufida.T.BAP.Base;
using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct;
using System.Collections.Generic;
using Ufida.T.BAP.Web.PageStaticize;

/// <summary>
/// RE_Retail_RetailDataClear 的摘要说明
/// </summary>
namespace Ufida.T.CodeBehind.DR.Retail.Retail
{
    [AjaxNamespace("RetailDataClear")]
    public class RetailDataClear
    {
        /// <summary>
        /// 用于注册ajax方法
        /// </summary>
        [AjaxMethod]
        public object GetDynamicValues()
        {
            var staticFolder = PageStaticizeHelper.GetSearchStaticizeFileInfoWithoutUserId(
                "RE_Retail_RetailDataClear",
                2,
                "Search",
                new List<string> { "RE_RetailDataClear" },
                false
            );

            #region 生成查询页面
            string searchAspxPath = string.Format(
                "../BAPView/PageStaticize/SimpleSearchStaticize.aspx?ID=retailf1&ControlWidth=160&Width=430&Height=250&SearchName={0}",
                "RE_Retail_RetailDataClear"
            );

            if (!(bool)staticFolder["IsExists"])
            {
                var showSearchUrl = searchAspxPath;
                showSearchUrl += string.Format("&StaticizeFileName={0}", staticFolder["FileName"]);
                PageStaticizeHelper.OpenUrl(showSearchUrl);
            }
            #endregion

            object FilePath = staticFolder["FilePath"];
            object JsFilePath = staticFolder["JsFilePath"];
            //获取上个月的月底日期
            DateTime OldDate = DateTime.Now;
            var value = OldDate.AddDays(1 - DateTime.Now.Day).AddDays(-1).ToString(TPDateTime.ToStringStyle.printDate);
            return new { FilePath, JsFilePath, Time = value };
        }


        [AjaxMethod]
        public string btn_Clear_Click(DateTime value)
        {

            var time = value;
            var service = ServiceFactory.getService() as IRetail;
            return service.ClearRetailData(time);
        }
    }
}
