// Namespaces that the parts import (using) and in which no type they use is declared yet.
// A using directive needs its namespace to exist; these declare it and nothing else. Once a
// class is written into one of them, its line here may go.

// 092_LanmeriaTPEAPCloudBE
namespace Ufida.T.EAP.MID.DBOperate { }

// 093_LanmeriaTPEAPCloudBP
namespace Lanmeria.ERP.Tools.Security { }
namespace Ufida.T.DBManager { }
namespace Ufida.T.EAP.BE { }
namespace Ufida.T.EAP.DataStruct.Deploy.Ip { }
namespace Ufida.T.EAP.RedisMessage { }
namespace Ufida.T.EAP.RedisMessage.Interface { }
namespace Ufida.T.EAP.RedisMessage.Subscribers { }
namespace Ufida.T.Kernel.Framework { }
namespace Ufida.T.Kernel.OEM { }
namespace Ufida.T.PrivilegeInterface { }

// 103_UfidaTSMSMWebControls
namespace Ufida.T.EAP.Portal.DTO { }

// 109_UfidaTEAPPrintInterface
namespace Ufida.T.EAP.Domains.Services { }

// 118_UfidaTSMLoginService
namespace Ufida.T.EAP.CollectionBase.Generic { }
namespace Ufida.T.EAP.DataAccess { }
namespace Ufida.T.EAP.DataBase { }
namespace Ufida.T.EAP.SNRLog { }
namespace Ufida.T.EAP.SNRLog.BS { }
namespace Ufida.T.EAP.SNRLog.Collector { }
namespace Ufida.T.Security.DataAccess { }
namespace Ufida.T.SM.DataAccess { }
namespace Ufida.T.SM.Login.BE { }

// 117_UfidaTMEDTO
namespace Ufida.T.EAP.Utils { }

// 099_UfidaTSM
namespace Ufida.T.EAP.Core.Enum { }
namespace Ufida.T.EAP.DataAccess.Exceptions { }
namespace Ufida.T.EAP.PrintSetting.DTO { }
namespace Ufida.T.EAP.Properties { }
namespace Ufida.T.EAP.Services.Fcs.Interface { }
namespace Ufida.T.EAP.Services.Interface { }
namespace Ufida.T.EAP.XDM.Common.Resources { }
namespace Ufida.T.EAP.XDM.Common.Util { }
namespace Ufida.T.SM.Provider.ExternalAccount { }

// 115_UfidaTGL
namespace Ufida.T.AA.FI.FAP.DTO { }
namespace Ufida.T.CodingRuleObj.DTO { }
namespace Ufida.T.DataAccess { }
namespace Ufida.T.DB.QueryExt { }
namespace Ufida.T.EAP.DataStruct.MD { }
namespace Ufida.T.EAP.ReportModel.ReportFunction { }
namespace Ufida.T.GL.DTO.Balance { }
namespace Ufida.T.GL.DTO.GLAuxiliaryAccounting { }
namespace Ufida.T.GL.DTO.GLDocGenerateParam { }
namespace Ufida.T.GL.DTO.ReportModel.Cashflow { }
namespace Ufida.T.SM.DTO { }
namespace Ufida.T.SM.Login.UAPSetting.DTO.EbuAuthInfoSystem { }
namespace Ufida.T.SR.BaseDoc { }

// 113_UfidaTEAPUIP
namespace Ufida.T.EAP.CAOPLogServer { }
namespace Ufida.T.EAP.PopupSelect { }

// 105_UfidaTAAInterface
namespace Ufida.T.AA.DTO.SeedCollaboration { }
namespace Ufida.T.Common { }
namespace Ufida.T.EAP.MessageCenter.Domain { }
namespace Ufida.T.EAP.MessageCenter.DTO { }

