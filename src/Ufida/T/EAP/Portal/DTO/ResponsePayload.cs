using System;

namespace Ufida.T.EAP.Portal.DTO
{
    /// <summary>
    /// The answer of a portal request: a code (0 on success, negative on failure), its message
    /// and data.
    /// </summary>
    [Serializable]
    public class ResponsePayload
    {
        public int Code { get; set; }

        public string Message { get; set; }

        public object Data { get; set; }

        public static ResponsePayload Failed(string message, int code)
        {
            return new ResponsePayload { Code = code, Message = message };
        }
    }
}
