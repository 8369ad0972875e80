using Ufida.T.EAP.Core;

namespace Ufida.T.EAP.GZQCommon
{
    /// <summary>
    /// The container of the cloud (work-circle) services.
    /// </summary>
    public static class CommContainer
    {
        public static ObjectContainer CloudContainer
        {
            get { return Instance.Container; }
        }
    }
}
