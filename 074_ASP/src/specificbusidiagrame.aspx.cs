/*
 * Code-behind for a page that shows one business diagram. It decides which diagram to show from
 * the request's Code parameter, the deployment type, the product build and user version types, and
 * account options. Page_Load takes the current user from TPContext and runs InitControls.
 * InitControls adds the stylesheets and sets the diagram control's DiagramName. Page_Load then
 * registers the page with AjaxPro. Script on the page can then call GetWorkPlanForm, which maps a
 * short module code to a module name and returns three capped lists of entries. Each list is read
 * from the work-plan service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Server;
using Ufida.T.SM.SMWebControls.Diagram;
using Ufida.T.SM.Interface;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Portal.DTO;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using AccountInfo = Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo; // the account-info service, not the class Ufida.T.EAP.DataStruct.Context.AccountInfo
using Ufida.T.EAP.DataStruct.SystemVo;

/// <summary>
/// AjaxPro exposes the proxy for the [AjaxMethod] members to client script under this namespace
/// name.
/// </summary>
[AjaxPro.AjaxNamespace("_SpecificBusiDiagrame")]
public class Portal_Modules_SpecificBusiDiagrame : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlLink themeLink;
    /// <summary>
    /// InitControls sets DiagramName on this control. Some branches can leave it unset: the pu, sa
    /// and st branches when an option value matches none of their tested values.
    /// </summary>
    protected Ufida.T.SM.SMWebControls.Diagram.Diagram diag;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #region cons
    /// <summary>
    /// This is resolved once per page instance, which means once per request. The `as` cast yields
    /// null if the returned service is not an AccountInfo. The pu, sa, st, pda, arap and cs
    /// branches of InitControls read options through it.
    /// </summary>
    AccountInfo accountInfo = ServiceFactory.getService() as AccountInfo;
    #endregion

    #region Profile
    /// <summary>
    /// This is a typed view of Context.Profile. The cast throws InvalidCastException if the
    /// configured profile is not a DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    #endregion

    // <summary>
    /// 页面加载事件，进行布局初始化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The `as` cast leaves ctx null when the current user is not a UserInfo. The sys, aa, cs
        // and rt branches of InitControls read ctx.VersionType.
        UserInfo ctx = TPContext.Current.User as UserInfo;

        // This runs before the AjaxPro registration. An unknown Code makes InitControls throw, so
        // the registration on the next line is then never reached.
        InitControls(ctx);
        // The AjaxPro proxy, through which the client calls GetWorkPlanForm, is registered on
        // every load: a postback renders the page anew.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Portal_Modules_SpecificBusiDiagrame));

    }
    #region 属性

    /// <summary>
    /// 获取当前主题的名称
    /// </summary>
    public string ThemeName
    {
        // This is a fixed theme folder name. It is used only to build the stylesheet paths under
        // ~/portal/style/.
        get
        {
            return "Ufida";
        }
    }
    #endregion
    /// <summary>
    /// This adds the common diagram stylesheet to the page header, then chooses DiagramName in a
    /// single switch on the normalized Code. Some cases use a fixed name. Others decide from
    /// deployment type, version type or account options fetched inside the case.
    /// </summary>
    private void InitControls(UserInfo ctx)
    {

        // This is computed once and reused by the sys, aa, cm, aimarketing and rt cases. The re
        // and re_new cases query the deployment type again themselves.
        bool isSaas = ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.TEAP_SAAS;

        IBuildInfo buildInfoService = ServiceFactory.getService() as IBuildInfo;
        // The build info is fetched on every load. Its VersionType is used by the pu, sa, st and
        // pda cases, and its SpecialEdition by the cm and aimarketing cases. The sys, aa, cs and
        // rt cases use the user's ctx.VersionType instead.
        ProductBuildInfo productBuildInfo = buildInfoService.GetProductBuildInfo();
        VersionTypeEnum versionTypeEnum = productBuildInfo.VersionType;
        // Convert.ToString on an enum gives the member name. Lower-casing it before comparing with
        // "tpluspop" makes the check ignore the member's casing.
        string versionTypeEnumString = Convert.ToString(versionTypeEnum);

        //加载业务图 css文件
        System.Web.UI.HtmlControls.HtmlLink themeLink1 = new System.Web.UI.HtmlControls.HtmlLink();
        // With the theme "Ufida" this is "~/portal/style/Ufida/SpecificBusiDiagrame.css". The
        // app-relative "~" is resolved when the link renders.
        themeLink1.Href = "~/portal/style/" + this.ThemeName + "/SpecificBusiDiagrame.css";
        themeLink1.Attributes["type"] = "text/css";
        themeLink1.Attributes["rel"] = "stylesheet";
        // Page.Header is non-null only when the markup has a server-side head element, so this
        // relies on the page markup having one.
        this.Page.Header.Controls.Add(themeLink1);

        // The HttpRequest indexer searches the query string, form, cookies and server variables in
        // turn. A missing Code becomes an empty string.
        string strCode = Request["Code"] == null ? "" : Request["Code"].ToString();
        // Lower-casing and trimming makes " SA" and "sa" pick the same case. An empty or
        // unrecognized code falls to default, which throws.
        switch (strCode.ToLower().Trim())
        {
            case "sys":
                // In a SaaS deployment the version type is not consulted. The break inside the if
                // leaves the outer switch.
                if (isSaas)
                {
                    diag.DiagramName = "SysModelSAAS";
                    break;
                }
                // SysModelYWTCWT is used for YYT_SAAS, CWT_SAAS and TPlus2 user versions, and
                // SysModel for every other version.
                switch (ctx.VersionType)
                {
                    case VersionTypeEnum.YYT_SAAS:
                    case VersionTypeEnum.CWT_SAAS:
                    case VersionTypeEnum.TPlus2:
                        diag.DiagramName = "SysModelYWTCWT";
                        break;
                    default:
                        diag.DiagramName = "SysModel";
                        break;
                }
                break;
            case "aa":
                // Mapping by user version: TPlus2, CWT_SAAS and YYT_SAAS give BasicModel. CWT_SCBM
                // and CWT_SCCT give BasicModelCWT. SAAS gives BasicModelPOP_SAAS only under a SaaS
                // deployment. Everything else, default included, gives BasicModelYYTGMT.
                switch (ctx.VersionType)
                {
                    case VersionTypeEnum.TPlus1:
                        diag.DiagramName = "BasicModelYYTGMT";
                        break;
                    case VersionTypeEnum.TPlus2:
                        diag.DiagramName = "BasicModel";
                        break;
                    case VersionTypeEnum.TPlus3:
                        diag.DiagramName = "BasicModelYYTGMT";
                        break;
                    case VersionTypeEnum.TPlus4:
                        diag.DiagramName = "BasicModelYYTGMT";
                        break;
                    case VersionTypeEnum.CWT_SCBM:
                        diag.DiagramName = "BasicModelCWT";
                        break;
                    case VersionTypeEnum.CWT_SCCT:
                        diag.DiagramName = "BasicModelCWT";
                        break;
                    case VersionTypeEnum.SAAS:
                        if (isSaas)
                        {
                            diag.DiagramName = "BasicModelPOP_SAAS";
                        }
                        else
                        {
                            diag.DiagramName = "BasicModelYYTGMT";
                        }
                        break;
                    case VersionTypeEnum.CWT_SAAS:
                        diag.DiagramName = "BasicModel";
                        break;
                    case VersionTypeEnum.YYT_SAAS:
                        diag.DiagramName = "BasicModel";
                        break;
                    default:
                        diag.DiagramName = "BasicModelYYTGMT";
                        break;
                }
                break;
            case "pu":
                // For a tpluspop build the fixed diagram is chosen and the break leaves the outer
                // switch, so no account option is read.
                if (versionTypeEnumString.ToLower() == "tpluspop")
                {
                    diag.DiagramName = "PUIndustryDefaultWorkflow_tpluspop";
                    break;
                }
                //行业版采购启用-默认走行业版流程
                AccInformationDTO accoutType = (AccInformationDTO)accountInfo.GetAccountInfo("", "AccoutType");
                accoutType.Value = "0";
                //行业版采购
                AccInformationDTO PUAccount = (AccInformationDTO)accountInfo.GetAccountInfo("", "PUAccount");
                //普通采购流程
                AccInformationDTO PUWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "PUWorkflow");
                //默认流程
                AccInformationDTO PUDefaultWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "PUDefaultWorkflow");
                //行业版默认流程
                AccInformationDTO PUAccountDefaultWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "PUAccountDefaultWorkflow");
                // PUAccount "1" picks an AccountDefaultWorkflow variant from
                // PUAccountDefaultWorkflow: "0" gives 0, and anything else gives 1. PUAccount "0"
                // gives Workflow0 when PUWorkflow is "0". Otherwise PUDefaultWorkflow picks 0 or
                // 1. Example: PUAccount "0", PUWorkflow "1", PUDefaultWorkflow "0" gives
                // PUIndustryDefaultWorkflow0.
                string PUAccountValue = PUAccount.Value;
                switch (accoutType.Value)
                {
                    case "0":
                        // A PUAccount value other than "0" or "1" matches neither case, so
                        // DiagramName is left unset.
                        switch (PUAccountValue)
                        {
                            case "1":
                                if (PUAccountDefaultWorkflow.Value == "0")
                                {
                                    diag.DiagramName = "PUIndustryAccountDefaultWorkflow0";
                                }
                                else
                                {
                                    diag.DiagramName = "PUIndustryAccountDefaultWorkflow1";
                                }
                                break;
                            case "0":
                                if (PUWorkflow.Value == "0")
                                {
                                    diag.DiagramName = "PUIndustryWorkflow0";
                                }
                                else
                                {
                                    if (PUDefaultWorkflow.Value == "0")
                                    {
                                        diag.DiagramName = "PUIndustryDefaultWorkflow0";
                                    }
                                    else
                                    {
                                        diag.DiagramName = "PUIndustryDefaultWorkflow1";
                                    }
                                }
                                break;
                        }
                        break;
                    case "1":
                        switch (PUAccountValue)
                        {
                            case "1":
                                if (PUAccountDefaultWorkflow.Value == "0")
                                {
                                    diag.DiagramName = "PUAccountDefaultWorkflow0";
                                }
                                else
                                {
                                    diag.DiagramName = "PUAccountDefaultWorkflow1";
                                }
                                break;
                            case "0":
                                if (PUWorkflow.Value == "0")
                                {
                                    diag.DiagramName = "PUWorkflow0";
                                }
                                else
                                {
                                    if (PUDefaultWorkflow.Value == "0")
                                    {
                                        diag.DiagramName = "PUDefaultWorkflow0";
                                    }
                                    else
                                    {
                                        diag.DiagramName = "PUDefaultWorkflow1";
                                    }
                                }
                                break;
                        }
                        break;
                }

                break;
            case "sa":
                // As with pu, a tpluspop build takes a fixed diagram before any option is read.
                if (versionTypeEnumString.ToLower() == "tpluspop")
                {
                    diag.DiagramName = "YWTSADefaultWorkflow_tpluspop";
                    break;
                }
                //行业版销售
                AccInformationDTO SAAccount = (AccInformationDTO)accountInfo.GetAccountInfo("", "SAAccount");
                //普通销售流程
                AccInformationDTO SAWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "SAWorkflow");
                //默认流程
                AccInformationDTO SADefaultWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "SADefaultWorkflow");
                //行业版默认流程
                AccInformationDTO SAAccountDefaultWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "SAAccountDefaultWorkflow");
                // SAAccount "1": SAAccountDefaultWorkflow "0" gives YWTSAAccountDefaultWorkflow0,
                // and anything else gives ...1. SAAccount "0": SAWorkflow "0" gives
                // YWTSAWorkflow0. Otherwise SADefaultWorkflow picks YWTSADefaultWorkflow0 or ...1.
                // Other SAAccount values set no name.
                string SAAccountValue = SAAccount.Value;
                switch (SAAccountValue)
                {
                    case "1":
                        if (SAAccountDefaultWorkflow.Value == "0")
                        {
                            diag.DiagramName = "YWTSAAccountDefaultWorkflow0";
                        }
                        else
                        {
                            diag.DiagramName = "YWTSAAccountDefaultWorkflow1";
                        }
                        break;
                    case "0":
                        if (SAWorkflow.Value == "0")
                        {
                            diag.DiagramName = "YWTSAWorkflow0";
                        }
                        else
                        {
                            if (SADefaultWorkflow.Value == "0")
                            {
                                diag.DiagramName = "YWTSADefaultWorkflow0";
                            }
                            else
                            {
                                diag.DiagramName = "YWTSADefaultWorkflow1";
                            }
                        }
                        break;
                }
                break;
            case "esm":
                diag.DiagramName = "ESM";
                break;
            case "cm":
                // The plain name is set first. It is replaced with the cloud variant unless all
                // three hold: not SaaS, and an edition that is neither TplusCloud nor MobileDemo.
                // So an on-premise ordinary edition keeps "cm".
                diag.DiagramName = "cm";
                    if (!isSaas && productBuildInfo.SpecialEdition != SpecialEditionType.TplusCloud && productBuildInfo.SpecialEdition != SpecialEditionType.MobileDemo)
                {
                    break;
                }
                diag.DiagramName = "cm_cloud";
                break;
             case "aimarketing":
                // This uses the same rule as the cm case. The plain name is kept only for a
                // non-SaaS deployment whose edition is neither TplusCloud nor MobileDemo, and
                // otherwise "aimarketing_cloud" is used.
                diag.DiagramName = "aimarketing";
                if (!isSaas && productBuildInfo.SpecialEdition != SpecialEditionType.TplusCloud && productBuildInfo.SpecialEdition != SpecialEditionType.MobileDemo)
                {
                    break;
                }
                diag.DiagramName = "aimarketing_cloud";
                break;
            case "st":
                if (versionTypeEnumString.ToLower() == "tpluspop")
                {
                    diag.DiagramName = "StockModel_tpluspop";
                    break;
                }
                else
                {
                    AccInformationDTO stockAccoutType = (AccInformationDTO)accountInfo.GetAccountInfo("", "AccoutType");
                    stockAccoutType.Value = "0";
                    //普通销售流程
                    AccInformationDTO stockSAWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "SAWorkflow");
                    //普通采购流程
                    AccInformationDTO stockPUWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "PUWorkflow");
                    accountInfo.GetAccountInfo("", "ConsignManufacture");
                    // The PS option is read from the "SM" group. PS "0" gives SA1PU1 whatever the
                    // workflow values are.
                    AccInformationDTO stockPS = (AccInformationDTO)accountInfo.GetAccountInfo("SM", "PS");

                    if (stockPS.Value == "0")
                    {
                        diag.DiagramName = "SA1PU1";
                    }
                    else if (stockSAWorkflow.Value == "0" && stockPUWorkflow.Value == "0")
                    {
                        diag.DiagramName = "SA0PU0";
                    }
                    else if (stockSAWorkflow.Value == "0" && stockPUWorkflow.Value == "1")
                    {
                        diag.DiagramName = "SA0PU1";
                    }
                    else if (stockSAWorkflow.Value == "1" && stockPUWorkflow.Value == "1")
                    {
                        diag.DiagramName = "SA1PU1";
                    }
                    else if (stockSAWorkflow.Value == "1" && stockPUWorkflow.Value == "0")
                    {
                        diag.DiagramName = "SA1PU0";
                    }
                    // This break ends the else block, and with it the case. C# requires every case
                    // section to end this way, so control cannot fall into pda.
                    break;
                }
            case "pda":
                if (versionTypeEnumString.ToLower() == "tpluspop")
                {
                    diag.DiagramName = "PDASA00";
                    break;
                }
                else
                {
                    //行业版销售
                    AccInformationDTO PSA = (AccInformationDTO)accountInfo.GetAccountInfo("SM", "PS");
                    // pDA is read here but not used in the decision below.
                    AccInformationDTO pDA = (AccInformationDTO)accountInfo.GetAccountInfo("SM", "PDA");
                    //普通销售流程
                    AccInformationDTO SAWorkflowValue = (AccInformationDTO)accountInfo.GetAccountInfo("", "SAWorkflow");
                    //默认流程
                    AccInformationDTO PUWorkflowValue = (AccInformationDTO)accountInfo.GetAccountInfo("", "PUWorkflow");

                    // This follows the same pattern as st, with PDASA names. The final else also
                    // maps unexpected values to PDASA11, so this case always sets a name. Example:
                    // SAWorkflow "0", PUWorkflow "0" gives PDASA00.
                    if (PSA.Value == "0")
                    {
                        diag.DiagramName = "PDASA11";
                    }
                    else if(SAWorkflowValue.Value == "1" && PUWorkflowValue.Value == "1")
                    {
                        diag.DiagramName = "PDASA11";
                    }
                    else if(SAWorkflowValue.Value == "0" && PUWorkflowValue.Value == "1")
                    {
                        diag.DiagramName = "PDASA01";
                    }
                    else if(SAWorkflowValue.Value == "1" && PUWorkflowValue.Value == "0")
                    {
                        diag.DiagramName = "PDASA10";
                    }
                    else if(SAWorkflowValue.Value == "0" && PUWorkflowValue.Value == "0")
                    {
                        diag.DiagramName = "PDASA00";
                    }
                    else
                    {
                        diag.DiagramName = "PDASA11";
                    }
                    
                }
                break;
            case "arap":
                AccInformationDTO SAAccount1 = (AccInformationDTO)accountInfo.GetAccountInfo("", "SAAccount");
                AccInformationDTO PUAccount1 = (AccInformationDTO)accountInfo.GetAccountInfo("", "PUAccount");
                // The both-"1" test runs first, so the single-flag tests below only see cases
                // where at most one is "1". Example: SAAccount "1", PUAccount "0" gives
                // BussModelSA1PU0, and neither "1" gives BussModel.
                if (PUAccount1.Value =="1" && SAAccount1.Value == "1")
                {
                    diag.DiagramName = "BussModelSA1PU1";
                }
                else if (SAAccount1.Value == "1")
                {
                    diag.DiagramName = "BussModelSA1PU0";
                }
                else if (PUAccount1.Value == "1")
                {
                    diag.DiagramName = "BussModelSA0PU1";
                }
                else
                {
                    diag.DiagramName = "BussModel";
                }
                break;
            case "cs":
                AccInformationDTO bankWorkflow = (AccInformationDTO)accountInfo.GetAccountInfo("", "PS");
                AccInformationDTO documentPrintStatus = (AccInformationDTO)accountInfo.GetAccountInfo("", "DocPrint");
                AccInformationDTO ps = (AccInformationDTO)accountInfo.GetAccountInfo("", "CS");
                // A YYT_SAAS user version gets BankModelYWT before any option is checked.
                // Otherwise the `ps` local, which holds the option read with key "CS", must be "1"
                // for a GMTAndYYT diagram, and DocPrint "1" selects the _PS variant over
                // _PSNoDocPrint.
                if(ctx.VersionType == VersionTypeEnum.YYT_SAAS)
                {
                    diag.DiagramName = "BankModelYWT";
                }
                else if (ps.Value == "1")
                {
                    if (documentPrintStatus.Value == "1")
                    {
                        //启用了银企互联或启用凭证打印
                        diag.DiagramName = "BankModel_GMTAndYYT_PS";
                    }
                    else
                    {
                        //没有启用银企互联和凭证打印
                        diag.DiagramName = "BankModel_GMTAndYYT_PSNoDocPrint";
                    }
                }
                else
                {
                    diag.DiagramName = "BankModelYWT";
                }
                break;
            case "gl":
                diag.DiagramName = "GeneralLedger_ProAccount";
                break;
            case "fireport":
                diag.DiagramName = "T_UFO";
                break;
            case "mp":
                diag.DiagramName = "MP";
                break;
            case "mr":
                diag.DiagramName = "MR";
                break;
            case "mrp":
                diag.DiagramName = "MRP";
                break;
            case "dm":
                diag.DiagramName = "DM";
                break;
            case "pr":
                diag.DiagramName = "PR";
                break;
            case "me":
                {
                    // The me case reads options through IAccountOptionService rather than the
                    // accountInfo field. Both options are fetched even when the first already
                    // decides the result.
                    IAccountOptionService tpAccountOptionService = ServiceFactory.getService() as IAccountOptionService;
                    AccInformationDTO vipRestore = null;
                    vipRestore = tpAccountOptionService.GetAccountInfo("SM", "Retail");

                    AccInformationDTO vipRestore1 = null;
                    vipRestore1 = tpAccountOptionService.GetAccountInfo("SM", "NewRetail");
                    // Retail "1" takes precedence. NewRetail is consulted only when Retail is not
                    // "1", and ME is used when neither is "1".
                    if(vipRestore.Value == "1")
                    {
                        diag.DiagramName = "ME_RE";
                    }
                    else
                    {
                        if (vipRestore1.Value == "1")
                        {
                            diag.DiagramName = "ME_NewRE";
                        }
                        else
                        {
                            diag.DiagramName = "ME";
                        }
                    }
                }
                #region 按指定业务图加载Css
                //加载业务图 css文件
                System.Web.UI.HtmlControls.HtmlLink themeLink2 = new System.Web.UI.HtmlControls.HtmlLink();
                // This second stylesheet is added after the common one, so it comes later in the
                // head. By the CSS cascade its rules win over equally specific common rules.
                themeLink2.Href = "~/portal/style/" + this.ThemeName + "/SpecificBusiDiagrame_ME.css";
                themeLink2.Attributes["type"] = "text/css";
                themeLink2.Attributes["rel"] = "stylesheet";
                this.Page.Header.Controls.Add(themeLink2);
                #endregion
                break;
            case "re":
                 // This queries the deployment type directly rather than using isSaas. SaaS gives
                 // RE_CLOUD, and otherwise RE is used.
                 if(ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.TEAP_SAAS)
                  {
                    diag.DiagramName = "RE_CLOUD";
                    break;
                  }
                  diag.DiagramName="RE";
                  break;
               // This matches "RE_NEW" and "re_new" alike, because the code was lower-cased. It
               // chooses RE_CLOUD_NEW or RE_NEW the same way as the re case.
               case "re_new":
                 if(ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.TEAP_SAAS)
                  {
                    diag.DiagramName = "RE_CLOUD_NEW";
                    break;
                  }
                  diag.DiagramName = "RE_NEW";
                  break;
            case "di":
                diag.DiagramName = "DI";
                break;
            case "dim":
                diag.DiagramName = "DIM";
                break;
            case "lm":
                diag.DiagramName = "LM";
                break;
            case "am":
                diag.DiagramName = "AM";
                break;
            case "es":
                diag.DiagramName = "ES";
                break;
            case "om":
                diag.DiagramName = "OM";
                break;
            case "mc":
                diag.DiagramName = "MC";
                break;
            case "rt":
                // This needs both a SaaS deployment and an RT_SAAS user version. Either one alone
                // gives RP_Center.
                if (isSaas && ctx.VersionType == VersionTypeEnum.RT_SAAS)
                {
                    diag.DiagramName = "RP_Center_SAAS";
                }
                else
                {
                    diag.DiagramName = "RP_Center";
                }
                break;
            case "wa":
                diag.DiagramName = "WA0";
                break;
            case "pw":
                diag.DiagramName = "PW0";
                break;
            case "in":
                diag.DiagramName = "IN0";
                break;
            case "sr":
                diag.DiagramName = "SR_001";
                break;
            case "srtax":
                diag.DiagramName = "SRTAX01";
                break;
            case "cpm":
                diag.DiagramName = "CPM";
                break;
            case "qm":
                diag.DiagramName = "QM";
                break;
            case "em":
                diag.DiagramName = "EM";
                break;
            case "wl":
                diag.DiagramName = "WL";
                break;
            default:
                // The exception is thrown both for a missing Code and for any value not listed
                // above. Page_Load then never reaches the AjaxPro registration.
                throw new Exception("RequestUrl中没有Code参数");
        }
    }

    /// <summary>
    /// This is callable from client script through the AjaxPro proxy. It maps the short code,
    /// applies the menu filter, and returns three lists keyed Basic, Voucher and Report.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public Dictionary<string, List<WorkPlanFormView>> GetWorkPlanForm(string name)
    {
        // Matching is exact and case-sensitive, and unmatched names pass through unchanged. For
        // example, "dm" and "ST" are sent to the service as is. No rewritten value equals a
        // different later key, so each name is rewritten at most once and the order of these tests
        // does not matter.
        if (name == "aa")
        {
            name = "BasicItem";
        }
        if (name == "st")
        {
            name = "Stock";
        }
        if (name == "pda")
        {
            name = "PDA";
        }
        if (name == "sa")
        {
            name = "Sales";
        }
        if (name == "lm")
        {
            name = "LM";
        }
        if (name == "pu")
        {
            name = "Purchase";
        }
        if (name == "arap")
        {
            name = "Business";
        }
        if (name == "cs")
        {
            name = "Bank";
        }
        if (name == "gl")
        {
            name = "GL";
        }
        if (name == "sr")
        {
            name = "SR";
        }
        if (name == "fireport")
        {
            name = "FiReport";
        }
        if (name == "mp")
        {
            name = "MP";
        }
        if (name == "mr")
        {
            name = "MR";
        }
        if (name == "mrp")
        {
            name = "MRP";
        }
        if (name == "esm")
        {
            name = "esm";
        }
        if (name == "in")
        {
            name = "in";
        }
        if (name == "cpm")
        {
            name = "CPM";
        }
        if (name == "qm")
        {
            name = "QM";
        }
        if (name == "em")
        {
            name = "EM";
        }
        if (name == "wl")
        {
            name = "WL";
        }
        if (name == "RE_new")
        {
            name = "RE_new";
        }
        // Concatenating string.Empty with null yields an empty string. So both a null and an empty
        // name skip the filter call, much like a string.IsNullOrEmpty check.
        if(string.Empty+name != string.Empty)
            FilterInfo.FilterParameter(name);//添加菜单筛选
        IWorkPlanForm workplanService = ServiceFactory.getService() as IWorkPlanForm;
        // The three calls use the same name and differ only in list type. Each result's DataTable
        // is read in row order.
        DataTable mostUsedTable = workplanService.GetWorkPlatFormList(name, WorkPlanForm.ListType.Basic).DataTable;
        DataTable recentlyUsedTable = workplanService.GetWorkPlatFormList(name, WorkPlanForm.ListType.Voucher).DataTable;
        DataTable recentlyReportTable = workplanService.GetWorkPlatFormList(name, WorkPlanForm.ListType.Report).DataTable;
        UserInfo ctx = TPContext.Current.User as UserInfo;
        VersionTypeEnum vt = null == ctx ? VersionTypeEnum.TPlus1 : ctx.VersionType;
        List<WorkPlanFormView> mostUsedList = new List<WorkPlanFormView>();
        List<WorkPlanFormView> recentlyUsedList = new List<WorkPlanFormView>();
        List<WorkPlanFormView> recentlyReportList = new List<WorkPlanFormView>();
        // The count is checked before each add, so the list never exceeds 11. A table with 20 rows
        // gives its first 11 entries, and one with 5 rows gives all 5.
        foreach (DataRow drow in mostUsedTable.Rows)
        {
            if (mostUsedList.Count >= 11)
            {
                break;
            }
            WorkPlanFormView wpf = new WorkPlanFormView();
            // The columns Code, Name and RequestUrl must exist, or the indexer throws. A DBNull
            // cell becomes an empty string through ToString. Name is stored as Text.
            wpf.Code = drow["Code"].ToString();
            wpf.Text = drow["Name"].ToString();
            wpf.Url = drow["RequestUrl"].ToString();
            mostUsedList.Add(wpf);
        }
        foreach (DataRow drow in recentlyUsedTable.Rows)
        {
            // The Voucher list is capped at 8 entries, taken from the first rows of the table.
            if (recentlyUsedList.Count >= 8)
            {
                break;
            }
            WorkPlanFormView wpf = new WorkPlanFormView();
            wpf.Code = drow["Code"].ToString();
            wpf.Text = drow["Name"].ToString();
            wpf.Url = drow["RequestUrl"].ToString();
            recentlyUsedList.Add(wpf);
        }
        foreach (DataRow drow in recentlyReportTable.Rows)
        {
            // The Report list is also capped at 8 entries.
            if (recentlyReportList.Count >= 8)
            {
                break;
            }
            WorkPlanFormView wpf = new WorkPlanFormView();
            wpf.Code = drow["Code"].ToString();
            wpf.Text = drow["Name"].ToString();
            wpf.Url = drow["RequestUrl"].ToString();
            recentlyReportList.Add(wpf);
        }

        // All three keys are always present. A list is empty when its table has no rows, so the
        // client can read each key without checking for it.
        Dictionary<string, List<WorkPlanFormView>> workPlanFormDict = new Dictionary<string, List<WorkPlanFormView>>();
        workPlanFormDict.Add("Basic", mostUsedList);
        workPlanFormDict.Add("Voucher", recentlyUsedList);
        workPlanFormDict.Add("Report", recentlyReportList);
        return workPlanFormDict;
    }
}
