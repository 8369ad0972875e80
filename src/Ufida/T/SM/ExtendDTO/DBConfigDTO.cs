using System;

namespace Ufida.T.SM.ExtendDTO
{
    /// <summary>
    /// A system database connection setting.
    /// </summary>
    [Serializable]
    public class DBConfigDTO
    {
    }
}
