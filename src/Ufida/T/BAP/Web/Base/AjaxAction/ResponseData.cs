using System;
using System.Collections.Generic;

namespace Ufida.T.BAP.Web.Base.AjaxAction
{
    /// <summary>
    /// The answer to a page's Ajax action: the data it asked for, script the page runs and the tip
    /// shown when the action is done.
    /// </summary>
    [Serializable]
    public class ResponseData
    {
        private readonly List<string> script = new List<string>();

        public object Data { get; set; }

        public List<string> Script
        {
            get { return script; }
        }

        public string Tip { get; set; }
    }
}
