/*
 * Captures the request's action and objectId values into protected fields when the page loads,
 * alongside flags for marketing organs and for which fields may be edited.
 */
using System;

public partial class SM_Privilege_GroupCard : Ufida.T.EAP.ZalleLix.UI.PageBase
{
    protected string action;

    protected string groupid;

    /// <summary>
    /// 是否启用营销机构
    /// </summary>
    protected bool isEnabledMarketingOrgan = false;

    /// <summary>
    /// 是否可修改名称
    /// </summary>
    protected bool canUpdateName = true;
    /// <summary>
    /// 是否可修改是否总部
    /// </summary>
    protected Boolean canUpdateHead = true;

    protected void Page_Load(object sender, EventArgs e)
    {
        Object actionValue = Request["action"];
        Object groupIdValue = Request["objectId"];
        // Both values must be present; if either is missing, neither field is set and both stay
        // null.
        if (actionValue != null && groupIdValue != null)
        {
            this.action = actionValue.ToString();
            this.groupid = groupIdValue.ToString();
        }
    }
}
