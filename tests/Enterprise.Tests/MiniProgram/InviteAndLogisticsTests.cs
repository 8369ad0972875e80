using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Tests.WL;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.LM.DTO;
using Xunit;
using EnumItem = Ufida.T.EAP.Domains.EnumItem;

namespace Enterprise.Tests.MiniProgram
{
    /// <summary>
    /// The partner invitations (088 MiniProgramInviteService over 086's BP, kept in
    /// scm_MiniProgramInvite) and the logistics routes of a partner's deliveries.
    /// </summary>
    public class InviteAndLogisticsTests
    {
        private static PartnerDTO Partner(string name, params string[] contactsAndMobiles)
        {
            var addresses = new List<PartnerAddressDTO>();
            for (int i = 0; i < contactsAndMobiles.Length; i += 2)
            {
                addresses.Add(new PartnerAddressDTO { Contact = contactsAndMobiles[i], MobilePhone = contactsAndMobiles[i + 1] });
            }
            return new PartnerDTO { Name = name, PartnerAddresDTOs = addresses };
        }

        [Fact]
        public void InviteStoresEachUsableContactOnceMarksSentRecordsAndDeletesThem()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into scm_MiniProgramInvite (idPartner, partnerCode, partnerName, contact, phone, status, memo) values (9, 'C09', 'Other', 'Zhao', '13800000003', 1, '')");
                WLServices.Answers["IPartnerService.FindById"] = a => Equals(a[0], 7)
                    ? Partner("Acme", "Li", "13800000001", "", "13800000002", "Wang", "13800000003")
                    : Partner("Beta", "Qian", "", " ", "13900000000");
                IMiniProgramInviteService service = ServiceFactory.getService<IMiniProgramInviteService>();

                service.Save(new MiniProgramInvite { IdPartner = 7, PartnerCode = "C07", PartnerName = "Acme", Memo = "it's new" });
                MiniProgramInvite li = service.GetAll().Single(i => i.IdPartner == 7);
                Assert.Equal(new object[] { "Li", "13800000001", 0 }, new object[] { li.Contact, li.Phone, li.Status });
                Assert.Equal("it s new", MiniProgramAccount.Scalar("select memo from scm_MiniProgramInvite where idPartner = 7"));
                Assert.True(service.IsExist(new MiniProgramInvite { IdPartner = 7 }));

                // Beta's contacts all lack a name or a mobile: it cannot be invited.
                Assert.Equal(new[] { "Beta" }, service.ValidInvites(new List<MiniProgramInvite> { new MiniProgramInvite { IdPartner = 7, PartnerName = "Acme" }, new MiniProgramInvite { IdPartner = 8, PartnerName = "Beta" } }));

                // Sent with no list: the pending records, which then count as sent.
                Assert.False(service.IsOverInvitelimitByOnceCall());
                service.Invite();
                Assert.Equal("1|", MiniProgramAccount.Scalar("select status || '|' || memo from scm_MiniProgramInvite where id = " + li.Id));

