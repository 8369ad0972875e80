/*
 * Picks which business-process diagram the page's bus1 control shows, based on the product version
 * in the request and the account's stored settings. Page_Load first adds the theme stylesheet,
 * using ThemeName to build the path. It then reads account settings through the account-info
 * service and walks nested string comparisons to set bus1.DiagramName. If no branch matches, this
 * code leaves DiagramName unset.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.SM.SMWebControls.UFMelverel.BusinessDiagram;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.CommonInterface.Context;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using AccountInfo = Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo; // the account-info service, not the class Ufida.T.EAP.DataStruct.Context.AccountInfo

public partial class Portal_Modules_BusiDiagrame : System.Web.UI.Page
{
    /// <summary>
    /// Runs on each request. The stylesheet link is added before any setting is read, so the theme
    /// CSS is present even when no diagram branch matches.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        #region

        // The link is built from ThemeName. For example, the skin "Blue" gives
        // ./../../portal/style/Blue/Portal.css, resolved against this page's URL.
        HtmlLink csslink = new HtmlLink();
        csslink.Href = this.Page.ResolveUrl("./../../portal/style/" + ThemeName + "/Portal.css");
        csslink.Attributes["type"] = "text/css";
        csslink.Attributes["rel"] = "stylesheet";
        this.Page.Header.Controls.Add(csslink);
        #endregion

        // The value is lowercased and trimmed before the comparisons below, so " YWTPro" matches
        // "ywtpro".
        var versiontype = Request["VersionType"].ToString().ToLower().Trim();
        AccountInfo accinfoSer = (AccountInfo)ServiceFactory.getService();
        // Each setting comes back as an AccountInfoDTO and is later cast to AccInformationDTO to
        // read its string Value. Every test compares that value with the literal "0" or "1", so
        // any other value fails both tests.
        AccountInfoDTO accoutType = accinfoSer.GetAccountInfo("", "AccoutType");//是否为工业版，0：工业版，1：商业版
        AccountInfoDTO PUWrkflow = accinfoSer.GetAccountInfo("", "PUWorkflow");//采购流程:分离式,合并式
        AccountInfoDTO SAWrkflow = accinfoSer.GetAccountInfo("", "SAWorkflow");//销售流程:分离式,合并式
        AccountInfoDTO PUAccount = accinfoSer.GetAccountInfo("", "PUAccount");//采购核算
        AccountInfoDTO SAAccount = accinfoSer.GetAccountInfo("", "SAAccount");//销售核算
        AccountInfoDTO SADefaultWorkflow = accinfoSer.GetAccountInfo("", "SADefaultWorkflow");//传应收流程
        AccountInfoDTO SAAccountDefaultWorkflow = accinfoSer.GetAccountInfo("", "SAAccountDefaultWorkflow");//暗含传应收流程
        UserInfo userinfo = (UserInfo)TPContext.Current.User;
        // The ywtpro and ywtstd versions share one decision tree. Any version string other than
        // these or cgtstd sets no diagram.
        if (versiontype == "ywtpro" || versiontype == "ywtstd")
        {
            if (((AccInformationDTO)accoutType).Value == "0") //工业,为1时,没有应收退票流程图
            {
                // When purchase accounting is "1", sales accounting "1" wins outright. Only
                // otherwise does the sales workflow choose between the separate and merged
                // variants.
                if (((AccInformationDTO)PUAccount).Value == "1")
                {
                    if (((AccInformationDTO)SAAccount).Value == "1")
                    {
                        bus1.DiagramName = "indu_sainvoice_stinvoice";
                    }
                    else
                    {
                        if (((AccInformationDTO)SAWrkflow).Value == "1")
                        {
                            bus1.DiagramName = "indu_saseparate_stinvoice";
                        }
                        else if (((AccInformationDTO)SAWrkflow).Value == "0")
                        {
                            bus1.DiagramName = "indu_samerger_stinvoice";
                        }
                    }
                }
                else
                {
                    // The three ifs that follow are independent, so a later match overwrites an
                    // earlier one. For example, SAWrkflow "1" with SAAccount "1" first sets
                    // indu_separate, then replaces it with indu_stseparate_sainvoice.
                    if (((AccInformationDTO)PUWrkflow).Value == "1") //按合同传应收款
                    {
                        if (((AccInformationDTO)SAWrkflow).Value == "1")
                        {
                            bus1.DiagramName = "indu_separate";
                        }
                        if (((AccInformationDTO)SAWrkflow).Value == "0")
                        {
                            bus1.DiagramName = "indu_separate_merger";
                        }
                        if (((AccInformationDTO)SAAccount).Value == "1")
                        {
                            bus1.DiagramName = "indu_stseparate_sainvoice";
                        }
                    }
                    else
                    {
                        if (((AccInformationDTO)SAWrkflow).Value == "1")
                        {
                            bus1.DiagramName = "indu_merger_separate";
                        }
                        if (((AccInformationDTO)SAWrkflow).Value == "0")
                        {
                            bus1.DiagramName = "indu_merger";
                        }
                        if (((AccInformationDTO)SAAccount).Value == "1")
                        {
                            bus1.DiagramName = "indu_stmerger_sainvoice";
                        }
                    }
                }
            }
            // This is a separate if rather than an else, and Value cannot equal both "0" and "1".
            // At most one of the two trees runs, and neither runs for other values.
            if (((AccInformationDTO)accoutType).Value == "1") //商业
            {
                if (((AccInformationDTO)PUAccount).Value == "1") //核算到发票
                {
                    if (((AccInformationDTO)SAAccount).Value == "1")
                    {
                        bus1.DiagramName = "busi_sainvoice_stinvoice";
                    }
                    else
                    {
                        if (((AccInformationDTO)SAWrkflow).Value == "1")
                        {
                            bus1.DiagramName = "busi_saseparate_stinvoice";
                        }
                        else if (((AccInformationDTO)SAWrkflow).Value == "0")
                        {
                            bus1.DiagramName = "busi_samerger_stinvoice";
                        }
                    }
                }
                else
                {
                    // The commercial tree tests PUWrkflow against "0", while the industrial tree
                    // tests it against "1". In the commercial tree, any value other than "0"
                    // (including an empty one) therefore takes the separate branch.
                    if (((AccInformationDTO)PUWrkflow).Value == "0")  //按发票传应付款
                    {
                        if (((AccInformationDTO)SAWrkflow).Value == "0")
                        {
                            bus1.DiagramName = "busi_merger";
                        }
                        if (((AccInformationDTO)SAWrkflow).Value == "1")
                        {
                            bus1.DiagramName = "busi_merger_separate";
                        }
                        if (((AccInformationDTO)SAAccount).Value == "1")
                        {
                            bus1.DiagramName = "busi_stmerger_sainvoice";
                        }
                    }
                    else
                    {
                        if (((AccInformationDTO)SAWrkflow).Value == "1")
                        {
                            bus1.DiagramName = "busi_separate";
                        }
                        if (((AccInformationDTO)SAWrkflow).Value == "0")
                        {
                            bus1.DiagramName = "busi_separate_merger";
                        }
                        // As in the industrial tree, this check comes last, so SAAccount "1"
                        // overrides whatever the sales workflow chose above.
                        if (((AccInformationDTO)SAAccount).Value == "1")
                        {
                            bus1.DiagramName = "busi_stseparate_sainvoice";
                        }

                    }

                }
            }

        }
        else if (versiontype == "cgtstd") //标准采购流程
        {
            // Only "0" selects the industrial diagram; every other value, not just "1", gives
            // cgtstd_busi.
            if (((AccInformationDTO)accoutType).Value == "0")
            {
                //标准采购流程, busi_indu  期初数据为库存单据
                bus1.DiagramName = "cgtstd_indu"; //工业
            }
            else
            {
                //标准采购流程, busi_indu  期初数据为入库单据
                bus1.DiagramName = "cgtstd_busi"; //商业
            }
        }
    }

    /// <summary>
    /// Supplies the theme folder name for the stylesheet path from the session's "Skin" entry.
    /// </summary>
    public string ThemeName
    {
        get
        {
            // Convert.ToString turns a missing (null) session entry into an empty string, so the
            // check below catches both a missing and an empty skin and falls back to "Ufida".
            string skin = System.Convert.ToString(TPContext.Current.Session["Skin"]);
            if (string.IsNullOrEmpty(skin))
            {
                return "Ufida";
            }
            return skin;
        }
    }
}
