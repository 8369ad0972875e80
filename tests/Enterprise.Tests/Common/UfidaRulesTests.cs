using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Ufida.T.CodeBehind.DR.Member.MemberIntegral;
using Ufida.T.CodeBehind.ST.Common;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.ReportModel;
using Ufida.T.ME.DTO;
using Ufida.T.ME.Interface;
using Ufida.T.ST.Report.Interface;
using Ufida.T.Tool.Sync.Service;
using Xunit;

namespace Enterprise.Tests.Common
{
    /// <summary>
    /// The member-points and aging services the pages call (nothing in the project implements
    /// them): each call is noted; ids with "9" fail.
    /// </summary>
    public class MemberPointsService : IIntegralClear, IIntegralAdjust, IMemberIntegral, IAgeAnalysisSumRpt
    {
        public static string Last;

        private static void Note(string call, string[] ids)
        {
            Last = call + (ids == null ? "" : " " + string.Join(",", ids));
            if (ids != null && Array.IndexOf(ids, "9") >= 0)
            {
                throw new InvalidOperationException();
            }
        }

        public void IntegralClearAllQuery(IntegralClearDTO dto, SearchStyle searchStyle) { Note("ClearAll " + searchStyle + " " + dto.ClearDate.ToString("s"), null); }
        public void IntegralClear(string[] ids, IntegralClearDTO dto) { Note("Clear " + dto.OprateDate.ToString("s"), ids); }
        public void IntegralAdjustAllQuery(IntegralAdjustDTO dto, SearchStyle searchStyle) { Note("AdjustAll " + searchStyle, null); }
        public void IntegralAdjust(string[] ids, IntegralAdjustDTO dto) { Note("Adjust", ids); }
        public bool MemberStateAllDataCheck(SearchStyle searchStyle) { Note("CheckAll " + searchStyle, null); return true; }
        public bool MemberStateSelectDataCheck(string[] ids, SearchStyle searchStyle) { Note("Check " + searchStyle, ids); return true; }
        public bool IsUMember(string[] ids) { return false; }
        public int GetIntegralPrecision() { return 0; }
        public void UpdateInterval(ArrayList daysList, int flag) { }
        public ArrayList GetInterval(int flag) { return flag == 1 ? new ArrayList { 30, 60 } : null; }
        public ArrayList GetIntervalName(ArrayList daysList) { return new ArrayList { "1-" + daysList[0], daysList[0] + "-" + daysList[1] }; }
        public IList<ReportTableColumnInfo> GetDisplayCols(IList<ReportTableColumnInfo> cols, int flag) { return cols; }
    }

    public class UfidaRulesTests
    {
        private static UserSession SignedIn()
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "demo", DataSource = "UFTData_demo", IsLogin = true });
            return session;
        }

        [Fact]
        public void MemberPointsClearChecksIdsEndsTheDaysAndReportsAFailedClear()
        {
            var page = new ME_MemberIntegral_IntegralClear();
            var dto = new IntegralClearDTO { OprateDate = new DateTime(2024, 1, 1), ClearDate = new DateTime(2024, 1, 31) };
            using (SignedIn().Register())
            {
                Assert.Throws<Exception>(() => page.IntegralClear(new[] { "1", "a" }, dto, false, "Simple"));
                Assert.False(page.IntegralClear(new[] { "1", "2" }, dto, false, "Simple"));
                Assert.Equal("Clear 2024-01-01T23:59:59 1,2", MemberPointsService.Last);
                Assert.True(page.IntegralClear(new[] { "9" }, new IntegralClearDTO(), false, "Simple"));
                Assert.False(page.IntegralClear(new string[0], new IntegralClearDTO { ClearDate = new DateTime(2024, 1, 31) }, true, "Other"));
                Assert.Equal("ClearAll Condition 2024-01-31T23:59:59", MemberPointsService.Last);
                Assert.True(page.DataCheck(new[] { "3" }, false, "Simple"));
                Assert.Equal("Check Simple 3", MemberPointsService.Last);
            }
        }

        [Fact]
        public void MemberPointsAdjustMapsTheSearchStyleAndReportsAFailedAdjust()
        {
            var page = new ME_MemberIntegral_IntegralAdjust();
            using (SignedIn().Register())
            {
                Assert.False(page.IntegralAdjust(null, new IntegralAdjustDTO(), true, "Simple"));
                Assert.Equal("AdjustAll AdvanceSearch", MemberPointsService.Last);
                Assert.True(page.IntegralAdjust(new[] { "9" }, new IntegralAdjustDTO(), false, "Simple"));
                Assert.True(page.DataCheck(null, true, "Condition"));
                Assert.Equal("CheckAll SimpleSearch", MemberPointsService.Last);
            }
        }

        [Fact]
        public void AgingIntervalsPairEachNameWithItsDays()
        {
            using (SignedIn().Register())
            {
                DataTable table = new AgeAnalysisIntervalSet().GetData();

                Assert.Equal(new object[] { "1-30", "30" }, table.Rows[0].ItemArray);
                Assert.Equal(new object[] { "30-60", "60" }, table.Rows[1].ItemArray);
            }
        }

        [Fact]
        public void SyncTokenIsTheSignedInSessionUntilLoggedOut()
        {
            var helper = new SyncServiceHelper();
            UserSession session = SignedIn();
            using (session.Register())
            {
                Assert.Equal(session.Cuid, helper.GetCallContextCuid());
                Assert.True(helper.CheckIsLoginedEx("UFTData_demo", "demo", "x"));
                Assert.False(helper.CheckIsLoginedEx("UFTData_demo", "other", "x"));
                Assert.Throws<Exception>(() => helper.InterceptCheck("demo' or 1=1"));
                helper.LoginOut(session.Cuid);
                Assert.False(helper.CheckIsLoginedEx("UFTData_demo", "demo", "x"));
            }
        }
    }
}
