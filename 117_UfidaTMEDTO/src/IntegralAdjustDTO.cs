/*
 * Holds one adjustment of a member's integral: the amount, a reason as text and as an EnumItem, a
 * date, and the member as both a raw id and a MemberDTO. Every setter passes the property name,
 * the old value and the new value to the inherited ToChanged before storing. Clone builds an
 * independent copy that keeps the source's changed-property list and dynamic properties.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DR.DTO;


namespace Ufida.T.ME.DTO {
    [Serializable]
	public class IntegralAdjustDTO : EAP.Domains.DTO {
		#region Costructors
		#endregion
		#region Properties
		
		private decimal adjustIntegral;
		public decimal AdjustIntegral {
			get {
				return adjustIntegral;
			}
			set { 	 
                // The field still holds the old value at this point, so ToChanged receives both
                // old and new; swapping these two lines would pass the new value twice.
                ToChanged("adjustIntegral", this.adjustIntegral, value);
				adjustIntegral = value; 
			}
		}

		private string adjustReason;
		public string AdjustReason {
			get {
				return adjustReason;
			}
			set { 	 
                ToChanged("adjustReason", this.adjustReason, value);
				adjustReason = value; 
			}
		}

		private EnumItem adjustReasonID;
		public EnumItem AdjustReasonID {
			get {
				return adjustReasonID;
			}
			set { 	 
                ToChanged("adjustReasonID", this.adjustReasonID, value);
				adjustReasonID = value; 
			}
		}

		private DateTime adjustDate;
		public DateTime AdjustDate {
			get {
				return adjustDate;
			}
			set { 	 
                ToChanged("adjustDate", this.adjustDate, value);
				adjustDate = value; 
			}
		}

		private object idmember;
		public object Idmember {
			get {
				return idmember;
			}
			set { 	 
				 ToChanged("idmember",this.idmember,value);	
				idmember = value; 
			}
		}

		private MemberDTO member;
		public MemberDTO Member {
			get {
				return member;
			}
			set {
				 ToChanged("member",this.member,value);	
				member = value; 
			}
		}
     
        #endregion

        #region Clone
        /// <summary>
        /// The backing fields are written directly, so those copies never reach ToChanged; only ID,
        /// Name, Code and Ts go through inherited properties, and that happens while RecordChange
        /// is held false.
        /// </summary>
        public override object Clone() {
            IntegralAdjustDTO item = new IntegralAdjustDTO();
            item.RecordChange = false;
            item.ID = this.ID;
            item.Name = this.Name;
            item.Code = this.Code;
            item.Ts = this.Ts;
            item.adjustIntegral = this.adjustIntegral;
            item.adjustReason = this.adjustReason;
            item.adjustReasonID = this.adjustReasonID;
            item.adjustDate = this.adjustDate;
            item.idmember = this.idmember;
            if (this.member != null) {
                // The member is cloned rather than shared, so editing the copy's member leaves the
                // source untouched; a null member stays null.
                item.member = (MemberDTO)this.member.Clone();
            }
            item.ChangedProperty.AddRange(ChangedProperty);
            item.DynamicPropertyKeys.AddRange(DynamicPropertyKeys);
            // Values that implement ICloneable are cloned, and all others are added by reference,
            // so a mutable value that is not cloneable stays shared between source and copy.
            foreach (var dynamicPropertyValue in DynamicPropertyValues) {
                if (dynamicPropertyValue is ICloneable) {
                    item.DynamicPropertyValues.Add(((ICloneable)dynamicPropertyValue).Clone());
                } else {
                    item.DynamicPropertyValues.Add(dynamicPropertyValue);
                }
            }
            item.RecordChange = RecordChange;

            return item;
        }
        #endregion
    }
}
