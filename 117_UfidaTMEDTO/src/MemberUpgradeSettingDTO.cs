/*
 * Holds one member upgrade rule as a serializable DTO: three nullable decimal amounts and the
 * member type before and after the upgrade, each type kept both as an id object and as a nested
 * MemberTypeDTO. Each setter passes the field name, the old value and the new value to the base
 * ToChanged before it stores the value. Clone copies the backing fields directly, deep-copies the
 * two nested types and the cloneable dynamic values, and carries over the changed-property list
 * and the RecordChange flag.
 */
using System;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DR.DTO;
namespace Ufida.T.ME.DTO
{
    [Serializable]
	 public class MemberUpgradeSettingDTO :Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// Nullable, so null and 0 are different values. Nothing here validates the three amounts
        /// or relates them to one another.
        /// </summary>
        private Decimal? upgradeCondition;

        public Decimal? UpgradeCondition
        {
            get { return upgradeCondition; }
            set
            {
                base.ToChanged("upgradeCondition", this.upgradeCondition, value);
                this.upgradeCondition=value;
            }
        }

        private Decimal? lowestTotalConsumAmount;

        public Decimal? LowestTotalConsumAmount
        {
            get { return lowestTotalConsumAmount; }
            set
            {
                base.ToChanged("lowestTotalConsumAmount", this.lowestTotalConsumAmount, value);
                this.lowestTotalConsumAmount=value;
            }
        }

        private Decimal? lowestStorageAmount;

        public Decimal? LowestStorageAmount
        {
            get { return lowestStorageAmount; }
            set
            {
                base.ToChanged("lowestStorageAmount", this.lowestStorageAmount, value);
                this.lowestStorageAmount=value;
            }
        }

        private object idafterMemType;
        public object IdafterMemType
        {
            get { return idafterMemType; }
            set
            {
                base.ToChanged("idafterMemType", this.idafterMemType, value);
                this.idafterMemType=value;
            }
        }

        private MemberTypeDTO afterMemType;

        public MemberTypeDTO AfterMemType
        {
            get { return afterMemType; }
            set
            {
                base.ToChanged("afterMemType", this.afterMemType, value);
                this.afterMemType=value;
            }
        }

        /// <summary>
        /// The before and after types use the same id-plus-DTO pair as the after type above; the id
        /// is not derived from the nested DTO.
        /// </summary>
        private object idbeforeMemType;
        public object IdbeforeMemType
        {
            get { return idbeforeMemType; }
            set
            {
                base.ToChanged("idbeforeMemType", this.idbeforeMemType, value);
                this.idbeforeMemType=value;
            }
        }

        private MemberTypeDTO beforeMemType;

        public MemberTypeDTO BeforeMemType
        {
            get { return beforeMemType; }
            set
            {
                base.ToChanged("beforeMemType", this.beforeMemType, value);
                this.beforeMemType=value;
            }
        }


        /// <summary>
        /// Follows the same scheme as MemberUpgradeDTO.Clone: the copy has RecordChange false while
        /// its fields are written and takes the source's value only at the end.
        /// </summary>
        public override object Clone()
        {
            MemberUpgradeSettingDTO memberUpgradeSetting = new MemberUpgradeSettingDTO();
            memberUpgradeSetting.RecordChange = false;
            memberUpgradeSetting.ID = this.ID;
            memberUpgradeSetting.Name = this.Name;
            memberUpgradeSetting.Code = this.Code;
            memberUpgradeSetting.Ts = this.Ts;
            // Decimal? is a value type, so each copied amount is independent of the source; the
            // order of these three assignments has no effect.
            memberUpgradeSetting.lowestStorageAmount=this.lowestStorageAmount;
            memberUpgradeSetting.lowestTotalConsumAmount=this.lowestTotalConsumAmount;
            memberUpgradeSetting.upgradeCondition=this.upgradeCondition;
            memberUpgradeSetting.idafterMemType=this.idafterMemType;
            // The after and before types are cloned separately, so a null one stays null in the
            // copy. A result of another type would make the cast throw InvalidCastException.
            if (this.afterMemType != null)
            {
                memberUpgradeSetting.afterMemType=(MemberTypeDTO)((Ufida.T.EAP.Domains.DTO)this.afterMemType).Clone();
            }
            memberUpgradeSetting.idbeforeMemType=this.idbeforeMemType;
            if (this.beforeMemType != null)
            {
                memberUpgradeSetting.beforeMemType=(MemberTypeDTO)((Ufida.T.EAP.Domains.DTO)this.beforeMemType).Clone();
            }
            // The change list is copied as it stands, so the clone reports the same changed fields
            // as the source.
            memberUpgradeSetting.ChangedProperty.AddRange(this.ChangedProperty);
            memberUpgradeSetting.DynamicPropertyKeys.AddRange(this.DynamicPropertyKeys);
            // ICloneable values are cloned and other values are shared. Each value lands at the
            // same position it had in the source.
            foreach (var item in this.DynamicPropertyValues)
            {
                if (item is ICloneable)
                {
                    memberUpgradeSetting.DynamicPropertyValues.Add(((ICloneable)item).Clone());
                }
                else
                {
                    memberUpgradeSetting.DynamicPropertyValues.Add(item);
                }
            }
            // The copy ends with the same RecordChange value as the source, whatever it was.
            memberUpgradeSetting.RecordChange = this.RecordChange;
            return memberUpgradeSetting;
        }



    }
}
