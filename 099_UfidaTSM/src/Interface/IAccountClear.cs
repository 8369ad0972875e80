/*
 * ClearAccount takes enum items and a database name and returns a string.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    public interface IAccountClear
    {
        string ClearAccount(List<EnumItem> enumItemList, string accountdb);
    }
}
