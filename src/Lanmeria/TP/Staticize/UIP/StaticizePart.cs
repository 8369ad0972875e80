using System;
using System.Collections.Generic;

namespace Lanmeria.TP.Staticize.UIP
{
    /// <summary>
    /// 静态化组件: one resource of a page, a URL (script, style or dynamic page) or an inline
    /// result; parts of one MergeId are merged into one file.
    /// </summary>
    public class StaticizePart
    {
        public StaticizePart()
        {
            Events = new Dictionary<string, Action<object>>();
        }

        /// <summary>
        /// The model key the part is given under.
        /// </summary>
        public string Id { get; set; }

        public string MergeId { get; set; }

        public string Url { get; set; }

        public string Result { get; set; }

        /// <summary>
        /// Handlers by event name, run with the page that raises the event.
        /// </summary>
        public Dictionary<string, Action<object>> Events { get; private set; }

        public void InvokeEvent(string name, object sender)
        {
            Action<object> handler;
            if (Events.TryGetValue(name, out handler))
            {
                handler(sender);
            }
        }
    }
}
