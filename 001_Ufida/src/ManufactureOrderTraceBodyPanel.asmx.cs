/*
 * Declares ManufactureOrderTraceBody as an empty class: it has no fields, methods or state, and
 * nothing here runs on its own.
 */
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.PubDocWF.Intelligent.DTO;
using Ufida.T.SCM.SPM.Base;
using Ufida.T.EAP.Data;
using Ufida.T.SCM.PubDocWF.SearchBasic.DTO;
using Ufida.T.SCM.PubDocWF.ReportBasic.DTO;
using Ufida.T.Busi.PubDocWF.Service.Search;
using Ufida.T.Busi.PubDocWF.Service.Report;
using Ufida.T.SCM.PubDocWF.GatherSearch.DTO;
using Ufida.T.SCM.PubDocWF.FilterBasic.DTO;
using AjaxPro;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.PageStaticize;
using System.Web;

public class ManufactureOrderTraceBody
{

}