// 102_SmartWebUIWebControls
namespace Lanmeria.EAP.TSystem.App { }
namespace Lanmeria.EAP.TSystem.Common { }
namespace Lanmeria.EAP.TSystem.Common.Resource { }
namespace Lanmeria.EAP.TSystem.Context { }
namespace Lanmeria.EAP.TSystem.Serialization { }
namespace Lanmeria.EAP.TSystem.Web.Database { }
namespace Lanmeria.EAP.TSystem.Web.UI.Design { }
namespace Lanmeria.EAP.TSystem.Web.Util { }

// 110_UfidaTEAPRest
namespace Account.Core.AccountManager { }
namespace Lanmeria.TP.EAP.RedisTool.Interface { }
namespace Lanmeria.TP.RedisTool.Interface { }
namespace Lanmeria.TP.SM.Cluster.Interface { }
namespace Ufida.T.EAP.Aop.Orm { }
namespace Ufida.T.EAP.Cloud.Interface { }
namespace Ufida.T.EAP.MDF { }
namespace Ufida.T.EAP.MessageCenter.Interface { }
namespace Ufida.T.EAP.Messaging { }
namespace Ufida.T.EAP.Runtime.ModelMetadata.Interface { }
namespace Ufida.T.Server.Ext { }
namespace Ufida.T.SM.Interface { }

// 107_UfidaTEAP
namespace Ufida.Framework.SmartNet.Aop.ConfService.FrameWork { }
namespace Ufida.T.BP { }
namespace Ufida.T.CommonBase { }
namespace Ufida.T.Configuration { }
namespace Ufida.T.DataStruct { }
namespace Ufida.T.DataStruct.UFJSON { }
namespace Ufida.T.DbFactory { }
namespace Ufida.T.EAP.Aop.Cache.Impl { }
namespace Ufida.T.EAP.Aop.Ctx { }
namespace Ufida.T.EAP.Aop.Impl { }
namespace Ufida.T.EAP.Aop.Service { }
namespace Ufida.T.EAP.Caching.Redis { }
namespace Ufida.T.EAP.Core.Exceptions { }
namespace Ufida.T.EAP.DataStruct.Entity { }
namespace Ufida.T.EAP.DataStruct.IdoObj { }
namespace Ufida.T.EAP.DataStruct.Interface { }
namespace Ufida.T.EAP.DataStruct.PriorContext { }
namespace Ufida.T.EAP.ErrorHandle { }
namespace Ufida.T.EAP.ErrorInfo.Base { }
namespace Ufida.T.EAP.Service.Proxy { }
namespace Ufida.T.EAP.Service.Push { }
namespace Ufida.T.MiddlewareService.Client { }
namespace Ufida.T.SM.IMP { }
namespace Ufida.T.SM.UIP { }
namespace Ufida.T.SM.Utility.KeyGen { }
namespace Ufida.T.USP.AppCommon.Service { }
namespace Ufida.T.USP.Core { }
namespace Ufida.T.USP.EnterpriseInfoMng.EnterpriseAccManager { }
namespace Ufida.T.USP.ProductCenterImp.AdminCenterService { }
namespace Ufida.T.Util.Pool { }
namespace com.ufida.web.action { }

