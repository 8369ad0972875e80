namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// 与云社区交互的服务 (the cloud-template import page holds one; it calls none of it yet).
    /// </summary>
    public interface IToCommunityService
    {
    }
}
