/*
 * Holds one project line of a voucher: the parent voucher as object and id, the service project,
 * quantity and price figures, a present flag, the person with a name and commission fields, the
 * creation time and a memo. The voucher's Details list holds these lines, and its PersonName
 * getter reads the first line that has a Person. Setters report through ToChanged before storing,
 * and Clone returns a copy with its linked DTOs cloned.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO;

namespace Ufida.T.ME.DTO {
	[Serializable]
	public class ProjectStorageVoucherProjectDetailDTO : EAP.Domains.DTO {
		#region Costructors

        public ProjectStorageVoucherProjectDetailDTO() {
            // Every new instance sets RecordDynamicNullValue, including the ones Clone creates, so
            // clones start with the same setting as any freshly built line.
            RecordDynamicNullValue = true;
		}
		#endregion
		#region Properties

		private ProjectStorageVoucherDTO projectStorageVoucher;
		public ProjectStorageVoucherDTO ProjectStorageVoucher {
			get {
				return projectStorageVoucher;
			}
			set {
                ToChanged("projectStorageVoucher", this.projectStorageVoucher, value);
				projectStorageVoucher = value; 
			}
		}

		private object idProjectStorageVoucherDTO;
		public object IdProjectStorageVoucherDTO {
			get {
				return idProjectStorageVoucherDTO;
			}
			set { 	 
                ToChanged("idProjectStorageVoucherDTO", this.idProjectStorageVoucherDTO, value);
				idProjectStorageVoucherDTO = value; 
			}
		}

		private object idServiceProject;
		public object IdServiceProject {
			get {
				return idServiceProject;
			}
			set { 	 
                ToChanged("idServiceProject", this.idServiceProject, value);
				idServiceProject = value; 
			}
		}

		private ServiceProjectDTO serviceProject;
		public ServiceProjectDTO ServiceProject {
			get {
				return serviceProject;
			}
			set {
                ToChanged("serviceProject", this.serviceProject, value);
				serviceProject = value; 
			}
		}

		private decimal? quantity;
		/// <summary>
		/// Quantity, the prices, the discount and the amount are separate nullable fields, and
		/// nothing here derives one from another; each is stored exactly as set, null included.
		/// </summary>
		public decimal? Quantity {
			get {
				return quantity;
			}
			set { 	 
                ToChanged("quantity", this.quantity, value);
				quantity = value; 
			}
		}

		private decimal? retailPrice;
		public decimal? RetailPrice {
			get {
				return retailPrice;
			}
			set { 	 
                ToChanged("retailPrice", this.retailPrice, value);
				retailPrice = value; 
			}
		}

		private decimal? discount;
		public decimal? Discount {
			get {
				return discount;
			}
			set { 	 
                ToChanged("discount", this.discount, value);
				discount = value; 
			}
		}

		private decimal? unitPrice;
		public decimal? UnitPrice {
			get {
				return unitPrice;
			}
			set { 	 
                ToChanged("unitPrice", this.unitPrice, value);
				unitPrice = value; 
			}
		}

		private decimal? amount;
		public decimal? Amount {
			get {
				return amount;
			}
			set { 	 
                ToChanged("amount", this.amount, value);
				amount = value; 
			}
		}

		private bool isPresent;
		public bool IsPresent {
			get {
				return isPresent;
			}
			set { 	 
                ToChanged("isPresent", this.isPresent, value);
				isPresent = value; 
			}
		}

		private object idPerson;
		public object IdPerson {
			get {
				return idPerson;
			}
			set { 	 
                ToChanged("idPerson", this.idPerson, value);
				idPerson = value; 
			}
		}

		private PersonDTO person;
		public PersonDTO Person {
			get {
				return person;
			}
			set {
                ToChanged("person", this.person, value);
				person = value; 
			}
		}

		/// <summary>
		/// Stored on its own and not derived from Person, unlike the voucher's PersonName, so it
		/// can differ from Person.Name.
		/// </summary>
		private string personName;
		public string PersonName {
			get {
				return personName;
			}
			set { 	 
                ToChanged("personName", this.personName, value);
				personName = value; 
			}
		}

		private decimal? percentage;
		public decimal? Percentage {
			get {
				return percentage;
			}
			set { 	 
                ToChanged("percentage", this.percentage, value);
				percentage = value; 
			}
		}

		private decimal? commissionAmount;
		public decimal? CommissionAmount {
			get {
				return commissionAmount;
			}
			set { 	 
                ToChanged("commissionAmount", this.commissionAmount, value);
				commissionAmount = value; 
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


		#endregion

		#region Clone
		public override object Clone() {
            ProjectStorageVoucherProjectDetailDTO item = new ProjectStorageVoucherProjectDetailDTO();
			// RecordChange is false while the copy is filled and is restored at the end; fields
			// are written directly and bypass ToChanged.
			item.RecordChange = false;
            item.ID = this.ID;
            item.Name = this.Name;
            item.Code = this.Code;
            item.Ts = this.Ts;
			item.quantity = this.quantity;
			item.retailPrice = this.retailPrice;
			item.discount = this.discount;
			item.unitPrice = this.unitPrice;
			item.amount = this.amount;
			item.isPresent = this.isPresent;
			item.createdTime = this.createdTime;
			item.memo = this.memo;
			item.idProjectStorageVoucherDTO = this.idProjectStorageVoucherDTO;
			if(this.projectStorageVoucher != null){
                // When set, the parent voucher is cloned rather than shared, so the copy points at
                // its own voucher object; null stays null.
                item.projectStorageVoucher = (ProjectStorageVoucherDTO)this.projectStorageVoucher.Clone();
			}
			item.idServiceProject = this.idServiceProject;
			if(this.serviceProject != null){
                item.serviceProject = (ServiceProjectDTO)this.serviceProject.Clone();
			}
			item.percentage = this.percentage;
			item.commissionAmount = this.commissionAmount;
			// Ids are copied as references while Person is cloned, so the id, the name and Person
			// keep whatever relation they had in the source.
			item.idPerson = this.idPerson;
			item.personName = this.personName;
			if(this.person != null){
                item.person = (PersonDTO)this.person.Clone();
			}
            // Copies changed-property names and dynamic keys, clones dynamic values that implement
            // ICloneable and shares the rest by reference, as the other DTOs do.
            item.ChangedProperty.AddRange(ChangedProperty);
            item.DynamicPropertyKeys.AddRange(DynamicPropertyKeys);
            foreach (var dynamicPropertyValue in DynamicPropertyValues) {
                if (dynamicPropertyValue is ICloneable) {
                    item.DynamicPropertyValues.Add(((ICloneable)dynamicPropertyValue).Clone());
                } else {
                    item.DynamicPropertyValues.Add(dynamicPropertyValue);
                }
            }
            // Restored last, so the copy ends with the source's RecordChange value.
            item.RecordChange = RecordChange;

			return item;
		}
		#endregion
	}
}
