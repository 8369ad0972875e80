using System;
using System.Collections.Generic;

namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// 与管理后台交互的相关服务: the management backend's enterprise app (join link, opened and
    /// joined checks, users registered into the organisation).
    /// </summary>
    public interface IToMBService
    {
        string GetUrlForJoinCloudApp(string redirectUrl);

        bool IsOpenCloudApp();

        bool IsJoinedCloudApp();

        void RegistCloudUserAndJoinOrg(Dictionary<string, string> tUserId_identifys);

        Dictionary<string, object> GetCloudInfoByUserID(string userId, bool reforce);

        Dictionary<string, object> GetCloudInfoByUserID(string userId);

        Dictionary<string, Tuple<bool, string>> GetUsersJoinedInfos(List<string> tUserIds);

        bool IsCurUserJoinedCloudApp();
    }
}
