/*
 * Declares a public class that has no fields or methods.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using System.Runtime.CompilerServices;
    using System.Web;

    public class AssemblyLoader
    {
    }
}
