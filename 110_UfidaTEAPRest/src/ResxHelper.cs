/*
 * Looks up localized strings through ResHelper, either by key alone or by file name and key, and
 * can fill numbered placeholders. Every overload catches any exception and returns the key itself,
 * so callers get text even when the resource is missing.
 */
namespace Ufida.T.EAP.Rest
{
    using System;
    using System.Collections.Generic;

    using System.Web;

    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// 资源文件帮助类
    /// 用于获取资源文件的值
    /// </summary>
    internal class ResxHelper
    {

        /// <summary>
        /// Returns the resource text for the key, or the key itself if the lookup throws.
        /// </summary>
        public static string GetResxValue(string key)
        {
            try
            {
                return ResHelper.GetResXValueByKey(key);
            }
            catch(Exception ex)
            {
                return key; //兼容性考虑如果取不到资源直接返回key
            }
        }

        /// <summary>
        /// 用于取采用了资源文件中资源和占位符的字符串，会替换占位符。
        /// </summary>
        /// <param name="key">key值</param>
        /// <param name="paras">替换内容</param>
        /// <returns></returns>
        public static string GetResxValue(string key, IList<string> paras)
        {
            // A null resource value makes Replace throw, which the catch turns into the key being
            // returned.
            try
            {
                string rstValue = ResHelper.GetResXValueByKey(key); //资源文件字符转义问题

                if (paras != null && paras.Count > 0)
                {
                    for (int i = 0; i < paras.Count; i++)
                    {
                        // Placeholders are replaced in order: "A {0} B {1}" with ["x","y"] gives
                        // "A x B y". A parameter containing "{1}" would itself be replaced on the
                        // next pass. Placeholders beyond the list stay as written.
                        rstValue = rstValue.Replace("{" + i.ToString() + "}", paras[i]);
                    }
                }
                return rstValue;
            }
            catch (Exception ex)
            {
                return key; //兼容性考虑如果取不到资源直接返回key
            }
        }

        public static string GetResxValue(string fileName, string key)
        {
            try
            {
                return ResHelper.GetResXValueInAssemblyByKey(fileName, key);
            }
            catch (Exception ex)
            {
                return key; //兼容性考虑如果取不到资源直接返回key
            }
        }

        /// <summary>
        /// Unlike the key-only overload, this one checks for null, so a missing value comes back as
        /// null rather than as the key.
        /// </summary>
        public static string GetResxValue(string fileName, string key, IList<string> paras)
        {

            try
            {
                string rstValue = ResHelper.GetResXValueInAssemblyByKey(fileName, key);

                if (rstValue != null && paras != null && paras.Count > 0)
                {
                    for (int i = 0; i < paras.Count; i++)
                    {
                        rstValue = rstValue.Replace("{" + i.ToString() + "}", paras[i]);
                    }
                }
                return rstValue;
            }
            catch (Exception ex)
            {
                return key; //兼容性考虑如果取不到资源直接返回key
            }



        }
    }
}
