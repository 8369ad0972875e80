using System;

namespace Ufida.T.EAP.DTS.DTO
{
    /// <summary>
    /// A row an import could not take, with the reason.
    /// </summary>
    [Serializable]
    public class FailLogDTO
    {
        public FailLogDTO(string failMsg, Ufida.T.EAP.Domains.DTO dto)
        {
            FailMsg = failMsg;
            Dto = dto;
        }

        public string FailMsg { get; set; }

        public Ufida.T.EAP.Domains.DTO Dto { get; set; }
    }
}
