using System;

namespace Ufida.T.AA.DTO.UserDefineArticle
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An user define article dict record: IUserDefineArticleDictService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class UserDefineArticleDictDTO : DTO
    {
        public string Title { get; set; }
    }
}
