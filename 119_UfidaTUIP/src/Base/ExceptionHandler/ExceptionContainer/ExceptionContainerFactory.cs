/*
 * Always wraps the object in a PageContainer; a non-Page object becomes a null page, which Show
 * ignores.
 */
using Lanmeria.EAP.TSystem.Web.UI;

namespace Ufida.T.UIP.Base.ExceptionHandler.ExceptionContainer
{
    internal class ExceptionContainerFactory
    {
        internal static IContainer GetContainer(object container)
        {
            return new PageContainer(container as Page);
        }
    }
}
