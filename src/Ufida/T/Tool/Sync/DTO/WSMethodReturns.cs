using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Ufida.T.Tool.Sync.DTO
{
    /// <summary>
    /// GLSyncService 方法的返回: 是否成功、错误信息与按名称的成功信息, 以 JSON 返回
    /// </summary>
    [Serializable]
    public class WSMethodReturns
    {
        private List<string> errorMessages = new List<string>();
        private Dictionary<string, string> successMessages = new Dictionary<string, string>();

        public bool Succes { get; set; }

        public List<string> ErrorMessages
        {
            get { return errorMessages; }
            set { errorMessages = value; }
        }

        public Dictionary<string, string> SuccessMessages
        {
            get { return successMessages; }
            set { successMessages = value; }
        }

        public void AddErrorMessage(string message)
        {
            errorMessages.Add(message);
        }

        public void AddSuccessMesssage(string name, string value)
        {
            successMessages[name] = value;
        }

        public string ToJson()
        {
            return new JavaScriptSerializer().Serialize(this);
        }
    }
}
