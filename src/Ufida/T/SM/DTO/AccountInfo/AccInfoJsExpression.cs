using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// A client-side (script) expression of an account option.
    /// </summary>
    [Serializable]
    public class AccInfoJsExpression
    {
    }
}
