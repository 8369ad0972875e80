using System;
using System.Collections;
using System.Collections.Generic;
using Enterprise.Tests.WL;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Interface;
using Ufida.T.LM.DTO;
using Ufida.T.SA.DTO;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.DTO;
using Ufida.T.SM.AccountInfo.DTO;
using Xunit;
using EnumItem = Ufida.T.EAP.Domains.EnumItem;

namespace Enterprise.Tests.MiniProgram
{
    /// <summary>
    /// The mini program's voucher data service (088, over the 086 BPs): the vouchers of the partner
    /// a mobile belongs to, the customer's memo and signing for goods.
    /// </summary>
    public class VoucherDataServiceTests
    {
        private static IMiniprogramViewModelDataProcessService Service
        {
            get { return ServiceFactory.getService<IMiniprogramViewModelDataProcessService>(); }
        }

        private static SaleQuotationDetailDTO Line(string code, string name, string image, decimal issued, object source)
        {
            return new SaleQuotationDetailDTO
            {
                Inventory = new InventoryDTO { Code = code, Name = name, ImageFile = image },
                Quantity = 12.5m, Unit = new UnitDTO { Name = "pcs" }, OrigDiscountPrice = 9.90m,
                SaleOrderIssueQuantity = issued, IdsourceVoucherType = source,
            };
        }

        [Fact]
        public void QuotationsOfThePartnerOfAMobileArePagedAndTurnedIntoRows()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into AA_PartnerAddress (idPartner, mobilePhone, TelephoneNo) values (7, '13800000001', null)");
                string condition = null;
                var second = new SaleQuotationDTO
                {
                    ID = 2, Code = "SQ-2", VoucherDate = new DateTime(2024, 3, 5), OrigAmount = 123.456m, DiscountRate = 0.15m, Idcustomer = 7,
                    CustomerMemo = "请尽快发货\r\n谢谢\r\n【客户于2024-03-06确认单据】",
                    SaleQuotationDetails = new List<SaleQuotationDetailDTO> { Line("A01", "Bolt", "a.png;b.png:default;", 0m, null), Line("A02", "Nut", null, 3m, 5) },
                };
                WLServices.Answers["IAccountOptionService.GetAccountInfo"] = a => (string)a[1] == "SA01-mini-beginDate" ? new AccInformationDTO { Value = "2024-01-01" } : null;
                WLServices.Answers["ISaleQuotationService.FindList"] = a => { condition = (string)a[0]; return new ArrayList { new SaleQuotationDTO { ID = 1 }, "not a quotation", second }; };
                WLServices.Answers["IEntityFindService.FindByIdNoAuth"] = a => Equals(a[0], 7) ? new PartnerDTO { Code = "C07", Name = "Acme" } : null;
                WLServices.Answers["IImageUploadService.GetImage"] = a => new ImageFileDTO { FilePath = "/img/" + a[0] };
                Func<string, string, MiniProgramViewModelDataListResponse> list = (mobile, state) => (MiniProgramViewModelDataListResponse)Service.ProcessRequest(new MiniProgramViewModelDataRequest
                {
                    RequestMobile = mobile, VoucherTypeInfo = new VoucherTypeInfo { Code = "SA01" }, PageInfo = new PageInfo { PageIndex = 1, PageSize = 1 },
                    VoucherCode = "SQ'2", VoucherState = state, DateInfo = new DateInfo { EndDate = "not a date" },
                });

                MiniProgramViewModelDataListResponse answer = list("13800000001", "189");

                Assert.Equal("2000", answer.Code);
                Assert.Equal(new[] { 3, 1 }, new[] { answer.PageInfo.TotalCount, answer.PageInfo.Count });
                foreach (string part in new[] { "SaleQuotationDTO.idcustomer IN (7)", "SaleQuotationDTO.voucherdate >= '2024-01-01'", "SaleQuotationDTO.code = 'SQ''2'", "SaleQuotationDTO.voucherState='189'" })
                {
                    Assert.Contains(part, condition);
                }
                Assert.DoesNotContain("voucherdate <=", condition);
                MiniProgramViewModelDataResponse row = Assert.Single(answer.MiniProgramViewModelDataResponses);
                Assert.Equal(new[] { "SQ-2", "报价单", "2024-03-05", "123.46", "15.00%", "C07", "Acme" },
                    new[] { row.VoucherCode, row.VoucherTypeName, row.VoucherDate, row.Amount, row.DiscountAmount, row.PartnerCode, row.PartnerName });
                Assert.Equal("请尽快发货\r\n谢谢", row.CustomerMemo);
                Assert.Equal(new object[] { "voucherExecuted", true, "hasUpperSource", true },
                    new[] { row.DynamicPropertyKeys[0], row.DynamicPropertyValues[0], row.DynamicPropertyKeys[1], row.DynamicPropertyValues[1] });
                MiniProgramViewModelDetailResponse bolt = row.MiniProgramViewModelDetailResponses[0], nut = row.MiniProgramViewModelDetailResponses[1];
                Assert.Equal(new[] { "【A01】Bolt", "12.5pcs", "9.9", "/img/b.png" }, new[] { bolt.InventoryCodeName, bolt.Quantity, bolt.Price, bolt.InventoryDefaultImageUrl });
                Assert.Equal(new Lanmeria.T.MiniProgram.BP.ViewModelDataBP().DefaultImageUrl, nut.InventoryDefaultImageUrl);

