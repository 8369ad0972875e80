using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Linker
{
    /// <summary>
    /// The runtime context of the current call.
    /// </summary>
    public static class ContextManager
    {
        public static RuntimeContext Context
        {
            get { return new RuntimeContext(TPContext.Current.User); }
        }
    }
}
