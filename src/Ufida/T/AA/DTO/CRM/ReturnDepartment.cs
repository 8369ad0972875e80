using System;

namespace Ufida.T.AA.DTO.CRM
{
    /// <summary>
    /// The return department that IMBAADepartment.GetDepartment returns.
    /// </summary>
    [Serializable]
    public class ReturnDepartment
    {
    }
}