                Assert.Equal("6001", list("", "189").Code);
                Assert.Equal("4001", list("13900000000", "189").Code);
                WLServices.Answers["IInterceptService.InterceptCheck"] = a => ((a[0] as string) ?? "").Contains("'");
                Assert.Equal("5001", list("13800000001", "1' or '1'='1").Code);
            }
        }

        [Fact]
        public void CustomerMemoIsStoredAndAQuotationThatMayNotChangeRefusesIt()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into SA_SaleOrder (code) values ('SO-1')");

                Assert.Equal("999", Service.UpdateBackCustmerMemo(new MiniProgramUpdateCustomerMemoRequest { VoucherTypeCode = "SA03", VoucherCode = "SO-1", MemoValue = "周五送达" }).Code);
                Assert.Equal("周五送达", Service.GetCustomerMemo(new RequestBase { VoucherTypeCode = "sa03", VoucherCode = "SO-1" }).CustomerMemo);
                Assert.Equal(string.Empty, Service.GetCustomerMemo(new RequestBase { VoucherTypeCode = "SA03", VoucherCode = "SO-9" }).CustomerMemo);

                WLServices.Answers["ISaleQuotationService.FindList"] = a => new ArrayList { new SaleQuotationDTO { Code = "SQ-1" } };
                WLServices.Answers["ISaleQuotationService.ValidateUpdate"] = a => { throw new InvalidOperationException("已生效"); };
                MiniProgramResponse refused = Service.UpdateBackCustmerMemo(new MiniProgramUpdateCustomerMemoRequest { VoucherTypeCode = "SA01", VoucherCode = "SQ-1", MemoValue = "x" });
                Assert.Equal(new[] { "10108", "单据编号:SQ-1 写客户备注错误, 错误信息:该单据不允许修改!" }, new[] { refused.Code, refused.Message });
                Assert.Equal(false, Service.IsVoucherCanUpdate(new RequestBase { VoucherTypeCode = "SA01", VoucherCode = "SQ-1" }).Params["IsVoucherCanUpdate"]);
            }
        }

        [Fact]
        public void SigningForAnOrderDependsOnItsStateAndItsCarriersLatestTrace()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into SA_SaleOrder (code, customermemo, LogisticsStatus) values ('SO-1', null, 56134)");
                var order = new SaleOrderDTO { Code = "SO-1", Idcustomer = 7, TransDocNo = "SF100", VoucherState = new EnumItem { Id = "181" } };
                WLServices.Answers["ISaleOrderService.FindList"] = a => new ArrayList { order };
                Func<string, string> sign = memo => Service.UpdateConfirmSigning(new MiniProgramUpdateCustomerMemoRequest { VoucherTypeCode = "SA03", VoucherCode = "SO-1", MemoValue = memo }).Message;

                Assert.Equal("单据为未生效状态，请检查！", sign("未审"));

                order.VoucherState = VoucherState.Effective;
                order.DistributionMode = SCMEnum.DistributionMode.OtherLogistics;
                Assert.Equal("确认签收成功！", sign("收到"));
                Assert.Equal("56136|收到", MiniProgramAccount.Scalar("select LogisticsStatus || '|' || customermemo from SA_SaleOrder"));

                MiniProgramAccount.Sql("update SA_SaleOrder set LogisticsStatus = 56134");
                order.DistributionMode = SCMEnum.DistributionMode.ThirdLogistics;
                string[] traced = null;
                var trace = new List<OrderStateTraceItemDTO> { new OrderStateTraceItemDTO { action = "运输中", time = "2024-03-01 08:00:00" }, new OrderStateTraceItemDTO { action = "派送中", time = "2024-03-02 08:00:00" } };
                WLServices.Answers["ILMDelivery.FindList"] = a => new ArrayList { new DeliveryDTO { TransDocNo = "SF100", LogisticsNetwork = new LogisticsNetworkDTO { IdLogisticsCampany = "3" } } };
                WLServices.Answers["ILogisticsCampanyService.FindById"] = a => new LogisticsCampanyDTO { LogisticsCampanyEnumCainiao = new EnumItem { Code = "SF" } };
                WLServices.Answers["ILMTrace.GetLMTraceMsgByLink"] = a => { traced = new[] { (string)a[0], (string)a[1] }; return new OrderStateTraceDTO { orderStateTraces = trace }; };
                Assert.Equal("物流信息显示未签收，无法更新物流状态！", sign("在路上"));
                Assert.Equal(new[] { "SF", "SF100" }, traced);
                Assert.Equal(56134, MiniProgramAccount.Scalar("select LogisticsStatus from SA_SaleOrder"));

                trace.Add(new OrderStateTraceItemDTO { action = "已签收", time = "2024-03-03 08:00:00" });
                Assert.Equal("确认签收成功！", sign("签了"));
                Assert.Equal("56136|签了", MiniProgramAccount.Scalar("select LogisticsStatus || '|' || customermemo from SA_SaleOrder"));
            }
        }
    }
}