// 001_Ufida
namespace Ufida.T.Busi.AA.Services { }
namespace Ufida.T.Busi.Common.BusiRefer { }
namespace Ufida.T.Busi.PubDocWF.Domain.Voucher { }
namespace Ufida.T.Busi.PubDocWF.Service.Report { }
namespace Ufida.T.Busi.PubDocWF.Service.Search { }
namespace Ufida.T.Busi.PubDocWF.Service.Voucher { }
namespace Ufida.T.C3.Print.Core.SPIFilter { }
namespace Ufida.T.CB.Fun { }
namespace Ufida.T.CB.SingleApply.Logic { }
namespace Ufida.T.DI.DTO { }
namespace Ufida.T.DI.DTO.Interface { }
namespace Ufida.T.DI.Interface { }
namespace Ufida.T.EAP.Const { }
namespace Ufida.T.EAP.DataStruct.CSLA.Core { }
namespace Ufida.T.EAP.DataStruct.Glossary { }
namespace Ufida.T.EAP.Domains.Face { }
namespace Ufida.T.EAP.IDesktop.DTO { }
namespace Ufida.T.EAP.Message.DTO.Query { }
namespace Ufida.T.EAP.Message.Interface { }
namespace Ufida.T.EAP.Privilege.Interface.User { }
namespace Ufida.T.EAP.Privilege.Interface.UserRole { }
namespace Ufida.T.EAP.Query { }
namespace Ufida.T.EAP.UIP.UFControl { }
namespace Ufida.T.EAP.UIP.WebComponents.Buttons { }
namespace Ufida.T.EAP.UIP.WebComponents.Dialog { }
namespace Ufida.T.EAP.UIP.WebComponents.Editor { }
namespace Ufida.T.EAP.UIP.WebComponents.Form { }
namespace Ufida.T.EAP.UIP.WebComponents.Grid { }
namespace Ufida.T.EAP.UIP.WebComponents.Misc { }
namespace Ufida.T.EAP.UIP.WebComponents.Panel { }
namespace Ufida.T.EAP.UIP.WebComponents.Prompt { }
namespace Ufida.T.EAP.UIP.WebComponents.ToolBar { }
namespace Ufida.T.EAP.UIP.WebComponents.TreeMenu { }
namespace Ufida.T.EAP.UIP.WebComponents.WorkFlow { }
namespace Ufida.T.EAP.UIP.WebComponents.WorkFlow.common { }
namespace Ufida.T.EAP.Util.UIP { }
namespace Ufida.T.EAPLogin.Controls { }
namespace Ufida.T.FI.BudgetCommon { }
namespace Ufida.T.FI.BudgetCommon.DTO { }
namespace Ufida.T.FI.BudgetCommon.Service { }
namespace Ufida.T.FI.BudgetCommon.Util { }
namespace Ufida.T.FI.BudgetInterface { }
namespace Ufida.T.FI.BudgetInterface.DTO { }
namespace Ufida.T.MP.Check { }
namespace Ufida.T.MP.Common { }
namespace Ufida.T.MP.DTO.Report { }
namespace Ufida.T.MP.Interface.ApportionmentRule { }
namespace Ufida.T.SCM.Base.Messages { }
namespace Ufida.T.SCM.BillProcess.WebComponents.Toolbar { }
namespace Ufida.T.SCM.InterfaceSettings.Logic { }
namespace Ufida.T.SCM.MP.Services { }
namespace Ufida.T.SCM.MP.Utils { }
namespace Ufida.T.SCM.PubDocWF.CardLogicUI { }
namespace Ufida.T.SCM.PubDocWF.Common.Constant { }
namespace Ufida.T.SCM.PubDocWF.Common.Utils { }
namespace Ufida.T.SCM.PubDocWF.FilterBasic.DTO { }
namespace Ufida.T.SCM.PubDocWF.GatherSearch.DTO { }
namespace Ufida.T.SCM.PubDocWF.Intelligent.Common { }
namespace Ufida.T.SCM.PubDocWF.Intelligent.DTO { }
namespace Ufida.T.SCM.PubDocWF.Intelligent.Tools { }
namespace Ufida.T.SCM.PubDocWF.ReportBasic.DTO { }
namespace Ufida.T.SCM.PubDocWF.SearchBasic.DTO { }
namespace Ufida.T.SCM.PurchasePrice.Logic { }
namespace Ufida.T.SCM.SCMFile.Common.Constant { }
namespace Ufida.T.SCM.SCMFile.Common.Tools { }
namespace Ufida.T.SCM.SCMFile.Common.Utils { }
namespace Ufida.T.SCM.SPM.Base { }
namespace Ufida.T.SCM.ST.Base.DTO { }
namespace Ufida.T.SCM.ST.Services { }
namespace Ufida.T.SM.DTO.DataPermission { }
namespace Ufida.T.SM.DTO.UserDefineItem { }
namespace Ufida.T.SM.Interface.DataPermission { }
namespace Ufida.T.SM.Interface.UserDefineItem { }
namespace Ufida.T.StandardLogin.UIP { }
namespace Ufida.T.TM.DTO { }
namespace Ufida.T.TM.DTO.CM.Business { }
namespace Ufida.T.TM.DTO.CM.TMService { }
namespace Ufida.T.TM.DTO.Common { }
namespace Ufida.T.Tool.Sync.DTO { }
namespace Ufida.T.UFO.BCF { }
namespace Ufida.T.UFO.BCF.Util { }
namespace Ufida.T.UIP.AMWL.Base { }
namespace Ufida.T.UIP.Common { }
namespace Ufida.T.UIP.Common.BaseCodeBehind { }
namespace Ufida.T.UIP.Inner.DataStruct { }
namespace Ufida.T.UIP.Sm.Cache { }

