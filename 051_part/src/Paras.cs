/*
 * Holds two account-and-period pairs, orinal and new, plus a state string, as public fields with
 * no logic.
 */
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.EAP.Voucher.Permission;
using Permission = Ufida.T.SM.Base.Permission;

public class Paras 
{
	public Ufida.T.EAP.DataStruct.Context.AccountStruct orinalAccount;
	public Ufida.T.EAP.DataStruct.Context.PeriodDTO orinalPeriodDTO;
	public Ufida.T.EAP.DataStruct.Context.AccountStruct newAccount;
	public Ufida.T.EAP.DataStruct.Context.PeriodDTO newPeriodDTO;
	/// <summary>
	/// Unvalidated; any string or null can be assigned.
	/// </summary>
	public string state;
}
