using System;

namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// Publishes the cloud app's messages (state, name) to their subscribers, such as the caches
    /// of the other accounts. Here the subscribers are those of this process.
    /// </summary>
    public static class CloudVendorMsgPublish
    {
        public static event Action<object> Published;

        public static void PublishMessage(object message)
        {
            Action<object> subscribers = Published;
            if (subscribers != null)
            {
                subscribers(message);
            }
        }
    }
}
