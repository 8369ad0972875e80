/*
 * Holds one integral-for-gift document as a serializable DTO: header values such as integral
 * totals, voucher and audit data, and accounting period, a list of IntegralForGiftDetailDTO rows,
 * and several related records, each stored as an object key plus an optional nested DTO. Every
 * public setter passes the field name, the old value and the new value to the inherited ToChanged
 * before it overwrites the field. Clone builds a deep copy. It writes the backing fields directly,
 * clones each detail row and each non-null nested DTO, and then copies the base class's
 * changed-property list and dynamic properties.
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
    public class IntegralForGiftDTO : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// Starts as an empty list, so a new instance and every clone have their own non-null
        /// collection before any detail is added.
        /// </summary>
        IList<IntegralForGiftDetailDTO> details = new List<IntegralForGiftDetailDTO>();
        decimal memberIntegral;
        decimal thisTotalIntegral;
        decimal integralBalance;
        bool autoOutStock;
        EnumItem outStockState;
        string docNo;
        string docClass;
        int accountingPeriod;
        string docId;
        int accountingYear;
        EnumItem voucherState;
        string memo;
        DateTime voucherDate;
        DateTime madeDate;
        string maker;
        string auditor;
        DateTime auditedDate;
        object makerId;
        object auditorId;
        string reviser;
        bool isCarriedForwardOut;
        bool isCarriedForwardIn;
        bool isModifiedCode;
        DateTime createdTime;
        int sequenceNumber;
        int printCount;
        /// <summary>
        /// Each related record appears twice: as a key typed object and as a nested DTO. Neither
        /// setter updates the other, so a caller that changes one must set the other itself if both
        /// are used.
        /// </summary>
        object idwarehouse;
        WarehouseDTO warehouse;
        object idstore;
        StoreDTO store;
        object idmember;
        MemberDTO member;
        object idmemberType;
        MemberTypeDTO memberType;
        object idpartner;
        PartnerDTO partner;
        object idmarketingOrgan;
        MarketingOrganDTO marketingOrgan;
        /// <summary>
        /// Every property below follows the same pattern. ToChanged is called before the
        /// assignment, which is the only point where the previous value can still be read. The
        /// string passed is the backing field's name, not the property's.
        /// </summary>
        public decimal MemberIntegral
        {
            get { return memberIntegral; }
            set { this.ToChanged("memberIntegral", memberIntegral, value); memberIntegral = value; }
        }
        public decimal ThisTotalIntegral
        {
            get { return thisTotalIntegral; }
            set { this.ToChanged("thisTotalIntegral", thisTotalIntegral, value); thisTotalIntegral = value; }
        }
        public decimal IntegralBalance
        {
            get { return integralBalance; }
            set { this.ToChanged("integralBalance", integralBalance, value); integralBalance = value; }
        }
        public bool AutoOutStock
        {
            get { return autoOutStock; }
            set { this.ToChanged("autoOutStock", autoOutStock, value); autoOutStock = value; }
        }
        public EnumItem OutStockState
        {
            get { return outStockState; }
            set { this.ToChanged("outStockState", outStockState, value); outStockState = value; }
        }
        public string DocNo
        {
            get { return docNo; }
            set { this.ToChanged("docNo", docNo, value); docNo = value; }
        }
        public string DocClass
        {
            get { return docClass; }
            set { this.ToChanged("docClass", docClass, value); docClass = value; }
        }
        public int AccountingPeriod
        {
            get { return accountingPeriod; }
            set { this.ToChanged("accountingPeriod", accountingPeriod, value); accountingPeriod = value; }
        }
        public string DocId
        {
            get { return docId; }
            set { this.ToChanged("docId", docId, value); docId = value; }
        }
        public int AccountingYear
        {
            get { return accountingYear; }
            set { this.ToChanged("accountingYear", accountingYear, value); accountingYear = value; }
        }
        public EnumItem VoucherState
        {
            get { return voucherState; }
            set { this.ToChanged("voucherState", voucherState, value); voucherState = value; }
        }
        public string Memo
        {
            get { return memo; }
            set { this.ToChanged("memo", memo, value); memo = value; }
        }
        public DateTime VoucherDate
        {
            get { return voucherDate; }
            set { this.ToChanged("voucherDate", voucherDate, value); voucherDate = value; }
        }
        public DateTime MadeDate
        {
            get { return madeDate; }
            set { this.ToChanged("madeDate", madeDate, value); madeDate = value; }
        }
        public string Maker
        {
            get { return maker; }
            set { this.ToChanged("maker", maker, value); maker = value; }
        }
        public string Auditor
        {
            get { return auditor; }
            set { this.ToChanged("auditor", auditor, value); auditor = value; }
        }
        public DateTime AuditedDate
        {
            get { return auditedDate; }
            set { this.ToChanged("auditedDate", auditedDate, value); auditedDate = value; }
        }
        public object MakerId
        {
            get { return makerId; }
            set { this.ToChanged("makerId", makerId, value); makerId = value; }
        }
        public object AuditorId
        {
            get { return auditorId; }
            set { this.ToChanged("auditorId", auditorId, value); auditorId = value; }
        }
        public string Reviser
        {
            get { return reviser; }
            set { this.ToChanged("reviser", reviser, value); reviser = value; }
        }
        public bool IsCarriedForwardOut
        {
            get { return isCarriedForwardOut; }
            set { this.ToChanged("isCarriedForwardOut", isCarriedForwardOut, value); isCarriedForwardOut = value; }
        }
        public bool IsCarriedForwardIn
        {
            get { return isCarriedForwardIn; }
            set { this.ToChanged("isCarriedForwardIn", isCarriedForwardIn, value); isCarriedForwardIn = value; }
        }
        public bool IsModifiedCode
        {
            get { return isModifiedCode; }
            set { this.ToChanged("isModifiedCode", isModifiedCode, value); isModifiedCode = value; }
        }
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
        public int PrintCount
        {
            get { return printCount; }
            set { this.ToChanged("printCount", printCount, value); printCount = value; }
        }
        /// <summary>
        /// The collection is exposed by reference, so adding to or removing from the returned list
        /// changes this DTO without going through ToChanged.
        /// </summary>
        public IList<IntegralForGiftDetailDTO> Details
        {
            get { return details; }
            set
            {
                // A null assignment is ignored and the current list stays in place. This keeps
                // details non-null for the getter and for the foreach in Clone.
                if (value != null)
                {
                    this.ToChanged("details", details, value);
                    details = value;
                }
            }
        }
        public object Idwarehouse
        {
            get { return idwarehouse; }
            set { this.ToChanged("idwarehouse", idwarehouse, value); idwarehouse = value; }
        }
        public WarehouseDTO Warehouse
        {
            get { return warehouse; }
            set { this.ToChanged("warehouse", warehouse, value); warehouse = value; }
        }
        public object Idstore
        {
            get { return idstore; }
            set { this.ToChanged("idstore", idstore, value); idstore = value; }
        }
        public StoreDTO Store
        {
            get { return store; }
            set { this.ToChanged("store", store, value); store = value; }
        }
        public object Idmember
        {
            get { return idmember; }
            set { this.ToChanged("idmember", idmember, value); idmember = value; }
        }
        public MemberDTO Member
        {
            get { return member; }
            set { this.ToChanged("member", member, value); member = value; }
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
        public object Idpartner
        {
            get { return idpartner; }
            set { this.ToChanged("idpartner", idpartner, value); idpartner = value; }
        }
        public PartnerDTO Partner
        {
            get { return partner; }
            set { this.ToChanged("partner", partner, value); partner = value; }
        }
        public object IdmarketingOrgan
        {
            get { return idmarketingOrgan; }
            set { this.ToChanged("idmarketingOrgan", idmarketingOrgan, value); idmarketingOrgan = value; }
        }
        public MarketingOrganDTO MarketingOrgan
        {
            get { return marketingOrgan; }
            set { this.ToChanged("marketingOrgan", marketingOrgan, value); marketingOrgan = value; }
        }

        /// <summary>
        /// Returns an object that the caller casts back to IntegralForGiftDTO. Nested DTOs and
        /// detail rows are copied through their own Clone overrides, so the copy shares no DTO
        /// instances with the source.
        /// </summary>
        public override object Clone()
        {
            var dto= new IntegralForGiftDTO();
            // RecordChange stays false while the copy is filled and is only given the source's
            // value at the end. The base-class assignments of ID, Name, Code and Ts therefore run
            // in that off state.
            dto.RecordChange = false;
            dto.ID = ID;
            dto.Name = Name;
            dto.Code = Code;
            dto.Ts = Ts;
            // Values are written straight into the backing fields instead of through the
            // properties, so filling the copy makes no ToChanged calls.
            dto.memberIntegral = memberIntegral;
            dto.thisTotalIntegral = thisTotalIntegral;
            dto.integralBalance = integralBalance;
            dto.autoOutStock = autoOutStock;
            // EnumItem values are assigned as-is, not cloned, so the copy refers to the same
            // EnumItem objects as the source.
            dto.outStockState = outStockState;
            dto.docNo = docNo;
            dto.docClass = docClass;
            dto.accountingPeriod = accountingPeriod;
            dto.docId = docId;
            dto.accountingYear = accountingYear;
            dto.voucherState = voucherState;
            dto.memo = memo;
            dto.voucherDate = voucherDate;
            dto.madeDate = madeDate;
            dto.maker = maker;
            dto.auditor = auditor;
            dto.auditedDate = auditedDate;
            // The maker and auditor keys are typed object and are copied by reference, like the
            // other key fields.
            dto.makerId = makerId;
            dto.auditorId = auditorId;
            dto.reviser = reviser;
            dto.isCarriedForwardOut = isCarriedForwardOut;
            dto.isCarriedForwardIn = isCarriedForwardIn;
            dto.isModifiedCode = isModifiedCode;
            dto.createdTime = createdTime;
            dto.sequenceNumber = sequenceNumber;
            dto.printCount = printCount;
            // Adds a clone of each source row to the copy's own list, which starts empty from the
            // field initializer. For example, a source with 3 detail rows gives a copy with 3
            // newly cloned rows in the same order.
            foreach(var item in details)
            {
                dto.details.Add(item.Clone() as IntegralForGiftDetailDTO);
            }
            // The key is always copied. The nested DTO is cloned only when present, otherwise it
            // stays at its default of null. A copy can therefore hold a key with no nested object,
            // exactly as the source did.
            dto.idwarehouse = idwarehouse;
            if (warehouse != null)
                dto.warehouse = warehouse.Clone() as WarehouseDTO;
            dto.idstore = idstore;
            if (store != null)
                dto.store = store.Clone() as StoreDTO;
            dto.idmarketingOrgan = idmarketingOrgan;
            if (marketingOrgan != null)
                dto.marketingOrgan = marketingOrgan.Clone() as MarketingOrganDTO;
            dto.idmember = idmember;
            if (member != null)
                dto.member = member.Clone() as MemberDTO;
            dto.idmemberType = idmemberType;
            if (memberType != null)
                dto.memberType = memberType.Clone() as MemberTypeDTO;
            dto.idpartner = idpartner;
            if (partner != null)
                dto.partner = partner.Clone() as PartnerDTO;
            // Copies the source's record of changed properties, so the clone reports the same
            // pending changes as the original and not an empty set.
            dto.ChangedProperty.AddRange(this.ChangedProperty);
            dto.DynamicPropertyKeys.AddRange(this.DynamicPropertyKeys);
            // Dynamic property keys and values are kept as two parallel lists copied in the same
            // order, so each key stays paired with the value at the same index.
            foreach (var item in this.DynamicPropertyValues)
            {
                // Values that implement ICloneable are copied. Any other value is added by
                // reference and is shared between source and clone.
                if (item is ICloneable)
                    dto.DynamicPropertyValues.Add(((ICloneable)item).Clone());
                else
                    dto.DynamicPropertyValues.Add(item);
            }
            // Restored last, after every field and list has been filled, so the copy tracks
            // changes only as the source did.
            dto.RecordChange = this.RecordChange;
            return dto;
        }
    }
}
