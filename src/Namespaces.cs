// Namespaces that the parts import (using) and in which no type they use is declared yet.
// A using directive needs its namespace to exist; these declare it and nothing else. Once a
// class is written into one of them, its line here may go.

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
namespace Ufida.T.EAP.Mutex.Interface { }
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
