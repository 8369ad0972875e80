using System;

namespace Ufida.T.Process.DTO.MB
{
    /// <summary>
    /// What a mobile-business save answers (IRestApiManufactureOrderOnLineService.Save).
    /// </summary>
    [Serializable]
    public class BaseDetailsEntity
    {
    }
}
