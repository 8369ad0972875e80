using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;
using System.Text;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains.ValueObject;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.WebControls;
using Ufida.T.FW.Query.FilterControls;
using Ufida.T.PBC.UIP;
using Ufida.T.SM.AccountInfo.DTO;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;
using Ufida.T.WL.DTO;
using Ufida.T.WL.Interface;
using Ufida.T.WL.UIP;
using Xunit;

namespace Enterprise.Tests.WL
{
    /// <summary>
    /// The services of the logistics wage pages in the tests' registry: each call is logged
    /// ("IMutex.ClearMutex(T1,05)") and answered by the handler the test set for it, else as the
    /// service stand-in answers.
    /// </summary>
    [WLAnswers]
    public class WLServices : ContextBoundObject
    {
        public static readonly Dictionary<string, Func<object[], object>> Answers = new Dictionary<string, Func<object[], object>>();
        public static readonly List<string> Calls = new List<string>();
    }

    public class WLAnswersAttribute : ProxyAttribute
    {
        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            return (MarshalByRefObject)new Answers(serverType).GetTransparentProxy();
        }

        private class Answers : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
        {
            public Answers(Type type) : base(type)
            {
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type type, object o)
            {
                return true;
            }

            public override IMessage Invoke(IMessage message)
            {
                if (message is IConstructionCallMessage)
                {
                    return EnterpriseServicesHelper.CreateConstructionReturnMessage((IConstructionCallMessage)message, (MarshalByRefObject)GetTransparentProxy());
                }
                IMethodCallMessage call = (IMethodCallMessage)message;
                string key = call.MethodBase.DeclaringType.Name.Split('`')[0] + "." + call.MethodName;
                WLServices.Calls.Add(key + "(" + string.Join(",", call.Args) + ")");
                Func<object[], object> answer;
                try
                {
                    object result = WLServices.Answers.TryGetValue(key, out answer) ? answer(call.Args) : ServiceStandIn.UnimplementedService.Answer((MethodInfo)call.MethodBase, call.Args);
                    return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
                }
                catch (Exception e)
                {
                    return new ReturnMessage(e, call);
                }
            }
        }
    }

    /// <summary>
    /// The pages' Ajax methods and the list API as the site serves them (services answered by
    /// the stand-in).
    /// </summary>
    [Collection("site")]
    public class WLSiteTests
    {
        private readonly Site site;

        public WLSiteTests(Site site)
        {
            this.site = site;
        }

        private string Call(string controller, string method, string json)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/Ufida.T.WL.UIP." + controller + ",Enterprise.ashx") { Content = new StringContent(json, Encoding.UTF8, "text/plain") };
            request.Headers.Add("X-AjaxPro-Method", method);
            return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void VoucherListGivesOutThroughTheAjaxHandler()
        {
            Assert.Equal("{\"value\":\"\"}", Call("LogisticsPieceWageSettleVoucherListController", "BatchGiveOut", "{\"IDs\":\"3,3,5\"}"));
            Assert.Contains("System.FormatException", Call("LogisticsPieceWageSettleVoucherListController", "BatchUnGiveOut", "{\"IDs\":\"3,x\"}"));
        }

        [Fact]
        public void VoucherListApiAnswersAtItsRoute()
        {
            Assert.Equal("[]", site.Get("api/LogisticsPieceWageSettleVoucherListApi/FindList?condition=1%3D1"));
        }

        [Fact]
        public void DraftListAnswersItsAction()
        {
            Assert.StartsWith("{\"value\":{\"Data\":", Call("OtherSpecialWageSettleVoucherDraftListController", "ExecuteAjaxActionInternal", "{\"action\":\"Load\",\"data\":{\"Where\":\"1=1\"}}"));
        }

        [Fact]
        public void PriceSettingGivesAnEmptyDistrictForNoCustomer()
        {
            Assert.StartsWith("{\"value\":{\"District\":{\"ID\":null,", Call("WarehousingLogisticsPriceSettingController", "GetRalationValueByCustomer", "{\"CustomerID\":\"\"}"));
        }
    }

    public class DriverSalaryRulePage : DriverSalaryAccountingRuleSettingController
    {
        public global::Ufida.T.EAP.SystemObject.TableInfo Grid
        {
            get { return GridInfo; }
        }

        public FunctionState? State(string function)
        {
            return UiFunction.GetFunction(function);
        }

        public void Toolbar()
        {
            SetToolbarState();
        }
    }

    public class PriceSearchPage : WarehousingLogisticsPriceSettingSearchController
    {
        public FilterControlCollection Filters
        {
            get { return SearchManager.SearchControl.FilterControls; }
        }

        public void Init()
        {
            InitControl();
        }
    }

    public class PriceBatchInsertPage : WarehousingLogisticsPriceSettingBatchInsertController
    {
        public void Init()
        {
            InitControl();
        }
    }

    /// <summary>
    /// The rules of the pages and import templates, with the services answered by WLServices.
    /// </summary>
    public class WLRulesTests : IDisposable
    {
        public WLRulesTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
        }

        private static UserSession SignedIn(bool periodOver)
        {
            UserSession userSession = new UserSession(Guid.NewGuid().ToString());
            userSession.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "demo", DataSource = "UFTData_demo", IsLogin = true, LoginDate = new DateTime(2024, 5, 15), IsPeriodOver = periodOver });
            return userSession;
        }

        private static void Answer(string key, Func<object[], object> answer)
        {
            WLServices.Answers[key] = answer;
        }

        [Fact]
        public void BatchGiveOutTriesEachVoucherOnceAndListsTheFailures()
        {
            using (SignedIn(false).Register())
            {
                Answer("ILogisticsPieceWageSettleVoucher.GiveOut", args => { if ((int)args[0] == 2) { throw new BusinessException("WL_Inventory_00001"); } return null; });

                string result = new LogisticsPieceWageSettleVoucherListController().BatchGiveOut("1,2,2,3");

                Assert.Equal(new[] { "ILogisticsPieceWageSettleVoucher.GiveOut(1)", "ILogisticsPieceWageSettleVoucher.GiveOut(2)", "ILogisticsPieceWageSettleVoucher.GiveOut(3)" }, WLServices.Calls);
                Assert.Single(result.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        [Fact]
        public void ExceptionMessagesComeFromTheResourcesOrTheException()
        {
            using (SignedIn(false).Register())
            {
                Assert.Equal("WL_Inventory_00001", WLHelper.GetMessageByException(new BusinessException("WL_Inventory_00001", "x")));
                Assert.Equal("x", WLHelper.GetMessageByException(new BusinessException("WL_Unknown_1", "x")));
                Assert.Equal("plain", WLHelper.GetMessageByException(new BusinessException { OperatingValue = "plain" }));
                Assert.Equal("出错了，但没有错误信息，需要提交开发查明原因！PlatformExceptionErrorCode:WL_Unknown_2", WLHelper.GetMessageByException(new PlatformException { ErrorCode = "WL_Unknown_2", Variables = new List<string> { "a" } }));
                Assert.Equal("boom", WLHelper.GetMessageByException(new InvalidOperationException("boom")));
            }
        }

        [Fact]
        public void WagePeriodsRunFromTheLaterOfTwoYearsBackAndTheEnableDateToTwoYearsAhead()
        {
            using (SignedIn(false).Register())
            {
                AccInformationDTO enabled = new AccInformationDTO { Value = "1", EnablePeriod = new PeriodDTO { BeginDate = new DateTime(2023, 2, 1) } };
                Answer("IFunctionEnable.GetAccountInfo", args => enabled);

                string[] periods = WLHelper.GetWagesPeriods().Split(',');
                Assert.Equal(39, periods.Length);
                Assert.Equal("'202302'", periods[0]);
                Assert.Equal("'202401'", periods[11]);
                Assert.Equal("'202604'", periods[38]);
                Assert.StartsWith("单据日期[2023-01-31]早于功能启用日期[2023-02-01]", WLHelper.IsVoucherDateLessThanStartDate(new DateTime(2023, 1, 31)));
                Assert.Equal(string.Empty, WLHelper.IsVoucherDateLessThanStartDate(new DateTime(2023, 2, 1)));

                enabled.Value = "0";
                Assert.Equal(string.Empty, WLHelper.IsVoucherDateLessThanStartDate(new DateTime(2000, 1, 1)));
                enabled.EnablePeriod = null;
                Assert.Equal(string.Empty, WLHelper.GetWagesPeriods());
            }
        }

        [Fact]
        public void SelectVoucherConvertsTheChosenTmsRowsIntoTheVoucher()
        {
            using (SignedIn(false).Register())
            {
                LogisticsPieceWageSettleVoucherDTO voucher = new LogisticsPieceWageSettleVoucherDTO { Code = "V1" };
                Answer("IEntityService.GetInstance", args => voucher);

                var response = new LogisticsPieceWageSettleVoucherEditController().ExecuteAjaxActionInternal("SelectVoucher", new Dictionary<string, object> { { "data", "x#11#12" } });

                Assert.Same(voucher, response.Data);
                Assert.Contains("ITMSApiService.ConvertFromTmsSourceDataDetailIds(" + voucher + ",System.Collections.Generic.List`1[System.String])", WLServices.Calls);
                WLServices.Calls.Clear();
                new LogisticsPieceWageSettleVoucherEditController().ExecuteAjaxActionInternal("SelectVoucher", new Dictionary<string, object> { { "data", "x" } });
                Assert.DoesNotContain(WLServices.Calls, c => c.StartsWith("ITMSApiService"));
            }
        }

        [Fact]
        public void SaveCheckIsNeededOnlyForPriceSchemeTypeOne()
        {
            using (SignedIn(false).Register())
            {
                string scheme = "01";
                Answer("IAccountOptionService.GetAccountInfo", args => new AccInformationDTO { Value = scheme });
                Assert.True(new LogisticsPieceWageSettleVoucherEditController().CheckNeedSaveCheck());
                scheme = "02";
                Assert.False(new LogisticsPieceWageSettleVoucherEditController().CheckNeedSaveCheck());
            }
        }

        [Fact]
        public void PriceDeleteHoldsTheLogMutexAndClearsItAlsoWhenTheDeleteFails()
        {
            using (SignedIn(false).Register())
            {
                Answer("IMutex.GetTaskID", args => "T1");
                Answer("IEntityService.FindById", args => new WarehousingLogisticsPriceSettingDTO { ID = args[0] });

                new WarehousingLogisticsPriceSettingController().ExecuteAjaxActionInternal("Delete", new Dictionary<string, object> { { "IDs", "7" } });
                Assert.Equal("IMutex.GetTaskID(,仓储物流工价设置,05)", WLServices.Calls[0]);
                Assert.Equal("IMutex.RegisterFunctionByTask(,05,T1)", WLServices.Calls[1]);
                Assert.StartsWith("IEntityService.Delete(", WLServices.Calls[3]);
                Assert.Equal("IMutex.ClearMutex(T1,05)", WLServices.Calls[4]);

                WLServices.Calls.Clear();
                Answer("IEntityService.Delete", args => { throw new BusinessException("in use"); });
                Assert.ThrowsAny<Exception>(() => new WarehousingLogisticsPriceSettingController().ExecuteAjaxActionInternal("Delete", new Dictionary<string, object> { { "IDs", "7" } }));
                Assert.Equal("IMutex.ClearMutex(T1,05)", WLServices.Calls[WLServices.Calls.Count - 1]);
            }
        }

        [Fact]
        public void RuleToolbarFollowsThePrivilegesAndTheClosedPeriod()
        {
            using (SignedIn(false).Register())
            {
                Answer("IHoldFunctionAuthService.IsHasAuth", args => (string)args[1] == "WL30" && (string)args[2] == "Add");
                DriverSalaryRulePage page = new DriverSalaryRulePage();
                page.Toolbar();
                Assert.False(page.Grid.ReadOnly);
                Assert.True(page.Grid.AllowAdd);
                Assert.False(page.Grid.AllowDelete);
                Assert.False(page.Grid.AllowInsert);
                Assert.Equal(FunctionState.Enabled, page.State("BatchInsert"));
                Assert.Equal(FunctionState.Disabled, page.State("Delete"));

                using (SignedIn(true).Register())
                {
                    page = new DriverSalaryRulePage();
                    page.Toolbar();
                    Assert.True(page.Grid.ReadOnly);
                    Assert.False(page.Grid.AllowAdd);
                    Assert.Equal(FunctionState.Hidden, page.State("Audit"));
                    Assert.Null(page.State("BatchInsert"));
                }
            }
        }

        [Fact]
        public void PriceExportTakesEnabledRowsWithinTheRowRightsInCodeOrder()
        {
            using (SignedIn(false).Register())
            {
                Answer("IWarehousingLogisticsPriceSetting.GetRowAuth", args => "R=1");
                Answer("ISearchService.GetCurrentSearchPlanSQLWhere", args => "1=1");

                new WarehousingLogisticsPriceSettingController().ExecuteAjaxActionInternal("Export", new Dictionary<string, object>());

                string find = WLServices.Calls.Find(c => c.StartsWith("IEntityFindService.FindTable("));
                Assert.EndsWith(" WarehousingLogisticsPriceSettingDTO.Disabled=N'0'  and R=1 order by  WarehousingLogisticsPriceSettingDTO.IdentifyCode  ASC)", find);
            }
        }

        [Fact]
        public void PriceSearchLimitsTheInventoryToPieceWageItems()
        {
            using (SignedIn(false).Register())
            {
                PriceSearchPage search = new PriceSearchPage();
                search.Init();
                MultiRefTextBox inventory = new MultiRefTextBox { DropDownWhere = "InventoryDTO.Disabled=0", RefWhere = " " };
                search.Filters.Add(new FilterControl("WarehousingLogisticsPriceSettingDTO.IdInventory", inventory));
                search.Init();
                Assert.Equal("InventoryDTO.Disabled=0 AND  InventoryDTO.IsUseSettlePieceWage=1 ", inventory.DropDownWhere);
                Assert.Equal(" InventoryDTO.IsUseSettlePieceWage=1 ", inventory.RefWhere);

                // The batch insert reads the inventory condition without checking that its form has it.
                Assert.Throws<NullReferenceException>(() => new PriceBatchInsertPage().Init());
            }
        }

        private static AlterTemplatePriceSetting<IWarehousingLogisticsPriceSetting, WarehousingLogisticsPriceSettingDTO, WarehousingLogisticsPriceSettingWeiDuList> PriceImport()
        {
            Type type = typeof(WLHelper).Assembly.GetType("Ufida.T.WL.UIP.AlterTemplateWarehousingLogisticsPriceSetting");
            return (AlterTemplatePriceSetting<IWarehousingLogisticsPriceSetting, WarehousingLogisticsPriceSettingDTO, WarehousingLogisticsPriceSettingWeiDuList>)Activator.CreateInstance(type, true);
        }

        [Fact]
        public void PriceImportSavesOverTheRowOfTheSameDimensions()
        {
            using (SignedIn(false).Register())
            {
                Answer("IInventoryService.FindById", args => new InventoryDTO { ID = 5, Name = "i5", IsUseSettlePieceWage = true });
                Answer("IPBCCommon.GetPieceUnitByInventory", args => new UnitDTO { ID = 9, Name = "件" });
                Answer("IEntityFindService.FindList", args => new ArrayList { new WarehousingLogisticsPriceSettingDTO { ID = 42 } });
                WarehousingLogisticsPriceSettingDTO row = new WarehousingLogisticsPriceSettingDTO { Inventory = new InventoryDTO { ID = 5, Name = "i5" }, CustomerPricePresetDimension = "O'B", ReceiveMode = new EnumValue { Id = "57411" } };

                PriceImport().ConcreteImportData("WarehousingLogisticsPriceSetting", row);

                Assert.Equal(9, row.IdUnit);
                Assert.Equal(5, row.IdInventory);
                Assert.Equal(42, row.ID);
                string where = WLServices.Calls.Find(c => c.StartsWith("IEntityFindService.FindList(ID,"));
                Assert.Contains("AND WarehousingLogisticsPriceSettingDTO.IdInventory =5 ", where);
                Assert.Contains("AND WarehousingLogisticsPriceSettingDTO.IdDepartment IS NULL ", where);
                Assert.Contains("AND WarehousingLogisticsPriceSettingDTO.ReceiveMode =57411 ", where);
                Assert.Contains("AND WarehousingLogisticsPriceSettingDTO.CustomerPricePresetDimension = 'O''B' ", where);
                Assert.Contains(WLServices.Calls, c => c.StartsWith("IEntityService.Update("));
            }
        }

        [Fact]
        public void PriceImportRejectsRowsThatBreakTheRules()
        {
            using (SignedIn(false).Register())
            {
                var import = PriceImport();
                WarehousingLogisticsPriceSettingDTO failed = new WarehousingLogisticsPriceSettingDTO();
                failed.SetFieldValue("fail_inventory", "I9");
                Assert.Equal("存货编码[I9]不存在！", Assert.Throws<BusinessException>(() => import.CheckForImport(failed)).Message);
                Assert.Equal("存货编码为空时，不可录入计量单位", Assert.Throws<BusinessException>(() => import.CheckForImport(new WarehousingLogisticsPriceSettingDTO { Unit = new UnitDTO() })).Message);

                Answer("IPBCCommon.GetScoreMatchingRuleSettingDimensionLst", args => new List<Ufida.T.PBC.DTO.ScoreMatchingRuleSettingDimensionDTO> { new Ufida.T.PBC.DTO.ScoreMatchingRuleSettingDimensionDTO { Field = "freeitem0", DataType = "FreeItem" } });
                WarehousingLogisticsPriceSettingDTO noInventory = new WarehousingLogisticsPriceSettingDTO();
                noInventory.SetFieldValue("pubuserdefnvc1", "x");
                import.CheckForImport(noInventory);
                noInventory.SetFieldValue("freeitem0", "red");
                Assert.Equal("存货编码为空时，导入模板里【自由项】不可录入", Assert.Throws<BusinessException>(() => import.CheckForImport(noInventory)).Message);

                InventoryDTO inventory = new InventoryDTO { ID = 5, Name = "i5", IsUseSettlePieceWage = false };
                Answer("IInventoryService.FindById", args => inventory);
                Assert.Contains("不是【核算计件工资】的存货", Assert.Throws<BusinessException>(() => import.CheckForImport(new WarehousingLogisticsPriceSettingDTO { Inventory = inventory })).Message);

                inventory.IsUseSettlePieceWage = true;
                WarehousingLogisticsPriceSettingDTO withFreeItem = new WarehousingLogisticsPriceSettingDTO { Inventory = inventory };
                withFreeItem.SetFieldValue("freeitem0", "red");
                Assert.Equal("存货i5未启用自由项1，请删除自由项1值后再导入！", Assert.Throws<BusinessException>(() => import.CheckForImport(withFreeItem)).Message);

                Answer("IPartnerService.FindById", args => new PartnerDTO { Code = "P1", PartnerType = new Ufida.T.EAP.Domains.EnumItem { Code = "03" } });
                Assert.Equal("客户P1不是客户类型！", Assert.Throws<BusinessException>(() => import.CheckForImport(new WarehousingLogisticsPriceSettingDTO { Inventory = inventory, Customer = new PartnerDTO { ID = 1 } })).Message);
            }
        }

        [Fact]
        public void OtherSpecialWageExportListsTheVouchersOfTheCondition()
        {
            using (SignedIn(false).Register())
            {
                List<LogisticsPieceWageSettleVoucherDTO> vouchers = new List<LogisticsPieceWageSettleVoucherDTO> { new LogisticsPieceWageSettleVoucherDTO { Code = "S1" } };
                Answer("IOtherSpecialWageSettleVoucher.FindList", args => vouchers);
                Type type = typeof(WLHelper).Assembly.GetType("Ufida.T.WL.UIP.AlterTemplateOtherSpecialWageSettleVoucher");
                var export = (global::Ufida.T.BAP.Web.ImportExport.BaseIOData)Activator.CreateInstance(type, true);

                Assert.Same(vouchers, export.ConcreteExportData("OtherSpecialWageSettleVoucher", "Code='S1'"));
                Assert.Equal("IOtherSpecialWageSettleVoucher.FindList(,Code='S1')", WLServices.Calls[0]);
            }
        }
    }
}
