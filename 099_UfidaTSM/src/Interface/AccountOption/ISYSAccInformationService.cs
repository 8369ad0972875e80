/*
 * Declares the contract for writing account option DTOs, reading every account's configuration as
 * JSON strings, copying options into the system database, and listing account numbers that carry a
 * given option.
 */
using System.Collections.Generic;

namespace Ufida.T.SM.Interface.AccountOption
{
    using ST = Ufida.T.SM.AccountInfo.DTO;
    public interface ISYSAccInformationService
    {
        /// <summary>
        /// The four Update overloads differ only in whether an account-number string and a flag
        /// named tran are passed. Callers pick one by which of these values they have.
        /// </summary>
        void Update(List<ST.AccInformationDTO> dtos);
        void Update(List<ST.AccInformationDTO> dtos, bool tran);
        void Update(List<ST.AccInformationDTO> dtos, string accNumStr);
        void Update(List<ST.AccInformationDTO> dtos, string accNumStr, bool tran);

        /// <summary>
        /// 读取T+所有账套配置信息
        /// </summary>
        /// <returns>获取配置选项json列表</returns>
        List<string> GetAccInformationConfig();
        /// <summary>
        /// This is the counterpart of the two-argument sync below: it takes a tran flag where that
        /// one takes a single option name.
        /// </summary>
        void AccInformationToSysDb(string dsName, bool tran);

        /// <summary>
        /// 将账套选项同步至Sysdb的AccountInformation表
        /// </summary>
        /// <param name="dsName">数据源dsName</param>
        /// <param name="optionName">指定同步的账套选项</param>
        void AccInformationToSysDb(string dsName, string optionName);

        /// <summary>
        /// 获取不同标识的账套列表
        /// </summary>
        /// <param name="optionName">账套选项</param>
        /// <returns>账套号list</returns>
        List<string> GetAccountNumByOption(string optionName);
    }
}
