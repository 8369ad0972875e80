using Newtonsoft.Json;

namespace Ufida.T.CodeModel.Utility
{
    /// <summary>
    /// 通用工具
    /// </summary>
    public static class CommonUtility
    {
        /// <summary>
        /// The object as JSON.
        /// </summary>
        public static string JsonToString(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
