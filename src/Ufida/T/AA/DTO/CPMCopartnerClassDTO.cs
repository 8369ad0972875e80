using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A CPM copartner class record: ICopartnerClassService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class CPMCopartnerClassDTO : DTO
    {
    }
}
