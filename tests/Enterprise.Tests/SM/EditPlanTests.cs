using Xunit;

namespace Enterprise.Tests.SM
{
    [Collection("site")]
    public class EditPlanTests
    {
        private readonly Site site;

        public EditPlanTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheGeneratedPlanEditorServesItsScheduleControlsOnItsCodeBehind()
        {
            string html = site.Get("023_ASP/src/editplan.aspx");
            // The schedule type and period combos list their enums in the shared panel.
            Assert.Contains("id=\"ddlscheduleType\" dropdownstyle=\"Editable\" enumname=\"scheduleTypeEnum\" dropdownpanelid=\"DropDownComboList1\"", html);
            Assert.Contains("id=\"ddlPeriod\" dropdownstyle=\"Editable\" enumname=\"PeriodEnum\"", html);
            Assert.Contains("id=\"rdpStartDay\" DateFormat=\"yyyy-MM-dd\" DisplayDateFormat=\"yyyy-MM-dd\" onvaluechange=", html);
            Assert.Contains("value=\"0\" maxlength=\"3\" name=\"tbSaveDays\"", html);
            // Not a retail (POS) plan: the backup notice is shown.
            Assert.Contains(">BackUpNotice</font>", html);
            Assert.Contains("<div id=\"DropDownComboList1\" ShowAddButton=\"false\">", html);
        }
    }
}
