using System.Collections.Generic;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 信息提供服务，用于配合T+启动程序的广播服务
    /// </summary>
    public interface IInformation
    {
        /// <summary>
        /// 设置需要广播的信息
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="dsName">数据源名-账套ds</param>
        void SetData(InformationDTO data, string dsName);

        /// <summary>
        /// 获取需要广播的信息
        /// </summary>
        /// <param name="dsName">数据源名-账套ds</param>
        /// <param name="maxTs">上次高速缓存的最大TS</param>
        /// <returns>返回数据，为最新的数据行</returns>
        List<InformationDTO> GetData(string dsName, string maxTs);
    }
}
