using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Lanmeria.EAP.DALDAVEL.UIP;

namespace Ufida.T.SM.UIP.SysManage
{
    /// <summary>
    /// The client tool page: packs the client's environment check tool (the files in
    /// ~/Templates/checkenvclient) into ~/Templates/checkenvclient.zip for download.
    /// </summary>
    public class ClientToolControler : BasePage
    {
        /// <summary>
        /// Packs the tool; fileName gets the zip's path. False when the tool's folder is missing.
        /// </summary>
        protected bool CreateZipFile(ref string fileName)
        {
            string folder = Server.MapPath("~/Templates/checkenvclient");
            if (!Directory.Exists(folder))
            {
                return false;
            }
            fileName = folder + ".zip";
            new FastZip().CreateZip(fileName, folder, true, null);
            return true;
        }
    }
}
