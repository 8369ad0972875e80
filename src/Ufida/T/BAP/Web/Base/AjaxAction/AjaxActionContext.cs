using System.Collections.Generic;
using Ufida.T.BAP.Web.Base.Template;

namespace Ufida.T.BAP.Web.Base.AjaxAction
{
    /// <summary>
    /// One Ajax action of a page (Load, Save, Enabled, ...): the values the page posted, the answer
    /// and the messages of rows that failed.
    /// </summary>
    public class AjaxActionContext
    {
        private readonly ResponseData responseData = new ResponseData();
        private readonly List<ListMessageInfo> message = new List<ListMessageInfo>();

        public AjaxActionContext(Dictionary<string, object> requestData)
        {
            RequestData = requestData ?? new Dictionary<string, object>();
        }

        public Dictionary<string, object> RequestData { get; private set; }

        /// <summary>
        /// The controller running the action.
        /// </summary>
        public ControllerBase Controller { get; set; }

        public ResponseData ResponseData
        {
            get { return responseData; }
        }

        public List<ListMessageInfo> Message
        {
            get { return message; }
        }
    }
}
