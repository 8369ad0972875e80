/*
 * Holds one setting record: decimal rate, threshold and scale values, a member type string, a
 * begin and end date, carry-forward flags, a sequence number, and a list of
 * IntegralSteadCashSettingMemberTypeDTO rows. Each setter reports the field name with old and new
 * values to the base ToChanged before storing. Clone copies the scalar fields directly, clones
 * every row of the list into the clone's own list, then carries over the base change and
 * dynamic-property lists.
 */
using System;
namespace Ufida.T.ME.DTO
{
	[Serializable]
	public class IntegralSteadCashSettingDTO : Ufida.T.EAP.Domains.DTO
	{
		/// <summary>
		/// RecordChange is off while the copy is built and is set to this instance's value at the
		/// end. Direct field writes skip the setters, so building the clone records no changes of
		/// its own.
		/// </summary>
		override public Object Clone()
		{
			IntegralSteadCashSettingDTO clone = new IntegralSteadCashSettingDTO();
			clone.RecordChange = false;
			clone.ID = this.ID;
			clone.Name = this.Name;
			clone.Code = this.Code;
			clone.Ts = this.Ts;
			clone.perMIntegral = this.perMIntegral;
			clone.steadNYuan = this.steadNYuan;
			clone.memberType = this.memberType;
			clone.minSteadCashIntegral = this.minSteadCashIntegral;
			clone.topSteadCashScale = this.topSteadCashScale;
			clone.steadCashBeginDate = this.steadCashBeginDate;
			clone.steadCashEndDate = this.steadCashEndDate;
			clone.isCarriedForwardOut = this.isCarriedForwardOut;
			clone.isCarriedForwardIn = this.isCarriedForwardIn;
			clone.sequenceNumber = this.sequenceNumber;
			// Each row is cloned into the clone's fresh list in order. An empty source list leaves
			// the clone with an empty list.
			foreach (IntegralSteadCashSettingMemberTypeDTO temp in memberTypes)
			{
				clone.memberTypes.Add((IntegralSteadCashSettingMemberTypeDTO)temp.Clone());
			}
			clone.ChangedProperty.AddRange(base.ChangedProperty);
			clone.DynamicPropertyKeys.AddRange(base.DynamicPropertyKeys);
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
		/// No range check is made on the decimals set here. Any value, zero or negative included,
		/// is stored and reported.
		/// </summary>
		private decimal perMIntegral;
		public decimal PerMIntegral
		{
			get
			{
				return this.perMIntegral;
			}
			set
			{
				base.ToChanged("perMIntegral", this.perMIntegral, value);
				this.perMIntegral = value;
			}
		}
		private decimal steadNYuan;
		public decimal SteadNYuan
		{
			get
			{
				return this.steadNYuan;
			}
			set
			{
				base.ToChanged("steadNYuan", this.steadNYuan, value);
				this.steadNYuan = value;
			}
		}
		/// <summary>
		/// This single string is kept apart from the MemberTypes list. Clone copies both, and
		/// nothing here links one to the other.
		/// </summary>
		private String memberType;
		public String MemberType
		{
			get
			{
				return this.memberType;
			}
			set
			{
				base.ToChanged("memberType", this.memberType, value);
				this.memberType = value;
			}
		}
		private decimal minSteadCashIntegral;
		public decimal MinSteadCashIntegral
		{
			get
			{
				return this.minSteadCashIntegral;
			}
			set
			{
				base.ToChanged("minSteadCashIntegral", this.minSteadCashIntegral, value);
				this.minSteadCashIntegral = value;
			}
		}
		private decimal topSteadCashScale;
		public decimal TopSteadCashScale
		{
			get
			{
				return this.topSteadCashScale;
			}
			set
			{
				base.ToChanged("topSteadCashScale", this.topSteadCashScale, value);
				this.topSteadCashScale = value;
			}
		}
		/// <summary>
		/// Begin and end dates are stored independently; the setters do not compare them.
		/// </summary>
		private DateTime steadCashBeginDate;
		public DateTime SteadCashBeginDate
		{
			get
			{
				return this.steadCashBeginDate;
			}
			set
			{
				base.ToChanged("steadCashBeginDate", this.steadCashBeginDate, value);
				this.steadCashBeginDate = value;
			}
		}
		private DateTime steadCashEndDate;
		public DateTime SteadCashEndDate
		{
			get
			{
				return this.steadCashEndDate;
			}
			set
			{
				base.ToChanged("steadCashEndDate", this.steadCashEndDate, value);
				this.steadCashEndDate = value;
			}
		}
		private bool isCarriedForwardOut;
		public bool IsCarriedForwardOut
		{
			get
			{
				return this.isCarriedForwardOut;
			}
			set
			{
				base.ToChanged("isCarriedForwardOut", this.isCarriedForwardOut, value);
				this.isCarriedForwardOut = value;
			}
		}
		private bool isCarriedForwardIn;
		public bool IsCarriedForwardIn
		{
			get
			{
				return this.isCarriedForwardIn;
			}
			set
			{
				base.ToChanged("isCarriedForwardIn", this.isCarriedForwardIn, value);
				this.isCarriedForwardIn = value;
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
		private System.Collections.Generic.IList<IntegralSteadCashSettingMemberTypeDTO> memberTypes = new System.Collections.Generic.List<IntegralSteadCashSettingMemberTypeDTO>();
		public System.Collections.Generic.IList<IntegralSteadCashSettingMemberTypeDTO> MemberTypes
		{
			get
			{
				return this.memberTypes;
			}
			set
			{
				// Null is ignored, keeping the existing list and skipping ToChanged, so the list
				// is never null.
				if (value == null)
				{
					return;
				}
				base.ToChanged("memberTypes", this.memberTypes, value);
				this.memberTypes = value;
			}
		}
	}
}
