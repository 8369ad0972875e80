using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Tests.WL;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Model.ExecutedInfo;
using Lanmeria.T.MiniProgram.Model.Request;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.SystemObject;
using Xunit;

namespace Enterprise.Tests.MiniProgram
{
    /// <summary>
    /// What the mini program shows (088 services over the scm_ViewModel* tables of the account):
    /// a voucher type's display solution, the modules, vouchers and tabs, the free items, and the
    /// states and business types a voucher list is searched by.
    /// </summary>
    public class ViewSettingsServiceTests
    {
        [Fact]
        public void DisplaySolutionOfAVoucherTypeIsReadInItsOrderAndSaved()
        {
            using (MiniProgramAccount.SignedIn())
            {
                const string items = "insert into scm_ViewModelDisplayItem (id, idViewModelDisplaySolution, code, name, title, position, canDisplay, display, groupCode, groupPosition, listDisplay) values ";
                MiniProgramAccount.Sql("insert into scm_ViewModelDisplaySolution (id, code, title, hasExecuteState) values (5, 'SA03', '销售订单', 1)",
                    items + "(11, 5, 'VoucherCode', 'VoucherCode', '单据编号', 2, 1, 1, 'Header', 1, 1)",
                    items + "(12, 5, 'PartnerName', 'PartnerName', '客户', 1, 1, 0, 'Header', 1, 0)",
                    items + "(13, 5, 'InventoryName', 'InventoryName', '存货', 1, 1, 1, 'Detail', 2, 1)",
                    "insert into scm_ViewModelExecutedInfo (id, idViewModelDisplaySolution, code, canDisplay, display, position) values (21, 5, 'DeliveryInfo', 1, 1, 1)",
                    "insert into scm_ViewModelExecutedHeaderInfo (id, idExecutedInfo, code, position, style) values (31, 21, 'DeliveryState', 1, 'bold')",
                    "insert into scm_ViewModelExecutedDetailInfo (id, idExecutedInfo, code, position) values (41, 21, 'AllQuantity', 1)");

                var answer = (MiniProgramViewModelResponse)ServiceFactory.getService<IMiniprogramViewModelProcessService>().ProcessRequest(new MiniProgramViewModelRequest { VoucherTypeCode = "SA03" });

                Assert.Equal("2000", answer.Code);
                ViewModelDisplaySolution solution = answer.ViewModelDisplaySolution;
                Assert.Equal(new[] { "PartnerName", "VoucherCode", "InventoryName" }, solution.items.Select(i => i.code));
                Assert.Equal(new[] { false, true, true }, solution.items.Select(i => i.origDisplay));
                ViewModelExecutedInfo delivery = Assert.Single(solution.executedInfos);
                Assert.Equal(new[] { "DeliveryState|bold", "AllQuantity" }, new[] { delivery.headers[0].code + "|" + delivery.headers[0].style, delivery.details[0].code });

                IViewModelService service = ServiceFactory.getService<IViewModelService>();
                solution.items[1].title = "编号";
                solution.items[1].position = 0;
                delivery.display = false;
                service.UpdateSolution(solution);
                service.Update("12", "true");
                solution = service.GetSolution("SA03");
                Assert.Equal(new[] { "VoucherCode|编号|True", "PartnerName|客户|True" }, solution.items.Take(2).Select(i => i.code + "|" + i.title + "|" + i.display));
                Assert.False(solution.executedInfos[0].display);
                Assert.Null(service.GetSolution("XX01"));
            }
        }

