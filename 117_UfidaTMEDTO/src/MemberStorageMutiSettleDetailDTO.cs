/*
 * Holds one settlement row of a member stored-value voucher: the amount for one settle style, a
 * second nullable amount, an optional bank account, three reference strings, and a back link to
 * the owning MemberStorageDTO. Each setter passes the field's name with its old and new values to
 * ToChanged before storing the new value. Clone copies fields directly, clones each non-null
 * related DTO, and copies the base change list and dynamic properties, keeping RecordChange off
 * until the end.
 */
using System;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.ME.DTO
{
    /// <summary>
    /// Serializable also covers the back link, so when it is set, serializing a row also serializes
    /// the MemberStorageDTO it points to, along with that voucher's own lists.
    /// </summary>
    [Serializable]
    public class MemberStorageMutiSettleDetailDTO : EAP.Domains.DTO
    {

        /// <summary>
        /// MemberStorageDTO.PrintSettleStyle reads this value for each row and prints null as 0.00.
        /// </summary>
        private decimal? storageAmount;

        private decimal? balanceBankAccount;

        private DateTime createdTime;

        private int sequenceNumber;

        /// <summary>
        /// The id and the MemberStorage object are set independently; neither setter updates the
        /// other, so changing the owner means setting both.
        /// </summary>
        private object idmemberStorageDTO;

        private MemberStorageDTO memberStorage;

        private object idsettleStyle;

        /// <summary>
        /// PrintSettleStyle prints this style's Name and skips the whole row when the style is
        /// null.
        /// </summary>
        private SettleStyleDTO settleStyle;

        private object idbankAccount;

        /// <summary>
        /// Clone gives the copy its own instance through BankAccountDTO.Clone when this is set,
        /// while idbankAccount is copied as it is.
        /// </summary>
        private AA.DTO.BankAccountDTO bankAccount;
        private EnumItem dataSource;
        private string paymentCode;
        private string tradeNo;
        private string outRequestNo;

        public decimal? StorageAmount
        {
            get
            {
                return this.storageAmount;
            }
            set
            {
                // ToChanged runs before the assignment so that it receives the previous value; the
                // same order holds in every setter here.
                this.ToChanged("storageAmount", this.storageAmount, value);
                this.storageAmount = value;
            }
        }
        public decimal? BalanceBankAccount
        {
            get
            {
                return this.balanceBankAccount;
            }
            set
            {
                this.ToChanged("balanceBankAccount", this.balanceBankAccount, value);
                this.balanceBankAccount = value;
            }
        }
        public DateTime CreatedTime
        {
            get { return this.createdTime; }
            set
            {
                this.ToChanged("createdTime", this.createdTime, value);
                this.createdTime = value;
            }
        }
        public int SequenceNumber
        {
            get { return this.sequenceNumber; }
            set
            {
                this.ToChanged("sequenceNumber", this.sequenceNumber, value);
                this.sequenceNumber = value;
            }
        }
        public object IdmemberStorageDTO
        {
            get { return this.idmemberStorageDTO; }
            set
            {
                this.ToChanged("idmemberStorageDTO", this.idmemberStorageDTO, value);
                this.idmemberStorageDTO = value;
            }
        }

        public MemberStorageDTO MemberStorage
        {
            get { return this.memberStorage; }
            set
            {
                this.ToChanged("memberStorage", this.memberStorage, value);
                this.memberStorage = value;
            }
        }
        public object IdsettleStyle
        {
            get { return this.idsettleStyle; }
            set
            {
                this.ToChanged("idsettleStyle", this.idsettleStyle, value);
                this.idsettleStyle = value;
            }
        }

        public SettleStyleDTO SettleStyle
        {
            get { return this.settleStyle; }
            set
            {
                this.ToChanged("settleStyle", this.settleStyle, value);
                this.settleStyle = value;
            }
        }
        public object IdbankAccount
        {
            get { return this.idbankAccount; }
            set
            {
                this.ToChanged("idbankAccount", this.idbankAccount, value);
                this.idbankAccount = value;
            }
        }

        public AA.DTO.BankAccountDTO BankAccount
        {
            get { return this.bankAccount; }
            set
            {
                this.ToChanged("bankAccount", this.bankAccount, value);
                this.bankAccount = value;
            }
        }
        public EnumItem DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.ToChanged("dataSource", this.dataSource, value);
                this.dataSource = value;
            }
        }
        public string PaymentCode
        {
            get { return this.paymentCode; }
            set
            {
                this.ToChanged("paymentCode", this.paymentCode, value);
                this.paymentCode = value;
            }
        }
        public string TradeNo
        {
            get { return this.tradeNo; }
            set
            {
                this.ToChanged("tradeNo", this.tradeNo, value);
                this.tradeNo = value;
            }
        }
        public string OutRequestNo
        {
            get { return this.outRequestNo; }
            set
            {
                this.ToChanged("outRequestNo", this.outRequestNo, value);
                this.outRequestNo = value;
            }
        }

        /// <summary>
        /// Builds the copy with RecordChange off, writing private fields directly so that no setter
        /// and no ToChanged runs, then restores RecordChange from the source at the end.
        /// </summary>
        public override object Clone()
        {

            MemberStorageMutiSettleDetailDTO newObj = new MemberStorageMutiSettleDetailDTO();
            newObj.RecordChange = false;
            newObj.ID = this.ID;
            newObj.Name = this.Name;
            newObj.Code = this.Code;
            newObj.Ts = this.Ts;
            newObj.storageAmount = this.storageAmount;
            newObj.balanceBankAccount = this.balanceBankAccount;
            newObj.createdTime = this.createdTime;
            newObj.sequenceNumber = this.sequenceNumber;

            newObj.idmemberStorageDTO = this.idmemberStorageDTO;
            // Clones the owning voucher when it is set, and MemberStorageDTO.Clone in turn clones
            // every settle row in that voucher's list; a null link stays null, while its id is
            // still copied.
            if (this.memberStorage != null)
            {
                newObj.memberStorage = (MemberStorageDTO)this.memberStorage.Clone();
            }
            newObj.idsettleStyle = this.idsettleStyle;
            if (this.settleStyle != null)
            {
                newObj.settleStyle = (SettleStyleDTO)this.settleStyle.Clone();
            }
            newObj.idbankAccount = this.idbankAccount;
            if (this.bankAccount != null)
            {
                newObj.bankAccount = (AA.DTO.BankAccountDTO)this.bankAccount.Clone();
            }
            // EnumItem and string fields are assigned as they are, not cloned.
            newObj.dataSource = this.dataSource;
            newObj.outRequestNo = this.outRequestNo;
            newObj.tradeNo = this.tradeNo;
            newObj.paymentCode = this.paymentCode;

            // Changed-property entries are appended, so the copy holds the same entries as the
            // source.
            newObj.ChangedProperty.AddRange(base.ChangedProperty);
            newObj.DynamicPropertyKeys.AddRange(base.DynamicPropertyKeys);
            // Dynamic values are appended in the same order as their keys; ICloneable values are
            // cloned, and the others are shared with the source.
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

            newObj.RecordChange = base.RecordChange;
            return newObj;
        }
    }
}
