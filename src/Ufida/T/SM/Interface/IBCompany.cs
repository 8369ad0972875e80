using System.Collections.Generic;
using System.Data;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// The company that bought the product and its cloud orders.
    /// </summary>
    public interface IBCompany
    {
        /// <summary>
        /// The cloud order of the identity and registration number (CompanyInfoTableField
        /// columns); no rows without one.
        /// </summary>
        DataTable GetCloudOrderInfo(string identify, string registerNumber);

        /// <summary>
        /// The clauses of the user's cloud order (signflag, havenewversion, …).
        /// </summary>
        List<Dictionary<string, object>> GetClauseByUserId(string userName);
    }
}
