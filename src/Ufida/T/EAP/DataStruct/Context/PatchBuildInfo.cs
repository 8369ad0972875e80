using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The build information of the installed patch package.
    /// </summary>
    [Serializable]
    public class PatchBuildInfo
    {
    }
}
