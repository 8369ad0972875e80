/*
 * Generic envelope for a business message, holding an id, a type given as text, and a payload of
 * type T.
 */
using System;

namespace Ufida.T.B2BMall.B2BDTO
{
    [Serializable]
    public class B2BBusinessMessageDTO<T>
    {
        public string messageid;

        public string businesstype;

        public TplusMessageTypeEnum BusinessTypeEnum
        {
            get
            {
                // Enum.Parse is case-sensitive here, so "CREATEPARTNER" works but "CreatePartner"
                // throws. A null value or an unknown name also throws.
                return (TplusMessageTypeEnum)Enum.Parse(typeof(TplusMessageTypeEnum), businesstype);
            }
        }

        public T businessdata;
    }

    public enum TplusMessageTypeEnum
    {
        NULL,
        SALEORDERSUMBIT,
        SALEORDERAUTOCOMFIRM,
        PAYMENTORDERSUMBIT,
        OPENREGISTRYMESSAGE,
        CREATEPARTNER,
        UPDATEDISTRIBUTORSTATUS,
        UPDATEPRODUCTSTATUS,
        RETURNORDERSUBMIT,
        RETURNORDERAUTOCONFIRM
    }
}
