using System;

namespace Ufida.T.GL.DTO.GLDoc
{
    /// <summary>
    /// Whether (and how many) children a subject has.
    /// </summary>
    [Serializable]
    public class AccountReturnData
    {
    }
}
