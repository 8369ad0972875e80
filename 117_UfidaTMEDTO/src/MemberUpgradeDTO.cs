/*
 * Holds the data of one member upgrade as a serializable DTO: the upgrade type, the new card and
 * member codes, the handling person, a member timestamp, and the target member type and the
 * member, each of the last two kept both as an id object and as a nested DTO. Each property setter
 * passes the field name, the old value and the new value to the base ToChanged before it stores
 * the value. Clone builds a copy by writing the backing fields directly, which skips those
 * setters. It deep-copies the two nested DTOs and the cloneable dynamic values, then carries over
 * the changed-property list and the RecordChange flag.
 */
using System;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DR.DTO;
namespace Ufida.T.ME.DTO
{
    [Serializable]
	 public class MemberUpgradeDTO :Ufida.T.EAP.Domains.DTO
    {
        private EnumItem upgradeType;

        public EnumItem UpgradeType
        {
            get { return upgradeType; }
            // The key given to ToChanged is the camel-case field name ("upgradeType"), not the
            // property name, and it is the same in every setter here. ToChanged is called even
            // when the new value equals the old one.
            set
            {
                base.ToChanged("upgradeType", this.upgradeType, value);
                this.upgradeType=value;
            }
        }

        private string newCardCode;

        public string NewCardCode
        {
            get { return newCardCode; }
            set
            {
                base.ToChanged("newCardCode", this.newCardCode, value);
                this.newCardCode=value;
            }
        }

        private string newCode;

        public string NewCode
        {
            get { return newCode; }
            set
            {
                base.ToChanged("newCode", this.newCode, value);
                this.newCode=value;
            }
        }

        private string handPerson;

        public string HandPerson
        {
            get { return handPerson; }
            set
            {
                base.ToChanged("handPerson", this.handPerson, value);
                this.handPerson=value;
            }
        }

        /// <summary>
        /// The handling person is kept as this id plus the separate HandPerson and HandPersonCode
        /// strings, with no nested DTO, so Clone copies all three as they are.
        /// </summary>
        private object idHandPerson;
        public object IdHandPerson
        {
            get { return idHandPerson; }
            set
            {
                base.ToChanged("idHandPerson", this.idHandPerson, value);
                this.idHandPerson=value;
            }
        }

        private string handPersonCode;

        public string HandPersonCode
        {
            get { return handPersonCode; }
            set
            {
                base.ToChanged("handPersonCode", this.handPersonCode, value);
                this.handPersonCode=value;
            }
        }


        private string memberTs;

        public string MemberTs
        {
            get { return memberTs; }
            set
            {
                base.ToChanged("memberTs", this.memberTs, value);
                this.memberTs=value;
            }
        }

        /// <summary>
        /// The id and the nested DTO are separate fields set independently; nothing here keeps
        /// IdnewMemberType in step with NewMemberType.
        /// </summary>
        private object idnewMemberType;
        public object IdnewMemberType
        {
            get { return idnewMemberType; }
            set
            {
                base.ToChanged("idnewMemberType", this.idnewMemberType, value);
                this.idnewMemberType=value;
            }
        }

        private MemberTypeDTO newMemberType;

        public MemberTypeDTO NewMemberType
        {
            get { return newMemberType; }
            set
            {
                base.ToChanged("newMemberType", this.newMemberType, value);
                this.newMemberType=value;
            }
        }

        private object idmember;
        public object Idmember
        {
            get { return idmember; }
            set
            {
                base.ToChanged("idmember", this.idmember, value);
                this.idmember=value;
            }
        }

        private MemberDTO member;

        public MemberDTO Member
        {
            get { return member; }
            set
            {
                base.ToChanged("member", this.member, value);
                this.member=value;
            }
        }


        /// <summary>
        /// RecordChange is cleared on the copy before any assignment and set from the source only
        /// as the last step, so every write in between happens with it false.
        /// </summary>
        public override object Clone()
        {
            MemberUpgradeDTO memberUpgrade = new MemberUpgradeDTO();
            memberUpgrade.RecordChange = false;
            memberUpgrade.ID = this.ID;
            memberUpgrade.Name = this.Name;
            memberUpgrade.Code = this.Code;
            memberUpgrade.Ts = this.Ts;
            // Backing fields are assigned instead of properties, so ToChanged is not called for
            // them; the EnumItem and the id objects are copied by reference.
            memberUpgrade.upgradeType=this.upgradeType;
            memberUpgrade.newCardCode=this.newCardCode;
            memberUpgrade.newCode=this.newCode;
            memberUpgrade.handPerson=this.handPerson;
            memberUpgrade.idHandPerson=this.idHandPerson;
            memberUpgrade.handPersonCode=this.handPersonCode;
            memberUpgrade.memberTs=this.memberTs;
            memberUpgrade.idnewMemberType=this.idnewMemberType;
            // A null nested DTO stays null in the copy, because the new object's field starts as
            // null. Otherwise the base Clone result is cast back, and a result of another type
            // would throw InvalidCastException.
            if (this.newMemberType != null)
            {
                memberUpgrade.newMemberType=(MemberTypeDTO)((Ufida.T.EAP.Domains.DTO)this.newMemberType).Clone();
            }
            memberUpgrade.idmember=this.idmember;
            if (this.member != null)
            {
                memberUpgrade.member=(MemberDTO)((Ufida.T.EAP.Domains.DTO)this.member).Clone();
            }
            // The copy takes the source's change list as it stands, so it reports the same changed
            // properties instead of an empty list.
            memberUpgrade.ChangedProperty.AddRange(this.ChangedProperty);
            memberUpgrade.DynamicPropertyKeys.AddRange(this.DynamicPropertyKeys);
            // Values are appended in the source's order, matching the keys copied above.
            // ICloneable items are cloned and all others are shared; a string, for example, is
            // ICloneable but its Clone returns the same instance, so strings stay shared.
            foreach (var item in this.DynamicPropertyValues)
            {
                if (item is ICloneable)
                {
                    memberUpgrade.DynamicPropertyValues.Add(((ICloneable)item).Clone());
                }
                else
                {
                    memberUpgrade.DynamicPropertyValues.Add(item);
                }
            }
            memberUpgrade.RecordChange = this.RecordChange;
            return memberUpgrade;
        }



    }
}
