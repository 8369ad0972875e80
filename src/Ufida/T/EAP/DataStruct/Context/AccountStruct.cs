using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The base data of an account set: what account creation, deletion and carry-forward work on.
    /// </summary>
    [Serializable]
    public class AccountStruct
    {
    }
}
