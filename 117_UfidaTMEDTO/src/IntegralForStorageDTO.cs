/*
 * Holds one header record: posting and voucher state, document number and class, accounting year
 * and period, maker and auditor data, and carry-forward flags. It also holds a list of
 * IntegralForStorageDetailDTO rows, plus store, customer and marketing-organ links, each kept both
 * as an id object and as a DTO. Every property setter passes the field name, the old value and the
 * new value to the base ToChanged before storing the new value. Clone builds a copy field by
 * field, cloning each detail row and each non-null linked DTO, then carries over the base
 * change-tracking and dynamic-property lists.
 */
using System;
namespace Ufida.T.ME.DTO
{
	[Serializable]
	public class IntegralForStorageDTO : Ufida.T.EAP.Domains.DTO
	{
		/// <summary>
		/// Returns a new IntegralForStorageDTO filled from this one. Scalars, strings and id
		/// objects are assigned straight to the clone's fields. Detail rows and linked DTOs are
		/// passed through their own Clone methods instead of being assigned directly.
		/// </summary>
		override public Object Clone()
		{
			IntegralForStorageDTO clone = new IntegralForStorageDTO();
			// RecordChange is held at false while the copy is filled and only takes this
			// instance's value in the last step before returning, so the clone ends with the same
			// flag as the source.
			clone.RecordChange = false;
			// ID, Name, Code and Ts go through the base properties. Every field after them is
			// written directly, which bypasses this class's setters, so no ToChanged calls are
			// made for them.
			clone.ID = this.ID;
			clone.Name = this.Name;
			clone.Code = this.Code;
			clone.Ts = this.Ts;
			clone.postState = this.postState;
			clone.docNo = this.docNo;
			clone.docClass = this.docClass;
			clone.accountingPeriod = this.accountingPeriod;
			clone.docId = this.docId;
			clone.accountingYear = this.accountingYear;
			clone.voucherState = this.voucherState;
			clone.memo = this.memo;
			clone.voucherDate = this.voucherDate;
			clone.madeDate = this.madeDate;
			clone.maker = this.maker;
			clone.auditor = this.auditor;
			clone.auditedDate = this.auditedDate;
			clone.makerId = this.makerId;
			clone.auditorId = this.auditorId;
			clone.reviser = this.reviser;
			clone.isCarriedForwardOut = this.isCarriedForwardOut;
			clone.isCarriedForwardIn = this.isCarriedForwardIn;
			clone.isModifiedCode = this.isModifiedCode;
			clone.createdTime = this.createdTime;
			clone.sequenceNumber = this.sequenceNumber;
			// The clone already has its own empty list from the field initializer, so each cloned
			// row is appended to that new list and the source list is left untouched. Two source
			// rows give two new rows, in the same order.
			foreach (IntegralForStorageDetailDTO temp in forStorageDetails)
			{
				clone.forStorageDetails.Add((IntegralForStorageDetailDTO)temp.Clone());
			}
			clone.idstore = this.idstore;
			// Each linked DTO is cloned only when present. When it is null, the clone's field
			// stays null, while the matching id, copied just before, is kept whatever its value.
			if (this.store != null)
			{
				clone.store = (Ufida.T.AA.DR.DTO.StoreDTO)this.store.Clone();
			}
			clone.idmarketingOrgan = this.idmarketingOrgan;
			if (this.marketingOrgan != null)
			{
				clone.marketingOrgan = (Ufida.T.AA.DTO.MarketingOrganDTO)this.marketingOrgan.Clone();
			}
			clone.idcustomer = this.idcustomer;
			if (this.customer != null)
			{
				clone.customer = (Ufida.T.AA.DTO.PartnerDTO)this.customer.Clone();
			}
			clone.printCount = this.printCount;
			// The names recorded as changed and the dynamic-property keys are appended to the
			// clone's lists, so the clone carries the same entries as the source.
			clone.ChangedProperty.AddRange(base.ChangedProperty);
			clone.DynamicPropertyKeys.AddRange(base.DynamicPropertyKeys);
			// Values are added one per source value in source order, so each stays at the same
			// index as its key. Values implementing ICloneable are cloned; any other value,
			// including null, is added as it is.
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
		private Ufida.T.EAP.Domains.EnumItem postState;
		public Ufida.T.EAP.Domains.EnumItem PostState
		{
			get
			{
				return this.postState;
			}
			set
			{
				// The old value is passed before the field is assigned, so ToChanged sees both old
				// and new values. Every other tracked property in this class uses the same
				// pattern, keyed by the camelCase field name.
				base.ToChanged("postState", this.postState, value);
				this.postState = value;
			}
		}
		private String docNo;
		public String DocNo
		{
			get
			{
				return this.docNo;
			}
			set
			{
				base.ToChanged("docNo", this.docNo, value);
				this.docNo = value;
			}
		}
		private String docClass;
		public String DocClass
		{
			get
			{
				return this.docClass;
			}
			set
			{
				base.ToChanged("docClass", this.docClass, value);
				this.docClass = value;
			}
		}
		private int accountingPeriod;
		public int AccountingPeriod
		{
			get
			{
				return this.accountingPeriod;
			}
			set
			{
				base.ToChanged("accountingPeriod", this.accountingPeriod, value);
				this.accountingPeriod = value;
			}
		}
		private String docId;
		public String DocId
		{
			get
			{
				return this.docId;
			}
			set
			{
				base.ToChanged("docId", this.docId, value);
				this.docId = value;
			}
		}
		private int accountingYear;
		public int AccountingYear
		{
			get
			{
				return this.accountingYear;
			}
			set
			{
				base.ToChanged("accountingYear", this.accountingYear, value);
				this.accountingYear = value;
			}
		}
		private Ufida.T.EAP.Domains.EnumItem voucherState;
		public Ufida.T.EAP.Domains.EnumItem VoucherState
		{
			get
			{
				return this.voucherState;
			}
			set
			{
				base.ToChanged("voucherState", this.voucherState, value);
				this.voucherState = value;
			}
		}
		private String memo;
		public String Memo
		{
			get
			{
				return this.memo;
			}
			set
			{
				base.ToChanged("memo", this.memo, value);
				this.memo = value;
			}
		}
		private DateTime voucherDate;
		public DateTime VoucherDate
		{
			get
			{
				return this.voucherDate;
			}
			set
			{
				base.ToChanged("voucherDate", this.voucherDate, value);
				this.voucherDate = value;
			}
		}
		private DateTime madeDate;
		public DateTime MadeDate
		{
			get
			{
				return this.madeDate;
			}
			set
			{
				base.ToChanged("madeDate", this.madeDate, value);
				this.madeDate = value;
			}
		}
		private String maker;
		public String Maker
		{
			get
			{
				return this.maker;
			}
			set
			{
				base.ToChanged("maker", this.maker, value);
				this.maker = value;
			}
		}
		private String auditor;
		public String Auditor
		{
			get
			{
				return this.auditor;
			}
			set
			{
				base.ToChanged("auditor", this.auditor, value);
				this.auditor = value;
			}
		}
		private DateTime auditedDate;
		public DateTime AuditedDate
		{
			get
			{
				return this.auditedDate;
			}
			set
			{
				base.ToChanged("auditedDate", this.auditedDate, value);
				this.auditedDate = value;
			}
		}
		private Object makerId;
		public Object MakerId
		{
			get
			{
				return this.makerId;
			}
			set
			{
				base.ToChanged("makerId", this.makerId, value);
				this.makerId = value;
			}
		}
		private Object auditorId;
		public Object AuditorId
		{
			get
			{
				return this.auditorId;
			}
			set
			{
				base.ToChanged("auditorId", this.auditorId, value);
				this.auditorId = value;
			}
		}
		private String reviser;
		public String Reviser
		{
			get
			{
				return this.reviser;
			}
			set
			{
				base.ToChanged("reviser", this.reviser, value);
				this.reviser = value;
			}
		}
		private bool isCarriedForwardOut;
		public bool IsCarriedForwardOut
		{
			get
			{
				return this.isCarriedForwardOut;
			}
			set
			{
				base.ToChanged("isCarriedForwardOut", this.isCarriedForwardOut, value);
				this.isCarriedForwardOut = value;
			}
		}
		private bool isCarriedForwardIn;
		public bool IsCarriedForwardIn
		{
			get
			{
				return this.isCarriedForwardIn;
			}
			set
			{
				base.ToChanged("isCarriedForwardIn", this.isCarriedForwardIn, value);
				this.isCarriedForwardIn = value;
			}
		}
		private bool isModifiedCode;
		public bool IsModifiedCode
		{
			get
			{
				return this.isModifiedCode;
			}
			set
			{
				base.ToChanged("isModifiedCode", this.isModifiedCode, value);
				this.isModifiedCode = value;
			}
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
		/// <summary>
		/// Starts as an empty list, so Clone and callers can iterate or add rows without a null
		/// check. Rows added through the getter change the list in place and do not go through
		/// ToChanged.
		/// </summary>
		private System.Collections.Generic.IList<IntegralForStorageDetailDTO> forStorageDetails = new System.Collections.Generic.List<IntegralForStorageDetailDTO>();
		public System.Collections.Generic.IList<IntegralForStorageDetailDTO> ForStorageDetails
		{
			get
			{
				return this.forStorageDetails;
			}
			set
			{
				// A null assignment is ignored: the current list stays and no change is reported,
				// so this property never returns null.
				if (value == null)
				{
					return;
				}
				base.ToChanged("forStorageDetails", this.forStorageDetails, value);
				this.forStorageDetails = value;
			}
		}
		/// <summary>
		/// Idstore and Store are separate fields, each set on its own. Setting one does not update
		/// the other.
		/// </summary>
		private Object idstore;
		public Object Idstore
		{
			get
			{
				return this.idstore;
			}
			set
			{
				base.ToChanged("idstore", this.idstore, value);
				this.idstore = value;
			}
		}
		private Ufida.T.AA.DR.DTO.StoreDTO store;
		public Ufida.T.AA.DR.DTO.StoreDTO Store
		{
			get
			{
				return this.store;
			}
			set
			{
				base.ToChanged("store", this.store, value);
				this.store = value;
			}
		}
		private Object idcustomer;
		public Object Idcustomer
		{
			get
			{
				return this.idcustomer;
			}
			set
			{
				base.ToChanged("idcustomer", this.idcustomer, value);
				this.idcustomer = value;
			}
		}
		private Ufida.T.AA.DTO.PartnerDTO customer;
		public Ufida.T.AA.DTO.PartnerDTO Customer
		{
			get
			{
				return this.customer;
			}
			set
			{
				base.ToChanged("customer", this.customer, value);
				this.customer = value;
			}
		}
		private int printCount;
		public int PrintCount
		{
			get
			{
				return this.printCount;
			}
			set
			{
				base.ToChanged("printCount", this.printCount, value);
				this.printCount = value;
			}
		}
		private Object idmarketingOrgan;
		public Object IdmarketingOrgan
		{
			get
			{
				return this.idmarketingOrgan;
			}
			set
			{
				base.ToChanged("idmarketingOrgan", this.idmarketingOrgan, value);
				this.idmarketingOrgan = value;
			}
		}
		/// <summary>
		/// Like the store and customer links, this DTO is passed through its own Clone in Clone
		/// only when it is not null.
		/// </summary>
		private Ufida.T.AA.DTO.MarketingOrganDTO marketingOrgan;
		public Ufida.T.AA.DTO.MarketingOrganDTO MarketingOrgan
		{
			get
			{
				return this.marketingOrgan;
			}
			set
			{
				base.ToChanged("marketingOrgan", this.marketingOrgan, value);
				this.marketingOrgan = value;
			}
		}
	}
}
