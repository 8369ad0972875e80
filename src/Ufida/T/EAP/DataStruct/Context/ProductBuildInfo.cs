using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The build information of the installed product.
    /// </summary>
    [Serializable]
    public class ProductBuildInfo
    {
    }
}
