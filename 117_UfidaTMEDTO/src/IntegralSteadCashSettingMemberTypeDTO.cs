/*
 * Holds one row linking an IntegralSteadCashSettingDTO to a member type. It keeps both the parent
 * setting and the member type as an id object and as a DTO, together with a timestamp and a
 * sequence number. Setters report old and new values to the base ToChanged before storing. Clone
 * copies the ids and scalars directly and passes any non-null setting and member type DTOs through
 * their own Clone methods.
 */
using System;
namespace Ufida.T.ME.DTO
{
	[Serializable]
	public class IntegralSteadCashSettingMemberTypeDTO : Ufida.T.EAP.Domains.DTO
	{
		/// <summary>
		/// RecordChange is false while fields are filled and takes the source value at the end. The
		/// base dynamic-property values are copied in order, cloning those that implement
		/// ICloneable.
		/// </summary>
		override public Object Clone()
		{
			IntegralSteadCashSettingMemberTypeDTO clone = new IntegralSteadCashSettingMemberTypeDTO();
			clone.RecordChange = false;
			clone.ID = this.ID;
			clone.Name = this.Name;
			clone.Code = this.Code;
			clone.Ts = this.Ts;
			clone.createdTime = this.createdTime;
			clone.sequenceNumber = this.sequenceNumber;
			clone.idintegralSteadCashSettingDTO = this.idintegralSteadCashSettingDTO;
			// Both ids are copied before the DTOs, so a clone keeps its ids even when the matching
			// DTO is null and left unset.
			clone.idmemberType = this.idmemberType;
			if (this.integralSteadCashSetting != null)
			{
				clone.integralSteadCashSetting = (IntegralSteadCashSettingDTO)this.integralSteadCashSetting.Clone();
			}
			if (this.memberType != null)
			{
				clone.memberType = (Ufida.T.AA.DR.DTO.MemberTypeDTO)this.memberType.Clone();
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
		private Object idintegralSteadCashSettingDTO;
		public Object IdintegralSteadCashSettingDTO
		{
			get
			{
				return this.idintegralSteadCashSettingDTO;
			}
			set
			{
				base.ToChanged("idintegralSteadCashSettingDTO", this.idintegralSteadCashSettingDTO, value);
				this.idintegralSteadCashSettingDTO = value;
			}
		}
		private Object idmemberType;
		public Object IdmemberType
		{
			get
			{
				return this.idmemberType;
			}
			set
			{
				base.ToChanged("idmemberType", this.idmemberType, value);
				this.idmemberType = value;
			}
		}
		private IntegralSteadCashSettingDTO integralSteadCashSetting;
		public IntegralSteadCashSettingDTO IntegralSteadCashSetting
		{
			get
			{
				return this.integralSteadCashSetting;
			}
			set
			{
				base.ToChanged("integralSteadCashSetting", this.integralSteadCashSetting, value);
				this.integralSteadCashSetting = value;
			}
		}
		private Ufida.T.AA.DR.DTO.MemberTypeDTO memberType;
		public Ufida.T.AA.DR.DTO.MemberTypeDTO MemberType
		{
			get
			{
				return this.memberType;
			}
			set
			{
				// The old member type goes to ToChanged before the new one is stored.
				base.ToChanged("memberType", this.memberType, value);
				this.memberType = value;
			}
		}
	}
}
