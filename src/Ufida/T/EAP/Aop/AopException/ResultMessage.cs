using System;

namespace Ufida.T.EAP.Aop.AopException
{
    /// <summary>
    /// How a queued call ended: its state, the text about it and its log id.
    /// </summary>
    [Serializable]
    public class ResultMessage
    {
        public int state;
        public string info;
        public string logid;
    }
}
