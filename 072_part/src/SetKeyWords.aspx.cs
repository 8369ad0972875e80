/*
 * Builds a page that lists report keywords as numbered table rows with checkboxes, pre-checking
 * those already assigned to the template named by the templateId request value, and exposes an
 * Ajax method that saves the checked keywords. Each request picks a script path, runs InitForm
 * only on the first request to fill the keyword fields, then runs StructList to turn those fields
 * into the keyWordsTable HTML string. On postbacks InitForm is skipped, so the lists stay empty
 * and no rows are built. SaveTemplateKeyWords is called separately and reloads the full keyword
 * list itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.EAP.ZalleLix.UI;



[AjaxPro.AjaxNamespace("ReportPage")]
public partial class FormReport_SetKeyWords : FormReportControlerBase
{
    protected string pageTitle = string.Empty;
    protected List<ReportKeyWordsDataDTO> keyWordsDataList = new List<ReportKeyWordsDataDTO>();
    protected List<ReportKeyWordsDTO> keyWordsList = new List<ReportKeyWordsDTO>();
    protected string  templateId = string.Empty;

    /// <summary>
    /// HTML rows accumulated by StructList, one per keyword, each followed by CRLF.
    /// </summary>
    protected string keyWordsTable = string.Empty;
    IKeyWords keyWordsService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IKeyWords;
    Ufida.T.SM.AccountOption.Interface.IAccountOptionService accOptionService = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.SM.AccountOption.Interface.IAccountOptionService;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// 页面获得数据
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        InitRelyJs();
        if (!Page.IsPostBack)
        {
            InitForm();
        }
        // Runs on every request and reads whatever the lists hold at this point.
        StructList();
           
        try
        {
            // Registers this type with AjaxPro so SaveTemplateKeyWords can be called from script
            // under the ReportPage namespace.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FormReport_SetKeyWords));
        }
        catch (System.Exception ex)
        {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }

    }

    protected string windowbaseJsPath = string.Empty;

    private void InitRelyJs()
    {
        // The script path depends on which browser is detected.
        if (Ufida.T.EAP.Print.Utils.TUFOPrintHelper.IsTplusBrowser())
        {
            windowbaseJsPath = "js/windowbase.js";
        }
        else
        {
            windowbaseJsPath = "FormReport_New/windowbase.js";
        }
    }

    /// <summary>
    /// 初始化表单数据
    /// </summary>
    protected override void InitForm()
    {
        pageTitle = GetResourceName("FPTitle035");
        templateId = HttpGetter.GetString("templateId");
         
        ReportKeyWordsDTO dto = new ReportKeyWordsDTO();
        // Any failure is swallowed, so the lists keep only what was assigned before it, and the
        // page may render with fewer or no rows.
        try
        {
            keyWordsList = keyWordsService.GetAllKeyWords(CurrentSubSys);
            keyWordsDataList = keyWordsService.GetTemplateKeyWords(templateId);
            // Orders keywords by ID, highest first, which sets the row order in StructList.
            Reverser<ReportKeyWordsDTO> reverser = new Reverser<ReportKeyWordsDTO>(dto, "ID", ReverserInfo.Direction.Descend);
            keyWordsList.Sort(reverser);
        }
        catch (Exception)
        {
        }
    }

    private void StructList()
    {
        StringBuilder templateTable = new StringBuilder();

        templateTable.Append("<tr bgcolor=\"#FFFFFF\" >");
        templateTable.Append("<td>");
        templateTable.Append("&nbsp;$line$");
        templateTable.Append("</td>");
        templateTable.Append("<td>");
        templateTable.Append("&nbsp;$KeyText$");
        templateTable.Append("</td>");
        templateTable.Append("<td>");
        templateTable.Append("<input type=\"checkbox\" name=\"KeyName\" id=\"KeyName\" value=\"$KeyName$\" $temp$  />");
        templateTable.Append("</td>");
        templateTable.Append("</tr>");


        string temp = templateTable.ToString();
        // Lowercasing turns the placeholders into $keytext$, $keyname$, $line$ and $temp$ so the
        // lowercase Replace calls below match them. Values inserted afterwards keep their case.
        temp = temp.ToLower();

        int line = 1;

        if (keyWordsList != null)
        {
            foreach (ReportKeyWordsDTO dto in keyWordsList)
            {
                string temp1 = temp.Replace("$keytext$", dto.KeyText);

                temp1 = temp1.Replace("$keyname$", dto.KeyName);

                // Row numbers follow the sorted order, so the second keyword gets "2".
                temp1 = temp1.Replace("$line$", line.ToString());
                foreach (ReportKeyWordsDataDTO dataDTO in keyWordsDataList)
                {


                    // The match ignores case. Keyyear and keymonth are shown checked but disabled,
                    // so the user cannot clear them here.
                    if (string.Compare(dataDTO.KeyName, dto.KeyName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (dto.KeyName.ToLower() == "keyyear" || dto.KeyName.ToLower() == "keymonth")
                        {
                            temp1 = temp1.Replace("$temp$", "checked=\"CHECKED\" disabled=\"disabled\" ");
                        }
                        else
                        {
                            temp1 = temp1.Replace("$temp$", "checked=\"CHECKED\" ");
                        }
                    }
                }

                // Appends to the field, so the table grows by one row per keyword on each call.
                keyWordsTable = keyWordsTable + temp1 + "\r\n";

                line++;
            }
        }
    }

    /// <summary>
    /// 保存关键字
    /// </summary>
    [AjaxPro.AjaxMethod()]
    public bool SaveTemplateKeyWords(string templateId, string keyWordSerial)
    {
        // Loads every keyword without a subsystem filter. It is used only to look up sort IDs.
        keyWordsList = keyWordsService.GetAllKeyWords();
        List<ReportKeyWordsDataDTO> dataDTOlist = new List<ReportKeyWordsDataDTO>();

        bool IsResult = false;

        this.accOptionService.GetAccountInfo(string.Empty, "ContainsWithoutAccount");

        // When both strings are non-empty, the checked keywords are created. Otherwise the
        // template's keywords are deleted, so an empty selection clears them.
        if (keyWordSerial.Length > 0 && templateId.Length > 0)
        {
            // For "keyyear,,keymonth" the empty middle segment is skipped and two entries are
            // built.
            string[] keyWordSerials = keyWordSerial.Split(',');
            for (int i = 0; i < keyWordSerials.Length; i++)
            {
                if (keyWordSerials[i].Length > 0)
                {
                    ReportKeyWordsDataDTO dataDTO = new ReportKeyWordsDataDTO();
                    dataDTO.KeyName = keyWordSerials[i];
                    dataDTO.KeyDataType = ReportKeyWordsDataTypeDTO.DataInt;
                    dataDTO.ID = templateId;
                    // The sort ID is the matching keyword's own ID.
                    dataDTO.SortId = GetKeyWordsSotId(keyWordsList, keyWordSerials[i]);
                    dataDTOlist.Add(dataDTO);
                }
            }
            IsResult = keyWordsService.CreateTemplateKeyWords(dataDTOlist);
        }
        else
        {
            IsResult = keyWordsService.DelTemplateKeyWords(templateId);
        }

        return IsResult;
    }

    /// <summary>
    /// 获取关键字顺序
    /// </summary>
    /// <param name="list">数据队列</param>
    /// <param name="keyName">关键字名称</param>
    /// <returns></returns>
    private int GetKeyWordsSotId(List<ReportKeyWordsDTO> list, string keyName)
    {
        // Returns the ID of the first keyword whose name matches, ignoring case, or 0 when none
        // matches.
        int keywordsId;

        foreach (ReportKeyWordsDTO dto in list)
        {
            if (string.Compare(dto.KeyName, keyName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                keywordsId = dto.ID;
                return keywordsId;
            }
        }
        return 0;
    }
}