        [Fact]
        public void ModulesVouchersAndTabsShownInTheMiniProgram()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into scm_ViewModelSetModule (id, code, title, isSystem, display, position) values (1, 'sale', '销售', 0, 1, 2), (2, 'purchase', '采购', 0, 0, 1), (3, 'system', '系统', 1, 1, 0)",
                    "insert into scm_ViewModelSetVoucher (id, code, title, isSystem, display, idModule, position) values (10, 'SA03', '销售订单', 0, 1, 1, 2), (11, 'SA04', '销货单', 0, 1, 1, 1), (20, 'PU02', '采购订单', 0, 1, 2, 1)",
                    "insert into scm_ViewModelSetVoucherTab (id, code, title, canDisplay, idViewModelSetVoucher, position) values (100, 'all', '全部', 1, 10, 2), (101, 'unaudited', '未审', 1, 10, 1), (200, 'all', '全部', 1, 20, 1)");
                IViewModelSetModuleService modules = ServiceFactory.getService<IViewModelSetModuleService>();
                IViewModelSetVoucherService vouchers = ServiceFactory.getService<IViewModelSetVoucherService>();

                Assert.Equal(new[] { "purchase", "sale" }, modules.GetModules().Select(m => m.code));
                Assert.Equal(new[] { "sale" }, modules.GetDisplayModules().Select(m => m.code));
                Assert.Equal(new[] { "SA04", "SA03" }, vouchers.GetVouchers("sale").Select(v => v.code));
                vouchers.UpdateVoucherDisplay(new List<ViewModelSetVoucher> { new ViewModelSetVoucher { id = 11, display = false } });
                Assert.Equal(new[] { "SA04|False", "SA03|True", "PU02|True" }, vouchers.GetVouchers().Select(v => v.code + "|" + v.display));
                Assert.Equal(new[] { "unaudited", "all" }, ServiceFactory.getService<IViewModelSetVoucherTabService>().GetVoucherTabs("SA03").Select(t => t.code));
            }
        }

        [Fact]
        public void FreeItemsAreDisplayableWhileTheAccountUsesThem()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into scm_ViewModelDisplayItem (id, code, canDisplay) values (1, 'freeitem0', 0), (2, 'freeitem1', 1), (3, 'freeitem2', 1)");

                ServiceFactory.getService<IFreeItemOperate>().OperateFreeItems(new List<FreeItemInfo> { new FreeItemInfo { Name = "freeitem0", beUsed = true }, new FreeItemInfo { Name = "freeitem1", beUsed = false } });

                Assert.Equal("1,0,1", MiniProgramAccount.Scalar("select group_concat(canDisplay) from (select canDisplay from scm_ViewModelDisplayItem order by id)"));
            }
        }

        [Fact]
        public void StatesAndBusinessTypesAVoucherListIsSearchedBy()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into scm_ViewModelStatusRequest (id, voucherTypeCode, enumName, title, position) values (1, 'PU02', 'ShipStatus', '发货状态', 2), (2, 'PU02', 'VoucherState', '单据状态', 1), (3, 'SA03', 'VoucherState', '单据状态', 1)");
                string condition = null;
                WLServices.Answers["IBusiTypeService.FindList"] = a => { condition = (string)a[0]; return new ArrayList { new BusiTypeDTO { ID = 1, Code = "01", Name = "普通采购" } }; };

                List<StatusRequestInfo> states = ServiceFactory.getService<IVoucherExecStatusSearchService>().GetStatusRequestInfos("PU02", "13800000001");
                Assert.Equal(new[] { "VoucherState|单据状态|1", "ShipStatus|发货状态|2" }, states.Select(s => s.StatusRequest.name + "|" + s.StatusRequest.title + "|" + s.position));
                Assert.Empty(ServiceFactory.getService<IVoucherExecStatusSearchService>().GetStatusRequestInfos("XT70"));

                IBusinessRequestSearchService business = ServiceFactory.getService<IBusinessRequestSearchService>();
                BusinessRequestInfo purchase = Assert.Single(business.GetBusinessRequestInfos("PU02"));
                Assert.Equal(new object[] { 1, "01", "普通采购", "code in ('01', '02')" }, new object[] { purchase.id, purchase.code, purchase.title, condition });
                business.GetBusinessRequestInfos("sa04");
                Assert.Equal("code in ('15', '16')", condition);
                Assert.Empty(business.GetBusinessRequestInfos("ST1021"));
            }
        }
    }
}
