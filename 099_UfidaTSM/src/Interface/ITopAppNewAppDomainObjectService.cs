/*
 * Declares copying a DLL to a server path, setting unzip and run paths, and invoking an app by key
 * for a user.
 */
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SM.Interface
{
    public interface ITopAppNewAppDomainObjectService
    {
        void CopyDlltoServer(string sourcefullFilePath, string targetFullFileName);

        object Invoke(string appKey, UserInfo userInfo);

        void InitPath(string unzippath, string dllrunpath);
    }
}
