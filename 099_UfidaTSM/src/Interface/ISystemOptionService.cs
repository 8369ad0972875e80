using System.Collections.Generic;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// System option store. Keys and values are strings, and optionType groups the options for
    /// GetDictByType.
    /// </summary>
    public interface ISystemOptionService
    {
        /// <summary>
        /// 批量插入系统选项
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="optionType"></param>
        void Add(Dictionary<string, string> dic, int optionType);

        /// <summary>
        /// 插入单个系统选项
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="optionType"></param>
        void Add(string key, string value, int optionType);

        /// <summary>
        /// 更新单个系统选项
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void Update(string key, string value);

        /// <summary>
        /// 批量更新系统选项
        /// </summary>
        /// <param name="dic"></param>
        void Update(Dictionary<string, string> dic);

        /// <summary>
        /// 获取单个系统选项
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetValue(string key);

        /// <summary>
        /// 批量获取系统选项
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        Dictionary<string, string> GetValues(List<string> keys);

        /// <summary>
        /// 判断是否存在指定的key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        bool HasKey(string key);

        /// <summary>
        /// 判断指定的Key是否存在，返回存在的Key列表
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        List<string> HasKeys(List<string> keys);

        /// <summary>
        /// 设置账套标记
        /// </summary>
        /// <param name="cacc_num">账套号</param>
        /// <param name="accinformation_name">账套标记名称</param>
        void SetAccountAccinformation(int cacc_num, string accinformation_name);

        /// <summary>
        /// 取消设置账套标记
        /// </summary>
        /// <param name="cacc_num">账套号</param>
        /// <param name="accinformation_name">账套标记名称</param>
        void RemoveAccountAccinformation(int cacc_num, string accinformation_name);

        /// <summary>
        /// 根据账套标记获取账套号列表
        /// </summary>
        /// <param name="accinformation_name"></param>
        /// <returns></returns>
        List<string> GetAccountByAccinformation(string accinformation_name);

        /// <summary>
        /// 获取type的Dictionary
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.Dictionary<string, string> GetDictByType(int optionType);
    }
}
