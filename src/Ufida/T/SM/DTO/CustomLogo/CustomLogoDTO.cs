using System;

namespace Ufida.T.SM.DTO.CustomLogo
{
    /// <summary>
    /// A custom logo (the login logo).
    /// </summary>
    [Serializable]
    public class CustomLogoDTO
    {
    }
}
