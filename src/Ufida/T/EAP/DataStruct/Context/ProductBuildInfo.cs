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
        /// The product's version number.
        /// </summary>
        public string ProductVersion { get; set; }

        /// <summary>
        /// The product's flag, by which the accounts of the product are found.
        /// </summary>
        public string ProductFlag { get; set; }

        /// <summary>
        /// The special edition the product is built as.
        /// </summary>
        public SpecialEditionType SpecialEdition { get; set; }

        /// <summary>
        /// The product line the product is built for.
        /// </summary>
        public TPDeployment.ProductLine ProductLine { get; set; }
    }
}
