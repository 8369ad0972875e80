/*
 * Declares create, delete, list, lookup-by-app-number and upgrade-start operations on TAPPInfo
 * records. The interface is marked Obsolete, so any use of it raises a warning.
 */
using Ufida.T.SM.DTO;
using System;
using System.Collections.Generic;

namespace Ufida.T.SM.Interface
{
    [Obsolete]
    public interface ITAPPService
    {
        void Create(TAPPInfo appInfo);

        void Delete(TAPPInfo appInfo);

        IList<TAPPInfo> GetTAppInfo();

        TAPPInfo GetTAppInfoByAppno(string appno);

        void StartUpgrade(TAPPInfo tapp);
    }
}
