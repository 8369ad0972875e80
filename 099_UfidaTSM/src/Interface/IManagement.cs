/*
 * GetIndexFragmentation returns a database's fragmentation data as a DataTable; IndexFragmentation
 * takes a database name and a list of DefragItem and returns success.
 */
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.Properties;
using Ufida.T.EAP.XDM;
using Ufida.T.EAP.XDM.Common.Resources;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 碎片整理
    /// </summary>
    public interface IManagement
    {
        DataTable GetIndexFragmentation(string dbName);

        bool IndexFragmentation(string dbName, List<DefragItem> list);
    }
}
