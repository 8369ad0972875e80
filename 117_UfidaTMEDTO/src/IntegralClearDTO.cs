/*
 * Holds one clearing record for a member's integral: operation and clear dates, a reason, three
 * nullable decimal amounts, the handling person as name, id and code, and the member as an id plus
 * a MemberDTO. Each setter reports the name, old value and new value to the inherited ToChanged
 * and then stores. Clone produces a copy in which scalar fields and ids are copied as they are and
 * the member is cloned. The copy also takes over the source's changed-property list, its dynamic
 * properties and its RecordChange setting.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DR.DTO;


namespace Ufida.T.ME.DTO {
    [Serializable]
	public class IntegralClearDTO : EAP.Domains.DTO {
		#region Costructors
		#endregion
		#region Properties
		
		private DateTime oprateDate;
		public DateTime OprateDate {
			get {
				return oprateDate;
			}
			set { 	 
                ToChanged("oprateDate", this.oprateDate, value);
				oprateDate = value; 
			}
		}

		private DateTime clearDate;
		public DateTime ClearDate {
			get {
				return clearDate;
			}
			set {
                ToChanged("clearDate", this.clearDate, value);
				clearDate = value; 
			}
		}

		private string clearReason;
		public string ClearReason {
			get {
				return clearReason;
			}
			set {
                ToChanged("clearReason", this.clearReason, value);
				clearReason = value; 
			}
		}

		/// <summary>
		/// Nullable, so null (not set) stays distinct from zero; the same holds for ClearIntegral
		/// and UseIntegralCurDate, and Clone carries null through unchanged.
		/// </summary>
		private decimal? integralBalanceClearDate;
		public decimal? IntegralBalanceClearDate {
			get {
				return integralBalanceClearDate;
			}
			set {
				ToChanged("integralBalanceClearDate", this.integralBalanceClearDate, value);
				integralBalanceClearDate = value; 
			}
		}

		private decimal? clearIntegral;
		public decimal? ClearIntegral {
			get {
				return clearIntegral;
			}
			set {
                ToChanged("clearIntegral", this.clearIntegral, value);
				clearIntegral = value; 
			}
		}

		private decimal? useIntegralCurDate;
		public decimal? UseIntegralCurDate {
			get {
				return useIntegralCurDate;
			}
			set {
                ToChanged("useIntegralCurDate", this.useIntegralCurDate, value);
				useIntegralCurDate = value; 
			}
		}

		private string handPerson;
		public string HandPerson {
			get {
				return handPerson;
			}
			set { 	 
                ToChanged("handPerson", this.handPerson, value);
				handPerson = value; 
			}
		}

		private object idHandPerson;
		public object IdHandPerson {
			get {
				return idHandPerson;
			}
			set { 	 
                ToChanged("idHandPerson", this.idHandPerson, value);
				idHandPerson = value; 
			}
		}

		private string handPersonCode;
		public string HandPersonCode {
			get {
				return handPersonCode;
			}
			set { 	 
                ToChanged("handPersonCode", this.handPersonCode, value);
				handPersonCode = value; 
			}
		}

		private object idmember;
		public object Idmember {
			get {
				return idmember;
			}
			set { 	 
                ToChanged("idmember", this.idmember, value);
				idmember = value; 
			}
		}

		private MemberDTO member;
		public MemberDTO Member {
			get {
				return member;
			}
			set {
                ToChanged("member", this.member, value);
				member = value; 
			}
		}
     
        #endregion

        #region Clone
        public override object Clone() {
            IntegralClearDTO item = new IntegralClearDTO();
            // RecordChange stays false while the copy is filled and is restored only at the end,
            // so the inherited property writes of ID, Name, Code and Ts happen under that setting.
            item.RecordChange = false;
            item.ID = this.ID;
            item.Name = this.Name;
            item.Code = this.Code;
            item.Ts = this.Ts;
            item.oprateDate = this.oprateDate;
            item.clearDate = this.clearDate;
            item.clearReason = this.clearReason;
            item.integralBalanceClearDate = this.integralBalanceClearDate;
            item.clearIntegral = this.clearIntegral;
            item.useIntegralCurDate = this.useIntegralCurDate;
            item.handPerson = this.handPerson;
            item.idHandPerson = this.idHandPerson;
            item.handPersonCode = this.handPersonCode;
            // The id is copied as the same object reference, while Member is cloned below; nothing
            // checks the id and the object against each other.
            item.idmember = this.idmember;
            if (this.member != null) {
                item.member = (MemberDTO)this.member.Clone();
            }
            // The copy starts with the same ChangedProperty entries as the source rather than an
            // empty list.
            item.ChangedProperty.AddRange(ChangedProperty);
            item.DynamicPropertyKeys.AddRange(DynamicPropertyKeys);
            foreach (var dynamicPropertyValue in DynamicPropertyValues) {
                if (dynamicPropertyValue is ICloneable) {
                    item.DynamicPropertyValues.Add(((ICloneable)dynamicPropertyValue).Clone());
                } else {
                    item.DynamicPropertyValues.Add(dynamicPropertyValue);
                }
            }
            // Set last, so the copy ends with the source's RecordChange value, whatever that value
            // is.
            item.RecordChange = RecordChange;

            return item;
        }
        #endregion
    }
}
