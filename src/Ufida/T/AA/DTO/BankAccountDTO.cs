using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A bank account record: IBankAccountService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class BankAccountDTO : DTO
    {
        public object Idcurrency { get; set; }

        public CurrencyDTO Currency { get; set; }
    }
}
