 

namespace Ufida.T.EAP.Aop.Client
{
    public partial class ExceptionFactory
    {
    }
}
