/*
 * Builds a tree-reference selection popup and returns what the user picks. On the first load,
 * Page_Load reads the tree settings from UCContextHelper.RefTreeInfo and normalizes the previously
 * selected codes. It saves those codes in session under UCContextId + "_refTreeSelect_data", then
 * rewrites the reference config and registers a startup script that defines _g_pp to build the
 * reference on the client. When the user confirms, the Ajax method GetTreeSelectQueryControlResult
 * reads that same session entry, so Page_Load must have run first for the same context id. It
 * merges the stored codes with the new selection, encodes the text with syscode and registers a
 * script that hands the result to the parent window's closePopupWindow.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Linq;
using Ufida.T.ReferenceSet.Implement;
using Ufida.T.ReferenceSet.OutputProcessions;
using System.Web.Script.Serialization;
using AjaxPro;
using Ufida.T.SM.Web.WebPage;
using Ufida.T.SM.Web.Entity;
using Ufida.T.CodeBehind._u8;
using Ufida.T.UIP.ExceptionHandler;

/// <summary>
///  用户选择树型参照数据源控件 isContainLeafOnly
/// </summary>
public partial class CommonPage_RefTreeSelect : ConfirmPageUserControl
{
    /// <summary>
    /// 页面加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup happens on the first request only; postbacks leave the hidden fields, session
        // entry and script as they were.
        if (!IsPostBack)
        {
            // Registration lets client script call GetTreeSelectQueryControlResult through
            // AjaxPro.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(CommonPage_RefTreeSelect));
            #region 国际化处理
            // Button captions and tooltips come from the global "Common" resource set; a missing
            // key makes ToString throw on null.
            btnSelect.Text = GetGlobalResourceObject("Common", "CommonOK").ToString();
            btnCancel.Text = GetGlobalResourceObject("Common", "CommonCancel").ToString();
            btnSelect.ToolTip = GetGlobalResourceObject("Common", "CommonOK_Tip").ToString();
            btnCancel.ToolTip = GetGlobalResourceObject("Common", "CommonCancel_Tip").ToString();
            #endregion

            //取出参数
            string zql = "";
            string txtContainLeafOnly = "";
            string returnCode = "";
            string refExtendField = "";
            string strEnableToIncEmpData = "";
            string refName = !string.IsNullOrEmpty(this.Request.Params["RefName"]) ? this.Request.Params["RefName"] : "";
            string refConig = !string.IsNullOrEmpty(UCContextHelper.RefConfig) ? UCContextHelper.RefConfig : "";
            // Without tree info the method returns before any hidden field, session entry or
            // startup script is set, so a later confirm finds no stored codes.
            if (string.IsNullOrEmpty(UCContextHelper.RefTreeInfo))
            {
                return;
            }
            // Wrapping the info in commas makes zql non-empty from here on, so the check further
            // down always passes after this point.
            zql += ("," + UCContextHelper.RefTreeInfo + ",");
            string RefCode = !string.IsNullOrEmpty(Request.Params["selectvalue"]) ? Request.Params["selectvalue"] : "";//获得记录原有list参照数据
            // Example: selectvalue "A;B" becomes "A;B;", and "A" with ismulti=true becomes "A;". A
            // plain "A" without ismulti stays "A".
            if (!string.IsNullOrEmpty(RefCode) && (Request.Params["ismulti"] == "true" || RefCode.Contains(";")))
            {
                //多选方式且list不为空时，默认显示list中的数据
                if (RefCode[RefCode.Length - 1] != ';')
                {
                    //如果接收到的code末尾不带;则添加
                    RefCode = RefCode + ";";
                }
            }
            if (zql != "")
            {
                var serializer = new JavaScriptSerializer();
                // RefTreeInfo must be a flat JSON object of strings. "accountfield" is read
                // without a ContainsKey check, so its absence throws KeyNotFoundException.
                Dictionary<string, string> data = serializer.Deserialize<Dictionary<string, string>>(UCContextHelper.RefTreeInfo);
                if (data.ContainsKey("containLeafOnly"))
                {
                    txtContainLeafOnly = data["containLeafOnly"];
                }
                //取出列编码及树型控件回传列参数，在定义回传值列时用
                if (data.ContainsKey("extentField"))
                {
                    refExtendField = data["extentField"];
                }
                returnCode = data["accountfield"];

                if (data.ContainsKey("nodeDisplayOptions"))
                {
                    // nodeDisplayOptions is itself a JSON string and is deserialized a second
                    // time.
                    string nodeDisplayValue = data["nodeDisplayOptions"];
                    if (!string.IsNullOrEmpty(nodeDisplayValue))
                    {
                        var nodeDisplaydata = serializer.Deserialize<Dictionary<string, string>>(nodeDisplayValue);
                        if (nodeDisplaydata.ContainsKey("enableToIncEmpData"))
                        {
                            strEnableToIncEmpData = nodeDisplaydata["enableToIncEmpData"];
                            if (string.IsNullOrEmpty(strEnableToIncEmpData))
                            {
                                strEnableToIncEmpData = "";
                            }
                        }
                    }

                }
            }

            // The return field name is carried in a hidden field for the confirm step.
            txt_returncode.Value = returnCode;
            //判断是否包含汇总属性
            IsTreeMultiMode.Value = (zql.ToUpper().Contains(",MULTIMODE")).ToString().ToLower();
            //给定返回格式为Xml时
            IsReturnXmlFormat.Value = (string.IsNullOrEmpty(txtContainLeafOnly)).ToString().ToLower();
            //页面加载完毕保存所有选中参照数据到隐藏域里
            IStateSpace refSt = UFSpaceManager.CreateOrGetSession();
            // This key is shared with GetTreeSelectQueryControlResult, which splits the value on
            // ';' to recover the earlier selection.
            refSt[UCContextHelper.UCContextId + "_refTreeSelect_data"] = RefCode;
            ArrRefTreeSetData.Value = "";
            IsAutoClose.Value = "false";

            var result = new Dictionary<string, string>();
            #region 修改不能启用虚拟根节点
            //获取参照控件classname，以此判断参照控件类别
            if (UCContextHelper.RefConfig.Contains("Ufida.T.CodeBehind._u8.ref.CodeNameRef") ||
                UCContextHelper.RefConfig.Contains("Ufida.T.CodeBehind._u8.ref.ColAssistRef"))
            {
                result.Add("dispVirturlRootNode", "true");
            }
            if (UCContextHelper.RefConfig.Contains("Ufida.T.SM.Ref.RefImpl_AccountReferenceConfig"))
            {
                result.Add("dispVirturlRootNode", "false");
            }
            // refConig is rewritten only when one of the class-name checks above added the
            // virtual-root setting.
            if (result.Count > 0)
            {
                refConig = UFBillView.SetReferenceQueryCondition(refConig, result);
            }
            #endregion
            #region 交换渲染树数据和主表数据
            // The dictionary is loaded from the file whose path is resolved from the current
            // refConig, after the virtual-root rewrite.
            UfidaDictionary tewcdDictionary = (UfidaDictionary)XmlObjectX.LoadFile(ReferenceHelper.getRefConfigRealPath(refConig));
            // The ColAssistRef branch and the default branch replace the string Getxmlstr returns
            // for index 1 with returnCode. The branch for configs holding both "__permissions" and
            // "__CodenameField" replaces in the opposite direction.
            if (UCContextHelper.RefConfig.Contains("Ufida.T.CodeBehind._u8.ref.ColAssistRef"))
            {
                string rdcode = "";//收发标识
                rdcode = Getxmlstr(tewcdDictionary, 1);
                refConig = refConig.Replace(rdcode, returnCode);
            }
            else if (tewcdDictionary.keys.Contains("__permissions") && tewcdDictionary.keys.Contains("__CodenameField"))
            {
                string rdcode = "";//收发标识
                rdcode = Getxmlstr(tewcdDictionary, 1);
                refConig = refConig.Replace(returnCode, rdcode);
            }
            else
            {
                string rdcode = "";//收发标识
                rdcode = Getxmlstr(tewcdDictionary, 1);
                refConig = refConig.Replace(rdcode, returnCode);
            }
            #endregion
            //去掉pk以调用generateReference()方法
            if (!string.IsNullOrWhiteSpace(UCContextHelper.RefPkColName) || refConig.Contains("page.AccSetRef"))
            {
                RealtimeData rtdata = new RealtimeData();
                rtdata.EventName = "str_cell_pkField_Name";
                rtdata.EventData.Add(UCContextHelper.RefPkColName);
                refConig += rtdata.ToString();
            }
            //增加参照上下文
            var refContext = "{\"TableType\":\"\",\"TableField\":\"\",\"ActiveTableGroupSQLName\":\"\"}";
            // Only refName is JavaScript-encoded here; refConig and refContext are placed between
            // single quotes unchanged.
            string strGenRef = "UFBillView.GenerateReference('" + HttpUtility.JavaScriptStringEncode(refName) + "',null,'" + refConig + "','" + refContext + "','" + ReferenceHelper.GetActualRefTemplateId("ff7a98f4-71aa-484a-b117-093df15c7ad2") + "',null,false,true,1,'',true);"; //ReferenceHelper.GetActualRefTemplateId("ff7a98f4-71aa-484a-b117-093df15c7ad2")为自身自定义的参照模板ID
            // _g_pp is only defined here; client-side code must call it to build the reference.
            string strJs = "<script language='JavaScript'>function _g_pp(){" + strGenRef + "}</script>";
            Page.RegisterStartupScript("Initial_treeselect_str_Js", strJs);
        }
    }


/// <summary>
/// 用户点击‘确定’
/// </summary>
    [AjaxPro.AjaxMethod()]
    public string GetTreeSelectQueryControlResult(string str)
    {
        // "-1" means cancel: a localized string is returned and no closing script is registered.
        if (str == "-1")
        {
            return ResourceUtility.Instance.GetString("Confirm", "Cancel");
        }
        StringBuilder resultxtb = new StringBuilder();
        var serializer = new JavaScriptSerializer();
        var JSONstr = new List<Dictionary<string, string>>();
        IStateSpace refSt = UFSpaceManager.CreateOrGetSession();
        string refSetCodeName = UCContextHelper.UCContextId+"_refTreeSelect_data";
        // This relies on Page_Load having stored the entry for the same UCContextId.
        string selectData = refSt[refSetCodeName].ToString();//参照页面的加载处传入的原有参照数据
       

        //获取参照行数据
        ArrayList arr = (ArrayList)JSONHelper.Instance.Load(str, typeof(ArrayList));

        // Example: stored "A;B;" with new selection ["B","C"] splits into "A","B","". Only "A;" is
        // kept, and after the loop below the result is "A;B;C;".
        if (selectData != "")
        {
            string[] codes = selectData.Split(';');
            //当用户点击“确定”时，将原有list数据一起作为选中的参照数据返回；
            for (var i = 0; i < codes.Length; i++)
            {
                // Stored codes that match any new selection are skipped, as are empty elements
                // produced by a trailing ";".
                if (codes[i] != "" && !arr.Cast<object>().Any(a => Convert.ToString(a) == codes[i]))
                   resultxtb.Append(codes[i] + ";");
            }

        }

        // New selections are appended after the kept stored codes, each followed by ';'.
        for (var i = 0; i < arr.Count; i++)
        {
            resultxtb.Append(arr[i] + ";");
        }

        // JSONstr has no entries added in this method, so the first closePopupWindow argument is
        // the serialization of an empty list.
        string str_json_ListData = serializer.Serialize(JSONstr);
        string js1 = "var resultJSONData = '" + str_json_ListData + "'; ";
        string returnWhere = "var returnwhere = '" + txt_returncode.Value + "'; ";
        // syscode converts quotes, angle brackets and line breaks into marker tokens, so the value
        // fits inside the single-quoted script string.
        string returnshow = "var returndata = '" + syscode(resultxtb.ToString()) + "';";
        string js = "<script language='JavaScript'>" + js1 + returnWhere + returnshow + "var w=getParentWindow();w.closePopupWindow(resultJSONData,returnwhere,returndata);</script>";
        Page.RegisterStartupScript("returnResult", js);
        return "OK";
    }
    public string syscode(string val)
    {
        // Marker text is substituted literally in this order. "\r\n" is handled before "\r" and
        // "\n", so a CRLF pair becomes one token, and "a'b\r\n" yields "a|DYH|b|SDE|".
        val = val.Replace("~|~", "SSNGHN");
        val = val.Replace("<", "LLBNNM");
        val = val.Replace(">", "GGTBBV");
        val = val.Replace("\r\n", "|SDE|");
        val = val.Replace("\r", "|DS|");
        val = val.Replace("\n", "|SE|");
        val = val.Replace("\t", "|ST|");
        val = val.Replace("'", "|DYH|");
        val = val.Replace("\"", "|SYH|");
        val = val.Replace("+", "|jh|");

        return val;
    }
}
