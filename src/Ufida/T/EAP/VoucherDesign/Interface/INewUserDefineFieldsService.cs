using System.Collections.Generic;
using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.VoucherDesign.Interface
{
    /// <summary>
    /// The user-defined fields of the vouchers.
    /// </summary>
    public interface INewUserDefineFieldsService
    {
        /// <summary>
        /// The names of the voucher's user-defined fields of the DTO, of the kind asked for.
        /// </summary>
        IList<string> GetUserDefineFieldsList(string voucherName, string dtoName, UserDefineFieldsEnum kind);
    }
}
