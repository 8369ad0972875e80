/*
 * Lists report templates from a cloud JSON catalog, grouped by industry, and imports a chosen
 * template into the local template store. On first load BindIndustryType downloads the catalog,
 * stores it in session under "CloudImport_TemplateList", fills the industry drop-down with the
 * distinct industries and then calls the selection handler, which filters catalog entries into the
 * grid. A postback restores the catalog from session instead of downloading it again. The Ajax
 * method HandleZip downloads one template's zip, unpacks it into the Templates folder, reads
 * KeyWords.xml for the data file name and keywords, and saves the template, its formulas and its
 * keywords through the services. ImportTemplate saves a Base64 payload sent by the client in the
 * same way, and Download returns stored report or template bytes as Base64.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.EAP.Aop;
using System.IO;
using Ufida.T.TUFO.FormReport.DTO;
using System.Xml;
using Ufida.T.SM.Interface;
using Lanmeria.TP.EAP.Cloud.Interface;
using System.Collections;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.EAP.Print.Utils;
using System.Data.SqlClient;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.EAP.OSS.Interface;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.DBServerOperator.Util;
using System.Collections.Generic;
using System.Web.Script.Serialization;

/// <summary>
/// 云端模板导入
/// </summary>
[AjaxPro.AjaxNamespace("CloudImport")]
public class FormReport_CloudImport : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    protected Label Label1;
    /// <summary>
    /// Holds one item per distinct IndustryType in the catalog, shown by IndustryName; its selected
    /// value filters the grid rows.
    /// </summary>
    protected DropDownList drpIndustryType;
    /// <summary>
    /// Template grid for the selected industry; InitGrid defines its columns and
    /// drpIndustryType_SelectedIndexChanged supplies its rows.
    /// </summary>
    protected MelverelGrid templateList;
    /// <summary>
    /// Page_Load clears this status text on every request; the catalog and import code set it on
    /// failure or when no template matches.
    /// </summary>
    protected Label lblMsg;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// 获取当前Session的绑定的配置文件。
    /// </summary>
    /// <returns>获取请求的Profile的详细信息</returns>
    protected System.Web.Profile.DefaultProfile Profile
    {
        // The cast throws InvalidCastException if the request's profile is not a DefaultProfile.
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    /// <summary>
    /// 当前被请求的应用程序对象。
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// InitForm sets this from the TypeId request value; HandleZip and ImportTemplate take their
    /// own parameter of the same name, which hides this field inside them.
    /// </summary>
    protected string templateTypeId = string.Empty;
    protected string pageTitle = string.Empty;
    protected string opFlag = string.Empty;

    /// <summary>
    /// Computed once per page instance when the field initializers run.
    /// </summary>
    protected string cellName = PageCommon.GetCellName();


    protected string UpdateId = "0";

    /// <summary>
    /// InitRelyJs sets these script paths; the BillOne and onload paths stay empty when the
    /// Tplus-browser branch is taken.
    /// </summary>
    protected string importJsPath = string.Empty;
    protected string pageCommonJsPath = string.Empty;
    protected string windowbaseJsPath = string.Empty;
    protected string cloudImportJsPath = string.Empty;
    protected string billOneJsPath = string.Empty;
    protected string billOneHelperJsPath = string.Empty;
    protected string onload = string.Empty;

    /// <summary>
    /// Static, so every request and page instance shares it; Page_Load assigns it, and HandleZip
    /// reads it without assigning it, so it holds whatever value the last page load set.
    /// </summary>
    protected static string templeFileRoot = string.Empty;

    /// <summary>
    /// Each service is resolved by casting what ServiceFactory.getService returns; the as cast
    /// yields null when that object does not implement the interface, and a call through the field
    /// then throws NullReferenceException.
    /// </summary>
    private ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
    private IToCommunityService tocommunityService = ServiceFactory.getService() as IToCommunityService;
    private IBuildInfo ibuildInfo = ServiceFactory.getService() as IBuildInfo;
    private IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
    /// <summary>
    /// Catalog entries as deserialized JSON, each used as a Dictionary&lt;string, object&gt; with
    /// keys such as IndustryType, IndustryName, Code and FileName; BindIndustryType fills it on
    /// first load and Page_Load restores it from session on postback.
    /// </summary>
    private ArrayList arrJson = new ArrayList();
    /// <summary>
    /// Page_Load
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Runs on every request, postbacks included, before the first-load check.
        InitRelyJs();
        InitAjax();
        
        InitForm();
        lblMsg.Text = string.Empty;
        // Physical Templates folder under the application root; HandleZip writes the downloaded
        // zip and the unpacked files here.
        templeFileRoot = Request.MapPath("~") + "\\Templates"; 
        if (!this.Page.IsPostBack)
        {
            // First load only: download the catalog, fill the drop-down and the grid data, then
            // define the grid columns.
            BindIndustryType();
            InitGrid();
        }
        else
        {
            // Restoring from session lets the selection handler filter the catalog without another
            // download; a missing entry, or one that is not an ArrayList, gives an empty list.
            arrJson = TPContext.Current.Session["CloudImport_TemplateList"] as ArrayList ?? new ArrayList();
        }
    }
    /// <summary>
    /// 初始化js路径，根据浏览器类型
    /// </summary>
    private void InitRelyJs()
    {
        // The two branches differ only in script locations, and the Tplus branch adds no BillOne
        // or onload scripts.
        if (TUFOPrintHelper.IsTplusBrowser())
        {
            importJsPath = "js/Import.js";
            pageCommonJsPath = "js/PageCommon.js";
            windowbaseJsPath = "js/windowbase.js";
            cloudImportJsPath = "js/migrateJs/CloudImport/CloudImport_New.js";
        }
        else
        {
            importJsPath = "FormReport_New/Import.js";
            pageCommonJsPath = "FormReport_New/PageCommon.js";
            windowbaseJsPath = "FormReport_New/windowbase.js";
            cloudImportJsPath = "FormReport_New/migrateJs/CloudImport/CloudImport_New.js";
            billOneJsPath = "js/BillOneHelper/BillOne.js";
            billOneHelperJsPath = "js/BillOneHelper/BillOneHelper.js";
            onload = "FormReport_New/onloadJs/onload.js";
        }
    }
    /// <summary>
    /// 初始化windowsdialog
    /// </summary>
    protected override void InitForm()
    {
        // Only the TypeId request value is read here; it becomes the template type for this page.
        templateTypeId = HttpGetter.GetString("TypeId");
        
    }

    /// <summary>
    /// 在ajax中注册
    /// </summary>
    private void InitAjax()
    {
        try
        {
            // Registers this class so its AjaxPro.AjaxMethod members can be called from client
            // script; a failure goes to the page's exception handler and the load continues.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FormReport_CloudImport));
        }
        catch (Exception ex)
        {            
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);            
        }
    }

    /// <summary>
    /// 绑定行业性质至左侧栏
    /// </summary>
    private void BindIndustryType()
    {
        {
            // Two string columns, name for the display text and code for the value, bound to the
            // drop-down below.
            DataTable typeDataTable = new DataTable();
            DataColumn dtcColumn = new DataColumn("name", Type.GetType("System.String"));
            typeDataTable.Columns.Add(dtcColumn);
            DataColumn dtcColumnTemp = new DataColumn("code", Type.GetType("System.String"));
            typeDataTable.Columns.Add(dtcColumnTemp);

            string version = ibuildInfo.GetProductBuildInfo().ProductVersion;
            // The catalog is fetched only when the product version string is longer than six
            // characters; otherwise arrJson stays empty and the drop-down gets no items.
            if (!string.IsNullOrEmpty(version) && version.Length > 6)
            {
                version = version.Substring(0, 6);
                try
                {
                    IOssBase ossService = ServiceFactory.getService() as IOssBase;
                    // Reads the whole catalog as one JSON string; JavaScriptSerializer turns a
                    // JSON array into an ArrayList whose objects become Dictionary<string,
                    // object>, the shape the loops below cast to.
                    Stream stream = ossService.GetObjByUri("https://cloud-templates.example/TUFO/TUFO_Files.json");
                    StreamReader reader = new StreamReader(stream);
                    string json = reader.ReadToEnd();
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    arrJson = (ArrayList)serializer.Deserialize(json, typeof(ArrayList));
                }
                catch (Exception)
                { 
                    // Any failure in the download or the parse shows this one fixed message, and
                    // arrJson keeps whatever it held before.
                    lblMsg.Text = "您可能还未绑定畅捷通账号，请先登录或注册绑定！";
                }
            }

            // Stored even when empty, so a postback always finds a list under this key.
            TPContext.Current.Session["CloudImport_TemplateList"] = arrJson;
            ArrayList deDuplicationList = new ArrayList();//去重数组
            // Each entry must be a Dictionary<string, object> holding an IndustryType key;
            // otherwise the cast or the lookup throws.
            for (int index = 0; index < arrJson.Count; index++)
            {
                DataRow dlist = typeDataTable.NewRow();
                Dictionary<string, object> da = new Dictionary<string, object>();
                da = (Dictionary<string, object>)arrJson[index];
                // Keeps only the first entry of each IndustryType: for entries with types A, B, A
                // the drop-down gets A and then B, each named by the IndustryName of its first
                // occurrence; IndexOf compares with Equals, so string values match by content.
                if (deDuplicationList.IndexOf(da["IndustryType"]) == -1)
                {
                    deDuplicationList.Add(da["IndustryType"]);
                    dlist["code"] = da["IndustryType"];
                    dlist["name"] = da["IndustryName"];
                    typeDataTable.Rows.Add(dlist);
                }
            }
            drpIndustryType.DataSource = typeDataTable;
            drpIndustryType.DataTextField = "name";
            drpIndustryType.DataValueField = "code";
            drpIndustryType.DataBind();
            drpIndustryType.SelectedIndex = 0;

            // Calls the selection handler directly so the grid starts with the first industry's
            // templates; with no items there is nothing to filter.
            if (drpIndustryType.Items.Count > 0)
            {
                drpIndustryType_SelectedIndexChanged(drpIndustryType, new EventArgs());
            }
        }
    }

    /// <summary>   根据参数设置 绑定报表模板列表 
    /// 
    /// </summary>
    protected void drpIndustryType_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblMsg.Text = string.Empty;
        // Row column names must match the keys assigned below and the column Names in InitGrid.
        DataTable templateTypeTable = CreateTemplateTable();
        string industryTypeCode = drpIndustryType.SelectedValue;

        string version = ibuildInfo.GetProductBuildInfo().ProductVersion;

        // Scans the whole catalog on each call; a matching entry without any of the keys read
        // below throws KeyNotFoundException, and a null value throws on ToString.
        for (int index = 0; index < arrJson.Count; index++)
        {
            DataRow templateRow = templateTypeTable.NewRow();
            Dictionary<string, object> da = new Dictionary<string, object>();//new出一个字典变量
            da = (Dictionary<string, object>)arrJson[index];
            if (industryTypeCode == da["IndustryType"].ToString())
            {
                // DataId is the entry's 1-based position in the full catalog, not in the filtered
                // table: the third catalog entry gets "3" even when it is the first row shown.
                templateRow["DataId"] = (index + 1).ToString();
                templateRow["IndustryType"] = da["IndustryType"].ToString();
                templateRow["Code"] = da["Code"].ToString();
                templateRow["TemplateTypeCode"] = da["TemplateTypeCode"].ToString();
                templateRow["templateName"] = da["Name"].ToString();
                templateRow["module"] = da["Module"].ToString();
                templateRow["describe"] = da["Describe"].ToString();
                templateRow["version"] = da["MinVersion"].ToString();
                templateRow["author"] = da["Author"].ToString();
                templateRow["Date"] = da["Date"].ToString();
                templateRow["fileName"] = da["FileName"].ToString();
                templateTypeTable.Rows.Add(templateRow);
            }
        }
        // Covers both an empty catalog and an industry with no matching entries.
        if (templateTypeTable.Rows.Count == 0)
        {
            lblMsg.Text = "云端无模板！";
        }
        templateList.DataSource = templateTypeTable;
    }
    /// <summary>
    /// 初始化Grid列信息
    /// </summary>
    private void InitGrid()
    {
        InitGrid(templateList);
    }
    /// <summary>
    /// 初始化Grid列信息
    /// </summary>
    private void InitGrid(MelverelGrid grid)
    {

        grid.Clear();
        // Row checkboxes let the user pick templates, and with paging off every template of the
        // industry shows in one 500-pixel-high grid.
        grid.ShowRowCheckBox = true;
        grid.AllowPaging = false;
        grid.ColumnSizeable = true;

        grid.AllowCustomPaging = true;
        grid.RowHeaderVisible = true;
        grid.Height = 500;
        // Hidden checkbox column bound to DataId, the catalog position set in the selection
        // handler.
        CheckBoxColumn tempColumn = new CheckBoxColumn("DataId", "DataId");
        tempColumn.Title = "";
        tempColumn.Width = Unit.Pixel(20);
        tempColumn.Visible = false;
        grid.AddColumn(tempColumn);

        // This column and the later ones with Visible set to false still carry their row values
        // without displaying them.
        TextBoxColumn IndustryTypeColumn = new TextBoxColumn();
        IndustryTypeColumn.Title = "行业性质";
        IndustryTypeColumn.Name = "IndustryType";
        IndustryTypeColumn.Width = Unit.Pixel(20);
        IndustryTypeColumn.Visible = false;
        grid.AddColumn(IndustryTypeColumn);

        TextBoxColumn CodeColumn = new TextBoxColumn();
        CodeColumn.Title = "系统的报表编码";
        CodeColumn.Name = "Code";
        CodeColumn.Width = Unit.Pixel(20);
        CodeColumn.Visible = false;
        grid.AddColumn(CodeColumn);

        TextBoxColumn TemplateTypeCodeColumn = new TextBoxColumn();
        // Every column Name here must equal a column name in CreateTemplateTable for its values to
        // appear.
        TemplateTypeCodeColumn.Title = "报表编码";
        TemplateTypeCodeColumn.Name = "TemplateTypeCode";
        TemplateTypeCodeColumn.Width = Unit.Pixel(70);
        TemplateTypeCodeColumn.AllowEdit = false;
        TemplateTypeCodeColumn.ReadOnly = true;
        grid.AddColumn(TemplateTypeCodeColumn);

        TextBoxColumn templateName = new TextBoxColumn();
        templateName.Title = "报表名称";
        templateName.Name = "templateName";
        templateName.Width = Unit.Pixel(220);
        templateName.AllowEdit = false;
        templateName.ReadOnly = true;
        grid.AddColumn(templateName);

        TextBoxColumn module = new TextBoxColumn();
        module.Title = "所属模块";
        module.Name = "module";
        module.Width = Unit.Pixel(70);
        module.AllowEdit = false;
        module.ReadOnly = true;
        grid.AddColumn(module);

        TextBoxColumn describe = new TextBoxColumn();
        describe.Title = "备注";
        describe.Name = "describe";
        describe.Width = Unit.Pixel(400);
        describe.AllowEdit = false;
        describe.ReadOnly = true;
        grid.AddColumn(describe);

        TextBoxColumn versionColumn = new TextBoxColumn();
        versionColumn.Title = "适用版本";
        versionColumn.Name = "version";
        versionColumn.Width = Unit.Pixel(70);
        versionColumn.AllowEdit = false;
        versionColumn.ReadOnly = true;
        versionColumn.Visible = false;
        grid.AddColumn(versionColumn);

        TextBoxColumn prdtypeColumn = new TextBoxColumn();
        prdtypeColumn.Title = "发布人";
        prdtypeColumn.Name = "author";
        prdtypeColumn.Width = Unit.Pixel(50);
        prdtypeColumn.AllowEdit = false;
        prdtypeColumn.ReadOnly = true;
        prdtypeColumn.Visible = false;
        grid.AddColumn(prdtypeColumn);

        TextBoxColumn downLoadColumn = new TextBoxColumn();
        downLoadColumn.Title = "发布日期";
        downLoadColumn.Name = "Date";
        downLoadColumn.Width = Unit.Pixel(120);
        downLoadColumn.AllowEdit = false;
        downLoadColumn.ReadOnly = true;
        downLoadColumn.Visible = false;
        grid.AddColumn(downLoadColumn);

        TextBoxColumn FileName = new TextBoxColumn();
        FileName.Title = "文件名称";
        FileName.Name = "fileName";
        FileName.Width = Unit.Pixel(150);
        FileName.AllowEdit = false;
        FileName.ReadOnly = true;
        FileName.Visible = false;
        grid.AddColumn(FileName);

    }
    /// <summary>
    /// 创建模板dataTable
    /// </summary>
    /// <returns>DataTable</returns>
    private DataTable CreateTemplateTable()
    {
        // All columns are strings; their names are the contract between
        // drpIndustryType_SelectedIndexChanged and the grid columns in InitGrid.
        DataTable templateTable = new DataTable();
        DataColumn dataId = new DataColumn("DataId", Type.GetType("System.String"));
        templateTable.Columns.Add(dataId);
        DataColumn industryType = new DataColumn("IndustryType", Type.GetType("System.String"));
        templateTable.Columns.Add(industryType);
        DataColumn typeCode = new DataColumn("Code", Type.GetType("System.String"));
        templateTable.Columns.Add(typeCode);
        DataColumn typeColumn = new DataColumn("TemplateTypeCode", Type.GetType("System.String"));
        templateTable.Columns.Add(typeColumn);
        DataColumn templateColumn = new DataColumn("templateName", Type.GetType("System.String"));
        templateTable.Columns.Add(templateColumn);
        DataColumn moduleColumn = new DataColumn("module", Type.GetType("System.String"));
        templateTable.Columns.Add(moduleColumn);
        DataColumn describeColumn = new DataColumn("describe", Type.GetType("System.String"));
        templateTable.Columns.Add(describeColumn);
        DataColumn versionColumn = new DataColumn("version", Type.GetType("System.String"));
        templateTable.Columns.Add(versionColumn);
        DataColumn prdtypeColumn = new DataColumn("author", Type.GetType("System.String"));
        templateTable.Columns.Add(prdtypeColumn);
        DataColumn downLoadColumn = new DataColumn("Date", Type.GetType("System.String"));
        templateTable.Columns.Add(downLoadColumn);
        DataColumn fileName = new DataColumn("fileName", Type.GetType("System.String"));
        templateTable.Columns.Add(fileName);
        return templateTable;
    }
    /// <summary>
    /// 处理Zip文件
    /// </summary>
    /// <param name="ZipFile">Zip文件</param>
    /// <returns>是否成功</returns>
    [AjaxPro.AjaxMethod]
    public string HandleZip(string ZipFile, string templateTypeId, string IndustryType,string describe)
    {
        // The local path is checked before any download: GetPathUnderRoot throws ArgumentException
        // for a name such as "..\x.zip" that resolves outside the Templates folder, so nothing is
        // fetched for it.
        string filePath = GetPathUnderRoot(templeFileRoot, ZipFile);
        // The remote address is built from the fixed catalog folder, the industry folder and the
        // file name as given.
        ZipFile = "https://cloud-templates.example/TUFO/" + IndustryType + "/" + ZipFile;

        IOssBase serv = ServiceFactory.getService() as IOssBase;
        Stream stream = serv.GetObjByUri(ZipFile);
        // The whole remote stream is buffered in memory before anything is written to disk.
        MemoryStream memStream = StreamToMemoryStream(stream);
        // A folder creation failure only sets lblMsg; the FileStream below then fails as well, and
        // its catch handles that.
        if (!Directory.Exists(templeFileRoot))
        {
            try
            {
                Directory.CreateDirectory(templeFileRoot);
            }
            catch (Exception e)
            {
                lblMsg.Text = "创建文件夹失败：" + e.Message;
            }
        }
        try
        {
            using (FileStream fsWrite = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {

                // Rewinds because StreamToMemoryStream leaves the position at the end; without
                // this CopyTo would write nothing.
                memStream.Seek(0, SeekOrigin.Begin);
                memStream.CopyTo(fsWrite);
                memStream.Close();
                fsWrite.Close();
            }
        }
        catch (Exception ex)
        {
            // A write error is only recorded in lblMsg, and the method still tries to unpack the
            // file.
            lblMsg.Text = string.Format("写入文件出错：消息={0},堆栈={1}", ex.Message, ex.StackTrace);
            
        }
        int tabCount = 0;
        // Trailing backslash, so file names can be appended directly.
        string newPath = templeFileRoot + "\\";
        string dataName = string.Empty;
        bool success = false;
        XmlDocument doc = new XmlDocument();
        try
        {
            // Unpacks into the Templates folder and keeps the zip; if KeyWords.xml exists
            // afterwards, success becomes true whatever the helper returned.
            success = new DataFileHelper().DecompressionWithoutDel(filePath, newPath, string.Empty);
            if (File.Exists(newPath + "KeyWords.xml"))
            {
                // stream now refers to KeyWords.xml and replaces the downloaded stream for the XML
                // load below.
                stream = new System.IO.FileStream(newPath + "KeyWords.xml", System.IO.FileMode.Open);
                success = true;
            }
        }
        catch (IOException)
        {
            // Only IOException is handled here: the file is released, the zip is removed and the
            // import is marked failed, while any other exception leaves the method.
            if (stream != null)
            {
                stream.Close();
            }
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            success = false;
        }
        
        ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;
        // A new template id is taken before the outcome is known and is returned in both the
        // success and the failure result.
        string templateId = service.GetTemplateId().ToString();
        if (success)
        {
            try
            {
                #region 取关键字

                // KeyWords.xml must have a DataFile element whose FileName attribute names the
                // data file from the zip; a missing node gives a NullReferenceException, which the
                // XmlException catch below does not handle.
                doc.Load(stream);
                XmlElement rootEle = doc.DocumentElement;
                XmlNode xnodeDataFile = rootEle.SelectSingleNode("DataFile");
                dataName = xnodeDataFile.Attributes["FileName"].Value;
                XmlNode xnodeProductVersion = rootEle.SelectSingleNode("ProductVersion");
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }

                // Deleted only after the stream is closed, because the FileStream opened above
                // still holds the file.
                File.Delete(newPath + "KeyWords.xml");
                XmlNodeList xnl = rootEle.SelectNodes("KeyItem");
                // Keywords are read as Variable type, so GetKeyWords leaves KeyValue unset.
                List<ReportKeyWordsDataDTO> list = GetKeyWords(xnl, templateId, ReportKeyWordsDataTypeDTO.Variable);
                #endregion

                // The data file name from the XML gets the same folder check as the zip name.
                string dataPath = GetPathUnderRoot(templeFileRoot, dataName);
                // The bytes are read into memory first, and then the zip and the data file are
                // deleted.
                byte[] bt = File.ReadAllBytes(dataPath);
                File.Delete(filePath);
                File.Delete(dataPath);
                List<ReportTemplateModelDTO> templateModelList = new List<ReportTemplateModelDTO>();
                List<ReportTemplateFormulasDTO> templateFormulasList = new List<ReportTemplateFormulasDTO>();
                ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;

                //去掉文件的后缀名
                int indexName = dataName.LastIndexOf('.');
                // The extension is removed only when a dot follows the first character:
                // "Sales.cll" becomes "Sales", and ".cll" stays as it is because LastIndexOf
                // returns 0.
                if (indexName > 0)
                {
                    dataName = dataName.Substring(0, indexName);
                }
                // One sheet, so the loop below runs once and adds one 50 by 30 model and one
                // formulas entry with empty text.
                tabCount = 1;
                ReportTemplateBasicDTO templateBasicDTO = new ReportTemplateBasicDTO();
                ReportTemplateModelDTO templateModelDTO = new ReportTemplateModelDTO();
                ReportTemplateFormulasDTO templateFormulasDTO = new ReportTemplateFormulasDTO();
                ReportTemplateFormatDTO templateFormatDTO = new ReportTemplateFormatDTO();
                string templateStyle = string.Empty;
                string formulaText = string.Empty;
                templateBasicDTO.CopyFrom = string.Empty;
                templateBasicDTO.CreateTime = CurrentUser.LoginDate;
                templateBasicDTO.Creator = CurrentUser.PersonName;
                templateBasicDTO.InSubSys = 1;
                templateBasicDTO.TemplateFlag = TemplateFlagDTO.BILLONE;
                templateBasicDTO.TemplateID = templateId;
                templateBasicDTO.Name = dataName;
                templateBasicDTO.TypeID = templateTypeId;
                templateBasicDTO.UpdateDate = DateTime.MaxValue;
                templateBasicDTO.Updater = string.Empty;
                templateBasicDTO.UpdateID = templateId;
                // The subsystem comes from CurrentSubSys here, whereas ImportBofData always uses
                // "GL".
                templateBasicDTO.SubSysId = CurrentSubSys.ToString();
                templateBasicDTO.Memo = describe;
                for (int i = 0; i < tabCount; i++)
                {
                    templateModelDTO = new ReportTemplateModelDTO();
                    templateModelDTO.TemplateID = templateId;
                    templateModelDTO.Rows = 50;
                    templateModelDTO.Cols = 30;
                    templateModelDTO.Sheet = i;
                    templateModelDTO.TemplateStyle = templateStyle;
                    templateModelDTO.UpdateID = templateId;
                    templateModelDTO.SheetName = string.Empty;
                    templateModelList.Add(templateModelDTO);
                    templateFormulasDTO.Sheet = i;
                    templateFormulasDTO.SheetName = string.Empty;
                    templateFormulasDTO.TemplateID = templateId;
                    templateFormulasDTO.UpdateID = templateId;
                    templateFormulasDTO.FormulaText = formulaText;
                    templateFormulasList.Add(templateFormulasDTO);
                }
                templateFormatDTO.TemplateID = templateId;
                // The same bytes go into both fields; Download reads TemplateBilloneData unless it
                // is null or one byte long.
                templateFormatDTO.TemplateData = bt;
                templateFormatDTO.TemplateBilloneData = bt;
                templateFormatDTO.UpdateID = templateId;
                // Formulas are created only after the template import succeeds, and keywords only
                // when the XML had named KeyItem nodes; success ends as the result of the last
                // call made.
                success = templateService.ImportTemplate(templateBasicDTO, templateModelList, templateFormatDTO, TemplateFlagDTO.BILLONE);
                if (success)
                {
                    success = templateService.CreateTemplateFormulas(templateFormulasList);
                    if (list.Count > 0)
                    {
                        success = keyWordsService.CreateTemplateKeyWords(list);
                    }
                }
            }
            catch (XmlException)
            {
                // Malformed XML in KeyWords.xml marks the import as failed.
                success = false;
            }
        }
        if (success)
        {
            // The result is "1&" or "0&" followed by the id, for example "1&" plus the id returned
            // by GetTemplateId.
            return "1&" + templateId;
        }
        else
        {
            return "0&" + templateId;
        }
    }
    /// <summary>
    /// 取得位于模板文件夹下的文件路径
    /// </summary>
    /// <param name="root">模板文件夹</param>
    /// <param name="name">文件名称</param>
    /// <returns>完整路径</returns>
    private static string GetPathUnderRoot(string root, string name)
    {
        // Both paths go through GetFullPath so ".." segments resolve before the comparison. With
        // root C:\T, "a.zip" gives C:\T\a.zip and passes; "..\a.zip" gives C:\a.zip, which lacks
        // the C:\T\ prefix and throws; an empty name gives C:\T\, the same length as the base, and
        // also throws.
        string basePath = Path.GetFullPath(root + "\\");
        string fullPath = Path.GetFullPath(root + "\\" + name);
        if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || fullPath.Length == basePath.Length)
        {
            throw new ArgumentException("文件名称无效：" + name);
        }
        return fullPath;
    }
    /// <summary>
    /// 将Stream转成MemoryStream
    /// </summary>
    /// <param name="instream">Stream</param>
    /// <returns>MemoryStream</returns>
    private MemoryStream StreamToMemoryStream(Stream instream)
    {
        MemoryStream outstream = new MemoryStream();
        byte[] buffer = new Byte[4096];
        int bytesRead = 0;
        // Copies in 4096-byte chunks until Read returns 0; the result is positioned at its end,
        // and the input stream is not closed here.
        while ((bytesRead = instream.Read(buffer, 0, 4096)) > 0)
        {
            outstream.Write(buffer, 0, bytesRead);
        }
        return outstream;
    }
    /// <summary>
    /// 创建模板
    /// </summary>
    /// <param name="templateName">模板名称</param>
    /// <param name="BillData">Bill数据</param>
    /// <param name="templateTypeId">模板类别ID</param>
    /// <returns>是否创建成功</returns>
    [AjaxPro.AjaxMethod]
    public string ImportTemplate(string templateName, string BillData, string templateTypeId)
    {
        ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;
        string templateId = service.GetTemplateId().ToString();
        bool success = false;
        // FromBase64String runs outside the try block, so invalid Base64 throws FormatException
        // out of the method; a decoded payload of one byte or less is reported as failure without
        // any import.
        byte[] bt = System.Convert.FromBase64String(BillData);
        if (bt.Length > 1)
        {
            try
            {
                // Any exception from the import is swallowed and the result becomes "0&" plus the
                // id.
                success = ImportBofData(templateId, templateName, templateTypeId, bt);

            }
            catch (Exception)
            {
            }

        }
        if (success)
        {
            return "1&" + templateId;
        }
        else
        {
            return "0&" + templateId;
        }
    }

    /// <summary>
    /// Import数据
    /// </summary>
    /// <param name="templateId">模板Id</param>
    /// <param name="fileName">文件名称</param>
    /// <param name="templateTypeId">模板类型Id</param>
    /// <param name="bt">byte数据</param>
    private bool ImportBofData(string templateId, string fileName, string templateTypeId, byte[] bt)
    {
        List<ReportTemplateModelDTO> templateModelList = new List<ReportTemplateModelDTO>();
        List<ReportTemplateFormulasDTO> templateFormulasList = new List<ReportTemplateFormulasDTO>();
        ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;

        //去掉文件的后缀名
        int fileIndex = fileName.LastIndexOf('.');
        // Same extension rule as in HandleZip: a dot at position 0 leaves the name unchanged.
        if (fileIndex > 0)
        {
            fileName = fileName.Substring(0, fileIndex);
        }
        int tabCount = 1;
        ReportTemplateBasicDTO templateBasicDTO = new ReportTemplateBasicDTO();
        ReportTemplateModelDTO templateModelDTO = new ReportTemplateModelDTO();
        ReportTemplateFormulasDTO templateFormulasDTO = new ReportTemplateFormulasDTO();
        ReportTemplateFormatDTO templateFormatDTO = new ReportTemplateFormatDTO();
        string templateStyle = string.Empty;
        string formulaText = string.Empty;
        templateBasicDTO.CopyFrom = string.Empty;
        templateBasicDTO.CreateTime = CurrentUser.LoginDate;
        templateBasicDTO.Creator = CurrentUser.PersonName;
        templateBasicDTO.InSubSys = 1;
        templateBasicDTO.TemplateFlag = TemplateFlagDTO.BILLONE;
        templateBasicDTO.TemplateID = templateId;
        templateBasicDTO.Name = fileName;
        templateBasicDTO.TypeID = templateTypeId;
        templateBasicDTO.UpdateDate = DateTime.MaxValue;
        templateBasicDTO.Updater = string.Empty;
        templateBasicDTO.UpdateID = templateId;
        // The subsystem is always "GL" here, and unlike HandleZip no keywords are saved.
        templateBasicDTO.SubSysId = "GL";
        for (int i = 0; i < tabCount; i++)
        {
            templateModelDTO = new ReportTemplateModelDTO();
            templateModelDTO.TemplateID = templateId;
            templateModelDTO.Rows = 50;
            templateModelDTO.Cols = 30;
            templateModelDTO.Sheet = i;
            templateModelDTO.TemplateStyle = templateStyle;
            templateModelDTO.UpdateID = templateId;
            templateModelDTO.SheetName = string.Empty;
            templateModelList.Add(templateModelDTO);
            templateFormulasDTO.Sheet = i;
            templateFormulasDTO.SheetName = string.Empty;
            templateFormulasDTO.TemplateID = templateId;
            templateFormulasDTO.UpdateID = templateId;
            templateFormulasDTO.FormulaText = formulaText;
            templateFormulasList.Add(templateFormulasDTO);

        }
        templateFormatDTO.TemplateID = templateId;
        templateFormatDTO.TemplateData = bt;
        templateFormatDTO.TemplateBilloneData = bt;
        templateFormatDTO.UpdateID = templateId;
        // Formulas are created only after the template import succeeds, and the method returns the
        // result of the last call made.
        bool success = templateService.ImportTemplate(templateBasicDTO, templateModelList, templateFormatDTO, TemplateFlagDTO.BILLONE);
        if (success)
        {
            success = templateService.CreateTemplateFormulas(templateFormulasList);
        }
        return success;
    }

    /// <summary>   保存二进制数据
    /// 
    /// </summary>
    [AjaxPro.AjaxMethod]
    public bool UpdateAll(string templateId, object result, int Cols, int Rows, int CurSheet, string theUpdateId)
    {
        FormReportCommon cmm = new FormReportCommon();
        // Hands all arguments to FormReportCommon.UpdateAll and returns its result unchanged.
        return cmm.UpdateAll(templateId, result, Cols, Rows, CurSheet, theUpdateId);
    }

    /// <summary>   下载报表
    /// 
    /// </summary>
    /// <param name="ID">报表Id</param>
    /// <param name="OperatorType">操作类型</param>
    [AjaxPro.AjaxMethod]
    public string Download(string ID, string OperatorType)
    {
        // Starts as one zero byte, so when no data is found or an exception is swallowed the
        // method returns the Base64 of that byte, "AA==".
        byte[] btCLL = new byte[1];

        // "ReportData", in any letter case, reads a report format; any other operator type reads a
        // template format.
        if (string.Compare(OperatorType, "ReportData", StringComparison.OrdinalIgnoreCase) == 0)
        {
            if (ID.Length > 0)
            {
                try
                {
                    IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
                    ReportFormatDTO reportFormatDTO = reportService.GetReportFormatByID(ID);
                    // When the service finds no format, a format cached in session is used only if
                    // its ReportID matches ID ignoring case; the entry is removed in either case,
                    // so it serves at most one download.
                    if (reportFormatDTO == null && TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] != null)
                    {
                        reportFormatDTO = TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] as ReportFormatDTO;

                        if (reportFormatDTO != null && !string.Equals(reportFormatDTO.ReportID, ID, StringComparison.CurrentCultureIgnoreCase))
                        {
                            reportFormatDTO = null;
                        }

                        TPContext.Current.Session.Remove("_saveTUFOData_d_ReportFormatDTO_ForCllFile");
                    }

                    if (reportFormatDTO != null)
                    {
                        btCLL = reportFormatDTO.FormatData;
                    }

                }
                catch (Exception)
                {
                }
            }
        }
        else
        {
            if (ID.Length > 0)
            {
                try
                {
                    ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
                    ReportTemplateFormatDTO templateFormatDTO = templateService.GetTemplateFormatByID(ID);
                    if (templateFormatDTO != null)
                    {
                        // A null or one-byte TemplateBilloneData falls back to TemplateData.
                        if (templateFormatDTO.TemplateBilloneData == null || templateFormatDTO.TemplateBilloneData.Length == 1)
                        {
                            btCLL = templateFormatDTO.TemplateData;
                        }
                        else
                        {
                            btCLL = templateFormatDTO.TemplateBilloneData;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        return Convert.ToBase64String(btCLL);

    }
    /// <summary>
    /// 获取nodelist中的所有关键字 templateid mandatory
    /// </summary>
    /// <param name="nodeList">xmlnodelist</param>
    /// <param name="templateId">templateid</param>
    /// <param name="type">mandatory</param>
    /// <returns>取出来的关键字集</returns>
    private List<ReportKeyWordsDataDTO> GetKeyWords(XmlNodeList nodeList, string templateId, ReportKeyWordsDataTypeDTO type)
    {
        ReportKeyWordsDataDTO keyWordsDTO = new ReportKeyWordsDataDTO();
        List<ReportKeyWordsDataDTO> keyWordsDTOList = new List<ReportKeyWordsDataDTO>();
        // Sort numbers count only the nodes that have a Name attribute: for nodes named A, unnamed
        // and B, the SortIds are 1 and 2.
        int i = 1;
        foreach (XmlNode node in nodeList)
        {
            keyWordsDTO = new ReportKeyWordsDataDTO();
            if (node.Attributes["Name"] != null)
            {
                // Names are trimmed, and KeyValue is taken from the node text only for the
                // PresetValue type.
                keyWordsDTO.KeyName = node.Attributes["Name"].Value.Trim();
                if (type == ReportKeyWordsDataTypeDTO.PresetValue)
                {
                    keyWordsDTO.KeyValue = node.InnerText;
                }
                keyWordsDTO.KeyDataType = type;
                // Each keyword is tied to the template through its ID field.
                keyWordsDTO.ID = templateId;
                keyWordsDTO.SortId = i;
                i = i + 1;
                keyWordsDTOList.Add(keyWordsDTO);
            }
        }
        return keyWordsDTOList;
    }
}
