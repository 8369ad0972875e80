/*
 * Declares two parameterless boolean checks on marketing-organization setup and a lookup returning
 * a MarketingOrganDTO.
 */
using Ufida.T.AA.DTO;

namespace Ufida.T.AA.Interface
{
    public interface IAACommonService
    {
        bool IsMultiMarketingOrIsAPP_Lanmeria_Franchise();

        bool IsMultiOrganControl();

        MarketingOrganDTO GetMarketByCurrentLogInUser();
    }
}
