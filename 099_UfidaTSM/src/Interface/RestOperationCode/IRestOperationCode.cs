/*
 * Declares a lookup from an interface name and a method name to an operation code.
 */
namespace Ufida.T.SM.Interface.RestOperationCode
{
    public interface IRestOperationCode
    {
        string GetRestOperationCode(string interfaceName, string methodName);
    }
}
