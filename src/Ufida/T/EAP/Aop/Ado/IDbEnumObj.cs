using System.Collections.Generic;
using Ufida.T.EAP.Domains;

namespace Ufida.T.EAP.Aop.Ado
{
    /// <summary>
    /// Reads the system enumerations of an account.
    /// </summary>
    public interface IDbEnumObj
    {
        IList<EnumObj> getEnumList();
    }
}
