using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// The state of the account's cloud application.
    /// </summary>
    public interface ICloudAppService
    {
        CloudAppStateEnum GetCloudAppState();
    }
}
