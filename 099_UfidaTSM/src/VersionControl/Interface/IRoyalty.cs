/*
 * Declares one check, IsOverDue, which returns a bool for a given UserInfo.
 */
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SM.VersionControl.Interface
{
    public interface IRoyalty
    {
        bool IsOverDue(UserInfo userInfo);
    }
}
