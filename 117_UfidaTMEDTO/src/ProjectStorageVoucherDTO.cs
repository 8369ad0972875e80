/*
 * Holds one voucher record for transfer between layers: header dates, amounts, codes and flags,
 * references to related records (store, member, service package, marketing organ, customers,
 * retail, receipt/payment), and two lists of detail rows. Each related record has its own id and,
 * for several, a name or code; setting one of these never updates the others. Every setter passes
 * its field name, the old value and the new value to ToChanged, which is inherited from the base
 * DTO, and then stores the value. Some getters fill an empty name or id from the linked object and
 * keep it, and two string getters build their result from the detail lists. Clone builds a copy by
 * writing fields directly, clones the linked objects and every detail row, then copies the base
 * class's change and dynamic-property lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.ARAP.DTO;
using Ufida.T.RE.DTO;
using Ufida.T.EAP.Utils;

namespace Ufida.T.ME.DTO {
	/// <summary>
	/// Binary serialization of this type also needs every referenced DTO type and detail row type
	/// to be serializable, because all of them are held in instance fields.
	/// </summary>
	[Serializable]
	public class ProjectStorageVoucherDTO : EAP.Domains.DTO {
		#region Costructors

		#endregion
		#region Properties

		private DateTime voucherDate;
		public DateTime VoucherDate {
			get {
				return voucherDate;
			}
			set { 	 
                // ToChanged runs before the assignment so it gets the value being replaced. If the
                // two lines were swapped, old and new would be the same. The other setters follow
                // the same order, and each passes its backing field's name.
                ToChanged("voucherDate", this.voucherDate, value);
				voucherDate = value; 
			}
		}

		private DateTime createdTime;
		public DateTime CreatedTime {
			get {
				return createdTime;
			}
			set { 	 
                ToChanged("createdTime", this.createdTime, value);
				createdTime = value; 
			}
		}

		private StoreDTO store;
		public StoreDTO Store {
			get {
				return store;
			}
			set {
                ToChanged("store", this.store, value);
				store = value; 
			}
		}

		/// <summary>
		/// IdStore and Store are independent. Setting Store leaves this id as it was, and setting
		/// the id loads no StoreDTO, so callers must keep the two consistent themselves.
		/// </summary>
		private object idstore;
		public object IdStore {
			get {
				return idstore;
			}
			set { 	 
                ToChanged("idstore", this.idstore, value);
				idstore = value; 
			}
		}

		private string storeName;
		public string StoreName {
			get {
                // When the stored name is null or empty and Store is set, Store.Name is written
                // into the field without calling ToChanged. For example, "" with Store.Name
                // "North" returns "North", and later reads keep returning "North" even if Store is
                // replaced. A non-empty stored name always wins over Store.Name.
                storeName = string.IsNullOrEmpty(storeName) ? (this.Store != null ? this.Store.Name : storeName) : storeName;
				return storeName;
			}
			set { 	 
                ToChanged("storeName", this.storeName, value);
				storeName = value; 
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

		private object idMember;
		public object IdMember {
			get {
				return idMember;
			}
			set { 	 
                ToChanged("idMember", this.idMember, value);
				idMember = value; 
			}
		}

		private object idMemberType;
		public object IdMemberType {
			get {
                // The member type id is derived only while the field is null and both Member and
                // Member.MemberType exist. The derived ID is then kept in the field, bypassing
                // ToChanged, so a later change of Member does not refresh it.
                idMemberType = idMemberType == null && this.Member != null && this.Member.MemberType != null ? this.Member.MemberType.ID : idMemberType;
				return idMemberType;
			}
			set { 	 
                ToChanged("idMemberType", this.idMemberType, value);
				idMemberType = value; 
			}
		}

		private string memberName;
		public string MemberName {
			get {
                // This uses the same rule as StoreName: an empty or null name falls back to
                // Member.Name and is kept. If Member is null, the stored value (possibly null or
                // empty) is returned.
                memberName = string.IsNullOrEmpty(memberName) ? (this.Member != null ? this.Member.Name : memberName) : memberName;
				return memberName;
			}
			set { 	 
                ToChanged("memberName", this.memberName, value);
				memberName = value; 
			}
		}

		private ServiceProjectPackageDTO serviceClass;
		public ServiceProjectPackageDTO ServiceClass {
			get {
				return serviceClass;
			}
			set {
                ToChanged("serviceClass", this.serviceClass, value);
				serviceClass = value; 
			}
		}

		private object idServiceClass;
		public object IdServiceClass {
			get {
				return idServiceClass;
			}
			set { 	 
                ToChanged("idServiceClass", this.idServiceClass, value);
				idServiceClass = value; 
			}
		}

		private string serviceClassName;
		public string ServiceClassName {
			get {
                // An empty or null service class name is filled from ServiceClass.Name and kept in
                // the field. If no ServiceClass is set, whatever is stored is returned unchanged.
                serviceClassName = string.IsNullOrEmpty(serviceClassName) ? (this.ServiceClass != null ? this.ServiceClass.Name : serviceClassName) : serviceClassName;
				return serviceClassName;
			}
			set { 	 
                ToChanged("serviceClassName", this.serviceClassName, value);
				serviceClassName = value; 
			}
		}

		/// <summary>
		/// Nullable, so an unset amount stays null instead of 0. PrintSettleStyle applies the same
		/// rule to each settlement row and prints a null amount as "0.00".
		/// </summary>
		private decimal? storageAmount;
		public decimal? StorageAmount {
			get {
				return storageAmount;
			}
			set { 	 
                ToChanged("storageAmount", this.storageAmount, value);
				storageAmount = value; 
			}
		}

		private DateTime effectiveDate;
		public DateTime EffectiveDate {
			get {
				return effectiveDate;
			}
			set { 	 
                ToChanged("effectiveDate", this.effectiveDate, value);
				effectiveDate = value; 
			}
		}

		private DateTime expirationDate;
		public DateTime ExpirationDate {
			get {
				return expirationDate;
			}
			set { 	 
                ToChanged("expirationDate", this.expirationDate, value);
				expirationDate = value; 
			}
		}

		private EnumItem dataSource;
		public EnumItem DataSource {
			get {
				return dataSource;
			}
			set { 	 
                ToChanged("dataSource", this.dataSource, value);
				dataSource = value; 
			}
		}

		private string posCode;
		public string PosCode {
			get {
				return posCode;
			}
			set { 	 
                ToChanged("posCode", this.posCode, value);
				posCode = value; 
			}
		}

		private string shiftVoucherCode;
		public string ShiftVoucherCode {
			get {
				return shiftVoucherCode;
			}
			set { 	 
                ToChanged("shiftVoucherCode", this.shiftVoucherCode, value);
				shiftVoucherCode = value; 
			}
		}

		private string dayVoucherCode;
		public string DayVoucherCode {
			get {
				return dayVoucherCode;
			}
			set { 	 
                ToChanged("dayVoucherCode", this.dayVoucherCode, value);
				dayVoucherCode = value; 
			}
		}

		private decimal? points;
		public decimal? Points {
			get {
				return points;
			}
			set { 	 
                ToChanged("points", this.points, value);
				points = value; 
			}
		}

		private string maker;
		public string Maker {
			get {
				return maker;
			}
			set { 	 
                ToChanged("maker", this.maker, value);
				maker = value; 
			}
		}

		private object makerId;
		public object MakerId {
			get {
				return makerId;
			}
			set { 	 
                ToChanged("makerId", this.makerId, value);
				makerId = value; 
			}
		}

		private DateTime madeDate;
		public DateTime MadeDate {
			get {
				return madeDate;
			}
			set { 	 
                ToChanged("madeDate", this.madeDate, value);
				madeDate = value; 
			}
		}

		private MarketingOrganDTO marketingOrgan;
		public MarketingOrganDTO MarketingOrgan {
			get {
				return marketingOrgan;
			}
			set {
                ToChanged("marketingOrgan", this.marketingOrgan, value);
				marketingOrgan = value; 
			}
		}

		private object idMarketingOrgan;
		public object IdMarketingOrgan {
			get {
				return idMarketingOrgan;
			}
			set { 	 
                ToChanged("idMarketingOrgan", this.idMarketingOrgan, value);
				idMarketingOrgan = value; 
			}
		}

		private DateTime auditedDate;
		public DateTime AuditedDate {
			get {
				return auditedDate;
			}
			set { 	 
                ToChanged("auditedDate", this.auditedDate, value);
				auditedDate = value; 
			}
		}

		private string auditor;
		public string Auditor {
			get {
				return auditor;
			}
			set { 	 
                ToChanged("auditor", this.auditor, value);
				auditor = value; 
			}
		}

		private object auditorId;
		public object AuditorId {
			get {
				return auditorId;
			}
			set { 	 
                ToChanged("auditorId", this.auditorId, value);
				auditorId = value; 
			}
		}

		private string memo;
		public string Memo {
			get {
				return memo;
			}
			set { 	 
                ToChanged("memo", this.memo, value);
				memo = value; 
			}
		}

		private int printCount;
		public int PrintCount {
			get {
				return printCount;
			}
			set { 	 
                ToChanged("printCount", this.printCount, value);
				printCount = value; 
			}
		}

		private bool isCarriedForwardIn;
		public bool IsCarriedForwardIn {
			get {
				return isCarriedForwardIn;
			}
			set { 	 
                ToChanged("isCarriedForwardIn", this.isCarriedForwardIn, value);
				isCarriedForwardIn = value; 
			}
		}

		private bool isCarriedForwardOut;
		public bool IsCarriedForwardOut {
			get {
				return isCarriedForwardOut;
			}
			set { 	 
                ToChanged("isCarriedForwardOut", this.isCarriedForwardOut, value);
				isCarriedForwardOut = value; 
			}
		}

		private bool isModifiedCode;
		public bool IsModifiedCode {
			get {
				return isModifiedCode;
			}
			set { 	 
                ToChanged("isModifiedCode", this.isModifiedCode, value);
				isModifiedCode = value; 
			}
		}

		private EnumItem voucherState;
		public EnumItem VoucherState {
			get {
				return voucherState;
			}
			set { 	 
                ToChanged("voucherState", this.voucherState, value);
				voucherState = value; 
			}
		}

		private string reviser;
		public string Reviser {
			get {
				return reviser;
			}
			set { 	 
                ToChanged("reviser", this.reviser, value);
				reviser = value; 
			}
		}

		private object reviserId;
		public object ReviserId {
			get {
				return reviserId;
			}
			set { 	 
                ToChanged("reviserId", this.reviserId, value);
				reviserId = value; 
			}
		}

		private object idcustomer;
		public object Idcustomer {
			get {
				return idcustomer;
			}
			set { 	 
                ToChanged("idcustomer", this.idcustomer, value);
				idcustomer = value; 
			}
		}

		private PartnerDTO customer;
		public PartnerDTO Customer {
			get {
				return customer;
			}
			set {
                ToChanged("customer", this.customer, value);
				customer = value; 
			}
		}

		private object idsettleCustomer;
		public object IdsettleCustomer {
			get {
				return idsettleCustomer;
			}
			set { 	 
                ToChanged("idsettleCustomer", this.idsettleCustomer, value);
				idsettleCustomer = value; 
			}
		}

		private PartnerDTO settleCustomer;
		public PartnerDTO SettleCustomer {
			get {
				return settleCustomer;
			}
			set {
                ToChanged("settleCustomer", this.settleCustomer, value);
				settleCustomer = value; 
			}
		}

		private RetailDTO retail;
		public RetailDTO Retail {
			get {
				return retail;
			}
			set {
                ToChanged("retail", this.retail, value);
				retail = value; 
			}
		}

		private object idRetail;
		public object IdRetail {
			get {
				return idRetail;
			}
			set { 	 
                ToChanged("idRetail", this.idRetail, value);
				idRetail = value; 
			}
		}

		private string retailCode;
		public string RetailCode {
			get {
				return retailCode;
			}
			set { 	 
                ToChanged("retailCode", this.retailCode, value);
				retailCode = value; 
			}
		}

		private ArapReceivePaymentDTO arapReceivePayment;
		public ArapReceivePaymentDTO ArapReceivePayment {
			get {
				return arapReceivePayment;
			}
			set {
                ToChanged("arapReceivePayment", this.arapReceivePayment, value);
				arapReceivePayment = value; 
			}
		}

		private object idArapReceivePayment;
		public object IdArapReceivePayment {
			get {
				return idArapReceivePayment;
			}
			set { 	 
                ToChanged("idArapReceivePayment", this.idArapReceivePayment, value);
				idArapReceivePayment = value; 
			}
		}

		private string arapReceivePaymentCode;
		public string ArapReceivePaymentCode {
			get {
				return arapReceivePaymentCode;
			}
			set { 	 
                ToChanged("arapReceivePaymentCode", this.arapReceivePaymentCode, value);
				arapReceivePaymentCode = value; 
			}
		}

		private string externalCode;
		public string ExternalCode {
			get {
				return externalCode;
			}
			set { 	 
                ToChanged("externalCode", this.externalCode, value);
				externalCode = value; 
			}
		}
		
		/// <summary>
		/// The list starts empty, and the setter refuses null, so Details is never null and can be
		/// enumerated without a check, as PersonName and Clone do.
		/// </summary>
		private IList<ProjectStorageVoucherProjectDetailDTO> details = new List<ProjectStorageVoucherProjectDetailDTO>();
        public IList<ProjectStorageVoucherProjectDetailDTO> Details {
			get {
				return details;
			}
			set {
				// A null assignment is ignored silently: the current list is kept and ToChanged is
				// not called.
				if (value == null) {
					return;
				}
                ToChanged("details", this.details, value);
				details = value;
			}
		}
       
		/// <summary>
		/// Same rule as Details: the list starts empty and a null assignment leaves the current
		/// list in place.
		/// </summary>
		private IList<ProjectStorageVoucherMutiSettleDetailDTO> storageMutiSettleDetails = new List<ProjectStorageVoucherMutiSettleDetailDTO>();
		public IList<ProjectStorageVoucherMutiSettleDetailDTO> StorageMutiSettleDetails {
			get {
				return storageMutiSettleDetails;
			}
			set {
				if (value == null) {
					return;
				}
                ToChanged("storageMutiSettleDetails", this.storageMutiSettleDetails, value);
				storageMutiSettleDetails = value;
			}
		}

		private string printSettleStyle;
		public string PrintSettleStyle {
		  get{
		            // The text is rebuilt from storageMutiSettleDetails on every read. Rows whose
		            // SettleStyle is null are skipped, and each other row gives one line of its
		            // name, a full-width colon and its amount with two decimals. For example, a
		            // row with name "Cash" and amount 12.5 gives "Cash：12.50" plus a newline, and
		            // an empty list gives "".
		            StringBuilder sb = new StringBuilder();
                    foreach (var da in storageMutiSettleDetails)
                    {
                        if (da.SettleStyle != null)
                        {
                            sb.Append(da.SettleStyle.Name);
                            sb.Append("：");
                            // "f2" rounds to two decimal places using the current culture's number
                            // format. A row with a null amount prints the literal "0.00".
                            sb.Append(da.StorageAmount.HasValue ? da.StorageAmount.Value.ToString("f2") : "0.00");
                            sb.AppendLine();
                        }
                    }
                    printSettleStyle = sb.ToString();
		            return printSettleStyle;
		   }
		    // The getter overwrites the field on each read, so a value stored here is replaced by
		    // the text rebuilt from the settlement rows the next time the property is read.
		    set{
                ToChanged("printSettleStyle", this.printSettleStyle, value);
		            this.printSettleStyle = value;
		   }		
		}

        private string personName;
		public string PersonName {
			get {
                // The first detail row with a non-null Person provides the name, and the loop
                // stops there. If no row has a Person, or the list is empty, the last stored value
                // is returned. A found name is written into the field without calling ToChanged.
                foreach (var de in details)
                {
                    if (de.Person != null)
                    {
                        personName = de.Person.Name;
                        break;
                    }
                }                     
				return personName;          
			}
			set { 	 
                ToChanged("personName", this.personName, value);
				personName = value; 
			}
		}

        #endregion

        #region Clone
        /// <summary>
        /// The copy is filled by writing its fields directly, not through the setters, so the
        /// copy's own ToChanged is not called for those values.
        /// </summary>
        public override object Clone() {
            ProjectStorageVoucherDTO item = new ProjectStorageVoucherDTO();
			// RecordChange is switched off on the new object before any copying. It is set back to
			// this object's value only after ChangedProperty and the dynamic values are copied at
			// the end.
			item.RecordChange = false;
            // ID, Name, Code and Ts are members of the base DTO. They are set through the base
            // class, not by field access.
            item.ID = this.ID;
            item.Name = this.Name;
            item.Code = this.Code;
            item.Ts = this.Ts;
			item.voucherDate = this.voucherDate;
			item.createdTime = this.createdTime;
			item.storageAmount = this.storageAmount;
			item.effectiveDate = this.effectiveDate;
			item.expirationDate = this.expirationDate;
			item.dataSource = this.dataSource;
			item.posCode = this.posCode;
			item.shiftVoucherCode = this.shiftVoucherCode;
			item.dayVoucherCode = this.dayVoucherCode;
			item.points = this.points;
			item.maker = this.maker;
			item.makerId = this.makerId;
			item.madeDate = this.madeDate;
			item.auditedDate = this.auditedDate;
			item.auditor = this.auditor;
			item.auditorId = this.auditorId;
			item.memo = this.memo;
			item.printCount = this.printCount;
			item.isCarriedForwardIn = this.isCarriedForwardIn;
			item.isCarriedForwardOut = this.isCarriedForwardOut;
			item.isModifiedCode = this.isModifiedCode;
			item.voucherState = this.voucherState;
			item.reviser = this.reviser;
			item.reviserId = this.reviserId;
			item.idstore = this.idstore;
			// The raw field is copied, not the StoreName getter, so a name that has never been
			// derived from Store stays empty in the copy.
			item.storeName = this.storeName;
			// Each linked object is copied through its own Clone, so the copy does not share it
			// with this object. A null reference stays null in the copy.
			if(this.store != null){
                item.store = (StoreDTO)this.store.Clone();
			}
			item.idMember = this.idMember;
			// The raw field is copied, so a member type id comes across only if it was set or
			// already derived by an earlier read of IdMemberType.
			item.idMemberType = this.idMemberType;
			item.memberName = this.memberName;
			// Unlike the other linked objects, Member is assigned through its property, so the
			// setter and ToChanged run here while the copy's RecordChange is false.
			if(this.Member != null){
                item.Member = (MemberDTO)this.Member.Clone();
			}
			item.idServiceClass = this.idServiceClass;
			item.serviceClassName = this.serviceClassName;
			if(this.serviceClass != null){
                item.serviceClass = (ServiceProjectPackageDTO)this.serviceClass.Clone();
			}
			item.idMarketingOrgan = this.idMarketingOrgan;
			if(this.marketingOrgan != null){
                item.marketingOrgan = (MarketingOrganDTO)this.marketingOrgan.Clone();
			}
			item.idcustomer = this.idcustomer;
			if(this.customer != null){
                item.customer = (PartnerDTO)this.customer.Clone();
			}
			item.idsettleCustomer = this.idsettleCustomer;
			if(this.settleCustomer != null){
                item.settleCustomer = (PartnerDTO)this.settleCustomer.Clone();
			}
			item.idRetail = this.idRetail;
			item.retailCode = this.retailCode;
			if(this.retail != null){
                item.retail = (RetailDTO)this.retail.Clone();
			}
			item.idArapReceivePayment = this.idArapReceivePayment;
			item.arapReceivePaymentCode = this.arapReceivePaymentCode;
			if(this.arapReceivePayment != null){
                item.arapReceivePayment = (ArapReceivePaymentDTO)this.arapReceivePayment.Clone();
			}
			item.externalCode = this.externalCode;
			// The cached person name is copied as it stands. Reading PersonName on the copy
			// recomputes it from the cloned detail rows anyway.
			item.personName = this.personName;
			// New rows are added to the copy's own initial lists instead of reusing this object's
			// lists, so adding or removing rows on one object does not affect the other.
			foreach(var de in details){
                item.details.Add((ProjectStorageVoucherProjectDetailDTO) de.Clone());
			}
			foreach(var stor in storageMutiSettleDetails){
                item.storageMutiSettleDetails.Add((ProjectStorageVoucherMutiSettleDetailDTO) stor.Clone());
			}
            // The copy receives the same ChangedProperty entries and dynamic property keys, so
            // both objects report the same changes and keys at the moment of cloning.
            item.ChangedProperty.AddRange(ChangedProperty);
            item.DynamicPropertyKeys.AddRange(DynamicPropertyKeys);
            foreach (var dynamicPropertyValue in DynamicPropertyValues) {
                // Dynamic values that implement ICloneable are cloned. Any other value is added as
                // the same reference, so a mutable non-cloneable value is shared by both objects.
                if (dynamicPropertyValue is ICloneable) {
                    item.DynamicPropertyValues.Add(((ICloneable)dynamicPropertyValue).Clone());
                } else {
                    item.DynamicPropertyValues.Add(dynamicPropertyValue);
                }
            }
            // This restores RecordChange on the copy to match this object, after all copying is
            // done with it switched off.
            item.RecordChange = RecordChange;

			return item;
		}
		#endregion
    }
}
