/*
 * Declares the print service contract for templates, print directories, per-user print settings,
 * printer configuration, report data and print counts. Templates are looked up by template ID,
 * voucher name, template name or print directory name. Per-user settings are keyed by user ID,
 * template or directory, and print class. Report data is requested one page at a time with a task
 * session ID. Print counts are read from and written back to business DTOs or to ID lists under a
 * DTO name.
 */
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Print.DTO;
using Ufida.T.EAP.Print.DTO.PrintDTO;
using Ufida.T.EAP.Report.DTO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Ufida.T.EAP.Print.Interface
{
    /// <summary>
    /// Most groups of overloads start from a short form and add inputs in the same order: filter
    /// items, then a request URL and query type, or a report print parameter and print class.
    /// </summary>
    public interface IPrintService
    {
        /// <summary>
        /// 检查是否本地打印(批量)
        /// </summary>
        /// <returns></returns>
        bool CheckLocalPrint();

        /// <summary> 
        /// 是否启动云打印功能 
        /// </summary>
        /// <returns></returns>
        bool IsOpenCloudPrintOption();


        /// <summary>
        /// 得到应用程序Url地址
        /// </summary>
        /// <param name="prefix">协议名称</param>
        /// <returns></returns>
        String GetAppUrlPath(string prefix);

        /// <summary>
        /// 根据VoucherName得到打印加密表达式
        /// </summary>
        /// <param name="voucherInfoName"></param>
        /// <returns></returns>
        string GetPrintPwdByVoucherName(string voucherInfoName);

        /// <summary>
        /// 取出单据组织模板目录
        /// </summary>
        /// <returns></returns>
        UFTable GetDirs();
        /// <summary>
        /// All template IDs travel in one string, so several IDs must be packed into it; the
        /// interface does not fix a separator.
        /// </summary>
        IList<PrintTemplateDTO> GetTemplateByIDs(string templateids);
        /// <summary>
        /// Counts the templates of one voucher name as an int.
        /// </summary>
        int TemplateCount(string voucherName);

        /// <summary>
        /// Returns the page of rows together with a BaseTable; the GetReportData overloads below
        /// take the same inputs but return only the DataTable.
        /// </summary>
        Tuple< DataTable, BaseTable> GetReportDataMultiple(string reportName, int pageSize, int pageIndex
            , PrintBusSettingDTO option, string taskSessionID);

        /// <summary>
        /// Same as the previous overload, plus a list of FilterItemPrint conditions.
        /// </summary>
        Tuple<DataTable, BaseTable> GetReportDataMultiple(string reportName, int pageSize, int pageIndex
            , PrintBusSettingDTO option, IList<FilterItemPrint> filterItems, string taskSessionID);

        /// <summary>
        /// Adds a request URL and query type to the filtered form.
        /// </summary>
        Tuple<DataTable, BaseTable> GetReportDataMultiple(string reportName, int pageSize, int pageIndex
            , PrintBusSettingDTO option, IList<FilterItemPrint> filterItems, string requestUrl, string queryType,
            string taskSessionID);

        /// <summary>
        /// Takes a ReportPrintParameter and print class where the previous overload takes a URL and
        /// query type.
        /// </summary>
        Tuple<DataTable, BaseTable> GetReportDataMultiple(string reportName, int pageSize, int pageIndex
            , PrintBusSettingDTO option, IList<FilterItemPrint> filterItems, ReportPrintParameter reportPara, string printclass, string taskSessionID);

        /// <summary>
        /// Row-only counterpart of the first GetReportDataMultiple overload.
        /// </summary>
        DataTable GetReportData(string reportName, int pageSize, int pageIndex, PrintBusSettingDTO option, string taskSessionID);
        /// <summary>
        /// Row-only counterpart of the filtered GetReportDataMultiple overload.
        /// </summary>
        DataTable GetReportData(string reportName, int pageSize, int pageIndex, PrintBusSettingDTO option, IList<FilterItemPrint> filterItems, string taskSessionID);


        /// <summary>
        /// Row-only counterpart of the overload that takes a URL and query type.
        /// </summary>
        DataTable GetReportData(string reportName, int pageSize, int pageIndex, PrintBusSettingDTO option, IList<FilterItemPrint> filterItems, string requestUrl, string queryType, string taskSessionID);

        /// <summary>
        /// The trailing BaseTable is optional and defaults to null, so callers that have no
        /// BaseTable can omit it.
        /// </summary>
        DataTable GetReportData(string reportName, int pageSize, int pageIndex
            , PrintBusSettingDTO option, IList<FilterItemPrint> filterItems, ReportPrintParameter reportPara, string printclass, string taskSessionID, BaseTable bt = null);

        /// <summary>
        /// 取出目录
        /// </summary>
        /// <returns></returns>
        UFTable GetDirs(int type);
        /// <summary>
        /// Overload resolution picks this method for a string argument and the method above for an
        /// int.
        /// </summary>
        UFTable GetDirs(string name);
        /// <summary>
        /// Looks up directories from a template name and a template ID together.
        /// </summary>
        UFTable GetDirs(string templateName,string templateID);
        /// <summary>
        /// 取出有模板单据的目录
        /// </summary>
        /// <returns></returns>
        IList<PrintDirDTO> GetDirsFromVoucherList();

        /// <summary>
        /// 取出有模板的报表目录
        /// </summary>
        /// <returns></returns>
        IList<PrintDirDTO> GetDirsFromReportList();

        /// <summary>
        /// 取出参数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        PrintOptionDTO FindPrintOption(string id);

        /// <summary>
        /// Answers a yes or no question for one report name.
        /// </summary>
        bool IsPrintCurrTwoFilter(string reportname);

        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="dirName">目录名称</param>
        /// <param name="printOption">DTO</param>
        void SavePrintOption(string dirName, PrintOptionDTO printOption);

        /// <summary>
        /// 保存打印设置
        /// </summary>
        /// <param name="printset"></param>
        void SavePrintSeting(PrintSettingDTO printset);

        /// <summary>
        /// Template lookup by ID; the next overloads narrow the lookup by data source or by
        /// selected fields.
        /// </summary>
        PrintTemplateDTO GetTemplateByID(string templateid);

        /// <summary>
        /// Separate from GetTemplateByID; it returns the template information for an ID.
        /// </summary>
        PrintTemplateDTO GetPrintTemplateInfoByID(string templateid);

        /// <summary>
        /// Adds a data source ID to the information lookup.
        /// </summary>
        PrintTemplateDTO GetPrintTemplateInfoByID(string templateid, string dataSourceID);

        /// <summary>
        /// Adds a selectFields string to the lookup by ID.
        /// </summary>
        PrintTemplateDTO GetTemplateByID(string templateid, string selectFields);

        /// <summary>
        /// Looks up a template by its name rather than its ID.
        /// </summary>
        PrintTemplateDTO GetTemplateByTemplateName(string templateName);

        /// <summary>
        /// 查找默认模板
        /// </summary>
        /// <param name="voucherName">单据名称或报表名称</param>
        /// <returns></returns>
        PrintTemplateDTO GetDefaultTemplateByName(string voucherName);
        /// <summary>
        /// Adds an isBackup flag to the default template lookup; HasBackupTemplate below checks for
        /// such a template by voucher name.
        /// </summary>
        PrintTemplateDTO GetDefaultTemplateByName(string voucherName, bool isBackup);

        /// <summary>
        /// Returns the PrintDirDTO for a voucher name rather than a single template.
        /// </summary>
        PrintDirDTO GetTemplatesByName(string voucherName);


        /// <summary>
        /// 取出模板ID
        /// </summary>
        /// <param name="DtoName"></param>
        /// <param name="templateName"></param>
        /// <returns></returns>
        string GetTemplateIdByName(string DtoName, string templateName, string menucode);

        /// <summary>
        /// 根据打印目录和模板名称取模板的ID
        /// </summary>
        /// <param name="printDirName">打印目录名称</param>
        /// <param name="templateName">模板名称</param>
        /// <returns>模板ID</returns>
        string GetTemplateIdByName(string printDirName, string templateName);

        /// <summary>
        /// 导入打印模板信息。
        /// </summary>
        /// <param name="bs"></param>
        /// <param name="templateFileName"></param>
        /// <param name="bOverWrite"></param>
        /// <returns></returns>
        bool ImportPrintTemplate(byte[] bs, string templateFileName, bool bOverWrite, out string newTemplateId, out string err);

        /// <summary>
        /// Adds the target print directory name. As C# requires for out parameters, newTemplateId
        /// and err are assigned whenever the call returns normally, so callers can read them with
        /// either result.
        /// </summary>
        bool ImportPrintTemplate(byte[] bs, string templateFileName, string printDirName, bool bOverWrite, out string newTemplateId, out string err);

        /// <summary>
        /// Reports whether a backup template exists for the voucher name.
        /// </summary>
        bool HasBackupTemplate(string voucherName);
        /// <summary>
        /// Checks for a template with the given title under a voucher name.
        /// </summary>
        bool HasTheTemplateByTitle(string voucherName, string title);

        /// <summary>
        /// Adds a where string to the title check.
        /// </summary>
        bool HasTheTemplateByTitle(string voucherName, string title, string wherestr);

        /// <summary>
        /// Returns a string for the saved template, whereas SaveNew returns nothing.
        /// </summary>
        string SaveAs(PrintTemplateDTO pt);

        /// <summary>
        /// Saves the template with an explicit DTO ID.
        /// </summary>
        void SaveNew(string dtoid, PrintTemplateDTO pt);

        /// <summary>
        /// Reverse lookup from a template ID to its voucher name.
        /// </summary>
        string GetVoucherNameByTemplateID(string templateid);
        /// <summary>
        /// 由菜单项名称取动态打印菜单项ID，例如"采购订单1" 返回0001AM1000000000051D
        /// </summary>
        /// <param name="printDirName"></param>
        /// <returns></returns>
        string GetDynTemplateID(string printDirName);

        /// <summary>
        /// 更新模板
        /// </summary>
        /// <param name="pt"></param>  
        void Update(PrintTemplateDTO pt);

        /// <summary>
        /// Adds a data source ID to the template update.
        /// </summary>
        void Update(PrintTemplateDTO pt, string dataSourceID);
        /// <summary>
        /// 更新模板标题
        /// </summary>
        /// <param name="strId">模板ID</param>
        /// <param name="strTitle">模板标题</param>
        void UpdateTemplateTitle(string strId, string strTitle);

        /// <summary>
        /// Takes a voucher name in addition to the template ID.
        /// </summary>
        void DeleteTemplate(string templateid, string vchName);
        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="templateid"></param> 
        /// <remarks>无论是默认打印还是动态打印，最终都要调用此方法。统一处理用户模板权限</remarks>
        void DeleteTemplate(string templateid);

        /// <summary>
        /// 设置默认模板
        /// </summary>
        /// <param name="templateid"></param>
        void SetDefaultTemplate(string templateid);

        /// <summary>
        ///  设置模板为默认
        /// </summary>
        /// <param name="templateid"></param>
        /// <param name="userid"></param>
        /// <param name="printdirname"></param>
        void SetDefaultTemplate(string templateid,string userid,string printdirname,string printclass);

        /// <summary>
        /// 取消默认模板
        /// </summary>
        /// <param name="templateid"></param>
        void CancelDefaultTemplate(string templateid,string userid,string printdirname,string printclass);

        /// <summary>
        /// 修改用户私有模板默认行为
        /// </summary>
        /// <param name="templateid">模板ID</param>
        void SetDefaultTemplateChangeSys(string templateid);

        /// <summary>
        /// 取出指定单据的模板
        /// </summary>
        /// <param name="voucherName"></param>
        /// <returns></returns>
        IList<PrintTemplateDTO> GetTemplateList(string voucherName);
        /// <summary>
        /// Adds a where string to the list by voucher name.
        /// </summary>
        IList<PrintTemplateDTO> GetTemplateList(string voucherName, string wherestr);

        /// <summary>
        /// Selection list of templates for a voucher name; GetUnSelectTemplateList gives the other
        /// group.
        /// </summary>
        IList<PrintTemplateDTO> GetSelectTemplateList(string voucherName);
        /// <summary>
        /// Adds a where string.
        /// </summary>
        IList<PrintTemplateDTO> GetSelectTemplateList(string voucherName, string wherestr);

        /// <summary>
        /// Further narrows the selection list by user ID and print class.
        /// </summary>
        IList<PrintTemplateDTO> GetSelectTemplateList(string voucherName, string wherestr, string userid, string printClass);
        /// <summary>
        /// Label template list, filtered by a where string, directory ID and user ID.
        /// </summary>
        IList<PrintTemplateDTO> GetLableTemplateList(string voucherName,string wherestr,string dirid, string userid);

        /// <summary>
        /// Counterpart of GetSelectTemplateList for a voucher name.
        /// </summary>
        IList<PrintTemplateDTO> GetUnSelectTemplateList(string voucherName);


        /// <summary>
        /// 根据报表查出所有数据
        /// </summary>
        /// <param name="ReportName">报表名</param>
        /// <returns></returns>        
        int GetReportDataNumber(string ReportName, string taskSessionID);

        /// <summary>
        /// Returns PrintDesignFieldDTO entries for a voucher name.
        /// </summary>
        IList<PrintDesignFieldDTO> GetPrintOtherVouchers(string voucherName);
        /// <summary>
        /// Design fields are addressed by voucher name plus field name, here and in the update
        /// below.
        /// </summary>
        void DeleteDesignField(string voucherName, string fieldName);

        /// <summary>
        /// Sets only the visible flag of one design field.
        /// </summary>
        void UpdateDesignField(string voucherName, string fieldName, bool visible);

        /// <summary>
        /// Adds a design field from a full DTO rather than a voucher name and field name.
        /// </summary>
        void AddDesingField(PrintDesignFieldDTO printDesginField);


        /// <summary>
        /// 取出模板标题表
        /// </summary>
        /// <returns></returns>
        UFDataTable GetTemplateTitleList(string reportName);

        /// <summary>
        /// Returns a DsName string with no inputs.
        /// </summary>
        string GetDsName();

        /// <summary>
        /// Builds a SQL string from a report title, report name, template names and a DsName such
        /// as the one GetDsName returns.
        /// </summary>
        string GetTemplateDTOSql(string reportTitle, string reportName, string printTemplateNames, string dsName);

        /// <summary>
        /// Creates a dynamic template table for a print type, report name and template.
        /// </summary>
        void CreateDynTemplateTable(string printType, string reportName, PrintTemplateDTO pt);

        /// <summary>
        /// 生成一个默认的打印配置
        /// </summary>
        /// <param name="reportName"></param>
        /// <returns></returns>
        PrintOptionDTO CreateDefaultOption(string reportName);

        /// <summary>
        /// Applies one visibility value to every template in the list.
        /// </summary>
        void SetTemplateShowStatus(IList<string> list, int vis);
        /// <summary>
        /// Sets the default template by name instead of by ID.
        /// </summary>
        void SetDefaultTemplateByName(string name);

        /// <summary>
        /// Applies one visibility status to every name in the list.
        /// </summary>
        void SetTemplateShowStatusByNames(IList<string> str, int visStatus);

        /// <summary>
        /// Links a print option name and a template name under one directory.
        /// </summary>
        void SetPrintOptionOfPrintTemplateName(string dirName, string printOptionName, string printTemplateName);


        /// <summary>
        /// 增加不能打印的控件
        /// </summary>
        /// <param name="voucherName"></param>
        /// <returns></returns>
        string GetNotOutPutField(string voucherName);

        /// <summary>
        /// 增加不能打印的报表控件
        /// </summary>
        /// <param name="reportName"></param>
        /// <returns></returns>
        string GetReportNotOutPutField(string reportName);

        /// <summary>
        /// Returns the print setting for a name as a UFTable; the next method returns it as a
        /// PrintSettingDTO.
        /// </summary>
        UFTable GetPrintSetingByName(string name);
        PrintSettingDTO GetPintSetingDTOByName(string name);

        /// <summary>
        /// Checks whether a field name exists among the data fields of one template.
        /// </summary>
        bool IsExistPrintDataField(string IdPrintTemplate, string FieldName);

        /// <summary>
        /// Yes or no check for one template ID.
        /// </summary>
        bool IsNewPrint(string templateid);

        /// <summary>
        /// 根据模板ID取值
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="templateID"></param>
        /// <param name="vouchername"></param>
        /// <param name="printclass"></param>
        /// <returns></returns>
        PrintBusSettingDTO GetPrintBusSettingbyTemplateID(string userid, string templateID, string vouchername,string printclass);

        /// <summary>
        /// Adds a printer name to the lookup by template ID.
        /// </summary>
        PrintBusSettingDTO GetPrintBusSettingbyTemplateIDAndPrinter(string userid, string templateID, string vouchername, string printclass,string printer);

        /// <summary>
        /// 根据DirTitle返回打印机设置
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="PrintDirName"></param>
        /// <returns></returns>
        PrintBusSettingDTO GetPrintBusSettingbyPrintDirName(string userid, string PrintDirName,string printclass);

        /// <summary>
        /// Template title list filtered by directory name and print class.
        /// </summary>
        UFDataTable GetTemplateTitleListByDirname(string dirname,string PrintClass);

        /// <summary>
        /// Existence check by user, directory and print class; the next overload also takes a
        /// template ID.
        /// </summary>
        bool IsExistPrintBusSetting(string userid, string printdirname,string printclass);
        bool IsExistPrintBusSetting(string userid, string templateid,string printdirname, string printclass);

        /// <summary>
        /// Default template ID for a user, directory and print class; the next overload adds a SQL
        /// string.
        /// </summary>
        string GetDefaultTemplateId(string userid, string printdirname ,string printclass);
        string GetDefaultTemplateId(string userid, string printdirname, string printclass,string sqlstr);
        /// <summary>
        /// Overloads Update(PrintTemplateDTO), so passing a bare null is ambiguous at compile time
        /// and must be cast to pick one.
        /// </summary>
        void Update(PrintBusSettingDTO pbs);
        /// <summary>
        /// Lower-case save method for the same DTO type that Update takes.
        /// </summary>
        void savePrintSetting(PrintBusSettingDTO pbs);

        /// <summary>
        /// Returns the settings for user, template and print class as a string; the next method
        /// writes that string.
        /// </summary>
        string ReadPurePrintBussetting(string userid, string templateid, string printclass);

        /// <summary>
        /// Saves the settings string and sets it, both in one call.
        /// </summary>
        void SaveAndSetPurePrintBussetting(string userid, string templateid, string printclass, string bussetting);


        /// <summary>
        /// 保存纯打印机配置
        /// </summary>
        void SavePurePrintCfg(string userid, string templateid, string printclass, string printcfgjson);


        /// <summary>
        /// 获取（全局+用户）的打印机配置
        /// </summary>
        /// <returns></returns>
        string ReadPurePrintCfg(string userid, string templateid, string printclass,string printername);

        /// <summary>
        /// Returns the template type for an ID as a string.
        /// </summary>
        string GettemplateType(string templateid);

        /// <summary>
        /// Returns a Hashtable for one DsName.
        /// </summary>
        Hashtable GetNoUpgradeTemplate(string DsName);

        /// <summary>
        /// Replaces one template's content under a DsName with new bytes.
        /// </summary>
        void UpgradeTemplate(string DsName, string templateid ,byte[] byteNew);

        /// <summary>
        /// 设置打印模板webcontrol的属性
        /// </summary>
        /// <param name="webcontrolname"></param>
        /// <param name="vouchername"></param>
        /// <param name="DynPropertys"></param>
        /// <param name="IsClearVlue"></param>
        void SetPrintBusWebControlDyn(string webcontrolname, string vouchername, Hashtable DynPropertys, bool IsClearVlue);

        //16.1.4.1  针对三单主子子允许
        void UpdateTemplateOffset(string strId, string hooffset, string veoffset);

        /// <summary>
        /// Read side of UpdateTemplateOffset; the two offsets go in separately and come out as one
        /// string.
        /// </summary>
        string GetTemplateOffset(string templateid);

        /// <summary>
        /// Looks up a directory title by directory name.
        /// </summary>
        string GetDirTitleByName(string DirName);

        /// <summary>
        /// Returns one string for a voucher name.
        /// </summary>
        string GetVoucherMainDetailName(string vouchername);

        /// <summary>
        /// Returns the template timestamp as a string.
        /// </summary>
        string GetTemplateTs(string templateid);

        /// <summary>
        /// Module name lookup by voucher name; the next method does the same by report name.
        /// </summary>
        string GetModuleNameByVoucherName(string vouchername);

        string GetModuleNameByReportName(string ReportName); 

        /// <summary>
        /// Menu code lookup by voucher name.
        /// </summary>
        string GetMenuCodeByVoucherName(string vouchername);

        /// <summary>
        /// Title lookup by template ID.
        /// </summary>
        string GetTemplateTitleByID(string templateid);

        /// <summary>
        /// Returns an auto number string for reports, with no inputs.
        /// </summary>
        string GetReportAutoNum();

        /// <summary>
        /// Stores a dynamic property string for a directory; GetDirDynProByName reads it back.
        /// </summary>
        void SetDirDynProByName(string dirName,string dynPro);

        string GetDirDynProByName(string dirName);

        /// <summary>
        /// Sets the system default printer as one string.
        /// </summary>
        void SetSystemDefPrinter(string defprinter);

        /// <summary>
        /// Sets the printer list as one string; the interface does not fix the format.
        /// </summary>
        void SetSystemPrinterList(string printerlist);

        /// <summary>
        /// Lists print configurations for a template and print class as a DataTable.
        /// </summary>
        System.Data.DataTable GetPrintCfgListByTemplateId(string templateId, string printClass);

        /// <summary>
        /// Global configuration rows are addressed by printer name, template ID and print class.
        /// </summary>
        void DeletePrintCfgGlobal(string printerName, string templateId,string printClass);

        /// <summary>
        /// The bForAll flag is passed through with the configuration string.
        /// </summary>
        void UpdatePrintCfgGlobal(string templateId, string printerName, string printCfgJson, bool bForAll);

        /// <summary>
        /// Print count read from a business DTO; the next overload reads it by table name and DTO
        /// ID.
        /// </summary>
        int GetPrintCount(Ufida.T.EAP.Domains.DTO dto);

        int GetPrintCount(string tablename, string dtoid);

        /// <summary>
        /// Adds nCount to the print count of one DTO.
        /// </summary>
        void AddPrintCount(Ufida.T.EAP.Domains.DTO dto, int nCount);

        /// <summary>
        /// Adds to the count by code, voucher name and operation name instead of by DTO.
        /// </summary>
        void AddPrintCount4Mobile(string code, int nCount, string voucherName, string optName);

        /// <summary>
        /// Returns a DataTable with no inputs.
        /// </summary>
        DataTable GetPrintAvgFieldRelation();

        /// <summary>
        /// Returns a DataTable for one voucher name.
        /// </summary>
        DataTable GetPrintAvgExpression(string vouchername);

        /// <summary>
        /// Cloud print check for one user ID.
        /// </summary>
        bool IsCloudPrint(string userid);

        /// <summary>
        /// Print jobs are selected by a caller-supplied batch string.
        /// </summary>
        DataTable GetCloudPrintJobs(string sqlbatch);

        /// <summary>
        /// Title lookup by name.
        /// </summary>
        string GetVoucherTitleByName(string name);

        /// <summary>
        /// Default template for one user, directory and print class.
        /// </summary>
        PrintTemplateDTO GetDefaultTemplateByUser(string userid, string printdirName, string printclass);

        /// <summary>
        /// Looks up a DTO by business code and voucher ID.
        /// </summary>
        Ufida.T.EAP.Domains.DTO SearchDtoByVoucherID(string bizcode, string voucherid);

        /// <summary>
        /// Takes raw data as one string and returns a bool.
        /// </summary>
        bool CollectPosRawData(string data);

        /// <summary>
        /// All print options of a voucher for a directory and print class, as a DataTable.
        /// </summary>
        DataTable GetVoucherAllPrintBusOpt(string printdirname, string printclass);

        /// <summary>
        /// Saves a PrintNumSettingsDto; the next method reads one field per voucher, table and
        /// user.
        /// </summary>
        void SavePrintNumSettings(PrintNumSettingsDto dto);

        string GetPrintNumSettingsField(string voucherName, string tableName, string userId);

        /// <summary>
        /// Existence check by template ID.
        /// </summary>
        bool PrintTemplateExists(string printTemplateId);

        /// <summary>
        /// 回写打印次数（新增的）
        /// </summary>
        /// <param name="dtoName"></param>
        /// <param name="ids"></param>
        /// <param name="nCount"></param>
        /// <param name="maxPrintCountNum">打印次数最大值，-1表示不限制</param>
        /// <returns></returns>
        bool AddPrintCountExt(string dtoName, List<string> ids, int nCount, int maxPrintCountNum = -1);

        //批量打印时回写打印次数，异步执行，不管成功失败，不回滚
        void AddPrintCountAsync(string dtoName, List<string> ids, int printCountNum);
        //批量打印时回写打印次数，异步执行，失败则回滚
        void RollBackPrintCountAsync(string dtoName, List<string> ids, int printCountNum);

        /// <summary>
        /// 获取标签打印的License（数组）
        /// </summary>
        /// <returns>
        /// [0]pin,[1]级别，值有20,30,40等，级别越高（数字越大），打印张数越大
        /// </returns>
        string[] GetGSLabelPrintLicenceArray();

        /// <summary>
        /// Both argument and result are typed object, so callers must know the runtime types; the
        /// flag picks the cloud print case.
        /// </summary>
        object GetRealImagePath(bool isCloudPrint, object fileName);

        /// <summary>
        /// Returns a flag with no inputs.
        /// </summary>
        bool IsUsePDASepcialCache();
        /// <summary>
        /// Returns the default printer configuration stored on a template.
        /// </summary>
        string GetDefaultPrintCfgFromTemplate(string templateId);
        /// <summary>
        /// Default template ID by voucher name alone, with no user or print class.
        /// </summary>
        string GetDefaultTemplateIdByVoucherName(string voucherName);

        /// <summary>
        /// 获取OrgId
        /// </summary>
        /// <returns></returns>
        string GetOrgId();

        /// <summary>
        /// Maps each business code in the list to a bool.
        /// </summary>
        Dictionary<string,bool> GetVoucherAudPrintState(List<string> bizCodeList);

        /// <summary>
        /// Checks a field by voucher name and table name; the next overload checks it without the
        /// table name.
        /// </summary>
        bool IsUserDevImageColumn(string voucherName, string voucherTableName, string filedName);

        bool IsUserDevImageColumn(string voucherName, string filedName);

        /// <summary>
        /// Same object-in, object-out shape as GetRealImagePath.
        /// </summary>
        object GetUserDevRealImagePath(bool isCloudPrint, object filedName);

        /// <summary>
        /// Reads one field value as a string from the DTO with the given ID.
        /// </summary>
        string GetUserDevValueFromDTO(string voucherName, string filedName, string dtoId);
        /// <summary>
        /// Copies printers from a source org ID to a destination org ID.
        /// </summary>
        void SyncPrinter(string srcOrgId,string desOrgId);

        /// <summary>
        /// Takes a third org ID that becomes the new org ID.
        /// </summary>
        void ChangePrinterOrgid(string srcOrgId, string destOrgId, string newOrgId);

        /// <summary>
        /// Returns header names and values as a string dictionary.
        /// </summary>
        Dictionary<string, string> GetAccessTokenHeader();

        string GetRealOrganName();

        /// <summary>
        /// Tells whether the name is a report.
        /// </summary>
        bool IsReport(string reportName);

        /// <summary>
        /// Looks up an image URL from a detail ID.
        /// </summary>
        string GetImageUrlFromAttachMentInfoByDetailId(string detailId);
    }
}