// 108_UfidaT
namespace Lanmeria.TP.EAP.Dudu.Interface { }
namespace Lanmeria.TP.Web.Http.ContentFormatters { }
namespace Lanmeria.TP.Web.Http.Headers { }
namespace Lanmeria.TP.Web.Http.Serialization { }
namespace Ufida.T.B2BMall.Interface.ShortMessage { }
namespace Ufida.T.DI.UIP { }
namespace Ufida.T.EAP.Act.Interface { }
namespace Ufida.T.EAP.AppCrypto.Interface { }
namespace Ufida.T.EAP.CloudAuthentication.Interface { }
namespace Ufida.T.EAP.DataStruct.Exceptions { }
namespace Ufida.T.EAP.GZQ.DTO.Login { }
namespace Ufida.T.EAP.GZQ.UIP.AjaxService.LoginService { }
namespace Ufida.T.EAP.GZQCommon.Dto { }
namespace Ufida.T.EAP.GZQCommon.Interface { }
namespace Ufida.T.EAP.IDesktop.InterfaceImpl.PluginSync { }
namespace Ufida.T.EAP.IDesktop.UIP.Provider.DesktopBottomProvider { }
namespace Ufida.T.EAP.IDesktop.UIP.Provider.DesktopInitLoad { }
namespace Ufida.T.EAP.IDesktop.UIP.Provider.DesktopWordWheelProvider { }
namespace Ufida.T.EAP.IDesktop.UIP.Provider.InformationProvider { }
namespace Ufida.T.EAP.IDesktop.UIP.Provider.PortalSkinProvider.PortalSkinDTO { }
namespace Ufida.T.EAP.IDesktop.UIP.Provider.PortalSkinProvider { }
namespace Ufida.T.EAP.IDesktop.UIP.Provider.PrivilegeProvider { }
namespace Ufida.T.EAP.IDesktop.UIP { }
namespace Ufida.T.EAP.Linker.DTO { }
namespace Ufida.T.EAP.Message.Utils { }
namespace Ufida.T.EAP.NetJoin.Interface { }
namespace Ufida.T.EAP.NetJoin.Libs { }
namespace Ufida.T.EAP.Portal.Interface.ModulePrivilege { }
namespace Ufida.T.EAP.TPTask.DTO { }
namespace Ufida.T.EAP.TPTask.Interface { }
namespace Ufida.T.IP.Utils { }
namespace Ufida.T.MB.Interface { }
namespace Ufida.T.PRT.Interface { }
namespace Ufida.T.SM.Esn.Interface { }
namespace Ufida.T.SM.ExternalAccount.Interface { }
namespace Ufida.T.SM.PublishService.DTO { }
namespace Ufida.T.SM.PublishService.Interface { }
namespace Ufida.T.SM.PublishService { }
namespace Ufida.T.SM.SecurityStrategy.ABTest.Interface { }
namespace Ufida.T.SM.SecurityStrategy.DTO { }
namespace Ufida.T.SM.SecurityStrategy.EnumTypes { }
namespace Ufida.T.SM.SecurityStrategy { }
namespace Ufida.T.SM.Utility.Bill.DTO { }
namespace Ufida.T.SM.Utility.Business { }
namespace Ufida.T.TUFO.Utility.Interface { }
namespace Ufida.T.TUFO.Utility { }
namespace uerp.eap.com.permission.ProcessTask.Interface { }

