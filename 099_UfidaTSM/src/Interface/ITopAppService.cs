/*
 * Declares management of partner-promoted apps. It covers reading an app by key, adding one by id
 * or by key with an overwrite flag, fetching an add result by id, hiding an app, recording menu
 * operations, and reading or refreshing authentication.
 */
using System.Collections.Generic;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    public interface ITopAppService
    {
        /// <summary>
        /// 读取商业伙伴的推广应用列表
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetTopApp(string appKey);

        /// <summary>
        /// 通过应用id添加应用
        /// </summary>
        /// <param name="appID"></param>
        /// <returns></returns>
        Dictionary<string, string> AddTopAppByID(string appID);

        /// <summary>
        /// 添加应用，强行覆盖应用
        /// </summary>
        /// <param name="appKey"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        Dictionary<string, string> AddTopApp(string appKey, bool isUpdate);

        /// <summary>
        /// Like the add calls, this takes an id string and returns its result as a string-to-string
        /// dictionary.
        /// </summary>
        Dictionary<string, string> GetAddTopAppResult(string Id);

        List<object> GetTopAppAuthList();

        void HideTopApp(string appID);

        void RecordTopApp(string menucode, string opertionCode);

        TopAppAuthentication GetTopAppAuthentication(string menuCode);

        void UpdateTopAppAuthentication();
    }
}
