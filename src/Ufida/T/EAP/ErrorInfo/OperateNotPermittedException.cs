using System;
using System.Linq;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// An operation the framework refuses; its text is the message with the arguments filled in,
    /// and an exception among the arguments is its inner exception.
    /// </summary>
    [Serializable]
    public class OperateNotPermittedException : Exception
    {
        public OperateNotPermittedException(string code, string message, ErrorSourceType source, params object[] args)
            : base(ResManager.LoadKDString(code, message, source, args == null ? null : args.Where(a => !(a is Exception)).ToArray()),
                   args == null ? null : args.OfType<Exception>().FirstOrDefault())
        {
            Code = code;
        }

        public string Code { get; private set; }
    }
}