// 084_LanmeriaEAPDALDAVELUIPSM
namespace Ufida.T.EAP.Query.DTO { }
namespace Ufida.T.EAP.Query.Interface { }
namespace Ufida.T.EAP.Voucher.WebController { }
namespace Ufida.T.SM.Tools { }

// 104_UfidaTAADRUIP
namespace Ufida.T.AA.DR.BI { }
namespace Ufida.T.AA.DR.DataImport { }
namespace Ufida.T.AA.DR.Enums { }
namespace Ufida.T.AA.DR.Integral { }
namespace Ufida.T.AA.DR.Storage { }
namespace Ufida.T.AA.UIP.Util { }
namespace Ufida.T.BAP.Web.ApplicationCenter { }
namespace Ufida.T.BAP.Web.BaseInfo.HTMLInterface { }
namespace Ufida.T.CodingRule { }
namespace Ufida.T.DocumentManager { }
namespace Ufida.T.EAP.ColumnSet.Interface { }
namespace Ufida.T.EAP.Domains.Filter { }
namespace Ufida.T.EAP.Log { }
namespace Ufida.T.EAP.QueryExt.WebController { }
namespace Ufida.T.EAP.SearchControl { }
namespace Ufida.T.EAP.SearchControl.BaseUtil { }
namespace Ufida.T.EAP.SearchControl.DTO { }
namespace Ufida.T.EAP.SearchControl.Dialog { }
namespace Ufida.T.EAP.SearchControl.Util { }
namespace Ufida.T.EAP.Sqlstd { }
namespace Ufida.T.EAP.SystemModel { }
namespace Ufida.T.EAP.SystemObject.DataBinder { }
namespace Ufida.T.EAP.SystemObject.Function { }
namespace Ufida.T.EAP.SystemObject.KeyWord { }
namespace Ufida.T.EAP.SystemObject.MenuItem { }
namespace Ufida.T.EAP.SystemObject.Window { }
namespace Ufida.T.EAP.Util.Security { }
namespace Ufida.T.EAP.Voucher.Interface.Template { }
namespace Ufida.T.EAP.Voucher.WebComponent { }
namespace Ufida.T.EAP.Voucher.WebComponent.Component { }
namespace Ufida.T.Schedule.UIP { }
namespace Ufida.T.SM.AccountInfo.Interface { }
namespace Ufida.T.UIP.AccessControl { }
namespace Ufida.T.UIP.Auth { }
namespace Ufida.T.UIP.Auth.SchemeUtil { }
namespace Ufida.T.UIP.DocSchemeShare { }
namespace Ufida.T.UIP.Events { }
namespace Ufida.T.UIP.Query { }
namespace Ufida.T.UIP.Resource { }
namespace Ufida.T.UIP.Security { }
namespace Ufida.T.UIP.ViewPlan { }
namespace Ufida.T.UIP.Web.Module { }

