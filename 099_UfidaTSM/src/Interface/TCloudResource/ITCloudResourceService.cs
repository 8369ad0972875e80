using Ufida.T.SM.DTO.TCloudResource;

namespace Ufida.T.SM.Interface.TCloudResource
{
    /// <summary>
    /// T云组件配置接口
    /// </summary>
    public interface ITCloudResourceService
    {

        /// <summary>
        /// 获取T云组件配置(tcTool和service中功能一致，只是实现方式不同)
        /// </summary>
        /// <returns></returns>
        TPlusDevAgentConfig GetTPlusDevAgentConfig();
        /// <summary>
        /// 更新T云组件配置
        /// </summary>
        void UpdateTCloudResource();
    }
}
