using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The build information of the installed product.
    /// </summary>
    [Serializable]
    public class ProductBuildInfo
    {
        /// <summary>
        /// The product's version type.
        /// </summary>
        public VersionTypeEnum VersionType { get; set; }

        /// <summary>
        /// The special edition the product is built as.
        /// </summary>
        public SpecialEditionType SpecialEdition { get; set; }
    }
}
