using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The context of a call to the retail (CC) interface.
    /// </summary>
    [Serializable]
    public class ActionContext
    {
    }
}
