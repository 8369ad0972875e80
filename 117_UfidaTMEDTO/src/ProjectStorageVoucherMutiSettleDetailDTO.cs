/*
 * Holds one settlement row of a project stored-value voucher: amounts, creation time, order
 * number, settle style, bank account, three reference strings, and a back link to the owning
 * ProjectStorageVoucherDTO, with each related DTO kept beside its own id field. Every setter gives
 * ToChanged the field's name, old value and new value before storing. Clone copies fields
 * directly, clones each non-null related DTO, and copies the base change list and dynamic
 * properties, keeping RecordChange off until the end.
 */
using System;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.ME.DTO
{
    /// <summary>
    /// Serializable also covers the back link, so when it is set, the project voucher is serialized
    /// together with the row.
    /// </summary>
    [Serializable]
    public class ProjectStorageVoucherMutiSettleDetailDTO : EAP.Domains.DTO
    {
        /// <summary>
        /// 储值支付金额
        /// </summary>
        private decimal? storageAmount;

        /// <summary>
        /// 结算后余额
        /// </summary>
        private decimal? balanceBankAccount;

        /// <summary>
        /// 创建时间
        /// </summary>
        private DateTime createdTime;

        /// <summary>
        /// 顺序号
        /// </summary>
        private int sequenceNumber;

        /// <summary>
        /// 项目储值单不为空
        /// </summary>
        private object idProjectStorageVoucherDTO;

        /// <summary>
        /// 项目储值单不为空
        /// </summary>
        private ProjectStorageVoucherDTO projectStorageVoucher;

        /// <summary>
        /// 结算方式表头
        /// </summary>
        private object idsettleStyle;

        /// <summary>
        /// Kept separate from idsettleStyle; neither setter updates the other, so replacing the
        /// style means setting both.
        /// </summary>
        private SettleStyleDTO settleStyle;

        /// <summary>
        /// 银行账号
        /// </summary>
        private object idbankAccount;

        /// <summary>
        /// Clone gives the copy its own BankAccountDTO through BankAccountDTO.Clone when this is
        /// set, while idbankAccount is copied as it is.
        /// </summary>
        private AA.DTO.BankAccountDTO bankAccount;
        /// <summary>
        /// Clone assigns this EnumItem to the copy as it is, without cloning it.
        /// </summary>
        private EnumItem dataSource;
        /// <summary>
        /// Clone copies these three strings by plain assignment.
        /// </summary>
        private string paymentCode;
        private string tradeNo;
        private string outRequestNo;

        /// <summary>
        /// 储值支付金额
        /// </summary>
        public decimal? StorageAmount
        {
            get
            {
                return this.storageAmount;
            }
            set
            {
                // The old value is read before the field is overwritten; swapping the two lines
                // would report the new value as both old and new. Every setter in this class
                // follows the same order.
                this.ToChanged("storageAmount", this.storageAmount, value);
                this.storageAmount = value;
            }
        }
        /// <summary>
        /// 结算后余额
        /// </summary>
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
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedTime
        {
            get { return this.createdTime; }
            set
            {
                this.ToChanged("createdTime", this.createdTime, value);
                this.createdTime = value;
            }
        }
        /// <summary>
        /// 顺序号
        /// </summary>
        public int SequenceNumber
        {
            // Plain int, so it reads 0 until it is set; CreatedTime likewise reads
            // DateTime.MinValue until it is set.
            get { return this.sequenceNumber; }
            set
            {
                this.ToChanged("sequenceNumber", this.sequenceNumber, value);
                this.sequenceNumber = value;
            }
        }
        /// <summary>
        /// 项目储值单不为空
        /// </summary>
        public object IdProjectStorageVoucherDTO
        {
            get { return this.idProjectStorageVoucherDTO; }
            set
            {
                this.ToChanged("idProjectStorageVoucherDTO", this.idProjectStorageVoucherDTO, value);
                this.idProjectStorageVoucherDTO = value;
            }
        }

        /// <summary>
        /// Set independently of IdProjectStorageVoucherDTO; a caller that changes the owning
        /// voucher must update both to keep them matching.
        /// </summary>
        public ProjectStorageVoucherDTO ProjectStorageVoucher
        {
            get { return this.projectStorageVoucher; }
            set
            {
                this.ToChanged("projectStorageVoucher", this.projectStorageVoucher, value);
                this.projectStorageVoucher = value;
            }
        }
        /// <summary>
        /// 结算方式表头
        /// </summary>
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
        /// <summary>
        /// 银行账号
        /// </summary>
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
        /// Builds the copy by writing private fields instead of calling setters, so ToChanged is
        /// not called for any of the copied values.
        /// </summary>
        public override object Clone()
        {

            ProjectStorageVoucherMutiSettleDetailDTO newObj = new ProjectStorageVoucherMutiSettleDetailDTO();
            // RecordChange stays off while ID, Name, Code and Ts are assigned through their
            // properties, and it is restored from the source at the end.
            newObj.RecordChange = false;
            newObj.ID = this.ID;
            newObj.Name = this.Name;
            newObj.Code = this.Code;
            newObj.Ts = this.Ts;
            newObj.storageAmount = this.storageAmount;
            newObj.balanceBankAccount = this.balanceBankAccount;
            newObj.createdTime = this.createdTime;
            newObj.sequenceNumber = this.sequenceNumber;

            newObj.idProjectStorageVoucherDTO = this.idProjectStorageVoucherDTO;
            // Clones the owning project voucher when it is set; a null link stays null in the
            // copy, while its id is still copied.
            if (this.projectStorageVoucher != null)
            {
                newObj.projectStorageVoucher = (ProjectStorageVoucherDTO)this.projectStorageVoucher.Clone();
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
            newObj.dataSource = this.dataSource;
            newObj.outRequestNo = this.outRequestNo;
            newObj.tradeNo = this.tradeNo;
            newObj.paymentCode = this.paymentCode;

            // The source's changed-property entries are appended to the copy's list, so both hold
            // the same entries.
            newObj.ChangedProperty.AddRange(base.ChangedProperty);
            newObj.DynamicPropertyKeys.AddRange(base.DynamicPropertyKeys);
            // Values are appended in the same order as their keys; ICloneable values are cloned,
            // and the others are shared with the source.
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

            // Set last, after all copying is done, so the copy ends with the source's RecordChange
            // setting.
            newObj.RecordChange = base.RecordChange;
            return newObj;
        }
    }
}
