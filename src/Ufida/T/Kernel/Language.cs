using System;
using System.Globalization;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.Kernel
{
    public static class Language
    {
        /// <summary>
        /// Whether the user works in English (its language, else the current culture's).
        /// </summary>
        public static bool IsEnglish()
        {
            UserInfo user = TPContext.Current.User;
            string language = user != null && !string.IsNullOrEmpty(user.Language) ? user.Language : CultureInfo.CurrentUICulture.Name;
            return language.StartsWith("en", StringComparison.OrdinalIgnoreCase);
        }
    }
}
