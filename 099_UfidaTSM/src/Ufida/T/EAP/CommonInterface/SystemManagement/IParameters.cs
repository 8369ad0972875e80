using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.CommonInterface.SystemManagement
{
    public interface IParameters
    {
        /// <summary>
        /// All ten arguments are strings, including the value, default, visible and enable flags. A
        /// swapped argument therefore still compiles, so keep the order exactly as declared.
        /// </summary>
        void InsertOption(string accountDBName, string SysID, string ID, string Name, string Caption, string OptionType, string OptionValue, string OptionDefault, string OptionVisible, string OptionEnable);

        /// <summary>
        /// 更新账套特征值 R6
        /// </summary>
        /// <param name="accountDBName"></param>
        /// <param name="SysID"></param>
        /// <param name="ID"></param>
        /// <param name="OptionValue"></param>
        /// <param name="OptionVisible"></param>
        /// <param name="OptionEnable"></param>
        void UpdateOption(string accountDBName, string SysID, string ID, string OptionValue, string OptionVisible, string OptionEnable);
        
        /// <summary>
        /// Unlike the three-argument overload below, this one takes no account database name.
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetOption(string cSysID, string cID);

        /// <summary>
        /// 获得账套特征值 R6
        /// </summary>
        /// <param name="accountDBName"></param>
        /// <param name="cSysID"></param>
        /// <param name="cID"></param>
        /// <returns></returns>
        Ufida.T.EAP.Data.UFTable GetOption(string accountDBName, string cSysID, string cID);
        /// <summary>
        /// 更新账套启用情况(UI/DLL) R6
        /// </summary>
        /// <param name="aiDto"></param>
        ///比如参数表中的启用期间是否被修改过用AccBaseProperty类的decimal EnablePeriod属性比较，
        ///如果被修改则需要生成会计月历史表（即当前表中的会计月表中的所有数据）
        void UpdateOption(AccountInfoDTO aiDto);
        /// <summary>
        /// Same update as the overload above, with an account name passed ahead of the DTO.
        /// </summary>
        void UpdateOption(string AccountName,AccountInfoDTO aiDto);
    }
}
