namespace Lanmeria.TP.EAP.Cloud.Common.Util
{
    /// <summary>
    /// The context of the system-management app: the type of service it calls the cloud as.
    /// </summary>
    public class SMAppContext
    {
        private static readonly SMAppContext current = new SMAppContext();

        public static SMAppContext Current
        {
            get { return current; }
        }

        /// <summary>
        /// The gateway, as the product's other cloud calls name it.
        /// </summary>
        public string ServiceType
        {
            get { return "Gateway"; }
        }
    }
}
