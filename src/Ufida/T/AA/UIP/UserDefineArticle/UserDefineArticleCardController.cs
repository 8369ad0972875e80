using Ufida.T.AA.DTO.UserDefineArticle;
using Ufida.T.AA.Interface.UserDefineArticle;
using Ufida.T.BAP.Web.BaseInfo.Card;

namespace Ufida.T.AA.UIP.UserDefineArticle
{
    /// <summary>
    /// The card of a record of a user-defined article (an archive the account defines, such as
    /// the marketing organisations).
    /// </summary>
    public class UserDefineArticleCardController : BaseInfoCardController<IUserDefineArticleService, UserDefineArticleDTO>
    {
        /// <summary>
        /// The class the record is filed under, when the article is filed in classes; null
        /// otherwise.
        /// </summary>
        protected Ufida.T.EAP.Domains.DTO ClassDTO { get; set; }
    }
}
