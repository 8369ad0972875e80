using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A language the product runs in: its name and its code (e.g. zh-CN).
    /// </summary>
    [Serializable]
    public class LanguageInfo
    {
        public string Name { get; set; }

        public string Code { get; set; }
    }
}
