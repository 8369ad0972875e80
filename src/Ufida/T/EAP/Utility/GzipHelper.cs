namespace Ufida.T.EAP.Utility
{
    using System.IO;
    using System.IO.Compression;

    /// <summary>
    /// gzip压缩
    /// </summary>
    public static class GzipHelper
    {
        public static byte[] GZipCompress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }
    }
}
