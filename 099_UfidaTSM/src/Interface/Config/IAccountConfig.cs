/*
 * Declares reads of the setup navigation, of account options filtered by module and sub-module
 * name, and of database connection settings, either all of them or the one for a version type.
 */
using System.Collections.Generic;
using Ufida.T.SM.ExtendDTO;

namespace Ufida.T.SM.Interface.Config
{
    using ST = Ufida.T.SM.AccountInfo.DTO;
    public interface IAccountConfig
    {
        IList<NaviDTO> GetSetupNavigation();

        /// <summary>
        /// ST aliases the AccountInfo DTO namespace, so these options share their type with the
        /// account option service.
        /// </summary>
        IList<ST.AccInformationDTO> GetAccountOption(string ModleName, string subModelName);

        /// <summary>
        /// 获取系统数据库连接配置
        /// </summary>
        /// <returns></returns>
        IList<DBConfigDTO> GetDBConfig();
        /// <summary>
        /// 根据版本标识查询数据库连接配置
        /// </summary>
        /// <param name="versionType">tPlusDB、ufidaDB或studioBIDB</param>
        /// <returns></returns>
        DBConfigDTO GetDBConfigForVersion(string versionType);
    }
}