// 120_UfidaTWLUIP
namespace Nigan.Core { }
namespace Ufida.T.BAP.Base.BillCodingRule { }
namespace Ufida.T.BAP.Base.QueryUtil { }
namespace Ufida.T.BAP.Web.Base.QueryParam { }
namespace Ufida.T.BAP.Web.ImportExport.ImportHelper { }
namespace Ufida.T.BAP.Web.Login { }
namespace Ufida.T.BAP.Web.Query.Parameter { }
namespace Ufida.T.BAP.Web.Voucher.VoucherMaintain { }
namespace Ufida.T.BAP.Web.Widgets.Base { }
namespace Ufida.T.BAP.Web.Widgets.Button { }
namespace Ufida.T.BAP.Web.Widgets.LabelControl { }
namespace Ufida.T.BAP.Web.Widgets.SuperGrid { }
namespace Ufida.T.BAP.Web.Widgets.Tab { }
namespace Ufida.T.BD.SUPPLYCHAIN.DTO { }
namespace Ufida.T.Component.EAPExcel { }
namespace Ufida.T.Component.EAPExcel.IService { }
namespace Ufida.T.DataImport.Support.WebComponents { }
namespace Ufida.T.EAP.Aop.Attributes { }
namespace Ufida.T.EAP.Aop.DynamicProxy { }
namespace Ufida.T.EAP.DTS.Interface { }
namespace Ufida.T.EAP.Data.Query { }
namespace Ufida.T.EAP.DataEntity { }
namespace Ufida.T.EAP.DataStruct.CPMetaInfo { }
namespace Ufida.T.EAP.DataStruct.CPMetaInfo.CPImpl { }
namespace Ufida.T.EAP.DataStruct.Persist { }
namespace Ufida.T.EAP.Feature { }
namespace Ufida.T.EAP.Framework.Context { }
namespace Ufida.T.EAP.Query.Data { }
namespace Ufida.T.EAP.Query.DataSource { }
namespace Ufida.T.EAP.Query.DataSource.Data { }
namespace Ufida.T.EAP.Query.Expr { }
namespace Ufida.T.EAP.Query.Net { }
namespace Ufida.T.EAP.Query.Reflection { }
namespace Ufida.T.EAP.Query.Service { }
namespace Ufida.T.EAP.Query.Service.Impl { }
namespace Ufida.T.EAP.Query.Template { }
namespace Ufida.T.EAP.Query.Util { }
namespace Ufida.T.EAP.Query.Util.Attribute { }
namespace Ufida.T.EAP.QueryExt.Util { }
namespace Ufida.T.EAP.Voucher.WebComponent.Voucher { }
namespace Ufida.T.GR.DTO { }
namespace Ufida.T.GaltaLor.SRC.UIP.Common { }
namespace Ufida.T.IA.PU.DTO { }
namespace Ufida.T.SCM.Base.Import { }
namespace Ufida.T.SCM.Base.UIP { }
namespace Ufida.T.SCMToolKit.Common { }
namespace Ufida.T.SM.AuditingProcess.Interface { }
namespace Ufida.T.SM.IAppSetting { }
namespace Ufida.T.SM.TenantUpgrade.Interface { }
namespace Ufida.T.SM.User.DTO { }
namespace Ufida.T.Util.Log { }
namespace Ufida.T.WL.DAL.DAO { }
namespace Ufida.T.WL.UIP.Server.Dal { }
namespace Ufida.T.WL.UIP.Server.SearchPlan.Others { }

// 086_LanmeriaTMiniProgramBP
namespace Ufida.T.EAP.DataStruct.Expression { }
namespace Ufida.T.EAP.DBLayer.HQL { }
namespace Ufida.T.EAP.FileHandle.Interface { }

// 088_LanmeriaTMiniProgramService
namespace Ufida.T.EAP.DataStruct.Metadata { }
namespace Ufida.T.SCM.Base.Context { }

// 031_part
namespace Ufida.T.BAP.Web.Com { }
namespace Ufida.T.DI.BE { }
namespace Ufida.T.DI.UIP.WebCore { }
namespace Ufida.T.EAP.Compress { }
namespace Ufida.T.EAP.WebOA { }

// 094_Lanmeria
namespace Lanmeria.TP.EAP.YXY.Interface.Service { }
namespace Ufida.T.EAP.Basemethod.Service.Provider { }
namespace Ufida.T.EAP.StorageStruct { }

// 017_part
namespace Ufida.T.EAP.PrivilegeDTO { }

// 036_part
namespace Ufida.T.TUFO.FormReport.BPO { }
namespace UFIDA.U8.Portal.HomePage.Portlet { }

