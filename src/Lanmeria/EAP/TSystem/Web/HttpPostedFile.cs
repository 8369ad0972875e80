using System.IO;

namespace Lanmeria.EAP.TSystem.Web
{
    /// <summary>
    /// A file posted to the page: its name, content type and content.
    /// </summary>
    public sealed class HttpPostedFile
    {
        private readonly string fileName;
        private readonly string contentType;
        private readonly Stream inputStream;

        public HttpPostedFile(string fileName, string contentType, Stream inputStream)
        {
            this.fileName = fileName;
            this.contentType = contentType;
            this.inputStream = inputStream;
        }

        public string FileName
        {
            get { return this.fileName; }
        }

        public string ContentType
        {
            get { return this.contentType; }
        }

        public Stream InputStream
        {
            get { return this.inputStream; }
        }

        public int ContentLength
        {
            get { return (int)this.inputStream.Length; }
        }
    }
}
