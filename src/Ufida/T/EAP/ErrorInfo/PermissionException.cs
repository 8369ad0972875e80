using System;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// The user lacks the right for an operation.
    /// </summary>
    [Serializable]
    public class PermissionException : Exception
    {
    }
}
