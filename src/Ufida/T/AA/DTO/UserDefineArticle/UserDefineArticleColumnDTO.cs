using System;

namespace Ufida.T.AA.DTO.UserDefineArticle
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An user define article column record: IUserDefineArticleColumnService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class UserDefineArticleColumnDTO : DTO
    {
    }
}
