/*
 * Declares a check, by name, of whether an auxiliary accounting item is used.
 */
namespace Ufida.T.SM.AuxAccounting.Interface
{
    public interface IAuxiliaryAccontingBusinessService
    {
        bool HasImplementation();
        bool IsAuxiliaryAccountUsed(string auxiliaryAccountName);
    }
}
