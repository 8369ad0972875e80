using System;
using System.Text;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// An error of the framework with its number and the further explanations appended to it.
    /// </summary>
    [Serializable]
    public class F1CustomException : Exception
    {
        private readonly StringBuilder errorInfo = new StringBuilder();

        public F1CustomException(int errorNo, string message, ErrorSourceType source, Exception inner, object[] args)
            : base(ResManager.LoadKDString(errorNo.ToString(), message, source, args), inner)
        {
            ErrorNo = errorNo;
        }

        public int ErrorNo { get; private set; }

        public static F1CustomException CreateException(string key, ErrorSourceType source, string message)
        {
            return new F1CustomException(0, message, source, null, null);
        }

        public void AppendErrorInfo(string info)
        {
            errorInfo.AppendLine(info);
        }

        public override string Message
        {
            get { return errorInfo.Length == 0 ? base.Message : base.Message + Environment.NewLine + errorInfo; }
        }
    }
}
