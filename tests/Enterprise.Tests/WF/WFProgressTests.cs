using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using Enterprise.Tests.WL;
using Ufida.T.EAP.AppBase;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.WF.DTO;
using Ufida.T.EAP.WF.Print.UIP;
using Ufida.T.EAP.WF.UIP;
using Ufida.T.SM.AccountInfo.DTO;
using Xunit;
using DTO = Ufida.T.EAP.Domains.DTO;

namespace Enterprise.Tests.WF
{
    [Collection("site")]
    public class WFProgressSiteTests
    {
        private readonly Site site;

        public WFProgressSiteTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// The list's LoadData action, posted through the Ajax handler, answers the document's
        /// progress rows (none: the workflow service is the stand-in).
        /// </summary>
        [Fact]
        public void ProgressListLoadsThroughTheAjaxHandler()
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/Ufida.T.EAP.WF.UIP.WFProgressListController,Enterprise.ashx")
            {
                Content = new StringContent("{\"action\":\"LoadData\",\"data\":{\"bizCode\":\"SA01\",\"entityID\":\"5\"}}", Encoding.UTF8, "text/plain")
            };
            request.Headers.Add("X-AjaxPro-Method", "ExecuteAjaxActionInternal");
            string answer = site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            Assert.StartsWith("{\"value\":{\"Data\":{\"Columns\":[{\"Name\":\"Time\"", answer);
            Assert.Contains("\"Rows\":[]", answer);
        }

