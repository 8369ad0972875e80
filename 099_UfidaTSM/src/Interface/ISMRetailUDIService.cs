/*
 * Declares two lookups, each mapping a list of id strings to an untyped IList.
 */
using System.Collections;
using System.Collections.Generic;

namespace Ufida.T.SM.Interface
{
    public interface ISMRetailUDIService
    {
        IList GetListFromVchControl(List<string> idList);
        IList GetListFromVchTableInfo(List<string> idList);
    }
}
