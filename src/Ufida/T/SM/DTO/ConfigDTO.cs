using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A configuration entry (IConfig), found by ID or name.
    /// </summary>
    [Serializable]
    public class ConfigDTO
    {
    }
}
