/*
 * Holds one member storage detail record: several nullable amounts, a storage type, a details
 * text, a creation time and a sequence number, plus id values next to linked member, storage
 * header and member type objects, both the current and the "before" type. Every property setter
 * passes the field name, the old value and the new value to the inherited ToChanged and only then
 * stores the new value. Clone builds a separate copy: it copies scalar fields directly, clones
 * each non-null linked DTO, and copies the change list and the dynamic properties. RecordChange
 * stays off on the copy until the end of Clone.
 */
using System;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DR.DTO;
using Ufida.T.EAP.DataStruct;
using System.Collections.Generic;


namespace Ufida.T.ME.DTO
{ 
	/// <summary>
    /// MemberStorageDetail data entity class 
    ///会员寄存明细
    /// </summary>
    [Serializable]
	public class MemberStorageDetailDTO : Ufida.T.EAP.Domains.DTO
	{
        #region  Instance attributes

		/// <summary>
		/// Each amount is a nullable decimal, so null (no value) stays distinct from 0; nothing in
		/// this class checks sign, range or how the amounts relate to each other.
		/// </summary>
		private System.Nullable<decimal> totalStorageAmount;
		private System.Nullable<decimal> balanceTotalStorage;
		private System.Nullable<decimal> thisStorageAmount;
		private System.Nullable<decimal> thisPresentAmount;
		private System.Nullable<decimal> thisValidStorageAmount;
		/// <summary>
		/// The enum item is kept as an object reference; Clone shares it rather than cloning it.
		/// </summary>
		private Ufida.T.EAP.Domains.EnumItem storageType;
		private System.Nullable<decimal> fullAmount;
		private string storageDetails;
		private System.Nullable<decimal> afterBalanceStorage;
		/// <summary>
		/// CreatedTime is a non-nullable DateTime, so it holds default(DateTime) until it is set.
		/// </summary>
		private System.DateTime createdTime;
		private int sequenceNumber;
		/// <summary>
		/// From here the fields come in pairs: an untyped id value and the linked DTO it names.
		/// Setting one side does not update the other, so callers must keep each pair consistent
		/// themselves.
		/// </summary>
		private object idmember;
		private Ufida.T.AA.DR.DTO.MemberDTO member;
		private object idmemberStorageDTO;
		private Ufida.T.ME.DTO.MemberStorageDTO memberStorage;
		private object idmemberType;
		private Ufida.T.AA.DR.DTO.MemberTypeDTO memberType;
		private object idmemberTypeBefore;
		private Ufida.T.AA.DR.DTO.MemberTypeDTO memberTypeBefore;
		public System.Nullable<decimal> TotalStorageAmount
		{
			get { return totalStorageAmount; }
			set
			{
				// ToChanged must run before the assignment, because after it the old value is
				// gone. The string passed is the lower-case field name, not the property name, and
				// every setter below follows the same pattern.
				this.ToChanged("totalStorageAmount", this.totalStorageAmount, value);
				this.totalStorageAmount = value;
			}
			
		}

		public System.Nullable<decimal> BalanceTotalStorage
		{
			get { return balanceTotalStorage; }
			set
			{
				this.ToChanged("balanceTotalStorage", this.balanceTotalStorage, value);
				this.balanceTotalStorage = value;
			}
			
		}

		public System.Nullable<decimal> ThisStorageAmount
		{
			get { return thisStorageAmount; }
			set
			{
				this.ToChanged("thisStorageAmount", this.thisStorageAmount, value);
				this.thisStorageAmount = value;
			}
			
		}

		public System.Nullable<decimal> ThisPresentAmount
		{
			get { return thisPresentAmount; }
			set
			{
				this.ToChanged("thisPresentAmount", this.thisPresentAmount, value);
				this.thisPresentAmount = value;
			}
			
		}

		public System.Nullable<decimal> ThisValidStorageAmount
		{
			get { return thisValidStorageAmount; }
			set
			{
				this.ToChanged("thisValidStorageAmount", this.thisValidStorageAmount, value);
				this.thisValidStorageAmount = value;
			}
			
		}

		public Ufida.T.EAP.Domains.EnumItem StorageType
		{
			get { return storageType; }
			set
			{
				this.ToChanged("storageType", this.storageType, value);
				this.storageType = value;
			}
			
		}

		public System.Nullable<decimal> FullAmount
		{
			get { return fullAmount; }
			set
			{
				this.ToChanged("fullAmount", this.fullAmount, value);
				this.fullAmount = value;
			}
			
		}

		public string StorageDetails
		{
			get { return storageDetails; }
			set
			{
				this.ToChanged("storageDetails", this.storageDetails, value);
				this.storageDetails = value;
			}
			
		}

		public System.Nullable<decimal> AfterBalanceStorage
		{
			get { return afterBalanceStorage; }
			set
			{
				this.ToChanged("afterBalanceStorage", this.afterBalanceStorage, value);
				this.afterBalanceStorage = value;
			}
			
		}

		public System.DateTime CreatedTime
		{
			get { return createdTime; }
			set
			{
				this.ToChanged("createdTime", this.createdTime, value);
				this.createdTime = value;
			}
			
		}

		public int SequenceNumber
		{
			get { return sequenceNumber; }
			set
			{
				this.ToChanged("sequenceNumber", this.sequenceNumber, value);
				this.sequenceNumber = value;
			}
			
		}

