using System.Collections.Generic;

namespace Ufida.T.EAP.AppBase
{
    /// <summary>
    /// The handlers of the application events of one layer, by event name
    /// (e.g. "Ufida.T.EAP.Voucher.RAPLoadColSetInfo/" + column-set solution).
    /// </summary>
    public class AppEvents
    {
        private readonly Dictionary<string, AppEventDelegate> handlers = new Dictionary<string, AppEventDelegate>();

        /// <summary>
        /// An event that has no handler gets one that does nothing, so raising it is always safe.
        /// </summary>
        public AppEventDelegate this[string eventName]
        {
            get
            {
                AppEventDelegate handler;
                lock (handlers)
                {
                    handlers.TryGetValue(eventName, out handler);
                }
                return handler ?? delegate { };
            }
            set
            {
                lock (handlers)
                {
                    handlers[eventName] = value;
                }
            }
        }
    }
}
