using System.Web;

namespace Ufida.T.CodeBehind.DR.Member.MemberAccuracyQuery
{
	public class MemberAccuracyQueryRes
	{
		/// <summary>
		/// 会员Id
		/// </summary>
		public string Id
		{
			get;
			set;
		}
		/// <summary>
		/// 会员名称
		/// </summary>
		public string Name
		{
			get;
			set;
		}
		/// <summary>
		/// 会员编码
		/// </summary>
		public string Code
		{
			get;
			set;
		}
		/// <summary>
		/// 会员卡号
		/// </summary>
		public string Cardcode
		{
			set;
			get;
		}
	
	}
}
