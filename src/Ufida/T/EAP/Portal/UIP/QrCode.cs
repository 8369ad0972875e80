using System;
using System.IO;
using QRCoder;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// A QR code that signs the user in on a phone: whom it is for, the project and type, and
    /// the data it carries.
    /// </summary>
    public class QrCode
    {
        /// <summary>
        /// The key of a cached QR image: token and type.
        /// </summary>
        public const string QrCodeKeyPrefix = "QRLogin_{0}_{1}";

        public QrCode(string userCode, string project, string qrType, object data)
        {
            UserCode = userCode;
            Project = project;
            QrType = qrType;
            Data = data;
        }

        public string UserCode { get; private set; }

        public string Project { get; private set; }

        public string QrType { get; private set; }

        public object Data { get; private set; }

        /// <summary>
        /// Whether the code leads to a visit page: every code of a type does.
        /// </summary>
        public bool VisitUrl
        {
            get { return !string.IsNullOrEmpty(QrType); }
        }

        /// <summary>
        /// Writes the QR image of the text to a new PNG file in the temporary folder and returns
        /// its path.
        /// </summary>
        public static string Create(string text)
        {
            string folder = Path.Combine(Path.GetTempPath(), "QRLogin");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".png");
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M))
            {
                File.WriteAllBytes(file, new PngByteQRCode(data).GetGraphic(10));
            }
            return file;
        }
    }
}
