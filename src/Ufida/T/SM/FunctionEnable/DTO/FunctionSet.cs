using System;

namespace Ufida.T.SM.FunctionEnable.DTO
{
    /// <summary>
    /// A function that can be enabled for an account set.
    /// </summary>
    [Serializable]
    public class FunctionSet
    {
    }
}
