using System;

namespace Ufida.T.GL.DTO.UserDefinedTransform
{
    /// <summary>
    /// A user-defined transfer (自定义结转).
    /// </summary>
    [Serializable]
    public class UserDefinedTransformDTO
    {
    }
}
