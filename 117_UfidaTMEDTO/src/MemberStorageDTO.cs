/*
 * Holds one member stored-value voucher as a change-tracked data transfer object. It carries
 * header values such as amounts and document and audit data, ids paired with related DTOs for
 * store, person, member, customer and marketing organ, and two child lists of storage rows and
 * settle rows. Each setter hands the base class's ToChanged the field's name, its old value and
 * the new value, then stores the new value; the two list setters first ignore null.
 * PrintSettleStyle is rebuilt on every read from the settle rows into one printable block of text.
 * Clone builds a new instance field by field, clones related DTOs and child rows, then copies the
 * base change list and dynamic properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DR.DTO;

namespace Ufida.T.ME.DTO
{
    /// <summary>
    /// Serializable covers every instance field, including both child lists and all related DTOs,
    /// so adding a field whose type binary serialization cannot handle would make serializing this
    /// voucher fail.
    /// </summary>
    [Serializable]
    public class MemberStorageDTO : EAP.Domains.DTO
    {
        /// <summary>
        /// Starts as an empty list, and the StorageDetails setter ignores null, so this field is
        /// never null; Clone and the getter's callers rely on that when they enumerate it without a
        /// check.
        /// </summary>
        private IList<MemberStorageDetailDTO> storageDetails = new List<MemberStorageDetailDTO>();

        /// <summary>
        /// Follows the same never-null rule as storageDetails; PrintSettleStyle and Clone both
        /// enumerate this list directly.
        /// </summary>
        private IList<MemberStorageMutiSettleDetailDTO> storageMutiSettleDetails = new List<MemberStorageMutiSettleDetailDTO>();

        private string cardCode;
        public string CardCode
        {
            get { return this.cardCode; }
            set
            {
                // ToChanged is called before the assignment so it still sees the old value;
                // reversing the two lines would pass the new value as both old and new. Every
                // setter below uses the same order.
                this.ToChanged("cardCode", this.cardCode, value);
                this.cardCode = value;
            }
        }
        /// <summary>
        /// Nullable, so a quantity that was never set reads null rather than 0, and Clone carries
        /// null over as it is.
        /// </summary>
        private decimal? memberQuantity;
        public decimal? MemberQuantity
        {
            get { return this.memberQuantity; }
            set
            {
                this.ToChanged("memberQuantity", this.memberQuantity, value);
                this.memberQuantity = value;
            }
        }
        private decimal? storageAmount;
        public decimal? StorageAmount
        {
            get { return this.storageAmount; }
            set
            {
                this.ToChanged("storageAmount", this.storageAmount, value);
                this.storageAmount = value;
            }
        }
        private decimal? singleStorageAmount;
        public decimal? SingleStorageAmount
        {
            get { return this.singleStorageAmount; }
            set
            {
                this.ToChanged("singleStorageAmount", this.singleStorageAmount, value);
                this.singleStorageAmount = value;
            }
        }
        /// <summary>
        /// EnumItem values are stored as given; Clone assigns the same value to the copy instead of
        /// cloning it.
        /// </summary>
        private EnumItem postState;
        public EnumItem PostState
        {
            get { return this.postState; }
            set
            {
                this.ToChanged("postState", this.postState, value);
                this.postState = value;
            }
        }

        private string docNo;
        public string DocNo
        {
            get { return this.docNo; }
            set
            {
                this.ToChanged("docNo", this.docNo, value);
                this.docNo = value;
            }
        }
        private string docClass;
        public string DocClass
        {
            get { return this.docClass; }
            set
            {
                this.ToChanged("docClass", this.docClass, value);
                this.docClass = value;
            }
        }
        /// <summary>
        /// Plain int, so an unset period reads 0, not null; AccountingYear, SequenceNumber,
        /// PrintCount and UID behave the same way.
        /// </summary>
        private int accountingPeriod;
        public int AccountingPeriod
        {
            get { return this.accountingPeriod; }
            set
            {
                this.ToChanged("accountingPeriod", this.accountingPeriod, value);
                this.accountingPeriod = value;
            }
        }
        private string docId;
        public string DocId
        {
            get { return this.docId; }
            set
            {
                this.ToChanged("docId", this.docId, value);
                this.docId = value;
            }
        }
        private int accountingYear;
        public int AccountingYear
        {
            get { return this.accountingYear; }
            set
            {
                this.ToChanged("accountingYear", this.accountingYear, value);
                this.accountingYear = value;
            }
        }
        private EnumItem voucherState;
        public EnumItem VoucherState
        {
            get { return this.voucherState; }
            set
            {
                this.ToChanged("voucherState", this.voucherState, value);
                this.voucherState = value;
            }
        }
        private string memo;
        public string Memo
        {
            get { return this.memo; }
            set
            {
                this.ToChanged("memo", this.memo, value);
                this.memo = value;
            }
        }
        /// <summary>
        /// Non-nullable, so a voucher date that was never set reads as DateTime.MinValue; MadeDate,
        /// AuditedDate and CreatedTime behave the same way.
        /// </summary>
        private DateTime voucherDate;
        public DateTime VoucherDate
        {
            get { return this.voucherDate; }
            set
            {
                this.ToChanged("voucherDate", this.voucherDate, value);
                this.voucherDate = value;
            }
        }
        private DateTime madeDate;
        public DateTime MadeDate
        {
            get { return this.madeDate; }
            set
            {
                this.ToChanged("madeDate", this.madeDate, value);
                this.madeDate = value;
            }
        }
        private string maker;
        public string Maker
        {
            get { return this.maker; }
            set
            {
                this.ToChanged("maker", this.maker, value);
                this.maker = value;
            }
        }
        private string auditor;
        public string Auditor
        {
            get { return this.auditor; }
            set
            {
                this.ToChanged("auditor", this.auditor, value);
                this.auditor = value;
            }
        }
        private DateTime auditedDate;
        public DateTime AuditedDate
        {
            get { return this.auditedDate; }
            set
            {
                this.ToChanged("auditedDate", this.auditedDate, value);
                this.auditedDate = value;
            }
        }
        /// <summary>
        /// Typed as object, so it holds whatever key value the caller assigns; Clone copies the
        /// reference without cloning it, as it does for every other id field here.
        /// </summary>
        private object makerId;
        public object MakerId
        {
            get { return this.makerId; }
            set
            {
                this.ToChanged("makerId", this.makerId, value);
                this.makerId = value;
            }
        }
        private object auditorId;
        public object AuditorId
        {
            get { return this.auditorId; }
            set
            {
                this.ToChanged("auditorId", this.auditorId, value);
                this.auditorId = value;
            }
        }
        private string reviser;
        public string Reviser
        {
            get { return this.reviser; }
            set
            {
                this.ToChanged("reviser", this.reviser, value);
                this.reviser = value;
            }
        }
        /// <summary>
        /// Defaults to false until set; Clone copies all three flags directly.
        /// </summary>
        private bool isCarriedForwardOut;
        public bool IsCarriedForwardOut
        {
            get { return this.isCarriedForwardOut; }
            set
            {
                this.ToChanged("isCarriedForwardOut", this.isCarriedForwardOut, value);
                this.isCarriedForwardOut = value;
            }
        }
        private bool isCarriedForwardIn;
        public bool IsCarriedForwardIn
        {
            get { return this.isCarriedForwardIn; }
            set
            {
                this.ToChanged("isCarriedForwardIn", this.isCarriedForwardIn, value);
                this.isCarriedForwardIn = value;
            }
        }
        private bool isModifiedCode;
        public bool IsModifiedCode
        {
            get { return this.isModifiedCode; }
            set
            {
                this.ToChanged("isModifiedCode", this.isModifiedCode, value);
                this.isModifiedCode = value;
            }
        }
        private DateTime createdTime;
        public DateTime CreatedTime
        {
            get { return this.createdTime; }
            set
            {
                this.ToChanged("createdTime", this.createdTime, value);
                this.createdTime = value;
            }
        }
        private int sequenceNumber;
        public int SequenceNumber
        {
            get { return this.sequenceNumber; }
            set
            {
                this.ToChanged("sequenceNumber", this.sequenceNumber, value);
                this.sequenceNumber = value;
            }
        }
        /// <summary>
        /// The id and the Store object below sit in separate fields with separate setters, and
        /// neither setter touches the other, so code that replaces the store must set both to keep
        /// them matching.
        /// </summary>
        private object idstore;
        public object Idstore
        {
            get { return this.idstore; }
            set
            {
                this.ToChanged("idstore", this.idstore, value);
                this.idstore = value;
            }
        }

        /// <summary>
        /// Clone copies this by calling StoreDTO.Clone when it is not null, so the copy gets its
        /// own StoreDTO instance.
        /// </summary>
        private StoreDTO store;
        public StoreDTO Store
        {
            get { return this.store; }
            set
            {
                this.ToChanged("store", this.store, value);
                this.store = value;
            }
        }
        private object idPerson;
        public object IdPerson
        {
            get { return this.idPerson; }
            set
            {
                this.ToChanged("idPerson", this.idPerson, value);
                this.idPerson = value;
            }
        }

        private PersonDTO person;
        public PersonDTO Person
        {
            get { return this.person; }
            set
            {
                this.ToChanged("person", this.person, value);
                this.person = value;
            }
        }
        private EnumItem dataSource;
        public EnumItem DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.ToChanged("dataSource", this.dataSource, value);
                this.dataSource = value;
            }
        }
        private string posCode;
        public string PosCode
        {
            get { return this.posCode; }
            set
            {
                this.ToChanged("posCode", this.posCode, value);
                this.posCode = value;
            }
        }
        private string shiftVoucherCode;
        public string ShiftVoucherCode
        {
            get { return this.shiftVoucherCode; }
            set
            {
                this.ToChanged("shiftVoucherCode", this.shiftVoucherCode, value);
                this.shiftVoucherCode = value;
            }
        }
        private string dayVoucherCode;
        public string DayVoucherCode
        {
            get { return this.dayVoucherCode; }
            set
            {
                this.ToChanged("dayVoucherCode", this.dayVoucherCode, value);
                this.dayVoucherCode = value;
            }
        }
        private EnumItem reconciliationStatus;
        public EnumItem ReconciliationStatus
        {
            get { return this.reconciliationStatus; }
            set
            {
                this.ToChanged("reconciliationStatus", this.reconciliationStatus, value);
                this.reconciliationStatus = value;
            }
        }

        private object idShiftVoucher;
        public object IdShiftVoucher
        {
            get { return this.idShiftVoucher; }
            set
            {
                this.ToChanged("idShiftVoucher", this.idShiftVoucher, value);
                this.idShiftVoucher = value;
            }
        }
        private object idDailyDetailVoucher;
        public object IdDailyDetailVoucher
        {
            get { return this.idDailyDetailVoucher; }
            set
            {
                this.ToChanged("idDailyDetailVoucher", this.idDailyDetailVoucher, value);
                this.idDailyDetailVoucher = value;
            }
        }
        private object idmember;
        public object Idmember
        {
            get { return this.idmember; }
            set
            {
                this.ToChanged("idmember", this.idmember, value);
                this.idmember = value;
            }
        }

        /// <summary>
        /// Kept apart from IntegralMember; if both hold the same MemberDTO instance, Clone clones
        /// it twice, and the copy ends up with two separate objects.
        /// </summary>
        private MemberDTO member;
        public MemberDTO Member
        {
            get { return this.member; }
            set
            {
                this.ToChanged("member", this.member, value);
                this.member = value;
            }
        }
        private decimal? integral;
        public decimal? Integral
        {
            get { return this.integral; }
            set
            {
                this.ToChanged("integral", this.integral, value);
                this.integral = value;
            }
        }
        private object idIntegralMember;
        public object IdIntegralMember
        {
            get { return this.idIntegralMember; }
            set
            {
                this.ToChanged("idIntegralMember", this.idIntegralMember, value);
                this.idIntegralMember = value;
            }
        }

        private MemberDTO integralMember;
        public MemberDTO IntegralMember
        {
            get { return this.integralMember; }
            set
            {
                this.ToChanged("integralMember", this.integralMember, value);
                this.integralMember = value;
            }
        }
        private object idcustomer;
        public object Idcustomer
        {
            get { return this.idcustomer; }
            set
            {
                this.ToChanged("idcustomer", this.idcustomer, value);
                this.idcustomer = value;
            }
        }

        /// <summary>
        /// As with Member and IntegralMember, Customer and SettleCustomer are cloned one at a time,
        /// so a single shared PartnerDTO becomes two objects in a copy.
        /// </summary>
        private PartnerDTO customer;
        public PartnerDTO Customer
        {
            get { return this.customer; }
            set
            {
                this.ToChanged("customer", this.customer, value);
                this.customer = value;
            }
        }
        private object idsettleCustomer;
        public object IdsettleCustomer
        {
            get { return this.idsettleCustomer; }
            set
            {
                this.ToChanged("idsettleCustomer", this.idsettleCustomer, value);
                this.idsettleCustomer = value;
            }
        }

        private PartnerDTO settleCustomer;
        public PartnerDTO SettleCustomer
        {
            get { return this.settleCustomer; }
            set
            {
                this.ToChanged("settleCustomer", this.settleCustomer, value);
                this.settleCustomer = value;
            }
        }
        /// <summary>
        /// The getter returns the live list, so rows added or removed through it change this DTO
        /// without any call to ToChanged.
        /// </summary>
        public IList<MemberStorageDetailDTO> StorageDetails
        {
            get
            {
                return this.storageDetails;
            }
            set
            {
                // A null assignment is dropped silently, without calling ToChanged, which keeps
                // the list non-null.
                if (value == null)
                {
                    return;
                }
                // The list is stored by reference, so later edits the caller makes to the assigned
                // list appear here as well.
                this.ToChanged("storageDetails", this.storageDetails, value);
                this.storageDetails = value;
            }
        }
        public IList<MemberStorageMutiSettleDetailDTO> StorageMutiSettleDetails
        {
            get
            {
                return this.storageMutiSettleDetails;
            }
            set
            {
                // Uses the same null guard as StorageDetails; keeping this list non-null lets
                // PrintSettleStyle and Clone enumerate it without a null check.
                if (value == null)
                {
                    return;
                }
                this.ToChanged("storageMutiSettleDetails", this.storageMutiSettleDetails, value);
                this.storageMutiSettleDetails = value;
            }
        }
        private int printCount;
        public int PrintCount
        {
            get { return this.printCount; }
            set
            {
                this.ToChanged("printCount", this.printCount, value);
                this.printCount = value;
            }
        }

        private string externalCode;
        public string ExternalCode
        {
            get { return this.externalCode; }
            set
            {
                this.ToChanged("externalCode", this.externalCode, value);
                this.externalCode = value;
            }
        }
        private object idmarketingOrgan;
        public object IdmarketingOrgan
        {
            get { return this.idmarketingOrgan; }
            set
            {
                this.ToChanged("idmarketingOrgan", this.idmarketingOrgan, value);
                this.idmarketingOrgan = value;
            }
        }

        private MarketingOrganDTO marketingOrgan;
        public MarketingOrganDTO MarketingOrgan
        {
            get { return this.marketingOrgan; }
            set
            {
                this.ToChanged("marketingOrgan", this.marketingOrgan, value);
                this.marketingOrgan = value;
            }
        }

        /// <summary>
        /// Kept as text, while AuditedDate holds a DateTime; setting either one leaves the other
        /// unchanged.
        /// </summary>
        private string auditedTime;

        public string AuditedTime
        {
            get { return this.auditedTime; }
            set
            {
                this.ToChanged("auditedTime", this.auditedTime, value);
                this.auditedTime = value;
            }
        }

        private int uid;
        public int UID
        {
            get
            {
                return uid;
            }
            set
            {
                // The key given to ToChanged is the field name "uid", not the property name UID,
                // matching the camel-case field names every setter here passes.
                this.ToChanged("uid", this.uid, value);
                this.uid = value;
            }
        }
        /// <summary>
        /// Holds the text from the last read of PrintSettleStyle or the last value set through it;
        /// the getter overwrites it on every read, so a copy made by Clone produces its text from
        /// its own cloned settle rows.
        /// </summary>
        private string printSettleStyle;
        /// <summary>
        /// 打印字段：多方式储值结算明细汇总
        /// </summary>
        public string PrintSettleStyle
        {
            get
            {
                // Builds one line for each settle row that has a settle style, in list order: the
                // style's Name, a full-width colon, then the amount with two decimals.
                StringBuilder sb = new StringBuilder();
                foreach (MemberStorageMutiSettleDetailDTO str in this.StorageMutiSettleDetails)
                {
                    // Rows without a settle style add nothing, so an empty list, or a list holding
                    // only such rows, yields an empty string.
                    if (str.SettleStyle != null)
                    {
                        sb.Append(str.SettleStyle.Name);
                        sb.Append("：");
                        // A null amount prints as 0.00; otherwise the format "f2" gives two
                        // decimals using the current culture's decimal separator, so 12.5 prints
                        // as 12.50.
                        sb.Append(str.StorageAmount.HasValue ? str.StorageAmount.Value.ToString("f2") : "0.00");
                        // AppendLine adds Environment.NewLine after every printed row; rows named
                        // Cash with 100 and Card with a null amount give "Cash：100.00", a line
                        // break, "Card：0.00" and a final line break.
                        sb.AppendLine();
                    }
                }
                // The result is written to the field on every read, replacing anything assigned
                // through the setter, so the printed text always follows the current settle rows.
                printSettleStyle = sb.ToString();
                return printSettleStyle;
            }
            // The old value passed to ToChanged is whatever the field last held, which may be text
            // built by the last read rather than a value set here.
            set { this.ToChanged("printSettleStyle", this.printSettleStyle, value); printSettleStyle = value; }
        }

        /// <summary>
        /// 储值办理机构
        /// </summary>
        private string agency;
        /// <summary>
        /// 储值办理机构
        /// </summary>
        public string Agency
        {
            get { return this.agency; }

            set
            {
                this.ToChanged("agency", this.agency, value);
                this.agency = value;
            }
        }

        /// <summary>
        /// 储值办理机构ID
        /// </summary>
        private object agencyId;
        /// <summary>
        /// 储值办理机构ID
        /// </summary>
        public object AgencyId
        {
            get
            {
                return agencyId;
            }
            set
            {
                this.ToChanged("agencyId", this.agencyId, value);
                this.agencyId = value;
            }
        }

        /// <summary>
        /// Builds the copy by writing private fields directly instead of going through the setters,
        /// so none of these copies calls ToChanged. Related DTOs, storage rows and settle rows are
        /// cloned, while ids, strings, numbers, dates and EnumItem values are assigned as they are.
        /// </summary>
        public override object Clone()
        {
            MemberStorageDTO newObj = new MemberStorageDTO();
            // RecordChange is switched off on the copy before ID, Name, Code and Ts are set
            // through their properties, and it is set to the source's value only at the end.
            newObj.RecordChange = false;
            // From the base type, only these four members, the changed-property list and the
            // dynamic properties are copied.
            newObj.ID = base.ID;
            newObj.Name = base.Name;
            newObj.Code = base.Code;
            newObj.Ts = base.Ts;
            newObj.auditedTime = this.auditedTime;
            newObj.cardCode = this.cardCode;
            newObj.memberQuantity = this.memberQuantity;
            newObj.storageAmount = this.storageAmount;
            newObj.singleStorageAmount = this.singleStorageAmount;
            newObj.integral = this.integral;

            newObj.postState = this.postState;

            newObj.docNo = this.docNo;
            newObj.docClass = this.docClass;
            newObj.accountingPeriod = this.accountingPeriod;
            newObj.docId = this.docId;
            newObj.accountingYear = this.accountingYear;
            newObj.voucherState = this.voucherState;

            newObj.memo = this.memo;
            newObj.voucherDate = this.voucherDate;
            newObj.madeDate = this.madeDate;
            newObj.maker = this.maker;
            newObj.auditor = this.auditor;
            newObj.auditedDate = this.auditedDate;
            newObj.makerId = this.makerId;
            newObj.auditorId = this.auditorId;
            newObj.reviser = this.reviser;
            newObj.isCarriedForwardOut = this.isCarriedForwardOut;
            newObj.isCarriedForwardIn = this.isCarriedForwardIn;
            newObj.isModifiedCode = this.isModifiedCode;

            newObj.createdTime = this.createdTime;
            newObj.sequenceNumber = this.sequenceNumber;
            newObj.idstore = this.idstore;
            newObj.printCount = this.printCount;
            newObj.externalCode = this.externalCode;
            newObj.shiftVoucherCode = this.shiftVoucherCode;
            newObj.dayVoucherCode = this.dayVoucherCode;
            newObj.dataSource = this.dataSource;

            newObj.reconciliationStatus = this.reconciliationStatus;
            newObj.posCode = this.posCode;
            newObj.idShiftVoucher = this.idShiftVoucher;
            newObj.idDailyDetailVoucher = this.idDailyDetailVoucher;
            newObj.uid = this.uid;
            // Each related DTO is cloned only when it is not null, so a missing link stays null in
            // the copy, while the matching id field is still copied.
            if (this.store != null)
            {
                newObj.store = (StoreDTO)this.store.Clone();
            }
            newObj.idmember = this.idmember;
            if (this.member != null)
            {
                newObj.member = (MemberDTO)this.member.Clone();
            }
            newObj.idIntegralMember = this.idIntegralMember;
            if (this.integralMember != null)
            {
                newObj.integralMember = (MemberDTO)this.integralMember.Clone();
            }
            newObj.idPerson = this.idPerson;
            if (this.person != null)
            {
                newObj.person = (PersonDTO)this.person.Clone();
            }
            newObj.idmarketingOrgan = this.idmarketingOrgan;
            if (this.marketingOrgan != null)
            {
                newObj.marketingOrgan = (MarketingOrganDTO)this.marketingOrgan.Clone();
            }

            newObj.idcustomer = this.idcustomer;
            if (this.customer != null)
            {
                newObj.customer = (PartnerDTO)this.customer.Clone();
            }

            newObj.idsettleCustomer = this.idsettleCustomer;
            if (this.settleCustomer != null)
            {
                newObj.settleCustomer = (PartnerDTO)this.settleCustomer.Clone();
            }

            // Rows are added to the copy's own lists, which start empty from their initializers,
            // and each row is cloned, so the two vouchers share no row objects.
            foreach (MemberStorageDetailDTO item in this.storageDetails)
            {
                newObj.storageDetails.Add((MemberStorageDetailDTO)item.Clone());
            }

            foreach (MemberStorageMutiSettleDetailDTO mut in this.storageMutiSettleDetails)
            {
                newObj.storageMutiSettleDetails.Add((MemberStorageMutiSettleDetailDTO)mut.Clone());
            }


            // The source's changed-property entries are appended to the copy's list, so the copy
            // holds the same entries even though its fields were filled without setters.
            newObj.ChangedProperty.AddRange(base.ChangedProperty);
            newObj.DynamicPropertyKeys.AddRange(base.DynamicPropertyKeys);
            // Dynamic values are appended in the same order as their keys; values that implement
            // ICloneable are cloned, and the rest are shared with the source.
            foreach (Object item in base.DynamicPropertyValues)
            {
                if (item is ICloneable)
                {
                    newObj.DynamicPropertyValues.Add(((ICloneable)item).Clone());
                }
                else
                {
                    newObj.DynamicPropertyValues.Add(item);
                }
            }
            // Restored only after every other copy step, so the copy ends with the same
            // RecordChange setting as the source.
            newObj.RecordChange = base.RecordChange;
            // Written directly after RecordChange is restored; as plain field writes they still
            // call no ToChanged.
            newObj.agency = this.agency;
            newObj.agencyId = this.agencyId;
            return newObj;
        }

    }
}
