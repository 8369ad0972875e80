using System.Resources;
using System.Text.RegularExpressions;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.BAP.Web.Common
{
    /// <summary>
    /// The texts of error codes in the resource data: the code's product (the part before "_",
    /// e.g. "WL" for "WL_Inventory_00001") names the resource file.
    /// </summary>
    public class GlobalResourceInfo
    {
        /// <summary>
        /// The text of the error code; empty when there is none.
        /// </summary>
        public string GetResourceInfo(string errorCode)
        {
            if (string.IsNullOrEmpty(errorCode))
            {
                return string.Empty;
            }
            int index = errorCode.IndexOf("_");
            string productCode = index > 0 ? errorCode.Substring(0, index) : new Regex(@"\D*").Match(errorCode).Value;
            try
            {
                return ResourceHelper.GetResourceValue(productCode, errorCode) ?? string.Empty;
            }
            catch (MissingManifestResourceException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The text of the exception's error code, filled in as the business exception handler
        /// does: "{0}" takes OperatingValue, "{2}", "{3}"... take Variables.
        /// </summary>
        public string GetResourceMessage(BusinessException ex)
        {
            string message = GetResourceInfo(ex.ErrorCode);
            if (ex.OperatingValue != null)
            {
                message = message.Replace("{0}", ex.OperatingValue);
            }
            if (ex.Variables != null)
            {
                int index = 1;
                foreach (string item in ex.Variables)
                {
                    message = message.Replace("{" + (++index) + "}", item);
                }
            }
            return message;
        }
    }
}
