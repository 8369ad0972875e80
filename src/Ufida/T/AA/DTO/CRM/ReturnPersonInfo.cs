using System;

namespace Ufida.T.AA.DTO.CRM
{
    /// <summary>
    /// The return person info that IMBAAPerson.GetPersonInfo returns.
    /// </summary>
    [Serializable]
    public class ReturnPersonInfo
    {
    }
}
