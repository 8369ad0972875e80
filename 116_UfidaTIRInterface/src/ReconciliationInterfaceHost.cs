/*
 * Public class that declares no members.
 */
namespace Ufida.T.IR.Interface
{
    public class ReconciliationInterfaceHost
    {
    }
}
