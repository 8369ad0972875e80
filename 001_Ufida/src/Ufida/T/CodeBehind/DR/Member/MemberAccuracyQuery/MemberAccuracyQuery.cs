/*
 * Provides two AjaxPro methods for the member lookup page. The first turns up to three optional
 * inputs (member code, card number, mobile phone) into a condition string joined with "and". It
 * passes that string to the member service and maps each member returned to a
 * MemberAccuracyQueryRes. The second asks the function-authorization service whether the current
 * operator holds a named function under a menu. Each method gets its own service from
 * ServiceFactory.getService, and the two share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.EAP.Domains;
using System.Collections;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.BAP.Base;

namespace Ufida.T.CodeBehind.DR.Member.MemberAccuracyQuery
{
	/// <summary>
	/// 会员精确查询
	/// </summary>
	[AjaxNamespace("MemberAccuracyQuery")]
	public class MemberAccuracyQuery
	{
		#region[取得会员]
		/// <summary>
		/// 按照条件查询出来的会员
		/// </summary>
		[AjaxMethod]
		public List<MemberAccuracyQueryRes> GetMemberRes(string codeno, string cardno,
			string cellphone)
		{
			List<MemberAccuracyQueryRes> mList = new List<MemberAccuracyQueryRes>();
			List<string> condList = new List<string>();
			IMember iEm = ServiceFactory.getService() as IMember;
			if(!string.IsNullOrEmpty(codeno))
			{
				// Single quotes are doubled so that a value containing a quote stays inside the
				// quoted literal.
				condList.Add(" code='" + codeno.Replace("'", "''") + "' ");
			}
            if (!string.IsNullOrEmpty(cardno))
            {
                condList.Add(" cardcode='" + cardno.Replace("'", "''") + "' ");
            }
			if (!string.IsNullOrEmpty(cellphone))
            {
				condList.Add(" mobilephone='" + cellphone.Replace("'", "''") + "' ");
			}
			// With every input blank, the method returns an empty list and the service is never
			// queried.
			if(condList.Count == 0)
			{
				return mList;
			}
			// For example, codeno "A1" and cellphone "138" give " code='A1'  and
			// mobilephone='138' ".
			string conStr = string.Join(" and ", condList.ToArray());
			// Only the ID, name, code and card code columns are requested, which are the four
			// fields copied below.
			IList members = iEm.FindList("ID,name,code,cardcode", conStr);
			if(members != null && members.Count > 0)
			{
                // Both branches map a member the same way; when there is one result, it is read
                // straight from index 0.
                if (members.Count == 1)
                {
                    MemberDTO member = members[0] as MemberDTO;
                    MemberAccuracyQueryRes mRes = new MemberAccuracyQueryRes();
                    mRes.Id = member.ID.ToString();
                    mRes.Name = member.Name;
                    mRes.Code = member.Code;
                    mRes.Cardcode = member.CardCode;
                    mList.Add(mRes);
                }
                else
                {
                    foreach (DTO memberDto in members)
                    {
                        MemberDTO member = memberDto as MemberDTO;
                        MemberAccuracyQueryRes mRes = new MemberAccuracyQueryRes();
                        mRes.Id = member.ID.ToString();
                        mRes.Name = member.Name;
                        mRes.Code = member.Code;
                        mRes.Cardcode = member.CardCode;
                        mList.Add(mRes);
                    }
                }
			}
			return mList;
		}
		#endregion
		#region[取得功能权限]
		/// <summary>
		/// 取得当前参照菜单下，当前操作员的功能权限
		/// </summary>
		[AjaxMethod]
		public bool GetHoldFunctionAuth(string menucode, string functionName)
		{
			IHoldFunctionAuthService hoService = ServiceFactory.getService() as IHoldFunctionAuthService;
			bool isHasAuth = false;
			// If the current user has no ID, the method returns false without calling the service.
			string operatorId = BusinessContext.Current.UserInfo.UserID;
			if(!string.IsNullOrEmpty(operatorId))
			{
				isHasAuth = hoService.IsHasAuth(operatorId, menucode, functionName);
			}
			return isHasAuth;
		}
		#endregion
	}
}
