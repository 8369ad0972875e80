using System;
using System.IO;

namespace Ufida.T.EAP.Utils.Security
{
    /// <summary>
    /// 请求中文件名的安全检查: a file name or path taken from a request must not leave the folder
    /// it is used in.
    /// </summary>
    public static class RequestChecker
    {
        private static readonly char[] forbidden = "<>\"|*?".ToCharArray();

        /// <summary>
        /// The name as sent when it is safe; throws ArgumentException for a name that climbs out
        /// of its folder ("..") or holds a character no path may hold.
        /// </summary>
        public static string GetCleanFileName(string fileName)
        {
            if (fileName == null)
            {
                return string.Empty;
            }
            if (fileName.Contains("..") || fileName.IndexOfAny(forbidden) >= 0 || fileName.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                throw new ArgumentException("文件名称无效：" + fileName);
            }
            return fileName;
        }

        /// <summary>
        /// Throws ArgumentException for a file name taken from a file's content that climbs out of
        /// the folder it is read in ("..", a rooted path) or holds a character no path may hold.
        /// </summary>
        public static void CheckIfFileNamePenetrate(string fileName)
        {
            if (Path.IsPathRooted(GetCleanFileName(fileName)))
            {
                throw new ArgumentException("文件名称无效：" + fileName);
            }
        }
    }
}
