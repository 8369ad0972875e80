using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.EAP.UIP.Base;
using Ufida.T.EAP.WebControls;

/// <summary>
/// 自动备份计划 (~/SM/BackUpRestore/editplan.aspx): the code-behind of the generated page class
/// (not shipped): the controls the page's markup builds, the values its script reads and the
/// save button's handler.
/// </summary>
public class EditPlan : BasePage
{
    protected HtmlHead Head1;
    protected Literal Literal1;
    protected HtmlForm form1;
    protected Label Label1;
    protected Label Label2;
    protected Label Label3;
    protected Label Label4;
    protected Label Label5;
    protected Label Label6;
    protected Label Label7;
    protected Label Label8;
    protected Label Label9;
    protected Label Label10;
    protected Label Label11;
    protected Label Label12;
    protected Label Label13;
    protected Label Label14;
    protected Label Label15;
    protected Label Label16;
    protected Label Label17;
    protected Label Label18;
    protected Label LabelAlert;
    protected Label lblShowMessage;
    protected TextBox tbPlanID;
    protected TextBox tbPlanName;
    protected TextBox rtpStartTime;
    protected TextBox tbBackupPath;
    protected TextBox tbSaveDays;
    protected TextBox tbOccursHours;
    protected CustomValidator CustomValidator1;
    protected CustomValidator CustomValidator2;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected RequiredFieldValidator RequiredFieldValidator5;
    protected CustomValidator RequiredFieldValidator6;
    protected RequiredFieldValidator rdpStartDay_RequiredFieldValidator3;
    protected RangeValidator RangeValidator1;
    protected RangeValidator RangeValidator2;
    protected RefComboBox ddlscheduleType;
    protected RefComboBox ddlPeriod;
    protected RefComboBox ddlOccursDay;
    protected DateDropDown rdpStartDay;
    protected HtmlInputHidden bakPathHidden;
    protected HtmlInputHidden hidSelectdStoreIds;
    protected HtmlInputHidden hidSelectdStoreNames;
    protected HtmlInputHidden hidIsPos;
    protected Button BtnBrowser;
    protected Button btnLast;
    protected Button btnNext;
    protected Button btnSubmit;
    protected HtmlInputButton btnCancel;
    protected CheckBox UploadOss;
    protected CheckBox chkPlan;
    protected HtmlGenericControl spanSelectedNum;
    protected HtmlGenericControl spanTotalNum;
    protected HtmlGenericControl divGrid;
    protected ASP.commonpage_refstylesheet_ascx RefStyleSheet1;
    protected DropDownComboList DropDownComboList1;

    /// <summary>
    /// 零售(POS)的备份计划: the page then shows no backup notice.
    /// </summary>
    protected bool isPos;

    /// <summary>
    /// 账套号 of the plan, written into the page's script.
    /// </summary>
    protected string cAcc_Num;

    /// <summary>
    /// 保存: raised once the page's Check() lets the form post. Saving goes to the backup-plan
    /// service of the application server, which the project does not hold.
    /// </summary>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
    }
}
