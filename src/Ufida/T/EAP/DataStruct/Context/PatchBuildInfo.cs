using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The build information of the installed patch package.
    /// </summary>
    [Serializable]
    public class PatchBuildInfo
    {
        /// <summary>
        /// The patch's product version number.
        /// </summary>
        public string PatchVersion { get; set; }
    }
}
