/*
 * Runs a highest-price check on a domain DTO and returns the messages and control mode through out
 * parameters.
 */
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;


namespace Ufida.T.MP.Interface
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    public interface IPurchasePriceControl
    {
        bool HighestPriceControl(DTO dto,out UFTable msgUFTable,out string controlMode);
    }
}