                service.Delete(li.Id.ToString());
                Assert.Equal(new[] { 9 }, service.GetAll().Select(i => i.IdPartner));
                Assert.ThrowsAny<Exception>(() => service.Delete(li.Id.ToString()));
            }
        }

        [Fact]
        public void WaybillsOfThePartnerOfAMobileComeOnceEachPagedWithTheirCarrier()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into AA_PartnerAddress (idPartner, mobilePhone, TelephoneNo) values (7, '13800000001', null)", "insert into AA_PartnerAddress (idPartner, mobilePhone, TelephoneNo) values (8, null, '13800000001')");
                string condition = null;
                Func<string, string, DeliveryDetailDTO> line = (voucher, waybill) => new DeliveryDetailDTO { SourceVoucherCode = voucher, TransDocNo = waybill, LogisticsNetwork = new LogisticsNetworkDTO { IdLogisticsCampany = "3" } };
                WLServices.Answers["ILMDelivery.FindList"] = a =>
                {
                    condition = (string)a[0];
                    return new ArrayList
                    {
                        new DeliveryDTO { DeliveryDetailDTOs = new List<DeliveryDetailDTO> { line("SO-1", "SF1"), line("so-1", "sf1"), line("SO-2", "SF2"), line("SO-3", "") } },
                        new DeliveryDTO { DeliveryDetailDTOs = new List<DeliveryDetailDTO> { line("SO-4", "SF3") } },
                    };
                };
                WLServices.Answers["IEntityFindService.FindByIdNoAuth"] = a => new LogisticsCampanyDTO { LogisticsCampanyEnumCainiao = new EnumItem { Name = "顺丰" } };
                ILogisticsRouteListProcessService service = ServiceFactory.getService<ILogisticsRouteListProcessService>();
                Func<string, int, string, LogisticsRouteListResponse> list = (mobile, page, waybill) => service.ProcessRequest(new LogisticsRouteListRequest { RequestMobile = mobile, LogisticsCode = waybill, PageInfo = new PageInfo { PageIndex = page, PageSize = 2 } });

                LogisticsRouteListResponse answer = list("13800000001", 1, null);
                Assert.Equal(new object[] { "2000", 1 }, new object[] { answer.Code, answer.PageInfo.Count });
                Assert.Contains("DeliveryDTO.IdCustomer IN (7,8)", condition);
                Assert.Equal(new[] { "SO-4|SF3|顺丰" }, answer.LogisticsRouteListDetailResponses.Select(r => r.VoucherCode + "|" + r.LogisticsCode + "|" + r.LogisticsName));

                answer = list("13800000001", 0, "SF2");
                Assert.Contains("DeliveryDetailDTOs.TransDocNo = N'SF2'", condition);
                Assert.Equal(new[] { "SO-2" }, answer.LogisticsRouteListDetailResponses.Select(r => r.VoucherCode));
                Assert.Equal(new[] { "6001", "4001" }, new[] { list(null, 0, null).Code, list("13900000000", 0, null).Code });
            }
        }

        [Fact]
        public void RouteOfADeliveryIsItsCarriersTraceNewestFirst()
        {
            using (MiniProgramAccount.SignedIn())
            {
                MiniProgramAccount.Sql("insert into AA_PartnerAddress (idPartner, mobilePhone, TelephoneNo) values (7, '13800000001', null)");
                WLServices.Answers["ILMDelivery.FindList"] = a => new ArrayList
                {
                    new DeliveryDTO
                    {
                        Customer = new PartnerDTO { Name = "Acme" }, ConsigneeName = "Li", ConsigneePhone = "13800000001", ConsignAdress = "Beijing",
                        DeliveryDetailDTOs = new List<DeliveryDetailDTO> { new DeliveryDetailDTO { SourceVoucherCode = "SD-1", TransDocNo = "SF1", LogisticsNetwork = new LogisticsNetworkDTO { Name = "顺丰网点", IdLogisticsCampany = "3" } } },
                    },
                };
                WLServices.Answers["ILogisticsCampanyService.FindById"] = a => new LogisticsCampanyDTO { LogisticsCampanyEnum = new EnumItem { Code = "SF" } };
                WLServices.Answers["ILMTrace.GetLMTraceMsgByLink"] = a => (string)a[0] != "SF" ? null : new OrderStateTraceDTO
                {
                    orderStateTraces = new List<OrderStateTraceItemDTO> { new OrderStateTraceItemDTO { action = "揽收", time = "2024-03-01 08:00:00" }, new OrderStateTraceItemDTO { action = "已签收", time = "2024-03-02 18:00:00", context = "本人签收" } },
                };
                ILogisticsRouteProcessService service = ServiceFactory.getService<ILogisticsRouteProcessService>();

                LogisticsRouteResponse route = service.ProcessRequest(new LogisticsRouteRequest { RequestMobile = "13800000001", VoucherTypeCode = "SA04", LogisticsCode = "SF1" });

                Assert.Equal("2000", route.Code);
                Assert.Equal(new[] { "已签收", "揽收" }, route.LogisticsLineInfoResponses.Select(l => l.LogisticsStateName));
                Assert.Equal(new[] { "SD-1", "SF1", "Acme", "Li", "Beijing", "顺丰网点" },
                    new[] { route.VoucherCode, route.LogisticsCode, route.PartnerName, route.PartnerLinkman, route.PartnerConsignAdress, route.LogisticsNetworkName });
                // The mobile business app names the partner itself; none named, none found.
                Assert.Equal(new[] { "2000", "4001" }, new[] { service.ProcessRequestForMB(new LogisticsRouteRequest { IdPartner = "7", VoucherTypeCode = "SA04", LogisticsCode = "SF1" }).Code, service.ProcessRequestForMB(new LogisticsRouteRequest()).Code });
            }
        }
    }
}
