using System;
using System.IO;

namespace Ufida.T.EAP.Utils.FileHelper
{
    /// <summary>
    /// 上传参数: the name to store a posted file under, its content and where it goes.
    /// </summary>
    public class UploadParam
    {
        public string FileName { get; set; }

        public Stream Content { get; set; }

        public UploadPosition Position { get; set; }

        /// <summary>
        /// The file stored under the name as it is (uniquePathType UniqueFileName: the caller
        /// makes the name unique).
        /// </summary>
        public static UploadParam BuildUploadParam(string fileName, Stream content, UploadPosition position, UniquePathType uniquePathType)
        {
            return new UploadParam { FileName = fileName, Content = content, Position = position };
        }

        /// <summary>
        /// The name gets the time of the upload in front (yyyyMMddHHmmssfff_), so uploads of one
        /// name don't overwrite each other.
        /// </summary>
        public static UploadParam BuildUploadParamWithTimeSpan(string fileName, Stream content, UploadPosition position)
        {
            return new UploadParam { FileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + fileName, Content = content, Position = position };
        }
    }
}
