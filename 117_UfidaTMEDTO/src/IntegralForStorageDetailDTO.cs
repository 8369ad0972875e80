/*
 * Holds one detail row of an IntegralForStorageDTO: integral and storage balances before and
 * after, plus the row's integral and amount. It also holds a timestamp, a sequence number, a link
 * back to the header and a member link, each kept as an id object and as a DTO. Setters report old
 * and new values to the base ToChanged before storing. Clone copies the plain fields directly and
 * passes any non-null header and member DTOs through their own Clone methods.
 */
using System;
namespace Ufida.T.ME.DTO
{
	[Serializable]
	public class IntegralForStorageDetailDTO : Ufida.T.EAP.Domains.DTO
	{
		/// <summary>
		/// Follows the same order as the header's Clone. RecordChange is turned off and the base
		/// identity is copied. Fields are then assigned directly, so no ToChanged calls occur.
		/// Nested DTOs are cloned, the base change and dynamic-property lists are carried over, and
		/// finally RecordChange is restored from the source.
		/// </summary>
		override public Object Clone()
		{
			IntegralForStorageDetailDTO clone = new IntegralForStorageDetailDTO();
			clone.RecordChange = false;
			clone.ID = this.ID;
			clone.Name = this.Name;
			clone.Code = this.Code;
			clone.Ts = this.Ts;
			clone.balanceIntegralBefore = this.balanceIntegralBefore;
			clone.balanceStorageBefore = this.balanceStorageBefore;
			clone.balanceInteForStorageBefore = this.balanceInteForStorageBefore;
			clone.forStorageIntegral = this.forStorageIntegral;
			clone.forStorageAmount = this.forStorageAmount;
			clone.balanceIntegralAfter = this.balanceIntegralAfter;
			clone.balanceStorageAfter = this.balanceStorageAfter;
			clone.balanceInteForStorageAfter = this.balanceInteForStorageAfter;
			clone.createdTime = this.createdTime;
			clone.sequenceNumber = this.sequenceNumber;
			clone.idintegralForStorageDTO = this.idintegralForStorageDTO;
			// The header link is copied through IntegralForStorageDTO.Clone, so the clone refers
			// to the object that call returns. The header id is copied just before, whether or not
			// the header itself is set.
			if (this.integralForStorage != null)
			{
				clone.integralForStorage = (IntegralForStorageDTO)this.integralForStorage.Clone();
			}
			clone.idmember = this.idmember;
			if (this.member != null)
			{
				clone.member = (Ufida.T.AA.DR.DTO.MemberDTO)this.member.Clone();
			}
			clone.ChangedProperty.AddRange(base.ChangedProperty);
			clone.DynamicPropertyKeys.AddRange(base.DynamicPropertyKeys);
			// Non-cloneable and null values are added unchanged. Source order is kept so each
			// value stays aligned with its key by index.
			foreach (Object temp in base.DynamicPropertyValues)
			{
				if (temp is ICloneable)
				{
					clone.DynamicPropertyValues.Add(((ICloneable)temp).Clone());
				}
				else
				{
					clone.DynamicPropertyValues.Add(temp);
				}
			}
			clone.RecordChange = base.RecordChange;
			return clone;
		}
		/// <summary>
		/// The integral balances and the row's integral are plain decimal and read 0 until set. The
		/// storage balances and the amount are Nullable&lt;decimal&gt; and read null until set, so
		/// callers only need null handling on the storage side.
		/// </summary>
		private decimal balanceIntegralBefore;
		public decimal BalanceIntegralBefore
		{
			get
			{
				return this.balanceIntegralBefore;
			}
			set
			{
				base.ToChanged("balanceIntegralBefore", this.balanceIntegralBefore, value);
				this.balanceIntegralBefore = value;
			}
		}
		private Nullable<decimal> balanceStorageBefore;
		public Nullable<decimal> BalanceStorageBefore
		{
			get
			{
				return this.balanceStorageBefore;
			}
			set
			{
				base.ToChanged("balanceStorageBefore", this.balanceStorageBefore, value);
				this.balanceStorageBefore = value;
			}
		}
		private Nullable<decimal> balanceInteForStorageBefore;
		public Nullable<decimal> BalanceInteForStorageBefore
		{
			get
			{
				return this.balanceInteForStorageBefore;
			}
			set
			{
				base.ToChanged("balanceInteForStorageBefore", this.balanceInteForStorageBefore, value);
				this.balanceInteForStorageBefore = value;
			}
		}
		private decimal forStorageIntegral;
		public decimal ForStorageIntegral
		{
			get
			{
				return this.forStorageIntegral;
			}
			set
			{
				base.ToChanged("forStorageIntegral", this.forStorageIntegral, value);
				this.forStorageIntegral = value;
			}
		}
		/// <summary>
		/// Null is accepted here and is passed to ToChanged like any other value.
		/// </summary>
		private Nullable<decimal> forStorageAmount;
		public Nullable<decimal> ForStorageAmount
		{
			get
			{
				return this.forStorageAmount;
			}
			set
			{
				base.ToChanged("forStorageAmount", this.forStorageAmount, value);
				this.forStorageAmount = value;
			}
		}
		private decimal balanceIntegralAfter;
		public decimal BalanceIntegralAfter
		{
			get
			{
				return this.balanceIntegralAfter;
			}
			set
			{
				base.ToChanged("balanceIntegralAfter", this.balanceIntegralAfter, value);
				this.balanceIntegralAfter = value;
			}
		}
		private Nullable<decimal> balanceStorageAfter;
		public Nullable<decimal> BalanceStorageAfter
		{
			get
			{
				return this.balanceStorageAfter;
			}
			set
			{
				base.ToChanged("balanceStorageAfter", this.balanceStorageAfter, value);
				this.balanceStorageAfter = value;
			}
		}
		private Nullable<decimal> balanceInteForStorageAfter;
		public Nullable<decimal> BalanceInteForStorageAfter
		{
			get
			{
				return this.balanceInteForStorageAfter;
			}
			set
			{
				base.ToChanged("balanceInteForStorageAfter", this.balanceInteForStorageAfter, value);
				this.balanceInteForStorageAfter = value;
			}
		}
		private DateTime createdTime;
		public DateTime CreatedTime
		{
			get
			{
				return this.createdTime;
			}
			set
			{
				base.ToChanged("createdTime", this.createdTime, value);
				this.createdTime = value;
			}
		}
		private int sequenceNumber;
		public int SequenceNumber
		{
			get
			{
				return this.sequenceNumber;
			}
			set
			{
				base.ToChanged("sequenceNumber", this.sequenceNumber, value);
				this.sequenceNumber = value;
			}
		}
		/// <summary>
		/// Holds the header's id on its own. Setting it does not change IntegralForStorage, and
		/// setting IntegralForStorage does not change it.
		/// </summary>
		private Object idintegralForStorageDTO;
		public Object IdintegralForStorageDTO
		{
			get
			{
				return this.idintegralForStorageDTO;
			}
			set
			{
				base.ToChanged("idintegralForStorageDTO", this.idintegralForStorageDTO, value);
				this.idintegralForStorageDTO = value;
			}
		}
		private IntegralForStorageDTO integralForStorage;
		public IntegralForStorageDTO IntegralForStorage
		{
			get
			{
				return this.integralForStorage;
			}
			set
			{
				base.ToChanged("integralForStorage", this.integralForStorage, value);
				this.integralForStorage = value;
			}
		}
		private Object idmember;
		public Object Idmember
		{
			get
			{
				return this.idmember;
			}
			set
			{
				base.ToChanged("idmember", this.idmember, value);
				this.idmember = value;
			}
		}
		private Ufida.T.AA.DR.DTO.MemberDTO member;
		public Ufida.T.AA.DR.DTO.MemberDTO Member
		{
			get
			{
				return this.member;
			}
			set
			{
				// The previous member is handed to ToChanged before the field is replaced.
				base.ToChanged("member", this.member, value);
				this.member = value;
			}
		}
	}
}