		public object Idmember
		{
			get { return idmember; }
			set
			{
				this.ToChanged("idmember", this.idmember, value);
				this.idmember = value;
			}
			
		}

		public Ufida.T.AA.DR.DTO.MemberDTO Member
		{
			get { return member; }
			set
			{
				this.ToChanged("member", this.member, value);
				this.member = value;
			}
			
		}

		public object IdmemberStorageDTO
		{
			get { return idmemberStorageDTO; }
			set
			{
				this.ToChanged("idmemberStorageDTO", this.idmemberStorageDTO, value);
				this.idmemberStorageDTO = value;
			}
			
		}

		public Ufida.T.ME.DTO.MemberStorageDTO MemberStorage
		{
			get { return memberStorage; }
			set
			{
				this.ToChanged("memberStorage", this.memberStorage, value);
				this.memberStorage = value;
			}
			
		}

		public object IdmemberType
		{
			get { return idmemberType; }
			set
			{
				this.ToChanged("idmemberType", this.idmemberType, value);
				this.idmemberType = value;
			}
			
		}

		public Ufida.T.AA.DR.DTO.MemberTypeDTO MemberType
		{
			get { return memberType; }
			set
			{
				this.ToChanged("memberType", this.memberType, value);
				this.memberType = value;
			}
			
		}

		public object IdmemberTypeBefore
		{
			get { return idmemberTypeBefore; }
			set
			{
				this.ToChanged("idmemberTypeBefore", this.idmemberTypeBefore, value);
				this.idmemberTypeBefore = value;
			}
			
		}

		public Ufida.T.AA.DR.DTO.MemberTypeDTO MemberTypeBefore
		{
			get { return memberTypeBefore; }
			set
			{
				this.ToChanged("memberTypeBefore", this.memberTypeBefore, value);
				this.memberTypeBefore = value;
			}
			
		}
        #endregion

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆后实体</returns>
        public override object Clone()
        {
			// The copy is filled through its fields rather than its setters, so ToChanged is not
			// called for these values.
			MemberStorageDetailDTO dto = new MemberStorageDetailDTO();
			// RecordChange is turned off on the copy before any value is assigned, and it is
			// restored only at the end of Clone.
			dto.RecordChange = false;

            // ID, Name, Code and Ts are inherited members, so they are assigned through the base
            // class.
            dto.ID = this.ID;
            dto.Name = this.Name;
            dto.Code = this.Code;
            dto.Ts = this.Ts;
			dto.totalStorageAmount = this.totalStorageAmount;
			dto.balanceTotalStorage = this.balanceTotalStorage;
			dto.thisStorageAmount = this.thisStorageAmount;
			dto.thisPresentAmount = this.thisPresentAmount;
			dto.thisValidStorageAmount = this.thisValidStorageAmount;
			dto.fullAmount = this.fullAmount;
			dto.afterBalanceStorage = this.afterBalanceStorage;
			// The string, the DateTime and the int are copied by value or as a shared immutable
			// reference, so the copy and the source cannot affect each other through them.
			dto.storageDetails = this.storageDetails;
			dto.createdTime = this.createdTime;
			dto.sequenceNumber = this.sequenceNumber;
			// The object id is copied as a reference, while the linked DTO on the next line is
			// cloned only when it is non-null. A null link stays null on the copy.
			dto.idmember = this.idmember;
			if (member != null) dto.member = (Ufida.T.AA.DR.DTO.MemberDTO)(this.member as Ufida.T.EAP.Domains.DTO).Clone();
			dto.idmemberStorageDTO = this.idmemberStorageDTO;
			if (memberStorage != null) dto.memberStorage = (Ufida.T.ME.DTO.MemberStorageDTO)(this.memberStorage as Ufida.T.EAP.Domains.DTO).Clone();
			dto.idmemberType = this.idmemberType;
			// memberTypeBefore and idmemberTypeBefore, like storageType, are copied as well.
			if (memberType != null) dto.memberType = (Ufida.T.AA.DR.DTO.MemberTypeDTO)(this.memberType as Ufida.T.EAP.Domains.DTO).Clone();
			dto.storageType = this.storageType;
			dto.idmemberTypeBefore = this.idmemberTypeBefore;
			if (memberTypeBefore != null) dto.memberTypeBefore = (Ufida.T.AA.DR.DTO.MemberTypeDTO)(this.memberTypeBefore as Ufida.T.EAP.Domains.DTO).Clone();

			
			
           // The copy starts with the source's list of changed properties, so after Clone it
           // reports the same changes as the source.
           dto.ChangedProperty.AddRange(this.ChangedProperty);

			// Keys are added first and the values are then appended in the same order, so each
			// value keeps the index of its key.
			dto.DynamicPropertyKeys.AddRange(this.DynamicPropertyKeys);
			foreach (object dpv in this.DynamicPropertyValues)
			{
				// A value that implements ICloneable gets its own clone; any other value,
				// including null, is shared with the source.
				if (dpv is ICloneable) dto.DynamicPropertyValues.Add((dpv as ICloneable).Clone());
				else dto.DynamicPropertyValues.Add(dpv);
			}
			// The copy's RecordChange ends up matching the source's. For example, if the source
			// records changes, the copy records every later change made through its setters.
			dto.RecordChange = this.RecordChange;
			return dto;
        }
    }
}
