using System;

namespace Ufida.T.EAP.Aop.AopException
{
    /// <summary>
    /// A call queued for a service handler: the service, the method and its arguments.
    /// </summary>
    [Serializable]
    public class UEvent
    {
        public string ClassName { get; set; }

        public string MethodName { get; set; }

        public object[] Args { get; set; }
    }
}
