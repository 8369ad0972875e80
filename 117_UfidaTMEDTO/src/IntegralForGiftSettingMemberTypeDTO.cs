/*
 * Holds one member-type row of an integral-for-gift setting: a creation time, a sequence number,
 * and two key plus optional nested DTO pairs, one for the owning setting and one for the member
 * type. Each setter passes the field name, old value and new value to ToChanged before it
 * overwrites the field. Clone copies the fields directly and clones whichever nested DTOs are
 * present.
 */
using System;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.PR.DTO;
using Ufida.T.RE.DTO;
using Ufida.T.ME.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.ME.DTO;
using Ufida.T.ARAP.DTO;

namespace Ufida.T.ME.DTO
{
    [Serializable]
    public class IntegralForGiftSettingMemberTypeDTO : Ufida.T.EAP.Domains.DTO
    {
        DateTime createdTime;
        int sequenceNumber;
        /// <summary>
        /// The owning setting, held as a key and as an optional nested IntegralForGiftSettingDTO.
        /// Setting one does not update the other.
        /// </summary>
        object idintegralForGiftSettingDTO;
        IntegralForGiftSettingDTO integralForGiftSetting;
        object idmemberType;
        MemberTypeDTO memberType;
        public DateTime CreatedTime
        {
            get { return createdTime; }
            set { this.ToChanged("createdTime", createdTime, value); createdTime = value; }
        }
        public int SequenceNumber
        {
            get { return sequenceNumber; }
            set { this.ToChanged("sequenceNumber", sequenceNumber, value); sequenceNumber = value; }
        }
        public object IdintegralForGiftSettingDTO
        {
            get { return idintegralForGiftSettingDTO; }
            set { this.ToChanged("idintegralForGiftSettingDTO", idintegralForGiftSettingDTO, value); idintegralForGiftSettingDTO = value; }
        }
        public IntegralForGiftSettingDTO IntegralForGiftSetting
        {
            get { return integralForGiftSetting; }
            set { this.ToChanged("integralForGiftSetting", integralForGiftSetting, value); integralForGiftSetting = value; }
        }
        public object IdmemberType
        {
            get { return idmemberType; }
            set { this.ToChanged("idmemberType", idmemberType, value); idmemberType = value; }
        }
        public MemberTypeDTO MemberType
        {
            get { return memberType; }
            set { this.ToChanged("memberType", memberType, value); memberType = value; }
        }

        /// <summary>
        /// Copies the values straight into fields, so no ToChanged calls happen while the copy is
        /// built.
        /// </summary>
        public override object Clone()
        {
            // RecordChange is switched off before any assignment and is set to the source's value
            // only at the end.
            var dto= new IntegralForGiftSettingMemberTypeDTO();
            dto.RecordChange = false;
            dto.ID = ID;
            dto.Name = Name;
            dto.Code = Code;
            dto.Ts = Ts;
            dto.createdTime = createdTime;
            dto.sequenceNumber = sequenceNumber;
            dto.idintegralForGiftSettingDTO = idintegralForGiftSettingDTO;
            // Both keys are copied before either nested object, and always, even when the matching
            // nested DTO is null.
            dto.idmemberType = idmemberType;
            // When the owning setting is present, it is cloned through
            // IntegralForGiftSettingDTO.Clone, which also clones that setting's own memberTypes
            // rows.
            if (integralForGiftSetting != null)
                dto.integralForGiftSetting = integralForGiftSetting.Clone() as IntegralForGiftSettingDTO;
            if (memberType != null)
                dto.memberType = memberType.Clone() as MemberTypeDTO;
            // Copies the pending-change names, then the dynamic keys and values as parallel lists,
            // cloning only the values that implement ICloneable.
            dto.ChangedProperty.AddRange(this.ChangedProperty);
            dto.DynamicPropertyKeys.AddRange(this.DynamicPropertyKeys);
            foreach (var item in this.DynamicPropertyValues)
            {
                if (item is ICloneable)
                    dto.DynamicPropertyValues.Add(((ICloneable)item).Clone());
                else
                    dto.DynamicPropertyValues.Add(item);
            }
            // Restores change tracking to the source's setting once the copy is complete.
            dto.RecordChange = this.RecordChange;
            return dto;
        }
    }
}
