/*
 * Shows a formula editor (the embedded Control) with the formula from the query string already
 * filled in. The editor gets an XML list of function definitions, and function searches are
 * answered with the same XML. Page_Load reads the query parameters, then calls InitForm, which
 * looks up functions by the "fromMenu" code. It then wires the search and verify handlers,
 * registers the page for AjaxPro, and finally puts the formula in the editor. CreateXml builds the
 * XML for both the first list and search results. Guider_verifyFormulaEventHandler is also exposed
 * as an Ajax method that returns whether a formula is accepted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.GL.Interface.AccessDataFunc;
using Ufida.T.GL.DTO.AccessDataFunc;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.UIP;
using AjaxPro;

[AjaxNamespace("UserDefinedTransform_Guide")]
public class GL_UserDefinedTransform_Guide : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    #region// 屏蔽Iis过滤

    /// <summary>
    /// The explicit cast throws InvalidCastException if Context.Profile is not a DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)(Context.Profile);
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


    #region// 变量定义

    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected ASP.tufo_formreport_control_control_ascx Control;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Has no initializer, so it stays null until Page_Load copies it from the control.
    /// </summary>
    protected string formulaTextId;

    /// <summary>
    /// Each page instance resolves these services when it is constructed, before Page_Load runs.
    /// </summary>
    IFuncDefinitionService iFuncDefinitionService = ServiceFactory.getService<IFuncDefinitionService>();
    IReportFormulaType reportFormulaTypeService = ServiceFactory.getService<IReportFormulaType>();
    IReportFormula reportFormulaService = ServiceFactory.getService<IReportFormula>();
    IFormulaExpert formulaExpertService = ServiceFactory.getService<IFormulaExpert>();
    IReportFormulaExtend reportFormulaExtendService = ServiceFactory.getService<IReportFormulaExtend>();
    IReportFormulaEngine formulaService = ServiceFactory.getService<IReportFormulaEngine>();

    protected string pageTitle = string.Empty;
    protected string currFormulaTypeId = string.Empty;
    protected string strFormula = string.Empty;
    protected string fromMenu = string.Empty;
    protected string btnOK = string.Empty;
    protected string btnCancel = string.Empty;
    /// <summary>
    /// These defaults of 1 are overwritten each time InitForm runs, because it reads "cols" and
    /// "rows" from the query string.
    /// </summary>
    protected int cols = 1;
    protected int rows = 1;

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        pageTitle = GetResourceName("FPTitle042");//查看指标取值

        strFormula = HttpGetter.GetString("formula"); //公式
        // This must be read before InitForm, because InitForm passes it to FindByCode.
        fromMenu = HttpGetter.GetString("fromMenu");   //是否从菜单页面跳转

        // InitForm also sets CanFuncTypeVisible to false, so the type list stays hidden on both
        // paths.
        Control.FindControl("funcTypeList").Visible = false;//屏蔽函数类型

        InitForm();
        Control.funcSearchEventHandler += new Ufida.T.EAP.Formula.Formula_FuncSearchEventHandler(Guider_funcSearchEventHandler);
        Control.verifyFormulaEventHandler += new Ufida.T.EAP.Formula.Formula_VerifyFormulaEventHandler(Guider_verifyFormulaEventHandler);
        RegisterAjax();

        // Read after InitForm and the handler wiring, so the control is set up by this point.
        formulaTextId = Control.CurrentFormulaTextId;

        //加载公式构造器的时候直接将公式展示在公式构造器中。
        InitContent();
    }

    /// <summary>
    /// 表单事件初始化
    /// </summary>
    protected override void InitForm()
    {
        // The base class handles a missing user; the rest of the method does not check CurrentUser
        // again.
        if (base.CurrentUser == null)
        {
            base.HandleException();
        }

        btnOK = base.GetResourceName("FP0095");
        btnCancel = base.GetResourceName("FP0096");
        cols = HttpGetter.GetInt("cols");
        rows = HttpGetter.GetInt("rows");

        Control.CanFuncTypeVisible = false;
        // The "fromMenu" value is used as the function code, so it chooses which definitions the
        // editor lists.
        List<FuncDefinitionDTO> formulaList = iFuncDefinitionService.FindByCode(fromMenu);
        Control.FuncDefinitionXML = CreateXml(formulaList);
    }

    /// <summary>
    /// 公式初始化
    /// </summary>
    protected void InitContent()
    {
        Control.FormulaText = strFormula;
    }

    /// <summary>
    /// Builds one &lt;formula&gt; element per DTO by filling placeholders in a template, all
    /// wrapped in &lt;formulas&gt;. For example, two DTOs give id 1 with select='1' and id 2 with
    /// select empty, so only the first entry is marked selected. Title and description both take
    /// Description. Only ReferenceUrl goes through Server.HtmlEncode, and it is left empty when
    /// IsVisible is false. An empty list gives "&lt;formulas&gt;&lt;/formulas&gt;".
    /// </summary>
    private string CreateXml(List<FuncDefinitionDTO> formulaList)
    {
        StringBuilder xmlstr = new StringBuilder();
        xmlstr.Append("<formulas>");
        string xmlsubstr = "<formula id='$id$' name='$name$' code='$code$' title='$title$' func='$func$' format='$format$' description='$description$'  select='$sel$' referenceurl='$referenceurl$' Example='$Example$' ></formula>";
        string xmlstrnew = string.Empty;
        int i = 0;
        int id = 1;
        foreach (FuncDefinitionDTO formulaTypeDTO in formulaList)
        {
            xmlstrnew = xmlsubstr.Replace("$id$", id.ToString());
            xmlstrnew = xmlstrnew.Replace("$name$", formulaTypeDTO.Name);
            xmlstrnew = xmlstrnew.Replace("$code$", formulaTypeDTO.Code);
            xmlstrnew = xmlstrnew.Replace("$title$", formulaTypeDTO.Description);
            xmlstrnew = xmlstrnew.Replace("$format$", formulaTypeDTO.Format);
            xmlstrnew = xmlstrnew.Replace("$description$", formulaTypeDTO.Description);
            xmlstrnew = xmlstrnew.Replace("$func$", formulaTypeDTO.Function);
            xmlstrnew = xmlstrnew.Replace("$Example$", formulaTypeDTO.Demo);
            // i and id rise together, so i==0 is the same entry as id 1.
            if (i == 0)
                xmlstrnew = xmlstrnew.Replace("$sel$", "1");
            else
                xmlstrnew = xmlstrnew.Replace("$sel$", string.Empty);
            if (formulaTypeDTO.IsVisible)
                xmlstrnew = xmlstrnew.Replace("$referenceurl$", Server.HtmlEncode(formulaTypeDTO.ReferenceUrl));
            else
                xmlstrnew = xmlstrnew.Replace("$referenceurl$", string.Empty);
            xmlstr.Append(xmlstrnew);
            i++;
            id++;
        }
        xmlstr.Append("</formulas>");
        return xmlstr.ToString();
    }


    private void RegisterAjax()
    {
        try
        {
            // Without this registration, client script cannot call the [AjaxMethod] members. A
            // failure is handed to the page's exception handler, so Page_Load still finishes.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(GL_UserDefinedTransform_Guide));
        }
        catch (Exception exp)
        {
            ExceptionHandlerFactory.GetExceptionHandler(exp).Handle(Page);
        }
    }

    /// <summary>
    /// Returns a two-element array: the name of CallType.Start, then the XML for the definitions
    /// matching the search text.
    /// </summary>
    private string[] Guider_funcSearchEventHandler(string nameOrTitile)
    {
        string[] result = new string[2];
        result[0] = Ufida.T.EAP.Formula.CallType.Start.ToString();
        List<FuncDefinitionDTO> funcList = iFuncDefinitionService.FindByNameOrTitle(nameOrTitile);
        string xmlstr = CreateXml(funcList);
        result[1] = xmlstr;
        return result;
    }

    [AjaxMethod]
    public bool Guider_verifyFormulaEventHandler(string formula)
    {
        //滤掉以数值开头的公司，符合Ajax返回值类型必须为Boolean
        List<FuncDefinitionDTO> formulaList = new List<FuncDefinitionDTO>();
        List<ReportFormulaDTO> formulaNameList = new List<ReportFormulaDTO>();
        formulaList = iFuncDefinitionService.FindList();
        foreach (FuncDefinitionDTO formulaDTO in formulaList)
        {
            ReportFormulaDTO formulaNameDTO = new ReportFormulaDTO();
            formulaNameDTO.FormulaName = formulaDTO.Name;

            formulaNameList.Add(formulaNameDTO);
        }
        formulaService.RegFormula(formulaNameList, ReportAppExtendEnum.Data);

        List<Dictionary<string, string[]>> dictionaryList = new List<Dictionary<string, string[]>>();
        try
        {
            dictionaryList = formulaService.AnalyseFormula(formula, ReportAppExtendEnum.Data);
        }
        catch (Exception)
        {
            return false;
        }

        // With more than one analysed part, every non-empty value found is removed from the
        // lowercased formula. Whatever is left must still contain at least one of + - * /, or the
        // formula is rejected.
        if (dictionaryList.Count > 1)
        {   //防止在函数外输入乱码的校验 如 SUM('kxk'zjsk'mnj'jzhkjh')
            string calNode = string.Empty;
            calNode = formula.ToLower();
            foreach (Dictionary<string, string[]> dirtmp in dictionaryList)
            {
                foreach (KeyValuePair<string, string[]> di in dirtmp)
                {
                    string[] objs = di.Value;
                    for (int i = 0; i < objs.Length; i++)
                    {
                        if (objs[i].Length > 0)
                        {
                            calNode = calNode.Replace(objs[i], string.Empty);
                        }
                    }

                }
            }
            if (((calNode.IndexOf("+") < 0) && (calNode.IndexOf("-") < 0) && (calNode.IndexOf("*") < 0) && (calNode.IndexOf("/") < 0)))
            {
                return false;
            }
        }

        //处理输出数值（如：150+ˆ13））
        if (dictionaryList.Count < 1)
        {
            try
            {
                string result = formulaService.CalculateFormula(formula);
                if (FormReportCommon.IsNumberic(result))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exp)
            {
                return false;
            }
        }

        // Reached when analysis found exactly one part, or several parts with an operator left
        // between them.
        return true;
    }
}