// 030_part
namespace Ufida.T.EAP.Exceptions.Authorization { }
namespace Ufida.T.EAP.WebComponent { }

// 024_part
namespace Ufida.T.EAP.ZalleLix.BizEntity { }
namespace Ufida.T.EAP.ZalleLix.DBComponent { }

// 070_UfidaTBAPUI
namespace Ufida.T.EAP.Voucher.WebComponent.Control { }
namespace Ufida.T.EAP.Voucher.WebComponent.Models.Interfaces { }

// 009_UI
namespace Ufida.T.EAP.DataStruct.PDM.PdmBase { }
namespace Ufida.T.EAP.Utils.Data { }

// 033_part
namespace Ufida.T.CodeRule.Core.BaseDataDTO { }
namespace Ufida.T.CodeRule.Interface { }
namespace Ufida.T.CodeRule.ServiceContract.DTO { }
namespace Ufida.T.CodeRule.ServiceContract.Interface { }
namespace Ufida.T.EAP.BSP.AOP { }
namespace Ufida.T.EAP.DataStruct.Mapper { }
namespace Ufida.T.EAP.DataStruct.RuntimeInformation { }
namespace Ufida.T.EAP.DataStruct.ServicePvd { }
namespace Ufida.T.i6.BSP.Common.Core { }
namespace Ufida.T.U9.UBF.PL.BO { }

// 114_UfidaTEAPWF
namespace Ufida.T.EAP.PrintCommon { }

// 066_ASP
namespace Ufida.T.CodeBehind { }
namespace Ufida.T.CodeBehind.Controller { }
namespace Ufida.T.CodeBehind.Model { }
namespace Ufida.T.DB.MetaData { }
namespace Ufida.T.EAP.PlatformFoundation.ExceptionHandling { }
namespace Ufida.T.EAP.PlatformFoundation.WebUI.WebControls { }
namespace Ufida.T.EAP.WebFoundation { }
namespace Ufida.T.EAP.Print.Model { }
namespace Ufida.T.Persistence { }
namespace Ufida.T.Persistence.Interface { }
namespace Ufida.T.SourceControl { }
namespace Ufida.T.SM.IapplicationBase { }
namespace Ufida.T.SM.BOQuery { }
namespace Ufida.T.EAP.MetaData.App { }
namespace Ufida.T.SM.IuObject { }
namespace Ufida.T.SM.IuObject.Filter { }
namespace Ufida.T.SM.IuObject.Query { }
namespace Ufida.T.SM.BizRoleElement.ModelImp { }
namespace Ufida.T.Print.Model { }
namespace Ufida.T.PRM.DotNet.ControllerImp { }

// 023_ASP
namespace Ufida.T.EAP.Voucher.WebControls { }

// 047_part
namespace Ufida.T.UIP.Base.Web { }
namespace Ufida.T.EAP.ZalleLix.Common { }
namespace Ufida.T.EAP.ZalleLix.Json { }
namespace Ufida.T.EAP.Print.Utils.Extension { }

// 003_UFIDAU9SMUIPwebshadowadminaccoun
namespace Ufida.T.EAP.ErrorInfo.ExceptionHandler { }

// 063_part
namespace Ufida.T.BAP.ExceptionBase { }
namespace Ufida.T.UIP.ExceptionBase { }
namespace Ufida.T.EAP.UIP.SingleTree { }

// 042_ASP
namespace Ufida.T.EAP.VoucherExt.DTO.Query { }
namespace Ufida.T.EAP.CommonInterface.BCT { }

// 011_part
namespace Ufida.T.EAP.CommonInterface.Context { }

// 080_part
namespace Ufida.T.DST.ES { }
namespace Ufida.T.H.Pay.AppInterface { }
namespace Ufida.T.WF.TempWork { }
namespace Ufida.T.AA.DTO.PaymentPlan { }

// 073_ASP
namespace Ufida.T.EAP.Report.Interface { }
namespace Ufida.T.BAP.Web.ExceptionHandler { }

