using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A piece of information broadcast to the clients (IInformation).
    /// </summary>
    [Serializable]
    public class InformationDTO
    {
    }
}
