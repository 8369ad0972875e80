using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The currency an account set is created with.
    /// </summary>
    [Serializable]
    public class CurrencyStruct
    {
    }
}
