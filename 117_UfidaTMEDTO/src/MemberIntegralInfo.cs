/*
 * Plain holder for a member DTO and a set of nullable decimal integral totals, plus clear and
 * operation dates. It has no change tracking, Clone or Serializable attribute; values are only
 * stored and returned.
 */
using System;

using Ufida.T.AA.DR.DTO;
namespace Ufida.T.ME.DTO
{
	public class MemberIntegralInfo
	{
		private MemberDTO memberDTO;
		public MemberDTO MemberDTO
		{
			get { return memberDTO; }
			set { memberDTO = value; }
		}

		private Decimal? integralRetail;
		public Decimal? IntegralRetail
		{
			get { return integralRetail; }
			set { integralRetail = value; }
		}
		/// <summary>
		/// These auto-properties behave the same as the field-backed ones around them.
		/// </summary>
		public Decimal? IntegralStorage {
			get;
			set;
		}
		public Decimal? IntegralSale {
			get;
			set;
		}
		public Decimal? IntegralForStorage {
			get; set; }
		public Decimal? IntegralProjectStorage {
			get; set; }
		private decimal? integralAdjust;
		public decimal? IntegralAdjust
		{
			get { return integralAdjust; }
			set { integralAdjust = value; }
		}

		private decimal? integralClear;
		public decimal? IntegralClear
		{
			get { return integralClear; }
			set { integralClear = value; }
		}

		private decimal? integralForGift;
		public decimal? IntegralForGift
		{
			get { return integralForGift; }
			set { integralForGift = value; }
		}

		private decimal? integralSteadCash;
		public decimal? IntegralSteadCash
		{
			get { return integralSteadCash; }
			set { integralSteadCash = value; }
		}
		
		/// <summary>
		/// ClearDate and OprateDate are plain DateTime and read DateTime.MinValue until set. The
		/// integral values, by contrast, read null.
		/// </summary>
		private DateTime clearDate;
		public DateTime ClearDate
		{
			get { return clearDate; }
			set { clearDate = value; }
		}

		private decimal? openIntegral;
		public decimal? OpenIntegral
		{
			get { return openIntegral; }
			set { openIntegral = value; }
		}

		private DateTime oprateDate;
		public DateTime OprateDate
		{
			get { return oprateDate; }
			set { oprateDate = value; }
		}

		private decimal? useIntegralCurDate;
		public decimal? UseIntegralCurDate
		{
			get { return useIntegralCurDate; }
			set { useIntegralCurDate = value; }
		}
	}
}
