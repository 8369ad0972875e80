/*
 * Declares the marketing organ service, adding to the generic entity, print count and find
 * contracts one argument-free lookup that returns a single MarketingOrganDTO.
 */
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    public interface IMarketingOrganService : IEntityService<MarketingOrganDTO>,
                                        IPrintCount<MarketingOrganDTO>,
                                        IEntityFindService<MarketingOrganDTO>
    {
        MarketingOrganDTO FindHeaderQuaters();
    }
}
