using System;

namespace Ufida.T.EAP.IDesktop.IDesktopDTO
{
    /// <summary>
    /// The logo of the portal: "0" status with the image (base64) or none.
    /// </summary>
    [Serializable]
    public class PortalLogoData
    {
        public string status { get; set; }

        public string logoUrl { get; set; }

        /// <summary>
        /// "2" for an SVG data URL, "3" for none to write.
        /// </summary>
        public string ImgType { get; set; }
    }
}
