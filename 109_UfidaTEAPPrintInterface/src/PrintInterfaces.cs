/*
 * Empty class with only a parameterless constructor; holds no state.
 */
namespace Ufida.T.EAP.Print.Interface
{
    public class PrintInterfaces
    {
        public PrintInterfaces()
        {
        }
    }
}
