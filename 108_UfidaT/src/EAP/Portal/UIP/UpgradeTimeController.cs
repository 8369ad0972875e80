/*
 * Gives the account upgrade and migration screens three actions, each accepting GET or POST. Each
 * action resolves the IAa plugin through PluginService, calls one method on it, and casts the
 * result to Dictionary<string, object>, with no try/catch.
 */
using Lanmeria.TP.EAP.Cloud.Interface;
using Lanmeria.TP.Web.Http;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using Ufida.T.AA.Interface;
using Ufida.T.EAP.Utils;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// Summary description for UpgradeTimeController
    /// </summary>
    public class UpgradeTimeController : TApiControllerBase
    {        
        /// <summary>
        /// 迁移账套
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [HttpPost]
        public Dictionary<string, object> GetUpgradeDateTime()
        {
            // The explicit cast throws InvalidCastException if the plugin returns another type.
            // With no catch, that exception leaves the action.
            return (Dictionary<string, object>)PluginService.Instanse.GetPluginService<IAa>().getUpgradeTime();
        }
        /// <summary>
        /// 账套升级
        /// </summary>
        /// <returns>返回状态</returns>
        [HttpGet]
        [HttpPost]
        public Dictionary<string, object> GetAccountUpgradeTime()
        {
            return (Dictionary<string, object>)PluginService.Instanse.GetPluginService<IAa>().GetAccountUpgradeTime();
        }
        /// <summary>
        /// 账套迁移界面申请时间保存
        /// </summary>
        /// <param name="accTime">用于放来自请求的字段</param>
        /// <returns></returns>
        [HttpPost]
        [HttpGet]
        public Dictionary<string, object> SaveUpgradeDatetime([FromBody]Dictionary<string, string> accTime)
        {
            // The key-value pairs from the request body are passed to the plugin unchanged.
            return (Dictionary<string, object>)PluginService.Instanse.GetPluginService<IAa>().SaveUpgradeDatetime(accTime);
        }
    }
}
