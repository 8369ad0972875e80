/*
 * Creates, updates and deletes ConfigDTO records, and fetches one by id or by name.
 */
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 配置服务
    /// </summary>
    public interface IConfig
    {
        void Create(ConfigDTO dto);
        void Update(ConfigDTO dto);
        void Delete(ConfigDTO dto);
        ConfigDTO GetDTOById(string Id);
        ConfigDTO GetDTOByName(string name);
    }
}
