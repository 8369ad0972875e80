/*
 * Declares one configuration-creating call that takes an input Hashtable and an output Hashtable.
 */
using System.Collections;

namespace Ufida.T.SM.Interface
{
    public interface ITHdConfig
    {
        void CreateConfigInfo(Hashtable inVars, Hashtable outVars);
    }
}
