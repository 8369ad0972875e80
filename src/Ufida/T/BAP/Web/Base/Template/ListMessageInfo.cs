using System;

namespace Ufida.T.BAP.Web.Base.Template
{
    /// <summary>
    /// Why the action on a row of a list failed: the row's number (1 for the first) and the error.
    /// </summary>
    [Serializable]
    public class ListMessageInfo
    {
        public ListMessageInfo(int rowNumber, Exception error)
        {
            RowNumber = rowNumber;
            Message = error.Message;
        }

        public int RowNumber { get; private set; }

        public string Message { get; private set; }
    }
}