        /// <summary>
        /// The list's page hands its grid and tips to the controller, which lays the grid's
        /// columns out and creates the list's script object on them.
        /// </summary>
        [Fact]
        public void ProgressListPageShowsTheGridColumns()
        {
            string html = site.Get("114_UfidaTEAPWF/src/WorkFlow/WFProgressList.aspx");
            Assert.Contains(">审批人<", html);
            Assert.Contains("window.controller = new Ufida.T.EAP.WF.Client.WFProgressList({\"grid\":\"grid_div\",\"tips\":\"tips\"}, {});", html);
        }
    }

    /// <summary>
    /// The progress rows and the print handlers, with the workflow, user and option services
    /// answered by WLServices and the voucher types by the TXH registry's (SA01 has a workflow).
    /// </summary>
    public class WFProgressTests : IDisposable
    {
        private readonly UserSession.Registration session = new UserSession(Guid.NewGuid().ToString()).Register();

        public WFProgressTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
            WLServices.Answers["IWFDataService.GetStatus"] = a => "S" + a[0];
            WLServices.Answers["IWFDataService.GetAction"] = a => "A" + a[0];
            WLServices.Answers["IUserService.FindList"] = a => new List<UserDTO>
            {
                new UserDTO { ID = "u1", Name = "Ann Lee" }, new UserDTO { ID = "u2", Mobile = "138" }, new UserDTO { ID = "u3", Name = "LanmeriaSimulateUser", PersonName = "Sys" }
            };
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            session.Dispose();
        }

        private static WFAuditLog Log(string id, string name, AuditActionEnum action)
        {
            return new WFAuditLog { AuditTime = new DateTime(2024, 5, 1), AuditorID = id, AuditorName = name, AuditAction = (int)action };
        }

        private static string[] Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => r["User"] + "|" + r["Status"] + "|" + r["Action"]).ToArray();
        }

        /// <summary>
        /// The step before the archive is the final approval; users get their account in brackets
        /// (name, else mobile; the simulating user as the system user); a position's task becomes a
        /// row for each of its known users of the department; the option "auditorMark" is "0". With
        /// no task left, a last approval is the final one, and "auditorMark" other than "0" leaves
        /// the brackets out.
        /// </summary>
        [Fact]
        public void ProgressRowsMarkTheFinalApprovalAndExpandPositions()
        {
            WLServices.Answers["IAccountOptionService.GetAccountInfo"] = a => new AccInformationDTO { Value = "0" };
            WLServices.Answers["IWFAuditService.GetWFAuditLogs_All"] = a => new List<WFAuditLog> { Log("U1", "Ann", AuditActionEnum.Submit), Log("u2", "Bo", AuditActionEnum.Approve), Log("U1", "Ann", AuditActionEnum.Archive) };
            WLServices.Answers["IWFAuditService.GetUnHandledWFTasks"] = a => new List<WFTask> { new WFTask { UserID = "P1", UserName = "Clerk", AuditorType = (int)AuditorType.Positon, DepartmentId = 3 } };
            WLServices.Answers["IWFAuditService.GetDepPositionUsers"] = a => new List<DepPositionUsers>
            {
                new DepPositionUsers { PositionId = "P1", DepartmentId = 3, UserIds = { "u3", "u9" } }, new DepPositionUsers { PositionId = "P1", DepartmentId = 4, UserIds = { "u4" } }
            };

            DataTable rows = new WFProgressListController().GetDataSource("SA01", "5");
            Assert.Equal(new[] { "Ann （Ann Lee）|S2|A2", "Bo （138）|S1|终审通过", "Ann （Ann Lee）|S0|A0", "Sys （系统用户）|待审|" }, Rows(rows));
            Assert.Contains("IUserService.FindList( ID in ('U1','u2','u3','u9','u4'))", WLServices.Calls);

            WLServices.Answers["IWFAuditService.GetWFAuditLogs_All"] = a => new List<WFAuditLog> { Log("u1", "Ann", AuditActionEnum.Submit), Log("u2", "Bo", AuditActionEnum.Approve) };
            WLServices.Answers["IWFAuditService.GetUnHandledWFTasks"] = a => new List<WFTask>();
            WLServices.Answers["IAccountOptionService.GetAccountInfo"] = a => new AccInformationDTO { Value = "1" };
            Assert.Equal(new[] { "Ann|S2|A2", "Bo|S1|终审通过" }, Rows(new WFProgressListController().GetDataSource("SA01", "6")));
        }

        [Fact]
        public void PositionUsersAreFoundWhateverTheCaseOfTheirIds()
        {
            WLServices.Answers["IAccountOptionService.GetAccountInfo"] = a => new AccInformationDTO { Value = "0" };
            WLServices.Answers["IWFAuditService.GetWFAuditLogs_All"] = a => new List<WFAuditLog>();
            WLServices.Answers["IWFAuditService.GetUnHandledWFTasks"] = a => new List<WFTask> { new WFTask { UserID = "P1", AuditorType = (int)AuditorType.Positon, DepartmentId = 3 } };
            WLServices.Answers["IWFAuditService.GetDepPositionUsers"] = a => new List<DepPositionUsers> { new DepPositionUsers { PositionId = "P1", DepartmentId = 3, UserIds = { "U3" } } };

            Assert.Equal(new[] { "Sys （系统用户）|待审|" }, Rows(new WFProgressListController().GetDataSource("SA01", "5")));
        }

        /// <summary>
        /// A voucher whose type has a workflow gets the approver field and the progress table in its
        /// print layout, and its printed DTOs (integer IDs only) their values; others get nothing.
        /// </summary>
        [Fact]
        public void PrintHandlersAddTheApproversAndProgressOfWorkflowVouchers()
        {
            VoucherInfo order = new VoucherInfo { Name = "销售订单", ID = 7 };
            VoucherInfo delivery = new VoucherInfo { Name = "销货单", ID = 8 };
            new LoadWFPrintInfoAppHandler().AppEventHandler(null, new AppEventArgs(order));
            new LoadWFPrintInfoAppHandler().AppEventHandler(null, new AppEventArgs(delivery));
            Assert.Equal(new[] { "headrootnode_wfauditor" }, order.LabelControls.Select(c => c.FieldName));
            Assert.Equal(new[] { "Time", "User", "Status", "Action", "Opinion" }, order.Tables.Single(t => t.Name == "WFAuditProgress").Columns.Cast<TableColumnInfo>().Select(c => c.FieldName));
            Assert.Empty(delivery.LabelControls);

            WLServices.Answers["IWFAuditService.GetAuditerNames"] = a => a[0] + ":" + a[1];
            DTO printed = new DTO { ID = 5 };
            DTO other = new DTO { ID = "G-1" };
            new LoadWFPrintDataAppHandler().AppEventHandler(null, new AppEventArgs(new Dictionary<string, object> { { "printdirname", "销售订单" }, { "dtos", new List<DTO> { printed, other } } }));
            Assert.Equal("SA01:5", printed.GetFieldValue("headrootnode_wfauditor"));
            Assert.IsType<DataTable>(printed.GetFieldValue("WFAuditProgress"));
            Assert.Null(other.GetFieldValue("headrootnode_wfauditor"));
        }

        [Fact]
        public void ALayoutLoadedAgainKeepsOneApprover()
        {
            VoucherInfo order = new VoucherInfo { Name = "销售订单", ID = 7 };
            new LoadWFPrintInfoAppHandler().AppEventHandler(null, new AppEventArgs(order));
            new LoadWFPrintInfoAppHandler().AppEventHandler(null, new AppEventArgs(order));
            Assert.Equal(new[] { "headrootnode_wfauditor" }, order.LabelControls.Select(c => c.FieldName));
        }
    }
}