// 051_part
namespace Ufida.T.EAP.VoucherInterface { }
namespace Ufida.T.SM.Controls { }
namespace Ufida.T.EAP.WebUtilities { }
namespace Ufida.T.EAP.Voucher.Permission { }
namespace Ufida.T.SM.Base.Permission { }

// 050_part, 079_part
namespace Ufida.T.EAP.SystemObject.Services { }
namespace Ufida.T.AA.Domain { }

// 055_part
namespace Ufida.T.EAP.DataBaseAccess { }

// 062_ASP
namespace Ufida.T.EAP.WebControls.Utility { }
namespace Ufida.T.EAP.WebControls.UWC { }
namespace DotNetDataGrid { }
namespace Ufida.T.Account.Server.DTO { }
namespace Ufida.T.Account.Server.BSL { }
namespace Ufida.T.EAP.Utils.Logger { }
namespace Ufida.T.EAP.DataStruct.UIP { }

// 077_ASP
namespace Ufida.T.EAP.DataStruct.MetaData { }

// 054_part
namespace Ufida.T.EAP.Platform.Service { }
namespace Ufida.T.EAP.RefSet.DTO { }


// 038_part, 039_ASP
namespace Ufida.T.EAP.Utilities { }
namespace Ufida.T.EAP.DataStruct.Model { }

// 022_part
namespace Ufida.T.SM.FunctionAuth.Interface { }

// 075_part
namespace Ufida.T.SM.BasicInterface { }
namespace Ufida.T.SM.CommonInterface.Rule { }
namespace Ufida.T.SM.CommonInterface.Service { }
namespace Ufida.T.SM.InterFace { }
namespace Ufida.T.SM.AccountInfo.Service { }

// 037_ASP
namespace Ufida.T.UIP.Base.Service { }
namespace Ufida.T.TUFO.DataModel.BillOne { }

// 019_part
namespace DataSetHelper { }
namespace Ufida.T.EAP.VoucherDesign.Interface.BaseData { }
namespace Ufida.T.EAP.VoucherDesign.Interface.Element { }
namespace Ufida.T.EAP.VoucherDesign.Interface.Utils { }
namespace Ufida.T.EAP.Voucher.Interface.Util { }
namespace Ufida.T.EAP.Voucher.Interface.BaseData { }
namespace Ufida.T.EAP.Voucher.Interface.UFCommon { }

// 082_part
namespace Ufida.T.EAP.CF.DataAccess { }

// 064_part
namespace Ufida.T.UIP.UA { }
namespace Ufida.T.SA.Report.ServBase { }

// 061_UfidaTSTUI
namespace Ufida.T.BAP.ObjectInfo { }
namespace Ufida.T.BAP.Persistence.Interface { }
namespace Ufida.T.ST.RelateExpress { }

// 060_UIP, 035_part
namespace Ufida.T.Account.Interface.DTO { }
namespace Ufida.T.Application { }
namespace Ufida.T.BAP.Interface { }
namespace Ufida.T.BAP.Webservice.Interface.Common { }
namespace Ufida.T.Base.UtilsDTO { }
namespace Ufida.T.Config { }
namespace Ufida.T.Data { }
namespace Ufida.T.Display.AssemblyWrap { }
namespace Ufida.T.EAP.Aop.Common { }
namespace Ufida.T.EAP.Web.PageController { }
namespace Ufida.T.EAP.Web.UI { }
namespace Ufida.T.SM.DTO.QueryExt { }
namespace Ufida.T.SM.IUAP.Org.DTO { }
namespace Ufida.T.SM.Interface.QueryExt { }
namespace Ufida.T.Sys.Interface { }
namespace Ufida.T.TUFO.FormReport.Data.UserTemplate { }
namespace Ufida.T.TUFO.FormReport.Data.XmlSerialize { }
namespace Ufida.T.TUFO.FormReport.PageObjectModel { }
namespace Ufida.T.UI.Data { }
