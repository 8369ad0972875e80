/*
 * Serves the popup for batch-editing discount points. It looks up the static search page file for
 * "RE_RetailSettle_BatchUpd" and, if that file does not exist yet, opens the simple-search URL so
 * the page gets built. It then returns the file paths, the application root URL, an empty form ID
 * and the popup caption to the client.
 */
using System;
using System.Collections.Generic;
using AjaxPro;
using System.Web;
using System.Web.UI.WebControls;
using Ufida.T.BAP.Web.PageStaticize;

namespace Ufida.T.CodeBehind.DR.Retail.RetailSettle
{
    /// <summary>
    /// 批量修改扣点弹出窗口[创建静态化查询界面]
    /// </summary>
    [AjaxNamespace("RetailSettle_BatchUpd")]
    public class RetailSettle_BatchUpd
    {
        /// <summary>
        /// 获取静态化查询界面的文件信息
        /// </summary>
        [AjaxMethod]
        public object GetDynamicValues()
        {
            var result = PageStaticizeHelper.GetSearchStaticizeFileInfoWithoutUserId("RE_RetailSettle_BatchUpd", 2, "Search", new List<string>() { "RE_RetailSettle_BatchUpd" }, false);

            string simpleSearchBaseUrl = string.Format("../BAPView/PageStaticize/SimpleSearchStaticize.aspx?ID=batchupd1&ControlWidth=160&Width=430&Height=150&SearchName={0}", "RE_RetailSettle_BatchUpd");

            // In the missing-file case the generated file name is added to the base URL; either
            // way the code goes on to read FilePath.
            if (!(bool)(result["IsExists"]))
            {
                string reUrl = simpleSearchBaseUrl;
                reUrl += string.Format("&StaticizeFileName={0}", result["FileName"]);

                PageStaticizeHelper.OpenUrl(reUrl);
            }

            var filePath = result["FilePath"];
            var jsFilePath = result["JsFilePath"];

            var currentUrl = System.Web.HttpContext.Current.Request.ApplicationPath;
            // Example: an ApplicationPath of "/app" becomes "/app/", while the root "/" stays "/"
            // and does not become "//".
            currentUrl = (currentUrl != "/" ? currentUrl + "/" : "/");

            var codemirrorContext = "批量修改扣点";
            var formId = String.Empty;
            return new
            {
                filePath = filePath,
                jsFilePath = jsFilePath,
                currentUrl = currentUrl,
                formId = formId,
                codemirrorContext = codemirrorContext
            };
        }
    }
}
