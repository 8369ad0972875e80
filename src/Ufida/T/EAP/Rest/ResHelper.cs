namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// 读资源文本：资源在002_Resources的资源数据中
    /// </summary>
    internal static class ResHelper
    {
        /// <summary>
        /// 公共资源（Common）中的文本
        /// </summary>
        public static string GetResXValueByKey(string key)
        {
            return ResourceHelper.GetResourceValue("Common", key);
        }

        /// <summary>
        /// 指定资源中的文本
        /// </summary>
        public static string GetResXValueInAssemblyByKey(string fileName, string key)
        {
            return ResourceHelper.GetResourceValue(fileName, key);
        }
    }
}
