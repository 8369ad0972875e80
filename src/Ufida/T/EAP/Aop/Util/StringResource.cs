namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The framework's message texts by code, from the EAP resources (the code when none).
    /// </summary>
    public sealed class StringResource
    {
        private StringResource()
        {
        }

        public static string GetStr(string code)
        {
            string text = global::ResourceHelper.GetResourceValue("EAP", code);
            return string.IsNullOrEmpty(text) ? code : text;
        }
    }
}
