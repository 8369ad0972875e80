using Ufida.T.SM.Utility;

namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// The connection to the partner mall (link): its signed URL and the check of it.
    /// </summary>
    public interface ILinkConnection
    {
        Result GetOpenLinkUrl(string tenantId, string productSN);

        Result ValidateOpenLinkUrl(string response);
    }
}
