using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using Enterprise.Tests.WL;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DR.UIP;
using Ufida.T.AA.DR.UIP.ImportExport;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.SystemObject;
using Ufida.T.SM.AccountInfo.DTO;
using Xunit;

namespace Enterprise.Tests.AADR
{
    /// <summary>
    /// The franchise card's template and the member, member type, store and per-use card imports,
    /// with the services answered by WLServices.
    /// </summary>
    public class AADRTests : IDisposable
    {
        public AADRTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
        }

        private static UserSession.Registration SignedIn()
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "demo", ID = 2, DataSource = "UFTData_demo", IsLogin = true, LoginDate = new DateTime(2024, 5, 15) });
            return session.Register();
        }

        private static void Answer(string key, Func<object[], object> answer)
        {
            WLServices.Answers[key] = answer;
        }

        private static string ErrorOf(Action import)
        {
            return Assert.Throws<BusinessException>(import).ErrorCode;
        }

        private class FranchiseCard : MarketingOrganEdit
        {
            public VoucherInfo Build(VoucherInfo template, bool filedInClass)
            {
                VoucherInfo = template;
                ClassDTO = filedInClass ? new DTO() : null;
                InitVoucher();
                return VoucherInfo;
            }

            public string Title
            {
                get { return PageTitle; }
            }
        }

        [Fact]
        public void FranchiseCardNamesItsFieldsForAnOrganAndRequiresAMobilePhone()
        {
            VoucherInfo template = new VoucherInfo();
            foreach (string id in new[] { "code", "name", "Parent", "MobilePhone", "Memo" })
            {
                template.LabelControls.Add(new LabelControlInfo { ControlID = id, Title = id, Visible = false });
            }
            FranchiseCard card = new FranchiseCard();

            VoucherInfo built = card.Build(template, true);
            Assert.Equal(new[] { "机构编码", "机构名称", "上级机构", "MobilePhone", "Memo" }, built.LabelControls.Select(c => c.Title));
            Assert.True(built.FindLabelControl("mobilephone").Visible);
            Assert.False(built.FindLabelControl("mobilephone").AllowNone);
            Assert.False(built.FindLabelControl("Memo").Visible);
            Assert.Equal("加盟商", card.Title);
            card.Build(new VoucherInfo(), false);
            Assert.Equal(string.Empty, card.Title);
        }

        [Fact]
        public void MemberImportRefusesIncompleteRowsAndUpdatesTheChosenColumn()
        {
            // The import reads the page values of the session (TPContext.Current.Session), which
            // need a web request of a web application's domain.
            AppDomain domain = Site.WebDomain("import", AppDomain.CurrentDomain.BaseDirectory);
            domain.DoCallBack(ImportMembers);
            Assert.Equal("AADR_Member_Error_00049 AADR_Member_Error_00054 column:mobilephone", domain.GetData("result"));
        }

        private static void ImportMembers()
        {
            List<string> result = new List<string>();
            using (SignedIn())
            {
                Answer("IPeriodService.WhetherBizTerminalAfterFunctionEnablePeriod", args => true);
                Answer("IMember.MemberColumnDataImport", args => { result.Add("column:" + args[1]); return null; });
                HttpContext.Current = new HttpContext(new SimpleWorkerRequest("Member.aspx", "", TextWriter.Null));
                MemberImportCustomize import = new MemberImportCustomize();
                MemberTypeDTO type = new MemberTypeDTO { ID = 1 };
                foreach (MemberDTO refused in new[] { new MemberDTO { CardCode = "C1", MemberType = type }, new MemberDTO { Code = "M1", CardCode = "C1", MemberType = type, OpenStorage = 10 } })
                {
                    try
                    {
                        import.ConcreteImportData("Member", refused);
                    }
                    catch (BusinessException e)
                    {
                        result.Add(e.ErrorCode);
                    }
                }

                // A column import (flag set by the list page) updates the third changed column only.
                TPContext.Current.Session["uploadMemberselectedColumn" + TPContext.Current.User.UserID] = true;
                MemberDTO column = new MemberDTO { Code = "M1" };
                column.ChangedProperty.AddRange(new[] { "code", "name", "mobilephone" });
                import.ConcreteImportData("Member", column);
            }
            AppDomain.CurrentDomain.SetData("result", string.Join(" ", result));
        }

        [Fact]
        public void MemberTypePointsImportKeepsOneRowAClassAndDropsTheBrand()
        {
            using (SignedIn())
            {
                MemberTypeDetailsImportBase.CacheImportParams("Integral", new Dictionary<string, string> { { "Type", "01" } });
                MemberIntegralImportCustomize import = new MemberIntegralImportCustomize();
                Func<object, IntegralDTO> row = classId =>
                {
                    IntegralDTO dto = new IntegralDTO { Integral = 1, Amount = 10, Brand = new EnumItem { Id = "b1" } };
                    dto.SetFieldValue("InventoryClass", classId == null ? null : new InventoryClassDTO { ID = classId });
                    return dto;
                };

                Assert.Equal("AADR_MemberType_ImportError_0005", ErrorOf(() => import.ConcreteImportData("Integral", new IntegralDTO { Amount = 10 })));
                Assert.Equal("AADR_MemberType_ImportError_0015", ErrorOf(() => import.ConcreteImportData("Integral", new IntegralDTO { Integral = 1, Amount = 10, Brand = new EnumItem { CustomUse = true } })));
                Assert.Equal("AADR_MemberType_ImportError_0001", ErrorOf(() => import.ConcreteImportData("Integral", row(null))));
                import.ConcreteImportData("Integral", row(3));
                Assert.Equal("AADR_MemberType_ImportError_0004", ErrorOf(() => import.ConcreteImportData("Integral", row(3))));
                import.ConcreteImportData("Integral", row(4));

                IntegralDTO[] cached = new MemberTypeEdit().GetImportDTOs("Integral").Cast<IntegralDTO>().ToArray();
                Assert.Equal(2, cached.Length);
                Assert.Null(cached[0].Brand);
                Assert.Null(MemberTypeDetailsImportBase.GetImportedDTOsFromCache("Integral"));
            }
        }

        [Fact]
        public void StoreImportCreatesEachRowAsANewStoreUnlessTheCashierEndsTheSale()
        {
            using (SignedIn())
            {
                string way = "1746";
                Answer("IAccountOptionService.GetAccountInfo", args => new AccInformationDTO { Value = way });
                // The server hands the store back with its marketing organs (here none).
                Answer("IStore.DoMarketingOrgans", args => null);
                StoreImportCustomize import = new StoreImportCustomize();
                StoreDTO store = new StoreDTO { ID = 8, CashShieldNum = 2 };
                store.POSDetails.Add(new POSDTO());

                Assert.Equal("AADR_Store_Error_00031", ErrorOf(() => import.ConcreteImportData("Store", store)));
                way = "1747";
                import.ConcreteImportData("Store", store);
                Assert.Equal(0, store.ID);
                Assert.Equal(0, store.CashShieldNum);
                Assert.Equal("IEntityService.Create(" + store + ")", WLServices.Calls.Last());
            }
        }

        [Fact]
        public void TimesCardOpeningNeedsAKnownMemberAndItsTimesAndTakesTheMembersFirstCode()
        {
            using (SignedIn())
            {
                TimesCardOpenImportCustomize import = new TimesCardOpenImportCustomize();
                TimesCardOpenDTO byCode = new TimesCardOpenDTO { IdServiceProject = 4, OpenTimes = 5, OpenAmount = 50 };
                byCode.SetDynamicFieldValue("MemberCode", "M'9");
                Assert.Equal("AADR_Member_Error_00094", ErrorOf(() => import.ConcreteImportData("TimesCardOpen", byCode)));

                TimesCardOpenDTO noTimes = new TimesCardOpenDTO { IdMember = 9, IdServiceProject = 4, OpenAmount = 50 };
                Assert.Equal("AADR_Member_Error_00095", ErrorOf(() => import.ConcreteImportData("TimesCardOpen", noTimes)));
                Assert.Equal("0000", noTimes.Code);
            }
        }
    }
}
