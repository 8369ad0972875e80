using Ufida.T.EAP.Utils.SSO.DTO;

namespace Ufida.T.EAP.Utils.SSO
{
    /// <summary>
    /// The single sign-on service.
    /// </summary>
    public interface ISSOService
    {
        SSOToken ApplyToken(SSOClient client);
    }
}
