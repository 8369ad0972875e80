using System.Collections.Generic;
using Lanmeria.TP.EAP;
using Newtonsoft.Json;

namespace Lanmeria.TP.EAP.LogAction.Utils
{
    /// <summary>
    /// The parameters of the management backend's actions.
    /// </summary>
    public static class ActionUtil
    {
        /// <summary>
        /// The JSON parameters configured for the action (the appSetting named by it, a JSON
        /// object); empty when none are.
        /// </summary>
        public static IDictionary<string, object> GetTJsonParam(string action)
        {
            string json = ConfigurationUtility.GetConfigValue(action);
            return string.IsNullOrEmpty(json) ? new Dictionary<string, object>() : JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
        }
    }
}
