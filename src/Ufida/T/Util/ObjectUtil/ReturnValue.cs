namespace Ufida.T.Util.ObjectUtil
{
    /// <summary>
    /// The answer of a Web API action: its data, whether it succeeded and a message. (Not
    /// [Serializable]: Web API's JSON would then write its fields, not its properties.)
    /// </summary>
    public class ReturnValue
    {
        public ReturnValue(object data, bool success = true, string message = null)
        {
            Data = data;
            Success = success;
            Message = message;
        }

        public object Data { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
